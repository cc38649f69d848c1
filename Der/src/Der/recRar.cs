/*
 * Keeps the detail lines of a planilla in two forms. recRarAccionistaPrincipal is a plain
 * in-memory record, and clsRarAccionistaPrincipalNav maps the same eight fields onto the
 * IGDer_RarAccionistaPrincipal table through the base navigator's mDataSet and current mDataRow.
 * Rows are keyed by company, planilla and line number. SearchDetail loads one planilla's rows, and
 * FillArrayWithDataSet copies them into a record array. FillDataSetWithArray writes an edited
 * array back, numbering lines from its positions, adding rows that are missing and updating rows
 * that changed. DetailArrayWasModified builds on that to report whether anything changed.
 */
using System.Data;
using LibCyretra.Base;
using LibCyretra.Reportes;
using LibCyretra.Navigator;
using LibCyretra.DB;
using LibCyretra.DefGen;

namespace Der {
    /// <summary>
    /// Plain copy of one detail row, used by the navigator's array methods. Its string setters cut
    /// values to the same widths as the navigator's setters and the table columns.
    /// </summary>
    public class recRarAccionistaPrincipal {
        int mConsecutivoCompania;
        int mConsecutivoPlanilla;
        int mConsecutivoRenglon;
        string mApellidosYNombre;
        string mNoRif;
        decimal mTotalDeAcciones;
        decimal mPorcentaje;
        decimal mCantidadDeAccionesPreferenciales;

        /// <summary>
        /// Calling ClrRecord here means a new record already carries the current company and zero
        /// keys.
        /// </summary>
        public recRarAccionistaPrincipal() {
            ClrRecord();
        }

        /// <summary>
        /// The company is reset to the current company rather than to zero. Keys and amounts go to
        /// zero and the strings go to empty.
        /// </summary>
        public void ClrRecord() {
            ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
            ConsecutivoPlanilla = 0;
            ConsecutivoRenglon = 0;
            ApellidosYNombre = "";
            NoRif = "";
            TotalDeAcciones = 0;
            Porcentaje = 0;
            CantidadDeAccionesPreferenciales = 0;
        }

        public int ConsecutivoCompania {
            set {
                mConsecutivoCompania = value;
            }
            get {
                return mConsecutivoCompania;
            }
        }

        public int ConsecutivoPlanilla {
            set {
                mConsecutivoPlanilla = value;
            }
            get {
                return mConsecutivoPlanilla;
            }
        }

        public int ConsecutivoRenglon {
            set {
                mConsecutivoRenglon = value;
            }
            get {
                return mConsecutivoRenglon;
            }
        }

        public string ApellidosYNombre {
            set {
                // LibString.Mid with start 0 and length 35 matches the VarChar(35) column that
                // SQLCreateTable declares.
                mApellidosYNombre = LibString.Mid(value, 0, 35);
            }
            get {
                return mApellidosYNombre;
            }
        }

        public string NoRif {
            set {
                // Length 10 matches the VarChar(10) NoRif column.
                mNoRif = LibString.Mid(value, 0, 10);
            }
            get {
                return mNoRif;
            }
        }

        public decimal TotalDeAcciones {
            set {
                mTotalDeAcciones = value;
            }
            get {
                return mTotalDeAcciones;
            }
        }

        public decimal Porcentaje {
            set {
                mPorcentaje = value;
            }
            get {
                return mPorcentaje;
            }
        }

        public decimal CantidadDeAccionesPreferenciales {
            set {
                mCantidadDeAccionesPreferenciales = value;
            }
            get {
                return mCantidadDeAccionesPreferenciales;
            }
        }

        /// <summary>
        /// Replaces the caller's array with a new one holding valRowCount fresh records, each
        /// cleared by its constructor. A count of zero gives an empty array.
        /// </summary>
        public static void InitializeArray(ref recRarAccionistaPrincipal[] refArray, int valRowCount) {
            refArray = new recRarAccionistaPrincipal[valRowCount];
            for (int i = 0; i < valRowCount; i++) {
                refArray[i] = new recRarAccionistaPrincipal();
            }
        }
    }

    /// <summary>
    /// Navigator over the detail table. Its properties mirror one row, and mDataRow and mDataSet,
    /// inherited from LibBaseNavigator, hold the row and rows being read or written.
    /// </summary>
    public class clsRarAccionistaPrincipalNav : LibBaseNavigator {
        // Members
        int mConsecutivoCompania;
        int mConsecutivoPlanilla;
        int mConsecutivoRenglon;
        string mApellidosYNombre;
        string mNoRif;
        decimal mTotalDeAcciones;
        decimal mPorcentaje;
        decimal mCantidadDeAccionesPreferenciales;

