/*
 * Works out an EPJ28 return's payment schedule and the local currency that applies to each date.
 * RealizaLosCalculosOld runs the tax chain in order, then rebuilds the portion matrix only when
 * the portion count or tax due has changed. The currency is found by looking up the local-currency
 * row valid on a date, and then the symbol for that currency. Two batch routines go through every
 * IGDer_Epj28 header and rewrite its stored portions. One resets their due dates; the other
 * converts amounts dated on or after the Bolivar Fuerte start date.
 */
using System;
using System.Data;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;
using Cyretra.Adm.Brl.GestionAdministrativa.Moneda;

namespace Der
{
    public partial class clsEpj28Nav : LibBaseNavigator 
    {
        /// <summary>
        /// Each Calcula step reads members set by earlier steps, so the order matters.
        /// valPorcionesAnt and valImpuestoAnt are the caller's previous values; the ref parameter
        /// is updated so the next call compares against the rebuilt state.
        /// </summary>
        public void RealizaLosCalculosOld(ref int valPorcionesAnt, decimal valImpuestoAnt, bool valRecalcularFechasVecPago)
        {
            CalculaEnriquecimientoNetoEstimado();
            mTotalExcedente = CalculaTotalExcedente();
            mTotalImpPagadoEnExceso = CalculaTotalImpPagadoEnExceso();
            mRebajaActividadMinera = CalculaRebajaActividadMinera();
            mTotalRebajasTarifa3 = CalculaTotalRebajasTarifa3();
            mRebajaActividadAgricolas = CalculaRebajaActividadAgricolas();
            mRebajaActividadIndustriales = CalculaRebajaActividadIndustriales();
            mRebajaMedioAmbiente = CalculaRebajaMedioAmbiente();
            mRebajaServTuristico = CalculaRebajaServTuristico();
            mTotalRebajasTarifa2 = CalculaTotalRebajasTarifa2();
            mTotalPerdidasAnosAnteriores = CalculaTotalPerdidasAnosAnteriores();
            mEnriquecNetoGravable12 = CalculaEnriquecNetoGravable12();
            mImpuestoSegunTarifas = CalculaImpuestoSegunTarifas();
            mTotalRebajas = CalculaTotalRebajas(); // Calcular esto antes de ImpuestoMenosRebajas
            mImpuestoMenosRebajas = CalculaImpuestoMenosRebajas();
            mTotalImpuestoLiquidable = CalculaTotalImpuestoLiquidable();
            mTotalRebajas1217 = CalculaTotalRebajas1217();
            mImpuestoPorPagar = CalculaImpuestoPorPagar();
            mImpuestoPorReintegrar = CalculaImpuestoPorReintegrar(); // Se llama para que se inicialice el atributo
            // The portion matrix is rebuilt when the portion count differs, when the tax due
            // differs, or when the caller forces new due dates. Otherwise the existing portions
            // are kept untouched.
            if ((valPorcionesAnt != Porciones) || (mImpuestoPorPagar != valImpuestoAnt) || valRecalcularFechasVecPago == true)
            {
                // The old matrix is cleared using the previous count, so that portions beyond a
                // smaller new count do not survive.
                LimpiaMatrizDePorciones(valPorcionesAnt);
                RecalculaMatrizDePorciones(true, EjercicioDesde, EjercicioHasta, Porciones);                
                valPorcionesAnt = Porciones;
            }
        }

        /// <summary>
        /// Returns the library's day difference between the fiscal year end and a fixed reference
        /// date. The result is the value of the column that SortOrderFields sorts by.
        /// </summary>
        public int AsignaDiasDeDistancia()
        {
            DateTime dateDer;
            dateDer = new DateTime(2025, 12, 31);
            LibDate.DateDiff("d", EjercicioHasta, dateDer);
            return LibDate.DateDiff("d", EjercicioHasta, dateDer);
        }

        public override string SortOrderFields ()
        {
                return "DiasDeDistanciaAl2025 ";
        }

