using System;
using System.Collections.Generic;
using System.Data;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibDb;

namespace LibCyretra.Navigator {
   /// <summary>
   /// Record navigator over one table: mDataSet holds the rows of the last search, mDataRow the
   /// current one. A subclass moves values between its properties and mDataRow
   /// (SetDataSetWithValues / SetValuesWithDataSet) and validates them; the navigator searches,
   /// moves between rows and stores inserts, updates and deletes with parameterized SQL keyed on
   /// PrimaryKeyFields(). A search that is not asked to set values leaves mDataSet, mDataRow and
   /// the properties as they were, so it can be used while validating the current record.
   /// </summary>
   public abstract class LibBaseNavigator {
      /// <summary>
      /// Current row. It is null after a search that finds no rows, after
      /// InsertDetailDataSetForInsert, or after deleting the last row. InsertRecord, DeleteRecord,
      /// the moves and SetValuesWithDataRow all reassign it.
      /// </summary>
      public DataRow mDataRow;
      public DataSet mDataSet;
      private string mNombreOperador;
      private DateTime mFechaUltimaModificacion;
      private bool mRestoringData;
      /// <summary>
      /// Static, so the cache is shared by every instance. Keys compare without case. CreateTable
      /// and DropTable drop their table's entry, so the next store reads the new column set.
      /// </summary>
      private static readonly Dictionary<string, List<string>> mTableColumns = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);

      protected LibBaseNavigator() {
      }

      #region Lo que define cada navegador
      public abstract string MessageName();
      public abstract string ClassName();
      public abstract string GetTableName();
      public abstract void ClrRecord();
      public abstract string PrimaryKeyFields();
      public abstract bool RecordWasModifiedByCurrentUser();
      /// <summary>
      /// Called with mDataRow already set to the row to fill; on insert that row is a fresh NewRow
      /// that is not yet in the table.
      /// </summary>
      public abstract void SetDataSetWithValues(eAccionSR valAction);
      public abstract void SetValuesWithDataSet();

      public virtual bool CanBeChoosen(eAccionSR valAction, bool valShowMessage) { return true; }
      public virtual bool CanBeInserted() { return true; }
      public virtual string SQLCreateTable() { return ""; }
      public virtual string SortOrderFields() { return PrimaryKeyFields(); }
      public virtual void AddForeignKeys() { }
      public virtual void AddUniqueKeys() { }
      public virtual void InsertDefaultRecords() { }
      public virtual bool ExecuteProcessBeforeInsert() { return true; }
      public virtual bool ExecuteProcessAfterInsert() { return true; }
      public virtual bool ExecuteProcessAfterUpdate() { return true; }
      public virtual bool ExecuteProcessBeforeDelete() { return true; }
      public virtual bool ExecuteProcessAfterDelete() { return true; }
      public virtual void SearchAndSetDetailValuesWithDataSet() { }
      public virtual void SetDetailWithValues() { }
      public virtual bool ValidateDetail(eAccionSR valAction) { return true; }
      /// <summary>Stores the rows a detail navigator holds; a master overrides it to store its details.</summary>
      public virtual bool UpdateDetail() { return StoreChangedRows(); }

      /// <summary>
      /// The default passes. InsertRecord and UpdateRecord stop on false, with outErrorMessage
      /// carrying the text.
      /// </summary>
      public virtual bool ValidateAll(eAccionSR valAction, out string outErrorMessage) {
         outErrorMessage = "";
         return true;
      }

      /// <summary>
      /// SetValuesWithDataRow points mDataRow at valRow only to read its values; InsertRecord then
      /// replaces mDataRow with a new row of this navigator's table, so valRow itself is never
      /// added. If InsertRecord stops early, mDataRow is left on valRow.
      /// </summary>
      public virtual bool InsertFromExternalDataRow(DataRow valRow, out string outErrorMsg) {
         ClrRecord();
         SetValuesWithDataRow(valRow);
         return InsertRecord(out outErrorMsg);
      }

