/*
 * Print dialog for ActivoEmpresarial returns, built on frmPlanillaImprimir, with the
 * first-installment, bond and distribution controls hidden. A caller hands over a navigator
 * through InitLookAndFeelAndSetValues, which sets the action, default values and form fields from
 * it. On confirm, StoreRecord checks the payment amounts, copies the fields back into the
 * navigator, updates the record and prints the chosen model, sheet and print type. Validating the
 * portions field keeps it between 1 and 3 and recomputes the first installment from the tax due.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Reportes;

namespace Der {
	public class frmActivoEmpresarialImprimir : frmPlanillaImprimir {
		#region Constructores
		public frmActivoEmpresarialImprimir() {
			InitializeComponent();
			WriteFieldEvents();
		}
		#endregion

		#region Override de métodos
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Código generado por el Diseñador de Windows Forms
		private System.ComponentModel.IContainer components = null;

		private void InitializeComponent() {
			this.gbDatosDeclaracion.SuspendLayout();
			this.gbDatosDelContador.SuspendLayout();
			this.gbDatosRepLegal.SuspendLayout();
			this.gbDatosPlanillaDePago.SuspendLayout();
			this.SuspendLayout();
			this.txtPorciones.Validating += new System.ComponentModel.CancelEventHandler(this.txtPorciones_Validating);
			this.lblMonto1raCuota.Visible = false;
			this.txtMontoPrimeraCuota.Visible = false;
			this.lblMontoBonosDPN.Visible = false;
			this.txtMontoBonosDPN.Visible = false;
			this.chkImprimirDistribucion.Visible = false;
			this.chkBorradorSeniat.Visible = false;
			//
			// frmActivoEmpresarialImprimir
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5,13);
			this.ClientSize = new System.Drawing.Size(752,464);
			this.Name = "frmActivoEmpresarialImprimir";
			this.gbDatosDeclaracion.ResumeLayout(false);
			this.gbDatosDelContador.ResumeLayout(false);
			this.gbDatosDelContador.PerformLayout();
			this.gbDatosRepLegal.ResumeLayout(false);
			this.gbDatosRepLegal.PerformLayout();
			this.gbDatosPlanillaDePago.ResumeLayout(false);
			this.gbDatosPlanillaDePago.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region variables globales
		/// <summary>
		/// Source of the form's values and target of the user's edits; it is assigned only in
		/// InitLookAndFeelAndSetValues, so filling the form and validating portions depend on that
		/// call having run.
		/// </summary>
		private clsActivoEmpresarialNav insActivoEmpresarialNav;

		#endregion

		#region Rutinas de inicio, carga de datos e imprimir
		protected override void InitDefaultValues() {
			base.InitDefaultValues();
			// The title combines the menu name with the current action, so mAction has to be set
			// before this runs.
			this.Text = clsEMenusDelSistema.ToString(eMenusDelSistema.ActivoEmpresarial) +" - " + LibEAccionSR.ToString(mAction);
			// The model combo lists file names with the navigator's ID prefix;
			// SetNavigatorValuesFromForm maps the selection back using the same prefix.
			LibPlanilla.FillComboBoxWithIDFileNames(cmbModeloDeLaPlanilla,clsActivoEmpresarialNav.IDPrefix);
			txtPorciones.Text = "1";
		}

		protected override void SetFormValuesFromNavigator() {
			lneAnoDeclaracion.Text = LibConvert.ToStr(insActivoEmpresarialNav.FechaHasta,"dd/MM/yyyy");
			txtNombreContador.Text = insActivoEmpresarialNav.NombreContador;
			mNombreContadorOriginal = insActivoEmpresarialNav.NombreContador;
			if(insActivoEmpresarialNav.NombreContador != "" && insContador.SearchByFieldString(insContador.GetFN_Nombre(), insActivoEmpresarialNav.NombreContador, true))
				SetValuesOfContador(insContador);
			lneImpuestoPorPagar.Text = LibConvert.NumToString(insActivoEmpresarialNav.ImpuestoPorPagar, 2);
			dtpFechaContador.Value = insActivoEmpresarialNav.FechaDePago;
			txtNumeroLiquidacion.Text = insActivoEmpresarialNav.NumeroLiquidacion;
			txtPorciones.Text = LibConvert.ToStr(insActivoEmpresarialNav.Porciones);
			txtMontoEnEfectivo.Text = LibConvert.NumToString(insActivoEmpresarialNav.MontoEnEfectivo, 2);
			txtMontoEnChequeDeGerencia.Text = LibConvert.NumToString(insActivoEmpresarialNav.MontoEnChequeDeGerencia, 2);
			txtMontoEnBonos.Text = LibConvert.NumToString(insActivoEmpresarialNav.MontoEnBonos, 2);
			txtMontoEnCertificados.Text = LibConvert.NumToString(insActivoEmpresarialNav.MontoEnCertificados, 2);
			txtCiudadDePago.Text = insActivoEmpresarialNav.CiudadDePago;
			// Shows the whole tax due as the first installment until the portions field is
			// validated and recalculates it.
			txtMontoPrimeraCuota.Text = LibConvert.ToStr(insActivoEmpresarialNav.ImpuestoPorPagar);
		}

		protected override void SetNavigatorValuesFromForm() {
			// Model, sheet and test-or-final type are kept in fields that ImprimePlanilla receives
			// after the record update.
			mModeloPlanilla = LibPlanilla.SelectedElementInComboToModeloPlanilla(cmbModeloDeLaPlanilla,clsActivoEmpresarialNav.IDPrefix);
			mHojaDeLaPlanilla = (eHojaDeLaPlanilla)new LibEHojaDeLaPlanilla().ToInt((LibBaseApi.SelectedElementInComboToStr(cmbHojaDeLaPlanilla)));
			mTipoImpresion = (ePruebaODefinitiva)new LibEPruebaODefinitiva().ToInt((LibBaseApi.SelectedElementInComboToStr(cmbTipoPruebaODefinitiva)));
			insActivoEmpresarialNav.NombreContador = txtNombreContador.Text;
			insActivoEmpresarialNav.FechaDePago = dtpFechaContador.Value;
			insActivoEmpresarialNav.NumeroLiquidacion = txtNumeroLiquidacion.Text;
			insActivoEmpresarialNav.Porciones = LibConvert.ToInt(txtPorciones.Text);
			insActivoEmpresarialNav.MontoEnEfectivo = LibConvert.ToDec(txtMontoEnEfectivo.Text);
			insActivoEmpresarialNav.MontoEnChequeDeGerencia = LibConvert.ToDec(txtMontoEnChequeDeGerencia.Text);
			insActivoEmpresarialNav.MontoEnBonos = LibConvert.ToDec(txtMontoEnBonos.Text);
			insActivoEmpresarialNav.MontoEnCertificados = LibConvert.ToDec(txtMontoEnCertificados.Text);
			insActivoEmpresarialNav.CiudadDePago = txtCiudadDePago.Text;
		}

		protected override bool StoreRecord(bool valStoreAndExit) {
			bool resultado = false;
			string voStatus = null;
			switch(mAction) {
				case eAccionSR.Imprimir:
				case eAccionSR.LlamadoDesdeReporte:
				case eAccionSR.GenerarPlanilla:
					// When the amounts do not match the tax due, nothing is saved or printed and
					// focus moves to the cash amount field.
					if(LaSumaDeLosMontosCoincideConMontoAPagar(insActivoEmpresarialNav.ImpuestoPorPagar)){
						// Edits must reach the navigator before UpdateRecord, otherwise the stored
						// record and the printout would carry the old values.
						SetNavigatorValuesFromForm();
						if(insActivoEmpresarialNav.UpdateRecord(eAccionSR.Update, ref voStatus)) {
							insActivoEmpresarialNav.ImprimePlanilla(mModeloPlanilla, mTipoImpresion,mHojaDeLaPlanilla,dtpFechaRL.Value,txtLugarRL.Text);
							// The dialog closes only after a successful update; otherwise the
							// error is shown and the dialog stays open.
							Close();
						} else {
							LibMsg.ValidationError(this, voStatus, insActivoEmpresarialNav.MessageName());
						}
					} else {
						txtMontoEnEfectivo.Focus();
					}
					break;
				default :
					// Any other action only shows a warning and leaves the dialog open.
					LibMsg.Warning("Falta Programarlo para esta acción");
					break;
			}
			return resultado;
		}

		public bool InitLookAndFeelAndSetValues(eAccionSR valAccion, clsActivoEmpresarialNav valActivoEmpresarial, Form refCallingForm) {//para que herede los datos de otro Navegador
			bool resultado = true;
			// Set before InitDefaultValues because the window title is built from it.
			mAction = valAccion;
			InitDefaultValues();
			mCallingForm = refCallingForm;
			// A null navigator is replaced by a new one so the form still has a source to fill
			// from.
			if(valActivoEmpresarial == null)
				valActivoEmpresarial = new clsActivoEmpresarialNav();
			insActivoEmpresarialNav = valActivoEmpresarial;
			SetFormValuesFromNavigator();
			return resultado;
		}
		#endregion

		#region Eventos
		private void txtPorciones_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
			try {
				// Portions above 3 or at most 0 cancel validation, keeping focus on the field
				// until a value from 1 to 3 is entered.
				if(LibConvert.ToInt(txtPorciones.Text) > 3) {
					LibMsg.Alert("Recuerde. Usted sólo dispone de hasta (3) porciones para cancelar el impuesto","ADVERTENCIA");
					e.Cancel = true;
				} else if(LibConvert.ToInt(txtPorciones.Text) <= 0) {
					e.Cancel = true;
					LibMsg.Alert("El número de porciones debe ser mayor que 0","ADVERTENCIA");
				} else {
					// The first installment is the tax due split evenly, e.g. 900 over 3 portions
					// gives 300.
					txtMontoPrimeraCuota.Text = LibConvert.ToStr(insActivoEmpresarialNav.ImpuestoPorPagar / LibConvert.ToInt(txtPorciones.Text));
				}
			} catch(Exception exc) {
				// Conversion or division errors are shown to the user without cancelling
				// validation.
				LibError.Show(exc);
			}
		}
		#endregion
	}
}
