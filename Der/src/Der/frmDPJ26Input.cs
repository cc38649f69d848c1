/*
 * A Windows Forms data-entry form built on LibFrmBaseInput, holding a tab control with ten
 * grid-backed section pages plus date, amount, currency and check-box fields. The constructor
 * builds the controls, attaches field events, colors the two action buttons and loads the currency
 * combo box, reporting any failure through LibError instead of throwing. Several private fields
 * are form-level state kept beside the controls, and Dispose releases every section grid
 * explicitly before the designer container and the base class.
 */
using System;
using System.Windows.Forms;
using LibCyretra.Navigator;
using Syncfusion.Windows.Forms.Grid;
using LibCyretra.Base;

namespace Der {
	public partial class frmDPJ26Input: LibCyretra.Navigator.LibFrmBaseInput {
		/// <summary>
		/// Navigator instance for this form; Dispose only drops the reference and does not dispose
		/// it.
		/// </summary>
		private clsDPJ26Nav insDPJ26;
        private System.Windows.Forms.Label lblEjercicioHasta;
		private System.Windows.Forms.Label lblMontoUnidadTributaria;
		private System.Windows.Forms.Label lblCodigoMoneda;
        private System.Windows.Forms.DateTimePicker dtpEjercicioHasta;
        private System.Windows.Forms.DateTimePicker dtpEjercicioDesde;
        private System.Windows.Forms.TextBox txtMontoUnidadTributaria;
        private System.Windows.Forms.CheckBox chkTienePapelesDeTrabajo;
		private bool mEntroPorInsertarSustitutiva=false;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtCodigoMoneda;
        private System.Windows.Forms.TabControl tbcDPJ26;
        private System.Windows.Forms.TabPage tbpSeccionA;
        private System.Windows.Forms.TabPage tbpSeccionC;
        private System.Windows.Forms.TabPage tbpSeccionD;
        private System.Windows.Forms.TabPage tbpSeccionE;
        private System.Windows.Forms.TabPage tbpSeccionF;
        private System.Windows.Forms.TabPage tbpSeccionG;
        private System.Windows.Forms.TabPage tbpSeccionH;
        private System.Windows.Forms.TabPage tbpSeccionI;
        private System.Windows.Forms.TabPage tbpSeccionJ;
        private System.Windows.Forms.TabPage tbpSeccionK;
        private Syncfusion.Windows.Forms.Grid.GridControl gcuSeccionC;
        private Syncfusion.Windows.Forms.Grid.GridControl gcuSeccionD;
        private Syncfusion.Windows.Forms.Grid.GridControl gcuSeccionE;
        private Syncfusion.Windows.Forms.Grid.GridControl gcuSeccionF;
        private System.Windows.Forms.Label label1;
        private Syncfusion.Windows.Forms.Grid.GridControl gcuSeccionG;
        private Syncfusion.Windows.Forms.Grid.GridControl gcuSeccionH;
        private Syncfusion.Windows.Forms.Grid.GridControl gcuSeccionI;
        private Syncfusion.Windows.Forms.Grid.GridControl gcuSeccionJ;
        private Syncfusion.Windows.Forms.Grid.GridControl gcuSeccionK;
		private System.Windows.Forms.Button btnImpuesto;
        private System.Windows.Forms.Label lneDatosContribuyente;
        private LibPlanilla insPlanillaGeneral;
        private Button btnPapelesDeTrabajo;
        /// <summary>
        /// Starts at zero; nothing in the shown code assigns it.
        /// </summary>
        private int ConsecutivoPapelesDeTrabajo = 0;
        private string mValorUtAnt;
        private Label lblEsONoSustitutiva;
        private object oldValue;
        private Button btnConexion;
        /// <summary>
        /// Also starts at zero and is not assigned in the shown code.
        /// </summary>
        private int ConsecutivoSustitutiva = 0;
        private DateTime dtpFechaHastaAnt;
        private Panel pnlDeclaracionSustitutiva;
        private Panel pnlProrroga;
        private Label lblFechaDeclSustitutiva;
        private DateTimePicker dtpFechaDeclSustitutiva;
        private TextBox txtNoPlanilla;
        private Label lblNoPlanilla;
        private TextBox txtAnteriorH;
        private Label lblAnteriorH;
        private CheckBox chkEsDeclSustitutiva;
        private Panel pnlManejosEspeciales;
        private DateTimePicker dtpFechaResolucion;
        private Label lblFechaResolucion;
        private TextBox txtNoResolucion;
        private Label lblNoResolucion;
        private CheckBox chkProrrogaParaDeclarar;
        private Label lneManejosEspeciales;
        private CheckBox chkUsaPapelesDeTrabajo;
        private CheckBox chkCompensarPerdidas;
        private Label lneDatosProrroga;
        private Label lneDatosSustitutiva;
        private TabPage tbpSeccionCNw;
        private DateTime dtpFechaDesdeAnt;
        private GridControl gcuSeccionCNw;
        private decimal mValorCas62;
        private Label lblMoneda;
        private ComboBox cmbMonedasVenezolanas;
        private Label lblPapelesDeTrabajo;
        private Label lblCompensacionAplicada;
        private decimal mValorCas63;

        public frmDPJ26Input() {
			// Any exception during setup is caught and shown, so the form is still constructed,
			// possibly with some controls unwired or the currency list left empty.
			try {
				InitializeComponent();
				// Must follow InitializeComponent, because the event handlers can only attach to
				// controls that already exist.
				WriteFieldEvents();
                // Both special-action buttons take their back color from LibColor, so they keep
                // the library's color rather than the designer's.
                btnImpuesto.BackColor = LibColor.ButtonForSpecialActionBackColor();
                btnPapelesDeTrabajo.BackColor = LibColor.ButtonForSpecialActionBackColor();
                // The combo box is passed by ref so FillComboBox can fill the form's own
                // cmbMonedasVenezolanas; a fresh helper instance is made for this single call.
                new clsEMonedasVenezolanas().FillComboBox(ref cmbMonedasVenezolanas);
			} catch ( Exception e ) {
				LibError.Show( e );
			}
		}
        protected override void Dispose(bool disposing) {
            // Managed cleanup runs only on an explicit Dispose; during finalization (disposing
            // false) these objects are left untouched.
            if (disposing) {
                // Each of the ten grids is disposed by name, so a new section grid must also be
                // added here.
                gcuSeccionC.Dispose();
                gcuSeccionD.Dispose();
                gcuSeccionE.Dispose();
                gcuSeccionF.Dispose();
                gcuSeccionG.Dispose();
                gcuSeccionH.Dispose();
                gcuSeccionI.Dispose();
                gcuSeccionJ.Dispose();
                gcuSeccionK.Dispose();
                gcuSeccionCNw.Dispose();
                // The two library objects are released only by clearing references, not by calling
                // Dispose on them.
                insDPJ26 = null;
                insPlanillaGeneral = null;
                // The designer container can be null when no component registered with it, hence
                // the check.
                if ( components != null ) {
                    components.Dispose();
                }
            }
            // The base class is always called last, whatever the value of disposing, so its own
            // cleanup follows this form's.
            base.Dispose(disposing);
        }
	}
}
