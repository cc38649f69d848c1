/*
 * Keeps one row per computer, keyed by MachineName, that names the printer the computer prints on.
 * SearchCurrentPrinter creates the table when needed. It then loads this computer's row, or
 * inserts one holding the system's default printer, and copies the name into the static
 * CurrentPrinterName for the rest of the program. The printing settings form changes PrinterName,
 * updates the row and calls SearchCurrentPrinter again, which refreshes CurrentPrinterName.
 */
using System.Drawing.Printing;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;
using LibDb;

namespace LibCyretra.Reportes {
   /// <summary>The printer each computer prints on; a computer without one takes the system's default printer.</summary>
   public class LibCurrentPrinterNav : LibBaseNavigator {
      /// <summary>The printer of this computer, as read at the start (ReadCurrentPrinter).</summary>
      public static string CurrentPrinterName { get; private set; }

      /// <summary>
      /// The key of the row; ClrRecord fills it with this computer's name from LibApp.MachineName.
      /// </summary>
      public string MachineName { get; set; }
      public string PrinterName { get; set; }

      public override string MessageName() { return "Impresora Actual"; }
      public override string ClassName() { return "LibCurrentPrinterNav"; }
      public override string GetTableName() { return GetTablePrefix() + "CurrentPrinter"; }
      public override string PrimaryKeyFields() { return "MachineName"; }

      public override void ClrRecord() {
         MachineName = LibApp.MachineName();
         PrinterName = "";
      }

      /// <summary>
      /// Only PrinterName counts as a change, because MachineName is the key of the row.
      /// </summary>
      public override bool RecordWasModifiedByCurrentUser() {
         return FieldIsNullOrDifferentTo("PrinterName", PrinterName);
      }

      public override void SetDataSetWithValues(eAccionSR valAction) {
         mDataRow["MachineName"] = MachineName;
         mDataRow["PrinterName"] = PrinterName;
         mDataRow[GetFN_NombreOperador()] = NombreOperador;
         mDataRow[GetFN_FechaUltimaModificacion()] = FechaUltimaModificacion;
      }

      public override void SetValuesWithDataSet() {
         if (mDataRow == null) {
            return;
         }
         MachineName = LibConvert.ToStr(mDataRow["MachineName"]);
         PrinterName = LibConvert.ToStr(mDataRow["PrinterName"]);
      }

      public override string SQLCreateTable() {
         return Sql.CreateTable(GetTableName()) + " (MachineName" + Sql.VarCharTypeForDb(50) + " NOT NULL, PrinterName" + Sql.VarCharTypeForDb(255) + ", "
            + GetFN_NombreOperador() + Sql.VarCharTypeForDb(10) + ", " + GetFN_FechaUltimaModificacion() + Sql.DateTypeForDb() + ", "
            + GetFN_TimeStamp() + Sql.TimeStampTypeForDb() + ")";
      }

      /// <summary>Loads this computer's printer, storing the default one first when it has none; valShowMessage warns when the stored printer is no longer installed.</summary>
      public void SearchCurrentPrinter(bool valShowMessage) {
         string vMessage;
         // The table is created first so that the search below also works on a database where it
         // does not exist yet.
         CreateTableIfNotExist(false);
         if (!SearchByFieldString("MachineName", LibApp.MachineName(), true)) {
            // Prepares the data set for inserting the row keyed on this computer's name before
            // ClrRecord fills the values.
            InitAndFillDataSet(eAccionSR.Insertar, Sql.SqlValueWithAnd("", "MachineName", LibApp.MachineName()));
            ClrRecord();
            // A new PrinterSettings names the system's default printer; a null name is stored as
            // an empty string.
            PrinterName = new PrinterSettings().PrinterName ?? "";
            InsertRecord(out vMessage);
         }
         // The static name is set whether the row was found or just inserted; the insert's message
         // is not checked.
         CurrentPrinterName = PrinterName;
         // The warning needs a non-empty name and an explicit request. IsValid is false when no
         // installed printer has the stored name, for example after the printer was removed.
         if (valShowMessage && LibString.Len(PrinterName, true) > 0 && !new PrinterSettings { PrinterName = PrinterName }.IsValid) {
            LibMsg.Warning("La impresora " + PrinterName + " de este computador ya no está instalada; revise la Configuración de Impresión.");
         }
      }
   }
}
