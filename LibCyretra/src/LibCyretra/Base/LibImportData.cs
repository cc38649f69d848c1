using System.Data;
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using LibCyretra.Reportes;

namespace LibCyretra.Base {
   /// <summary>Reading the fields of a line of an imported or installed file.</summary>
   public static partial class LibImportData {
      /// <summary>The field's text, "" when the line has no such field; refExists tells whether it had.</summary>
      public static string ReadFieldValue(DataRow valRow, string valFieldName, ref bool refExists) {
         refExists = valRow.Table.Columns.Contains(valFieldName);
         return refExists ? LibConvert.ToStr(valRow[valFieldName]).Trim() : "";
      }

      public static int ToInt(string valValue) {
         return LibConvert.ToInt(valValue);
      }

      /// <summary>The files write amounts with a point for decimals ("0.00"), whatever the machine's culture.</summary>
      public static decimal ToDec(string valValue) {
         decimal vResult;
         return decimal.TryParse(valValue, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out vResult) ? vResult : 0;
      }

      public static StreamReader GetFileImportacion(string valPathAndFileName) {
         return new StreamReader(valPathAndFileName, Encoding.GetEncoding("iso-8859-1"));
      }

      public static void CloseFileImportacion(StreamReader valFile) {
         if (valFile != null) {
            valFile.Close();
         }
      }

      /// <summary>The field before the first delimiter (the whole line when there is none), trimmed; refLine keeps what follows the delimiter.</summary>
      public static string ReadValueUntilDelimiterAndCutLine(ref string refLine, string valDelimiter) {
         string vLine = refLine ?? "";
         int vPos = vLine.IndexOf(valDelimiter, StringComparison.Ordinal);
         refLine = vPos < 0 ? "" : vLine.Substring(vPos + valDelimiter.Length);
         return (vPos < 0 ? vLine : vLine.Substring(0, vPos)).Trim();
      }

      /// <summary>A date as the files write it; the empty date when the text is no date.</summary>
      public static DateTime ToDate(string valValue) {
         DateTime vResult;
         return DateTime.TryParseExact(valValue.Trim(), new[] { "dd/MM/yyyy", "dd/MM/yy", "d/M/yyyy", "d/M/yy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out vResult)
            ? vResult : LibDate.EmptyDate();
      }

      /// <summary>Drops the control characters a DOS file carries (the end-of-file mark, NULs), keeping the tabs between fields.</summary>
      public static string CleanTextForDOSImport(string valLine) {
         StringBuilder vResult = new StringBuilder();
         foreach (char vChar in valLine ?? "") {
            if (vChar == '\t' || !char.IsControl(vChar)) {
               vResult.Append(vChar);
            }
         }
         return vResult.ToString();
      }

      /// <summary>Shows the errors found (the result file) and asks whether to import the rest.</summary>
      public static bool DecideIfContinueImporting(Form refOwner, string valResultFile, string valModule) {
         LibLibraryRpt.PrintGenericTextFile(ePrintingDevice.Monitor, "Resultado de la Importación de " + valModule, valResultFile, false, false);
         return LibMsg.YesNoMsg(refOwner, "Se encontraron errores en los datos de " + valModule + " a importar (vea el resultado).\n¿Desea continuar con la importación?", "Importación de " + valModule);
      }

      private static string DOSFolderImpExp(string valPathOfProgramFolder) {
         return LibIO.AddSlashCharToEndOfPathIfRequired(valPathOfProgramFolder) + @"IMPEXP\";
      }

      public static void DeleteFilesFromDOSFolderImpExp(string valPathOfProgramFolder, string[] valFileNames) {
         foreach (string vFileName in valFileNames) {
            LibIO.DeleteFile(DOSFolderImpExp(valPathOfProgramFolder) + vFileName);
         }
      }

      /// <summary>Runs the DOS program with valArguments and waits for it; true when it left valFileItWrites in its IMPEXP folder.</summary>
      private static bool RunDOSProgram(string valPathOfProgram, string valArguments, string valFileItWrites) {
         string vFile = DOSFolderImpExp(LibIO.DirectoryName(valPathOfProgram)) + valFileItWrites;
         LibIO.DeleteFile(vFile);
         try {
            using (Process vProcess = Process.Start(new ProcessStartInfo(valPathOfProgram, valArguments.Trim()) { WorkingDirectory = LibIO.DirectoryName(valPathOfProgram), UseShellExecute = false })) {
               vProcess.WaitForExit();
            }
         } catch (Exception vEx) {
            LibMsg.Error("No se pudo ejecutar el programa " + valPathOfProgram + ": " + vEx.Message);
            return false;
         }
         return File.Exists(vFile);
      }

      /// <summary>Asks the DOS program (run with valArguments) whether it can convert: it answers by writing valAnswerFile.</summary>
      public static bool CanExecuteDOSConvertProcess(string valPathOfProgram, string valArguments, string valAnswerFile, string valProgramName) {
         if (!File.Exists(valPathOfProgram)) {
            LibMsg.Error("No se encontró el programa " + valPathOfProgram + ".");
            return false;
         }
         if (!RunDOSProgram(valPathOfProgram, valArguments, valAnswerFile)) {
            LibMsg.Warning("Su programa " + valProgramName + " de DOS no puede hacer la conversión. Actualícelo primero.");
            return false;
         }
         return true;
      }

      /// <summary>Has the DOS program write its export files; it writes valEndMarkFile last.</summary>
      public static bool CreateImportTextFileInDOSFolderImpExp(string valPathOfProgram, string valArguments, string valEndMarkFile) {
         return RunDOSProgram(valPathOfProgram, valArguments, valEndMarkFile);
      }
   }
}
