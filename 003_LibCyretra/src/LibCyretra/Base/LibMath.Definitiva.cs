using System;

namespace LibCyretra.Base {
   public partial class LibMath {
      public static decimal MaxDecimal(decimal valValue1, decimal valValue2) {
         return Math.Max(valValue1, valValue2);
      }

      public static decimal Abs(decimal valValue) {
         return Math.Abs(valValue);
      }
   }
}
