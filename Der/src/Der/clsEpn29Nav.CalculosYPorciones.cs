/*
 * Holds the EPN-29 navigator's record handling, input checks, the calculation of the estimated
 * return and its payment instalments. The search-form overrides limit every lookup to the current
 * company and open each selected return on a navigator of its own. RealizaLosCalculos computes the
 * boxes in sequence from the values the input form fills. When the instalment count, the tax to
 * pay or a caller flag changed, it clears the instalment array and rebuilds due dates, currencies
 * and amounts. The instalments live in mArrayPorciones, which SearchAndSetDetailValuesWithDataSet
 * loads from, and SetDetailWithValues writes back to, the insPorciones detail navigator. Two
 * upgrade routines rewrite stored instalments, and the currency helpers look up the local currency
 * in force on a date.
 */
using System;
using System.Data;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;
using LibCyretra.Reportes;
using Cyretra.Adm.Brl.GestionAdministrativa.Moneda;

namespace Der {
    public partial class clsEpn29Nav : LibBaseNavigator {
        /// <summary>Tax unit of the previous return, kept by BuscaMontoEnriquecNetoAnterior for the C1 + C2 editable transfer.</summary>
        private decimal mMontoUTAnterior;

        #region Redefinidas
        /// <summary>
        /// Every action may be chosen from the search form; no condition is checked.
        /// </summary>
        public override bool CanBeChoosen(eAccionSR valAction, bool valShowMessage) {
            return true;
        }

        /// <summary>
        /// Insertion is never blocked here.
        /// </summary>
        public override bool CanBeInserted() {
            return true;
        }

        /// <summary>Looks up a return of the current company by its number.</summary>
        public bool SearchByConsecutivoPlanilla(int valConsecutivoPlanilla, bool valSetValues) {
            // The number goes first and the company is ANDed on, so the same number under another
            // company is not found.
            string vWhere = LibDb.Sql.SqlIntValueWithAnd("", GetFN_ConsecutivoPlanilla(), valConsecutivoPlanilla);
            vWhere = LibDb.Sql.SqlIntValueWithAnd(vWhere, GetFN_ConsecutivoCompania(), clsCompaniaActual.ConsecutivoCompania);
            return SearchBySqlWhereClause(vWhere, valSetValues);
        }

        /// <summary>Draws a return number that is not zero and not used yet by the company, as the EPJ-28 does.</summary>
        public override bool ExecuteProcessBeforeInsert() {
            // The loop keeps drawing while the number is zero or already used by the company. For
            // example, a new return starts at 0, draws the next number from the table and draws
            // again if that number already exists for the company.
            while (ConsecutivoPlanilla == 0 || SearchByConsecutivoPlanilla(mConsecutivoPlanilla, false)) {
                ConsecutivoPlanilla = GenerateNextIntConsecutive(GetFN_ConsecutivoPlanilla(), GetTableName(), "");
            }
            // Always returns true, so this step never stops the insert.
            return true;
        }

        public override string PrimaryKeyFields() {
            // The key is the pair of company and return number, the same two fields
            // SearchByConsecutivoPlanilla filters on.
            return GetFN_ConsecutivoCompania() + ", " + GetFN_ConsecutivoPlanilla();
        }

        public override string SortOrderFields() {
            // The list is ordered by the stored day count from AsignaDiasDeDistancia, a distance
            // from the period end to a fixed date, not by the dates themselves.
            return "DiasDeDistanciaAl2025 ";
        }

        public override void GL_CreateControls(LibFrmSearch refForm) {
            // Adds a label and a date filter for each end of the period.
            LibSearch.AddControlLabel(refForm, "Desde", true, 10, 10);
            LibSearch.AddControlDate(refForm, GetFN_EjercicioDesde(), 120, 10, 80);
            LibSearch.AddControlLabel(refForm, "Hasta", true, 10, 35);
            LibSearch.AddControlDate(refForm, GetFN_EjercicioHasta(), 120, 35, 80);
        }

        /// <summary>
        /// Opens the chosen return, with its instalments, in the print form, the instalments form (ExtendedAction
        /// "Imprimir Porciones") or the input form, each on a navigator of its own. The menu's Anular voids the
        /// return, which the input form does as Eliminar.
        /// </summary>
        public override void GL_DoActionOnSelectedRecord(LibFrmSearch refForm, eAccionSR valAction, string valSqlSearchForInput, int valCurrentRowPosition) {
            // A fresh navigator is used, so the form that opens owns its own record and the search
            // form's navigator is left as it was.
            clsEpn29Nav nav = new clsEpn29Nav();
            if (nav.SearchBetweenRecordsForListEdit(valSqlSearchForInput, valCurrentRowPosition)) {
                // The instalments are loaded before any form opens, so each form receives the
                // return together with its instalment array.
                nav.SearchAndSetDetailValuesWithDataSet();
                // Print with no extended action opens the print form, and print with "Imprimir
                // Porciones" opens the instalments form. Every other case, including print with
                // any other extended action, opens the input form.
                if (valAction == eAccionSR.Imprimir && LibString.Len(refForm.ExtendedAction) == 0) {
                    frmEPN29Imprimir frmImprimir = new frmEPN29Imprimir();
                    frmImprimir.MdiParent = LibDefGen.MainForm;
                    if (frmImprimir.InitLookAndFeelAndSetValues(valAction, nav, refForm)) {
                        frmImprimir.Show();
                    }
                } else if (valAction == eAccionSR.Imprimir && LibString.S1IsEqualToS2(refForm.ExtendedAction, "Imprimir Porciones")) {
                    frmMasterPorcionesInput frmPorciones = new frmMasterPorcionesInput();
                    frmPorciones.MdiParent = LibDefGen.MainForm;
                    // The instalments form is also told whether the current company is a legal
                    // person.
                    if (frmPorciones.InitLookAndFeelAndSetValues(valAction, nav, clsCompaniaActual.EsUnaPersonaJuridica(), refForm)) {
                        frmPorciones.Show();
                    }
                } else {
                    frmEPN29Input frmInput = new frmEPN29Input();
                    frmInput.MdiParent = LibDefGen.MainForm;
                    if (frmInput.InitLookAndFeelAndSetValues(valAction == eAccionSR.Anular ? eAccionSR.Eliminar : valAction, nav, refForm)) {
                        frmInput.Show();
                    }
                }
            }
        }

