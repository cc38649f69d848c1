/*
 * Computes the amounts of a DPJ26 tax return, looks up stored returns of the current company, and
 * converts amounts between currencies. The Calcula methods form a chain over shared properties:
 * the year's tax, then the applicable IAE credit, the tax after IAE, the carried credit, the prior
 * overpayment to offset, and the tax before and after compensations. Each step reads what an
 * earlier step wrote, so they must run in that order. Several branches depend on
 * clsParametrosGeneralesActual.CargaDeDpj26EnBaseA, the F2006 layout or another. Lookups filter by
 * clsCompaniaActual.ConsecutivoCompania, and a ConsecutivoSustitutiva of 0 marks the definitive
 * return of a period.
 */
using System;
using System.Data.SqlTypes;
using LibCyretra.Base;
using LibDb;
using Cyretra.Adm.Brl.GestionAdministrativa.Moneda;

namespace Der
{
    public partial class clsDPJ26Nav : LibCyretra.Navigator.LibBaseNavigator
    {
        #region metodosDeCalcularPlanilla
        /// <summary>
        /// Floors the result at zero; for example a tax of 1000 with 1200 of rebates gives 0, not
        /// -200. The F2006 layout starts from TotalImpuesto, other layouts from
        /// TotalImpuestoAutoliqAntesRebajas.
        /// </summary>
        private void CalculaTotalImpuestoDelEjercicio()
        {
            TotalImpuestoDelEjercicio = 0;
            if (clsParametrosGeneralesActual.CargaDeDpj26EnBaseA == ePlanillaDPJ26.F2006)
            {
                TotalImpuestoDelEjercicio = LibMath.MaxDecimal(0, this.TotalImpuesto - TotalRebajasAlImptoAutoliquidado);
            }
            else
            {
                TotalImpuestoDelEjercicio = LibMath.MaxDecimal(0, this.TotalImpuestoAutoliqAntesRebajas - TotalRebajasAlImptoAutoliquidado);
            }
        }

