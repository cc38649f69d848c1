namespace Der
{
    partial class frmEPN29Input
    {
        /// <summary> 
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.TabControl tbcEpn29;
		private System.Windows.Forms.TabPage tbpSeccionA;
		private System.Windows.Forms.TabPage tbpSeccionC;
		private System.Windows.Forms.TabPage tbpSeccionD;
		private System.Windows.Forms.TabPage tbpSeccionE;
		private System.Windows.Forms.TabPage tbpSeccionF;
		private System.Windows.Forms.TabPage tbpSeccionG;
		private System.Windows.Forms.TabPage tbpSeccionH;
		private System.Windows.Forms.TabPage tbpSeccionI;
		private System.Windows.Forms.TabPage tbpDetalle;
		private Syncfusion.Windows.Forms.Grid.GridControl gcuSeccionC;
		private Syncfusion.Windows.Forms.Grid.GridControl gcuSeccionE;
		private Syncfusion.Windows.Forms.Grid.GridControl gcuSeccionF;
		private Syncfusion.Windows.Forms.Grid.GridControl gcuSeccionG;
		private Syncfusion.Windows.Forms.Grid.GridControl gcuSeccionH;
		private Syncfusion.Windows.Forms.Grid.GridControl gcuSeccionI;
		private System.Windows.Forms.TextBox txtEnriquecNetoEstimado;
		private System.Windows.Forms.Label lblEnriquecNetoEstimado;
		private System.Windows.Forms.TextBox txtEnriquecGlobalNetoAjustado;
		private System.Windows.Forms.Label lblEnriquecGlobalNetoAjustado;
		private System.Windows.Forms.TextBox txtEnriquecGlobalNeto;
		private System.Windows.Forms.Label lblEnriquecGlobalNeto;
		private System.Windows.Forms.TextBox txtNoDeclAnterior;
		private System.Windows.Forms.Label lblNoDeclAnterior;
		private System.Windows.Forms.TextBox txtHDeclAnterior;
		private System.Windows.Forms.Label lblHDeclAnterior;
		private System.Windows.Forms.DateTimePicker dtpFechaAntHasta;
		private System.Windows.Forms.Label lblFechaAntHasta;
		private System.Windows.Forms.DateTimePicker dtpFechaAntDesde;
		private System.Windows.Forms.Label lblFechaAntDesde;
		private System.Windows.Forms.Label lblTitulo2;
		private System.Windows.Forms.Label lblTitulo3;
		private System.Windows.Forms.Button btnMostrarImpuesto;
		private System.Windows.Forms.Button btnCalculoManualEnriqEstim;
		private System.Windows.Forms.Button btnBuscarEnriqNetoAnterior;
		private System.Windows.Forms.Label lneTipoDeCalculoEnriqNetoEstim;
		private System.Windows.Forms.Button btnCalculoManualPerInv;
		private System.Windows.Forms.Label lneTipoDeCalculoPerInv;
		private System.Windows.Forms.Label lneTipoDeTraslado;
		private System.Windows.Forms.Button btnCambiarTipoDeTraslado;
		private System.Windows.Forms.Button btnCalculoManualPerInvMinas;
		private System.Windows.Forms.Label lneTipoDeCalculoPerInvMinas;
		private System.Windows.Forms.Label lneDatosContribuyente;
		private System.Windows.Forms.CheckBox chkListoReconversion;
		private Syncfusion.Windows.Forms.Grid.GridControl gcuDetalle;
		private System.Windows.Forms.CheckBox chkCalculoManualPorciones;
		private System.Windows.Forms.Label lblPorciones;
		private System.Windows.Forms.TextBox txtPorciones;
		private LibPlanilla insPlanillaGeneral;
		private System.Windows.Forms.Button btnRecalcularPorciones;
		private int mPorcionesAnt = 0;
		private System.Windows.Forms.CheckBox chkOptaDesgravamen;
		private decimal mImpuestoAnt = 0;
		private System.Windows.Forms.Panel pnlDeclaracionSustitutiva;
		private System.Windows.Forms.Label lneDatosSustitutiva;
		private System.Windows.Forms.DateTimePicker dtpFechaDeclModificativa;
		private System.Windows.Forms.Label lblResolucionFecha;
		private System.Windows.Forms.TextBox txtNoPlanilla;
		private System.Windows.Forms.Label lblNoPlanilla;
		private System.Windows.Forms.TextBox txtAnteriorH;
		private System.Windows.Forms.Label lblAnteriorH;
		private System.Windows.Forms.CheckBox chkEsDeclModificativa;
		private System.Windows.Forms.Panel pnlProrrogaParaDeclarar;
		private System.Windows.Forms.Label lneDatosProrroga;
		private System.Windows.Forms.DateTimePicker dtpFechaResolucion;
		private System.Windows.Forms.Label lblFechaResolucion;
		private System.Windows.Forms.TextBox txtNoResolucion;
		private System.Windows.Forms.Label lblNoResolucion;
		private System.Windows.Forms.CheckBox chkProrrogaParaDeclarar;

		#region Código generado por el Diseñador de Windows Forms
        /// <summary> 
        /// Usado para admitir el Diseñador - no modificar 
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
		{
			this.lblEjercicioDesde = new System.Windows.Forms.Label();
			this.dtpEjercicioDesde = new System.Windows.Forms.DateTimePicker();
			this.lblEjercicioHasta = new System.Windows.Forms.Label();
			this.dtpEjercicioHasta = new System.Windows.Forms.DateTimePicker();
			this.lblMontoUnidadTributaria = new System.Windows.Forms.Label();
			this.txtMontoUnidadTributaria = new System.Windows.Forms.TextBox();
			this.chkCalculoManualEnriqEstim = new System.Windows.Forms.CheckBox();
			this.lblCodigoMoneda = new System.Windows.Forms.Label();
			this.txtCodigoMoneda = new System.Windows.Forms.TextBox();
			this.cmbTipoDeTraslado = new System.Windows.Forms.ComboBox();
			this.chkCalculoForzadoPerInv = new System.Windows.Forms.CheckBox();
			this.chkCalculoForzadoPerInvMinas = new System.Windows.Forms.CheckBox();
			this.tbcEpn29 = new System.Windows.Forms.TabControl();
			this.tbpSeccionA = new System.Windows.Forms.TabPage();
			this.pnlProrrogaParaDeclarar = new System.Windows.Forms.Panel();
			this.lneDatosProrroga = new System.Windows.Forms.Label();
			this.dtpFechaResolucion = new System.Windows.Forms.DateTimePicker();
			this.lblFechaResolucion = new System.Windows.Forms.Label();
			this.txtNoResolucion = new System.Windows.Forms.TextBox();
			this.lblNoResolucion = new System.Windows.Forms.Label();
			this.chkProrrogaParaDeclarar = new System.Windows.Forms.CheckBox();
			this.btnCambiarTipoDeTraslado = new System.Windows.Forms.Button();
			this.pnlDeclaracionSustitutiva = new System.Windows.Forms.Panel();
			this.lneDatosSustitutiva = new System.Windows.Forms.Label();
			this.dtpFechaDeclModificativa = new System.Windows.Forms.DateTimePicker();
			this.lblResolucionFecha = new System.Windows.Forms.Label();
			this.txtNoPlanilla = new System.Windows.Forms.TextBox();
			this.lblNoPlanilla = new System.Windows.Forms.Label();
			this.txtAnteriorH = new System.Windows.Forms.TextBox();
			this.lblAnteriorH = new System.Windows.Forms.Label();
			this.chkEsDeclModificativa = new System.Windows.Forms.CheckBox();
			this.tbpSeccionC = new System.Windows.Forms.TabPage();
			this.gcuSeccionC = new Syncfusion.Windows.Forms.Grid.GridControl();
			this.tbpSeccionD = new System.Windows.Forms.TabPage();
			this.lneTipoDeCalculoEnriqNetoEstim = new System.Windows.Forms.Label();
			this.btnBuscarEnriqNetoAnterior = new System.Windows.Forms.Button();
			this.btnCalculoManualEnriqEstim = new System.Windows.Forms.Button();
			this.lblTitulo3 = new System.Windows.Forms.Label();
			this.lblTitulo2 = new System.Windows.Forms.Label();
			this.txtEnriquecNetoEstimado = new System.Windows.Forms.TextBox();
			this.lblEnriquecNetoEstimado = new System.Windows.Forms.Label();
			this.txtEnriquecGlobalNetoAjustado = new System.Windows.Forms.TextBox();
			this.lblEnriquecGlobalNetoAjustado = new System.Windows.Forms.Label();
			this.txtEnriquecGlobalNeto = new System.Windows.Forms.TextBox();
			this.lblEnriquecGlobalNeto = new System.Windows.Forms.Label();
			this.txtNoDeclAnterior = new System.Windows.Forms.TextBox();
			this.lblNoDeclAnterior = new System.Windows.Forms.Label();
			this.txtHDeclAnterior = new System.Windows.Forms.TextBox();
			this.lblHDeclAnterior = new System.Windows.Forms.Label();
			this.dtpFechaAntHasta = new System.Windows.Forms.DateTimePicker();
			this.lblFechaAntHasta = new System.Windows.Forms.Label();
			this.dtpFechaAntDesde = new System.Windows.Forms.DateTimePicker();
			this.lblFechaAntDesde = new System.Windows.Forms.Label();
			this.tbpSeccionE = new System.Windows.Forms.TabPage();
			this.chkOptaDesgravamen = new System.Windows.Forms.CheckBox();
			this.gcuSeccionE = new Syncfusion.Windows.Forms.Grid.GridControl();
			this.tbpSeccionF = new System.Windows.Forms.TabPage();
			this.lneTipoDeCalculoPerInv = new System.Windows.Forms.Label();
			this.btnCalculoManualPerInv = new System.Windows.Forms.Button();
			this.gcuSeccionF = new Syncfusion.Windows.Forms.Grid.GridControl();
			this.tbpSeccionG = new System.Windows.Forms.TabPage();
			this.lneTipoDeCalculoPerInvMinas = new System.Windows.Forms.Label();
			this.btnCalculoManualPerInvMinas = new System.Windows.Forms.Button();
			this.gcuSeccionG = new Syncfusion.Windows.Forms.Grid.GridControl();
			this.tbpSeccionH = new System.Windows.Forms.TabPage();
			this.gcuSeccionH = new Syncfusion.Windows.Forms.Grid.GridControl();
			this.tbpSeccionI = new System.Windows.Forms.TabPage();
			this.gcuSeccionI = new Syncfusion.Windows.Forms.Grid.GridControl();
			this.tbpDetalle = new System.Windows.Forms.TabPage();
			this.txtPorciones = new System.Windows.Forms.TextBox();
			this.lblPorciones = new System.Windows.Forms.Label();
			this.chkCalculoManualPorciones = new System.Windows.Forms.CheckBox();
			this.btnRecalcularPorciones = new System.Windows.Forms.Button();
			this.gcuDetalle = new Syncfusion.Windows.Forms.Grid.GridControl();
			this.chkListoReconversion = new System.Windows.Forms.CheckBox();
			this.btnMostrarImpuesto = new System.Windows.Forms.Button();
			this.lneTipoDeTraslado = new System.Windows.Forms.Label();
			this.lneDatosContribuyente = new System.Windows.Forms.Label();
			this.tbcEpn29.SuspendLayout();
			this.tbpSeccionA.SuspendLayout();
			this.pnlProrrogaParaDeclarar.SuspendLayout();
			this.pnlDeclaracionSustitutiva.SuspendLayout();
			this.tbpSeccionC.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gcuSeccionC)).BeginInit();
			this.tbpSeccionD.SuspendLayout();
			this.tbpSeccionE.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gcuSeccionE)).BeginInit();
			this.tbpSeccionF.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gcuSeccionF)).BeginInit();
			this.tbpSeccionG.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gcuSeccionG)).BeginInit();
			this.tbpSeccionH.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gcuSeccionH)).BeginInit();
			this.tbpSeccionI.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gcuSeccionI)).BeginInit();
			this.tbpDetalle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gcuDetalle)).BeginInit();
			this.SuspendLayout();
			// 
			// btnPrevious
			// 
			this.btnPrevious.Location = new System.Drawing.Point(464, 386);
			this.btnPrevious.TabIndex = 7;
			// 
			// btnNext
			// 
			this.btnNext.Location = new System.Drawing.Point(568, 386);
			this.btnNext.TabIndex = 8;
			// 
			// btnStore
			// 
			this.btnStore.Location = new System.Drawing.Point(360, 386);
			this.btnStore.TabIndex = 6;
			// 
			// btnExit
			// 
			this.btnExit.Location = new System.Drawing.Point(672, 386);
			this.btnExit.TabIndex = 9;
			// 
			// txtLastModified
			// 
			this.txtLastModified.Location = new System.Drawing.Point(5, 391);
			// 
			// lblLastModified
			// 
			this.lblLastModified.Location = new System.Drawing.Point(5, 378);
			// 
			// lblEjercicioDesde
			// 
			this.lblEjercicioDesde.AutoSize = true;
			this.lblEjercicioDesde.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblEjercicioDesde.ForeColor = System.Drawing.Color.Navy;
			this.lblEjercicioDesde.Location = new System.Drawing.Point(7, 44);
			this.lblEjercicioDesde.Name = "lblEjercicioDesde";
			this.lblEjercicioDesde.Size = new System.Drawing.Size(130, 13);
			this.lblEjercicioDesde.TabIndex = 15;
			this.lblEjercicioDesde.Text = "Ejercicio Gravable: Desde";
			// 
			// dtpEjercicioDesde
			// 
			this.dtpEjercicioDesde.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtpEjercicioDesde.CustomFormat = "dd/MM/yyyy";
			this.dtpEjercicioDesde.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtpEjercicioDesde.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpEjercicioDesde.Location = new System.Drawing.Point(142, 42);
			this.dtpEjercicioDesde.Name = "dtpEjercicioDesde";
			this.dtpEjercicioDesde.Size = new System.Drawing.Size(88, 20);
			this.dtpEjercicioDesde.TabIndex = 0;
			// 
			// lblEjercicioHasta
			// 
			this.lblEjercicioHasta.AutoSize = true;
			this.lblEjercicioHasta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblEjercicioHasta.ForeColor = System.Drawing.Color.Navy;
			this.lblEjercicioHasta.Location = new System.Drawing.Point(253, 44);
			this.lblEjercicioHasta.Name = "lblEjercicioHasta";
			this.lblEjercicioHasta.Size = new System.Drawing.Size(35, 13);
			this.lblEjercicioHasta.TabIndex = 16;
			this.lblEjercicioHasta.Text = "Hasta";
			// 
			// dtpEjercicioHasta
			// 
			this.dtpEjercicioHasta.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtpEjercicioHasta.CustomFormat = "dd/MM/yyyy";
			this.dtpEjercicioHasta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtpEjercicioHasta.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpEjercicioHasta.Location = new System.Drawing.Point(293, 42);
			this.dtpEjercicioHasta.Name = "dtpEjercicioHasta";
			this.dtpEjercicioHasta.Size = new System.Drawing.Size(88, 20);
			this.dtpEjercicioHasta.TabIndex = 1;
			// 
			// lblMontoUnidadTributaria
			// 
			this.lblMontoUnidadTributaria.AutoSize = true;
			this.lblMontoUnidadTributaria.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMontoUnidadTributaria.ForeColor = System.Drawing.Color.Navy;
			this.lblMontoUnidadTributaria.Location = new System.Drawing.Point(7, 69);
			this.lblMontoUnidadTributaria.Name = "lblMontoUnidadTributaria";
			this.lblMontoUnidadTributaria.Size = new System.Drawing.Size(121, 13);
			this.lblMontoUnidadTributaria.TabIndex = 17;
			this.lblMontoUnidadTributaria.Text = "Monto Unidad Tributaria";
			// 
			// txtMontoUnidadTributaria
			// 
			this.txtMontoUnidadTributaria.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtMontoUnidadTributaria.Location = new System.Drawing.Point(142, 67);
			this.txtMontoUnidadTributaria.MaxLength = 20;
			this.txtMontoUnidadTributaria.Name = "txtMontoUnidadTributaria";
			this.txtMontoUnidadTributaria.Size = new System.Drawing.Size(95, 20);
			this.txtMontoUnidadTributaria.TabIndex = 2;
			this.txtMontoUnidadTributaria.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// chkCalculoManualEnriqEstim
			// 
			this.chkCalculoManualEnriqEstim.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkCalculoManualEnriqEstim.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkCalculoManualEnriqEstim.ForeColor = System.Drawing.Color.Navy;
			this.chkCalculoManualEnriqEstim.Location = new System.Drawing.Point(760, 96);
			this.chkCalculoManualEnriqEstim.Name = "chkCalculoManualEnriqEstim";
			this.chkCalculoManualEnriqEstim.Size = new System.Drawing.Size(168, 20);
			this.chkCalculoManualEnriqEstim.TabIndex = 4;
			this.chkCalculoManualEnriqEstim.Text = "CalculoManualEnriqEstim";
			this.chkCalculoManualEnriqEstim.Visible = false;
			// 
			// lblCodigoMoneda
			// 
			this.lblCodigoMoneda.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCodigoMoneda.ForeColor = System.Drawing.Color.Navy;
			this.lblCodigoMoneda.Location = new System.Drawing.Point(766, 126);
			this.lblCodigoMoneda.Name = "lblCodigoMoneda";
			this.lblCodigoMoneda.Size = new System.Drawing.Size(119, 16);
			this.lblCodigoMoneda.TabIndex = 41;
			this.lblCodigoMoneda.Text = "Código de Moneda";
			// 
			// txtCodigoMoneda
			// 
			this.txtCodigoMoneda.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtCodigoMoneda.Location = new System.Drawing.Point(891, 124);
			this.txtCodigoMoneda.MaxLength = 4;
			this.txtCodigoMoneda.Name = "txtCodigoMoneda";
			this.txtCodigoMoneda.Size = new System.Drawing.Size(70, 20);
			this.txtCodigoMoneda.TabIndex = 4;
			// 
			// cmbTipoDeTraslado
			// 
			this.cmbTipoDeTraslado.Location = new System.Drawing.Point(848, 64);
			this.cmbTipoDeTraslado.Name = "cmbTipoDeTraslado";
			this.cmbTipoDeTraslado.Size = new System.Drawing.Size(88, 21);
			this.cmbTipoDeTraslado.TabIndex = 4;
			this.cmbTipoDeTraslado.Visible = false;
			// 
			// chkCalculoForzadoPerInv
			// 
			this.chkCalculoForzadoPerInv.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkCalculoForzadoPerInv.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkCalculoForzadoPerInv.ForeColor = System.Drawing.Color.Navy;
			this.chkCalculoForzadoPerInv.Location = new System.Drawing.Point(760, 55);
			this.chkCalculoForzadoPerInv.Name = "chkCalculoForzadoPerInv";
			this.chkCalculoForzadoPerInv.Size = new System.Drawing.Size(168, 20);
			this.chkCalculoForzadoPerInv.TabIndex = 4;
			this.chkCalculoForzadoPerInv.Text = "CalculoForzadoPerInv";
			this.chkCalculoForzadoPerInv.Visible = false;
			// 
			// chkCalculoForzadoPerInvMinas
			// 
			this.chkCalculoForzadoPerInvMinas.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkCalculoForzadoPerInvMinas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkCalculoForzadoPerInvMinas.ForeColor = System.Drawing.Color.Navy;
			this.chkCalculoForzadoPerInvMinas.Location = new System.Drawing.Point(760, 31);
			this.chkCalculoForzadoPerInvMinas.Name = "chkCalculoForzadoPerInvMinas";
			this.chkCalculoForzadoPerInvMinas.Size = new System.Drawing.Size(168, 20);
			this.chkCalculoForzadoPerInvMinas.TabIndex = 4;
			this.chkCalculoForzadoPerInvMinas.Text = "CalculoForzadoPerInvMinas";
			this.chkCalculoForzadoPerInvMinas.Visible = false;
			// 
			// tbcEpn29
			// 
			this.tbcEpn29.Controls.Add(this.tbpSeccionA);
			this.tbcEpn29.Controls.Add(this.tbpSeccionC);
			this.tbcEpn29.Controls.Add(this.tbpSeccionD);
			this.tbcEpn29.Controls.Add(this.tbpSeccionE);
			this.tbcEpn29.Controls.Add(this.tbpSeccionF);
			this.tbcEpn29.Controls.Add(this.tbpSeccionG);
			this.tbcEpn29.Controls.Add(this.tbpSeccionH);
			this.tbcEpn29.Controls.Add(this.tbpSeccionI);
			this.tbcEpn29.Controls.Add(this.tbpDetalle);
			this.tbcEpn29.Location = new System.Drawing.Point(4, 92);
			this.tbcEpn29.Name = "tbcEpn29";
			this.tbcEpn29.SelectedIndex = 0;
			this.tbcEpn29.Size = new System.Drawing.Size(756, 281);
			this.tbcEpn29.TabIndex = 81;
			// 
			// tbpSeccionA
			// 
			this.tbpSeccionA.BackColor = System.Drawing.Color.WhiteSmoke;
			this.tbpSeccionA.Controls.Add(this.pnlProrrogaParaDeclarar);
			this.tbpSeccionA.Controls.Add(this.btnCambiarTipoDeTraslado);
			this.tbpSeccionA.Controls.Add(this.pnlDeclaracionSustitutiva);
			this.tbpSeccionA.Location = new System.Drawing.Point(4, 22);
			this.tbpSeccionA.Name = "tbpSeccionA";
			this.tbpSeccionA.Size = new System.Drawing.Size(748, 255);
			this.tbpSeccionA.TabIndex = 0;
			this.tbpSeccionA.Text = "Datos Generales";
			// 
			// pnlProrrogaParaDeclarar
			// 
			this.pnlProrrogaParaDeclarar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlProrrogaParaDeclarar.Controls.Add(this.lneDatosProrroga);
			this.pnlProrrogaParaDeclarar.Controls.Add(this.dtpFechaResolucion);
			this.pnlProrrogaParaDeclarar.Controls.Add(this.lblFechaResolucion);
			this.pnlProrrogaParaDeclarar.Controls.Add(this.txtNoResolucion);
			this.pnlProrrogaParaDeclarar.Controls.Add(this.lblNoResolucion);
			this.pnlProrrogaParaDeclarar.Controls.Add(this.chkProrrogaParaDeclarar);
			this.pnlProrrogaParaDeclarar.Location = new System.Drawing.Point(456, 18);
			this.pnlProrrogaParaDeclarar.Name = "pnlProrrogaParaDeclarar";
			this.pnlProrrogaParaDeclarar.Size = new System.Drawing.Size(280, 119);
			this.pnlProrrogaParaDeclarar.TabIndex = 41;
			// 
			// lneDatosProrroga
			// 
			this.lneDatosProrroga.AutoSize = true;
			this.lneDatosProrroga.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lneDatosProrroga.ForeColor = System.Drawing.Color.Maroon;
			this.lneDatosProrroga.Location = new System.Drawing.Point(10, 10);
			this.lneDatosProrroga.Name = "lneDatosProrroga";
			this.lneDatosProrroga.Size = new System.Drawing.Size(92, 13);
			this.lneDatosProrroga.TabIndex = 52;
			this.lneDatosProrroga.Text = "Datos Prorroga";
			// 
			// dtpFechaResolucion
			// 
			this.dtpFechaResolucion.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtpFechaResolucion.CustomFormat = "dd/MM/yyyy";
			this.dtpFechaResolucion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtpFechaResolucion.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpFechaResolucion.Location = new System.Drawing.Point(62, 93);
			this.dtpFechaResolucion.Name = "dtpFechaResolucion";
			this.dtpFechaResolucion.Size = new System.Drawing.Size(88, 20);
			this.dtpFechaResolucion.TabIndex = 49;
			// 
			// lblFechaResolucion
			// 
			this.lblFechaResolucion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFechaResolucion.ForeColor = System.Drawing.Color.Navy;
			this.lblFechaResolucion.Location = new System.Drawing.Point(22, 95);
			this.lblFechaResolucion.Name = "lblFechaResolucion";
			this.lblFechaResolucion.Size = new System.Drawing.Size(40, 16);
			this.lblFechaResolucion.TabIndex = 51;
			this.lblFechaResolucion.Text = "Fecha";
			// 
			// txtNoResolucion
			// 
			this.txtNoResolucion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtNoResolucion.Location = new System.Drawing.Point(110, 62);
			this.txtNoResolucion.MaxLength = 15;
			this.txtNoResolucion.Name = "txtNoResolucion";
			this.txtNoResolucion.Size = new System.Drawing.Size(120, 20);
			this.txtNoResolucion.TabIndex = 48;
			// 
			// lblNoResolucion
			// 
			this.lblNoResolucion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNoResolucion.ForeColor = System.Drawing.Color.Navy;
			this.lblNoResolucion.Location = new System.Drawing.Point(22, 64);
			this.lblNoResolucion.Name = "lblNoResolucion";
			this.lblNoResolucion.Size = new System.Drawing.Size(80, 16);
			this.lblNoResolucion.TabIndex = 50;
			this.lblNoResolucion.Text = "Nº Resolución";
			// 
			// chkProrrogaParaDeclarar
			// 
			this.chkProrrogaParaDeclarar.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkProrrogaParaDeclarar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkProrrogaParaDeclarar.ForeColor = System.Drawing.Color.Navy;
			this.chkProrrogaParaDeclarar.Location = new System.Drawing.Point(22, 33);
			this.chkProrrogaParaDeclarar.Name = "chkProrrogaParaDeclarar";
			this.chkProrrogaParaDeclarar.Size = new System.Drawing.Size(140, 16);
			this.chkProrrogaParaDeclarar.TabIndex = 47;
			this.chkProrrogaParaDeclarar.Text = "Prórroga para declarar";
			// 
			// btnCambiarTipoDeTraslado
			// 
			this.btnCambiarTipoDeTraslado.BackColor = System.Drawing.Color.White;
			this.btnCambiarTipoDeTraslado.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCambiarTipoDeTraslado.Location = new System.Drawing.Point(7, 157);
			this.btnCambiarTipoDeTraslado.Name = "btnCambiarTipoDeTraslado";
			this.btnCambiarTipoDeTraslado.Size = new System.Drawing.Size(152, 24);
			this.btnCambiarTipoDeTraslado.TabIndex = 37;
			this.btnCambiarTipoDeTraslado.TabStop = false;
			this.btnCambiarTipoDeTraslado.Text = "Cambiar Tipo de Traslado";
			this.btnCambiarTipoDeTraslado.UseVisualStyleBackColor = false;
			// 
			// pnlDeclaracionSustitutiva
			// 
			this.pnlDeclaracionSustitutiva.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlDeclaracionSustitutiva.Controls.Add(this.lneDatosSustitutiva);
			this.pnlDeclaracionSustitutiva.Controls.Add(this.dtpFechaDeclModificativa);
			this.pnlDeclaracionSustitutiva.Controls.Add(this.lblResolucionFecha);
			this.pnlDeclaracionSustitutiva.Controls.Add(this.txtNoPlanilla);
			this.pnlDeclaracionSustitutiva.Controls.Add(this.lblNoPlanilla);
			this.pnlDeclaracionSustitutiva.Controls.Add(this.txtAnteriorH);
			this.pnlDeclaracionSustitutiva.Controls.Add(this.lblAnteriorH);
			this.pnlDeclaracionSustitutiva.Controls.Add(this.chkEsDeclModificativa);
			this.pnlDeclaracionSustitutiva.Location = new System.Drawing.Point(7, 18);
			this.pnlDeclaracionSustitutiva.Name = "pnlDeclaracionSustitutiva";
			this.pnlDeclaracionSustitutiva.Size = new System.Drawing.Size(304, 119);
			this.pnlDeclaracionSustitutiva.TabIndex = 40;
			// 
			// lneDatosSustitutiva
			// 
			this.lneDatosSustitutiva.AutoSize = true;
			this.lneDatosSustitutiva.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lneDatosSustitutiva.ForeColor = System.Drawing.Color.Maroon;
			this.lneDatosSustitutiva.Location = new System.Drawing.Point(7, 9);
			this.lneDatosSustitutiva.Name = "lneDatosSustitutiva";
			this.lneDatosSustitutiva.Size = new System.Drawing.Size(104, 13);
			this.lneDatosSustitutiva.TabIndex = 56;
			this.lneDatosSustitutiva.Text = "Datos Sustitutiva";
			// 
			// dtpFechaDeclModificativa
			// 
			this.dtpFechaDeclModificativa.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtpFechaDeclModificativa.CustomFormat = "dd/MM/yyyy";
			this.dtpFechaDeclModificativa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtpFechaDeclModificativa.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpFechaDeclModificativa.Location = new System.Drawing.Point(68, 93);
			this.dtpFechaDeclModificativa.Name = "dtpFechaDeclModificativa";
			this.dtpFechaDeclModificativa.Size = new System.Drawing.Size(88, 20);
			this.dtpFechaDeclModificativa.TabIndex = 50;
			// 
			// lblResolucionFecha
			// 
			this.lblResolucionFecha.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblResolucionFecha.ForeColor = System.Drawing.Color.Navy;
			this.lblResolucionFecha.Location = new System.Drawing.Point(12, 95);
			this.lblResolucionFecha.Name = "lblResolucionFecha";
			this.lblResolucionFecha.Size = new System.Drawing.Size(40, 16);
			this.lblResolucionFecha.TabIndex = 55;
			this.lblResolucionFecha.Text = "Fecha";
			// 
			// txtNoPlanilla
			// 
			this.txtNoPlanilla.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtNoPlanilla.Location = new System.Drawing.Point(102, 62);
			this.txtNoPlanilla.MaxLength = 10;
			this.txtNoPlanilla.Name = "txtNoPlanilla";
			this.txtNoPlanilla.Size = new System.Drawing.Size(120, 20);
			this.txtNoPlanilla.TabIndex = 49;
			// 
			// lblNoPlanilla
			// 
			this.lblNoPlanilla.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNoPlanilla.ForeColor = System.Drawing.Color.Navy;
			this.lblNoPlanilla.Location = new System.Drawing.Point(78, 64);
			this.lblNoPlanilla.Name = "lblNoPlanilla";
			this.lblNoPlanilla.Size = new System.Drawing.Size(24, 16);
			this.lblNoPlanilla.TabIndex = 54;
			this.lblNoPlanilla.Text = "Nº";
			// 
			// txtAnteriorH
			// 
			this.txtAnteriorH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtAnteriorH.Location = new System.Drawing.Point(26, 62);
			this.txtAnteriorH.MaxLength = 6;
			this.txtAnteriorH.Name = "txtAnteriorH";
			this.txtAnteriorH.Size = new System.Drawing.Size(46, 20);
			this.txtAnteriorH.TabIndex = 52;
			// 
			// lblAnteriorH
			// 
			this.lblAnteriorH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAnteriorH.ForeColor = System.Drawing.Color.Navy;
			this.lblAnteriorH.Location = new System.Drawing.Point(6, 64);
			this.lblAnteriorH.Name = "lblAnteriorH";
			this.lblAnteriorH.Size = new System.Drawing.Size(24, 16);
			this.lblAnteriorH.TabIndex = 53;
			this.lblAnteriorH.Text = "F-";
			// 
			// chkEsDeclModificativa
			// 
			this.chkEsDeclModificativa.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkEsDeclModificativa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkEsDeclModificativa.ForeColor = System.Drawing.Color.Navy;
			this.chkEsDeclModificativa.Location = new System.Drawing.Point(6, 31);
			this.chkEsDeclModificativa.Name = "chkEsDeclModificativa";
			this.chkEsDeclModificativa.Size = new System.Drawing.Size(160, 16);
			this.chkEsDeclModificativa.TabIndex = 51;
			this.chkEsDeclModificativa.Text = "Es Declaración Sustitutiva:";
			// 
			// tbpSeccionC
			// 
			this.tbpSeccionC.BackColor = System.Drawing.Color.WhiteSmoke;
			this.tbpSeccionC.Controls.Add(this.gcuSeccionC);
			this.tbpSeccionC.Location = new System.Drawing.Point(4, 22);
			this.tbpSeccionC.Name = "tbpSeccionC";
			this.tbpSeccionC.Size = new System.Drawing.Size(748, 255);
			this.tbpSeccionC.TabIndex = 0;
			this.tbpSeccionC.Text = "SeccionC";
			// 
			// gcuSeccionC
			// 
			this.gcuSeccionC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gcuSeccionC.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
			this.gcuSeccionC.Location = new System.Drawing.Point(5, 8);
			this.gcuSeccionC.Name = "gcuSeccionC";
			this.gcuSeccionC.Size = new System.Drawing.Size(747, 224);
			this.gcuSeccionC.SmartSizeBox = false;
			this.gcuSeccionC.TabIndex = 0;
			this.gcuSeccionC.Text = "gcuSeccionC";
			// 
			// tbpSeccionD
			// 
			this.tbpSeccionD.BackColor = System.Drawing.Color.WhiteSmoke;
			this.tbpSeccionD.Controls.Add(this.lneTipoDeCalculoEnriqNetoEstim);
			this.tbpSeccionD.Controls.Add(this.btnBuscarEnriqNetoAnterior);
			this.tbpSeccionD.Controls.Add(this.btnCalculoManualEnriqEstim);
			this.tbpSeccionD.Controls.Add(this.lblTitulo3);
			this.tbpSeccionD.Controls.Add(this.lblTitulo2);
			this.tbpSeccionD.Controls.Add(this.txtEnriquecNetoEstimado);
			this.tbpSeccionD.Controls.Add(this.lblEnriquecNetoEstimado);
			this.tbpSeccionD.Controls.Add(this.txtEnriquecGlobalNetoAjustado);
			this.tbpSeccionD.Controls.Add(this.lblEnriquecGlobalNetoAjustado);
			this.tbpSeccionD.Controls.Add(this.txtEnriquecGlobalNeto);
			this.tbpSeccionD.Controls.Add(this.lblEnriquecGlobalNeto);
			this.tbpSeccionD.Controls.Add(this.txtNoDeclAnterior);
			this.tbpSeccionD.Controls.Add(this.lblNoDeclAnterior);
			this.tbpSeccionD.Controls.Add(this.txtHDeclAnterior);
			this.tbpSeccionD.Controls.Add(this.lblHDeclAnterior);
			this.tbpSeccionD.Controls.Add(this.dtpFechaAntHasta);
			this.tbpSeccionD.Controls.Add(this.lblFechaAntHasta);
			this.tbpSeccionD.Controls.Add(this.dtpFechaAntDesde);
			this.tbpSeccionD.Controls.Add(this.lblFechaAntDesde);
			this.tbpSeccionD.Location = new System.Drawing.Point(4, 22);
			this.tbpSeccionD.Name = "tbpSeccionD";
			this.tbpSeccionD.Size = new System.Drawing.Size(748, 255);
			this.tbpSeccionD.TabIndex = 1;
			this.tbpSeccionD.Text = "SeccionD";
			// 
			// lneTipoDeCalculoEnriqNetoEstim
			// 
			this.lneTipoDeCalculoEnriqNetoEstim.AutoSize = true;
			this.lneTipoDeCalculoEnriqNetoEstim.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lneTipoDeCalculoEnriqNetoEstim.ForeColor = System.Drawing.Color.DarkGoldenrod;
			this.lneTipoDeCalculoEnriqNetoEstim.Location = new System.Drawing.Point(523, 8);
			this.lneTipoDeCalculoEnriqNetoEstim.Name = "lneTipoDeCalculoEnriqNetoEstim";
			this.lneTipoDeCalculoEnriqNetoEstim.Size = new System.Drawing.Size(165, 15);
			this.lneTipoDeCalculoEnriqNetoEstim.TabIndex = 5;
			this.lneTipoDeCalculoEnriqNetoEstim.Text = "lneTipoDeCalculoEnriqNetoEstim";
			this.lneTipoDeCalculoEnriqNetoEstim.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnBuscarEnriqNetoAnterior
			// 
			this.btnBuscarEnriqNetoAnterior.BackColor = System.Drawing.Color.White;
			this.btnBuscarEnriqNetoAnterior.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnBuscarEnriqNetoAnterior.Location = new System.Drawing.Point(116, 224);
			this.btnBuscarEnriqNetoAnterior.Name = "btnBuscarEnriqNetoAnterior";
			this.btnBuscarEnriqNetoAnterior.Size = new System.Drawing.Size(96, 24);
			this.btnBuscarEnriqNetoAnterior.TabIndex = 18;
			this.btnBuscarEnriqNetoAnterior.TabStop = false;
			this.btnBuscarEnriqNetoAnterior.Text = "Recalcular";
			this.btnBuscarEnriqNetoAnterior.UseVisualStyleBackColor = false;
			// 
			// btnCalculoManualEnriqEstim
			// 
			this.btnCalculoManualEnriqEstim.BackColor = System.Drawing.Color.White;
			this.btnCalculoManualEnriqEstim.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCalculoManualEnriqEstim.Location = new System.Drawing.Point(4, 224);
			this.btnCalculoManualEnriqEstim.Name = "btnCalculoManualEnriqEstim";
			this.btnCalculoManualEnriqEstim.Size = new System.Drawing.Size(96, 24);
			this.btnCalculoManualEnriqEstim.TabIndex = 17;
			this.btnCalculoManualEnriqEstim.TabStop = false;
			this.btnCalculoManualEnriqEstim.Text = "Cálculo Manual";
			this.btnCalculoManualEnriqEstim.UseVisualStyleBackColor = false;
			// 
			// lblTitulo3
			// 
			this.lblTitulo3.BackColor = System.Drawing.Color.LightGray;
			this.lblTitulo3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitulo3.ForeColor = System.Drawing.Color.Sienna;
			this.lblTitulo3.Location = new System.Drawing.Point(4, 62);
			this.lblTitulo3.Name = "lblTitulo3";
			this.lblTitulo3.Size = new System.Drawing.Size(356, 16);
			this.lblTitulo3.TabIndex = 6;
			this.lblTitulo3.Text = "NUMERO  DE  LA  DECLARACION";
			this.lblTitulo3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblTitulo2
			// 
			this.lblTitulo2.BackColor = System.Drawing.Color.LightGray;
			this.lblTitulo2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitulo2.ForeColor = System.Drawing.Color.Sienna;
			this.lblTitulo2.Location = new System.Drawing.Point(4, 8);
			this.lblTitulo2.Name = "lblTitulo2";
			this.lblTitulo2.Size = new System.Drawing.Size(356, 16);
			this.lblTitulo2.TabIndex = 0;
			this.lblTitulo2.Text = "EJERCICIO  GRAVABLE";
			this.lblTitulo2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// txtEnriquecNetoEstimado
			// 
			this.txtEnriquecNetoEstimado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtEnriquecNetoEstimado.Location = new System.Drawing.Point(212, 178);
			this.txtEnriquecNetoEstimado.MaxLength = 20;
			this.txtEnriquecNetoEstimado.Name = "txtEnriquecNetoEstimado";
			this.txtEnriquecNetoEstimado.Size = new System.Drawing.Size(148, 20);
			this.txtEnriquecNetoEstimado.TabIndex = 16;
			this.txtEnriquecNetoEstimado.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblEnriquecNetoEstimado
			// 
			this.lblEnriquecNetoEstimado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblEnriquecNetoEstimado.ForeColor = System.Drawing.Color.Navy;
			this.lblEnriquecNetoEstimado.Location = new System.Drawing.Point(4, 180);
			this.lblEnriquecNetoEstimado.Name = "lblEnriquecNetoEstimado";
			this.lblEnriquecNetoEstimado.Size = new System.Drawing.Size(216, 16);
			this.lblEnriquecNetoEstimado.TabIndex = 15;
			this.lblEnriquecNetoEstimado.Text = "Enriquecimiento Neto Estimado";
			// 
			// txtEnriquecGlobalNetoAjustado
			// 
			this.txtEnriquecGlobalNetoAjustado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtEnriquecGlobalNetoAjustado.Location = new System.Drawing.Point(212, 154);
			this.txtEnriquecGlobalNetoAjustado.MaxLength = 20;
			this.txtEnriquecGlobalNetoAjustado.Name = "txtEnriquecGlobalNetoAjustado";
			this.txtEnriquecGlobalNetoAjustado.Size = new System.Drawing.Size(148, 20);
			this.txtEnriquecGlobalNetoAjustado.TabIndex = 14;
			this.txtEnriquecGlobalNetoAjustado.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblEnriquecGlobalNetoAjustado
			// 
			this.lblEnriquecGlobalNetoAjustado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblEnriquecGlobalNetoAjustado.ForeColor = System.Drawing.Color.Navy;
			this.lblEnriquecGlobalNetoAjustado.Location = new System.Drawing.Point(4, 156);
			this.lblEnriquecGlobalNetoAjustado.Name = "lblEnriquecGlobalNetoAjustado";
			this.lblEnriquecGlobalNetoAjustado.Size = new System.Drawing.Size(216, 16);
			this.lblEnriquecGlobalNetoAjustado.TabIndex = 13;
			this.lblEnriquecGlobalNetoAjustado.Text = "Enriquecimiento Global Neto Ajustado";
			// 
			// txtEnriquecGlobalNeto
			// 
			this.txtEnriquecGlobalNeto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtEnriquecGlobalNeto.Location = new System.Drawing.Point(212, 128);
			this.txtEnriquecGlobalNeto.MaxLength = 20;
			this.txtEnriquecGlobalNeto.Name = "txtEnriquecGlobalNeto";
			this.txtEnriquecGlobalNeto.Size = new System.Drawing.Size(148, 20);
			this.txtEnriquecGlobalNeto.TabIndex = 12;
			this.txtEnriquecGlobalNeto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblEnriquecGlobalNeto
			// 
			this.lblEnriquecGlobalNeto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblEnriquecGlobalNeto.ForeColor = System.Drawing.Color.Navy;
			this.lblEnriquecGlobalNeto.Location = new System.Drawing.Point(4, 130);
			this.lblEnriquecGlobalNeto.Name = "lblEnriquecGlobalNeto";
			this.lblEnriquecGlobalNeto.Size = new System.Drawing.Size(216, 16);
			this.lblEnriquecGlobalNeto.TabIndex = 11;
			this.lblEnriquecGlobalNeto.Text = "Enriquecimiento Global Neto";
			// 
			// txtNoDeclAnterior
			// 
			this.txtNoDeclAnterior.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtNoDeclAnterior.Location = new System.Drawing.Point(212, 90);
			this.txtNoDeclAnterior.MaxLength = 12;
			this.txtNoDeclAnterior.Name = "txtNoDeclAnterior";
			this.txtNoDeclAnterior.Size = new System.Drawing.Size(104, 20);
			this.txtNoDeclAnterior.TabIndex = 10;
			// 
			// lblNoDeclAnterior
			// 
			this.lblNoDeclAnterior.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNoDeclAnterior.ForeColor = System.Drawing.Color.Navy;
			this.lblNoDeclAnterior.Location = new System.Drawing.Point(182, 93);
			this.lblNoDeclAnterior.Name = "lblNoDeclAnterior";
			this.lblNoDeclAnterior.Size = new System.Drawing.Size(24, 16);
			this.lblNoDeclAnterior.TabIndex = 9;
			this.lblNoDeclAnterior.Text = "Nº";
			// 
			// txtHDeclAnterior
			// 
			this.txtHDeclAnterior.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtHDeclAnterior.Location = new System.Drawing.Point(52, 92);
			this.txtHDeclAnterior.MaxLength = 6;
			this.txtHDeclAnterior.Name = "txtHDeclAnterior";
			this.txtHDeclAnterior.Size = new System.Drawing.Size(48, 20);
			this.txtHDeclAnterior.TabIndex = 8;
			// 
			// lblHDeclAnterior
			// 
			this.lblHDeclAnterior.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHDeclAnterior.ForeColor = System.Drawing.Color.Navy;
			this.lblHDeclAnterior.Location = new System.Drawing.Point(28, 94);
			this.lblHDeclAnterior.Name = "lblHDeclAnterior";
			this.lblHDeclAnterior.Size = new System.Drawing.Size(24, 16);
			this.lblHDeclAnterior.TabIndex = 7;
			this.lblHDeclAnterior.Text = "F-";
			// 
			// dtpFechaAntHasta
			// 
			this.dtpFechaAntHasta.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtpFechaAntHasta.CustomFormat = "dd/MM/yyyy";
			this.dtpFechaAntHasta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtpFechaAntHasta.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpFechaAntHasta.Location = new System.Drawing.Point(212, 36);
			this.dtpFechaAntHasta.Name = "dtpFechaAntHasta";
			this.dtpFechaAntHasta.Size = new System.Drawing.Size(104, 20);
			this.dtpFechaAntHasta.TabIndex = 3;
			// 
			// lblFechaAntHasta
			// 
			this.lblFechaAntHasta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFechaAntHasta.ForeColor = System.Drawing.Color.Navy;
			this.lblFechaAntHasta.Location = new System.Drawing.Point(172, 38);
			this.lblFechaAntHasta.Name = "lblFechaAntHasta";
			this.lblFechaAntHasta.Size = new System.Drawing.Size(40, 16);
			this.lblFechaAntHasta.TabIndex = 4;
			this.lblFechaAntHasta.Text = "Hasta";
			// 
			// dtpFechaAntDesde
			// 
			this.dtpFechaAntDesde.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtpFechaAntDesde.CustomFormat = "dd/MM/yyyy";
			this.dtpFechaAntDesde.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtpFechaAntDesde.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpFechaAntDesde.Location = new System.Drawing.Point(52, 36);
			this.dtpFechaAntDesde.Name = "dtpFechaAntDesde";
			this.dtpFechaAntDesde.Size = new System.Drawing.Size(104, 20);
			this.dtpFechaAntDesde.TabIndex = 2;
			// 
			// lblFechaAntDesde
			// 
			this.lblFechaAntDesde.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFechaAntDesde.ForeColor = System.Drawing.Color.Navy;
			this.lblFechaAntDesde.Location = new System.Drawing.Point(4, 38);
			this.lblFechaAntDesde.Name = "lblFechaAntDesde";
			this.lblFechaAntDesde.Size = new System.Drawing.Size(48, 16);
			this.lblFechaAntDesde.TabIndex = 1;
			this.lblFechaAntDesde.Text = "Desde";
			// 
			// tbpSeccionE
			// 
			this.tbpSeccionE.BackColor = System.Drawing.Color.WhiteSmoke;
			this.tbpSeccionE.Controls.Add(this.chkOptaDesgravamen);
			this.tbpSeccionE.Controls.Add(this.gcuSeccionE);
			this.tbpSeccionE.Location = new System.Drawing.Point(4, 22);
			this.tbpSeccionE.Name = "tbpSeccionE";
			this.tbpSeccionE.Size = new System.Drawing.Size(748, 255);
			this.tbpSeccionE.TabIndex = 2;
			this.tbpSeccionE.Text = "SeccionE";
			// 
			// chkOptaDesgravamen
			// 
			this.chkOptaDesgravamen.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkOptaDesgravamen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkOptaDesgravamen.ForeColor = System.Drawing.Color.Navy;
			this.chkOptaDesgravamen.Location = new System.Drawing.Point(8, 5);
			this.chkOptaDesgravamen.Name = "chkOptaDesgravamen";
			this.chkOptaDesgravamen.Size = new System.Drawing.Size(184, 26);
			this.chkOptaDesgravamen.TabIndex = 10;
			this.chkOptaDesgravamen.Text = "Opta por Desgravamen Unico:";
			// 
			// gcuSeccionE
			// 
			this.gcuSeccionE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gcuSeccionE.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
			this.gcuSeccionE.Location = new System.Drawing.Point(8, 32);
			this.gcuSeccionE.Name = "gcuSeccionE";
			this.gcuSeccionE.Size = new System.Drawing.Size(696, 208);
			this.gcuSeccionE.SmartSizeBox = false;
			this.gcuSeccionE.TabIndex = 0;
			this.gcuSeccionE.Text = "gcuSeccionE";
			// 
			// tbpSeccionF
			// 
			this.tbpSeccionF.BackColor = System.Drawing.Color.WhiteSmoke;
			this.tbpSeccionF.Controls.Add(this.lneTipoDeCalculoPerInv);
			this.tbpSeccionF.Controls.Add(this.btnCalculoManualPerInv);
			this.tbpSeccionF.Controls.Add(this.gcuSeccionF);
			this.tbpSeccionF.Location = new System.Drawing.Point(4, 22);
			this.tbpSeccionF.Name = "tbpSeccionF";
			this.tbpSeccionF.Size = new System.Drawing.Size(748, 255);
			this.tbpSeccionF.TabIndex = 3;
			this.tbpSeccionF.Text = "SeccionF";
			// 
			// lneTipoDeCalculoPerInv
			// 
			this.lneTipoDeCalculoPerInv.ForeColor = System.Drawing.Color.DarkGoldenrod;
			this.lneTipoDeCalculoPerInv.Location = new System.Drawing.Point(528, 8);
			this.lneTipoDeCalculoPerInv.Name = "lneTipoDeCalculoPerInv";
			this.lneTipoDeCalculoPerInv.Size = new System.Drawing.Size(188, 16);
			this.lneTipoDeCalculoPerInv.TabIndex = 99;
			this.lneTipoDeCalculoPerInv.Text = "lneTipoDeCalculoPerInv";
			// 
			// btnCalculoManualPerInv
			// 
			this.btnCalculoManualPerInv.BackColor = System.Drawing.Color.White;
			this.btnCalculoManualPerInv.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCalculoManualPerInv.Location = new System.Drawing.Point(8, 222);
			this.btnCalculoManualPerInv.Name = "btnCalculoManualPerInv";
			this.btnCalculoManualPerInv.Size = new System.Drawing.Size(96, 24);
			this.btnCalculoManualPerInv.TabIndex = 98;
			this.btnCalculoManualPerInv.TabStop = false;
			this.btnCalculoManualPerInv.Text = "Cálculo Manual";
			this.btnCalculoManualPerInv.UseVisualStyleBackColor = false;
			this.btnCalculoManualPerInv.Visible = false;
			// 
			// gcuSeccionF
			// 
			this.gcuSeccionF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gcuSeccionF.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
			this.gcuSeccionF.Location = new System.Drawing.Point(8, 24);
			this.gcuSeccionF.Name = "gcuSeccionF";
			this.gcuSeccionF.Size = new System.Drawing.Size(708, 192);
			this.gcuSeccionF.SmartSizeBox = false;
			this.gcuSeccionF.TabIndex = 0;
			this.gcuSeccionF.Text = "gcuSeccionF";
			// 
			// tbpSeccionG
			// 
			this.tbpSeccionG.BackColor = System.Drawing.Color.WhiteSmoke;
			this.tbpSeccionG.Controls.Add(this.lneTipoDeCalculoPerInvMinas);
			this.tbpSeccionG.Controls.Add(this.btnCalculoManualPerInvMinas);
			this.tbpSeccionG.Controls.Add(this.gcuSeccionG);
			this.tbpSeccionG.Location = new System.Drawing.Point(4, 22);
			this.tbpSeccionG.Name = "tbpSeccionG";
			this.tbpSeccionG.Size = new System.Drawing.Size(748, 255);
			this.tbpSeccionG.TabIndex = 4;
			this.tbpSeccionG.Text = "SeccionG";
			// 
			// lneTipoDeCalculoPerInvMinas
			// 
			this.lneTipoDeCalculoPerInvMinas.ForeColor = System.Drawing.Color.DarkGoldenrod;
			this.lneTipoDeCalculoPerInvMinas.Location = new System.Drawing.Point(528, 8);
			this.lneTipoDeCalculoPerInvMinas.Name = "lneTipoDeCalculoPerInvMinas";
			this.lneTipoDeCalculoPerInvMinas.Size = new System.Drawing.Size(176, 16);
			this.lneTipoDeCalculoPerInvMinas.TabIndex = 2;
			this.lneTipoDeCalculoPerInvMinas.Text = "lneTipoDeCalculoPerInvMinas";
			// 
			// btnCalculoManualPerInvMinas
			// 
			this.btnCalculoManualPerInvMinas.BackColor = System.Drawing.Color.White;
			this.btnCalculoManualPerInvMinas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCalculoManualPerInvMinas.Location = new System.Drawing.Point(8, 222);
			this.btnCalculoManualPerInvMinas.Name = "btnCalculoManualPerInvMinas";
			this.btnCalculoManualPerInvMinas.Size = new System.Drawing.Size(112, 24);
			this.btnCalculoManualPerInvMinas.TabIndex = 1;
			this.btnCalculoManualPerInvMinas.TabStop = false;
			this.btnCalculoManualPerInvMinas.Text = "Cálculo Manual";
			this.btnCalculoManualPerInvMinas.UseVisualStyleBackColor = false;
			this.btnCalculoManualPerInvMinas.Visible = false;
			// 
			// gcuSeccionG
			// 
			this.gcuSeccionG.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gcuSeccionG.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
			this.gcuSeccionG.Location = new System.Drawing.Point(8, 24);
			this.gcuSeccionG.Name = "gcuSeccionG";
			this.gcuSeccionG.Size = new System.Drawing.Size(696, 192);
			this.gcuSeccionG.SmartSizeBox = false;
			this.gcuSeccionG.TabIndex = 0;
			this.gcuSeccionG.Text = "gcuSeccionG";
			// 
			// tbpSeccionH
			// 
			this.tbpSeccionH.BackColor = System.Drawing.Color.WhiteSmoke;
			this.tbpSeccionH.Controls.Add(this.gcuSeccionH);
			this.tbpSeccionH.Location = new System.Drawing.Point(4, 22);
			this.tbpSeccionH.Name = "tbpSeccionH";
			this.tbpSeccionH.Size = new System.Drawing.Size(748, 255);
			this.tbpSeccionH.TabIndex = 5;
			this.tbpSeccionH.Text = "SeccionH";
			// 
			// gcuSeccionH
			// 
			this.gcuSeccionH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gcuSeccionH.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
			this.gcuSeccionH.Location = new System.Drawing.Point(8, 8);
			this.gcuSeccionH.Name = "gcuSeccionH";
			this.gcuSeccionH.Size = new System.Drawing.Size(696, 240);
			this.gcuSeccionH.SmartSizeBox = false;
			this.gcuSeccionH.TabIndex = 0;
			this.gcuSeccionH.Text = "gcuSeccionH";
			// 
			// tbpSeccionI
			// 
			this.tbpSeccionI.BackColor = System.Drawing.Color.WhiteSmoke;
			this.tbpSeccionI.Controls.Add(this.gcuSeccionI);
			this.tbpSeccionI.Location = new System.Drawing.Point(4, 22);
			this.tbpSeccionI.Name = "tbpSeccionI";
			this.tbpSeccionI.Size = new System.Drawing.Size(748, 255);
			this.tbpSeccionI.TabIndex = 5;
			this.tbpSeccionI.Text = "SeccionI";
			// 
			// gcuSeccionI
			// 
			this.gcuSeccionI.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gcuSeccionI.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
			this.gcuSeccionI.Location = new System.Drawing.Point(8, 8);
			this.gcuSeccionI.Name = "gcuSeccionI";
			this.gcuSeccionI.Size = new System.Drawing.Size(696, 240);
			this.gcuSeccionI.SmartSizeBox = false;
			this.gcuSeccionI.TabIndex = 0;
			this.gcuSeccionI.Text = "gcuSeccionI";
			// 
			// tbpDetalle
			// 
			this.tbpDetalle.BackColor = System.Drawing.Color.WhiteSmoke;
			this.tbpDetalle.Controls.Add(this.txtPorciones);
			this.tbpDetalle.Controls.Add(this.lblPorciones);
			this.tbpDetalle.Controls.Add(this.chkCalculoManualPorciones);
			this.tbpDetalle.Controls.Add(this.btnRecalcularPorciones);
			this.tbpDetalle.Controls.Add(this.gcuDetalle);
			this.tbpDetalle.Location = new System.Drawing.Point(4, 22);
			this.tbpDetalle.Name = "tbpDetalle";
			this.tbpDetalle.Size = new System.Drawing.Size(748, 255);
			this.tbpDetalle.TabIndex = 8;
			this.tbpDetalle.Text = "Porciones";
			// 
			// txtPorciones
			// 
			this.txtPorciones.Location = new System.Drawing.Point(108, 8);
			this.txtPorciones.Name = "txtPorciones";
			this.txtPorciones.Size = new System.Drawing.Size(32, 20);
			this.txtPorciones.TabIndex = 5;
			// 
			// lblPorciones
			// 
			this.lblPorciones.Location = new System.Drawing.Point(4, 10);
			this.lblPorciones.Name = "lblPorciones";
			this.lblPorciones.Size = new System.Drawing.Size(104, 16);
			this.lblPorciones.TabIndex = 4;
			this.lblPorciones.Text = "Nº de Porciones";
			// 
			// chkCalculoManualPorciones
			// 
			this.chkCalculoManualPorciones.Location = new System.Drawing.Point(146, 236);
			this.chkCalculoManualPorciones.Name = "chkCalculoManualPorciones";
			this.chkCalculoManualPorciones.Size = new System.Drawing.Size(24, 8);
			this.chkCalculoManualPorciones.TabIndex = 3;
			this.chkCalculoManualPorciones.Text = "Calc.ManualPorc";
			this.chkCalculoManualPorciones.Visible = false;
			// 
			// btnRecalcularPorciones
			// 
			this.btnRecalcularPorciones.Location = new System.Drawing.Point(4, 227);
			this.btnRecalcularPorciones.Name = "btnRecalcularPorciones";
			this.btnRecalcularPorciones.Size = new System.Drawing.Size(136, 24);
			this.btnRecalcularPorciones.TabIndex = 1;
			this.btnRecalcularPorciones.Text = "Recalcular Porciones";
			// 
			// gcuDetalle
			// 
			this.gcuDetalle.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
			this.gcuDetalle.Location = new System.Drawing.Point(7, 29);
			this.gcuDetalle.Name = "gcuDetalle";
			this.gcuDetalle.Size = new System.Drawing.Size(737, 192);
			this.gcuDetalle.SmartSizeBox = false;
			this.gcuDetalle.TabIndex = 0;
			this.gcuDetalle.Text = "gcuDetalle";
			// 
			// chkListoReconversion
			// 
			this.chkListoReconversion.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkListoReconversion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkListoReconversion.ForeColor = System.Drawing.Color.Navy;
			this.chkListoReconversion.Location = new System.Drawing.Point(769, 150);
			this.chkListoReconversion.Name = "chkListoReconversion";
			this.chkListoReconversion.Size = new System.Drawing.Size(156, 20);
			this.chkListoReconversion.TabIndex = 15;
			this.chkListoReconversion.Text = "Listo Para Reconversion";
			// 
			// btnMostrarImpuesto
			// 
			this.btnMostrarImpuesto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnMostrarImpuesto.Location = new System.Drawing.Point(220, 386);
			this.btnMostrarImpuesto.Name = "btnMostrarImpuesto";
			this.btnMostrarImpuesto.Size = new System.Drawing.Size(80, 24);
			this.btnMostrarImpuesto.TabIndex = 95;
			this.btnMostrarImpuesto.TabStop = false;
			this.btnMostrarImpuesto.Text = "Impuesto";
			// 
			// lneTipoDeTraslado
			// 
			this.lneTipoDeTraslado.AutoSize = true;
			this.lneTipoDeTraslado.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lneTipoDeTraslado.ForeColor = System.Drawing.Color.DarkGoldenrod;
			this.lneTipoDeTraslado.Location = new System.Drawing.Point(495, 70);
			this.lneTipoDeTraslado.Name = "lneTipoDeTraslado";
			this.lneTipoDeTraslado.Size = new System.Drawing.Size(99, 15);
			this.lneTipoDeTraslado.TabIndex = 96;
			this.lneTipoDeTraslado.Text = "lneTipoDeTraslado";
			this.lneTipoDeTraslado.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lneDatosContribuyente
			// 
			this.lneDatosContribuyente.BackColor = System.Drawing.Color.Transparent;
			this.lneDatosContribuyente.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lneDatosContribuyente.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lneDatosContribuyente.ForeColor = System.Drawing.Color.Firebrick;
			this.lneDatosContribuyente.Location = new System.Drawing.Point(7, 3);
			this.lneDatosContribuyente.Name = "lneDatosContribuyente";
			this.lneDatosContribuyente.Size = new System.Drawing.Size(537, 29);
			this.lneDatosContribuyente.TabIndex = 97;
			this.lneDatosContribuyente.Text = "lneDatosContribuyente";
			// 
			// Events of the form's own handlers
			// 
			this.btnBuscarEnriqNetoAnterior.Click += new System.EventHandler(this.btnBuscarEnriqNetoAnterior_Click);
			this.btnCalculoManualEnriqEstim.Click += new System.EventHandler(this.btnCalculoManualEnriqEstim_Click);
			this.btnCalculoManualPerInvMinas.Click += new System.EventHandler(this.btnCalculoManualPerInvMinas_Click);
			this.btnCalculoManualPerInv.Click += new System.EventHandler(this.btnCalculoManualPerInv_Click);
			this.btnCambiarTipoDeTraslado.Click += new System.EventHandler(this.btnCambiarTipoDeTraslado_Click);
			this.btnMostrarImpuesto.Click += new System.EventHandler(this.btnMostrarImpuesto_Click);
			this.btnRecalcularPorciones.Click += new System.EventHandler(this.btnRecalcularPorciones_Click);
			this.chkEsDeclModificativa.Click += new System.EventHandler(this.chkEsDeclModificativa_Click);
			this.chkOptaDesgravamen.Click += new System.EventHandler(this.chkOptaDesgravamen_Click);
			this.chkProrrogaParaDeclarar.Click += new System.EventHandler(this.chkProrrogaParaDeclarar_Click);
			this.dtpEjercicioDesde.Validating += new System.ComponentModel.CancelEventHandler(this.dtpEjercicioDesde_Validating);
			this.dtpEjercicioHasta.Validating += new System.ComponentModel.CancelEventHandler(this.dtpEjercicioHasta_Validating);
			this.txtEnriquecGlobalNeto.Validating += new System.ComponentModel.CancelEventHandler(this.txtEnriquecGlobalNeto_Validating);
			this.txtEnriquecGlobalNetoAjustado.Validating += new System.ComponentModel.CancelEventHandler(this.txtEnriquecGlobalNetoAjustado_Validating);
			this.txtEnriquecNetoEstimado.Validating += new System.ComponentModel.CancelEventHandler(this.txtEnriquecNetoEstimado_Validating);
			this.txtPorciones.Validating += new System.ComponentModel.CancelEventHandler(this.txtPorciones_Validating);
			this.gcuSeccionC.CurrentCellAcceptedChanges += new System.ComponentModel.CancelEventHandler(this.GridCurrentCellAcceptedChanges);
			this.gcuSeccionC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gcuSeccionC_KeyDown);
			this.gcuSeccionE.CurrentCellAcceptedChanges += new System.ComponentModel.CancelEventHandler(this.GridCurrentCellAcceptedChanges);
			this.gcuSeccionE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gcuSeccionE_KeyDown);
			this.gcuSeccionF.CurrentCellAcceptedChanges += new System.ComponentModel.CancelEventHandler(this.GridCurrentCellAcceptedChanges);
			this.gcuSeccionF.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gcuSeccionF_KeyDown);
			this.gcuSeccionG.CurrentCellAcceptedChanges += new System.ComponentModel.CancelEventHandler(this.GridCurrentCellAcceptedChanges);
			this.gcuSeccionG.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gcuSeccionG_KeyDown);
			this.gcuSeccionH.CurrentCellAcceptedChanges += new System.ComponentModel.CancelEventHandler(this.GridCurrentCellAcceptedChanges);
			this.gcuSeccionH.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gcuSeccionH_KeyDown);
			this.gcuSeccionI.CurrentCellAcceptedChanges += new System.ComponentModel.CancelEventHandler(this.GridCurrentCellAcceptedChanges);
			this.gcuSeccionI.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gcuSeccionI_KeyDown);
			this.txtMontoUnidadTributaria.Leave += new System.EventHandler(this.txtMontoUnidadTributaria_Leave);
			this.txtPorciones.Enter += new System.EventHandler(this.txtPorciones_Enter);
			// 
			// frmEPN29Input
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(763, 413);
			this.Controls.Add(this.chkListoReconversion);
			this.Controls.Add(this.lneDatosContribuyente);
			this.Controls.Add(this.lneTipoDeTraslado);
			this.Controls.Add(this.btnMostrarImpuesto);
			this.Controls.Add(this.chkCalculoForzadoPerInvMinas);
			this.Controls.Add(this.chkCalculoForzadoPerInv);
			this.Controls.Add(this.cmbTipoDeTraslado);
			this.Controls.Add(this.txtCodigoMoneda);
			this.Controls.Add(this.lblCodigoMoneda);
			this.Controls.Add(this.chkCalculoManualEnriqEstim);
			this.Controls.Add(this.txtMontoUnidadTributaria);
			this.Controls.Add(this.lblMontoUnidadTributaria);
			this.Controls.Add(this.dtpEjercicioHasta);
			this.Controls.Add(this.lblEjercicioHasta);
			this.Controls.Add(this.dtpEjercicioDesde);
			this.Controls.Add(this.lblEjercicioDesde);
			this.Controls.Add(this.tbcEpn29);
			this.Name = "frmEPN29Input";
			this.Controls.SetChildIndex(this.tbcEpn29, 0);
			this.Controls.SetChildIndex(this.lblLastModified, 0);
			this.Controls.SetChildIndex(this.txtLastModified, 0);
			this.Controls.SetChildIndex(this.btnPrevious, 0);
			this.Controls.SetChildIndex(this.btnNext, 0);
			this.Controls.SetChildIndex(this.btnStore, 0);
			this.Controls.SetChildIndex(this.btnExit, 0);
			this.Controls.SetChildIndex(this.lblEjercicioDesde, 0);
			this.Controls.SetChildIndex(this.dtpEjercicioDesde, 0);
			this.Controls.SetChildIndex(this.lblEjercicioHasta, 0);
			this.Controls.SetChildIndex(this.dtpEjercicioHasta, 0);
			this.Controls.SetChildIndex(this.lblMontoUnidadTributaria, 0);
			this.Controls.SetChildIndex(this.txtMontoUnidadTributaria, 0);
			this.Controls.SetChildIndex(this.chkCalculoManualEnriqEstim, 0);
			this.Controls.SetChildIndex(this.lblCodigoMoneda, 0);
			this.Controls.SetChildIndex(this.txtCodigoMoneda, 0);
			this.Controls.SetChildIndex(this.cmbTipoDeTraslado, 0);
			this.Controls.SetChildIndex(this.chkCalculoForzadoPerInv, 0);
			this.Controls.SetChildIndex(this.chkCalculoForzadoPerInvMinas, 0);
			this.Controls.SetChildIndex(this.btnMostrarImpuesto, 0);
			this.Controls.SetChildIndex(this.lneTipoDeTraslado, 0);
			this.Controls.SetChildIndex(this.lneDatosContribuyente, 0);
			this.Controls.SetChildIndex(this.chkListoReconversion, 0);
			this.tbcEpn29.ResumeLayout(false);
			this.tbpSeccionA.ResumeLayout(false);
			this.pnlProrrogaParaDeclarar.ResumeLayout(false);
			this.pnlProrrogaParaDeclarar.PerformLayout();
			this.pnlDeclaracionSustitutiva.ResumeLayout(false);
			this.pnlDeclaracionSustitutiva.PerformLayout();
			this.tbpSeccionC.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gcuSeccionC)).EndInit();
			this.tbpSeccionD.ResumeLayout(false);
			this.tbpSeccionD.PerformLayout();
			this.tbpSeccionE.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gcuSeccionE)).EndInit();
			this.tbpSeccionF.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gcuSeccionF)).EndInit();
			this.tbpSeccionG.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gcuSeccionG)).EndInit();
			this.tbpSeccionH.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gcuSeccionH)).EndInit();
			this.tbpSeccionI.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gcuSeccionI)).EndInit();
			this.tbpDetalle.ResumeLayout(false);
			this.tbpDetalle.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gcuDetalle)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
		#endregion
    }
}