        public override string GL_FieldsForList() {
            // The list fields are qualified with the table name and end with the sort column, so
            // GL_SqlSearchForFillGrid can append them after the grid columns.
            return GetTableName() + "." + GetFN_ConsecutivoCompania() + ", " + GetTableName() + "." + GetFN_ConsecutivoPlanilla() + ", " + GetTableName() + ".DiasDeDistanciaAl2025";
        }

        public override void GL_GridFieldsFormat(ref LibCollFieldFormatForGrid refFieldFormat) {
            refFieldFormat.Add(GetFN_EjercicioDesde(), "Desde", 10);
            refFieldFormat.Add(GetFN_EjercicioHasta(), "Hasta", 10);
            refFieldFormat.AddDecimal(GetFN_ImpuestoPorPagar(), "Impuesto a pagar", 15, 15);
        }

        /// <summary>The period and the tax to pay of the current company's returns.</summary>
        public override string GL_SqlSearchForFillGrid(eAccionSR valAction, string valWhereSql, string valOrderBySql) {
            string vSql = "SELECT " + GetTableName() + "." + GetFN_EjercicioDesde() + ", " + GetTableName() + "." + GetFN_EjercicioHasta() + ", "
                + GetTableName() + "." + GetFN_ImpuestoPorPagar() + ", " + GL_FieldsForList() + " FROM " + GetTableName();
            // The company filter is always added to the caller's where clause, so the grid shows
            // only the current company's returns.
            valWhereSql = LibDb.Sql.SqlIntValueWithAnd(valWhereSql, GetFN_ConsecutivoCompania(), clsCompaniaActual.ConsecutivoCompania);
            vSql += LibDb.Sql.WhereSql(valWhereSql);
            // valOrderBySql is appended as given, so it must bring its own ORDER BY keyword; an
            // empty value leaves the order to the database.
            if (LibString.Len(valOrderBySql) > 0) {
                vSql += valOrderBySql;
            }
            return vSql;
        }

        public override bool InsertFromExternalDataRow(DataRow valRow, out string outErrorMsg) {
            // The record is cleared before the row is loaded, and the company is then set to the
            // current one whatever the row holds.
            ClrRecord();
            SetValuesWithDataRow(valRow);
            ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
            // A row with a day count of 0 gets one computed from its EjercicioHasta, so the list
            // sort has a value for it.
            if (DiasDeDistanciaAl2025 == 0) {
                DiasDeDistanciaAl2025 = AsignaDiasDeDistancia();
            }
            return InsertRecord(out outErrorMsg);
        }

        /// <summary>The instalments table is created after the return's and dropped before it.</summary>
        public override bool CreateTable(bool valShowMessage) {
            // The instalments table is attempted only when the return's table was created; the
            // result is false if either step failed.
            bool vResult = base.CreateTable(valShowMessage);
            if (vResult) {
                vResult = insPorciones.CreateTable(valShowMessage);
            }
            return vResult;
        }

        public override void DropTable() {
            // Dropping runs in the reverse order of creation.
            insPorciones.DropTable();
            base.DropTable();
        }

        public override void SearchAndSetDetailValuesWithDataSet() {
            // The detail navigator gets the company first, because the search below passes only
            // the return number.
            insPorciones.ConsecutivoCompania = ConsecutivoCompania;
            if (insPorciones.SearchDetail(eAccionSR.BuscarPor, ConsecutivoPlanilla, true)) {
                // The array is filled only when instalments are found; otherwise mArrayPorciones
                // keeps whatever it held before.
                insPorciones.FillArrayWithDataSet(ref mArrayPorciones);
            }
        }

        public override void SetDetailWithValues() {
            // Writes the array into the detail data set under this return's number; UpdateDetail
            // then hands that data set to insPorciones.UpdateDetail.
            insPorciones.FillDataSetWithArray(mArrayPorciones, ConsecutivoPlanilla);
        }

        public override bool UpdateDetail() {
            return insPorciones.UpdateDetail();
        }

        /// <summary>
        /// Because it is declared with new, this version runs only when called through a
        /// clsEpn29Nav reference; a call through the base type reaches the base member.
        /// </summary>
        public new void InitDetailDataSetForInsert() {
            insPorciones.SearchDetail(eAccionSR.Insertar, ConsecutivoPlanilla, false);
        }
        #endregion Redefinidas