        /// <summary>
        /// Reads CrImpuestoIAEDelEjercicio, so CalculaCreditoIAEAplicable must run first. If the
        /// credit exceeds the tax, the result stays 0. Non-F2006 layouts subtract from
        /// TotalImpuesto rather than TotalImpuestoDelEjercicio.
        /// </summary>
        private void CalculaTotalImpuestoLuegoAplicarCreditoIAE()
        {
            TotalImpuestoLuegoIAE = 0;
            if (clsParametrosGeneralesActual.CargaDeDpj26EnBaseA == ePlanillaDPJ26.F2006)
            {
                if (this.TotalImpuestoDelEjercicio >= CrImpuestoIAEDelEjercicio)
                    TotalImpuestoLuegoIAE = this.TotalImpuestoDelEjercicio - CrImpuestoIAEDelEjercicio;
            }
            else
            {
                if (TotalImpuesto >= CrImpuestoIAEDelEjercicio)
                    TotalImpuestoLuegoIAE = TotalImpuesto - CrImpuestoIAEDelEjercicio;
            }
        }
        /// <summary>
        /// The part of the accumulated credit not used this year; with 300 accumulated and 200
        /// applied, 100 carries over. It cannot go negative because CalculaCreditoIAEAplicable caps
        /// the applied credit at the accumulated one.
        /// </summary>
        private void CalculaCreditoIAETrasladable()
        {
            CreditoIAETrasladable = 0;
            if (CrImpuestoIAEAcumulado >= CrImpuestoIAEDelEjercicio)
            {
                CreditoIAETrasladable = CrImpuestoIAEAcumulado - CrImpuestoIAEDelEjercicio;
            }
        }
        /// <summary>
        /// Takes the smaller of the accumulated credit and TotalImpuestoDelEjercicio. With 300
        /// accumulated and a tax of 200 it applies 200; with 150 accumulated it applies 150. It
        /// needs CalculaTotalImpuestoDelEjercicio to have run.
        /// </summary>
        private void CalculaCreditoIAEAplicable()
        {
            CrImpuestoIAEDelEjercicio = 0;
            if (CrImpuestoIAEAcumulado < TotalImpuestoDelEjercicio)
                CrImpuestoIAEDelEjercicio = CrImpuestoIAEAcumulado;
            else
                CrImpuestoIAEDelEjercicio = TotalImpuestoDelEjercicio;
        }
        /// <summary>
        /// Offsets at most the tax left after IAE: with 400 of tax and 600 of prior overpayment,
        /// 400 is offset; with 700 of tax, all 600 is.
        /// </summary>
        private void CalculaImpuestoPagadoEnExcesoACompensar()
        {
            ImpPagadoExcesoACompensar = 0;
            if (TotalImpuestoLuegoIAE < ImpPagadoExcesoEjercAnteriores)
                ImpPagadoExcesoACompensar = TotalImpuestoLuegoIAE;
            else
                ImpPagadoExcesoACompensar = ImpPagadoExcesoEjercAnteriores;
        }
        /// <summary>
        /// Both outputs are reset first, so at most one of them ends non-zero.
        /// </summary>
        private void CalculaImpuestoAPagarDespuesCompensaciones()
        {

            ImpuestoAPagarLuegoCompensacion = 0;
            ImpPagadoExcesoNoCompensado = 0;

            if (clsParametrosGeneralesActual.CargaDeDpj26EnBaseA == ePlanillaDPJ26.F2006)
            {
                // For F2006, with 500 before compensation and 200 of compensation, 300 is payable.
                // With 100 before and 300 of compensation, 200 is left as uncompensated
                // overpayment. When nothing was payable beforehand, the last branch builds the
                // overpayment from the unused prior excess, the year's credit and the whole
                // compensation.
                if (this.ImpuestoAPagarAntesCompensacion > TotalCompensacion)
                    ImpuestoAPagarLuegoCompensacion = this.ImpuestoAPagarAntesCompensacion - TotalCompensacion;
                else if (ImpuestoAPagarAntesCompensacion > 0)
                    ImpPagadoExcesoNoCompensado = TotalCompensacion - ImpuestoAPagarAntesCompensacion;
                else
                    ImpPagadoExcesoNoCompensado = clsLibDer.ValorRedondeadoOTruncado(ImpPagadoExcesoEjercAnteriores - ImpPagadoExcesoACompensar + CreditoDelEjercicio + TotalCompensacion - ImpuestoAPagarAntesCompensacion);

            }
            else
            {
                // Other layouts ignore TotalCompensacion here and subtract only the offset prior
                // overpayment from the tax after IAE.
                if (TotalImpuestoLuegoIAE >= ImpPagadoExcesoACompensar)
                    ImpuestoAPagarLuegoCompensacion = clsLibDer.ValorRedondeadoOTruncado(TotalImpuestoLuegoIAE - ImpPagadoExcesoACompensar);
                else
                    ImpPagadoExcesoNoCompensado = clsLibDer.ValorRedondeadoOTruncado(ImpPagadoExcesoEjercAnteriores - ImpPagadoExcesoACompensar + CreditoDelEjercicio);

            }
        }

        /// <summary>
        /// Only for non-F2006 layouts. It overwrites the value
        /// CalculaImpuestoAPagarDespuesCompensaciones set, now adding TotalCompensacion, so it must
        /// run after that method.
        /// </summary>
        private void CalculaImpuestoPagadoEnExcesoNoCompensado()
        {
            if (clsParametrosGeneralesActual.CargaDeDpj26EnBaseA != ePlanillaDPJ26.F2006)
            {
                ImpPagadoExcesoNoCompensado = 0;
                ImpPagadoExcesoNoCompensado = clsLibDer.ValorRedondeadoOTruncado(ImpPagadoExcesoEjercAnteriores - ImpPagadoExcesoACompensar + CreditoDelEjercicio + this.TotalCompensacion);
            }

        }

        //* Buscar la última declaración

        private string SQLSearchUltimaDeclaration()
        {
            // The subquery picks the company's latest EjercicioHasta. Every row of the company
            // with that date matches, so a definitive return and its replacements can all come
            // back.
            return "SELECT * FROM "
                + GetTableName() + " WHERE " + GetFN_ConsecutivoCompania() + " = "
                + clsCompaniaActual.ConsecutivoCompania + " AND " + GetFN_EjercicioHasta()
                + " = (SELECT MAX("
                + GetFN_EjercicioHasta() + ") FROM " + GetTableName() + " WHERE " + GetFN_ConsecutivoCompania() + " = "
                + clsCompaniaActual.ConsecutivoCompania + ")"
                ;
        }

