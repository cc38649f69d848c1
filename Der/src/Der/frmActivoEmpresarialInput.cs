/*
 * Runs a data-entry form for one declaration worksheet: period dates, capital amounts,
 * substitute-declaration and resolution fields in a header, and four Syncfusion grids (sections C
 * to F) on tab pages whose lines are labelled as asset and tax computations. Values move between
 * the controls and a clsActivoEmpresarialNav navigator through a paired round trip:
 * SetNavigatorValuesFromForm copies every control and grid cell into the navigator, a navigator
 * method computes, connects or prorrates, and SetFormValuesFromNavigator writes everything back
 * and refreshes the prorrateo label and line prompts. mAction decides which fields are editable
 * and which StoreRecord branch runs. mPrimeraVez and mSeHizoLaConexion decide when leaving the
 * Hasta date offers to connect other worksheets and what PuedoGrabar is told on insert. The grids
 * must be built in the constructor before InitLookAndFeelAndSetValues, because clearing and
 * loading write into fixed grid rows.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;

namespace Der {
    public partial class frmActivoEmpresarialInput : LibFrmBaseInput {
        /// <summary>
        /// Holds every value of the record and performs all calculations; the form only copies
        /// values in and out of it. It is null until InitLookAndFeelAndSetValues assigns it, and
        /// almost every method below dereferences it, including TableName and the date validation
        /// handlers.
        /// </summary>
        clsActivoEmpresarialNav insActivoEmpresarial;
        private Label lblFechaDesde;
        private DateTimePicker dtpFechaDesde;
        private Label lblFechaHasta;
        private DateTimePicker dtpFechaHasta;
        private Label lblPorcVariacion;
        private TextBox txtPorcVariacion;
        private Label lblCapitalInicioEjercicio;
        private TextBox txtCapitalInicioEjercicio;
        private Label lblCapitalFinalEjercicio;
        private TextBox txtCapitalFinalEjercicio;
        private CheckBox chkEsDeclSustitutiva;
        private Label lblHDeclSustitutiva;
        private TextBox txtHDeclSustitutiva;
        private Label lblNumeroDeclaracionSustitutiva;
        private TextBox txtNumeroDeclaracionSustitutiva;
        private Label lblFechaDeclSustitutiva;
        private DateTimePicker dtpFechaDeclSustitutiva;
        private Label lblNumeroResolucion;
        private TextBox txtNumeroResolucion;
        private Label lblFechaResolucion;
        private System.Windows.Forms.DateTimePicker dtpFechaResolucion;
        private Label lblTotalRentasExentasParaProduc;
        private TextBox txtTotalRentasExentasParaProduc;
        private IContainer components;
        private Label lneDatosContribuyente;
        private TabPage tbpSeccionC;
        private TabPage tbpSeccionD;
        private TabPage tbpSeccionE;
        private TabPage tbpSeccionF;
        private Syncfusion.Windows.Forms.Grid.GridControl gcuSeccionC;
        private Syncfusion.Windows.Forms.Grid.GridControl gcuSeccionD;
        private Syncfusion.Windows.Forms.Grid.GridControl gcuSeccionF;
        private Label lblFechaHastaEnPlanilla;
        private DateTimePicker dtpFechaHastaEnPlanilla;
        private System.Windows.Forms.TabControl tbcActivoEmpresarial;
        /// <summary>
        /// One helper instance formats, fills, clears and writes all four grids. Each section
        /// builder calls ReStartAddedRows on it before adding lines, so the lines of one grid are
        /// laid out from that grid's top row.
        /// </summary>
        private LibPlanilla insPlanillaGeneral;
        /// <summary>
        /// Set to true by ClrFormValues and to false when a period date validates. While it is
        /// true, leaving the Hasta date offers the connection prompt even if a connection has
        /// already been made.
        /// </summary>
        private bool mPrimeraVez;
        private Syncfusion.Windows.Forms.Grid.GridControl gcuSeccionE;
        private Button btnDevalorizacionMonetaria;
        private Button btnProrrateo;
        private Button btnConexiones;
        private Label lneCasillaDeProrrateoIAE;
        /// <summary>
        /// Only ConectaTodo and ConectaLaDefinitiva assign it, and both set it to true. Once any
        /// connection runs it therefore stays true for the rest of the form's life, even across
        /// ClrFormValues. It is passed to PuedoGrabar before an insert and suppresses the
        /// Hasta-date connection prompt.
        /// </summary>
        private bool mSeHizoLaConexion;
        /// <summary>
        /// Selects which line of section C gets the prorrateo label. It is loaded from general
        /// parameters in ClrFormValues and from the navigator in SetFormValuesFromNavigator, and it
        /// is written back to the navigator in SetNavigatorValuesFromForm. No control holds this
        /// choice, so the field is its only copy on the form.
        /// </summary>
        private eCasillaDeProrrateoIAE mCasillaDeProrrateoIAE;

        public frmActivoEmpresarialInput() {
            try {
                // The order matters. InitializeComponent creates the grids and buttons.
                // InitializePlanilla then formats the grids, writes their line labels and attaches
                // the context menus that the Conexiones and Prorrateo click handlers show.
                // Exceptions are only displayed, so a failure leaves a constructed but partly
                // prepared form.
                InitializeComponent();
                this.WriteFieldEvents();
                this.InitializePlanilla();

                // The designer gives these three buttons the Window back color. The color is
                // replaced here after InitializeComponent has run, so this assignment wins.
                this.btnConexiones.BackColor = LibColor.ButtonForSpecialActionBackColor();
                this.btnDevalorizacionMonetaria.BackColor = LibColor.ButtonForSpecialActionBackColor();
                this.btnProrrateo.BackColor = LibColor.ButtonForSpecialActionBackColor();
            } catch (Exception exc) {
                LibError.Show(exc);
            }
        }

        /// <summary>
        /// Disposes the four grids explicitly before the components container. Dropping the
        /// navigator and grid-helper references keeps the disposed form from holding them.
        /// base.Dispose runs last in both the disposing and finalizing paths.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                this.gcuSeccionC.Dispose();
                this.gcuSeccionD.Dispose();
                this.gcuSeccionE.Dispose();
                this.gcuSeccionF.Dispose();

                insActivoEmpresarial = null;
                insPlanillaGeneral = null;

                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style construction. Layout is suspended on the tab control, its pages and the
        /// form, and each grid is bracketed by BeginInit/EndInit so its properties apply as one
        /// batch. The matching ResumeLayout and EndInit calls close the method in the same nesting
        /// order.
        /// </summary>
        private void InitializeComponent () {
            this.lblFechaDesde = new System.Windows.Forms.Label();
            this.dtpFechaDesde = new System.Windows.Forms.DateTimePicker();
            this.lblFechaHasta = new System.Windows.Forms.Label();
            this.dtpFechaHasta = new System.Windows.Forms.DateTimePicker();
            this.lblPorcVariacion = new System.Windows.Forms.Label();
            this.txtPorcVariacion = new System.Windows.Forms.TextBox();
            this.lblCapitalInicioEjercicio = new System.Windows.Forms.Label();
            this.txtCapitalInicioEjercicio = new System.Windows.Forms.TextBox();
            this.lblCapitalFinalEjercicio = new System.Windows.Forms.Label();
            this.txtCapitalFinalEjercicio = new System.Windows.Forms.TextBox();
            this.chkEsDeclSustitutiva = new System.Windows.Forms.CheckBox();
            this.lblHDeclSustitutiva = new System.Windows.Forms.Label();
            this.txtHDeclSustitutiva = new System.Windows.Forms.TextBox();
            this.lblNumeroDeclaracionSustitutiva = new System.Windows.Forms.Label();
            this.txtNumeroDeclaracionSustitutiva = new System.Windows.Forms.TextBox();
            this.lblFechaDeclSustitutiva = new System.Windows.Forms.Label();
            this.dtpFechaDeclSustitutiva = new System.Windows.Forms.DateTimePicker();
            this.lblNumeroResolucion = new System.Windows.Forms.Label();
            this.txtNumeroResolucion = new System.Windows.Forms.TextBox();
            this.lblFechaResolucion = new System.Windows.Forms.Label();
            this.dtpFechaResolucion = new System.Windows.Forms.DateTimePicker();
            this.lblTotalRentasExentasParaProduc = new System.Windows.Forms.Label();
            this.txtTotalRentasExentasParaProduc = new System.Windows.Forms.TextBox();
            this.lneDatosContribuyente = new System.Windows.Forms.Label();
            this.lblFechaHastaEnPlanilla = new System.Windows.Forms.Label();
            this.dtpFechaHastaEnPlanilla = new System.Windows.Forms.DateTimePicker();
            this.tbcActivoEmpresarial = new System.Windows.Forms.TabControl();
            this.tbpSeccionC = new System.Windows.Forms.TabPage();
            this.gcuSeccionC = new Syncfusion.Windows.Forms.Grid.GridControl();
            this.tbpSeccionD = new System.Windows.Forms.TabPage();
            this.btnDevalorizacionMonetaria = new System.Windows.Forms.Button();
            this.gcuSeccionD = new Syncfusion.Windows.Forms.Grid.GridControl();
            this.tbpSeccionE = new System.Windows.Forms.TabPage();
            this.gcuSeccionE = new Syncfusion.Windows.Forms.Grid.GridControl();
            this.tbpSeccionF = new System.Windows.Forms.TabPage();
            this.gcuSeccionF = new Syncfusion.Windows.Forms.Grid.GridControl();
            this.btnProrrateo = new System.Windows.Forms.Button();
            this.btnConexiones = new System.Windows.Forms.Button();
            this.lneCasillaDeProrrateoIAE = new System.Windows.Forms.Label();
            this.tbcActivoEmpresarial.SuspendLayout();
            this.tbpSeccionC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcuSeccionC)).BeginInit();
            this.tbpSeccionD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcuSeccionD)).BeginInit();
            this.tbpSeccionE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcuSeccionE)).BeginInit();
            this.tbpSeccionF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcuSeccionF)).BeginInit();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(647, 424);
            this.btnExit.Name = "btnExit";
            this.btnExit.TabIndex = 21;
            // 
            // txtLastModified
            // 
            this.txtLastModified.Location = new System.Drawing.Point(8, 432);
            this.txtLastModified.Name = "txtLastModified";
            // 
            // lblLastModified
            // 
            this.lblLastModified.Location = new System.Drawing.Point(8, 420);
            this.lblLastModified.Name = "lblLastModified";
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(443, 424);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.TabIndex = 19;
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(545, 424);
            this.btnNext.Name = "btnNext";
            this.btnNext.TabIndex = 20;
            // 
            // btnStore
            // 
            this.btnStore.Location = new System.Drawing.Point(341, 424);
            this.btnStore.Name = "btnStore";
            this.btnStore.TabIndex = 18;
            // 
            // lblFechaDesde
            // 
            this.lblFechaDesde.AutoSize = true;
            this.lblFechaDesde.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaDesde.ForeColor = System.Drawing.Color.Navy;
            this.lblFechaDesde.Location = new System.Drawing.Point(12, 26);
            this.lblFechaDesde.Name = "lblFechaDesde";
            this.lblFechaDesde.TabIndex = 24;
            this.lblFechaDesde.Text = "Periodo:  Desde el ";
            // 
            // dtpFechaDesde
            // 
            this.dtpFechaDesde.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // All four date pickers use this dd/MM/yyyy custom format, the same pattern
            // ModificaPromptDeLaLineaDeImpuestoCausadoDelEjercicio uses to print the start date
            // into the grid label.
            this.dtpFechaDesde.CustomFormat = "dd/MM/yyyy";
            this.dtpFechaDesde.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFechaDesde.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFechaDesde.Location = new System.Drawing.Point(133, 24);
            this.dtpFechaDesde.Name = "dtpFechaDesde";
            this.dtpFechaDesde.Size = new System.Drawing.Size(88, 20);
            this.dtpFechaDesde.TabIndex = 1;
            // 
            // lblFechaHasta
            // 
            this.lblFechaHasta.AutoSize = true;
            this.lblFechaHasta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaHasta.ForeColor = System.Drawing.Color.Navy;
            this.lblFechaHasta.Location = new System.Drawing.Point(224, 26);
            this.lblFechaHasta.Name = "lblFechaHasta";
            this.lblFechaHasta.Size = new System.Drawing.Size(34, 16);
            this.lblFechaHasta.TabIndex = 25;
            this.lblFechaHasta.Text = "Hasta";
            // 
            // dtpFechaHasta
            // 
            this.dtpFechaHasta.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFechaHasta.CustomFormat = "dd/MM/yyyy";
            this.dtpFechaHasta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFechaHasta.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFechaHasta.Location = new System.Drawing.Point(260, 24);
            this.dtpFechaHasta.Name = "dtpFechaHasta";
            this.dtpFechaHasta.Size = new System.Drawing.Size(88, 20);
            this.dtpFechaHasta.TabIndex = 2;
            // 
            // lblPorcVariacion
            // 
            this.lblPorcVariacion.AutoSize = true;
            this.lblPorcVariacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPorcVariacion.ForeColor = System.Drawing.Color.Navy;
            this.lblPorcVariacion.Location = new System.Drawing.Point(12, 72);
            this.lblPorcVariacion.Name = "lblPorcVariacion";
            this.lblPorcVariacion.Size = new System.Drawing.Size(92, 16);
            this.lblPorcVariacion.TabIndex = 26;
            this.lblPorcVariacion.Text = "% Devalorización";
            // 
            // txtPorcVariacion
            // 
            this.txtPorcVariacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPorcVariacion.Location = new System.Drawing.Point(133, 70);
            // The amount boxes allow 20 characters. txtPorcVariacion is additionally checked by
            // txtPorcVariacion_Validating and reformatted to five decimals by LeaveNumericField.
            this.txtPorcVariacion.MaxLength = 20;
            this.txtPorcVariacion.Name = "txtPorcVariacion";
            this.txtPorcVariacion.Size = new System.Drawing.Size(91, 20);
            this.txtPorcVariacion.TabIndex = 4;
            this.txtPorcVariacion.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblCapitalInicioEjercicio
            // 
            this.lblCapitalInicioEjercicio.AutoSize = true;
            this.lblCapitalInicioEjercicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCapitalInicioEjercicio.ForeColor = System.Drawing.Color.Navy;
            this.lblCapitalInicioEjercicio.Location = new System.Drawing.Point(12, 95);
            this.lblCapitalInicioEjercicio.Name = "lblCapitalInicioEjercicio";
            this.lblCapitalInicioEjercicio.Size = new System.Drawing.Size(81, 16);
            this.lblCapitalInicioEjercicio.TabIndex = 27;
            this.lblCapitalInicioEjercicio.Text = "Capital al Inicio";
            // 
            // txtCapitalInicioEjercicio
            // 
            this.txtCapitalInicioEjercicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCapitalInicioEjercicio.Location = new System.Drawing.Point(133, 93);
            this.txtCapitalInicioEjercicio.MaxLength = 20;
            this.txtCapitalInicioEjercicio.Name = "txtCapitalInicioEjercicio";
            this.txtCapitalInicioEjercicio.Size = new System.Drawing.Size(136, 20);
            this.txtCapitalInicioEjercicio.TabIndex = 5;
            this.txtCapitalInicioEjercicio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblCapitalFinalEjercicio
            // 
            this.lblCapitalFinalEjercicio.AutoSize = true;
            this.lblCapitalFinalEjercicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCapitalFinalEjercicio.ForeColor = System.Drawing.Color.Navy;
            this.lblCapitalFinalEjercicio.Location = new System.Drawing.Point(12, 118);
            this.lblCapitalFinalEjercicio.Name = "lblCapitalFinalEjercicio";
            this.lblCapitalFinalEjercicio.Size = new System.Drawing.Size(67, 16);
            this.lblCapitalFinalEjercicio.TabIndex = 28;
            this.lblCapitalFinalEjercicio.Text = "Capital Final";
            // 
            // txtCapitalFinalEjercicio
            // 
            this.txtCapitalFinalEjercicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCapitalFinalEjercicio.Location = new System.Drawing.Point(133, 116);
            this.txtCapitalFinalEjercicio.MaxLength = 20;
            this.txtCapitalFinalEjercicio.Name = "txtCapitalFinalEjercicio";
            this.txtCapitalFinalEjercicio.Size = new System.Drawing.Size(136, 20);
            this.txtCapitalFinalEjercicio.TabIndex = 6;
            this.txtCapitalFinalEjercicio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chkEsDeclSustitutiva
            // 
            this.chkEsDeclSustitutiva.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkEsDeclSustitutiva.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEsDeclSustitutiva.ForeColor = System.Drawing.Color.Navy;
            this.chkEsDeclSustitutiva.Location = new System.Drawing.Point(415, 24);
            this.chkEsDeclSustitutiva.Name = "chkEsDeclSustitutiva";
            this.chkEsDeclSustitutiva.Size = new System.Drawing.Size(184, 16);
            this.chkEsDeclSustitutiva.TabIndex = 7;
            this.chkEsDeclSustitutiva.Text = "Es una Declaración Sustitutiva?";
            // 
            // lblHDeclSustitutiva
            // 
            this.lblHDeclSustitutiva.AutoSize = true;
            this.lblHDeclSustitutiva.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHDeclSustitutiva.ForeColor = System.Drawing.Color.Navy;
            this.lblHDeclSustitutiva.Location = new System.Drawing.Point(415, 49);
            this.lblHDeclSustitutiva.Name = "lblHDeclSustitutiva";
            this.lblHDeclSustitutiva.Size = new System.Drawing.Size(19, 16);
            this.lblHDeclSustitutiva.TabIndex = 30;
            this.lblHDeclSustitutiva.Text = "H -";
            // 
            // txtHDeclSustitutiva
            // 
            this.txtHDeclSustitutiva.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHDeclSustitutiva.Location = new System.Drawing.Point(439, 47);
            // Two characters at most. SetNavigatorValuesFromForm converts this text with
            // LibConvert.ToInt, and ActivaSiAplicaCamposDeclaracionSustitutiva resets it to the
            // prompt zero whenever the checkbox is off.
            this.txtHDeclSustitutiva.MaxLength = 2;
            this.txtHDeclSustitutiva.Name = "txtHDeclSustitutiva";
            this.txtHDeclSustitutiva.Size = new System.Drawing.Size(24, 20);
            this.txtHDeclSustitutiva.TabIndex = 8;
            this.txtHDeclSustitutiva.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblNumeroDeclaracionSustitutiva
            // 
            this.lblNumeroDeclaracionSustitutiva.AutoSize = true;
            this.lblNumeroDeclaracionSustitutiva.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumeroDeclaracionSustitutiva.ForeColor = System.Drawing.Color.Navy;
            this.lblNumeroDeclaracionSustitutiva.Location = new System.Drawing.Point(496, 49);
            this.lblNumeroDeclaracionSustitutiva.Name = "lblNumeroDeclaracionSustitutiva";
            this.lblNumeroDeclaracionSustitutiva.Size = new System.Drawing.Size(16, 16);
            this.lblNumeroDeclaracionSustitutiva.TabIndex = 31;
            this.lblNumeroDeclaracionSustitutiva.Text = "Nº";
            // 
            // txtNumeroDeclaracionSustitutiva
            // 
            this.txtNumeroDeclaracionSustitutiva.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNumeroDeclaracionSustitutiva.Location = new System.Drawing.Point(520, 44);
            // Nine characters at most. The text is stored in the navigator exactly as typed, and
            // it is blanked and disabled whenever the substitute checkbox is unchecked.
            this.txtNumeroDeclaracionSustitutiva.MaxLength = 9;
            this.txtNumeroDeclaracionSustitutiva.Name = "txtNumeroDeclaracionSustitutiva";
            this.txtNumeroDeclaracionSustitutiva.Size = new System.Drawing.Size(88, 20);
            this.txtNumeroDeclaracionSustitutiva.TabIndex = 9;
            this.txtNumeroDeclaracionSustitutiva.Text = "";
            // 
            // lblFechaDeclSustitutiva
            // 
            this.lblFechaDeclSustitutiva.AutoSize = true;
            this.lblFechaDeclSustitutiva.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaDeclSustitutiva.ForeColor = System.Drawing.Color.Navy;
            this.lblFechaDeclSustitutiva.Location = new System.Drawing.Point(415, 70);
            this.lblFechaDeclSustitutiva.Name = "lblFechaDeclSustitutiva";
            this.lblFechaDeclSustitutiva.Size = new System.Drawing.Size(94, 16);
            this.lblFechaDeclSustitutiva.TabIndex = 32;
            this.lblFechaDeclSustitutiva.Text = "Fecha  Sustitutiva";
            // 
            // dtpFechaDeclSustitutiva
            // 
            this.dtpFechaDeclSustitutiva.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFechaDeclSustitutiva.CustomFormat = "dd/MM/yyyy";
            this.dtpFechaDeclSustitutiva.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFechaDeclSustitutiva.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFechaDeclSustitutiva.Location = new System.Drawing.Point(520, 68);
            this.dtpFechaDeclSustitutiva.Name = "dtpFechaDeclSustitutiva";
            this.dtpFechaDeclSustitutiva.Size = new System.Drawing.Size(88, 20);
            this.dtpFechaDeclSustitutiva.TabIndex = 10;
            // 
            // lblNumeroResolucion
            // 
            this.lblNumeroResolucion.AutoSize = true;
            this.lblNumeroResolucion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumeroResolucion.ForeColor = System.Drawing.Color.Navy;
            this.lblNumeroResolucion.Location = new System.Drawing.Point(415, 94);
            this.lblNumeroResolucion.Name = "lblNumeroResolucion";
            this.lblNumeroResolucion.Size = new System.Drawing.Size(111, 16);
            this.lblNumeroResolucion.TabIndex = 33;
            this.lblNumeroResolucion.Text = "Prórroga/Nº Resoluc.";
            // 
            // txtNumeroResolucion
            // 
            this.txtNumeroResolucion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNumeroResolucion.Location = new System.Drawing.Point(520, 92);
            // Fifteen characters at most. On leaving the box, txtNumeroResolucion_Validating trims
            // the text and enables dtpFechaResolucion only when something remains.
            this.txtNumeroResolucion.MaxLength = 15;
            this.txtNumeroResolucion.Name = "txtNumeroResolucion";
            this.txtNumeroResolucion.Size = new System.Drawing.Size(200, 20);
            this.txtNumeroResolucion.TabIndex = 11;
            this.txtNumeroResolucion.Text = "";
            // 
            // lblFechaResolucion
            // 
            this.lblFechaResolucion.AutoSize = true;
            this.lblFechaResolucion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaResolucion.ForeColor = System.Drawing.Color.Navy;
            this.lblFechaResolucion.Location = new System.Drawing.Point(415, 118);
            this.lblFechaResolucion.Name = "lblFechaResolucion";
            this.lblFechaResolucion.Size = new System.Drawing.Size(95, 16);
            this.lblFechaResolucion.TabIndex = 34;
            this.lblFechaResolucion.Text = "Fecha Resolución";
            // 
            // dtpFechaResolucion
            // 
            this.dtpFechaResolucion.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFechaResolucion.CustomFormat = "dd/MM/yyyy";
            this.dtpFechaResolucion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFechaResolucion.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFechaResolucion.Location = new System.Drawing.Point(520, 116);
            this.dtpFechaResolucion.Name = "dtpFechaResolucion";
            this.dtpFechaResolucion.Size = new System.Drawing.Size(120, 20);
            this.dtpFechaResolucion.TabIndex = 12;
            // 
            // lblTotalRentasExentasParaProduc
            // 
            this.lblTotalRentasExentasParaProduc.AutoSize = true;
            this.lblTotalRentasExentasParaProduc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalRentasExentasParaProduc.ForeColor = System.Drawing.Color.Navy;
            this.lblTotalRentasExentasParaProduc.Location = new System.Drawing.Point(8, 18);
            this.lblTotalRentasExentasParaProduc.Name = "lblTotalRentasExentasParaProduc";
            this.lblTotalRentasExentasParaProduc.Size = new System.Drawing.Size(543, 16);
            this.lblTotalRentasExentasParaProduc.TabIndex = 34;
            this.lblTotalRentasExentasParaProduc.Text = "En caso de Rentas Exentas, indique el monto de los activos invertidos en la produc" +
                "ción de Rentas Exentas:";
            // 
            // txtTotalRentasExentasParaProduc
            // 
            this.txtTotalRentasExentasParaProduc.Location = new System.Drawing.Point(552, 13);
            this.txtTotalRentasExentasParaProduc.MaxLength = 20;
            this.txtTotalRentasExentasParaProduc.Name = "txtTotalRentasExentasParaProduc";
            this.txtTotalRentasExentasParaProduc.Size = new System.Drawing.Size(152, 20);
            this.txtTotalRentasExentasParaProduc.TabIndex = 16;
            this.txtTotalRentasExentasParaProduc.Text = "";
            this.txtTotalRentasExentasParaProduc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lneDatosContribuyente
            // 
            this.lneDatosContribuyente.BackColor = System.Drawing.Color.Transparent;
            this.lneDatosContribuyente.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lneDatosContribuyente.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lneDatosContribuyente.ForeColor = System.Drawing.Color.Firebrick;
            this.lneDatosContribuyente.Location = new System.Drawing.Point(8, 3);
            this.lneDatosContribuyente.Name = "lneDatosContribuyente";
            this.lneDatosContribuyente.Size = new System.Drawing.Size(728, 16);
            this.lneDatosContribuyente.TabIndex = 80;
            // Placeholder text only. OutDatosContribuyente replaces it with the current company's
            // identifier and name during InitDefaultValues.
            this.lneDatosContribuyente.Text = "lneDatosContribuyente";
            this.lneDatosContribuyente.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblFechaHastaEnPlanilla
            // 
            this.lblFechaHastaEnPlanilla.AutoSize = true;
            this.lblFechaHastaEnPlanilla.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaHastaEnPlanilla.ForeColor = System.Drawing.Color.Navy;
            this.lblFechaHastaEnPlanilla.Location = new System.Drawing.Point(12, 49);
            this.lblFechaHastaEnPlanilla.Name = "lblFechaHastaEnPlanilla";
            this.lblFechaHastaEnPlanilla.Size = new System.Drawing.Size(124, 16);
            this.lblFechaHastaEnPlanilla.TabIndex = 54;
            this.lblFechaHastaEnPlanilla.Text = "Fecha Hasta en Planilla";
            // 
            // dtpFechaHastaEnPlanilla
            // 
            this.dtpFechaHastaEnPlanilla.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFechaHastaEnPlanilla.CustomFormat = "dd/MM/yyyy";
            this.dtpFechaHastaEnPlanilla.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFechaHastaEnPlanilla.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFechaHastaEnPlanilla.Location = new System.Drawing.Point(133, 47);
            this.dtpFechaHastaEnPlanilla.Name = "dtpFechaHastaEnPlanilla";
            this.dtpFechaHastaEnPlanilla.Size = new System.Drawing.Size(88, 20);
            this.dtpFechaHastaEnPlanilla.TabIndex = 3;
            // 
            // tbcActivoEmpresarial
            // 
            this.tbcActivoEmpresarial.Controls.Add(this.tbpSeccionC);
            this.tbcActivoEmpresarial.Controls.Add(this.tbpSeccionD);
            this.tbcActivoEmpresarial.Controls.Add(this.tbpSeccionE);
            this.tbcActivoEmpresarial.Controls.Add(this.tbpSeccionF);
            this.tbcActivoEmpresarial.Location = new System.Drawing.Point(8, 138);
            this.tbcActivoEmpresarial.Name = "tbcActivoEmpresarial";
            // The form opens on the section C tab. The four grid KeyDown handlers switch tabs with
            // PageUp and PageDown.
            this.tbcActivoEmpresarial.SelectedIndex = 0;
            this.tbcActivoEmpresarial.Size = new System.Drawing.Size(728, 280);
            this.tbcActivoEmpresarial.TabIndex = 81;
            // 
            // tbpSeccionC
            // 
            this.tbpSeccionC.BackColor = System.Drawing.SystemColors.Control;
            // Besides grid C, this page carries the prorrateo label and the Prorrateo and
            // Conexiones buttons placed under the grid.
            this.tbpSeccionC.Controls.Add(this.lneCasillaDeProrrateoIAE);
            this.tbpSeccionC.Controls.Add(this.btnConexiones);
            this.tbpSeccionC.Controls.Add(this.btnProrrateo);
            this.tbpSeccionC.Controls.Add(this.gcuSeccionC);
            this.tbpSeccionC.Location = new System.Drawing.Point(4, 22);
            this.tbpSeccionC.Name = "tbpSeccionC";
            this.tbpSeccionC.Size = new System.Drawing.Size(720, 254);
            this.tbpSeccionC.TabIndex = 0;
            this.tbpSeccionC.Text = "General / Sección C";
            // 
            // gcuSeccionC
            // 
            this.gcuSeccionC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gcuSeccionC.Location = new System.Drawing.Point(8, 8);
            this.gcuSeccionC.Name = "gcuSeccionC";
            this.gcuSeccionC.Size = new System.Drawing.Size(704, 216);
            this.gcuSeccionC.SmartSizeBox = false;
            this.gcuSeccionC.TabIndex = 13;
            this.gcuSeccionC.Text = "gcuSeccionC";
            // 
            // tbpSeccionD
            // 
            this.tbpSeccionD.BackColor = System.Drawing.SystemColors.Control;
            this.tbpSeccionD.Controls.Add(this.btnDevalorizacionMonetaria);
            this.tbpSeccionD.Controls.Add(this.gcuSeccionD);
            this.tbpSeccionD.Location = new System.Drawing.Point(4, 22);
            this.tbpSeccionD.Name = "tbpSeccionD";
            this.tbpSeccionD.Size = new System.Drawing.Size(720, 254);
            this.tbpSeccionD.TabIndex = 1;
            this.tbpSeccionD.Text = "Sección D";
            // 
            // btnDevalorizacionMonetaria
            // 
            this.btnDevalorizacionMonetaria.BackColor = System.Drawing.SystemColors.Window;
            this.btnDevalorizacionMonetaria.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDevalorizacionMonetaria.Location = new System.Drawing.Point(400, 231);
            this.btnDevalorizacionMonetaria.Name = "btnDevalorizacionMonetaria";
            this.btnDevalorizacionMonetaria.Size = new System.Drawing.Size(312, 20);
            this.btnDevalorizacionMonetaria.TabIndex = 15;
            this.btnDevalorizacionMonetaria.Text = "Calcular Devalorización Monetaria";
            // 
            // gcuSeccionD
            // 
            this.gcuSeccionD.BackColor = System.Drawing.Color.White;
            this.gcuSeccionD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // Column 0 of grids D, E and F gets a width of 35 here. Grid C's widths are set
            // entirely by FormatColumnsSeccionC.
            this.gcuSeccionD.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.gcuSeccionD.Location = new System.Drawing.Point(8, 8);
            this.gcuSeccionD.Name = "gcuSeccionD";
            this.gcuSeccionD.Size = new System.Drawing.Size(704, 216);
            this.gcuSeccionD.SmartSizeBox = false;
            this.gcuSeccionD.TabIndex = 14;
            this.gcuSeccionD.Text = "gcuSeccionD";
            // 
            // tbpSeccionE
            // 
            this.tbpSeccionE.BackColor = System.Drawing.SystemColors.Control;
            this.tbpSeccionE.Controls.Add(this.gcuSeccionE);
            this.tbpSeccionE.Location = new System.Drawing.Point(4, 22);
            this.tbpSeccionE.Name = "tbpSeccionE";
            this.tbpSeccionE.Size = new System.Drawing.Size(720, 254);
            this.tbpSeccionE.TabIndex = 2;
            this.tbpSeccionE.Text = "Sección E";
            // 
            // gcuSeccionE
            // 
            this.gcuSeccionE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gcuSeccionE.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.gcuSeccionE.Location = new System.Drawing.Point(8, 8);
            this.gcuSeccionE.Name = "gcuSeccionE";
            this.gcuSeccionE.Size = new System.Drawing.Size(696, 240);
            this.gcuSeccionE.SmartSizeBox = false;
            this.gcuSeccionE.TabIndex = 18;
            this.gcuSeccionE.Text = "gcuSeccionE";
            // 
            // tbpSeccionF
            // 
            this.tbpSeccionF.BackColor = System.Drawing.SystemColors.Control;
            this.tbpSeccionF.Controls.Add(this.lblTotalRentasExentasParaProduc);
            this.tbpSeccionF.Controls.Add(this.txtTotalRentasExentasParaProduc);
            this.tbpSeccionF.Controls.Add(this.gcuSeccionF);
            this.tbpSeccionF.Location = new System.Drawing.Point(4, 22);
            this.tbpSeccionF.Name = "tbpSeccionF";
            this.tbpSeccionF.Size = new System.Drawing.Size(720, 254);
            this.tbpSeccionF.TabIndex = 3;
            this.tbpSeccionF.Text = "Sección F";
            // 
            // gcuSeccionF
            // 
            this.gcuSeccionF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gcuSeccionF.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            // Grid F starts lower on its page (y = 49) and is shorter (192) to leave room for the
            // exempt-income label and text box above it.
            this.gcuSeccionF.Location = new System.Drawing.Point(8, 49);
            this.gcuSeccionF.Name = "gcuSeccionF";
            this.gcuSeccionF.Size = new System.Drawing.Size(696, 192);
            this.gcuSeccionF.SmartSizeBox = false;
            this.gcuSeccionF.TabIndex = 17;
            this.gcuSeccionF.Text = "gcuSeccionF";
            // 
            // btnProrrateo
            // 
            this.btnProrrateo.BackColor = System.Drawing.SystemColors.Window;
            this.btnProrrateo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnProrrateo.Location = new System.Drawing.Point(8, 232);
            this.btnProrrateo.Name = "btnProrrateo";
            this.btnProrrateo.Size = new System.Drawing.Size(104, 20);
            this.btnProrrateo.TabIndex = 16;
            this.btnProrrateo.Text = "Prorrateo";
            // 
            // btnConexiones
            // 
            this.btnConexiones.BackColor = System.Drawing.SystemColors.Window;
            this.btnConexiones.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConexiones.Location = new System.Drawing.Point(120, 232);
            this.btnConexiones.Name = "btnConexiones";
            this.btnConexiones.Size = new System.Drawing.Size(104, 20);
            this.btnConexiones.TabIndex = 17;
            this.btnConexiones.Text = "Conexiones";
            // 
            // lneCasillaDeProrrateoIAE
            // 
            this.lneCasillaDeProrrateoIAE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lneCasillaDeProrrateoIAE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lneCasillaDeProrrateoIAE.ForeColor = System.Drawing.Color.DarkGreen;
            this.lneCasillaDeProrrateoIAE.Location = new System.Drawing.Point(456, 232);
            this.lneCasillaDeProrrateoIAE.Name = "lneCasillaDeProrrateoIAE";
            this.lneCasillaDeProrrateoIAE.Size = new System.Drawing.Size(248, 16);
            this.lneCasillaDeProrrateoIAE.TabIndex = 56;
            // Placeholder text. OutProrrateoIAE either replaces it or hides the label when no
            // prorrateo applies.
            this.lneCasillaDeProrrateoIAE.Text = "CasillaDeProrrateoIAE";
            this.lneCasillaDeProrrateoIAE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Events of the form's own handlers
            // 
            this.btnConexiones.Click += new System.EventHandler(this.btnConexiones_Click);
            this.btnDevalorizacionMonetaria.Click += new System.EventHandler(this.btnDevalorizacionMonetaria_Click);
            this.btnProrrateo.Click += new System.EventHandler(this.btnProrrateo_Click);
            this.chkEsDeclSustitutiva.Click += new System.EventHandler(this.chkEsDeclSustitutiva_Click);
            this.dtpFechaDesde.Validating += new System.ComponentModel.CancelEventHandler(this.dtpFechaDesde_Validating);
            this.dtpFechaHasta.Validating += new System.ComponentModel.CancelEventHandler(this.dtpFechaHasta_Validating);
            this.dtpFechaHastaEnPlanilla.Validating += new System.ComponentModel.CancelEventHandler(this.dtpFechaHastaEnPlanilla_Validating);
            this.txtCapitalInicioEjercicio.Validated += new System.EventHandler(this.txtCapitalInicioEjercicio_Validated);
            this.txtNumeroResolucion.Validating += new System.ComponentModel.CancelEventHandler(this.txtNumeroResolucion_Validating);
            this.txtPorcVariacion.Validating += new System.ComponentModel.CancelEventHandler(this.txtPorcVariacion_Validating);
            this.gcuSeccionC.CurrentCellAcceptedChanges += new System.ComponentModel.CancelEventHandler(this.GridCurrentCellAcceptedChanges);
            this.gcuSeccionC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gcuSeccionC_KeyDown);
            this.gcuSeccionD.CurrentCellAcceptedChanges += new System.ComponentModel.CancelEventHandler(this.GridCurrentCellAcceptedChanges);
            this.gcuSeccionD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gcuSeccionD_KeyDown);
            this.gcuSeccionE.CurrentCellAcceptedChanges += new System.ComponentModel.CancelEventHandler(this.GridCurrentCellAcceptedChanges);
            this.gcuSeccionE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gcuSeccionE_KeyDown);
            this.gcuSeccionF.CurrentCellAcceptedChanges += new System.ComponentModel.CancelEventHandler(this.GridCurrentCellAcceptedChanges);
            this.gcuSeccionF.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gcuSeccionF_KeyDown);
            // 
            // frmActivoEmpresarialInput
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(744, 453);
            this.Controls.Add(this.tbcActivoEmpresarial);
            this.Controls.Add(this.dtpFechaHastaEnPlanilla);
            this.Controls.Add(this.lblFechaHastaEnPlanilla);
            this.Controls.Add(this.lneDatosContribuyente);
            this.Controls.Add(this.dtpFechaResolucion);
            this.Controls.Add(this.lblFechaResolucion);
            this.Controls.Add(this.txtNumeroResolucion);
            this.Controls.Add(this.lblNumeroResolucion);
            this.Controls.Add(this.dtpFechaDeclSustitutiva);
            this.Controls.Add(this.lblFechaDeclSustitutiva);
            this.Controls.Add(this.txtNumeroDeclaracionSustitutiva);
            this.Controls.Add(this.lblNumeroDeclaracionSustitutiva);
            this.Controls.Add(this.txtHDeclSustitutiva);
            this.Controls.Add(this.lblHDeclSustitutiva);
            this.Controls.Add(this.chkEsDeclSustitutiva);
            this.Controls.Add(this.txtCapitalFinalEjercicio);
            this.Controls.Add(this.lblCapitalFinalEjercicio);
            this.Controls.Add(this.txtCapitalInicioEjercicio);
            this.Controls.Add(this.lblCapitalInicioEjercicio);
            this.Controls.Add(this.txtPorcVariacion);
            this.Controls.Add(this.lblPorcVariacion);
            this.Controls.Add(this.dtpFechaHasta);
            this.Controls.Add(this.lblFechaHasta);
            this.Controls.Add(this.dtpFechaDesde);
            this.Controls.Add(this.lblFechaDesde);
            this.Name = "frmActivoEmpresarialInput";
            // Each SetChildIndex(…, 0) moves a control to the front of the z-order. Because the
            // calls run in sequence, later calls end up in front, leaving btnExit frontmost and
            // the tab control in front of every header field.
            this.Controls.SetChildIndex(this.lblLastModified, 0);
            this.Controls.SetChildIndex(this.txtLastModified, 0);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnStore, 0);
            this.Controls.SetChildIndex(this.lblFechaDesde, 0);
            this.Controls.SetChildIndex(this.dtpFechaDesde, 0);
            this.Controls.SetChildIndex(this.lblFechaHasta, 0);
            this.Controls.SetChildIndex(this.dtpFechaHasta, 0);
            this.Controls.SetChildIndex(this.lblPorcVariacion, 0);
            this.Controls.SetChildIndex(this.txtPorcVariacion, 0);
            this.Controls.SetChildIndex(this.lblCapitalInicioEjercicio, 0);
            this.Controls.SetChildIndex(this.txtCapitalInicioEjercicio, 0);
            this.Controls.SetChildIndex(this.lblCapitalFinalEjercicio, 0);
            this.Controls.SetChildIndex(this.txtCapitalFinalEjercicio, 0);
            this.Controls.SetChildIndex(this.chkEsDeclSustitutiva, 0);
            this.Controls.SetChildIndex(this.lblHDeclSustitutiva, 0);
            this.Controls.SetChildIndex(this.txtHDeclSustitutiva, 0);
            this.Controls.SetChildIndex(this.lblNumeroDeclaracionSustitutiva, 0);
            this.Controls.SetChildIndex(this.txtNumeroDeclaracionSustitutiva, 0);
            this.Controls.SetChildIndex(this.lblFechaDeclSustitutiva, 0);
            this.Controls.SetChildIndex(this.dtpFechaDeclSustitutiva, 0);
            this.Controls.SetChildIndex(this.lblNumeroResolucion, 0);
            this.Controls.SetChildIndex(this.txtNumeroResolucion, 0);
            this.Controls.SetChildIndex(this.lblFechaResolucion, 0);
            this.Controls.SetChildIndex(this.dtpFechaResolucion, 0);
            this.Controls.SetChildIndex(this.lneDatosContribuyente, 0);
            this.Controls.SetChildIndex(this.lblFechaHastaEnPlanilla, 0);
            this.Controls.SetChildIndex(this.dtpFechaHastaEnPlanilla, 0);
            this.Controls.SetChildIndex(this.tbcActivoEmpresarial, 0);
            this.Controls.SetChildIndex(this.btnExit, 0);
            this.tbcActivoEmpresarial.ResumeLayout(false);
            this.tbpSeccionC.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcuSeccionC)).EndInit();
            this.tbpSeccionD.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcuSeccionD)).EndInit();
            this.tbpSeccionE.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcuSeccionE)).EndInit();
            this.tbpSeccionF.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcuSeccionF)).EndInit();
            this.ResumeLayout(false);

        }

        #region AbstractMethods
        /// <summary>
        /// The table name comes from the navigator, so this requires insActivoEmpresarial to be
        /// assigned.
        /// </summary>
        protected override string TableName() {
            return insActivoEmpresarial.GetTableName();
        }
        /// <summary>
        /// A plain comma-separated list naming only the two period dates. No other field appears in
        /// it.
        /// </summary>
        protected override string RequiredFields() {
            return "Desde, Hasta";
        }
        #endregion AbstractMethods
        /// <summary>
		/// Inicializa el Form
		/// </summary>
		/// <param name="valAccion">Acción a Realizar: Insert, Update, Delete o Look</param>
		/// <param name="valActivoEmpresarial">Instancia del Navegador</param>
		/// <param name="refCallingForm">Form que invoca a este Form</param>
        /// <returns>Retorna true si la acción deseada se puede efectuar. false en caso contrario</returns>
        public bool InitLookAndFeelAndSetValues(eAccionSR valAccion, clsActivoEmpresarialNav valActivoEmpresarial, Form refCallingForm)
        {
            bool result = true;
            // mAction must be set before InitDefaultValues, because the window title and whether
            // txtPorcVariacion is enabled both depend on it.
            this.mAction = valAccion;
            // InitDefaultValues ends with ClrFormValues, which writes into the grids through
            // insPlanillaGeneral. This is why InitializePlanilla has to run in the constructor
            // first.
            this.InitDefaultValues();
            this.mCallingForm = refCallingForm;

            // Insert path: a fresh navigator with its detail data set prepared. The form keeps the
            // cleared defaults, and OutProrrateoIAE shows the label and prompts for the default
            // dates and the parameter prorrateo choice.
            if (mAction == eAccionSR.Insertar) {
                this.insActivoEmpresarial = new clsActivoEmpresarialNav();
                this.insActivoEmpresarial.InitDetailDataSetForInsert();
                this.OutProrrateoIAE();
            } else {
                // A null navigator is replaced by an empty one, so the row queries and loading
                // that follow never dereference null.
                if (valActivoEmpresarial == null) {
                    valActivoEmpresarial = new clsActivoEmpresarialNav();
                }
                this.insActivoEmpresarial = valActivoEmpresarial;
                // The starting row index is kept in mActualRow. InitLookAndFeel uses it for the
                // Previous/Next buttons, and PreviousOrNextRecord advances it by reference.
                this.mActualRow = this.insActivoEmpresarial.CurrentRowIndex(true);
                this.SetFormValuesFromNavigator();
            }
            // Runs only after insActivoEmpresarial is assigned, because for non-insert actions
            // InitLookAndFeel asks the navigator whether mActualRow is the first or last row.
            this.InitLookAndFeel();
            // CanBeChoosen is consulted only for non-insert actions. When it refuses, the form
            // closes immediately and the method returns false.
            if (mAction != eAccionSR.Insertar && !insActivoEmpresarial.CanBeChoosen(mAction)) {
                result = false;
                this.Close();
                return result;
            }

            // When modifying, the loaded record goes through a full round trip and recalculation,
            // so the derived grid cells match the loaded inputs before the user edits anything.
            if (mAction == eAccionSR.Modificar) {
                this.RealizaLosCalculos();
            }

            return result;
        }
        protected override void InitDefaultValues()
        {
            base.InitDefaultValues();
            // The title joins the menu name of this option with the text of the current action.
            this.Text = clsEMenusDelSistema.ToString(eMenusDelSistema.ActivoEmpresarial) + " - " + LibEAccionSR.ToString(mAction);
            // For Consultar and Eliminar the base class decides the state of txtPorcVariacion. For
            // the other actions the box is enabled only when the general parameter
            // CalcularDevalorizacionMonet is true, and the same parameter decides below whether
            // the devaluation button is visible.
            if (mAction != eAccionSR.Consultar && mAction != eAccionSR.Eliminar) {
                LibBaseApi.EnableControl(this.txtPorcVariacion, clsParametrosGeneralesActual.CalcularDevalorizacionMonet);
            }
            this.OutDatosContribuyente();
            // ClrFormValues resets the text boxes, the substitute fields, the dates, the prorrateo
            // choice and all four grids, and it re-arms mPrimeraVez.
            this.ClrFormValues();
            lneDatosContribuyente.ForeColor = LibColor.LabelTitleForeColor();
            lneCasillaDeProrrateoIAE.ForeColor = System.Drawing.Color.DarkGreen;
            this.btnDevalorizacionMonetaria.Visible = clsParametrosGeneralesActual.CalcularDevalorizacionMonet;
        }
        /// <summary>
        /// For non-insert actions, Next is disabled on the navigator's last row and Previous on its
        /// first. In insert mode this method leaves both buttons untouched.
        /// </summary>
        protected override void InitLookAndFeel()
        {
            if (mAction != eAccionSR.Insertar) {
                LibBaseApi.EnableControl(btnNext, !insActivoEmpresarial.IsLastRow(mActualRow));
                LibBaseApi.EnableControl(btnPrevious, !insActivoEmpresarial.IsFirstRow(mActualRow));
            }
        }
        private void SetNavigatorValuesFromForm()
        {
            // Header fields go first. Text boxes are parsed with LibConvert.ToDec or ToInt, so
            // whatever those helpers return for blank or unparsable text is what reaches the
            // navigator.
            this.insActivoEmpresarial.FechaDesde = dtpFechaDesde.Value;
            this.insActivoEmpresarial.FechaHasta = dtpFechaHasta.Value;
            this.insActivoEmpresarial.PorcVariacion = LibConvert.ToDec(txtPorcVariacion.Text);
            this.insActivoEmpresarial.CapitalInicioEjercicio = LibConvert.ToDec(txtCapitalInicioEjercicio.Text);
            this.insActivoEmpresarial.CapitalFinalEjercicio = LibConvert.ToDec(txtCapitalFinalEjercicio.Text);
            this.insActivoEmpresarial.EsDeclSustitutiva = chkEsDeclSustitutiva.Checked;
            this.insActivoEmpresarial.HDeclSustitutiva = LibConvert.ToInt(txtHDeclSustitutiva.Text);
            this.insActivoEmpresarial.NumeroDeclaracionSustitutiva = txtNumeroDeclaracionSustitutiva.Text;
            this.insActivoEmpresarial.FechaDeclSustitutiva = dtpFechaDeclSustitutiva.Value;
            this.insActivoEmpresarial.NumeroResolucion = txtNumeroResolucion.Text;
            this.insActivoEmpresarial.FechaResolucion = dtpFechaResolucion.Value;
            this.insActivoEmpresarial.TotalRentasExentasParaProduc = LibConvert.ToDec(txtTotalRentasExentasParaProduc.Text);
            this.insActivoEmpresarial.FechaHastaEnPlanilla = dtpFechaHastaEnPlanilla.Value;
            // The prorrateo choice is copied from the field, not from a control, because the form
            // keeps it only in mCasillaDeProrrateoIAE.
            this.insActivoEmpresarial.CasillaDeProrrateoIAE = mCasillaDeProrrateoIAE;
            // The grid order matters: section F is read last, so its PromedioAnualNeto and
            // TotalDesgravamen cells (F rows 5 and 6) overwrite the values just read from C rows 6
            // and 7. For example, if C row 6 shows 1000 and F row 5 shows 900, the navigator ends
            // with 900.
            this.SetNavigatorWithPlanillaSeccionC(gcuSeccionC);
            this.SetNavigatorWithPlanillaSeccionD(gcuSeccionD);
            this.SetNavigatorWithPlanillaSeccionE(gcuSeccionE);
            this.SetNavigatorWithPlanillaSeccionF(gcuSeccionF);
        }
        private void SetFormValuesFromNavigator()
        {
            dtpFechaDesde.Value = this.insActivoEmpresarial.FechaDesde;
            dtpFechaHasta.Value = insActivoEmpresarial.FechaHasta;
            // The percentage is written with five decimals and the amounts with two, matching the
            // five-decimal formatting LeaveNumericField applies to txtPorcVariacion.
            txtPorcVariacion.Text = LibConvert.ToStr(insActivoEmpresarial.PorcVariacion, 5);
            txtCapitalInicioEjercicio.Text = LibConvert.ToStr(insActivoEmpresarial.CapitalInicioEjercicio, 2);
            txtCapitalFinalEjercicio.Text = LibConvert.ToStr(insActivoEmpresarial.CapitalFinalEjercicio, 2);
            chkEsDeclSustitutiva.Checked = insActivoEmpresarial.EsDeclSustitutiva;
            txtHDeclSustitutiva.Text = LibConvert.ToStr(insActivoEmpresarial.HDeclSustitutiva);
            txtNumeroDeclaracionSustitutiva.Text = insActivoEmpresarial.NumeroDeclaracionSustitutiva;
            dtpFechaDeclSustitutiva.Value = insActivoEmpresarial.FechaDeclSustitutiva;
            txtNumeroResolucion.Text = insActivoEmpresarial.NumeroResolucion;
            dtpFechaResolucion.Value = insActivoEmpresarial.FechaResolucion;
            txtTotalRentasExentasParaProduc.Text = LibConvert.ToStr(insActivoEmpresarial.TotalRentasExentasParaProduc, 2);
            dtpFechaHastaEnPlanilla.Value = insActivoEmpresarial.FechaHastaEnPlanilla;
            // The dates and mCasillaDeProrrateoIAE must be assigned before OutProrrateoIAE runs,
            // because that method reads dtpFechaHasta, dtpFechaDesde and the prorrateo field to
            // build the label and the grid prompts.
            mCasillaDeProrrateoIAE = insActivoEmpresarial.CasillaDeProrrateoIAE;
            txtLastModified.Text = insActivoEmpresarial.TextDateLastModifiedForInput();
            this.OutProrrateoIAE();
            // The grids are filled last. Each Set…WithNavigator call wraps its writes in
            // InitWrite/EndWrite and passes whether the action is Consultar or Eliminar.
            this.SetPlanillaSeccionCWithNavigator(gcuSeccionC);
            this.SetPlanillaSeccionDWithNavigator(gcuSeccionD);
            this.SetPlanillaSeccionEWithNavigator(gcuSeccionE);
            this.SetPlanillaSeccionFWithNavigator(gcuSeccionF);
        }
        private void DefaultValueNumericFields()
        {
            // Only the five numeric text boxes get the prompt zero here; ClrFormValues clears the
            // grids separately.
            txtPorcVariacion.Text = LibBaseApi.PromptZero();
            txtCapitalInicioEjercicio.Text = LibBaseApi.PromptZero();
            txtCapitalFinalEjercicio.Text = LibBaseApi.PromptZero();
            txtHDeclSustitutiva.Text = LibBaseApi.PromptZero();
            txtTotalRentasExentasParaProduc.Text = LibBaseApi.PromptZero();
        }
        /// <summary>
        /// Limpia los Campos del Form
        /// </summary>
        protected override void ClrFormValues()
        {
            base.ClrFormValues();
            DefaultValueNumericFields();
            // Re-arms the connection prompt, so the next Hasta validation offers to connect again
            // even when mSeHizoLaConexion is false.
            mPrimeraVez = true;
            // The checkbox is unchecked before ActivaSiAplicaCamposDeclaracionSustitutiva runs, so
            // that call blanks the number, resets H to the prompt zero and disables all three
            // substitute controls.
            chkEsDeclSustitutiva.Checked = false;
            this.ActivaSiAplicaCamposDeclaracionSustitutiva();
            // Both period dates and the worksheet end date are set to the fiscal period of the
            // current year.
            this.DeterminaFechasIniciales();
            // The prorrateo choice returns to the general parameter's default, not to the last
            // record's value.
            mCasillaDeProrrateoIAE = clsParametrosGeneralesActual.CasillaDeProrrateoIAE;
            // Clearing empties the cells written by the Set…WithNavigator methods. The line labels
            // written by OutPlanilla are not among them, since no section builder runs again.
            this.insPlanillaGeneral.ClearGridCells(gcuSeccionC);
            this.insPlanillaGeneral.ClearGridCells(gcuSeccionD);
            this.insPlanillaGeneral.ClearGridCells(gcuSeccionE);
            this.insPlanillaGeneral.ClearGridCells(gcuSeccionF);
        }
        /// <summary>
        /// Actualiza los campos del Navegador con los valores del Form e intenta almacenar el registro en la BD.
        /// </summary>
        /// <returns>Retorna true si puede almacenar el registro, false en caso contrario</returns>
        protected override bool StoreRecord(bool valStoreAndExit)
        {
            string strMsg = "";
            bool result = false;
            switch (mAction) {
                case eAccionSR.Insertar: {
                        // The insert branch copies the form into the navigator and then runs
                        // RealizaLosCalculos, which copies the form again, recalculates and writes
                        // the results back. The record is therefore stored with recalculated
                        // values.
                        SetNavigatorValuesFromForm();
                        RealizaLosCalculos();
                        // PuedoGrabar receives whether a connection was made. If it refuses,
                        // nothing is inserted, no message is shown here and the method returns
                        // false.
                        if (insActivoEmpresarial.PuedoGrabar(mSeHizoLaConexion)) {
                            // On failure InsertMasterDetailRecord fills strMsg, which is then
                            // shown as a validation error. On success the form is cleared for the
                            // next entry.
                            result = this.insActivoEmpresarial.InsertMasterDetailRecord(true, ref strMsg);
                            if (result) {
                                // Printing uses the navigator's ConsecutivoPlanilla to reload the
                                // stored worksheet, so it runs right after a successful insert and
                                // before ClrFormValues.
                                if (clsLibDer.DeseaImprimirLaPlanilla(insActivoEmpresarial.MessageName())) {
                                    this.EjecutaProcesosDeImpresionPlanilla();
                                }
                                ClrFormValues();
                            } else {
                                LibMsg.ValidationError(this, strMsg, insActivoEmpresarial.MessageName());
                            }
                        }
                        // Focus returns to the start date after every insert outcome, including a
                        // refused PuedoGrabar.
                        dtpFechaDesde.Focus();
                        break;
                    }
                case eAccionSR.Modificar: {
                        SetNavigatorValuesFromForm();
                        RealizaLosCalculos();
                        // The modify branch calls UpdateMasterDetailRecord directly. PuedoGrabar
                        // is not consulted here.
                        result = this.insActivoEmpresarial.UpdateMasterDetailRecord(eAccionSR.Modificar, true, ref strMsg);

                        if (result) {
                            if (clsLibDer.DeseaImprimirLaPlanilla(insActivoEmpresarial.MessageName())) {
                                this.EjecutaProcesosDeImpresionPlanilla();
                            }
                            // With valStoreAndExit the action is set to Salir and the form closes.
                            // Otherwise the form is cleared and stays open, and only then does
                            // focus move to the start date.
                            if (valStoreAndExit) {
                                mAction = eAccionSR.Salir;
                                this.Close();
                            } else {
                                ClrFormValues();
                            }
                        } else {
                            LibMsg.ValidationError(this, strMsg, insActivoEmpresarial.MessageName());
                        }
                        if (!valStoreAndExit) {
                            dtpFechaDesde.Focus();
                        }
                        break;
                    }
                case eAccionSR.Eliminar: {
                        // The delete branch pushes the form values, deletes and closes. result is
                        // not assigned here, so this branch returns false.
                        SetNavigatorValuesFromForm();
                        this.insActivoEmpresarial.DeleteRecord();
                        this.Close();
                        break;
                    }
                default:
                    // Any other action, such as Consultar, only shows a warning and returns false.
                    LibMsg.Warning("Falta Programarlo para esta acción");
                    break;
            }
            return result;
        }
        /// <summary>
        /// Carga el Registro anterior o siguientes tomándolos del Navegador a través del método AvanceEnNavegador
        /// </summary>
        /// <param name="valPrevious">True hace referencia al registro anterior y false al registro siguiente</param>
        protected override void PreviousOrNextRecord(bool valPrevious)
        {
            bool siCambieAltualEActualNoEra =true;
            // When modifying, the current record is saved first without exiting. If that save
            // fails, the move is abandoned and the form keeps the unsaved edits.
            if (mAction == eAccionSR.Modificar) {
                siCambieAltualEActualNoEra = StoreRecord(false);
            }
            if (siCambieAltualEActualNoEra) {
                // The form is cleared before the navigator moves. PrevRow and NextRow update
                // mActualRow by reference, and the new row is then loaded into the form.
                ClrFormValues();
                if (valPrevious) {
                    this.insActivoEmpresarial.PrevRow(ref mActualRow, true);
                } else {
                    this.insActivoEmpresarial.NextRow(ref mActualRow, true);
                }
                this.SetFormValuesFromNavigator();
                InitLookAndFeel();

                // If the new row can't be used for the current action, the form closes with Salir.
                // Otherwise, when modifying, the row is recalculated as on first load.
                if (!insActivoEmpresarial.CanBeChoosen(mAction)) {
                    mAction = eAccionSR.Salir;
                    this.Close();
                } else if (mAction == eAccionSR.Modificar) {
                    this.RealizaLosCalculos();
                }
            }
        }

        private void FormatColumnsSeccionC() {
            // Each width array has one entry per column (four for C). Column 1 holds the line
            // labels, and columns 2 to 4 hold amounts and get currency formatting. D and E format
            // columns 2 and 3, F only column 2.
            insPlanillaGeneral.SetColumnsWidths(gcuSeccionC, new int[] { 200, 150, 150, 150 });
            insPlanillaGeneral.FormatColumnCurrency(gcuSeccionC, 2, 2);
            insPlanillaGeneral.FormatColumnCurrency(gcuSeccionC, 3, 2);
            insPlanillaGeneral.FormatColumnCurrency(gcuSeccionC, 4, 2);
        }
        private void FormatColumnsSeccionD() {
            insPlanillaGeneral.SetColumnsWidths(gcuSeccionD, new int[] { 350, 150, 150 });
            insPlanillaGeneral.FormatColumnCurrency(gcuSeccionD, 2, 2);
            insPlanillaGeneral.FormatColumnCurrency(gcuSeccionD, 3, 2);
        }
        private void FormatColumnsSeccionE() {
            insPlanillaGeneral.SetColumnsWidths(gcuSeccionE, new int[] { 350, 150, 150 });
            insPlanillaGeneral.FormatColumnCurrency(gcuSeccionE, 2, 2);
            insPlanillaGeneral.FormatColumnCurrency(gcuSeccionE, 3, 2);
        }
        private void FormatColumnsSeccionF() {
            insPlanillaGeneral.SetColumnsWidths(gcuSeccionF, new int[] { 500, 150 });
            insPlanillaGeneral.FormatColumnCurrency(gcuSeccionF, 2, 2);
            gcuSeccionF[4, 2].CurrencyEdit.CurrencyDecimalDigits = 4;
        }
        private void FormatColumns() {
            FormatColumnsSeccionC();
            FormatColumnsSeccionD();
            FormatColumnsSeccionE();
            FormatColumnsSeccionF();
        }

        private void OutPlanillaSeccionC(Syncfusion.Windows.Forms.Grid.GridControl refGrid) {
            insPlanillaGeneral.ReStartAddedRows();
            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "C. DETERMINACION DE LA BASE IMPONIBLE Y DEL IMPUESTO");
            insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, "C", "ACTIVOS", "VALOR AL INICIO", "VALOR AL FINAL", "TOTAL");

            insPlanillaGeneral.AddLineOfInput(refGrid, "1. Tangibles Ajustados", 1);
            insPlanillaGeneral.AddLineOfInput(refGrid, "2. Intangibles Ajustados", 1);
            insPlanillaGeneral.AddLineOfInput(refGrid, "3. Total de los valores al inicio y cierre", 3);
            insPlanillaGeneral.AddLineOfInput(refGrid, "4. Promedio Anual Neto de los Activos", 3);
            insPlanillaGeneral.AddLineOfInput(refGrid, "5. Desgravamen por Exportación (Art Nº 9 Ley IAE)", 3);
            insPlanillaGeneral.AddLineOfInput(refGrid, "6. Base Imponible Neta", 3);
            insPlanillaGeneral.AddLineOfInput(refGrid, "7. IAE Causado del Ejercicio (1% Base Imponible)", 3);
            insPlanillaGeneral.AddLineOfInput(refGrid, "8. Impuesto sobre la Renta Causado en el Ejercicio", 3, new int[] { 4 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "9. Impuesto del Ejercicio (7-8)", 3);
            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "ANTICIPOS APLICABLES AL IMPUESTO A LOS ACTIVOS EMPRESARIALES");
            insPlanillaGeneral.AddLineOfInput(refGrid, "10. Impuesto Anticipado en Dozavos", 2, new int[] { 3 }, null, new int[] { 4 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "11. Impuesto Pagado en Declaración Sustituida", 2, new int[] { 3 }, null, new int[] { 4 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "12. Total Anticipos Aplicables al Impuesto a los Activos Empresariales", 3);
            insPlanillaGeneral.AddLineOfInput(refGrid, "13. I.A.E. Pagado en Exceso en esta Declaración", 3);
            insPlanillaGeneral.AddLineOfInput(refGrid, "14. I.A.E. A Pagar en esta Declaración", 3);
        }

        private void OutPlanillaSeccionD(Syncfusion.Windows.Forms.Grid.GridControl refGrid) {
            // The layout is column titles in row 1, items 1 to 18 in rows 2 to 19 and the totals
            // line in row 20. SetPlanillaSeccionDWithNavigator writes that totals row directly.
            insPlanillaGeneral.ReStartAddedRows();
            insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, new string[] { "ACTIVOS TANGIBLES", "VALOR INICIAL", "VALOR FINAL" });

            insPlanillaGeneral.AddLineOfInput(refGrid, "1. Efectivo", 1, new int[] { 2, 3 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "2. Cuentas por Cobrar", 1, new int[] { 2, 3 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "3. Efectos por Cobrar", 1, new int[] { 2, 3 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "4. Inventarios de Mercancías", 1, new int[] { 2, 3 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "5. Mercancías en Tránsito", 1, new int[] { 2, 3 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "6. Inventarios de Materias Primas", 1, new int[] { 2, 3 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "7. Materias Primas en Tránsito", 1, new int[] { 2, 3 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "8. Inventarios de Productos en Proceso", 1, new int[] { 2, 3 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "9. Inventarios de Productos Terminados", 1, new int[] { 2, 3 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "10. Muebles y Enseres", 1, new int[] { 2, 3 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "11. Vehículos", 1, new int[] { 2, 3 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "12. Maquinarias", 1, new int[] { 2, 3 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "13. Inmuebles", 1, new int[] { 2, 3 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "14. Terrenos", 1, new int[] { 2, 3 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "15. Herramientas", 1, new int[] { 2, 3 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "16. Inversiones o Acreencias en Moneda Extranjera", 1, new int[] { 2, 3 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "17. Inversiones o Acreencias Pactadas con Ajustes", 1, new int[] { 2, 3 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "18. Otros: Especifíquelos", 1, new int[] { 2, 3 });
            insPlanillaGeneral.AddLineOfTotals(refGrid, "19. Totales (Traslade al Cuadro C-1)", 1);
        }

        private void OutPlanillaSeccionE(Syncfusion.Windows.Forms.Grid.GridControl refGrid) {
            // The layout is column titles in row 1, items 1 to 11 in rows 2 to 12 and the totals
            // line in row 13. The E methods below rely on these row numbers.
            insPlanillaGeneral.ReStartAddedRows();
            insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, "E", "ACTIVOS INTANGIBLES", "VALOR INICIAL", "VALOR FINAL");

            insPlanillaGeneral.AddLineOfInput(refGrid, "1. Concesiones Mineras", 1, new int[] { 2, 3 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "2. Derechos de Fabricación", 1, new int[] { 2, 3 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "3. Derechos de Marca", 1, new int[] { 2, 3 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "4. Patente de Invención", 1, new int[] { 2, 3 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "5. Derechos de Fórmulas", 1, new int[] { 2, 3 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "6. Derechos de Procedimientos", 1, new int[] { 2, 3 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "7. Derechos de Denominación Comercial", 1, new int[] { 2, 3 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "8. Derechos de Acreencias", 1, new int[] { 2, 3 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "9. Derechos de Plusvalías", 1, new int[] { 2, 3 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "10. Derechos de Arrendamientos", 1, new int[] { 2, 3 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "11. Otros: Especifíquelos", 1, new int[] { 2, 3 });
            insPlanillaGeneral.AddLineOfTotals(refGrid, "12. Totales (Traslade al Cuadro C-2)", 1);
        }

        private void OutPlanillaSeccionF(Syncfusion.Windows.Forms.Grid.GridControl refGrid) {
            insPlanillaGeneral.ReStartAddedRows();
            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "DESGRAVAMEN DE LA BASE IMPONIBLE  (ART. 9 DE LA LEY)");
            insPlanillaGeneral.AddLineOfInput(refGrid, "1. Ingresos por Bienes y Servicios Exportados", 1, new int[] { 2 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "2. Total de Ingresos por Venta de Bienes y Servicios Producidos en el Ejercicio", 1, new int[] { 2 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "3. Proporción entre el Renglón (1) y el Renglón (2) (1 % 2)", 1);
            insPlanillaGeneral.AddLineOfInput(refGrid, "4. Promedio de los Valores de los Activos (C-4)", 1);
            insPlanillaGeneral.AddLineOfTotals(refGrid, "5. Total Desgravamen (Traslade al Cuadro C-5)  (4 * 3)", 1);
        }

        private void OutPlanilla() {
            OutPlanillaSeccionC(gcuSeccionC);
            OutPlanillaSeccionD(gcuSeccionD);
            OutPlanillaSeccionE(gcuSeccionE);
            OutPlanillaSeccionF(gcuSeccionF);
        }

        private void InitializePlanilla() {
            // The first two numbers passed for each grid equal the last row and column that the
            // Set…WithNavigator methods address: 17×4 for C, 20×3 for D, 13×3 for E and 6×2 for F.
            // Adding a line to a section means raising its first number too. Formatting, line
            // labels and the context menus follow in that order.
            this.insPlanillaGeneral = new LibPlanilla();
            this.insPlanillaGeneral.InitializeSection(gcuSeccionC, "C", 17, 4, 10, 4);
            this.insPlanillaGeneral.InitializeSection(gcuSeccionD, "D", 20, 3, 2, 2);
            this.insPlanillaGeneral.InitializeSection(gcuSeccionE, "E", 13, 3, 2, 2);
            this.insPlanillaGeneral.InitializeSection(gcuSeccionF, "F", 6, 2, 2, 2);
            this.FormatColumns();
            this.OutPlanilla();
            CreateMenuConexiones();
            CreateMenuProrrateo();
        }
        private void SetPlanillaSeccionCWithNavigator(Syncfusion.Windows.Forms.Grid.GridControl refGrid) {
            // Rows 3 and 4 carry the tangible and intangible values at start, at close and in
            // total. Rows 5 to 11 hold computed totals in column 4. Rows 13 and 14 take the
            // advance payments in column 3, because their lines are laid out differently.
            this.insPlanillaGeneral.InitWrite(refGrid);
            refGrid[3, 2].CellValue = insActivoEmpresarial.TangibleAlInicio;
            refGrid[3, 3].CellValue = insActivoEmpresarial.TangibleAlCierre;
            refGrid[3, 4].CellValue = insActivoEmpresarial.TotalTangibles;
            refGrid[4, 2].CellValue = insActivoEmpresarial.IntangibleAlInicio;
            refGrid[4, 3].CellValue = insActivoEmpresarial.IntangibleAlCierre;
            refGrid[4, 4].CellValue = insActivoEmpresarial.TotalIntangibles;
            refGrid[5, 4].CellValue = insActivoEmpresarial.TotalDeLosValores;
            refGrid[6, 4].CellValue = insActivoEmpresarial.PromedioAnualNeto;
            refGrid[7, 4].CellValue = insActivoEmpresarial.TotalDesgravamen;
            refGrid[8, 4].CellValue = insActivoEmpresarial.BaseImponibleNeta;
            refGrid[9, 4].CellValue = insActivoEmpresarial.IAECausadoDelEjercicio;
            refGrid[10, 4].CellValue = insActivoEmpresarial.ISLRCausadoEnElEjercicio;
            refGrid[11, 4].CellValue = insActivoEmpresarial.ImpuestoDelEjercicio7_8;
            refGrid[13, 3].CellValue = insActivoEmpresarial.IAEAnticipadoEnDozavos;
            refGrid[14, 3].CellValue = insActivoEmpresarial.IAEPagadoEnSustituida;
            refGrid[15, 4].CellValue = insActivoEmpresarial.TotalAnticiposAplicables;
            // A negative excess or amount payable is shown as 0. Because
            // SetNavigatorWithPlanillaSeccionC reads these cells back, the clamped value is also
            // what the navigator receives on the next round trip. For example, ImpuestoPorPagar =
            // -250 shows 0 and then returns to the navigator as 0.
            if (insActivoEmpresarial.IAEPagadoEnExceso > 0) {
                refGrid[16, 4].CellValue = insActivoEmpresarial.IAEPagadoEnExceso;
            } else {
                refGrid[16, 4].CellValue = 0;
            }
            if (insActivoEmpresarial.ImpuestoPorPagar > 0) {
                refGrid[17, 4].CellValue = insActivoEmpresarial.ImpuestoPorPagar;
            } else {
                refGrid[17, 4].CellValue = 0;
            }
            // The flag passed to EndWrite is true only for Consultar and Eliminar, the same two
            // actions for which InitDefaultValues leaves txtPorcVariacion to the base class.
            this.insPlanillaGeneral.EndWrite(refGrid, mAction == eAccionSR.Consultar || mAction == eAccionSR.Eliminar);
        }
        private void SetNavigatorWithPlanillaSeccionC(Syncfusion.Windows.Forms.Grid.GridControl refGrid) {
            // Each cell's displayed Text is parsed with LibConvert.ToDec. Row 12, the second title
            // row, is skipped, and rows 13 and 14 are read from column 3, where their values are
            // entered.
            insActivoEmpresarial.TangibleAlInicio = LibConvert.ToDec(refGrid[3, 2].Text);
            insActivoEmpresarial.TangibleAlCierre = LibConvert.ToDec(refGrid[3, 3].Text);
            insActivoEmpresarial.TotalTangibles = LibConvert.ToDec(refGrid[3, 4].Text);
            insActivoEmpresarial.IntangibleAlInicio = LibConvert.ToDec(refGrid[4, 2].Text);
            insActivoEmpresarial.IntangibleAlCierre = LibConvert.ToDec(refGrid[4, 3].Text);
            insActivoEmpresarial.TotalIntangibles = LibConvert.ToDec(refGrid[4, 4].Text);

            insActivoEmpresarial.TotalDeLosValores = LibConvert.ToDec(refGrid[5, 4].Text);
            insActivoEmpresarial.PromedioAnualNeto = LibConvert.ToDec(refGrid[6, 4].Text);
            insActivoEmpresarial.TotalDesgravamen = LibConvert.ToDec(refGrid[7, 4].Text);
            insActivoEmpresarial.BaseImponibleNeta = LibConvert.ToDec(refGrid[8, 4].Text);
            insActivoEmpresarial.IAECausadoDelEjercicio = LibConvert.ToDec(refGrid[9, 4].Text);
            insActivoEmpresarial.ISLRCausadoEnElEjercicio = LibConvert.ToDec(refGrid[10, 4].Text);
            insActivoEmpresarial.ImpuestoDelEjercicio7_8 = LibConvert.ToDec(refGrid[11, 4].Text);
            insActivoEmpresarial.IAEAnticipadoEnDozavos = LibConvert.ToDec(refGrid[13, 3].Text);
            insActivoEmpresarial.IAEPagadoEnSustituida = LibConvert.ToDec(refGrid[14, 3].Text);
            insActivoEmpresarial.TotalAnticiposAplicables = LibConvert.ToDec(refGrid[15, 4].Text);
            insActivoEmpresarial.IAEPagadoEnExceso = LibConvert.ToDec(refGrid[16, 4].Text);
            insActivoEmpresarial.ImpuestoPorPagar = LibConvert.ToDec(refGrid[17, 4].Text);
        }
        private void SetPlanillaSeccionDWithNavigator(Syncfusion.Windows.Forms.Grid.GridControl refGrid) {
            int iRow = 2;
            this.insPlanillaGeneral.InitWrite(refGrid);
            for (int iInd = 0; iInd < insActivoEmpresarial.NumeroDeFilasAEActivoTangible; iInd++) {
                refGrid[iRow, 2].CellValue = insActivoEmpresarial.ArrayAEActivoTangible[iInd].ValorInicialAjustado;
                refGrid[iRow, 3].CellValue = insActivoEmpresarial.ArrayAEActivoTangible[iInd].ValorFinalAjustado;
                iRow++;
            }
            refGrid[20, 2].CellValue = insActivoEmpresarial.TangibleAlInicio;
            refGrid[20, 3].CellValue = insActivoEmpresarial.TangibleAlCierre;
            this.insPlanillaGeneral.EndWrite(refGrid, mAction == eAccionSR.Consultar || mAction == eAccionSR.Eliminar);
        }
        private void SetNavigatorWithPlanillaSeccionD(Syncfusion.Windows.Forms.Grid.GridControl refGrid) {
            int iRow = 2;
            // Only the item rows are read back. The totals row 20 is not read here; the
            // navigator's tangible totals come from grid C.
            for (int iInd = 0; iInd < insActivoEmpresarial.NumeroDeFilasAEActivoTangible; iInd++) {
                insActivoEmpresarial.ArrayAEActivoTangible[iInd].ValorInicialAjustado = LibConvert.ToDec(refGrid[iRow, 2].Text);
                insActivoEmpresarial.ArrayAEActivoTangible[iInd].ValorFinalAjustado = LibConvert.ToDec(refGrid[iRow, 3].Text);
                iRow++;
            }
        }
        private void SetPlanillaSeccionEWithNavigator(Syncfusion.Windows.Forms.Grid.GridControl refGrid) {
            // Same scheme as section D: entry iInd goes to row iInd + 2, covering rows 2 to 12 for
            // the 11 item lines. Row 13 is then filled from section C's intangible values.
            int iRow = 2;
            this.insPlanillaGeneral.InitWrite(refGrid);
            for (int iInd = 0; iInd < insActivoEmpresarial.NumeroDeFilasAEActivoIntangible; iInd++) {
                refGrid[iRow, 2].CellValue = insActivoEmpresarial.ArrayAEActivoIntangible[iInd].ValorInicialAjustado;
                refGrid[iRow, 3].CellValue = insActivoEmpresarial.ArrayAEActivoIntangible[iInd].ValorFinalAjustado;
                iRow++;
            }
            refGrid[13, 2].CellValue = insActivoEmpresarial.IntangibleAlInicio;
            refGrid[13, 3].CellValue = insActivoEmpresarial.IntangibleAlCierre;
            this.insPlanillaGeneral.EndWrite(refGrid, mAction == eAccionSR.Consultar || mAction == eAccionSR.Eliminar);
        }
        private void SetNavigatorWithPlanillaSeccionE(Syncfusion.Windows.Forms.Grid.GridControl refGrid) {
            int iRow = 2;
            for (int iInd = 0; iInd < insActivoEmpresarial.NumeroDeFilasAEActivoIntangible; iInd++) {
                insActivoEmpresarial.ArrayAEActivoIntangible[iInd].ValorInicialAjustado = LibConvert.ToDec(refGrid[iRow, 2].Text);
                insActivoEmpresarial.ArrayAEActivoIntangible[iInd].ValorFinalAjustado = LibConvert.ToDec(refGrid[iRow, 3].Text);
                iRow++;
            }
        }
        private void SetPlanillaSeccionFWithNavigator(Syncfusion.Windows.Forms.Grid.GridControl refGrid) {
            // Rows 5 and 6 show the same navigator values as C rows 6 and 7 (average and total
            // desgravamen), so both grids display one value in two places.
            this.insPlanillaGeneral.InitWrite(refGrid);
            refGrid[2, 2].CellValue = insActivoEmpresarial.IngresosPorBienesServicios;
            refGrid[3, 2].CellValue = insActivoEmpresarial.TotalDeIngresosBienesServicios;
            refGrid[4, 2].CellValue = insActivoEmpresarial.ProporcionBienesServicios;
            refGrid[5, 2].CellValue = insActivoEmpresarial.PromedioAnualNeto;
            refGrid[6, 2].CellValue = insActivoEmpresarial.TotalDesgravamen;

            this.insPlanillaGeneral.EndWrite(refGrid, mAction == eAccionSR.Consultar || mAction == eAccionSR.Eliminar);
        }
        private void SetNavigatorWithPlanillaSeccionF(Syncfusion.Windows.Forms.Grid.GridControl refGrid) {
            // Called last by SetNavigatorValuesFromForm, so the two values read from rows 5 and 6
            // replace those taken from grid C moments earlier.
            insActivoEmpresarial.IngresosPorBienesServicios = LibConvert.ToDec(refGrid[2, 2].Text);
            insActivoEmpresarial.TotalDeIngresosBienesServicios = LibConvert.ToDec(refGrid[3, 2].Text);
            insActivoEmpresarial.ProporcionBienesServicios = LibConvert.ToDec(refGrid[4, 2].Text);
            insActivoEmpresarial.PromedioAnualNeto = LibConvert.ToDec(refGrid[5, 2].Text);
            insActivoEmpresarial.TotalDesgravamen = LibConvert.ToDec(refGrid[6, 2].Text);
        }
        /// <summary>
        /// PageDown cycles C → D → E → F → C and PageUp goes the other way. Each move selects the
        /// target tab and puts focus in its first editable cell. Any other key is passed to the
        /// base class's CheckForSpecialKeys, and exceptions are only displayed.
        /// </summary>
        private void gcuSeccionC_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.PageDown) {
                    tbcActivoEmpresarial.SelectedTab = tbpSeccionD;
                    insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionD, "D");
                } else {
                    if (e.KeyCode == Keys.PageUp) {
                        tbcActivoEmpresarial.SelectedTab = tbpSeccionF;
                        insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionF, "F");
                    } else {
                        base.CheckForSpecialKeys(sender, e);
                    }
                }
            } catch (Exception exc) {
                LibError.Show(exc);
            }
        }

        /// <summary>
        /// Section D's step of the cycle: PageDown goes to E, PageUp back to C, and other keys go
        /// to the base class.
        /// </summary>
        private void gcuSeccionD_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.PageDown) {
                    tbcActivoEmpresarial.SelectedTab = tbpSeccionE;
                    insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionE, "E");
                } else {
                    if (e.KeyCode == Keys.PageUp) {
                        tbcActivoEmpresarial.SelectedTab = tbpSeccionC;
                        insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionC, "C");
                    } else {
                        base.CheckForSpecialKeys(sender, e);
                    }
                }
            } catch (Exception exc) {
                LibError.Show(exc);
            }
        }

        /// <summary>
        /// Section E's step of the cycle: PageDown goes to F, PageUp back to D, and other keys go
        /// to the base class.
        /// </summary>
        private void gcuSeccionE_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.PageDown) {
                    tbcActivoEmpresarial.SelectedTab = tbpSeccionF;
                    insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionF, "F");
                } else {
                    if (e.KeyCode == Keys.PageUp) {
                        tbcActivoEmpresarial.SelectedTab = tbpSeccionD;
                        insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionD, "D");
                    } else {
                        base.CheckForSpecialKeys(sender, e);
                    }
                }
            } catch (Exception exc) {
                LibError.Show(exc);
            }
        }

        /// <summary>
        /// Section F closes the cycle: PageDown wraps to C, PageUp goes back to E, and other keys
        /// go to the base class.
        /// </summary>
        private void gcuSeccionF_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.PageDown) {
                    tbcActivoEmpresarial.SelectedTab = tbpSeccionC;
                    insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionC, "C");
                } else {
                    if (e.KeyCode == Keys.PageUp) {
                        tbcActivoEmpresarial.SelectedTab = tbpSeccionE;
                        insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionE, "E");
                    } else {
                        base.CheckForSpecialKeys(sender, e);
                    }
                }
            } catch (Exception exc) {
                LibError.Show(exc);
            }
        }
        protected override void RealizaLosCalculos()
        {
            // A full round trip: edits not yet in the navigator are copied in first, the navigator
            // recalculates, and every control and grid cell is rewritten, including the prompts
            // through OutProrrateoIAE.
            this.SetNavigatorValuesFromForm();
            insActivoEmpresarial.RealizaLosCalculos();
            this.SetFormValuesFromNavigator();
        }
        protected override void LeaveNumericField(object sender, System.EventArgs e)
        {
            try {
                // The control's name and text are read and written by reflection, so this works
                // for any sender exposing Name and Text properties.
                string strControlName = sender.GetType().GetProperty("Name").GetValue(sender, null).ToString();
                if (strControlName == "txtPorcVariacion") {
                    string strCleanValue = sender.GetType().GetProperty("Text").GetValue(sender, null).ToString();
                    // Only txtPorcVariacion is formatted here, to five decimals. An empty value or
                    // exactly "0" becomes "0.00000". Anything else, including "0.0", goes through
                    // LibConvert.NumToString with five decimals. All other controls use the base
                    // class behaviour.
                    if (strCleanValue == "" || strCleanValue == "0") {
                        sender.GetType().GetProperty("Text").SetValue(sender, "0.00000", null);
                    } else {
                        sender.GetType().GetProperty("Text").SetValue(sender, LibConvert.NumToString(strCleanValue, 5), null);
                    }
                } else {
                    base.LeaveNumericField(sender, e);
                }


            } catch (Exception exc) {
                LibError.Show(exc);
            }
        }
        private void OutDatosContribuyente()
        {
            // The header label shows the current company's identifier and name, taken from
            // clsCompaniaActual.
            lneDatosContribuyente.Text = clsCompaniaActual.NumeroDeRIFYNombreParaInput;
        }
        private void OutPorcentajeDevalorizacion()
        {
            // The navigator computes the variation percentage only when the field parses to zero,
            // so a user-entered value is kept. For example, "0.00000" triggers the computation,
            // while "1.50000" stays as it is.
            this.SetNavigatorValuesFromForm();
            if (LibConvert.ToDec(txtPorcVariacion.Text) == 0) {
                this.insActivoEmpresarial.CalculaPorcentajeDeVariacion();
            }
            this.SetFormValuesFromNavigator();
        }
        private void ConectaTodo()
        {
            this.SetNavigatorValuesFromForm();
            // ConectaTodo is called with false (ConectaLaDefinitiva passes true). The round trip
            // brings the connected values into the form, and the flag is then set for PuedoGrabar
            // and the Hasta prompt.
            this.insActivoEmpresarial.ConectaTodo(false);
            this.SetFormValuesFromNavigator();
            mSeHizoLaConexion = true;
        }
        private void ActivaSiAplicaCamposDeclaracionSustitutiva()
        {
            // When the checkbox is off, the number is blanked and H is reset before the controls
            // are disabled, so stale substitute data does not reach the navigator. The date picker
            // only gets disabled; its value is kept.
            if (!chkEsDeclSustitutiva.Checked) {
                txtNumeroDeclaracionSustitutiva.Text = "";
                txtHDeclSustitutiva.Text = LibBaseApi.PromptZero();
            }
            LibBaseApi.EnableControl(txtNumeroDeclaracionSustitutiva, chkEsDeclSustitutiva.Checked);
            LibBaseApi.EnableControl(txtHDeclSustitutiva, chkEsDeclSustitutiva.Checked);
            LibBaseApi.EnableControl(dtpFechaDeclSustitutiva, chkEsDeclSustitutiva.Checked);
        }
        private void DeterminaFechasIniciales()
        {
            // Both dates start as today. clsLibDer then fills them by reference with the period
            // for the current year, and the worksheet end date copies the Hasta date.
            DateTime dtDesde = LibDate.Today();
            DateTime dtHasta = LibDate.Today();
            clsLibDer.DeterminaFechasDelEjercicio(ref dtDesde, ref dtHasta, LibDate.Today().Year);
            dtpFechaDesde.Value = dtDesde;
            dtpFechaHasta.Value = dtHasta;
            dtpFechaHastaEnPlanilla.Value = dtHasta;
        }
        #region Properties Events
        private void dtpFechaHasta_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try {
                // The base class may set e.Cancel for an unacceptable date, and in that case the
                // navigator checks are skipped.
                base.ValidateDateField(sender, e);
                if (!e.Cancel) {
                    string strMsg = "";
                    // When the navigator rejects the Hasta date, the message is shown without
                    // setting e.Cancel, unlike the Desde and worksheet-date handlers, which
                    // cancel.
                    if (!insActivoEmpresarial.IsValidFechaHasta(mAction, dtpFechaHasta.Value, dtpFechaDesde.Value, ref strMsg)) {
                        LibMsg.ValidationError(this, strMsg, insActivoEmpresarial.MessageName());
                    } else {
                        // The navigator's FechaHasta holds the value from the last round trip.
                        // Only a changed Hasta is copied into the worksheet end date, so a
                        // hand-set worksheet date survives revalidation of an unchanged Hasta.
                        if (!LibDate.F1IsEqualToF2(insActivoEmpresarial.FechaHasta, dtpFechaHasta.Value)) {
                            dtpFechaHastaEnPlanilla.Value = dtpFechaHasta.Value;
                        }
                        ModificaPromptDeLaLineaDeImpuestoCausadoDelEjercicio(dtpFechaDesde.Value);
                        // The prompt appears while mPrimeraVez is set or no connection has been
                        // made. The percentage and recalculation run inside this block whether or
                        // not the user accepts, and they do not run at all once a connection
                        // exists and mPrimeraVez is false.
                        if (mPrimeraVez || !mSeHizoLaConexion) {
                            if (LibMsg.YesNoMsg(this, "¿Desea realizar las conexiones con el resto de las Planillas?", "Conexiones")) {
                                this.ConectaTodo();
                            }
                            mPrimeraVez = false;
                            this.OutPorcentajeDevalorizacion();
                            this.RealizaLosCalculos();
                        }
                    }
                }
                // The more-than-a-year check sits outside the e.Cancel test, so it also runs when
                // base validation cancelled. It only shows a message and never cancels.
                if (clsLibDer.LaDistanciaEntreDosFechasEsMayorQueUnAno(dtpFechaDesde.Value, dtpFechaHasta.Value)) {
                    LibMsg.ValidationError(this,
                        clsLibDer.MensajeDistanciaMayorQueUnAno(dtpFechaDesde.Value, dtpFechaHasta.Value),
                        insActivoEmpresarial.MessageName());
                }
            } catch (Exception exc) {
                LibError.Show(exc);
            }
        }
        private void dtpFechaDesde_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try {
                // Unlike the Hasta handler, a navigator rejection here sets e.Cancel and keeps the
                // focus in the Desde picker.
                base.ValidateDateField(sender, e);
                if (!e.Cancel) {
                    string strMsg = "";
                    if (!insActivoEmpresarial.IsValidFechaDesde(mAction, dtpFechaDesde.Value, dtpFechaHasta.Value, ref strMsg)) {
                        e.Cancel = true;
                        LibMsg.ValidationError(this, strMsg, insActivoEmpresarial.MessageName());
                    } else {
                        ModificaPromptDeLaLineaDeImpuestoCausadoDelEjercicio(dtpFechaDesde.Value);
                        // Clearing mPrimeraVez here means that when Desde validates first, a later
                        // Hasta validation offers to connect only if no connection has been made.
                        if (mPrimeraVez) {
                            mPrimeraVez = false;
                        }
                        this.OutPorcentajeDevalorizacion();
                        this.RealizaLosCalculos();
                    }
                    // The span check runs only when validation did not cancel, and it only shows a
                    // message.
                    if (clsLibDer.LaDistanciaEntreDosFechasEsMayorQueUnAno(dtpFechaDesde.Value, dtpFechaHasta.Value)) {
                        LibMsg.ValidationError(this,
                            clsLibDer.MensajeDistanciaMayorQueUnAno(dtpFechaDesde.Value, dtpFechaHasta.Value),
                            insActivoEmpresarial.MessageName());
                    }
                }
            } catch (Exception exc) {
                LibError.Show(exc);
            }
        }
        private void txtCapitalInicioEjercicio_Validated(object sender, System.EventArgs e)
        {
            try {
                // Copies the starting capital into the final capital when the final amount parses
                // to zero. For example, a final of "0.00" and a start of "5000.00" leaves both at
                // "5000.00", while a non-zero final is left alone.
                if (LibConvert.ToDec(txtCapitalFinalEjercicio.Text) == 0) {
                    txtCapitalFinalEjercicio.Text = txtCapitalInicioEjercicio.Text;
                }
            } catch (Exception exc) {
                LibError.Show(exc);
            }
        }
        private void txtNumeroResolucion_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try {
                // Trims the text first, so an entry of spaces only counts as empty and disables
                // dtpFechaResolucion.
                txtNumeroResolucion.Text = txtNumeroResolucion.Text.Trim();
                if (txtNumeroResolucion.Text == "") {
                    LibBaseApi.EnableControl(dtpFechaResolucion, false);
                } else {
                    LibBaseApi.EnableControl(dtpFechaResolucion, true);
                }
            } catch (Exception exc) {
                LibError.Show(exc);
            }
        }
        private void chkEsDeclSustitutiva_Click(object sender, System.EventArgs e)
        {
            try {
                // Runs after the click has toggled Checked, so the enable state and any clearing
                // follow the new value.
                this.ActivaSiAplicaCamposDeclaracionSustitutiva();
            } catch (Exception exc) {
                LibError.Show(exc);
            }
        }
        private void dtpFechaHastaEnPlanilla_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try {
                base.ValidateDateField(sender, e);
                if (!e.Cancel) {
                    string strMsg = "";
                    // The worksheet end date is checked by the navigator against both period
                    // dates, and a rejection keeps the focus here.
                    if (!insActivoEmpresarial.IsValidFechaHastaEnPlanilla(mAction, dtpFechaHasta.Value, dtpFechaDesde.Value, dtpFechaHastaEnPlanilla.Value, ref strMsg)) {
                        e.Cancel = true;
                        LibMsg.ValidationError(this, strMsg, insActivoEmpresarial.MessageName());
                    }
                }
            } catch (Exception exc) {
                LibError.Show(exc);
            }
        }

        #endregion Properties Events

        public void ModificaPromptDeLaLineaDeImpuestoCausadoDelEjercicio(DateTime valFechaDesde) {
            // The three possible labels (rows 9, 11 and 17, column 1) are first reset to their
            // defaults, so switching the prorrateo choice never leaves an old prorated label
            // behind. Then at most one of them is rewritten below.
            insPlanillaGeneral.SetCellValue(gcuSeccionC, 9, 1, ("7. IAE Causado del Ejercicio (1% Base Imponible)"));
            insPlanillaGeneral.SetCellValue(gcuSeccionC, 11, 1, ("9. Impuesto del Ejercicio (7-8)"));
            insPlanillaGeneral.SetCellValue(gcuSeccionC, 17, 1, ("14. I.A.E. A Pagar en esta Declaración"));
            string strMensaje, strMensajeIAEDelEjercicio;
            // The message joins the picker's current start date, the date returned by
            // FechaDerogacionIAE and the month count from NumMesesDeIAE. For example, with 7
            // months it ends in " (7 meses)...".
            strMensaje = LibConvert.ToStr(dtpFechaDesde.Value, "dd/MM/yyyy") +
                " al " + LibConvert.ToStr(clsLibDer.FechaDerogacionIAE(), "dd/MM/yyyy") +
                " (" + LibConvert.ToStr(insActivoEmpresarial.NumMesesDeIAE(dtpFechaDesde.Value)) + " meses)...";
            switch (mCasillaDeProrrateoIAE) {
                case eCasillaDeProrrateoIAE.Casilla9:
                    strMensajeIAEDelEjercicio = "9. IAE del Ejercicio del " + strMensaje;
                    insPlanillaGeneral.SetCellValue(gcuSeccionC, 11, 1, strMensajeIAEDelEjercicio);
                    break;
                case eCasillaDeProrrateoIAE.Casilla14:
                    strMensajeIAEDelEjercicio = "14. IAE Esta Declarac. del " + strMensaje;
                    insPlanillaGeneral.SetCellValue(gcuSeccionC, 17, 1, strMensajeIAEDelEjercicio);
                    break;
                case eCasillaDeProrrateoIAE.Casillas7y8:
                    strMensajeIAEDelEjercicio = "7. IAE Causado del Ejercicio (1%) Ajustado del " + strMensaje;
                    insPlanillaGeneral.SetCellValue(gcuSeccionC, 9, 1, strMensajeIAEDelEjercicio);
                    break;
            }
            // Refresh repaints grid C so the new label text shows immediately.
            this.gcuSeccionC.Refresh();
        }
        private void btnDevalorizacionMonetaria_Click(object sender, EventArgs e) {
            // Nothing changes unless the user confirms. Then the navigator receives the current
            // form, computes the devaluation, and the form is reloaded before a full
            // recalculation, so the totals include the new value.
            if (LibMsg.YesNoMsg(this, "El proceso de calcular la Devalorización Monetaria consiste en aplicar el Porcentaje de Devalorización a la suma las Casillas 'Efectivo', 'Cuentas por Cobrar' y 'Efectos por Cobrar'. Este resultado será colocado en la Casilla 'Otros: Especifíquelos'." + LibString.CRLF() + LibString.CRLF()
                    + "Si existe algún valor en la Casilla 'Otros: Especifíquelos', éste será sustituido por el monto de la Devalorización Monetaria calculada." + LibString.CRLF() + LibString.CRLF()
                    + "¿Está seguro que desea continuar?", "CONFIRMAR")) {
                this.SetNavigatorValuesFromForm();
                insActivoEmpresarial.CalculaLaDevalorizacionMonetaria();
                this.SetFormValuesFromNavigator();
                this.RealizaLosCalculos();
            }
        }

        private void EjecutaProcesosDeImpresionPlanilla() {
            // A separate navigator is loaded by the stored worksheet's ConsecutivoPlanilla, and
            // the print form works on that copy. If the search fails, nothing is shown. The
            // preview opens modally with this form as owner.
            clsActivoEmpresarialNav tmpAEActivoEmpresarialNav = new clsActivoEmpresarialNav();
            if (tmpAEActivoEmpresarialNav.BuscaLaPlanillaParaActualizarCamposEImprimir(insActivoEmpresarial.ConsecutivoPlanilla)) {
                frmActivoEmpresarialImprimir frmAEActivoEmpresarialPreview = new frmActivoEmpresarialImprimir();
                frmAEActivoEmpresarialPreview.StartPosition = FormStartPosition.CenterParent;
                frmAEActivoEmpresarialPreview.InitLookAndFeelAndSetValues(eAccionSR.LlamadoDesdeReporte, tmpAEActivoEmpresarialNav, this);
                frmAEActivoEmpresarialPreview.ShowDialog(this);
            }

        }
        private void CreateMenuConexiones() {
            ContextMenu menuConexiones;
            string strNumeroAMostrar = "";
            // The first item's text depends on the company type. mnuConexiones_Click rebuilds the
            // same string to recognise the item, so both places must produce identical text,
            // including the spaces, as in "Conectar con  DPJ-26 ".
            if (clsCompaniaActual.EsUnaPersonaJuridica()) {
                strNumeroAMostrar = " DPJ-26 ";
            } else {
                strNumeroAMostrar = " DPN-29 ";
            }
            menuConexiones = new ContextMenu();
            menuConexiones.MenuItems.Add(("Conectar con " + strNumeroAMostrar), new EventHandler(this.mnuConexiones_Click));
            menuConexiones.MenuItems.Add("Form.31 Año Anterior", new EventHandler(this.mnuConexiones_Click));
            btnConexiones.ContextMenu = menuConexiones;
        }
        private void CreateMenuProrrateo() {
            ContextMenu menuProrrateo;
            menuProrrateo = new ContextMenu();

            // The item texts come from clsECasillaDeProrrateoIAE.ToString. mnuProrrateo_Click
            // turns the clicked text back into the enum with ToInt, so the names must convert both
            // ways. SinProrrateo is not offered as a menu choice.
            menuProrrateo.MenuItems.Add(clsECasillaDeProrrateoIAE.ToString(eCasillaDeProrrateoIAE.Casillas7y8), new EventHandler(this.mnuProrrateo_Click));
            menuProrrateo.MenuItems.Add(clsECasillaDeProrrateoIAE.ToString(eCasillaDeProrrateoIAE.Casilla9), new EventHandler(this.mnuProrrateo_Click));
            menuProrrateo.MenuItems.Add(clsECasillaDeProrrateoIAE.ToString(eCasillaDeProrrateoIAE.Casilla14), new EventHandler(this.mnuProrrateo_Click));
            btnProrrateo.ContextMenu = menuProrrateo;
        }
        private void btnConexiones_Click(object sender, EventArgs e) {
            try {
                // A left click opens the button's context menu at offset (15, 7) inside the
                // button. The same menu also opens on right-click through the ContextMenu
                // property.
                btnConexiones.ContextMenu.Show(this.btnConexiones, new System.Drawing.Point(15, 7));
            } catch (Exception exc) {
                LibError.Show(exc);
            }
        }
        private void btnProrrateo_Click(object sender, EventArgs e) {
            try {
                btnProrrateo.ContextMenu.Show(this.btnProrrateo, new System.Drawing.Point(15, 7));
            } catch (Exception exc) {
                LibError.Show(exc);
            }
        }
        private void mnuConexiones_Click(object sender, EventArgs e) {
            MenuItem mnuOpciones;
            string strNumeroAMostrar = "";
            if (clsCompaniaActual.EsUnaPersonaJuridica()) {
                strNumeroAMostrar = " DPJ-26 ";
            } else {
                strNumeroAMostrar = " DPN-29 ";
            }

            try {
                // The clicked item is identified only by its text. RealizaLosCalculos then runs
                // after either option, and also when the text matches neither.
                mnuOpciones = (MenuItem)sender;
                if (mnuOpciones.Text == ("Conectar con " + strNumeroAMostrar)) {
                    this.ConectaLaDefinitiva();
                } else if (mnuOpciones.Text == "Form.31 Año Anterior") {
                    this.BuscaDatosIAEF03Anterior();
                }
                this.RealizaLosCalculos();
            } catch (Exception exc) {
                LibError.Show(exc);
            }
        }
        private void mnuProrrateo_Click(object sender, EventArgs e) {
            try {
                MenuItem mnuItem = (MenuItem)sender;
                // The clicked text is converted back to the enum. The prompt is refreshed only
                // when the navigator reports the method changed; mCasillaDeProrrateoIAE itself is
                // updated inside the round trip.
                eCasillaDeProrrateoIAE ecCasillaEscogida = (eCasillaDeProrrateoIAE)new clsECasillaDeProrrateoIAE().ToInt(mnuItem.Text, false);
                if (this.CambiaElMetodoDeProrrateoSegunEscogenciaEnElMenu(ecCasillaEscogida)) {
                    ModificaPromptDeLaLineaDeImpuestoCausadoDelEjercicio(dtpFechaDesde.Value);
                }
            } catch (Exception exc) {
                LibError.Show(exc);
            }
        }
        private void ConectaLaDefinitiva()
        {
            this.SetNavigatorValuesFromForm();
            // Connects with true and, like ConectaTodo, sets mSeHizoLaConexion.
            // BuscaDatosIAEF03Anterior below does not set that flag.
            this.insActivoEmpresarial.ConectaLaDefinitiva(true);
            this.SetFormValuesFromNavigator();
            mSeHizoLaConexion = true;
        }
        private void BuscaDatosIAEF03Anterior()
        {
            this.SetNavigatorValuesFromForm();
            // Loads the previous-year data into the navigator through the usual round trip. It
            // does not count as a connection for PuedoGrabar or for the Hasta prompt.
            this.insActivoEmpresarial.BuscaDatosIAEF03Anterior(true);
            this.SetFormValuesFromNavigator();
        }
        private bool CambiaElMetodoDeProrrateoSegunEscogenciaEnElMenu(eCasillaDeProrrateoIAE valCasillaEscogida) {
            this.SetNavigatorValuesFromForm();
            // The navigator decides whether the chosen line differs and reports it.
            // SetFormValuesFromNavigator then copies its CasillaDeProrrateoIAE into
            // mCasillaDeProrrateoIAE.
            bool result = this.insActivoEmpresarial.CambiaElMetodoDeProrrateoSegunEscogenciaEnElMenu(valCasillaEscogida);
            this.SetFormValuesFromNavigator();
            return result;
        }
        private void OutProrrateoIAE() {
            lneCasillaDeProrrateoIAE.Text = "";
            // The label gets text only when the Hasta date is on or after the date returned by
            // FechaDerogacionIAE and a prorrateo line is selected. If Hasta falls earlier, the
            // text stays empty and the label is hidden.
            if (LibDate.F1IsGreaterOrEqualThanF2(dtpFechaHasta.Value, clsLibDer.FechaDerogacionIAE()) && mCasillaDeProrrateoIAE != eCasillaDeProrrateoIAE.SinProrrateo) {
                lneCasillaDeProrrateoIAE.Text = " *** Prorrateo - " + clsECasillaDeProrrateoIAE.ToString(mCasillaDeProrrateoIAE) + " *** ";
            }
            if (LibString.Len(lneCasillaDeProrrateoIAE.Text) == 0) {
                lneCasillaDeProrrateoIAE.Visible = false;
            } else {
                if (!lneCasillaDeProrrateoIAE.Visible) {
                    lneCasillaDeProrrateoIAE.Visible = true;
                }
            }
            // The prompts are rewritten on every call, so each load or round trip keeps grid C's
            // labels in line with the current start date and prorrateo choice.
            this.ModificaPromptDeLaLineaDeImpuestoCausadoDelEjercicio(dtpFechaDesde.Value);
        }

        private void txtPorcVariacion_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            try {
                // Cancels leaving the box when LibInOut.IsInputDecimal rejects the text under the
                // limits passed to it. An accepted value is formatted to five decimals by
                // LeaveNumericField.
                if (!LibInOut.IsInputDecimal(txtPorcVariacion.Text, 10, 6, true)) {
                    e.Cancel = true;
                }
            } catch (Exception exc) {
                LibError.Show(exc);
            }
        }
    }
}
