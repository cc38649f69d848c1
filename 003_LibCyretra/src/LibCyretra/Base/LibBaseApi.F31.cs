namespace LibCyretra.Base {
   public partial class LibBaseApi {
      /// <summary>Calls the public method valMethodName, without arguments, of valTarget (the main form).</summary>
      public static void InvokeMethod(object valTarget, string valMethodName) {
         valTarget.GetType().GetMethod(valMethodName).Invoke(valTarget, null);
      }
   }
}
