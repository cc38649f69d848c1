/*
 * Starts a program in a fixed order: culture, the subclass's program definition, error reporting
 * data, settings and work paths, database creation or upgrade, licence check, and the subclass's
 * security levels. Each step that reports failure ends InitializeApplication with false, and any
 * exception is shown and also returns false. DoLogin is a separate call, not made here. Subclasses
 * supply the definitions, the security levels and the object that creates and upgrades the tables.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.CommonModules;
using LibCyretra.DB;
using LibCyretra.DbAdo;
using LibCyretra.DefGen;
using LibCyretra.Protection;
using LibCyretra.Reportes;
using LibDb;

namespace LibCyretra {
   /// <summary>
   /// The start of a program: its definition, the settings file beside it (DER.ini names the data folder), the
   /// work paths, the database (created on a new install, upgraded when older), the licence check through
   /// TORVATRO (without a licence the program runs as the demo), and the login.
   /// </summary>
   public abstract class LibProgramMain {
      /// <summary>The engine LibDb works on.</summary>
      private const eDataBaseType DataBaseType = eDataBaseType.DbSQLite;

      /// <summary>
      /// Read only when the database is new or older than the program, to create or upgrade its
      /// tables.
      /// </summary>
      protected abstract ILibRestructureDb ControlVersion { get; }
      protected abstract void InitCollectionOfUserSecurityLevels();
      protected abstract void InitDefProgDefinitions();

      /// <summary>Whether the database engine is one the program works with (asked of a SQL Server engine).</summary>
      protected virtual bool IsAllowedToConnectWithDB() {
         return true;
      }

      public bool InitializeApplication() {
         try {
            LibApp.AssignCyretraCultureToTheCurrentThread();
            // Runs before every step that reads LibDefGen.ProgramInfo, including the next three
            // lines.
            InitDefProgDefinitions();
            LibError.ProgramName = LibDefGen.ProgramInfo.ProgramName;
            LibError.ProgramVersion = LibDefGen.ProgramInfo.ProgramVersion;
            LibError.DataBaseVersion = LibDefGen.ProgramInfo.DataBaseVersion;
            // This step sets Db.ConnectionString, which the database update and the licence check
            // both use.
            if (!ReadSettingsAndSetWorkPaths()) {
               return false;
            }
            if (DataBaseType == eDataBaseType.DbSqlServer && !IsAllowedToConnectWithDB()) {
               return false;
            }
            UpdateDataBaseToCurrentVersion();
            if (!CheckLicense()) {
               return false;
            }
            InitCollectionOfUserSecurityLevels();
            return true;
         } catch (Exception vEx) {
            // LibError already holds the program's name and versions here, unless the exception
            // came before they were set.
            LibError.Show(vEx);
            return false;
         }
      }

      /// <summary>
      /// The settings file (LibProduct.IniFileName) holds "Carpeta=" the data folder, absolute or relative to
      /// the program's; the database is the file LibProduct.DataBaseName in it.
      /// </summary>
      private bool ReadSettingsAndSetWorkPaths() {
         string vIniFile = Path.Combine(LibApp.AppPath(), LibDefGen.ProgramInfo.NombreFileIni());
         string vDataDir = "";
         if (File.Exists(vIniFile)) {
            // Every line is read. The key matches ignoring case and spaces around the line, and
            // when several lines hold it the last one wins.
            foreach (string vLine in File.ReadAllLines(vIniFile)) {
               if (vLine.Trim().StartsWith("Carpeta=", StringComparison.OrdinalIgnoreCase)) {
                  vDataDir = vLine.Trim().Substring("Carpeta=".Length).Trim();
               }
            }
         }
         // A missing file and an empty value both end here.
         if (vDataDir.Length == 0) {
            LibMsg.Error("No se encontró la carpeta de los datos en el archivo de configuración " + vIniFile + ".\nRepare o reinstale el programa.", LibDefGen.ProgramInfo.ProgramName);
            return false;
         }
         // Backslashes become the platform separator, and a relative folder is taken from the
         // program's folder. "Carpeta=Datos" beside C:\Prog gives C:\Prog\Datos, while an absolute
         // folder is kept.
         vDataDir = Path.GetFullPath(Path.Combine(LibApp.AppPath(), vDataDir.Replace('\\', Path.DirectorySeparatorChar)));
         Directory.CreateDirectory(vDataDir);
         LibWorkPaths.ProgramDir = LibApp.AppPath();
         // The data folder ends with a separator because the paths below are built by plain
         // concatenation.
         LibWorkPaths.LogicUnitDir = vDataDir + Path.DirectorySeparatorChar;
         LibWorkPaths.DataBaseDir = LibWorkPaths.LogicUnitDir;
         // Tables, printing formats and original reports belong to the program folder; user
         // reports and import/export files belong to the data folder.
         LibWorkPaths.TablesDir = LibWorkPaths.ProgramDir + LibWorkPaths.FolderNameTables + @"\";
         LibWorkPaths.PrintingFormatDir = LibWorkPaths.ProgramDir + LibWorkPaths.FolderNamePrintingFormat + @"\";
         LibWorkPaths.OriginalReportDir = LibWorkPaths.ProgramDir + LibWorkPaths.FolderNameReports + @"\Original\";
         LibWorkPaths.UserReportDir = LibWorkPaths.DataBaseDir + LibWorkPaths.FolderNameReports + @"\Usuario\";
         LibWorkPaths.ImportExportDir = LibWorkPaths.DataBaseDir + LibWorkPaths.FolderNameImpExp + @"\";
         Db.ConnectionString = "Data Source=" + Path.Combine(vDataDir, LibProduct.DataBaseName(LibDefGen.ProgramInfo.ProgramInitials, true));
         return true;
      }

      /// <summary>A new database gets every table; an older one is upgraded step by step, with the step and a bar shown.</summary>
      private void UpdateDataBaseToCurrentVersion() {
         LibVersionNav vVersion = new LibVersionNav();
         string vInitials = LibDefGen.ProgramInfo.ProgramInitials;
         string vCurrent = LibDefGen.ProgramInfo.DataBaseVersion;
         // The database counts as new when the version table is missing; otherwise this program's
         // row is looked up by its initials.
         bool vIsNew = !Db.TableExists(vVersion.GetTableName());
         bool vFound = !vIsNew && vVersion.SearchByFieldString("ProgramInitials", vInitials, true);
         // The stored version is compared ordinally, character by character. With "5.0" stored and
         // "5.1" current, the upgrade runs; with "5.1" stored, nothing is changed.
         if (vFound && string.CompareOrdinal(vVersion.DataBaseVersion, vCurrent) >= 0) {
            return;
         }
         using (LibFrmProgress vProgress = new LibFrmProgress()) {
            vProgress.Show();
            ILibRestructureDb vControl = ControlVersion;
            if (vIsNew) {
               vProgress.lblProcess.Text = "Creando las tablas de " + LibDefGen.ProgramInfo.ProgramName;
               vProgress.Refresh();
               vControl.CreateTables(vProgress);
            } else {
               vControl.InitProgressObjects(vProgress.lblProcess, vProgress.pgbProcess);
               // A version table without this program's row upgrades from the empty version.
               vControl.UpgradeToCurrentVersion(vFound ? vVersion.DataBaseVersion : "");
            }
         }
         new LibGUserSecurityNavigator().CreateTableIfNotExist(false);
         string vMessage;
         // The row is looked up again after the work. If it is absent, it is inserted for these
         // initials; if present, it is updated.
         if (!vVersion.SearchByFieldString("ProgramInitials", vInitials, true)) {
            vVersion.InitAndFillDataSet(eAccionSR.Insertar, Sql.SqlValueWithAnd("", "ProgramInitials", vInitials));
            vVersion.ClrRecord();
            vVersion.InsertRecord(out vMessage);
         } else {
            vVersion.ClrRecord();
            vVersion.UpdateRecord(eAccionSR.Modificar, out vMessage);
         }
         LibInstalledVersionNav vInstalled = new LibInstalledVersionNav();
         vInstalled.CreateTableIfNotExist(false);
         // One row per initials and program version, so installing the same version again adds
         // nothing.
         vInstalled.InitAndFillDataSet(eAccionSR.Insertar, Sql.SqlValueWithAnd(Sql.SqlValueWithAnd("", "ProgramInitials", vInitials), "Version", LibDefGen.ProgramInfo.ProgramVersion));
         if (vInstalled.RowCount() == 0) {
            vInstalled.ClrRecord();
            vInstalled.InsertRecord(out vMessage);
         }
      }

      /// <summary>Runs TORVATRO's licence check and takes its verdict; false when the program must end.</summary>
      internal bool CheckLicense() {
         // The verdict is passed through a file with a random name in the program folder, which
         // ApplyVerdict reads.
         string vVerdictFile = LibApp.AppPath() + LibIO.GenerateRandomFileName(LibDefGen.ProgramInfo.ProgramInitials, "gsf");
         LibPShell.ExecTORVATRO(clsDefProg.Version, eActionToInvokeTORVATRO.CheckLicense, vVerdictFile, Db.ConnectionString, ProcessWindowStyle.Normal, 0, LibDefGen.ProgramInfo.CMTO);
         return LibProtecFileReader.ApplyVerdict(vVerdictFile);
      }

      public bool DoLogin() {
         using (LibFrmLogin vLogin = new LibFrmLogin()) {
            // Only OK counts as a login; the form is disposed either way.
            return vLogin.ShowDialog() == DialogResult.OK;
         }
      }

      protected void ReadCurrentPrinter(bool valShowMessage) {
         new LibCurrentPrinterNav().SearchCurrentPrinter(valShowMessage);
      }

      /// <summary>Shows what the database work is doing while the program starts.</summary>
      private class LibFrmProgress : LibFrmProtectBase {
         /// <summary>
         /// Given to the upgrade code by InitProgressObjects, or as part of the whole form to
         /// CreateTables.
         /// </summary>
         internal readonly Label lblProcess;
         internal readonly ProgressBar pgbProcess;

         internal LibFrmProgress() : base(LibDefGen.ProgramInfo.ProgramName + " - Base de Datos") {
            lblProcess = AddText("Actualizando la base de datos");
            lblProcess.AutoSize = false;
            lblProcess.Width = 400;
            pgbProcess = Add(new ProgressBar { Width = 400, Maximum = 0 });
         }
      }
   }
}
