/*
 * Restores a backup zip. Execute unpacks it into a new temporary folder and checks the header's
 * program initials and database version against the program's settings. It then lists the
 * companies in the controller table, has the program restore each one, and runs the program's
 * after-restore step. mFolder is set by Execute and read by PathAndFileNameForTable, so table
 * paths point into the current restore's folder only while Execute runs. Messages always go to the
 * log file, and also to the list box and progress controls once InitWindowObjects has supplied
 * live ones. The folder is deleted and the bar hidden whether Execute returns or throws.
 */
using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.IOMng;
using LibDb;

namespace LibCyretra.Backup {
   public enum eInfoType { Information, Warning }

   /// <summary>
   /// A restore: the backup's tables are unpacked to a folder of their own, every company of the backup is restored by
   /// the program (ILibBackupRestore), and what happens is written to the restore history (LogPathAndFileName) and,
   /// while the backup window is open, to its list and progress bar.
   /// </summary>
   public static class LibRestore {
      /// <summary>
      /// Null until the first Execute; each Execute replaces it with a new folder, which its
      /// finally block deletes.
      /// </summary>
      private static string mFolder;
      private static Label mProgressText;
      private static ProgressBar mProgressBar;
      private static ListBox mInfo;

      /// <summary>
      /// Set by Execute before any company is restored, so the program's restore steps can read the
      /// user's choices.
      /// </summary>
      public static bool OverwriteTables { get; private set; }
      public static bool OverwriteParameters { get; private set; }

      public static string LogPathAndFileName {
         // With no logic-unit folder the path is just the file name, so the log is written in the
         // current directory.
         get { return Path.Combine(LibWorkPaths.LogicUnitDir ?? "", "HistoricoDeRestauracion.log"); }
      }

      internal static void InitWindowObjects(Label valProgressText, ProgressBar valProgressBar, ListBox valInfo) {
         mProgressText = valProgressText;
         mProgressBar = valProgressBar;
         mInfo = valInfo;
      }

      public static string PathAndFileNameForTable(string valTableName) {
         return Path.Combine(mFolder, valTableName + ".xml");
      }

      /// <summary>Restores every company in valZipFile; false when the file is not a backup of this program, is of a newer database, or a company failed.</summary>
      public static bool Execute(ILibBackupRestore valProgram, string valZipFile, bool valOverwriteTables, bool valOverwriteParameters) {
         recBackUpSettings vSettings = valProgram.GetSettings();
         OverwriteTables = valOverwriteTables;
         OverwriteParameters = valOverwriteParameters;
         // A GUID in N form (32 hex digits) gives each restore its own folder, so files left by an
         // earlier restore cannot collide with this extraction.
         mFolder = Path.Combine(Path.GetTempPath(), "Restaurar" + Guid.NewGuid().ToString("N"));
         try {
            ZipFile.ExtractToDirectory(valZipFile, mFolder);
            WriteLineInLog("Restauración de " + valZipFile);
            string vProgram = "", vVersion = "";
            string vHeader = Path.Combine(mFolder, LibBackUp.HeaderEntryName);
            // A missing header yields no lines, leaving both values empty for the checks below.
            foreach (string vLine in File.Exists(vHeader) ? File.ReadAllLines(vHeader) : new string[0]) {
               if (vLine.StartsWith("Programa=")) {
                  // 9 is the length of "Programa=", and 8 below is the length of "Version=", so
                  // "Version=3.2" gives "3.2".
                  vProgram = vLine.Substring(9);
               } else if (vLine.StartsWith("Version=")) {
                  vVersion = vLine.Substring(8);
               }
            }
            if (!LibString.S1IsEqualToS2(vProgram, vSettings.ProgramInitials)) {
               ShowInfo("El archivo " + valZipFile + " no es un respaldo de " + vSettings.ProgramInitials + ".", eInfoType.Warning);
               return false;
            }
            // Ordinal comparison goes character by character: a backup at "2.1" against a program
            // at "2.0" is rejected, while an equal or lower version goes on.
            if (string.CompareOrdinal(vVersion, vSettings.CurrentDataBaseVersion) > 0) {
               ShowInfo("El respaldo es de la versión " + vVersion + " de la base de datos, más reciente que la de este programa (" + vSettings.CurrentDataBaseVersion + ").", eInfoType.Warning);
               return false;
            }
            DataRow[] vCompanies = Db.GetRowsFromXml(PathAndFileNameForTable(vSettings.ControllerTableName), vSettings.ControllerTableName, "");
            if (vCompanies == null || vCompanies.Length == 0) {
               ShowInfo("El respaldo no tiene datos de " + vSettings.ControllerPromptForMessages + ".", eInfoType.Warning);
               return false;
            }
            bool vResult = true;
            foreach (DataRow vCompany in vCompanies) {
               // The call comes before && so every company is attempted even after one fails:
               // results false then true leave vResult false with both companies tried.
               vResult = valProgram.ExecuteProcessForRestoreCompany(LibConvert.ToStr(vCompany[vSettings.ControllerCodeFieldName])) && vResult;
            }
            // The after-restore step runs even when a company failed; a failure in either makes
            // the result false.
            return valProgram.ExecuteProcessAfterRestoreData() && vResult;
         } finally {
            ShowProgressBar(false);
            if (Directory.Exists(mFolder)) {
               Directory.Delete(mFolder, true);
            }
         }
      }

