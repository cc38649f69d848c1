namespace LibCyretra.Base {
   public partial class LibString {
      /// <summary>Without blanks at either end; null gives "".</summary>
      public static string Trim(string valText) {
         return valText == null ? "" : valText.Trim();
      }

      public static string[] Split(string valText, string valSeparator) {
         return (valText ?? "").Split(new string[] { valSeparator }, System.StringSplitOptions.None);
      }
   }
}
