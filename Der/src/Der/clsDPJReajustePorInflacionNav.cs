/*
 * Maps one company's detail rows to and from the IGDer_DPJReajustePorInflacion table, keyed by
 * company, planilla and renglon, each row holding a row number and two decimal amounts.
 * SearchDetail loads every row of one planilla into mDataSet. FillArrayWithDataSet copies those
 * rows into an array of recDPJReajustePorInflacion. After editing, FillDataSetWithArray or
 * DetailArrayWasModified writes the array back by finding or creating a data row per element. The
 * properties, mDataRow and mDataSet act as a shared cursor that each step overwrites. The fill
 * methods read mDataSet.Tables[0], so SearchDetail must run before them.
 */
using System;
using System.Data;
using LibCyretra.DB;
using LibCyretra.Navigator;
using LibCyretra.Base;
using LibCyretra.DefGen;

namespace Der
{
    public class clsDPJReajustePorInflacionNav: LibBaseNavigator
    {
        private int mConsecutivoCompania;
        private int mConsecutivoPlanilla;
        private int mConsecutivoRenglon;
        private int mNumeroDeFila;
        private decimal mMontoAReajustar;
        private decimal mMontoReajustePorInflacion;

        public clsDPJReajustePorInflacionNav()
        {
        }

        #region Metodos generales

        public override string MessageName()
        {
            return "Reajuste por Inflación";
        }

        public override string ClassName()
        {
            return "clsDPJReajustePorInflacionNav";
        }

        public override string GetTableName()
        {
            return "IGDer_DPJReajustePorInflacion";
        }

        public override void ClrRecord()
        {
            // A cleared record already belongs to the active company rather than having company 0.
            ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
            ConsecutivoPlanilla = 0;
            ConsecutivoRenglon = 0;                                    
            NumeroDeFila = 0;                                    
            MontoAReajustar = 0;                                    
            MontoReajustePorInflacion = 0;
        }

        #endregion

        #region Set and Get
        public int ConsecutivoCompania
        {
            get { return mConsecutivoCompania; }
            set { mConsecutivoCompania = value; }
        }

        public int ConsecutivoPlanilla
        {
            get { return mConsecutivoPlanilla; }
            set { mConsecutivoPlanilla = value; }
        }

        public int ConsecutivoRenglon
        {
            get { return mConsecutivoRenglon; }
            set { mConsecutivoRenglon = value; }
        }

        public int NumeroDeFila
        {
            get { return mNumeroDeFila; }
            set { mNumeroDeFila = value; }
        }

        public decimal MontoAReajustar
        {
            get { return mMontoAReajustar; }
            set { mMontoAReajustar = value; }
        }

        public decimal MontoReajustePorInflacion
        {
            get { return mMontoReajustePorInflacion; }
            set { mMontoReajustePorInflacion = value; }
        }

        #endregion
        
        #region Campos de la tabla
        public string GetFN_ConsecutivoCompania() { return "ConsecutivoCompania"; }
        public string GetFN_ConsecutivoPlanilla() { return "ConsecutivoPlanilla"; }
        public string GetFN_ConsecutivoRenglon() { return "ConsecutivoRenglon"; }
        public string GetFN_NumeroDeFila(){ return "NumeroDeFila"; }
        public string GetFN_MontoAReajustar(){ return "MontoAReajustar"; }
        public string GetFN_MontoReajustePorInflacion() { return "MontoReajustePorInflacion"; }
        #endregion

        #region Validaciones
        
        /// <summary>
        /// Any record can be chosen for every action, with no checks.
        /// </summary>
        public override bool CanBeChoosen(eAccionSR valAction, bool valShowMessage)
        {
            return true;
        }

        public override bool CanBeInserted()
        {
            bool Result = false;
            // Only the company and renglon are checked here; a planilla of 0 is rejected later by
            // ValidateAll.
            if (ConsecutivoCompania != 0 &&
                ConsecutivoRenglon != 0)
            {
                Result = true;
            }
            return Result;
        }

