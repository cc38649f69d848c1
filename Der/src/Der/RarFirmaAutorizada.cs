/*
 * Keeps the authorized-signature lines that belong to a retention form (planilla), moving them
 * between a database table, a DataSet and arrays of plain records. The record class is a
 * lightweight holder for UI arrays, and the navigator class inherits the load, save and validate
 * cycle from LibBaseNavigator. A typical detail cycle runs in this order: SearchDetail loads every
 * line of one form into mDataSet, FillArrayWithDataSet copies those rows into records for editing,
 * and FillDataSetWithArray or DetailArrayWasModified writes the edited array back into the same
 * DataSet. The navigator's properties and mDataRow act as a shared cursor, so each of these steps
 * leaves them set to the last row it touched.
 */
using LibCyretra.Base;
using LibCyretra.DB;
using LibCyretra.DefGen;
using LibCyretra.Navigator;
using System.Data;

namespace Der {
   /// <summary>
   /// Plain in-memory copy of one signature line, carrying the same fields and the same setter
   /// lengths as the navigator, so arrays of it can be filled from and written back to mDataSet.
   /// </summary>
   public class recRarFirmaAutorizada {
      #region Variables
      private int mConsecutivoCompania;
      private int mConsecutivoPlanilla;
      private int mConsecutivoRenglon;
      private string mApellidosYNombres;
      private string mNoRif;
      private string mCargo;
      #endregion //Variables

      public recRarFirmaAutorizada() {
         ClrRecord();
      }

      #region Funciones Públicas
      /// <summary>
      /// Resets the record to an empty line of the current company; the constructor calls it, so
      /// every new record starts with the company already set and both consecutives at 0.
      /// </summary>
      public void ClrRecord() {
         ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
         ConsecutivoPlanilla = 0;
         ConsecutivoRenglon = 0;
         ApellidosYNombres = "";
         NoRif = "";
         Cargo = "";
      }
      #endregion //Funciones Públicas

      #region Properties
      public int ConsecutivoCompania {
         get {
            return mConsecutivoCompania;
         }
         set {
            mConsecutivoCompania = value;
         }
      }

      public int ConsecutivoPlanilla {
         get {
            return mConsecutivoPlanilla;
         }
         set {
            mConsecutivoPlanilla = value;
         }
      }

      public int ConsecutivoRenglon {
         get {
            return mConsecutivoRenglon;
         }
         set {
            mConsecutivoRenglon = value;
         }
      }

      public string ApellidosYNombres {
         get {
            return mApellidosYNombres;
         }
         set {
            // The value goes through LibString.Mid with start 0 and length 35, the same length as
            // the VarChar column created in SQLCreateTable; NoRif and Cargo follow the same
            // pattern with 10 and 19.
            mApellidosYNombres = LibString.Mid(value, 0, 35);
         }
      }

      public string NoRif {
         get {
            return mNoRif;
         }
         set {
            mNoRif = LibString.Mid(value, 0, 10);
         }
      }

      public string Cargo {
         get {
            return mCargo;
         }
         set {
            mCargo = LibString.Mid(value, 0, 19);
         }
      }
      #endregion //Properties

      /// <summary>
      /// Replaces whatever array the caller passed with a new one of valRowCount slots, each
      /// holding a cleared record, so no slot is null afterwards; a count of 0 gives an empty
      /// array, and a negative count makes the array creation throw.
      /// </summary>
      public static void InitializeArray(ref recRarFirmaAutorizada[] refArray, int valRowCount) {
         refArray = new recRarFirmaAutorizada[valRowCount];
         for (int i = 0; i < valRowCount; i++) {
            refArray[i] = new recRarFirmaAutorizada();
         }
      }
   }
   /// <summary>
   /// Navigator for the IGDer_RarFirmaAutorizada table, keyed by company, form and line
   /// consecutive; its properties mirror the current row.
   /// </summary>
   public class clsRarFirmaAutorizadaNav : LibBaseNavigator {
      #region Variables
      private int mConsecutivoCompania;
      private int mConsecutivoPlanilla;
      private int mConsecutivoRenglon;
      private string mApellidosYNombres;
      private string mNoRif;
      private string mCargo;
      #endregion //Variables