      private static void WriteLineInLog(string valLine) {
         // Each line is prefixed with a day-first, 24-hour timestamp.
         LibFile.WriteLineInFile(LogPathAndFileName, DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " " + valLine);
      }

      public static void ShowInfo(string valMessage) {
         ShowInfo(valMessage, eInfoType.Information);
      }

      public static void ShowInfo(string valMessage, eInfoType valType) {
         string vLine = (valType == eInfoType.Warning ? "Advertencia: " : "") + valMessage;
         WriteLineInLog(vLine);
         // Without a live list box, only the log gets the line.
         if (mInfo != null && !mInfo.IsDisposed) {
            mInfo.Items.Add(vLine);
         }
      }

      public static void ShowProgressBar(bool valVisible) {
         if (mProgressBar != null && !mProgressBar.IsDisposed) {
            mProgressBar.Visible = valVisible;
            mProgressText.Visible = valVisible;
         }
      }

      public static void InitProgress(int valMaximum) {
         if (mProgressBar != null && !mProgressBar.IsDisposed) {
            mProgressBar.Maximum = valMaximum;
            mProgressBar.Value = 0;
         }
      }

      public static void ModifyProgress(string valText) {
         if (mProgressText != null && !mProgressText.IsDisposed) {
            mProgressText.Text = valText;
            mProgressText.Refresh();
         }
      }

      public static void ModifyProgress(string valText, int valValue) {
         ModifyProgress(valText);
         if (mProgressBar != null && !mProgressBar.IsDisposed) {
            // Clamped to the bar's Maximum: with Maximum 10, a value of 12 shows as 10.
            mProgressBar.Value = Math.Min(valValue, mProgressBar.Maximum);
         }
      }

      /// <summary>The prefix of the name an existing company is given when the backup brings one of the same name.</summary>
      public static string EraseMePrefix() {
         return "BORRAME ";
      }

      /// <summary>When a company of that name exists, the user decides whether to go on (it will be renamed).</summary>
      public static bool ContinueProcessOfRestoreCompany(string valCompanyName, string valPrompt, bool valExistsWithSameName, eGender valGender) {
         // Short-circuits: no question is asked when no company has that name.
         return !valExistsWithSameName || LibMsg.YesNoMsg("Ya existe " + (valGender == eGender.Female ? "una " : "un ") + valPrompt + " de nombre " + valCompanyName
            + ".\nSi continúa, se le cambiará el nombre a " + EraseMePrefix() + valCompanyName + ".\n¿Desea continuar?", "Restaurar");
      }

      public static string MsgDeleteCompany(string valCompanyName, string valPrompt, eGender valGender) {
         // The gender picks the article and the pronoun endings: Female gives "La", "Bórrela" and
         // "la".
         return (valGender == eGender.Female ? "La " : "El ") + valPrompt + " que existía con el nombre " + valCompanyName + " se llama ahora "
            + EraseMePrefix() + valCompanyName + ". Bórrel" + (valGender == eGender.Female ? "a" : "o") + " cuando ya no l" + (valGender == eGender.Female ? "a" : "o") + " necesite.";
      }
   }
}
