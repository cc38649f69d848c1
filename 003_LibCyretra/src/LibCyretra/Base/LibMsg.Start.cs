using System.Windows.Forms;

namespace LibCyretra.Base {
   public partial class LibMsg {
      /// <summary>A notice the user only reads (no question asked).</summary>
      public static void Notification(string valMessage, string valTitle) {
         GeneralMessage(valMessage, valTitle, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
      }

      public static void Alert(IWin32Window refOwner, string valMessage, string valTitle) {
         GeneralMessage(refOwner, valMessage, valTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
      }

      /// <summary>A yes/no question under valTitle; true for yes.</summary>
      public static bool Confirm(IWin32Window refOwner, string valMessage, string valTitle) {
         return YesNoMsg(refOwner, valMessage, valTitle);
      }

      /// <summary>valAction waits until the user has closed every other window.</summary>
      public static void CloseAllWindowsToPerformAction(string valAction) {
         Alert("Debe cerrar todas las ventanas para poder " + valAction + ".", valAction);
      }
   }
}
