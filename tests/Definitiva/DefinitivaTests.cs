/*
 * Drives the definitive returns through the Definitiva menu, built as the program builds it, and
 * reads the stored returns back through clsDPJ26Nav and clsDPN25Nav to check their computed lines.
 * Each Theory runs once for a legal person (DPJ-26) and once for a natural person (DPN-25). The
 * first constructor creates the program's tables in their own database. Every constructor then
 * reapplies the connection, culture, user and global values, captures printouts in mPrinted, and
 * polls for error windows. Dispose closes every form, restores the connection string found at
 * construction, and fails the test if any error window appeared. Inserta adds a new taxpayer and
 * makes it current, so queries filtered by clsCompaniaActual.ConsecutivoCompania see only that
 * test's returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Der;
using LibCyretra.Base;
using LibCyretra.DB;
using LibCyretra.DefGen;
using Syncfusion.Windows.Forms.Grid;
using Xunit;
using static Tests.Harness;

namespace Tests.Definitiva {
   /// <summary>The definitive returns (DPJ-26, DPN-25) reached through Der's menu bar, on a database of their own; messages are answered OK/No and kept, an error window fails the test.</summary>
   [Collection("Db")]
   public class DefinitivaTests : IDisposable {
      private static string mConnection;
      /// <summary>
      /// The connection in use before this test, restored in Dispose for the other classes of the
      /// collection.
      /// </summary>
      private readonly string mConnectionString = LibDb.Db.ConnectionString;
      private readonly List<string> mMessages = new List<string>();
      private readonly List<string> mErrors = new List<string>();
      private readonly List<LibCyretra.Reportes.LibPlanillaPrintDocument> mPrinted = new List<LibCyretra.Reportes.LibPlanillaPrintDocument>();
      /// <summary>
      /// A WinForms timer ticks only while messages are pumped, such as while a modal window is
      /// open.
      /// </summary>
      private readonly Timer mErrorWatch = new Timer { Interval = 200 };

      public DefinitivaTests() {
         // OK for most boxes; for YesNo questions, No when the text contains "imprimir" and Yes
         // otherwise; title and text are kept for failure messages.
         LibMsg.TestAnswer = (m, t, b) => { mMessages.Add(t + ": " + m); return b != MessageBoxButtons.YesNo ? DialogResult.OK : m.Contains("imprimir") ? DialogResult.No : DialogResult.Yes; };
         // Closes any error window and records its text in mErrors.
         mErrorWatch.Tick += delegate { Harness.CloseErrorWindows(mErrors); };
         mErrorWatch.Start();
         // The number and date texts compared below are formatted under this culture.
         LibApp.AssignCyretraCultureToTheCurrentThread();
         LibCurrentUser.UserName = "JEFE";
         LibCurrentUser.IsSuperviser = true;
         if (mConnection == null) {
            LibDefGen.InitializeProgramInfo("Der", "3.79", "1.43", new DateTime(2030, 1, 1), "12:00 A.M.", "", "VE", 0);
            LibWorkPaths.TablesDir = Path.Combine(Harness.BinDir, "..", "Tablas") + Path.DirectorySeparatorChar;
            mConnection = "Data Source=" + Path.Combine(Harness.NewFolder("definitiva"), "Der.db");
            LibDb.Db.ConnectionString = mConnection;
            ((ILibRestructureDb)new clsControlVersion()).CreateTables(new Form());
            new LibCyretra.CommonModules.LibGUserSecurityNavigator().CreateTableIfNotExist(false);
         }
         LibDb.Db.ConnectionString = mConnection;
         LibWorkPaths.PrintingFormatDir = Path.Combine(Harness.BinDir, "..", "Formatos de Impresion") + Path.DirectorySeparatorChar;
         // Reloads the program's global values on every test.
         new clsMenuBar(new MenuStrip()).LoadGlobalValues();
         // Every printed document lands in mPrinted instead of on a printer.
         LibCyretra.Reportes.LibObRepPlanilla.TestDevice = mPrinted.Add;
      }

      public void Dispose() {
         mErrorWatch.Dispose();
         // Copied with ToList, because disposing a form removes it from OpenForms.
         foreach (Form vForm in Application.OpenForms.Cast<Form>().ToList()) vForm.Dispose();
         LibMsg.TestAnswer = null;
         LibCyretra.Reportes.LibObRepPlanilla.TestDevice = null;
         LibCurrentUser.IsSuperviser = false;
         LibDb.Db.ConnectionString = mConnectionString;
         // Checked last, so the hooks above are cleared even when this fails.
         Assert.True(mErrors.Count == 0, string.Join("\n", mErrors));
      }

      /// <summary>A taxpayer closing on 31 December: a legal person taxed a flat 20 % (tariff 3), a natural person on tariff 1.</summary>
      private static clsCompaniaNav Compania(string valNombre, string valRif, eTipoDePersonaFiscal valTipo) {
         clsCompaniaNav vNav = new clsCompaniaNav();
         vNav.ClrRecord();
         vNav.Codigo = vNav.GeneraElProximoCodigo();
         // The code makes the name unique, since every test inserts a new taxpayer.
         vNav.Nombre = valNombre + " " + vNav.Codigo;
         // The first letter of valRif plus the code padded to nine digits: "J…" with code "5"
         // gives "J000000005".
         vNav.NumeroDeRIF = valRif.Substring(0, 1) + vNav.Codigo.PadLeft(9, '0');
         vNav.TipoDePersona = valTipo;
         vNav.TipoDeTarifa = valTipo == eTipoDePersonaFiscal.PersonaNatural ? eTipoDeTarifa.TarifaN1 : eTipoDeTarifa.TarifaN3;
         vNav.PorcentajeTarifa3 = 20;
         vNav.ResidenteSN = true;
         string vMessage;
         Assert.True(vNav.InsertRecord(out vMessage), vMessage);
         return vNav;
      }

      /// <summary>Clicks the Definitiva menu's entry valCaption on a Principal bar built as the program builds it.</summary>
      private static void Menu(string valCaption) {
         MenuStrip vStrip = new MenuStrip();
         clsMenuBar vBar = new clsMenuBar(vStrip);
         // ReBuildCurrentMenuBar is not public, so it is called through reflection to fill the
         // strip.
         typeof(clsMenuBar).GetMethod("ReBuildCurrentMenuBar", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(vBar, null);
         // "&" marks access keys in captions and is removed before comparing.
         ToolStripMenuItem vMenu = vStrip.Items.OfType<ToolStripMenuItem>().First(i => i.Text.Replace("&", "") == clsEMenusDelSistema.ToString(eMenusDelSistema.Definitiva));
         vMenu.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text.Replace("&", "") == valCaption).PerformClick();
      }

      private static T Form<T>() where T : Form {
         // Last: the most recently opened form of that type.
         return Application.OpenForms.OfType<T>().Last();
      }

      private static GridControl Grid(Form refForm, string valName) {
         return (GridControl)refForm.Controls.Find(valName, true)[0];
      }

      /// <summary>The statement of section E: sales 1,000,000, purchases 400,000, wages 300,000 and 50,000 of reserves added back.</summary>
      private static void EstadoDemostrativo(Form refInput) {
         GridControl vE = Grid(refInput, "gcuSeccionE");
         vE[5, 2].CellValue = 1000000m;
         vE[16, 2].CellValue = 400000m;
         vE[39, 2].CellValue = 300000m;
         vE[52, 2].CellValue = 50000m;
      }

      /// <summary>The taxpayer's return of 2025, as stored.</summary>
      private static clsDPJ26Nav DPJ26() {
         clsDPJ26Nav vNav = new clsDPJ26Nav();
         // ConsecutivoSustitutiva 0 selects the first return, not a substitute one.
         Assert.True(vNav.SearchBySqlWhereClause("ConsecutivoCompania = " + clsCompaniaActual.ConsecutivoCompania + " AND ConsecutivoSustitutiva = 0", true));
         // Loads the detail values as well as the header.
         vNav.SearchAndSetDetailValuesWithDataSet();
         return vNav;
      }

      private static clsDPN25Nav DPN25() {
         clsDPN25Nav vNav = new clsDPN25Nav();
         Assert.True(vNav.SearchBySqlWhereClause("ConsecutivoCompania = " + clsCompaniaActual.ConsecutivoCompania + " AND ConsecutivoSustitutiva = 0", true));
         vNav.SearchAndSetDetailValuesWithDataSet();
         return vNav;
      }

      /// <summary>Inserts the 2025 return from the menu: the statement, and 20,000 withheld for a legal person.</summary>
      private Form Inserta(bool valJuridica, Action<Form> valAntesDeGrabar = null) {
         // The new taxpayer becomes current before the menu opens its return.
         clsCompaniaActual.FillValues(valJuridica ? Compania("Alfa, C.A.", "J000000011", eTipoDePersonaFiscal.PersonaJuridica) : Compania("Pérez, Ana", "V000000022", eTipoDePersonaFiscal.PersonaNatural));
         Menu(LibEAccionSR.ToString(eAccionSR.Insert));
         Form vInput = valJuridica ? (Form)Form<frmDPJ26Input>() : Form<frmDPN25Input>();
         EstadoDemostrativo(vInput);
         // The 20,000 withheld, entered in section C.
         if (valJuridica) Grid(vInput, "gcuSeccionCNw")[23, 6].CellValue = 20000m;
         // Runs after the statement is entered and before the return is stored.
         if (valAntesDeGrabar != null) valAntesDeGrabar(vInput);
         Click(vInput, "btnStore");
         return vInput;
      }

      [Theory, InlineData(true), InlineData(false)]
      public void AReturnIsInsertedWithTheTotalsOfItsStatement(bool valJuridica) {
         Inserta(valJuridica);
         if (valJuridica) {
            clsDPJ26Nav vNav = DPJ26();
            Assert.Equal(1000000m, vNav.CalculaTotalIngresosNetosFila11());
            // 1,000,000 - 400,000 - 300,000; fiscal: plus 50,000 added back.
            Assert.Equal(300000m, vNav.CalculaUtilidadOPerdidaDelEjercicioContableFila44());
            Assert.Equal(350000m, vNav.CalculaEnriqoPerdidaFiscalTerritorial());
            // The 20,000 withheld appear as the total of advance payments.
            Assert.Equal(20000m, vNav.TotalAnticipos);
         } else {
            clsDPN25Nav vNav = DPN25();
            Assert.Equal(1000000m, vNav.CalculaTotalIngresosNetosFila11());
            Assert.Equal(300000m, vNav.CalculaUtilidadOPerdidaDelEjercicioContableFila44());
            Assert.Equal(350000m, vNav.CalculaEnriqoPerdidaFiscalTerritorial());
            // Line 8, the world income the tariff applies to: line 6 (line 4 less losses) plus line 7.
            Assert.Equal(350000m, vNav.RentaMundialGravableoPerdidaFiscal);
            // Tariff 1 at 65 per tax unit: 350,000 x 29 % less 575 units.
            Assert.Equal(64125m, vNav.ImpuestoSegunTarifas);
         }
      }

      /// <summary>Opens the menu's search for valAction and runs valButton on the taxpayer's only return.</summary>
      private static T Escoge<T>(eAccionSR valAction, string valButton) where T : Form {
         Menu(LibEAccionSR.ToString(valAction));
         LibCyretra.Navigator.LibFrmSearch vSearch = Form<LibCyretra.Navigator.LibFrmSearch>();
         // Each taxpayer here has exactly one return, so the list must show one row.
         Assert.Equal(1, ((DataGridView)vSearch.Controls.Find("dgvList", true)[0]).Rows.Count);
         Click(vSearch, valButton);
         return Form<T>();
      }

      private static Form Escoge(bool valJuridica, eAccionSR valAction, string valButton) {
         return valJuridica ? (Form)Escoge<frmDPJ26Input>(valAction, valButton) : Escoge<frmDPN25Input>(valAction, valButton);
      }

      private static decimal Fila44(bool valJuridica) {
         return valJuridica ? DPJ26().CalculaUtilidadOPerdidaDelEjercicioContableFila44() : DPN25().CalculaUtilidadOPerdidaDelEjercicioContableFila44();
      }

      [Theory, InlineData(true), InlineData(false)]
      public void AReturnIsConsultedWithItsComputedLines(bool valJuridica) {
         // The insert screen is disposed first, so that Form<T>() returns the screen opened next.
         Inserta(valJuridica).Dispose();
         Form vInput = Escoge(valJuridica, eAccionSR.Browse, "btnConsultar");
         // Row 48 shows the accounting result and row 70 the fiscal enrichment, the figures the
         // navigator computed after insertion.
         Assert.Equal(300000m, LibConvert.ToDec(Grid(vInput, "gcuSeccionE")[48, 2].CellValue));
         Assert.Equal(350000m, LibConvert.ToDec(Grid(vInput, "gcuSeccionE")[70, 2].CellValue));
         // Section C's line 1 is the statement's enrichment.
         Assert.Equal(350000m, LibConvert.ToDec(Grid(vInput, valJuridica ? "gcuSeccionCNw" : "gcuSeccionC")[3, 6].CellValue));
      }

      [Theory, InlineData(true), InlineData(false)]
      public void AModifiedReturnStoresItsNewStatement(bool valJuridica) {
         Inserta(valJuridica).Dispose();
         Form vInput = Escoge(valJuridica, eAccionSR.Update, "btnChoose");
         // Typed as the user types it: the line's total follows before the return is stored.
         GridControl vE = Grid(vInput, "gcuSeccionE");
         vE.CurrentCell.MoveTo(46, 2);
         vE.CurrentCell.BeginEdit();
         // While a cell is being edited, the grid holds a single TextBox.
         vE.Controls.OfType<TextBox>().Single().Text = "100000";
         // Moving away commits the edit, and row 48 becomes 300,000 − 100,000 = 200,000.
         vE.CurrentCell.MoveTo(47, 2);
         Assert.Equal(200000m, LibConvert.ToDec(vE[48, 2].CellValue));
         Click(vInput, "btnStore");
         // 300,000 less 100,000 of other expenses.
         Assert.Equal(200000m, Fila44(valJuridica));
      }

      [Theory, InlineData(true), InlineData(false)]
      public void ADeletedReturnTakesItsStatementAway(bool valJuridica) {
         Inserta(valJuridica).Dispose();
         // Chooses the return for deletion, then confirms it with btnStore.
         Click(Escoge(valJuridica, eAccionSR.Delete, "btnChoose"), "btnStore");
         string vWhere = " WHERE ConsecutivoCompania = " + clsCompaniaActual.ConsecutivoCompania;
         string vPrefijo = valJuridica ? "IGDer_DPJ" : "IGDer_DPN";
         Assert.Equal(0, LibDb.Db.OpenResulsetAsTable("SELECT * FROM " + vPrefijo + (valJuridica ? "26" : "25") + vWhere).Rows.Count);
         // The statement rows are kept in a separate table, which must also be empty for this
         // taxpayer.
         Assert.Equal(0, LibDb.Db.OpenResulsetAsTable("SELECT * FROM " + vPrefijo + "EstadoDemostrativo" + vWhere).Rows.Count);
      }

      [Theory, InlineData(true), InlineData(false)]
      public void AReturnIsPrintedWithItsTotals(bool valJuridica) {
         Inserta(valJuridica).Dispose();
         Form vPrint = valJuridica ? (Form)Escoge<frmDPJ26Imprimir>(eAccionSR.Print, "btnChoose") : Escoge<frmDPN25Imprimir>(eAccionSR.Print, "btnChoose");
         ((TextBox)vPrint.Controls.Find("txtMontoEnEfectivo", true)[0]).Text = vPrint.Controls.Find("lneImpuestoPorPagar", true)[0].Text;
         vPrint.Controls.Find("txtPorciones", true)[0].Text = "1";
         Click(vPrint, "btnStore");
         // The kept messages become the failure text.
         Assert.True(mPrinted.Count > 0, string.Join("\n", mMessages));
         // Collects the SpecialVar of every line on every printed page.
         var vLines = mPrinted.SelectMany(d => d.Pages).SelectMany(p => p).Select(l => l.SpecialVar).ToList();
         // Takes the first line with that field name, trimmed of its padding.
         Func<string, string> vContent = f => vLines.First(v => v.FieldName == f).Content.Trim();
         Assert.Equal(clsCompaniaActual.NumeroDeRIF, vContent("NUMERODERIF"));
         Assert.Equal("31/12/2025", vContent("EJERCICIOHASTA"));
         // Only DPJ-26 carries the 20,000 withheld, printed with two decimals.
         if (valJuridica) Assert.Equal(LibConvert.ToStr(20000m, 2), vContent("TOTALANTICIPOS"));
      }

      /// <summary>Clicks a control of a tab not in front, as the user does once it is.</summary>
      private static void Pulsa(Form refForm, string valName) {
         Control vControl = refForm.Controls.Find(valName, true)[0];
         // OnClick is not public; calling it raises Click on a control in a hidden tab, where
         // PerformClick would do nothing, and a check box is toggled as a click would.
         vControl.GetType().GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(vControl, new object[] { EventArgs.Empty });
      }

      /// <summary>Inserts the return with one working paper of 1,200,000 of sales (line 5) entered from it, then runs valDespues while papers are in use.</summary>
      private void InsertaConPapeles(bool valJuridica, Action valDespues = null) {
         clsParametrosGeneralesActual.UsaPapelesDeTrabajo = true;
         // Working papers are turned on with three lines; the finally block turns them off again.
         clsParametrosGeneralesActual.NumeroDeLineasPapelesDeTrabajo = 3;
         Timer vPapeles = new Timer { Interval = 100 };
         vPapeles.Tick += delegate {
            frmPapelesDeTrabajoInput vForm = Application.OpenForms.OfType<frmPapelesDeTrabajoInput>().FirstOrDefault();
            if (vForm == null) return;
            // A Tag already set means btnStore did not close the window: its texts and the
            // messages go to mErrors, the window is cancelled and polling stops.
            if (vForm.Tag != null) { mErrors.Add("papeles: " + Harness.Texts(vForm) + string.Join("\n", mMessages)); vForm.DialogResult = DialogResult.Cancel; vPapeles.Stop(); return; }
            vForm.Tag = 1;
            GridControl vDetalle = Grid(vForm, "gcuDetalle");
            vDetalle[1, 1].CellValue = "Ventas de contado";
            // Row 1: the description and an amount of 1,200,000.
            vDetalle[1, 2].CellValue = 1200000m;
            Click(vForm, "btnStore");
         };
         try {
            Inserta(valJuridica, f => {
               Pulsa(f, "chkUsaPapelesDeTrabajo");
               Grid(f, "gcuSeccionE").CurrentCell.MoveTo(5, 2);
               // Started just before the button opens the papers window, which the timer then
               // fills.
               vPapeles.Start();
               Pulsa(f, "btnPapelesDeTrabajo");
            }).Dispose();
            // Runs while working papers are still turned on.
            if (valDespues != null) valDespues();
         } finally {
            vPapeles.Dispose();
            clsParametrosGeneralesActual.UsaPapelesDeTrabajo = false;
            clsParametrosGeneralesActual.NumeroDeLineasPapelesDeTrabajo = 0;
         }
      }

      [Theory, InlineData(true), InlineData(false)]
      public void WorkingPapersAreEnteredFromTheReturn(bool valJuridica) {
         InsertaConPapeles(valJuridica);
         Assert.True(valJuridica ? DPJ26().TienePapelesDeTrabajo : DPN25().TienePapelesDeTrabajo);
         // Sales now come from the paper: 1,200,000 instead of the 1,000,000 typed into the
         // statement.
         Assert.Equal(1200000m, valJuridica ? DPJ26().CalculaTotalIngresosNetosFila11() : DPN25().CalculaTotalIngresosNetosFila11());
         Assert.Equal(1200000m, LibConvert.ToDec(LibDb.Db.OpenResulsetAsTable("SELECT SaldoContable FROM IGDer_DetallePapelesDeTrabajo WHERE Descripcion = 'Ventas de contado' AND ConsecutivoCompania = " + clsCompaniaActual.ConsecutivoCompania).Rows[0][0]));
      }

      [Theory, InlineData(true), InlineData(false)]
      public void TheWorkingPapersReportHoldsThePaperLine(bool valJuridica) {
         // Opens the working-papers report for the only return while working papers are still in
         // use.
         InsertaConPapeles(valJuridica, () => Escoge<frmPapelesDeTrabajoRMInforme>(eAccionSR.PrintWorkingPapers, "btnChoose"));
         LibWorkPaths.OriginalReportDir = Path.Combine(Harness.BinDir, "Reportes", "Original") + "/";
         LibARReport.OutPutPath = Harness.NewFolder("papeles");
         frmPapelesDeTrabajoRMInforme vInforme = Form<frmPapelesDeTrabajoRMInforme>();
         ((RadioButton)vInforme.Controls.Find("rdbEstadoDemostrativo", true)[0]).PerformClick();
         ((RadioButton)vInforme.Controls.Find("rdbDisco", true)[0]).Checked = true;
         LibBaseApi.SelectElementInComboBox((ComboBox)vInforme.Controls.Find("cmbBloqueAImprimir", true)[0], clsETipoDeSeccionAimprimir.ToString(eTipoDeSeccionAimprimir.todo));
         Click(vInforme, "btnStore");
         // The file name comes from ReportName(1).
         string vPdf = Path.Combine(LibARReport.OutPutPath, new clsPapelesDeTrabajoRpt().ReportName(1) + ".pdf");
         Assert.True(File.Exists(vPdf), string.Join("\n", mMessages));
         string vText = File.ReadAllText(vPdf, System.Text.Encoding.GetEncoding(28591));
         Assert.Contains("(Ventas de contado) Tj", vText);
         // The paper's amount, formatted with thousands separators and two decimals.
         Assert.Contains("(1,200,000.00) Tj", vText);
      }

      [Theory, InlineData(true), InlineData(false)]
      public void ASubstituteReturnIsInsertedBesideTheFirst(bool valJuridica) {
         Inserta(valJuridica).Dispose();
         Menu("Insertar Sustitutiva");
         Form vInput = valJuridica ? (Form)Form<frmDPJ26Input>() : Form<frmDPN25Input>();
         // Of the first return's period: the window suggests the next one.
         DateTime vHasta = valJuridica ? DPJ26().EjercicioHasta : DPN25().EjercicioHasta;
         ((DateTimePicker)vInput.Controls.Find("dtpEjercicioDesde", true)[0]).Value = vHasta.AddYears(-1).AddDays(1);
         ((DateTimePicker)vInput.Controls.Find("dtpEjercicioHasta", true)[0]).Value = vHasta;
         // 100,000 of other expenses makes this return differ from the first.
         Grid(vInput, "gcuSeccionE")[46, 2].CellValue = 100000m;
         Click(vInput, "btnStore");
         System.Data.DataTable vRows = LibDb.Db.OpenResulsetAsTable("SELECT ConsecutivoSustitutiva, EsDeclSustitutiva FROM " + (valJuridica ? "IGDer_DPJ26" : "IGDer_DPN25") + " WHERE ConsecutivoCompania = " + clsCompaniaActual.ConsecutivoCompania + " ORDER BY ConsecutivoSustitutiva");
         Assert.True(2 == vRows.Rows.Count, string.Join("\n", mMessages));
         // The second row, ordered by ConsecutivoSustitutiva, is substitute number 1.
         Assert.Equal("1", Convert.ToString(vRows.Rows[1][0]));
      }

      /// <summary>Marks the stored return as one in old bolivars (valSet: more columns to set) and applies the reconversion from the menu.</summary>
      private static void Reconvierte(bool valJuridica, string valSet = "") {
         // valSet is appended after the currency, for example ", TotalPerdidas = 50000".
         LibDb.Db.Execute("UPDATE " + (valJuridica ? "IGDer_DPJ26" : "IGDer_DPN25") + " SET CodigoMoneda = 'VEB'" + valSet + " WHERE ConsecutivoCompania = " + clsCompaniaActual.ConsecutivoCompania);
         // The menu entry is run with ProgramIsInAdvancedWay set; the finally block resets it even
         // when a step fails.
         LibDefGen.ProgramIsInAdvancedWay = true;
         try {
            Menu("Aplicar Reconversión Monetaria");
            Click(Form<LibCyretra.Navigator.LibFrmSearch>(), "btnChoose");
            Click(valJuridica ? (Form)Form<frmDPJ26Input>() : Form<frmDPN25Input>(), "btnStore");
         } finally {
            LibDefGen.ProgramIsInAdvancedWay = false;
         }
      }

      [Theory, InlineData(true), InlineData(false)]
      public void TheReconversionStoresABolivarReturnInBolivaresFuertes(bool valJuridica) {
         Inserta(valJuridica).Dispose();
         Reconvierte(valJuridica);
         Assert.Equal("VEF", valJuridica ? DPJ26().CodigoMoneda : DPN25().CodigoMoneda);
         // 300,000 old bolivars are 300 bolivares fuertes.
         Assert.Equal(300m, Fila44(valJuridica));
      }

      [Fact]
      public void TheReconversionKeepsTheYearsCreditOfALegalPerson() {
         // The 20,000 withheld exceed the tax (none on these tables): 20,000 old bolivars of credit.
         Inserta(true).Dispose();
         Reconvierte(true);
         // 20,000 × 0.001 = 20.
         Assert.Equal(20m, DPJ26().CreditoDelEjercicio);
      }

      [Fact]
      public void TheReconversionConvertsTheLossesOfANaturalPerson() {
         Inserta(false).Dispose();
         Reconvierte(false, ", TotalPerdidas = 50000");
         // 50,000 × 0.001 = 50.
         Assert.Equal(50m, DPN25().TotalPerdidas);
      }
   }
}
