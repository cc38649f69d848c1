using System;
using System.Globalization;

namespace LibCyretra.Base
{
   public partial class LibInOut
   {
      /// <summary>A number with at most valIntegerDigits digits before the decimal separator and valDecimalDigits after it.</summary>
      public static bool IsInputDecimal(string valText, int valIntegerDigits, int valDecimalDigits, bool valShowMessage)
      {
         decimal vValue;
         bool vResult = decimal.TryParse(valText, NumberStyles.Number, CultureInfo.CurrentCulture, out vValue);
         if (vResult)
         {
            vValue = Math.Abs(vValue);
            vResult = decimal.Truncate(vValue).ToString(CultureInfo.InvariantCulture).Length <= valIntegerDigits
               && decimal.Round(vValue, valDecimalDigits) == vValue;
         }
         if (!vResult && valShowMessage)
         {
            LibMsg.Warning("El valor " + valText + " no es un número válido: hasta " + valIntegerDigits + " enteros y " + valDecimalDigits + " decimales.");
         }
         return vResult;
      }

      /// <summary>A date the database can store.</summary>
      public static bool IsInputDate(DateTime valDate, bool valShowMessage)
      {
         bool vResult = LibDate.DateIsBetweenF1AndF2(valDate, LibDb.Db.MinValueForDateType(), LibDb.Db.MaxValueForDateType(), true);
         if (!vResult && valShowMessage)
         {
            LibMsg.Warning(LibMsg.MsgValueExceedLimitsForDataType(LibConvert.ToStr(valDate, "dd/MM/yyyy"), "01/01/1900", "06/06/2079"));
         }
         return vResult;
      }
   }
}
