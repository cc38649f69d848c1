/*
 * Edit form for the backup settings held by a LibParametersLibNav. The caller passes in the
 * navigator through InitLookAndFeelAndSetValues, which fills the controls from it. StoreRecord
 * copies the controls back and asks the navigator to update the record. The previous and next
 * buttons are hidden.
 */
using System.Drawing;
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;

namespace LibCyretra.CommonModules {
   /// <summary>The backup settings: the automatic backup at start and the days between two of them.</summary>
   public class LibFrmParametersLibInput : LibFrmBaseInput {
      private LibParametersLibNav mNav;
      private readonly CheckBox chkRespaldoAutomatico = new CheckBox { Name = "chkRespaldoAutomatico", Text = "Respaldo automático al entrar al sistema", AutoSize = true, Location = new Point(12, 12) };
      private readonly NumericUpDown nudDiasEntreRespaldos = new NumericUpDown { Name = "nudDiasEntreRespaldos", Minimum = 1, Maximum = 365, Location = new Point(170, 43), Width = 60 };

      public LibFrmParametersLibInput(string initTitle, eAccionSR initAction) {
         Text = initTitle;
         mAction = initAction;
         Controls.AddRange(new Control[] { chkRespaldoAutomatico, new Label { Text = "Días entre respaldos:", AutoSize = true, Location = new Point(12, 45) }, nudDiasEntreRespaldos });
         // Moves the base form's last-modified field and buttons into this small layout.
         lblLastModified.Location = new Point(12, 80);
         txtLastModified.Location = new Point(12, 98);
         btnStore.Location = new Point(190, 125);
         btnExit.Location = new Point(290, 125);
         ClientSize = new Size(395, 160);
         FormBorderStyle = FormBorderStyle.FixedDialog;
      }

      /// <summary>
      /// Call before the form is shown, because StoreRecord uses mNav, which stays null until this
      /// runs.
      /// </summary>
      public bool InitLookAndFeelAndSetValues(LibParametersLibNav valNav, Form refCallingForm) {
         mNav = valNav;
         mCallingForm = refCallingForm;
         InitDefaultValues();
         chkRespaldoAutomatico.Checked = mNav.RespaldoAutomatico;
         // NumericUpDown throws on a Value outside Minimum and Maximum, so the stored value is
         // clamped first: 0 shows as 1 and 400 as 365.
         nudDiasEntreRespaldos.Value = System.Math.Max(1, System.Math.Min(365, mNav.DiasEntreRespaldos));
         txtLastModified.Text = mNav.TextDateLastModifiedForInput();
         InitLookAndFeel();
         btnPrevious.Visible = btnNext.Visible = false;
         WriteFieldEvents();
         return true;
      }

      protected override bool StoreRecord(bool valStoreAndExit) {
         string vMessage;
         mNav.RespaldoAutomatico = chkRespaldoAutomatico.Checked;
         mNav.DiasEntreRespaldos = (int)nudDiasEntreRespaldos.Value;
         if (!mNav.UpdateRecord(mAction, out vMessage)) {
            // On failure the form stays open with the typed values and shows the navigator's
            // message.
            LibMsg.ValidationError(this, vMessage, mNav.MessageName());
            return false;
         }
         if (valStoreAndExit) {
            Close();
         }
         return true;
      }
   }
}
