/*
 * Decides whether the record held by clsEpj28Nav differs from its stored values by running one
 * FieldIsNullOrDifferentTo comparison per property, plus one comparison of the Porciones detail
 * array near the end. All checks sit inside a do/while(false) block that runs exactly once. The
 * first check that reports true sets the flag and breaks out, so every later check is skipped. If
 * no check reports true, the method returns false. Each field is named either through a GetFN_
 * accessor or through a literal field-name string, and both forms go to the same helper together
 * with the current property value.
 */
using LibCyretra.Navigator;

namespace Der
{
	public partial class clsEpj28Nav : LibBaseNavigator
	{
		/// <summary>
		/// Overrides the navigator's modification check. The result is true as soon as one field or
		/// the detail array is reported as changed, and false only after every check has run and
		/// reported no change. Because evaluation stops at the first hit, a call on a changed
		/// record can do far less work than a call on an unchanged one, where all comparisons and
		/// the detail-array check run.
		/// </summary>
		public override bool RecordWasModifiedByCurrentUser()
		{
			// Starts false so that an unchanged record, where no branch body ever runs, returns
			// false without any further assignment.
			bool RecordWasModified = false;
			// The do/while(false) wrapper is a single-pass block whose body runs exactly once. It
			// gives each branch a break target, so the first match jumps straight to the return
			// and skips every remaining comparison.
			do
			{
				// Each check passes a field name and the matching property to
				// FieldIsNullOrDifferentTo, which reports whether that field counts as changed.
				// For example, if ConsecutivoCompania is reported as different, this first branch
				// sets the flag and breaks, and none of the comparisons below are evaluated.
				if (FieldIsNullOrDifferentTo(GetFN_ConsecutivoCompania(), ConsecutivoCompania))
				{
					RecordWasModified= true;
					break;
				}
				// ConsecutivoPlanilla is compared here and is also passed later to the Porciones
				// detail-array check. A change to it is therefore caught here, before the detail
				// array is ever examined.
				if (FieldIsNullOrDifferentTo(GetFN_ConsecutivoPlanilla(), ConsecutivoPlanilla))
				{
					RecordWasModified= true;
					break;
				}
				// EjercicioDesde and EjercicioHasta are checked one after the other as separate
				// fields. Either bound changing on its own is enough to mark the record.
				if (FieldIsNullOrDifferentTo(GetFN_EjercicioDesde(), EjercicioDesde))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_EjercicioHasta(), EjercicioHasta))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_MontoUnidadTributaria(), MontoUnidadTributaria))
				{
					RecordWasModified= true;
					break;
				}
				// TipoDeTarifa is compared through TipoDeTarifaAsDB, as PlanillaGrabadaEnBaseA and
				// TipoDeTraslado are further down. When editing these checks, keep the AsDB
				// member, because the plain property is a different member and would not be the
				// value compared here.
				if (FieldIsNullOrDifferentTo(GetFN_TipoDeTarifa(), TipoDeTarifaAsDB))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_PorcentajeTarifa3(), PorcentajeTarifa3))
				{
					RecordWasModified= true;
					break;
				}
				// Unlike its neighbours, this check names the field with a string literal instead
				// of a GetFN_ accessor. The literal must match the field name exactly, because a
				// misspelled literal is not caught at compile time.
				if (FieldIsNullOrDifferentTo("CodigoMoneda",CodigoMoneda))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("PlanillaGrabadaEnBaseA", PlanillaGrabadaEnBaseAAsDB))
				{
					RecordWasModified= true;
					break;
				}
				// The declaration-modification values start here: the flag, the prior H and
				// number, the planilla number and the date. Each is its own check, so any single
				// one changing marks the record.
				if (FieldIsNullOrDifferentTo(GetFN_EsDeclModificativa(), EsDeclModificativa))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_AnteriorH(), AnteriorH))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_NoPlanilla(), NoPlanilla))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_FechaDeclModificativa(), FechaDeclModificativa))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_ProrrogaParaDeclarar(), ProrrogaParaDeclarar))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_NoResolucion(), NoResolucion))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_FechaResolucion(), FechaResolucion))
				{
					RecordWasModified= true;
					break;
				}
				// This field and the one below are value pairs of their own. Moving a block within
				// the sequence changes only which comparison stops the loop first, not the final
				// result.
				if (FieldIsNullOrDifferentTo(GetFN_EnriquecNetoEstimado(), EnriquecNetoEstimado))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_AnticipoImpRetenidos(), AnticipoImpRetenidos))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_AnticipoEnajInmueble(), AnticipoEnajInmueble))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_NoPlanillaDeclSustit(), NoPlanillaDeclSustit))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_ImpPagadoDeclSustitu(), ImpPagadoDeclSustitu))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_OtrasRebajas(), OtrasRebajas))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_CalculoManualEnriqEstim(), CalculoManualEnriqEstim))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_TipoDeTraslado(), TipoDeTrasladoAsDB))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_FechaAntDesde(), FechaAntDesde))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_FechaAntHasta(), FechaAntHasta))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_HDeclAnterior(), HDeclAnterior))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_NoDeclAnterior(), NoDeclAnterior))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_EnriquecGlobalNeto(), EnriquecGlobalNeto))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_EnriquecGlobalNetoAjustado(), EnriquecGlobalNetoAjustado))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_EnriquecNetoEstimado(), EnriquecNetoEstimado))
				{
					RecordWasModified= true;
					break;
				}
				// Losses come in three numbered groups of from, to and amount. Each of the nine
				// values has its own check, so changing only MontoPerdidas3 is still detected once
				// the checks reach it.
				if (FieldIsNullOrDifferentTo(GetFN_PerdidasDesde1(), PerdidasDesde1))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_PerdidasHasta1(), PerdidasHasta1))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_MontoPerdidas1(), MontoPerdidas1))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_PerdidasDesde2(), PerdidasDesde2))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_PerdidasHasta2(), PerdidasHasta2))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_MontoPerdidas2(), MontoPerdidas2))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_PerdidasDesde3(), PerdidasDesde3))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_PerdidasHasta3(), PerdidasHasta3))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_MontoPerdidas3(), MontoPerdidas3))
				{
					RecordWasModified= true;
					break;
				}
				// The calculation flag is compared like any other field, so toggling it alone,
				// with no amount changed, is enough to report the record as modified.
				if (FieldIsNullOrDifferentTo(GetFN_CalculoForzadoPerInv(), CalculoForzadoPerInv))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_ExcedentesDeRebajas(), ExcedentesDeRebajas))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_InvAntActividadIndus(), InvAntActividadIndus))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_InvEstActividadIndus(), InvEstActividadIndus))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_InvAntServTuristico(), InvAntServTuristico))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_InvEstServTuristico(), InvEstServTuristico))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_InvAntActividadAgric(), InvAntActividadAgric))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_InvEstActividadAgric(), InvEstActividadAgric))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_InvAntMedioAmbiente(), InvAntMedioAmbiente))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_InvEstMedioAmbiente(), InvEstMedioAmbiente))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_ExcedentesDeRebajasMinas(), ExcedentesDeRebajasMinas))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_InvAnteriorMinas(), InvAnteriorMinas))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_InvEstimadaMinas(), InvEstimadaMinas))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_CalculoForzadoPerInvMinas(), CalculoForzadoPerInvMinas))
				{
					RecordWasModified= true;
					break;
				}
				// Excess-tax entries form two numbered groups of four values: the exercise, the H
				// declaration, the declaration number and the hydrocarbon amount. Every value in
				// both groups is compared.
				if (FieldIsNullOrDifferentTo(GetFN_ImpExcesEjercicio1(), ImpExcesEjercicio1))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_DeclaracionH1(), DeclaracionH1))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_DeclaracionNo1(), DeclaracionNo1))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_ImpExcesHidrocarburos1(), ImpExcesHidrocarburos1))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_ImpExcesEjercicio2(), ImpExcesEjercicio2))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_DeclaracionH2(), DeclaracionH2))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_DeclaracionNo2(), DeclaracionNo2))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_ImpExcesHidrocarburos2(), ImpExcesHidrocarburos2))
				{
					RecordWasModified= true;
					break;
				}
				// Excedente entries form three numbered groups of from, to, planilla number and
				// amount, which makes twelve separate checks.
				if (FieldIsNullOrDifferentTo(GetFN_ExcedenteDesde1(), ExcedenteDesde1))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_ExcedenteHasta1(), ExcedenteHasta1))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_ExcedentePlanillaNo1(), ExcedentePlanillaNo1))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_ExcedenteMonto1(), ExcedenteMonto1))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_ExcedenteDesde2(), ExcedenteDesde2))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_ExcedenteHasta2(), ExcedenteHasta2))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_ExcedentePlanillaNo2(), ExcedentePlanillaNo2))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_ExcedenteMonto2(), ExcedenteMonto2))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_ExcedenteDesde3(), ExcedenteDesde3))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_ExcedenteHasta3(), ExcedenteHasta3))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_ExcedentePlanillaNo3(), ExcedentePlanillaNo3))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_ExcedenteMonto3(), ExcedenteMonto3))
				{
					RecordWasModified= true;
					break;
				}
				// CalculoManualPorciones and Porciones are scalar header fields. They are compared
				// here, well before the row-level Porciones comparison near the end.
				if (FieldIsNullOrDifferentTo(GetFN_CalculoManualPorciones(), CalculoManualPorciones))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_Porciones(), Porciones))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_NombreContador(), NombreContador))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo(GetFN_CiudadDePago(), CiudadDePago))
				{
					RecordWasModified= true;
					break;
				}
				// From here to the end, scalar fields are named only by string literals. A renamed
				// property needs its literal updated by hand, since no accessor ties the two
				// together.
				if (FieldIsNullOrDifferentTo("DiasDeDistanciaAl2025",DiasDeDistanciaAl2025))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("EnriquecNetooPerdidaFiscal", EnriquecNetooPerdidaFiscal))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("RentaNetaMundial", RentaNetaMundial))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("TotalImpuestoCas18", TotalImpuestoCas18))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("CreditoDelEjercicioCas19", CreditoDelEjercicioCas19))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("CrImpuestoIAEDelEjercicio", CrImpuestoIAEDelEjercicio))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("TotalImpuestoLuegoIAE", TotalImpuestoLuegoIAE))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("CreditoIAETrasladable", CreditoIAETrasladable))
				{
					RecordWasModified= true;
					break;
				}
				// The CCP values form one group of four, and the CCA values below form two
				// numbered groups of five. Each member is compared individually.
				if (FieldIsNullOrDifferentTo("CCP_NroDeclaracion", CCP_NroDeclaracion))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("CCP_Tributo", CCP_Tributo))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("CCP_Ejercicio", CCP_Ejercicio))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("CCP_Monto", CCP_Monto))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("CCA_RifCedente1", CCA_RifCedente1))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("CCA_NroDeclaracion1", CCA_NroDeclaracion1))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("CCA_Tributo1", CCA_Tributo1))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("CCA_Ejercicio1", CCA_Ejercicio1))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("CCA_Monto1", CCA_Monto1))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("CCA_RifCedente2", CCA_RifCedente2))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("CCA_NroDeclaracion2", CCA_NroDeclaracion2))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("CCA_Tributo2", CCA_Tributo2))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("CCA_Ejercicio2", CCA_Ejercicio2))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("CCA_Monto2", CCA_Monto2))
				{
					RecordWasModified= true;
					break;
				}
				// Resolution data forms four numbered groups of five values each: type, RIF,
				// number, date and amount. That makes twenty checks, and any one of them can end
				// the loop.
				if (FieldIsNullOrDifferentTo("Res_TipoResolucion1", Res_TipoResolucion1))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("Res_RifCedente1", Res_RifCedente1))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("Res_NroResolucion1", Res_NroResolucion1))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("Res_Fecha1", Res_Fecha1))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("Res_Monto1", Res_Monto1))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("Res_TipoResolucion2", Res_TipoResolucion2))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("Res_RifCedente2", Res_RifCedente2))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("Res_NroResolucion2", Res_NroResolucion2))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("Res_Fecha2", Res_Fecha2))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("Res_Monto2", Res_Monto2))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("Res_TipoResolucion3", Res_TipoResolucion3))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("Res_RifCedente3", Res_RifCedente3))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("Res_NroResolucion3", Res_NroResolucion3))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("Res_Fecha3", Res_Fecha3))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("Res_Monto3", Res_Monto3))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("Res_TipoResolucion4", Res_TipoResolucion4))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("Res_RifCedente4", Res_RifCedente4))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("Res_NroResolucion4", Res_NroResolucion4))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("Res_Fecha4", Res_Fecha4))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("Res_Monto4", Res_Monto4))
				{
					RecordWasModified= true;
					break;
				}
				// These three totals are compared like stored fields. They are reported as changed
				// whenever their stored value is null or differs, even though their names suggest
				// computed results.
				if (FieldIsNullOrDifferentTo("TotalCompensacion", TotalCompensacion))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("ImpuestoAPagarLuegoCompensacionC31", ImpuestoAPagarLuegoCompensacionC31))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("ImpPagadoExcesoNoCompensadoC32", ImpPagadoExcesoNoCompensadoC32))
				{
					RecordWasModified= true;
					break;
				}
				// The ET_ set repeats the names of the earlier prior-declaration and enrichment
				// fields under a prefix. Each is a separate stored field with its own check, so
				// changing one set does not imply a change in the other.
				if (FieldIsNullOrDifferentTo("ET_FechaAntDesde", ET_FechaAntDesde))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("ET_FechaAntHasta", ET_FechaAntHasta))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("ET_HDeclAnterior", ET_HDeclAnterior))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("ET_NoDeclAnterior", ET_NoDeclAnterior))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("ET_EnriquecGlobalNeto", ET_EnriquecGlobalNeto))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("ET_EnriquecGlobalNetoAjustado", ET_EnriquecGlobalNetoAjustado))
				{
					RecordWasModified= true;
					break;
				}
				if (FieldIsNullOrDifferentTo("ET_EnriquecNetoEstimado", ET_EnriquecNetoEstimado))
				{
					RecordWasModified= true;
					break;
				}
				// Unlike the scalar checks, this one delegates to the insPorciones detail object,
				// passing the whole ArrayPorciones and ConsecutivoPlanilla. It runs only when
				// every header field above compared equal, so any header change short-circuits
				// before the detail array is examined.
				if (insPorciones.DetailArrayWasModified(ArrayPorciones,ConsecutivoPlanilla))
				{
					RecordWasModified= true;
					break;
				}
				// ListoReconversion is checked last and is reached only when every earlier field
				// and the detail array reported no change. A new field needs its own block before
				// the closing while; a field without a block here is never considered when
				// deciding whether the record changed.
				if (FieldIsNullOrDifferentTo("ListoReconversion", ListoReconversion))
				{
					RecordWasModified= true;
					break;
				}
			} while (false);
			// Returns true on the first reported difference. False means every check, including
			// the detail array, reported no change.
			return RecordWasModified;
		}
	}
}
