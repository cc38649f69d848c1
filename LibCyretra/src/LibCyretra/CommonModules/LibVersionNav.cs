/*
 * Records a program's version and its database version in rows keyed by program initials and
 * version. ClrRecord takes every value from LibDefGen.ProgramInfo, so InitializeProgramInfo must
 * have run first. LibInstalledVersionNav reuses all the columns and the mapping and changes only
 * its table and names.
 */
using System;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;
using LibDb;

namespace LibCyretra.CommonModules {
   /// <summary>
   /// A program's version (LibInstalledVersionNav: the versions installed over time; LibVersionNav:
   /// the one the database is at). One row per program initials and version.
   /// </summary>
   public class LibVersionNav : LibBaseNavigator {
      private string mProgramInitials;
      private string mVersion;
      private string mDataBaseVersion;

      /// <summary>
      /// Each value is cut by LibString.Mid to the VarChar(10) width of its column.
      /// </summary>
      public string ProgramInitials { get { return mProgramInitials; } set { mProgramInitials = LibString.Mid(value, 0, 10); } }
      public string Version { get { return mVersion; } set { mVersion = LibString.Mid(value, 0, 10); } }
      public string DataBaseVersion { get { return mDataBaseVersion; } set { mDataBaseVersion = LibString.Mid(value, 0, 10); } }

      public override string MessageName() { return "Versión"; }
      public override string ClassName() { return "LibVersionNav"; }
      public override string GetTableName() { return GetTablePrefix() + "Version"; }
      public override string PrimaryKeyFields() { return "ProgramInitials, Version"; }

      /// <summary>
      /// Fills the row from the running program: initials, program version and database version,
      /// stamped with the current user and today's date.
      /// </summary>
      public override void ClrRecord() {
         ProgramInitials = LibDefGen.ProgramInfo.ProgramInitials;
         Version = LibDefGen.ProgramInfo.ProgramVersion;
         DataBaseVersion = LibDefGen.ProgramInfo.DataBaseVersion;
         NombreOperador = LibCurrentUser.UserName;
         FechaUltimaModificacion = LibDate.Today();
      }

      public override bool RecordWasModifiedByCurrentUser() {
         // Only DataBaseVersion is compared; the two key fields identify the row and are not
         // treated as changes.
         return FieldIsNullOrDifferentTo("DataBaseVersion", DataBaseVersion);
      }

      public override void SetDataSetWithValues(eAccionSR valAction) {
         mDataRow["ProgramInitials"] = ProgramInitials;
         mDataRow["Version"] = Version;
         mDataRow["DataBaseVersion"] = DataBaseVersion;
         mDataRow[GetFN_NombreOperador()] = NombreOperador;
         mDataRow[GetFN_FechaUltimaModificacion()] = FechaUltimaModificacion;
      }

      public override void SetValuesWithDataSet() {
         if (mDataRow == null) {
            return;
         }
         ProgramInitials = LibConvert.ToStr(mDataRow["ProgramInitials"]);
         Version = LibConvert.ToStr(mDataRow["Version"]);
         DataBaseVersion = LibConvert.ToStr(mDataRow["DataBaseVersion"]);
         NombreOperador = LibConvert.ToStr(mDataRow[GetFN_NombreOperador()]);
         FechaUltimaModificacion = LibConvert.ToDate(mDataRow[GetFN_FechaUltimaModificacion()]);
      }

      public override string SQLCreateTable() {
         return Sql.CreateTable(GetTableName()) + " (ProgramInitials" + Sql.VarCharTypeForDb(10) + " NOT NULL, Version" + Sql.VarCharTypeForDb(10)
            + " NOT NULL, DataBaseVersion" + Sql.VarCharTypeForDb(10) + ", " + GetFN_NombreOperador() + Sql.VarCharTypeForDb(10) + ", "
            + GetFN_FechaUltimaModificacion() + Sql.DateTypeForDb() + ", " + GetFN_TimeStamp() + Sql.TimeStampTypeForDb() + ")";
      }
   }

   /// <summary>Versions installed, one row for each version that was run on this database.</summary>
   public class LibInstalledVersionNav : LibVersionNav {
      public override string MessageName() { return "Versión Instalada"; }
      public override string ClassName() { return "LibInstalledVersionNav"; }
      /// <summary>
      /// Same columns and key as LibVersionNav but in a table of its own, so each installed version
      /// keeps its own row.
      /// </summary>
      public override string GetTableName() { return GetTablePrefix() + "InstalledVersion"; }
   }
}
