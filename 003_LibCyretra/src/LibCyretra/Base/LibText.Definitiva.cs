namespace LibCyretra.Base {
   public partial class LibText {
      /// <summary>A run of valNumberOfSpaces blanks (none for zero or less).</summary>
      public static string NSpaces(int valNumberOfSpaces) {
         return new string(' ', System.Math.Max(valNumberOfSpaces, 0));
      }
   }
}
