/*
 * Defines, for the EPJ-28 navigator, the SQL that creates its table, the F-2006 calculation of the
 * return, the checks on period dates and instalment count, and the printing of the form.
 * RealizaLosCalculos fills the box values in a fixed order, with each step reading values set by
 * the steps before it. It then rebuilds the instalments when their count or the tax changed. The
 * validators extend a message passed by reference and report through their return value.
 * ImprimePlanilla hands the navigator itself to the report class, so what is printed is what was
 * computed last.
 */
using System;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;
using LibCyretra.Reportes;

namespace Der {
    /// <summary>
    /// Members of the EPJ-28 navigator that its callers use and no other part holds: the table, the calculations of
    /// the F-2006 form, the checks of the input form and the printing.
    /// </summary>
    public partial class clsEpj28Nav : LibBaseNavigator {
        /// <summary>The columns SetDataSetWithValues writes; the VarChar sizes match the LibString.Mid lengths of the setters.</summary>
        public override string SQLCreateTable() {
            // Columns are appended in one sequence as name, type and comma; the timestamp at the
            // end closes the list with a parenthesis instead, so it has to stay last.
            string S = LibDb.Sql.CreateTable(GetTableName()) + " ( ";
            // The company and return numbers are the only NOT NULL columns; each constraint name
            // is the table name plus the column's name.
            S += GetFN_ConsecutivoCompania() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "ConsecutivoCompania NOT NULL, ";
            S += GetFN_ConsecutivoPlanilla() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "ConsecutivoPlanilla NOT NULL, ";
            S += GetFN_EjercicioDesde() + LibDb.Sql.DateTypeForDb() + ", ";
            S += GetFN_EjercicioHasta() + LibDb.Sql.DateTypeForDb() + ", ";
            // MontoUnidadTributaria, like every amount here, is a decimal of 25 digits with 4
            // decimals.
            S += GetFN_MontoUnidadTributaria() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += GetFN_TipoDeTarifa() + LibDb.Sql.CharTypeForDb(1) + ", ";
            S += GetFN_PorcentajeTarifa3() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            // CodigoMoneda is written as a literal name, not through a GetFN_ getter, as are the
            // other quoted columns below; renaming such a column means changing the string here.
            S += "CodigoMoneda" + LibDb.Sql.VarCharTypeForDb(4) + ", ";
            S += GetFN_EsDeclModificativa() + LibDb.Sql.CharTypeForDb(1) + ", ";
            // AnteriorH and NoPlanilla take 6 and 10 characters, the same sizes as in the DPN-25
            // table.
            S += GetFN_AnteriorH() + LibDb.Sql.VarCharTypeForDb(6) + ", ";
            S += GetFN_NoPlanilla() + LibDb.Sql.VarCharTypeForDb(10) + ", ";
            S += GetFN_FechaDeclModificativa() + LibDb.Sql.DateTypeForDb() + ", ";
            S += GetFN_ProrrogaParaDeclarar() + LibDb.Sql.CharTypeForDb(1) + ", ";
            S += GetFN_NoResolucion() + LibDb.Sql.VarCharTypeForDb(15) + ", ";
            S += GetFN_FechaResolucion() + LibDb.Sql.DateTypeForDb() + ", ";
            S += GetFN_EnriquecNetoGravable12() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += GetFN_ImpuestoSegunTarifas() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += GetFN_TotalRebajas() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += GetFN_ImpuestoMenosRebajas() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += GetFN_TotalImpuestoLiquidable() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += GetFN_AnticipoImpRetenidos() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += GetFN_AnticipoEnajInmueble() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += GetFN_NoPlanillaDeclSustit() + LibDb.Sql.VarCharTypeForDb(16) + ", ";
            S += GetFN_ImpPagadoDeclSustitu() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += GetFN_OtrasRebajas() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += GetFN_TotalRebajas1217() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += GetFN_ImpuestoPorPagar() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += GetFN_ImpuestoPorReintegrar() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            // CalculoManualEnriqEstim and TipoDeTraslado are one-character columns, placed just
            // before the previous-year period and estimate columns.
            S += GetFN_CalculoManualEnriqEstim() + LibDb.Sql.CharTypeForDb(1) + ", ";
            S += GetFN_TipoDeTraslado() + LibDb.Sql.CharTypeForDb(1) + ", ";
            S += GetFN_FechaAntDesde() + LibDb.Sql.DateTypeForDb() + ", ";
            S += GetFN_FechaAntHasta() + LibDb.Sql.DateTypeForDb() + ", ";
            S += GetFN_HDeclAnterior() + LibDb.Sql.VarCharTypeForDb(6) + ", ";
            S += GetFN_NoDeclAnterior() + LibDb.Sql.VarCharTypeForDb(12) + ", ";
            S += GetFN_EnriquecGlobalNeto() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += GetFN_EnriquecGlobalNetoAjustado() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += GetFN_EnriquecNetoEstimado() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            // Three previous-year loss entries follow, each a from date, a to date and an amount,
            // followed by their total column.
            S += GetFN_PerdidasDesde1() + LibDb.Sql.DateTypeForDb() + ", ";
            S += GetFN_PerdidasHasta1() + LibDb.Sql.DateTypeForDb() + ", ";
            S += GetFN_MontoPerdidas1() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += GetFN_PerdidasDesde2() + LibDb.Sql.DateTypeForDb() + ", ";
            S += GetFN_PerdidasHasta2() + LibDb.Sql.DateTypeForDb() + ", ";
            S += GetFN_MontoPerdidas2() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += GetFN_PerdidasDesde3() + LibDb.Sql.DateTypeForDb() + ", ";
            S += GetFN_PerdidasHasta3() + LibDb.Sql.DateTypeForDb() + ", ";
            S += GetFN_MontoPerdidas3() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += GetFN_TotalPerdidasAnosAnteriores() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += GetFN_CalculoForzadoPerInv() + LibDb.Sql.CharTypeForDb(1) + ", ";
            // ExcedentesDeRebajas opens the tariff-2 group. Each activity then repeats previous
            // investment, estimated investment and rebate (industrial, tourist, agricultural,
            // environmental), and the group ends with the tariff-2 total.
            S += GetFN_ExcedentesDeRebajas() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += GetFN_InvAntActividadIndus() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += GetFN_InvEstActividadIndus() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += GetFN_RebajaActividadIndustriales() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += GetFN_InvAntServTuristico() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += GetFN_InvEstServTuristico() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += GetFN_RebajaServTuristico() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += GetFN_InvAntActividadAgric() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += GetFN_InvEstActividadAgric() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += GetFN_RebajaActividadAgricolas() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += GetFN_InvAntMedioAmbiente() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += GetFN_InvEstMedioAmbiente() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += GetFN_RebajaMedioAmbiente() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += GetFN_TotalRebajasTarifa2() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            // The mining group has an excess column before its three investment and rebate columns
            // and ends with the tariff-3 total.
            S += GetFN_ExcedentesDeRebajasMinas() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += GetFN_InvAnteriorMinas() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += GetFN_InvEstimadaMinas() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += GetFN_RebajaActividadMinera() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += GetFN_TotalRebajasTarifa3() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            // PlanillaGrabadaEnBaseA is a one-character column written by literal name.
            S += "PlanillaGrabadaEnBaseA" + LibDb.Sql.CharTypeForDb(1) + ", ";
            S += GetFN_CalculoForzadoPerInvMinas() + LibDb.Sql.CharTypeForDb(1) + ", ";
            // Two previous overpayment entries, each with ImpExcesEjercicio as 9 characters of
            // text, DeclaracionH of 6, DeclaracionNo of 15 and an amount.
            S += GetFN_ImpExcesEjercicio1() + LibDb.Sql.VarCharTypeForDb(9) + ", ";
            S += GetFN_DeclaracionH1() + LibDb.Sql.VarCharTypeForDb(6) + ", ";
            S += GetFN_DeclaracionNo1() + LibDb.Sql.VarCharTypeForDb(15) + ", ";
            S += GetFN_ImpExcesHidrocarburos1() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += GetFN_ImpExcesEjercicio2() + LibDb.Sql.VarCharTypeForDb(9) + ", ";
            S += GetFN_DeclaracionH2() + LibDb.Sql.VarCharTypeForDb(6) + ", ";
            S += GetFN_DeclaracionNo2() + LibDb.Sql.VarCharTypeForDb(15) + ", ";
            S += GetFN_ImpExcesHidrocarburos2() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += GetFN_TotalImpPagadoEnExceso() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += GetFN_ExcedenteDesde1() + LibDb.Sql.DateTypeForDb() + ", ";
            S += GetFN_ExcedenteHasta1() + LibDb.Sql.DateTypeForDb() + ", ";
            S += GetFN_ExcedentePlanillaNo1() + LibDb.Sql.VarCharTypeForDb(15) + ", ";
            // ListoReconversion sits between the first excess entry's planilla number and its
            // amount; its position only sets the column order of the created table.
            S += "ListoReconversion" + LibDb.Sql.CharTypeForDb(1) + ", ";
            S += GetFN_ExcedenteMonto1() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += GetFN_ExcedenteDesde2() + LibDb.Sql.DateTypeForDb() + ", ";
            S += GetFN_ExcedenteHasta2() + LibDb.Sql.DateTypeForDb() + ", ";
            S += GetFN_ExcedentePlanillaNo2() + LibDb.Sql.VarCharTypeForDb(15) + ", ";
            S += GetFN_ExcedenteMonto2() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += GetFN_ExcedenteDesde3() + LibDb.Sql.DateTypeForDb() + ", ";
            S += GetFN_ExcedenteHasta3() + LibDb.Sql.DateTypeForDb() + ", ";
            S += GetFN_ExcedentePlanillaNo3() + LibDb.Sql.VarCharTypeForDb(15) + ", ";
            S += GetFN_ExcedenteMonto3() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += GetFN_TotalExcedente() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            // CalculoManualPorciones and Porciones, the instalment count, are stored just before
            // the accountant's name and the city of payment.
            S += GetFN_CalculoManualPorciones() + LibDb.Sql.CharTypeForDb(1) + ", ";
            S += GetFN_Porciones() + LibDb.Sql.NumericTypeForDb(10, 0) + ", ";
            S += GetFN_NombreContador() + LibDb.Sql.VarCharTypeForDb(20) + ", ";
            S += GetFN_CiudadDePago() + LibDb.Sql.VarCharTypeForDb(30) + ", ";
            // DiasDeDistanciaAl2025 is a ten-digit whole number, as in the DPN-25 table.
            S += "DiasDeDistanciaAl2025" + LibDb.Sql.NumericTypeForDb(10, 0) + ", ";
            S += GetFN_NombreOperador() + LibDb.Sql.VarCharTypeForDb(10) + ", ";
            S += GetFN_FechaUltimaModificacion() + LibDb.Sql.DateTypeForDb() + ", ";
            // From here on come the columns for the F-2006 values: extra-territorial income, boxes
            // 18 and 19, the IAE credit, the compensation entries and the ET_ copy of the
            // previous-year data.
            S += "EnriquecNetooPerdidaFiscal" + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += "RentaNetaMundial" + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += "TotalImpuestoCas18" + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += "CreditoDelEjercicioCas19" + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += "CrImpuestoIAEDelEjercicio" + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += "TotalImpuestoLuegoIAE" + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += "CreditoIAETrasladable" + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += "CCP_NroDeclaracion" + LibDb.Sql.VarCharTypeForDb(10) + ", ";
            S += "CCP_Tributo" + LibDb.Sql.VarCharTypeForDb(10) + ", ";
            S += "CCP_Ejercicio" + LibDb.Sql.VarCharTypeForDb(9) + ", ";
            S += "CCP_Monto" + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += "CCA_RifCedente1" + LibDb.Sql.VarCharTypeForDb(10) + ", ";
            S += "CCA_NroDeclaracion1" + LibDb.Sql.VarCharTypeForDb(10) + ", ";
            S += "CCA_Tributo1" + LibDb.Sql.VarCharTypeForDb(10) + ", ";
            S += "CCA_Ejercicio1" + LibDb.Sql.VarCharTypeForDb(9) + ", ";
            S += "CCA_Monto1" + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += "CCA_RifCedente2" + LibDb.Sql.VarCharTypeForDb(10) + ", ";
            S += "CCA_NroDeclaracion2" + LibDb.Sql.VarCharTypeForDb(10) + ", ";
            S += "CCA_Tributo2" + LibDb.Sql.VarCharTypeForDb(10) + ", ";
            S += "CCA_Ejercicio2" + LibDb.Sql.VarCharTypeForDb(9) + ", ";
            S += "CCA_Monto2" + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += "Res_TipoResolucion1" + LibDb.Sql.VarCharTypeForDb(16) + ", ";
            S += "Res_RifCedente1" + LibDb.Sql.VarCharTypeForDb(10) + ", ";
            S += "Res_NroResolucion1" + LibDb.Sql.VarCharTypeForDb(16) + ", ";
            // Res_Fecha is kept as 10 characters of text, not as a date column.
            S += "Res_Fecha1" + LibDb.Sql.VarCharTypeForDb(10) + ", ";
            S += "Res_Monto1" + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += "Res_TipoResolucion2" + LibDb.Sql.VarCharTypeForDb(16) + ", ";
            S += "Res_RifCedente2" + LibDb.Sql.VarCharTypeForDb(10) + ", ";
            S += "Res_NroResolucion2" + LibDb.Sql.VarCharTypeForDb(16) + ", ";
            S += "Res_Fecha2" + LibDb.Sql.VarCharTypeForDb(10) + ", ";
            S += "Res_Monto2" + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += "Res_TipoResolucion3" + LibDb.Sql.VarCharTypeForDb(16) + ", ";
            S += "Res_RifCedente3" + LibDb.Sql.VarCharTypeForDb(10) + ", ";
            S += "Res_NroResolucion3" + LibDb.Sql.VarCharTypeForDb(16) + ", ";
            S += "Res_Fecha3" + LibDb.Sql.VarCharTypeForDb(10) + ", ";
            S += "Res_Monto3" + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += "Res_TipoResolucion4" + LibDb.Sql.VarCharTypeForDb(16) + ", ";
            S += "Res_RifCedente4" + LibDb.Sql.VarCharTypeForDb(10) + ", ";
            S += "Res_NroResolucion4" + LibDb.Sql.VarCharTypeForDb(16) + ", ";
            S += "Res_Fecha4" + LibDb.Sql.VarCharTypeForDb(10) + ", ";
            S += "Res_Monto4" + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += "TotalCompensacion" + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += "ImpuestoAPagarLuegoCompensacionC31" + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += "ImpPagadoExcesoNoCompensadoC32" + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            // The ET_ columns repeat the previous-year estimate fields with the same types and
            // sizes as FechaAntDesde through EnriquecNetoEstimado above.
            S += "ET_FechaAntDesde" + LibDb.Sql.DateTypeForDb() + ", ";
            S += "ET_FechaAntHasta" + LibDb.Sql.DateTypeForDb() + ", ";
            S += "ET_HDeclAnterior" + LibDb.Sql.VarCharTypeForDb(6) + ", ";
            S += "ET_NoDeclAnterior" + LibDb.Sql.VarCharTypeForDb(12) + ", ";
            S += "ET_EnriquecGlobalNeto" + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += "ET_EnriquecGlobalNetoAjustado" + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += "ET_EnriquecNetoEstimado" + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            S += GetFN_TimeStamp() + LibDb.Sql.TimeStampTypeForDb() + ")";
            return S;
        }

