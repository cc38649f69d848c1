/*
 * Tests taxpayer maintenance through clsCompaniaNav, its access-list table (LibCompanySecurityNav)
 * and the taxpayer screens, all on one database file. The first constructor creates that file and
 * every table the tests touch, and keeps its connection string in a static field. Each later
 * constructor points Db.ConnectionString back at it and sets the user to the supervisor JEFE. It
 * also makes VentanaPrincipal the main window and routes every message box to mMensajes with an OK
 * answer. Nothing is deleted between tests, so each test inserts taxpayers under its own names and
 * RIF numbers and takes new codes from GeneraElProximoCodigo.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Der;
using LibCyretra.Base;
using LibCyretra.Reportes;
using LibCyretra.DefGen;
using LibDb;
using Xunit;

namespace Tests.Compania {
   /// <summary>The taxpayer jobs through clsCompaniaNav and its access list, on a database of their own.</summary>
   [Collection("Db")]
   public class CompaniaTests : IDisposable {
      /// <summary>
      /// Static, because xUnit builds a new instance for every test: the table setup runs only for
      /// the first instance of the process.
      /// </summary>
      private static string mConnection;

      public CompaniaTests() {
         if (mConnection == null) {
            LibDefGen.InitializeProgramInfo("Der", "3.79", "1.43", new DateTime(2024, 1, 1), "12:00 A.M.", "", "VE", 0);
            mConnection = "Data Source=" + Path.Combine(Harness.NewFolder("compania"), "Der.db");
            Db.ConnectionString = mConnection;
            // The access list is keyed on the taxpayer table's name and its Codigo column, the
            // same arguments every LibCompanySecurityNav below is built with.
            new clsCompaniaNav().CreateTable(false);
            new LibCompanySecurityNav(new clsCompaniaNav().GetTableName(), "Codigo", "").CreateTable(false);
            new LibCyretra.CommonModules.LibGUserNavigator().CreateTable(false);
            // Set before the country, city and currency tables are created, so they are filled
            // from the Tablas folder one level above the binaries.
            LibWorkPaths.TablesDir = Path.Combine(Harness.BinDir, "..", "Tablas") + Path.DirectorySeparatorChar;
            new clsPaisNav().CreateTable(false);
            new clsCiudadNav().CreateTable(false);
            new clsMonedaNav().CreateTable(false);
            new clsMonedaLocalNav().CreateTable(false);
            // Only ConsecutivoCompania is created: the deletion test inserts a row here to give a
            // taxpayer a return, and CanBeChoosen(Eliminar) must then refuse it.
            Db.Execute("CREATE TABLE IGDer_Forma02 (ConsecutivoCompania NUMERIC(10,0))");
            // The RAR 23 returns table, read by the declarations-list report that the report test
            // fills.
            new clsRar23Nav().CreateTable(false);
            // The report tests need the printer-settings and margin tables.
            new LibCyretra.Reportes.LibGraphPrnSettingsNav().CreateTableIfNotExist(false);
            new LibCyretra.Reportes.LibGraphPrnGeneralMarginNav().CreateTableIfNotExist(false);
         }
         // Reassigned on every test, because the other classes of the "Db" collection point
         // Db.ConnectionString at their own databases.
         Db.ConnectionString = mConnection;
         LibCurrentUser.UserName = "JEFE";
         // Tests of the access list turn this off; the next constructor turns it back on.
         LibCurrentUser.IsSuperviser = true;
         // The choice test expects ProcesoPostEscogerCompania of this window to have run after a
         // taxpayer is chosen.
         LibDefGen.MainForm = mMain;
         // Every message is answered OK and its text kept, so no message box waits for a user.
         LibMsg.TestAnswer = delegate (string valMessage, string valTitle, MessageBoxButtons valButtons) {
            mMensajes.Add(valMessage);
            return DialogResult.OK;
         };
      }

      /// <summary>
      /// Field initializers run before the constructor body, so this list and mMain already exist
      /// when the constructor uses them.
      /// </summary>
      private readonly System.Collections.Generic.List<string> mMensajes = new System.Collections.Generic.List<string>();

      public void Dispose() {
         mMain.Close();
         // Cleared, so that later tests' messages are not added to this instance's list.
         LibMsg.TestAnswer = null;
         // The stand-in main window is no MDI container: the next tests' windows must not take it as their parent.
         LibDefGen.MainForm = null;
      }

      /// <summary>
      /// A new window for every test; Dispose closes it.
      /// </summary>
      private readonly VentanaPrincipal mMain = new VentanaPrincipal();

      /// <summary>Inserts as frmCompaniaInput does: the next code, then the access list of the new code.</summary>
      private static clsCompaniaNav Inserta(string valNombre, string valRif, string valUsuarios) {
         string vMessage;
         clsCompaniaNav vNav = new clsCompaniaNav();
         vNav.ClrRecord();
         // Taking the next free code keeps inserts from colliding with taxpayers that earlier
         // tests left behind.
         vNav.Codigo = vNav.GeneraElProximoCodigo();
         vNav.Nombre = valNombre;
         vNav.NumeroDeRIF = valRif;
         // The validation message becomes the failure text.
         Assert.True(vNav.InsertRecord(out vMessage), vMessage);
         LibCompanySecurityNav vSecurity = new LibCompanySecurityNav(vNav.GetTableName(), "Codigo", "");
         vSecurity.ClrRecord();
         vSecurity.CompanyCode = vNav.Codigo;
         vSecurity.SetUsersWithAccess(valUsuarios);
         Assert.True(vSecurity.InsertRecord(out vMessage), vMessage);
         return vNav;
      }

      [Fact]
      public void ATaxpayerInsertedOnItsScreenBecomesTheCurrentOneWithItsAccessList() {
         using (frmCompaniaInput vForm = new frmCompaniaInput()) {
            // Opens the screen in insert mode with no record.
            Assert.True(vForm.InitLookAndFeelAndSetValues(eAccionSR.Insertar, null, null));
            // Shown, so that its controls are visible: PerformClick raises Click only on a control
            // that can be selected.
            vForm.Show();
            vForm.Controls.Find("txtCodigo", true)[0].Text = new clsCompaniaNav().GeneraElProximoCodigo();
            vForm.Controls.Find("txtNombre", true)[0].Text = "Kappa, C.A.";
            vForm.Controls.Find("txtNumeroDeRIF", true)[0].Text = "J000000100";
            // The city is left empty: Grabar opens the city list, where Caracas is chosen.
            EventHandler vChooseCity = delegate {
               // Copied with ToList, because choosing closes the list while OpenForms is being
               // walked.
               foreach (Form vList in Application.OpenForms.OfType<LibCyretra.Navigator.LibFrmSearch>().ToList()) {
                  DataGridView vRows = (DataGridView)vList.Controls.Find("dgvList", true)[0];
                  // Searches every cell of every row and takes the first whose value is "Caracas".
                  vRows.CurrentCell = vRows.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()).First(c => "Caracas".Equals(c.Value));
                  ((Button)vList.Controls.Find("btnChoose", true)[0]).PerformClick();
               }
            };
            // Idle fires from the message loop that the city list runs while btnStore's click is
            // still under way; the handler is removed right after the click returns.
            Application.Idle += vChooseCity;
            ((Button)vForm.Controls.Find("btnStore", true)[0]).PerformClick();
            Application.Idle -= vChooseCity;
         }
         // Storing from the screen makes the new taxpayer the current one.
         Assert.Equal("Kappa, C.A.", clsCompaniaActual.Nombre);
         Assert.Equal("Caracas", Db.OpenResulsetAsTable("SELECT Ciudad FROM " + new clsCompaniaNav().GetTableName() + " WHERE NumeroDeRIF = 'J000000100'").Rows[0][0]);
         // The screen also stored an access-list row under the new code.
         Assert.True(new LibCompanySecurityNav(new clsCompaniaNav().GetTableName(), "Codigo", "").SearchByCompanyCode(clsCompaniaActual.Codigo, false));
      }

      [Fact]
      public void ATaxpayerIsConsultedAndModified() {
         clsCompaniaNav vNueva = new clsCompaniaNav();
         vNueva.ClrRecord();
         vNueva.Codigo = vNueva.GeneraElProximoCodigo();
         vNueva.Nombre = "Alfa, C.A.";
         vNueva.NumeroDeRIF = "J000000011";
         vNueva.TipoDeTarifa = eTipoDeTarifa.TarifaN3;
         // With tariff 3, a percentage of 50 reads back as TipoPorcentaje3.P50.
         vNueva.PorcentajeTarifa3 = 50;
         vNueva.MesDeCierre = 6;
         vNueva.DiaDeCierre = 30;
         string vMessage;
         Assert.True(vNueva.InsertRecord(out vMessage), vMessage);
         Assert.True(vNueva.ConsecutivoCompania > 0);

         clsCompaniaNav vNav = new clsCompaniaNav();
         Assert.True(vNav.SearchByCodigo(vNueva.Codigo, true));
         Assert.Equal(vNueva.ConsecutivoCompania, vNav.ConsecutivoCompania);
         Assert.Equal(eTipoPorcentaje3.P50, vNav.TipoPorcentaje3);
         Assert.Equal(30, vNav.DiaDeCierre);
         // False right after the search, and true once a property differs from the stored record.
         Assert.False(vNav.RecordWasModifiedByCurrentUser());
         vNav.Nombre = "Alfa Dos, C.A.";
         Assert.True(vNav.RecordWasModifiedByCurrentUser());
         Assert.True(vNav.UpdateRecord(eAccionSR.Modificar, out vMessage), vMessage);
         Assert.True(new clsCompaniaNav().SearchByNombre("Alfa Dos, C.A.", false));
      }

      [Fact]
      public void ATaxpayerWithoutNameOrWithACodeInUseIsRefused() {
         clsCompaniaNav vPrimera = Inserta("Beta, S.R.L.", "J000000022", "Todos");
         string vMessage;
         clsCompaniaNav vNav = new clsCompaniaNav();
         vNav.ClrRecord();
         vNav.Codigo = vPrimera.Codigo;
         vNav.NumeroDeRIF = "J000000023";
         // Both errors appear in the one message: the name is missing and the code belongs to
         // vPrimera.
         Assert.False(vNav.InsertRecord(out vMessage));
         Assert.Contains(vNav.MsgRequiredField("Razón Social"), vMessage);
         Assert.Contains(vNav.MsgFieldValueAlreadyExist("Código"), vMessage);
         // The refused record left no row behind.
         Assert.False(new clsCompaniaNav().SearchByFieldString("NumeroDeRIF", "J000000023", false));
      }

      [Fact]
      public void ATaxpayerIsDeletedWithItsAccessListUnlessItHasReturns() {
         clsCompaniaNav vConPlanilla = Inserta("Gamma, C.A.", "J000000033", "Todos");
         // A raw row in the returns table gives this taxpayer a return.
         Db.Execute("INSERT INTO IGDer_Forma02 (ConsecutivoCompania) VALUES (" + vConPlanilla.ConsecutivoCompania + ")");
         Assert.False(vConPlanilla.CanBeChoosen(eAccionSR.Eliminar, false));

         clsCompaniaNav vNav = Inserta("Delta, C.A.", "J000000044", "Todos");
         Assert.True(vNav.CanBeChoosen(eAccionSR.Eliminar, false));
         // Deletes the taxpayer; the check below shows that its access-list row goes with it.
         vNav.DeleteRecord();
         Assert.False(new clsCompaniaNav().SearchByCodigo(vNav.Codigo, false));
         Assert.False(new LibCompanySecurityNav(vNav.GetTableName(), "Codigo", "").SearchByCompanyCode(vNav.Codigo, false));
      }

      [Fact]
      public void TheCodeChangedOnItsScreenKeepsTheTaxpayerAndItsAccessList() {
         // The access list names only ANA, so the check below can tell that the list moved with
         // the code.
         clsCompaniaNav vNueva = Inserta("Zeta, C.A.", "J000000066", "ANA");
         // The screen becomes an MDI child of mMain, which IsMdiContainer allows.
         mMain.Show();
         // As clsCompaniaMenu opens it for "Actualizar Código de Compañía".
         frmCompaniaActualizacionEspecialInput vForm = new frmCompaniaActualizacionEspecialInput("", eAccionSR.UpdateEspecial);
         vForm.MdiParent = mMain;
         vForm.InitLookAndFeelAndSetValues(null, mMain);
         // Shown as an MDI child, the screen validates its empty code, and "*" opens the list of every taxpayer: closed unchosen.
         EventHandler vCloseList = delegate { foreach (Form vList in Application.OpenForms.OfType<LibCyretra.Navigator.LibFrmSearch>().ToList()) vList.Close(); };
         Application.Idle += vCloseList;
         vForm.Show();
         Application.Idle -= vCloseList;
         Control vCodigo = vForm.Controls.Find("txtCodigo", true)[0];
         vForm.ActiveControl = vCodigo;
         vCodigo.Text = vNueva.Codigo;
         // Moving the focus on, as tabbing out does, runs the code box's leave and validation on
         // the typed code.
         vForm.SelectNextControl(vCodigo, true, true, true, true);
         vForm.Controls.Find("txtCodigoNew", true)[0].Text = "Z-100";
         ((Button)vForm.Controls.Find("btnStore", true)[0]).PerformClick();
         vForm.Close();
         clsCompaniaNav vNav = new clsCompaniaNav();
         // Found by ConsecutivoCompania, which stays the same when the code changes.
         Assert.True(vNav.SearchByConsecutivoCompania(vNueva.ConsecutivoCompania, true));
         Assert.Equal("Z-100", vNav.Codigo);
         LibCompanySecurityNav vSecurity = new LibCompanySecurityNav(vNav.GetTableName(), "Codigo", "");
         Assert.True(vSecurity.SearchByCompanyCode("Z-100", true));
         Assert.StartsWith("ANA", vSecurity.UsersWithAccess);
      }

      [Fact]
      public void OnlyTheUsersOnATaxpayersAccessListMayChooseIt() {
         clsCompaniaNav vSoloAna = Inserta("Eta, C.A.", "J000000077", "ANA");
         // Turned off, so the access list decides; the next constructor restores the supervisor.
         LibCurrentUser.IsSuperviser = false;
         LibCurrentUser.UserName = "PEDRO";
         // PEDRO is not on the list "ANA" and is refused.
         Assert.False(vSoloAna.CanBeChoosen(eAccionSR.Consultar, false));
         LibCurrentUser.UserName = "ANA";
         Assert.True(vSoloAna.CanBeChoosen(eAccionSR.Consultar, false));
      }

      [Fact]
      public void EveryUserOnAnAccessListLongerThanAFieldMayChooseTheTaxpayer() {
         // 30 names of 9 letters make 299 characters; USUARIO26 straddles the 255-character field.
         clsCompaniaNav vNav = Inserta("Eta Dos, C.A.", "J000000078", string.Join(",", Enumerable.Range(1, 30).Select(i => "USUARIO" + i.ToString("00"))));
         LibCurrentUser.IsSuperviser = false;
         LibCurrentUser.UserName = "USUARIO26";
         // USUARIO26 must still be found although its name crosses the 255-character boundary.
         Assert.True(vNav.CanBeChoosen(eAccionSR.Consultar, false));
      }

      [Fact]
      public void TheChosenTaxpayerBecomesTheCurrentOne() {
         clsCompaniaNav vNav = Inserta("Theta, C.A.", "J000000088", "Todos");
         Inserta("Iota, C.A.", "J000000099", "Todos");
         // A WinForms timer is used because clsCompaniaMenu.Execute does not return until the
         // choice is made, and its ticks run in that window's message loop.
         Timer vUsuario = new Timer { Interval = 100 };
         vUsuario.Tick += delegate {
            foreach (Form vForm in Application.OpenForms) {
               // Waits until the choice window is visible before acting on it.
               if (vForm is frmCompaniaEscoger && vForm.Visible) {
                  // Stopped first, so that no later tick clicks again.
                  vUsuario.Stop();
                  // "thet" in lower case is part of "Theta, C.A." only, among the names these
                  // tests insert, so the search must match part of a name regardless of case.
                  vForm.Controls.Find("txtBuscar", true)[0].Text = "thet";
                  ((Button)vForm.Controls.Find("btnEscoger", true)[0]).PerformClick();
                  return;
               }
            }
         };
         vUsuario.Start();
         clsCompaniaMenu.Execute(LibEAccionSR.ToString(eAccionSR.Choose));
         Assert.Equal(vNav.Codigo, clsCompaniaActual.Codigo);
         Assert.Equal("Theta, C.A.", clsCompaniaActual.Nombre);
         Assert.Equal(vNav.ConsecutivoCompania, clsCompaniaActual.ConsecutivoCompania);
         // Panel is set only by ProcesoPostEscogerCompania.
         Assert.Equal("Theta, C.A.", mMain.Panel);
      }

      [Fact]
      public void TheThreeReportsListTheTaxpayersOfTheMonthAndTheirReturns() {
         clsCompaniaNav vNav = new clsCompaniaNav();
         vNav.ClrRecord();
         vNav.Codigo = vNav.GeneraElProximoCodigo();
         vNav.Nombre = "Lambda, C.A.";
         vNav.NumeroDeRIF = "J000000111";
         vNav.DiaDeCierre = 30;
         // A 30 June closing date puts Lambda in the June closing-month report.
         vNav.MesDeCierre = 6;
         string vMessage;
         Assert.True(vNav.InsertRecord(out vMessage), vMessage);
         // One RAR 23 return of Lambda, for the period up to 30 June 2009, with 1500 to pay.
         Db.RunNonQuery("INSERT INTO IGDer_Rar23 (ConsecutivoCompania, ConsecutivoPlanilla, FechaHasta, TotalCantidadAPagar, TotalCantidadPorCompensar) VALUES (@p0, 1, @p1, 1500, 0)",
            vNav.ConsecutivoCompania, new DateTime(2009, 6, 30));
         LibWorkPaths.OriginalReportDir = Path.Combine(Harness.BinDir, "Reportes", "Original") + "/";
         // Reports are written as PDF files into this new folder.
         LibARReport.OutPutPath = Harness.NewFolder("informes");
         using (frmCompaniaInforme vForm = new frmCompaniaInforme()) {
            vForm.InitLookAndFeel();
            vForm.Show();
            Informe(vForm, "rdbInformexMesDeCierre", "cmbMesInforme", "Junio");
            Informe(vForm, "rdbInformeDeEstimadas", "cmbMesInforme", "Diciembre");
            Informe(vForm, "rdbListaDeDeclaraciones", "cmbPlanilla", "RAR 23");
         }
         foreach (string vPdf in new string[] { "Contribuyentes con Fecha de Cierre en el Mes de Junio", "Contribuyentes que Presentan Estimada en el Mes de Diciembre", "Listado de Declaraciones RAR 23" }) {
            // Code page 28591 maps each byte to one character; "(…) Tj" is the PDF operator that
            // shows text, so the name must appear as plain text in each file.
            Assert.Contains("(Lambda, C.A.) Tj", File.ReadAllText(Path.Combine(LibARReport.OutPutPath, vPdf + ".pdf"), System.Text.Encoding.GetEncoding(28591)));
         }
      }

      /// <summary>Runs one report as the user does: its button, its choice, the disk as device, Ejecutar.</summary>
      private static void Informe(Form refForm, string valInforme, string valCombo, string valEleccion) {
         ((RadioButton)refForm.Controls.Find(valInforme, true)[0]).PerformClick();
         // Selects the item by its text.
         LibBaseApi.SelectElementInComboBox((ComboBox)refForm.Controls.Find(valCombo, true)[0], valEleccion);
         // "Disco" makes the report go to a file in LibARReport.OutPutPath.
         LibBaseApi.SelectElementInComboBox((ComboBox)refForm.Controls.Find("cmbPrintingDevice", true)[0], "Disco");
         ((Button)refForm.Controls.Find("btnStore", true)[0]).PerformClick();
      }

      /// <summary>Takes the main window's place: its panel shows the taxpayer after the choice.</summary>
      public class VentanaPrincipal : Form {
         public string Panel;

         public VentanaPrincipal() {
            // Needed so that screens can set it as their MdiParent.
            IsMdiContainer = true;
         }

         /// <summary>
         /// Records the current taxpayer's name so the choice test can check it.
         /// </summary>
         public void ProcesoPostEscogerCompania() {
            Panel = clsCompaniaActual.Nombre;
         }
      }
   }
}