        // Methods
        public clsRarAccionistaPrincipalNav() {
        }

        public override string MessageName() {
            return "Accionista Principal";
        }

        public override string ClassName() {
            return "clsRarAccionistaPrincipalNav";
        }

        public override string GetTableName() {
            return "IGDer_RarAccionistaPrincipal";
        }

        /// <summary>
        /// Same reset as the record's ClrRecord. InsertFromExternalDataRow relies on it so that
        /// columns absent from an imported row start from these defaults.
        /// </summary>
        public override void ClrRecord() {
            ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
            ConsecutivoPlanilla = 0;
            ConsecutivoRenglon = 0;
            ApellidosYNombre = "";
            NoRif = "";
            TotalDeAcciones = 0;
            Porcentaje = 0;
            CantidadDeAccionesPreferenciales = 0;
        }

        // Properties
        public int ConsecutivoCompania {
            set {
                mConsecutivoCompania = value;
            }
            get {
                return mConsecutivoCompania;
            }
        }

        public int ConsecutivoPlanilla {
            set {
                mConsecutivoPlanilla = value;
            }
            get {
                return mConsecutivoPlanilla;
            }
        }

        public int ConsecutivoRenglon {
            set {
                mConsecutivoRenglon = value;
            }
            get {
                return mConsecutivoRenglon;
            }
        }

        public string ApellidosYNombre {
            set {
                // The same truncation as the record class, so values survive a round trip between
                // array and row without being cut differently.
                mApellidosYNombre = LibString.Mid(value, 0, 35);
            }
            get {
                return mApellidosYNombre;
            }
        }

        public string NoRif {
            set {
                mNoRif = LibString.Mid(value, 0, 10);
            }
            get {
                return mNoRif;
            }
        }

        public decimal TotalDeAcciones {
            set {
                mTotalDeAcciones = value;
            }
            get {
                return mTotalDeAcciones;
            }
        }

        public decimal Porcentaje {
            set {
                mPorcentaje = value;
            }
            get {
                return mPorcentaje;
            }
        }

        public decimal CantidadDeAccionesPreferenciales {
            set {
                mCantidadDeAccionesPreferenciales = value;
            }
            get {
                return mCantidadDeAccionesPreferenciales;
            }
        }

        // Fields
        public string GetFN_ConsecutivoCompania() {
            // Each GetFN_ method returns a column name. That name is used for DataRow indexing,
            // WHERE clauses, the key list and CREATE TABLE, so changing one changes all of those
            // together.
            return "ConsecutivoCompania";
        }

        public string GetFN_ConsecutivoPlanilla() {
            return "ConsecutivoPlanilla";
        }

        public string GetFN_ConsecutivoRenglon() {
            return "ConsecutivoRenglon";
        }

        public string GetFN_ApellidosYNombre() {
            return "ApellidosYNombre";
        }

        public string GetFN_NoRif() {
            return "NoRif";
        }

        public string GetFN_TotalDeAcciones() {
            return "TotalDeAcciones";
        }

        public string GetFN_Porcentaje() {
            return "Porcentaje";
        }

        public string GetFN_CantidadDeAccionesPreferenciales() {
            return "CantidadDeAccionesPreferenciales";
        }

        // Rules
        public override bool CanBeChoosen(eAccionSR valAction, bool valShowMessage) {
            // Every action is allowed, whatever valAction and valShowMessage are.
            return true;
        }

        public override bool CanBeInserted() {
            bool retBoolean = false;
            // Only the company and line keys are checked here. ConsecutivoPlanilla is checked by
            // ValidateAll.
            if (this.ConsecutivoCompania != 0 && this.ConsecutivoRenglon != 0) {
                retBoolean = true;
            }
            return retBoolean;
        }

        public override bool ExecuteProcessBeforeInsert() {
            // Keeps drawing the next consecutive until it finds a line number that is neither zero
            // nor already used in this planilla of the current company, so each planilla numbers
            // its lines on its own.
            while (ConsecutivoRenglon == 0 || SearchByConsecutivoRenglon(mConsecutivoRenglon, false)) {
                // Each drawn value is checked again against this planilla and the current company.
                // A value already taken draws once more, so the loop ends only on a free, nonzero
                // line.
                ConsecutivoRenglon = LibBaseNavigator.GenerateNextIntConsecutive(GetFN_ConsecutivoRenglon(), GetTableName(), "");
            }
            return true;
        }

