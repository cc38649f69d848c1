using System.Windows.Forms;

namespace LibCyretra.Base {
   public partial class LibMsg {
      /// <summary>Shows the message with one button per option and returns the option pressed; outClosed when the window was closed instead.</summary>
      public static string RequestOption(string valTitle, string valMessage, string[] valOptions, out bool outClosed) {
         string vChosen = null;
         using (Form vForm = new Form { Text = valTitle, FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false,
                  StartPosition = FormStartPosition.CenterScreen, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink }) {
            FlowLayoutPanel vBody = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(10) };
            FlowLayoutPanel vButtons = new FlowLayoutPanel { AutoSize = true };
            vBody.Controls.Add(new Label { Text = valMessage, AutoSize = true, MaximumSize = new System.Drawing.Size(480, 0) });
            foreach (string vOption in valOptions) {
               Button vButton = new Button { Text = vOption, AutoSize = true };
               vButton.Click += delegate { vChosen = vButton.Text; vForm.Close(); };
               vButtons.Controls.Add(vButton);
            }
            vBody.Controls.Add(vButtons);
            vForm.Controls.Add(vBody);
            vForm.ShowDialog();
         }
         outClosed = vChosen == null;
         return vChosen ?? "";
      }
   }
}
