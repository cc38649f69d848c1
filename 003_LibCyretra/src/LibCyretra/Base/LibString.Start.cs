namespace LibCyretra.Base {
   public partial class LibString {
      public static string Left(string valText, int valLength) {
         return Mid(valText, 0, valLength);
      }

      public static int IndexOf(string valSource, char valCharToSearch) {
         return IndexOf(valSource, valCharToSearch.ToString());
      }

      /// <summary>Compares as S1IsEqualToS2 does, ignoring case (version numbers such as "1.33").</summary>
      public static bool S1IsLessThanS2(string valS1, string valS2) {
         return string.CompareOrdinal(valS1.ToUpper(), valS2.ToUpper()) < 0;
      }
   }
}
