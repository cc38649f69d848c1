using System;

namespace LibCyretra.Base {
   public partial class LibMath {
      public static decimal TruncToNDecimals(decimal valValue, int valDecimals) {
         decimal vPow = (decimal)Math.Pow(10, valDecimals);
         return decimal.Truncate(valValue * vPow) / vPow;
      }

      public static decimal RoundToNDecimals(decimal valValue, int valDecimals) {
         return Math.Round(valValue, valDecimals, MidpointRounding.AwayFromZero);
      }
   }
}
