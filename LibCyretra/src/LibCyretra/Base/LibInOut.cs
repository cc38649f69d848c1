using System.Windows.Forms;
using System;
using System.Globalization;
namespace LibCyretra.Base {
   public partial class LibInOut {
      /// <summary>
      /// A typed date that reads as a date the database can store; with valRewrite the text is written back
      /// as dd/MM/yyyy.
      /// </summary>
      public static bool IsInputDate(ref string refText, bool valShowMessage, bool valRewrite) {
         if (!LibDate.IsValidTextForDate(refText, valShowMessage)) {
            return false;
         }
         System.DateTime vDate = LibConvert.ToDate(refText);
         if (valRewrite) {
            refText = LibConvert.ToStr(vDate, "dd/MM/yyyy");
         }
         return IsInputDate(vDate, valShowMessage);
      }

      /// <summary>An amount: at most 21 integer digits and 2 decimals (the DECIMAL(25,4) columns).</summary>
      public static bool IsInputMoney(string valText, bool valShowMessage) {
         return IsInputDecimal(valText, 21, 2, valShowMessage);
      }

      /// <summary>A digit, an editing key, the decimal separator or, when valAllowNegative, the minus sign.</summary>
      public static bool KeyIsValidForDec(KeyPressEventArgs valKey, bool valAllowNegative) {
         char vKey = valKey.KeyChar;
         return char.IsDigit(vKey) || char.IsControl(vKey) || vKey.ToString() == LibConvert.CurrentDecimalSeparator() || (valAllowNegative && vKey == '-');
      }

      /// <summary>The key is the decimal separator and the text box already has one.</summary>
      public static bool KeyIsDecimalSeparatorAndIsAlreadySet(object valSender, KeyPressEventArgs valKey) {
         string vSeparator = LibConvert.CurrentDecimalSeparator();
         TextBox vTextBox = valSender as TextBox;
         return valKey.KeyChar.ToString() == vSeparator && vTextBox != null && vTextBox.Text.Contains(vSeparator);
      }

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
