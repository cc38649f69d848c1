/*
 * Groups static helpers; the private constructor means the class is used only through them.
 * Several read company-wide state from clsCompaniaActual and clsParametrosGeneralesActual. The
 * fiscal year follows the company's closing day and month, and the tax formula follows its
 * TipoDeTarifa. The RedondearImpuestoAPagar flag switches amounts, single grid cells or whole
 * Currency columns between whole-unit rounding or truncation and two-decimal truncation. Other
 * helpers compare dates against fixed limits, build the matching messages, read currency validity
 * dates and split text into fixed-width pieces.
 */
using System;
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.DB;
using Der;
using Cyretra.Adm.Brl.GestionAdministrativa.Moneda;

   public class clsLibDer {
      private clsLibDer() {
      }
      #region Metodos Utilitarios
      /// <summary>
      /// Logs the deprecation through LibMsg.Deprecated, naming the LibDb replacement, and still
      /// performs the conversion by delegating to LibDb.
      /// </summary>
      public static void ChangeColumnsDataTypeFromMoneyToDecimalInAllProgramTables(string valProgramInitials) {
         LibMsg.Deprecated("clsLibDer.ChangeColumnsDataTypeFromMoneyToDecimalInAllProgramTables", "LibDb.Db.ChangeColumnsDataTypeFromMoneyToDecimalInAllProgramTables");
         LibDb.Db.ChangeColumnsDataTypeFromMoneyToDecimalInAllTables(valProgramInitials);
      }
      
      /// <summary>
      /// Moves the end date forward one day and back one year to get the earliest start that still
      /// spans at most a year, and returns true only when the start is before it. E.g. an end on 31
      /// Dec of year N gives 1 Jan of N, so a start on 1 Jan N is false and one on 31 Dec of N-1 is
      /// true.
      /// </summary>
      public static bool LaDistanciaEntreDosFechasEsMayorQueUnAno(DateTime valFechaInicio, DateTime valFechaFin) {
         bool retValue = false;
         DateTime tempDate = valFechaFin;
         tempDate = tempDate.AddDays(1);
         tempDate = tempDate.AddYears(-1);
         if (LibDate.F1IsLessThanF2(valFechaInicio, tempDate)) {
            retValue = true;
         }
         return retValue;
      }
      public static string MensajeDistanciaMayorQueUnAno(DateTime valFechaInicio, DateTime valFechaFin) {
         return "Entre la fecha de inicio del ejercicio gravable (" + LibConvert.ToStr(valFechaInicio, "dd/MM/yyyy")
                 + ") y la final (" + LibConvert.ToStr(valFechaFin, "dd/MM/yyyy")
                 + ") hay más de un año.\nVerifique por favor.";
      }

      /// <summary>
      /// The end date is the company's closing day and month in valAno, and the start is the day
      /// after it, one year earlier. E.g. a close on 30 Jun gives 1 Jul of valAno-1 to 30 Jun of
      /// valAno. The DateTime constructor throws when the closing day does not exist in valAno,
      /// such as 29 Feb in a non-leap year.
      /// </summary>
      public static void DeterminaFechasDelEjercicio(ref DateTime refFechaDesde, ref DateTime refFechaHasta, int valAno) {
         int diaCierre = clsCompaniaActual.DiaDeCierre;
         int mesCierre = clsCompaniaActual.MesDeCierre;
         // In leap years a close on 28 Feb moves to 29 Feb, so a leap valAno yields 1 Mar of
         // valAno-1 to 29 Feb of valAno.
         if (DateTime.IsLeapYear(valAno) && mesCierre == 2 && diaCierre == 28) {
            diaCierre = 29;
         }

         refFechaHasta = new DateTime(valAno, mesCierre, diaCierre);

         // A close on 31 Dec gets 1 Jan of the same year directly, the same start the general
         // branch would produce.
         if (diaCierre == 31 && mesCierre == 12) {
            refFechaDesde = new DateTime(valAno, 1, 1);
         } else {
            refFechaDesde = refFechaHasta;
            refFechaDesde = refFechaDesde.AddDays(1);
            refFechaDesde = refFechaDesde.AddYears(-1);
            if (!DateTime.IsLeapYear(refFechaDesde.Year)
                && refFechaDesde.Month == 2
                && refFechaDesde.Day == 29) {
               refFechaDesde = new DateTime(refFechaDesde.Year, refFechaDesde.Month, 28);
            }
         }
      }

      /// <summary>
      /// Runs the DateTime overload on the pickers' current values and writes both results back;
      /// the incoming values do not change the result.
      /// </summary>
      public static void DeterminaFechasDelEjercicio(DateTimePicker refFechaDesde, DateTimePicker refFechaHasta, int valAno) {
         DateTime tempDate1;
         DateTime tempDate2;
         tempDate1 = refFechaDesde.Value;
         tempDate2 = refFechaHasta.Value;

         DeterminaFechasDelEjercicio(ref tempDate1, ref tempDate2, valAno);

         refFechaDesde.Value = tempDate1;
         refFechaHasta.Value = tempDate2;
      }

      /// <summary>
      /// Only the start picker is updated: refFechaHasta is a by-value copy, so the end date
      /// computed inside is dropped on return.
      /// </summary>
      public static void DeterminaFechasDelEjercicio(ref DateTimePicker refFechaDesde, DateTime refFechaHasta, int valAno) {
         DateTime tempDate = refFechaDesde.Value;

         DeterminaFechasDelEjercicio(ref tempDate, ref refFechaHasta, valAno);
         refFechaDesde.Value = tempDate;
      }

      /// <summary>
      /// Creates a new clsIpcNav on each call and returns its percentage unchanged.
      /// </summary>
      public static decimal BuscaPorcentajeIPC(DateTime valFechaInicial, DateTime valFechaRevalorizacion) {
         clsIpcNav ipcNav = new clsIpcNav();
         decimal retValue = ipcNav.BuscaPorcentajeIpc(valFechaInicial, valFechaRevalorizacion);
         return retValue;
      }

      /// <summary>
      /// With RedondearImpuestoAPagar set, the amount is rounded to whole units; otherwise it is
      /// truncated to two decimals. E.g. 1234.567 gives 1235 or 1234.56.
      /// </summary>
      public static decimal ValorRedondeadoOTruncado(decimal valValue) {
         decimal retValue = 0;

         if (clsParametrosGeneralesActual.RedondearImpuestoAPagar) {
            retValue = LibMath.RoundToNDecimals(valValue, 0);
         } else {
            retValue = LibMath.TruncToNDecimals(valValue, 2);
         }
         return retValue;
      }

      /// <summary>
      /// Picks the formula from the company's TipoDeTarifa. TarifaN2 and TarifaN1 go through the
      /// matching table lookup in clsLeyActual for the period and currency; any other type applies
      /// PorcentajeTarifa3 as a flat rate, e.g. 10000 × 15 / 100 = 1500. A negative result from any
      /// branch is returned as 0.
      /// </summary>
      public static decimal CalculaElValorSegunTablaNueva(decimal valImpDelEjercicio, DateTime valFechaDesde, DateTime valFechaHasta, string valMonedaPlanilla) {
         decimal impDetNivRen = 0;
         if (clsCompaniaActual.TipoDeTarifa == eTipoDeTarifa.TarifaN2) {
            impDetNivRen = clsLeyActual.DeterminaNivelDeRentaTablaTarifaDosDeFecha(valImpDelEjercicio, valFechaDesde, valFechaHasta, valMonedaPlanilla);
         } else if (clsCompaniaActual.TipoDeTarifa == eTipoDeTarifa.TarifaN1) {
            impDetNivRen = clsLeyActual.DeterminaNivelDeRentaTablaTarifaUnoDeFecha(valImpDelEjercicio, valFechaDesde, valFechaHasta, valMonedaPlanilla);
         } else {
            impDetNivRen = valImpDelEjercicio * clsCompaniaActual.PorcentajeTarifa3 / 100;
         }
         if (impDetNivRen < 0) {
            impDetNivRen = 0;
         }
         return impDetNivRen;
      }

      /// <summary>
      /// Lower limit shared by DateIsLessThanMinDateAllowed and the text of
      /// MessageDateRestrictionLeyOld, so both change together.
      /// </summary>
      public static DateTime MinDateAllowed() {
         return new DateTime(1999, 10, 5);
      }

      public static bool DateIsLessThanMinDateAllowed(DateTime valFecha, bool valShowMessage) {
         return LibDate.F1IsLessThanF2(valFecha, MinDateAllowed());
      }

      public static DateTime FechaDerogacionIAE() {
         return new DateTime(2004, 08, 31);
      }

      /// <summary>
      /// Builds the text only, showing the value FechaDerogacionIAE returns; the comparison is left
      /// to the caller.
      /// </summary>
      public static string LaFechaNoPuedeSerMayorQueLaFechaDerogacionIAE(DateTime valFechaInicio) {
         return "La fecha de inicio del ejercicio gravable ("
                   + LibConvert.ToStr(valFechaInicio, "dd/MM/yyyy")
                   + ") no puede ser mayor que la Fecha de Derogación del Impuesto  a los Activos Empresariales ("
                   + LibConvert.ToStr(FechaDerogacionIAE(), "dd/MM/yyyy") + ").";
      }

      public static string MessageDateRestrictionLeyOld() {
         return "La versión Windows del programa Declaración Electronica de Rentas no maneja Leyes Anteriores al Año 1999"
               + ", por lo tanto sólo pueden introducirse fechas posteriores al día "
               + LibConvert.ToStr(MinDateAllowed(), "dd/MM/yyyy");
      }

      /// <summary>
      /// Cuts valText into valRowCount pieces of valRowLength characters, piece i starting at
      /// zero-based position i × valRowLength; e.g. length 3 and count 2 take positions 0 to 2 and
      /// 3 to 5. The array always has valRowCount entries whatever the text length; what short or
      /// past-end pieces hold depends on LibString.Mid.
      /// </summary>
      public static string[] ToStringArray(string valText, int valRowCount, int valRowLength) {
         string[] retValue = new string[valRowCount];
         int charPos = 0;

         for (int i = 0; i < valRowCount; i++) {
            retValue[i] = LibString.Mid(valText, charPos, valRowLength);
            charPos = charPos + valRowLength;
         }
         return retValue;
      }

      public static bool DeseaImprimirLaPlanilla(string valCualPlanilla) {
         return LibMsg.YesNoMsg("¿Desea imprimir la planilla " + valCualPlanilla + "?", "Imprimir Planilla");
      }

      /// <summary>
      /// Checks the tariff type first and compares PorcentajeTarifa3 only when that type is
      /// TarifaN3. The first mismatch found names the field in the optional message, and true means
      /// the given values match the current company's.
      /// </summary>
      public static bool LaTarifaYElPorcentajeTarifa3SonIgualesALosDeLaCiaActual(eTipoDeTarifa valTipoDeTarifaAChequear, decimal valPorcentajeTarifa3AChequear,
                                                                                 string valCualPlanilla, bool valShowMessage) {
         bool result = false;
         string campo = "";

         if (valTipoDeTarifaAChequear != clsCompaniaActual.TipoDeTarifa) {
            campo = "Tipo de Tarifa";
         } else if (valTipoDeTarifaAChequear == eTipoDeTarifa.TarifaN3 &&
                    valPorcentajeTarifa3AChequear != clsCompaniaActual.PorcentajeTarifa3) {
            campo = "Porcentaje Tarifa 3";
         } else {
            result = true;
         }

         if (valShowMessage && !result) {
            LibMsg.Information("La planilla " + valCualPlanilla + " debe ser recalculada ya que el valor de "
                                 + campo + " para el "+ clsCompaniaActual.PromptCompania + " actual ha sido modificado desde la última vez que actualizó esta planilla.\n\n"
                                 + "Debe seleccionar la opción Modificar en el menú actual.\n\nEste proceso será cancelado.", valCualPlanilla);
         }
         return result;
      }

      /// <summary>
      /// The target method is found on LibDefGen.MainForm by its name string, so renaming that form
      /// method is not caught at compile time.
      /// </summary>
      public static void EjecutaProcesosPostEscogerCompania() {
         LibBaseApi.InvokeMethod(LibDefGen.MainForm, "ProcesoPostEscogerCompania");
      }

      /// <summary>
      /// Splits off the first character and accepts the number when the ten characters after it
      /// pass LibConvert.IsNumeric.
      /// </summary>
      public static bool IsValidoNroNit(string valNroNit) {
         string primerCaracter = "", restoNroNit = "";
         bool result = false;

         primerCaracter = LibString.Mid(valNroNit, 0, 1);
         restoNroNit = LibString.Mid(valNroNit, 1, 10);
         if (LibConvert.IsNumeric(restoNroNit)){
            result = true;
         }
         if (primerCaracter != "" && primerCaracter.StartsWith("0123456789/&%$#:;,.()=?°")){
            result = true;
         }
         return result;
      }
      #endregion
      #region Manejo Monedas
      /// <summary>
      /// Falls back to today's date when the currency code is not found, so callers always get a
      /// date; FechaInicioVigenciaBolivarFuerte does the same.
      /// </summary>
      public static DateTime FechaFinVigenciaBolivar() {
         DateTime fechaFinVigBolivar = LibDate.Today();
         clsMonedaLocalNav navMonedaLocal = new clsMonedaLocalNav();
         if (navMonedaLocal.SearchByCodigoMoneda("VEB", true)) {
            fechaFinVigBolivar = navMonedaLocal.VigenteHasta;
         }
         return fechaFinVigBolivar;
      }

      public static DateTime FechaInicioVigenciaBolivarFuerte() {
         DateTime fechaInicVigBolivarFuerte = LibDate.Today();
         clsMonedaLocalNav navMonedaLocal = new clsMonedaLocalNav();
         if (navMonedaLocal.SearchByCodigoMoneda("VEF", true)) {
            fechaInicVigBolivarFuerte = navMonedaLocal.VigenteDesde;
         }
         return fechaInicVigBolivarFuerte;
      }

      /// <summary>
      /// Passes today's date, so the values assigned after loading all local currencies are those
      /// for today.
      /// </summary>
      public static void CargarEnMemoriaMonedaLocal() {
         clsMonedaLocalActual monedaLocalActual = new clsMonedaLocalActual();
         monedaLocalActual.CargarTodasEnMemoriaYAsignarValoresDeLaActual("VE", LibDate.Today());
      }
      #endregion

      /// <summary>
      /// With the flag set, the amount is cut to whole units; otherwise to two decimals. E.g.
      /// 1234.567 gives 1234 or 1234.56, where ValorRedondeadoOTruncado would give 1235 for the
      /// first.
      /// </summary>
      public static decimal ValorTruncado(decimal valValue) {
         decimal retValue = 0;

         if (clsParametrosGeneralesActual.RedondearImpuestoAPagar) {
            retValue = LibMath.TruncToNDecimals(valValue, 0);
         } else {
            retValue = LibMath.TruncToNDecimals(valValue, 2);
         }
         return retValue;
      }

      /// <summary>
      /// Does nothing unless RedondearImpuestoAPagar is set; then the cell's value is read as a
      /// decimal and rounded to whole units in place, so 1234.56 becomes 1235.
      /// </summary>
      public static void RedondearCasilla(Syncfusion.Windows.Forms.Grid.GridControl refGrid, int valFila, int valCol) {
         if (clsParametrosGeneralesActual.RedondearImpuestoAPagar) {
            refGrid[valFila, valCol].CellValue =  LibMath.RoundToNDecimals(LibConvert.ToDec(refGrid[valFila, valCol].CellValue, 2), 0);
         }
      }

      /// <summary>
      /// Walks the data cells from row and column 1, leaving index 0 out. Cells tagged with the
      /// planilla's TagTitleCell are left alone; in the rest, a cell without its own CellValueType
      /// in a column styled Currency is rounded to whole units. Each non-title cell's style is
      /// stored back into GridData, changed or not, and one Refresh at the end repaints the grid.
      /// </summary>
      public  static void RedondeaTodasLasCasillasSiAplica(Syncfusion.Windows.Forms.Grid.GridControl refGrid, LibPlanilla insPlanillaGeneral) {
         //Si no esta activo el flag para redondear retorna sin hacer nada.
         if (!clsParametrosGeneralesActual.RedondearImpuestoAPagar) {
            return;
         }
         Syncfusion.Windows.Forms.Grid.GridData data = refGrid.Data;

         for (int i = 1; i <= refGrid.RowCount; i = i + 1) {
            for (int j = 1; j <= refGrid.ColCount; j = j + 1) {
               Syncfusion.Windows.Forms.Grid.GridStyleInfo cellInfo;
               // An empty data slot gets a blank style so the checks below still work on it and it
               // is stored like the others.
               if (data[i, j] != null) {
                  cellInfo = new Syncfusion.Windows.Forms.Grid.GridStyleInfo(data[i, j]);
               } else {
                  cellInfo = new Syncfusion.Windows.Forms.Grid.GridStyleInfo();
               }

               if (cellInfo.Tag == null || cellInfo.Tag.ToString() != insPlanillaGeneral.TagTitleCell) {
                  if (cellInfo.CellValueType == null && refGrid.ColStyles[j].CellType == "Currency") {
                       cellInfo.CellValue = LibMath.RoundToNDecimals(LibConvert.ToDec(cellInfo.CellValue, 2), 0);
                  }
                  data[i, j] = cellInfo.Store;
               }
            }
         }
         refGrid.Refresh();
      }
   }
