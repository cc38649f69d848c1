using System.Reflection;

namespace LibCyretra.Base {
   public partial class LibBaseApi {
      /// <summary>Tells the programmer when a window is larger than an 800x600 screen.</summary>
      public static void FormSizeIsValidFor800x600ScreenRes(int valWidth, int valHeight) {
         if (valWidth > 800 || valHeight > 600) {
            LibMsg.Programmer("La pantalla mide " + valWidth + "x" + valHeight + " y no cabe en una resolución de 800x600.");
         }
      }

      /// <summary>
      /// Calls valTarget's public method valMethodName, without arguments (e.g. the main window's
      /// post-choose processes, which the library doesn't know by type). Nothing happens when there
      /// is no target or it has no such method.
      /// </summary>
      public static void InvokeMethod(object valTarget, string valMethodName) {
         MethodInfo vMethod = valTarget == null ? null : valTarget.GetType().GetMethod(valMethodName, BindingFlags.Public | BindingFlags.Instance, null, System.Type.EmptyTypes, null);
         if (vMethod != null) {
            vMethod.Invoke(valTarget, null);
         }
      }
   }
}
