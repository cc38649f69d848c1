using System;
using System.Globalization;

namespace LibCyretra.Base {
   public partial class LibConvert {
      /// <summary>yyyyMMdd, so that names holding dates sort by date.</summary>
      public static string DateToKeyOrder(DateTime valDate) {
         return valDate.ToString("yyyyMMdd");
      }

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

      /// <summary>The text as a number from 0 to 255 (an instalment count).</summary>
      public static byte ToByte(string valValue) {
         return (byte)ToInt(valValue);
      }

      /// <summary>The amount with thousands separators and 2 decimals, right justified in valLength characters.</summary>
      public static string NumberWithCommas(decimal valNumber, int valLength) {
         return valNumber.ToString("N2", CultureInfo.CurrentCulture).PadLeft(valLength);
      }

      /// <summary>Decimal separator of the current culture.</summary>
      public static string CurrentDecimalSeparator() {
         return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
      }

      /// <summary>The amount with valDecimals decimals and thousands separators, as the fields show it.</summary>
      public static string NumToString(decimal valValue, int valDecimals) {
         return valValue.ToString("N" + valDecimals, CultureInfo.CurrentCulture);
      }

      public static string NumToString(string valValue, int valDecimals) {
         return NumToString(ToDec(valValue), valDecimals);
      }

      /// <summary>The date as dd/MM/yyyy.</summary>
      public static string ToStr(DateTime valValue) {
         return valValue.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
      }

      public static string ToStr(decimal valValue, int valDecimals) {
         return NumToString(valValue, valDecimals);
      }
   }
}