        /// <summary>
        /// F-2006 counterpart of RealizaLosCalculosOld: the same boxes plus the extra-territorial income, the boxes 18
        /// and 19, the IAE credit and the compensation (boxes 30 to 32); the instalments spread box 31.
        /// </summary>
        public void RealizaLosCalculos(ref int valPorcionesAnt, decimal valImpuestoAnt, bool valRecalcularFechasVecPago) {
            // Called for its effect only; every later step stores its result before the next one
            // runs, so moving a step changes which value the following steps see.
            CalculaEnriquecimientoNetoEstimado();
            // The extra-territorial estimate is stored in ET_EnriquecNetoEstimado, one of the ET_
            // columns of the table.
            ET_EnriquecNetoEstimado = CalculaEnriquecimientoExtraTerritorialNetoEstimado();
            mTotalExcedente = CalculaTotalExcedente();
            mTotalImpPagadoEnExceso = CalculaTotalImpPagadoEnExceso();
            mRebajaActividadMinera = CalculaRebajaActividadMinera();
            // The tariff-3 rebate total is set right after the mining rebate, and the tariff-2
            // total right after its four activity rebates.
            mTotalRebajasTarifa3 = CalculaTotalRebajasTarifa3();
            mRebajaActividadAgricolas = CalculaRebajaActividadAgricolas();
            mRebajaActividadIndustriales = CalculaRebajaActividadIndustriales();
            mRebajaMedioAmbiente = CalculaRebajaMedioAmbiente();
            mRebajaServTuristico = CalculaRebajaServTuristico();
            mTotalRebajasTarifa2 = CalculaTotalRebajasTarifa2();
            mTotalPerdidasAnosAnteriores = CalculaTotalPerdidasAnosAnteriores();
            mEnriquecNetoGravable12 = CalculaEnriquecNetoGravable12();
            RentaNetaMundial = CalculaRentaNetaMundial();
            // The tax by tariff, the rebates and the tax less rebates follow
            // EnriquecNetoGravable12 and RentaNetaMundial, in that order.
            mImpuestoSegunTarifas = CalculaImpuestoSegunTarifas();
            mTotalRebajas = CalculaTotalRebajas();
            mImpuestoMenosRebajas = CalculaImpuestoMenosRebajas();
            mTotalImpuestoLiquidable = CalculaTotalImpuestoLiquidable();
            mTotalRebajas1217 = CalculaTotalRebajas1217();
            // Boxes 18 and 19 come first, then the IAE credit applied, the tax after it and the
            // credit carried forward, all before the tax to pay or refund.
            TotalImpuestoCas18 = CalculaTotalImpuestoCasilla18();
            CreditoDelEjercicioCas19 = CalculaTotalCreditoDelEjercicioCasilla19();
            CrImpuestoIAEDelEjercicio = CalculaCreditoIAEAplicable();
            TotalImpuestoLuegoIAE = CalculaTotalImpuestoLuegoDeAplicarIAE();
            CreditoIAETrasladable = CalculaCreditoIAETrasladable();
            // The tax to pay and the tax to refund are set after the IAE steps and before the
            // compensation of box 30.
            mImpuestoPorPagar = CalculaImpuestoPorPagar();
            mImpuestoPorReintegrar = CalculaImpuestoPorReintegrar();
            // CalculaTotalDeLasCasillas31y32 is called for its effect right before the check below
            // reads ImpuestoAPagarLuegoCompensacionC31.
            TotalCompensacion = CalculaTotalCompensacionCasilla30();
            CalculaTotalDeLasCasillas31y32();
            // The instalments are rebuilt in three cases: the count differs from valPorcionesAnt,
            // box 31 differs at all from valImpuestoAnt, or the caller asks for new due dates.
            // Otherwise the stored instalments are kept as they are.
            if ((valPorcionesAnt != Porciones) || (ImpuestoAPagarLuegoCompensacionC31 != valImpuestoAnt) || valRecalcularFechasVecPago) {
                // The clearing gets the previous count, and the rebuild gets the current count and
                // the period limits.
                LimpiaMatrizDePorciones(valPorcionesAnt);
                RecalculaMatrizDePorciones(true, EjercicioDesde, EjercicioHasta, Porciones);
                // valPorcionesAnt is passed by reference, so the caller's copy now holds the
                // current count, and an identical next call skips the rebuild unless box 31 or the
                // flag changes.
                valPorcionesAnt = Porciones;
            }
        }

