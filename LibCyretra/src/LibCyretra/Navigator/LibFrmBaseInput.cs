using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.DefGen;

namespace LibCyretra.Navigator {
   /// <summary>
   /// Base of the input windows of one record: the store, exit, previous and next buttons, the
   /// "last modified" line, and the keys Enter (next field), F6 (store) and Escape (exit). The
   /// action (mAction) decides what the store button does: Insertar and Modificar store, Eliminar
   /// deletes, and any other action only shows the record.
   /// </summary>
   public class LibFrmBaseInput : Form {
      protected eAccionSR mAction;
      protected int mActualRow;
      protected Form mCallingForm;
      protected Button btnPrevious;
      protected Button btnNext;
      protected Button btnStore;
      protected Button btnExit;
      protected TextBox txtLastModified;
      protected Label lblLastModified;
      protected ToolTip ttpInfo;
      private readonly System.Collections.Generic.List<Control> mFieldsChecked = new System.Collections.Generic.List<Control>();
      private Control mFieldRefused;
      private System.Collections.Generic.List<Control> mFieldsNow;
      private System.Collections.Generic.List<object> mValuesNow;
      private System.Collections.Generic.Dictionary<Control, object> mValuesOfOwnChecks;

      public LibFrmBaseInput() {
         btnStore = NewButton("btnStore", "Grabar");
         btnPrevious = NewButton("btnPrevious", "Anterior");
         btnNext = NewButton("btnNext", "Siguiente");
         btnExit = NewButton("btnExit", "Salir");
         // Salir leaves the window without checking the field being left.
         btnExit.CausesValidation = false;
         lblLastModified = new Label { Name = "lblLastModified", Text = "Última Modificación", Size = new Size(170, 16), ForeColor = Color.Navy };
         txtLastModified = new TextBox { Name = "txtLastModified", ReadOnly = true, TabStop = false, BorderStyle = BorderStyle.None, Size = new Size(170, 16) };
         ttpInfo = new ToolTip();
         Controls.Add(lblLastModified);
         Controls.Add(txtLastModified);
         btnStore.Click += btnStore_Click;
         btnExit.Click += btnExit_Click;
         btnPrevious.Click += delegate { MoveToRecord(true); };
         btnNext.Click += delegate { MoveToRecord(false); };
         Closing += LibFrmBaseInput_Closing;
         StartPosition = FormStartPosition.CenterScreen;
      }

      private Button NewButton(string valName, string valText) {
         Button vButton = new Button { Name = valName, Text = valText, Size = new Size(90, 23) };
         Controls.Add(vButton);
         return vButton;
      }

      #region Lo que cada ventana define
      protected virtual string TableName() { return ""; }
      protected virtual string RequiredFields() { return ""; }
      protected virtual bool StoreRecord(bool valStoreAndExit) { return false; }
      protected virtual void PreviousOrNextRecord(bool valPrevious) { }
      protected virtual void RealizaLosCalculos() { }

      protected virtual void InitDefaultValues() {
         txtLastModified.Text = "";
      }

      /// <summary>Buttons and fields for mAction: only Insertar and Modificar leave the fields editable (the special updates store too, from fields their window enables).</summary>
      protected virtual void InitLookAndFeel() {
         SetButtonsForAction();
         if (mAction != eAccionSR.Insertar && mAction != eAccionSR.Modificar) {
            DisableAllFields();
         }
      }

      /// <summary>Actualizar is a modify action too (ARI's window stores under it).</summary>
      protected void SetButtonsForAction() {
         bool vEdits = mAction == eAccionSR.Insertar || mAction == eAccionSR.Modificar || mAction == eAccionSR.Actualizar;
         btnStore.Text = mAction == eAccionSR.Eliminar ? LibEAccionSR.ToString(eAccionSR.Eliminar) : "Grabar";
         btnStore.Visible = vEdits || mAction == eAccionSR.Eliminar || mAction == eAccionSR.Anular || mAction == eAccionSR.UpdateEspecial || mAction == eAccionSR.BrowsingWithEnable;
         btnPrevious.Visible = mAction != eAccionSR.Insertar;
         btnNext.Visible = mAction != eAccionSR.Insertar;
         txtLastModified.Visible = mAction != eAccionSR.Insertar;
         lblLastModified.Visible = mAction != eAccionSR.Insertar;
      }

