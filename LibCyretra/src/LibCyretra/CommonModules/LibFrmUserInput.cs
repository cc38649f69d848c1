/*
 * A dialog that adds, modifies or deletes one user row and its grant rows, plus a static method
 * that lists all users as text. The constructor builds different controls for each action: a free
 * name box when adding, or a drop-down of existing names whose selection loads that user into mNav
 * through LoadUser. Aceptar validates the input, writes the user row through mNav, then replaces
 * the grant rows through LibGUserSecurityNavigator. When modifying or deleting, it works on
 * whatever record LoadUser last loaded. Grant items are "menu|action" strings, so they compare
 * directly with what GrantsOf returns.
 */
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Protection;

namespace LibCyretra.CommonModules {
   /// <summary>
   /// Adds a user (Agregar), or chooses one to modify (Modificar) or delete (Eliminar): name,
   /// password, active, supervisor, and the grants the program lists (LibCurrentUser.SecurityLevels).
   /// </summary>
   internal class LibFrmUserInput : LibFrmProtectBase {
      /// <summary>
      /// The action chosen at construction; it decides which name control exists and which branch
      /// Aceptar takes.
      /// </summary>
      private readonly eAccionSR mAction;
      /// <summary>
      /// Holds the user record that LoadUser loaded or that Aceptar prepared for insert; Modificar
      /// updates and Eliminar deletes this loaded record.
      /// </summary>
      private readonly LibGUserNavigator mNav = new LibGUserNavigator();
      /// <summary>
      /// Created only when adding and null otherwise, so only code guarded by the Agregar action
      /// may read it.
      /// </summary>
      private readonly TextBox txtUsuario;
      /// <summary>
      /// Created only when modifying or deleting, and null when adding.
      /// </summary>
      private readonly ComboBox cmbUsuario;
      private readonly TextBox txtPassword;
      private readonly TextBox txtConfirmacion;
      private readonly CheckBox chkActivo;
      private readonly CheckBox chkSupervisor;
      private readonly CheckedListBox clbPermisos;

      public LibFrmUserInput(eAccionSR initAction) : base("Usuario - " + LibEAccionSR.ToString(initAction)) {
         mAction = initAction;
         AddText("Usuario:");
         if (mAction == eAccionSR.Agregar) {
            txtUsuario = AddInput("txtUsuario", 150);
            txtUsuario.CharacterCasing = CharacterCasing.Upper;
            // Upper case and 10 characters match the VarChar(10) UserName column and the
            // upper-casing in LibGUserNavigator.SearchByUserName.
            txtUsuario.MaxLength = 10;
         } else {
            // DropDownList keeps Text empty until a name is picked, so Aceptar's required-name
            // check also catches a missing selection.
            cmbUsuario = Add(new ComboBox { Name = "cmbUsuario", Width = 150, DropDownStyle = ComboBoxStyle.DropDownList });
            cmbUsuario.Items.AddRange(mNav.UserNames().ToArray());
            cmbUsuario.SelectedIndexChanged += delegate { LoadUser(); };
         }
         // When deleting, the fields below are shown read-only; the password boxes then stay empty
         // and pass the confirmation check.
         bool vEdits = mAction == eAccionSR.Agregar || mAction == eAccionSR.Modificar;
         txtPassword = AddPasswordInput("Contraseña" + (mAction == eAccionSR.Modificar ? " (vacía: no cambia):" : ":"), "txtPassword", vEdits);
         txtConfirmacion = AddPasswordInput("Confirme la contraseña:", "txtConfirmacion", vEdits);
         chkActivo = Add(new CheckBox { Name = "chkActivo", Text = "Activo", Checked = true, Enabled = vEdits, AutoSize = true });
         chkSupervisor = Add(new CheckBox { Name = "chkSupervisor", Text = "Supervisor (todos los permisos)", Enabled = vEdits, AutoSize = true });
         AddText("Permisos:");
         clbPermisos = Add(new CheckedListBox { Name = "clbPermisos", Width = 420, Height = 200, Enabled = vEdits, CheckOnClick = true });
         LibCollGUserSecurityLevels vLevels = LibCurrentUser.SecurityLevels;
         for (int i = 0; i < vLevels.Count; i++) {
            // Item text is "menu|action", the same form GrantsOf returns and SaveGrantsOf splits.
            // Only a new user starts with the levels flagged allowed by default already checked.
            clbPermisos.Items.Add(vLevels.Menu(i) + "|" + vLevels.Action(i), mAction == eAccionSR.Agregar && vLevels.AllowedByDefault(i));
         }
         AcceptButton = AddButton("btnAceptar", LibEAccionSR.ToString(mAction), delegate { Aceptar(); });
         CancelButton = AddButton("btnCancelar", "Cancelar", delegate { DialogResult = DialogResult.Cancel; });
      }

      /// <summary>
      /// Adds the caption label, then a 150-wide input that masks its text with '*'.
      /// </summary>
      private TextBox AddPasswordInput(string valCaption, string valName, bool valEnabled) {
         AddText(valCaption);
         TextBox vInput = AddInput(valName, 150);
         vInput.PasswordChar = '*';
         vInput.Enabled = valEnabled;
         return vInput;
      }

