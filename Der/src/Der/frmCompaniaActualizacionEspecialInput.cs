/*
 * Input form that changes a company's identifying code. The user picks a company in txtCodigo; its
 * Validating handler opens a selection list, loads the chosen company and shows its name, RIF and
 * person type as read-only labels. Only after that are txtCodigoNew and btnStore enabled.
 * StoreRecord copies the new code into the navigator loaded by that lookup, updates the record,
 * and resets the form for the next company. InitLookAndFeelAndSetValues must run before the form
 * is used, because the handlers and overrides read insCompaniaActualizacionEspecial.
 */
namespace Der {
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using LibCyretra.Base;
	using LibCyretra.DefGen;
	using LibCyretra.Navigator;
	using Syncfusion.Windows.Forms;

	public partial class frmCompaniaActualizacionEspecialInput : LibCyretra.Navigator.LibFrmBaseInputNew {
		/// <summary>
		/// Set by InitLookAndFeelAndSetValues; holds the company found by the lookup and is the
		/// record that StoreRecord updates.
		/// </summary>
		private Der.clsCompaniaNav insCompaniaActualizacionEspecial;
		private System.Windows.Forms.Label lblCodigo;
		private System.Windows.Forms.TextBox txtCodigo;
		private System.Windows.Forms.Panel pnlDatosCompania;
		private System.Windows.Forms.Label lblDatosCompania;
		private System.Windows.Forms.Label lbTipoPersona;
		private System.Windows.Forms.Label lblRIF;
		private System.Windows.Forms.Label lblRazonSocial;
		private System.Windows.Forms.Label lneRazonSocial;
		private System.Windows.Forms.Label lneTipoPersona;
		private System.Windows.Forms.Label lneRif;
		private System.Windows.Forms.Panel pnlActualizar;
		private System.Windows.Forms.Label lblDatoActualizar;
		private System.Windows.Forms.TextBox txtCodigoNew;
		private System.Windows.Forms.Label lblCodigoNew;
		private System.ComponentModel.IContainer components;

