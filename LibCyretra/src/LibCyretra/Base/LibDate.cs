/*
 * Date helpers that compare and count by calendar day only, dropping the time of day before any
 * comparison or difference. Text is turned into dates through LibConvert.ToDate, which reads
 * day-first, while IsDate parses with the thread's current culture. IsValidTextForDate checks text
 * against the closed range of dates a database column can hold and warns through LibMsg when the
 * text falls outside. Today() caches the first date it reads in a static field and returns that
 * same date for the rest of the process.
 */
using System;

namespace LibCyretra.Base
{
    public partial class LibDate
    {
        public LibDate()
        {
        }

        #region Miembros de Static
        /// <summary>
        /// Holds the date Today() cached; the year-1900 value means the date has not been read yet.
        /// </summary>
        static DateTime mCurrentDate = new DateTime(1900, 1, 1);
        static bool mAllowDateGreaterThanToday = false;

        #region Métodos

        public static DateTime EmptyDate()
        {
            // This is a day-first parse, so the result is the 1st of January 1980, which differs
            // from NullValueForDate.
            return LibConvert.ToDate("01/01/1980");
        }

        public static bool IsDate(object valExpression)
        {
            bool result = false;
            try
            {
                // Parses with the current thread culture; valExpression must not be null, since
                // ToString is called on it. Only FormatException counts as not a date.
                System.DateTime.Parse(valExpression.ToString());
                result = true;
            }
            catch (FormatException)
            {
                result = false;
            }
            return result;
        }

        public static bool IsValidTextForDate(string valValue)
        {
            return IsValidTextForDate(valValue, false);
        }

        public static bool IsValidTextForDate(string valValue, bool valShowMessage)
        {
            bool result = false;
            if (!IsDate(valValue))
            {
                if (valShowMessage)
                {
                    LibMsg.Warning("El valor " + valValue + " no es una fecha válida.");
                }
            }
            else
            {
                //Validar que no esté fuera de los rangos de la db
                DateTime date = LibConvert.ToDate(valValue);
                DateTime minDate = new DateTime(1900, 1, 1);
                DateTime maxDate = new DateTime(2079, 6, 6);
                // The range is closed, so the two limit dates themselves are valid. valShowMessage
                // controls only the unparsable-text warning above; this range warning is always
                // shown.
                if (!DateIsBetweenF1AndF2(date, minDate, maxDate, true))
                {
                    LibMsg.Warning(LibMsg.MsgValueExceedLimitsForDataType(valValue, "01/01/1900", "06/06/2079"));
                }
                else
                {
                    result = true;
                }
            }
            return result;
        }
        public static int DaysBetween2Dates(DateTime valStartDate, DateTime valEndDate)
        {
            // The result is the same whatever order the dates come in: the 10th and the 1st of a
            // month give 9.
            if (F1IsLessThanF2(valStartDate, valEndDate))
            {
            return DateDiff("d",valStartDate, valEndDate);
            }
            return DateDiff("d",valEndDate, valStartDate);
        }
        /// <summary>
        /// Genera una nueva dateTime.
        /// </summary>
        private static DateTime ToDateWithoutHour(DateTime valDate)
        {

            return new DateTime(valDate.Year, valDate.Month, valDate.Day);

        }
        public static int DateDiff(string valHowToCompare, DateTime valStartDate, DateTime valEndDate)
        {
            int result = 0;
            TimeSpan tSpan;
            // Time is stripped first, so 23:59 on one day and 00:01 on the next are one day apart.
            valEndDate = ToDateWithoutHour(valEndDate);
            valStartDate = ToDateWithoutHour(valStartDate);
            if (F1IsGreaterThanF2(valEndDate,valStartDate))
            {
                tSpan = new TimeSpan(valEndDate.Ticks - valStartDate.Ticks);
            }
            else
            {
                tSpan = new TimeSpan(valStartDate.Ticks - valEndDate.Ticks);

            }
            // The unit code is case-insensitive; an unknown code returns 0.
            switch (valHowToCompare.ToLower())
            {
                case "y":
                    // Years and months are derived from days divided by 365 and rounded by ToInt,
                    // not truncated. For example, 182 days gives 0 years (0.499) and 6 months
                    // (5.98), while 183 days gives 1 year (0.501).
                    result = LibConvert.ToInt(tSpan.TotalDays / 365);
                    break;
                case "m":
                    result = LibConvert.ToInt((tSpan.TotalDays / 365) * 12);
                    break;
                case "d":
                    result = LibConvert.ToInt(tSpan.TotalDays);
                    break;
                default:
                    break;
            }
            return result;
        }
        /// <summary>
        /// Calcula la nueva fecha a partir del valor de una fecha, sumándole o restándole i cantidad de meses
        /// </summary>
        /// <param name="valDate">Valor de la nueva date.</param>
        /// <param name="valNumMonths">Cantidad de meses a acumular. Si la cantidad es negativa el resto</param>
        /// <param name="valUseLastDayOfMonth">Si es cierto usa el último día del mes para generar la nueva date</param>
        public static DateTime AddsNMonths(DateTime valDate, int valNumMonths, bool valUseLastDayOfMonth)
        {
            string localDate;



            // AddMonths clamps to the target month's length, so the 31st of January plus one month
            // lands on the last day of February.
            valDate = valDate.AddMonths(valNumMonths);
            if (valUseLastDayOfMonth)
            {
                // The text is built as day/month/year without padding, for example "28/2/2021",
                // and read back through the day-first ToDate; the time of day is lost.
                localDate = DateTime.DaysInMonth(valDate.Year, valDate.Month) + "/" + valDate.Month + "/" + valDate.Year;
            }
            else
            {
                localDate = valDate.Day + "/" + valDate.Month + "/" + valDate.Year;
            }
            return LibConvert.ToDate(localDate);
        }

