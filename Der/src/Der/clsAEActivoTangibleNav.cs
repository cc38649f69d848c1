/*
 * Maps one line of a tangible asset worksheet to the IGDer_AEActivoTangible table, keyed by
 * company, worksheet and line consecutive. Single records move between the properties and the
 * current mDataRow through SetValuesWithDataSet and SetDataSetWithValues, and the GetFN_ methods
 * supply every column name. For a worksheet's lines as a group, SearchDetail loads the rows,
 * FillArrayWithDataSet copies them into a recAEActivoTangible array by row number, and
 * FillDataSetWithArray writes an edited array back into the same data set. Validation, insertion
 * and the foreign key tie each line to the current company and to a worksheet row of
 * clsActivoEmpresarialNav.
 */
using System;
using System.Data;
using LibCyretra.Base;
using LibCyretra.Navigator;
using LibCyretra.DB;
using LibCyretra.DefGen;

namespace Der
{
    public class clsAEActivoTangibleNav : LibBaseNavigator
    {
        /// <summary>
        /// Backing fields for the properties; a zero in any of the three key fields means the key
        /// is not yet assigned, which CanBeInserted and the validations treat as missing.
        /// </summary>
        int mConsecutivoCompania;
        int mConsecutivoPlanilla;
        int mConsecutivoRenglon;
        int mNumeroDeFila;
        decimal mValorInicialAjustado;
        decimal mValorFinalAjustado;
        
        public clsAEActivoTangibleNav() : base()
        {
        }        

        public override string MessageName()
        {
            return "Activos Tangibles";
        }
        
        public override string ClassName()
        {
            return "clsAEActivoTangibleNav";
        }

        public override string GetTableName()
        {
            return "IGDer_AEActivoTangible";
        }

        public override void ClrRecord()
        {
            // The company comes from the current company rather than zero, so a cleared record
            // already belongs to it; the remaining values start at zero.
            ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
            ConsecutivoPlanilla = 0;
            ConsecutivoRenglon = 0;
            NumeroDeFila = 0;
            ValorInicialAjustado = 0;
            ValorFinalAjustado = 0;
        }

        #region Propiedades
        public int ConsecutivoCompania
        {
            get
            {
                return mConsecutivoCompania;
            }
            set
            {
                mConsecutivoCompania = value;
            }
        }

        public int ConsecutivoPlanilla
        {
            get
            {
                return mConsecutivoPlanilla;
            }
            set
            {
                mConsecutivoPlanilla = value;
            }
        }

        public int ConsecutivoRenglon
        {
            get
            {
                return mConsecutivoRenglon;
            }
            set
            {
                mConsecutivoRenglon = value;
            }
        }

        public int NumeroDeFila
        {
            get
            {
                return mNumeroDeFila;
            }
            set
            {
                mNumeroDeFila = value;
            }
        }

        public decimal ValorInicialAjustado
        {
            get
            {
                return mValorInicialAjustado;
            }
            set
            {
                mValorInicialAjustado = value;
            }
        }

        public decimal ValorFinalAjustado
        {
            get
            {
                return mValorFinalAjustado;
            }
            set
            {
                mValorFinalAjustado = value;
            }
        }
        #endregion Propiedades

        #region FieldNames

        public string GetFN_ConsecutivoCompania()
        {
            return "ConsecutivoCompania";
        }

        public string GetFN_ConsecutivoPlanilla()
        {
            return "ConsecutivoPlanilla";
        }

        public string GetFN_ConsecutivoRenglon()
        {
            return "ConsecutivoRenglon";
        }

        public string GetFN_NumeroDeFila()
        {
            return "NumeroDeFila";
        }

        public string GetFN_ValorInicialAjustado()
        {
            return "ValorInicialAjustado";
        }

        public string GetFN_ValorFinalAjustado()
        {
            return "ValorFinalAjustado";
        }
        #endregion Field Names

        public override bool CanBeChoosen(eAccionSR valAction, bool valShowMessage)
        {
            return true;
        }

        /// <summary>
        /// Only company and line are checked here; a zero worksheet still passes and is rejected
        /// later by IsValidConsecutivoPlanilla.
        /// </summary>
        public override bool CanBeInserted()
        {
            bool result = false;
            if (ConsecutivoCompania != 0 && ConsecutivoRenglon != 0)
            {
                result = true;
            }
            return result;
        }

