/*
 * Runs a Windows Forms dialog that prints an EPJ28 planilla. It copies a navigator object's
 * declaration data into the inherited form fields and into a grid of payment portions, lets the
 * user change the number of portions and their amounts, then writes the values back, saves and
 * prints. InitLookAndFeelAndSetValues must be called first: it stores the navigator, builds the
 * grid through a shared LibPlanilla helper and fills the form. Grid data rows start at row 2, one
 * per portion, and the column layout depends on whether the data was loaded under the F2006 model
 * (nine columns) or not (seven). StoreRecord pulls the form back into the navigator, checks the
 * chosen model against how the data was loaded, checks totals, saves, prints and closes.
 */
using System;
using Syncfusion.Windows.Forms.Grid;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using LibCyretra.DefGen;
using LibCyretra.Base;
using LibCyretra.Reportes;

namespace Der
{
    public class frmEPJ28Imprimir : frmPlanillaImprimir
    {
        #region Atributos
        #region Componentes
        private System.ComponentModel.IContainer components;
        private Button btnPorciones;
        /// <summary>
        /// Navigator that holds the declaration and its ArrayPorciones; nearly every method reads
        /// or writes it, so it must be set before the grid is built.
        /// </summary>
        private clsEpj28Nav insEPJ28;
        /// <summary>
        /// Portions grid; it starts hidden and is shown or hidden by btnPorciones.
        /// </summary>
        private GridControl gcuDetalle;
        private Label lneModeloDeCarga;
        #endregion

        /// <summary>
        /// Grid helper created in InitializePlanilla; SetPlanillaDetalleWithNavigator and
        /// FormatColumns depend on it, so they fail if called before InitializePlanilla.
        /// </summary>
        private LibPlanilla insPlanillaGeneral;
        #endregion

