/*
 * Builds a Windows Forms MenuStrip for the main window and turns clicks on its submenu items into
 * actions. AddMenu creates top-level items. AddSubMenu, AddSubMenuWithShortCut and AddSeparator
 * create their children, and each clickable child stores its parent's text in Tag and is wired to
 * mnuItem_Click. That handler strips the "&" hotkey markers and calls PerformMenuAction, which
 * first blocks everything while a license-administration window is open. It then tries the library
 * dispatch in PerformLibMenuAction and falls back to the overridable PerformSystemMenuAction. The
 * CreateMenuBar methods clear the strip and rebuild it, so each call replaces the whole previous
 * menu.
 */
using System;
using System.Windows.Forms;
//
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Der;
using LibCyretra.Reportes;
using LibCyretra.CommonModules;
using LibCyretra.Backup;
//
using LibCyretra.GMenu;
using System.Diagnostics;
//
namespace LibCyretra.Der {
    /// <summary>
    /// Subclasses must supply ZipInterface and may override the virtual hooks to add their own
    /// menus and actions, since the base versions of those hooks do nothing.
    /// </summary>
    public abstract class LibMenuBase {
        #region Propiedades Variables Locales
        /// <summary>
        /// Backing field for MnuMain; ClearMenu and the AddMenu overloads without a strip argument
        /// act on it.
        /// </summary>
        private MenuStrip mMnuMain;
        #endregion
        #region Propiedades Virtuales
        /// <summary>
        /// Read only by ExecuteActionMenuBackUp, which hands it to LibBackUpMenu.Execute for the
        /// backup submenu actions.
        /// </summary>
        protected abstract ILibBackupRestore ZipInterface { get; }
        #endregion
        #region Constructor
        /// <summary>
        /// Being private, this constructor cannot be reached from subclasses, so every subclass has
        /// to pass a MenuStrip through the public constructor.
        /// </summary>
        private LibMenuBase() {
            // Constructor privado
        }
        /// <summary>
        /// The strip given here becomes the target of ClearMenu and of the AddMenu overloads that
        /// take no strip.
        /// </summary>
        public LibMenuBase(MenuStrip initMnuMain) {
            this.MnuMain = initMnuMain;
        }
        #endregion
        #region Get y Set
        public MenuStrip MnuMain {
            get {
                return this.mMnuMain;
            }
            set {
                this.mMnuMain = value;
            }
        }
        #endregion
        #region Metodos Publicos y Privados
        /// <summary>
        /// Removing the top-level items also drops their dropdowns, so the CreateMenuBar methods
        /// call this first to avoid duplicating menus on each rebuild.
        /// </summary>
        protected void ClearMenu() {
            this.MnuMain.Items.Clear();
        }
        protected delegate void ProcessMenuStripClick(object sender, EventArgs e);
        /// <summary>
        /// Only the AddSubMenu variants attach this handler, so the sender cast always sees a
        /// ToolStripMenuItem. Items without a Tag are ignored. Only ApplicationException is caught
        /// and shown; any other exception thrown by an action propagates.
        /// </summary>
        private void mnuItem_Click(object sender, EventArgs e) {
            try {
                ToolStripMenuItem mItem;
                mItem = (ToolStripMenuItem)sender;
                if (mItem.Tag != null) {
                    string valTextParentMenu;
                    string valTextActualMenu;
                    valTextParentMenu = mItem.Tag.ToString();
                    valTextActualMenu = mItem.Text;
                    // The dispatch compares against plain option texts such as
                    // LibMenuG.OptionAbout, which carry no hotkey marker. For example, a parent
                    // "&Archivo" and an item "&Salir" reach PerformMenuAction as "Archivo" and
                    // "Salir".
                    valTextParentMenu = LibString.EraseCharacter(valTextParentMenu, "&");
                    valTextActualMenu = LibString.EraseCharacter(valTextActualMenu, "&");
                    PerformMenuAction(valTextParentMenu, valTextActualMenu);
                }
            } catch (ApplicationException error) {
                LibError.Show(error);
            }
        }
        /// <summary>
        /// Top-level items get no Tag and no Click handler, so clicking one only opens its dropdown
        /// and never reaches PerformMenuAction.
        /// </summary>
        public ToolStripMenuItem AddMenu(MenuStrip refMain, string valText, bool valIsEnabled, bool valIsVisible, int valHotKeyPos) {
            ToolStripMenuItem mResult;
            string mTextMenuHotKey;
            // A positive position inserts "&" inside the text through LibString.InsertAt. Zero or
            // a negative value puts it in front, so "Menús" becomes "&Menús" and Alt+M opens it.
            if (valHotKeyPos > 0) {
                mTextMenuHotKey = LibString.InsertAt(valText, "&", valHotKeyPos);
            } else {
                mTextMenuHotKey = "&" + valText;
            }
            mResult = new ToolStripMenuItem();
            mResult.Text = mTextMenuHotKey;
            // Spaces are removed so the name is a single token. Submenu and separator names are
            // later derived from this name through LibString.Mid.
            mResult.Name = "tsi" + LibString.EraseCharacter(valText, " ");
            mResult.Enabled = valIsEnabled;
            mResult.Visible = valIsVisible;
            refMain.Items.Add(mResult);
            return mResult;
        }
        /// <summary>
        /// These overloads only fill in defaults, hotkey position 0 and/or MnuMain as the strip,
        /// and all of them end in the five-argument AddMenu.
        /// </summary>
        public ToolStripMenuItem AddMenu(MenuStrip refMain, string valText, bool valIsEnabled, bool valIsVisible) {
            return this.AddMenu(refMain, valText, valIsEnabled, valIsVisible, 0);
        }
        public ToolStripMenuItem AddMenu(string valText, bool valIsEnabled, bool valIsVisible) {
            return this.AddMenu(this.MnuMain, valText, valIsEnabled, valIsVisible, 0);
        }
        public ToolStripMenuItem AddMenu(string valText, bool valIsEnabled, bool valIsVisible, int valHotKeyPos) {
            return this.AddMenu(this.MnuMain, valText, valIsEnabled, valIsVisible, valHotKeyPos);
        }
        /// <summary>
        /// When valIsVisible is false the item is not created at all rather than hidden. A later
        /// change to the deciding flag therefore needs a full menu rebuild, while valIsEnabled
        /// false keeps the item shown but greyed out.
        /// </summary>
        public void AddSubMenu(ToolStripMenuItem refParent, string valText, bool valIsEnabled, bool valIsVisible, int valHotKeyPos) {
            if (valIsVisible == false) {
                return;
            }
            ToolStripMenuItem mResult;
            string mTextMenuHotKey;
            if (valHotKeyPos > 0) {
                mTextMenuHotKey = LibString.InsertAt(valText, "&", valHotKeyPos);
            } else {
                mTextMenuHotKey = "&" + valText;
            }
            mResult = new ToolStripMenuItem();
            mResult.Text = mTextMenuHotKey;
            // The name combines the "tsiSub" prefix, part of the parent's name and the item text
            // without spaces, which keeps names distinct under different parents.
            mResult.Name = "tsiSub" + LibString.Mid(refParent.Name, 3) + LibString.EraseCharacter(valText, " ");
            mResult.Enabled = valIsEnabled;
            mResult.Visible = valIsVisible;
            // The parent's Text, including its "&", is what mnuItem_Click later uses to decide
            // which menu family handles the click. Changing a parent's caption therefore changes
            // how its children are dispatched.
            mResult.Tag = refParent.Text;
            mResult.Click += new EventHandler(this.mnuItem_Click);
            refParent.DropDownItems.Add(mResult);
        }
        public void AddSubMenu(ToolStripMenuItem refParent, string valText, bool valIsEnabled, bool valIsVisible) {
            this.AddSubMenu(refParent, valText, valIsEnabled, valIsVisible, 0);
        }
        /// <summary>
        /// Same construction as AddSubMenu, plus a keyboard shortcut that fires the same Click
        /// handler without opening the menu.
        /// </summary>
        public void AddSubMenuWithShortCut(ToolStripMenuItem refParent, string valText, bool valIsEnabled, bool valIsVisible, int valHotKeyPos, string valShortcutKeyDisplayString, Keys valShortcutKeys) {
            if (valIsVisible == false) {
                return;
            }
            ToolStripMenuItem mResult;
            string mTextMenuHotKey;
            if (valHotKeyPos > 0) {
                mTextMenuHotKey = LibString.InsertAt(valText, "&", valHotKeyPos);
            } else {
                mTextMenuHotKey = "&" + valText;
            }
            mResult = new ToolStripMenuItem();
            mResult.Text = mTextMenuHotKey;
            mResult.Name = "tsiSub" + LibString.Mid(refParent.Name, 3) + LibString.EraseCharacter(valText, " ");
            mResult.Enabled = valIsEnabled;
            mResult.Visible = valIsVisible;
            mResult.Tag = refParent.Text;
            // When a display string is set, the menu shows it next to the item instead of the text
            // generated from ShortcutKeys; CreateMenuG passes "F7" and "CTRL+Q".
            mResult.ShortcutKeyDisplayString = valShortcutKeyDisplayString;
            mResult.ShortcutKeys = Keys.F7;
            mResult.ShortcutKeys = valShortcutKeys;
            mResult.Click += new EventHandler(this.mnuItem_Click);
            refParent.DropDownItems.Add(mResult);
        }
        /// <summary>
        /// Separators get no Tag or handler, and like submenus they are skipped entirely when not
        /// visible.
        /// </summary>
        public void AddSeparator(ToolStripMenuItem refParent, bool valIsVisible) {
            if (valIsVisible == false) {
                return;
            }
            ToolStripSeparator mResult;
            mResult = new ToolStripSeparator();
            // The suffix is the parent's current item count plus one. A parent that already holds
            // three items gives a separator ending in "4", which keeps names distinct while items
            // are only appended.
            mResult.Name = "tsiSep" + LibString.Mid(refParent.Name, 3) + LibConvert.ToStr(refParent.DropDownItems.Count + 1);
            mResult.Visible = valIsVisible;
            refParent.DropDownItems.Add(mResult);
        }
        #region PerformMenuAction
        /// <summary>
        /// Returns true whenever the parent text names one of the four library menus, even if the
        /// child text then matches no action. Only false lets PerformMenuAction hand the click to
        /// the subclass.
        /// </summary>
        protected bool PerformLibMenuAction(string valTextParentMenu, string valTextActualMenu) {
            bool mResult = true;
            if (LibString.S1IsEqualToS2(valTextParentMenu, LibCyretra.GMenu.LibEMenuLibCommon.ToString(eMenuLibCommon.Archivo))) {
                this.ExecuteActionMenuG(valTextActualMenu);
            } else if (LibString.S1IsEqualToS2(valTextParentMenu, LibCyretra.GMenu.LibEMenuLibCommon.ToString(eMenuLibCommon.BackUp))) {
                this.ExecuteActionMenuBackUp(valTextActualMenu);
            } else if (LibString.S1IsEqualToS2(valTextParentMenu, LibCyretra.GMenu.LibEMenuLibCommon.ToString(eMenuLibCommon.Usuario))) {
                LibCyretra.GMenu.LibMenuSecurity.ExecuteActionUserMenu(valTextActualMenu);
            } else if (LibString.S1IsEqualToS2(valTextParentMenu, EMenuImportLot.Lote.ToString())) {
                this.ExecuteActionImportLot(valTextActualMenu);
            } else {
                mResult = false;
            }
            return mResult;
        }
        /// <summary>
        /// Receives every click whose parent menu is not a library menu. The base does nothing, so
        /// such clicks are ignored unless a subclass overrides this.
        /// </summary>
        protected virtual void PerformSystemMenuAction(string valTextParentMenu, string valTextActualMenu) {
        }
        /// <summary>
        /// Entry point for every submenu click: the license-window check runs first, then the
        /// library dispatch, then the subclass dispatch.
        /// </summary>
        protected void PerformMenuAction(string valTextParentMenu, string valTextActualMenu) {
            //Para que no puedan ejecutar los programas que estan asociados a la jaula mientras se genera el reporte 28899
            bool mIsActiveCage = false;
            Process[] mAllProcess;
            // Scans every process with this name and compares its main window title with a title
            // built from the program initials, stopping at the first match.
            mAllProcess = Process.GetProcessesByName("TORVATRO");
            foreach (Process process in mAllProcess) {
                if (LibString.S1IsEqualToS2(process.MainWindowTitle, "Administrador de Licencia " + LibDefGen.ProgramInfo.ProgramInitials + " Gálac")) {
                    mIsActiveCage = true;
                    break;
                }
            }
            // While that window is open, no menu action of any kind runs; the user only gets an
            // alert.
            if (mIsActiveCage) {
                LibMsg.Alert("No puede ejecutar procesos ya que se encuentra administrando la licencia del producto.", "Acción Cancelada");
                return;
            }
            // Library menus are tried first, so a subclass cannot take over the file, backup, user
            // or lot menus through PerformSystemMenuAction alone.
            if (!this.PerformLibMenuAction(valTextParentMenu, valTextActualMenu)) {
                PerformSystemMenuAction(valTextParentMenu, valTextActualMenu);
            }
        }
        #endregion
        #region Gestion de Menus
        /// <summary>
        /// Builds the file menu. Choose period is created only when valHandlesChoosePeriod is true.
        /// The advanced-mode entry shows enable or disable depending on the current mode, which is
        /// why toggling the mode triggers ReBuildCurrentMenuBar. Create tables appears only when
        /// running from the IDE or in a programmer session.
        /// </summary>
        protected virtual void CreateMenuG(bool valPrinterOptionVisible, bool valHandlesChoosePeriod) {
            ToolStripMenuItem mMenuParent = this.AddMenu(this.MnuMain, LibCyretra.GMenu.LibEMenuLibCommon.ToString(eMenuLibCommon.Archivo), true, true, 0);
            this.AddSubMenu(mMenuParent, LibMenuG.OptionAbout, true, true);
            this.AddSubMenu(mMenuParent, LibMenuG.OptionInformaticaCyretra, true, true);
            this.AddSubMenuWithShortCut(mMenuParent, LibMenuG.OptionChooseCompany, true, true, 0, "F7", Keys.F7);
            this.AddSubMenu(mMenuParent, LibMenuG.OptionChoosePeriod, true, valHandlesChoosePeriod, 4);
            if (LibDefGen.ProgramIsInAdvancedWay) {
                this.AddSubMenu(mMenuParent, LibMenuG.OptionDisableAdvancedWay, true, true);
            } else {
                this.AddSubMenu(mMenuParent, LibMenuG.OptionEnableAdvancedWay, true, true, 17);
            }
            this.AddSubMenu(mMenuParent, LibMenuG.OptionManageLicense, true, true);
            this.AddSeparator(mMenuParent, true);
            this.AddSubMenu(mMenuParent, LibMenuG.OptionPrinterSettings, true, true, 1);
            // Enabled only in advanced mode, from the IDE or with the programmer parameter. The
            // literal caption must match the one ExecuteActionMenuG compares against.
            this.AddSubMenu(mMenuParent, "Configuración del Respaldo", LibDefGen.ProgramIsInAdvancedWay || LibApp.IsRunningFromIde() || LibSpecialSession.IsActiveProgrammerParameter(), true, 2);
            this.AddSeparator(mMenuParent, true);
            this.AddSubMenuWithShortCut(mMenuParent, LibMenuG.OptionExit, true, true, 0, "CTRL+Q", Keys.Q | Keys.Control);
            if (LibApp.IsRunningFromIde() || LibSpecialSession.IsActiveProgrammerParameter()) {
                this.AddSeparator(mMenuParent, true);
                this.AddSubMenu(mMenuParent, LibMenuG.OptionCreateTables, true, true, 8);
            }
        }
        /// <summary>
        /// Children of "Menús" do not match any library menu, so their clicks reach
        /// PerformSystemMenuAction.
        /// </summary>
        protected virtual void CreateMenuOfMenus() {
            ToolStripMenuItem mMenuParent;
            mMenuParent = this.AddMenu(this.MnuMain, "Menús", true, true);
            this.AddSubMenu(mMenuParent, LibMenuSecurity.BarMenuSecurity, true, true);
            this.AddSubMenu(mMenuParent, "Mantenimiento de Archivos", true, true);
        }
        /// <summary>
        /// Each action on the user table is enabled according to the current user's permission for
        /// the matching project action. Change password is always enabled. Clicks are routed by the
        /// parent text to LibMenuSecurity.ExecuteActionUserMenu.
        /// </summary>
        private void CreateMenuUser() {
            ToolStripMenuItem mMenuParent;
            bool mMenuUserHasAccess;
            mMenuParent = this.AddMenu(this.MnuMain, LibCyretra.GMenu.LibEMenuLibCommon.ToString(eMenuLibCommon.Usuario), true, true);
            this.AddSubMenu(mMenuParent, "Cambiar Password", true, true, 3);
            this.AddSeparator(mMenuParent, true);
            mMenuUserHasAccess = new LibCurrentUser().HasAccessTo(ENomTablaUtiliSR.Usuario.ToString(), LibECommonProjectActions.ToString(eCommonProjectActions.Inclusion));
            this.AddSubMenu(mMenuParent, LibEAccionSR.ToString(eAccionSR.Agregar), mMenuUserHasAccess, true);
            mMenuUserHasAccess = new LibCurrentUser().HasAccessTo(ENomTablaUtiliSR.Usuario.ToString(), LibECommonProjectActions.ToString(eCommonProjectActions.Miscelanea));
            this.AddSubMenu(mMenuParent, LibEAccionSR.ToString(eAccionSR.Miscelanea), mMenuUserHasAccess, true);
            // Supervisors can modify users even without the explicit modification permission.
            mMenuUserHasAccess = LibCurrentUser.IsSuperviser || new LibCurrentUser().HasAccessTo(ENomTablaUtiliSR.Usuario.ToString(), LibECommonProjectActions.ToString(eCommonProjectActions.Modificacion));
            this.AddSubMenu(mMenuParent, LibEAccionSR.ToString(eAccionSR.Modificar), mMenuUserHasAccess, true);
            mMenuUserHasAccess = new LibCurrentUser().HasAccessTo(ENomTablaUtiliSR.Usuario.ToString(), LibECommonProjectActions.ToString(eCommonProjectActions.Eliminacion));
            this.AddSubMenu(mMenuParent, LibEAccionSR.ToString(eAccionSR.Eliminar), mMenuUserHasAccess, true);
            this.AddSeparator(mMenuParent, true);
            mMenuUserHasAccess = new LibCurrentUser().HasAccessTo(ENomTablaUtiliSR.Usuario.ToString(), LibECommonProjectActions.ToString(eCommonProjectActions.ReporteConsulta));
            this.AddSubMenu(mMenuParent, LibEAccionSR.ToString(eAccionSR.Listado), mMenuUserHasAccess, true);
            mMenuUserHasAccess = new LibCurrentUser().HasAccessTo(ENomTablaUtiliSR.Usuario.ToString(), LibECommonProjectActions.ToString(eCommonProjectActions.Proceso));
            this.AddSubMenu(mMenuParent, LibEAccionSR.ToString(eAccionSR.Procesar), mMenuUserHasAccess, true);
            this.AddSeparator(mMenuParent, true);
            // Batch modify is gated by the modification permission, while batch delete below is
            // gated by the miscellaneous permission rather than deletion.
            mMenuUserHasAccess = new LibCurrentUser().HasAccessTo(ENomTablaUtiliSR.Usuario.ToString(), LibECommonProjectActions.ToString(eCommonProjectActions.Modificacion));
            this.AddSubMenu(mMenuParent, LibEAccionSR.ToString(eAccionSR.ModificarLote), mMenuUserHasAccess, true, 2);
            mMenuUserHasAccess = new LibCurrentUser().HasAccessTo(ENomTablaUtiliSR.Usuario.ToString(), LibECommonProjectActions.ToString(eCommonProjectActions.Miscelanea));
            this.AddSubMenu(mMenuParent, LibEAccionSR.ToString(eAccionSR.EliminarLote), mMenuUserHasAccess, true);
        }
        /// <summary>
        /// Backup at exit needs backup permission. The scheduled backup and the restore history
        /// need both advanced mode and restore permission.
        /// </summary>
        protected void CreateMenuRespaldo() {
            ToolStripMenuItem mMenuParent;
            mMenuParent = this.AddMenu(this.MnuMain, LibCyretra.GMenu.LibEMenuLibCommon.ToString(eMenuLibCommon.BackUp), true, true);
            this.AddSubMenu(mMenuParent, LibEAccionSR.ToString(eAccionSR.AlasalidaDelSistema), new LibCurrentUser().HasAccessTo(ENomTablaUtiliSR.Respaldo.ToString(), LibECommonProjectActions.ToString(eCommonProjectActions.Respaldar)), true);
            this.AddSubMenu(mMenuParent, LibEAccionSR.ToString(eAccionSR.Programado), LibDefGen.ProgramIsInAdvancedWay && new LibCurrentUser().HasAccessTo(ENomTablaUtiliSR.Respaldo.ToString(), LibECommonProjectActions.ToString(eCommonProjectActions.Restaurar)), true, 2);
            // Subclass options land after the two standard entries and before the separator.
            AddAditionalBackupMenuOptions(mMenuParent);
            this.AddSeparator(mMenuParent, true);
            this.AddSubMenu(mMenuParent, "Histórico de Restauración", LibDefGen.ProgramIsInAdvancedWay && new LibCurrentUser().HasAccessTo(ENomTablaUtiliSR.Respaldo.ToString(), LibECommonProjectActions.ToString(eCommonProjectActions.Restaurar)), true);
        }
        /// <summary>
        /// Hook for extra backup entries; the base adds nothing.
        /// </summary>
        protected virtual void AddAditionalBackupMenuOptions(ToolStripMenuItem refBackupMenu) { }
        protected virtual void CreateMenuConversion() {
            // En las LibMenu específicas pueden Escribir este metodo
        }
        /// <summary>
        /// Rebuilds the security bar from scratch in this order: file, user, menus.
        /// </summary>
        protected virtual void CreateMenuBarSecurity() {
            this.ClearMenu();
            this.CreateMenuG(true, false);
            this.CreateMenuUser();
            this.CreateMenuOfMenus();
        }
        /// <summary>
        /// Rebuilds the maintenance bar from scratch in this order: file, backup, conversion, lot,
        /// menus; the conversion and lot menus come from overridable hooks.
        /// </summary>
        protected virtual void CreateMenuBarMaintenance() {
            this.ClearMenu();
            this.CreateMenuG(true, false);
            this.CreateMenuRespaldo();
            this.CreateMenuConversion();
            this.CreateMenuImportLot();
            this.CreateMenuOfMenus();
        }
        #region ActivaODesactivaModoAvanzado 23227
        /// <summary>
        /// Returns false when the switch is refused and true after flipping
        /// LibDefGen.ProgramIsInAdvancedWay. A demo program may switch only from the IDE or with
        /// the programmer parameter. Otherwise the user JEFE is refused. Turning the mode on shows
        /// a warning first, while turning it off is silent.
        /// </summary>
        private bool ActivaODesactivaModoAvanzado() {
            bool mResult = true;
            if (LibDefGen.IsDemoProgram) {
                bool mCanSwitchOver = false;
                // Either condition alone is enough to allow the switch in a demo program.
                mCanSwitchOver = mCanSwitchOver || LibApp.IsRunningFromIde();
                mCanSwitchOver = mCanSwitchOver || LibSpecialSession.IsActiveProgrammerParameter();
                if (!mCanSwitchOver) {
                    mResult = false;
                    LibMsg.Alert(LibDefGen.MainForm, "No puede desactivar/activar el Modo Avanzado desde un programa en demostración.", "Modo Avanzado");
                }
            } else if (LibString.S1IsEqualToS2(LibCurrentUser.UserName, "JEFE")) {
                mResult = false;
                LibMsg.Alert(LibDefGen.MainForm, "No puede desactivar/activar el Modo Avanzado con el usuario JEFE, debe ir al Menú de Usuario y crear un nuevo Supervisor.", "Modo Avanzado");
            }
            if (mResult) {
                if (LibDefGen.ProgramIsInAdvancedWay) {
                    LibDefGen.ProgramIsInAdvancedWay = false;
                } else {
                    LibMsg.Alert(LibDefGen.MainForm, "Usted ha activado el modo avanzado.\n\n" +
                        "Esta opción le permitirá tener acceso a opciones de los menús que pueden modificar su información de forma irreversible.\n\n" +
                        "Es conveniente realizar un respaldo antes de utilizar dichas opciones.",
                        "Modo Avanzado");
                    LibDefGen.ProgramIsInAdvancedWay = true;
                }
            }
            return mResult;
        }
        #endregion
        protected virtual void DoProcessCreateDropTable() {
        }
        protected virtual void DoProcessChooseCompany() {
        }
        /// <summary>
        /// Dispatches on the cleaned child text. The main form is repainted first so it redraws
        /// before a dialog opens. Text that matches no branch does nothing.
        /// </summary>
        private void ExecuteActionMenuG(string valTextActualMenu) {
            LibDefGen.MainForm.Refresh();
            if (LibString.S1IsEqualToS2(valTextActualMenu, LibMenuG.OptionAbout)) {
                LibMenuG.ExecuteAbout(LibCurrentUser.UserName);
                return;
            } else if (LibString.S1IsEqualToS2(valTextActualMenu, LibMenuG.OptionInformaticaCyretra)) {
                LibMenuG.ExecuteAboutInfotax();
                return;
            } else if (LibString.S1IsEqualToS2(valTextActualMenu, LibMenuG.OptionChooseCompany)) {
                this.DoProcessChooseCompany();
                return;
            } else if (LibString.S1IsEqualToS2(valTextActualMenu, LibCyretra.GMenu.LibMenuG.OptionPrinterSettings)) {
                DoActionConfigPrnSettings();
                return;
            } else if (LibString.S1IsEqualToS2(valTextActualMenu, LibCyretra.GMenu.LibMenuG.OptionCreateTables)) {
                DoProcessCreateDropTable();
                return;
            } else if (LibString.S1IsEqualToS2(valTextActualMenu, LibMenuG.OptionEnableAdvancedWay) || LibString.S1IsEqualToS2(valTextActualMenu, LibMenuG.OptionDisableAdvancedWay)) {
                // The rebuild happens only after a successful switch, so the menu shows the new
                // enable/disable caption and the items gated on advanced mode.
                if (this.ActivaODesactivaModoAvanzado()) {
                    this.ReBuildCurrentMenuBar();
                }
                return;
            } else if (LibString.S1IsEqualToS2(valTextActualMenu, LibMenuG.OptionExit)) {
                // Closing the main form ends the window through the normal form close path.
                LibDefGen.MainForm.Close();
                return;
            } else if (LibString.S1IsEqualToS2(valTextActualMenu, LibMenuG.OptionManageLicense)) {
                LibMenuG.ExecuteManageLicense();
                return;
            }  else if (LibString.S1IsEqualToS2(valTextActualMenu, "Configuración del Respaldo")) {                
                this.DoProcessConfigBackup();
                return;
            }
        }
        /// <summary>
        /// By default every backup submenu action is handed to LibBackUpMenu together with the
        /// subclass's ZipInterface.
        /// </summary>
        protected virtual void ExecuteActionMenuBackUp(string valTextActualMenu) {
            LibBackUpMenu.Execute(this.ZipInterface, valTextActualMenu);
        }
        #endregion

