using System.Windows.Forms;

namespace LibCyretra.Base {
   public partial class LibMsg {
      public static void Information(string valMessage, string valTitle) {
         GeneralMessage(valMessage, valTitle, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
      }

      public static void Success(string valMessage) {
         Information(valMessage, "");
      }

      public static void Error(string valMessage) {
         Error(valMessage, "");
      }

      /// <summary>A part of the program not written yet was reached.</summary>
      public static void CodeMissingFor(string valWhat) {
         Warning("Falta programar: " + valWhat);
      }
   }
}
