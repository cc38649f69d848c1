/*
 * Imports taxpayer (contribuyentes) and accountant (contadores) records from the DOS programs DPJ
 * or DPN into the database, in one of two modes fixed at construction. In DOS mode the user points
 * at the program's executable. LibImportData checks and prepares its IMPEXP folder, and
 * contrib.exp and contador.exp are read from there. In the mode flagged by the constructor
 * argument, the user picks CONTRIB.EXP directly, and contador.exp is taken from the same folder.
 * Both paths count each file's records, reopen the file, show the progress panel and pass the
 * progress bar and counter label to the importer objects. Afterwards they show a result file if a
 * stage failed and reselect the company. The path field is shared state: the radio handlers, the
 * browse button and the import click all read or reset it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Gizeh = LibCyretra.Base;
using CyretraAp = LibCyretra.IOMng;
using LibCyretra.Base;
using LibCyretra.IOMng;
using LibCyretra.Reportes;
using LibCyretra;

namespace Der
{
	public class frmImportarDeDOS : Form
	{
		private RadioButton rdbDPN;
		private RadioButton rdbDPJ;
		private Label lblImportarDesde;
		private Label lblPathDelPrograma;
		private TextBox txtPathDelPrograma;
		/// <summary>
		/// Path the import works from: the DOS executable in DOS mode, or the chosen CONTRIB.EXP in
		/// the other mode. Each radio change clears it, and the import click refills it from the
		/// text box if it is still empty.
		/// </summary>
		string mPathDelArchivoAEjecutar;
		private Label lblProcessImportados;
		private Label lblDe;
		private Label lblNumeroDeRegistros;
		private ProgressBar pgbProcess;
		private Label lblContador;
		private Panel pnlProcessState;
		private Button btnSearchExe;
		private Label lblProcessMsj;
		private Label lblTitInfoDosCompatibleVersion;
		/// <summary>
		/// Code of the company that was current when the import started, used afterwards to search
		/// for that company and select it again.
		/// </summary>
		string mCodigoCiaOrg;
		private Panel pnlRutaProgramaDos;
        /// <summary>
        /// Set once in the constructor; chooses labels, default path, version text, file filter and
        /// which import routine runs.
        /// </summary>
        private bool mEsConversionWinVista;
		/// <summary>
		/// Both importers are created lazily on the first import and reused on later clicks.
		/// </summary>
		private clsImportarContribuyentes insImportarContribuyentes;
		private clsImportarContadores insImportarContadores;

		public frmImportarDeDOS(bool valEsConversionWinVista)
		{
			try
			{
                // The flag must be set before ConfigurarPathDelProgramaDPJ and
                // FillInfoDosCompatibleVersion run below, since both read it. DPJ is the radio
                // checked by the designer, so its path configuration is the one applied here.
                mEsConversionWinVista = valEsConversionWinVista;
				InitializeComponent();
				WriteFieldEvents();
				InitializeVariable();
				// The path box is read-only and disabled, so the path changes only through the
				// browse button or a radio change.
				LibBaseApi.DisableControl(txtPathDelPrograma);
				StartPosition = FormStartPosition.CenterScreen;
				FormBorderStyle = FormBorderStyle.FixedDialog;
				lblTitInfoDosCompatibleVersion.ForeColor = LibColor.LabelTitleForeColor();
				FillInfoDosCompatibleVersion();
				ConfigurarPathDelProgramaDPJ();
			}
			catch (Exception Exc)
			{
				LibError.Show(Exc);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
			// Undoes the registration made in the Load handler.
			LibApp.RemoveFormFromCollection(this);
		}

		#region Windows Form Designer generated code
		private System.Windows.Forms.Button btnImportar;
		private System.Windows.Forms.Button btnCancelar;
		private System.Windows.Forms.OpenFileDialog ofdSearchFile;
		private System.Windows.Forms.Panel pnlProgramaDeOrigen;
        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private void InitializeComponent()
		{
			this.btnImportar = new System.Windows.Forms.Button();
			this.btnCancelar = new System.Windows.Forms.Button();
			this.ofdSearchFile = new System.Windows.Forms.OpenFileDialog();
			this.lblImportarDesde = new System.Windows.Forms.Label();
			this.pnlProgramaDeOrigen = new System.Windows.Forms.Panel();
			this.rdbDPN = new System.Windows.Forms.RadioButton();
			this.rdbDPJ = new System.Windows.Forms.RadioButton();
			this.lblPathDelPrograma = new System.Windows.Forms.Label();
			this.txtPathDelPrograma = new System.Windows.Forms.TextBox();
			this.lblProcessImportados = new System.Windows.Forms.Label();
			this.lblDe = new System.Windows.Forms.Label();
			this.lblNumeroDeRegistros = new System.Windows.Forms.Label();
			this.pgbProcess = new System.Windows.Forms.ProgressBar();
			this.lblContador = new System.Windows.Forms.Label();
			this.pnlProcessState = new System.Windows.Forms.Panel();
			this.lblProcessMsj = new System.Windows.Forms.Label();
			this.btnSearchExe = new System.Windows.Forms.Button();
			this.lblTitInfoDosCompatibleVersion = new System.Windows.Forms.Label();
			this.pnlRutaProgramaDos = new System.Windows.Forms.Panel();
			this.pnlProgramaDeOrigen.SuspendLayout();
			this.pnlProcessState.SuspendLayout();
			this.pnlRutaProgramaDos.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnImportar
			// 
			this.btnImportar.Location = new System.Drawing.Point(286, 224);
			this.btnImportar.Name = "btnImportar";
			this.btnImportar.Size = new System.Drawing.Size(72, 24);
			this.btnImportar.TabIndex = 0;
			this.btnImportar.Text = "&Importar";
			// 
			// btnCancelar
			// 
			this.btnCancelar.Location = new System.Drawing.Point(382, 224);
			this.btnCancelar.Name = "btnCancelar";
			this.btnCancelar.Size = new System.Drawing.Size(72, 24);
			this.btnCancelar.TabIndex = 1;
			this.btnCancelar.Text = "&Cancelar";
			// 
			// lblImportarDesde
			// 
			this.lblImportarDesde.ForeColor = System.Drawing.Color.Navy;
			this.lblImportarDesde.Location = new System.Drawing.Point(5, 8);
			this.lblImportarDesde.Name = "lblImportarDesde";
			this.lblImportarDesde.Size = new System.Drawing.Size(160, 16);
			this.lblImportarDesde.TabIndex = 2;
			this.lblImportarDesde.Text = "Importación de Datos desde:";
			// 
			// pnlProgramaDeOrigen
			// 
			this.pnlProgramaDeOrigen.Controls.Add(this.rdbDPN);
			this.pnlProgramaDeOrigen.Controls.Add(this.rdbDPJ);
			this.pnlProgramaDeOrigen.Location = new System.Drawing.Point(172, 4);
			this.pnlProgramaDeOrigen.Name = "pnlProgramaDeOrigen";
			this.pnlProgramaDeOrigen.Size = new System.Drawing.Size(282, 21);
			this.pnlProgramaDeOrigen.TabIndex = 3;
			// 
			// rdbDPN
			// 
			this.rdbDPN.ForeColor = System.Drawing.Color.Navy;
			this.rdbDPN.Location = new System.Drawing.Point(131, 1);
			this.rdbDPN.Name = "rdbDPN";
			this.rdbDPN.Size = new System.Drawing.Size(96, 16);
			this.rdbDPN.TabIndex = 1;
			this.rdbDPN.Text = "DPN";
			// 
			// rdbDPJ
			// 
			this.rdbDPJ.Checked = true;
			this.rdbDPJ.ForeColor = System.Drawing.Color.Navy;
			this.rdbDPJ.Location = new System.Drawing.Point(3, 1);
			this.rdbDPJ.Name = "rdbDPJ";
			this.rdbDPJ.Size = new System.Drawing.Size(80, 16);
			this.rdbDPJ.TabIndex = 0;
			this.rdbDPJ.TabStop = true;
			this.rdbDPJ.Text = "DPJ";
			// 
			// lblPathDelPrograma
			// 
			this.lblPathDelPrograma.ForeColor = System.Drawing.Color.Navy;
			this.lblPathDelPrograma.Location = new System.Drawing.Point(7, 7);
			this.lblPathDelPrograma.Name = "lblPathDelPrograma";
			this.lblPathDelPrograma.Size = new System.Drawing.Size(409, 16);
			this.lblPathDelPrograma.TabIndex = 4;
			this.lblPathDelPrograma.Text = "Ruta del Programa";
			// 
			// txtPathDelPrograma
			// 
			this.txtPathDelPrograma.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txtPathDelPrograma.Location = new System.Drawing.Point(7, 26);
			this.txtPathDelPrograma.Name = "txtPathDelPrograma";
			this.txtPathDelPrograma.ReadOnly = true;
			this.txtPathDelPrograma.Size = new System.Drawing.Size(409, 20);
			this.txtPathDelPrograma.TabIndex = 5;
			this.txtPathDelPrograma.TabStop = false;
			this.txtPathDelPrograma.Text = "C:\\Northwind\\DPJ\\DPJ.exe";
			// 
			// lblProcessImportados
			// 
			this.lblProcessImportados.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lblProcessImportados.ForeColor = System.Drawing.Color.DarkGoldenrod;
			this.lblProcessImportados.Location = new System.Drawing.Point(8, 51);
			this.lblProcessImportados.Name = "lblProcessImportados";
			this.lblProcessImportados.Size = new System.Drawing.Size(56, 16);
			this.lblProcessImportados.TabIndex = 4;
			this.lblProcessImportados.Text = "Registro:";
			// 
			// lblDe
			// 
			this.lblDe.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lblDe.ForeColor = System.Drawing.Color.DarkGoldenrod;
			this.lblDe.Location = new System.Drawing.Point(128, 51);
			this.lblDe.Name = "lblDe";
			this.lblDe.Size = new System.Drawing.Size(24, 16);
			this.lblDe.TabIndex = 3;
			this.lblDe.Text = "de";
			this.lblDe.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblNumeroDeRegistros
			// 
			this.lblNumeroDeRegistros.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lblNumeroDeRegistros.ForeColor = System.Drawing.Color.DarkGoldenrod;
			this.lblNumeroDeRegistros.Location = new System.Drawing.Point(152, 51);
			this.lblNumeroDeRegistros.Name = "lblNumeroDeRegistros";
			this.lblNumeroDeRegistros.Size = new System.Drawing.Size(120, 16);
			this.lblNumeroDeRegistros.TabIndex = 1;
			this.lblNumeroDeRegistros.Text = "lblNumeroDeRegistros";
			// 
			// pgbProcess
			// 
			this.pgbProcess.BackColor = System.Drawing.Color.WhiteSmoke;
			this.pgbProcess.Location = new System.Drawing.Point(7, 28);
			this.pgbProcess.Maximum = 200;
			this.pgbProcess.Name = "pgbProcess";
			this.pgbProcess.Size = new System.Drawing.Size(433, 16);
			this.pgbProcess.Step = 5;
			this.pgbProcess.TabIndex = 0;
			// 
			// lblContador
			// 
			this.lblContador.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lblContador.ForeColor = System.Drawing.Color.DarkGoldenrod;
			this.lblContador.Location = new System.Drawing.Point(64, 51);
			this.lblContador.Name = "lblContador";
			this.lblContador.Size = new System.Drawing.Size(64, 16);
			this.lblContador.TabIndex = 2;
			this.lblContador.Text = "lblContador";
			this.lblContador.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// pnlProcessState
			// 
			this.pnlProcessState.BackColor = System.Drawing.Color.WhiteSmoke;
			this.pnlProcessState.Controls.Add(this.lblProcessMsj);
			this.pnlProcessState.Controls.Add(this.lblProcessImportados);
			this.pnlProcessState.Controls.Add(this.lblDe);
			this.pnlProcessState.Controls.Add(this.lblNumeroDeRegistros);
			this.pnlProcessState.Controls.Add(this.lblContador);
			this.pnlProcessState.Controls.Add(this.pgbProcess);
			this.pnlProcessState.Location = new System.Drawing.Point(5, 135);
			this.pnlProcessState.Name = "pnlProcessState";
			this.pnlProcessState.Size = new System.Drawing.Size(449, 72);
			this.pnlProcessState.TabIndex = 7;
			this.pnlProcessState.Visible = false;
			// 
			// lblProcessMsj
			// 
			this.lblProcessMsj.ForeColor = System.Drawing.Color.DarkGoldenrod;
			this.lblProcessMsj.Location = new System.Drawing.Point(8, 8);
			this.lblProcessMsj.Name = "lblProcessMsj";
			this.lblProcessMsj.Size = new System.Drawing.Size(408, 16);
			this.lblProcessMsj.TabIndex = 5;
			this.lblProcessMsj.Text = "Procesando la Información...";
			// 
			// btnSearchExe
			// 
			this.btnSearchExe.Location = new System.Drawing.Point(419, 25);
			this.btnSearchExe.Name = "btnSearchExe";
			this.btnSearchExe.Size = new System.Drawing.Size(25, 22);
			this.btnSearchExe.TabIndex = 8;
			this.btnSearchExe.Text = "...";
			// 
			// lblTitInfoDosCompatibleVersion
			// 
			this.lblTitInfoDosCompatibleVersion.Location = new System.Drawing.Point(5, 32);
			this.lblTitInfoDosCompatibleVersion.Name = "lblTitInfoDosCompatibleVersion";
			this.lblTitInfoDosCompatibleVersion.Size = new System.Drawing.Size(449, 36);
			this.lblTitInfoDosCompatibleVersion.TabIndex = 9;
			this.lblTitInfoDosCompatibleVersion.Text = "lblTitInfoDosCompatibleVersion";
			// 
			// pnlRutaProgramaDos
			// 
			this.pnlRutaProgramaDos.Controls.Add(this.btnSearchExe);
			this.pnlRutaProgramaDos.Controls.Add(this.lblPathDelPrograma);
			this.pnlRutaProgramaDos.Controls.Add(this.txtPathDelPrograma);
			this.pnlRutaProgramaDos.Location = new System.Drawing.Point(5, 71);
			this.pnlRutaProgramaDos.Name = "pnlRutaProgramaDos";
			this.pnlRutaProgramaDos.Size = new System.Drawing.Size(449, 52);
			this.pnlRutaProgramaDos.TabIndex = 10;
			// 
			// frmImportarDeDOS
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(457, 250);
			this.Controls.Add(this.lblTitInfoDosCompatibleVersion);
			this.Controls.Add(this.pnlProcessState);
			this.Controls.Add(this.pnlProgramaDeOrigen);
			this.Controls.Add(this.lblImportarDesde);
			this.Controls.Add(this.btnCancelar);
			this.Controls.Add(this.btnImportar);
			this.Controls.Add(this.pnlRutaProgramaDos);
			this.Name = "frmImportarDeDOS";
			this.Text = "Importación de Datos Desde DPJ/DPN";
			this.Load += new System.EventHandler(this.frmImportarDeDOS_Load);
			this.pnlProgramaDeOrigen.ResumeLayout(false);
			this.pnlProcessState.ResumeLayout(false);
			this.pnlRutaProgramaDos.ResumeLayout(false);
			this.pnlRutaProgramaDos.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// All five focusable controls share one key handler, so Esc and F6 work wherever the focus
		/// is. The Load handler is wired in the designer code instead.
		/// </summary>
		private void WriteFieldEvents()
		{
			btnSearchExe.Click += new EventHandler(btnSearchExe_Click);
			btnCancelar.Click += new EventHandler(btnCancelar_Click);
			btnImportar.Click += new EventHandler(btnImportar_Click);
			rdbDPJ.CheckedChanged += new EventHandler(rdbDPJ_CheckedChanged);
			rdbDPN.CheckedChanged += new EventHandler(rdbDPN_CheckedChanged);
			rdbDPJ.KeyDown += new KeyEventHandler(CheckForSpecialKeys);
			rdbDPN.KeyDown += new KeyEventHandler(CheckForSpecialKeys);
			btnSearchExe.KeyDown += new KeyEventHandler(CheckForSpecialKeys);
			btnImportar.KeyDown += new KeyEventHandler(CheckForSpecialKeys);
			btnCancelar.KeyDown += new KeyEventHandler(CheckForSpecialKeys);
		}

		private void InitializeVariable()
		{
			mPathDelArchivoAEjecutar = "";
		}

		private void CheckForSpecialKeys(object sender, KeyEventArgs e)
		{
			try
			{
				// LibBaseApi.EnterLikeTab gets the key first; only when it returns false do Escape
				// cancel and F6 start the import.
				if (!LibBaseApi.EnterLikeTab(this, sender, e.KeyCode))
				{
					switch (e.KeyCode)
					{
						case Keys.Escape: btnCancelar_Click(sender, e); break;
						case Keys.F6: btnImportar_Click(sender, e); break;
					}
				}
			}
			catch (Exception Exc)
			{
				LibError.Show(Exc);
			}
		}

		private void btnCancelar_Click(object sender, EventArgs e)
		{
			try
			{
				// Clearing CausesValidation on the focused control lets Close proceed without that
				// control's validation running.
				ActiveControl.CausesValidation = false;
				Close();
			}
			catch (Exception Exc)
			{
				LibError.Show(Exc);
			}
		}

		private void btnImportar_Click(object sender, EventArgs e)
		{
			try
			{
				// Falls back to the shown path when the field is empty, for example after the
				// handler of the radio being unchecked cleared it.
				if (LibString.Len(mPathDelArchivoAEjecutar, true) == 0)
				{
					mPathDelArchivoAEjecutar = txtPathDelPrograma.Text;
				}
                if (mEsConversionWinVista)
                {
                    if (RealizaLaImportacionWinVista())
                    {
                        LibMsg.Success(this, "Se ha realizado la importación satisfactoriamente");
                    }
                }
                else
                {
                    if (RealizaLaImportacion())
                    {
                        LibMsg.Success(this, "Se ha realizado la importación satisfactoriamente");
                    }
                }
				// The form closes after any completed import attempt, successful or not; only an
				// exception, shown by the catch, leaves it open.
				Close();
			}
			catch (Exception Exc)
			{
				LibError.Show(Exc);
			}
		}

		private bool RealizaLaImportacion()
		{
			int mTotalDeRegistros = 0;
			bool pgbImportIsOK = true;
			string mNombreExeBaseImport;
			string mDos;
			// The selected radio picks the file name and program tag passed to
			// CanExecuteDOSConvertProcess: imp906.zz with DPJ, otherwise imp935.zz with DPN.
			if (rdbDPJ.Checked)
			{
				mNombreExeBaseImport = "imp906.zz";
				mDos = "DPJ";
			}
			else
			{
				mNombreExeBaseImport = "imp935.zz";
				mDos = "DPN";
			}
			if (insImportarContribuyentes == null)
			{
				insImportarContribuyentes = new clsImportarContribuyentes();
			}
			if (insImportarContadores == null)
			{
				insImportarContadores = new clsImportarContadores();
			}
			mCodigoCiaOrg = clsCompaniaActual.Codigo;
			if (rdbDPJ.Checked || rdbDPN.Checked)
			{
                // If LibImportData reports that the conversion cannot run for this program, the
                // import returns false before any file is deleted or read.
                if (!LibImportData.CanExecuteDOSConvertProcess(mPathDelArchivoAEjecutar," /PUEDOCONVERTIR",mNombreExeBaseImport,mDos))
                {
                    return false;
                }
				string mPathDeApp = LibIO.DirectoryName(mPathDelArchivoAEjecutar);
                // Deletes conver.zz and both export files for the program's directory before
                // conver.zz is created again, so results of an earlier run are not read.
                LibImportData.DeleteFilesFromDOSFolderImpExp(mPathDeApp, new string[] { "conver.zz", "contrib.exp", "contador.exp" });
				// When creating conver.zz fails, the result is false and neither export file is
				// read.
				if (LibImportData.CreateImportTextFileInDOSFolderImpExp(mPathDelArchivoAEjecutar, " /conversionwindows", "conver.zz"))
				{
					// Brings the form back to the front and repaints it before the progress panel
					// is shown.
					this.BringToFront();
					this.Refresh();
					insImportarContribuyentes.AbreElArchivoDeImportacion(LibIO.DirectoryName(mPathDelArchivoAEjecutar) + @"IMPEXP\" + "contrib.exp");
					// Counting and reading are separate passes: the file is opened and counted,
					// then closed and reopened so the save pass starts from the first record. The
					// count becomes the progress bar maximum.
					mTotalDeRegistros = insImportarContribuyentes.CuentaLosRegistrosDelArchivoDeContribuyentes();
					insImportarContribuyentes.CierraElArchivoDeImportacion();
					insImportarContribuyentes.AbreElArchivoDeImportacion(LibIO.DirectoryName(mPathDelArchivoAEjecutar) + @"IMPEXP\" + "contrib.exp");
					ConfigAndShowProgressObjects("Contribuyentes", mTotalDeRegistros);
					// A contribuyentes failure is only recorded; the contadores stage still runs.
					if (insImportarContribuyentes.SePuedeGrabarLaInformacionEnLaBaseDeDatos(ref pgbProcess, ref lblContador, rdbDPJ, mPathDelArchivoAEjecutar, mEsConversionWinVista) == false)
					{
						pgbImportIsOK = false;
					}
					insImportarContadores.AbreElArchivoDeImportacion(LibIO.DirectoryName(mPathDelArchivoAEjecutar) + @"IMPEXP\" + "contador.exp");
					mTotalDeRegistros = insImportarContadores.CuentaLosRegistrosDelArchivoDeContadores();
					insImportarContadores.CierraElArchivoDeImportacion();
					insImportarContadores.AbreElArchivoDeImportacion(LibIO.DirectoryName(mPathDelArchivoAEjecutar) + @"IMPEXP\" + "contador.exp");
					ConfigAndShowProgressObjects("Contadores", mTotalDeRegistros);
					// The earlier flag is folded into this test, so a failure in either stage
					// shows the contribuyentes result file on screen and makes the method return
					// false.
					if (!(insImportarContadores.SePuedeGrabarLaInformacionEnLaBaseDeDatos(ref pgbProcess, ref lblContador)) || !pgbImportIsOK)
					{
						LibLibraryRpt.PrintGenericTextFile(ePrintingDevice.Monitor, "Resultado de Conversión", insImportarContribuyentes.NombreArchivoDeResultado(), false, false);
						pgbImportIsOK = false;
					}
					insImportarContribuyentes.CierraElArchivoDeImportacion();
					insImportarContadores.CierraElArchivoDeImportacion();
					// Runs even when a stage failed, so the company selection is restored after
					// any import that got past the preconditions.
					SiNoHayNingunaEmpresaEscogidaEscogeLaPrimera();
				}
				else
				{
					pgbImportIsOK = false;
				}
			}
			return pgbImportIsOK;
		}

		private void btnSearchExe_Click(object sender, EventArgs e)
		{
			try
			{
                // The browse dialog depends on the mode: an .EXP file in one mode, an executable
                // in DOS mode.
                if (mEsConversionWinVista)
                {
                    ConvercionVista();
                }
                else
                {
                    ConvercionDOS();
                }
			}
			catch (Exception Exc)
			{
				LibError.Show(Exc);
			}
		}
		
		private void rdbDPJ_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// The handler of the radio being unchecked only clears the path and refreshes the
				// version message. The handler of the radio being checked also resets the default
				// path and re-validates it.
				mPathDelArchivoAEjecutar = "";
				if (rdbDPJ.Checked)
				{
                    ConfigurarPathDelProgramaDPJ();
					// The check reads the default path just set, so in DOS mode its file name is
					// DPJ.EXE and Importar is enabled again.
					ChequearArchivoSeleccionadoDPJ();
				}
				FillInfoDosCompatibleVersion();
			}
			catch (Exception Exc)
			{
				LibError.Show(Exc);
			}
		}

		private void rdbDPN_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				mPathDelArchivoAEjecutar = "";
				if (rdbDPN.Checked)
				{
                    ConfigurarPathDelProgramaDPN();
					ChequearArchivoSeleccionadoDPN();
				}
				FillInfoDosCompatibleVersion();
			}
			catch (Exception Exc)
			{
				LibError.Show(Exc);
			}
		}

		private void frmImportarDeDOS_Load(object sender, EventArgs e)
		{
			try
			{
				LibApp.AddFormToCollection(this);
			}
			catch (Exception Exc)
			{
				LibError.Show(Exc);
			}
		}

		private void SiNoHayNingunaEmpresaEscogidaEscogeLaPrimera()
		{
			clsCompaniaNav insCompaniaNav;
			bool pNoExistenCompanias;

			insCompaniaNav = new clsCompaniaNav();
			// ConsecutivoCompania 0 means no company is chosen. If so, the first company the user
			// can reach is chosen and a warning is shown when none exists. Otherwise the company
			// saved in mCodigoCiaOrg is searched for by code and loaded again, and the
			// post-selection processes run.
			if (clsCompaniaActual.ConsecutivoCompania == 0)
			{
                if (insCompaniaNav.EscogeLaPrimeraCompania(out pNoExistenCompanias))
				{
					clsLibDer.EjecutaProcesosPostEscogerCompania();
				}
				else
				{
					if (pNoExistenCompanias)
					{
						LibMsg.Warning("Usted no tiene acceso a ninguna de las empresas del sistema.\nComuníquese con su Supervisor.");
					}
				}
			}
			else
			{
				if (insCompaniaNav.SearchByCodigo(mCodigoCiaOrg, true))
				{
					clsCompaniaActual.FillValues(insCompaniaNav);
					clsLibDer.EjecutaProcesosPostEscogerCompania();
				}
			}
		}

		private void ConfigAndShowProgressObjects(string valModule, int valTotalDeRegistros)
		{
			// Each Refresh repaints at once, because the import runs synchronously inside the
			// click handler and the form would not repaint otherwise.
			lblProcessMsj.Text = "Procesando la Información de " + valModule + "....";
			lblProcessMsj.Refresh();
			// The bar is rescaled for each stage. Example: 120 contador records give a 0 to 120
			// range, and the labels read "Registro: 0 de 120" until the importer advances them.
			pgbProcess.Maximum = valTotalDeRegistros;
			pgbProcess.Value = 0;
			lblContador.Text = LibConvert.ToStr(0);
			lblContador.Refresh();
			lblNumeroDeRegistros.Text = valTotalDeRegistros.ToString();
			lblNumeroDeRegistros.Refresh();
			pnlProcessState.Visible = true;
			pnlProcessState.Refresh();
		}

		private void FillInfoDosCompatibleVersion()
		{
			String strMsj;
            String strVersionWinVista;
            String strVersionDos;

            // The version shown depends on both mode and program. In the flagged mode it is DPJ
            // 9.34 and DPN 9.36; in DOS mode it is DPJ 9.27 and DPN 9.35.
            if (mEsConversionWinVista)
            {
                strVersionWinVista = "9.34";
                strVersionDos = "9.36";
            }
            else
            {
                strVersionWinVista = "9.27";
                strVersionDos = "9.35";
            }
			if (rdbDPJ.Checked)
			{
                strMsj = "Si su programa DPJ de DOS es anterior a la versión " + strVersionWinVista + ", debe actualizarlo primero.";
			}
			else
			{
                strMsj = "Si su programa DPN de DOS es anterior a la versión " + strVersionDos + ", debe actualizarlo primero.";
			}
			lblTitInfoDosCompatibleVersion.Text = strMsj;	
		}

        /// <summary>
        /// In the flagged mode the label and default point to a folder (C:\) for .EXP files; in DOS
        /// mode they point to the default executable. The path field is copied from the box, so an
        /// import can start without browsing.
        /// </summary>
        private void ConfigurarPathDelProgramaDPJ() 
        {
            if (mEsConversionWinVista)
            {
                lblPathDelPrograma.Text = "Ruta de Archivos .EXP a Importar";
                txtPathDelPrograma.Text = "C:\\";
            }
            else
            {
                lblPathDelPrograma.Text = "Ruta del Programa";
                txtPathDelPrograma.Text = @"C:\Northwind\DPJ\DPJ.exe";
            }
            mPathDelArchivoAEjecutar = txtPathDelPrograma.Text;	
        }

        /// <summary>
        /// Same as ConfigurarPathDelProgramaDPJ, with the DPN executable as the DOS-mode default.
        /// </summary>
        private void ConfigurarPathDelProgramaDPN()
        {
            if (mEsConversionWinVista)
            {
                lblPathDelPrograma.Text = "Ruta de Archivos .EXP a Importar";
                txtPathDelPrograma.Text = "C:\\";
            }
            else
            {
                lblPathDelPrograma.Text = "Ruta del Programa";
                txtPathDelPrograma.Text = @"C:\Northwind\DPN\DPN.exe";
            }
            mPathDelArchivoAEjecutar = txtPathDelPrograma.Text;
        }

        /// <summary>
        /// Cancelling the dialog changes nothing. Otherwise the chosen path is stored and shown
        /// even when it is wrong. Its file name must match DPJ.EXE or DPN.EXE, depending on the
        /// radio; a mismatch shows an error and disables Importar, and a match enables it.
        /// </summary>
        private void ConvercionDOS()
        {
            OpenFileDialog mObjOpenFileDialog = new OpenFileDialog();
            mObjOpenFileDialog.Filter = "Archivos ejecutables(*.exe)|*.exe";
            mObjOpenFileDialog.FilterIndex = 1;
            mObjOpenFileDialog.RestoreDirectory = true;
            if (mObjOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                string mNombreArchivoSeleccionado;
                mPathDelArchivoAEjecutar = mObjOpenFileDialog.FileName;
                mNombreArchivoSeleccionado = CyretraAp.LibFile.FileNameOf(mPathDelArchivoAEjecutar);
                txtPathDelPrograma.Text = mPathDelArchivoAEjecutar;
                if (rdbDPJ.Checked)
                {
                    if (!LibString.S1IsEqualToS2(mNombreArchivoSeleccionado, "DPJ.EXE"))
                    {
                        LibMsg.Error(this, "Está ejecutando el programa incorrecto. " +
                            "Debe ejecutar el DPJ.exe", "ERROR");
                        LibBaseApi.EnableControl(btnImportar, false);
                        return;
                    }
                    else
                    {
                        LibBaseApi.EnableControl(btnImportar, true);
                    }
                }
                else
                {
                    if (!LibString.S1IsEqualToS2(mNombreArchivoSeleccionado, "DPN.EXE"))
                    {
                        LibMsg.Error(this, "Está ejecutando el programa incorrecto. " +
                            "Debe ejecutar el DPN.exe", "ERROR");
                        LibBaseApi.EnableControl(btnImportar, false);
                        return;
                    }
                    else
                    {
                        LibBaseApi.EnableControl(btnImportar, true);
                    }
                }
            }
        }

        /// <summary>
        /// Both radio branches require CONTRIB.EXP, so the program choice does not change which
        /// file must be picked here. contador.exp is later read from the same folder.
        /// </summary>
        private void ConvercionVista()
        {
            OpenFileDialog mObjOpenFileDialog = new OpenFileDialog();
            mObjOpenFileDialog.Filter = "Archivos de Texto(*.EXP)|*.EXP";
            mObjOpenFileDialog.FilterIndex = 1;
            mObjOpenFileDialog.RestoreDirectory = true;
            if (mObjOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                string mNombreArchivoSeleccionado;
                mPathDelArchivoAEjecutar = mObjOpenFileDialog.FileName;
                mNombreArchivoSeleccionado = CyretraAp.LibFile.FileNameOf(mPathDelArchivoAEjecutar);
                txtPathDelPrograma.Text = mPathDelArchivoAEjecutar;
                if (rdbDPJ.Checked)
                {
                    if (!LibString.S1IsEqualToS2(mNombreArchivoSeleccionado, "CONTRIB.EXP"))
                    {
                        LibMsg.Error(this, "Está escogiendo el archivo incorrecto. Debe escoger el archivo CONTRIB.EXP", "ERROR");
                        LibBaseApi.EnableControl(btnImportar, false);
                        return;
                    }
                    else
                    {
                        LibBaseApi.EnableControl(btnImportar, true);
                    }
                }
                else
                {
                    if (!LibString.S1IsEqualToS2(mNombreArchivoSeleccionado, "CONTRIB.EXP"))
                    {
                        LibMsg.Error(this, "Está escogiendo el archivo incorrecto. Debe escoger el archivo CONTRIB.EXP", "ERROR");
                        LibBaseApi.EnableControl(btnImportar, false);
                        return;
                    }
                    else
                    {
                        LibBaseApi.EnableControl(btnImportar, true);
                    }
                }
            }
        }

		/// <summary>
		/// Validates only in DOS mode; in the other mode the Importar button's state is left as it
		/// was.
		/// </summary>
		private void ChequearArchivoSeleccionadoDPJ()
		{
			string mNombreArchivoSeleccionado = CyretraAp.LibFile.FileNameOf(mPathDelArchivoAEjecutar);
            if (!mEsConversionWinVista)
            {
                if (!LibString.S1IsEqualToS2(mNombreArchivoSeleccionado, "DPJ.EXE"))
                {
                    LibMsg.Error(this, "El programa a ejecutar debe coincidir con la importación seleccionada", "ERROR");
                    LibBaseApi.EnableControl(btnImportar, false);
                    return;
                }
                else
                {
                    LibBaseApi.EnableControl(btnImportar, true);
                }
            }
		}

		/// <summary>
		/// Same as ChequearArchivoSeleccionadoDPJ, matching DPN.EXE.
		/// </summary>
		private void ChequearArchivoSeleccionadoDPN()
		{
			string mNombreArchivoSeleccionado = CyretraAp.LibFile.FileNameOf(mPathDelArchivoAEjecutar);
            if (!mEsConversionWinVista)
            {
                if (!LibString.S1IsEqualToS2(mNombreArchivoSeleccionado, "DPN.EXE"))
                {
                    LibMsg.Error(this, "El programa a ejecutar debe coincidir con la importación seleccionada", "ERROR");
                    LibBaseApi.EnableControl(btnImportar, false);
                    return;
                }
                else
                {
                    LibBaseApi.EnableControl(btnImportar, true);
                }
            }
		}

        /// <summary>
        /// The .EXP counterpart of RealizaLaImportacion. It has no DOS program check and no file
        /// preparation: CONTRIB.EXP is read straight from the chosen path, and the two stages,
        /// failure report and company reselection follow the same order.
        /// </summary>
        private bool RealizaLaImportacionWinVista()
        {
            int mTotalDeRegistros = 0;
            bool pgbImportIsOK = true;
            if (insImportarContribuyentes == null)
            {
                insImportarContribuyentes = new clsImportarContribuyentes();
            }
            if (insImportarContadores == null)
            {
                insImportarContadores = new clsImportarContadores();
            }
            mCodigoCiaOrg = clsCompaniaActual.Codigo;
            // The importers' open calls below read the path as a file; in this mode it must point
            // to CONTRIB.EXP, which only the browse dialog sets, since the default from
            // ConfigurarPathDelProgramaDPJ is C:\.
            if (rdbDPJ.Checked || rdbDPN.Checked)
            {
                insImportarContribuyentes.AbreElArchivoDeImportacion(mPathDelArchivoAEjecutar);
                mTotalDeRegistros = insImportarContribuyentes.CuentaLosRegistrosDelArchivoDeContribuyentes();
                insImportarContribuyentes.CierraElArchivoDeImportacion();
                insImportarContribuyentes.AbreElArchivoDeImportacion(mPathDelArchivoAEjecutar);
                ConfigAndShowProgressObjects("Contribuyentes", mTotalDeRegistros);
                if (insImportarContribuyentes.SePuedeGrabarLaInformacionEnLaBaseDeDatos(ref pgbProcess, ref lblContador, rdbDPJ, mPathDelArchivoAEjecutar, mEsConversionWinVista) == false)
                {
                    pgbImportIsOK = false;
                }
                // contador.exp is expected next to the chosen CONTRIB.EXP, with a separator added
                // after its directory name.
                insImportarContadores.AbreElArchivoDeImportacion(LibIO.DirectoryName(mPathDelArchivoAEjecutar) + @"\" + "contador.exp");
                mTotalDeRegistros = insImportarContadores.CuentaLosRegistrosDelArchivoDeContadores();
                insImportarContadores.CierraElArchivoDeImportacion();
                insImportarContadores.AbreElArchivoDeImportacion(LibIO.DirectoryName(mPathDelArchivoAEjecutar) + @"\" + "contador.exp");
                ConfigAndShowProgressObjects("Contadores", mTotalDeRegistros);
                if (!(insImportarContadores.SePuedeGrabarLaInformacionEnLaBaseDeDatos(ref pgbProcess, ref lblContador)) || !pgbImportIsOK)
                {
                    LibLibraryRpt.PrintGenericTextFile(ePrintingDevice.Monitor, "Resultado de Conversión", insImportarContribuyentes.NombreArchivoDeResultado(), false, false);
                    pgbImportIsOK = false;
                }
                insImportarContribuyentes.CierraElArchivoDeImportacion();
                insImportarContadores.CierraElArchivoDeImportacion();
                SiNoHayNingunaEmpresaEscogidaEscogeLaPrimera();
            }
            return pgbImportIsOK;
        }
	}

}
