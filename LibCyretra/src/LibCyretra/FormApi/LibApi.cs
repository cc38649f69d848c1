using System.Windows.Forms;
using LibCyretra.DefGen;

namespace LibCyretra.FormApi {
   public static class LibApi {
      /// <summary>
      /// A window is open for this table and action when its title is the table's name and the
      /// action's caption ("País - Listar", as the search and input windows title themselves);
      /// that window comes to the front and true is returned.
      /// </summary>
      public static bool IfWindowOfRecordIsOpenedBrintToFront(string valMessageName, eAccionSR valAction) {
         string vTitle = valMessageName + " - " + LibEAccionSR.ToString(valAction);
         foreach (Form vForm in Application.OpenForms) {
            if (vForm.Visible && vForm.Text == vTitle) {
               vForm.Activate();
               return true;
            }
         }
         return false;
      }
   }
}
