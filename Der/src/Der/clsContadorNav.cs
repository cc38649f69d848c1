/*
 * Keeps one accountant record of the IGDer_Contador table, keyed by an integer Consecutivo and
 * checked for a unique Cedula, on top of the LibBaseNavigator framework. The framework moves data
 * between the properties and a row with SetValuesWithDataSet and SetDataSetWithValues, which rely
 * on ClrRecord having reset the fields first. Before a delete, CanBeChoosen looks for the
 * accountant's Nombre in six related navigators. Before an insert, ValidateAll and
 * ExecuteProcessBeforeInsert check the data and assign a free Consecutivo. The same class also
 * defines the search form, the list columns, the grid layout and the CREATE TABLE statement.
 */
using System;
using System.Data;
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;

namespace Der {
    public class clsContadorNav : LibBaseNavigator {
        private int mConsecutivo;
        private string mCedula;
        private string mNombre;
        private string mNumeroCPC;

        public clsContadorNav() : base() {
        }
        public override string MessageName() {
            return ("Contador");
        }
        public override string ClassName() {
            return ("clsContadorNav");
        }
        public override string GetTableName() {
            return ("IGDer_Contador");
        }
        /// <summary>
        /// Resets the record for a new entry: keys and text go back to zero and empty strings, and
        /// the audit fields take the current user name and today's date.
        /// </summary>
        public override void ClrRecord() {
            Consecutivo = 0;
            Cedula = "";
            Nombre = "";
            NumeroCPC = "";
            NombreOperador = LibCurrentUser.UserName;
            FechaUltimaModificacion = LibDate.Today();
        }
        #region Propiedades
        /// <summary>
        /// Primary key, as returned by PrimaryKeyFields; on a new record it stays 0 until
        /// ExecuteProcessBeforeInsert assigns it.
        /// </summary>
        public int Consecutivo {
            get { return mConsecutivo; }
            set { mConsecutivo = value; }
        }
        public string Cedula {
            get { return mCedula; }
            // Every assignment, including loads from a row or an import line, passes through
            // LibString.Mid with length 10, which matches the VarChar(10) column.
            set { mCedula = LibString.Mid(value, 0, 10); }
        }
        public string Nombre {
            get { return mNombre; }
            // Goes through LibString.Mid with length 20, the size of the Nombre column and of the
            // search box.
            set { mNombre = LibString.Mid(value, 0, 20); }
        }
        public string NumeroCPC {
            get { return mNumeroCPC; }
            set { mNumeroCPC = LibString.Mid(value, 0, 10); }
        }
        #endregion Propiedades

        #region Metodos
        #region Propiedades de Nombres de Campos de la tabla
        #region Public
        public string GetFN_Consecutivo() {
            return ("Consecutivo");
        }
        public string GetFN_Cedula() {
            return ("Cedula");
        }
        public string GetFN_Nombre() {
            return ("Nombre");
        }
        public string GetFN_NumeroCPC() {
            return ("NumeroCPC");
        }
        #endregion
        #endregion

        /// <summary>
        /// Only Delete is restricted; all other actions are allowed. Related tables are linked by
        /// the accountant's Nombre, not by Consecutivo. Each Has... helper sets replayerRecordName
        /// before it searches, and the &amp;&amp; chain stops at the first match, so the message
        /// names the first table that refers to the record. For example, if only DPJ26 matches, the
        /// ActivoEmpresarial check sets its name and returns false, then DPJ26 overwrites the name
        /// and returns true, and the message shows DPJ26's name.
        /// </summary>
        public override bool CanBeChoosen(eAccionSR valAction, bool valShowMessage) {
            bool returnValue = false;
            string replayerRecordName = "";

            if (valAction == eAccionSR.Delete) {
                if (!HasActivoEmpresarialWithContador(this.Nombre,ref replayerRecordName) &&
                    !HasDPJ26WithContador(this.Nombre, ref replayerRecordName) &&
                    !HasEpj28WithContador(this.Nombre, ref replayerRecordName) &&
                    !HasRar23WithContador(this.Nombre, ref replayerRecordName) && 
                    !HasDPN25WithContador(this.Nombre, ref replayerRecordName) &&
                    !HasEPN29WithContador(this.Nombre, ref replayerRecordName)) {
                    returnValue = true;
                }
                if (!returnValue) {
                    if (valShowMessage) {
                        LibMsg.ForeignKeyCanNotBeDeleted(this.MessageName(), replayerRecordName, eGender.FemaleGender);
                    }
                }
            } else {
                returnValue = true;
            }
            return returnValue;
        }

