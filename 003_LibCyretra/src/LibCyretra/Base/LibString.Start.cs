namespace LibCyretra.Base {
   public partial class LibString {
      public static string Left(string valText, int valLength) {
         return Mid(valText, 0, valLength);
      }

      public static int IndexOf(string valSource, char valCharToSearch) {
         return IndexOf(valSource, valCharToSearch.ToString());
      }
   }
}
