using LibCyretra.DefGen;
using LibCyretra.Navigator;

/// <summary>
/// The store calls as many callers write them, with the message passed by ref instead of out
/// (C# cannot overload on ref/out): each one calls the navigator's own method. Kept outside any
/// namespace so every caller sees them.
/// </summary>
public static class LibBaseNavigatorRefCalls {
   public static bool InsertRecord(this LibBaseNavigator refNavigator, ref string refErrorMessage) {
      return refNavigator.InsertRecord(out refErrorMessage);
   }

   public static bool UpdateRecord(this LibBaseNavigator refNavigator, eAccionSR valAction, ref string refErrorMessage) {
      return refNavigator.UpdateRecord(valAction, out refErrorMessage);
   }

   public static bool InsertMasterDetailRecord(this LibBaseNavigator refNavigator, bool valValidateDetail, ref string refErrorMessage) {
      return refNavigator.InsertMasterDetailRecord(valValidateDetail, out refErrorMessage);
   }

   public static bool UpdateMasterDetailRecord(this LibBaseNavigator refNavigator, eAccionSR valAction, bool valValidateDetail, ref string refErrorMessage) {
      return refNavigator.UpdateMasterDetailRecord(valAction, valValidateDetail, out refErrorMessage);
   }
}
