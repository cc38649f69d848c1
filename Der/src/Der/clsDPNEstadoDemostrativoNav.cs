using System;
using System.Data;
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra;
using LibCyretra.Navigator;

namespace Der
{
    /* Clase mecanica para la captura de datos del estado demostrativo de la planilla provisional de renta
     * */
    //----------------------------------------------------------------------------
    public class recDPNEstadoDemostrativo
    //----------------------------------------------------------------------------
    {
        //------------------------------------------------------
        public recDPNEstadoDemostrativo()
        {
            ClrRecord();
        }
        //------------------------------------------------------
        public void ClrRecord()
        {
            // A new record always belongs to the current company; the other keys start at zero,
            // which the validators reject for inserts.
            ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
            ConsecutivoPlanilla = 0;
            ConsecutivoRenglon = 0;
            NumeroDeFila = 0;
            DatosContables =0;
        }
        //------------------------------------------------------
        private int mConsecutivoCompania;
        /// <summary>
        /// Plain in-memory row used by the detail grid; it mirrors the navigator fields and is
        /// copied to and from the data set by the navigator.
        /// </summary>
        public int ConsecutivoCompania
        {
            set
            {
                mConsecutivoCompania = value;
            }
            get
            {
                return mConsecutivoCompania;
            }
        }
        //------------------------------------------------------
        private int mConsecutivoPlanilla;
        public int ConsecutivoPlanilla
        {
            set
            {
                mConsecutivoPlanilla = value;
            }
            get
            {
                return mConsecutivoPlanilla;
            }
        }
        //------------------------------------------------------
        private int mConsecutivoRenglon;
        public int ConsecutivoRenglon
        {
            set
            {
                mConsecutivoRenglon = value;
            }
            get
            {
                return mConsecutivoRenglon;
            }
        }
        //------------------------------------------------------
        private int mNumeroDeFila;
        public int NumeroDeFila
        {
            set
            {
                mNumeroDeFila = value;
            }
            get
            {
                return mNumeroDeFila;
            }
        }
        //------------------------------------------------------
        private decimal mDatosContables;
        public decimal DatosContables
        {
            set
            {
                mDatosContables = value;
            }
            get
            {
                return mDatosContables;
            }
        }

        //------------------------------------------------------
        public static void InitializeArray(ref recDPNEstadoDemostrativo[] refArray, int valRowCount)
        //------------------------------------------------------
        {
            // Replaces the array with valRowCount new records, each cleared to the current
            // company; any existing contents are discarded.
            refArray = new recDPNEstadoDemostrativo[valRowCount];
            for (int i = 0; i < valRowCount; i++)
                refArray[i] = new recDPNEstadoDemostrativo();
        }
        //------------------------------------------------------
    }
    //----------------------------------------------------------------------------
    public class clsDPNEstadoDemostrativoNav : LibCyretra.Navigator.LibBaseNavigator
    //----------------------------------------------------------------------------
    {
        //------------------------------------------------------
        public clsDPNEstadoDemostrativoNav()
        {
        }
        //------------------------------------------------------
        public override string MessageName()
        {
            return "Edo. Demostrativo Fte. Territorial";
        }
        //------------------------------------------------------
        public override string ClassName()
        {
            return "clsDPNEstadoDemostrativoNav";
        }
        //------------------------------------------------------
        public override string GetTableName()
        {
            return "IGDer_DPNEstadoDemostrativo";
        }
        //------------------------------------------------------
        public override void ClrRecord()
        {
            ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
            ConsecutivoPlanilla = 0;
            ConsecutivoRenglon = 0;
            NumeroDeFila = 0;
            DatosContables = 0;
        }
        //------------------------------------------------------
        private int mConsecutivoCompania;
        public int ConsecutivoCompania
        {
            set
            {
                mConsecutivoCompania = value;
            }
            get
            {
                return mConsecutivoCompania;
            }
        }
        //------------------------------------------------------
        private int mConsecutivoPlanilla;
        public int ConsecutivoPlanilla
        {
            set
            {
                mConsecutivoPlanilla = value;
            }
            get
            {
                return mConsecutivoPlanilla;
            }
        }
        //------------------------------------------------------
        private int mConsecutivoRenglon;
        public int ConsecutivoRenglon
        {
            set
            {
                mConsecutivoRenglon = value;
            }
            get
            {
                return mConsecutivoRenglon;
            }
        }
        //------------------------------------------------------
        private int mNumeroDeFila;
        public int NumeroDeFila
        {
            set
            {
                mNumeroDeFila = value;
            }
            get
            {
                return mNumeroDeFila;
            }
        }
        //------------------------------------------------------
        private decimal mDatosContables;
        public decimal DatosContables
        {
            set
            {
                mDatosContables = value;
            }
            get
            {
                return mDatosContables;
            }
        }

        //------------------------------------------------------
        public string GetFN_ConsecutivoCompania()
        //------------------------------------------------------
        {
            return "ConsecutivoCompania";
        }
        //------------------------------------------------------
        public string GetFN_ConsecutivoPlanilla()
        //------------------------------------------------------
        {
            return "ConsecutivoPlanilla";
        }
        //------------------------------------------------------
        public string GetFN_ConsecutivoRenglon()
        //------------------------------------------------------
        {
            return "ConsecutivoRenglon";
        }
        //------------------------------------------------------
        public string GetFN_NumeroDeFila()
        //------------------------------------------------------
        {
            return "NumeroDeFila";
        }
        //------------------------------------------------------
        public string GetFN_DatosContables()
        //------------------------------------------------------
        {
            return "DatosContables";
        }
        //------------------------------------------------------ 
        public override bool CanBeChoosen(eAccionSR valAction, bool valShowMessage)
        //------------------------------------------------------
        {
            return true;
        }
        //------------------------------------------------------
        public override bool CanBeInserted()
        //------------------------------------------------------
        {
            bool mCanBeInserted = false;
            // ConsecutivoPlanilla is not checked here; ValidateAll rejects zero for it.
            if (ConsecutivoCompania != 0 && ConsecutivoRenglon !=0)
                mCanBeInserted = true;
            return mCanBeInserted;
        }
        //------------------------------------------------------
        public override bool ExecuteProcessBeforeInsert()
        //------------------------------------------------------
        {
            // Keeps drawing the next consecutive until it is nonzero and unused in this planilla
            // of the current company.
            while (ConsecutivoRenglon == 0 || SearchByConsecutivoRenglon(mConsecutivoRenglon, false))
            {
                ConsecutivoRenglon = LibBaseNavigator.GenerateNextIntConsecutive(GetFN_ConsecutivoRenglon(), GetTableName(), "");
            }
            return true;
        }
        //------------------------------------------------------
        public override string PrimaryKeyFields()
        //------------------------------------------------------
        {
            // The key is company, form and row; RowToSetValuesFromArray relies on this same order
            // for Rows.Find.
            return GetFN_ConsecutivoCompania() + ", "
                  + GetFN_ConsecutivoPlanilla() + ", "
                  + GetFN_ConsecutivoRenglon();
        }
        //------------------------------------------------------
        public override bool RecordWasModifiedByCurrentUser()
        //------------------------------------------------------
        {
            bool mResult = false;
            // Stops at the first differing field; only the result is used, not which field
            // differed.
            if (FieldIsNullOrDifferentTo(GetFN_ConsecutivoCompania(), ConsecutivoCompania))
                mResult = true;
            else if (FieldIsNullOrDifferentTo(GetFN_ConsecutivoPlanilla(), ConsecutivoPlanilla))
                mResult = true;
            else if (FieldIsNullOrDifferentTo(GetFN_ConsecutivoRenglon(), ConsecutivoRenglon))
                mResult = true;
            else if (FieldIsNullOrDifferentTo(GetFN_NumeroDeFila(), NumeroDeFila))
                mResult = true;
            else if (FieldIsNullOrDifferentTo(GetFN_DatosContables(), DatosContables))
                mResult = true;
            return mResult;
        }
        //------------------------------------------------------
        public override void SetDataSetWithValues(eAccionSR valAction)
        //------------------------------------------------------ 
        {
            // Key columns are written only on insert, so a modify never rewrites a row's identity.
            if (valAction == eAccionSR.Insertar && ColumnInTable(GetFN_ConsecutivoCompania()))
                mDataRow[GetFN_ConsecutivoCompania()] = ConsecutivoCompania;
            if (valAction == eAccionSR.Insertar && ColumnInTable(GetFN_ConsecutivoPlanilla()))
                mDataRow[GetFN_ConsecutivoPlanilla()] = ConsecutivoPlanilla;
            if (valAction == eAccionSR.Insertar && ColumnInTable(GetFN_ConsecutivoRenglon()))
                mDataRow[GetFN_ConsecutivoRenglon()] = ConsecutivoRenglon;
            if (ColumnInTable(GetFN_NumeroDeFila()))
                mDataRow[GetFN_NumeroDeFila()] = NumeroDeFila;
            if (ColumnInTable(GetFN_DatosContables()))
                mDataRow[GetFN_DatosContables()] = DatosContables;
        }
        //------------------------------------------------------ 
        public override void SetValuesWithDataSet()
        //------------------------------------------------------
        {
            if (mDataRow == null)
                return;
            if (ColumnInTable(GetFN_ConsecutivoCompania()) && !LibConvert.IsNull(mDataRow[GetFN_ConsecutivoCompania()]))
                ConsecutivoCompania = LibConvert.ToInt(mDataRow[GetFN_ConsecutivoCompania()].ToString());
            if (ColumnInTable(GetFN_ConsecutivoPlanilla()) && !LibConvert.IsNull(mDataRow[GetFN_ConsecutivoPlanilla()]))
                ConsecutivoPlanilla = LibConvert.ToInt(mDataRow[GetFN_ConsecutivoPlanilla()].ToString());
            if (ColumnInTable(GetFN_ConsecutivoRenglon()) && !LibConvert.IsNull(mDataRow[GetFN_ConsecutivoRenglon()]))
                ConsecutivoRenglon = LibConvert.ToInt(mDataRow[GetFN_ConsecutivoRenglon()].ToString());
            if (ColumnInTable(GetFN_NumeroDeFila()) && !LibConvert.IsNull(mDataRow[GetFN_NumeroDeFila()]))
                NumeroDeFila = LibConvert.ToInt(mDataRow[GetFN_NumeroDeFila()].ToString());
            // DatosContables is converted from the raw value, unlike the int fields, which go
            // through ToString.
            if (ColumnInTable(GetFN_DatosContables()) && !LibConvert.IsNull(mDataRow[GetFN_DatosContables()]))
                DatosContables =LibConvert.ToDec( mDataRow[GetFN_DatosContables()]);
        }
        //------------------------------------------------------ 
        public override string SQLCreateTable()
        //------------------------------------------------------
        {
            string mSQL = "";
            mSQL = LibDb.Sql.CreateTable(GetTableName()) + " ( ";
            // All three NOT NULL constraints share the same name; the two data columns allow
            // nulls, and DatosContables holds up to 25 digits with 4 decimals.
            mSQL = mSQL + GetFN_ConsecutivoCompania() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, ";
            mSQL = mSQL + GetFN_ConsecutivoPlanilla() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, ";
            mSQL = mSQL + GetFN_ConsecutivoRenglon() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, ";
            mSQL = mSQL + GetFN_NumeroDeFila() + LibDb.Sql.NumericTypeForDb(10, 0) + ", ";
            mSQL = mSQL + GetFN_DatosContables() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            mSQL = mSQL + GetFN_TimeStamp() + LibDb.Sql.TimeStampTypeForDb() + ")";
            return mSQL;
        }
        //-------------------------------------------------------
        public bool SearchByConsecutivoCompania(int valConsecutivoCompania, bool valSetValues)
        //-------------------------------------------------------
        {
            string mSQLWhere = LibDb.Sql.SqlIntValueWithAnd("", GetFN_ConsecutivoCompania(), valConsecutivoCompania);
            // Both conditions are on ConsecutivoCompania, so any value other than the current
            // company finds nothing.
            mSQLWhere = LibDb.Sql.SqlIntValueWithAnd(mSQLWhere, GetFN_ConsecutivoCompania(), clsCompaniaActual.ConsecutivoCompania);
            return SearchBySqlWhereClause(mSQLWhere, valSetValues);
        }
        //-------------------------------------------------------
        public bool SearchByConsecutivoRenglon(int valConsecutivoRenglon, bool valSetValues)
        //-------------------------------------------------------
        {
            string mSQLWhere = LibDb.Sql.SqlIntValueWithAnd("", GetFN_ConsecutivoRenglon(), valConsecutivoRenglon);
            mSQLWhere = LibDb.Sql.SqlIntValueWithAnd(mSQLWhere, GetFN_ConsecutivoCompania(), clsCompaniaActual.ConsecutivoCompania);
            mSQLWhere = LibDb.Sql.SqlIntValueWithAnd(mSQLWhere, GetFN_ConsecutivoPlanilla(), ConsecutivoPlanilla);
            return SearchBySqlWhereClause(mSQLWhere, valSetValues);
        }
        //-------------------------------------------------------------------------------------
        public override void AddForeignKeys()
        //-------------------------------------------------------------------------------------
        {
            clsDPN25Nav mDPN25 = new clsDPN25Nav();
			// Links each row to its parent DPN25 form by company and planilla; the final true is
			// passed as given to AddForeignKey.
			LibDb.Db.AddForeignKey(mDPN25.GetTableName(), GetTableName(), new String[] { mDPN25.GetFN_ConsecutivoCompania(), mDPN25.GetFN_ConsecutivoPlanilla() },
                                     new String[] { GetFN_ConsecutivoCompania(), GetFN_ConsecutivoPlanilla() }, true);
        }
        //------------------------------------------------------ 
        private String SQLSearchDetail(int valConsecutivoPlanilla)
        //------------------------------------------------------
        {
            String mSQLWhere = "";
            // Uses this navigator's ConsecutivoCompania rather than the current company, so it
            // must be set before SearchDetail.
            mSQLWhere = LibDb.Sql.SqlIntValueWithAnd(mSQLWhere, GetFN_ConsecutivoCompania(), ConsecutivoCompania);
            mSQLWhere = LibDb.Sql.SqlIntValueWithAnd(mSQLWhere, GetFN_ConsecutivoPlanilla(), valConsecutivoPlanilla);
            return mSQLWhere;
        }
        //------------------------------------------------------
        public bool SearchDetail(eAccionSR valAction, int valConsecutivoPlanilla, bool valSetValues)
        //------------------------------------------------------
        {
            bool mResult = false;
            InitAndFillDataSet(valAction, SQLSearchDetail(valConsecutivoPlanilla), ListOfFieldsForInput());
            // Returns true when rows exist; the properties take the first row's values only when
            // valSetValues is set.
            if (mDataSet.Tables[0].Rows.Count != 0)
            {
                mResult = true;
                if (valSetValues)
                {
                    SetValuesWithDataSet();
                }
            }
            return mResult;
        }
        //------------------------------------------------------
        private string ListOfFieldsForInput()
            //------------------------------------------------------
        {
            String mListOfFields = GetFN_ConsecutivoCompania() + ", "
                                + GetFN_ConsecutivoPlanilla() + ", "
                                + GetFN_ConsecutivoRenglon() + ", "
                                + GetFN_NumeroDeFila() + ", "
                                + GetFN_DatosContables() ;
            return mListOfFields;
        }

        //------------------------------------------------------
        public void FillArrayWithDataSet(ref recDPNEstadoDemostrativo[] refArray)
        //------------------------------------------------------
        {
            // The array is reset to its own length, so rows beyond that length are read but
            // dropped, and unmatched slots stay cleared.
            recDPNEstadoDemostrativo.InitializeArray(ref refArray, refArray.GetLength(0));
            for (int i = 0; i < mDataSet.Tables[0].Rows.Count; i++)
            {
                mDataRow = mDataSet.Tables[0].Rows[i];
                SetValuesWithDataRow(mDataRow);
                if (i < refArray.GetLength(0))
                {
                    refArray[i].ConsecutivoCompania = ConsecutivoCompania;
                    refArray[i].ConsecutivoPlanilla= ConsecutivoPlanilla;
                    refArray[i].ConsecutivoRenglon = ConsecutivoRenglon;
                    refArray[i].NumeroDeFila = NumeroDeFila;
                    refArray[i].DatosContables =DatosContables;
                }
            }
        }
        //------------------------------------------------------
        public void FillDataSetWithArray(recDPNEstadoDemostrativo[] valArray, int valConsecutivoPlanilla)
        //------------------------------------------------------
        {
            // Rows are keyed by array position: element 0 becomes row 1, so reordering the array
            // changes which stored row each value updates.
            ConsecutivoCompania=clsCompaniaActual.ConsecutivoCompania;
            bool isAddedRow;
            for (int i = 0; i < valArray.GetLength(0); i++)
            {
                isAddedRow = false;
                this.ConsecutivoPlanilla = valConsecutivoPlanilla;
                this.ConsecutivoRenglon = i + 1;
                this.NumeroDeFila = valArray[i].NumeroDeFila;
                this.DatosContables =  valArray[i].DatosContables;

                // Rows already in the data set but not in the array are neither removed nor
                // changed here.
                mDataRow = RowToSetValuesFromArray(ref isAddedRow, this.ConsecutivoCompania , this.ConsecutivoPlanilla, this.ConsecutivoRenglon );
                if (isAddedRow)
                {

                    SetDataSetWithValues(eAccionSR.Insertar);
                    mDataSet.Tables[0].Rows.Add(mDataRow);
                }
                else if (RecordWasModifiedByCurrentUser())
                {
                    SetDataSetWithValues(eAccionSR.Modificar);
                }
            }
        }
        //------------------------------------------------------
        private DataRow RowToSetValuesFromArray(ref bool refIsAddedRow, int valConsecutivoCompania, int valConsecutivoPlanilla, int valConsecutivoRenglon)
            //------------------------------------------------------
        {
            // Rows.Find needs the table's primary key set with these columns in this order; the
            // values must match its types for a match.
            object[] mPrimaryKeyArray = { valConsecutivoCompania, valConsecutivoPlanilla, valConsecutivoRenglon };
            refIsAddedRow = false;
            DataRow mDataRowFound = mDataSet.Tables[0].Rows.Find(mPrimaryKeyArray);
            if (mDataRowFound == null)
            {
                mDataRowFound = mDataSet.Tables[0].NewRow();
                refIsAddedRow = true;
            }
            return mDataRowFound;
        }
        //------------------------------------------------------
        public bool DetailArrayWasModified(recDPNEstadoDemostrativo[] valArray, int valConsecutivoPlanilla)
            //------------------------------------------------------
        {
            // Filling has side effects: the data set is left holding the array's values, which a
            // later save would write.
            FillDataSetWithArray(valArray, valConsecutivoPlanilla);
            return LibDb.Db.DataSetHasChanges(mDataSet);
        }
        //------------------------------------------------------
        public override bool ValidateAll(eAccionSR valAction, out string outErrorMessage)
        //------------------------------------------------------
        {
            string mErrorMessage = "";
            bool mResult = true;

            // Stops at the first failure because of &&, so the message reports only the first
            // invalid key.
            mResult = IsValidConsecutivoCompania(valAction, ConsecutivoCompania, ref mErrorMessage);
            mResult = mResult && IsValidConsecutivoPlanilla(valAction, ConsecutivoPlanilla, ref mErrorMessage);
            mResult = mResult && IsValidConsecutivoRenglon(valAction, ConsecutivoRenglon, ref mErrorMessage);
            outErrorMessage = mErrorMessage;
            return mResult;
        }
        //------------------------------------------------------
        public bool IsValidConsecutivoCompania(eAccionSR valAction, int valConsecutivoCompania, ref string refErrorMessage)
        //------------------------------------------------------
        {
            bool mResult = true;
            // Deletes skip every key check.
            if (valAction == eAccionSR.Eliminar || valAction == eAccionSR.Borrar)
            {
                return true;
            }
            // A row for another company is rejected as if the field were missing.
            if (valConsecutivoCompania == 0 || valConsecutivoCompania != clsCompaniaActual.ConsecutivoCompania)
            {
                refErrorMessage = BuildValidationMessage(refErrorMessage, base.MsgRequiredField(GetFN_ConsecutivoCompania()));
                mResult = false;
            }
            return mResult;
        }
        //------------------------------------------------------
        public bool IsValidConsecutivoPlanilla(eAccionSR valAction, int valConsecutivoPlanilla, ref string refErrorMessage)
        //------------------------------------------------------
        {
            bool mResult = true;
            if (valAction == eAccionSR.Eliminar || valAction == eAccionSR.Borrar)
            {
                return true;
            }
            if (valConsecutivoPlanilla == 0)
            {
                refErrorMessage = BuildValidationMessage(refErrorMessage, base.MsgRequiredField(GetFN_ConsecutivoPlanilla()));
                mResult = false;
            }
            return mResult;
        }
        //------------------------------------------------------
        public bool IsValidConsecutivoRenglon(eAccionSR valAction, int valConsecutivoRenglon, ref string refErrorMessage)
        //------------------------------------------------------
        {
            bool mResult = true;
            if (valAction == eAccionSR.Eliminar || valAction == eAccionSR.Borrar)
            {
                return true;
            }
            if (valConsecutivoRenglon == 0)
            {
                refErrorMessage = BuildValidationMessage(refErrorMessage, base.MsgRequiredField(GetFN_ConsecutivoRenglon()));
                mResult = false;
            }
            return mResult;
        }
        //------------------------------------------------------
        public override bool InsertFromExternalDataRow(DataRow valRow, out string outErrorMsg)
        //------------------------------------------------------
        {
            ClrRecord();
            SetValuesWithDataRow(valRow);
            // Forces the current company after loading the external row, so a foreign company
            // number in the source is ignored.
            ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
            outErrorMsg = "";
            return InsertRecord(out outErrorMsg);
        }
        //------------------------------------------------------
    }
}
