/*
 * Applies the orientation and this computer's stored margins to an ActiveReports report, creating
 * the default margin record on first use. Inches from the record are turned into the hundredths of
 * an inch that System.Drawing.Printing.Margins takes.
 */
using System;
using System.Drawing.Printing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using LibCyretra.Base;

namespace LibCyretra.Reportes {
   public class LibGraphPrnMargins {
      /// <summary>
      /// Sets the orientation and this machine's general margins (LibGraphPrnGeneralMarginNav, in inches).
      /// </summary>
      public static void SetGeneralMargins(ActiveReport3 refRpt, PageOrientation valOrientation) {
         LibGraphPrnGeneralMarginNav vMargins = new LibGraphPrnGeneralMarginNav();
         vMargins.SearchAndIfNotFoundCreateIt(LibApp.MachineName());
         refRpt.PageSettings.Orientation = valOrientation;
         refRpt.PageSettings.Margins = new Margins(Hundredths(vMargins.MarginLeft), Hundredths(vMargins.MarginRight),
            Hundredths(vMargins.MarginTop), Hundredths(vMargins.MarginBottom));
      }

      /// <summary>
      /// Math.Round defaults to rounding half to even: 0.5 inch gives 50, 0.755 gives 75.5 and
      /// rounds to 76, and 0.745 gives 74.5 and rounds to 74.
      /// </summary>
      private static int Hundredths(decimal valInches) {
         return (int)Math.Round(valInches * 100);
      }
   }
}
