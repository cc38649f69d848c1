using System.Windows.Forms;
using LibCyretra.Base;

/// <summary>
/// LibBaseApi's control helpers as frmCompaniaInforme calls them, on the control itself
/// (lblX.HideControl(true)): each one calls LibBaseApi's own method. Kept outside any namespace, as
/// LibBaseNavigatorRefCalls is, so every caller sees them.
/// </summary>
public static class LibBaseApiControlCalls {
   public static void HideControl(this Control refControl, bool valHide) {
      LibBaseApi.HideControl(refControl, valHide);
   }

   public static string SelectedElementInComboToStr(this ComboBox refComboBox) {
      return LibBaseApi.SelectedElementInComboToStr(refComboBox);
   }

   public static void ValidateTextInCombo(this ComboBox refComboBox) {
      LibBaseApi.ValidateTextInCombo(refComboBox);
   }
}
