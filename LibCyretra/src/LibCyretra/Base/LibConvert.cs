/*
 * Static conversions between raw values and the library's types: database nulls, day-first date
 * text, S/N flags, numbers and single characters. Null and DBNull both count as empty through
 * IsNull, and empty input maps to a fixed default: 1900-01-01 for dates, "" for text, 0 for
 * integers and false for flags. Date parsing and formatting go through a dd/MM/yyyy culture that
 * is independent of the thread's culture, while numeric parsing follows the thread's current
 * culture.
 */
using System;
using System.Text;
using System.Globalization;
using LibCyretra.Base;

namespace LibCyretra.Base
{
    public partial class LibConvert
    {
        #region Constructores
        private LibConvert() { }
        #endregion Constructores

        #region Miembros de Static

        #region Métodos

        private static bool ToBool(object valValue)
        {
            var result = false;
            // Null gives false; any other value goes to Convert.ToBoolean, which throws on text
            // other than True or False.
            if (valValue != null)
                result = System.Convert.ToBoolean(valValue);
            return result;
        }

        public static string IntToStr2(int valValue)
        {
            // Gives the two-digit form used for days and months: 7 becomes "07", and 12 stays
            // "12".
            if (valValue < 10)
            {
                return "0" + ToStr(valValue);
            }
            else
            {
                return ToStr(valValue);
            }
        }
        public static bool SNToBool(string valValue)
        {
            bool result;
            // Only an exact uppercase "S" is true; "s", "N", empty and null are all false.
            if (valValue == "S")
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        public static DateTime DateToDbValue(DateTime valDate)
        {
            DateTime maxDate = new DateTime(2079, 6, 6);
            // Dates outside the closed range from NullValueForDate to maxDate become
            // NullValueForDate, so a date in the year 2100 is stored as that value; the time of
            // day is then dropped.
            if (!LibDate.DateIsBetweenF1AndF2(valDate, NullValueForDate(), maxDate, true))
            {
                valDate = NullValueForDate();
            } 
            return new DateTime(valDate.Year, valDate.Month, valDate.Day);
        }

        public static string BoolToSN(bool valValue)
        {
            string result;
            if (valValue)
            {
                result = "S";
            }
            else
            {
                result = "N";
            }
            return result;
        }

        public static DateTime ToDate(object valValue)
        {
            DateTime result = NullValueForDate();
            // Null and DBNull give NullValueForDate. Other values go to Convert.ToDateTime with
            // the day-first culture, so text such as 05/03/yyyy reads as the 5th of March, and
            // unparsable text throws FormatException.
            if (!IsNull(valValue))
            {
                CultureInfo dateCulture = DateCulture();
                result = System.Convert.ToDateTime(valValue, dateCulture);
            }
            return result;
        }
        public static DateTime ToDate(string valValue)
        {
            DateTime result = NullValueForDate();
            // Only a null string takes the default branch; every other string, including an empty
            // one, goes to Convert.ToDateTime.
            if (!IsNull(valValue))
            {
                CultureInfo dateCulture = DateCulture();
                result = System.Convert.ToDateTime(valValue, dateCulture);
            }
            return result;
        }
        // AJUSTA EL FORMATO CON EL QUE TRABAJA TODO EL SISTEMA CYRETRA: DD/MM/AAAA.
        private static CultureInfo DateCulture()
        {
            // Builds a new writable invariant-culture copy on each call, so no shared culture
            // object is ever modified.
            System.Globalization.CultureInfo result = new System.Globalization.CultureInfo("", false);
            result.DateTimeFormat.DateSeparator = "/";
            result.DateTimeFormat.ShortDatePattern = "dd/MM/yyyy";
            return result;
        }
        public static DateTime NullValueForDate()
        {
            // The date ToDate returns for empty input, and the lower bound DateToDbValue enforces;
            // it equals the lower limit LibDate checks.
            DateTime result = new DateTime(1900, 1, 1);
            return result;
        }
        public static bool IsNull(object valValue)
        {
            bool result = false;
            if (valValue != null)
            {
                if (valValue.Equals(DBNull.Value))
                {
                    result = true;
                }
            }
            else
            {
                result = true;
            }
            return result;
        }

        #region Conversiones a string
        public static string ToStr(object valValue)
        {
            String result = "";
            if (!IsNull(valValue))
            {
                result = valValue.ToString();
            }
            return result;
        }
        public static string ToStr(DateTime valValue, string valFormat)
        {
            string result = "";
            if (!Convert.IsDBNull(valValue))
            {
                if (LibString.Len(valFormat) == 0)
                {
                    // An empty format uses the DateTime's default string under the current thread
                    // culture.
                    result = valValue.ToString();
                }
                else
                {
                    // Maps the library's format letters to .NET ones: "DD/mm/AAAA" becomes
                    // "dd/MM/AAAA" and then "dd/MM/yyyy".
                    valFormat = CorrectFormatForDate(valFormat);
                    result = valValue.ToString(valFormat);
                }
            }
            return result;
        }
        #endregion

        #region Conversiones de char
        public static byte ToAsc(string valValue)
        {
            byte result;
            // Encoding.Default is the system ANSI code page; only the first byte is kept, so
            // valValue must have at least one character.
            byte[] byteArray = Encoding.Default.GetBytes(valValue);
            result = byteArray[0];
            return result;

        }
        public static byte ToAsc(char valValue)
        {
            return ToAsc(valValue.ToString());
        }
        public static char ToChar(string valValue)
        {
            char result = Convert.ToChar(valValue);
            return result;
        }
        public static char ToChar(byte valValue)
        {
            char result = Convert.ToChar(valValue);
            return result;
        }
        #endregion

        #region Conversiones a int
        public static Int32 ToInt(object valValue)
        {
            Int32 result;
            if (IsNumeric(valValue))
            {
                // Strings are parsed as decimal with NumberStyles.Any in the current culture, so
                // "1,234.6" under en-US gives 1234.6. Convert.ToInt32 then rounds half to even:
                // 2.5 gives 2, and 3.5 gives 4. Non-numeric input gives 0.
                result = Convert.ToInt32(valValue is string ? decimal.Parse((string)valValue, NumberStyles.Any) : valValue);
            }
            else
            {
                result = 0;
            }
            return result;
        }
        #endregion Conversiones a int

        public static bool IsNumeric(object valValue)
        {
            try
            {
                // Null, empty text, and values whose ToString is empty are not numeric.
                if ((valValue != null && LibString.Len(valValue.ToString(), false) > 0))
                {
                    // Only FormatException is caught; the parsed value is discarded, because the
                    // parse serves only as the test.
                    double.Parse(valValue.ToString(), NumberStyles.Any);
                    return true;
                }
                return false;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        // AJUSTA EL FORMATO CON EL QUE TRABAJA TODO EL SISTEMA CYRETRA: DD/MM/AAAA.
        private static string CorrectFormatForDate(string valFormat)
        {
            string result = valFormat;
            // Order matters: every m becomes M for months, so after this step a lowercase m can
            // never mean minutes; A and Y both become y.
            result = LibString.Replace(result, "D", "d");
            result = LibString.Replace(result, "m", "M");
            result = LibString.Replace(result, "Y", "y");
            result = LibString.Replace(result, "A", "y");
            return result;
        }

        #endregion Métodos

        #endregion Miembros de Static
    }
}