        #region Validaciones
        /// <summary>
        /// Same rule as in the EPJ-28: a date past LibDefGen's data-entry limit for the action is
        /// rejected.
        /// </summary>
        public bool IsValidEjercicioDesde(eAccionSR valAction, DateTime valEjercicioDesde, ref string refErrorMessage) {
            if (LibDefGen.DateIsGreaterThanDateLimitForEnterData(valEjercicioDesde, false, valAction)) {
                refErrorMessage = BuildValidationMessage(refErrorMessage, LibDefGen.MessageDateRestrictionDemoProgram());
                return false;
            }
            return true;
        }

        public bool IsValidEjercicioHasta(eAccionSR valAction, DateTime valEjercicioDesde, DateTime valEjercicioHasta, ref string refErrorMessage) {
            // Equal dates fail because Hasta must be strictly later; Hasta then goes through the
            // same limit check as Desde.
            if (!LibDate.F1IsGreaterThanF2(valEjercicioHasta, valEjercicioDesde)) {
                refErrorMessage = BuildValidationMessage(refErrorMessage, "La fecha Hasta debe ser mayor que la fecha Desde.");
                return false;
            }
            return IsValidEjercicioDesde(valAction, valEjercicioHasta, ref refErrorMessage);
        }

        /// <summary>Between one instalment and the company's maximum.</summary>
        public bool IsValidPorciones(eAccionSR valAction, int valPorciones, ref string refErrorMessage) {
            // Inclusive bounds: 1 and the company maximum both pass.
            if (valPorciones < 1 || valPorciones > clsCompaniaActual.MaximoDePorciones()) {
                refErrorMessage = BuildValidationMessage(refErrorMessage, clsCompaniaActual.MensajeDeNumeroMaximoDePorciones());
                return false;
            }
            return true;
        }
        #endregion Validaciones

