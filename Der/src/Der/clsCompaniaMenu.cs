/*
 * Builds the taxpayer menu in the main menu bar and turns a clicked item's text back into an
 * action. Create adds the items, each enabled by the current user's rights for that action.
 * Execute maps the item text to an eAccionSR value, brings an already open window for that action
 * to the front, or else opens the matching screen. Choosing a taxpayer first requires every other
 * screen to be closed.
 */
using System.Windows.Forms;
using LibCyretra.DefGen;
using LibCyretra.CommonModules;
using LibCyretra.FormApi;
namespace Der {
   public class clsCompaniaMenu {
      private clsCompaniaMenu() {
      }

      public static void Create(clsMenuBar refMenuBar) {
         ToolStripMenuItem miDerMenuItem;
         // The third argument of each AddSubMenu call is the user's access right for the matching
         // action, checked through a new clsUsuarioActual per item; Choose passes true outright.
         miDerMenuItem = refMenuBar.AddMenu(clsEMenusDelSistema.ToString(eMenusDelSistema.Contribuyente), true, true);
         refMenuBar.AddSubMenu(miDerMenuItem, LibEAccionSR.ToString(eAccionSR.Choose), true, true);
         refMenuBar.AddSubMenu(miDerMenuItem, LibEAccionSR.ToString(eAccionSR.Find), new clsUsuarioActual().HasAccessTo(eMenusDelSistema.Contribuyente, eCommonProjectActions.Consult), true);
         refMenuBar.AddSubMenu(miDerMenuItem, LibEAccionSR.ToString(eAccionSR.New), new clsUsuarioActual().HasAccessTo(eMenusDelSistema.Contribuyente, eCommonProjectActions.Insert), true);
         refMenuBar.AddSubMenu(miDerMenuItem, LibEAccionSR.ToString(eAccionSR.Update), new clsUsuarioActual().HasAccessTo(eMenusDelSistema.Contribuyente, eCommonProjectActions.Update), true);
         refMenuBar.AddSeparator(miDerMenuItem, true);
         refMenuBar.AddSubMenu(miDerMenuItem, LibEAccionSR.ToString(eAccionSR.PrintOut), new clsUsuarioActual().HasAccessTo(eMenusDelSistema.Contribuyente, LibEAccionSR.ToString(eAccionSR.PrintOut)), true,1);
         // From here on, the separators and items pass LibDefGen.ProgramIsInAdvancedWay where the
         // earlier ones pass true.
         refMenuBar.AddSeparator(miDerMenuItem, LibDefGen.ProgramIsInAdvancedWay);
         refMenuBar.AddSubMenu(miDerMenuItem, LibEAccionSR.ToString(eAccionSR.Delete), new clsUsuarioActual().HasAccessTo(eMenusDelSistema.Contribuyente, eCommonProjectActions.Delete), LibDefGen.ProgramIsInAdvancedWay);
         refMenuBar.AddSeparator(miDerMenuItem, LibDefGen.ProgramIsInAdvancedWay);
         // Execute compares against this same literal text, so the two must change together.
         refMenuBar.AddSubMenu(miDerMenuItem, "Actualizar Código de Compañía", new clsUsuarioActual().HasAccessTo(eMenusDelSistema.Contribuyente, eCommonProjectActions.Update), LibDefGen.ProgramIsInAdvancedWay);
      }

      public static void Execute(string valTextActualMenu) {
         eAccionSR enumActualMenu;
         // The item text is turned into an action by LibEAccionSR.ToInt, and the special update
         // item's text is then overridden to UpdateEspecial. The override must come before the
         // open-window check so that the check looks for the special update window.
         enumActualMenu = (eAccionSR)new LibEAccionSR().ToInt(valTextActualMenu);
         if (valTextActualMenu == "Actualizar Código de Compañía") {

            enumActualMenu = eAccionSR.UpdateEspecial;
         }
         // Returns early when a window for this record and action is already open, so no second
         // copy is created.
         if (LibApi.IfWindowOfRecordIsOpenedBrintToFront(clsEMenusDelSistema.ToString(eMenusDelSistema.Contribuyente), enumActualMenu)) {
            return;
         }
         if (enumActualMenu == eAccionSR.New) {
            frmCompaniaInput frmNew = new frmCompaniaInput();
            frmNew.MdiParent = LibDefGen.MainForm;
            frmNew.InitLookAndFeelAndSetValues(eAccionSR.New, null, LibDefGen.MainForm);
            frmNew.Show();
            return;
         }
         if (enumActualMenu == eAccionSR.Choose) {
            ProcesoDeEscogerCompania();
            return;
         }
         if (enumActualMenu == eAccionSR.PrintOut) {
            frmCompaniaInforme frmInforme = new frmCompaniaInforme();
            frmInforme.MdiParent = LibDefGen.MainForm;
            frmInforme.InitLookAndFeel();
            frmInforme.Show();
            return;
         }
         if (enumActualMenu == eAccionSR.UpdateEspecial) {
            frmCompaniaActualizacionEspecialInput frmInput = new frmCompaniaActualizacionEspecialInput("", eAccionSR.UpdateEspecial);
            frmInput.MdiParent = LibDefGen.MainForm;
            frmInput.InitLookAndFeelAndSetValues( null, LibDefGen.MainForm);
            frmInput.Show();
            return;
         }
         // Each remaining action, such as Find, Update or Delete, opens the search form with that
         // action and the taxpayer navigator's table.
         clsCompaniaNav nav = new clsCompaniaNav();
         LibCyretra.Navigator.LibFrmSearch frmSearch = new LibCyretra.Navigator.LibFrmSearch();
         frmSearch.MdiParent = LibDefGen.MainForm;
         frmSearch.InitLookAndFeel(enumActualMenu, clsEMenusDelSistema.ToString(eMenusDelSistema.Contribuyente), nav.GetTableName(), nav, "");
         frmSearch.Show();
      }

      private static void ProcesoDeEscogerCompania() {
         // Refuses while any screen is open and tells the user to close them all.
         if (LibCyretra.Base.LibBaseApi.ExistOpenForm()) {
            LibCyretra.Base.LibMsg.Alert(LibDefGen.MainForm, "Debe cerrar todas las pantallas para poder realizar el proceso de Escoger " + clsCompaniaActual.PromptCompania, "IMPORTANTE");
            return;
         }
         bool definitivoElPedir = false;
         // With no taxpayer chosen yet the choose screen is shown as a required prompt rather
         // than an optional one.
         if (clsCompaniaActual.ConsecutivoCompania == 0) {
            definitivoElPedir = true;
         }
         frmCompaniaEscoger frmEscoger = new frmCompaniaEscoger();
         frmEscoger.InitLookAndFeelAndShow(definitivoElPedir);         
      }
   }
}
