namespace LibCyretra.Base {
   public partial class LibText {
      /// <summary>valText left justified in a field of valLength characters: cut to it or padded with spaces on the right.</summary>
      public static string LeftJustStr(string valText, int valLength) {
         return LibString.Mid(valText ?? "", 0, valLength).PadRight(valLength);
      }

      /// <summary>valCount spaces.</summary>
      public static string NSpaces(int valCount) {
         return new string(' ', valCount);
      }
   }
}
