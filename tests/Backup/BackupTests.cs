/*
 * Tests backing up and restoring a test-made database, and storing the backup and printer settings
 * through their input forms. The constructor points the program info, the user, the work folder
 * and the connection string at a new folder, so each fact starts on a database of its own. Restore
 * facts run inside AsSupervisorOnEveryTable, which creates every table, answers message boxes and
 * collects the error windows a timer closes. PersonaJuridica stores the taxpayers those facts use.
 * Form facts set controls found by name, then call the form's private store handler through
 * reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Der;
using LibCyretra.Backup;
using LibCyretra.Base;
using LibCyretra.CommonModules;
using LibCyretra.DefGen;
using LibCyretra.Navigator;
using LibCyretra.Reportes;
using LibDb;
using Xunit;
using static Tests.Harness;

namespace Tests.Backup {
   /// <summary>The backups (automatic, backup-only run, refused restore) and the backup and printer settings, on a database of their own.</summary>
   [Collection("Db")]
   public class BackupTests {
      /// <summary>
      /// The test's own folder; the database, the backups and the logs are all made under it.
      /// </summary>
      private readonly string mFolder;

      public BackupTests() {
         // Sets the program identity every fact runs under; the backups below pass the same
         // initials, and the ones meant to be restorable the same database version, 1.43.
         LibDefGen.InitializeProgramInfo("Der", "3.79", "1.43", new DateTime(2024, 1, 1), "12:00 A.M.", "", "VE", 0);
         LibCurrentUser.UserName = "JEFE";
         mFolder = Harness.NewFolder("backup");
         // Ends with a separator; the automatic backup lands in "RESPALDO DE DATA" under this
         // folder, where the first fact looks for it.
         LibWorkPaths.LogicUnitDir = mFolder + Path.DirectorySeparatorChar;
         Db.ConnectionString = "Data Source=" + Path.Combine(mFolder, "Der.db");
         // The parameters table has to exist before Parameters() can choose its current record.
         new LibParametersLibNav().CreateTableIfNotExist(false);
      }

      /// <summary>
      /// Reads the current parameters record fresh from the database; asserting ChooseCurrent makes
      /// a missing record fail here rather than later.
      /// </summary>
      private static LibParametersLibNav Parameters() {
         LibParametersLibNav vNav = new LibParametersLibNav();
         Assert.True(vNav.ChooseCurrent());
         return vNav;
      }

      private static void Store(LibFrmBaseInput valForm) {
         // Calls the form's private btnStore_Click with a null sender, which is the path a click
         // on Store takes, without the form being shown.
         typeof(LibFrmBaseInput).GetMethod("btnStore_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(valForm, new object[] { null, EventArgs.Empty });
      }

      [Fact]
      public void TheAutomaticBackupIsMadeOnceInItsDays() {
         string vMessage;
         LibParametersLibNav vNav = Parameters();
         vNav.RespaldoAutomatico = true;
         Assert.True(vNav.UpdateRecord(eAccionSR.Modificar, out vMessage), vMessage);
         // Two calls on the same day: the second must find that day's backup already made and
         // write nothing.
         LibParametersLib.GenerateAutomaticBackup(null, false);
         LibParametersLib.GenerateAutomaticBackup(null, false);
         // Exactly one zip named with the initials and an underscore shows the second call was
         // skipped.
         Assert.Single(Directory.GetFiles(Path.Combine(mFolder, "RESPALDO DE DATA"), "Der_*.zip"));
      }

      /// <summary>Der.exe started as a scheduled task starts it: the demo screen is closed, the data is backed up without a login, and the program ends.</summary>
      [Fact]
      public void TheBackupOnlyRunWritesEveryTableWithItsKeyAndLogsIt() {
         // Der.exe runs on its own thread so that this thread can close the demo window it waits
         // on; the switches choose the backup-only run and the folders for the zip and the log.
         Thread vDer = new Thread(() => Harness.RunProcess("Der.exe", mFolder, "/SOLORESPALDO", "/ZIPDIR=" + Path.Combine(mFolder, "zips"), "/LOGDIR=" + Path.Combine(mFolder, "logs")));
         vDer.Start();
         // Waits up to 60 seconds for the demo window and closes it; the run does not go on while
         // it is open.
         Assert.True(Tests.Start.X11.CloseWindow("Programa Demostrativo", 60000));
         // False after 120 seconds means the process is still running.
         Assert.True(vDer.Join(120000), "Der no terminó");
         string vZip = Assert.Single(Directory.GetFiles(Path.Combine(mFolder, "zips"), "DER_*.zip"));
         string vTable = new LibParametersLibNav().GetTableName();
         string vXml = Path.Combine(mFolder, "unzipped");
         ZipFile.ExtractToDirectory(vZip, vXml);
         // The parameters table is read back from its XML in the zip; its single row must yield
         // the key clause "Consecutivo = 1", so the key was written along with the data.
         System.Data.DataRow[] vRows = Db.GetRowsFromXml(Path.Combine(vXml, vTable + ".xml"), vTable, "");
         Assert.Equal("Consecutivo = 1", Db.WhereClauseForPrimaryKeyValue(Assert.Single(vRows)));
         Assert.True(File.Exists(Path.Combine(vXml, "IGDER_Compania.xml")));
         Assert.Contains("Respaldo realizado", File.ReadAllText(Path.Combine(mFolder, "logs", "DERRespaldo.log")));
      }

      /// <summary>
      /// A restore target that reports database version 1.43 and records whether either restore
      /// step was reached.
      /// </summary>
      private class NewerProgram : ILibBackupRestore {
         public bool Restored;
         public recBackUpSettings GetSettings() {
            return new recBackUpSettings { ProgramInitials = "Der", CurrentDataBaseVersion = "1.43", ControllerTableName = "IGDer_Compania", ControllerCodeFieldName = "Codigo" };
         }
         /// <summary>
         /// The assignment yields true, so the step both sets the flag and reports success.
         /// </summary>
         public bool ExecuteProcessForRestoreCompany(string valCode) { return Restored = true; }
         public bool ExecuteProcessAfterRestoreData() { return Restored = true; }
      }

      [Fact]
      public void ABackupOfANewerDatabaseIsNotRestored() {
         string vZip = Path.Combine(mFolder, "nueva.zip");
         // This backup is stamped 1.50, newer than the 1.43 the target reports.
         LibBackUp.Execute(vZip, "Der", "1.50");
         NewerProgram vProgram = new NewerProgram();
         Assert.False(LibRestore.Execute(vProgram, vZip, true, true));
         // Neither restore step ran, so the refusal came before any data was touched.
         Assert.False(vProgram.Restored);
         Assert.Contains("1.50", File.ReadAllText(LibRestore.LogPathAndFileName));
      }

      /// <summary>A legal person's DPJ-26 and EPJ-28 backed up and the backup restored over the same taxpayer (renamed BORRAME), which keeps its own returns.</summary>
      [Fact]
      public void ARestoreOverTheSameTaxpayerBringsBackTheReturnWithItsStatementUnderTheRestoredOne() {
         AsSupervisorOnEveryTable(vErrors => {
            // Loads the global values through a menu bar built on a new strip before any return is
            // made.
            new clsMenuBar(new MenuStrip()).LoadGlobalValues();
            string vMessage;
            clsCompaniaNav vCompania = PersonaJuridica("Alfa, C.A.", "J000000011");
            // Makes the company current; both returns stored below go under it.
            clsCompaniaActual.FillValues(vCompania);
            clsDPJ26Nav vPlanilla = new clsDPJ26Nav();
            vPlanilla.InitDetailDataSetForInsert();
            vPlanilla.ClrRecord();
            vPlanilla.EjercicioDesde = new DateTime(2008, 1, 1);
            vPlanilla.EjercicioHasta = new DateTime(2008, 12, 31);
            // Only the DPJ-26 is computed before it is stored; the statement and instalment rows
            // counted below must exist (non-zero) before the backup.
            vPlanilla.RealizaLosCalculos();
            Assert.True(vPlanilla.InsertMasterDetailRecord(true, out vMessage), vMessage);
            clsEpj28Nav vEstimada = new clsEpj28Nav();
            vEstimada.InitDetailDataSetForInsert();
            vEstimada.ClrRecord();
            vEstimada.EjercicioDesde = new DateTime(2009, 1, 1);
            vEstimada.EjercicioHasta = new DateTime(2009, 12, 31);
            Assert.True(vEstimada.InsertMasterDetailRecord(true, out vMessage), vMessage);
            // Both queries end at "ConsecutivoCompania = ", so the same text counts rows first for
            // the original company and then for the restored one.
            string vStatement = "SELECT * FROM " + new clsDPJEstadoDemostrativoFETNav().GetTableName() + " WHERE ConsecutivoCompania = ";
            int vLines = Db.OpenResulsetAsTable(vStatement + vCompania.ConsecutivoCompania).Rows.Count;
            Assert.NotEqual(0, vLines);
            string vInstalments = "SELECT * FROM " + new clsPorcionesNav(eTipoDePersonaFiscal.PersonaJuridica).GetTableName() + " WHERE ConsecutivoCompania = ";
            int vPorciones = Db.OpenResulsetAsTable(vInstalments + vCompania.ConsecutivoCompania).Rows.Count;
            Assert.NotEqual(0, vPorciones);
            string vZip = Path.Combine(mFolder, "respaldo.zip");
            LibBackUp.Execute(vZip, "Der", "1.43");
            // Questions are answered Yes here; restoring over the same taxpayer puts the data
            // under a new current company, which the next checks compare with the original.
            Assert.True(LibRestore.Execute(new clsRespaldarRestaurarDatos(), vZip, false, false));
            Assert.True(vErrors.Count == 0, string.Join("\n", vErrors));
            Assert.NotEqual(vCompania.ConsecutivoCompania, clsCompaniaActual.ConsecutivoCompania);
            // The return keeps its own ConsecutivoPlanilla but now belongs to the restored
            // company.
            Assert.Equal(1, Db.OpenResulsetAsTable("SELECT * FROM IGDer_DPJ26 WHERE ConsecutivoPlanilla = " + vPlanilla.ConsecutivoPlanilla + " AND ConsecutivoCompania = " + clsCompaniaActual.ConsecutivoCompania).Rows.Count);
            Assert.Equal(vLines, Db.OpenResulsetAsTable(vStatement + clsCompaniaActual.ConsecutivoCompania).Rows.Count);
            Assert.Equal(vPorciones, Db.OpenResulsetAsTable(vInstalments + clsCompaniaActual.ConsecutivoCompania).Rows.Count);
         });
      }

      /// <summary>A taxpayer with its access list backed up and restored where its code is free: it comes back under its own code with its access list.</summary>
      [Fact]
      public void ARestoreWhereTheCodeIsFreeBringsBackTheTaxpayersAccessList() {
         AsSupervisorOnEveryTable(vErrors => {
            string vMessage;
            clsCompaniaNav vCompania = PersonaJuridica("Beta, C.A.", "J000000022");
            // The access record is tied to the company table, its code field and this company's
            // code.
            LibCompanySecurityNav vAccess = new LibCompanySecurityNav(vCompania.GetTableName(), vCompania.GetFN_Codigo(), vCompania.Codigo);
            vAccess.ClrRecord();
            vAccess.CompanyCode = vCompania.Codigo;
            vAccess.SetUsersWithAccess("JEFE");
            Assert.True(vAccess.InsertRecord(out vMessage), vMessage);
            string vZip = Path.Combine(mFolder, "respaldo.zip");
            LibBackUp.Execute(vZip, "Der", "1.43");
            // Both the access list and the company are deleted, so the code is free when the
            // restore runs.
            Db.Execute("DELETE FROM " + vAccess.GetTableName());
            Db.Execute("DELETE FROM " + vCompania.GetTableName());
            Assert.True(LibRestore.Execute(new clsRespaldarRestaurarDatos(), vZip, false, false));
            Assert.True(vErrors.Count == 0, string.Join("\n", vErrors));
            // The restored company has become current and kept its code.
            Assert.Equal(vCompania.Codigo, clsCompaniaActual.Codigo);
            Assert.True(vAccess.SearchByCompanyCode(vCompania.Codigo, true), "sin registro de acceso");
            Assert.Equal("JEFE", vAccess.UsersWithAccess1);
         });
      }

      /// <summary>
      /// Runs a restore test's steps as the supervisor, on a database with every table, answering Yes to a question and OK
      /// to a notice; the steps get the list of error windows closed meanwhile.
      /// </summary>
      private static void AsSupervisorOnEveryTable(Action<List<string>> valSteps) {
         List<string> vErrors = new List<string>();
         // A Windows Forms timer ticks only while messages are pumped; each tick, every 200 ms,
         // closes the open error windows and adds them to vErrors.
         System.Windows.Forms.Timer vErrorWatch = new System.Windows.Forms.Timer { Interval = 200 };
         vErrorWatch.Tick += delegate { Harness.CloseErrorWindows(vErrors); };
         vErrorWatch.Start();
         // Yes for a yes/no question, OK for anything else.
         LibMsg.TestAnswer = (m, t, b) => b == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
         LibCurrentUser.IsSuperviser = true;
         try {
            // CreateTables on the next line runs with this tables folder set.
            LibWorkPaths.TablesDir = Path.Combine(Harness.BinDir, "..", "Tablas") + Path.DirectorySeparatorChar;
            ((LibCyretra.DB.ILibRestructureDb)new clsControlVersion()).CreateTables(new Form());
            new LibGUserSecurityNavigator().CreateTableIfNotExist(false);
            valSteps(vErrors);
         } finally {
            LibMsg.TestAnswer = null;
            LibCurrentUser.IsSuperviser = false;
            vErrorWatch.Dispose();
         }
      }

      /// <summary>A legal person stored under the next code.</summary>
      private static clsCompaniaNav PersonaJuridica(string valNombre, string valNumeroDeRIF) {
         string vMessage;
         clsCompaniaNav vCompania = new clsCompaniaNav();
         vCompania.ClrRecord();
         // Takes the next free code, so repeated calls store distinct taxpayers.
         vCompania.Codigo = vCompania.GeneraElProximoCodigo();
         vCompania.Nombre = valNombre;
         vCompania.NumeroDeRIF = valNumeroDeRIF;
         vCompania.TipoDePersona = eTipoDePersonaFiscal.PersonaJuridica;
         Assert.True(vCompania.InsertRecord(out vMessage), vMessage);
         return vCompania;
      }

      [Fact]
      public void TheBackupSettingsAreStored() {
         LibFrmParametersLibInput vForm = new LibFrmParametersLibInput("Menú G - Parámetros del Sistema", eAccionSR.Modificar);
         Assert.True(vForm.InitLookAndFeelAndSetValues(Parameters(), null));
         Find<CheckBox>(vForm, "chkRespaldoAutomatico").Checked = true;
         Find<NumericUpDown>(vForm, "nudDiasEntreRespaldos").Value = 3;
         // The parameters are then re-read from the database, which proves they were stored and
         // not only set on the form.
         Store(vForm);
         LibParametersLibNav vStored = Parameters();
         Assert.True(vStored.RespaldoAutomatico);
         Assert.Equal(3, vStored.DiasEntreRespaldos);
      }

      [Fact]
      public void ThePrinterSettingsAreStored() {
         // Both tables have to exist before the searches below.
         new LibGraphPrnSettingsNav().CreateTableIfNotExist(false);
         new LibGraphPrnGeneralMarginNav().CreateTableIfNotExist(false);
         LibGraphPrnSettingsNav vSettings = new LibGraphPrnSettingsNav();
         LibGraphPrnGeneralMarginNav vMargins = new LibGraphPrnGeneralMarginNav();
         LibCurrentPrinterNav vPrinter = new LibCurrentPrinterNav();
         // Finds the margins record "PC1", creating it when missing.
         vMargins.SearchAndIfNotFoundCreateIt("PC1");
         vPrinter.SearchCurrentPrinter(false);
         Assert.True(vSettings.SearchCurrentSettings());
         LibFrmPrnSettingsInput vForm = new LibFrmPrnSettingsInput("Configuración de Impresión", eAccionSR.Modificar);
         Assert.True(vForm.InitLookAndFeelAndSetValues(vSettings, vMargins, vPrinter, null));
         Find<CheckBox>(vForm, "chkPrintEmitDate").Checked = false;
         Find<NumericUpDown>(vForm, "nudMargenSuperior").Value = 1.25m;
         Find<ComboBox>(vForm, "cmbPrinter").Text = "Laser";
         Store(vForm);
         Assert.False(LibGraphPrnSettings.PrintEmitDate);
         // A fresh navigator reads the margins back from the database rather than trusting the
         // form's copy.
         LibGraphPrnGeneralMarginNav vStored = new LibGraphPrnGeneralMarginNav();
         vStored.SearchAndIfNotFoundCreateIt("PC1");
         Assert.Equal(1.25m, vStored.MarginTop);
         Assert.Equal("Laser", LibCurrentPrinterNav.CurrentPrinterName);
      }
   }
}
