/*
 * MDI main window that holds the menu strip and a status bar of company, choose, extra-info,
 * protection and user labels, with "|" separators between them. On Load the user must log in. Only
 * after that is LibDefGen.MainForm set, the clsMenuBar created and the startup processes run. If
 * the command line selects backup-only mode, the login is skipped, the programmed backup runs and
 * the application exits. Public methods let other code update the status labels or call into the
 * menu bar. Closing asks for confirmation only after a successful login.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using LibCyretra.Base;
using LibCyretra.CommonModules;
using LibCyretra.DefGen;
using LibCyretra.Backup;

public class LibFrmMain : Form {
   /// <summary>
   /// Created only in Load after login. Until then the handlers that use it throw, and the
   /// exception is passed to LibError.Show.
   /// </summary>
   private clsMenuBar mMenuBar;
   private MenuStrip mnuStMain;
   private StatusStrip ssMainBar;
   private ToolStripStatusLabel tsslCompania;
   private ToolStripStatusLabel tsslEscoger;
   private ToolStripStatusLabel tsslAdditionalInfo;
   private ToolStripStatusLabel tsslProteccion;
   private ToolStripStatusLabel tsslUsuario;
   private ToolStripStatusLabel tsslEmpty;
   private ToolStripStatusLabel tsslEmpty2;
   private ToolStripStatusLabel tsslEmpty3;
   private ToolStripStatusLabel tsslEmpty4;

   /// <summary>
   /// Stays false until login succeeds, so closing before that does not ask for confirmation.
   /// </summary>
   private bool mConfirmOnExit;

   public LibFrmMain() {
      try {
         InitializeComponent();
         Closing += new CancelEventHandler(LibFrmMain_Closing);
         tsslEscoger.Click += tsslEscoger_Click;
         this.mnuStMain.LayoutStyle = ToolStripLayoutStyle.Flow;
         LibApp.InitFormsCollection();
      } catch (Exception ex) {
         LibError.Show(ex);
      }
   }

   void tsslEscoger_Click(object sender, EventArgs e) {
      try {
         mMenuBar.ProcesoDeEscogerCompania();
      } catch (Exception ex) {
         LibError.Show(ex);
      }
   }

   protected override void Dispose(bool disposing) {
      base.Dispose(disposing);
   }

   #region InitializeComponent

   private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LibFrmMain));
      this.mnuStMain = new System.Windows.Forms.MenuStrip();
      this.ssMainBar = new System.Windows.Forms.StatusStrip();
      this.tsslCompania = new System.Windows.Forms.ToolStripStatusLabel();
      this.tsslEmpty = new System.Windows.Forms.ToolStripStatusLabel();
      this.tsslEscoger = new System.Windows.Forms.ToolStripStatusLabel();
      this.tsslEmpty2 = new System.Windows.Forms.ToolStripStatusLabel();
      this.tsslAdditionalInfo = new System.Windows.Forms.ToolStripStatusLabel();
      this.tsslEmpty3 = new System.Windows.Forms.ToolStripStatusLabel();
      this.tsslProteccion = new System.Windows.Forms.ToolStripStatusLabel();
      this.tsslEmpty4 = new System.Windows.Forms.ToolStripStatusLabel();
      this.tsslUsuario = new System.Windows.Forms.ToolStripStatusLabel();
      this.ssMainBar.SuspendLayout();
      this.SuspendLayout();
      // 
      // mnuStMain
      // 
      this.mnuStMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
      this.mnuStMain.Location = new System.Drawing.Point(0, 0);
      this.mnuStMain.Name = "mnuStMain";
      this.mnuStMain.Size = new System.Drawing.Size(406, 4);
      this.mnuStMain.TabIndex = 3;
      this.mnuStMain.Text = "mnuMain";
      // 
      // ssMainBar
      // 
      this.ssMainBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslCompania,
            this.tsslEmpty,
            this.tsslEscoger,
            this.tsslEmpty2,
            this.tsslAdditionalInfo,
            this.tsslEmpty3,
            this.tsslProteccion,
            this.tsslEmpty4,
            this.tsslUsuario});
      this.ssMainBar.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
      this.ssMainBar.Location = new System.Drawing.Point(0, 302);
      this.ssMainBar.Name = "ssMainBar";
      this.ssMainBar.Size = new System.Drawing.Size(406, 23);
      this.ssMainBar.TabIndex = 5;
      this.ssMainBar.Text = "statusStrip1";
      // 
      // tsslCompania
      // 
      this.tsslCompania.BackColor = System.Drawing.Color.LightGray;
      this.tsslCompania.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tsslCompania.Name = "tsslCompania";
      this.tsslCompania.Size = new System.Drawing.Size(69, 14);
      this.tsslCompania.Text = "COMPAÑIA:";
      // 
      // tsslEmpty
      // 
      this.tsslEmpty.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tsslEmpty.Name = "tsslEmpty";
      this.tsslEmpty.Size = new System.Drawing.Size(10, 14);
      this.tsslEmpty.Text = "|";
      // 
      // tsslEscoger
      // 
      this.tsslEscoger.BackColor = System.Drawing.Color.LightGray;
      this.tsslEscoger.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
      this.tsslEscoger.BorderStyle = System.Windows.Forms.Border3DStyle.Raised;
      this.tsslEscoger.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tsslEscoger.Name = "tsslEscoger";
      this.tsslEscoger.Size = new System.Drawing.Size(56, 18);
      this.tsslEscoger.Text = "Escoger";
      // 
      // tsslEmpty2
      // 
      this.tsslEmpty2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tsslEmpty2.Name = "tsslEmpty2";
      this.tsslEmpty2.Size = new System.Drawing.Size(10, 14);
      this.tsslEmpty2.Text = "|";
      // 
      // tsslAdditionalInfo
      // 
      this.tsslAdditionalInfo.BackColor = System.Drawing.Color.Blue;
      this.tsslAdditionalInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.tsslAdditionalInfo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tsslAdditionalInfo.ForeColor = System.Drawing.Color.White;
      this.tsslAdditionalInfo.Name = "tsslAdditionalInfo";
      this.tsslAdditionalInfo.Size = new System.Drawing.Size(0, 0);
      // 
      // tsslEmpty3
      // 
      this.tsslEmpty3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tsslEmpty3.Name = "tsslEmpty3";
      this.tsslEmpty3.Size = new System.Drawing.Size(10, 14);
      this.tsslEmpty3.Text = "|";
      // 
      // tsslProteccion
      // 
      this.tsslProteccion.BackColor = System.Drawing.Color.LightGray;
      this.tsslProteccion.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tsslProteccion.Name = "tsslProteccion";
      this.tsslProteccion.Size = new System.Drawing.Size(0, 0);
      // 
      // tsslEmpty4
      // 
      this.tsslEmpty4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tsslEmpty4.Name = "tsslEmpty4";
      this.tsslEmpty4.Size = new System.Drawing.Size(10, 14);
      this.tsslEmpty4.Text = "|";
      // 
      // tsslUsuario
      // 
      this.tsslUsuario.BackColor = System.Drawing.Color.LightGray;
      this.tsslUsuario.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tsslUsuario.Name = "tsslUsuario";
      this.tsslUsuario.Size = new System.Drawing.Size(0, 0);
      // 
      // LibFrmMain
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.BackColor = System.Drawing.Color.LightSteelBlue;
      this.ClientSize = new System.Drawing.Size(406, 325);
      this.Controls.Add(this.ssMainBar);
      this.Controls.Add(this.mnuStMain);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.IsMdiContainer = true;
      this.KeyPreview = true;
      this.MainMenuStrip = this.mnuStMain;
      this.Name = "LibFrmMain";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Menú Principal";
      this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
      this.Load += new System.EventHandler(this.LibFrmMain_Load);
      this.ssMainBar.ResumeLayout(false);
      this.ssMainBar.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

   }

   #endregion

   private void LibFrmMain_Load(object sender, EventArgs e) {
      try {
         // The stretched background image is skipped when the special-session check on the command
         // line is true.
         if (!LibSpecialSession.IsActiveNoPresParameter(Environment.CommandLine)) {
            LibBaseApi.LoadStretchedBackgroundImageForForm(this, LibDefGen.FileNameOfBackgroungImage(), ssMainBar.Height, true);
         }
         if (IsValidUserLogin()) {
            ConfirmOnExit = true;
            LibDefGen.MainForm = this;
            mMenuBar = new clsMenuBar(mnuStMain);
            EjecutaProcesosDeInicio();
         } else {
            // The application exits both on a failed login and in backup-only mode, since
            // IsValidUserLogin returns false in both cases.
            LibApp.ExitApplication();
         }
      } catch (Exception exc) {
         LibError.Show(exc);
      }
   }
 
   private void EjecutaProcesosDeInicio() {
      InitializeConfigutarionOfPanels();
      LibParametersLibNav parameters = new LibParametersLibNav();
      // The automatic backup runs only when a current parameters record is chosen. The global
      // values and the initial process run either way.
      if (parameters.ChooseCurrent()) {
         LibParametersLib.GenerateAutomaticBackup(LibDefGen.MainForm, LibApp.IsRunningFromIde());
      }
      mMenuBar.LoadGlobalValues();
      mMenuBar.ExecuteInitialProcess();
   }

   public void ProcesoPostEscogerCompania() {
      try {
         mMenuBar.ProcesoPostEscogerCompania();
      } catch (Exception ex) {
         LibError.Show(ex);
      }
   }

   public void ProcesoEscogerParametrosGlobables() {
      try {
         mMenuBar.EscogerParametrosGenerales();
      } catch (Exception ex) {
         LibError.Show(ex);
      }
   }

   public void SetCompanyNameInPanel(string valPrompt, string valCompanyName) {
      // A prompt "Compañía" and a name "X" give the text "Compañía: X    ".
      tsslCompania.Text = valPrompt + ": " + valCompanyName + "    ";
      HideOrShowAdditionalInfoTool();
   }

   private void LibFrmMain_Closing(object sender, CancelEventArgs e) {
      try {
         e.Cancel = false;
         // Confirmation is asked only when no restart request is pending and login has succeeded.
         // Answering no cancels the close.
         if (!LibRM.PendingRequest 
            && ConfirmOnExit && !LibMsg.Confirm(this, "¿Está seguro de que desea salir? [S/N]", LibDefGen.ProgramInfo.ProgramName))
            e.Cancel = true;
      } catch (Exception ex) {
         LibError.Show(ex);
      }
   }

   private void InitializeConfigutarionOfPanels() {
      tsslUsuario.Text = "Usr.: " + LibCurrentUser.UserName;
      SetProteccionInfoInPanel(); //Protecion
   }

   private void SetProteccionInfoInPanel() {
      string ProteccionInfoInPanel = LibDefGen.ProtectionSecurityInfoForPanelInMainForm();
      tsslProteccion.Text = ProteccionInfoInPanel;
   }

   /// <summary>
   /// This empty override suppresses the default background painting.
   /// </summary>
   protected override void OnPaintBackground(PaintEventArgs pevent) {
   }

   private bool ConfirmOnExit {
      get { return mConfirmOnExit; }
      set { mConfirmOnExit = value; }
   }

   public void SetMFCInfoInPanel(string[] valMultifileControllerPrompts, string[] valMultifileControllerNames, string valAdditionalInfoInPanel) {
      // A length mismatch only shows a message. The loop follows the prompts array: with three
      // prompts and two names, the third entry becomes "P3: ", and any extra names are ignored.
      if (valMultifileControllerNames.Length != valMultifileControllerPrompts.Length)
         LibMsg.PM("Los arreglos de Prompt - Names de los controladores multiarchivo actuales deben tener la misma longitud.\nSe asignaran valores en el panel de acuerdo al index del array de prompts. Corrije el error para la versión de usuario");
      string result = "";
      for (int index = 0; index < valMultifileControllerPrompts.Length; index++) {
         string defaultName = "";
         if (valMultifileControllerNames.Length > index) {
            defaultName = valMultifileControllerNames[index];
         }
         // Entries are joined with " - ". The same text also becomes the tooltip.
         result = LibText.AddElementToList(result, valMultifileControllerPrompts[index] + ": " + defaultName, " - ");
      }
      tsslCompania.Text = result;
      tsslCompania.ToolTipText = result;
      tsslAdditionalInfo.Text = valAdditionalInfoInPanel;
      HideOrShowAdditionalInfoTool();
   }

   private void HideOrShowAdditionalInfoTool() {
      // The extra-info label and the tsslEmpty2 separator are shown only while the label has text,
      // and both are toggled together.
      if (tsslAdditionalInfo.Text.Length > 0) {
         if (!tsslAdditionalInfo.Visible) {
            tsslAdditionalInfo.Visible = true;
            tsslEmpty2.Visible = true;
         }
      } else {
         if (tsslAdditionalInfo.Visible) {
            tsslAdditionalInfo.Visible = false;
            tsslEmpty2.Visible = false;
         }
      }
   }

   private bool IsValidUserLogin() {
      clsMain main;
      bool result = false;
      // In backup-only mode the login is never attempted and the result stays false.
      if (!IsModeDoOnlyBackupAndExit()) {
         main = new clsMain();
         result = main.DoLogin();
      }
      return result;
   }

   private bool IsModeDoOnlyBackupAndExit() {
      bool result = false;
      LibSpecialSession specSession = new LibSpecialSession();
      try {
         specSession.CurrentCmdLineArgs = Environment.CommandLine;
         if (specSession.IsActiveParameterOnlyBackup()) {
            result = true;
            tsslCompania.Text = "MODO DE EJECUCION = SOLO RESPALDO";
            LibBackUp.ExecuteProgrammedBackup(LibWorkPaths.ProgramDir, specSession.ProgrammedBackupZipDir(), specSession.ProgrammedBackupLogDir(), LibDefGen.ProgramInfo.ProgramInitials);
         }
      } catch {}
      return result;
   }

   protected override void WndProc(ref Message m) {
      // Every window message is offered to LibRM.IsRestartMessage before default handling. Its
      // return value is not used here.
      LibRM.IsRestartMessage(m);
      base.WndProc(ref m);
   }
}
