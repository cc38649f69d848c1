/*
 * Runs a dialog that edits one record of general program settings through a navigator object and
 * saves it back. The caller must use InitLookAndFeelAndSetValues, which fills the combo boxes and
 * sets defaults in InitDefaultValues, then loads the navigator's values into the controls.
 * StoreRecord copies the controls back into the same navigator, saves the record, refreshes the
 * shared current-settings holder and closes the dialog. The fields NroDeLineasPtAnt and mLongAnt
 * hold each numeric box's value from when focus entered it, so the Validating handlers can reject
 * decreases and put the old value back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;

namespace Der
{
    public partial class frmParametrosGeneralesInput : LibFrmBaseInput
    {
        /// <summary>
        /// Navigator holding the settings record being edited; it is assigned in
        /// InitLookAndFeelAndSetValues, read by every load, save and table-name call, and released
        /// in Dispose.
        /// </summary>
        private clsParametrosGeneralesNav insParametrosGenerales;
        private Panel pnlDatosGenerales;
        private Label lneDatosGenerales;
        private System.ComponentModel.IContainer components;
        private TextBox txtArchivoImportcont;
        private CheckBox chkMostrarNegativoEntreParentesis;
        private CheckBox chkRedondearDecimalIpc;
        private ComboBox cmbFormaDeEscogerCompania;
        private Label lblArchivoImportCont;
        private Label lblNumeroDeLineasPapelesDeTrabajo;
        private Label lblAnchoColumnaMontos;
        private Label lblCargaEpj28EnBaseA;
        private CheckBox chkUsaPapelesDeTrabajo;
        private CheckBox chkEscogerUltimaCompaniaUsada;
        private CheckBox chkEscogerCompaniaAlEntrar;
        private Label lblFormaDeEscogerCompania;
        private TextBox txtNumeroDeLineasPapelesDeTrabajo;
        private Panel pnlDatosPlanilla;
        private Label lneDatosPlanilla;
        private ComboBox cmbBusquedaEnriqNetoAnterior2002EPN;
        private Label lblBusquedaEnriqNetoAnterior2002EPN;
        private CheckBox chkImprimirMensajeProrrateoIAE;
        private ComboBox cmbCasillaDeProrrateoIAE;
        private Label lblCasillaDeProrrateoIAE;
        private Label lblTipoDeTrasladoEPJ;
        private CheckBox chkMostrarNegativosDPJSeccionD;
        private CheckBox chkRedondearPromedioF3EnForma31;
        private CheckBox chkImprCampoSombreadoEnPlanillas;
        private ComboBox cmbTipoDeTrasladoEPJ;
        private ComboBox cmbBusquedaEnriqNetoAnterior2002;
        private Label lblBusquedaEnriqNetoAnterior2002;
        private CheckBox chkPausaAntesPlanillaDePago;
        private CheckBox chkRedondearImpuestoAPagar;
        private CheckBox chkCalcularDevalorizacionMonet;
        /// <summary>
        /// Baseline for the work-paper line count: taken from the navigator on load and again each
        /// time the text box gains focus; the Validating handler never lets the count fall below
        /// it.
        /// </summary>
        private int NroDeLineasPtAnt = 0;
        private Label lblCargaDeDpj26EnBaseA;
        private ComboBox cmbCargaDeDpj26EnBaseA;
        private Label lblNotaDeImpresion;
        private CheckBox chkImprimirBlancosEnCasillasDePagoConMonto0;
        private TextBox txtAnchoColumnaMontos;
        private ComboBox cmbCargaEpj28EnBaseA;

        /// <summary>
        /// Builds the controls and wires the field events, then fills the DPJ-26 and EPJ-28 model
        /// combos here rather than in InitDefaultValues. Any exception is shown to the user and not
        /// rethrown, so the form can still be created with some combos unfilled.
        /// </summary>
        public frmParametrosGeneralesInput()
            : base()
        {
            try
            {
                InitializeComponent();
                this.WriteFieldEvents();
                new clsEPlanillaDPJ26().FillComboBox(ref cmbCargaDeDpj26EnBaseA);
                new clsEPlanillaEPJ28().FillComboBox(ref cmbCargaEpj28EnBaseA); 
            }
            catch (Exception exc)
            {
                LibError.Show(exc);
            }
        }

        /// <summary>
        /// On disposing, drops the navigator reference and disposes the designer container before
        /// the base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                insParametrosGenerales = null;
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout with two bordered panels, one for general data and one for forms and
        /// returns. The column-width box, the print note label and the blank-zero-payment check
        /// start hidden. MaxLength 3 caps the line count at three digits, so at most 999. Enter,
        /// Validating and CheckedChanged handlers are hooked here.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlDatosGenerales = new System.Windows.Forms.Panel();
            this.lneDatosGenerales = new System.Windows.Forms.Label();
            this.txtArchivoImportcont = new System.Windows.Forms.TextBox();
            this.chkMostrarNegativoEntreParentesis = new System.Windows.Forms.CheckBox();
            this.chkRedondearDecimalIpc = new System.Windows.Forms.CheckBox();
            this.cmbFormaDeEscogerCompania = new System.Windows.Forms.ComboBox();
            this.lblArchivoImportCont = new System.Windows.Forms.Label();
            this.lblNumeroDeLineasPapelesDeTrabajo = new System.Windows.Forms.Label();
            this.chkUsaPapelesDeTrabajo = new System.Windows.Forms.CheckBox();
            this.chkEscogerUltimaCompaniaUsada = new System.Windows.Forms.CheckBox();
            this.chkEscogerCompaniaAlEntrar = new System.Windows.Forms.CheckBox();
            this.lblFormaDeEscogerCompania = new System.Windows.Forms.Label();
            this.txtNumeroDeLineasPapelesDeTrabajo = new System.Windows.Forms.TextBox();
            this.pnlDatosPlanilla = new System.Windows.Forms.Panel();
            this.cmbCargaEpj28EnBaseA = new System.Windows.Forms.ComboBox();
            this.txtAnchoColumnaMontos = new System.Windows.Forms.TextBox();
            this.lblCargaEpj28EnBaseA = new System.Windows.Forms.Label();
            this.lblNotaDeImpresion = new System.Windows.Forms.Label();
            this.lblAnchoColumnaMontos = new System.Windows.Forms.Label();
            this.chkImprimirBlancosEnCasillasDePagoConMonto0 = new System.Windows.Forms.CheckBox();
            this.cmbCargaDeDpj26EnBaseA = new System.Windows.Forms.ComboBox();
            this.lneDatosPlanilla = new System.Windows.Forms.Label();
            this.lblCargaDeDpj26EnBaseA = new System.Windows.Forms.Label();
            this.cmbBusquedaEnriqNetoAnterior2002EPN = new System.Windows.Forms.ComboBox();
            this.lblBusquedaEnriqNetoAnterior2002EPN = new System.Windows.Forms.Label();
            this.chkImprimirMensajeProrrateoIAE = new System.Windows.Forms.CheckBox();
            this.cmbCasillaDeProrrateoIAE = new System.Windows.Forms.ComboBox();
            this.lblCasillaDeProrrateoIAE = new System.Windows.Forms.Label();
            this.lblTipoDeTrasladoEPJ = new System.Windows.Forms.Label();
            this.chkMostrarNegativosDPJSeccionD = new System.Windows.Forms.CheckBox();
            this.chkRedondearPromedioF3EnForma31 = new System.Windows.Forms.CheckBox();
            this.chkImprCampoSombreadoEnPlanillas = new System.Windows.Forms.CheckBox();
            this.cmbTipoDeTrasladoEPJ = new System.Windows.Forms.ComboBox();
            this.cmbBusquedaEnriqNetoAnterior2002 = new System.Windows.Forms.ComboBox();
            this.lblBusquedaEnriqNetoAnterior2002 = new System.Windows.Forms.Label();
            this.chkPausaAntesPlanillaDePago = new System.Windows.Forms.CheckBox();
            this.chkRedondearImpuestoAPagar = new System.Windows.Forms.CheckBox();
            this.chkCalcularDevalorizacionMonet = new System.Windows.Forms.CheckBox();
            this.pnlDatosGenerales.SuspendLayout();
            this.pnlDatosPlanilla.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(422, 406);
            this.btnPrevious.TabIndex = 3;
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(534, 406);
            this.btnNext.TabIndex = 4;
            // 
            // btnStore
            // 
            this.btnStore.Location = new System.Drawing.Point(310, 406);
            this.btnStore.TabIndex = 2;
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(646, 406);
            this.btnExit.TabIndex = 5;
            // 
            // txtLastModified
            // 
            this.txtLastModified.Location = new System.Drawing.Point(10, 415);
            this.txtLastModified.TabIndex = 3;
            // 
            // lblLastModified
            // 
            this.lblLastModified.Location = new System.Drawing.Point(10, 399);
            this.lblLastModified.TabIndex = 2;
            // 
            // pnlDatosGenerales
            // 
            this.pnlDatosGenerales.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDatosGenerales.Controls.Add(this.lneDatosGenerales);
            this.pnlDatosGenerales.Controls.Add(this.txtArchivoImportcont);
            this.pnlDatosGenerales.Controls.Add(this.chkMostrarNegativoEntreParentesis);
            this.pnlDatosGenerales.Controls.Add(this.chkRedondearDecimalIpc);
            this.pnlDatosGenerales.Controls.Add(this.cmbFormaDeEscogerCompania);
            this.pnlDatosGenerales.Controls.Add(this.lblArchivoImportCont);
            this.pnlDatosGenerales.Controls.Add(this.lblNumeroDeLineasPapelesDeTrabajo);
            this.pnlDatosGenerales.Controls.Add(this.chkUsaPapelesDeTrabajo);
            this.pnlDatosGenerales.Controls.Add(this.chkEscogerUltimaCompaniaUsada);
            this.pnlDatosGenerales.Controls.Add(this.chkEscogerCompaniaAlEntrar);
            this.pnlDatosGenerales.Controls.Add(this.lblFormaDeEscogerCompania);
            this.pnlDatosGenerales.Controls.Add(this.txtNumeroDeLineasPapelesDeTrabajo);
            this.pnlDatosGenerales.Location = new System.Drawing.Point(11, 5);
            this.pnlDatosGenerales.Name = "pnlDatosGenerales";
            this.pnlDatosGenerales.Size = new System.Drawing.Size(724, 129);
            this.pnlDatosGenerales.TabIndex = 0;
            // 
            // lneDatosGenerales
            // 
            this.lneDatosGenerales.AutoSize = true;
            this.lneDatosGenerales.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lneDatosGenerales.ForeColor = System.Drawing.Color.Maroon;
            this.lneDatosGenerales.Location = new System.Drawing.Point(1, 7);
            this.lneDatosGenerales.Name = "lneDatosGenerales";
            this.lneDatosGenerales.Size = new System.Drawing.Size(101, 13);
            this.lneDatosGenerales.TabIndex = 84;
            this.lneDatosGenerales.Text = "Datos Generales";
            // 
            // txtArchivoImportcont
            // 
            this.txtArchivoImportcont.Location = new System.Drawing.Point(177, 104);
            this.txtArchivoImportcont.Name = "txtArchivoImportcont";
            this.txtArchivoImportcont.Size = new System.Drawing.Size(496, 20);
            this.txtArchivoImportcont.TabIndex = 7;
            // 
            // chkMostrarNegativoEntreParentesis
            // 
            this.chkMostrarNegativoEntreParentesis.BackColor = System.Drawing.Color.WhiteSmoke;
            this.chkMostrarNegativoEntreParentesis.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkMostrarNegativoEntreParentesis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkMostrarNegativoEntreParentesis.ForeColor = System.Drawing.Color.Navy;
            this.chkMostrarNegativoEntreParentesis.Location = new System.Drawing.Point(482, 56);
            this.chkMostrarNegativoEntreParentesis.Name = "chkMostrarNegativoEntreParentesis";
            this.chkMostrarNegativoEntreParentesis.Size = new System.Drawing.Size(205, 20);
            this.chkMostrarNegativoEntreParentesis.TabIndex = 3;
            this.chkMostrarNegativoEntreParentesis.Text = "Mostrar negativos entre paréntesis";
            this.chkMostrarNegativoEntreParentesis.UseVisualStyleBackColor = false;
            // 
            // chkRedondearDecimalIpc
            // 
            this.chkRedondearDecimalIpc.BackColor = System.Drawing.Color.WhiteSmoke;
            this.chkRedondearDecimalIpc.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkRedondearDecimalIpc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRedondearDecimalIpc.ForeColor = System.Drawing.Color.Navy;
            this.chkRedondearDecimalIpc.Location = new System.Drawing.Point(482, 78);
            this.chkRedondearDecimalIpc.Name = "chkRedondearDecimalIpc";
            this.chkRedondearDecimalIpc.Size = new System.Drawing.Size(205, 20);
            this.chkRedondearDecimalIpc.TabIndex = 6;
            this.chkRedondearDecimalIpc.Text = "Redondear Decimal I.P.C.";
            this.chkRedondearDecimalIpc.UseVisualStyleBackColor = false;
            // 
            // cmbFormaDeEscogerCompania
            // 
            this.cmbFormaDeEscogerCompania.ItemHeight = 13;
            this.cmbFormaDeEscogerCompania.Location = new System.Drawing.Point(177, 31);
            this.cmbFormaDeEscogerCompania.Name = "cmbFormaDeEscogerCompania";
            this.cmbFormaDeEscogerCompania.Size = new System.Drawing.Size(120, 21);
            this.cmbFormaDeEscogerCompania.TabIndex = 0;
            // 
            // lblArchivoImportCont
            // 
            this.lblArchivoImportCont.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblArchivoImportCont.ForeColor = System.Drawing.Color.Navy;
            this.lblArchivoImportCont.Location = new System.Drawing.Point(5, 104);
            this.lblArchivoImportCont.Name = "lblArchivoImportCont";
            this.lblArchivoImportCont.Size = new System.Drawing.Size(160, 16);
            this.lblArchivoImportCont.TabIndex = 82;
            this.lblArchivoImportCont.Text = "Ruta Archivo a Importar";
            // 
            // lblNumeroDeLineasPapelesDeTrabajo
            // 
            this.lblNumeroDeLineasPapelesDeTrabajo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumeroDeLineasPapelesDeTrabajo.ForeColor = System.Drawing.Color.Navy;
            this.lblNumeroDeLineasPapelesDeTrabajo.Location = new System.Drawing.Point(225, 82);
            this.lblNumeroDeLineasPapelesDeTrabajo.Name = "lblNumeroDeLineasPapelesDeTrabajo";
            this.lblNumeroDeLineasPapelesDeTrabajo.Size = new System.Drawing.Size(182, 16);
            this.lblNumeroDeLineasPapelesDeTrabajo.TabIndex = 83;
            this.lblNumeroDeLineasPapelesDeTrabajo.Text = "Nro. de Líneas Papeles de Trabajo";
            // 
            // chkUsaPapelesDeTrabajo
            // 
            this.chkUsaPapelesDeTrabajo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.chkUsaPapelesDeTrabajo.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkUsaPapelesDeTrabajo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkUsaPapelesDeTrabajo.ForeColor = System.Drawing.Color.Navy;
            this.chkUsaPapelesDeTrabajo.Location = new System.Drawing.Point(5, 80);
            this.chkUsaPapelesDeTrabajo.Name = "chkUsaPapelesDeTrabajo";
            this.chkUsaPapelesDeTrabajo.Size = new System.Drawing.Size(189, 20);
            this.chkUsaPapelesDeTrabajo.TabIndex = 4;
            this.chkUsaPapelesDeTrabajo.Text = "Usa Papeles de Trabajo";
            this.chkUsaPapelesDeTrabajo.UseVisualStyleBackColor = false;
            // 
            // chkEscogerUltimaCompaniaUsada
            // 
            this.chkEscogerUltimaCompaniaUsada.BackColor = System.Drawing.Color.WhiteSmoke;
            this.chkEscogerUltimaCompaniaUsada.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkEscogerUltimaCompaniaUsada.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEscogerUltimaCompaniaUsada.ForeColor = System.Drawing.Color.Navy;
            this.chkEscogerUltimaCompaniaUsada.Location = new System.Drawing.Point(225, 56);
            this.chkEscogerUltimaCompaniaUsada.Name = "chkEscogerUltimaCompaniaUsada";
            this.chkEscogerUltimaCompaniaUsada.Size = new System.Drawing.Size(217, 20);
            this.chkEscogerUltimaCompaniaUsada.TabIndex = 2;
            this.chkEscogerUltimaCompaniaUsada.Text = "Escoger Ultimo Contribuyente Usado";
            this.chkEscogerUltimaCompaniaUsada.UseVisualStyleBackColor = false;
            this.chkEscogerUltimaCompaniaUsada.CheckedChanged += new System.EventHandler(this.chkEscogerUltimaCompaniaUsada_CheckedChanged);
            // 
            // chkEscogerCompaniaAlEntrar
            // 
            this.chkEscogerCompaniaAlEntrar.BackColor = System.Drawing.Color.WhiteSmoke;
            this.chkEscogerCompaniaAlEntrar.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkEscogerCompaniaAlEntrar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEscogerCompaniaAlEntrar.ForeColor = System.Drawing.Color.Navy;
            this.chkEscogerCompaniaAlEntrar.Location = new System.Drawing.Point(5, 56);
            this.chkEscogerCompaniaAlEntrar.Name = "chkEscogerCompaniaAlEntrar";
            this.chkEscogerCompaniaAlEntrar.Size = new System.Drawing.Size(189, 20);
            this.chkEscogerCompaniaAlEntrar.TabIndex = 1;
            this.chkEscogerCompaniaAlEntrar.Text = "Escoger Contribuyente al Entrar";
            this.chkEscogerCompaniaAlEntrar.UseVisualStyleBackColor = false;
            this.chkEscogerCompaniaAlEntrar.CheckedChanged += new System.EventHandler(this.chkEscogerCompaniaAlEntrar_CheckedChanged);
            // 
            // lblFormaDeEscogerCompania
            // 
            this.lblFormaDeEscogerCompania.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblFormaDeEscogerCompania.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormaDeEscogerCompania.ForeColor = System.Drawing.Color.Navy;
            this.lblFormaDeEscogerCompania.Location = new System.Drawing.Point(5, 34);
            this.lblFormaDeEscogerCompania.Name = "lblFormaDeEscogerCompania";
            this.lblFormaDeEscogerCompania.Size = new System.Drawing.Size(176, 16);
            this.lblFormaDeEscogerCompania.TabIndex = 73;
            this.lblFormaDeEscogerCompania.Text = "Forma de Escoger Contribuyente";
            // 
            // txtNumeroDeLineasPapelesDeTrabajo
            // 
            this.txtNumeroDeLineasPapelesDeTrabajo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNumeroDeLineasPapelesDeTrabajo.Location = new System.Drawing.Point(413, 82);
            this.txtNumeroDeLineasPapelesDeTrabajo.MaxLength = 3;
            this.txtNumeroDeLineasPapelesDeTrabajo.Name = "txtNumeroDeLineasPapelesDeTrabajo";
            this.txtNumeroDeLineasPapelesDeTrabajo.Size = new System.Drawing.Size(32, 20);
            this.txtNumeroDeLineasPapelesDeTrabajo.TabIndex = 5;
            this.txtNumeroDeLineasPapelesDeTrabajo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNumeroDeLineasPapelesDeTrabajo.Enter += new System.EventHandler(this.txtNumeroDeLineasPapelesDeTrabajo_Enter);
            this.txtNumeroDeLineasPapelesDeTrabajo.Validating += new System.ComponentModel.CancelEventHandler(this.txtNumeroDeLineasPapelesDeTrabajo_Validating);
            // 
            // pnlDatosPlanilla
            // 
            this.pnlDatosPlanilla.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDatosPlanilla.Controls.Add(this.cmbCargaEpj28EnBaseA);
            this.pnlDatosPlanilla.Controls.Add(this.txtAnchoColumnaMontos);
            this.pnlDatosPlanilla.Controls.Add(this.lblCargaEpj28EnBaseA);
            this.pnlDatosPlanilla.Controls.Add(this.lblNotaDeImpresion);
            this.pnlDatosPlanilla.Controls.Add(this.lblAnchoColumnaMontos);
            this.pnlDatosPlanilla.Controls.Add(this.chkImprimirBlancosEnCasillasDePagoConMonto0);
            this.pnlDatosPlanilla.Controls.Add(this.cmbCargaDeDpj26EnBaseA);
            this.pnlDatosPlanilla.Controls.Add(this.lneDatosPlanilla);
            this.pnlDatosPlanilla.Controls.Add(this.lblCargaDeDpj26EnBaseA);
            this.pnlDatosPlanilla.Controls.Add(this.cmbBusquedaEnriqNetoAnterior2002EPN);
            this.pnlDatosPlanilla.Controls.Add(this.lblBusquedaEnriqNetoAnterior2002EPN);
            this.pnlDatosPlanilla.Controls.Add(this.chkImprimirMensajeProrrateoIAE);
            this.pnlDatosPlanilla.Controls.Add(this.cmbCasillaDeProrrateoIAE);
            this.pnlDatosPlanilla.Controls.Add(this.lblCasillaDeProrrateoIAE);
            this.pnlDatosPlanilla.Controls.Add(this.lblTipoDeTrasladoEPJ);
            this.pnlDatosPlanilla.Controls.Add(this.chkMostrarNegativosDPJSeccionD);
            this.pnlDatosPlanilla.Controls.Add(this.chkRedondearPromedioF3EnForma31);
            this.pnlDatosPlanilla.Controls.Add(this.chkImprCampoSombreadoEnPlanillas);
            this.pnlDatosPlanilla.Controls.Add(this.cmbTipoDeTrasladoEPJ);
            this.pnlDatosPlanilla.Controls.Add(this.cmbBusquedaEnriqNetoAnterior2002);
            this.pnlDatosPlanilla.Controls.Add(this.lblBusquedaEnriqNetoAnterior2002);
            this.pnlDatosPlanilla.Controls.Add(this.chkPausaAntesPlanillaDePago);
            this.pnlDatosPlanilla.Controls.Add(this.chkRedondearImpuestoAPagar);
            this.pnlDatosPlanilla.Controls.Add(this.chkCalcularDevalorizacionMonet);
            this.pnlDatosPlanilla.Location = new System.Drawing.Point(10, 140);
            this.pnlDatosPlanilla.Name = "pnlDatosPlanilla";
            this.pnlDatosPlanilla.Size = new System.Drawing.Size(724, 251);
            this.pnlDatosPlanilla.TabIndex = 1;
            // 
            // cmbCargaEpj28EnBaseA
            // 
            this.cmbCargaEpj28EnBaseA.Location = new System.Drawing.Point(219, 53);
            this.cmbCargaEpj28EnBaseA.Name = "cmbCargaEpj28EnBaseA";
            this.cmbCargaEpj28EnBaseA.Size = new System.Drawing.Size(160, 21);
            this.cmbCargaEpj28EnBaseA.TabIndex = 1;
            this.cmbCargaEpj28EnBaseA.Validating += new System.ComponentModel.CancelEventHandler(this.cmbCargaEpj28EnBaseA_Validating);
            // 
            // txtAnchoColumnaMontos
            // 
            this.txtAnchoColumnaMontos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAnchoColumnaMontos.Location = new System.Drawing.Point(640, 219);
            this.txtAnchoColumnaMontos.MaxLength = 10;
            this.txtAnchoColumnaMontos.Name = "txtAnchoColumnaMontos";
            this.txtAnchoColumnaMontos.Size = new System.Drawing.Size(28, 20);
            this.txtAnchoColumnaMontos.TabIndex = 14;
            this.txtAnchoColumnaMontos.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAnchoColumnaMontos.Visible = false;
            this.txtAnchoColumnaMontos.Enter += new System.EventHandler(this.txtAnchoColumnaMontos_Enter);
            this.txtAnchoColumnaMontos.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnchoColumnaMontos_Validating);
            // 
            // lblCargaEpj28EnBaseA
            // 
            this.lblCargaEpj28EnBaseA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCargaEpj28EnBaseA.ForeColor = System.Drawing.Color.Navy;
            this.lblCargaEpj28EnBaseA.Location = new System.Drawing.Point(5, 56);
            this.lblCargaEpj28EnBaseA.Name = "lblCargaEpj28EnBaseA";
            this.lblCargaEpj28EnBaseA.Size = new System.Drawing.Size(214, 16);
            this.lblCargaEpj28EnBaseA.TabIndex = 69;
            this.lblCargaEpj28EnBaseA.Text = "Insertar datos Epj28 en base al modelo";
            // 
            // lblNotaDeImpresion
            // 
            this.lblNotaDeImpresion.AutoSize = true;
            this.lblNotaDeImpresion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNotaDeImpresion.ForeColor = System.Drawing.Color.Maroon;
            this.lblNotaDeImpresion.Location = new System.Drawing.Point(1, 199);
            this.lblNotaDeImpresion.Name = "lblNotaDeImpresion";
            this.lblNotaDeImpresion.Size = new System.Drawing.Size(287, 13);
            this.lblNotaDeImpresion.TabIndex = 64;
            this.lblNotaDeImpresion.Text = "Aplicables sólo para las planillas Dpj-26 y Dpn-25";
            this.lblNotaDeImpresion.Visible = false;
            // 
            // lblAnchoColumnaMontos
            // 
            this.lblAnchoColumnaMontos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAnchoColumnaMontos.ForeColor = System.Drawing.Color.Navy;
            this.lblAnchoColumnaMontos.Location = new System.Drawing.Point(385, 223);
            this.lblAnchoColumnaMontos.Name = "lblAnchoColumnaMontos";
            this.lblAnchoColumnaMontos.Size = new System.Drawing.Size(249, 16);
            this.lblAnchoColumnaMontos.TabIndex = 14;
            this.lblAnchoColumnaMontos.Text = "Ancho columna montos para ingreso de datos";
            // 
            // chkImprimirBlancosEnCasillasDePagoConMonto0
            // 
            this.chkImprimirBlancosEnCasillasDePagoConMonto0.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkImprimirBlancosEnCasillasDePagoConMonto0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkImprimirBlancosEnCasillasDePagoConMonto0.ForeColor = System.Drawing.Color.Navy;
            this.chkImprimirBlancosEnCasillasDePagoConMonto0.Location = new System.Drawing.Point(5, 219);
            this.chkImprimirBlancosEnCasillasDePagoConMonto0.Name = "chkImprimirBlancosEnCasillasDePagoConMonto0";
            this.chkImprimirBlancosEnCasillasDePagoConMonto0.Size = new System.Drawing.Size(283, 20);
            this.chkImprimirBlancosEnCasillasDePagoConMonto0.TabIndex = 13;
            this.chkImprimirBlancosEnCasillasDePagoConMonto0.Text = "Imprimir blancos en casillas de pago con monto=  0";
            this.chkImprimirBlancosEnCasillasDePagoConMonto0.Visible = false;
            // 
            // cmbCargaDeDpj26EnBaseA
            // 
            this.cmbCargaDeDpj26EnBaseA.Location = new System.Drawing.Point(219, 30);
            this.cmbCargaDeDpj26EnBaseA.Name = "cmbCargaDeDpj26EnBaseA";
            this.cmbCargaDeDpj26EnBaseA.Size = new System.Drawing.Size(160, 21);
            this.cmbCargaDeDpj26EnBaseA.TabIndex = 0;
            this.cmbCargaDeDpj26EnBaseA.Validating += new System.ComponentModel.CancelEventHandler(this.cmbCargaDeDpj26EnBaseA_Validating);
            // 
            // lneDatosPlanilla
            // 
            this.lneDatosPlanilla.AutoSize = true;
            this.lneDatosPlanilla.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lneDatosPlanilla.ForeColor = System.Drawing.Color.Maroon;
            this.lneDatosPlanilla.Location = new System.Drawing.Point(1, 7);
            this.lneDatosPlanilla.Name = "lneDatosPlanilla";
            this.lneDatosPlanilla.Size = new System.Drawing.Size(173, 13);
            this.lneDatosPlanilla.TabIndex = 0;
            this.lneDatosPlanilla.Text = "Datos Planillas \\ Declaración";
            // 
            // lblCargaDeDpj26EnBaseA
            // 
            this.lblCargaDeDpj26EnBaseA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCargaDeDpj26EnBaseA.ForeColor = System.Drawing.Color.Navy;
            this.lblCargaDeDpj26EnBaseA.Location = new System.Drawing.Point(5, 34);
            this.lblCargaDeDpj26EnBaseA.Name = "lblCargaDeDpj26EnBaseA";
            this.lblCargaDeDpj26EnBaseA.Size = new System.Drawing.Size(214, 16);
            this.lblCargaDeDpj26EnBaseA.TabIndex = 63;
            this.lblCargaDeDpj26EnBaseA.Text = "Insertar datos Dpj26 según modelo";
            // 
            // cmbBusquedaEnriqNetoAnterior2002EPN
            // 
            this.cmbBusquedaEnriqNetoAnterior2002EPN.Location = new System.Drawing.Point(219, 100);
            this.cmbBusquedaEnriqNetoAnterior2002EPN.Name = "cmbBusquedaEnriqNetoAnterior2002EPN";
            this.cmbBusquedaEnriqNetoAnterior2002EPN.Size = new System.Drawing.Size(160, 21);
            this.cmbBusquedaEnriqNetoAnterior2002EPN.TabIndex = 3;
            // 
            // lblBusquedaEnriqNetoAnterior2002EPN
            // 
            this.lblBusquedaEnriqNetoAnterior2002EPN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBusquedaEnriqNetoAnterior2002EPN.ForeColor = System.Drawing.Color.Navy;
            this.lblBusquedaEnriqNetoAnterior2002EPN.Location = new System.Drawing.Point(5, 103);
            this.lblBusquedaEnriqNetoAnterior2002EPN.Name = "lblBusquedaEnriqNetoAnterior2002EPN";
            this.lblBusquedaEnriqNetoAnterior2002EPN.Size = new System.Drawing.Size(214, 16);
            this.lblBusquedaEnriqNetoAnterior2002EPN.TabIndex = 43;
            this.lblBusquedaEnriqNetoAnterior2002EPN.Text = "Casilla Traslado (Renta Mundial) --> EPN";
            // 
            // chkImprimirMensajeProrrateoIAE
            // 
            this.chkImprimirMensajeProrrateoIAE.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkImprimirMensajeProrrateoIAE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkImprimirMensajeProrrateoIAE.ForeColor = System.Drawing.Color.Navy;
            this.chkImprimirMensajeProrrateoIAE.Location = new System.Drawing.Point(6, 170);
            this.chkImprimirMensajeProrrateoIAE.Name = "chkImprimirMensajeProrrateoIAE";
            this.chkImprimirMensajeProrrateoIAE.Size = new System.Drawing.Size(283, 20);
            this.chkImprimirMensajeProrrateoIAE.TabIndex = 6;
            this.chkImprimirMensajeProrrateoIAE.Text = "Imprimir mensaje de Prorrateo en Forma 31";
            // 
            // cmbCasillaDeProrrateoIAE
            // 
            this.cmbCasillaDeProrrateoIAE.Location = new System.Drawing.Point(553, 53);
            this.cmbCasillaDeProrrateoIAE.Name = "cmbCasillaDeProrrateoIAE";
            this.cmbCasillaDeProrrateoIAE.Size = new System.Drawing.Size(160, 21);
            this.cmbCasillaDeProrrateoIAE.TabIndex = 8;
            // 
            // lblCasillaDeProrrateoIAE
            // 
            this.lblCasillaDeProrrateoIAE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCasillaDeProrrateoIAE.ForeColor = System.Drawing.Color.Navy;
            this.lblCasillaDeProrrateoIAE.Location = new System.Drawing.Point(385, 56);
            this.lblCasillaDeProrrateoIAE.Name = "lblCasillaDeProrrateoIAE";
            this.lblCasillaDeProrrateoIAE.Size = new System.Drawing.Size(170, 16);
            this.lblCasillaDeProrrateoIAE.TabIndex = 34;
            this.lblCasillaDeProrrateoIAE.Text = "Casilla de Prorrateo Forma 31";
            // 
            // lblTipoDeTrasladoEPJ
            // 
            this.lblTipoDeTrasladoEPJ.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipoDeTrasladoEPJ.ForeColor = System.Drawing.Color.Navy;
            this.lblTipoDeTrasladoEPJ.Location = new System.Drawing.Point(385, 34);
            this.lblTipoDeTrasladoEPJ.Name = "lblTipoDeTrasladoEPJ";
            this.lblTipoDeTrasladoEPJ.Size = new System.Drawing.Size(167, 16);
            this.lblTipoDeTrasladoEPJ.TabIndex = 30;
            this.lblTipoDeTrasladoEPJ.Text = "Traslado Definitiva --> Estimada";
            // 
            // chkMostrarNegativosDPJSeccionD
            // 
            this.chkMostrarNegativosDPJSeccionD.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkMostrarNegativosDPJSeccionD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkMostrarNegativosDPJSeccionD.ForeColor = System.Drawing.Color.Navy;
            this.chkMostrarNegativosDPJSeccionD.Location = new System.Drawing.Point(385, 124);
            this.chkMostrarNegativosDPJSeccionD.Name = "chkMostrarNegativosDPJSeccionD";
            this.chkMostrarNegativosDPJSeccionD.Size = new System.Drawing.Size(283, 20);
            this.chkMostrarNegativosDPJSeccionD.TabIndex = 11;
            this.chkMostrarNegativosDPJSeccionD.Text = "Imprimir negativos en  Sección D  Definitiva";
            // 
            // chkRedondearPromedioF3EnForma31
            // 
            this.chkRedondearPromedioF3EnForma31.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkRedondearPromedioF3EnForma31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRedondearPromedioF3EnForma31.ForeColor = System.Drawing.Color.Navy;
            this.chkRedondearPromedioF3EnForma31.Location = new System.Drawing.Point(385, 80);
            this.chkRedondearPromedioF3EnForma31.Name = "chkRedondearPromedioF3EnForma31";
            this.chkRedondearPromedioF3EnForma31.Size = new System.Drawing.Size(283, 20);
            this.chkRedondearPromedioF3EnForma31.TabIndex = 9;
            this.chkRedondearPromedioF3EnForma31.Text = "Redondear Porcentaje Sección F Forma 31";
            // 
            // chkImprCampoSombreadoEnPlanillas
            // 
            this.chkImprCampoSombreadoEnPlanillas.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkImprCampoSombreadoEnPlanillas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkImprCampoSombreadoEnPlanillas.ForeColor = System.Drawing.Color.Navy;
            this.chkImprCampoSombreadoEnPlanillas.Location = new System.Drawing.Point(385, 101);
            this.chkImprCampoSombreadoEnPlanillas.Name = "chkImprCampoSombreadoEnPlanillas";
            this.chkImprCampoSombreadoEnPlanillas.Size = new System.Drawing.Size(283, 20);
            this.chkImprCampoSombreadoEnPlanillas.TabIndex = 10;
            this.chkImprCampoSombreadoEnPlanillas.Text = "Imprimir Campos Sombreados en Planillas";
            // 
            // cmbTipoDeTrasladoEPJ
            // 
            this.cmbTipoDeTrasladoEPJ.Location = new System.Drawing.Point(554, 30);
            this.cmbTipoDeTrasladoEPJ.Name = "cmbTipoDeTrasladoEPJ";
            this.cmbTipoDeTrasladoEPJ.Size = new System.Drawing.Size(160, 21);
            this.cmbTipoDeTrasladoEPJ.TabIndex = 7;
            // 
            // cmbBusquedaEnriqNetoAnterior2002
            // 
            this.cmbBusquedaEnriqNetoAnterior2002.Location = new System.Drawing.Point(219, 76);
            this.cmbBusquedaEnriqNetoAnterior2002.Name = "cmbBusquedaEnriqNetoAnterior2002";
            this.cmbBusquedaEnriqNetoAnterior2002.Size = new System.Drawing.Size(160, 21);
            this.cmbBusquedaEnriqNetoAnterior2002.TabIndex = 2;
            // 
            // lblBusquedaEnriqNetoAnterior2002
            // 
            this.lblBusquedaEnriqNetoAnterior2002.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBusquedaEnriqNetoAnterior2002.ForeColor = System.Drawing.Color.Navy;
            this.lblBusquedaEnriqNetoAnterior2002.Location = new System.Drawing.Point(5, 79);
            this.lblBusquedaEnriqNetoAnterior2002.Name = "lblBusquedaEnriqNetoAnterior2002";
            this.lblBusquedaEnriqNetoAnterior2002.Size = new System.Drawing.Size(222, 16);
            this.lblBusquedaEnriqNetoAnterior2002.TabIndex = 32;
            this.lblBusquedaEnriqNetoAnterior2002.Text = "Casilla Traslado (Renta Mundial) --> EPJ";
            // 
            // chkPausaAntesPlanillaDePago
            // 
            this.chkPausaAntesPlanillaDePago.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkPausaAntesPlanillaDePago.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPausaAntesPlanillaDePago.ForeColor = System.Drawing.Color.Navy;
            this.chkPausaAntesPlanillaDePago.Location = new System.Drawing.Point(5, 124);
            this.chkPausaAntesPlanillaDePago.Name = "chkPausaAntesPlanillaDePago";
            this.chkPausaAntesPlanillaDePago.Size = new System.Drawing.Size(283, 20);
            this.chkPausaAntesPlanillaDePago.TabIndex = 4;
            this.chkPausaAntesPlanillaDePago.Text = "Pausa Antes Planilla de Pago";
            // 
            // chkRedondearImpuestoAPagar
            // 
            this.chkRedondearImpuestoAPagar.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkRedondearImpuestoAPagar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRedondearImpuestoAPagar.ForeColor = System.Drawing.Color.Navy;
            this.chkRedondearImpuestoAPagar.Location = new System.Drawing.Point(6, 147);
            this.chkRedondearImpuestoAPagar.Name = "chkRedondearImpuestoAPagar";
            this.chkRedondearImpuestoAPagar.Size = new System.Drawing.Size(283, 20);
            this.chkRedondearImpuestoAPagar.TabIndex = 5;
            this.chkRedondearImpuestoAPagar.Text = "Redondear Montos en Planilla";
            // 
            // chkCalcularDevalorizacionMonet
            // 
            this.chkCalcularDevalorizacionMonet.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkCalcularDevalorizacionMonet.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCalcularDevalorizacionMonet.ForeColor = System.Drawing.Color.Navy;
            this.chkCalcularDevalorizacionMonet.Location = new System.Drawing.Point(385, 147);
            this.chkCalcularDevalorizacionMonet.Name = "chkCalcularDevalorizacionMonet";
            this.chkCalcularDevalorizacionMonet.Size = new System.Drawing.Size(283, 20);
            this.chkCalcularDevalorizacionMonet.TabIndex = 12;
            this.chkCalcularDevalorizacionMonet.Text = "Calcular Devalorizacion Monetaria";
            // 
            // frmParametrosGeneralesInput
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(752, 442);
            this.Controls.Add(this.pnlDatosPlanilla);
            this.Controls.Add(this.pnlDatosGenerales);
            this.Name = "frmParametrosGeneralesInput";
            this.Controls.SetChildIndex(this.btnStore, 0);
            this.Controls.SetChildIndex(this.btnExit, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.txtLastModified, 0);
            this.Controls.SetChildIndex(this.lblLastModified, 0);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.pnlDatosGenerales, 0);
            this.Controls.SetChildIndex(this.pnlDatosPlanilla, 0);
            this.pnlDatosGenerales.ResumeLayout(false);
            this.pnlDatosGenerales.PerformLayout();
            this.pnlDatosPlanilla.ResumeLayout(false);
            this.pnlDatosPlanilla.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Table name comes from the navigator, so this depends on InitLookAndFeelAndSetValues
        /// having assigned it.
        /// </summary>
        protected override string TableName()
        {
            return insParametrosGenerales.GetTableName();
        }

        /// <summary>
        /// Entry point the caller must use before showing the form. It always returns true. The
        /// order matters: InitDefaultValues fills the combos and writes the default 30 lines, then
        /// SetFormValuesFromNavigator overwrites those defaults with the stored values. Calling
        /// them the other way round would leave defaults on screen.
        /// </summary>
        public bool InitLookAndFeelAndSetValues(eAccionSR valAccion, clsParametrosGeneralesNav valParametrosGenerales, Form refCallingForm)
        {
            bool result = true;

            mAction = valAccion;
            InitDefaultValues();

            mCallingForm = refCallingForm;

            // With no navigator supplied, a fresh one is created, so the form always has one to
            // read and write.
            if (valParametrosGenerales == null)
            {
                valParametrosGenerales = new clsParametrosGeneralesNav();
            }
            insParametrosGenerales = valParametrosGenerales;
            mActualRow = insParametrosGenerales.CurrentRowIndex(true);

            SetFormValuesFromNavigator();
            // The baseline is the stored value, not the text box text, so even the first
            // validation compares against what is saved.
            NroDeLineasPtAnt = insParametrosGenerales.NumeroDeLineasPapelesDeTrabajo;
            InitLookAndFeel();
            return result;
        }

        protected override void InitDefaultValues()
        {
            base.InitDefaultValues();
            // The title combines the system menu name for global values with the current action
            // name.
            this.Text = clsEMenusDelSistema.ToString(eMenusDelSistema.ValoresGlobales) + " - " + LibEAccionSR.ToString(mAction);
            new clsEFormaDeEscogerCompania().FillComboBox(ref cmbFormaDeEscogerCompania);
            new clsEBusquedaEnriqNetoAnterior2002().FillComboBox(ref cmbBusquedaEnriqNetoAnterior2002);
            new clsEBusquedaEnriqNetoAnterior2002EPN().FillComboBox(ref cmbBusquedaEnriqNetoAnterior2002EPN);
            new clsETipoDeTrasladoEstimada().FillComboBox(ref cmbTipoDeTrasladoEPJ);
            new clsECasillaDeProrrateoIAE().FillComboBox(ref cmbCasillaDeProrrateoIAE);
            // Only one settings record is edited, so record navigation is hidden;
            // PreviousOrNextRecord is empty to match.
            btnPrevious.Visible = false;
            btnNext.Visible = false;
            // This runs last here, so the cleared state includes the 30-line default from
            // DefaultValueNumericFields.
            this.ClrFormValues();
        }

        /// <summary>
        /// The column-width box and its label are hidden or shown by passing the negation of
        /// LibDefGen.ProgramIsInAdvancedWay as the hide flag to HideControl.
        /// </summary>
        protected override void InitLookAndFeel()
        {
            LibBaseApi.HideControl(txtAnchoColumnaMontos, !LibDefGen.ProgramIsInAdvancedWay);
            LibBaseApi.HideControl(lblAnchoColumnaMontos, !LibDefGen.ProgramIsInAdvancedWay);
        }

        /// <summary>
        /// Inverse of SetFormValuesFromNavigator. Each combo's display text is turned into its enum
        /// through the matching helper's ToInt and then cast. Numeric boxes go through
        /// LibConvert.ToInt. Hidden controls are copied too, so their loaded values go back
        /// unchanged.
        /// </summary>
        private void SetNavigatorValuesFromForm()
        {
            insParametrosGenerales.FormaDeEscogerCompania = (eFormaDeEscogerCompania)new clsEFormaDeEscogerCompania().ToInt(cmbFormaDeEscogerCompania.Text);
            insParametrosGenerales.EscogerCompaniaAlEntrar = chkEscogerCompaniaAlEntrar.Checked;
            insParametrosGenerales.EscogerUltimaCompaniaUsada = chkEscogerUltimaCompaniaUsada.Checked;
            insParametrosGenerales.RedondearDecimalIpc = chkRedondearDecimalIpc.Checked;
            insParametrosGenerales.UsaPapelesDeTrabajo = chkUsaPapelesDeTrabajo.Checked;
            insParametrosGenerales.MostrarNegativoEntreParentesis = chkMostrarNegativoEntreParentesis.Checked;
            insParametrosGenerales.CalcularDevalorizacionMonet = chkCalcularDevalorizacionMonet.Checked;
            insParametrosGenerales.RedondearImpuestoAPagar = chkRedondearImpuestoAPagar.Checked;
            insParametrosGenerales.PausaAntesPlanillaDePago = chkPausaAntesPlanillaDePago.Checked;
            insParametrosGenerales.BusquedaEnriqNetoAnterior2002 = (eBusquedaEnriqNetoAnterior2002)new clsEBusquedaEnriqNetoAnterior2002().ToInt(cmbBusquedaEnriqNetoAnterior2002.Text);
            insParametrosGenerales.BusquedaEnriqNetoAnterior2002EPN = (eBusquedaEnriqNetoAnterior2002EPN)new clsEBusquedaEnriqNetoAnterior2002EPN().ToInt(cmbBusquedaEnriqNetoAnterior2002EPN.Text);
            insParametrosGenerales.TipoDeTrasladoEPJ = (eTipoDeTrasladoEstimada)new clsETipoDeTrasladoEstimada().ToInt(cmbTipoDeTrasladoEPJ.Text);
            insParametrosGenerales.ImprCampoSombreadoEnPlanillas = chkImprCampoSombreadoEnPlanillas.Checked;
            insParametrosGenerales.RedondearPromedioF3EnForma31 = chkRedondearPromedioF3EnForma31.Checked;
            insParametrosGenerales.MostrarNegativosDPJSeccionD = chkMostrarNegativosDPJSeccionD.Checked;
            insParametrosGenerales.CasillaDeProrrateoIAE = (eCasillaDeProrrateoIAE)new clsECasillaDeProrrateoIAE().ToInt(cmbCasillaDeProrrateoIAE.Text);
            insParametrosGenerales.ImprimirMensajeProrrateoIAE = chkImprimirMensajeProrrateoIAE.Checked;
            insParametrosGenerales.NombreArchivoImportacionContabilidad = txtArchivoImportcont.Text;
            insParametrosGenerales.NumeroDeLineasPapelesDeTrabajo = LibConvert.ToInt(txtNumeroDeLineasPapelesDeTrabajo.Text);
            insParametrosGenerales.CargaDeDpj26EnBaseA = (ePlanillaDPJ26)new clsEPlanillaDPJ26().ToInt(cmbCargaDeDpj26EnBaseA.Text);
            insParametrosGenerales.ImprimirBlancosEnCasillasDePagoConMonto0 = chkImprimirBlancosEnCasillasDePagoConMonto0.Checked;
            insParametrosGenerales.AnchoColumnaMontos = LibConvert.ToInt(txtAnchoColumnaMontos.Text);
            insParametrosGenerales.CargaEpj28EnBaseA = (ePlanillaEPJ28)new clsEPlanillaEPJ28().ToInt(cmbCargaEpj28EnBaseA.Text);
        }

        /// <summary>
        /// Selects combo entries by the navigator's AsString text and sets checks and text boxes.
        /// The last-modified text is shown here but is never written back.
        /// </summary>
        private void SetFormValuesFromNavigator()
        {
            LibBaseApi.SelectElementInComboBox(cmbFormaDeEscogerCompania,insParametrosGenerales.FormaDeEscogerCompaniaAsString);
            chkEscogerCompaniaAlEntrar.Checked = insParametrosGenerales.EscogerCompaniaAlEntrar;
            chkEscogerUltimaCompaniaUsada.Checked = insParametrosGenerales.EscogerUltimaCompaniaUsada;
            chkRedondearDecimalIpc.Checked = insParametrosGenerales.RedondearDecimalIpc;
            chkUsaPapelesDeTrabajo.Checked = insParametrosGenerales.UsaPapelesDeTrabajo;
            chkMostrarNegativoEntreParentesis.Checked = insParametrosGenerales.MostrarNegativoEntreParentesis;
            chkCalcularDevalorizacionMonet.Checked = insParametrosGenerales.CalcularDevalorizacionMonet;
            chkRedondearImpuestoAPagar.Checked = insParametrosGenerales.RedondearImpuestoAPagar;
            chkPausaAntesPlanillaDePago.Checked = insParametrosGenerales.PausaAntesPlanillaDePago;
            LibBaseApi.SelectElementInComboBox(cmbBusquedaEnriqNetoAnterior2002,insParametrosGenerales.BusquedaEnriqNetoAnterior2002AsString);
            LibBaseApi.SelectElementInComboBox(cmbBusquedaEnriqNetoAnterior2002EPN,insParametrosGenerales.BusquedaEnriqNetoAnterior2002EPNAsString);
            LibBaseApi.SelectElementInComboBox(cmbTipoDeTrasladoEPJ,insParametrosGenerales.TipoDeTrasladoEPJAsString);
            chkImprCampoSombreadoEnPlanillas.Checked = insParametrosGenerales.ImprCampoSombreadoEnPlanillas;
            chkRedondearPromedioF3EnForma31.Checked = insParametrosGenerales.RedondearPromedioF3EnForma31;
            chkMostrarNegativosDPJSeccionD.Checked = insParametrosGenerales.MostrarNegativosDPJSeccionD;
            LibBaseApi.SelectElementInComboBox(cmbCasillaDeProrrateoIAE,insParametrosGenerales.CasillaDeProrrateoIAEAsString);
            chkImprimirMensajeProrrateoIAE.Checked = insParametrosGenerales.ImprimirMensajeProrrateoIAE;
            txtNumeroDeLineasPapelesDeTrabajo.Text = LibConvert.ToStr(insParametrosGenerales.NumeroDeLineasPapelesDeTrabajo);
            txtLastModified.Text = insParametrosGenerales.TextDateLastModifiedForInput();
            txtArchivoImportcont.Text = insParametrosGenerales.NombreArchivoImportacionContabilidad;
            LibBaseApi.SelectElementInComboBox(cmbCargaDeDpj26EnBaseA,insParametrosGenerales.CargaDeDpj26EnBaseAAsString);
            chkImprimirBlancosEnCasillasDePagoConMonto0.Checked = insParametrosGenerales.ImprimirBlancosEnCasillasDePagoConMonto0;
            txtAnchoColumnaMontos.Text = LibConvert.ToStr(insParametrosGenerales.AnchoColumnaMontos);
            LibBaseApi.SelectElementInComboBox(cmbCargaEpj28EnBaseA,insParametrosGenerales.CargaEpj28EnBaseAAsString);
        }

        /// <summary>
        /// Default shown after clearing: 30 work-paper lines.
        /// </summary>
        private void DefaultValueNumericFields()
        {
            txtNumeroDeLineasPapelesDeTrabajo.Text = "30";
        }

        protected override void ClrFormValues()
        {
            base.ClrFormValues();
            DefaultValueNumericFields();
        }

        /// <summary>
        /// Saves only for Modificar and EditarDatosGeneralesDelSistema. The record is always
        /// updated with the Modificar action, whichever of the two started it. On success the
        /// shared current-settings holder is refreshed from this navigator before the form closes.
        /// </summary>
        protected override bool StoreRecord(bool valStoreAndExit)
        {
            string xResult = "";
            bool result = false;
            switch (mAction)
            {
                case eAccionSR.Modificar:
                case eAccionSR.EditarDatosGeneralesDelSistema:
                    {
                        // The comparison must run before SetNavigatorValuesFromForm. After the
                        // copy, the navigator would already hold the new model and this alert
                        // would never appear.
                        if (LibBaseApi.SelectedElementInComboToStr(cmbCargaDeDpj26EnBaseA) != clsEPlanillaDPJ26.ToString(insParametrosGenerales.CargaDeDpj26EnBaseA))
                        {
                            LibMsg.Alert("Ha sido modificado el campo que controla la entrada de datos de la sección 'C' de la DPJ-26. Para que los cambios pertinentes tengan lugar, deberá proceder a modificar las planillas que desee se adecuen al nuevo formato.", "ADVERTENCIA");
                        }
                        SetNavigatorValuesFromForm();
                        result = insParametrosGenerales.UpdateRecord(eAccionSR.Modificar, ref xResult);
                        if (result)
                        {
                            // Pushes the saved values into clsParametrosGeneralesActual so the
                            // rest of the program sees them without reloading.
                            clsParametrosGeneralesActual.FillValues(insParametrosGenerales);
                            // The action is switched to Cerrar before Close, so the form is no
                            // longer in edit mode while it closes.
                            mAction = eAccionSR.Cerrar;
                            this.Close();
                        }
                        else
                        {
                            // When the update fails the form stays open and focus returns to the
                            // first field.
                            this.cmbFormaDeEscogerCompania.Focus();
                        }
                        break;
                    }
                // Only Modificar (the menu edits as EditarDatosGeneralesDelSistema) saves; any other action warns and returns false.
                default:
                    {
                        LibMsg.Warning("Falta Programarlo para esta acción");
                        break;
                    }
            }
            return result;
        }

        /// <summary>
        /// Left empty because there is one settings record and the navigation buttons are hidden.
        /// </summary>
        protected override void PreviousOrNextRecord(bool valPrevious)
        {
        }

        /// <summary>
        /// Makes the two company-choice checks mutually exclusive. Unchecking the other box fires
        /// its handler, but that handler acts only when its box is checked, so the two never loop.
        /// </summary>
        private void chkEscogerCompaniaAlEntrar_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkEscogerCompaniaAlEntrar.Checked)
                {
                    chkEscogerUltimaCompaniaUsada.Checked = false;
                }
            }
            catch (Exception exc)
            {
                LibError.Show(exc);
            }
        }

        /// <summary>
        /// Mirror of the handler above: checking "last used" clears "choose on entry", and
        /// unchecking does nothing.
        /// </summary>
        private void chkEscogerUltimaCompaniaUsada_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkEscogerUltimaCompaniaUsada.Checked)
                {
                    chkEscogerCompaniaAlEntrar.Checked = false;
                }
            }
            catch (Exception exc)
            {
                LibError.Show(exc);
            }
        }

        /// <summary>
        /// Zero restores the baseline, a value below the baseline raises an alert and restores it,
        /// and anything higher is kept. For example, with a baseline of 30: 0 becomes 30, 25 alerts
        /// and becomes 30, and 40 is kept. e.Cancel is never set, so focus always moves on.
        /// </summary>
        private void txtNumeroDeLineasPapelesDeTrabajo_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                if (LibConvert.ToInt(txtNumeroDeLineasPapelesDeTrabajo.Text) == 0)
                {
                    txtNumeroDeLineasPapelesDeTrabajo.Text = LibConvert.ToStr(NroDeLineasPtAnt);
                }
                else if (LibConvert.ToInt(txtNumeroDeLineasPapelesDeTrabajo.Text) < NroDeLineasPtAnt)
                {
                    LibMsg.Alert("No puede indicarse un número de líneas inferior al valor anterior ya que podría presentarse un error de 'Indice fuera de rango' durante la manipulación de los Papeles de Trabajo.Se restablecerá el valor previo.", "Advertencia");
                    txtNumeroDeLineasPapelesDeTrabajo.Text = LibConvert.ToStr(NroDeLineasPtAnt);
                }
            }
            catch (Exception exc)
            {
                LibError.Show(exc);
            }
        }

        /// <summary>
        /// Each time focus enters, the current text becomes the new baseline. After 40 is accepted,
        /// a later entry compares against 40.
        /// </summary>
        private void txtNumeroDeLineasPapelesDeTrabajo_Enter(object sender, EventArgs e)
        {
            NroDeLineasPtAnt = LibConvert.ToInt(txtNumeroDeLineasPapelesDeTrabajo.Text);
        }

        /// <summary>
        /// The typed text is checked by the library's combo validator before focus leaves.
        /// </summary>
        private void cmbCargaDeDpj26EnBaseA_Validating(object sender, CancelEventArgs e)
        {
            LibBaseApi.ValidateTextInCombo(cmbCargaDeDpj26EnBaseA);
        }

        private void cmbCargaEpj28EnBaseA_Validating(object sender, CancelEventArgs e)
        {
            LibBaseApi.ValidateTextInCombo(cmbCargaEpj28EnBaseA);
        }

        /// <summary>
        /// Baseline for the amount-column width. It starts at 0 and is set each time the width box
        /// gains focus.
        /// </summary>
        private int mLongAnt = 0;

        private void txtAnchoColumnaMontos_Enter(object sender, EventArgs e)
        {
            mLongAnt = LibConvert.ToInt(txtAnchoColumnaMontos.Text);
        }

        /// <summary>
        /// Asks for confirmation on every validation, even when the value is unchanged, and "No"
        /// restores the baseline. After "Yes", 0 restores, a value below the baseline alerts and
        /// restores, and a value above 16 alerts and restores. For example, with a baseline of 12:
        /// 10 reverts to 12, 20 reverts to 12, and 14 is kept.
        /// </summary>
        private void txtAnchoColumnaMontos_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                if (LibMsg.YesNoMsg("Una vez que el ancho de las columnas para el input de datos de la DPJ-26 y DPN-25 sea modificado no será posible volver a colocarlo en el valor por defecto. Adicionalmente sólo podrá emplear para la impresión las formas DPJ-00026 F-2006 y DPN-00025 F-2006 de Grafibond, S.A.. Está seguro que desea modificar el valor del campo ?", "ADVERTENCIA"))
                {
                    if (LibConvert.ToInt(txtAnchoColumnaMontos.Text) == 0)
                    {
                        txtAnchoColumnaMontos.Text = LibConvert.ToStr(mLongAnt);
                    }
                    else if (LibConvert.ToInt(txtAnchoColumnaMontos.Text) < mLongAnt)
                    {
                        LibMsg.Alert("No puede indicarse una longitud para las columnas de monto inferior al valor anterior ya que podrían presentarse errores de cálculos. Se restablecerá el valor previo.", "Advertencia");
                        txtAnchoColumnaMontos.Text = LibConvert.ToStr(mLongAnt);
                    }
                    else if (LibConvert.ToInt(txtAnchoColumnaMontos.Text) > 16)
                    {
                        LibMsg.Alert("La longitud máxima asignada a los campos monto es de 16 dígitos. Se restablecerá el valor previo.", "Advertencia");
                        txtAnchoColumnaMontos.Text = LibConvert.ToStr(mLongAnt);
                    }
                }
                else
                {
                    txtAnchoColumnaMontos.Text = LibConvert.ToStr(mLongAnt);
                }
            }
            catch (Exception exc)
            {
                LibError.Show(exc);
            }
        }
    }
}
