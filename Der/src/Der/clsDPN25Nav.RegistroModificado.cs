/*
 * Checks the record loaded in clsDPN25Nav field by field and says whether anything differs from
 * what the base navigator reports as stored. Each header field goes to the base class helper
 * FieldIsNullOrDifferentTo as a pair: a field name and the in-memory property value. The name
 * comes from the matching GetFN_ getter, except for two fields named by string literals. After the
 * header fields, three detail arrays are passed with ConsecutivoPlanilla to the
 * DetailArrayWasModified method of insDPNReajustePorInflacion, insDPNEstadoDemostrativo and
 * insDPNEstadoDemostrativoFET. One else-if chain joins every check, so the first check that
 * reports a difference ends the walk and true is returned. The method only reads properties and
 * writes nothing but its local flag.
 */
using System.Windows.Forms;
using LibCyretra.Navigator;


namespace Der
{
    public partial class clsDPN25Nav : LibBaseNavigator
    {
        /// <summary>
        /// Overrides the LibBaseNavigator hook with a flag built from one long chain of checks.
        /// bResult starts false, and a branch can only set it to true, so the result is true as
        /// soon as one check fires and false only when none does. A stored field with no check in
        /// this chain can never make the result true, so each new field needs its own else-if here,
        /// pairing its GetFN_ name with its property.
        /// </summary>
        public override bool RecordWasModifiedByCurrentUser()
        {
            //Sirve para verificar si dos usuarios pueden actualizar a la vez un mismo registro, ya que si los datos son diferentes es por lo que el otro pensó que el registro lo habia modificado él mismo 
        	//si el registro cambio, quiere decir que realmente estaba vigente y si se realiza la actualizacion se esta trabajando sobre datos obsoletos y posiblemente incongruentes. 
        	bool bResult = false;
        	
			// Checks run in the order written and stop at the first hit, so a hit near the top
			// spares every call below it, including the detail array helpers at the end. Each
			// check passes the in-memory property with the same name as its getter; a check added
			// by copying must change both, or the helper is handed one field's name with another
			// field's value.
			if (base.FieldIsNullOrDifferentTo(this.GetFN_ConsecutivoCompania(), ConsecutivoCompania)) 
		    {
		        // Shortest path: if ConsecutivoCompania differs, this is the only
		        // FieldIsNullOrDifferentTo call made, and the method returns true without touching
		        // any detail array.
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_ConsecutivoPlanilla(), ConsecutivoPlanilla)) 
		    {
		        // ConsecutivoPlanilla is checked here as a header field and is also the value
		        // passed with each detail array at the end, so those detail checks only ever run
		        // after this check found no difference in it.
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_EjercicioHasta(), EjercicioHasta)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_EjercicioDesde(), EjercicioDesde)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_MontoUnidadTributaria(), MontoUnidadTributaria)) 
		    {
		        // Reached when the three fields above reported no difference and
		        // MontoUnidadTributaria does. From here on every branch has the same shape: a true
		        // from the helper sets the flag, and the else chain skips all checks below.
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_TienePapelesDeTrabajo(), TienePapelesDeTrabajo)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_CompensarPerdidasTerr2002(), CompensarPerdidasTerr2002)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_ConsecutivoPapelesDeTrabajo(), ConsecutivoPapelesDeTrabajo)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_OptaDesgravamenUnico(), OptaDesgravamenUnico)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_EsDeclSustitutiva(), EsDeclSustitutiva)) 
		    {
		        // Flag fields such as EsDeclSustitutiva go through the same helper as amounts and
		        // dates, so a change to the flag alone is enough to report the record as changed,
		        // even when every amount is unchanged.
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_AnteriorH(), AnteriorH)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_NoPlanilla(), NoPlanilla)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_FechaDeclSustitutiva(), FechaDeclSustitutiva)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_ProrrogaParaDeclarar(), ProrrogaParaDeclarar)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_NoResolucion(), NoResolucion)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_FechaResolucion(), FechaResolucion)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_EnriqoPerdidaFiscalTerritorial(), EnriqoPerdidaFiscalTerritorial)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_SueldosSalarios(), SueldosSalarios)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_TotalSeccionDesgravamenes(), TotalSeccionDesgravamenes)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_TotalEnriquecimientoNetoOPerdidaFiscal(), TotalEnriquecimientoNetoOPerdidaFiscal)) 
		    {
		        // Totals such as TotalEnriquecimientoNetoOPerdidaFiscal are compared as stored
		        // values in their own right and are not recomputed from the fields that precede
		        // them. A total that differs while every part above matched still ends the chain
		        // here.
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_TotalPerdidas(), TotalPerdidas)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_EnriqGravablePerdidaFiscal(), EnriqGravablePerdidaFiscal)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_EnriqoPerdidaFiscalExtraTerrit(), EnriqoPerdidaFiscalExtraTerrit)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_RentaMundialGravableoPerdidaFiscal(), RentaMundialGravableoPerdidaFiscal)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_ImpuestoSegunTarifas(), ImpuestoSegunTarifas)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_ImpuestoAcredPagadoEnElExterior(), ImpuestoAcredPagadoEnElExterior)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_TotalImpuestoDeterminado(), TotalImpuestoDeterminado)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_TBImp_EnriquecimientoGravable(), TBImp_EnriquecimientoGravable)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_TImpB_EnriquecimientoGravable(), TImpB_EnriquecimientoGravable)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_TotalEnriquecimientoGravable(), TotalEnriquecimientoGravable)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_TBImp_GananciasFortuitas(), TBImp_GananciasFortuitas)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_TImpB_GananciasFortuitas(), TImpB_GananciasFortuitas)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_TotalGananciasFortuitas(), TotalGananciasFortuitas)) 
		    {
		        // The GananciasFortuitas block is a TBImp_, TImpB_ and Total triple, like the
		        // EnriquecimientoGravable block before it. The three are independent checks, so a
		        // Total that differs while the base and tax fields match still lands here.
		        bResult = true;
		    }


			

			else if (base.FieldIsNullOrDifferentTo(this.GetFN_ExBImp_EnriquecimientoGravable(), ExBImp_EnriquecimientoGravable)) 
		    {
		        // The Ex and Acr checks continue the same chain unchanged. Each one is reached
		        // only when every field above reported no difference, so a late field costs every
		        // earlier comparison before it is looked at.
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_ExImpB_EnriquecimientoGravable(), ExImpB_EnriquecimientoGravable)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_Acr_EnriquecimientoGravable(), Acr_EnriquecimientoGravable)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_TotalEnriqGravableExtra(), TotalEnriqGravableExtra)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_BImp_DividendosMineros(), BImp_DividendosMineros)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_ImpB_DividendosMineros(), ImpB_DividendosMineros)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_Acr_DividendosMineros(), Acr_DividendosMineros)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_ImpProp_DividendosMineros(), ImpProp_DividendosMineros)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_BImp_DividendosPetroleros(), BImp_DividendosPetroleros)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_ImpB_DividendosPetroleros(), ImpB_DividendosPetroleros)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_Acr_DividendosPetroleros(), Acr_DividendosPetroleros)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_ImpProp_DividendosPetroleros(), ImpProp_DividendosPetroleros)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_BImp_OtrosDividendos(), BImp_OtrosDividendos)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_ImpB_OtrosDividendos(), ImpB_OtrosDividendos)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_Acr_OtrosDividendos(), Acr_OtrosDividendos)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_ImpProp_OtrosDividendos(), ImpProp_OtrosDividendos)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_ExBImp_GananciasFortuitas(), ExBImp_GananciasFortuitas)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_ExImpB_GananciasFortuitas(), ExImpB_GananciasFortuitas)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_ExAcr_GananciasFortuitas(), ExAcr_GananciasFortuitas)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_ExImpProp_GananciasFortuitas(), ExImpProp_GananciasFortuitas)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_TotalImpuestoProporcional(), TotalImpuestoProporcional)) 
		    {
		        // Sixteen checks sit between TotalEnriqGravableExtra and this total: four fields
		        // each for DividendosMineros, DividendosPetroleros, OtrosDividendos and the Ex
		        // GananciasFortuitas group. A change only to TotalImpuestoProporcional is found
		        // after all sixteen, and all earlier ones, returned false.
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_TotalImpuestoAutoliqAntesRebajas(), TotalImpuestoAutoliqAntesRebajas)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_MontoRebajaPersonal(), MontoRebajaPersonal)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_CargasDeFamilia(), CargasDeFamilia)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_TotalCargasDeFAmilia(), TotalCargasDeFAmilia)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_TotalFuturoMonto1(), TotalFuturoMonto1)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_NuevasInverActividadesIndusOAgro(), NuevasInverActividadesIndusOAgro)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_TotalRebajasAlImptoAutoliquidado(), TotalRebajasAlImptoAutoliquidado)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_TotalImpuestoDelEjercicio(), TotalImpuestoDelEjercicio)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_ImpuestosRetenidosEnElEjercicio(), ImpuestosRetenidosEnElEjercicio)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_AnticipoPorEnajDeInmuebles(), AnticipoPorEnajDeInmuebles)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_AnticipoImpPlanillaNro(), AnticipoImpPlanillaNro)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_AnticipoPagadoEnEstimada(), AnticipoPagadoEnEstimada)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_ImpuestoPagadoEnDecSustituida(), ImpuestoPagadoEnDecSustituida)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_TotalAnticipos(), TotalAnticipos)) 
		    {
		        // TotalAnticipos follows the four anticipo fields and is checked separately from
		        // them, so editing an anticipo without its total, or the total without an
		        // anticipo, each ends the chain at whichever differing field comes first.
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_TotalImpuesto(), TotalImpuesto)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_CreditoDelEjercicio(), CreditoDelEjercicio)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_CrImpuestoIAEAcumulado(), CrImpuestoIAEAcumulado)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_CrImpuestoIAEDelEjercicio(), CrImpuestoIAEDelEjercicio)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_TotalImpuestoLuegoIAE(), TotalImpuestoLuegoIAE)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_CreditoIAETrasladable(), CreditoIAETrasladable)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_ImpPagadoExcesoEjercAnteriores(), ImpPagadoExcesoEjercAnteriores)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_ImpPagadoExcesoACompensar(), ImpPagadoExcesoACompensar)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_ImpuestoAPagarLuegoCompensacion(), ImpuestoAPagarLuegoCompensacion)) 
		    {
		        // ImpuestoAPagarLuegoCompensacion here and ImpuestoAPagarLuegoCompensacionC47
		        // further down use separate getters and properties. They are two unrelated checks
		        // in the chain, and removing one does not cover the other.
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_CCP_NroDeclaracion(), CCP_NroDeclaracion)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_CCP_Tributo(), CCP_Tributo)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_CCP_Ejercicio(), CCP_Ejercicio)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_CCP_Monto(), CCP_Monto)) 
		    {
		        // The CCP_ fields are compared one at a time; no check treats them as a group. A
		        // difference in CCP_Monto alone reaches this branch once the three CCP_ fields
		        // before it matched.
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_CCA_RifCedente1(), CCA_RifCedente1)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_CCA_NroDeclaracion1(), CCA_NroDeclaracion1)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_CCA_Tributo1(), CCA_Tributo1)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_CCA_Ejercicio1(), CCA_Ejercicio1)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_CCA_Monto1(), CCA_Monto1)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_CCA_RifCedente2(), CCA_RifCedente2)) 
		    {
		        // The CCA_ slots are checked slot by slot and field by field. Example: with slot 1
		        // stored as A and slot 2 as B, swapping them makes CCA_RifCedente1 differ, so the
		        // chain stops in slot 1 and this slot 2 check is never reached.
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_CCA_NroDeclaracion2(), CCA_NroDeclaracion2)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_CCA_Tributo2(), CCA_Tributo2)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_CCA_Ejercicio2(), CCA_Ejercicio2)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_CCA_Monto2(), CCA_Monto2)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_Res_TipoResolucion1(), Res_TipoResolucion1)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_Res_RifCedente1(), Res_RifCedente1)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_Res_NroResolucion1(), Res_NroResolucion1)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_Res_Fecha1(), Res_Fecha1)) 
		    {
		        // Each Res_ slot is five checks in the order tipo, RIF, number, date, amount. A
		        // slot is not compared as a unit, so a change only to Res_Fecha1 is caught here
		        // even though Res_Monto1 is still unchanged.
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_Res_Monto1(), Res_Monto1)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_Res_TipoResolucion2(), Res_TipoResolucion2)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_Res_RifCedente2(), Res_RifCedente2)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_Res_NroResolucion2(), Res_NroResolucion2)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_Res_Fecha2(), Res_Fecha2)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_Res_Monto2(), Res_Monto2)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_Res_TipoResolucion3(), Res_TipoResolucion3)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_Res_RifCedente3(), Res_RifCedente3)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_Res_NroResolucion3(), Res_NroResolucion3)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_Res_Fecha3(), Res_Fecha3)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_Res_Monto3(), Res_Monto3)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_Res_TipoResolucion4(), Res_TipoResolucion4)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_Res_RifCedente4(), Res_RifCedente4)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_Res_NroResolucion4(), Res_NroResolucion4)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_Res_Fecha4(), Res_Fecha4)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_Res_Monto4(), Res_Monto4)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_TotalCompensacion(), TotalCompensacion)) 
		    {
		        // Reached when TotalCompensacion is the first difference. It comes after all four
		        // Res_ slots of five checks each, so twenty Res_ comparisons have already returned
		        // false by this point.
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_ImpuestoAPagarLuegoCompensacionC47(), ImpuestoAPagarLuegoCompensacionC47)) 
		    {
		        // The C47 variant is the second of the two compensation results named above. It is
		        // reached only when every check up to and including TotalCompensacion found no
		        // difference.
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_ImpPagadoExcesoNoCompensado(), ImpPagadoExcesoNoCompensado)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_InstitutosDocentes(), InstitutosDocentes)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_PrimasDeSeguro(), PrimasDeSeguro)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_InteresePorPrestamo(), InteresePorPrestamo)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_GastosMedicos(), GastosMedicos)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_TotalDesgravamenesEnBs(), TotalDesgravamenesEnBs)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_TotalDesgravamenUnicoEnBs(), TotalDesgravamenUnicoEnBs)) 
		    {
		        // TotalDesgravamenUnicoEnBs and TotalDesgravamenesEnBs are two stored totals, each
		        // compared on its own. The four expense fields above them are checked first, so an
		        // edited expense is reported before either total is looked at.
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_Periodo1desde(), Periodo1desde)) 
		    {
		        // Reached when Periodo1desde differs. Because the chain stops here, a period
		        // edited at both ends is reported through this branch alone, and Periodo1Hasta is
		        // not compared.
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_Periodo1Hasta(), Periodo1Hasta)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_Perdida1(), Perdida1)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_Periodo2Desde(), Periodo2Desde)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_Periodo2Hasta(), Periodo2Hasta)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_Perdida2(), Perdida2)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_Periodo3Desde(), Periodo3Desde)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_Periodo3Hasta(), Periodo3Hasta)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_Perdida3(), Perdida3)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_ValorUT1(), ValorUT1)) 
		    {
		        // The three ValorUT fields follow the three Periodo slots, so a change that
		        // affects only ValorUT1 is found after all nine Periodo and Perdida checks
		        // returned false.
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_ValorUT2(), ValorUT2)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_ValorUT3(), ValorUT3)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_TotalPerdidas(), TotalPerdidas)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_EjFuturoDesde1(), EjFuturoDesde1)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_EJFuturoHasta1(), EJFuturoHasta1)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_MontoEjFuturo1(), MontoEjFuturo1)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_EjFuturoDesde2(), EjFuturoDesde2)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_EJFuturoHasta2(), EJFuturoHasta2)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_MontoEjFuturo2(), MontoEjFuturo2)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_EjFuturoDesde3(), EjFuturoDesde3)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_EJFuturoHasta3(), EJFuturoHasta3)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_MontoEjFuturo3(), MontoEjFuturo3)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_TotalEjFuturo(), TotalEjFuturo)) 
		    {
		        // Three EjFuturo slots of Desde, Hasta and Monto, nine checks in all, precede this
		        // total. A change only to TotalEjFuturo is reported after all nine found no
		        // difference.
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_AE_Desde1(), AE_Desde1)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_AE_Hasta1(), AE_Hasta1)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_NroPlanilla1(), NroPlanilla1)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_AE_Monto1(), AE_Monto1)) 
		    {
		        // Each AE_ slot places NroPlanilla between Hasta and Monto, so the order is Desde,
		        // Hasta, NroPlanilla, Monto. For a slot where only the amount differs, the three
		        // earlier checks of that slot run first.
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_AE_Desde2(), AE_Desde2)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_AE_Hasta2(), AE_Hasta2)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_NroPlanilla2(), NroPlanilla2)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_AE_Monto2(), AE_Monto2)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_AE_Desde3(), AE_Desde3)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_AE_Hasta3(), AE_Hasta3)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_NroPlanilla3(), NroPlanilla3)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_AE_Monto3(), AE_Monto3)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_UTexcedente1(), UTexcedente1)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_UTexcedente2(), UTexcedente2)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_UTexcedente3(), UTexcedente3)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_TotalExcedenteActEmp(), TotalExcedenteActEmp)) 
		    {
		        // TotalExcedenteActEmp closes the AE_ slots and the three UTexcedente checks. Like
		        // the other totals, it is compared as stored, not summed from those fields.
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_Ejercicio1(), Ejercicio1)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_DeclH1(), DeclH1)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_PlanillaNo1(), PlanillaNo1)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_ExcesoMonto1(), ExcesoMonto1)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_Ejercicio2(), Ejercicio2)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_DeclH2(), DeclH2)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_PlanillaNo2(), PlanillaNo2)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_ExcesoMonto2(), ExcesoMonto2)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_TotalExcedente(), TotalExcedente)) 
		    {
		        // The two excess slots are four checks each, Ejercicio, DeclH, PlanillaNo and
		        // ExcesoMonto, followed by TotalExcedente. Eight slot checks therefore precede
		        // this total.
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_K_Regalias(), K_Regalias)) 
		    {
		        // Each K_ field is compared on its own. A K_ value that differs while the matching
		        // amounts above it match still ends the chain, because nothing here relates K_
		        // fields to other fields.
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_K_DividendosMineros(), K_DividendosMineros)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_K_DividendosPetroleros(), K_DividendosPetroleros)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_K_OtrosDividendos(), K_OtrosDividendos)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_K_GanaciasFortuitas(), K_GanaciasFortuitas)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_K_EnriquecimientoNeto(), K_EnriquecimientoNeto)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_Porciones(), Porciones)) 
		    {
		        // The fields from Porciones through NombreContador mix counts, amounts, a city, a
		        // date and text, yet all use the same helper. How each kind of value is compared
		        // is left to FieldIsNullOrDifferentTo.
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_MontoEnEfectivo(), MontoEnEfectivo)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_MontoEnBonos(), MontoEnBonos)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_MontoEnCertificados(), MontoEnCertificados)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_MontoChequeGerencia(), MontoChequeGerencia)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_MontoBonosDPN(), MontoBonosDPN)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_CiudadDePago(), CiudadDePago)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_FechaDePago(), FechaDePago)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_NumeroLiquidacion(), NumeroLiquidacion)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_NombreContador(), NombreContador)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_TotalRentasExentasParaProduc(), TotalRentasExentasParaProduc)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_VarExtra(), VarExtra)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_ConsecutivoSustitutiva(), ConsecutivoSustitutiva)) 
		    {
		        // ConsecutivoSustitutiva is checked separately from EsDeclSustitutiva and
		        // FechaDeclSustitutiva near the top. A change to it alone is reported here only
		        // after those earlier sustitutiva checks matched.
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_TipoDeTarifa(), TipoDeTarifaAsDB)) 
		    {
		        // This is the one header check whose value argument does not share its getter's
		        // name. It passes TipoDeTarifaAsDB, so the helper sees whatever form that property
		        // returns, and changing that property changes what this check compares.
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo(this.GetFN_PorcentajeTarifa3(), PorcentajeTarifa3)) 
		    {
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo("CodigoMoneda", CodigoMoneda)) 
		    {
		        // Unlike the checks above, the field name here is a string literal rather than a
		        // GetFN_ getter. Renaming the stored field means editing this literal by hand,
		        // because the compiler cannot link the two.
		        bResult = true;
		    }
			else if (base.FieldIsNullOrDifferentTo("DiasDeDistanciaAl2025", DiasDeDistanciaAl2025)) 
		    {
		        // Same literal-name form as CodigoMoneda. Both literal checks run only when every
		        // getter-based check above found no difference.
		        bResult = true;
		    }
			

			else if (insDPNReajustePorInflacion.DetailArrayWasModified(ArrayDPNReajustePorInflacion, ConsecutivoPlanilla)) 
			{ 
				// Reached only after every header field reported no difference. The detail check
				// receives the in-memory array together with ConsecutivoPlanilla; how rows are
				// compared is decided inside DetailArrayWasModified.
				bResult = true; 
			}
			
			else if (insDPNEstadoDemostrativo.DetailArrayWasModified(ArrayDPNEstadoDemostrativo, ConsecutivoPlanilla)) 
			{ 
				// Example: if the only change is in ArrayDPNEstadoDemostrativo, every header check
				// and the ReajustePorInflacion check return false, this branch sets the flag, and
				// the FET check below is never called.
				bResult = true; 
			}
			
			else if (insDPNEstadoDemostrativoFET.DetailArrayWasModified(ArrayDPNEstadoDemostrativoFET, ConsecutivoPlanilla)) 
			{ 
				// This is the last check in the chain. It is reached only when all header fields
				// and both earlier detail arrays reported no difference.
				bResult = true; 
			}
			

        	// Returns false only when every header check and all three detail checks reported no
        	// difference. Any earlier hit has already set the flag to true and skipped the
        	// remaining checks.
        	return bResult;
        }	
    }
}
