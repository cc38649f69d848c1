/*
 * A print form for a DPN25 payment sheet that extends frmPlanillaImprimir and works on one
 * clsDPN25Nav record. InitLookAndFeelAndSetValues sets the action, loads the defaults and the list
 * of sheet models, and then copies the record's values into the form. When the number of portions
 * changes, the form recalculates the amount owed per portion and resets the payment fields.
 * StoreRecord checks the currency, the payment total and the portions. It then writes the form
 * back into the record, updates it, prints the sheet and closes the form. The record, the
 * per-portion amount and the last used portion count are shared by these methods.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LibCyretra.DefGen;
using LibCyretra.Reportes;

namespace Der {
    public class frmDPN25Imprimir : frmPlanillaImprimir {
        #region Variables

        private System.ComponentModel.IContainer components;

        #endregion //Variables
        #region Variables de Controles y Datos

        /// <summary>
        /// Navigator record that the form reads from and writes to. It is assigned only in
        /// InitLookAndFeelAndSetValues, so that method must run before any handler that uses it.
        /// </summary>
        private clsDPN25Nav insDPN25;
        /// <summary>
        /// Amount owed for the portion being paid. When the tax does not divide evenly, this
        /// portion also carries the remainder. The value is passed to the payment-total check and
        /// to ImprimePlanilla.
        /// </summary>
        private decimal mMontoAPagarPorPorcion;
        private System.Windows.Forms.Label lblMontoDeLaPorcion;
        private System.Windows.Forms.Label lneMtoDelaPorcion;
        /// <summary>
        /// Portion count behind the current value of mMontoAPagarPorPorcion.
        /// CalculaMontoApagarSegunPorciones does nothing while the requested count equals this
        /// value.
        /// </summary>
        private int mNroPorcionesAnt;
        /// <summary>
        /// Report name passed to ImprimePlanilla. It is changed only by the SENIAT draft checkbox
        /// while the print type is PreliminarODevolucion.
        /// </summary>
        private string mNombreBorrador;

        #endregion //Variables de Controles y Datos
        #region Constructores y Destructor

        /// <summary>
        /// Wires the handlers the base designer does not provide. Portion validation runs when
        /// txtPorciones loses focus, btnStore gets the special-key handling, and changing the print
        /// type toggles the SENIAT draft checkbox.
        /// </summary>
        public frmDPN25Imprimir() {
            InitializeComponent();
            WriteFieldEvents();
            txtPorciones.Validating += new System.ComponentModel.CancelEventHandler(txtPorciones_Validating);
            btnStore.KeyDown += new KeyEventHandler(CheckForSpecialKeys);
            cmbTipoPruebaODefinitiva.SelectedValueChanged += new EventHandler(cmbTipoPruebaODefinitiva_SelectedValueChanged);
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion //Constructores y Destructor
        #region FuncionesReadOnly

        /// <summary>
        /// Adjusts the controls inherited from the base form and adds the per-portion amount label
        /// pair to the payment group. Each SetChildIndex(…, 0) call moves a control to the front,
        /// so the last control moved ends up on top of the z-order.
        /// </summary>
        private void InitializeComponent() {
            lneMtoDelaPorcion = new System.Windows.Forms.Label();
            lblMontoDeLaPorcion = new System.Windows.Forms.Label();
            gbDatosDeclaracion.SuspendLayout();
            gbDatosDelContador.SuspendLayout();
            gbDatosRepLegal.SuspendLayout();
            gbDatosPlanillaDePago.SuspendLayout();
            base.SuspendLayout();
            // 
            // lblTipoPruebaODefinitiva
            // 
            lblTipoPruebaODefinitiva.Name = "lblTipoPruebaODefinitiva";
            // 
            // lblHojaDeLaPlanilla
            // 
            lblHojaDeLaPlanilla.Name = "lblHojaDeLaPlanilla";
            // 
            // lblModeloDeLaPlanilla
            // 
            lblModeloDeLaPlanilla.Name = "lblModeloDeLaPlanilla";
            // 
            // cmbTipoPruebaODefinitiva
            // 
            cmbTipoPruebaODefinitiva.Name = "cmbTipoPruebaODefinitiva";
            // 
            // cmbHojaDeLaPlanilla
            // 
            cmbHojaDeLaPlanilla.Name = "cmbHojaDeLaPlanilla";
            // 
            // cmbModeloDeLaPlanilla
            // 
            cmbModeloDeLaPlanilla.Name = "cmbModeloDeLaPlanilla";
            // 
            // gbDatosDeclaracion
            // 
            gbDatosDeclaracion.Name = "gbDatosDeclaracion";
            // 
            // lneAnoDeclaracion
            // 
            lneAnoDeclaracion.Name = "lneAnoDeclaracion";
            lneAnoDeclaracion.TabIndex = 0;
            // 
            // lneContribuyenteRifYNombre
            // 
            lneContribuyenteRifYNombre.Name = "lneContribuyenteRifYNombre";
            // 
            // lblFechaHasta
            // 
            lblFechaHasta.Name = "lblFechaHasta";
            // 
            // gbDatosDelContador
            // 
            gbDatosDelContador.Name = "gbDatosDelContador";
            // 
            // txtNombreContador
            // 
            txtNombreContador.Name = "txtNombreContador";
            txtNombreContador.TabIndex = 0;
            // 
            // gbDatosRepLegal
            // 
            gbDatosRepLegal.Name = "gbDatosRepLegal";
            // 
            // txtLugarRL
            // 
            txtLugarRL.Name = "txtLugarRL";
            txtLugarRL.TabIndex = 1;
            // 
            // dtpFechaRL
            // 
            dtpFechaRL.Name = "dtpFechaRL";
            dtpFechaRL.TabIndex = 0;
            // 
            // gbDatosPlanillaDePago
            // 
            gbDatosPlanillaDePago.Controls.Add(this.lblMontoDeLaPorcion);
            gbDatosPlanillaDePago.Controls.Add(this.lneMtoDelaPorcion);
            gbDatosPlanillaDePago.Name = "gbDatosPlanillaDePago";
            gbDatosPlanillaDePago.Controls.SetChildIndex(lblMontoBonosDPN, 0);
            gbDatosPlanillaDePago.Controls.SetChildIndex(txtMontoBonosDPN, 0);
            gbDatosPlanillaDePago.Controls.SetChildIndex(this.lneMtoDelaPorcion, 0);
            gbDatosPlanillaDePago.Controls.SetChildIndex(this.lblMontoDeLaPorcion, 0);
            gbDatosPlanillaDePago.Controls.SetChildIndex(lblNumeroLiquidacion, 0);
            gbDatosPlanillaDePago.Controls.SetChildIndex(txtNumeroLiquidacion, 0);
            gbDatosPlanillaDePago.Controls.SetChildIndex(lblPorciones, 0);
            gbDatosPlanillaDePago.Controls.SetChildIndex(txtPorciones, 0);
            gbDatosPlanillaDePago.Controls.SetChildIndex(lblMontoEnEfectivo, 0);
            gbDatosPlanillaDePago.Controls.SetChildIndex(txtMontoEnEfectivo, 0);
            gbDatosPlanillaDePago.Controls.SetChildIndex(lblMontoEnChequeDeGerencia, 0);
            gbDatosPlanillaDePago.Controls.SetChildIndex(txtMontoEnChequeDeGerencia, 0);
            gbDatosPlanillaDePago.Controls.SetChildIndex(lblMontoEnBonos, 0);
            gbDatosPlanillaDePago.Controls.SetChildIndex(txtMontoEnBonos, 0);
            gbDatosPlanillaDePago.Controls.SetChildIndex(lblMontoEnCertificados, 0);
            gbDatosPlanillaDePago.Controls.SetChildIndex(txtMontoEnCertificados, 0);
            gbDatosPlanillaDePago.Controls.SetChildIndex(lblCiudadDePago, 0);
            gbDatosPlanillaDePago.Controls.SetChildIndex(txtCiudadDePago, 0);
            gbDatosPlanillaDePago.Controls.SetChildIndex(lneImpuestoPorPagar, 0);
            gbDatosPlanillaDePago.Controls.SetChildIndex(lblMonto1raCuota, 0);
            gbDatosPlanillaDePago.Controls.SetChildIndex(txtMontoPrimeraCuota, 0);
            // 
            // lneImpuestoPorPagar
            // 
            lneImpuestoPorPagar.Name = "lneImpuestoPorPagar";
            lneImpuestoPorPagar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCiudadDePago
            // 
            txtCiudadDePago.Name = "txtCiudadDePago";
            txtCiudadDePago.TabIndex = 3;
            // 
            // lblCiudadDePago
            // 
            lblCiudadDePago.Name = "lblCiudadDePago";
            // 
            // txtMontoEnCertificados
            // 
            txtMontoEnCertificados.Location = new System.Drawing.Point(152, 88);
            txtMontoEnCertificados.Name = "txtMontoEnCertificados";
            txtMontoEnCertificados.TabIndex = 2;
            // 
            // lblMontoEnCertificados
            // 
            lblMontoEnCertificados.Location = new System.Drawing.Point(8, 88);
            lblMontoEnCertificados.Name = "lblMontoEnCertificados";
            // 
            // txtMontoEnBonos
            // 
            txtMontoEnBonos.Location = new System.Drawing.Point(152, 64);
            txtMontoEnBonos.Name = "txtMontoEnBonos";
            txtMontoEnBonos.TabIndex = 1;
            // 
            // lblMontoEnBonos
            // 
            lblMontoEnBonos.Location = new System.Drawing.Point(8, 64);
            lblMontoEnBonos.Name = "lblMontoEnBonos";
            // 
            // txtMontoEnChequeDeGerencia
            // 
            txtMontoEnChequeDeGerencia.Location = new System.Drawing.Point(512, 64);
            txtMontoEnChequeDeGerencia.Name = "txtMontoEnChequeDeGerencia";
            txtMontoEnChequeDeGerencia.TabIndex = 5;
            // 
            // lblMontoEnChequeDeGerencia
            // 
            lblMontoEnChequeDeGerencia.Location = new System.Drawing.Point(384, 64);
            lblMontoEnChequeDeGerencia.Name = "lblMontoEnChequeDeGerencia";
            // 
            // txtMontoEnEfectivo
            // 
            txtMontoEnEfectivo.Location = new System.Drawing.Point(152, 40);
            txtMontoEnEfectivo.Name = "txtMontoEnEfectivo";
            txtMontoEnEfectivo.TabIndex = 0;
            // 
            // lblMontoEnEfectivo
            // 
            lblMontoEnEfectivo.Location = new System.Drawing.Point(8, 40);
            lblMontoEnEfectivo.Name = "lblMontoEnEfectivo";
            // 
            // txtPorciones
            // 
            txtPorciones.Location = new System.Drawing.Point(512, 40);
            txtPorciones.Name = "txtPorciones";
            txtPorciones.Size = new System.Drawing.Size(64, 20);
            txtPorciones.TabIndex = 4;
            // 
            // lblPorciones
            // 
            lblPorciones.Location = new System.Drawing.Point(384, 40);
            lblPorciones.Name = "lblPorciones";
            // 
            // txtNumeroLiquidacion
            // 
            txtNumeroLiquidacion.Name = "txtNumeroLiquidacion";
            txtNumeroLiquidacion.Visible = false;
            // 
            // lblNumeroLiquidacion
            // 
            lblNumeroLiquidacion.Name = "lblNumeroLiquidacion";
            lblNumeroLiquidacion.Visible = false;
            // 
            // lblMonto1raCuota
            // 
            lblMonto1raCuota.Name = "lblMonto1raCuota";
            lblMonto1raCuota.Visible = false;
            // 
            // txtMontoPrimeraCuota
            // 
            txtMontoPrimeraCuota.Name = "txtMontoPrimeraCuota";
            txtMontoPrimeraCuota.Visible = false;
            // 
            // lblMontoBonosDPN
            // 
            lblMontoBonosDPN.Location = new System.Drawing.Point(384, 88);
            lblMontoBonosDPN.Name = "lblMontoBonosDPN";
            lblMontoBonosDPN.Size = new System.Drawing.Size(128, 16);
            // 
            // txtMontoBonosDPN
            // 
            txtMontoBonosDPN.Location = new System.Drawing.Point(512, 88);
            txtMontoBonosDPN.Name = "txtMontoBonosDPN";
            txtMontoBonosDPN.Size = new System.Drawing.Size(184, 20);
            txtMontoBonosDPN.TabIndex = 6;
            // 
            // lblFechaContador
            // 
            lblFechaContador.Name = "lblFechaDePago";
            // 
            // lneNotaDeFechas
            // 
            lneNotaDeFechas.Name = "lneNotaDeFechas";
            // 
            // dtpFechaContador
            // 
            dtpFechaContador.Location = new System.Drawing.Point(448, 16);
            dtpFechaContador.Name = "dtpFechaContador";
            // 
            // btnStore
            // 
            btnStore.Name = "btnStore";
            btnStore.TabIndex = 3;
            // 
            // btnExit
            // 
            btnExit.Name = "btnExit";
            btnExit.TabIndex = 4;
            // 
            // txtLastModified
            // 
            txtLastModified.Name = "txtLastModified";
            // 
            // lblLastModified
            // 
            lblLastModified.Name = "lblLastModified";
            // 
            // lneMtoDelaPorcion
            // 
            lneMtoDelaPorcion.ForeColor = System.Drawing.Color.DarkGoldenrod;
            lneMtoDelaPorcion.Location = new System.Drawing.Point(520, 16);
            lneMtoDelaPorcion.Name = "lneMtoDelaPorcion";
            lneMtoDelaPorcion.Size = new System.Drawing.Size(168, 16);
            lneMtoDelaPorcion.TabIndex = 122;
            lneMtoDelaPorcion.Text = "lneMontoDeLaPorcion";
            lneMtoDelaPorcion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMontoDeLaPorcion
            // 
            lblMontoDeLaPorcion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblMontoDeLaPorcion.ForeColor = System.Drawing.Color.Navy;
            lblMontoDeLaPorcion.Location = new System.Drawing.Point(384, 16);
            lblMontoDeLaPorcion.Name = "lblMontoDeLaPorcion";
            lblMontoDeLaPorcion.Size = new System.Drawing.Size(128, 23);
            lblMontoDeLaPorcion.TabIndex = 121;
            lblMontoDeLaPorcion.Text = "Monto de la Porción";
            // 
            // frmDPN25Imprimir
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(752, 472);
            this.Name = "frmDPN25Imprimir";
            gbDatosDeclaracion.ResumeLayout(false);
            gbDatosDelContador.ResumeLayout(false);
            gbDatosRepLegal.ResumeLayout(false);
            gbDatosPlanillaDePago.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion FuncionesReadOnly
        #region Funciones Públicas

        protected override void InitDefaultValues() {
            base.InitDefaultValues();
            mNombreBorrador = "DPN25_BORRADOR";
            // The title depends on mAction, so mAction must be set before this method runs, as
            // InitLookAndFeelAndSetValues does.
            this.Text = clsEMenusDelSistema.ToString(eMenusDelSistema.Definitiva) + " - "+ LibCyretra.DefGen.LibEAccionSR.ToString(mAction);
            if (clsCompaniaActual.ResidenteSN) {
                // For resident companies, an amount column wider than 13 selects the sheet models
                // whose file names start with "MOD_". Non-resident companies always use DPNNR25.
                if (clsParametrosGeneralesActual.AnchoColumnaMontos > 13) {
                    LibPlanilla.FillComboBoxWithIDFileNames(cmbModeloDeLaPlanilla, "MOD_" + "DPNR25");
                } else {
                    LibPlanilla.FillComboBoxWithIDFileNames(cmbModeloDeLaPlanilla, "DPNR25");
                }
            } else {
                LibPlanilla.FillComboBoxWithIDFileNames(cmbModeloDeLaPlanilla, "DPNNR25");
            }
        }

        protected override void SetFormValuesFromNavigator() {
            decimal fMontoAPagarPorPorcion = 0;
            lneAnoDeclaracion.Text = LibCyretra.Base.LibConvert.ToStr(insDPN25.EjercicioHasta, "dd/MM/yyyy");
            txtNombreContador.Text = insDPN25.NombreContador;
            mNombreContadorOriginal = insDPN25.NombreContador;
            
            // Both amounts start as the prompt-zero text and are replaced only when the tax after
            // compensation is positive.
            lneImpuestoPorPagar.Text = LibCyretra.Base.LibBaseApi.PromptZero();
            lneMtoDelaPorcion.Text = LibCyretra.Base.LibBaseApi.PromptZero();
            txtMontoEnBonos.Text = LibCyretra.Base.LibConvert.ToStr(insDPN25.MontoEnBonos);
            txtMontoEnCertificados.Text = LibCyretra.Base.LibConvert.ToStr(insDPN25.MontoEnCertificados);
            txtMontoEnEfectivo.Text = LibCyretra.Base.LibConvert.ToStr(insDPN25.MontoEnEfectivo);
            txtNumeroLiquidacion.Text = insDPN25.NumeroLiquidacion;
            txtCiudadDePago.Text = insDPN25.CiudadDePago;
            dtpFechaContador.Value = insDPN25.FechaDePago;
            txtPorciones.Text = LibCyretra.Base.LibConvert.ToStr(insDPN25.Porciones);
            txtMontoEnChequeDeGerencia.Text = LibCyretra.Base.LibConvert.ToStr(insDPN25.MontoChequeGerencia);
            txtMontoBonosDPN.Text = LibCyretra.Base.LibConvert.ToStr(insDPN25.MontoBonosDPN);

            dtpFechaRL.Value = LibCyretra.Base.LibDate.EmptyDate();
            
            // Contador details are looked up only when the record has a contador name.
            if (insDPN25.NombreContador != "") {
                if (insContador.SearchByFieldString(insContador.GetFN_Nombre(), insDPN25.NombreContador, true)) {
                    SetValuesOfContador(insContador);
                }
            }

            txtCiudadDePago.Text = insDPN25.CiudadDePago;
            mNroPorcionesAnt = insDPN25.Porciones;
            
            if (insDPN25.ImpuestoAPagarLuegoCompensacionC47 > 0) {
                lneImpuestoPorPagar.Text = LibCyretra.Base.LibConvert.NumToString(insDPN25.ImpuestoAPagarLuegoCompensacionC47, 2);
                if (mNroPorcionesAnt != 0) {
                    // Splits the tax into whole-unit portions and puts the remainder on this
                    // portion. For example, a tax of 1000 in 3 portions gives 333 per portion, and
                    // this portion gets 333 + 1000 − 999 = 334. With zero portions the whole tax
                    // is used.
                    fMontoAPagarPorPorcion = LibCyretra.Base.LibMath.TruncToNDecimals((LibCyretra.Base.LibMath.Abs(insDPN25.ImpuestoAPagarLuegoCompensacionC47 / mNroPorcionesAnt)), 0);
                    mMontoAPagarPorPorcion = fMontoAPagarPorPorcion + insDPN25.ImpuestoAPagarLuegoCompensacionC47 - (fMontoAPagarPorPorcion * insDPN25.Porciones);
                } else {
                    mMontoAPagarPorPorcion = insDPN25.ImpuestoAPagarLuegoCompensacionC47;
                }
                lneMtoDelaPorcion.Text = LibCyretra.Base.LibConvert.ToStr(mMontoAPagarPorPorcion);
            }
            chkImprimirDistribucion.Checked = true;
        }

        protected override void SetNavigatorValuesFromForm() {
            if (clsCompaniaActual.ResidenteSN) {
                // The combo holds the base model name. StoreRecord adds the "MOD_" prefix at print
                // time when the amount column is wider than 13.
                mModeloPlanilla = LibPlanilla.SelectedElementInComboToModeloPlanilla(cmbModeloDeLaPlanilla, "DPNR25");
            } else {
                mModeloPlanilla = LibPlanilla.SelectedElementInComboToModeloPlanilla(cmbModeloDeLaPlanilla, "DPNNR25");
            }
            // The sheet page and print type are parsed from the text selected in each combo.
            mHojaDeLaPlanilla = (eHojaDeLaPlanilla)(new LibEHojaDeLaPlanilla()).ToInt(LibCyretra.Base.LibBaseApi.SelectedElementInComboToStr(cmbHojaDeLaPlanilla));
            mTipoImpresion = (ePruebaODefinitiva)(new LibEPruebaODefinitiva()).ToInt(LibCyretra.Base.LibBaseApi.SelectedElementInComboToStr(cmbTipoPruebaODefinitiva));
            insDPN25.NombreContador = txtNombreContador.Text;
            insDPN25.MontoEnEfectivo = LibCyretra.Base.LibConvert.ToDec(txtMontoEnEfectivo.Text);
            insDPN25.MontoEnBonos = LibCyretra.Base.LibConvert.ToDec(txtMontoEnBonos.Text);
            insDPN25.MontoEnCertificados = LibCyretra.Base.LibConvert.ToDec(txtMontoEnCertificados.Text);
            insDPN25.CiudadDePago = txtCiudadDePago.Text;
            insDPN25.NumeroLiquidacion = txtNumeroLiquidacion.Text;
            insDPN25.Porciones = LibCyretra.Base.LibConvert.ToInt(txtPorciones.Text);
            insDPN25.MontoChequeGerencia = LibCyretra.Base.LibConvert.ToDec(txtMontoEnChequeDeGerencia.Text);
            insDPN25.MontoBonosDPN = LibCyretra.Base.LibConvert.ToDec(txtMontoBonosDPN.Text);
            insDPN25.FechaDePago = dtpFechaContador.Value;
        }
        /// <summary>
        /// Only the Imprimir action is handled. fResult stays false on every path, and after
        /// printing the form closes itself.
        /// </summary>
        protected override bool StoreRecord(bool valStoreAndExit) {
            bool fResult = false;
            string mResultMessage = null;
            switch (mAction) {
                case eAccionSR.Imprimir:
                    // VEF sheets can always be printed. VEB sheets can be printed only as
                    // PreliminarODevolucion. Any other VEB print type shows an error, and any
                    // other currency does nothing.
                    if ((insDPN25.CodigoMoneda == "VEF") || (insDPN25.CodigoMoneda == "VEB" && LibCyretra.Base.LibBaseApi.SelectedElementInComboToStr(cmbTipoPruebaODefinitiva) == LibCyretra.Reportes.LibEPruebaODefinitiva.ToString(LibCyretra.Reportes.ePruebaODefinitiva.PreliminarODevolucion))) {
                        // Both checks must pass before anything is saved. If either fails, focus
                        // goes back to the portions box.
                        if ((LaSumaDeLosMontosCoincideConMontoAPagar(mMontoAPagarPorPorcion)) && (LaPorcionEsValida())) {
                            // Form values are copied into the record before UpdateRecord, so the
                            // printed sheet matches the stored data.
                            SetNavigatorValuesFromForm();
                            if (insDPN25.UpdateRecord(eAccionSR.Actualizar, ref mResultMessage)) {
                                // The print model name gets the "MOD_" prefix when the amount
                                // column is wider than 13.
                                if (clsParametrosGeneralesActual.AnchoColumnaMontos > 13) {
                                    insDPN25.ImprimePlanilla("MOD_" + mModeloPlanilla, mTipoImpresion, mHojaDeLaPlanilla, dtpFechaRL.Value, mMontoAPagarPorPorcion, chkImprimirDistribucion.Checked, mNombreBorrador);
                                } else {
                                    insDPN25.ImprimePlanilla(mModeloPlanilla, mTipoImpresion, mHojaDeLaPlanilla, dtpFechaRL.Value, mMontoAPagarPorPorcion, chkImprimirDistribucion.Checked, mNombreBorrador);
                                }
                                // The form closes only after a successful update; otherwise the
                                // error is shown and the form stays open.
                                Close();
                            } else {
                                LibCyretra.Base.LibMsg.ValidationError(this, mResultMessage, insDPN25.MessageName());
                            }
                        } else {
                            txtPorciones.Focus();
                        }
                    } else if (insDPN25.CodigoMoneda == "VEB") {
                        LibCyretra.Base.LibMsg.Error("Esta planilla se encuentra en una moneda que no es la vigente a la fecha de hoy, por lo tanto solo podrá imprimir el borrador de esta planilla.");
                    }
                    break;
                default:
                    LibCyretra.Base.LibMsg.PM("Falta Programarlo para esta acción");
                    break;
            }
            return fResult;
        }

        /// <summary>
        /// The action is set before InitDefaultValues because the title uses it. A null navigator
        /// is replaced by a new, empty clsDPN25Nav. The return value reports whether the record can
        /// be chosen for printing.
        /// </summary>
        public bool InitLookAndFeelAndSetValues(LibCyretra.DefGen.eAccionSR valAccion, clsDPN25Nav valDPN25, System.Windows.Forms.Form refCallingForm) {
            bool fResult = true;
            mAction = valAccion;
            InitDefaultValues();
            mCallingForm = refCallingForm;
            if (valDPN25 == null) {
                valDPN25 = new clsDPN25Nav();
            }
            insDPN25 = valDPN25;
            SetFormValuesFromNavigator();
            fResult = insDPN25.CanBeChoosen(eAccionSR.Imprimir, true);
            return fResult;
        }
        #endregion //Funciones Públicas

        #region Funciones Privadas

        /// <summary>
        /// Runs on leaving the portions box. The validation result is not used to cancel the focus
        /// change. Any exception is shown to the user.
        /// </summary>
        private void txtPorciones_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            try {
                LaPorcionEsValida();
            } catch (Exception fEx) {
                LibCyretra.Base.LibError.Show(fEx);
            }
        }

        /// <summary>
        /// Recalculates only when the portion count differs from the last one used. For 2 or more
        /// portions, each portion gets the truncated whole-unit share, and the last gets the tax
        /// minus the other shares: 1000 over 3 gives 333 × 2 = 666, leaving 334. With 1 or fewer
        /// portions the whole tax is used. The cash field receives the new amount, and the other
        /// payment fields are cleared.
        /// </summary>
        private void CalculaMontoApagarSegunPorciones(int valPorciones) {
            decimal fMontoAPagarPorPorcion = 0;
            decimal fMontoAPagarADividir = 0;
            if (mNroPorcionesAnt != valPorciones) {
                if (valPorciones > 1) {
                    fMontoAPagarPorPorcion = LibCyretra.Base.LibMath.TruncToNDecimals((LibCyretra.Base.LibMath.Abs(insDPN25.ImpuestoAPagarLuegoCompensacionC47 / valPorciones)), 0);
                    fMontoAPagarADividir = fMontoAPagarPorPorcion * (valPorciones - 1);
                    mMontoAPagarPorPorcion = insDPN25.ImpuestoAPagarLuegoCompensacionC47 - fMontoAPagarADividir;
                } else {
                    mMontoAPagarPorPorcion = insDPN25.ImpuestoAPagarLuegoCompensacionC47;
                }
                lneMtoDelaPorcion.Text = LibCyretra.Base.LibConvert.ToStr(mMontoAPagarPorPorcion);
                txtMontoEnEfectivo.Text = LibCyretra.Base.LibConvert.ToStr(mMontoAPagarPorPorcion);
                txtMontoEnBonos.Text = "";
                txtMontoEnCertificados.Text = "";
                txtMontoEnChequeDeGerencia.Text = "";
                txtMontoBonosDPN.Text = "";
                mNroPorcionesAnt = valPorciones;
            }
        }

        /// <summary>
        /// The portion count is validated only when the print type is not PreliminarODevolucion.
        /// Values outside 1..3, including text that converts to 0, raise an alert and return false.
        /// A valid value triggers the recalculation. Preliminary prints always pass without
        /// recalculating.
        /// </summary>
        private bool LaPorcionEsValida() {
            bool fResult = false;
            int pntPorciones = LibCyretra.Base.LibConvert.ToInt(txtPorciones.Text);
            mTipoImpresion = (ePruebaODefinitiva)(new LibEPruebaODefinitiva()).ToInt(LibCyretra.Base.LibBaseApi.SelectedElementInComboToStr(cmbTipoPruebaODefinitiva));
            if (mTipoImpresion != ePruebaODefinitiva.PreliminarODevolucion) {
                if (pntPorciones < 1 || pntPorciones > 3) {
                    LibCyretra.Base.LibMsg.Alert("Las Porciones deberian estar entre 1 y 3", "ADVERTENCIA");
                    txtPorciones.Focus();
                } else {
                    CalculaMontoApagarSegunPorciones(pntPorciones);
                    fResult = true;
                }
            } else {
                fResult = true;
            }
            return fResult;
        }
        /// <summary>
        /// The draft report name changes only while PreliminarODevolucion is selected. It keeps its
        /// last value after the print type changes.
        /// </summary>
        protected override void chkBorradorSeniat_CheckedChanged(object sender, EventArgs e) {
            if (LibCyretra.Base.LibBaseApi.SelectedElementInComboToStr(cmbTipoPruebaODefinitiva) == LibCyretra.Reportes.LibEPruebaODefinitiva.ToString(LibCyretra.Reportes.ePruebaODefinitiva.PreliminarODevolucion)) {
                if (chkBorradorSeniat.Checked) {
                    mNombreBorrador = "DPN25_BORRADOR_SENIAT";
                } else {
                    mNombreBorrador = "DPN25_BORRADOR";
                }
            }
        }
        /// <summary>
        /// The SENIAT draft checkbox is enabled only for PreliminarODevolucion. It is disabled for
        /// every other print type and whenever the selection cannot be parsed.
        /// </summary>
        private void cmbTipoPruebaODefinitiva_SelectedValueChanged(object sender, EventArgs e) {
            try {
                mTipoImpresion = (ePruebaODefinitiva)(new LibEPruebaODefinitiva()).ToInt(LibCyretra.Base.LibBaseApi.SelectedElementInComboToStr(cmbTipoPruebaODefinitiva));
                chkBorradorSeniat.Enabled = false;
                if (mTipoImpresion == ePruebaODefinitiva.PreliminarODevolucion) {
                    chkBorradorSeniat.Enabled = true;
                }
            } catch (Exception fEx) {
                LibCyretra.Base.LibError.Show(fEx);
            }
        }
        #endregion //Funciones Privadas
    } //End of class frmDPN25Imprimir

} //End of namespace Der
