namespace LibCyretra.Base {
   public partial class LibText {
      /// <summary>The text left justified in valLength characters: padded with spaces, or cut.</summary>
      public static string LeftJustStr(string valText, int valLength) {
         string vText = valText ?? "";
         return vText.Length > valLength ? vText.Substring(0, valLength) : vText.PadRight(valLength);
      }

      public static string CleanSpacesToBothSides(string valText) {
         return (valText ?? "").Trim();
      }
   }
}
