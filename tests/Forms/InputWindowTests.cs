/*
 * Opens Der's input windows from its real menus inside a visible MDI main window and checks what
 * they show, store or refuse. The program runs as the demo version, with its version date set, and
 * as a supervisor user. One database file is built once per test run and shared by every test;
 * each test adds records of its own, such as a new current taxpayer. Messages are recorded and
 * answered: OK for plain messages, No for Yes/No questions about printing, Yes for any other
 * Yes/No question. An error window makes the test fail in Dispose, after all process-wide settings
 * have been restored.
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
using LibCyretra.Navigator;
using Xunit;
using static Tests.Harness;

namespace Tests.Forms {
   /// <summary>
   /// What the input windows show and do for their action, opened from Der's menus inside an MDI main window, as the
   /// demo (Der's own version date); messages are answered OK/No and kept, an error window fails the test.
   /// </summary>
   [Collection("Db")]
   public class InputWindowTests : IDisposable {
      /// <summary>
      /// Static, so the schema is built only by the first test constructed. Later tests reuse the
      /// same file and see earlier tests' rows.
      /// </summary>
      private static string mConnection;
      /// <summary>Der's version date (clsDefProg.FechaDelaVersion), the demo's date limit.</summary>
      private static readonly DateTime mFechaDeLaVersion = new DateTime(2010, 2, 4);
      private readonly string mConnectionString = LibDb.Db.ConnectionString;
      private readonly LibDefProg mProgramInfo = LibDefGen.ProgramInfo;
      private readonly List<string> mMessages = new List<string>();
      private readonly List<string> mErrors = new List<string>();
      private readonly Timer mErrorWatch = new Timer { Interval = 200 };
      private readonly Form mMain = new Form { IsMdiContainer = true, Size = new System.Drawing.Size(1000, 800) };

      public InputWindowTests() {
         // Printing questions are declined so storing a form never starts a print run. Other
         // Yes/No questions are accepted.
         LibMsg.TestAnswer = (m, t, b) => { mMessages.Add(m); return b != MessageBoxButtons.YesNo ? DialogResult.OK : m.Contains("imprimir") ? DialogResult.No : DialogResult.Yes; };
         mErrorWatch.Tick += delegate { Harness.CloseErrorWindows(mErrors); };
         mErrorWatch.Start();
         LibApp.AssignCyretraCultureToTheCurrentThread();
         LibCurrentUser.UserName = "JEFE";
         LibCurrentUser.IsSuperviser = true;
         // The program's version date is set to mFechaDeLaVersion, the date that later tests
         // compare a form's dates against.
         LibDefGen.InitializeProgramInfo("Der", "3.79", "1.43", mFechaDeLaVersion, "12:00 A.M.", "", "VE", 0);
         if (mConnection == null) {
            LibWorkPaths.TablesDir = Path.Combine(Harness.BinDir, "..", "Tablas") + Path.DirectorySeparatorChar;
            mConnection = "Data Source=" + Path.Combine(Harness.NewFolder("input"), "Der.db");
            LibDb.Db.ConnectionString = mConnection;
            ((ILibRestructureDb)new clsControlVersion()).CreateTables(new Form());
            new LibCyretra.CommonModules.LibGUserSecurityNavigator().CreateTableIfNotExist(false);
         }
         LibDb.Db.ConnectionString = mConnection;
         // Runs for every test, so global values read from the shared database reflect rows that
         // earlier tests added.
         new clsMenuBar(new MenuStrip()).LoadGlobalValues();
         // Shown before it becomes the main form, so MDI children opened by menus have a live
         // container.
         mMain.Show();
         LibDefGen.MainForm = mMain;
      }

      public void Dispose() {
         mErrorWatch.Dispose();
         LibDefGen.MainForm = null;
         // Copied with ToList because disposing a form removes it from Application.OpenForms.
         foreach (Form vForm in Application.OpenForms.Cast<Form>().ToList()) vForm.Dispose();
         LibMsg.TestAnswer = null;
         LibCurrentUser.IsSuperviser = false;
         LibDb.Db.ConnectionString = mConnectionString;
         // Restores the program information only when some existed before this test.
         if (mProgramInfo != null) LibDefGen.InitializeProgramInfo(mProgramInfo.ProgramInitials, mProgramInfo.ProgramVersion, mProgramInfo.DataBaseVersion,
            mProgramInfo.DateOfVersion, mProgramInfo.HourOfVersion, mProgramInfo.ProgramType, mProgramInfo.Country, mProgramInfo.CMTO);
         // Checked last, so every restore above still runs when errors were caught.
         Assert.True(mErrors.Count == 0, string.Join("\n", mErrors));
      }

      /// <summary>A taxpayer of its own, closing on 31 December, as the current one.</summary>
      private static void Contribuyente(eTipoDePersonaFiscal valTipo) {
         clsCompaniaNav vNav = new clsCompaniaNav();
         vNav.ClrRecord();
         // A fresh code for every call, so taxpayers made by different tests in the shared
         // database never collide.
         vNav.Codigo = vNav.GeneraElProximoCodigo();
         vNav.Nombre = "Contribuyente " + vNav.Codigo;
         // The tax ID is "V" for a natural person, otherwise "J", followed by the code zero-padded
         // to nine characters. For example, code "12" gives "V000000012".
         vNav.NumeroDeRIF = (valTipo == eTipoDePersonaFiscal.PersonaNatural ? "V" : "J") + vNav.Codigo.PadLeft(9, '0');
         vNav.TipoDePersona = valTipo;
         vNav.TipoDeTarifa = valTipo == eTipoDePersonaFiscal.PersonaNatural ? eTipoDeTarifa.TarifaN1 : eTipoDeTarifa.TarifaN3;
         vNav.PorcentajeTarifa3 = 20;
         vNav.ResidenteSN = true;
         string vMessage;
         Assert.True(vNav.InsertRecord(out vMessage), vMessage);
         // Makes the new taxpayer the current company, so menus and forms opened afterwards work
         // on it.
         clsCompaniaActual.FillValues(vNav);
      }

      /// <summary>Clicks the item valAction of the menu valMenu on the bar valBar, built as the program builds it; a search window it opens chooses its first row with valButton.</summary>
      private static void Menu(eMenusDelSistema valMenu, eAccionSR valAction, string valButton = "btnChoose") {
         MenuStrip vStrip = new MenuStrip();
         clsMenuBar vBar = new clsMenuBar(vStrip);
         // The private rebuild is called through reflection on a fresh MenuStrip, so items exist
         // exactly as the program would build them.
         typeof(clsMenuBar).GetMethod("ReBuildCurrentMenuBar", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(vBar, null);
         // Ampersands are stripped before comparing, because menu texts carry access-key markers
         // that the enum's string form does not.
         ToolStripMenuItem vMenu = vStrip.Items.OfType<ToolStripMenuItem>().First(i => i.Text.Replace("&", "") == clsEMenusDelSistema.ToString(valMenu));
         vMenu.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text.Replace("&", "") == LibEAccionSR.ToString(valAction)).PerformClick();
         // The last search window opened, if any, is taken to be the one this click opened.
         // Actions that open no search window skip this step.
         LibFrmSearch vSearch = Application.OpenForms.OfType<LibFrmSearch>().LastOrDefault();
         if (vSearch != null) Click(vSearch, valButton);
      }

      [Fact]
      public void AConsultedAccountantLeavesNoFieldEditableAndNoGrabar() {
         clsContadorNav vContador = new clsContadorNav();
         vContador.ClrRecord();
         vContador.Cedula = "V-7654321";
         vContador.Nombre = "Ana Pérez";
         string vMessage;
         Assert.True(vContador.InsertRecord(out vMessage), vMessage);
         clsContadorMenu.Execute(LibEAccionSR.ToString(eAccionSR.View));
         Click(Open<LibFrmSearch>(), "btnConsultar");
         Form vInput = Open<frmContadorInput>();
         Assert.True(Find<TextBox>(vInput, "txtCedula").ReadOnly);
         Assert.True(Find<TextBox>(vInput, "txtNombre").ReadOnly);
         Assert.False(Find<Button>(vInput, "btnStore").Visible);
      }

      [Fact]
      public void AnARIIsModifiedAndStored() {
         Contribuyente(eTipoDePersonaFiscal.PersonaNatural);
         clsARINav vNav = new clsARINav();
         vNav.ClrRecord();
         vNav.FechaIndice = new DateTime(2009, 1, 15);
         vNav.MontoUnidadTributaria = 55;
         vNav.CantidadEmpresaA = 660000;
         // Runs the record's own calculations before the insert, so the stored row is complete
         // before the menu opens it.
         vNav.RealizaLosCalculos();
         string vMessage;
         Assert.True(vNav.InsertRecord(out vMessage), vMessage);
         Menu(eMenusDelSistema.ARI, eAccionSR.Modificar);
         Form vInput = Open<frmARIInput>();
         Find<TextBox>(vInput, "txtCantidadEmpresaA").Text = "700000";
         Click(vInput, "btnStore");
         clsARINav vLeida = new clsARINav();
         // Read back through a separate navigator by its form number, so the check sees what was
         // stored and not the editing instance.
         Assert.True(vLeida.BuscaLaPlanillaParaActualizarCamposEImprimir(vNav.ConsecutivoPlanilla));
         // On failure the message shows every recorded message and the value read, because a
         // refusal shows only as a message.
         Assert.True(700000m == vLeida.CantidadEmpresaA, string.Join("|", mMessages) + " " + vLeida.CantidadEmpresaA);
      }

      [Fact]
      public void SalirLeavesAnInsertWindowWithAnEmptyRequiredField() {
         clsContadorMenu.Execute(LibEAccionSR.ToString(eAccionSR.New));
         Form vInput = Open<frmContadorInput>();
         Button vSalir = Find<Button>(vInput, "btnExit");
         // Focus moves to the button first, as a real click would move it, so leaving the empty
         // required field happens before Salir runs.
         vSalir.Focus();
         vSalir.PerformClick();
         Assert.True(vInput.IsDisposed);
         Assert.Empty(mMessages);
      }

      [Fact]
      public void ADPJ26WithTheSuggestedPeriodPastTheDemosLimitIsNotStored() {
         Contribuyente(eTipoDePersonaFiscal.PersonaJuridica);
         Menu(eMenusDelSistema.Definitiva, eAccionSR.Insertar);
         Form vInput = Open<frmDPJ26Input>();
         // The suggested end of the period falls after the demo's version date, which is the case
         // being tested.
         Assert.True(Find<DateTimePicker>(vInput, "dtpEjercicioHasta").Value > mFechaDeLaVersion);
         Find<Syncfusion.Windows.Forms.Grid.GridControl>(vInput, "gcuSeccionE")[5, 2].CellValue = 1000000m;
         Click(vInput, "btnStore");
         Assert.Contains(LibDefGen.MessageDateRestrictionDemoProgram(), string.Join("|", mMessages));
         // No DPJ26 record exists for the current company, so the refused form was not stored.
         Assert.False(new clsDPJ26Nav().SearchBySqlWhereClause("ConsecutivoCompania = " + clsCompaniaActual.ConsecutivoCompania, true));
      }
   }
}
