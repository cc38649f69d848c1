/*
 * Declares part of an input form, derived from LibFrmBaseInput, that holds the controls and
 * working fields for a tabbed entry screen with eleven section tabs and ten section grids. The
 * constructor builds the designer controls, then wires field events, then colours the three
 * special-action buttons and fills the currency combo box. Dispose releases the ten grids by name
 * before handing off to the designer container and the base form.
 */
using System;
using System.Windows.Forms;
using LibCyretra.Base;
using Syncfusion.Windows.Forms.Grid;
using LibCyretra.Navigator;

namespace Der
{
    public partial class frmDPN25Input : LibFrmBaseInput
    {
        #region Control declarations
        clsDPN25Nav insDPN25;
        private Label lblEjercicioHasta;
        private Label lblMontoUnidadTributaria;
        private Label lblCodigoMoneda;
        #endregion

        private DateTimePicker dtpEjercicioHasta;
        private DateTimePicker dtpEjercicioDesde;
        private TextBox txtMontoUnidadTributaria;
        private TextBox txtCodigoMoneda;
        private TabControl tbcDPN25;
        private TabPage tbpSeccionA;
        private TabPage tbpSeccionC;
        private TabPage tbpSeccionD;
        private TabPage tbpSeccionE;
        private TabPage tbpSeccionF;
        private TabPage tbpSeccionG;
        private TabPage tbpSeccionH;
        private TabPage tbpSeccionI;
        private TabPage tbpSeccionJ;
        private TabPage tbpSeccionK;
        private TabPage tbpSeccionL;
        private GridControl gcuSeccionC;
        private GridControl gcuSeccionD;
        private GridControl gcuSeccionE;
        private GridControl gcuSeccionF;
        private Label label1;
        private GridControl gcuSeccionG;
        private GridControl gcuSeccionH;
        private GridControl gcuSeccionI;
        private GridControl gcuSeccionJ;
        private GridControl gcuSeccionK;
        private GridControl gcuSeccionL;
        private CheckBox chkTienePapelesDeTrabajo;
        private Button btnImpuesto;
        private Label lblCompensacionAplicada;
        private Label lblPapelesDeTrabajo;
        private Label lneDatosContribuyente;
        private LibPlanilla insPlanillaGeneral;
        private bool mEntroPorInsertarSustitutiva = false;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Button btnPapelesDeTrabajo;
        private int ConsecutivoPapelesDeTrabajo = 0;
        private CheckBox chkOptaDesgravamen;
        private Label lblEsONoSustitutiva;
        private Button btnConexion;
        private string mValorUtAnt;
        private object oldValue;
        private DateTime dtpFechaHastaAnt;
        private Panel pnlDeclaracionSustitutiva;
        private Label lneDeclaracionSustitutiva;
        private Label lblFechaDeclSustitutiva;
        private DateTimePicker dtpFechaDeclSustitutiva;
        private TextBox txtNoPlanilla;
        private Label lblNoPlanilla;
        private TextBox txtAnteriorH;
        private Label lblAnteriorH;
        private CheckBox chkEsDeclSustitutiva;
        private Panel pnlManejosEspeciales;
        private Label lneManejosEspeciales;
        private CheckBox chkUsaPapelesDeTrabajo;
        private CheckBox chkCompensarPerdidas;
        private Panel pnlProrroga;
        private Label lneDatosProrroga;
        private DateTimePicker dtpFechaResolucion;
        private Label lblFechaResolucion;
        private TextBox txtNoResolucion;
        private Label lblNoResolucion;
        private CheckBox chkProrrogaParaDeclarar;
        private DateTime dtpFechaDesdeAnt;
        private decimal mValorCas62;
        private ComboBox cmbMonedasVenezolanas;
        private Label lblMoneda;
        private decimal mValorCas63;

        #region Constructor
        public frmDPN25Input()
        {
            try
            {
                // This must run first, because WriteFieldEvents, the button colouring and the
                // combo fill below all use control fields that stay null until it has created
                // them.
                InitializeComponent();
                WriteFieldEvents();
                btnImpuesto.BackColor = LibCyretra.Base.LibColor.ButtonForSpecialActionBackColor();
                btnPapelesDeTrabajo.BackColor = LibCyretra.Base.LibColor.ButtonForSpecialActionBackColor();
                btnConexion.BackColor = LibCyretra.Base.LibColor.ButtonForSpecialActionBackColor();
                clsEMonedasVenezolanas insMonedas = new clsEMonedasVenezolanas();
                // The combo is passed by ref, so the call may replace the field's reference as
                // well as fill its items.
                insMonedas.FillComboBox(ref cmbMonedasVenezolanas);
            }
            catch (Exception e)
            {
                // A failure at any step above is shown to the user and then swallowed, so the form
                // is still constructed even if the later steps never ran.
                LibError.Show(e);
            }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed objects are released only on the explicit Dispose path; when disposing is
            // false, only the base cleanup runs.
            if (disposing)
            {
                // Each section grid is disposed by name, whether or not the components container
                // also tracks it.
                gcuSeccionC.Dispose();
                gcuSeccionD.Dispose();
                gcuSeccionE.Dispose();
                gcuSeccionF.Dispose();
                gcuSeccionG.Dispose();
                gcuSeccionH.Dispose();
                gcuSeccionI.Dispose();
                gcuSeccionJ.Dispose();
                gcuSeccionK.Dispose();
                gcuSeccionL.Dispose();
                // These two references are only set to null, not disposed, so the form just drops
                // its hold on them.
                insDPN25 = null;
                insPlanillaGeneral = null;
                // The check guards against components being null, which happens when the designer
                // created no container.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base call comes last so LibFrmBaseInput finishes its own cleanup after this
            // form's objects are released.
            base.Dispose(disposing);
        }
        #endregion
    }
}
