/*
 * An "about" dialog that shows a title, an optional read-only box of legal characteristics and a
 * read-only list of planilla models. The caller creates the form and then calls InitLookAndFeel to
 * fill it in. That method hides the characteristics section when its text is empty and moves the
 * model section up into its place. Escape closes the dialog.
 */
namespace Der
{
    /*---------------------------------------------------------------------*/

    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using LibCyretra.Base;

    /*------------------------------------------------------------------------------*/

    public class frmPlanillaAcercaDe : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblNombreCompletoPlanilla;
        private System.Windows.Forms.Label lblTitCaracteristicas;
        private System.Windows.Forms.Label lblTitEspaciado;
        private System.Windows.Forms.TextBox txtModelosDePlanillas;
        private System.Windows.Forms.TextBox txtCaracteristicasLegales;
        /// <summary>
        /// InitializeComponent never assigns this container, which is why Dispose checks it for
        /// null.
        /// </summary>
        private System.ComponentModel.Container components;

        /*------------------------------------------------------------------------------*/

        #region Constructor

        public frmPlanillaAcercaDe()
        {
            InitializeComponent();
        }
        #endregion

        /*------------------------------------------------------------------------------*/

        #region Propiedades

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose, when disposing is true,
            // and not when called from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        /*------------------------------------------------------------------------------*/

        #region InitializeComponent
        private void InitializeComponent()
        {
            this.lblNombreCompletoPlanilla = new System.Windows.Forms.Label();
            this.lblTitCaracteristicas = new System.Windows.Forms.Label();
            this.lblTitEspaciado = new System.Windows.Forms.Label();
            this.txtModelosDePlanillas = new System.Windows.Forms.TextBox();
            this.txtCaracteristicasLegales = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            //
            // lblNombreCompletoPlanilla
            //
            this.lblNombreCompletoPlanilla.ForeColor = System.Drawing.Color.Navy;
            this.lblNombreCompletoPlanilla.Location = new System.Drawing.Point(8, 8);
            this.lblNombreCompletoPlanilla.Name = "lblNombreCompletoPlanilla";
            this.lblNombreCompletoPlanilla.Size = new System.Drawing.Size(360, 32);
            this.lblNombreCompletoPlanilla.TabIndex = 0;
            this.lblNombreCompletoPlanilla.Text = "lblNombreCompletoPlanilla";
            this.lblNombreCompletoPlanilla.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // lblTitCaracteristicas
            //
            this.lblTitCaracteristicas.ForeColor = System.Drawing.Color.Sienna;
            this.lblTitCaracteristicas.Location = new System.Drawing.Point(8, 40);
            this.lblTitCaracteristicas.Name = "lblTitCaracteristicas";
            this.lblTitCaracteristicas.Size = new System.Drawing.Size(360, 16);
            this.lblTitCaracteristicas.TabIndex = 1;
            this.lblTitCaracteristicas.Text = "Características";
            //
            // lblTitEspaciado
            //
            this.lblTitEspaciado.ForeColor = System.Drawing.Color.Sienna;
            this.lblTitEspaciado.Location = new System.Drawing.Point(8, 136);
            this.lblTitEspaciado.Name = "lblTitEspaciado";
            this.lblTitEspaciado.Size = new System.Drawing.Size(360, 16);
            this.lblTitEspaciado.TabIndex = 3;
            this.lblTitEspaciado.Text = "Ajustado al espaciado de los siguientes modelos de planilla:";
            //
            // txtModelosDePlanillas
            //
            this.txtModelosDePlanillas.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtModelosDePlanillas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtModelosDePlanillas.Location = new System.Drawing.Point(8, 152);
            this.txtModelosDePlanillas.Multiline = true;
            this.txtModelosDePlanillas.Name = "txtModelosDePlanillas";
            this.txtModelosDePlanillas.ReadOnly = true;
            this.txtModelosDePlanillas.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtModelosDePlanillas.Size = new System.Drawing.Size(360, 80);
            this.txtModelosDePlanillas.TabIndex = 4;
            this.txtModelosDePlanillas.TabStop = false;
            this.txtModelosDePlanillas.Text = "txtModelosDePlanillas";
            //
            // txtCaracteristicasLegales
            //
            this.txtCaracteristicasLegales.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCaracteristicasLegales.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCaracteristicasLegales.Location = new System.Drawing.Point(8, 56);
            this.txtCaracteristicasLegales.Multiline = true;
            this.txtCaracteristicasLegales.Name = "txtCaracteristicasLegales";
            this.txtCaracteristicasLegales.ReadOnly = true;
            this.txtCaracteristicasLegales.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCaracteristicasLegales.Size = new System.Drawing.Size(360, 80);
            this.txtCaracteristicasLegales.TabIndex = 5;
            this.txtCaracteristicasLegales.TabStop = false;
            this.txtCaracteristicasLegales.Text = "txtCaracteristicasLegales";
            //
            // frmPlanillaAcercaDe
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(376, 245);
            this.Controls.Add(this.txtCaracteristicasLegales);
            this.Controls.Add(this.txtModelosDePlanillas);
            this.Controls.Add(this.lblTitEspaciado);
            this.Controls.Add(this.lblTitCaracteristicas);
            this.Controls.Add(this.lblNombreCompletoPlanilla);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPlanillaAcercaDe";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Acerca de";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPlanillaAcercaDe_KeyDown);
            this.ResumeLayout(false);
        }
        #endregion

        /*------------------------------------------------------------------------------*/

        #region Eventos

        private void frmPlanillaAcercaDe_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Because KeyPreview is true, the form sees keys before its controls do, so Escape
                // closes it even while a text box has focus.
                switch (e.KeyCode)
                {
                    case Keys.Escape:
                        this.Close();
                        break;
                }
            }
            catch (System.Exception ex)
            {
                // Errors are shown through LibError instead of escaping the event handler.
                LibError.Show(ex);
            }
        }
        #endregion

        /*------------------------------------------------------------------------------*/

        #region Metodos Publicos

        public void InitLookAndFeel(string valPlanilla, string valNombreCompletoPlanilla, string valCaracteristicasLegales, string valPrefijoIdsPlanilla)
        {
            this.Text = "Acerca de " + valPlanilla;
            this.lblNombreCompletoPlanilla.Text = valNombreCompletoPlanilla;
            // Only an exact empty string takes this branch; the title and the model box then move
            // to (8,40) and (8,56).
            if (valCaracteristicasLegales == "")
            {
                lblTitCaracteristicas.Visible = false;
                txtCaracteristicasLegales.Visible = false;
                lblTitEspaciado.Location = new System.Drawing.Point(lblTitCaracteristicas.Location.X, lblTitCaracteristicas.Location.Y);
                txtModelosDePlanillas.Location = new System.Drawing.Point(txtCaracteristicasLegales.Location.X, txtCaracteristicasLegales.Location.Y);
            }
            else
            {
                // A newline becomes CRLF plus a tab and "*", so "A\nB" ends up as Bullet+"A",
                // CRLF, then "\t*  B".
                valCaracteristicasLegales = LibString.Replace(valCaracteristicasLegales, "\n", LibString.CRLF() + "\t*  ");
                this.txtCaracteristicasLegales.Text = LibText.Bullet() + valCaracteristicasLegales;
            }
            // The list is joined with CRLF+bullet, so only the first entry needs the bullet
            // prepended here.
            this.txtModelosDePlanillas.Text = LibText.Bullet() + LibPlanilla.ListOfIDFileNameWithPattern(valPrefijoIdsPlanilla, LibString.CRLF() + LibText.Bullet());
        }
        #endregion
    }
}
