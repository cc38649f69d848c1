using System.Windows.Forms;

namespace LibCyretra.Reportes {
   /// <summary>
   /// Texts of ePruebaODefinitiva as the print forms' combo shows them; ToInt turns a text back
   /// into the value (-1 for a text that is no value's).
   /// </summary>
   public class LibEPruebaODefinitiva {
      private static readonly string[] mTexts = { "Definitiva", "Preliminar o Devolución", "Definitiva en Búsqueda" };

      public int ToInt(string valText) {
         return System.Array.IndexOf(mTexts, valText);
      }

      public static string ToString(ePruebaODefinitiva valValue) {
         return mTexts[(int)valValue];
      }

      public void FillComboBox(ref ComboBox refComboBox) {
         refComboBox.Items.Clear();
         refComboBox.Items.AddRange(mTexts);
         refComboBox.SelectedIndex = 0;
      }
   }
}
