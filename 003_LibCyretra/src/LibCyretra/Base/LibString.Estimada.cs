namespace LibCyretra.Base {
   public partial class LibString {
      /// <summary>valText with valInsert placed at position valPosition (0 is the start).</summary>
      public static string InsertAt(string valText, string valInsert, int valPosition) {
         return (valText ?? "").Insert(valPosition, valInsert ?? "");
      }

      public static string NCar(char valChar, int valCount) {
         return new string(valChar, valCount);
      }

      public static string Space(int valCount) {
         return new string(' ', valCount);
      }
   }
}
