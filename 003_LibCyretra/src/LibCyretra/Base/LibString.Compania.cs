namespace LibCyretra.Base {
   public partial class LibString {
      /// <summary>valText without any occurrence of valCharacter (one character or a sequence such as CRLF).</summary>
      public static string EraseCharacter(string valText, string valCharacter) {
         return string.IsNullOrEmpty(valCharacter) ? (valText ?? "") : (valText ?? "").Replace(valCharacter, "");
      }
   }
}
