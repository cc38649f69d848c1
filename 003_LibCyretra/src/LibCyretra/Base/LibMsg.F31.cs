namespace LibCyretra.Base {
   public partial class LibMsg {
      /// <summary>Tells the programmer that valOldMethod is obsolete and valNewMethod replaces it.</summary>
      public static void Deprecated(string valOldMethod, string valNewMethod) {
         Programmer(valOldMethod + " está obsoleto; use " + valNewMethod + ".");
      }
   }
}
