/*
 * Builds and dispatches the Rar23 menu: Create adds a root entry with an about item and five
 * action items, and Execute later receives a clicked item's text and decides which window to open.
 * The about entry shows a modal dialog, Insertar opens the input form directly, and the other
 * actions go through a search form backed by a clsRar23Nav object. Execute does nothing unless
 * clsCompaniaActual reports at least one loaded contributor.
 */
namespace Der {
    public class clsRar23Menu {
        /// <summary>
        /// The private constructor stops instances from being made; both members are static.
        /// </summary>
        private clsRar23Menu() {
        }
        public static void Create(clsMenuBar refMenuBar) {
            System.Windows.Forms.ToolStripMenuItem menuRoot;
            const bool hasSeparator = true;
            menuRoot = refMenuBar.AddMenu(clsEMenusDelSistema.ToString(eMenusDelSistema.Rar23), hasSeparator, true);
            refMenuBar.AddSubMenu(menuRoot, ("Acerca de " + clsEMenusDelSistema.ToString(eMenusDelSistema.Rar23)), true, true);
            // Each action item gets its own clsUsuarioActual.HasAccessTo result for the matching
            // project action, so the user's rights are checked once per item when the menu is
            // built.
            refMenuBar.AddSubMenu(menuRoot, LibCyretra.DefGen.LibEAccionSR.ToString(LibCyretra.DefGen.eAccionSR.Consultar), new clsUsuarioActual().HasAccessTo(eMenusDelSistema.Rar23, LibCyretra.CommonModules.eCommonProjectActions.View), true);
            refMenuBar.AddSubMenu(menuRoot, LibCyretra.DefGen.LibEAccionSR.ToString(LibCyretra.DefGen.eAccionSR.Insertar), new clsUsuarioActual().HasAccessTo(eMenusDelSistema.Rar23, LibCyretra.CommonModules.eCommonProjectActions.Add), true);
            refMenuBar.AddSubMenu(menuRoot, LibCyretra.DefGen.LibEAccionSR.ToString(LibCyretra.DefGen.eAccionSR.Modificar), new clsUsuarioActual().HasAccessTo(eMenusDelSistema.Rar23, LibCyretra.CommonModules.eCommonProjectActions.Edit), true);
            refMenuBar.AddSubMenu(menuRoot, LibCyretra.DefGen.LibEAccionSR.ToString(LibCyretra.DefGen.eAccionSR.Eliminar), new clsUsuarioActual().HasAccessTo(eMenusDelSistema.Rar23, LibCyretra.CommonModules.eCommonProjectActions.Delete), true);
            // The Desglose item is tied to the Print right rather than a Desglose-specific one,
            // and it is the only call that passes an extra argument (2).
            refMenuBar.AddSubMenu(menuRoot, LibCyretra.DefGen.LibEAccionSR.ToString(LibCyretra.DefGen.eAccionSR.Desglose), new clsUsuarioActual().HasAccessTo(eMenusDelSistema.Rar23, LibCyretra.CommonModules.eCommonProjectActions.Print), true, 2);
        }
        public static void Execute(string valTextActualMenu) {
            // The action is recovered from the menu text alone: LibEAccionSR.ToInt maps the
            // caption back to a number, which is cast to eAccionSR.
            LibCyretra.DefGen.eAccionSR myActionSR = (LibCyretra.DefGen.eAccionSR)new LibCyretra.DefGen.LibEAccionSR().ToInt(valTextActualMenu);
            frmRar23Input form;
            LibCyretra.Navigator.LibFrmSearch formSearch;
            clsRar23Nav objRar23Nav;
            // When this library call returns true, Execute stops before any other check or window
            // is created.
            if (LibCyretra.FormApi.LibApi.IfWindowOfRecordIsOpenedBrintToFront(clsEMenusDelSistema.ToString(eMenusDelSistema.Rar23), myActionSR))
                return;
            // If no contributor has been loaded, every branch is skipped and the click has no
            // visible effect.
            if (clsCompaniaActual.SeHaCargadoAlMenosUnContribuyente()) {
                // This text test on the caption decides whether the about dialog is shown, and
                // that branch returns before the action is looked at.
                if (LibCyretra.Base.LibString.InStr(valTextActualMenu, "Acerca de ") == 0) {
                    frmPlanillaAcercaDe formAcercaDe = new frmPlanillaAcercaDe();
                    formAcercaDe.InitLookAndFeel(clsEMenusDelSistema.ToString(eMenusDelSistema.Rar23), "Ajuste Inicial por Inflación Declaración Especial y Pago\nRAR - Forma 23", "Ajustado a la Ley de Reforma Parcial de la Ley de Impuesto sobre la Renta, Publicada en Gaceta Oficial Extraordinaria Nº 4.300, del 13-08-1991.", "RAR23");
                    formAcercaDe.ShowDialog(LibCyretra.DefGen.LibDefGen.MainForm);
                    formAcercaDe = null;
                    return;
                }
                // Insertar needs no existing record, so the input form opens with null in place of
                // one and no search step.
                if (myActionSR == LibCyretra.DefGen.eAccionSR.Insertar) {
                    form = new frmRar23Input();
                    form.MdiParent = LibCyretra.DefGen.LibDefGen.MainForm;
                    form.InitLookAndFeelAndSetValues(LibCyretra.DefGen.eAccionSR.Insertar, null, LibCyretra.DefGen.LibDefGen.MainForm);
                    form.Show();
                    return;
                }
                // All remaining actions first let the user pick a record: the search form gets the
                // action, the menu title and the table name from clsRar23Nav.
                objRar23Nav = new clsRar23Nav();
                formSearch = new LibCyretra.Navigator.LibFrmSearch();
                formSearch.MdiParent = LibCyretra.DefGen.LibDefGen.MainForm;
                formSearch.InitLookAndFeel(myActionSR, clsEMenusDelSistema.ToString(eMenusDelSistema.Rar23), objRar23Nav.GetTableName(), objRar23Nav);
                formSearch.Show();
            }
        }
    }
}