        public override string PrimaryKeyFields() {
            // The key columns in the order company, planilla, line. RowToSetValuesFromArray passes
            // its Find values in this same order.
            return GetFN_ConsecutivoCompania() +", "+ GetFN_ConsecutivoPlanilla() +", "+ GetFN_ConsecutivoRenglon();
        }

        /// <summary>
        /// Compares the properties with mDataRow one by one and stops at the first difference. A
        /// null column also counts as a difference. The result is false only when all eight fields
        /// match.
        /// </summary>
        public override bool RecordWasModifiedByCurrentUser() {
            bool retBoolean = false;
            if (FieldIsNullOrDifferentTo(GetFN_ConsecutivoCompania(), ConsecutivoCompania)) {
                retBoolean = true;
            } else if (FieldIsNullOrDifferentTo(GetFN_ConsecutivoPlanilla(), ConsecutivoPlanilla)) {
                retBoolean = true;
            } else if (FieldIsNullOrDifferentTo(GetFN_ConsecutivoRenglon(), ConsecutivoRenglon)) {
                retBoolean = true;
            } else if (FieldIsNullOrDifferentTo(GetFN_ApellidosYNombre(), ApellidosYNombre)) {
                retBoolean = true;
            } else if (FieldIsNullOrDifferentTo(GetFN_NoRif(), NoRif)) {
                retBoolean = true;
            } else if (FieldIsNullOrDifferentTo(GetFN_TotalDeAcciones(), TotalDeAcciones)) {
                retBoolean = true;
            } else if (FieldIsNullOrDifferentTo(GetFN_Porcentaje(), Porcentaje)) {
                retBoolean = true;
            } else if (FieldIsNullOrDifferentTo(GetFN_CantidadDeAccionesPreferenciales(), CantidadDeAccionesPreferenciales)) {
                retBoolean = true;
            }
            return retBoolean;
        }

        /// <summary>
        /// Key columns are written only on Insertar, so a Modificar never moves a row to another
        /// key. The other columns are written for any action. Every write is skipped when the table
        /// lacks that column.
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
            if (ColumnInTable(GetFN_ApellidosYNombre())) {
                mDataRow[GetFN_ApellidosYNombre()] = ApellidosYNombre;
            }
            if (ColumnInTable(GetFN_NoRif())) {
                mDataRow[GetFN_NoRif()] = NoRif;
            }
            if (ColumnInTable(GetFN_TotalDeAcciones())) {
                mDataRow[GetFN_TotalDeAcciones()] = TotalDeAcciones;
            }
            if (ColumnInTable(GetFN_Porcentaje())) {
                mDataRow[GetFN_Porcentaje()] = Porcentaje;
            }
            if (ColumnInTable(GetFN_CantidadDeAccionesPreferenciales())) {
                mDataRow[GetFN_CantidadDeAccionesPreferenciales()] = CantidadDeAccionesPreferenciales;
            }
        }

        /// <summary>
        /// Does nothing when there is no current row. Null or missing columns leave the property
        /// unchanged rather than clearing it. Integers are parsed from the value's text, while
        /// decimals are converted directly.
        /// </summary>
        public override void SetValuesWithDataSet() {
            if (mDataRow == null) {
                return;
            }
            if (ColumnInTable(GetFN_ConsecutivoCompania()) && !LibConvert.IsNull(mDataRow[GetFN_ConsecutivoCompania()])) {
                ConsecutivoCompania = LibConvert.ToInt(mDataRow[GetFN_ConsecutivoCompania()].ToString());
            }
            if (ColumnInTable(GetFN_ConsecutivoPlanilla()) && !LibConvert.IsNull(mDataRow[GetFN_ConsecutivoPlanilla()])) {
                ConsecutivoPlanilla = LibConvert.ToInt(mDataRow[GetFN_ConsecutivoPlanilla()].ToString());
            }
            if (ColumnInTable(GetFN_ConsecutivoRenglon()) && !LibConvert.IsNull(mDataRow[GetFN_ConsecutivoRenglon()])) {
                ConsecutivoRenglon = LibConvert.ToInt(mDataRow[GetFN_ConsecutivoRenglon()].ToString());
            }
            if (ColumnInTable(GetFN_ApellidosYNombre()) && !LibConvert.IsNull(mDataRow[GetFN_ApellidosYNombre()])) {
                ApellidosYNombre = mDataRow[GetFN_ApellidosYNombre()].ToString();
            }
            if (ColumnInTable(GetFN_NoRif()) && !LibConvert.IsNull(mDataRow[GetFN_NoRif()])) {
                NoRif = mDataRow[GetFN_NoRif()].ToString();
            }
            if (ColumnInTable(GetFN_TotalDeAcciones()) && !LibConvert.IsNull(mDataRow[GetFN_TotalDeAcciones()])) {
                TotalDeAcciones = LibConvert.ToDec(mDataRow[GetFN_TotalDeAcciones()]);
            }
            if (ColumnInTable(GetFN_Porcentaje()) && !LibConvert.IsNull(mDataRow[GetFN_Porcentaje()])) {
                Porcentaje = LibConvert.ToDec(mDataRow[GetFN_Porcentaje()]);
            }
            if (ColumnInTable(GetFN_CantidadDeAccionesPreferenciales()) && !LibConvert.IsNull(mDataRow[GetFN_CantidadDeAccionesPreferenciales()])) {
                CantidadDeAccionesPreferenciales = LibConvert.ToDec(mDataRow[GetFN_CantidadDeAccionesPreferenciales()]);
            }
        }

