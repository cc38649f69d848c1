/*
 * Drives Forma 31, RAR 23 and ARI returns through their menus, input and print windows, and
 * straight through their navigators, on one SQLite database built by the first test instance and
 * reused by later ones. Each instance re-points the shared Db at it, answers message boxes
 * automatically and gathers error windows with a timer. Dispose closes every window and fails the
 * test if any error window appeared. Menu tests give themselves a taxpayer number first, run Menu
 * and, to print, capture the jobs with Imprime.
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
using Xunit;
using static Tests.Harness;

namespace Tests.Returns {
   /// <summary>The jobs of Forma 31, RAR 23 and ARI through their menus and navigators, on a database of their own.</summary>
   [Collection("Db")]
   public class ReturnsTests : IDisposable {
      /// <summary>
      /// Static, so the database and its tables are created once for the whole class, though xUnit
      /// builds an instance for each test.
      /// </summary>
      private static string mConnection;
      /// <summary>
      /// Texts of the error windows the timer closed; any entry fails the test in Dispose.
      /// </summary>
      private readonly List<string> mErrors = new List<string>();
      /// <summary>
      /// A Windows Forms timer; its ticks are handled on the thread that pumps the test's windows,
      /// every 200 milliseconds.
      /// </summary>
      private readonly Timer mErrorWatch = new Timer { Interval = 200 };

      public ReturnsTests() {
         // Questions are answered Yes, except the offer to print on storing and Forma 31's connections to the returns this
         // database lacks; an error window fails the test.
         LibMsg.TestAnswer = (m, t, b) => m.StartsWith("¿Desea imprimir") || m.StartsWith("¿Desea realizar las conexiones") ? DialogResult.No : b == MessageBoxButtons.OK ? DialogResult.OK : DialogResult.Yes;
         // First instance only: program info, the database file and the tables the returns and
         // their lookups read.
         if (mConnection == null) {
            LibDefGen.InitializeProgramInfo("Der", "3.79", "1.43", new DateTime(2030, 1, 1), "12:00 A.M.", "", "VE", 0);
            mConnection = "Data Source=" + Path.Combine(Harness.NewFolder("returns"), "Der.db");
            Db.ConnectionString = mConnection;
            new clsActivoEmpresarialNav().CreateTable(false);
            new clsRar23Nav().CreateTable(false);
            new clsARINav().CreateTable(false);
            new clsContadorNav().CreateTable(false);
            // The country and currency tables below are created after this folder is set; keep
            // that order.
            LibWorkPaths.TablesDir = Path.Combine(Harness.BinDir, "..", "Tablas") + Path.DirectorySeparatorChar;
            new clsPaisNav().CreateTable(false);
            new clsMonedaNav().CreateTable(false);
            new clsMonedaLocalNav().CreateTable(false);
            // Run after the currency tables exist, to load the local currency into memory.
            clsLibDer.CargarEnMemoriaMonedaLocal();
         }
         // Set again on every instance, as the report tests in the same collection swap the static
         // string and restore it.
         Db.ConnectionString = mConnection;
         LibApp.AssignCyretraCultureToTheCurrentThread();
         LibCurrentUser.UserName = "TEST";
         // Default company for the navigator tests; menu tests replace it through Contribuyente.
         clsCompaniaActual.ConsecutivoCompania = 7;
         LibWorkPaths.PrintingFormatDir = Path.Combine(Harness.BinDir, "..", "Formatos de Impresion") + Path.DirectorySeparatorChar;
         mErrorWatch.Tick += delegate { Harness.CloseErrorWindows(mErrors); };
         mErrorWatch.Start();
      }

      public void Dispose() {
         // Stopped first, so no tick runs while windows are being disposed.
         mErrorWatch.Dispose();
         // Copied with ToList because disposing a form removes it from OpenForms.
         foreach (Form vForm in Application.OpenForms.OfType<Form>().ToList()) vForm.Dispose();
         LibMsg.TestAnswer = null;
         // Asserted last, so windows and the answer hook are cleared even when it fails.
         Assert.True(mErrors.Count == 0, string.Join("\n", mErrors));
      }

      /// <summary>Goes to the field as the user does (its tab chosen, the field left behind validated) and types the text.</summary>
      private static void Teclea(Form refForm, string valName, string valText) {
         Control vField = Find<Control>(refForm, valName);
         // Handles a field sitting two levels under a TabPage, inside one container on the page;
         // its tab is selected first so the field can take focus.
         if (vField.Parent.Parent is TabPage) ((TabControl)vField.Parent.Parent.Parent).SelectedTab = (TabPage)vField.Parent.Parent;
         // Moving focus here makes the field left behind validate, as it would when the user tabs
         // on.
         refForm.ActiveControl = vField;
         vField.Text = valText;
      }

      /// <summary>A taxpayer of its own for a menu test, closing on 31 December, with the law and an index in memory.</summary>
      private static void Contribuyente(int valConsecutivo, eTipoDePersonaFiscal valTipo) {
         clsCompaniaNav vCompania = new clsCompaniaNav();
         vCompania.ClrRecord();
         // Each menu test uses its own number, keeping its records apart from other tests' in the
         // shared database.
         vCompania.ConsecutivoCompania = valConsecutivo;
         vCompania.Nombre = "Taller Pérez";
         vCompania.NumeroDeRIF = "J123456789";
         vCompania.TipoDePersona = valTipo;
         vCompania.DiaDeCierre = 31;
         vCompania.MesDeCierre = 12;
         // The current company is filled from the cleared navigator record, not from a stored row.
         clsCompaniaActual.FillValues(vCompania);
         CargaLey();
         // One default index item is enough for the returns to find an index.
         clsIpcActual.LosIpc = new clsCollIpc();
         clsIpcActual.LosIpc.Add(new clsItemIpc());
      }

      /// <summary>The menu item as clsMenuBar runs it; the search window it opens chooses its first row.</summary>
      private static void Menu(Action<string> valExecute, eAccionSR valAction) {
         // The action is passed as the text LibEAccionSR gives for it, as clsMenuBar passes it.
         valExecute(LibEAccionSR.ToString(valAction));
         // Only Insertar opens the input window directly; every other action first opens a search
         // window.
         if (valAction != eAccionSR.Insertar) {
            Find<Button>(Open<LibFrmSearch>(), "btnChoose").PerformClick();
         }
      }

      /// <summary>Stores the print window open now, in cash, and returns what it printed, page by page, field by field.</summary>
      private static Dictionary<string, string> Imprime<T>(decimal valEfectivo) where T : Form {
         List<LibPlanillaPrintDocument> vJobs = new List<LibPlanillaPrintDocument>();
         // Print jobs are added to vJobs instead of going to a device.
         LibObRepPlanilla.TestDevice = vJobs.Add;
         try {
            Form vForm = Open<T>();
            Find<TextBox>(vForm, "txtMontoEnEfectivo").Text = LibConvert.ToStr(valEfectivo);
            Find<ComboBox>(vForm, "cmbHojaDeLaPlanilla").SelectedItem = "Propia";
            Find<Button>(vForm, "btnStore").PerformClick();
         } finally {
            // Cleared in finally so a failing store cannot leave the hook for later tests.
            LibObRepPlanilla.TestDevice = null;
         }
         Dictionary<string, string> vFields = new Dictionary<string, string>();
         // Every line of every page of every job; a field name printed twice keeps its last
         // content.
         foreach (LibObPlanillaLine vLine in vJobs.SelectMany(j => j.Pages).SelectMany(p => p)) vFields[vLine.SpecialVar.FieldName] = vLine.SpecialVar.Content.Trim();
         return vFields;
      }

      [Fact]
      public void AForma31IsInsertedThroughItsMenuAndPrinted() {
         Contribuyente(31, eTipoDePersonaFiscal.PersonaJuridica);
         Menu(clsActivoEmpresarialMenu.Execute, eAccionSR.Insertar);
         Form vInput = Open<frmActivoEmpresarialInput>();
         Find<DateTimePicker>(vInput, "dtpFechaDesde").Value = new DateTime(2003, 1, 1);
         Find<DateTimePicker>(vInput, "dtpFechaHasta").Value = new DateTime(2003, 12, 31);
         Find<DateTimePicker>(vInput, "dtpFechaHastaEnPlanilla").Value = new DateTime(2003, 12, 31);
         // Cells are addressed [row, column]: the first tangible-asset row's start and end values.
         Find<Syncfusion.Windows.Forms.Grid.GridControl>(vInput, "gcuSeccionD")[2, 2].CellValue = 600000;
         Find<Syncfusion.Windows.Forms.Grid.GridControl>(vInput, "gcuSeccionD")[2, 3].CellValue = 1000000;
         Find<Syncfusion.Windows.Forms.Grid.GridControl>(vInput, "gcuSeccionC")[10, 4].CellValue = 5000;
         // Storing does not offer printing here, since the constructor answers the print question
         // No.
         Find<Button>(vInput, "btnStore").PerformClick();
         Menu(clsActivoEmpresarialMenu.Execute, eAccionSR.Imprimir);
         Dictionary<string, string> vPlanilla = Imprime<frmActivoEmpresarialImprimir>(3000);
         // Average (600,000 + 1,000,000) / 2 = 800,000; 1 % = 8,000; less 5,000 of income tax.
         Assert.Equal(800000m.ToString("N2"), vPlanilla["PROMEDIOANUALNETO"]);
         // 8,000 less 5,000 gives 3,000, the amount to pay.
         Assert.Equal(3000m.ToString("N2"), vPlanilla["IMPUESTOPORPAGAR"]);
         // The amount typed into the cash box by Imprime.
         Assert.Equal(3000m.ToString("N2"), vPlanilla["MONTOENEFECTIVO"]);
      }

      [Fact]
      public void TheForma31ProrationButtonOpensItsMenuAndTheChosenBoxIsShown() {
         Contribuyente(33, eTipoDePersonaFiscal.PersonaJuridica);
         Menu(clsActivoEmpresarialMenu.Execute, eAccionSR.Insertar);
         Form vInput = Open<frmActivoEmpresarialInput>();
         Find<DateTimePicker>(vInput, "dtpFechaDesde").Value = new DateTime(2004, 1, 1);
         Find<DateTimePicker>(vInput, "dtpFechaHasta").Value = new DateTime(2004, 12, 31);
         // Mono's menu would hold the test until a real click: its items are taken as it opens, and the first is clicked.
         ContextMenu vMenu = Find<Button>(vInput, "btnProrrateo").ContextMenu;
         // Popup moves the items here and clears the menu, so it opens empty and does not wait for
         // a click.
         List<MenuItem> vItems = new List<MenuItem>();
         vMenu.Popup += delegate { vItems.AddRange(vMenu.MenuItems.Cast<MenuItem>()); vMenu.MenuItems.Clear(); };
         Find<Button>(vInput, "btnProrrateo").PerformClick();
         // The proration button offers three choices.
         Assert.Equal(3, vItems.Count);
         vItems[0].PerformClick();
         Assert.Contains("Prorrateo", Find<Label>(vInput, "lneCasillaDeProrrateoIAE").Text);
      }

      /// <summary>A 2003 return: tangible assets 600,000 at the start and 1,000,000 at the end, 5,000 of income tax.</summary>
      private static clsActivoEmpresarialNav InsertaForma31() {
         clsActivoEmpresarialNav vNav = new clsActivoEmpresarialNav();
         // Cleared, then the detail rows prepared, before the asset arrays are filled.
         vNav.ClrRecord();
         vNav.InitDetailDataSetForInsert();
         vNav.FechaDesde = new DateTime(2003, 1, 1);
         vNav.FechaHasta = new DateTime(2003, 12, 31);
         vNav.ArrayAEActivoTangible[0].ValorInicialAjustado = 600000;
         vNav.ArrayAEActivoTangible[0].ValorFinalAjustado = 1000000;
         vNav.ISLRCausadoEnElEjercicio = 5000;
         // Derived amounts are worked out before the insert so they are stored with the return.
         vNav.RealizaLosCalculos();
         // Stored under whichever company clsCompaniaActual holds when called.
         string vMessage;
         Assert.True(vNav.InsertMasterDetailRecord(true, out vMessage), vMessage);
         return vNav;
      }

      private static clsActivoEmpresarialNav ConsultaForma31(int valConsecutivoPlanilla) {
         clsActivoEmpresarialNav vNav = new clsActivoEmpresarialNav();
         // Reads the stored return with its detail rows by its number.
         Assert.True(vNav.BuscaLaPlanillaParaActualizarCamposEImprimir(valConsecutivoPlanilla));
         return vNav;
      }

      [Fact]
      public void AModifiedForma31StoresItsChangedAssetRow() {
         clsActivoEmpresarialNav vNav = ConsultaForma31(InsertaForma31().ConsecutivoPlanilla);
         // A second row with end value 200,000 and no start value adds (0 + 200,000) / 2 = 100,000
         // to the 800,000 average: 900,000 at 1 % = 9,000, less 5,000 = 4,000 to pay.
         vNav.ArrayAEActivoTangible[1].ValorFinalAjustado = 200000;
         vNav.RealizaLosCalculos();
         string vMessage;
         Assert.True(vNav.UpdateMasterDetailRecord(eAccionSR.Modificar, true, out vMessage), vMessage);
         clsActivoEmpresarialNav vLeida = ConsultaForma31(vNav.ConsecutivoPlanilla);
         Assert.Equal(200000m, vLeida.ArrayAEActivoTangible[1].ValorFinalAjustado);
         Assert.Equal(4000m, vLeida.ImpuestoPorPagar);
      }

      [Fact]
      public void AForma31IsVoidedThroughItsMenuWithItsAssetRows() {
         Contribuyente(32, eTipoDePersonaFiscal.PersonaJuridica);
         int vPlanilla = InsertaForma31().ConsecutivoPlanilla;
         // The search window picks the first row, so company 32 must hold just this one return.
         Menu(clsActivoEmpresarialMenu.Execute, eAccionSR.Anular);
         Find<Button>(Open<frmActivoEmpresarialInput>(), "btnStore").PerformClick();
         Assert.False(new clsActivoEmpresarialNav().SearchByConsecutivoPlanilla(vPlanilla, false));
         // No asset rows are left for the company: voiding takes the detail rows with the master.
         Assert.Equal(0, Db.OpenResulsetAsTable("SELECT * FROM IGDer_AEActivoTangible WHERE ConsecutivoCompania = 32").Rows.Count);
      }

      [Fact]
      public void AProrationOfBoxes7And8KeepsTheMonthsTheIAEWasInForce() {
         clsActivoEmpresarialNav vNav = new clsActivoEmpresarialNav();
         vNav.ClrRecord();
         vNav.FechaDesde = new DateTime(2004, 1, 1);
         vNav.FechaHasta = new DateTime(2004, 12, 31);
         vNav.ArrayAEActivoIntangible[0].ValorInicialAjustado = 1200000;
         vNav.ArrayAEActivoIntangible[0].ValorFinalAjustado = 1200000;
         Assert.True(vNav.CambiaElMetodoDeProrrateoSegunEscogenciaEnElMenu(eCasillaDeProrrateoIAE.Casillas7y8));
         // 1 % of 1,200,000 for January to August 2004: 12,000 x 8 / 12.
         Assert.Equal(8000m, vNav.IAECausadoDelEjercicio);
      }

      private static clsRar23Nav InsertaRar23(int valAno) {
         clsRar23Nav vNav = new clsRar23Nav();
         vNav.InitDetailDataSetForInsert();
         // A mid-month closing date, so the refusal test can try another day of the same year.
         vNav.FechaHasta = new DateTime(valAno, 12, 15);
         vNav.ArrayRarActivoFijoDepreciable[0].ValorAjustePorInflacion = 300000;
         vNav.ArrayRarActivoFijoDepreciable[1].ValorAjustePorInflacion = 100000;
         vNav.ArrayRarAccionistaPrincipal[0].ApellidosYNombre = "Pérez, Ana";
         // Paid on the substituted return; 3 % of 300,000 + 100,000 is 12,000, less 2,000 leaves
         // 10,000 to pay.
         vNav.MontoPagadoDeclSustituida = 2000;
         vNav.RealizaLosCalculos();
         string vMessage;
         Assert.True(vNav.InsertMasterDetailRecord(true, out vMessage), vMessage);
         return vNav;
      }

      [Fact]
      public void ARar23IsInsertedThroughItsMenuAndItsBreakdownPrinted() {
         Contribuyente(23, eTipoDePersonaFiscal.PersonaJuridica);
         Menu(clsRar23Menu.Execute, eAccionSR.Insertar);
         Form vInput = Open<frmRar23Input>();
         Find<DateTimePicker>(vInput, "dtpFechaHasta").Value = new DateTime(2001, 12, 31);
         // Column 5 holds the inflation adjustment of the depreciable-asset rows 3 and 4.
         Find<Syncfusion.Windows.Forms.Grid.GridControl>(vInput, "gcuSeccionC")[3, 5].CellValue = 300000;
         Find<Syncfusion.Windows.Forms.Grid.GridControl>(vInput, "gcuSeccionC")[4, 5].CellValue = 100000;
         Find<Syncfusion.Windows.Forms.Grid.GridControl>(vInput, "gcuSeccionE")[7, 4].CellValue = 2000;
         Find<Button>(vInput, "btnStore").PerformClick();
         Menu(clsRar23Menu.Execute, eAccionSR.Desglose);
         Dictionary<string, string> vPlanilla = Imprime<frmRar23Imprimir>(10000);
         // 3 % of 400,000 = 12,000, less 2,000 paid on the substituted return.
         Assert.Equal(12000m.ToString("N2"), vPlanilla["TOTALAJUSTEXINFLACIONPORPORC"]);
         // The 10,000 due, matching the cash given to Imprime.
         Assert.Equal(10000m.ToString("N2"), vPlanilla["TOTALCANTIDADAPAGAR"]);
      }

      [Fact]
      public void ARar23ForAClosingDateAlreadyStoredIsRefused() {
         InsertaRar23(2002);
         clsRar23Nav vOtra = new clsRar23Nav();
         // Another day of the year already stored.
         vOtra.FechaHasta = new DateTime(2002, 12, 31);
         string vMessage;
         Assert.False(vOtra.InsertRecord(out vMessage));
         // The message carries the new return's closing date.
         Assert.Contains("31/12/2002", vMessage);
      }

      [Fact]
      public void ARar23IsModifiedAndDeleted() {
         clsRar23Nav vNav = new clsRar23Nav();
         vNav.BuscaLaPlanillaParaActualizarCamposEImprimir(InsertaRar23(2003).ConsecutivoPlanilla);
         vNav.MontoPagadoDeclSustituida = 15000;
         vNav.RealizaLosCalculos();
         string vMessage;
         Assert.True(vNav.UpdateMasterDetailRecord(eAccionSR.Modificar, true, out vMessage), vMessage);
         clsRar23Nav vLeida = new clsRar23Nav();
         Assert.True(vLeida.BuscaLaPlanillaParaActualizarCamposEImprimir(vNav.ConsecutivoPlanilla));
         // Paid 15,000 against 12,000: 3,000 to compensate, kept negative.
         Assert.Equal(-3000m, vLeida.TotalCantidadPorCompensar);
         // Nothing is left to pay when the payment exceeds the tax.
         Assert.Equal(0m, vLeida.TotalCantidadAPagar);
         vLeida.DeleteRecord();
         // Deleted: the number no longer finds the return.
         Assert.False(vLeida.SearchByConsecutivoPlanilla(vNav.ConsecutivoPlanilla, false));
      }

      /// <summary>The signer lines of a company's second RAR 23 restored from a backup, as the restore inserts them, then the return edited.</summary>
      [Fact]
      public void RestoredSignerLinesOfASecondRar23KeepTheirNumbers() {
         // A company with two RAR 23 returns, so the restored lines belong to the second.
         clsCompaniaActual.ConsecutivoCompania = 25;
         InsertaRar23(2004);
         int vPlanilla = InsertaRar23(2005).ConsecutivoPlanilla;
         string vWhere = " FROM IGDer_RarFirmaAutorizada WHERE ConsecutivoCompania = 25 AND ConsecutivoPlanilla = " + vPlanilla;
         System.Data.DataTable vLines = Db.OpenResulsetAsTable("SELECT *" + vWhere);
         // Emptied before the restore, which inserts the lines back as read.
         Db.Execute("DELETE" + vWhere);
         string vMessage;
         foreach (System.Data.DataRow vLine in vLines.Rows) Assert.True(new clsRarFirmaAutorizadaNav().InsertFromExternalDataRow(vLine, out vMessage), vMessage);
         clsRar23Nav vNav = new clsRar23Nav();
         Assert.True(vNav.BuscaLaPlanillaParaActualizarCamposEImprimir(vPlanilla));
         vNav.ArrayRarFirmaAutorizada[0].ApellidosYNombres = "Ruiz, Eva";
         Assert.True(vNav.UpdateMasterDetailRecord(eAccionSR.Modificar, true, out vMessage), vMessage);
         // Same count after the edit: the update neither lost nor duplicated a signer line.
         Assert.Equal(vLines.Rows.Count, Db.OpenResulsetAsTable("SELECT *" + vWhere).Rows.Count);
      }

      /// <summary>A law whose tariff 1 is a flat 10 %, with the single deduction of 774 units and 10 units of personal rebate.</summary>
      private static void CargaLey() {
         // A fresh law object on each call, so a test changing its tariff does not affect later
         // tests.
         clsItemTarifa1 vTramo = new clsItemTarifa1();
         vTramo.FechaDeInicioDeVigencia = new DateTime(2000, 1, 1);
         vTramo.Porcentaje = 10;
         clsItemLey vLey = new clsItemLey();
         vLey.FechaDeInicioDeVigencia = new DateTime(2000, 1, 1);
         vLey.Tarifa1 = new clsCollTarifa1();
         vLey.Tarifa1.Add(vTramo);
         vLey.NoUTDesgravamenUnico = 774;
         vLey.NoUTporSerPersonaNatural = 10;
         // These rebates add up as 10 for being a natural person plus 10 for each dependant, as
         // the tests' worked sums use them.
         vLey.NoUTporCadenaDescendiente = 10;
         // Replaces the laws in memory with this single law.
         clsLeyActual.LasLeyes = new clsCollLey();
         clsLeyActual.LasLeyes.Add(vLey);
      }

      private static clsARINav NuevoARI(int valAno, bool valEsVariacion) {
         CargaLey();
         clsARINav vNav = new clsARINav();
         vNav.ClrRecord();
         vNav.FechaIndice = new DateTime(valAno, 1, 15);
         // Set with the month before DeterminaFechaExactaSiEsVariacion, which moves a variation's
         // date to the first day of that month.
         vNav.EsVariacion = valEsVariacion;
         vNav.Mesdelavariacion = eMesVariacion.Junio;
         vNav.DeterminaFechaExactaSiEsVariacion();
         vNav.MontoUnidadTributaria = 55;
         // 660,000 at 55 a unit is 12,000 units, the base of the worked sums below.
         vNav.CantidadEmpresaA = 660000;
         vNav.OptaPorDesgravamenUnico = true;
         vNav.RealizaLosCalculos();
         return vNav;
      }

      [Fact]
      public void AnARIIsInsertedThroughItsMenuAndPrinted() {
         Contribuyente(29, eTipoDePersonaFiscal.PersonaNatural);
         clsValorUTActual.LasUT = new clsCollUT();
         // One unit value in force for the whole test period, so the ARI takes 55.
         clsValorUTActual.LasUT.Add(new clsItemUT { FechaDeInicioDeVigencia = new DateTime(2000, 1, 1), MontoUnidadTributaria = 55, CodigoMoneda = "VEF" });
         Menu(clsARIMenu.Execute, eAccionSR.Insertar);
         Form vInput = Open<frmARIInput>();
         Find<DateTimePicker>(vInput, "dtpFechaIndice").Value = new DateTime(2009, 1, 15);
         Find<TextBox>(vInput, "txtCantidadEmpresaA").Text = "660000";
         Find<CheckBox>(vInput, "chkOptaPorDesgravamenUnico").Checked = true;
         Find<Button>(vInput, "btnStore").PerformClick();
         Menu(clsARIMenu.Execute, eAccionSR.Imprimir);
         Dictionary<string, string> vPlanilla = Imprime<frmAriImprimir>(0);
         // 12,000 units less 774 = 11,226 units; 10 % = 1,122.6 units = 61,743, less 10 units (550) = 61,193 of 660,000.
         Assert.Equal(61193m.ToString("N2"), vPlanilla["IMPUESTOESTIMADOAPAGAR"]);
         // The 660,000 typed in for company A.
         Assert.Equal(660000m.ToString("N2"), vPlanilla["TOTALREMUNERACIONES"]);
      }

      [Fact]
      public void AnARIDatedBeforeTheTaxUnitRoseTakesTheUnitOfItsDate() {
         Contribuyente(28, eTipoDePersonaFiscal.PersonaNatural);
         // Changed after Contribuyente loaded a fresh law, so only this test sees 6 %.
         clsLeyActual.LasLeyes[0].Tarifa1[0].Porcentaje = 6;
         clsValorUTActual.LasUT = new clsCollUT();
         clsValorUTActual.LasUT.Add(new clsItemUT { FechaDeInicioDeVigencia = new DateTime(2010, 1, 1), MontoUnidadTributaria = 65, CodigoMoneda = "VEF" });
         // Two unit values; the return's date falls before the later one starts, so 55 applies,
         // not 65.
         clsValorUTActual.LasUT.Add(new clsItemUT { FechaDeInicioDeVigencia = new DateTime(2009, 1, 1), MontoUnidadTributaria = 55, CodigoMoneda = "VEF" });
         Menu(clsARIMenu.Execute, eAccionSR.Insertar);
         Form vInput = Open<frmARIInput>();
         Find<DateTimePicker>(vInput, "dtpFechaIndice").Value = new DateTime(2009, 12, 13);
         Teclea(vInput, "txtCantidadEmpresaA", "60000");
         Teclea(vInput, "txtCantidadEmpresaB", "6000");
         Teclea(vInput, "txtInstitutosDocentes", "5000");
         Teclea(vInput, "txtAlquilerViviendaPcpal", "10000");
         Teclea(vInput, "txtNumerodeCargas", "2");
         // Focus moves to the store button first so the dependants field is validated before
         // storing.
         vInput.ActiveControl = Find<Button>(vInput, "btnStore");
         Find<Button>(vInput, "btnStore").PerformClick();
         System.Data.DataRow vARI = Db.OpenResulsetAsTable("SELECT * FROM " + new clsARINav().GetTableName() + " WHERE ConsecutivoCompania = 28").Rows[0];
         // 66,000 less 15,000 = 51,000 at 6 % = 3,060, less 30 units of 55 (1,650) = 1,410: 2.14 % of 66,000.
         Assert.Equal(55m, LibConvert.ToDec(vARI["MontoUnidadTributaria"]));
         // The 30 units: 10 for being a natural person plus 10 for each of the 2 dependants.
         Assert.Equal(1410m, LibConvert.ToDec(vARI["ImpuestoEstimadoaPagar"]));
         // 1,410 / 66,000 = 2.136 %, rounded to 2.14.
         Assert.Equal(2.14m, LibConvert.ToDec(vARI["Porcentaje"]));
      }

      [Fact]
      public void AnARIIsInsertedWithItsWithholdingPercentageAndConsulted() {
         clsARINav vNav = NuevoARI(2009, false);
         string vMessage;
         Assert.True(vNav.InsertRecord(out vMessage), vMessage);
         clsARINav vLeida = new clsARINav();
         Assert.True(vLeida.BuscaLaPlanillaParaActualizarCamposEImprimir(vNav.ConsecutivoPlanilla));
         // 12,000 units less 774 = 11,226 units; 10 % = 1,122.6 units = 61,743, less 10 units (550) = 61,193 of 660,000.
         Assert.Equal(61193m, vLeida.ImpuestoEstimadoaPagar);
         // 61,193 / 660,000 = 9.2717 %, rounded to 9.27.
         Assert.Equal(9.27m, vLeida.Porcentaje);
         // A second ARI with the same year and data, for the same company, is refused.
         Assert.False(NuevoARI(2009, false).InsertRecord(out vMessage));
      }

      [Fact]
      public void AVariationSpreadsWhatIsStillToWithholdOverWhatIsStillToEarn() {
         clsARINav vNav = NuevoARI(2010, true);
         vNav.TotalImpuestoRetenido = 21193;
         vNav.TotalRemuneracionesPercibidas = 260000;
         vNav.RealizaLosCalculos();
         // (61,193 - 21,193) / (660,000 - 260,000) = 10 %, dated the first day of June.
         Assert.Equal(10m, vNav.Porcentaje);
         // The variation moved the index date to the first day of the chosen month.
         Assert.Equal(new DateTime(2010, 6, 1), vNav.FechaIndice);
         string vMessage;
         Assert.True(vNav.InsertRecord(out vMessage), vMessage);
         vNav.CantidadEmpresaB = 140000;
         vNav.RealizaLosCalculos();
         // Updated with the navigator's record still current after the insert.
         Assert.True(vNav.UpdateRecord(eAccionSR.Actualizar, out vMessage), vMessage);
         clsARINav vLeida = new clsARINav();
         Assert.True(vLeida.BuscaLaPlanillaParaActualizarCamposEImprimir(vNav.ConsecutivoPlanilla));
         // 660,000 from company A plus 140,000 from company B.
         Assert.Equal(800000m, vLeida.TotalRemuneraciones);
         vLeida.DeleteRecord();
         Assert.False(vNav.SearchByConsecutivoPlanilla(vNav.ConsecutivoPlanilla, false));
      }
   }
}
