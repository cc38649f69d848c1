using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using LibCyretra.DefGen;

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

      /// <summary>Empties the text boxes and unchecks the check boxes among the controls, at any depth.</summary>
      public static void ClearAllControls(Control.ControlCollection refControls) {
         foreach (Control vControl in refControls) {
            if (vControl is TextBoxBase) {
               vControl.Text = "";
            } else if (vControl is CheckBox) {
               ((CheckBox)vControl).Checked = false;
            } else {
               ClearAllControls(vControl.Controls);
            }
         }
      }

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

      /// <summary>Moves the bar one unit and repaints it at once (the caller keeps the UI thread busy).</summary>
      public static void AddProgress(ProgressBar refProgressBar) {
         refProgressBar.Increment(1);
         refProgressBar.Refresh();
      }
   }
}