        #region Calculos
        /// <summary>
        /// Computes the return box by box (sections D to I into C), in the order each box reads the previous ones, then
        /// rebuilds the instalments when their count, the tax to pay or the caller's flag changed.
        /// </summary>
        public void RealizaLosCalculos(ref int valPorcionesAnt, decimal valImpuestoAnt, bool valRecalcularFechasVecPago) {
            // Residence is read once; a non-resident gets zero deductions, zero personal rebate
            // and zero family burden.
            bool vResidente = clsCompaniaActual.ResidenteSN;
            EnriquecimientoNetoEstimado = CalculaEnriquecimientoNetoEstimado();
            // Itemized deductions are the sum of the four expense fields, passed through Redondea.
            TotalDesgravamenesEnBs = Redondea(InstitutosDocentes + PrimasDeSeguro + InteresePorPrestamo + GastosMedicos);
            // The single deduction is the law's count of tax units times this return's tax unit;
            // with 10 units and a tax unit of 50 it is 500.
            TotalDesgravamenUnicoEnBs = Redondea(clsLeyActual.NoUTDesgravamenUnico * MontoUnidadTributaria);
            // For a resident, OptaDesgravamenUnico picks the single deduction over the itemized
            // total.
            TotalSeccionDesgravamens = !vResidente ? 0 : (OptaDesgravamenUnico ? TotalDesgravamenUnicoEnBs : TotalDesgravamenesEnBs);
            // Deductions and then past losses are subtracted with no floor, so
            // EnriquecNetoGravable12 can be negative.
            EnriqNetoOPerdidaFiscal = Redondea(EnriquecimientoNetoEstimado - TotalSeccionDesgravamens);
            TotalPerdidasAnosAnteriores = Redondea(MontoPerdidas1 + MontoPerdidas2 + MontoPerdidas3);
            EnriquecNetoGravable12 = Redondea(EnriqNetoOPerdidaFiscal - TotalPerdidasAnosAnteriores);
            // A company exempt from income tax gets zero tax; otherwise the tariff table is
            // applied to box 12 for the period and the return's currency.
            ImpuestoSegunTarifas = clsCompaniaActual.ExentoIslrSN ? 0 : Redondea(clsLibDer.CalculaElValorSegunTablaNueva(EnriquecNetoGravable12, EjercicioDesde, EjercicioHasta, CodigoMoneda));
            MontoRebajaPersonal = vResidente ? Redondea(clsLeyActual.NoUTporSerPersonaNatural * MontoUnidadTributaria) : 0;
            // Family burden is the number of dependants times the law's units per dependant times
            // the tax unit, for example 2 × 10 × 50 = 1000.
            TotalCargasDeFamilia = vResidente ? Redondea(CargasDeFamilia * clsLeyActual.NoUTporCadenaDescendiente * MontoUnidadTributaria) : 0;
            // When CalculoForzadoPerInv is set, the typed estimated investments are kept;
            // otherwise each one is the previous investment times the estimated-return percentage.
            if (!CalculoForzadoPerInv) {
                InvEstActividadIndus = Redondea(InvAntActividadIndus * clsLeyActual.BuscaPorcentajeInversionDeclaracionEstimada());
                InvEstActividadAgric = Redondea(InvAntActividadAgric * clsLeyActual.BuscaPorcentajeInversionDeclaracionEstimada());
            }
            // Each rebate is the estimated investment times the percentage PorcentajeRebaja
            // chooses for the period.
            RebajaActividadIndustriales = Redondea(InvEstActividadIndus * PorcentajeRebaja(clsLeyActual.BuscaPorcentajeActIndustrial()));
            RebajaActividadAgricolas = Redondea(InvEstActividadAgric * PorcentajeRebaja(clsLeyActual.BuscaPorcentajeActAgricola()));
            TotalRebajasTarifa2 = Redondea(RebajaActividadIndustriales + RebajaActividadAgricolas);
            // The tariff-2 total is copied into both TotalRebajasInvEstimada and
            // TotalNuevasInversiones, and the rebate sum below reads the latter.
            TotalRebajasInvEstimada = TotalRebajasTarifa2;
            TotalNuevasInversiones = TotalRebajasInvEstimada;
            // Only companies marked as doing agricultural activity get the flat agricultural
            // rebate in tax units.
            MontoRebajaActividadAgricola = clsCompaniaActual.RealizaActividadAgricolaSN ? Redondea(clsLeyActual.NoUTRebajaActAgricola * MontoUnidadTributaria) : 0;
            TotalRebajas = Redondea(MontoRebajaPersonal + TotalCargasDeFamilia + ExcedenteInvAnosAnteriores + TotalNuevasInversiones + MontoRebajaActividadAgricola);
            // The yearly tax is floored at zero: a tax of 1000 with rebates of 1200 gives 0, and
            // the other 200 of rebates is not kept.
            TotalImpuestoEjercicio = ImpuestoSegunTarifas > TotalRebajas ? ImpuestoSegunTarifas - TotalRebajas : 0;
            // Only the share set by the law's estimated-return base percentage becomes liquidable.
            decimal vLiquidable = Redondea(TotalImpuestoEjercicio * clsLeyActual.BuscaPorcentajeBaseDeclaracionEstimada());
            // The liquidable amount goes to T3 when the company's tariff is TarifaN3 and to T1
            // otherwise, so at most one of the two is non-zero and the total below is that amount.
            ImpuestoDelEjercicioT1 = clsCompaniaActual.TipoDeTarifa == eTipoDeTarifa.TarifaN3 ? 0 : vLiquidable;
            ImpuestoDelEjercicioT3 = clsCompaniaActual.TipoDeTarifa == eTipoDeTarifa.TarifaN3 ? vLiquidable : 0;
            TotalImpuestoLiquidable = Redondea(ImpuestoDelEjercicioT1 + ImpuestoDelEjercicioT3);
            TotalImpPagadoEnExceso = Redondea(ImpExcesHidrocarburos1 + ImpExcesHidrocarburos2);
            TotalExcedente = Redondea(ExcedenteMonto1 + ExcedenteMonto2 + ExcedenteMonto3);
            // Advances, the payment in the replaced return, the overpaid tax and the excesses
            // together are the credits against the liquidable tax.
            TotalRebajas1721 = Redondea(AnticipoImpRetenidos + AnticipoEnajInmueble + ImpPagadoDeclSustitu + TotalImpPagadoEnExceso + TotalExcedente);
            // At most one of the two is non-zero: a liquidable 500 against credits of 700 gives 0
            // to pay and 200 to refund.
            ImpuestoPorPagar = TotalImpuestoLiquidable > TotalRebajas1721 ? TotalImpuestoLiquidable - TotalRebajas1721 : 0;
            ImpuestoPorReintegrar = TotalRebajas1721 > TotalImpuestoLiquidable ? TotalRebajas1721 - TotalImpuestoLiquidable : 0;
            // ImpuestoPorPagar is compared exactly with the caller's previous value, and the
            // caller's flag forces the rebuild even when nothing else changed.
            if (valPorcionesAnt != Porciones || ImpuestoPorPagar != valImpuestoAnt || valRecalcularFechasVecPago) {
                // The previous count is cleared so no old slot remains: going from 3 instalments
                // to 2 clears slots 0 to 2 and refills 0 and 1, leaving slot 2 empty.
                LimpiaMatrizDePorciones(valPorcionesAnt);
                RecalculaMatrizDePorciones(true, EjercicioDesde, EjercicioHasta, Porciones);
                // Updating the caller's count by reference makes an unchanged next call skip the
                // rebuild.
                valPorcionesAnt = Porciones;
            }
        }

        private static decimal Redondea(decimal valMonto) {
            // Whether amounts are rounded or truncated, and to how many places, is decided in
            // clsLibDer.
            return clsLibDer.ValorRedondeadoOTruncado(valMonto);
        }

        /// <summary>As in the EPJ-28: the law of 1999 has a percentage for each activity, the others one article-58 percentage.</summary>
        private decimal PorcentajeRebaja(decimal valPorcentajeLey99) {
            // EsLaLeyDelAno99 is checked against the period start, so the start date selects the
            // percentage.
            return !clsLeyActual.EsLaLeyDelAno99(EjercicioDesde) ? clsLeyActual.BuscaPorcentajeArt58Ley() : valPorcentajeLey99;
        }

        /// <summary>Section D: unless typed by hand, the estimate is the previous global net income (in tax units or in bolívares) times the law's percentage.</summary>
        private decimal CalculaEnriquecimientoNetoEstimado() {
            if (!CalculoManualEnriqEstim) {
                // EnUT bases the estimate on the previous income carried to this year's tax unit;
                // any other transfer type uses the amount in bolívares as found.
                decimal vBase = TipoDeTraslado == eTipoDeTrasladoEstimada.EnUT ? EnriquecGlobalNetoAjustado : EnriquecGlobalNeto;
                EnriquecNetoEstimado = Redondea(vBase * clsLeyActual.BuscaPorcentajeInversionDeclaracionEstimada());
            }
            // With the manual flag set, the typed estimate is returned unchanged.
            return EnriquecNetoEstimado;
        }

