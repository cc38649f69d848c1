using System;

namespace LibCyretra.Base {
   public partial class LibDate {
      /// <summary>The first day of the month, or its last day with valUseLastDayOfMonth.</summary>
      public static DateTime DateFromMonthAndYear(int valMonth, int valYear, bool valUseLastDayOfMonth) {
         return new DateTime(valYear, valMonth, valUseLastDayOfMonth ? DateTime.DaysInMonth(valYear, valMonth) : 1);
      }
   }
}
