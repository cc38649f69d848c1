namespace LibCyretra.Base {
   public partial class LibMath {
      /// <summary>The value truncated to valDecimals decimals; with valPowUp, raised by 10^valDecimals (as a whole number) instead.</summary>
      public static decimal PowNDecimalsAndTruncValue(decimal valValue, int valDecimals, bool valPowUp) {
         decimal vPow = 1;
         for (int i = 0; i < valDecimals; i++) {
            vPow *= 10;
         }
         decimal vScaled = decimal.Truncate(valValue * vPow);
         return valPowUp ? vScaled : vScaled / vPow;
      }
   }
}