        /// <summary>
        /// Returns an empty string if no local-currency code matches the date or if that code has
        /// no Moneda record.
        /// </summary>
        public string SimboloMoneda(DateTime valFechaVencPago)
        {
            string result = "";
            string codigoMonedaLocalSegunFecha;
            clsMonedaNav insMoneda = new clsMonedaNav();
            codigoMonedaLocalSegunFecha = CodigoMonedaLocalSegunFecha(valFechaVencPago);
            if (insMoneda.SearchByCodigo(codigoMonedaLocalSegunFecha, true))
            {
                result = insMoneda.Simbolo;
            }
            return result;
        }

        /// <summary>
        /// Finds the IGDer_MonedaLocal row for the current company's country whose validity range
        /// includes the due date. The result is an empty string when no row matches.
        /// </summary>
        public string CodigoMonedaLocalSegunFecha(DateTime valVencimientoPago)
        {
            string result = "";
            string xSelect = "";
            string xWhere = "";
            string rawWhere ="";
            clsMonedaLocalNav insMonedaLocal = new clsMonedaLocalNav();
            rawWhere = LibDb.Sql.SqlDateValueWithOperators("", "VigenteDesde", valVencimientoPago, LibDb.Db.DateFormatInSqlServer, "", " <= ");
            rawWhere = LibDb.Sql.SqlDateValueWithOperators(rawWhere, "VigenteHasta", valVencimientoPago, LibDb.Db.DateFormatInSqlServer, "", " >= ");
            xWhere = LibDb.Sql.SqlValueWithAnd(xWhere, "CodigoPais", clsCompaniaActual.CodigoPais);
            // Both date conditions are wrapped in parentheses before being ANDed to the country
            // filter. This keeps them as one condition.
            xWhere = xWhere + " AND (" + rawWhere + ")";
            xSelect = "SELECT * FROM IGDer_MonedaLocal " + LibDb.Sql.WhereSql(xWhere);
            if (insMonedaLocal.SearchBySql(xSelect, true))
            {
                result = insMonedaLocal.CodigoMoneda;
            }
            return result;
        }

        private void AsignaCodigoMonedaSiAplica()
        {
             // An existing currency code is never overwritten. Only an empty code is filled from
             // the fiscal year end.
             if (CodigoMoneda == "")
             {
                 CodigoMoneda = BuscaCodigoMonedaLocalDeFecha(EjercicioHasta);
             }
        }


        public string BuscaCodigoMonedaLocalDeFecha(DateTime valFecha)
        {
            return clsMonedaLocalActual.CodigoMoneda(valFecha);
        }

        public void CalcularYAsignarFechaVencPagoALasPorcionesEPJ28()
        {
            DataTable dataTable;
            string returnErrorMessage = "";
            dataTable = LibDb.Db.OpenResulsetAsTable("SELECT * FROM IGDer_Epj28 ");
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                // The header row is loaded and its company number copied to insPorciones before
                // the detail search. This lets the inner loop walk that header's portions.
                SetValuesWithDataRow(dataTable.Rows[i]);
                insPorciones.ConsecutivoCompania = ConsecutivoCompania;
                SearchAndSetDetailValuesWithDataSet();
                // The first due date falls six months after the start of the year, which is taken
                // as one year before the year end. For example, with a year end on the 30th of
                // June, the start is the previous 30th of June and the first due date is the 31st
                // of December after it.
                DateTime valEjercicioDesde = EjercicioHasta.AddYears(-1);
                DateTime primeraFechaVenc = valEjercicioDesde.AddMonths(6);
                DateTime auxFechaVencEPJ = primeraFechaVenc;
                for (int j = 0; j < insPorciones.mDataSet.Tables[0].Rows.Count; j++)
                {
                    insPorciones.SetValuesWithDataRow(insPorciones.mDataSet.Tables[0].Rows[j]);                 
                    insPorciones.FechaVencPago = FechaUltimoDiaFechaActualizada(auxFechaVencEPJ);
                    // A failed update is reported, and the loop continues with the remaining
                    // portions and headers.
                    if (! insPorciones.UpdateRecord(eAccionSR.Update, ref returnErrorMessage))
                    {
                        LibMsg.Error(returnErrorMessage);
                    }
                    auxFechaVencEPJ = auxFechaVencEPJ.AddMonths(1);
                }
            }
        }

