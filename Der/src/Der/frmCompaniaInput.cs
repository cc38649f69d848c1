/*
 * Edits one company record through a tabbed WinForms input form built on LibFrmBaseInput. The
 * caller runs InitLookAndFeelAndSetValues with an action and a clsCompaniaNav navigator, and
 * SetFormValuesFromNavigator copies the navigator's current row into the controls. Validating
 * handlers check single fields through the navigator, or let the user pick from lookup lists of
 * cities and activity codes. StoreRecord copies the controls back with SetNavigatorValuesFromForm,
 * then inserts, updates or deletes. It keeps a separate security record of users with access in
 * step, and refreshes the global current company when that company is the one stored. The person
 * type, juridical or natural, decides which tab pages, labels and tariff choices the form shows.
 */
using LibCyretra;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LibCyretra.IGCtrls;

namespace Der
{
	/// <summary>
	/// Almost every method reads the mAction and mActualRow fields of the base form and the
	/// insCompania navigator, so what a handler does depends on which action the form was opened
	/// with.
	/// </summary>
	public class frmCompaniaInput : LibFrmBaseInput
	{
		#region Controls and Variables

		/// <summary>
		/// Navigator holding the record being edited. It is replaced in
		/// InitLookAndFeelAndSetValues, and TableName, the validators and StoreRecord all read it,
		/// so it must be set before any of them run.
		/// </summary>
		private clsCompaniaNav insCompania;
		/// <summary>
		/// Holds the RIF text exactly as loaded, refreshed each time SetFormValuesFromNavigator
		/// runs.
		/// </summary>
		private string mOriginalNumeroDeRIF;
        /// <summary>
        /// Security navigator, built in InitDefaultValues for table "Compania" keyed by "Codigo".
        /// It fills and reads the checked list on the Seguridad tab and is stored together with the
        /// company on insert and modify.
        /// </summary>
        private LibCompanySecurityNav insCompanySecurity;

		private System.Windows.Forms.Label lblCodigo;
		private System.Windows.Forms.Label lblNombre;
		private System.Windows.Forms.Label lblNumeroDeRIF;
		private System.Windows.Forms.Label lblNumeroDeNIT;
		private System.Windows.Forms.Label lblTipoDePersona;
		private System.Windows.Forms.Label lblDireccion;
		private System.Windows.Forms.Label lblTelefonos;
		private System.Windows.Forms.Label lblCodigoCIIU;
		private System.Windows.Forms.TextBox txtCodigo;
		private System.Windows.Forms.TextBox txtNombre;
		private System.Windows.Forms.TextBox txtNumeroDeRIF;
		private System.Windows.Forms.TextBox txtNumeroDeNIT;
		private System.Windows.Forms.ComboBox cmbTipoDePersona;
		private System.Windows.Forms.TextBox txtDireccion;
		private System.Windows.Forms.TextBox txtTelefonos;
		private System.Windows.Forms.TextBox txtCodigoCIIU;
		private System.Windows.Forms.TabControl tbcCompania;
		private System.Windows.Forms.TabPage tbpGeneral;
		private System.Windows.Forms.TabPage tbpOtrosDatosGenerales;
		private System.Windows.Forms.TabPage tbpDireccion;
		private System.Windows.Forms.TabPage tbpRepLegal;
		private System.Windows.Forms.TabPage tbpSeguridad;
		private System.Windows.Forms.TextBox txtMesDeCierre;
		private System.Windows.Forms.TextBox txtDiaDeCierre;
		private System.Windows.Forms.Label lblFechaDeCierre;
		private System.Windows.Forms.CheckBox chkDomiciliadaSN;
		private System.Windows.Forms.ComboBox cmbTipoDeSociedad;
		private System.Windows.Forms.Label lblTipoDeSociedad;
		private System.Windows.Forms.CheckBox chkSinFinesDeLucro;
		private System.Windows.Forms.TextBox txtRLNoNit;
		private System.Windows.Forms.Label lblRLNoNit;
		private System.Windows.Forms.TextBox txtRLNoRif;
		private System.Windows.Forms.Label lblRLNoRif;
		private System.Windows.Forms.TextBox txtRLApellidos;
		private System.Windows.Forms.Label lblRLApellidos;
		private System.Windows.Forms.TextBox txtRLEmail;
		private System.Windows.Forms.TextBox txtRLTelefonos;
		private System.Windows.Forms.TextBox txtRLCiudad;
		private System.Windows.Forms.TextBox txtRLEstado;
		private System.Windows.Forms.TextBox txtRLDireccion;
		private System.Windows.Forms.TextBox txtRLCedulaDeIdentidad;
		private System.Windows.Forms.Label lblRLEmail;
		private System.Windows.Forms.Label lblRLTelefonos;
		private System.Windows.Forms.Label lblRLCiudad;
		private System.Windows.Forms.Label lblRLEstado;
		private System.Windows.Forms.Label lblRLDireccion;
		private System.Windows.Forms.Label lblRLNacionalidad;
		private System.Windows.Forms.Label lblRLCedulaDeIdentidad;
		private System.Windows.Forms.ComboBox cmbRLNacionalidad;
		private System.Windows.Forms.TextBox txtApartamento;
		private System.Windows.Forms.Label lblApartamento;
		private System.Windows.Forms.TextBox txtEdificio;
		private System.Windows.Forms.Label lblEdificio;
		private System.Windows.Forms.TextBox txtCalle;
		private System.Windows.Forms.Label lblCalle;
		private System.Windows.Forms.TextBox txtUrbanizacion;
		private System.Windows.Forms.Label lblUrbanizacion;
		private System.Windows.Forms.TextBox txtEstado;
		private System.Windows.Forms.Label lblEstado;
		private System.Windows.Forms.TextBox txtCiudad;
		private System.Windows.Forms.Label lblCiudad;
		private System.Windows.Forms.TextBox txtParroquia;
		private System.Windows.Forms.Label lblParroquia;
		private System.Windows.Forms.TextBox txtMunicipio;
		private System.Windows.Forms.Label lblMunicipio;
		private System.Windows.Forms.TextBox txtCodigoGeografico;
		private System.Windows.Forms.Label lblCodigoGeografico;
		private System.Windows.Forms.TextBox txtZonaPostal;
		private System.Windows.Forms.Label lblZonaPostal;
		private Label lneActividadEconomicaPpal;
		private TextBox txtOficinaDeRegistro;
		private Label lblOficinaDeRegistro;
		private TextBox txtNumeroDeRegistro;
		private Label lblNumeroDeRegistro;
		private DateTimePicker dtpFechaDeRegistro;
		private Label lblFechaDeRegistro;
		private TextBox txtCodigoCIIU2;
		private Label lblCodigoCIIU2;
		private ComboBox cmbNacionalidad;
		private Label lblNacionalidad;
		private DateTimePicker dtpFechaDeConstitucion;
		private Label lblFechaDeConstitucion;
		private TextBox txtCiudadContribuyente;
		private Label lblCiudadContribuyente;
		private DateTimePicker dtpFechaResolucion;
		private Label lblFechaResolucion;
		private TextBox txtNumeroResolucion;
		private Label lblNumeroResolucion;
		private TextBox txtCapitalFinalEjercicio;
		private Label lblCapitalFinalEjercicio;
		private TextBox txtCapitalInicioEjercicio;
		private Label lblCapitalInicioEjercicio;
		private CheckBox chkBaseFijaSN;
		private CheckBox chkCambioDomicilioUltimamente;
		private TextBox txtEMail;
		private Label lblEMail;
		private TextBox txtFax;
		private Label lblFax;
		private TabPage tbpOtrosDatosPersonaNatural;
		private CheckBox chkRealizaActividadAgricolaSN;
		private CheckBox chkSeparadoDeBienesSN;
		private CheckBox chkDeclaraPorSeparadoSN;
		private CheckBox chkCasadoSN;
		private TextBox txtNumeroDePasaporte;
		private Label lblNumeroDePasaporte;
		private Label lneActividadEconomicaSecundaria;
		private TextBox txtCedulaDeIdentidad;
		private Label lblCedulaDeIdentidad;
		private CheckBox chkResidenteSN;
		private Panel pnlDatosQueAfectanCalculos;
		private ComboBox cmbTipoPorcentaje3;
		private CheckBox chkExentoRarSN;
		private CheckBox chkExentoIaeSN;
		private CheckBox chkExentoIslrSN;
		private TextBox txtPorcentajeTarifa3;
		private Label lblPorcentajeTarifa3;
		private ComboBox cmbTipoDeTarifa;
		private Label lblTipoDeTarifa;
		private Label lneDatosParaCalculos;
		private Label lblUsuariosConAcceso;
		private IGCheckedListBox clbUsuariosConAcceso;
		private Label lblMonedaLocal;
		private TextBox txtCodigoPais;
		private Label lblPais;
		/// <summary>
		/// Designer container; Dispose releases it only when it was created.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Label lneNombrePais;
		private Label lneMonedaLocal;

		#endregion

		#region Constructors
		/// <summary>
		/// Builds the controls, lets the base class wire its field events, then attaches this
		/// form's own handlers. Any exception is shown through LibError instead of being rethrown,
		/// so construction still returns a form even when a step fails.
		/// </summary>
		public frmCompaniaInput()
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				WriteFieldEvents();
				// The fields' own handlers (named after their controls) are attached here.
				txtCodigo.Enter += txtCodigo_Enter; txtCodigo.Validating += txtCodigo_Validating; txtNombre.Validating += txtNombre_Validating;
				txtNumeroDeRIF.Validating += txtNumeroDeRIF_Validating; txtCiudad.Validating += txtCiudad_Validating;
				txtCodigoCIIU.Validating += txtCodigoCIIU_Validating; txtCodigoCIIU2.Validating += txtCodigoCIIU2_Validating;
				txtDiaDeCierre.Validating += txtDiaDeCierre_Validating; txtMesDeCierre.Validating += txtMesDeCierre_Validating;
				txtRLNoNit.Validating += txtRLNoNit_Validating; cmbTipoPorcentaje3.Leave += cmbTipoPorcentaje3_Leave;
				cmbTipoDeTarifa.Validating += cmbTipoDeTarifa_Validating; cmbTipoDeTarifa.SelectedValueChanged += cmbTipoDeTarifa_SelectedValueChanged;
				cmbTipoDePersona.Validating += cmbTipoDePersona_Validating; cmbTipoDeSociedad.Validating += cmbTipoDeSociedad_Validating;
				cmbNacionalidad.Validating += cmbNacionalidad_Validating; cmbRLNacionalidad.Validating += cmbRLNacionalidad_Validating;