      /// <summary>Looks the typed value up in the field; a value that names no row (or "*", any row) lets the user pick one from the list, seeded with the typed text. True with the record loaded.</summary>
      public virtual bool ShowListSelect(string valFieldName, string valFieldValue) {
         // A found value is loaded at once (valSetValues is true), so the list is opened only on
         // no match or "*".
         if (valFieldValue != "*" && SearchByFieldString(valFieldName, valFieldValue, true)) {
            return true;
         }
         return new LibFrmSearch().InitLookAndFeelForSelect(MessageName(), GetTableName(), this, valFieldName, valFieldValue == "*" ? "" : valFieldValue);
      }

      /// <summary>As ShowListSelect, among the rows that valWhere allows.</summary>
      public bool ShowListSelect(string valFieldName, string valFieldValue, string valWhere) {
         return SearchBySqlWhereClause(Sql.SqlValueWithAnd(valWhere, valFieldName, valFieldValue), true);
      }
      #endregion

      #region Lista de busqueda
      public virtual void GL_CreateControls(LibFrmSearch refForm) { }
      public virtual void GL_DoActionOnSelectedRecord(LibFrmSearch refForm, eAccionSR valAction, string valSqlSearchForInput, int valCurrentRowPosition) { }
      public virtual string GL_FieldsForList() { return GetTableName() + ".*"; }
      /// <summary>The table's import class (its list's Importar adds a file's rows through it); null when the table imports nothing.</summary>
      public virtual LibCyretra.DataTransfering.ILibImpExp ImpExp() { return null; }
      public virtual void GL_GridFieldsFormat(ref LibCollFieldFormatForGrid refFieldFormat) { }

      /// <summary>
      /// valOrderBySql is appended as given, so it must bring its own leading space and ORDER BY.
      /// </summary>
      public virtual string GL_SqlSearchForFillGrid(eAccionSR valAction, string valWhereSql, string valOrderBySql) {
         return "SELECT " + GL_FieldsForList() + " FROM " + GetTableName() + Sql.WhereSql(valWhereSql) + valOrderBySql;
      }
      #endregion

      #region Campos comunes
      public string NombreOperador {
         get { return mNombreOperador; }
         set { mNombreOperador = LibString.Mid(value, 0, 10); }
      }

      public DateTime FechaUltimaModificacion {
         get { return mFechaUltimaModificacion; }
         set { mFechaUltimaModificacion = value; }
      }

      /// <summary>While restoring a backup the stored operator and date are kept as they come.</summary>
      public bool RestoringData {
         // Write-only; only StampOperatorAndDate reads it.
         set { mRestoringData = value; }
      }

      public string GetFN_NombreOperador() { return "NombreOperador"; }
      public string GetFN_FechaUltimaModificacion() { return "FechaUltimaModificacion"; }
      public string GetFN_TimeStamp() { return "fldTimeStamp"; }

      public string GetTablePrefix() {
         // With ProgramInitialsStr3 "ABC" the prefix is "IGABC_".
         return "IG" + LibDefGen.ProgramInfo.ProgramInitialsStr3 + "_";
      }

      public string TextDateLastModifiedForInput() {
         return "Última Modificación: " + LibConvert.ToStr(FechaUltimaModificacion, "dd/MM/yyyy") + " - " + NombreOperador;
      }
      #endregion

      #region Mensajes
      public string MsgRequiredField(string valFieldName) {
         return "El campo " + valFieldName + " es requerido.";
      }

      public string MsgFieldValueAlreadyExist(string valFieldName) {
         return "Ya existe un registro de " + MessageName() + " con este valor de " + valFieldName + ".";
      }

      public string BuildValidationMessage(string valMessage, string valNewMessage) {
         // Example: "" and "B" give "B"; "A" and "B" give "A\nB".
         return LibString.Len(valMessage) == 0 ? valNewMessage : valMessage + "\n" + valNewMessage;
      }

      public void SendMsgForeignKeyCanNotBeChoosen(eAccionSR valAction, string valForeignTable, eGender valGender, bool valShowMessage) {
         if (valShowMessage) {
            LibMsg.Warning("No se puede " + LibEAccionSR.ToString(valAction) + " este registro de " + MessageName()
               + " porque está siendo usado por " + (valGender == eGender.Female ? "una " : "un ") + valForeignTable + ".");
         }
      }

      /// <summary>
      /// This overload always shows the warning.
      /// </summary>
      public bool CanBeChoosen(eAccionSR valAction) {
         return CanBeChoosen(valAction, true);
      }
      #endregion

