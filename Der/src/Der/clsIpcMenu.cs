/*
 * Builds the IPC menu and runs its entries. Create's permission checks use the Tablas menu rights
 * rather than the IPC menu's own. The copy entry also requires a supervisor with both insert and
 * delete rights, and takes ProgramIsInAdvancedWay as its last argument. Execute turns the caption
 * into an action and returns early when a window for it is already open. It then opens the input
 * form for inserts, runs the factor calculator or the copy routine for the two custom captions,
 * and opens a search window for everything else.
 */
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.Navigator;
using LibCyretra.DefGen;
using LibCyretra.FormApi;
using LibCyretra.CommonModules;

namespace Der
{
    public class clsIpcMenu
    {
        public clsIpcMenu()
        {
        }

        public static void Create(clsMenuBar refMenuBar)
        {
            ToolStripMenuItem ipcMenu = refMenuBar.AddMenu(clsEMenusDelSistema.ToString(eMenusDelSistema.Ipc), true, true);
            refMenuBar.AddSubMenu(ipcMenu, "Calcula Factor", (new clsUsuarioActual()).HasAccessTo(eMenusDelSistema.Tablas, eCommonProjectActions.Consult), true, 1);
            refMenuBar.AddSubMenu(ipcMenu, LibEAccionSR.ToString(eAccionSR.Browse), (new clsUsuarioActual()).HasAccessTo(eMenusDelSistema.Tablas, eCommonProjectActions.Consult), true);
            refMenuBar.AddSubMenu(ipcMenu, LibEAccionSR.ToString(eAccionSR.Insert), (new clsUsuarioActual()).HasAccessTo(eMenusDelSistema.Tablas, eCommonProjectActions.Insert), true);
            refMenuBar.AddSubMenu(ipcMenu, LibEAccionSR.ToString(eAccionSR.Update), (new clsUsuarioActual()).HasAccessTo(eMenusDelSistema.Tablas, eCommonProjectActions.Update), true);
            refMenuBar.AddSubMenu(ipcMenu, LibEAccionSR.ToString(eAccionSR.Delete), (new clsUsuarioActual()).HasAccessTo(eMenusDelSistema.Tablas, eCommonProjectActions.Delete), true);
            refMenuBar.AddSeparator(ipcMenu, LibDefGen.ProgramIsInAdvancedWay);
            refMenuBar.AddSubMenu(ipcMenu, "Copiar Ipc Cyretra", LibCurrentUser.IsSuperviser && (new clsUsuarioActual()).HasAccessTo(eMenusDelSistema.Tablas, eCommonProjectActions.Insert) && (new clsUsuarioActual()).HasAccessTo(eMenusDelSistema.Tablas, eCommonProjectActions.Delete), LibDefGen.ProgramIsInAdvancedWay);
        }//Create

        public static void Execute(string valTextActualMenu)
        {
            // The already-open check below also runs for the two custom captions, using whatever
            // action ToInt yields for them.
            eAccionSR wAction = (eAccionSR)(new LibEAccionSR()).ToInt(valTextActualMenu);
            if (LibApi.IfWindowOfRecordIsOpenedBrintToFront(clsEMenusDelSistema.ToString(eMenusDelSistema.Ipc), wAction))
                return;

            if (wAction == eAccionSR.Insert)      // Insertar
            {
                frmIpcInput wFrmDPJ01Input = new frmIpcInput();
                wFrmDPJ01Input.MdiParent = LibDefGen.MainForm;
                wFrmDPJ01Input.InitLookAndFeelAndSetValues(eAccionSR.Insert, null, LibDefGen.MainForm);
                wFrmDPJ01Input.Show();
            }
            else
                if (valTextActualMenu == "Calcula Factor")
            {
                frmIpcCalcularFactor wFormCalcularIpc = new frmIpcCalcularFactor();
                wFormCalcularIpc.MdiParent = LibDefGen.MainForm;
                wFormCalcularIpc.InitLookAndFeel();
                wFormCalcularIpc.Show();
            }
            else
                    if (valTextActualMenu == "Copiar Ipc Cyretra")
            {
                // Runs the copy through the IPC navigator directly; no window is opened for it.
                clsIpcNav wCopiarIpc;
                wCopiarIpc = new clsIpcNav();
                wCopiarIpc.CopiarIpcCyretra();
                wCopiarIpc = null;
            }
            else
            {
                // Every remaining action (browse, update, delete) goes through the generic search
                // window bound to the IPC navigator.
                LibFrmSearch Search;
                clsIpcNav Nav;
                Nav = new clsIpcNav();
                Search = new LibFrmSearch();
                Search.MdiParent = LibDefGen.MainForm;
                Search.InitLookAndFeel(wAction, clsEMenusDelSistema.ToString(eMenusDelSistema.Ipc), Nav.GetTableName(), Nav);
                Search.Show();
            }
        }//Execute
    }
}
