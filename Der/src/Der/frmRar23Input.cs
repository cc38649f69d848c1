/*
 * Windows Forms input screen for one record of a tax declaration: sections C to F, plus
 * complementary information A to I, spread over eight tabs. Five of those tabs hold grids laid out
 * through a single shared LibPlanilla. After construction, a caller must call
 * InitLookAndFeelAndSetValues. It stores the action, fills the combos and defaults, and either
 * creates a fresh clsRar23Nav for an insert or binds the given navigator and loads its current
 * row. Paired methods move data both ways: SetFormValuesFromNavigator writes navigator properties
 * and detail arrays into controls and grid cells, and SetNavigatorValuesFromForm reads them back,
 * so every grid row position both use must match the layout built by OutPlanilla. StoreRecord
 * copies the form into the navigator, has it compute and validate, then inserts, updates or
 * deletes, may open the print form, and clears the screen.
 */
namespace Der {
   using LibCyretra.Base;
   using LibCyretra.Navigator;
   using System;
   using System.Windows.Forms;
   using System.ComponentModel;
   using System.Drawing;
   using Syncfusion.Windows.Forms.Grid;
   using System.Drawing.Printing;
   using LibCyretra.DefGen;

   /// <summary>
   /// mAction, mActualRow, mCallingForm, the Previous/Next/Store/Exit buttons, txtLastModified and
   /// the overridable hooks used below are inherited from LibFrmBaseInput.
   /// </summary>
   public class frmRar23Input : LibFrmBaseInput {
      /// <summary>
      /// Navigator holding the record and its detail arrays. It stays null until
      /// InitLookAndFeelAndSetValues assigns it, so TableName, StoreRecord and every grid copy
      /// method need that call to have run first.
      /// </summary>
      private clsRar23Nav insRar23;
      private System.Windows.Forms.Label lblTipoDeclaracion;
      private System.Windows.Forms.Label lblNoDeclModificada;
      private System.Windows.Forms.Label lblFechaDeclModificada;
      /// <summary>
      /// Choosing the Modificativa entry here enables txtNoDeclModificada and
      /// dtpFechaDeclModificada; any other entry disables and empties them, through
      /// ActivaInputsDeclaracionModificativa.
      /// </summary>
      private System.Windows.Forms.ComboBox cmbTipoDeclaracion;
      private System.Windows.Forms.TextBox txtNoDeclModificada;
      private System.Windows.Forms.DateTimePicker dtpFechaDeclModificada;
      private System.ComponentModel.IContainer components;
      /// <summary>
      /// Eight tabs in the order C, D, E, ICA, ICE, ICG, ICH, ICI. PageDown walks forward through
      /// them and PageUp walks back, wrapping between ICI and C.
      /// </summary>
      private TabControl tbcRar23;
      private TabPage tbpSeccionC;
      private TabPage tbpSeccionD;
      private TabPage tbpSeccionE;
      private TabPage tbpSeccionICA;
      private TabPage tbpSeccionICE;
      private TabPage tbpSeccionICG;
      private TabPage tbpSeccionICH;
      private TabPage tbpSeccionICI;
      /// <summary>
      /// One grid per section that has tabular data. Their rows and columns are fixed by
      /// InitializePlanilla and OutPlanilla, and the copy methods address cells by those fixed
      /// positions.
      /// </summary>
      private Syncfusion.Windows.Forms.Grid.GridControl gcuSeccionC;
      private Syncfusion.Windows.Forms.Grid.GridControl gcuSeccionD;
      private Syncfusion.Windows.Forms.Grid.GridControl gcuSeccionE;
      private Syncfusion.Windows.Forms.Grid.GridControl gcuSeccionICG;
      private Syncfusion.Windows.Forms.Grid.GridControl gcuSeccionICH;
      private CheckBox chkPJDomiciliadaEnElPaisSN;
      private CheckBox chkPJNacVenezolanaSN;
      private TextBox txtPJCiudadRegistro;
      private Label lblPJCiudadRegistro;
      private TextBox txtPJNoRegistro;
      private Label lblPJNoRegistro;
      private DateTimePicker dtpPJFechaDeRegistro;
      private Label lblPJFechaDeRegistro;
      private DateTimePicker dtpPJFechaConstitucion;
      private Label lblPJFechaConstitucion;
      private DateTimePicker dtpPJFechaInicActividad;
      private Label lblPJFechaInicActividad;
      private ComboBox cmbPJTipoDeSociedad;
      private Label lblPJTipoDeSociedad;
      private CheckBox chkPNCasadoSN;
      private DateTimePicker dtpPNFechaDeNacimiento;
      private Label lblPNFechaDeNacimiento;
      private TextBox txtPNNumeroDePasaporte;
      private Label lblPNNumeroDePasaporte;
      private CheckBox chkPNResidente;
      private TextBox txtPNCedulaDeIdentidad;
      private Label lblPNCedulaDeIdentidad;
      private CheckBox chkPNVenezolano;
      private TextBox txtNoRif3;
      private Label lblNoRif3;
      private TextBox txtNoRif2;
      private Label lblNoRif2;
      private TextBox txtNoRif1;
      private Label lblNoRif1;
      private TextBox txtPJOficinaDeRegistro;
      private Label lblPJOficinaDeRegistro;
      private Label lblTituloSeccionICA1;
      private Label lblTituloSeccionICA2;
      private Label lblTituloSeccionICA3;
      private Label lblTituloSeccionICA4;
      private TextBox txtCapitalDespuesDelAjuste;
      private Label lblCapitalDespuesDelAjuste;
      private TextBox txtCapitalAntesDelAjuste;
      private Label lblCapitalAntesDelAjuste;
      private TextBox txtCantidadAccionistas;
      private Label lblCantidadAccionistas;
      private TextBox txtNoAccionesComunes;
      private Label lblNoAccionesComunes;
      private TextBox txtCapitalPagado;
      private Label lblCapitalPagado;
      private TextBox txtNoAccionesPreferente;
      private Label lblNoAccionesPreferente;
      private TextBox txtCapitalSuscrito;
      private Label lblCapitalSuscrito;
      private TextBox txtActividadSecundaria;
      private Label lblActividadSecundaria;
      private TextBox txtCodigoCiiu2;
      private Label lblCodigoCiiu2;
      private TextBox txtActividadPrincipal;
      private Label lblActividadPrincipal;
      private TextBox txtCodigoCiiu1;
      private Label lblCodigoCiiu1;
      private CheckBox chkAgentePerceptorSN;
      private CheckBox chkAgenteDeRetencionSN;
      private CheckBox chkTANacionalidad;
      private ComboBox cmbEfectuaOperacionesComo;
      private Label lblEfectuaOperacionesComo;
      private ComboBox cmbRealizaActComercialComo;
      private Label lblRealizaActComercialComo;
      private ComboBox cmbTipoDeActividad;
      private Label lblTipoDeActividad;
      private Label lblTituloSeccionICE1;
      private Label lblTituloSeccionICE2;
      private TextBox txtOTelefono2;
      private Label lblOTelefono2;
      private TextBox txtOCodigoPostal2;
      private Label lblOCodigoPostal2;
      private TextBox txtODireccion2;
      private Label lblODireccion2;
      private TextBox txtODenominacion2;
      private Label lblODenominacion2;
      private TextBox txtOTelefono1;
      private Label lblOTelefono1;
      private TextBox txtOCodigoPostal1;
      private Label lblOCodigoPostal1;
      private TextBox txtODireccion1;
      private Label lblODireccion1;
      private TextBox txtODenominacion1;
      private Label lblODenominacion1;
      private Label lblTituloSeccionICI1;
      private Label lblTituloSeccionICI2;
      private Label lblFechaHasta;
      private DateTimePicker dtpFechaHasta;
      /// <summary>
      /// Header label showing the current company's RIF and name, written by OutDatosContribuyente.
      /// </summary>
      private Label lneDatosContribuyente;
      /// <summary>
      /// The single LibPlanilla that builds, formats, clears and writes all five grids. It is
      /// created in InitializePlanilla, and each section build begins with ReStartAddedRows because
      /// this one instance lays out every grid in turn.
      /// </summary>
      private LibPlanilla insPlanillaGeneral;
      public frmRar23Input() {
         // The order matters: InitializePlanilla needs the grids that InitializeComponent creates,
         // and ClrFormValues later needs insPlanillaGeneral. An exception here is shown to the
         // user rather than thrown, so the form object still exists afterwards even if setup
         // stopped partway.
         try {
            this.InitializeComponent();
            this.WriteFieldEvents();
            this.InitializePlanilla();
         } catch (Exception exc) {
            LibError.Show(exc);
         }
      }
      protected override void Dispose(bool disposing) {
         // Only a managed dispose releases the five grids and drops the navigator and planilla
         // references. The designer container is disposed when it exists, and the base class
         // finishes last.
         if (disposing) {
            this.gcuSeccionC.Dispose();
            this.gcuSeccionD.Dispose();
            this.gcuSeccionE.Dispose();
            this.gcuSeccionICG.Dispose();
            this.gcuSeccionICH.Dispose();
            this.insRar23 = null;
            insPlanillaGeneral = null;
            if (this.components != null) {
               this.components.Dispose();
            }
         }
         base.Dispose(disposing);
      }
      #region InitializeComponent
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         this.lblFechaHasta = new System.Windows.Forms.Label();
         this.dtpFechaHasta = new System.Windows.Forms.DateTimePicker();
         this.lblTipoDeclaracion = new System.Windows.Forms.Label();
         this.cmbTipoDeclaracion = new System.Windows.Forms.ComboBox();
         this.lblNoDeclModificada = new System.Windows.Forms.Label();
         this.txtNoDeclModificada = new System.Windows.Forms.TextBox();
         this.lblFechaDeclModificada = new System.Windows.Forms.Label();
         this.dtpFechaDeclModificada = new System.Windows.Forms.DateTimePicker();
         this.tbcRar23 = new System.Windows.Forms.TabControl();
         this.tbpSeccionC = new System.Windows.Forms.TabPage();
         this.gcuSeccionC = new Syncfusion.Windows.Forms.Grid.GridControl();
         this.tbpSeccionD = new System.Windows.Forms.TabPage();
         this.gcuSeccionD = new Syncfusion.Windows.Forms.Grid.GridControl();
         this.tbpSeccionE = new System.Windows.Forms.TabPage();
         this.gcuSeccionE = new Syncfusion.Windows.Forms.Grid.GridControl();
         this.tbpSeccionICA = new System.Windows.Forms.TabPage();
         this.lblTituloSeccionICA4 = new System.Windows.Forms.Label();
         this.lblTituloSeccionICA3 = new System.Windows.Forms.Label();
         this.lblTituloSeccionICA2 = new System.Windows.Forms.Label();
         this.lblTituloSeccionICA1 = new System.Windows.Forms.Label();
         this.txtPJOficinaDeRegistro = new System.Windows.Forms.TextBox();
         this.lblPJOficinaDeRegistro = new System.Windows.Forms.Label();
         this.chkPJDomiciliadaEnElPaisSN = new System.Windows.Forms.CheckBox();
         this.chkPJNacVenezolanaSN = new System.Windows.Forms.CheckBox();
         this.txtPJCiudadRegistro = new System.Windows.Forms.TextBox();
         this.lblPJCiudadRegistro = new System.Windows.Forms.Label();
         this.txtPJNoRegistro = new System.Windows.Forms.TextBox();
         this.lblPJNoRegistro = new System.Windows.Forms.Label();
         this.dtpPJFechaDeRegistro = new System.Windows.Forms.DateTimePicker();
         this.lblPJFechaDeRegistro = new System.Windows.Forms.Label();
         this.dtpPJFechaConstitucion = new System.Windows.Forms.DateTimePicker();
         this.lblPJFechaConstitucion = new System.Windows.Forms.Label();
         this.dtpPJFechaInicActividad = new System.Windows.Forms.DateTimePicker();
         this.lblPJFechaInicActividad = new System.Windows.Forms.Label();
         this.cmbPJTipoDeSociedad = new System.Windows.Forms.ComboBox();
         this.lblPJTipoDeSociedad = new System.Windows.Forms.Label();
         this.chkPNCasadoSN = new System.Windows.Forms.CheckBox();
         this.dtpPNFechaDeNacimiento = new System.Windows.Forms.DateTimePicker();
         this.lblPNFechaDeNacimiento = new System.Windows.Forms.Label();
         this.txtPNNumeroDePasaporte = new System.Windows.Forms.TextBox();
         this.lblPNNumeroDePasaporte = new System.Windows.Forms.Label();
         this.chkPNResidente = new System.Windows.Forms.CheckBox();
         this.txtPNCedulaDeIdentidad = new System.Windows.Forms.TextBox();
         this.lblPNCedulaDeIdentidad = new System.Windows.Forms.Label();
         this.chkPNVenezolano = new System.Windows.Forms.CheckBox();
         this.txtNoRif3 = new System.Windows.Forms.TextBox();
         this.lblNoRif3 = new System.Windows.Forms.Label();
         this.txtNoRif2 = new System.Windows.Forms.TextBox();
         this.lblNoRif2 = new System.Windows.Forms.Label();
         this.txtNoRif1 = new System.Windows.Forms.TextBox();
         this.lblNoRif1 = new System.Windows.Forms.Label();
         this.tbpSeccionICE = new System.Windows.Forms.TabPage();
         this.lblTituloSeccionICE2 = new System.Windows.Forms.Label();
         this.lblTituloSeccionICE1 = new System.Windows.Forms.Label();
         this.txtCapitalDespuesDelAjuste = new System.Windows.Forms.TextBox();
         this.lblCapitalDespuesDelAjuste = new System.Windows.Forms.Label();
         this.txtCapitalAntesDelAjuste = new System.Windows.Forms.TextBox();
         this.lblCapitalAntesDelAjuste = new System.Windows.Forms.Label();
         this.txtCantidadAccionistas = new System.Windows.Forms.TextBox();
         this.lblCantidadAccionistas = new System.Windows.Forms.Label();
         this.txtNoAccionesComunes = new System.Windows.Forms.TextBox();
         this.lblNoAccionesComunes = new System.Windows.Forms.Label();
         this.txtCapitalPagado = new System.Windows.Forms.TextBox();
         this.lblCapitalPagado = new System.Windows.Forms.Label();
         this.txtNoAccionesPreferente = new System.Windows.Forms.TextBox();
         this.lblNoAccionesPreferente = new System.Windows.Forms.Label();
         this.txtCapitalSuscrito = new System.Windows.Forms.TextBox();
         this.lblCapitalSuscrito = new System.Windows.Forms.Label();
         this.txtActividadSecundaria = new System.Windows.Forms.TextBox();
         this.lblActividadSecundaria = new System.Windows.Forms.Label();
         this.txtCodigoCiiu2 = new System.Windows.Forms.TextBox();
         this.lblCodigoCiiu2 = new System.Windows.Forms.Label();
         this.txtActividadPrincipal = new System.Windows.Forms.TextBox();
         this.lblActividadPrincipal = new System.Windows.Forms.Label();
         this.txtCodigoCiiu1 = new System.Windows.Forms.TextBox();
         this.lblCodigoCiiu1 = new System.Windows.Forms.Label();
         this.chkAgentePerceptorSN = new System.Windows.Forms.CheckBox();
         this.chkAgenteDeRetencionSN = new System.Windows.Forms.CheckBox();
         this.chkTANacionalidad = new System.Windows.Forms.CheckBox();
         this.cmbEfectuaOperacionesComo = new System.Windows.Forms.ComboBox();
         this.lblEfectuaOperacionesComo = new System.Windows.Forms.Label();
         this.cmbRealizaActComercialComo = new System.Windows.Forms.ComboBox();
         this.lblRealizaActComercialComo = new System.Windows.Forms.Label();
         this.cmbTipoDeActividad = new System.Windows.Forms.ComboBox();
         this.lblTipoDeActividad = new System.Windows.Forms.Label();
         this.tbpSeccionICG = new System.Windows.Forms.TabPage();
         this.gcuSeccionICG = new Syncfusion.Windows.Forms.Grid.GridControl();
         this.tbpSeccionICH = new System.Windows.Forms.TabPage();
         this.gcuSeccionICH = new Syncfusion.Windows.Forms.Grid.GridControl();
         this.tbpSeccionICI = new System.Windows.Forms.TabPage();
         this.lblTituloSeccionICI2 = new System.Windows.Forms.Label();
         this.lblTituloSeccionICI1 = new System.Windows.Forms.Label();
         this.txtOTelefono2 = new System.Windows.Forms.TextBox();
         this.lblOTelefono2 = new System.Windows.Forms.Label();
         this.txtOCodigoPostal2 = new System.Windows.Forms.TextBox();
         this.lblOCodigoPostal2 = new System.Windows.Forms.Label();
         this.txtODireccion2 = new System.Windows.Forms.TextBox();
         this.lblODireccion2 = new System.Windows.Forms.Label();
         this.txtODenominacion2 = new System.Windows.Forms.TextBox();
         this.lblODenominacion2 = new System.Windows.Forms.Label();
         this.txtOTelefono1 = new System.Windows.Forms.TextBox();
         this.lblOTelefono1 = new System.Windows.Forms.Label();
         this.txtOCodigoPostal1 = new System.Windows.Forms.TextBox();
         this.lblOCodigoPostal1 = new System.Windows.Forms.Label();
         this.txtODireccion1 = new System.Windows.Forms.TextBox();
         this.lblODireccion1 = new System.Windows.Forms.Label();
         this.txtODenominacion1 = new System.Windows.Forms.TextBox();
         this.lblODenominacion1 = new System.Windows.Forms.Label();
         this.lneDatosContribuyente = new System.Windows.Forms.Label();
         this.tbcRar23.SuspendLayout();
         this.tbpSeccionC.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.gcuSeccionC)).BeginInit();
         this.tbpSeccionD.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.gcuSeccionD)).BeginInit();
         this.tbpSeccionE.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.gcuSeccionE)).BeginInit();
         this.tbpSeccionICA.SuspendLayout();
         this.tbpSeccionICE.SuspendLayout();
         this.tbpSeccionICG.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.gcuSeccionICG)).BeginInit();
         this.tbpSeccionICH.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.gcuSeccionICH)).BeginInit();
         this.tbpSeccionICI.SuspendLayout();
         this.SuspendLayout();
         //
         // btnPrevious
         //
         this.btnPrevious.Location = new System.Drawing.Point(420, 397);
         this.btnPrevious.TabIndex = 6;
         //
         // btnNext
         //
         this.btnNext.Location = new System.Drawing.Point(532, 397);
         this.btnNext.TabIndex = 7;
         //
         // btnStore
         //
         this.btnStore.Location = new System.Drawing.Point(308, 397);
         this.btnStore.TabIndex = 5;
         //
         // btnExit
         //
         this.btnExit.Location = new System.Drawing.Point(644, 397);
         this.btnExit.TabIndex = 8;
         //
         // txtLastModified
         //
         this.txtLastModified.Location = new System.Drawing.Point(12, 403);
         this.txtLastModified.TabIndex = 10;
         //
         // lblLastModified
         //
         this.lblLastModified.Location = new System.Drawing.Point(12, 387);
         this.lblLastModified.TabIndex = 9;
         //
         // lblFechaHasta
         //
         this.lblFechaHasta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblFechaHasta.ForeColor = System.Drawing.Color.Navy;
         this.lblFechaHasta.Location = new System.Drawing.Point(7, 45);
         this.lblFechaHasta.Name = "lblFechaHasta";
         this.lblFechaHasta.Size = new System.Drawing.Size(96, 16);
         this.lblFechaHasta.TabIndex = 12;
         this.lblFechaHasta.Text = "Fecha de Cierre";
         //
         // dtpFechaHasta
         //
         this.dtpFechaHasta.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.dtpFechaHasta.CustomFormat = "dd/MM/yyyy";
         this.dtpFechaHasta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.dtpFechaHasta.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
         this.dtpFechaHasta.Location = new System.Drawing.Point(95, 43);
         this.dtpFechaHasta.Name = "dtpFechaHasta";
         this.dtpFechaHasta.Size = new System.Drawing.Size(88, 20);
         this.dtpFechaHasta.TabIndex = 0;
         //
         // lblTipoDeclaracion
         //
         this.lblTipoDeclaracion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblTipoDeclaracion.ForeColor = System.Drawing.Color.Navy;
         this.lblTipoDeclaracion.Location = new System.Drawing.Point(7, 69);
         this.lblTipoDeclaracion.Name = "lblTipoDeclaracion";
         this.lblTipoDeclaracion.Size = new System.Drawing.Size(96, 16);
         this.lblTipoDeclaracion.TabIndex = 13;
         this.lblTipoDeclaracion.Text = "Tipo Declaración";
         //
         // cmbTipoDeclaracion
         //
         this.cmbTipoDeclaracion.Location = new System.Drawing.Point(95, 67);
         this.cmbTipoDeclaracion.Name = "cmbTipoDeclaracion";
         this.cmbTipoDeclaracion.Size = new System.Drawing.Size(184, 21);
         this.cmbTipoDeclaracion.TabIndex = 1;
         //
         // lblNoDeclModificada
         //
         this.lblNoDeclModificada.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblNoDeclModificada.ForeColor = System.Drawing.Color.Navy;
         this.lblNoDeclModificada.Location = new System.Drawing.Point(319, 69);
         this.lblNoDeclModificada.Name = "lblNoDeclModificada";
         this.lblNoDeclModificada.Size = new System.Drawing.Size(88, 16);
         this.lblNoDeclModificada.TabIndex = 14;
         this.lblNoDeclModificada.Text = "Decl. Modif. Nº";
         //
         // txtNoDeclModificada
         //
         this.txtNoDeclModificada.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.txtNoDeclModificada.Location = new System.Drawing.Point(415, 67);
         this.txtNoDeclModificada.MaxLength = 9;
         this.txtNoDeclModificada.Name = "txtNoDeclModificada";
         this.txtNoDeclModificada.Size = new System.Drawing.Size(104, 20);
         this.txtNoDeclModificada.TabIndex = 2;
         //
         // lblFechaDeclModificada
         //
         this.lblFechaDeclModificada.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblFechaDeclModificada.ForeColor = System.Drawing.Color.Navy;
         this.lblFechaDeclModificada.Location = new System.Drawing.Point(559, 69);
         this.lblFechaDeclModificada.Name = "lblFechaDeclModificada";
         this.lblFechaDeclModificada.Size = new System.Drawing.Size(56, 16);
         this.lblFechaDeclModificada.TabIndex = 15;
         this.lblFechaDeclModificada.Text = "Fecha";
         //
         // dtpFechaDeclModificada
         //
         this.dtpFechaDeclModificada.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.dtpFechaDeclModificada.CustomFormat = "dd/MM/yyyy";
         this.dtpFechaDeclModificada.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.dtpFechaDeclModificada.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
         this.dtpFechaDeclModificada.Location = new System.Drawing.Point(623, 67);
         this.dtpFechaDeclModificada.Name = "dtpFechaDeclModificada";
         this.dtpFechaDeclModificada.Size = new System.Drawing.Size(88, 20);
         this.dtpFechaDeclModificada.TabIndex = 3;
         //
         // tbcRar23
         //
         this.tbcRar23.Controls.Add(this.tbpSeccionC);
         this.tbcRar23.Controls.Add(this.tbpSeccionD);
         this.tbcRar23.Controls.Add(this.tbpSeccionE);
         this.tbcRar23.Controls.Add(this.tbpSeccionICA);
         this.tbcRar23.Controls.Add(this.tbpSeccionICE);
         this.tbcRar23.Controls.Add(this.tbpSeccionICG);
         this.tbcRar23.Controls.Add(this.tbpSeccionICH);
         this.tbcRar23.Controls.Add(this.tbpSeccionICI);
         this.tbcRar23.Location = new System.Drawing.Point(8, 97);
         this.tbcRar23.Name = "tbcRar23";
         this.tbcRar23.SelectedIndex = 0;
         this.tbcRar23.Size = new System.Drawing.Size(728, 280);
         this.tbcRar23.TabIndex = 4;
         //
         // tbpSeccionC
         //
         this.tbpSeccionC.BackColor = System.Drawing.Color.WhiteSmoke;
         this.tbpSeccionC.Controls.Add(this.gcuSeccionC);
         this.tbpSeccionC.Location = new System.Drawing.Point(4, 22);
         this.tbpSeccionC.Name = "tbpSeccionC";
         this.tbpSeccionC.Size = new System.Drawing.Size(720, 254);
         this.tbpSeccionC.TabIndex = 0;
         this.tbpSeccionC.Text = "Sección C";
         //
         // gcuSeccionC
         //
         this.gcuSeccionC.Location = new System.Drawing.Point(6, 8);
         this.gcuSeccionC.Name = "gcuSeccionC";
         this.gcuSeccionC.SmartSizeBox = false;
         this.gcuSeccionC.Size = new System.Drawing.Size(704, 240);
         this.gcuSeccionC.TabIndex = 0;
         this.gcuSeccionC.Text = "gcuSeccionC";
         //
         // tbpSeccionD
         //
         this.tbpSeccionD.BackColor = System.Drawing.Color.WhiteSmoke;
         this.tbpSeccionD.Controls.Add(this.gcuSeccionD);
         this.tbpSeccionD.Location = new System.Drawing.Point(4, 22);
         this.tbpSeccionD.Name = "tbpSeccionD";
         this.tbpSeccionD.Size = new System.Drawing.Size(720, 254);
         this.tbpSeccionD.TabIndex = 1;
         this.tbpSeccionD.Text = "Secciones C (cont.) y D";
         //
         // gcuSeccionD
         //
         this.gcuSeccionD.Location = new System.Drawing.Point(8, 8);
         this.gcuSeccionD.Name = "gcuSeccionD";
         this.gcuSeccionD.SmartSizeBox = false;
         this.gcuSeccionD.Size = new System.Drawing.Size(704, 240);
         this.gcuSeccionD.TabIndex = 0;
         this.gcuSeccionD.Text = "gcuSeccionD";
         //
         // tbpSeccionE
         //
         this.tbpSeccionE.BackColor = System.Drawing.Color.WhiteSmoke;
         this.tbpSeccionE.Controls.Add(this.gcuSeccionE);
         this.tbpSeccionE.Location = new System.Drawing.Point(4, 22);
         this.tbpSeccionE.Name = "tbpSeccionE";
         this.tbpSeccionE.Size = new System.Drawing.Size(720, 254);
         this.tbpSeccionE.TabIndex = 2;
         this.tbpSeccionE.Text = "Secciones E y F";
         //
         // gcuSeccionE
         //
         this.gcuSeccionE.Location = new System.Drawing.Point(8, 8);
         this.gcuSeccionE.Name = "gcuSeccionE";
         this.gcuSeccionE.SmartSizeBox = false;
         this.gcuSeccionE.Size = new System.Drawing.Size(696, 240);
         this.gcuSeccionE.TabIndex = 0;
         this.gcuSeccionE.Text = "gcuSeccionE";
         //
         // tbpSeccionICA
         //
         this.tbpSeccionICA.BackColor = System.Drawing.Color.WhiteSmoke;
         this.tbpSeccionICA.Controls.Add(this.lblTituloSeccionICA4);
         this.tbpSeccionICA.Controls.Add(this.lblTituloSeccionICA3);
         this.tbpSeccionICA.Controls.Add(this.lblTituloSeccionICA2);
         this.tbpSeccionICA.Controls.Add(this.lblTituloSeccionICA1);
         this.tbpSeccionICA.Controls.Add(this.txtPJOficinaDeRegistro);
         this.tbpSeccionICA.Controls.Add(this.lblPJOficinaDeRegistro);
         this.tbpSeccionICA.Controls.Add(this.chkPJDomiciliadaEnElPaisSN);
         this.tbpSeccionICA.Controls.Add(this.chkPJNacVenezolanaSN);
         this.tbpSeccionICA.Controls.Add(this.txtPJCiudadRegistro);
         this.tbpSeccionICA.Controls.Add(this.lblPJCiudadRegistro);
         this.tbpSeccionICA.Controls.Add(this.txtPJNoRegistro);
         this.tbpSeccionICA.Controls.Add(this.lblPJNoRegistro);
         this.tbpSeccionICA.Controls.Add(this.dtpPJFechaDeRegistro);
         this.tbpSeccionICA.Controls.Add(this.lblPJFechaDeRegistro);
         this.tbpSeccionICA.Controls.Add(this.dtpPJFechaConstitucion);
         this.tbpSeccionICA.Controls.Add(this.lblPJFechaConstitucion);
         this.tbpSeccionICA.Controls.Add(this.dtpPJFechaInicActividad);
         this.tbpSeccionICA.Controls.Add(this.lblPJFechaInicActividad);
         this.tbpSeccionICA.Controls.Add(this.cmbPJTipoDeSociedad);
         this.tbpSeccionICA.Controls.Add(this.lblPJTipoDeSociedad);
         this.tbpSeccionICA.Controls.Add(this.chkPNCasadoSN);
         this.tbpSeccionICA.Controls.Add(this.dtpPNFechaDeNacimiento);
         this.tbpSeccionICA.Controls.Add(this.lblPNFechaDeNacimiento);
         this.tbpSeccionICA.Controls.Add(this.txtPNNumeroDePasaporte);
         this.tbpSeccionICA.Controls.Add(this.lblPNNumeroDePasaporte);
         this.tbpSeccionICA.Controls.Add(this.chkPNResidente);
         this.tbpSeccionICA.Controls.Add(this.txtPNCedulaDeIdentidad);
         this.tbpSeccionICA.Controls.Add(this.lblPNCedulaDeIdentidad);
         this.tbpSeccionICA.Controls.Add(this.chkPNVenezolano);
         this.tbpSeccionICA.Controls.Add(this.txtNoRif3);
         this.tbpSeccionICA.Controls.Add(this.lblNoRif3);
         this.tbpSeccionICA.Controls.Add(this.txtNoRif2);
         this.tbpSeccionICA.Controls.Add(this.lblNoRif2);
         this.tbpSeccionICA.Controls.Add(this.txtNoRif1);
         this.tbpSeccionICA.Controls.Add(this.lblNoRif1);
         this.tbpSeccionICA.Location = new System.Drawing.Point(4, 22);
         this.tbpSeccionICA.Name = "tbpSeccionICA";
         this.tbpSeccionICA.Size = new System.Drawing.Size(720, 254);
         this.tbpSeccionICA.TabIndex = 3;
         this.tbpSeccionICA.Text = "Inf. Comp. (A - D)";
         //
         // lblTituloSeccionICA4
         //
         this.lblTituloSeccionICA4.AutoSize = true;
         this.lblTituloSeccionICA4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblTituloSeccionICA4.ForeColor = System.Drawing.Color.Sienna;
         this.lblTituloSeccionICA4.Location = new System.Drawing.Point(8, 160);
         this.lblTituloSeccionICA4.Name = "lblTituloSeccionICA4";
         this.lblTituloSeccionICA4.Size = new System.Drawing.Size(18, 13);
         this.lblTituloSeccionICA4.TabIndex = 20;
         this.lblTituloSeccionICA4.Text = "D.";
         //
         // lblTituloSeccionICA3
         //
         this.lblTituloSeccionICA3.AutoSize = true;
         this.lblTituloSeccionICA3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblTituloSeccionICA3.ForeColor = System.Drawing.Color.Sienna;
         this.lblTituloSeccionICA3.Location = new System.Drawing.Point(8, 112);
         this.lblTituloSeccionICA3.Name = "lblTituloSeccionICA3";
         this.lblTituloSeccionICA3.Size = new System.Drawing.Size(369, 13);
         this.lblTituloSeccionICA3.TabIndex = 17;
         this.lblTituloSeccionICA3.Text = "C. EN CASO DE SER PERSONA JURIDICA INDIQUE TIPO DE SOCIEDAD";
         //
         // lblTituloSeccionICA2
         //
         this.lblTituloSeccionICA2.AutoSize = true;
         this.lblTituloSeccionICA2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblTituloSeccionICA2.ForeColor = System.Drawing.Color.Sienna;
         this.lblTituloSeccionICA2.Location = new System.Drawing.Point(8, 48);
         this.lblTituloSeccionICA2.Name = "lblTituloSeccionICA2";
         this.lblTituloSeccionICA2.Size = new System.Drawing.Size(267, 13);
         this.lblTituloSeccionICA2.TabIndex = 7;
         this.lblTituloSeccionICA2.Text = "B. EN CASO DE SER PERSONA NATURAL INDIQUE";
         //
         // lblTituloSeccionICA1
         //
         this.lblTituloSeccionICA1.AutoSize = true;
         this.lblTituloSeccionICA1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblTituloSeccionICA1.ForeColor = System.Drawing.Color.Sienna;
         this.lblTituloSeccionICA1.Location = new System.Drawing.Point(8, 8);
         this.lblTituloSeccionICA1.Name = "lblTituloSeccionICA1";
         this.lblTituloSeccionICA1.Size = new System.Drawing.Size(287, 13);
         this.lblTituloSeccionICA1.TabIndex = 0;
         this.lblTituloSeccionICA1.Text = "A. SI TIENE MAS DE UN NUMERO DE R.I.F. ANOTELOS";
         //
         // txtPJOficinaDeRegistro
         //
         this.txtPJOficinaDeRegistro.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.txtPJOficinaDeRegistro.Location = new System.Drawing.Point(168, 208);
         this.txtPJOficinaDeRegistro.MaxLength = 25;
         this.txtPJOficinaDeRegistro.Name = "txtPJOficinaDeRegistro";
         this.txtPJOficinaDeRegistro.Size = new System.Drawing.Size(144, 20);
         this.txtPJOficinaDeRegistro.TabIndex = 30;
         //
         // lblPJOficinaDeRegistro
         //
         this.lblPJOficinaDeRegistro.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblPJOficinaDeRegistro.ForeColor = System.Drawing.Color.Navy;
         this.lblPJOficinaDeRegistro.Location = new System.Drawing.Point(24, 208);
         this.lblPJOficinaDeRegistro.Name = "lblPJOficinaDeRegistro";
         this.lblPJOficinaDeRegistro.Size = new System.Drawing.Size(144, 16);
         this.lblPJOficinaDeRegistro.TabIndex = 29;
         this.lblPJOficinaDeRegistro.Text = "Oficina de Registro";
         //
         // chkPJDomiciliadaEnElPaisSN
         //
         this.chkPJDomiciliadaEnElPaisSN.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.chkPJDomiciliadaEnElPaisSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.chkPJDomiciliadaEnElPaisSN.ForeColor = System.Drawing.Color.Navy;
         this.chkPJDomiciliadaEnElPaisSN.Location = new System.Drawing.Point(336, 232);
         this.chkPJDomiciliadaEnElPaisSN.Name = "chkPJDomiciliadaEnElPaisSN";
         this.chkPJDomiciliadaEnElPaisSN.Size = new System.Drawing.Size(160, 16);
         this.chkPJDomiciliadaEnElPaisSN.TabIndex = 34;
         this.chkPJDomiciliadaEnElPaisSN.Text = "Domiciliada en el País?";
         //
         // chkPJNacVenezolanaSN
         //
         this.chkPJNacVenezolanaSN.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.chkPJNacVenezolanaSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.chkPJNacVenezolanaSN.ForeColor = System.Drawing.Color.Navy;
         this.chkPJNacVenezolanaSN.Location = new System.Drawing.Point(24, 232);
         this.chkPJNacVenezolanaSN.Name = "chkPJNacVenezolanaSN";
         this.chkPJNacVenezolanaSN.Size = new System.Drawing.Size(160, 16);
         this.chkPJNacVenezolanaSN.TabIndex = 33;
         this.chkPJNacVenezolanaSN.Text = "Nac. Venezonala?";
         //
         // txtPJCiudadRegistro
         //
         this.txtPJCiudadRegistro.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.txtPJCiudadRegistro.Location = new System.Drawing.Point(480, 208);
         this.txtPJCiudadRegistro.MaxLength = 20;
         this.txtPJCiudadRegistro.Name = "txtPJCiudadRegistro";
         this.txtPJCiudadRegistro.Size = new System.Drawing.Size(144, 20);
         this.txtPJCiudadRegistro.TabIndex = 32;
         //
         // lblPJCiudadRegistro
         //
         this.lblPJCiudadRegistro.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblPJCiudadRegistro.ForeColor = System.Drawing.Color.Navy;
         this.lblPJCiudadRegistro.Location = new System.Drawing.Point(336, 208);
         this.lblPJCiudadRegistro.Name = "lblPJCiudadRegistro";
         this.lblPJCiudadRegistro.Size = new System.Drawing.Size(128, 16);
         this.lblPJCiudadRegistro.TabIndex = 31;
         this.lblPJCiudadRegistro.Text = "Ciudad";
         //
         // txtPJNoRegistro
         //
         this.txtPJNoRegistro.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.txtPJNoRegistro.Location = new System.Drawing.Point(168, 184);
         this.txtPJNoRegistro.MaxLength = 12;
         this.txtPJNoRegistro.Name = "txtPJNoRegistro";
         this.txtPJNoRegistro.Size = new System.Drawing.Size(144, 20);
         this.txtPJNoRegistro.TabIndex = 26;
         //
         // lblPJNoRegistro
         //
         this.lblPJNoRegistro.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblPJNoRegistro.ForeColor = System.Drawing.Color.Navy;
         this.lblPJNoRegistro.Location = new System.Drawing.Point(24, 184);
         this.lblPJNoRegistro.Name = "lblPJNoRegistro";
         this.lblPJNoRegistro.Size = new System.Drawing.Size(128, 16);
         this.lblPJNoRegistro.TabIndex = 25;
         this.lblPJNoRegistro.Text = "Nº Registro Mercantil";
         //
         // dtpPJFechaDeRegistro
         //
         this.dtpPJFechaDeRegistro.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.dtpPJFechaDeRegistro.CustomFormat = "dd/MM/yyyy";
         this.dtpPJFechaDeRegistro.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.dtpPJFechaDeRegistro.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
         this.dtpPJFechaDeRegistro.Location = new System.Drawing.Point(480, 184);
         this.dtpPJFechaDeRegistro.Name = "dtpPJFechaDeRegistro";
         this.dtpPJFechaDeRegistro.Size = new System.Drawing.Size(88, 20);
         this.dtpPJFechaDeRegistro.TabIndex = 28;
         //
         // lblPJFechaDeRegistro
         //
         this.lblPJFechaDeRegistro.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblPJFechaDeRegistro.ForeColor = System.Drawing.Color.Navy;
         this.lblPJFechaDeRegistro.Location = new System.Drawing.Point(336, 184);
         this.lblPJFechaDeRegistro.Name = "lblPJFechaDeRegistro";
         this.lblPJFechaDeRegistro.Size = new System.Drawing.Size(104, 16);
         this.lblPJFechaDeRegistro.TabIndex = 27;
         this.lblPJFechaDeRegistro.Text = "Fecha de Registro";
         //
         // dtpPJFechaConstitucion
         //
         this.dtpPJFechaConstitucion.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.dtpPJFechaConstitucion.CustomFormat = "dd/MM/yyyy";
         this.dtpPJFechaConstitucion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.dtpPJFechaConstitucion.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
         this.dtpPJFechaConstitucion.Location = new System.Drawing.Point(480, 160);
         this.dtpPJFechaConstitucion.Name = "dtpPJFechaConstitucion";
         this.dtpPJFechaConstitucion.Size = new System.Drawing.Size(88, 20);
         this.dtpPJFechaConstitucion.TabIndex = 24;
         //
         // lblPJFechaConstitucion
         //
         this.lblPJFechaConstitucion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblPJFechaConstitucion.ForeColor = System.Drawing.Color.Navy;
         this.lblPJFechaConstitucion.Location = new System.Drawing.Point(336, 160);
         this.lblPJFechaConstitucion.Name = "lblPJFechaConstitucion";
         this.lblPJFechaConstitucion.Size = new System.Drawing.Size(120, 16);
         this.lblPJFechaConstitucion.TabIndex = 23;
         this.lblPJFechaConstitucion.Text = "Fecha de Constitución";
         //
         // dtpPJFechaInicActividad
         //
         this.dtpPJFechaInicActividad.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.dtpPJFechaInicActividad.CustomFormat = "dd/MM/yyyy";
         this.dtpPJFechaInicActividad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.dtpPJFechaInicActividad.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
         this.dtpPJFechaInicActividad.Location = new System.Drawing.Point(168, 160);
         this.dtpPJFechaInicActividad.Name = "dtpPJFechaInicActividad";
         this.dtpPJFechaInicActividad.Size = new System.Drawing.Size(88, 20);
         this.dtpPJFechaInicActividad.TabIndex = 22;
         //
         // lblPJFechaInicActividad
         //
         this.lblPJFechaInicActividad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblPJFechaInicActividad.ForeColor = System.Drawing.Color.Navy;
         this.lblPJFechaInicActividad.Location = new System.Drawing.Point(24, 160);
         this.lblPJFechaInicActividad.Name = "lblPJFechaInicActividad";
         this.lblPJFechaInicActividad.Size = new System.Drawing.Size(128, 16);
         this.lblPJFechaInicActividad.TabIndex = 21;
         this.lblPJFechaInicActividad.Text = "Fecha Inicio Actividades";
         //
         // cmbPJTipoDeSociedad
         //
         this.cmbPJTipoDeSociedad.Location = new System.Drawing.Point(168, 128);
         this.cmbPJTipoDeSociedad.Name = "cmbPJTipoDeSociedad";
         this.cmbPJTipoDeSociedad.Size = new System.Drawing.Size(184, 21);
         this.cmbPJTipoDeSociedad.TabIndex = 19;
         //
         // lblPJTipoDeSociedad
         //
         this.lblPJTipoDeSociedad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblPJTipoDeSociedad.ForeColor = System.Drawing.Color.Navy;
         this.lblPJTipoDeSociedad.Location = new System.Drawing.Point(24, 128);
         this.lblPJTipoDeSociedad.Name = "lblPJTipoDeSociedad";
         this.lblPJTipoDeSociedad.Size = new System.Drawing.Size(128, 16);
         this.lblPJTipoDeSociedad.TabIndex = 18;
         this.lblPJTipoDeSociedad.Text = "Tipo de Sociedad";
         //
         // chkPNCasadoSN
         //
         this.chkPNCasadoSN.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.chkPNCasadoSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.chkPNCasadoSN.ForeColor = System.Drawing.Color.Navy;
         this.chkPNCasadoSN.Location = new System.Drawing.Point(24, 96);
         this.chkPNCasadoSN.Name = "chkPNCasadoSN";
         this.chkPNCasadoSN.Size = new System.Drawing.Size(160, 16);
         this.chkPNCasadoSN.TabIndex = 14;
         this.chkPNCasadoSN.Text = "Casado?";
         //
         // dtpPNFechaDeNacimiento
         //
         this.dtpPNFechaDeNacimiento.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.dtpPNFechaDeNacimiento.CustomFormat = "dd/MM/yyyy";
         this.dtpPNFechaDeNacimiento.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.dtpPNFechaDeNacimiento.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
         this.dtpPNFechaDeNacimiento.Location = new System.Drawing.Point(352, 92);
         this.dtpPNFechaDeNacimiento.Name = "dtpPNFechaDeNacimiento";
         this.dtpPNFechaDeNacimiento.Size = new System.Drawing.Size(88, 20);
         this.dtpPNFechaDeNacimiento.TabIndex = 16;
         //
         // lblPNFechaDeNacimiento
         //
         this.lblPNFechaDeNacimiento.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblPNFechaDeNacimiento.ForeColor = System.Drawing.Color.Navy;
         this.lblPNFechaDeNacimiento.Location = new System.Drawing.Point(240, 96);
         this.lblPNFechaDeNacimiento.Name = "lblPNFechaDeNacimiento";
         this.lblPNFechaDeNacimiento.Size = new System.Drawing.Size(112, 16);
         this.lblPNFechaDeNacimiento.TabIndex = 15;
         this.lblPNFechaDeNacimiento.Text = "Fecha de Nacimiento";
         //
         // txtPNNumeroDePasaporte
         //
         this.txtPNNumeroDePasaporte.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.txtPNNumeroDePasaporte.Location = new System.Drawing.Point(568, 64);
         this.txtPNNumeroDePasaporte.MaxLength = 15;
         this.txtPNNumeroDePasaporte.Name = "txtPNNumeroDePasaporte";
         this.txtPNNumeroDePasaporte.Size = new System.Drawing.Size(128, 20);
         this.txtPNNumeroDePasaporte.TabIndex = 12;
         //
         // lblPNNumeroDePasaporte
         //
         this.lblPNNumeroDePasaporte.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblPNNumeroDePasaporte.ForeColor = System.Drawing.Color.Navy;
         this.lblPNNumeroDePasaporte.Location = new System.Drawing.Point(472, 64);
         this.lblPNNumeroDePasaporte.Name = "lblPNNumeroDePasaporte";
         this.lblPNNumeroDePasaporte.Size = new System.Drawing.Size(96, 16);
         this.lblPNNumeroDePasaporte.TabIndex = 11;
         this.lblPNNumeroDePasaporte.Text = "Nº de Pasaporte";
         //
         // chkPNResidente
         //
         this.chkPNResidente.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.chkPNResidente.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.chkPNResidente.ForeColor = System.Drawing.Color.Navy;
         this.chkPNResidente.Location = new System.Drawing.Point(24, 80);
         this.chkPNResidente.Name = "chkPNResidente";
         this.chkPNResidente.Size = new System.Drawing.Size(160, 16);
         this.chkPNResidente.TabIndex = 13;
         this.chkPNResidente.Text = "Residenciado en el País?";
         //
         // txtPNCedulaDeIdentidad
         //
         this.txtPNCedulaDeIdentidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.txtPNCedulaDeIdentidad.Location = new System.Drawing.Point(352, 64);
         this.txtPNCedulaDeIdentidad.MaxLength = 8;
         this.txtPNCedulaDeIdentidad.Name = "txtPNCedulaDeIdentidad";
         this.txtPNCedulaDeIdentidad.Size = new System.Drawing.Size(104, 20);
         this.txtPNCedulaDeIdentidad.TabIndex = 10;
         //
         // lblPNCedulaDeIdentidad
         //
         this.lblPNCedulaDeIdentidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblPNCedulaDeIdentidad.ForeColor = System.Drawing.Color.Navy;
         this.lblPNCedulaDeIdentidad.Location = new System.Drawing.Point(240, 64);
         this.lblPNCedulaDeIdentidad.Name = "lblPNCedulaDeIdentidad";
         this.lblPNCedulaDeIdentidad.Size = new System.Drawing.Size(112, 20);
         this.lblPNCedulaDeIdentidad.TabIndex = 9;
         this.lblPNCedulaDeIdentidad.Text = "Cédula de Identidad";
         //
         // chkPNVenezolano
         //
         this.chkPNVenezolano.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.chkPNVenezolano.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.chkPNVenezolano.ForeColor = System.Drawing.Color.Navy;
         this.chkPNVenezolano.Location = new System.Drawing.Point(24, 64);
         this.chkPNVenezolano.Name = "chkPNVenezolano";
         this.chkPNVenezolano.Size = new System.Drawing.Size(160, 16);
         this.chkPNVenezolano.TabIndex = 8;
         this.chkPNVenezolano.Text = "Venezolano?";
         //
         // txtNoRif3
         //
         this.txtNoRif3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.txtNoRif3.Location = new System.Drawing.Point(552, 24);
         this.txtNoRif3.MaxLength = 10;
         this.txtNoRif3.Name = "txtNoRif3";
         this.txtNoRif3.Size = new System.Drawing.Size(104, 20);
         this.txtNoRif3.TabIndex = 6;
         //
         // lblNoRif3
         //
         this.lblNoRif3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblNoRif3.ForeColor = System.Drawing.Color.Navy;
         this.lblNoRif3.Location = new System.Drawing.Point(472, 24);
         this.lblNoRif3.Name = "lblNoRif3";
         this.lblNoRif3.Size = new System.Drawing.Size(96, 16);
         this.lblNoRif3.TabIndex = 5;
         this.lblNoRif3.Text = "Nº RIF";
         //
         // txtNoRif2
         //
         this.txtNoRif2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.txtNoRif2.Location = new System.Drawing.Point(336, 24);
         this.txtNoRif2.MaxLength = 10;
         this.txtNoRif2.Name = "txtNoRif2";
         this.txtNoRif2.Size = new System.Drawing.Size(104, 20);
         this.txtNoRif2.TabIndex = 4;
         //
         // lblNoRif2
         //
         this.lblNoRif2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblNoRif2.ForeColor = System.Drawing.Color.Navy;
         this.lblNoRif2.Location = new System.Drawing.Point(240, 24);
         this.lblNoRif2.Name = "lblNoRif2";
         this.lblNoRif2.Size = new System.Drawing.Size(112, 16);
         this.lblNoRif2.TabIndex = 3;
         this.lblNoRif2.Text = "Nº RIF";
         //
         // txtNoRif1
         //
         this.txtNoRif1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.txtNoRif1.Location = new System.Drawing.Point(104, 24);
         this.txtNoRif1.MaxLength = 10;
         this.txtNoRif1.Name = "txtNoRif1";
         this.txtNoRif1.Size = new System.Drawing.Size(104, 20);
         this.txtNoRif1.TabIndex = 2;
         //
         // lblNoRif1
         //
         this.lblNoRif1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblNoRif1.ForeColor = System.Drawing.Color.Navy;
         this.lblNoRif1.Location = new System.Drawing.Point(24, 24);
         this.lblNoRif1.Name = "lblNoRif1";
         this.lblNoRif1.Size = new System.Drawing.Size(56, 16);
         this.lblNoRif1.TabIndex = 1;
         this.lblNoRif1.Text = "Nº RIF";
         //
         // tbpSeccionICE
         //
         this.tbpSeccionICE.BackColor = System.Drawing.Color.WhiteSmoke;
         this.tbpSeccionICE.Controls.Add(this.lblTituloSeccionICE2);
         this.tbpSeccionICE.Controls.Add(this.lblTituloSeccionICE1);
         this.tbpSeccionICE.Controls.Add(this.txtCapitalDespuesDelAjuste);
         this.tbpSeccionICE.Controls.Add(this.lblCapitalDespuesDelAjuste);
         this.tbpSeccionICE.Controls.Add(this.txtCapitalAntesDelAjuste);
         this.tbpSeccionICE.Controls.Add(this.lblCapitalAntesDelAjuste);
         this.tbpSeccionICE.Controls.Add(this.txtCantidadAccionistas);
         this.tbpSeccionICE.Controls.Add(this.lblCantidadAccionistas);
         this.tbpSeccionICE.Controls.Add(this.txtNoAccionesComunes);
         this.tbpSeccionICE.Controls.Add(this.lblNoAccionesComunes);
         this.tbpSeccionICE.Controls.Add(this.txtCapitalPagado);
         this.tbpSeccionICE.Controls.Add(this.lblCapitalPagado);
         this.tbpSeccionICE.Controls.Add(this.txtNoAccionesPreferente);
         this.tbpSeccionICE.Controls.Add(this.lblNoAccionesPreferente);
         this.tbpSeccionICE.Controls.Add(this.txtCapitalSuscrito);
         this.tbpSeccionICE.Controls.Add(this.lblCapitalSuscrito);
         this.tbpSeccionICE.Controls.Add(this.txtActividadSecundaria);
         this.tbpSeccionICE.Controls.Add(this.lblActividadSecundaria);
         this.tbpSeccionICE.Controls.Add(this.txtCodigoCiiu2);
         this.tbpSeccionICE.Controls.Add(this.lblCodigoCiiu2);
         this.tbpSeccionICE.Controls.Add(this.txtActividadPrincipal);
         this.tbpSeccionICE.Controls.Add(this.lblActividadPrincipal);
         this.tbpSeccionICE.Controls.Add(this.txtCodigoCiiu1);
         this.tbpSeccionICE.Controls.Add(this.lblCodigoCiiu1);
         this.tbpSeccionICE.Controls.Add(this.chkAgentePerceptorSN);
         this.tbpSeccionICE.Controls.Add(this.chkAgenteDeRetencionSN);
         this.tbpSeccionICE.Controls.Add(this.chkTANacionalidad);
         this.tbpSeccionICE.Controls.Add(this.cmbEfectuaOperacionesComo);
         this.tbpSeccionICE.Controls.Add(this.lblEfectuaOperacionesComo);
         this.tbpSeccionICE.Controls.Add(this.cmbRealizaActComercialComo);
         this.tbpSeccionICE.Controls.Add(this.lblRealizaActComercialComo);
         this.tbpSeccionICE.Controls.Add(this.cmbTipoDeActividad);
         this.tbpSeccionICE.Controls.Add(this.lblTipoDeActividad);
         this.tbpSeccionICE.Location = new System.Drawing.Point(4, 22);
         this.tbpSeccionICE.Name = "tbpSeccionICE";
         this.tbpSeccionICE.Size = new System.Drawing.Size(720, 254);
         this.tbpSeccionICE.TabIndex = 4;
         this.tbpSeccionICE.Text = "Inf. Comp. (E - F)";
         //
         // lblTituloSeccionICE2
         //
         this.lblTituloSeccionICE2.AutoSize = true;
         this.lblTituloSeccionICE2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblTituloSeccionICE2.ForeColor = System.Drawing.Color.Sienna;
         this.lblTituloSeccionICE2.Location = new System.Drawing.Point(8, 136);
         this.lblTituloSeccionICE2.Name = "lblTituloSeccionICE2";
         this.lblTituloSeccionICE2.Size = new System.Drawing.Size(104, 13);
         this.lblTituloSeccionICE2.TabIndex = 18;
         this.lblTituloSeccionICE2.Text = "F. CAPITAL SOCIAL";
         //
         // lblTituloSeccionICE1
         //
         this.lblTituloSeccionICE1.AutoSize = true;
         this.lblTituloSeccionICE1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblTituloSeccionICE1.ForeColor = System.Drawing.Color.Sienna;
         this.lblTituloSeccionICE1.Location = new System.Drawing.Point(8, 8);
         this.lblTituloSeccionICE1.Name = "lblTituloSeccionICE1";
         this.lblTituloSeccionICE1.Size = new System.Drawing.Size(301, 13);
         this.lblTituloSeccionICE1.TabIndex = 0;
         this.lblTituloSeccionICE1.Text = "E. TIPO DE ACTIVIDAD (PERSONA NATURAL O JURIDICA)";
         //
         // txtCapitalDespuesDelAjuste
         //
         this.txtCapitalDespuesDelAjuste.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.txtCapitalDespuesDelAjuste.Location = new System.Drawing.Point(512, 224);
         this.txtCapitalDespuesDelAjuste.MaxLength = 20;
         this.txtCapitalDespuesDelAjuste.Name = "txtCapitalDespuesDelAjuste";
         this.txtCapitalDespuesDelAjuste.Size = new System.Drawing.Size(184, 20);
         this.txtCapitalDespuesDelAjuste.TabIndex = 32;
         this.txtCapitalDespuesDelAjuste.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         //
         // lblCapitalDespuesDelAjuste
         //
         this.lblCapitalDespuesDelAjuste.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblCapitalDespuesDelAjuste.ForeColor = System.Drawing.Color.Navy;
         this.lblCapitalDespuesDelAjuste.Location = new System.Drawing.Point(368, 224);
         this.lblCapitalDespuesDelAjuste.Name = "lblCapitalDespuesDelAjuste";
         this.lblCapitalDespuesDelAjuste.Size = new System.Drawing.Size(144, 16);
         this.lblCapitalDespuesDelAjuste.TabIndex = 31;
         this.lblCapitalDespuesDelAjuste.Text = "Capital Después del Ajuste";
         //
         // txtCapitalAntesDelAjuste
         //
         this.txtCapitalAntesDelAjuste.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.txtCapitalAntesDelAjuste.Location = new System.Drawing.Point(168, 224);
         this.txtCapitalAntesDelAjuste.MaxLength = 20;
         this.txtCapitalAntesDelAjuste.Name = "txtCapitalAntesDelAjuste";
         this.txtCapitalAntesDelAjuste.Size = new System.Drawing.Size(184, 20);
         this.txtCapitalAntesDelAjuste.TabIndex = 30;
         this.txtCapitalAntesDelAjuste.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         //
         // lblCapitalAntesDelAjuste
         //
         this.lblCapitalAntesDelAjuste.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblCapitalAntesDelAjuste.ForeColor = System.Drawing.Color.Navy;
         this.lblCapitalAntesDelAjuste.Location = new System.Drawing.Point(24, 224);
         this.lblCapitalAntesDelAjuste.Name = "lblCapitalAntesDelAjuste";
         this.lblCapitalAntesDelAjuste.Size = new System.Drawing.Size(152, 16);
         this.lblCapitalAntesDelAjuste.TabIndex = 29;
         this.lblCapitalAntesDelAjuste.Text = "Capital Antes del Ajuste";
         //
         // txtCantidadAccionistas
         //
         this.txtCantidadAccionistas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.txtCantidadAccionistas.Location = new System.Drawing.Point(168, 200);
         this.txtCantidadAccionistas.MaxLength = 10;
         this.txtCantidadAccionistas.Name = "txtCantidadAccionistas";
         this.txtCantidadAccionistas.Size = new System.Drawing.Size(184, 20);
         this.txtCantidadAccionistas.TabIndex = 28;
         this.txtCantidadAccionistas.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         //
         // lblCantidadAccionistas
         //
         this.lblCantidadAccionistas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblCantidadAccionistas.ForeColor = System.Drawing.Color.Navy;
         this.lblCantidadAccionistas.Location = new System.Drawing.Point(24, 200);
         this.lblCantidadAccionistas.Name = "lblCantidadAccionistas";
         this.lblCantidadAccionistas.Size = new System.Drawing.Size(152, 16);
         this.lblCantidadAccionistas.TabIndex = 27;
         this.lblCantidadAccionistas.Text = "Accionistas (Cantidad)";
         //
         // txtNoAccionesComunes
         //
         this.txtNoAccionesComunes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.txtNoAccionesComunes.Location = new System.Drawing.Point(512, 176);
         this.txtNoAccionesComunes.MaxLength = 10;
         this.txtNoAccionesComunes.Name = "txtNoAccionesComunes";
         this.txtNoAccionesComunes.Size = new System.Drawing.Size(184, 20);
         this.txtNoAccionesComunes.TabIndex = 26;
         this.txtNoAccionesComunes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         //
         // lblNoAccionesComunes
         //
         this.lblNoAccionesComunes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblNoAccionesComunes.ForeColor = System.Drawing.Color.Navy;
         this.lblNoAccionesComunes.Location = new System.Drawing.Point(368, 176);
         this.lblNoAccionesComunes.Name = "lblNoAccionesComunes";
         this.lblNoAccionesComunes.Size = new System.Drawing.Size(144, 16);
         this.lblNoAccionesComunes.TabIndex = 25;
         this.lblNoAccionesComunes.Text = "Nº Acciones Comunes";
         //
         // txtCapitalPagado
         //
         this.txtCapitalPagado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.txtCapitalPagado.Location = new System.Drawing.Point(168, 176);
         this.txtCapitalPagado.MaxLength = 20;
         this.txtCapitalPagado.Name = "txtCapitalPagado";
         this.txtCapitalPagado.Size = new System.Drawing.Size(184, 20);
         this.txtCapitalPagado.TabIndex = 24;
         this.txtCapitalPagado.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         //
         // lblCapitalPagado
         //
         this.lblCapitalPagado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblCapitalPagado.ForeColor = System.Drawing.Color.Navy;
         this.lblCapitalPagado.Location = new System.Drawing.Point(24, 176);
         this.lblCapitalPagado.Name = "lblCapitalPagado";
         this.lblCapitalPagado.Size = new System.Drawing.Size(152, 16);
         this.lblCapitalPagado.TabIndex = 23;
         this.lblCapitalPagado.Text = "Capital Pagado";
         //
         // txtNoAccionesPreferente
         //
         this.txtNoAccionesPreferente.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.txtNoAccionesPreferente.Location = new System.Drawing.Point(512, 152);
         this.txtNoAccionesPreferente.MaxLength = 10;
         this.txtNoAccionesPreferente.Name = "txtNoAccionesPreferente";
         this.txtNoAccionesPreferente.Size = new System.Drawing.Size(184, 20);
         this.txtNoAccionesPreferente.TabIndex = 22;
         this.txtNoAccionesPreferente.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         //
         // lblNoAccionesPreferente
         //
         this.lblNoAccionesPreferente.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblNoAccionesPreferente.ForeColor = System.Drawing.Color.Navy;
         this.lblNoAccionesPreferente.Location = new System.Drawing.Point(368, 152);
         this.lblNoAccionesPreferente.Name = "lblNoAccionesPreferente";
         this.lblNoAccionesPreferente.Size = new System.Drawing.Size(144, 16);
         this.lblNoAccionesPreferente.TabIndex = 21;
         this.lblNoAccionesPreferente.Text = "Nº Acciones Preferentes";
         //
         // txtCapitalSuscrito
         //
         this.txtCapitalSuscrito.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.txtCapitalSuscrito.Location = new System.Drawing.Point(168, 152);
         this.txtCapitalSuscrito.MaxLength = 20;
         this.txtCapitalSuscrito.Name = "txtCapitalSuscrito";
         this.txtCapitalSuscrito.Size = new System.Drawing.Size(184, 20);
         this.txtCapitalSuscrito.TabIndex = 20;
         this.txtCapitalSuscrito.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         //
         // lblCapitalSuscrito
         //
         this.lblCapitalSuscrito.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblCapitalSuscrito.ForeColor = System.Drawing.Color.Navy;
         this.lblCapitalSuscrito.Location = new System.Drawing.Point(24, 152);
         this.lblCapitalSuscrito.Name = "lblCapitalSuscrito";
         this.lblCapitalSuscrito.Size = new System.Drawing.Size(152, 16);
         this.lblCapitalSuscrito.TabIndex = 19;
         this.lblCapitalSuscrito.Text = "Capital Suscrito";
         //
         // txtActividadSecundaria
         //
         this.txtActividadSecundaria.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.txtActividadSecundaria.Location = new System.Drawing.Point(168, 120);
         this.txtActividadSecundaria.MaxLength = 25;
         this.txtActividadSecundaria.Name = "txtActividadSecundaria";
         this.txtActividadSecundaria.Size = new System.Drawing.Size(184, 20);
         this.txtActividadSecundaria.TabIndex = 15;
         //
         // lblActividadSecundaria
         //
         this.lblActividadSecundaria.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblActividadSecundaria.ForeColor = System.Drawing.Color.Navy;
         this.lblActividadSecundaria.Location = new System.Drawing.Point(24, 120);
         this.lblActividadSecundaria.Name = "lblActividadSecundaria";
         this.lblActividadSecundaria.Size = new System.Drawing.Size(120, 16);
         this.lblActividadSecundaria.TabIndex = 14;
         this.lblActividadSecundaria.Text = "Actividad Secundaria";
         //
         // txtCodigoCiiu2
         //
         this.txtCodigoCiiu2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.txtCodigoCiiu2.Location = new System.Drawing.Point(512, 120);
         this.txtCodigoCiiu2.MaxLength = 6;
         this.txtCodigoCiiu2.Name = "txtCodigoCiiu2";
         this.txtCodigoCiiu2.Size = new System.Drawing.Size(80, 20);
         this.txtCodigoCiiu2.TabIndex = 17;
         //
         // lblCodigoCiiu2
         //
         this.lblCodigoCiiu2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblCodigoCiiu2.ForeColor = System.Drawing.Color.Navy;
         this.lblCodigoCiiu2.Location = new System.Drawing.Point(368, 120);
         this.lblCodigoCiiu2.Name = "lblCodigoCiiu2";
         this.lblCodigoCiiu2.Size = new System.Drawing.Size(144, 16);
         this.lblCodigoCiiu2.TabIndex = 16;
         this.lblCodigoCiiu2.Text = "Código CIIU";
         //
         // txtActividadPrincipal
         //
         this.txtActividadPrincipal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.txtActividadPrincipal.Location = new System.Drawing.Point(168, 96);
         this.txtActividadPrincipal.MaxLength = 25;
         this.txtActividadPrincipal.Name = "txtActividadPrincipal";
         this.txtActividadPrincipal.Size = new System.Drawing.Size(184, 20);
         this.txtActividadPrincipal.TabIndex = 11;
         //
         // lblActividadPrincipal
         //
         this.lblActividadPrincipal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblActividadPrincipal.ForeColor = System.Drawing.Color.Navy;
         this.lblActividadPrincipal.Location = new System.Drawing.Point(24, 96);
         this.lblActividadPrincipal.Name = "lblActividadPrincipal";
         this.lblActividadPrincipal.Size = new System.Drawing.Size(120, 16);
         this.lblActividadPrincipal.TabIndex = 10;
         this.lblActividadPrincipal.Text = "Actividad Principal";
         //
         // txtCodigoCiiu1
         //
         this.txtCodigoCiiu1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.txtCodigoCiiu1.Location = new System.Drawing.Point(512, 96);
         this.txtCodigoCiiu1.MaxLength = 6;
         this.txtCodigoCiiu1.Name = "txtCodigoCiiu1";
         this.txtCodigoCiiu1.Size = new System.Drawing.Size(80, 20);
         this.txtCodigoCiiu1.TabIndex = 13;
         //
         // lblCodigoCiiu1
         //
         this.lblCodigoCiiu1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblCodigoCiiu1.ForeColor = System.Drawing.Color.Navy;
         this.lblCodigoCiiu1.Location = new System.Drawing.Point(368, 96);
         this.lblCodigoCiiu1.Name = "lblCodigoCiiu1";
         this.lblCodigoCiiu1.Size = new System.Drawing.Size(144, 16);
         this.lblCodigoCiiu1.TabIndex = 12;
         this.lblCodigoCiiu1.Text = "Código CIIU";
         //
         // chkAgentePerceptorSN
         //
         this.chkAgentePerceptorSN.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.chkAgentePerceptorSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.chkAgentePerceptorSN.ForeColor = System.Drawing.Color.Navy;
         this.chkAgentePerceptorSN.Location = new System.Drawing.Point(344, 72);
         this.chkAgentePerceptorSN.Name = "chkAgentePerceptorSN";
         this.chkAgentePerceptorSN.Size = new System.Drawing.Size(120, 16);
         this.chkAgentePerceptorSN.TabIndex = 9;
         this.chkAgentePerceptorSN.Text = "Agente Perceptor?";
         //
         // chkAgenteDeRetencionSN
         //
         this.chkAgenteDeRetencionSN.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.chkAgenteDeRetencionSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.chkAgenteDeRetencionSN.ForeColor = System.Drawing.Color.Navy;
         this.chkAgenteDeRetencionSN.Location = new System.Drawing.Point(168, 72);
         this.chkAgenteDeRetencionSN.Name = "chkAgenteDeRetencionSN";
         this.chkAgenteDeRetencionSN.Size = new System.Drawing.Size(144, 16);
         this.chkAgenteDeRetencionSN.TabIndex = 8;
         this.chkAgenteDeRetencionSN.Text = "Agente de Retención?";
         //
         // chkTANacionalidad
         //
         this.chkTANacionalidad.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.chkTANacionalidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.chkTANacionalidad.ForeColor = System.Drawing.Color.Navy;
         this.chkTANacionalidad.Location = new System.Drawing.Point(24, 72);
         this.chkTANacionalidad.Name = "chkTANacionalidad";
         this.chkTANacionalidad.Size = new System.Drawing.Size(120, 16);
         this.chkTANacionalidad.TabIndex = 7;
         this.chkTANacionalidad.Text = "Nac. Venezonala?";
         //
         // cmbEfectuaOperacionesComo
         //
         this.cmbEfectuaOperacionesComo.Location = new System.Drawing.Point(512, 48);
         this.cmbEfectuaOperacionesComo.Name = "cmbEfectuaOperacionesComo";
         this.cmbEfectuaOperacionesComo.Size = new System.Drawing.Size(184, 21);
         this.cmbEfectuaOperacionesComo.TabIndex = 6;
         //
         // lblEfectuaOperacionesComo
         //
         this.lblEfectuaOperacionesComo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblEfectuaOperacionesComo.ForeColor = System.Drawing.Color.Navy;
         this.lblEfectuaOperacionesComo.Location = new System.Drawing.Point(368, 48);
         this.lblEfectuaOperacionesComo.Name = "lblEfectuaOperacionesComo";
         this.lblEfectuaOperacionesComo.Size = new System.Drawing.Size(144, 16);
         this.lblEfectuaOperacionesComo.TabIndex = 5;
         this.lblEfectuaOperacionesComo.Text = "Efectúa Operaciones como";
         //
         // cmbRealizaActComercialComo
         //
         this.cmbRealizaActComercialComo.Location = new System.Drawing.Point(168, 48);
         this.cmbRealizaActComercialComo.Name = "cmbRealizaActComercialComo";
         this.cmbRealizaActComercialComo.Size = new System.Drawing.Size(184, 21);
         this.cmbRealizaActComercialComo.TabIndex = 4;
         //
         // lblRealizaActComercialComo
         //
         this.lblRealizaActComercialComo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblRealizaActComercialComo.ForeColor = System.Drawing.Color.Navy;
         this.lblRealizaActComercialComo.Location = new System.Drawing.Point(24, 48);
         this.lblRealizaActComercialComo.Name = "lblRealizaActComercialComo";
         this.lblRealizaActComercialComo.Size = new System.Drawing.Size(160, 16);
         this.lblRealizaActComercialComo.TabIndex = 3;
         this.lblRealizaActComercialComo.Text = "Realiza Act. Comercial como";
         //
         // cmbTipoDeActividad
         //
         this.cmbTipoDeActividad.Location = new System.Drawing.Point(168, 24);
         this.cmbTipoDeActividad.Name = "cmbTipoDeActividad";
         this.cmbTipoDeActividad.Size = new System.Drawing.Size(184, 21);
         this.cmbTipoDeActividad.TabIndex = 2;
         //
         // lblTipoDeActividad
         //
         this.lblTipoDeActividad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblTipoDeActividad.ForeColor = System.Drawing.Color.Navy;
         this.lblTipoDeActividad.Location = new System.Drawing.Point(24, 24);
         this.lblTipoDeActividad.Name = "lblTipoDeActividad";
         this.lblTipoDeActividad.Size = new System.Drawing.Size(96, 16);
         this.lblTipoDeActividad.TabIndex = 1;
         this.lblTipoDeActividad.Text = "Tipo de Actividad";
         //
         // tbpSeccionICG
         //
         this.tbpSeccionICG.BackColor = System.Drawing.Color.WhiteSmoke;
         this.tbpSeccionICG.Controls.Add(this.gcuSeccionICG);
         this.tbpSeccionICG.Location = new System.Drawing.Point(4, 22);
         this.tbpSeccionICG.Name = "tbpSeccionICG";
         this.tbpSeccionICG.Size = new System.Drawing.Size(720, 254);
         this.tbpSeccionICG.TabIndex = 5;
         this.tbpSeccionICG.Text = "Inf. Comp. (G)";
         //
         // gcuSeccionICG
         //
         this.gcuSeccionICG.Location = new System.Drawing.Point(8, 8);
         this.gcuSeccionICG.Name = "gcuSeccionICG";
         this.gcuSeccionICG.SmartSizeBox = false;
         this.gcuSeccionICG.Size = new System.Drawing.Size(696, 240);
         this.gcuSeccionICG.TabIndex = 0;
         this.gcuSeccionICG.Text = "gcuSeccionICG";
         //
         // tbpSeccionICH
         //
         this.tbpSeccionICH.BackColor = System.Drawing.Color.WhiteSmoke;
         this.tbpSeccionICH.Controls.Add(this.gcuSeccionICH);
         this.tbpSeccionICH.Location = new System.Drawing.Point(4, 22);
         this.tbpSeccionICH.Name = "tbpSeccionICH";
         this.tbpSeccionICH.Size = new System.Drawing.Size(720, 254);
         this.tbpSeccionICH.TabIndex = 6;
         this.tbpSeccionICH.Text = "Inf. Comp. (H)";
         //
         // gcuSeccionICH
         //
         this.gcuSeccionICH.Location = new System.Drawing.Point(8, 8);
         this.gcuSeccionICH.Name = "gcuSeccionICH";
         this.gcuSeccionICH.SmartSizeBox = false;
         this.gcuSeccionICH.Size = new System.Drawing.Size(696, 240);
         this.gcuSeccionICH.TabIndex = 0;
         this.gcuSeccionICH.Text = "gcuSeccionICH";
         //
         // tbpSeccionICI
         //
         this.tbpSeccionICI.BackColor = System.Drawing.Color.WhiteSmoke;
         this.tbpSeccionICI.Controls.Add(this.lblTituloSeccionICI2);
         this.tbpSeccionICI.Controls.Add(this.lblTituloSeccionICI1);
         this.tbpSeccionICI.Controls.Add(this.txtOTelefono2);
         this.tbpSeccionICI.Controls.Add(this.lblOTelefono2);
         this.tbpSeccionICI.Controls.Add(this.txtOCodigoPostal2);
         this.tbpSeccionICI.Controls.Add(this.lblOCodigoPostal2);
         this.tbpSeccionICI.Controls.Add(this.txtODireccion2);
         this.tbpSeccionICI.Controls.Add(this.lblODireccion2);
         this.tbpSeccionICI.Controls.Add(this.txtODenominacion2);
         this.tbpSeccionICI.Controls.Add(this.lblODenominacion2);
         this.tbpSeccionICI.Controls.Add(this.txtOTelefono1);
         this.tbpSeccionICI.Controls.Add(this.lblOTelefono1);
         this.tbpSeccionICI.Controls.Add(this.txtOCodigoPostal1);
         this.tbpSeccionICI.Controls.Add(this.lblOCodigoPostal1);
         this.tbpSeccionICI.Controls.Add(this.txtODireccion1);
         this.tbpSeccionICI.Controls.Add(this.lblODireccion1);
         this.tbpSeccionICI.Controls.Add(this.txtODenominacion1);
         this.tbpSeccionICI.Controls.Add(this.lblODenominacion1);
         this.tbpSeccionICI.Location = new System.Drawing.Point(4, 22);
         this.tbpSeccionICI.Name = "tbpSeccionICI";
         this.tbpSeccionICI.Size = new System.Drawing.Size(720, 254);
         this.tbpSeccionICI.TabIndex = 7;
         this.tbpSeccionICI.Text = "Inf. Comp. (I)";
         //
         // lblTituloSeccionICI2
         //
         this.lblTituloSeccionICI2.AutoSize = true;
         this.lblTituloSeccionICI2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblTituloSeccionICI2.ForeColor = System.Drawing.Color.Sienna;
         this.lblTituloSeccionICI2.Location = new System.Drawing.Point(16, 224);
         this.lblTituloSeccionICI2.Name = "lblTituloSeccionICI2";
         this.lblTituloSeccionICI2.Size = new System.Drawing.Size(474, 13);
         this.lblTituloSeccionICI2.TabIndex = 17;
         this.lblTituloSeccionICI2.Text = "En caso de tener otros establecimientos, anexe relación conservando la misma secuencia de datos";
         //
         // lblTituloSeccionICI1
         //
         this.lblTituloSeccionICI1.AutoSize = true;
         this.lblTituloSeccionICI1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblTituloSeccionICI1.ForeColor = System.Drawing.Color.Sienna;
         this.lblTituloSeccionICI1.Location = new System.Drawing.Point(8, 8);
         this.lblTituloSeccionICI1.Name = "lblTituloSeccionICI1";
         this.lblTituloSeccionICI1.Size = new System.Drawing.Size(266, 13);
         this.lblTituloSeccionICI1.TabIndex = 0;
         this.lblTituloSeccionICI1.Text = "I. OTROS ESTABLECIMIENTOS DE SU PROPIEDAD";
         //
         // txtOTelefono2
         //
         this.txtOTelefono2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.txtOTelefono2.Location = new System.Drawing.Point(160, 192);
         this.txtOTelefono2.MaxLength = 18;
         this.txtOTelefono2.Name = "txtOTelefono2";
         this.txtOTelefono2.Size = new System.Drawing.Size(184, 20);
         this.txtOTelefono2.TabIndex = 16;
         //
         // lblOTelefono2
         //
         this.lblOTelefono2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblOTelefono2.ForeColor = System.Drawing.Color.Navy;
         this.lblOTelefono2.Location = new System.Drawing.Point(24, 192);
         this.lblOTelefono2.Name = "lblOTelefono2";
         this.lblOTelefono2.Size = new System.Drawing.Size(144, 16);
         this.lblOTelefono2.TabIndex = 15;
         this.lblOTelefono2.Text = "Teléfono (Cod-Nº-Ext)";
         //
         // txtOCodigoPostal2
         //
         this.txtOCodigoPostal2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.txtOCodigoPostal2.Location = new System.Drawing.Point(160, 168);
         this.txtOCodigoPostal2.MaxLength = 6;
         this.txtOCodigoPostal2.Name = "txtOCodigoPostal2";
         this.txtOCodigoPostal2.Size = new System.Drawing.Size(80, 20);
         this.txtOCodigoPostal2.TabIndex = 14;
         //
         // lblOCodigoPostal2
         //
         this.lblOCodigoPostal2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblOCodigoPostal2.ForeColor = System.Drawing.Color.Navy;
         this.lblOCodigoPostal2.Location = new System.Drawing.Point(24, 168);
         this.lblOCodigoPostal2.Name = "lblOCodigoPostal2";
         this.lblOCodigoPostal2.Size = new System.Drawing.Size(144, 16);
         this.lblOCodigoPostal2.TabIndex = 13;
         this.lblOCodigoPostal2.Text = "Código Postal";
         //
         // txtODireccion2
         //
         this.txtODireccion2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.txtODireccion2.Location = new System.Drawing.Point(160, 144);
         this.txtODireccion2.MaxLength = 39;
         this.txtODireccion2.Name = "txtODireccion2";
         this.txtODireccion2.Size = new System.Drawing.Size(288, 20);
         this.txtODireccion2.TabIndex = 12;
         //
         // lblODireccion2
         //
         this.lblODireccion2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblODireccion2.ForeColor = System.Drawing.Color.Navy;
         this.lblODireccion2.Location = new System.Drawing.Point(24, 144);
         this.lblODireccion2.Name = "lblODireccion2";
         this.lblODireccion2.Size = new System.Drawing.Size(144, 16);
         this.lblODireccion2.TabIndex = 11;
         this.lblODireccion2.Text = "Dirección";
         //
         // txtODenominacion2
         //
         this.txtODenominacion2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.txtODenominacion2.Location = new System.Drawing.Point(160, 120);
         this.txtODenominacion2.MaxLength = 50;
         this.txtODenominacion2.Name = "txtODenominacion2";
         this.txtODenominacion2.Size = new System.Drawing.Size(488, 20);
         this.txtODenominacion2.TabIndex = 10;
         //
         // lblODenominacion2
         //
         this.lblODenominacion2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblODenominacion2.ForeColor = System.Drawing.Color.Navy;
         this.lblODenominacion2.Location = new System.Drawing.Point(24, 120);
         this.lblODenominacion2.Name = "lblODenominacion2";
         this.lblODenominacion2.Size = new System.Drawing.Size(144, 16);
         this.lblODenominacion2.TabIndex = 9;
         this.lblODenominacion2.Text = "Denominación Comercial";
         //
         // txtOTelefono1
         //
         this.txtOTelefono1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.txtOTelefono1.Location = new System.Drawing.Point(160, 96);
         this.txtOTelefono1.MaxLength = 18;
         this.txtOTelefono1.Name = "txtOTelefono1";
         this.txtOTelefono1.Size = new System.Drawing.Size(184, 20);
         this.txtOTelefono1.TabIndex = 8;
         //
         // lblOTelefono1
         //
         this.lblOTelefono1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblOTelefono1.ForeColor = System.Drawing.Color.Navy;
         this.lblOTelefono1.Location = new System.Drawing.Point(24, 96);
         this.lblOTelefono1.Name = "lblOTelefono1";
         this.lblOTelefono1.Size = new System.Drawing.Size(144, 16);
         this.lblOTelefono1.TabIndex = 7;
         this.lblOTelefono1.Text = "Teléfono (Cod-Nº-Ext)";
         //
         // txtOCodigoPostal1
         //
         this.txtOCodigoPostal1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.txtOCodigoPostal1.Location = new System.Drawing.Point(160, 72);
         this.txtOCodigoPostal1.MaxLength = 6;
         this.txtOCodigoPostal1.Name = "txtOCodigoPostal1";
         this.txtOCodigoPostal1.Size = new System.Drawing.Size(80, 20);
         this.txtOCodigoPostal1.TabIndex = 6;
         //
         // lblOCodigoPostal1
         //
         this.lblOCodigoPostal1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblOCodigoPostal1.ForeColor = System.Drawing.Color.Navy;
         this.lblOCodigoPostal1.Location = new System.Drawing.Point(24, 72);
         this.lblOCodigoPostal1.Name = "lblOCodigoPostal1";
         this.lblOCodigoPostal1.Size = new System.Drawing.Size(144, 16);
         this.lblOCodigoPostal1.TabIndex = 5;
         this.lblOCodigoPostal1.Text = "Código Postal";
         //
         // txtODireccion1
         //
         this.txtODireccion1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.txtODireccion1.Location = new System.Drawing.Point(160, 48);
         this.txtODireccion1.MaxLength = 39;
         this.txtODireccion1.Name = "txtODireccion1";
         this.txtODireccion1.Size = new System.Drawing.Size(288, 20);
         this.txtODireccion1.TabIndex = 4;
         //
         // lblODireccion1
         //
         this.lblODireccion1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblODireccion1.ForeColor = System.Drawing.Color.Navy;
         this.lblODireccion1.Location = new System.Drawing.Point(24, 48);
         this.lblODireccion1.Name = "lblODireccion1";
         this.lblODireccion1.Size = new System.Drawing.Size(144, 16);
         this.lblODireccion1.TabIndex = 3;
         this.lblODireccion1.Text = "Dirección";
         //
         // txtODenominacion1
         //
         this.txtODenominacion1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.txtODenominacion1.Location = new System.Drawing.Point(160, 24);
         this.txtODenominacion1.MaxLength = 50;
         this.txtODenominacion1.Name = "txtODenominacion1";
         this.txtODenominacion1.Size = new System.Drawing.Size(488, 20);
         this.txtODenominacion1.TabIndex = 2;
         //
         // lblODenominacion1
         //
         this.lblODenominacion1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblODenominacion1.ForeColor = System.Drawing.Color.Navy;
         this.lblODenominacion1.Location = new System.Drawing.Point(24, 24);
         this.lblODenominacion1.Name = "lblODenominacion1";
         this.lblODenominacion1.Size = new System.Drawing.Size(144, 16);
         this.lblODenominacion1.TabIndex = 1;
         this.lblODenominacion1.Text = "Denominación Comercial";
         //
         // lneDatosContribuyente
         //
         this.lneDatosContribuyente.BackColor = System.Drawing.Color.Transparent;
         this.lneDatosContribuyente.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.lneDatosContribuyente.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lneDatosContribuyente.ForeColor = System.Drawing.Color.Firebrick;
         this.lneDatosContribuyente.Location = new System.Drawing.Point(4, 3);
         this.lneDatosContribuyente.Name = "lneDatosContribuyente";
         this.lneDatosContribuyente.Size = new System.Drawing.Size(732, 30);
         this.lneDatosContribuyente.TabIndex = 98;
         this.lneDatosContribuyente.Text = "lneDatosContribuyente";
         this.lneDatosContribuyente.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         //
         // Events of the form's own handlers
         //
         this.cmbTipoDeclaracion.Validating += new System.ComponentModel.CancelEventHandler(this.cmbTipoDeclaracion_Validating);
         this.dtpFechaHasta.Validating += new System.ComponentModel.CancelEventHandler(this.dtpFechaHasta_Validating);
         this.cmbPJTipoDeSociedad.Validating += new System.ComponentModel.CancelEventHandler(this.ComboBoxTextValidating);
         this.cmbTipoDeActividad.Validating += new System.ComponentModel.CancelEventHandler(this.ComboBoxTextValidating);
         this.cmbRealizaActComercialComo.Validating += new System.ComponentModel.CancelEventHandler(this.ComboBoxTextValidating);
         this.cmbEfectuaOperacionesComo.Validating += new System.ComponentModel.CancelEventHandler(this.ComboBoxTextValidating);
         this.gcuSeccionC.CurrentCellAcceptedChanges += new System.ComponentModel.CancelEventHandler(this.GridCurrentCellAcceptedChanges);
         this.gcuSeccionD.CurrentCellAcceptedChanges += new System.ComponentModel.CancelEventHandler(this.GridCurrentCellAcceptedChanges);
         this.gcuSeccionE.CurrentCellAcceptedChanges += new System.ComponentModel.CancelEventHandler(this.GridCurrentCellAcceptedChanges);
         this.gcuSeccionC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gcuSeccionC_KeyDown);
         this.gcuSeccionD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gcuSeccionD_KeyDown);
         this.gcuSeccionE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gcuSeccionE_KeyDown);
         this.gcuSeccionICG.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gcuSeccionICG_KeyDown);
         this.gcuSeccionICH.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gcuSeccionICH_KeyDown);
         //
         // frmRar23Input
         //
         this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
         this.ClientSize = new System.Drawing.Size(738, 426);
         this.Controls.Add(this.lneDatosContribuyente);
         this.Controls.Add(this.tbcRar23);
         this.Controls.Add(this.dtpFechaDeclModificada);
         this.Controls.Add(this.lblFechaDeclModificada);
         this.Controls.Add(this.txtNoDeclModificada);
         this.Controls.Add(this.lblNoDeclModificada);
         this.Controls.Add(this.cmbTipoDeclaracion);
         this.Controls.Add(this.lblTipoDeclaracion);
         this.Controls.Add(this.dtpFechaHasta);
         this.Controls.Add(this.lblFechaHasta);
         this.Name = "frmRar23Input";
         this.Controls.SetChildIndex(this.lblLastModified, 0);
         this.Controls.SetChildIndex(this.txtLastModified, 0);
         this.Controls.SetChildIndex(this.btnPrevious, 0);
         this.Controls.SetChildIndex(this.btnNext, 0);
         this.Controls.SetChildIndex(this.btnStore, 0);
         this.Controls.SetChildIndex(this.btnExit, 0);
         this.Controls.SetChildIndex(this.lblFechaHasta, 0);
         this.Controls.SetChildIndex(this.dtpFechaHasta, 0);
         this.Controls.SetChildIndex(this.lblTipoDeclaracion, 0);
         this.Controls.SetChildIndex(this.cmbTipoDeclaracion, 0);
         this.Controls.SetChildIndex(this.lblNoDeclModificada, 0);
         this.Controls.SetChildIndex(this.txtNoDeclModificada, 0);
         this.Controls.SetChildIndex(this.lblFechaDeclModificada, 0);
         this.Controls.SetChildIndex(this.dtpFechaDeclModificada, 0);
         this.Controls.SetChildIndex(this.tbcRar23, 0);
         this.Controls.SetChildIndex(this.lneDatosContribuyente, 0);
         this.tbcRar23.ResumeLayout(false);
         this.tbpSeccionC.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.gcuSeccionC)).EndInit();
         this.tbpSeccionD.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.gcuSeccionD)).EndInit();
         this.tbpSeccionE.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.gcuSeccionE)).EndInit();
         this.tbpSeccionICA.ResumeLayout(false);
         this.tbpSeccionICA.PerformLayout();
         this.tbpSeccionICE.ResumeLayout(false);
         this.tbpSeccionICE.PerformLayout();
         this.tbpSeccionICG.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.gcuSeccionICG)).EndInit();
         this.tbpSeccionICH.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.gcuSeccionICH)).EndInit();
         this.tbpSeccionICI.ResumeLayout(false);
         this.tbpSeccionICI.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion
      /// <summary>
      /// Delegates to the navigator, so this throws if called before InitLookAndFeelAndSetValues
      /// has set insRar23.
      /// </summary>
      protected override string TableName() {
         return (insRar23.GetTableName());
      }
      protected override string RequiredFields() {
         return ("");
      }
      /// <summary>
      /// Entry point after construction. Returns false and closes the form when an existing record
      /// cannot be used for the requested action; an insert always returns true.
      /// </summary>
      public bool InitLookAndFeelAndSetValues(eAccionSR valAccion, clsRar23Nav valRar23, Form refCallingForm) {
         bool toReturn = true;
         // mAction is stored before InitDefaultValues because the window title, the enabling of
         // dtpFechaHasta and ActivaInputsDeclaracionModificativa all read it.
         mAction = valAccion;
         InitDefaultValues();
         mCallingForm = refCallingForm;
         // An insert starts from a new navigator with empty detail sets and keeps the defaults
         // from ClrFormValues on screen. Every other action binds to the caller's navigator, or to
         // a new one when null is passed, and loads its current row.
         if (mAction == eAccionSR.Insertar) {
            insRar23 = new clsRar23Nav();
            insRar23.InitDetailDataSetForInsert();
         }else {
            if (valRar23 == null) {
               valRar23 = new clsRar23Nav();
            }
            insRar23 = valRar23;
            // mActualRow keeps the navigator's current row index; InitLookAndFeel uses it to
            // enable Previous/Next, and PrevRow/NextRow move it.
            mActualRow = insRar23.CurrentRowIndex(true);
            SetFormValuesFromNavigator();
         }
         // Runs after the record's values are loaded, so the company data it writes into the
         // personal and company fields of tab ICA replaces whatever the record held there.
         // SetNavigatorValuesFromForm then stores those company values on save.
         InitLookAndFeel();
         // CanBeChoosen is asked only for existing records; inserts skip the check.
         if (mAction != eAccionSR.Insertar && !insRar23.CanBeChoosen(mAction)) {
            toReturn = false;
            this.Close();
         }
         return (toReturn);
      }
      /// <summary>
      /// Combos are filled before ClrFormValues so that it can select its default entries in them.
      /// </summary>
      protected override void InitDefaultValues() {
         base.InitDefaultValues();
         this.Text = clsEMenusDelSistema.ToString(eMenusDelSistema.Rar23) + " - " + LibEAccionSR.ToString(mAction);
         new clsETipoDeclaracion().FillComboBox(ref cmbTipoDeclaracion);
         new clsERarTipoDeSociedad().FillComboBox(ref cmbPJTipoDeSociedad);
         new clsETipoDeActividad().FillComboBox(ref cmbTipoDeActividad);
         new clsEActividadComercial().FillComboBox(ref cmbRealizaActComercialComo);
         new clsETipoDeOperacion().FillComboBox(ref cmbEfectuaOperacionesComo);
         ClrFormValues();
         // The closing date can be edited only while inserting; in every other action it stays
         // disabled.
         LibBaseApi.EnableControl(dtpFechaHasta, (mAction==eAccionSR.Insertar));
         // The header text comes from clsCompaniaActual, not from the record.
         OutDatosContribuyente();
         lneDatosContribuyente.ForeColor = LibColor.LabelTitleForeColor();
	   }
      /// <summary>
      /// Previous and Next are enabled from the row's position; on the last row, for example, Next
      /// is disabled. While inserting they are left as the base class set them, and focus goes to
      /// the closing date instead of the declaration type.
      /// </summary>
      protected override void InitLookAndFeel() {
         if (mAction != eAccionSR.Insertar) {
            LibBaseApi.EnableControl(btnNext, !insRar23.IsLastRow(mActualRow));
            LibBaseApi.EnableControl(btnPrevious, !insRar23.IsFirstRow(mActualRow));
         }
         if (mAction == eAccionSR.Insertar) {
            LibBaseApi.SetFocus(this, dtpFechaHasta);
         }else {
            LibBaseApi.SetFocus(this, cmbTipoDeclaracion);
         }
         this.InicializaDatosInformacionComplementariaYDeshabilita();
      }
      /// <summary>
      /// Copies every control into the navigator. Combo texts are turned back into enum values
      /// through the same helper classes that filled the combos, and numeric text is parsed with
      /// LibConvert.
      /// </summary>
      private void SetNavigatorValuesFromForm() {
         insRar23.FechaHasta = dtpFechaHasta.Value;
         // ToInt maps the displayed combo text back to the enum's integer; it depends on the combo
         // holding an entry that ValidateTextInCombo accepted.
         insRar23.TipoDeclaracion = (eTipoDeclaracion)new clsETipoDeclaracion().ToInt(cmbTipoDeclaracion.Text);
         insRar23.NoDeclModificada = txtNoDeclModificada.Text;
         insRar23.FechaDeclModificada = dtpFechaDeclModificada.Value;
         insRar23.NoRif1 = txtNoRif1.Text;
         insRar23.NoRif2 = txtNoRif2.Text;
         insRar23.NoRif3 = txtNoRif3.Text;
         insRar23.PNVenezolano = chkPNVenezolano.Checked;
         insRar23.PNCedulaDeIdentidad = txtPNCedulaDeIdentidad.Text;
         insRar23.PNResidente = chkPNResidente.Checked;
         insRar23.PNNumeroDePasaporte = txtPNNumeroDePasaporte.Text;
         insRar23.PNFechaDeNacimiento = dtpPNFechaDeNacimiento.Value;
         insRar23.PNCasadoSN = chkPNCasadoSN.Checked;
         insRar23.PJTipoDeSociedad = (eRarTipoDeSociedad)new clsERarTipoDeSociedad().ToInt(cmbPJTipoDeSociedad.Text);
         insRar23.PJFechaInicActividad = dtpPJFechaInicActividad.Value;
         insRar23.PJFechaConstitucion = dtpPJFechaConstitucion.Value;
         insRar23.PJFechaDeRegistro = dtpPJFechaDeRegistro.Value;
         insRar23.PJNoRegistro = txtPJNoRegistro.Text;
         insRar23.PJOficinaDeRegistro = txtPJOficinaDeRegistro.Text;
         insRar23.PJCiudadRegistro = txtPJCiudadRegistro.Text;
         insRar23.PJNacVenezolanaSN = chkPJNacVenezolanaSN.Checked;
         insRar23.PJDomiciliadaEnElPaisSN = chkPJDomiciliadaEnElPaisSN.Checked;
         insRar23.TipoDeActividad = (eTipoDeActividad)new clsETipoDeActividad().ToInt(cmbTipoDeActividad.Text);
         insRar23.RealizaActComercialComo = (eActividadComercial)new clsEActividadComercial().ToInt(cmbRealizaActComercialComo.Text);
         insRar23.EfectuaOperacionesComo = (eTipoDeOperacion)new clsETipoDeOperacion().ToInt(cmbEfectuaOperacionesComo.Text);
         insRar23.TANacionalidad = chkTANacionalidad.Checked;
         insRar23.AgenteDeRetencionSN = chkAgenteDeRetencionSN.Checked;
         insRar23.AgentePerceptorSN = chkAgentePerceptorSN.Checked;
         insRar23.CodigoCiiu1 = txtCodigoCiiu1.Text;
         insRar23.ActividadPrincipal = txtActividadPrincipal.Text;
         insRar23.CodigoCiiu2 = txtCodigoCiiu2.Text;
         insRar23.ActividadSecundaria = txtActividadSecundaria.Text;
         // Capital amounts are parsed as decimals and share and shareholder counts as integers.
         // These match the two-decimal and plain formats that SetFormValuesFromNavigator writes.
         insRar23.CapitalSuscrito = LibConvert.ToDec(txtCapitalSuscrito.Text);
         insRar23.NoAccionesPreferente = LibConvert.ToInt(txtNoAccionesPreferente.Text);
         insRar23.CapitalPagado = LibConvert.ToDec(txtCapitalPagado.Text);
         insRar23.NoAccionesComunes = LibConvert.ToInt(txtNoAccionesComunes.Text);
         insRar23.CantidadAccionistas = LibConvert.ToInt(txtCantidadAccionistas.Text);
         insRar23.CapitalAntesDelAjuste = LibConvert.ToDec(txtCapitalAntesDelAjuste.Text);
         insRar23.CapitalDespuesDelAjuste = LibConvert.ToDec(txtCapitalDespuesDelAjuste.Text);
         insRar23.ODenominacion1 = txtODenominacion1.Text;
         insRar23.ODireccion1 = txtODireccion1.Text;
         insRar23.OCodigoPostal1 = txtOCodigoPostal1.Text;
         insRar23.OTelefono1 = txtOTelefono1.Text;
         insRar23.ODenominacion2 = txtODenominacion2.Text;
         insRar23.ODireccion2 = txtODireccion2.Text;
         insRar23.OCodigoPostal2 = txtOCodigoPostal2.Text;
         insRar23.OTelefono2 = txtOTelefono2.Text;
         // The grids are copied last, after the header fields, through the
         // SetNavigatorWithPlanilla methods. Each of those reads only the cells its counterpart
         // writes as input.
         SetNavigatorWithPlanillaSeccionC(gcuSeccionC);
         SetNavigatorWithPlanillaSeccionD(gcuSeccionD);
         SetNavigatorWithPlanillaSeccionE(gcuSeccionE);
         SetNavigatorWithPlanillaSeccionICG(gcuSeccionICG);
         SetNavigatorWithPlanillaSeccionICH(gcuSeccionICH);
      }
      /// <summary>
      /// Reverse of SetNavigatorValuesFromForm for the current navigator row. Each control set here
      /// has a counterpart read there, so a field added to one must also be added to the other.
      /// </summary>
      private void SetFormValuesFromNavigator() {
         /*MasterData*/
         dtpFechaHasta.Value = insRar23.FechaHasta;
         LibBaseApi.SelectElementInComboBox(cmbTipoDeclaracion, insRar23.TipoDeclaracionAsString);
         txtNoDeclModificada.Text = insRar23.NoDeclModificada;
         dtpFechaDeclModificada.Value = insRar23.FechaDeclModificada;
         txtNoRif1.Text = insRar23.NoRif1;
         txtNoRif2.Text = insRar23.NoRif2;
         txtNoRif3.Text = insRar23.NoRif3;
         chkPNVenezolano.Checked = insRar23.PNVenezolano;
         txtPNCedulaDeIdentidad.Text = insRar23.PNCedulaDeIdentidad;
         chkPNResidente.Checked = insRar23.PNResidente;
         txtPNNumeroDePasaporte.Text = insRar23.PNNumeroDePasaporte;
         dtpPNFechaDeNacimiento.Value = insRar23.PNFechaDeNacimiento;
         chkPNCasadoSN.Checked = insRar23.PNCasadoSN;
         LibBaseApi.SelectElementInComboBox(cmbPJTipoDeSociedad, insRar23.PJTipoDeSociedadAsString);
         dtpPJFechaInicActividad.Value = insRar23.PJFechaInicActividad;
         dtpPJFechaConstitucion.Value = insRar23.PJFechaConstitucion;
         dtpPJFechaDeRegistro.Value = insRar23.PJFechaDeRegistro;
         txtPJNoRegistro.Text = insRar23.PJNoRegistro;
         txtPJOficinaDeRegistro.Text = insRar23.PJOficinaDeRegistro;
         txtPJCiudadRegistro.Text = insRar23.PJCiudadRegistro;
         chkPJNacVenezolanaSN.Checked = insRar23.PJNacVenezolanaSN;
         chkPJDomiciliadaEnElPaisSN.Checked = insRar23.PJDomiciliadaEnElPaisSN;
         LibBaseApi.SelectElementInComboBox(cmbTipoDeActividad, insRar23.TipoDeActividadAsString);
         LibBaseApi.SelectElementInComboBox(cmbRealizaActComercialComo, insRar23.RealizaActComercialComoAsString);
         LibBaseApi.SelectElementInComboBox(cmbEfectuaOperacionesComo, insRar23.EfectuaOperacionesComoAsString);
         chkTANacionalidad.Checked = insRar23.TANacionalidad;
         chkAgenteDeRetencionSN.Checked = insRar23.AgenteDeRetencionSN;
         chkAgentePerceptorSN.Checked = insRar23.AgentePerceptorSN;
         txtCodigoCiiu1.Text = insRar23.CodigoCiiu1;
         txtActividadPrincipal.Text = insRar23.ActividadPrincipal;
         txtCodigoCiiu2.Text = insRar23.CodigoCiiu2;
         txtActividadSecundaria.Text = insRar23.ActividadSecundaria;
         // Money values are shown with two decimals; counts are shown with none.
         txtCapitalSuscrito.Text = LibConvert.ToStr(insRar23.CapitalSuscrito, 2);
         txtNoAccionesPreferente.Text = LibConvert.ToStr(insRar23.NoAccionesPreferente);
         txtCapitalPagado.Text = LibConvert.ToStr(insRar23.CapitalPagado, 2);
         txtNoAccionesComunes.Text = LibConvert.ToStr(insRar23.NoAccionesComunes);
         txtCantidadAccionistas.Text = LibConvert.ToStr(insRar23.CantidadAccionistas);
         txtCapitalAntesDelAjuste.Text = LibConvert.ToStr(insRar23.CapitalAntesDelAjuste, 2);
         txtCapitalDespuesDelAjuste.Text = LibConvert.ToStr(insRar23.CapitalDespuesDelAjuste, 2);
         txtODenominacion1.Text = insRar23.ODenominacion1;
         txtODireccion1.Text = insRar23.ODireccion1;
         txtOCodigoPostal1.Text = insRar23.OCodigoPostal1;
         txtOTelefono1.Text = insRar23.OTelefono1;
         txtODenominacion2.Text = insRar23.ODenominacion2;
         txtODireccion2.Text = insRar23.ODireccion2;
         txtOCodigoPostal2.Text = insRar23.OCodigoPostal2;
         txtOTelefono2.Text = insRar23.OTelefono2;
         // The last-modified text is display only; SetNavigatorValuesFromForm never reads it back.
         txtLastModified.Text = insRar23.TextDateLastModifiedForInput();
         SetPlanillaSeccionCWithNavigator(gcuSeccionC);
         SetPlanillaSeccionDWithNavigator(gcuSeccionD);
         SetPlanillaSeccionEWithNavigator(gcuSeccionE);
         SetPlanillaSeccionICGWithNavigator(gcuSeccionICG);
         SetPlanillaSeccionICHWithNavigator(gcuSeccionICH);
         // Runs last, so the declaration type just selected decides whether the
         // modified-declaration inputs stay enabled. In insert or modify mode, when the type is
         // not Modificativa, the loaded number and date are cleared.
         ActivaInputsDeclaracionModificativa();
      }
      /// <summary>
      /// Money fields get LibBaseApi.PromptZero and count fields the text of 0, so the parsers in
      /// SetNavigatorValuesFromForm never see an empty box after a reset.
      /// </summary>
      private void DefaultValueNumericFields() {
         txtCapitalSuscrito.Text = LibBaseApi.PromptZero();
         txtNoAccionesPreferente.Text = LibConvert.ToStr(0);
         txtCapitalPagado.Text = LibBaseApi.PromptZero();
         txtNoAccionesComunes.Text = LibConvert.ToStr(0);
         txtCantidadAccionistas.Text = LibConvert.ToStr(0);
         txtCapitalAntesDelAjuste.Text = LibBaseApi.PromptZero();
         txtCapitalDespuesDelAjuste.Text = LibBaseApi.PromptZero();
      }
      /// <summary>
      /// Only the modified-declaration date is reset here; the other date pickers keep their values
      /// or are set elsewhere.
      /// </summary>
      private void DefaultValueDateFields() {
         dtpFechaDeclModificada.Value = LibConvert.NullValueForDate();
      }
      /// <summary>
      /// Resets the screen for a new entry: base clearing, numeric and date defaults, all five
      /// grids emptied, and a fixed default selected in each combo.
      /// </summary>
      protected override void ClrFormValues() {
         base.ClrFormValues();
         DefaultValueNumericFields();
         DefaultValueDateFields();
         insPlanillaGeneral.ClearGridCells(this.gcuSeccionC);
         insPlanillaGeneral.ClearGridCells(this.gcuSeccionD);
         insPlanillaGeneral.ClearGridCells(this.gcuSeccionE);
         insPlanillaGeneral.ClearGridCells(this.gcuSeccionICG);
         insPlanillaGeneral.ClearGridCells(this.gcuSeccionICH);
         LibBaseApi.SelectElementInComboBox(cmbTipoDeclaracion, clsETipoDeclaracion.ToString(eTipoDeclaracion.Definitiva));
         LibBaseApi.SelectElementInComboBox(cmbTipoDeActividad, clsETipoDeActividad.ToString(eTipoDeActividad.Comercial));
         LibBaseApi.SelectElementInComboBox(cmbRealizaActComercialComo, clsEActividadComercial.ToString(eActividadComercial.Mayorista));
         LibBaseApi.SelectElementInComboBox(cmbPJTipoDeSociedad, clsERarTipoDeSociedad.ToString(eRarTipoDeSociedad.CompaniaAnonima));
         LibBaseApi.SelectElementInComboBox(cmbEfectuaOperacionesComo, clsETipoDeOperacion.ToString(eTipoDeOperacion.Importador));
         // The default closing date is 31 December of the previous year; run in year N, it becomes
         // 31/12 of N-1.
         dtpFechaHasta.Value = new DateTime(DateTime.Now.Year - 1, 12, 31);
         tbcRar23.SelectedTab = tbpSeccionC;
         // The type has just been set to Definitiva, so in insert and modify mode this disables
         // and empties the modified-declaration inputs.
         ActivaInputsDeclaracionModificativa();
      }
      /// <summary>
      /// Returns true only when an insert or update succeeded. The delete branch and an unhandled
      /// action leave the result false.
      /// </summary>
      protected override bool StoreRecord(bool valStoreAndExit) {
         bool toReturn = false;
         string reason;
         switch (mAction) {
            case eAccionSR.Insertar:
               // Form values reach the navigator and totals are computed before validation, so
               // ValidateAll sees the computed figures. When validation or CanBeInserted fails,
               // the message shows the reason text.
               SetNavigatorValuesFromForm();
               insRar23.RealizaLosCalculos();
               if (insRar23.ValidateAll(mAction, out reason) && insRar23.CanBeInserted()) {
                  // After a successful insert, the user is asked whether to print and the form is
                  // cleared for the next entry. Focus returns to the closing date whether or not
                  // the insert succeeded.
                  toReturn = insRar23.InsertMasterDetailRecord(true, ref reason);
                  if (toReturn) {
                     if (clsLibDer.DeseaImprimirLaPlanilla(insRar23.MessageName())) {
                        EjecutaProcesosDeImpresionPlanilla();
                     }
                     this.ClrFormValues();  
                  }
                  dtpFechaHasta.Focus();
               }else {
                  LibMsg.ValidationError(this, reason, insRar23.MessageName());
               }
               break;
            // Modify validates without calling CanBeInserted and reports failures as a plain
            // warning. After a successful update, store-and-exit sets the action to Salir and
            // closes the form; otherwise the form is cleared and focus returns to the closing
            // date.
            case eAccionSR.Modificar:
               SetNavigatorValuesFromForm();
               insRar23.RealizaLosCalculos();
               if (insRar23.ValidateAll(mAction, out reason)) {
                  toReturn = insRar23.UpdateMasterDetailRecord(eAccionSR.Modificar, true, ref reason);
               }else {
                  LibMsg.Warning(reason);
               }
               if (toReturn) {
			      if (clsLibDer.DeseaImprimirLaPlanilla(insRar23.MessageName())) {
                     EjecutaProcesosDeImpresionPlanilla();
                  }
                  if (valStoreAndExit) {
                     mAction = eAccionSR.Salir; this.Close();
                  }else {
                     ClrFormValues();
                  }
               }
               if (!valStoreAndExit) {
                  dtpFechaHasta.Focus();
               }
               break;
            case eAccionSR.Eliminar:
               // The screen is copied into the navigator before deletion; the form then closes.
               SetNavigatorValuesFromForm();
               insRar23.DeleteRecord();
               this.Close();
               break;
            default:
               LibMsg.Warning("Falta Programarlo para esta acción");
               break;
         }//switch
         return (toReturn);
      }
      /// <summary>
      /// In modify mode the current record is saved first, and a failed save keeps the user on that
      /// record. In other modes the move happens without saving.
      /// </summary>
      protected override void PreviousOrNextRecord(bool valPrevious) {
         bool canContinue = true;
         //Check if it was something modified
         if (mAction == eAccionSR.Modificar) {
            canContinue = StoreRecord(false);
         }
         if (canContinue) {
            //Prepare Screen
            ClrFormValues();
            //Get Actual Row
            if (valPrevious) {
               // PrevRow and NextRow update mActualRow through its ref argument; the new position
               // then drives the button states in InitLookAndFeel.
               insRar23.PrevRow(ref mActualRow, true);
            }else {
               insRar23.NextRow(ref mActualRow, true);
            }
            //Set Values to Input
            SetFormValuesFromNavigator();
            InitLookAndFeel();
            // If the row reached cannot be used for the current action, the action becomes Salir
            // and the form closes.
            if (!insRar23.CanBeChoosen(mAction)) {
               mAction = eAccionSR.Salir; this.Close();
            }
         }
      }
      #region FormatPlanillas

      /// <summary>
      /// Widths are given for all six columns, the first holding the item text. Column 2 is the
      /// integer quantity and columns 3 to 6 are money. The remaining arguments are passed to
      /// LibPlanilla as they stand.
      /// </summary>
      private void FormatColumnsSeccionC() {
         insPlanillaGeneral.SetColumnsWidths(this.gcuSeccionC, new int[] { 160, 60, 150, 150, 150, 150 });
         insPlanillaGeneral.FormatColumnInteger(this.gcuSeccionC, 2, 5, false);
         insPlanillaGeneral.FormatColumnCurrency(this.gcuSeccionC, 3);
         insPlanillaGeneral.FormatColumnCurrency(this.gcuSeccionC, 4);
         insPlanillaGeneral.FormatColumnCurrency(this.gcuSeccionC, 5);
         insPlanillaGeneral.FormatColumnCurrency(this.gcuSeccionC, 6);
         insPlanillaGeneral.FrozenCol(this.gcuSeccionC, 1, 2);
      }
      /// <summary>
      /// Column 1 holds the item text; columns 2 to 4 hold book cost, increase and adjusted value,
      /// all formatted as money.
      /// </summary>
      private void FormatColumnsSeccionD() {
         insPlanillaGeneral.SetColumnsWidths(this.gcuSeccionD, new int[] { 200, 150, 150, 150 });
         insPlanillaGeneral.FormatColumnCurrency(this.gcuSeccionD, 2);
         insPlanillaGeneral.FormatColumnCurrency(this.gcuSeccionD, 3);
         insPlanillaGeneral.FormatColumnCurrency(this.gcuSeccionD, 4);
      }
      /// <summary>
      /// Money sits in columns 2 and 4; column 3 carries the " x 3 % =" label set by
      /// OutPlanillaSeccionE.
      /// </summary>
      private void FormatColumnsSeccionE() {
         insPlanillaGeneral.SetColumnsWidths(this.gcuSeccionE, new int[] { 290, 150, 60, 150 });
         insPlanillaGeneral.FormatColumnCurrency(this.gcuSeccionE, 2);
         insPlanillaGeneral.FormatColumnCurrency(this.gcuSeccionE, 4);
      }
      /// <summary>
      /// Columns 1 and 2 take text (name and RIF) and columns 3 to 5 take numbers; column 4, the
      /// percentage, gets its own extra formatting arguments.
      /// </summary>
      private void FormatColumnsSeccionICG() {
         insPlanillaGeneral.SetColumnsWidths(this.gcuSeccionICG, new int[] { 200, 100, 150, 50, 150 });
         insPlanillaGeneral.FormatColumnString(this.gcuSeccionICG, 1, 35);
         insPlanillaGeneral.FormatColumnString(this.gcuSeccionICG, 2, 10);
         insPlanillaGeneral.FormatColumnCurrency(this.gcuSeccionICG, 3);
         insPlanillaGeneral.FormatColumnCurrency(this.gcuSeccionICG, 4, 2, 3);
         insPlanillaGeneral.FormatColumnCurrency(this.gcuSeccionICG, 5);
      }
      /// <summary>
      /// All three columns take text: name, RIF and position.
      /// </summary>
      private void FormatColumnsSeccionICH() {
         insPlanillaGeneral.SetColumnsWidths(this.gcuSeccionICH, new int[] { 350, 150, 150 });
         insPlanillaGeneral.FormatColumnString(this.gcuSeccionICH, 1, 35);
         insPlanillaGeneral.FormatColumnString(this.gcuSeccionICH, 2, 10);
         insPlanillaGeneral.FormatColumnString(this.gcuSeccionICH, 3, 19);
      }

      /// <summary>
      /// Called by InitializePlanilla before OutPlanilla, so the columns are formatted before the
      /// rows are added.
      /// </summary>
      private void FormatColumns() {
         this.FormatColumnsSeccionC();
         this.FormatColumnsSeccionD();
         this.FormatColumnsSeccionE();
         this.FormatColumnsSeccionICG();
         this.FormatColumnsSeccionICH();
      }

      #endregion
      #region FormatPlanillas

      /// <summary>
      /// Builds the fixed layout: row 1 is the title, row 2 the column titles, rows 3 to 9 the
      /// seven asset items, and row 10 the total. Both copy methods for section C start at row 3
      /// and depend on this order.
      /// </summary>
      private void OutPlanillaSeccionC(GridControl refGrid) {
         this.insPlanillaGeneral.ReStartAddedRows();
         this.insPlanillaGeneral.AddLineOfRowTitle(refGrid, "C. ACTIVOS NO MONETARIOS (ACTIVOS DEPRECIABLES)");
         this.insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, new string[] { "", "Cantidad", "A. Costo Histórico", "B. Costo Neto Libros", "C. Valor del Ajuste", "D. Valores Ajustados" });
         this.insPlanillaGeneral.AddLineOfInput(refGrid, "1. Inmuebles (Construcciones)", 1, new int[] { 2, 3, 4, 5 });
         this.insPlanillaGeneral.AddLineOfInput(refGrid, "2. Maquinarias", 1, new int[] { 2, 3, 4, 5 });
         this.insPlanillaGeneral.AddLineOfInput(refGrid, "3. Instalaciones", 1, new int[] { 2, 3, 4, 5 });
         this.insPlanillaGeneral.AddLineOfInput(refGrid, "4. Vehículos", 1, new int[] { 2, 3, 4, 5 });
         this.insPlanillaGeneral.AddLineOfInput(refGrid, "5. Muebles y Enseres", 1, new int[] { 2, 3, 4, 5 });
         this.insPlanillaGeneral.AddLineOfInput(refGrid, "6. Herramientas", 1, new int[] { 2, 3, 4, 5 });
         this.insPlanillaGeneral.AddLineOfInput(refGrid, "7. Otros", 1, new int[] { 2, 3, 4, 5 });
         // The total line's text covers columns 1 to 4 and column 6 is left empty, so the sum of the
         // adjustments (column 5) shows under column 5, where SetPlanillaSeccionCWithNavigator
         // writes it (row 10).
         this.insPlanillaGeneral.AddLineOfTotals(refGrid, "8. Total Valor Incremento (1+..+7)", 4, null, null, new int[] { 6 });
      }
      /// <summary>
      /// Row layout: 1 title; 2 column titles; 3 subtitle; 4 item 9; 5 subtitle; 6-10 items 10-14;
      /// 11 subtitle; 12-18 items 15-21; 19 subtitle; 20-22 items 22-24; 23 asset total; 24 section
      /// D title; 25-27 items 26-28; 28 liability total.
      /// </summary>
      private void OutPlanillaSeccionD(GridControl refGrid) {
         this.insPlanillaGeneral.ReStartAddedRows();
         this.insPlanillaGeneral.AddLineOfRowTitle(refGrid, "C. OTROS ACTIVOS / D. PASIVOS NO MONETARIOS");
         this.insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, new string[] { "", "Costo Neto Libros", "Incremento del Valor", "D. Valores Ajustados" });

         this.insPlanillaGeneral.AddLineOfRowTitle(refGrid, "ACTIVOS FIJOS NO DEPRECIABLES");
         this.insPlanillaGeneral.AddLineOfInput(refGrid, "9. Terrenos", 1, new int[] { 2, 3 });

         this.insPlanillaGeneral.AddLineOfRowTitle(refGrid, "ACTIVOS INTANGIBLES");
         this.insPlanillaGeneral.AddLineOfInput(refGrid, "10. Concesiones Mineras", 1, new int[] { 2, 3 });
         this.insPlanillaGeneral.AddLineOfInput(refGrid, "11. Derechos de Fabricación", 1, new int[] { 2, 3 });
         this.insPlanillaGeneral.AddLineOfInput(refGrid, "12. Derechos de Marca", 1, new int[] { 2, 3 });
         this.insPlanillaGeneral.AddLineOfInput(refGrid, "13. Patentes de Invención", 1, new int[] { 2, 3 });
         this.insPlanillaGeneral.AddLineOfInput(refGrid, "14. Otros", 1, new int[] { 2, 3 });

         this.insPlanillaGeneral.AddLineOfRowTitle(refGrid, "ACTIVOS CIRCULANTES");
         this.insPlanillaGeneral.AddLineOfInput(refGrid, "15. Mercancías", 1, new int[] { 2, 3 });
         this.insPlanillaGeneral.AddLineOfInput(refGrid, "16. Mercancías en Tránsito", 1, new int[] { 2, 3 });
         this.insPlanillaGeneral.AddLineOfInput(refGrid, "17. Materias Primas", 1, new int[] { 2, 3 });
         this.insPlanillaGeneral.AddLineOfInput(refGrid, "18. Materias Primas en Tránsito", 1, new int[] { 2, 3 });
         this.insPlanillaGeneral.AddLineOfInput(refGrid, "19. Productos en Proceso", 1, new int[] { 2, 3 });
         this.insPlanillaGeneral.AddLineOfInput(refGrid, "20. Productos Terminados", 1, new int[] { 2, 3 });
         this.insPlanillaGeneral.AddLineOfInput(refGrid, "21. Otros", 1, new int[] { 2, 3 });

         this.insPlanillaGeneral.AddLineOfRowTitle(refGrid, "ACTIVOS EXIGIBLES");
         this.insPlanillaGeneral.AddLineOfInput(refGrid, "22. Inversiones o Acreencias en Moneda Extranjera", 1, new int[] { 2, 3 });
         this.insPlanillaGeneral.AddLineOfInput(refGrid, "23. Inversiones o Acreencias Pactadas con Reajustes", 1, new int[] { 2, 3 });
         this.insPlanillaGeneral.AddLineOfInput(refGrid, "24. Otros", 1, new int[] { 2, 3 });
         this.insPlanillaGeneral.AddLineOfTotals(refGrid, "25. Total Activos (1+..+24)", 3);

         this.insPlanillaGeneral.AddLineOfRowTitle(refGrid, "D. PASIVOS NO MONETARIOS");
         this.insPlanillaGeneral.AddLineOfInput(refGrid, "26. Deudas u Obligaciones en Moneda Extranjera", 1, new int[] { 2, 3 });
         this.insPlanillaGeneral.AddLineOfInput(refGrid, "27. Deudas u Obligaciones Pactadas con Reajustes", 1, new int[] { 2, 3 });
         this.insPlanillaGeneral.AddLineOfInput(refGrid, "28. Otros", 1, new int[] { 2, 3 });
         // The skip list {5, 11, 19, 23, 24} and the total cells (23,4) and (28,4) in the section
         // D copy methods rely on exactly this sequence of rows.
         this.insPlanillaGeneral.AddLineOfTotals(refGrid, "29. Total Pasivos (26+27+28)", 3);
      }
      /// <summary>
      /// Rows: 1 and 2 are titles, 3 is item 30, 4 is item 31, 5 is the section F title, then items
      /// 32 to 35 in rows 6 to 9. Of these, only item 33 in row 7 is read back from the grid.
      /// </summary>
      private void OutPlanillaSeccionE(GridControl refGrid) {
         this.insPlanillaGeneral.ReStartAddedRows();
         this.insPlanillaGeneral.AddLineOfRowTitle(refGrid, "E. DIFERENCIAS ACTIVO/PASIVO - F. AUTOLIQUIDACION DEL TRIBUTO");
         this.insPlanillaGeneral.AddLineOfRowTitle(refGrid, "E. DIFERENCIAS DE ACTIVOS Y PASIVOS NO MONETARIOS");
         this.insPlanillaGeneral.AddLineOfInput(refGrid, "30. Incremento Patrimonio Neto (Activo > Pasivo)", 3);
         this.insPlanillaGeneral.AddLineOfInput(refGrid, "31. Disminución Patrimonio Neto (Pasivo > Activo)", 3);
         this.insPlanillaGeneral.AddLineOfRowTitle(refGrid, "F. AUTOLIQUIDACION DEL TRIBUTO");
         this.insPlanillaGeneral.AddLineOfInput(refGrid, "32. Total Valor del Ajuste x Inflación", 1);
         this.insPlanillaGeneral.AddLineOfInput(refGrid, "33. Monto Pagado Declaración Especial Sustituida", 3, new int[] { 4 });
         this.insPlanillaGeneral.AddLineOfInput(refGrid, "34. Cantidad a Pagar (32 - 33)", 3);
         this.insPlanillaGeneral.AddLineOfInput(refGrid, "35. Cantidad por Compensar o Reintegrar (32 - 33)", 3);
         // Puts " x 3 % =" in row 6, column 3. It sits between the increment total written to
         // (6,2) and the amount written to (6,4), so item 32 reads as "total x 3 % = amount".
         this.insPlanillaGeneral.ChangeTextInCellOfTitle(refGrid, 6, 3, " x 3 % =");
      }
      /// <summary>
      /// Tabs ICA and ICE, like ICI below, use ordinary controls placed in InitializeComponent, so
      /// they have no grid to build.
      /// </summary>
      private void OutPlanillaSeccionICA() {
      }
      private void OutPlanillaSeccionICE() {
      }
      /// <summary>
      /// Row 1 is the title, row 2 the column titles, and rows 3 to 8 are six blank shareholder
      /// lines whose five columns are all open for input.
      /// </summary>
      private void OutPlanillaSeccionICG(GridControl refGrid) {
         this.insPlanillaGeneral.ReStartAddedRows();
         this.insPlanillaGeneral.AddLineOfRowTitle(refGrid, "INFORMACION COMPLEMENTARIA (G. ACCIONISTAS PRINCIPALES)");
         this.insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, new string[] { "Apellidos y Nombres", "Nº Rif", "Nº Acc", "%", "Acc. Pref" });
         this.insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, new int[] { 1, 2, 3, 4, 5 });
         this.insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, new int[] { 1, 2, 3, 4, 5 });
         this.insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, new int[] { 1, 2, 3, 4, 5 });
         this.insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, new int[] { 1, 2, 3, 4, 5 });
         this.insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, new int[] { 1, 2, 3, 4, 5 });
         this.insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, new int[] { 1, 2, 3, 4, 5 });
      }
      /// <summary>
      /// Row 1 is the title, row 2 the column titles, and rows 3 to 7 are five blank signer lines.
      /// </summary>
      private void OutPlanillaSeccionICH(GridControl refGrid) {
         this.insPlanillaGeneral.ReStartAddedRows();
         this.insPlanillaGeneral.AddLineOfRowTitle(refGrid, "INFORMACION COMPLEMENTARIA (H. PERSONAS QUE OBLIGAN A LA EMPRESA (FIRMAS AUTORIZADAS))");
         this.insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, new string[] { "Apellidos y Nombres", "Nº Rif", "Cargo" });
         this.insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, new int[] { 1, 2, 3 });
         this.insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, new int[] { 1, 2, 3 });
         this.insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, new int[] { 1, 2, 3 });
         this.insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, new int[] { 1, 2, 3 });
         this.insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, new int[] { 1, 2, 3 });
      }
      private void OutPlanillaSeccionICI() {
      }

      private void OutPlanilla() {
         this.OutPlanillaSeccionC(gcuSeccionC);
         this.OutPlanillaSeccionD(gcuSeccionD);
         this.OutPlanillaSeccionE(gcuSeccionE);
         this.OutPlanillaSeccionICA();
         this.OutPlanillaSeccionICE();
         this.OutPlanillaSeccionICG(gcuSeccionICG);
         this.OutPlanillaSeccionICH(gcuSeccionICH);
         this.OutPlanillaSeccionICI();
      }

      #endregion FormatPlanillas
      /// <summary>
      /// Registers each grid with a section letter, the same letter later passed to
      /// SetFocusInFirstEditableCellOfSection. The first two numbers match the rows and columns
      /// each Out method builds: C 10x6, D 28x4, E 9x4, G 8x5, H 7x3. This must run before any copy
      /// or clear method.
      /// </summary>
      private void InitializePlanilla() {
         insPlanillaGeneral = new LibPlanilla();
         insPlanillaGeneral.InitializeSection(gcuSeccionC, "C", 10, 6, 3, 2);
         insPlanillaGeneral.InitializeSection(gcuSeccionD, "D", 28, 4, 4, 2);
         insPlanillaGeneral.InitializeSection(gcuSeccionE, "E", 9, 4, 7, 4);
         insPlanillaGeneral.InitializeSection(gcuSeccionICG, "G", 8, 5, 3, 1);
         insPlanillaGeneral.InitializeSection(gcuSeccionICH, "H", 7, 3, 3, 1);
         this.FormatColumns();
         this.OutPlanilla();
      }
      /// <summary>
      /// Writes one navigator element per grid row from row 3 on, into columns 2 to 6. InitWrite
      /// and EndWrite bracket the writes, and the flag passed to EndWrite is true only when viewing
      /// or deleting.
      /// </summary>
      private void SetPlanillaSeccionCWithNavigator(GridControl refGrid) {
         int rowInGrid = 3;
         insPlanillaGeneral.InitWrite(refGrid);
         for (int i = 0; i < insRar23.NumeroDeFilasRarActivoFijoDepreciable; i++) {
            refGrid[rowInGrid, 2].CellValue = insRar23.ArrayRarActivoFijoDepreciable[i].Cantidad;
            refGrid[rowInGrid, 3].CellValue = insRar23.ArrayRarActivoFijoDepreciable[i].CostoHistorico;
            refGrid[rowInGrid, 4].CellValue = insRar23.ArrayRarActivoFijoDepreciable[i].CostoNeto;
            refGrid[rowInGrid, 5].CellValue = insRar23.ArrayRarActivoFijoDepreciable[i].ValorAjustePorInflacion;
            refGrid[rowInGrid, 6].CellValue = insRar23.ArrayRarActivoFijoDepreciable[i].ValorAjustado;
            rowInGrid++;
         }//for
         refGrid[10, 5].CellValue = insRar23.TotalValorIncremSujetoADeprec;
         insPlanillaGeneral.EndWrite(refGrid, (mAction == eAccionSR.Consultar || mAction == eAccionSR.Eliminar));
      }
      /// <summary>
      /// Reads rows 3 onward back as decimals, the quantity in column 2 included. The total in row
      /// 10 is not read back.
      /// </summary>
      private void SetNavigatorWithPlanillaSeccionC(GridControl refGrid) {
         int rowInGrid = 3;
         for (int i = 0; i < insRar23.NumeroDeFilasRarActivoFijoDepreciable; i++) {
            insRar23.ArrayRarActivoFijoDepreciable[i].Cantidad = LibConvert.ToDec(refGrid[rowInGrid, 2].Text);
            insRar23.ArrayRarActivoFijoDepreciable[i].CostoHistorico = LibConvert.ToDec(refGrid[rowInGrid, 3].Text);
            insRar23.ArrayRarActivoFijoDepreciable[i].CostoNeto = LibConvert.ToDec(refGrid[rowInGrid, 4].Text);
            insRar23.ArrayRarActivoFijoDepreciable[i].ValorAjustePorInflacion = LibConvert.ToDec(refGrid[rowInGrid, 5].Text);
            insRar23.ArrayRarActivoFijoDepreciable[i].ValorAjustado = LibConvert.ToDec(refGrid[rowInGrid, 6].Text);
            rowInGrid++;
         }//for
      }
      /// <summary>
      /// Starts at row 4, item 9. After each element the row advances and then skips subtitle and
      /// total rows: element 0 goes to row 4, row 5 is skipped so element 1 lands on 6, and after
      /// row 22 both 23 and 24 are skipped so the next element lands on 25.
      /// </summary>
      private void SetPlanillaSeccionDWithNavigator(GridControl refGrid) {
         int rowInGrid = 4;
         insPlanillaGeneral.InitWrite(refGrid);
         for (int i = 0; i < insRar23.NumeroDeFilasRarOtrosActivosYPasivos; i++) {
            refGrid[rowInGrid, 2].CellValue = insRar23.ArrayRarOtrosActivosYPasivos[i].CostoNeto;
            refGrid[rowInGrid, 3].CellValue = insRar23.ArrayRarOtrosActivosYPasivos[i].ValorAjustePorInflacion;
            refGrid[rowInGrid, 4].CellValue = insRar23.ArrayRarOtrosActivosYPasivos[i].ValorAjustado;
            rowInGrid++;
            while (LibPlanilla.ElementIsInArray(new []{5, 11, 19, 23, 24}, rowInGrid)) {
               rowInGrid++;
            }
         }//for
         // The asset and liability totals go into the total rows that the loop skips.
         refGrid[23, 4].CellValue = insRar23.TotalActivosNoMonetAjustados;
         refGrid[28, 4].CellValue = insRar23.TotalPasivosNoMonetAjustados;
         insPlanillaGeneral.EndWrite(refGrid, (mAction == eAccionSR.Consultar || mAction == eAccionSR.Eliminar));
      }
      /// <summary>
      /// Follows the same row walk as SetPlanillaSeccionDWithNavigator, so the two skip lists must
      /// stay identical.
      /// </summary>
      private void SetNavigatorWithPlanillaSeccionD(GridControl refGrid) {
         int rowInGrid = 4;
         for (int i = 0; i < insRar23.NumeroDeFilasRarOtrosActivosYPasivos; i++) {
            insRar23.ArrayRarOtrosActivosYPasivos[i].CostoNeto = LibConvert.ToDec(refGrid[rowInGrid, 2].Text);
            insRar23.ArrayRarOtrosActivosYPasivos[i].ValorAjustePorInflacion = LibConvert.ToDec(refGrid[rowInGrid, 3].Text);
            insRar23.ArrayRarOtrosActivosYPasivos[i].ValorAjustado = LibConvert.ToDec(refGrid[rowInGrid, 4].Text);
            rowInGrid++;
            while (LibPlanilla.ElementIsInArray(new[] { 5, 11, 19, 23, 24 }, rowInGrid)) {
               rowInGrid++;
            }
         }//for
      }
      /// <summary>
      /// No loop here: every cell is a fixed figure. Cell (6,2) repeats the section C increment
      /// total that also appears in row 10 of that grid.
      /// </summary>
      private void SetPlanillaSeccionEWithNavigator(GridControl refGrid) {
         this.insPlanillaGeneral.InitWrite(refGrid);
         refGrid[3, 4].CellValue = insRar23.TotalIncrementoPatrimonioNeto;
         refGrid[4, 4].CellValue = insRar23.TotalDisminucionPatrimonioNeto;
         refGrid[6, 2].CellValue = insRar23.TotalValorIncremSujetoADeprec;
         refGrid[6, 4].CellValue = insRar23.TotalAjusteXInflacionPorPorc;
         refGrid[7, 4].CellValue = insRar23.MontoPagadoDeclSustituida;
         refGrid[8, 4].CellValue = insRar23.TotalCantidadAPagar;
         refGrid[9, 4].CellValue = insRar23.TotalCantidadPorCompensar;
         insPlanillaGeneral.EndWrite(refGrid, (mAction == eAccionSR.Consultar || mAction == eAccionSR.Eliminar));
      }
      /// <summary>
      /// Only the amount paid on the replaced declaration (row 7, column 4) is read back as input;
      /// the other cells are written from navigator totals.
      /// </summary>
      private void SetNavigatorWithPlanillaSeccionE(GridControl refGrid) {
         insRar23.MontoPagadoDeclSustituida = LibConvert.ToDec(refGrid[7, 4].Text);
      }
      /// <summary>
      /// Six shareholder rows from row 3: name and RIF as text, then shares, percentage and
      /// preferred shares.
      /// </summary>
      private void SetPlanillaSeccionICGWithNavigator(GridControl refGrid) {
         int rowInGrid = 3;
         insPlanillaGeneral.InitWrite(refGrid);
         for (int i = 0; i < insRar23.NumeroDeFilasRarAccionistaPrincipal; i++) {
            refGrid[rowInGrid, 1].CellValue = insRar23.ArrayRarAccionistaPrincipal[i].ApellidosYNombre;
            refGrid[rowInGrid, 2].CellValue = insRar23.ArrayRarAccionistaPrincipal[i].NoRif;
            refGrid[rowInGrid, 3].CellValue = insRar23.ArrayRarAccionistaPrincipal[i].TotalDeAcciones;
            refGrid[rowInGrid, 4].CellValue = insRar23.ArrayRarAccionistaPrincipal[i].Porcentaje;
            refGrid[rowInGrid, 5].CellValue = insRar23.ArrayRarAccionistaPrincipal[i].CantidadDeAccionesPreferenciales;
            rowInGrid++;
         }//for
         insPlanillaGeneral.EndWrite(refGrid, (mAction == eAccionSR.Consultar || mAction == eAccionSR.Eliminar));
      }
      /// <summary>
      /// Text columns are copied as typed; numeric columns go through LibConvert.ToDec.
      /// </summary>
      private void SetNavigatorWithPlanillaSeccionICG(GridControl refGrid) {
         int rowInGrid = 3;
         for (int i = 0; i < insRar23.NumeroDeFilasRarAccionistaPrincipal; i++) {
            insRar23.ArrayRarAccionistaPrincipal[i].ApellidosYNombre = refGrid[rowInGrid, 1].Text;
            insRar23.ArrayRarAccionistaPrincipal[i].NoRif = refGrid[rowInGrid, 2].Text;
            insRar23.ArrayRarAccionistaPrincipal[i].TotalDeAcciones = LibConvert.ToDec(refGrid[rowInGrid, 3].Text);
            insRar23.ArrayRarAccionistaPrincipal[i].Porcentaje = LibConvert.ToDec(refGrid[rowInGrid, 4].Text);
            insRar23.ArrayRarAccionistaPrincipal[i].CantidadDeAccionesPreferenciales = LibConvert.ToDec(refGrid[rowInGrid, 5].Text);
            rowInGrid++;
         }//for
      }
      /// <summary>
      /// Signer rows start at row 3, with name, RIF and position in columns 1 to 3.
      /// </summary>
      private void SetPlanillaSeccionICHWithNavigator(GridControl refGrid) {
         int rowInGrid = 3;
         insPlanillaGeneral.InitWrite(refGrid);
         for (int i = 0; i < insRar23.NumeroDeFilasRarFirmaAutorizada; i++) {
            refGrid[rowInGrid, 1].CellValue = insRar23.ArrayRarFirmaAutorizada[i].ApellidosYNombres;
            refGrid[rowInGrid, 2].CellValue = insRar23.ArrayRarFirmaAutorizada[i].NoRif;
            refGrid[rowInGrid, 3].CellValue = insRar23.ArrayRarFirmaAutorizada[i].Cargo;
            rowInGrid++;
         }//for
         insPlanillaGeneral.EndWrite(refGrid, (mAction == eAccionSR.Consultar || mAction == eAccionSR.Eliminar));
      }
      /// <summary>
      /// All three values are copied back as plain text with no conversion.
      /// </summary>
      private void SetNavigatorWithPlanillaSeccionICH(GridControl refGrid) {
         int rowInGrid = 3;
         for (int i = 0; i < insRar23.NumeroDeFilasRarFirmaAutorizada; i++) {
            insRar23.ArrayRarFirmaAutorizada[i].ApellidosYNombres = refGrid[rowInGrid, 1].Text;
            insRar23.ArrayRarFirmaAutorizada[i].NoRif = refGrid[rowInGrid, 2].Text;
            insRar23.ArrayRarFirmaAutorizada[i].Cargo = refGrid[rowInGrid, 3].Text;
            rowInGrid++;
         }//for
      }

      /// <summary>
      /// PageDown moves to tab D and puts the cursor in its first editable cell. PageUp wraps back
      /// to tab ICI, which has no grid, so only the tab changes. Other keys go to the inherited
      /// CheckForSpecialKeys, and errors are shown rather than rethrown.
      /// </summary>
      private void gcuSeccionC_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
         try {
            if (e.KeyCode == Keys.Next) {
               this.tbcRar23.SelectedTab = this.tbpSeccionD;
               this.insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(this.gcuSeccionD, "D");
            }else if (e.KeyCode == Keys.Prior) {
               this.tbcRar23.SelectedTab = this.tbpSeccionICI;
            }else {
               this.CheckForSpecialKeys(sender, e);
            }
         } catch (Exception exc) {
            LibError.Show(exc);
         }
      }
      /// <summary>
      /// PageDown goes to E and PageUp goes back to C, each time focusing the target grid's first
      /// editable cell.
      /// </summary>
      private void gcuSeccionD_KeyDown(object sender, KeyEventArgs e) {
         try {
            if (e.KeyCode == Keys.Next) {
               tbcRar23.SelectedTab = this.tbpSeccionE;
               insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(this.gcuSeccionE, "E");
            }else if (e.KeyCode == Keys.Prior) {
               tbcRar23.SelectedTab = this.tbpSeccionC;
               insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(this.gcuSeccionC, "C");
            }else {
               this.CheckForSpecialKeys(sender, e);
            }
         } catch (Exception exc) {
            LibError.Show(exc);
         }
      }
      /// <summary>
      /// PageDown leaves the grids for tab ICA, which gets no cell focus; PageUp returns to D's
      /// first editable cell.
      /// </summary>
      private void gcuSeccionE_KeyDown(object sender, KeyEventArgs e) {
         try {
            if (e.KeyCode == Keys.Next) {
               tbcRar23.SelectedTab = this.tbpSeccionICA;
            }else if (e.KeyCode == Keys.Prior) {
               tbcRar23.SelectedTab = this.tbpSeccionD;
               insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(this.gcuSeccionD, "D");
            } else {
               this.CheckForSpecialKeys(sender, e);
            }
         } catch (Exception exc) {
            LibError.Show(exc);
         }
      }
      /// <summary>
      /// Continues the tab cycle from ICA: forward to ICE without setting focus, back to E's first
      /// editable cell.
      /// </summary>
      private void PlanillaSeccionICA_KeyDown(object sender, KeyEventArgs e) {
         try {
            if (e.KeyCode == Keys.Next) {
               this.tbcRar23.SelectedTab = this.tbpSeccionICE;
            } else if (e.KeyCode == Keys.Prior) {
               this.tbcRar23.SelectedTab = this.tbpSeccionE;
               insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(this.gcuSeccionE, "E");
            } else {
               this.CheckForSpecialKeys(sender, e);
            }
         } catch (Exception exc) {
            LibError.Show(exc);
         }
      }
      /// <summary>
      /// Forward to the shareholder grid (section G), back to tab ICA.
      /// </summary>
      private void PlanillaSeccionICE_KeyDown(object sender, KeyEventArgs e) {
         try {
            if (e.KeyCode == Keys.Next) {
               tbcRar23.SelectedTab = this.tbpSeccionICG;
               insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(this.gcuSeccionICG, "G");
            }else if (e.KeyCode == Keys.Prior) {
               tbcRar23.SelectedTab = this.tbpSeccionICA;
            } else {
               this.CheckForSpecialKeys(sender, e);
            }
         } catch (Exception exc) {
            LibError.Show(exc);
         }
      }
      /// <summary>
      /// Forward to the signer grid (section H), back to tab ICE, which has no grid.
      /// </summary>
      private void gcuSeccionICG_KeyDown(object sender, KeyEventArgs e) {
         try {
            if (e.KeyCode == Keys.Next) {
               tbcRar23.SelectedTab = this.tbpSeccionICH;
               insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(this.gcuSeccionICH, "H");
            } else if (e.KeyCode == Keys.Prior) {
               tbcRar23.SelectedTab = this.tbpSeccionICE;
            } else {
               this.CheckForSpecialKeys(sender, e);
            }
         } catch (Exception exc) {
            LibError.Show(exc);
         }
      }
      /// <summary>
      /// Forward to tab ICI, back to the shareholder grid's first editable cell.
      /// </summary>
      private void gcuSeccionICH_KeyDown(object sender, KeyEventArgs e) {
         try {
            if (e.KeyCode == Keys.Next) {
               tbcRar23.SelectedTab = this.tbpSeccionICI;
            } else if (e.KeyCode == Keys.Prior) {
               tbcRar23.SelectedTab = this.tbpSeccionICG;
               insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(this.gcuSeccionICG, "G");
            } else {
               this.CheckForSpecialKeys(sender, e);
            }
         } catch (Exception exc) {
            LibError.Show(exc);
         }
      }
      /// <summary>
      /// PageDown from the last tab wraps to the first editable cell of section C.
      /// </summary>
      private void PlanillaSeccionICI_KeyDown(object sender, KeyEventArgs e) {
         try {
            if (e.KeyCode == Keys.Next) {
               tbcRar23.SelectedTab = this.tbpSeccionC;
               insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(this.gcuSeccionC, "C");
            }else if (e.KeyCode == Keys.Prior) {
               tbcRar23.SelectedTab = this.tbpSeccionICH;
               insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(this.gcuSeccionICH, "H");
            } else {
               this.CheckForSpecialKeys(sender, e);
            }
         } catch (Exception exc) {
            LibError.Show(exc);
         }
      }

      /// <summary>
      /// A round trip that refreshes computed totals on screen: form to navigator, calculation,
      /// then navigator back to form. Because SetFormValuesFromNavigator runs last, every control,
      /// including the grids and the modified-declaration inputs, is rewritten from the navigator.
      /// </summary>
      protected override void RealizaLosCalculos() {
         this.SetNavigatorValuesFromForm();
         insRar23.RealizaLosCalculos();
         this.SetFormValuesFromNavigator();
      }

      /// <summary>
      /// Checks the typed text against the combo's list, then enables or clears the
      /// modified-declaration inputs. When Modificativa is chosen, focus moves to the number so it
      /// can be filled in next.
      /// </summary>
      private void cmbTipoDeclaracion_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
         try {
            LibBaseApi.ValidateTextInCombo(cmbTipoDeclaracion);
            ActivaInputsDeclaracionModificativa();
            if (LibBaseApi.SelectedElementInComboToStr(cmbTipoDeclaracion) == clsETipoDeclaracion.ToString(eTipoDeclaracion.Modificativa)) {
               txtNoDeclModificada.Focus();
            }
         } catch (Exception exc) {
            LibError.Show(exc);
         }
      }
      private void OutDatosContribuyente() {
         lneDatosContribuyente.Text = clsCompaniaActual.NumeroDeRIFYNombreParaInput;
      }
      /// <summary>
      /// Acts only in insert and modify mode; when viewing or deleting, the two inputs keep their
      /// state and values. Clearing the number and setting the null date whenever the type is not
      /// Modificativa keeps those values out of the record on the next save.
      /// </summary>
      private void ActivaInputsDeclaracionModificativa() {
         if (mAction == eAccionSR.Insertar || mAction == eAccionSR.Modificar) {
            if (LibBaseApi.SelectedElementInComboToStr(cmbTipoDeclaracion) == clsETipoDeclaracion.ToString(eTipoDeclaracion.Modificativa)) {
               LibBaseApi.EnableControl(txtNoDeclModificada, true);
               LibBaseApi.EnableControl(dtpFechaDeclModificada, true);
            }else {
               LibBaseApi.EnableControl(txtNoDeclModificada, false);
               LibBaseApi.EnableControl(dtpFechaDeclModificada, false);
               txtNoDeclModificada.Text = "";
               dtpFechaDeclModificada.Value = LibConvert.NullValueForDate();
            }
         }
      }
      /// <summary>
      /// The inherited ValidateDateField check runs first, and the navigator checks the date only
      /// if that passes. IsValidFechaHasta may change the date through its ref argument. The result
      /// is put back into the picker even when the check fails and e.Cancel holds focus.
      /// </summary>
      private void dtpFechaHasta_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
         DateTime dateEdited;
         string reason = "";
         try {
            ValidateDateField(sender, e);
            if (!e.Cancel) {
               dateEdited = dtpFechaHasta.Value;
               if (!insRar23.IsValidFechaHasta(mAction, ref dateEdited, ref reason)) {
                  e.Cancel = true;
                  LibMsg.ValidationError(this, reason, insRar23.MessageName());
               }
               dtpFechaHasta.Value = dateEdited;
            }
         } catch (Exception exc) {
            LibError.Show(exc);
         }
      }
      /// <summary>
      /// Prints from a fresh navigator found by the stored record's ConsecutivoPlanilla, not from
      /// insRar23. If the lookup fails, no print form appears; otherwise the print form opens modal
      /// and centred over this one.
      /// </summary>
      private void EjecutaProcesosDeImpresionPlanilla() {
         frmRar23Imprimir frmToPrint;
         clsRar23Nav rar23ToPrint = new clsRar23Nav();
         if (rar23ToPrint.BuscaLaPlanillaParaActualizarCamposEImprimir(this.insRar23.ConsecutivoPlanilla)) {
            frmToPrint = new frmRar23Imprimir();
            frmToPrint.StartPosition = FormStartPosition.CenterParent;
            frmToPrint.InitLookAndFeelAndSetValues(eAccionSR.Imprimir, rar23ToPrint, this);
            frmToPrint.ShowDialog(this);
         }
      }
      /// <summary>
      /// Fills the personal and company fields of tab ICA from clsCompaniaActual and disables ten
      /// of them, so they keep the company's data. Both nationality boxes are checked only for a
      /// Venezolana company. cmbPJTipoDeSociedad receives the company's value but stays enabled,
      /// and the remaining ICA fields are left as they were.
      /// </summary>
      private void InicializaDatosInformacionComplementariaYDeshabilita() {
         if (clsCompaniaActual.Nacionalidad == eTipoDeNacionalidad.Venezolana) {
            chkPNVenezolano.Checked = true;
            chkPJNacVenezolanaSN.Checked = true;
         }else {
            chkPNVenezolano.Checked = false;
            chkPJNacVenezolanaSN.Checked = false;
         }
         txtPNCedulaDeIdentidad.Text = clsCompaniaActual.CedulaDeIdentidad;
         chkPNResidente.Checked = clsCompaniaActual.ResidenteSN;
         txtPNNumeroDePasaporte.Text = clsCompaniaActual.NumeroDePasaporte;
         chkPNCasadoSN.Checked = clsCompaniaActual.CasadoSN;
         LibBaseApi.SelectElementInComboBox(cmbPJTipoDeSociedad, clsCompaniaActual.TipoDeSociedadAsString);
         dtpPJFechaConstitucion.Value = clsCompaniaActual.FechaDeConstitucion;
         dtpPJFechaDeRegistro.Value = clsCompaniaActual.FechaDeRegistro;
         txtPJCiudadRegistro.Text = clsCompaniaActual.Ciudad;
         chkPJDomiciliadaEnElPaisSN.Checked = clsCompaniaActual.DomiciliadaSN;
         LibBaseApi.EnableControl(chkPNVenezolano, false);
         LibBaseApi.EnableControl(txtPNCedulaDeIdentidad, false);
         LibBaseApi.EnableControl(chkPNResidente, false);
         LibBaseApi.EnableControl(txtPNNumeroDePasaporte, false);
         LibBaseApi.EnableControl(chkPNCasadoSN, false);
         LibBaseApi.EnableControl(chkPJNacVenezolanaSN, false);
         LibBaseApi.EnableControl(dtpPJFechaConstitucion, false);
         LibBaseApi.EnableControl(dtpPJFechaDeRegistro, false);
         LibBaseApi.EnableControl(txtPJCiudadRegistro, false);
         LibBaseApi.EnableControl(chkPJDomiciliadaEnElPaisSN, false);
      }
      /// <summary>
      /// Shared Validating handler for the four other combos. It only checks the typed text against
      /// the list; unlike the declaration-type combo, no other controls depend on it.
      /// </summary>
      private void ComboBoxTextValidating(object sender, System.ComponentModel.CancelEventArgs e) {
         try {
            ComboBox refSender = (ComboBox)sender;
            LibBaseApi.ValidateTextInCombo(refSender);
         } catch (Exception exc) {
           LibError.Show(exc);
         }
      }
   }
}