        /// <summary>
        /// Loads the row values only when the query found rows; on an empty result the navigator's
        /// values are left as they were.
        /// </summary>
        public bool BuscaLaUltimaDeclaracion()
        {
            InitAndFillDataSetWithSqlSearch(SQLSearchUltimaDeclaration());
            if (mDataSet.Tables[0].Rows.Count == 0)
                return false;
            else
            {
                SetValuesWithDataSet();
                return true;
            }
        }

        /// <summary>
        /// TarifaN2 companies use the stored territorial result; other companies read entry 66 of
        /// the statement array.
        /// </summary>
        private decimal EnriqNetoOPerdidaFiscal()
        {
            decimal temp = 0;
            if (clsCompaniaActual.TipoDeTarifa == eTipoDeTarifa.TarifaN2)
                temp = EnriqoPerdidaFiscalTerritorial;
            else
                temp = ArrayDPJEstadoDemostrativo[66].DatosContables;

            return temp;
        }

        private decimal EnriqGravablePerdidaTerritorial()
        {
            decimal tempRetorno = 0;
            tempRetorno = EnriqNetoOPerdidaFiscal() - TotalPerdidas;
            return tempRetorno;
        }

        /// <summary>
        /// Same split as EnriqNetoOPerdidaFiscal, reading entry 4 of the extraterritorial statement
        /// array for companies that are not TarifaN2.
        /// </summary>
        private decimal ValorDeLaCasilla4()
        {
            decimal temp = 0;
            if (clsCompaniaActual.TipoDeTarifa == eTipoDeTarifa.TarifaN2)
                temp = EnriqoPerdidaFiscalExtraTerrit;
            else
                temp = ArrayDPJEstadoDemostrativoFET[4].DatosContables;
            return temp;
        }
        //* inicio Métodos para calcular Enriquecimiento o Perdida

        private decimal Casilla5()
        {
            // When CompensarPerdidasTerr2002 is set, a territorial loss reduces the total;
            // otherwise it is floored at zero. A territorial -100 with an extraterritorial 50
            // gives -50 in the first case and 50 in the second. A negative extraterritorial value
            // is always ignored.
            decimal temp = 0;
            if (this.CompensarPerdidasTerr2002)
                temp = EnriqGravablePerdidaTerritorial() + LibMath.MaxDecimal(ValorDeLaCasilla4(), 0);
            else
                temp = LibMath.MaxDecimal(EnriqGravablePerdidaTerritorial(), 0) + LibMath.MaxDecimal(ValorDeLaCasilla4(), 0);
            temp = clsLibDer.ValorRedondeadoOTruncado(temp);
            return temp;
        }

        /// <summary>
        /// Reads the return of the given period into this instance. If none is stored but the date
        /// is the company's FechaHastaDPJ26, it falls back to the amounts kept on the company. The
        /// result is always true; when neither source applies, the amounts come back as 0 and
        /// refCodigoMoneda is left unchanged.
        /// </summary>
        public bool ExisteEnriquecimientoGravableDeFecha(DateTime valFechaBuscada, ref decimal refMontoEnriquecimiento, ref decimal refMontoOut, ref decimal refMontoEnriqExtraT, ref string refCodigoMoneda)
        {

            bool tempRetorno = false;
            refMontoOut = 0;
            refMontoEnriquecimiento = 0;
            decimal tempMontoEnriquecimiento = 0;
            decimal tempMontoUT = 0;
            refMontoEnriqExtraT = 0;

            if (BuscaEnriquecimientoEnlaUltimaSustitutivaOEnLaDefinititva(valFechaBuscada))
            {
                // BuscaEnriquecimientoEnlaUltimaSustitutivaOEnLaDefinititva loaded the header;
                // this also loads the detail rows, which the amounts below come from.
                SearchAndSetDetailValuesWithDataSet();
                tempMontoUT = MontoUnidadTributaria;
                switch (clsParametrosGeneralesActual.BusquedaEnriqNetoAnterior2002)
                {
                    case eBusquedaEnriqNetoAnterior2002.CA_1:
                        tempMontoEnriquecimiento = EnriqoPerdidaFiscalTerritorial;
                        refMontoEnriqExtraT = EnriqoPerdidaFiscalExtraTerrit;
                        break;
                    case eBusquedaEnriqNetoAnterior2002.CA_5:
                        tempMontoEnriquecimiento = EnriqGravablePerdidaFiscal;
                        refMontoEnriqExtraT = EnriqoPerdidaFiscalExtraTerrit;
                        break;
                    // CA_7 sets no extraterritorial amount, so refMontoEnriqExtraT stays 0.
                    case eBusquedaEnriqNetoAnterior2002.CA_7:
                        tempMontoEnriquecimiento = RentaMundialGravableoPerdidaFiscal;
                        break;
                }
                refCodigoMoneda = CodigoMoneda;
            }
            else if (LibDate.F1IsEqualToF2(valFechaBuscada, clsCompaniaActual.FechaHastaDPJ26))
            {
                tempMontoUT = clsCompaniaActual.MontoUt;
                switch (clsParametrosGeneralesActual.BusquedaEnriqNetoAnterior2002)
                {
                    case eBusquedaEnriqNetoAnterior2002.CA_1:
                        tempMontoEnriquecimiento = clsCompaniaActual.EnriquecimientoC1;
                        break;
                    case eBusquedaEnriqNetoAnterior2002.CA_5:
                        tempMontoEnriquecimiento = clsCompaniaActual.EnriquecimientoC3;
                        break;
                    case eBusquedaEnriqNetoAnterior2002.CA_7:
                        tempMontoEnriquecimiento = clsCompaniaActual.EnriquecimientoC5;
                        break;
                }
                refCodigoMoneda = "VEB";
            }
            // Only the enrichment is rounded or truncated; the tax unit amount is passed out as
            // read.
            refMontoEnriquecimiento = clsLibDer.ValorRedondeadoOTruncado(tempMontoEnriquecimiento);
            refMontoOut = tempMontoUT;
            tempRetorno = true;
            return tempRetorno;
        }