        /// <summary>
        /// Rejects a date past the data-entry limit LibDefGen applies for the action, with
        /// LibDefGen's date-restriction text as the message.
        /// </summary>
        public bool IsValidEjercicioDesde(eAccionSR valAction, DateTime valEjercicioDesde, ref string refErrorMessage) {
            if (LibDefGen.DateIsGreaterThanDateLimitForEnterData(valEjercicioDesde, false, valAction)) {
                // The current message is passed in, and the result replaces it.
                refErrorMessage = BuildValidationMessage(refErrorMessage, LibDefGen.MessageDateRestrictionDemoProgram());
                return false;
            }
            return true;
        }

        public bool IsValidEjercicioHasta(eAccionSR valAction, DateTime valEjercicioDesde, DateTime valEjercicioHasta, ref string refErrorMessage) {
            // Hasta must be strictly later than Desde, so the same day for both fails.
            if (!LibDate.F1IsGreaterThanF2(valEjercicioHasta, valEjercicioDesde)) {
                refErrorMessage = BuildValidationMessage(refErrorMessage, "La fecha Hasta debe ser mayor que la fecha Desde.");
                return false;
            }
            // Once the order is right, Hasta goes through the same data-entry limit by reusing
            // IsValidEjercicioDesde.
            return IsValidEjercicioDesde(valAction, valEjercicioHasta, ref refErrorMessage);
        }

