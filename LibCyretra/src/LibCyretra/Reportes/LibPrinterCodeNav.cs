/*
 * Maps the printer-code table to properties: each row is keyed by a model code and a code name and
 * holds the sequence text for that pair. The overrides copy the three values between the
 * properties and mDataRow in both directions, and SQLCreateTable gives the table's shape. The
 * model name passed to the constructor is used only by MessageName.
 */
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;
using LibDb;

namespace LibCyretra.Reportes {
   /// <summary>The control codes (escape sequences) of each printer model (LibPrinterModelNav), named in messages after the model.</summary>
   public class LibPrinterCodeNav : LibBaseNavigator {
      private readonly string mModelMessageName;

      /// <summary>
      /// Kept only for messages; for example, a model name "X" makes MessageName return "Códigos de
      /// X".
      /// </summary>
      public LibPrinterCodeNav(string initModelMessageName) {
         mModelMessageName = initModelMessageName;
      }

      public string CodigoModelo { get; set; }
      public string Codigo { get; set; }
      public string Secuencia { get; set; }

      public override string MessageName() { return "Códigos de " + mModelMessageName; }
      public override string ClassName() { return "LibPrinterCodeNav"; }
      public override string GetTableName() { return GetTablePrefix() + "PrinterCode"; }
      public override string PrimaryKeyFields() { return "CodigoModelo, Codigo"; }

      /// <summary>
      /// The chained assignment leaves all three properties as empty strings, not null.
      /// </summary>
      public override void ClrRecord() {
         CodigoModelo = Codigo = Secuencia = "";
      }

      /// <summary>
      /// Only Secuencia is compared; neither key field is checked here.
      /// </summary>
      public override bool RecordWasModifiedByCurrentUser() {
         return FieldIsNullOrDifferentTo("Secuencia", Secuencia);
      }

      public override void SetDataSetWithValues(eAccionSR valAction) {
         mDataRow["CodigoModelo"] = CodigoModelo;
         mDataRow["Codigo"] = Codigo;
         mDataRow["Secuencia"] = Secuencia;
      }

      /// <summary>
      /// With no current row, the properties keep whatever they held.
      /// </summary>
      public override void SetValuesWithDataSet() {
         if (mDataRow != null) {
            CodigoModelo = LibConvert.ToStr(mDataRow["CodigoModelo"]);
            Codigo = LibConvert.ToStr(mDataRow["Codigo"]);
            Secuencia = LibConvert.ToStr(mDataRow["Secuencia"]);
         }
      }

      /// <summary>
      /// CodigoModelo is 10 characters wide, the same width as LibPrinterModelNav's Codigo. No key
      /// is declared in this statement; the pair is named only by PrimaryKeyFields.
      /// </summary>
      public override string SQLCreateTable() {
         return Sql.CreateTable(GetTableName()) + " (CodigoModelo" + Sql.VarCharTypeForDb(10) + " NOT NULL, Codigo" + Sql.VarCharTypeForDb(20)
            + " NOT NULL, Secuencia" + Sql.VarCharTypeForDb(100) + ", " + GetFN_TimeStamp() + Sql.TimeStampTypeForDb() + ")";
      }
   }
}
