using System;
using DataDynamics.ActiveReports;

namespace LibCyretra.Base {
   public class LibARScript {
      /// <summary>
      /// A report whose data has no rows tells the user so and is not sent anywhere.
      /// </summary>
      public static void AddNoDataEvent(ActiveReport3 refRpt) {
         refRpt.NoData += delegate (object sender, EventArgs e) {
            LibMsg.Show("No existe información para este informe.");
            refRpt.Cancel();
         };
      }
   }
}
