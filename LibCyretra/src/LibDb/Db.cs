/*
 * Keeps a single SQLite connection for the process, opened on first use from ConnectionString and
 * dropped whenever that string is set. Foreign-key enforcement is switched on each time the
 * connection opens. Every query passes through Command, which binds extra arguments as @p0, @p1
 * and so on; RunNonQuery, Scalar and Fill wrap it, and the public methods build on those three.
 * Schema changes that ALTER TABLE can't make go through RebuildTable. It takes an edit of the
 * table's CREATE statement and rebuilds the table only when the edit changes the text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using Mono.Data.Sqlite;
using LibCyretra.Base;

namespace LibDb {
   /// <summary>
   /// Runs SQL on the program's SQLite database and makes the schema changes the upgrade steps ask
   /// for. One connection is kept open for the process; foreign keys are enforced. Values that Db
   /// itself writes go in as parameters; SQL handed in by callers runs as written.
   /// </summary>
   public static class Db {
      /// <summary>
      /// Null until the first query, and null again after ConnectionString is set; Connection
      /// recreates it.
      /// </summary>
      private static string mConnectionString;
      private static SqliteConnection mConnection;

      /// <summary>ADO connection string of the database, e.g. "Data Source=/data/Der.db".</summary>
      public static string ConnectionString {
         get { return mConnectionString; }
         // The open connection is disposed so the next call reopens against the new string.
         // Setting the same value still causes a reopen.
         set {
            if (mConnection != null) {
               mConnection.Dispose();
               mConnection = null;
            }
            mConnectionString = value;
         }
      }

      /// <summary>The format dates are stored in.</summary>
      public static string DateFormatInSqlServer {
         get { return Sql.DateFormat; }
      }

      /// <summary>
      /// Fixed bounds for date values; no method in Db checks values against them.
      /// </summary>
      public static DateTime MinValueForDateType() { return new DateTime(1900, 1, 1); }
      public static DateTime MaxValueForDateType() { return new DateTime(2079, 6, 6); }

      internal static SqliteConnection Connection() {
         if (mConnection == null) {
            mConnection = new SqliteConnection(mConnectionString);
            mConnection.Open();
            RunNonQuery("PRAGMA foreign_keys = ON");
         }
         return mConnection;
      }

      /// <summary>DateTime values go in as text in the stored date format, decimals as numbers.</summary>
      internal static SqliteCommand Command(string valSql, params object[] valParameters) {
         // The i-th extra argument becomes @p{i}, so the SQL must refer to @p0, @p1 and so on in
         // the same order as the arguments.
         SqliteCommand vCommand = new SqliteCommand(valSql, Connection());
         for (int i = 0; i < valParameters.Length; i++) {
            object vValue = valParameters[i];
            if (vValue is DateTime) {
               // Formatted with Sql.DateFormat under the invariant culture, so the stored text
               // does not depend on the machine's locale.
               vValue = ((DateTime)vValue).ToString(Sql.DateFormat, CultureInfo.InvariantCulture);
            } else if (vValue is decimal) {
               // Converted to double, which holds about 15 to 17 significant digits.
               vValue = (double)(decimal)vValue;
            } else if (vValue == null) {
               vValue = DBNull.Value;
            }
            vCommand.Parameters.Add(new SqliteParameter("@p" + i, vValue));
         }
         return vCommand;
      }

      internal static int RunNonQuery(string valSql, params object[] valParameters) {
         // Each command is disposed after the call; the shared connection stays open.
         using (SqliteCommand vCommand = Command(valSql, valParameters)) {
            return vCommand.ExecuteNonQuery();
         }
      }

      internal static object Scalar(string valSql, params object[] valParameters) {
         using (SqliteCommand vCommand = Command(valSql, valParameters)) {
            return vCommand.ExecuteScalar();
         }
      }

      /// <summary>
      /// Fills the table passed in and returns that same table, so callers can pass new DataTable()
      /// inline. The adapter adds to any rows already there.
      /// </summary>
      internal static DataTable Fill(DataTable refTable, string valSql, params object[] valParameters) {
         using (SqliteCommand vCommand = Command(valSql, valParameters))
         using (SqliteDataAdapter vAdapter = new SqliteDataAdapter(vCommand)) {
            vAdapter.Fill(refTable);
         }
         return refTable;
      }

      public static void Execute(string valSql) {
         RunNonQuery(valSql);
      }

      public static DataTable OpenResulsetAsTable(string valSql) {
         return Fill(new DataTable(), valSql);
      }

      /// <summary>The first column of every row, joined by commas; with valAddQuotes each value goes in SQL quotes.</summary>
      public static string BuildResulSetAsString(string valSql, bool valAddQuotes) {
         // For example, rows A and B give "A,B", or each value as Sql.ToSqlValue writes it when
         // quoted. No rows give an empty string.
         StringBuilder vResult = new StringBuilder();
         foreach (DataRow vRow in OpenResulsetAsTable(valSql).Rows) {
            string vValue = LibConvert.ToStr(vRow[0]);
            vResult.Append((vResult.Length > 0 ? "," : "") + (valAddQuotes ? Sql.ToSqlValue(vValue) : vValue));
         }
         return vResult.ToString();
      }

      /// <summary>valSqlValue is SQL text, such as Sql.ToSqlValue gives.</summary>
      public static bool ExistsValue(string valTableName, string valFieldName, string valSqlValue) {
         // Convert.ToInt64 accepts whatever integer type the driver returns for COUNT(*).
         return Convert.ToInt64(Scalar("SELECT COUNT(*) FROM " + valTableName + " WHERE " + valFieldName + " = " + valSqlValue)) > 0;
      }

      /// <summary>Looks only when valValidate holds (e.g. the table belongs to the running product).</summary>
      public static bool ExistsValueWithValidation(string valTableName, string valFieldName, string valSqlValue, bool valValidate) {
         // This short-circuits: with valValidate false, no query runs and the result is false.
         return valValidate && ExistsValue(valTableName, valFieldName, valSqlValue);
      }

      public static bool TableExists(string valTableName) {
         // The name is bound as @p0 and compared with NOCASE, so "foo" finds a table created as
         // "Foo".
         return Convert.ToInt64(Scalar("SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND name = @p0 COLLATE NOCASE", valTableName)) > 0;
      }

      public static bool ColumnExists(string valTableName, string valColumnName) {
         foreach (DataRow vRow in Fill(new DataTable(), "PRAGMA table_info(" + valTableName + ")").Rows) {
            if (string.Equals(vRow["name"].ToString(), valColumnName, StringComparison.OrdinalIgnoreCase)) {
               return true;
            }
         }
         return false;
      }

      public static void DeleteAllDataForTable(string valTableName) {
         RunNonQuery("DELETE FROM " + valTableName);
      }

      /// <summary>
      /// A null data set counts as having no changes.
      /// </summary>
      public static bool DataSetHasChanges(DataSet valDataSet) {
         return valDataSet != null && valDataSet.HasChanges();
      }

      public static DataRow[] GetRows(DataSet valDataSet, string valFilter) {
         // Only the first table of the data set is filtered.
         return valDataSet.Tables[0].Select(valFilter);
      }

      /// <summary>The table saved as XML (DataSet.WriteXml); null when the file can't be read.</summary>
      public static DataSet ReadFromXml(string valTableName, string valPathAndFileName) {
         // Any failure to read the file becomes null instead of an exception.
         try {
            DataSet vDataSet = new DataSet();
            vDataSet.ReadXml(valPathAndFileName);
            // Contains being true implies Count > 0, so the test comes down to "any table at all".
            // A file holding only some other table still comes back non-null.
            return vDataSet.Tables.Contains(valTableName) || vDataSet.Tables.Count > 0 ? vDataSet : null;
         } catch (Exception) {
            return null;
         }
      }

      public static DataRow[] GetRowsFromXml(string valPathAndFileName, string valTableName, string valFilter) {
         // Null when the file can't be read or holds no table; otherwise the filtered rows of its
         // first table, whichever table that is.
         DataSet vDataSet = ReadFromXml(valTableName, valPathAndFileName);
         return vDataSet == null ? null : GetRows(vDataSet, valFilter);
      }

      /// <summary>A where clause matching the row on its key columns (the table's primary key, or every column when it has none).</summary>
      public static string WhereClauseForPrimaryKeyValue(DataRow valRow) {
         // With no primary key declared on the DataTable, every column takes part.
         DataColumn[] vKey = valRow.Table.PrimaryKey;
         if (vKey.Length == 0) {
            vKey = new DataColumn[valRow.Table.Columns.Count];
            valRow.Table.Columns.CopyTo(vKey, 0);
         }
         string vWhere = "";
         foreach (DataColumn vColumn in vKey) {
            object vValue = valRow[vColumn];
            // Dates and strings go through Sql.ToSqlValue, other values use the invariant culture
            // so 1.5 stays "1.5", and null gives IS NULL because "= NULL" never matches. For
            // example, key Codigo "A" with Numero null gives "Codigo = <quoted A> AND Numero IS
            // NULL".
            string vSqlValue = vValue is DateTime ? Sql.ToSqlValue((DateTime)vValue)
               : vValue is string ? Sql.ToSqlValue((string)vValue)
               : LibConvert.IsNull(vValue) ? null : Convert.ToString(vValue, CultureInfo.InvariantCulture);
            vWhere = (vWhere.Length > 0 ? vWhere + " AND " : "") + vColumn.ColumnName + (vSqlValue == null ? " IS NULL" : " = " + vSqlValue);
         }
         return vWhere;
      }

      public static void UpdateDestinyColumnInTableWithSourceColumnInRow(string valTableName, string valDestinyColumn, DataRow valRow, string valSourceColumn, string valWhere) {
         // The new value is bound as @p0 from the row's source column; valWhere goes through
         // Sql.WhereSql.
         RunNonQuery("UPDATE " + valTableName + " SET " + valDestinyColumn + " = @p0" + Sql.WhereSql(valWhere), valRow[valSourceColumn]);
      }

      #region Columns
      /// <summary>
      /// Returns at once when the column exists, so an upgrade step can run again without error.
      /// valType is appended right after the name, so it must begin with a space, as " BIT" does.
      /// </summary>
      private static void AddColumn(string valTableName, string valColumnName, string valType, string valConstraint, object valDefault) {
         if (ColumnExists(valTableName, valColumnName)) {
            return;
         }
         string vSql = "ALTER TABLE " + valTableName + " ADD COLUMN " + valColumnName + valType;
         if (valDefault != null) {
            // String defaults are written by Sql.ToSqlValue; others use the invariant culture, so
            // a decimal default of 0 is written "0".
            vSql += " DEFAULT " + (valDefault is string ? Sql.ToSqlValue((string)valDefault) : Convert.ToString(valDefault, CultureInfo.InvariantCulture));
         }
         if (LibString.Len(valConstraint, true) > 0) {
            vSql += " CONSTRAINT " + valConstraint;
         }
         RunNonQuery(vSql);
      }

      public static void AddColumnString(string valTableName, string valColumnName, int valLength, string valConstraint, string valDefault) {
         AddColumn(valTableName, valColumnName, Sql.VarCharTypeForDb(valLength), valConstraint, valDefault);
      }

      public static void AddColumnCurrency(string valTableName, string valColumnName, string valConstraint) {
         AddColumnCurrency(valTableName, valColumnName, valConstraint, 0);
      }

      public static void AddColumnCurrency(string valTableName, string valColumnName, string valConstraint, decimal valDefault) {
         AddColumn(valTableName, valColumnName, Sql.DecimalTypeForDb(25, 4), valConstraint, valDefault);
      }

      public static void AddColumnInteger(string valTableName, string valColumnName, string valConstraint) {
         AddColumnInteger(valTableName, valColumnName, valConstraint, 0);
      }

      public static void AddColumnInteger(string valTableName, string valColumnName, string valConstraint, int valDefault) {
         AddColumn(valTableName, valColumnName, Sql.NumericTypeForDb(10, 0), valConstraint, valDefault);
      }

      public static void AddColumnDate(string valTableName, string valColumnName, string valConstraint) {
         AddColumn(valTableName, valColumnName, Sql.DateTypeForDb(), valConstraint, null);
      }

      public static void AddColumnBoolean(string valTableName, string valColumnName, string valConstraint, bool valDefault) {
         // Booleans are stored as 1 or 0.
         AddColumn(valTableName, valColumnName, " BIT", valConstraint, valDefault ? 1 : 0);
      }

      /// <summary>Enums are stored in their one-character form (LibConvert.EnumToDbValue).</summary>
      public static void AddColumnEnumerative(string valTableName, string valColumnName, string valConstraint, int valDefault) {
         // The integer default is turned into that one-character form as well.
         AddColumn(valTableName, valColumnName, Sql.CharTypeForDb(1), valConstraint, LibConvert.EnumToDbValue(valDefault));
      }

      public static void ModifyLengthOfColumnString(string valTableName, string valColumnName, int valLength, string valConstraint) {
         ModifyLengthOfColumnString(valTableName, valColumnName, valLength, valConstraint, false);
      }

      /// <summary>Rewrites the column's declared type; valConstraint/valAllowNull are kept as declared before.</summary>
      public static void ModifyLengthOfColumnString(string valTableName, string valColumnName, int valLength, string valConstraint, bool valAllowNull) {
         // Only the first CHAR(n) or VARCHAR(n) right after the column name is replaced, and CHAR
         // becomes VARCHAR. For example, "Nombre VARCHAR(60)" with valLength 80 becomes "Nombre
         // VARCHAR(80)". With no match, the text is unchanged and RebuildTable does nothing.
         RebuildTable(valTableName, delegate (string valCreate) {
            System.Text.RegularExpressions.Regex vType = new System.Text.RegularExpressions.Regex(
               @"(\b" + valColumnName + @"\s+)(VAR)?CHAR\s*\(\s*\d+\s*\)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            return vType.Replace(valCreate, "$1VARCHAR(" + valLength + ")", 1);
         });
      }

      public static void DropColumnIfExist(string valTableName, string valColumnName) {
         // Checked first so that a missing column is not an error.
         if (ColumnExists(valTableName, valColumnName)) {
            RunNonQuery("ALTER TABLE " + valTableName + " DROP COLUMN " + valColumnName);
         }
      }

      /// <summary>MONEY columns of the program's tables (name contains the initials) become DECIMAL(25,4).</summary>
      public static void ChangeColumnsDataTypeFromMoneyToDecimalInAllTables(string valProgramInitials) {
         // Picks tables whose stored CREATE text contains " MONEY" and whose name contains the
         // initials, bound as @p0 inside % wildcards.
         foreach (DataRow vRow in Fill(new DataTable(), "SELECT name FROM sqlite_master WHERE type = 'table' AND name LIKE @p0 AND sql LIKE '% MONEY%'", "%" + valProgramInitials + "%").Rows) {
            RebuildTable(vRow[0].ToString(), delegate (string valCreate) {
               // Every whole-word MONEY is replaced; for example, "Monto MONEY" becomes "Monto
               // DECIMAL(25,4)".
               return System.Text.RegularExpressions.Regex.Replace(valCreate, @"\bMONEY\b", "DECIMAL(25,4)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            });
         }
      }
      #endregion

      #region Keys
      /// <summary>The primary key is kept as a unique index named pk_&lt;table&gt;.</summary>
      public static void AddPrimaryKey(string valTableName, string valFieldNames) {
         // Because of IF NOT EXISTS, a second call with other fields leaves the first index as it
         // was.
         RunNonQuery("CREATE UNIQUE INDEX IF NOT EXISTS pk_" + valTableName + " ON " + valTableName + " (" + valFieldNames + ")");
      }

      public static void DeletePrimaryKey(string valTableName) {
         RunNonQuery("DROP INDEX IF EXISTS pk_" + valTableName);
      }

      public static void AddUniqueKey(string valTableName, string valFieldNames, string valKeyName) {
         // The index is named from valKeyName with the u_ prefix, not from the table.
         RunNonQuery("CREATE UNIQUE INDEX IF NOT EXISTS u_" + valKeyName + " ON " + valTableName + " (" + valFieldNames + ")");
      }

      /// <summary>Child rows must point at an existing parent row; with valCascade they follow its deletes and key changes.</summary>
      public static void AddForeignKey(string valParentTable, string valChildTable, string[] valParentFields, string[] valChildFields, bool valCascade) {
         // There is one constraint name per child and parent pair. A second foreign key between
         // the same two tables is therefore found as already present, and the CREATE text is
         // returned unchanged.
         string vName = "fk_" + valChildTable + "_" + valParentTable;
         RebuildTable(valChildTable, delegate (string valCreate) {
            if (valCreate.IndexOf("CONSTRAINT " + vName + " ", StringComparison.OrdinalIgnoreCase) >= 0) {
               return valCreate;
            }
            // The clause goes before the last ')' of the CREATE statement, after the last column
            // definition.
            int vEnd = valCreate.LastIndexOf(')');
            return valCreate.Substring(0, vEnd) + ", CONSTRAINT " + vName + " FOREIGN KEY (" + string.Join(", ", valChildFields)
               + ") REFERENCES " + valParentTable + " (" + string.Join(", ", valParentFields) + ")"
               + (valCascade ? " ON DELETE CASCADE ON UPDATE CASCADE" : "") + valCreate.Substring(vEnd);
         });
      }

      /// <summary>Drops the foreign keys between the two tables, in either direction.</summary>
      public static void DeleteAllrelationShipsBetweenTables(string valTable1, string valTable2) {
         // Run both ways because either table may be the child.
         DropForeignKey(valTable1, valTable2);
         DropForeignKey(valTable2, valTable1);
      }

      private static void DropForeignKey(string valParentTable, string valChildTable) {
         // A missing child table has nothing to drop.
         if (!TableExists(valChildTable)) {
            return;
         }
         RebuildTable(valChildTable, delegate (string valCreate) {
            // Removes every FOREIGN KEY clause that references valParentTable, whatever its
            // constraint name, together with trailing words such as ON DELETE CASCADE matched by
            // [A-Z ]*.
            return System.Text.RegularExpressions.Regex.Replace(valCreate,
               @",\s*CONSTRAINT\s+\w+\s+FOREIGN\s+KEY\s*\([^)]*\)\s*REFERENCES\s+" + valParentTable + @"\s*\([^)]*\)[A-Z ]*", "",
               System.Text.RegularExpressions.RegexOptions.IgnoreCase);
         });
      }

      /// <summary>
      /// SQLite cannot alter constraints in place: the table is created again from its edited
      /// CREATE statement, the rows copied over and the indexes rebuilt.
      /// </summary>
      private static void RebuildTable(string valTableName, Func<string, string> valEditCreate) {
         string vCreate = Convert.ToString(Scalar("SELECT sql FROM sqlite_master WHERE type = 'table' AND name = @p0 COLLATE NOCASE", valTableName));
         string vNewCreate = valEditCreate(vCreate);
         // An edit that returns identical text means nothing is copied or dropped.
         if (vNewCreate == vCreate) {
            return;
         }
         List<string> vIndexes = new List<string>();
         // Index statements are saved first because DROP TABLE removes the indexes. Automatic
         // indexes have null sql and are left out.
         foreach (DataRow vRow in Fill(new DataTable(), "SELECT sql FROM sqlite_master WHERE type = 'index' AND tbl_name = @p0 COLLATE NOCASE AND sql IS NOT NULL", valTableName).Rows) {
            vIndexes.Add(vRow[0].ToString());
         }
         StringBuilder vColumns = new StringBuilder();
         // The column list comes from the current table, so the edited CREATE must keep every
         // column name or the INSERT fails.
         foreach (DataRow vRow in Fill(new DataTable(), "PRAGMA table_info(" + valTableName + ")").Rows) {
            vColumns.Append((vColumns.Length > 0 ? ", " : "") + vRow["name"]);
         }
         string vTemp = valTableName + "_new";
         // The first occurrence of the table name is swapped for the temporary name: "CREATE TABLE
         // Foo (...)" becomes "CREATE TABLE Foo_new (...)". The name must therefore appear first
         // right after CREATE TABLE.
         int vNamePos = vNewCreate.IndexOf(valTableName, StringComparison.OrdinalIgnoreCase);
         vNewCreate = vNewCreate.Substring(0, vNamePos) + vTemp + vNewCreate.Substring(vNamePos + valTableName.Length);
         RunNonQuery("PRAGMA foreign_keys = OFF");
         try {
            // The transaction is on the shared connection that every RunNonQuery uses. If any step
            // throws, disposing it without Commit rolls the whole rebuild back.
            using (SqliteTransaction vTransaction = Connection().BeginTransaction()) {
               RunNonQuery(vNewCreate);
               RunNonQuery("INSERT INTO " + vTemp + " (" + vColumns + ") SELECT " + vColumns + " FROM " + valTableName);
               RunNonQuery("DROP TABLE " + valTableName);
               // The copy takes the original name, and the saved index statements then recreate
               // the indexes on it.
               RunNonQuery("ALTER TABLE " + vTemp + " RENAME TO " + valTableName);
               foreach (string vIndex in vIndexes) {
                  RunNonQuery(vIndex);
               }
               vTransaction.Commit();
            }
         } finally {
            // Turned back on even after a failure, the same state Connection sets when it opens.
            RunNonQuery("PRAGMA foreign_keys = ON");
         }
      }
      #endregion
   }
}
