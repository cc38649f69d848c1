/*
 * Maintains one tax-law record: gazette data, estimated-declaration percentages, rebate
 * percentages for tariffs 2 and 3 by article, per-person tax-unit amounts, and two rate tables
 * edited in grids. A clsLeyNav navigator holds the record. SetFormValuesFromNavigator copies it
 * into the controls and binds each grid to a DataTable, and SetNavigatorValuesFromForm copies
 * everything back before StoreRecord inserts, updates or deletes. The action passed to the
 * constructor (mAction) decides which controls are editable and what storing does.
 * InitLookAndFeelAndSetValues must run after construction, because every member that touches
 * insLey needs it set. Rebate boxes show "N/A" for zero, and reading them turns that back into 0.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Grids;
using LibCyretra.Navigator;
using static LibCyretra.Base.LibBaseApi;
using static LibCyretra.Base.LibError;
using static LibCyretra.Base.LibMsg;

namespace Der
{
    public partial class frmLeyInput : LibFrmBaseInputNew
    {
        /// <summary>
        /// Grid column indexes for the Tarifa 1 table, used by the header, width and format setup.
        /// Columns 5 and 6 sit past mGTarifa1LastVisibleColumn, so they are hidden.
        /// </summary>
        private const int mGTarifa1ColUTDesde = 1;
        private const int mGTarifa1ColUTHasta = 2;
        private const int mGTarifa1ColPorcentaje = 3;
        private const int mGTarifa1ColSustraendo = 4;
        private const int mGTarifa1ColFechaDeInicioDeVigencia = 5;
        private const int mGTarifa1ColConsecutivo = 6;

        /// <summary>
        /// Same column layout for the Tarifa 2 grid. Its percentage column (3) is also the one
        /// checked in gdbTarifa2_CurrentCellValidating.
        /// </summary>
        private const int mGTarifa2ColUTDesde = 1;
        private const int mGTarifa2ColUTHasta = 2;
        private const int mGTarifa2ColPorcentaje = 3;
        private const int mGTarifa2ColSustraendo = 4;
        private const int mGTarifa2ColFechaDeInicioDeVigencia = 5;
        private const int mGTarifa2ColConsecutivo = 6;
        /// <summary>
        /// Navigator holding the record shown and its detail rows. It is created or taken over in
        /// InitLookAndFeelAndSetValues, and all reads and writes of record data go through it.
        /// </summary>
        private clsLeyNav insLey;

        #region Declaracion de Controles

        private System.Windows.Forms.Label lblFechaDeInicioDeVigencia;
        private System.Windows.Forms.Label lblNoGaceta;
        private System.Windows.Forms.Label lblFechaDeLaGaceta;
        private System.Windows.Forms.Label lblTipoDeGaceta;
        private System.Windows.Forms.Label lblComentarios;
        private System.Windows.Forms.DateTimePicker dtpFechaDeInicioDeVigencia;
        private System.Windows.Forms.TextBox txtNoGaceta;
        private System.Windows.Forms.DateTimePicker dtpFechaDeLaGaceta;
        private System.Windows.Forms.ComboBox cmbTipoDeGaceta;
        private System.Windows.Forms.TextBox txtComentarios;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label lblBackColorTab;
        private System.Windows.Forms.TabControl tbcLey;
        private System.Windows.Forms.TabPage tbpGeneral;
        private System.Windows.Forms.TabPage tbpTarifa2;
        /// <summary>
        /// txtLimiteEnUt and txtLimiteEnBs are placed at the same spot. Only one is visible at a
        /// time, chosen by the limit-type combo.
        /// </summary>
        private System.Windows.Forms.TextBox txtLimiteEnUt;
        private System.Windows.Forms.Label lblLimiteEn;
        private System.Windows.Forms.Label lblDeclaracionEstimada;

        private IContainer components = null;
        private System.Windows.Forms.TabPage tbpPersonaJuridicas;
        private System.Windows.Forms.Label lblTarifa3c;
        private System.Windows.Forms.Label lblTarifa2c;
        private System.Windows.Forms.Label lblTarifa3b;
        private System.Windows.Forms.Label lblTarifa2b;
        private System.Windows.Forms.Label lblInversionEstimada;

        private System.Windows.Forms.Label lblPorcLiquidableEstimada;
        private System.Windows.Forms.Label lblPorcRentaGravableEstimada;
        private System.Windows.Forms.Label lblTarifa3;
        private System.Windows.Forms.Label lblTarifa2;
        private System.Windows.Forms.ComboBox cmbTipoDeLimiteEstimada;
        private System.Windows.Forms.TextBox txtT3RebajaInversionEstArt58;
        private System.Windows.Forms.TextBox txtT2RebajaInversionEstArt58;
        private System.Windows.Forms.TextBox txtT3RebajaInversionEstArt57;
        private System.Windows.Forms.TextBox txtT2RebajaInversionEstArt57;
        private System.Windows.Forms.TextBox txtT3RebajaMAmbienteEstArt57;
        private System.Windows.Forms.TextBox txtT2RebajaMAmbienteEstArt57;
        private System.Windows.Forms.TextBox txtT3RebajaAgricolasEstArt57;
        private System.Windows.Forms.TextBox txtT2RebajaAgricolasEstArt57;
        private System.Windows.Forms.TextBox txtT3RebajaServiciosEstArt57;
        private System.Windows.Forms.TextBox txtT2RebajaServiciosEstArt57;
        private System.Windows.Forms.TextBox txtT3RebajaInversionEstArt56;
        private System.Windows.Forms.TextBox txtT2RebajaInversionEstArt56;
        private System.Windows.Forms.TextBox txtT3PorcImpuestoLiquidableEst;
        private System.Windows.Forms.TextBox txtT2PorcImpuestoLiquidableEst;
        private System.Windows.Forms.TextBox txtT3PorcRentaGravableEstimada;
        private System.Windows.Forms.TextBox txtT2PorcRentaGravableEstimada;
        private System.Windows.Forms.Label lblTipoDeLimiteEstimada;
        private System.Windows.Forms.Label lblAdicionalPorMedioAmbiente;
        private System.Windows.Forms.Label lblActividadesAgricolas;
        private System.Windows.Forms.Label lblServiciosTuristicos;
        private System.Windows.Forms.Label lblInversionIndustrialArt57;
        private System.Windows.Forms.Label lblAdicionalPetroleraArt56;
        private System.Windows.Forms.Label lblInversionPetroleraArt56;
        private System.Windows.Forms.Label lblDeclaracionDefinitiva;
        private System.Windows.Forms.TextBox txtT3RebajaAdicionalEstArt56;
        private System.Windows.Forms.TextBox txtT2RebajaAdicionalEstArt56;
        private System.Windows.Forms.TextBox txtLimiteEnBs;
        private System.Windows.Forms.Label lblNoUTxConyuge;
        private System.Windows.Forms.Label lblNoUTDesgravamenUnico;
        private System.Windows.Forms.Label lblPorcISLRNoResidente;
        private System.Windows.Forms.Label lblNoUTRebaActAgricola;
        private System.Windows.Forms.Label lblNoUTxDescendiente;
        private System.Windows.Forms.TabPage tbpPersonaNatural;
        private System.Windows.Forms.Label lblNoUTxPersonaNatural;
        private System.Windows.Forms.TextBox txtNoUTporSerPersonaNatural;
        private System.Windows.Forms.TextBox txtNoUTporConyuge;
        private System.Windows.Forms.TextBox txtNoUTporCadenaDescendiente;
        private System.Windows.Forms.TextBox txtNoUTDesgravamenUnico;
        private System.Windows.Forms.TextBox txtNoUTRebajaActAgricola;
        private System.Windows.Forms.TextBox txtPorcentajeNoResidente;
        private System.Windows.Forms.TabPage tbpTarifa1;
        private System.Windows.Forms.TextBox txtT2RebajaInversionEstArt57Natural;
        private LibCyretra.IGCtrls.IGGridDataBound gdbTarifa2;
        private LibCyretra.IGCtrls.IGGridDataBound gdbTarifa1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;

        #endregion Declaracion de Controles

        /// <summary>
        /// Tables bound to the two rate grids. The navigator fills them when a record is shown, and
        /// they are handed back to it when the form is saved.
        /// </summary>
        private DataTable mDtGridTarifa1;
        private DataTable mDtGridTarifa2;

        public frmLeyInput(string initRecordUserName, eAccionSR initAction) : base(initRecordUserName, initAction)
        {
            try
            {
                InitializeComponent();
                // Each handler copies its box's text into the matching box on the other tab. The
                // Art. 57 industrial-investment rate for tariff 2 can therefore be edited on
                // either the Persona Juridica or the Persona Natural tab and always shows one
                // value.
                txtT2RebajaInversionEstArt57.TextChanged += (s, a) => txtT2RebajaInversionEstArt57Natural.Text = txtT2RebajaInversionEstArt57.Text;
                txtT2RebajaInversionEstArt57Natural.TextChanged += (s, a) => txtT2RebajaInversionEstArt57.Text = txtT2RebajaInversionEstArt57Natural.Text;
                // Consultar and Eliminar show the record read-only, and the grids below get the
                // same read-only flag.
                DisableAllFieldsIfActionIn(eAccionSR.Consultar, eAccionSR.Eliminar);
                WriteFieldEvents();
                LibGridBound.InitializeGridDataBound(ref gdbTarifa2, mAction == eAccionSR.Consultar || mAction == eAccionSR.Eliminar);
                LibGridBound.InitializeGridDataBound(ref gdbTarifa1, mAction == eAccionSR.Consultar || mAction == eAccionSR.Eliminar);
                // Combos are filled from their enum helper classes here, before any value is
                // selected in them by text.
                new clsETipoDeGaceta().FillComboBox(ref cmbTipoDeGaceta);
                new clsETipoDeLimiteEstimada().FillComboBox(ref cmbTipoDeLimiteEstimada);
                // When modifying, the start-of-validity date can't be edited. F8 in the grids also
                // skips focusing it because of this.
                if (mAction == eAccionSR.Modificar)
                {
                    DisableControl(dtpFechaDeInicioDeVigencia);
                }
            }
            catch (Exception exc)
            {
                // Errors during setup are shown to the user rather than thrown, so the form can
                // still open partly set up.
                LibError.Show(exc);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Drops the reference to the navigator, which this form doesn't dispose.
                insLey = null;
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the header fields and a five-page tab control: General, Persona Natural, Tarifa
        /// 2, Tarifa 1, Persona Juridica. It also wires the Validating handlers: ValidaPorcentaje
        /// on the percentage boxes, date validation on the start date, and the Leave handlers on
        /// both combos.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFechaDeInicioDeVigencia = new System.Windows.Forms.Label();
            this.dtpFechaDeInicioDeVigencia = new System.Windows.Forms.DateTimePicker();
            this.lblNoGaceta = new System.Windows.Forms.Label();
            this.txtNoGaceta = new System.Windows.Forms.TextBox();
            this.lblFechaDeLaGaceta = new System.Windows.Forms.Label();
            this.dtpFechaDeLaGaceta = new System.Windows.Forms.DateTimePicker();
            this.lblTipoDeGaceta = new System.Windows.Forms.Label();
            this.cmbTipoDeGaceta = new System.Windows.Forms.ComboBox();
            this.lblComentarios = new System.Windows.Forms.Label();
            this.txtComentarios = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.lblBackColorTab = new System.Windows.Forms.Label();
            this.tbcLey = new System.Windows.Forms.TabControl();
            this.tbpGeneral = new System.Windows.Forms.TabPage();
            this.txtLimiteEnBs = new System.Windows.Forms.TextBox();
            this.txtLimiteEnUt = new System.Windows.Forms.TextBox();
            this.lblLimiteEn = new System.Windows.Forms.Label();
            this.lblPorcLiquidableEstimada = new System.Windows.Forms.Label();
            this.lblPorcRentaGravableEstimada = new System.Windows.Forms.Label();
            this.lblTarifa3 = new System.Windows.Forms.Label();
            this.lblTarifa2 = new System.Windows.Forms.Label();
            this.cmbTipoDeLimiteEstimada = new System.Windows.Forms.ComboBox();
            this.txtT3PorcImpuestoLiquidableEst = new System.Windows.Forms.TextBox();
            this.txtT2PorcImpuestoLiquidableEst = new System.Windows.Forms.TextBox();
            this.txtT3PorcRentaGravableEstimada = new System.Windows.Forms.TextBox();
            this.txtT2PorcRentaGravableEstimada = new System.Windows.Forms.TextBox();
            this.lblTipoDeLimiteEstimada = new System.Windows.Forms.Label();
            this.lblDeclaracionEstimada = new System.Windows.Forms.Label();
            this.tbpPersonaNatural = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.txtT2RebajaInversionEstArt57Natural = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPorcentajeNoResidente = new System.Windows.Forms.TextBox();
            this.txtNoUTRebajaActAgricola = new System.Windows.Forms.TextBox();
            this.txtNoUTDesgravamenUnico = new System.Windows.Forms.TextBox();
            this.txtNoUTporCadenaDescendiente = new System.Windows.Forms.TextBox();
            this.txtNoUTporConyuge = new System.Windows.Forms.TextBox();
            this.txtNoUTporSerPersonaNatural = new System.Windows.Forms.TextBox();
            this.lblNoUTxDescendiente = new System.Windows.Forms.Label();
            this.lblNoUTRebaActAgricola = new System.Windows.Forms.Label();
            this.lblPorcISLRNoResidente = new System.Windows.Forms.Label();
            this.lblNoUTDesgravamenUnico = new System.Windows.Forms.Label();
            this.lblNoUTxPersonaNatural = new System.Windows.Forms.Label();
            this.lblNoUTxConyuge = new System.Windows.Forms.Label();
            this.lblDeclaracionDefinitiva = new System.Windows.Forms.Label();
            this.tbpTarifa2 = new System.Windows.Forms.TabPage();
            this.gdbTarifa2 = new LibCyretra.IGCtrls.IGGridDataBound();
            this.tbpTarifa1 = new System.Windows.Forms.TabPage();
            this.gdbTarifa1 = new LibCyretra.IGCtrls.IGGridDataBound();
            this.tbpPersonaJuridicas = new System.Windows.Forms.TabPage();
            this.txtT3RebajaAdicionalEstArt56 = new System.Windows.Forms.TextBox();
            this.txtT2RebajaAdicionalEstArt56 = new System.Windows.Forms.TextBox();
            this.lblTarifa3c = new System.Windows.Forms.Label();
            this.lblTarifa2c = new System.Windows.Forms.Label();
            this.lblTarifa3b = new System.Windows.Forms.Label();
            this.lblTarifa2b = new System.Windows.Forms.Label();
            this.lblInversionEstimada = new System.Windows.Forms.Label();
            this.txtT3RebajaInversionEstArt58 = new System.Windows.Forms.TextBox();
            this.txtT2RebajaInversionEstArt58 = new System.Windows.Forms.TextBox();
            this.txtT3RebajaInversionEstArt57 = new System.Windows.Forms.TextBox();
            this.txtT2RebajaInversionEstArt57 = new System.Windows.Forms.TextBox();
            this.txtT3RebajaMAmbienteEstArt57 = new System.Windows.Forms.TextBox();
            this.txtT2RebajaMAmbienteEstArt57 = new System.Windows.Forms.TextBox();
            this.txtT3RebajaAgricolasEstArt57 = new System.Windows.Forms.TextBox();
            this.txtT2RebajaAgricolasEstArt57 = new System.Windows.Forms.TextBox();
            this.txtT3RebajaServiciosEstArt57 = new System.Windows.Forms.TextBox();
            this.txtT2RebajaServiciosEstArt57 = new System.Windows.Forms.TextBox();
            this.txtT3RebajaInversionEstArt56 = new System.Windows.Forms.TextBox();
            this.txtT2RebajaInversionEstArt56 = new System.Windows.Forms.TextBox();
            this.lblAdicionalPorMedioAmbiente = new System.Windows.Forms.Label();
            this.lblActividadesAgricolas = new System.Windows.Forms.Label();
            this.lblServiciosTuristicos = new System.Windows.Forms.Label();
            this.lblInversionIndustrialArt57 = new System.Windows.Forms.Label();
            this.lblAdicionalPetroleraArt56 = new System.Windows.Forms.Label();
            this.lblInversionPetroleraArt56 = new System.Windows.Forms.Label();
            this.tbcLey.SuspendLayout();
            this.tbpGeneral.SuspendLayout();
            this.tbpPersonaNatural.SuspendLayout();
            this.tbpTarifa2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdbTarifa2)).BeginInit();
            this.tbpTarifa1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdbTarifa1)).BeginInit();
            this.tbpPersonaJuridicas.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(424, 320);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.TabIndex = 15;
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(536, 320);
            this.btnNext.Name = "btnNext";
            this.btnNext.TabIndex = 16;
            // 
            // btnStore
            // 
            this.btnStore.Location = new System.Drawing.Point(312, 320);
            this.btnStore.Name = "btnStore";
            this.btnStore.TabIndex = 14;
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(648, 320);
            this.btnExit.Name = "btnExit";
            this.btnExit.TabIndex = 17;
            // 
            // txtLastModified
            // 
            this.txtLastModified.Location = new System.Drawing.Point(16, 320);
            this.txtLastModified.Name = "txtLastModified";
            this.txtLastModified.TabIndex = 13;
            // 
            // lblLastModified
            // 
            this.lblLastModified.Location = new System.Drawing.Point(16, 304);
            this.lblLastModified.Name = "lblLastModified";
            this.lblLastModified.TabIndex = 12;
            // 
            // lblFechaDeInicioDeVigencia
            // 
            this.lblFechaDeInicioDeVigencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaDeInicioDeVigencia.ForeColor = System.Drawing.Color.Navy;
            this.lblFechaDeInicioDeVigencia.Location = new System.Drawing.Point(24, 8);
            this.lblFechaDeInicioDeVigencia.Name = "lblFechaDeInicioDeVigencia";
            this.lblFechaDeInicioDeVigencia.Size = new System.Drawing.Size(160, 16);
            this.lblFechaDeInicioDeVigencia.TabIndex = 0;
            this.lblFechaDeInicioDeVigencia.Text = "Fecha de Inicio de Vigencia";
            // 
            // dtpFechaDeInicioDeVigencia
            // 
            this.dtpFechaDeInicioDeVigencia.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFechaDeInicioDeVigencia.CustomFormat = "dd/MM/yyyy";
            this.dtpFechaDeInicioDeVigencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFechaDeInicioDeVigencia.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFechaDeInicioDeVigencia.Location = new System.Drawing.Point(184, 8);
            this.dtpFechaDeInicioDeVigencia.Name = "dtpFechaDeInicioDeVigencia";
            this.dtpFechaDeInicioDeVigencia.Size = new System.Drawing.Size(96, 20);
            this.dtpFechaDeInicioDeVigencia.TabIndex = 1;
            this.dtpFechaDeInicioDeVigencia.Validating += new System.ComponentModel.CancelEventHandler(this.dtpFechaDeInicioDeVigencia_Validating);
            // 
            // lblNoGaceta
            // 
            this.lblNoGaceta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoGaceta.ForeColor = System.Drawing.Color.Navy;
            this.lblNoGaceta.Location = new System.Drawing.Point(24, 34);
            this.lblNoGaceta.Name = "lblNoGaceta";
            this.lblNoGaceta.Size = new System.Drawing.Size(56, 16);
            this.lblNoGaceta.TabIndex = 2;
            this.lblNoGaceta.Text = "Nº Gaceta";
            // 
            // txtNoGaceta
            // 
            this.txtNoGaceta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNoGaceta.Location = new System.Drawing.Point(184, 32);
            this.txtNoGaceta.MaxLength = 10;
            this.txtNoGaceta.Name = "txtNoGaceta";
            this.txtNoGaceta.Size = new System.Drawing.Size(96, 20);
            this.txtNoGaceta.TabIndex = 3;
            this.txtNoGaceta.Text = "";
            // 
            // lblFechaDeLaGaceta
            // 
            this.lblFechaDeLaGaceta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaDeLaGaceta.ForeColor = System.Drawing.Color.Navy;
            this.lblFechaDeLaGaceta.Location = new System.Drawing.Point(344, 34);
            this.lblFechaDeLaGaceta.Name = "lblFechaDeLaGaceta";
            this.lblFechaDeLaGaceta.Size = new System.Drawing.Size(112, 16);
            this.lblFechaDeLaGaceta.TabIndex = 4;
            this.lblFechaDeLaGaceta.Text = "Fecha de la Gaceta";
            // 
            // dtpFechaDeLaGaceta
            // 
            this.dtpFechaDeLaGaceta.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFechaDeLaGaceta.CustomFormat = "dd/MM/yyyy";
            this.dtpFechaDeLaGaceta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFechaDeLaGaceta.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFechaDeLaGaceta.Location = new System.Drawing.Point(464, 32);
            this.dtpFechaDeLaGaceta.Name = "dtpFechaDeLaGaceta";
            this.dtpFechaDeLaGaceta.Size = new System.Drawing.Size(96, 20);
            this.dtpFechaDeLaGaceta.TabIndex = 5;
            // 
            // lblTipoDeGaceta
            // 
            this.lblTipoDeGaceta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipoDeGaceta.ForeColor = System.Drawing.Color.Navy;
            this.lblTipoDeGaceta.Location = new System.Drawing.Point(24, 56);
            this.lblTipoDeGaceta.Name = "lblTipoDeGaceta";
            this.lblTipoDeGaceta.Size = new System.Drawing.Size(136, 16);
            this.lblTipoDeGaceta.TabIndex = 6;
            this.lblTipoDeGaceta.Text = "Ordinaria / Extraordinaria";
            // 
            // cmbTipoDeGaceta
            // 
            this.cmbTipoDeGaceta.Location = new System.Drawing.Point(184, 56);
            this.cmbTipoDeGaceta.Name = "cmbTipoDeGaceta";
            this.cmbTipoDeGaceta.Size = new System.Drawing.Size(96, 21);
            this.cmbTipoDeGaceta.TabIndex = 7;
            this.cmbTipoDeGaceta.Leave += new System.EventHandler(this.cmbTipoDeGaceta_Leave);
            // 
            // lblComentarios
            // 
            this.lblComentarios.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComentarios.ForeColor = System.Drawing.Color.Navy;
            this.lblComentarios.Location = new System.Drawing.Point(24, 80);
            this.lblComentarios.Name = "lblComentarios";
            this.lblComentarios.Size = new System.Drawing.Size(112, 16);
            this.lblComentarios.TabIndex = 8;
            this.lblComentarios.Text = "Comentarios";
            // 
            // txtComentarios
            // 
            this.txtComentarios.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtComentarios.Location = new System.Drawing.Point(184, 80);
            this.txtComentarios.MaxLength = 30;
            this.txtComentarios.Name = "txtComentarios";
            this.txtComentarios.Size = new System.Drawing.Size(376, 20);
            this.txtComentarios.TabIndex = 9;
            this.txtComentarios.Text = "";
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(0, 0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.TabIndex = 0;
            // 
            // lblBackColorTab
            // 
            this.lblBackColorTab.Location = new System.Drawing.Point(352, 104);
            this.lblBackColorTab.Name = "lblBackColorTab";
            this.lblBackColorTab.Size = new System.Drawing.Size(376, 20);
            this.lblBackColorTab.TabIndex = 11;
            // 
            // tbcLey
            // 
            this.tbcLey.Controls.Add(this.tbpGeneral);
            this.tbcLey.Controls.Add(this.tbpPersonaNatural);
            this.tbcLey.Controls.Add(this.tbpTarifa2);
            this.tbcLey.Controls.Add(this.tbpTarifa1);
            this.tbcLey.Controls.Add(this.tbpPersonaJuridicas);
            this.tbcLey.Location = new System.Drawing.Point(24, 104);
            this.tbcLey.Name = "tbcLey";
            this.tbcLey.SelectedIndex = 0;
            this.tbcLey.Size = new System.Drawing.Size(704, 192);
            this.tbcLey.TabIndex = 10;
            // 
            // tbpGeneral
            // 
            this.tbpGeneral.Controls.Add(this.txtLimiteEnBs);
            this.tbpGeneral.Controls.Add(this.txtLimiteEnUt);
            this.tbpGeneral.Controls.Add(this.lblLimiteEn);
            this.tbpGeneral.Controls.Add(this.lblPorcLiquidableEstimada);
            this.tbpGeneral.Controls.Add(this.lblPorcRentaGravableEstimada);
            this.tbpGeneral.Controls.Add(this.lblTarifa3);
            this.tbpGeneral.Controls.Add(this.lblTarifa2);
            this.tbpGeneral.Controls.Add(this.cmbTipoDeLimiteEstimada);
            this.tbpGeneral.Controls.Add(this.txtT3PorcImpuestoLiquidableEst);
            this.tbpGeneral.Controls.Add(this.txtT2PorcImpuestoLiquidableEst);
            this.tbpGeneral.Controls.Add(this.txtT3PorcRentaGravableEstimada);
            this.tbpGeneral.Controls.Add(this.txtT2PorcRentaGravableEstimada);
            this.tbpGeneral.Controls.Add(this.lblTipoDeLimiteEstimada);
            this.tbpGeneral.Controls.Add(this.lblDeclaracionEstimada);
            this.tbpGeneral.Location = new System.Drawing.Point(4, 22);
            this.tbpGeneral.Name = "tbpGeneral";
            this.tbpGeneral.Size = new System.Drawing.Size(696, 166);
            this.tbpGeneral.TabIndex = 0;
            this.tbpGeneral.Text = "General";
            // 
            // txtLimiteEnBs
            // 
            this.txtLimiteEnBs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLimiteEnBs.Location = new System.Drawing.Point(520, 32);
            this.txtLimiteEnBs.MaxLength = 20;
            this.txtLimiteEnBs.Name = "txtLimiteEnBs";
            this.txtLimiteEnBs.Size = new System.Drawing.Size(152, 20);
            this.txtLimiteEnBs.TabIndex = 3;
            this.txtLimiteEnBs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtLimiteEnUt
            // 
            this.txtLimiteEnUt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLimiteEnUt.Location = new System.Drawing.Point(520, 32);
            this.txtLimiteEnUt.MaxLength = 20;
            this.txtLimiteEnUt.Name = "txtLimiteEnUt";
            this.txtLimiteEnUt.Size = new System.Drawing.Size(152, 20);
            this.txtLimiteEnUt.TabIndex = 4;
            this.txtLimiteEnUt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblLimiteEn
            // 
            this.lblLimiteEn.AutoSize = true;
            this.lblLimiteEn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLimiteEn.ForeColor = System.Drawing.Color.Navy;
            this.lblLimiteEn.Location = new System.Drawing.Point(376, 32);
            this.lblLimiteEn.Name = "lblLimiteEn";
            this.lblLimiteEn.Size = new System.Drawing.Size(50, 16);
            this.lblLimiteEn.TabIndex = 2;
            this.lblLimiteEn.Text = "Límite en";
            // 
            // lblPorcLiquidableEstimada
            // 
            this.lblPorcLiquidableEstimada.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPorcLiquidableEstimada.ForeColor = System.Drawing.Color.Navy;
            this.lblPorcLiquidableEstimada.Location = new System.Drawing.Point(8, 96);
            this.lblPorcLiquidableEstimada.Name = "lblPorcLiquidableEstimada";
            this.lblPorcLiquidableEstimada.Size = new System.Drawing.Size(152, 16);
            this.lblPorcLiquidableEstimada.TabIndex = 10;
            this.lblPorcLiquidableEstimada.Text = "% Liquidable Estimada";
            // 
            // lblPorcRentaGravableEstimada
            // 
            this.lblPorcRentaGravableEstimada.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPorcRentaGravableEstimada.ForeColor = System.Drawing.Color.Navy;
            this.lblPorcRentaGravableEstimada.Location = new System.Drawing.Point(8, 72);
            this.lblPorcRentaGravableEstimada.Name = "lblPorcRentaGravableEstimada";
            this.lblPorcRentaGravableEstimada.Size = new System.Drawing.Size(152, 16);
            this.lblPorcRentaGravableEstimada.TabIndex = 7;
            this.lblPorcRentaGravableEstimada.Text = "% Renta Gravable Estimada";
            // 
            // lblTarifa3
            // 
            this.lblTarifa3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTarifa3.ForeColor = System.Drawing.Color.Sienna;
            this.lblTarifa3.Location = new System.Drawing.Point(264, 56);
            this.lblTarifa3.Name = "lblTarifa3";
            this.lblTarifa3.Size = new System.Drawing.Size(64, 16);
            this.lblTarifa3.TabIndex = 6;
            this.lblTarifa3.Text = "Tarifa 3";
            this.lblTarifa3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTarifa2
            // 
            this.lblTarifa2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTarifa2.ForeColor = System.Drawing.Color.Sienna;
            this.lblTarifa2.Location = new System.Drawing.Point(176, 56);
            this.lblTarifa2.Name = "lblTarifa2";
            this.lblTarifa2.Size = new System.Drawing.Size(64, 16);
            this.lblTarifa2.TabIndex = 5;
            this.lblTarifa2.Text = "Tarifa 2";
            this.lblTarifa2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbTipoDeLimiteEstimada
            // 
            this.cmbTipoDeLimiteEstimada.Location = new System.Drawing.Point(176, 32);
            this.cmbTipoDeLimiteEstimada.Name = "cmbTipoDeLimiteEstimada";
            this.cmbTipoDeLimiteEstimada.Size = new System.Drawing.Size(120, 21);
            this.cmbTipoDeLimiteEstimada.TabIndex = 1;
            this.cmbTipoDeLimiteEstimada.Leave += new System.EventHandler(this.cmbTipoDeLimiteEstimada_Leave);
            // 
            // txtT3PorcImpuestoLiquidableEst
            // 
            this.txtT3PorcImpuestoLiquidableEst.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtT3PorcImpuestoLiquidableEst.Location = new System.Drawing.Point(264, 96);
            this.txtT3PorcImpuestoLiquidableEst.MaxLength = 20;
            this.txtT3PorcImpuestoLiquidableEst.Name = "txtT3PorcImpuestoLiquidableEst";
            this.txtT3PorcImpuestoLiquidableEst.Size = new System.Drawing.Size(64, 20);
            this.txtT3PorcImpuestoLiquidableEst.TabIndex = 12;
            this.txtT3PorcImpuestoLiquidableEst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtT3PorcImpuestoLiquidableEst.Validating += new System.ComponentModel.CancelEventHandler(this.ValidaPorcentaje);
            // 
            // txtT2PorcImpuestoLiquidableEst
            // 
            this.txtT2PorcImpuestoLiquidableEst.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtT2PorcImpuestoLiquidableEst.Location = new System.Drawing.Point(176, 96);
            this.txtT2PorcImpuestoLiquidableEst.MaxLength = 6;
            this.txtT2PorcImpuestoLiquidableEst.Name = "txtT2PorcImpuestoLiquidableEst";
            this.txtT2PorcImpuestoLiquidableEst.Size = new System.Drawing.Size(64, 20);
            this.txtT2PorcImpuestoLiquidableEst.TabIndex = 11;
            this.txtT2PorcImpuestoLiquidableEst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtT2PorcImpuestoLiquidableEst.Validating += new System.ComponentModel.CancelEventHandler(this.ValidaPorcentaje);
            // 
            // txtT3PorcRentaGravableEstimada
            // 
            this.txtT3PorcRentaGravableEstimada.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtT3PorcRentaGravableEstimada.Location = new System.Drawing.Point(264, 72);
            this.txtT3PorcRentaGravableEstimada.MaxLength = 6;
            this.txtT3PorcRentaGravableEstimada.Name = "txtT3PorcRentaGravableEstimada";
            this.txtT3PorcRentaGravableEstimada.Size = new System.Drawing.Size(64, 20);
            this.txtT3PorcRentaGravableEstimada.TabIndex = 9;
            this.txtT3PorcRentaGravableEstimada.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtT3PorcRentaGravableEstimada.Validating += new System.ComponentModel.CancelEventHandler(this.ValidaPorcentaje);
            // 
            // txtT2PorcRentaGravableEstimada
            // 
            this.txtT2PorcRentaGravableEstimada.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtT2PorcRentaGravableEstimada.Location = new System.Drawing.Point(176, 72);
            this.txtT2PorcRentaGravableEstimada.MaxLength = 6;
            this.txtT2PorcRentaGravableEstimada.Name = "txtT2PorcRentaGravableEstimada";
            this.txtT2PorcRentaGravableEstimada.Size = new System.Drawing.Size(64, 20);
            this.txtT2PorcRentaGravableEstimada.TabIndex = 8;
            this.txtT2PorcRentaGravableEstimada.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtT2PorcRentaGravableEstimada.Validating += new System.ComponentModel.CancelEventHandler(this.ValidaPorcentaje);
            // 
            // lblTipoDeLimiteEstimada
            // 
            this.lblTipoDeLimiteEstimada.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipoDeLimiteEstimada.ForeColor = System.Drawing.Color.Navy;
            this.lblTipoDeLimiteEstimada.Location = new System.Drawing.Point(16, 32);
            this.lblTipoDeLimiteEstimada.Name = "lblTipoDeLimiteEstimada";
            this.lblTipoDeLimiteEstimada.Size = new System.Drawing.Size(152, 16);
            this.lblTipoDeLimiteEstimada.TabIndex = 0;
            this.lblTipoDeLimiteEstimada.Text = "Tipo de Límite para Declarar";
            // 
            // lblDeclaracionEstimada
            // 
            this.lblDeclaracionEstimada.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeclaracionEstimada.ForeColor = System.Drawing.Color.Sienna;
            this.lblDeclaracionEstimada.Location = new System.Drawing.Point(8, 8);
            this.lblDeclaracionEstimada.Name = "lblDeclaracionEstimada";
            this.lblDeclaracionEstimada.Size = new System.Drawing.Size(680, 16);
            this.lblDeclaracionEstimada.TabIndex = 65;
            this.lblDeclaracionEstimada.Text = "*****  DECLARACION ESTIMADA  *****";
            this.lblDeclaracionEstimada.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbpPersonaNatural
            // 
            this.tbpPersonaNatural.Controls.Add(this.label2);
            this.tbpPersonaNatural.Controls.Add(this.txtT2RebajaInversionEstArt57Natural);
            this.tbpPersonaNatural.Controls.Add(this.label1);
            this.tbpPersonaNatural.Controls.Add(this.txtPorcentajeNoResidente);
            this.tbpPersonaNatural.Controls.Add(this.txtNoUTRebajaActAgricola);
            this.tbpPersonaNatural.Controls.Add(this.txtNoUTDesgravamenUnico);
            this.tbpPersonaNatural.Controls.Add(this.txtNoUTporCadenaDescendiente);
            this.tbpPersonaNatural.Controls.Add(this.txtNoUTporConyuge);
            this.tbpPersonaNatural.Controls.Add(this.txtNoUTporSerPersonaNatural);
            this.tbpPersonaNatural.Controls.Add(this.lblNoUTxDescendiente);
            this.tbpPersonaNatural.Controls.Add(this.lblNoUTRebaActAgricola);
            this.tbpPersonaNatural.Controls.Add(this.lblPorcISLRNoResidente);
            this.tbpPersonaNatural.Controls.Add(this.lblNoUTDesgravamenUnico);
            this.tbpPersonaNatural.Controls.Add(this.lblNoUTxPersonaNatural);
            this.tbpPersonaNatural.Controls.Add(this.lblNoUTxConyuge);
            this.tbpPersonaNatural.Controls.Add(this.lblDeclaracionDefinitiva);
            this.tbpPersonaNatural.Location = new System.Drawing.Point(4, 22);
            this.tbpPersonaNatural.Name = "tbpPersonaNatural";
            this.tbpPersonaNatural.Size = new System.Drawing.Size(696, 166);
            this.tbpPersonaNatural.TabIndex = 3;
            this.tbpPersonaNatural.Text = "Persona Natural";
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.Sienna;
            this.label2.Location = new System.Drawing.Point(280, 130);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(280, 16);
            this.label2.TabIndex = 90;
            this.label2.Text = "-----> Solo para actividades distintas de hidrocarburos";
            // 
            // txtT2RebajaInversionEstArt57Natural
            // 
            this.txtT2RebajaInversionEstArt57Natural.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtT2RebajaInversionEstArt57Natural.Location = new System.Drawing.Point(208, 128);
            this.txtT2RebajaInversionEstArt57Natural.MaxLength = 20;
            this.txtT2RebajaInversionEstArt57Natural.Name = "txtT2RebajaInversionEstArt57Natural";
            this.txtT2RebajaInversionEstArt57Natural.Size = new System.Drawing.Size(64, 20);
            this.txtT2RebajaInversionEstArt57Natural.TabIndex = 89;
            this.txtT2RebajaInversionEstArt57Natural.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtT2RebajaInversionEstArt57Natural.Validating += new System.ComponentModel.CancelEventHandler(this.ValidaPorcentaje);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Navy;
            this.label1.Location = new System.Drawing.Point(56, 128);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(144, 16);
            this.label1.TabIndex = 88;
            this.label1.Text = "Inversión Industrial (Art. 57)";
            // 
            // txtPorcentajeNoResidente
            // 
            this.txtPorcentajeNoResidente.AutoSize = false;
            this.txtPorcentajeNoResidente.Location = new System.Drawing.Point(496, 100);
            this.txtPorcentajeNoResidente.Name = "txtPorcentajeNoResidente";
            this.txtPorcentajeNoResidente.Size = new System.Drawing.Size(64, 20);
            this.txtPorcentajeNoResidente.TabIndex = 87;
            this.txtPorcentajeNoResidente.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPorcentajeNoResidente.Validating += new System.ComponentModel.CancelEventHandler(this.ValidaPorcentaje);
            // 
            // txtNoUTRebajaActAgricola
            // 
            this.txtNoUTRebajaActAgricola.AutoSize = false;
            this.txtNoUTRebajaActAgricola.Location = new System.Drawing.Point(496, 76);
            this.txtNoUTRebajaActAgricola.Name = "txtNoUTRebajaActAgricola";
            this.txtNoUTRebajaActAgricola.Size = new System.Drawing.Size(64, 20);
            this.txtNoUTRebajaActAgricola.TabIndex = 86;
            this.txtNoUTRebajaActAgricola.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtNoUTDesgravamenUnico
            // 
            this.txtNoUTDesgravamenUnico.Location = new System.Drawing.Point(496, 52);
            this.txtNoUTDesgravamenUnico.Name = "txtNoUTDesgravamenUnico";
            this.txtNoUTDesgravamenUnico.Size = new System.Drawing.Size(64, 20);
            this.txtNoUTDesgravamenUnico.TabIndex = 85;
            this.txtNoUTDesgravamenUnico.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtNoUTporCadenaDescendiente
            // 
            this.txtNoUTporCadenaDescendiente.Location = new System.Drawing.Point(208, 100);
            this.txtNoUTporCadenaDescendiente.Name = "txtNoUTporCadenaDescendiente";
            this.txtNoUTporCadenaDescendiente.Size = new System.Drawing.Size(64, 20);
            this.txtNoUTporCadenaDescendiente.TabIndex = 84;
            this.txtNoUTporCadenaDescendiente.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtNoUTporConyuge
            // 
            this.txtNoUTporConyuge.Location = new System.Drawing.Point(208, 76);
            this.txtNoUTporConyuge.Name = "txtNoUTporConyuge";
            this.txtNoUTporConyuge.Size = new System.Drawing.Size(64, 20);
            this.txtNoUTporConyuge.TabIndex = 83;
            this.txtNoUTporConyuge.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtNoUTporSerPersonaNatural
            // 
            this.txtNoUTporSerPersonaNatural.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNoUTporSerPersonaNatural.Location = new System.Drawing.Point(208, 52);
            this.txtNoUTporSerPersonaNatural.MaxLength = 20;
            this.txtNoUTporSerPersonaNatural.Name = "txtNoUTporSerPersonaNatural";
            this.txtNoUTporSerPersonaNatural.Size = new System.Drawing.Size(64, 20);
            this.txtNoUTporSerPersonaNatural.TabIndex = 82;
            this.txtNoUTporSerPersonaNatural.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblNoUTxDescendiente
            // 
            this.lblNoUTxDescendiente.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoUTxDescendiente.ForeColor = System.Drawing.Color.Navy;
            this.lblNoUTxDescendiente.Location = new System.Drawing.Point(56, 104);
            this.lblNoUTxDescendiente.Name = "lblNoUTxDescendiente";
            this.lblNoUTxDescendiente.Size = new System.Drawing.Size(136, 16);
            this.lblNoUTxDescendiente.TabIndex = 81;
            this.lblNoUTxDescendiente.Text = "N° U.T. x Descendiente";
            // 
            // lblNoUTRebaActAgricola
            // 
            this.lblNoUTRebaActAgricola.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoUTRebaActAgricola.ForeColor = System.Drawing.Color.Navy;
            this.lblNoUTRebaActAgricola.Location = new System.Drawing.Point(320, 80);
            this.lblNoUTRebaActAgricola.Name = "lblNoUTRebaActAgricola";
            this.lblNoUTRebaActAgricola.Size = new System.Drawing.Size(168, 16);
            this.lblNoUTRebaActAgricola.TabIndex = 80;
            this.lblNoUTRebaActAgricola.Text = "N° U.T. Reb. Act. Agrícola";
            // 
            // lblPorcISLRNoResidente
            // 
            this.lblPorcISLRNoResidente.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPorcISLRNoResidente.ForeColor = System.Drawing.Color.Navy;
            this.lblPorcISLRNoResidente.Location = new System.Drawing.Point(320, 104);
            this.lblPorcISLRNoResidente.Name = "lblPorcISLRNoResidente";
            this.lblPorcISLRNoResidente.Size = new System.Drawing.Size(168, 16);
            this.lblPorcISLRNoResidente.TabIndex = 79;
            this.lblPorcISLRNoResidente.Text = "Porcentaje ISLR No Residentes";
            // 
            // lblNoUTDesgravamenUnico
            // 
            this.lblNoUTDesgravamenUnico.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoUTDesgravamenUnico.ForeColor = System.Drawing.Color.Navy;
            this.lblNoUTDesgravamenUnico.Location = new System.Drawing.Point(320, 56);
            this.lblNoUTDesgravamenUnico.Name = "lblNoUTDesgravamenUnico";
            this.lblNoUTDesgravamenUnico.Size = new System.Drawing.Size(168, 16);
            this.lblNoUTDesgravamenUnico.TabIndex = 78;
            this.lblNoUTDesgravamenUnico.Text = "N° U.T.  Desgravamen Unico";
            // 
            // lblNoUTxPersonaNatural
            // 
            this.lblNoUTxPersonaNatural.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoUTxPersonaNatural.ForeColor = System.Drawing.Color.Navy;
            this.lblNoUTxPersonaNatural.Location = new System.Drawing.Point(56, 56);
            this.lblNoUTxPersonaNatural.Name = "lblNoUTxPersonaNatural";
            this.lblNoUTxPersonaNatural.Size = new System.Drawing.Size(136, 16);
            this.lblNoUTxPersonaNatural.TabIndex = 77;
            this.lblNoUTxPersonaNatural.Text = "N° U.T. x Persona Natural";
            // 
            // lblNoUTxConyuge
            // 
            this.lblNoUTxConyuge.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoUTxConyuge.ForeColor = System.Drawing.Color.Navy;
            this.lblNoUTxConyuge.Location = new System.Drawing.Point(56, 80);
            this.lblNoUTxConyuge.Name = "lblNoUTxConyuge";
            this.lblNoUTxConyuge.Size = new System.Drawing.Size(136, 16);
            this.lblNoUTxConyuge.TabIndex = 76;
            this.lblNoUTxConyuge.Text = "N° U.T.  x Cónyuge";
            // 
            // lblDeclaracionDefinitiva
            // 
            this.lblDeclaracionDefinitiva.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeclaracionDefinitiva.ForeColor = System.Drawing.Color.Sienna;
            this.lblDeclaracionDefinitiva.Location = new System.Drawing.Point(8, 16);
            this.lblDeclaracionDefinitiva.Name = "lblDeclaracionDefinitiva";
            this.lblDeclaracionDefinitiva.Size = new System.Drawing.Size(680, 16);
            this.lblDeclaracionDefinitiva.TabIndex = 75;
            this.lblDeclaracionDefinitiva.Text = "*****  DECLARACION DEFINITIVA *****";
            this.lblDeclaracionDefinitiva.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbpTarifa2
            // 
            this.tbpTarifa2.Controls.Add(this.gdbTarifa2);
            this.tbpTarifa2.Location = new System.Drawing.Point(4, 22);
            this.tbpTarifa2.Name = "tbpTarifa2";
            this.tbpTarifa2.Size = new System.Drawing.Size(696, 166);
            this.tbpTarifa2.TabIndex = 1;
            this.tbpTarifa2.Text = "Tarifa 2";
            // 
            // gdbTarifa2
            // 
            this.gdbTarifa2.AllowDragSelectedCols = true;
            this.gdbTarifa2.AllowInsertRowAfterCurrent = false;
            this.gdbTarifa2.Location = new System.Drawing.Point(16, 8);
            this.gdbTarifa2.Name = "gdbTarifa2";
            this.gdbTarifa2.OptimizeInsertRemoveCells = true;
            this.gdbTarifa2.ShowCurrentCellBorderBehavior = Syncfusion.Windows.Forms.Grid.GridShowCurrentCellBorder.GrayWhenLostFocus;
            this.gdbTarifa2.Size = new System.Drawing.Size(664, 132);
            this.gdbTarifa2.SmartSizeBox = false;
            this.gdbTarifa2.SortBehavior = Syncfusion.Windows.Forms.Grid.GridSortBehavior.DoubleClick;
            this.gdbTarifa2.TabIndex = 11;
            this.gdbTarifa2.Text = "gdbTarifa2";
            this.gdbTarifa2.UseListChangedEvent = true;
            this.gdbTarifa2.CurrentCellValidating += new System.ComponentModel.CancelEventHandler(this.gdbTarifa2_CurrentCellValidating);
            this.gdbTarifa2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gdbTarifa2_KeyDown);
            this.gdbTarifa2.RowSaved += new Syncfusion.Windows.Forms.Grid.GridRowEventHandler(this.gdbTarifa2_RowSaved);
            // 
            // tbpTarifa1
            // 
            this.tbpTarifa1.Controls.Add(this.gdbTarifa1);
            this.tbpTarifa1.Location = new System.Drawing.Point(4, 22);
            this.tbpTarifa1.Name = "tbpTarifa1";
            this.tbpTarifa1.Size = new System.Drawing.Size(696, 166);
            this.tbpTarifa1.TabIndex = 4;
            this.tbpTarifa1.Text = "Tarifa 1";
            // 
            // gdbTarifa1
            // 
            this.gdbTarifa1.AllowDragSelectedCols = true;
            this.gdbTarifa1.AllowInsertRowAfterCurrent = false;
            this.gdbTarifa1.Location = new System.Drawing.Point(16, 8);
            this.gdbTarifa1.Name = "gdbTarifa1";
            this.gdbTarifa1.OptimizeInsertRemoveCells = true;
            this.gdbTarifa1.ShowCurrentCellBorderBehavior = Syncfusion.Windows.Forms.Grid.GridShowCurrentCellBorder.GrayWhenLostFocus;
            this.gdbTarifa1.Size = new System.Drawing.Size(672, 132);
            this.gdbTarifa1.SmartSizeBox = false;
            this.gdbTarifa1.SortBehavior = Syncfusion.Windows.Forms.Grid.GridSortBehavior.DoubleClick;
            this.gdbTarifa1.TabIndex = 11;
            this.gdbTarifa1.Text = "igGridDataBound1";
            this.gdbTarifa1.UseListChangedEvent = true;
            this.gdbTarifa1.CurrentCellValidating += new System.ComponentModel.CancelEventHandler(this.gdbTarifa1_CurrentCellValidating);
            this.gdbTarifa1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gdbTarifa1_KeyDown);
            this.gdbTarifa1.RowSaved += new Syncfusion.Windows.Forms.Grid.GridRowEventHandler(this.gdbTarifa1_RowSaved);
            // 
            // tbpPersonaJuridicas
            // 
            this.tbpPersonaJuridicas.Controls.Add(this.txtT3RebajaAdicionalEstArt56);
            this.tbpPersonaJuridicas.Controls.Add(this.txtT2RebajaAdicionalEstArt56);
            this.tbpPersonaJuridicas.Controls.Add(this.lblTarifa3c);
            this.tbpPersonaJuridicas.Controls.Add(this.lblTarifa2c);
            this.tbpPersonaJuridicas.Controls.Add(this.lblTarifa3b);
            this.tbpPersonaJuridicas.Controls.Add(this.lblTarifa2b);
            this.tbpPersonaJuridicas.Controls.Add(this.lblInversionEstimada);
            this.tbpPersonaJuridicas.Controls.Add(this.txtT3RebajaInversionEstArt58);
            this.tbpPersonaJuridicas.Controls.Add(this.txtT2RebajaInversionEstArt58);
            this.tbpPersonaJuridicas.Controls.Add(this.txtT3RebajaInversionEstArt57);
            this.tbpPersonaJuridicas.Controls.Add(this.txtT2RebajaInversionEstArt57);
            this.tbpPersonaJuridicas.Controls.Add(this.txtT3RebajaMAmbienteEstArt57);
            this.tbpPersonaJuridicas.Controls.Add(this.txtT2RebajaMAmbienteEstArt57);
            this.tbpPersonaJuridicas.Controls.Add(this.txtT3RebajaAgricolasEstArt57);
            this.tbpPersonaJuridicas.Controls.Add(this.txtT2RebajaAgricolasEstArt57);
            this.tbpPersonaJuridicas.Controls.Add(this.txtT3RebajaServiciosEstArt57);
            this.tbpPersonaJuridicas.Controls.Add(this.txtT2RebajaServiciosEstArt57);
            this.tbpPersonaJuridicas.Controls.Add(this.txtT3RebajaInversionEstArt56);
            this.tbpPersonaJuridicas.Controls.Add(this.txtT2RebajaInversionEstArt56);
            this.tbpPersonaJuridicas.Controls.Add(this.lblAdicionalPorMedioAmbiente);
            this.tbpPersonaJuridicas.Controls.Add(this.lblActividadesAgricolas);
            this.tbpPersonaJuridicas.Controls.Add(this.lblServiciosTuristicos);
            this.tbpPersonaJuridicas.Controls.Add(this.lblInversionIndustrialArt57);
            this.tbpPersonaJuridicas.Controls.Add(this.lblAdicionalPetroleraArt56);
            this.tbpPersonaJuridicas.Controls.Add(this.lblInversionPetroleraArt56);
            this.tbpPersonaJuridicas.Location = new System.Drawing.Point(4, 22);
            this.tbpPersonaJuridicas.Name = "tbpPersonaJuridicas";
            this.tbpPersonaJuridicas.Size = new System.Drawing.Size(696, 166);
            this.tbpPersonaJuridicas.TabIndex = 2;
            this.tbpPersonaJuridicas.Text = "Persona Juridica";
            // 
            // txtT3RebajaAdicionalEstArt56
            // 
            this.txtT3RebajaAdicionalEstArt56.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtT3RebajaAdicionalEstArt56.Location = new System.Drawing.Point(256, 80);
            this.txtT3RebajaAdicionalEstArt56.MaxLength = 20;
            this.txtT3RebajaAdicionalEstArt56.Name = "txtT3RebajaAdicionalEstArt56";
            this.txtT3RebajaAdicionalEstArt56.Size = new System.Drawing.Size(64, 20);
            this.txtT3RebajaAdicionalEstArt56.TabIndex = 82;
            this.txtT3RebajaAdicionalEstArt56.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtT3RebajaAdicionalEstArt56.Validating += new System.ComponentModel.CancelEventHandler(this.ValidaPorcentaje);
            // 
            // txtT2RebajaAdicionalEstArt56
            // 
            this.txtT2RebajaAdicionalEstArt56.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtT2RebajaAdicionalEstArt56.Location = new System.Drawing.Point(168, 80);
            this.txtT2RebajaAdicionalEstArt56.MaxLength = 20;
            this.txtT2RebajaAdicionalEstArt56.Name = "txtT2RebajaAdicionalEstArt56";
            this.txtT2RebajaAdicionalEstArt56.Size = new System.Drawing.Size(64, 20);
            this.txtT2RebajaAdicionalEstArt56.TabIndex = 81;
            this.txtT2RebajaAdicionalEstArt56.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtT2RebajaAdicionalEstArt56.Validating += new System.ComponentModel.CancelEventHandler(this.ValidaPorcentaje);
            // 
            // lblTarifa3c
            // 
            this.lblTarifa3c.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTarifa3c.ForeColor = System.Drawing.Color.Sienna;
            this.lblTarifa3c.Location = new System.Drawing.Point(600, 40);
            this.lblTarifa3c.Name = "lblTarifa3c";
            this.lblTarifa3c.Size = new System.Drawing.Size(64, 16);
            this.lblTarifa3c.TabIndex = 87;
            this.lblTarifa3c.Text = "Tarifa 3";
            this.lblTarifa3c.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTarifa2c
            // 
            this.lblTarifa2c.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTarifa2c.ForeColor = System.Drawing.Color.Sienna;
            this.lblTarifa2c.Location = new System.Drawing.Point(512, 40);
            this.lblTarifa2c.Name = "lblTarifa2c";
            this.lblTarifa2c.Size = new System.Drawing.Size(64, 16);
            this.lblTarifa2c.TabIndex = 86;
            this.lblTarifa2c.Text = "Tarifa 2";
            this.lblTarifa2c.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTarifa3b
            // 
            this.lblTarifa3b.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTarifa3b.ForeColor = System.Drawing.Color.Sienna;
            this.lblTarifa3b.Location = new System.Drawing.Point(256, 40);
            this.lblTarifa3b.Name = "lblTarifa3b";
            this.lblTarifa3b.Size = new System.Drawing.Size(64, 16);
            this.lblTarifa3b.TabIndex = 76;
            this.lblTarifa3b.Text = "Tarifa 3";
            this.lblTarifa3b.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTarifa2b
            // 
            this.lblTarifa2b.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTarifa2b.ForeColor = System.Drawing.Color.Sienna;
            this.lblTarifa2b.Location = new System.Drawing.Point(168, 40);
            this.lblTarifa2b.Name = "lblTarifa2b";
            this.lblTarifa2b.Size = new System.Drawing.Size(64, 16);
            this.lblTarifa2b.TabIndex = 75;
            this.lblTarifa2b.Text = "Tarifa 2";
            this.lblTarifa2b.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblInversionEstimada
            // 
            this.lblInversionEstimada.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInversionEstimada.ForeColor = System.Drawing.Color.Sienna;
            this.lblInversionEstimada.Location = new System.Drawing.Point(0, 16);
            this.lblInversionEstimada.Name = "lblInversionEstimada";
            this.lblInversionEstimada.Size = new System.Drawing.Size(680, 16);
            this.lblInversionEstimada.TabIndex = 74;
            this.lblInversionEstimada.Text = "*****  INVERSION ESTIMADA     (REBAJAS) *****";
            this.lblInversionEstimada.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtT3RebajaInversionEstArt58
            // 
            this.txtT3RebajaInversionEstArt58.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtT3RebajaInversionEstArt58.Location = new System.Drawing.Point(256, 80);
            this.txtT3RebajaInversionEstArt58.MaxLength = 20;
            this.txtT3RebajaInversionEstArt58.Name = "txtT3RebajaInversionEstArt58";
            this.txtT3RebajaInversionEstArt58.Size = new System.Drawing.Size(64, 20);
            this.txtT3RebajaInversionEstArt58.TabIndex = 98;
            this.txtT3RebajaInversionEstArt58.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtT3RebajaInversionEstArt58.Validating += new System.ComponentModel.CancelEventHandler(this.ValidaPorcentaje);
            // 
            // txtT2RebajaInversionEstArt58
            // 
            this.txtT2RebajaInversionEstArt58.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtT2RebajaInversionEstArt58.Location = new System.Drawing.Point(168, 80);
            this.txtT2RebajaInversionEstArt58.MaxLength = 20;
            this.txtT2RebajaInversionEstArt58.Name = "txtT2RebajaInversionEstArt58";
            this.txtT2RebajaInversionEstArt58.Size = new System.Drawing.Size(64, 20);
            this.txtT2RebajaInversionEstArt58.TabIndex = 97;
            this.txtT2RebajaInversionEstArt58.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtT2RebajaInversionEstArt58.Validating += new System.ComponentModel.CancelEventHandler(this.ValidaPorcentaje);
            // 
            // txtT3RebajaInversionEstArt57
            // 
            this.txtT3RebajaInversionEstArt57.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtT3RebajaInversionEstArt57.Location = new System.Drawing.Point(256, 104);
            this.txtT3RebajaInversionEstArt57.MaxLength = 20;
            this.txtT3RebajaInversionEstArt57.Name = "txtT3RebajaInversionEstArt57";
            this.txtT3RebajaInversionEstArt57.Size = new System.Drawing.Size(64, 20);
            this.txtT3RebajaInversionEstArt57.TabIndex = 85;
            this.txtT3RebajaInversionEstArt57.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtT3RebajaInversionEstArt57.Validating += new System.ComponentModel.CancelEventHandler(this.ValidaPorcentaje);
            // 
            // txtT2RebajaInversionEstArt57
            // 
            this.txtT2RebajaInversionEstArt57.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtT2RebajaInversionEstArt57.Location = new System.Drawing.Point(168, 104);
            this.txtT2RebajaInversionEstArt57.MaxLength = 20;
            this.txtT2RebajaInversionEstArt57.Name = "txtT2RebajaInversionEstArt57";
            this.txtT2RebajaInversionEstArt57.Size = new System.Drawing.Size(64, 20);
            this.txtT2RebajaInversionEstArt57.TabIndex = 84;
            this.txtT2RebajaInversionEstArt57.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtT2RebajaInversionEstArt57.Validating += new System.ComponentModel.CancelEventHandler(this.ValidaPorcentaje);
            // 
            // txtT3RebajaMAmbienteEstArt57
            // 
            this.txtT3RebajaMAmbienteEstArt57.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtT3RebajaMAmbienteEstArt57.Location = new System.Drawing.Point(600, 104);
            this.txtT3RebajaMAmbienteEstArt57.MaxLength = 20;
            this.txtT3RebajaMAmbienteEstArt57.Name = "txtT3RebajaMAmbienteEstArt57";
            this.txtT3RebajaMAmbienteEstArt57.Size = new System.Drawing.Size(64, 20);
            this.txtT3RebajaMAmbienteEstArt57.TabIndex = 96;
            this.txtT3RebajaMAmbienteEstArt57.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtT3RebajaMAmbienteEstArt57.Validating += new System.ComponentModel.CancelEventHandler(this.ValidaPorcentaje);
            // 
            // txtT2RebajaMAmbienteEstArt57
            // 
            this.txtT2RebajaMAmbienteEstArt57.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtT2RebajaMAmbienteEstArt57.Location = new System.Drawing.Point(512, 104);
            this.txtT2RebajaMAmbienteEstArt57.MaxLength = 20;
            this.txtT2RebajaMAmbienteEstArt57.Name = "txtT2RebajaMAmbienteEstArt57";
            this.txtT2RebajaMAmbienteEstArt57.Size = new System.Drawing.Size(64, 20);
            this.txtT2RebajaMAmbienteEstArt57.TabIndex = 95;
            this.txtT2RebajaMAmbienteEstArt57.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtT2RebajaMAmbienteEstArt57.Validating += new System.ComponentModel.CancelEventHandler(this.ValidaPorcentaje);
            // 
            // txtT3RebajaAgricolasEstArt57
            // 
            this.txtT3RebajaAgricolasEstArt57.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtT3RebajaAgricolasEstArt57.Location = new System.Drawing.Point(600, 80);
            this.txtT3RebajaAgricolasEstArt57.MaxLength = 20;
            this.txtT3RebajaAgricolasEstArt57.Name = "txtT3RebajaAgricolasEstArt57";
            this.txtT3RebajaAgricolasEstArt57.Size = new System.Drawing.Size(64, 20);
            this.txtT3RebajaAgricolasEstArt57.TabIndex = 93;
            this.txtT3RebajaAgricolasEstArt57.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtT3RebajaAgricolasEstArt57.Validating += new System.ComponentModel.CancelEventHandler(this.ValidaPorcentaje);
            // 
            // txtT2RebajaAgricolasEstArt57
            // 
            this.txtT2RebajaAgricolasEstArt57.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtT2RebajaAgricolasEstArt57.Location = new System.Drawing.Point(512, 80);
            this.txtT2RebajaAgricolasEstArt57.MaxLength = 20;
            this.txtT2RebajaAgricolasEstArt57.Name = "txtT2RebajaAgricolasEstArt57";
            this.txtT2RebajaAgricolasEstArt57.Size = new System.Drawing.Size(64, 20);
            this.txtT2RebajaAgricolasEstArt57.TabIndex = 92;
            this.txtT2RebajaAgricolasEstArt57.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtT2RebajaAgricolasEstArt57.Validating += new System.ComponentModel.CancelEventHandler(this.ValidaPorcentaje);
            // 
            // txtT3RebajaServiciosEstArt57
            // 
            this.txtT3RebajaServiciosEstArt57.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtT3RebajaServiciosEstArt57.Location = new System.Drawing.Point(600, 56);
            this.txtT3RebajaServiciosEstArt57.MaxLength = 20;
            this.txtT3RebajaServiciosEstArt57.Name = "txtT3RebajaServiciosEstArt57";
            this.txtT3RebajaServiciosEstArt57.Size = new System.Drawing.Size(64, 20);
            this.txtT3RebajaServiciosEstArt57.TabIndex = 90;
            this.txtT3RebajaServiciosEstArt57.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtT3RebajaServiciosEstArt57.Validating += new System.ComponentModel.CancelEventHandler(this.ValidaPorcentaje);
            // 
            // txtT2RebajaServiciosEstArt57
            // 
            this.txtT2RebajaServiciosEstArt57.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtT2RebajaServiciosEstArt57.Location = new System.Drawing.Point(512, 56);
            this.txtT2RebajaServiciosEstArt57.MaxLength = 20;
            this.txtT2RebajaServiciosEstArt57.Name = "txtT2RebajaServiciosEstArt57";
            this.txtT2RebajaServiciosEstArt57.Size = new System.Drawing.Size(64, 20);
            this.txtT2RebajaServiciosEstArt57.TabIndex = 89;
            this.txtT2RebajaServiciosEstArt57.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtT2RebajaServiciosEstArt57.Validating += new System.ComponentModel.CancelEventHandler(this.ValidaPorcentaje);
            // 
            // txtT3RebajaInversionEstArt56
            // 
            this.txtT3RebajaInversionEstArt56.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtT3RebajaInversionEstArt56.Location = new System.Drawing.Point(256, 56);
            this.txtT3RebajaInversionEstArt56.MaxLength = 20;
            this.txtT3RebajaInversionEstArt56.Name = "txtT3RebajaInversionEstArt56";
            this.txtT3RebajaInversionEstArt56.Size = new System.Drawing.Size(64, 20);
            this.txtT3RebajaInversionEstArt56.TabIndex = 79;
            this.txtT3RebajaInversionEstArt56.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtT3RebajaInversionEstArt56.Validating += new System.ComponentModel.CancelEventHandler(this.ValidaPorcentaje);
            // 
            // txtT2RebajaInversionEstArt56
            // 
            this.txtT2RebajaInversionEstArt56.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtT2RebajaInversionEstArt56.Location = new System.Drawing.Point(168, 56);
            this.txtT2RebajaInversionEstArt56.MaxLength = 20;
            this.txtT2RebajaInversionEstArt56.Name = "txtT2RebajaInversionEstArt56";
            this.txtT2RebajaInversionEstArt56.Size = new System.Drawing.Size(64, 20);
            this.txtT2RebajaInversionEstArt56.TabIndex = 78;
            this.txtT2RebajaInversionEstArt56.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtT2RebajaInversionEstArt56.Validating += new System.ComponentModel.CancelEventHandler(this.ValidaPorcentaje);
            // 
            // lblAdicionalPorMedioAmbiente
            // 
            this.lblAdicionalPorMedioAmbiente.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdicionalPorMedioAmbiente.ForeColor = System.Drawing.Color.Navy;
            this.lblAdicionalPorMedioAmbiente.Location = new System.Drawing.Point(352, 104);
            this.lblAdicionalPorMedioAmbiente.Name = "lblAdicionalPorMedioAmbiente";
            this.lblAdicionalPorMedioAmbiente.Size = new System.Drawing.Size(160, 16);
            this.lblAdicionalPorMedioAmbiente.TabIndex = 94;
            this.lblAdicionalPorMedioAmbiente.Text = "Adicional por Medio Ambiente";
            // 
            // lblActividadesAgricolas
            // 
            this.lblActividadesAgricolas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblActividadesAgricolas.ForeColor = System.Drawing.Color.Navy;
            this.lblActividadesAgricolas.Location = new System.Drawing.Point(352, 80);
            this.lblActividadesAgricolas.Name = "lblActividadesAgricolas";
            this.lblActividadesAgricolas.Size = new System.Drawing.Size(160, 16);
            this.lblActividadesAgricolas.TabIndex = 91;
            this.lblActividadesAgricolas.Text = "Actividades Agrícolas";
            // 
            // lblServiciosTuristicos
            // 
            this.lblServiciosTuristicos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServiciosTuristicos.ForeColor = System.Drawing.Color.Navy;
            this.lblServiciosTuristicos.Location = new System.Drawing.Point(352, 56);
            this.lblServiciosTuristicos.Name = "lblServiciosTuristicos";
            this.lblServiciosTuristicos.Size = new System.Drawing.Size(160, 16);
            this.lblServiciosTuristicos.TabIndex = 88;
            this.lblServiciosTuristicos.Text = "Servicios Turísticos";
            // 
            // lblInversionIndustrialArt57
            // 
            this.lblInversionIndustrialArt57.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInversionIndustrialArt57.ForeColor = System.Drawing.Color.Navy;
            this.lblInversionIndustrialArt57.Location = new System.Drawing.Point(8, 104);
            this.lblInversionIndustrialArt57.Name = "lblInversionIndustrialArt57";
            this.lblInversionIndustrialArt57.Size = new System.Drawing.Size(160, 16);
            this.lblInversionIndustrialArt57.TabIndex = 83;
            this.lblInversionIndustrialArt57.Text = "Inversión Industrial (Art. 57)";
            // 
            // lblAdicionalPetroleraArt56
            // 
            this.lblAdicionalPetroleraArt56.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdicionalPetroleraArt56.ForeColor = System.Drawing.Color.Navy;
            this.lblAdicionalPetroleraArt56.Location = new System.Drawing.Point(8, 80);
            this.lblAdicionalPetroleraArt56.Name = "lblAdicionalPetroleraArt56";
            this.lblAdicionalPetroleraArt56.Size = new System.Drawing.Size(160, 16);
            this.lblAdicionalPetroleraArt56.TabIndex = 80;
            this.lblAdicionalPetroleraArt56.Text = "Adicional Petrolera (Art. 56)";
            // 
            // lblInversionPetroleraArt56
            // 
            this.lblInversionPetroleraArt56.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInversionPetroleraArt56.ForeColor = System.Drawing.Color.Navy;
            this.lblInversionPetroleraArt56.Location = new System.Drawing.Point(8, 56);
            this.lblInversionPetroleraArt56.Name = "lblInversionPetroleraArt56";
            this.lblInversionPetroleraArt56.Size = new System.Drawing.Size(160, 16);
            this.lblInversionPetroleraArt56.TabIndex = 77;
            this.lblInversionPetroleraArt56.Text = "Inversión Petrolera (Art. 56)";
            // 
            // frmLeyInput
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(752, 358);
            this.Controls.Add(this.lblBackColorTab);
            this.Controls.Add(this.tbcLey);
            this.Controls.Add(this.txtComentarios);
            this.Controls.Add(this.cmbTipoDeGaceta);
            this.Controls.Add(this.txtNoGaceta);
            this.Controls.Add(this.dtpFechaDeInicioDeVigencia);
            this.Controls.Add(this.lblComentarios);
            this.Controls.Add(this.lblTipoDeGaceta);
            this.Controls.Add(this.lblFechaDeLaGaceta);
            this.Controls.Add(this.lblNoGaceta);
            this.Controls.Add(this.dtpFechaDeLaGaceta);
            this.Controls.Add(this.lblFechaDeInicioDeVigencia);
            this.Name = "frmLeyInput";
            this.Controls.SetChildIndex(this.lblLastModified, 0);
            this.Controls.SetChildIndex(this.txtLastModified, 0);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnStore, 0);
            this.Controls.SetChildIndex(this.btnExit, 0);
            this.Controls.SetChildIndex(this.lblNoGaceta, 0);
            this.Controls.SetChildIndex(this.lblFechaDeLaGaceta, 0);
            this.Controls.SetChildIndex(this.lblTipoDeGaceta, 0);
            this.Controls.SetChildIndex(this.lblComentarios, 0);
            this.Controls.SetChildIndex(this.dtpFechaDeInicioDeVigencia, 0);
            this.Controls.SetChildIndex(this.txtNoGaceta, 0);
            this.Controls.SetChildIndex(this.cmbTipoDeGaceta, 0);
            this.Controls.SetChildIndex(this.txtComentarios, 0);
            this.Controls.SetChildIndex(this.tbcLey, 0);
            this.Controls.SetChildIndex(this.lblBackColorTab, 0);
            this.Controls.SetChildIndex(this.dtpFechaDeLaGaceta, 0);
            this.Controls.SetChildIndex(this.lblFechaDeInicioDeVigencia, 0);
            this.tbcLey.ResumeLayout(false);
            this.tbpGeneral.ResumeLayout(false);
            this.tbpPersonaNatural.ResumeLayout(false);
            this.tbpTarifa2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gdbTarifa2)).EndInit();
            this.tbpTarifa1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gdbTarifa1)).EndInit();
            this.tbpPersonaJuridicas.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code

        #region Miembros de clase US

        /// <summary>
        /// Table name comes from the navigator, so this needs insLey to be set first.
        /// </summary>
        protected override string TableName()
        {
            return insLey.GetTableName();
        }

        /// <summary>
        /// An empty string gives the base form no required-field list, so checks happen in the
        /// validating handlers and the navigator.
        /// </summary>
        protected override string RequiredFields()
        {
            return "";
        }

        /// <summary>
        /// Sets up the form for the current action and shows a record. Returns false and closes the
        /// form when the navigator says the record can't be chosen for this action. For Insertar it
        /// builds a fresh navigator with cleared details. Otherwise it uses valLey, or a new empty
        /// navigator when null, and starts at the navigator's current row.
        /// </summary>
        public bool InitLookAndFeelAndSetValues(clsLeyNav valLey, Form refCallingForm)
        {
            bool result = true;
            // Stored for the base form, which uses the calling form after this one closes.
            mCallingForm = refCallingForm;
            if (mAction == eAccionSR.Insertar)
            {
                insLey = new clsLeyNav();
                insLey.ClrRecordAndInitDetailsForInput();
                // The form is filled from the cleared navigator first. SetDefaultFormValues then
                // overwrites the numeric boxes and combos with the insert defaults.
                SetFormValuesFromNavigator();
                SetDefaultFormValues();
            }
            else
            {
                if (valLey == null)
                {
                    valLey = new clsLeyNav();
                }
                insLey = valLey;
                mActualRow = insLey.CurrentRowIndex(true);
                SetFormValuesFromNavigator();
            }
            // Columns are formatted after SetFormValuesFromNavigator has bound the grids to their
            // tables, so the settings apply to the bound columns.
            FormatColumnsGridTarifa2();
            FormatColumnsGridTarifa1();
            SetLookAndFeelForCurrentRecord();
            if (mAction != eAccionSR.Insertar)
            {
                // The record check runs only for existing records; a new record is always allowed.
                if (!insLey.CanBeChoosen(mAction))
                {
                    result = false;
                    Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Enables Next and Previous from the row position, so neither can move past the ends. For
        /// example, on the last row Next is disabled. When inserting, nothing is changed because
        /// there is no position.
        /// </summary>
        private void SetLookAndFeelForCurrentRecord()
        {
            if (mAction != eAccionSR.Insertar)
            {
                EnableControl(btnNext, !insLey.IsLastRow(mActualRow));
                EnableControl(btnPrevious, !insLey.IsFirstRow(mActualRow));
            }
        }

        /// <summary>
        /// Copies all control values into the navigator before storing. Rebate and percentage boxes
        /// go through GetValueFor, so "N/A" is stored as 0. The limit and tax-unit boxes are
        /// converted straight from their text. Combos are stored by converting the shown text back
        /// to the enum value.
        /// </summary>
        private void SetNavigatorValuesFromForm()
        {
            insLey.FechaDeInicioDeVigencia = dtpFechaDeInicioDeVigencia.Value;
            insLey.NoGaceta = txtNoGaceta.Text;
            insLey.FechaDeLaGaceta = dtpFechaDeLaGaceta.Value;
            insLey.TipoDeGaceta = (eTipoDeGaceta)new clsETipoDeGaceta().ToInt(cmbTipoDeGaceta.Text);
            insLey.Comentarios = txtComentarios.Text;
            insLey.T2PorcRentaGravableEstimada = LibConvert.ToDec(GetValueFor(txtT2PorcRentaGravableEstimada));
            insLey.T3PorcRentaGravableEstimada = LibConvert.ToDec(GetValueFor(txtT3PorcRentaGravableEstimada));
            insLey.T2PorcImpuestoLiquidableEst = LibConvert.ToDec(GetValueFor(txtT2PorcImpuestoLiquidableEst));
            insLey.T3PorcImpuestoLiquidableEst = LibConvert.ToDec(GetValueFor(txtT3PorcImpuestoLiquidableEst));
            insLey.T2RebajaInversionEstArt56 = LibConvert.ToDec(GetValueFor(txtT2RebajaInversionEstArt56));
            insLey.T3RebajaInversionEstArt56 = LibConvert.ToDec(GetValueFor(txtT3RebajaInversionEstArt56));
            insLey.T2RebajaAdicionalEstArt56 = LibConvert.ToDec(GetValueFor(txtT2RebajaAdicionalEstArt56));
            insLey.T3RebajaAdicionalEstArt56 = LibConvert.ToDec(GetValueFor(txtT3RebajaAdicionalEstArt56));
            insLey.T2RebajaServiciosEstArt57 = LibConvert.ToDec(GetValueFor(txtT2RebajaServiciosEstArt57));
            insLey.T3RebajaServiciosEstArt57 = LibConvert.ToDec(GetValueFor(txtT3RebajaServiciosEstArt57));
            insLey.T2RebajaAgricolasEstArt57 = LibConvert.ToDec(GetValueFor(txtT2RebajaAgricolasEstArt57));
            insLey.T3RebajaAgricolasEstArt57 = LibConvert.ToDec(GetValueFor(txtT3RebajaAgricolasEstArt57));
            insLey.T2RebajaMAmbienteEstArt57 = LibConvert.ToDec(GetValueFor(txtT2RebajaMAmbienteEstArt57));
            insLey.T3RebajaMAmbienteEstArt57 = LibConvert.ToDec(GetValueFor(txtT3RebajaMAmbienteEstArt57));
            insLey.T2RebajaInversionEstArt57 = LibConvert.ToDec(GetValueFor(txtT2RebajaInversionEstArt57));
            insLey.T3RebajaInversionEstArt57 = LibConvert.ToDec(GetValueFor(txtT3RebajaInversionEstArt57));
            insLey.T2RebajaInversionEstArt58 = LibConvert.ToDec(GetValueFor(txtT2RebajaInversionEstArt58));
            insLey.T3RebajaInversionEstArt58 = LibConvert.ToDec(GetValueFor(txtT3RebajaInversionEstArt58));
            // Writes the same T2RebajaInversionEstArt57 property set two lines above, from the
            // Persona Natural box. The two boxes mirror each other's text, so both assignments
            // carry the same value.
            insLey.T2RebajaInversionEstArt57 = LibConvert.ToDec(GetValueFor(txtT2RebajaInversionEstArt57Natural));
            insLey.TipoDeLimiteEstimada = (eTipoDeLimiteEstimada)new clsETipoDeLimiteEstimada().ToInt(cmbTipoDeLimiteEstimada.Text);
            // Both limits are written; DecideLimiteAMostrar has already zeroed the hidden one.
            insLey.LimiteEnUt = LibConvert.ToDec(txtLimiteEnUt.Text);
            insLey.LimiteEnBs = LibConvert.ToDec(txtLimiteEnBs.Text);

            // Update pushes any pending grid edit into the bound DataTable. Without it, the last
            // edited cell could be missing from what the navigator gets.
            gdbTarifa2.Update();
            insLey.Tarifa2_SetNavigatorWithGridDataTable(mDtGridTarifa2);
            gdbTarifa1.Update();
            insLey.Tarifa1_SetNavigatorWithGridDataTable(mDtGridTarifa1);

            insLey.NoUTporSerPersonaNatural = LibConvert.ToDec(txtNoUTporSerPersonaNatural.Text);
            insLey.NoUTporConyuge = LibConvert.ToDec(txtNoUTporConyuge.Text);
            insLey.NoUTporCadenaDescendiente = LibConvert.ToDec(txtNoUTporCadenaDescendiente.Text);
            insLey.NoUTDesgravamenUnico = LibConvert.ToDec(txtNoUTDesgravamenUnico.Text);
            insLey.NoUTRebajaActAgricola = LibConvert.ToDec(txtNoUTRebajaActAgricola.Text);
            insLey.PorcentajeNoResidente = LibConvert.ToDec(txtPorcentajeNoResidente.Text);
        }

        /// <summary>
        /// Shows the navigator's current record. It clears all controls, returns to the General
        /// tab, fills every box with values formatted to 2 decimals, and rebinds both grids. It
        /// runs on open, after a successful insert and on every record move.
        /// </summary>
        private void SetFormValuesFromNavigator()
        {
            ClearAllControls();
            tbcLey.SelectedTab = tbpGeneral;
            dtpFechaDeInicioDeVigencia.Value = insLey.FechaDeInicioDeVigencia;
            txtNoGaceta.Text = insLey.NoGaceta;
            dtpFechaDeLaGaceta.Value = insLey.FechaDeLaGaceta;
            SelectElementInComboBox(cmbTipoDeGaceta, insLey.TipoDeGacetaAsString);
            // Label and box visibility are set from the stored type.
            lblLimiteEn.Text = "Límite en " + insLey.TipoDeLimiteEstimadaAsString;
            txtLimiteEnBs.Visible = insLey.TipoDeLimiteEstimada == eTipoDeLimiteEstimada.LimiteEnBs;
            txtLimiteEnUt.Visible = !txtLimiteEnBs.Visible;
            txtComentarios.Text = insLey.Comentarios;
            txtT2PorcRentaGravableEstimada.Text = LibConvert.ToStr(insLey.T2PorcRentaGravableEstimada, 2);
            txtT3PorcRentaGravableEstimada.Text = LibConvert.ToStr(insLey.T3PorcRentaGravableEstimada, 2);
            txtT2PorcImpuestoLiquidableEst.Text = LibConvert.ToStr(insLey.T2PorcImpuestoLiquidableEst, 2);
            txtT3PorcImpuestoLiquidableEst.Text = LibConvert.ToStr(insLey.T3PorcImpuestoLiquidableEst, 2);
            txtT2RebajaInversionEstArt56.Text = LibConvert.ToStr(insLey.T2RebajaInversionEstArt56, 2);
            txtT3RebajaInversionEstArt56.Text = LibConvert.ToStr(insLey.T3RebajaInversionEstArt56, 2);
            txtT2RebajaAdicionalEstArt56.Text = LibConvert.ToStr(insLey.T2RebajaAdicionalEstArt56, 2);
            txtT3RebajaAdicionalEstArt56.Text = LibConvert.ToStr(insLey.T3RebajaAdicionalEstArt56, 2);
            txtT2RebajaServiciosEstArt57.Text = LibConvert.ToStr(insLey.T2RebajaServiciosEstArt57, 2);
            txtT3RebajaServiciosEstArt57.Text = LibConvert.ToStr(insLey.T3RebajaServiciosEstArt57, 2);
            txtT2RebajaAgricolasEstArt57.Text = LibConvert.ToStr(insLey.T2RebajaAgricolasEstArt57, 2);
            txtT3RebajaAgricolasEstArt57.Text = LibConvert.ToStr(insLey.T3RebajaAgricolasEstArt57, 2);
            txtT2RebajaMAmbienteEstArt57.Text = LibConvert.ToStr(insLey.T2RebajaMAmbienteEstArt57, 2);
            txtT3RebajaMAmbienteEstArt57.Text = LibConvert.ToStr(insLey.T3RebajaMAmbienteEstArt57, 2);
            txtT2RebajaInversionEstArt57.Text = LibConvert.ToStr(insLey.T2RebajaInversionEstArt57, 2);
            txtT3RebajaInversionEstArt57.Text = LibConvert.ToStr(insLey.T3RebajaInversionEstArt57, 2);
            txtT2RebajaInversionEstArt58.Text = LibConvert.ToStr(insLey.T2RebajaInversionEstArt58, 2);
            txtT3RebajaInversionEstArt58.Text = LibConvert.ToStr(insLey.T3RebajaInversionEstArt58, 2);
            txtT2RebajaInversionEstArt57Natural.Text = LibConvert.ToStr(insLey.T2RebajaInversionEstArt57, 2);
            SelectElementInComboBox(cmbTipoDeLimiteEstimada, insLey.TipoDeLimiteEstimadaAsString);
            txtLimiteEnUt.Text = LibConvert.ToStr(insLey.LimiteEnUt, 2);
            txtLimiteEnBs.Text = LibConvert.ToStr(insLey.LimiteEnBs, 2);
            txtNoUTporSerPersonaNatural.Text = LibConvert.ToStr(insLey.NoUTporSerPersonaNatural, 2);
            txtNoUTporConyuge.Text = LibConvert.ToStr(insLey.NoUTporConyuge, 2);
            txtNoUTporCadenaDescendiente.Text = LibConvert.ToStr(insLey.NoUTporCadenaDescendiente, 2);
            txtNoUTDesgravamenUnico.Text = LibConvert.ToStr(insLey.NoUTDesgravamenUnico, 2);
            txtNoUTRebajaActAgricola.Text = LibConvert.ToStr(insLey.NoUTRebajaActAgricola, 2);
            txtPorcentajeNoResidente.Text = LibConvert.ToStr(insLey.PorcentajeNoResidente, 2);
            // Shows the last-modified text supplied by the navigator for the record.
            txtLastModified.Text = insLey.TextDateLastModifiedForInput();
            SetGridTarifa2DataSourceWithNavigator(insLey);
            SetGridTarifa1DataSourceWithNavigator(insLey);
        }

        /// <summary>
        /// Saves according to mAction and returns whether the save worked. Insertar stays open and
        /// clears the form for the next entry. Modificar closes only when valStoreAndExit is true.
        /// Eliminar deletes and closes. Any other action only shows a warning.
        /// </summary>
        protected override bool StoreRecord(bool valStoreAndExit)
        {
            string messageError = null;
            bool executionSuccess = false;
            switch (mAction)
            {
                case eAccionSR.Insertar:
                    SetNavigatorValuesFromForm();
                    // When CanBeInserted refuses, nothing is inserted and executionSuccess stays
                    // false. Focus still goes back to the start date below.
                    if (insLey.CanBeInserted())
                    {
                        executionSuccess = insLey.InsertMasterDetailRecord(true, ref messageError);
                        if (executionSuccess)
                        {
                            // After a successful insert, the navigator and form are reset with
                            // defaults, ready for another record.
                            insLey.ClrRecordAndInitDetailsForInput();
                            SetFormValuesFromNavigator();
                            SetDefaultFormValues();
                        }
                        else
                        {
                            LibMsg.ValidationError(this, messageError, insLey.MessageName());
                        }
                    }
                    dtpFechaDeInicioDeVigencia.Focus();
                    break;
                case eAccionSR.Modificar:
                    SetNavigatorValuesFromForm();
                    executionSuccess = insLey.UpdateMasterDetailRecord(eAccionSR.Modificar, true, ref messageError);
                    if (executionSuccess)
                    {
                        if (valStoreAndExit)
                        {
                            // Retornar is set before Close, so closing is treated as a return
                            // after a successful store.
                            mAction = eAccionSR.Retornar;
                            Close();
                        }
                    }
                    else
                    {
                        LibMsg.ValidationError(this, messageError, insLey.MessageName());
                    }
                    // Focus returns to the first field only when the form stays open.
                    if (!valStoreAndExit)
                    {
                        dtpFechaDeInicioDeVigencia.Focus();
                    }
                    break;
                case eAccionSR.Eliminar:
                    SetNavigatorValuesFromForm();
                    // The result of the delete isn't checked, and executionSuccess is not set on
                    // this path, so it returns false.
                    insLey.DeleteRecord();
                    Close();
                    break;
                default:
                    LibMsg.Warning("Falta Programarlo para esta acción");
                    break;
            }

            return executionSuccess;
        }

        /// <summary>
        /// Moves to the previous or next record. When modifying, the current record is saved first,
        /// and a failed save leaves the form on the same record. After the move, the form and
        /// buttons are refreshed. The form closes if the new record can't be chosen for the current
        /// action.
        /// </summary>
        protected override void PreviousOrNextRecord(bool valPrevious)
        {
            bool executionSuccess = true;
            if (mAction == eAccionSR.Modificar)
            {
                executionSuccess = StoreRecord(false);
            }
            if (executionSuccess)
            {
                if (valPrevious)
                {
                    insLey.PrevRow(ref mActualRow, true);
                }
                else
                {
                    insLey.NextRow(ref mActualRow, true);
                }
                SetFormValuesFromNavigator();
                SetLookAndFeelForCurrentRecord();
                if (!insLey.CanBeChoosen(mAction))
                {
                    mAction = eAccionSR.Retornar;
                    Close();
                }
            }
        }

        /// <summary>
        /// Insert defaults: an Ordinaria gazette, a limit given in Bs, and zero or "N/A" in the
        /// numeric boxes.
        /// </summary>
        private void SetDefaultFormValues()
        {
            SelectElementInComboBox(cmbTipoDeGaceta, clsETipoDeGaceta.ToString(eTipoDeGaceta.Ordinaria));
            SelectElementInComboBox(cmbTipoDeLimiteEstimada, clsETipoDeLimiteEstimada.ToString(eTipoDeLimiteEstimada.LimiteEnBs));
            DefaultValueNumericFields();

        }

        /// <summary>
        /// Has the navigator fill mDtGridTarifa2 and binds it to the grid. BeginUpdate and
        /// EndUpdate hold off redrawing while the source changes. The cursor then goes to row 1,
        /// column 1.
        /// </summary>
        private void SetGridTarifa2DataSourceWithNavigator(clsLeyNav refLey)
        {
            gdbTarifa2.BeginUpdate();
            // Passed by ref, so the navigator may give back a different table instance, and the
            // field then holds that instance.
            refLey.Tarifa2_SetGridDataTableWithNavigator(ref mDtGridTarifa2);
            gdbTarifa2.DataSource = mDtGridTarifa2;
            gdbTarifa2.EndUpdate();
            gdbTarifa2.CurrentCell.MoveTo(1, 1, Syncfusion.Windows.Forms.Grid.GridSetCurrentCellOptions.SetFocus);
        }

        /// <summary>
        /// Columns past 4 hold the start date (5) and the consecutive number (6), which are hidden.
        /// </summary>
        private const int mGTarifa2LastVisibleColumn = 4;

        /// <summary>
        /// Order: hide the extra columns, then set headers, widths and a 2-decimal number format on
        /// the four visible ones.
        /// </summary>
        private void FormatColumnsGridTarifa2()
        {
            SetColumnsHiddenGridTarifa2();
            SetColumnsHeaderGridTarifa2();
            SetColumnsWidthGridTarifa2();
            SetColumnsStyleGridTarifa2();

        }

        private void SetColumnsHiddenGridTarifa2()
        {
            // Hides the range starting at column 5, one past the last visible column.
            LibGridBound.HideColumnsRange(gdbTarifa2, mGTarifa2LastVisibleColumn + 1, -1);
        }

        private void SetColumnsHeaderGridTarifa2()
        {
            LibGridBound.SetColumnHeader(gdbTarifa2, mGTarifa2ColUTDesde, "U.T. Desde");
            LibGridBound.SetColumnHeader(gdbTarifa2, mGTarifa2ColUTHasta, "U.T. Hasta");
            LibGridBound.SetColumnHeader(gdbTarifa2, mGTarifa2ColPorcentaje, "Porcentaje");
            LibGridBound.SetColumnHeader(gdbTarifa2, mGTarifa2ColSustraendo, "Sustraendo");
        }

        private void SetColumnsWidthGridTarifa2()
        {
            LibGridBound.SetColumnWidth(gdbTarifa2, mGTarifa2ColUTDesde, 15);
            LibGridBound.SetColumnWidth(gdbTarifa2, mGTarifa2ColUTHasta, 15);
            LibGridBound.SetColumnWidth(gdbTarifa2, mGTarifa2ColPorcentaje, 10);
            LibGridBound.SetColumnWidth(gdbTarifa2, mGTarifa2ColSustraendo, 15);
        }

        private void SetColumnsStyleGridTarifa2()
        {
            LibGridBound.SetFormatCurrency(gdbTarifa2, mGTarifa2ColUTDesde, 2);
            LibGridBound.SetFormatCurrency(gdbTarifa2, mGTarifa2ColUTHasta, 2);
            LibGridBound.SetFormatCurrency(gdbTarifa2, mGTarifa2ColPorcentaje, 2);
            LibGridBound.SetFormatCurrency(gdbTarifa2, mGTarifa2ColSustraendo, 2);
        }

        /// <summary>
        /// F8 moves focus to the start-of-validity date, but only while that date is enabled. It is
        /// disabled when modifying and in read-only modes. Other keys go to the base form's grid
        /// key handling.
        /// </summary>
        private void gdbTarifa2_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                Keys _with1 = e.KeyCode;
                if (_with1 == Keys.F8)
                {
                    if (dtpFechaDeInicioDeVigencia.Enabled)
                    {
                        dtpFechaDeInicioDeVigencia.Focus();
                    }
                }
                else
                {
                    CheckForSpecialKeysForGrid(sender, e);
                }
            }
            catch (Exception exc)
            {
                LibError.Show(exc);
            }
        }

        /// <summary>
        /// Checks only the percentage column, reading the text being typed rather than the
        /// committed value. It accepts 0 to 100, ends included. For example, 150 shows an error,
        /// clears the cell and cancels, so the cell keeps focus. 100 passes here, although
        /// ValidaPorcentaje limits the boxes to 99.99.
        /// </summary>
        private void gdbTarifa2_CurrentCellValidating(System.Object sender, CancelEventArgs e)
        {
            Syncfusion.Windows.Forms.Grid.GridCurrentCell aCell = gdbTarifa2.CurrentCell;
            bool validOperation = true;
            decimal porcentaje = 0;
            try
            {
                int colIndex = aCell.ColIndex;
                if (colIndex == mGTarifa2ColPorcentaje)
                {
                    porcentaje = LibConvert.ToDec(gdbTarifa2.CurrentCell.Renderer.ControlText);
                    if (porcentaje < 0 || porcentaje > 100)
                    {
                        LibMsg.ValidationError(this, "El porcentaje no puede ser mayor que 100 ni menor que 0", insLey.MessageName());
                        validOperation = false;
                    }
                }
                if (!validOperation)
                {
                    aCell.Renderer.ControlValue = "";
                    e.Cancel = true;
                }
            }
            catch (Exception exc)
            {
                LibError.Show(exc);
            }
        }

        private void gdbTarifa2_RowSaved(System.Object sender, Syncfusion.Windows.Forms.Grid.GridRowEventArgs e)
        {
        }

        /// <summary>
        /// Percentages, limits and tax-unit counts start as the library's zero text. Rebate boxes
        /// start as "N/A", which GetValueFor turns into 0 when saving.
        /// </summary>
        private void DefaultValueNumericFields()
        {
            txtT2PorcRentaGravableEstimada.Text = LibBaseApi.PromptZero();
            txtT3PorcRentaGravableEstimada.Text = LibBaseApi.PromptZero();
            txtT2PorcImpuestoLiquidableEst.Text = LibBaseApi.PromptZero();
            txtT3PorcImpuestoLiquidableEst.Text = LibBaseApi.PromptZero();
            txtT2RebajaInversionEstArt56.Text = NoAplica;
            txtT3RebajaInversionEstArt56.Text = NoAplica;
            txtT2RebajaAdicionalEstArt56.Text = NoAplica;
            txtT3RebajaAdicionalEstArt56.Text = NoAplica;
            txtT2RebajaServiciosEstArt57.Text = NoAplica;
            txtT3RebajaServiciosEstArt57.Text = NoAplica;
            txtT2RebajaAgricolasEstArt57.Text = NoAplica;
            txtT3RebajaAgricolasEstArt57.Text = NoAplica;
            txtT2RebajaMAmbienteEstArt57.Text = NoAplica;
            txtT3RebajaMAmbienteEstArt57.Text = NoAplica;
            txtT2RebajaInversionEstArt57.Text = NoAplica;
            txtT3RebajaInversionEstArt57.Text = NoAplica;
            txtT2RebajaInversionEstArt58.Text = NoAplica;
            txtT3RebajaInversionEstArt58.Text = NoAplica;
            txtT2RebajaInversionEstArt57Natural.Text = NoAplica;
            txtLimiteEnUt.Text = LibBaseApi.PromptZero();
            txtLimiteEnBs.Text = LibBaseApi.PromptZero();
            txtNoUTporSerPersonaNatural.Text = LibBaseApi.PromptZero();
            txtNoUTporConyuge.Text = LibBaseApi.PromptZero();
            txtNoUTporCadenaDescendiente.Text = LibBaseApi.PromptZero();
            txtNoUTDesgravamenUnico.Text = LibBaseApi.PromptZero();
            txtNoUTRebajaActAgricola.Text = LibBaseApi.PromptZero();
            txtPorcentajeNoResidente.Text = LibBaseApi.PromptZero();
        }

        /// <summary>
        /// Same binding steps as the Tarifa 2 grid, using mDtGridTarifa1 and the navigator's Tarifa
        /// 1 detail.
        /// </summary>
        private void SetGridTarifa1DataSourceWithNavigator(clsLeyNav refLey)
        {
            gdbTarifa1.BeginUpdate();
            refLey.Tarifa1_SetGridDataTableWithNavigator(ref mDtGridTarifa1);
            gdbTarifa1.DataSource = mDtGridTarifa1;
            gdbTarifa1.EndUpdate();
            gdbTarifa1.CurrentCell.MoveTo(1, 1, Syncfusion.Windows.Forms.Grid.GridSetCurrentCellOptions.SetFocus);
        }

        /// <summary>
        /// Same formatting order as the Tarifa 2 grid, with the Tarifa 1 column constants.
        /// </summary>
        private void FormatColumnsGridTarifa1()
        {
            SetColumnsHiddenGridTarifa1();
            SetColumnsHeaderGridTarifa1();
            SetColumnsWidthGridTarifa1();
            SetColumnsStyleGridTarifa1();

        }

        /// <summary>
        /// Updates the limit label and boxes from the combo's selected text. The matching box is
        /// shown and enabled. The other is hidden, set to zero text and disabled, so only one limit
        /// is non-zero when saved. For example, choosing LimiteEnBs shows txtLimiteEnBs and zeroes
        /// txtLimiteEnUt.
        /// </summary>
        private void DecideLimiteAMostrar()
        {
            string vTipoDeLimite = SelectedElementInComboToStr(cmbTipoDeLimiteEstimada);
            lblLimiteEn.Text = "Límite en " + vTipoDeLimite;
            if (vTipoDeLimite == clsETipoDeLimiteEstimada.ToString(eTipoDeLimiteEstimada.LimiteEnBs))
            {
                EnableControl(txtLimiteEnBs);
                txtLimiteEnBs.Visible = true;
                txtLimiteEnUt.Visible = false;
                txtLimiteEnUt.Text = PromptZero();
                DisableControl(txtLimiteEnUt);
            }
            else
            {
                EnableControl(txtLimiteEnUt);
                txtLimiteEnUt.Visible = true;
                txtLimiteEnBs.Visible = false;
                txtLimiteEnBs.Text = PromptZero();
                DisableControl(txtLimiteEnBs);
            }
        }

        /// <summary>
        /// As with Tarifa 2, columns 5 and 6 are hidden.
        /// </summary>
        private const int mGTarifa1LastVisibleColumn = 4;


        private void SetColumnsHiddenGridTarifa1()
        {
            LibGridBound.HideColumnsRange(gdbTarifa1, mGTarifa1LastVisibleColumn + 1, -1);
        }

        private void SetColumnsHeaderGridTarifa1()
        {
            LibGridBound.SetColumnHeader(gdbTarifa1, mGTarifa1ColUTDesde, "U.T. Desde");
            LibGridBound.SetColumnHeader(gdbTarifa1, mGTarifa1ColUTHasta, "U.T. Hasta");
            LibGridBound.SetColumnHeader(gdbTarifa1, mGTarifa1ColPorcentaje, "Porcentaje");
            LibGridBound.SetColumnHeader(gdbTarifa1, mGTarifa1ColSustraendo, "Sustraendo");
        }

        private void SetColumnsWidthGridTarifa1()
        {
            LibGridBound.SetColumnWidth(gdbTarifa1, mGTarifa1ColUTDesde, 15);
            LibGridBound.SetColumnWidth(gdbTarifa1, mGTarifa1ColUTHasta, 15);
            LibGridBound.SetColumnWidth(gdbTarifa1, mGTarifa1ColPorcentaje, 10);
            LibGridBound.SetColumnWidth(gdbTarifa1, mGTarifa1ColSustraendo, 15);
        }

        private void SetColumnsStyleGridTarifa1()
        {
            LibGridBound.SetFormatCurrency(gdbTarifa1, mGTarifa1ColUTDesde, 2);
            LibGridBound.SetFormatCurrency(gdbTarifa1, mGTarifa1ColUTHasta, 2);
            LibGridBound.SetFormatCurrency(gdbTarifa1, mGTarifa1ColPorcentaje, 2);
            LibGridBound.SetFormatCurrency(gdbTarifa1, mGTarifa1ColSustraendo, 2);
        }

        /// <summary>
        /// Runs the library's text check on the gazette type whenever the combo loses focus.
        /// </summary>
        private void cmbTipoDeGaceta_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                LibBaseApi.ValidateTextInCombo(cmbTipoDeGaceta);
            }
            catch (Exception exc)
            {
                LibError.Show(exc);
            }
        }

        /// <summary>
        /// The text check runs first, so the visible limit box is chosen from the checked
        /// selection.
        /// </summary>
        private void cmbTipoDeLimiteEstimada_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                LibBaseApi.ValidateTextInCombo(cmbTipoDeLimiteEstimada);
                DecideLimiteAMostrar();
            }
            catch (Exception exc)
            {
                LibError.Show(exc);
            }
        }
        #endregion

        #region Metodos US

        /// <summary>
        /// Formats a numeric box to 2 decimals when it loses focus. When the formatted text is
        /// empty, "0" or "0.00", the box shows "N/A" instead. "N/A" is read as "0" first, so
        /// leaving an "N/A" box keeps it as "N/A". The Text property is set by reflection on the
        /// sender.
        /// </summary>
        protected override void LeaveNumericField(System.Object sender, System.EventArgs e)
        {
            try
            {
                string valNumero = GetValueFor((TextBox)sender);
                valNumero = LibConvert.NumToString(valNumero, 2);
                if (valNumero == "" || valNumero == "0" || valNumero == "0.00")
                {
                    sender.GetType().GetProperty("Text").SetValue(sender, NoAplica);
                }
                else
                {
                    sender.GetType().GetProperty("Text").SetValue(sender, valNumero);
                }
            }
            catch (Exception exc)
            {
                LibError.Show(exc);
            }
        }

        /// <summary>
        /// Marker text for a zero rebate. GetValueFor compares against it, so changing it changes
        /// what reads as zero.
        /// </summary>
        string NoAplica = "N/A";

        /// <summary>
        /// Returns the box's text, or "0" when it shows "N/A", so callers can convert it to a
        /// number.
        /// </summary>
        private string GetValueFor(TextBox sender)
        {
            string elValor;
            if (sender.Text == NoAplica)
            {
                elValor = "0";
            }
            else
            {
                elValor = sender.Text;
            }
            return elValor;
        }

        /// <summary>
        /// Runs the generic date check first. The navigator's start-date rule for the current
        /// action runs only when that passes. A failed rule cancels leaving the field and shows the
        /// navigator's message.
        /// </summary>
        private void dtpFechaDeInicioDeVigencia_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            string MessageError = "";
            try
            {
                ValidateDateField(sender, e);
                if (!e.Cancel)
                {
                    if (!insLey.IsValidFechaDeInicioDeVigencia(mAction, this.dtpFechaDeInicioDeVigencia.Value, ref MessageError))
                    {
                        e.Cancel = true;
                        LibMsg.ValidationError(this, MessageError, insLey.MessageName());
                    }
                }
            }
            catch (Exception exc)
            {
                LibError.Show(exc);
            }
        }

        /// <summary>
        /// Accepts values from 0 to 99.99 after converting to 2 decimals; "N/A" counts as 0 and
        /// passes. For example, entering 100 gives 100 &gt; 99.99, so a warning is shown and Cancel
        /// keeps focus in the box. 99.99 is accepted.
        /// </summary>
        private void ValidaPorcentaje(System.Object sender, CancelEventArgs e)
        {
            try
            {
                decimal Valor;
                string elValor = GetValueFor((TextBox)sender);
                Valor = LibConvert.ToDec(elValor, 2);
                if (Valor < 0 || Valor > 99.99M)
                {
                    LibMsg.Warning(this, "El porcentaje introducido está fuera de límites, debe ser mayor o igual que cero y menor que 100");
                    e.Cancel = true;
                }
                else
                {
                    e.Cancel = false;
                }
            }
            catch (Exception exc)
            {
                LibError.Show(exc);
            }
        }

        /// <summary>
        /// Same F8 and special-key handling as the Tarifa 2 grid.
        /// </summary>
        private void gdbTarifa1_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                Keys _with1 = e.KeyCode;
                if (_with1 == Keys.F8)
                {
                    if (dtpFechaDeInicioDeVigencia.Enabled)
                    {
                        dtpFechaDeInicioDeVigencia.Focus();
                    }
                }
                else
                {
                    CheckForSpecialKeysForGrid(sender, e);
                }
            }
            catch (Exception exc)
            {
                LibError.Show(exc);
            }
        }

        private void gdbTarifa1_CurrentCellValidating(System.Object sender, CancelEventArgs e)
        {
            Syncfusion.Windows.Forms.Grid.GridCurrentCell aCell = gdbTarifa1.CurrentCell;
            bool validOperation = true;
            try
            {
                if (!validOperation)
                {
                    aCell.Renderer.ControlValue = "";
                    e.Cancel = true;
                }
            }
            catch (Exception exc)
            {
                LibError.Show(exc);
            }
        }

        /// <summary>
        /// Each time a row in the Tarifa 1 grid is saved, RealizaLosCalculos is called; any error
        /// is shown to the user.
        /// </summary>
        private void gdbTarifa1_RowSaved(System.Object sender, Syncfusion.Windows.Forms.Grid.GridRowEventArgs e)
        {
            try
            {
                RealizaLosCalculos();
            }
            catch (Exception exc)
            {
                LibError.Show(exc);
            }
        }

        #endregion
    }
}
