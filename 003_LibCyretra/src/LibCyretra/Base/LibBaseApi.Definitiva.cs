using System.Windows.Forms;

namespace LibCyretra.Base {
   public partial class LibBaseApi {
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
   }
}
