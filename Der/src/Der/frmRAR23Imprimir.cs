/*
 * A Windows Forms dialog, derived from frmPlanillaImprimir, that shows a clsRar23Nav record,
 * collects payment-form data and prints it. The caller runs InitLookAndFeelAndSetValues, which
 * fills the controls from the navigator. When the user stores with the Imprimir action,
 * StoreRecord recomputes the first-installment amount and checks it against the entered amounts.
 * It then copies the controls back into the navigator, saves, prints and closes. The portions box
 * accepts values from 1 to 3, and each valid change recomputes the installment.
 */
using System;
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Reportes;
namespace Der {
    public class frmRar23Imprimir : frmPlanillaImprimir {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.DateTimePicker dtpFechaDesdeRar;
        private System.Windows.Forms.Label lbAl;
        private System.Windows.Forms.Label lblFechaPlanillaDePago;
        private System.Windows.Forms.DateTimePicker dtpFechaPlanillaDePago;
        /// <summary>
        /// Navigator that feeds and receives the form's values; it is null until
        /// InitLookAndFeelAndSetValues assigns it.
        /// </summary>
        clsRar23Nav insRar23;

        public frmRar23Imprimir()
            : base() {
            InitializeComponent();
            // Runs after InitializeComponent so the inherited controls exist before their events
            // are wired.
            WriteFieldEvents();
            this.txtPorciones.Validating += new System.ComponentModel.CancelEventHandler(this.txtPorciones_Validating);
        }
        /// <summary> 
        /// Libere los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose( bool disposing ) {
            if( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtpFechaDesdeRar = new System.Windows.Forms.DateTimePicker();
            this.lbAl = new System.Windows.Forms.Label();
            this.lblFechaPlanillaDePago = new System.Windows.Forms.Label();
            this.dtpFechaPlanillaDePago = new System.Windows.Forms.DateTimePicker();
            this.gbDatosDeclaracion.SuspendLayout();
            this.gbDatosDelContador.SuspendLayout();
            this.gbDatosRepLegal.SuspendLayout();
            this.gbDatosPlanillaDePago.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbDatosDeclaracion
            // 
            this.gbDatosDeclaracion.Controls.Add(this.dtpFechaDesdeRar);
            this.gbDatosDeclaracion.Controls.Add(this.lbAl);
            this.gbDatosDeclaracion.Size = new System.Drawing.Size(712, 60);
            this.gbDatosDeclaracion.Controls.SetChildIndex(this.lbAl, 0);
            this.gbDatosDeclaracion.Controls.SetChildIndex(this.lneAnoDeclaracion, 0);
            this.gbDatosDeclaracion.Controls.SetChildIndex(this.dtpFechaDesdeRar, 0);
            this.gbDatosDeclaracion.Controls.SetChildIndex(this.lblFechaHasta, 0);
            this.gbDatosDeclaracion.Controls.SetChildIndex(this.lneContribuyenteRifYNombre, 0);
            // 
            // lneAnoDeclaracion
            // 
            this.lneAnoDeclaracion.Location = new System.Drawing.Point(304, 37);
            // 
            // lneContribuyenteRifYNombre
            // 
            this.lneContribuyenteRifYNombre.Location = new System.Drawing.Point(152, 16);
            // 
            // lblFechaHasta
            // 
            this.lblFechaHasta.Location = new System.Drawing.Point(8, 37);
            // 
            // gbDatosDelContador
            // 
            this.gbDatosDelContador.Location = new System.Drawing.Point(6, 143);
            // 
            // gbDatosRepLegal
            // 
            this.gbDatosRepLegal.Location = new System.Drawing.Point(6, 204);
            // 
            // gbDatosPlanillaDePago
            // 
            this.gbDatosPlanillaDePago.Controls.Add(this.dtpFechaPlanillaDePago);
            this.gbDatosPlanillaDePago.Controls.Add(this.lblFechaPlanillaDePago);
            this.gbDatosPlanillaDePago.Location = new System.Drawing.Point(6, 271);
            this.gbDatosPlanillaDePago.Controls.SetChildIndex(this.lblFechaPlanillaDePago, 0);
            this.gbDatosPlanillaDePago.Controls.SetChildIndex(this.dtpFechaPlanillaDePago, 0);
            this.gbDatosPlanillaDePago.Controls.SetChildIndex(this.lblNumeroLiquidacion, 0);
            this.gbDatosPlanillaDePago.Controls.SetChildIndex(this.txtNumeroLiquidacion, 0);
            this.gbDatosPlanillaDePago.Controls.SetChildIndex(this.lblPorciones, 0);
            this.gbDatosPlanillaDePago.Controls.SetChildIndex(this.txtPorciones, 0);
            this.gbDatosPlanillaDePago.Controls.SetChildIndex(this.lblMontoEnEfectivo, 0);
            this.gbDatosPlanillaDePago.Controls.SetChildIndex(this.txtMontoEnEfectivo, 0);
            this.gbDatosPlanillaDePago.Controls.SetChildIndex(this.lblMontoEnChequeDeGerencia, 0);
            this.gbDatosPlanillaDePago.Controls.SetChildIndex(this.txtMontoEnChequeDeGerencia, 0);
            this.gbDatosPlanillaDePago.Controls.SetChildIndex(this.lblMontoEnBonos, 0);
            this.gbDatosPlanillaDePago.Controls.SetChildIndex(this.txtMontoEnBonos, 0);
            this.gbDatosPlanillaDePago.Controls.SetChildIndex(this.lblMontoEnCertificados, 0);
            this.gbDatosPlanillaDePago.Controls.SetChildIndex(this.txtMontoEnCertificados, 0);
            this.gbDatosPlanillaDePago.Controls.SetChildIndex(this.lblCiudadDePago, 0);
            this.gbDatosPlanillaDePago.Controls.SetChildIndex(this.txtCiudadDePago, 0);
            this.gbDatosPlanillaDePago.Controls.SetChildIndex(this.lneImpuestoPorPagar, 0);
            this.gbDatosPlanillaDePago.Controls.SetChildIndex(this.lblMonto1raCuota, 0);
            this.gbDatosPlanillaDePago.Controls.SetChildIndex(this.txtMontoPrimeraCuota, 0);
            this.gbDatosPlanillaDePago.Controls.SetChildIndex(this.lblMontoBonosDPN, 0);
            this.gbDatosPlanillaDePago.Controls.SetChildIndex(this.txtMontoBonosDPN, 0);
            // 
            // txtCiudadDePago
            // 
            this.txtCiudadDePago.TabIndex = 4;
            // 
            // txtMontoEnCertificados
            // 
            this.txtMontoEnCertificados.Location = new System.Drawing.Point(528, 104);
            this.txtMontoEnCertificados.Size = new System.Drawing.Size(120, 20);
            this.txtMontoEnCertificados.TabIndex = 13;
            this.txtMontoEnCertificados.Visible = false;
            // 
            // lblMontoEnCertificados
            // 
            this.lblMontoEnCertificados.Location = new System.Drawing.Point(384, 112);
            this.lblMontoEnCertificados.Visible = false;
            // 
            // txtMontoEnBonos
            // 
            this.txtMontoEnBonos.TabIndex = 3;
            // 
            // txtMontoEnChequeDeGerencia
            // 
            this.txtMontoEnChequeDeGerencia.Location = new System.Drawing.Point(512, 104);
            this.txtMontoEnChequeDeGerencia.Visible = false;
            // 
            // lblMontoEnChequeDeGerencia
            // 
            this.lblMontoEnChequeDeGerencia.Location = new System.Drawing.Point(384, 112);
            this.lblMontoEnChequeDeGerencia.Visible = false;
            // 
            // txtMontoEnEfectivo
            // 
            this.txtMontoEnEfectivo.TabIndex = 2;
            // 
            // txtPorciones
            // 
            this.txtPorciones.Location = new System.Drawing.Point(104, 40);
            this.txtPorciones.Size = new System.Drawing.Size(40, 20);
            this.txtPorciones.TabIndex = 0;
            // 
            // lblPorciones
            // 
            this.lblPorciones.Location = new System.Drawing.Point(8, 40);
            this.lblPorciones.Size = new System.Drawing.Size(88, 16);
            // 
            // txtNumeroLiquidacion
            // 
            this.txtNumeroLiquidacion.Location = new System.Drawing.Point(512, 64);
            this.txtNumeroLiquidacion.TabIndex = 6;
            // 
            // lblNumeroLiquidacion
            // 
            this.lblNumeroLiquidacion.Location = new System.Drawing.Point(384, 64);
            this.lblNumeroLiquidacion.Size = new System.Drawing.Size(96, 16);
            // 
            // lblMonto1raCuota
            // 
            this.lblMonto1raCuota.Visible = false;
            // 
            // txtMontoPrimeraCuota
            // 
            this.txtMontoPrimeraCuota.Enabled = false;
            this.txtMontoPrimeraCuota.Location = new System.Drawing.Point(152, 40);
            this.txtMontoPrimeraCuota.TabIndex = 1;
            this.txtMontoPrimeraCuota.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMontoBonosDPN
            // 
            this.lblMontoBonosDPN.Visible = false;
            // 
            // txtMontoBonosDPN
            // 
            this.txtMontoBonosDPN.Visible = false;
            // 
            // lneNotaDeFechas
            // 
            this.lneNotaDeFechas.Location = new System.Drawing.Point(6, 414);
            // 
            // dtpFechaContador
            // 
            this.dtpFechaContador.Location = new System.Drawing.Point(448, 16);
            this.dtpFechaContador.TabIndex = 5;
            // 
            // chkImprimirDistribucion
            // 
            this.chkImprimirDistribucion.Location = new System.Drawing.Point(487, 55);
            this.chkImprimirDistribucion.Visible = false;
            // 
            // chkBorradorSeniat
            // 
            this.chkBorradorSeniat.Visible = false;
            // 
            // btnStore
            // 
            this.btnStore.Location = new System.Drawing.Point(463, 445);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(630, 445);
            // 
            // txtLastModified
            // 
            this.txtLastModified.Location = new System.Drawing.Point(6, 451);
            // 
            // lblLastModified
            // 
            this.lblLastModified.Location = new System.Drawing.Point(6, 435);
            // 
            // dtpFechaDesdeRar
            // 
            this.dtpFechaDesdeRar.CustomFormat = "dd/MM/yyyy";
            this.dtpFechaDesdeRar.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFechaDesdeRar.Location = new System.Drawing.Point(152, 35);
            this.dtpFechaDesdeRar.Name = "dtpFechaDesdeRar";
            this.dtpFechaDesdeRar.Size = new System.Drawing.Size(104, 20);
            this.dtpFechaDesdeRar.TabIndex = 96;
            // 
            // lbAl
            // 
            this.lbAl.Location = new System.Drawing.Point(269, 37);
            this.lbAl.Name = "lbAl";
            this.lbAl.Size = new System.Drawing.Size(24, 16);
            this.lbAl.TabIndex = 97;
            this.lbAl.Text = "al";
            // 
            // lblFechaPlanillaDePago
            // 
            this.lblFechaPlanillaDePago.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaPlanillaDePago.ForeColor = System.Drawing.Color.Navy;
            this.lblFechaPlanillaDePago.Location = new System.Drawing.Point(384, 40);
            this.lblFechaPlanillaDePago.Name = "lblFechaPlanillaDePago";
            this.lblFechaPlanillaDePago.Size = new System.Drawing.Size(104, 23);
            this.lblFechaPlanillaDePago.TabIndex = 124;
            this.lblFechaPlanillaDePago.Text = "Fecha planilla pago";
            // 
            // dtpFechaPlanillaDePago
            // 
            this.dtpFechaPlanillaDePago.CustomFormat = "dd/MM/yyyy";
            this.dtpFechaPlanillaDePago.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFechaPlanillaDePago.Location = new System.Drawing.Point(512, 40);
            this.dtpFechaPlanillaDePago.Name = "dtpFechaPlanillaDePago";
            this.dtpFechaPlanillaDePago.Size = new System.Drawing.Size(112, 20);
            this.dtpFechaPlanillaDePago.TabIndex = 123;
            // 
            // frmRar23Imprimir
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(724, 472);
            this.Name = "frmRar23Imprimir";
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

        protected override void InitDefaultValues() {
            base.InitDefaultValues();
            // The title joins the menu name and the current action, so mAction must be set before
            // this runs.
            this.Text = clsEMenusDelSistema.ToString(eMenusDelSistema.Rar23) + " - " + LibCyretra.DefGen.LibEAccionSR.ToString(mAction);
            LibPlanilla.FillComboBoxWithIDFileNames(this.cmbModeloDeLaPlanilla, clsRar23Nav.IDPrefix);
            // Defaults to one portion, which makes the first installment the whole tax amount.
            this.txtPorciones.Text = LibCyretra.Base.LibConvert.ToStr(1);
            this.txtMontoPrimeraCuota.Text = LibBaseApi.PromptZero();
        }
        protected override void SetFormValuesFromNavigator() {
            int Anio;
            base.SetFormValuesFromNavigator();
            // The year goes to DeterminaFechasDelEjercicio, while the declaration box shows the
            // full closing date.
            Anio = insRar23.FechaHasta.Year;
            lneAnoDeclaracion.Text = LibConvert.ToStr(insRar23.FechaHasta, "dd/MM/yyyy");
            this.txtNombreContador.Text = insRar23.NombreContador;
            // Keeps the loaded accountant name, presumably so the base form can compare it with
            // later edits.
            mNombreContadorOriginal = insRar23.NombreContador;
            // The accountant lookup is skipped for an empty name, which leaves the accountant
            // fields at their defaults.
            if (insRar23.NombreContador != "") {
                if (insContador.SearchByFieldString(insContador.GetFN_Nombre(), insRar23.NombreContador, true)) {
                    SetValuesOfContador(insContador);
                }
            }
            this.lneImpuestoPorPagar.Text = LibConvert.NumToString(insRar23.ImpEnPlanilla, 2);
            this.txtCiudadDePago.Text = insRar23.CiudadDePago;
            this.txtMontoPrimeraCuota.Text = LibConvert.ToStr(insRar23.ImpEnPlanilla);
            this.dtpFechaContador.Value = LibCyretra.Base.LibDate.EmptyDate();
            this.dtpFechaPlanillaDePago.Value = insRar23.FechaDePago;
            // Fills dtpFechaDesdeRar by reference; that start date is later passed to
            // ImprimePlanilla.
            clsLibDer.DeterminaFechasDelEjercicio(ref this.dtpFechaDesdeRar, insRar23.FechaHasta, Anio);
        } 
        protected override void SetNavigatorValuesFromForm() {
            base.SetNavigatorValuesFromForm();
            // Reads the print model, sheet and test-or-final choice from the combos into the base
            // fields that ImprimePlanilla receives.
            this.mModeloPlanilla = LibPlanilla.SelectedElementInComboToModeloPlanilla(this.cmbModeloDeLaPlanilla, clsRar23Nav.IDPrefix);
            this.mHojaDeLaPlanilla = (eHojaDeLaPlanilla)(new LibEHojaDeLaPlanilla()).ToInt(LibCyretra.Base.LibBaseApi.SelectedElementInComboToStr(this.cmbHojaDeLaPlanilla));
            this.mTipoImpresion = (ePruebaODefinitiva)(new LibEPruebaODefinitiva()).ToInt(LibCyretra.Base.LibBaseApi.SelectedElementInComboToStr(this.cmbTipoPruebaODefinitiva));
            insRar23.NombreContador = txtNombreContador.Text;
            insRar23.MontoEnEfectivo = LibConvert.ToDec(this.txtMontoEnEfectivo.Text);
            insRar23.MontoEnBonos = LibConvert.ToDec(this.txtMontoEnBonos.Text);
            insRar23.MontoCertificados = LibConvert.ToDec(txtMontoEnCertificados.Text);
            insRar23.CiudadDePago = txtCiudadDePago.Text; 
            insRar23.NoLiquidacion = this.txtNumeroLiquidacion.Text;
            insRar23.Porciones = LibCyretra.Base.LibConvert.ToInt(this.txtPorciones.Text);
            insRar23.FechaDePago = dtpFechaPlanillaDePago.Value;
        }
        protected override bool StoreRecord(bool valStoreAndExit) {
            bool aLaOperacionFueExitosa = false;
            string aMsgError = null;
            switch (mAction) {
                case LibCyretra.DefGen.eAccionSR.Imprimir:
                    // Recomputes the installment from the current portions so the check below does
                    // not rely on the Validating handler having run.
                    CalculaElMontoDeLaCuota();
                    // The entered amounts must match the first installment; if they do not,
                    // nothing is saved or printed and focus returns to the cash box.
                    if (LaSumaDeLosMontosCoincideConMontoAPagar(LibConvert.ToDec(this.txtMontoPrimeraCuota.Text))) {
                        // Copies the controls into the navigator before UpdateRecord, so the saved
                        // record holds what the user entered.
                        SetNavigatorValuesFromForm();
                        if (insRar23.UpdateRecord(LibCyretra.DefGen.eAccionSR.InsertarModificarDesdeImportar, ref aMsgError)) {
                            // Printing happens only after the save succeeds, and the form closes
                            // afterwards.
                            insRar23.ImprimePlanilla(this.mModeloPlanilla, this.mTipoImpresion, this.mHojaDeLaPlanilla, this.dtpFechaRL.Value, this.txtLugarRL.Text, LibConvert.ToDec(this.txtMontoPrimeraCuota.Text), this.dtpFechaDesdeRar.Value, dtpFechaContador.Value);
                            this.Close();
                        } else {
                            LibCyretra.Base.LibMsg.ValidationError(this, aMsgError, insRar23.MessageName());
                        }
                    } else {
                        txtMontoEnEfectivo.Focus();
                    }
                    break;
                // Any action other than Imprimir only shows a message.
                default: LibCyretra.Base.LibMsg.PM("Falta Programarlo para esta acción"); break;
            }
            return aLaOperacionFueExitosa;
        }

        public bool InitLookAndFeelAndSetValues(eAccionSR valAccion, clsRar23Nav valRar23, Form refCallingForm) {
            bool Resultado = true;
            mAction = valAccion;
            InitDefaultValues();
            mCallingForm = refCallingForm;
            // A null record is replaced by a new navigator, so the fill below always has an object
            // to read.
            if (valRar23 == null) {
                valRar23 = new clsRar23Nav();
            }
            insRar23 = valRar23;
            // This must follow the assignment of insRar23, because the fill reads the navigator's
            // values.
            SetFormValuesFromNavigator();
            return Resultado;
        }

        void txtPorciones_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            try {
                // Above 3 portions the box resets to "1" and e.Cancel keeps focus in it; the
                // installment box is not recomputed on this path.
                if(LibCyretra.Base.LibConvert.ToInt(this.txtPorciones.Text) >3){
                    LibCyretra.Base.LibMsg.Alert("Recuerde. Usted sólo dispone de hasta (3) porciones para cancelar el impuesto", "ADVERTENCIA");
                    this.txtPorciones.Text = "1";
                    e.Cancel = true;
                    return;
                }
                // Zero or negative input also resets to "1" and cancels.
                if (LibCyretra.Base.LibConvert.ToInt(this.txtPorciones.Text) <= 0) {
                    e.Cancel = true;
                    LibCyretra.Base.LibMsg.Alert("El número de porciones debe ser mayor que 0", "ADVERTENCIA");
                    this.txtPorciones.Text = "1";
                }
                else {
                    // Valid input divides the tax by the portions; for example, 900 with 3
                    // portions gives 300.
                    this.txtMontoPrimeraCuota.Text = LibConvert.ToStr(insRar23.ImpEnPlanilla / LibCyretra.Base.LibConvert.ToInt(this.txtPorciones.Text));    
                }
            } catch (Exception ex) {
                LibCyretra.Base.LibError.Show(ex);
            }
        }

        private void CalculaElMontoDeLaCuota() {
            // Uses the same division as the Validating handler, with the portions taken straight
            // from the text box.
            this.txtMontoPrimeraCuota.Text = LibConvert.ToStr(insRar23.ImpEnPlanilla / LibCyretra.Base.LibConvert.ToInt(this.txtPorciones.Text));
        }
    }
}
