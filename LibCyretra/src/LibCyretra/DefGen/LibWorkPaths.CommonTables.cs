namespace LibCyretra.DefGen {
   public partial class LibWorkPaths {
      /// <summary>Folder of the common tables shipped with the program: TablesDir, or its subfolder of the country.</summary>
      public static string PathOfCommonTablesForCountry(string valCountry) {
         return TablesDir + (string.IsNullOrEmpty(valCountry) ? "" : valCountry + @"\");
      }

      public static string PathOfCommonTablesForCountry() {
         return PathOfCommonTablesForCountry("");
      }
   }
}