      public clsRarFirmaAutorizadaNav() {

      }

      #region Funciones Heredadas
      #region Generales

      public override string MessageName() {
         return "Firma Autorizada";
      }

      public override string ClassName() {
         return "clsRarFirmaAutorizadaNav";
      }

      public override string GetTableName() {
         return "IGDer_RarFirmaAutorizada";
      }

      /// <summary>
      /// Sets the company from the current company so that ValidateAll and CanBeInserted can pass
      /// without the caller setting it; the form and line numbers stay 0 until the caller fills
      /// them.
      /// </summary>
      public override void ClrRecord() {
         ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
         ConsecutivoPlanilla = 0;
         ConsecutivoRenglon = 0;
         ApellidosYNombres = "";
         NoRif = "";
         Cargo = "";
      }
      #endregion //Generales

      #region Navigator
      #region Properties
      public int ConsecutivoCompania {
         get {
            return mConsecutivoCompania;
         }
         set {
            mConsecutivoCompania = value;
         }
      }

      public int ConsecutivoPlanilla {
         get {
            return mConsecutivoPlanilla;
         }
         set {
            mConsecutivoPlanilla = value;
         }
      }

      public int ConsecutivoRenglon {
         get {
            return mConsecutivoRenglon;
         }
         set {
            mConsecutivoRenglon = value;
         }
      }

      public string ApellidosYNombres {
         get {
            return mApellidosYNombres;
         }
         set {
            mApellidosYNombres = LibString.Mid(value, 0, 35);
         }
      }

      public string NoRif {
         get {
            return mNoRif;
         }
         set {
            mNoRif = LibString.Mid(value, 0, 10);
         }
      }

      public string Cargo {
         get {
            return mCargo;
         }
         set {
            mCargo = LibString.Mid(value, 0, 19);
         }
      }
      #endregion //Properties

      #region  Nombres de los campos de la tabla


      public string GetFN_ConsecutivoCompania() {
         return "ConsecutivoCompania";
      }

      public string GetFN_ConsecutivoPlanilla() {
         return "ConsecutivoPlanilla";
      }

      public string GetFN_ConsecutivoRenglon() {
         return "ConsecutivoRenglon";
      }

      public string GetFN_ApellidosYNombres() {
         return "ApellidosYNombres";
      }

      public string GetFN_NoRif() {
         return "NoRif";
      }

      public string GetFN_Cargo() {
         return "Cargo";
      }
      #endregion //Nombres de los campos de la tabla

      #region Choose
      public override bool CanBeChoosen(eAccionSR valAction, bool valShowMessage) {
         return true;
      }
      #endregion //Choose

      #region Validar
      /// <summary>
      /// Only company and line are checked here; the form consecutive is checked later, in
      /// ValidateAll.
      /// </summary>
      public override bool CanBeInserted() {
         bool toReturn = false;
         if (ConsecutivoCompania != 0 && ConsecutivoRenglon != 0) {
            toReturn = true;
         }
         return toReturn;
      }

      public override bool ExecuteProcessBeforeInsert() {
         // Loops until the line number is nonzero and not yet taken. A zero number, or one that
         // already exists for this company and form, is replaced by a newly generated consecutive.
         // The existence check looks at company, form and line number, matching the primary key.
         while (ConsecutivoRenglon == 0 || SearchByConsecutivoRenglon(mConsecutivoRenglon, false)) {
            ConsecutivoRenglon = GenerateNextIntConsecutive(GetFN_ConsecutivoRenglon(), GetTableName(), "");
         }
         return true;
      }
      #endregion //Validar

      #region Comparar o guardar datos en la tabla

      /// <summary>
      /// The order company, form, line must match the key array built in RowToSetValuesFromArray,
      /// because DataRowCollection.Find matches its values to the table's key columns by position.
      /// </summary>
      public override string PrimaryKeyFields() {
         return GetFN_ConsecutivoCompania() + ", " + GetFN_ConsecutivoPlanilla() + ", " + GetFN_ConsecutivoRenglon();
      }

