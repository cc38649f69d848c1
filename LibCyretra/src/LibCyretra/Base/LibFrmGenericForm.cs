using System;
using System.Drawing;
using System.Windows.Forms;

namespace LibCyretra.Base {
   /// <summary>
   /// Base of the small dialogs that are not tied to a record: an exit button that closes the window
   /// (the derived designers place it) and a tool tip the derived designers fill.
   /// </summary>
   public class LibFrmGenericForm : Form {
      protected Button btnExit;
      protected ToolTip ttpInfo;

      public LibFrmGenericForm() {
         btnExit = new Button { Name = "btnExit", Text = "Salir", Size = new Size(88, 24) };
         ttpInfo = new ToolTip();
         Controls.Add(btnExit);
         btnExit.Click += btnExit_Click;
         StartPosition = FormStartPosition.CenterScreen;
      }

      protected virtual void btnExit_Click(object sender, EventArgs e) {
         Close();
      }
   }
}
