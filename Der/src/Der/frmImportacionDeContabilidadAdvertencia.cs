/*
 * A fixed-size warning dialog that shows the current taxpayer's name, RIF number, period and
 * person type beside the same values read from an accounting import file, with a mismatch message
 * above them. The caller fills it through InicializaValoresDeLosControles, which also clears the
 * continue flag, then displays it and reads ContinueImporting once it has closed. Only
 * btnContinuar_Click, reached by the Continuar button or by F8, sets that flag to true. Escape is
 * routed to btnExit_Click.
 */
using System;
using System.Windows.Forms;
using LibCyretra.Base;

namespace Der {
	public class frmImportacionDeContabilidadAdvertencia: LibCyretra.Base.LibFrmGenericForm {
		#region Variables.

		private System.Windows.Forms.Label lblMensaje1;
		private System.Windows.Forms.Label lblDatosContribuyenteActual;
		private System.Windows.Forms.Label lblDatosArchivoDeImportacion;
		private System.Windows.Forms.Label lblNombre;
		private System.Windows.Forms.Label lblNumeroDeRif;
		private System.Windows.Forms.Label lblPeriodo;
		private System.Windows.Forms.Label lblMensaje2;
		private System.Windows.Forms.Label lblMsgDeError;
		private clsImportarDeContabilidad insImportarDeContabilidad;


		/// <summary>
		/// Holds the user's decision. It is false after each InicializaValoresDeLosControles call,
		/// turns true only in btnContinuar_Click, and is exposed read-only through
		/// ContinueImporting.
		/// </summary>
		bool mContinueImporting;
		private System.Windows.Forms.Button btnContinuar;
		private System.Windows.Forms.Label lblTipoDePersona;
		private System.Windows.Forms.Label lneNombreContribuyenteActual;
		private System.Windows.Forms.Label lneNombreImportado;
		private System.Windows.Forms.Label lneNumeroDeRifActual;
		private System.Windows.Forms.Label lnePeriodoActual;
		private System.Windows.Forms.Label lneTipoPersonaActual;
		private System.Windows.Forms.Label lneNumeroDeRifImportado;
		private System.Windows.Forms.Label lnePeriodoImportado;
		private System.Windows.Forms.Label lnePersonaImportada;
		private System.ComponentModel.Container components = null;
		#endregion //Variables
		#region Constructores
		#endregion //Constructores
		#region Metodos Generados

		///<summary>
		///frmImportacionDeContabilidadAdvertencia
		///</summary>
		public frmImportacionDeContabilidadAdvertencia() {
			try {
				InitializeComponent();
				// This must run after InitializeComponent, because btnContinuar is created there
				// and hooking its KeyDown any earlier would hit a null reference.
				WriteFieldEvents();
				// These colours are applied after InitializeComponent so they replace the
				// designer's defaults. Any exception is shown through LibError.Show and not
				// rethrown, so construction still returns a form.
				this.lblDatosArchivoDeImportacion.ForeColor = LibColor.LabelSubTitleForeColor();
				this.lblDatosContribuyenteActual.ForeColor = LibColor.LabelSubTitleForeColor();

				this.lneNombreContribuyenteActual.ForeColor = LibColor.LabelCalculatedFieldForeColor();
				this.lneNombreImportado.ForeColor = LibColor.LabelCalculatedFieldForeColor();
				this.lneNumeroDeRifActual.ForeColor = LibColor.LabelCalculatedFieldForeColor();
				this.lneNumeroDeRifImportado.ForeColor = LibColor.LabelCalculatedFieldForeColor();
				this.lnePeriodoActual.ForeColor = LibColor.LabelCalculatedFieldForeColor();
				this.lnePeriodoImportado.ForeColor = LibColor.LabelCalculatedFieldForeColor();
				this.lnePersonaImportada.ForeColor = LibColor.LabelCalculatedFieldForeColor();
				this.lneTipoPersonaActual.ForeColor = LibColor.LabelCalculatedFieldForeColor();

			} catch (Exception ex) {
				LibError.Show(ex);
			}
		}




