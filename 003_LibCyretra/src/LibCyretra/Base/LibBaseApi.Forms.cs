using System.Drawing;
using System.Windows.Forms;
using LibCyretra.DefGen;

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

      /// <summary>Typed text that is no item becomes the first item it starts, or the first item.</summary>
      public static void ValidateTextInCombo(ComboBox refComboBox) {
         int vIndex = refComboBox.FindStringExact(refComboBox.Text);
         if (vIndex < 0)
            vIndex = refComboBox.FindString(refComboBox.Text);
         if (vIndex < 0 && refComboBox.Items.Count > 0)
            vIndex = 0;
         refComboBox.SelectedIndex = vIndex;
      }

      /// <summary>Zero with no decimals, which the whole-number fields read back (LibConvert.ToInt); amounts ask for their valDecimals.</summary>
      public static string PromptZero() {
         return PromptZero(0);
      }

      public static string PromptZero(int valDecimals) {
         return LibConvert.NumToString(0m, valDecimals);
      }

      public static void HideControl(Control refControl, bool valHide) {
         refControl.Visible = !valHide;
      }

      /// <summary>True while a window other than the main one is open.</summary>
      public static bool ExistOpenForm() {
         foreach (Form vForm in Application.OpenForms) {
            if (vForm != LibDefGen.MainForm && vForm.Visible)
               return true;
         }
         return false;
      }

      public static bool ControlExists(Control.ControlCollection refControls, string valName) {
         return refControls.Find(valName, true).Length > 0;
      }

      public static void SetPromptAndColorsToLabel(Control refLabel, string valPrompt, Color valForeColor, Color valBackColor) {
         refLabel.Text = valPrompt;
         refLabel.ForeColor = valForeColor;
         refLabel.BackColor = valBackColor;
      }

      /// <summary>Adds a label named valName at valTop, valLeft.</summary>
      public static void AddLabel(Control.ControlCollection refControls, string valName, bool valBold, int valTop, int valLeft, int valWidth, int valHeight,
                                  bool valVisible, ContentAlignment valTextAlign, string valText, bool valAutoSize, int valFontSize) {
         Label vLabel = new Label { Name = valName, Text = valText, Location = new Point(valLeft, valTop), Size = new Size(valWidth, valHeight),
            Visible = valVisible, TextAlign = valTextAlign, AutoSize = valAutoSize };
         vLabel.Font = new Font(vLabel.Font.FontFamily, valFontSize, valBold ? FontStyle.Bold : FontStyle.Regular);
         refControls.Add(vLabel);
      }
   }
}
