/*
 * Builds a Windows Forms dialog for choosing how a payment form ("planilla") is printed and for
 * entering the data printed on it: print type, sheet and model, the contador, the legal
 * representative and how the amount to pay is split. The constructor only creates the controls.
 * InitDefaultValues fills the combos, creates the contador and city navigators, clears the form
 * and loads company and legal representative data. WriteFieldEvents attaches the shared key, focus
 * and validation handlers. Both must run before the user edits any field, because the contador and
 * city Validating handlers use the navigators that InitDefaultValues creates. Printing goes
 * through btnStore_Click to StoreRecord, which here does nothing and returns false.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;
using LibCyretra.Reportes;
using LibCyretra.Grids;

namespace Der
{
	public class frmPlanillaImprimir : LibFrmBaseForm
	{
		#region UIAtributos

		protected Label lblTipoPruebaODefinitiva;
		protected Label lblHojaDeLaPlanilla;
		protected Label lblModeloDeLaPlanilla;
		protected ComboBox cmbTipoPruebaODefinitiva;
		protected ComboBox cmbHojaDeLaPlanilla;
		protected ComboBox cmbModeloDeLaPlanilla;
		private System.ComponentModel.IContainer components;
		protected Form mCallingForm;

		#endregion  UIAtributos
		#region Atributos

		/// <summary>
		/// Navigator used to search for and select a contador in txtNombreContador_Validating; it
		/// is null until InitDefaultValues runs.
		/// </summary>
		protected clsContadorNav insContador;
		/// <summary>
		/// Filled by ClrFormValues from the entry selected in cmbTipoPruebaODefinitiva.
		/// </summary>
		protected ePruebaODefinitiva mTipoImpresion;
		protected eHojaDeLaPlanilla mHojaDeLaPlanilla;
		protected string mModeloPlanilla;
		protected Panel gbDatosDeclaracion;
		protected Label lneAnoDeclaracion;
		protected Label lneContribuyenteRifYNombre;
		protected Label lblFechaHasta;
		private Label lblNumeroDeRif;
		protected Panel gbDatosDelContador;
		private Label lneContadorCedulaYNumeroCPC;
		private Label lblCedulaContador;
		protected TextBox txtNombreContador;
		private Label lblNombreContador;
		protected Panel gbDatosRepLegal;
		private Label label1;
		private Label lneRepresentanteLegalRifYNombre;
		private Label lblNumeroDeRifRL;
		protected TextBox txtLugarRL;
		protected DateTimePicker dtpFechaRL;
		protected Panel gbDatosPlanillaDePago;
		protected Label lneImpuestoPorPagar;
		protected TextBox txtCiudadDePago;
		protected Label lblCiudadDePago;
		protected TextBox txtMontoEnCertificados;
		protected Label lblMontoEnCertificados;
		protected TextBox txtMontoEnBonos;
		protected Label lblMontoEnBonos;
		protected TextBox txtMontoEnChequeDeGerencia;
		protected Label lblMontoEnChequeDeGerencia;
		protected TextBox txtMontoEnEfectivo;
		protected Label lblMontoEnEfectivo;
		protected TextBox txtPorciones;
		protected Label lblPorciones;
		protected TextBox txtNumeroLiquidacion;
		protected Label lblNumeroLiquidacion;
		private Label lblImpuestoAPagar;
		protected Label lblMonto1raCuota;
		protected TextBox txtMontoPrimeraCuota;
		/// <summary>
		/// Last contador name accepted from the selection list; validation skips the lookup while
		/// the trimmed text still equals it. It is reset to "" on clear, so an empty name box is
		/// not looked up either.
		/// </summary>
		protected string mNombreContadorOriginal;
		protected clsCiudadNav insCiudad;
		protected Label lblMontoBonosDPN;
		protected TextBox txtMontoBonosDPN;
		protected Label lneNotaDeFechas;
		protected DateTimePicker dtpFechaContador;
		protected Label lblFechaContador;
		private Label lblDatosContribuyente;
		private Label lblDatosContador;
		private Label lblDatosRepLegal;
		private Label lblDistribucionDelMontoAPagar;
		protected CheckBox chkImprimirDistribucion;
		protected CheckBox chkBorradorSeniat;
		/// <summary>
		/// Last city name accepted from the city list, used in the same way as
		/// mNombreContadorOriginal.
		/// </summary>
		protected string mNombreCiudadOriginal;

		#endregion  Atributos
		#region Constructor

		public frmPlanillaImprimir()
		{
			// Errors from building the controls are shown through LibError instead of escaping the
			// constructor.
			try
			{
				InitializeComponent();
				this.FormBorderStyle = FormBorderStyle.FixedDialog;
			}
			catch(Exception ex)
			{
				LibError.Show(ex);
			}
		}//c-tor

		#endregion  Constructor
		#region EventosFormulario

		#region UI 

		protected override void Dispose( bool disposing )
		{
			// The designer container is released only on an explicit Dispose, not from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Lays out the combos, the four data panels, the date note and the two check boxes. Only
		/// the print type combo's Validating and the draft check box's CheckedChanged are attached
		/// here; all other handlers come from WriteFieldEvents.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblTipoPruebaODefinitiva = new System.Windows.Forms.Label();
			this.cmbTipoPruebaODefinitiva = new System.Windows.Forms.ComboBox();
			this.lblHojaDeLaPlanilla = new System.Windows.Forms.Label();
			this.cmbHojaDeLaPlanilla = new System.Windows.Forms.ComboBox();
			this.lblModeloDeLaPlanilla = new System.Windows.Forms.Label();
			this.cmbModeloDeLaPlanilla = new System.Windows.Forms.ComboBox();
			this.gbDatosDeclaracion = new System.Windows.Forms.Panel();
			this.lblDatosContribuyente = new System.Windows.Forms.Label();
			this.lneAnoDeclaracion = new System.Windows.Forms.Label();
			this.lneContribuyenteRifYNombre = new System.Windows.Forms.Label();
			this.lblFechaHasta = new System.Windows.Forms.Label();
			this.lblNumeroDeRif = new System.Windows.Forms.Label();
			this.gbDatosDelContador = new System.Windows.Forms.Panel();
			this.lblDatosContador = new System.Windows.Forms.Label();
			this.dtpFechaContador = new System.Windows.Forms.DateTimePicker();
			this.lblFechaContador = new System.Windows.Forms.Label();
			this.lneContadorCedulaYNumeroCPC = new System.Windows.Forms.Label();
			this.lblCedulaContador = new System.Windows.Forms.Label();
			this.txtNombreContador = new System.Windows.Forms.TextBox();
			this.lblNombreContador = new System.Windows.Forms.Label();
			this.gbDatosRepLegal = new System.Windows.Forms.Panel();
			this.lblDatosRepLegal = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lneRepresentanteLegalRifYNombre = new System.Windows.Forms.Label();
			this.lblNumeroDeRifRL = new System.Windows.Forms.Label();
			this.txtLugarRL = new System.Windows.Forms.TextBox();
			this.dtpFechaRL = new System.Windows.Forms.DateTimePicker();
			this.gbDatosPlanillaDePago = new System.Windows.Forms.Panel();
			this.lblDistribucionDelMontoAPagar = new System.Windows.Forms.Label();
			this.txtMontoBonosDPN = new System.Windows.Forms.TextBox();
			this.lblMontoBonosDPN = new System.Windows.Forms.Label();
			this.txtMontoPrimeraCuota = new System.Windows.Forms.TextBox();
			this.lblMonto1raCuota = new System.Windows.Forms.Label();
			this.lneImpuestoPorPagar = new System.Windows.Forms.Label();
			this.lblImpuestoAPagar = new System.Windows.Forms.Label();
			this.txtCiudadDePago = new System.Windows.Forms.TextBox();
			this.lblCiudadDePago = new System.Windows.Forms.Label();
			this.txtMontoEnCertificados = new System.Windows.Forms.TextBox();
			this.lblMontoEnCertificados = new System.Windows.Forms.Label();
			this.txtMontoEnBonos = new System.Windows.Forms.TextBox();
			this.lblMontoEnBonos = new System.Windows.Forms.Label();
			this.txtMontoEnChequeDeGerencia = new System.Windows.Forms.TextBox();
			this.lblMontoEnChequeDeGerencia = new System.Windows.Forms.Label();
			this.txtMontoEnEfectivo = new System.Windows.Forms.TextBox();
			this.lblMontoEnEfectivo = new System.Windows.Forms.Label();
			this.txtPorciones = new System.Windows.Forms.TextBox();
			this.lblPorciones = new System.Windows.Forms.Label();
			this.txtNumeroLiquidacion = new System.Windows.Forms.TextBox();
			this.lblNumeroLiquidacion = new System.Windows.Forms.Label();
			this.lneNotaDeFechas = new System.Windows.Forms.Label();
			this.chkImprimirDistribucion = new System.Windows.Forms.CheckBox();
			this.chkBorradorSeniat = new System.Windows.Forms.CheckBox();
			this.gbDatosDeclaracion.SuspendLayout();
			this.gbDatosDelContador.SuspendLayout();
			this.gbDatosRepLegal.SuspendLayout();
			this.gbDatosPlanillaDePago.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnStore
			// 
			this.btnStore.Location = new System.Drawing.Point(294, 440);
			this.btnStore.TabIndex = 7;
			// 
			// btnExit
			// 
			this.btnExit.Location = new System.Drawing.Point(630, 440);
			this.btnExit.TabIndex = 8;
			// 
			// txtLastModified
			// 
			this.txtLastModified.Location = new System.Drawing.Point(6, 446);
			this.txtLastModified.TabIndex = 15;
			// 
			// lblLastModified
			// 
			this.lblLastModified.Location = new System.Drawing.Point(6, 430);
			this.lblLastModified.TabIndex = 14;
			// 
			// lblTipoPruebaODefinitiva
			// 
			this.lblTipoPruebaODefinitiva.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTipoPruebaODefinitiva.ForeColor = System.Drawing.Color.Navy;
			this.lblTipoPruebaODefinitiva.Location = new System.Drawing.Point(6, 10);
			this.lblTipoPruebaODefinitiva.Name = "lblTipoPruebaODefinitiva";
			this.lblTipoPruebaODefinitiva.Size = new System.Drawing.Size(120, 16);
			this.lblTipoPruebaODefinitiva.TabIndex = 11;
			this.lblTipoPruebaODefinitiva.Text = "Tipo de Impresión";
			// 
			// cmbTipoPruebaODefinitiva
			// 
			this.cmbTipoPruebaODefinitiva.Location = new System.Drawing.Point(124, 7);
			this.cmbTipoPruebaODefinitiva.Name = "cmbTipoPruebaODefinitiva";
			this.cmbTipoPruebaODefinitiva.Size = new System.Drawing.Size(184, 21);
			this.cmbTipoPruebaODefinitiva.TabIndex = 0;
			this.cmbTipoPruebaODefinitiva.Validating += new System.ComponentModel.CancelEventHandler(this.cmbTipoPruebaODefinitiva_Validating);
			// 
			// lblHojaDeLaPlanilla
			// 
			this.lblHojaDeLaPlanilla.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHojaDeLaPlanilla.ForeColor = System.Drawing.Color.Navy;
			this.lblHojaDeLaPlanilla.Location = new System.Drawing.Point(6, 34);
			this.lblHojaDeLaPlanilla.Name = "lblHojaDeLaPlanilla";
			this.lblHojaDeLaPlanilla.Size = new System.Drawing.Size(120, 16);
			this.lblHojaDeLaPlanilla.TabIndex = 12;
			this.lblHojaDeLaPlanilla.Text = "Hoja de la Planilla";
			// 
			// cmbHojaDeLaPlanilla
			// 
			this.cmbHojaDeLaPlanilla.Location = new System.Drawing.Point(124, 31);
			this.cmbHojaDeLaPlanilla.Name = "cmbHojaDeLaPlanilla";
			this.cmbHojaDeLaPlanilla.Size = new System.Drawing.Size(184, 21);
			this.cmbHojaDeLaPlanilla.TabIndex = 1;
			// 
			// lblModeloDeLaPlanilla
			// 
			this.lblModeloDeLaPlanilla.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblModeloDeLaPlanilla.ForeColor = System.Drawing.Color.Navy;
			this.lblModeloDeLaPlanilla.Location = new System.Drawing.Point(6, 58);
			this.lblModeloDeLaPlanilla.Name = "lblModeloDeLaPlanilla";
			this.lblModeloDeLaPlanilla.Size = new System.Drawing.Size(112, 16);
			this.lblModeloDeLaPlanilla.TabIndex = 13;
			this.lblModeloDeLaPlanilla.Text = "Modelo de la Planilla";
			// 
			// cmbModeloDeLaPlanilla
			// 
			this.cmbModeloDeLaPlanilla.Location = new System.Drawing.Point(124, 55);
			this.cmbModeloDeLaPlanilla.Name = "cmbModeloDeLaPlanilla";
			this.cmbModeloDeLaPlanilla.Size = new System.Drawing.Size(184, 21);
			this.cmbModeloDeLaPlanilla.TabIndex = 2;
			// 
			// gbDatosDeclaracion
			// 
			this.gbDatosDeclaracion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gbDatosDeclaracion.Controls.Add(this.lblDatosContribuyente);
			this.gbDatosDeclaracion.Controls.Add(this.lneAnoDeclaracion);
			this.gbDatosDeclaracion.Controls.Add(this.lneContribuyenteRifYNombre);
			this.gbDatosDeclaracion.Controls.Add(this.lblFechaHasta);
			this.gbDatosDeclaracion.Controls.Add(this.lblNumeroDeRif);
			this.gbDatosDeclaracion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbDatosDeclaracion.ForeColor = System.Drawing.Color.Maroon;
			this.gbDatosDeclaracion.Location = new System.Drawing.Point(6, 80);
			this.gbDatosDeclaracion.Name = "gbDatosDeclaracion";
			this.gbDatosDeclaracion.Size = new System.Drawing.Size(712, 56);
			this.gbDatosDeclaracion.TabIndex = 3;
			this.gbDatosDeclaracion.Text = "Datos de la Declaración";
			// 
			// lblDatosContribuyente
			// 
			this.lblDatosContribuyente.BackColor = System.Drawing.Color.LightGray;
			this.lblDatosContribuyente.ForeColor = System.Drawing.Color.Sienna;
			this.lblDatosContribuyente.Location = new System.Drawing.Point(0, 0);
			this.lblDatosContribuyente.Name = "lblDatosContribuyente";
			this.lblDatosContribuyente.Size = new System.Drawing.Size(713, 13);
			this.lblDatosContribuyente.TabIndex = 96;
			this.lblDatosContribuyente.Text = "Datos de la Declaración";
			// 
			// lneAnoDeclaracion
			// 
			this.lneAnoDeclaracion.ForeColor = System.Drawing.Color.DarkGoldenrod;
			this.lneAnoDeclaracion.Location = new System.Drawing.Point(152, 34);
			this.lneAnoDeclaracion.Name = "lneAnoDeclaracion";
			this.lneAnoDeclaracion.Size = new System.Drawing.Size(112, 16);
			this.lneAnoDeclaracion.TabIndex = 95;
			this.lneAnoDeclaracion.Text = "lneAnoDeclaracion";
			// 
			// lneContribuyenteRifYNombre
			// 
			this.lneContribuyenteRifYNombre.ForeColor = System.Drawing.Color.DarkGoldenrod;
			this.lneContribuyenteRifYNombre.Location = new System.Drawing.Point(152, 18);
			this.lneContribuyenteRifYNombre.Name = "lneContribuyenteRifYNombre";
			this.lneContribuyenteRifYNombre.Size = new System.Drawing.Size(416, 16);
			this.lneContribuyenteRifYNombre.TabIndex = 94;
			this.lneContribuyenteRifYNombre.Text = "lneContribuyenteRifYNombre";
			// 
			// lblFechaHasta
			// 
			this.lblFechaHasta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFechaHasta.ForeColor = System.Drawing.Color.Navy;
			this.lblFechaHasta.Location = new System.Drawing.Point(8, 34);
			this.lblFechaHasta.Name = "lblFechaHasta";
			this.lblFechaHasta.Size = new System.Drawing.Size(128, 16);
			this.lblFechaHasta.TabIndex = 92;
			this.lblFechaHasta.Text = "Año declaración";
			// 
			// lblNumeroDeRif
			// 
			this.lblNumeroDeRif.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNumeroDeRif.ForeColor = System.Drawing.Color.Navy;
			this.lblNumeroDeRif.Location = new System.Drawing.Point(8, 18);
			this.lblNumeroDeRif.Name = "lblNumeroDeRif";
			this.lblNumeroDeRif.Size = new System.Drawing.Size(128, 16);
			this.lblNumeroDeRif.TabIndex = 91;
			this.lblNumeroDeRif.Text = "Nº R.I.F.  /  Nombre";
			// 
			// gbDatosDelContador
			// 
			this.gbDatosDelContador.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gbDatosDelContador.Controls.Add(this.lblDatosContador);
			this.gbDatosDelContador.Controls.Add(this.dtpFechaContador);
			this.gbDatosDelContador.Controls.Add(this.lblFechaContador);
			this.gbDatosDelContador.Controls.Add(this.lneContadorCedulaYNumeroCPC);
			this.gbDatosDelContador.Controls.Add(this.lblCedulaContador);
			this.gbDatosDelContador.Controls.Add(this.txtNombreContador);
			this.gbDatosDelContador.Controls.Add(this.lblNombreContador);
			this.gbDatosDelContador.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbDatosDelContador.ForeColor = System.Drawing.Color.Maroon;
			this.gbDatosDelContador.Location = new System.Drawing.Point(6, 138);
			this.gbDatosDelContador.Name = "gbDatosDelContador";
			this.gbDatosDelContador.Size = new System.Drawing.Size(712, 58);
			this.gbDatosDelContador.TabIndex = 4;
			this.gbDatosDelContador.Text = "Datos del Contador";
			// 
			// lblDatosContador
			// 
			this.lblDatosContador.BackColor = System.Drawing.Color.LightGray;
			this.lblDatosContador.ForeColor = System.Drawing.Color.Sienna;
			this.lblDatosContador.Location = new System.Drawing.Point(0, 0);
			this.lblDatosContador.Name = "lblDatosContador";
			this.lblDatosContador.Size = new System.Drawing.Size(711, 13);
			this.lblDatosContador.TabIndex = 112;
			this.lblDatosContador.Text = "Datos del Contador";
			// 
			// dtpFechaContador
			// 
			this.dtpFechaContador.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtpFechaContador.CustomFormat = "dd/MM/yyyy";
			this.dtpFechaContador.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtpFechaContador.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpFechaContador.Location = new System.Drawing.Point(440, 19);
			this.dtpFechaContador.Name = "dtpFechaContador";
			this.dtpFechaContador.Size = new System.Drawing.Size(96, 20);
			this.dtpFechaContador.TabIndex = 111;
			// 
			// lblFechaContador
			// 
			this.lblFechaContador.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFechaContador.ForeColor = System.Drawing.Color.Navy;
			this.lblFechaContador.Location = new System.Drawing.Point(384, 21);
			this.lblFechaContador.Name = "lblFechaContador";
			this.lblFechaContador.Size = new System.Drawing.Size(48, 16);
			this.lblFechaContador.TabIndex = 110;
			this.lblFechaContador.Text = "Fecha";
			// 
			// lneContadorCedulaYNumeroCPC
			// 
			this.lneContadorCedulaYNumeroCPC.ForeColor = System.Drawing.Color.DarkGoldenrod;
			this.lneContadorCedulaYNumeroCPC.Location = new System.Drawing.Point(152, 38);
			this.lneContadorCedulaYNumeroCPC.Name = "lneContadorCedulaYNumeroCPC";
			this.lneContadorCedulaYNumeroCPC.Size = new System.Drawing.Size(272, 16);
			this.lneContadorCedulaYNumeroCPC.TabIndex = 97;
			this.lneContadorCedulaYNumeroCPC.Text = "lneContadorCedulaYNumeroCPC";
			// 
			// lblCedulaContador
			// 
			this.lblCedulaContador.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCedulaContador.ForeColor = System.Drawing.Color.Navy;
			this.lblCedulaContador.Location = new System.Drawing.Point(8, 38);
			this.lblCedulaContador.Name = "lblCedulaContador";
			this.lblCedulaContador.Size = new System.Drawing.Size(128, 16);
			this.lblCedulaContador.TabIndex = 96;
			this.lblCedulaContador.Text = "Nº Cédula   /  C.P.C.";
			// 
			// txtNombreContador
			// 
			this.txtNombreContador.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtNombreContador.Location = new System.Drawing.Point(152, 17);
			this.txtNombreContador.MaxLength = 20;
			this.txtNombreContador.Name = "txtNombreContador";
			this.txtNombreContador.Size = new System.Drawing.Size(184, 20);
			this.txtNombreContador.TabIndex = 94;
			// 
			// lblNombreContador
			// 
			this.lblNombreContador.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNombreContador.ForeColor = System.Drawing.Color.Navy;
			this.lblNombreContador.Location = new System.Drawing.Point(8, 19);
			this.lblNombreContador.Name = "lblNombreContador";
			this.lblNombreContador.Size = new System.Drawing.Size(128, 16);
			this.lblNombreContador.TabIndex = 95;
			this.lblNombreContador.Text = "Nombre Contador";
			// 
			// gbDatosRepLegal
			// 
			this.gbDatosRepLegal.BackColor = System.Drawing.Color.WhiteSmoke;
			this.gbDatosRepLegal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gbDatosRepLegal.Controls.Add(this.lblDatosRepLegal);
			this.gbDatosRepLegal.Controls.Add(this.label1);
			this.gbDatosRepLegal.Controls.Add(this.lneRepresentanteLegalRifYNombre);
			this.gbDatosRepLegal.Controls.Add(this.lblNumeroDeRifRL);
			this.gbDatosRepLegal.Controls.Add(this.txtLugarRL);
			this.gbDatosRepLegal.Controls.Add(this.dtpFechaRL);
			this.gbDatosRepLegal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbDatosRepLegal.ForeColor = System.Drawing.Color.Maroon;
			this.gbDatosRepLegal.Location = new System.Drawing.Point(6, 199);
			this.gbDatosRepLegal.Name = "gbDatosRepLegal";
			this.gbDatosRepLegal.Size = new System.Drawing.Size(712, 64);
			this.gbDatosRepLegal.TabIndex = 5;
			this.gbDatosRepLegal.Text = "Datos del Representante Legal";
			// 
			// lblDatosRepLegal
			// 
			this.lblDatosRepLegal.BackColor = System.Drawing.Color.LightGray;
			this.lblDatosRepLegal.ForeColor = System.Drawing.Color.Sienna;
			this.lblDatosRepLegal.Location = new System.Drawing.Point(0, 0);
			this.lblDatosRepLegal.Name = "lblDatosRepLegal";
			this.lblDatosRepLegal.Size = new System.Drawing.Size(711, 13);
			this.lblDatosRepLegal.TabIndex = 103;
			this.lblDatosRepLegal.Text = "Datos del Representante Legal";
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.Navy;
			this.label1.Location = new System.Drawing.Point(8, 38);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(128, 16);
			this.label1.TabIndex = 102;
			this.label1.Text = "Fecha   /  Lugar";
			// 
			// lneRepresentanteLegalRifYNombre
			// 
			this.lneRepresentanteLegalRifYNombre.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lneRepresentanteLegalRifYNombre.ForeColor = System.Drawing.Color.DarkGoldenrod;
			this.lneRepresentanteLegalRifYNombre.Location = new System.Drawing.Point(152, 22);
			this.lneRepresentanteLegalRifYNombre.Name = "lneRepresentanteLegalRifYNombre";
			this.lneRepresentanteLegalRifYNombre.Size = new System.Drawing.Size(392, 16);
			this.lneRepresentanteLegalRifYNombre.TabIndex = 101;
			this.lneRepresentanteLegalRifYNombre.Text = "lneRepresentanteLegalRifYNombre";
			// 
			// lblNumeroDeRifRL
			// 
			this.lblNumeroDeRifRL.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lblNumeroDeRifRL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNumeroDeRifRL.ForeColor = System.Drawing.Color.Navy;
			this.lblNumeroDeRifRL.Location = new System.Drawing.Point(8, 22);
			this.lblNumeroDeRifRL.Name = "lblNumeroDeRifRL";
			this.lblNumeroDeRifRL.Size = new System.Drawing.Size(128, 16);
			this.lblNumeroDeRifRL.TabIndex = 100;
			this.lblNumeroDeRifRL.Text = "Nº R.I.F.  / Nombre";
			// 
			// txtLugarRL
			// 
			this.txtLugarRL.Location = new System.Drawing.Point(256, 38);
			this.txtLugarRL.Name = "txtLugarRL";
			this.txtLugarRL.Size = new System.Drawing.Size(160, 20);
			this.txtLugarRL.TabIndex = 99;
			// 
			// dtpFechaRL
			// 
			this.dtpFechaRL.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtpFechaRL.CustomFormat = "dd/MM/yyyy";
			this.dtpFechaRL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtpFechaRL.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpFechaRL.Location = new System.Drawing.Point(152, 38);
			this.dtpFechaRL.Name = "dtpFechaRL";
			this.dtpFechaRL.Size = new System.Drawing.Size(96, 20);
			this.dtpFechaRL.TabIndex = 98;
			// 
			// gbDatosPlanillaDePago
			// 
			this.gbDatosPlanillaDePago.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gbDatosPlanillaDePago.Controls.Add(this.lblDistribucionDelMontoAPagar);
			this.gbDatosPlanillaDePago.Controls.Add(this.txtMontoBonosDPN);
			this.gbDatosPlanillaDePago.Controls.Add(this.lblMontoBonosDPN);
			this.gbDatosPlanillaDePago.Controls.Add(this.txtMontoPrimeraCuota);
			this.gbDatosPlanillaDePago.Controls.Add(this.lblMonto1raCuota);
			this.gbDatosPlanillaDePago.Controls.Add(this.lneImpuestoPorPagar);
			this.gbDatosPlanillaDePago.Controls.Add(this.lblImpuestoAPagar);
			this.gbDatosPlanillaDePago.Controls.Add(this.txtCiudadDePago);
			this.gbDatosPlanillaDePago.Controls.Add(this.lblCiudadDePago);
			this.gbDatosPlanillaDePago.Controls.Add(this.txtMontoEnCertificados);
			this.gbDatosPlanillaDePago.Controls.Add(this.lblMontoEnCertificados);
			this.gbDatosPlanillaDePago.Controls.Add(this.txtMontoEnBonos);
			this.gbDatosPlanillaDePago.Controls.Add(this.lblMontoEnBonos);
			this.gbDatosPlanillaDePago.Controls.Add(this.txtMontoEnChequeDeGerencia);
			this.gbDatosPlanillaDePago.Controls.Add(this.lblMontoEnChequeDeGerencia);
			this.gbDatosPlanillaDePago.Controls.Add(this.txtMontoEnEfectivo);
			this.gbDatosPlanillaDePago.Controls.Add(this.lblMontoEnEfectivo);
			this.gbDatosPlanillaDePago.Controls.Add(this.txtPorciones);
			this.gbDatosPlanillaDePago.Controls.Add(this.lblPorciones);
			this.gbDatosPlanillaDePago.Controls.Add(this.txtNumeroLiquidacion);
			this.gbDatosPlanillaDePago.Controls.Add(this.lblNumeroLiquidacion);
			this.gbDatosPlanillaDePago.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbDatosPlanillaDePago.ForeColor = System.Drawing.Color.Maroon;
			this.gbDatosPlanillaDePago.Location = new System.Drawing.Point(6, 267);
			this.gbDatosPlanillaDePago.Name = "gbDatosPlanillaDePago";
			this.gbDatosPlanillaDePago.Size = new System.Drawing.Size(712, 136);
			this.gbDatosPlanillaDePago.TabIndex = 6;
			this.gbDatosPlanillaDePago.Text = "Datos de la Planilla de Pago";
			// 
			// lblDistribucionDelMontoAPagar
			// 
			this.lblDistribucionDelMontoAPagar.BackColor = System.Drawing.Color.LightGray;
			this.lblDistribucionDelMontoAPagar.ForeColor = System.Drawing.Color.Sienna;
			this.lblDistribucionDelMontoAPagar.Location = new System.Drawing.Point(0, 0);
			this.lblDistribucionDelMontoAPagar.Name = "lblDistribucionDelMontoAPagar";
			this.lblDistribucionDelMontoAPagar.Size = new System.Drawing.Size(711, 13);
			this.lblDistribucionDelMontoAPagar.TabIndex = 123;
			this.lblDistribucionDelMontoAPagar.Text = "Distribución de la planilla de pago";
			// 
			// txtMontoBonosDPN
			// 
			this.txtMontoBonosDPN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtMontoBonosDPN.Location = new System.Drawing.Point(512, 88);
			this.txtMontoBonosDPN.MaxLength = 25;
			this.txtMontoBonosDPN.Name = "txtMontoBonosDPN";
			this.txtMontoBonosDPN.Size = new System.Drawing.Size(184, 20);
			this.txtMontoBonosDPN.TabIndex = 122;
			this.txtMontoBonosDPN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblMontoBonosDPN
			// 
			this.lblMontoBonosDPN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMontoBonosDPN.ForeColor = System.Drawing.Color.Navy;
			this.lblMontoBonosDPN.Location = new System.Drawing.Point(384, 88);
			this.lblMontoBonosDPN.Name = "lblMontoBonosDPN";
			this.lblMontoBonosDPN.Size = new System.Drawing.Size(128, 16);
			this.lblMontoBonosDPN.TabIndex = 121;
			this.lblMontoBonosDPN.Text = "Monto Bonos DPN";
			// 
			// txtMontoPrimeraCuota
			// 
			this.txtMontoPrimeraCuota.Location = new System.Drawing.Point(512, 112);
			this.txtMontoPrimeraCuota.MaxLength = 25;
			this.txtMontoPrimeraCuota.Name = "txtMontoPrimeraCuota";
			this.txtMontoPrimeraCuota.Size = new System.Drawing.Size(184, 20);
			this.txtMontoPrimeraCuota.TabIndex = 120;
			// 
			// lblMonto1raCuota
			// 
			this.lblMonto1raCuota.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMonto1raCuota.ForeColor = System.Drawing.Color.Navy;
			this.lblMonto1raCuota.Location = new System.Drawing.Point(384, 112);
			this.lblMonto1raCuota.Name = "lblMonto1raCuota";
			this.lblMonto1raCuota.Size = new System.Drawing.Size(128, 16);
			this.lblMonto1raCuota.TabIndex = 119;
			this.lblMonto1raCuota.Text = "Monto primera cuota";
			// 
			// lneImpuestoPorPagar
			// 
			this.lneImpuestoPorPagar.ForeColor = System.Drawing.Color.DarkGoldenrod;
			this.lneImpuestoPorPagar.Location = new System.Drawing.Point(152, 18);
			this.lneImpuestoPorPagar.Name = "lneImpuestoPorPagar";
			this.lneImpuestoPorPagar.Size = new System.Drawing.Size(184, 16);
			this.lneImpuestoPorPagar.TabIndex = 118;
			this.lneImpuestoPorPagar.Text = "lneImpuestoPorPagar";
			this.lneImpuestoPorPagar.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblImpuestoAPagar
			// 
			this.lblImpuestoAPagar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblImpuestoAPagar.ForeColor = System.Drawing.Color.Navy;
			this.lblImpuestoAPagar.Location = new System.Drawing.Point(8, 18);
			this.lblImpuestoAPagar.Name = "lblImpuestoAPagar";
			this.lblImpuestoAPagar.Size = new System.Drawing.Size(128, 16);
			this.lblImpuestoAPagar.TabIndex = 117;
			this.lblImpuestoAPagar.Text = "Impuesto a pagar";
			// 
			// txtCiudadDePago
			// 
			this.txtCiudadDePago.Location = new System.Drawing.Point(152, 112);
			this.txtCiudadDePago.Name = "txtCiudadDePago";
			this.txtCiudadDePago.Size = new System.Drawing.Size(184, 20);
			this.txtCiudadDePago.TabIndex = 108;
			// 
			// lblCiudadDePago
			// 
			this.lblCiudadDePago.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCiudadDePago.ForeColor = System.Drawing.Color.Navy;
			this.lblCiudadDePago.Location = new System.Drawing.Point(8, 112);
			this.lblCiudadDePago.Name = "lblCiudadDePago";
			this.lblCiudadDePago.Size = new System.Drawing.Size(128, 16);
			this.lblCiudadDePago.TabIndex = 116;
			this.lblCiudadDePago.Text = "Ciudad de Pago";
			// 
			// txtMontoEnCertificados
			// 
			this.txtMontoEnCertificados.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtMontoEnCertificados.Location = new System.Drawing.Point(512, 64);
			this.txtMontoEnCertificados.MaxLength = 25;
			this.txtMontoEnCertificados.Name = "txtMontoEnCertificados";
			this.txtMontoEnCertificados.Size = new System.Drawing.Size(184, 20);
			this.txtMontoEnCertificados.TabIndex = 107;
			this.txtMontoEnCertificados.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblMontoEnCertificados
			// 
			this.lblMontoEnCertificados.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMontoEnCertificados.ForeColor = System.Drawing.Color.Navy;
			this.lblMontoEnCertificados.Location = new System.Drawing.Point(384, 64);
			this.lblMontoEnCertificados.Name = "lblMontoEnCertificados";
			this.lblMontoEnCertificados.Size = new System.Drawing.Size(120, 16);
			this.lblMontoEnCertificados.TabIndex = 115;
			this.lblMontoEnCertificados.Text = "Monto en Certificados";
			// 
			// txtMontoEnBonos
			// 
			this.txtMontoEnBonos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtMontoEnBonos.Location = new System.Drawing.Point(152, 88);
			this.txtMontoEnBonos.MaxLength = 25;
			this.txtMontoEnBonos.Name = "txtMontoEnBonos";
			this.txtMontoEnBonos.Size = new System.Drawing.Size(184, 20);
			this.txtMontoEnBonos.TabIndex = 106;
			this.txtMontoEnBonos.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblMontoEnBonos
			// 
			this.lblMontoEnBonos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMontoEnBonos.ForeColor = System.Drawing.Color.Navy;
			this.lblMontoEnBonos.Location = new System.Drawing.Point(8, 88);
			this.lblMontoEnBonos.Name = "lblMontoEnBonos";
			this.lblMontoEnBonos.Size = new System.Drawing.Size(128, 16);
			this.lblMontoEnBonos.TabIndex = 114;
			this.lblMontoEnBonos.Text = "Monto en Bonos";
			// 
			// txtMontoEnChequeDeGerencia
			// 
			this.txtMontoEnChequeDeGerencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtMontoEnChequeDeGerencia.Location = new System.Drawing.Point(512, 40);
			this.txtMontoEnChequeDeGerencia.MaxLength = 25;
			this.txtMontoEnChequeDeGerencia.Name = "txtMontoEnChequeDeGerencia";
			this.txtMontoEnChequeDeGerencia.Size = new System.Drawing.Size(184, 20);
			this.txtMontoEnChequeDeGerencia.TabIndex = 105;
			this.txtMontoEnChequeDeGerencia.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblMontoEnChequeDeGerencia
			// 
			this.lblMontoEnChequeDeGerencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMontoEnChequeDeGerencia.ForeColor = System.Drawing.Color.Navy;
			this.lblMontoEnChequeDeGerencia.Location = new System.Drawing.Point(384, 40);
			this.lblMontoEnChequeDeGerencia.Name = "lblMontoEnChequeDeGerencia";
			this.lblMontoEnChequeDeGerencia.Size = new System.Drawing.Size(112, 16);
			this.lblMontoEnChequeDeGerencia.TabIndex = 113;
			this.lblMontoEnChequeDeGerencia.Text = "Cheque de Gerencia";
			// 
			// txtMontoEnEfectivo
			// 
			this.txtMontoEnEfectivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtMontoEnEfectivo.Location = new System.Drawing.Point(152, 64);
			this.txtMontoEnEfectivo.MaxLength = 25;
			this.txtMontoEnEfectivo.Name = "txtMontoEnEfectivo";
			this.txtMontoEnEfectivo.Size = new System.Drawing.Size(184, 20);
			this.txtMontoEnEfectivo.TabIndex = 104;
			this.txtMontoEnEfectivo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblMontoEnEfectivo
			// 
			this.lblMontoEnEfectivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMontoEnEfectivo.ForeColor = System.Drawing.Color.Navy;
			this.lblMontoEnEfectivo.Location = new System.Drawing.Point(8, 64);
			this.lblMontoEnEfectivo.Name = "lblMontoEnEfectivo";
			this.lblMontoEnEfectivo.Size = new System.Drawing.Size(128, 16);
			this.lblMontoEnEfectivo.TabIndex = 112;
			this.lblMontoEnEfectivo.Text = "Monto en Efectivo";
			// 
			// txtPorciones
			// 
			this.txtPorciones.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtPorciones.Location = new System.Drawing.Point(512, 16);
			this.txtPorciones.MaxLength = 2;
			this.txtPorciones.Name = "txtPorciones";
			this.txtPorciones.Size = new System.Drawing.Size(144, 20);
			this.txtPorciones.TabIndex = 103;
			this.txtPorciones.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblPorciones
			// 
			this.lblPorciones.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPorciones.ForeColor = System.Drawing.Color.Navy;
			this.lblPorciones.Location = new System.Drawing.Point(384, 16);
			this.lblPorciones.Name = "lblPorciones";
			this.lblPorciones.Size = new System.Drawing.Size(112, 16);
			this.lblPorciones.TabIndex = 111;
			this.lblPorciones.Text = "Nº de Porciones";
			// 
			// txtNumeroLiquidacion
			// 
			this.txtNumeroLiquidacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtNumeroLiquidacion.Location = new System.Drawing.Point(152, 40);
			this.txtNumeroLiquidacion.MaxLength = 8;
			this.txtNumeroLiquidacion.Name = "txtNumeroLiquidacion";
			this.txtNumeroLiquidacion.Size = new System.Drawing.Size(184, 20);
			this.txtNumeroLiquidacion.TabIndex = 102;
			// 
			// lblNumeroLiquidacion
			// 
			this.lblNumeroLiquidacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNumeroLiquidacion.ForeColor = System.Drawing.Color.Navy;
			this.lblNumeroLiquidacion.Location = new System.Drawing.Point(8, 40);
			this.lblNumeroLiquidacion.Name = "lblNumeroLiquidacion";
			this.lblNumeroLiquidacion.Size = new System.Drawing.Size(128, 16);
			this.lblNumeroLiquidacion.TabIndex = 110;
			this.lblNumeroLiquidacion.Text = "Nº de Liquidación";
			// 
			// lneNotaDeFechas
			// 
			this.lneNotaDeFechas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lneNotaDeFechas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lneNotaDeFechas.ForeColor = System.Drawing.Color.DarkGoldenrod;
			this.lneNotaDeFechas.Location = new System.Drawing.Point(6, 410);
			this.lneNotaDeFechas.Name = "lneNotaDeFechas";
			this.lneNotaDeFechas.Size = new System.Drawing.Size(712, 16);
			this.lneNotaDeFechas.TabIndex = 92;
			this.lneNotaDeFechas.Text = "* NOTA:  Si desea que el valor de fecha no se imprima asigne al respectivo campo e" +
    "l valor 01/01/1980";
			// 
			// chkImprimirDistribucion
			// 
			this.chkImprimirDistribucion.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkImprimirDistribucion.ForeColor = System.Drawing.Color.Navy;
			this.chkImprimirDistribucion.Location = new System.Drawing.Point(411, 55);
			this.chkImprimirDistribucion.Name = "chkImprimirDistribucion";
			this.chkImprimirDistribucion.Size = new System.Drawing.Size(276, 17);
			this.chkImprimirDistribucion.TabIndex = 109;
			this.chkImprimirDistribucion.Text = "Imprimir la distribución del monto a pagar";
			this.chkImprimirDistribucion.UseVisualStyleBackColor = true;
			// 
			// chkBorradorSeniat
			// 
			this.chkBorradorSeniat.AutoSize = true;
			this.chkBorradorSeniat.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkBorradorSeniat.ForeColor = System.Drawing.Color.Navy;
			this.chkBorradorSeniat.Location = new System.Drawing.Point(411, 12);
			this.chkBorradorSeniat.Name = "chkBorradorSeniat";
			this.chkBorradorSeniat.Size = new System.Drawing.Size(276, 17);
			this.chkBorradorSeniat.TabIndex = 111;
			this.chkBorradorSeniat.Text = "Imprimir borrador para la carga en el  portal del Seniat";
			this.chkBorradorSeniat.UseVisualStyleBackColor = true;
			this.chkBorradorSeniat.CheckedChanged += new System.EventHandler(this.chkBorradorSeniat_CheckedChanged);
			// 
			// frmPlanillaImprimir
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(721, 467);
			this.Controls.Add(this.chkBorradorSeniat);
			this.Controls.Add(this.chkImprimirDistribucion);
			this.Controls.Add(this.lneNotaDeFechas);
			this.Controls.Add(this.gbDatosPlanillaDePago);
			this.Controls.Add(this.gbDatosDelContador);
			this.Controls.Add(this.gbDatosDeclaracion);
			this.Controls.Add(this.cmbModeloDeLaPlanilla);
			this.Controls.Add(this.lblModeloDeLaPlanilla);
			this.Controls.Add(this.cmbHojaDeLaPlanilla);
			this.Controls.Add(this.lblHojaDeLaPlanilla);
			this.Controls.Add(this.cmbTipoPruebaODefinitiva);
			this.Controls.Add(this.lblTipoPruebaODefinitiva);
			this.Controls.Add(this.gbDatosRepLegal);
			this.Name = "frmPlanillaImprimir";
			this.Controls.SetChildIndex(this.gbDatosRepLegal, 0);
			this.Controls.SetChildIndex(this.lblTipoPruebaODefinitiva, 0);
			this.Controls.SetChildIndex(this.cmbTipoPruebaODefinitiva, 0);
			this.Controls.SetChildIndex(this.lblHojaDeLaPlanilla, 0);
			this.Controls.SetChildIndex(this.cmbHojaDeLaPlanilla, 0);
			this.Controls.SetChildIndex(this.lblModeloDeLaPlanilla, 0);
			this.Controls.SetChildIndex(this.cmbModeloDeLaPlanilla, 0);
			this.Controls.SetChildIndex(this.gbDatosDeclaracion, 0);
			this.Controls.SetChildIndex(this.gbDatosDelContador, 0);
			this.Controls.SetChildIndex(this.gbDatosPlanillaDePago, 0);
			this.Controls.SetChildIndex(this.lneNotaDeFechas, 0);
			this.Controls.SetChildIndex(this.chkImprimirDistribucion, 0);
			this.Controls.SetChildIndex(this.btnStore, 0);
			this.Controls.SetChildIndex(this.btnExit, 0);
			this.Controls.SetChildIndex(this.lblLastModified, 0);
			this.Controls.SetChildIndex(this.txtLastModified, 0);
			this.Controls.SetChildIndex(this.chkBorradorSeniat, 0);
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
    #endregion UI

    #region Cod

    /// <summary>
    /// Each amount box gets the same chain: select all on Enter, allow only unsigned decimal keys,
    /// format on Leave and check the value on Validating. Porciones only filters keys for an
    /// unsigned integer. Handlers are added with +=, so a second call would make every handler run
    /// twice.
    /// </summary>
    protected virtual void WriteFieldEvents()
		{
			btnStore.KeyDown += new System.Windows.Forms.KeyEventHandler(CheckForSpecialKeys);
			btnExit.KeyDown += new System.Windows.Forms.KeyEventHandler(CheckForSpecialKeys);

			cmbTipoPruebaODefinitiva.Enter += new System.EventHandler(SelectAllTextInTextBox);
			cmbTipoPruebaODefinitiva.KeyDown += new System.Windows.Forms.KeyEventHandler(CheckForSpecialKeys);

			cmbHojaDeLaPlanilla.Enter += new System.EventHandler(SelectAllTextInTextBox);
			cmbHojaDeLaPlanilla.KeyDown += new System.Windows.Forms.KeyEventHandler(CheckForSpecialKeys);
			cmbHojaDeLaPlanilla.Validating += new System.ComponentModel.CancelEventHandler(cmbHojaDeLaPlanilla_Validating);

			cmbModeloDeLaPlanilla.Enter += new System.EventHandler(SelectAllTextInTextBox);
			cmbModeloDeLaPlanilla.KeyDown += new System.Windows.Forms.KeyEventHandler(CheckForSpecialKeys);
			cmbModeloDeLaPlanilla.Validating += new System.ComponentModel.CancelEventHandler(cmbModeloDeLaPlanilla_Validating);
			
			txtNombreContador.Enter += new System.EventHandler(SelectAllTextInTextBox);
			txtNombreContador.KeyDown += new System.Windows.Forms.KeyEventHandler(CheckForSpecialKeys);
			txtNombreContador.Validating += new System.ComponentModel.CancelEventHandler(txtNombreContador_Validating);
			
			// Both date pickers share ValidateDateField; the on-screen note says a date set to
			// 01/01/1980 is not printed.
			dtpFechaRL.KeyDown += new System.Windows.Forms.KeyEventHandler(CheckForSpecialKeys);
			dtpFechaRL.Validating += new System.ComponentModel.CancelEventHandler(ValidateDateField);
			txtLugarRL.Enter += new System.EventHandler(SelectAllTextInTextBox);
			txtLugarRL.KeyDown += new System.Windows.Forms.KeyEventHandler(CheckForSpecialKeys);
			
			dtpFechaContador.KeyDown += new System.Windows.Forms.KeyEventHandler(CheckForSpecialKeys);
			dtpFechaContador.Validating += new System.ComponentModel.CancelEventHandler(ValidateDateField);

			txtNumeroLiquidacion.Enter += new System.EventHandler(SelectAllTextInTextBox);
			txtNumeroLiquidacion.KeyDown += new System.Windows.Forms.KeyEventHandler(CheckForSpecialKeys);

			txtPorciones.Enter += new System.EventHandler(SelectAllTextInTextBox);
			txtPorciones.KeyPress += new System.Windows.Forms.KeyPressEventHandler(ValidKeyForIntWithoutSign);
			txtPorciones.KeyDown += new System.Windows.Forms.KeyEventHandler(CheckForSpecialKeys);

			txtMontoEnEfectivo.Enter += new System.EventHandler(SelectAllTextInTextBox);
			txtMontoEnEfectivo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(ValidKeyForDecimalWithoutSign);
			txtMontoEnEfectivo.Leave += new System.EventHandler(LeaveNumericField);
			txtMontoEnEfectivo.KeyDown += new System.Windows.Forms.KeyEventHandler(CheckForSpecialKeys);
			txtMontoEnEfectivo.Validating += new System.ComponentModel.CancelEventHandler(ValidateDecimalField);

			txtMontoEnChequeDeGerencia.Enter += new System.EventHandler(SelectAllTextInTextBox);
			txtMontoEnChequeDeGerencia.KeyPress += new System.Windows.Forms.KeyPressEventHandler(ValidKeyForDecimalWithoutSign);
			txtMontoEnChequeDeGerencia.Leave += new System.EventHandler(LeaveNumericField);
			txtMontoEnChequeDeGerencia.KeyDown += new System.Windows.Forms.KeyEventHandler(CheckForSpecialKeys);
			txtMontoEnChequeDeGerencia.Validating += new System.ComponentModel.CancelEventHandler(ValidateDecimalField);

			txtMontoEnBonos.Enter += new System.EventHandler(SelectAllTextInTextBox);
			txtMontoEnBonos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(ValidKeyForDecimalWithoutSign);
			txtMontoEnBonos.Leave += new System.EventHandler(LeaveNumericField);
			txtMontoEnBonos.KeyDown += new System.Windows.Forms.KeyEventHandler(CheckForSpecialKeys);
			txtMontoEnBonos.Validating += new System.ComponentModel.CancelEventHandler(ValidateDecimalField);

			txtMontoEnCertificados.Enter += new System.EventHandler(SelectAllTextInTextBox);
			txtMontoEnCertificados.KeyPress += new System.Windows.Forms.KeyPressEventHandler(ValidKeyForDecimalWithoutSign);
			txtMontoEnCertificados.Leave += new System.EventHandler(LeaveNumericField);
			txtMontoEnCertificados.KeyDown += new System.Windows.Forms.KeyEventHandler(CheckForSpecialKeys);
			txtMontoEnCertificados.Validating += new System.ComponentModel.CancelEventHandler(ValidateDecimalField);
			
			txtCiudadDePago.Enter += new System.EventHandler(SelectAllTextInTextBox);
			txtCiudadDePago.KeyDown += new System.Windows.Forms.KeyEventHandler(CheckForSpecialKeys);
			txtCiudadDePago.Validating += new System.ComponentModel.CancelEventHandler(txtCiudadDePago_Validating);
			
			txtMontoPrimeraCuota.Enter += new System.EventHandler(SelectAllTextInTextBox);
			txtMontoPrimeraCuota.KeyPress += new System.Windows.Forms.KeyPressEventHandler(ValidKeyForDecimalWithoutSign);
			txtMontoPrimeraCuota.Leave += new System.EventHandler(LeaveNumericField);
			txtMontoPrimeraCuota.KeyDown += new System.Windows.Forms.KeyEventHandler(CheckForSpecialKeys);
			txtMontoPrimeraCuota.Validating += new System.ComponentModel.CancelEventHandler(ValidateDecimalField);

			txtMontoBonosDPN.Enter += new System.EventHandler(SelectAllTextInTextBox);
			txtMontoBonosDPN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(ValidKeyForDecimalWithoutSign);
			txtMontoBonosDPN.Leave += new System.EventHandler(LeaveNumericField);
			txtMontoBonosDPN.KeyDown += new System.Windows.Forms.KeyEventHandler(CheckForSpecialKeys);
			txtMontoBonosDPN.Validating += new System.ComponentModel.CancelEventHandler(ValidateDecimalField);
		}//WriteFieldEvents

		/// <summary>
		/// The combos are filled before ClrFormValues because it reads their selected entries into
		/// mTipoImpresion and mHojaDeLaPlanilla. The store button is relabelled because here it
		/// starts printing rather than saving.
		/// </summary>
		protected virtual void InitDefaultValues()
		{
			new LibEPruebaODefinitiva().FillComboBox(ref cmbTipoPruebaODefinitiva);
			new LibEHojaDeLaPlanilla().FillComboBox(ref cmbHojaDeLaPlanilla);
			insContador = new clsContadorNav();
			insCiudad = new clsCiudadNav();
			lblLastModified.Visible = false;
			txtLastModified.Visible = false;

			ClrFormValues();
			// Company RIF and name are shown as "RIF / name".
			lneContribuyenteRifYNombre.Text = clsCompaniaActual.NumeroDeRIF + " / " + clsCompaniaActual.Nombre;
			SetValuesOfRepresentanteLegal();
			btnStore.Text = "Imprimir";
		}//InitDefaultValues

		/// <summary>
		/// Porciones starts at "0" and each of the five amount boxes starts at the library's zero
		/// prompt text.
		/// </summary>
		protected virtual void DefaultValueNumericFields()
		{
			txtPorciones.Text = LibConvert.ToStr(0);
			txtMontoEnEfectivo.Text = LibBaseApi.PromptZero();
			txtMontoEnChequeDeGerencia.Text = LibBaseApi.PromptZero();
			txtMontoEnBonos.Text = LibBaseApi.PromptZero();
			txtMontoEnCertificados.Text = LibBaseApi.PromptZero();
			txtMontoBonosDPN.Text = LibBaseApi.PromptZero();
		}//DefaultValueNumericFields

		protected virtual void ClrFormValues()
		{
			// Every control is cleared first, so the default values set below are not wiped
			// afterwards.
			LibBaseApi.ClearAllControls(Controls);
			
			mNombreContadorOriginal = "";
			mNombreCiudadOriginal = "";

			// The combo text is converted back to its enum value through the same Lib enum helper
			// that filled the combo.
			mTipoImpresion = (ePruebaODefinitiva) new LibEPruebaODefinitiva().ToInt(LibBaseApi.SelectedElementInComboToStr(cmbTipoPruebaODefinitiva));
			mHojaDeLaPlanilla = (eHojaDeLaPlanilla) new LibEHojaDeLaPlanilla().ToInt( LibBaseApi.SelectedElementInComboToStr(cmbHojaDeLaPlanilla)); 
			DefaultValueNumericFields();

			lneContadorCedulaYNumeroCPC.Text = "";
		}//ClrFormValues

		protected void SetValuesOfRepresentanteLegal()
		{
			// Shown as "RIF / surnames" of the company's legal representative, with the
			// representative's city as the default place.
			lneRepresentanteLegalRifYNombre.Text = clsCompaniaActual.RLNoRif + " / " + clsCompaniaActual.RLApellidos;
			txtLugarRL.Text = clsCompaniaActual.RLCiudad;
		}//SetValuesOfRepresentanteLegal

		protected void SetValuesOfContador(clsContadorNav valInsContador)
		{
			txtNombreContador.Text = valInsContador.Nombre;
			// Cédula and CPC number are joined with " /  " into one read-only label.
			lneContadorCedulaYNumeroCPC.Text = valInsContador.Cedula + " /  " + valInsContador.NumeroCPC;
		}//SetValuesOfContador
		
		protected void txtNombreContador_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				// The name is trimmed before comparing, so with an accepted name "ABC", typing
				// "ABC " counts as unchanged and opens no list.
				txtNombreContador.Text = LibString.Trim(txtNombreContador.Text);
				if(mNombreContadorOriginal != txtNombreContador.Text)
				{
					// Opens the contador list filtered by the typed name. On a selection the name
					// and the cédula/CPC label are taken from the navigator and remembered.
					if (insContador.ShowListSelect(insContador.GetFN_Nombre(), txtNombreContador.Text))
					{
						SetValuesOfContador(insContador);
						mNombreContadorOriginal = insContador.Nombre;
					}
					else
					{
						// Cancelling keeps focus in the box until a contador is chosen or the text
						// is set back to the accepted name.
						e.Cancel = true;
					}
				}
			}
			catch (System.Exception ex)
			{
				LibError.Show(ex);
			}
		}//txtNombreContador_Validating

		protected override void btnStore_Click(Object sender, System.EventArgs e)
		{
			try
			{
				// The result of StoreRecord is ignored; any error is shown by LibError.
				this.StoreRecord(true);
			}
			catch(Exception ex)
			{
				LibError.Show(ex);
			}
		}//btnStore_Click

		protected override void btnExit_Click(Object sender, System.EventArgs e)
		{
			try
			{
				// Turning off validation on the focused control lets the form close even when that
				// control's Validating handler would cancel. If no control has focus,
				// ActiveControl is null and the resulting exception is shown instead.
				ActiveControl.CausesValidation = false;
				this.Close();
			}
			catch(Exception ex)
			{	
				LibError.Show(ex); 
			}
		}//btnExit_Click

		protected virtual void SetFormValuesFromNavigator()
		{
		}//SetFormValuesFromNavigator

		protected virtual void SetNavigatorValuesFromForm()
		{
		}//SetNavigatorValuesFromForm

		/// <summary>
		/// Returns false without printing or saving.
		/// </summary>
		protected override bool StoreRecord(bool valStoreAndExit)
		{
			return false;
		}//StoreRecord

		private void cmbTipoPruebaODefinitiva_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				LibBaseApi.ValidateTextInCombo(cmbTipoPruebaODefinitiva);
				// DefinitivaEnBusqueda locks the sheet and model combos and all four data panels
				// and unlocks only the draft check box. Any other type reverses this, so
				// chkBorradorSeniat is usable only in that mode.
				if (LibBaseApi.SelectedElementInComboToStr(cmbTipoPruebaODefinitiva) == LibEPruebaODefinitiva.ToString(ePruebaODefinitiva.DefinitivaEnBusqueda))
				{
					cmbHojaDeLaPlanilla.Enabled = false;
					cmbModeloDeLaPlanilla.Enabled = false;
					gbDatosDeclaracion.Enabled = false;
					gbDatosDelContador.Enabled = false;
					gbDatosPlanillaDePago.Enabled = false;
					gbDatosRepLegal.Enabled = false;
					chkBorradorSeniat.Enabled = true;
				}
				else
				{
					cmbHojaDeLaPlanilla.Enabled = true;
					cmbModeloDeLaPlanilla.Enabled = true;
					gbDatosDeclaracion.Enabled = true;
					gbDatosDelContador.Enabled = true;
					gbDatosPlanillaDePago.Enabled = true;
					gbDatosRepLegal.Enabled = true;
					chkBorradorSeniat.Enabled = false;
				}
			}
			catch (System.Exception ex)
			{
				LibError.Show(ex);
			}
		}//cmbTipoPruebaODefinitiva_Validating

		/// <summary>
		/// Returns true without asking unless the print type is Definitiva and the five amounts
		/// differ from valMontoAPagar. For example, efectivo 100 and bonos 50 with the rest 0 give
		/// 150, so against 200 the user is asked and the OK/Cancel answer becomes the result.
		/// Prueba never asks.
		/// </summary>
		protected bool LaSumaDeLosMontosCoincideConMontoAPagar(decimal valMontoAPagar)
		{
			bool vlResult = true;
			if(LibBaseApi.SelectedElementInComboToStr(cmbTipoPruebaODefinitiva) == LibEPruebaODefinitiva.ToString(ePruebaODefinitiva.Definitiva) && 
				(LibConvert.ToDec(txtMontoEnEfectivo.Text) + LibConvert.ToDec(txtMontoEnBonos.Text) + 
				LibConvert.ToDec(txtMontoEnCertificados.Text) + LibConvert.ToDec(txtMontoEnChequeDeGerencia.Text) +
				LibConvert.ToDec(txtMontoBonosDPN.Text)) != valMontoAPagar)
			{
				vlResult = LibMsg.OkCancelMsg(this, " La suma del Monto en Efectivo, el Monto en Bonos y/o en Certificados no es igual al Impuesto a Pagar. " +
					"En caso  de continuar, aparecerá de igual forma en su planilla de pago.", "ADVERTENCIA");
			}
			return vlResult;
		}//LaSumaDeLosMontosCoincideConMontoAPagar

		protected virtual void GridQueryNextCurrentCellPosition(object sender, GridQueryNextCurrentCellPositionEventArgs e)
		{
			try
			{
				// Moves the grid cursor past locked cells when the current cell changes.
				LibGridUnbound.NavigateToNextUnlockedCell((GridControl)sender, e, false);
			}
			catch(Exception ex)
			{
				LibError.Show(ex);
			}
		}//GridQueryNextCurrentCellPosition

		protected virtual void GridCurrentCellKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Delete is swallowed, so the grid does not clear the cell.
				if (e.KeyCode == Keys.Delete) 
				{
					e.Handled = true; 
				}
				else if (e.KeyCode == Keys.Back || e.KeyCode == Keys.F2)
				{
					GridCurrentCell vlCurrentCell = ((GridControl)sender).CurrentCell;
					// For Currency cells, Backspace or F2 opens the editor with nothing selected,
					// so the first key does not replace the whole value, and the key is marked
					// handled.
					if (((GridControl)sender)[vlCurrentCell.RowIndex, vlCurrentCell.ColIndex].CellType == "Currency")
					{
						vlCurrentCell.BeginEdit();
						Syncfusion.Windows.Forms.Tools.CurrencyTextBox vlCurrencyBox = (Syncfusion.Windows.Forms.Tools.CurrencyTextBox)vlCurrentCell.Renderer.Control;
						vlCurrencyBox.SelectionLength = 0;
						e.Handled = true;
					}
				}
			}
			catch(Exception ex)
			{
				LibError.Show(ex);
			}
		}//GridCurrentCellKeyDown

		protected void GridCurrentCellValidating(object sender, CancelEventArgs e)
		{
			GridCurrentCell vlCurrentCell = ((GridControl)sender).CurrentCell;
			// Date text is checked only for MonthCalendar cells and only when mAction is neither
			// FormToDocument nor FormToSearch. Unlike the other handlers there is no try/catch, so
			// an error here is not shown by LibError.
			if( mAction != eAccionSR.FormToDocument && mAction != eAccionSR.FormToSearch && ((GridControl)sender)[vlCurrentCell.RowIndex, vlCurrentCell.ColIndex].CellType == "MonthCalendar")
			{
				string vlForValidate = vlCurrentCell.Renderer.ControlText;
				// IsInputDate may rewrite the text through ref; invalid input cancels and keeps
				// the cell in edit.
				if (!LibInOut.IsInputDate(ref vlForValidate, true, true))
				{
					e.Cancel = true;
					return;
				}
				// The normalized text is written back only when it differs, leaving untouched
				// input as typed.
				if (vlForValidate != vlCurrentCell.Renderer.ControlText)
				{
					vlCurrentCell.Renderer.ControlText = vlForValidate;
				}
			}
		}//GridCurrentCellValidating

		private void txtCiudadDePago_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				// Unlike the contador box, the text is not trimmed before it is compared or
				// searched.
				if (!LibString.S1IsEqualToS2(mNombreCiudadOriginal, txtCiudadDePago.Text))
				{
					// The typed name is also put on the navigator before the list opens; after a
					// selection the box takes the navigator's city name and remembers it.
					insCiudad.NombreCiudad = txtCiudadDePago.Text;
					if (insCiudad.ShowListSelect("NombreCiudad", txtCiudadDePago.Text))
					{
						txtCiudadDePago.Text = insCiudad.NombreCiudad;
						mNombreCiudadOriginal = txtCiudadDePago.Text;
					}
					else
					{
						e.Cancel = true;
					}
				}
			}
			catch (System.Exception ex)
			{
				LibError.Show(ex);
			}
		}//txtCiudadDePago_Validating

		private void cmbHojaDeLaPlanilla_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				// Errors from checking the typed text against the combo's items are shown, not
				// thrown.
				LibBaseApi.ValidateTextInCombo(cmbHojaDeLaPlanilla);
			}
			catch (System.Exception ex)
			{
				LibError.Show(ex);
			}
		}//cmbHojaDeLaPlanilla_Validating

		private void cmbModeloDeLaPlanilla_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				LibBaseApi.ValidateTextInCombo(cmbModeloDeLaPlanilla);
			}
			catch (System.Exception ex)
			{
				LibError.Show(ex);
			}
		}//cmbModeloDeLaPlanilla_Validating

		#endregion Cod

    #region UI_Eventos

		/// <summary>
		/// Attached in InitializeComponent; this base class does nothing when the draft option
		/// changes.
		/// </summary>
		protected virtual void chkBorradorSeniat_CheckedChanged(object sender, System.EventArgs e)
        {
        }//chkBorradorSeniat_CheckedChanged


		#endregion  UI_Eventos		

		#endregion //EventosFormulario
	}//frmPlanillaImprimir
}//namespace Der