        /// <summary>Between one instalment and the company's maximum.</summary>
        public bool IsValidPorciones(eAccionSR valAction, int valPorciones, ref string refErrorMessage) {
            // Both bounds are inclusive: with a company maximum of 3, the values 1 to 3 pass and 0
            // or 4 fail.
            if (valPorciones < 1 || valPorciones > clsCompaniaActual.MaximoDePorciones()) {
                refErrorMessage = BuildValidationMessage(refErrorMessage, clsCompaniaActual.MensajeDeNumeroMaximoDePorciones());
                return false;
            }
            return true;
        }

        /// <summary>Prints the return on the chosen model through clsEpj28Id, as clsForma02Nav prints the Forma 02.</summary>
        public void ImprimePlanilla(string valModeloPlanilla, ePruebaODefinitiva valPruebaODefinitiva, eHojaDeLaPlanilla valHojaDeLaPlanilla, DateTime valFechaRepLegal,
            string valCiudadRepLegal, byte valNoPorciones, DateTime valFechaContador, bool valImprimirDistribucion) {
            try {
                // The navigator itself is passed, so the report reads its current field values.
                clsEpj28Id report = new clsEpj28Id(this, valModeloPlanilla, valPruebaODefinitiva, valHojaDeLaPlanilla, MessageName(),
                    valFechaRepLegal, valCiudadRepLegal, valNoPorciones, valFechaContador, valImprimirDistribucion);
                report.PrintReport();
            } catch (Exception exc) {
                // Any exception from building or printing the report is shown and not rethrown, so
                // the caller gets no sign that printing failed.
                LibError.Show(exc);
            }
        }
    }
}