        /// <summary>
        /// Keeps drawing a new row number while it is 0 or already used in this form, so
        /// the insert never reuses an existing number.
        /// </summary>
        public override bool ExecuteProcessBeforeInsert()
        {
            // The search passes false so a found row does not replace the current property values.
            // Because SearchByConsecutivoRenglon also filters on the current company and
            // ConsecutivoPlanilla, a number already used under another planilla counts as free.
            while (ConsecutivoRenglon == 0 || SearchByConsecutivoRenglon(mConsecutivoRenglon, false))
            {
                ConsecutivoRenglon = GenerateNextIntConsecutive(GetFN_ConsecutivoRenglon(), GetTableName(), "");
            }
            
            return true;
        }
        #endregion

        #region Data

        /// <summary>
        /// The same three columns, in this order, form the key array that RowToSetValuesFromArray
        /// passes to Rows.Find.
        /// </summary>
        public override string PrimaryKeyFields()
        {
            return GetFN_ConsecutivoCompania() + ", " +
                   GetFN_ConsecutivoPlanilla() + ", " +
                   GetFN_ConsecutivoRenglon();
        }

        public override bool RecordWasModifiedByCurrentUser()
        {
            bool Result = false;
            // The chain stops at the first field that is null or differs, so the result is true
            // when any of the six fields changed.
            if (FieldIsNullOrDifferentTo(GetFN_ConsecutivoCompania(), ConsecutivoCompania))
            {
                Result = true;
            }
            else if (FieldIsNullOrDifferentTo(GetFN_ConsecutivoPlanilla(), ConsecutivoPlanilla))
            {
                Result = true;
            }
            else if (FieldIsNullOrDifferentTo(GetFN_ConsecutivoRenglon(), ConsecutivoRenglon))
            {
                Result = true;
            }
            else if (FieldIsNullOrDifferentTo(GetFN_NumeroDeFila(), NumeroDeFila))
            {
                Result = true;
            }
            else if (FieldIsNullOrDifferentTo(GetFN_MontoAReajustar(), MontoAReajustar))
            {
                Result = true;
            }
            else if (FieldIsNullOrDifferentTo(GetFN_MontoReajustePorInflacion(), MontoReajustePorInflacion))
            {
                Result = true;
            }
            return Result;
        }

        public override void SetDataSetWithValues(eAccionSR valAction)
        {
            // Key columns are written only on Insertar, so a Modificar never rewrites the key of
            // an existing row. The other columns are written for every action, each only when the
            // table has that column.
            if (valAction == eAccionSR.Insertar && ColumnInTable(GetFN_ConsecutivoCompania()))
            {
                mDataRow[GetFN_ConsecutivoCompania()] = ConsecutivoCompania;
            }
            if (valAction == eAccionSR.Insertar && ColumnInTable(GetFN_ConsecutivoPlanilla()))
            {
                mDataRow[GetFN_ConsecutivoPlanilla()] = ConsecutivoPlanilla;
            }
            if (valAction == eAccionSR.Insertar && ColumnInTable(GetFN_ConsecutivoRenglon()))
            {
                mDataRow[GetFN_ConsecutivoRenglon()] = ConsecutivoRenglon;
            }                        
            if (ColumnInTable(GetFN_NumeroDeFila()))
            {
                mDataRow[GetFN_NumeroDeFila()] = NumeroDeFila;
            }
            if (ColumnInTable(GetFN_MontoAReajustar()))
            {
                mDataRow[GetFN_MontoAReajustar()] = MontoAReajustar;
            }
            if (ColumnInTable(GetFN_MontoReajustePorInflacion()))
            {
                mDataRow[GetFN_MontoReajustePorInflacion()] = MontoReajustePorInflacion;
            }
        }

        public override void SetValuesWithDataSet()
        {
            // With no current row the properties keep their values.
            if (mDataRow == null)
            {
                return;
            }
            // A column that is missing or null leaves its property unchanged, so call ClrRecord
            // first to get defaults for those fields.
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
            if (ColumnInTable(GetFN_MontoAReajustar()) && !LibConvert.IsNull(mDataRow[GetFN_MontoAReajustar()]))
            {
                MontoAReajustar = LibConvert.ToDec(mDataRow[GetFN_MontoAReajustar()]);
            }
            if (ColumnInTable(GetFN_MontoReajustePorInflacion()) && !LibConvert.IsNull(mDataRow[GetFN_MontoReajustePorInflacion()]))
            {
                MontoReajustePorInflacion = LibConvert.ToDec(mDataRow[GetFN_MontoReajustePorInflacion()]);
            }
        }
        #endregion

