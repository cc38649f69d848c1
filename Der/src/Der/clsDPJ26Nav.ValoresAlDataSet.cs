/*
 * Copies the navigator's current property values into the columns of mDataRow, one column per
 * property, so that the row holds the object's state before it is stored. SetDataSetWithValues is
 * the only member here. Its eAccionSR argument decides only whether the two consecutive columns at
 * the top are written; every other column is written on any action. Each write happens only after
 * ColumnInTable accepts the same column name, so any column for which that check returns false
 * keeps what it held. Column names come from a GetFN_ accessor or from a string literal, booleans
 * go through LibConvert.BoolToSN, and TipoDeTarifa takes its value from TipoDeTarifaAsDB.
 */
using LibCyretra.Navigator;
using LibCyretra.Base;
using LibCyretra.DefGen;

namespace Der
{
    public partial class clsDPJ26Nav : LibBaseNavigator
    {
        /// <summary>
        /// Overrides the base navigator's hook and returns nothing: it reads only the object's own
        /// properties and writes only into mDataRow, and nothing in it saves or commits the row.
        /// The blocks do not depend on each other, since no value written here is read back, so
        /// reordering them does not change the result. mDataRow is indexed with no null check, so
        /// if it has not been set, the first block whose guard passes throws
        /// NullReferenceException.
        /// </summary>
        public override void SetDataSetWithValues(eAccionSR valAction)
        {
            // The company consecutive is written only when valAction equals eAccionSR.Insertar.
            // For any other action the column keeps what the row already holds, so an existing
            // row's identifying value is not overwritten from the property. Example: with any
            // other action, ConsecutivoCompania set to 5 and the row holding 3, the row still
            // holds 3 after the call.
            if (valAction == eAccionSR.Insertar)
            {
                // The guard and the indexer each call GetFN_ConsecutivoCompania, so that accessor
                // must return the same name on both calls. The same holds for every GetFN_ column
                // below.
                if (ColumnInTable(GetFN_ConsecutivoCompania()))
                    mDataRow[GetFN_ConsecutivoCompania()] = ConsecutivoCompania;
            }

            // This is the same insert-only rule, tested a second time for the planilla
            // consecutive. Merging the two tests would not change the result, since nothing
            // between them alters valAction.
            if (valAction == eAccionSR.Insertar)
            {
                if (ColumnInTable(GetFN_ConsecutivoPlanilla()))
                    mDataRow[GetFN_ConsecutivoPlanilla()] = ConsecutivoPlanilla;
            }
            // From here on no block looks at valAction, so these columns are refreshed from the
            // properties on every action, Insertar included. Each value is assigned as the
            // property holds it, with no conversion or DBNull mapping in this method.
            if (ColumnInTable(GetFN_EjercicioHasta()))
            {
                mDataRow[GetFN_EjercicioHasta()] = EjercicioHasta;
            }

            if (ColumnInTable(GetFN_EjercicioDesde()))
            {
                mDataRow[GetFN_EjercicioDesde()] = EjercicioDesde;
            }

            if (ColumnInTable(GetFN_MontoUnidadTributaria()))
            {
                mDataRow[GetFN_MontoUnidadTributaria()] = MontoUnidadTributaria;
            }

            // Boolean flags are not stored as bool. Each one passes through LibConvert.BoolToSN,
            // so code that reads this column back must expect what BoolToSN produces, not a bool.
            if (ColumnInTable(GetFN_TienePapelesDeTrabajo()))
            {
                mDataRow[GetFN_TienePapelesDeTrabajo()] = LibConvert.BoolToSN(TienePapelesDeTrabajo);
            }

            // This flag is converted through LibConvert.BoolToSN as well. Besides
            // TienePapelesDeTrabajo, only EsDeclSustitutiva and ProrrogaParaDeclarar get this
            // conversion; no other property does.
            if (ColumnInTable(GetFN_CompensarPerdidasTerr2002()))
            {
                mDataRow[GetFN_CompensarPerdidasTerr2002()] = LibConvert.BoolToSN(CompensarPerdidasTerr2002);
            }

            if (ColumnInTable(GetFN_ConsecutivoPapelesDeTrabajo()))
            {
                mDataRow[GetFN_ConsecutivoPapelesDeTrabajo()] = ConsecutivoPapelesDeTrabajo;
            }

            // This flag and its date, FechaDeclSustitutiva, are written in separate blocks that do
            // not check each other, so the row can carry a date while the flag is false.
            if (ColumnInTable(GetFN_EsDeclSustitutiva()))
            {
                mDataRow[GetFN_EsDeclSustitutiva()] = LibConvert.BoolToSN(EsDeclSustitutiva);
            }

            // AnteriorH is written on every action. Only the two consecutive columns at the top
            // depend on valAction.
            if (ColumnInTable(GetFN_AnteriorH()))
            {
                mDataRow[GetFN_AnteriorH()] = AnteriorH;
            }

            if (ColumnInTable(GetFN_NoPlanilla()))
            {
                mDataRow[GetFN_NoPlanilla()] = NoPlanilla;
            }

            // The date is assigned exactly as the property holds it. Any formatting or range check
            // has to happen before this method is called.
            if (ColumnInTable(GetFN_FechaDeclSustitutiva()))
            {
                mDataRow[GetFN_FechaDeclSustitutiva()] = FechaDeclSustitutiva;
            }

            // This flag goes through BoolToSN. NoResolucion and FechaResolucion below are written
            // whether the flag is true or false.
            if (ColumnInTable(GetFN_ProrrogaParaDeclarar()))
            {
                mDataRow[GetFN_ProrrogaParaDeclarar()] = LibConvert.BoolToSN(ProrrogaParaDeclarar);
            }

            if (ColumnInTable(GetFN_NoResolucion()))
            {
                mDataRow[GetFN_NoResolucion()] = NoResolucion;
            }

            if (ColumnInTable(GetFN_FechaResolucion()))
            {
                mDataRow[GetFN_FechaResolucion()] = FechaResolucion;
            }
            // The amount columns that follow are plain assignments, and none is computed here from
            // the others. Totals such as TotalPerdidas and TotalImpuestoDeterminado are stored
            // exactly as given, so they must already agree with their parts in the properties
            // before the call.
            if (ColumnInTable(GetFN_EnriqoPerdidaFiscalTerritorial()))
            {
                mDataRow[GetFN_EnriqoPerdidaFiscalTerritorial()] = EnriqoPerdidaFiscalTerritorial;
            }

            if (ColumnInTable(GetFN_TotalPerdidas()))
            {
                mDataRow[GetFN_TotalPerdidas()] = TotalPerdidas;
            }

            if (ColumnInTable(GetFN_EnriqGravablePerdidaFiscal()))
            {
                mDataRow[GetFN_EnriqGravablePerdidaFiscal()] = EnriqGravablePerdidaFiscal;
            }

            if (ColumnInTable(GetFN_EnriqoPerdidaFiscalExtraTerrit()))
            {
                mDataRow[GetFN_EnriqoPerdidaFiscalExtraTerrit()] = EnriqoPerdidaFiscalExtraTerrit;
            }

            if (ColumnInTable(GetFN_RentaMundialGravableoPerdidaFiscal()))
            {
                mDataRow[GetFN_RentaMundialGravableoPerdidaFiscal()] = RentaMundialGravableoPerdidaFiscal;
            }

            // ImpuestoSegunTarifas is copied as given. It is not derived here from
            // TipoDeTarifaAsDB or PorcentajeTarifa3, which are written near the end.
            if (ColumnInTable(GetFN_ImpuestoSegunTarifas()))
            {
                mDataRow[GetFN_ImpuestoSegunTarifas()] = ImpuestoSegunTarifas;
            }

            if (ColumnInTable(GetFN_ImpuestoAcredPagadoEnElExterior()))
            {
                mDataRow[GetFN_ImpuestoAcredPagadoEnElExterior()] = ImpuestoAcredPagadoEnElExterior;
            }

            if (ColumnInTable(GetFN_TotalImpuestoDeterminado()))
            {
                mDataRow[GetFN_TotalImpuestoDeterminado()] = TotalImpuestoDeterminado;
            }

            // The TBImp_, TImpB_ and Total columns for the same concept are written side by side,
            // but the total is not summed from its parts. Changing one part's property without
            // updating the total leaves the row inconsistent.
            if (ColumnInTable(GetFN_TBImp_EnriquecimientoGravable()))
            {
                mDataRow[GetFN_TBImp_EnriquecimientoGravable()] = TBImp_EnriquecimientoGravable;
            }

            if (ColumnInTable(GetFN_TImpB_EnriquecimientoGravable()))
            {
                mDataRow[GetFN_TImpB_EnriquecimientoGravable()] = TImpB_EnriquecimientoGravable;
            }

            if (ColumnInTable(GetFN_TotalEnriquecimientoGravable()))
            {
                mDataRow[GetFN_TotalEnriquecimientoGravable()] = TotalEnriquecimientoGravable;
            }

            if (ColumnInTable(GetFN_TBImp_GananciasFortuitas()))
            {
                mDataRow[GetFN_TBImp_GananciasFortuitas()] = TBImp_GananciasFortuitas;
            }

            if (ColumnInTable(GetFN_TImpB_GananciasFortuitas()))
            {
                mDataRow[GetFN_TImpB_GananciasFortuitas()] = TImpB_GananciasFortuitas;
            }

            if (ColumnInTable(GetFN_TotalGananciasFortuitas()))
            {
                mDataRow[GetFN_TotalGananciasFortuitas()] = TotalGananciasFortuitas;
            }

            if (ColumnInTable(GetFN_ExBImp_EnriquecimientoGravable()))
            {
                mDataRow[GetFN_ExBImp_EnriquecimientoGravable()] = ExBImp_EnriquecimientoGravable;
            }

            if (ColumnInTable(GetFN_ExImpB_EnriquecimientoGravable()))
            {
                mDataRow[GetFN_ExImpB_EnriquecimientoGravable()] = ExImpB_EnriquecimientoGravable;
            }

            if (ColumnInTable(GetFN_Acr_EnriquecimientoGravable()))
            {
                mDataRow[GetFN_Acr_EnriquecimientoGravable()] = Acr_EnriquecimientoGravable;
            }

            if (ColumnInTable(GetFN_TotalEnriqGravableExtra()))
            {
                mDataRow[GetFN_TotalEnriqGravableExtra()] = TotalEnriqGravableExtra;
            }

            // Dividend columns come in groups of four per kind (BImp_, ImpB_, Acr_, ImpProp_) for
            // Mineros, Petroleros and Otros. Each column has its own guard, so a table with only
            // some columns of a group gets only those.
            if (ColumnInTable(GetFN_BImp_DividendosMineros()))
            {
                mDataRow[GetFN_BImp_DividendosMineros()] = BImp_DividendosMineros;
            }

            if (ColumnInTable(GetFN_ImpB_DividendosMineros()))
            {
                mDataRow[GetFN_ImpB_DividendosMineros()] = ImpB_DividendosMineros;
            }

            if (ColumnInTable(GetFN_Acr_DividendosMineros()))
            {
                mDataRow[GetFN_Acr_DividendosMineros()] = Acr_DividendosMineros;
            }

            if (ColumnInTable(GetFN_ImpProp_DividendosMineros()))
            {
                mDataRow[GetFN_ImpProp_DividendosMineros()] = ImpProp_DividendosMineros;
            }

            if (ColumnInTable(GetFN_BImp_DividendosPetroleros()))
            {
                mDataRow[GetFN_BImp_DividendosPetroleros()] = BImp_DividendosPetroleros;
            }

            if (ColumnInTable(GetFN_ImpB_DividendosPetroleros()))
            {
                mDataRow[GetFN_ImpB_DividendosPetroleros()] = ImpB_DividendosPetroleros;
            }

            if (ColumnInTable(GetFN_Acr_DividendosPetroleros()))
            {
                mDataRow[GetFN_Acr_DividendosPetroleros()] = Acr_DividendosPetroleros;
            }

            if (ColumnInTable(GetFN_ImpProp_DividendosPetroleros()))
            {
                mDataRow[GetFN_ImpProp_DividendosPetroleros()] = ImpProp_DividendosPetroleros;
            }

            if (ColumnInTable(GetFN_BImp_OtrosDividendos()))
            {
                mDataRow[GetFN_BImp_OtrosDividendos()] = BImp_OtrosDividendos;
            }

            if (ColumnInTable(GetFN_ImpB_OtrosDividendos()))
            {
                mDataRow[GetFN_ImpB_OtrosDividendos()] = ImpB_OtrosDividendos;
            }

            if (ColumnInTable(GetFN_Acr_OtrosDividendos()))
            {
                mDataRow[GetFN_Acr_OtrosDividendos()] = Acr_OtrosDividendos;
            }

            if (ColumnInTable(GetFN_ImpProp_OtrosDividendos()))
            {
                mDataRow[GetFN_ImpProp_OtrosDividendos()] = ImpProp_OtrosDividendos;
            }

            // The Ex-prefixed GananciasFortuitas group follows the same four-column layout as the
            // dividend groups, and likewise no value is derived here.
            if (ColumnInTable(GetFN_ExBImp_GananciasFortuitas()))
            {
                mDataRow[GetFN_ExBImp_GananciasFortuitas()] = ExBImp_GananciasFortuitas;
            }

            if (ColumnInTable(GetFN_ExImpB_GananciasFortuitas()))
            {
                mDataRow[GetFN_ExImpB_GananciasFortuitas()] = ExImpB_GananciasFortuitas;
            }

            if (ColumnInTable(GetFN_ExAcr_GananciasFortuitas()))
            {
                mDataRow[GetFN_ExAcr_GananciasFortuitas()] = ExAcr_GananciasFortuitas;
            }

            if (ColumnInTable(GetFN_ExImpProp_GananciasFortuitas()))
            {
                mDataRow[GetFN_ExImpProp_GananciasFortuitas()] = ExImpProp_GananciasFortuitas;
            }

            if (ColumnInTable(GetFN_TotalImpuestoProporcional()))
            {
                mDataRow[GetFN_TotalImpuestoProporcional()] = TotalImpuestoProporcional;
            }

            if (ColumnInTable(GetFN_TotalImpuestoAutoliqAntesRebajas()))
            {
                mDataRow[GetFN_TotalImpuestoAutoliqAntesRebajas()] = TotalImpuestoAutoliqAntesRebajas;
            }

            // RebajasPorInversiones and OtrasRebajas are written before
            // TotalRebajasAlImptoAutoliquidado, but that order carries no meaning. The total is
            // copied from its own property, not added up from these two.
            if (ColumnInTable(GetFN_RebajasPorInversiones()))
            {
                mDataRow[GetFN_RebajasPorInversiones()] = RebajasPorInversiones;
            }

            if (ColumnInTable(GetFN_OtrasRebajas()))
            {
                mDataRow[GetFN_OtrasRebajas()] = OtrasRebajas;
            }

            if (ColumnInTable(GetFN_TotalRebajasAlImptoAutoliquidado()))
            {
                mDataRow[GetFN_TotalRebajasAlImptoAutoliquidado()] = TotalRebajasAlImptoAutoliquidado;
            }

            // TotalImpuestoDelEjercicio is another stored total. Any change to how it is
            // calculated belongs where the property is set, not in this method.
            if (ColumnInTable(GetFN_TotalImpuestoDelEjercicio()))
            {
                mDataRow[GetFN_TotalImpuestoDelEjercicio()] = TotalImpuestoDelEjercicio;
            }

            if (ColumnInTable(GetFN_ImpuestosRetenidosEnElEjercicio()))
            {
                mDataRow[GetFN_ImpuestosRetenidosEnElEjercicio()] = ImpuestosRetenidosEnElEjercicio;
            }

            if (ColumnInTable(GetFN_AnticipoPorEnajDeInmuebles()))
            {
                mDataRow[GetFN_AnticipoPorEnajDeInmuebles()] = AnticipoPorEnajDeInmuebles;
            }

            if (ColumnInTable(GetFN_AnticipoImpPlanillaNro()))
            {
                mDataRow[GetFN_AnticipoImpPlanillaNro()] = AnticipoImpPlanillaNro;
            }

            // From here on, some columns are named by a string literal instead of a GetFN_
            // accessor. The literal appears twice, in the guard and in the indexer, so renaming
            // such a column means editing both copies the same way; otherwise the guard checks one
            // name while the write targets another.
            if (ColumnInTable("NroPlanillaSustitutiva"))
            {
                mDataRow["NroPlanillaSustitutiva"] = NroPlanillaSustitutiva;
            }

            if (ColumnInTable("AnticipoPagadoEnEstimada"))
            {
                mDataRow["AnticipoPagadoEnEstimada"] = AnticipoPagadoEnEstimada;
            }

            if (ColumnInTable(GetFN_ImpuestoPagadoEnDecSustituida()))
            {
                mDataRow[GetFN_ImpuestoPagadoEnDecSustituida()] = ImpuestoPagadoEnDecSustituida;
            }

            // TotalAnticipos is not summed from the anticipo columns above; it is written as its
            // property holds it.
            if (ColumnInTable(GetFN_TotalAnticipos()))
            {
                mDataRow[GetFN_TotalAnticipos()] = TotalAnticipos;
            }

            if (ColumnInTable(GetFN_TotalImpuesto()))
            {
                mDataRow[GetFN_TotalImpuesto()] = TotalImpuesto;
            }

            // CreditoDelEjercicio and the IAE credit columns, CrImpuestoIAEAcumulado,
            // CrImpuestoIAEDelEjercicio and CreditoIAETrasladable, are copied one by one. Nothing
            // here carries an amount from one to another.
            if (ColumnInTable(GetFN_CreditoDelEjercicio()))
            {
                mDataRow[GetFN_CreditoDelEjercicio()] = CreditoDelEjercicio;
            }

            if (ColumnInTable(GetFN_CrImpuestoIAEAcumulado()))
            {
                mDataRow[GetFN_CrImpuestoIAEAcumulado()] = CrImpuestoIAEAcumulado;
            }

            if (ColumnInTable(GetFN_CrImpuestoIAEDelEjercicio()))
            {
                mDataRow[GetFN_CrImpuestoIAEDelEjercicio()] = CrImpuestoIAEDelEjercicio;
            }

            if (ColumnInTable(GetFN_TotalImpuestoLuegoIAE()))
            {
                mDataRow[GetFN_TotalImpuestoLuegoIAE()] = TotalImpuestoLuegoIAE;
            }

            if (ColumnInTable(GetFN_CreditoIAETrasladable()))
            {
                mDataRow[GetFN_CreditoIAETrasladable()] = CreditoIAETrasladable;
            }

            // ImpPagadoExcesoEjercAnteriores, ImpPagadoExcesoACompensar and
            // ImpPagadoExcesoNoCompensado (further down) are each copied as given, with no balance
            // check among them.
            if (ColumnInTable(GetFN_ImpPagadoExcesoEjercAnteriores()))
            {
                mDataRow[GetFN_ImpPagadoExcesoEjercAnteriores()] = ImpPagadoExcesoEjercAnteriores;
            }

            if (ColumnInTable(GetFN_ImpPagadoExcesoACompensar()))
            {
                mDataRow[GetFN_ImpPagadoExcesoACompensar()] = ImpPagadoExcesoACompensar;
            }

            // ImpuestoAPagarAntesCompensacion, and the CCP_, CCA_ and Res_ columns after it, use
            // literal names. Each write is still skipped where ColumnInTable returns false for
            // that literal.
            if (ColumnInTable("ImpuestoAPagarAntesCompensacion"))
            {
                mDataRow["ImpuestoAPagarAntesCompensacion"] = ImpuestoAPagarAntesCompensacion;
            }

            // The CCP_ fields form a single unnumbered set, written before the numbered CCA_ sets.
            if (ColumnInTable("CCP_NroDeclaracion"))
            {
                mDataRow["CCP_NroDeclaracion"] = CCP_NroDeclaracion;
            }

            if (ColumnInTable("CCP_Tributo"))
            {
                mDataRow["CCP_Tributo"] = CCP_Tributo;
            }

            if (ColumnInTable("CCP_Ejercicio"))
            {
                mDataRow["CCP_Ejercicio"] = CCP_Ejercicio;
            }

            if (ColumnInTable("CCP_Monto"))
            {
                mDataRow["CCP_Monto"] = CCP_Monto;
            }

            // The CCA_ columns form two numbered sets of five fields. Every field has its own
            // guard and is written whatever its value, so a partly filled set is stored as is, and
            // an empty property replaces what the row held.
            if (ColumnInTable("CCA_RifCedente1"))
            {
                mDataRow["CCA_RifCedente1"] = CCA_RifCedente1;
            }

            if (ColumnInTable("CCA_NroDeclaracion1"))
            {
                mDataRow["CCA_NroDeclaracion1"] = CCA_NroDeclaracion1;
            }

            if (ColumnInTable("CCA_Tributo1"))
            {
                mDataRow["CCA_Tributo1"] = CCA_Tributo1;
            }

            if (ColumnInTable("CCA_Ejercicio1"))
            {
                mDataRow["CCA_Ejercicio1"] = CCA_Ejercicio1;
            }

            if (ColumnInTable("CCA_Monto1"))
            {
                mDataRow["CCA_Monto1"] = CCA_Monto1;
            }

            if (ColumnInTable("CCA_RifCedente2"))
            {
                mDataRow["CCA_RifCedente2"] = CCA_RifCedente2;
            }

            if (ColumnInTable("CCA_NroDeclaracion2"))
            {
                mDataRow["CCA_NroDeclaracion2"] = CCA_NroDeclaracion2;
            }

            if (ColumnInTable("CCA_Tributo2"))
            {
                mDataRow["CCA_Tributo2"] = CCA_Tributo2;
            }

            if (ColumnInTable("CCA_Ejercicio2"))
            {
                mDataRow["CCA_Ejercicio2"] = CCA_Ejercicio2;
            }

            if (ColumnInTable("CCA_Monto2"))
            {
                mDataRow["CCA_Monto2"] = CCA_Monto2;
            }

            // The Res_ columns repeat five fields for sets 1 through 4. Nothing here loops over
            // set numbers, so adding a set means adding five more guarded blocks whose literal
            // names match the new columns.
            if (ColumnInTable("Res_TipoResolucion1"))
            {
                mDataRow["Res_TipoResolucion1"] = Res_TipoResolucion1;
            }

            if (ColumnInTable("Res_RifCedente1"))
            {
                mDataRow["Res_RifCedente1"] = Res_RifCedente1;
            }

            if (ColumnInTable("Res_NroResolucion1"))
            {
                mDataRow["Res_NroResolucion1"] = Res_NroResolucion1;
            }

            if (ColumnInTable("Res_Fecha1"))
            {
                mDataRow["Res_Fecha1"] = Res_Fecha1;
            }

            if (ColumnInTable("Res_Monto1"))
            {
                mDataRow["Res_Monto1"] = Res_Monto1;
            }

            if (ColumnInTable("Res_TipoResolucion2"))
            {
                mDataRow["Res_TipoResolucion2"] = Res_TipoResolucion2;
            }

            if (ColumnInTable("Res_RifCedente2"))
            {
                mDataRow["Res_RifCedente2"] = Res_RifCedente2;
            }

            if (ColumnInTable("Res_NroResolucion2"))
            {
                mDataRow["Res_NroResolucion2"] = Res_NroResolucion2;
            }

            if (ColumnInTable("Res_Fecha2"))
            {
                mDataRow["Res_Fecha2"] = Res_Fecha2;
            }

            if (ColumnInTable("Res_Monto2"))
            {
                mDataRow["Res_Monto2"] = Res_Monto2;
            }

            if (ColumnInTable("Res_TipoResolucion3"))
            {
                mDataRow["Res_TipoResolucion3"] = Res_TipoResolucion3;
            }

            if (ColumnInTable("Res_RifCedente3"))
            {
                mDataRow["Res_RifCedente3"] = Res_RifCedente3;
            }

            if (ColumnInTable("Res_NroResolucion3"))
            {
                mDataRow["Res_NroResolucion3"] = Res_NroResolucion3;
            }

            if (ColumnInTable("Res_Fecha3"))
            {
                mDataRow["Res_Fecha3"] = Res_Fecha3;
            }

            if (ColumnInTable("Res_Monto3"))
            {
                mDataRow["Res_Monto3"] = Res_Monto3;
            }

            if (ColumnInTable("Res_TipoResolucion4"))
            {
                mDataRow["Res_TipoResolucion4"] = Res_TipoResolucion4;
            }

            if (ColumnInTable("Res_RifCedente4"))
            {
                mDataRow["Res_RifCedente4"] = Res_RifCedente4;
            }

            if (ColumnInTable("Res_NroResolucion4"))
            {
                mDataRow["Res_NroResolucion4"] = Res_NroResolucion4;
            }

            if (ColumnInTable("Res_Fecha4"))
            {
                mDataRow["Res_Fecha4"] = Res_Fecha4;
            }

            if (ColumnInTable("Res_Monto4"))
            {
                mDataRow["Res_Monto4"] = Res_Monto4;
            }

            // TotalCompensacion and ImpuestoAPagarLuegoCompensacion are stored as given. They are
            // not recalculated from the CCP_, CCA_ or Res_ amounts above.
            if (ColumnInTable("TotalCompensacion"))
            {
                mDataRow["TotalCompensacion"] = TotalCompensacion;
            }

            if (ColumnInTable("ImpuestoAPagarLuegoCompensacion"))
            {
                mDataRow["ImpuestoAPagarLuegoCompensacion"] = ImpuestoAPagarLuegoCompensacion;
            }

            // This column is named by an accessor again. Accessor and literal styles are mixed
            // throughout, so search for both forms when looking for where a column is written.
            if (ColumnInTable(GetFN_ImpPagadoExcesoNoCompensado()))
            {
                mDataRow[GetFN_ImpPagadoExcesoNoCompensado()] = ImpPagadoExcesoNoCompensado;
            }

            // Each of period sets 1 to 3 stores a start, an end and a Perdida amount. The values
            // are written without comparing start with end and without checking that a set is
            // complete.
            if (ColumnInTable(GetFN_Periodo1desde()))
            {
                mDataRow[GetFN_Periodo1desde()] = Periodo1desde;
            }

            if (ColumnInTable(GetFN_Periodo1Hasta()))
            {
                mDataRow[GetFN_Periodo1Hasta()] = Periodo1Hasta;
            }

            if (ColumnInTable(GetFN_Perdida1()))
            {
                mDataRow[GetFN_Perdida1()] = Perdida1;
            }

            if (ColumnInTable(GetFN_Periodo2Desde()))
            {
                mDataRow[GetFN_Periodo2Desde()] = Periodo2Desde;
            }

            if (ColumnInTable(GetFN_Periodo2Hasta()))
            {
                mDataRow[GetFN_Periodo2Hasta()] = Periodo2Hasta;
            }

            if (ColumnInTable(GetFN_Perdida2()))
            {
                mDataRow[GetFN_Perdida2()] = Perdida2;
            }

            if (ColumnInTable(GetFN_Periodo3Desde()))
            {
                mDataRow[GetFN_Periodo3Desde()] = Periodo3Desde;
            }

            if (ColumnInTable(GetFN_Periodo3Hasta()))
            {
                mDataRow[GetFN_Periodo3Hasta()] = Periodo3Hasta;
            }

            if (ColumnInTable(GetFN_Perdida3()))
            {
                mDataRow[GetFN_Perdida3()] = Perdida3;
            }

            // ValorUT1 to ValorUT3 are written separately from MontoUnidadTributaria near the top,
            // and this method applies no relation between them.
            if (ColumnInTable(GetFN_ValorUT1()))
            {
                mDataRow[GetFN_ValorUT1()] = ValorUT1;
            }

            if (ColumnInTable(GetFN_ValorUT2()))
            {
                mDataRow[GetFN_ValorUT2()] = ValorUT2;
            }
            if (ColumnInTable(GetFN_ValorUT3()))
            {
                mDataRow[GetFN_ValorUT3()] = ValorUT3;
            }

            // The MN_ and TR_ columns come in pairs, with ExcedenteOtraActividad between the
            // second pair and the rest. Each is independent, and TotalRebajasSeccionH at the end
            // of this run is not summed from them here.
            if (ColumnInTable(GetFN_MN_PorInvPetrolera()))
            {
                mDataRow[GetFN_MN_PorInvPetrolera()] = MN_PorInvPetrolera;
            }

            if (ColumnInTable(GetFN_TR_PorInvPetrolera()))
            {
                mDataRow[GetFN_TR_PorInvPetrolera()] = TR_PorInvPetrolera;
            }

            if (ColumnInTable(GetFN_MN_PorNuevaInversion()))
            {
                mDataRow[GetFN_MN_PorNuevaInversion()] = MN_PorNuevaInversion;
            }

            if (ColumnInTable(GetFN_TR_PorNuevaInversion()))
            {
                mDataRow[GetFN_TR_PorNuevaInversion()] = TR_PorNuevaInversion;
            }

            if (ColumnInTable(GetFN_ExcedenteOtraActividad()))
            {
                mDataRow[GetFN_ExcedenteOtraActividad()] = ExcedenteOtraActividad;
            }

            if (ColumnInTable(GetFN_MN_PorActIndustrial()))
            {
                mDataRow[GetFN_MN_PorActIndustrial()] = MN_PorActIndustrial;
            }

            if (ColumnInTable(GetFN_TR_PorActIndustrial()))
            {
                mDataRow[GetFN_TR_PorActIndustrial()] = TR_PorActIndustrial;
            }

            if (ColumnInTable(GetFN_MN_PorServTuristico()))
            {
                mDataRow[GetFN_MN_PorServTuristico()] = MN_PorServTuristico;
            }

            if (ColumnInTable(GetFN_TR_PorServTuristico()))
            {
                mDataRow[GetFN_TR_PorServTuristico()] = TR_PorServTuristico;
            }

            if (ColumnInTable(GetFN_MN_PorActAgricola()))
            {
                mDataRow[GetFN_MN_PorActAgricola()] = MN_PorActAgricola;
            }

            if (ColumnInTable(GetFN_TR_PorActAgricola()))
            {
                mDataRow[GetFN_TR_PorActAgricola()] = TR_PorActAgricola;
            }

            if (ColumnInTable(GetFN_MN_PorMedioAmbiente()))
            {
                mDataRow[GetFN_MN_PorMedioAmbiente()] = MN_PorMedioAmbiente;
            }

            if (ColumnInTable(GetFN_TR_PorMedioAmbiente()))
            {
                mDataRow[GetFN_TR_PorMedioAmbiente()] = TR_PorMedioAmbiente;
            }

            if (ColumnInTable(GetFN_TotalRebajasSeccionH()))
            {
                mDataRow[GetFN_TotalRebajasSeccionH()] = TotalRebajasSeccionH;
            }

            // AE_ sets 1 to 3 each hold Desde, Hasta and Monto, followed by UTexcedente1 to 3 and
            // TotalExcedenteActEmp. As with the other numbered sets, each field is guarded and
            // written on its own.
            if (ColumnInTable(GetFN_AE_Desde1()))
            {
                mDataRow[GetFN_AE_Desde1()] = AE_Desde1;
            }

            if (ColumnInTable(GetFN_AE_Hasta1()))
            {
                mDataRow[GetFN_AE_Hasta1()] = AE_Hasta1;
            }

            if (ColumnInTable(GetFN_AE_Monto1()))
            {
                mDataRow[GetFN_AE_Monto1()] = AE_Monto1;
            }

            if (ColumnInTable(GetFN_AE_Desde2()))
            {
                mDataRow[GetFN_AE_Desde2()] = AE_Desde2;
            }

            if (ColumnInTable(GetFN_AE_Hasta2()))
            {
                mDataRow[GetFN_AE_Hasta2()] = AE_Hasta2;
            }

            if (ColumnInTable(GetFN_AE_Monto2()))
            {
                mDataRow[GetFN_AE_Monto2()] = AE_Monto2;
            }

            if (ColumnInTable(GetFN_AE_Desde3()))
            {
                mDataRow[GetFN_AE_Desde3()] = AE_Desde3;
            }

            if (ColumnInTable(GetFN_AE_Hasta3()))
            {
                mDataRow[GetFN_AE_Hasta3()] = AE_Hasta3;
            }

            if (ColumnInTable(GetFN_AE_Monto3()))
            {
                mDataRow[GetFN_AE_Monto3()] = AE_Monto3;
            }

            if (ColumnInTable(GetFN_UTexcedente1()))
            {
                mDataRow[GetFN_UTexcedente1()] = UTexcedente1;
            }

            if (ColumnInTable(GetFN_UTexcedente2()))
            {
                mDataRow[GetFN_UTexcedente2()] = UTexcedente2;
            }

            if (ColumnInTable(GetFN_UTexcedente3()))
            {
                mDataRow[GetFN_UTexcedente3()] = UTexcedente3;
            }

            if (ColumnInTable(GetFN_TotalExcedenteActEmp()))
            {
                mDataRow[GetFN_TotalExcedenteActEmp()] = TotalExcedenteActEmp;
            }

            // Each Ejercicio set mixes accessor-named columns (Ejercicio, DeclH, PlanillaNo,
            // ExcesoMonto) with the literal-named FechaDesdeEjercicio and FechaHastaEjercicio. A
            // table may therefore pass the guards for only part of a set.
            if (ColumnInTable(GetFN_Ejercicio1()))
            {
                mDataRow[GetFN_Ejercicio1()] = Ejercicio1;
            }

            if (ColumnInTable(GetFN_DeclH1()))
            {
                mDataRow[GetFN_DeclH1()] = DeclH1;
            }

            if (ColumnInTable(GetFN_PlanillaNo1()))
            {
                mDataRow[GetFN_PlanillaNo1()] = PlanillaNo1;
            }

            if (ColumnInTable(GetFN_ExcesoMonto1()))
            {
                mDataRow[GetFN_ExcesoMonto1()] = ExcesoMonto1;
            }

            // This date is written under a literal name, so it goes through ColumnInTable with
            // that literal rather than an accessor.
            if (ColumnInTable("FechaDesdeEjercicio1"))
            {
                mDataRow["FechaDesdeEjercicio1"] = FechaDesdeEjercicio1;
            }

            if (ColumnInTable("FechaHastaEjercicio1"))
            {
                mDataRow["FechaHastaEjercicio1"] = FechaHastaEjercicio1;
            }

            if (ColumnInTable(GetFN_Ejercicio2()))
            {
                mDataRow[GetFN_Ejercicio2()] = Ejercicio2;
            }

            if (ColumnInTable(GetFN_DeclH2()))
            {
                mDataRow[GetFN_DeclH2()] = DeclH2;
            }

            if (ColumnInTable(GetFN_PlanillaNo2()))
            {
                mDataRow[GetFN_PlanillaNo2()] = PlanillaNo2;
            }

            if (ColumnInTable(GetFN_ExcesoMonto2()))
            {
                mDataRow[GetFN_ExcesoMonto2()] = ExcesoMonto2;
            }

            if (ColumnInTable("FechaDesdeEjercicio2"))
            {
                mDataRow["FechaDesdeEjercicio2"] = FechaDesdeEjercicio2;
            }

            if (ColumnInTable("FechaHastaEjercicio2"))
            {
                mDataRow["FechaHastaEjercicio2"] = FechaHastaEjercicio2;
            }

            // TotalExcedente is stored as given, not summed from ExcesoMonto1 and ExcesoMonto2.
            if (ColumnInTable(GetFN_TotalExcedente()))
            {
                mDataRow[GetFN_TotalExcedente()] = TotalExcedente;
            }

            // The K_ columns are plain copies, like the amounts above.
            if (ColumnInTable(GetFN_K_Regalias()))
            {
                mDataRow[GetFN_K_Regalias()] = K_Regalias;
            }

            if (ColumnInTable(GetFN_K_DividendosMineros()))
            {
                mDataRow[GetFN_K_DividendosMineros()] = K_DividendosMineros;
            }

            if (ColumnInTable(GetFN_K_DividendosPetroleros()))
            {
                mDataRow[GetFN_K_DividendosPetroleros()] = K_DividendosPetroleros;
            }

            if (ColumnInTable(GetFN_K_OtrosDividendos()))
            {
                mDataRow[GetFN_K_OtrosDividendos()] = K_OtrosDividendos;
            }

            if (ColumnInTable(GetFN_K_GanaciasFortuitas()))
            {
                mDataRow[GetFN_K_GanaciasFortuitas()] = K_GanaciasFortuitas;
            }

            if (ColumnInTable(GetFN_K_EnriquecimientoNeto()))
            {
                mDataRow[GetFN_K_EnriquecimientoNeto()] = K_EnriquecimientoNeto;
            }

            // Porciones and the payment amounts by medium are independent copies. MontoBonosDPN
            // below uses a literal name while the columns around it use accessors.
            if (ColumnInTable(GetFN_Porciones()))
            {
                mDataRow[GetFN_Porciones()] = Porciones;
            }

            if (ColumnInTable(GetFN_MontoEnEfectivo()))
            {
                mDataRow[GetFN_MontoEnEfectivo()] = MontoEnEfectivo;
            }

            if (ColumnInTable(GetFN_MontoEnBonos()))
            {
                mDataRow[GetFN_MontoEnBonos()] = MontoEnBonos;
            }

            if (ColumnInTable(GetFN_MontoEnCertificados()))
            {
                mDataRow[GetFN_MontoEnCertificados()] = MontoEnCertificados;
            }

            if (ColumnInTable(GetFN_MontoEnChequeDeGerencia()))
            {
                mDataRow[GetFN_MontoEnChequeDeGerencia()] = MontoEnChequeDeGerencia;
            }

            if (ColumnInTable("MontoBonosDPN"))
            {
                mDataRow["MontoBonosDPN"] = MontoBonosDPN;
            }

            // CiudadDePago, FechaDePago, NumeroLiquidacion and NombreContador are copied as their
            // properties hold them, with no formatting in this method.
            if (ColumnInTable(GetFN_CiudadDePago()))
            {
                mDataRow[GetFN_CiudadDePago()] = CiudadDePago;
            }

            if (ColumnInTable(GetFN_FechaDePago()))
            {
                mDataRow[GetFN_FechaDePago()] = FechaDePago;
            }

            if (ColumnInTable(GetFN_NumeroLiquidacion()))
            {
                mDataRow[GetFN_NumeroLiquidacion()] = NumeroLiquidacion;
            }

            if (ColumnInTable(GetFN_NombreContador()))
            {
                mDataRow[GetFN_NombreContador()] = NombreContador;
            }

            if (ColumnInTable(GetFN_TotalRentasExentasParaProduc()))
            {
                mDataRow[GetFN_TotalRentasExentasParaProduc()] = TotalRentasExentasParaProduc;
            }

            if (ColumnInTable(GetFN_VarExtra()))
            {
                mDataRow[GetFN_VarExtra()] = VarExtra;
            }

            // Unlike ConsecutivoCompania and ConsecutivoPlanilla, ConsecutivoSustitutiva is
            // written on every action, so any call replaces it with the property's value.
            if (ColumnInTable(GetFN_ConsecutivoSustitutiva()))
            {
                mDataRow[GetFN_ConsecutivoSustitutiva()] = ConsecutivoSustitutiva;
            }

            // This is the only block where the property's name does not match the column accessor.
            // The row receives whatever TipoDeTarifaAsDB returns.
            if (ColumnInTable(GetFN_TipoDeTarifa()))
            {
                mDataRow[GetFN_TipoDeTarifa()] = TipoDeTarifaAsDB;
            }

            // PorcentajeTarifa3 is stored as its own value, and nothing here ties it to
            // TipoDeTarifaAsDB.
            if (ColumnInTable(GetFN_PorcentajeTarifa3()))
            {
                mDataRow[GetFN_PorcentajeTarifa3()] = PorcentajeTarifa3;
            }

            // DiasDeDistanciaAl2025 and CodigoMoneda are literal-named and stored as given.
            if (ColumnInTable("DiasDeDistanciaAl2025"))
            {
                mDataRow["DiasDeDistanciaAl2025"] = DiasDeDistanciaAl2025;
            }

            if (ColumnInTable("CodigoMoneda"))
            {
                mDataRow["CodigoMoneda"] = CodigoMoneda;
            }

            // NombreOperador and FechaUltimaModificacion are copied from properties like every
            // other column. This method does not fill them with the current user or time, so the
            // caller must set those properties before the call if the row should record them.
            if (ColumnInTable(GetFN_NombreOperador()))
            {
                mDataRow[GetFN_NombreOperador()] = NombreOperador;
            }

            if (ColumnInTable(GetFN_FechaUltimaModificacion()))
            {
                mDataRow[GetFN_FechaUltimaModificacion()] = FechaUltimaModificacion;
            }

        }
    }
}
