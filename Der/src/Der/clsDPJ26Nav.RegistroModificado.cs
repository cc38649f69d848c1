/*
 * Decides whether the loaded clsDPJ26Nav record counts as modified by running one long else-if
 * chain of FieldIsNullOrDifferentTo calls, one per scalar property, and then asking three detail
 * helpers about their arrays. Each call pairs a column name with the property's current value. The
 * name comes either from a GetFN_ accessor or from a string literal that matches the property
 * name. The first check that returns true ends the chain, and every later call is skipped. The
 * detail arrays are examined only when every scalar check has returned false.
 */
#region Using directives
using System.Xml.Serialization;
#endregion




namespace Der
{
public partial class clsDPJ26Nav : LibCyretra.Navigator.LibBaseNavigator
{

/// <summary>
/// Override of the LibBaseNavigator hook that reports whether the current record differs. The
/// result is true as soon as any single check returns true. It is false only when all scalar checks
/// and all three detail-array checks return false. The checks run in source order, and none after
/// the first true one is executed.
/// </summary>
public override bool RecordWasModifiedByCurrentUser()
{
  // Starts as false, so a record on which no check fires reports unmodified. Each branch below
  // sets the value to true and nothing resets it, so the single return at the end sees true after
  // any hit.
  bool RetVal = false;
  // Each branch has the same shape: the first argument names the column and the second is the
  // property holding the current value. To add a new persisted field, append one more else-if of
  // this shape before the detail-array checks. A field left out of the chain is never considered
  // when deciding whether the record was modified.
  if (FieldIsNullOrDifferentTo(GetFN_ConsecutivoCompania(),ConsecutivoCompania))
  {
     // The branch body is only the assignment. Because the chain uses else-if, reaching this line
     // means no later FieldIsNullOrDifferentTo or DetailArrayWasModified call is made.
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_ConsecutivoPlanilla(),ConsecutivoPlanilla))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_EjercicioHasta(),EjercicioHasta))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_EjercicioDesde(),EjercicioDesde))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_MontoUnidadTributaria(),MontoUnidadTributaria))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_TienePapelesDeTrabajo(),TienePapelesDeTrabajo))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_CompensarPerdidasTerr2002(),CompensarPerdidasTerr2002))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_ConsecutivoPapelesDeTrabajo(),ConsecutivoPapelesDeTrabajo))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_EsDeclSustitutiva(),EsDeclSustitutiva))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_AnteriorH(),AnteriorH))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_NoPlanilla(),NoPlanilla))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_FechaDeclSustitutiva(),FechaDeclSustitutiva))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_ProrrogaParaDeclarar(),ProrrogaParaDeclarar))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_NoResolucion(),NoResolucion))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_FechaResolucion(),FechaResolucion))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_EnriqoPerdidaFiscalTerritorial(),EnriqoPerdidaFiscalTerritorial))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_TotalPerdidas(),TotalPerdidas))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_EnriqGravablePerdidaFiscal(),EnriqGravablePerdidaFiscal))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_EnriqoPerdidaFiscalExtraTerrit(),EnriqoPerdidaFiscalExtraTerrit))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_RentaMundialGravableoPerdidaFiscal(),RentaMundialGravableoPerdidaFiscal))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_ImpuestoSegunTarifas(),ImpuestoSegunTarifas))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_ImpuestoAcredPagadoEnElExterior(),ImpuestoAcredPagadoEnElExterior))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_TotalImpuestoDeterminado(),TotalImpuestoDeterminado))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_TBImp_EnriquecimientoGravable(),TBImp_EnriquecimientoGravable))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_TImpB_EnriquecimientoGravable(),TImpB_EnriquecimientoGravable))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_TotalEnriquecimientoGravable(),TotalEnriquecimientoGravable))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_TBImp_GananciasFortuitas(),TBImp_GananciasFortuitas))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_TImpB_GananciasFortuitas(),TImpB_GananciasFortuitas))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_TotalGananciasFortuitas(),TotalGananciasFortuitas))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_ExBImp_EnriquecimientoGravable(),ExBImp_EnriquecimientoGravable))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_ExImpB_EnriquecimientoGravable(),ExImpB_EnriquecimientoGravable))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_Acr_EnriquecimientoGravable(),Acr_EnriquecimientoGravable))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_TotalEnriqGravableExtra(),TotalEnriqGravableExtra))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_BImp_DividendosMineros(),BImp_DividendosMineros))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_ImpB_DividendosMineros(),ImpB_DividendosMineros))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_Acr_DividendosMineros(),Acr_DividendosMineros))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_ImpProp_DividendosMineros(),ImpProp_DividendosMineros))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_BImp_DividendosPetroleros(),BImp_DividendosPetroleros))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_ImpB_DividendosPetroleros(),ImpB_DividendosPetroleros))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_Acr_DividendosPetroleros(),Acr_DividendosPetroleros))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_ImpProp_DividendosPetroleros(),ImpProp_DividendosPetroleros))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_BImp_OtrosDividendos(),BImp_OtrosDividendos))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_ImpB_OtrosDividendos(),ImpB_OtrosDividendos))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_Acr_OtrosDividendos(),Acr_OtrosDividendos))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_ImpProp_OtrosDividendos(),ImpProp_OtrosDividendos))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_ExBImp_GananciasFortuitas(),ExBImp_GananciasFortuitas))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_ExImpB_GananciasFortuitas(),ExImpB_GananciasFortuitas))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_ExAcr_GananciasFortuitas(),ExAcr_GananciasFortuitas))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_ExImpProp_GananciasFortuitas(),ExImpProp_GananciasFortuitas))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_TotalImpuestoProporcional(),TotalImpuestoProporcional))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_TotalImpuestoAutoliqAntesRebajas(),TotalImpuestoAutoliqAntesRebajas))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_RebajasPorInversiones(),RebajasPorInversiones))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_OtrasRebajas(),OtrasRebajas))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_TotalRebajasAlImptoAutoliquidado(),TotalRebajasAlImptoAutoliquidado))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_TotalImpuestoDelEjercicio(),TotalImpuestoDelEjercicio))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_ImpuestosRetenidosEnElEjercicio(),ImpuestosRetenidosEnElEjercicio))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_AnticipoPorEnajDeInmuebles(),AnticipoPorEnajDeInmuebles))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_AnticipoImpPlanillaNro(),AnticipoImpPlanillaNro))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo("NroPlanillaSustitutiva",NroPlanillaSustitutiva))
  {
     // Reached when the NroPlanillaSustitutiva check fires. This check passes the column name as
     // the literal "NroPlanillaSustitutiva" instead of a GetFN_ accessor. If that column is
     // renamed, this string has to be edited by hand, because no accessor covers it.
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_AnticipoPagadoEnEstimada(),AnticipoPagadoEnEstimada))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_ImpuestoPagadoEnDecSustituida(),ImpuestoPagadoEnDecSustituida))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_TotalAnticipos(),TotalAnticipos))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_TotalImpuesto(),TotalImpuesto))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_CreditoDelEjercicio(),CreditoDelEjercicio))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_CrImpuestoIAEAcumulado(),CrImpuestoIAEAcumulado))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_CrImpuestoIAEDelEjercicio(),CrImpuestoIAEDelEjercicio))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_TotalImpuestoLuegoIAE(),TotalImpuestoLuegoIAE))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_CreditoIAETrasladable(),CreditoIAETrasladable))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_ImpPagadoExcesoEjercAnteriores(),ImpPagadoExcesoEjercAnteriores))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_ImpPagadoExcesoACompensar(),ImpPagadoExcesoACompensar))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo("ImpuestoAPagarAntesCompensacion",ImpuestoAPagarAntesCompensacion))
  {
     // From the ImpuestoAPagarAntesCompensacion check through ImpuestoAPagarLuegoCompensacion,
     // every branch passes its column name as a string literal. Each literal spells out the
     // property name exactly, so the literal and the property must stay in step whenever either
     // one is renamed.
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo("CCP_NroDeclaracion",CCP_NroDeclaracion))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo("CCP_Tributo",CCP_Tributo))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo("CCP_Ejercicio",CCP_Ejercicio))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo("CCP_Monto",CCP_Monto))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo("CCA_RifCedente1",CCA_RifCedente1))
  {
     // The CCA_ fields come in two numbered sets. Each set has RifCedente, NroDeclaracion,
     // Tributo, Ejercicio and Monto, checked in that order. Any one of the ten values can mark the
     // record as modified on its own.
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo("CCA_NroDeclaracion1",CCA_NroDeclaracion1))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo("CCA_Tributo1",CCA_Tributo1))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo("CCA_Ejercicio1",CCA_Ejercicio1))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo("CCA_Monto1",CCA_Monto1))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo("CCA_RifCedente2",CCA_RifCedente2))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo("CCA_NroDeclaracion2",CCA_NroDeclaracion2))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo("CCA_Tributo2",CCA_Tributo2))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo("CCA_Ejercicio2",CCA_Ejercicio2))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo("CCA_Monto2",CCA_Monto2))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo("Res_TipoResolucion1",Res_TipoResolucion1))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo("Res_RifCedente1",Res_RifCedente1))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo("Res_NroResolucion1",Res_NroResolucion1))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo("Res_Fecha1",Res_Fecha1))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo("Res_Monto1",Res_Monto1))
  {
     // The Res_ fields repeat as four numbered sets of TipoResolucion, RifCedente, NroResolucion,
     // Fecha and Monto. Together they make twenty literal-named checks, run set by set from 1 to
     // 4.
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo("Res_TipoResolucion2",Res_TipoResolucion2))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo("Res_RifCedente2",Res_RifCedente2))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo("Res_NroResolucion2",Res_NroResolucion2))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo("Res_Fecha2",Res_Fecha2))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo("Res_Monto2",Res_Monto2))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo("Res_TipoResolucion3",Res_TipoResolucion3))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo("Res_RifCedente3",Res_RifCedente3))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo("Res_NroResolucion3",Res_NroResolucion3))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo("Res_Fecha3",Res_Fecha3))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo("Res_Monto3",Res_Monto3))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo("Res_TipoResolucion4",Res_TipoResolucion4))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo("Res_RifCedente4",Res_RifCedente4))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo("Res_NroResolucion4",Res_NroResolucion4))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo("Res_Fecha4",Res_Fecha4))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo("Res_Monto4",Res_Monto4))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo("TotalCompensacion",TotalCompensacion))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo("ImpuestoAPagarLuegoCompensacion",ImpuestoAPagarLuegoCompensacion))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_ImpPagadoExcesoNoCompensado(),ImpPagadoExcesoNoCompensado))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_Periodo1desde(),Periodo1desde))
  {
     // Reached on the Periodo1desde check. The next checks cover three period rows, each with a
     // start, an end and a Perdida amount. The ValorUT1 to ValorUT3 values follow as three further
     // separate checks.
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_Periodo1Hasta(),Periodo1Hasta))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_Perdida1(),Perdida1))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_Periodo2Desde(),Periodo2Desde))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_Periodo2Hasta(),Periodo2Hasta))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_Perdida2(),Perdida2))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_Periodo3Desde(),Periodo3Desde))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_Periodo3Hasta(),Periodo3Hasta))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_Perdida3(),Perdida3))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_ValorUT1(),ValorUT1))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_ValorUT2(),ValorUT2))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_ValorUT3(),ValorUT3))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_MN_PorInvPetrolera(),MN_PorInvPetrolera))
  {
     // Reached on the MN_PorInvPetrolera check. From here the MN_ and TR_ fields are checked in
     // pairs, one pair for each kind of rebate. ExcedenteOtraActividad sits between two of the
     // pairs, and TotalRebajasSeccionH closes the group.
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_TR_PorInvPetrolera(),TR_PorInvPetrolera))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_MN_PorNuevaInversion(),MN_PorNuevaInversion))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_TR_PorNuevaInversion(),TR_PorNuevaInversion))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_ExcedenteOtraActividad(),ExcedenteOtraActividad))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_MN_PorActIndustrial(),MN_PorActIndustrial))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_TR_PorActIndustrial(),TR_PorActIndustrial))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_MN_PorServTuristico(),MN_PorServTuristico))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_TR_PorServTuristico(),TR_PorServTuristico))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_MN_PorActAgricola(),MN_PorActAgricola))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_TR_PorActAgricola(),TR_PorActAgricola))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_MN_PorMedioAmbiente(),MN_PorMedioAmbiente))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_TR_PorMedioAmbiente(),TR_PorMedioAmbiente))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_TotalRebajasSeccionH(),TotalRebajasSeccionH))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_AE_Desde1(),AE_Desde1))
  {
     // Reached on the AE_Desde1 check. Three AE_ rows of Desde, Hasta and Monto are checked. They
     // are followed by UTexcedente1 to UTexcedente3 and by TotalExcedenteActEmp.
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_AE_Hasta1(),AE_Hasta1))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_AE_Monto1(),AE_Monto1))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_AE_Desde2(),AE_Desde2))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_AE_Hasta2(),AE_Hasta2))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_AE_Monto2(),AE_Monto2))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_AE_Desde3(),AE_Desde3))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_AE_Hasta3(),AE_Hasta3))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_AE_Monto3(),AE_Monto3))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_UTexcedente1(),UTexcedente1))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_UTexcedente2(),UTexcedente2))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_UTexcedente3(),UTexcedente3))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_TotalExcedenteActEmp(),TotalExcedenteActEmp))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_Ejercicio1(),Ejercicio1))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_DeclH1(),DeclH1))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_PlanillaNo1(),PlanillaNo1))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_ExcesoMonto1(),ExcesoMonto1))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo("FechaDesdeEjercicio1",FechaDesdeEjercicio1))
  {
     // Reached on the FechaDesdeEjercicio1 check. In each of the two Ejercicio rows, the
     // Ejercicio, DeclH, PlanillaNo and ExcesoMonto columns use GetFN_ accessors. The
     // FechaDesdeEjercicio and FechaHastaEjercicio columns use literals instead.
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo("FechaHastaEjercicio1",FechaHastaEjercicio1))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_Ejercicio2(),Ejercicio2))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_DeclH2(),DeclH2))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_PlanillaNo2(),PlanillaNo2))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_ExcesoMonto2(),ExcesoMonto2))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo("FechaDesdeEjercicio2",FechaDesdeEjercicio2))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo("FechaHastaEjercicio2",FechaHastaEjercicio2))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_TotalExcedente(),TotalExcedente))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_K_Regalias(),K_Regalias))
  {
     // Reached on the K_Regalias check. K_Regalias and the five other K_ amounts are each checked
     // on their own, so a change in any one of them is enough.
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_K_DividendosMineros(),K_DividendosMineros))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_K_DividendosPetroleros(),K_DividendosPetroleros))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_K_OtrosDividendos(),K_OtrosDividendos))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_K_GanaciasFortuitas(),K_GanaciasFortuitas))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_K_EnriquecimientoNeto(),K_EnriquecimientoNeto))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_Porciones(),Porciones))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_MontoEnEfectivo(),MontoEnEfectivo))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_MontoEnBonos(),MontoEnBonos))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_MontoEnCertificados(),MontoEnCertificados))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_MontoEnChequeDeGerencia(),MontoEnChequeDeGerencia))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo("MontoBonosDPN",MontoBonosDPN))
  {
     // Reached on the MontoBonosDPN check. It uses a literal name, while the other payment amounts
     // around it (efectivo, bonos, certificados, cheque de gerencia) use accessors.
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_CiudadDePago(),CiudadDePago))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_FechaDePago(),FechaDePago))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_NumeroLiquidacion(),NumeroLiquidacion))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_NombreContador(),NombreContador))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_TotalRentasExentasParaProduc(),TotalRentasExentasParaProduc))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_VarExtra(),VarExtra))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_ConsecutivoSustitutiva(),ConsecutivoSustitutiva))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_TipoDeTarifa(),TipoDeTarifaAsDB))
  {
     // Reached on the TipoDeTarifa check. Here the value passed is TipoDeTarifaAsDB, not
     // TipoDeTarifa. What this check sees therefore depends on how that property converts the
     // value, and a change to that conversion changes the result of this check.
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo(GetFN_PorcentajeTarifa3(),PorcentajeTarifa3))
  {
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo("DiasDeDistanciaAl2025",DiasDeDistanciaAl2025))
  {
     // Reached on the DiasDeDistanciaAl2025 check. That column and CodigoMoneda are the last two
     // scalar checks, and both pass their names as literals.
     RetVal = true;
  } else if (FieldIsNullOrDifferentTo("CodigoMoneda",CodigoMoneda))
  {
     // Reached on the CodigoMoneda check. This is the last scalar check. Only when it also returns
     // false does the chain move on to the detail arrays below.
     RetVal = true;
  } else if (insDPJReajustePorInflacion.DetailArrayWasModified(ArrayDPJReajustePorInflacion,ConsecutivoPlanilla))
  {
     // Reached when the reajuste por inflación detail reports a change. Its helper object is given
     // its detail array and ConsecutivoPlanilla, and it alone decides whether that array was
     // modified. The scalar checks run before any of the three detail checks, so a changed scalar
     // field means no detail array is looked at.
     RetVal = true;
  } else if (insDPJEstadoDemostrativo.DetailArrayWasModified(ArrayDPJEstadoDemostrativo,ConsecutivoPlanilla))
  {
     // Reached when the estado demostrativo detail reports a change. It is checked with the same
     // ConsecutivoPlanilla key, and only after the inflation-adjustment array returned false.
     RetVal = true;
  } else if (insDPJEstadoDemostrativoFET.DetailArrayWasModified(ArrayDPJEstadoDemostrativoFET,ConsecutivoPlanilla))
  {
     // Reached when the estado demostrativo FET detail reports a change. This is the last check in
     // the chain and is reached only when every earlier check returned false.
     RetVal = true;
  }
  // Returns true if any branch fired and false otherwise. The method has no other exit, so an
  // exception from a helper call is not caught here and reaches the caller.
  return RetVal;
}
} //End of class clsDPJ26Nav

} //End of namespace Der
