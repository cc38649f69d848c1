/*
 * Each static property builds a new LibGraphPrnSettingsNav and searches the stored record again,
 * so it reflects the latest saved settings. When there is no record, the ClrRecord defaults apply:
 * emission date and page numbers on, print quality and printer dialog off.
 */
namespace LibCyretra.Reportes {
   /// <summary>
   /// The printing settings in force: LibGraphPrnSettingsNav's record, or its defaults when there is none.
   /// </summary>
   public class LibGraphPrnSettings {
      private static LibGraphPrnSettingsNav Current() {
         LibGraphPrnSettingsNav vSettings = new LibGraphPrnSettingsNav();
         if (!vSettings.SearchCurrentSettings()) {
            vSettings.ClrRecord();
         }
         return vSettings;
      }

      public static bool PrintEmitDate { get { return Current().PrintEmitDate; } }
      public static bool PrintPageNumber { get { return Current().PrintPageNumber; } }
      public static bool SpecifyPrintQuality { get { return Current().SpecifyPrintQuality; } }
      public static string PrintQualityAsString { get { return Current().PrintQuality; } }
      public static bool DisplayPrinterDialog { get { return Current().DisplayPrinterDialog; } }
   }
}
