using System;
using System.Diagnostics;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using LibCyretra.Base;

namespace LibCyretra.Reportes {
   public class LibReport {
      /// <summary>
      /// Binds the rows of the query; false, after telling the user, when the query fails.
      /// </summary>
      public static bool ConfigDataSource(ActiveReport3 refRpt, string valSql) {
         try {
            return LibARReport.ConfigDataSource(refRpt, LibDb.Db.OpenResulsetAsTable(valSql));
         } catch (Exception vEx) {
            LibError.Show(vEx);
            return false;
         }
      }

      /// <summary>
      /// The page header's emission date and page number print as LibGraphPrnSettings says. The
      /// company, title and period controls stay as the layout places them in the page header.
      /// </summary>
      public static void ConfigHeader(ActiveReport3 refRpt, string valCompanyName, string valEmitDateName, string valTitleName,
         string valPageNumberName, string valFromToName) {
         if (valEmitDateName != "") {
            ARControl vEmitDate = LibARReport.FindControl<ARControl>(refRpt, valEmitDateName);
            if (vEmitDate != null) {
               vEmitDate.Visible = LibGraphPrnSettings.PrintEmitDate;
            }
         }
         if (valPageNumberName != "") {
            ARControl vPageNumber = LibARReport.FindControl<ARControl>(refRpt, valPageNumberName);
            if (vPageNumber != null) {
               vPageNumber.Visible = LibGraphPrnSettings.PrintPageNumber;
               refRpt.PageStart += delegate { vPageNumber.Text = "Página " + refRpt.PageNumber; };
            }
         }
      }

      /// <summary>
      /// Runs the report and sends its pages to the preview window (modal when asked), the printer,
      /// or a PDF file (valFileName, or the report's name in LibARReport.OutPutPath). A report that
      /// its NoData event cancelled goes nowhere.
      /// </summary>
      public static void SendReportToDevice(ActiveReport3 refRpt, int valCopies, ePrintingDevice valDevice, string valReportName,
         bool valModal, eExportFileFormat valFileFormat, string valFileName, bool valOpenFileAfterExport) {
         try {
            refRpt.Run();
            if (refRpt.Document.Pages.Count == 0) {
               return;
            }
            switch (valDevice) {
               case ePrintingDevice.Printer:
                  // With no printer installed the report is shown instead, as the tax forms' printing does.
                  if (System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count == 0) {
                     goto default;
                  }
                  refRpt.Document.Print(valReportName, valCopies, LibGraphPrnSettings.DisplayPrinterDialog);
                  break;
               case ePrintingDevice.DiskDevice:
                  if (valFileName == "") {
                     valFileName = LibIO.AddSlashCharToEndOfPathIfRequired(LibARReport.OutPutPath) + valReportName + ".pdf";
                  }
                  refRpt.Document.ExportPdf(valFileName);
                  if (valOpenFileAfterExport) {
                     Process.Start(valFileName);
                  }
                  break;
               default:
                  ReportPreview vPreview = new ReportPreview(refRpt.Document, valReportName);
                  if (valModal) {
                     vPreview.ShowDialog();
                     vPreview.Dispose();
                  } else {
                     vPreview.Show();
                  }
                  break;
            }
         } catch (Exception vEx) {
            LibError.Show(vEx);
         }
      }
   }
}
