/*
 * Finds, lists, copies and deletes files, building on LibIO's path helpers. CopyFile copies one
 * file or, given a wildcard source and a folder destination, every matching file through
 * CopyFilesWithPattern; both routes end in DfFileCopy. ListOfFiles searches one folder or, for an
 * empty path, every logical drive, and only top-level files are matched.
 */
using System.IO;
using LibCyretra.Base;

namespace LibCyretra.IOMng {
   public partial class LibFile : LibIO {
      public LibFile() {
      }

      #region Escritura de Archivos

      /// <summary>
      /// Always appends to an existing file.
      /// </summary>
      public static void WriteLineInFile(string valPathAndFileName, string valLine) {
         WriteLineInFile(valPathAndFileName, valLine, true);
      }

      #endregion //Escritura de Archivos

      #region manipulación de Path y archivo

      public static string FileNameOf(string valPath) {
         if (LibString.Len(valPath) > 0) {
            return Path.GetFileName(valPath);
         } else {
            return "";
         }
      }

      public static bool ExistFilesWithPatternInPath(string valPath, string valPattern) {
         string vlFileListWithDelemiter = ListOfFiles(valPath, valPattern, ",");
         return vlFileListWithDelemiter != "";
      }

      /// <summary>
      /// Joins matches with valDelimiter; an empty path searches the root of each existing logical
      /// drive, and "" means nothing matched.
      /// </summary>
      public static string ListOfFiles(string valPath, string valPattern, string valDelimiter) {
         string[] vlDrive;
         string[] vlListOfFile;
         DirectoryInfo dir;
         string vlFileListWithDelemiter;
         string result = "";
         if (valPath == "") {
            vlDrive = Directory.GetLogicalDrives();
         } else {
            string[] vlArray1 = new string[] { valPath };
            vlDrive = vlArray1;
         }
         foreach (string unaUnidad in vlDrive) {
            dir = new DirectoryInfo(unaUnidad);
            if ((valPath != "" || dir.Exists) && (dir.Attributes & System.IO.FileAttributes.Directory) == System.IO.FileAttributes.Directory) //Checking the desired folder is a directory. 
            {
               vlListOfFile = Directory.GetFiles(unaUnidad, valPattern);
               vlFileListWithDelemiter = string.Join(valDelimiter, vlListOfFile);
               if (vlFileListWithDelemiter != "") {
                  if (result != "") {
                     result += valDelimiter;
                  }
                  result += vlFileListWithDelemiter;
               }
            }
         }
         return result;
      }

      public static bool CopyFile(string valSourceFileName, string valDestinyFileOrFolderName, bool valOverWrite) {
         string vlFileName;
         bool result = false;
         if (FileExists(valSourceFileName)) {
            // A destination with no file name part, such as "D:\B\", is a folder, so the source
            // file name is appended to it.
            if (LibString.Len(FileNameOf(valDestinyFileOrFolderName)) == 0) {
               vlFileName = Path.GetFileName(valSourceFileName);
               valDestinyFileOrFolderName += vlFileName;
            }
            result = DfFileCopy(valSourceFileName, valDestinyFileOrFolderName, valOverWrite);
         } else {
            vlFileName = FileNameOf(valSourceFileName);
            // A source such as "C:\A\*.*" is not an existing file; with a folder destination it is
            // treated as a pattern, and true is returned whatever was copied.
            if (LibString.InStr(vlFileName, "*") >= 0 && (LibString.Len(FileNameOf(valDestinyFileOrFolderName)) == 0)) {
               CopyFilesWithPattern(DirectoryName(valSourceFileName), valDestinyFileOrFolderName, vlFileName, valOverWrite);
               result = true;
            }
         }
         return result;
      }

      private static void CopyFilesWithPattern(string valSourcePath, string valDestinyPath, string valPattern, bool valOverWrite) {
         DirectoryInfo dir = new DirectoryInfo(valSourcePath);
         FileInfo[] files = dir.GetFiles(valPattern);
         foreach (FileInfo file in files) {
            DfFileCopy(file.FullName, valDestinyPath + file.Name, valOverWrite);
         }
      }

      /// <summary>
      /// Does nothing and returns false when either name is empty or both name the same file
      /// ignoring case; otherwise the result is whether the destination exists after File.Copy.
      /// </summary>
      private static bool DfFileCopy(string valSourceFileName, string valDestinyFileName, bool valOverWrite) {
         bool result = false;
         if (LibString.Len(valSourceFileName) > 0 && LibString.Len(valDestinyFileName) > 0 && (valSourceFileName.ToUpper() != valDestinyFileName.ToUpper())) {
            File.Copy(valSourceFileName, valDestinyFileName, valOverWrite);
            result = FileExists(valDestinyFileName);
         }
         return result;
      }

      /// <summary>
      /// Deletes only matching files directly in valPath, not in subfolders.
      /// </summary>
      public static void DeleteFilesWithPattern(string valPath, string valPattern) {
         DirectoryInfo vlDir = new DirectoryInfo(valPath);
         FileInfo[] vArchivos = vlDir.GetFiles(valPattern);
         foreach (FileInfo vlArchivo in vArchivos) {
            vlArchivo.Delete();
         }
      }

      #endregion //manipulación de Path y archivo
   }
}