      #region Valores del registro actual
      public bool ColumnInTable(string valFieldName) {
         // Uses the current row's table when there is one, which may be a foreign table after
         // SetValuesWithDataRow; otherwise it uses the first table of the last search. With
         // neither, the answer is false.
         DataTable vTable = mDataRow != null ? mDataRow.Table : (mDataSet != null && mDataSet.Tables.Count > 0 ? mDataSet.Tables[0] : null);
         return vTable != null && vTable.Columns.Contains(valFieldName);
      }

      private bool FieldIsNull(string valFieldName) {
         // A missing row or column counts as null, so every FieldIsNullOrDifferentTo overload
         // answers "different" instead of throwing.
         return mDataRow == null || !ColumnInTable(valFieldName) || LibConvert.IsNull(mDataRow[valFieldName]);
      }

      public bool FieldIsNullOrDifferentTo(string valFieldName, string valValue) {
         // A null valValue is compared as "", so a stored "" equals null here, while a null field
         // is always different.
         return FieldIsNull(valFieldName) || mDataRow[valFieldName].ToString() != (valValue ?? "");
      }

      public bool FieldIsNullOrDifferentTo(string valFieldName, decimal valValue) {
         return FieldIsNull(valFieldName) || LibConvert.ToDec(mDataRow[valFieldName]) != valValue;
      }

      public bool FieldIsNullOrDifferentTo(string valFieldName, int valValue) {
         return FieldIsNull(valFieldName) || LibConvert.ToInt(mDataRow[valFieldName]) != valValue;
      }

      public bool FieldIsNullOrDifferentTo(string valFieldName, DateTime valValue) {
         return FieldIsNull(valFieldName) || LibConvert.ToDate(mDataRow[valFieldName]) != valValue;
      }

      /// <summary>Flags may be stored as S/N text or as a boolean column.</summary>
      public bool FieldIsNullOrDifferentTo(string valFieldName, bool valValue) {
         if (FieldIsNull(valFieldName)) {
            return true;
         }
         object vStored = mDataRow[valFieldName];
         // Text goes through SNToBool and anything else through Convert.ToBoolean; for example, a
         // stored integer 1 reads as true.
         return (vStored is string ? LibConvert.SNToBool((string)vStored) : Convert.ToBoolean(vStored)) != valValue;
      }

      public bool OriginalValueIsEqualTo(string valFieldName, string valValue) {
         // Reads the row's current value, not DataRowVersion.Original. A null or missing field
         // gives false even when valValue is null.
         return !FieldIsNull(valFieldName) && mDataRow[valFieldName].ToString() == valValue;
      }

      public void SetValuesWithDataRow(DataRow valRow) {
         mDataRow = valRow;
         SetValuesWithDataSet();
      }
      #endregion

      #region Busquedas
      private DataTable Query(string valSql) {
         // The table is named after GetTableName so the DataSet it joins carries that name.
         return Db.Fill(new DataTable(GetTableName()), valSql);
      }

      /// <summary>Rows.Find on the navigator's rows needs the table's key; rows repeating it (a join) leave the table without one.</summary>
      private void SetPrimaryKey(DataTable valTable) {
         // PrimaryKeyFields is comma separated and each name is trimmed: "Empresa, Codigo" gives
         // two key columns. If any key column is absent from the result, the table is left without
         // a key.
         List<DataColumn> vKey = new List<DataColumn>();
         foreach (string vField in PrimaryKeyFields().Split(',')) {
            DataColumn vColumn = valTable.Columns[vField.Trim()];
            if (vColumn == null) {
               return;
            }
            vKey.Add(vColumn);
         }
         // Assigning PrimaryKey throws ArgumentException when the loaded rows repeat a key value;
         // the table then simply keeps no key.
         try {
            valTable.PrimaryKey = vKey.ToArray();
         } catch (ArgumentException) {
         }
      }

      /// <summary>
      /// Replaces mDataSet outright, dropping the previous rows and any pending changes. It does
      /// not load values into the properties.
      /// </summary>
      private void UseAsDataSet(DataTable valTable) {
         SetPrimaryKey(valTable);
         mDataSet = new DataSet();
         mDataSet.Tables.Add(valTable);
         mDataRow = valTable.Rows.Count > 0 ? valTable.Rows[0] : null;
      }