        /// <summary>
        /// Builds the CREATE TABLE text with three NOT NULL numeric(10,0) keys, varchar widths 35
        /// and 10 that match the setters' truncation, three decimal(25,4) amounts and a trailing
        /// timestamp column.
        /// </summary>
        public override string SQLCreateTable() {
            string retString = "";
            retString = LibDb.Sql.CreateTable(GetTableName()) + " ( ";
            retString = retString + GetFN_ConsecutivoCompania() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, ";
            retString = retString + GetFN_ConsecutivoPlanilla() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, ";
            retString = retString + GetFN_ConsecutivoRenglon() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, ";
            retString = retString + GetFN_ApellidosYNombre() + LibDb.Sql.VarCharTypeForDb(35) + ", ";
            retString = retString + GetFN_NoRif() + LibDb.Sql.VarCharTypeForDb(10) + ", ";
            retString = retString + GetFN_TotalDeAcciones() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            retString = retString + GetFN_Porcentaje() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            retString = retString + GetFN_CantidadDeAccionesPreferenciales() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            retString = retString + GetFN_TimeStamp() + LibDb.Sql.TimeStampTypeForDb() + ")";
            return retString;
        }

        /// <summary>
        /// The company comes from clsCompaniaActual, but the planilla comes from this instance's
        /// ConsecutivoPlanilla, so that property must be set before the call. With valSetValues
        /// false, only existence is reported and the properties keep their values.
        /// </summary>
        public bool SearchByConsecutivoRenglon(int valConsecutivoRenglon, bool valSetValues) {
            string sqlWhereClause;
            sqlWhereClause = LibDb.Sql.SqlIntValueWithAnd("", GetFN_ConsecutivoRenglon(), valConsecutivoRenglon);
            sqlWhereClause = LibDb.Sql.SqlIntValueWithAnd(sqlWhereClause, GetFN_ConsecutivoCompania(), clsCompaniaActual.ConsecutivoCompania);
            sqlWhereClause = LibDb.Sql.SqlIntValueWithAnd(sqlWhereClause, GetFN_ConsecutivoPlanilla(), ConsecutivoPlanilla);
            return SearchBySqlWhereClause(sqlWhereClause, valSetValues);
        }
        /// <summary>
        /// A new clsRar23Nav instance is created only to read its table and column names. Company
        /// and planilla here are linked to the same pair there.
        /// </summary>
        public override void AddForeignKeys(){
            clsRar23Nav xInsRar23 = new clsRar23Nav();
            LibDb.Db.AddForeignKey(xInsRar23.GetTableName(), GetTableName(), new string[2] { xInsRar23.GetFN_ConsecutivoCompania(), xInsRar23.GetFN_ConsecutivoPlanilla() }, new string[2] { GetFN_ConsecutivoCompania(), GetFN_ConsecutivoPlanilla() }, true);
        }

        /// <summary>
        /// Unlike SearchByConsecutivoRenglon, the company filter uses the ConsecutivoCompania
        /// property, not clsCompaniaActual.
        /// </summary>
        private string SQLSearchDetail(int valConsecutivoPlanilla) {
            string sqlWhereClause = "";
            sqlWhereClause = LibDb.Sql.SqlIntValueWithAnd(sqlWhereClause, GetFN_ConsecutivoCompania(), ConsecutivoCompania);
            sqlWhereClause = LibDb.Sql.SqlIntValueWithAnd(sqlWhereClause, GetFN_ConsecutivoPlanilla(), valConsecutivoPlanilla);
            return sqlWhereClause;
        }