		private void WriteFieldEvents() {
			// The key handler is attached only to the two buttons, so Escape and F8 are caught
			// here only while one of them has keyboard focus.
			this.btnExit.KeyDown+= new System.Windows.Forms.KeyEventHandler( this.CheckForSpecialKeys );
			this.btnContinuar.KeyDown+= new System.Windows.Forms.KeyEventHandler( this.CheckForSpecialKeys );
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// In this form we need to handle some keyboard keys for special purposes.
		/// </summary>
		private void CheckForSpecialKeys(object sender, System.Windows.Forms.KeyEventArgs e) {
			try {
				// When EnterLikeTab handles the key it returns true and nothing else happens.
				// Escape and F8 are checked only when it returns false.
				if (!LibBaseApi.EnterLikeTab(this,sender, e.KeyCode)) {
					switch (e.KeyCode) {
						case System.Windows.Forms.Keys.Escape:
							this.btnExit_Click(sender,e);
							break;
						case System.Windows.Forms.Keys.F8:
							this.btnContinuar.Focus();
							this.btnContinuar_Click(sender, e);
							break;
					}
				}
			} catch (System.Exception exc) {
				LibError.Show(exc);
			}
		}
		#endregion //Metodos Generados
		#region Metodos Generados Visuales
		/// <summary>
		/// Instrucciones Generadas para el diseñador visual.
		/// ¡No aplicar cambios de forma manual.
		/// puede ser incompatible con el editor visual!
		/// </summary>
		private void InitializeComponent() {
			this.lblMensaje1 = new System.Windows.Forms.Label();
			this.lblMsgDeError = new System.Windows.Forms.Label();
			this.lblDatosContribuyenteActual = new System.Windows.Forms.Label();
			this.lblDatosArchivoDeImportacion = new System.Windows.Forms.Label();
			this.lblNombre = new System.Windows.Forms.Label();
			this.lblNumeroDeRif = new System.Windows.Forms.Label();
			this.lblPeriodo = new System.Windows.Forms.Label();
			this.lneNombreContribuyenteActual = new System.Windows.Forms.Label();
			this.lneNombreImportado = new System.Windows.Forms.Label();
			this.lneNumeroDeRifActual = new System.Windows.Forms.Label();
			this.lneNumeroDeRifImportado = new System.Windows.Forms.Label();
			this.lnePeriodoActual = new System.Windows.Forms.Label();
			this.lnePeriodoImportado = new System.Windows.Forms.Label();
			this.lblMensaje2 = new System.Windows.Forms.Label();
			this.btnContinuar = new System.Windows.Forms.Button();
			this.lblTipoDePersona = new System.Windows.Forms.Label();
			this.lneTipoPersonaActual = new System.Windows.Forms.Label();
			this.lnePersonaImportada = new System.Windows.Forms.Label();
			this.SuspendLayout();
			this.btnExit.ForeColor = System.Drawing.Color.Black;
			this.btnExit.Location = new System.Drawing.Point(184, 328);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(88, 24);
			// 
			// lblMensaje1
			// 
			this.lblMensaje1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMensaje1.Location = new System.Drawing.Point(16, 16);
			this.lblMensaje1.Name = "lblMensaje1";
			this.lblMensaje1.Size = new System.Drawing.Size(664, 40);
			this.lblMensaje1.TabIndex = 0;
			this.lblMensaje1.Text = "Se detectaron las siguientes inconsistencias entre la información del archivo de" +
    " importación de Contabilidad y el Sistema Der:";
			// 
			// lblMsgDeError
			// 
			this.lblMsgDeError.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMsgDeError.ForeColor = System.Drawing.Color.DarkGoldenrod;
			this.lblMsgDeError.Location = new System.Drawing.Point(16, 68);
			this.lblMsgDeError.Name = "lblMsgDeError";
			this.lblMsgDeError.Size = new System.Drawing.Size(664, 28);
			this.lblMsgDeError.TabIndex = 1;
			this.lblMsgDeError.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblDatosContribuyenteActual
			// 
			this.lblDatosContribuyenteActual.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDatosContribuyenteActual.Location = new System.Drawing.Point(73, 112);
			this.lblDatosContribuyenteActual.Name = "lblDatosContribuyenteActual";
			this.lblDatosContribuyenteActual.Size = new System.Drawing.Size(183, 24);
			this.lblDatosContribuyenteActual.TabIndex = 5;
			this.lblDatosContribuyenteActual.Text = "Datos Contribuyente Actual";
			// 
			// lblDatosArchivoDeImportacion
			// 
			this.lblDatosArchivoDeImportacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDatosArchivoDeImportacion.Location = new System.Drawing.Point(388, 112);
			this.lblDatosArchivoDeImportacion.Name = "lblDatosArchivoDeImportacion";
			this.lblDatosArchivoDeImportacion.Size = new System.Drawing.Size(188, 24);
			this.lblDatosArchivoDeImportacion.TabIndex = 6;
			this.lblDatosArchivoDeImportacion.Text = "Datos Archivo de Importación";
			// 
			// lblNombre
			// 
			this.lblNombre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNombre.Location = new System.Drawing.Point(8, 144);
			this.lblNombre.Name = "lblNombre";
			this.lblNombre.Size = new System.Drawing.Size(64, 16);
			this.lblNombre.TabIndex = 7;
			this.lblNombre.Text = "Nombre: ";
			// 
			// lblNumeroDeRif
			// 
			this.lblNumeroDeRif.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNumeroDeRif.Location = new System.Drawing.Point(8, 168);
			this.lblNumeroDeRif.Name = "lblNumeroDeRif";
			this.lblNumeroDeRif.Size = new System.Drawing.Size(64, 16);
			this.lblNumeroDeRif.TabIndex = 8;
			this.lblNumeroDeRif.Text = "N°  RIF: ";
			// 
			// lblPeriodo
			// 
			this.lblPeriodo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPeriodo.Location = new System.Drawing.Point(8, 192);
			this.lblPeriodo.Name = "lblPeriodo";
			this.lblPeriodo.Size = new System.Drawing.Size(56, 16);
			this.lblPeriodo.TabIndex = 9;
			this.lblPeriodo.Text = "Período:";
			// 
			// lneNombreContribuyenteActual
			// 
			this.lneNombreContribuyenteActual.Location = new System.Drawing.Point(80, 144);
			this.lneNombreContribuyenteActual.Name = "lneNombreContribuyenteActual";
			this.lneNombreContribuyenteActual.Size = new System.Drawing.Size(272, 16);
			this.lneNombreContribuyenteActual.TabIndex = 10;
			// 
			// lneNombreImportado
			// 
			this.lneNombreImportado.Location = new System.Drawing.Point(386, 144);
			this.lneNombreImportado.Name = "lneNombreImportado";
			this.lneNombreImportado.Size = new System.Drawing.Size(272, 16);
			this.lneNombreImportado.TabIndex = 11;
			// 
			// lneNumeroDeRifActual
			// 
			this.lneNumeroDeRifActual.Location = new System.Drawing.Point(80, 168);
			this.lneNumeroDeRifActual.Name = "lneNumeroDeRifActual";
			this.lneNumeroDeRifActual.Size = new System.Drawing.Size(272, 16);
			this.lneNumeroDeRifActual.TabIndex = 12;
			// 
			// lneNumeroDeRifImportado
			// 
			this.lneNumeroDeRifImportado.Location = new System.Drawing.Point(386, 168);
			this.lneNumeroDeRifImportado.Name = "lneNumeroDeRifImportado";
			this.lneNumeroDeRifImportado.Size = new System.Drawing.Size(272, 16);
			this.lneNumeroDeRifImportado.TabIndex = 13;
			// 
			// lnePeriodoActual
			// 
			this.lnePeriodoActual.Location = new System.Drawing.Point(80, 192);
			this.lnePeriodoActual.Name = "lnePeriodoActual";
			this.lnePeriodoActual.Size = new System.Drawing.Size(272, 16);
			this.lnePeriodoActual.TabIndex = 14;
			// 
			// lnePeriodoImportado
			// 
			this.lnePeriodoImportado.Location = new System.Drawing.Point(386, 192);
			this.lnePeriodoImportado.Name = "lnePeriodoImportado";
			this.lnePeriodoImportado.Size = new System.Drawing.Size(272, 16);
			this.lnePeriodoImportado.TabIndex = 15;
			// 
			// lblMensaje2
			// 
			this.lblMensaje2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMensaje2.Location = new System.Drawing.Point(16, 248);
			this.lblMensaje2.Name = "lblMensaje2";
			this.lblMensaje2.Size = new System.Drawing.Size(648, 66);
			this.lblMensaje2.TabIndex = 16;
			this.lblMensaje2.Text = "Estas inconsistencias pueden indicar que está importando datos de otra compañía o" +
    " que está tratando de incluir datos de otro periodo.  Antes de continuar con el " +
    "proceso de importación, recomendamos que revise cuidadosamente los datos que vie" +
    "nen en el archivo de importación y verifique que coinciden con los del Contribuy" +
    "ente Actual.";
			// 
			// btnContinuar
			// 
			this.btnContinuar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnContinuar.ForeColor = System.Drawing.Color.Black;
			this.btnContinuar.Location = new System.Drawing.Point(408, 328);
			this.btnContinuar.Name = "btnContinuar";
			this.btnContinuar.Size = new System.Drawing.Size(96, 24);
			this.btnContinuar.TabIndex = 19;
			this.btnContinuar.Text = "&Continuar";
			this.ttpInfo.SetToolTip(this.btnContinuar, "Presione \x003CF8\x003E para proceder con la importación");
			this.btnContinuar.Click += new System.EventHandler(this.btnContinuar_Click);
			// 
			// lblTipoDePersona
			// 
			this.lblTipoDePersona.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTipoDePersona.Location = new System.Drawing.Point(8, 216);
			this.lblTipoDePersona.Name = "lblTipoDePersona";
			this.lblTipoDePersona.Size = new System.Drawing.Size(56, 16);
			this.lblTipoDePersona.TabIndex = 20;
			this.lblTipoDePersona.Text = "Persona";
			// 
			// lneTipoPersonaActual
			// 
			this.lneTipoPersonaActual.Location = new System.Drawing.Point(80, 216);
			this.lneTipoPersonaActual.Name = "lneTipoPersonaActual";
			this.lneTipoPersonaActual.Size = new System.Drawing.Size(272, 16);
			this.lneTipoPersonaActual.TabIndex = 21;
			// 
			// lnePersonaImportada
			// 
			this.lnePersonaImportada.Location = new System.Drawing.Point(386, 216);
			this.lnePersonaImportada.Name = "lnePersonaImportada";
			this.lnePersonaImportada.Size = new System.Drawing.Size(272, 16);
			this.lnePersonaImportada.TabIndex = 1;
			// 
			// frmImportacionDeContabilidadAdvertencia
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(696, 367);
			this.Controls.Add(this.lnePersonaImportada);
			this.Controls.Add(this.lneTipoPersonaActual);
			this.Controls.Add(this.lblTipoDePersona);
			this.Controls.Add(this.btnContinuar);
			this.Controls.Add(this.lblMensaje2);
			this.Controls.Add(this.lnePeriodoImportado);
			this.Controls.Add(this.lnePeriodoActual);
			this.Controls.Add(this.lneNumeroDeRifImportado);
			this.Controls.Add(this.lneNumeroDeRifActual);
			this.Controls.Add(this.lneNombreImportado);
			this.Controls.Add(this.lneNombreContribuyenteActual);
			this.Controls.Add(this.lblPeriodo);
			this.Controls.Add(this.lblNumeroDeRif);
			this.Controls.Add(this.lblNombre);
			this.Controls.Add(this.lblDatosArchivoDeImportacion);
			this.Controls.Add(this.lblDatosContribuyenteActual);
			this.Controls.Add(this.lblMsgDeError);
			this.Controls.Add(this.lblMensaje1);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ForeColor = System.Drawing.Color.Navy;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "frmImportacionDeContabilidadAdvertencia";
			this.Text = "ADVERTENCIA";
			this.Controls.SetChildIndex(this.lblMensaje1, 0);
			this.Controls.SetChildIndex(this.lblMsgDeError, 0);
			this.Controls.SetChildIndex(this.lblDatosContribuyenteActual, 0);
			this.Controls.SetChildIndex(this.lblDatosArchivoDeImportacion, 0);
			this.Controls.SetChildIndex(this.lblNombre, 0);
			this.Controls.SetChildIndex(this.lblNumeroDeRif, 0);
			this.Controls.SetChildIndex(this.lblPeriodo, 0);
			this.Controls.SetChildIndex(this.lneNombreContribuyenteActual, 0);
			this.Controls.SetChildIndex(this.lneNombreImportado, 0);
			this.Controls.SetChildIndex(this.lneNumeroDeRifActual, 0);
			this.Controls.SetChildIndex(this.lneNumeroDeRifImportado, 0);
			this.Controls.SetChildIndex(this.lnePeriodoActual, 0);
			this.Controls.SetChildIndex(this.lnePeriodoImportado, 0);
			this.Controls.SetChildIndex(this.lblMensaje2, 0);
			this.Controls.SetChildIndex(this.btnContinuar, 0);
			this.Controls.SetChildIndex(this.lblTipoDePersona, 0);
			this.Controls.SetChildIndex(this.btnExit, 0);
			this.Controls.SetChildIndex(this.lneTipoPersonaActual, 0);
			this.Controls.SetChildIndex(this.lnePersonaImportada, 0);
			this.ResumeLayout(false);

		}


		
		public void InicializaValoresDeLosControles(string valValoresEnArchivo,
													string valMensajeTotal,
													string valFechaDeInicioStr,
													string valFechaDeCierreStr) {

			insImportarDeContabilidad = new clsImportarDeContabilidad();
			mContinueImporting = false;
			lblMsgDeError.Text = valMensajeTotal;

			// The file values arrive as one semicolon-separated string in the order RIF, name,
			// person, period. Each call reads the next field and shortens the string passed by
			// ref, so "A;B;C;D" fills the four imported labels with A, B, C and D. Reordering
			// these calls would put values under the wrong captions.
			String valTokenDelimiter = ";";
			this.lneNumeroDeRifImportado.Text = LibImportData.ReadValueUntilDelimiterAndCutLine( ref valValoresEnArchivo, valTokenDelimiter );
			this.lneNombreImportado.Text = LibImportData.ReadValueUntilDelimiterAndCutLine( ref valValoresEnArchivo, valTokenDelimiter);
			this.lnePersonaImportada.Text = LibImportData.ReadValueUntilDelimiterAndCutLine( ref valValoresEnArchivo, valTokenDelimiter);
			this.lnePeriodoImportado.Text = LibImportData.ReadValueUntilDelimiterAndCutLine( ref valValoresEnArchivo, valTokenDelimiter);

			// The current-taxpayer column comes from clsCompaniaActual. The period is built from
			// the caller's two date strings in the form "start - end".
			this.lneNombreContribuyenteActual.Text = clsCompaniaActual.Nombre;
			this.lneNumeroDeRifActual.Text = clsCompaniaActual.NumeroDeRIF;
			this.lnePeriodoActual.Text = valFechaDeInicioStr + " - " + valFechaDeCierreStr;
			this.lneTipoPersonaActual.Text = clsCompaniaActual.TipoDePersonaFiscalAsString;

		}


		public void btnContinuar_Click(object sender, EventArgs e) {
			try {
				// The flag is set before Close so that a caller reading ContinueImporting after
				// the dialog closes sees true.
				mContinueImporting = true;
				this.Close();
			} catch (Exception ex) {
				LibError.Show(ex);
			}
		}

		/// <summary>
		/// Stays false if the dialog was left by Escape, the exit button or the window's close box.
		/// None of those paths set it.
		/// </summary>
		public bool ContinueImporting { 
			get { return mContinueImporting; }
		}

		



		#endregion //Metodos Generados Visuales

	}
}