      /// <summary>
      /// The checks run in order and stop at the first field that FieldIsNullOrDifferentTo reports,
      /// so the result is true as soon as any one of the six fields is null or has a new value.
      /// </summary>
      public override bool RecordWasModifiedByCurrentUser() {
         bool toReturn = false;
         if (FieldIsNullOrDifferentTo(GetFN_ConsecutivoCompania(), ConsecutivoCompania)) {
            toReturn = true;
         } else if (FieldIsNullOrDifferentTo(GetFN_ConsecutivoPlanilla(), ConsecutivoPlanilla)) {
            toReturn = true;
         } else if (FieldIsNullOrDifferentTo(GetFN_ConsecutivoRenglon(), ConsecutivoRenglon)) {
            toReturn = true;
         } else if (FieldIsNullOrDifferentTo(GetFN_ApellidosYNombres(), ApellidosYNombres)) {
            toReturn = true;
         } else if (FieldIsNullOrDifferentTo(GetFN_NoRif(), NoRif)) {
            toReturn = true;
         } else if (FieldIsNullOrDifferentTo(GetFN_Cargo(), Cargo)) {
            toReturn = true;
         }
         return toReturn;
      }

      /// <summary>
      /// The three key columns are written only on Insertar, so a modify never rewrites the key of
      /// an existing row; the text columns are written on every action. Each column is written only
      /// when ColumnInTable finds it.
      /// </summary>
      public override void SetDataSetWithValues(eAccionSR valAction) {
         if (valAction == eAccionSR.Insertar && ColumnInTable(GetFN_ConsecutivoCompania())) {
            mDataRow[GetFN_ConsecutivoCompania()] = ConsecutivoCompania;
         }
         if (valAction == eAccionSR.Insertar && ColumnInTable(GetFN_ConsecutivoPlanilla())) {
            mDataRow[GetFN_ConsecutivoPlanilla()] = ConsecutivoPlanilla;
         }
         if (valAction == eAccionSR.Insertar && ColumnInTable(GetFN_ConsecutivoRenglon())) {
            mDataRow[GetFN_ConsecutivoRenglon()] = ConsecutivoRenglon;
         }
         if (ColumnInTable(GetFN_ApellidosYNombres())) {
            mDataRow[GetFN_ApellidosYNombres()] = ApellidosYNombres;
         }
         if (ColumnInTable(GetFN_NoRif())) {
            mDataRow[GetFN_NoRif()] = NoRif;
         }
         if (ColumnInTable(GetFN_Cargo())) {
            mDataRow[GetFN_Cargo()] = Cargo;
         }
      }

      /// <summary>
      /// With no current row nothing changes. A null cell, or a column missing from the table,
      /// leaves that property with its previous value, so calling ClrRecord first is what gives
      /// clean defaults.
      /// </summary>
      public override void SetValuesWithDataSet() {
         if (mDataRow == null) {
            return;
         }
         if (ColumnInTable(GetFN_ConsecutivoCompania()) && !LibConvert.IsNull(mDataRow[GetFN_ConsecutivoCompania()])) {
            // Integer columns are read through ToString and LibConvert.ToInt; text columns go
            // through the property setters and so get the same length handling as user input.
            ConsecutivoCompania = LibConvert.ToInt(mDataRow[GetFN_ConsecutivoCompania()].ToString());
         }
         if (ColumnInTable(GetFN_ConsecutivoPlanilla()) && !LibConvert.IsNull(mDataRow[GetFN_ConsecutivoPlanilla()])) {
            ConsecutivoPlanilla = LibConvert.ToInt(mDataRow[GetFN_ConsecutivoPlanilla()].ToString());
         }
         if (ColumnInTable(GetFN_ConsecutivoRenglon()) && !LibConvert.IsNull(mDataRow[GetFN_ConsecutivoRenglon()])) {
            ConsecutivoRenglon = LibConvert.ToInt(mDataRow[GetFN_ConsecutivoRenglon()].ToString());
         }
         if (ColumnInTable(GetFN_ApellidosYNombres()) && !LibConvert.IsNull(mDataRow[GetFN_ApellidosYNombres()])) {
            ApellidosYNombres = mDataRow[GetFN_ApellidosYNombres()].ToString();
         }
         if (ColumnInTable(GetFN_NoRif()) && !LibConvert.IsNull(mDataRow[GetFN_NoRif()])) {
            NoRif = mDataRow[GetFN_NoRif()].ToString();
         }
         if (ColumnInTable(GetFN_Cargo()) && !LibConvert.IsNull(mDataRow[GetFN_Cargo()])) {
            Cargo = mDataRow[GetFN_Cargo()].ToString();
         }
      }
      #endregion //Comparar o guardar datos en la tabla

