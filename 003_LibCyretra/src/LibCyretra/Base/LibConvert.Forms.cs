using System.Globalization;

namespace LibCyretra.Base {
   public partial class LibConvert {
      /// <summary>The amount with valDecimals decimals and thousands separators, as the fields show it.</summary>
      public static string NumToString(decimal valValue, int valDecimals) {
         return valValue.ToString("N" + valDecimals, CultureInfo.CurrentCulture);
      }

      public static string NumToString(string valValue, int valDecimals) {
         return NumToString(ToDec(valValue), valDecimals);
      }

      public static string ToStr(decimal valValue, int valDecimals) {
         return NumToString(valValue, valDecimals);
      }
   }
}