      private static string SelectFrom(string valFields, string valTableName, string valWhere) {
         return "SELECT " + (LibString.Len(valFields, true) == 0 ? "*" : valFields) + " FROM " + valTableName + Sql.WhereSql(valWhere);
      }

      public bool SearchBySql(string valSql, bool valSetValues) {
         DataTable vFound = Query(valSql);
         // With no rows, or when valSetValues is false, mDataSet, mDataRow and the properties stay
         // as they were; the count alone decides the result.
         if (vFound.Rows.Count > 0 && valSetValues) {
            UseAsDataSet(vFound);
            SetValuesWithDataSet();
         }
         return vFound.Rows.Count > 0;
      }

      public bool SearchBySqlOnlyForView(string valSql, bool valSetValues) {
         return SearchBySql(valSql, valSetValues);
      }

      public bool SearchBySqlWhereClause(string valWhere, bool valSetValues) {
         return SearchBySql(SelectFrom("", GetTableName(), valWhere), valSetValues);
      }

      public bool ExistBySqlClause(string valWhere) {
         // Never sets values, so it can check for duplicates while the current record is being
         // validated.
         return SearchBySqlWhereClause(valWhere, false);
      }

      public bool SearchByFieldString(string valFieldName, string valValue, bool valSetValues) {
         return SearchBySqlWhereClause(Sql.SqlValueWithAnd("", valFieldName, valValue), valSetValues);
      }

      public bool SearchByFieldDate(string valFieldName, DateTime valValue, bool valSetValues) {
         return SearchBySqlWhereClause(Sql.SqlDateValueWithAnd("", valFieldName, valValue), valSetValues);
      }

      /// <summary>
      /// Loads the rows of the list's search and stands on the one chosen in the list. A list that
      /// shows only some columns has its rows read again whole, by their key, in the list's order.
      /// </summary>
      public bool SearchBetweenRecordsForListEdit(string valSqlSearch, int valRowPosition) {
         // Replaces mDataSet even when nothing is found, so a false return leaves an empty table
         // and a null mDataRow but the properties unchanged.
         UseAsDataSet(Query(valSqlSearch));
         if (RowCount() == 0) {
            return false;
         }
         DataTable vList = mDataSet.Tables[0];
         // The condition 1 = 0 returns no rows, only the table's full column set, to compare
         // against the list's columns.
         DataTable vWhole = Query(SelectFrom("", GetTableName(), "1 = 0"));
         // Rereading needs the list's key; a list without one (see SetPrimaryKey) is kept with its
         // own columns.
         if (vList.PrimaryKey.Length > 0 && vWhole.Columns.Count > vList.Columns.Count) {
            foreach (DataRow vRow in vList.Rows) {
               // One query per listed row, filled into the same table in the list's order, so
               // valRowPosition still points at the same record.
               Db.Fill(vWhole, SelectFrom("", GetTableName(), Db.WhereClauseForPrimaryKeyValue(vRow)));
            }
            UseAsDataSet(vWhole);
         }
         // The position is clamped into range: 7 with 5 rows gives 4, and -1 gives 0.
         MoveRow(Math.Max(0, Math.Min(valRowPosition, RowCount() - 1)));
         return true;
      }

      public void InitAndFillDataSet(eAccionSR valAction) {
         InitAndFillDataSet(valAction, "", "");
      }

      public void InitAndFillDataSet(eAccionSR valAction, string valWhere) {
         InitAndFillDataSet(valAction, valWhere, "");
      }

      /// <summary>Loads the rows matching valWhere (every row when empty), with the columns in valFields (all when empty).</summary>
      public void InitAndFillDataSet(eAccionSR valAction, string valWhere, string valFields) {
         // Only fills mDataSet and mDataRow; the caller loads values with MoveRow.
         UseAsDataSet(Query(SelectFrom(valFields, GetTableName(), valWhere)));
      }

      public void InitAndFillDataSetWithSqlSearch(string valSql) {
         UseAsDataSet(Query(valSql));
      }

      public void InitDetailDataSetForInsert() {
         // An empty table with the real columns, so InsertRecord and the detail grid can create
         // rows from it.
         UseAsDataSet(Query(SelectFrom("", GetTableName(), "1 = 0")));
      }

