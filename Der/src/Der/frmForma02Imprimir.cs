/*
 * Lets the user print an existing Forma02 record and sets the payment data that goes with it. The
 * caller starts it through InitLookAndFeelAndSetValues, which fills the controls from the
 * clsForma02Nav record. When the user confirms, StoreRecord checks the amounts, copies the
 * controls back into that record, saves it, prints the chosen model and closes. Controls inherited
 * from frmPlanillaImprimir that this form does not need are hidden in InitializeComponent.
 */
using System.Windows.Forms;
using LibCyretra.DefGen;
using LibCyretra.Base;


namespace Der {
	public class frmForma02Imprimir : frmPlanillaImprimir {
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Record being printed; it is set by InitLookAndFeelAndSetValues and read or written by
		/// every step after that.
		/// </summary>
		private clsForma02Nav insForma02;

		public frmForma02Imprimir() {
			InitializeComponent();
			WriteFieldEvents();
		}

		protected override void Dispose( bool disposing ) {
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		private void InitializeComponent() {
            this.gbDatosDeclaracion.SuspendLayout();
            this.gbDatosDelContador.SuspendLayout();
            this.gbDatosRepLegal.SuspendLayout();
            this.gbDatosPlanillaDePago.SuspendLayout();
            this.SuspendLayout();
            // lblTipoPruebaODefinitiva
            this.lblTipoPruebaODefinitiva.Visible = false;
            // lblHojaDeLaPlanilla
            this.lblHojaDeLaPlanilla.Location = new System.Drawing.Point(7, 55);
            this.lblHojaDeLaPlanilla.Visible = false;
            // lblModeloDeLaPlanilla
            this.lblModeloDeLaPlanilla.Location = new System.Drawing.Point(5, 31);
            // cmbTipoPruebaODefinitiva
            this.cmbTipoPruebaODefinitiva.Visible = false;
            // cmbHojaDeLaPlanilla
            this.cmbHojaDeLaPlanilla.Location = new System.Drawing.Point(124, 50);
            this.cmbHojaDeLaPlanilla.Visible = false;
            // cmbModeloDeLaPlanilla
            this.cmbModeloDeLaPlanilla.Location = new System.Drawing.Point(123, 28);
            // gbDatosDelContador
            this.gbDatosDelContador.Visible = false;
            // gbDatosRepLegal
            this.gbDatosRepLegal.Visible = false;
            // txtPorciones
            this.txtPorciones.Visible = false;
            // lblPorciones
            this.lblPorciones.Visible = false;
            // lblMonto1raCuota
            this.lblMonto1raCuota.Visible = false;
            // txtMontoPrimeraCuota
            this.txtMontoPrimeraCuota.Visible = false;
            // chkBorradorSeniat
            this.chkBorradorSeniat.Visible = false;
            // frmForma02Imprimir
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(752, 477);
            this.Name = "frmForma02Imprimir";
            this.Text = " ";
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

		protected override void InitDefaultValues() {
			base.InitDefaultValues();
			// The title depends on mAction, so mAction must be set before this method runs.
			this.Text = clsEMenusDelSistema.ToString( eMenusDelSistema.Forma02 ) + " - " + LibEAccionSR.ToString( mAction ) ;
			// The combo gets the file names that start with the Forma02 prefix; the same prefix
			// maps the selection back in SetNavigatorValuesFromForm.
			LibPlanilla.FillComboBoxWithIDFileNames( cmbModeloDeLaPlanilla, clsForma02Nav.IDPrefix );
		}

		protected override void SetFormValuesFromNavigator() {			
			// Writes the end date as day/month/year text, and the amount to pay with two decimals.
			this.lneAnoDeclaracion.Text = LibConvert.ToStr( this.insForma02.FechaHasta, "dd/MM/yyyy" );			
			this.lneImpuestoPorPagar.Text = LibConvert.NumToString( this.insForma02.MontoAPagar, 2 );			
			this.txtCiudadDePago.Text = this.insForma02.CiudadLugar;
			this.txtMontoEnBonos.Text = LibConvert.ToStr( this.insForma02.MontoEnBonos );
			this.txtMontoEnCertificados.Text = LibConvert.ToStr( this.insForma02.MontoEnCertificados );
			this.txtMontoEnEfectivo.Text = LibConvert.ToStr( this.insForma02.MontoEnEfectivo );
			this.txtMontoEnChequeDeGerencia.Text = LibConvert.ToStr( this.insForma02.MontoEnChequeGerencia );
            this.txtMontoBonosDPN.Text = LibConvert.ToStr(this.insForma02.MontoEnBonosDPN);
            this.txtNumeroLiquidacion.Text = this.insForma02.NroSerialLiquidacion;
            this.dtpFechaContador.Value = insForma02.FechaDeclaracion;
            LibPlanilla.SelectModeloPlanillaInComboBox( cmbModeloDeLaPlanilla, this.insForma02.ModeloDeForma02 );
			// Printing the distribution is on by default every time the form is filled.
			chkImprimirDistribucion.Checked = true;
		}

		protected override void SetNavigatorValuesFromForm() {
			// Stores the selected model in mModeloPlanilla so that StoreRecord can pass it to
			// ImprimePlanilla.
			mModeloPlanilla = LibPlanilla.SelectedElementInComboToModeloPlanilla( cmbModeloDeLaPlanilla, clsForma02Nav.IDPrefix );						
			this.insForma02.CiudadLugar = this.txtCiudadDePago.Text;
			this.insForma02.MontoEnBonos = LibConvert.ToDec( this.txtMontoEnBonos.Text );
			this.insForma02.MontoEnCertificados = LibConvert.ToDec( this.txtMontoEnCertificados.Text );
			this.insForma02.MontoEnEfectivo = LibConvert.ToDec( this.txtMontoEnEfectivo.Text );
            this.insForma02.MontoEnBonosDPN = LibConvert.ToDec(this.txtMontoBonosDPN.Text);
            this.insForma02.MontoEnChequeGerencia = LibConvert.ToDec( this.txtMontoEnChequeDeGerencia.Text );
			this.insForma02.NroSerialLiquidacion= this.txtNumeroLiquidacion.Text;
            this.insForma02.FechaDeclaracion = dtpFechaContador.Value;
            this.insForma02.ModeloDeForma02 = LibPlanilla.SelectedElementInComboToModeloPlanilla( cmbModeloDeLaPlanilla, clsForma02Nav.IDPrefix );
		}

		protected override bool StoreRecord( bool valStoreAndExit ) {
			bool result = false;					
			string ErrorMessage;
			switch( mAction ) {
                case eAccionSR.Imprimir:
					// The amounts are checked before the control values are copied into the
					// record.
					if( this.LaSumaDeLosMontosCoincideConMontoAPagar( insForma02.MontoAPagar ) ) {
						SetNavigatorValuesFromForm();
						if( insForma02.UpdateRecord( eAccionSR.Actualizar, out ErrorMessage ) ) {
							insForma02.ImprimePlanilla( mModeloPlanilla, chkImprimirDistribucion.Checked );
							// The dialog closes only when the save succeeded.
							Close();	
						} else {
							LibMsg.ValidationError( this, ErrorMessage, insForma02.MessageName() );
						}
					} else {
						// If the amounts do not match, nothing is saved and the cash field gets
						// the focus so the user can correct it.
						txtMontoEnEfectivo.Focus();
					}
					break;
				default:
					// Every action other than Imprimir only shows a message.
					LibMsg.PM( "Falta Programarlo para esta acción" ); 			
					break;
			}
			return result;
		}

        public bool InitLookAndFeelAndSetValues( eAccionSR valAccion, clsForma02Nav valForma02, Form refCallingForm ) {
			bool bRes = true;			
			mAction = valAccion;			
			InitDefaultValues();						
			mCallingForm = refCallingForm;
			// With no record given, an empty one is used, so SetFormValuesFromNavigator always has
			// an object to read.
			if( valForma02 == null ) {
				valForma02 = new clsForma02Nav();	
			}
			insForma02 = valForma02;
			SetFormValuesFromNavigator();
			return bRes;
		}
	}
}