      /// <summary>
      /// Insertar, Consultar, Eliminar and Anular set the buttons, and Consultar, Eliminar and Anular leave no
      /// field editable, in every window: also where the window's own InitLookAndFeel doesn't call the base's.
      /// The fields of a record loaded to be changed need no check at the store until they change.
      /// </summary>
      protected override void OnLoad(EventArgs e) {
         if (mAction == eAccionSR.Insertar || mAction == eAccionSR.Consultar || mAction == eAccionSR.Eliminar || mAction == eAccionSR.Anular) {
            SetButtonsForAction();
            if (mAction != eAccionSR.Insertar) {
               DisableAllFields();
            }
         }
         WatchFieldChecks(Controls);
         base.OnLoad(e);
         FieldsHoldTheRecord();
      }

      /// <summary>Empties the text fields and unchecks the check boxes.</summary>
      protected virtual void ClrFormValues() {
         ClearControls(Controls);
      }
      #endregion

      #region Campos
      private bool IsOwnControl(Control valControl) {
         return valControl == btnStore || valControl == btnExit || valControl == btnPrevious || valControl == btnNext
            || valControl == txtLastModified || valControl == lblLastModified;
      }

      private void ClearControls(Control.ControlCollection refControls) {
         foreach (Control vControl in refControls) {
            if (IsOwnControl(vControl)) {
               continue;
            }
            if (vControl is TextBox) {
               vControl.Text = "";
            } else if (vControl is CheckBox) {
               ((CheckBox)vControl).Checked = false;
            } else {
               ClearControls(vControl.Controls);
            }
         }
      }

      /// <summary>A field that passed its check is not checked again by the store until its value changes.</summary>
      private void WatchFieldChecks(Control.ControlCollection refControls) {
         foreach (Control vControl in refControls) {
            Control vField = vControl;
            vField.Validated += delegate { if (!mFieldsChecked.Contains(vField)) mFieldsChecked.Add(vField); };
            vField.Validating += delegate (object sender, CancelEventArgs e) {
               if (e.Cancel) mFieldRefused = vField;
               // While the store checks the fields: what a field's own check gave it (a chosen city).
               if (mFieldsNow != null && mFieldsNow.Contains(vField)) {
                  if (!Equals(mValuesNow[mFieldsNow.IndexOf(vField)], ValueOf(vField))) mValuesOfOwnChecks[vField] = ValueOf(vField);
                  mValuesNow = mFieldsNow.ConvertAll(ValueOf);
               }
            };
            if (vField is DateTimePicker) {
               ((DateTimePicker)vField).ValueChanged += delegate { mFieldsChecked.Remove(vField); };
            } else {
               vField.TextChanged += delegate { mFieldsChecked.Remove(vField); };
            }
            WatchFieldChecks(vField.Controls);
         }
      }