        #region Metodos Publicos
        public frmEPJ28Imprimir()
        {
            // WriteFieldEvents runs after InitializeComponent because it attaches handlers to
            // controls that must already exist.
            InitializeComponent();
            WriteFieldEvents();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The grid is disposed explicitly before the designer container, and the helper
                // reference is dropped.
                gcuDetalle.Dispose();
                insPlanillaGeneral = null;

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Metodos Privados

        #region Methods of InitializeComponent

        /// <summary>
        /// Adjusts the inherited layout for this form: it moves several base controls, hides
        /// payment fields this planilla does not use, renames the store button to print, and adds
        /// the hidden portions grid, its toggle button and the label that shows the loading model.
        /// </summary>
        private void InitializeComponent() 
        {
            this.btnPorciones = new Button();
            this.gcuDetalle = new GridControl();
            this.lneModeloDeCarga = new Label();
            this.gbDatosDeclaracion.SuspendLayout();
            this.gbDatosDelContador.SuspendLayout();
            this.gbDatosRepLegal.SuspendLayout();
            this.gbDatosPlanillaDePago.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcuDetalle)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFechaHasta
            // 
            this.lblFechaHasta.Text = "Fecha declaración";
            // 
            // txtCiudadDePago
            // 
            this.txtCiudadDePago.Location = new System.Drawing.Point(152, 88);
            // 
            // lblCiudadDePago
            // 
            this.lblCiudadDePago.Location = new System.Drawing.Point(8, 88);
            // 
            // txtMontoEnCertificados
            // 
            this.txtMontoEnCertificados.Location = new System.Drawing.Point(392, 352);
            this.txtMontoEnCertificados.Visible = false;
            // 
            // lblMontoEnCertificados
            // 
            this.lblMontoEnCertificados.Visible = false;
            // 
            // txtMontoEnBonos
            // 
            this.txtMontoEnBonos.Visible = false;
            // 
            // lblMontoEnBonos
            // 
            this.lblMontoEnBonos.UseMnemonic = false;
            this.lblMontoEnBonos.Visible = false;
            // 
            // txtMontoEnChequeDeGerencia
            // 
            this.txtMontoEnChequeDeGerencia.Location = new System.Drawing.Point(392, 328);
            this.txtMontoEnChequeDeGerencia.Visible = false;
            // 
            // lblMontoEnChequeDeGerencia
            // 
            this.lblMontoEnChequeDeGerencia.Visible = false;
            // 
            // txtMontoEnEfectivo
            // 
            this.txtMontoEnEfectivo.Location = new System.Drawing.Point(152, 304);
            // 
            // lblMontoEnEfectivo
            // 
            this.lblMontoEnEfectivo.Location = new System.Drawing.Point(24, 304);
            // 
            // txtPorciones
            // 
            this.txtPorciones.Location = new System.Drawing.Point(152, 40);
            this.txtPorciones.Size = new System.Drawing.Size(96, 20);
            this.txtPorciones.Text = "0";
            // 
            // lblPorciones
            // 
            this.lblPorciones.Location = new System.Drawing.Point(8, 40);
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
            this.lblMonto1raCuota.Location = new System.Drawing.Point(8, 64);
            // 
            // txtMontoPrimeraCuota
            // 
            this.txtMontoPrimeraCuota.Location = new System.Drawing.Point(152, 64);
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
            // dtpFechaContador
            // 
            this.dtpFechaContador.Size = new System.Drawing.Size(104, 20);
            // 
            // chkBorradorSeniat
            // 
            this.chkBorradorSeniat.Visible = false;
            // 
            // btnStore
            // 
            this.btnStore.Location = new System.Drawing.Point(256, 432);
            this.btnStore.Text = "Imprimir";
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(480, 432);
            // 
            // txtLastModified
            // 
            this.txtLastModified.Location = new System.Drawing.Point(16, 448);
            // 
            // lblLastModified
            // 
            this.lblLastModified.Location = new System.Drawing.Point(16, 432);
            // 
            // btnPorciones
            // 
            this.btnPorciones.Location = new System.Drawing.Point(152, 432);
            this.btnPorciones.Name = "btnPorciones";
            this.btnPorciones.Size = new System.Drawing.Size(88, 24);
            this.btnPorciones.TabIndex = 105;
            this.btnPorciones.Text = "Porciones";
            // 
            // gcuDetalle
            // 
            this.gcuDetalle.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.gcuDetalle.Location = new System.Drawing.Point(7, 196);
            this.gcuDetalle.Name = "gcuDetalle";
            this.gcuDetalle.SmartSizeBox = false;
            this.gcuDetalle.Size = new System.Drawing.Size(776, 198);
            this.gcuDetalle.Text = "Detalle";
            this.gcuDetalle.TabIndex = 114;
            this.gcuDetalle.Visible = false;
            // 
            // lneModeloDeCarga
            // 
            this.lneModeloDeCarga.AutoSize = true;
            this.lneModeloDeCarga.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lneModeloDeCarga.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lneModeloDeCarga.ForeColor = System.Drawing.Color.DarkGoldenrod;
            this.lneModeloDeCarga.Location = new System.Drawing.Point(385, 19);
            this.lneModeloDeCarga.Name = "lneModeloDeCarga";
            this.lneModeloDeCarga.Size = new System.Drawing.Size(116, 15);
            this.lneModeloDeCarga.TabIndex = 115;
            this.lneModeloDeCarga.Text = "lneModeloDeCarga";
            // 
            // frmEPJ28Imprimir
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(786, 470);
            this.Controls.Add(this.lneModeloDeCarga);
            this.Controls.Add(this.btnPorciones);
            this.Controls.Add(this.gcuDetalle);
            this.Name = "frmEPJ28Imprimir";
            this.Controls.SetChildIndex(this.chkBorradorSeniat, 0);
            this.Controls.SetChildIndex(this.gbDatosRepLegal, 0);
            this.Controls.SetChildIndex(this.gbDatosPlanillaDePago, 0);
            this.Controls.SetChildIndex(this.gcuDetalle, 0);
            this.Controls.SetChildIndex(this.chkImprimirDistribucion, 0);
            this.Controls.SetChildIndex(this.lneNotaDeFechas, 0);
            this.Controls.SetChildIndex(this.lblHojaDeLaPlanilla, 0);
            this.Controls.SetChildIndex(this.lblTipoPruebaODefinitiva, 0);
            this.Controls.SetChildIndex(this.gbDatosDeclaracion, 0);
            this.Controls.SetChildIndex(this.gbDatosDelContador, 0);
            this.Controls.SetChildIndex(this.btnPorciones, 0);
            this.Controls.SetChildIndex(this.cmbTipoPruebaODefinitiva, 0);
            this.Controls.SetChildIndex(this.cmbHojaDeLaPlanilla, 0);
            this.Controls.SetChildIndex(this.lblModeloDeLaPlanilla, 0);
            this.Controls.SetChildIndex(this.cmbModeloDeLaPlanilla, 0);
            this.Controls.SetChildIndex(this.btnStore, 0);
            this.Controls.SetChildIndex(this.btnExit, 0);
            this.Controls.SetChildIndex(this.lblLastModified, 0);
            this.Controls.SetChildIndex(this.txtLastModified, 0);
            this.Controls.SetChildIndex(this.lneModeloDeCarga, 0);
            this.gbDatosDeclaracion.ResumeLayout(false);
            this.gbDatosDelContador.ResumeLayout(false);
            this.gbDatosDelContador.PerformLayout();
            this.gbDatosRepLegal.ResumeLayout(false);
            this.gbDatosRepLegal.PerformLayout();
            this.gbDatosPlanillaDePago.ResumeLayout(false);
            this.gbDatosPlanillaDePago.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcuDetalle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Methods of InitValuesFunctions
        protected override void WriteFieldEvents()
        {
            // The base events are wired first, and this form's handlers for the portion count, the
            // toggle button and the grid cells are added on top.
            base.WriteFieldEvents();            
            txtPorciones.Validating += new CancelEventHandler(this.txtPorciones_Validating);
            btnPorciones.Click += new EventHandler(this.btnPorciones_Click);
            gcuDetalle.QueryNextCurrentCellPosition += new GridQueryNextCurrentCellPositionEventHandler(GridQueryNextCurrentCellPosition);
            gcuDetalle.CurrentCellKeyDown += new System.Windows.Forms.KeyEventHandler(GridCurrentCellKeyDown);
            // Cell validation on the grid is hooked here; the handler itself is not declared in
            // this class.
            gcuDetalle.CurrentCellValidating += new CancelEventHandler(GridCurrentCellValidating);
        }

        protected override void InitDefaultValues()
        {
            base.InitDefaultValues();
            // Title is the menu name followed by the current action, so mAction must already be
            // set when this runs.
            this.Text = clsEMenusDelSistema.ToString(eMenusDelSistema.Estimada) + " - " + LibEAccionSR.ToString(mAction);
            // Only planilla models whose ids carry the EPJ28 prefix are offered for selection.
            LibPlanilla.FillComboBoxWithIDFileNames(cmbModeloDeLaPlanilla, clsEpj28Nav.IDPrefix);
        }
        #endregion

        #region Methods of SetFormValuesFromNavigator
        /// <summary>
        /// Fills the form from insEPJ28; the F2006 model takes the tax due after compensation, any
        /// other model takes the plain tax due.
        /// </summary>
        protected override void SetFormValuesFromNavigator()
        {
            decimal decImpuestoPorPagar = 0;
            decimal decMontoPorCuota = 0;
            lneAnoDeclaracion.Text = LibConvert.ToStr(insEPJ28.EjercicioHasta, "dd/MM/yyyy");
            txtNombreContador.Text = insEPJ28.NombreContador;
            mNombreContadorOriginal = insEPJ28.NombreContador;
            txtPorciones.Text = LibConvert.ToStr(insEPJ28.Porciones);
            if (insEPJ28.PlanillaGrabadaEnBaseA == ePlanillaEPJ28.F2006) {
                decImpuestoPorPagar = insEPJ28.ImpuestoAPagarLuegoCompensacionC31;
            }
            else {
                decImpuestoPorPagar = insEPJ28.ImpuestoPorPagar;
            }
            // Shows the zero prompt by default; the amount and first installment are only filled
            // in when the tax due is positive, so a zero or negative tax leaves
            // txtMontoPrimeraCuota untouched.
            lneImpuestoPorPagar.Text = LibBaseApi.PromptZero();
            if (decImpuestoPorPagar > 0)
            {
                lneImpuestoPorPagar.Text = LibConvert.NumToString(decImpuestoPorPagar, 2);
                // First installment is the sum of portion 0's amounts; for example cash 100, bonds
                // 20 and certificates 5 give 125, and under F2006 bonds DPN 10 and a manager's
                // check 15 raise it to 150.
                decMontoPorCuota = insEPJ28.ArrayPorciones[0].MontoEfectivo + insEPJ28.ArrayPorciones[0].MontoBonos + insEPJ28.ArrayPorciones[0].MontoCertificados;
                if (insEPJ28.PlanillaGrabadaEnBaseA == ePlanillaEPJ28.F2006) {
                    decMontoPorCuota = decMontoPorCuota + insEPJ28.ArrayPorciones[0].MontoBonosDPN + insEPJ28.ArrayPorciones[0].MontoChequeGerencia;   
                }
                txtMontoPrimeraCuota.Text = LibConvert.ToStr(decMontoPorCuota);
            }
            // The accountant lookup is skipped for an empty name, and inherited fields are only
            // overwritten when a record with that exact name is found.
            if (insEPJ28.NombreContador != "" && insContador.SearchByFieldString(insContador.GetFN_Nombre(), insEPJ28.NombreContador, true)) {              
                    SetValuesOfContador(insContador);
            }
            txtCiudadDePago.Text = insEPJ28.CiudadDePago;
            // Both signature dates are reset to the empty date on every load, so earlier entries
            // are not kept.
            dtpFechaContador.Value = LibDate.EmptyDate();
            dtpFechaRL.Value = LibDate.EmptyDate();
            SetPlanillaDetalleWithNavigator(gcuDetalle);
            chkImprimirDistribucion.Checked = true;
            lneModeloDeCarga.Text = "Datos de la planilla cargados en base a: " + insEPJ28.PlanillaGrabadaEnBaseAAsString;            
        }

        /// <summary>
        /// Writes one grid row per portion starting at row 2, driven by the count in txtPorciones
        /// rather than insEPJ28.Porciones, so the text box must not exceed the size of
        /// ArrayPorciones.
        /// </summary>
        private void SetPlanillaDetalleWithNavigator(GridControl refGrid) {
            int i = 2;
            insPlanillaGeneral.InitWrite(refGrid);

            for (int j = 0; j < LibConvert.ToInt(txtPorciones.Text); j++) {
                refGrid[i, 1].CellValue = insEPJ28.ArrayPorciones[j].FechaVencPago;
                // Column 2 shows the currency symbol that matches each portion's due date.
                refGrid[i, 2].CellValue = insEPJ28.SimboloMoneda(insEPJ28.ArrayPorciones[j].FechaVencPago);
                refGrid[i, 3].CellValue = insEPJ28.ArrayPorciones[j].MontoEfectivo;
                refGrid[i, 4].CellValue = insEPJ28.ArrayPorciones[j].MontoBonos;
                refGrid[i, 5].CellValue = insEPJ28.ArrayPorciones[j].MontoCertificados;

                // F2006 inserts bonds DPN and manager's check at columns 6 and 7, which pushes the
                // from and to dates to columns 8 and 9.
                if (insEPJ28.PlanillaGrabadaEnBaseAAsString == clsEPlanillaEPJ28.ToString(ePlanillaEPJ28.F2006))
                {
                    refGrid[i, 6].CellValue = insEPJ28.ArrayPorciones[j].MontoBonosDPN;
                    refGrid[i, 7].CellValue = insEPJ28.ArrayPorciones[j].MontoChequeGerencia;
                    refGrid[i, 8].CellValue = insEPJ28.ArrayPorciones[j].FechaDesde;
                    refGrid[i, 9].CellValue = insEPJ28.ArrayPorciones[j].FechaHasta;
                }
                else {
                    refGrid[i, 6].CellValue = insEPJ28.ArrayPorciones[j].FechaDesde;
                    refGrid[i, 7].CellValue = insEPJ28.ArrayPorciones[j].FechaHasta;
                }
                i++;
            }
            // This step overwrites the from and to columns just written with the fiscal year start
            // and end, and it locks the date and currency columns.
            ConfigurarValoresInicialesDelGridDePorciones();
            // The flag passed to EndWrite is true only for the emit MHG, print MHG and view
            // actions.
            insPlanillaGeneral.EndWrite(refGrid, this.mAction == eAccionSR.EmitirPlanillaMHG || this.mAction == eAccionSR.ImprimirPlanillaMHG || this.mAction == eAccionSR.VisualizarPlanilla);
        }

        /// <summary>
        /// Reverse of SetPlanillaDetalleWithNavigator with the same column map; it loops on
        /// insEPJ28.Porciones, so Porciones must be updated before this call, as
        /// SetNavigatorValuesFromForm does.
        /// </summary>
        private void SetNavigatorWithPlanillaDetalle(GridControl refGrid) {
            int i = 2;
            for (int j = 0; j < insEPJ28.Porciones; j++)
            {
                insEPJ28.ArrayPorciones[j].FechaVencPago = LibConvert.ToDate(refGrid[i, 1].Text);
                // The currency code is derived from the due date in column 1, not read from the
                // symbol text in column 2.
                insEPJ28.ArrayPorciones[j].CodigoMoneda = insEPJ28.CodigoMonedaLocalSegunFecha(LibConvert.ToDate(refGrid[i, 1].Text));
                insEPJ28.ArrayPorciones[j].MontoEfectivo = LibConvert.ToDec(refGrid[i, 3].Text);
                insEPJ28.ArrayPorciones[j].MontoBonos = LibConvert.ToDec(refGrid[i, 4].Text);
                insEPJ28.ArrayPorciones[j].MontoCertificados = LibConvert.ToDec(refGrid[i, 5].Text);

                if (insEPJ28.PlanillaGrabadaEnBaseAAsString == clsEPlanillaEPJ28.ToString(ePlanillaEPJ28.F2006))
                {
                    insEPJ28.ArrayPorciones[j].MontoBonosDPN = LibConvert.ToDec(refGrid[i, 6].Text);
                    insEPJ28.ArrayPorciones[j].MontoChequeGerencia = LibConvert.ToDec(refGrid[i, 7].Text);
                    insEPJ28.ArrayPorciones[j].FechaDesde = LibConvert.ToDate(refGrid[i, 8].Text);
                    insEPJ28.ArrayPorciones[j].FechaHasta = LibConvert.ToDate(refGrid[i, 9].Text);
                }
                else {
                    insEPJ28.ArrayPorciones[j].FechaDesde = LibConvert.ToDate(refGrid[i, 6].Text);
                    insEPJ28.ArrayPorciones[j].FechaHasta = LibConvert.ToDate(refGrid[i, 7].Text);
                }
                i++;
            }
        }
        #endregion

        #region Methods of SetNavigatorValuesFromForm
        /// <summary>
        /// Captures the selected model, sheet and print type into the inherited fields that
        /// StoreRecord uses, then copies the editable form values and the grid into insEPJ28.
        /// </summary>
        protected override void SetNavigatorValuesFromForm()
        {
            mModeloPlanilla = LibPlanilla.SelectedElementInComboToModeloPlanilla(cmbModeloDeLaPlanilla, clsEpj28Nav.IDPrefix);
            mHojaDeLaPlanilla = (eHojaDeLaPlanilla)new LibEHojaDeLaPlanilla().ToInt(LibBaseApi.SelectedElementInComboToStr(cmbHojaDeLaPlanilla));
            mTipoImpresion = (ePruebaODefinitiva)new LibEPruebaODefinitiva().ToInt(LibBaseApi.SelectedElementInComboToStr(cmbTipoPruebaODefinitiva));
            insEPJ28.NombreContador = txtNombreContador.Text;
            insEPJ28.CiudadDePago = txtCiudadDePago.Text;
            // Porciones is assigned before the grid is read because
            // SetNavigatorWithPlanillaDetalle takes its row count from it.
            insEPJ28.Porciones = LibConvert.ToInt(txtPorciones.Text);
            SetNavigatorWithPlanillaDetalle(this.gcuDetalle);
        }
        #endregion

        #region Methods of StoreRecord
        /// <summary>
        /// Only the Imprimir and ImprimirPlanillaMHG actions are handled; any other action shows a
        /// message and does nothing.
        /// </summary>
        protected override bool StoreRecord(bool valStoreAndExit)
        {
            bool blnResult = false;
            string outResult = "";
            switch (mAction)
            {
                case eAccionSR.Imprimir:
                case eAccionSR.ImprimirPlanillaMHG:
                    // Runs first because it calls SetNavigatorValuesFromForm, which refreshes
                    // mModeloPlanilla and mTipoImpresion before the model check reads them.
                    ActualizaElMontoDeLaPrimeraCuota();
                    if (ElModeloSeleccionadoParaLaImpresionSeCorrespondeConLaCargaDeLaPlanilla())
                    {
                        // Totals are checked with a flag telling whether any portion falls under a
                        // different currency; if they do not match, the user is asked whether to
                        // go on anyway.
                        if (insEPJ28.ElTotalMatrizDePorcionesCoincideConTotalAPagar(AplicaReconversionMonetariaEnAlgunaDeLasPorciones(gcuDetalle)) || insEPJ28.ContinuarAunConDescuadre())
                        {
                            // The record is saved as an update before printing, so a print only
                            // happens after a successful save.
                            if (insEPJ28.UpdateRecord(eAccionSR.Update, ref outResult))
                            {
                                // The portion count is passed as a byte, so the text must hold a
                                // value from 0 to 255.
                                insEPJ28.ImprimePlanilla(mModeloPlanilla, mTipoImpresion, mHojaDeLaPlanilla, this.dtpFechaRL.Value, this.txtLugarRL.Text, LibConvert.ToByte(this.txtPorciones.Text), this.dtpFechaContador.Value, this.chkImprimirDistribucion.Checked);
                                // The dialog closes only when the save succeeded.
                                this.Close();
                            }
                            else
                            {
                                // On a failed save the dialog stays open and shows the reason
                                // UpdateRecord returned.
                                LibMsg.ValidationError(this, outResult, insEPJ28.MessageName());
                            }
                        }
                    }
                    else 
                    {
                        // Reached when a test print uses a model that does not match how the data
                        // was loaded; the message lists the models that apply.
                        LibMsg.Warning("Los datos de la planilla seleccionada se cargaron en base al modelo '"
                                                                    + insEPJ28.PlanillaGrabadaEnBaseAAsString + "'. "
                                                                    + "El(los) formato(s) de planilla aplicable(s) es(son): "
                                                                    + this.ModelosDePlanillaAplicables());
                    }
                    break;
                default:
                    LibMsg.PM("Falta Programarlo para esta acción");
                    break;
            }
            return blnResult;
        }
        #endregion

        #region Methods of public InitLook
        /// <summary>
        /// Entry point for callers; the order matters because InitializePlanilla reads the
        /// navigator's model and portion count, and SetFormValuesFromNavigator needs the helper
        /// that InitializePlanilla creates.
        /// </summary>
        public bool InitLookAndFeelAndSetValues(eAccionSR valAccion, clsEpj28Nav valEpj28, Form refCallingForm)
        {
            bool blnResult = true;
            this.mAction = valAccion;
            this.insEPJ28 = valEpj28;
            this.InitDefaultValues();
            this.mCallingForm = refCallingForm;
            // A null navigator is replaced by a new empty one, so the form can still be built.
            if (valEpj28 == null)
            {
                valEpj28 = new clsEpj28Nav();
            }
            insEPJ28 = valEpj28;
            InitializePlanilla();
            SetFormValuesFromNavigator();                        
            // The return value comes only from whether the navigator can be chosen for printing
            // under MHG; the form is filled either way.
            blnResult = insEPJ28.CanBeChoosen(eAccionSR.ImprimirPlanillaMHG, true);
            return blnResult;
        }
        #endregion

        #region Methods for InitializePlanilla
        /// <summary>
        /// Writes the column titles, nine for F2006 and seven otherwise, then adds one input line
        /// for each portion after the first; with 3 portions, two lines are added.
        /// </summary>
        private void OutPlanilla(GridControl refGrid) 
        {
            // Resets the helper's count of added rows so that a rebuild does not add to rows from
            // an earlier one.
            insPlanillaGeneral.ReStartAddedRows();
            int i;
            if (insEPJ28.PlanillaGrabadaEnBaseAAsString == clsEPlanillaEPJ28.ToString(ePlanillaEPJ28.F2006))
            {
                insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, "Presentar Al", "Moneda", "Efectivo", "Bonos", "Certificados", "Bonos DPN", "Cheque Gerencia", "Desde", "Hasta");
            }
            else
            {
                insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, "Presentar Al", "Moneda", "Efectivo", "Bonos", "Certificados", "Desde", "Hasta");
            }
            for (i = 1; i < LibConvert.ToInt(this.txtPorciones.Text); i++)
            {
                if (insEPJ28.PlanillaGrabadaEnBaseAAsString == clsEPlanillaEPJ28.ToString(ePlanillaEPJ28.F2006))
                {
                    insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, new int[] { 1, 2, 3, 4, 5, 6, 7, 8, 9});
                }
                else
                {
                    insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, new int[] { 1, 2, 3, 4, 5, 6, 7});
                }
            }
            refGrid.Refresh();
        }
        #endregion

        #region Eventos
        
        /// <summary>
        /// Toggles the portions grid; opening it places the cursor in the first editable cell of
        /// the section, and closing it recomputes the first installment from whatever was edited.
        /// </summary>
        private void btnPorciones_Click(object sender, EventArgs e) 
        {
            if (!gcuDetalle.Visible) 
            {
                gcuDetalle.Visible = true;
                gcuDetalle.Focus();
                insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuDetalle, "Porciones");
                btnPorciones.Text = "Regresar";
            }
            else if (gcuDetalle.Visible) 
            {
                gcuDetalle.Visible = false;
                btnPorciones.Text = "Porciones";
                ActualizaElMontoDeLaPrimeraCuota();
            }
        }

        #region Initialize y FormatColumns
        /// <summary>
        /// Date and from/to columns are given zero width in both layouts, and every amount column
        /// is formatted as currency with two decimals.
        /// </summary>
        private void FormatColumns() {
            // ancho columnas
            if (insEPJ28.PlanillaGrabadaEnBaseAAsString == clsEPlanillaEPJ28.ToString(ePlanillaEPJ28.F2006))
            {
                insPlanillaGeneral.SetColumnsWidths(gcuDetalle, new int[] { 82, 51, 100, 100, 100, 100, 100, 0, 0 });
            }
            else {
                insPlanillaGeneral.SetColumnsWidths(gcuDetalle, new int[] { 110, 60, 110, 110, 110, 0, 0 });         
            }
            // Column 1 is the due date; the trailing argument 2 matches the first data row used
            // throughout this form.
            insPlanillaGeneral.FormatColumnDateByRowRange(gcuDetalle, 1, 2);
            insPlanillaGeneral.FormatColumnString(gcuDetalle, 2, 3);
            insPlanillaGeneral.FormatColumnCurrency(gcuDetalle, 3, 2);
            insPlanillaGeneral.FormatColumnCurrency(gcuDetalle, 4, 2);
            insPlanillaGeneral.FormatColumnCurrency(gcuDetalle, 5, 2);
            if (insEPJ28.PlanillaGrabadaEnBaseAAsString == clsEPlanillaEPJ28.ToString(ePlanillaEPJ28.F2006))
            {
                insPlanillaGeneral.FormatColumnCurrency(gcuDetalle, 6, 2);
                insPlanillaGeneral.FormatColumnCurrency(gcuDetalle, 7, 2);
                insPlanillaGeneral.FormatColumnDateByRowRange(gcuDetalle, 8, 2);
                insPlanillaGeneral.FormatColumnDateByRowRange(gcuDetalle, 9, 2);
            }
            else
            {
                insPlanillaGeneral.FormatColumnDateByRowRange(gcuDetalle, 6, 2);
                insPlanillaGeneral.FormatColumnDateByRowRange(gcuDetalle, 7, 2);
            }
        }

        /// <summary>
        /// Builds a new helper and a section with Porciones + 1 rows and 9 or 7 columns depending
        /// on the model; formatting, titles and the currency lock follow in that order.
        /// </summary>
        private void InitializePlanilla() 
        {
            insPlanillaGeneral = new LibPlanilla();
            if (insEPJ28.PlanillaGrabadaEnBaseAAsString == clsEPlanillaEPJ28.ToString(ePlanillaEPJ28.F2006))
            {
                insPlanillaGeneral.InitializeSection(gcuDetalle, "Porciones", (insEPJ28.Porciones + 1), 9, 2, 1);
            }
            else
            {
                insPlanillaGeneral.InitializeSection(gcuDetalle, "Porciones", (insEPJ28.Porciones + 1), 7, 2, 1);              
            }
            FormatColumns();
            OutPlanilla(gcuDetalle);
            ConfigurarColumnaMonedaEnModoNoEditable(gcuDetalle);
        }
        #endregion

        /// <summary>
        /// After the user confirms, the portions are recalculated over the fiscal year for the
        /// count in the text box, and the grid is refilled.
        /// </summary>
        private void btnRecalcular_Click(object sender, EventArgs e) 
        {
            if (LibMsg.YesNoMsg("Desea calcular las porciones", "")) 
            {
                insEPJ28.RecalculaMatrizDePorciones(true, insEPJ28.EjercicioDesde, insEPJ28.EjercicioHasta, LibConvert.ToInt(this.txtPorciones.Text));
                SetPlanillaDetalleWithNavigator(gcuDetalle);
            }
        }

        /// <summary>
        /// Resizes the grid to one title row plus the new count, so 4 portions give RowCount 5. It
        /// then pushes the form into the navigator, recalculates the portions and reloads the form;
        /// BeginUpdate and EndUpdate keep the grid from repainting in between.
        /// </summary>
        private void ChangeRowCountForGridPorcionesAndRecalculate(int valNewTotalOfPorciones)
        {
            gcuDetalle.BeginUpdate();
            gcuDetalle.RowCount = valNewTotalOfPorciones + 1;
            FormatColumns();
            SetNavigatorValuesFromForm();
            insEPJ28.RecalculaMatrizDePorciones(true, insEPJ28.EjercicioDesde, insEPJ28.EjercicioHasta, LibConvert.ToInt(this.txtPorciones.Text));
            SetFormValuesFromNavigator();
            gcuDetalle.EndUpdate();
            gcuDetalle.Refresh();
        }

        /// <summary>
        /// An invalid count shows the reason, restores the navigator's count and cancels the focus
        /// change; a valid count that differs from the current one rebuilds and recalculates the
        /// grid.
        /// </summary>
        private void txtPorciones_Validating(object sender, CancelEventArgs e)
        {
            string strMessage = "";
            try
            {
                if (!insEPJ28.IsValidPorciones(eAccionSR.Update, LibConvert.ToInt(txtPorciones.Text), ref strMessage))
                {
                    LibMsg.ValidationError(this, strMessage, insEPJ28.MessageName());
                    this.txtPorciones.Text = LibConvert.ToStr(insEPJ28.Porciones);
                    e.Cancel = true;
                }
                else if (insEPJ28.Porciones != LibConvert.ToInt(txtPorciones.Text)) {
                    ChangeRowCountForGridPorcionesAndRecalculate(LibConvert.ToInt(txtPorciones.Text));
                }
                // Runs on every validation so that newly added rows also get locked date and
                // currency cells.
                ConfigurarColumnaMonedaEnModoNoEditable(gcuDetalle);
            }
            catch (Exception excg) 
            {
                // Any exception during validation is shown to the user instead of propagating, and
                // focus is not held.
                LibCyretra.Base.LibError.Show(excg);
            }
        }
        #endregion

        /// <summary>
        /// Refreshes the navigator from the form before summing, so the total reflects unsaved grid
        /// edits; it reads ArrayPorciones[0], so at least one portion must exist.
        /// </summary>
        private void ActualizaElMontoDeLaPrimeraCuota()
        {
            decimal decMontoPorCuota = 0;
            SetNavigatorValuesFromForm();
            decMontoPorCuota = insEPJ28.ArrayPorciones[0].MontoEfectivo + insEPJ28.ArrayPorciones[0].MontoBonos + insEPJ28.ArrayPorciones[0].MontoCertificados;
            if (insEPJ28.PlanillaGrabadaEnBaseAAsString == clsEPlanillaEPJ28.ToString(ePlanillaEPJ28.F2006))
            {
                decMontoPorCuota = decMontoPorCuota + insEPJ28.ArrayPorciones[0].MontoBonosDPN + insEPJ28.ArrayPorciones[0].MontoChequeGerencia;
            }
            txtMontoPrimeraCuota.Text = LibConvert.ToStr(decMontoPorCuota);
        }

        /// <summary>
        /// Hides the grid when focus leaves it for anything other than the toggle button, since
        /// clicking that button already handles hiding.
        /// </summary>
        private void gbxPorciones_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!this.btnPorciones.Equals(this.ActiveControl))
                {
                    gcuDetalle.Visible = false;
                    btnPorciones.Text = "Porciones";
                }
            }
            catch (Exception exc)
            {
                LibError.Show(exc);
            }
        }

        /// <summary>
        /// A definitive print always passes. A test print passes when F2006 data uses one of the
        /// five listed models, or when data loaded from earlier models uses none of them; any other
        /// loading model fails.
        /// </summary>
        private bool ElModeloSeleccionadoParaLaImpresionSeCorrespondeConLaCargaDeLaPlanilla() {
            bool blnResult = false;
            if (mTipoImpresion == ePruebaODefinitiva.Definitiva) {
                blnResult = true;
            }
            else if ((insEPJ28.PlanillaGrabadaEnBaseAAsString == clsEPlanillaEPJ28.ToString(ePlanillaEPJ28.F2006) &&
                    (mModeloPlanilla == "EPJ28_F2006_Moore" ||
                    mModeloPlanilla == "EPJ28_F2007_Grafibond" || mModeloPlanilla == "EPJ28_F2007_Olivenca" ||
                        mModeloPlanilla == "EPJ28_F2008_Grafibond" || mModeloPlanilla == "EPJ28_F2008_ITEVECA" ))
                        || (insEPJ28.PlanillaGrabadaEnBaseAAsString == clsEPlanillaEPJ28.ToString(ePlanillaEPJ28.Anteriores) &&
                        (mModeloPlanilla != "EPJ28_F2006_Moore" && mModeloPlanilla != "EPJ28_F2007_Grafibond" && mModeloPlanilla != "EPJ28_F2007_Olivenca" &&
                        mModeloPlanilla != "EPJ28_F2008_Grafibond" && mModeloPlanilla != "EPJ28_F2008_ITEVECA")))
            {
                blnResult = true;
            }
            return blnResult;
        }

        /// <summary>
        /// Builds the list of models shown in the mismatch warning, chosen by the model the data
        /// was loaded under.
        /// </summary>
        private string ModelosDePlanillaAplicables() {
            string strResult = "";
            if (insEPJ28.PlanillaGrabadaEnBaseAAsString == clsEPlanillaEPJ28.ToString(ePlanillaEPJ28.F2006))
            {
                strResult = "F2006_Moore, F2007_Grafibond,F2008_Grafibond,F2008_ITEVECA";
            }
            else
            {
                strResult = "F04_TecnicasDelCentro, F04_GraficasAlejandrina, F04_Grafibond";
            }
            return strResult;
        }

        /// <summary>
        /// Date reset comes before the currency lock; both read the count from txtPorciones.
        /// </summary>
        private void ConfigurarValoresInicialesDelGridDePorciones() 
        {
            LimpiaLasFechasDelGridDePorciones(gcuDetalle);
            ConfigurarColumnaMonedaEnModoNoEditable(gcuDetalle);
        }

        /// <summary>
        /// Sets each portion's from and to cells to the fiscal year bounds, using columns 8 and 9
        /// under F2006 and columns 6 and 7 otherwise.
        /// </summary>
        private void LimpiaLasFechasDelGridDePorciones(GridControl refGrid)
        {
            int intRowDelPorciones = 2;
            int intColumDesde = 6;
            int intColumHasta = 7;
            if (insEPJ28.PlanillaGrabadaEnBaseA == ePlanillaEPJ28.F2006)
            {
                intColumDesde = 8;
                intColumHasta = 9;
            }
            for (int i = 0; i < LibConvert.ToInt(txtPorciones.Text); i++)
            {
                refGrid[intRowDelPorciones, intColumDesde].CellValue = insEPJ28.EjercicioDesde;
                refGrid[intRowDelPorciones, intColumHasta].CellValue = insEPJ28.EjercicioHasta;
                intRowDelPorciones++;
            }
        }

        /// <summary>
        /// Disables and greys the date and currency cells of each data row, starting at grid row 2.
        /// </summary>
        private void ConfigurarColumnaMonedaEnModoNoEditable(GridControl refGrid)
        {
            for (int i = 0; i < LibConvert.ToInt(txtPorciones.Text); i++)
            {
                refGrid[i + 2, 1].Enabled = false;
                refGrid[i + 2, 2].Enabled = false;
                refGrid[i + 2, 1].BackColor = LibCyretra.Base.LibColor.GridCellEditingNeverBackColor();
                refGrid[i + 2, 2].BackColor = LibCyretra.Base.LibColor.GridCellEditingNeverBackColor();
            }
        }

        /// <summary>
        /// Compares the navigator's currency code with the local currency that matches each row's
        /// due date. It returns true at the first difference, and setting i to Porciones ends the
        /// loop there; for example, with 3 portions and a mismatch on the second, row 4 is never
        /// checked.
        /// </summary>
        private bool AplicaReconversionMonetariaEnAlgunaDeLasPorciones(GridControl refGrid)
        {
            bool blnResult = false;
            int row = 2;
            string strMonedaFisca = "";
            for (int i = 0; i < insEPJ28.Porciones; i++)
            {
                strMonedaFisca = insEPJ28.CodigoMonedaLocalSegunFecha(LibConvert.ToDate(refGrid[row, 1].Text));
                if (insEPJ28.CodigoMoneda != strMonedaFisca)
                {
                    blnResult = true;
                    i = insEPJ28.Porciones;
                }
                row++;
            }
            return blnResult;
        }
        #endregion
    }
}
