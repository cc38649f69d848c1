using System.Windows.Forms;

namespace LibCyretra.Reportes {
   /// <summary>
   /// Texts of eHojaDeLaPlanilla as the print forms' combo shows them; ToInt turns a text back
   /// into the value (-1 for a text that is no value's).
   /// </summary>
   public class LibEHojaDeLaPlanilla {
      private static readonly string[] mTexts = { "Primera", "Propia" };

      public int ToInt(string valText) {
         return System.Array.IndexOf(mTexts, valText);
      }

      public void FillComboBox(ref ComboBox refComboBox) {
         refComboBox.Items.Clear();
         refComboBox.Items.AddRange(mTexts);
         refComboBox.SelectedIndex = 0;
      }
   }
}
