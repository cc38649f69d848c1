/*
 * Keeps the rows of the DPJ demonstrative statement in table IGDer_DPJEstadoDemostrativo. Each row
 * is keyed by company, form (planilla) and line number and holds a row number and an accounting
 * amount. The properties hold one current record. SetValuesWithDataSet and SetDataSetWithValues
 * copy values between those properties and mDataRow. For a whole form, SearchDetail loads its rows
 * into mDataSet and FillArrayWithDataSet copies them into a recDPJEstadoDemostrativo array.
 * FillDataSetWithArray merges an edited array back into that same mDataSet, and
 * DetailArrayWasModified reports whether the merge changed anything. Because mDataSet and mDataRow
 * are shared, the array methods expect SearchDetail to have filled mDataSet first.
 */
using System.Data;
using LibCyretra.DefGen;
using LibCyretra.Base;
using LibCyretra.DB;
using LibCyretra.Navigator;


namespace Der
{
    public class clsDPJEstadoDemostrativoNav : LibBaseNavigator
    {
        #region Constructor
        public clsDPJEstadoDemostrativoNav() { }
        public override string MessageName() { return "Edo. Demostrativo Fte. Territorial"; }
        public override string ClassName() { return "clsDPJEstadoDemostrativoNav"; }
        #endregion
        #region Table Name
        public override string GetTableName() { return "IGDer_DPJEstadoDemostrativo"; }
        #endregion
        #region Clear Record
        /// <summary>
        /// Resets the current record to the current company with every other field zero.
        /// InsertFromExternalDataRow relies on this for any column its row lacks.
        /// </summary>
        public override void ClrRecord()
        {
            ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
            ConsecutivoPlanilla = 0;
            ConsecutivoRenglon = 0;
            NumeroDeFila = 0;
            DatosContables = 0;
        }
        #endregion
        #region Public Properties
        int mConsecutivoCompania;
        int mConsecutivoPlanilla;
        int mConsecutivoRenglon;
        int mNumeroDeFila;
        decimal mDatosContables;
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
        public decimal DatosContables
        {
            get
            {
                return mDatosContables;
            }
            set
            {
                mDatosContables = value;
            }
        }
        public string GetFN_ConsecutivoCompania() { return "ConsecutivoCompania"; }
        public string GetFN_ConsecutivoPlanilla() { return "ConsecutivoPlanilla"; }
        public string GetFN_ConsecutivoRenglon() { return "ConsecutivoRenglon"; }
        public string GetFN_NumeroDeFila() { return "NumeroDeFila"; }
        public string GetFN_DatosContables() { return "DatosContables"; }

        #endregion