        /// <summary>
        /// Loads every row of one planilla into mDataSet, using only the columns from
        /// ListOfFieldsForInput. FillArrayWithDataSet and FillDataSetWithArray later work on that
        /// loaded set.
        /// </summary>
        public bool SearchDetail(eAccionSR valAction, int valConsecutivoPlanilla, bool valSetValues) {
            bool r = false;
            string fieldsForInput = "";

            fieldsForInput = ListOfFieldsForInput();
            InitAndFillDataSet(valAction, SQLSearchDetail(valConsecutivoPlanilla), fieldsForInput);
            // Returns true when rows exist; the properties take the first row's values only when
            // valSetValues is set.
            if (mDataSet.Tables[0].Rows.Count != 0) {
                r = true;
                if (valSetValues) {
                    SetValuesWithDataSet();
                }
            }
            return r;
        }

        /// <summary>
        /// Lists the eight data columns and leaves out the timestamp.
        /// </summary>
        private string ListOfFieldsForInput() {
            string retString;
            retString = GetFN_ConsecutivoCompania() + ", " + GetFN_ConsecutivoPlanilla() + ", " + GetFN_ConsecutivoRenglon() + ", " +
                        GetFN_ApellidosYNombre() + ", " + GetFN_NoRif() + ", " + GetFN_TotalDeAcciones() + ", " +
                        GetFN_Porcentaje() + ", " + GetFN_CantidadDeAccionesPreferenciales();
            return retString;
        }

        /// <summary>
        /// The array keeps the caller's length but is rebuilt with fresh records. Rows beyond that
        /// length are still read but not copied, and slots beyond the row count stay cleared. For
        /// example, length 5 with 3 rows gives 3 filled records and 2 cleared ones.
        /// </summary>
        public void FillArrayWithDataSet(ref recRarAccionistaPrincipal[] refArray) {
            recRarAccionistaPrincipal.InitializeArray(ref refArray, refArray.GetLength(0));
            for (int i = 0; i < mDataSet.Tables[0].Rows.Count; i++) {
                mDataRow = mDataSet.Tables[0].Rows[i];
                // This moves mDataRow and the properties to each row in turn, so after the loop
                // they hold the last row read.
                SetValuesWithDataRow(mDataRow);
                if (i < refArray.GetLength(0)) {
                    refArray[i].ConsecutivoCompania = this.ConsecutivoCompania;
                    refArray[i].ConsecutivoPlanilla = this.ConsecutivoPlanilla;
                    refArray[i].ConsecutivoRenglon = this.ConsecutivoRenglon;
                    refArray[i].ApellidosYNombre = this.ApellidosYNombre;
                    refArray[i].NoRif = this.NoRif;
                    refArray[i].TotalDeAcciones = this.TotalDeAcciones;
                    refArray[i].Porcentaje = this.Porcentaje;
                    refArray[i].CantidadDeAccionesPreferenciales = this.CantidadDeAccionesPreferenciales;
                }
            }
        }

        public void FillDataSetWithArray(recRarAccionistaPrincipal[] valArray, int valConsecutivoPlanilla) {
            bool insertRow;
            ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
            for (int i = 0; i < valArray.GetLength(0); i++) {
                insertRow = false;
                ConsecutivoPlanilla = valConsecutivoPlanilla;
                ConsecutivoRenglon = i + 1;
                ApellidosYNombre = valArray[i].ApellidosYNombre;
                NoRif = valArray[i].NoRif;
                TotalDeAcciones = valArray[i].TotalDeAcciones;
                Porcentaje = valArray[i].Porcentaje;
                CantidadDeAccionesPreferenciales = valArray[i].CantidadDeAccionesPreferenciales;
                // mDataRow becomes the found row or the new one, so the comparison and the writes
                // below act on it.
                mDataRow = RowToSetValuesFromArray(ref insertRow, ConsecutivoCompania, ConsecutivoPlanilla, ConsecutivoRenglon);
                if (insertRow) {
                    SetDataSetWithValues(eAccionSR.Insertar);
                    // A row from NewRow stays detached until added here, after its values are set.
                    mDataSet.Tables[0].Rows.Add(mDataRow);
                } else if (RecordWasModifiedByCurrentUser()) {
                    SetDataSetWithValues(eAccionSR.Modificar);
                }
            }
        }

