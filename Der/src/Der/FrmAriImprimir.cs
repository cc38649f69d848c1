/*
 * Specializes a shared planilla print form for the ARI planilla: it hides the base form's extra
 * group boxes and check boxes and leaves only the model and print-type choices. A caller first
 * runs InitLookAndFeelAndSetValues with an action and a navigator. StoreRecord then reads the
 * combos into inherited fields, has the navigator print, and closes the form.
 */
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Reportes;

namespace Der
{
    public class frmAriImprimir : frmPlanillaImprimir
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Stays null until InitLookAndFeelAndSetValues runs, and StoreRecord uses it, so that call
        /// must come first.
        /// </summary>
        clsARINav insARI = null;
        public frmAriImprimir()
        {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gbDatosDeclaracion.SuspendLayout();
            this.gbDatosDelContador.SuspendLayout();
            this.gbDatosRepLegal.SuspendLayout();
            this.gbDatosPlanillaDePago.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbDatosDeclaracion
            // 
            this.gbDatosDeclaracion.Size = new System.Drawing.Size(104, 56);
            this.gbDatosDeclaracion.Visible = false;
            // 
            // gbDatosDelContador
            // 
            this.gbDatosDelContador.Location = new System.Drawing.Point(152, 96);
            this.gbDatosDelContador.Size = new System.Drawing.Size(128, 56);
            this.gbDatosDelContador.Visible = false;
            // 
            // gbDatosRepLegal
            // 
            this.gbDatosRepLegal.Location = new System.Drawing.Point(296, 88);
            this.gbDatosRepLegal.Size = new System.Drawing.Size(144, 64);
            this.gbDatosRepLegal.Visible = false;
            // 
            // gbDatosPlanillaDePago
            // 
            this.gbDatosPlanillaDePago.Location = new System.Drawing.Point(392, 16);
            this.gbDatosPlanillaDePago.Size = new System.Drawing.Size(136, 56);
            this.gbDatosPlanillaDePago.Visible = false;
            // 
            // chkImprimirDistribucion
            // 
            this.chkImprimirDistribucion.Visible = false;
            // 
            // chkBorradorSeniat
            // 
            this.chkBorradorSeniat.Visible = false;
            // 
            // btnStore
            // 
            this.btnStore.Location = new System.Drawing.Point(184, 176);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(328, 176);
            // 
            // txtLastModified
            // 
            this.txtLastModified.Location = new System.Drawing.Point(16, 184);
            // 
            // lblLastModified
            // 
            this.lblLastModified.Location = new System.Drawing.Point(16, 168);
            // 
            // frmAriImprimir
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(504, 246);
            this.Name = "frmAriImprimir";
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

        protected override void InitDefaultValues()
        {
            base.InitDefaultValues();
            this.Text = clsEMenusDelSistema.ToString(eMenusDelSistema.ARI) + " - " + LibEAccionSR.ToString(mAction);
            LibPlanilla.FillComboBoxWithIDFileNames(cmbModeloDeLaPlanilla, clsARINav.IDPrefix);
            LibBaseApi.HideControl(cmbHojaDeLaPlanilla, true);
            LibBaseApi.HideControl(lblHojaDeLaPlanilla, true);
            // The model label and combo take over the screen position of the hidden sheet
            // controls.
            lblModeloDeLaPlanilla.Location = new System.Drawing.Point(lblHojaDeLaPlanilla.Location.X, lblHojaDeLaPlanilla.Location.Y);
            cmbModeloDeLaPlanilla.Location = new System.Drawing.Point(cmbHojaDeLaPlanilla.Location.X, cmbHojaDeLaPlanilla.Location.Y);
        }

        /// <summary>
        /// Left empty, so no navigator values are shown on the form.
        /// </summary>
        protected override void SetFormValuesFromNavigator()
        {
        }

        protected override void SetNavigatorValuesFromForm()
        {
            mModeloPlanilla = LibPlanilla.SelectedElementInComboToModeloPlanilla(cmbModeloDeLaPlanilla, clsARINav.IDPrefix);
            // Always Propia, because the sheet combo is hidden and gives no choice.
            mHojaDeLaPlanilla = eHojaDeLaPlanilla.Propia;
            mTipoImpresion = (ePruebaODefinitiva)new LibEPruebaODefinitiva().ToInt(LibBaseApi.SelectedElementInComboToStr(cmbTipoPruebaODefinitiva));
        }

        protected override bool StoreRecord(bool valStoreAndExit)
        {
            bool result = false;
            // Only these two actions print; any other action shows a message and leaves the form
            // open.
            switch (mAction)
            {
                case eAccionSR.ActualizaCaptura:
                case eAccionSR.Imprimir:
                    SetNavigatorValuesFromForm();
                    insARI.ImprimePlanilla(mModeloPlanilla, mTipoImpresion, mHojaDeLaPlanilla);
                    this.Close();
                    break;
                default:
                    LibMsg.PM("Falta Programarlo para esta acción");
                    break;
            }
            // Returns false for every action.
            return result;

        }

        /// <summary>
        /// Returns whether the navigator allows the Imprimir action. If no navigator is passed, a
        /// new one is created.
        /// </summary>
        public bool InitLookAndFeelAndSetValues(eAccionSR valAccion, clsARINav valARI, Form refCallingForm)
        {
            bool result = true;
            mAction = valAccion;
            // Runs after mAction is set, because InitDefaultValues builds the window title from
            // it.
            InitDefaultValues();
            mCallingForm = refCallingForm;
            if (valARI == null)
            {
                valARI = new clsARINav();
            }
            insARI = valARI;
            SetFormValuesFromNavigator();
            result = insARI.CanBeChoosen(eAccionSR.Imprimir, true);
            return result;
        }

    }
}