      #region Crear Tablas

      /// <summary>
      /// Builds the CREATE TABLE text: three NOT NULL integer key columns of 10 digits, three
      /// nullable text columns whose lengths match the property setters, and a closing timestamp
      /// column named by GetFN_TimeStamp.
      /// </summary>
      public override string SQLCreateTable() {
         string toReturn = "";
         toReturn = LibDb.Sql.CreateTable(GetTableName()) + " ( ";
         toReturn += GetFN_ConsecutivoCompania() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, ";
         toReturn += GetFN_ConsecutivoPlanilla() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, ";
         toReturn += GetFN_ConsecutivoRenglon() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, ";
         toReturn += GetFN_ApellidosYNombres() + LibDb.Sql.VarCharTypeForDb(35) + ", ";
         toReturn += GetFN_NoRif() + LibDb.Sql.VarCharTypeForDb(10) + ", ";
         toReturn += GetFN_Cargo() + LibDb.Sql.VarCharTypeForDb(19) + ", ";
         toReturn += GetFN_TimeStamp() + LibDb.Sql.TimeStampTypeForDb() + ")";
         return toReturn;
      }
      #endregion //Crear Tablas

      #region Busquedas
      /// <summary>
      /// The where clause uses the current company from clsCompaniaActual and the form from the
      /// ConsecutivoPlanilla property, not a parameter, so the form property must be set before
      /// ExecuteProcessBeforeInsert relies on this search.
      /// </summary>
      public bool SearchByConsecutivoRenglon(int valConsecutivoRenglon, bool valSetValues) {
         string tsql;
         tsql = LibDb.Sql.SqlIntValueWithAnd("", GetFN_ConsecutivoRenglon(), valConsecutivoRenglon);
         tsql = LibDb.Sql.SqlIntValueWithAnd(tsql, GetFN_ConsecutivoCompania(), clsCompaniaActual.ConsecutivoCompania);
         tsql = LibDb.Sql.SqlIntValueWithAnd(tsql, GetFN_ConsecutivoPlanilla(), ConsecutivoPlanilla);
         return SearchBySqlWhereClause(tsql, valSetValues);
      }

      /// <summary>
      /// Links this table's company and form columns to the matching columns of the table named by
      /// clsRar23Nav, so every signature line points to an existing form.
      /// </summary>
      public override void AddForeignKeys() {
         clsRar23Nav mPlanillaRetencion = new clsRar23Nav();
         LibDb.Db.AddForeignKey(mPlanillaRetencion.GetTableName(), GetTableName(), new string[] { mPlanillaRetencion.GetFN_ConsecutivoCompania(), mPlanillaRetencion.GetFN_ConsecutivoPlanilla() }, new string[] { GetFN_ConsecutivoCompania(), GetFN_ConsecutivoPlanilla() }, true);
      }

      /// <summary>
      /// Each SqlIntValueWithAnd call adds one condition to the clause built so far, starting from
      /// an empty string; this search uses the ConsecutivoCompania property, while
      /// SearchByConsecutivoRenglon uses the current company.
      /// </summary>
      private string SQLSearchDetail(int valConsecutivoPlanilla) {
         string toReturn = "";
         toReturn = LibDb.Sql.SqlIntValueWithAnd(toReturn, GetFN_ConsecutivoCompania(), ConsecutivoCompania);
         toReturn = LibDb.Sql.SqlIntValueWithAnd(toReturn, GetFN_ConsecutivoPlanilla(), valConsecutivoPlanilla);
         return toReturn;
      }