        /// <summary>
        /// Rows.Find looks up the three key values in the order company, planilla, line, and needs
        /// a primary key on the loaded table. When nothing matches, a new detached row is returned
        /// with refIsAddedRow set, and the caller must add it.
        /// </summary>
        System.Data.DataRow RowToSetValuesFromArray(ref bool refIsAddedRow, int valConsecutivoCompania, int valConsecutivoPlanilla, int valConsecutivoRenglon) {
            object[] keyValues = { valConsecutivoCompania, valConsecutivoPlanilla, valConsecutivoRenglon };
            refIsAddedRow = false;
            System.Data.DataRow xRow = mDataSet.Tables[0].Rows.Find(keyValues);
            if (xRow == null) {
                xRow = mDataSet.Tables[0].NewRow();
                refIsAddedRow = true;
            }
            return xRow;
        }

        public bool DetailArrayWasModified(recRarAccionistaPrincipal[] valArray, int valConsecutivoPlanilla) {
            bool r;
            // Filling the set is a side effect: mDataSet holds the array's values after this call,
            // whatever the answer.
            FillDataSetWithArray(valArray, valConsecutivoPlanilla);
            r = LibDb.Db.DataSetHasChanges(mDataSet);
            return r;
        }

        public override bool ValidateAll(eAccionSR valAction, out string outErrorMessage) {
            string msg = "";
            bool result = true;
            // The && operators short-circuit, so once one check fails the later ones are skipped
            // and the message names only the first missing field.
            result = IsValidConsecutivoCompania(valAction, ConsecutivoCompania, ref msg);
            result = result && IsValidConsecutivoPlanilla(valAction, ConsecutivoPlanilla, ref msg);
            result = result && IsValidConsecutivoRenglon(valAction, ConsecutivoRenglon, ref msg);

            outErrorMessage = msg;
            return result;
        }

        public bool IsValidConsecutivoCompania(eAccionSR valAction, int valConsecutivoCompania, ref string refErrorMessage) {
            // Eliminar and Cancelar skip the check, so deleting or cancelling works with any key
            // values.
            if (valAction == eAccionSR.Eliminar || valAction == eAccionSR.Cancelar) {
                return true;
            }

            bool result = true;
            // The company must be nonzero and equal to the current company. For example, a record
            // of company 3 fails while company 5 is current.
            if (valConsecutivoCompania == 0 || valConsecutivoCompania != clsCompaniaActual.ConsecutivoCompania) {
                refErrorMessage = BuildValidationMessage(refErrorMessage, MsgRequiredField(GetFN_ConsecutivoCompania()));
                result = false;
            }
            return result;
        }

        public bool IsValidConsecutivoPlanilla(eAccionSR valAction, int valConsecutivoPlanilla, ref string refErrorMessage) {
            if (valAction == eAccionSR.Eliminar || valAction == eAccionSR.Cancelar) {
                return true;
            }

            bool result = true;
            // Zero means no planilla was assigned. Any nonzero value passes, because existence in
            // the parent table isn't checked here.
            if (valConsecutivoPlanilla == 0) {
                refErrorMessage = BuildValidationMessage(refErrorMessage, MsgRequiredField(GetFN_ConsecutivoPlanilla()));
                result = false;
            }
            return result;
        }

        public bool IsValidConsecutivoRenglon(eAccionSR valAction, int valConsecutivoRenglon, ref string refErrorMessage) {
            if (valAction == eAccionSR.Eliminar || valAction == eAccionSR.Cancelar) {
                return true;
            }

            bool result = true;
            if (valConsecutivoRenglon == 0) {
                refErrorMessage = BuildValidationMessage(refErrorMessage, MsgRequiredField(GetFN_ConsecutivoRenglon()));
                result = false;
            }
            return result;
        }
        public override bool InsertFromExternalDataRow(DataRow valRow, out string outErrorMsg)
        {
   	        // Clearing first keeps values from the previous record out of any column valRow lacks,
   	        // because SetValuesWithDataRow is used to copy the external row.
   	        ClrRecord();
            SetValuesWithDataRow(valRow);
            // Whatever company the external row carries is replaced by the current company
            // before inserting.
            ConsecutivoCompania=clsCompaniaActual.ConsecutivoCompania;
            return InsertRecord(out outErrorMsg);
        }

    }
}