        /// <summary>
        /// Sets the caller's name to this navigator's MessageName whether or not a match is found,
        /// and returns true when an activo empresarial row has NombreContador equal to valNombre.
        /// The five helpers below follow the same pattern with their own navigators.
        /// </summary>
        private bool HasActivoEmpresarialWithContador(string valNombre, ref string refReplayerRecordName) {
            clsActivoEmpresarialNav insActivoEmpresarial = new clsActivoEmpresarialNav();
            refReplayerRecordName = insActivoEmpresarial.MessageName();
            bool found = insActivoEmpresarial.SearchByFieldString(insActivoEmpresarial.GetFN_NombreContador(), valNombre, false);
            insActivoEmpresarial = null;
            return found;
        }
        private bool HasDPJ26WithContador(string valNombre, ref string refReplayerRecordName) {
            clsDPJ26Nav insDPJ26 = new clsDPJ26Nav();
            refReplayerRecordName = insDPJ26.MessageName();
            bool found = insDPJ26.SearchByFieldString(insDPJ26.GetFN_NombreContador(), valNombre, false);
            insDPJ26 = null;
            return found;
        }
        private bool HasEpj28WithContador(string valNombre, ref string refReplayerRecordName) {
            clsEpj28Nav insEpj28 = new clsEpj28Nav();
            refReplayerRecordName = insEpj28.MessageName();
            bool found = insEpj28.SearchByFieldString(insEpj28.GetFN_NombreContador(), valNombre, false);
            insEpj28 = null;
            return found;
        }
        private bool HasRar23WithContador(string valNombre, ref string refReplayerRecordName) {
            clsRar23Nav insRar23 = new clsRar23Nav();
            refReplayerRecordName = insRar23.MessageName();
            bool found = insRar23.SearchByFieldString(insRar23.GetFN_NombreContador(), valNombre, false);
            insRar23 = null;
            return found;
        }
        private bool HasDPN25WithContador(string valNombre, ref string refReplayerRecordName) {
            clsDPN25Nav insDPN25 = new clsDPN25Nav();
            refReplayerRecordName = insDPN25.MessageName();
            bool found = insDPN25.SearchByFieldString(insDPN25.GetFN_NombreContador(), valNombre, false);
            insDPN25 = null;
            return found;
        }
        private bool HasEPN29WithContador(string valNombre, ref string refReplayerRecordName) {
            clsEpn29Nav insEpn29 = new clsEpn29Nav();
            refReplayerRecordName = insEpn29.MessageName();
            bool found = insEpn29.SearchByFieldString(insEpn29.GetFN_NombreContador(), valNombre, false);
            insEpn29 = null;
            return found;
        }
        /// <summary>
        /// Checks only that Nombre and Cedula are not exactly empty; whitespace-only values pass
        /// here and are caught by the trimmed checks in ValidateAll.
        /// </summary>
        public override bool CanBeInserted() {
            bool returnValue = false;
            if (Nombre != "" && Cedula != "") {
                returnValue = true;
            }
            return returnValue;
        }
        /// <summary>
        /// Builds the search form: labels on the left at x=10 and text boxes at x=120, one row for
        /// Cédula at y=10 and one for Nombre at y=35. The lengths 10 and 20 match the property
        /// limits.
        /// </summary>
        public override void GL_CreateControls(LibFrmSearch refForm) {
            LibSearch.AddControlLabel(refForm, "Cédula", true, 10, 10);
            LibSearch.AddControlString(refForm, GetFN_Cedula(), 10, 120, 10, 80, 20);
            LibSearch.AddControlLabel(refForm, "Nombre", true, 10, 35);
            LibSearch.AddControlString(refForm, GetFN_Nombre(), 20, 120, 35, 150, 20);
        }
        /// <summary>
        /// Loads the selected row with a fresh navigator, using the list's SQL and row position.
        /// The input form opens as an MDI child only when that row is found and the form accepts
        /// the action and values.
        /// </summary>
        public override void GL_DoActionOnSelectedRecord(LibFrmSearch refForm, eAccionSR valAction, string valSqlSearchForInput, int valCurrentRowPosition) {
            frmContadorInput insInput = new frmContadorInput();
            clsContadorNav insContadorNav = new clsContadorNav();
            if (insContadorNav.SearchBetweenRecordsForListEdit(valSqlSearchForInput, valCurrentRowPosition)) {
                insInput.MdiParent = LibDefGen.MainForm;
                if (insInput.InitLookAndFeelAndSetValues(valAction, insContadorNav, refForm)) {
                    insInput.Show();
                }
            }
        }     
        /// <summary>
        /// Columns are qualified with the table name, e.g. "IGDer_Contador.Cedula". Consecutivo is
        /// fetched with the list but is not given a grid format below.
        /// </summary>
        public override string GL_FieldsForList() {
            string allFields = GetTableName() + "." + GetFN_Cedula() + ", "
                               + GetTableName() + "." + GetFN_Nombre() + ", "
                               + GetTableName() + "." + GetFN_NumeroCPC()+ ", "
                               + GetTableName() + "." + GetFN_Consecutivo();
            return allFields;
        }
        public override void GL_GridFieldsFormat(ref LibCollFieldFormatForGrid refFieldFormat) {
            refFieldFormat.Add(GetFN_Cedula(), "Cédula", 10);
            refFieldFormat.Add(GetFN_Nombre(), "Nombre", 20);
            refFieldFormat.Add(GetFN_NumeroCPC(), "Número C.P.C.", 10);
        }
        public override string PrimaryKeyFields() {
            return GetFN_Consecutivo();
        }
        /// <summary>
        /// Returns true at the first of Consecutivo, Cedula, Nombre or NumeroCPC whose stored value
        /// is null or differs from the property. The operator and date fields are not compared.
        /// </summary>
        public override bool RecordWasModifiedByCurrentUser() {
            bool returnValue = false;
            if (FieldIsNullOrDifferentTo(GetFN_Consecutivo(), Consecutivo)) {
                returnValue = true;
            } else if (FieldIsNullOrDifferentTo(GetFN_Cedula(), Cedula)) {
                returnValue = true;
            } else if (FieldIsNullOrDifferentTo(GetFN_Nombre(), Nombre)) {
                returnValue = true;
            } else if (FieldIsNullOrDifferentTo(GetFN_NumeroCPC(),NumeroCPC)) {
                returnValue = true;
            }
            return returnValue;
        }
        /// <summary>
        /// Consecutivo is written only on Insert, so an update never changes the key of an existing
        /// row. Each column is written only if it exists in the loaded table.
        /// </summary>
        public override void SetDataSetWithValues(eAccionSR valAction) {
            if (valAction == eAccionSR.Insert && ColumnInTable(GetFN_Consecutivo())) {
                mDataRow[GetFN_Consecutivo()]    = Consecutivo;
            }
            if (ColumnInTable(GetFN_Cedula())) {
                mDataRow[GetFN_Cedula()]         = Cedula;
            }
            if (ColumnInTable(GetFN_Nombre())) {
                mDataRow[GetFN_Nombre()] = Nombre;
            }
            if (ColumnInTable(GetFN_NumeroCPC())) {
                mDataRow[GetFN_NumeroCPC()] = NumeroCPC;
            }
            if (ColumnInTable(GetFN_NombreOperador())) {
                mDataRow[GetFN_NombreOperador()] = NombreOperador;
            }
            if (ColumnInTable(GetFN_FechaUltimaModificacion())) {
                mDataRow[GetFN_FechaUltimaModificacion()] = FechaUltimaModificacion;
            }
        }
        /// <summary>
        /// A null row leaves the properties as they are. A null or missing column also skips its
        /// property, which keeps whatever ClrRecord or an earlier load left there. Text values pass
        /// through the truncating setters.
        /// </summary>
        public override void SetValuesWithDataSet() {
            if (mDataRow == null) {
                return;
            }
            if (ColumnInTable(GetFN_Consecutivo()) && !LibConvert.IsNull(mDataRow[GetFN_Consecutivo()])) {
                Consecutivo = LibConvert.ToInt(mDataRow[GetFN_Consecutivo()].ToString());
            }
            if (ColumnInTable(GetFN_Cedula()) && !LibConvert.IsNull(mDataRow[GetFN_Cedula()])) {
                Cedula = mDataRow[GetFN_Cedula()].ToString();
            }
            if (ColumnInTable(GetFN_Nombre()) && !LibConvert.IsNull(mDataRow[GetFN_Nombre()])) {
                Nombre = mDataRow[GetFN_Nombre()].ToString();
            }
            if (ColumnInTable(GetFN_NumeroCPC()) && !LibConvert.IsNull(mDataRow[GetFN_NumeroCPC()])) {
                NumeroCPC = mDataRow[GetFN_NumeroCPC()].ToString();
            }
            if (ColumnInTable(GetFN_NombreOperador()) && !LibConvert.IsNull(mDataRow[GetFN_NombreOperador()])) {
                NombreOperador = mDataRow[GetFN_NombreOperador()].ToString();
            }
            if (ColumnInTable(GetFN_FechaUltimaModificacion()) && !LibConvert.IsNull(mDataRow[GetFN_FechaUltimaModificacion()])) {
                // The date is turned into text and parsed back with Convert.ToDateTime, which
                // reads the text in the current culture.
                FechaUltimaModificacion = Convert.ToDateTime(mDataRow[GetFN_FechaUltimaModificacion()].ToString());
            }
        }
        public override string SQLCreateTable(){
            string createString = "";
            string createForTable = "";
            createString = LibDb.Sql.CreateTable(GetTableName()) + " ( ";
            // The constraint name is built from the table name, e.g. "nnIGDer_ContadorConsecutiv".
            // Only Consecutivo and Cedula are NOT NULL; the remaining columns accept nulls.
            createString += GetFN_Consecutivo() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, ";
            createString += GetFN_Cedula() + LibDb.Sql.VarCharTypeForDb(10) + " CONSTRAINT nn" + GetTableName() + "Cedula NOT NULL, ";
            createString += GetFN_Nombre() + LibDb.Sql.VarCharTypeForDb(20) + ", ";
            createString += GetFN_NumeroCPC() + LibDb.Sql.VarCharTypeForDb(10) + ", ";
            createString += GetFN_NombreOperador() + LibDb.Sql.VarCharTypeForDb(10) + ", ";
            createString += GetFN_FechaUltimaModificacion() + LibDb.Sql.DateTypeForDb() + ", ";
            createString += GetFN_TimeStamp() + LibDb.Sql.TimeStampTypeForDb() + ")";
            createForTable = createString;
            return createForTable;
        }
        public bool SearchByConsecutivo(int valConsecutivo, bool valSetValues) {
            // The first argument is empty, so the result is a single condition on Consecutivo with
            // no preceding clause.
            string sqlWhere = LibDb.Sql.SqlIntValueWithAnd("", GetFN_Consecutivo(), valConsecutivo);
            return SearchBySqlWhereClause(sqlWhere , valSetValues);
        }

