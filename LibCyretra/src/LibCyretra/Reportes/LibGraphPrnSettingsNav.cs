/*
 * Keeps the printing settings of graphic reports in a table with a single row whose key
 * Consecutivo is always 1. InsertDefaultRecords writes the ClrRecord defaults, and
 * SearchCurrentSettings loads the row. SetDataSetWithValues and SetValuesWithDataSet move the
 * values between the properties and mDataRow. LibGraphPrnSettings reads the row, falling back to
 * defaults when it is missing, and LibFrmPrnSettingsInput edits it.
 */
using System;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;
using LibDb;

namespace LibCyretra.Reportes {
   /// <summary>How graphic reports print (emission date, page numbers, quality, printer dialog); one record.</summary>
   public class LibGraphPrnSettingsNav : LibBaseNavigator {
      /// <summary>
      /// The key of the only row: ClrRecord writes it and SearchCurrentSettings searches for it.
      /// </summary>
      private const int CurrentRecord = 1;
      private int mConsecutivo;
      private bool mPrintEmitDate, mPrintPageNumber, mSpecifyPrintQuality, mDisplayPrinterDialog;
      private string mPrintQuality;

      public int Consecutivo { get { return mConsecutivo; } set { mConsecutivo = value; } }
      public bool PrintEmitDate { get { return mPrintEmitDate; } set { mPrintEmitDate = value; } }
      public bool PrintPageNumber { get { return mPrintPageNumber; } set { mPrintPageNumber = value; } }
      public bool SpecifyPrintQuality { get { return mSpecifyPrintQuality; } set { mSpecifyPrintQuality = value; } }
      /// <summary>
      /// Truncated by LibString.Mid(value, 0, 20) to fit the 20-character PrintQuality column.
      /// </summary>
      public string PrintQuality { get { return mPrintQuality; } set { mPrintQuality = LibString.Mid(value, 0, 20); } }
      public bool DisplayPrinterDialog { get { return mDisplayPrinterDialog; } set { mDisplayPrinterDialog = value; } }

      /// <summary>
      /// These names are used by the change check, the data set copy and SQLCreateTable, so each of
      /// those places uses the same column name.
      /// </summary>
      public string GetFN_PrintEmitDate() { return "PrintEmitDate"; }
      public string GetFN_PrintPageNumber() { return "PrintPageNumber"; }

      public override string MessageName() { return "Configuración de Impresión"; }
      public override string ClassName() { return "LibGraphPrnSettingsNav"; }
      public override string GetTableName() { return GetTablePrefix() + "GraphPrnSettings"; }
      public override string PrimaryKeyFields() { return "Consecutivo"; }

      /// <summary>
      /// These defaults match the DEFAULT clauses of SQLCreateTable: 1 for emission date and page
      /// number, 0 for quality and dialog.
      /// </summary>
      public override void ClrRecord() {
         Consecutivo = CurrentRecord;
         PrintEmitDate = true;
         PrintPageNumber = true;
         SpecifyPrintQuality = false;
         PrintQuality = "";
         DisplayPrinterDialog = false;
         NombreOperador = LibCurrentUser.UserName;
         FechaUltimaModificacion = LibDate.Today();
      }

      /// <summary>
      /// The key, operator and date are not compared; only the five printing options count as a
      /// change.
      /// </summary>
      public override bool RecordWasModifiedByCurrentUser() {
         return FieldIsNullOrDifferentTo(GetFN_PrintEmitDate(), PrintEmitDate) || FieldIsNullOrDifferentTo(GetFN_PrintPageNumber(), PrintPageNumber)
            || FieldIsNullOrDifferentTo("SpecifyPrintQuality", SpecifyPrintQuality) || FieldIsNullOrDifferentTo("PrintQuality", PrintQuality)
            || FieldIsNullOrDifferentTo("DisplayPrinterDialog", DisplayPrinterDialog);
      }

      public override void SetDataSetWithValues(eAccionSR valAction) {
         mDataRow["Consecutivo"] = Consecutivo;
         mDataRow[GetFN_PrintEmitDate()] = PrintEmitDate;
         mDataRow[GetFN_PrintPageNumber()] = PrintPageNumber;
         mDataRow["SpecifyPrintQuality"] = SpecifyPrintQuality;
         mDataRow["PrintQuality"] = PrintQuality;
         mDataRow["DisplayPrinterDialog"] = DisplayPrinterDialog;
         mDataRow[GetFN_NombreOperador()] = NombreOperador;
         mDataRow[GetFN_FechaUltimaModificacion()] = FechaUltimaModificacion;
      }

      public override void SetValuesWithDataSet() {
         if (mDataRow == null) {
            return;
         }
         Consecutivo = LibConvert.ToInt(mDataRow["Consecutivo"]);
         // Convert.ToBoolean throws InvalidCastException on DBNull; the BIT columns are NOT NULL
         // with defaults, so a stored row holds a value.
         PrintEmitDate = Convert.ToBoolean(mDataRow[GetFN_PrintEmitDate()]);
         PrintPageNumber = Convert.ToBoolean(mDataRow[GetFN_PrintPageNumber()]);
         SpecifyPrintQuality = Convert.ToBoolean(mDataRow["SpecifyPrintQuality"]);
         PrintQuality = LibConvert.ToStr(mDataRow["PrintQuality"]);
         DisplayPrinterDialog = Convert.ToBoolean(mDataRow["DisplayPrinterDialog"]);
         NombreOperador = LibConvert.ToStr(mDataRow[GetFN_NombreOperador()]);
         FechaUltimaModificacion = LibConvert.ToDate(mDataRow[GetFN_FechaUltimaModificacion()]);
      }

      public override string SQLCreateTable() {
         // Consecutivo is numeric with no decimals, matching the integer CurrentRecord used as its
         // value.
         return Sql.CreateTable(GetTableName()) + " (Consecutivo" + Sql.NumericTypeForDb(10, 0) + " NOT NULL, "
            + GetFN_PrintEmitDate() + " BIT NOT NULL DEFAULT 1, " + GetFN_PrintPageNumber() + " BIT NOT NULL DEFAULT 1, "
            + "SpecifyPrintQuality BIT NOT NULL DEFAULT 0, PrintQuality" + Sql.VarCharTypeForDb(20) + ", DisplayPrinterDialog BIT NOT NULL DEFAULT 0, "
            + GetFN_NombreOperador() + Sql.VarCharTypeForDb(10) + ", " + GetFN_FechaUltimaModificacion() + Sql.DateTypeForDb() + ", "
            + GetFN_TimeStamp() + Sql.TimeStampTypeForDb() + ")";
      }

      /// <summary>
      /// Writes the single row with the defaults; the insert's message is not checked.
      /// </summary>
      public override void InsertDefaultRecords() {
         string vMessage;
         ClrRecord();
         InsertRecord(out vMessage);
      }

      public bool SearchCurrentSettings() {
         // True when the row with Consecutivo 1 is found and loaded.
         return SearchBySqlWhereClause(Sql.SqlIntValueWithAnd("", "Consecutivo", CurrentRecord), true);
      }
   }
}
