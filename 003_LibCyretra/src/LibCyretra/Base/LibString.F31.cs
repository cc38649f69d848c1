namespace LibCyretra.Base {
   public partial class LibString {
      /// <summary>Trims the listed characters from the right end only: "12.50" less "0" gives "12.5".</summary>
      public static string CleanFromCharsToRigth(string valText, string valCharsListNoDelimiter) {
         return valText.TrimEnd(valCharsListNoDelimiter.ToCharArray());
      }
   }
}
