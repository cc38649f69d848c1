using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Der;
using LibCyretra.Base;
using LibCyretra.CommonModules;
using LibCyretra.DB;
using LibCyretra.DefGen;
using LibDb;
using Xunit;

namespace Tests.Backup {
   /// <summary>
   /// Der's main window after a login (its menu bar and start steps), on a database of the test's own. A user plays
   /// the steps in each window as it comes up (file windows get a path typed); messages are answered Yes/OK and kept;
   /// an error window fails the test.
   /// </summary>
   [Collection("Db")]
   public class MaintenanceBarTests : IDisposable {
      private readonly string mFolder = Harness.NewFolder("restore");
      private readonly List<string> mMessages = new List<string>();
      private readonly List<string> mErrors = new List<string>();
      private readonly Queue<KeyValuePair<string, Action<Form>>> mSteps = new Queue<KeyValuePair<string, Action<Form>>>();
      private readonly Timer mUser = new Timer { Interval = 100 };
      private readonly LibFrmMain mMain = new LibFrmMain();
      private readonly System.Globalization.CultureInfo mCulture = System.Threading.Thread.CurrentThread.CurrentCulture;

      public MaintenanceBarTests() {
         LibDefGen.InitializeProgramInfo("Der", "3.79", "1.43", new DateTime(2024, 1, 1), "12:00 A.M.", "", "VE", 0);
         LibApp.AssignCyretraCultureToTheCurrentThread();
         LibWorkPaths.LogicUnitDir = mFolder + Path.DirectorySeparatorChar;
         LibWorkPaths.TablesDir = Path.Combine(Harness.BinDir, "..", "Tablas") + Path.DirectorySeparatorChar;
         Db.ConnectionString = "Data Source=" + Path.Combine(mFolder, "Der.db");
         ((ILibRestructureDb)new clsControlVersion()).CreateTables(mMain);
         new LibGUserSecurityNavigator().CreateTableIfNotExist(false);
         LibMsg.TestAnswer = (m, t, b) => { mMessages.Add(m); return b == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK; };
         mUser.Tick += delegate {
            foreach (Form vError in Application.OpenForms.OfType<LibCyretra.Protection.LibFrmError>().ToList()) {
               mErrors.Add(string.Join(" | ", All(vError).Select(c => c.Text)));
               // Every window is closed, so that the test ends (and fails) instead of waiting on one.
               foreach (Form vForm in Application.OpenForms.Cast<Form>().Reverse().ToList()) vForm.Close();
            }
            Form vLast = Application.OpenForms.Cast<Form>().LastOrDefault();
            if (mSteps.Count > 0 && vLast != null && vLast.GetType().Name == mSteps.Peek().Key) {
               // Run from the window's messages, so that this timer goes on while the step opens a modal window.
               Action<Form> vStep = mSteps.Dequeue().Value;
               vLast.BeginInvoke((MethodInvoker)(() => vStep(vLast)));
            }
         };
         mUser.Start();
      }

      public void Dispose() {
         mUser.Dispose();
         System.Threading.Thread.CurrentThread.CurrentCulture = mCulture;
         LibMsg.TestAnswer = null;
         mMain.Dispose();
         LibDefGen.MainForm = null;
         Assert.True(mErrors.Count == 0, string.Join("\n", mErrors));
      }

      private static IEnumerable<Control> All(Control valParent) {
         return valParent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
      }

      private void Step(string valWindow, Action<Form> valAction) {
         mSteps.Enqueue(new KeyValuePair<string, Action<Form>>(valWindow, valAction));
      }

      private static void Click(Form valForm, string valButton) {
         ((Button)All(valForm).First(c => c.Name == valButton)).PerformClick();
      }

      /// <summary>A file window (Mono's own): the path typed in its name box, then its Open/Save button.</summary>
      private void ChooseFile(string valPath) {
         Step("DialogForm", f => {
            All(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = valPath;
            ((Button)f.AcceptButton).PerformClick();
         });
      }

      private void Menu(string valMenu, string valItem) {
         ToolStripMenuItem vMenu = mMain.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First(i => i.Text.Replace("&", "") == valMenu);
         vMenu.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text.Replace("&", "") == valItem).PerformClick();
      }

