/*
 * Stores the page margins of graphic reports, in inches, in one row per machine keyed by
 * MachineName. SetDataSetWithValues and SetValuesWithDataSet copy the four margins, the operator
 * and the date between the properties and mDataRow. SearchAndIfNotFoundCreateIt loads a machine's
 * row, or inserts one with the ClrRecord defaults of 0.5 inch on every side. LibGraphPrnMargins
 * reads these values when a report is laid out, and LibFrmPrnSettingsInput edits them.
 */
using System;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;
using LibDb;

namespace LibCyretra.Reportes {
   /// <summary>Page margins (in inches) of the graphic reports, one record per machine.</summary>
   public class LibGraphPrnGeneralMarginNav : LibBaseNavigator {
      private string mMachineName;
      private decimal mMarginTop, mMarginBottom, mMarginLeft, mMarginRight;

      /// <summary>
      /// The setter keeps only what LibString.Mid(value, 0, 50) returns, so the value fits the
      /// 50-character MachineName column.
      /// </summary>
      public string MachineName { get { return mMachineName; } set { mMachineName = LibString.Mid(value, 0, 50); } }
      public decimal MarginTop { get { return mMarginTop; } set { mMarginTop = value; } }
      public decimal MarginBottom { get { return mMarginBottom; } set { mMarginBottom = value; } }
      public decimal MarginLeft { get { return mMarginLeft; } set { mMarginLeft = value; } }
      public decimal MarginRight { get { return mMarginRight; } set { mMarginRight = value; } }

      public override string MessageName() { return "Márgenes de Impresión"; }
      public override string ClassName() { return "LibGraphPrnGeneralMarginNav"; }
      public override string GetTableName() { return GetTablePrefix() + "GraphPrnGeneralMargin"; }
      public override string PrimaryKeyFields() { return "MachineName"; }

      /// <summary>
      /// MachineName is left empty, so a caller must set it after ClrRecord and before inserting,
      /// as SearchAndIfNotFoundCreateIt does.
      /// </summary>
      public override void ClrRecord() {
         MachineName = "";
         // Every margin defaults to half an inch, which LibGraphPrnMargins turns into 50
         // hundredths.
         MarginTop = MarginBottom = MarginLeft = MarginRight = 0.5m;
         NombreOperador = LibCurrentUser.UserName;
         FechaUltimaModificacion = LibDate.Today();
      }

      /// <summary>
      /// Only the four margins count as a change; the key, operator and date are not compared.
      /// </summary>
      public override bool RecordWasModifiedByCurrentUser() {
         return FieldIsNullOrDifferentTo("MarginTop", MarginTop) || FieldIsNullOrDifferentTo("MarginBottom", MarginBottom)
            || FieldIsNullOrDifferentTo("MarginLeft", MarginLeft) || FieldIsNullOrDifferentTo("MarginRight", MarginRight);
      }

      public override void SetDataSetWithValues(eAccionSR valAction) {
         mDataRow["MachineName"] = MachineName;
         mDataRow["MarginTop"] = MarginTop;
         mDataRow["MarginBottom"] = MarginBottom;
         mDataRow["MarginLeft"] = MarginLeft;
         mDataRow["MarginRight"] = MarginRight;
         mDataRow[GetFN_NombreOperador()] = NombreOperador;
         mDataRow[GetFN_FechaUltimaModificacion()] = FechaUltimaModificacion;
      }

      public override void SetValuesWithDataSet() {
         if (mDataRow == null) {
            return;
         }
         MachineName = LibConvert.ToStr(mDataRow["MachineName"]);
         MarginTop = LibConvert.ToDec(mDataRow["MarginTop"]);
         MarginBottom = LibConvert.ToDec(mDataRow["MarginBottom"]);
         MarginLeft = LibConvert.ToDec(mDataRow["MarginLeft"]);
         MarginRight = LibConvert.ToDec(mDataRow["MarginRight"]);
         NombreOperador = LibConvert.ToStr(mDataRow[GetFN_NombreOperador()]);
         FechaUltimaModificacion = LibConvert.ToDate(mDataRow[GetFN_FechaUltimaModificacion()]);
      }

      /// <summary>
      /// Each margin column holds two decimals, the same precision the settings form allows.
      /// </summary>
      public override string SQLCreateTable() {
         return Sql.CreateTable(GetTableName()) + " (MachineName" + Sql.VarCharTypeForDb(50) + " NOT NULL, MarginTop" + Sql.DecimalTypeForDb(10, 2)
            + ", MarginBottom" + Sql.DecimalTypeForDb(10, 2) + ", MarginLeft" + Sql.DecimalTypeForDb(10, 2) + ", MarginRight" + Sql.DecimalTypeForDb(10, 2) + ", "
            + GetFN_NombreOperador() + Sql.VarCharTypeForDb(10) + ", " + GetFN_FechaUltimaModificacion() + Sql.DateTypeForDb() + ", "
            + GetFN_TimeStamp() + Sql.TimeStampTypeForDb() + ")";
      }

      /// <summary>Loads the machine's margins, storing the default margins for it first when it has none.</summary>
      public void SearchAndIfNotFoundCreateIt(string valMachineName) {
         // When no row exists, the properties keep the defaults set below even if the insert
         // fails, because its message is not checked.
         if (!SearchByFieldString("MachineName", valMachineName, true)) {
            string vMessage;
            ClrRecord();
            // Set after ClrRecord, which would otherwise clear it.
            MachineName = valMachineName;
            InsertRecord(out vMessage);
         }
      }
   }
}
