using System.Windows.Forms;

namespace LibCyretra.Base {
   public partial class LibBaseApi {
      /// <summary>Selects the item whose text is valElement; none is selected when no item has it.</summary>
      public static void SelectElementInComboBox(ComboBox refComboBox, string valElement) {
         refComboBox.SelectedIndex = refComboBox.FindStringExact(valElement);
      }

      public static string SelectedElementInComboToStr(ComboBox refComboBox) {
         if (refComboBox.SelectedIndex < 0)
            return refComboBox.Text;
         return refComboBox.GetItemText(refComboBox.SelectedItem);
      }
   }
}