      /// <summary>What LibFrmMain does once the user has logged in: its menu bar and start steps.</summary>
      private void Start(string valUser, bool valIsSuperviser) {
         LibCurrentUser.UserName = valUser;
         LibCurrentUser.IsSuperviser = valIsSuperviser;
         LibDefGen.MainForm = mMain;
         typeof(LibFrmMain).GetField("mMenuBar", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(mMain, new clsMenuBar(mMain.MainMenuStrip));
         typeof(LibFrmMain).GetMethod("EjecutaProcesosDeInicio", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mMain, null);
         Menu("Menús", "Mantenimiento de Archivos");
      }

      private static void Contribuyente(string valCodigo, string valNombre, string valUsuarios) {
         string vMessage;
         clsCompaniaNav vNav = new clsCompaniaNav();
         vNav.ClrRecord();
         vNav.Codigo = valCodigo;
         vNav.Nombre = valNombre;
         vNav.NumeroDeRIF = "J0000000" + valCodigo;
         Assert.True(vNav.InsertRecord(out vMessage), vMessage);
         LibCompanySecurityNav vSecurity = new LibCompanySecurityNav(vNav.GetTableName(), "Codigo", "");
         vSecurity.ClrRecord();
         vSecurity.CompanyCode = valCodigo;
         vSecurity.SetUsersWithAccess(valUsuarios);
         Assert.True(vSecurity.InsertRecord(out vMessage), vMessage);
      }

      /// <summary>
      /// ANA backs up Beta's data (a taxpayer only PEDRO may open); Beta is then deleted, Alfa added and a parameter
      /// changed; the restore brings Beta and the parameters back and, since ANA may not open Beta, Alfa becomes the
      /// current taxpayer on the main window, with the parameters reloaded.
      /// </summary>
      [Fact]
      public void TheDataIsBackedUpAndRestoredFromTheMaintenanceBar() {
         new LibGUserSecurityNavigator().SaveGrantsOf("ANA", new[] { "Respaldo|Respaldar", "Respaldo|Restaurar" });
         Contribuyente("B1", "Beta, C.A.", "PEDRO");
         Start("ANA", false);
         string vZip = Path.Combine(mFolder, "respaldo.zip");
         Step("LibFrmBackUp", f => Click(f, "btnRespaldar"));
         ChooseFile(vZip);
         Step("LibFrmBackUp", f => {
            Assert.True(File.Exists(vZip));
            Db.Execute("DELETE FROM IGDer_Compania");
            Db.Execute("DELETE FROM IGDer_CompanySecurity");
            Contribuyente("A1", "Alfa, C.A.", "Todos");
            Db.Execute("UPDATE IGDer_ParametrosGenerales SET UsaPapelesDeTrabajo = 'S'");
            clsParametrosGeneralesActual.UsaPapelesDeTrabajo = true;
            ((CheckBox)All(f).First(c => c.Name == "chkOverwriteParameters")).Checked = true;
            Click(f, "btnRestaurar");
         });
         ChooseFile(vZip);
         Step("LibFrmBackUp", f => f.Close());
         Menu("Respaldo", LibEAccionSR.ToString(eAccionSR.AlasalidaDelSistema));
         Assert.Empty(mSteps);
         Assert.True(new clsCompaniaNav().SearchByNombre("Beta, C.A.", false));
         Assert.Contains("Beta, C.A.", Assert.Single(mMessages, m => m.StartsWith("Usted no tiene acceso")));
         Assert.Equal("Alfa, C.A.", clsCompaniaActual.Nombre);
         Assert.Contains("Alfa, C.A.", All(mMain).OfType<StatusStrip>().Single().Items["tsslCompania"].Text);
         Assert.Equal("N", Db.OpenResulsetAsTable("SELECT UsaPapelesDeTrabajo FROM IGDer_ParametrosGenerales").Rows[0][0]);
         Assert.False(clsParametrosGeneralesActual.UsaPapelesDeTrabajo);
      }

      /// <summary>ANA, granted Modificar on users but not Miscelánea, opens the Usuario menu's Modificar window; its Miscelanea item stays disabled.</summary>
      [Fact]
      public void AUserGrantedToModifyUsersOpensModificarButNotMiscelanea() {
         new LibGUserSecurityNavigator().SaveGrantsOf("ANA", new[] { "Usuario|Modificar" });
         Start("ANA", false);
         Menu("Menús", "Seguridad");
         Step("LibFrmUserInput", f => f.Close());
         Menu("Usuario", "Modificar");
         Assert.Empty(mSteps);
         ToolStripMenuItem vUsuario = mMain.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First(i => i.Text.Replace("&", "") == "Usuario");
         Assert.False(vUsuario.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text.Replace("&", "") == "Miscelanea").Enabled);
      }
   
