using System;
using System.Globalization;

namespace LibCyretra.Base {
   public partial class LibConvert {
      /// <summary>Null, DBNull and text that is no number give 0; text is read in the current culture.</summary>
      public static decimal ToDec(object valValue) {
         if (IsNull(valValue)) {
            return 0;
         }
         if (valValue is string) {
            return ToDec((string)valValue);
         }
         return Convert.ToDecimal(valValue);
      }

      public static decimal ToDec(object valValue, int valDecimals) {
         return Math.Round(ToDec(valValue), valDecimals, MidpointRounding.AwayFromZero);
      }

      public static decimal ToDec(string valValue) {
         decimal vResult;
         return decimal.TryParse(valValue, NumberStyles.Any, CultureInfo.CurrentCulture, out vResult) ? vResult : 0;
      }

      /// <summary>Stored form of an enum value: one character, '0' for 0, '1' for 1 and so on.</summary>
      public static string EnumToDbValue(int valEnumValue) {
         return ((char)('0' + valEnumValue)).ToString();
      }

      public static int DbValueToEnum(string valDbValue) {
         return string.IsNullOrEmpty(valDbValue) ? 0 : valDbValue[0] - '0';
      }
   }
}
