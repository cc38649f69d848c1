/*
 * A Windows Forms input screen for one record held by a clsARINav navigator, laid out as lettered
 * sections: remunerations (A, B), deductions (C, D), taxable income, tax and rebates (F, G, H),
 * the estimated tax and percentage (I, J) and an optional variation section (K).
 * InitLookAndFeelAndSetValues must run after the constructor to bind insARI, because nearly every
 * other member dereferences it. Control values flow in a loop: SetNavigatorValuesFromForm copies
 * the controls into the navigator, the navigator's RealizaLosCalculos derives the totals, and
 * SetFormValuesFromNavigator writes everything back. Most Validating and Click handlers close that
 * loop after each edit. StoreRecord uses the same push-then-calculate step before it inserts,
 * updates or deletes according to mAction.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LibCyretra.Base;
using Cyretra.Adm.Brl.GestionAdministrativa.Moneda;
using LibCyretra.Navigator;
using LibCyretra.DefGen;
namespace Der
{
	public partial class frmARIInput : LibFrmBaseInputNew
	{
       /// <summary>
       /// Navigator that owns the current record, its derived totals and its persistence. It is
       /// created or received in InitLookAndFeelAndSetValues and set to null in Dispose, so any
       /// handler that runs outside that window would throw. The handlers' try/catch would then
       /// show the error through LibError.Show.
       /// </summary>
       private clsARINav insARI = null;
		private System.Windows.Forms.Label lblFechaIndice;
		private System.Windows.Forms.Label lblMontoUnidadTributaria;
		private System.Windows.Forms.Label lblNoUTporSerPersonaNatural;
		private System.Windows.Forms.Label lblNoUTporCadaDescendiente;
		private System.Windows.Forms.Label lblMesdelavariacion;
		private System.Windows.Forms.Label lblRemuneracionesServic;
		private System.Windows.Forms.Label lblHonorariosProfesionales;
		private System.Windows.Forms.Label lblTotalCargasFamiliares;
		private System.Windows.Forms.Label lblDesgravamenUnico;
		private System.Windows.Forms.DateTimePicker dtpFechaIndice;
		private System.Windows.Forms.TextBox txtPrimerApellido;
		private System.Windows.Forms.TextBox txtNoUTporSerPersonaNatural;
		private System.Windows.Forms.TextBox txtNoUTporCadaDescendiente;
		private System.Windows.Forms.CheckBox chkEsVariacion;
		private System.Windows.Forms.ComboBox cmbMesdelavariacion;
		private System.Windows.Forms.TextBox txtRemuneracionesServic;
		private System.Windows.Forms.TextBox txtDesgravamenUnico;
		private System.Windows.Forms.Label lneDatosContribuyente;
		private System.Windows.Forms.TextBox txtNacionalidad;
		private System.Windows.Forms.Label lblNacionalidad;
		private System.Windows.Forms.TabPage tbpRemuneraciones;
		private System.Windows.Forms.TabPage tbpDesgravamenes;
		private System.Windows.Forms.TabPage tbpVariaciones;
		private System.Windows.Forms.TabControl tbcDatosGenerales;
		private System.Windows.Forms.TabPage tbpSeccionA;
		private System.Windows.Forms.Label lblImpuestoEstimadoaPagar;
		private System.Windows.Forms.Label lblPorcentaje;
		/// <summary>
		/// Only its Location changes after construction: RemovetbpVariaciones puts it at x 280 and
		/// AgregatbpVariaciones at x 351.
		/// </summary>
		private System.Windows.Forms.Label lblParaOcultar;
		private System.Windows.Forms.Label lnePorcentaje;
		private System.Windows.Forms.Label lneImpuestoEstimadoaPagar;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel pnlOrganismos;
		private System.Windows.Forms.Label lneNombreDeLasEmpresas;
		private System.Windows.Forms.Label lblNombreEmpresauOrganismo1;
		private System.Windows.Forms.TextBox txtNombreEmpresauOrganismo1;
		private System.Windows.Forms.TextBox txtNombreEmpresauOrganismo2;
		private System.Windows.Forms.Label lblNombreEmpresauOrganismo2;
		private System.Windows.Forms.Label lblNombreEmpresauOrganismo3;
		private System.Windows.Forms.TextBox txtNombreEmpresauOrganismo3;
		private System.Windows.Forms.TextBox txtNombreEmpresauOrganismo4;
		private System.Windows.Forms.Label lblNombreEmpresauOrganismo4;
		private System.Windows.Forms.Panel pnlSeccionA;
		private System.Windows.Forms.Label lneRemuneracion;
		private System.Windows.Forms.Label lblCantidadEmpresaA;
		private System.Windows.Forms.Label lblCantidadEmpresaB;
		private System.Windows.Forms.Label lblCantidadEmpresaC;
		private System.Windows.Forms.Label lblCantidadEmpresaD;
		private System.Windows.Forms.TextBox txtCantidadEmpresaA;
		private System.Windows.Forms.TextBox txtCantidadEmpresaB;
		private System.Windows.Forms.TextBox txtCantidadEmpresaC;
		private System.Windows.Forms.TextBox txtCantidadEmpresaD;
		private System.Windows.Forms.Label lblTotalRemuneracionesPercibidas;
		private System.Windows.Forms.Label lblMensaje;
		private System.Windows.Forms.Label lneRemuneracionesAPercibir;
		private System.Windows.Forms.Panel pnlSeccionB;
		private System.Windows.Forms.Label lneConversion;
		private System.Windows.Forms.Label lneTotalConversionRemuneraciones;
		private System.Windows.Forms.Label lneMontoUnidadTributaria;
		private System.Windows.Forms.Label lneTotalRemunaracionesSeccionB;
		private System.Windows.Forms.Label lbligualdad;
		private System.Windows.Forms.Label lblDivisor;
		private System.Windows.Forms.Label lblValorUTSeccionB;
		private System.Windows.Forms.Label lblTotalRemuneracionSeccionB;
		private System.Windows.Forms.Panel pnlSeccionC;
		private System.Windows.Forms.Label lneTotalSeccionDesgravamenes;
		private System.Windows.Forms.Label lblTotalSecciónDesgravamenes;
		private System.Windows.Forms.CheckBox chkOptaPorDesgravamenUnico;
		private System.Windows.Forms.Label lblInstitutosDocentes;
		private System.Windows.Forms.TextBox txtInstitutosDocentes;
		private System.Windows.Forms.Label lblSegurosdeVida;
		private System.Windows.Forms.TextBox txtSegurosdeVida;
		private System.Windows.Forms.Label lblServiciosMedicos;
		private System.Windows.Forms.TextBox txtServiciosMedicos;
		private System.Windows.Forms.Label lblAlquilerViviendaPcpal;
		private System.Windows.Forms.TextBox txtAlquilerViviendaPcpal;
		private System.Windows.Forms.Label lneDesgravamenes;
		private System.Windows.Forms.Panel pnlSeccionD;
		private System.Windows.Forms.Label lneConversionDesgravamenes;
		private System.Windows.Forms.Label lneTotalConversionDesgravamenes;
		private System.Windows.Forms.Label lneValorUT;
		private System.Windows.Forms.Label lneDesgravamenesEstimados;
		private System.Windows.Forms.Label lblIgualdadD;
		private System.Windows.Forms.Label lblDivisorD;
		private System.Windows.Forms.Label lblValorUtDesgravamanes;
		private System.Windows.Forms.Label lblDesgravamensEstimados;
		private System.Windows.Forms.Panel pnlSeccionF;
		private System.Windows.Forms.Label lneDeterminacionRenta;
		private System.Windows.Forms.Label lneTotalRentaGravable;
		private System.Windows.Forms.Label lneTotalDesgravamenes;
		private System.Windows.Forms.Label lneRemuneraciones;
		private System.Windows.Forms.Label lblTotalRentaGravable;
		private System.Windows.Forms.Label lblTotalREmuneraciones;
		private System.Windows.Forms.Label lblTotalDesgravamenes;
		private System.Windows.Forms.Panel pnlSeccionG;
		private System.Windows.Forms.Label lneCalculoImpuesto;
		private System.Windows.Forms.Label lneTotalImptAnoGravable;
		private System.Windows.Forms.Label lblTotalImptAnoGravable;
		private System.Windows.Forms.Panel pnlSeccionH;
		private System.Windows.Forms.Label lneRebajas;
		private System.Windows.Forms.Label lneImptosRetenidosDeMasEnUt;
		private System.Windows.Forms.Label lneTotalRebajas;
		private System.Windows.Forms.TextBox txtNumerodeCargas;
		private System.Windows.Forms.Label lneTotalCargasFamiliares;
		private System.Windows.Forms.Label lneRebajaPersonal;
		private System.Windows.Forms.Label lblTotalRebajas;
		private System.Windows.Forms.TextBox txtImpuestosRetenidosdemas;
		private System.Windows.Forms.Label lblImpuestosRetenidosdemas;
		private System.Windows.Forms.Label lblUtCargaFamiliar;
		private System.Windows.Forms.Label lblUTPorCadenaDescendiente;
		private System.Windows.Forms.Label lblNumerodeCargas;
		private System.Windows.Forms.Label lblUTREbajaPersonal;
		private System.Windows.Forms.Label lblUTPorSerPersonaN;
		private System.Windows.Forms.Label lblRebajaPersonal;
		private System.Windows.Forms.Panel pnlSeccionK;
		private System.Windows.Forms.Label lneVariacion;
		private System.Windows.Forms.Label lnePorcentajeConVariacion;
		private System.Windows.Forms.Label lblPorcentajeConVariacion;
		private System.Windows.Forms.TextBox txtTotalRemuneracionesPercibidas;
		private System.Windows.Forms.Label lblTotalRemuneracionesPercibida;
		private System.Windows.Forms.Label lblTotalImpuestoRetenido;
		private System.Windows.Forms.TextBox txtTotalImpuestoRetenido;
		/// <summary>
		/// Set to the picker's value on every fill from the navigator and to LibDate.EmptyDate() by
		/// SetDefaultFormValues.
		/// </summary>
		private System.DateTime mFechaAnterior;
//Constructor del Form
		public frmARIInput( string initRecordUserName,eAccionSR initAction ) : base( initRecordUserName, initAction )
		{
			// Any failure while building the form is shown through LibError.Show instead of
			// propagating, so the caller still gets a form instance.
			try
			{	
				//Requerido por el Designer
				InitializeComponent();
				// Show and delete actions get a read-only form. The remaining setup still runs so
				// the fields display correctly.
				DisableAllFieldsIfActionIn( new int[] { (int)eAccionSR.Mostrar, (int)eAccionSR.Borrar } );
//INICIO CAST
				WriteFieldEvents();                
//END CAST
				DeactivateCalculatedFields();
                // The month combo is filled here, before any record is loaded, because
                // SetFormValuesFromNavigator selects the month by its text and can only find items
                // that already exist.
                new clsEMesVariacion().FillComboBox( ref this.cmbMesdelavariacion );
	            // The header label takes its colour from the library, overriding the Firebrick set
	            // by the designer.
	            lneDatosContribuyente.ForeColor = LibColor.LabelTitleForeColor();
                // Fills the header label with the company's RIF number and name.
                OutDatosContribuyente();
			}
			catch( System.Exception e )
			{
				// Constructor errors are reported and swallowed, matching every event handler in
				// this form.
				LibError.Show( e );
			}
		}
		//Clase Form.Dispose usado por el Designer
		protected override void Dispose( bool disposing )
		{
			// Managed cleanup runs only on an explicit Dispose, not from the finalizer.
			if( disposing )
			{
                // Drops the form's reference to the navigator, so any handler that runs after this
                // point fails on insARI.
                insARI = null;
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base form must dispose its own controls whether or not disposing is true.
			base.Dispose( disposing );
		}
		#region Código Generado por el Diseñador de Windows Forms

		/// <summary>
		/// Método necesario para admitir el Diseñador, no se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmARIInput));
            this.lblFechaIndice = new System.Windows.Forms.Label();
            this.dtpFechaIndice = new System.Windows.Forms.DateTimePicker();
            this.txtPrimerApellido = new System.Windows.Forms.TextBox();
            this.lblMontoUnidadTributaria = new System.Windows.Forms.Label();
            this.lblNoUTporSerPersonaNatural = new System.Windows.Forms.Label();
            this.txtNoUTporSerPersonaNatural = new System.Windows.Forms.TextBox();
            this.lblNoUTporCadaDescendiente = new System.Windows.Forms.Label();
            this.txtNoUTporCadaDescendiente = new System.Windows.Forms.TextBox();
            this.chkEsVariacion = new System.Windows.Forms.CheckBox();
            this.lblMesdelavariacion = new System.Windows.Forms.Label();
            this.cmbMesdelavariacion = new System.Windows.Forms.ComboBox();
            this.lblRemuneracionesServic = new System.Windows.Forms.Label();
            this.txtRemuneracionesServic = new System.Windows.Forms.TextBox();
            this.lblHonorariosProfesionales = new System.Windows.Forms.Label();
            this.lblTotalCargasFamiliares = new System.Windows.Forms.Label();
            this.lblDesgravamenUnico = new System.Windows.Forms.Label();
            this.txtDesgravamenUnico = new System.Windows.Forms.TextBox();
            this.lneDatosContribuyente = new System.Windows.Forms.Label();
            this.txtNacionalidad = new System.Windows.Forms.TextBox();
            this.lblNacionalidad = new System.Windows.Forms.Label();
            this.tbcDatosGenerales = new System.Windows.Forms.TabControl();
            this.tbpRemuneraciones = new System.Windows.Forms.TabPage();
            this.pnlSeccionB = new System.Windows.Forms.Panel();
            this.lneConversion = new System.Windows.Forms.Label();
            this.lneTotalConversionRemuneraciones = new System.Windows.Forms.Label();
            this.lneMontoUnidadTributaria = new System.Windows.Forms.Label();
            this.lneTotalRemunaracionesSeccionB = new System.Windows.Forms.Label();
            this.lbligualdad = new System.Windows.Forms.Label();
            this.lblDivisor = new System.Windows.Forms.Label();
            this.lblValorUTSeccionB = new System.Windows.Forms.Label();
            this.lblTotalRemuneracionSeccionB = new System.Windows.Forms.Label();
            this.pnlSeccionA = new System.Windows.Forms.Panel();
            this.lneRemuneracionesAPercibir = new System.Windows.Forms.Label();
            this.lneRemuneracion = new System.Windows.Forms.Label();
            this.lblCantidadEmpresaA = new System.Windows.Forms.Label();
            this.lblCantidadEmpresaB = new System.Windows.Forms.Label();
            this.lblCantidadEmpresaC = new System.Windows.Forms.Label();
            this.lblCantidadEmpresaD = new System.Windows.Forms.Label();
            this.txtCantidadEmpresaA = new System.Windows.Forms.TextBox();
            this.txtCantidadEmpresaB = new System.Windows.Forms.TextBox();
            this.txtCantidadEmpresaC = new System.Windows.Forms.TextBox();
            this.txtCantidadEmpresaD = new System.Windows.Forms.TextBox();
            this.lblTotalRemuneracionesPercibidas = new System.Windows.Forms.Label();
            this.lblMensaje = new System.Windows.Forms.Label();
            this.pnlOrganismos = new System.Windows.Forms.Panel();
            this.lneNombreDeLasEmpresas = new System.Windows.Forms.Label();
            this.lblNombreEmpresauOrganismo1 = new System.Windows.Forms.Label();
            this.txtNombreEmpresauOrganismo1 = new System.Windows.Forms.TextBox();
            this.txtNombreEmpresauOrganismo2 = new System.Windows.Forms.TextBox();
            this.lblNombreEmpresauOrganismo2 = new System.Windows.Forms.Label();
            this.lblNombreEmpresauOrganismo3 = new System.Windows.Forms.Label();
            this.txtNombreEmpresauOrganismo3 = new System.Windows.Forms.TextBox();
            this.txtNombreEmpresauOrganismo4 = new System.Windows.Forms.TextBox();
            this.lblNombreEmpresauOrganismo4 = new System.Windows.Forms.Label();
            this.tbpDesgravamenes = new System.Windows.Forms.TabPage();
            this.pnlSeccionD = new System.Windows.Forms.Panel();
            this.lneConversionDesgravamenes = new System.Windows.Forms.Label();
            this.lneTotalConversionDesgravamenes = new System.Windows.Forms.Label();
            this.lneValorUT = new System.Windows.Forms.Label();
            this.lneDesgravamenesEstimados = new System.Windows.Forms.Label();
            this.lblIgualdadD = new System.Windows.Forms.Label();
            this.lblDivisorD = new System.Windows.Forms.Label();
            this.lblValorUtDesgravamanes = new System.Windows.Forms.Label();
            this.lblDesgravamensEstimados = new System.Windows.Forms.Label();
            this.pnlSeccionC = new System.Windows.Forms.Panel();
            this.lneDesgravamenes = new System.Windows.Forms.Label();
            this.lneTotalSeccionDesgravamenes = new System.Windows.Forms.Label();
            this.lblTotalSecciónDesgravamenes = new System.Windows.Forms.Label();
            this.chkOptaPorDesgravamenUnico = new System.Windows.Forms.CheckBox();
            this.lblInstitutosDocentes = new System.Windows.Forms.Label();
            this.txtInstitutosDocentes = new System.Windows.Forms.TextBox();
            this.lblSegurosdeVida = new System.Windows.Forms.Label();
            this.txtSegurosdeVida = new System.Windows.Forms.TextBox();
            this.lblServiciosMedicos = new System.Windows.Forms.Label();
            this.txtServiciosMedicos = new System.Windows.Forms.TextBox();
            this.lblAlquilerViviendaPcpal = new System.Windows.Forms.Label();
            this.txtAlquilerViviendaPcpal = new System.Windows.Forms.TextBox();
            this.tbpSeccionA = new System.Windows.Forms.TabPage();
            this.pnlSeccionH = new System.Windows.Forms.Panel();
            this.lneRebajas = new System.Windows.Forms.Label();
            this.lneImptosRetenidosDeMasEnUt = new System.Windows.Forms.Label();
            this.lneTotalRebajas = new System.Windows.Forms.Label();
            this.txtNumerodeCargas = new System.Windows.Forms.TextBox();
            this.lneTotalCargasFamiliares = new System.Windows.Forms.Label();
            this.lneRebajaPersonal = new System.Windows.Forms.Label();
            this.lblTotalRebajas = new System.Windows.Forms.Label();
            this.txtImpuestosRetenidosdemas = new System.Windows.Forms.TextBox();
            this.lblImpuestosRetenidosdemas = new System.Windows.Forms.Label();
            this.lblUtCargaFamiliar = new System.Windows.Forms.Label();
            this.lblUTPorCadenaDescendiente = new System.Windows.Forms.Label();
            this.lblNumerodeCargas = new System.Windows.Forms.Label();
            this.lblUTREbajaPersonal = new System.Windows.Forms.Label();
            this.lblUTPorSerPersonaN = new System.Windows.Forms.Label();
            this.lblRebajaPersonal = new System.Windows.Forms.Label();
            this.pnlSeccionG = new System.Windows.Forms.Panel();
            this.lneCalculoImpuesto = new System.Windows.Forms.Label();
            this.lneTotalImptAnoGravable = new System.Windows.Forms.Label();
            this.lblTotalImptAnoGravable = new System.Windows.Forms.Label();
            this.pnlSeccionF = new System.Windows.Forms.Panel();
            this.lneDeterminacionRenta = new System.Windows.Forms.Label();
            this.lneTotalRentaGravable = new System.Windows.Forms.Label();
            this.lneTotalDesgravamenes = new System.Windows.Forms.Label();
            this.lneRemuneraciones = new System.Windows.Forms.Label();
            this.lblTotalRentaGravable = new System.Windows.Forms.Label();
            this.lblTotalREmuneraciones = new System.Windows.Forms.Label();
            this.lblTotalDesgravamenes = new System.Windows.Forms.Label();
            this.lnePorcentaje = new System.Windows.Forms.Label();
            this.lneImpuestoEstimadoaPagar = new System.Windows.Forms.Label();
            this.lblImpuestoEstimadoaPagar = new System.Windows.Forms.Label();
            this.lblPorcentaje = new System.Windows.Forms.Label();
            this.tbpVariaciones = new System.Windows.Forms.TabPage();
            this.pnlSeccionK = new System.Windows.Forms.Panel();
            this.lneVariacion = new System.Windows.Forms.Label();
            this.lnePorcentajeConVariacion = new System.Windows.Forms.Label();
            this.lblPorcentajeConVariacion = new System.Windows.Forms.Label();
            this.txtTotalRemuneracionesPercibidas = new System.Windows.Forms.TextBox();
            this.lblTotalRemuneracionesPercibida = new System.Windows.Forms.Label();
            this.lblTotalImpuestoRetenido = new System.Windows.Forms.Label();
            this.txtTotalImpuestoRetenido = new System.Windows.Forms.TextBox();
            this.lblParaOcultar = new System.Windows.Forms.Label();
            this.tbcDatosGenerales.SuspendLayout();
            this.tbpRemuneraciones.SuspendLayout();
            this.pnlSeccionB.SuspendLayout();
            this.pnlSeccionA.SuspendLayout();
            this.pnlOrganismos.SuspendLayout();
            this.tbpDesgravamenes.SuspendLayout();
            this.pnlSeccionD.SuspendLayout();
            this.pnlSeccionC.SuspendLayout();
            this.tbpSeccionA.SuspendLayout();
            this.pnlSeccionH.SuspendLayout();
            this.pnlSeccionG.SuspendLayout();
            this.pnlSeccionF.SuspendLayout();
            this.tbpVariaciones.SuspendLayout();
            this.pnlSeccionK.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(288, 456);
            this.btnPrevious.TabIndex = 5;
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(400, 456);
            this.btnNext.TabIndex = 6;
            // 
            // btnStore
            // 
            this.btnStore.Location = new System.Drawing.Point(176, 456);
            this.btnStore.TabIndex = 4;
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(512, 456);
            this.btnExit.TabIndex = 7;
            // 
            // txtLastModified
            // 
            this.txtLastModified.Location = new System.Drawing.Point(16, 464);
            // 
            // lblLastModified
            // 
            this.lblLastModified.Location = new System.Drawing.Point(16, 448);
            // 
            // lblFechaIndice
            // 
            this.lblFechaIndice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaIndice.ForeColor = System.Drawing.Color.Navy;
            this.lblFechaIndice.Location = new System.Drawing.Point(24, 64);
            this.lblFechaIndice.Name = "lblFechaIndice";
            this.lblFechaIndice.Size = new System.Drawing.Size(80, 16);
            this.lblFechaIndice.TabIndex = 11;
            this.lblFechaIndice.Text = "Año Gravable: ";
            // 
            // dtpFechaIndice
            // 
            this.dtpFechaIndice.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFechaIndice.CustomFormat = "dd/MM/yyyy";
            this.dtpFechaIndice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFechaIndice.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFechaIndice.Location = new System.Drawing.Point(104, 60);
            this.dtpFechaIndice.Name = "dtpFechaIndice";
            this.dtpFechaIndice.Size = new System.Drawing.Size(88, 20);
            this.dtpFechaIndice.TabIndex = 0;
            // 
            // txtPrimerApellido
            // 
            this.txtPrimerApellido.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPrimerApellido.Location = new System.Drawing.Point(680, 640);
            this.txtPrimerApellido.MaxLength = 22;
            this.txtPrimerApellido.Name = "txtPrimerApellido";
            this.txtPrimerApellido.Size = new System.Drawing.Size(184, 20);
            this.txtPrimerApellido.TabIndex = 0;
            this.txtPrimerApellido.Visible = false;
            // 
            // lblMontoUnidadTributaria
            // 
            this.lblMontoUnidadTributaria.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMontoUnidadTributaria.ForeColor = System.Drawing.Color.Navy;
            this.lblMontoUnidadTributaria.Location = new System.Drawing.Point(688, 760);
            this.lblMontoUnidadTributaria.Name = "lblMontoUnidadTributaria";
            this.lblMontoUnidadTributaria.Size = new System.Drawing.Size(56, 16);
            this.lblMontoUnidadTributaria.TabIndex = 18;
            this.lblMontoUnidadTributaria.Text = "MontoUnidadTributaria";
            // 
            // lblNoUTporSerPersonaNatural
            // 
            this.lblNoUTporSerPersonaNatural.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoUTporSerPersonaNatural.ForeColor = System.Drawing.Color.Navy;
            this.lblNoUTporSerPersonaNatural.Location = new System.Drawing.Point(688, 784);
            this.lblNoUTporSerPersonaNatural.Name = "lblNoUTporSerPersonaNatural";
            this.lblNoUTporSerPersonaNatural.Size = new System.Drawing.Size(56, 16);
            this.lblNoUTporSerPersonaNatural.TabIndex = 19;
            this.lblNoUTporSerPersonaNatural.Text = "NoUTporSerPersonaNatural";
            // 
            // txtNoUTporSerPersonaNatural
            // 
            this.txtNoUTporSerPersonaNatural.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNoUTporSerPersonaNatural.Location = new System.Drawing.Point(680, 784);
            this.txtNoUTporSerPersonaNatural.MaxLength = 20;
            this.txtNoUTporSerPersonaNatural.Name = "txtNoUTporSerPersonaNatural";
            this.txtNoUTporSerPersonaNatural.Size = new System.Drawing.Size(184, 20);
            this.txtNoUTporSerPersonaNatural.TabIndex = 0;
            this.txtNoUTporSerPersonaNatural.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblNoUTporCadaDescendiente
            // 
            this.lblNoUTporCadaDescendiente.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoUTporCadaDescendiente.ForeColor = System.Drawing.Color.Navy;
            this.lblNoUTporCadaDescendiente.Location = new System.Drawing.Point(688, 832);
            this.lblNoUTporCadaDescendiente.Name = "lblNoUTporCadaDescendiente";
            this.lblNoUTporCadaDescendiente.Size = new System.Drawing.Size(56, 16);
            this.lblNoUTporCadaDescendiente.TabIndex = 21;
            this.lblNoUTporCadaDescendiente.Text = "NoUTporCadaDescendiente";
            // 
            // txtNoUTporCadaDescendiente
            // 
            this.txtNoUTporCadaDescendiente.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNoUTporCadaDescendiente.Location = new System.Drawing.Point(680, 832);
            this.txtNoUTporCadaDescendiente.MaxLength = 20;
            this.txtNoUTporCadaDescendiente.Name = "txtNoUTporCadaDescendiente";
            this.txtNoUTporCadaDescendiente.Size = new System.Drawing.Size(184, 20);
            this.txtNoUTporCadaDescendiente.TabIndex = 0;
            this.txtNoUTporCadaDescendiente.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chkEsVariacion
            // 
            this.chkEsVariacion.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkEsVariacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEsVariacion.ForeColor = System.Drawing.Color.Navy;
            this.chkEsVariacion.Location = new System.Drawing.Point(24, 88);
            this.chkEsVariacion.Name = "chkEsVariacion";
            this.chkEsVariacion.Size = new System.Drawing.Size(96, 20);
            this.chkEsVariacion.TabIndex = 1;
            this.chkEsVariacion.Text = "Es Variación";
            // 
            // lblMesdelavariacion
            // 
            this.lblMesdelavariacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMesdelavariacion.ForeColor = System.Drawing.Color.Navy;
            this.lblMesdelavariacion.Location = new System.Drawing.Point(144, 92);
            this.lblMesdelavariacion.Name = "lblMesdelavariacion";
            this.lblMesdelavariacion.Size = new System.Drawing.Size(32, 16);
            this.lblMesdelavariacion.TabIndex = 31;
            this.lblMesdelavariacion.Text = "Mes:";
            // 
            // cmbMesdelavariacion
            // 
            this.cmbMesdelavariacion.Location = new System.Drawing.Point(184, 87);
            this.cmbMesdelavariacion.Name = "cmbMesdelavariacion";
            this.cmbMesdelavariacion.Size = new System.Drawing.Size(88, 21);
            this.cmbMesdelavariacion.TabIndex = 2;
            // 
            // lblRemuneracionesServic
            // 
            this.lblRemuneracionesServic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemuneracionesServic.ForeColor = System.Drawing.Color.Navy;
            this.lblRemuneracionesServic.Location = new System.Drawing.Point(179, 180);
            this.lblRemuneracionesServic.Name = "lblRemuneracionesServic";
            this.lblRemuneracionesServic.Size = new System.Drawing.Size(56, 16);
            this.lblRemuneracionesServic.TabIndex = 34;
            this.lblRemuneracionesServic.Text = "RemuneracionesServic";
            // 
            // txtRemuneracionesServic
            // 
            this.txtRemuneracionesServic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemuneracionesServic.Location = new System.Drawing.Point(280, 696);
            this.txtRemuneracionesServic.MaxLength = 20;
            this.txtRemuneracionesServic.Name = "txtRemuneracionesServic";
            this.txtRemuneracionesServic.Size = new System.Drawing.Size(184, 20);
            this.txtRemuneracionesServic.TabIndex = 0;
            this.txtRemuneracionesServic.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRemuneracionesServic.Visible = false;
            // 
            // lblHonorariosProfesionales
            // 
            this.lblHonorariosProfesionales.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHonorariosProfesionales.ForeColor = System.Drawing.Color.Navy;
            this.lblHonorariosProfesionales.Location = new System.Drawing.Point(24, 946);
            this.lblHonorariosProfesionales.Name = "lblHonorariosProfesionales";
            this.lblHonorariosProfesionales.Size = new System.Drawing.Size(56, 16);
            this.lblHonorariosProfesionales.TabIndex = 50;
            this.lblHonorariosProfesionales.Text = "HonorariosProfesionales";
            // 
            // lblTotalCargasFamiliares
            // 
            this.lblTotalCargasFamiliares.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalCargasFamiliares.ForeColor = System.Drawing.Color.Navy;
            this.lblTotalCargasFamiliares.Location = new System.Drawing.Point(24, 1018);
            this.lblTotalCargasFamiliares.Name = "lblTotalCargasFamiliares";
            this.lblTotalCargasFamiliares.Size = new System.Drawing.Size(56, 16);
            this.lblTotalCargasFamiliares.TabIndex = 53;
            this.lblTotalCargasFamiliares.Text = "TotalCargasFamiliares";
            // 
            // lblDesgravamenUnico
            // 
            this.lblDesgravamenUnico.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDesgravamenUnico.ForeColor = System.Drawing.Color.Navy;
            this.lblDesgravamenUnico.Location = new System.Drawing.Point(24, 1354);
            this.lblDesgravamenUnico.Name = "lblDesgravamenUnico";
            this.lblDesgravamenUnico.Size = new System.Drawing.Size(56, 16);
            this.lblDesgravamenUnico.TabIndex = 67;
            this.lblDesgravamenUnico.Text = "DesgravamenUnico";
            // 
            // txtDesgravamenUnico
            // 
            this.txtDesgravamenUnico.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDesgravamenUnico.Location = new System.Drawing.Point(16, 1354);
            this.txtDesgravamenUnico.MaxLength = 20;
            this.txtDesgravamenUnico.Name = "txtDesgravamenUnico";
            this.txtDesgravamenUnico.Size = new System.Drawing.Size(184, 20);
            this.txtDesgravamenUnico.TabIndex = 0;
            this.txtDesgravamenUnico.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lneDatosContribuyente
            // 
            this.lneDatosContribuyente.BackColor = System.Drawing.Color.Transparent;
            this.lneDatosContribuyente.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lneDatosContribuyente.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lneDatosContribuyente.ForeColor = System.Drawing.Color.Firebrick;
            this.lneDatosContribuyente.Location = new System.Drawing.Point(5, 3);
            this.lneDatosContribuyente.Name = "lneDatosContribuyente";
            this.lneDatosContribuyente.Size = new System.Drawing.Size(499, 16);
            this.lneDatosContribuyente.TabIndex = 99;
            this.lneDatosContribuyente.Text = "lneDatosContribuyente";
            this.lneDatosContribuyente.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtNacionalidad
            // 
            this.txtNacionalidad.CausesValidation = false;
            this.txtNacionalidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNacionalidad.Location = new System.Drawing.Point(104, 36);
            this.txtNacionalidad.MaxLength = 11;
            this.txtNacionalidad.Name = "txtNacionalidad";
            this.txtNacionalidad.Size = new System.Drawing.Size(88, 20);
            this.txtNacionalidad.TabIndex = 102;
            this.txtNacionalidad.TabStop = false;
            // 
            // lblNacionalidad
            // 
            this.lblNacionalidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNacionalidad.ForeColor = System.Drawing.Color.Navy;
            this.lblNacionalidad.Location = new System.Drawing.Point(24, 40);
            this.lblNacionalidad.Name = "lblNacionalidad";
            this.lblNacionalidad.Size = new System.Drawing.Size(80, 16);
            this.lblNacionalidad.TabIndex = 103;
            this.lblNacionalidad.Text = "Nacionalidad:";
            // 
            // tbcDatosGenerales
            // 
            this.tbcDatosGenerales.Controls.Add(this.tbpRemuneraciones);
            this.tbcDatosGenerales.Controls.Add(this.tbpDesgravamenes);
            this.tbcDatosGenerales.Controls.Add(this.tbpSeccionA);
            this.tbcDatosGenerales.Controls.Add(this.tbpVariaciones);
            this.tbcDatosGenerales.Location = new System.Drawing.Point(8, 112);
            this.tbcDatosGenerales.Name = "tbcDatosGenerales";
            this.tbcDatosGenerales.SelectedIndex = 0;
            this.tbcDatosGenerales.Size = new System.Drawing.Size(720, 336);
            this.tbcDatosGenerales.TabIndex = 3;
            // 
            // tbpRemuneraciones
            // 
            this.tbpRemuneraciones.Controls.Add(this.pnlSeccionB);
            this.tbpRemuneraciones.Controls.Add(this.pnlSeccionA);
            this.tbpRemuneraciones.Controls.Add(this.pnlOrganismos);
            this.tbpRemuneraciones.Location = new System.Drawing.Point(4, 22);
            this.tbpRemuneraciones.Name = "tbpRemuneraciones";
            this.tbpRemuneraciones.Size = new System.Drawing.Size(712, 310);
            this.tbpRemuneraciones.TabIndex = 1;
            this.tbpRemuneraciones.Text = "Remuneraciones";
            // 
            // pnlSeccionB
            // 
            this.pnlSeccionB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSeccionB.Controls.Add(this.lneConversion);
            this.pnlSeccionB.Controls.Add(this.lneTotalConversionRemuneraciones);
            this.pnlSeccionB.Controls.Add(this.lneMontoUnidadTributaria);
            this.pnlSeccionB.Controls.Add(this.lneTotalRemunaracionesSeccionB);
            this.pnlSeccionB.Controls.Add(this.lbligualdad);
            this.pnlSeccionB.Controls.Add(this.lblDivisor);
            this.pnlSeccionB.Controls.Add(this.lblValorUTSeccionB);
            this.pnlSeccionB.Controls.Add(this.lblTotalRemuneracionSeccionB);
            this.pnlSeccionB.Location = new System.Drawing.Point(8, 256);
            this.pnlSeccionB.Name = "pnlSeccionB";
            this.pnlSeccionB.Size = new System.Drawing.Size(696, 48);
            this.pnlSeccionB.TabIndex = 127;
            // 
            // lneConversion
            // 
            this.lneConversion.AutoSize = true;
            this.lneConversion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lneConversion.ForeColor = System.Drawing.Color.Maroon;
            this.lneConversion.Location = new System.Drawing.Point(3, 3);
            this.lneConversion.Name = "lneConversion";
            this.lneConversion.Size = new System.Drawing.Size(354, 13);
            this.lneConversion.TabIndex = 135;
            this.lneConversion.Text = "B. Conversión de las Remuneraciones a Unidades Tributarias";
            // 
            // lneTotalConversionRemuneraciones
            // 
            this.lneTotalConversionRemuneraciones.Location = new System.Drawing.Point(527, 24);
            this.lneTotalConversionRemuneraciones.Name = "lneTotalConversionRemuneraciones";
            this.lneTotalConversionRemuneraciones.Size = new System.Drawing.Size(160, 16);
            this.lneTotalConversionRemuneraciones.TabIndex = 134;
            this.lneTotalConversionRemuneraciones.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lneMontoUnidadTributaria
            // 
            this.lneMontoUnidadTributaria.ForeColor = System.Drawing.Color.DarkGoldenrod;
            this.lneMontoUnidadTributaria.Location = new System.Drawing.Point(383, 24);
            this.lneMontoUnidadTributaria.Name = "lneMontoUnidadTributaria";
            this.lneMontoUnidadTributaria.Size = new System.Drawing.Size(120, 16);
            this.lneMontoUnidadTributaria.TabIndex = 133;
            this.lneMontoUnidadTributaria.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lneTotalRemunaracionesSeccionB
            // 
            this.lneTotalRemunaracionesSeccionB.Location = new System.Drawing.Point(178, 24);
            this.lneTotalRemunaracionesSeccionB.Name = "lneTotalRemunaracionesSeccionB";
            this.lneTotalRemunaracionesSeccionB.Size = new System.Drawing.Size(132, 16);
            this.lneTotalRemunaracionesSeccionB.TabIndex = 132;
            this.lneTotalRemunaracionesSeccionB.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbligualdad
            // 
            this.lbligualdad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbligualdad.ForeColor = System.Drawing.Color.Navy;
            this.lbligualdad.Location = new System.Drawing.Point(503, 24);
            this.lbligualdad.Name = "lbligualdad";
            this.lbligualdad.Size = new System.Drawing.Size(24, 16);
            this.lbligualdad.TabIndex = 131;
            this.lbligualdad.Text = "=";
            // 
            // lblDivisor
            // 
            this.lblDivisor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDivisor.ForeColor = System.Drawing.Color.Navy;
            this.lblDivisor.Location = new System.Drawing.Point(314, 24);
            this.lblDivisor.Name = "lblDivisor";
            this.lblDivisor.Size = new System.Drawing.Size(12, 16);
            this.lblDivisor.TabIndex = 130;
            this.lblDivisor.Text = "/";
            // 
            // lblValorUTSeccionB
            // 
            this.lblValorUTSeccionB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValorUTSeccionB.ForeColor = System.Drawing.Color.Navy;
            this.lblValorUTSeccionB.Location = new System.Drawing.Point(327, 24);
            this.lblValorUTSeccionB.Name = "lblValorUTSeccionB";
            this.lblValorUTSeccionB.Size = new System.Drawing.Size(56, 16);
            this.lblValorUTSeccionB.TabIndex = 129;
            this.lblValorUTSeccionB.Text = "Valor U.T.";
            // 
            // lblTotalRemuneracionSeccionB
            // 
            this.lblTotalRemuneracionSeccionB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalRemuneracionSeccionB.ForeColor = System.Drawing.Color.Navy;
            this.lblTotalRemuneracionSeccionB.Location = new System.Drawing.Point(7, 24);
            this.lblTotalRemuneracionSeccionB.Name = "lblTotalRemuneracionSeccionB";
            this.lblTotalRemuneracionSeccionB.Size = new System.Drawing.Size(176, 16);
            this.lblTotalRemuneracionSeccionB.TabIndex = 128;
            this.lblTotalRemuneracionSeccionB.Text = "Total Remuneraciones Estimadas";
            // 
            // pnlSeccionA
            // 
            this.pnlSeccionA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSeccionA.Controls.Add(this.lneRemuneracionesAPercibir);
            this.pnlSeccionA.Controls.Add(this.lneRemuneracion);
            this.pnlSeccionA.Controls.Add(this.lblCantidadEmpresaA);
            this.pnlSeccionA.Controls.Add(this.lblCantidadEmpresaB);
            this.pnlSeccionA.Controls.Add(this.lblCantidadEmpresaC);
            this.pnlSeccionA.Controls.Add(this.lblCantidadEmpresaD);
            this.pnlSeccionA.Controls.Add(this.txtCantidadEmpresaA);
            this.pnlSeccionA.Controls.Add(this.txtCantidadEmpresaB);
            this.pnlSeccionA.Controls.Add(this.txtCantidadEmpresaC);
            this.pnlSeccionA.Controls.Add(this.txtCantidadEmpresaD);
            this.pnlSeccionA.Controls.Add(this.lblTotalRemuneracionesPercibidas);
            this.pnlSeccionA.Controls.Add(this.lblMensaje);
            this.pnlSeccionA.Location = new System.Drawing.Point(8, 96);
            this.pnlSeccionA.Name = "pnlSeccionA";
            this.pnlSeccionA.Size = new System.Drawing.Size(696, 152);
            this.pnlSeccionA.TabIndex = 126;
            // 
            // lneRemuneracionesAPercibir
            // 
            this.lneRemuneracionesAPercibir.AutoSize = true;
            this.lneRemuneracionesAPercibir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lneRemuneracionesAPercibir.ForeColor = System.Drawing.Color.Maroon;
            this.lneRemuneracionesAPercibir.Location = new System.Drawing.Point(3, 3);
            this.lneRemuneracionesAPercibir.Name = "lneRemuneracionesAPercibir";
            this.lneRemuneracionesAPercibir.Size = new System.Drawing.Size(398, 13);
            this.lneRemuneracionesAPercibir.TabIndex = 145;
            this.lneRemuneracionesAPercibir.Text = "A. Estimación de las Remuneraciones por percibir en el año gravable";
            // 
            // lneRemuneracion
            // 
            this.lneRemuneracion.Location = new System.Drawing.Point(175, 128);
            this.lneRemuneracion.Name = "lneRemuneracion";
            this.lneRemuneracion.Size = new System.Drawing.Size(168, 16);
            this.lneRemuneracion.TabIndex = 144;
            this.lneRemuneracion.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCantidadEmpresaA
            // 
            this.lblCantidadEmpresaA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCantidadEmpresaA.ForeColor = System.Drawing.Color.Navy;
            this.lblCantidadEmpresaA.Location = new System.Drawing.Point(15, 80);
            this.lblCantidadEmpresaA.Name = "lblCantidadEmpresaA";
            this.lblCantidadEmpresaA.Size = new System.Drawing.Size(184, 16);
            this.lblCantidadEmpresaA.TabIndex = 139;
            this.lblCantidadEmpresaA.Text = "1. Cantidad a Percibir Empresa (a):";
            // 
            // lblCantidadEmpresaB
            // 
            this.lblCantidadEmpresaB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCantidadEmpresaB.ForeColor = System.Drawing.Color.Navy;
            this.lblCantidadEmpresaB.Location = new System.Drawing.Point(359, 80);
            this.lblCantidadEmpresaB.Name = "lblCantidadEmpresaB";
            this.lblCantidadEmpresaB.Size = new System.Drawing.Size(184, 16);
            this.lblCantidadEmpresaB.TabIndex = 140;
            this.lblCantidadEmpresaB.Text = "2. Cantidad a Percibir Empresa (b):";
            // 
            // lblCantidadEmpresaC
            // 
            this.lblCantidadEmpresaC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCantidadEmpresaC.ForeColor = System.Drawing.Color.Navy;
            this.lblCantidadEmpresaC.Location = new System.Drawing.Point(15, 104);
            this.lblCantidadEmpresaC.Name = "lblCantidadEmpresaC";
            this.lblCantidadEmpresaC.Size = new System.Drawing.Size(184, 16);
            this.lblCantidadEmpresaC.TabIndex = 141;
            this.lblCantidadEmpresaC.Text = "3. Cantidad a Percibir Empresa (c):";
            // 
            // lblCantidadEmpresaD
            // 
            this.lblCantidadEmpresaD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCantidadEmpresaD.ForeColor = System.Drawing.Color.Navy;
            this.lblCantidadEmpresaD.Location = new System.Drawing.Point(359, 104);
            this.lblCantidadEmpresaD.Name = "lblCantidadEmpresaD";
            this.lblCantidadEmpresaD.Size = new System.Drawing.Size(184, 16);
            this.lblCantidadEmpresaD.TabIndex = 142;
            this.lblCantidadEmpresaD.Text = "4. Cantidad a Percibir Empresa (d):";
            // 
            // txtCantidadEmpresaA
            // 
            this.txtCantidadEmpresaA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCantidadEmpresaA.Location = new System.Drawing.Point(199, 76);
            this.txtCantidadEmpresaA.MaxLength = 18;
            this.txtCantidadEmpresaA.Name = "txtCantidadEmpresaA";
            this.txtCantidadEmpresaA.Size = new System.Drawing.Size(142, 20);
            this.txtCantidadEmpresaA.TabIndex = 134;
            this.txtCantidadEmpresaA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtCantidadEmpresaB
            // 
            this.txtCantidadEmpresaB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCantidadEmpresaB.Location = new System.Drawing.Point(543, 76);
            this.txtCantidadEmpresaB.MaxLength = 18;
            this.txtCantidadEmpresaB.Name = "txtCantidadEmpresaB";
            this.txtCantidadEmpresaB.Size = new System.Drawing.Size(142, 20);
            this.txtCantidadEmpresaB.TabIndex = 135;
            this.txtCantidadEmpresaB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtCantidadEmpresaC
            // 
            this.txtCantidadEmpresaC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCantidadEmpresaC.Location = new System.Drawing.Point(199, 100);
            this.txtCantidadEmpresaC.MaxLength = 18;
            this.txtCantidadEmpresaC.Name = "txtCantidadEmpresaC";
            this.txtCantidadEmpresaC.Size = new System.Drawing.Size(142, 20);
            this.txtCantidadEmpresaC.TabIndex = 136;
            this.txtCantidadEmpresaC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtCantidadEmpresaD
            // 
            this.txtCantidadEmpresaD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCantidadEmpresaD.Location = new System.Drawing.Point(543, 100);
            this.txtCantidadEmpresaD.MaxLength = 18;
            this.txtCantidadEmpresaD.Name = "txtCantidadEmpresaD";
            this.txtCantidadEmpresaD.Size = new System.Drawing.Size(142, 20);
            this.txtCantidadEmpresaD.TabIndex = 137;
            this.txtCantidadEmpresaD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTotalRemuneracionesPercibidas
            // 
            this.lblTotalRemuneracionesPercibidas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalRemuneracionesPercibidas.ForeColor = System.Drawing.Color.Navy;
            this.lblTotalRemuneracionesPercibidas.Location = new System.Drawing.Point(15, 128);
            this.lblTotalRemuneracionesPercibidas.Name = "lblTotalRemuneracionesPercibidas";
            this.lblTotalRemuneracionesPercibidas.Size = new System.Drawing.Size(152, 16);
            this.lblTotalRemuneracionesPercibidas.TabIndex = 143;
            this.lblTotalRemuneracionesPercibidas.Text = "TOTAL REMUNERACIONES ";
            // 
            // lblMensaje
            // 
            this.lblMensaje.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMensaje.ForeColor = System.Drawing.Color.Navy;
            this.lblMensaje.Location = new System.Drawing.Point(7, 24);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.Size = new System.Drawing.Size(680, 40);
            this.lblMensaje.TabIndex = 138;
            this.lblMensaje.Text = "- Debe hacer uso del Modelo P.R.001 planilla para solicitar declaración de rentas " +
                "de la I.A.T. Es obligatorio declarar todos los trabajos que haya tenido en el a" +
                "ño gravable.";
            // 
            // pnlOrganismos
            // 
            this.pnlOrganismos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlOrganismos.Controls.Add(this.lneNombreDeLasEmpresas);
            this.pnlOrganismos.Controls.Add(this.lblNombreEmpresauOrganismo1);
            this.pnlOrganismos.Controls.Add(this.txtNombreEmpresauOrganismo1);
            this.pnlOrganismos.Controls.Add(this.txtNombreEmpresauOrganismo2);
            this.pnlOrganismos.Controls.Add(this.lblNombreEmpresauOrganismo2);
            this.pnlOrganismos.Controls.Add(this.lblNombreEmpresauOrganismo3);
            this.pnlOrganismos.Controls.Add(this.txtNombreEmpresauOrganismo3);
            this.pnlOrganismos.Controls.Add(this.txtNombreEmpresauOrganismo4);
            this.pnlOrganismos.Controls.Add(this.lblNombreEmpresauOrganismo4);
            this.pnlOrganismos.Location = new System.Drawing.Point(8, 8);
            this.pnlOrganismos.Name = "pnlOrganismos";
            this.pnlOrganismos.Size = new System.Drawing.Size(696, 80);
            this.pnlOrganismos.TabIndex = 125;
            // 
            // lneNombreDeLasEmpresas
            // 
            this.lneNombreDeLasEmpresas.AutoSize = true;
            this.lneNombreDeLasEmpresas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lneNombreDeLasEmpresas.ForeColor = System.Drawing.Color.Maroon;
            this.lneNombreDeLasEmpresas.Location = new System.Drawing.Point(3, 3);
            this.lneNombreDeLasEmpresas.Name = "lneNombreDeLasEmpresas";
            this.lneNombreDeLasEmpresas.Size = new System.Drawing.Size(308, 13);
            this.lneNombreDeLasEmpresas.TabIndex = 145;
            this.lneNombreDeLasEmpresas.Text = "Nombre de las Empresas u Organismos donde trabaja";
            // 
            // lblNombreEmpresauOrganismo1
            // 
            this.lblNombreEmpresauOrganismo1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreEmpresauOrganismo1.ForeColor = System.Drawing.Color.Navy;
            this.lblNombreEmpresauOrganismo1.Location = new System.Drawing.Point(8, 29);
            this.lblNombreEmpresauOrganismo1.Name = "lblNombreEmpresauOrganismo1";
            this.lblNombreEmpresauOrganismo1.Size = new System.Drawing.Size(24, 16);
            this.lblNombreEmpresauOrganismo1.TabIndex = 141;
            this.lblNombreEmpresauOrganismo1.Text = "a.";
            // 
            // txtNombreEmpresauOrganismo1
            // 
            this.txtNombreEmpresauOrganismo1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNombreEmpresauOrganismo1.Location = new System.Drawing.Point(32, 25);
            this.txtNombreEmpresauOrganismo1.MaxLength = 25;
            this.txtNombreEmpresauOrganismo1.Name = "txtNombreEmpresauOrganismo1";
            this.txtNombreEmpresauOrganismo1.Size = new System.Drawing.Size(232, 20);
            this.txtNombreEmpresauOrganismo1.TabIndex = 137;
            // 
            // txtNombreEmpresauOrganismo2
            // 
            this.txtNombreEmpresauOrganismo2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNombreEmpresauOrganismo2.Location = new System.Drawing.Point(304, 25);
            this.txtNombreEmpresauOrganismo2.MaxLength = 25;
            this.txtNombreEmpresauOrganismo2.Name = "txtNombreEmpresauOrganismo2";
            this.txtNombreEmpresauOrganismo2.Size = new System.Drawing.Size(232, 20);
            this.txtNombreEmpresauOrganismo2.TabIndex = 138;
            // 
            // lblNombreEmpresauOrganismo2
            // 
            this.lblNombreEmpresauOrganismo2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreEmpresauOrganismo2.ForeColor = System.Drawing.Color.Navy;
            this.lblNombreEmpresauOrganismo2.Location = new System.Drawing.Point(280, 29);
            this.lblNombreEmpresauOrganismo2.Name = "lblNombreEmpresauOrganismo2";
            this.lblNombreEmpresauOrganismo2.Size = new System.Drawing.Size(24, 16);
            this.lblNombreEmpresauOrganismo2.TabIndex = 142;
            this.lblNombreEmpresauOrganismo2.Text = "b.";
            // 
            // lblNombreEmpresauOrganismo3
            // 
            this.lblNombreEmpresauOrganismo3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreEmpresauOrganismo3.ForeColor = System.Drawing.Color.Navy;
            this.lblNombreEmpresauOrganismo3.Location = new System.Drawing.Point(8, 56);
            this.lblNombreEmpresauOrganismo3.Name = "lblNombreEmpresauOrganismo3";
            this.lblNombreEmpresauOrganismo3.Size = new System.Drawing.Size(24, 16);
            this.lblNombreEmpresauOrganismo3.TabIndex = 143;
            this.lblNombreEmpresauOrganismo3.Text = "c.";
            // 
            // txtNombreEmpresauOrganismo3
            // 
            this.txtNombreEmpresauOrganismo3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNombreEmpresauOrganismo3.Location = new System.Drawing.Point(32, 52);
            this.txtNombreEmpresauOrganismo3.MaxLength = 25;
            this.txtNombreEmpresauOrganismo3.Name = "txtNombreEmpresauOrganismo3";
            this.txtNombreEmpresauOrganismo3.Size = new System.Drawing.Size(232, 20);
            this.txtNombreEmpresauOrganismo3.TabIndex = 139;
            // 
            // txtNombreEmpresauOrganismo4
            // 
            this.txtNombreEmpresauOrganismo4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNombreEmpresauOrganismo4.Location = new System.Drawing.Point(304, 52);
            this.txtNombreEmpresauOrganismo4.MaxLength = 25;
            this.txtNombreEmpresauOrganismo4.Name = "txtNombreEmpresauOrganismo4";
            this.txtNombreEmpresauOrganismo4.Size = new System.Drawing.Size(232, 20);
            this.txtNombreEmpresauOrganismo4.TabIndex = 140;
            // 
            // lblNombreEmpresauOrganismo4
            // 
            this.lblNombreEmpresauOrganismo4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreEmpresauOrganismo4.ForeColor = System.Drawing.Color.Navy;
            this.lblNombreEmpresauOrganismo4.Location = new System.Drawing.Point(280, 56);
            this.lblNombreEmpresauOrganismo4.Name = "lblNombreEmpresauOrganismo4";
            this.lblNombreEmpresauOrganismo4.Size = new System.Drawing.Size(24, 16);
            this.lblNombreEmpresauOrganismo4.TabIndex = 144;
            this.lblNombreEmpresauOrganismo4.Text = "d.";
            // 
            // tbpDesgravamenes
            // 
            this.tbpDesgravamenes.Controls.Add(this.pnlSeccionD);
            this.tbpDesgravamenes.Controls.Add(this.pnlSeccionC);
            this.tbpDesgravamenes.Location = new System.Drawing.Point(4, 22);
            this.tbpDesgravamenes.Name = "tbpDesgravamenes";
            this.tbpDesgravamenes.Size = new System.Drawing.Size(712, 310);
            this.tbpDesgravamenes.TabIndex = 2;
            this.tbpDesgravamenes.Text = "Desgravámenes";
            // 
            // pnlSeccionD
            // 
            this.pnlSeccionD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSeccionD.Controls.Add(this.lneConversionDesgravamenes);
            this.pnlSeccionD.Controls.Add(this.lneTotalConversionDesgravamenes);
            this.pnlSeccionD.Controls.Add(this.lneValorUT);
            this.pnlSeccionD.Controls.Add(this.lneDesgravamenesEstimados);
            this.pnlSeccionD.Controls.Add(this.lblIgualdadD);
            this.pnlSeccionD.Controls.Add(this.lblDivisorD);
            this.pnlSeccionD.Controls.Add(this.lblValorUtDesgravamanes);
            this.pnlSeccionD.Controls.Add(this.lblDesgravamensEstimados);
            this.pnlSeccionD.Location = new System.Drawing.Point(8, 200);
            this.pnlSeccionD.Name = "pnlSeccionD";
            this.pnlSeccionD.Size = new System.Drawing.Size(560, 88);
            this.pnlSeccionD.TabIndex = 123;
            // 
            // lneConversionDesgravamenes
            // 
            this.lneConversionDesgravamenes.AutoSize = true;
            this.lneConversionDesgravamenes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lneConversionDesgravamenes.ForeColor = System.Drawing.Color.Maroon;
            this.lneConversionDesgravamenes.Location = new System.Drawing.Point(3, 3);
            this.lneConversionDesgravamenes.Name = "lneConversionDesgravamenes";
            this.lneConversionDesgravamenes.Size = new System.Drawing.Size(412, 13);
            this.lneConversionDesgravamenes.TabIndex = 144;
            this.lneConversionDesgravamenes.Text = "D. Conversión de los Desgravámenes Estimados a Unidades Tributarias";
            // 
            // lneTotalConversionDesgravamenes
            // 
            this.lneTotalConversionDesgravamenes.Location = new System.Drawing.Point(383, 59);
            this.lneTotalConversionDesgravamenes.Name = "lneTotalConversionDesgravamenes";
            this.lneTotalConversionDesgravamenes.Size = new System.Drawing.Size(160, 16);
            this.lneTotalConversionDesgravamenes.TabIndex = 143;
            this.lneTotalConversionDesgravamenes.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lneValorUT
            // 
            this.lneValorUT.Location = new System.Drawing.Point(231, 59);
            this.lneValorUT.Name = "lneValorUT";
            this.lneValorUT.Size = new System.Drawing.Size(120, 16);
            this.lneValorUT.TabIndex = 142;
            this.lneValorUT.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lneDesgravamenesEstimados
            // 
            this.lneDesgravamenesEstimados.Location = new System.Drawing.Point(15, 59);
            this.lneDesgravamenesEstimados.Name = "lneDesgravamenesEstimados";
            this.lneDesgravamenesEstimados.Size = new System.Drawing.Size(184, 16);
            this.lneDesgravamenesEstimados.TabIndex = 141;
            this.lneDesgravamenesEstimados.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblIgualdadD
            // 
            this.lblIgualdadD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIgualdadD.ForeColor = System.Drawing.Color.Navy;
            this.lblIgualdadD.Location = new System.Drawing.Point(359, 59);
            this.lblIgualdadD.Name = "lblIgualdadD";
            this.lblIgualdadD.Size = new System.Drawing.Size(16, 16);
            this.lblIgualdadD.TabIndex = 140;
            this.lblIgualdadD.Text = "=";
            // 
            // lblDivisorD
            // 
            this.lblDivisorD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDivisorD.ForeColor = System.Drawing.Color.Navy;
            this.lblDivisorD.Location = new System.Drawing.Point(207, 59);
            this.lblDivisorD.Name = "lblDivisorD";
            this.lblDivisorD.Size = new System.Drawing.Size(16, 16);
            this.lblDivisorD.TabIndex = 139;
            this.lblDivisorD.Text = "/";
            // 
            // lblValorUtDesgravamanes
            // 
            this.lblValorUtDesgravamanes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValorUtDesgravamanes.ForeColor = System.Drawing.Color.Navy;
            this.lblValorUtDesgravamanes.Location = new System.Drawing.Point(247, 35);
            this.lblValorUtDesgravamanes.Name = "lblValorUtDesgravamanes";
            this.lblValorUtDesgravamanes.Size = new System.Drawing.Size(64, 16);
            this.lblValorUtDesgravamanes.TabIndex = 138;
            this.lblValorUtDesgravamanes.Text = "Valor U.T.";
            // 
            // lblDesgravamensEstimados
            // 
            this.lblDesgravamensEstimados.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDesgravamensEstimados.ForeColor = System.Drawing.Color.Navy;
            this.lblDesgravamensEstimados.Location = new System.Drawing.Point(39, 33);
            this.lblDesgravamensEstimados.Name = "lblDesgravamensEstimados";
            this.lblDesgravamensEstimados.Size = new System.Drawing.Size(144, 16);
            this.lblDesgravamensEstimados.TabIndex = 137;
            this.lblDesgravamensEstimados.Text = "Desgravámenes Estimados";
            // 
            // pnlSeccionC
            // 
            this.pnlSeccionC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSeccionC.Controls.Add(this.lneDesgravamenes);
            this.pnlSeccionC.Controls.Add(this.lneTotalSeccionDesgravamenes);
            this.pnlSeccionC.Controls.Add(this.lblTotalSecciónDesgravamenes);
            this.pnlSeccionC.Controls.Add(this.chkOptaPorDesgravamenUnico);
            this.pnlSeccionC.Controls.Add(this.lblInstitutosDocentes);
            this.pnlSeccionC.Controls.Add(this.txtInstitutosDocentes);
            this.pnlSeccionC.Controls.Add(this.lblSegurosdeVida);
            this.pnlSeccionC.Controls.Add(this.txtSegurosdeVida);
            this.pnlSeccionC.Controls.Add(this.lblServiciosMedicos);
            this.pnlSeccionC.Controls.Add(this.txtServiciosMedicos);
            this.pnlSeccionC.Controls.Add(this.lblAlquilerViviendaPcpal);
            this.pnlSeccionC.Controls.Add(this.txtAlquilerViviendaPcpal);
            this.pnlSeccionC.Location = new System.Drawing.Point(8, 8);
            this.pnlSeccionC.Name = "pnlSeccionC";
            this.pnlSeccionC.Size = new System.Drawing.Size(560, 176);
            this.pnlSeccionC.TabIndex = 122;
            // 
            // lneDesgravamenes
            // 
            this.lneDesgravamenes.AutoSize = true;
            this.lneDesgravamenes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lneDesgravamenes.ForeColor = System.Drawing.Color.Maroon;
            this.lneDesgravamenes.Location = new System.Drawing.Point(3, 3);
            this.lneDesgravamenes.Name = "lneDesgravamenes";
            this.lneDesgravamenes.Size = new System.Drawing.Size(278, 13);
            this.lneDesgravamenes.TabIndex = 99;
            this.lneDesgravamenes.Text = "C. Desgravámenes que estima pagará en el año";
            // 
            // lneTotalSeccionDesgravamenes
            // 
            this.lneTotalSeccionDesgravamenes.Location = new System.Drawing.Point(291, 150);
            this.lneTotalSeccionDesgravamenes.Name = "lneTotalSeccionDesgravamenes";
            this.lneTotalSeccionDesgravamenes.Size = new System.Drawing.Size(176, 16);
            this.lneTotalSeccionDesgravamenes.TabIndex = 98;
            this.lneTotalSeccionDesgravamenes.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTotalSecciónDesgravamenes
            // 
            this.lblTotalSecciónDesgravamenes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalSecciónDesgravamenes.ForeColor = System.Drawing.Color.Navy;
            this.lblTotalSecciónDesgravamenes.Location = new System.Drawing.Point(12, 150);
            this.lblTotalSecciónDesgravamenes.Name = "lblTotalSecciónDesgravamenes";
            this.lblTotalSecciónDesgravamenes.Size = new System.Drawing.Size(264, 16);
            this.lblTotalSecciónDesgravamenes.TabIndex = 97;
            this.lblTotalSecciónDesgravamenes.Text = "TOTAL DESGRAVAMENES ............................";
            // 
            // chkOptaPorDesgravamenUnico
            // 
            this.chkOptaPorDesgravamenUnico.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkOptaPorDesgravamenUnico.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkOptaPorDesgravamenUnico.ForeColor = System.Drawing.Color.Navy;
            this.chkOptaPorDesgravamenUnico.Location = new System.Drawing.Point(12, 22);
            this.chkOptaPorDesgravamenUnico.Name = "chkOptaPorDesgravamenUnico";
            this.chkOptaPorDesgravamenUnico.Size = new System.Drawing.Size(184, 20);
            this.chkOptaPorDesgravamenUnico.TabIndex = 88;
            this.chkOptaPorDesgravamenUnico.Text = "Opta por Desgravamen Unico?";
            // 
            // lblInstitutosDocentes
            // 
            this.lblInstitutosDocentes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstitutosDocentes.ForeColor = System.Drawing.Color.Navy;
            this.lblInstitutosDocentes.Location = new System.Drawing.Point(12, 54);
            this.lblInstitutosDocentes.Name = "lblInstitutosDocentes";
            this.lblInstitutosDocentes.Size = new System.Drawing.Size(288, 16);
            this.lblInstitutosDocentes.TabIndex = 94;
            this.lblInstitutosDocentes.Text = "1. Institutos Docentes (Contribuyentes/Descendientes) :";
            // 
            // txtInstitutosDocentes
            // 
            this.txtInstitutosDocentes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInstitutosDocentes.Location = new System.Drawing.Point(324, 46);
            this.txtInstitutosDocentes.MaxLength = 18;
            this.txtInstitutosDocentes.Name = "txtInstitutosDocentes";
            this.txtInstitutosDocentes.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.txtInstitutosDocentes.Size = new System.Drawing.Size(142, 20);
            this.txtInstitutosDocentes.TabIndex = 89;
            this.txtInstitutosDocentes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSegurosdeVida
            // 
            this.lblSegurosdeVida.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSegurosdeVida.ForeColor = System.Drawing.Color.Navy;
            this.lblSegurosdeVida.Location = new System.Drawing.Point(12, 78);
            this.lblSegurosdeVida.Name = "lblSegurosdeVida";
            this.lblSegurosdeVida.Size = new System.Drawing.Size(312, 16);
            this.lblSegurosdeVida.TabIndex = 95;
            this.lblSegurosdeVida.Text = "2. Primas de Seguro, Hospitalización, Cirugía, Maternidad:";
            // 
            // txtSegurosdeVida
            // 
            this.txtSegurosdeVida.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSegurosdeVida.Location = new System.Drawing.Point(324, 70);
            this.txtSegurosdeVida.MaxLength = 18;
            this.txtSegurosdeVida.Name = "txtSegurosdeVida";
            this.txtSegurosdeVida.Size = new System.Drawing.Size(142, 20);
            this.txtSegurosdeVida.TabIndex = 90;
            this.txtSegurosdeVida.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblServiciosMedicos
            // 
            this.lblServiciosMedicos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServiciosMedicos.ForeColor = System.Drawing.Color.Navy;
            this.lblServiciosMedicos.Location = new System.Drawing.Point(12, 102);
            this.lblServiciosMedicos.Name = "lblServiciosMedicos";
            this.lblServiciosMedicos.Size = new System.Drawing.Size(296, 16);
            this.lblServiciosMedicos.TabIndex = 96;
            this.lblServiciosMedicos.Text = "3. Servicios Médicos, Odontológicos,, de Hospitalización:";
            // 
            // txtServiciosMedicos
            // 
            this.txtServiciosMedicos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtServiciosMedicos.Location = new System.Drawing.Point(324, 94);
            this.txtServiciosMedicos.MaxLength = 18;
            this.txtServiciosMedicos.Name = "txtServiciosMedicos";
            this.txtServiciosMedicos.Size = new System.Drawing.Size(142, 20);
            this.txtServiciosMedicos.TabIndex = 91;
            this.txtServiciosMedicos.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblAlquilerViviendaPcpal
            // 
            this.lblAlquilerViviendaPcpal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAlquilerViviendaPcpal.ForeColor = System.Drawing.Color.Navy;
            this.lblAlquilerViviendaPcpal.Location = new System.Drawing.Point(12, 126);
            this.lblAlquilerViviendaPcpal.Name = "lblAlquilerViviendaPcpal";
            this.lblAlquilerViviendaPcpal.Size = new System.Drawing.Size(304, 16);
            this.lblAlquilerViviendaPcpal.TabIndex = 93;
            this.lblAlquilerViviendaPcpal.Text = "4. Alquiler de Vivienda, Intereses Adquisión de Vivienda:";
            // 
            // txtAlquilerViviendaPcpal
            // 
            this.txtAlquilerViviendaPcpal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAlquilerViviendaPcpal.Location = new System.Drawing.Point(324, 118);
            this.txtAlquilerViviendaPcpal.MaxLength = 18;
            this.txtAlquilerViviendaPcpal.Name = "txtAlquilerViviendaPcpal";
            this.txtAlquilerViviendaPcpal.Size = new System.Drawing.Size(142, 20);
            this.txtAlquilerViviendaPcpal.TabIndex = 92;
            this.txtAlquilerViviendaPcpal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbpSeccionA
            // 
            this.tbpSeccionA.Controls.Add(this.pnlSeccionH);
            this.tbpSeccionA.Controls.Add(this.pnlSeccionG);
            this.tbpSeccionA.Controls.Add(this.pnlSeccionF);
            this.tbpSeccionA.Controls.Add(this.lnePorcentaje);
            this.tbpSeccionA.Controls.Add(this.lneImpuestoEstimadoaPagar);
            this.tbpSeccionA.Controls.Add(this.lblImpuestoEstimadoaPagar);
            this.tbpSeccionA.Controls.Add(this.lblPorcentaje);
            this.tbpSeccionA.Location = new System.Drawing.Point(4, 22);
            this.tbpSeccionA.Name = "tbpSeccionA";
            this.tbpSeccionA.Size = new System.Drawing.Size(712, 310);
            this.tbpSeccionA.TabIndex = 0;
            this.tbpSeccionA.Text = "Datos Generales";
            // 
            // pnlSeccionH
            // 
            this.pnlSeccionH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSeccionH.Controls.Add(this.lneRebajas);
            this.pnlSeccionH.Controls.Add(this.lneImptosRetenidosDeMasEnUt);
            this.pnlSeccionH.Controls.Add(this.lneTotalRebajas);
            this.pnlSeccionH.Controls.Add(this.txtNumerodeCargas);
            this.pnlSeccionH.Controls.Add(this.lneTotalCargasFamiliares);
            this.pnlSeccionH.Controls.Add(this.lneRebajaPersonal);
            this.pnlSeccionH.Controls.Add(this.lblTotalRebajas);
            this.pnlSeccionH.Controls.Add(this.txtImpuestosRetenidosdemas);
            this.pnlSeccionH.Controls.Add(this.lblImpuestosRetenidosdemas);
            this.pnlSeccionH.Controls.Add(this.lblUtCargaFamiliar);
            this.pnlSeccionH.Controls.Add(this.lblUTPorCadenaDescendiente);
            this.pnlSeccionH.Controls.Add(this.lblNumerodeCargas);
            this.pnlSeccionH.Controls.Add(this.lblUTREbajaPersonal);
            this.pnlSeccionH.Controls.Add(this.lblUTPorSerPersonaN);
            this.pnlSeccionH.Controls.Add(this.lblRebajaPersonal);
            this.pnlSeccionH.Location = new System.Drawing.Point(8, 128);
            this.pnlSeccionH.Name = "pnlSeccionH";
            this.pnlSeccionH.Size = new System.Drawing.Size(672, 120);
            this.pnlSeccionH.TabIndex = 128;
            // 
            // lneRebajas
            // 
            this.lneRebajas.AutoSize = true;
            this.lneRebajas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lneRebajas.ForeColor = System.Drawing.Color.Maroon;
            this.lneRebajas.Location = new System.Drawing.Point(3, 3);
            this.lneRebajas.Name = "lneRebajas";
            this.lneRebajas.Size = new System.Drawing.Size(214, 13);
            this.lneRebajas.TabIndex = 153;
            this.lneRebajas.Text = "H. Rebajas al Impuesto Determinado";
            // 
            // lneImptosRetenidosDeMasEnUt
            // 
            this.lneImptosRetenidosDeMasEnUt.Location = new System.Drawing.Point(475, 73);
            this.lneImptosRetenidosDeMasEnUt.Name = "lneImptosRetenidosDeMasEnUt";
            this.lneImptosRetenidosDeMasEnUt.Size = new System.Drawing.Size(184, 16);
            this.lneImptosRetenidosDeMasEnUt.TabIndex = 152;
            this.lneImptosRetenidosDeMasEnUt.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lneTotalRebajas
            // 
            this.lneTotalRebajas.Location = new System.Drawing.Point(475, 97);
            this.lneTotalRebajas.Name = "lneTotalRebajas";
            this.lneTotalRebajas.Size = new System.Drawing.Size(184, 16);
            this.lneTotalRebajas.TabIndex = 151;
            this.lneTotalRebajas.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtNumerodeCargas
            // 
            this.txtNumerodeCargas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNumerodeCargas.Location = new System.Drawing.Point(131, 45);
            this.txtNumerodeCargas.MaxLength = 2;
            this.txtNumerodeCargas.Name = "txtNumerodeCargas";
            this.txtNumerodeCargas.Size = new System.Drawing.Size(32, 20);
            this.txtNumerodeCargas.TabIndex = 139;
            this.txtNumerodeCargas.Tag = "";
            this.txtNumerodeCargas.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lneTotalCargasFamiliares
            // 
            this.lneTotalCargasFamiliares.Location = new System.Drawing.Point(475, 49);
            this.lneTotalCargasFamiliares.Name = "lneTotalCargasFamiliares";
            this.lneTotalCargasFamiliares.Size = new System.Drawing.Size(184, 16);
            this.lneTotalCargasFamiliares.TabIndex = 150;
            this.lneTotalCargasFamiliares.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lneRebajaPersonal
            // 
            this.lneRebajaPersonal.Location = new System.Drawing.Point(475, 25);
            this.lneRebajaPersonal.Name = "lneRebajaPersonal";
            this.lneRebajaPersonal.Size = new System.Drawing.Size(184, 16);
            this.lneRebajaPersonal.TabIndex = 149;
            this.lneRebajaPersonal.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTotalRebajas
            // 
            this.lblTotalRebajas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalRebajas.ForeColor = System.Drawing.Color.Navy;
            this.lblTotalRebajas.Location = new System.Drawing.Point(27, 97);
            this.lblTotalRebajas.Name = "lblTotalRebajas";
            this.lblTotalRebajas.Size = new System.Drawing.Size(144, 16);
            this.lblTotalRebajas.TabIndex = 148;
            this.lblTotalRebajas.Text = "Total Rebajas (1 + 2 + 3)";
            // 
            // txtImpuestosRetenidosdemas
            // 
            this.txtImpuestosRetenidosdemas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtImpuestosRetenidosdemas.Location = new System.Drawing.Point(243, 65);
            this.txtImpuestosRetenidosdemas.MaxLength = 18;
            this.txtImpuestosRetenidosdemas.Name = "txtImpuestosRetenidosdemas";
            this.txtImpuestosRetenidosdemas.Size = new System.Drawing.Size(142, 20);
            this.txtImpuestosRetenidosdemas.TabIndex = 140;
            this.txtImpuestosRetenidosdemas.Tag = "";
            this.txtImpuestosRetenidosdemas.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblImpuestosRetenidosdemas
            // 
            this.lblImpuestosRetenidosdemas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImpuestosRetenidosdemas.ForeColor = System.Drawing.Color.Navy;
            this.lblImpuestosRetenidosdemas.Location = new System.Drawing.Point(11, 73);
            this.lblImpuestosRetenidosdemas.Name = "lblImpuestosRetenidosdemas";
            this.lblImpuestosRetenidosdemas.Size = new System.Drawing.Size(224, 16);
            this.lblImpuestosRetenidosdemas.TabIndex = 147;
            this.lblImpuestosRetenidosdemas.Text = "3. Impuestos Retenidos en Años Anteriores";
            // 
            // lblUtCargaFamiliar
            // 
            this.lblUtCargaFamiliar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUtCargaFamiliar.ForeColor = System.Drawing.Color.Navy;
            this.lblUtCargaFamiliar.Location = new System.Drawing.Point(219, 49);
            this.lblUtCargaFamiliar.Name = "lblUtCargaFamiliar";
            this.lblUtCargaFamiliar.Size = new System.Drawing.Size(32, 16);
            this.lblUtCargaFamiliar.TabIndex = 146;
            this.lblUtCargaFamiliar.Text = "U.T.";
            // 
            // lblUTPorCadenaDescendiente
            // 
            this.lblUTPorCadenaDescendiente.Location = new System.Drawing.Point(179, 49);
            this.lblUTPorCadenaDescendiente.Name = "lblUTPorCadenaDescendiente";
            this.lblUTPorCadenaDescendiente.Size = new System.Drawing.Size(24, 16);
            this.lblUTPorCadenaDescendiente.TabIndex = 145;
            this.lblUTPorCadenaDescendiente.Tag = "10";
            this.lblUTPorCadenaDescendiente.Text = "10";
            // 
            // lblNumerodeCargas
            // 
            this.lblNumerodeCargas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumerodeCargas.ForeColor = System.Drawing.Color.Navy;
            this.lblNumerodeCargas.Location = new System.Drawing.Point(11, 49);
            this.lblNumerodeCargas.Name = "lblNumerodeCargas";
            this.lblNumerodeCargas.Size = new System.Drawing.Size(112, 16);
            this.lblNumerodeCargas.TabIndex = 144;
            this.lblNumerodeCargas.Text = "2. Cargas Familiares:";
            // 
            // lblUTREbajaPersonal
            // 
            this.lblUTREbajaPersonal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUTREbajaPersonal.ForeColor = System.Drawing.Color.Navy;
            this.lblUTREbajaPersonal.Location = new System.Drawing.Point(155, 25);
            this.lblUTREbajaPersonal.Name = "lblUTREbajaPersonal";
            this.lblUTREbajaPersonal.Size = new System.Drawing.Size(32, 16);
            this.lblUTREbajaPersonal.TabIndex = 143;
            this.lblUTREbajaPersonal.Text = "U.T.";
            // 
            // lblUTPorSerPersonaN
            // 
            this.lblUTPorSerPersonaN.Location = new System.Drawing.Point(131, 25);
            this.lblUTPorSerPersonaN.Name = "lblUTPorSerPersonaN";
            this.lblUTPorSerPersonaN.Size = new System.Drawing.Size(24, 16);
            this.lblUTPorSerPersonaN.TabIndex = 142;
            this.lblUTPorSerPersonaN.Tag = "10";
            this.lblUTPorSerPersonaN.Text = "10";
            // 
            // lblRebajaPersonal
            // 
            this.lblRebajaPersonal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRebajaPersonal.ForeColor = System.Drawing.Color.Navy;
            this.lblRebajaPersonal.Location = new System.Drawing.Point(11, 25);
            this.lblRebajaPersonal.Name = "lblRebajaPersonal";
            this.lblRebajaPersonal.Size = new System.Drawing.Size(120, 16);
            this.lblRebajaPersonal.TabIndex = 141;
            this.lblRebajaPersonal.Text = "1. Rebajas Personales";
            // 
            // pnlSeccionG
            // 
            this.pnlSeccionG.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSeccionG.Controls.Add(this.lneCalculoImpuesto);
            this.pnlSeccionG.Controls.Add(this.lneTotalImptAnoGravable);
            this.pnlSeccionG.Controls.Add(this.lblTotalImptAnoGravable);
            this.pnlSeccionG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlSeccionG.ForeColor = System.Drawing.Color.Maroon;
            this.pnlSeccionG.Location = new System.Drawing.Point(8, 77);
            this.pnlSeccionG.Name = "pnlSeccionG";
            this.pnlSeccionG.Size = new System.Drawing.Size(672, 48);
            this.pnlSeccionG.TabIndex = 127;
            // 
            // lneCalculoImpuesto
            // 
            this.lneCalculoImpuesto.AutoSize = true;
            this.lneCalculoImpuesto.Location = new System.Drawing.Point(3, 3);
            this.lneCalculoImpuesto.Name = "lneCalculoImpuesto";
            this.lneCalculoImpuesto.Size = new System.Drawing.Size(318, 13);
            this.lneCalculoImpuesto.TabIndex = 55;
            this.lneCalculoImpuesto.Text = "G. Cálculo del Impuesto Estimado para el año gravable";
            // 
            // lneTotalImptAnoGravable
            // 
            this.lneTotalImptAnoGravable.Location = new System.Drawing.Point(472, 25);
            this.lneTotalImptAnoGravable.Name = "lneTotalImptAnoGravable";
            this.lneTotalImptAnoGravable.Size = new System.Drawing.Size(184, 16);
            this.lneTotalImptAnoGravable.TabIndex = 54;
            this.lneTotalImptAnoGravable.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTotalImptAnoGravable
            // 
            this.lblTotalImptAnoGravable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalImptAnoGravable.ForeColor = System.Drawing.Color.Navy;
            this.lblTotalImptAnoGravable.Location = new System.Drawing.Point(16, 25);
            this.lblTotalImptAnoGravable.Name = "lblTotalImptAnoGravable";
            this.lblTotalImptAnoGravable.Size = new System.Drawing.Size(176, 16);
            this.lblTotalImptAnoGravable.TabIndex = 53;
            this.lblTotalImptAnoGravable.Text = "Total del Impuesto Año Gravable:";
            // 
            // pnlSeccionF
            // 
            this.pnlSeccionF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSeccionF.Controls.Add(this.lneDeterminacionRenta);
            this.pnlSeccionF.Controls.Add(this.lneTotalRentaGravable);
            this.pnlSeccionF.Controls.Add(this.lneTotalDesgravamenes);
            this.pnlSeccionF.Controls.Add(this.lneRemuneraciones);
            this.pnlSeccionF.Controls.Add(this.lblTotalRentaGravable);
            this.pnlSeccionF.Controls.Add(this.lblTotalREmuneraciones);
            this.pnlSeccionF.Controls.Add(this.lblTotalDesgravamenes);
            this.pnlSeccionF.Location = new System.Drawing.Point(8, 8);
            this.pnlSeccionF.Name = "pnlSeccionF";
            this.pnlSeccionF.Size = new System.Drawing.Size(672, 64);
            this.pnlSeccionF.TabIndex = 126;
            // 
            // lneDeterminacionRenta
            // 
            this.lneDeterminacionRenta.AutoSize = true;
            this.lneDeterminacionRenta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lneDeterminacionRenta.ForeColor = System.Drawing.Color.Maroon;
            this.lneDeterminacionRenta.Location = new System.Drawing.Point(3, 3);
            this.lneDeterminacionRenta.Name = "lneDeterminacionRenta";
            this.lneDeterminacionRenta.Size = new System.Drawing.Size(214, 13);
            this.lneDeterminacionRenta.TabIndex = 63;
            this.lneDeterminacionRenta.Text = "F. Determinación de Renta Gravable";
            // 
            // lneTotalRentaGravable
            // 
            this.lneTotalRentaGravable.Location = new System.Drawing.Point(464, 43);
            this.lneTotalRentaGravable.Name = "lneTotalRentaGravable";
            this.lneTotalRentaGravable.Size = new System.Drawing.Size(184, 16);
            this.lneTotalRentaGravable.TabIndex = 62;
            this.lneTotalRentaGravable.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lneTotalDesgravamenes
            // 
            this.lneTotalDesgravamenes.Location = new System.Drawing.Point(248, 43);
            this.lneTotalDesgravamenes.Name = "lneTotalDesgravamenes";
            this.lneTotalDesgravamenes.Size = new System.Drawing.Size(184, 16);
            this.lneTotalDesgravamenes.TabIndex = 61;
            this.lneTotalDesgravamenes.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lneRemuneraciones
            // 
            this.lneRemuneraciones.Location = new System.Drawing.Point(8, 43);
            this.lneRemuneraciones.Name = "lneRemuneraciones";
            this.lneRemuneraciones.Size = new System.Drawing.Size(184, 16);
            this.lneRemuneraciones.TabIndex = 60;
            this.lneRemuneraciones.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTotalRentaGravable
            // 
            this.lblTotalRentaGravable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalRentaGravable.ForeColor = System.Drawing.Color.Navy;
            this.lblTotalRentaGravable.Location = new System.Drawing.Point(464, 23);
            this.lblTotalRentaGravable.Name = "lblTotalRentaGravable";
            this.lblTotalRentaGravable.Size = new System.Drawing.Size(184, 16);
            this.lblTotalRentaGravable.TabIndex = 59;
            this.lblTotalRentaGravable.Text = "Renta Gravable";
            this.lblTotalRentaGravable.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTotalREmuneraciones
            // 
            this.lblTotalREmuneraciones.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalREmuneraciones.ForeColor = System.Drawing.Color.Navy;
            this.lblTotalREmuneraciones.Location = new System.Drawing.Point(8, 23);
            this.lblTotalREmuneraciones.Name = "lblTotalREmuneraciones";
            this.lblTotalREmuneraciones.Size = new System.Drawing.Size(184, 16);
            this.lblTotalREmuneraciones.TabIndex = 58;
            this.lblTotalREmuneraciones.Text = "1. Remuneraciones Determinadas:";
            this.lblTotalREmuneraciones.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTotalDesgravamenes
            // 
            this.lblTotalDesgravamenes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalDesgravamenes.ForeColor = System.Drawing.Color.Navy;
            this.lblTotalDesgravamenes.Location = new System.Drawing.Point(248, 23);
            this.lblTotalDesgravamenes.Name = "lblTotalDesgravamenes";
            this.lblTotalDesgravamenes.Size = new System.Drawing.Size(184, 16);
            this.lblTotalDesgravamenes.TabIndex = 57;
            this.lblTotalDesgravamenes.Text = "2. Total Desgravámenes :";
            this.lblTotalDesgravamenes.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lnePorcentaje
            // 
            this.lnePorcentaje.Location = new System.Drawing.Point(472, 279);
            this.lnePorcentaje.Name = "lnePorcentaje";
            this.lnePorcentaje.Size = new System.Drawing.Size(192, 16);
            this.lnePorcentaje.TabIndex = 125;
            this.lnePorcentaje.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lneImpuestoEstimadoaPagar
            // 
            this.lneImpuestoEstimadoaPagar.Location = new System.Drawing.Point(472, 255);
            this.lneImpuestoEstimadoaPagar.Name = "lneImpuestoEstimadoaPagar";
            this.lneImpuestoEstimadoaPagar.Size = new System.Drawing.Size(192, 16);
            this.lneImpuestoEstimadoaPagar.TabIndex = 124;
            this.lneImpuestoEstimadoaPagar.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblImpuestoEstimadoaPagar
            // 
            this.lblImpuestoEstimadoaPagar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImpuestoEstimadoaPagar.ForeColor = System.Drawing.Color.Navy;
            this.lblImpuestoEstimadoaPagar.Location = new System.Drawing.Point(16, 255);
            this.lblImpuestoEstimadoaPagar.Name = "lblImpuestoEstimadoaPagar";
            this.lblImpuestoEstimadoaPagar.Size = new System.Drawing.Size(264, 16);
            this.lblImpuestoEstimadoaPagar.TabIndex = 59;
            this.lblImpuestoEstimadoaPagar.Text = "I. Impuesto Estimado a retener en el Año Gravable:";
            // 
            // lblPorcentaje
            // 
            this.lblPorcentaje.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPorcentaje.ForeColor = System.Drawing.Color.Navy;
            this.lblPorcentaje.Location = new System.Drawing.Point(16, 279);
            this.lblPorcentaje.Name = "lblPorcentaje";
            this.lblPorcentaje.Size = new System.Drawing.Size(200, 16);
            this.lblPorcentaje.TabIndex = 60;
            this.lblPorcentaje.Text = "J. Porcentaje de Retencion Inicial:";
            // 
            // tbpVariaciones
            // 
            this.tbpVariaciones.Controls.Add(this.pnlSeccionK);
            this.tbpVariaciones.Location = new System.Drawing.Point(4, 22);
            this.tbpVariaciones.Name = "tbpVariaciones";
            this.tbpVariaciones.Size = new System.Drawing.Size(712, 310);
            this.tbpVariaciones.TabIndex = 3;
            this.tbpVariaciones.Text = "Variaciones";
            // 
            // pnlSeccionK
            // 
            this.pnlSeccionK.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSeccionK.Controls.Add(this.lneVariacion);
            this.pnlSeccionK.Controls.Add(this.lnePorcentajeConVariacion);
            this.pnlSeccionK.Controls.Add(this.lblPorcentajeConVariacion);
            this.pnlSeccionK.Controls.Add(this.txtTotalRemuneracionesPercibidas);
            this.pnlSeccionK.Controls.Add(this.lblTotalRemuneracionesPercibida);
            this.pnlSeccionK.Controls.Add(this.lblTotalImpuestoRetenido);
            this.pnlSeccionK.Controls.Add(this.txtTotalImpuestoRetenido);
            this.pnlSeccionK.Location = new System.Drawing.Point(8, 16);
            this.pnlSeccionK.Name = "pnlSeccionK";
            this.pnlSeccionK.Size = new System.Drawing.Size(360, 112);
            this.pnlSeccionK.TabIndex = 0;
            // 
            // lneVariacion
            // 
            this.lneVariacion.AutoSize = true;
            this.lneVariacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lneVariacion.ForeColor = System.Drawing.Color.Maroon;
            this.lneVariacion.Location = new System.Drawing.Point(3, 3);
            this.lneVariacion.Name = "lneVariacion";
            this.lneVariacion.Size = new System.Drawing.Size(235, 13);
            this.lneVariacion.TabIndex = 139;
            this.lneVariacion.Text = "K. Porcentaje por variación en los datos";
            // 
            // lnePorcentajeConVariacion
            // 
            this.lnePorcentajeConVariacion.Location = new System.Drawing.Point(192, 85);
            this.lnePorcentajeConVariacion.Name = "lnePorcentajeConVariacion";
            this.lnePorcentajeConVariacion.Size = new System.Drawing.Size(146, 16);
            this.lnePorcentajeConVariacion.TabIndex = 138;
            this.lnePorcentajeConVariacion.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPorcentajeConVariacion
            // 
            this.lblPorcentajeConVariacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPorcentajeConVariacion.ForeColor = System.Drawing.Color.Navy;
            this.lblPorcentajeConVariacion.Location = new System.Drawing.Point(16, 85);
            this.lblPorcentajeConVariacion.Name = "lblPorcentajeConVariacion";
            this.lblPorcentajeConVariacion.Size = new System.Drawing.Size(128, 16);
            this.lblPorcentajeConVariacion.TabIndex = 137;
            this.lblPorcentajeConVariacion.Text = "Porcentaje:";
            // 
            // txtTotalRemuneracionesPercibidas
            // 
            this.txtTotalRemuneracionesPercibidas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalRemuneracionesPercibidas.Location = new System.Drawing.Point(200, 53);
            this.txtTotalRemuneracionesPercibidas.MaxLength = 20;
            this.txtTotalRemuneracionesPercibidas.Name = "txtTotalRemuneracionesPercibidas";
            this.txtTotalRemuneracionesPercibidas.Size = new System.Drawing.Size(142, 20);
            this.txtTotalRemuneracionesPercibidas.TabIndex = 134;
            this.txtTotalRemuneracionesPercibidas.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTotalRemuneracionesPercibida
            // 
            this.lblTotalRemuneracionesPercibida.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalRemuneracionesPercibida.ForeColor = System.Drawing.Color.Navy;
            this.lblTotalRemuneracionesPercibida.Location = new System.Drawing.Point(16, 57);
            this.lblTotalRemuneracionesPercibida.Name = "lblTotalRemuneracionesPercibida";
            this.lblTotalRemuneracionesPercibida.Size = new System.Drawing.Size(160, 16);
            this.lblTotalRemuneracionesPercibida.TabIndex = 136;
            this.lblTotalRemuneracionesPercibida.Text = "2. Total Remuneraciones:";
            // 
            // lblTotalImpuestoRetenido
            // 
            this.lblTotalImpuestoRetenido.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalImpuestoRetenido.ForeColor = System.Drawing.Color.Navy;
            this.lblTotalImpuestoRetenido.Location = new System.Drawing.Point(16, 33);
            this.lblTotalImpuestoRetenido.Name = "lblTotalImpuestoRetenido";
            this.lblTotalImpuestoRetenido.Size = new System.Drawing.Size(160, 16);
            this.lblTotalImpuestoRetenido.TabIndex = 135;
            this.lblTotalImpuestoRetenido.Text = "1. Total Impuesto Retenido:";
            // 
            // txtTotalImpuestoRetenido
            // 
            this.txtTotalImpuestoRetenido.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalImpuestoRetenido.Location = new System.Drawing.Point(200, 25);
            this.txtTotalImpuestoRetenido.MaxLength = 20;
            this.txtTotalImpuestoRetenido.Name = "txtTotalImpuestoRetenido";
            this.txtTotalImpuestoRetenido.Size = new System.Drawing.Size(142, 20);
            this.txtTotalImpuestoRetenido.TabIndex = 133;
            this.txtTotalImpuestoRetenido.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblParaOcultar
            // 
            this.lblParaOcultar.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblParaOcultar.Location = new System.Drawing.Point(352, 112);
            this.lblParaOcultar.Name = "lblParaOcultar";
            this.lblParaOcultar.Size = new System.Drawing.Size(472, 20);
            this.lblParaOcultar.TabIndex = 105;
            // 
            // Events of the form's own handlers
            // 
            this.chkEsVariacion.Click += new System.EventHandler(this.chkEsVariacion_Click);
            this.chkEsVariacion.Validating += new System.ComponentModel.CancelEventHandler(this.chkEsVariacion_Validating);
            this.chkOptaPorDesgravamenUnico.Click += new System.EventHandler(this.chkOptaPorDesgravamenUnico_Click);
            this.cmbMesdelavariacion.Validating += new System.ComponentModel.CancelEventHandler(this.cmbMesdelavariacion_Validating);
            this.dtpFechaIndice.Validating += new System.ComponentModel.CancelEventHandler(this.dtpFechaIndice_Validating);
            this.txtAlquilerViviendaPcpal.Validating += new System.ComponentModel.CancelEventHandler(this.txtAlquilerViviendaPcpal_Validating);
            this.txtCantidadEmpresaA.Validating += new System.ComponentModel.CancelEventHandler(this.txtCantidadEmpresaA_Validating);
            this.txtCantidadEmpresaB.Validating += new System.ComponentModel.CancelEventHandler(this.txtCantidadEmpresaB_Validating);
            this.txtCantidadEmpresaC.Validating += new System.ComponentModel.CancelEventHandler(this.txtCantidadEmpresaC_Validating);
            this.txtCantidadEmpresaD.Validating += new System.ComponentModel.CancelEventHandler(this.txtCantidadEmpresaD_Validating);
            this.txtImpuestosRetenidosdemas.Validating += new System.ComponentModel.CancelEventHandler(this.txtImpuestosRetenidosdemas_Validating);
            this.txtInstitutosDocentes.Validating += new System.ComponentModel.CancelEventHandler(this.txtInstitutosDocentes_Validating);
            this.txtNumerodeCargas.Validating += new System.ComponentModel.CancelEventHandler(this.txtNumerodeCargas_Validating);
            this.txtSegurosdeVida.Validating += new System.ComponentModel.CancelEventHandler(this.txtSegurosdeVida_Validating);
            this.txtServiciosMedicos.Validating += new System.ComponentModel.CancelEventHandler(this.txtServiciosMedicos_Validating);
            this.txtTotalImpuestoRetenido.Validating += new System.ComponentModel.CancelEventHandler(this.txtTotalImpuestoRetenido_Validating);
            this.txtTotalRemuneracionesPercibidas.Validating += new System.ComponentModel.CancelEventHandler(this.txtTotalRemuneracionesPercibidas_Validating);
            // 
            // frmARIInput
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(736, 486);
            this.Controls.Add(this.lblParaOcultar);
            this.Controls.Add(this.tbcDatosGenerales);
            this.Controls.Add(this.txtNacionalidad);
            this.Controls.Add(this.lblNacionalidad);
            this.Controls.Add(this.lneDatosContribuyente);
            this.Controls.Add(this.txtDesgravamenUnico);
            this.Controls.Add(this.lblDesgravamenUnico);
            this.Controls.Add(this.txtRemuneracionesServic);
            this.Controls.Add(this.lblRemuneracionesServic);
            this.Controls.Add(this.cmbMesdelavariacion);
            this.Controls.Add(this.lblMesdelavariacion);
            this.Controls.Add(this.chkEsVariacion);
            this.Controls.Add(this.txtNoUTporCadaDescendiente);
            this.Controls.Add(this.lblNoUTporCadaDescendiente);
            this.Controls.Add(this.txtNoUTporSerPersonaNatural);
            this.Controls.Add(this.lblNoUTporSerPersonaNatural);
            this.Controls.Add(this.lblMontoUnidadTributaria);
            this.Controls.Add(this.txtPrimerApellido);
            this.Controls.Add(this.dtpFechaIndice);
            this.Controls.Add(this.lblFechaIndice);
            this.Controls.Add(this.lblTotalCargasFamiliares);
            this.Name = "frmARIInput";
            this.Controls.SetChildIndex(this.lblTotalCargasFamiliares, 0);
            this.Controls.SetChildIndex(this.lblLastModified, 0);
            this.Controls.SetChildIndex(this.txtLastModified, 0);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnStore, 0);
            this.Controls.SetChildIndex(this.btnExit, 0);
            this.Controls.SetChildIndex(this.lblFechaIndice, 0);
            this.Controls.SetChildIndex(this.dtpFechaIndice, 0);
            this.Controls.SetChildIndex(this.txtPrimerApellido, 0);
            this.Controls.SetChildIndex(this.lblMontoUnidadTributaria, 0);
            this.Controls.SetChildIndex(this.lblNoUTporSerPersonaNatural, 0);
            this.Controls.SetChildIndex(this.txtNoUTporSerPersonaNatural, 0);
            this.Controls.SetChildIndex(this.lblNoUTporCadaDescendiente, 0);
            this.Controls.SetChildIndex(this.txtNoUTporCadaDescendiente, 0);
            this.Controls.SetChildIndex(this.chkEsVariacion, 0);
            this.Controls.SetChildIndex(this.lblMesdelavariacion, 0);
            this.Controls.SetChildIndex(this.cmbMesdelavariacion, 0);
            this.Controls.SetChildIndex(this.lblRemuneracionesServic, 0);
            this.Controls.SetChildIndex(this.txtRemuneracionesServic, 0);
            this.Controls.SetChildIndex(this.lblDesgravamenUnico, 0);
            this.Controls.SetChildIndex(this.txtDesgravamenUnico, 0);
            this.Controls.SetChildIndex(this.lneDatosContribuyente, 0);
            this.Controls.SetChildIndex(this.lblNacionalidad, 0);
            this.Controls.SetChildIndex(this.txtNacionalidad, 0);
            this.Controls.SetChildIndex(this.tbcDatosGenerales, 0);
            this.Controls.SetChildIndex(this.lblParaOcultar, 0);
            this.tbcDatosGenerales.ResumeLayout(false);
            this.tbpRemuneraciones.ResumeLayout(false);
            this.pnlSeccionB.ResumeLayout(false);
            this.pnlSeccionB.PerformLayout();
            this.pnlSeccionA.ResumeLayout(false);
            this.pnlSeccionA.PerformLayout();
            this.pnlOrganismos.ResumeLayout(false);
            this.pnlOrganismos.PerformLayout();
            this.tbpDesgravamenes.ResumeLayout(false);
            this.pnlSeccionD.ResumeLayout(false);
            this.pnlSeccionD.PerformLayout();
            this.pnlSeccionC.ResumeLayout(false);
            this.pnlSeccionC.PerformLayout();
            this.tbpSeccionA.ResumeLayout(false);
            this.pnlSeccionH.ResumeLayout(false);
            this.pnlSeccionH.PerformLayout();
            this.pnlSeccionG.ResumeLayout(false);
            this.pnlSeccionG.PerformLayout();
            this.pnlSeccionF.ResumeLayout(false);
            this.pnlSeccionF.PerformLayout();
            this.tbpVariaciones.ResumeLayout(false);
            this.pnlSeccionK.ResumeLayout(false);
            this.pnlSeccionK.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion Código Generado por el Diseñador de Windows Forms
		#region Overrides
		/// <summary>
		/// Delegates to the navigator, so it needs insARI to be assigned first.
		/// </summary>
		protected override string TableName()
        {
            return insARI.GetTableName();
        }
		/// <summary>
		/// An empty string tells the base form that no fields are listed as required.
		/// </summary>
		protected override string RequiredFields()
        {
//INICIO CAST
            return "";
//END CAST
        }
		#endregion Overrides
        #region Inicializadores
        /// <summary>
        /// Binds the navigator and fills the form according to mAction. It returns false, after
        /// closing the form, when an existing record cannot be chosen for that action.
        /// refCallingForm is kept in mCallingForm for the base class.
        /// </summary>
        public bool InitLookAndFeelAndSetValues( clsARINav valARI, System.Windows.Forms.Form refCallingForm )
		{
			bool result = true;
			mCallingForm = refCallingForm;

			// On insert, the incoming valARI is ignored and a fresh, cleared navigator is used.
			// SetDefaultFormValues runs after the fill so that zeros and the current UT value
			// replace whatever the cleared record displayed.
			if( mAction == eAccionSR.Insertar )
			{
				insARI = new clsARINav();
				insARI.ClrRecord();
				SetFormValuesFromNavigator();
				SetDefaultFormValues();
				LibBaseApi.SetFocus( this, dtpFechaIndice );
			}
			else
			{
				// A null navigator is replaced by a new one, so the rest of the method never
				// dereferences null.
				if (valARI == null)
				{
					valARI = new clsARINav();
				}
				insARI = valARI;
				// Stores the current row position, which the Previous/Next buttons and
				// PreviousOrNextRecord use.
				mActualRow = insARI.CurrentRowIndex( true );
				SetFormValuesFromNavigator();
			}
            // Runs after the fill because it reads chkOptaPorDesgravamenUnico.Checked and
            // insARI.EsVariacion, which the fill has just set.
            SetLookAndFeelForCurrentRecord();
			// Insert is exempt from this check. For other actions, a record the navigator refuses
			// closes the form immediately.
			if( mAction != eAccionSR.Insertar && !insARI.CanBeChoosen( mAction ) )
			{
				result = false;
				Close();
			}
			// Resumes layout of the variations panel.
			pnlSeccionK.ResumeLayout();
			// Only updates are recalculated on open, so the derived labels use the UT value and
			// law for the record's date. Show and delete keep the stored values, and
			// RealizaLosCalculos skips those actions anyway.
			if( mAction == eAccionSR.Actualizar )
			{
				RealizaLosCalculos();
			}
			return result;
		}

        /// <summary>
        /// Adjusts navigation buttons and the dependent sections to the record currently shown.
        /// </summary>
        private void SetLookAndFeelForCurrentRecord()
        {
            //Enable/Disable according to Action
            if( mAction != eAccionSR.Insertar )
            {
                // On insert there is no row sequence, so the buttons are left as they are.
                // Otherwise, at the last row Next is disabled and at the first row Previous is
                // disabled.
                LibBaseApi.EnableControl( btnNext, !insARI.IsLastRow( mActualRow ));
                LibBaseApi.EnableControl( btnPrevious, !insARI.IsFirstRow( mActualRow ));
            }
            ConfiguraTabPageDeVariacionesSiAplica();
            ConfiguraCamposDeLaSeccionDeDesgravamenUnico();

        }

        /// <summary>
        /// Copies every control into the navigator, parsing text with LibConvert. Several values
        /// come from the calculated display labels (lne*) rather than from input boxes. Callers
        /// follow this with insARI.RealizaLosCalculos, which derives the totals.
        /// </summary>
        private void SetNavigatorValuesFromForm()
		{
			// Aqui se mandan los valores del Form al Navigator.
			insARI.FechaIndice = dtpFechaIndice.Value;
			insARI.CantidadEmpresaA = LibConvert.ToDec( txtCantidadEmpresaA.Text );
			insARI.CantidadEmpresaB = LibConvert.ToDec( txtCantidadEmpresaB.Text );
			insARI.CantidadEmpresaC = LibConvert.ToDec( txtCantidadEmpresaC.Text );
			insARI.CantidadEmpresaD = LibConvert.ToDec( txtCantidadEmpresaD.Text );
			// Parsed with 3 decimals, matching the 3-decimal text written by
			// ColocaValorUTEnLosCamposDeUnidadTributaria and by SetFormValuesFromNavigator.
			insARI.MontoUnidadTributaria = LibConvert.ToDec( lneMontoUnidadTributaria.Text, 3 );
			insARI.NombreEmpresauOrganismo1 = txtNombreEmpresauOrganismo1.Text;
			insARI.NombreEmpresauOrganismo2 = txtNombreEmpresauOrganismo2.Text;
			insARI.NombreEmpresauOrganismo3 = txtNombreEmpresauOrganismo3.Text;
			insARI.NombreEmpresauOrganismo4 = txtNombreEmpresauOrganismo4.Text;
			insARI.EsVariacion = chkEsVariacion.Checked;
			insARI.AlquilerViviendaPcpal = LibConvert.ToDec( txtAlquilerViviendaPcpal.Text );
			// The month is recovered from the combo's display text through clsEMesVariacion.ToInt
			// and cast to eMesVariacion.
			insARI.Mesdelavariacion = (eMesVariacion)new clsEMesVariacion().ToInt( cmbMesdelavariacion.Text );
			insARI.InstitutosDocentes = LibConvert.ToDec( txtInstitutosDocentes.Text );
			insARI.SegurosdeVida = LibConvert.ToDec( txtSegurosdeVida.Text );
			insARI.ServiciosMedicos = LibConvert.ToDec( txtServiciosMedicos.Text );
			insARI.TotalRemuneraciones = LibConvert.ToDec( lneRemuneraciones.Text );
			insARI.TotalDesgravamenes = LibConvert.ToDec( lneTotalDesgravamenes.Text );
			insARI.TotalRentaGravable = LibConvert.ToDec( lneTotalRentaGravable.Text );
			insARI.TotalImptAnoGravable = LibConvert.ToDec( lneTotalImptAnoGravable.Text );
			insARI.NumerodeCargas = LibConvert.ToInt( txtNumerodeCargas.Text );
			insARI.TotalCargasFamiliares = LibConvert.ToDec( lneTotalCargasFamiliares.Text );
			insARI.ImpuestosRetenidosdemas = LibConvert.ToDec( txtImpuestosRetenidosdemas.Text );
			insARI.TotalRebajas = LibConvert.ToDec( lneTotalRebajas.Text );
			insARI.ImpuestoEstimadoaPagar = LibConvert.ToDec( lneImpuestoEstimadoaPagar.Text );
            // With a variation, the percentage comes from the K section label; without one, it
            // comes from the J label.
            if (insARI.EsVariacion)
            {
				insARI.Porcentaje = LibConvert.ToDec( lnePorcentajeConVariacion.Text );
            }
            else
            {
                insARI.Porcentaje = LibConvert.ToDec( lnePorcentaje.Text );
            }
			insARI.TotalImpuestoRetenido = LibConvert.ToDec( txtTotalImpuestoRetenido.Text );
			insARI.TotalRemuneracionesPercibidas = LibConvert.ToDec( txtTotalRemuneracionesPercibidas.Text );
			insARI.RebajaPersonal = LibConvert.ToDec( lneRebajaPersonal.Text );
			insARI.OptaPorDesgravamenUnico = chkOptaPorDesgravamenUnico.Checked;

            // The section C total is stored in one of two places. With the single-deduction option
            // it goes to DesgravamenUnico. Otherwise it overwrites the TotalDesgravamenes value
            // assigned a few lines above from lneTotalDesgravamenes.
            if (insARI.OptaPorDesgravamenUnico)
            {
                insARI.DesgravamenUnico = LibConvert.ToDec( lneTotalSeccionDesgravamenes.Text );
            }
            else
            {
                insARI.TotalDesgravamenes = LibConvert.ToDec( lneTotalSeccionDesgravamenes.Text );
            }

			insARI.TotalConversionDesgravamenes = LibConvert.ToDec( lneTotalConversionDesgravamenes.Text );
			insARI.TotalConvesionRemuneraciones = LibConvert.ToDec( lneTotalConversionRemuneraciones.Text );
			// Called last because it depends on FechaIndice, EsVariacion and Mesdelavariacion, all
			// assigned above.
			insARI.DeterminaFechaExactaSiEsVariacion(); 
		}


		/// <summary>
		/// Writes the navigator's record into the controls. Monetary inputs use 2 decimals and UT
		/// amounts use 3. Totals in section F, G and H labels are shown divided by
		/// MontoUnidadTributaria.
		/// </summary>
		private void SetFormValuesFromNavigator()
		{
			// Clears everything first. Labels whose assignment is guarded by a non-zero
			// MontoUnidadTributaria therefore stay cleared when the UT value is 0, instead of
			// keeping the previous record's text.
			ClearAllControls();

            // The nationality always comes from the current company, not from the record.
            txtNacionalidad.Text = clsCompaniaActual.NacionalidadAsString;
			dtpFechaIndice.Value = insARI.FechaIndice;


            mFechaAnterior = dtpFechaIndice.Value;

            txtCantidadEmpresaA.Text = LibConvert.ToStr(insARI.CantidadEmpresaA, 2);
			txtCantidadEmpresaB.Text = LibConvert.ToStr( insARI.CantidadEmpresaB, 2 );
			txtCantidadEmpresaC.Text = LibConvert.ToStr( insARI.CantidadEmpresaC, 2 );
			txtCantidadEmpresaD.Text = LibConvert.ToStr( insARI.CantidadEmpresaD, 2 );
			lneMontoUnidadTributaria.Text = LibConvert.ToStr( insARI.MontoUnidadTributaria, 3 );
			txtNombreEmpresauOrganismo1.Text = insARI.NombreEmpresauOrganismo1;
			txtNombreEmpresauOrganismo2.Text = insARI.NombreEmpresauOrganismo2;
			txtNombreEmpresauOrganismo3.Text = insARI.NombreEmpresauOrganismo3;
			txtNombreEmpresauOrganismo4.Text = insARI.NombreEmpresauOrganismo4;
			chkEsVariacion.Checked = insARI.EsVariacion;
			txtAlquilerViviendaPcpal.Text = LibConvert.ToStr( insARI.AlquilerViviendaPcpal, 2 );

            // Selects by the month's string form, which only works because the constructor filled
            // the combo.
            LibBaseApi.SelectElementInComboBox( cmbMesdelavariacion, insARI.MesdelavariacionAsString );
            // Guards the division. For example, TotalRemuneraciones 120000 with a UT of 1200 shows
            // "100.00" UT; with a UT of 0 the label stays cleared.
            if (insARI.MontoUnidadTributaria != 0)
            {
			    lneRemuneraciones.Text = LibConvert.ToStr( insARI.TotalRemuneraciones/insARI.MontoUnidadTributaria, 2 );
            }
			txtInstitutosDocentes.Text = LibConvert.ToStr( insARI.InstitutosDocentes, 2 );
			txtSegurosdeVida.Text = LibConvert.ToStr( insARI.SegurosdeVida, 2 );
			txtServiciosMedicos.Text = LibConvert.ToStr( insARI.ServiciosMedicos, 2 );
            // Section F's deduction total follows the same option as storage: DesgravamenUnico
            // when opted, TotalDesgravamenes otherwise, each divided by the UT value.
            if (insARI.OptaPorDesgravamenUnico)
            {
                if (insARI.MontoUnidadTributaria != 0)
                {
                    lneTotalDesgravamenes.Text = LibConvert.ToStr(insARI.DesgravamenUnico / insARI.MontoUnidadTributaria, 2);
                }
            }
            else
            {
                if (insARI.MontoUnidadTributaria != 0)
                {
                    lneTotalDesgravamenes.Text = LibConvert.ToStr(insARI.TotalDesgravamenes / insARI.MontoUnidadTributaria, 2);
                }
            }
            if (insARI.MontoUnidadTributaria != 0)
            {
                lneTotalRentaGravable.Text = LibConvert.ToStr(insARI.TotalRentaGravable / insARI.MontoUnidadTributaria, 2);
                lneTotalImptAnoGravable.Text = LibConvert.ToStr(insARI.TotalImptAnoGravable / insARI.MontoUnidadTributaria, 2);
            }
			txtNumerodeCargas.Text = LibConvert.ToStr( insARI.NumerodeCargas );
            // Family charges are shown as NumerodeCargas times 10 UT. For example, 3 charges shows
            // "30.00".
            lneTotalCargasFamiliares.Text = LibConvert.ToStr( insARI.NumerodeCargas * 10m, 2 );
			txtImpuestosRetenidosdemas.Text = LibConvert.ToStr( insARI.ImpuestosRetenidosdemas, 2 );
            if (insARI.MontoUnidadTributaria != 0)
            {
                lneTotalRebajas.Text = LibConvert.ToStr(insARI.TotalRebajas / insARI.MontoUnidadTributaria, 2);

                // The estimated tax in UT is tax/UT minus rebates/UT, floored at zero. For
                // example, tax 5000, rebates 1500 and UT 100 give 50 − 15 = 35. If the rebates
                // reach or exceed the tax, the label shows PromptZero(2).
                if (insARI.TotalImptAnoGravable / insARI.MontoUnidadTributaria - insARI.TotalRebajas / insARI.MontoUnidadTributaria > 0)
                {
                    lneImpuestoEstimadoaPagar.Text = LibConvert.ToStr(insARI.TotalImptAnoGravable / insARI.MontoUnidadTributaria - insARI.TotalRebajas / insARI.MontoUnidadTributaria);
                }
                else
                {
                    lneImpuestoEstimadoaPagar.Text = LibBaseApi.PromptZero( 2 );
                }
            }
            if (insARI.MontoUnidadTributaria != 0)
            {
                // Taxes withheld in earlier years, converted to UT. This is the only place this
                // label is filled.
                lneImptosRetenidosDeMasEnUt.Text = LibConvert.ToStr(insARI.ImpuestosRetenidosdemas / insARI.MontoUnidadTributaria);
            }
			// The same stored Porcentaje feeds both the J label here and the K label further down,
			// whichever section produced it.
			lnePorcentaje.Text = LibConvert.ToStr( insARI.Porcentaje, 2 );
			txtTotalImpuestoRetenido.Text = LibConvert.ToStr( insARI.TotalImpuestoRetenido, 2 );
			txtTotalRemuneracionesPercibidas.Text = LibConvert.ToStr( insARI.TotalRemuneracionesPercibidas, 2 );
			// The personal rebate label is always written as 10.00, whatever the record holds.
			lneRebajaPersonal.Text = LibConvert.ToStr( 10.00m, 2 );
			chkOptaPorDesgravamenUnico.Checked = insARI.OptaPorDesgravamenUnico;
			// The same total appears in section A and in the numerator of section B.
			lneRemuneracion.Text = LibConvert.ToStr( insARI.TotalRemuneraciones, 2 );
			lneTotalRemunaracionesSeccionB.Text = LibConvert.ToStr( insARI.TotalRemuneraciones, 2 );
			lneTotalConversionRemuneraciones.Text = LibConvert.ToStr( insARI.TotalConvesionRemuneraciones, 2 );
            // These values come from clsLeyActual, which
            // ColocaValorUTEnLosCamposDeUnidadTributaria sets for the picker's date. Before that
            // runs, they reflect whatever law was last selected.
            lblUTPorSerPersonaN.Text = LibConvert.ToStr(clsLeyActual.NoUTporSerPersonaNatural, 0);
            lblNoUTporCadaDescendiente.Text = LibConvert.ToStr(clsLeyActual.NoUTporCadenaDescendiente, 0);
            // Section C's total and section D's estimate mirror the same source chosen by the
            // single-deduction option.
            if (insARI.OptaPorDesgravamenUnico)
            {
                lneTotalSeccionDesgravamenes.Text = LibConvert.ToStr(insARI.DesgravamenUnico, 2);
                lneDesgravamenesEstimados.Text = LibConvert.ToStr(insARI.DesgravamenUnico, 2);
            }
            else
            {
                lneTotalSeccionDesgravamenes.Text = LibConvert.ToStr(insARI.TotalDesgravamenes, 2);
                lneDesgravamenesEstimados.Text = LibConvert.ToStr(insARI.TotalDesgravamenes, 2);
            }
			lneValorUT.Text = LibConvert.ToStr( insARI.MontoUnidadTributaria, 3 );
			lneTotalConversionDesgravamenes.Text = LibConvert.ToStr( insARI.TotalConversionDesgravamenes, 2 );
			lnePorcentajeConVariacion.Text = LibConvert.ToStr( insARI.Porcentaje, 2 );
			// Shows the record's last-modified text in the base form's field.
			txtLastModified.Text = insARI.TextDateLastModifiedForInput();
		}

		// Si la insercion tiene exito se limpian todos los controles y se manejan o
		// setean otros controles para que quede listo para una nueva insercion.
        protected override bool StoreRecord(bool valStoreAndExit)
		{
			// Starts false so every path that does not save successfully reports failure to the
			// caller.
			string msg = default;
			bool res = false;
           
            switch (mAction) 
			{
				case eAccionSR.Insertar:
					// Form values are pushed and calculated before CanBeInserted, so the check
					// sees the derived totals.
					SetNavigatorValuesFromForm();
                    insARI.RealizaLosCalculos();
					// When CanBeInserted refuses, nothing is saved and no message is raised here;
					// res stays false.
					if( insARI.CanBeInserted() )
					{
						res = insARI.InsertRecord( ref msg );
						if( res )
						{
                            // The print prompt appears only after a successful insert, and before
                            // the record is cleared, because printing needs
                            // insARI.ConsecutivoPlanilla.
                            if (clsLibDer.DeseaImprimirLaPlanilla(insARI.MessageName()))
                            {
                                EjecutaProcesosdeImpresionPlanilla();
                            }
                      
							// After a successful insert, the form is reset for the next entry: the
							// record is cleared, the form refilled and defaulted, and the
							// variations tab and month combo hidden.
							insARI.ClrRecord();
							SetFormValuesFromNavigator();
							SetDefaultFormValues();
                            RemovetbpVariaciones();
                            
                        }
                        else
                        {
							// Shows the navigator's failure message.
							LibMsg.ValidationError( this, msg, this.insARI.MessageName() );
						}
						
					}
					// Focus returns to the date on every insert outcome.
					this.dtpFechaIndice.Focus();
					break;
				case eAccionSR.Actualizar:
					SetNavigatorValuesFromForm();
                    insARI.RealizaLosCalculos();
					// The update also pushes and recalculates first, so the stored totals match
					// the form.
					res = insARI.UpdateRecord( eAccionSR.Actualizar, ref msg );
					if( res )
					{
						if( valStoreAndExit )
						{
							// The action is switched to Cerrar before Close.
							this.mAction = eAccionSR.Cerrar;
							Close();
						}
					}
					else
					{
						LibMsg.ValidationError( this, msg, insARI.MessageName() );
					}
					// When the caller is not exiting, focus goes back to the date whether or not
					// the update succeeded.
					if( !valStoreAndExit )
					{
						this.dtpFechaIndice.Focus();
					}
					break;
				case eAccionSR.Borrar:
					// DeleteRecord's result is not inspected; the form closes after the call, and
					// res stays false for this action.
					SetNavigatorValuesFromForm();
					this.insARI.DeleteRecord();
					Close();
					break;
				default:
					// Any other action only warns, and res stays false.
					LibMsg.Warning( "Falta Programarlo para esta acción" );
					break;
			}
			return res;
		}

		/// <summary>
		/// When updating, the record is saved before the form moves to the previous or next row. A
		/// failed save keeps the current record on screen.
		/// </summary>
		protected override void PreviousOrNextRecord( bool valPrevious )
		{
			bool wasStored = true;
			if( mAction == eAccionSR.Actualizar )
			{
				// Passing false keeps StoreRecord from closing the form, so navigation can
				// continue.
				wasStored = StoreRecord( false );
			}
			if( wasStored )
			{
				if( valPrevious )
				{
					// The navigator moves the row index by reference, keeping mActualRow in step
					// for the button checks.
					insARI.PrevRow( ref mActualRow );
				}
				else
				{
					insARI.NextRow( ref mActualRow );
				}
				// Fill first, then restyle: SetLookAndFeelForCurrentRecord reads the freshly
				// loaded checkbox and row position.
				SetFormValuesFromNavigator();
				SetLookAndFeelForCurrentRecord();
				// A row the navigator refuses for this action closes the form, which is marked
				// Cerrar first.
				if (!insARI.CanBeChoosen(mAction))
				{
					mAction = eAccionSR.Cerrar;
					Close();
				}
			}
			else
			{
				if ( mAction == eAccionSR.Actualizar )
				{
					// After a failed save the form stays on the same record and is recalculated,
					// so its derived fields stay current.
					RealizaLosCalculos();
				}
			}
		}
#endregion Inicializadores

		/// <summary>
		/// Locks the company nationality and lets the year date be edited only on insert, since it
		/// identifies the record. Calculated labels get the library's calculated-field colour.
		/// </summary>
		private void DeactivateCalculatedFields()
		{
            txtNacionalidad.Text = clsCompaniaActual.NacionalidadAsString;
            LibBaseApi.DisableControl(txtNacionalidad);
            LibBaseApi.EnableControl(dtpFechaIndice,mAction == eAccionSR.Insertar);
			lneRemuneraciones.ForeColor = LibColor.LabelCalculatedFieldForeColor();
			lneTotalDesgravamenes.ForeColor = LibColor.LabelCalculatedFieldForeColor();
			lneTotalSeccionDesgravamenes.ForeColor = LibColor.LabelCalculatedFieldForeColor();
			lneTotalRentaGravable.ForeColor = LibColor.LabelCalculatedFieldForeColor();
			lneTotalImptAnoGravable.ForeColor = LibColor.LabelCalculatedFieldForeColor();
			lneRebajaPersonal.ForeColor = LibColor.LabelCalculatedFieldForeColor();
			lneTotalCargasFamiliares.ForeColor = LibColor.LabelCalculatedFieldForeColor();
			lneTotalRebajas.ForeColor = LibColor.LabelCalculatedFieldForeColor();
			lneImpuestoEstimadoaPagar.ForeColor = LibColor.LabelCalculatedFieldForeColor();
			lnePorcentaje.ForeColor = LibColor.LabelCalculatedFieldForeColor();
			lneRemuneracion.ForeColor = LibColor.LabelCalculatedFieldForeColor();
			lneTotalRemunaracionesSeccionB.ForeColor = LibColor.LabelCalculatedFieldForeColor();
			lneMontoUnidadTributaria.ForeColor = LibColor.LabelCalculatedFieldForeColor();
			lneTotalConversionRemuneraciones.ForeColor = LibColor.LabelCalculatedFieldForeColor();
			lneTotalSeccionDesgravamenes.ForeColor = LibColor.LabelCalculatedFieldForeColor();
			lneDesgravamenesEstimados.ForeColor = LibColor.LabelCalculatedFieldForeColor();
			lneValorUT.ForeColor = LibColor.LabelCalculatedFieldForeColor();
			lneTotalConversionDesgravamenes.ForeColor = LibColor.LabelCalculatedFieldForeColor();
			lnePorcentajeConVariacion.ForeColor = LibColor.LabelCalculatedFieldForeColor();
		}

		/// <summary>
		/// Prepares a blank insert. The order matters: DefaultValueNumericFields zeroes
		/// lneMontoUnidadTributaria, so the UT value must be placed after it or it would stay at
		/// zero.
		/// </summary>
		private void SetDefaultFormValues()
		{
//INICIO CAST
            mFechaAnterior = LibDate.EmptyDate();
            txtNacionalidad.Text = clsCompaniaActual.NacionalidadAsString;
            DefaultValueNumericFields();
            tbcDatosGenerales.SelectedTab = tbpRemuneraciones;
            ColocaValorUTEnLosCamposDeUnidadTributaria();
			// Refreshes the currency label for the picker's date.
			ActualizaMonedaQueAplicaAEstaPlanilla();
//END CAST
		}

		/// <summary>
		/// Recalculates the derived fields in four steps: place the UT value for the current date,
		/// push the controls into the navigator, let it calculate, then refill the controls. Show
		/// and delete are skipped so stored values are not altered.
		/// </summary>
		protected override void RealizaLosCalculos()
        {
		
            if (mAction != eAccionSR.Mostrar && mAction != eAccionSR.Borrar)
            {
                ColocaValorUTEnLosCamposDeUnidadTributaria();
                SetNavigatorValuesFromForm();
                this.insARI.RealizaLosCalculos();
                SetFormValuesFromNavigator();
            }
        }

        /// <summary>
        /// Puts the 2-decimal zero prompt in every money input and calculated label. The dependant
        /// count gets the plain prompt without decimals.
        /// </summary>
        private void DefaultValueNumericFields()
		{
			txtCantidadEmpresaA.Text = LibBaseApi.PromptZero( 2 );
			txtCantidadEmpresaB.Text = LibBaseApi.PromptZero( 2 );
			txtCantidadEmpresaC.Text = LibBaseApi.PromptZero( 2 );
			txtCantidadEmpresaD.Text = LibBaseApi.PromptZero( 2 );
			lneMontoUnidadTributaria.Text = LibBaseApi.PromptZero( 2 );
			txtAlquilerViviendaPcpal.Text = LibBaseApi.PromptZero( 2 );
			txtInstitutosDocentes.Text = LibBaseApi.PromptZero( 2 );
			
			txtRemuneracionesServic.Text = LibBaseApi.PromptZero( 2 );
			txtSegurosdeVida.Text = LibBaseApi.PromptZero( 2 );
			txtServiciosMedicos.Text = LibBaseApi.PromptZero( 2 );
			lneRemuneraciones.Text = LibBaseApi.PromptZero( 2 );
			lneTotalDesgravamenes.Text = LibBaseApi.PromptZero( 2 );
			lneTotalRentaGravable.Text = LibBaseApi.PromptZero( 2 );
			lneTotalImptAnoGravable.Text = LibBaseApi.PromptZero( 2 );
			txtNumerodeCargas.Text = LibBaseApi.PromptZero();
			lneTotalCargasFamiliares.Text = LibBaseApi.PromptZero( 2 );
			txtImpuestosRetenidosdemas.Text = LibBaseApi.PromptZero( 2 );
			lneTotalRebajas.Text = LibBaseApi.PromptZero( 2 );
			lneImpuestoEstimadoaPagar.Text = LibBaseApi.PromptZero( 2 );
			lnePorcentaje.Text = LibBaseApi.PromptZero( 2 );
			txtTotalImpuestoRetenido.Text = LibBaseApi.PromptZero( 2 );
			txtTotalRemuneracionesPercibidas.Text = LibBaseApi.PromptZero( 2 );
			lneRebajaPersonal.Text = LibBaseApi.PromptZero( 2 );
			txtDesgravamenUnico.Text = LibBaseApi.PromptZero( 2 );

			lneRemuneracion.Text = LibBaseApi.PromptZero( 2 );
			lneTotalRemunaracionesSeccionB.Text = LibBaseApi.PromptZero( 2 );
			lneTotalConversionRemuneraciones.Text = LibBaseApi.PromptZero( 2 );
			lneTotalSeccionDesgravamenes.Text = LibBaseApi.PromptZero( 2 );
			lnePorcentajeConVariacion.Text = LibBaseApi.PromptZero( 2 );
			lneTotalConversionDesgravamenes.Text = LibBaseApi.PromptZero( 2 );
			lneValorUT.Text = LibBaseApi.PromptZero( 2 );
			lneDesgravamenesEstimados.Text = LibBaseApi.PromptZero( 2 );
		}

		/// <summary>
		/// Hides the variations tab page and the month selector, and shows Remuneraciones. Removing
		/// a page the tab control does not hold leaves it unchanged, which
		/// ConfiguraTabPageDeVariacionesSiAplica relies on.
		/// </summary>
		private void RemovetbpVariaciones()
		{
			lblParaOcultar.Location = new System.Drawing.Point( 280, 112 );
			tbcDatosGenerales.Controls.Remove( tbpVariaciones );
			tbcDatosGenerales.SelectedTab = tbpRemuneraciones;
			lblMesdelavariacion.Visible = false;
			cmbMesdelavariacion.Visible = false;
		}

		/// <summary>
		/// Shows the current company's RIF number and name in the header line.
		/// </summary>
		private void OutDatosContribuyente()
		{
            lneDatosContribuyente.Text = clsCompaniaActual.NumeroDeRIFYNombreParaInput;
		}

		#region Events		
		/// <summary>
		/// Checked already holds the new state when Click runs. Checking shows the month selector
		/// and adds the variations page; unchecking hides both.
		/// </summary>
		private void chkEsVariacion_Click( object sender, System.EventArgs e ) 
		{
			try
			{
				if( chkEsVariacion.Checked )
				{
					lblMesdelavariacion.Visible = true;
					cmbMesdelavariacion.Visible = true;
					AgregatbpVariaciones();
					cmbMesdelavariacion.Focus();
				}
				else
				{
					lblMesdelavariacion.Visible = false;
					cmbMesdelavariacion.Visible = false;
					RemovetbpVariaciones();
				}
				// Recalculates so the stored Porcentaje follows the K or J section as chosen by
				// the new state.
				RealizaLosCalculos();
			}
			catch ( System.Exception theException)
			{
				LibError.Show( theException );
			}
		}

		/// <summary>
		/// Sets the nationality and the calculated-label colours like DeactivateCalculatedFields,
		/// but does not touch the date picker.
		/// </summary>
		private void InicializacionYHabilitacionDeTxt ()
		{
            txtNacionalidad.Text = clsCompaniaActual.NacionalidadAsString;
			LibBaseApi.DisableControl( txtNacionalidad );
			
			lneRemuneraciones.ForeColor = LibColor.LabelCalculatedFieldForeColor();
			lneTotalDesgravamenes.ForeColor = LibColor.LabelCalculatedFieldForeColor();
			lneTotalSeccionDesgravamenes.ForeColor = LibColor.LabelCalculatedFieldForeColor();
			lneTotalRentaGravable.ForeColor = LibColor.LabelCalculatedFieldForeColor();
			lneTotalImptAnoGravable.ForeColor = LibColor.LabelCalculatedFieldForeColor();
			lneRebajaPersonal.ForeColor = LibColor.LabelCalculatedFieldForeColor();
			lneTotalCargasFamiliares.ForeColor = LibColor.LabelCalculatedFieldForeColor();
			lneTotalRebajas.ForeColor = LibColor.LabelCalculatedFieldForeColor();
			lneImpuestoEstimadoaPagar.ForeColor = LibColor.LabelCalculatedFieldForeColor();
			lnePorcentaje.ForeColor = LibColor.LabelCalculatedFieldForeColor();
			lneRemuneracion.ForeColor = LibColor.LabelCalculatedFieldForeColor();
			lneTotalRemunaracionesSeccionB.ForeColor = LibColor.LabelCalculatedFieldForeColor();
			lneMontoUnidadTributaria.ForeColor = LibColor.LabelCalculatedFieldForeColor();
			lneTotalConversionRemuneraciones.ForeColor = LibColor.LabelCalculatedFieldForeColor();
			lneTotalSeccionDesgravamenes.ForeColor = LibColor.LabelCalculatedFieldForeColor();
			lneDesgravamenesEstimados.ForeColor = LibColor.LabelCalculatedFieldForeColor();
			lneValorUT.ForeColor = LibColor.LabelCalculatedFieldForeColor();
			lneTotalConversionDesgravamenes.ForeColor = LibColor.LabelCalculatedFieldForeColor();
			lnePorcentajeConVariacion.ForeColor = LibColor.LabelCalculatedFieldForeColor();
		}

		/// <summary>
		/// Zeroes the four itemized deductions and the section F deduction total. This lets a
		/// switch of the single-deduction option start from zero.
		/// </summary>
		private void LimpiaCamposSeccionDesgravamenes()
		{
			txtInstitutosDocentes.Text = LibBaseApi.PromptZero( 2 );
			txtSegurosdeVida.Text = LibBaseApi.PromptZero( 2 );
			txtServiciosMedicos.Text = LibBaseApi.PromptZero( 2 );
			txtAlquilerViviendaPcpal.Text = LibBaseApi.PromptZero( 2 );
			lneTotalDesgravamenes.Text = LibBaseApi.PromptZero( 2 );
		}

        /// <summary>
        /// Finds the UT value for the picker's date. As a side effect it selects the law in force
        /// for that date through clsLeyActual.
        /// </summary>
        private void ColocaValorUTEnLosCamposDeUnidadTributaria()
		{
			decimal laCantidadValorUT = 0;
            // The date from which amounts are expressed in bolívares fuertes.
            DateTime laFechaInicioVigenciaBolivarFuerte = clsLibDer.FechaInicioVigenciaBolivarFuerte();
			clsLeyActual.BuscaYAsignaLeyActual( dtpFechaIndice.Value );

            laCantidadValorUT = clsValorUTActual.UnidadTributariaDeFechaConChequeo(dtpFechaIndice.Value);
            // The value is converted only when the date is on or after that start and the UT
            // currency code found for the date is "VEB".
            if ((dtpFechaIndice.Value >= laFechaInicioVigenciaBolivarFuerte) &&
                (clsValorUTActual.BuscaCodMonedaUnidadTributariaDeFecha(dtpFechaIndice.Value, true) == "VEB"))
            {
				laCantidadValorUT = insARI.ConvertirUnidadTributariaDeBsABsF(laCantidadValorUT, dtpFechaIndice.Value);
            }
			// The 3-decimal text feeds both section B and section D. SetNavigatorValuesFromForm
			// reads it back with 3 decimals.
			lneMontoUnidadTributaria.Text = LibConvert.ToStr( laCantidadValorUT, 3 );
			lneValorUT.Text = lneMontoUnidadTributaria.Text ;
		}

		/// <summary>
		/// ValidateMoneyField may set e.Cancel. The recalculation runs only for accepted input, so
		/// a rejected entry never reaches the navigator.
		/// </summary>
		private void txtCantidadEmpresaA_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
                this.ValidateMoneyField(sender, e);
				if(!e.Cancel)
				{
					RealizaLosCalculos();
				}
			}
			catch (System.Exception theException)
			{
				LibError.Show(theException);
			}
		}
		/// <summary>
		/// Same rule as company A: recalculate only when the money check passes.
		/// </summary>
		private void txtCantidadEmpresaB_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
                this.ValidateMoneyField(sender, e);
				if(!e.Cancel)
				{
					RealizaLosCalculos();
				}
			}
			catch(System.Exception theException)
			{
				LibError.Show(theException);
			}
		}

		/// <summary>
		/// Same pattern for the third remuneration amount.
		/// </summary>
		private void txtCantidadEmpresaC_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
                this.ValidateMoneyField(sender, e);
				if(!e.Cancel)
				{
					RealizaLosCalculos();
				}
			}
			catch(System.Exception theException)
			{
				LibError.Show(theException);
			}
		}

		/// <summary>
		/// Same pattern for the fourth remuneration amount.
		/// </summary>
		private void txtCantidadEmpresaD_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
                this.ValidateMoneyField(sender, e);
				if(!e.Cancel)
				{
					RealizaLosCalculos();
				}
			}
			catch(System.Exception theException)
			{
				LibError.Show(theException);
			}
		}


		/// <summary>
		/// The itemized deductions are zeroed first, so they do not feed the total after the option
		/// changes. Enabling then follows the new checkbox state, and the recalculation picks the
		/// matching deduction source.
		/// </summary>
		private void chkOptaPorDesgravamenUnico_Click( object sender, System.EventArgs e ) 
		{
			try
			{
				LimpiaCamposSeccionDesgravamenes();
				ConfiguraCamposDeLaSeccionDeDesgravamenUnico();
				RealizaLosCalculos();
			}
			catch(System.Exception theException)
			{
				LibError.Show(theException);
			}
		}


        /// <summary>
        /// Adds the variations page and shows the month combo, but selects the Remuneraciones tab
        /// rather than the new page.
        /// </summary>
        private void AgregatbpVariaciones()
		{
			lblParaOcultar.Location = new System.Drawing.Point( 351, 112 );
			cmbMesdelavariacion.Visible = true;
			tbcDatosGenerales.Controls.Add( tbpVariaciones );
			tbcDatosGenerales.SelectedTab = tbpRemuneraciones;
		}

		/// <summary>
		/// Deduction input: recalculates only when the money check passes.
		/// </summary>
		private void txtInstitutosDocentes_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
                this.ValidateMoneyField(sender, e);
				if(!e.Cancel)
				{
					RealizaLosCalculos();
				}
			}
			catch(System.Exception theException)
			{
				LibError.Show(theException);
			}
		}

		/// <summary>
		/// Same pattern for insurance premiums.
		/// </summary>
		private void txtSegurosdeVida_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
                this.ValidateMoneyField(sender, e);
				if(!e.Cancel)
				{
					RealizaLosCalculos();
				}
			}
			catch(System.Exception theException)
			{
				LibError.Show(theException);
			}
		}

		/// <summary>
		/// Same pattern for medical services.
		/// </summary>
		private void txtServiciosMedicos_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
                this.ValidateMoneyField(sender, e);
				if(!e.Cancel)
				{
					RealizaLosCalculos();
				}
			}
			catch(System.Exception theException)
			{
				LibError.Show(theException);
			}
		}

		/// <summary>
		/// Same pattern for housing rent and interest.
		/// </summary>
		private void txtAlquilerViviendaPcpal_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
                this.ValidateMoneyField(sender, e);
				if(!e.Cancel)
				{
					RealizaLosCalculos();
				}
			}
			catch(System.Exception theException)
			{
				LibError.Show(theException);
			}
		}

		/// <summary>
		/// Same pattern for taxes withheld in earlier years.
		/// </summary>
		private void txtImpuestosRetenidosdemas_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
                this.ValidateMoneyField(sender, e);
				if(!e.Cancel)
				{
					RealizaLosCalculos();
				}
			}
			catch(System.Exception theException)
			{
				LibError.Show(theException);
			}
		}

		/// <summary>
		/// Variation section input: recalculates only after a valid amount.
		/// </summary>
		private void txtTotalImpuestoRetenido_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
                this.ValidateMoneyField(sender, e);
				if(!e.Cancel)
				{
					RealizaLosCalculos();
				}
			}
			catch(System.Exception theException)
			{
				LibError.Show(theException);
			}
		}

		/// <summary>
		/// Variation section input: recalculates only after a valid amount.
		/// </summary>
		private void txtTotalRemuneracionesPercibidas_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
                this.ValidateMoneyField(sender, e);
				if(!e.Cancel)
				{
					RealizaLosCalculos();
				}
			}
			catch(System.Exception theException)
			{
				LibError.Show(theException);
			}
		}



		/// <summary>
		/// Handles leaving the month combo: recalculate, warn if the same year and month already
		/// has a variation, then recalculate again with a fresh UT value when the date and month
		/// are valid.
		/// </summary>
		private void cmbMesdelavariacion_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				RealizaLosCalculos();
                String AUX = "";
                // The duplicate check only alerts and refocuses. e.Cancel is never set, so the
                // value is not rejected here.
                if (insARI.EncontroARIDelMismoAñoConVariacionParaElMismoMes(dtpFechaIndice.Value,
                                                                (eMesVariacion)new clsEMesVariacion().ToInt(cmbMesdelavariacion.Text),
                                                                chkEsVariacion.Checked))
                {
					LibMsg.Alert( "La Determinación del Porcentaje para el " + LibConvert.ToStr( dtpFechaIndice.Value ) +
              			                                 " variación del mes de " + LibConvert.ToStr( cmbMesdelavariacion.Text ) + " ya ha sido introducida", "Advertencia" );
                    cmbMesdelavariacion.Focus();
                }
                // The explanation returned in AUX is not shown. An invalid combination simply
                // skips the second recalculation.
                if (insARI.IsValidFechaIndice(mAction, dtpFechaIndice.Value, 
                                    (eMesVariacion)new clsEMesVariacion().ToInt(cmbMesdelavariacion.Text), chkEsVariacion.Checked, ref AUX))
                {

					ColocaValorUTEnLosCamposDeUnidadTributaria();
					RealizaLosCalculos();
				}
			}
			catch(System.Exception theException)
			{
				LibError.Show(theException);
			}
		}

		/// <summary>
		/// Warns only when the box is left unchecked and a record for the same date already exists.
		/// It passes Checked (false) to the navigator's lookup.
		/// </summary>
		private void chkEsVariacion_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				if ( !chkEsVariacion.Checked && insARI.EncontroARIDelMismoAñoConVariacionParaElMismoMes( dtpFechaIndice.Value, 
                    (eMesVariacion)new clsEMesVariacion().ToInt( cmbMesdelavariacion.Text ), chkEsVariacion.Checked ) )
				{
					// The alert does not cancel validation; focus is only moved back to the
					// checkbox.
					LibMsg.Alert( "La Determinación del Porcentaje para el " + LibConvert.ToStr( dtpFechaIndice.Value ) +
                            " ya ha sido introducida", "Advertencia" );
					chkEsVariacion.Focus();
				}
			}
			catch(System.Exception theException)
			{
				LibError.Show(theException);
			}
		}

		/// <summary>
		/// Reloads the just-inserted record into a separate navigator by its ConsecutivoPlanilla.
		/// The print dialog opens, centred on this form, only if that lookup succeeds.
		/// </summary>
		private void EjecutaProcesosdeImpresionPlanilla()
		{
			frmAriImprimir Modal;
			clsARINav BuscaAQuienCorrer = new clsARINav();
			if( BuscaAQuienCorrer.BuscaLaPlanillaParaActualizarCamposEImprimir( insARI.ConsecutivoPlanilla ) )
			{
				Modal = new frmAriImprimir();
				Modal.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
				Modal.InitLookAndFeelAndSetValues( eAccionSR.ActualizaCaptura, BuscaAQuienCorrer, this );
				Modal.ShowDialog( this );
			}
		}


		/// <summary>
		/// The dependant count goes through the money validator; LibConvert.ToInt reads its "2.00"
		/// as 2 on save.
		/// </summary>
		private void txtNumerodeCargas_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
                this.ValidateMoneyField(sender, e);
				if(!e.Cancel)
				{
					RealizaLosCalculos();
				}
			}
			catch(System.Exception theException)
			{
				LibError.Show(theException);
			}
		}

		/// <summary>
		/// A date that passes the generic check is then validated by the navigator for the action,
		/// month and variation flag. Failure cancels focus change and shows the navigator's
		/// explanation from aux.
		/// </summary>
		private void dtpFechaIndice_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
                this.ValidateDateField(sender, e);
				if(!e.Cancel)
				{
					string aux = "";
					if (!insARI.IsValidFechaIndice(mAction, dtpFechaIndice.Value,
                                        (eMesVariacion)new clsEMesVariacion().ToInt(cmbMesdelavariacion.Text), chkEsVariacion.Checked, ref aux))
					{
						e.Cancel = true;
						LibMsg.ValidationError(this, aux, this.insARI.MessageName());
					}
					else
					{
						// On a valid date, the UT value and currency label are refreshed before
						// the recalculation, which would otherwise use the previous date's values.
						ColocaValorUTEnLosCamposDeUnidadTributaria();
						ActualizaMonedaQueAplicaAEstaPlanilla();
						RealizaLosCalculos();
					}
				}
            }
			catch(System.Exception theException)
			{
				LibError.Show(theException);
			}
		}

		#endregion Events

		/// <summary>
		/// Always removes the variations page, then adds it back only for a variation record, so
		/// the page appears at most once.
		/// </summary>
		private void ConfiguraTabPageDeVariacionesSiAplica()
		{
			RemovetbpVariaciones();
			if( insARI.EsVariacion )
			{
				AgregatbpVariaciones();
			}
		}

		/// <summary>
		/// The four itemized deduction inputs are editable only while the single-deduction option
		/// is off.
		/// </summary>
		private void ConfiguraCamposDeLaSeccionDeDesgravamenUnico()
		{
			LibBaseApi.EnableControl( txtInstitutosDocentes, !chkOptaPorDesgravamenUnico.Checked );
			LibBaseApi.EnableControl( txtSegurosdeVida, !chkOptaPorDesgravamenUnico.Checked );
			LibBaseApi.EnableControl( txtServiciosMedicos, !chkOptaPorDesgravamenUnico.Checked );
			LibBaseApi.EnableControl( txtAlquilerViviendaPcpal, !chkOptaPorDesgravamenUnico.Checked );
		}

		/// <summary>
		/// Places the national currency label at x 600 and sets its colours and text for the
		/// picker's date.
		/// </summary>
		private void ActualizaMonedaQueAplicaAEstaPlanilla()
		{
//INICIO CAST
			clsMonedaLocalActual.AgregaEtiquetaDeMoneda( this.Controls, (int)eMonedaAMostrar.enNacional, 600, this.dtpFechaIndice.Value );
			clsMonedaLocalActual.EstableceColoresYTextoAEtiquetaMoneda( this.Controls, this.dtpFechaIndice.Value );
//END CAST
		}
	}
}