        #region Acciones
        public override bool CanBeChoosen(eAccionSR valAction, bool valShowMessage)
        {
            return true;
        }
        /// <summary>
        /// A record with company or line number zero is refused. The form number is not checked
        /// here.
        /// </summary>
        public override bool CanBeInserted()
        {
            bool rvRetValue = false;
            if (ConsecutivoCompania != 0 && ConsecutivoRenglon != 0)
            {
                rvRetValue = true;
            }
            return rvRetValue;
        }
        public override bool ExecuteProcessBeforeInsert()
        {
            // Repeats until the line number is nonzero and unused in this form of the current
            // company. Passing false keeps the lookup from overwriting the fields about to
            // be inserted.
            while ((ConsecutivoRenglon == 0) || SearchByConsecutivoRenglon(mConsecutivoRenglon, false))
            {
                ConsecutivoRenglon = GenerateNextIntConsecutive(GetFN_ConsecutivoRenglon(), GetTableName(), "");
            }
            return true;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// The three key columns in key order. RowToSetValuesFromArray builds its lookup key in
        /// this same order.
        /// </summary>
        public override string PrimaryKeyFields()
        {
            return (GetFN_ConsecutivoCompania() + ", " + GetFN_ConsecutivoPlanilla() + ", " + GetFN_ConsecutivoRenglon());
        }
        /// <summary>
        /// Returns at the first column whose stored value is null or differs from its property.
        /// Later columns are not compared once one differs.
        /// </summary>
        public override bool RecordWasModifiedByCurrentUser()
        {
            bool rvResult = false;
            if (FieldIsNullOrDifferentTo(GetFN_ConsecutivoCompania(), ConsecutivoCompania))
            {
                rvResult = true;
            }
            else if (FieldIsNullOrDifferentTo(GetFN_ConsecutivoPlanilla(), ConsecutivoPlanilla))
            {
                rvResult = true;
            }
            else if (FieldIsNullOrDifferentTo(GetFN_ConsecutivoRenglon(), ConsecutivoRenglon))
            {
                rvResult = true;
            }
            else if (FieldIsNullOrDifferentTo(GetFN_NumeroDeFila(), NumeroDeFila))
            {
                rvResult = true;
            }
            else if (FieldIsNullOrDifferentTo(GetFN_DatosContables(), DatosContables))
            {
                rvResult = true;
            }
            return rvResult;
        }
        /// <summary>
        /// The key columns are written only on insert, so an update never changes a row's company,
        /// form or line. Columns absent from the table are skipped.
        /// </summary>
        public override void SetDataSetWithValues(eAccionSR valAction)
        {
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
            if (ColumnInTable(GetFN_NumeroDeFila()))
            {
                mDataRow[GetFN_NumeroDeFila()] = NumeroDeFila;
            }
            if (ColumnInTable(GetFN_DatosContables()))
            {
                mDataRow[GetFN_DatosContables()] = DatosContables;
            }
        }
        public override void SetValuesWithDataSet()
        {
            // With no current row nothing is read and the properties keep their values. A column
            // that is null or missing also leaves its property unchanged.
            if (mDataRow == null)
            {
                return;
            }
            if (ColumnInTable(GetFN_ConsecutivoCompania()) && !LibConvert.IsNull(mDataRow[GetFN_ConsecutivoCompania()]))
            {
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
            if (ColumnInTable(GetFN_DatosContables()) && !LibConvert.IsNull(mDataRow[GetFN_DatosContables()]))
            {
                // The amount is converted straight from the column value, without the string step
                // used for the integer fields.
                DatosContables = LibConvert.ToDec(mDataRow[GetFN_DatosContables()]);
            }
        }

        #endregion

        #region Create Table
        /// <summary>
        /// 	Metodo Sql Script para crear la tabla a nivel del sistema.
        /// </summary>
        public override string SQLCreateTable()
        {
            string rvSql = "";
            rvSql = LibDb.Sql.CreateTable(GetTableName()) + " ( ";

            // The three key columns are integers of 10 digits and not null. NumeroDeFila is also
            // an integer but may be null. DatosContables has 25 digits with 4 decimals. The audit
            // timestamp column closes the parenthesis.
            rvSql += GetFN_ConsecutivoCompania() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, ";
            rvSql += GetFN_ConsecutivoPlanilla() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, ";
            rvSql += GetFN_ConsecutivoRenglon() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, ";
            rvSql += GetFN_NumeroDeFila() + LibDb.Sql.NumericTypeForDb(10, 0) + ", ";
            rvSql += GetFN_DatosContables() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            //Campo de Auditoria
            rvSql += base.GetFN_TimeStamp() + LibDb.Sql.TimeStampTypeForDb() + ")";

            return rvSql; 
        }
        #endregion
        #region Search and Fill
        /// <summary>
        /// Both conditions are on the company column, so rows match only when the passed value
        /// equals the current company.
        /// </summary>
        public bool SearchByConsecutivoCompania(int valConsecutivoCompania, bool valSetValues)
        {
            string lvSQLSearch = "";
            lvSQLSearch = LibDb.Sql.SqlIntValueWithAnd(lvSQLSearch, GetFN_ConsecutivoCompania(), valConsecutivoCompania);
            lvSQLSearch = LibDb.Sql.SqlIntValueWithAnd(lvSQLSearch, GetFN_ConsecutivoCompania(), clsCompaniaActual.ConsecutivoCompania);
            return SearchBySqlWhereClause(lvSQLSearch, valSetValues);
        }
        /// <summary>
        /// Scoped to the current company and to the ConsecutivoPlanilla property, so that property
        /// must be set first. ExecuteProcessBeforeInsert uses it to test whether a line number is
        /// already taken in this form.
        /// </summary>
        public bool SearchByConsecutivoRenglon(int valConsecutivoRenglon, bool valSetValues)
        {
            string lvSQLSearch = "";
            lvSQLSearch = LibDb.Sql.SqlIntValueWithAnd(lvSQLSearch, GetFN_ConsecutivoRenglon(), valConsecutivoRenglon);
            lvSQLSearch = LibDb.Sql.SqlIntValueWithAnd(lvSQLSearch, GetFN_ConsecutivoCompania(), clsCompaniaActual.ConsecutivoCompania);
            lvSQLSearch = LibDb.Sql.SqlIntValueWithAnd(lvSQLSearch, GetFN_ConsecutivoPlanilla(), ConsecutivoPlanilla);
            return SearchBySqlWhereClause(lvSQLSearch, valSetValues);
        }
        #endregion

        #region ForeignKeys
        /// <summary>
        /// 	Se agregan los llaves foráneas de la tabla.
        /// </summary>
        public override void AddForeignKeys()
        {
            // A fresh clsDPJ26Nav is built only to read its table and column names. It links
            // company and form here to the same pair in that table.
            clsDPJ26Nav lvDPJ26 = new clsDPJ26Nav();
            LibDb.Db.AddForeignKey(lvDPJ26.GetTableName(), GetTableName(),
                new string[] { lvDPJ26.GetFN_ConsecutivoCompania(), lvDPJ26.GetFN_ConsecutivoPlanilla() },
                new string[] { GetFN_ConsecutivoCompania(), GetFN_ConsecutivoPlanilla() }, true);
        }
        #endregion
        #region SQL Detail
        /// <summary>
        /// Uses the ConsecutivoCompania property, not the current company, so the property must
        /// already be set, for example by ClrRecord.
        /// </summary>
        private string SQLSearchDetail(int valConsecutivoPlanilla)
        {
            string rvSQL = "";
            rvSQL = LibDb.Sql.SqlIntValueWithAnd(rvSQL, GetFN_ConsecutivoCompania(), ConsecutivoCompania);
            rvSQL = LibDb.Sql.SqlIntValueWithAnd(rvSQL, GetFN_ConsecutivoPlanilla(), valConsecutivoPlanilla);
            return rvSQL;
        }

        #endregion
        #region SearchDetail Independiente de los datos Foraneos
        /// <summary>
        /// 	Se agrega el método SearchDetail independiente de los datos foráneos.
        /// </summary>
        public bool SearchDetail(eAccionSR valAction, int valConsecutivoPlanilla, bool valSetValues)
        {
            bool rvRetValue = false;
            // This refills mDataSet with every row of the form, in the fields of
            // ListOfFieldsForInput. The array methods below work on that set.
            InitAndFillDataSet(valAction, SQLSearchDetail(valConsecutivoPlanilla), ListOfFieldsForInput());
            // Returns true when rows exist; the properties take the first row's values only when
            // valSetValues is set.
            if (mDataSet.Tables[0].Rows.Count != 0)
            {
                rvRetValue = true;
                if (valSetValues)
                {
                    SetValuesWithDataSet();
                }
            }
            return rvRetValue;
        }
        private string ListOfFieldsForInput()
        {
            string rvListOfFields;
            rvListOfFields = GetFN_ConsecutivoCompania() + ", " +
                                            GetFN_ConsecutivoPlanilla() + ", " +
                                            GetFN_ConsecutivoRenglon() + ", " +
                                            GetFN_NumeroDeFila() + ", " +
                                            GetFN_DatosContables() ;
            return rvListOfFields;
        }
        #endregion
        #region ArrayDeRegistros}
        #region FillArrayWithDataSet
        /// <summary>
        /// The array keeps its length and is reinitialized before copying. Only the first
        /// refArray.Length rows are copied. For example, 5 rows into an array of 3 fill entries 0
        /// to 2 and skip the last two rows. 2 rows into an array of 3 leave entry 2 as
        /// InitializeArray set it.
        /// </summary>
        public void FillArrayWithDataSet(ref recDPJEstadoDemostrativo[] refArray)
        {
            recDPJEstadoDemostrativo.InitializeArray(ref refArray, refArray.GetLength(0));
            for (int lvI = 0; lvI < mDataSet.Tables[0].Rows.Count; lvI++)
            {
                // Every row, copied or not, passes through mDataRow and the properties. Afterwards
                // both hold the last row.
                mDataRow = mDataSet.Tables[0].Rows[lvI];
                SetValuesWithDataRow(mDataRow);
                if (lvI < refArray.GetLength(0))
                {
                    {
                        refArray[lvI].ConsecutivoCompania = ConsecutivoCompania;
                        refArray[lvI].ConsecutivoPlanilla = ConsecutivoPlanilla;
                        refArray[lvI].ConsecutivoRenglon = ConsecutivoRenglon;
                        refArray[lvI].NumeroDeFila = NumeroDeFila;
                        refArray[lvI].DatosContables = DatosContables;
                    }
                }
            }
        }
        #endregion
        #region FillDataSetWithArray
        public void FillDataSetWithArray(recDPJEstadoDemostrativo[] valArray, int valConsecutivoPlanilla)
        {
            ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
            for (int lvI = 0; lvI < valArray.GetLength(0); lvI++)
            {
                bool lvIsAdded = false;
                // The form number is set inside the loop, so every entry gets the passed form.
                ConsecutivoPlanilla = valConsecutivoPlanilla;
                ConsecutivoRenglon = lvI + 1;
                NumeroDeFila = valArray[lvI].NumeroDeFila;
                DatosContables = valArray[lvI].DatosContables;
                mDataRow = RowToSetValuesFromArray(ref lvIsAdded, ConsecutivoCompania, ConsecutivoPlanilla, ConsecutivoRenglon);
                if (lvIsAdded)
                {
                    SetDataSetWithValues(eAccionSR.Insertar);
                    mDataSet.Tables[0].Rows.Add(mDataRow);
                }
                else
                {
                    // mDataRow is the row just found, so the comparison is between that stored row
                    // and the array entry now in the properties.
                    if (RecordWasModifiedByCurrentUser())
                    {
                        SetDataSetWithValues(eAccionSR.Actualizar);
                    }
                }
            }
        }
        /// <summary>
        /// DataRowCollection.Find needs the table's primary key on these three columns in this
        /// order. A new row is only created here. The caller adds it to the table after filling its
        /// values, so a row with no values is never added.
        /// </summary>
        private DataRow RowToSetValuesFromArray(ref bool refIsAddedRow, int valConsecutivoCompania, int valConsecutivoPlanilla, int valConsecutivoRenglon)
        {
            object[] lvArrKey = { valConsecutivoCompania, valConsecutivoPlanilla, valConsecutivoRenglon };
            refIsAddedRow = false;
            DataRow lvDataRow = mDataSet.Tables[0].Rows.Find(lvArrKey);
            if (lvDataRow == null)
            {
                lvDataRow = mDataSet.Tables[0].NewRow();
                refIsAddedRow = true;
            }
            return lvDataRow;
        }
        #endregion
        #region DetailArrayWasModified
        public bool DetailArrayWasModified(recDPJEstadoDemostrativo[] valArray, int valConsecutivoPlanilla)
        {
            // Checking for changes merges the array into mDataSet as a side effect, and the merged
            // rows stay there.
            FillDataSetWithArray(valArray, valConsecutivoPlanilla);
            bool rvDetailWasModified = LibDb.Db.DataSetHasChanges(mDataSet);
            return rvDetailWasModified;
        }
        #endregion
        #endregion
        #region Validate
        /// <summary>
        /// The &amp;&amp; stops at the first failing check, so the message names at most one field:
        /// company before form before line.
        /// </summary>
        public override bool ValidateAll(eAccionSR valAction, out string outErrorMessage)
        {
            string lvErrorMessage = "";
            bool lvIsValid = true;
            lvIsValid = IsValidConsecutivoCompania(valAction, ConsecutivoCompania, ref lvErrorMessage);
            lvIsValid = lvIsValid && IsValidConsecutivoPlanilla(valAction, ConsecutivoPlanilla, ref lvErrorMessage);
            lvIsValid = lvIsValid && IsValidConsecutivoRenglon(valAction, ConsecutivoRenglon, ref lvErrorMessage);
            outErrorMessage = lvErrorMessage;
            return lvIsValid;
        }
        /// <summary>
        /// Deleting and querying skip the check. Otherwise the company must be nonzero and equal to
        /// the current company, and a mismatch gets the same required-field message as zero.
        /// </summary>
        public bool IsValidConsecutivoCompania(eAccionSR valAction, int valConsecutivoCompania, ref string refErrorMessage)
        {
            bool rvError = true;

            if ((valAction == eAccionSR.Eliminar) || (valAction == eAccionSR.Consultar))
            {
                return true;
            }
            if ((valConsecutivoCompania == 0) || (valConsecutivoCompania != clsCompaniaActual.ConsecutivoCompania))
            {
                refErrorMessage = BuildValidationMessage(refErrorMessage, MsgRequiredField(GetFN_ConsecutivoCompania()));
                rvError = false;
            }
            return rvError;
        }
        /// <summary>
        /// As with the company, deleting and querying are not checked. Any nonzero form number
        /// passes; its existence is not verified here.
        /// </summary>
        public bool IsValidConsecutivoPlanilla(eAccionSR valAction, int valConsecutivoPlanilla, ref string refErrorMessage)
        {
            bool rvError = true;
            if ((valAction == eAccionSR.Eliminar) || (valAction == eAccionSR.Consultar))
            {
                return true;
            }

            if (valConsecutivoPlanilla == 0)
            {
                refErrorMessage = BuildValidationMessage(refErrorMessage, MsgRequiredField(GetFN_ConsecutivoPlanilla()));
                rvError = false;
            }
            return rvError;
        }
        /// <summary>
        /// Only zero is refused. Duplicates are left to ExecuteProcessBeforeInsert, which renumbers
        /// before insert.
        /// </summary>
        public bool IsValidConsecutivoRenglon(eAccionSR valAction, int valConsecutivoRenglon, ref string refErrorMessage)
        {
            bool rvError = true;
            if ((valAction == eAccionSR.Eliminar) || (valAction == eAccionSR.Consultar))
            {
                return true;
            }

            if (valConsecutivoRenglon == 0)
            {
                refErrorMessage = BuildValidationMessage(refErrorMessage, MsgRequiredField(GetFN_ConsecutivoRenglon()));
                rvError = false;
            }
            return rvError;
        }
        #endregion
        #region InsertRecord
        //se agrega el metodo para insertar y recibir el error

        public override bool InsertFromExternalDataRow(System.Data.DataRow valRow, out string outErrorMsg)
        {
            bool rvRet;
            // Clearing first means a column missing from valRow keeps its default and no earlier
            // record leaks through. The company is then overwritten with the current company
            // whatever the row held.
            ClrRecord();
            SetValuesWithDataRow(valRow);
            ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
            rvRet = this.InsertRecord(out outErrorMsg);
            return rvRet;
        }
        #endregion
    }
}