        public static bool ExisteEnriquecimientoGravable(DateTime valFecha, ref decimal refMontoEnriquecimiento, ref decimal refMontoUT, ref decimal refMontoEnriqExtraT, ref string refCodigoMoneda)
        {
            // A fresh navigator receives the loaded return, so the static call never changes the
            // values held by a caller's instance.
            var tempClass = new clsDPJ26Nav();
            bool tempRetorno = tempClass.ExisteEnriquecimientoGravableDeFecha(valFecha, ref refMontoEnriquecimiento, ref refMontoUT, ref refMontoEnriqExtraT, ref refCodigoMoneda);
            tempClass = null;

            return tempRetorno;
        }
        //* fin Métodos para calcular Enriquecimiento o perdida

        public bool EsUnaCasillaDeConciliacion(int actualRow)
        {
            bool result = false;

            // Grid rows 51 to 67 inclusive are the reconciliation boxes.
            if (actualRow >= 51 && actualRow <= 67)
            {
                result = true;
            }

            return result;
        }

        public bool EsUnaCasillaDeEstadoDemostrativo(int actualRow)
        {
            bool result = false;

            // Grid rows 3 to 48 inclusive belong to the demonstrative statement.
            if (actualRow >= 3 && actualRow <= 48)
            {
                result = true;
            }

            return result;
        }
        /// <summary>
        /// Rows 14 and 38, and any row outside 3 to 48, leave seccionEdoDemostrativo with the value
        /// the caller passed in.
        /// </summary>
        public void DeterminaAQueSeccionDelEdoDemostrativoPerteneceLaCeldaActual(int actualRow, ref eSeccionEdoDemostrativo seccionEdoDemostrativo)
        {
            if (actualRow >= 3 && actualRow <= 13)
            {
                seccionEdoDemostrativo = eSeccionEdoDemostrativo.Ingresos;
            }
            else if (actualRow >= 15 && actualRow <= 37)
            {
                seccionEdoDemostrativo = eSeccionEdoDemostrativo.CostoDeVentas;
            }
            else if (actualRow >= 39 && actualRow <= 48)
            {
                seccionEdoDemostrativo = eSeccionEdoDemostrativo.Gastos;
            }
        }

        //* Inicio métodos para el Impuesto Sobre la Renta Pagado en Exceso

        private decimal BuscaMontoDelImpuestoCausadoEnFecha(DateTime valFechaBuscada, ref bool refEncontrado)
        {
            // Returns 0 with refEncontrado false when no return matches the date, so callers must
            // check the flag to tell that case from a real tax of 0.
            decimal tempRetorno = 0;
            refEncontrado = false;
            if (SearchBySqlWhereClause(clsCompaniaActual.SqlWhereClauseByFieldDateAndConsecutivoCia(GetTableName(), GetFN_EjercicioHasta(), valFechaBuscada), true))
            {
                SearchAndSetDetailValuesWithDataSet();
                refEncontrado = true;
                tempRetorno = TotalImpuestoAutoliqAntesRebajas;
            }
            return tempRetorno;
        }

