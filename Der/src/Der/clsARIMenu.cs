/*
 * Builds the ARI menu and sends its items to the matching forms. Create adds a root entry with an
 * about item and five action items, each action gated by a fresh access check for the current user
 * on ARI. Execute takes the clicked item's text and turns it back into an action. It reuses a
 * window already open for that action if there is one. Otherwise it opens the about dialog, the
 * input form for inserts, or the search form for the other actions, but only for a loaded taxpayer
 * who is a natural person.
 */
using System.Windows.Forms;
using LibCyretra.CommonModules;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.FormApi;
using LibCyretra.Navigator;

namespace Der {
   public class clsARIMenu {

      /// <summary>
      /// The constructor is private, so the class is used only through its static members.
      /// </summary>
      private clsARIMenu() {
      }

      public static void Create(clsMenuBar refMenuBar) {
         eMenusDelSistema eMenuSistema = eMenusDelSistema.ARI;
         string sMenuSistema = clsEMenusDelSistema.ToString(eMenuSistema);
         bool boItemRoot = true;
         ToolStripMenuItem itemMenu;
         itemMenu = refMenuBar.AddMenu(sMenuSistema, boItemRoot, true);

         refMenuBar.AddSubMenu(itemMenu, "Acerca de " + clsEMenusDelSistema.ToString(eMenusDelSistema.ARI), true, true);
         // Each action item creates a new clsUsuarioActual and passes its HasAccessTo result as
         // the third argument, so rights are read when the menu is built; the about item above
         // passes true with no check.
         refMenuBar.AddSubMenu(itemMenu, LibEAccionSR.ToString(eAccionSR.Navegar), new clsUsuarioActual().HasAccessTo(eMenusDelSistema.ARI, eCommonProjectActions.BrowseAction), true);
         refMenuBar.AddSubMenu(itemMenu, LibEAccionSR.ToString(eAccionSR.Insertar), new clsUsuarioActual().HasAccessTo(eMenusDelSistema.ARI, eCommonProjectActions.InsertAction), true);
         refMenuBar.AddSubMenu(itemMenu, LibEAccionSR.ToString(eAccionSR.Modificar), new clsUsuarioActual().HasAccessTo(eMenusDelSistema.ARI, eCommonProjectActions.EditAction), true);
         refMenuBar.AddSubMenu(itemMenu, LibEAccionSR.ToString(eAccionSR.Eliminar), new clsUsuarioActual().HasAccessTo(eMenusDelSistema.ARI, eCommonProjectActions.DeleteAction), true);
         refMenuBar.AddSubMenu(itemMenu, LibEAccionSR.ToString(eAccionSR.Imprimir), new clsUsuarioActual().HasAccessTo(eMenusDelSistema.ARI, eCommonProjectActions.PrintAction), true);
      }

      public static void Execute(string valTextActualMenu) {
         // The menu text is an action label from LibEAccionSR, so ToInt recovers the action from
         // it; the about item's text goes through the same conversion before its own test below.
         eAccionSR eAccionSR = (eAccionSR)new LibEAccionSR().ToInt(valTextActualMenu);
         if (LibApi.IfWindowOfRecordIsOpenedBrintToFront(clsEMenusDelSistema.ToString(eMenusDelSistema.ARI), eAccionSR)) {
            return;
         }
         // With no taxpayer loaded, the method ends without opening anything or showing a message.
         if (clsCompaniaActual.SeHaCargadoAlMenosUnContribuyente()) {
            if (clsCompaniaActual.EsUnaPersonaNatural()) {

               if (LibString.InStr(valTextActualMenu, "Acerca de ") == 0) {
                  frmPlanillaAcercaDe frmDefinitiva = new frmPlanillaAcercaDe();
                  frmDefinitiva.InitLookAndFeel(clsEMenusDelSistema.ToString(eMenusDelSistema.Definitiva), "Determinación del Porcentaje de Retnención de Impuesto Sobre la Renta Forma ARI ", "Ajustado a la Ley de Reforma Parcial de la Ley de Impuesto sobre la Renta, Publicada en Gaceta Oficial Extraordinaria Nº 4.727, del 27-05-1994.", "ARI");
                  // The dialog is modal over the main form; the method returns afterwards, so no
                  // input or search window follows it.
                  frmDefinitiva.ShowDialog(LibDefGen.MainForm);
                  frmDefinitiva = null;
                  return;
               }
               if (eAccionSR == eAccionSR.Insertar) {
                  frmARIInput frmInsert = new frmARIInput(clsEMenusDelSistema.ToString(eMenusDelSistema.ARI), eAccionSR);
                  frmInsert.MdiParent = LibDefGen.MainForm;
                  frmInsert.InitLookAndFeelAndSetValues(null, LibDefGen.MainForm);
                  frmInsert.Show();
               } else {
                  // Every action other than insert, including browse, edit, delete and print, goes
                  // to the search form, which receives both the navigator's table name and the
                  // navigator itself.
                  clsARINav nav = new clsARINav();
                  LibFrmSearch frmSearch = new LibFrmSearch();
                  frmSearch.MdiParent = LibDefGen.MainForm;
                  frmSearch.InitLookAndFeel(eAccionSR, clsEMenusDelSistema.ToString(eMenusDelSistema.ARI), nav.GetTableName(), nav);
                  frmSearch.Show();
               }
            } else {
               LibMsg.Alert("La Planilla de ARI no aplica para Personas Jurídicas", "ADVERTENCIA");
            }
         }
      }
   }
}
