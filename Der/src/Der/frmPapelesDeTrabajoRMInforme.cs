/*
 * Builds two reports over one set of working papers: "Estado Demostrativo" and "Informe PNJ". For
 * each, the form writes SQL that joins a header table to its detail table, hands that SQL to
 * clsPapelesDeTrabajoRpt, and sends the finished report to the printing device. InitLookAndFeel
 * must run first. It copies the date range and the working-paper consecutive from a navigator, and
 * it creates the navigators that supply every table and field name the SQL builders use. Clicking
 * a radio button hides all inputs, stores the chosen report in mInformeEscogido and shows only
 * that report's inputs. RunSelectedReport later switches on that same field. The PNJ query is a
 * UNION over three sections, each padded with zero rows for missing casillas and with computed
 * total rows.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.DB;
using LibCyretra.Navigator;
using LibCyretra.Reportes;

namespace Der {
	/// <summary>
	/// Derives from LibFrmBaseReport. Members used here but not declared in this class, such as
	/// gbxInformes, pnlPrintingDevice, btnStore, lblTituloDelInforme, mPrintingDevice and
	/// mExportFileFormat, therefore come from that base form.
	/// </summary>
	public class frmPapelesDeTrabajoRMInforme : LibCyretra.Navigator.LibFrmBaseReport {
		#region nested class		

		#region Variables

		private clsDPJ26Nav insDpj26 = null;
		private clsDPN25Nav insDpn25 = null;
		#endregion //Variables
		private Panel gbxPapelesDeTrabajo;
		private ComboBox cmbCasilla;
		private ComboBox cmbSeccion;
		private Label lblPapelesDeTrabajo;
		private Label lblCasilla;
		private Label lblSeccion;
        private Panel gbxEjercicioGravable;
        private Label lbEjercicoGravable;
        private Label lblFechaHasta;
        private Label lblFechaDesde;
        private RadioButton rdbInformePNJ;
        private RadioButton rdbEstadoDemostrativo;
        private CheckBox chkSaltarPagina;
        private ComboBox cmbBloqueAImprimir;
        private Label lblDeseaImprir;
        private Panel PnlDeseaImprimir;
        /// <summary>
        /// Disposed in Dispose when not null. InitializeComponent never assigns it, so the null
        /// check there is what keeps that call from running on a null reference.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Both date pickers are created disabled, so their values come only from the navigator in
        /// SetFormValuesFromNavigator. Both report runners pass them on as the period.
        /// </summary>
        private DateTimePicker dtpFechaDesde;
        private DateTimePicker dtpFechaHasta;
		#endregion //Nested Class

		#region Class vars
                        
        /// <summary>
        /// Key of the working paper being reported. Every WHERE clause built below compares the
        /// header table's consecutive against it. It stays 0 until SetFormValuesFromNavigator
        /// copies it from the navigator.
        /// </summary>
        private int mCosecutivoPapeleDeTrabajo;
        /// <summary>
        /// Selected report. The click handlers set it, HideAllReportConfig resets it to Ninguno,
        /// and both ConfigInputBySelectedReport and RunSelectedReport switch on it. Ninguno matches
        /// no case, so nothing is shown or run.
        /// </summary>
        private clsPapelesDeTrabajoRpt.eTipoInforme mInformeEscogido;          
        /// <summary>
        /// Used only for table and field names when building SQL. It is null until InitLookAndFeel
        /// creates it, so any SQL builder called before that throws a NullReferenceException.
        /// </summary>
        private clsPapelesDeTrabajoNav insPapelesDeTrabajo;
        /// <summary>
        /// Detail-side counterpart of insPapelesDeTrabajo. It supplies the detail table name and
        /// its amount, description and key fields. It is also created in InitLookAndFeel.
        /// </summary>
        private clsDetallePapelesDeTrabajoNav insDetallePapelesDeTrabajo;
        private clsCompaniaNav insCompania;
		#endregion //class vars

		#region Constructor
		/// <summary>
		/// InitializeEvents subscribes to controls that InitializeComponent creates, so the two
		/// calls must stay in this order. Reversed, the event wiring would dereference null fields.
		/// </summary>
		public frmPapelesDeTrabajoRMInforme() {
			InitializeComponent();
			InitializeEvents();
		}
		#endregion //Constructor
		#region destructor
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Standard dispose pattern: managed components are released only when called with
			// disposing true, then the base form disposes its own resources.
			if( disposing ) {
				if( components != null ) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion //destructor
        /// <summary>
        /// Designer layout. It also places the two radio buttons inside the inherited gbxInformes
        /// group. Each SetChildIndex(control, 0) moves a control to the front, so the last one set
        /// ends up in front. Layout is suspended while the controls are added and resumed at the
        /// end.
        /// </summary>
        private void InitializeComponent() {
            this.rdbInformePNJ = new System.Windows.Forms.RadioButton();
            this.rdbEstadoDemostrativo = new System.Windows.Forms.RadioButton();
            this.chkSaltarPagina = new System.Windows.Forms.CheckBox();
            this.gbxPapelesDeTrabajo = new System.Windows.Forms.Panel();
            this.cmbCasilla = new System.Windows.Forms.ComboBox();
            this.cmbSeccion = new System.Windows.Forms.ComboBox();
            this.lblPapelesDeTrabajo = new System.Windows.Forms.Label();
            this.lblCasilla = new System.Windows.Forms.Label();
            this.lblSeccion = new System.Windows.Forms.Label();
            this.PnlDeseaImprimir = new System.Windows.Forms.Panel();
            this.cmbBloqueAImprimir = new System.Windows.Forms.ComboBox();
            this.lblDeseaImprir = new System.Windows.Forms.Label();
            this.gbxEjercicioGravable = new System.Windows.Forms.Panel();
            this.dtpFechaHasta = new System.Windows.Forms.DateTimePicker();
            this.dtpFechaDesde = new System.Windows.Forms.DateTimePicker();
            this.lbEjercicoGravable = new System.Windows.Forms.Label();
            this.lblFechaHasta = new System.Windows.Forms.Label();
            this.lblFechaDesde = new System.Windows.Forms.Label();
            this.gbxInformes.SuspendLayout();
            this.gbxPapelesDeTrabajo.SuspendLayout();
            this.PnlDeseaImprimir.SuspendLayout();
            this.gbxEjercicioGravable.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlPrintingDevice
            // 
            this.pnlPrintingDevice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // gbxInformes
            // 
            this.gbxInformes.Controls.Add(this.rdbInformePNJ);
            this.gbxInformes.Controls.Add(this.rdbEstadoDemostrativo);
            this.gbxInformes.TabIndex = 1;
            // 
            // rdbInformePNJ
            // 
            this.rdbInformePNJ.ForeColor = System.Drawing.Color.Navy;
            this.rdbInformePNJ.Location = new System.Drawing.Point(12, 52);
            this.rdbInformePNJ.Name = "rdbInformePNJ";
            this.rdbInformePNJ.Size = new System.Drawing.Size(152, 16);
            this.rdbInformePNJ.TabIndex = 2;
            this.rdbInformePNJ.Text = "Informe PNJ";
            // 
            // rdbEstadoDemostrativo
            // 
            this.rdbEstadoDemostrativo.ForeColor = System.Drawing.Color.Navy;
            this.rdbEstadoDemostrativo.Location = new System.Drawing.Point(12, 28);
            this.rdbEstadoDemostrativo.Name = "rdbEstadoDemostrativo";
            this.rdbEstadoDemostrativo.Size = new System.Drawing.Size(152, 16);
            this.rdbEstadoDemostrativo.TabIndex = 1;
            this.rdbEstadoDemostrativo.Text = "Estado Demostrativo";
            // 
            // chkSaltarPagina
            // 
            this.chkSaltarPagina.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkSaltarPagina.ForeColor = System.Drawing.Color.Navy;
            this.chkSaltarPagina.Location = new System.Drawing.Point(456, 88);
            this.chkSaltarPagina.Name = "chkSaltarPagina";
            this.chkSaltarPagina.Size = new System.Drawing.Size(104, 32);
            this.chkSaltarPagina.TabIndex = 5;
            this.chkSaltarPagina.Text = "Saltar Página";
            // 
            // gbxPapelesDeTrabajo
            // 
            this.gbxPapelesDeTrabajo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gbxPapelesDeTrabajo.Controls.Add(this.cmbCasilla);
            this.gbxPapelesDeTrabajo.Controls.Add(this.cmbSeccion);
            this.gbxPapelesDeTrabajo.Controls.Add(this.lblPapelesDeTrabajo);
            this.gbxPapelesDeTrabajo.Controls.Add(this.lblCasilla);
            this.gbxPapelesDeTrabajo.Controls.Add(this.lblSeccion);
            this.gbxPapelesDeTrabajo.ForeColor = System.Drawing.Color.Sienna;
            this.gbxPapelesDeTrabajo.Location = new System.Drawing.Point(240, 120);
            this.gbxPapelesDeTrabajo.Name = "gbxPapelesDeTrabajo";
            this.gbxPapelesDeTrabajo.Size = new System.Drawing.Size(256, 104);
            this.gbxPapelesDeTrabajo.TabIndex = 4;
            // 
            // cmbCasilla
            // 
            this.cmbCasilla.ItemHeight = 13;
            this.cmbCasilla.Location = new System.Drawing.Point(64, 64);
            this.cmbCasilla.Name = "cmbCasilla";
            this.cmbCasilla.Size = new System.Drawing.Size(184, 21);
            this.cmbCasilla.TabIndex = 6;
            this.cmbCasilla.Text = "cmbCasilla";
            // 
            // cmbSeccion
            // 
            this.cmbSeccion.ItemHeight = 13;
            this.cmbSeccion.Location = new System.Drawing.Point(64, 40);
            this.cmbSeccion.Name = "cmbSeccion";
            this.cmbSeccion.Size = new System.Drawing.Size(128, 21);
            this.cmbSeccion.TabIndex = 5;
            this.cmbSeccion.Text = "cmbSeccion";
            // 
            // lblPapelesDeTrabajo
            // 
            this.lblPapelesDeTrabajo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPapelesDeTrabajo.ForeColor = System.Drawing.Color.Sienna;
            this.lblPapelesDeTrabajo.Location = new System.Drawing.Point(8, 16);
            this.lblPapelesDeTrabajo.Name = "lblPapelesDeTrabajo";
            this.lblPapelesDeTrabajo.Size = new System.Drawing.Size(168, 16);
            this.lblPapelesDeTrabajo.TabIndex = 94;
            this.lblPapelesDeTrabajo.Text = "Papeles de Trabajo";
            // 
            // lblCasilla
            // 
            this.lblCasilla.ForeColor = System.Drawing.Color.Navy;
            this.lblCasilla.Location = new System.Drawing.Point(8, 72);
            this.lblCasilla.Name = "lblCasilla";
            this.lblCasilla.Size = new System.Drawing.Size(88, 23);
            this.lblCasilla.TabIndex = 92;
            this.lblCasilla.Text = "Casilla    :";
            // 
            // lblSeccion
            // 
            this.lblSeccion.ForeColor = System.Drawing.Color.Navy;
            this.lblSeccion.Location = new System.Drawing.Point(8, 48);
            this.lblSeccion.Name = "lblSeccion";
            this.lblSeccion.Size = new System.Drawing.Size(88, 23);
            this.lblSeccion.TabIndex = 91;
            this.lblSeccion.Text = "Sección :";
            // 
            // PnlDeseaImprimir
            // 
            this.PnlDeseaImprimir.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlDeseaImprimir.Controls.Add(this.cmbBloqueAImprimir);
            this.PnlDeseaImprimir.Controls.Add(this.lblDeseaImprir);
            this.PnlDeseaImprimir.Location = new System.Drawing.Point(216, 88);
            this.PnlDeseaImprimir.Name = "PnlDeseaImprimir";
            this.PnlDeseaImprimir.Size = new System.Drawing.Size(224, 24);
            this.PnlDeseaImprimir.TabIndex = 2;
            // 
            // cmbBloqueAImprimir
            // 
            this.cmbBloqueAImprimir.ItemHeight = 13;
            this.cmbBloqueAImprimir.Location = new System.Drawing.Point(88, 0);
            this.cmbBloqueAImprimir.Name = "cmbBloqueAImprimir";
            this.cmbBloqueAImprimir.Size = new System.Drawing.Size(128, 21);
            this.cmbBloqueAImprimir.TabIndex = 3;
            this.cmbBloqueAImprimir.Text = "cmbBloqueAImprimir";
            // 
            // lblDeseaImprir
            // 
            this.lblDeseaImprir.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblDeseaImprir.ForeColor = System.Drawing.Color.Navy;
            this.lblDeseaImprir.Location = new System.Drawing.Point(8, 6);
            this.lblDeseaImprir.Name = "lblDeseaImprir";
            this.lblDeseaImprir.Size = new System.Drawing.Size(96, 16);
            this.lblDeseaImprir.TabIndex = 96;
            this.lblDeseaImprir.Text = "Desea Imprimir";
            // 
            // gbxEjercicioGravable
            // 
            this.gbxEjercicioGravable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gbxEjercicioGravable.Controls.Add(this.dtpFechaHasta);
            this.gbxEjercicioGravable.Controls.Add(this.dtpFechaDesde);
            this.gbxEjercicioGravable.Controls.Add(this.lbEjercicoGravable);
            this.gbxEjercicioGravable.Controls.Add(this.lblFechaHasta);
            this.gbxEjercicioGravable.Controls.Add(this.lblFechaDesde);
            this.gbxEjercicioGravable.ForeColor = System.Drawing.Color.Sienna;
            this.gbxEjercicioGravable.Location = new System.Drawing.Point(16, 120);
            this.gbxEjercicioGravable.Name = "gbxEjercicioGravable";
            this.gbxEjercicioGravable.Size = new System.Drawing.Size(208, 104);
            this.gbxEjercicioGravable.TabIndex = 99;
            // 
            // dtpFechaHasta
            // 
            this.dtpFechaHasta.Enabled = false;
            this.dtpFechaHasta.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFechaHasta.Location = new System.Drawing.Point(88, 72);
            this.dtpFechaHasta.Name = "dtpFechaHasta";
            this.dtpFechaHasta.Size = new System.Drawing.Size(104, 20);
            this.dtpFechaHasta.TabIndex = 105;
            this.dtpFechaHasta.Value = new System.DateTime(2005, 2, 15, 0, 0, 0, 0);
            // 
            // dtpFechaDesde
            // 
            this.dtpFechaDesde.Enabled = false;
            this.dtpFechaDesde.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFechaDesde.Location = new System.Drawing.Point(88, 40);
            this.dtpFechaDesde.Name = "dtpFechaDesde";
            this.dtpFechaDesde.Size = new System.Drawing.Size(104, 20);
            this.dtpFechaDesde.TabIndex = 104;
            this.dtpFechaDesde.Value = new System.DateTime(2005, 2, 15, 0, 0, 0, 0);
            // 
            // lbEjercicoGravable
            // 
            this.lbEjercicoGravable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbEjercicoGravable.ForeColor = System.Drawing.Color.Sienna;
            this.lbEjercicoGravable.Location = new System.Drawing.Point(8, 16);
            this.lbEjercicoGravable.Name = "lbEjercicoGravable";
            this.lbEjercicoGravable.Size = new System.Drawing.Size(168, 16);
            this.lbEjercicoGravable.TabIndex = 94;
            this.lbEjercicoGravable.Text = "Ejercicio Gravable";
            // 
            // lblFechaHasta
            // 
            this.lblFechaHasta.ForeColor = System.Drawing.Color.Navy;
            this.lblFechaHasta.Location = new System.Drawing.Point(8, 72);
            this.lblFechaHasta.Name = "lblFechaHasta";
            this.lblFechaHasta.Size = new System.Drawing.Size(88, 16);
            this.lblFechaHasta.TabIndex = 92;
            this.lblFechaHasta.Text = "Fecha Hasta :";
            // 
            // lblFechaDesde
            // 
            this.lblFechaDesde.ForeColor = System.Drawing.Color.Navy;
            this.lblFechaDesde.Location = new System.Drawing.Point(8, 48);
            this.lblFechaDesde.Name = "lblFechaDesde";
            this.lblFechaDesde.Size = new System.Drawing.Size(80, 23);
            this.lblFechaDesde.TabIndex = 91;
            this.lblFechaDesde.Text = "Fecha Desde :";
            // 
            // frmPapelesDeTrabajoRMInforme
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(696, 294);
            this.Controls.Add(this.chkSaltarPagina);
            this.Controls.Add(this.gbxPapelesDeTrabajo);
            this.Controls.Add(this.PnlDeseaImprimir);
            this.Controls.Add(this.gbxEjercicioGravable);
            this.Name = "frmPapelesDeTrabajoRMInforme";
            this.Controls.SetChildIndex(this.btnStore, 0);
            this.Controls.SetChildIndex(this.btnExit, 0);
            this.Controls.SetChildIndex(this.lblLastModified, 0);
            this.Controls.SetChildIndex(this.txtLastModified, 0);
            this.Controls.SetChildIndex(this.gbxInformes, 0);
            this.Controls.SetChildIndex(this.lblTituloDelInforme, 0);
            this.Controls.SetChildIndex(this.pnlPrintingDevice, 0);
            this.Controls.SetChildIndex(this.gbxEjercicioGravable, 0);
            this.Controls.SetChildIndex(this.PnlDeseaImprimir, 0);
            this.Controls.SetChildIndex(this.gbxPapelesDeTrabajo, 0);
            this.Controls.SetChildIndex(this.chkSaltarPagina, 0);
            this.gbxInformes.ResumeLayout(false);
            this.gbxPapelesDeTrabajo.ResumeLayout(false);
            this.PnlDeseaImprimir.ResumeLayout(false);
            this.gbxEjercicioGravable.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #region pvt/prot/int/ext methods
        #region LookAndFeel
        /// <summary>
        /// Casts the navigator by the flag: clsDPJ26Nav when valEsPersonaJuridica is true,
        /// clsDPN25Nav otherwise. A navigator of the other type makes the cast throw
        /// InvalidCastException. In both branches it copies the exercise start and end dates into
        /// the pickers and the working-paper consecutive into mCosecutivoPapeleDeTrabajo.
        /// </summary>
        protected void SetFormValuesFromNavigator(ref LibBaseNavigator valDefinitiva, bool valEsPersonaJuridica) {
            if (valEsPersonaJuridica) {
                dtpFechaDesde.Value = ((clsDPJ26Nav)valDefinitiva).EjercicioDesde;
                dtpFechaHasta.Value = ((clsDPJ26Nav)valDefinitiva).EjercicioHasta;
                mCosecutivoPapeleDeTrabajo = ((clsDPJ26Nav)valDefinitiva).ConsecutivoPapelesDeTrabajo;
            } else {
                dtpFechaDesde.Value = ((clsDPN25Nav)valDefinitiva).EjercicioDesde;
                dtpFechaHasta.Value = ((clsDPN25Nav)valDefinitiva).EjercicioHasta;
                mCosecutivoPapeleDeTrabajo = ((clsDPN25Nav)valDefinitiva).ConsecutivoPapelesDeTrabajo;
            }
        }

        /// <summary>
        /// Entry point the caller must use before showing the form. Because insDefinitiva is passed
        /// by ref, a null argument is replaced by a new navigator of the type matching
        /// EsPersonaJuridica, and the caller receives that new object. The form values are then
        /// read from it, so they hold whatever a freshly built navigator contains.
        /// </summary>
        public void InitLookAndFeel(ref LibBaseNavigator insDefinitiva, bool EsPersonaJuridica) {
            if (EsPersonaJuridica) {
                insDpj26 = new clsDPJ26Nav();
                if (insDefinitiva == null) {
                    insDefinitiva = new clsDPJ26Nav();
                }
            } else {
                insDpn25 = new clsDPN25Nav();
                if (insDefinitiva == null) {
                    insDefinitiva = new clsDPN25Nav();
                }
            }
            // Runs before the SQL navigators below exist. It only touches the pickers and the
            // consecutive, so it does not depend on them.
            SetFormValuesFromNavigator(ref insDefinitiva, EsPersonaJuridica);
            base.InitLookAndFeel();
            insCompania = new clsCompaniaNav();
            insPapelesDeTrabajo = new clsPapelesDeTrabajoNav();
            insDetallePapelesDeTrabajo = new clsDetallePapelesDeTrabajoNav();
            // Fills the section combo and the "print block" combo from their enum classes.
            // SelectCaseNombreCasilla, NumeroDeCasilla, SqlWhereEstadoDemostrativo and the
            // validating handlers later compare the selected texts against those same enum
            // strings.
            new clsESeccionEdoDemostrativo().FillComboBox(ref cmbSeccion);
            new clsETipoDeSeccionAimprimir().FillComboBox(ref cmbBloqueAImprimir);
            // The inherited store button is relabelled so that it reads as the command that runs
            // the report.
            btnStore.Text = "Ejecutar";

            this.Text = "Informes de " + clsEMenusDelSistema.ToString(eMenusDelSistema.PapelesDeTrabajo);
        }
		#endregion //LookAndFeel

		#region General

		#region events
        /// <summary>
        /// HideAllReportConfig resets mInformeEscogido to Ninguno. The assignment must therefore
        /// come after it, or the choice would be wiped. Any exception is shown to the user through
        /// LibError instead of escaping the event.
        /// </summary>
        private void rdbEstadoDemostrativo_Click(object sender, EventArgs e) {
            try {
                HideAllReportConfig();
                mInformeEscogido = clsPapelesDeTrabajoRpt.eTipoInforme.EstadoDemostrativo;
                ConfigInputBySelectedReport();
            } catch (Exception ex) {
                LibError.Show(ex);
            }
        }
        /// <summary>
        /// Same sequence as the Estado Demostrativo click: reset, record InformePNJ, then show only
        /// the inputs this report uses.
        /// </summary>
        private void rdbInformePNJ_Click(object sender, EventArgs e) {
            try {
                HideAllReportConfig();
                mInformeEscogido = clsPapelesDeTrabajoRpt.eTipoInforme.InformePNJ;
                ConfigInputBySelectedReport();
            } catch (Exception ex) {
                LibError.Show(ex);
            }
        }
		#endregion

		#region private methods
        /// <summary>
        /// Calls the base reset first, then clears the choice and hides the four groups this form
        /// adds. After this, no report-specific input is visible until ConfigInputBySelectedReport
        /// runs.
        /// </summary>
        protected override void HideAllReportConfig() {
            base.HideAllReportConfig();
            mInformeEscogido = clsPapelesDeTrabajoRpt.eTipoInforme.Ninguno;

            gbxPapelesDeTrabajo.Visible = false;
            PnlDeseaImprimir.Visible = false;
            chkSaltarPagina.Visible = false;
            gbxEjercicioGravable.Visible = false;
        }
		/// <summary>
		/// Dispatches on the stored choice. With Ninguno, no branch runs and every group stays
		/// hidden.
		/// </summary>
		private void ConfigInputBySelectedReport(){
			switch(mInformeEscogido){
				case clsPapelesDeTrabajoRpt.eTipoInforme.EstadoDemostrativo:
					ConfigInputEstadoDemostrativo();
					break;
				case clsPapelesDeTrabajoRpt.eTipoInforme.InformePNJ:
					ConfigInputInformePNJ();
					break;
			}//switch
		}//void ConfigInputBySelectedReport()


		/// <summary>
		/// Estado Demostrativo uses all four inputs: section and casilla, the print block, the
		/// page-break flag and the period.
		/// </summary>
		private void ConfigInputEstadoDemostrativo() {
            lblTituloDelInforme.Text = "Estado Demostrativo";
            gbxPapelesDeTrabajo.Visible = true;
            PnlDeseaImprimir.Visible = true;
            chkSaltarPagina.Visible = true;
            gbxEjercicioGravable.Visible = true;
        }

		/// <summary>
		/// PNJ shows only the period. The page-break checkbox is hidden but keeps its last state,
		/// and RunInformePNJ still passes chkSaltarPagina.Checked.
		/// </summary>
		private void ConfigInputInformePNJ(){
			lblTituloDelInforme.Text = "Informe PNJ";
            gbxPapelesDeTrabajo.Visible = false;
            PnlDeseaImprimir.Visible = false;
            chkSaltarPagina.Visible = false;
            gbxEjercicioGravable.Visible = true;
		}

        /// <summary>
        /// Runs the report recorded in mInformeEscogido. When it is Ninguno, neither case matches
        /// and nothing is generated or sent.
        /// </summary>
        protected override void RunSelectedReport() {
            switch (mInformeEscogido) {
                case clsPapelesDeTrabajoRpt.eTipoInforme.EstadoDemostrativo:
                    RunEstadoDemostrativo();
                    break;
                case clsPapelesDeTrabajoRpt.eTipoInforme.InformePNJ:
                    RunInformePNJ();
                    break;
            }//switch
        }//void RunSelectedReport()

        /// <summary>
        /// Builds the SQL from the current combo selections. A new ActiveReports report is
        /// configured with that SQL, the page-break flag and the period. The report goes to the
        /// device only if ConfiguraInformeEstadoDemostrativo returns true. Its name is looked up by
        /// the integer value of mInformeEscogido.
        /// </summary>
        private void RunEstadoDemostrativo() {
            string vSql;
            DataDynamics.ActiveReports.ActiveReport3 rpt;

            vSql = SqlEstadoDemostrativo();
            clsPapelesDeTrabajoRpt objPapelesDeTrabajoRpt = new clsPapelesDeTrabajoRpt();
            rpt = new DataDynamics.ActiveReports.ActiveReport3();
            if (objPapelesDeTrabajoRpt.ConfiguraInformeEstadoDemostrativo(rpt, vSql, chkSaltarPagina.Checked, dtpFechaDesde.Value, dtpFechaHasta.Value)) {
                LibReport.SendReportToDevice(rpt, 1, mPrintingDevice, objPapelesDeTrabajoRpt.ReportName((int)mInformeEscogido), true, mExportFileFormat, "", false);
            }
            // Drops the local references once the report has been sent.
            objPapelesDeTrabajoRpt = null;
            rpt = null;
        }//void RunEstadoDemostrativo()

        /// <summary>
        /// Same flow as RunEstadoDemostrativo. This configuration call also receives the
        /// insPapelesDeTrabajo navigator, and the SQL comes from SqlInformePNJ rather than from the
        /// combos.
        /// </summary>
        private void RunInformePNJ() {
            string vSql;
            DataDynamics.ActiveReports.ActiveReport3 rpt;

            vSql = SqlInformePNJ();
            clsPapelesDeTrabajoRpt objPapelesDeTrabajoRpt = new clsPapelesDeTrabajoRpt();
            rpt = new DataDynamics.ActiveReports.ActiveReport3();
            if (objPapelesDeTrabajoRpt.ConfiguraInformePNJ(rpt, vSql, chkSaltarPagina.Checked, insPapelesDeTrabajo, dtpFechaDesde.Value, dtpFechaHasta.Value)) {
                LibReport.SendReportToDevice(rpt, 1, mPrintingDevice, objPapelesDeTrabajoRpt.ReportName((int)mInformeEscogido), true, mExportFileFormat, "", false);
            }
            objPapelesDeTrabajoRpt = null;
            rpt = null;
        }//void RunInformePNJ()

        #region Metodos para generar expresiones SQL del Informe de Estado Demostrativo
        private string SelectCaseNombreCasilla() {
            string result = "";

            // Compares display strings, not enum values, so the combo must have been filled by
            // clsETipoDeSeccionAimprimir for any branch to match.
            if (LibBaseApi.SelectedElementInComboToStr(cmbBloqueAImprimir) != clsETipoDeSeccionAimprimir.ToString(eTipoDeSeccionAimprimir.todo)) {
                if (LibBaseApi.SelectedElementInComboToStr(cmbSeccion) == clsESeccionEdoDemostrativo.ToString(eSeccionEdoDemostrativo.CostoDeVentas)) {
                    result = LibDb.Sql.CaseIf(insPapelesDeTrabajo.GetTableName() + "." + insPapelesDeTrabajo.GetFN_CasillaConciliada()
                        , ValoresDelEnumerativoCostoDeVentas(),
                        ArrayDePromptValuesDesdeElEnumerativo(new clsECostoDeVentas()),
                        ",", "=", "NombreCasilla");
                } else if (LibBaseApi.SelectedElementInComboToStr(cmbSeccion) == clsESeccionEdoDemostrativo.ToString(eSeccionEdoDemostrativo.Ingresos)) {
                    result = LibDb.Sql.CaseIf(insPapelesDeTrabajo.GetTableName() + "." + insPapelesDeTrabajo.GetFN_CasillaConciliada()
                        , ValoresDelEnumerativoIngresos(),
                        ArrayDePromptValuesDesdeElEnumerativo(new clsEIngresosPropiosActividad()),
                        ",", "=", "NombreCasilla");
                } else if (LibBaseApi.SelectedElementInComboToStr(cmbSeccion) == clsESeccionEdoDemostrativo.ToString(eSeccionEdoDemostrativo.Gastos)) {
                    result = LibDb.Sql.CaseIf(insPapelesDeTrabajo.GetTableName() + "." + insPapelesDeTrabajo.GetFN_CasillaConciliada()
                        , ValoresDelEnumerativoGastos(),
                        ArrayDePromptValuesDesdeElEnumerativo(new clsEGastos()),
                        ",", "=", "NombreCasilla");
                }//if
            } else {
                string[] valuesForEnum;
                // Section values 0, 1 and 2 are paired by position with the inner expressions
                // listed next, in the order Ingresos, CostoDeVentas, Gastos.
                valuesForEnum = new string[3] {
                                            LibDb.Sql.EnumToSqlValue(0), 
                                            LibDb.Sql.EnumToSqlValue(1), 
                                            LibDb.Sql.EnumToSqlValue(2)
                };
                string[] promptForEnum;
                // Inner CASE expressions take an empty alias because they sit inside the outer
                // CASE; only the outer expression receives the NombreCasilla alias.
                promptForEnum = new string[3] {
                                            LibDb.Sql.CaseIf(insPapelesDeTrabajo.GetTableName() + "." + insPapelesDeTrabajo.GetFN_CasillaConciliada()
								                                , ValoresDelEnumerativoIngresos(), 
								                                ArrayDePromptValuesDesdeElEnumerativo(new clsEIngresosPropiosActividad()), 
								                                ",", "=", ""),
                                            LibDb.Sql.CaseIf(insPapelesDeTrabajo.GetTableName() + "." + insPapelesDeTrabajo.GetFN_CasillaConciliada()
								                                , ValoresDelEnumerativoCostoDeVentas(), 
								                                ArrayDePromptValuesDesdeElEnumerativo(new clsECostoDeVentas()), 
								                                ",", "=", ""),                                    
                                            LibDb.Sql.CaseIf(insPapelesDeTrabajo.GetTableName() + "." + insPapelesDeTrabajo.GetFN_CasillaConciliada()
								                                , ValoresDelEnumerativoGastos(), 
								                                ArrayDePromptValuesDesdeElEnumerativo(new clsEGastos()), 
								                                ",", "=", "")
                };
                result = LibDb.Sql.CaseIf(insPapelesDeTrabajo.GetTableName() + "." + insPapelesDeTrabajo.GetFN_SeccionDelEdoDemostrativo(),
                    valuesForEnum, promptForEnum, ",", "=", "NombreCasilla");
            }//if (LibBaseApi.SelectedElementInComboToStr(cmbBloqueAImprimir) != clsETipoDeSeccionAimprimir.ToString(eTipoDeSeccionAimprimir.todo))

            return result;
        }//string SelectCaseNombreCasilla()

        /// <summary>
        /// Maps the casilla chosen in cmbCasilla to its conciliated casilla number. It converts the
        /// display text to the enum's integer, casts that to the enum, then asks the enum class for
        /// the casilla. It returns -1 when cmbSeccion matches none of the three sections.
        /// </summary>
        private int NumeroDeCasilla() {
            int result = -1;

            if (LibBaseApi.SelectedElementInComboToStr(cmbSeccion) == clsESeccionEdoDemostrativo.ToString(eSeccionEdoDemostrativo.CostoDeVentas)) {
                result = new clsECostoDeVentas().ToCasillaConciliada((eCostoDeVentas)new clsECostoDeVentas().ToInt(LibBaseApi.SelectedElementInComboToStr(cmbCasilla)));
            } else if (LibBaseApi.SelectedElementInComboToStr(cmbSeccion) == clsESeccionEdoDemostrativo.ToString(eSeccionEdoDemostrativo.Ingresos)) {
                result = clsEIngresosPropiosActividad.ToCasillaConciliada((eIngresosPropiosActividad)new clsEIngresosPropiosActividad().ToInt(LibBaseApi.SelectedElementInComboToStr(cmbCasilla)));
            } else if (LibBaseApi.SelectedElementInComboToStr(cmbSeccion) == clsESeccionEdoDemostrativo.ToString(eSeccionEdoDemostrativo.Gastos)) {
                result = clsEGastos.ToCasillaConciliada((eGastos)new clsEGastos().ToInt(LibBaseApi.SelectedElementInComboToStr(cmbCasilla)));
            }//if

            return result;
        }//int NumeroDeCasilla()

        /// <summary>
        /// Turns each display text of the enum into a quoted SQL literal, in enum order, for use as
        /// CASE results. It returns null, not an empty array, when the enum has no items.
        /// </summary>
        private string[] ArrayDePromptValuesDesdeElEnumerativo(LibEnum valInsEnum) {
            string[] result;
            LibCollRelatedStrings arrEnum = valInsEnum.EnumItemsArray(false);

            result = null;
            if (arrEnum.Count > 0) {
                result = new string[arrEnum.Count];
                for (int i = 0; i < arrEnum.Count; i++) {
                    result[i] = LibDb.Sql.ToSqlValue(arrEnum[i].DisplayValue);
                }//for
            }//if

            return result;
        }//string[] ArrayDePromptValuesDesdeElEnumerativo(LibEnum valInsEnum) 

        /// <summary>
        /// Filters to the current company and the working paper in mCosecutivoPapeleDeTrabajo. It
        /// then narrows by the print block: "unaCasilla" adds the casilla from NumeroDeCasilla plus
        /// the section, "unaSeccion" adds only the section, and any other choice adds nothing.
        /// </summary>
        private string SqlWhereEstadoDemostrativo() {
            int casillaEscogida = new clsETipoDeSeccionAimprimir().ToInt(LibBaseApi.SelectedElementInComboToStr(cmbBloqueAImprimir));
            string result;

            result = " WHERE " + insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_ConsecutivoCompania()
                    + "=" + clsCompaniaActual.ConsecutivoCompania
                    + " AND " + insPapelesDeTrabajo.GetTableName() + "." + insPapelesDeTrabajo.GetFN_ConsecutivoPapelesDeTrabajo()
                    + "=" + mCosecutivoPapeleDeTrabajo;
            if (LibBaseApi.SelectedElementInComboToStr(cmbBloqueAImprimir) == clsETipoDeSeccionAimprimir.ToString(eTipoDeSeccionAimprimir.unaCasilla)) {
                // The casilla filter is qualified with the header table, and the section field is
                // written unqualified. The section value is the enum's SQL value for the text
                // selected in cmbSeccion.
                result += " AND " + insPapelesDeTrabajo.GetTableName() + "." + insPapelesDeTrabajo.GetFN_CasillaConciliada()
                 + " = " + NumeroDeCasilla()
                 + " AND " + insPapelesDeTrabajo.GetFN_SeccionDelEdoDemostrativo()
                 + " = " + LibDb.Sql.EnumToSqlValue(LibBaseApi.SelectedElementInComboToStr(cmbSeccion), new clsESeccionEdoDemostrativo());
            } else if (LibBaseApi.SelectedElementInComboToStr(cmbBloqueAImprimir) == clsETipoDeSeccionAimprimir.ToString(eTipoDeSeccionAimprimir.unaSeccion)) {
                result += " AND " + insPapelesDeTrabajo.GetFN_SeccionDelEdoDemostrativo()
                 + " = " + LibDb.Sql.EnumToSqlValue(LibBaseApi.SelectedElementInComboToStr(cmbSeccion), new clsESeccionEdoDemostrativo());
            }//if
            // Detail rows with an empty description are excluded for every print block.
            result += " AND " + insDetallePapelesDeTrabajo.GetFN_Descripcion() + " <> ''";

            return result;
        }//string SqlWhereEstadoDemostrativo()

        /// <summary>
        /// Selects one row per detail line with these columns: the section as text, NombreCasilla,
        /// a SeccionYCasilla key built as section + "_" + casilla, the description, the three
        /// amounts, and SaldoFiscal. SaldoFiscal is computed as SaldoContable + MontoDebe -
        /// MontoHaber; for example, 100 + 30 - 10 = 120. It also selects the receiving casilla of
        /// the adjustment. Detail and header are joined on company, working paper and casilla
        /// together.
        /// </summary>
        private string SqlEstadoDemostrativo() {
            string result;

            result = " SELECT "
                    + LibDb.Sql.CaseForEnum(insPapelesDeTrabajo.GetFN_SeccionDelEdoDemostrativo(), new clsESeccionEdoDemostrativo().EnumItemsArray(false), "Seccion")
                    + ", " + SelectCaseNombreCasilla()
                    + ", (" + insPapelesDeTrabajo.GetFN_SeccionDelEdoDemostrativo() + LibDb.Sql.CharConcat()
                    + LibDb.Sql.ToSqlValue("_") + LibDb.Sql.CharConcat()
                    + LibDb.Sql.ToStr(insPapelesDeTrabajo.GetTableName() + "." + insPapelesDeTrabajo.GetFN_CasillaConciliada())
                    + ") AS  SeccionYCasilla , "
                    + insDetallePapelesDeTrabajo.GetFN_Descripcion()
                    + ", " + insDetallePapelesDeTrabajo.GetFN_SaldoContable()
                    + ", " + insDetallePapelesDeTrabajo.GetFN_MontoDebe()
                    + ", " + insDetallePapelesDeTrabajo.GetFN_MontoHaber()

                    + ",  (" + insDetallePapelesDeTrabajo.GetFN_SaldoContable() + " + " + insDetallePapelesDeTrabajo.GetFN_MontoDebe()
                    + " - " + insDetallePapelesDeTrabajo.GetFN_MontoHaber()
                    + ") AS SaldoFiscal, "
                    + CaseForEnumConciliacionFiscal(insDetallePapelesDeTrabajo.GetFN_CasillaReceptoraDelAjuste(), new clsEConciliacionFiscal(), "CasillaAjusteConciliacion", true)
                    + " FROM " + insDetallePapelesDeTrabajo.GetTableName() + " INNER JOIN "
                    + insPapelesDeTrabajo.GetTableName() + " ON "
                    + insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_ConsecutivoCompania()
                    + " = " + insPapelesDeTrabajo.GetTableName() + "." + insPapelesDeTrabajo.GetFN_ConsecutivoCompania()
                    + " AND " + insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_ConsecutivoPapelesDeTrabajo()
                    + " = " + insPapelesDeTrabajo.GetTableName() + "." + insPapelesDeTrabajo.GetFN_ConsecutivoPapelesDeTrabajo()
                    + " AND " + insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_CasillaConciliada()
                    + " = " + insPapelesDeTrabajo.GetTableName() + "." + insPapelesDeTrabajo.GetFN_CasillaConciliada();
            // The WHERE text must come after the join and before ORDER BY. Rows come out sorted by
            // section, then by casilla number.
            result += SqlWhereEstadoDemostrativo()
                    + " ORDER BY " + insPapelesDeTrabajo.GetFN_SeccionDelEdoDemostrativo()
                    + ", " + insPapelesDeTrabajo.GetTableName() + "." + insPapelesDeTrabajo.GetFN_CasillaConciliada();

            return result;
        }//string SqlEstadoDemostrativo()
        #endregion //Metodos para generar expresiones SQL del Informe de Estado Demostrativo

        #region Metodos para generar expresiones SQL del Informe PNJ

        /// <summary>
        /// Same company and working-paper filter as the Estado Demostrativo, fixed to the Ingresos
        /// section.
        /// </summary>
        private string SqlWherePNJIngresos() {
            string result;

            result = " WHERE " + insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_ConsecutivoCompania()
                    + "=" + clsCompaniaActual.ConsecutivoCompania
                    + " AND " + insPapelesDeTrabajo.GetTableName() + "." + insPapelesDeTrabajo.GetFN_ConsecutivoPapelesDeTrabajo()
                    + "=" + mCosecutivoPapeleDeTrabajo
                    + " AND " + insPapelesDeTrabajo.GetFN_SeccionDelEdoDemostrativo()+"="+LibDb.Sql.EnumToSqlValue(clsESeccionEdoDemostrativo.ToString(eSeccionEdoDemostrativo.Ingresos),new clsESeccionEdoDemostrativo());
            return result;
        }//string SqlWherePNJIngresos();

        /// <summary>
        /// Aggregates the Ingresos detail into one row per casilla. Every branch of the later UNION
        /// lines up with this SELECT by position, so every branch must return nine columns in this
        /// order: section, casilla, Seccion, NombreCasilla, saldo, debe, haber, NoDeducible,
        /// SaldoFiscal. The column names of the whole PNJ result come from here.
        /// </summary>
        private string SqlPNJIngresos() {
            string result, resultUnion, resultTotales;
            string vPromptSeccion = " INGRESOS PROPIOS DE LA ACTIVIDAD";
            
            result = " SELECT "
                  + insPapelesDeTrabajo.GetFN_SeccionDelEdoDemostrativo()
                  + ", " + insPapelesDeTrabajo.GetTableName() + "." + insPapelesDeTrabajo.GetFN_CasillaConciliada()
                  + ", " + LibDb.Sql.ToSqlValue(vPromptSeccion) + " AS  Seccion, "
                  + LibDb.Sql.CaseIf(insPapelesDeTrabajo.GetTableName() + "." + insPapelesDeTrabajo.GetFN_CasillaConciliada()
                        , ValoresDelEnumerativoIngresos(),
                        ArrayDePromptValuesDesdeElEnumerativo(new clsEIngresosPropiosActividad()),
                        ",", "=", "NombreCasilla"
                        )
                  + ", SUM ( " + insDetallePapelesDeTrabajo.GetFN_SaldoContable()
                  + ") AS SumaSaldoContable, SUM( " + insDetallePapelesDeTrabajo.GetFN_MontoDebe()
                  + ") AS SumaMontoDebe, SUM (" + insDetallePapelesDeTrabajo.GetFN_MontoHaber()
                  + ")AS SumaMontoHaber"
                  + ", 0 AS NoDeducible"
                  + ",  SUM (" + insDetallePapelesDeTrabajo.GetFN_SaldoContable() + " + " + insDetallePapelesDeTrabajo.GetFN_MontoDebe()
                  + " - " + insDetallePapelesDeTrabajo.GetFN_MontoHaber()
                  + ") AS SaldoFiscal FROM " + insDetallePapelesDeTrabajo.GetTableName() + " INNER JOIN "
                  + insPapelesDeTrabajo.GetTableName() + " ON "
                  + insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_ConsecutivoCompania()
                  + " = " + insPapelesDeTrabajo.GetTableName() + "." + insPapelesDeTrabajo.GetFN_ConsecutivoCompania()
                  + " AND " + insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_ConsecutivoPapelesDeTrabajo()
                  + " = " + insPapelesDeTrabajo.GetTableName() + "." + insPapelesDeTrabajo.GetFN_ConsecutivoPapelesDeTrabajo()
                  + " AND " + insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_CasillaConciliada()
                  + " = " + insPapelesDeTrabajo.GetTableName() + "." + insPapelesDeTrabajo.GetFN_CasillaConciliada()
                  + SqlWherePNJIngresos() 
                  + " GROUP BY "+insPapelesDeTrabajo.GetFN_SeccionDelEdoDemostrativo() + ", " + insPapelesDeTrabajo.GetTableName() + "." + insPapelesDeTrabajo.GetFN_CasillaConciliada();

            // Adds zero rows for casillas that have no header row. The length check avoids
            // appending " UNION " with nothing after it.
            resultUnion = SqlPNJCasillasQueNoEstanEnLaEnTabla(eSeccionEdoDemostrativo.Ingresos, vPromptSeccion);
            if (LibString.Len(resultUnion) > 0) {
                result += " UNION " + resultUnion;
            }//if

            // The totals text is appended unconditionally, because SqlPNJCasillasDeTotales returns
            // a non-empty SELECT for each of the three sections.
            resultTotales = SqlPNJCasillasDeTotales(eSeccionEdoDemostrativo.Ingresos, vPromptSeccion);
            result += " UNION " + resultTotales;
            
            return result;
        }//string SqlPNJIngresos()

        /// <summary>
        /// Same filter as SqlWherePNJIngresos, fixed to the CostoDeVentas section.
        /// </summary>
        private string SqlWherePNJCostoDeVenta() {
            string result;

            result = " WHERE " + insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_ConsecutivoCompania()
                    + "=" + clsCompaniaActual.ConsecutivoCompania
                    + " AND " + insPapelesDeTrabajo.GetTableName() + "." + insPapelesDeTrabajo.GetFN_ConsecutivoPapelesDeTrabajo()
                    + "=" + mCosecutivoPapeleDeTrabajo
                    + " AND " + insPapelesDeTrabajo.GetFN_SeccionDelEdoDemostrativo() + "=" + LibDb.Sql.EnumToSqlValue(clsESeccionEdoDemostrativo.ToString(eSeccionEdoDemostrativo.CostoDeVentas), new clsESeccionEdoDemostrativo());
            return result;
        }//string SqlWherePNJCostoDeVenta();

        /// <summary>
        /// Same shape as SqlPNJIngresos, but the constant 0 sits before the haber sum, not after
        /// it. Here the seventh column is 0 and the eighth holds the haber sum, matching the slots
        /// BuildSqlTotalesPNJ fills for non-Ingresos sections.
        /// </summary>
        private string SqlPNJCostoDeVentas() {
            string result, resultUnion, resultTotales;
            string vPromptSeccion = " COSTOS DE VENTAS ";

            result = " SELECT "
                    + insPapelesDeTrabajo.GetFN_SeccionDelEdoDemostrativo()
                    + ", " + insPapelesDeTrabajo.GetTableName() + "." + insPapelesDeTrabajo.GetFN_CasillaConciliada()
                    + ", " + LibDb.Sql.ToSqlValue(vPromptSeccion) + ", "
                    + LibDb.Sql.CaseIf(insPapelesDeTrabajo.GetTableName() + "." + insPapelesDeTrabajo.GetFN_CasillaConciliada()
                        , ValoresDelEnumerativoCostoDeVentas(),
                        ArrayDePromptValuesDesdeElEnumerativo(new clsECostoDeVentas()),
                        ",", "=", "NombreCasilla"
                        )
                    + ", SUM ( " + insDetallePapelesDeTrabajo.GetFN_SaldoContable()
                    + ") AS SumaSaldoContable, SUM( " + insDetallePapelesDeTrabajo.GetFN_MontoDebe()
                    + ") AS SumaMontoDebe,0, SUM (" + insDetallePapelesDeTrabajo.GetFN_MontoHaber()
                    + ")AS SumaMontoHaber "
                    + ",  SUM (" + insDetallePapelesDeTrabajo.GetFN_SaldoContable() + " + " + insDetallePapelesDeTrabajo.GetFN_MontoDebe()
                    + " - " + insDetallePapelesDeTrabajo.GetFN_MontoHaber()
                    + ") AS SaldoFiscal FROM " + insDetallePapelesDeTrabajo.GetTableName() + " INNER JOIN "
                    + insPapelesDeTrabajo.GetTableName() + " ON "
                    + insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_ConsecutivoCompania()
                    + " = " + insPapelesDeTrabajo.GetTableName() + "." + insPapelesDeTrabajo.GetFN_ConsecutivoCompania()
                    + " AND " + insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_ConsecutivoPapelesDeTrabajo()
                    + " = " + insPapelesDeTrabajo.GetTableName() + "." + insPapelesDeTrabajo.GetFN_ConsecutivoPapelesDeTrabajo()
                    + " AND " + insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_CasillaConciliada()
                    + " = " + insPapelesDeTrabajo.GetTableName() + "." + insPapelesDeTrabajo.GetFN_CasillaConciliada()
                    + SqlWherePNJCostoDeVenta()
                    + " GROUP BY " + insPapelesDeTrabajo.GetFN_SeccionDelEdoDemostrativo() + ", " + insPapelesDeTrabajo.GetTableName() + "." + insPapelesDeTrabajo.GetFN_CasillaConciliada();

            // Zero rows for CostoDeVentas casillas absent from the header table, joined only when
            // at least one casilla is missing.
            resultUnion = SqlPNJCasillasQueNoEstanEnLaEnTabla(eSeccionEdoDemostrativo.CostoDeVentas, vPromptSeccion);
            if (LibString.Len(resultUnion) > 0) {
                result += " UNION " + resultUnion;
            }//if

            resultTotales = SqlPNJCasillasDeTotales(eSeccionEdoDemostrativo.CostoDeVentas, vPromptSeccion);
            result += " UNION " + resultTotales;
            
            return result;
        }

        /// <summary>
        /// Same filter as SqlWherePNJIngresos, fixed to the Gastos section.
        /// </summary>
        private string SqlWherePNJGastos() {
            string result;

            result = " WHERE " + insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_ConsecutivoCompania()
                    + "=" + clsCompaniaActual.ConsecutivoCompania
                    + " AND " + insPapelesDeTrabajo.GetTableName() + "." + insPapelesDeTrabajo.GetFN_ConsecutivoPapelesDeTrabajo()
                    + "=" + mCosecutivoPapeleDeTrabajo
                    + " AND " + insPapelesDeTrabajo.GetFN_SeccionDelEdoDemostrativo() + "=" + LibDb.Sql.EnumToSqlValue(clsESeccionEdoDemostrativo.ToString(eSeccionEdoDemostrativo.Gastos), new clsESeccionEdoDemostrativo());
            return result;
        }//string SqlWherePNJGastos();

        /// <summary>
        /// Same shape as SqlPNJCostoDeVentas, using the Gastos casilla numbers and display texts.
        /// </summary>
        private string SqlPNJGastos() {
            string result, resultUnion, resultTotales;
            string vPromptSeccion = " GASTOS ";

            result = " SELECT "
                    + insPapelesDeTrabajo.GetFN_SeccionDelEdoDemostrativo()
                    + ", " + insPapelesDeTrabajo.GetTableName() + "." + insPapelesDeTrabajo.GetFN_CasillaConciliada()
                    + ", " + LibDb.Sql.ToSqlValue(vPromptSeccion) + ", "
                    + LibDb.Sql.CaseIf(insPapelesDeTrabajo.GetTableName() + "." + insPapelesDeTrabajo.GetFN_CasillaConciliada()
                        , ValoresDelEnumerativoGastos(),
                        ArrayDePromptValuesDesdeElEnumerativo(new clsEGastos()),
                        ",", "=", "NombreCasilla"
                        )
                    + ", SUM ( " + insDetallePapelesDeTrabajo.GetFN_SaldoContable()
                    + ") AS SumaSaldoContable, SUM( " + insDetallePapelesDeTrabajo.GetFN_MontoDebe()
                    + ") AS SumaMontoDebe,0, SUM (" + insDetallePapelesDeTrabajo.GetFN_MontoHaber()
                    + ")AS SumaMontoHaber "
                    + ",  SUM (" + insDetallePapelesDeTrabajo.GetFN_SaldoContable() + " + " + insDetallePapelesDeTrabajo.GetFN_MontoDebe()
                    + " - " + insDetallePapelesDeTrabajo.GetFN_MontoHaber()
                    + ") AS SaldoFiscal FROM " + insDetallePapelesDeTrabajo.GetTableName() + " INNER JOIN "
                    + insPapelesDeTrabajo.GetTableName() + " ON "
                    + insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_ConsecutivoCompania()
                    + " = " + insPapelesDeTrabajo.GetTableName() + "." + insPapelesDeTrabajo.GetFN_ConsecutivoCompania()
                    + " AND " + insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_ConsecutivoPapelesDeTrabajo()
                    + " = " + insPapelesDeTrabajo.GetTableName() + "." + insPapelesDeTrabajo.GetFN_ConsecutivoPapelesDeTrabajo()
                    + " AND " + insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_CasillaConciliada()
                    + " = " + insPapelesDeTrabajo.GetTableName() + "." + insPapelesDeTrabajo.GetFN_CasillaConciliada()
                    + SqlWherePNJGastos()
                    + " GROUP BY " + insPapelesDeTrabajo.GetFN_SeccionDelEdoDemostrativo() + ", " + insPapelesDeTrabajo.GetTableName() + "." + insPapelesDeTrabajo.GetFN_CasillaConciliada();

            // Zero rows for Gastos casillas absent from the header table, joined only when at
            // least one is missing.
            resultUnion = SqlPNJCasillasQueNoEstanEnLaEnTabla(eSeccionEdoDemostrativo.Gastos, vPromptSeccion);
            if (LibString.Len(resultUnion) > 0) {
                result += " UNION " + resultUnion;
            }//if

            resultTotales = SqlPNJCasillasDeTotales(eSeccionEdoDemostrativo.Gastos, vPromptSeccion);
            result += " UNION " + resultTotales;
            
            return result;
        }//string SqlPNJGastos()

        /// <summary>
        /// Joins the three section queries with UNION, which also removes duplicate rows. The
        /// single ORDER BY at the end sorts the combined result by section, then by casilla, so the
        /// totals rows fall between the detail rows by their casilla numbers.
        /// </summary>
        private string SqlInformePNJ() {
            string result;

            result = SqlPNJIngresos()
                + " UNION "
                + SqlPNJCostoDeVentas()
                + " UNION "
                + SqlPNJGastos()
                + " ORDER BY " + insPapelesDeTrabajo.GetFN_SeccionDelEdoDemostrativo()
                + ", " + insPapelesDeTrabajo.GetTableName()
                + "." + insPapelesDeTrabajo.GetFN_CasillaConciliada();
            return result;
        }//string SqlInformePNJ()
        #endregion //Metodos para generar expresiones SQL del Informe PNJ

		private void cmbBloqueAImprimir_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            LibBaseApi.ValidateTextInCombo(cmbBloqueAImprimir);
            
            LibBaseApi.EnableControl(cmbSeccion);
            LibBaseApi.EnableControl(cmbCasilla);
            if (LibBaseApi.SelectedElementInComboToStr(cmbBloqueAImprimir) == clsETipoDeSeccionAimprimir.ToString(eTipoDeSeccionAimprimir.todo)) {
                LibBaseApi.DisableControl(cmbSeccion);
                LibBaseApi.DisableControl(cmbCasilla);
            } else if (LibBaseApi.SelectedElementInComboToStr(cmbBloqueAImprimir) == clsETipoDeSeccionAimprimir.ToString(eTipoDeSeccionAimprimir.unaSeccion)) {
                LibBaseApi.DisableControl(cmbCasilla);
            }
		}

		/// <summary>
		/// Refills cmbCasilla with the casillas of the newly selected section. A section text that
		/// matches none of the three leaves the casilla list as it was.
		/// </summary>
		private void cmbSeccion_SelectedValueChanged(object sender, System.EventArgs e) {
			if(LibBaseApi.SelectedElementInComboToStr(cmbSeccion) == clsESeccionEdoDemostrativo.ToString(eSeccionEdoDemostrativo.CostoDeVentas)){
				new clsECostoDeVentas().FillComboBox(ref cmbCasilla);
			}else if(LibBaseApi.SelectedElementInComboToStr(cmbSeccion) == clsESeccionEdoDemostrativo.ToString(eSeccionEdoDemostrativo.Ingresos)){
				new clsEIngresosPropiosActividad().FillComboBox(ref cmbCasilla);
			}else if(LibBaseApi.SelectedElementInComboToStr(cmbSeccion) == clsESeccionEdoDemostrativo.ToString(eSeccionEdoDemostrativo.Gastos)){
				new clsEGastos().FillComboBox(ref cmbCasilla);
			}
		}

		/// <summary>
		/// Builds a CASE, aliased valAlias, that maps each enum's database value to its display
		/// text. With valReturnOnlyNumericPart, only the text before the first period is kept: "12.
		/// Text" gives "12", and a text with no period is kept whole. It returns "" when the enum
		/// has no items.
		/// </summary>
		private string CaseForEnumConciliacionFiscal(string valExpression, LibCyretra.Base.LibEnum valInsEnum, string valAlias, bool valReturnOnlyNumericPart) {
			string[] valuesForEnum, promptForEnum;
			int periodIdx;
			LibCyretra.Base.LibCollRelatedStrings arrEnum;
			string result = "";

			arrEnum = valInsEnum.EnumItemsArray(false);
			if (arrEnum.Count > 0) {
				valuesForEnum = new string[arrEnum.Count];
				promptForEnum = new string[arrEnum.Count];
				for (int i = 0; i < arrEnum.Count; i++) {
					if (valReturnOnlyNumericPart) {
						// The result is tested against 0 and used as the length for Mid from index
						// 0, so it is treated as a zero-based position, with a negative value
						// meaning no period.
						periodIdx = LibString.InStr(arrEnum[i].DisplayValue, ".", 0);
						if (periodIdx >= 0) {
							valuesForEnum[i] = LibDb.Sql.ToSqlValue(LibString.Mid(arrEnum[i].DisplayValue, 0, periodIdx));
						} else {
							valuesForEnum[i] = LibDb.Sql.ToSqlValue(LibString.Mid(arrEnum[i].DisplayValue, 0));
						}//if
					} else {
						valuesForEnum[i] = LibDb.Sql.ToSqlValue(arrEnum[i].DisplayValue);
					}//if
					// Database values become the match values, and the display-derived texts
					// become the CASE results. They are passed in that order to CaseIf.
					promptForEnum[i] = LibDb.Sql.ToSqlValue(arrEnum[i].DbValue);
				}//for
				result = LibDb.Sql.CaseIf(valExpression,
					promptForEnum, valuesForEnum, ",", "=", valAlias);
			}
			return result;
		}//CaseForEnumConciliacionFiscal

        /// <summary>
        /// Produces constant rows, with all five amounts 0, for each casilla of the section that
        /// has no header row for this working paper and company. Each row carries the section
        /// value, casilla number, section prompt and the casilla's display text. It returns "" when
        /// every casilla is already present.
        /// </summary>
        private string SqlPNJCasillasQueNoEstanEnLaEnTabla(eSeccionEdoDemostrativo valSeccionEdoDemostrativo,
                                                            string valPromptSeccionEdoDemostrativo) {
            string resultUnion = "";
            string[] x;
            string vPromptSeccion;
            string vSeccion;

            vPromptSeccion = LibDb.Sql.ToSqlValue(valPromptSeccionEdoDemostrativo);
            vSeccion = LibDb.Sql.EnumToSqlValue((int)valSeccionEdoDemostrativo);

            // Reads the casilla numbers already stored and splits the returned text on commas. If
            // the call returns an empty string, Split gives one empty element that matches no
            // casilla, so every casilla gets a zero row.
            x = LibDb.Db.BuildResulSetAsString("SELECT " + insPapelesDeTrabajo.GetFN_CasillaConciliada()
                                                            + " FROM " + insPapelesDeTrabajo.GetTableName()
                                + " WHERE " + insPapelesDeTrabajo.GetFN_SeccionDelEdoDemostrativo()
                                + " = " + LibDb.Sql.EnumToSqlValue((int)valSeccionEdoDemostrativo)
                                + " AND " + insPapelesDeTrabajo.GetFN_ConsecutivoPapelesDeTrabajo()
                                + " = " + mCosecutivoPapeleDeTrabajo
                                + " AND " + insPapelesDeTrabajo.GetFN_ConsecutivoCompania()
                                + " = " + clsCompaniaActual.ConsecutivoCompania, false).Split(',');
            switch (valSeccionEdoDemostrativo) {
                case eSeccionEdoDemostrativo.Ingresos:
                    // Walks every enum item from 0 through LastEnum inclusive and maps each one to
                    // its conciliated casilla number. It looks that number up as an exact string
                    // among the stored values.
                    for (int h = 0; h <= new clsEIngresosPropiosActividad().LastEnum(); h++) {
                        int casilla = clsEIngresosPropiosActividad.ToCasillaConciliada((eIngresosPropiosActividad)h);
                        if (Array.IndexOf(x, LibConvert.ToStr(casilla)) < 0) {
                            if (LibString.Len(resultUnion) > 0) {
                                resultUnion += " UNION ";
                            }//if
                            // The constant SELECT reads FROM the header table, so it yields one
                            // identical row per table row. UNION then collapses those duplicates
                            // to one, and an empty table yields none.
                            resultUnion += " SELECT " + vSeccion + ", " + casilla + ", " + vPromptSeccion + ", "
                                            + LibDb.Sql.ToSqlValue(new clsEIngresosPropiosActividad().ToString(h))
                                            + ", 0,0,0,0,0 FROM " + insPapelesDeTrabajo.GetTableName();
                        }//if
                    }//for
                    break;
                case eSeccionEdoDemostrativo.CostoDeVentas:
                    for (int h = 0; h <= new clsECostoDeVentas().LastEnum(); h++) {
                        int casilla = new clsECostoDeVentas().ToCasillaConciliada((eCostoDeVentas)h);
                        if (Array.IndexOf(x, LibConvert.ToStr(casilla)) < 0) {
                            if (LibString.Len(resultUnion) > 0) {
                                resultUnion += " UNION ";
                            }//if
                            resultUnion += " SELECT " + vSeccion + ", " + casilla + ", " + vPromptSeccion + ", "
                                        + LibDb.Sql.ToSqlValue(new clsECostoDeVentas().ToString(h))
                                        + ", 0,0,0,0,0 FROM " + insPapelesDeTrabajo.GetTableName();
                        }//if
                    }
                    break;
                case eSeccionEdoDemostrativo.Gastos:
                    for (int h = 0; h <= new clsEGastos().LastEnum(); h++) {
                        int casilla = clsEGastos.ToCasillaConciliada((eGastos)h);
                        if (Array.IndexOf(x, LibConvert.ToStr(casilla)) < 0) {
                            if (LibString.Len(resultUnion) > 0) {
                                resultUnion += " UNION ";
                            }//if
                            resultUnion += " SELECT " + vSeccion + ", " + casilla + ", " + vPromptSeccion + ", "
                                        + LibDb.Sql.ToSqlValue(new clsEGastos().ToString(h))
                                        + ", 0,0,0,0,0 FROM " + insPapelesDeTrabajo.GetTableName();
                        }
                    }
                    break;
            }//switch

            return resultUnion;
        }//string SqlPNJCasillasQueNoEstanEnLaEnTabla(eSeccionEdoDemostrativo valSeccionEdoDemostrativo, string valPromptSeccionEdoDemostrativo)

        /// <summary>
        /// Builds the computed total rows for one section, each a BuildSqlTotalesPNJ SELECT joined
        /// by UNION. Ingresos yields one total row (casilla 13), CostoDeVentas yields six (18, 19,
        /// 21, 26, 34, 37), and Gastos yields one (47). Within a total, casillas named in the IIF
        /// tests are multiplied by -1 before summing.
        /// </summary>
        private string SqlPNJCasillasDeTotales(eSeccionEdoDemostrativo valSeccionEdoDemostrativo,
                                                string valPromptSeccionEdoDemostrativo) {
            string resultTotales = "";
            string vPromptSeccion;
            string vSeccion;

            vPromptSeccion = LibDb.Sql.ToSqlValue(valPromptSeccionEdoDemostrativo);
            vSeccion = LibDb.Sql.EnumToSqlValue((int)valSeccionEdoDemostrativo);
            switch (valSeccionEdoDemostrativo) {
                case eSeccionEdoDemostrativo.Ingresos:
                    // Sums casillas 3 through 12 with casilla 12 negated. For example, if casilla
                    // 3 holds 500 and casilla 12 holds 50, the total is 450. The haber expression
                    // goes in the NoGravable slot, and the empty NoDeducible argument is never
                    // placed in SQL for Ingresos.
                    resultTotales = BuildSqlTotalesPNJ(valSeccionEdoDemostrativo,
                                                        vSeccion,
                                                        13, vPromptSeccion, "11. Total  Ingresos Netos(1+..+9-10) ",
                                                        LibDb.Sql.IIF(insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_CasillaConciliada() + " = 12 ",
                                                            " (- 1) * " + insDetallePapelesDeTrabajo.GetFN_SaldoContable(),
                                                            insDetallePapelesDeTrabajo.GetFN_SaldoContable(),
                                                            true),
                                                        LibDb.Sql.IIF(insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_CasillaConciliada() + " = 12 ",
                                                            " (- 1) * " + insDetallePapelesDeTrabajo.GetFN_MontoDebe(),
                                                            insDetallePapelesDeTrabajo.GetFN_MontoDebe(),
                                                            true),
                                                        LibDb.Sql.IIF(insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_CasillaConciliada() + " = 12 ",
                                                            " (- 1) * " + insDetallePapelesDeTrabajo.GetFN_MontoHaber(),
                                                            insDetallePapelesDeTrabajo.GetFN_MontoHaber(),
                                                            true),
                                                        "",
                                                        LibDb.Sql.IIF(insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_CasillaConciliada() + " = 12 ",
                                                            " (-1) * (" + insDetallePapelesDeTrabajo.GetFN_SaldoContable() + " + " + insDetallePapelesDeTrabajo.GetFN_MontoDebe()
                                                            + " - " + insDetallePapelesDeTrabajo.GetFN_MontoHaber() + ")",
                                                            insDetallePapelesDeTrabajo.GetFN_SaldoContable() + " + " + insDetallePapelesDeTrabajo.GetFN_MontoDebe()
                                                            + " - " + insDetallePapelesDeTrabajo.GetFN_MontoHaber(),
                                                            true),
                                                        insPapelesDeTrabajo.GetTableName()
                                                        + "." + insPapelesDeTrabajo.GetFN_CasillaConciliada()
                                                        + " IN (3, 4, 5, 6, 7, 8, 9, 10, 11, 12)");
                    break;
                case eSeccionEdoDemostrativo.CostoDeVentas:
                    // Plain sums with no negation: casillas 16 and 17 for total 18. For
                    // non-Ingresos sections, the empty NoGravable argument is unused and the haber
                    // sum lands in the NoDeducible slot.
                    resultTotales += BuildSqlTotalesPNJ(valSeccionEdoDemostrativo,
                                                        vSeccion,
                                                        18, vPromptSeccion, "15. Total  Compras Netas (13+14)",
                                                        insDetallePapelesDeTrabajo.GetFN_SaldoContable(), insDetallePapelesDeTrabajo.GetFN_MontoDebe(),
                                                        "", insDetallePapelesDeTrabajo.GetFN_MontoHaber(), insDetallePapelesDeTrabajo.GetFN_SaldoContable()
                                                            + " + " + insDetallePapelesDeTrabajo.GetFN_MontoDebe()
                                                            + " - " + insDetallePapelesDeTrabajo.GetFN_MontoHaber(),
                                                        insPapelesDeTrabajo.GetTableName()
                                                        + "." + insPapelesDeTrabajo.GetFN_CasillaConciliada()
                                                        + " IN (16, 17)");
                    // Total 19 adds casilla 15 to the same two casillas used for total 18.
                    resultTotales += " UNION "
                                    + BuildSqlTotalesPNJ(valSeccionEdoDemostrativo,
                                                            vSeccion,
                                                            19, vPromptSeccion, "16. Total  Mcías. Disponibles (12+15)",
                                                            insDetallePapelesDeTrabajo.GetFN_SaldoContable(), insDetallePapelesDeTrabajo.GetFN_MontoDebe(),
                                                            "", insDetallePapelesDeTrabajo.GetFN_MontoHaber(), insDetallePapelesDeTrabajo.GetFN_SaldoContable()
                                                                + " + " + insDetallePapelesDeTrabajo.GetFN_MontoDebe()
                                                                + " - " + insDetallePapelesDeTrabajo.GetFN_MontoHaber(),
                                                            insPapelesDeTrabajo.GetTableName()
                                                            + "." + insPapelesDeTrabajo.GetFN_CasillaConciliada()
                                                            + " IN (15, 16, 17)");

                    // Total 21 sums 15, 16 and 17 and subtracts casilla 20. For example, 40 + 10 +
                    // 5 - 15 = 40.
                    resultTotales += " UNION "
                                    + BuildSqlTotalesPNJ(valSeccionEdoDemostrativo,
                                                            vSeccion,
                                                            21, vPromptSeccion, "18. Costo de Ventas Mcías. Vendidas (16-17)",
                                                            LibDb.Sql.IIF(insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_CasillaConciliada() + " = 20 ",
                                                                " (- 1) * " + insDetallePapelesDeTrabajo.GetFN_SaldoContable(),
                                                                insDetallePapelesDeTrabajo.GetFN_SaldoContable(),
                                                                true),
                                                            LibDb.Sql.IIF(insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_CasillaConciliada() + " = 20 ",
                                                                " (- 1) * " + insDetallePapelesDeTrabajo.GetFN_MontoDebe(),
                                                                insDetallePapelesDeTrabajo.GetFN_MontoDebe(),
                                                                true),
                                                            "",
                                                            LibDb.Sql.IIF(insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_CasillaConciliada() + " = 20 ",
                                                                " (- 1) * " + insDetallePapelesDeTrabajo.GetFN_MontoHaber(),
                                                                insDetallePapelesDeTrabajo.GetFN_MontoHaber(),
                                                                true),
                                                            LibDb.Sql.IIF(insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_CasillaConciliada() + " = 20 ",
                                                                " (-1) * (" + insDetallePapelesDeTrabajo.GetFN_SaldoContable() + " + " + insDetallePapelesDeTrabajo.GetFN_MontoDebe()
                                                                + " - " + insDetallePapelesDeTrabajo.GetFN_MontoHaber() + ")",
                                                                insDetallePapelesDeTrabajo.GetFN_SaldoContable() + " + " + insDetallePapelesDeTrabajo.GetFN_MontoDebe()
                                                                + " - " + insDetallePapelesDeTrabajo.GetFN_MontoHaber(),
                                                                true),
                                                            insPapelesDeTrabajo.GetTableName()
                                                            + "." + insPapelesDeTrabajo.GetFN_CasillaConciliada()
                                                            + " IN (15, 16, 17, 20)");
                    // Total 26 sums casillas 22 to 25 with casilla 24 subtracted.
                    resultTotales += " UNION "
                                    + BuildSqlTotalesPNJ(valSeccionEdoDemostrativo,
                                                            vSeccion,
                                                            26, vPromptSeccion, "23. Costo Primo (19+20-21+22)",
                                                            LibDb.Sql.IIF(insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_CasillaConciliada() + " = 24 ",
                                                                " (- 1) * " + insDetallePapelesDeTrabajo.GetFN_SaldoContable(),
                                                                insDetallePapelesDeTrabajo.GetFN_SaldoContable(),
                                                                true),
                                                            LibDb.Sql.IIF(insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_CasillaConciliada() + " = 24 ",
                                                                " (- 1) * " + insDetallePapelesDeTrabajo.GetFN_MontoDebe(),
                                                                insDetallePapelesDeTrabajo.GetFN_MontoDebe(),
                                                                true),
                                                            "",
                                                            LibDb.Sql.IIF(insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_CasillaConciliada() + " = 24 ",
                                                                " (- 1) * " + insDetallePapelesDeTrabajo.GetFN_MontoHaber(),
                                                                insDetallePapelesDeTrabajo.GetFN_MontoHaber(),
                                                                true),
                                                            LibDb.Sql.IIF(insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_CasillaConciliada() + " = 24 ",
                                                                " (-1) * (" + insDetallePapelesDeTrabajo.GetFN_SaldoContable() + " + " + insDetallePapelesDeTrabajo.GetFN_MontoDebe()
                                                                + " - " + insDetallePapelesDeTrabajo.GetFN_MontoHaber() + ")",
                                                                insDetallePapelesDeTrabajo.GetFN_SaldoContable() + " + " + insDetallePapelesDeTrabajo.GetFN_MontoDebe()
                                                                + " - " + insDetallePapelesDeTrabajo.GetFN_MontoHaber(),
                                                                true),
                                                            insPapelesDeTrabajo.GetTableName()
                                                            + "." + insPapelesDeTrabajo.GetFN_CasillaConciliada()
                                                            + " IN (22, 23, 24, 25)");
                    // Total 34 sums casillas 22 to 25 and 27 to 33, subtracting 24, 31 and 33.
                    // Each amount column repeats the same three-way test.
                    resultTotales += " UNION "
                                    + BuildSqlTotalesPNJ(valSeccionEdoDemostrativo,
                                                            vSeccion,
                                                            34, vPromptSeccion, "31. Costo de Venta Prod.Terminados(23+..+27-28+29-30)",
                                                            LibDb.Sql.IIF(insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_CasillaConciliada() + " = 24 OR "
                                                                                 + insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_CasillaConciliada() + " = 31  OR "
                                                                                 + insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_CasillaConciliada() + " = 33 ",
                                                                " (- 1) * " + insDetallePapelesDeTrabajo.GetFN_SaldoContable(),
                                                                insDetallePapelesDeTrabajo.GetFN_SaldoContable(),
                                                                true),
                                                            LibDb.Sql.IIF(insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_CasillaConciliada() + " = 24  OR "
                                                                                 + insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_CasillaConciliada() + " = 31  OR "
                                                                                 + insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_CasillaConciliada() + " = 33 ",
                                                                " (- 1) * " + insDetallePapelesDeTrabajo.GetFN_MontoDebe(),
                                                                insDetallePapelesDeTrabajo.GetFN_MontoDebe(),
                                                                true),
                                                            "",
                                                            LibDb.Sql.IIF(insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_CasillaConciliada() + " = 24 OR "
                                                                                 + insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_CasillaConciliada() + " = 31  OR "
                                                                                 + insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_CasillaConciliada() + " = 33 ",
                                                                " (- 1) * " + insDetallePapelesDeTrabajo.GetFN_MontoHaber(),
                                                                insDetallePapelesDeTrabajo.GetFN_MontoHaber(),
                                                                true),
                                                            LibDb.Sql.IIF(insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_CasillaConciliada() + " = 24  OR "
                                                                                 + insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_CasillaConciliada() + " = 31  OR "
                                                                                 + insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_CasillaConciliada() + " = 33 ",
                                                                " (-1) * (" + insDetallePapelesDeTrabajo.GetFN_SaldoContable() + " + " + insDetallePapelesDeTrabajo.GetFN_MontoDebe()
                                                                + " - " + insDetallePapelesDeTrabajo.GetFN_MontoHaber() + ")",
                                                                insDetallePapelesDeTrabajo.GetFN_SaldoContable() + " + " + insDetallePapelesDeTrabajo.GetFN_MontoDebe()
                                                                + " - " + insDetallePapelesDeTrabajo.GetFN_MontoHaber(),
                                                                true),
                                                            insPapelesDeTrabajo.GetTableName()
                                                            + "." + insPapelesDeTrabajo.GetFN_CasillaConciliada()
                                                            + " IN (22, 23, 24, 25, 27, 28, 29, 30, 31, 32, 33)");
                    // Total 37 sums the full CostoDeVentas list, subtracting casillas 20, 24, 31
                    // and 33.
                    resultTotales += " UNION "
                                    + BuildSqlTotalesPNJ(valSeccionEdoDemostrativo,
                                                            vSeccion,
                                                            37, vPromptSeccion, "34. Total de Costos de Ventas (18+31+32+33)",
                                                            LibDb.Sql.IIF(insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_CasillaConciliada() + " = 20 OR "
                                                                         + insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_CasillaConciliada() + " = 24 OR "
                                                                         + insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_CasillaConciliada() + " = 31 OR "
                                                                         + insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_CasillaConciliada() + " = 33 ",
                                                                " (- 1) * " + insDetallePapelesDeTrabajo.GetFN_SaldoContable(),
                                                                insDetallePapelesDeTrabajo.GetFN_SaldoContable(),
                                                                true),
                                                            LibDb.Sql.IIF(insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_CasillaConciliada() + " = 20  OR "
                                                                         + insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_CasillaConciliada() + " = 24 OR "
                                                                         + insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_CasillaConciliada() + " = 31 OR "
                                                                         + insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_CasillaConciliada() + " = 33 ",
                                                                "(- 1) * " + insDetallePapelesDeTrabajo.GetFN_MontoDebe(),
                                                                insDetallePapelesDeTrabajo.GetFN_MontoDebe(),
                                                                true),
                                                            "",
                                                            LibDb.Sql.IIF(insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_CasillaConciliada() + " = 20 OR "
                                                                         + insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_CasillaConciliada() + " = 24 OR "
                                                                         + insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_CasillaConciliada() + " = 31 OR "
                                                                         + insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_CasillaConciliada() + " = 33 ",
                                                                " (- 1) * " + insDetallePapelesDeTrabajo.GetFN_MontoHaber(),
                                                                insDetallePapelesDeTrabajo.GetFN_MontoHaber(),
                                                                true),
                                                            LibDb.Sql.IIF(insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_CasillaConciliada() + " = 20  OR "
                                                                         + insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_CasillaConciliada() + " = 24 OR "
                                                                         + insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_CasillaConciliada() + " = 31 OR "
                                                                         + insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_CasillaConciliada() + " = 33 ",
                                                                " (-1) * (" + insDetallePapelesDeTrabajo.GetFN_SaldoContable() + " + " + insDetallePapelesDeTrabajo.GetFN_MontoDebe()
                                                                + " - " + insDetallePapelesDeTrabajo.GetFN_MontoHaber() + ")",
                                                                insDetallePapelesDeTrabajo.GetFN_SaldoContable() + " + " + insDetallePapelesDeTrabajo.GetFN_MontoDebe()
                                                                + " - " + insDetallePapelesDeTrabajo.GetFN_MontoHaber(),
                                                                true),
                                                            insPapelesDeTrabajo.GetTableName()
                                                            + "." + insPapelesDeTrabajo.GetFN_CasillaConciliada()
                                                            + " IN (15, 16, 17, 20, 22, 23, 24, 25, 27, 28, 29, 30, 31, 32, 33, 35, 36)");
                    break;
                case eSeccionEdoDemostrativo.Gastos:
                    // Total 47 is a plain sum of casillas 39 through 46 with no negation.
                    resultTotales += BuildSqlTotalesPNJ(valSeccionEdoDemostrativo,
                                                            vSeccion,
                                                            47, vPromptSeccion, "43. Total de Gastos (35+..+42)",
                                                            insDetallePapelesDeTrabajo.GetFN_SaldoContable(),
                                                            insDetallePapelesDeTrabajo.GetFN_MontoDebe(),
                                                            "",
                                                            insDetallePapelesDeTrabajo.GetFN_MontoHaber(),
                                                            insDetallePapelesDeTrabajo.GetFN_SaldoContable() + " + " + insDetallePapelesDeTrabajo.GetFN_MontoDebe()
                                                                + " - " + insDetallePapelesDeTrabajo.GetFN_MontoHaber(),
                                                            insPapelesDeTrabajo.GetTableName()
                                                            + "." + insPapelesDeTrabajo.GetFN_CasillaConciliada()
                                                            + " IN (39, 40, 41, 42, 43, 44, 45, 46)");
                    break;
            }//switch

            return resultTotales;
        }//string SqlPNJCasillasDeTotales(eSeccionEdoDemostrativo valSeccionEdoDemostrativo, string valPromptSeccionEdoDemostrativo)

        /// <summary>
        /// Returns one nine-column SELECT: section, the total's casilla number, the section prompt,
        /// the total's label, then summed amounts. The rows are restricted to one section, the
        /// current working paper and company, and valSqlWhereClauseCasilla. The casilla filter
        /// tests the header table while the negation tests the detail table, and the join keeps
        /// those two values equal.
        /// </summary>
        private string BuildSqlTotalesPNJ(eSeccionEdoDemostrativo valSeccionEdoDemostrativo,
                                            string valSeccionEdoDemostrativoAsSqlValue, int valNumCasilla,
                                            string valPromptSeccionEdoDemostrativoAsSqlValue, string valPromptTotales,
                                            string valFieldNameSaldoContable, string valFieldNameAjustes,
                                            string valFieldNameNoGravable, string valFieldNameNoDeducible,
                                            string valFieldNameSaldoFiscal, string valSqlWhereClauseCasilla) {
            string result;

            result = " SELECT "
                        + valSeccionEdoDemostrativoAsSqlValue + ", "
                        + valNumCasilla + ", "
                        + valPromptSeccionEdoDemostrativoAsSqlValue
                        + ", " + LibDb.Sql.ToSqlValue(valPromptTotales) +
                        ",  SUM("
                        + valFieldNameSaldoContable
                        + "), SUM ("
                        + valFieldNameAjustes + ") ";
            // Keeps the seventh and eighth columns aligned with the section's first SELECT.
            // Ingresos places the sum seventh and 0 eighth; the other sections place 0 seventh and
            // the sum eighth.
            if (valSeccionEdoDemostrativo == eSeccionEdoDemostrativo.Ingresos) {
                result += ", SUM(" + valFieldNameNoGravable + "), 0";
            } else {
                result += ", 0, SUM(" + valFieldNameNoDeducible + ")";
            }//if
            // Unlike the Estado Demostrativo filter, this WHERE does not exclude detail rows with
            // an empty description.
            result += ", SUM(" + valFieldNameSaldoFiscal + ")"
                    + "  FROM " + insPapelesDeTrabajo.GetTableName() + " INNER JOIN "
                    + insDetallePapelesDeTrabajo.GetTableName() + " ON "
                    + insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_ConsecutivoCompania()
                    + " = " + insPapelesDeTrabajo.GetTableName() + "." + insPapelesDeTrabajo.GetFN_ConsecutivoCompania()
                    + " AND " + insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_ConsecutivoPapelesDeTrabajo()
                    + " = " + insPapelesDeTrabajo.GetTableName() + "." + insPapelesDeTrabajo.GetFN_ConsecutivoPapelesDeTrabajo()
                    + " AND " + insDetallePapelesDeTrabajo.GetTableName() + "." + insDetallePapelesDeTrabajo.GetFN_CasillaConciliada()
                    + " = " + insPapelesDeTrabajo.GetTableName() + "." + insPapelesDeTrabajo.GetFN_CasillaConciliada()
                    + " WHERE "
                    + insPapelesDeTrabajo.GetFN_SeccionDelEdoDemostrativo() + " = "
                    + LibDb.Sql.EnumToSqlValue((int)valSeccionEdoDemostrativo)
                    + " AND " + insPapelesDeTrabajo.GetTableName() + "." + insPapelesDeTrabajo.GetFN_ConsecutivoPapelesDeTrabajo()
                    + " = " + mCosecutivoPapeleDeTrabajo
                    + " AND " + insPapelesDeTrabajo.GetTableName() + "." + insPapelesDeTrabajo.GetFN_ConsecutivoCompania()
                    + " = " + clsCompaniaActual.ConsecutivoCompania
                    + " AND " + valSqlWhereClauseCasilla;

            return result;
        }

        /// <summary>
        /// Casilla numbers for Ingresos, listed in the same order as the
        /// clsEIngresosPropiosActividad display texts they are paired with in CaseIf. Adding or
        /// reordering an item means changing both lists together. There are 10 entries, 3 through
        /// 12.
        /// </summary>
        private string[] ValoresDelEnumerativoIngresos() {
            string[] valuesForEnum;

            valuesForEnum = new string[]{"3",
                                                        "4",
                                                        "5",
                                                        "6",
                                                        "7",
                                                        "8",
                                                        "9",
                                                        "10",
                                                        "11",
                                                        "12"
                                                        };

            return valuesForEnum;
        }//string[] ValoresDelEnumerativoIngresos()

        /// <summary>
        /// Casilla numbers for CostoDeVentas, 17 entries, paired by position with the
        /// clsECostoDeVentas display texts. The gaps in the numbering (18, 19, 21, 26, 34) are the
        /// casillas SqlPNJCasillasDeTotales emits as totals.
        /// </summary>
        private string[] ValoresDelEnumerativoCostoDeVentas() {
            string[] valuesForEnum;

            valuesForEnum = new string[]{
                                                        "15",
                                                        "16",
                                                        "17",
                                                        "20",
                                                        "22",
                                                        "23",
                                                        "24",
                                                        "25",
                                                        "27",
                                                        "28",
                                                        "29",
                                                        "30",
                                                        "31",
                                                        "32",
                                                        "33",
                                                        "35",
                                                        "36"
                                                        };

            return valuesForEnum;
        }//string[] ValoresDelEnumerativoCostoDeVentas()

        /// <summary>
        /// Casilla numbers for Gastos, 39 through 46, paired by position with the clsEGastos
        /// display texts. Their sum is emitted as total 47.
        /// </summary>
        private string[] ValoresDelEnumerativoGastos() {
            string[] valuesForEnum;

            valuesForEnum = new string[]{
                                                        "39",
                                                        "40",
                                                        "41",
                                                        "42",
                                                        "43",
                                                        "44",
                                                        "45",
                                                        "46"
                                                        };

            return valuesForEnum;
        }//string[] ValoresDelEnumerativoGastos()        
		#endregion //private methods

		#region miscelanea	
        /// <summary>
        /// Checks that the typed text is one of the combo's items. Errors are only shown, and
        /// e.Cancel is never set, so focus can still leave the combo.
        /// </summary>
        private void cmbSeccion_Validating(object sender, CancelEventArgs e) {
            try {
                LibBaseApi.ValidateTextInCombo(cmbSeccion);
            } catch (Exception ex) {
                LibError.Show(ex);
            }
        }//void cmbSeccion_Validating(object sender, CancelEventArgs e) 

		/// <summary>
		/// Same check for the casilla combo. Errors are shown without cancelling the focus change.
		/// </summary>
		private void cmbCasilla_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
			try {
                LibBaseApi.ValidateTextInCombo(cmbCasilla);

			} catch (Exception ex) {
				LibError.Show(ex);
			}
		}
		#endregion //Miscelanea

		/// <summary>
		/// Wires the handlers. The radio buttons use Click rather than CheckedChanged, so clicking
		/// the already selected report reruns the reset and reconfiguration.
		/// </summary>
		void InitializeEvents(){
            rdbEstadoDemostrativo.Click += new System.EventHandler(this.rdbEstadoDemostrativo_Click);
            rdbInformePNJ.Click += new System.EventHandler(this.rdbInformePNJ_Click);
			cmbCasilla.Validating += new CancelEventHandler(this.cmbCasilla_Validating);
			cmbSeccion.Validating += new CancelEventHandler(this.cmbSeccion_Validating);
			cmbSeccion.SelectedValueChanged += new System.EventHandler(this.cmbSeccion_SelectedValueChanged);
			cmbBloqueAImprimir.Validating += new CancelEventHandler(this.cmbBloqueAImprimir_Validating);

		}//void InitializeEvents()
		#endregion //General
        #endregion //pvt/prot/int/ext methods

	}//public class frmPapelesDeTrabajoRMInforme
}//namespace Der
