/*
 * Builds the Contador menu and handles clicks on it. Create adds the menu with four submenus:
 * Open, New, Edit and View. Each one is given the current user's access check for that action.
 * Execute turns the clicked text back into an action. If a window for that action is already open,
 * it is brought to the front. Otherwise New opens the input form and every other action opens a
 * search form over a clsContadorNav navigator.
 */
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.FormApi;
using LibCyretra.CommonModules;
using LibCyretra.Navigator;

namespace Der {
   public class clsContadorMenu {
      /// <summary>
      /// The private constructor means the class is used only through its static methods.
      /// </summary>
      private clsContadorMenu() {
      }

      public static void Create(clsMenuBar refMenuBar) {
         ToolStripMenuItem itmContador;
         itmContador = refMenuBar.AddMenu(clsEMenusDelSistema.ToString(eMenusDelSistema.Contador), true, true);
         // A new clsUsuarioActual is built for each submenu. Each access check looks at the Tablas
         // menu entry with the matching project action.
         refMenuBar.AddSubMenu(itmContador, LibEAccionSR.ToString(eAccionSR.Open), new clsUsuarioActual().HasAccessTo(eMenusDelSistema.Tablas, eCommonProjectActions.Access), true);
         refMenuBar.AddSubMenu(itmContador, LibEAccionSR.ToString(eAccionSR.New), new clsUsuarioActual().HasAccessTo(eMenusDelSistema.Tablas, eCommonProjectActions.Insert), true);
         refMenuBar.AddSubMenu(itmContador, LibEAccionSR.ToString(eAccionSR.Edit), new clsUsuarioActual().HasAccessTo(eMenusDelSistema.Tablas, eCommonProjectActions.Update), true);
         refMenuBar.AddSubMenu(itmContador, LibEAccionSR.ToString(eAccionSR.View), new clsUsuarioActual().HasAccessTo(eMenusDelSistema.Tablas, eCommonProjectActions.View), true);
      }

      public static void Execute(string valTextActualMenu) {
         eAccionSR accionSR;
         // The menu text must match the strings Create registered with LibEAccionSR.ToString, or
         // the conversion will not give the intended action.
         accionSR = (eAccionSR)new LibEAccionSR().ToInt(valTextActualMenu);
         // This early return keeps a second window for the same menu and action from opening.
         if (LibApi.IfWindowOfRecordIsOpenedBrintToFront(clsEMenusDelSistema.ToString(eMenusDelSistema.Contador), accionSR)) {
            return;
         }
         if (accionSR == eAccionSR.New) {
            frmContadorInput frmContadorInput = new frmContadorInput();
            frmContadorInput.MdiParent = LibDefGen.MainForm;
            frmContadorInput.InitLookAndFeelAndSetValues(eAccionSR.New, null, LibDefGen.MainForm);
            frmContadorInput.Show();
         } else {
            clsContadorNav navContador = new clsContadorNav();
            LibFrmSearch frmSearch = new LibFrmSearch();
            frmSearch.MdiParent = LibDefGen.MainForm;
            // The navigator supplies both the table name and the data source that the search form
            // browses.
            frmSearch.InitLookAndFeel(accionSR, clsEMenusDelSistema.ToString(eMenusDelSistema.Contador), navContador.GetTableName(), navContador);
            frmSearch.Show();
         }
      }
   }
}