        public int AsignaDiasDeDistancia() {
            // Days between the period end and the fixed end of 2025 built here, as
            // LibDate.DateDiff counts them with the "d" interval.
            return LibDate.DateDiff("d", EjercicioHasta, new DateTime(2025, 12, 31));
        }

        /// <summary>
        /// Brings the previous year's net income from the DPN-25 (or the company's data) and carries it to the tax
        /// unit of this year. refEnriqNeto gets it in tax units and refSueldos the wages the C1 + C2 editable transfer
        /// shows apart. Returns true when the search went ahead.
        /// </summary>
        public bool BuscaMontoEnriquecNetoAnterior(bool valPreguntar, ref decimal refEnriqNeto, ref decimal refEnriqGlobalNeto, ref decimal refEnriqGlobalNetoAjustado, ref decimal refSueldos) {
            decimal vEnriqGlobalNeto = 0, vValorUT = 0, vSueldos = 0;
            string vCodMoneda = "";
            DateTime vFechaBsF = clsLibDer.FechaInicioVigenciaBolivarFuerte();
            // If the caller asks and the user answers no, the method returns false before any
            // field is touched.
            if (valPreguntar && !LibMsg.YesNoMsg("Desea buscar el Monto del Enriquecimiento Neto Anterior", MessageName())) {
                return false;
            }
            // The estimate fields and refEnriqNeto are zeroed first, so a search that finds
            // nothing leaves them at zero.
            EnriquecGlobalNetoAjustado = 0;
            EnriquecNetoEstimado = 0;
            EnriquecGlobalNeto = 0;
            refEnriqNeto = 0;
            // The DPN-25 return is looked up by the previous period's end, FechaAntHasta, and
            // fills income, tax unit, wages and currency.
            bool vHallado = clsDPN25Nav.ExisteEnriquecimientoGravable(FechaAntHasta, ref vEnriqGlobalNeto, ref vValorUT, ref vSueldos, ref vCodMoneda);
            // When the previous return was in VEB and none of this return's instalments is in VEB,
            // its income, wages and tax unit are restated at the new currency's start date before
            // any division.
            if (vCodMoneda == "VEB" && TodasLasPorcionesEstanEnBsF()) {
                vEnriqGlobalNeto = ConvertirBolivarABolivarFuerte(vEnriqGlobalNeto, vFechaBsF);
                vSueldos = ConvertirBolivarABolivarFuerte(vSueldos, vFechaBsF);
                vValorUT = clsMonedaLocalActual.ConvierteMontoALaFecha(vValorUT, vFechaBsF, 3, false);
            }
            // The tax unit is kept even when no return was found, for
            // CalculaMontoEnriquecNetoAnteriorSegunC1C2Editable.
            mMontoUTAnterior = vValorUT;
            if (vHallado && vValorUT > 0) {
                // The income becomes tax units, rounded to two decimals, and is then carried to
                // this year's unit: 150000 over a previous unit of 50 is 3000 units, which at 65
                // gives 195000.
                refEnriqNeto = LibMath.RoundToNDecimals(vEnriqGlobalNeto / vValorUT, 2);
                EnriquecGlobalNetoAjustado = refEnriqNeto * MontoUnidadTributaria;
                // Income under the law's limit only raises an alert; the values are still filled
                // and the method still returns true.
                if (refEnriqNeto < clsLeyActual.LimiteEnUt) {
                    LibMsg.Alert("El Enriquecimiento Global Neto de la Declaración de Rentas correspondiente al ejercicio anterior (" + LibConvert.ToStr(FechaAntHasta.Year)
                        + ") es de " + LibConvert.ToStr(refEnriqNeto, 2) + " U.T. Al ser este monto menor que " + LibConvert.ToStr(clsLeyActual.LimiteEnUt, 2)
                        + " U.T. (Art. 74 del ISLR), el contribuyente no está obligado a presentar Declaración Estimada de Rentas para el año " + LibConvert.ToStr(EjercicioHasta.Year), MessageName());
                }
            }
            // When nothing was found or the tax unit was 0, the units and the adjusted income stay
            // 0, while the global income takes whatever the search returned.
            EnriquecGlobalNeto = vEnriqGlobalNeto;
            refEnriqGlobalNeto = vEnriqGlobalNeto;
            refEnriqGlobalNetoAjustado = EnriquecGlobalNetoAjustado;
            refSueldos = vSueldos;
            return true;
        }

        /// <summary>After the C1 + C2 editable transfer: the typed total, carried to this year's tax unit.</summary>
        public void CalculaMontoEnriquecNetoAnteriorSegunC1C2Editable(decimal valEnriqNeto, decimal valMontoATrasladar, ref decimal refEnriqGlobalNetoAjustado) {
            // mMontoUTAnterior comes from the last BuscaMontoEnriquecNetoAnterior, so that call
            // must come first; without a previous unit, valEnriqNeto is used as the count of
            // units. Example: 120000 over a previous unit of 40 is 3000 units, and with a tax unit
            // of 50 the adjusted income is 150000.
            decimal vEnUT = mMontoUTAnterior > 0 ? LibMath.RoundToNDecimals(valMontoATrasladar / mMontoUTAnterior, 2) : valEnriqNeto;
            EnriquecGlobalNeto = valMontoATrasladar;
            EnriquecGlobalNetoAjustado = vEnUT * MontoUnidadTributaria;
            refEnriqGlobalNetoAjustado = EnriquecGlobalNetoAjustado;
        }

