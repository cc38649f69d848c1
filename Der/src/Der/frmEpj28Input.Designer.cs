using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

namespace Der
{
    partial class frmEpj28Input
    {
		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Creates the controls the other parts of the form declare, laid out as in frmEPN29Input. Each "Old" grid
		/// shares its tab and place with the current one; HabilitaLosGridSegunModeloDeCarga shows one of the two.
		/// </summary>
		private void InitializeComponent()
		{
			Font fntRegular = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			Font fntTitulo = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
			Font fntPanel = new Font("Microsoft Sans Serif", 8.25F, ((FontStyle)(FontStyle.Bold | FontStyle.Underline)), GraphicsUnit.Point, ((byte)(0)));
			this.lblEjercicioDesde = new Label();
			this.dtpEjercicioDesde = new DateTimePicker();
			this.lblEjercicioHasta = new Label();
			this.dtpEjercicioHasta = new DateTimePicker();
			this.lblMontoUnidadTributaria = new Label();
			this.txtMontoUnidadTributaria = new TextBox();
			this.chkCalculoManualEnriqEstim = new CheckBox();
			this.lblCodigoMoneda = new Label();
			this.txtCodigoMoneda = new TextBox();
			this.cmbTipoDeTraslado = new ComboBox();
			this.cmbPlanillaGrabadaEnBaseA = new ComboBox();
			this.chkCalculoForzadoPerInv = new CheckBox();
			this.chkCalculoForzadoPerInvMinas = new CheckBox();
			this.chkListoReconversion = new CheckBox();
			this.tbcEpj28 = new TabControl();
			this.tbpSeccionA = new TabPage();
			this.pnlDeclaracionSustitutiva = new Panel();
			this.lneDatosSustitutiva = new Label();
			this.chkEsDeclModificativa = new CheckBox();
			this.lblAnteriorH = new Label();
			this.txtAnteriorH = new TextBox();
			this.lblNoPlanilla = new Label();
			this.txtNoPlanilla = new TextBox();
			this.lblResolucionFecha = new Label();
			this.dtpFechaDeclModificativa = new DateTimePicker();
			this.pnlProrrogaParaDeclarar = new Panel();
			this.lneDatosProrroga = new Label();
			this.chkProrrogaParaDeclarar = new CheckBox();
			this.lblNoResolucion = new Label();
			this.txtNoResolucion = new TextBox();
			this.lblFechaResolucion = new Label();
			this.dtpFechaResolucion = new DateTimePicker();
			this.btnCambiarTipoDeTraslado = new Button();
			this.btnCambiarTipoDeCarga = new Button();
			this.tbpSeccionC = new TabPage();
			this.gcuSeccionC = new GridControl();
			this.gcuSeccionCOld = new GridControl();
			this.tbpSeccionD = new TabPage();
			this.pnlFuenteTerritorial = new Panel();
			this.lneFuenteTerritorial = new Label();
			this.lblTitulo2 = new Label();
			this.lblFechaAntDesde = new Label();
			this.dtpFechaAntDesde = new DateTimePicker();
			this.lblFechaAntHasta = new Label();
			this.dtpFechaAntHasta = new DateTimePicker();
			this.lblTitulo3 = new Label();
			this.lblHDeclAnterior = new Label();
			this.txtHDeclAnterior = new TextBox();
			this.lblNoDeclAnterior = new Label();
			this.txtNoDeclAnterior = new TextBox();
			this.lblEnriquecGlobalNeto = new Label();
			this.txtEnriquecGlobalNeto = new TextBox();
			this.lblEnriquecGlobalNetoAjustado = new Label();
			this.txtEnriquecGlobalNetoAjustado = new TextBox();
			this.lblEnriquecNetoEstimado = new Label();
			this.txtEnriquecNetoEstimado = new TextBox();
			this.pnlFteExtraTerritorial = new Panel();
			this.lneFuenteExtraTerritorial = new Label();
			this.label2 = new Label();
			this.lblET_FechaAntDesde = new Label();
			this.dtpET_FechaAntDesde = new DateTimePicker();
			this.lblET_FechaAntHasta = new Label();
			this.dtpET_FechaAntHasta = new DateTimePicker();
			this.label1 = new Label();
			this.lblET_HDeclAnterior = new Label();
			this.txtET_HDeclAnterior = new TextBox();
			this.lblET_NoDeclAnterior = new Label();
			this.txtET_NoDeclAnterior = new TextBox();
			this.lblET_EnriquecGlobalNeto = new Label();
			this.txtET_EnriquecGlobalNeto = new TextBox();
			this.lblET_EnriquecGlobalNetoAjustado = new Label();
			this.txtET_EnriquecGlobalNetoAjustado = new TextBox();
			this.lblET_EnriquecNetoEstimado = new Label();
			this.txtET_EnriquecNetoEstimado = new TextBox();
			this.btnCalculoManualEnriqEstim = new Button();
			this.btnBuscarEnriqNetoAnterior = new Button();
			this.lneTipoDeCalculoEnriqNetoEstim = new Label();
			this.tbpSeccionE = new TabPage();
			this.gcuSeccionE = new GridControl();
			this.tbpSeccionF = new TabPage();
			this.lneTipoDeCalculoPerInv = new Label();
			this.btnCalculoManualPerInv = new Button();
			this.gcuSeccionF = new GridControl();
			this.tbpSeccionG = new TabPage();
			this.lneTipoDeCalculoPerInvMinas = new Label();
			this.btnCalculoManualPerInvMinas = new Button();
			this.gcuSeccionG = new GridControl();
			this.tbpSeccionH = new TabPage();
			this.gcuSeccionH = new GridControl();
			this.gcuSeccionHOld = new GridControl();
			this.tbpSeccionI = new TabPage();
			this.gcuSeccionI = new GridControl();
			this.gcuSeccionIOld = new GridControl();
			this.tbpDetalle = new TabPage();
			this.lblPorciones = new Label();
			this.txtPorciones = new TextBox();
			this.chkCalculoManualPorciones = new CheckBox();
			this.btnRecalcularPorciones = new Button();
			this.gcuDetalle = new GridControl();
			this.gcuDetalleOld = new GridControl();
			this.btnMostrarImpuesto = new Button();
			this.lneTipoDeTraslado = new Label();
			this.lnePlanillaGrabadaEnBaseA = new Label();
			this.lneDatosContribuyente = new Label();
			GridControl[] vGrids = new GridControl[] { this.gcuSeccionC, this.gcuSeccionCOld, this.gcuSeccionE, this.gcuSeccionF, this.gcuSeccionG,
				this.gcuSeccionH, this.gcuSeccionHOld, this.gcuSeccionI, this.gcuSeccionIOld, this.gcuDetalle, this.gcuDetalleOld };
			this.tbcEpj28.SuspendLayout();
			this.SuspendLayout();
			foreach (GridControl vGrid in vGrids) {
				((System.ComponentModel.ISupportInitialize)(vGrid)).BeginInit();
			}
			// 
			// btnPrevious, btnNext, btnStore, btnExit, txtLastModified, lblLastModified
			// 
			this.btnPrevious.Location = new Point(464, 386);
			this.btnPrevious.TabIndex = 7;
			this.btnNext.Location = new Point(568, 386);
			this.btnNext.TabIndex = 8;
			this.btnStore.Location = new Point(360, 386);
			this.btnStore.TabIndex = 6;
			this.btnExit.Location = new Point(672, 386);
			this.btnExit.TabIndex = 9;
			this.txtLastModified.Location = new Point(5, 391);
			this.lblLastModified.Location = new Point(5, 378);
			// 
			// Datos del ejercicio
			// 
			SetLabel(this.lblEjercicioDesde, "lblEjercicioDesde", "Ejercicio Gravable: Desde", 7, 44, 130, 15);
			SetDate(this.dtpEjercicioDesde, "dtpEjercicioDesde", 142, 42, 88, 0);
			SetLabel(this.lblEjercicioHasta, "lblEjercicioHasta", "Hasta", 253, 44, 35, 16);
			SetDate(this.dtpEjercicioHasta, "dtpEjercicioHasta", 293, 42, 88, 1);
			SetLabel(this.lblMontoUnidadTributaria, "lblMontoUnidadTributaria", "Monto Unidad Tributaria", 7, 69, 121, 17);
			SetText(this.txtMontoUnidadTributaria, "txtMontoUnidadTributaria", 142, 67, 95, 20, 2, true);
			SetCheck(this.chkCalculoManualEnriqEstim, "chkCalculoManualEnriqEstim", "CalculoManualEnriqEstim", 760, 96, 168, 4, false);
			SetLabel(this.lblCodigoMoneda, "lblCodigoMoneda", "Código de Moneda", 766, 126, 119, 41);
			SetText(this.txtCodigoMoneda, "txtCodigoMoneda", 891, 124, 70, 4, 4, false);
			this.cmbTipoDeTraslado.Location = new Point(848, 64);
			this.cmbTipoDeTraslado.Name = "cmbTipoDeTraslado";
			this.cmbTipoDeTraslado.Size = new Size(88, 21);
			this.cmbTipoDeTraslado.TabIndex = 4;
			this.cmbTipoDeTraslado.Visible = false;
			this.cmbPlanillaGrabadaEnBaseA.Location = new Point(848, 88);
			this.cmbPlanillaGrabadaEnBaseA.Name = "cmbPlanillaGrabadaEnBaseA";
			this.cmbPlanillaGrabadaEnBaseA.Size = new Size(88, 21);
			this.cmbPlanillaGrabadaEnBaseA.TabIndex = 4;
			this.cmbPlanillaGrabadaEnBaseA.Visible = false;
			SetCheck(this.chkCalculoForzadoPerInv, "chkCalculoForzadoPerInv", "CalculoForzadoPerInv", 760, 55, 168, 4, false);
			SetCheck(this.chkCalculoForzadoPerInvMinas, "chkCalculoForzadoPerInvMinas", "CalculoForzadoPerInvMinas", 760, 31, 168, 4, false);
			SetCheck(this.chkListoReconversion, "chkListoReconversion", "Listo Para Reconversion", 769, 150, 156, 15, true);
			// 
			// tbcEpj28
			// 
			this.tbcEpj28.Controls.AddRange(new Control[] { this.tbpSeccionA, this.tbpSeccionC, this.tbpSeccionD, this.tbpSeccionE,
				this.tbpSeccionF, this.tbpSeccionG, this.tbpSeccionH, this.tbpSeccionI, this.tbpDetalle });
			this.tbcEpj28.Location = new Point(4, 92);
			this.tbcEpj28.Name = "tbcEpj28";
			this.tbcEpj28.SelectedIndex = 0;
			this.tbcEpj28.Size = new Size(756, 281);
			this.tbcEpj28.TabIndex = 81;
			SetPage(this.tbpSeccionA, "tbpSeccionA", "Datos Generales", 0);
			SetPage(this.tbpSeccionC, "tbpSeccionC", "SeccionC", 0);
			SetPage(this.tbpSeccionD, "tbpSeccionD", "SeccionD", 1);
			SetPage(this.tbpSeccionE, "tbpSeccionE", "SeccionE", 2);
			SetPage(this.tbpSeccionF, "tbpSeccionF", "SeccionF", 3);
			SetPage(this.tbpSeccionG, "tbpSeccionG", "SeccionG", 4);
			SetPage(this.tbpSeccionH, "tbpSeccionH", "SeccionH", 5);
			SetPage(this.tbpSeccionI, "tbpSeccionI", "SeccionI", 5);
			SetPage(this.tbpDetalle, "tbpDetalle", "Porciones", 8);
			// 
			// tbpSeccionA: declaración sustitutiva y prórroga
			// 
			this.tbpSeccionA.Controls.AddRange(new Control[] { this.pnlProrrogaParaDeclarar, this.btnCambiarTipoDeTraslado, this.btnCambiarTipoDeCarga, this.pnlDeclaracionSustitutiva });
			SetPanel(this.pnlDeclaracionSustitutiva, "pnlDeclaracionSustitutiva", 7, 18, 304, 119, 40, new Control[] { this.lneDatosSustitutiva,
				this.dtpFechaDeclModificativa, this.lblResolucionFecha, this.txtNoPlanilla, this.lblNoPlanilla, this.txtAnteriorH, this.lblAnteriorH, this.chkEsDeclModificativa });
			SetTitle(this.lneDatosSustitutiva, "lneDatosSustitutiva", "Datos Sustitutiva", fntPanel, 7, 9, 104, 56);
			SetCheck(this.chkEsDeclModificativa, "chkEsDeclModificativa", "Es Declaración Sustitutiva:", 6, 31, 160, 51, true);
			SetLabel(this.lblAnteriorH, "lblAnteriorH", "F-", 6, 64, 24, 53);
			SetText(this.txtAnteriorH, "txtAnteriorH", 26, 62, 46, 6, 52, false);
			SetLabel(this.lblNoPlanilla, "lblNoPlanilla", "Nº", 78, 64, 24, 54);
			SetText(this.txtNoPlanilla, "txtNoPlanilla", 102, 62, 120, 10, 49, false);
			SetLabel(this.lblResolucionFecha, "lblResolucionFecha", "Fecha", 12, 95, 40, 55);
			SetDate(this.dtpFechaDeclModificativa, "dtpFechaDeclModificativa", 68, 93, 88, 50);
			SetPanel(this.pnlProrrogaParaDeclarar, "pnlProrrogaParaDeclarar", 456, 18, 280, 119, 41, new Control[] { this.lneDatosProrroga,
				this.dtpFechaResolucion, this.lblFechaResolucion, this.txtNoResolucion, this.lblNoResolucion, this.chkProrrogaParaDeclarar });
			SetTitle(this.lneDatosProrroga, "lneDatosProrroga", "Datos Prorroga", fntPanel, 10, 10, 92, 52);
			SetCheck(this.chkProrrogaParaDeclarar, "chkProrrogaParaDeclarar", "Prórroga para declarar", 22, 33, 140, 47, true);
			SetLabel(this.lblNoResolucion, "lblNoResolucion", "Nº Resolución", 22, 64, 80, 50);
			SetText(this.txtNoResolucion, "txtNoResolucion", 110, 62, 120, 15, 48, false);
			SetLabel(this.lblFechaResolucion, "lblFechaResolucion", "Fecha", 22, 95, 40, 51);
			SetDate(this.dtpFechaResolucion, "dtpFechaResolucion", 62, 93, 88, 49);
			SetButton(this.btnCambiarTipoDeTraslado, "btnCambiarTipoDeTraslado", "Cambiar Tipo de Traslado", 7, 157, 152, 37, true);
			SetButton(this.btnCambiarTipoDeCarga, "btnCambiarTipoDeCarga", "Cambiar Modelo de Carga", 7, 187, 152, 38, true);
			// 
			// Grids: the current one and its "Old" twin share the page
			// 
			this.tbpSeccionC.Controls.AddRange(new Control[] { this.gcuSeccionC, this.gcuSeccionCOld });
			SetGrid(this.gcuSeccionC, "gcuSeccionC", 5, 8, 737, 224);
			SetGrid(this.gcuSeccionCOld, "gcuSeccionCOld", 5, 8, 737, 224);
			this.tbpSeccionE.Controls.Add(this.gcuSeccionE);
			SetGrid(this.gcuSeccionE, "gcuSeccionE", 8, 8, 696, 232);
			this.tbpSeccionF.Controls.AddRange(new Control[] { this.lneTipoDeCalculoPerInv, this.btnCalculoManualPerInv, this.gcuSeccionF });
			SetTitle(this.lneTipoDeCalculoPerInv, "lneTipoDeCalculoPerInv", "lneTipoDeCalculoPerInv", fntRegular, 528, 8, 188, 99);
			SetButton(this.btnCalculoManualPerInv, "btnCalculoManualPerInv", "Cálculo Manual", 8, 222, 96, 98, false);
			SetGrid(this.gcuSeccionF, "gcuSeccionF", 8, 24, 708, 192);
			this.tbpSeccionG.Controls.AddRange(new Control[] { this.lneTipoDeCalculoPerInvMinas, this.btnCalculoManualPerInvMinas, this.gcuSeccionG });
			SetTitle(this.lneTipoDeCalculoPerInvMinas, "lneTipoDeCalculoPerInvMinas", "lneTipoDeCalculoPerInvMinas", fntRegular, 528, 8, 176, 2);
			SetButton(this.btnCalculoManualPerInvMinas, "btnCalculoManualPerInvMinas", "Cálculo Manual", 8, 222, 112, 1, false);
			SetGrid(this.gcuSeccionG, "gcuSeccionG", 8, 24, 696, 192);
			this.tbpSeccionH.Controls.AddRange(new Control[] { this.gcuSeccionH, this.gcuSeccionHOld });
			SetGrid(this.gcuSeccionH, "gcuSeccionH", 8, 8, 696, 240);
			SetGrid(this.gcuSeccionHOld, "gcuSeccionHOld", 8, 8, 696, 240);
			this.tbpSeccionI.Controls.AddRange(new Control[] { this.gcuSeccionI, this.gcuSeccionIOld });
			SetGrid(this.gcuSeccionI, "gcuSeccionI", 8, 8, 696, 240);
			SetGrid(this.gcuSeccionIOld, "gcuSeccionIOld", 8, 8, 696, 240);
			this.tbpDetalle.Controls.AddRange(new Control[] { this.txtPorciones, this.lblPorciones, this.chkCalculoManualPorciones,
				this.btnRecalcularPorciones, this.gcuDetalle, this.gcuDetalleOld });
			SetLabel(this.lblPorciones, "lblPorciones", "Nº de Porciones", 4, 10, 104, 4);
			SetText(this.txtPorciones, "txtPorciones", 108, 8, 32, 2, 5, false);
			SetCheck(this.chkCalculoManualPorciones, "chkCalculoManualPorciones", "Calc.ManualPorc", 146, 236, 24, 3, false);
			SetButton(this.btnRecalcularPorciones, "btnRecalcularPorciones", "Recalcular Porciones", 4, 227, 136, 1, true);
			SetGrid(this.gcuDetalle, "gcuDetalle", 7, 29, 737, 192);
			SetGrid(this.gcuDetalleOld, "gcuDetalleOld", 7, 29, 737, 192);
			// 
			// tbpSeccionD: fuente territorial (izquierda) y extraterritorial (derecha)
			// 
			this.tbpSeccionD.Controls.AddRange(new Control[] { this.pnlFuenteTerritorial, this.pnlFteExtraTerritorial,
				this.btnCalculoManualEnriqEstim, this.btnBuscarEnriqNetoAnterior, this.lneTipoDeCalculoEnriqNetoEstim });
			SetPanel(this.pnlFuenteTerritorial, "pnlFuenteTerritorial", 2, 2, 368, 216, 0, new Control[] { this.lneFuenteTerritorial,
				this.lblTitulo2, this.lblFechaAntDesde, this.dtpFechaAntDesde, this.lblFechaAntHasta, this.dtpFechaAntHasta,
				this.lblTitulo3, this.lblHDeclAnterior, this.txtHDeclAnterior, this.lblNoDeclAnterior, this.txtNoDeclAnterior,
				this.lblEnriquecGlobalNeto, this.txtEnriquecGlobalNeto, this.lblEnriquecGlobalNetoAjustado, this.txtEnriquecGlobalNetoAjustado,
				this.lblEnriquecNetoEstimado, this.txtEnriquecNetoEstimado });
			SetTitle(this.lneFuenteTerritorial, "lneFuenteTerritorial", "Fuente Territorial", fntPanel, 4, 2, 120, 20);
			SetSeccionD(this.lblTitulo2, "lblTitulo2", this.lblTitulo3, "lblTitulo3", fntTitulo,
				this.lblFechaAntDesde, "lblFechaAntDesde", this.dtpFechaAntDesde, "dtpFechaAntDesde",
				this.lblFechaAntHasta, "lblFechaAntHasta", this.dtpFechaAntHasta, "dtpFechaAntHasta",
				this.lblHDeclAnterior, "lblHDeclAnterior", this.txtHDeclAnterior, "txtHDeclAnterior",
				this.lblNoDeclAnterior, "lblNoDeclAnterior", this.txtNoDeclAnterior, "txtNoDeclAnterior",
				this.lblEnriquecGlobalNeto, "lblEnriquecGlobalNeto", this.txtEnriquecGlobalNeto, "txtEnriquecGlobalNeto",
				this.lblEnriquecGlobalNetoAjustado, "lblEnriquecGlobalNetoAjustado", this.txtEnriquecGlobalNetoAjustado, "txtEnriquecGlobalNetoAjustado",
				this.lblEnriquecNetoEstimado, "lblEnriquecNetoEstimado", this.txtEnriquecNetoEstimado, "txtEnriquecNetoEstimado");
			SetPanel(this.pnlFteExtraTerritorial, "pnlFteExtraTerritorial", 374, 2, 368, 216, 1, new Control[] { this.lneFuenteExtraTerritorial,
				this.label2, this.lblET_FechaAntDesde, this.dtpET_FechaAntDesde, this.lblET_FechaAntHasta, this.dtpET_FechaAntHasta,
				this.label1, this.lblET_HDeclAnterior, this.txtET_HDeclAnterior, this.lblET_NoDeclAnterior, this.txtET_NoDeclAnterior,
				this.lblET_EnriquecGlobalNeto, this.txtET_EnriquecGlobalNeto, this.lblET_EnriquecGlobalNetoAjustado, this.txtET_EnriquecGlobalNetoAjustado,
				this.lblET_EnriquecNetoEstimado, this.txtET_EnriquecNetoEstimado });
			SetTitle(this.lneFuenteExtraTerritorial, "lneFuenteExtraTerritorial", "Fuente Extraterritorial", fntPanel, 4, 2, 140, 20);
			SetSeccionD(this.label2, "label2", this.label1, "label1", fntTitulo,
				this.lblET_FechaAntDesde, "lblET_FechaAntDesde", this.dtpET_FechaAntDesde, "dtpET_FechaAntDesde",
				this.lblET_FechaAntHasta, "lblET_FechaAntHasta", this.dtpET_FechaAntHasta, "dtpET_FechaAntHasta",
				this.lblET_HDeclAnterior, "lblET_HDeclAnterior", this.txtET_HDeclAnterior, "txtET_HDeclAnterior",
				this.lblET_NoDeclAnterior, "lblET_NoDeclAnterior", this.txtET_NoDeclAnterior, "txtET_NoDeclAnterior",
				this.lblET_EnriquecGlobalNeto, "lblET_EnriquecGlobalNeto", this.txtET_EnriquecGlobalNeto, "txtET_EnriquecGlobalNeto",
				this.lblET_EnriquecGlobalNetoAjustado, "lblET_EnriquecGlobalNetoAjustado", this.txtET_EnriquecGlobalNetoAjustado, "txtET_EnriquecGlobalNetoAjustado",
				this.lblET_EnriquecNetoEstimado, "lblET_EnriquecNetoEstimado", this.txtET_EnriquecNetoEstimado, "txtET_EnriquecNetoEstimado");
			SetButton(this.btnCalculoManualEnriqEstim, "btnCalculoManualEnriqEstim", "Cálculo Manual", 4, 224, 96, 17, true);
			SetButton(this.btnBuscarEnriqNetoAnterior, "btnBuscarEnriqNetoAnterior", "Recalcular", 116, 224, 96, 18, true);
			SetTitle(this.lneTipoDeCalculoEnriqNetoEstim, "lneTipoDeCalculoEnriqNetoEstim", "lneTipoDeCalculoEnriqNetoEstim", fntRegular, 228, 228, 165, 5);
			// 
			// Líneas de estado y botón de impuesto
			// 
			SetButton(this.btnMostrarImpuesto, "btnMostrarImpuesto", "Impuesto", 220, 386, 80, 95, true);
			SetTitle(this.lneTipoDeTraslado, "lneTipoDeTraslado", "lneTipoDeTraslado", fntRegular, 495, 70, 200, 96);
			this.lneTipoDeTraslado.BorderStyle = BorderStyle.FixedSingle;
			SetTitle(this.lnePlanillaGrabadaEnBaseA, "lnePlanillaGrabadaEnBaseA", "lnePlanillaGrabadaEnBaseA", fntRegular, 495, 46, 200, 98);
			this.lnePlanillaGrabadaEnBaseA.BorderStyle = BorderStyle.FixedSingle;
			SetTitle(this.lneDatosContribuyente, "lneDatosContribuyente", "lneDatosContribuyente",
				new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0))), 7, 3, 537, 97);
			this.lneDatosContribuyente.AutoSize = false;
			this.lneDatosContribuyente.Size = new Size(537, 29);
			this.lneDatosContribuyente.BorderStyle = BorderStyle.FixedSingle;
			this.lneDatosContribuyente.ForeColor = Color.Firebrick;
			// 
			// Events of the form's own handlers
			// 
			this.btnBuscarEnriqNetoAnterior.Click += new System.EventHandler(this.btnBuscarEnriqNetoAnterior_Click);
			this.btnCalculoManualEnriqEstim.Click += new System.EventHandler(this.btnCalculoManualEnriqEstim_Click);
			this.btnCalculoManualPerInvMinas.Click += new System.EventHandler(this.btnCalculoManualPerInvMinas_Click);
			this.btnCalculoManualPerInv.Click += new System.EventHandler(this.btnCalculoManualPerInv_Click);
			this.btnCambiarTipoDeCarga.Click += new System.EventHandler(this.btnCambiarTipoDeCarga_Click);
			this.btnCambiarTipoDeTraslado.Click += new System.EventHandler(this.btnCambiarTipoDeTraslado_Click);
			this.btnMostrarImpuesto.Click += new System.EventHandler(this.btnMostrarImpuesto_Click);
			this.btnRecalcularPorciones.Click += new System.EventHandler(this.btnRecalcularPorciones_Click);
			this.chkEsDeclModificativa.Click += new System.EventHandler(this.chkEsDeclModificativa_Click);
			this.chkProrrogaParaDeclarar.Click += new System.EventHandler(this.chkProrrogaParaDeclarar_Click);
			this.cmbPlanillaGrabadaEnBaseA.Validating += new System.ComponentModel.CancelEventHandler(this.cmbPlanillaGrabadaEnBaseA_Validating);
			this.cmbTipoDeTraslado.Validating += new System.ComponentModel.CancelEventHandler(this.cmbTipoDeTraslado_Validating);
			this.dtpEjercicioDesde.Validating += new System.ComponentModel.CancelEventHandler(this.dtpEjercicioDesde_Validating);
			this.dtpEjercicioHasta.Validating += new System.ComponentModel.CancelEventHandler(this.dtpEjercicioHasta_Validating);
			this.txtET_EnriquecGlobalNeto.Validating += new System.ComponentModel.CancelEventHandler(this.txtET_EnriquecGlobalNeto_Validating);
			this.txtET_EnriquecGlobalNetoAjustado.Validating += new System.ComponentModel.CancelEventHandler(this.txtET_EnriquecGlobalNetoAjustado_Validating);
			this.txtET_EnriquecNetoEstimado.Validating += new System.ComponentModel.CancelEventHandler(this.txtET_EnriquecNetoEstimado_Validating);
			this.txtEnriquecGlobalNeto.Validating += new System.ComponentModel.CancelEventHandler(this.txtEnriquecGlobalNeto_Validating);
			this.txtEnriquecGlobalNetoAjustado.Validating += new System.ComponentModel.CancelEventHandler(this.txtEnriquecGlobalNetoAjustado_Validating);
			this.txtEnriquecNetoEstimado.Validating += new System.ComponentModel.CancelEventHandler(this.txtEnriquecNetoEstimado_Validating);
			this.txtPorciones.Validating += new System.ComponentModel.CancelEventHandler(this.txtPorciones_Validating);
			this.gcuSeccionC.CurrentCellAcceptedChanges += new System.ComponentModel.CancelEventHandler(this.GridCurrentCellAcceptedChanges);
			this.gcuSeccionCOld.CurrentCellAcceptedChanges += new System.ComponentModel.CancelEventHandler(this.GridCurrentCellAcceptedChanges);
			this.gcuSeccionE.CurrentCellAcceptedChanges += new System.ComponentModel.CancelEventHandler(this.GridCurrentCellAcceptedChanges);
			this.gcuSeccionF.CurrentCellAcceptedChanges += new System.ComponentModel.CancelEventHandler(this.GridCurrentCellAcceptedChanges);
			this.gcuSeccionG.CurrentCellAcceptedChanges += new System.ComponentModel.CancelEventHandler(this.GridCurrentCellAcceptedChanges);
			this.gcuSeccionH.CurrentCellAcceptedChanges += new System.ComponentModel.CancelEventHandler(this.GridCurrentCellAcceptedChanges);
			this.gcuSeccionHOld.CurrentCellAcceptedChanges += new System.ComponentModel.CancelEventHandler(this.GridCurrentCellAcceptedChanges);
			this.gcuSeccionI.CurrentCellAcceptedChanges += new System.ComponentModel.CancelEventHandler(this.GridCurrentCellAcceptedChanges);
			this.gcuSeccionIOld.CurrentCellAcceptedChanges += new System.ComponentModel.CancelEventHandler(this.GridCurrentCellAcceptedChanges);
			this.gcuDetalle.KeyDown += new KeyEventHandler(this.gcuDetalle_KeyDown);
			this.gcuSeccionC.KeyDown += new KeyEventHandler(this.gcuSeccionC_KeyDown);
			this.gcuSeccionE.KeyDown += new KeyEventHandler(this.gcuSeccionE_KeyDown);
			this.gcuSeccionF.KeyDown += new KeyEventHandler(this.gcuSeccionF_KeyDown);
			this.gcuSeccionG.KeyDown += new KeyEventHandler(this.gcuSeccionG_KeyDown);
			this.gcuSeccionH.KeyDown += new KeyEventHandler(this.gcuSeccionH_KeyDown);
			this.gcuSeccionI.KeyDown += new KeyEventHandler(this.gcuSeccionI_KeyDown);
			this.txtMontoUnidadTributaria.Leave += new System.EventHandler(this.txtMontoUnidadTributaria_Leave);
			this.txtPorciones.Enter += new System.EventHandler(this.txtPorciones_Enter);
			// 
			// frmEpj28Input
			// 
			this.AutoScaleBaseSize = new Size(5, 13);
			this.ClientSize = new Size(763, 413);
			this.Controls.AddRange(new Control[] { this.chkListoReconversion, this.lneDatosContribuyente, this.lnePlanillaGrabadaEnBaseA,
				this.lneTipoDeTraslado, this.btnMostrarImpuesto, this.chkCalculoForzadoPerInvMinas, this.chkCalculoForzadoPerInv,
				this.cmbPlanillaGrabadaEnBaseA, this.cmbTipoDeTraslado, this.txtCodigoMoneda, this.lblCodigoMoneda, this.chkCalculoManualEnriqEstim,
				this.txtMontoUnidadTributaria, this.lblMontoUnidadTributaria, this.dtpEjercicioHasta, this.lblEjercicioHasta,
				this.dtpEjercicioDesde, this.lblEjercicioDesde, this.tbcEpj28 });
			this.Name = "frmEpj28Input";
			foreach (GridControl vGrid in vGrids) {
				((System.ComponentModel.ISupportInitialize)(vGrid)).EndInit();
			}
			this.tbcEpj28.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>The fields of section D, once for the territorial source and once for the extra-territorial one.</summary>
		private static void SetSeccionD(Label refTitulo2, string valNameTitulo2, Label refTitulo3, string valNameTitulo3, Font valFontTitulo,
			Label refLblDesde, string valNameLblDesde, DateTimePicker refDtpDesde, string valNameDtpDesde,
			Label refLblHasta, string valNameLblHasta, DateTimePicker refDtpHasta, string valNameDtpHasta,
			Label refLblH, string valNameLblH, TextBox refTxtH, string valNameTxtH,
			Label refLblNo, string valNameLblNo, TextBox refTxtNo, string valNameTxtNo,
			Label refLblGlobal, string valNameLblGlobal, TextBox refTxtGlobal, string valNameTxtGlobal,
			Label refLblAjustado, string valNameLblAjustado, TextBox refTxtAjustado, string valNameTxtAjustado,
			Label refLblEstimado, string valNameLblEstimado, TextBox refTxtEstimado, string valNameTxtEstimado)
		{
			SetTitle(refTitulo2, valNameTitulo2, "EJERCICIO  GRAVABLE", valFontTitulo, 4, 22, 356, 0);
			SetTitle(refTitulo3, valNameTitulo3, "NUMERO  DE  LA  DECLARACION", valFontTitulo, 4, 72, 356, 6);
			foreach (Label vTitulo in new Label[] { refTitulo2, refTitulo3 }) {
				vTitulo.AutoSize = false;
				vTitulo.Size = new Size(356, 16);
				vTitulo.BackColor = Color.LightGray;
				vTitulo.ForeColor = Color.Sienna;
				vTitulo.TextAlign = ContentAlignment.TopCenter;
			}
			SetLabel(refLblDesde, valNameLblDesde, "Desde", 4, 48, 48, 1);
			SetDate(refDtpDesde, valNameDtpDesde, 52, 46, 104, 2);
			SetLabel(refLblHasta, valNameLblHasta, "Hasta", 172, 48, 40, 4);
			SetDate(refDtpHasta, valNameDtpHasta, 212, 46, 104, 3);
			SetLabel(refLblH, valNameLblH, "F-", 28, 98, 24, 7);
			SetText(refTxtH, valNameTxtH, 52, 96, 48, 6, 8, false);
			SetLabel(refLblNo, valNameLblNo, "Nº", 182, 98, 24, 9);
			SetText(refTxtNo, valNameTxtNo, 212, 96, 104, 12, 10, false);
			SetLabel(refLblGlobal, valNameLblGlobal, "Enriquecimiento Global Neto", 4, 130, 206, 11);
			SetText(refTxtGlobal, valNameTxtGlobal, 212, 128, 148, 20, 12, true);
			SetLabel(refLblAjustado, valNameLblAjustado, "Enriquecimiento Global Neto Ajustado", 4, 156, 206, 13);
			SetText(refTxtAjustado, valNameTxtAjustado, 212, 154, 148, 20, 14, true);
			SetLabel(refLblEstimado, valNameLblEstimado, "Enriquecimiento Neto Estimado", 4, 182, 206, 15);
			SetText(refTxtEstimado, valNameTxtEstimado, 212, 180, 148, 20, 16, true);
		}

		private static void SetLabel(Label refLabel, string valName, string valText, int valX, int valY, int valWidth, int valTabIndex)
		{
			refLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			refLabel.ForeColor = Color.Navy;
			refLabel.Location = new Point(valX, valY);
			refLabel.Name = valName;
			refLabel.Size = new Size(valWidth, 16);
			refLabel.TabIndex = valTabIndex;
			refLabel.Text = valText;
		}

		private static void SetTitle(Label refLabel, string valName, string valText, Font valFont, int valX, int valY, int valWidth, int valTabIndex)
		{
			SetLabel(refLabel, valName, valText, valX, valY, valWidth, valTabIndex);
			refLabel.Font = valFont;
			refLabel.ForeColor = Color.DarkGoldenrod;
			refLabel.AutoSize = true;
		}

		private static void SetText(TextBox refText, string valName, int valX, int valY, int valWidth, int valMaxLength, int valTabIndex, bool valAlignRight)
		{
			refText.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			refText.Location = new Point(valX, valY);
			refText.MaxLength = valMaxLength;
			refText.Name = valName;
			refText.Size = new Size(valWidth, 20);
			refText.TabIndex = valTabIndex;
			if (valAlignRight) {
				refText.TextAlign = HorizontalAlignment.Right;
			}
		}

		private static void SetDate(DateTimePicker refDate, string valName, int valX, int valY, int valWidth, int valTabIndex)
		{
			refDate.CustomFormat = "dd/MM/yyyy";
			refDate.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			refDate.Format = DateTimePickerFormat.Custom;
			refDate.Location = new Point(valX, valY);
			refDate.Name = valName;
			refDate.Size = new Size(valWidth, 20);
			refDate.TabIndex = valTabIndex;
		}

		private static void SetCheck(CheckBox refCheck, string valName, string valText, int valX, int valY, int valWidth, int valTabIndex, bool valVisible)
		{
			refCheck.CheckAlign = ContentAlignment.MiddleRight;
			refCheck.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			refCheck.ForeColor = Color.Navy;
			refCheck.Location = new Point(valX, valY);
			refCheck.Name = valName;
			refCheck.Size = new Size(valWidth, 20);
			refCheck.TabIndex = valTabIndex;
			refCheck.Text = valText;
			refCheck.Visible = valVisible;
		}

		private static void SetButton(Button refButton, string valName, string valText, int valX, int valY, int valWidth, int valTabIndex, bool valVisible)
		{
			refButton.BackColor = Color.White;
			refButton.FlatStyle = FlatStyle.Flat;
			refButton.Location = new Point(valX, valY);
			refButton.Name = valName;
			refButton.Size = new Size(valWidth, 24);
			refButton.TabIndex = valTabIndex;
			refButton.TabStop = false;
			refButton.Text = valText;
			refButton.UseVisualStyleBackColor = false;
			refButton.Visible = valVisible;
		}

		private static void SetPage(TabPage refPage, string valName, string valText, int valTabIndex)
		{
			refPage.BackColor = Color.WhiteSmoke;
			refPage.Location = new Point(4, 22);
			refPage.Name = valName;
			refPage.Size = new Size(748, 255);
			refPage.TabIndex = valTabIndex;
			refPage.Text = valText;
		}

		private static void SetPanel(Panel refPanel, string valName, int valX, int valY, int valWidth, int valHeight, int valTabIndex, Control[] valControls)
		{
			refPanel.BorderStyle = BorderStyle.FixedSingle;
			refPanel.Controls.AddRange(valControls);
			refPanel.Location = new Point(valX, valY);
			refPanel.Name = valName;
			refPanel.Size = new Size(valWidth, valHeight);
			refPanel.TabIndex = valTabIndex;
		}

		private static void SetGrid(GridControl refGrid, string valName, int valX, int valY, int valWidth, int valHeight)
		{
			refGrid.BorderStyle = BorderStyle.FixedSingle;
			refGrid.ColWidthEntries.AddRange(new GridColWidth[] { new GridColWidth(0, 35) });
			refGrid.Location = new Point(valX, valY);
			refGrid.Name = valName;
			refGrid.Size = new Size(valWidth, valHeight);
			refGrid.SmartSizeBox = false;
			refGrid.TabIndex = 0;
			refGrid.Text = valName;
		}
    }
}
