namespace LibCyretra.Base {
   public partial class LibText {
      /// <summary>A run of valNumberOfSpaces blanks (none for zero or less).</summary>
      public static string NSpaces(int valNumberOfSpaces) {
         return new string(' ', System.Math.Max(valNumberOfSpaces, 0));
      }

      /// <summary>The prefix of a list line, as LibMsg lists them.</summary>
      public static string Bullet() {
         return LibMsg.Bullet();
      }
   }
}
