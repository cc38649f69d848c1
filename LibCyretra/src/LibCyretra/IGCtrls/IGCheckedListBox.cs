using System.Windows.Forms;

namespace LibCyretra.IGCtrls {
   /// <summary>The library's checked list box.</summary>
   public class IGCheckedListBox : CheckedListBox {
   }
}
