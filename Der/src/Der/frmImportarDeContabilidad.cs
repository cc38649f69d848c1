/*
 * Imports accounting data from a tab-separated TXT/EXP file into a tax return the user picks. The
 * pick goes through a list selector that branches on whether the current company is a legal entity
 * (clsDPJ26Nav) or a natural person (clsDPN25Nav). The confirmed navigator is kept in a field, and
 * its period dates and currency code are copied into labels. Importar checks the file path, then
 * hands the label dates, the path and the return's ConsecutivoPlanilla to
 * clsImportarDeContabilidad and closes the form. The import reads that stored navigator, so a
 * confirmed pick must come first, through InitLookAndFeelAndSetValues or the Escoger Declaración
 * button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

using LibCyretra.Base;



namespace Der
{
    public class frmImportarDeContabilidad : LibCyretra.Base.LibFrmGenericForm
    {

        #region Variables locales

        /// <summary>
        /// Created on the first import and reused by later ones.
        /// </summary>
        clsImportarDeContabilidad insImportarDeContabilidad;
        private Label lblEjercicioGravable;
        private Label lblFechaDeApertura;
        private Label lblFechaDeCierre;
        private Label lblDatosDeLaImportacion;
        private Label lblFormatoDeImportacion;
        private Label lblNombreDelArchivo;
        private Button btnBuscarArchivo;
        private Button btnImportarDeContabilidad;
        private OpenFileDialog ofdBuscarArchivo;
        private TextBox txtNombreDelArchivo;
        /// <summary>
        /// Path handed to the importer; button handlers keep it in step with the text box.
        /// </summary>
        private string mPathDelArchivoAEjecutar;
        /// <summary>
        /// Only the navigator matching the company type is ever assigned, and only after the user
        /// confirms a pick.
        /// </summary>
        private clsDPJ26Nav insDPJ26;
        private clsDPN25Nav insDPN25;
        private Button btnEscogerDeclaracion;
        private Label lblFechaAperturaEscogida;
        private Label lblFechaCierreEscogida;
        private Label lblCodMonPlanilla;
        private Label lneCodMonPlanilla;
        private System.ComponentModel.Container components;

        #endregion

        #region Constructor y Destructor

        /// <summary>
        /// InitializeComponent must run first, because WriteFieldEvents and InitializeVariable
        /// touch the controls it creates.
        /// </summary>
        public frmImportarDeContabilidad()
        {
            try
            {
                InitializeComponent();
                WriteFieldEvents();
                InitializeVariable();
				// Replaces the Navy colour set in the designer with the shared subtitle colour.
				lblDatosDeLaImportacion.ForeColor = LibColor.LabelSubTitleForeColor();
				lblEjercicioGravable.ForeColor = LibColor.LabelSubTitleForeColor();
            }
            catch (Exception ex)
            {
                LibError.Show(ex);//Presenta el mensaje de la Excepcion capturada.
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion 

        #region Funciones locales

        private void InitializeComponent()
        {
            this.lblEjercicioGravable = new System.Windows.Forms.Label();
            this.lblFechaDeApertura = new System.Windows.Forms.Label();
            this.lblFechaDeCierre = new System.Windows.Forms.Label();
            this.lblDatosDeLaImportacion = new System.Windows.Forms.Label();
            this.lblFormatoDeImportacion = new System.Windows.Forms.Label();
            this.lblNombreDelArchivo = new System.Windows.Forms.Label();
            this.txtNombreDelArchivo = new System.Windows.Forms.TextBox();
            this.btnBuscarArchivo = new System.Windows.Forms.Button();
            this.btnImportarDeContabilidad = new System.Windows.Forms.Button();
            this.ofdBuscarArchivo = new System.Windows.Forms.OpenFileDialog();
            this.btnEscogerDeclaracion = new System.Windows.Forms.Button();
            this.lblFechaAperturaEscogida = new System.Windows.Forms.Label();
            this.lblFechaCierreEscogida = new System.Windows.Forms.Label();
            this.lblCodMonPlanilla = new System.Windows.Forms.Label();
            this.lneCodMonPlanilla = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(392, 263);
            this.btnExit.TabIndex = 4;
            // 
            // lblEjercicioGravable
            // 
            this.lblEjercicioGravable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEjercicioGravable.ForeColor = System.Drawing.Color.Navy;
            this.lblEjercicioGravable.Location = new System.Drawing.Point(8, 16);
            this.lblEjercicioGravable.Name = "lblEjercicioGravable";
            this.lblEjercicioGravable.Size = new System.Drawing.Size(128, 16);
            this.lblEjercicioGravable.TabIndex = 2;
            this.lblEjercicioGravable.Text = "Ejercicio Gravable";
            // 
            // lblFechaDeApertura
            // 
            this.lblFechaDeApertura.ForeColor = System.Drawing.Color.Navy;
            this.lblFechaDeApertura.Location = new System.Drawing.Point(21, 48);
            this.lblFechaDeApertura.Name = "lblFechaDeApertura";
            this.lblFechaDeApertura.Size = new System.Drawing.Size(112, 16);
            this.lblFechaDeApertura.TabIndex = 3;
            this.lblFechaDeApertura.Text = "Fecha de Apertura: ";
            // 
            // lblFechaDeCierre
            // 
            this.lblFechaDeCierre.ForeColor = System.Drawing.Color.Navy;
            this.lblFechaDeCierre.Location = new System.Drawing.Point(21, 80);
            this.lblFechaDeCierre.Name = "lblFechaDeCierre";
            this.lblFechaDeCierre.Size = new System.Drawing.Size(112, 16);
            this.lblFechaDeCierre.TabIndex = 4;
            this.lblFechaDeCierre.Text = "Fecha de Cierre:";
            // 
            // lblDatosDeLaImportacion
            // 
            this.lblDatosDeLaImportacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDatosDeLaImportacion.ForeColor = System.Drawing.Color.Navy;
            this.lblDatosDeLaImportacion.Location = new System.Drawing.Point(8, 143);
            this.lblDatosDeLaImportacion.Name = "lblDatosDeLaImportacion";
            this.lblDatosDeLaImportacion.Size = new System.Drawing.Size(224, 18);
            this.lblDatosDeLaImportacion.TabIndex = 7;
            this.lblDatosDeLaImportacion.Text = "Datos de la Importación";
            // 
            // lblFormatoDeImportacion
            // 
            this.lblFormatoDeImportacion.ForeColor = System.Drawing.Color.Navy;
            this.lblFormatoDeImportacion.Location = new System.Drawing.Point(21, 175);
            this.lblFormatoDeImportacion.Name = "lblFormatoDeImportacion";
            this.lblFormatoDeImportacion.Size = new System.Drawing.Size(488, 16);
            this.lblFormatoDeImportacion.TabIndex = 8;
            this.lblFormatoDeImportacion.Text = "Formato de Importación: TXT/EXP (Separado por Tab)";
            // 
            // lblNombreDelArchivo
            // 
            this.lblNombreDelArchivo.ForeColor = System.Drawing.Color.Navy;
            this.lblNombreDelArchivo.Location = new System.Drawing.Point(21, 203);
            this.lblNombreDelArchivo.Name = "lblNombreDelArchivo";
            this.lblNombreDelArchivo.Size = new System.Drawing.Size(107, 16);
            this.lblNombreDelArchivo.TabIndex = 10;
            this.lblNombreDelArchivo.Text = "Nombre del Archivo:";
            // 
            // txtNombreDelArchivo
            // 
            this.txtNombreDelArchivo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNombreDelArchivo.ForeColor = System.Drawing.Color.Black;
            this.txtNombreDelArchivo.Location = new System.Drawing.Point(141, 199);
            this.txtNombreDelArchivo.Name = "txtNombreDelArchivo";
            this.txtNombreDelArchivo.Size = new System.Drawing.Size(375, 20);
            this.txtNombreDelArchivo.TabIndex = 0;
            // 
            // btnBuscarArchivo
            // 
            this.btnBuscarArchivo.Location = new System.Drawing.Point(526, 199);
            this.btnBuscarArchivo.Name = "btnBuscarArchivo";
            this.btnBuscarArchivo.Size = new System.Drawing.Size(24, 16);
            this.btnBuscarArchivo.TabIndex = 1;
            this.btnBuscarArchivo.Text = "...";
            // 
            // btnImportarDeContabilidad
            // 
            this.btnImportarDeContabilidad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImportarDeContabilidad.Location = new System.Drawing.Point(272, 263);
            this.btnImportarDeContabilidad.Name = "btnImportarDeContabilidad";
            this.btnImportarDeContabilidad.Size = new System.Drawing.Size(75, 23);
            this.btnImportarDeContabilidad.TabIndex = 3;
            this.btnImportarDeContabilidad.Text = "Importar";
            // 
            // btnEscogerDeclaracion
            // 
            this.btnEscogerDeclaracion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEscogerDeclaracion.Location = new System.Drawing.Point(112, 263);
            this.btnEscogerDeclaracion.Name = "btnEscogerDeclaracion";
            this.btnEscogerDeclaracion.Size = new System.Drawing.Size(120, 23);
            this.btnEscogerDeclaracion.TabIndex = 2;
            this.btnEscogerDeclaracion.Text = "Escoger Declaración";
            // 
            // lblFechaAperturaEscogida
            // 
            this.lblFechaAperturaEscogida.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblFechaAperturaEscogida.ForeColor = System.Drawing.Color.DarkGoldenrod;
            this.lblFechaAperturaEscogida.Location = new System.Drawing.Point(128, 48);
            this.lblFechaAperturaEscogida.Name = "lblFechaAperturaEscogida";
            this.lblFechaAperturaEscogida.Size = new System.Drawing.Size(112, 16);
            this.lblFechaAperturaEscogida.TabIndex = 16;
            // 
            // lblFechaCierreEscogida
            // 
            this.lblFechaCierreEscogida.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblFechaCierreEscogida.ForeColor = System.Drawing.Color.DarkGoldenrod;
            this.lblFechaCierreEscogida.Location = new System.Drawing.Point(128, 80);
            this.lblFechaCierreEscogida.Name = "lblFechaCierreEscogida";
            this.lblFechaCierreEscogida.Size = new System.Drawing.Size(112, 16);
            this.lblFechaCierreEscogida.TabIndex = 17;
            // 
            // lblCodMonPlanilla
            // 
            this.lblCodMonPlanilla.AutoSize = true;
            this.lblCodMonPlanilla.ForeColor = System.Drawing.Color.Navy;
            this.lblCodMonPlanilla.Location = new System.Drawing.Point(21, 107);
            this.lblCodMonPlanilla.Name = "lblCodMonPlanilla";
            this.lblCodMonPlanilla.Size = new System.Drawing.Size(85, 13);
            this.lblCodMonPlanilla.TabIndex = 18;
            this.lblCodMonPlanilla.Text = "Código Moneda:";
            // 
            // lneCodMonPlanilla
            // 
            this.lneCodMonPlanilla.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lneCodMonPlanilla.ForeColor = System.Drawing.Color.DarkGoldenrod;
            this.lneCodMonPlanilla.Location = new System.Drawing.Point(128, 104);
            this.lneCodMonPlanilla.Name = "lneCodMonPlanilla";
            this.lneCodMonPlanilla.Size = new System.Drawing.Size(112, 16);
            this.lneCodMonPlanilla.TabIndex = 19;
            // 
            // frmImportarDeContabilidad
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(600, 301);
            this.Controls.Add(this.lneCodMonPlanilla);
            this.Controls.Add(this.lblCodMonPlanilla);
            this.Controls.Add(this.lblFechaCierreEscogida);
            this.Controls.Add(this.txtNombreDelArchivo);
            this.Controls.Add(this.lblFechaAperturaEscogida);
            this.Controls.Add(this.lblFechaDeCierre);
            this.Controls.Add(this.btnEscogerDeclaracion);
            this.Controls.Add(this.btnImportarDeContabilidad);
            this.Controls.Add(this.btnBuscarArchivo);
            this.Controls.Add(this.lblNombreDelArchivo);
            this.Controls.Add(this.lblFormatoDeImportacion);
            this.Controls.Add(this.lblDatosDeLaImportacion);
            this.Controls.Add(this.lblFechaDeApertura);
            this.Controls.Add(this.lblEjercicioGravable);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmImportarDeContabilidad";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Importación De Contabilidad";
            this.Controls.SetChildIndex(this.lblEjercicioGravable, 0);
            this.Controls.SetChildIndex(this.lblFechaDeApertura, 0);
            this.Controls.SetChildIndex(this.lblDatosDeLaImportacion, 0);
            this.Controls.SetChildIndex(this.lblFormatoDeImportacion, 0);
            this.Controls.SetChildIndex(this.lblNombreDelArchivo, 0);
            this.Controls.SetChildIndex(this.btnBuscarArchivo, 0);
            this.Controls.SetChildIndex(this.btnImportarDeContabilidad, 0);
            this.Controls.SetChildIndex(this.btnEscogerDeclaracion, 0);
            this.Controls.SetChildIndex(this.lblFechaDeCierre, 0);
            this.Controls.SetChildIndex(this.lblFechaAperturaEscogida, 0);
            this.Controls.SetChildIndex(this.txtNombreDelArchivo, 0);
            this.Controls.SetChildIndex(this.btnExit, 0);
            this.Controls.SetChildIndex(this.lblFechaCierreEscogida, 0);
            this.Controls.SetChildIndex(this.lblCodMonPlanilla, 0);
            this.Controls.SetChildIndex(this.lneCodMonPlanilla, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Besides the clicks, each button gets the key handler, so Escape and F6 work whichever
        /// button has focus.
        /// </summary>
        private void WriteFieldEvents()
        {
            btnEscogerDeclaracion.Click += new EventHandler(btnEscogerDeclaracion_Click);
            btnBuscarArchivo.Click += new EventHandler(btnBuscarArchivo_Click);
            btnImportarDeContabilidad.Click += new EventHandler(btnImportarDeContabilidad_Click);
            btnEscogerDeclaracion.KeyDown += new KeyEventHandler(CheckForSpecialKeys);
            btnExit.KeyDown += new KeyEventHandler(CheckForSpecialKeys);
            btnImportarDeContabilidad.KeyDown += new KeyEventHandler(CheckForSpecialKeys);
            btnBuscarArchivo.KeyDown += new KeyEventHandler(CheckForSpecialKeys);
        }

		/// <summary>
		/// Reads the same navigator that the company type selects in
		/// ChequeaTipoDePersonaYEjecutaProceso, so both places must branch alike.
		/// </summary>
		private void RellenarCampos()
		{
			if (clsCompaniaActual.EsUnaPersonaJuridica())
			{
				lblFechaAperturaEscogida.Text = LibConvert.ToStr(insDPJ26.EjercicioDesde);
				lblFechaCierreEscogida.Text = LibConvert.ToStr(insDPJ26.EjercicioHasta);
				lneCodMonPlanilla.Text = insDPJ26.CodigoMoneda;
			}
			else
			{
				lblFechaAperturaEscogida.Text = LibConvert.ToStr(insDPN25.EjercicioDesde);
				lblFechaCierreEscogida.Text = LibConvert.ToStr(insDPN25.EjercicioHasta);
				lneCodMonPlanilla.Text = insDPN25.CodigoMoneda;
			}
		}

        private void btnBuscarArchivo_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            try
            {
                // Only .txt and .exp files are listed, matching the format stated on the form.
                openFileDialog1.Filter = "Archivos de Texto|*.txt;*.exp";
                openFileDialog1.FilterIndex = 1;
                openFileDialog1.RestoreDirectory = true;
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    mPathDelArchivoAEjecutar = openFileDialog1.FileName;
                    txtNombreDelArchivo.Text = mPathDelArchivoAEjecutar;
                }
            }
            catch (Exception ex)
            {
                LibError.Show(ex);

            }
        }

        private void btnEscogerDeclaracion_Click(object sender, EventArgs e)
        {
			try
			{
				ChequeaTipoDePersonaYEjecutaProceso();
			}
			catch (Exception ex)
			{
				LibError.Show(ex);//Presenta el mensaje de la Excepcion capturada.
			}
        }

        private void btnImportarDeContabilidad_Click(object sender, EventArgs e)
        {
            try
            {
                // The path is taken from whatever is typed in the text box, which starts out as
                // the saved import file name from the general parameters and is filled by the
                // browse dialog.
                if (txtNombreDelArchivo.Text != "")
                {
                    mPathDelArchivoAEjecutar = txtNombreDelArchivo.Text;
                }
                // The existence check uses the box text; when the box is empty the field keeps its
                // earlier value, but the check still runs on the empty text.
                if ((mPathDelArchivoAEjecutar != "") && (LibIO.FileExists(txtNombreDelArchivo.Text)))
                {
                    RealizaLaImportacionDeContabilidad();
                }
                else
                {
                    // After a failed check the field mirrors the box, which may be empty.
                    mPathDelArchivoAEjecutar = txtNombreDelArchivo.Text;
                    LibMsg.Error("El archivo o la ruta especificada no existen o se dejó en blanco. Revise cuidadosamente y vuelva a intentar.");
                }
            }
            catch (Exception ex)
            {
                LibError.Show(ex);//Presenta el mensaje de la Excepcion capturada.
            }
        }

        private void RealizaLaImportacionDeContabilidad()
        {
            if (insImportarDeContabilidad == null)
            {
                insImportarDeContabilidad = new clsImportarDeContabilidad();
            }
			// ConsecutivoPlanilla of the chosen return tells the importer which return to fill.
			int mNumeroPlanillaEscogido;
			if (clsCompaniaActual.EsUnaPersonaJuridica())
			{
				mNumeroPlanillaEscogido = insDPJ26.ConsecutivoPlanilla;
			}
			else
			{
				mNumeroPlanillaEscogido = insDPN25.ConsecutivoPlanilla;
			}
            // Dates go as label text, in whatever form LibConvert.ToStr produced in
            // RellenarCampos.
            insImportarDeContabilidad.ImportarDatos(this, lblFechaAperturaEscogida.Text, lblFechaCierreEscogida.Text, mPathDelArchivoAEjecutar, mNumeroPlanillaEscogido);
            // Reached only if ImportarDatos returns; an exception skips this, so the form stays
            // open and the caller's catch shows the error.
            Close();
        }

		private void InitializeVariable()
		{
			mPathDelArchivoAEjecutar = "";
			// Prefills the box with the file name stored in the general parameters.
			txtNombreDelArchivo.Text = clsParametrosGeneralesActual.NombreArchivoImportacionContabilidad;
		}

		/// <summary>
		/// True only when the user confirmed a return; an exception is shown and leaves the result
		/// false.
		/// </summary>
		private bool EscogioElEjercicioGravable()
		{
			bool mHayQueSalir = false;
			try
			{
				if(ChequeaTipoDePersonaYEjecutaProceso())
				{
					mHayQueSalir = true;
				}
			}
			catch (Exception ex)
			{
				LibError.Show(ex);//Presenta el mensaje de la Excepcion capturada.
			}
			return mHayQueSalir;
		}

		#endregion
		#region FUNCIONES PUBLICAS

		private void CheckForSpecialKeys(object sender, KeyEventArgs e)
		{
			try
			{
				// Escape and F6 are handled only when EnterLikeTab returns false for the key.
				if (!LibBaseApi.EnterLikeTab(this, sender, e.KeyCode))
				{
					switch (e.KeyCode)
					{
						case Keys.Escape:
							btnExit_Click(sender, e);
							break;
						case Keys.F6:
							// F6 imports only while the Importar button is enabled.
							if (btnImportarDeContabilidad.Enabled)
							{
								btnImportarDeContabilidad_Click(sender, e);
							}
							break;
					}
				}
			}
			catch (Exception ex)
			{
				LibError.Show(ex);
			}
		}

		/// <summary>
		/// Returns false when the user cancels the selection or an error occurs, so the caller can
		/// tell no return was chosen.
		/// </summary>
		public bool InitLookAndFeelAndSetValues()
		{
			bool mResult = false;
			if (EscogioElEjercicioGravable())
			{
				mResult = true;
			}
			return mResult;
		}
		#endregion
		#region FUNCIONES PRIVADAS

		private bool ChequeaTipoDePersonaYEjecutaProceso()
		{
			bool mBlResult = false;
			if (clsCompaniaActual.EsUnaPersonaJuridica())
			{
				// A fresh navigator is created on every pick; it replaces the previously chosen
				// return only when the user confirms this one.
				clsDPJ26Nav insDPJ26Escogido = new clsDPJ26Nav();
				// ShowListSelect returns true when the user confirms a return; on cancel the
				// earlier choice and labels stay unchanged.
				if (insDPJ26Escogido.ShowListSelect(insDPJ26Escogido.GetFN_ConsecutivoPlanilla(), "*"))
				{
					insDPJ26 = insDPJ26Escogido;
					// Labels are refreshed before focus moves to the file box, so they show the
					// new return.
					RellenarCampos();
					txtNombreDelArchivo.Focus();
					mBlResult = true;
				}
			}
			else
			{
				// Same flow as above, for natural persons.
				clsDPN25Nav insDPN25Escogido = new clsDPN25Nav();
				if (insDPN25Escogido.ShowListSelect(insDPN25Escogido.GetFN_ConsecutivoPlanilla(), "*"))
				{
					insDPN25 = insDPN25Escogido;
					RellenarCampos();
					txtNombreDelArchivo.Focus();
					mBlResult = true;
				}
			}
			return mBlResult;
		}	
		#endregion
    }
}
