using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.DefGen;

namespace LibCyretra.Navigator {
   /// <summary>
   /// Input window that receives its caption and action when created: the title is the caption and
   /// the action, and the buttons follow the action at once. The window decides itself which fields
   /// stay editable (DisableAllFieldsIfActionIn).
   /// </summary>
   public class LibFrmBaseInputNew : LibFrmBaseInput {
      public LibFrmBaseInputNew() {
      }

      public LibFrmBaseInputNew(string initRecordUserName, eAccionSR initAction) {
         mAction = initAction;
         Text = initRecordUserName + " - " + LibEAccionSR.ToString(initAction);
         SetButtonsForAction();
      }

      protected void DisableAllFieldsIfActionIn(params eAccionSR[] valActions) {
         if (System.Array.IndexOf(valActions, mAction) >= 0) {
            DisableAllFields();
         }
      }

      protected void DisableAllFieldsIfActionIn(int[] valActions) {
         if (System.Array.IndexOf(valActions, (int)mAction) >= 0) {
            DisableAllFields();
         }
      }

      /// <summary>Empties every field of the window.</summary>
      protected void ClearAllControls() {
         ClrFormValues();
      }

      protected string PromptZero() {
         return LibBaseApi.PromptZero();
      }

      protected void SelectElementInComboBox(ComboBox refComboBox, string valElement) {
         LibBaseApi.SelectElementInComboBox(refComboBox, valElement);
      }

      protected string SelectedElementInComboToStr(ComboBox refComboBox) {
         return LibBaseApi.SelectedElementInComboToStr(refComboBox);
      }
   }
}
