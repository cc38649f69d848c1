/*
 * Builds the country menu and carries out its items. Create adds a top-level menu titled with the
 * clsPaisNav message name, with Listar and Reinstalar entries; for Reinstalar, one of the flags is
 * ProgramIsInAdvancedWay. Execute turns the clicked item's text back into an action and then
 * either opens a form or reinstalls the data.
 */
using System.Windows.Forms;
using LibCyretra.DefGen;
using LibCyretra.FormApi;
using LibCyretra.Base;

public class clsPaisMenu {
   #region Constructores
   /// <summary>
   /// The constructor is private, so the class is only used through its static methods.
   /// </summary>
   private clsPaisMenu() { }
   #endregion //Constructores

   public static void Create(clsMenuBar refMenuBar) {
      ToolStripMenuItem refPaisMenu;
      refPaisMenu = refMenuBar.AddMenu(new clsPaisNav().MessageName(), true, true);
      refMenuBar.AddSubMenu(refPaisMenu, LibCyretra.DefGen.LibEAccionSR.ToString(eAccionSR.Listar), true, true);
      refMenuBar.AddSubMenu(refPaisMenu, LibCyretra.DefGen.LibEAccionSR.ToString(eAccionSR.Reinstalar), LibCyretra.DefGen.LibDefGen.ProgramIsInAdvancedWay, true);
   }

   public static void Execute(string valTextActualMenu) {
      // The menu text is converted back with LibEAccionSR, so it must match the text
      // LibEAccionSR.ToString produced in Create.
      eAccionSR actualAccionMenu = (eAccionSR)(new LibCyretra.DefGen.LibEAccionSR()).ToInt(valTextActualMenu);
      frmPaisInput refFrmPaisInput;
      // If a window for this record and action is already open, it is brought to the front and
      // nothing else happens.
      if (LibApi.IfWindowOfRecordIsOpenedBrintToFront(new clsPaisNav().MessageName(), actualAccionMenu)) {
         return;
      }
      switch (actualAccionMenu) {
      case eAccionSR.Process:
         refFrmPaisInput = new frmPaisInput();
         refFrmPaisInput.MdiParent = LibDefGen.MainForm;
         refFrmPaisInput.InitLookAndFeelAndSetValues(actualAccionMenu, null, LibDefGen.MainForm);
         refFrmPaisInput.Show();
         break;
      case eAccionSR.Reinstalar:
         clsPaisNav navPais = new clsPaisNav();
         navPais.ReinstalarDatos();
         break;
      // Listar, like any action not handled above, opens a search window over the table named by
      // clsPaisNav.
      default:
         clsPaisNav nav = new clsPaisNav();
         LibCyretra.Navigator.LibFrmSearch refFrmSearch = new LibCyretra.Navigator.LibFrmSearch();
         refFrmSearch.MdiParent = LibDefGen.MainForm;
         refFrmSearch.InitLookAndFeel(actualAccionMenu, new clsPaisNav().MessageName(), nav.GetTableName(), nav);
         refFrmSearch.Show();
         break;
      }
   }
}
