/*
 * Dialog in which the logged-in user replaces the password. The present password must hash to the
 * stored value, and the new one must be typed the same way twice. Only then is the user's record
 * rewritten with the new hash. The form closes with OK only after the store succeeds; Cancel
 * closes it with nothing changed.
 */
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Protection;

namespace LibCyretra.CommonModules {
   /// <summary>The current user changes the password, giving the present one first.</summary>
   internal class LibFrmChangePassword : LibFrmProtectBase {
      private readonly TextBox txtActual;
      private readonly TextBox txtNueva;
      private readonly TextBox txtConfirmacion;

      public LibFrmChangePassword() : base("Cambiar Password - " + LibCurrentUser.UserName) {
         txtActual = AddPassword("Contraseña actual:", "txtActual");
         txtNueva = AddPassword("Contraseña nueva:", "txtNueva");
         txtConfirmacion = AddPassword("Confirme la contraseña nueva:", "txtConfirmacion");
         AcceptButton = AddButton("btnAceptar", "Aceptar", delegate { Aceptar(); });
         CancelButton = AddButton("btnCancelar", "Cancelar", delegate { DialogResult = DialogResult.Cancel; });
      }

      /// <summary>
      /// Puts the caption and then a masked input 150 wide on the base form.
      /// </summary>
      internal TextBox AddPassword(string valCaption, string valName) {
         AddText(valCaption);
         TextBox vInput = AddInput(valName, 150);
         vInput.PasswordChar = '*';
         return vInput;
      }

      private void Aceptar() {
         string vMessage;
         LibGUserNavigator vNav = new LibGUserNavigator();
         // An unknown user and a wrong present password get the same message; hashes are compared,
         // so the stored Password holds a hash.
         if (!vNav.SearchByUserName(LibCurrentUser.UserName) || LibGUserNavigator.HashOfPassword(txtActual.Text) != vNav.Password) {
            LibMsg.Warning(this, "La contraseña actual no es correcta.");
         } else if (txtNueva.Text != txtConfirmacion.Text) {
            LibMsg.Warning(this, "La contraseña nueva y su confirmación no coinciden.");
         } else {
            // Stored hashed, in the same form the present-password check reads back.
            vNav.Password = LibGUserNavigator.HashOfPassword(txtNueva.Text);
            if (vNav.UpdateRecord(eAccionSR.Modificar, out vMessage)) {
               LibMsg.Success("La contraseña fue cambiada.");
               // Setting DialogResult closes the modal form with OK; if the update fails, the form
               // stays open and shows the navigator's message.
               DialogResult = DialogResult.OK;
            } else {
               LibMsg.Warning(this, vMessage);
            }
         }
      }
   }
}
