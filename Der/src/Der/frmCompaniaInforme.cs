/*
 * Windows Forms dialog where the user picks one of three company reports, sets that report's
 * inputs and sends it to a chosen printing device. Clicking a radio button calls
 * HideAllReportConfig, records the choice in mInformeEscogido, then shows only the panels that
 * report needs. The inherited store button, relabelled "Ejecutar", calls RunSelectedReport. That
 * method captures the device and export format, builds a SQL string from the navigator objects'
 * table and field names, and passes it with the combo selections to clsCompaniaRpt before
 * LibReport.SendReportToDevice. InitLookAndFeel must run before a report is executed, because it
 * fills the combos and creates the navigator objects the SQL builders use.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.CommonModules;
using LibCyretra.Reportes;
using LibCyretra.Navigator;

namespace Der
{
    /// <summary>
    /// Reuses the base form's store and exit buttons. Store runs the selected report instead of
    /// saving, and StoreRecord saves nothing.
    /// </summary>
    public class frmCompaniaInforme : LibFrmBaseForm 
    {
        #region Atributos
        /// <summary>
        /// Container for the three report radio buttons. Their Click handlers are attached in
        /// WriteFieldEvents, not in InitializeComponent.
        /// </summary>
        private Panel gbxInformes;
        private RadioButton rdbInformexMesDeCierre;
        private RadioButton rdbListaDeDeclaraciones;
        private RadioButton rdbInformeDeEstimadas;
        /// <summary>
        /// Shows the chosen report's title, or the selection prompt set by HideAllReportConfig.
        /// </summary>
        private Label lblTituloDelInforme;
        /// <summary>
        /// Month selector. It is shown for the closing-month and estimated reports, and its text is
        /// appended to their report names.
        /// </summary>
        private Panel pnlMesInforme;
        private Label lblMesInforme;
        private ComboBox cmbMesInforme;
        /// <summary>
        /// Sort-order selector. All three reports show it and feed it to
        /// SqlOrderBySegunSelectedItemInComboBox.
        /// </summary>
        private Panel pnlOrdenadoPor;
        private Label lblOrdenadoPor;
        private ComboBox cmbOrdenadoPor;
        /// <summary>
        /// Always visible. It holds the device combo and the export-format combo that appears
        /// beside it.
        /// </summary>
        private Panel pnlPrintingDevice;
        private ComboBox cmbPrintingDevice;
        private Label lblPrintingDevice;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Starts hidden and is shown only while the device is DiskDevice. RunSelectedReport still
        /// reads its value on every run, even when hidden.
        /// </summary>
        private ComboBox cmbDiskDeviceFileFormat;
        /// <summary>
        /// Currently selected report. HideAllReportConfig resets it to Ninguno, and both
        /// ConfigInputBySelectedReport and RunSelectedReport switch on it.
        /// </summary>
        private clsCompaniaRpt.eTipoInforme mInformeEscogido;
        /// <summary>
        /// Device and export format are overwritten from the combos at the start of each
        /// RunSelectedReport call and passed to SendReportToDevice.
        /// </summary>
        private ePrintingDevice mDondeImprimir;
        private eExportFileFormat mExportFileFormat;
        /// <summary>
        /// Sort choices for the report SQL. With default numbering Nombre=0, Rif=1 and Codigo=2,
        /// and LastEnum returns Codigo.
        /// </summary>
        internal enum eOrdenadoPor
        {
            Nombre,
            Rif,
            Codigo
        }
        private Label lblPlanilla;
        private ComboBox cmbPlanilla;
        /// <summary>
        /// Sits at the same location as pnlMesInforme (208,72). Only one of the two is made visible
        /// for any report.
        /// </summary>
        private Panel pnlPlanilla;
        /// <summary>
        /// Navigator objects created in InitLookAndFeel. The SQL builders read table and field
        /// names from them, so they must exist before any query is built.
        /// </summary>
        private clsCompaniaNav insCompania;
        private clsDPJ26Nav insDPJ26;
        private clsDPN25Nav insDPN25;
        private clsActivoEmpresarialNav insActivoEmpresarial;
        private clsEpj28Nav insEPJ28;
        private clsEpn29Nav insEPN29;
        private Label lblTipoDePersona;
        private ComboBox cmbTipoDePersona;
        /// <summary>
        /// Supplies table and field names for the RAR listing query in GeneraElSQLParaRar23.
        /// </summary>
        private clsRar23Nav insRar23;
        /// <summary>
        /// Display-text mapping for eOrdenadoPor. The inherited FillComboBox and ToInt from LibEnum
        /// are what the form calls on cmbOrdenadoPor.
        /// </summary>
        internal class clsEOrdenadoPor : LibEnum
        {
            public override string Name()
            {
                return "Ordenado Por";
            }

            /// <summary>
            /// Creates a throwaway instance so the static call can reach the instance ToString(int)
            /// override.
            /// </summary>
            public static string ToString(eOrdenadoPor OrdenadoPor)
            {
                return (new clsEOrdenadoPor()).ToString((int)OrdenadoPor);
            }

            /// <summary>
            /// Casts the integer back to eOrdenadoPor and returns its label. Values outside 0..2
            /// fall to the default branch and yield an empty string.
            /// </summary>
            public override string ToString(int enumValue)
            {
                eOrdenadoPor OrdenadoPor = (eOrdenadoPor)enumValue;

                switch (OrdenadoPor)
                {
                    case (eOrdenadoPor.Nombre):
                        {
                            return "Nombre";
                        }
                    case (eOrdenadoPor.Rif):
                        {
                            return "Nº de R.I.F.";
                        }
                    case (eOrdenadoPor.Codigo):
                        {
                            return "Código";
                        }
                    default:
                    {
                        return "";
                    }
                }
            }
            /// <summary>
            /// Highest defined value, Codigo, marking the end of the range the enum covers.
            /// </summary>
            public override int LastEnum()
            {
                return (int)eOrdenadoPor.Codigo;
            }
        }

        #endregion Atributos
        
        #region Constructor
        /// <summary>
        /// Builds the controls and wires the radio Click events. Any exception is shown through
        /// LibError rather than thrown to the caller. Combos are not filled here; InitLookAndFeel
        /// does that.
        /// </summary>
        public frmCompaniaInforme()
            : base()
        {
            try
            {
                InitializeComponent();
                WriteFieldEvents();
            }
            catch (System.Exception excpt)
            {
                LibCyretra.Base.LibError.Show(excpt);
            }
        }
        #endregion Constructor
        
        #region Destructor
        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion Destructor
        
        #region Métodos Heredados

        /// <summary>
        /// Designer layout. It moves the inherited buttons, hides the last-modified label and box,
        /// and wires cmbPrintingDevice's SelectedValueChanged. pnlMesInforme and pnlPlanilla share
        /// one position, so visibility decides which appears.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbxInformes = new System.Windows.Forms.Panel();
            this.rdbInformeDeEstimadas = new System.Windows.Forms.RadioButton();
            this.rdbListaDeDeclaraciones = new System.Windows.Forms.RadioButton();
            this.rdbInformexMesDeCierre = new System.Windows.Forms.RadioButton();
            this.lblTituloDelInforme = new System.Windows.Forms.Label();
            this.pnlMesInforme = new System.Windows.Forms.Panel();
            this.lblMesInforme = new System.Windows.Forms.Label();
            this.cmbMesInforme = new System.Windows.Forms.ComboBox();
            this.pnlPlanilla = new System.Windows.Forms.Panel();
            this.lblPlanilla = new System.Windows.Forms.Label();
            this.cmbPlanilla = new System.Windows.Forms.ComboBox();
            this.pnlOrdenadoPor = new System.Windows.Forms.Panel();
            this.cmbOrdenadoPor = new System.Windows.Forms.ComboBox();
            this.lblOrdenadoPor = new System.Windows.Forms.Label();
            this.pnlPrintingDevice = new System.Windows.Forms.Panel();
            this.cmbDiskDeviceFileFormat = new System.Windows.Forms.ComboBox();
            this.cmbPrintingDevice = new System.Windows.Forms.ComboBox();
            this.lblPrintingDevice = new System.Windows.Forms.Label();
            this.lblTipoDePersona = new System.Windows.Forms.Label();
            this.cmbTipoDePersona = new System.Windows.Forms.ComboBox();
            this.gbxInformes.SuspendLayout();
            this.pnlMesInforme.SuspendLayout();
            this.pnlPlanilla.SuspendLayout();
            this.pnlOrdenadoPor.SuspendLayout();
            this.pnlPrintingDevice.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnStore
            // 
            this.btnStore.Location = new System.Drawing.Point(256, 184);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(448, 184);
            // 
            // txtLastModified
            // 
            this.txtLastModified.Location = new System.Drawing.Point(16, 192);
            this.txtLastModified.Visible = false;
            // 
            // lblLastModified
            // 
            this.lblLastModified.Location = new System.Drawing.Point(16, 176);
            this.lblLastModified.Visible = false;
            // 
            // gbxInformes
            // 
            this.gbxInformes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gbxInformes.Controls.Add(this.rdbInformeDeEstimadas);
            this.gbxInformes.Controls.Add(this.rdbListaDeDeclaraciones);
            this.gbxInformes.Controls.Add(this.rdbInformexMesDeCierre);
            this.gbxInformes.Location = new System.Drawing.Point(8, 16);
            this.gbxInformes.Name = "gbxInformes";
            this.gbxInformes.Size = new System.Drawing.Size(176, 96);
            this.gbxInformes.TabIndex = 80;
            // 
            // rdbInformeDeEstimadas
            // 
            this.rdbInformeDeEstimadas.ForeColor = System.Drawing.Color.Navy;
            this.rdbInformeDeEstimadas.Location = new System.Drawing.Point(16, 64);
            this.rdbInformeDeEstimadas.Name = "rdbInformeDeEstimadas";
            this.rdbInformeDeEstimadas.Size = new System.Drawing.Size(152, 16);
            this.rdbInformeDeEstimadas.TabIndex = 2;
            this.rdbInformeDeEstimadas.Text = "Informe de Estimadas";
            // 
            // rdbListaDeDeclaraciones
            // 
            this.rdbListaDeDeclaraciones.ForeColor = System.Drawing.Color.Navy;
            this.rdbListaDeDeclaraciones.Location = new System.Drawing.Point(16, 40);
            this.rdbListaDeDeclaraciones.Name = "rdbListaDeDeclaraciones";
            this.rdbListaDeDeclaraciones.Size = new System.Drawing.Size(152, 16);
            this.rdbListaDeDeclaraciones.TabIndex = 1;
            this.rdbListaDeDeclaraciones.Text = "Lista de Declaraciones";
            // 
            // rdbInformexMesDeCierre
            // 
            this.rdbInformexMesDeCierre.ForeColor = System.Drawing.Color.Navy;
            this.rdbInformexMesDeCierre.Location = new System.Drawing.Point(16, 16);
            this.rdbInformexMesDeCierre.Name = "rdbInformexMesDeCierre";
            this.rdbInformexMesDeCierre.Size = new System.Drawing.Size(152, 16);
            this.rdbInformexMesDeCierre.TabIndex = 0;
            this.rdbInformexMesDeCierre.Text = "Informe x Mes de Cierre";
            // 
            // lblTituloDelInforme
            // 
            this.lblTituloDelInforme.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloDelInforme.ForeColor = System.Drawing.Color.Sienna;
            this.lblTituloDelInforme.Location = new System.Drawing.Point(208, 24);
            this.lblTituloDelInforme.Name = "lblTituloDelInforme";
            this.lblTituloDelInforme.Size = new System.Drawing.Size(344, 16);
            this.lblTituloDelInforme.TabIndex = 81;
            this.lblTituloDelInforme.Text = "lblTituloDelInforme";
            // 
            // pnlMesInforme
            // 
            this.pnlMesInforme.Controls.Add(this.lblMesInforme);
            this.pnlMesInforme.Controls.Add(this.cmbMesInforme);
            this.pnlMesInforme.Location = new System.Drawing.Point(208, 72);
            this.pnlMesInforme.Name = "pnlMesInforme";
            this.pnlMesInforme.Size = new System.Drawing.Size(248, 24);
            this.pnlMesInforme.TabIndex = 82;
            // 
            // lblMesInforme
            // 
            this.lblMesInforme.ForeColor = System.Drawing.Color.Navy;
            this.lblMesInforme.Location = new System.Drawing.Point(8, 5);
            this.lblMesInforme.Name = "lblMesInforme";
            this.lblMesInforme.Size = new System.Drawing.Size(96, 16);
            this.lblMesInforme.TabIndex = 0;
            this.lblMesInforme.Text = "Mes Informe";
            // 
            // cmbMesInforme
            // 
            this.cmbMesInforme.Location = new System.Drawing.Point(112, 3);
            this.cmbMesInforme.Name = "cmbMesInforme";
            this.cmbMesInforme.Size = new System.Drawing.Size(128, 21);
            this.cmbMesInforme.TabIndex = 1;
            this.cmbMesInforme.Text = "cmbMesInforme";
            // 
            // pnlPlanilla
            // 
            this.pnlPlanilla.Controls.Add(this.lblPlanilla);
            this.pnlPlanilla.Controls.Add(this.cmbPlanilla);
            this.pnlPlanilla.Location = new System.Drawing.Point(208, 72);
            this.pnlPlanilla.Name = "pnlPlanilla";
            this.pnlPlanilla.Size = new System.Drawing.Size(312, 24);
            this.pnlPlanilla.TabIndex = 87;
            // 
            // lblPlanilla
            // 
            this.lblPlanilla.ForeColor = System.Drawing.Color.Navy;
            this.lblPlanilla.Location = new System.Drawing.Point(8, 5);
            this.lblPlanilla.Name = "lblPlanilla";
            this.lblPlanilla.Size = new System.Drawing.Size(96, 16);
            this.lblPlanilla.TabIndex = 85;
            this.lblPlanilla.Text = "Planilla";
            // 
            // cmbPlanilla
            // 
            this.cmbPlanilla.Location = new System.Drawing.Point(112, 1);
            this.cmbPlanilla.Name = "cmbPlanilla";
            this.cmbPlanilla.Size = new System.Drawing.Size(168, 21);
            this.cmbPlanilla.TabIndex = 86;
            this.cmbPlanilla.Text = "cmbPlanilla";
            // 
            // pnlOrdenadoPor
            // 
            this.pnlOrdenadoPor.Controls.Add(this.cmbOrdenadoPor);
            this.pnlOrdenadoPor.Controls.Add(this.lblOrdenadoPor);
            this.pnlOrdenadoPor.Location = new System.Drawing.Point(208, 96);
            this.pnlOrdenadoPor.Name = "pnlOrdenadoPor";
            this.pnlOrdenadoPor.Size = new System.Drawing.Size(248, 24);
            this.pnlOrdenadoPor.TabIndex = 83;
            // 
            // cmbOrdenadoPor
            // 
            this.cmbOrdenadoPor.Location = new System.Drawing.Point(112, 2);
            this.cmbOrdenadoPor.Name = "cmbOrdenadoPor";
            this.cmbOrdenadoPor.Size = new System.Drawing.Size(128, 21);
            this.cmbOrdenadoPor.TabIndex = 2;
            this.cmbOrdenadoPor.Text = "cmbOrdenadoPor";
            // 
            // lblOrdenadoPor
            // 
            this.lblOrdenadoPor.ForeColor = System.Drawing.Color.Navy;
            this.lblOrdenadoPor.Location = new System.Drawing.Point(8, 4);
            this.lblOrdenadoPor.Name = "lblOrdenadoPor";
            this.lblOrdenadoPor.Size = new System.Drawing.Size(96, 16);
            this.lblOrdenadoPor.TabIndex = 1;
            this.lblOrdenadoPor.Text = "Ordenado Por";
            // 
            // pnlPrintingDevice
            // 
            this.pnlPrintingDevice.Controls.Add(this.cmbDiskDeviceFileFormat);
            this.pnlPrintingDevice.Controls.Add(this.cmbPrintingDevice);
            this.pnlPrintingDevice.Controls.Add(this.lblPrintingDevice);
            this.pnlPrintingDevice.Location = new System.Drawing.Point(208, 48);
            this.pnlPrintingDevice.Name = "pnlPrintingDevice";
            this.pnlPrintingDevice.Size = new System.Drawing.Size(384, 24);
            this.pnlPrintingDevice.TabIndex = 84;
            // 
            // cmbDiskDeviceFileFormat
            // 
            this.cmbDiskDeviceFileFormat.Location = new System.Drawing.Point(232, 2);
            this.cmbDiskDeviceFileFormat.Name = "cmbDiskDeviceFileFormat";
            this.cmbDiskDeviceFileFormat.Size = new System.Drawing.Size(144, 21);
            this.cmbDiskDeviceFileFormat.TabIndex = 5;
            this.cmbDiskDeviceFileFormat.Text = "cmbDiskDeviceFileFormat";
            this.cmbDiskDeviceFileFormat.Visible = false;
            // 
            // cmbPrintingDevice
            // 
            this.cmbPrintingDevice.Location = new System.Drawing.Point(88, 2);
            this.cmbPrintingDevice.Name = "cmbPrintingDevice";
            this.cmbPrintingDevice.Size = new System.Drawing.Size(128, 21);
            this.cmbPrintingDevice.TabIndex = 4;
            this.cmbPrintingDevice.Text = "cmbPrintingDevice";
            this.cmbPrintingDevice.SelectedValueChanged += new System.EventHandler(this.cmbPrintingDevice_SelectedValueChanged);
            // 
            // lblPrintingDevice
            // 
            this.lblPrintingDevice.ForeColor = System.Drawing.Color.Navy;
            this.lblPrintingDevice.Location = new System.Drawing.Point(8, 4);
            this.lblPrintingDevice.Name = "lblPrintingDevice";
            this.lblPrintingDevice.Size = new System.Drawing.Size(96, 16);
            this.lblPrintingDevice.TabIndex = 3;
            this.lblPrintingDevice.Text = "Dispositivo";
            // 
            // lblTipoDePersona
            // 
            this.lblTipoDePersona.ForeColor = System.Drawing.Color.Navy;
            this.lblTipoDePersona.Location = new System.Drawing.Point(216, 128);
            this.lblTipoDePersona.Name = "lblTipoDePersona";
            this.lblTipoDePersona.Size = new System.Drawing.Size(88, 16);
            this.lblTipoDePersona.TabIndex = 88;
            this.lblTipoDePersona.Text = "Tipo de Persona";
            // 
            // cmbTipoDePersona
            // 
            this.cmbTipoDePersona.Location = new System.Drawing.Point(320, 126);
            this.cmbTipoDePersona.Name = "cmbTipoDePersona";
            this.cmbTipoDePersona.Size = new System.Drawing.Size(128, 21);
            this.cmbTipoDePersona.TabIndex = 89;
            this.cmbTipoDePersona.Text = "cmbTipoDePersona";
            // 
            // frmCompaniaInforme
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(600, 221);
            this.Controls.Add(this.cmbTipoDePersona);
            this.Controls.Add(this.lblTipoDePersona);
            this.Controls.Add(this.pnlPrintingDevice);
            this.Controls.Add(this.pnlOrdenadoPor);
            this.Controls.Add(this.lblTituloDelInforme);
            this.Controls.Add(this.gbxInformes);
            this.Controls.Add(this.pnlPlanilla);
            this.Controls.Add(this.pnlMesInforme);
            this.Name = "frmCompaniaInforme";
            this.Text = "frmCompaniaInformes";
            this.Controls.SetChildIndex(this.pnlMesInforme, 0);
            this.Controls.SetChildIndex(this.pnlPlanilla, 0);
            this.Controls.SetChildIndex(this.gbxInformes, 0);
            this.Controls.SetChildIndex(this.lblTituloDelInforme, 0);
            this.Controls.SetChildIndex(this.pnlOrdenadoPor, 0);
            this.Controls.SetChildIndex(this.pnlPrintingDevice, 0);
            this.Controls.SetChildIndex(this.lblTipoDePersona, 0);
            this.Controls.SetChildIndex(this.cmbTipoDePersona, 0);
            this.Controls.SetChildIndex(this.btnStore, 0);
            this.Controls.SetChildIndex(this.btnExit, 0);
            this.Controls.SetChildIndex(this.lblLastModified, 0);
            this.Controls.SetChildIndex(this.txtLastModified, 0);
            this.gbxInformes.ResumeLayout(false);
            this.pnlMesInforme.ResumeLayout(false);
            this.pnlPlanilla.ResumeLayout(false);
            this.pnlOrdenadoPor.ResumeLayout(false);
            this.pnlPrintingDevice.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// Returns success without storing anything, since the store button here runs reports.
        /// </summary>
        protected override bool StoreRecord(bool valStoreAndExit)
        {
            return true;
        }

        /// <summary>
        /// Runs whichever report is selected. Failures from SQL building or report output are
        /// caught and shown through LibError.
        /// </summary>
        protected override void btnStore_Click(object sender, System.EventArgs e)
        {
            try
            {
                RunSelectedReport();
            }
            catch (System.Exception excpt)
            {
                LibCyretra.Base.LibError.Show(excpt);
            }
        }

        /// <summary>
        /// Closes the form, with any exception shown through LibError.
        /// </summary>
        protected override void btnExit_Click(object sender, System.EventArgs e)
        {
            try
            {
                Close();
            }
            catch (System.Exception excpt)
            {
                LibCyretra.Base.LibError.Show(excpt);
            }
        }

        #endregion Métodos Heredados
        
        #region Manejo de Eventos

        /// <summary>
        /// Attaches one Click handler per radio button. The constructor calls it once; a second
        /// call would attach duplicate handlers, and each click would then run twice.
        /// </summary>
        protected void WriteFieldEvents()
        {
            rdbInformexMesDeCierre.Click += new EventHandler(rdbInformexMesDeCierre_Click);
            rdbInformeDeEstimadas.Click += new EventHandler(rdbInformeDeEstimadas_Click);
            rdbListaDeDeclaraciones.Click += new EventHandler(rdbListaDeDeclaraciones_Click);
        }

        #endregion Manejo de Eventos

        #region Métodos Generados
        /// <summary>
        /// Fills every selector, resets the input panels and creates the navigator objects. Those
        /// objects are dereferenced by every SQL builder, so a report run before this method would
        /// fail with a null reference, shown by btnStore_Click.
        /// </summary>
        public void InitLookAndFeel()
        {
            (new LibEPrintingDevice()).FillComboBox(ref cmbPrintingDevice);
            (new LibEExportFileFormat()).FillComboBox(ref cmbDiskDeviceFileFormat);
            (new LibEMes()).FillComboBox(ref cmbMesInforme);
            (new clsEOrdenadoPor()).FillComboBox(ref cmbOrdenadoPor);
            (new clsEPlanillaDeclaracion()).FillComboBox(ref cmbPlanilla);
            (new clsETipoDePersonaFiscal()).FillComboBoxForReport(cmbTipoDePersona,true);
            // Clears any selection, so no input panel shows and nothing runs until a radio button
            // is clicked.
            HideAllReportConfig();
            insCompania = new clsCompaniaNav();
            insDPJ26 = new clsDPJ26Nav();
            insDPN25 = new clsDPN25Nav();
            insEPJ28 = new clsEpj28Nav();
            insEPN29 = new clsEpn29Nav();
            insActivoEmpresarial = new clsActivoEmpresarialNav();
            insRar23 = new clsRar23Nav();
            btnStore.Text = "Ejecutar";
            this.Text = "Informes de " + clsEMenusDelSistema.ToString(eMenusDelSistema.Contribuyente);
        }

        /// <summary>
        /// Each radio handler follows the same order. HideAllReportConfig first sets
        /// mInformeEscogido to Ninguno, so the new choice must be assigned after it.
        /// ConfigInputBySelectedReport then reads that choice to show the right panels.
        /// </summary>
        private void rdbInformexMesDeCierre_Click(object sender, EventArgs e)
        {
            try
            {
                HideAllReportConfig();
                mInformeEscogido = clsCompaniaRpt.eTipoInforme.InformexMesDeCierre;
                ConfigInputBySelectedReport();
            }
            catch (System.Exception excpt)
            {
                LibCyretra.Base.LibError.Show(excpt);
            }

        }

        /// <summary>
        /// Same reset, assign and configure sequence, selecting the estimated report.
        /// </summary>
        private void rdbInformeDeEstimadas_Click(object sender, EventArgs e)
        {
            try
            {
                HideAllReportConfig();
                mInformeEscogido = clsCompaniaRpt.eTipoInforme.InformeDeEstimadas;
                ConfigInputBySelectedReport();
            }
            catch (System.Exception excpt)
            {
                LibCyretra.Base.LibError.Show(excpt);
            }

        } 

        /// <summary>
        /// Same sequence, selecting the declarations list, which shows the planilla selector
        /// instead of the month.
        /// </summary>
        private void rdbListaDeDeclaraciones_Click(object sender, EventArgs e)
        {
            try
            {
                HideAllReportConfig();
                mInformeEscogido = clsCompaniaRpt.eTipoInforme.ListaDeDeclaraciones;
                ConfigInputBySelectedReport();
            }
            catch (System.Exception excpt)
            {
                LibCyretra.Base.LibError.Show(excpt);
            }
        }

        /// <summary>
        /// Puts the form back to the no-report state: choice Ninguno, prompt title, and every
        /// optional input hidden. The device panel stays visible.
        /// </summary>
        private void HideAllReportConfig()
        {
            mInformeEscogido = clsCompaniaRpt.eTipoInforme.Ninguno;
            lblTituloDelInforme.Text = "Seleccione un Informe de la Lista";
            pnlMesInforme.Visible=false;
            pnlOrdenadoPor.Visible = false;
            pnlPlanilla.Visible = false;
            lblTipoDePersona.HideControl(true);
            cmbTipoDePersona.HideControl(true);
        }
        
        /// <summary>
        /// Shows the inputs for the current choice. Ninguno or any other value matches no case,
        /// leaving everything hidden.
        /// </summary>
        private void ConfigInputBySelectedReport()
        {
            switch (mInformeEscogido)
            {
                case (clsCompaniaRpt.eTipoInforme.InformexMesDeCierre):
                    {
                        ConfigInputInformeXMesDeCierre();
                        break;
                    }
                case (clsCompaniaRpt.eTipoInforme.InformeDeEstimadas):
                    {
                        ConfigInputInformeDeEstimadas();
                        break;
                    }
                case (clsCompaniaRpt.eTipoInforme.ListaDeDeclaraciones):
                    {
                        ConfigInputListaDeDeclaraciones();
                        break;
                    }
            }
        }

        /// <summary>
        /// Reads the device and export format into fields that the Run methods pass to
        /// SendReportToDevice. If no report is chosen, the switch matches nothing and no report is
        /// produced.
        /// </summary>
        private void RunSelectedReport()
        {
            mDondeImprimir = (ePrintingDevice)(new LibEPrintingDevice()).ToInt(cmbPrintingDevice.SelectedElementInComboToStr());
            mExportFileFormat = (eExportFileFormat)(new LibEExportFileFormat()).ToInt(cmbDiskDeviceFileFormat.SelectedElementInComboToStr());
            switch (mInformeEscogido)
            {
                case (clsCompaniaRpt.eTipoInforme.InformexMesDeCierre):
                    {
                        RunInformeXMesDeCierre();
                        break;
                    }
                case (clsCompaniaRpt.eTipoInforme.InformeDeEstimadas):
                        {
                            RunInformeDeEstimadas();
                            break;
                        }
                case (clsCompaniaRpt.eTipoInforme.ListaDeDeclaraciones):
                    {
                        RunListaDeDeclaraciones();
                        break;
                    }
            }
        }


        /// <summary>
        /// Needs month, sort order and person type, all of which SqlInformexMesDeCierre reads.
        /// </summary>
        private void ConfigInputInformeXMesDeCierre()
        {
            lblTituloDelInforme.Text = "Informe por Mes de Cierre";
            pnlMesInforme.Visible = true;
            pnlOrdenadoPor.Visible = true;
            lblTipoDePersona.HideControl(false);
            cmbTipoDePersona.HideControl(false);
        }

        /// <summary>
        /// Same inputs as the closing-month report. SqlInformeDeEstimadas shifts the chosen month
        /// by six before filtering.
        /// </summary>
        private void ConfigInputInformeDeEstimadas()
        {
            lblTituloDelInforme.Text = "Informe de Estimadas";
            pnlMesInforme.Visible = true;
            pnlOrdenadoPor.Visible = true;
            lblTipoDePersona.HideControl(false);
            cmbTipoDePersona.HideControl(false);
        }


        /// <summary>
        /// Uses the planilla selector in place of the month. The person-type selector is hidden
        /// because SqlListadoDeDeclaracionesDefinitivas ignores it.
        /// </summary>
        private void ConfigInputListaDeDeclaraciones()
        {
            lblTituloDelInforme.Text = "Lista de Declaraciones";
            pnlPlanilla.Visible = true;
            pnlOrdenadoPor.Visible = true;
            lblTipoDePersona.HideControl(true);
            cmbTipoDePersona.HideControl(true);
        }


        /// <summary>
        /// Builds a fresh report object and passes it, with the query, sort text and month text, to
        /// clsCompaniaRpt. Output is sent only when ConfiguraInformeXMesDeCierre returns true. The
        /// output name is the report's name with the month text appended.
        /// </summary>
        private void RunInformeXMesDeCierre()
        {
            DataDynamics.ActiveReports.ActiveReport3 rpt;
            clsCompaniaRpt insCompaniaRpt = new clsCompaniaRpt();
            rpt = new DataDynamics.ActiveReports.ActiveReport3();

            if (insCompaniaRpt.ConfiguraInformeXMesDeCierre(rpt, SqlInformexMesDeCierre(), cmbOrdenadoPor.SelectedElementInComboToStr(), cmbMesInforme.SelectedElementInComboToStr()))
            {
                LibReport.SendReportToDevice(rpt, 1, mDondeImprimir, (insCompaniaRpt.ReportName((int)mInformeEscogido) + cmbMesInforme.SelectedElementInComboToStr()), true, mExportFileFormat, "", false);
            }
            insCompaniaRpt = null;
            rpt = null;
        }

        /// <summary>
        /// Same flow as the closing-month report, using the estimated-report query and
        /// configuration. The output is named by the month text.
        /// </summary>
        private void RunInformeDeEstimadas()
        {
            DataDynamics.ActiveReports.ActiveReport3 rpt;
            clsCompaniaRpt insCompaniaRpt = new clsCompaniaRpt();
            rpt = new DataDynamics.ActiveReports.ActiveReport3();

            if (insCompaniaRpt.ConfiguraInformeDeEstimadas(rpt, SqlInformeDeEstimadas(), cmbOrdenadoPor.SelectedElementInComboToStr(), cmbMesInforme.SelectedElementInComboToStr()))
            {
                LibReport.SendReportToDevice(rpt, 1, mDondeImprimir, (insCompaniaRpt.ReportName((int)mInformeEscogido) + cmbMesInforme.SelectedElementInComboToStr()), true, mExportFileFormat, "", false);
            }
            insCompaniaRpt = null;
            rpt = null;
        }

        /// <summary>
        /// Same flow, but the query depends on the planilla choice and the planilla text is
        /// appended to the output name. An empty query from an unknown planilla is still passed to
        /// the configuration call.
        /// </summary>
        private void RunListaDeDeclaraciones()
        {
            DataDynamics.ActiveReports.ActiveReport3 rpt;
            clsCompaniaRpt insCompaniaRpt = new clsCompaniaRpt();
            rpt = new DataDynamics.ActiveReports.ActiveReport3();

            if (insCompaniaRpt.ConfiguraInformeListadoDeDeclaracionesDefinitivas(rpt,SqlListadoDeDeclaracionesDefinitivas() , cmbOrdenadoPor.SelectedElementInComboToStr(),cmbPlanilla.SelectedElementInComboToStr() ))
            {
                LibReport.SendReportToDevice(rpt, 1, mDondeImprimir, (insCompaniaRpt.ReportName((int)mInformeEscogido) + cmbPlanilla.SelectedElementInComboToStr()), true, mExportFileFormat, "", false);
            }
            insCompaniaRpt = null;
            rpt = null;
        }

        /// <summary>
        /// Converts the sort combo text back to eOrdenadoPor. Codigo and Rif pick their fields, and
        /// every other result, Nombre included, sorts by name. The string begins with a space, so
        /// callers append it directly to their query.
        /// </summary>
        private string SqlOrderBySegunSelectedItemInComboBox()
        {
            string sqlOrderBy;

            eOrdenadoPor ordenadoPor = (eOrdenadoPor)(new clsEOrdenadoPor()).ToInt(cmbOrdenadoPor.SelectedElementInComboToStr());

            if (ordenadoPor == eOrdenadoPor.Codigo)
            {
                sqlOrderBy = insCompania.GetFN_Codigo();
            }
            else if (ordenadoPor == eOrdenadoPor.Rif)
            {
                sqlOrderBy = insCompania.GetFN_NumeroDeRIF();
            }
            else
            {
                sqlOrderBy = insCompania.GetFN_Nombre();
            }

            sqlOrderBy = " ORDER BY " + sqlOrderBy;

            return sqlOrderBy;
        }

        
        /// <summary>
        /// Selects code, RIF, name and closing day from the company table where the closing month
        /// equals the chosen month. It then appends the optional person-type filter and the sort
        /// clause, in that order.
        /// </summary>
        private string SqlInformexMesDeCierre()
         {
            string sqlSelect, sqlTipoPersona;
            System.Text.StringBuilder sqlBuilder = new StringBuilder();

            sqlTipoPersona = "";

            // Only the legal-person or natural-person texts add a filter. Any other combo text
            // leaves sqlTipoPersona empty, so companies of every type match.
            if (cmbTipoDePersona.SelectedElementInComboToStr() == clsETipoDePersonaFiscal.ToString(eTipoDePersonaFiscal.PersonaJuridica))
            {
                sqlTipoPersona = " AND " + insCompania.GetFN_TipoDePersona() + " = " + LibDb.Sql.EnumToSqlValue(clsETipoDePersonaFiscal.ToString(eTipoDePersonaFiscal.PersonaJuridica), new clsETipoDePersonaFiscal());
            }
            else if (cmbTipoDePersona.SelectedElementInComboToStr() == clsETipoDePersonaFiscal.ToString(eTipoDePersonaFiscal.PersonaNatural))
            {
                sqlTipoPersona = " AND " + insCompania.GetFN_TipoDePersona() + " = " + LibDb.Sql.EnumToSqlValue(clsETipoDePersonaFiscal.ToString(eTipoDePersonaFiscal.PersonaNatural), new clsETipoDePersonaFiscal());

            }


            // Month number that filters the closing-month column directly, with no adjustment.
            int mesDeCierre = (new LibEMes()).ToInt(cmbMesInforme.SelectedElementInComboToStr());

            sqlBuilder.Append("SELECT " + insCompania.GetFN_Codigo() + ", " + insCompania.GetFN_NumeroDeRIF());
            sqlBuilder.Append(", " + insCompania.GetFN_Nombre() + ", " + insCompania.GetFN_DiaDeCierre());
            sqlBuilder.Append(" FROM " + insCompania.GetTableName());
            sqlBuilder.Append(" WHERE " + insCompania.GetFN_MesDeCierre() + " = " + LibDb.Sql.ToSqlValue(mesDeCierre));
            sqlBuilder.Append(sqlTipoPersona + SqlOrderBySegunSelectedItemInComboBox());

            sqlSelect = sqlBuilder.ToString();

            return sqlSelect;
        }

        /// <summary>
        /// Estimated reports filter on the closing month six months away from the one chosen. For
        /// example, 3 becomes 9 and 10 becomes 4. Any value outside 1..6 takes the else branch, so
        /// 0 would become -6.
        /// </summary>
        private string SqlInformeDeEstimadas()
        {
            int mesDeCierreNoEstimado = (new LibEMes()).ToInt(cmbMesInforme.SelectedElementInComboToStr());

            if (mesDeCierreNoEstimado >= 1 && mesDeCierreNoEstimado <= 6)
            {
                mesDeCierreNoEstimado = mesDeCierreNoEstimado + 6;
            }
            else
            {
                mesDeCierreNoEstimado = mesDeCierreNoEstimado - 6;
            }

            int res;
            string sqlTipoPersona = "";

            // Unlike SqlInformexMesDeCierre, this converts the person-type text with ToInt and
            // compares the number. The outcome still depends on one of the same two texts being
            // selected.
            if (cmbTipoDePersona.SelectedElementInComboToStr() == clsETipoDePersonaFiscal.ToString(eTipoDePersonaFiscal.PersonaJuridica) || cmbTipoDePersona.SelectedElementInComboToStr() == clsETipoDePersonaFiscal.ToString(eTipoDePersonaFiscal.PersonaNatural))
            {
                res = (new clsETipoDePersonaFiscal()).ToInt(cmbTipoDePersona.SelectedElementInComboToStr());
                sqlTipoPersona = " AND " + insCompania.GetFN_TipoDePersona() + " = " + LibDb.Sql.ToSqlValue(res);
            }

            // FechaDeCierre concatenates the closing day, "/" and the month as strings using
            // LibDb's dialect helpers. The WHERE clause uses the shifted month, not the one shown
            // in the combo.
            return "SELECT " + insCompania.GetFN_Codigo() + ", " + insCompania.GetFN_NumeroDeRIF() + ", " + insCompania.GetFN_Nombre() + ", " + insCompania.GetFN_DiaDeCierre() + ", " + insCompania.GetFN_MesDeCierre() + ", (" + LibDb.Sql.ToStr(insCompania.GetFN_DiaDeCierre()) + LibDb.Sql.CharConcat() + LibDb.Sql.ToSqlValue("/") + LibDb.Sql.CharConcat() + LibDb.Sql.ToStr(insCompania.GetFN_MesDeCierre()) + ") AS FechaDeCierre" + " FROM " + insCompania.GetTableName() + " WHERE " + insCompania.GetFN_MesDeCierre() + " = " + LibDb.Sql.ToSqlValue(mesDeCierreNoEstimado) + sqlTipoPersona + SqlOrderBySegunSelectedItemInComboBox();
        }
        /// <summary>
        /// Converts the planilla combo text to ePlanillaDeclaracion and delegates to the matching
        /// builder. Unrecognised text returns an empty string instead of a query.
        /// </summary>
        private string SqlListadoDeDeclaracionesDefinitivas()
        {
            string mes = cmbPlanilla.SelectedElementInComboToStr();
            ePlanillaDeclaracion planilla = (ePlanillaDeclaracion)(new clsEPlanillaDeclaracion().ToInt(mes));
            string sqlListadoDeDeclaracionesDefinitivas;
            switch (planilla)
            {
                case (ePlanillaDeclaracion.DefinitivaJuridica):
                    {
                        sqlListadoDeDeclaracionesDefinitivas = GeneraElSQLParaDefinitivaJuridica();
                        return sqlListadoDeDeclaracionesDefinitivas;
                    }
                case (ePlanillaDeclaracion.DefinitivaNatural):
                    {
                        sqlListadoDeDeclaracionesDefinitivas = GeneraElSQLParaDefinitivaNatural();
                        return sqlListadoDeDeclaracionesDefinitivas;
                    }
                case (ePlanillaDeclaracion.EstimadaJuridica):
                    {
                        sqlListadoDeDeclaracionesDefinitivas = GeneraElSQLParaEstimadaJuridica();
                        return sqlListadoDeDeclaracionesDefinitivas;
                    }
                case (ePlanillaDeclaracion.EstimadaNatural):
                    {
                        sqlListadoDeDeclaracionesDefinitivas = GeneraElSQLParaEstimadaNatural();
                        return sqlListadoDeDeclaracionesDefinitivas;
                    }
                case (ePlanillaDeclaracion.Forma31):
                    {
                        sqlListadoDeDeclaracionesDefinitivas = GeneraElSQLParaForma31();
                        return sqlListadoDeDeclaracionesDefinitivas;
                    }
                case (ePlanillaDeclaracion.RAR):
                    {
                        sqlListadoDeDeclaracionesDefinitivas = GeneraElSQLParaRar23();
                        return sqlListadoDeDeclaracionesDefinitivas;
                    }
                default:return"";


            }
             
        }

        /// <summary>
        /// Inner-joins companies to DPJ26 rows on ConsecutivoCompania, so only companies with such
        /// a declaration appear, one row per declaration. Periodo is the period start and end
        /// formatted dd/MM/yy and joined by "-". TotalAPagarReintegrar shows the post-compensation
        /// amount only when TotalImpuesto is above zero, otherwise "0". Reintegrar shows "(R)" when
        /// CreditoDelEjercicio is positive; for example, a credit of 200 flags the row.
        /// </summary>
        private string GeneraElSQLParaDefinitivaJuridica()
        {
            string sql;
            sql = "SELECT " + insCompania.GetTableName() + "." + insCompania.GetFN_Codigo() + ", " + insCompania.GetTableName() + "." + insCompania.GetFN_NumeroDeRIF() + ", " + insCompania.GetTableName() + "." + insCompania.GetFN_Nombre() + ", (" + LibDb.Sql.Format(insDPJ26.GetFN_EjercicioDesde(), "dd/MM/yy", "") + LibDb.Sql.CharConcat() + LibDb.Sql.ToSqlValue("-") + LibDb.Sql.CharConcat() + LibDb.Sql.Format(insDPJ26.GetFN_EjercicioHasta(), "dd/MM/yy", "") +") AS Periodo, " + insDPJ26.GetTableName() + "." + insDPJ26.GetFN_TotalImpuestoDelEjercicio() + ", " + insDPJ26.GetTableName() + "." + insDPJ26.GetFN_EnriqoPerdidaFiscalTerritorial() + ", (" + LibDb.Sql.IIF(insDPJ26.GetTableName()+ "." + insDPJ26.GetFN_TotalImpuesto() + "> 0" ,insDPJ26.GetTableName() + "."+ insDPJ26.GetFN_ImpuestoAPagarLuegoCompensacion() ,"0",false)+ ") AS TotalAPagarReintegrar, (" + LibDb.Sql.IIF(insDPJ26.GetTableName()+ "." + insDPJ26.GetFN_CreditoDelEjercicio() + "> 0" ,LibDb.Sql.ToSqlValue("(R)"),LibDb.Sql.ToSqlValue(" "),false)+ ") AS Reintegrar FROM " + insCompania.GetTableName() + " INNER JOIN " + insDPJ26.GetTableName() + " ON " + insCompania.GetTableName() + "." + insCompania.GetFN_ConsecutivoCompania() + " = " + insDPJ26.GetTableName() + "." + insDPJ26.GetFN_ConsecutivoCompania()+ SqlOrderBySegunSelectedItemInComboBox();
            return sql;
        }

        /// <summary>
        /// Same shape as the legal-person final query but against DPN25. Amount and "(R)" flag
        /// follow the TotalImpuesto and CreditoDelEjercicio tests.
        /// </summary>
        private string GeneraElSQLParaDefinitivaNatural()
        {
            string sql;
            sql = "SELECT " + insCompania.GetTableName() + "." + insCompania.GetFN_Codigo() + ", " + insCompania.GetTableName() + "." + insCompania.GetFN_NumeroDeRIF() + ", " + insCompania.GetTableName() + "." + insCompania.GetFN_Nombre() + ", (" + LibDb.Sql.Format(insDPN25.GetFN_EjercicioDesde(), "dd/MM/yy", "") + LibDb.Sql.CharConcat() + LibDb.Sql.ToSqlValue("-") + LibDb.Sql.CharConcat() + LibDb.Sql.Format(insDPN25.GetFN_EjercicioHasta(), "dd/MM/yy", "") + ") AS Periodo, " + insDPN25.GetTableName() + "." + insDPN25.GetFN_TotalImpuestoDelEjercicio() + ", " + insDPN25.GetTableName() + "." + insDPN25.GetFN_EnriqoPerdidaFiscalTerritorial() + ", (" + LibDb.Sql.IIF(insDPN25.GetTableName()+ "." + insDPN25.GetFN_TotalImpuesto() + "> 0" ,insDPN25.GetTableName() + "."+ insDPN25.GetFN_ImpuestoAPagarLuegoCompensacion() ,"0",false)+ ") AS TotalAPagarReintegrar, (" + LibDb.Sql.IIF(insDPN25.GetTableName()+ "." + insDPN25.GetFN_CreditoDelEjercicio() + "> 0" ,LibDb.Sql.ToSqlValue("(R)"),LibDb.Sql.ToSqlValue(" "),false)+ ") AS Reintegrar FROM " + insCompania.GetTableName() + " INNER JOIN " + insDPN25.GetTableName() + " ON " + insCompania.GetTableName() + "." + insCompania.GetFN_ConsecutivoCompania() + " = " + insDPN25.GetTableName() + "." + insDPN25.GetFN_ConsecutivoCompania()+ SqlOrderBySegunSelectedItemInComboBox();
            return sql; 
        }

        /// <summary>
        /// Joins EPJ28. The amount is ImpuestoPorPagar when positive, otherwise
        /// ImpuestoPorReintegrar. For example, PorPagar 0 and PorReintegrar 120 yields 120, with
        /// "(R)" because the refund exceeds zero.
        /// </summary>
        private string GeneraElSQLParaEstimadaJuridica()
        {
            string sql;
            sql = "SELECT " + insCompania.GetTableName() + "." + insCompania.GetFN_Codigo() + ", " + insCompania.GetTableName() + "." + insCompania.GetFN_NumeroDeRIF() + ", " + insCompania.GetTableName() + "." + insCompania.GetFN_Nombre() + ", (" + LibDb.Sql.Format(insEPJ28.GetFN_EjercicioDesde(), "dd/MM/yy", "") + LibDb.Sql.CharConcat() + LibDb.Sql.ToSqlValue("-") + LibDb.Sql.CharConcat() + LibDb.Sql.Format(insEPJ28.GetFN_EjercicioHasta(), "dd/MM/yy", "") + ") AS Periodo, " + insEPJ28.GetTableName() + "." + insEPJ28.GetFN_EnriquecNetoEstimado() + ", (" + LibDb.Sql.IIF(insEPJ28.GetTableName()+ "." + insEPJ28.GetFN_ImpuestoPorPagar() + "> 0" ,insEPJ28.GetTableName() + "."+ insEPJ28.GetFN_ImpuestoPorPagar() ,insEPJ28.GetTableName() + "."+ insEPJ28.GetFN_ImpuestoPorReintegrar(),false)+ ") AS TotalAPagarReintegrar,(" + LibDb.Sql.IIF(insEPJ28.GetTableName()+ "." + insEPJ28.GetFN_ImpuestoPorReintegrar() + "> 0" ,LibDb.Sql.ToSqlValue("(R)"),LibDb.Sql.ToSqlValue(" "),false)+ ") AS Reintegrar FROM " + insCompania.GetTableName() + " INNER JOIN " + insEPJ28.GetTableName() + " ON " + insCompania.GetTableName() + "." + insCompania.GetFN_ConsecutivoCompania() + " = " + insEPJ28.GetTableName() + "." + insEPJ28.GetFN_ConsecutivoCompania()+ SqlOrderBySegunSelectedItemInComboBox();
            return sql;
        }

        /// <summary>
        /// Same as the legal-person estimated query but against EPN29, with the same pay-or-refund
        /// choice and flag rule.
        /// </summary>
        private string GeneraElSQLParaEstimadaNatural()
        {
            string sql;
            sql = "SELECT " + insCompania.GetTableName() + "." + insCompania.GetFN_Codigo() + ", " + insCompania.GetTableName() + "." + insCompania.GetFN_NumeroDeRIF() + ", " + insCompania.GetTableName() + "." + insCompania.GetFN_Nombre() + ", (" + LibDb.Sql.Format(insEPN29.GetFN_EjercicioDesde(), "dd/MM/yy", "") + LibDb.Sql.CharConcat() + LibDb.Sql.ToSqlValue("-") + LibDb.Sql.CharConcat() + LibDb.Sql.Format(insEPN29.GetFN_EjercicioHasta(), "dd/MM/yy", "") + ") AS Periodo, " + insEPN29.GetTableName() + "." + insEPN29.GetFN_EnriquecNetoEstimado() + ", (" + LibDb.Sql.IIF(insEPN29.GetTableName()+ "." + insEPN29.GetFN_ImpuestoPorPagar() + "> 0" ,insEPN29.GetTableName() + "."+ insEPN29.GetFN_ImpuestoPorPagar() ,insEPN29.GetTableName() + "."+ insEPN29.GetFN_ImpuestoPorReintegrar(),false)+ ") AS TotalAPagarReintegrar,(" + LibDb.Sql.IIF(insEPN29.GetTableName()+ "." + insEPN29.GetFN_ImpuestoPorReintegrar() + "> 0" ,LibDb.Sql.ToSqlValue("(R)"),LibDb.Sql.ToSqlValue(" "),false)+ ") AS Reintegrar FROM " + insCompania.GetTableName() + " INNER JOIN " + insEPN29.GetTableName() + " ON " + insCompania.GetTableName() + "." + insCompania.GetFN_ConsecutivoCompania() + " = " + insEPN29.GetTableName() + "." + insEPN29.GetFN_ConsecutivoCompania()+ SqlOrderBySegunSelectedItemInComboBox();
            return sql;
        }
        /// <summary>
        /// Joins the ActivoEmpresarial table. ImpuestoCausado is IAECausadoDelEjercicio only when
        /// ImpuestoDelEjercicio7_8 is positive, else the literal 0.00. The amount is
        /// ImpuestoPorPagar when positive, otherwise IAEPagadoEnExceso, and "(R)" marks any excess
        /// payment. Reintegrar is selected before TotalAPagarReintegrar here, unlike the other
        /// listings.
        /// </summary>
        private string GeneraElSQLParaForma31()
        {
            string sql;
            sql = "SELECT " + insCompania.GetTableName() + "." + insCompania.GetFN_Codigo() + ", " + insCompania.GetTableName() + "." + insCompania.GetFN_NumeroDeRIF() + ", " + insCompania.GetTableName() + "." + insCompania.GetFN_Nombre() + ", (" + LibDb.Sql.Format(insActivoEmpresarial.GetFN_FechaDesde(), "dd/MM/yy", "") + LibDb.Sql.CharConcat() + LibDb.Sql.ToSqlValue("-") + LibDb.Sql.CharConcat() + LibDb.Sql.Format(insActivoEmpresarial.GetFN_FechaHasta(), "dd/MM/yy", "") + ") AS Periodo, (" + LibDb.Sql.IIF(insActivoEmpresarial.GetTableName() + "." + insActivoEmpresarial.GetFN_ImpuestoDelEjercicio7_8() + "> 0", insActivoEmpresarial.GetTableName() + "." + insActivoEmpresarial.GetFN_IAECausadoDelEjercicio(), "0.00",false)+ ") AS ImpuestoCausado, (" + LibDb.Sql.IIF(insActivoEmpresarial.GetTableName()+ "." + insActivoEmpresarial.GetFN_IAEPagadoEnExceso() + "> 0" ,LibDb.Sql.ToSqlValue("(R)"),LibDb.Sql.ToSqlValue(" "),false)+ ") AS Reintegrar, (" + LibDb.Sql.IIF(insActivoEmpresarial.GetTableName()+ "." + insActivoEmpresarial.GetFN_ImpuestoPorPagar() + "> 0" ,insActivoEmpresarial.GetTableName() + "."+ insActivoEmpresarial.GetFN_ImpuestoPorPagar() ,insActivoEmpresarial.GetTableName() + "."+ insActivoEmpresarial.GetFN_IAEPagadoEnExceso(),false)+ ") AS TotalAPagarReintegrar FROM " + insCompania.GetTableName() + " INNER JOIN " + insActivoEmpresarial.GetTableName() + " ON " + insCompania.GetTableName() + "." + insCompania.GetFN_ConsecutivoCompania() + " = " + insActivoEmpresarial.GetTableName() + "." + insActivoEmpresarial.GetFN_ConsecutivoCompania()+ SqlOrderBySegunSelectedItemInComboBox();
            return sql;
        }

        /// <summary>
        /// Joins the RAR table. Periodo shows only FechaHasta. The amount is TotalCantidadAPagar
        /// when positive, otherwise TotalCantidadPorCompensar. The "(R)" flag tests for a negative
        /// compensation amount; for example, APagar 0 and PorCompensar -50 gives -50 flagged "(R)".
        /// </summary>
        private string GeneraElSQLParaRar23()
        {
            string sql;
            sql = "SELECT " + insCompania.GetTableName() + "." + insCompania.GetFN_Codigo() + ", " + insCompania.GetTableName() + "." + insCompania.GetFN_NumeroDeRIF() + ", " + insCompania.GetTableName() + "." + insCompania.GetFN_Nombre() +  ", (" + LibDb.Sql.Format(insRar23.GetFN_FechaHasta(), "dd/MM/yy", "") +") AS Periodo, (" + LibDb.Sql.IIF(insRar23.GetTableName()+ "." + insRar23.GetFN_TotalCantidadAPagar() + "> 0" ,insRar23.GetTableName() + "."+ insRar23.GetFN_TotalCantidadAPagar() ,insRar23.GetTableName() + "."+ insRar23.GetFN_TotalCantidadPorCompensar(),false)+ ") AS TotalAPagarReintegrar, (" + LibDb.Sql.IIF(insRar23.GetTableName()+ "." + insRar23.GetFN_TotalCantidadPorCompensar() + "< 0" ,LibDb.Sql.ToSqlValue("(R)"),LibDb.Sql.ToSqlValue(" "),false)+ ") AS Reintegrar FROM " + insCompania.GetTableName() + " INNER JOIN " + insRar23.GetTableName() + " ON " + insCompania.GetTableName() + "." + insCompania.GetFN_ConsecutivoCompania() + " = " + insRar23.GetTableName() + "." + insRar23.GetFN_ConsecutivoCompania()+ SqlOrderBySegunSelectedItemInComboBox();
            return sql;
        }
        #endregion Métodos Generados

        /// <summary>
        /// Validates the typed device text, then shows the export-format combo only when DiskDevice
        /// is chosen and hides it for every other device.
        /// </summary>
        private void cmbPrintingDevice_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                cmbPrintingDevice.ValidateTextInCombo();
                if (cmbPrintingDevice.SelectedElementInComboToStr() == LibEPrintingDevice.ToString(ePrintingDevice.DiskDevice))
                {
                    cmbDiskDeviceFileFormat.Visible = true;
                }
                else
                {
                    cmbDiskDeviceFileFormat.Visible = false;
                }
            }

            catch (System.Exception excpt)
            {
                LibCyretra.Base.LibError.Show(excpt);
            }
        }

    }
}
