using System;
using System.Data;
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.DefGen;

namespace Der {
   /// <summary>
   /// Chooses the current taxpayer: lists the taxpayers the user has access to, in the order the
   /// general parameters ask for (by name or by code), and makes the chosen one current
   /// (clsCompaniaActual) before the main window runs its post-choose processes (the panel shows
   /// its name). Typing in the box goes to the first taxpayer whose name, or code, starts with the
   /// text. When the choice is forced (no taxpayer is current yet) the window can't be left
   /// without choosing.
   /// </summary>
   public class frmCompaniaEscoger : Form {
      private TextBox txtBuscar;
      private ListView lvwCompanias;
      private Button btnEscoger;
      private Button btnCancelar;
      private bool mForzarPedir;
      private bool mEscogida;

      public frmCompaniaEscoger() {
         InitializeComponent();
      }

      private void InitializeComponent() {
         txtBuscar = new TextBox();
         lvwCompanias = new ListView();
         btnEscoger = new Button();
         btnCancelar = new Button();
         SuspendLayout();
         txtBuscar.Name = "txtBuscar";
         txtBuscar.SetBounds(12, 12, 470, 20);
         txtBuscar.TextChanged += txtBuscar_TextChanged;
         lvwCompanias.Name = "lvwCompanias";
         lvwCompanias.SetBounds(12, 40, 470, 260);
         lvwCompanias.View = View.Details;
         lvwCompanias.FullRowSelect = true;
         lvwCompanias.HideSelection = false;
         lvwCompanias.MultiSelect = false;
         lvwCompanias.Columns.Add("Código", 80);
         lvwCompanias.Columns.Add("Nombre", 280);
         lvwCompanias.Columns.Add("Nº R.I.F.", 100);
         lvwCompanias.DoubleClick += btnEscoger_Click;
         btnEscoger.Name = "btnEscoger";
         btnEscoger.Text = "&Escoger";
         btnEscoger.SetBounds(316, 310, 80, 26);
         btnEscoger.Click += btnEscoger_Click;
         btnCancelar.Name = "btnCancelar";
         btnCancelar.Text = "&Cancelar";
         btnCancelar.SetBounds(402, 310, 80, 26);
         btnCancelar.DialogResult = DialogResult.Cancel;
         AcceptButton = btnEscoger;
         CancelButton = btnCancelar;
         ClientSize = new System.Drawing.Size(494, 348);
         Controls.AddRange(new Control[] { txtBuscar, lvwCompanias, btnEscoger, btnCancelar });
         FormBorderStyle = FormBorderStyle.FixedDialog;
         MaximizeBox = false;
         MinimizeBox = false;
         ShowInTaskbar = false;
         StartPosition = FormStartPosition.CenterParent;
         Name = "frmCompaniaEscoger";
         FormClosing += frmCompaniaEscoger_FormClosing;
         ResumeLayout(false);
      }

      /// <summary>
      /// Shows the list as a dialog; true when a taxpayer was chosen. With nothing to choose it warns
      /// and returns false without showing the window.
      /// </summary>
      public bool InitLookAndFeelAndShow(bool valForzarPedir) {
         mForzarPedir = valForzarPedir;
         Text = "Escoger " + clsCompaniaActual.PromptCompania;
         btnCancelar.Enabled = !mForzarPedir;
         ControlBox = !mForzarPedir;
         if (!LlenaLaLista()) {
            LibMsg.Alert("No hay ningún " + clsCompaniaActual.PromptCompania + " al cual usted tenga acceso. "
               + "Utilice primero la opción de INSERTAR en el menú de Contribuyentes para ingresar al menos uno.", "ADVERTENCIA");
            return false;
         }
         ShowDialog(LibDefGen.MainForm);
         return mEscogida;
      }

      private bool LlenaLaLista() {
         clsCompaniaNav vNav = new clsCompaniaNav();
         vNav.InitAndFillDataSetWithSqlSearch("SELECT * FROM " + vNav.GetTableName() + " ORDER BY " + vNav.SqlOrdenParaEscoger());
         lvwCompanias.Items.Clear();
         for (int vRow = 0; vRow < vNav.RowCount(); vRow++) {
            vNav.MoveRow(vRow);
            if (new LibCompanySecurityNav(vNav.GetTableName(), vNav.GetFN_Codigo(), vNav.Codigo).CurrentUserHasAccessToCompany(vNav.Codigo, vNav.Nombre, false)) {
               ListViewItem vItem = lvwCompanias.Items.Add(vNav.Codigo);
               vItem.SubItems.Add(vNav.Nombre);
               vItem.SubItems.Add(vNav.NumeroDeRIF);
               vItem.Selected = vNav.Codigo == clsCompaniaActual.Codigo;
            }
         }
         if (lvwCompanias.Items.Count > 0 && lvwCompanias.SelectedItems.Count == 0) {
            lvwCompanias.Items[0].Selected = true;
         }
         return lvwCompanias.Items.Count > 0;
      }

      private void txtBuscar_TextChanged(object sender, EventArgs e) {
         int vColumn = clsParametrosGeneralesActual.FormaDeEscogerCompania == eFormaDeEscogerCompania.PorCodigo ? 0 : 1;
         foreach (ListViewItem vItem in lvwCompanias.Items) {
            if (vItem.SubItems[vColumn].Text.StartsWith(txtBuscar.Text, StringComparison.CurrentCultureIgnoreCase)) {
               vItem.Selected = true;
               vItem.EnsureVisible();
               return;
            }
         }
      }

      private void btnEscoger_Click(object sender, EventArgs e) {
         try {
            if (lvwCompanias.SelectedItems.Count == 0) {
               return;
            }
            if (new clsCompaniaNav().EscogeLaCompaniaDeCodigo(lvwCompanias.SelectedItems[0].Text)) {
               mEscogida = true;
               clsLibDer.EjecutaProcesosPostEscogerCompania();
               DialogResult = DialogResult.OK;
            }
         } catch (Exception vException) {
            LibError.Show(vException);
         }
      }

      private void frmCompaniaEscoger_FormClosing(object sender, FormClosingEventArgs e) {
         e.Cancel = mForzarPedir && !mEscogida && e.CloseReason == CloseReason.UserClosing;
      }
   }
}
