namespace LibCyretra.Base {
   public partial class LibBaseApi {
      /// <summary>Tells the programmer when a window is larger than an 800x600 screen.</summary>
      public static void FormSizeIsValidFor800x600ScreenRes(int valWidth, int valHeight) {
         if (valWidth > 800 || valHeight > 600) {
            LibMsg.Programmer("La pantalla mide " + valWidth + "x" + valHeight + " y no cabe en una resolución de 800x600.");
         }
      }
   }
}
