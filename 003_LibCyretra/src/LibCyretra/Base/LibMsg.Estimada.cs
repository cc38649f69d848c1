using System.Windows.Forms;

namespace LibCyretra.Base {
   public partial class LibMsg {
      /// <summary>A yes/no question; true for yes.</summary>
      public static bool Confirm(IWin32Window refOwner, string valMessage) {
         return YesNoMsg(refOwner, valMessage, "");
      }
   }
}
