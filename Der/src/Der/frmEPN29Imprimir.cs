/*
 * Shows a form for printing a planilla, a tax form, from a clsEpn29Nav navigator, with a
 * Syncfusion grid where the user edits the porciones, the instalments. InitLookAndFeelAndSetValues
 * must run first: it sets the action, builds the grid for the navigator's porciones count and
 * fills the form. Edits move between grid and navigator through SetNavigatorWithPlanillaDetalle
 * and SetPlanillaDetalleWithNavigator, with data rows starting at row 2. Changing the porciones
 * count resizes the grid and makes the navigator recalculate the matrix. Printing first checks
 * that the porciones add up to the total due, then saves and prints.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Reportes;

namespace Der {

    public class frmEPN29Imprimir : frmPlanillaImprimir {

        #region Campos

        private IContainer components;
        private Button btnPorciones;
        private GridControl gcuDetalle;
        private clsEpn29Nav insEPN29;
        private Button btnRecalcular;
        private LibPlanilla insPlanillaGeneral;

        #endregion //Campos

        #region CONSTRUCTORES & CO.

        public frmEPN29Imprimir()
            : base() {
            InitializeComponent();
            WriteFieldEvents();
            // Wired here; btnRecalcular's Click is wired in InitializeComponent.
            this.btnPorciones.Click += new EventHandler(this.btnPorciones_Click);
        }

        /// <summary>
        /// Libera los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                this.gcuDetalle.Dispose();
                insPlanillaGeneral = null;
                if (this.components != null) {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion //CONSTRUCTORES & CO.

        #region WINDOWS FORM DESIGNER

        /// <summary>
        /// Moves and hides fields of the base print form so that only the cash amount is shown, and
        /// renames btnStore to "Imprimir". gcuDetalle starts hidden over the lower part of the
        /// form. Each SetChildIndex(…, 0) puts a control on top, so the last one called ends up
        /// frontmost.
        /// </summary>
        private void InitializeComponent() {
            this.btnPorciones = new System.Windows.Forms.Button();
            this.gcuDetalle = new Syncfusion.Windows.Forms.Grid.GridControl();
            this.btnRecalcular = new System.Windows.Forms.Button();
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
            this.lblCiudadDePago.Location = new System.Drawing.Point(8, 88);
            // 
            // txtMontoEnCertificados
            // 
            this.txtMontoEnCertificados.Location = new System.Drawing.Point(392, 352);
            this.txtMontoEnCertificados.Visible = false;
            this.lblMontoEnCertificados.Visible = false;
            // 
            // txtMontoEnBonos
            // 
            this.txtMontoEnBonos.Visible = false;
            this.lblMontoEnBonos.UseMnemonic = false;
            this.lblMontoEnBonos.Visible = false;
            // 
            // txtMontoEnChequeDeGerencia
            // 
            this.txtMontoEnChequeDeGerencia.Location = new System.Drawing.Point(392, 328);
            this.txtMontoEnChequeDeGerencia.Visible = false;
            this.lblMontoEnChequeDeGerencia.Visible = false;
            // 
            // txtMontoEnEfectivo
            // 
            this.txtMontoEnEfectivo.Location = new System.Drawing.Point(152, 304);
            this.lblMontoEnEfectivo.Location = new System.Drawing.Point(24, 304);
            // 
            // txtPorciones
            // 
            this.txtPorciones.Location = new System.Drawing.Point(152, 40);
            this.txtPorciones.Size = new System.Drawing.Size(96, 20);
            this.txtPorciones.Validating += new System.ComponentModel.CancelEventHandler(this.txtPorciones_Validating);
            // 
            // lblPorciones
            // 
            this.lblPorciones.Location = new System.Drawing.Point(8, 40);
            // 
            // txtNumeroLiquidacion
            // 
            this.txtNumeroLiquidacion.Visible = false;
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
            // lneNotaDeFechas
            // 
            this.lneNotaDeFechas.Location = new System.Drawing.Point(6, 403);
            // 
            // dtpFechaContador
            // 
            this.dtpFechaContador.Location = new System.Drawing.Point(432, 16);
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
            this.gcuDetalle.Location = new System.Drawing.Point(6, 197);
            this.gcuDetalle.Name = "gcuDetalle";
            this.gcuDetalle.SmartSizeBox = false;
            this.gcuDetalle.Size = new System.Drawing.Size(712, 206);
            this.gcuDetalle.TabIndex = 106;
            this.gcuDetalle.Text = "Detalle";
            this.gcuDetalle.Visible = false;
            this.gcuDetalle.QueryNextCurrentCellPosition += new Syncfusion.Windows.Forms.Grid.GridQueryNextCurrentCellPositionEventHandler(this.GridQueryNextCurrentCellPosition);
            this.gcuDetalle.CurrentCellKeyDown += new System.Windows.Forms.KeyEventHandler(this.GridCurrentCellKeyDown);
            this.gcuDetalle.CurrentCellValidating += new System.ComponentModel.CancelEventHandler(this.GridCurrentCellValidating);
            // 
            // btnRecalcular
            // 
            this.btnRecalcular.Location = new System.Drawing.Point(360, 432);
            this.btnRecalcular.Name = "btnRecalcular";
            this.btnRecalcular.Size = new System.Drawing.Size(88, 24);
            this.btnRecalcular.TabIndex = 107;
            this.btnRecalcular.Text = "Recalcular";
            this.btnRecalcular.Visible = false;
            this.btnRecalcular.Click += new System.EventHandler(this.btnRecalcular_Click);
            // 
            // frmEPN29Imprimir
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(768, 472);
            this.Controls.Add(this.btnRecalcular);
            this.Controls.Add(this.gcuDetalle);
            this.Controls.Add(this.btnPorciones);
            this.Name = "frmEPN29Imprimir";
            this.Controls.SetChildIndex(this.chkBorradorSeniat, 0);
            this.Controls.SetChildIndex(this.chkImprimirDistribucion, 0);
            this.Controls.SetChildIndex(this.lneNotaDeFechas, 0);
            this.Controls.SetChildIndex(this.gbDatosRepLegal, 0);
            this.Controls.SetChildIndex(this.lblTipoPruebaODefinitiva, 0);
            this.Controls.SetChildIndex(this.lblHojaDeLaPlanilla, 0);
            this.Controls.SetChildIndex(this.gbDatosDeclaracion, 0);
            this.Controls.SetChildIndex(this.gbDatosDelContador, 0);
            this.Controls.SetChildIndex(this.gbDatosPlanillaDePago, 0);
            this.Controls.SetChildIndex(this.btnPorciones, 0);
            this.Controls.SetChildIndex(this.gcuDetalle, 0);
            this.Controls.SetChildIndex(this.btnRecalcular, 0);
            this.Controls.SetChildIndex(this.cmbTipoPruebaODefinitiva, 0);
            this.Controls.SetChildIndex(this.cmbHojaDeLaPlanilla, 0);
            this.Controls.SetChildIndex(this.lblModeloDeLaPlanilla, 0);
            this.Controls.SetChildIndex(this.cmbModeloDeLaPlanilla, 0);
            this.Controls.SetChildIndex(this.btnStore, 0);
            this.Controls.SetChildIndex(this.btnExit, 0);
            this.Controls.SetChildIndex(this.lblLastModified, 0);
            this.Controls.SetChildIndex(this.txtLastModified, 0);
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

        #endregion //WINDOWS FORM DESIGNER

        #region LISTENERS

        protected override void InitDefaultValues() {
            base.InitDefaultValues();
            // The title is built from mAction, so mAction must be set before this runs.
            this.Text = clsEMenusDelSistema.ToString(eMenusDelSistema.Estimada) + " - " + LibEAccionSR.ToString(mAction);
            // Lists only the planilla model files whose names match the clsEpn29Nav.IDPrefix.
            LibPlanilla.FillComboBoxWithIDFileNames(this.cmbModeloDeLaPlanilla, clsEpn29Nav.IDPrefix);
        }


        protected override void SetFormValuesFromNavigator() {

            this.lneAnoDeclaracion.Text = LibConvert.ToStr(insEPN29.EjercicioHasta, "dd/MM/yyyy");

            txtNombreContador.Text = insEPN29.NombreContador;
            mNombreContadorOriginal = insEPN29.NombreContador;

            // Must be filled before SetPlanillaDetalleWithNavigator, whose loop takes its row
            // count from this text box.
            txtPorciones.Text = LibConvert.ToStr(insEPN29.Porciones);

            // Shows the first instalment as the sum of its three amounts, e.g. 100 cash + 50 bonds
            // + 0 certificates gives 150.
            this.txtMontoPrimeraCuota.Text = LibConvert.ToStr(insEPN29.ArrayPorciones[0].MontoEfectivo +
                                                        insEPN29.ArrayPorciones[0].MontoBonos +
                                                        insEPN29.ArrayPorciones[0].MontoCertificados);

            // The contador's details are loaded only when a name is stored and a match for it is
            // found.
            if (insEPN29.NombreContador != "" && insContador.SearchByFieldString(insContador.GetFN_Nombre(), insEPN29.NombreContador, true)) {
                
                SetValuesOfContador(insContador);
            }


            this.lneImpuestoPorPagar.Text = LibConvert.NumToString(insEPN29.ImpuestoPorPagar, 2);
            txtCiudadDePago.Text = insEPN29.CiudadDePago;

            SetPlanillaDetalleWithNavigator(gcuDetalle);

            // Both signing dates start empty, whatever the navigator holds.
            dtpFechaContador.Value = LibDate.EmptyDate();
            dtpFechaRL.Value = LibDate.EmptyDate();
            this.chkImprimirDistribucion.Checked = true;
        }

        private void SetPlanillaDetalleWithNavigator(GridControl refGrid) {
            // Writes one row per porcion: due date, currency symbol for that date, cash, bonds,
            // certificates, and the period from and to.
            insPlanillaGeneral.InitWrite(refGrid);
            for (int x = 0; x < LibConvert.ToInt(this.txtPorciones.Text); x++) {
                refGrid[x + 2, 1].CellValue = insEPN29.ArrayPorciones[x].FechaVencPago;
                refGrid[x + 2, 2].CellValue = insEPN29.SimboloMoneda(insEPN29.ArrayPorciones[x].FechaVencPago);
                refGrid[x + 2, 3].CellValue = insEPN29.ArrayPorciones[x].MontoEfectivo;
                refGrid[x + 2, 4].CellValue = insEPN29.ArrayPorciones[x].MontoBonos;
                refGrid[x + 2, 5].CellValue = insEPN29.ArrayPorciones[x].MontoCertificados;
                refGrid[x + 2, 6].CellValue = insEPN29.ArrayPorciones[x].FechaDesde;
                refGrid[x + 2, 7].CellValue = insEPN29.ArrayPorciones[x].FechaHasta;
            }
            // Runs after the loop, so the period columns 6 and 7 end up holding EjercicioDesde and
            // EjercicioHasta, and the values just written are replaced.
            ConfigurarValoresInicialesDelGridDePorciones();
            // The flag is true only for the Modificar, Eliminar and ReFacturar actions.
            insPlanillaGeneral.EndWrite(refGrid, mAction == eAccionSR.Modificar || mAction == eAccionSR.Eliminar || mAction == eAccionSR.ReFacturar);
        }

        private void SetNavigatorWithPlanillaDetalle(GridControl refGrid) {

            // Insertar en Porciones debe fijarse antes; SetNavigatorValuesFromForm lo toma de
            // txtPorciones justo antes de esta llamada.
            for (int x = 0; x < insEPN29.Porciones; x++) {
                insEPN29.ArrayPorciones[x].FechaVencPago = LibConvert.ToDate(refGrid[x + 2, 1].Text);
                // The currency code is taken again from the due date in column 1, not from the
                // symbol shown in column 2.
                insEPN29.ArrayPorciones[x].CodigoMoneda = insEPN29.CodigoMonedaLocalSegunFecha(LibConvert.ToDate(refGrid[x + 2, 1].Text));
                insEPN29.ArrayPorciones[x].MontoEfectivo = LibConvert.ToDec(refGrid[x + 2, 3].Text);
                insEPN29.ArrayPorciones[x].MontoBonos = LibConvert.ToDec(refGrid[x + 2, 4].Text);
                insEPN29.ArrayPorciones[x].MontoCertificados = LibConvert.ToDec(refGrid[x + 2, 5].Text);
                insEPN29.ArrayPorciones[x].FechaDesde = LibConvert.ToDate(refGrid[x + 2, 6].Text);
                insEPN29.ArrayPorciones[x].FechaHasta = LibConvert.ToDate(refGrid[x + 2, 7].Text);
            }
        }

        protected override void SetNavigatorValuesFromForm() {

            // These three choices are kept in fields that StoreRecord passes on to
            // ImprimePlanilla.
            mModeloPlanilla = LibPlanilla.SelectedElementInComboToModeloPlanilla(this.cmbModeloDeLaPlanilla, clsEpn29Nav.IDPrefix);
            mHojaDeLaPlanilla = (eHojaDeLaPlanilla)new LibEHojaDeLaPlanilla().ToInt(LibBaseApi.SelectedElementInComboToStr(this.cmbHojaDeLaPlanilla));
            mTipoImpresion = (ePruebaODefinitiva)(new LibEPruebaODefinitiva().ToInt(LibBaseApi.SelectedElementInComboToStr(this.cmbTipoPruebaODefinitiva)));

            insEPN29.NombreContador = txtNombreContador.Text;
            insEPN29.CiudadDePago = txtCiudadDePago.Text;
            insEPN29.Porciones = LibConvert.ToInt(txtPorciones.Text);

            SetNavigatorWithPlanillaDetalle(gcuDetalle);
        }

        protected override bool StoreRecord(bool valStoreAndExit) {

            bool savedSuccessfully = false;
            string queryWithErrorMessage = "";

            switch (mAction) {
                case eAccionSR.Imprimir:
                    // Also copies the form and grid into the navigator, so the check and the save
                    // below see the user's edits.
                    ActualizaElMontoDeLaPrimeraCuota();
                    // If the porciones do not add up to the total due, ContinuarAunConDescuadre
                    // decides whether printing goes on anyway.
                    if (insEPN29.ElTotalMatrizDePorcionesCoincideConTotalAPagar(AplicaReconversionMonetariaEnAlgunaDeLasPorciones(gcuDetalle)) || insEPN29.ContinuarAunConDescuadre()) {
                        if (insEPN29.UpdateRecord(eAccionSR.Imprimir, ref queryWithErrorMessage)) {
                            insEPN29.ImprimePlanilla(mModeloPlanilla,
                                                 mTipoImpresion,
                                                 mHojaDeLaPlanilla,
                                                 dtpFechaRL.Value,
                                                 txtLugarRL.Text,
                                                 LibConvert.ToByte(txtPorciones.Text),
                                                 dtpFechaContador.Value,
                                                 chkImprimirDistribucion.Checked                                              
                                                );
                            // The form closes only when the save succeeded.
                            Close();
                        } else {
                            // On a failed save the error text comes back through
                            // queryWithErrorMessage and the form stays open.
                            LibMsg.ValidationError(this, queryWithErrorMessage, insEPN29.MessageName());
                        }
                    }
                    break;
                default:
                    // Imprimir is the only action this form handles.
                    LibMsg.PM("Falta Programarlo para esta acción");
                    break;
            }
            return savedSuccessfully;
        }

        public bool InitLookAndFeelAndSetValues(eAccionSR valAccion, clsEpn29Nav valEpn29, Form refCallingForm) {

            bool result = true;

            mAction = valAccion;
            InitDefaultValues();
            mCallingForm = refCallingForm;

            // A null navigator is replaced by a new empty one, so the steps below always have one
            // to read.
            insEPN29 = valEpn29 ?? new clsEpn29Nav();

            // InitializePlanilla sizes the grid from insEPN29.Porciones and creates
            // insPlanillaGeneral, which SetFormValuesFromNavigator needs, so it must come first.
            InitializePlanilla();

            SetFormValuesFromNavigator();

            // The result reports whether the record may be printed.
            result = insEPN29.CanBeChoosen(eAccionSR.Imprimir, true);
            return result;
        }

        private void OutPlanilla(GridControl refGrid) {
            insPlanillaGeneral.ReStartAddedRows();
            insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, new string[] { "Presentar Al", "Moneda", "Efectivo", "Bonos", "Certificados", "Desde", "Hasta" });
            // Starts at 1, so it adds one input line fewer than the porciones count: for 4
            // porciones x runs 1 to 3, adding three lines.
            for (int x = 1; x < LibConvert.ToInt(this.txtPorciones.Text); x++) {
                insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, new int[] { 1, 2, 3, 4, 5, 6, 7 });
            }
            refGrid.Refresh();
        }

        /// <summary>
        /// Toggles between the form fields and the porciones grid. Leaving the grid updates the
        /// first-instalment amount from the edited rows.
        /// </summary>
        void btnPorciones_Click(object sender, EventArgs e) {
            try {
                if (!gcuDetalle.Visible) {
                    gcuDetalle.Visible = true;
                    btnPorciones.Text = "Regresar";
                } else if (gcuDetalle.Visible) {
                    gcuDetalle.Visible = false;
                    btnPorciones.Text = "Porciones";
                    ActualizaElMontoDeLaPrimeraCuota();
                }
            } catch (Exception exc) {
                LibError.Show(exc);
            }
        }
        
        private void FormatColumns() {
            // Columns 6 and 7, the period dates, get width 0.
            insPlanillaGeneral.SetColumnsWidths(gcuDetalle, new int[] { 110, 60, 115, 115, 115, 0, 0 });

            insPlanillaGeneral.FormatColumnDateByRowRange(gcuDetalle, 1, 2);
            insPlanillaGeneral.FormatColumnString(gcuDetalle, 1, 3);

            insPlanillaGeneral.FormatColumnCurrency(gcuDetalle, 3, 2); //Monto Efectivo
            insPlanillaGeneral.FormatColumnCurrency(gcuDetalle, 4, 2); //Monto Bonos
            insPlanillaGeneral.FormatColumnCurrency(gcuDetalle, 5, 2); //Monto Certificados

            insPlanillaGeneral.FormatColumnDateByRowRange(gcuDetalle, 6, 2);
            insPlanillaGeneral.FormatColumnDateByRowRange(gcuDetalle, 7, 2);
        }

        private void InitializePlanilla() {
            insPlanillaGeneral = new LibPlanilla();
            // The section gets one row more than the porciones count, and 7 columns.
            insPlanillaGeneral.InitializeSection(gcuDetalle, "Porciones", insEPN29.Porciones + 1, 7, 2, 1);

            FormatColumns();
            OutPlanilla(gcuDetalle);
            // Runs after OutPlanilla so that the newly added rows are locked as well.
            ConfigurarColumnaMonedaEnModoNoEditableEPN29();
        }

        void btnRecalcular_Click(object sender, EventArgs e) {
            if (LibMsg.YesNoMsg("Desea calcular las porciones", "")) {
                // Recalculates the matrix over the navigator's period for the count typed in
                // txtPorciones, then redraws the grid from the result. The button is hidden by
                // default.
                insEPN29.RecalculaMatrizDePorciones(true, insEPN29.EjercicioDesde, insEPN29.EjercicioHasta, LibConvert.ToInt(txtPorciones.Text));
                SetPlanillaDetalleWithNavigator(gcuDetalle);
            }
        }

        private void ChangeRowCountForGridPorcionesAndRecalculate(int valNewTotalOfPorciones) {
            gcuDetalle.BeginUpdate();
            // One more row than porciones: with data starting at row 2, 3 porciones fill rows 2 to
            // 4.
            gcuDetalle.RowCount = valNewTotalOfPorciones + 1;
            FormatColumns();
            // The grid and form go into the navigator first, so the new Porciones count is used by
            // the recalculation. SetFormValuesFromNavigator then writes the result back.
            // BeginUpdate and EndUpdate hold back repainting meanwhile.
            SetNavigatorValuesFromForm();
            insEPN29.RecalculaMatrizDePorciones(true, insEPN29.EjercicioDesde, insEPN29.EjercicioHasta, LibConvert.ToInt(txtPorciones.Text));
            SetFormValuesFromNavigator();
            gcuDetalle.EndUpdate();
            gcuDetalle.Refresh();
        }


        void txtPorciones_Validating(object sender, System.ComponentModel.CancelEventArgs e) {

            string invalidMessage = "";
            try {
                // An invalid count shows the message, puts back the navigator's count and cancels,
                // which keeps focus in the box.
                if (!insEPN29.IsValidPorciones(eAccionSR.Custom, LibConvert.ToInt(txtPorciones.Text), ref invalidMessage)) {
                    LibMsg.ValidationError(this, invalidMessage, insEPN29.MessageName());
                    txtPorciones.Text = LibConvert.ToStr(insEPN29.Porciones);
                    e.Cancel = true;
                } else if (insEPN29.Porciones != LibConvert.ToInt(txtPorciones.Text)) {
                    ChangeRowCountForGridPorcionesAndRecalculate(LibConvert.ToInt(txtPorciones.Text));
                }
                // Runs every time, since a resize adds rows that are not locked yet.
                ConfigurarColumnaMonedaEnModoNoEditableEPN29();
            } catch (Exception exc) {
                LibError.Show(exc);
            }
        }

        private void ActualizaElMontoDeLaPrimeraCuota() {
            // Pulls every edited value into the navigator, not only the first row, before reading
            // porcion 0.
            SetNavigatorValuesFromForm();
            this.txtMontoPrimeraCuota.Text = LibConvert.ToStr(insEPN29.ArrayPorciones[0].MontoEfectivo +
                                                        insEPN29.ArrayPorciones[0].MontoBonos +
                                                        insEPN29.ArrayPorciones[0].MontoCertificados);
        }

        private void ConfigurarValoresInicialesDelGridDePorciones() {
            LimpiaLasFechasDelGridDePorcionesEPN29(gcuDetalle);
            ConfigurarColumnaMonedaEnModoNoEditableEPN29();
        }

        private void LimpiaLasFechasDelGridDePorcionesEPN29(GridControl refGrid) {
            for (int x = 0; x < insEPN29.Porciones; x++) {
                // Every row's period is reset to the whole exercise, from EjercicioDesde to
                // EjercicioHasta.
                refGrid[x + 2, 6].CellValue = insEPN29.EjercicioDesde;
                refGrid[x + 2, 7].CellValue = insEPN29.EjercicioHasta;
            }
        }

        private void ConfigurarColumnaMonedaEnModoNoEditableEPN29() {
            for (int x = 0; x < insEPN29.Porciones; x++) {
                // The due date and currency columns are disabled and shaded as never editable, so
                // users change only the amounts.
                this.gcuDetalle[x + 2, 1].Enabled = false;
                this.gcuDetalle[x + 2, 2].Enabled = false;
                this.gcuDetalle[x + 2, 1].BackColor = LibColor.GridCellEditingNeverBackColor();
                this.gcuDetalle[x + 2, 2].BackColor = LibColor.GridCellEditingNeverBackColor();
            }
        }

        private bool AplicaReconversionMonetariaEnAlgunaDeLasPorciones(GridControl refGrid){
			bool result = false;
            int row = 2;
            string codigoMonedaXPorcion = "";
            for (int i = 0; i < insEPN29.Porciones; i++) {
                // The local currency is worked out for each porcion from its due date in column 1.
                codigoMonedaXPorcion=insEPN29.CodigoMonedaLocalSegunFecha(LibConvert.ToDate(refGrid[row, 1].Text));
                // At the first porcion whose currency differs from the navigator's own code, i is
                // set to Porciones to end the loop early.
                if (insEPN29.CodigoMoneda != codigoMonedaXPorcion) {
                    result = true;
                    i = insEPN29.Porciones;
                }
                row++;
            }
            return result;            
        }
        #endregion LISTENERS
     }
}
