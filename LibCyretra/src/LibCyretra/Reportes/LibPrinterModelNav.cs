/*
 * Holds one printer model: a code, a name, and the operator name and last-change date the record
 * carries. ClrRecord prepares a blank record stamped with the current user and today's date.
 * SetValuesWithDataSet and SetDataSetWithValues copy the four values between the properties and
 * mDataRow, and SQLCreateTable declares the matching columns.
 */
using System;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;
using LibDb;

namespace LibCyretra.Reportes {
   /// <summary>Printer models the printing formats are set up for.</summary>
   public class LibPrinterModelNav : LibBaseNavigator {
      private string mCodigo;
      private string mNombre;

      /// <summary>
      /// Both setters pass the value through LibString.Mid with 0 and 10 (60 for Nombre), the same
      /// widths SQLCreateTable declares. Values read back from mDataRow go through the same cut.
      /// </summary>
      public string Codigo { get { return mCodigo; } set { mCodigo = LibString.Mid(value, 0, 10); } }
      public string Nombre { get { return mNombre; } set { mNombre = LibString.Mid(value, 0, 60); } }

      public override string MessageName() { return "Modelo de Impresora"; }
      public override string ClassName() { return "LibPrinterModelNav"; }
      public override string GetTableName() { return GetTablePrefix() + "PrinterModel"; }
      public override string PrimaryKeyFields() { return "Codigo"; }

      public override void ClrRecord() {
         Codigo = "";
         Nombre = "";
         // A cleared record is already stamped with the current user and today's date, so
         // SetDataSetWithValues writes them even when nothing else was touched.
         NombreOperador = LibCurrentUser.UserName;
         FechaUltimaModificacion = LibDate.Today();
      }

      /// <summary>
      /// Only code and name are compared; operator and date are not.
      /// </summary>
      public override bool RecordWasModifiedByCurrentUser() {
         return FieldIsNullOrDifferentTo("Codigo", Codigo) || FieldIsNullOrDifferentTo("Nombre", Nombre);
      }

      public override void SetDataSetWithValues(eAccionSR valAction) {
         mDataRow["Codigo"] = Codigo;
         mDataRow["Nombre"] = Nombre;
         mDataRow[GetFN_NombreOperador()] = NombreOperador;
         mDataRow[GetFN_FechaUltimaModificacion()] = FechaUltimaModificacion;
      }

      public override void SetValuesWithDataSet() {
         // With no current row, the properties keep their previous values.
         if (mDataRow == null) {
            return;
         }
         Codigo = LibConvert.ToStr(mDataRow["Codigo"]);
         Nombre = LibConvert.ToStr(mDataRow["Nombre"]);
         NombreOperador = LibConvert.ToStr(mDataRow[GetFN_NombreOperador()]);
         FechaUltimaModificacion = LibConvert.ToDate(mDataRow[GetFN_FechaUltimaModificacion()]);
      }

      /// <summary>
      /// Code and name are NOT NULL, so the empty strings from ClrRecord are what a blank record
      /// stores. The operator and date columns may be null.
      /// </summary>
      public override string SQLCreateTable() {
         return Sql.CreateTable(GetTableName()) + " (Codigo" + Sql.VarCharTypeForDb(10) + " NOT NULL, Nombre" + Sql.VarCharTypeForDb(60) + " NOT NULL, "
            + GetFN_NombreOperador() + Sql.VarCharTypeForDb(10) + ", " + GetFN_FechaUltimaModificacion() + Sql.DateTypeForDb() + ", "
            + GetFN_TimeStamp() + Sql.TimeStampTypeForDb() + ")";
      }
   }
}