				// Checks the designed size against an 800x600 screen; the designer sets the client
				// area to 690x443.
				LibBaseApi.FormSizeIsValidFor800x600ScreenRes(this.Width, this.Height);

			}
			catch (System.Exception e)
			{
				LibError.Show( e );
			}
		}
		#endregion

		#region Destructor
		/// <summary>
		/// Drops the navigator reference and disposes the designer components only on an explicit
		/// dispose; base disposal runs in both cases.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				insCompania = null;
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblCodigo = new System.Windows.Forms.Label();
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.lblNombre = new System.Windows.Forms.Label();
            this.txtNombre = new System.Windows.Forms.TextBox();
            this.lblNumeroDeRIF = new System.Windows.Forms.Label();
            this.txtNumeroDeRIF = new System.Windows.Forms.TextBox();
            this.lblNumeroDeNIT = new System.Windows.Forms.Label();
            this.txtNumeroDeNIT = new System.Windows.Forms.TextBox();
            this.lblTipoDePersona = new System.Windows.Forms.Label();
            this.cmbTipoDePersona = new System.Windows.Forms.ComboBox();
            this.lblDireccion = new System.Windows.Forms.Label();
            this.txtDireccion = new System.Windows.Forms.TextBox();
            this.lblTelefonos = new System.Windows.Forms.Label();
            this.txtTelefonos = new System.Windows.Forms.TextBox();
            this.lblCodigoCIIU = new System.Windows.Forms.Label();
            this.txtCodigoCIIU = new System.Windows.Forms.TextBox();
            this.tbcCompania = new System.Windows.Forms.TabControl();
            this.tbpGeneral = new System.Windows.Forms.TabPage();
            this.pnlDatosQueAfectanCalculos = new System.Windows.Forms.Panel();
            this.lneDatosParaCalculos = new System.Windows.Forms.Label();
            this.cmbTipoPorcentaje3 = new System.Windows.Forms.ComboBox();
            this.chkExentoRarSN = new System.Windows.Forms.CheckBox();
            this.chkExentoIaeSN = new System.Windows.Forms.CheckBox();
            this.chkExentoIslrSN = new System.Windows.Forms.CheckBox();
            this.txtPorcentajeTarifa3 = new System.Windows.Forms.TextBox();
            this.lblPorcentajeTarifa3 = new System.Windows.Forms.Label();
            this.cmbTipoDeTarifa = new System.Windows.Forms.ComboBox();
            this.lblTipoDeTarifa = new System.Windows.Forms.Label();
            this.chkBaseFijaSN = new System.Windows.Forms.CheckBox();
            this.chkCambioDomicilioUltimamente = new System.Windows.Forms.CheckBox();
            this.txtMesDeCierre = new System.Windows.Forms.TextBox();
            this.txtDiaDeCierre = new System.Windows.Forms.TextBox();
            this.lblFechaDeCierre = new System.Windows.Forms.Label();
            this.chkDomiciliadaSN = new System.Windows.Forms.CheckBox();
            this.cmbTipoDeSociedad = new System.Windows.Forms.ComboBox();
            this.lblTipoDeSociedad = new System.Windows.Forms.Label();
            this.chkSinFinesDeLucro = new System.Windows.Forms.CheckBox();
            this.tbpOtrosDatosPersonaNatural = new System.Windows.Forms.TabPage();
            this.chkResidenteSN = new System.Windows.Forms.CheckBox();
            this.txtCedulaDeIdentidad = new System.Windows.Forms.TextBox();
            this.lblCedulaDeIdentidad = new System.Windows.Forms.Label();
            this.chkRealizaActividadAgricolaSN = new System.Windows.Forms.CheckBox();
            this.chkSeparadoDeBienesSN = new System.Windows.Forms.CheckBox();
            this.chkDeclaraPorSeparadoSN = new System.Windows.Forms.CheckBox();
            this.chkCasadoSN = new System.Windows.Forms.CheckBox();
            this.txtNumeroDePasaporte = new System.Windows.Forms.TextBox();
            this.lblNumeroDePasaporte = new System.Windows.Forms.Label();
            this.tbpOtrosDatosGenerales = new System.Windows.Forms.TabPage();
            this.lneActividadEconomicaSecundaria = new System.Windows.Forms.Label();
            this.txtCiudadContribuyente = new System.Windows.Forms.TextBox();
            this.lblCiudadContribuyente = new System.Windows.Forms.Label();
            this.dtpFechaResolucion = new System.Windows.Forms.DateTimePicker();
            this.lblFechaResolucion = new System.Windows.Forms.Label();
            this.txtNumeroResolucion = new System.Windows.Forms.TextBox();
            this.lblNumeroResolucion = new System.Windows.Forms.Label();
            this.txtCapitalFinalEjercicio = new System.Windows.Forms.TextBox();
            this.lblCapitalFinalEjercicio = new System.Windows.Forms.Label();
            this.txtCapitalInicioEjercicio = new System.Windows.Forms.TextBox();
            this.lblCapitalInicioEjercicio = new System.Windows.Forms.Label();
            this.txtOficinaDeRegistro = new System.Windows.Forms.TextBox();
            this.lblOficinaDeRegistro = new System.Windows.Forms.Label();
            this.txtNumeroDeRegistro = new System.Windows.Forms.TextBox();
            this.lblNumeroDeRegistro = new System.Windows.Forms.Label();
            this.dtpFechaDeRegistro = new System.Windows.Forms.DateTimePicker();
            this.lblFechaDeRegistro = new System.Windows.Forms.Label();
            this.txtCodigoCIIU2 = new System.Windows.Forms.TextBox();
            this.lblCodigoCIIU2 = new System.Windows.Forms.Label();
            this.cmbNacionalidad = new System.Windows.Forms.ComboBox();
            this.lblNacionalidad = new System.Windows.Forms.Label();
            this.dtpFechaDeConstitucion = new System.Windows.Forms.DateTimePicker();
            this.lblFechaDeConstitucion = new System.Windows.Forms.Label();
            this.tbpDireccion = new System.Windows.Forms.TabPage();
            this.txtEMail = new System.Windows.Forms.TextBox();
            this.lblEMail = new System.Windows.Forms.Label();
            this.txtFax = new System.Windows.Forms.TextBox();
            this.lblFax = new System.Windows.Forms.Label();
            this.txtZonaPostal = new System.Windows.Forms.TextBox();
            this.lblZonaPostal = new System.Windows.Forms.Label();
            this.txtCodigoGeografico = new System.Windows.Forms.TextBox();
            this.lblCodigoGeografico = new System.Windows.Forms.Label();
            this.txtParroquia = new System.Windows.Forms.TextBox();
            this.lblParroquia = new System.Windows.Forms.Label();
            this.txtMunicipio = new System.Windows.Forms.TextBox();
            this.lblMunicipio = new System.Windows.Forms.Label();
            this.txtEstado = new System.Windows.Forms.TextBox();
            this.lblEstado = new System.Windows.Forms.Label();
            this.txtApartamento = new System.Windows.Forms.TextBox();
            this.lblApartamento = new System.Windows.Forms.Label();
            this.txtEdificio = new System.Windows.Forms.TextBox();
            this.lblEdificio = new System.Windows.Forms.Label();
            this.txtCalle = new System.Windows.Forms.TextBox();
            this.lblCalle = new System.Windows.Forms.Label();
            this.txtUrbanizacion = new System.Windows.Forms.TextBox();
            this.lblUrbanizacion = new System.Windows.Forms.Label();
            this.tbpRepLegal = new System.Windows.Forms.TabPage();
            this.cmbRLNacionalidad = new System.Windows.Forms.ComboBox();
            this.lblRLEmail = new System.Windows.Forms.Label();
            this.lblRLTelefonos = new System.Windows.Forms.Label();
            this.lblRLCiudad = new System.Windows.Forms.Label();
            this.lblRLEstado = new System.Windows.Forms.Label();
            this.lblRLDireccion = new System.Windows.Forms.Label();
            this.lblRLNacionalidad = new System.Windows.Forms.Label();
            this.lblRLCedulaDeIdentidad = new System.Windows.Forms.Label();
            this.txtRLEmail = new System.Windows.Forms.TextBox();
            this.txtRLTelefonos = new System.Windows.Forms.TextBox();
            this.txtRLCiudad = new System.Windows.Forms.TextBox();
            this.txtRLEstado = new System.Windows.Forms.TextBox();
            this.txtRLDireccion = new System.Windows.Forms.TextBox();
            this.txtRLCedulaDeIdentidad = new System.Windows.Forms.TextBox();
            this.txtRLNoNit = new System.Windows.Forms.TextBox();
            this.lblRLNoNit = new System.Windows.Forms.Label();
            this.txtRLNoRif = new System.Windows.Forms.TextBox();
            this.lblRLNoRif = new System.Windows.Forms.Label();
            this.txtRLApellidos = new System.Windows.Forms.TextBox();
            this.lblRLApellidos = new System.Windows.Forms.Label();
            this.tbpSeguridad = new System.Windows.Forms.TabPage();
            this.clbUsuariosConAcceso = new LibCyretra.IGCtrls.IGCheckedListBox();
            this.lblUsuariosConAcceso = new System.Windows.Forms.Label();
            this.txtCiudad = new System.Windows.Forms.TextBox();
            this.lblCiudad = new System.Windows.Forms.Label();
            this.lneActividadEconomicaPpal = new System.Windows.Forms.Label();
            this.txtCodigoPais = new System.Windows.Forms.TextBox();
            this.lblPais = new System.Windows.Forms.Label();
            this.lblMonedaLocal = new System.Windows.Forms.Label();
            this.lneNombrePais = new System.Windows.Forms.Label();
            this.lneMonedaLocal = new System.Windows.Forms.Label();
            this.tbcCompania.SuspendLayout();
            this.tbpGeneral.SuspendLayout();
            this.pnlDatosQueAfectanCalculos.SuspendLayout();
            this.tbpOtrosDatosPersonaNatural.SuspendLayout();
            this.tbpOtrosDatosGenerales.SuspendLayout();
            this.tbpDireccion.SuspendLayout();
            this.tbpRepLegal.SuspendLayout();
            this.tbpSeguridad.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(389, 414);
            this.btnPrevious.TabIndex = 28;
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(493, 414);
            this.btnNext.TabIndex = 29;
            // 
            // btnStore
            // 
            this.btnStore.Location = new System.Drawing.Point(285, 414);
            this.btnStore.TabIndex = 27;
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(597, 414);
            this.btnExit.TabIndex = 30;
            // 
            // txtLastModified
            // 
            this.txtLastModified.Location = new System.Drawing.Point(9, 420);
            this.txtLastModified.TabIndex = 26;
            // 
            // lblLastModified
            // 
            this.lblLastModified.Location = new System.Drawing.Point(9, 406);
            this.lblLastModified.TabIndex = 25;
            // 
            // lblCodigo
            // 
            this.lblCodigo.AutoSize = true;
            this.lblCodigo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCodigo.ForeColor = System.Drawing.Color.Navy;
            this.lblCodigo.Location = new System.Drawing.Point(9, 12);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.Size = new System.Drawing.Size(40, 13);
            this.lblCodigo.TabIndex = 0;
            this.lblCodigo.Text = "Código";
            // 
            // txtCodigo
            // 
            this.txtCodigo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigo.Location = new System.Drawing.Point(122, 8);
            this.txtCodigo.MaxLength = 10;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new System.Drawing.Size(74, 20);
            this.txtCodigo.TabIndex = 1;
            // 
            // lblNombre
            // 
            this.lblNombre.AutoSize = true;
            this.lblNombre.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombre.ForeColor = System.Drawing.Color.Navy;
            this.lblNombre.Location = new System.Drawing.Point(9, 62);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Size = new System.Drawing.Size(70, 13);
            this.lblNombre.TabIndex = 8;
            this.lblNombre.Text = "Razón Social";
            // 
            // txtNombre
            // 
            this.txtNombre.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNombre.Location = new System.Drawing.Point(122, 58);
            this.txtNombre.MaxLength = 50;
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Size = new System.Drawing.Size(565, 20);
            this.txtNombre.TabIndex = 9;
            // 
            // lblNumeroDeRIF
            // 
            this.lblNumeroDeRIF.AutoSize = true;
            this.lblNumeroDeRIF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumeroDeRIF.ForeColor = System.Drawing.Color.Navy;
            this.lblNumeroDeRIF.Location = new System.Drawing.Point(9, 37);
            this.lblNumeroDeRIF.Name = "lblNumeroDeRIF";
            this.lblNumeroDeRIF.Size = new System.Drawing.Size(48, 13);
            this.lblNumeroDeRIF.TabIndex = 4;
            this.lblNumeroDeRIF.Text = "N° R.I.F.";
            // 
            // txtNumeroDeRIF
            // 
            this.txtNumeroDeRIF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNumeroDeRIF.Location = new System.Drawing.Point(122, 33);
            this.txtNumeroDeRIF.MaxLength = 10;
            this.txtNumeroDeRIF.Name = "txtNumeroDeRIF";
            this.txtNumeroDeRIF.Size = new System.Drawing.Size(208, 20);
            this.txtNumeroDeRIF.TabIndex = 5;
            // 
            // lblNumeroDeNIT
            // 
            this.lblNumeroDeNIT.AutoSize = true;
            this.lblNumeroDeNIT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumeroDeNIT.ForeColor = System.Drawing.Color.Navy;
            this.lblNumeroDeNIT.Location = new System.Drawing.Point(408, 37);
            this.lblNumeroDeNIT.Name = "lblNumeroDeNIT";
            this.lblNumeroDeNIT.Size = new System.Drawing.Size(49, 13);
            this.lblNumeroDeNIT.TabIndex = 6;
            this.lblNumeroDeNIT.Text = "N° N.I.T.";
            // 
            // txtNumeroDeNIT
            // 
            this.txtNumeroDeNIT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNumeroDeNIT.Location = new System.Drawing.Point(462, 33);
            this.txtNumeroDeNIT.MaxLength = 10;
            this.txtNumeroDeNIT.Name = "txtNumeroDeNIT";
            this.txtNumeroDeNIT.Size = new System.Drawing.Size(225, 20);
            this.txtNumeroDeNIT.TabIndex = 7;
            // 
            // lblTipoDePersona
            // 
            this.lblTipoDePersona.AutoSize = true;
            this.lblTipoDePersona.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipoDePersona.ForeColor = System.Drawing.Color.Navy;
            this.lblTipoDePersona.Location = new System.Drawing.Point(372, 12);
            this.lblTipoDePersona.Name = "lblTipoDePersona";
            this.lblTipoDePersona.Size = new System.Drawing.Size(85, 13);
            this.lblTipoDePersona.TabIndex = 2;
            this.lblTipoDePersona.Text = "Tipo de Persona";
            // 
            // cmbTipoDePersona
            // 
            this.cmbTipoDePersona.Location = new System.Drawing.Point(462, 8);
            this.cmbTipoDePersona.Name = "cmbTipoDePersona";
            this.cmbTipoDePersona.Size = new System.Drawing.Size(158, 21);
            this.cmbTipoDePersona.TabIndex = 3;
            // 
            // lblDireccion
            // 
            this.lblDireccion.AutoSize = true;
            this.lblDireccion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDireccion.ForeColor = System.Drawing.Color.Navy;
            this.lblDireccion.Location = new System.Drawing.Point(9, 131);
            this.lblDireccion.Name = "lblDireccion";
            this.lblDireccion.Size = new System.Drawing.Size(52, 13);
            this.lblDireccion.TabIndex = 15;
            this.lblDireccion.Text = "Dirección";
            // 
            // txtDireccion
            // 
            this.txtDireccion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDireccion.Location = new System.Drawing.Point(122, 131);
            this.txtDireccion.MaxLength = 120;
            this.txtDireccion.Multiline = true;
            this.txtDireccion.Name = "txtDireccion";
            this.txtDireccion.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDireccion.Size = new System.Drawing.Size(289, 59);
            this.txtDireccion.TabIndex = 16;
            // 
            // lblTelefonos
            // 
            this.lblTelefonos.AutoSize = true;
            this.lblTelefonos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTelefonos.ForeColor = System.Drawing.Color.Navy;
            this.lblTelefonos.Location = new System.Drawing.Point(414, 134);
            this.lblTelefonos.Name = "lblTelefonos";
            this.lblTelefonos.Size = new System.Drawing.Size(54, 13);
            this.lblTelefonos.TabIndex = 17;
            this.lblTelefonos.Text = "Teléfonos";
            // 
            // txtTelefonos
            // 
            this.txtTelefonos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTelefonos.Location = new System.Drawing.Point(474, 131);
            this.txtTelefonos.MaxLength = 20;
            this.txtTelefonos.Name = "txtTelefonos";
            this.txtTelefonos.Size = new System.Drawing.Size(213, 20);
            this.txtTelefonos.TabIndex = 18;
            // 
            // lblCodigoCIIU
            // 
            this.lblCodigoCIIU.AutoSize = true;
            this.lblCodigoCIIU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCodigoCIIU.ForeColor = System.Drawing.Color.Navy;
            this.lblCodigoCIIU.Location = new System.Drawing.Point(11, 196);
            this.lblCodigoCIIU.Name = "lblCodigoCIIU";
            this.lblCodigoCIIU.Size = new System.Drawing.Size(76, 13);
            this.lblCodigoCIIU.TabIndex = 21;
            this.lblCodigoCIIU.Text = "Código C.I.I.U.";
            // 
            // txtCodigoCIIU
            // 
            this.txtCodigoCIIU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigoCIIU.Location = new System.Drawing.Point(122, 195);
            this.txtCodigoCIIU.MaxLength = 6;
            this.txtCodigoCIIU.Name = "txtCodigoCIIU";
            this.txtCodigoCIIU.Size = new System.Drawing.Size(88, 20);
            this.txtCodigoCIIU.TabIndex = 22;
            // 
            // tbcCompania
            // 
            this.tbcCompania.Controls.Add(this.tbpGeneral);
            this.tbcCompania.Controls.Add(this.tbpOtrosDatosPersonaNatural);
            this.tbcCompania.Controls.Add(this.tbpOtrosDatosGenerales);
            this.tbcCompania.Controls.Add(this.tbpDireccion);
            this.tbcCompania.Controls.Add(this.tbpRepLegal);
            this.tbcCompania.Controls.Add(this.tbpSeguridad);
            this.tbcCompania.Location = new System.Drawing.Point(8, 218);
            this.tbcCompania.Name = "tbcCompania";
            this.tbcCompania.SelectedIndex = 0;
            this.tbcCompania.Size = new System.Drawing.Size(677, 180);
            this.tbcCompania.TabIndex = 24;
            // 
            // tbpGeneral
            // 
            this.tbpGeneral.Controls.Add(this.pnlDatosQueAfectanCalculos);
            this.tbpGeneral.Controls.Add(this.chkBaseFijaSN);
            this.tbpGeneral.Controls.Add(this.chkCambioDomicilioUltimamente);
            this.tbpGeneral.Controls.Add(this.txtMesDeCierre);
            this.tbpGeneral.Controls.Add(this.txtDiaDeCierre);
            this.tbpGeneral.Controls.Add(this.lblFechaDeCierre);
            this.tbpGeneral.Controls.Add(this.chkDomiciliadaSN);
            this.tbpGeneral.Controls.Add(this.cmbTipoDeSociedad);
            this.tbpGeneral.Controls.Add(this.lblTipoDeSociedad);
            this.tbpGeneral.Controls.Add(this.chkSinFinesDeLucro);
            this.tbpGeneral.Location = new System.Drawing.Point(4, 22);
            this.tbpGeneral.Name = "tbpGeneral";
            this.tbpGeneral.Size = new System.Drawing.Size(669, 154);
            this.tbpGeneral.TabIndex = 0;
            this.tbpGeneral.Text = "General";
            // 
            // pnlDatosQueAfectanCalculos
            // 
            this.pnlDatosQueAfectanCalculos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDatosQueAfectanCalculos.Controls.Add(this.lneDatosParaCalculos);
            this.pnlDatosQueAfectanCalculos.Controls.Add(this.cmbTipoPorcentaje3);
            this.pnlDatosQueAfectanCalculos.Controls.Add(this.chkExentoRarSN);
            this.pnlDatosQueAfectanCalculos.Controls.Add(this.chkExentoIaeSN);
            this.pnlDatosQueAfectanCalculos.Controls.Add(this.chkExentoIslrSN);
            this.pnlDatosQueAfectanCalculos.Controls.Add(this.txtPorcentajeTarifa3);
            this.pnlDatosQueAfectanCalculos.Controls.Add(this.lblPorcentajeTarifa3);
            this.pnlDatosQueAfectanCalculos.Controls.Add(this.cmbTipoDeTarifa);
            this.pnlDatosQueAfectanCalculos.Controls.Add(this.lblTipoDeTarifa);
            this.pnlDatosQueAfectanCalculos.Location = new System.Drawing.Point(364, 8);
            this.pnlDatosQueAfectanCalculos.Name = "pnlDatosQueAfectanCalculos";
            this.pnlDatosQueAfectanCalculos.Size = new System.Drawing.Size(302, 136);
            this.pnlDatosQueAfectanCalculos.TabIndex = 9;
            // 
            // lneDatosParaCalculos
            // 
            this.lneDatosParaCalculos.AutoSize = true;
            this.lneDatosParaCalculos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lneDatosParaCalculos.ForeColor = System.Drawing.Color.Maroon;
            this.lneDatosParaCalculos.Location = new System.Drawing.Point(3, 3);
            this.lneDatosParaCalculos.Name = "lneDatosParaCalculos";
            this.lneDatosParaCalculos.Size = new System.Drawing.Size(183, 13);
            this.lneDatosParaCalculos.TabIndex = 24;
            this.lneDatosParaCalculos.Text = "Datos para cálculos de Planilla";
            // 
            // cmbTipoPorcentaje3
            // 
            this.cmbTipoPorcentaje3.Location = new System.Drawing.Point(112, 47);
            this.cmbTipoPorcentaje3.Name = "cmbTipoPorcentaje3";
            this.cmbTipoPorcentaje3.Size = new System.Drawing.Size(80, 21);
            this.cmbTipoPorcentaje3.TabIndex = 19;
            this.cmbTipoPorcentaje3.Text = "cmbTipoPorcentaje3";
            // 
            // chkExentoRarSN
            // 
            this.chkExentoRarSN.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkExentoRarSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkExentoRarSN.ForeColor = System.Drawing.Color.Navy;
            this.chkExentoRarSN.Location = new System.Drawing.Point(3, 113);
            this.chkExentoRarSN.Name = "chkExentoRarSN";
            this.chkExentoRarSN.Size = new System.Drawing.Size(124, 20);
            this.chkExentoRarSN.TabIndex = 23;
            this.chkExentoRarSN.Text = "Exento de R.A.R.";
            // 
            // chkExentoIaeSN
            // 
            this.chkExentoIaeSN.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkExentoIaeSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkExentoIaeSN.ForeColor = System.Drawing.Color.Navy;
            this.chkExentoIaeSN.Location = new System.Drawing.Point(3, 93);
            this.chkExentoIaeSN.Name = "chkExentoIaeSN";
            this.chkExentoIaeSN.Size = new System.Drawing.Size(124, 20);
            this.chkExentoIaeSN.TabIndex = 22;
            this.chkExentoIaeSN.Text = "Exento de I.A.E.";
            // 
            // chkExentoIslrSN
            // 
            this.chkExentoIslrSN.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkExentoIslrSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkExentoIslrSN.ForeColor = System.Drawing.Color.Navy;
            this.chkExentoIslrSN.Location = new System.Drawing.Point(3, 73);
            this.chkExentoIslrSN.Name = "chkExentoIslrSN";
            this.chkExentoIslrSN.Size = new System.Drawing.Size(124, 20);
            this.chkExentoIslrSN.TabIndex = 21;
            this.chkExentoIslrSN.Text = "Exento de I.S.L.R.";
            // 
            // txtPorcentajeTarifa3
            // 
            this.txtPorcentajeTarifa3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPorcentajeTarifa3.Location = new System.Drawing.Point(224, 47);
            this.txtPorcentajeTarifa3.MaxLength = 20;
            this.txtPorcentajeTarifa3.Name = "txtPorcentajeTarifa3";
            this.txtPorcentajeTarifa3.Size = new System.Drawing.Size(72, 20);
            this.txtPorcentajeTarifa3.TabIndex = 20;
            this.txtPorcentajeTarifa3.TabStop = false;
            this.txtPorcentajeTarifa3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPorcentajeTarifa3.Visible = false;
            // 
            // lblPorcentajeTarifa3
            // 
            this.lblPorcentajeTarifa3.AutoSize = true;
            this.lblPorcentajeTarifa3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPorcentajeTarifa3.ForeColor = System.Drawing.Color.Navy;
            this.lblPorcentajeTarifa3.Location = new System.Drawing.Point(3, 51);
            this.lblPorcentajeTarifa3.Name = "lblPorcentajeTarifa3";
            this.lblPorcentajeTarifa3.Size = new System.Drawing.Size(54, 13);
            this.lblPorcentajeTarifa3.TabIndex = 18;
            this.lblPorcentajeTarifa3.Text = "% Tarifa 3";
            // 
            // cmbTipoDeTarifa
            // 
            this.cmbTipoDeTarifa.Location = new System.Drawing.Point(112, 22);
            this.cmbTipoDeTarifa.Name = "cmbTipoDeTarifa";
            this.cmbTipoDeTarifa.Size = new System.Drawing.Size(184, 21);
            this.cmbTipoDeTarifa.TabIndex = 17;
            // 
            // lblTipoDeTarifa
            // 
            this.lblTipoDeTarifa.ForeColor = System.Drawing.Color.Navy;
            this.lblTipoDeTarifa.Location = new System.Drawing.Point(3, 23);
            this.lblTipoDeTarifa.Name = "lblTipoDeTarifa";
            this.lblTipoDeTarifa.Size = new System.Drawing.Size(100, 18);
            this.lblTipoDeTarifa.TabIndex = 16;
            this.lblTipoDeTarifa.Text = "Tipo de Tarifa";
            // 
            // chkBaseFijaSN
            // 
            this.chkBaseFijaSN.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkBaseFijaSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBaseFijaSN.ForeColor = System.Drawing.Color.Navy;
            this.chkBaseFijaSN.Location = new System.Drawing.Point(5, 91);
            this.chkBaseFijaSN.Name = "chkBaseFijaSN";
            this.chkBaseFijaSN.Size = new System.Drawing.Size(185, 32);
            this.chkBaseFijaSN.TabIndex = 5;
            this.chkBaseFijaSN.Text = "Base fija o establecimiento permanente en Venezuela?";
            // 
            // chkCambioDomicilioUltimamente
            // 
            this.chkCambioDomicilioUltimamente.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkCambioDomicilioUltimamente.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCambioDomicilioUltimamente.ForeColor = System.Drawing.Color.Navy;
            this.chkCambioDomicilioUltimamente.Location = new System.Drawing.Point(5, 71);
            this.chkCambioDomicilioUltimamente.Name = "chkCambioDomicilioUltimamente";
            this.chkCambioDomicilioUltimamente.Size = new System.Drawing.Size(185, 20);
            this.chkCambioDomicilioUltimamente.TabIndex = 4;
            this.chkCambioDomicilioUltimamente.Text = "Cambió domicilio últimamente";
            // 
            // txtMesDeCierre
            // 
            this.txtMesDeCierre.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMesDeCierre.Location = new System.Drawing.Point(215, 123);
            this.txtMesDeCierre.MaxLength = 2;
            this.txtMesDeCierre.Name = "txtMesDeCierre";
            this.txtMesDeCierre.Size = new System.Drawing.Size(32, 20);
            this.txtMesDeCierre.TabIndex = 8;
            this.txtMesDeCierre.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtDiaDeCierre
            // 
            this.txtDiaDeCierre.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDiaDeCierre.Location = new System.Drawing.Point(175, 123);
            this.txtDiaDeCierre.MaxLength = 2;
            this.txtDiaDeCierre.Name = "txtDiaDeCierre";
            this.txtDiaDeCierre.Size = new System.Drawing.Size(32, 20);
            this.txtDiaDeCierre.TabIndex = 7;
            this.txtDiaDeCierre.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblFechaDeCierre
            // 
            this.lblFechaDeCierre.AutoSize = true;
            this.lblFechaDeCierre.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaDeCierre.ForeColor = System.Drawing.Color.Navy;
            this.lblFechaDeCierre.Location = new System.Drawing.Point(5, 127);
            this.lblFechaDeCierre.Name = "lblFechaDeCierre";
            this.lblFechaDeCierre.Size = new System.Drawing.Size(124, 13);
            this.lblFechaDeCierre.TabIndex = 6;
            this.lblFechaDeCierre.Text = "Fecha de Cierre (dd/mm)";
            // 
            // chkDomiciliadaSN
            // 
            this.chkDomiciliadaSN.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDomiciliadaSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDomiciliadaSN.ForeColor = System.Drawing.Color.Navy;
            this.chkDomiciliadaSN.Location = new System.Drawing.Point(5, 51);
            this.chkDomiciliadaSN.Name = "chkDomiciliadaSN";
            this.chkDomiciliadaSN.Size = new System.Drawing.Size(185, 20);
            this.chkDomiciliadaSN.TabIndex = 3;
            this.chkDomiciliadaSN.Text = "Domiciliada (S/N)";
            // 
            // cmbTipoDeSociedad
            // 
            this.cmbTipoDeSociedad.Location = new System.Drawing.Point(175, 8);
            this.cmbTipoDeSociedad.Name = "cmbTipoDeSociedad";
            this.cmbTipoDeSociedad.Size = new System.Drawing.Size(184, 21);
            this.cmbTipoDeSociedad.TabIndex = 1;
            // 
            // lblTipoDeSociedad
            // 
            this.lblTipoDeSociedad.AutoSize = true;
            this.lblTipoDeSociedad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipoDeSociedad.ForeColor = System.Drawing.Color.Navy;
            this.lblTipoDeSociedad.Location = new System.Drawing.Point(5, 8);
            this.lblTipoDeSociedad.Name = "lblTipoDeSociedad";
            this.lblTipoDeSociedad.Size = new System.Drawing.Size(91, 13);
            this.lblTipoDeSociedad.TabIndex = 0;
            this.lblTipoDeSociedad.Text = "Tipo de Sociedad";
            // 
            // chkSinFinesDeLucro
            // 
            this.chkSinFinesDeLucro.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkSinFinesDeLucro.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSinFinesDeLucro.ForeColor = System.Drawing.Color.Navy;
            this.chkSinFinesDeLucro.Location = new System.Drawing.Point(5, 31);
            this.chkSinFinesDeLucro.Name = "chkSinFinesDeLucro";
            this.chkSinFinesDeLucro.Size = new System.Drawing.Size(185, 20);
            this.chkSinFinesDeLucro.TabIndex = 2;
            this.chkSinFinesDeLucro.Text = "Sin fines de lucro";
            // 
            // tbpOtrosDatosPersonaNatural
            // 
            this.tbpOtrosDatosPersonaNatural.Controls.Add(this.chkResidenteSN);
            this.tbpOtrosDatosPersonaNatural.Controls.Add(this.txtCedulaDeIdentidad);
            this.tbpOtrosDatosPersonaNatural.Controls.Add(this.lblCedulaDeIdentidad);
            this.tbpOtrosDatosPersonaNatural.Controls.Add(this.chkRealizaActividadAgricolaSN);
            this.tbpOtrosDatosPersonaNatural.Controls.Add(this.chkSeparadoDeBienesSN);
            this.tbpOtrosDatosPersonaNatural.Controls.Add(this.chkDeclaraPorSeparadoSN);
            this.tbpOtrosDatosPersonaNatural.Controls.Add(this.chkCasadoSN);
            this.tbpOtrosDatosPersonaNatural.Controls.Add(this.txtNumeroDePasaporte);
            this.tbpOtrosDatosPersonaNatural.Controls.Add(this.lblNumeroDePasaporte);
            this.tbpOtrosDatosPersonaNatural.Location = new System.Drawing.Point(4, 22);
            this.tbpOtrosDatosPersonaNatural.Name = "tbpOtrosDatosPersonaNatural";
            this.tbpOtrosDatosPersonaNatural.Size = new System.Drawing.Size(669, 154);
            this.tbpOtrosDatosPersonaNatural.TabIndex = 5;
            this.tbpOtrosDatosPersonaNatural.Text = "Otros Datos Persona Natural";
            // 
            // chkResidenteSN
            // 
            this.chkResidenteSN.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkResidenteSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkResidenteSN.ForeColor = System.Drawing.Color.Navy;
            this.chkResidenteSN.Location = new System.Drawing.Point(8, 27);
            this.chkResidenteSN.Name = "chkResidenteSN";
            this.chkResidenteSN.Size = new System.Drawing.Size(144, 20);
            this.chkResidenteSN.TabIndex = 2;
            this.chkResidenteSN.Text = "Residente?";
            // 
            // txtCedulaDeIdentidad
            // 
            this.txtCedulaDeIdentidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCedulaDeIdentidad.Location = new System.Drawing.Point(137, 7);
            this.txtCedulaDeIdentidad.MaxLength = 10;
            this.txtCedulaDeIdentidad.Name = "txtCedulaDeIdentidad";
            this.txtCedulaDeIdentidad.Size = new System.Drawing.Size(88, 20);
            this.txtCedulaDeIdentidad.TabIndex = 1;
            // 
            // lblCedulaDeIdentidad
            // 
            this.lblCedulaDeIdentidad.AutoSize = true;
            this.lblCedulaDeIdentidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCedulaDeIdentidad.ForeColor = System.Drawing.Color.Navy;
            this.lblCedulaDeIdentidad.Location = new System.Drawing.Point(8, 11);
            this.lblCedulaDeIdentidad.Name = "lblCedulaDeIdentidad";
            this.lblCedulaDeIdentidad.Size = new System.Drawing.Size(102, 13);
            this.lblCedulaDeIdentidad.TabIndex = 0;
            this.lblCedulaDeIdentidad.Text = "Cédula de Identidad";
            // 
            // chkRealizaActividadAgricolaSN
            // 
            this.chkRealizaActividadAgricolaSN.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkRealizaActividadAgricolaSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRealizaActividadAgricolaSN.ForeColor = System.Drawing.Color.Navy;
            this.chkRealizaActividadAgricolaSN.Location = new System.Drawing.Point(361, 29);
            this.chkRealizaActividadAgricolaSN.Name = "chkRealizaActividadAgricolaSN";
            this.chkRealizaActividadAgricolaSN.Size = new System.Drawing.Size(195, 20);
            this.chkRealizaActividadAgricolaSN.TabIndex = 8;
            this.chkRealizaActividadAgricolaSN.Text = "Realiza Actividades Agrícolas?";
            // 
            // chkSeparadoDeBienesSN
            // 
            this.chkSeparadoDeBienesSN.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkSeparadoDeBienesSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSeparadoDeBienesSN.ForeColor = System.Drawing.Color.Navy;
            this.chkSeparadoDeBienesSN.Location = new System.Drawing.Point(361, 7);
            this.chkSeparadoDeBienesSN.Name = "chkSeparadoDeBienesSN";
            this.chkSeparadoDeBienesSN.Size = new System.Drawing.Size(195, 20);
            this.chkSeparadoDeBienesSN.TabIndex = 7;
            this.chkSeparadoDeBienesSN.Text = "Separado de Bienes?";
            // 
            // chkDeclaraPorSeparadoSN
            // 
            this.chkDeclaraPorSeparadoSN.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDeclaraPorSeparadoSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDeclaraPorSeparadoSN.ForeColor = System.Drawing.Color.Navy;
            this.chkDeclaraPorSeparadoSN.Location = new System.Drawing.Point(8, 87);
            this.chkDeclaraPorSeparadoSN.Name = "chkDeclaraPorSeparadoSN";
            this.chkDeclaraPorSeparadoSN.Size = new System.Drawing.Size(144, 20);
            this.chkDeclaraPorSeparadoSN.TabIndex = 6;
            this.chkDeclaraPorSeparadoSN.Text = "Declara por Separado?";
            // 
            // chkCasadoSN
            // 
            this.chkCasadoSN.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkCasadoSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCasadoSN.ForeColor = System.Drawing.Color.Navy;
            this.chkCasadoSN.Location = new System.Drawing.Point(8, 67);
            this.chkCasadoSN.Name = "chkCasadoSN";
            this.chkCasadoSN.Size = new System.Drawing.Size(144, 20);
            this.chkCasadoSN.TabIndex = 5;
            this.chkCasadoSN.Text = "Casado?";
            // 
            // txtNumeroDePasaporte
            // 
            this.txtNumeroDePasaporte.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNumeroDePasaporte.Location = new System.Drawing.Point(137, 47);
            this.txtNumeroDePasaporte.MaxLength = 10;
            this.txtNumeroDePasaporte.Name = "txtNumeroDePasaporte";
            this.txtNumeroDePasaporte.Size = new System.Drawing.Size(184, 20);
            this.txtNumeroDePasaporte.TabIndex = 4;
            // 
            // lblNumeroDePasaporte
            // 
            this.lblNumeroDePasaporte.AutoSize = true;
            this.lblNumeroDePasaporte.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumeroDePasaporte.ForeColor = System.Drawing.Color.Navy;
            this.lblNumeroDePasaporte.Location = new System.Drawing.Point(8, 51);
            this.lblNumeroDePasaporte.Name = "lblNumeroDePasaporte";
            this.lblNumeroDePasaporte.Size = new System.Drawing.Size(110, 13);
            this.lblNumeroDePasaporte.TabIndex = 3;
            this.lblNumeroDePasaporte.Text = "Número de Pasaporte";
            // 
            // tbpOtrosDatosGenerales
            // 
            this.tbpOtrosDatosGenerales.Controls.Add(this.lneActividadEconomicaSecundaria);
            this.tbpOtrosDatosGenerales.Controls.Add(this.txtCiudadContribuyente);
            this.tbpOtrosDatosGenerales.Controls.Add(this.lblCiudadContribuyente);
            this.tbpOtrosDatosGenerales.Controls.Add(this.dtpFechaResolucion);
            this.tbpOtrosDatosGenerales.Controls.Add(this.lblFechaResolucion);
            this.tbpOtrosDatosGenerales.Controls.Add(this.txtNumeroResolucion);
            this.tbpOtrosDatosGenerales.Controls.Add(this.lblNumeroResolucion);
            this.tbpOtrosDatosGenerales.Controls.Add(this.txtCapitalFinalEjercicio);
            this.tbpOtrosDatosGenerales.Controls.Add(this.lblCapitalFinalEjercicio);
            this.tbpOtrosDatosGenerales.Controls.Add(this.txtCapitalInicioEjercicio);
            this.tbpOtrosDatosGenerales.Controls.Add(this.lblCapitalInicioEjercicio);
            this.tbpOtrosDatosGenerales.Controls.Add(this.txtOficinaDeRegistro);
            this.tbpOtrosDatosGenerales.Controls.Add(this.lblOficinaDeRegistro);
            this.tbpOtrosDatosGenerales.Controls.Add(this.txtNumeroDeRegistro);
            this.tbpOtrosDatosGenerales.Controls.Add(this.lblNumeroDeRegistro);
            this.tbpOtrosDatosGenerales.Controls.Add(this.dtpFechaDeRegistro);
            this.tbpOtrosDatosGenerales.Controls.Add(this.lblFechaDeRegistro);
            this.tbpOtrosDatosGenerales.Controls.Add(this.txtCodigoCIIU2);
            this.tbpOtrosDatosGenerales.Controls.Add(this.lblCodigoCIIU2);
            this.tbpOtrosDatosGenerales.Controls.Add(this.cmbNacionalidad);
            this.tbpOtrosDatosGenerales.Controls.Add(this.lblNacionalidad);
            this.tbpOtrosDatosGenerales.Controls.Add(this.dtpFechaDeConstitucion);
            this.tbpOtrosDatosGenerales.Controls.Add(this.lblFechaDeConstitucion);
            this.tbpOtrosDatosGenerales.Location = new System.Drawing.Point(4, 22);
            this.tbpOtrosDatosGenerales.Name = "tbpOtrosDatosGenerales";
            this.tbpOtrosDatosGenerales.Size = new System.Drawing.Size(669, 154);
            this.tbpOtrosDatosGenerales.TabIndex = 1;
            this.tbpOtrosDatosGenerales.Text = "Otros Datos Generales";
            // 
            // lneActividadEconomicaSecundaria
            // 
            this.lneActividadEconomicaSecundaria.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(235)))), ((int)(((byte)(237)))));
            this.lneActividadEconomicaSecundaria.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lneActividadEconomicaSecundaria.ForeColor = System.Drawing.Color.DimGray;
            this.lneActividadEconomicaSecundaria.Location = new System.Drawing.Point(245, 56);
            this.lneActividadEconomicaSecundaria.Name = "lneActividadEconomicaSecundaria";
            this.lneActividadEconomicaSecundaria.Size = new System.Drawing.Size(418, 20);
            this.lneActividadEconomicaSecundaria.TabIndex = 6;
            this.lneActividadEconomicaSecundaria.Text = "lneActividadEconomicaSecundaria";
            this.lneActividadEconomicaSecundaria.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCiudadContribuyente
            // 
            this.txtCiudadContribuyente.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCiudadContribuyente.Location = new System.Drawing.Point(503, 130);
            this.txtCiudadContribuyente.MaxLength = 30;
            this.txtCiudadContribuyente.Name = "txtCiudadContribuyente";
            this.txtCiudadContribuyente.Size = new System.Drawing.Size(160, 20);
            this.txtCiudadContribuyente.TabIndex = 22;
            // 
            // lblCiudadContribuyente
            // 
            this.lblCiudadContribuyente.AutoSize = true;
            this.lblCiudadContribuyente.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCiudadContribuyente.ForeColor = System.Drawing.Color.Navy;
            this.lblCiudadContribuyente.Location = new System.Drawing.Point(375, 132);
            this.lblCiudadContribuyente.Name = "lblCiudadContribuyente";
            this.lblCiudadContribuyente.Size = new System.Drawing.Size(125, 13);
            this.lblCiudadContribuyente.TabIndex = 21;
            this.lblCiudadContribuyente.Text = "Ciudad del Contribuyente";
            // 
            // dtpFechaResolucion
            // 
            this.dtpFechaResolucion.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFechaResolucion.CustomFormat = "dd/MM/yyyy";
            this.dtpFechaResolucion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFechaResolucion.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFechaResolucion.Location = new System.Drawing.Point(503, 107);
            this.dtpFechaResolucion.Name = "dtpFechaResolucion";
            this.dtpFechaResolucion.Size = new System.Drawing.Size(112, 20);
            this.dtpFechaResolucion.TabIndex = 20;
            // 
            // lblFechaResolucion
            // 
            this.lblFechaResolucion.AutoSize = true;
            this.lblFechaResolucion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaResolucion.ForeColor = System.Drawing.Color.Navy;
            this.lblFechaResolucion.Location = new System.Drawing.Point(375, 109);
            this.lblFechaResolucion.Name = "lblFechaResolucion";
            this.lblFechaResolucion.Size = new System.Drawing.Size(108, 13);
            this.lblFechaResolucion.TabIndex = 19;
            this.lblFechaResolucion.Text = "Fecha de Resolución";
            // 
            // txtNumeroResolucion
            // 
            this.txtNumeroResolucion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNumeroResolucion.Location = new System.Drawing.Point(503, 84);
            this.txtNumeroResolucion.MaxLength = 25;
            this.txtNumeroResolucion.Name = "txtNumeroResolucion";
            this.txtNumeroResolucion.Size = new System.Drawing.Size(160, 20);
            this.txtNumeroResolucion.TabIndex = 18;
            // 
            // lblNumeroResolucion
            // 
            this.lblNumeroResolucion.AutoSize = true;
            this.lblNumeroResolucion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumeroResolucion.ForeColor = System.Drawing.Color.Navy;
            this.lblNumeroResolucion.Location = new System.Drawing.Point(375, 86);
            this.lblNumeroResolucion.Name = "lblNumeroResolucion";
            this.lblNumeroResolucion.Size = new System.Drawing.Size(75, 13);
            this.lblNumeroResolucion.TabIndex = 17;
            this.lblNumeroResolucion.Text = "Nº Resolución";
            // 
            // txtCapitalFinalEjercicio
            // 
            this.txtCapitalFinalEjercicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCapitalFinalEjercicio.Location = new System.Drawing.Point(503, 31);
            this.txtCapitalFinalEjercicio.MaxLength = 20;
            this.txtCapitalFinalEjercicio.Name = "txtCapitalFinalEjercicio";
            this.txtCapitalFinalEjercicio.Size = new System.Drawing.Size(160, 20);
            this.txtCapitalFinalEjercicio.TabIndex = 16;
            this.txtCapitalFinalEjercicio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblCapitalFinalEjercicio
            // 
            this.lblCapitalFinalEjercicio.AutoSize = true;
            this.lblCapitalFinalEjercicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCapitalFinalEjercicio.ForeColor = System.Drawing.Color.Navy;
            this.lblCapitalFinalEjercicio.Location = new System.Drawing.Point(375, 33);
            this.lblCapitalFinalEjercicio.Name = "lblCapitalFinalEjercicio";
            this.lblCapitalFinalEjercicio.Size = new System.Drawing.Size(118, 13);
            this.lblCapitalFinalEjercicio.TabIndex = 15;
            this.lblCapitalFinalEjercicio.Text = "Capital al Final Ejercicio";
            // 
            // txtCapitalInicioEjercicio
            // 
            this.txtCapitalInicioEjercicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCapitalInicioEjercicio.Location = new System.Drawing.Point(503, 8);
            this.txtCapitalInicioEjercicio.MaxLength = 20;
            this.txtCapitalInicioEjercicio.Name = "txtCapitalInicioEjercicio";
            this.txtCapitalInicioEjercicio.Size = new System.Drawing.Size(160, 20);
            this.txtCapitalInicioEjercicio.TabIndex = 14;
            this.txtCapitalInicioEjercicio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblCapitalInicioEjercicio
            // 
            this.lblCapitalInicioEjercicio.AutoSize = true;
            this.lblCapitalInicioEjercicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCapitalInicioEjercicio.ForeColor = System.Drawing.Color.Navy;
            this.lblCapitalInicioEjercicio.Location = new System.Drawing.Point(375, 10);
            this.lblCapitalInicioEjercicio.Name = "lblCapitalInicioEjercicio";
            this.lblCapitalInicioEjercicio.Size = new System.Drawing.Size(110, 13);
            this.lblCapitalInicioEjercicio.TabIndex = 13;
            this.lblCapitalInicioEjercicio.Text = "Capital Inicio Ejercicio";
            // 
            // txtOficinaDeRegistro
            // 
            this.txtOficinaDeRegistro.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOficinaDeRegistro.Location = new System.Drawing.Point(152, 130);
            this.txtOficinaDeRegistro.MaxLength = 25;
            this.txtOficinaDeRegistro.Name = "txtOficinaDeRegistro";
            this.txtOficinaDeRegistro.Size = new System.Drawing.Size(184, 20);
            this.txtOficinaDeRegistro.TabIndex = 12;
            // 
            // lblOficinaDeRegistro
            // 
            this.lblOficinaDeRegistro.AutoSize = true;
            this.lblOficinaDeRegistro.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOficinaDeRegistro.ForeColor = System.Drawing.Color.Navy;
            this.lblOficinaDeRegistro.Location = new System.Drawing.Point(8, 132);
            this.lblOficinaDeRegistro.Name = "lblOficinaDeRegistro";
            this.lblOficinaDeRegistro.Size = new System.Drawing.Size(97, 13);
            this.lblOficinaDeRegistro.TabIndex = 11;
            this.lblOficinaDeRegistro.Text = "Oficina de Registro";
            // 
            // txtNumeroDeRegistro
            // 
            this.txtNumeroDeRegistro.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNumeroDeRegistro.Location = new System.Drawing.Point(152, 107);
            this.txtNumeroDeRegistro.MaxLength = 25;
            this.txtNumeroDeRegistro.Name = "txtNumeroDeRegistro";
            this.txtNumeroDeRegistro.Size = new System.Drawing.Size(184, 20);
            this.txtNumeroDeRegistro.TabIndex = 10;
            // 
            // lblNumeroDeRegistro
            // 
            this.lblNumeroDeRegistro.AutoSize = true;
            this.lblNumeroDeRegistro.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumeroDeRegistro.ForeColor = System.Drawing.Color.Navy;
            this.lblNumeroDeRegistro.Location = new System.Drawing.Point(8, 109);
            this.lblNumeroDeRegistro.Name = "lblNumeroDeRegistro";
            this.lblNumeroDeRegistro.Size = new System.Drawing.Size(101, 13);
            this.lblNumeroDeRegistro.TabIndex = 9;
            this.lblNumeroDeRegistro.Text = "Número de Registro";
            // 
            // dtpFechaDeRegistro
            // 
            this.dtpFechaDeRegistro.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFechaDeRegistro.CustomFormat = "dd/MM/yyyy";
            this.dtpFechaDeRegistro.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFechaDeRegistro.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFechaDeRegistro.Location = new System.Drawing.Point(152, 84);
            this.dtpFechaDeRegistro.Name = "dtpFechaDeRegistro";
            this.dtpFechaDeRegistro.Size = new System.Drawing.Size(112, 20);
            this.dtpFechaDeRegistro.TabIndex = 8;
            // 
            // lblFechaDeRegistro
            // 
            this.lblFechaDeRegistro.AutoSize = true;
            this.lblFechaDeRegistro.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaDeRegistro.ForeColor = System.Drawing.Color.Navy;
            this.lblFechaDeRegistro.Location = new System.Drawing.Point(8, 86);
            this.lblFechaDeRegistro.Name = "lblFechaDeRegistro";
            this.lblFechaDeRegistro.Size = new System.Drawing.Size(94, 13);
            this.lblFechaDeRegistro.TabIndex = 7;
            this.lblFechaDeRegistro.Text = "Fecha de Registro";
            // 
            // txtCodigoCIIU2
            // 
            this.txtCodigoCIIU2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigoCIIU2.Location = new System.Drawing.Point(152, 55);
            this.txtCodigoCIIU2.MaxLength = 6;
            this.txtCodigoCIIU2.Name = "txtCodigoCIIU2";
            this.txtCodigoCIIU2.Size = new System.Drawing.Size(88, 20);
            this.txtCodigoCIIU2.TabIndex = 5;
            // 
            // lblCodigoCIIU2
            // 
            this.lblCodigoCIIU2.AutoSize = true;
            this.lblCodigoCIIU2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCodigoCIIU2.ForeColor = System.Drawing.Color.Navy;
            this.lblCodigoCIIU2.Location = new System.Drawing.Point(8, 57);
            this.lblCodigoCIIU2.Name = "lblCodigoCIIU2";
            this.lblCodigoCIIU2.Size = new System.Drawing.Size(144, 13);
            this.lblCodigoCIIU2.TabIndex = 4;
            this.lblCodigoCIIU2.Text = "Código Actividad Secundaria";
            // 
            // cmbNacionalidad
            // 
            this.cmbNacionalidad.Location = new System.Drawing.Point(152, 31);
            this.cmbNacionalidad.Name = "cmbNacionalidad";
            this.cmbNacionalidad.Size = new System.Drawing.Size(112, 21);
            this.cmbNacionalidad.TabIndex = 3;
            // 
            // lblNacionalidad
            // 
            this.lblNacionalidad.AutoSize = true;
            this.lblNacionalidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNacionalidad.ForeColor = System.Drawing.Color.Navy;
            this.lblNacionalidad.Location = new System.Drawing.Point(8, 33);
            this.lblNacionalidad.Name = "lblNacionalidad";
            this.lblNacionalidad.Size = new System.Drawing.Size(137, 13);
            this.lblNacionalidad.TabIndex = 2;
            this.lblNacionalidad.Text = "Nacionalidad Contribuyente";
            // 
            // dtpFechaDeConstitucion
            // 
            this.dtpFechaDeConstitucion.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFechaDeConstitucion.CustomFormat = "dd/MM/yyyy";
            this.dtpFechaDeConstitucion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFechaDeConstitucion.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFechaDeConstitucion.Location = new System.Drawing.Point(152, 8);
            this.dtpFechaDeConstitucion.Name = "dtpFechaDeConstitucion";
            this.dtpFechaDeConstitucion.Size = new System.Drawing.Size(112, 20);
            this.dtpFechaDeConstitucion.TabIndex = 1;
            // 
            // lblFechaDeConstitucion
            // 
            this.lblFechaDeConstitucion.AutoSize = true;
            this.lblFechaDeConstitucion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaDeConstitucion.ForeColor = System.Drawing.Color.Navy;
            this.lblFechaDeConstitucion.Location = new System.Drawing.Point(8, 10);
            this.lblFechaDeConstitucion.Name = "lblFechaDeConstitucion";
            this.lblFechaDeConstitucion.Size = new System.Drawing.Size(113, 13);
            this.lblFechaDeConstitucion.TabIndex = 0;
            this.lblFechaDeConstitucion.Text = "Fecha de Constitución";
            // 
            // tbpDireccion
            // 
            this.tbpDireccion.Controls.Add(this.txtEMail);
            this.tbpDireccion.Controls.Add(this.lblEMail);
            this.tbpDireccion.Controls.Add(this.txtFax);
            this.tbpDireccion.Controls.Add(this.lblFax);
            this.tbpDireccion.Controls.Add(this.txtZonaPostal);
            this.tbpDireccion.Controls.Add(this.lblZonaPostal);
            this.tbpDireccion.Controls.Add(this.txtCodigoGeografico);
            this.tbpDireccion.Controls.Add(this.lblCodigoGeografico);
            this.tbpDireccion.Controls.Add(this.txtParroquia);
            this.tbpDireccion.Controls.Add(this.lblParroquia);
            this.tbpDireccion.Controls.Add(this.txtMunicipio);
            this.tbpDireccion.Controls.Add(this.lblMunicipio);
            this.tbpDireccion.Controls.Add(this.txtEstado);
            this.tbpDireccion.Controls.Add(this.lblEstado);
            this.tbpDireccion.Controls.Add(this.txtApartamento);
            this.tbpDireccion.Controls.Add(this.lblApartamento);
            this.tbpDireccion.Controls.Add(this.txtEdificio);
            this.tbpDireccion.Controls.Add(this.lblEdificio);
            this.tbpDireccion.Controls.Add(this.txtCalle);
            this.tbpDireccion.Controls.Add(this.lblCalle);
            this.tbpDireccion.Controls.Add(this.txtUrbanizacion);
            this.tbpDireccion.Controls.Add(this.lblUrbanizacion);
            this.tbpDireccion.Location = new System.Drawing.Point(4, 22);
            this.tbpDireccion.Name = "tbpDireccion";
            this.tbpDireccion.Size = new System.Drawing.Size(669, 154);
            this.tbpDireccion.TabIndex = 2;
            this.tbpDireccion.Text = "Dirección";
            // 
            // txtEMail
            // 
            this.txtEMail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEMail.Location = new System.Drawing.Point(478, 103);
            this.txtEMail.MaxLength = 40;
            this.txtEMail.Name = "txtEMail";
            this.txtEMail.Size = new System.Drawing.Size(184, 20);
            this.txtEMail.TabIndex = 23;
            // 
            // lblEMail
            // 
            this.lblEMail.AutoSize = true;
            this.lblEMail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEMail.ForeColor = System.Drawing.Color.Navy;
            this.lblEMail.Location = new System.Drawing.Point(400, 105);
            this.lblEMail.Name = "lblEMail";
            this.lblEMail.Size = new System.Drawing.Size(35, 13);
            this.lblEMail.TabIndex = 22;
            this.lblEMail.Text = "E-mail";
            // 
            // txtFax
            // 
            this.txtFax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFax.Location = new System.Drawing.Point(478, 79);
            this.txtFax.MaxLength = 20;
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(184, 20);
            this.txtFax.TabIndex = 21;
            // 
            // lblFax
            // 
            this.lblFax.AutoSize = true;
            this.lblFax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFax.ForeColor = System.Drawing.Color.Navy;
            this.lblFax.Location = new System.Drawing.Point(400, 81);
            this.lblFax.Name = "lblFax";
            this.lblFax.Size = new System.Drawing.Size(27, 13);
            this.lblFax.TabIndex = 20;
            this.lblFax.Text = "FAX";
            // 
            // txtZonaPostal
            // 
            this.txtZonaPostal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtZonaPostal.Location = new System.Drawing.Point(142, 127);
            this.txtZonaPostal.MaxLength = 8;
            this.txtZonaPostal.Name = "txtZonaPostal";
            this.txtZonaPostal.Size = new System.Drawing.Size(184, 20);
            this.txtZonaPostal.TabIndex = 11;
            // 
            // lblZonaPostal
            // 
            this.lblZonaPostal.AutoSize = true;
            this.lblZonaPostal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblZonaPostal.ForeColor = System.Drawing.Color.Navy;
            this.lblZonaPostal.Location = new System.Drawing.Point(6, 129);
            this.lblZonaPostal.Name = "lblZonaPostal";
            this.lblZonaPostal.Size = new System.Drawing.Size(64, 13);
            this.lblZonaPostal.TabIndex = 10;
            this.lblZonaPostal.Text = "Zona Postal";
            // 
            // txtCodigoGeografico
            // 
            this.txtCodigoGeografico.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigoGeografico.Location = new System.Drawing.Point(142, 103);
            this.txtCodigoGeografico.MaxLength = 10;
            this.txtCodigoGeografico.Name = "txtCodigoGeografico";
            this.txtCodigoGeografico.Size = new System.Drawing.Size(184, 20);
            this.txtCodigoGeografico.TabIndex = 9;
            // 
            // lblCodigoGeografico
            // 
            this.lblCodigoGeografico.AutoSize = true;
            this.lblCodigoGeografico.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCodigoGeografico.ForeColor = System.Drawing.Color.Navy;
            this.lblCodigoGeografico.Location = new System.Drawing.Point(6, 105);
            this.lblCodigoGeografico.Name = "lblCodigoGeografico";
            this.lblCodigoGeografico.Size = new System.Drawing.Size(95, 13);
            this.lblCodigoGeografico.TabIndex = 8;
            this.lblCodigoGeografico.Text = "Código Geográfico";
            // 
            // txtParroquia
            // 
            this.txtParroquia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtParroquia.Location = new System.Drawing.Point(478, 55);
            this.txtParroquia.MaxLength = 20;
            this.txtParroquia.Name = "txtParroquia";
            this.txtParroquia.Size = new System.Drawing.Size(184, 20);
            this.txtParroquia.TabIndex = 19;
            // 
            // lblParroquia
            // 
            this.lblParroquia.AutoSize = true;
            this.lblParroquia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblParroquia.ForeColor = System.Drawing.Color.Navy;
            this.lblParroquia.Location = new System.Drawing.Point(400, 57);
            this.lblParroquia.Name = "lblParroquia";
            this.lblParroquia.Size = new System.Drawing.Size(52, 13);
            this.lblParroquia.TabIndex = 18;
            this.lblParroquia.Text = "Parroquia";
            // 
            // txtMunicipio
            // 
            this.txtMunicipio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMunicipio.Location = new System.Drawing.Point(478, 31);
            this.txtMunicipio.MaxLength = 20;
            this.txtMunicipio.Name = "txtMunicipio";
            this.txtMunicipio.Size = new System.Drawing.Size(184, 20);
            this.txtMunicipio.TabIndex = 17;
            // 
            // lblMunicipio
            // 
            this.lblMunicipio.AutoSize = true;
            this.lblMunicipio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMunicipio.ForeColor = System.Drawing.Color.Navy;
            this.lblMunicipio.Location = new System.Drawing.Point(400, 33);
            this.lblMunicipio.Name = "lblMunicipio";
            this.lblMunicipio.Size = new System.Drawing.Size(52, 13);
            this.lblMunicipio.TabIndex = 16;
            this.lblMunicipio.Text = "Municipio";
            // 
            // txtEstado
            // 
            this.txtEstado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEstado.Location = new System.Drawing.Point(478, 7);
            this.txtEstado.MaxLength = 20;
            this.txtEstado.Name = "txtEstado";
            this.txtEstado.Size = new System.Drawing.Size(184, 20);
            this.txtEstado.TabIndex = 15;
            // 
            // lblEstado
            // 
            this.lblEstado.AutoSize = true;
            this.lblEstado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEstado.ForeColor = System.Drawing.Color.Navy;
            this.lblEstado.Location = new System.Drawing.Point(400, 9);
            this.lblEstado.Name = "lblEstado";
            this.lblEstado.Size = new System.Drawing.Size(40, 13);
            this.lblEstado.TabIndex = 14;
            this.lblEstado.Text = "Estado";
            // 
            // txtApartamento
            // 
            this.txtApartamento.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtApartamento.Location = new System.Drawing.Point(142, 79);
            this.txtApartamento.MaxLength = 20;
            this.txtApartamento.Name = "txtApartamento";
            this.txtApartamento.Size = new System.Drawing.Size(184, 20);
            this.txtApartamento.TabIndex = 7;
            // 
            // lblApartamento
            // 
            this.lblApartamento.AutoSize = true;
            this.lblApartamento.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblApartamento.ForeColor = System.Drawing.Color.Navy;
            this.lblApartamento.Location = new System.Drawing.Point(6, 81);
            this.lblApartamento.Name = "lblApartamento";
            this.lblApartamento.Size = new System.Drawing.Size(123, 13);
            this.lblApartamento.TabIndex = 6;
            this.lblApartamento.Text = "Apartamento/Piso/Local";
            // 
            // txtEdificio
            // 
            this.txtEdificio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEdificio.Location = new System.Drawing.Point(142, 55);
            this.txtEdificio.MaxLength = 20;
            this.txtEdificio.Name = "txtEdificio";
            this.txtEdificio.Size = new System.Drawing.Size(184, 20);
            this.txtEdificio.TabIndex = 5;
            // 
            // lblEdificio
            // 
            this.lblEdificio.AutoSize = true;
            this.lblEdificio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEdificio.ForeColor = System.Drawing.Color.Navy;
            this.lblEdificio.Location = new System.Drawing.Point(6, 57);
            this.lblEdificio.Name = "lblEdificio";
            this.lblEdificio.Size = new System.Drawing.Size(106, 13);
            this.lblEdificio.TabIndex = 4;
            this.lblEdificio.Text = "Edificio/Quinta/Casa";
            // 
            // txtCalle
            // 
            this.txtCalle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCalle.Location = new System.Drawing.Point(142, 31);
            this.txtCalle.MaxLength = 20;
            this.txtCalle.Name = "txtCalle";
            this.txtCalle.Size = new System.Drawing.Size(184, 20);
            this.txtCalle.TabIndex = 3;
            // 
            // lblCalle
            // 
            this.lblCalle.AutoSize = true;
            this.lblCalle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCalle.ForeColor = System.Drawing.Color.Navy;
            this.lblCalle.Location = new System.Drawing.Point(6, 33);
            this.lblCalle.Name = "lblCalle";
            this.lblCalle.Size = new System.Drawing.Size(113, 13);
            this.lblCalle.TabIndex = 2;
            this.lblCalle.Text = "Calle/Avenida/Vereda";
            // 
            // txtUrbanizacion
            // 
            this.txtUrbanizacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUrbanizacion.Location = new System.Drawing.Point(142, 7);
            this.txtUrbanizacion.MaxLength = 20;
            this.txtUrbanizacion.Name = "txtUrbanizacion";
            this.txtUrbanizacion.Size = new System.Drawing.Size(184, 20);
            this.txtUrbanizacion.TabIndex = 1;
            // 
            // lblUrbanizacion
            // 
            this.lblUrbanizacion.AutoSize = true;
            this.lblUrbanizacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUrbanizacion.ForeColor = System.Drawing.Color.Navy;
            this.lblUrbanizacion.Location = new System.Drawing.Point(6, 9);
            this.lblUrbanizacion.Name = "lblUrbanizacion";
            this.lblUrbanizacion.Size = new System.Drawing.Size(135, 13);
            this.lblUrbanizacion.TabIndex = 0;
            this.lblUrbanizacion.Text = "Urbanización/Zona/Sector";
            // 
            // tbpRepLegal
            // 
            this.tbpRepLegal.Controls.Add(this.cmbRLNacionalidad);
            this.tbpRepLegal.Controls.Add(this.lblRLEmail);
            this.tbpRepLegal.Controls.Add(this.lblRLTelefonos);
            this.tbpRepLegal.Controls.Add(this.lblRLCiudad);
            this.tbpRepLegal.Controls.Add(this.lblRLEstado);
            this.tbpRepLegal.Controls.Add(this.lblRLDireccion);
            this.tbpRepLegal.Controls.Add(this.lblRLNacionalidad);
            this.tbpRepLegal.Controls.Add(this.lblRLCedulaDeIdentidad);
            this.tbpRepLegal.Controls.Add(this.txtRLEmail);
            this.tbpRepLegal.Controls.Add(this.txtRLTelefonos);
            this.tbpRepLegal.Controls.Add(this.txtRLCiudad);
            this.tbpRepLegal.Controls.Add(this.txtRLEstado);
            this.tbpRepLegal.Controls.Add(this.txtRLDireccion);
            this.tbpRepLegal.Controls.Add(this.txtRLCedulaDeIdentidad);
            this.tbpRepLegal.Controls.Add(this.txtRLNoNit);
            this.tbpRepLegal.Controls.Add(this.lblRLNoNit);
            this.tbpRepLegal.Controls.Add(this.txtRLNoRif);
            this.tbpRepLegal.Controls.Add(this.lblRLNoRif);
            this.tbpRepLegal.Controls.Add(this.txtRLApellidos);
            this.tbpRepLegal.Controls.Add(this.lblRLApellidos);
            this.tbpRepLegal.Location = new System.Drawing.Point(4, 22);
            this.tbpRepLegal.Name = "tbpRepLegal";
            this.tbpRepLegal.Size = new System.Drawing.Size(669, 154);
            this.tbpRepLegal.TabIndex = 3;
            this.tbpRepLegal.Text = "Representante Legal";
            // 
            // cmbRLNacionalidad
            // 
            this.cmbRLNacionalidad.Location = new System.Drawing.Point(117, 104);
            this.cmbRLNacionalidad.Name = "cmbRLNacionalidad";
            this.cmbRLNacionalidad.Size = new System.Drawing.Size(184, 21);
            this.cmbRLNacionalidad.TabIndex = 9;
            // 
            // lblRLEmail
            // 
            this.lblRLEmail.AutoSize = true;
            this.lblRLEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRLEmail.ForeColor = System.Drawing.Color.Navy;
            this.lblRLEmail.Location = new System.Drawing.Point(354, 126);
            this.lblRLEmail.Name = "lblRLEmail";
            this.lblRLEmail.Size = new System.Drawing.Size(35, 13);
            this.lblRLEmail.TabIndex = 18;
            this.lblRLEmail.Text = "E-mail";
            // 
            // lblRLTelefonos
            // 
            this.lblRLTelefonos.AutoSize = true;
            this.lblRLTelefonos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRLTelefonos.ForeColor = System.Drawing.Color.Navy;
            this.lblRLTelefonos.Location = new System.Drawing.Point(354, 101);
            this.lblRLTelefonos.Name = "lblRLTelefonos";
            this.lblRLTelefonos.Size = new System.Drawing.Size(54, 13);
            this.lblRLTelefonos.TabIndex = 16;
            this.lblRLTelefonos.Text = "Teléfonos";
            // 
            // lblRLCiudad
            // 
            this.lblRLCiudad.AutoSize = true;
            this.lblRLCiudad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRLCiudad.ForeColor = System.Drawing.Color.Navy;
            this.lblRLCiudad.Location = new System.Drawing.Point(354, 76);
            this.lblRLCiudad.Name = "lblRLCiudad";
            this.lblRLCiudad.Size = new System.Drawing.Size(40, 13);
            this.lblRLCiudad.TabIndex = 14;
            this.lblRLCiudad.Text = "Ciudad";
            // 
            // lblRLEstado
            // 
            this.lblRLEstado.AutoSize = true;
            this.lblRLEstado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRLEstado.ForeColor = System.Drawing.Color.Navy;
            this.lblRLEstado.Location = new System.Drawing.Point(354, 51);
            this.lblRLEstado.Name = "lblRLEstado";
            this.lblRLEstado.Size = new System.Drawing.Size(40, 13);
            this.lblRLEstado.TabIndex = 12;
            this.lblRLEstado.Text = "Estado";
            // 
            // lblRLDireccion
            // 
            this.lblRLDireccion.AutoSize = true;
            this.lblRLDireccion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRLDireccion.ForeColor = System.Drawing.Color.Navy;
            this.lblRLDireccion.Location = new System.Drawing.Point(354, 9);
            this.lblRLDireccion.Name = "lblRLDireccion";
            this.lblRLDireccion.Size = new System.Drawing.Size(52, 13);
            this.lblRLDireccion.TabIndex = 10;
            this.lblRLDireccion.Text = "Dirección";
            // 
            // lblRLNacionalidad
            // 
            this.lblRLNacionalidad.AutoSize = true;
            this.lblRLNacionalidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRLNacionalidad.ForeColor = System.Drawing.Color.Navy;
            this.lblRLNacionalidad.Location = new System.Drawing.Point(7, 106);
            this.lblRLNacionalidad.Name = "lblRLNacionalidad";
            this.lblRLNacionalidad.Size = new System.Drawing.Size(69, 13);
            this.lblRLNacionalidad.TabIndex = 8;
            this.lblRLNacionalidad.Text = "Nacionalidad";
            // 
            // lblRLCedulaDeIdentidad
            // 
            this.lblRLCedulaDeIdentidad.AutoSize = true;
            this.lblRLCedulaDeIdentidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRLCedulaDeIdentidad.ForeColor = System.Drawing.Color.Navy;
            this.lblRLCedulaDeIdentidad.Location = new System.Drawing.Point(7, 82);
            this.lblRLCedulaDeIdentidad.Name = "lblRLCedulaDeIdentidad";
            this.lblRLCedulaDeIdentidad.Size = new System.Drawing.Size(102, 13);
            this.lblRLCedulaDeIdentidad.TabIndex = 6;
            this.lblRLCedulaDeIdentidad.Text = "Cédula de Identidad";
            // 
            // txtRLEmail
            // 
            this.txtRLEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRLEmail.Location = new System.Drawing.Point(409, 122);
            this.txtRLEmail.MaxLength = 40;
            this.txtRLEmail.Name = "txtRLEmail";
            this.txtRLEmail.Size = new System.Drawing.Size(184, 20);
            this.txtRLEmail.TabIndex = 19;
            // 
            // txtRLTelefonos
            // 
            this.txtRLTelefonos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRLTelefonos.Location = new System.Drawing.Point(409, 97);
            this.txtRLTelefonos.MaxLength = 15;
            this.txtRLTelefonos.Name = "txtRLTelefonos";
            this.txtRLTelefonos.Size = new System.Drawing.Size(184, 20);
            this.txtRLTelefonos.TabIndex = 17;
            // 
            // txtRLCiudad
            // 
            this.txtRLCiudad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRLCiudad.Location = new System.Drawing.Point(409, 73);
            this.txtRLCiudad.MaxLength = 20;
            this.txtRLCiudad.Name = "txtRLCiudad";
            this.txtRLCiudad.Size = new System.Drawing.Size(184, 20);
            this.txtRLCiudad.TabIndex = 15;
            // 
            // txtRLEstado
            // 
            this.txtRLEstado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRLEstado.Location = new System.Drawing.Point(409, 48);
            this.txtRLEstado.MaxLength = 20;
            this.txtRLEstado.Name = "txtRLEstado";
            this.txtRLEstado.Size = new System.Drawing.Size(184, 20);
            this.txtRLEstado.TabIndex = 13;
            // 
            // txtRLDireccion
            // 
            this.txtRLDireccion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRLDireccion.Location = new System.Drawing.Point(409, 4);
            this.txtRLDireccion.MaxLength = 90;
            this.txtRLDireccion.Multiline = true;
            this.txtRLDireccion.Name = "txtRLDireccion";
            this.txtRLDireccion.Size = new System.Drawing.Size(254, 40);
            this.txtRLDireccion.TabIndex = 11;
            // 
            // txtRLCedulaDeIdentidad
            // 
            this.txtRLCedulaDeIdentidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRLCedulaDeIdentidad.Location = new System.Drawing.Point(117, 80);
            this.txtRLCedulaDeIdentidad.MaxLength = 10;
            this.txtRLCedulaDeIdentidad.Name = "txtRLCedulaDeIdentidad";
            this.txtRLCedulaDeIdentidad.Size = new System.Drawing.Size(184, 20);
            this.txtRLCedulaDeIdentidad.TabIndex = 7;
            // 
            // txtRLNoNit
            // 
            this.txtRLNoNit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRLNoNit.Location = new System.Drawing.Point(117, 56);
            this.txtRLNoNit.MaxLength = 10;
            this.txtRLNoNit.Name = "txtRLNoNit";
            this.txtRLNoNit.Size = new System.Drawing.Size(184, 20);
            this.txtRLNoNit.TabIndex = 5;
            // 
            // lblRLNoNit
            // 
            this.lblRLNoNit.AutoSize = true;
            this.lblRLNoNit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRLNoNit.ForeColor = System.Drawing.Color.Navy;
            this.lblRLNoNit.Location = new System.Drawing.Point(7, 58);
            this.lblRLNoNit.Name = "lblRLNoNit";
            this.lblRLNoNit.Size = new System.Drawing.Size(49, 13);
            this.lblRLNoNit.TabIndex = 4;
            this.lblRLNoNit.Text = "Nº N.I.T.";
            // 
            // txtRLNoRif
            // 
            this.txtRLNoRif.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRLNoRif.Location = new System.Drawing.Point(117, 32);
            this.txtRLNoRif.MaxLength = 10;
            this.txtRLNoRif.Name = "txtRLNoRif";
            this.txtRLNoRif.Size = new System.Drawing.Size(184, 20);
            this.txtRLNoRif.TabIndex = 3;
            // 
            // lblRLNoRif
            // 
            this.lblRLNoRif.AutoSize = true;
            this.lblRLNoRif.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRLNoRif.ForeColor = System.Drawing.Color.Navy;
            this.lblRLNoRif.Location = new System.Drawing.Point(7, 34);
            this.lblRLNoRif.Name = "lblRLNoRif";
            this.lblRLNoRif.Size = new System.Drawing.Size(48, 13);
            this.lblRLNoRif.TabIndex = 2;
            this.lblRLNoRif.Text = "Nº R.I.F.";
            // 
            // txtRLApellidos
            // 
            this.txtRLApellidos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRLApellidos.Location = new System.Drawing.Point(117, 8);
            this.txtRLApellidos.MaxLength = 35;
            this.txtRLApellidos.Name = "txtRLApellidos";
            this.txtRLApellidos.Size = new System.Drawing.Size(184, 20);
            this.txtRLApellidos.TabIndex = 1;
            // 
            // lblRLApellidos
            // 
            this.lblRLApellidos.AutoSize = true;
            this.lblRLApellidos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRLApellidos.ForeColor = System.Drawing.Color.Navy;
            this.lblRLApellidos.Location = new System.Drawing.Point(7, 10);
            this.lblRLApellidos.Name = "lblRLApellidos";
            this.lblRLApellidos.Size = new System.Drawing.Size(49, 13);
            this.lblRLApellidos.TabIndex = 0;
            this.lblRLApellidos.Text = "Apellidos";
            // 
            // tbpSeguridad
            // 
            this.tbpSeguridad.Controls.Add(this.clbUsuariosConAcceso);
            this.tbpSeguridad.Controls.Add(this.lblUsuariosConAcceso);
            this.tbpSeguridad.Location = new System.Drawing.Point(4, 22);
            this.tbpSeguridad.Name = "tbpSeguridad";
            this.tbpSeguridad.Size = new System.Drawing.Size(669, 154);
            this.tbpSeguridad.TabIndex = 4;
            this.tbpSeguridad.Text = "Seguridad";
            // 
            // clbUsuariosConAcceso
            // 
            this.clbUsuariosConAcceso.CheckOnClick = true;
            this.clbUsuariosConAcceso.Location = new System.Drawing.Point(4, 23);
            this.clbUsuariosConAcceso.Name = "clbUsuariosConAcceso";
            this.clbUsuariosConAcceso.Size = new System.Drawing.Size(662, 123);
            this.clbUsuariosConAcceso.TabIndex = 1;
            // 
            // lblUsuariosConAcceso
            // 
            this.lblUsuariosConAcceso.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsuariosConAcceso.ForeColor = System.Drawing.Color.Navy;
            this.lblUsuariosConAcceso.Location = new System.Drawing.Point(4, 4);
            this.lblUsuariosConAcceso.Name = "lblUsuariosConAcceso";
            this.lblUsuariosConAcceso.Size = new System.Drawing.Size(120, 16);
            this.lblUsuariosConAcceso.TabIndex = 0;
            this.lblUsuariosConAcceso.Text = "Usuarios con Acceso";
            // 
            // txtCiudad
            // 
            this.txtCiudad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCiudad.Location = new System.Drawing.Point(474, 170);
            this.txtCiudad.MaxLength = 30;
            this.txtCiudad.Name = "txtCiudad";
            this.txtCiudad.Size = new System.Drawing.Size(213, 20);
            this.txtCiudad.TabIndex = 20;
            // 
            // lblCiudad
            // 
            this.lblCiudad.AutoSize = true;
            this.lblCiudad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCiudad.ForeColor = System.Drawing.Color.Navy;
            this.lblCiudad.Location = new System.Drawing.Point(412, 173);
            this.lblCiudad.Name = "lblCiudad";
            this.lblCiudad.Size = new System.Drawing.Size(40, 13);
            this.lblCiudad.TabIndex = 19;
            this.lblCiudad.Text = "Ciudad";
            // 
            // lneActividadEconomicaPpal
            // 
            this.lneActividadEconomicaPpal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(235)))), ((int)(((byte)(237)))));
            this.lneActividadEconomicaPpal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lneActividadEconomicaPpal.ForeColor = System.Drawing.Color.DimGray;
            this.lneActividadEconomicaPpal.Location = new System.Drawing.Point(213, 195);
            this.lneActividadEconomicaPpal.Name = "lneActividadEconomicaPpal";
            this.lneActividadEconomicaPpal.Size = new System.Drawing.Size(474, 20);
            this.lneActividadEconomicaPpal.TabIndex = 23;
            this.lneActividadEconomicaPpal.Text = "lneActividadEconomicaPpal";
            // 
            // txtCodigoPais
            // 
            this.txtCodigoPais.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigoPais.Location = new System.Drawing.Point(122, 83);
            this.txtCodigoPais.MaxLength = 8;
            this.txtCodigoPais.Name = "txtCodigoPais";
            this.txtCodigoPais.Size = new System.Drawing.Size(74, 20);
            this.txtCodigoPais.TabIndex = 11;
            // 
            // lblPais
            // 
            this.lblPais.AutoSize = true;
            this.lblPais.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPais.ForeColor = System.Drawing.Color.Navy;
            this.lblPais.Location = new System.Drawing.Point(9, 87);
            this.lblPais.Name = "lblPais";
            this.lblPais.Size = new System.Drawing.Size(29, 13);
            this.lblPais.TabIndex = 10;
            this.lblPais.Text = "País";
            // 
            // lblMonedaLocal
            // 
            this.lblMonedaLocal.AutoSize = true;
            this.lblMonedaLocal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMonedaLocal.ForeColor = System.Drawing.Color.Navy;
            this.lblMonedaLocal.Location = new System.Drawing.Point(9, 108);
            this.lblMonedaLocal.Name = "lblMonedaLocal";
            this.lblMonedaLocal.Size = new System.Drawing.Size(78, 13);
            this.lblMonedaLocal.TabIndex = 13;
            this.lblMonedaLocal.Text = "Moneda Local ";
            // 
            // lneNombrePais
            // 
            this.lneNombrePais.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(235)))), ((int)(((byte)(237)))));
            this.lneNombrePais.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lneNombrePais.ForeColor = System.Drawing.Color.DimGray;
            this.lneNombrePais.Location = new System.Drawing.Point(202, 83);
            this.lneNombrePais.Name = "lneNombrePais";
            this.lneNombrePais.Size = new System.Drawing.Size(485, 20);
            this.lneNombrePais.TabIndex = 12;
            // 
            // lneMonedaLocal
            // 
            this.lneMonedaLocal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(235)))), ((int)(((byte)(237)))));
            this.lneMonedaLocal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lneMonedaLocal.ForeColor = System.Drawing.Color.DimGray;
            this.lneMonedaLocal.Location = new System.Drawing.Point(122, 108);
            this.lneMonedaLocal.Name = "lneMonedaLocal";
            this.lneMonedaLocal.Size = new System.Drawing.Size(565, 18);
            this.lneMonedaLocal.TabIndex = 14;
            // 
            // frmCompaniaInput
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(690, 443);
            this.Controls.Add(this.lneMonedaLocal);
            this.Controls.Add(this.lneNombrePais);
            this.Controls.Add(this.lblMonedaLocal);
            this.Controls.Add(this.tbcCompania);
            this.Controls.Add(this.txtCodigoPais);
            this.Controls.Add(this.lblPais);
            this.Controls.Add(this.txtCodigoCIIU);
            this.Controls.Add(this.lblCodigoCIIU);
            this.Controls.Add(this.txtTelefonos);
            this.Controls.Add(this.lblTelefonos);
            this.Controls.Add(this.txtDireccion);
            this.Controls.Add(this.lblDireccion);
            this.Controls.Add(this.cmbTipoDePersona);
            this.Controls.Add(this.lblTipoDePersona);
            this.Controls.Add(this.txtCiudad);
            this.Controls.Add(this.txtNumeroDeNIT);
            this.Controls.Add(this.lblCiudad);
            this.Controls.Add(this.lblNumeroDeNIT);
            this.Controls.Add(this.txtNumeroDeRIF);
            this.Controls.Add(this.lblNumeroDeRIF);
            this.Controls.Add(this.txtNombre);
            this.Controls.Add(this.lblNombre);
            this.Controls.Add(this.txtCodigo);
            this.Controls.Add(this.lblCodigo);
            this.Controls.Add(this.lneActividadEconomicaPpal);
            this.Name = "frmCompaniaInput";
            this.Text = " ";
            this.Controls.SetChildIndex(this.lneActividadEconomicaPpal, 0);
            this.Controls.SetChildIndex(this.lblLastModified, 0);
            this.Controls.SetChildIndex(this.txtLastModified, 0);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnStore, 0);
            this.Controls.SetChildIndex(this.btnExit, 0);
            this.Controls.SetChildIndex(this.lblCodigo, 0);
            this.Controls.SetChildIndex(this.txtCodigo, 0);
            this.Controls.SetChildIndex(this.lblNombre, 0);
            this.Controls.SetChildIndex(this.txtNombre, 0);
            this.Controls.SetChildIndex(this.lblNumeroDeRIF, 0);
            this.Controls.SetChildIndex(this.txtNumeroDeRIF, 0);
            this.Controls.SetChildIndex(this.lblNumeroDeNIT, 0);
            this.Controls.SetChildIndex(this.lblCiudad, 0);
            this.Controls.SetChildIndex(this.txtNumeroDeNIT, 0);
            this.Controls.SetChildIndex(this.txtCiudad, 0);
            this.Controls.SetChildIndex(this.lblTipoDePersona, 0);
            this.Controls.SetChildIndex(this.cmbTipoDePersona, 0);
            this.Controls.SetChildIndex(this.lblDireccion, 0);
            this.Controls.SetChildIndex(this.txtDireccion, 0);
            this.Controls.SetChildIndex(this.lblTelefonos, 0);
            this.Controls.SetChildIndex(this.txtTelefonos, 0);
            this.Controls.SetChildIndex(this.lblCodigoCIIU, 0);
            this.Controls.SetChildIndex(this.txtCodigoCIIU, 0);
            this.Controls.SetChildIndex(this.lblPais, 0);
            this.Controls.SetChildIndex(this.txtCodigoPais, 0);
            this.Controls.SetChildIndex(this.tbcCompania, 0);
            this.Controls.SetChildIndex(this.lblMonedaLocal, 0);
            this.Controls.SetChildIndex(this.lneNombrePais, 0);
            this.Controls.SetChildIndex(this.lneMonedaLocal, 0);
            this.tbcCompania.ResumeLayout(false);
            this.tbpGeneral.ResumeLayout(false);
            this.tbpGeneral.PerformLayout();
            this.pnlDatosQueAfectanCalculos.ResumeLayout(false);
            this.pnlDatosQueAfectanCalculos.PerformLayout();
            this.tbpOtrosDatosPersonaNatural.ResumeLayout(false);
            this.tbpOtrosDatosPersonaNatural.PerformLayout();
            this.tbpOtrosDatosGenerales.ResumeLayout(false);
            this.tbpOtrosDatosGenerales.PerformLayout();
            this.tbpDireccion.ResumeLayout(false);
            this.tbpDireccion.PerformLayout();
            this.tbpRepLegal.ResumeLayout(false);
            this.tbpRepLegal.PerformLayout();
            this.tbpSeguridad.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		#region Interfaces Methods
		/// <summary>
		/// The table name comes from the navigator, so this needs insCompania to be set already.
		/// </summary>
		protected override string TableName()
		{
			return( insCompania.GetTableName() );			
		}
		
		/// <summary>
		/// Display captions of the fields the user must fill, handed to the base form as text.
		/// </summary>
		protected override string RequiredFields()
		{
			return( "Código, Razón Social, Nº R.I.F." );
		}
		#endregion
		#region Others Methods
		/// <summary>
		/// Order matters here. mAction is set first because InitDefaultValues reads it for the
		/// title, the security tab and which controls are enabled. On insert a fresh, cleared
		/// navigator is used. Otherwise the caller's navigator is used, or a new one if null, and
		/// the current row index is remembered for navigation. The method returns false, and closes
		/// the form, when an existing record cannot be chosen for this action. Insert skips that
		/// check.
		/// </summary>
		public bool InitLookAndFeelAndSetValues( eAccionSR valAccion, clsCompaniaNav valCompania, Form refCallingForm )
		{
			bool result = true;

			mAction         = valAccion;
			InitDefaultValues();
			mCallingForm    = refCallingForm;
			if( mAction == eAccionSR.Insertar )
			{
				insCompania = new clsCompaniaNav();
				insCompania.ClrRecord();
				// Even a cleared record is pushed through SetFormValuesFromNavigator, so the
				// person-type layout and the security list are applied the same way as for a
				// loaded record.
				SetFormValuesFromNavigator();
			}
			else
			{
				if( valCompania == null )
				{
					valCompania = new clsCompaniaNav();
				}
				insCompania = valCompania;
				// mActualRow is what InitLookAndFeel uses to enable the navigation buttons and
				// what PrevRow and NextRow move.
				mActualRow = insCompania.CurrentRowIndex( true );
				SetFormValuesFromNavigator();
			}

			InitLookAndFeel();
						
			// The check runs after the form has been filled and laid out, so a refused record is
			// already in the controls when Close is called.
			if (mAction != eAccionSR.Insertar && !insCompania.CanBeChoosen( mAction ) )
			{
				result = false;
				Close();
			}

			return( result );
		}
		
		/// <summary>
		/// Fills every enum combo, builds the security navigator and clears the form to defaults.
		/// The tariff list starts as the juridical-person list, and the juridical layout removes
		/// the natural-person tab. SetFormValuesFromNavigator later applies the record's real
		/// person type. The code and the person type can be edited only on insert, and the country
		/// code is never editable here.
		/// </summary>
		protected override void InitDefaultValues()
		{
			base.InitDefaultValues();
			Text = clsEMenusDelSistema.ToString( eMenusDelSistema.Contribuyente )  + " - " + LibEAccionSR.ToString( mAction );
			new clsETipoDePersonaFiscal().FillComboBox( ref cmbTipoDePersona );
			new clsETipoDeSociedad().FillComboBox( ref cmbTipoDeSociedad );
			clsETipoDeTarifa.FillComboBoxSegunTipoDePersona( cmbTipoDeTarifa, eTipoDePersonaFiscal.PersonaJuridica );
			new clsETipoDeNacionalidad().FillComboBox( ref cmbRLNacionalidad );
			new clsETipoDeNacionalidad().FillComboBox( ref cmbNacionalidad );
			new clsETipoPorcentaje3().FillComboBox( ref cmbTipoPorcentaje3 );
            // The security navigator starts keyed to the code of the globally current company, not
            // to this record. For existing records SetFormValuesFromNavigator points it at the
            // loaded company's code.
            insCompanySecurity = new LibCompanySecurityNav("Compania", "Codigo", clsCompaniaActual.Codigo);
            insCompanySecurity.FillCheckedListWithActiveUsers(clbUsuariosConAcceso, mAction);
			// The security page is removed from the tab control when the action does not allow it,
			// and nothing in this form adds it back.
			ShowTabSecurity();
			ClrFormValues();

			LibBaseApi.EnableControl( txtCodigo, ( mAction == eAccionSR.Insertar	) );
			OutCamposSegunTipoDePersona( eTipoDePersonaFiscal.PersonaJuridica );
			LibBaseApi.EnableControl( cmbTipoDePersona,( mAction == eAccionSR.Insertar) );
			LibBaseApi.EnableControl( txtCodigoPais,false );
		}

		/// <summary>
		/// Runs at open and after each move between records. The Previous and Next buttons follow
		/// the row position; on insert they are left as they are. The percentage combo is enabled
		/// only while inserting or modifying, and only when the navigator's stored tariff is
		/// TarifaN3. The combo's current selection plays no part here.
		/// </summary>
		protected override void InitLookAndFeel()
		{			
			if (mAction != eAccionSR.Insertar)
			{
				LibBaseApi.EnableControl( btnNext, !insCompania.IsLastRow( mActualRow ) );
				LibBaseApi.EnableControl( btnPrevious, !insCompania.IsFirstRow( mActualRow ) );				
			}	
			LibBaseApi.EnableControl( cmbTipoPorcentaje3, ( mAction == eAccionSR.Insertar || mAction == eAccionSR.Modificar ) && insCompania.TipoDeTarifa == eTipoDeTarifa.TarifaN3 );
			// Focus goes to the code on insert because only then is it editable; otherwise it goes
			// to the name.
			if ( mAction == eAccionSR.Insertar)
			{
				LibBaseApi.SetFocus( this, txtCodigo );
			}
			else
			{
				LibBaseApi.SetFocus( this, txtNombre );
			}
		}

		/// <summary>
		/// Copies every control into the navigator before an insert, update or delete. Text boxes
		/// are copied as text, numbers are parsed with LibConvert, and enum combos are turned back
		/// into enum values through their helper classes. Finally, the users checked on the
		/// Seguridad tab become the security record's access list.
		/// </summary>
		private void SetNavigatorValuesFromForm()
		{
			insCompania.Codigo                     = txtCodigo.Text;
			insCompania.Nombre                     = txtNombre.Text;
			insCompania.NumeroDeRIF                = txtNumeroDeRIF.Text;
			insCompania.NumeroDeNIT                = txtNumeroDeNIT.Text; 
			// The enum value is looked up from the combo's display text, not from its selected
			// index.
			insCompania.TipoDePersona              = ( eTipoDePersonaFiscal )( new clsETipoDePersonaFiscal().ToInt( cmbTipoDePersona.Text ) );
			insCompania.Direccion                  = txtDireccion.Text;
			insCompania.Ciudad                     = txtCiudad.Text;
			insCompania.Estado                     = txtEstado.Text;
			insCompania.CodigoGeografico           = txtCodigoGeografico.Text;
			insCompania.ZonaPostal                 = txtZonaPostal.Text;
			insCompania.Telefonos                  = txtTelefonos.Text;
			insCompania.CodigoCIIU                 = txtCodigoCIIU.Text;
			insCompania.SinFinesDeLucro            = chkSinFinesDeLucro.Checked;
			insCompania.TipoDeSociedad             = ( eTipoDeSociedad )( new clsETipoDeSociedad().ToInt( cmbTipoDeSociedad.Text ) );
			insCompania.DomiciliadaSN              = chkDomiciliadaSN.Checked;
			insCompania.TipoDeTarifa               = ( eTipoDeTarifa )( new clsETipoDeTarifa().ToInt( cmbTipoDeTarifa.Text ) );
			// The percentage comes from the hidden txtPorcentajeTarifa3. cmbTipoPorcentaje3_Leave
			// and the tariff-change handler keep that box in step with the combo.
			insCompania.PorcentajeTarifa3          = LibConvert.ToDec( txtPorcentajeTarifa3.Text );
			insCompania.DiaDeCierre                = LibConvert.ToInt( txtDiaDeCierre.Text );
			insCompania.MesDeCierre                = LibConvert.ToInt( txtMesDeCierre.Text );
			insCompania.ExentoIslrSN               = chkExentoIslrSN.Checked;
			insCompania.ExentoIaeSN                = chkExentoIaeSN.Checked;
			insCompania.ExentoRarSN                = chkExentoRarSN.Checked;
			insCompania.CedulaDeIdentidad          = txtCedulaDeIdentidad.Text;
			insCompania.ResidenteSN                = chkResidenteSN.Checked;
			insCompania.NumeroDePasaporte          = txtNumeroDePasaporte.Text;
			insCompania.CasadoSN                   = chkCasadoSN.Checked;
			insCompania.DeclaraPorSeparadoSN       = chkDeclaraPorSeparadoSN.Checked;
			insCompania.SeparadoDeBienesSN         = chkSeparadoDeBienesSN.Checked;
			insCompania.RealizaActividadAgricolaSN = chkRealizaActividadAgricolaSN.Checked;
			insCompania.RLApellidos                = txtRLApellidos.Text;
			insCompania.RLNoRif                    = txtRLNoRif.Text;
			insCompania.RLNoNit                    = txtRLNoNit.Text;
			insCompania.RLCedulaDeIdentidad        = txtRLCedulaDeIdentidad.Text;
			insCompania.RLNacionalidad             = ( eTipoDeNacionalidad )( new clsETipoDeNacionalidad().ToInt( cmbRLNacionalidad.Text ) );
			insCompania.RLDireccion                = txtRLDireccion.Text;
			insCompania.RLEstado                   = txtRLEstado.Text;
			insCompania.RLCiudad                   = txtRLCiudad.Text;
			insCompania.RLTelefonos                = txtRLTelefonos.Text;
			insCompania.RLEmail                    = txtRLEmail.Text;
			insCompania.FechaDeConstitucion        = dtpFechaDeConstitucion.Value;
			insCompania.Nacionalidad               = ( eTipoDeNacionalidad ) new clsETipoDeNacionalidad().ToInt( cmbNacionalidad.Text );
			insCompania.CodigoCIIU2                = txtCodigoCIIU2.Text;
			insCompania.FechaDeRegistro            = dtpFechaDeRegistro.Value;
			insCompania.NumeroDeRegistro           = txtNumeroDeRegistro.Text;
			insCompania.OficinaDeRegistro          = txtOficinaDeRegistro.Text;
			insCompania.CapitalInicioEjercicio     = LibConvert.ToDec( txtCapitalInicioEjercicio.Text );
			insCompania.CapitalFinalEjercicio      = LibConvert.ToDec( txtCapitalFinalEjercicio.Text );
			insCompania.NumeroResolucion           = txtNumeroResolucion.Text;
			insCompania.FechaResolucion            = dtpFechaResolucion.Value;
			insCompania.CiudadContribuyente        = txtCiudadContribuyente.Text;
			insCompania.CambioDomicilioUltimamente = chkCambioDomicilioUltimamente.Checked;
			insCompania.BaseFijaSN                 = chkBaseFijaSN.Checked;
			insCompania.Fax                        = txtFax.Text;
			insCompania.EMail                      = txtEMail.Text;
			insCompania.Urbanizacion               = txtUrbanizacion.Text;
			insCompania.Calle                      = txtCalle.Text;
			insCompania.Edificio                   = txtEdificio.Text;
			insCompania.Apartamento                = txtApartamento.Text;
			insCompania.Municipio                  = txtMunicipio.Text;
			insCompania.Parroquia                  = txtParroquia.Text;
			insCompania.CodigoPais                 = txtCodigoPais.Text;
            // The checked items are read back into a user list and assigned in one step, replacing
            // whatever list the security navigator held.
            insCompanySecurity.SetUsersWithAccess(insCompanySecurity.UsersWithAccessFromCheckedList(clbUsuariosConAcceso));
		}

		/// <summary>
		/// The person-type layout is applied first. OutCamposPersonaJuridica and
		/// OutCamposPersonaNatural refill the tariff list and reset the company type. If they ran
		/// after the selections below, they would wipe out the loaded tariff and company type.
		/// </summary>
		private void SetFormValuesFromNavigator()
		{
			OutCamposSegunTipoDePersona( insCompania.TipoDePersona );
			txtCodigo.Text                = insCompania.Codigo;
			txtNombre.Text                = insCompania.Nombre;
			txtNumeroDeRIF.Text           = insCompania.NumeroDeRIF;
			// Snapshot of the RIF as loaded, taken right after the box is filled.
			mOriginalNumeroDeRIF = txtNumeroDeRIF.Text;
			txtNumeroDeNIT.Text           = insCompania.NumeroDeNIT;
			LibBaseApi.SelectElementInComboBox( cmbTipoDePersona, insCompania.TipoDePersonaAsString );
			txtDireccion.Text                    = insCompania.Direccion;
			txtCiudad.Text                       = insCompania.Ciudad;
			txtEstado.Text                       = insCompania.Estado;
			txtCodigoGeografico.Text             = insCompania.CodigoGeografico;
			txtZonaPostal.Text                   = insCompania.ZonaPostal;
			txtTelefonos.Text                    = insCompania.Telefonos;
			txtCodigoCIIU.Text                   = insCompania.CodigoCIIU;
			// Activity descriptions are not stored on the record. They are looked up from the two
			// activity codes just assigned.
			SetFormValuesActividadEconomicaFromNavigator();
			chkSinFinesDeLucro.Checked           = insCompania.SinFinesDeLucro;
			LibBaseApi.SelectElementInComboBox( cmbTipoDeSociedad, insCompania.TipoDeSociedadAsString );
			chkDomiciliadaSN.Checked             = insCompania.DomiciliadaSN;
			LibBaseApi.SelectElementInComboBox( cmbTipoDeTarifa, insCompania.TipoDeTarifaAsString );
			// Numeric fields are shown through LibConvert.ToStr with 2 as the decimals argument;
			// SetNavigatorValuesFromForm parses them back with ToDec and ToInt.
			txtPorcentajeTarifa3.Text            = LibConvert.ToStr( insCompania.PorcentajeTarifa3, 2 );
			LibBaseApi.SelectElementInComboBox( cmbTipoPorcentaje3, clsETipoPorcentaje3.ToString( insCompania.TipoPorcentaje3 ) );
			txtDiaDeCierre.Text                  = LibConvert.ToStr( insCompania.DiaDeCierre );
			txtMesDeCierre.Text                  = LibConvert.ToStr( insCompania.MesDeCierre );
			chkExentoIslrSN.Checked              = insCompania.ExentoIslrSN;
			chkExentoIaeSN.Checked               = insCompania.ExentoIaeSN;
			chkExentoRarSN.Checked               = insCompania.ExentoRarSN;
			txtCedulaDeIdentidad.Text            = insCompania.CedulaDeIdentidad;
			chkResidenteSN.Checked               = insCompania.ResidenteSN;
			txtNumeroDePasaporte.Text            = insCompania.NumeroDePasaporte;
			chkCasadoSN.Checked                  = insCompania.CasadoSN;
			chkDeclaraPorSeparadoSN.Checked      = insCompania.DeclaraPorSeparadoSN;
			chkSeparadoDeBienesSN.Checked        = insCompania.SeparadoDeBienesSN;
			chkRealizaActividadAgricolaSN.Checked = insCompania.RealizaActividadAgricolaSN;
			txtRLApellidos.Text                  = insCompania.RLApellidos;
			txtRLNoRif.Text                      = insCompania.RLNoRif;
			txtRLNoNit.Text                      = insCompania.RLNoNit;
			txtRLCedulaDeIdentidad.Text          = insCompania.RLCedulaDeIdentidad;
			LibBaseApi.SelectElementInComboBox(cmbRLNacionalidad, insCompania.RLNacionalidadAsString );
			txtRLDireccion.Text                  = insCompania.RLDireccion;
			txtRLEstado.Text                     = insCompania.RLEstado;
			txtRLCiudad.Text                     = insCompania.RLCiudad;
			txtRLTelefonos.Text                  = insCompania.RLTelefonos;
			txtRLEmail.Text                      = insCompania.RLEmail;
			dtpFechaDeConstitucion.Value         = insCompania.FechaDeConstitucion;
			LibBaseApi.SelectElementInComboBox( cmbNacionalidad, insCompania.NacionalidadAsString );
			txtCodigoCIIU2.Text                  = insCompania.CodigoCIIU2;
			dtpFechaDeRegistro.Value             = insCompania.FechaDeRegistro;
			txtNumeroDeRegistro.Text             = insCompania.NumeroDeRegistro;
			txtOficinaDeRegistro.Text            = insCompania.OficinaDeRegistro;
			txtCapitalInicioEjercicio.Text       = LibConvert.ToStr( insCompania.CapitalInicioEjercicio, 2 );
			txtCapitalFinalEjercicio.Text        = LibConvert.ToStr( insCompania.CapitalFinalEjercicio, 2 );
			txtNumeroResolucion.Text             = insCompania.NumeroResolucion;
			dtpFechaResolucion.Value             = insCompania.FechaResolucion;
			txtCiudadContribuyente.Text          = insCompania.CiudadContribuyente;
			chkCambioDomicilioUltimamente.Checked = insCompania.CambioDomicilioUltimamente;
			chkBaseFijaSN.Checked                = insCompania.BaseFijaSN;
			txtFax.Text                          = insCompania.Fax;
			txtEMail.Text                        = insCompania.EMail;
			txtUrbanizacion.Text                 = insCompania.Urbanizacion;
			txtCalle.Text                        = insCompania.Calle;
			txtEdificio.Text                     = insCompania.Edificio;
			txtApartamento.Text                  = insCompania.Apartamento;
			txtMunicipio.Text                    = insCompania.Municipio;
			txtParroquia.Text                    = insCompania.Parroquia;
			txtCodigoPais.Text                   = insCompania.CodigoPais;
			// The country name and local currency are looked up from the code each time; both stay
			// empty when nothing matches.
			lneNombrePais.Text                   = NombrePais( txtCodigoPais.Text );
			lneMonedaLocal.Text                  = MonedaLocal( txtCodigoPais.Text );
			txtLastModified.Text                 = insCompania.TextDateLastModifiedForInput();
			// Only existing records point the security navigator at this company. On insert it
			// keeps the state it was built with, and the checked list is marked from that.
			if (mAction != eAccionSR.Insertar)
			{
                insCompanySecurity.ChooseRecordCompanySecurity(insCompania.Codigo);
			}
            insCompanySecurity.MarkUsersInCheckedList(clbUsuariosConAcceso, insCompanySecurity.UsersWithAccess);
		}
		
		/// <summary>
		/// Defaults for the numeric boxes: a tariff-3 percentage of 60, which matches the P60
		/// default chosen in ClrFormValues, a closing date of 31/12, and a zero prompt with two
		/// decimals for both capital figures.
		/// </summary>
		private void DefaultValueNumericFields()
		{
			txtPorcentajeTarifa3.Text     = LibConvert.ToStr( 60.00m , 2 );
			txtDiaDeCierre.Text           = "31";
			txtMesDeCierre.Text           = "12";
			txtCapitalInicioEjercicio.Text = LibBaseApi.PromptZero( 2 );
			txtCapitalFinalEjercicio.Text  = LibBaseApi.PromptZero( 2 );
		}

		/// <summary>
		/// Resets the form to the values of a new juridical company: Venezuelan nationality for the
		/// company and its legal representative, company type CA, tariff N2 with percentage P60,
		/// empty activity descriptions, and the General tab selected. Four boxes start checked.
		/// This runs at open, after a modify that stays on the form, and before each move between
		/// records. In the moving case SetFormValuesFromNavigator then overwrites these values.
		/// </summary>
		protected override void ClrFormValues()
		{
			base.ClrFormValues();
			LibBaseApi.SelectElementInComboBox( cmbNacionalidad, clsETipoDeNacionalidad.ToString( eTipoDeNacionalidad.Venezolana ) );
			LibBaseApi.SelectElementInComboBox( cmbRLNacionalidad,clsETipoDeNacionalidad.ToString( eTipoDeNacionalidad.Venezolana ) );
			LibBaseApi.SelectElementInComboBox( cmbTipoDeSociedad,clsETipoDeSociedad.ToString( eTipoDeSociedad.CA ) );
			LibBaseApi.SelectElementInComboBox( cmbTipoDeTarifa,clsETipoDeTarifa.ToString( eTipoDeTarifa.TarifaN2 ) );
			LibBaseApi.SelectElementInComboBox( cmbTipoPorcentaje3,clsETipoPorcentaje3.ToString( eTipoPorcentaje3.P60 ) );
			LibBaseApi.SelectElementInComboBox( cmbTipoDePersona, clsETipoDePersonaFiscal.ToString( eTipoDePersonaFiscal.PersonaJuridica ) );
			lneActividadEconomicaPpal.Text         = "";
			lneActividadEconomicaSecundaria.Text   = "";
			tbcCompania.SelectedTab                = tbpGeneral;
			DefaultValueNumericFields();
			chkBaseFijaSN.Checked                  = true;
			chkDomiciliadaSN.Checked               = true;
			chkResidenteSN.Checked                 = true;
			chkDeclaraPorSeparadoSN.Checked        = true;
			
		}

		/// <summary>
		/// Saves according to the action and returns whether the insert or update succeeded. When
		/// CanBeInserted refuses, it returns false without a message from here. A failed insert or
		/// update shows the navigator's message. Delete always returns false, and any other action
		/// only shows a warning.
		/// </summary>
		protected override bool StoreRecord( bool valStoreAndExit )
		{
			bool           result = false;
			string         msg = null;
			switch( mAction )
			{
				case eAccionSR.Insertar:
					SetNavigatorValuesFromForm();
					if (insCompania.CanBeInserted())
					{						
						result = insCompania.InsertRecord( ref msg );
						if (result)
						{
							// The security record is inserted before the new company becomes
							// current, so it already carries the new code when post-selection
							// processes run.
							InsertRecordOfCompanySecurity();
							SetNewCompanyAsCurrent();
							// The action is switched to Cancelado before Close, so code that reads
							// mAction while the form closes no longer sees Insertar.
							mAction = eAccionSR.Cancelado;
							Close();
						}
						else
						{
							LibMsg.ValidationError( this,  msg, insCompania.MessageName() );
							txtCodigo.Focus();
						}
					}
					break;
				case eAccionSR.Modificar:
					//Si cambio algun dato que tiene efecto sobre los calculos de las planilas insertadas le advierte al ususario
					if (CambioAlgunValorQueAfectaCalculosDePlanillas())
					{
						LibMsg.Alert(" Han sido modificados campos que afectan los cálculos de las planillas insertadas. Para que los cambios pertinentes tengan lugar deberá proceder a modificar las planillas.", "ADVERTENCIA");
					}
					// The comparison above reads the navigator's old values, so it must run before
					// this call overwrites them with the form's values.
					SetNavigatorValuesFromForm();
					result = insCompania.UpdateRecord( eAccionSR.Modificar, ref msg );
					if (result)
					{
                        // A failed security update is only reported; the company update has
                        // already succeeded and is kept.
                        if (!insCompanySecurity.UpdateRecord(eAccionSR.Modificar, ref msg))
                        {
                            LibMsg.Warning(this, "No se pudo actualizar el record de seguridad.");
                        }
						// When the edited company is the globally current one, its global copy is
						// refilled and the post-selection processes run again, so the rest of the
						// program sees the new values.
						if (insCompania.Codigo == clsCompaniaActual.Codigo)
						{
							clsCompaniaActual.FillValues( insCompania );
							clsLibDer.EjecutaProcesosPostEscogerCompania();
						}
						if (valStoreAndExit)
						{
							mAction = eAccionSR.Cancelado;
							Close();
						}
						else
						{
							// Save-and-stay clears the form. When this is called from
							// PreviousOrNextRecord, the next record is then loaded into it.
							ClrFormValues();
						}
					}
					else
					{
						LibMsg.ValidationError( this,  msg, insCompania.MessageName() );
					}
					// Focus returns to the code after any save that stays open, whether or not the
					// update succeeded.
					if (!valStoreAndExit)
					{
						txtCodigo.Focus();
					}
					break;
                // The form is copied into the navigator and the record deleted, then the form
                // closes; result stays false in this branch.
                case eAccionSR.Eliminar:
                    SetNavigatorValuesFromForm();
                    insCompania.DeleteRecord();
                    Close();
                    break;
				default:
					LibMsg.Warning( "Falta Programarlo para esta acción" );
					break;
			}
			return( result );
		}

		/// <summary>
		/// In Modificar the current record is saved first without closing, and a failed save keeps
		/// the user on the same record. In other actions the form moves without saving. After the
		/// move the form is reloaded and the buttons are refreshed, and the form closes if the new
		/// row cannot be chosen for the action.
		/// </summary>
		protected override void PreviousOrNextRecord( bool valPrevious )
		{
			bool saved = true;
			if (mAction == eAccionSR.Modificar)
			{
				saved = StoreRecord( false );
			}
			if (saved)
			{			
				ClrFormValues();
				if (valPrevious)
				{
					insCompania.PrevRow( ref mActualRow );						
				}
				else
				{
					insCompania.NextRow( ref mActualRow );
				}
				SetFormValuesFromNavigator();
				InitLookAndFeel();
				if( !insCompania.CanBeChoosen( mAction  ) )
				{
					mAction = eAccionSR.Cancelado;
					Close();
				}
			}
		}

		/// <summary>
		/// Skipped while cancelling or deleting. Otherwise it opens the city list filtered by the
		/// typed text, even when that text is empty, and copies back the chosen name. Closing the
		/// list without a choice cancels validation, which keeps focus in the box.
		/// </summary>
		private void txtCiudad_Validating( object sender, CancelEventArgs e )
		{
			try
			{	
				if ( mAction != eAccionSR.Cancelar && mAction != eAccionSR.Eliminar )
				{
					clsCiudadNav insCiudad = new clsCiudadNav();
					insCiudad.NombreCiudad = txtCiudad.Text;
					if ( insCiudad.ShowListSelect( "NombreCiudad", txtCiudad.Text ) )
					{
						txtCiudad.Text = insCiudad.NombreCiudad;
					}
					else
					{
						e.Cancel = true;
					}
				}    	
			}
			catch (System.Exception theException)
			{       
				LibError.Show( theException );
			}
		}

		/// <summary>
		/// An empty code is accepted and clears the description. Otherwise the activity list opens
		/// filtered by the code. A choice fills both the code and the description, while no choice
		/// cancels validation and clears the description.
		/// </summary>
		private void txtCodigoCIIU_Validating( object sender, CancelEventArgs e )
		{
			try
			{
				if( mAction != eAccionSR.Cancelar && mAction != eAccionSR.Eliminar )
				{
					if( txtCodigoCIIU.Text != "" )
					{
						clsCiiuNav insCiiu = new clsCiiuNav();
						if( insCiiu.ShowListSelect( "Codigo", txtCodigoCIIU.Text ) )
						{
							txtCodigoCIIU.Text = insCiiu.Codigo;
							lneActividadEconomicaPpal.Text = insCiiu.Descripcion;
						}
						else
						{
							e.Cancel = true;
							lneActividadEconomicaPpal.Text = "";
						}
					}
					else
					{
						lneActividadEconomicaPpal.Text = "";
					}
				}
			}
			catch( System.Exception theException)
			{
				LibError.Show( theException );
			}
		}

		/// <summary>
		/// Same flow as the main activity code, but for the secondary code and its description
		/// label.
		/// </summary>
		private void txtCodigoCIIU2_Validating( object sender, CancelEventArgs e )
		{
			try
			{
				if( mAction != eAccionSR.Cancelar && mAction != eAccionSR.Eliminar )
				{
					if( txtCodigoCIIU2.Text != "" )
					{
						clsCiiuNav insCiiu = new clsCiiuNav();
						if( insCiiu.ShowListSelect( "Codigo", txtCodigoCIIU2.Text ) )
						{
							txtCodigoCIIU2.Text = insCiiu.Codigo;
							lneActividadEconomicaSecundaria.Text = insCiiu.Descripcion;
						}
						else
						{
							e.Cancel = true;
							lneActividadEconomicaSecundaria.Text = "";
						}
					}
					else
					{
						lneActividadEconomicaSecundaria.Text = "";
					}
				}
			}
			catch( System.Exception theException)
			{
				LibError.Show( theException );
			}
		}

		/// <summary>
		/// Returns true when the country in txtCodigoPais has a local-currency row valid today. The
		/// query filters IGDer_MonedaLocal by CodigoPais and by two date conditions in parentheses:
		/// VigenteDesde &lt;= today and VigenteHasta &gt;= today. An empty country code returns
		/// false without querying.
		/// </summary>
		private bool ExisteMonedaLocalVigenteParaEstePais()
		{
			bool seEncontroMonedaVigente = false;
			string sql = "";
			string whereSql = "";
			string otraWhereSql = "";
			clsMonedaLocalNav insMonedaLocal = new clsMonedaLocalNav();

			if (txtCodigoPais.Text != "")
			{
				otraWhereSql = LibDb.Sql.SqlDateValueWithOperators("", "VigenteDesde", LibDate.Today(), LibDb.Db.DateFormatInSqlServer, "", " <= ");
				otraWhereSql = LibDb.Sql.SqlDateValueWithOperators(otraWhereSql, "VigenteHasta", LibDate.Today(), LibDb.Db.DateFormatInSqlServer, "", " >= ");

				whereSql = LibDb.Sql.SqlValueWithAnd("", "CodigoPais", txtCodigoPais.Text);
				whereSql = whereSql + " AND (" + otraWhereSql + ")";
				sql = "SELECT * FROM IGDer_MonedaLocal " + LibDb.Sql.WhereSql(whereSql);
				if (insMonedaLocal.SearchBySql(sql, false))
				{
					seEncontroMonedaVigente = true;
				}
				
			}
			return seEncontroMonedaVigente;
		}

		/// <summary>
		/// The RIF rules live in the navigator and depend on the action. A rejected value cancels
		/// validation and shows the navigator's message.
		/// </summary>
		private void txtNumeroDeRIF_Validating( object sender, CancelEventArgs e )
		{
			string msg = "";
			try
			{
				if (!insCompania.IsValidNumeroDeRif(mAction, txtNumeroDeRIF.Text, ref msg))
				{
					e.Cancel = true;
					LibMsg.ValidationError( this, msg, insCompania.MessageName() );
				}
			}
			catch( System.Exception theException )
			{
				LibError.Show( theException );
			}
		}

		/// <summary>
		/// The security tab stays for Insertar and Cancelar. For any other action it stays only
		/// when the current user is a supervisor.
		/// </summary>
		private void ShowTabSecurity()
		{
			bool showTab = false;
			if ( mAction == eAccionSR.Insertar || mAction == eAccionSR.Cancelar )
			{
				showTab = true;
			}
			else
			{
				showTab = LibCurrentUser.IsSuperviser;
			}
			if (!showTab)
			{
				tbcCompania.Controls.Remove( tbpSeguridad );
			}
		}

		/// <summary>
		/// Fills the country code and name from a country navigator, then looks up the local
		/// currency for that code.
		/// </summary>
		private void AssignFieldValuesFromConnectionPais( clsPaisNav insPais )
		{
			txtCodigoPais.Text = insPais.Codigo;
			lneNombrePais.Text = insPais.Nombre;
			lneMonedaLocal.Text = MonedaLocal( txtCodigoPais.Text );
		}

		/// <summary>
		/// Returns the country's name, or an empty string when the code is not found.
		/// </summary>
		private string NombrePais( string valCodigoPais )
		{
			string result = "";
			clsPaisNav insPais = new clsPaisNav();
			if ( insPais.SearchByCodigo( valCodigoPais, true ) )
			{
				result = insPais.Nombre;
			}
			return result ;
		}

		/// <summary>
		/// Uses the same date-window query as ExisteMonedaLocalVigenteParaEstePais, but runs it
		/// even for an empty code. The matching row's CodigoMoneda is then looked up in the
		/// currency table. For a currency named "Dólar" with symbol "$" the result is "Dólar - $".
		/// Either lookup failing gives an empty string.
		/// </summary>
		private string MonedaLocal( string valCodigoPais )
		{
			string result = "";
			string whereSql = "";
			string otraWhereSql = "";
			string sql = "";
			clsMonedaLocalNav insMonedaLocal;
			clsMonedaNav insMoneda = new clsMonedaNav();

			insMonedaLocal = new clsMonedaLocalNav();
			otraWhereSql = LibDb.Sql.SqlDateValueWithOperators("", "VigenteDesde", LibDate.Today(), LibDb.Db.DateFormatInSqlServer, "", " <= ");
			otraWhereSql = LibDb.Sql.SqlDateValueWithOperators(otraWhereSql, "VigenteHasta", LibDate.Today(), LibDb.Db.DateFormatInSqlServer, "", " >= ");

			whereSql = LibDb.Sql.SqlValueWithAnd("", "CodigoPais", valCodigoPais);
			whereSql = whereSql + " AND (" + otraWhereSql + ")";
			sql = "SELECT * FROM IGDer_MonedaLocal " + LibDb.Sql.WhereSql(whereSql);

			if ( insMonedaLocal.SearchBySql( sql, true ) )
			{
				if( insMoneda.SearchByCodigo( insMonedaLocal.CodigoMoneda, true ) )
				{
					result = insMoneda.Nombre + " - " + insMoneda.Simbolo;
				}     
   
			}

			return result;
		}

        /// <summary>
        /// Called only after the company insert has succeeded, to store the access list chosen on
        /// the Seguridad tab under the new company's code.
        /// </summary>
        private void InsertRecordOfCompanySecurity()
        {
            string msg = null;
            try
            {
                // The security record takes the code of the company just inserted; a failed insert
                // of access rights is reported to the user, and the company stays stored.
                insCompanySecurity.CompanyCode = insCompania.Codigo;
                if (!insCompanySecurity.InsertRecord(ref msg))
                {
                    LibMsg.Warning(this, "No se pudo insertar el record de seguridad.");
                }
            }
            catch (System.Exception theException)
            {
                LibError.Show(theException);
            }
        }

        /// <summary>
        /// Re-reads the inserted company by its code, so the global current company is filled from
        /// the stored row rather than from the form. If the row cannot be found, the user is warned
        /// and the current company is left unchanged.
        /// </summary>
        private void SetNewCompanyAsCurrent()
        {
            if (insCompania.SearchByCodigo(insCompania.Codigo, true))
            {
                clsCompaniaActual.FillValues(insCompania);
                clsLibDer.EjecutaProcesosPostEscogerCompania();
            }
            else
            {
                LibMsg.Warning("No se pudo colocar el " + clsCompaniaActual.PromptCompania + " insertado como actual.");
            }
        }

		/// <summary>
		/// On insert, entering an empty code box proposes the next code, generated by a separate
		/// navigator instance rather than the field. The text is then selected, so typing replaces
		/// the proposal.
		/// </summary>
		private void txtCodigo_Enter( object sender, EventArgs e )
		{
			try
			{
				if ( mAction == eAccionSR.Insertar && txtCodigo.Text == "")
				{
					clsCompaniaNav insCompania = new clsCompaniaNav();
					txtCodigo.Text = insCompania.GeneraElProximoCodigo();
					insCompania = null;
				}
				SelectAllTextInTextBox( sender, e );
			}
			catch (System.Exception theException)
			{       
				LibError.Show( theException );
			}
		}

		/// <summary>
		/// The navigator decides whether the code is acceptable for this action; a rejection
		/// cancels validation and keeps focus on the code.
		/// </summary>
		private void txtCodigo_Validating(object sender, CancelEventArgs e)
		{
			string msg = "";
			try
			{
				if (!insCompania.IsValidCodigo(mAction, txtCodigo.Text, ref msg))
				{
					e.Cancel = true;
					LibMsg.ValidationError(this, msg, insCompania.MessageName());
				}
            }
			catch( System.Exception theException )
			{
				LibError.Show( theException );
			}
		}

		/// <summary>
		/// Name rules also live in the navigator; a rejection cancels validation and shows its
		/// message.
		/// </summary>
		private void txtNombre_Validating(object sender, CancelEventArgs e)
		{
			string msg = "";
			try
			{
				if (!insCompania.IsValidNombre(mAction, txtNombre.Text, ref msg))
				{
					e.Cancel = true;
					LibMsg.ValidationError(this, msg, insCompania.MessageName());
                }
			}
			catch( System.Exception theException )
			{
				LibError.Show( theException );
			}
		}

        /// <summary>
        /// First checks the typed text against the combo's items, then copies the selected
        /// element's text into the hidden percentage box. That text is what
        /// SetNavigatorValuesFromForm later parses into PorcentajeTarifa3.
        /// </summary>
        private void cmbTipoPorcentaje3_Leave(object sender, EventArgs e)
        {
            try
            {
                LibBaseApi.ValidateTextInCombo(cmbTipoPorcentaje3);
                txtPorcentajeTarifa3.Text = LibBaseApi.SelectedElementInComboToStr(cmbTipoPorcentaje3);
            }
            catch (System.Exception theException)
            {
                LibError.Show(theException);
            }
        }

		/// <summary>
		/// Only checks the combo's text against its items. Enabling the percentage combo and
		/// resetting it happen in cmbTipoDeTarifa_SelectedValueChanged.
		/// </summary>
		private void cmbTipoDeTarifa_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				// This handler is attached to the tariff combo and checks the tariff combo.
				LibBaseApi.ValidateTextInCombo( cmbTipoDeTarifa );
			}
			catch (System.Exception theException)
			{       
				LibError.Show( theException );
			}        
		}

		/// <summary>
		/// The layout is switched when the user leaves the combo. PersonaNatural gets the
		/// natural-person layout, and any other value gets the juridical layout.
		/// </summary>
		private void cmbTipoDePersona_Validating( object sender, CancelEventArgs e )
		{
			try
			{
				LibBaseApi.ValidateTextInCombo( cmbTipoDePersona );
				if( LibBaseApi.SelectedElementInComboToStr(cmbTipoDePersona) == clsETipoDePersonaFiscal.ToString( eTipoDePersonaFiscal.PersonaNatural ) )
				{
					OutCamposPersonaNatural();
				}
				else
				{
					OutCamposPersonaJuridica();
				}
			}
			catch( System.Exception theException )
			{
				LibError.Show( theException );
			}
		}

		/// <summary>
		/// Juridical layout: the name label reads "Razón Social" and the tariff list is refilled
		/// for juridical persons. The domicile box and the company type are editable only on insert
		/// or modify, and the company type resets to CA. The natural-person tab is removed and the
		/// General tab selected.
		/// </summary>
		private void OutCamposPersonaJuridica()
		{
			lblNombre.Text = "Razón Social";
			clsETipoDeTarifa.FillComboBoxSegunTipoDePersona( cmbTipoDeTarifa, eTipoDePersonaFiscal.PersonaJuridica );
			chkDomiciliadaSN.Enabled = ( mAction == eAccionSR.Insertar || mAction == eAccionSR.Modificar );
			cmbTipoDeSociedad.Enabled = ( mAction == eAccionSR.Insertar || mAction == eAccionSR.Modificar );
			LibBaseApi.SelectElementInComboBox( cmbTipoDeSociedad, clsETipoDeSociedad.ToString( eTipoDeSociedad.CA ) );
			tbcCompania.Controls.Remove( tbpOtrosDatosPersonaNatural );
			tbcCompania.SelectedTab = tbpGeneral;
		}

		/// <summary>
		/// Natural layout: the name label reads "Nombres y Apellidos" and the tariff list is
		/// refilled for natural persons. The domicile box is unchecked and locked, and the company
		/// type is forced to NoAplica and locked.
		/// </summary>
		private void OutCamposPersonaNatural()
		{
			lblNombre.Text = "Nombres y Apellidos";
			clsETipoDeTarifa.FillComboBoxSegunTipoDePersona(cmbTipoDeTarifa,eTipoDePersonaFiscal.PersonaNatural);
			chkDomiciliadaSN.Enabled = false;
			chkDomiciliadaSN.Checked = false;
			cmbTipoDeSociedad.Enabled = false;
			LibBaseApi.SelectElementInComboBox( cmbTipoDeSociedad, clsETipoDeSociedad.ToString( eTipoDeSociedad.NoAplica ) );
			// The natural-person page is re-added only when it is missing, which keeps it from
			// being added twice when this runs repeatedly.
			if (!tbcCompania.TabPages.Contains( tbpOtrosDatosPersonaNatural ))
			{
				tbcCompania.Controls.Add( tbpOtrosDatosPersonaNatural );
			}
			tbcCompania.SelectedTab = tbpGeneral;
		}

		/// <summary>
		/// Switches the layout with validation off for the control that has focus. While it is off,
		/// focus changes caused by the tab changes do not raise that control's Validating handler.
		/// The flag is restored only when it was on before.
		/// </summary>
		private void OutCamposSegunTipoDePersona( eTipoDePersonaFiscal valTipoDePersona )
		{
			bool activarValidaciones = false;
			if (ActiveControl != null)
			{
				if (ActiveControl.CausesValidation)
				{
					ActiveControl.CausesValidation = false;
					activarValidaciones = true;
				}
			}

			if (valTipoDePersona == eTipoDePersonaFiscal.PersonaJuridica)
			{
				OutCamposPersonaJuridica();
			}
			else
			{
				OutCamposPersonaNatural();
			}

			if (activarValidaciones)
			{
				ActiveControl.CausesValidation = true;
			}
			
		}

		/// <summary>
		/// A juridical person may not keep NoAplica as its company type. When the user leaves the
		/// combo with that value, it is set back to CA without a message.
		/// </summary>
		private void cmbTipoDeSociedad_Validating( object sender, CancelEventArgs e )
		{
			try
			{
				LibBaseApi.ValidateTextInCombo( cmbTipoDeSociedad );
				if( LibBaseApi.SelectedElementInComboToStr( cmbTipoDeSociedad ) == clsETipoDeSociedad.ToString( eTipoDeSociedad.NoAplica ) &&
					LibBaseApi.SelectedElementInComboToStr( cmbTipoDePersona ) == clsETipoDePersonaFiscal.ToString( eTipoDePersonaFiscal.PersonaJuridica ) )
				{
					LibBaseApi.SelectElementInComboBox( cmbTipoDeSociedad, clsETipoDeSociedad.ToString( eTipoDeSociedad.CA ) );
				}
			}
			catch( System.Exception theException )
			{
				LibError.Show( theException );
			}
		}

		/// <summary>
		/// Day and month are checked together, because a day only has meaning with its month; for
		/// example 31 with 12 is the default pair. Leaving either box runs the same check.
		/// </summary>
		private void txtDiaDeCierre_Validating(object sender, CancelEventArgs e)
		{
			string msg = "";
			try
			{
				if (!insCompania.IsValidFechaDeCierre( mAction, LibConvert.ToInt( txtDiaDeCierre.Text ),LibConvert.ToInt( txtMesDeCierre.Text ), ref msg ))
				{
					e.Cancel = true;
					LibMsg.ValidationError( this, msg, insCompania.MessageName() );
				}
			}
			catch( System.Exception theException )
			{
				LibError.Show( theException );
			}
		}

		/// <summary>
		/// Mirrors the day handler, so changing only the month still checks the pair.
		/// </summary>
		private void txtMesDeCierre_Validating(object sender, CancelEventArgs e)
		{
			string msg = "";
			try
			{
				if (!insCompania.IsValidFechaDeCierre( mAction, LibConvert.ToInt( txtDiaDeCierre.Text ),LibConvert.ToInt( txtMesDeCierre.Text ), ref msg ))
				{
					e.Cancel = true;
					LibMsg.ValidationError( this, msg, insCompania.MessageName() );
				}
			}
			catch( System.Exception theException )
			{
				LibError.Show( theException );
			}
		}

		/// <summary>
		/// Clears both activity descriptions, then fills each one by looking up its stored code.
		/// Empty or unknown codes leave the description blank.
		/// </summary>
		private void SetFormValuesActividadEconomicaFromNavigator()
		{
			lneActividadEconomicaPpal.Text        = "";
			lneActividadEconomicaSecundaria.Text  = "";
			if ( LibString.Len( insCompania.CodigoCIIU ) > 0 )
			{
				clsCiiuNav insCiiu = new clsCiiuNav();
				if ( insCiiu.SearchByCodigo( insCompania.CodigoCIIU, true ) )
				{
					lneActividadEconomicaPpal.Text       = insCiiu.Descripcion;
				}   
			}
			if( LibString.Len( insCompania.CodigoCIIU2 ) > 0 )
			{
				clsCiiuNav insCiiu = new clsCiiuNav();
				if ( insCiiu.SearchByCodigo( insCompania.CodigoCIIU2, true ) )
				{
					lneActividadEconomicaSecundaria.Text = insCiiu.Descripcion;
				}
			}
		}

		/// <summary>
		/// An empty NIT is accepted. A NIT with invalid characters shows an alert and moves focus
		/// back to the box, without cancelling validation.
		/// </summary>
		private void txtRLNoNit_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				bool esValidoNit = false;
				if ( txtRLNoNit.Text != "" )
				{
					esValidoNit = clsLibDer.IsValidoNroNit( txtRLNoNit.Text );
					if ( !esValidoNit )
					{
						LibMsg.Alert( "El Nit que esta introduciendo tiene caracteres no válidos", "ADVERTENCIA" );
						txtRLNoNit.Focus();
					}
				}
			}
			catch( System.Exception theException )
			{
				LibError.Show( theException );
			}
		}

        /// <summary>
        /// Only checks the typed text against the nationality combo's items.
        /// </summary>
        private void cmbNacionalidad_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                LibBaseApi.ValidateTextInCombo(cmbNacionalidad);
            }
            catch (System.Exception theException)
            {
                LibError.Show(theException);
            }
        }

        /// <summary>
        /// Same item check for the legal representative's nationality.
        /// </summary>
        private void cmbRLNacionalidad_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                LibBaseApi.ValidateTextInCombo(cmbRLNacionalidad);
            }
            catch (System.Exception theException)
            {
                LibError.Show(theException);
            }
        }

		/// <summary>
		/// Compares ten inputs with the navigator's stored values. The tariff and percentage combos
		/// are compared as display text, and eight checkboxes are compared flag by flag. Any
		/// difference returns true. For example, a record stored with TarifaN2 and edited to
		/// TarifaN3 returns true.
		/// </summary>
		private bool CambioAlgunValorQueAfectaCalculosDePlanillas()
		{
			bool retVal = false;
			if( LibBaseApi.SelectedElementInComboToStr(cmbTipoDeTarifa) != clsETipoDeTarifa.ToString(insCompania.TipoDeTarifa)
				|| LibBaseApi.SelectedElementInComboToStr(cmbTipoPorcentaje3) != clsETipoPorcentaje3.ToString(insCompania.TipoPorcentaje3)
				|| chkExentoIslrSN.Checked != insCompania.ExentoIslrSN
				|| chkExentoIaeSN.Checked != insCompania.ExentoIaeSN
				|| chkExentoRarSN.Checked != insCompania.ExentoRarSN
				|| chkResidenteSN.Checked != insCompania.ResidenteSN
				|| chkCasadoSN.Checked != insCompania.CasadoSN
				|| chkDeclaraPorSeparadoSN.Checked != insCompania.DeclaraPorSeparadoSN
				|| chkSeparadoDeBienesSN.Checked != insCompania.SeparadoDeBienesSN
				|| chkRealizaActividadAgricolaSN.Checked != insCompania.RealizaActividadAgricolaSN )
				{
					retVal = true;
				}
			return retVal;
		}

		/// <summary>
		/// Acts only while inserting or modifying. Choosing TarifaN3 enables the percentage combo
		/// and moves focus to it. Any other tariff locks the combo, resets it to P60 and puts 60 in
		/// the hidden box, so the stored percentage returns to 60.
		/// </summary>
		private void cmbTipoDeTarifa_SelectedValueChanged(object sender, EventArgs e)
		{
			try
			{
                if ( mAction == eAccionSR.Insertar || mAction == eAccionSR.Modificar )
                {
                    LibBaseApi.ValidateTextInCombo( cmbTipoDeTarifa );
                    if ( LibBaseApi.SelectedElementInComboToStr( cmbTipoDeTarifa ) == clsETipoDeTarifa.ToString( eTipoDeTarifa.TarifaN3 ) )
                    {
                        LibBaseApi.EnableControl( cmbTipoPorcentaje3, true );
                        LibBaseApi.SetFocus( this, cmbTipoPorcentaje3 );
                    }
                    else
                    {
                        LibBaseApi.EnableControl( cmbTipoPorcentaje3, false );
                        LibBaseApi.SelectElementInComboBox( cmbTipoPorcentaje3, clsETipoPorcentaje3.ToString( eTipoPorcentaje3.P60 ) );
                        txtPorcentajeTarifa3.Text = LibConvert.ToStr( 60m, 2 );
                    }
                }
			}
			catch (System.Exception theException)
			{       
				LibError.Show( theException );
			}
		}
		#endregion
	}
}
