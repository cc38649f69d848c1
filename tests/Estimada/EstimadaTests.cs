/*
 * Drives the EPJ-28 and EPN-29 estimated returns, the Forma 02 and the parameters report through
 * the same menu actions, windows and buttons a user would use. The constructor points the program
 * at a database that the first instance builds, with one legal and one natural taxpayer. It also
 * records every message box, answers Yes/No questions with mAnswer, diverts print jobs into
 * mPrinted and polls for error windows. Each test picks a taxpayer with Escoge, opens windows with
 * Menu, fills them with Set or Type and clicks, then checks rows with Count or Valor and printed
 * fields with Contenido. Dispose undoes these hooks and fails the test if an error window was
 * seen.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Der;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;
using LibCyretra.Reportes;
using LibDb;
using Syncfusion.Windows.Forms.Grid;
using Xunit;
using static Tests.Harness;

namespace Tests.Estimada {
   /// <summary>
   /// Estimated returns (EPJ-28, EPN-29) and the Forma 02 through their menus' actions, on a database of their own with a
   /// legal and a natural taxpayer. Questions get mAnswer and are kept; print jobs are kept; an error window fails the test.
   /// </summary>
   [Collection("Db")]
   public class EstimadaTests : IDisposable {
      /// <summary>
      /// Static, so only the first instance in the process builds the database and inserts the two
      /// taxpayers; later test instances reuse the same file and rows.
      /// </summary>
      private static string mConnection;
      /// <summary>
      /// The connection string in use before this class switches it, so Dispose can hand the other
      /// tests in the "Db" collection their own database back.
      /// </summary>
      private readonly string mSharedDb = Db.ConnectionString;
      /// <summary>
      /// Captured before the constructor assigns the program's culture to the thread, so Dispose
      /// can restore it.
      /// </summary>
      private readonly System.Globalization.CultureInfo mCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
      /// <summary>
      /// Text of every message box, in the order shown; tests check Last() or join them all into a
      /// failure message.
      /// </summary>
      private readonly List<string> mMessages = new List<string>();
      /// <summary>
      /// Filled by the timer's ticks; any entry makes the assertion at the end of Dispose fail and
      /// lists the texts.
      /// </summary>
      private readonly List<string> mErrors = new List<string>();
      /// <summary>
      /// Every print job sent to the test device. Tests call Single() on it, so exactly one job may
      /// exist at that point.
      /// </summary>
      private readonly List<LibPlanillaPrintDocument> mPrinted = new List<LibPlanillaPrintDocument>();
      /// <summary>
      /// A Windows Forms timer, so its Tick runs on this thread only while messages are being
      /// pumped.
      /// </summary>
      private readonly Timer mErrorWatch = new Timer { Interval = 200 };
      /// <summary>
      /// The reply to each Yes/No question. Tests set No while inserting and storing, and Yes just
      /// before Eliminar or Anular.
      /// </summary>
      private DialogResult mAnswer = DialogResult.Yes;

      public EstimadaTests() {
         LibApp.AssignCyretraCultureToTheCurrentThread();
         LibDefGen.InitializeProgramInfo("Der", "3.79", "1.43", new DateTime(2030, 1, 1), "12:00 A.M.", "", "VE", 0);
         LibCurrentUser.UserName = "JEFE";
         // Questions with Yes/No buttons get mAnswer; every other message box is treated as
         // dismissed with OK.
         LibMsg.TestAnswer = (m, t, b) => { mMessages.Add(m); return b == MessageBoxButtons.YesNo ? mAnswer : DialogResult.OK; };
         LibWorkPaths.TablesDir = Path.Combine(Harness.BinDir, "..", "Tablas") + Path.DirectorySeparatorChar;
         LibWorkPaths.PrintingFormatDir = Path.Combine(Harness.BinDir, "..", "Formatos de Impresion") + Path.DirectorySeparatorChar;
         // Runs once: a fresh folder, the program's table restructuring, and taxpayers J000000011
         // (legal) and V000000022 (natural). Because the rows are shared, each test removes the
         // returns it stores.
         if (mConnection == null) {
            mConnection = "Data Source=" + Path.Combine(Harness.NewFolder("estimada"), "Der.db");
            Db.ConnectionString = mConnection;
            ((LibCyretra.DB.ILibRestructureDb)new clsControlVersion()).CreateTables(new Form());
            Contribuyente("J000000011", eTipoDePersonaFiscal.PersonaJuridica);
            Contribuyente("V000000022", eTipoDePersonaFiscal.PersonaNatural);
         }
         // Set on every construction because Dispose switches back to the shared database.
         Db.ConnectionString = mConnection;
         // Global values and the local currency are loaded only after the connection points at
         // this database.
         new clsMain().CargaValoresGlobales();
         clsLibDer.CargarEnMemoriaMonedaLocal();
         LibObRepPlanilla.TestDevice = mPrinted.Add;
         // Each tick hands mErrors to the harness, which closes error windows and records them.
         mErrorWatch.Tick += delegate { Harness.CloseErrorWindows(mErrors); };
         mErrorWatch.Start();
      }

      /// <summary>
      /// Order matters. The timer is stopped before the hooks are cleared, leftover windows are
      /// disposed so none leak into the next test, and the assertion comes last so the shared state
      /// is restored even when it fails.
      /// </summary>
      public void Dispose() {
         mErrorWatch.Dispose();
         foreach (Form vForm in OpenForms<Form>()) vForm.Dispose();
         LibMsg.TestAnswer = null;
         LibObRepPlanilla.TestDevice = null;
         Db.ConnectionString = mSharedDb;
         System.Threading.Thread.CurrentThread.CurrentCulture = mCulture;
         Assert.True(mErrors.Count == 0, string.Join("\n", mErrors));
      }

      /// <summary>
      /// Inserts a company under the next free code, named after its RIF. The insert's message
      /// becomes the failure text.
      /// </summary>
      private static void Contribuyente(string valRif, eTipoDePersonaFiscal valTipo) {
         clsCompaniaNav vNav = new clsCompaniaNav();
         vNav.ClrRecord();
         vNav.Codigo = vNav.GeneraElProximoCodigo();
         vNav.Nombre = "Contribuyente " + valRif;
         vNav.NumeroDeRIF = valRif;
         vNav.TipoDePersona = valTipo;
         string vMessage;
         Assert.True(vNav.InsertRecord(out vMessage), vMessage);
      }

      /// <summary>Makes the taxpayer of that RIF the current one, as choosing it in the program does.</summary>
      private static void Escoge(string valRif) {
         // Looks up the code by RIF. Rows[0] throws if no company has that RIF.
         string vCodigo = Convert.ToString(Db.OpenResulsetAsTable("SELECT Codigo FROM " + new clsCompaniaNav().GetTableName() + " WHERE NumeroDeRIF = '" + valRif + "'").Rows[0][0]);
         // From here on, clsCompaniaActual.ConsecutivoCompania is this taxpayer, and Count and
         // Valor filter by it.
         Assert.True(new clsCompaniaNav().EscogeLaCompaniaDeCodigo(vCodigo));
      }

      private static List<T> OpenForms<T>() where T : Form {
         return Application.OpenForms.OfType<T>().ToList();
      }

      private static void Set(Control refForm, string valName, string valText) {
         Find<Control>(refForm, valName).Text = valText;
      }

      /// <summary>Enters valValue in the field as the user does: the field gets the focus, takes the value, and leaving it validates it.</summary>
      private static void Type(Form refForm, string valName, object valValue) {
         // Making the field the form's ActiveControl first is what lets moving on validate it;
         // without it, leaving the field would not happen.
         Control vField = Find<Control>(refForm, valName);
         refForm.ActiveControl = vField;
         // A DateTimePicker needs a DateTime and every other field a string; any other pairing
         // throws an invalid cast.
         if (vField is DateTimePicker) ((DateTimePicker)vField).Value = (DateTime)valValue; else vField.Text = (string)valValue;
         // Moving forward, with wrapping, takes the focus off the field and so fires its leave and
         // validation events.
         refForm.SelectNextControl(vField, true, true, true, true);
      }

      /// <summary>Runs the menu action; for one that lists, chooses the last row of the search window and closes it. Returns the window opened.</summary>
      private static T Menu<T>(Action<string> valExecute, string valCaption) where T : Form {
         // Snapshot of the windows already open; the windows the action opens are found as the
         // difference.
         List<Form> vBefore = OpenForms<Form>();
         valExecute(valCaption);
         // SingleOrDefault throws if the action opens more than one search window. Actions that
         // open their window directly leave this null.
         LibFrmSearch vSearch = OpenForms<LibFrmSearch>().Except(vBefore.OfType<LibFrmSearch>()).SingleOrDefault();
         if (vSearch != null) {
            DataGridView vList = Find<DataGridView>(vSearch, "dgvList");
            // The last row is the one chosen. Its first visible cell is used because DataGridView
            // refuses an invisible cell as CurrentCell.
            vList.CurrentCell = vList.Rows[vList.Rows.Count - 1].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            Click(vSearch, "btnChoose");
            vSearch.Close();
         }
         // Throws unless the action, directly or through the search window, opened exactly one new
         // T.
         return OpenForms<T>().Except(vBefore.OfType<T>()).Single();
      }

      private static T Menu<T>(Action<string> valExecute, eAccionSR valAction) where T : Form {
         // The same as the caption overload, with the caption built from the action.
         return Menu<T>(valExecute, LibEAccionSR.ToString(valAction));
      }

      private static int Count(string valTable) {
         // Counts the current taxpayer's rows only, so Escoge must run first.
         return Db.OpenResulsetAsTable("SELECT * FROM " + valTable + " WHERE ConsecutivoCompania = " + clsCompaniaActual.ConsecutivoCompania).Rows.Count;
      }

      private static string Contenido(LibPlanillaPrintDocument valJob, string valField) {
         // The first line on any page whose special variable has that field name; it throws if no
         // line has it. Padding is trimmed.
         return valJob.Pages.SelectMany(p => p).First(l => l.SpecialVar.FieldName == valField).SpecialVar.Content.Trim();
      }

      /// <summary>A Forma 02 through its menu's actions; its print chain (clsForma02Nav.ImprimePlanilla, clsForma02Id, clsForma02Traduc) puts the record on the page.</summary>
      [Fact]
      public void AForma02IsInsertedConsultedModifiedPrintedAndDeletedFromItsMenu() {
         // The natural taxpayer, so the print test can check its RIF on the page.
         Escoge("V000000022");
         string vTable = new clsForma02Nav().GetTableName();
         Form vInput = Menu<frmForma02Input>(clsForma02Menu.Execute, eAccionSR.Nuevo);
         // 900 in cash against 1000 to pay does not add up, so storing is refused with a message
         // and nothing is written.
         Set(vInput, "txtMontoAPagar", "1000");
         Set(vInput, "txtMontoEnEfectivo", "900");
         Set(vInput, "txtCiudadLugar", "Caracas");
         mAnswer = DialogResult.No;
         Click(vInput, "btnStore");
         Assert.Contains("no coincide con el total a pagar", mMessages.Last());
         Assert.Equal(0, Count(vTable));
         // 900 cash plus 100 in bonds now matches 1000, so the record is stored.
         Set(vInput, "txtMontoEnBonos", "100");
         Click(vInput, "btnStore");
         Assert.True(1 == Count(vTable), string.Join("\n", mMessages));
         vInput.Dispose();

         vInput = Menu<frmForma02Input>(clsForma02Menu.Execute, eAccionSR.Consultar);
         // Consultar picks the last row, the record just stored, and shows the bond amount with
         // two decimals.
         Assert.Equal(LibConvert.ToStr(100m, 2), Find<TextBox>(vInput, "txtMontoEnBonos").Text);
         vInput.Dispose();

         vInput = Menu<frmForma02Input>(clsForma02Menu.Execute, eAccionSR.Modificar);
         // 1000 in cash and 0 in bonds still add up to the 1000 to pay.
         Set(vInput, "txtMontoEnEfectivo", "1000");
         Set(vInput, "txtMontoEnBonos", "0");
         Click(vInput, "btnStore");
         // No company filter is needed here; this test's record is the table's only row.
         Assert.Equal(1000m, Convert.ToDecimal(Db.OpenResulsetAsTable("SELECT MontoEnEfectivo FROM " + vTable).Rows[0][0]));

         Form vPrint = Menu<frmForma02Imprimir>(clsForma02Menu.Execute, eAccionSR.Imprimir);
         Click(vPrint, "btnStore");
         // Both fields come from the single job the Imprimir window produced.
         Assert.Equal(LibConvert.ToStr(1000m, 2), Contenido(mPrinted.Single(), "MONTOAPAGAR"));
         Assert.Equal("V000000022", Contenido(mPrinted.Single(), "NUMERODERIF"));

         mAnswer = DialogResult.Yes;
         vInput = Menu<frmForma02Input>(clsForma02Menu.Execute, eAccionSR.Eliminar);
         Click(vInput, "btnStore");
         Assert.Equal(0, Count(vTable));
      }

      /// <summary>valColumn of the taxpayer's last return of valTable; "Suma" is the sum of its instalments.</summary>
      private static decimal Valor(string valTable, string valColumn) {
         // For "Suma", the column becomes a correlated subquery that adds MontoEfectivo over the
         // instalments of the same return and company.
         if (valColumn == "Suma") valColumn = "(SELECT SUM(MontoEfectivo) FROM " + Porciones(valTable) + " p WHERE p.ConsecutivoPlanilla = t.ConsecutivoPlanilla AND p.ConsecutivoCompania = t.ConsecutivoCompania)";
         // ORDER BY ConsecutivoPlanilla DESC with Rows[0] reads the most recently numbered return;
         // it throws if the taxpayer has none.
         return Convert.ToDecimal(Db.OpenResulsetAsTable("SELECT " + valColumn + " FROM " + valTable + " t WHERE ConsecutivoCompania = " + clsCompaniaActual.ConsecutivoCompania + " ORDER BY ConsecutivoPlanilla DESC").Rows[0][0]);
      }

      private static string Porciones(string valTable) {
         // The EPJ-28 table maps to the legal-person instalments table; any other table maps to
         // the natural-person one.
         return new clsPorcionesNav(valTable == new clsEpj28Nav().GetTableName() ? eTipoDePersonaFiscal.PersonaJuridica : eTipoDePersonaFiscal.PersonaNatural).GetTableName();
      }

      /// <summary>
      /// An estimated return through the Estimada menu: inserted for 2009 (within the demo's dates) with an estimated net
      /// income of 250,000 typed by hand after choosing Cálculo Manual, consulted, modified to 100,000 with a previous
      /// industrial investment (row valFila of the grid valSeccion), printed, its instalments printed on Forma 02, and voided.
      /// valTotal is the column the instalments add up to; returns the tax of the inserted return.
      /// </summary>
      private decimal Estimada<TInput, TPrint>(string valRif, string valTotal, string valSeccion, int valFila) where TInput : Form where TPrint : Form {
         Escoge(valRif);
         // The return's table follows from the input window's type.
         string vTable = typeof(TInput) == typeof(frmEpj28Input) ? new clsEpj28Nav().GetTableName() : new clsEpn29Nav().GetTableName();
         mAnswer = DialogResult.No;
         Form vInput = Menu<TInput>(clsEstimadaMenu.Execute, eAccionSR.Insertar);
         Type(vInput, "dtpEjercicioDesde", new DateTime(2009, 1, 1));
         Type(vInput, "dtpEjercicioHasta", new DateTime(2009, 12, 31));
         // Section D's tab is brought to the front before its Cálculo Manual button is clicked.
         TabPage vSeccionD = Find<TabPage>(vInput, "tbpSeccionD");
         ((TabControl)vSeccionD.Parent).SelectedTab = vSeccionD;
         Click(vInput, "btnCalculoManualEnriqEstim");
         // Choosing manual calculation is what lets the estimated net income be typed.
         Assert.False(Find<TextBox>(vInput, "txtEnriquecNetoEstimado").ReadOnly);
         Type(vInput, "txtEnriquecNetoEstimado", "250000");
         Click(vInput, "btnStore");
         Assert.True(1 == Count(vTable), string.Join("\n", mMessages));
         decimal vImpuesto = Valor(vTable, valTotal);
         // On insert, the instalments must add up exactly to the tax in valTotal.
         Assert.Equal(vImpuesto, Valor(vTable, "Suma"));
         vInput.Dispose();

         vInput = Menu<TInput>(clsEstimadaMenu.Execute, eAccionSR.Consultar);
         Assert.Equal(LibConvert.ToStr(250000m, 2), Find<TextBox>(vInput, "txtEnriquecNetoEstimado").Text);
         vInput.Dispose();

         vInput = Menu<TInput>(clsEstimadaMenu.Execute, eAccionSR.Modificar);
         Set(vInput, "txtEnriquecNetoEstimado", "100000");
         // Column 2 of row valFila is the previous industrial investment cell; the assertion below
         // reads it back as InvAntActividadIndus.
         Find<GridControl>(vInput, valSeccion)[valFila, 2].CellValue = 100000m;
         Click(vInput, "btnStore");
         Assert.Equal(100000m, Valor(vTable, "InvAntActividadIndus"));
         // The smaller income and the investment must lower the tax without taking it below 1.
         Assert.InRange(Valor(vTable, valTotal), 1m, vImpuesto - 1);
         Assert.Equal(Valor(vTable, valTotal), Valor(vTable, "Suma"));

         // The return's own print leaves one job in mPrinted before the instalments are printed.
         Click(Menu<TPrint>(clsEstimadaMenu.Execute, eAccionSR.Imprimir), "btnStore");
         Assert.Equal(LibConvert.ToStr(Valor(vTable, "ImpuestoSegunTarifas"), 2), Contenido(mPrinted.Single(), "IMPUESTOSEGUNTARIFAS"));

         // Instalments 2 to the last, each on a Forma 02.
         Click(Menu<frmMasterPorcionesInput>(clsEstimadaMenu.Execute, "Imprimir Porciones"), "btnStore");
         int vPorciones = (int)Valor(vTable, "Porciones");
         // The return's job plus one Forma 02 each for instalments 2 to the last. With six
         // instalments that is 1 + 5 = 6, which equals Porciones.
         Assert.Equal(vPorciones, mPrinted.Count);
         // The last instalment's row number equals the number of instalments. This taxpayer has
         // only one return stored, so no return filter is needed.
         decimal vUltima = Convert.ToDecimal(Db.OpenResulsetAsTable("SELECT MontoEfectivo FROM " + Porciones(vTable) + " WHERE ConsecutivoCompania = " + clsCompaniaActual.ConsecutivoCompania + " AND ConsecutivoRenglon = " + vPorciones).Rows[0][0]);
         Assert.Equal(LibConvert.ToStr(vUltima, 2), Contenido(mPrinted.Last(), "MONTOAPAGAR"));

         mAnswer = DialogResult.Yes;
         vInput = Menu<TInput>(clsEstimadaMenu.Execute, eAccionSR.Anular);
         // The Anular window does not let the dates be changed.
         Assert.False(Find<DateTimePicker>(vInput, "dtpEjercicioDesde").Enabled);
         Click(vInput, "btnStore");
         // Voiding removes the return's row from the table.
         Assert.Equal(0, Count(vTable));
         return vImpuesto;
      }

      [Fact]
      public void ALegalPersonsEstimatedReturnIsInsertedConsultedModifiedPrintedAndVoidedFromItsMenu() {
         // Tariff 2 on 250,000 at 55 per tax unit (2009): 34 % less 500 units, 57,500, of which 75 % is estimated, in six instalments.
         Assert.Equal(43125m, Estimada<frmEpj28Input, frmEPJ28Imprimir>("J000000011", "ImpuestoAPagarLuegoCompensacionC31", "gcuSeccionF", 4));
      }

      [Fact]
      public void ANaturalPersonsEstimatedReturnIsInsertedConsultedModifiedPrintedAndVoidedFromItsMenu() {
         // The tariff on 250,000 (57,500) less the personal rebate of 10 tax units of 55 (550); 75 % of 56,950 is estimated.
         Assert.Equal(42713m, Estimada<frmEPN29Input, frmEPN29Imprimir>("V000000022", "ImpuestoPorPagar", "gcuSeccionG", 3));
      }

      /// <summary>The EPN-29 print form prints each instalment's period up to the return's end, not its start.</summary>
      [Fact]
      public void ANaturalPersonsEstimatedReturnPrintsItsInstalmentsPeriodEnd() {
         Escoge("V000000022");
         mAnswer = DialogResult.No;
         Form vInput = Menu<frmEPN29Input>(clsEstimadaMenu.Execute, eAccionSR.Insertar);
         Type(vInput, "dtpEjercicioDesde", new DateTime(2009, 1, 1));
         Type(vInput, "dtpEjercicioHasta", new DateTime(2009, 12, 31));
         // Stored without a manual income, since only the printed period end is checked.
         Click(vInput, "btnStore");
         vInput.Dispose();
         Form vPrint = Menu<frmEPN29Imprimir>(clsEstimadaMenu.Execute, eAccionSR.Imprimir);
         // The preliminary print type is chosen before printing.
         Find<ComboBox>(vPrint, "cmbTipoPruebaODefinitiva").SelectedIndex = (int)ePruebaODefinitiva.PreliminarODevolucion;
         Click(vPrint, "btnStore");
         Assert.Equal("31/12/2009", Contenido(mPrinted.Single(), "FECHAHASTA"));
         string vTable = new clsEpn29Nav().GetTableName();
         // Nothing voids this return through the menu, so it is deleted here, instalments first
         // and then the return, to leave the shared taxpayer clean.
         foreach (string vDelete in new[] { Porciones(vTable), vTable }) Db.Execute("DELETE FROM " + vDelete + " WHERE ConsecutivoCompania = " + clsCompaniaActual.ConsecutivoCompania);
      }

      /// <summary>In advanced mode the tax unit typed on an EPN-29 is the one stored.</summary>
      [Fact]
      public void ANaturalPersonsEstimatedReturnStoresTheTaxUnitTypedInAdvancedMode() {
         Escoge("V000000022");
         mAnswer = DialogResult.No;
         // The finally block turns advanced mode off again even if the entry fails, so later tests
         // run in normal mode.
         LibDefGen.ProgramIsInAdvancedWay = true;
         try {
            Form vInput = Menu<frmEPN29Input>(clsEstimadaMenu.Execute, eAccionSR.Insertar);
            Type(vInput, "dtpEjercicioDesde", new DateTime(2009, 1, 1));
            Type(vInput, "dtpEjercicioHasta", new DateTime(2009, 12, 31));
            // 60 instead of the 55 used for 2009 elsewhere, so the check below shows the typed
            // value was kept.
            Type(vInput, "txtMontoUnidadTributaria", "60");
            Click(vInput, "btnStore");
            vInput.Dispose();
         } finally {
            LibDefGen.ProgramIsInAdvancedWay = false;
         }
         string vTable = new clsEpn29Nav().GetTableName();
         Assert.Equal(60m, Valor(vTable, "MontoUnidadTributaria"));
         // The same cleanup as the period test: instalments, then the return.
         foreach (string vDelete in new[] { Porciones(vTable), vTable }) Db.Execute("DELETE FROM " + vDelete + " WHERE ConsecutivoCompania = " + clsCompaniaActual.ConsecutivoCompania);
      }

      /// <summary>An EPJ-28's section F totals while the user types: the previous investment accepted in its cell gives the estimated 80 % and the rebate before Grabar.</summary>
      [Fact]
      public void ALegalPersonsEstimatedReturnTotalsItsSectionsWhileTyping() {
         Escoge("J000000011");
         mAnswer = DialogResult.No;
         Form vInput = Menu<frmEpj28Input>(clsEstimadaMenu.Execute, eAccionSR.Insertar);
         Type(vInput, "dtpEjercicioDesde", new DateTime(2009, 1, 1));
         Type(vInput, "dtpEjercicioHasta", new DateTime(2009, 12, 31));
         GridControl vF = Find<GridControl>(vInput, "gcuSeccionF");
         // A cell is edited in the grid's own way: move to it, begin editing and set the editor
         // text. Moving to row 5 ends the edit and triggers the totals.
         vF.CurrentCell.MoveTo(4, 2);
         vF.CurrentCell.BeginEdit();
         vF.CurrentCell.Renderer.ControlText = "100000";
         vF.CurrentCell.MoveTo(5, 2);
         // 80 % of the 100,000 typed in row 4 gives 80,000 in row 5.
         Assert.Equal(80000m, LibConvert.ToDec(vF[5, 2].CellValue));
         // The rebate in row 19, column 3 is 8,000, a tenth of 80,000. The window is disposed
         // without storing, so nothing is written.
         Assert.Equal(8000m, LibConvert.ToDec(vF[19, 3].CellValue));
         vInput.Dispose();
      }

      /// <summary>The system parameters report (its layout, data and fields) holds the stored parameters record.</summary>
      [Fact]
      public void TheParametersReportHoldsTheStoredParameters() {
         clsParametrosGeneralesNav vNav = new clsParametrosGeneralesNav();
         // The current parameters record must exist before its flag is changed and updated.
         Assert.True(vNav.SearchParametroActual());
         vNav.RedondearPromedioF3EnForma31 = true;
         string vMessage;
         Assert.True(vNav.UpdateRecord(eAccionSR.Modificar, out vMessage), vMessage);
         // Makes the updated record the current one, which the report reads.
         Assert.True(new clsParametrosGeneralesNav().EscogeParametroActual());
         string vFolder = Harness.NewFolder("parametros");
         LibWorkPaths.OriginalReportDir = Path.Combine(Harness.BinDir, "..", "Reportes", "Original") + "/";
         LibARReport.OutPutPath = vFolder;
         DataDynamics.ActiveReports.ActiveReport3 vRpt = new DataDynamics.ActiveReports.ActiveReport3();
         // The menu's Listar shows it on screen; the same report is sent to a file here.
         Assert.True((bool)typeof(clsParametrosGeneralesRpt).GetMethod("ConfigInformeParametrosDelSistema", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .Invoke(new clsParametrosGeneralesRpt(), new object[] { vRpt }));
         LibReport.SendReportToDevice(vRpt, 1, ePrintingDevice.DiskDevice, "Parametros", true, eExportFileFormat.PDF, "", false);
         // Text of every item on every rendered page, in order.
         List<string> vTexts = vRpt.Document.Pages.SelectMany(p => p.Items).Select(i => i.Text).ToList();
         // The label must be followed directly by "S", the stored true value.
         Assert.Equal(new[] { "Redondear Porcentaje Sección F en Forma 31", "S" }, vTexts.SkipWhile(t => t != "Redondear Porcentaje Sección F en Forma 31").Take(2));
         // Reads the PDF as ISO-8859-1, so each byte becomes one character and the accented label
         // can be matched next to the PDF text operator Tj.
         Assert.Contains("(Redondear Porcentaje Sección F en Forma 31) Tj", File.ReadAllText(Path.Combine(vFolder, "Parametros.pdf"), System.Text.Encoding.GetEncoding(28591)));
      }
   }
}
