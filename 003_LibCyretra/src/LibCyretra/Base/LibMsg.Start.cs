using System.Windows.Forms;

namespace LibCyretra.Base {
   public partial class LibMsg {
      /// <summary>A notice the user only reads (no question asked).</summary>
      public static void Notification(string valMessage, string valTitle) {
         GeneralMessage(valMessage, valTitle, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
      }
   }
}
