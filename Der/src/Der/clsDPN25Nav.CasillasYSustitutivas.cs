/*
 * Implements the computed boxes and lookups of a tax-return worksheet navigator. Chained
 * calculations carry a tax amount through self-credit and compensation stages, and each stage
 * rounds through clsLibDer.ValorRedondeadoOTruncado. Other methods query the same table by company
 * and period end to find the latest return, the highest substitute number for a period, or the tax
 * caused on a date. Several lookups load the found row into this navigator's own fields, so static
 * wrappers run on a throwaway instance when the caller's state must stay untouched. The remaining
 * methods classify grid rows, delete linked working papers before a delete, and convert amounts
 * and currency codes.
 */
using System;
using LibCyretra.Base;
using LibCyretra.Navigator;
using LibDb;
using Cyretra.Adm.Brl.GestionAdministrativa.Moneda;

namespace Der {
    public partial class clsDPN25Nav : LibBaseNavigator {
        /// <summary>
        /// The result is reset first, so it stays at 0 instead of going negative when the excess
        /// credit is larger. Tax 500 with excess 200 gives 300; tax 100 with excess 200 gives 0;
        /// equal values pass the test and also give 0.
        /// </summary>
        private void CalculaImpuestoAPagarDespuesCompensaciones() {
            ImpuestoAPagarLuegoCompensacion = 0;
            if (TotalImpuestoLuegoIAE >= ImpPagadoExcesoACompensar) {
                ImpuestoAPagarLuegoCompensacion = clsLibDer.ValorRedondeadoOTruncado(TotalImpuestoLuegoIAE - ImpPagadoExcesoACompensar);
            }
        }
        /// <summary>
        /// Matches rows of the current company whose EjercicioHasta equals that company's largest
        /// EjercicioHasta. The company filter is repeated inside the subquery so that other
        /// companies' periods can't set the maximum.
        /// </summary>
        string SQLSearchUltimaDeclaration() {
            return "SELECT * FROM " + GetTableName() + " WHERE " + GetFN_ConsecutivoCompania() + " = " + clsCompaniaActual.ConsecutivoCompania 
                + " AND " + GetFN_EjercicioHasta() + " = (SELECT MAX(" + GetFN_EjercicioHasta() + ") FROM " + GetTableName() + " WHERE " + GetFN_ConsecutivoCompania() 
                + " = " + clsCompaniaActual.ConsecutivoCompania + ")";
        }
        /// <summary>
        /// Copies the found row into this navigator's fields only when the query returned at least
        /// one row. On false the fields keep whatever they held before.
        /// </summary>
        public bool BuscaLaUltimaDeclaracion() {
            InitAndFillDataSetWithSqlSearch(SQLSearchUltimaDeclaration());
            if (mDataSet.Tables[0].Rows.Count == 0) {
                return false;
            } else {
                this.SetValuesWithDataSet();
                return true;
            }
        }
        /// <summary>
        /// Tariff N1 (non-agricultural) takes the territorial total (line 4: enrichment plus salaries less
        /// allowances). Every other tariff reads row
        /// 66 of the demonstrative statement, so that array must hold at least 67 rows.
        /// </summary>
        decimal EnriqNetoOPerdidaFiscal() {
            decimal mMonto = 0;
            if (clsCompaniaActual.TipoDeTarifa == eTipoDeTarifa.TarifaN1) {
                mMonto = TotalEnriquecimientoNetoOPerdidaFiscal;
            } else {
                mMonto = ArrayDPNEstadoDemostrativo[66].DatosContables;
            }
            return mMonto;
        }
        /// <summary>
        /// Subtracts TotalPerdidas with no floor, so the result may be negative; Casilla5 decides
        /// whether a negative value survives.
        /// </summary>
        decimal EnriqGravablePerdidaTerritorial() {
            decimal mMonto = 0;
            mMonto = EnriqNetoOPerdidaFiscal() - TotalPerdidas;
            return mMonto;
        }
        /// <summary>
        /// Mirrors EnriqNetoOPerdidaFiscal for the extraterritorial part: tariff N1 uses the stored
        /// field, and every other tariff reads index 4 of ArrayDPNEstadoDemostrativoFET.
        /// </summary>
        decimal ValorDeLaCasilla4() {
            decimal mMonto = 0;
            if (clsCompaniaActual.TipoDeTarifa == eTipoDeTarifa.TarifaN1) {
                mMonto = EnriqoPerdidaFiscalExtraTerrit;
            } else {
                mMonto = ArrayDPNEstadoDemostrativoFET[4].DatosContables;
            }
            return mMonto;
        }
        /// <summary>
        /// The extraterritorial part is always floored at 0, but the territorial part is floored
        /// only when CompensarPerdidasTerr2002 is false. With territorial -100 and box 4 at 50, the
        /// flag set gives -50 and the flag clear gives 50.
        /// </summary>
        decimal Casilla5() {
            decimal mMonto = new decimal(0);
            if (CompensarPerdidasTerr2002) {
                mMonto = EnriqGravablePerdidaTerritorial() + LibMath.MaxDecimal(ValorDeLaCasilla4(), 0);
            } else {
                mMonto = LibMath.MaxDecimal(EnriqGravablePerdidaTerritorial(), 0) + LibMath.MaxDecimal(ValorDeLaCasilla4(), 0);
            }
            mMonto = clsLibDer.ValorRedondeadoOTruncado(mMonto);
            return mMonto;
        }
        /// <summary>
        /// First looks for the latest substitute or definitive stored for valFechaBuscada. Failing
        /// that, it uses the company's own fields when the date equals FechaHastaDPJ26. The amount
        /// picked depends on BusquedaEnriqNetoAnterior2002EPN: for tariffs other than N3, C1C2 adds
        /// wages into the amount, while C1C2_Editable returns them separately in refSueldos.
        /// </summary>
        public bool ExisteEnriquecimientoGravableDeFecha(DateTime valFechaBuscada, ref decimal refMontoEnriquecimiento, ref decimal refMontoOut, ref decimal refSueldos, ref string refCodigoMoneda) {
            bool retValue = false;
            // Both amount outputs are zeroed up front, so a date that matches neither source
            // yields 0 amounts. refSueldos and refCodigoMoneda keep the caller's values in that
            // case.
            refMontoOut = 0;
            refMontoEnriquecimiento = 0;
            decimal mMonto = 0;
            decimal mMontoUnidadTributaria = 0;
            if (this.BuscaEnriquecimientoEnlaUltimaSustitutivaOEnLaDefinititva(valFechaBuscada)) {
                // Loads the detail values of the found row before its totals are read.
                this.SearchAndSetDetailValuesWithDataSet();
                mMontoUnidadTributaria = this.MontoUnidadTributaria;
                switch (clsParametrosGeneralesActual.BusquedaEnriqNetoAnterior2002EPN) {
                    case eBusquedaEnriqNetoAnterior2002EPN.CA_4:
                        mMonto = this.TotalEnriquecimientoNetoOPerdidaFiscal;
                        break;
                    case eBusquedaEnriqNetoAnterior2002EPN.CA_8:
                        mMonto = this.RentaMundialGravableoPerdidaFiscal;
                        break;
                    case eBusquedaEnriqNetoAnterior2002EPN.C1C2_Editable:
                        if (clsCompaniaActual.TipoDeTarifa == eTipoDeTarifa.TarifaN3) {
                            mMonto = this.EnriqoPerdidaFiscalTerritorial;
                        } else {
                            refSueldos = SueldosSalarios;
                            mMonto = this.EnriqoPerdidaFiscalTerritorial;
                        }
                        break;
                    case eBusquedaEnriqNetoAnterior2002EPN.C1C2:
                        if (clsCompaniaActual.TipoDeTarifa == eTipoDeTarifa.TarifaN3) {
                            mMonto = this.EnriqoPerdidaFiscalTerritorial;
                        } else {
                            mMonto = this.EnriqoPerdidaFiscalTerritorial + this.SueldosSalarios;
                        }
                        break;
                    default:
                        break;
                }
                refCodigoMoneda = CodigoMoneda;
            } else if (LibDate.F1IsEqualToF2(valFechaBuscada, clsCompaniaActual.FechaHastaDPJ26)) {
                mMontoUnidadTributaria = clsCompaniaActual.MontoUt;
                switch (clsParametrosGeneralesActual.BusquedaEnriqNetoAnterior2002EPN) {
                    case eBusquedaEnriqNetoAnterior2002EPN.CA_4:
                        mMonto = clsCompaniaActual.EnriquecimientoC1;
                        break;
                    case eBusquedaEnriqNetoAnterior2002EPN.CA_8:
                        mMonto = clsCompaniaActual.EnriquecimientoC3;
                        break;
                    case eBusquedaEnriqNetoAnterior2002EPN.C1C2_Editable:
                        if (clsCompaniaActual.TipoDeTarifa == eTipoDeTarifa.TarifaN3) {
                            mMonto = clsCompaniaActual.EnriquecimientoC5;
                        } else {
                            refSueldos = clsCompaniaActual.MontoSueldosYSalarios;
                            mMonto = clsCompaniaActual.EnriquecimientoC5;
                        }
                        break;
                    case eBusquedaEnriqNetoAnterior2002EPN.C1C2:
                        if (clsCompaniaActual.TipoDeTarifa == eTipoDeTarifa.TarifaN3) {
                            mMonto = clsCompaniaActual.EnriquecimientoC5;
                        } else {
                            mMonto = clsCompaniaActual.EnriquecimientoC5 + clsCompaniaActual.MontoSueldosYSalarios;
                        }
                        break;
                    default:
                        break;
                }
                // Company-level fallback data carry the fixed code "VEB", the same code that
                // ElCodigoDeMonedaDeEstaPlanillaEsBs tests for.
                refCodigoMoneda = "VEB";
            }
            // Rounding is applied once to whichever amount was picked, including 0 when the
            // parameter matched no case.
            refMontoEnriquecimiento = clsLibDer.ValorRedondeadoOTruncado(mMonto);
            refMontoOut = mMontoUnidadTributaria;
            // The result is true on every path, including when neither source matched, so callers
            // see a miss only as zero outputs.
            retValue = true;
            return retValue;
        }
        /// <summary>
        /// Runs the lookup on a fresh navigator so the search can't overwrite the fields of a
        /// navigator the caller is editing.
        /// </summary>
        public static bool ExisteEnriquecimientoGravable(DateTime valFecha, ref decimal refMontoEnriquecimiento, ref decimal refMontoUT, ref decimal refSueldos, ref string refCodigoMoneda) {
            var tempNav = new clsDPN25Nav();
            var retValue = tempNav.ExisteEnriquecimientoGravableDeFecha(valFecha, ref refMontoEnriquecimiento, ref refMontoUT, ref refSueldos, ref refCodigoMoneda);
            tempNav = null;
            return retValue;
        }
        /// <summary>
        /// Inclusive range: rows 51 and 67 return true, rows 50 and 68 return false.
        /// </summary>
        public bool EsUnaCasillaDeConciliacion (int actualRow) {
            bool retValue = false;
            if (actualRow >= 51 && actualRow <= 67) {
                retValue = true;
            }
            return retValue;
        }
        public bool EsUnaCasillaDeEstadoDemostrativo (int actualRow) {
            bool retValue = false;
            if (actualRow >= 3 && actualRow <= 48) {
                retValue = true;
            }
            return retValue;
        }
        /// <summary>
        /// Rows 14 and 38, and any row outside 3 to 48, match no range and leave
        /// seccionEdoDemostrativo as the caller passed it, so the caller must set it beforehand.
        /// </summary>
        public void DeterminaAQueSeccionDelEdoDemostrativoPerteneceLaCeldaActual (int actualRow, ref eSeccionEdoDemostrativo seccionEdoDemostrativo) {
            if (actualRow >= 3 && actualRow <= 13) {
                seccionEdoDemostrativo = eSeccionEdoDemostrativo.Ingresos;
            } else if (actualRow >= 15 && actualRow <= 37) {
                seccionEdoDemostrativo = eSeccionEdoDemostrativo.CostoDeVentas;
            } else if (actualRow >= 39 && actualRow <= 48) {
                seccionEdoDemostrativo = eSeccionEdoDemostrativo.Gastos;
            }
        }
        /// <summary>
        /// Searches by company and period end. On a hit it loads the details, sets refEncontrado
        /// and returns TotalImpuestoAutoliqAntesRebajas; otherwise it returns 0 with refEncontrado
        /// false.
        /// </summary>
        decimal BuscaMontoDelImpuestoCausadoEnFecha(DateTime fechaBuscada, ref bool refEncontrado) {
            decimal ret = new decimal(0);
            refEncontrado = false;
            if (this.SearchBySqlWhereClause(clsCompaniaActual.SqlWhereClauseByFieldDateAndConsecutivoCia(GetTableName(), GetFN_EjercicioHasta(), fechaBuscada), true)) {
                this.SearchAndSetDetailValuesWithDataSet();
                refEncontrado = true;
                ret = this.TotalImpuestoAutoliqAntesRebajas;
            }
            return ret;
        }
        public static decimal MontoImpuestoCausado(DateTime valFecha, ref bool refEncontrado) {
            var tempNav = new clsDPN25Nav();
            var retValue = tempNav.BuscaMontoDelImpuestoCausadoEnFecha(valFecha, ref refEncontrado);
            tempNav = null;
            return retValue;
        }
        /// <summary>
        /// Writes straight to the database for every row of the company with that
        /// ConsecutivoPlanilla. Fields already loaded in this navigator are not refreshed.
        /// </summary>
        public void ActualizaConsecutivoPapelesDeTrabajoEnDPN25(int valConsecutivoPapelesDeTrabajo, int valConsecutivoPlanilla) {
            string sql;
            sql = "UPDATE " + this.GetTableName() + " SET " + this.GetFN_ConsecutivoPapelesDeTrabajo() + " = " + valConsecutivoPapelesDeTrabajo +
                " WHERE " + this.GetFN_ConsecutivoCompania() + " = " + clsCompaniaActual.ConsecutivoCompania + " AND " + this.GetFN_ConsecutivoPlanilla() +
                    " = " + Sql.ToSqlValue(valConsecutivoPlanilla);
            Db.Execute(sql);
        }
        /// <summary>
        /// Deletes rows keyed by this navigator's current ConsecutivoPapelesDeTrabajo, so the
        /// planilla must already be loaded. A missing table is skipped, and the method still
        /// returns true.
        /// </summary>
        bool EliminaLosPapelesDeTrabajoAsociadosALaPlanilla(string valTableName, string valFieldNameConsecutivoPT) {
            bool retValue = false;
            if (Db.TableExists(valTableName)) {
                string sql = "DELETE FROM " + valTableName + " WHERE " + valFieldNameConsecutivoPT + " = " + ConsecutivoPapelesDeTrabajo;
                Db.Execute(sql);
            }
            retValue = true;
            return retValue;
        }
        /// <summary>
        /// Takes the table and key names from a working-papers navigator, so the linked rows are
        /// removed before the planilla itself.
        /// </summary>
        public override bool ExecuteProcessBeforeDelete() {
            bool retValue = false;
            var mtbPapeles = new clsPapelesDeTrabajoNav();
            retValue = EliminaLosPapelesDeTrabajoAsociadosALaPlanilla(mtbPapeles.GetTableName(), mtbPapeles.GetFN_ConsecutivoPapelesDeTrabajo());
            mtbPapeles = null;
            return retValue;
        }
        public bool SearchAndSetPlanillaAndDetailByConsecutivoPlanilla(int valConsecutivoPlanilla) {
            if (this.SearchByConsecutivoPlanilla(valConsecutivoPlanilla, true)) {
                this.SearchAndSetDetailValuesWithDataSet();
                return true;
            } else {
                return false;
            }
        }
        public bool BuscaLaPlanillaParaActualizarCamposEImprimir(int valConsecutivoPlanilla) {
            return this.SearchAndSetPlanillaAndDetailByConsecutivoPlanilla(valConsecutivoPlanilla);
        }
        /// <summary>
        /// Sorts by the day count stored from AsignaDiasDeDistancia, where larger values mean
        /// earlier periods.
        /// </summary>
        public override string SortOrderFields() {
            return "DiasDeDistanciaAl2025 ";
        }
        /// <summary>
        /// Selects the row for this company and period end with the highest ConsecutivoSustitutiva,
        /// which is the definitive when only that row exists. It loads header and details, or warns
        /// and returns false when nothing exists.
        /// </summary>
        public bool ExisteDefinitivaOSustitutivaAnterioryAsignaLosValores(DateTime valEjercicioHasta) {
            string sql;
            bool retValue = false;
            sql = "";
            sql = "SELECT * FROM " + this.GetTableName() + " WHERE " + this.GetFN_ConsecutivoCompania() + " = " + clsCompaniaActual.ConsecutivoCompania + " AND " + this.GetFN_EjercicioHasta() + " = " + Sql.ToSqlValue(valEjercicioHasta) + " AND " + this.GetFN_ConsecutivoSustitutiva() + " = (SELECT MAX(" + GetFN_ConsecutivoSustitutiva() + ") FROM " + this.GetTableName() + " WHERE " + this.GetFN_ConsecutivoCompania() + " = " + clsCompaniaActual.ConsecutivoCompania + " AND " + this.GetFN_EjercicioHasta() + " = " + Sql.ToSqlValue(valEjercicioHasta) + ")";
            this.InitAndFillDataSetWithSqlSearch(sql);
            if (this.mDataSet.Tables[0].Rows.Count != 0) {
                this.SetValuesWithDataSet();
                this.SearchAndSetDetailValuesWithDataSet();
                retValue = true;
            } else {
                LibMsg.Alert("Usted está insertando una Sustitutiva en un período para el cual no existe Definitiva", "ADVERTENCIA");
            }
            // mDataSet is cleared on both outcomes, so later code can't read this query's rows
            // through it.
            mDataSet = null;
            return retValue;
        }
        /// <summary>
        /// Uses a separate navigator, so a hit leaves this one's fields unchanged; any row with
        /// ConsecutivoSustitutiva above 0 counts.
        /// </summary>
        public bool EncontroSustitutivaDelMismoPeriodo(DateTime valEjercicioHasta) {
            var tempNav = new clsDPN25Nav();
            bool retValue = false;
            string sql = "";
            sql = " WHERE " + tempNav.GetFN_ConsecutivoCompania() + " = " + clsCompaniaActual.ConsecutivoCompania + " AND " + tempNav.GetFN_EjercicioHasta() + " = " + Sql.ToSqlValue(valEjercicioHasta) + " AND " + tempNav.GetFN_ConsecutivoSustitutiva() + " >0 ";
            if (tempNav.SearchBySqlWhereClause(sql, true)) {
                retValue = true;
            }
            return retValue;
        }
        /// <summary>
        /// Compares against this navigator's ConsecutivoSustitutiva, so the current substitute must
        /// be loaded first. It only warns and lets the caller continue.
        /// </summary>
        public void ChequeaSiExistenSustitutivasPosteriores(DateTime valEjercicioHasta) {
            string sql;
            var tempNav = new clsDPN25Nav();
            sql = "";
            sql = " WHERE " + tempNav.GetFN_ConsecutivoCompania() + " = " + clsCompaniaActual.ConsecutivoCompania + " AND " + tempNav.GetFN_EjercicioHasta() + " = " + Sql.ToSqlValue(valEjercicioHasta) + " AND " + tempNav.GetFN_ConsecutivoSustitutiva() + " > " + this.ConsecutivoSustitutiva;
            if (tempNav.SearchBySqlWhereClause(sql, true)) {
                LibMsg.Alert(" Si continua con el procedimiento actual, las sustitutivas siguientes presentaran datos incoherentes ", "ADVERTENCIA");
            }
        }
        /// <summary>
        /// Uses the same highest-ConsecutivoSustitutiva filter as
        /// ExisteDefinitivaOSustitutivaAnterioryAsignaLosValores, but loads the row through
        /// SearchBySqlWhereClause and shows no warning on a miss.
        /// </summary>
        public bool BuscaEnriquecimientoEnlaUltimaSustitutivaOEnLaDefinititva(DateTime valEjercicioHasta) {
            string sql;
            bool retValue = false;
            sql = "";
            sql = " WHERE " + this.GetFN_ConsecutivoCompania() + " = " + clsCompaniaActual.ConsecutivoCompania + " AND " + this.GetFN_EjercicioHasta() + " = " + Sql.ToSqlValue(valEjercicioHasta) + " AND " + this.GetFN_ConsecutivoSustitutiva() + " = (SELECT MAX(" + this.GetFN_ConsecutivoSustitutiva() + ") FROM " + this.GetTableName() + " WHERE " + this.GetFN_ConsecutivoCompania() + " = " + clsCompaniaActual.ConsecutivoCompania + " AND " + this.GetFN_EjercicioHasta() + " = " + Sql.ToSqlValue(valEjercicioHasta) + ")";
            if (this.SearchBySqlWhereClause(sql, true)) {
                retValue = true;
            }
            return retValue;
        }
        /// <summary>
        /// Counterpart of EncontroSustitutivaDelMismoPeriodo that matches only rows with
        /// ConsecutivoSustitutiva equal to 0, again on a separate navigator.
        /// </summary>
        public bool EncontroDefinitivaDelMismoPeriodo(DateTime valEjercicioHasta) {
            var tempNav = new clsDPN25Nav();
            bool retValue = false;
            string sql = "";
            sql = " WHERE " + tempNav.GetFN_ConsecutivoCompania() + " = " + clsCompaniaActual.ConsecutivoCompania + " AND " + tempNav.GetFN_EjercicioHasta() + " = " + Sql.ToSqlValue(valEjercicioHasta) + " AND " + tempNav.GetFN_ConsecutivoSustitutiva() + " =0 ";
            if (tempNav.SearchBySqlWhereClause(sql, true)) {
                retValue = true;
            }
            return retValue;
        }
        /// <summary>
        /// valNoCasilla is used directly as the array index, so it must lie within
        /// ArrayDPNEstadoDemostrativo or the access throws.
        /// </summary>
        public decimal MontoCasillaDatosContablesEdoDemostrativo(int valNoCasilla) {
            decimal retValue = 0;
            retValue = this.ArrayDPNEstadoDemostrativo[valNoCasilla].DatosContables;
            return retValue;
        }
        /// <summary>
        /// Zeroes values that belong only to the other tariff. Tariff-3 taxpayers lose
        /// SueldosSalarios, and tariff-1 taxpayers lose index 65 of the demonstrative array.
        /// </summary>
        void LimpiaVariablesQueAplicanParaUnaUOtraTarifa() {
            if (clsCompaniaActual.EsUnContribuyenteTarifa3()) {
                SueldosSalarios = 0;
            }
            if (clsCompaniaActual.EsUnContribuyenteTarifa1()) {
                ArrayDPNEstadoDemostrativo[65].DatosContables = new decimal(0);
            }
        }
        /// <summary>
        /// Adds seven compensation amounts and rounds once on the total rather than on each term.
        /// </summary>
        void CalculaTotalCompensacionCasilla46() {
            TotalCompensacion = new decimal(0);
            TotalCompensacion = clsLibDer.ValorRedondeadoOTruncado(CCP_Monto + CCA_Monto1 + CCA_Monto2 + Res_Monto1 + Res_Monto2 + Res_Monto3 + Res_Monto4);
        }
        /// <summary>
        /// Both outputs are reset first, so in the first two branches only one of them can end up
        /// non-zero. Tax 1000 with compensation 300 gives C47 700; tax 200 with compensation 300
        /// leaves 100 not compensated. When the tax is 0 or less, the unused amount is rebuilt from
        /// prior excess, minus the excess compensated, plus the year's credit and compensation.
        /// </summary>
        void CalculaTotalImpuestoAPagarLuegoDeCompensacionC47() {
            ImpuestoAPagarLuegoCompensacionC47 = new decimal(0);
            ImpPagadoExcesoNoCompensado = new decimal(0);
            if (ImpuestoAPagarLuegoCompensacion > TotalCompensacion) {
                ImpuestoAPagarLuegoCompensacionC47 = clsLibDer.ValorRedondeadoOTruncado(ImpuestoAPagarLuegoCompensacion - TotalCompensacion);
            } else {
                if (ImpuestoAPagarLuegoCompensacion > 0) {
                    ImpPagadoExcesoNoCompensado = clsLibDer.ValorRedondeadoOTruncado(TotalCompensacion - ImpuestoAPagarLuegoCompensacion);
                } else {
                    ImpPagadoExcesoNoCompensado = clsLibDer.ValorRedondeadoOTruncado(ImpPagadoExcesoEjercAnteriores - ImpPagadoExcesoACompensar + CreditoDelEjercicio + TotalCompensacion - ImpuestoAPagarLuegoCompensacion);
                }
            }
        }
        /// <summary>
        /// Counts days from EjercicioHasta to a fixed year-end with LibDate.DateDiff and "d", so
        /// later periods give smaller numbers.
        /// </summary>
        public int AsignaDiasDeDistancia() {
            DateTime fecha2025 = new DateTime(2025, 12, 31);
            return LibDate.DateDiff("d", EjercicioHasta, fecha2025);
        }
        /// <summary>
        /// The local currency is taken at six months after EjercicioDesde, and only when
        /// CodigoMoneda is empty, so a stored code is never replaced.
        /// </summary>
        void AsignaCodigoMonedaSiAplica() {
            var fechaRef = EjercicioDesde.AddMonths(6);
            if (CodigoMoneda == "") {
                CodigoMoneda = this.BuscaCodigoMonedaLocalDeFecha(fechaRef);
            }
        }
        public string BuscaCodigoMonedaLocalDeFecha(DateTime valFecha) {
            return clsMonedaLocalActual.CodigoMoneda(valFecha);
        }
        /// <summary>
        /// Only the exact code "VEB" passes, and the error message appears only when mostrarMensaje
        /// is true.
        /// </summary>
        bool ElCodigoDeMonedaDeEstaPlanillaEsBs(bool mostrarMensaje) {
            bool retValue = false;
            if (CodigoMoneda == "VEB") {
                retValue = true;
            }
            if (retValue == false) {
                if (mostrarMensaje) {
                    LibMsg.Error("Esta Planilla se encuentra en una moneda diferente a Bolívar, por lo tanto no puede ser convertida.");
                }
            }
            return retValue;
        }
        /// <summary>
        /// Zero is returned untouched without calling the converter. Otherwise the converted amount
        /// is rounded to whole units when RedondearImpuestoAPagar is set.
        /// </summary>
        public decimal ConvertirBolivarABolivarFuerte(decimal valMonto, DateTime valFecha) {
            decimal retValue = valMonto;
            if (valMonto != 0) {
                if (clsParametrosGeneralesActual.RedondearImpuestoAPagar) {
                    retValue = LibMath.RoundToNDecimals(clsMonedaLocalActual.ConvierteMontoALaFecha(valMonto, valFecha), 0);
                } else {
                    retValue = clsMonedaLocalActual.ConvierteMontoALaFecha(valMonto, valFecha);
                }
            }
            return retValue;
        }
        /// <summary>
        /// Has the same zero short-circuit as ConvertirBolivarABolivarFuerte, but passes fixed
        /// extra arguments to the converter and ignores the rounding parameter.
        /// </summary>
        public decimal ConvertirUnidadTributariaDeBsABsF(decimal valMonto, DateTime valFecha) {
            decimal retValue = valMonto;
            if (valMonto != 0) {
                retValue = clsMonedaLocalActual.ConvierteMontoALaFecha(valMonto, valFecha, 3, false);
            }
            return retValue;
        }
    }
}