      private static void Write(string valFile, params string[] valLines) {
         Directory.CreateDirectory(Path.GetDirectoryName(valFile));
         File.WriteAllLines(valFile, valLines, System.Text.Encoding.GetEncoding("iso-8859-1"));
      }

      /// <summary>
      /// The files the DOS programs export (DPN's here): CONTRIB.EXP (one natural person, with the folder of its
      /// return), that folder's dpn2001.exp (the return) and CONTADOR.EXP (the accountants), tab-separated.
      /// </summary>
      [Fact]
      public void TaxpayersTheirReturnsAndAccountantsAreConvertedFromTheDOSProgramsEXPFiles() {
         Start("JEFE", true);
         string vDir = Path.Combine(mFolder, "EXP");
         string[] vContribuyente = Enumerable.Repeat("", 73).ToArray();
         vContribuyente[0] = "0007";
         vContribuyente[2] = "V123456789";
         vContribuyente[5] = vContribuyente[25] = "9309";
         vContribuyente[6] = "PÉREZ, JUAN";
         vContribuyente[32] = "TARIFA Nº 1";
         vContribuyente[34] = "31";
         vContribuyente[35] = "12";
         vContribuyente[36] = "JUAN";
         vContribuyente[58] = vContribuyente[59] = "OTRAS ACTIVIDADES DE SERVICIOS";
         vContribuyente[60] = "V12345678";
         Write(Path.Combine(vDir, "CONTRIB.EXP"), string.Join("\t", vContribuyente));
         Write(Path.Combine(vDir, "JUAN", "dpn2001.exp"), "31/12/2007\t01/01/2007\t\tFALSE\t\t\t37632.00");
         Write(Path.Combine(vDir, "contador.exp"), "GÓMEZ, ANA\tV11111111\t1234");
         Step("frmImportarDeDOS", f => {
            ((RadioButton)All(f).First(c => c.Name == "rdbDPN")).Checked = true;
            Click(f, "btnSearchExe");
         });
         ChooseFile(Path.Combine(vDir, "CONTRIB.EXP"));
         Step("frmImportarDeDOS", f => Click(f, "btnImportar"));
         Menu("Conversión", "Importar Archivos .EXP");
         Assert.Empty(mSteps);
         Assert.Contains("Se ha realizado la importación satisfactoriamente", mMessages);
         clsCompaniaNav vCompania = new clsCompaniaNav();
         Assert.True(vCompania.SearchByFieldString("NumeroDeRIF", "V123456789", true));
         Assert.Equal("PÉREZ, JUAN", vCompania.Nombre);
         Assert.Equal(eTipoDePersonaFiscal.PersonaNatural, vCompania.TipoDePersona);
         Assert.Equal(1, Db.OpenResulsetAsTable("SELECT * FROM IGDer_DPN25 WHERE ConsecutivoCompania = " + vCompania.ConsecutivoCompania + " AND MontoUnidadTributaria = 37632").Rows.Count);
         Assert.True(new clsContadorNav().SearchByFieldString("Cedula", "V11111111", false));
      }
   
