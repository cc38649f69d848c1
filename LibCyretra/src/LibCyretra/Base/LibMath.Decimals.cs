/*
 * Decimal helpers that cut or round a value to a given number of decimals, plus thin wrappers over
 * Math.
 */
using System;

namespace LibCyretra.Base {
   public partial class LibMath {
      public static decimal TruncToNDecimals(decimal valValue, int valDecimals) {
         decimal vPow = (decimal)Math.Pow(10, valDecimals);
         // Truncate cuts toward zero: 1.239 at 2 decimals is 123.9, then 123, then 1.23; -1.239
         // gives -1.23.
         return decimal.Truncate(valValue * vPow) / vPow;
      }

      public static decimal RoundToNDecimals(decimal valValue, int valDecimals) {
         // Halves go away from zero: 2.345 gives 2.35.
         return Math.Round(valValue, valDecimals, MidpointRounding.AwayFromZero);
      }

      public static decimal MaxDecimal(decimal valValue1, decimal valValue2) {
         return Math.Max(valValue1, valValue2);
      }

      public static decimal Abs(decimal valValue) {
         return Math.Abs(valValue);
      }

      /// <summary>The value truncated to valDecimals decimals; with valPowUp, raised by 10^valDecimals (as a whole number) instead.</summary>
      public static decimal PowNDecimalsAndTruncValue(decimal valValue, int valDecimals, bool valPowUp) {
         decimal vPow = 1;
         for (int i = 0; i < valDecimals; i++) {
            vPow *= 10;
         }
         decimal vScaled = decimal.Truncate(valValue * vPow);
         // With valPowUp, 1.239 at 2 decimals returns 123.
         return valPowUp ? vScaled : vScaled / vPow;
      }
   }
}
