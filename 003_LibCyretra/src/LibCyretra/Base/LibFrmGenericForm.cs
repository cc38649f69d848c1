using System;
using System.Drawing;
using System.Windows.Forms;

namespace LibCyretra.Base {
   /// <summary>Base of the program's plain dialogs: an exit button (btnExit closes the window) and a tooltip.</summary>
   public class LibFrmGenericForm : Form {
      protected Button btnExit;
      protected ToolTip ttpInfo;

      public LibFrmGenericForm() {
         btnExit = new Button { Name = "btnExit", Text = "Salir", Size = new Size(90, 23) };
         btnExit.Click += btnExit_Click;
         ttpInfo = new ToolTip();
         Controls.Add(btnExit);
         StartPosition = FormStartPosition.CenterScreen;
      }

      protected virtual void btnExit_Click(object sender, EventArgs e) {
         Close();
      }
   }
}