      /// <summary>A natural person refused for its tariff (Tarifa 2) is not stored, and its return goes under no other taxpayer.</summary>
      [Fact]
      public void AReturnOfATaxpayerRefusedForItsTariffIsNotImportedUnderTheOneBefore() {
         Start("JEFE", true);
         string vDir = Path.Combine(mFolder, "EXP");
         string[] vLines = new string[2];
         for (int i = 0; i < 2; i++) {
            string[] vContribuyente = Enumerable.Repeat("", 73).ToArray();
            vContribuyente[0] = "000" + (7 + i);
            vContribuyente[2] = "V12345678" + i;
            vContribuyente[5] = vContribuyente[25] = "9309";
            vContribuyente[6] = "PÉREZ, JUAN " + i;
            vContribuyente[32] = "TARIFA Nº " + (1 + i);
            vContribuyente[34] = "31";
            vContribuyente[35] = "12";
            vContribuyente[36] = "JUAN" + i;
            vLines[i] = string.Join("\t", vContribuyente);
            Write(Path.Combine(vDir, "JUAN" + i, "dpn2001.exp"), "31/12/200" + (7 + i) + "\t01/01/200" + (7 + i) + "\t\tFALSE\t\t\t37632.00");
         }
         Write(Path.Combine(vDir, "CONTRIB.EXP"), vLines);
         Write(Path.Combine(vDir, "contador.exp"), "GÓMEZ, ANA\tV11111111\t1234");
         Step("frmImportarDeDOS", f => {
            ((RadioButton)All(f).First(c => c.Name == "rdbDPN")).Checked = true;
            Click(f, "btnSearchExe");
         });
         ChooseFile(Path.Combine(vDir, "CONTRIB.EXP"));
         Step("frmImportarDeDOS", f => Click(f, "btnImportar"));
         Menu("Conversión", "Importar Archivos .EXP");
         Assert.Empty(mSteps);
         Assert.False(new clsCompaniaNav().SearchByFieldString("NumeroDeRIF", "V123456781", false));
         Assert.Equal(1, Db.OpenResulsetAsTable("SELECT * FROM IGDer_DPN25").Rows.Count);
      }

      /// <summary>
      /// The file the accounting program exports for a return: the taxpayer's RIF, name and kind, the return's
      /// period and currency, then a line per box (section, box, amount in 18 places); the amounts go to the
      /// working papers of the return chosen.
      /// </summary>
      [Fact]
      public void AccountingBalancesAreImportedIntoTheWorkingPapersOfTheReturnChosen() {
         ImportaDeContabilidad(null, "0001" + "1500.00".PadLeft(18));
         Assert.Contains("La importación se realizó con éxito", mMessages);
         Assert.Equal(1, Db.OpenResulsetAsTable("SELECT * FROM IGDer_DetallePapelesDeTrabajo WHERE ConsecutivoCompania = " + clsCompaniaActual.ConsecutivoCompania + " AND SaldoContable = 1500").Rows.Count);
      }

      /// <summary>The file name typed over the one browsed is the file imported.</summary>
      [Fact]
      public void TheAccountingFileTypedAfterBrowsingIsTheOneImported() {
         clsDPN25Nav vPlanilla = DeclaracionConPapelesDeTrabajo();
         string[] vFiles = { Path.Combine(mFolder, "contabilidad.txt"), Path.Combine(mFolder, "contabilidad2.txt") };
         for (int i = 0; i < 2; i++)
            Write(vFiles[i], "J0000000N1", "CASTRO, LUIS", "DPN-Persona Natural", LibConvert.ToStr(vPlanilla.EjercicioDesde) + "-" + LibConvert.ToStr(vPlanilla.EjercicioHasta),
               vPlanilla.CodigoMoneda, "0001" + (i == 0 ? "1500.00" : "2500.00").PadLeft(18));
         Step("LibFrmSearch", f => Click(f, "btnChoose"));
         Step("frmImportarDeContabilidad", f => Click(f, "btnBuscarArchivo"));
         ChooseFile(vFiles[0]);
         Step("frmImportarDeContabilidad", f => {
            All(f).First(c => c.Name == "txtNombreDelArchivo").Text = vFiles[1];
            Click(f, "btnImportarDeContabilidad");
         });
         Step("Form", f => All(f).OfType<Button>().First(b => b.Text == "Continuar").PerformClick());
         Menu("Conversión", "Importar de Contabilidad");
         Assert.Empty(mSteps);
         Assert.Equal(1, Db.OpenResulsetAsTable("SELECT * FROM IGDer_DetallePapelesDeTrabajo WHERE ConsecutivoCompania = " + clsCompaniaActual.ConsecutivoCompania + " AND SaldoContable = 2500").Rows.Count);
      }