        public void ReconvertirABFSLosMontosDePorcionesQueApliqueEnEpj28()
        {
            DataTable dataTable;
            string returnErrorMessage = "";
            DateTime fechaInicioVigenciaBF = clsLibDer.FechaInicioVigenciaBolivarFuerte();
            dataTable = LibDb.Db.OpenResulsetAsTable("SELECT * FROM IGDer_Epj28 ");
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                SetValuesWithDataRow(dataTable.Rows[i]);
                insPorciones.ConsecutivoCompania = ConsecutivoCompania;
                SearchAndSetDetailValuesWithDataSet();
                for (int j = 0; j < insPorciones.mDataSet.Tables[0].Rows.Count; j++)
                {
                    insPorciones.SetValuesWithDataRow(insPorciones.mDataSet.Tables[0].Rows[j]);
                    // Portions due before the currency's start date keep their amounts. The F2006
                    // layout also converts the two extra payment fields.
                    if (insPorciones.FechaVencPago >= fechaInicioVigenciaBF)
                    {
                       insPorciones.MontoEfectivo = ConvertirBolivarABolivarFuerte(insPorciones.MontoEfectivo, insPorciones.FechaVencPago);
                       insPorciones.MontoBonos = ConvertirBolivarABolivarFuerte(insPorciones.MontoBonos, insPorciones.FechaVencPago);
                       insPorciones.MontoCertificados = ConvertirBolivarABolivarFuerte(insPorciones.MontoCertificados, insPorciones.FechaVencPago);
                        if (PlanillaGrabadaEnBaseA == ePlanillaEPJ28.F2006)
                        {
                            insPorciones.MontoBonosDPN = ConvertirBolivarABolivarFuerte(insPorciones.MontoBonosDPN, insPorciones.FechaVencPago);
                            insPorciones.MontoChequeGerencia = ConvertirBolivarABolivarFuerte(insPorciones.MontoChequeGerencia, insPorciones.FechaVencPago);
                        }
                        if (! insPorciones.UpdateRecord(eAccionSR.Update, ref returnErrorMessage))
                        {
                              LibMsg.Error(returnErrorMessage);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// This requires at least one portion. The header takes the currency of the last portion.
        /// </summary>
        public void CalcularFechaVencPagoYAsignaMonedaDeLasPorciones(DateTime valFechaEjercicioHasta, int valPorciones)
        {
            DateTime valEjercicioDesde = valFechaEjercicioHasta.AddYears(-1);
            DateTime primeraFechaVenc = valEjercicioDesde.AddMonths(6);
            DateTime auxFechaVencEPJ = primeraFechaVenc;
            for (int i = 0; i < valPorciones; i++)
            {
                ArrayPorciones[i].FechaVencPago = FechaUltimoDiaFechaActualizada(auxFechaVencEPJ);
                ArrayPorciones[i].CodigoMoneda = BuscaCodigoMonedaLocalDeFecha(ArrayPorciones[i].FechaVencPago);
                // The month is added to the date that has not been normalized. Its day can drift,
                // for example from 31 to 28 after February. FechaUltimoDiaFechaActualizada still
                // moves each due date to its month end.
                auxFechaVencEPJ = auxFechaVencEPJ.AddMonths(1);
            }
            CodigoMoneda = ArrayPorciones[valPorciones - 1].CodigoMoneda;
        }

        /// <summary>
        /// Keeps the year and month of valFecha and replaces the day with that month's last day.
        /// For example, a date of 15 February in a leap year becomes 29 February.
        /// </summary>
        public DateTime FechaUltimoDiaFechaActualizada(DateTime valFecha)
        {
            DateTime FechaUltimoDia;
            int ultimoDia = LibDate.LastDayOfTheMonth(valFecha.Month, valFecha.Year);
            int mes = valFecha.Month;
            int año = valFecha.Year;
            FechaUltimoDia = new DateTime(año, mes, ultimoDia);
            return FechaUltimoDia;
        }
       

    }
}
