using System;

namespace LibCyretra.Base
{
    public partial class LibDate
    {
        public static DateTime AddDays(DateTime valDate, int valDays)
        {
            return valDate.AddDays(valDays);
        }

        public static bool F1IsAtLeastOneYearGreaterThanF2(DateTime valF1, DateTime valF2)
        {
            return F1IsGreaterOrEqualThanF2(valF1, valF2.AddYears(1));
        }
    }
}
