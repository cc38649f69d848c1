/*
 * Keeps one row per user, menu and action, with the three together as primary key, and the
 * presence of a row is the grant. UserHasAccess tests one pair, GrantsOf lists a user's pairs as
 * "menu|action" strings, and SaveGrantsOf replaces the whole set by calling DeleteGrantsOf and
 * then inserting one row per string.
 */
using System.Collections.Generic;
using System.Data;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;
using LibDb;

namespace LibCyretra.CommonModules {
   /// <summary>What each user was granted: one row per user, menu and action.</summary>
   public class LibGUserSecurityNavigator : LibBaseNavigator {
      public string UserName { get; set; }
      public string MenuName { get; set; }
      public string ActionName { get; set; }

      public override string MessageName() { return "Seguridad del Usuario"; }
      public override string ClassName() { return "LibGUserSecurityNavigator"; }
      public override string GetTableName() { return GetTablePrefix() + "GUserSecurity"; }
      public override string PrimaryKeyFields() { return "UserName, MenuName, ActionName"; }

      public override void ClrRecord() {
         UserName = "";
         MenuName = "";
         ActionName = "";
      }

      /// <summary>
      /// Grant rows are only inserted and deleted here, never updated, so there is nothing to
      /// compare.
      /// </summary>
      public override bool RecordWasModifiedByCurrentUser() { return false; }

      public override void SetDataSetWithValues(eAccionSR valAction) {
         mDataRow["UserName"] = UserName;
         mDataRow["MenuName"] = MenuName;
         mDataRow["ActionName"] = ActionName;
         mDataRow[GetFN_NombreOperador()] = NombreOperador;
         mDataRow[GetFN_FechaUltimaModificacion()] = FechaUltimaModificacion;
      }

      public override void SetValuesWithDataSet() {
         if (mDataRow == null) {
            return;
         }
         // Only the three key columns are read back.
         UserName = LibConvert.ToStr(mDataRow["UserName"]);
         MenuName = LibConvert.ToStr(mDataRow["MenuName"]);
         ActionName = LibConvert.ToStr(mDataRow["ActionName"]);
      }

      public override string SQLCreateTable() {
         return Sql.CreateTable(GetTableName()) + " (UserName" + Sql.VarCharTypeForDb(10) + " NOT NULL, MenuName" + Sql.VarCharTypeForDb(60)
            + " NOT NULL, ActionName" + Sql.VarCharTypeForDb(60) + " NOT NULL, " + GetFN_NombreOperador() + Sql.VarCharTypeForDb(10) + ", "
            + GetFN_FechaUltimaModificacion() + Sql.DateTypeForDb() + ", " + GetFN_TimeStamp() + Sql.TimeStampTypeForDb() + ")";
      }

      /// <summary>
      /// Builds the where clause for one user's rows, shared by the queries below.
      /// </summary>
      private static string WhereUser(string valUserName) {
         return Sql.SqlValueWithAnd("", "UserName", valUserName);
      }

      public bool UserHasAccess(string valUserName, string valMenu, string valAction) {
         // True when a row with all three values exists; LibCurrentUser.HasAccessTo calls this for
         // users who are not supervisors.
         return ExistBySqlClause(Sql.SqlValueWithAnd(Sql.SqlValueWithAnd(WhereUser(valUserName), "MenuName", valMenu), "ActionName", valAction));
      }

      /// <summary>"menu|action" of every grant of the user.</summary>
      public List<string> GrantsOf(string valUserName) {
         List<string> vResult = new List<string>();
         InitAndFillDataSet(eAccionSR.Consultar, WhereUser(valUserName));
         foreach (DataRow vRow in mDataSet.Tables[0].Rows) {
            // The "|" joiner matches the item text of the user form, so its Contains check finds
            // exact matches.
            vResult.Add(vRow["MenuName"] + "|" + vRow["ActionName"]);
         }
         return vResult;
      }

      /// <summary>Replaces the user's grants with valGrants ("menu|action" each).</summary>
      public void SaveGrantsOf(string valUserName, IEnumerable<string> valGrants) {
         string vMessage;
         // Deleting first makes the call a replacement; an empty valGrants leaves the user with no
         // grants.
         DeleteGrantsOf(valUserName);
         InitAndFillDataSet(eAccionSR.Insertar, WhereUser(valUserName));
         foreach (string vGrant in valGrants) {
            // Splits at '|' and takes the first two parts, so each string needs a '|' and a menu
            // name that contains none.
            string[] vParts = vGrant.Split('|');
            UserName = valUserName;
            MenuName = vParts[0];
            ActionName = vParts[1];
            InsertRecord(out vMessage);
         }
      }

      public void DeleteGrantsOf(string valUserName) {
         // Repeats DeleteRecord while a current row remains, and stops when the last of the user's
         // rows is gone and mDataRow becomes null. A user with no rows is left as is.
         InitAndFillDataSet(eAccionSR.Eliminar, WhereUser(valUserName));
         while (mDataRow != null) {
            DeleteRecord();
         }
      }
   }
}
