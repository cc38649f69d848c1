/*
 * Builds and runs the menu for the global system parameters. Create adds the menu and three
 * sub-items. Execute maps the chosen item's text back to an action and brings an already open
 * window for that action to the front. Otherwise it calls
 * BuscaParametrosGeneralesYEjecutaLaAccion, which loads the current parameter record and then
 * shows the report, refuses the edit, or opens the input form.
 */
using LibCyretra.Base;
using LibCyretra.CommonModules;
using LibCyretra.DefGen;
using LibCyretra.FormApi;
using System.Windows.Forms;

namespace Der {
    public class clsParametrosGeneralesMenu {

        /// <summary>
        /// Private constructor: the class is used only through its static members.
        /// </summary>
        clsParametrosGeneralesMenu() { }

        public static void Create(clsMenuBar refMenuBar) {
            ToolStripMenuItem menuItem = refMenuBar.AddMenu(clsEMenusDelSistema.ToString(eMenusDelSistema.ValoresGlobales), true, true);

            // Consultar and the edit item are enabled from the current user's read and update
            // rights on this menu; Listar is always enabled.
            refMenuBar.AddSubMenu(menuItem, LibEAccionSR.ToString(eAccionSR.Consultar), new clsUsuarioActual().HasAccessTo(eMenusDelSistema.ValoresGlobales, eCommonProjectActions.ReadAction), true);
            refMenuBar.AddSubMenu(menuItem, LibEAccionSR.ToString(eAccionSR.EditarDatosGeneralesDelSistema), new clsUsuarioActual().HasAccessTo(eMenusDelSistema.ValoresGlobales, eCommonProjectActions.UpdateAction), true);
            refMenuBar.AddSubMenu(menuItem, LibEAccionSR.ToString(eAccionSR.Listar), true, true);
        }

        public static void Execute(string valTextActualMenu) {
            eAccionSR actualAction = (eAccionSR)new LibEAccionSR().ToInt(valTextActualMenu);
            // Avoids opening a second window for the same menu and action.
            if (LibApi.IfWindowOfRecordIsOpenedBrintToFront(clsEMenusDelSistema.ToString(eMenusDelSistema.ValoresGlobales), actualAction)) {
                return;
            }
            BuscaParametrosGeneralesYEjecutaLaAccion(actualAction);
        }

        public static void BuscaParametrosGeneralesYEjecutaLaAccion(eAccionSR valAction) {
            clsParametrosGeneralesNav parametrosGeneralesNav = new clsParametrosGeneralesNav();

            // The current parameter record must be found before any action runs, including Listar;
            // otherwise only a warning is shown.
            if (parametrosGeneralesNav.SearchParametroActual()) {
                if (valAction.Equals(eAccionSR.Listar)) {
                    new clsParametrosGeneralesRpt().ShowInformeParametrosDelSistema();
                    return;
                }
                // Editing is refused while any form is open, and the user is told to close every
                // window first.
                if (valAction.Equals(eAccionSR.EditarDatosGeneralesDelSistema) && LibBaseApi.ExistOpenForm()) {
                    LibMsg.Alert(LibDefGen.MainForm, "Debe cerrar todas las pantallas para poder modificar los Parámetros", "IMPORTANTE");
                    return;
                }

                frmParametrosGeneralesInput frmInput = new frmParametrosGeneralesInput();
                frmInput.MdiParent = LibDefGen.MainForm;
                // The form gets the navigator holding the record just found, together with the
                // requested action.
                frmInput.InitLookAndFeelAndSetValues(valAction, parametrosGeneralesNav, LibDefGen.MainForm);
                frmInput.Show();
            } else {
                LibMsg.Warning(LibDefGen.MainForm, "No se encontró la información de Parámetros Generales del Sistema");
            }
        }
    }
}
