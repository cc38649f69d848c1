using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.DefGen;

namespace LibCyretra.Navigator {
   /// <summary>
   /// Base of the dialogs that act on a record already chosen (print a tax form, run a report): the store
   /// and exit buttons, the "last modified" line, the keys Enter (next field), F6 (store) and Escape (exit),
   /// and the field handlers the derived designers wire to their text boxes.
   /// </summary>
   public class LibFrmBaseForm : Form {
      protected eAccionSR mAction;
      protected Button btnStore;
      protected Button btnExit;
      protected TextBox txtLastModified;
      protected Label lblLastModified;

      public LibFrmBaseForm() {
         btnStore = new Button { Name = "btnStore", Text = "Grabar", Size = new Size(90, 23) };
         btnExit = new Button { Name = "btnExit", Text = "Salir", Size = new Size(90, 23) };
         lblLastModified = new Label { Name = "lblLastModified", Text = "Última Modificación", Size = new Size(170, 16), ForeColor = Color.Navy };
         txtLastModified = new TextBox { Name = "txtLastModified", ReadOnly = true, TabStop = false, BorderStyle = BorderStyle.None, Size = new Size(170, 16) };
         Controls.AddRange(new Control[] { btnStore, btnExit, lblLastModified, txtLastModified });
         btnStore.Click += btnStore_Click;
         btnExit.Click += btnExit_Click;
         StartPosition = FormStartPosition.CenterScreen;
      }

      protected virtual bool StoreRecord(bool valStoreAndExit) { return false; }

      protected virtual void btnStore_Click(object sender, EventArgs e) {
         try {
            StoreRecord(true);
         } catch (Exception vEx) {
            LibError.Show(vEx);
         }
      }

      protected virtual void btnExit_Click(object sender, EventArgs e) {
         Close();
      }

      /// <summary>Enter moves to the next field, F6 stores, Escape exits.</summary>
      protected void CheckForSpecialKeys(object sender, KeyEventArgs e) {
         if (LibBaseApi.EnterLikeTab(this, sender, e.KeyCode)) {
            e.Handled = true;
         } else if (e.KeyCode == Keys.Escape) {
            btnExit_Click(sender, e);
         } else if (e.KeyCode == Keys.F6 && btnStore.Visible && btnStore.Enabled) {
            btnStore.Focus();
            btnStore_Click(sender, e);
         }
      }

      protected void SelectAllTextInTextBox(object sender, EventArgs e) {
         if (sender is TextBoxBase) {
            ((TextBoxBase)sender).SelectAll();
         }
      }

      /// <summary>Digits, one decimal separator and the editing keys.</summary>
      protected void ValidKeyForDecimalWithoutSign(object sender, KeyPressEventArgs e) {
         string vSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
         bool vIsSeparator = e.KeyChar.ToString() == vSeparator && !((Control)sender).Text.Contains(vSeparator);
         e.Handled = !(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar) || vIsSeparator);
      }

      protected void ValidKeyForIntWithoutSign(object sender, KeyPressEventArgs e) {
         e.Handled = !(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar));
      }

      protected void LeaveNumericField(object sender, EventArgs e) {
         if (LibString.Len(((Control)sender).Text, true) == 0) {
            ((Control)sender).Text = LibBaseApi.PromptZero();
         }
      }

      /// <summary>A number is shown back with two decimals; anything else keeps the focus with a warning.</summary>
      protected void ValidateDecimalField(object sender, CancelEventArgs e) {
         Control vField = (Control)sender;
         decimal vValue;
         if (LibString.Len(vField.Text, true) == 0) {
            vField.Text = LibBaseApi.PromptZero();
         } else if (decimal.TryParse(vField.Text, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.CurrentCulture, out vValue)) {
            vField.Text = LibConvert.NumToString(vValue, 2);
         } else {
            LibMsg.Warning(this, "El valor " + vField.Text + " no es un monto válido.");
            e.Cancel = true;
         }
      }

      protected void ValidateDateField(object sender, CancelEventArgs e) {
         Control vField = (Control)sender;
         if (!(vField is DateTimePicker) && !LibDate.IsValidTextForDate(vField.Text, true)) {
            e.Cancel = true;
         }
      }
   }
}
