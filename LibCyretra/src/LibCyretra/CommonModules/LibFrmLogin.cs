/*
 * Login dialog in which LibGUserNavigator.Login checks the name and password and supplies the
 * refusal message. After MaxTries refusals the form closes with Cancel, and each earlier refusal
 * clears only the password.
 */
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Protection;

namespace LibCyretra.CommonModules {
   /// <summary>Asks the user name and password; three refused tries close it without a login.</summary>
   internal class LibFrmLogin : LibFrmProtectBase {
      private const int MaxTries = 3;
      private readonly TextBox txtUsuario;
      private readonly TextBox txtPassword;
      private int mTries;

      public LibFrmLogin() : base(LibDefGen.ProgramInfo.ProgramName + " - Entrada al Sistema") {
         AddText("Usuario:");
         txtUsuario = AddInput("txtUsuario", 150);
         // Typed and pasted names are turned to upper case before they reach Login.
         txtUsuario.CharacterCasing = CharacterCasing.Upper;
         AddText("Contraseña:");
         txtPassword = AddInput("txtPassword", 150);
         txtPassword.PasswordChar = '*';
         AcceptButton = AddButton("btnAceptar", "Aceptar", delegate { Aceptar(); });
         CancelButton = AddButton("btnCancelar", "Cancelar", delegate { DialogResult = DialogResult.Cancel; });
      }

      private void Aceptar() {
         string vMessage;
         if (new LibGUserNavigator().Login(txtUsuario.Text, txtPassword.Text, out vMessage)) {
            DialogResult = DialogResult.OK;
            return;
         }
         // mTries counts only refused attempts and lasts as long as the form, so the third refusal
         // ends it.
         mTries++;
         LibMsg.Warning(this, vMessage);
         if (mTries >= MaxTries) {
            DialogResult = DialogResult.Cancel;
         } else {
            txtPassword.Text = "";
            txtPassword.Focus();
         }
      }
   }
}
