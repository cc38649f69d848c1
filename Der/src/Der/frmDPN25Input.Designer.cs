namespace Der
{
    using LibCyretra.Navigator;
    using Microsoft.CSharp;
    using Syncfusion.Windows.Forms.Grid;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using System.Collections.Generic;

    public partial class frmDPN25Input : LibFrmBaseInput
    {      
        /// <summary>
        /// Lays out the form and repositions the navigation and last-modified controls inherited
        /// from LibFrmBaseInput. Each grid's BeginInit must be matched by its EndInit after the
        /// grid's properties are set. Every SetChildIndex call moves a control to index 0, so the
        /// control moved last ends up on top of the z-order. The compensation, working-paper and
        /// substitute-return banners and the reset button start hidden. The only event wired here
        /// is the reset button's click. The tab pages are added in the order A, C through L, with
        /// no section B, and that order is the order the tabs appear in.
        /// </summary>
        private void InitializeComponent() 
        {
            this.lblEjercicioHasta = new Label();
            this.dtpEjercicioHasta = new DateTimePicker();
            this.dtpEjercicioDesde = new DateTimePicker();
            this.lblMontoUnidadTributaria = new Label();
            this.txtMontoUnidadTributaria = new TextBox();
            this.chkTienePapelesDeTrabajo = new CheckBox();
            this.lblCodigoMoneda = new Label();
            this.txtCodigoMoneda = new TextBox();
            this.tbcDPN25 = new TabControl();
            this.tbpSeccionA = new TabPage();
            this.pnlProrroga = new Panel();
            this.lneDatosProrroga = new Label();
            this.dtpFechaResolucion = new DateTimePicker();
            this.lblFechaResolucion = new Label();
            this.txtNoResolucion = new TextBox();
            this.lblNoResolucion = new Label();
            this.chkProrrogaParaDeclarar = new CheckBox();
            this.pnlManejosEspeciales = new Panel();
            this.lneManejosEspeciales = new Label();
            this.chkUsaPapelesDeTrabajo = new CheckBox();
            this.chkCompensarPerdidas = new CheckBox();
            this.pnlDeclaracionSustitutiva = new Panel();
            this.lneDeclaracionSustitutiva = new Label();
            this.lblFechaDeclSustitutiva = new Label();
            this.dtpFechaDeclSustitutiva = new DateTimePicker();
            this.txtNoPlanilla = new TextBox();
            this.lblNoPlanilla = new Label();
            this.txtAnteriorH = new TextBox();
            this.lblAnteriorH = new Label();
            this.chkEsDeclSustitutiva = new CheckBox();
            this.tbpSeccionC = new TabPage();
            this.gcuSeccionC = new Syncfusion.Windows.Forms.Grid.GridControl();
            this.tbpSeccionD = new TabPage();
            this.gcuSeccionD = new Syncfusion.Windows.Forms.Grid.GridControl();
            this.tbpSeccionE = new TabPage();
            this.btnPapelesDeTrabajo = new Button();
            this.gcuSeccionE = new Syncfusion.Windows.Forms.Grid.GridControl();
            this.tbpSeccionF = new TabPage();
            this.gcuSeccionF = new Syncfusion.Windows.Forms.Grid.GridControl();
            this.tbpSeccionG = new TabPage();
            this.chkOptaDesgravamen = new CheckBox();
            this.gcuSeccionG = new Syncfusion.Windows.Forms.Grid.GridControl();
            this.tbpSeccionH = new TabPage();
            this.gcuSeccionH = new Syncfusion.Windows.Forms.Grid.GridControl();
            this.tbpSeccionI = new TabPage();
            this.gcuSeccionI = new Syncfusion.Windows.Forms.Grid.GridControl();
            this.tbpSeccionJ = new TabPage();
            this.gcuSeccionJ = new Syncfusion.Windows.Forms.Grid.GridControl();
            this.tbpSeccionK = new TabPage();
            this.gcuSeccionK = new Syncfusion.Windows.Forms.Grid.GridControl();
            this.tbpSeccionL = new TabPage();
            this.gcuSeccionL = new Syncfusion.Windows.Forms.Grid.GridControl();
            this.label1 = new Label();
            this.btnImpuesto = new Button();
            this.lblCompensacionAplicada = new Label();
            this.lblPapelesDeTrabajo = new Label();
            this.lneDatosContribuyente = new Label();
            this.lblEsONoSustitutiva = new Label();
            this.btnConexion = new Button();
            this.cmbMonedasVenezolanas = new System.Windows.Forms.ComboBox();
            this.lblMoneda = new System.Windows.Forms.Label();
            this.tbcDPN25.SuspendLayout();
            this.tbpSeccionA.SuspendLayout();
            this.pnlProrroga.SuspendLayout();
            this.pnlManejosEspeciales.SuspendLayout();
            this.pnlDeclaracionSustitutiva.SuspendLayout();
            this.tbpSeccionC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcuSeccionC)).BeginInit();
            this.tbpSeccionD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcuSeccionD)).BeginInit();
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
            this.tbpSeccionJ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcuSeccionJ)).BeginInit();
            this.tbpSeccionK.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcuSeccionK)).BeginInit();
            this.tbpSeccionL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcuSeccionL)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(522, 431);
            this.btnPrevious.Size = new System.Drawing.Size(80, 24);
            this.btnPrevious.TabIndex = 19;
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(610, 431);
            this.btnNext.Size = new System.Drawing.Size(80, 24);
            this.btnNext.TabIndex = 20;
            // 
            // btnStore
            // 
            this.btnStore.Location = new System.Drawing.Point(434, 431);
            this.btnStore.Size = new System.Drawing.Size(80, 24);
            this.btnStore.TabIndex = 18;
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(698, 431);
            this.btnExit.Size = new System.Drawing.Size(80, 24);
            this.btnExit.TabIndex = 21;
            // 
            // txtLastModified
            // 
            this.txtLastModified.Location = new System.Drawing.Point(5, 437);
            this.txtLastModified.TabIndex = 15;
            // 
            // lblLastModified
            // 
            this.lblLastModified.Location = new System.Drawing.Point(5, 424);
            this.lblLastModified.TabIndex = 14;
            // 
            // lblEjercicioHasta
            // 
            this.lblEjercicioHasta.AutoSize = true;
            this.lblEjercicioHasta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEjercicioHasta.ForeColor = System.Drawing.Color.Navy;
            this.lblEjercicioHasta.Location = new System.Drawing.Point(250, 46);
            this.lblEjercicioHasta.Name = "lblEjercicioHasta";
            this.lblEjercicioHasta.Size = new System.Drawing.Size(35, 13);
            this.lblEjercicioHasta.TabIndex = 4;
            this.lblEjercicioHasta.Text = "Hasta";
            // 
            // dtpEjercicioHasta
            // 
            this.dtpEjercicioHasta.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpEjercicioHasta.CustomFormat = "dd/MM/yyyy";
            this.dtpEjercicioHasta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpEjercicioHasta.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEjercicioHasta.Location = new System.Drawing.Point(299, 42);
            this.dtpEjercicioHasta.Name = "dtpEjercicioHasta";
            this.dtpEjercicioHasta.Size = new System.Drawing.Size(96, 20);
            this.dtpEjercicioHasta.TabIndex = 5;
            // 
            // dtpEjercicioDesde
            // 
            this.dtpEjercicioDesde.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpEjercicioDesde.CustomFormat = "dd/MM/yyyy";
            this.dtpEjercicioDesde.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpEjercicioDesde.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEjercicioDesde.Location = new System.Drawing.Point(151, 42);
            this.dtpEjercicioDesde.Name = "dtpEjercicioDesde";
            this.dtpEjercicioDesde.Size = new System.Drawing.Size(96, 20);
            this.dtpEjercicioDesde.TabIndex = 3;
            // 
            // lblMontoUnidadTributaria
            // 
            this.lblMontoUnidadTributaria.AutoSize = true;
            this.lblMontoUnidadTributaria.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMontoUnidadTributaria.ForeColor = System.Drawing.Color.Navy;
            this.lblMontoUnidadTributaria.Location = new System.Drawing.Point(4, 68);
            this.lblMontoUnidadTributaria.Name = "lblMontoUnidadTributaria";
            this.lblMontoUnidadTributaria.Size = new System.Drawing.Size(121, 13);
            this.lblMontoUnidadTributaria.TabIndex = 6;
            this.lblMontoUnidadTributaria.Text = "Monto Unidad Tributaria";
            // 
            // txtMontoUnidadTributaria
            // 
            this.txtMontoUnidadTributaria.Enabled = false;
            this.txtMontoUnidadTributaria.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMontoUnidadTributaria.Location = new System.Drawing.Point(151, 65);
            this.txtMontoUnidadTributaria.MaxLength = 20;
            this.txtMontoUnidadTributaria.Name = "txtMontoUnidadTributaria";
            this.txtMontoUnidadTributaria.Size = new System.Drawing.Size(96, 20);
            this.txtMontoUnidadTributaria.TabIndex = 7;
            this.txtMontoUnidadTributaria.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            
            // 
            // chkTienePapelesDeTrabajo
            // 
            this.chkTienePapelesDeTrabajo.Location = new System.Drawing.Point(0, 0);
            this.chkTienePapelesDeTrabajo.Name = "chkTienePapelesDeTrabajo";
            this.chkTienePapelesDeTrabajo.Size = new System.Drawing.Size(104, 24);
            this.chkTienePapelesDeTrabajo.TabIndex = 0;

            
            // lblCodigoMoneda
            // 
            this.lblCodigoMoneda.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCodigoMoneda.ForeColor = System.Drawing.Color.Navy;
            this.lblCodigoMoneda.Location = new System.Drawing.Point(791, 103);
            this.lblCodigoMoneda.Name = "lblCodigoMoneda";
            this.lblCodigoMoneda.Size = new System.Drawing.Size(42, 16);
            this.lblCodigoMoneda.TabIndex = 228;
            this.lblCodigoMoneda.Text = "Codigo Moneda";
            // 
            // txtCodigoMoneda
            // 
            this.txtCodigoMoneda.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigoMoneda.Location = new System.Drawing.Point(839, 80);
            this.txtCodigoMoneda.MaxLength = 4;
            this.txtCodigoMoneda.Name = "txtCodigoMoneda";
            this.txtCodigoMoneda.Size = new System.Drawing.Size(59, 20);
            this.txtCodigoMoneda.TabIndex = 8;
            // 
            // tbcDPN25
            // 
            this.tbcDPN25.Controls.Add(this.tbpSeccionA);
            this.tbcDPN25.Controls.Add(this.tbpSeccionC);
            this.tbcDPN25.Controls.Add(this.tbpSeccionD);
            this.tbcDPN25.Controls.Add(this.tbpSeccionE);
            this.tbcDPN25.Controls.Add(this.tbpSeccionF);
            this.tbcDPN25.Controls.Add(this.tbpSeccionG);
            this.tbcDPN25.Controls.Add(this.tbpSeccionH);
            this.tbcDPN25.Controls.Add(this.tbpSeccionI);
            this.tbcDPN25.Controls.Add(this.tbpSeccionJ);
            this.tbcDPN25.Controls.Add(this.tbpSeccionK);
            this.tbcDPN25.Controls.Add(this.tbpSeccionL);
            this.tbcDPN25.Location = new System.Drawing.Point(2, 96);
            this.tbcDPN25.Name = "tbcDPN25";
            this.tbcDPN25.SelectedIndex = 0;
            this.tbcDPN25.Size = new System.Drawing.Size(776, 325);
            this.tbcDPN25.TabIndex = 13;
            // 
            // tbpSeccionA
            // 
            this.tbpSeccionA.BackColor = System.Drawing.SystemColors.Control;
            this.tbpSeccionA.Controls.Add(this.pnlProrroga);
            this.tbpSeccionA.Controls.Add(this.pnlManejosEspeciales);
            this.tbpSeccionA.Controls.Add(this.pnlDeclaracionSustitutiva);
            this.tbpSeccionA.Location = new System.Drawing.Point(4, 22);
            this.tbpSeccionA.Name = "tbpSeccionA";
            this.tbpSeccionA.Size = new System.Drawing.Size(768, 299);
            this.tbpSeccionA.TabIndex = 0;
            this.tbpSeccionA.Text = "Datos Generales";
            // 
            // pnlProrroga
            // 
            this.pnlProrroga.BorderStyle = BorderStyle.FixedSingle;
            this.pnlProrroga.Controls.Add(this.lneDatosProrroga);
            this.pnlProrroga.Controls.Add(this.dtpFechaResolucion);
            this.pnlProrroga.Controls.Add(this.lblFechaResolucion);
            this.pnlProrroga.Controls.Add(this.txtNoResolucion);
            this.pnlProrroga.Controls.Add(this.lblNoResolucion);
            this.pnlProrroga.Controls.Add(this.chkProrrogaParaDeclarar);
            this.pnlProrroga.Location = new System.Drawing.Point(457, 8);
            this.pnlProrroga.Name = "pnlProrroga";
            this.pnlProrroga.Size = new System.Drawing.Size(304, 119);
            this.pnlProrroga.TabIndex = 99;
            // 
            // lneDatosProrroga
            // 
            this.lneDatosProrroga.AutoSize = true;
            this.lneDatosProrroga.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lneDatosProrroga.ForeColor = System.Drawing.Color.Maroon;
            this.lneDatosProrroga.Location = new System.Drawing.Point(14, 8);
            this.lneDatosProrroga.Name = "lneDatosProrroga";
            this.lneDatosProrroga.Size = new System.Drawing.Size(92, 13);
            this.lneDatosProrroga.TabIndex = 28;
            this.lneDatosProrroga.Text = "Datos Prorroga";
            // 
            // dtpFechaResolucion
            // 
            this.dtpFechaResolucion.CustomFormat = "dd/MM/yyyy";
            this.dtpFechaResolucion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFechaResolucion.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFechaResolucion.Location = new System.Drawing.Point(129, 90);
            this.dtpFechaResolucion.Name = "dtpFechaResolucion";
            this.dtpFechaResolucion.Size = new System.Drawing.Size(136, 20);
            this.dtpFechaResolucion.TabIndex = 27;
            // 
            // lblFechaResolucion
            // 
            this.lblFechaResolucion.AutoSize = true;
            this.lblFechaResolucion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaResolucion.ForeColor = System.Drawing.Color.Navy;
            this.lblFechaResolucion.Location = new System.Drawing.Point(17, 92);
            this.lblFechaResolucion.Name = "lblFechaResolucion";
            this.lblFechaResolucion.Size = new System.Drawing.Size(106, 13);
            this.lblFechaResolucion.TabIndex = 26;
            this.lblFechaResolucion.Text = "Fecha de la Prórroga";
            // 
            // txtNoResolucion
            // 
            this.txtNoResolucion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNoResolucion.Location = new System.Drawing.Point(129, 60);
            this.txtNoResolucion.MaxLength = 15;
            this.txtNoResolucion.Name = "txtNoResolucion";
            this.txtNoResolucion.Size = new System.Drawing.Size(128, 20);
            this.txtNoResolucion.TabIndex = 25;
            // 
            // lblNoResolucion
            // 
            this.lblNoResolucion.AutoSize = true;
            this.lblNoResolucion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoResolucion.ForeColor = System.Drawing.Color.Navy;
            this.lblNoResolucion.Location = new System.Drawing.Point(17, 62);
            this.lblNoResolucion.Name = "lblNoResolucion";
            this.lblNoResolucion.Size = new System.Drawing.Size(125, 13);
            this.lblNoResolucion.TabIndex = 24;
            this.lblNoResolucion.Text = "Nº de la Resolución        ";
            // 
            // chkProrrogaParaDeclarar
            // 
            this.chkProrrogaParaDeclarar.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkProrrogaParaDeclarar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkProrrogaParaDeclarar.ForeColor = System.Drawing.Color.Navy;
            this.chkProrrogaParaDeclarar.Location = new System.Drawing.Point(17, 33);
            this.chkProrrogaParaDeclarar.Name = "chkProrrogaParaDeclarar";
            this.chkProrrogaParaDeclarar.Size = new System.Drawing.Size(144, 16);
            this.chkProrrogaParaDeclarar.TabIndex = 23;
            this.chkProrrogaParaDeclarar.Text = "Prórroga para Declarar:";
            // 
            // pnlManejosEspeciales
            // 
            this.pnlManejosEspeciales.BorderStyle = BorderStyle.FixedSingle;
            this.pnlManejosEspeciales.Controls.Add(this.lneManejosEspeciales);
            this.pnlManejosEspeciales.Controls.Add(this.chkUsaPapelesDeTrabajo);
            this.pnlManejosEspeciales.Controls.Add(this.chkCompensarPerdidas);
            this.pnlManejosEspeciales.Location = new System.Drawing.Point(5, 136);
            this.pnlManejosEspeciales.Name = "pnlManejosEspeciales";
            this.pnlManejosEspeciales.Size = new System.Drawing.Size(304, 128);
            this.pnlManejosEspeciales.TabIndex = 98;
            // 
            // lneManejosEspeciales
            // 
            this.lneManejosEspeciales.AutoSize = true;
            this.lneManejosEspeciales.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lneManejosEspeciales.ForeColor = System.Drawing.Color.Maroon;
            this.lneManejosEspeciales.Location = new System.Drawing.Point(12, 17);
            this.lneManejosEspeciales.Name = "lneManejosEspeciales";
            this.lneManejosEspeciales.Size = new System.Drawing.Size(119, 13);
            this.lneManejosEspeciales.TabIndex = 100;
            this.lneManejosEspeciales.Text = "Manejos Especiales";
            // 
            // chkUsaPapelesDeTrabajo
            // 
            this.chkUsaPapelesDeTrabajo.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkUsaPapelesDeTrabajo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkUsaPapelesDeTrabajo.ForeColor = System.Drawing.Color.Navy;
            this.chkUsaPapelesDeTrabajo.Location = new System.Drawing.Point(19, 89);
            this.chkUsaPapelesDeTrabajo.Name = "chkUsaPapelesDeTrabajo";
            this.chkUsaPapelesDeTrabajo.Size = new System.Drawing.Size(152, 16);
            this.chkUsaPapelesDeTrabajo.TabIndex = 99;
            this.chkUsaPapelesDeTrabajo.Text = "Usar Papeles de Trabajo";
            // 
            // chkCompensarPerdidas
            // 
            this.chkCompensarPerdidas.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkCompensarPerdidas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCompensarPerdidas.ForeColor = System.Drawing.Color.Navy;
            this.chkCompensarPerdidas.Location = new System.Drawing.Point(19, 49);
            this.chkCompensarPerdidas.Name = "chkCompensarPerdidas";
            this.chkCompensarPerdidas.Size = new System.Drawing.Size(152, 16);
            this.chkCompensarPerdidas.TabIndex = 98;
            this.chkCompensarPerdidas.Text = "Compensar Pérdidas";
            // 
            // pnlDeclaracionSustitutiva
            // 
            this.pnlDeclaracionSustitutiva.BorderStyle = BorderStyle.FixedSingle;
            this.pnlDeclaracionSustitutiva.Controls.Add(this.lneDeclaracionSustitutiva);
            this.pnlDeclaracionSustitutiva.Controls.Add(this.lblFechaDeclSustitutiva);
            this.pnlDeclaracionSustitutiva.Controls.Add(this.dtpFechaDeclSustitutiva);
            this.pnlDeclaracionSustitutiva.Controls.Add(this.txtNoPlanilla);
            this.pnlDeclaracionSustitutiva.Controls.Add(this.lblNoPlanilla);
            this.pnlDeclaracionSustitutiva.Controls.Add(this.txtAnteriorH);
            this.pnlDeclaracionSustitutiva.Controls.Add(this.lblAnteriorH);
            this.pnlDeclaracionSustitutiva.Controls.Add(this.chkEsDeclSustitutiva);
            this.pnlDeclaracionSustitutiva.Location = new System.Drawing.Point(5, 8);
            this.pnlDeclaracionSustitutiva.Name = "pnlDeclaracionSustitutiva";
            this.pnlDeclaracionSustitutiva.Size = new System.Drawing.Size(304, 119);
            this.pnlDeclaracionSustitutiva.TabIndex = 97;
            // 
            // lneDeclaracionSustitutiva
            // 
            this.lneDeclaracionSustitutiva.AutoSize = true;
            this.lneDeclaracionSustitutiva.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lneDeclaracionSustitutiva.ForeColor = System.Drawing.Color.Maroon;
            this.lneDeclaracionSustitutiva.Location = new System.Drawing.Point(1, 8);
            this.lneDeclaracionSustitutiva.Name = "lneDeclaracionSustitutiva";
            this.lneDeclaracionSustitutiva.Size = new System.Drawing.Size(104, 13);
            this.lneDeclaracionSustitutiva.TabIndex = 29;
            this.lneDeclaracionSustitutiva.Text = "Datos Sustitutiva";
            // 
            // lblFechaDeclSustitutiva
            // 
            this.lblFechaDeclSustitutiva.AutoSize = true;
            this.lblFechaDeclSustitutiva.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaDeclSustitutiva.ForeColor = System.Drawing.Color.Navy;
            this.lblFechaDeclSustitutiva.Location = new System.Drawing.Point(15, 96);
            this.lblFechaDeclSustitutiva.Name = "lblFechaDeclSustitutiva";
            this.lblFechaDeclSustitutiva.Size = new System.Drawing.Size(115, 13);
            this.lblFechaDeclSustitutiva.TabIndex = 28;
            this.lblFechaDeclSustitutiva.Text = "Fecha de la Sustitutiva";
            // 
            // dtpFechaDeclSustitutiva
            // 
            this.dtpFechaDeclSustitutiva.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFechaDeclSustitutiva.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFechaDeclSustitutiva.Location = new System.Drawing.Point(135, 94);
            this.dtpFechaDeclSustitutiva.Name = "dtpFechaDeclSustitutiva";
            this.dtpFechaDeclSustitutiva.Size = new System.Drawing.Size(136, 20);
            this.dtpFechaDeclSustitutiva.TabIndex = 27;
            // 
            // txtNoPlanilla
            // 
            this.txtNoPlanilla.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNoPlanilla.Location = new System.Drawing.Point(135, 66);
            this.txtNoPlanilla.MaxLength = 10;
            this.txtNoPlanilla.Name = "txtNoPlanilla";
            this.txtNoPlanilla.Size = new System.Drawing.Size(104, 20);
            this.txtNoPlanilla.TabIndex = 26;
            // 
            // lblNoPlanilla
            // 
            this.lblNoPlanilla.AutoSize = true;
            this.lblNoPlanilla.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoPlanilla.ForeColor = System.Drawing.Color.Navy;
            this.lblNoPlanilla.Location = new System.Drawing.Point(74, 68);
            this.lblNoPlanilla.Name = "lblNoPlanilla";
            this.lblNoPlanilla.Size = new System.Drawing.Size(58, 13);
            this.lblNoPlanilla.TabIndex = 25;
            this.lblNoPlanilla.Text = "Nº Planilla:";
            // 
            // txtAnteriorH
            // 
            this.txtAnteriorH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAnteriorH.Location = new System.Drawing.Point(19, 66);
            this.txtAnteriorH.MaxLength = 4;
            this.txtAnteriorH.Name = "txtAnteriorH";
            this.txtAnteriorH.Size = new System.Drawing.Size(43, 20);
            this.txtAnteriorH.TabIndex = 24;
            // 
            // lblAnteriorH
            // 
            this.lblAnteriorH.AutoSize = true;
            this.lblAnteriorH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAnteriorH.ForeColor = System.Drawing.Color.Navy;
            this.lblAnteriorH.Location = new System.Drawing.Point(3, 68);
            this.lblAnteriorH.Name = "lblAnteriorH";
            this.lblAnteriorH.Size = new System.Drawing.Size(16, 13);
            this.lblAnteriorH.TabIndex = 23;
            this.lblAnteriorH.Text = "F-";
            // 
            // chkEsDeclSustitutiva
            // 
            this.chkEsDeclSustitutiva.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkEsDeclSustitutiva.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEsDeclSustitutiva.ForeColor = System.Drawing.Color.Navy;
            this.chkEsDeclSustitutiva.Location = new System.Drawing.Point(3, 33);
            this.chkEsDeclSustitutiva.Name = "chkEsDeclSustitutiva";
            this.chkEsDeclSustitutiva.Size = new System.Drawing.Size(184, 16);
            this.chkEsDeclSustitutiva.TabIndex = 22;
            this.chkEsDeclSustitutiva.Text = "Es una Declaración Sustitutiva :";
            // 
            // tbpSeccionC
            // 
            this.tbpSeccionC.BackColor = System.Drawing.SystemColors.Control;
            this.tbpSeccionC.Controls.Add(this.gcuSeccionC);
            this.tbpSeccionC.Location = new System.Drawing.Point(4, 22);
            this.tbpSeccionC.Name = "tbpSeccionC";
            this.tbpSeccionC.Size = new System.Drawing.Size(768, 299);
            this.tbpSeccionC.TabIndex = 0;
            this.tbpSeccionC.Text = "Sección C";
            // 
            // gcuSeccionC
            // 
            this.gcuSeccionC.BorderStyle = BorderStyle.FixedSingle;
            this.gcuSeccionC.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.gcuSeccionC.Location = new System.Drawing.Point(8, 8);
            this.gcuSeccionC.Name = "gcuSeccionC";
            this.gcuSeccionC.Size = new System.Drawing.Size(712, 277);
            this.gcuSeccionC.SmartSizeBox = false;
            this.gcuSeccionC.TabIndex = 0;
            this.gcuSeccionC.Text = "gcuSeccionC";
            // 
            // tbpSeccionD
            // 
            this.tbpSeccionD.BackColor = System.Drawing.SystemColors.Control;
            this.tbpSeccionD.Controls.Add(this.gcuSeccionD);
            this.tbpSeccionD.Location = new System.Drawing.Point(4, 22);
            this.tbpSeccionD.Name = "tbpSeccionD";
            this.tbpSeccionD.Size = new System.Drawing.Size(768, 299);
            this.tbpSeccionD.TabIndex = 2;
            this.tbpSeccionD.Text = "Sección D";
            // 
            // gcuSeccionD
            // 
            this.gcuSeccionD.BorderStyle = BorderStyle.FixedSingle;
            this.gcuSeccionD.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.gcuSeccionD.Location = new System.Drawing.Point(8, 8);
            this.gcuSeccionD.Name = "gcuSeccionD";
            this.gcuSeccionD.Size = new System.Drawing.Size(696, 286);
            this.gcuSeccionD.SmartSizeBox = false;
            this.gcuSeccionD.TabIndex = 0;
            this.gcuSeccionD.Text = "gcuSeccionD";
            // 
            // tbpSeccionE
            // 
            this.tbpSeccionE.BackColor = System.Drawing.SystemColors.Control;
            this.tbpSeccionE.Controls.Add(this.btnPapelesDeTrabajo);
            this.tbpSeccionE.Controls.Add(this.gcuSeccionE);
            this.tbpSeccionE.Location = new System.Drawing.Point(4, 22);
            this.tbpSeccionE.Name = "tbpSeccionE";
            this.tbpSeccionE.Size = new System.Drawing.Size(768, 299);
            this.tbpSeccionE.TabIndex = 3;
            this.tbpSeccionE.Text = "Sección E";
            // 
            // btnPapelesDeTrabajo
            // 
            this.btnPapelesDeTrabajo.BackColor = System.Drawing.Color.White;
            this.btnPapelesDeTrabajo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPapelesDeTrabajo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPapelesDeTrabajo.Location = new System.Drawing.Point(8, 260);
            this.btnPapelesDeTrabajo.Name = "btnPapelesDeTrabajo";
            this.btnPapelesDeTrabajo.Size = new System.Drawing.Size(144, 24);
            this.btnPapelesDeTrabajo.TabIndex = 2;
            this.btnPapelesDeTrabajo.Text = "Papeles de Trabajo";
            this.btnPapelesDeTrabajo.UseVisualStyleBackColor = false;
            // 
            // gcuSeccionE
            // 
            this.gcuSeccionE.BorderStyle = BorderStyle.FixedSingle;
            this.gcuSeccionE.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.gcuSeccionE.Location = new System.Drawing.Point(8, 8);
            this.gcuSeccionE.Name = "gcuSeccionE";
            this.gcuSeccionE.Size = new System.Drawing.Size(696, 246);
            this.gcuSeccionE.SmartSizeBox = false;
            this.gcuSeccionE.TabIndex = 0;
            this.gcuSeccionE.Text = "gcuSeccionE";
            // 
            // tbpSeccionF
            // 
            this.tbpSeccionF.BackColor = System.Drawing.SystemColors.Control;
            this.tbpSeccionF.Controls.Add(this.gcuSeccionF);
            this.tbpSeccionF.Location = new System.Drawing.Point(4, 22);
            this.tbpSeccionF.Name = "tbpSeccionF";
            this.tbpSeccionF.Size = new System.Drawing.Size(768, 299);
            this.tbpSeccionF.TabIndex = 4;
            this.tbpSeccionF.Text = "Sección F";
            // 
            // gcuSeccionF
            // 
            this.gcuSeccionF.BorderStyle = BorderStyle.FixedSingle;
            this.gcuSeccionF.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.gcuSeccionF.Location = new System.Drawing.Point(8, 8);
            this.gcuSeccionF.Name = "gcuSeccionF";
            this.gcuSeccionF.Size = new System.Drawing.Size(696, 288);
            this.gcuSeccionF.SmartSizeBox = false;
            this.gcuSeccionF.TabIndex = 0;
            this.gcuSeccionF.Text = "gcuSeccionF";
            // 
            // tbpSeccionG
            // 
            this.tbpSeccionG.BackColor = System.Drawing.SystemColors.Control;
            this.tbpSeccionG.Controls.Add(this.chkOptaDesgravamen);
            this.tbpSeccionG.Controls.Add(this.gcuSeccionG);
            this.tbpSeccionG.Location = new System.Drawing.Point(4, 22);
            this.tbpSeccionG.Name = "tbpSeccionG";
            this.tbpSeccionG.Size = new System.Drawing.Size(768, 299);
            this.tbpSeccionG.TabIndex = 5;
            this.tbpSeccionG.Text = "Sección G";
            // 
            // chkOptaDesgravamen
            // 
            this.chkOptaDesgravamen.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkOptaDesgravamen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkOptaDesgravamen.ForeColor = System.Drawing.Color.Navy;
            this.chkOptaDesgravamen.Location = new System.Drawing.Point(8, 3);
            this.chkOptaDesgravamen.Name = "chkOptaDesgravamen";
            this.chkOptaDesgravamen.Size = new System.Drawing.Size(184, 29);
            this.chkOptaDesgravamen.TabIndex = 9;
            this.chkOptaDesgravamen.Text = "Opta por Desgravamen Unico:";
            // 
            // gcuSeccionG
            // 
            this.gcuSeccionG.BorderStyle = BorderStyle.FixedSingle;
            this.gcuSeccionG.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.gcuSeccionG.Location = new System.Drawing.Point(8, 38);
            this.gcuSeccionG.Name = "gcuSeccionG";
            this.gcuSeccionG.Size = new System.Drawing.Size(696, 247);
            this.gcuSeccionG.SmartSizeBox = false;
            this.gcuSeccionG.TabIndex = 0;
            this.gcuSeccionG.Text = "gcuSeccionG";
            // 
            // tbpSeccionH
            // 
            this.tbpSeccionH.BackColor = System.Drawing.SystemColors.Control;
            this.tbpSeccionH.Controls.Add(this.gcuSeccionH);
            this.tbpSeccionH.Location = new System.Drawing.Point(4, 22);
            this.tbpSeccionH.Name = "tbpSeccionH";
            this.tbpSeccionH.Size = new System.Drawing.Size(768, 299);
            this.tbpSeccionH.TabIndex = 6;
            this.tbpSeccionH.Text = "Sección H";
            // 
            // gcuSeccionH
            // 
            this.gcuSeccionH.BorderStyle = BorderStyle.FixedSingle;
            this.gcuSeccionH.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.gcuSeccionH.Location = new System.Drawing.Point(8, 8);
            this.gcuSeccionH.Name = "gcuSeccionH";
            this.gcuSeccionH.Size = new System.Drawing.Size(696, 277);
            this.gcuSeccionH.SmartSizeBox = false;
            this.gcuSeccionH.TabIndex = 0;
            this.gcuSeccionH.Text = "gcuSeccionH";
            // 
            // tbpSeccionI
            // 
            this.tbpSeccionI.BackColor = System.Drawing.SystemColors.Control;
            this.tbpSeccionI.Controls.Add(this.gcuSeccionI);
            this.tbpSeccionI.Location = new System.Drawing.Point(4, 22);
            this.tbpSeccionI.Name = "tbpSeccionI";
            this.tbpSeccionI.Size = new System.Drawing.Size(768, 299);
            this.tbpSeccionI.TabIndex = 7;
            this.tbpSeccionI.Text = "Sección I";
            // 
            // gcuSeccionI
            // 
            this.gcuSeccionI.BorderStyle = BorderStyle.FixedSingle;
            this.gcuSeccionI.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.gcuSeccionI.Location = new System.Drawing.Point(8, 8);
            this.gcuSeccionI.Name = "gcuSeccionI";
            this.gcuSeccionI.Size = new System.Drawing.Size(696, 277);
            this.gcuSeccionI.SmartSizeBox = false;
            this.gcuSeccionI.TabIndex = 0;
            this.gcuSeccionI.Text = "gcuSeccionI";
            // 
            // tbpSeccionJ
            // 
            this.tbpSeccionJ.BackColor = System.Drawing.SystemColors.Control;
            this.tbpSeccionJ.Controls.Add(this.gcuSeccionJ);
            this.tbpSeccionJ.Location = new System.Drawing.Point(4, 22);
            this.tbpSeccionJ.Name = "tbpSeccionJ";
            this.tbpSeccionJ.Size = new System.Drawing.Size(768, 299);
            this.tbpSeccionJ.TabIndex = 8;
            this.tbpSeccionJ.Text = "Sección J";
            // 
            // gcuSeccionJ
            // 
            this.gcuSeccionJ.BorderStyle = BorderStyle.FixedSingle;
            this.gcuSeccionJ.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.gcuSeccionJ.Location = new System.Drawing.Point(8, 8);
            this.gcuSeccionJ.Name = "gcuSeccionJ";
            this.gcuSeccionJ.Size = new System.Drawing.Size(696, 277);
            this.gcuSeccionJ.SmartSizeBox = false;
            this.gcuSeccionJ.TabIndex = 0;
            this.gcuSeccionJ.Text = "gcuSeccionJ";
            // 
            // tbpSeccionK
            // 
            this.tbpSeccionK.BackColor = System.Drawing.SystemColors.Control;
            this.tbpSeccionK.Controls.Add(this.gcuSeccionK);
            this.tbpSeccionK.Location = new System.Drawing.Point(4, 22);
            this.tbpSeccionK.Name = "tbpSeccionK";
            this.tbpSeccionK.Size = new System.Drawing.Size(768, 299);
            this.tbpSeccionK.TabIndex = 9;
            this.tbpSeccionK.Text = "Sección K";
            // 
            // gcuSeccionK
            // 
            this.gcuSeccionK.BorderStyle = BorderStyle.FixedSingle;
            this.gcuSeccionK.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.gcuSeccionK.Location = new System.Drawing.Point(8, 8);
            this.gcuSeccionK.Name = "gcuSeccionK";
            this.gcuSeccionK.Size = new System.Drawing.Size(696, 277);
            this.gcuSeccionK.SmartSizeBox = false;
            this.gcuSeccionK.TabIndex = 0;
            this.gcuSeccionK.Text = "gcuSeccionK";
            // 
            // tbpSeccionL
            // 
            this.tbpSeccionL.BackColor = System.Drawing.SystemColors.Control;
            this.tbpSeccionL.Controls.Add(this.gcuSeccionL);
            this.tbpSeccionL.Location = new System.Drawing.Point(4, 22);
            this.tbpSeccionL.Name = "tbpSeccionL";
            this.tbpSeccionL.Size = new System.Drawing.Size(768, 299);
            this.tbpSeccionL.TabIndex = 10;
            this.tbpSeccionL.Text = "Sección L";
            // 
            // gcuSeccionL
            // 
            this.gcuSeccionL.BorderStyle = BorderStyle.FixedSingle;
            this.gcuSeccionL.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.gcuSeccionL.Location = new System.Drawing.Point(8, 8);
            this.gcuSeccionL.Name = "gcuSeccionL";
            this.gcuSeccionL.Size = new System.Drawing.Size(696, 277);
            this.gcuSeccionL.SmartSizeBox = false;
            this.gcuSeccionL.TabIndex = 0;
            this.gcuSeccionL.Text = "gcuSeccionL";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Navy;
            this.label1.Location = new System.Drawing.Point(4, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(144, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Ejercicio Gravable: Desde el ";
            // 
            // btnImpuesto
            // 
            this.btnImpuesto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImpuesto.Location = new System.Drawing.Point(157, 431);
            this.btnImpuesto.Name = "btnImpuesto";
            this.btnImpuesto.Size = new System.Drawing.Size(80, 24);
            this.btnImpuesto.TabIndex = 16;
            this.btnImpuesto.Text = "Impuesto";
            // 
            // lblCompensacionAplicada
            // 
            this.lblCompensacionAplicada.AutoSize = true;
            this.lblCompensacionAplicada.BorderStyle = BorderStyle.FixedSingle;
            this.lblCompensacionAplicada.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompensacionAplicada.ForeColor = System.Drawing.Color.DarkRed;
            this.lblCompensacionAplicada.Location = new System.Drawing.Point(440, 37);
            this.lblCompensacionAplicada.Name = "lblCompensacionAplicada";
            this.lblCompensacionAplicada.Size = new System.Drawing.Size(338, 15);
            this.lblCompensacionAplicada.TabIndex = 10;
            this.lblCompensacionAplicada.Text = " Compensar Pérdida Territorial con Ingreso Extraterritorial ";
            this.lblCompensacionAplicada.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCompensacionAplicada.Visible = false;
            // 
            // lblPapelesDeTrabajo
            // 
            this.lblPapelesDeTrabajo.AutoSize = true;
            this.lblPapelesDeTrabajo.BorderStyle = BorderStyle.FixedSingle;
            this.lblPapelesDeTrabajo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPapelesDeTrabajo.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblPapelesDeTrabajo.Location = new System.Drawing.Point(559, 55);
            this.lblPapelesDeTrabajo.Name = "lblPapelesDeTrabajo";
            this.lblPapelesDeTrabajo.Size = new System.Drawing.Size(219, 15);
            this.lblPapelesDeTrabajo.TabIndex = 11;
            this.lblPapelesDeTrabajo.Text = " Declaración sin Papeles de Trabajo ";
            this.lblPapelesDeTrabajo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPapelesDeTrabajo.Visible = false;
            // 
            // lneDatosContribuyente
            // 
            this.lneDatosContribuyente.BackColor = System.Drawing.Color.Transparent;
            this.lneDatosContribuyente.BorderStyle = BorderStyle.FixedSingle;
            this.lneDatosContribuyente.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lneDatosContribuyente.ForeColor = System.Drawing.Color.Firebrick;
            this.lneDatosContribuyente.Location = new System.Drawing.Point(4, 3);
            this.lneDatosContribuyente.Name = "lneDatosContribuyente";
            this.lneDatosContribuyente.Size = new System.Drawing.Size(537, 29);
            this.lneDatosContribuyente.TabIndex = 0;
            this.lneDatosContribuyente.Text = "lneDatosContribuyente";
            // 
            // lblEsONoSustitutiva
            // 
            this.lblEsONoSustitutiva.BorderStyle = BorderStyle.FixedSingle;
            this.lblEsONoSustitutiva.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEsONoSustitutiva.ForeColor = System.Drawing.Color.DarkRed;
            this.lblEsONoSustitutiva.Location = new System.Drawing.Point(682, 73);
            this.lblEsONoSustitutiva.Name = "lblEsONoSustitutiva";
            this.lblEsONoSustitutiva.Size = new System.Drawing.Size(96, 16);
            this.lblEsONoSustitutiva.TabIndex = 12;
            this.lblEsONoSustitutiva.Text = "Sustitutiva";
            this.lblEsONoSustitutiva.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEsONoSustitutiva.Visible = false;
            // 
            // btnConexion
            // 
            this.btnConexion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           
            this.btnConexion.Location = new System.Drawing.Point(253, 431);
            this.btnConexion.Name = "btnConexion";
            this.btnConexion.Size = new System.Drawing.Size(112, 24);
            this.btnConexion.TabIndex = 17;
            this.btnConexion.Text = "Restablece Valores";
            this.btnConexion.Visible = false;
            this.btnConexion.Click += new System.EventHandler(this.btnConexion_Click_1);
            this.chkUsaPapelesDeTrabajo.Click += new System.EventHandler(this.chkUsaPapelesDeTrabajo_Click);
            this.btnPapelesDeTrabajo.Click += new System.EventHandler(this.btnPapelesDeTrabajo_Click);
            this.btnImpuesto.Click += new System.EventHandler(this.btnImpuesto_Click);
            this.chkCompensarPerdidas.Click += new System.EventHandler(this.chkCompensarPerdidas_Click);
            this.chkEsDeclSustitutiva.Click += new System.EventHandler(this.chkEsDeclSustitutiva_Click);
            this.chkProrrogaParaDeclarar.Click += new System.EventHandler(this.chkProrrogaParaDeclarar_Click);
            this.chkOptaDesgravamen.Click += new System.EventHandler(this.chkOptaDesgravamen_Click);
            this.cmbMonedasVenezolanas.SelectedValueChanged += new System.EventHandler(this.cmbMonedasVenezolanas_SelectedValueChanged);
            this.cmbMonedasVenezolanas.Validating += new System.ComponentModel.CancelEventHandler(this.cmbMonedasVenezolanas_Validating);
            this.dtpEjercicioDesde.Validating += new System.ComponentModel.CancelEventHandler(this.dtpEjercicioDesde_Validating);
            this.dtpEjercicioHasta.Validating += new System.ComponentModel.CancelEventHandler(this.dtpEjercicioHasta_Validating);
            this.gcuSeccionE.CurrentCellStartEditing += new System.ComponentModel.CancelEventHandler(this.GridCurrentCellStartEditingSeccionE);
            this.gcuSeccionE.CurrentCellAcceptedChanges += new System.ComponentModel.CancelEventHandler(this.GridCurrentCellAcceptedChangesForSeccionE);
            this.gcuSeccionC.CurrentCellAcceptedChanges += new System.ComponentModel.CancelEventHandler(this.GridCurrentCellAcceptedChanges);
            this.gcuSeccionC.KeyDown += new KeyEventHandler(this.gcuSeccionC_KeyDown);
            this.gcuSeccionD.CurrentCellAcceptedChanges += new System.ComponentModel.CancelEventHandler(this.GridCurrentCellAcceptedChanges);
            this.gcuSeccionD.KeyDown += new KeyEventHandler(this.gcuSeccionD_KeyDown);
            this.gcuSeccionE.KeyDown += new KeyEventHandler(this.gcuSeccionE_KeyDown);
            this.gcuSeccionF.CurrentCellAcceptedChanges += new System.ComponentModel.CancelEventHandler(this.GridCurrentCellAcceptedChanges);
            this.gcuSeccionF.KeyDown += new KeyEventHandler(this.gcuSeccionF_KeyDown);
            this.gcuSeccionG.CurrentCellAcceptedChanges += new System.ComponentModel.CancelEventHandler(this.GridCurrentCellAcceptedChanges);
            this.gcuSeccionG.KeyDown += new KeyEventHandler(this.gcuSeccionG_KeyDown);
            this.gcuSeccionH.CurrentCellAcceptedChanges += new System.ComponentModel.CancelEventHandler(this.GridCurrentCellAcceptedChanges);
            this.gcuSeccionH.KeyDown += new KeyEventHandler(this.gcuSeccionH_KeyDown);
            this.gcuSeccionI.CurrentCellAcceptedChanges += new System.ComponentModel.CancelEventHandler(this.GridCurrentCellAcceptedChanges);
            this.gcuSeccionI.KeyDown += new KeyEventHandler(this.gcuSeccionI_KeyDown);
            this.gcuSeccionJ.CurrentCellAcceptedChanges += new System.ComponentModel.CancelEventHandler(this.GridCurrentCellAcceptedChanges);
            this.gcuSeccionJ.KeyDown += new KeyEventHandler(this.gcuSeccionJ_KeyDown);
            this.gcuSeccionK.CurrentCellAcceptedChanges += new System.ComponentModel.CancelEventHandler(this.GridCurrentCellAcceptedChanges);
            this.gcuSeccionK.KeyDown += new KeyEventHandler(this.gcuSeccionK_KeyDown);
            this.gcuSeccionL.CurrentCellAcceptedChanges += new System.ComponentModel.CancelEventHandler(this.GridCurrentCellAcceptedChanges);
            this.gcuSeccionL.KeyDown += new KeyEventHandler(this.gcuSeccionL_KeyDown);
            // 
            // cmbMonedasVenezolanas
            // 
            this.cmbMonedasVenezolanas.FormattingEnabled = true;
            this.cmbMonedasVenezolanas.Location = new System.Drawing.Point(299, 65);
            this.cmbMonedasVenezolanas.Name = "cmbMonedasVenezolanas";
            this.cmbMonedasVenezolanas.Size = new System.Drawing.Size(96, 21);
            this.cmbMonedasVenezolanas.TabIndex = 9;
            // 
            // lblMoneda
            // 
            this.lblMoneda.BackColor = System.Drawing.Color.Transparent;
            this.lblMoneda.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMoneda.ForeColor = System.Drawing.Color.Navy;
            this.lblMoneda.Location = new System.Drawing.Point(250, 67);
            this.lblMoneda.Name = "lblMoneda";
            this.lblMoneda.Size = new System.Drawing.Size(54, 16);
            this.lblMoneda.TabIndex = 8;
            this.lblMoneda.Text = "Moneda";
            this.lblMoneda.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // frmDPN25Input
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(781, 458);
            this.Controls.Add(this.cmbMonedasVenezolanas);
            this.Controls.Add(this.lblMoneda);
            this.Controls.Add(this.btnConexion);
            this.Controls.Add(this.lblEsONoSustitutiva);
            this.Controls.Add(this.txtCodigoMoneda);
            this.Controls.Add(this.lblCodigoMoneda);
            this.Controls.Add(this.txtMontoUnidadTributaria);
            this.Controls.Add(this.dtpEjercicioDesde);
            this.Controls.Add(this.lneDatosContribuyente);
            this.Controls.Add(this.lblPapelesDeTrabajo);
            this.Controls.Add(this.lblCompensacionAplicada);
            this.Controls.Add(this.btnImpuesto);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbcDPN25);
            this.Controls.Add(this.lblMontoUnidadTributaria);
            this.Controls.Add(this.dtpEjercicioHasta);
            this.Controls.Add(this.lblEjercicioHasta);
            this.Name = "frmDPN25Input";
            this.Text = "frmDPN25Input";
            this.Controls.SetChildIndex(this.lblLastModified, 0);
            this.Controls.SetChildIndex(this.txtLastModified, 0);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnStore, 0);
            this.Controls.SetChildIndex(this.btnExit, 0);
            this.Controls.SetChildIndex(this.lblEjercicioHasta, 0);
            this.Controls.SetChildIndex(this.dtpEjercicioHasta, 0);
            this.Controls.SetChildIndex(this.lblMontoUnidadTributaria, 0);
            this.Controls.SetChildIndex(this.tbcDPN25, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.btnImpuesto, 0);
            this.Controls.SetChildIndex(this.lblCompensacionAplicada, 0);
            this.Controls.SetChildIndex(this.lblPapelesDeTrabajo, 0);
            this.Controls.SetChildIndex(this.lneDatosContribuyente, 0);
            this.Controls.SetChildIndex(this.dtpEjercicioDesde, 0);
            this.Controls.SetChildIndex(this.txtMontoUnidadTributaria, 0);
            this.Controls.SetChildIndex(this.lblCodigoMoneda, 0);
            this.Controls.SetChildIndex(this.txtCodigoMoneda, 0);
            this.Controls.SetChildIndex(this.lblEsONoSustitutiva, 0);
            this.Controls.SetChildIndex(this.btnConexion, 0);
            this.Controls.SetChildIndex(this.lblMoneda, 0);
            this.Controls.SetChildIndex(this.cmbMonedasVenezolanas, 0);
            this.tbcDPN25.ResumeLayout(false);
            this.tbpSeccionA.ResumeLayout(false);
            this.pnlProrroga.ResumeLayout(false);
            this.pnlProrroga.PerformLayout();
            this.pnlManejosEspeciales.ResumeLayout(false);
            this.pnlManejosEspeciales.PerformLayout();
            this.pnlDeclaracionSustitutiva.ResumeLayout(false);
            this.pnlDeclaracionSustitutiva.PerformLayout();
            this.tbpSeccionC.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcuSeccionC)).EndInit();
            this.tbpSeccionD.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcuSeccionD)).EndInit();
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
            this.tbpSeccionJ.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcuSeccionJ)).EndInit();
            this.tbpSeccionK.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcuSeccionK)).EndInit();
            this.tbpSeccionL.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcuSeccionL)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }     

         
    }
}