        public override bool ExecuteProcessBeforeInsert()
        {
            // Draws new numbers until one is free, so a zero line consecutive or one already used
            // in this worksheet of the current company is replaced before insert.
            while (ConsecutivoRenglon == 0 || SearchByConsecutivoRenglon(this.mConsecutivoRenglon, false))
            {
                // SearchByConsecutivoRenglon filters on the current company and on this record's
                // worksheet, so ConsecutivoPlanilla must be set before insert for the free-number
                // check to look at the right worksheet.
                ConsecutivoRenglon = GenerateNextIntConsecutive(GetFN_ConsecutivoRenglon(), GetTableName(), "");
            }
            return true;
        }

        public override String PrimaryKeyFields()
        {
            // The key is three columns in this order; RowToSetValuesFromArray builds its Find key
            // in the same order, and NumeroDeFila is not part of it.
            return GetFN_ConsecutivoCompania() + ", " + GetFN_ConsecutivoPlanilla() + ", " + GetFN_ConsecutivoRenglon();
        }

        public override bool RecordWasModifiedByCurrentUser()
        {
            // The else-if chain stops at the first column that differs or is null, so the result
            // is true as soon as any one of the six fields changed.
            bool modified = false;
            if (FieldIsNullOrDifferentTo(GetFN_ConsecutivoCompania(), ConsecutivoCompania))
            {
                modified = true;
            }
            else if (FieldIsNullOrDifferentTo(GetFN_ConsecutivoPlanilla(), ConsecutivoPlanilla))
            {
                modified = true;
            }
            else if (FieldIsNullOrDifferentTo(GetFN_ConsecutivoRenglon(), ConsecutivoRenglon))
            {
                modified = true;
            }
            else if (FieldIsNullOrDifferentTo(GetFN_NumeroDeFila(), NumeroDeFila))
            {
                modified = true;
            }
            else if (FieldIsNullOrDifferentTo(GetFN_ValorInicialAjustado(), ValorInicialAjustado))
            {
                modified = true;
            }
            else if (FieldIsNullOrDifferentTo(GetFN_ValorFinalAjustado(), ValorFinalAjustado))
            {
                modified = true;
            }
            return modified;
        }

        public override void SetDataSetWithValues(eAccionSR valAction)
        {
            // The three key columns are written only on insert, so an update never rewrites a
            // row's key; the value columns below are written for both insert and update.
            if ((valAction == eAccionSR.Insertar) && ColumnInTable(GetFN_ConsecutivoCompania()))
            {
                mDataRow[GetFN_ConsecutivoCompania()] = ConsecutivoCompania;
            }
            if ((valAction == eAccionSR.Insertar) && ColumnInTable(GetFN_ConsecutivoPlanilla()))
            {
                mDataRow[GetFN_ConsecutivoPlanilla()] = ConsecutivoPlanilla;
            }
            if ((valAction == eAccionSR.Insertar) && ColumnInTable(GetFN_ConsecutivoRenglon()))
            {
                mDataRow[GetFN_ConsecutivoRenglon()] = ConsecutivoRenglon;
            }
            // Each write is guarded by ColumnInTable, so a column missing from the loaded table is
            // skipped instead of raising an error.
            if (ColumnInTable(GetFN_NumeroDeFila()))
            {
                mDataRow[GetFN_NumeroDeFila()] = NumeroDeFila;
            }
            if (ColumnInTable(GetFN_ValorInicialAjustado()))
            {
                mDataRow[GetFN_ValorInicialAjustado()] = ValorInicialAjustado;
            }
            if (ColumnInTable(GetFN_ValorFinalAjustado()))
            {
                mDataRow[GetFN_ValorFinalAjustado()] = ValorFinalAjustado;
            }
        }

