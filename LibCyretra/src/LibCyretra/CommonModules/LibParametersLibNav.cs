/*
 * Stores the library's settings as a single row whose key Consecutivo is always CurrentRecord.
 * SearchActual loads that row, and ChooseCurrent inserts a default row first when none exists.
 * LibParametersLib.GenerateAutomaticBackup reads RespaldoAutomatico and DiasEntreRespaldos from
 * it. SetDataSetWithValues and SetValuesWithDataSet move the fields to and from the row.
 */
using System;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;
using LibDb;

namespace LibCyretra.CommonModules {
   /// <summary>The library's parameters (automatic backup), one record.</summary>
   public class LibParametersLibNav : LibBaseNavigator {
      /// <summary>
      /// The fixed key of the only row, used by every search and by the default insert.
      /// </summary>
      private const int CurrentRecord = 1;
      private int mConsecutivo;
      private bool mRespaldoAutomatico;
      private int mDiasEntreRespaldos;

      public int Consecutivo { get { return mConsecutivo; } set { mConsecutivo = value; } }
      public bool RespaldoAutomatico { get { return mRespaldoAutomatico; } set { mRespaldoAutomatico = value; } }
      public int DiasEntreRespaldos { get { return mDiasEntreRespaldos; } set { mDiasEntreRespaldos = value; } }

      public override string MessageName() { return "Parámetros de la Librería"; }
      public override string ClassName() { return "LibParametersLibNav"; }
      public override string GetTableName() { return GetTablePrefix() + "ParametersLib"; }
      public override string PrimaryKeyFields() { return "Consecutivo"; }

      /// <summary>
      /// Defaults: automatic backup off and seven days between backups.
      /// </summary>
      public override void ClrRecord() {
         Consecutivo = CurrentRecord;
         RespaldoAutomatico = false;
         DiasEntreRespaldos = 7;
         NombreOperador = LibCurrentUser.UserName;
         FechaUltimaModificacion = LibDate.Today();
      }

      public override bool RecordWasModifiedByCurrentUser() {
         // Only the two settings are compared, since the key never changes.
         return FieldIsNullOrDifferentTo("RespaldoAutomatico", RespaldoAutomatico) || FieldIsNullOrDifferentTo("DiasEntreRespaldos", DiasEntreRespaldos);
      }

      public override void SetDataSetWithValues(eAccionSR valAction) {
         mDataRow["Consecutivo"] = Consecutivo;
         // The flag is stored in its one-character form in a Char(1) column.
         mDataRow["RespaldoAutomatico"] = LibConvert.BoolToSN(RespaldoAutomatico);
         mDataRow["DiasEntreRespaldos"] = DiasEntreRespaldos;
         mDataRow[GetFN_NombreOperador()] = NombreOperador;
         mDataRow[GetFN_FechaUltimaModificacion()] = FechaUltimaModificacion;
      }

      public override void SetValuesWithDataSet() {
         if (mDataRow == null) {
            return;
         }
         Consecutivo = LibConvert.ToInt(mDataRow["Consecutivo"]);
         RespaldoAutomatico = LibConvert.SNToBool(LibConvert.ToStr(mDataRow["RespaldoAutomatico"]));
         DiasEntreRespaldos = LibConvert.ToInt(mDataRow["DiasEntreRespaldos"]);
         NombreOperador = LibConvert.ToStr(mDataRow[GetFN_NombreOperador()]);
         FechaUltimaModificacion = LibConvert.ToDate(mDataRow[GetFN_FechaUltimaModificacion()]);
      }

      public override string SQLCreateTable() {
         return Sql.CreateTable(GetTableName()) + " (Consecutivo" + Sql.NumericTypeForDb(10, 0) + " NOT NULL, RespaldoAutomatico" + Sql.CharTypeForDb(1)
            + " NOT NULL, DiasEntreRespaldos" + Sql.NumericTypeForDb(10, 0) + ", " + GetFN_NombreOperador() + Sql.VarCharTypeForDb(10) + ", "
            + GetFN_FechaUltimaModificacion() + Sql.DateTypeForDb() + ", " + GetFN_TimeStamp() + Sql.TimeStampTypeForDb() + ")";
      }

      /// <summary>
      /// Inserts one row with ClrRecord's defaults; the insert's message is not read.
      /// </summary>
      public override void InsertDefaultRecords() {
         string vMessage;
         ClrRecord();
         InsertRecord(out vMessage);
      }

      public bool SearchActual() {
         // Returns whether the row with key CurrentRecord was found and loaded.
         return SearchBySqlWhereClause(Sql.SqlIntValueWithAnd("", "Consecutivo", CurrentRecord), true);
      }

      /// <summary>Loads the current parameters, storing the default ones first when there are none.</summary>
      public bool ChooseCurrent() {
         // When the row is missing, inserts the defaults and searches again, so the result is
         // false only if that insert left no row.
         if (!SearchActual()) {
            InsertDefaultRecords();
            return SearchActual();
         }
         return true;
      }
   }
}