      /// <summary>
      /// The fields the user can enter and has not left through their check since their value was set (a suggested
      /// date, a field never entered) pass it now, as leaving each of them would; false, with the focus in the field
      /// that refuses, as leaving it would leave it. A field already checked is not checked again and keeps what the
      /// user sees (a check may also fill others); a field checked now keeps what its own check gives it (a chosen city).
      /// A field the window hides is not checked; one checked now is entered first, so its check compares with what it held.
      /// </summary>
      private bool FieldsPassTheirChecks() {
         System.Collections.Generic.List<Control> vFields = new System.Collections.Generic.List<Control>();
         FindFields(Controls, vFields);
         System.Collections.Generic.List<Control> vChecked = mFieldsChecked.FindAll(delegate (Control valControl) { return valControl.CausesValidation; });
         vChecked.AddRange(vFields.FindAll(delegate (Control valField) { return valField.CausesValidation && IsHiddenByItself(valField) && !vChecked.Contains(valField); }));
         System.Collections.Generic.List<object> vValues = vFields.ConvertAll(ValueOf);
         vChecked.ForEach(delegate (Control valControl) { valControl.CausesValidation = false; });
         try {
            System.Reflection.MethodInfo vOnEnter = typeof(Control).GetMethod("OnEnter", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            foreach (Control vField in vFields.FindAll(delegate (Control valField) { return valField.CausesValidation && valField.Enabled; })) {
               vOnEnter.Invoke(vField, new object[] { EventArgs.Empty });
            }
            mFieldRefused = null;
            mFieldsNow = vFields;
            mValuesNow = vValues;
            mValuesOfOwnChecks = new System.Collections.Generic.Dictionary<Control, object>();
            if (ValidateChildren(ValidationConstraints.Enabled | ValidationConstraints.Selectable)) {
               return true;
            }
            if (mFieldRefused != null) {
               mFieldRefused.Focus();
            }
            return false;
         } finally {
            vChecked.ForEach(delegate (Control valControl) { valControl.CausesValidation = true; });
            mFieldsNow = null;
            for (int i = 0; i < vFields.Count; i++) {
               if (mValuesOfOwnChecks.ContainsKey(vFields[i])) {
                  vValues[i] = mValuesOfOwnChecks[vFields[i]];
               }
               if (Equals(ValueOf(vFields[i]), vValues[i])) {
                  continue;
               }
               if (vFields[i] is DateTimePicker) {
                  ((DateTimePicker)vFields[i]).Value = (DateTime)vValues[i];
               } else if (vFields[i] is CheckBox) {
                  ((CheckBox)vFields[i]).Checked = (bool)vValues[i];
               } else {
                  vFields[i].Text = (string)vValues[i];
               }
            }
         }
      }

      /// <summary>Out of Insertar the fields hold the record as it was loaded, which passed its checks when stored.</summary>
      private void FieldsHoldTheRecord() {
         if (mAction != eAccionSR.Insertar) {
            mFieldsChecked.Clear();
            FindFields(Controls, mFieldsChecked);
         }
      }

      /// <summary>Hidden by its own Visible = false: a field on a tab page not shown is not (the page hides it).</summary>
      private static bool IsHiddenByItself(Control valField) {
         Control vPage = valField.Parent;
         while (vPage != null && !(vPage is TabPage)) {
            vPage = vPage.Parent;
         }
         return !valField.Visible && (vPage == null || vPage.Visible);
      }

      private void FindFields(Control.ControlCollection refControls, System.Collections.Generic.List<Control> refFields) {
         foreach (Control vControl in refControls) {
            if ((vControl is TextBoxBase || vControl is ComboBox || vControl is DateTimePicker || vControl is CheckBox) && !IsOwnControl(vControl)) {
               refFields.Add(vControl);
            } else {
               FindFields(vControl.Controls, refFields);
            }
         }
      }

      private static object ValueOf(Control valField) {
         if (valField is DateTimePicker) {
            return ((DateTimePicker)valField).Value;
         }
         return valField is CheckBox ? (object)((CheckBox)valField).Checked : valField.Text;
      }

      protected void DisableAllFields() {
         foreach (Control vControl in Controls) {
            if (!IsOwnControl(vControl) && !(vControl is Label)) {
               LibBaseApi.DisableControl(vControl);
            }
         }
      }

      /// <summary>The input fields take the window's keys (CheckForSpecialKeys); text fields select their text when entered.</summary>
      protected void WriteFieldEvents() {
         WriteFieldEvents(Controls);
      }

      private void WriteFieldEvents(Control.ControlCollection refControls) {
         foreach (Control vControl in refControls) {
            if ((vControl is TextBox || vControl is ComboBox || vControl is CheckBox || vControl is DateTimePicker) && !IsOwnControl(vControl)) {
               vControl.KeyDown += CheckForSpecialKeys;
               if (vControl is TextBox) {
                  vControl.Enter += SelectAllTextInTextBox;
               }
            } else {
               WriteFieldEvents(vControl.Controls);
            }
         }
      }

      protected void SelectAllTextInTextBox(object sender, EventArgs e) {
         if (sender is TextBoxBase) {
            ((TextBoxBase)sender).SelectAll();
         }
      }

      /// <summary>A date field must hold a valid date.</summary>
      protected virtual void ValidateDateField(object sender, CancelEventArgs e) {
         Control vField = (Control)sender;
         if (!(vField is DateTimePicker) && !LibDate.IsValidTextForDate(vField.Text, true)) {
            e.Cancel = true;
         }
      }

      /// <summary>A money field must hold a number; it is shown back with two decimals, or the more it has.</summary>
      protected virtual void ValidateMoneyField(object sender, CancelEventArgs e) {
         Control vField = (Control)sender;
         decimal vValue;
         if (LibString.Len(vField.Text, true) == 0) {
            vField.Text = LibBaseApi.PromptZero();
         } else if (decimal.TryParse(vField.Text, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.CurrentCulture, out vValue)) {
            vField.Text = LibConvert.NumToString(vValue, Math.Max(2, (decimal.GetBits(vValue)[3] >> 16) & 0xFF));
         } else {
            LibMsg.Warning(this, "El valor " + vField.Text + " no es un monto válido.");
            e.Cancel = true;
         }
      }

      protected virtual void LeaveNumericField(object sender, EventArgs e) {
         if (LibString.Len(((Control)sender).Text, true) == 0) {
            ((Control)sender).Text = LibBaseApi.PromptZero();
         }
      }

      protected virtual void GridCurrentCellAcceptedChanges(object sender, CancelEventArgs e) {
         try {
            RealizaLosCalculos();
         } catch (Exception vEx) {
            LibError.Show(vEx);
         }
      }
      #endregion

      #region Botones y teclas
      private void MoveToRecord(bool valPrevious) {
         try {
            PreviousOrNextRecord(valPrevious);
            FieldsHoldTheRecord();
         } catch (Exception vEx) {
            LibError.Show(vEx);
         }
      }

      /// <summary>In Eliminar the user confirms first; Anular checks no field; any other action stores only when the fields pass their checks, also a field the user never entered (a suggested date past the demo's limit).</summary>
      protected virtual void btnStore_Click(object sender, EventArgs e) {
         try {
            if (mAction == eAccionSR.Eliminar && !LibMsg.YesNoMsg(this, "¿Desea eliminar este registro?", Text)) {
               return;
            }
            if (mAction != eAccionSR.Eliminar && mAction != eAccionSR.Anular && !FieldsPassTheirChecks()) {
               return;
            }
            StoreRecord(true);
         } catch (Exception vEx) {
            LibError.Show(vEx);
         }
      }

      protected virtual void btnExit_Click(object sender, EventArgs e) {
         Close();
      }

      /// <summary>Enter moves to the next field (in a grid, to the next cell), F6 stores (after the field being left is validated), Escape exits.</summary>
      protected virtual void CheckForSpecialKeys(object sender, KeyEventArgs e) {
         if (!(sender is Syncfusion.Windows.Forms.Grid.GridControlBase) && LibBaseApi.EnterLikeTab(this, sender, e.KeyCode)) {
            e.Handled = true;
            return;
         }
         CheckForSpecialKeysForGrid(sender, e);
      }

      /// <summary>The keys of a grid, where Enter stays with the grid: F6 stores (unless the field left refuses), Escape exits.</summary>
      protected void CheckForSpecialKeysForGrid(object sender, KeyEventArgs e) {
         if (e.KeyCode == Keys.Escape) {
            btnExit_Click(sender, e);
         } else if (e.KeyCode == Keys.F6 && btnStore.Visible && btnStore.Enabled) {
            mFieldRefused = null;
            btnStore.Focus();
            if (mFieldRefused == null) {
               btnStore_Click(sender, e);
            } else {
               mFieldRefused.Focus();
            }
         }
      }

      /// <summary>
      /// Opening and closing validate no field: Mono's Form validates the fields when an MDI window is
      /// activated and on WM_CLOSE, where .NET validates at most the one being left, and the forms' field
      /// checks (lookups, required values, the demo's date limit) would run or keep the window open.
      /// The fields validate again if the window stays open.
      /// </summary>
      protected override void WndProc(ref Message m) {
         const int WM_CLOSE = 0x0010;
         if (m.Msg != WM_CLOSE) {
            base.WndProc(ref m);
            return;
         }
         System.Collections.Generic.List<Control> vValidating = new System.Collections.Generic.List<Control>();
         StopValidating(Controls, vValidating);
         base.WndProc(ref m);
         if (!IsDisposed) {
            vValidating.ForEach(delegate (Control valControl) { valControl.CausesValidation = true; });
         }
      }

      protected override void SetVisibleCore(bool value) {
         System.Collections.Generic.List<Control> vValidating = new System.Collections.Generic.List<Control>();
         StopValidating(Controls, vValidating);
         base.SetVisibleCore(value);
         vValidating.ForEach(delegate (Control valControl) { valControl.CausesValidation = true; });
      }

      private static void StopValidating(Control.ControlCollection refControls, System.Collections.Generic.List<Control> refStopped) {
         foreach (Control vControl in refControls) {
            if (vControl.CausesValidation) {
               vControl.CausesValidation = false;
               refStopped.Add(vControl);
            }
            StopValidating(vControl.Controls, refStopped);
         }
      }

      /// <summary>The window that opened this one (the search list) comes back to the front.</summary>
      protected virtual void LibFrmBaseInput_Closing(object sender, CancelEventArgs e) {
         if (mCallingForm != null && !mCallingForm.IsDisposed && mCallingForm != LibDefGen.MainForm) {
            mCallingForm.Activate();
         }
      }
      #endregion
   }
}