        /// <summary>
        /// Uses a separate navigator so the search does not replace the record a caller has loaded.
        /// </summary>
        public static decimal MontoImpuestoCausado(DateTime valFecha, ref bool refEncontrado)
        {
            var tempClass = new clsDPJ26Nav();
            var tempRetorno = tempClass.BuscaMontoDelImpuestoCausadoEnFecha(valFecha, ref refEncontrado);
            tempClass = null;
            return tempRetorno;
        }
        //* Fin métodos para el Impuesto Sobre la Renta Pagado en Exceso

        //* Inicio de cálculos para el Artículo 11
        public decimal CalculaMontoPorNuevasInversionesDeRebajas()
        {
            decimal tempRetorno;
            // Tarifa 2 contributors add the industrial, tourism, environmental and agricultural
            // amounts; every other contributor gets only the environmental amount.
            if (clsCompaniaActual.EsUnContribuyenteTarifa2())
                tempRetorno = MN_PorActIndustrial + MN_PorServTuristico + MN_PorMedioAmbiente + MN_PorActAgricola;
            else
                tempRetorno = MN_PorMedioAmbiente;
            return tempRetorno;
        }

        public decimal CalculaTotalPorNuevasInversionesDeRebajas()
        {
            decimal tempRetorno;
            // The same split as CalculaMontoPorNuevasInversionesDeRebajas, over the TR_ totals
            // instead of the MN_ amounts.
            if (clsCompaniaActual.EsUnContribuyenteTarifa2())
                tempRetorno = TR_PorActIndustrial + TR_PorServTuristico + TR_PorActAgricola + TR_PorMedioAmbiente;
            else
                tempRetorno = TR_PorMedioAmbiente;
            return tempRetorno;
        }

        public void ActualizaConsecutivoPapelesDeTrabajoEnDPJ26(int valConsecutivoPapelesDeTrabajo, int valConsecutivoPlanilla)
        {
            // Limited to the current company and the given planilla, so only that one return is
            // linked to the working papers.
            string tempSql = "UPDATE " + GetTableName() + " SET " + GetFN_ConsecutivoPapelesDeTrabajo() + " = "
                + valConsecutivoPapelesDeTrabajo + " WHERE " + GetFN_ConsecutivoCompania() + " = " + clsCompaniaActual.ConsecutivoCompania
                + " AND "
                + GetFN_ConsecutivoPlanilla() + " = " + Sql.ToSqlValue(valConsecutivoPlanilla);
            Db.Execute(tempSql);
        }
        #endregion //Fin metodosDeCalcularPlanilla
        /// <summary>
        /// Returns true whether or not the working-papers table exists; when the table is missing,
        /// nothing is deleted.
        /// </summary>
        private bool EliminaLosPapelesDeTrabajoAsociadosALaPlanilla(string valTableName, string valFieldNameConsecutivoPT)
        {
            bool insertaPlanilla = false;
            string tempSql;
            if (LibDb.Db.TableExists(valTableName))
            {
                tempSql = "DELETE FROM " + valTableName + " WHERE " + valFieldNameConsecutivoPT + " = " + ConsecutivoPapelesDeTrabajo;
                LibDb.Db.Execute(tempSql);
            }
            insertaPlanilla = true;

            return insertaPlanilla;
        }
        /// <summary>
        /// Runs before the return's own delete so that working papers linked through
        /// ConsecutivoPapelesDeTrabajo are removed along with it.
        /// </summary>
        public override bool ExecuteProcessBeforeDelete()
        {
            bool result = false;
            var tempPapelesDeTrablajo = new clsPapelesDeTrabajoNav();
            result = this.EliminaLosPapelesDeTrabajoAsociadosALaPlanilla(tempPapelesDeTrablajo.GetTableName(), tempPapelesDeTrablajo.GetFN_ConsecutivoPapelesDeTrabajo());
            tempPapelesDeTrablajo = null;
            return result;
        }

