/*
 * Builds the menu for the clsValorUTNav module and dispatches its commands. Create adds one
 * submenu per action, and whether the separator and Install entry appear depends on
 * LibDefGen.ProgramIsInAdvancedWay. Execute maps the clicked text back to an eAccionSR and then
 * runs the installation, opens the input form, or opens the search list.
 */
using LibCyretra.DefGen;
using LibCyretra.FormApi;
using LibCyretra.Navigator;
namespace Der {
	public class clsValorUTMenu {
		/// <summary>
		/// Private constructor: the class is used only through its static methods.
		/// </summary>
		private clsValorUTMenu() {
		}
		public static void Create(clsMenuBar refMenuBar) {
			System.Windows.Forms.ToolStripMenuItem vMenuModule = refMenuBar.AddMenu(new clsValorUTNav().MessageName(), true, true);
			refMenuBar.AddSubMenu(vMenuModule, LibEAccionSR.ToString(eAccionSR.Browsing), true, true);
			refMenuBar.AddSubMenu(vMenuModule, LibEAccionSR.ToString(eAccionSR.Insert), true, true);
			refMenuBar.AddSubMenu(vMenuModule, LibEAccionSR.ToString(eAccionSR.Update), true, true);
			refMenuBar.AddSubMenu(vMenuModule, LibEAccionSR.ToString(eAccionSR.Print), true, true);
			refMenuBar.AddSeparator(vMenuModule, LibDefGen.ProgramIsInAdvancedWay);
			refMenuBar.AddSubMenu(vMenuModule, LibEAccionSR.ToString(eAccionSR.Install), true, LibDefGen.ProgramIsInAdvancedWay);
		}
		public static void Execute(string valTextActualMenu) {
			// The menu text is turned back into the eAccionSR it was built from in Create.
			eAccionSR vActualAction = (eAccionSR)new LibEAccionSR().ToInt(valTextActualMenu);
			// Print opens the list to print: its Imprimir prints the tax units listed.
			if (vActualAction == eAccionSR.Print) vActualAction = eAccionSR.Printing;
			// If a window for this record and action is already open, it is brought to the front
			// instead of a new one being opened.
			if (LibApi.IfWindowOfRecordIsOpenedBrintToFront(new clsValorUTNav().MessageName(), vActualAction)) return;
			if (vActualAction == eAccionSR.Install) {
				new clsValorUTNav().InstalaLasUnidadesTributarias();
				return;
			} else if (vActualAction == eAccionSR.Insert) {
				// Insert opens the input form as an MDI child of the main form, with no record
				// passed in.
				frmValorUTInput vfrmValorUTInput = new frmValorUTInput();
				vfrmValorUTInput.MdiParent = LibDefGen.MainForm;
				vfrmValorUTInput.InitLookAndFeelAndSetValues(eAccionSR.Insert, null, LibDefGen.MainForm);
				vfrmValorUTInput.Show();
				return;
			}
			// Every remaining action, such as Browsing, Update or Printing, opens the generic
			// search form bound to a new navigator and its table.
			clsValorUTNav vValorUTNav = new clsValorUTNav();
			LibFrmSearch vfrmValorUTSearch = new LibFrmSearch();
			vfrmValorUTSearch.MdiParent = LibDefGen.MainForm;
			vfrmValorUTSearch.InitLookAndFeel(vActualAction, new clsValorUTNav().MessageName(), vValorUTNav.GetTableName(), vValorUTNav);
			vfrmValorUTSearch.Show();
		}
	} //End of class clsValorUTMenu
} //End of namespace Der
