using System;
namespace LibCyretra.Base {
   public partial class LibDate {
      /// <summary>Both ends included.</summary>
      public static bool DateIsBetweenF1AndF2(System.DateTime valDate, System.DateTime valF1, System.DateTime valF2) {
         return DateIsBetweenF1AndF2(valDate, valF1, valF2, true);
      }

      /// <summary>Last day of the month: 29 for February 2012.</summary>
      public static int LastDayOfTheMonth(int valMonth, int valYear) {
         return DateTime.DaysInMonth(valYear, valMonth);
      }

        public static DateTime AddDays(DateTime valDate, int valDays)
        {
            return valDate.AddDays(valDays);
        }

        public static bool F1IsAtLeastOneYearGreaterThanF2(DateTime valF1, DateTime valF2)
        {
            return F1IsGreaterOrEqualThanF2(valF1, valF2.AddYears(1));
        }

      /// <summary>The first day of the month, or its last day with valUseLastDayOfMonth.</summary>
      public static DateTime DateFromMonthAndYear(int valMonth, int valYear, bool valUseLastDayOfMonth) {
         return new DateTime(valYear, valMonth, valUseLastDayOfMonth ? DateTime.DaysInMonth(valYear, valMonth) : 1);
      }
   }
}
