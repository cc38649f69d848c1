namespace LibCyretra.Base {
   public partial class LibMsg {
      /// <summary>Tells the programmer that valOld is obsolete and valNew replaces it.</summary>
      public static void Deprecated(string valOld, string valNew) {
         Programmer(valOld + " es obsoleto; use " + valNew + ".");
      }
   }
}
