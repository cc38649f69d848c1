/*
 * Static helpers for checking, creating and naming folders and files, reading a whole file and
 * writing single lines. An empty path short-circuits most checks to false or "", and folder
 * results carry a trailing backslash so later code can append file names directly. Files are read
 * and written with Encoding.Default, the system code page.
 */
using System;
using System.IO;
using System.Text;

namespace LibCyretra.Base {
   public class LibIO {
      #region Constructor

      protected LibIO() {
      }

      #endregion //Constructor

      #region Manipulación de Path y Folders

      public static bool DirExists(string valPath) {
         bool result = false;
         if (valPath != "") {
            result = Directory.Exists(valPath);
         }
         return result;
      }

      public static bool FileExists(string valPath) {
         bool result = false;
         if (valPath != "") {
            result = File.Exists(valPath);
         }
         return result;
      }

      /// <summary>
      /// Returns false when the drive part of the path is missing; otherwise it creates the folder
      /// if needed and reports whether the folder exists afterwards.
      /// </summary>
      public static bool CreateDir(string valPath) {
         if (!DriveExists(valPath)) {
            return false;
         }
         if (!DirExists(valPath)) {
            Directory.CreateDirectory(valPath);
            return DirExists(valPath);
         }
         return true;
      }

      public static bool ParentDirExists(string valPath) {
         DirectoryInfo vlParent;
         bool result = false;
         if (LibString.Len(valPath) > 0) {
            vlParent = Directory.GetParent(valPath);
            result = vlParent.Exists;
         }
         return result;
      }

      /// <summary>
      /// Adds the trailing backslash, so "C:\Datos\a.txt" gives "C:\Datos\".
      /// </summary>
      public static string DirectoryName(string valPath) {
         if (LibString.Len(valPath) > 0) {
            return AddSlashCharToEndOfPathIfRequired(Path.GetDirectoryName(valPath));
         } else {
            return "";
         }
      }

      public static string AddSlashCharToEndOfPathIfRequired(string valPath) {
         string result = valPath;
         if ((LibString.Len(valPath) > 0) && (LibString.Right(result, 1) != @"\")) {
            result += @"\";
         }
         return result;
      }
      #endregion //Manipulación de Path y Folders

      #region Manipulación de Archivos

      /// <summary>
      /// Returns true both when the file was deleted and when there was nothing to delete; false
      /// only if the file is still present after File.Delete.
      /// </summary>
      public static bool DeleteFile(string valPathAndFileName) {
         bool result = true;
         if ((LibString.Len(valPathAndFileName) > 0) && FileExists(valPathAndFileName)) {
            File.Delete(valPathAndFileName);
            result = !FileExists(valPathAndFileName);
         }
         return result;
      }

      /// <summary>
      /// Creates the target folder first so the StreamWriter does not fail on a missing directory;
      /// valAppend false overwrites the file.
      /// </summary>
      public static void WriteLineInFile(string valPathAndFileName, string valLine, bool valAppend) {
         string vlPathOfFile = DirectoryName(valPathAndFileName);
         if (!DirExists(vlPathOfFile)) {
            CreateDir(vlPathOfFile);
         }
         StreamWriter writer = new StreamWriter(valPathAndFileName, valAppend, Encoding.Default);
         writer.AutoFlush = true;
         writer.WriteLine(valLine);
         writer.Flush();
         writer.Close();
         writer = null;
      }

      public static bool DriveExists(string valPath) {
         string strDrive;
         bool result = false;
         if (valPath != "") {
            // Takes the text before the first backslash, such as the drive letter, and checks that
            // it exists as a directory.
            strDrive = LibString.Mid(valPath, 0, LibString.InStr(valPath, @"\"));
            result = Directory.Exists(strDrive);
         }
         return result;
      }
      public static string GenerateRandomFileName(string valSeed, string valExtension) {
         string result = "";
         Random vlRandom = new Random();
         // Random.Next excludes the upper bound, so the number runs from 9999 to 99998: seed "tmp"
         // and extension "txt" give names such as "tmp12345.txt".
         result = valSeed + vlRandom.Next(9999, 99999).ToString() + "." + valExtension;
         return result;
      }

      /// <summary>
      /// Returns "" when the file does not exist, so an empty result does not tell a missing file
      /// from an empty one.
      /// </summary>
      public static string ReadFile(string valFileName) {
         string result = "";
         if (FileExists(valFileName)) {
            StreamReader rFile = new StreamReader(valFileName, Encoding.Default);
            result = rFile.ReadToEnd();
            rFile.Close();
            rFile.Dispose();
         }
         return result;
      }

      internal static string GetProgramFilesCyretraDir() {
         string vlPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "Cyretra");
         return vlPath;
      }

      #endregion //Manipulación de Archivos

   }
}
