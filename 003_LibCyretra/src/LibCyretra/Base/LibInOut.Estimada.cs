using System.Windows.Forms;

namespace LibCyretra.Base {
   public partial class LibInOut {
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
   }
}