        public static bool DateIsBetweenF1AndF2(DateTime valDate, DateTime valF1, DateTime valF2, bool valValidateInClosedInterval)
        {
            bool result;
            if (valValidateInClosedInterval)
            {
                // A closed interval includes both ends and an open one excludes them; only the
                // date part is compared.
                result = F1IsGreaterOrEqualThanF2(valDate, valF1) && F1IsLessOrEqualThanF2(valDate, valF2);
            }
            else
            {
                result = F1IsGreaterThanF2(valDate, valF1) && F1IsLessThanF2(valDate, valF2);
            }
            return result;
        }
        public static bool F1IsEqualToF2(DateTime valF1, DateTime valF2)
        {
            // Each comparison uses .Date, so two DateTimes on the same day are equal whatever
            // their times.
            bool result = valF1.Date == valF2.Date;
            return result;
        }
        public static bool F1IsLessOrEqualThanF2(DateTime valF1, DateTime valF2)
        {
            bool result = valF1.Date <= valF2.Date;
            return result;
        }
        public static bool F1IsLessThanF2(DateTime valF1, DateTime valF2)
        {
            bool result = valF1.Date < valF2.Date;
            return result;
        }
        public static bool F1IsGreaterThanF2(DateTime valF1, DateTime valF2)
        {
            bool result = valF1.Date > valF2.Date;
            return result;
        }
        public static bool F1IsGreaterOrEqualThanF2(DateTime valF1, DateTime valF2)
        {
            bool result = valF1.Date >= valF2.Date;
            return result;
        }
        public static DateTime Today()
        {
            // The first call stores DateTime.Today; later calls return that stored date, even
            // after midnight.
            if (F1IsEqualToF2(mCurrentDate, new DateTime(1900, 1, 1)))
            {
                mCurrentDate = DateTime.Today;
            }
            return mCurrentDate;
        }
        public static String CurrentHourAsStr
        {
            get
            {
                // Uses the short time pattern of the current thread culture.
                return DateTime.Now.ToShortTimeString();
            }
        }
        internal static bool AllowDateGreaterThanToday
        {
            set
            {
                // Stores the flag in mAllowDateGreaterThanToday; no getter is exposed.
                mAllowDateGreaterThanToday = value;
            }
        }
        #endregion Métodos

        #endregion Miembros de Static
    }
}
