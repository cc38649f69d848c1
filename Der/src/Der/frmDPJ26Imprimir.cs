/*
 * Lets the user review payment amounts and print a DPJ26 form, for the record held in a
 * clsDPJ26Nav navigator. A caller must first call InitLookAndFeelAndSetValues, which sets the
 * action, loads the model list and fills the controls from the navigator. Saving goes through
 * StoreRecord: it checks the currency code and print type, checks the amounts against the tax due,
 * writes the controls back to the navigator, updates the record and prints. Two event handlers
 * keep the print type (mTipoImpresion) and the draft name (mNombreBorrador) in step with the combo
 * box and the check box, and ImprimePlanilla later reads both.
 */
using System;
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.DefGen;

namespace Der {
    public  class frmDPJ26Imprimir : frmPlanillaImprimir {
        /// <summary>
        /// Draft name passed to ImprimePlanilla. InitDefaultValues sets it to "DPJ26_BORRADOR", and
        /// the check box handler switches it only while "Definitiva" is selected.
        /// </summary>
        private string mNombreBorrador;
        #region Variables
        private System.ComponentModel.IContainer components = null;
        #endregion //Variables

        #region Constructores
        /// <summary>
        /// Stays null until InitLookAndFeelAndSetValues assigns it. The loading, saving and
        /// printing methods all dereference it.
        /// </summary>
        private clsDPJ26Nav insDPJ26;

        /// <summary>
        /// The handlers are attached after InitializeComponent, so the inherited controls already
        /// exist when they are wired.
        /// </summary>
        public frmDPJ26Imprimir()
            : base() {
            InitializeComponent();
            WriteFieldEvents();
            btnStore.KeyDown += new KeyEventHandler(this.CheckForSpecialKeys);
            chkBorradorSeniat.CheckedChanged += new EventHandler(chkBorradorSeniat_CheckedChanged);
            this.cmbTipoPruebaODefinitiva.SelectedValueChanged += new EventHandler(this.cmbTipoPruebaODefinitiva_SelectedValueChanged);

        }
        #endregion //Constructores