        public override void SetValuesWithDataSet()
        {
            // With no current row the properties keep their values; a null column likewise leaves
            // the matching property as it was, so after ClrRecord it stays zero.
            if (mDataRow == null) { return; }

            if (ColumnInTable(GetFN_ConsecutivoCompania()) && !LibConvert.IsNull(mDataRow[GetFN_ConsecutivoCompania()]))
            {
                // Integer columns go through ToString before ToInt, while the decimal columns
                // below are passed to ToDec directly.
                ConsecutivoCompania = LibConvert.ToInt(mDataRow[GetFN_ConsecutivoCompania()].ToString());
            }
            if (ColumnInTable(GetFN_ConsecutivoPlanilla()) && !LibConvert.IsNull(mDataRow[GetFN_ConsecutivoPlanilla()]))
            {
                ConsecutivoPlanilla = LibConvert.ToInt(mDataRow[GetFN_ConsecutivoPlanilla()].ToString());
            }
            if (ColumnInTable(GetFN_ConsecutivoRenglon()) && !LibConvert.IsNull(mDataRow[GetFN_ConsecutivoRenglon()]))
            {
                ConsecutivoRenglon = LibConvert.ToInt(mDataRow[GetFN_ConsecutivoRenglon()].ToString());
            }
            if (ColumnInTable(GetFN_NumeroDeFila()) && !LibConvert.IsNull(mDataRow[GetFN_NumeroDeFila()]))
            {
                NumeroDeFila = LibConvert.ToInt(mDataRow[GetFN_NumeroDeFila()].ToString());
            }
            if (ColumnInTable(GetFN_ValorInicialAjustado()) && !LibConvert.IsNull(mDataRow[GetFN_ValorInicialAjustado()]))
            {
                ValorInicialAjustado = LibConvert.ToDec(mDataRow[GetFN_ValorInicialAjustado()]);
            }
            if (ColumnInTable(GetFN_ValorFinalAjustado()) && !LibConvert.IsNull(mDataRow[GetFN_ValorFinalAjustado()]))
            {
                ValorFinalAjustado = LibConvert.ToDec(mDataRow[GetFN_ValorFinalAjustado()]);
            }
        }

        public override string SQLCreateTable()
        {
            string SQLCreate = "";

            SQLCreate = LibDb.Sql.CreateTable(GetTableName()) + " ( ";
            // The three key columns are 10-digit integers declared NOT NULL; NumeroDeFila is
            // nullable, and both values are 25 digits with 4 decimals.
            SQLCreate = SQLCreate + GetFN_ConsecutivoCompania() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, ";
            SQLCreate = SQLCreate + GetFN_ConsecutivoPlanilla() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, ";
            SQLCreate = SQLCreate + GetFN_ConsecutivoRenglon() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, ";
            SQLCreate = SQLCreate + GetFN_NumeroDeFila() + LibDb.Sql.NumericTypeForDb(10, 0) + ", ";
            SQLCreate = SQLCreate + GetFN_ValorInicialAjustado() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            SQLCreate = SQLCreate + GetFN_ValorFinalAjustado() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            // The timestamp column closes the column list and the statement.
            SQLCreate = SQLCreate + GetFN_TimeStamp() + LibDb.Sql.TimeStampTypeForDb() + ")";
            return SQLCreate;
        }
        
        public bool SearchByConsecutivoRenglon(int valConsecutivoRenglon, bool valSetValues)
        {
            string sqlWhere = LibDb.Sql.SqlIntValueWithAnd("", GetFN_ConsecutivoRenglon(), valConsecutivoRenglon);
            // The company filter uses the current company, not the ConsecutivoCompania property,
            // while the worksheet filter uses the property, so the caller must set
            // ConsecutivoPlanilla first.
            sqlWhere = LibDb.Sql.SqlIntValueWithAnd(sqlWhere, GetFN_ConsecutivoCompania(), clsCompaniaActual.ConsecutivoCompania);
            sqlWhere = LibDb.Sql.SqlIntValueWithAnd(sqlWhere, GetFN_ConsecutivoPlanilla(), ConsecutivoPlanilla);
            return SearchBySqlWhereClause(sqlWhere, valSetValues);
        }

        public override void AddForeignKeys()
        {
            clsActivoEmpresarialNav empresarial = new clsActivoEmpresarialNav();
            // Links company and worksheet of each line to the same two columns of the worksheet
            // table, so a line can only refer to an existing worksheet.
            LibDb.Db.AddForeignKey(empresarial.GetTableName(), GetTableName(), 
                new string[] { empresarial.GetFN_ConsecutivoCompania(), empresarial.GetFN_ConsecutivoPlanilla() },
                new string[] { GetFN_ConsecutivoCompania(), GetFN_ConsecutivoPlanilla() }, true);
        }
        
        #region DetailOperations
        
        /// <summary>
        /// Selects every line of one worksheet for the company held in the ConsecutivoCompania
        /// property; for company 3 and worksheet 12 the clause filters both columns with AND.
        /// </summary>
        string SQLSearchDetail(int valConsecutivoPlanilla)
        {
            string sqlWhere = "";
            sqlWhere = LibDb.Sql.SqlIntValueWithAnd(sqlWhere, GetFN_ConsecutivoCompania(), ConsecutivoCompania);
            sqlWhere = LibDb.Sql.SqlIntValueWithAnd(sqlWhere, GetFN_ConsecutivoPlanilla(), valConsecutivoPlanilla);
            return sqlWhere;
        }
        