      /// <summary>CASTRO, LUIS's 2007 return, which uses working papers and has none yet, stored with the main window open.</summary>
      private clsDPN25Nav DeclaracionConPapelesDeTrabajo() {
         Contribuyente("N1", "CASTRO, LUIS", "Todos");
         Db.Execute("UPDATE IGDer_Compania SET TipoDePersona = '1'");
         Start("JEFE", true);
         clsDPN25Nav vPlanilla = new clsDPN25Nav();
         vPlanilla.InitDetailDataSetForInsert();
         vPlanilla.ClrRecord();
         vPlanilla.EjercicioDesde = new DateTime(2007, 1, 1);
         vPlanilla.EjercicioHasta = new DateTime(2007, 12, 31);
         vPlanilla.TienePapelesDeTrabajo = true;
         vPlanilla.RealizaLosCalculos();
         string vMessage = "";
         Assert.True(vPlanilla.InsertMasterDetailRecord(true, ref vMessage), vMessage);
         return vPlanilla;
      }

      /// <summary>
      /// DeclaracionConPapelesDeTrabajo's return and the accounting file for it with the
      /// currency line given (null: the return's) and the box lines given; the user imports it and answers Continuar.
      /// </summary>
      private void ImportaDeContabilidad(string valMoneda, params string[] valLineas) {
         clsDPN25Nav vPlanilla = DeclaracionConPapelesDeTrabajo();
         string vFile = Path.Combine(mFolder, "contabilidad.txt");
         Write(vFile, new[] { "J0000000N1", "CASTRO, LUIS", "DPN-Persona Natural", LibConvert.ToStr(vPlanilla.EjercicioDesde) + "-" + LibConvert.ToStr(vPlanilla.EjercicioHasta),
            valMoneda ?? vPlanilla.CodigoMoneda }.Concat(valLineas).ToArray());
         Step("LibFrmSearch", f => Click(f, "btnChoose"));
         Step("frmImportarDeContabilidad", f => Click(f, "btnBuscarArchivo"));
         ChooseFile(vFile);
         Step("frmImportarDeContabilidad", f => Click(f, "btnImportarDeContabilidad"));
         Step("Form", f => All(f).OfType<Button>().First(b => b.Text == "Continuar").PerformClick());
         Menu("Conversión", "Importar de Contabilidad");
         Assert.Empty(mSteps);
      }

      /// <summary>A file whose amounts are all zero is imported into a return with no working papers yet, and makes none.</summary>
      [Fact]
      public void AnAccountingFileOfZeroAmountsIsImportedIntoAReturnWithNoWorkingPapersYet() {
         ImportaDeContabilidad(null, "0001" + "0.00".PadLeft(18), "0002" + "0.00".PadLeft(18));
         Assert.Contains("La importación se realizó con éxito", mMessages);
         Assert.Equal(0, Db.OpenResulsetAsTable("SELECT * FROM IGDer_PapelesDeTrabajo").Rows.Count);
      }

      /// <summary>
      /// A file whose currency line is empty (the integrity pass is then skipped) has its box lines imported, and its
      /// header lines are not read as box lines: no invalid record is logged.
      /// </summary>
      [Fact]
      public void TheHeaderOfAnAccountingFileStatingNoCurrencyIsNotReadAsBoxLines() {
         ImportaDeContabilidad("", "0001" + "1500.00".PadLeft(18), "0002" + "2500.00".PadLeft(18));
         Assert.Contains("La importación se realizó con éxito", mMessages);
         Assert.Empty(Directory.GetFiles(mFolder, "*_ResultadoDeImportacion.txt"));
         Assert.Equal(2, Db.OpenResulsetAsTable("SELECT * FROM IGDer_DetallePapelesDeTrabajo WHERE SaldoContable IN (1500, 2500)").Rows.Count);
      }
   }
}