        #region Database
        public override string SQLCreateTable()
        {
            string sqlCreateTable = "";
            
            sqlCreateTable = LibDb.Sql.CreateTable(GetTableName()) + " ( ";

            // The three key columns are 10-digit integers declared NOT NULL. The amounts hold 25
            // digits with four decimals. The row number and both amounts accept null. A timestamp
            // column comes last.
            sqlCreateTable = sqlCreateTable +
                GetFN_ConsecutivoCompania() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, " +
                GetFN_ConsecutivoPlanilla() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, " +
                GetFN_ConsecutivoRenglon() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, " +
                GetFN_NumeroDeFila() + LibDb.Sql.NumericTypeForDb(10, 0) + ", " +
                GetFN_MontoAReajustar() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", " +
                GetFN_MontoReajustePorInflacion() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", " +
                GetFN_TimeStamp() + LibDb.Sql.TimeStampTypeForDb() + ")";
            
            return sqlCreateTable;
        }
        
        #endregion

        #region Buscar

        public bool SearchByConsecutivoCompania(int valConsecutivoCompania, bool valSetValues)
        {
            // Both conditions test the company column, so rows are found only when the argument
            // equals the current company; passing 3 while the current company is 1 finds nothing.
            string sqlWhere = LibDb.Sql.SqlIntValueWithAnd("", GetFN_ConsecutivoCompania(), valConsecutivoCompania);
            sqlWhere = LibDb.Sql.SqlIntValueWithAnd(sqlWhere, GetFN_ConsecutivoCompania(), clsCompaniaActual.ConsecutivoCompania);
            return SearchBySqlWhereClause(sqlWhere, valSetValues);
        }

        public bool SearchByConsecutivoRenglon(int valConsecutivoRenglon, bool valSetValues)
        {
            // The ConsecutivoPlanilla property is part of the filter, so set it before calling
            // this.
            string sqlWhere = LibDb.Sql.SqlIntValueWithAnd("", GetFN_ConsecutivoRenglon(), valConsecutivoRenglon);
            sqlWhere = LibDb.Sql.SqlIntValueWithAnd(sqlWhere, GetFN_ConsecutivoCompania(), clsCompaniaActual.ConsecutivoCompania);
            sqlWhere = LibDb.Sql.SqlIntValueWithAnd(sqlWhere, GetFN_ConsecutivoPlanilla(), ConsecutivoPlanilla);
            return SearchBySqlWhereClause(sqlWhere, valSetValues);
        }

        #endregion

        #region LLaves foraneas 

        public override void AddForeignKeys()
        {
            //IGDerDPJ26                                                                                                                            
            clsDPJ26Nav navDPJ26 = new clsDPJ26Nav();
            // Links company and planilla to the DPJ26 table, so each row here refers to a planilla
            // row there.
            LibDb.Db.AddForeignKey(navDPJ26.GetTableName(), GetTableName(),
                        new string[] { navDPJ26.GetFN_ConsecutivoCompania(), 
                                       navDPJ26.GetFN_ConsecutivoPlanilla() },
                        new string[] { GetFN_ConsecutivoCompania(), 
                                       GetFN_ConsecutivoPlanilla()}, true);                    
        }
        #endregion

        #region Vista-Detalle
        private string SQLSearchDetail(int valConsecutivoPlanilla)
        {
            string sqlWhere = "";
            // Reads the field mConsecutivoCompania rather than the current company, so the
            // property must be set (for example by ClrRecord) before SearchDetail.
            sqlWhere = LibDb.Sql.SqlIntValueWithAnd(sqlWhere, GetFN_ConsecutivoCompania(), this.mConsecutivoCompania);
            sqlWhere = LibDb.Sql.SqlIntValueWithAnd(sqlWhere, GetFN_ConsecutivoPlanilla(), valConsecutivoPlanilla);
            return sqlWhere;
        }

