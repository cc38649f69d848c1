using System.IO;

namespace LibCyretra.IOMng {
   public partial class LibFile {
      /// <summary>The next line ("" at the end); false when the file had no more lines.</summary>
      public static bool ReadLine(StreamReader valFile, out string outLine) {
         string vLine = valFile.ReadLine();
         outLine = vLine ?? "";
         return vLine != null;
      }

      /// <summary>Counts the lines left in the file, reading it to the end.</summary>
      public static int NumberOfLinesInFile(StreamReader valFile) {
         int vCount = 0;
         while (valFile.ReadLine() != null) {
            vCount++;
         }
         return vCount;
      }

      /// <summary>The files of the folder (not its subfolders) named valPattern with the extension valExtension; null when the folder does not exist.</summary>
      public static FileInfo[] ArrayOfFilesInPath(string valPath, string valExtension, string valPattern) {
         if (!DirExists(valPath))
            return null;
         return new DirectoryInfo(valPath).GetFiles(valPattern + "." + valExtension);
      }
   }
}
