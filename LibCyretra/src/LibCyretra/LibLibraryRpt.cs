/*
 * Prints licensing documents and text files. The fax and licence-transfer sheets are built line by
 * line into a StringCollection and printed through IGRawPrint, whose title is set before
 * PrintReport and which is disposed afterwards. PrintGenericTextFile instead loads a layout file,
 * binds the file's lines as rows of a one-column table and sends the report to the chosen device.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Text;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Reportes;

namespace LibCyretra {
   public class LibLibraryRpt {
      public LibLibraryRpt() {
      }

      public static void PrintFaxOfRegister(string valSerialNumber, string valNameOfComputerMaster) {
         StringCollection vectorDatos = new StringCollection();
         vectorDatos.Add("Fecha: " + LibDate.Today().ToString("dd/MM/yyyy"));
         vectorDatos.Add("Para: " + LibDefGen.CyretraName());
         vectorDatos.Add("Nº Fax: " + LibDefGen.CyretraFaxNumber());
         vectorDatos.Add("Asunto: Registro de Programa");
         vectorDatos.Add("Nº Teléfono: " + LibDefGen.CyretraPhoneNumber());
         // The underscore runs make blank fields to fill in; their lengths vary with the label, so
         // "Ciudad: " (8 characters) plus 44 underscores gives a 52-character line.
         vectorDatos.Add(LibString.NCar("_", 50));
         vectorDatos.Add("");
         // Only the label is upper-cased; the serial number is added as given.
         vectorDatos.Add("Número Serial: ".ToUpper() + valSerialNumber);
         vectorDatos.Add("");
         vectorDatos.Add("Nombre PC Máster: " + valNameOfComputerMaster);
         vectorDatos.Add(LibString.NCar("_", 50));
         vectorDatos.Add("");
         vectorDatos.Add("Datos del Registro");
         vectorDatos.Add("Nombre del Distribuidor: " + LibString.NCar("_", 30));
         vectorDatos.Add("Nº Factura: " + LibString.NCar("_", 40));
         vectorDatos.Add("Fecha de la Factura: " + LibString.NCar("_", 33));
         vectorDatos.Add("");
         vectorDatos.Add("Datos del Usuario");
         vectorDatos.Add("Nombre de la Compañía: " + LibString.NCar("_", 29));
         vectorDatos.Add("Nº R.I.F. / Cédula: " + LibString.NCar("_", 35));
         vectorDatos.Add("Nº N.I.T.: " + LibString.NCar("_", 41));
         vectorDatos.Add("Persona Contacto: " + LibString.NCar("_", 35));
         vectorDatos.Add("Dirección: " + LibString.NCar("_", 41));
         vectorDatos.Add(LibString.NCar(" ", 15) + LibString.NCar("_", 43));
         vectorDatos.Add("Ciudad: " + LibString.NCar("_", 44));
         vectorDatos.Add("Nº Teléfono: " + LibString.NCar("_", 40));
         vectorDatos.Add("Nº Fax: " + LibString.NCar("_", 44));
         vectorDatos.Add("e-mail: " + LibString.NCar("_", 44));
         vectorDatos.Add("");
         vectorDatos.Add("");
         vectorDatos.Add(LibString.NCar("_", 50));
         vectorDatos.Add("      Emitido el  " + LibDate.Today().ToString("dd/MM/yyyy") + " a las " + LibDate.CurrentHourAsStr);
         IGRawPrint vlIGPrintTest = new IGRawPrint(vectorDatos, 14);
         vlIGPrintTest.Title = "Fax de Registro";
         vlIGPrintTest.PrintReport();
         vlIGPrintTest.Dispose();
      }

      public static void PrintMovementOfLicense(string valTextOfMovement, string valOldSerial, string valMovementKey, string valNameOfComputerMaster) {
         StringCollection vectorDatos = new StringCollection();
         vectorDatos.Add("Claves de Traslado de Licencia");
         vectorDatos.Add("");
         // Splits on '\n' only, so text with "\r\n" keeps a trailing '\r' on each printed line.
         foreach (string strParte in valTextOfMovement.Split('\n')) {
            vectorDatos.Add(strParte);
         }
         vectorDatos.Add("");
         vectorDatos.Add("");
         vectorDatos.Add(valOldSerial);
         vectorDatos.Add(valMovementKey);
         vectorDatos.Add("");
         vectorDatos.Add("");
         vectorDatos.Add("Nombre Computador Máster: " + valNameOfComputerMaster);
         vectorDatos.Add("");
         vectorDatos.Add("");
         vectorDatos.Add("      Emitido el  " + LibDate.Today().ToString("dd/MM/yyyy") + " a las " + LibDate.CurrentHourAsStr);
         IGRawPrint vlIGPrintTest = new IGRawPrint(vectorDatos, 12);
         vlIGPrintTest.Title = "Traslado de Licencia";
         vlIGPrintTest.PrintReport();
         vlIGPrintTest.Dispose();
      }

      /// <summary>
      /// Prints a text file through the generic report, a line per row; lines marked as titles
      /// (LibARGenericReport.MarkOfTitle) print without the mark.
      /// </summary>
      public static void PrintGenericTextFile(ePrintingDevice valDevice, string valTitle, string valFileName, bool valLandscape, bool valDeleteFileAfterPrint) {
         ActiveReport3 vRpt = new ActiveReport3();
         // Always loads the original layout of rpxGenericTextFile; when loading fails, nothing is
         // printed and the file is not deleted.
         if (LibARReport.LoadLayout(vRpt, LibWorkPaths.PathOfRpxFile("rpxGenericTextFile", valTitle, true, LibDefGen.ProgramInfo.ProgramInitials))) {
            DataTable vLines = new DataTable();
            vLines.Columns.Add("Linea");
            // Read with Encoding.Default, the same encoding LibIO.WriteLineInFile writes with.
            foreach (string vLine in File.ReadAllLines(valFileName, Encoding.Default)) {
               vLines.Rows.Add(vLine.StartsWith(LibARGenericReport.MarkOfTitle) ? vLine.Substring(LibARGenericReport.MarkOfTitle.Length) : vLine);
            }
            LibARReport.ConfigDataSource(vRpt, vLines);
            LibARReport.ConfigLabel(vRpt, "lblTituloDelReporte", valTitle);
            LibARReport.ConfigLabel(vRpt, "lblFechaYHoraDeEmision", LibARReport.PromptEmittedOnDateAtHour);
            LibARReport.ConfigFieldStr(vRpt, "txtLinea", "", "Linea");
            LibReport.ConfigHeader(vRpt, "", "lblFechaYHoraDeEmision", "lblTituloDelReporte", "txtNroDePagina", "");
            LibGraphPrnMargins.SetGeneralMargins(vRpt, valLandscape ? PageOrientation.Landscape : PageOrientation.Portrait);
            // Sends one copy to the chosen device, passing PDF as the export format.
            LibReport.SendReportToDevice(vRpt, 1, valDevice, valTitle, true, eExportFileFormat.PDF, "", false);
            // The source file is deleted only after the report has been sent.
            if (valDeleteFileAfterPrint) {
               LibIO.DeleteFile(valFileName);
            }
         }
      }
   }
}
