using System.Globalization;

namespace LibCyretra.Base {
   public partial class LibConvert {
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
   }
}