        /// <summary>The return of the current company with the latest end of period.</summary>
        public bool BuscaLaUltimaDeclaracion() {
            string vWhere = LibDb.Sql.SqlIntValueWithAnd("", GetFN_ConsecutivoCompania(), clsCompaniaActual.ConsecutivoCompania);
            InitAndFillDataSetWithSqlSearch("SELECT * FROM " + GetTableName() + LibDb.Sql.WhereSql(vWhere) + " ORDER BY " + GetFN_EjercicioHasta() + " DESC");
            // When the company has no returns the method returns false and leaves the current
            // values as they were.
            if (RowCount() == 0) {
                return false;
            }
            SetValuesWithDataSet();
            return true;
        }

        public bool BuscaLaPlanillaParaActualizarCamposEImprimir(int valConsecutivoPlanilla) {
            // The instalments are loaded only after the return was found; false means neither was
            // loaded.
            if (SearchByConsecutivoPlanilla(valConsecutivoPlanilla, true)) {
                SearchAndSetDetailValuesWithDataSet();
                return true;
            }
            return false;
        }
        #endregion Calculos

        #region Porciones
        /// <summary>Spreads the tax to pay over the instalments; the first one takes the remainder of the whole units.</summary>
        public void CalculaLasPorciones(bool valCalculeLasPorciones, int valNumerodePorciones) {
            // With no tax to pay, each of the first valNumerodePorciones instalments gets zero in
            // all three amounts.
            if (ImpuestoPorPagar != 0) {
                // When valCalculeLasPorciones is true the user is asked first, and a no leaves the
                // instalments as they were; when false the amounts are calculated without asking.
                if (!valCalculeLasPorciones || LibMsg.YesNoMsg("Desea calcular las Porciones", "IMPORTANTE")) {
                    // The share is truncated to whole units. valNumerodePorciones must be at least
                    // 1, as IsValidPorciones requires, and the array must hold that many slots.
                    decimal vCuota = LibMath.TruncToNDecimals(ImpuestoPorPagar / valNumerodePorciones, 0);
                    for (int i = 0; i < valNumerodePorciones; i++) {
                        // Each share passes through ValorDeMontoCuota with that instalment's
                        // currency and due date, and bonds and certificates are reset.
                        mArrayPorciones[i].MontoEfectivo = ValorDeMontoCuota(vCuota, mArrayPorciones[i].CodigoMoneda, mArrayPorciones[i].FechaVencPago);
                        mArrayPorciones[i].MontoBonos = 0;
                        mArrayPorciones[i].MontoCertificados = 0;
                    }
                    // The first instalment takes the tax less the other shares, so the sum
                    // matches: 1000 over 3 gives shares of 333 and a first instalment of 334.
                    mArrayPorciones[0].MontoEfectivo = ImpuestoPorPagar - vCuota * (valNumerodePorciones - 1);
                }
            } else {
                for (int i = 0; i < valNumerodePorciones; i++) {
                    mArrayPorciones[i].MontoEfectivo = 0;
                    mArrayPorciones[i].MontoBonos = 0;
                    mArrayPorciones[i].MontoCertificados = 0;
                }
            }
        }

        private decimal ValorDeMontoCuota(decimal valMontoCuota, string valCodigoMonedaPorcion, DateTime valFechaVecPago) {
            // A share is converted only when some instalment's currency in force differs from the
            // return's and this instalment is in VEF.
            if (AplicaReconversionMonetaria() && valCodigoMonedaPorcion == "VEF") {
                return ConvertirBolivarABolivarFuerte(valMontoCuota, valFechaVecPago);
            }
            return valMontoCuota;
        }

        private bool AplicaReconversionMonetaria() {
            // Checks the first Porciones instalments, querying the currency in force on each due
            // date; the first mismatch with the return's CodigoMoneda returns true.
            for (int i = 0; i < Porciones; i++) {
                if (CodigoMoneda != CodigoMonedaLocalSegunFecha(mArrayPorciones[i].FechaVencPago)) {
                    return true;
                }
            }
            return false;
        }

        public decimal ConvertirBolivarABolivarFuerte(decimal valMonto, DateTime valFecha) {
            // A zero amount is returned without calling the converter.
            return valMonto == 0 ? valMonto : clsMonedaLocalActual.ConvierteMontoALaFecha(valMonto, valFecha);
        }

        public bool TodasLasPorcionesEstanEnBsF() {
            // With no instalments to check the answer is true.
            for (int i = 0; i < Porciones; i++) {
                if (mArrayPorciones[i].CodigoMoneda == "VEB") {
                    return false;
                }
            }
            return true;
        }