        /// <summary>
        /// Returns true when rows exist; the properties take the first row's values only when
        /// valSetValues is set.
        /// </summary>
        public bool SearchDetail(eAccionSR valAction, int valConsecutivoPlanilla, bool valSetValues)
        {
            bool found = false;
            // The data set is filled with the six columns of ListOfFieldsForInput, which leaves
            // out the timestamp column.
            InitAndFillDataSet(valAction, SQLSearchDetail(valConsecutivoPlanilla), ListOfFieldsForInput());
            if (mDataSet.Tables[0].Rows.Count != 0)
            {
                found = true;
                if (valSetValues)
                {
                    SetValuesWithDataSet();
                }
            }
            return found;
        }
        
        /// <summary>
        /// The field list for reading detail rows, in key order followed by the three value
        /// columns.
        /// </summary>
        private string ListOfFieldsForInput()
        {
            string fldList;
            fldList = GetFN_ConsecutivoCompania() + ", " + GetFN_ConsecutivoPlanilla() + ", " + GetFN_ConsecutivoRenglon() + ", " +
                GetFN_NumeroDeFila() + ", " + GetFN_ValorInicialAjustado() + ", " + GetFN_ValorFinalAjustado();
            return fldList;
        }
        
        public void FillArrayWithDataSet(ref recAEActivoTangible[] refArray)
        {
            // The array is passed to InitializeArray with its own current length, so the caller
            // decides the number of slots and entries left over from a previous load are not kept.
            recAEActivoTangible.InitializeArray(ref refArray, refArray.GetLength(0));
            for (int i = 0; i < mDataSet.Tables[0].Rows.Count; i++)
            {
                mDataRow = mDataSet.Tables[0].Rows[i];
                SetValuesWithDataRow(mDataRow);
                // NumeroDeFila is one-based: a row with NumeroDeFila 3 fills index 2 of a
                // five-slot array, while rows with 0 or with a number above the array length are
                // skipped; two rows with the same number leave the later one in the slot.
                if (NumeroDeFila >= 1 && NumeroDeFila - 1 < refArray.GetLength(0))
                {
                    refArray[NumeroDeFila - 1].ConsecutivoCompania = ConsecutivoCompania;
                    refArray[NumeroDeFila - 1].ConsecutivoPlanilla = ConsecutivoPlanilla;
                    refArray[NumeroDeFila - 1].ConsecutivoRenglon = ConsecutivoRenglon;
                    refArray[NumeroDeFila - 1].NumeroDeFila = NumeroDeFila;
                    refArray[NumeroDeFila - 1].ValorInicialAjustado = ValorInicialAjustado;
                    refArray[NumeroDeFila - 1].ValorFinalAjustado = ValorFinalAjustado;
                }
            }
        }

        public void FillDataSetWithArray(recAEActivoTangible[] valArray, int valConsecutivoPlanilla)
        {
            bool isAddedRow;
            // Every row built from the array belongs to the current company, whatever the array
            // elements hold.
            ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
            for (int i = 0; i < valArray.GetLength(0); i++)
            {
                isAddedRow = false;
                ConsecutivoPlanilla = valConsecutivoPlanilla;
                ConsecutivoRenglon = i + 1;
                NumeroDeFila = i + 1;
                ValorInicialAjustado = valArray[i].ValorInicialAjustado;
                ValorFinalAjustado = valArray[i].ValorFinalAjustado;
                // The key found or created here decides between insert and update; rows already in
                // the data set whose line lies beyond the array length are left untouched.
                mDataRow = RowToSetValuesFromArray(ref isAddedRow, ConsecutivoCompania, ConsecutivoPlanilla, ConsecutivoRenglon);
                if (isAddedRow)
                {
                    // A new row is filled with all columns, including the key, before it is added
                    // to the table.
                    SetDataSetWithValues(eAccionSR.Insertar);
                    this.mDataSet.Tables[0].Rows.Add(mDataRow);
                }
                else if (RecordWasModifiedByCurrentUser())
                {
                    SetDataSetWithValues(eAccionSR.Modificar);
                }
            }
        }

        private DataRow RowToSetValuesFromArray(ref bool refIsAddedRow, int valConsecutivoCompania, int valConsecutivoPlanilla, int valConsecutivoRenglon)
        {
            object[] primaryKeyToSearch = new object[3];
            primaryKeyToSearch[0] = valConsecutivoCompania;
            primaryKeyToSearch[1] = valConsecutivoPlanilla;
            primaryKeyToSearch[2] = valConsecutivoRenglon;
            refIsAddedRow = false;
            // DataRowCollection.Find needs the table to have a primary key defined, and the key
            // values must follow that key's column order.
            DataRow row = mDataSet.Tables[0].Rows.Find(primaryKeyToSearch);
            if (row == null)
            {
                // The new row is created but not added here; FillDataSetWithArray adds it after
                // its values are set.
                row = mDataSet.Tables[0].NewRow();
                refIsAddedRow = true;
            }
            return row;
        }

