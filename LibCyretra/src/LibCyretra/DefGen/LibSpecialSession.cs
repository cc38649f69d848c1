/*
 * Turns on the licensing-dates developer option only when the program runs from the IDE on one of
 * two listed machines, compared case-insensitively.
 */
using System;
using LibCyretra.Base;

namespace LibCyretra.DefGen {
   public partial class LibSpecialSession {

      #region facilidades para pruebas de desarrolladores

      public static bool IsActiveShowLicensingDatesParameter() {
         bool result = LibApp.IsRunningFromIde();
         result = result && (Environment.MachineName.ToUpper() == "DEVHOST1.EXAMPLE" || Environment.MachineName.ToUpper() == "DEVHOST2.EXAMPLE");
         return result;
      }

      #endregion //facilidades para pruebas de desarrolladores

   }
}