        /// <summary>
        /// Returns true when rows exist; the properties take the first row's values only when
        /// valSetValues is set.
        /// </summary>
        public bool SearchDetail(eAccionSR valAction, int valConsecutivoPlanilla, bool valSetValues)
        {
            bool Result = false;
            // Loads every row of the planilla into mDataSet.Tables[0], the table that
            // FillArrayWithDataSet and FillDataSetWithArray then use.
            InitAndFillDataSet(valAction, SQLSearchDetail(valConsecutivoPlanilla), ListOfFieldsForInput());
            if (mDataSet.Tables[0].Rows.Count != 0)
            {
                Result = true;
                if (valSetValues)
                {
                    SetValuesWithDataSet();
                }
            }
            return Result;
        }
  
        private string ListOfFieldsForInput()
        {
            string s = GetFN_ConsecutivoCompania() + ", " +
                       GetFN_ConsecutivoPlanilla() + ", " +
                       GetFN_ConsecutivoRenglon() + ", " +
                       GetFN_NumeroDeFila() + ", " +
                       GetFN_MontoAReajustar() + ", " +
                       GetFN_MontoReajustePorInflacion();
            return s;
        }

        public void FillArrayWithDataSet(ref recDPJReajustePorInflacion[] refArray)
        {
            // Replaces every element with a fresh record and keeps the array length. Five rows
            // read into an array of three copy only the first three. Two rows into an array of
            // three leave the last element at its cleared values.
            recDPJReajustePorInflacion.InitializeArray(ref refArray, refArray.GetLength(0));
            for (int i = 0; i < mDataSet.Tables[0].Rows.Count; i++)
            {
                mDataRow = mDataSet.Tables[0].Rows[i];
                // Each pass overwrites the properties, so after the loop they hold the last row's
                // values.
                SetValuesWithDataRow(mDataRow);
                if (i < refArray.GetLength(0))
                {
                    refArray[i].ConsecutivoCompania = ConsecutivoCompania;
                    refArray[i].ConsecutivoPlanilla = ConsecutivoPlanilla;
                    refArray[i].ConsecutivoRenglon = ConsecutivoRenglon;
                    refArray[i].NumeroDeFila = NumeroDeFila;
                    refArray[i].MontoAReajustar = MontoAReajustar;
                    refArray[i].MontoReajustePorInflacion = MontoReajustePorInflacion;
                }
            }
        }