        #region Metodos Generados
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Moves or hides controls inherited from the base form. The hidden portion, settlement
        /// number and first-installment fields are still read and written by the navigator methods.
        /// </summary>
        private void InitializeComponent() {
            this.gbDatosDeclaracion.SuspendLayout();
            this.gbDatosDelContador.SuspendLayout();
            this.gbDatosRepLegal.SuspendLayout();
            this.gbDatosPlanillaDePago.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbDatosDelContador
            // 
            this.gbDatosDelContador.Location = new System.Drawing.Point(6, 139);
            // 
            // gbDatosRepLegal
            // 
            this.gbDatosRepLegal.Location = new System.Drawing.Point(6, 200);
            // 
            // lneImpuestoPorPagar
            // 
            this.lneImpuestoPorPagar.Size = new System.Drawing.Size(208, 16);
            // 
            // txtMontoEnCertificados
            // 
            this.txtMontoEnCertificados.Location = new System.Drawing.Point(152, 88);
            // 
            // lblMontoEnCertificados
            // 
            this.lblMontoEnCertificados.Location = new System.Drawing.Point(8, 88);
            // 
            // txtMontoEnBonos
            // 
            this.txtMontoEnBonos.Location = new System.Drawing.Point(152, 64);
            // 
            // lblMontoEnBonos
            // 
            this.lblMontoEnBonos.Location = new System.Drawing.Point(8, 64);
            // 
            // txtMontoEnEfectivo
            // 
            this.txtMontoEnEfectivo.Location = new System.Drawing.Point(152, 40);
            // 
            // lblMontoEnEfectivo
            // 
            this.lblMontoEnEfectivo.Location = new System.Drawing.Point(8, 40);
            // 
            // txtPorciones
            // 
            this.txtPorciones.Visible = false;
            // 
            // lblPorciones
            // 
            this.lblPorciones.Visible = false;
            // 
            // txtNumeroLiquidacion
            // 
            this.txtNumeroLiquidacion.Visible = false;
            // 
            // lblNumeroLiquidacion
            // 
            this.lblNumeroLiquidacion.Visible = false;
            // 
            // lblMonto1raCuota
            // 
            this.lblMonto1raCuota.Visible = false;
            // 
            // txtMontoPrimeraCuota
            // 
            this.txtMontoPrimeraCuota.Visible = false;
            // 
            // lblMontoBonosDPN
            // 
            this.lblMontoBonosDPN.Location = new System.Drawing.Point(384, 68);
            // 
            // txtMontoBonosDPN
            // 
            this.txtMontoBonosDPN.Location = new System.Drawing.Point(512, 66);
            // 
            // chkImprimirDistribucion
            // 
            this.chkImprimirDistribucion.AutoSize = false;
            this.chkImprimirDistribucion.Location = new System.Drawing.Point(427, 55);
            this.chkImprimirDistribucion.Size = new System.Drawing.Size(276, 17);
            // 
            // btnStore
            // 
            this.btnStore.Location = new System.Drawing.Point(487, 446);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(630, 446);
            // 
            // txtLastModified
            // 
            this.txtLastModified.Location = new System.Drawing.Point(6, 452);
            // 
            // lblLastModified
            // 
            this.lblLastModified.Location = new System.Drawing.Point(6, 436);
            // 
            // frmDPJ26Imprimir
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(724, 475);
            this.Name = "frmDPJ26Imprimir";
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
        #endregion //Metodos Generados

        #region Metodos Generados Override
        /// <summary>
        /// The width test here must match the one in StoreRecord. When AnchoColumnaMontos is above
        /// 13, the combo is filled from "MOD_"-prefixed files, and printing adds the same "MOD_"
        /// prefix back. The title uses mAction, so mAction must be set before this runs.
        /// </summary>
        protected override void InitDefaultValues() {
            base.InitDefaultValues();
            mNombreBorrador = "DPJ26_BORRADOR";
            this.Text = clsEMenusDelSistema.ToString(eMenusDelSistema.Definitiva) + " - " + LibCyretra.DefGen.LibEAccionSR.ToString(mAction);
            if (clsParametrosGeneralesActual.AnchoColumnaMontos > 13) {
                LibPlanilla.FillComboBoxWithIDFileNames(cmbModeloDeLaPlanilla, "MOD_"+clsDPJ26Nav.IDPrefix);
            } else {
                LibPlanilla.FillComboBoxWithIDFileNames(cmbModeloDeLaPlanilla, clsDPJ26Nav.IDPrefix);
            }

        }

        protected override void SetFormValuesFromNavigator() {

            lneAnoDeclaracion.Text = LibConvert.ToStr(insDPJ26.EjercicioHasta, "dd/MM/yyyy");
            this.txtNombreContador.Text = insDPJ26.NombreContador;
            mNombreContadorOriginal = insDPJ26.NombreContador;
            // The tax field starts as the zero prompt and is replaced below only when the amount
            // after compensation is positive. For example, 1500 shows as "1500.00" with two
            // decimals.
            lneImpuestoPorPagar.Text = LibBaseApi.PromptZero();
            txtMontoEnBonos.Text = LibConvert.ToStr(insDPJ26.MontoEnBonos);
            txtMontoEnCertificados.Text = LibConvert.ToStr(insDPJ26.MontoEnCertificados);
            txtMontoEnEfectivo.Text = LibConvert.ToStr(insDPJ26.MontoEnEfectivo);
            txtNumeroLiquidacion.Text = insDPJ26.NumeroLiquidacion;
            txtMontoEnChequeDeGerencia.Text = LibConvert.ToStr(insDPJ26.MontoEnChequeDeGerencia);
            txtMontoBonosDPN.Text = LibConvert.ToStr(insDPJ26.MontoBonosDPN);
            this.txtCiudadDePago.Text = insDPJ26.CiudadDePago;
            this.dtpFechaContador.Value = insDPJ26.FechaDePago;
            this.dtpFechaRL.Value = LibDate.EmptyDate();
            txtPorciones.Text = LibConvert.ToStr(insDPJ26.Porciones);

            
            // Contador details are filled only when a name is stored and a matching contador
            // record is found.
            if(insDPJ26.NombreContador != "" && insContador.SearchByFieldString(insContador.GetFN_Nombre(), insDPJ26.NombreContador, true)) {
                SetValuesOfContador(insContador);
            }
            if (insDPJ26.ImpuestoAPagarLuegoCompensacion > 0) {
                lneImpuestoPorPagar.Text = LibConvert.NumToString(insDPJ26.ImpuestoAPagarLuegoCompensacion, 2);
            }
            this.txtCiudadDePago.Text = insDPJ26.CiudadDePago;
            // Distribution printing is checked again every time the values are loaded.
            this.chkImprimirDistribucion.Checked = true;
        }

        protected override void SetNavigatorValuesFromForm() {
            // The model name is taken without the "MOD_" prefix, and StoreRecord adds it at print
            // time.
            mModeloPlanilla = LibPlanilla.SelectedElementInComboToModeloPlanilla(cmbModeloDeLaPlanilla, clsDPJ26Nav.IDPrefix);
            mHojaDeLaPlanilla = (LibCyretra.Reportes.eHojaDeLaPlanilla)new LibCyretra.Reportes.LibEHojaDeLaPlanilla().ToInt(LibBaseApi.SelectedElementInComboToStr(cmbHojaDeLaPlanilla));
            mTipoImpresion = (LibCyretra.Reportes.ePruebaODefinitiva)new LibCyretra.Reportes.LibEPruebaODefinitiva().ToInt(LibBaseApi.SelectedElementInComboToStr(cmbTipoPruebaODefinitiva));
            insDPJ26.NombreContador = this.txtNombreContador.Text;
            insDPJ26.FechaDePago = dtpFechaContador.Value;
            insDPJ26.MontoEnEfectivo = LibConvert.ToDec(txtMontoEnEfectivo.Text);
            insDPJ26.MontoEnBonos = LibConvert.ToDec(txtMontoEnBonos.Text);
            insDPJ26.MontoEnCertificados = LibConvert.ToDec(txtMontoEnCertificados.Text);
            insDPJ26.MontoEnChequeDeGerencia = LibConvert.ToDec(txtMontoEnChequeDeGerencia.Text);
            insDPJ26.MontoBonosDPN = LibConvert.ToDec(txtMontoBonosDPN.Text);
            insDPJ26.CiudadDePago = txtCiudadDePago.Text;
            insDPJ26.NumeroLiquidacion = txtNumeroLiquidacion.Text;
            // The portion count comes from a hidden text box, so the value loaded earlier is
            // written back unchanged.
            insDPJ26.Porciones = LibConvert.ToInt(txtPorciones.Text);
        }

        /// <summary>
        /// Only the Imprimir action is handled. Any other action shows a "not programmed" message.
        /// </summary>
        protected override bool StoreRecord(bool valStoreAndExit) {
            bool result = false;
            string mensaje = "";
            decimal impuesto = 0;

            switch (mAction) {
                case LibCyretra.DefGen.eAccionSR.Imprimir:
                    // With code "VEF", any print type may proceed. With "VEB", printing proceeds
                    // only when "Definitiva" is selected, and any other type shows an error. Any
                    // other currency code does nothing.
                    if ((insDPJ26.CodigoMoneda == "VEF") ||
                                    ((insDPJ26.CodigoMoneda == "VEB") && LibBaseApi.SelectedElementInComboToStr(cmbTipoPruebaODefinitiva)
                                    == LibCyretra.Reportes.LibEPruebaODefinitiva.ToString(LibCyretra.Reportes.ePruebaODefinitiva.Definitiva))) {
                        // A negative tax is not used, so the amounts are checked against 0. For
                        // example, -50 leaves impuesto at 0.
                        if (insDPJ26.ImpuestoAPagarLuegoCompensacion >= 0) {
                            impuesto = insDPJ26.ImpuestoAPagarLuegoCompensacion;
                        }
                        // When the amounts do not add up to the tax, nothing is saved and focus
                        // moves to the cash field for correction.
                        if (LaSumaDeLosMontosCoincideConMontoAPagar(impuesto)) {
                            // The controls are copied into the navigator before UpdateRecord, so
                            // the stored record holds the edited amounts.
                            SetNavigatorValuesFromForm();
                            if (insDPJ26.UpdateRecord(eAccionSR.UpdateAndInstruction, ref mensaje)) {
                                if (clsParametrosGeneralesActual.AnchoColumnaMontos > 13) {
                                    insDPJ26.ImprimePlanilla("MOD_" + mModeloPlanilla, mTipoImpresion, mHojaDeLaPlanilla, this.dtpFechaRL.Value, this.dtpFechaContador.Value, chkImprimirDistribucion.Checked, mNombreBorrador);
                                } else {
                                    insDPJ26.ImprimePlanilla(mModeloPlanilla, mTipoImpresion, mHojaDeLaPlanilla, this.dtpFechaRL.Value, this.dtpFechaContador.Value, chkImprimirDistribucion.Checked, mNombreBorrador);
                                }
                                // The dialog closes only after a successful update; otherwise the
                                // error is shown and the dialog stays open.
                                Close();
                            } else {
                                LibMsg.Error(mensaje);
                            }
                        } else {
                            txtMontoEnEfectivo.Focus();
                        }
                    } else if (insDPJ26.CodigoMoneda == "VEB") {
                        LibMsg.Error("Esta planilla se encuentra en una moneda que no es la vigente a la fecha de hoy, por lo tanto solo podrá imprimir el borrador de esta planilla.");
                    }
                    break;
                default:
                    LibMsg.PM("Falta Programarlo para esta acción");
                    break;

            }
            return result;
        }
        #endregion //Metodos Generados Override

        #region Metodos

        /// <summary>
        /// Sets mAction before InitDefaultValues, because the title depends on it. A null navigator
        /// is replaced by a new empty one. Returns whether the record can be chosen for
        /// ImprimirPlanilla.
        /// </summary>
        public bool InitLookAndFeelAndSetValues(LibCyretra.DefGen.eAccionSR valAccion, clsDPJ26Nav valDpj26, Form refCallingForm) {
            bool result = true;
            mAction = valAccion;
            InitDefaultValues();
            mCallingForm = refCallingForm;

            if (valDpj26 == null) {
                valDpj26 = new clsDPJ26Nav();
            }
            insDPJ26 = valDpj26;

            SetFormValuesFromNavigator();
            result = insDPJ26.CanBeChoosen(eAccionSR.ImprimirPlanilla, true);

            return result;
        }

        /// <summary>
        /// The draft name changes only while "Definitiva" is selected. Under any other type, the
        /// last name stays in effect.
        /// </summary>
        protected override void chkBorradorSeniat_CheckedChanged(object sender, EventArgs e) {
            if (LibCyretra.Base.LibBaseApi.SelectedElementInComboToStr(cmbTipoPruebaODefinitiva) == LibCyretra.Reportes.LibEPruebaODefinitiva.ToString(LibCyretra.Reportes.ePruebaODefinitiva.Definitiva)) {
                if (chkBorradorSeniat.Checked) {
                    mNombreBorrador = "DPJ26_BORRADOR_SENIAT";
                } else {
                    mNombreBorrador = "DPJ26_BORRADOR";
                }
            }
        }

        /// <summary>
        /// Recomputes mTipoImpresion from the combo and enables the SENIAT draft check box only for
        /// "Definitiva". Its checked state is not cleared when it is disabled. Any exception is
        /// shown through LibError instead of propagating.
        /// </summary>
        private void cmbTipoPruebaODefinitiva_SelectedValueChanged(object sender, EventArgs e) {
            try {
                mTipoImpresion = (LibCyretra.Reportes.ePruebaODefinitiva)new LibCyretra.Reportes.LibEPruebaODefinitiva().ToInt(LibBaseApi.SelectedElementInComboToStr(cmbTipoPruebaODefinitiva));
                chkBorradorSeniat.Enabled = false;
                if (mTipoImpresion == LibCyretra.Reportes.ePruebaODefinitiva.Definitiva) {
                    chkBorradorSeniat.Enabled = true;
                }
            } catch (Exception ex) {
                LibError.Show(ex);
            }
        }
        #endregion

    }
}