        public void RealizaLosCalculos() {
        }

        #region Validaciones generales
        /// <summary>
        /// The checks are joined with &amp;&amp;, so after the first failure the later validators
        /// do not run. The message therefore holds only the first error; for example, an empty
        /// Cedula means Nombre is never checked.
        /// </summary>
        public override bool ValidateAll(eAccionSR valAction, out string outErrorMessage) {
            string errorMessage = "";
            bool isValidAll = true;
            isValidAll = IsValidConsecutivo(valAction, Consecutivo, ref errorMessage);
            isValidAll = isValidAll && IsValidCedula(valAction, Cedula, ref errorMessage);
            isValidAll = isValidAll && IsValidNombre(valAction, Nombre, ref errorMessage);
            outErrorMessage = errorMessage;
            return isValidAll;
        }
        public bool IsValidConsecutivo(eAccionSR valAction, int valConsecutivo, ref string refErrorMessage) {
            bool valid = true;
            if (valAction == eAccionSR.Duplicate || valAction == eAccionSR.Delete) {
                return true;
            }
            // On insert the number is still 0: ExecuteProcessBeforeInsert assigns it.
            if (valConsecutivo == 0 && valAction != eAccionSR.Insert) {
                refErrorMessage = BuildValidationMessage(refErrorMessage, MsgRequiredField(GetFN_Consecutivo()));
                valid = false;
            }
            return valid;
        }
        /// <summary>
        /// Skipped for Duplicate and Delete. The Cedula is trimmed and must not be empty.
        /// Uniqueness is searched only on Insert or when the trimmed value differs from the value
        /// the record was loaded with, so saving an unchanged record does not find itself as a
        /// duplicate.
        /// </summary>
        public bool IsValidCedula(eAccionSR valAction, string valCedula, ref string refErrorMessage) {
            bool valid = true;
            if (valAction == eAccionSR.Duplicate || valAction == eAccionSR.Delete) {
                return true;
            }
            valCedula = LibString.Trim(valCedula);
            if (LibString.Len(valCedula) == 0) {
                refErrorMessage = BuildValidationMessage(refErrorMessage, MsgRequiredField(GetFN_Cedula()));
                valid = false;
            } else if (valAction == eAccionSR.Insert || (!OriginalValueIsEqualTo(GetFN_Cedula(), valCedula))) {
                if (SearchByFieldString(GetFN_Cedula(), valCedula, false)) {
                    refErrorMessage = BuildValidationMessage(refErrorMessage, MsgFieldValueAlreadyExist(GetFN_Cedula()));
                    valid = false;
                }
            }
            return valid;
        }
        public override bool InsertFromExternalDataRow(DataRow valRow, out string outErrorMsg) {
            // Clearing first gives fields missing from the external row their defaults, including
            // the current operator and today's date.
            ClrRecord();
            SetValuesWithDataRow(valRow);
            outErrorMsg = "";
            return InsertRecord(out outErrorMsg);
        }
        /// <summary>
        /// Requires only a non-blank Nombre after trimming; unlike Cedula, duplicates are not
        /// checked.
        /// </summary>
        public bool IsValidNombre(eAccionSR valAction, string valNombre, ref string refErrorMessage) {
            bool valid = true;
            if(valAction == eAccionSR.Duplicate || valAction == eAccionSR.Delete) {
                return true;
            }
            valNombre = LibString.Trim(valNombre);
            if(LibString.Len(valNombre) == 0) {
                refErrorMessage = BuildValidationMessage(refErrorMessage, MsgRequiredField(GetFN_Nombre()));
                valid = false;
            } 
            return valid;
        }
        #endregion Validaciones generales

        /// <summary>
        /// Repeats until Consecutivo is non-zero and no row uses it. For example, a new record with
        /// 0 is given the next generated number; if a row already holds that number, another is
        /// generated. Once a free value is found, the insert goes ahead.
        /// </summary>
        public override bool ExecuteProcessBeforeInsert() {
            while (Consecutivo == 0 || SearchByConsecutivo(mConsecutivo, false)) {
                Consecutivo = GenerateNextIntConsecutive(GetFN_Consecutivo(), this.GetTableName(), "");
            }
            return true;
        }

        #endregion
    }
}
