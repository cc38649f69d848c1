/*
 * Edits and prints the installments of a tax return held in one of two navigator types:
 * clsEpj28Nav when the company is EsUnaPersonaJuridica(), clsEpn29Nav otherwise. A caller must run
 * InitLookAndFeelAndSetValues before showing the form. That call binds the navigator, builds the
 * grid through insPlanillaGeneral and copies each installment into its own grid row, starting at
 * row 2. On store, the grid is read back into the navigator and the totals are checked. Then each
 * installment in the Desde–Hasta range is copied into the shared insForma02 record and printed
 * after the user confirms.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;
using Syncfusion.Windows.Forms.Grid;

namespace Der {
    public partial class frmMasterPorcionesInput: LibFrmBaseInput {
        /// <summary>
        /// Navigator whose installments are shown when the current company is a legal entity. It
        /// stays null unless InitLookAndFeelAndSetValues was called with the matching flag.
        /// </summary>
        private clsEpj28Nav insEpj28;
        /// <summary>
        /// Navigator used in the other case. Later methods pick between the two navigators by
        /// calling clsCompaniaActual again, so the flag passed at initialization must agree with
        /// that call.
        /// </summary>
        private clsEpn29Nav insEpn29;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnRecalcular;
        private Syncfusion.Windows.Forms.Grid.GridControl gcuDetalle;
        private System.Windows.Forms.Panel dbDatosPorciones;
        private System.Windows.Forms.ComboBox cmbModeloForma02;
        private System.Windows.Forms.TextBox txtNroSerialLiquidacion;
        private System.Windows.Forms.Label lblNroSerialLiquidacion;
        private System.Windows.Forms.TextBox txtNroDeForma;
        private System.Windows.Forms.Label lblNroDeForma;
        private System.Windows.Forms.Label lblModeloForma02;
        private System.Windows.Forms.TextBox txtNroDePorciones;
        private System.Windows.Forms.Label lblNroDePorciones;
        private System.Windows.Forms.TextBox txtPorcionHasta;
        private System.Windows.Forms.Label lblPorcionHasta;
        private System.Windows.Forms.TextBox txtPorcionDesde;
        private System.Windows.Forms.Label lblPorcionDesde;
        private System.Windows.Forms.Panel gbDatosPlanilla;
        private System.Windows.Forms.DateTimePicker dtpFechaHasta;
        protected System.Windows.Forms.Label lblFechaHasta;
        private System.Windows.Forms.DateTimePicker dtpFechaDesde;
        private System.Windows.Forms.Label lblFechaDesde;
        /// <summary>
        /// Grid section helper, created in InitializePlanilla. SetPlanillaDetalleWithNavigator uses
        /// it to bracket each write into the grid.
        /// </summary>
        private LibPlanilla insPlanillaGeneral;
        /// <summary>
        /// Form-02 model picked in the combo box. SetNavigatorValuesFromForm fills it, and the
        /// warning and printing code read it afterwards.
        /// </summary>
        protected string mModeloPlanilla;
        private System.Windows.Forms.Label lblDatosPorciones;
        private System.Windows.Forms.Label lblDatosDeclaracion;
        protected System.Windows.Forms.CheckBox chkImprimirDistribucion;
        private System.Windows.Forms.TextBox txtTributo;
        private System.Windows.Forms.Label lblTributo;
        private System.Windows.Forms.Label lblNotaDistribución;
        /// <summary>
        /// One reusable Forma02 record, cleared and refilled for each printed installment.
        /// </summary>
        private clsForma02Nav insForma02;

        #region Código inicial

        /// <summary>
        /// Any error from building the controls or wiring field events is shown to the user, not
        /// thrown, so the form object still exists afterwards.
        /// </summary>
        public frmMasterPorcionesInput() {

            try {
                InitializeComponent();
                WriteFieldEvents();
            } catch (Exception a_excepcion) {
                LibError.Show(a_excepcion);
            }
        }

        /// <summary>
        /// Disposes the grid explicitly and drops the references to the grid helper and the Forma02
        /// record before the base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
             {
            if (disposing) {
                this.gcuDetalle.Dispose();
                insPlanillaGeneral = null;
                insForma02 = null;
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Código del diseñador de Windows Forms

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
    this.btnRecalcular = new System.Windows.Forms.Button();
    this.gcuDetalle = new Syncfusion.Windows.Forms.Grid.GridControl();
    this.dbDatosPorciones = new System.Windows.Forms.Panel();
    this.chkImprimirDistribucion = new System.Windows.Forms.CheckBox();
    this.lblDatosPorciones = new System.Windows.Forms.Label();
    this.cmbModeloForma02 = new System.Windows.Forms.ComboBox();
    this.txtNroSerialLiquidacion = new System.Windows.Forms.TextBox();
    this.lblNroSerialLiquidacion = new System.Windows.Forms.Label();
    this.txtNroDeForma = new System.Windows.Forms.TextBox();
    this.lblNroDeForma = new System.Windows.Forms.Label();
    this.lblModeloForma02 = new System.Windows.Forms.Label();
    this.txtNroDePorciones = new System.Windows.Forms.TextBox();
    this.lblNroDePorciones = new System.Windows.Forms.Label();
    this.txtPorcionHasta = new System.Windows.Forms.TextBox();
    this.lblPorcionHasta = new System.Windows.Forms.Label();
    this.txtPorcionDesde = new System.Windows.Forms.TextBox();
    this.lblPorcionDesde = new System.Windows.Forms.Label();
    this.gbDatosPlanilla = new System.Windows.Forms.Panel();
    this.txtTributo = new System.Windows.Forms.TextBox();
    this.lblTributo = new System.Windows.Forms.Label();
    this.lblDatosDeclaracion = new System.Windows.Forms.Label();
    this.dtpFechaHasta = new System.Windows.Forms.DateTimePicker();
    this.lblFechaHasta = new System.Windows.Forms.Label();
    this.dtpFechaDesde = new System.Windows.Forms.DateTimePicker();
    this.lblFechaDesde = new System.Windows.Forms.Label();
    this.lblNotaDistribución = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gcuDetalle)).BeginInit();
            this.dbDatosPorciones.SuspendLayout();
            this.gbDatosPlanilla.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point( 466, 408);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point( 583, 408);
            // 
            // btnStore
            // 
            this.btnStore.Location = new System.Drawing.Point( 354, 408);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(690, 408);
            // 
            // txtLastModified
            // 
            this.txtLastModified.Location = new System.Drawing.Point( 5, 414);
            // 
            // lblLastModified
            // 
            this.lblLastModified.Location = new System.Drawing.Point(5, 398);
            // 
            // btnRecalcular
            // 
            this.btnRecalcular.Location = new System.Drawing.Point(152, 409);
            this.btnRecalcular.Name = "btnRecalcular";
            this.btnRecalcular.Size = new System.Drawing.Size(88, 24);
            this.btnRecalcular.TabIndex = 3;
            this.btnRecalcular.Text = "Calcular";
            this.btnRecalcular.Visible = false;

            // 
            // gcuDetalle
            // 
            this.gcuDetalle.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.gcuDetalle.Location = new System.Drawing.Point(5, 168);
            this.gcuDetalle.Name = "gcuDetalle";
            this.gcuDetalle.Size = new System.Drawing.Size(773, 184);
            this.gcuDetalle.SmartSizeBox = false;
            this.gcuDetalle.TabIndex = 0x5a;
            // 
            // dbDatosPorciones
            // 
            this.dbDatosPorciones.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dbDatosPorciones.Controls.Add(this.chkImprimirDistribucion);
            this.dbDatosPorciones.Controls.Add(this.lblDatosPorciones);
            this.dbDatosPorciones.Controls.Add(this.cmbModeloForma02);
            this.dbDatosPorciones.Controls.Add(this.txtNroSerialLiquidacion);
            this.dbDatosPorciones.Controls.Add(this.lblNroSerialLiquidacion);
            this.dbDatosPorciones.Controls.Add(this.txtNroDeForma);
            this.dbDatosPorciones.Controls.Add(this.lblNroDeForma);
            this.dbDatosPorciones.Controls.Add(this.lblModeloForma02);
            this.dbDatosPorciones.Controls.Add(this.txtNroDePorciones);
            this.dbDatosPorciones.Controls.Add(this.lblNroDePorciones);
            this.dbDatosPorciones.Controls.Add(this.txtPorcionHasta);
            this.dbDatosPorciones.Controls.Add(this.lblPorcionHasta);
            this.dbDatosPorciones.Controls.Add(this.txtPorcionDesde);
            this.dbDatosPorciones.Controls.Add(this.lblPorcionDesde);
            this.dbDatosPorciones.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dbDatosPorciones.ForeColor = System.Drawing.Color.Maroon;
            this.dbDatosPorciones.Location = new System.Drawing.Point(5, 64);
            this.dbDatosPorciones.Name = "dbDatosPorciones";
            this.dbDatosPorciones.Size = new System.Drawing.Size(773, 96);
            this.dbDatosPorciones.TabIndex = 0x59;
            this.dbDatosPorciones.Text = "Datos de las porciones";
            // 
            // chkImprimirDistribucion
            // 
            this.chkImprimirDistribucion.AutoSize = true;
            this.chkImprimirDistribucion.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkImprimirDistribucion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkImprimirDistribucion.ForeColor = System.Drawing.Color.Navy;
            this.chkImprimirDistribucion.Location = new System.Drawing.Point(352, 72);
            this.chkImprimirDistribucion.Name = "chkImprimirDistribucion";
            this.chkImprimirDistribucion.Size = new System.Drawing.Size(216, 17);
            this.chkImprimirDistribucion.TabIndex = 110;
            this.chkImprimirDistribucion.Text = "Imprimir la distribución del monto a pagar";
            this.chkImprimirDistribucion.UseVisualStyleBackColor = true;
            // 
            // lblDatosPorciones
            // 
            this.lblDatosPorciones.BackColor = System.Drawing.Color.LightGray;
            this.lblDatosPorciones.ForeColor = System.Drawing.Color.Sienna;
            this.lblDatosPorciones.Location = new System.Drawing.Point(-2, 0);
            this.lblDatosPorciones.Name = "lblDatosPorciones";
            this.lblDatosPorciones.Size = new System.Drawing.Size(774, 13);
            this.lblDatosPorciones.TabIndex = 0x1f;
            this.lblDatosPorciones.Text = "Datos de las porciones";
            // 
            // cmbModeloForma02
            // 
            this.cmbModeloForma02.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbModeloForma02.Location = new System.Drawing.Point(128, 68);
            this.cmbModeloForma02.Name = "cmbModeloForma02";
            this.cmbModeloForma02.Size = new System.Drawing.Size(168, 21);
            this.cmbModeloForma02.TabIndex = 3;
            // 
            // txtNroSerialLiquidacion
            // 
            this.txtNroSerialLiquidacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNroSerialLiquidacion.Location = new System.Drawing.Point(472, 44);
            this.txtNroSerialLiquidacion.MaxLength = 30;
            this.txtNroSerialLiquidacion.Name = "txtNroSerialLiquidacion";
            this.txtNroSerialLiquidacion.Size = new System.Drawing.Size(291, 20);
            this.txtNroSerialLiquidacion.TabIndex = 4;
            // 
            // lblNroSerialLiquidacion
            // 
            this.lblNroSerialLiquidacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNroSerialLiquidacion.ForeColor = System.Drawing.Color.Navy;
            this.lblNroSerialLiquidacion.Location = new System.Drawing.Point(352, 46);
            this.lblNroSerialLiquidacion.Name = "lblNroSerialLiquidacion";
            this.lblNroSerialLiquidacion.Size = new System.Drawing.Size(120, 16);
            this.lblNroSerialLiquidacion.TabIndex = 0x1e;
            this.lblNroSerialLiquidacion.Text = "Nº Serial/Liquidación";
            // 
            // txtNroDeForma
            // 
            this.txtNroDeForma.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNroDeForma.Location = new System.Drawing.Point(128, 44);
            this.txtNroDeForma.MaxLength = 8;
            this.txtNroDeForma.Name = "txtNroDeForma";
            this.txtNroDeForma.Size = new System.Drawing.Size(72, 20);
            this.txtNroDeForma.TabIndex = 2;
            // 
            // lblNroDeForma
            // 
            this.lblNroDeForma.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNroDeForma.ForeColor = System.Drawing.Color.Navy;
            this.lblNroDeForma.Location = new System.Drawing.Point(6, 46);
            this.lblNroDeForma.Name = "lblNroDeForma";
            this.lblNroDeForma.Size = new System.Drawing.Size(56, 16);
            this.lblNroDeForma.TabIndex = 0x1d;
            this.lblNroDeForma.Text = "Nº Forma";
            // 
            // lblModeloForma02
            // 
            this.lblModeloForma02.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModeloForma02.ForeColor = System.Drawing.Color.Navy;
            this.lblModeloForma02.Location = new System.Drawing.Point(6, 70);
            this.lblModeloForma02.Name = "lblModeloForma02";
            this.lblModeloForma02.Size = new System.Drawing.Size(96, 16);
            this.lblModeloForma02.TabIndex = 0x1c;
            this.lblModeloForma02.Text = "Modelo Forma 02";
            // 
            // txtNroDePorciones
            // 
            this.txtNroDePorciones.Enabled = false;
            this.txtNroDePorciones.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNroDePorciones.Location = new System.Drawing.Point(699, 20);
            this.txtNroDePorciones.MaxLength = 2;
            this.txtNroDePorciones.Name = "txtNroDePorciones";
            this.txtNroDePorciones.Size = new System.Drawing.Size(64, 20);
            this.txtNroDePorciones.TabIndex = 20;
            this.txtNroDePorciones.Text = "0";
            this.txtNroDePorciones.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblNroDePorciones
            // 
            this.lblNroDePorciones.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNroDePorciones.ForeColor = System.Drawing.Color.Navy;
            this.lblNroDePorciones.Location = new System.Drawing.Point(603, 20);
            this.lblNroDePorciones.Name = "lblNroDePorciones";
            this.lblNroDePorciones.Size = new System.Drawing.Size(96, 16);
            this.lblNroDePorciones.TabIndex = 0x1b;
            this.lblNroDePorciones.Text = "Nº de Porciones";
            // 
            // txtPorcionHasta
            // 
            this.txtPorcionHasta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPorcionHasta.Location = new System.Drawing.Point(472, 19);
            this.txtPorcionHasta.MaxLength = 2;
            this.txtPorcionHasta.Name = "txtPorcionHasta";
            this.txtPorcionHasta.Size = new System.Drawing.Size(48, 20);
            this.txtPorcionHasta.TabIndex = 0x1;
            this.txtPorcionHasta.Text = "0";
            this.txtPorcionHasta.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPorcionHasta.Validating += new System.ComponentModel.CancelEventHandler(this.txtPorcionHasta_Validating);
            // 
            // lblPorcionHasta
            // 
            this.lblPorcionHasta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPorcionHasta.ForeColor = System.Drawing.Color.Navy;
            this.lblPorcionHasta.Location = new System.Drawing.Point(352, 21);
            this.lblPorcionHasta.Name = "lblPorcionHasta";
            this.lblPorcionHasta.Size = new System.Drawing.Size(88, 16);
            this.lblPorcionHasta.TabIndex = 0x1a;
            this.lblPorcionHasta.Text = "Hasta la porción";
            // 
            // txtPorcionDesde
            // 
            this.txtPorcionDesde.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPorcionDesde.Location = new System.Drawing.Point(128, 20);
            this.txtPorcionDesde.MaxLength = 2;
            this.txtPorcionDesde.Name = "txtPorcionDesde";
            this.txtPorcionDesde.Size = new System.Drawing.Size(56, 20);
            this.txtPorcionDesde.TabIndex = 0x0;
            this.txtPorcionDesde.Text = "0";
            this.txtPorcionDesde.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPorcionDesde.Validating += new System.ComponentModel.CancelEventHandler(this.txtPorcionDesde_Validating);
            // 
            // lblPorcionDesde
            // 
            this.lblPorcionDesde.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPorcionDesde.ForeColor = System.Drawing.Color.Navy;
            this.lblPorcionDesde.Location = new System.Drawing.Point(6, 22);
            this.lblPorcionDesde.Name = "lblPorcionDesde";
            this.lblPorcionDesde.Size = new System.Drawing.Size(96, 16);
            this.lblPorcionDesde.TabIndex = 0x19;
            this.lblPorcionDesde.Text = "Desde la porción";
            // 
            // gbDatosPlanilla
            // 
            this.gbDatosPlanilla.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gbDatosPlanilla.Controls.Add(this.txtTributo);
            this.gbDatosPlanilla.Controls.Add(this.lblTributo);
            this.gbDatosPlanilla.Controls.Add(this.lblDatosDeclaracion);
            this.gbDatosPlanilla.Controls.Add(this.dtpFechaHasta);
            this.gbDatosPlanilla.Controls.Add(this.lblFechaHasta);
            this.gbDatosPlanilla.Controls.Add(this.dtpFechaDesde);
            this.gbDatosPlanilla.Controls.Add(this.lblFechaDesde);
            this.gbDatosPlanilla.Enabled = false;
            this.gbDatosPlanilla.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle. Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbDatosPlanilla.ForeColor = System.Drawing.Color.Maroon;
            this.gbDatosPlanilla.Location = new System.Drawing.Point(5, 6);
            this.gbDatosPlanilla.Name = "gbDatosPlanilla";
            this.gbDatosPlanilla.Size = new System.Drawing.Size(773, 50);
            this.gbDatosPlanilla.TabIndex = 0x58;
            this.gbDatosPlanilla.Text = "Datos de la Declaración";
            // 
            // txtTributo
            // 
            this.txtTributo.Location = new System.Drawing.Point(549, 20);
            this.txtTributo.MaxLength = 2;
            this.txtTributo.Name = "txtTributo";
            this.txtTributo.Size = new System.Drawing.Size(68, 20);
            this.txtTributo.TabIndex = 18;
            // 
            // lblTributo
            // 
            this.lblTributo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTributo.ForeColor = System.Drawing.Color.Navy;
            this.lblTributo.Location = new System.Drawing.Point(498, 23);
            this.lblTributo.Name = "lblTributo";
            this.lblTributo.Size = new System.Drawing.Size(70, 13);
            this.lblTributo.TabIndex = 0x11;
            this.lblTributo.Text = "Tributo";
            // 
            // lblDatosDeclaracion
            // 
            this.lblDatosDeclaracion.BackColor = System.Drawing.Color.LightGray;
            this.lblDatosDeclaracion.ForeColor = System.Drawing.Color.Sienna;
            this.lblDatosDeclaracion.Location = new System.Drawing.Point(-2, -1);
            this.lblDatosDeclaracion.Name = "lblDatosDeclaracion";
            this.lblDatosDeclaracion.Size = new System.Drawing.Size(774, 14);
            this.lblDatosDeclaracion.TabIndex = 0x10;
            this.lblDatosDeclaracion.Text = "Datos de la declaración";
            // 
            // dtpFechaHasta
            // 
            this.dtpFechaHasta.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFechaHasta.CustomFormat = "dd/MM/yyyy";
            this.dtpFechaHasta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFechaHasta.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFechaHasta.Location = new System.Drawing.Point(352, 18);
            this.dtpFechaHasta.Name = "dtpFechaHasta";
            this.dtpFechaHasta.Size = new System.Drawing.Size(96, 20);
            this.dtpFechaHasta.TabIndex = 2;
            this.dtpFechaHasta.Value = new System.DateTime(2005, 2, 21, 9, 29, 21, 421);
            // 
            // lblFechaHasta
            // 
            this.lblFechaHasta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaHasta.ForeColor = System.Drawing.Color.Navy;
            this.lblFechaHasta.Location = new System.Drawing.Point(240, 20);
            this.lblFechaHasta.Name = "lblFechaHasta";
            this.lblFechaHasta.Size = new System.Drawing.Size(96, 16);
            this.lblFechaHasta.TabIndex = 1;
            this.lblFechaHasta.Text = "Fecha Hasta";
            // 
            // dtpFechaDesde
            // 
            this.dtpFechaDesde.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFechaDesde.CustomFormat = "dd/MM/yyyy";
            this.dtpFechaDesde.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFechaDesde.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFechaDesde.Location = new System.Drawing.Point(112, 18);
            this.dtpFechaDesde.Name = "dtpFechaDesde";
            this.dtpFechaDesde.Size = new System.Drawing.Size(96, 20);
            this.dtpFechaDesde.TabIndex = 0;
            this.dtpFechaDesde.Value = new System.DateTime(2005, 2, 21, 9, 29, 21, 453);
            // 
            // lblFechaDesde
            // 
            this.lblFechaDesde.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaDesde.ForeColor = System.Drawing.Color.Navy;
            this.lblFechaDesde.Location = new System.Drawing.Point(6, 20);
            this.lblFechaDesde.Name = "lblFechaDesde";
            this.lblFechaDesde.Size = new System.Drawing.Size(88, 16);
            this.lblFechaDesde.TabIndex = 15;
            this.lblFechaDesde.Text = "Fecha Desde";
            // 
            // lblNotaDistribución
            // 
            this.lblNotaDistribución.Location = new System.Drawing.Point(24, 364);
            this.lblNotaDistribución.Name = "lblNotaDistribución";
            this.lblNotaDistribución.Size = new System.Drawing.Size(713, 28);
            this.lblNotaDistribución.TabIndex = 0x5b;
            this.lblNotaDistribución.Text = "IMPORTANTE: Al hacer la distribución del monto a pagar tenga en cuenta el modelo " +
    "de forma 02 sobre el que se imprimirá, ya que no todos los formatos contempl" +
    "an los Bonos DPN y Cheque de Gerencia.";
            // 
            // frmMasterPorcionesInput
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(783, 437);
            this.Controls.Add(this.lblNotaDistribución);
            this.Controls.Add(this.dbDatosPorciones);
            this.Controls.Add(this.gbDatosPlanilla);
            this.Controls.Add(this.btnRecalcular);
            this.Controls.Add(this.gcuDetalle);
            this.Name = "frmMasterPorcionesInput";
            this.Controls.SetChildIndex(this.gcuDetalle, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnStore, 0);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.btnRecalcular, 0);
            this.Controls.SetChildIndex(this.btnExit, 0);
            this.Controls.SetChildIndex(this.gbDatosPlanilla, 0);
            this.Controls.SetChildIndex(this.lblLastModified, 0);
            this.Controls.SetChildIndex(this.txtLastModified, 0);
            this.Controls.SetChildIndex(this.dbDatosPorciones, 0);
            this.Controls.SetChildIndex(this.lblNotaDistribución, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gcuDetalle)).EndInit();
            this.dbDatosPorciones.ResumeLayout(false);
            this.dbDatosPorciones.PerformLayout();
            this.gbDatosPlanilla.ResumeLayout(false);
            this.gbDatosPlanilla.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

		#endregion

		#endregion

		/// <summary>
		/// The empty string passed back here lists no required fields for this form.
		/// </summary>
		protected override string RequiredFields()
        {
            return "";
        }

        /// <summary>
        /// Binds the navigator and fills the form, returning false when the form has already been
        /// closed. InitDefaultValues runs first, so the reset and the Desde=2 default happen before
        /// any navigator values are loaded. For Insertar only a new navigator is created, and the
        /// grid is left unbuilt. For other actions the grid is built and filled. Then the navigator
        /// is checked with CanBeChoosen and its installment count is read.
        /// </summary>
        public bool InitLookAndFeelAndSetValues (eAccionSR valAccion, LibBaseNavigator valinsDefinitiva, bool valTipoDePersonaJuridica, Form refCallingForm)
        {
            bool result = true;
            mAction = valAccion;
            InitDefaultValues();
            mCallingForm = refCallingForm;
            int nroPorciones = 0 ;
            insForma02 = new clsForma02Nav();
            if (valTipoDePersonaJuridica ) {
                if (mAction == eAccionSR.Insertar)
                {
                    insEpj28 = new clsEpj28Nav();
                }
                else
                {

                    // A null navigator is replaced by a fresh one, so the cast and the reads that
                    // follow always have an object to work on.
                    if (valinsDefinitiva == null)
                    {
                        valinsDefinitiva = new clsEpj28Nav();
                    }
                    // The cast throws if the caller passed the other navigator type. Nothing
                    // catches it in this method.
                    insEpj28 = (clsEpj28Nav)valinsDefinitiva;
                    // InitializePlanilla must come before SetFormValuesFromNavigator, because
                    // filling the grid uses insPlanillaGeneral, which only InitializePlanilla
                    // creates.
                    InitializePlanilla();
                    SetFormValuesFromNavigator();
                }
            }
            else
            {
                if (mAction == eAccionSR.Insertar)
                {
                    insEpn29 = new clsEpn29Nav();
                }
                else
                {
                    if (valinsDefinitiva == null)
                    {
                        valinsDefinitiva = new clsEpn29Nav();
                    }
                    insEpn29 = (clsEpn29Nav)valinsDefinitiva;
                    InitializePlanilla();
                    SetFormValuesFromNavigator();
                }

            }
           
            // Runs after the values are loaded, so the installment count is computed from the
            // loaded Hasta. Example: Hasta 4 with Desde 2 gives 4 - 2 + 1 = 3.
            InitLookAndFeel();
           
            if (mAction != eAccionSR.Insertar)
            {
                // When the navigator refuses the action the form is closed. Execution still
                // continues to the installment check below.
                if (!valinsDefinitiva.CanBeChoosen(mAction)) {
                    result = false;
                    Close();
                }
                if (valTipoDePersonaJuridica)
                {
                    nroPorciones = ((clsEpj28Nav)valinsDefinitiva).Porciones;
                }
                else
                {
                    nroPorciones = ((clsEpn29Nav)valinsDefinitiva).Porciones;
                }
                // Desde can never be below 2 and Hasta can never be below Desde. A return with a
                // single installment therefore leaves no range that can be printed, so the form is
                // closed with a warning.
                if (nroPorciones == 1)
                {
                    LibMsg.Alert("Usted escogió pagar en una (1) sola porción. Si desea insertar más porciones debe modificar la planilla.", "ADVERTENCIA");
                    result = false;
                    Close();
                   
                }
            }
            return result;
        }

        

        /// <summary>
        /// Sets the window title from the menu and the action, lists the Form-02 model file IDs in
        /// the combo box and resets the fields. The form number is chosen by the kind of company.
        /// </summary>
        protected override void InitDefaultValues()
        {
            base.InitDefaultValues();
            Text = clsEMenusDelSistema.ToString(eMenusDelSistema.Estimada) + " - " + LibEAccionSR.ToString(mAction);
            // The combo box is filled before ClrFormValues runs.
            LibPlanilla.FillComboBoxWithIDFileNames(cmbModeloForma02, clsForma02Nav.IDPrefix);
            ClrFormValues();
            if (clsCompaniaActual.EsUnaPersonaJuridica())
            {
                txtNroDeForma.Text = "28";
            }
            else
            {
                txtNroDeForma.Text = "29";
            }

        }

        /// <summary>
        /// Previous and Next are hidden because the form works on a single record. The count field
        /// is derived as Hasta - Desde + 1.
        /// </summary>
        protected override void InitLookAndFeel()
        {
            btnPrevious.Visible = false;
            btnNext.Visible = false;
            txtNroDePorciones.Text = LibConvert.ToStr(LibConvert.ToInt(txtPorcionHasta.Text) - LibConvert.ToInt(txtPorcionDesde.Text) + 1);

        }

        /// <summary>
        /// Reads the chosen model first and then copies the grid rows back into the navigator. Both
        /// steps must run before printing, because RellenaForma02 uses mModeloPlanilla and the
        /// navigator's amounts.
        /// </summary>
        private void SetNavigatorValuesFromForm()
        {
            mModeloPlanilla = LibPlanilla.SelectedElementInComboToModeloPlanilla(cmbModeloForma02, clsForma02Nav.IDPrefix);
            SetNavigatorWithPlanillaDetalle(gcuDetalle);
        } //SetNavigatorValuesFromForm

        /// <summary>
        /// Copies the navigator's header values into the form. Hasta is set to the total number of
        /// installments, so by default the range runs from Desde (2) to the last installment.
        /// Printing of the distribution starts out checked.
        /// </summary>
        private void SetFormValuesFromNavigator()
        {
            if (clsCompaniaActual.EsUnaPersonaJuridica())
            {
                txtLastModified.Text = insEpj28.TextDateLastModifiedForInput();
                dtpFechaDesde.Value = insEpj28.EjercicioDesde;
                dtpFechaHasta.Value = insEpj28.EjercicioHasta;
                txtPorcionHasta.Text = LibConvert.ToStr(insEpj28.Porciones);
                txtTributo.Text = "28";
            }
            else
            {
                txtLastModified.Text = insEpn29.TextDateLastModifiedForInput();
                dtpFechaDesde.Value = insEpn29.EjercicioDesde;
                dtpFechaHasta.Value = insEpn29.EjercicioHasta;
                txtPorcionHasta.Text = LibConvert.ToStr(insEpn29.Porciones);
                txtTributo.Text = "29";
            }
            chkImprimirDistribucion.Checked = true;
            // Fills the grid last. This call needs insPlanillaGeneral, which InitializePlanilla
            // has already built.
            SetPlanillaDetalleWithNavigator(gcuDetalle);
        } //SetFormValuesFromNavigator

        /// <summary>
        /// Installment i is read from grid row i + 2, because the rows above hold the section
        /// titles. Example: index 0 comes from row 2. Column 1 is the due date, columns 3 to 7 are
        /// the five amounts and columns 8 and 9 are the date range.
        /// </summary>
        private void SetNavigatorWithPlanillaDetalle(GridControl refGrid)
        {
            int packRow = 2;
            if (clsCompaniaActual.EsUnaPersonaJuridica())
            {
                for (int i = 0; i < insEpj28.Porciones; i++)
                {
                    insEpj28.ArrayPorciones[i].FechaVencPago = LibConvert.ToDate(refGrid[packRow, 1].Text);
                    // The currency code is recomputed from the due date in column 1. The symbol
                    // shown in column 2 is display only and is never read back.
                    insEpj28.ArrayPorciones[i].CodigoMoneda = insEpj28.CodigoMonedaLocalSegunFecha(LibConvert.ToDate(refGrid[packRow, 1].Text));
                    insEpj28.ArrayPorciones[i].MontoEfectivo = LibConvert.ToDec(refGrid[packRow, 3].CellValue);
                    insEpj28.ArrayPorciones[i].MontoBonos = LibConvert.ToDec(refGrid[packRow, 4].CellValue);
                    insEpj28.ArrayPorciones[i].MontoCertificados = LibConvert.ToDec(refGrid[packRow, 5].CellValue);
                    insEpj28.ArrayPorciones[i].MontoChequeGerencia = LibConvert.ToDec(refGrid[packRow, 6].CellValue);
                    insEpj28.ArrayPorciones[i].MontoBonosDPN = LibConvert.ToDec(refGrid[packRow, 7].CellValue);
                    insEpj28.ArrayPorciones[i].FechaDesde = LibConvert.ToDate(refGrid[packRow, 8].Text);
                    insEpj28.ArrayPorciones[i].FechaHasta = LibConvert.ToDate(refGrid[packRow, 9].Text);
                    packRow++;
                }
            }
            else
            {
                for (int i = 0; i < insEpn29.Porciones; i++)
                {
                    insEpn29.ArrayPorciones[i].FechaVencPago = LibConvert.ToDate(refGrid[packRow, 1].Text);
                    insEpn29.ArrayPorciones[i].CodigoMoneda = insEpn29.CodigoMonedaLocalSegunFecha(LibConvert.ToDate(refGrid[packRow, 1].Text));
                    insEpn29.ArrayPorciones[i].MontoEfectivo = LibConvert.ToDec(refGrid[packRow, 3].CellValue);
                    insEpn29.ArrayPorciones[i].MontoBonos = LibConvert.ToDec(refGrid[packRow, 4].CellValue);
                    insEpn29.ArrayPorciones[i].MontoCertificados = LibConvert.ToDec(refGrid[packRow, 5].CellValue);
                    insEpn29.ArrayPorciones[i].MontoChequeGerencia = LibConvert.ToDec(refGrid[packRow, 6].CellValue);
                    insEpn29.ArrayPorciones[i].MontoBonosDPN = LibConvert.ToDec(refGrid[packRow, 7].CellValue);
                    insEpn29.ArrayPorciones[i].FechaDesde = LibConvert.ToDate(refGrid[packRow, 8].Text);
                    insEpn29.ArrayPorciones[i].FechaHasta = LibConvert.ToDate(refGrid[packRow, 9].Text);
                    packRow++;
                }
            }

        } //SetNavigatorWithPlanillaDetalle

        /// <summary>
        /// Writes each installment into row i + 2 inside an InitWrite/EndWrite bracket. The flag
        /// passed to EndWrite is true only for the Modificar and ConLimiteDeFecha actions.
        /// </summary>
        private void SetPlanillaDetalleWithNavigator(GridControl refGrid)
        {
            int packRow = 2;
            insPlanillaGeneral.InitWrite(refGrid);
            if (clsCompaniaActual.EsUnaPersonaJuridica())
            {
                for (int i = 0; i < insEpj28.Porciones; i++)
                {
                    refGrid[packRow, 1].CellValue = insEpj28.ArrayPorciones[i].FechaVencPago;
                    // Column 2 shows the currency symbol that matches the installment's due date.
                    refGrid[packRow, 2].CellValue = insEpj28.SimboloMoneda(insEpj28.ArrayPorciones[i].FechaVencPago);
                    refGrid[packRow, 3].CellValue = insEpj28.ArrayPorciones[i].MontoEfectivo;
                    refGrid[packRow, 4].CellValue = insEpj28.ArrayPorciones[i].MontoBonos;
                    refGrid[packRow, 5].CellValue = insEpj28.ArrayPorciones[i].MontoCertificados;
                    refGrid[packRow, 6].CellValue = insEpj28.ArrayPorciones[i].MontoChequeGerencia;
                    refGrid[packRow, 7].CellValue = insEpj28.ArrayPorciones[i].MontoBonosDPN;
                    refGrid[packRow, 8].CellValue = insEpj28.ArrayPorciones[i].FechaDesde;
                    refGrid[packRow, 9].CellValue = insEpj28.ArrayPorciones[i].FechaHasta;
                    packRow++;
                }
                // This runs after the loop, so the Desde/Hasta dates just written to columns 8 and
                // 9 are overwritten with the exercise start and end dates.
                ConfigurarValoresInicialesDelGridDePorciones();
            }
            else
            {
                for (int i = 0; i < insEpn29.Porciones; i++)
                {
                    refGrid[packRow, 1].CellValue = insEpn29.ArrayPorciones[i].FechaVencPago;
                    refGrid[packRow, 2].CellValue = insEpn29.SimboloMoneda(insEpn29.ArrayPorciones[i].FechaVencPago);
                    refGrid[packRow, 3].CellValue = insEpn29.ArrayPorciones[i].MontoEfectivo;
                    refGrid[packRow, 4].CellValue = insEpn29.ArrayPorciones[i].MontoBonos;
                    refGrid[packRow, 5].CellValue = insEpn29.ArrayPorciones[i].MontoCertificados;
                    refGrid[packRow, 6].CellValue = insEpn29.ArrayPorciones[i].MontoChequeGerencia;
                    refGrid[packRow, 7].CellValue = insEpn29.ArrayPorciones[i].MontoBonosDPN;
                    refGrid[packRow, 8].CellValue = insEpn29.ArrayPorciones[i].FechaDesde;
                    refGrid[packRow, 9].CellValue = insEpn29.ArrayPorciones[i].FechaHasta;
                    packRow++;
                }
                ConfigurarValoresInicialesDelGridDePorciones();
            }
            insPlanillaGeneral.EndWrite(refGrid, mAction == eAccionSR.Modificar || mAction == eAccionSR.ConLimiteDeFecha);
        } //SetPlanillaDetalleWithNavigator

        /// <summary>
        /// Desde defaults to 2, which is the lowest value txtPorcionDesde_Validating accepts.
        /// </summary>
        private void DefaultValueNumericFields()
        {
            txtPorcionDesde.Text = "2";
        }

        /// <summary>
        /// The base reset runs first, and then Desde gets its default.
        /// </summary>
        protected override void ClrFormValues()
        {
            base.ClrFormValues();
            DefaultValueNumericFields();
        }

        /// <summary>
        /// Only the Imprimir action is handled. The grid is copied into the navigator and the user
        /// is warned about the model. Printing goes ahead when the installment totals match the
        /// amount due, or when the user agrees to continue despite the difference. After printing
        /// the form closes; otherwise focus returns to Desde. The result variable is never set to
        /// true here.
        /// </summary>
        protected override bool StoreRecord(bool valStoreAndExit)
        {
            bool result = false;

            switch (mAction)
            {
                case eAccionSR.Imprimir:
                    SetNavigatorValuesFromForm();
                    MandaMensajeEnFuncionDelModeloDePlanillaEscogido();
                    if (clsCompaniaActual.EsUnaPersonaJuridica())
                    {
                        // Because of the ||, ContinuarAunConDescuadre is asked only when the
                        // totals do not match. The first call receives whether any row's date
                        // falls in a currency other than the navigator's.
                        if (insEpj28.ElTotalMatrizDePorcionesCoincideConTotalAPagar(AplicaReconversionMonetariaEnAlgunaDeLasPorciones()) || insEpj28.ContinuarAunConDescuadre())
                        {
                            ImprimeLasPorcionesSeleccionadas();
                            
                            Close();
                        }
                    }
                    else
                    {
                        if (insEpn29.ElTotalMatrizDePorcionesCoincideConTotalAPagar(AplicaReconversionMonetariaEnAlgunaDeLasPorciones()) || insEpn29.ContinuarAunConDescuadre())
                        {
                            ImprimeLasPorcionesSeleccionadas();
                            Close();
                        }
                    }
                    txtPorcionDesde.Focus();
                    break;
                default: //Por ahora esto no debería ocurrir nunca
                    LibMsg.PM("Falta Programarlo para esta acción");
                    break;
            }

            return result;
        } //StoreRecord

        /// <summary>
        /// Sets widths for the nine data columns. Columns 1, 8 and 9 are formatted as dates from
        /// row 2 down, column 2 as text and columns 3 to 7 as currency.
        /// </summary>
        private void FormatColumns()
        {
            insPlanillaGeneral.SetColumnsWidths(gcuDetalle, new int[] { 80, 50, 90, 90, 90, 90, 90, 80, 80 });
            insPlanillaGeneral.FormatColumnDateByRowRange(gcuDetalle, 1, 2);
            insPlanillaGeneral.FormatColumnString(gcuDetalle, 2, 3);
            insPlanillaGeneral.FormatColumnCurrency(gcuDetalle, 3);
            insPlanillaGeneral.FormatColumnCurrency(gcuDetalle, 4);
            insPlanillaGeneral.FormatColumnCurrency(gcuDetalle, 5);
            insPlanillaGeneral.FormatColumnCurrency(gcuDetalle, 6);
            insPlanillaGeneral.FormatColumnCurrency(gcuDetalle, 7);
            insPlanillaGeneral.FormatColumnDateByRowRange(gcuDetalle, 8, 2);
            insPlanillaGeneral.FormatColumnDateByRowRange(gcuDetalle, 9, 2);
        }

        /// <summary>
        /// The added-row count is reset before the title line is added, so the titles are placed at
        /// the start of the section. The nine titles match the column map used when reading and
        /// writing rows.
        /// </summary>
        private void OutPlanilla(GridControl refGrid)
        {
            insPlanillaGeneral.ReStartAddedRows();
            insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, "Presentar al", "Moneda", "Efectivo", "Bonos", "Certificados", "Cheque G.", "Bonos DPN", "Desde", "Hasta");
        } //OutPlanilla

        /// <summary>
        /// Creates the section with Porciones + 1 rows, one title row plus one row per installment,
        /// and 9 columns. Example: 4 installments give 5 rows. The columns are then formatted and
        /// titled, and columns 1 and 2 are locked. For natural persons, the Cheque G. and Bonos DPN
        /// columns are locked too.
        /// </summary>
        private void InitializePlanilla()
        {
            insPlanillaGeneral = new LibPlanilla();
            if (clsCompaniaActual.EsUnaPersonaJuridica())
            {
                insPlanillaGeneral.InitializeSection(gcuDetalle, "Porciones", insEpj28.Porciones + 1, 9, 2, 1);
            }
            else
            {
                insPlanillaGeneral.InitializeSection(gcuDetalle, "Porciones", insEpn29.Porciones + 1, 9, 2, 1);
            }
            FormatColumns();
            OutPlanilla(gcuDetalle);
            ConfigurarColumnaMonedaEnModoNoEditable();
            if (clsCompaniaActual.EsUnaPersonaNatural())
            {
                ColocaNoEditablesLasColumnasChequeGerenciaYBonosDPN();
            }
        }

        /// <summary>
        /// Rejects an empty Desde or any value below 2 and cancels the focus change in both cases.
        /// Otherwise it recomputes the count from the current Hasta. It does not compare Desde with
        /// Hasta; only the Hasta handler does that.
        /// </summary>
        private void txtPorcionDesde_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (txtPorcionDesde.Text == "")
                {
                    LibMsg.Alert("El número de porciones debe ser mayor que 0", "ADVERTENCIA");
                    e.Cancel = true;
                }
                else if (LibConvert.ToInt(txtPorcionDesde.Text) < 2)
                {
                    LibMsg.Alert("La Porción Desde no puede ser menor que 2", "ADVERTENCIA");
                    e.Cancel = true;
                }
                else
                {
                    txtNroDePorciones.Text = LibConvert.ToStr(LibConvert.ToInt(txtPorcionHasta.Text) - LibConvert.ToInt(txtPorcionDesde.Text) + 1);
                }
            }
            catch (Exception ex)
            {
                LibError.Show(ex);
            }
        }

        /// <summary>
        /// Hasta must pass the navigator's IsValidPorciones check, run with the Update action, and
        /// must not be below Desde. Example: Desde 3 and Hasta 2 is rejected, while Desde 2 and
        /// Hasta 5 sets the count to 4.
        /// </summary>
        private void txtPorcionHasta_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string msgError = "";
            try
            {
                if (clsCompaniaActual.EsUnaPersonaJuridica())
                {
                    if (!insEpj28.IsValidPorciones(eAccionSR.Update, LibConvert.ToInt(txtPorcionHasta.Text), ref msgError))
                    {
                        LibMsg.ValidationError(this, msgError, insEpj28.MessageName());
                        e.Cancel = true;
                    }
                    else if (LibConvert.ToInt(txtPorcionHasta.Text) < LibConvert.ToInt(txtPorcionDesde.Text))
                    {
                        LibMsg.Alert("La Porción Hasta no puede ser inferior a la porción Desde", "ADVERTENCIA");
                        e.Cancel = true;
                    }
                    else
                    {
                        txtNroDePorciones.Text = LibConvert.ToStr(LibConvert.ToInt(txtPorcionHasta.Text) - LibConvert.ToInt(txtPorcionDesde.Text) + 1);
                    }
                }
                else
                {
                    if (!insEpn29.IsValidPorciones(eAccionSR.Update, LibConvert.ToInt(txtPorcionHasta.Text), ref msgError))
                    {
                        LibMsg.ValidationError(this, msgError, insEpn29.MessageName());
                        e.Cancel = true;
                    }
                    else if (LibConvert.ToInt(txtPorcionHasta.Text) < LibConvert.ToInt(txtPorcionDesde.Text))
                    {
                        LibMsg.Alert("La Porción Hasta no puede ser inferior a la porción Desde", "ADVERTENCIA");
                        e.Cancel = true;
                    }
                    else
                    {
                        txtNroDePorciones.Text = LibConvert.ToStr(LibConvert.ToInt(txtPorcionHasta.Text) - LibConvert.ToInt(txtPorcionDesde.Text) + 1);
                    }
                }
                // Columns 1 and 2 are locked again after every validation, whether it passed or
                // failed.
                ConfigurarColumnaMonedaEnModoNoEditable();
            }
            catch (Exception ex)
            {
                LibError.Show(ex);
            }
        }

        /// <summary>
        /// Stores with the exit flag set. Any error is shown to the user and not thrown.
        /// </summary>
        protected override void btnStore_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                StoreRecord(true);
            }
            catch (Exception ex)
            {
                LibError.Show(ex);
            }
        } //btnStore_Click

        protected override void btnExit_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Validation is turned off on the focused control before closing, so the
                // Validating handlers on the Desde and Hasta fields do not stop the form from
                // closing.
                ActiveControl.CausesValidation = false;
                Close();
            }
            catch (System.Exception ex)
            {
                LibError.Show(ex);
            }
        } //btnExit_Click

        /// <summary>
        /// valPorcion arrives as the 1-based installment number, and that number is what Porcion1
        /// stores. After the decrement it is used as the array index. Example: installment 3 reads
        /// ArrayPorciones[2].
        /// </summary>
        private void RellenaForma02(int valPorcion)
        {
            insForma02.ClrRecord();
            insForma02.NroForma = txtNroDeForma.Text;
            insForma02.NroSerialLiquidacion = txtNroSerialLiquidacion.Text;
            insForma02.Porcion1 = valPorcion;
            valPorcion--; //Toda la data de la Planilla lleva esta inestabilidad en la marcha, empieza en cero, por msas que lleve un campo Numérico Entero
            // The Tributo value taken from the text box is replaced by the constant set in each
            // branch below.
            insForma02.Tributo = txtTributo.Text;
            if (clsCompaniaActual.EsUnaPersonaJuridica())
            {
                insForma02.TotalPorciones = insEpj28.Porciones;
                insForma02.CodigoClasificador = "301010111";
                insForma02.DescripcionDelCodigo = "IMPUESTO SOBRE LA RENTA PERSONAS JURIDICAS";
                insForma02.FechaDesde = LibConvert.ToDate(insEpj28.ArrayPorciones[valPorcion].FechaDesde);
                insForma02.FechaHasta = LibConvert.ToDate(insEpj28.ArrayPorciones[valPorcion].FechaHasta);
                insForma02.MontoEnEfectivo = insEpj28.ArrayPorciones[valPorcion].MontoEfectivo;
                insForma02.MontoEnBonos = insEpj28.ArrayPorciones[valPorcion].MontoBonos;
                insForma02.MontoEnCertificados = insEpj28.ArrayPorciones[valPorcion].MontoCertificados;
                insForma02.MontoEnChequeGerencia = insEpj28.ArrayPorciones[valPorcion].MontoChequeGerencia;
                insForma02.MontoEnBonosDPN = insEpj28.ArrayPorciones[valPorcion].MontoBonosDPN;
                insForma02.CiudadLugar = insEpj28.CiudadDePago;
                insForma02.Tributo = "28";
            }
            else
            {
                insForma02.TotalPorciones = insEpn29.Porciones;
                insForma02.CodigoClasificador = "301030108";
                insForma02.DescripcionDelCodigo = "IMPUESTO SOBRE LA RENTA PERSONAS NATURALES";
                insForma02.FechaDesde = insEpn29.ArrayPorciones[valPorcion].FechaDesde;
                insForma02.FechaHasta = insEpn29.ArrayPorciones[valPorcion].FechaHasta;
                insForma02.MontoEnEfectivo = insEpn29.ArrayPorciones[valPorcion].MontoEfectivo;
                insForma02.MontoEnBonos = insEpn29.ArrayPorciones[valPorcion].MontoBonos;
                insForma02.MontoEnCertificados = insEpn29.ArrayPorciones[valPorcion].MontoCertificados;
                insForma02.MontoEnBonosDPN = insEpn29.ArrayPorciones[valPorcion].MontoBonosDPN;
                insForma02.MontoEnChequeGerencia = insEpn29.ArrayPorciones[valPorcion].MontoChequeGerencia;
                insForma02.CiudadLugar = insEpn29.CiudadDePago;
                insForma02.Tributo = "29";
            }
            // The amount to pay is the sum of the five payment amounts, truncated rather than
            // rounded to 2 decimals. Example: 10.567 + 5 gives 15.567, which becomes 15.56.
            insForma02.MontoAPagar = LibMath.TruncToNDecimals(insForma02.MontoEnEfectivo + insForma02.MontoEnBonos + insForma02.MontoEnCertificados + insForma02.MontoEnBonosDPN + insForma02.MontoEnChequeGerencia, 2);
            insForma02.ModeloDeForma02 = mModeloPlanilla;
        }

        /// <summary>
        /// Prints each installment from Desde through Hasta inclusive, asking before each one. For
        /// example, Desde 2 and Hasta 4 offers installments 2, 3 and 4. If the user cancels any
        /// prompt, nothing more is printed, including that installment and every later one.
        /// </summary>
        private void ImprimeLasPorcionesSeleccionadas()
        {
            bool cancelado = false;
            // Both bounds are converted again on every pass. Adding 1 to Hasta makes the upper
            // bound inclusive, and the loop also stops as soon as the cancelled flag is set.
            for (int i = LibConvert.ToInt(txtPorcionDesde.Text); i < LibConvert.ToInt(txtPorcionHasta.Text)+1 && !cancelado; i++)
            {
                // The record is filled before the prompt, so the amount shown is the one that
                // would be printed.
                RellenaForma02(i);
                if (LibMsg.OkCancelMsg(this, "Se procederá a imprimir la Porción Nº " + LibConvert.ToStr(i) + " por un monto de Bs. " +
                    LibText.CleanSpacesToBothSides(LibConvert.NumberWithCommas(LibMath.TruncToNDecimals(insForma02.MontoEnEfectivo + insForma02.MontoEnBonos + insForma02.MontoEnCertificados + insForma02.MontoEnChequeGerencia + insForma02.MontoEnBonosDPN, 2), 18)) + ". Prepare su impresora y coloque la Forma 02. Presione la tecla <Esc> si no desea imprimir ninguna otra porción.", "ADVERTENCIA"))
                {
                        // Prints with the chosen model and the state of the distribution checkbox.
                        insForma02.ImprimePlanilla(mModeloPlanilla,chkImprimirDistribucion.Checked);
                        
                }
                else
                {
                    cancelado = true;
                }
            }
        }


        /// <summary>
        /// With this empty override, the base closing handler's body does not run for this form,
        /// and nothing here cancels the close.
        /// </summary>
        protected override void LibFrmBaseInput_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ///Aqui no se porque un caso de validación que no me importa en este caso en particular
            ///me crea una exception en ShowPressKey
            
        }

        /// <summary>
        /// The base calculation hook does nothing on this form.
        /// </summary>
        protected override void RealizaLosCalculos()
        {
            
        }

        /// <summary>
        /// The dates are reset first and the currency columns are locked afterwards.
        /// </summary>
        private void ConfigurarValoresInicialesDelGridDePorciones()
        {
            LimpiaLasFechasDelGridDePorciones();
            ConfigurarColumnaMonedaEnModoNoEditable();
        }

        /// <summary>
        /// Sets columns 8 and 9 of every installment row to the exercise start and end dates. The
        /// Today() starting values are always replaced in both branches.
        /// </summary>
        private void LimpiaLasFechasDelGridDePorciones()
        {
            int cont = 2;
            int tamanoArreglo = 0;
            int columnaFechaDesde = 8;
            int columnaFechaHasta = 9;
            DateTime fechaSQLMinimun = LibDate.Today();
            DateTime fechaSQLMaximun = LibDate.Today();
 
            if (clsCompaniaActual.EsUnaPersonaJuridica())
            {
                tamanoArreglo = insEpj28.Porciones;
                fechaSQLMinimun = insEpj28.EjercicioDesde;
                fechaSQLMaximun = insEpj28.EjercicioHasta;
                
            }
            else
            {
                tamanoArreglo = insEpn29.Porciones;
                fechaSQLMinimun = insEpn29.EjercicioDesde;
                fechaSQLMaximun = insEpn29.EjercicioHasta;
            }
            for (int i = 0; i < tamanoArreglo; i++)
            {
                gcuDetalle[cont, columnaFechaDesde].CellValue = fechaSQLMinimun;
                gcuDetalle[cont, columnaFechaHasta].CellValue = fechaSQLMaximun;
                cont++;
            }
        }

        /// <summary>
        /// Disables and greys columns 1 and 2 (due date and currency) in each installment row,
        /// starting at row 2.
        /// </summary>
        private void ConfigurarColumnaMonedaEnModoNoEditable()
        {
            int tamanoArreglo = 0;
            
            if (clsCompaniaActual.EsUnaPersonaJuridica())
            {
                tamanoArreglo = insEpj28.Porciones;

            }
            else
            {
                tamanoArreglo = insEpn29.Porciones;
            }
            for (int i = 0; i < tamanoArreglo; i++)
            {
                gcuDetalle[i + 2, 1].Enabled = false;
                gcuDetalle[i + 2, 2].Enabled = false;
                gcuDetalle[i + 2, 1].BackColor = LibColor.GridCellEditingNeverBackColor();
                gcuDetalle[i + 2, 2].BackColor = LibColor.GridCellEditingNeverBackColor();
            }
        }

        /// <summary>
        /// Compares the navigator's currency code with the code derived from each row's due date.
        /// On the first difference, the index is set to Porciones to leave the loop. Example: with
        /// 3 installments and a mismatch in row 3, row 4 is never read and the method returns true.
        /// </summary>
        private bool AplicaReconversionMonetariaEnAlgunaDeLasPorciones()
        {
            bool hayReconversionMonetaria=false;
            int contRow = 2;
            string monedaLocalSegunFecha = "";
            if (clsCompaniaActual.EsUnaPersonaJuridica())
            {
                for (int i = 0; i < insEpj28.Porciones; i++)
                {
                    monedaLocalSegunFecha = insEpj28.CodigoMonedaLocalSegunFecha(LibConvert.ToDate(gcuDetalle[contRow, 1].Text));
                    if (insEpj28.CodigoMoneda != monedaLocalSegunFecha)
                    {
                        hayReconversionMonetaria = true;
                        i = insEpj28.Porciones;
                    }
                    contRow++;
                }
            }
            else
            {
                for (int i = 0; i < insEpn29.Porciones; i++)
                {
                    monedaLocalSegunFecha = insEpn29.CodigoMonedaLocalSegunFecha(LibConvert.ToDate(gcuDetalle[contRow, 1].Text));
                    if (insEpn29.CodigoMoneda != monedaLocalSegunFecha)
                    {
                        hayReconversionMonetaria = true;
                        i = insEpn29.Porciones;
                    }
                    contRow++;
                }
            }
            return hayReconversionMonetaria;
        }

        /// <summary>
        /// The warning is shown for every model except the one whose name matches this literal
        /// exactly.
        /// </summary>
        private void MandaMensajeEnFuncionDelModeloDePlanillaEscogido()
        {
            if (mModeloPlanilla != "FORM02_F2008_Graficheck")
            {
                LibMsg.Warning("Verifique la Forma 02 sobre la que va a imprimir, ya que los valores de Cheque de Gerencia y Bonos DPN no se imprimen en todos los modelos de esta planilla." + ' ');
            }
        }

        /// <summary>
        /// Disables and greys columns 6 and 7 (Cheque G. and Bonos DPN) in each installment row.
        /// Row numbering is the same as in the currency-column lock.
        /// </summary>
        private void ColocaNoEditablesLasColumnasChequeGerenciaYBonosDPN()
        {
            int tamanoArreglo = 0;

            if (clsCompaniaActual.EsUnaPersonaJuridica())
            {
                tamanoArreglo = insEpj28.Porciones;

            }
            else
            {
                tamanoArreglo = insEpn29.Porciones;
            }
            for (int i = 0; i < tamanoArreglo; i++)
            {
                gcuDetalle[i + 2, 6].Enabled = false;
                gcuDetalle[i + 2, 7].Enabled = false;
                gcuDetalle[i + 2, 6].BackColor = LibColor.GridCellEditingNeverBackColor();
                gcuDetalle[i + 2, 7].BackColor = LibColor.GridCellEditingNeverBackColor();
            }

        }
	} //frmMasterPorcionesInput
} //namespace Der