        /// <summary>
        /// The company always comes from the current company, and the key values stored in the
        /// elements are ignored. With three elements for planilla 7, the keys become (company, 7,
        /// 1), (company, 7, 2) and (company, 7, 3).
        /// </summary>
        public void FillDataSetWithArray(recDPJReajustePorInflacion[] valArray, int valConsecutivoPlanilla)
        { ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;            for (int i = 0; i < valArray.GetLength(0); i++)
            {
                bool IsAddedRow = false;
                ConsecutivoPlanilla = valConsecutivoPlanilla;
                // The renglon is the element's position plus one, so reordering the array changes
                // which stored row each element updates.
                ConsecutivoRenglon = i + 1;
                NumeroDeFila = valArray[i].NumeroDeFila;
                MontoAReajustar = valArray[i].MontoAReajustar;
                MontoReajustePorInflacion = valArray[i].MontoReajustePorInflacion;

                mDataRow = RowToSetValuesFromArray(ref  IsAddedRow , ConsecutivoCompania, ConsecutivoPlanilla, ConsecutivoRenglon);

                // A new row gets every column and is then added to the table. An existing row is
                // written only when a field differs, so unchanged rows stay unmodified. Rows
                // numbered above the array length are left as they are.
                if (IsAddedRow)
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

        /// <summary>
        /// Rows.Find needs a primary key defined on the DataTable, with its columns in the order of
        /// pk. A row from NewRow stays detached until the caller adds it.
        /// </summary>
        private DataRow RowToSetValuesFromArray(ref bool refIsAddedRow,                                                 int valConsecutivoCompania, 
                                                int valConsecutivoPlanilla, 
                                                int valConsecutivoRenglon)
        {
            Object[] pk = { valConsecutivoCompania, 
                            valConsecutivoPlanilla, 
                            valConsecutivoRenglon };
            refIsAddedRow = false;
            DataRow Result = mDataSet.Tables[0].Rows.Find(pk);
            if (Result == null)
            {
                Result = mDataSet.Tables[0].NewRow();
                refIsAddedRow = true;
            }
            return Result;
        }

        public bool DetailArrayWasModified(recDPJReajustePorInflacion[] valArray, int valConsecutivoPlanilla)
        {
            // The array is applied to mDataSet as a side effect, so the data set still holds those
            // changes after the result is returned.
            FillDataSetWithArray(valArray, valConsecutivoPlanilla);
            bool Result = LibDb.Db.DataSetHasChanges(mDataSet);
            return Result;
        }
        #endregion

        #region Validar Todo
         
        public override bool ValidateAll(eAccionSR valAction, out string outErrorMessage)
        {
            string ErrorMessage = "";
            bool Result = true;

            // The && stops at the first failing check, so the message names only the first invalid
            // field.
            Result = IsValidConsecutivoCompania(valAction, ConsecutivoCompania, ref ErrorMessage);
            Result = Result && IsValidConsecutivoPlanilla(valAction, ConsecutivoPlanilla, ref ErrorMessage);
            Result = Result && IsValidConsecutivoRenglon(valAction, ConsecutivoRenglon, ref ErrorMessage);

            outErrorMessage = ErrorMessage;
            return Result;
        }

        public bool IsValidConsecutivoCompania(eAccionSR valAction, int valConsecutivoCompania, ref string refErrorMessage)
        {
            bool Result = true;
            // Deleting or printing skips this check.
            if (valAction == eAccionSR.Borrar || valAction == eAccionSR.Imprimir)
            {
                return true;
            }
            // The company must equal the current company; a value of 2 while the current company
            // is 1 fails, and it is reported as a required field.
            if (valConsecutivoCompania == 0 ||
                valConsecutivoCompania != clsCompaniaActual.ConsecutivoCompania)
            {
                refErrorMessage = BuildValidationMessage(refErrorMessage, MsgRequiredField(GetFN_ConsecutivoCompania()));
                Result = false;
            }
            return Result;
    }

        public bool IsValidConsecutivoPlanilla(eAccionSR valAction, int valConsecutivoPlanilla, ref string refErrorMessage)
        {
            bool Result = true;
            if (valAction == eAccionSR.Borrar || valAction == eAccionSR.Imprimir)
            {
                return true;
            }
            // Zero is treated as not assigned.
            if (valConsecutivoPlanilla == 0)
            {
                refErrorMessage = BuildValidationMessage(refErrorMessage, MsgRequiredField(GetFN_ConsecutivoPlanilla()));
                Result = false;
            }
            return Result;
        }


        public bool IsValidConsecutivoRenglon(eAccionSR valAction, int valConsecutivoRenglon, ref string refErrorMessage)
        {
            bool Result = true;
            if (valAction == eAccionSR.Borrar || valAction == eAccionSR.Imprimir)
            {
                return true;
            }
            // Zero is treated as not assigned; ExecuteProcessBeforeInsert replaces it before an
            // insert.
            if (valConsecutivoRenglon == 0)
            {
                refErrorMessage = BuildValidationMessage(refErrorMessage, MsgRequiredField(GetFN_ConsecutivoRenglon()));
                Result = false;
            }
            return Result;
        }
        
        #endregion

        #region Inserción de Filas Externas

        public override bool InsertFromExternalDataRow(DataRow valRow, out string outErrorMsg)
        {
            // Order matters: clearing first gives defaults for columns the external row lacks, and
            // the company is set last so the external row's company never survives.
            ClrRecord();
            SetValuesWithDataRow(valRow);
            ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
            return InsertRecord(out outErrorMsg);
        }

        #endregion
    }
}
