using System;

namespace LibCyretra.Base {
   public partial class LibDate {
      /// <summary>Last day of the month: 29 for February 2012.</summary>
      public static int LastDayOfTheMonth(int valMonth, int valYear) {
         return DateTime.DaysInMonth(valYear, valMonth);
      }
   }
}
