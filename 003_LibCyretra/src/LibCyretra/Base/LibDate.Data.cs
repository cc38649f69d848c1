namespace LibCyretra.Base {
   public partial class LibDate {
      /// <summary>Both ends included.</summary>
      public static bool DateIsBetweenF1AndF2(System.DateTime valDate, System.DateTime valF1, System.DateTime valF2) {
         return DateIsBetweenF1AndF2(valDate, valF1, valF2, true);
      }
   }
}