        public bool SearchAndSetPlanillaAndDetailByConsecutivoPlanilla(Int32 valConsecutivoPlanilla)
        {
            // The header is searched first; detail values are loaded only when it was found.
            if (SearchByConsecutivoPlanilla(valConsecutivoPlanilla, true))
            {
                SearchAndSetDetailValuesWithDataSet();
                return true;
            }
            else
                return false;
        }

        public bool BuscaLaPlanillaParaActualizarCamposEImprimir(int valConsecutivoPlanilla)
        {
            bool tempRetorno = SearchAndSetPlanillaAndDetailByConsecutivoPlanilla(valConsecutivoPlanilla);
            return tempRetorno;
        }

        public override string SortOrderFields()
        {
            // AsignaDiasDeDistancia counts days from EjercicioHasta to a fixed later date, so a
            // plain ascending sort on this column lists later periods first.
            string tempRetorno = "DiasDeDistanciaAl2025 ";
            return tempRetorno;
        }

        #region Metodos aplicados en el input de la sustitutiva
        public bool ExisteDefinitivaOSustitutivaAnterioryAsignaLosValores(DateTime valEjercicioHasta)
        {
            string tempSql;
            bool tempEncontroDeclaraAnterior = false;
            tempSql = "";
            // Selects the row with the highest ConsecutivoSustitutiva for the company and period,
            // meaning the latest replacement, or the definitive return when there is no
            // replacement.
            tempSql = "SELECT * FROM " + GetTableName() + " WHERE " +
                      GetFN_ConsecutivoCompania() + " = " + clsCompaniaActual.ConsecutivoCompania + " AND " +
                       GetFN_EjercicioHasta() + " = " + Sql.ToSqlValue(valEjercicioHasta) + " AND " +
                       GetFN_ConsecutivoSustitutiva() + " = (SELECT MAX(" + GetFN_ConsecutivoSustitutiva() + ") FROM " +
                       GetTableName() + " WHERE " + GetFN_ConsecutivoCompania() + " = " + clsCompaniaActual.ConsecutivoCompania + " AND " +
                       GetFN_EjercicioHasta() + " = " + Sql.ToSqlValue(valEjercicioHasta) + ")";
            InitAndFillDataSetWithSqlSearch(tempSql);
            if (mDataSet.Tables[0].Rows.Count != 0)
            {
                SetValuesWithDataSet();
                SearchAndSetDetailValuesWithDataSet();
                tempEncontroDeclaraAnterior = true;
            }
            else
                LibMsg.Alert("Usted está insertando una Sustitutiva en un período para el cual no existe Definitiva", "ADVERTENCIA");
            // The dataset is dropped after its values are copied into the properties.
            mDataSet = null;
            return tempEncontroDeclaraAnterior;
        }

        public bool EncontroSustitutivaDelMismoPeriodo(DateTime valEjercicioHasta)
        {
            // Searches through a separate instance so this navigator's record stays loaded; any
            // ConsecutivoSustitutiva above 0 counts as a replacement.
            var tempThis = new clsDPJ26Nav();
            bool tempRetorno = false;
            string tempSql = "";

            tempSql = " WHERE " +
                      tempThis .GetFN_ConsecutivoCompania() + " = " + clsCompaniaActual.ConsecutivoCompania + " AND " +
                       tempThis.GetFN_EjercicioHasta() + " = " + Sql.ToSqlValue(valEjercicioHasta) + " AND " +
                       tempThis.GetFN_ConsecutivoSustitutiva() + " >0 ";
            if (tempThis.SearchBySqlWhereClause(tempSql, true))
                tempRetorno = true;
            return tempRetorno;
        }

        public void ChequeaSiExistenSustitutivasPosteriores(DateTime valEjercicioHasta)
        {
            string tempSql;
            var tempThis = new clsDPJ26Nav();
            tempSql = "";
            // Looks for replacements numbered above the one loaded here, using a separate
            // instance. It only warns and does not stop the edit.
            tempSql = " WHERE " +
                      tempThis.GetFN_ConsecutivoCompania() + " = " + clsCompaniaActual.ConsecutivoCompania + " AND " +
                      tempThis.GetFN_EjercicioHasta() + " = " + Sql.ToSqlValue(valEjercicioHasta) + " AND " +
                       tempThis.GetFN_ConsecutivoSustitutiva() + " > " + this.ConsecutivoSustitutiva;
            if (tempThis.SearchBySqlWhereClause(tempSql, true))
                LibMsg.Alert("Existe una planilla posterior a la que Ud. seleccionó para modificar cuyos datos probablemente se originaron a partir de la elegida. Si continua con el procedimiento actual, las planillas posteriores pueden presentar incoherencia en la información.", "ADVERTENCIA");
        }