      /// <summary>
      /// Copies the picked user's state into the check boxes and checks each grant item whose text
      /// equals one of the user's stored grants. A stored grant whose pair is not in SecurityLevels
      /// has no item here, and SaveGrantsOf later replaces the whole set with the checked items
      /// only.
      /// </summary>
      private void LoadUser() {
         mNav.SearchByUserName(cmbUsuario.Text);
         chkActivo.Checked = mNav.IsActive;
         chkSupervisor.Checked = mNav.IsSuperviser;
         List<string> vGrants = new LibGUserSecurityNavigator().GrantsOf(mNav.UserName);
         for (int i = 0; i < clbPermisos.Items.Count; i++) {
            clbPermisos.SetItemChecked(i, vGrants.Contains((string)clbPermisos.Items[i]));
         }
      }

      /// <summary>
      /// The checks run in order and only the first failure is shown: empty name, name already
      /// taken (adding only), password and confirmation differing, deleting the logged-in user.
      /// Deleting removes the grant rows before the user row; adding and modifying write the user
      /// row first and save grants only if that write succeeded.
      /// </summary>
      private void Aceptar() {
         string vMessage = "";
         bool vDone;
         string vUserName = mAction == eAccionSR.Agregar ? LibString.Trim(txtUsuario.Text) : cmbUsuario.Text;
         if (LibString.Len(vUserName) == 0) {
            vMessage = mNav.MsgRequiredField("Usuario");
         } else if (mAction == eAccionSR.Agregar && mNav.SearchByUserName(vUserName)) {
            vMessage = mNav.MsgFieldValueAlreadyExist("Usuario");
         } else if (txtPassword.Text != txtConfirmacion.Text) {
            vMessage = "La contraseña y su confirmación no coinciden.";
         } else if (mAction == eAccionSR.Eliminar && LibString.S1IsEqualToS2(vUserName, LibCurrentUser.UserName)) {
            vMessage = "No puede eliminar el usuario con el que entró al sistema.";
         }
         if (vMessage.Length > 0) {
            LibMsg.Warning(this, vMessage);
            return;
         }
         if (mAction == eAccionSR.Eliminar) {
            if (!LibMsg.YesNoMsg("¿Desea eliminar el usuario " + vUserName + "?", Text)) {
               return;
            }
            new LibGUserSecurityNavigator().DeleteGrantsOf(vUserName);
            mNav.DeleteRecord();
            DialogResult = DialogResult.OK;
            return;
         }
         if (mAction == eAccionSR.Agregar) {
            // Opens the table for insert, and ClrRecord then resets the fields to defaults
            // (active, not supervisor, hash of the empty password) before the new name is set.
            mNav.InitAndFillDataSet(eAccionSR.Insertar, LibDb.Sql.SqlValueWithAnd("", mNav.GetFN_UserName(), vUserName));
            mNav.ClrRecord();
            mNav.UserName = vUserName;
         }
         // Adding always stores a hash, so an empty password becomes the hash of ""; modifying
         // with an empty box keeps the stored hash.
         if (mAction == eAccionSR.Agregar || txtPassword.Text.Length > 0) {
            mNav.Password = LibGUserNavigator.HashOfPassword(txtPassword.Text);
         }
         mNav.IsActive = chkActivo.Checked;
         mNav.IsSuperviser = chkSupervisor.Checked;
         vDone = mAction == eAccionSR.Agregar ? mNav.InsertRecord(out vMessage) : mNav.UpdateRecord(mAction, out vMessage);
         if (!vDone) {
            LibMsg.Warning(this, vMessage);
            return;
         }
         List<string> vGrants = new List<string>();
         foreach (object vItem in clbPermisos.CheckedItems) {
            vGrants.Add((string)vItem);
         }
         // Replaces rather than merges: every earlier grant of the user is deleted and only the
         // checked items are written.
         new LibGUserSecurityNavigator().SaveGrantsOf(vUserName, vGrants);
         DialogResult = DialogResult.OK;
      }

      /// <summary>Every user with its state and grants, one per line.</summary>
      internal static string ListOfUsers() {
         StringBuilder vList = new StringBuilder();
         LibGUserNavigator vNav = new LibGUserNavigator();
         // Walks the sorted names and reloads each user. An active supervisor U1 with grant "M|A"
         // gives the line "U1  Activo  Supervisor" followed by "      M: A".
         foreach (string vUserName in vNav.UserNames()) {
            vNav.SearchByUserName(vUserName);
            vList.AppendLine(vUserName + "  " + (vNav.IsActive ? "Activo" : "Inactivo") + (vNav.IsSuperviser ? "  Supervisor" : ""));
            foreach (string vGrant in new LibGUserSecurityNavigator().GrantsOf(vUserName)) {
               vList.AppendLine("      " + vGrant.Replace("|", ": "));
            }
         }
         return vList.ToString();
      }
   }
}
