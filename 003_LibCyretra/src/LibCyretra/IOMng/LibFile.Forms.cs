using System.IO;

namespace LibCyretra.IOMng {
   public partial class LibFile {
      /// <summary>The files of the folder (not its subfolders) named valPattern with the extension valExtension; null when the folder does not exist.</summary>
      public static FileInfo[] ArrayOfFilesInPath(string valPath, string valExtension, string valPattern) {
         if (!DirExists(valPath))
            return null;
         return new DirectoryInfo(valPath).GetFiles(valPattern + "." + valExtension);
      }
   }
}