        /// <summary>
        /// Same latest-return filter as ExisteDefinitivaOSustitutivaAnterioryAsignaLosValores, but
        /// it searches on this instance, so a match loads into this navigator's header.
        /// </summary>
        public bool BuscaEnriquecimientoEnlaUltimaSustitutivaOEnLaDefinititva(DateTime valEjercicioHasta)
        {
            string tempSql;
            bool temp = false;
            tempSql = "";
            tempSql = " WHERE " +
                      GetFN_ConsecutivoCompania() + " = " + clsCompaniaActual.ConsecutivoCompania + " AND " +
                       GetFN_EjercicioHasta() + " = " + Sql.ToSqlValue(valEjercicioHasta) + " AND " +
                       GetFN_ConsecutivoSustitutiva() + " = (SELECT MAX(" + GetFN_ConsecutivoSustitutiva() + ") FROM " +
                       GetTableName() + " WHERE " + GetFN_ConsecutivoCompania() + " = " + clsCompaniaActual.ConsecutivoCompania + " AND " +
                       GetFN_EjercicioHasta() + " = " + Sql.ToSqlValue(valEjercicioHasta) + ")";
            if (SearchBySqlWhereClause(tempSql, true))
            {
                temp = true;
            }
            return temp;
        }

        public bool EncontroDefinitivaDelMismoPeriodo(DateTime valEjercicioHasta)
        {
            var tempThis = new clsDPJ26Nav();
            bool tempRetorno = false;
            string tempSql = "";

            // A ConsecutivoSustitutiva of 0 identifies the definitive return of the period.
            tempSql = " WHERE " +
                      tempThis.GetFN_ConsecutivoCompania() + " = " + clsCompaniaActual.ConsecutivoCompania + " AND " +
                      tempThis.GetFN_EjercicioHasta() + " = " + Sql.ToSqlValue(valEjercicioHasta) + " AND " +
                      tempThis.GetFN_ConsecutivoSustitutiva() + " =0 ";
            if (tempThis.SearchBySqlWhereClause(tempSql, true))
                tempRetorno = true;
            return tempRetorno;
        }
        #endregion //Fin de Metodos aplicados en el input de la sustitutiva

        public decimal MontoCasillaDatosContablesEdoDemostrativo(int valNoCasilla)
        {
            // Indexes the statement array directly; the caller must pass a valid box number.
            return ArrayDPJEstadoDemostrativo[valNoCasilla].DatosContables;
        }
        private void LimpiaVariablesQueAplicanParaUnaUOtraTarifa()
        {
            // Tarifa 2 clears the petroleum and new-investment fields and statement entry 65, and
            // Tarifa 3 clears the industrial, tourism and agricultural ones. The environmental
            // amounts are kept in both cases. A company matching neither keeps every field.
            if (clsCompaniaActual.EsUnContribuyenteTarifa2())
            {
                ArrayDPJEstadoDemostrativo[65].DatosContables = 0;
                MN_PorInvPetrolera = 0;
                MN_PorNuevaInversion = 0;
                TR_PorInvPetrolera = 0;
                TR_PorNuevaInversion = 0;
            }
            if (clsCompaniaActual.EsUnContribuyenteTarifa3())
            {
                MN_PorActIndustrial = 0;
                MN_PorServTuristico = 0;
                MN_PorActAgricola = 0;
            }
        }

        public static string IDPrefix { get { return "DPJ26"; } }
        private void CalculaTotalCompensacionCasilla41()
        {
            // Sums the seven compensation amounts and then applies the shared rounding or
            // truncation once, not per amount.
            TotalCompensacion = 0;
            TotalCompensacion = clsLibDer.ValorRedondeadoOTruncado(CCP_Monto + CCA_Monto1 + CCA_Monto2 + Res_Monto1 + Res_Monto2 + Res_Monto3 + Res_Monto4);
        }

