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
   }
}