      /// <summary>
      /// Fills mDataSet with every line of the given form, reading only the columns from
      /// ListOfFieldsForInput; FillArrayWithDataSet and FillDataSetWithArray then work on that
      /// DataSet.
      /// </summary>
      public bool SearchDetail(eAccionSR valAction, int valConsecutivoPlanilla, bool valSetValues) {
         bool toReturn = false;
         InitAndFillDataSet(valAction, SQLSearchDetail(valConsecutivoPlanilla), ListOfFieldsForInput());
         // Returns true when rows exist; the properties take the first row's values only when
         // valSetValues is set.
         if (mDataSet.Tables[0].Rows.Count != 0) {
            toReturn = true;
            if (valSetValues) {
               SetValuesWithDataSet();
            }
         }
         return toReturn;
      }
      private string ListOfFieldsForInput() {
         string toReturn;
         toReturn = GetFN_ConsecutivoCompania() + ", " + GetFN_ConsecutivoPlanilla() + ", " + GetFN_ConsecutivoRenglon() + ", " + GetFN_ApellidosYNombres() + ", " + GetFN_NoRif() + ", " + GetFN_Cargo();
         return toReturn;
      }
      #endregion //Busquedas

      #region Manejo de datos en la tabla desde/hacia un array
      /// <summary>
      /// The caller's array must already exist with the wanted length: it is rebuilt at that
      /// length, so slots past the number of rows stay cleared records. Rows past the array's end
      /// are read but not copied; for example, 5 rows into an array of 3 fill slots 0 to 2 only.
      /// Afterwards mDataRow and the properties hold the last row.
      /// </summary>
      public void FillArrayWithDataSet(ref recRarFirmaAutorizada[] refArray) {
         recRarFirmaAutorizada.InitializeArray(ref refArray, refArray.GetLength(0));
         for (int i = 0; i < mDataSet.Tables[0].Rows.Count; i++) {
            mDataRow = mDataSet.Tables[0].Rows[i];
            SetValuesWithDataRow(mDataRow);
            if (i < refArray.GetLength(0)) {
               refArray[i].ConsecutivoCompania = ConsecutivoCompania;
               refArray[i].ConsecutivoPlanilla = ConsecutivoPlanilla;
               refArray[i].ConsecutivoRenglon = ConsecutivoRenglon;
               refArray[i].ApellidosYNombres = ApellidosYNombres;
               refArray[i].NoRif = NoRif;
               refArray[i].Cargo = Cargo;
            }
         }
      }

      /// <summary>
      /// Writes the edited array back into mDataSet and renumbers the lines from the array index:
      /// the company comes from the current company, the form from valConsecutivoPlanilla and the
      /// line is i + 1. The array's own key fields are ignored. For example, 3 entries for form 7
      /// map to keys (company, 7, 1), (company, 7, 2) and (company, 7, 3).
      /// </summary>
      public void FillDataSetWithArray(recRarFirmaAutorizada[] valArray, int valConsecutivoPlanilla) {
         bool mIsAddedRow;
         int mConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
         for (int i = 0; i < valArray.GetLength(0); i++) {
            mIsAddedRow = false;
            ConsecutivoCompania = mConsecutivoCompania;
            ConsecutivoPlanilla = valConsecutivoPlanilla;
            ConsecutivoRenglon = i + 1;
            ApellidosYNombres = valArray[i].ApellidosYNombres;
            NoRif = valArray[i].NoRif;
            Cargo = valArray[i].Cargo;
            mDataRow = RowToSetValuesFromArray(ref mIsAddedRow, ConsecutivoCompania, ConsecutivoPlanilla, ConsecutivoRenglon);
            // A key that is not yet in the table gets a new row with all columns set. A row found
            // by key is updated only when a field differs, so unchanged rows do not show up as
            // changes. Rows whose line number is higher than the array length are left as they
            // are.
            if (mIsAddedRow) {
               SetDataSetWithValues(eAccionSR.Insertar);
               mDataSet.Tables[0].Rows.Add(mDataRow);
            } else if (RecordWasModifiedByCurrentUser()) {
               SetDataSetWithValues(eAccionSR.Modificar);
            }
         }
      }