        public bool DetailArrayWasModified(recAEActivoTangible[] valArray, int valConsecutivoPlanilla)
        {
            // Compares by applying the array to the loaded data set, so the data set and the
            // properties are left changed by the call and hold what a later save would write.
            FillDataSetWithArray(valArray, valConsecutivoPlanilla);
            bool result = LibDb.Db.DataSetHasChanges(this.mDataSet);
            return result;
        }
        #endregion
        
        #region Validations
        
        /// <summary>
        /// Validates the key values of the current record against the business logic rules.<br />
        /// If an error is found, it returns false and the error message in outErrorMessage.
        /// </summary>
        /// <param name="valAction">Indicates the action being performed (Insert, update, delete)</param>
        /// <param name="outErrorMessage">Error messages from the validations.</param>
        public override bool ValidateAll(eAccionSR valAction, out string outErrorMessage)
        {
            string sErrorMessage = "";
            bool bMessageAux;

            // The chain uses &&, so checking stops at the first failure and the message holds only
            // that first error.
            bMessageAux = IsValidConsecutivoCompania(valAction, this.mConsecutivoCompania, ref sErrorMessage);
            bMessageAux = bMessageAux && IsValidConsecutivoPlanilla(valAction, this.mConsecutivoPlanilla, ref sErrorMessage);
            bMessageAux = bMessageAux && IsValidConsecutivoRenglon(valAction, this.mConsecutivoRenglon, ref sErrorMessage);
            outErrorMessage = sErrorMessage;
            return bMessageAux;
        }

        public bool IsValidConsecutivoCompania(eAccionSR valAction, int valConsecutivoCompania, ref string refErrorMessage)
        {
            bool isValid = true;
            // Printing and deleting skip this check, so any company value passes for those
            // actions.
            if ((valAction == eAccionSR.Imprimir) || (valAction == eAccionSR.Eliminar))
            {
                return true;
            }
            // The record must belong to the company currently open: with current company 7, a
            // record with company 5 fails with the required-field message just as zero does.
            if (valConsecutivoCompania == 0 || valConsecutivoCompania != clsCompaniaActual.ConsecutivoCompania)
            {
                refErrorMessage = BuildValidationMessage(refErrorMessage, MsgRequiredField(GetFN_ConsecutivoCompania()));
                isValid = false;
            }
            return isValid;
        }

        public bool IsValidConsecutivoPlanilla(eAccionSR valAction, int valConsecutivoPlanilla, ref string refErrorMessage)
        {
            bool isValid = true;
            if ((valAction == eAccionSR.Imprimir) || (valAction == eAccionSR.Eliminar))
            {
                return true;
            }
            // Zero is the cleared value and is rejected for every action except printing and
            // deleting.
            if (valConsecutivoPlanilla == 0)
            {
                refErrorMessage = BuildValidationMessage(refErrorMessage, MsgRequiredField(GetFN_ConsecutivoPlanilla()));
                isValid = false;
            }
            return isValid;
        }

        public bool IsValidConsecutivoRenglon(eAccionSR valAction, int valConsecutivoRenglon, ref string refErrorMessage)
        {
            bool isValid = true;
            if ((valAction == eAccionSR.Imprimir) || (valAction == eAccionSR.Eliminar))
            {
                return true;
            }
            // Zero is the cleared value; ExecuteProcessBeforeInsert replaces a zero line number on
            // insert.
            if (valConsecutivoRenglon == 0)
            {
                refErrorMessage = BuildValidationMessage(refErrorMessage, MsgRequiredField(GetFN_ConsecutivoRenglon()));
                isValid = false;
            }
            return isValid;
        }
        #endregion
        
        /// <summary>
        /// Inserts a row from a data table into the db, including validations.
        /// </summary>
        /// <param name="valRow">Parameter with the values to insert</param>
        /// <param name="outErrorMsg">In case of error or invalid data, the detailed message</param>
        /// <returns>Returns true if it was inserted successfuly.</returns>
        public override bool InsertFromExternalDataRow(DataRow valRow, out string outErrorMsg)
        {
            ClrRecord();
            SetValuesWithDataRow(valRow);
            // The company is set after the row values are copied, so whatever company the external
            // row held is replaced by the current one.
            ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
            return InsertRecord(out outErrorMsg);
        }
    }
}
