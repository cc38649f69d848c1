/*
 * Keeps a country's local currency periods in memory and answers date-based questions about them:
 * which currency was in force, its name, symbol, decimals and conversion factor, and how to
 * convert an amount across currency changes. A load call copies the country's rows into a static
 * DataTable and fixes a load-time record. Each date lookup then tries that record, then a shared
 * working record, then a filter over the table, and leaves the match in the working record that
 * callers read next. Conversions are computed either directly in decimal or as SQL CASE
 * expressions built from the table rows. Label helpers paint a WinForms label with the currency
 * name and colors, and keep the shown code in its Tag.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using LibCyretra.Base;
using LibCyretra.DbAdo;
namespace Cyretra.Adm.Brl.GestionAdministrativa.Moneda {
/// <summary>
/// All state is static and shared by every caller. Lookups, key searches and conversions all
/// overwrite the working record, so read it right after the call that filled it.
/// </summary>
public class clsMonedaLocalActual {
        /// <summary>
        /// Record chosen at load time for the load date, or the last table row when no row covers
        /// that date. Lookups copy it into the working record when it covers the requested date.
        /// </summary>
        static clsLocalCurrency mMonedaDeHoy = new clsLocalCurrency();
        /// <summary>
        /// Scratch record holding the most recent match. It is created only by the instance
        /// constructor, so an instance must be built before any static lookup reaches it.
        /// </summary>
        static clsLocalCurrency mMonedaDeTrabajo;
        /// <summary>
        /// Copy of the country's currency rows, null until a load finds rows. The filters and SQL
        /// builders walk its rows in their stored order.
        /// </summary>
        static DataTable mDtMoneda;

        /// <summary>
        /// Each new instance replaces the shared working record with a new one, dropping whatever
        /// the last lookup left there.
        /// </summary>
        public clsMonedaLocalActual() {
            mMonedaDeTrabajo = new clsLocalCurrency();
        }

        #region Propiedades

        /// <summary>
        /// The GetHoy getters read the load-time record directly, with no date lookup, so they
        /// never touch the working record.
        /// </summary>
        public static string GetHoyCodigoPais() {
            return mMonedaDeHoy.CodigoPais;
        }

        public static string GetHoyCodigoMoneda() {
            return mMonedaDeHoy.CodigoMoneda;
        }

        public static string GetHoyCodigoMonedaAnt() {
            return mMonedaDeHoy.CodigoMonedaAnt;
        }

        public static decimal GetHoyFactorDeConversion() {
            return mMonedaDeHoy.FactorDeConversion;
        }

        public static string GetHoyNombreMoneda() {
            return mMonedaDeHoy.NombreMoneda;
        }

        public static string GetHoyNombreMonedaAnt() {
            return mMonedaDeHoy.NombreMonedaAnt;
        }

        /// <summary>
        /// Unlike the other GetHoy getters, this one needs an instance.
        /// </summary>
        public int GetHoyNumeroDecimales() {
            return mMonedaDeHoy.NumeroDecimales;
        }

        public static string GetHoySimboloMoneda() {
            return mMonedaDeHoy.SimboloMoneda;
        }

        public static string GetHoySimboloMonedaAnt() {
            return mMonedaDeHoy.SimboloMonedaAnt;
        }

        public static DateTime GetHoyVigenteDesde() {
            return mMonedaDeHoy.VigenteDesde;
        }

        public static DateTime GetHoyVigenteHasta() {
            return mMonedaDeHoy.VigenteHasta;
        }

        public static string MonedaDeHoyToStr() {
            return mMonedaDeHoy.ToString();
        }

        /// <summary>
        /// Each date getter runs the three-step lookup and reads the working record it leaves. When
        /// no period covers the date it returns a neutral default, here an empty string.
        /// </summary>
        public static string CodigoMoneda(DateTime valFecha) {
            string vResult = "";
            if (FoundInCurrentValuesOrInRs(valFecha)) {
                vResult = mMonedaDeTrabajo.CodigoMoneda;
            }
            return vResult;
        }

        public static string CodigoMonedaAnt(DateTime valFecha) {
            string vResult = "";
            if (FoundInCurrentValuesOrInRs(valFecha)) {
                vResult = mMonedaDeTrabajo.CodigoMonedaAnt;
            }
            return vResult;
        }

        /// <summary>
        /// Falls back to 1, so a caller multiplying by the result leaves the amount unchanged when
        /// no period covers the date.
        /// </summary>
        public static decimal FactorDeConversion(DateTime valFecha) {
            decimal vResult = 1;
            if (FoundInCurrentValuesOrInRs(valFecha)) {
                vResult = mMonedaDeTrabajo.FactorDeConversion;
            }
            return vResult;
        }

        public static string NombreMoneda(DateTime valFecha) {
            string vResult = "";
            if (FoundInCurrentValuesOrInRs(valFecha)) {
                vResult = mMonedaDeTrabajo.NombreMoneda;
            }
            return vResult;
        }

        public static string NombreMonedaAnt(DateTime valFecha) {
            string vResult = "";
            if (FoundInCurrentValuesOrInRs(valFecha)) {
                vResult = mMonedaDeTrabajo.NombreMonedaAnt;
            }
            return vResult;
        }

        /// <summary>
        /// Falls back to 0 decimals when no period is found.
        /// </summary>
        public static int NumeroDecimales(DateTime valFecha) {
            int vResult = 0;
            if (FoundInCurrentValuesOrInRs(valFecha)) {
                vResult = mMonedaDeTrabajo.NumeroDecimales;
            }
            return vResult;
        }

        public static string SimboloMoneda(DateTime valFecha) {
            string vResult = "";
            if (FoundInCurrentValuesOrInRs(valFecha)) {
                vResult = mMonedaDeTrabajo.SimboloMoneda;
            }
            return vResult;
        }

        public static string SimboloMonedaAnt(DateTime valFecha) {
            string vResult = "";
            if (FoundInCurrentValuesOrInRs(valFecha)) {
                vResult = mMonedaDeTrabajo.SimboloMonedaAnt;
            }
            return vResult;
        }

        /// <summary>
        /// An unmatched date gives the smallest date the database layer accepts. VigenteHasta below
        /// gives the largest, so the fallback range runs from minimum to maximum.
        /// </summary>
        public static DateTime VigenteDesde(DateTime valFecha) {
            DateTime vResult = LibDb.Db.MinValueForDateType();
            if (FoundInCurrentValuesOrInRs(valFecha)) {
                vResult = mMonedaDeTrabajo.VigenteDesde;
            }
            return vResult;
        }

        public static DateTime VigenteHasta(DateTime valFecha) {
            DateTime vResult = LibDb.Db.MaxValueForDateType();
            if (FoundInCurrentValuesOrInRs(valFecha)) {
                vResult = mMonedaDeTrabajo.VigenteHasta;
            }
            return vResult;
        }

        #endregion Propiedades

        #region Metodos Estaticos

        /// <summary>
        /// Loads every currency row for the country, then picks the record for valFecha. When rows
        /// are found it clears both cached records, swaps in the new table and runs the lookup. On
        /// a miss it falls back to the last row; for example, three rows with none covering
        /// valFecha give row index 2. A search that succeeds with zero rows changes nothing and
        /// shows no message. Only a failed search shows the alert.
        /// </summary>
        public void CargarTodasEnMemoriaYAsignarValoresDeLaActual(string valCodigoPais, DateTime valFecha) {
            clsMonedaLocalNav nav = new clsMonedaLocalNav();
            nav.CodigoPais = valCodigoPais;
            if (nav.SearchAll(true)) {
                int vN = nav.RowCount();
                if (vN > 0) {
                    mMonedaDeHoy.Clear();
                    mMonedaDeTrabajo.Clear();
                    // mDtMoneda is replaced only when rows were found, so a reload that finds
                    // nothing keeps the previous table.
                    mDtMoneda = LibDataTable.BuildStandAloneDtFromSourceDt("MonedaLocal", nav.mDataSet.Tables[0]);
                    if (FoundInCurrentValuesOrInRs(valFecha)) {
                        // The match lands in the working record first and is then copied into the
                        // load-time record.
                        mMonedaDeTrabajo.CopyTo(mMonedaDeHoy);
                    } else {
                        LibMsg.PM("No se encontró ninguna moneda para ese pais, se posicionan los valores de acuerdo a los del ultimo item del arreglo.");
                        // vN - 1 is the last row in the copied table's order.
                        SetValuesWithRow(mMonedaDeHoy, mDtMoneda.Rows[vN - 1]);
                    }
                }
            } else {
                LibMsg.Alert("No existen registros de moneda, vaya y verifique que exista en la unidad lógica del sistema la carpeta tablas y que dentro de la misma se encuentren los archivos .Txt correspondientes, Luego, active modo avanzado y diríjase al menú varios e intale las tablas: País, Moneda y Moneda Local.", "No existen Monedas...");
            }
            nav = null;
        }
        /// <summary>
        /// Three-step lookup. First the load-time record, if it covers the date; it is copied into
        /// the working record so callers read one place. Next the working record as the last call
        /// left it. Last, a date filter over the table. On a miss it returns false and leaves the
        /// working record as it was, so callers check the result before reading it.
        /// </summary>
        private static bool FoundInCurrentValuesOrInRs(DateTime valFecha) {
            bool vResult = false;
            if (LaMonedaAplicaParaLaFecha(mMonedaDeHoy, valFecha)) {
                mMonedaDeHoy.CopyTo(mMonedaDeTrabajo);
                vResult = true;
            } else if (LaMonedaAplicaParaLaFecha(mMonedaDeTrabajo, valFecha)) {
                vResult = true;
            } else {
                vResult = FindByDate(valFecha);
            }
            return vResult;
        }

        private static bool FindByDate(DateTime valFecha) {
            string vFormulaSQL = "";
            bool vResult = false;
            // The filter is inclusive at both ends, so a date equal to VigenteDesde or
            // VigenteHasta matches. With overlapping periods, the first row in DataTable.Select
            // order wins.
            vFormulaSQL = "VigenteDesde <= " + LibDb.Sql.ToSqlValue(valFecha) + " AND VigenteHasta >= " + LibDb.Sql.ToSqlValue(valFecha);
            vResult = FindByFilter(vFormulaSQL, mDtMoneda);
            return vResult;
        }

        /// <summary>
        /// Matches on currency code alone and ignores dates. On a hit the row is loaded into the
        /// working record, a side effect that EsMonedaLocalDelPais and the conversions rely on.
        /// </summary>
        private static bool FindByKey(string valCodigoMoneda) {
            string vFormulaSQL = "";
            bool vResult = false;
            vFormulaSQL = "CodigoMoneda = " + LibDb.Sql.ToSqlValue(valCodigoMoneda);
            vResult = FindByFilter(vFormulaSQL, mDtMoneda);
            return vResult;
        }

        /// <summary>
        /// A null table or no match returns false and leaves the working record untouched. A filter
        /// the DataTable cannot evaluate shows an error with the filter text and also returns
        /// false.
        /// </summary>
        private static bool FindByFilter(string valFilter, DataTable valDt) {
            DataRow[] vRows;
            bool vResult = false;
            try {
                if (valDt != null) {
                    vRows = valDt.Select(valFilter);
                    if (LibDataTable.RowCount(vRows) > 0) {
                        vResult = true;
                        // Only the first matching row is used.
                        SetValuesWithRow(mMonedaDeTrabajo, vRows[0]);
                    }
                }
            } catch {
                LibMsg.Error("Error: " + valFilter);
            }
            return vResult;
        }

        private static bool LaMonedaAplicaParaLaFecha(clsLocalCurrency refMonedaLocal, DateTime valFecha) {
            bool vResult = false;
            // A record applies only if it has a non-empty code and the date falls in its range as
            // LibDate.DateIsBetweenF1AndF2 decides. A record with an empty code never matches.
            if (LibString.Len(refMonedaLocal.CodigoMoneda) > 0 && LibDate.DateIsBetweenF1AndF2(valFecha, refMonedaLocal.VigenteDesde, refMonedaLocal.VigenteHasta)) {
                vResult = true;
            }
            return vResult;
        }

        private static void SetValuesWithRow(clsLocalCurrency refMonedaLocal, DataRow valDr) {
            // Clearing first means columns missing from the row, or holding null, keep their
            // cleared values rather than values from an earlier row. A null row leaves the target
            // cleared.
            refMonedaLocal.Clear();
            if (valDr == null) {
                return;
            }
            if (LibDataTable.ColumnInTable(valDr, "CodigoPais") && !LibConvert.IsNull(valDr["CodigoPais"])) {
                refMonedaLocal.CodigoPais = valDr["CodigoPais"].ToString();
            }
            if (LibDataTable.ColumnInTable(valDr, "CodigoMoneda") && !LibConvert.IsNull(valDr["CodigoMoneda"])) {
                refMonedaLocal.CodigoMoneda = valDr["CodigoMoneda"].ToString();
            }
            if (LibDataTable.ColumnInTable(valDr, "CodigoMonedaAnt") && !LibConvert.IsNull(valDr["CodigoMonedaAnt"])) {
                refMonedaLocal.CodigoMonedaAnt = valDr["CodigoMonedaAnt"].ToString();
            }
            if (LibDataTable.ColumnInTable(valDr, "FactorDeConversion") && !LibConvert.IsNull(valDr["FactorDeConversion"])) {
                refMonedaLocal.FactorDeConversion = LibConvert.ToDec(valDr["FactorDeConversion"]);
            }
            if (LibDataTable.ColumnInTable(valDr, "NumeroDecimales") && !LibConvert.IsNull(valDr["NumeroDecimales"])) {
                // Numeric and date columns pass through their string form before LibConvert parses
                // them.
                refMonedaLocal.NumeroDecimales = LibConvert.ToInt(valDr["NumeroDecimales"].ToString());
            }
            if (LibDataTable.ColumnInTable(valDr, "VigenteDesde") && !LibConvert.IsNull(valDr["VigenteDesde"])) {
                refMonedaLocal.VigenteDesde = LibConvert.ToDate(valDr["VigenteDesde"].ToString());
            }
            if (LibDataTable.ColumnInTable(valDr, "VigenteHasta") && !LibConvert.IsNull(valDr["VigenteHasta"])) {
                refMonedaLocal.VigenteHasta = LibConvert.ToDate(valDr["VigenteHasta"].ToString());
            }
            if (LibDataTable.ColumnInTable(valDr, "NombreMoneda") && !LibConvert.IsNull(valDr["NombreMoneda"])) {
                refMonedaLocal.NombreMoneda = valDr["NombreMoneda"].ToString();
            }
            if (LibDataTable.ColumnInTable(valDr, "NombreMonedaAnt") && !LibConvert.IsNull(valDr["NombreMonedaAnt"])) {
                refMonedaLocal.NombreMonedaAnt = valDr["NombreMonedaAnt"].ToString();
            }
            if (LibDataTable.ColumnInTable(valDr, "SimboloMoneda") && !LibConvert.IsNull(valDr["SimboloMoneda"])) {
                refMonedaLocal.SimboloMoneda = valDr["SimboloMoneda"].ToString();
            }
            if (LibDataTable.ColumnInTable(valDr, "SimboloMonedaAnt") && !LibConvert.IsNull(valDr["SimboloMonedaAnt"])) {
                refMonedaLocal.SimboloMonedaAnt = valDr["SimboloMonedaAnt"].ToString();
            }
        }

        /// <summary>
        /// An empty code gives false without searching. Otherwise any code present in the country's
        /// table counts, whatever its dates, and the found row replaces the working record.
        /// </summary>
        public static bool EsMonedaLocalDelPais(string valCodigoMoneda) {
            bool vResult = false;
            if (LibString.Len(valCodigoMoneda) > 0) {
                vResult = FindByKey(valCodigoMoneda);
            }
            return vResult;
        }

        /// <summary>
        /// Default label name. The overloads that take a suffix build names with the same lblDyn
        /// prefix.
        /// </summary>
        public static string NombreEtiquetaMoneda() {
            return "lblDynMonedaLocal";
        }

        /// <summary>
        /// No currency at the date gives Black. A code that differs from the previous code gives
        /// GreenYellow, and an equal code gives Yellow. Each CodigoMoneda call reruns the lookup,
        /// and any exception yields the default.
        /// </summary>
        private static Color ForeColor(DateTime valFecha) {
            Color vResult = Color.Black;
            try {
                if (LibString.Len(CodigoMoneda(valFecha)) == 0) {
                    vResult = Color.Black;
                } else if (!LibString.S1IsEqualToS2(CodigoMoneda(valFecha), CodigoMonedaAnt(valFecha))) {
                    vResult = Color.GreenYellow;
                } else {
                    vResult = Color.Yellow;
                }
            } catch {
            }
            return vResult;
        }

        /// <summary>
        /// Same three cases as ForeColor, mapped to White, Teal and DarkRed. After a currency
        /// change the label reads GreenYellow on Teal.
        /// </summary>
        private static Color BackColor(DateTime valFecha) {
            Color vResult = Color.White;
            try {
                if (LibString.Len(CodigoMoneda(valFecha)) == 0) {
                    vResult = Color.White;
                } else if (!LibString.S1IsEqualToS2(CodigoMoneda(valFecha), CodigoMonedaAnt(valFecha))) {
                    vResult = Color.Teal;
                } else {
                    vResult = Color.DarkRed;
                }
            } catch {
            }
            return vResult;
        }

        /// <summary>
        /// Updates the default label only when the currency for the document date differs from the
        /// code stored in its Tag, so repeated calls for dates in the same period leave the label
        /// alone. If no period covers the date, a message is shown and the label keeps its text,
        /// colors and Tag.
        /// </summary>
        public static void EstableceColoresYTextoAEtiquetaMoneda(Control.ControlCollection refControls, DateTime valFechaDelDocumento) {
            Control vCtrl;
            bool vRefresh = false;
            if (LibBaseApi.ControlExists(refControls, NombreEtiquetaMoneda())) {
                // Find also searches nested containers, and the first hit is used.
                vCtrl = refControls.Find(NombreEtiquetaMoneda(), true)[0];
                string vCodigoAsignado = vCtrl.Tag.ToString();
                if (FoundInCurrentValuesOrInRs(valFechaDelDocumento)) {
                    if (!LibString.S1IsEqualToS2(mMonedaDeTrabajo.CodigoMoneda, vCodigoAsignado)) {
                        vRefresh = true;
                    }
                } else {
                    LibMsg.PM("No fue localizada la información de moneda local para el país actual en la fecha " + LibConvert.ToStr(valFechaDelDocumento) + "\nLa información de la variable MonedaLocalActual no fue modificada, por lo tanto, la etiqueta no será modificada.");
                }
                // Text, colors and Tag come from fresh getter calls, each answered from the
                // working record just matched.
                if (vRefresh) {
                    LibBaseApi.SetPromptAndColorsToLabel(vCtrl, NombreMoneda(valFechaDelDocumento), ForeColor(valFechaDelDocumento), BackColor(valFechaDelDocumento));
                    vCtrl.Tag = CodigoMoneda(valFechaDelDocumento);
                }
            }
        }

        /// <summary>
        /// Same refresh rule as the default overload, for a label named lblDyn plus the suffix. It
        /// also sets visibility: the label shows when no currency code is given or the code is in
        /// the country's table, and hides otherwise. Visibility is set even when the text is not
        /// refreshed.
        /// </summary>
        public static void EstableceColoresYTextoAEtiquetaMoneda(Control.ControlCollection refControls, DateTime valFechaDelDocumento, string valCodigoMoneda, string valNombreEtiquetaSinPrefijo) {
            Control vCtrl;
            bool vRefresh = false;
            bool vVisible = false;
            string vCodigoAsignado = "";
            string vNombreEtiqueta = "";
            if (LibString.Len(valCodigoMoneda) == 0) {
                vVisible = true;
            } else if (EsMonedaLocalDelPais(valCodigoMoneda)) {
                vVisible = true;
            }
            if (LibString.Len(valNombreEtiquetaSinPrefijo) == 0) {
                vNombreEtiqueta = NombreEtiquetaMoneda();
            } else {
                vNombreEtiqueta = "lblDyn" + valNombreEtiquetaSinPrefijo;
            }
            if (LibBaseApi.ControlExists(refControls, vNombreEtiqueta)) {
                vCtrl = refControls.Find(vNombreEtiqueta, true)[0];
                vCodigoAsignado = vCtrl.Tag.ToString();
                if (FoundInCurrentValuesOrInRs(valFechaDelDocumento)) {
                    if (!LibString.S1IsEqualToS2(mMonedaDeTrabajo.CodigoMoneda, vCodigoAsignado)) {
                        vRefresh = true;
                    }
                } else {
                    LibMsg.PM("No fue localizada la información de moneda local para el país actual en la fecha " + LibConvert.ToStr(valFechaDelDocumento) + "\nLa información de la variable MonedaLocalActual no fue modificada, por lo tanto, la etiqueta no será modificada.");
                }
                if (vRefresh) {
                    LibBaseApi.SetPromptAndColorsToLabel(vCtrl, NombreMoneda(valFechaDelDocumento), ForeColor(valFechaDelDocumento), BackColor(valFechaDelDocumento));
                    vCtrl.Tag = CodigoMoneda(valFechaDelDocumento);
                }
                vCtrl.Visible = vVisible;
            }
        }

        /// <summary>
        /// Adds the default label at the given position and fills it unconditionally. When no
        /// period covers the date, the label gets empty text, black on white, and an empty Tag, so
        /// a later refresh call treats any found code as a change.
        /// </summary>
        public static void AgregaEtiquetaDeMoneda(Control.ControlCollection refControls, int valTop, int valLeft, DateTime valFechaDelDocumento) {
            LibBaseApi.AddLabel(refControls, NombreEtiquetaMoneda(), false, valTop, valLeft, 128, 16, true, ContentAlignment.MiddleCenter, "", false, 10);
            Control vCtrl = refControls.Find(NombreEtiquetaMoneda(), true)[0];
            LibBaseApi.SetPromptAndColorsToLabel(vCtrl, NombreMoneda(valFechaDelDocumento), ForeColor(valFechaDelDocumento), BackColor(valFechaDelDocumento));
            vCtrl.Tag = CodigoMoneda(valFechaDelDocumento);
        }

        /// <summary>
        /// Same as the overload above, but with a name built from the suffix, falling back to the
        /// default name when the suffix is empty.
        /// </summary>
        public static void AgregaEtiquetaDeMoneda(Control.ControlCollection refControls, int valTop, int valLeft, DateTime valFechaDelDocumento, string valNombreEtiquetaSinPrefijo) {
            Control vCtrl;
            string vNombreEtiqueta = "";
            if (LibString.Len(valNombreEtiquetaSinPrefijo) == 0) {
                vNombreEtiqueta = NombreEtiquetaMoneda();
            } else {
                vNombreEtiqueta = "lblDyn" + valNombreEtiquetaSinPrefijo;
            }
            LibBaseApi.AddLabel(refControls, vNombreEtiqueta, false, valTop, valLeft, 128, 16, true, ContentAlignment.MiddleCenter, "", false, 10);
            vCtrl = refControls.Find(vNombreEtiqueta, true)[0];
            LibBaseApi.SetPromptAndColorsToLabel(vCtrl, NombreMoneda(valFechaDelDocumento), ForeColor(valFechaDelDocumento), BackColor(valFechaDelDocumento));
            vCtrl.Tag = CodigoMoneda(valFechaDelDocumento);
        }
        /// <summary>
        /// Divides when reverting and multiplies otherwise, then hands the result to LibMath for
        /// the decimals step. For example, 1500 times 0.001 gives 1.5 before that step.
        /// </summary>
        private static decimal MultiplyValueByFactorAndRound(decimal valValue, decimal valConversionFactor, int valDecimals,
                                                            bool valRevertConversion, bool valPowUp) {
            decimal vResult = 0;
            if (valRevertConversion) {
                vResult = LibMath.PowNDecimalsAndTruncValue(valValue / valConversionFactor, valDecimals, valPowUp);
            } else {
                vResult = LibMath.PowNDecimalsAndTruncValue(valValue * valConversionFactor, valDecimals, valPowUp);
            }
            return vResult;
        }

        /// <summary>
        /// A decimals value of -1 means use the currency's own NumeroDecimales.
        /// </summary>
        public static decimal ConvierteMontoALaFecha(decimal valMonto, DateTime valFecha) {
            return ConvierteMontoALaFecha(valMonto, valFecha, -1, false);
        }

        public static decimal ConvierteMontoALaFecha(decimal valMonto, DateTime valFecha, bool valPowUp) {
            return ConvierteMontoALaFecha(valMonto, valFecha, -1, valPowUp);
        }

        /// <summary>
        /// Converts with the single factor of the period covering valFecha. CodigoMoneda runs the
        /// lookup and leaves that period in the working record, which the next lines read directly,
        /// so no call that replaces it may run in between. An override of 0 to 14 decimals replaces
        /// the currency's count; any other value, such as -1, keeps it. With no period at the date,
        /// the amount is returned as is.
        /// </summary>
        public static decimal ConvierteMontoALaFecha(decimal valMonto, DateTime valFecha, int valDecimalDigits, bool valPowUp) {
            string vCodigoMonedaLocal = "";
            decimal vResult;
            int vDecimalDigitsSelected = -1;
            vCodigoMonedaLocal = CodigoMoneda(valFecha);
            if (LibString.Len(vCodigoMonedaLocal) > 0) {
                vDecimalDigitsSelected = mMonedaDeTrabajo.NumeroDecimales;
                if (valDecimalDigits >= 0 && valDecimalDigits < 15) {
                    vDecimalDigitsSelected = valDecimalDigits;
                }
                vResult = MultiplyValueByFactorAndRound(valMonto, mMonedaDeTrabajo.FactorDeConversion, vDecimalDigitsSelected, false, valPowUp);
            } else {
                vResult = valMonto;
            }
            return vResult;
        }

        public static decimal ConvierteMontoSiAplica(string valCodigoMonedaDestino, decimal valMonto, DateTime valFechaDocumentoDeOrigen) {
            return ConvierteMontoSiAplica(valCodigoMonedaDestino, valMonto, valFechaDocumentoDeOrigen, false);
        }

        /// <summary>
        /// The source currency is the one in force at the source document's date. ConvierteMonto
        /// then bridges it to the destination code.
        /// </summary>
        public static decimal ConvierteMontoSiAplica(string valCodigoMonedaDestino, decimal valMonto, DateTime valFechaDocumentoDeOrigen, bool valPowUp) {
            string vCodigoMonedaLocalFechaOrigen = CodigoMoneda(valFechaDocumentoDeOrigen);
            decimal vResult = ConvierteMonto(vCodigoMonedaLocalFechaOrigen, valCodigoMonedaDestino, valMonto, valPowUp);
            return vResult;
        }

        //Convierte el monto que está en valCodigoMonedaDeOrigen a valCodigoMonedaDestino
        private static decimal ConvierteMonto(string valCodigoMonedaDeOrigen, string valCodigoMonedaDestino, decimal valMonto, bool valPowUp) {
            decimal vResult = 0;
            // vMonedaDestinoAFiltrarPorVigenciaDesde receives the source row and
            // vMonedaDestinoAFiltrarPorVigenciaHasta the destination row. Both are copied out
            // because each FindByKey overwrites the working record.
            clsLocalCurrency vMonedaDestinoAFiltrarPorVigenciaDesde = new clsLocalCurrency();
            clsLocalCurrency vMonedaDestinoAFiltrarPorVigenciaHasta = new clsLocalCurrency();
            // A zero amount returns 0 and an equal code returns the amount. A missing source or
            // destination row returns the amount unchanged.
            if (valMonto != 0) {
                if (LibString.S1IsEqualToS2(valCodigoMonedaDeOrigen, valCodigoMonedaDestino)) {
                    vResult = valMonto;
                } else if (FindByKey(valCodigoMonedaDeOrigen)) {
                    mMonedaDeTrabajo.CopyTo(vMonedaDestinoAFiltrarPorVigenciaDesde);
                    if (FindByKey(valCodigoMonedaDestino)) {
                        mMonedaDeTrabajo.CopyTo(vMonedaDestinoAFiltrarPorVigenciaHasta);
                        bool vIsRevert;
                        string vSqlWhere;
                        // Chooses the direction by period order. Take rows P1, P2, P3 in time.
                        // With source P1 and destination P3, rows starting after P1 ends up to
                        // P3's start are selected, which are P2 and P3, and the amount is
                        // multiplied by their factors. With source P3 and destination P1, the same
                        // two rows are selected and the amount is divided instead.
                        if (LibDate.F1IsGreaterThanF2(vMonedaDestinoAFiltrarPorVigenciaHasta.VigenteDesde, vMonedaDestinoAFiltrarPorVigenciaDesde.VigenteHasta)) {
                            vSqlWhere = "VigenteDesde > " + LibDb.Sql.ToSqlValue(vMonedaDestinoAFiltrarPorVigenciaDesde.VigenteHasta) + " AND VigenteDesde <= " + LibDb.Sql.ToSqlValue(vMonedaDestinoAFiltrarPorVigenciaHasta.VigenteDesde);
                            vIsRevert = false;
                        } else {
                            vSqlWhere = "VigenteDesde > " + LibDb.Sql.ToSqlValue(vMonedaDestinoAFiltrarPorVigenciaHasta.VigenteHasta) + " AND VigenteDesde <= " + LibDb.Sql.ToSqlValue(vMonedaDestinoAFiltrarPorVigenciaDesde.VigenteDesde);
                            vIsRevert = true;
                        }
                        // Accumulated mode: all factors are combined and the amount is rounded
                        // once.
                        vResult = Convertir(valMonto, mDtMoneda, vSqlWhere, vIsRevert, false, valPowUp);
                    } else {
                        vResult = valMonto;
                    }
                } else {
                    LibMsg.PM("no la encontre");
                    vResult = valMonto;
                }
            }
            return vResult;
        }

        /// <summary>
        /// Walks the rows matching valFilter, in reverse order when reverting. It either rounds
        /// after each factor, or multiplies all factors into vAcFactor and rounds once with the
        /// decimals of the last row visited; factors 0.001 and 0.01 combine to 0.00001. An empty
        /// table returns the value unchanged, while a filter that matches no row returns 0. Every
        /// visited row is written into the working record, so the last one stays there afterwards.
        /// </summary>
        private static decimal Convertir(decimal valValue, DataTable valDt, string valFilter, bool valRevert,
                                        bool valBuildByCalculatingEachOne, bool valPowUp) {
            bool vRowInTable = false;
            decimal vResult = 0;
            int vDecimals = 2;
            decimal vAcFactor = 1;
            vRowInTable = LibDataTable.DataTableHasRows(valDt);
            if (vRowInTable) {
                int vI;
                DataRow[] vRows = valDt.Select(valFilter);
                if (LibDataTable.RowCount(vRows) > 0) {
                    vResult = valValue;
                    if (valRevert) {
                        vI = vRows.Length - 1;
                        for (var vIAux = vI; vIAux >= 0; vIAux--) {
                            DataRow vRow = vRows[vIAux];
                            SetValuesWithRow(mMonedaDeTrabajo, vRow);
                            if (valBuildByCalculatingEachOne) {
                                vResult = MultiplyValueByFactorAndRound(vResult, mMonedaDeTrabajo.FactorDeConversion, mMonedaDeTrabajo.NumeroDecimales, valRevert, valPowUp);
                            } else {
                                vAcFactor *= mMonedaDeTrabajo.FactorDeConversion;
                                vDecimals = mMonedaDeTrabajo.NumeroDecimales;
                            }
                        }
                    } else {
                        foreach (DataRow vRow in vRows) {
                            SetValuesWithRow(mMonedaDeTrabajo, vRow);
                            if (valBuildByCalculatingEachOne) {
                                vResult = MultiplyValueByFactorAndRound(vResult, mMonedaDeTrabajo.FactorDeConversion, mMonedaDeTrabajo.NumeroDecimales, valRevert, valPowUp);
                            } else {
                                vAcFactor *= mMonedaDeTrabajo.FactorDeConversion;
                                vDecimals = mMonedaDeTrabajo.NumeroDecimales;
                            }
                        }
                    }
                    // In accumulated mode, vDecimals holds the last visited row's count: the final
                    // row going forward, the first row when reverting.
                    if (!valBuildByCalculatingEachOne) {
                        vResult = MultiplyValueByFactorAndRound(vResult, vAcFactor, vDecimals, valRevert, valPowUp);
                    }
                }
            } else {
                vResult = valValue;
            }
            return vResult;
        }

        /// <summary>
        /// Builds the SQL form of the decimal conversion. A factor of exactly 1 returns the
        /// expression untouched, with no rounding wrapper.
        /// </summary>
        private static string SqlMultiplyValueByFactorAndRound(string valValueExpression, decimal valConversionFactor, int valDecimals,
                                                                bool valRevertConversion, bool valPowUp) {
            string vResult = "";
            string vOperator = " * ";
            if (valConversionFactor == 1) {
                vResult = valValueExpression;
            } else {
                if (valRevertConversion) {
                    vOperator = " / ";
                }
                vResult = LibDb.Sql.SqlPowNDecAndTruncValue("(" + valValueExpression + vOperator + LibDb.Sql.ToSqlValue(valConversionFactor) + ")", valDecimals, valPowUp);
                //Invierte el signo en caso de que el resultado de este calculo sea un número negativo.
                vResult = LibDb.Sql.IIF(valValueExpression + " < 0 ", " (" + vResult + " * -1) ", vResult, true);
            }
            return vResult;
        }

        public static string SqlConvierteMontoSiAplica(string valCodigoMonedaDestino, string valSqlExpressionMonto, string valSqlExpressionFechaDocumentoDeOrigen) {
            return SqlConvierteMontoSiAplica(valCodigoMonedaDestino, valSqlExpressionMonto, valSqlExpressionFechaDocumentoDeOrigen, false);
        }

        /// <summary>
        /// Builds a SQL CASE that moves an amount, dated by a column expression, into the
        /// destination currency's period. Zero stays 0. A date before that period multiplies by
        /// every factor other than 1 from the first table row through the destination row. A date
        /// after it divides by those factors from the last row back to the destination row. The
        /// amount itself is listed last, for dates inside the period. A fixed date value or an
        /// unknown destination returns the amount expression unchanged.
        /// </summary>
        public static string SqlConvierteMontoSiAplica(string valCodigoMonedaDestino, string valSqlExpressionMonto, string valSqlExpressionFechaDocumentoDeOrigen, bool valPowUp) {
            string vResult = "";
            clsLocalCurrency vMonedaBase = new clsLocalCurrency();
            string vValTrue, vValFalse, vSqlWheres, vCondiciones;
            bool vProcesar = true;
            if (LibDb.Sql.SqlExpressionItsAFixedValueDate(valSqlExpressionFechaDocumentoDeOrigen)) {
                LibMsg.PM("La función SQLConvierteMontoSiAplica usa " +
                                " comparación de fechas por valor fijo, por lo tanto debe proporcionar valSqlExpressionFechaDocumentoDeOrigen " +
                                "como una expresión de TIPO Campo. Se devolverá la expresión intacta. Corrija");
                vProcesar = false;
            }
            if (vProcesar) {
                if (FindByKey(valCodigoMonedaDestino)) {
                    mMonedaDeTrabajo.CopyTo(vMonedaBase);
                    vValTrue = CiclaYArmaLaFormulaSQL(mDtMoneda, false, valSqlExpressionMonto, vMonedaBase.VigenteHasta, false, valPowUp);
                    vValFalse = CiclaYArmaLaFormulaSQL(mDtMoneda, true, valSqlExpressionMonto, vMonedaBase.VigenteHasta, false, valPowUp);
                    // Conditions and values are joined with the standard separator and split back
                    // into parallel lists for CaseIf, so their order must stay in step.
                    vSqlWheres = "(" + valSqlExpressionMonto + " = 0) " + LibText.StandardSeparator();
                    vSqlWheres = vSqlWheres + valSqlExpressionFechaDocumentoDeOrigen + " < " + LibDb.Sql.ToSqlValue(vMonedaBase.VigenteDesde) + LibText.StandardSeparator();
                    vSqlWheres = vSqlWheres + valSqlExpressionFechaDocumentoDeOrigen + " > " + LibDb.Sql.ToSqlValue(vMonedaBase.VigenteHasta) + LibText.StandardSeparator();
                    vCondiciones = " 0 " + LibText.StandardSeparator();
                    vCondiciones = vCondiciones + vValTrue + LibText.StandardSeparator();
                    vCondiciones = vCondiciones + vValFalse + LibText.StandardSeparator();
                    vCondiciones = vCondiciones + valSqlExpressionMonto + LibText.StandardSeparator();
                    vResult = LibDb.Sql.CaseIf(LibString.Split(vSqlWheres, LibText.StandardSeparator()), LibString.Split(vCondiciones, LibText.StandardSeparator()), "");
                } else {
                    vResult = valSqlExpressionMonto;
                }
            } else {
                vResult = valSqlExpressionMonto;
            }
            return vResult;
        }

        public static string SqlConvierteMontoALaFecha(string valSqlExprMonto, string valSqlFieldFecha, bool valRevertConversion) {
            return SqlConvierteMontoALaFecha(valSqlExprMonto, valSqlFieldFecha, valRevertConversion, -1, false);
        }

        public static string SqlConvierteMontoALaFecha(string valSqlExprMonto, string valSqlFieldFecha, bool valRevertConversion, bool valPowUp) {
            return SqlConvierteMontoALaFecha(valSqlExprMonto, valSqlFieldFecha, valRevertConversion, -1, valPowUp);
        }

        /// <summary>
        /// Produces one CASE branch per table row: when the date column falls in that row's period,
        /// the amount is converted with that row's factor. A leading branch handles zero, and the
        /// plain amount is listed last. With two rows, the conditions are zero, period 1 and period
        /// 2, and the values are 0, converted 1, converted 2 and the amount. A row with factor 1
        /// adds a branch that returns the amount unchanged.
        /// </summary>
        public static string SqlConvierteMontoALaFecha(string valSqlExprMonto, string valSqlFieldFecha, bool valRevertConversion, int valDecimalDigits, bool valPowUp) {
            string vResult = "";
            string vFormulaTrue, vFormulaFalse;
            clsLocalCurrency vMonedaActual = new clsLocalCurrency();
            vFormulaTrue = "(" + valSqlExprMonto + " = 0) " + LibText.StandardSeparator();
            vFormulaFalse = " 0 " + LibText.StandardSeparator();
            bool vProcesar = false;
            int vDecimals;
            vProcesar = LibDataTable.DataTableHasRows(mDtMoneda);
            // This check runs after the row check and can only turn processing off.
            if (LibDb.Sql.SqlExpressionItsAFixedValueDate(valSqlFieldFecha)) {
                LibMsg.PM("La función fSQLConvierteMontoALaFecha usa " +
                                " gUtilSQL.DfSQLDateValueBetween, por lo tanto debe proporcionar valSqlFieldFecha " +
                                "como una expresión de TIPO Campo. Se devolverá la expresión intacta. Corrija");
                vProcesar = false;
            }
            if (vProcesar) {
                foreach (DataRow vRow2 in mDtMoneda.Rows) {
                    SetValuesWithRow(vMonedaActual, vRow2);
                    vDecimals = vMonedaActual.NumeroDecimales;
                    // An override of 0 to 14 decimals replaces each row's own count.
                    if (valDecimalDigits >= 0 && valDecimalDigits < 15) {
                        vDecimals = valDecimalDigits;
                    }
                    vFormulaTrue = vFormulaTrue + "(" + LibDb.Sql.SqlDateValueBetween("", valSqlFieldFecha, vMonedaActual.VigenteDesde, vMonedaActual.VigenteHasta) + ")" + LibText.StandardSeparator();
                    vFormulaFalse = vFormulaFalse + SqlMultiplyValueByFactorAndRound(valSqlExprMonto, vMonedaActual.FactorDeConversion, vDecimals, valRevertConversion, valPowUp) + LibText.StandardSeparator();
                }
                vFormulaFalse = vFormulaFalse + valSqlExprMonto + LibText.StandardSeparator();
                vResult = LibDb.Sql.CaseIf(LibString.Split(vFormulaTrue, LibText.StandardSeparator()), LibString.Split(vFormulaFalse, LibText.StandardSeparator()), "");
            } else {
                vResult = valSqlExprMonto;
            }
            return vResult;
        }

        /// <summary>
        /// Walks rows forward, or backward when reverting, skipping rows with factor 1. It stops
        /// after the row whose VigenteHasta equals valFechaHastaMonedaDestino, including that row;
        /// with no equal row it walks the whole table. In accumulated mode the factors are
        /// multiplied and one rounding wrapper is built with the last applied row's decimals. If
        /// every row had factor 1, the product stays 1 and the expression comes back unwrapped.
        /// </summary>
        private static string CiclaYArmaLaFormulaSQL(DataTable valDt, bool valRevert, string valSqlExprMonto, DateTime valFechaHastaMonedaDestino,
                                                        bool valBuildByCalculatingEachOne, bool valPowUp) {
            clsLocalCurrency vMonedaDestino = new clsLocalCurrency();
            string vResult;
            decimal vAcFactor = 1;
            int vDecimals = 2;
            vResult = valSqlExprMonto;
            if (valRevert) {
                int vI = valDt.Rows.Count - 1;
                for (var vIAux = vI; vIAux >= 0; vIAux--) {
                    DataRow vRow = valDt.Rows[vIAux];
                    SetValuesWithRow(vMonedaDestino, vRow);
                    if (vMonedaDestino.FactorDeConversion != 1) {
                        if (valBuildByCalculatingEachOne) {
                            vResult = SqlMultiplyValueByFactorAndRound(vResult, vMonedaDestino.FactorDeConversion, vMonedaDestino.NumeroDecimales, valRevert, valPowUp);
                        } else {
                            vAcFactor *= vMonedaDestino.FactorDeConversion;
                            vDecimals = vMonedaDestino.NumeroDecimales;
                        }
                    }
                    // Exact date equality; the destination's VigenteHasta was read from this same
                    // table, so its row is the stopping point.
                    if (vMonedaDestino.VigenteHasta == valFechaHastaMonedaDestino) {
                        break;
                    }
                }
            } else {
                foreach (DataRow vRow in valDt.Rows) {
                    SetValuesWithRow(vMonedaDestino, vRow);
                    if (vMonedaDestino.FactorDeConversion != 1) {
                        if (valBuildByCalculatingEachOne) {
                            vResult = SqlMultiplyValueByFactorAndRound(vResult, vMonedaDestino.FactorDeConversion, vMonedaDestino.NumeroDecimales, valRevert, valPowUp);
                        } else {
                            vAcFactor *= vMonedaDestino.FactorDeConversion;
                            vDecimals = vMonedaDestino.NumeroDecimales;
                        }
                    }
                    if (vMonedaDestino.VigenteHasta == valFechaHastaMonedaDestino) {
                        break;
                    }
                }
            }
            if (!valBuildByCalculatingEachOne) {
                vResult = SqlMultiplyValueByFactorAndRound(vResult, vAcFactor, vDecimals, valRevert, valPowUp);
            }
            return vResult;
        }
        #endregion
    }
}