      /// <summary>Next number for valFieldName in valTableName; valWhere is appended as given (with its WHERE).</summary>
      public static int GenerateNextIntConsecutive(string valFieldName, string valTableName, string valWhere) {
         // valWhere follows a space, so it must be empty or begin with WHERE. A maximum of 41
         // gives 42.
         return LibConvert.ToInt(Db.Scalar("SELECT MAX(" + valFieldName + ") FROM " + valTableName + " " + valWhere)) + 1;
      }

      /// <summary>Next number for a text code, left padded with zeros to valLength when valFillWithZeros.</summary>
      public static string GenerateNextStringConsecutive(string valFieldName, string valTableName, string valWhere, bool valFillWithZeros, int valLength) {
         // CAST compares the codes as numbers, so "10" beats "9". A maximum of 9 with valLength 4
         // gives "0010"; PadLeft never shortens a longer number.
         int vNext = LibConvert.ToInt(Db.Scalar("SELECT MAX(CAST(" + valFieldName + " AS INTEGER)) FROM " + valTableName + " " + valWhere)) + 1;
         return valFillWithZeros ? vNext.ToString().PadLeft(valLength, '0') : vNext.ToString();
      }
      #endregion

      #region Navegacion
      public int RowCount() {
         // 0 before any search.
         return mDataSet == null || mDataSet.Tables.Count == 0 ? 0 : mDataSet.Tables[0].Rows.Count;
      }

      /// <summary>Stands on the row and loads its values, with the detail rows of a master.</summary>
      public void MoveRow(int valRow) {
         // valRow must be between 0 and RowCount() - 1; the row index is not checked here.
         mDataRow = mDataSet.Tables[0].Rows[valRow];
         SetValuesWithDataSet();
         SearchAndSetDetailValuesWithDataSet();
      }

      public int CurrentRowIndex(bool valFromZero) {
         // IndexOf gives -1 for no current row, so the one-based form returns 0.
         int vIndex = mDataRow == null ? -1 : mDataSet.Tables[0].Rows.IndexOf(mDataRow);
         return valFromZero ? vIndex : vIndex + 1;
      }

      public bool IsFirstRow(int valRow) { return valRow <= 0; }
      /// <summary>
      /// With no rows RowCount() - 1 is -1, so every position counts as both first and last.
      /// </summary>
      public bool IsLastRow(int valRow) { return valRow >= RowCount() - 1; }

      public void PrevRow(ref int refRow) { PrevRow(ref refRow, true); }

      public void PrevRow(ref int refRow, bool valSetValues) {
         // At the first row refRow is left unchanged and nothing is loaded.
         if (refRow > 0) {
            refRow--;
            MoveRowOrStand(refRow, valSetValues);
         }
      }

      public void NextRow(ref int refRow) { NextRow(ref refRow, true); }

      public void NextRow(ref int refRow, bool valSetValues) {
         if (refRow < RowCount() - 1) {
            refRow++;
            MoveRowOrStand(refRow, valSetValues);
         }
      }

      private void MoveRowOrStand(int valRow, bool valSetValues) {
         if (valSetValues) {
            MoveRow(valRow);
         } else {
            // Only the pointer moves; the properties keep the previous row's values.
            mDataRow = mDataSet.Tables[0].Rows[valRow];
         }
      }
      #endregion

      #region Tabla
      public virtual bool CreateTable(bool valShowMessage) {
         try {
            // The cached column list is removed after the CREATE so stores see the new table's
            // columns.
            Db.Execute(SQLCreateTable());
            mTableColumns.Remove(GetTableName());
            if (LibString.Len(PrimaryKeyFields(), true) > 0) {
               Db.AddPrimaryKey(GetTableName(), PrimaryKeyFields());
            }
            AddForeignKeys();
            AddUniqueKeys();
         } catch (Exception vEx) {
            // Without messages, the exception goes to the caller. With messages, the method
            // returns false and no default records are inserted.
            if (!valShowMessage) {
               throw;
            }
            LibMsg.Error("No se pudo crear la tabla de " + MessageName() + ": " + vEx.Message, MessageName());
            return false;
         }
         // The default records start from a cleared record: what they don't set keeps ClrRecord's value.
         ClrRecord();
         InsertDefaultRecords();
         return true;
      }

