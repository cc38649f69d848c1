/*
 * Copies a folder tree: CopyFolder copies the top-level files through LibFile.CopyFile with a
 * "*.*" pattern, then CopySubDirectories calls CopyFolder again for each subfolder. The two
 * methods recurse into each other until no subfolders remain, and folders named CVS are left out.
 */
using System.IO;
using LibCyretra.Base;

namespace LibCyretra.IOMng {
   public class LibDirectory : LibIO {
      #region constructores

      protected LibDirectory() {
      } 

      #endregion

      #region copiar directorio

      public static bool CopyFolder(string valSourceDir, string valDestinyDir, bool valOverwriteFiles) {
         bool result = false;
         // Compared case-insensitively, since Windows paths ignore case; copying onto itself only
         // shows a message and returns false.
         if (valSourceDir.ToUpper() != valDestinyDir.ToUpper()) {
            if (LibIO.DirExists(valSourceDir)) {
               if (LibIO.DirExists(valDestinyDir)) {
                  result = true;
               } else {
                  if (LibIO.CreateDir(valDestinyDir)) {
                     result = true;
                  }
               }
               // The result is true once the destination exists, whether or not the files inside
               // copied.
               if (result) {
                  valSourceDir = LibIO.AddSlashCharToEndOfPathIfRequired(valSourceDir);
                  valDestinyDir = LibIO.AddSlashCharToEndOfPathIfRequired(valDestinyDir);
                  // Compared again after adding trailing backslashes, so "C:\A" and "C:\A\" are
                  // also treated as the same folder.
                  if (valSourceDir.ToUpper() != valDestinyDir.ToUpper()) {
                     LibFile.CopyFile(valSourceDir + "*.*", valDestinyDir, valOverwriteFiles);
                     CopySubDirectories(valSourceDir, valDestinyDir, valOverwriteFiles);
                  }
               }
            }
         } else {
            LibMsg.Programmer("No se puede copiar un directorio dentro de sí mismo.");
         }
         return result;
      }

      private static bool CopySubDirectories(string valSourceBaseDir, string valDestinyDir, bool valOverwriteFiles) {
         string[] vlDirectories;
         string vlCurrentDir;
         bool result = true;
         if (LibIO.DirExists(valSourceBaseDir)) {
            vlDirectories = Directory.GetDirectories(valSourceBaseDir);
            if (vlDirectories != null) {
               foreach (string vlDir in vlDirectories) {
                  vlCurrentDir = new DirectoryInfo(vlDir).Name;
                  // Version-control folders named CVS are not copied.
                  if (!LibString.S1IsEqualToS2(vlCurrentDir, "CVS")) {
                     CopyFolder(vlDir, valDestinyDir + vlCurrentDir, valOverwriteFiles);
                  }
               }
            }
         } else {
            result = false;
         }
         return result;
      }


      #endregion

   }
}
