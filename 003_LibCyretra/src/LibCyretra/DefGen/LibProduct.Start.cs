namespace LibCyretra.DefGen {
   public static partial class LibProduct {
      /// <summary>The database administrator, which is not one of the numbered products.</summary>
      public static string GetInitialsAdmBDD() { return "ADMBDD"; }
   }
}