      public void CreateTableIfNotExist(bool valShowMessage) {
         if (!Db.TableExists(GetTableName())) {
            CreateTable(valShowMessage);
         }
      }

      public virtual void DropTable() {
         Db.Execute("DROP TABLE IF EXISTS " + GetTableName());
         mTableColumns.Remove(GetTableName());
      }
      #endregion

      #region Grabacion
      private void StampOperatorAndDate() {
         // Restoring a backup keeps the operator and date the properties already hold.
         if (!mRestoringData) {
            NombreOperador = LibCurrentUser.UserName;
            FechaUltimaModificacion = LibDate.Today();
         }
      }

      /// <summary>ExecuteProcessBeforeInsert runs first: it gives the record its key (the next free number), which ValidateAll then finds set.</summary>
      public bool InsertRecord(out string outErrorMessage) {
         outErrorMessage = "";
         // Checks run in order and stop at the first failure. If only ExecuteProcessBeforeInsert
         // or CanBeInserted refuses, outErrorMessage stays "".
         if (!ExecuteProcessBeforeInsert() || !ValidateAll(eAccionSR.Insertar, out outErrorMessage) || !CanBeInserted()) {
            return false;
         }
         // An insert made before any search gets an empty table to create its row from.
         if (mDataSet == null || mDataSet.Tables.Count == 0) {
            InitDetailDataSetForInsert();
         }
         StampOperatorAndDate();
         DataTable vTable = mDataSet.Tables[0];
         mDataRow = vTable.NewRow();
         SetDataSetWithValues(eAccionSR.Insertar);
         // The INSERT runs before the row joins the table, so a throwing statement leaves mDataSet
         // unchanged.
         InsertRow(mDataRow);
         vTable.Rows.Add(mDataRow);
         // Marks the row Unchanged so a later StoreChangedRows does not insert it again. The
         // after-insert hook's result is ignored.
         mDataRow.AcceptChanges();
         ExecuteProcessAfterInsert();
         return true;
      }

      public bool UpdateRecord(eAccionSR valAction, out string outErrorMessage) {
         if (!ValidateAll(valAction, out outErrorMessage)) {
            return false;
         }
         // Validation runs first, so a record without a row can still fail with ValidateAll's
         // message.
         if (mDataRow == null) {
            outErrorMessage = "No hay un registro de " + MessageName() + " para modificar.";
            return false;
         }
         StampOperatorAndDate();
         SetDataSetWithValues(valAction);
         // KeyWhere uses the row's original values, so an update that changes the key still finds
         // the stored row.
         UpdateRow(mDataRow);
         mDataRow.AcceptChanges();
         ExecuteProcessAfterUpdate();
         return true;
      }

      /// <summary>Deletes the current row, when ExecuteProcessBeforeDelete lets it.</summary>
      public void DeleteRecord() {
         if (mDataRow == null || !ExecuteProcessBeforeDelete()) {
            return;
         }
         DeleteRow(mDataRow);
         // The row is deleted in the database first. AcceptChanges then removes it from the table,
         // and the navigator stands on the first remaining row without loading its values.
         mDataRow.Delete();
         mDataSet.AcceptChanges();
         mDataRow = RowCount() > 0 ? mDataSet.Tables[0].Rows[0] : null;
         ExecuteProcessAfterDelete();
      }

      public bool InsertMasterDetailRecord(bool valValidateDetail, out string outErrorMessage) {
         outErrorMessage = "";
         // Details are validated before the master is written, so a rejected detail stores
         // nothing.
         if (valValidateDetail && !ValidateDetail(eAccionSR.Insertar)) {
            return false;
         }
         if (!InsertRecord(out outErrorMessage)) {
            return false;
         }
         // Runs after InsertRecord, so the detail can take master values set there, including a
         // key given by ExecuteProcessBeforeInsert.
         SetDetailWithValues();
         // Without an override this stores the master's own changed rows, which InsertRecord has
         // already accepted.
         return UpdateDetail();
      }

      public bool UpdateMasterDetailRecord(eAccionSR valAction, bool valValidateDetail, out string outErrorMessage) {
         outErrorMessage = "";
         if (valValidateDetail && !ValidateDetail(valAction)) {
            return false;
         }
         if (!UpdateRecord(valAction, out outErrorMessage)) {
            return false;
         }
         SetDetailWithValues();
         return UpdateDetail();
      }

