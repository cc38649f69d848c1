/*
 * Builds the currency master menu and dispatches the chosen entry by its text. Create adds
 * printing and reinstall entries, the reinstall one passing ProgramIsInAdvancedWay. Execute maps
 * the text to an action and returns if a window for it is already open. Otherwise New opens an
 * input form, Reinstalar calls ReinstalarDatos, and any other action opens a search form.
 */
using LibCyretra.DefGen;
using LibCyretra.FormApi;
using LibCyretra.Navigator;

public class clsMonedaMenu
{
   private clsMonedaMenu()
   {
   }

   public static void Create(clsMenuBar refMenuBar)
   {
      System.Windows.Forms.ToolStripMenuItem valMenuMaestro;

      valMenuMaestro = refMenuBar.AddMenu(new clsMonedaNav().MessageName(), true, true);
      refMenuBar.AddSubMenu(valMenuMaestro, LibEAccionSR.ToString(eAccionSR.Printing), true, true);
      refMenuBar.AddSubMenu(valMenuMaestro, LibEAccionSR.ToString(eAccionSR.Reinstalar), 
                  LibDefGen.ProgramIsInAdvancedWay, true);
   }

   public static void Execute(string valTextActualMenu)
   {
      eAccionSR valAccionSR;

      valAccionSR = (eAccionSR) new LibEAccionSR().ToInt(valTextActualMenu);

      if (LibApi.IfWindowOfRecordIsOpenedBrintToFront(new clsMonedaNav().MessageName(), valAccionSR))
         return;

      if (valAccionSR == eAccionSR.New)
      {
         frmMonedaInput valFrmResFormasTiposPadre;
         valFrmResFormasTiposPadre = new frmMonedaInput();
         valFrmResFormasTiposPadre.MdiParent = LibDefGen.MainForm;
         valFrmResFormasTiposPadre.InitLookAndFeelAndSetValues(eAccionSR.New, null, LibDefGen.MainForm);
         valFrmResFormasTiposPadre.Show();   
         return;
      }
      else
         if (valAccionSR == eAccionSR.Reinstalar)
         {
            // Runs directly and returns, so no window is opened for this action.
            new clsMonedaNav().ReinstalarDatos();
            return;
         } 
   
   LibFrmSearch valFormSearch;
      clsMonedaNav valMonedaNav;

      // Unlike the CIIU menu, this navigator is created without a process list.
      valMonedaNav = new clsMonedaNav();
      valFormSearch = new LibFrmSearch();
      valFormSearch.MdiParent = LibDefGen.MainForm;
      valFormSearch.InitLookAndFeel(valAccionSR, new clsMonedaNav().MessageName(), valMonedaNav.GetTableName(), valMonedaNav);
      valFormSearch.Show();
   }
}