        #region Metodos que cargan al sistema
        /// <summary>
        /// Startup hook for subclasses; the base does nothing.
        /// </summary>
        public virtual void ExecuteInitialProcess() { }
        #endregion
        /// <summary>
        /// Called after advanced mode changes. The base does nothing, so the menu keeps its old
        /// captions unless a subclass rebuilds the current bar here.
        /// </summary>
        protected virtual void ReBuildCurrentMenuBar() {
        }
        private void DoProcessMoveLicense() {
        }
        /// <summary>
        /// Runs only when no other form is open. It makes sure a margin record exists for this
        /// machine, loads the current printer, and opens the dialog only when current settings are
        /// found and the form initializes; otherwise nothing is shown.
        /// </summary>
        private void DoActionConfigPrnSettings() {
            if (LibBaseApi.ExistOpenForm()) {
                LibMsg.CloseAllWindowsToPerformAction("Modificar la Configuración de Impresión");
                return;
            } else {
                LibFrmPrnSettingsInput mFrmPrnSettingsInput;
                LibGraphPrnSettingsNav mLibGraphPrnSettingsNav = new LibGraphPrnSettingsNav();
                LibGraphPrnGeneralMarginNav mLibPrnGeneralMarginNav = new LibGraphPrnGeneralMarginNav();
                LibCurrentPrinterNav mLibCurrentPrinterNav = new LibCurrentPrinterNav();
                mLibPrnGeneralMarginNav.SearchAndIfNotFoundCreateIt(LibApp.MachineName());
                mLibCurrentPrinterNav.SearchCurrentPrinter(false);
                if (mLibGraphPrnSettingsNav.SearchCurrentSettings()) {
                    mFrmPrnSettingsInput = new LibFrmPrnSettingsInput("Configuración de Impresión", eAccionSR.Modificar);
                    if (mFrmPrnSettingsInput.InitLookAndFeelAndSetValues(mLibGraphPrnSettingsNav, mLibPrnGeneralMarginNav, mLibCurrentPrinterNav, LibDefGen.MainForm)) {
                        mFrmPrnSettingsInput.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same pattern for the parameters form: it refuses while any form is open and
        /// shows the dialog only if the current parameters load and the form initializes.
        /// </summary>
        private void DoProcessConfigBackup() {
            if (LibBaseApi.ExistOpenForm()) {
                LibMsg.CloseAllWindowsToPerformAction("Modificar la Configuración del Respaldo");
                return;
            } else {
                LibParametersLibNav mLibParametersNav = new LibParametersLibNav();
                if (mLibParametersNav.SearchActual()) {
                    LibFrmParametersLibInput mFrmParametersLibInput = new LibFrmParametersLibInput("Menú G - Parámetros del Sistema", eAccionSR.Modificar);
                    if (mFrmParametersLibInput.InitLookAndFeelAndSetValues(mLibParametersNav, LibDefGen.MainForm)) {
                        mFrmParametersLibInput.ShowDialog();
                    }
                }
            }
        }

        #region import lot
        /// <summary>
        /// Miscellaneous needs advanced mode plus the programmer parameter, and delete needs
        /// advanced mode. Because hidden submenus are never created, these entries change only when
        /// the menu is rebuilt.
        /// </summary>
        protected virtual void CreateMenuImportLot() {
            ToolStripMenuItem mMenuParent;
            mMenuParent = this.AddMenu(EMenuImportLot.Lote.ToString(), true, true);
            this.AddSubMenu(mMenuParent, LibEAccionSR.ToString(eAccionSR.Agregar), true, true);
            this.AddSubMenu(mMenuParent, LibEAccionSR.ToString(eAccionSR.Modificar), true, true);
            this.AddSubMenu(mMenuParent, LibEAccionSR.ToString(eAccionSR.Miscelanea), true, LibDefGen.ProgramIsInAdvancedWay && LibSpecialSession.IsActiveProgrammerParameter());
            this.AddSubMenu(mMenuParent, LibEAccionSR.ToString(eAccionSR.Eliminar), true, LibDefGen.ProgramIsInAdvancedWay);
        }
        /// <summary>
        /// Receives the child text of lot menu clicks; the base ignores them.
        /// </summary>
        protected virtual void ExecuteActionImportLot(string valTextActualMenu) {
            
        }
        #endregion

        /// <summary>
        /// Hook for subclasses to load global values; the base does nothing.
        /// </summary>
        public virtual void LoadGlobalValues() {

        }
        #endregion
    }
}