		public frmCompaniaActualizacionEspecialInput(string initRecordUserName, LibCyretra.DefGen.eAccionSR initAction) : base(initRecordUserName, initAction) {
			try {
				InitializeComponent();
				// Forms opened for Browsing or Print have all fields disabled.
				DisableAllFieldsIfActionIn(new LibCyretra.DefGen.eAccionSR[]{LibCyretra.DefGen.eAccionSR.Browsing,LibCyretra.DefGen.eAccionSR.Print});
				WriteFieldEvents();
				txtCodigo.Validating += txtCodigo_Validating;
				txtCodigoNew.Validating += txtCodigoNew_Validating;
				DeactivateCalculatedFields();
			} catch (Exception vException) {
				LibError.Show(vException);
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				insCompaniaActualizacionEspecial = null;
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout with two panels: one holds the lookup box and the three company value
		/// labels, the other holds the new-code box. Both code boxes accept at most 10 characters.
		/// </summary>
		private void InitializeComponent() {
			this.lblCodigo = new System.Windows.Forms.Label();
			this.txtCodigo = new System.Windows.Forms.TextBox();
			this.pnlDatosCompania = new System.Windows.Forms.Panel();
			this.lneTipoPersona = new System.Windows.Forms.Label();
			this.lneRif = new System.Windows.Forms.Label();
			this.lbTipoPersona = new System.Windows.Forms.Label();
			this.lblRIF = new System.Windows.Forms.Label();
			this.lblRazonSocial = new System.Windows.Forms.Label();
			this.lneRazonSocial = new System.Windows.Forms.Label();
			this.lblDatosCompania = new System.Windows.Forms.Label();
			this.pnlActualizar = new System.Windows.Forms.Panel();
			this.lblDatoActualizar = new System.Windows.Forms.Label();
			this.txtCodigoNew = new System.Windows.Forms.TextBox();
			this.lblCodigoNew = new System.Windows.Forms.Label();
			this.pnlDatosCompania.SuspendLayout();
			this.pnlActualizar.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnPrevious
			// 
			this.btnPrevious.Location = new System.Drawing.Point(249, 401);
			this.btnPrevious.TabIndex = 9;
			// 
			// btnNext
			// 
			this.btnNext.Location = new System.Drawing.Point(361, 401);
			this.btnNext.TabIndex = 10;
			// 
			// btnStore
			// 
			this.btnStore.Location = new System.Drawing.Point(338, 231);
			this.btnStore.TabIndex = 4;
			// 
			// btnExit
			// 
			this.btnExit.Location = new System.Drawing.Point(450, 231);
			this.btnExit.TabIndex = 5;
			// 
			// txtLastModified
			// 
			this.txtLastModified.Location = new System.Drawing.Point(3, 237);
			this.txtLastModified.TabIndex = 3;
			// 
			// lblLastModified
			// 
			this.lblLastModified.Location = new System.Drawing.Point(3, 224);
			this.lblLastModified.TabIndex = 2;
			// 
			// lblCodigo
			// 
			this.lblCodigo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCodigo.ForeColor = System.Drawing.Color.Navy;
			this.lblCodigo.Location = new System.Drawing.Point(3, 32);
			this.lblCodigo.Name = "lblCodigo";
			this.lblCodigo.Size = new System.Drawing.Size(81, 16);
			this.lblCodigo.TabIndex = 1;
			this.lblCodigo.Text = "Código";
			// 
			// txtCodigo
			// 
			this.txtCodigo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtCodigo.Location = new System.Drawing.Point(88, 30);
			this.txtCodigo.MaxLength = 10;
			this.txtCodigo.Name = "txtCodigo";
			this.txtCodigo.Size = new System.Drawing.Size(110, 20);
			this.txtCodigo.TabIndex = 2;
			// 
			// pnlDatosCompania
			// 
			this.pnlDatosCompania.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlDatosCompania.Controls.Add(this.lneTipoPersona);
			this.pnlDatosCompania.Controls.Add(this.lneRif);
			this.pnlDatosCompania.Controls.Add(this.lbTipoPersona);
			this.pnlDatosCompania.Controls.Add(this.lblRIF);
			this.pnlDatosCompania.Controls.Add(this.lblRazonSocial);
			this.pnlDatosCompania.Controls.Add(this.lneRazonSocial);
			this.pnlDatosCompania.Controls.Add(this.lblDatosCompania);
			this.pnlDatosCompania.Controls.Add(this.txtCodigo);
			this.pnlDatosCompania.Controls.Add(this.lblCodigo);
			this.pnlDatosCompania.Location = new System.Drawing.Point(5, 6);
			this.pnlDatosCompania.Name = "pnlDatosCompania";
			this.pnlDatosCompania.Size = new System.Drawing.Size(533, 130);
			this.pnlDatosCompania.TabIndex = 0;
			// 
			// lneTipoPersona
			// 
			this.lneTipoPersona.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lneTipoPersona.ForeColor = System.Drawing.Color.DarkGoldenrod;
			this.lneTipoPersona.Location = new System.Drawing.Point(88, 108);
			this.lneTipoPersona.Name = "lneTipoPersona";
			this.lneTipoPersona.Size = new System.Drawing.Size(200, 16);
			this.lneTipoPersona.TabIndex = 8;
			this.lneTipoPersona.Text = "lneTipoPersona";
			// 
			// lneRif
			// 
			this.lneRif.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lneRif.ForeColor = System.Drawing.Color.DarkGoldenrod;
			this.lneRif.Location = new System.Drawing.Point(88, 84);
			this.lneRif.Name = "lneRif";
			this.lneRif.Size = new System.Drawing.Size(129, 16);
			this.lneRif.TabIndex = 6;
			this.lneRif.Text = "lneRif";
			// 
			// lbTipoPersona
			// 
			this.lbTipoPersona.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbTipoPersona.ForeColor = System.Drawing.Color.Navy;
			this.lbTipoPersona.Location = new System.Drawing.Point(3, 108);
			this.lbTipoPersona.Name = "lbTipoPersona";
			this.lbTipoPersona.Size = new System.Drawing.Size(81, 16);
			this.lbTipoPersona.TabIndex = 7;
			this.lbTipoPersona.Text = "Tipo";
			// 
			// lblRIF
			// 
			this.lblRIF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblRIF.ForeColor = System.Drawing.Color.Navy;
			this.lblRIF.Location = new System.Drawing.Point(3, 84);
			this.lblRIF.Name = "lblRIF";
			this.lblRIF.Size = new System.Drawing.Size(81, 16);
			this.lblRIF.TabIndex = 5;
			this.lblRIF.Text = "N° R.I.F.";
			// 
			// lblRazonSocial
			// 
			this.lblRazonSocial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblRazonSocial.ForeColor = System.Drawing.Color.Navy;
			this.lblRazonSocial.Location = new System.Drawing.Point(3, 59);
			this.lblRazonSocial.Name = "lblRazonSocial";
			this.lblRazonSocial.Size = new System.Drawing.Size(81, 16);
			this.lblRazonSocial.TabIndex = 3;
			this.lblRazonSocial.Text = "Razón Social";
			// 
			// lneRazonSocial
			// 
			this.lneRazonSocial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lneRazonSocial.ForeColor = System.Drawing.Color.DarkGoldenrod;
			this.lneRazonSocial.Location = new System.Drawing.Point(88, 59);
			this.lneRazonSocial.Name = "lneRazonSocial";
			this.lneRazonSocial.Size = new System.Drawing.Size(435, 16);
			this.lneRazonSocial.TabIndex = 4;
			this.lneRazonSocial.Text = "lneRazonSocial";
			// 
			// lblDatosCompania
			// 
			this.lblDatosCompania.BackColor = System.Drawing.Color.LightGray;
			this.lblDatosCompania.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblDatosCompania.ForeColor = System.Drawing.Color.Maroon;
			this.lblDatosCompania.Location = new System.Drawing.Point(0, 0);
			this.lblDatosCompania.Name = "lblDatosCompania";
			this.lblDatosCompania.Size = new System.Drawing.Size(712, 16);
			this.lblDatosCompania.TabIndex = 0;
			this.lblDatosCompania.Text = "Seleccione Compañía para Actualizar Código Identificador";
			// 
			// pnlActualizar
			// 
			this.pnlActualizar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlActualizar.Controls.Add(this.lblDatoActualizar);
			this.pnlActualizar.Controls.Add(this.txtCodigoNew);
			this.pnlActualizar.Controls.Add(this.lblCodigoNew);
			this.pnlActualizar.Location = new System.Drawing.Point(5, 146);
			this.pnlActualizar.Name = "pnlActualizar";
			this.pnlActualizar.Size = new System.Drawing.Size(231, 60);
			this.pnlActualizar.TabIndex = 1;
			// 
			// lblDatoActualizar
			// 
			this.lblDatoActualizar.BackColor = System.Drawing.Color.LightGray;
			this.lblDatoActualizar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblDatoActualizar.ForeColor = System.Drawing.Color.Maroon;
			this.lblDatoActualizar.Location = new System.Drawing.Point(0, 0);
			this.lblDatoActualizar.Name = "lblDatoActualizar";
			this.lblDatoActualizar.Size = new System.Drawing.Size(244, 16);
			this.lblDatoActualizar.TabIndex = 0;
			this.lblDatoActualizar.Text = "Actualizar Código Identificador de Compañía";
			// 
			// txtCodigoNew
			// 
			this.txtCodigoNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtCodigoNew.Location = new System.Drawing.Point(88, 28);
			this.txtCodigoNew.MaxLength = 10;
			this.txtCodigoNew.Name = "txtCodigoNew";
			this.txtCodigoNew.Size = new System.Drawing.Size(110, 20);
			this.txtCodigoNew.TabIndex = 2;
			// 
			// lblCodigoNew
			// 
			this.lblCodigoNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCodigoNew.ForeColor = System.Drawing.Color.Navy;
			this.lblCodigoNew.Location = new System.Drawing.Point(3, 30);
			this.lblCodigoNew.Name = "lblCodigoNew";
			this.lblCodigoNew.Size = new System.Drawing.Size(81, 16);
			this.lblCodigoNew.TabIndex = 1;
			this.lblCodigoNew.Text = "Código";
			// 
			// frmCompaniaActualizacionEspecialInput
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(544, 262);
			this.Controls.Add(this.pnlActualizar);
			this.Controls.Add(this.pnlDatosCompania);
			this.Name = "frmCompaniaActualizacionEspecialInput";
			this.Controls.SetChildIndex(this.pnlDatosCompania, 0);
			this.Controls.SetChildIndex(this.lblLastModified, 0);
			this.Controls.SetChildIndex(this.txtLastModified, 0);
			this.Controls.SetChildIndex(this.btnPrevious, 0);
			this.Controls.SetChildIndex(this.btnNext, 0);
			this.Controls.SetChildIndex(this.btnStore, 0);
			this.Controls.SetChildIndex(this.btnExit, 0);
			this.Controls.SetChildIndex(this.pnlActualizar, 0);
			this.pnlDatosCompania.ResumeLayout(false);
			this.pnlDatosCompania.PerformLayout();
			this.pnlActualizar.ResumeLayout(false);
			this.pnlActualizar.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private void txtCodigoNew_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
			try {
				// Cancelling validation keeps focus in the box while it is empty; StoreRecord
				// repeats the same check before saving.
				if (txtCodigoNew.Text == "") {
					LibMsg.Error("El nuevo código identificador de la compañía no puede ser un valor nulo o vacio. Debe asignar el nuevo código de la compañía.");
					e.Cancel = true;
				}
			} catch (Exception vException) {
				LibError.Show(vException);
			}
		}

		private void txtCodigo_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
			try {
				// An empty entry, or a literal "*", becomes "*", and that is the value passed to
				// ShowListSelect as the Codigo filter.
				if ((LibString.Len(txtCodigo.Text, true) <= 0) || txtCodigo.Text == "*") {
					txtCodigo.Text = "*";
				}
				if (insCompaniaActualizacionEspecial.ShowListSelect("Codigo", txtCodigo.Text)) {
					// A selection whose ConsecutivoCompania is 0 or less leaves the form unchanged
					// and does not cancel validation.
					if (insCompaniaActualizacionEspecial.ConsecutivoCompania > 0) {
						// Reloading by consecutive number fills the navigator fields that
						// StoreRecord later keeps unchanged, apart from Codigo.
						insCompaniaActualizacionEspecial.SearchByConsecutivoCompania(insCompaniaActualizacionEspecial.ConsecutivoCompania,true);
						AssignFieldValuesFromConnectionCompania();
						LibBaseApi.EnableControl(txtCodigoNew, true);
						LibBaseApi.EnableControl(btnStore, true);
						LibBaseApi.SetFocus(this, txtCodigoNew);
					}
				} else {
					// With no selection, validation is cancelled, the shown company is cleared and
					// the update controls are disabled, so nothing can be stored.
					e.Cancel = true;
					LimpiarDatosTrabajadorSeleccionado();
					LibBaseApi.EnableControl(txtCodigoNew, false);
					LibBaseApi.EnableControl(btnStore, false);
					LibBaseApi.SetFocus(this, txtCodigo);
				}
			} catch (Exception vException) {
				LibError.Show(vException);
			}
		}

		protected override string TableName() {
			return insCompaniaActualizacionEspecial.GetTableName();
		}

		protected override string RequiredFields() {
			return "Código, Razón Social, N° R.I.F., Tipo de Persona";
		}

		/// <summary>
		/// Always returns true; a null argument is replaced by a new clsCompaniaNav so the field is
		/// not left null.
		/// </summary>
		public bool InitLookAndFeelAndSetValues(Der.clsCompaniaNav valCompaniaActualizacionEspecial, System.Windows.Forms.Form refCallingForm) {
			bool vResult = true;
			InitDefaultValues();
			if (valCompaniaActualizacionEspecial == null) {
				valCompaniaActualizacionEspecial = new clsCompaniaNav();
			}
			insCompaniaActualizacionEspecial = valCompaniaActualizacionEspecial;
			mCallingForm = refCallingForm;
			SetFormValuesFromNavigator();
			SetLookAndFeelForCurrentRecord();
			return vResult;
		}

		protected override void InitDefaultValues() {
			base.InitDefaultValues();
			this.Text = clsEMenusDelSistema.ToString(eMenusDelSistema.Contribuyente) + " - " + LibEAccionSR.ToString(mAction) + " - Actualizar Código de Compañía";
		}

		private void SetLookAndFeelForCurrentRecord() {
		}

		private void SetNavigatorValuesFromForm() {
			insCompaniaActualizacionEspecial.Codigo = txtCodigoNew.Text;
		}

		/// <summary>
		/// Resets the form to its start state: the lookup and labels are cleared, and the new-code
		/// box and store button stay disabled until a company is chosen again.
		/// </summary>
		private void SetFormValuesFromNavigator() {
			base.ClearAllControls();
			LimpiarDatosTrabajadorSeleccionado();
			txtCodigoNew.Text = "";
			LibBaseApi.EnableControl(txtCodigoNew,false);
			LibBaseApi.EnableControl(btnStore,false);
			txtLastModified.Text = insCompaniaActualizacionEspecial.TextDateLastModifiedForInput();
		}

		protected override bool StoreRecord(bool valStoreAndExit) {
			string vErrorMessageLog;
			bool vResult = false;
			if (txtCodigoNew.Text == "") {
				LibMsg.Error("El nuevo código identificador de la compañía no puede ser un valor nulo o vacio. Debe asignar el nuevo código de la compañía.");
				LibBaseApi.SetFocus(this, txtCodigoNew);
			} else {
				switch(mAction) {
				// Only UpdateEspecial (the menu's action) and BrowsingWithEnable perform the update;
				// every other action just shows a warning and returns false.
				case LibCyretra.DefGen.eAccionSR.UpdateEspecial:
				case LibCyretra.DefGen.eAccionSR.BrowsingWithEnable:
					// Only Codigo is taken from the form; every other field keeps the values
					// loaded by the txtCodigo lookup, so a company must be selected first.
					SetNavigatorValuesFromForm();
					// The update always runs as eAccionSR.Update, whichever of the two actions
					// opened the form.
					vResult = insCompaniaActualizacionEspecial.UpdateRecord(eAccionSR.Update, out vErrorMessageLog);
					if (vResult) {
						// On success the form is reset so another company can be picked; on
						// failure the entered code stays in place for correction.
						SetFormValuesFromNavigator();
						LibBaseApi.SetFocus(this, txtCodigo);
					} else {
						LibMsg.ValidationError(this, vErrorMessageLog, insCompaniaActualizacionEspecial.MessageName());
					}
					if (!valStoreAndExit) {
						LibBaseApi.SetFocus(this, txtCodigo);
					}
					break;
				default:
					LibMsg.Warning("Falta Programarlo para esta acción");
					break;
				}
			}
			return vResult;
		}

		protected override void PreviousOrNextRecord(bool valPrevious) {
		}

		private void DeactivateCalculatedFields() {
			// Replaces the designer's DarkGoldenrod with the library's color for calculated
			// labels.
			lneRazonSocial.ForeColor = LibColor.LabelCalculatedFieldForeColor();
			lneRif.ForeColor = LibColor.LabelCalculatedFieldForeColor();
			lneTipoPersona.ForeColor = LibColor.LabelCalculatedFieldForeColor();
		}

		private void SetDefaultFormValues() {
		}

		private void LimpiarDatosTrabajadorSeleccionado() {
			// Clears the lookup code and the three company labels; txtCodigoNew is cleared
			// separately in SetFormValuesFromNavigator.
			txtCodigo.Text = "";
			lneRazonSocial.Text = "";
			lneRif.Text= "";
			lneTipoPersona.Text = "";
		}

		private void AssignFieldValuesFromConnectionCompania() {
			// Shows the stored code of the loaded company in place of what was typed, such as "*".
			txtCodigo.Text = insCompaniaActualizacionEspecial.Codigo;
			lneRazonSocial.Text = insCompaniaActualizacionEspecial.Nombre;
			lneRif.Text = insCompaniaActualizacionEspecial.NumeroDeRIF;
			lneTipoPersona.Text = insCompaniaActualizacionEspecial.TipoDePersonaAsString;
		}

		protected override void RealizaLosCalculos() {
		}

	} //End of class frmCompaniaActualizacionEspecialInput

} //End of namespace Der