        private void CalculaImpuestoAPagarAntesCompensaciones()
        {
            // Only assigns when the tax after IAE covers the offset; otherwise the property keeps
            // its previous value rather than being reset.
            if (TotalImpuestoLuegoIAE >= ImpPagadoExcesoACompensar)
            {
                ImpuestoAPagarAntesCompensacion = clsLibDer.ValorRedondeadoOTruncado(TotalImpuestoLuegoIAE - ImpPagadoExcesoACompensar);
            }
        }

        public int AsignaDiasDeDistancia()
        {
            DateTime tempEjercicioHasta = new System.DateTime(2025, 12, 31);
            LibDate.DateDiff("d", EjercicioHasta, tempEjercicioHasta);
            // Earlier EjercicioHasta dates give larger counts, feeding the sort column named in
            // SortOrderFields.
            return LibDate.DateDiff("d", EjercicioHasta, tempEjercicioHasta);
        }

        private bool ElModeloDePlanillaConcuerdaConParametrosGenerales(string valModeloPlanilla)
        {
            bool result = true;
            // Only two layout settings restrict the model; for any other setting every model name
            // is accepted.
            if (clsParametrosGeneralesActual.CargaDeDpj26EnBaseA == ePlanillaDPJ26.Anteriores)
            {
                result = (valModeloPlanilla == "DPJ26_F03_Grafibond"
                || valModeloPlanilla == "DPJ26_F04_Grafibond"
                || valModeloPlanilla == "DPJ26_F05_Grafibond"
                || valModeloPlanilla == "DPJ26_F05_TransAndina");
            }
            else if (clsParametrosGeneralesActual.CargaDeDpj26EnBaseA == ePlanillaDPJ26.F2006)
            {
                result = (valModeloPlanilla == "DPJ26_F72006_Grafibond"
                || valModeloPlanilla == "DPJ26_F72006_Olivenca"
                || valModeloPlanilla == "MOD_DPJ26_F72006_Grafibond"
                || valModeloPlanilla == "DPJ26_F72007_Corel"
                || valModeloPlanilla == "DPJ26_F72007_Olivenca"
                || valModeloPlanilla == "DPJ26_F72007_Grafibond"
                || valModeloPlanilla == "DPJ26_F72008_Iteveca");
            }
            return result;
        }

        private void AsignaCodigoMonedaSiAplica()
        {
            // Takes the local currency in force six months after the period starts, and only when
            // CodigoMoneda is empty; a null code is not replaced.
            DateTime fechaRef = EjercicioDesde.AddMonths(6);
            if (this.CodigoMoneda == "")
                CodigoMoneda = this.BuscaCodigoMonedaLocalDeFecha(fechaRef);
        }

        public string BuscaCodigoMonedaLocalDeFecha(DateTime valFecha)
        {
            return clsMonedaLocalActual.CodigoMoneda(valFecha);
        }

        private bool ElCodigoDeMonedaDeEstaPlanillaEsBs(bool valMostrarMensaje)
        {
            bool result = false;
            // Only the exact code VEB passes; the error is shown only when valMostrarMensaje is
            // set.
            if (this.CodigoMoneda == "VEB")
                result = true;
            if (!result)
                if (valMostrarMensaje)
                    LibMsg.Error("Esta Planilla se encuentra en una moneda diferente a Bolívar, por lo tanto no puede ser convertida.");
            return result;
        }

        public decimal ConvertirBolivarABolivarFuerte(decimal valMonto, DateTime valFecha)
        {
            decimal temp = valMonto;
            // Zero is returned without calling the converter. When RedondearImpuestoAPagar is set,
            // the converted amount is rounded to whole units.
            if (valMonto != 0)
            {
                if (clsParametrosGeneralesActual.RedondearImpuestoAPagar)
                    temp = LibMath.RoundToNDecimals(clsMonedaLocalActual.ConvierteMontoALaFecha(valMonto, valFecha), 0);
                else
                    temp = clsMonedaLocalActual.ConvierteMontoALaFecha(valMonto, valFecha);
            }

            return temp;
        }

        public decimal ConvertirUnidadTributariaDeBsABsF(decimal valMonto, DateTime valFecha)
        {
            decimal temp = valMonto;

            // Zero is returned unchanged. Other amounts go through ConvierteMontoALaFecha with the
            // extra arguments 3 and false, and the RedondearImpuestoAPagar setting is not checked
            // here.
            if (valMonto != 0)
            {
                temp = clsMonedaLocalActual.ConvierteMontoALaFecha(valMonto, valFecha, 3, false);
            }

            return temp;
        }
    }
}