      /// <summary>
      /// Looks up a row by its full key; DataRowCollection.Find needs the table to have a primary
      /// key. A row made with NewRow is not yet in the table, and the caller must add it after
      /// filling it, which is why the flag is returned.
      /// </summary>
      private System.Data.DataRow RowToSetValuesFromArray(ref bool refIsAddedRow, int valConsecutivoCompania, int valConsecutivoPlanilla, int valConsecutivoRenglon) {
         object[] mKeys = { valConsecutivoCompania, valConsecutivoPlanilla, valConsecutivoRenglon };
         refIsAddedRow = false;
         System.Data.DataRow toReturn = mDataSet.Tables[0].Rows.Find(mKeys);
         if (toReturn == null) {
            toReturn = mDataSet.Tables[0].NewRow();
            refIsAddedRow = true;
         }
         return toReturn;
      }

      /// <summary>
      /// FillDataSetWithArray really writes into mDataSet, so this check also leaves the array's
      /// values staged there; the answer then comes from LibDb.Db.DataSetHasChanges.
      /// </summary>
      public bool DetailArrayWasModified(recRarFirmaAutorizada[] valArray, int valConsecutivoPlanilla) {
         FillDataSetWithArray(valArray, valConsecutivoPlanilla);
         bool toReturn = LibDb.Db.DataSetHasChanges(mDataSet);
         return toReturn;
      }
      #endregion Manejo de datos en la tabla desde/hacia un array

      #region Validaciones
      /// <summary>
      /// The &amp;&amp; chain stops at the first failing check, so the message holds only the first
      /// missing key.
      /// </summary>
      public override bool ValidateAll(eAccionSR valAction, out string outErrorMessage) {
         string mErrorMessage = "";
         bool toReturn = true;
         toReturn = IsValidConsecutivoCompania(valAction, ConsecutivoCompania, ref mErrorMessage);
         toReturn = toReturn && IsValidConsecutivoPlanilla(valAction, ConsecutivoPlanilla, ref mErrorMessage);
         toReturn = toReturn && IsValidConsecutivoRenglon(valAction, ConsecutivoRenglon, ref mErrorMessage);
         outErrorMessage = mErrorMessage;
         return toReturn;
      }

      public bool IsValidConsecutivoCompania(eAccionSR valAction, int valConsecutivoCompania, ref string refErrorMessage) {
         bool toReturn = true;
         if (valAction == eAccionSR.Borrar || valAction == eAccionSR.ImposibleBorrar) {
            return true;
         }
         // The company must be nonzero and equal to the current company; for example, a record
         // loaded for company 2 while company 3 is current fails here.
         if (valConsecutivoCompania == 0 || valConsecutivoCompania != clsCompaniaActual.ConsecutivoCompania) {
            refErrorMessage = BuildValidationMessage(refErrorMessage, MsgRequiredField(GetFN_ConsecutivoCompania()));
            toReturn = false;
         }
         return toReturn;
      }

      public bool IsValidConsecutivoPlanilla(eAccionSR valAction, int valConsecutivoPlanilla, ref string refErrorMessage) {
         bool toReturn = true;
         if (valAction == eAccionSR.Borrar || valAction == eAccionSR.ImposibleBorrar) {
            return true;
         }
         if (valConsecutivoPlanilla == 0) {
            refErrorMessage = BuildValidationMessage(refErrorMessage, MsgRequiredField(GetFN_ConsecutivoPlanilla()));
            toReturn = false;
         }
         return toReturn;
      }

      public bool IsValidConsecutivoRenglon(eAccionSR valAction, int valConsecutivoRenglon, ref string refErrorMessage) {
         bool toReturn = true;
         if (valAction == eAccionSR.Borrar || valAction == eAccionSR.ImposibleBorrar) {
            return true;
         }
         if (valConsecutivoRenglon == 0) {
            refErrorMessage = BuildValidationMessage(refErrorMessage, MsgRequiredField(GetFN_ConsecutivoRenglon()));
            toReturn = false;
         }
         return toReturn;
      }
      #endregion //Validaciones

      #region Importar desde un DataRow externo

      /// <summary>
      /// The company read from the external row is always replaced with the current one before the
      /// insert, while form, line and text fields are kept as they were in the row.
      /// </summary>
      public override bool InsertFromExternalDataRow(DataRow valRow, out string outErrorMsg) {
         ClrRecord();
         SetValuesWithDataRow(valRow);
         ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
         return InsertRecord(out outErrorMsg);
      }
      #endregion //Importar desde un DataRow externo

      #endregion
      #endregion //Funciones Heredadas
   }
}
