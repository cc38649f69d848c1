/*
 * Builds the Ley menu and runs its entries. Browse, Insert and Update are passed true, while the
 * separator, Delete and Install take ProgramIsInAdvancedWay as their last argument. All
 * permissions are checked against the Tablas menu, and Install needs the group of Insert and
 * Delete rights. Execute resolves the caption to an action and stops if a window for that action
 * is already open. It then installs the laws directly, opens the insert form, or opens a search
 * window.
 */
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.Navigator;
using LibCyretra.DefGen;
using LibCyretra.FormApi;
using LibCyretra.CommonModules;

namespace Der
{
    public class clsLeyMenu
    {
        /// <summary>
        /// Private, so the class is used only through its static methods.
        /// </summary>
        private clsLeyMenu()
        {
        }

        public static void Create(clsMenuBar refMenuBar)
        {
            ToolStripMenuItem LeyMenu = refMenuBar.AddMenu(clsEMenusDelSistema.ToString(eMenusDelSistema.Ley), true, true);
            refMenuBar.AddSubMenu(LeyMenu, LibEAccionSR.ToString(eAccionSR.Browse), (new clsUsuarioActual()).HasAccessTo(eMenusDelSistema.Tablas, eCommonProjectActions.Consult), true);
            refMenuBar.AddSubMenu(LeyMenu, LibEAccionSR.ToString(eAccionSR.Insert), (new clsUsuarioActual()).HasAccessTo(eMenusDelSistema.Tablas, eCommonProjectActions.Insert), true);
            refMenuBar.AddSubMenu(LeyMenu, LibEAccionSR.ToString(eAccionSR.Update), (new clsUsuarioActual()).HasAccessTo(eMenusDelSistema.Tablas, eCommonProjectActions.Update), true);
            refMenuBar.AddSeparator(LeyMenu, LibDefGen.ProgramIsInAdvancedWay);
            refMenuBar.AddSubMenu(LeyMenu, LibEAccionSR.ToString(eAccionSR.Delete), (new clsUsuarioActual()).HasAccessTo(eMenusDelSistema.Tablas, eCommonProjectActions.Delete), LibDefGen.ProgramIsInAdvancedWay);
            refMenuBar.AddSubMenu(LeyMenu, LibEAccionSR.ToString(eAccionSR.Install), (new clsUsuarioActual()).HasAccessToGroupOfActions(clsEMenusDelSistema.ToString(eMenusDelSistema.Tablas), new string[] { LibECommonProjectActions.ToString(eCommonProjectActions.Insert), LibECommonProjectActions.ToString(eCommonProjectActions.Delete) }), LibDefGen.ProgramIsInAdvancedWay);
        }//Create

        public static void Execute(string valTextActualMenu)
        {
            eAccionSR wAction = (eAccionSR)(new LibEAccionSR()).ToInt(valTextActualMenu);
            if (LibApi.IfWindowOfRecordIsOpenedBrintToFront(clsEMenusDelSistema.ToString(eMenusDelSistema.Ley), wAction))
                return;
            // Install runs clsLeyNav.InstalaLasLeyes with no form and returns, so it never reaches
            // the search window.
            if (wAction == eAccionSR.Install)
            {
                new clsLeyNav().InstalaLasLeyes();
                return;
            }
            if (wAction == eAccionSR.Insert)   // Insertar
            {
                // Unlike the other input forms, this one receives the menu name and action in its
                // constructor, and InitLookAndFeelAndSetValues takes no action argument.
                frmLeyInput LeyInput = new frmLeyInput(clsEMenusDelSistema.ToString(eMenusDelSistema.Ley), wAction);
                LeyInput.MdiParent = LibDefGen.MainForm;
                LeyInput.InitLookAndFeelAndSetValues(null, LibDefGen.MainForm);
                LeyInput.Show();
            }
            else
            {
                LibFrmSearch Search;
                clsLeyNav Nav = new clsLeyNav();
                Search = new LibFrmSearch();
                Search.MdiParent = LibDefGen.MainForm;
                Search.InitLookAndFeel(wAction, clsEMenusDelSistema.ToString(eMenusDelSistema.Ley), Nav.GetTableName(), Nav);
                Search.Show();
            }
        }//Execute
    }//
}