      /// <summary>Stores every added, changed or deleted row of mDataSet.</summary>
      protected bool StoreChangedRows() {
         if (mDataSet == null || mDataSet.Tables.Count == 0) {
            return true;
         }
         // Deleted rows stay in Rows until AcceptChanges and only have an original version;
         // KeyWhere reads that version, which is what makes DeleteRow work for them.
         foreach (DataRow vRow in mDataSet.Tables[0].Rows) {
            switch (vRow.RowState) {
               case DataRowState.Added: InsertRow(vRow); break;
               case DataRowState.Modified: UpdateRow(vRow); break;
               case DataRowState.Deleted: DeleteRow(vRow); break;
            }
         }
         mDataSet.AcceptChanges();
         return true;
      }

      private List<string> TableColumns() {
         List<string> vColumns;
         if (!mTableColumns.TryGetValue(GetTableName(), out vColumns)) {
            vColumns = new List<string>();
            // SQLite's table_info returns one row per column, with its name in "name".
            foreach (DataRow vRow in Db.Fill(new DataTable(), "PRAGMA table_info(" + GetTableName() + ")").Rows) {
               vColumns.Add(vRow["name"].ToString());
            }
            mTableColumns[GetTableName()] = vColumns;
         }
         return vColumns;
      }

      private List<string> WritableColumns(DataRow valRow) {
         List<string> vResult = new List<string>();
         foreach (string vColumn in TableColumns()) {
            // Only columns present in both the database table and the row are written; the
            // timestamp column is always left to the database.
            if (valRow.Table.Columns.Contains(vColumn) && !string.Equals(vColumn, GetFN_TimeStamp(), StringComparison.OrdinalIgnoreCase)) {
               vResult.Add(vColumn);
            }
         }
         return vResult;
      }

      /// <summary>Where clause on the key columns with their values as loaded; values go in after those already in refParameters.</summary>
      private string KeyWhere(DataRow valRow, List<object> refParameters) {
         string vWhere = "";
         foreach (string vKey in PrimaryKeyFields().Split(',')) {
            string vField = vKey.Trim();
            DataRowVersion vVersion = valRow.HasVersion(DataRowVersion.Original) ? DataRowVersion.Original : DataRowVersion.Current;
            // Numbering continues after the parameters already added: an UPDATE with SET
            // parameters @p0 to @p2 puts the first key at @p3.
            vWhere += (vWhere.Length > 0 ? " AND " : "") + vField + " = @p" + refParameters.Count;
            refParameters.Add(valRow[vField, vVersion]);
         }
         return vWhere;
      }

      private void InsertRow(DataRow valRow) {
         List<string> vColumns = WritableColumns(valRow);
         List<object> vValues = new List<object>();
         string vNames = "", vParameters = "";
         foreach (string vColumn in vColumns) {
            vNames += (vNames.Length > 0 ? ", " : "") + vColumn;
            vParameters += (vParameters.Length > 0 ? ", " : "") + "@p" + vValues.Count;
            vValues.Add(valRow[vColumn]);
         }
         // Values are taken from the row's current version, DBNull included, in the same order as
         // the column names.
         Db.RunNonQuery("INSERT INTO " + GetTableName() + " (" + vNames + ") VALUES (" + vParameters + ")", vValues.ToArray());
      }

      private void UpdateRow(DataRow valRow) {
         List<object> vValues = new List<object>();
         string vSet = "";
         foreach (string vColumn in WritableColumns(valRow)) {
            vSet += (vSet.Length > 0 ? ", " : "") + vColumn + " = @p" + vValues.Count;
            vValues.Add(valRow[vColumn]);
         }
         string vWhere = KeyWhere(valRow, vValues);
         Db.RunNonQuery("UPDATE " + GetTableName() + " SET " + vSet + " WHERE " + vWhere, vValues.ToArray());
      }

      private void DeleteRow(DataRow valRow) {
         List<object> vValues = new List<object>();
         string vWhere = KeyWhere(valRow, vValues);
         Db.RunNonQuery("DELETE FROM " + GetTableName() + " WHERE " + vWhere, vValues.ToArray());
      }
      #endregion
   }
}
