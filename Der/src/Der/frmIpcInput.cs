/*
 * Windows Forms input form for a record of year, month and index value, backed by a clsIpcNav
 * navigator. After construction the caller must call InitLookAndFeelAndSetValues, which sets the
 * action and fills the month list. For actions other than insert it also attaches the given
 * navigator and shows its current row. StoreRecord copies the controls into the navigator and
 * inserts, updates or deletes according to mAction. PreviousOrNextRecord first stores pending
 * edits in update mode and then moves to another row. Validating handlers check the year through
 * the navigator and the index as a decimal, and the Leave handler reformats the index to five
 * decimals.
 */
using System;
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.CommonModules;

namespace Der
{
	public class frmIpcInput : LibCyretra.Navigator.LibFrmBaseInput
	{
		/// <summary>
		/// Null until InitLookAndFeelAndSetValues runs, so TableName, StoreRecord and the
		/// Validating handlers depend on that call having happened.
		/// </summary>
		private clsIpcNav insIpc;
		private System.Windows.Forms.Label lblAno;
		private System.Windows.Forms.Label lblMes;
		private System.Windows.Forms.Label lblIndice;
		private System.Windows.Forms.TextBox txtAno;
		private System.Windows.Forms.ComboBox cmbMes;
		private System.Windows.Forms.TextBox txtIndice;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		#region Constructor y Destructor
		public frmIpcInput()
		{
			try
			{
				InitializeComponent();

                WriteFieldEvents();
      }
			catch (Exception exception)
			{
				LibError.Show(exception);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				insIpc = null;
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Designer generated code
		private void InitializeComponent()
		{
			this.lblAno = new System.Windows.Forms.Label();
			this.txtAno = new System.Windows.Forms.TextBox();
			this.lblMes = new System.Windows.Forms.Label();
			this.cmbMes = new System.Windows.Forms.ComboBox();
			this.lblIndice = new System.Windows.Forms.Label();
			this.txtIndice = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// btnPrevious
			// 
			this.btnPrevious.Location = new System.Drawing.Point(368, 144);
			this.btnPrevious.Name = "btnPrevious";
			this.btnPrevious.TabIndex = 7;
			// 
			// btnNext
			// 
			this.btnNext.Location = new System.Drawing.Point(480, 144);
			this.btnNext.Name = "btnNext";
			this.btnNext.TabIndex = 8;
			// 
			// btnStore
			// 
			this.btnStore.Location = new System.Drawing.Point(256, 144);
			this.btnStore.Name = "btnStore";
			this.btnStore.TabIndex = 6;
			// 
			// btnExit
			// 
			this.btnExit.Location = new System.Drawing.Point(592, 144);
			this.btnExit.Name = "btnExit";
			this.btnExit.TabIndex = 9;
			// 
			// txtLastModified
			// 
			this.txtLastModified.Location = new System.Drawing.Point(16, 152);
			this.txtLastModified.Name = "txtLastModified";
			// 
			// lblLastModified
			// 
			this.lblLastModified.Location = new System.Drawing.Point(16, 136);
			this.lblLastModified.Name = "lblLastModified";
			// 
			// lblAno
			// 
			this.lblAno.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAno.ForeColor = System.Drawing.Color.Navy;
			this.lblAno.Location = new System.Drawing.Point(24, 8);
			this.lblAno.Name = "lblAno";
			this.lblAno.Size = new System.Drawing.Size(128, 23);
			this.lblAno.TabIndex = 0;
			this.lblAno.Text = "Año";
			// 
			// txtAno
			// 
			this.txtAno.Location = new System.Drawing.Point(176, 8);
			this.txtAno.MaxLength = 4;
			this.txtAno.Name = "txtAno";
			this.txtAno.TabIndex = 1;
			this.txtAno.Text = "txtAno";
			this.txtAno.Validating += new System.ComponentModel.CancelEventHandler(this.txtAno_Validating);
			// 
			// lblMes
			// 
			this.lblMes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMes.ForeColor = System.Drawing.Color.Navy;
			this.lblMes.Location = new System.Drawing.Point(24, 32);
			this.lblMes.Name = "lblMes";
			this.lblMes.Size = new System.Drawing.Size(128, 24);
			this.lblMes.TabIndex = 2;
			this.lblMes.Text = "Mes";
			// 
			// cmbMes
			// 
			this.cmbMes.Location = new System.Drawing.Point(176, 32);
			this.cmbMes.Name = "cmbMes";
			this.cmbMes.Size = new System.Drawing.Size(104, 21);
			this.cmbMes.TabIndex = 3;
			this.cmbMes.Text = "cmbMes";
			// 
			// lblIndice
			// 
			this.lblIndice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblIndice.ForeColor = System.Drawing.Color.Navy;
			this.lblIndice.Location = new System.Drawing.Point(24, 56);
			this.lblIndice.Name = "lblIndice";
			this.lblIndice.Size = new System.Drawing.Size(128, 24);
			this.lblIndice.TabIndex = 4;
			this.lblIndice.Text = "Indice";
			// 
			// txtIndice
			// 
			this.txtIndice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtIndice.Location = new System.Drawing.Point(176, 56);
			this.txtIndice.MaxLength = 11;
			this.txtIndice.Name = "txtIndice";
			this.txtIndice.Size = new System.Drawing.Size(96, 20);
			this.txtIndice.TabIndex = 5;
			this.txtIndice.Text = "txtIndice";
			this.txtIndice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtIndice.Leave += new System.EventHandler(this.txtIndice_Leave);
			this.txtIndice.Validating += new System.ComponentModel.CancelEventHandler(this.txtIndice_Validating);
			// 
			// frmIpcInput
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(696, 189);
			this.Controls.Add(this.txtIndice);
			this.Controls.Add(this.lblIndice);
			this.Controls.Add(this.cmbMes);
			this.Controls.Add(this.lblMes);
			this.Controls.Add(this.txtAno);
			this.Controls.Add(this.lblAno);
			this.Name = "frmIpcInput";
			this.Controls.SetChildIndex(this.lblLastModified, 0);
			this.Controls.SetChildIndex(this.txtLastModified, 0);
			this.Controls.SetChildIndex(this.btnPrevious, 0);
			this.Controls.SetChildIndex(this.btnNext, 0);
			this.Controls.SetChildIndex(this.btnStore, 0);
			this.Controls.SetChildIndex(this.btnExit, 0);
			this.Controls.SetChildIndex(this.lblAno, 0);
			this.Controls.SetChildIndex(this.txtAno, 0);
			this.Controls.SetChildIndex(this.lblMes, 0);
			this.Controls.SetChildIndex(this.cmbMes, 0);
			this.Controls.SetChildIndex(this.lblIndice, 0);
			this.Controls.SetChildIndex(this.txtIndice, 0);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion Constructor y Destructor

		protected override string TableName() {
			return insIpc.GetTableName();
		}

		public bool InitLookAndFeelAndSetValues(eAccionSR valAccion, clsIpcNav valIpc, Form refCallingForm) {
			bool vResult = true;
			// mAction is set before InitDefaultValues because that method builds the window title
			// from it.
			mAction = valAccion;
			InitDefaultValues();
			mCallingForm = refCallingForm;
			if (mAction == eAccionSR.Insert) {
				// Insert ignores valIpc and loads nothing, so the controls keep the defaults set
				// by ClrFormValues.
				insIpc = new clsIpcNav();
			} else {
				if (valIpc == null){ 
					// A null navigator is replaced by an empty one so the row calls that follow
					// have an object to work on.
					valIpc = new clsIpcNav();
				}
				insIpc = valIpc;
				mActualRow = insIpc.CurrentRowIndex(true);
				SetFormValuesFromNavigator();
			}
			InitLookAndFeel();
			// If the current row cannot be chosen for this action, the form closes and false tells
			// the caller not to show it.
			if (mAction != eAccionSR.Insert && !insIpc.CanBeChoosen(mAction)) {
				vResult = false;
				this.Close();
			}
			return vResult;
		}

		protected override void InitDefaultValues() {
			base.InitDefaultValues();
            Text = clsEMenusDelSistema.ToString(eMenusDelSistema.Ipc) + " - " + LibEAccionSR.ToString(mAction);
			// The months must be in the combo before SetFormValuesFromNavigator selects one by its
			// text.
			new LibEMes().FillComboBox(ref cmbMes);
			ClrFormValues();
		}

		protected override void InitLookAndFeel() {
			// Previous/Next are enabled only while walking existing rows; on the first row
			// Previous is disabled, and on the last row Next is.
			if (mAction != eAccionSR.Insert){
				LibBaseApi.EnableControl(btnNext, !insIpc.IsLastRow(mActualRow));
				LibBaseApi.EnableControl(btnPrevious, !insIpc.IsFirstRow(mActualRow));
			}
		}

		private void SetNavigatorValuesFromForm() {
			insIpc.Ano = LibConvert.ToInt(txtAno.Text);
            // Maps the combo's text back to the month enum through LibEMes.
            insIpc.Mes = (eMes)new LibEMes().ToInt(cmbMes.Text);
			insIpc.Indice = LibConvert.ToDec(txtIndice.Text);
		}

		private void SetFormValuesFromNavigator() {
			txtAno.Text = LibConvert.ToStr(insIpc.Ano);
			cmbMes.SelectedItem = insIpc.MesAsString;
			// Five decimals, the same scale used by PromptZero(5) and the Leave handler.
			txtIndice.Text = LibConvert.ToStr(insIpc.Indice, 5);
			this.txtLastModified.Text = insIpc.TextDateLastModifiedForInput();
		}

		private void DefaultValueNumericFields() {
			// New records start with the current year and a zero index shown with five decimals.
			txtAno.Text = LibDate.Today().Year.ToString();
			txtIndice.Text = LibBaseApi.PromptZero(5);
		}
		protected override void ClrFormValues() {
			base.ClrFormValues();
			DefaultValueNumericFields();
		}

		protected override bool StoreRecord(bool valStoreAndExit) {
			bool vResult = false;
			string vMessage;
			switch (mAction) {
				case eAccionSR.Insert:
					SetNavigatorValuesFromForm();
                    // When CanBeInserted is false nothing is stored and vResult stays false.
                    if (insIpc.CanBeInserted()) {
                        vResult = insIpc.InsertRecord(out vMessage);
                        if (vResult) {
                            // After a successful insert the form clears for the next entry; on
                            // failure the typed values stay for correction.
                            ClrFormValues();
                        } else {
                            LibMsg.ValidationError(this, vMessage, insIpc.MessageName());
                        }
                        txtAno.Focus();
                    }
					break;
				case eAccionSR.Update:
					SetNavigatorValuesFromForm();
                    vResult = insIpc.UpdateRecord(eAccionSR.Update, out vMessage);
					if (vResult) {
						if (valStoreAndExit) {
							mAction = eAccionSR.Cancel;
							this.Close();
						}else{
							ClrFormValues();
						}
					} else {
						LibMsg.ValidationError(this, vMessage, insIpc.MessageName());
                    }
					if (!valStoreAndExit) {
						txtAno.Focus();
					}
					break;
				case eAccionSR.Delete:
					SetNavigatorValuesFromForm();
					// vResult stays false for deletes, so this branch returns false after
					// DeleteRecord.
					insIpc.DeleteRecord();
					this.Close();
					break;
				default :
					LibMsg.Warning("Falta Programarlo para esta acción");
					break;
			}
			return vResult;
		}

		protected override void PreviousOrNextRecord(bool valPrevious) {
			bool vCanContinueNextOrPrev = true;
			if (mAction == eAccionSR.Update) {
				// In update mode the current edits are stored first; if storing fails the form
				// stays on the current row.
				vCanContinueNextOrPrev = StoreRecord(false);
			}
			if (vCanContinueNextOrPrev) {
				ClrFormValues();
				if (valPrevious) {
					insIpc.PrevRow(ref mActualRow);
				}else{
					insIpc.NextRow(ref mActualRow);
				}

				SetFormValuesFromNavigator();
				InitLookAndFeel();
				// A newly reached row that cannot be chosen for the action closes the form.
				if (!insIpc.CanBeChoosen(mAction)) {
					mAction = eAccionSR.Cancel;
					this.Close();
				}
			}
		}

		private void txtAno_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
			try{
				string vErrorMessage ="";
				if(!insIpc.IsValidAno(mAction, LibConvert.ToInt(txtAno.Text), ref vErrorMessage)){
					e.Cancel = true;
					LibMsg.ValidationError(this, vErrorMessage, insIpc.MessageName());
				}
			}
			catch (Exception exception) {
				LibError.Show(exception);
			}
		}

		private void txtIndice_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
			try {
				if (!LibInOut.IsInputDecimal(txtIndice.Text, 10, 6, true)) {
					// Cancelling Validating keeps focus in the box until the text passes the
					// decimal check.
					e.Cancel = true;
				}
			}
			catch(Exception exception){
				LibError.Show(exception);
			}
		}

		private void txtIndice_Leave(object sender, System.EventArgs e) {
			try{
				string vInput = txtIndice.Text;
				// Empty text or "0" becomes the five-decimal zero prompt; any other input is
				// reformatted by NumToString to five decimals.
				if (vInput == "" || vInput == "0") {
					txtIndice.Text = LibBaseApi.PromptZero(5);
				}else{
					txtIndice.Text = LibConvert.NumToString(vInput, 5);
				}
			}
			catch (Exception exception) {
				LibError.Show(exception);
			}
		}
	}
}