        /// <summary>Due dates and currencies are always redone; the amounts only when there is tax to pay.</summary>
        public void RecalculaMatrizDePorciones(bool valCalculaLasFechas, DateTime valFechaDesde, DateTime valFechaHasta, int valPorciones) {
            // Due dates and currencies are set first because CalculaLasPorciones reads each
            // instalment's currency and due date through ValorDeMontoCuota.
            CalcularFechaVencPagoYAsignaMonedaDeLasPorciones(valFechaHasta, valPorciones);
            // With a tax to pay of zero or less, the amounts are left as they are here;
            // RealizaLosCalculos clears them beforehand.
            if (ImpuestoPorPagar > 0) {
                if (valCalculaLasFechas) {
                    // valCalculaLasFechas sets every instalment's period to the return's full
                    // period.
                    for (int i = 0; i < valPorciones; i++) {
                        mArrayPorciones[i].FechaDesde = valFechaDesde;
                        mArrayPorciones[i].FechaHasta = valFechaHasta;
                    }
                }
                // Passing false spreads the amounts without asking the user.
                CalculaLasPorciones(false, valPorciones);
            }
        }

        private decimal TotalMatriz() {
            decimal vTotal = 0;
            for (int i = 0; i < Porciones; i++) {
                // Cash, bonds and certificates of the first Porciones instalments all count toward
                // the total.
                vTotal += mArrayPorciones[i].MontoEfectivo + mArrayPorciones[i].MontoBonos + mArrayPorciones[i].MontoCertificados;
            }
            return vTotal;
        }

        /// <summary>A difference is accepted when the instalments fall under a currency conversion.</summary>
        public bool ElTotalMatrizDePorcionesCoincideConTotalAPagar(bool valAplicaReconversionMonetaria) {
            // The amounts must be exactly equal, unless the caller passes the reconversion flag,
            // which accepts any difference.
            return TotalMatriz() == ImpuestoPorPagar || valAplicaReconversionMonetaria;
        }

        public bool ContinuarAunConDescuadre() {
            // The question is asked only when there is a positive tax to pay; otherwise the method
            // returns true and lets the caller go on.
            if (ImpuestoPorPagar > 0) {
                return LibMsg.YesNoMsg("El monto total de la suma de las porciones (Bs. " + LibConvert.ToStr(TotalMatriz()) +
                    ") no coincide con el monto del impuesto calculado en la planilla (Bs. " + LibConvert.ToStr(ImpuestoPorPagar) + "). Desea continuar", "ADVERTENCIA");
            }
            return true;
        }

        private void LimpiaMatrizDePorciones(int valNumerodePorciones) {
            // Resets dates, amounts and currency of the first valNumerodePorciones slots; slots
            // beyond that count are left alone.
            for (int i = 0; i < valNumerodePorciones; i++) {
                mArrayPorciones[i].FechaDesde = LibDate.EmptyDate();
                mArrayPorciones[i].FechaHasta = LibDate.EmptyDate();
                mArrayPorciones[i].MontoEfectivo = 0;
                mArrayPorciones[i].MontoBonos = 0;
                mArrayPorciones[i].MontoCertificados = 0;
                mArrayPorciones[i].FechaVencPago = LibDate.EmptyDate();
                mArrayPorciones[i].CodigoMoneda = "";
            }
        }

        /// <summary>
        /// The first instalment falls due at the end of the sixth month of the year that ends on valFechaEjercicioHasta,
        /// the next ones a month apart; the return takes the currency of the last one.
        /// </summary>
        public void CalcularFechaVencPagoYAsignaMonedaDeLasPorciones(DateTime valFechaEjercicioHasta, int valPorciones) {
            // For a period ending on 31 December of a year, going one year back and six months on
            // gives 30 June of that same year. The next step is 30 July, which
            // FechaUltimoDiaFechaActualizada moves to 31 July.
            DateTime vFechaVenc = valFechaEjercicioHasta.AddYears(-1).AddMonths(6);
            for (int i = 0; i < valPorciones; i++) {
                mArrayPorciones[i].FechaVencPago = FechaUltimoDiaFechaActualizada(vFechaVenc);
                // Each instalment's currency is the local currency in force on its due date.
                mArrayPorciones[i].CodigoMoneda = BuscaCodigoMonedaLocalDeFecha(mArrayPorciones[i].FechaVencPago);
                vFechaVenc = vFechaVenc.AddMonths(1);
            }
            // valPorciones must be at least 1, since the last slot, valPorciones - 1, is read.
            CodigoMoneda = mArrayPorciones[valPorciones - 1].CodigoMoneda;
        }

        public DateTime FechaUltimoDiaFechaActualizada(DateTime valFecha) {
            // Keeps year and month and replaces the day with the month's last; for example, a date
            // in February of a leap year becomes the 29th.
            return new DateTime(valFecha.Year, valFecha.Month, LibDate.LastDayOfTheMonth(valFecha.Month, valFecha.Year));
        }

        /// <summary>Redoes the due dates of the stored instalments of every return (version upgrade).</summary>
        public void CalcularYAsignarFechaVencPagoALasPorcionesEPN29() {
            string vError = "";
            // Reads every row of the table with no company filter, so the returns of all companies
            // are rewritten.
            DataTable vTable = LibDb.Db.OpenResulsetAsTable("SELECT * FROM " + GetTableName());
            foreach (DataRow vRow in vTable.Rows) {
                SetValuesWithDataRow(vRow);
                SearchAndSetDetailValuesWithDataSet();
                // Uses the same first due date as
                // CalcularFechaVencPagoYAsignaMonedaDeLasPorciones, one month later for each
                // stored instalment in data-set order; currencies and amounts are not changed.
                DateTime vFechaVenc = EjercicioHasta.AddYears(-1).AddMonths(6);
                foreach (DataRow vPorcion in insPorciones.mDataSet.Tables[0].Rows) {
                    insPorciones.SetValuesWithDataRow(vPorcion);
                    insPorciones.FechaVencPago = FechaUltimoDiaFechaActualizada(vFechaVenc);
                    // A failed update is shown and the loop goes on with the next instalment.
                    if (!insPorciones.UpdateRecord(eAccionSR.Update, ref vError)) {
                        LibMsg.Error(vError);
                    }
                    vFechaVenc = vFechaVenc.AddMonths(1);
                }
            }
        }

