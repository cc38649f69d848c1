/*
 * Builds the CIIU master menu on the menu bar and turns a chosen entry's text into an action.
 * Create adds printing, new, import and related-records entries, then a separator and a copy
 * entry, both passing ProgramIsInAdvancedWay. Execute first returns if a window for this record
 * and action is already open. Otherwise New opens an input form, the copy entry runs the table
 * copy, and every other action opens a search form over a navigator bound to refProcesos.
 */
using LibCyretra.DefGen;
using LibCyretra.FormApi;
using LibCyretra.Navigator;

public class clsCiiuMenu
{
   private clsCiiuMenu()
   {
   }

   public static void Create(clsMenuBar refMenuBar)
   {
      clsCiiuNav valCiiu = new clsCiiuNav();
      System.Windows.Forms.ToolStripMenuItem valMenuMaestro;

      valMenuMaestro = refMenuBar.AddMenu(valCiiu.MessageName(), true, true, 6);
      refMenuBar.AddSubMenu(valMenuMaestro, LibEAccionSR.ToString(eAccionSR.Printing), true, true);
      refMenuBar.AddSubMenu(valMenuMaestro, LibEAccionSR.ToString(eAccionSR.New), true, true);
      refMenuBar.AddSubMenu(valMenuMaestro, LibEAccionSR.ToString(eAccionSR.Import), true, true);
      refMenuBar.AddSubMenu(valMenuMaestro,LibEAccionSR.ToString(eAccionSR.VerRegistrosRelacionados), true, true);
      refMenuBar.AddSeparator(valMenuMaestro, LibDefGen.ProgramIsInAdvancedWay);
      refMenuBar.AddSubMenu(valMenuMaestro, "Copiar CIIU Cyretra",true, LibDefGen.ProgramIsInAdvancedWay);
      valCiiu = null;
   }

   public static void Execute(string valTextActualMenu, ILibTableNav refProcesos)
   {
      eAccionSR valAccionSR;

      // The menu text is mapped back to an action, so entries created from LibEAccionSR.ToString
      // resolve to their own action.
      valAccionSR = (eAccionSR)new LibEAccionSR().ToInt(valTextActualMenu);

      if (LibApi.IfWindowOfRecordIsOpenedBrintToFront(new clsCiiuNav().MessageName(), valAccionSR))
         return;

      if (valAccionSR == eAccionSR.New)
      {
         frmCiiuInput valFrmResFormasTiposPadre;
         valFrmResFormasTiposPadre = new frmCiiuInput();
         valFrmResFormasTiposPadre.MdiParent = LibDefGen.MainForm;
         valFrmResFormasTiposPadre.InitLookAndFeelAndSetValues(eAccionSR.New, null, LibDefGen.MainForm);
         valFrmResFormasTiposPadre.Show();
         return;
      }
   
      LibFrmSearch valFormSearch;
      clsCiiuNav valCiiuNav;


      // Compared by literal text, so this string must stay identical to the one added in Create.
      if (valTextActualMenu == "Copiar CIIU Cyretra")
      {
         valCiiuNav = new clsCiiuNav();
         valCiiuNav.CopiarTablaCyretra();
         valCiiuNav = null;
         return;
      }

         // Only the search path binds the navigator to refProcesos; the copy path uses the
         // parameterless constructor.
         valCiiuNav = new clsCiiuNav(refProcesos);
         valFormSearch = new LibFrmSearch();
         valFormSearch.MdiParent = LibDefGen.MainForm;
         valFormSearch.InitLookAndFeel(valAccionSR, valCiiuNav.MessageName(), valCiiuNav.GetTableName(), valCiiuNav);
         valFormSearch.Show();
   }
}
