/*
 * Builds the Forma02 menu and opens the window that a chosen item asks for. Create adds an about
 * item and five action items, each passed the current user's access for its action. Execute turns
 * the clicked text back into an eAccionSR and brings an already open window of that kind to the
 * front. Otherwise, once at least one contributor is loaded, it opens the about dialog, a new
 * input form or a search window.
 */
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.CommonModules;
using LibCyretra.FormApi;

namespace Der {
    public class clsForma02Menu {
        private clsForma02Menu() {
        }
        #region Herramientas para control de menú 
        public static void Create(clsMenuBar refMenuBar) {
            ToolStripMenuItem mMenu;
            mMenu = refMenuBar.AddMenu(clsEMenusDelSistema.ToString(eMenusDelSistema.Forma02), true, true, 1);
            refMenuBar.AddSubMenu(mMenu, "Acerca de " + clsEMenusDelSistema.ToString(eMenusDelSistema.Forma02), true, true);
            // Captions come from LibEAccionSR.ToString, which Execute reverses with ToInt, so the
            // labels and the enum must stay in step. Each item gets its own fresh HasAccessTo
            // check.
            refMenuBar.AddSubMenu(mMenu, LibEAccionSR.ToString(eAccionSR.Consultar), new clsUsuarioActual().HasAccessTo(eMenusDelSistema.Forma02, eCommonProjectActions.Consult), true);
            refMenuBar.AddSubMenu(mMenu, LibEAccionSR.ToString(eAccionSR.Nuevo), new clsUsuarioActual().HasAccessTo(eMenusDelSistema.Forma02, eCommonProjectActions.New), true);
            refMenuBar.AddSubMenu(mMenu, LibEAccionSR.ToString(eAccionSR.Modificar), new clsUsuarioActual().HasAccessTo(eMenusDelSistema.Forma02, eCommonProjectActions.Edit), true);
            refMenuBar.AddSubMenu(mMenu, LibEAccionSR.ToString(eAccionSR.Eliminar), new clsUsuarioActual().HasAccessTo(eMenusDelSistema.Forma02, eCommonProjectActions.Delete), true);
            refMenuBar.AddSubMenu(mMenu, LibEAccionSR.ToString(eAccionSR.Imprimir), new clsUsuarioActual().HasAccessTo(eMenusDelSistema.Forma02, eCommonProjectActions.Print), true, 2);
            
        }

        public static void Execute(string valTextActualMenu) {
            eAccionSR mWindowType = (eAccionSR)new LibEAccionSR().ToInt(valTextActualMenu);
            // When a window for this record and action is already open, it is brought forward and
            // nothing new opens.
            if (LibApi.IfWindowOfRecordIsOpenedBrintToFront(clsEMenusDelSistema.ToString(eMenusDelSistema.Forma02), mWindowType)) {
                return;
            }
            // With no contributor loaded, Execute does nothing and shows no message.
            if (clsCompaniaActual.SeHaCargadoAlMenosUnContribuyente()) {
                // The about dialog opens when LibString.InStr of the text and "Acerca de " returns
                // 0; otherwise the parsed action picks the window.
                if (LibString.InStr(valTextActualMenu, "Acerca de ") == 0) {
                    frmPlanillaAcercaDe frmAcercaDe = new frmPlanillaAcercaDe();
                    frmAcercaDe.InitLookAndFeel(clsEMenusDelSistema.ToString(eMenusDelSistema.Forma02), "Planilla de Pago para Personas Naturales y Jurídicas", "", "FORM02");
                    frmAcercaDe.ShowDialog(LibDefGen.MainForm);
                    frmAcercaDe = null;
                } else {
                    // Nuevo opens the input form as an MDI child with no record. Every other
                    // action opens a search window on a new clsForma02Nav and its table name, and
                    // passes the action along.
                    if (mWindowType == eAccionSR.Nuevo) {
                        frmForma02Input mFrmForma02w = new frmForma02Input();
                        mFrmForma02w.MdiParent = LibDefGen.MainForm;
                        mFrmForma02w.InitLookAndFeelAndSetValues(eAccionSR.Nuevo, null, LibDefGen.MainForm);
                        mFrmForma02w.Show();
                    } else {
                        clsForma02Nav mForma02Nav = new clsForma02Nav();
                        LibCyretra.Navigator.LibFrmSearch mFrmSearch = new LibCyretra.Navigator.LibFrmSearch();
                        mFrmSearch.MdiParent = LibDefGen.MainForm;
                        mFrmSearch.InitLookAndFeel(mWindowType, new clsEMenusDelSistema().ToString((int)eMenusDelSistema.Forma02), mForma02Nav.GetTableName(), mForma02Nav);
                        mFrmSearch.Show();
                    }
                }
            }
        }
        #endregion
    }
}