        /// <summary>Restates in the redenominated currency the stored instalments due once it was in force (version upgrade).</summary>
        public void ReconvertirABFSLosMontosDePorcionesQueApliqueEnEpn29() {
            string vError = "";
            DateTime vInicioBF = clsLibDer.FechaInicioVigenciaBolivarFuerte();
            DataTable vTable = LibDb.Db.OpenResulsetAsTable("SELECT * FROM " + GetTableName());
            foreach (DataRow vRow in vTable.Rows) {
                SetValuesWithDataRow(vRow);
                SearchAndSetDetailValuesWithDataSet();
                foreach (DataRow vPorcion in insPorciones.mDataSet.Tables[0].Rows) {
                    insPorciones.SetValuesWithDataRow(vPorcion);
                    // Only instalments due on or after the start date of the new currency are
                    // restated; earlier ones stay as stored.
                    if (insPorciones.FechaVencPago >= vInicioBF) {
                        insPorciones.MontoEfectivo = ConvertirBolivarABolivarFuerte(insPorciones.MontoEfectivo, insPorciones.FechaVencPago);
                        insPorciones.MontoBonos = ConvertirBolivarABolivarFuerte(insPorciones.MontoBonos, insPorciones.FechaVencPago);
                        insPorciones.MontoCertificados = ConvertirBolivarABolivarFuerte(insPorciones.MontoCertificados, insPorciones.FechaVencPago);
                        // Failed updates are reported one by one without stopping the run.
                        if (!insPorciones.UpdateRecord(eAccionSR.Update, ref vError)) {
                            LibMsg.Error(vError);
                        }
                    }
                }
            }
        }
        #endregion Porciones

        #region Moneda
        /// <summary>Symbol of the local currency in force on the date, or empty.</summary>
        public string SimboloMoneda(DateTime valFechaVencPago) {
            clsMonedaNav insMoneda = new clsMonedaNav();
            // The code comes from CodigoMonedaLocalSegunFecha; if no currency is in force on the
            // date or the code is not found, the symbol is empty.
            if (insMoneda.SearchByCodigo(CodigoMonedaLocalSegunFecha(valFechaVencPago), true)) {
                return insMoneda.Simbolo;
            }
            return "";
        }

        /// <summary>The local currency of the company's country whose validity covers the date, or empty.</summary>
        public string CodigoMonedaLocalSegunFecha(DateTime valVencimientoPago) {
            clsMonedaLocalNav insMonedaLocal = new clsMonedaLocalNav();
            // Both ends of the validity range are inclusive: VigenteDesde on or before the due
            // date and VigenteHasta on or after it.
            string vRango = LibDb.Sql.SqlDateValueWithOperators("", "VigenteDesde", valVencimientoPago, LibDb.Db.DateFormatInSqlServer, "", " <= ");
            vRango = LibDb.Sql.SqlDateValueWithOperators(vRango, "VigenteHasta", valVencimientoPago, LibDb.Db.DateFormatInSqlServer, "", " >= ");
            // The country is the company's, and the range is wrapped in parentheses so it is ANDed
            // as one condition.
            string vWhere = LibDb.Sql.SqlValueWithAnd("", "CodigoPais", clsCompaniaActual.CodigoPais) + " AND (" + vRango + ")";
            if (insMonedaLocal.SearchBySql("SELECT * FROM IGDer_MonedaLocal " + LibDb.Sql.WhereSql(vWhere), true)) {
                return insMonedaLocal.CodigoMoneda;
            }
            return "";
        }

        public string BuscaCodigoMonedaLocalDeFecha(DateTime valFecha) {
            // Unlike CodigoMonedaLocalSegunFecha, this asks clsMonedaLocalActual instead of
            // querying the table.
            return clsMonedaLocalActual.CodigoMoneda(valFecha);
        }
        #endregion Moneda

        #region Impresion
        public static string IDPrefix {
            get { return "EPN29"; }
        }

        /// <summary>Prints the return on the chosen model through clsEpn29Id, as clsForma02Nav prints the Forma 02.</summary>
        public void ImprimePlanilla(string valModeloPlanilla, ePruebaODefinitiva valPruebaODefinitiva, eHojaDeLaPlanilla valHojaDeLaPlanilla, DateTime valFechaRepLegal,
            string valCiudadRepLegal, byte valNoPorciones, DateTime valFechaContador, bool valImprimirDistribucion) {
            try {
                // Same pattern as the EPJ-28: the navigator is handed to the report, and any
                // exception is shown instead of thrown.
                clsEpn29Id report = new clsEpn29Id(this, valModeloPlanilla, valPruebaODefinitiva, valHojaDeLaPlanilla, MessageName(),
                    valFechaRepLegal, valCiudadRepLegal, valNoPorciones, valFechaContador, valImprimirDistribucion);
                report.PrintReport();
            } catch (Exception exc) {
                LibError.Show(exc);
            }
        }
        #endregion Impresion
    }
}
