/*
 * Reads and writes rows of IGDer_RarOtrosActivosYPasivos. Each row is keyed by company, worksheet
 * and line consecutive, and holds a row number and three amounts. Values pass between the typed
 * properties, the current DataRow mDataRow and arrays of recRarOtrosActivosYPasivos. On the read
 * path, SearchDetail loads one worksheet's rows into mDataSet, and FillArrayWithDataSet then
 * places each row in the array by its row number. On the write path, FillDataSetWithArray numbers
 * the array items from 1, finds or creates the matching DataRow, and writes values only into new
 * or changed rows; DetailArrayWasModified runs that and reports whether mDataSet now has changes.
 * AddForeignKeys ties each row to its parent row in the table of clsRar23Nav by company and
 * worksheet.
 */
using System;
using LibCyretra.Base;
using LibDb;
using LibCyretra.DB;
using LibCyretra.CommonModules;
using LibCyretra.DefGen;    
using System.Data;
using LibCyretra.Navigator;

namespace Der
{
    public class clsRarOtrosActivosYPasivosNav : LibBaseNavigator
    {
        /// <summary>
        /// The first three fields form the primary key in the order that PrimaryKeyFields returns
        /// and that RowToSetValuesFromArray builds.
        /// </summary>
        private int     mConsecutivoCompania;
        private int     mConsecutivoPlanilla;
        private int     mConsecutivoRenglon;
        private int     mNumeroDeFila;
        private decimal mCostoNeto;
        private decimal mValorAjustePorInflacion;
        private decimal mValorAjustado;
        
        public clsRarOtrosActivosYPasivosNav()
            : base()
        {
        }

        public override string MessageName()
        {
            return "Otros Activos y Pasivos";
        }

        public override string ClassName()
        {
            return "clsRarOtrosActivosYPasivosNav";
        }

        public override string GetTableName()
        {
            return "IGDer_RarOtrosActivosYPasivos";
        }

        /// <summary>
        /// The company comes from the current company and every other field becomes zero. After a
        /// clear, CanBeInserted returns false until a nonzero line consecutive is set.
        /// </summary>
        public override void ClrRecord()
        {
            ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
            ConsecutivoPlanilla = 0;
            ConsecutivoRenglon = 0;
            NumeroDeFila = 0;
            CostoNeto = 0;
            ValorAjustePorInflacion = 0;
            ValorAjustado = 0;
        }
        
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

        public decimal CostoNeto 
        {
            get
            {
                return mCostoNeto;
            }
            set
            {
                mCostoNeto = value;
            }
        }

        public decimal ValorAjustePorInflacion 
        {
            get
            {
                return mValorAjustePorInflacion;
            }
            set
            {
                mValorAjustePorInflacion = value;
            }
        }

        public decimal ValorAjustado 
        {
            get
            {
                return mValorAjustado;
            }
            set
            {
                mValorAjustado = value;
            }
        }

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

        public string GetFN_CostoNeto()
        {
            return "CostoNeto";
        }

        public string GetFN_ValorAjustePorInflacion()
        {
            return "ValorAjustePorInflacion";
        }

        public string GetFN_ValorAjustado()
        {
            return "ValorAjustado";
        }

        public override bool CanBeChoosen(eAccionSR valAction, bool valShowMessage)
        {
            return true;
        }

        /// <summary>
        /// Only the company and the line consecutive are checked here. A zero worksheet consecutive
        /// still passes this check and is caught only by ValidateAll.
        /// </summary>
        public override bool CanBeInserted()
        {
            bool result = false;
            if ((ConsecutivoCompania != 0) && (ConsecutivoRenglon != 0))
                result = true;
            return result;
        }

        /// <summary>
        /// Keeps drawing a new consecutive while the line is zero or already taken in this
        /// worksheet of the company, so two rows never share a key.
        /// </summary>
        public override bool ExecuteProcessBeforeInsert()
        {
            // The search passes false, so a row that is found does not overwrite the properties
            // about to be inserted. It filters on the current company and on the
            // ConsecutivoPlanilla property, so the worksheet must be set before insert.
            while ((ConsecutivoRenglon == 0) || (SearchByConsecutivoRenglon(mConsecutivoRenglon, false)))
                ConsecutivoRenglon = LibBaseNavigator.GenerateNextIntConsecutive(GetFN_ConsecutivoRenglon(), GetTableName(), "");
            return true;
        }

        public override string PrimaryKeyFields()
        {
            // Returns the string "ConsecutivoCompania, ConsecutivoPlanilla, ConsecutivoRenglon".
            return (GetFN_ConsecutivoCompania() + ", " + GetFN_ConsecutivoPlanilla() + ", " + GetFN_ConsecutivoRenglon());
        }

        /// <summary>
        /// Checks the fields in declaration order and stops at the first one that is null or
        /// differs from its property. All seven columns are compared, key columns included.
        /// </summary>
        public override bool RecordWasModifiedByCurrentUser()
        {
            bool result = false;
            if (FieldIsNullOrDifferentTo(GetFN_ConsecutivoCompania(), ConsecutivoCompania))
                result = true;
            else if (FieldIsNullOrDifferentTo(GetFN_ConsecutivoPlanilla(), ConsecutivoPlanilla))
                result = true;
            else if (FieldIsNullOrDifferentTo(GetFN_ConsecutivoRenglon(), ConsecutivoRenglon))
                result = true;
            else if (FieldIsNullOrDifferentTo(GetFN_NumeroDeFila(), NumeroDeFila))
                result = true;
            else if (FieldIsNullOrDifferentTo(GetFN_CostoNeto(), CostoNeto))
                result = true;
            else if (FieldIsNullOrDifferentTo(GetFN_ValorAjustePorInflacion(), ValorAjustePorInflacion))
                result = true;
            else if (FieldIsNullOrDifferentTo(GetFN_ValorAjustado(), ValorAjustado))
                result = true;
            return (result);
        }

        public override void SetDataSetWithValues(eAccionSR valAction)
        {
            // The three key columns are written only on Insertar, so an update never changes a
            // row's key. The four data columns below are written on every action. Each write is
            // guarded by ColumnInTable, so a column that is missing from the loaded table is
            // skipped.
            if ((valAction == eAccionSR.Insertar) && ColumnInTable(GetFN_ConsecutivoCompania()))
                mDataRow[GetFN_ConsecutivoCompania()] = ConsecutivoCompania;
            if ((valAction == eAccionSR.Insertar) && ColumnInTable(GetFN_ConsecutivoPlanilla()))
                mDataRow[GetFN_ConsecutivoPlanilla()] = ConsecutivoPlanilla;
            if ((valAction == eAccionSR.Insertar) && ColumnInTable(GetFN_ConsecutivoRenglon()))
                mDataRow[GetFN_ConsecutivoRenglon()] = ConsecutivoRenglon;
            if ( ColumnInTable(GetFN_NumeroDeFila()))
                mDataRow[GetFN_NumeroDeFila()] = NumeroDeFila;
            if ( ColumnInTable(GetFN_CostoNeto()))
                mDataRow[GetFN_CostoNeto()] = CostoNeto;
            if ( ColumnInTable(GetFN_ValorAjustePorInflacion()))
                mDataRow[GetFN_ValorAjustePorInflacion()] = ValorAjustePorInflacion;
            if ( ColumnInTable(GetFN_ValorAjustado()))
                mDataRow[GetFN_ValorAjustado()] = ValorAjustado;
        }

        public override void SetValuesWithDataSet()
        {
            // A null row leaves every property unchanged. A column that is null or missing also
            // keeps the property's previous value, so stale values remain unless ClrRecord ran
            // first.
            if (mDataRow == null)
                return;

            // The integer columns are converted through their string text, while the decimal
            // columns go straight to LibConvert.ToDec.
            if (ColumnInTable(GetFN_ConsecutivoCompania()) && !LibConvert.IsNull(mDataRow[GetFN_ConsecutivoCompania()]))
                ConsecutivoCompania = LibConvert.ToInt(mDataRow[GetFN_ConsecutivoCompania()].ToString());
            if (ColumnInTable(GetFN_ConsecutivoPlanilla()) && !LibConvert.IsNull(mDataRow[GetFN_ConsecutivoPlanilla()]))
                ConsecutivoPlanilla = LibConvert.ToInt(mDataRow[GetFN_ConsecutivoPlanilla()].ToString());
            if (ColumnInTable(GetFN_ConsecutivoRenglon()) && !LibConvert.IsNull(mDataRow[GetFN_ConsecutivoRenglon()]))
                ConsecutivoRenglon = LibConvert.ToInt(mDataRow[GetFN_ConsecutivoRenglon()].ToString());
            if (ColumnInTable(GetFN_NumeroDeFila()) && !LibConvert.IsNull(mDataRow[GetFN_NumeroDeFila()]))
                NumeroDeFila = LibConvert.ToInt(mDataRow[GetFN_NumeroDeFila()].ToString());
            if (ColumnInTable(GetFN_CostoNeto()) && !LibConvert.IsNull(mDataRow[GetFN_CostoNeto()]))
                CostoNeto = LibConvert.ToDec(mDataRow[GetFN_CostoNeto()]);
            if (ColumnInTable(GetFN_ValorAjustePorInflacion()) && !LibConvert.IsNull(mDataRow[GetFN_ValorAjustePorInflacion()]))
                ValorAjustePorInflacion = LibConvert.ToDec(mDataRow[GetFN_ValorAjustePorInflacion()]);
            if (ColumnInTable(GetFN_ValorAjustado()) && !LibConvert.IsNull(mDataRow[GetFN_ValorAjustado()]))
                ValorAjustado = LibConvert.ToDec(mDataRow[GetFN_ValorAjustado()]);
        }

        public override string SQLCreateTable()
        {
            string sql = "";
            // The three key columns are numeric(10,0) NOT NULL, NumeroDeFila is numeric(10,0) and
            // nullable, the three amounts are decimal(25,4), and the timestamp column comes last.
            sql = LibDb.Sql.CreateTable(GetTableName()) + " ( ";
            sql += GetFN_ConsecutivoCompania() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, ";
            sql += GetFN_ConsecutivoPlanilla() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, ";
            sql += GetFN_ConsecutivoRenglon() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, ";
            sql += GetFN_NumeroDeFila() + LibDb.Sql.NumericTypeForDb(10, 0) + ", ";
            sql += GetFN_CostoNeto() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            sql += GetFN_ValorAjustePorInflacion() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            sql += GetFN_ValorAjustado() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            sql += GetFN_TimeStamp() + LibDb.Sql.TimeStampTypeForDb() + ")";
            return (sql);
        }

        public bool SearchByConsecutivoRenglon(int valConsecutivoRenglon, bool valSetValues)
        {
            // The WHERE clause combines line, company and worksheet with AND. The company comes
            // from clsCompaniaActual, not from the ConsecutivoCompania property.
            string sWhere = LibDb.Sql.SqlIntValueWithAnd("", GetFN_ConsecutivoRenglon(), valConsecutivoRenglon);
            sWhere = LibDb.Sql.SqlIntValueWithAnd(sWhere, GetFN_ConsecutivoCompania(), clsCompaniaActual.ConsecutivoCompania);
            sWhere = LibDb.Sql.SqlIntValueWithAnd(sWhere, GetFN_ConsecutivoPlanilla(), ConsecutivoPlanilla);
            return SearchBySqlWhereClause(sWhere, valSetValues);
        }

        public override void AddForeignKeys()
        {
            clsRar23Nav refNav = new clsRar23Nav();
            // The pairs (ConsecutivoCompania, ConsecutivoPlanilla) in this table reference the
            // same two columns in the table of clsRar23Nav, matched by position in the two arrays.
            LibDb.Db.AddForeignKey(refNav.GetTableName(), GetTableName(), new string[] { refNav.GetFN_ConsecutivoCompania(), refNav.GetFN_ConsecutivoPlanilla() }, new string[] { GetFN_ConsecutivoCompania(), GetFN_ConsecutivoPlanilla() }, true);
        }

        /// <summary>
        /// Unlike SearchByConsecutivoRenglon, this filter takes the company from the
        /// ConsecutivoCompania property. It selects every line of one worksheet.
        /// </summary>
        private string SQLSearchDetail(int valConsecutivoPlanilla)
        {
            string sql = "";
            sql = LibDb.Sql.SqlIntValueWithAnd(sql, GetFN_ConsecutivoCompania(), ConsecutivoCompania);
            sql = LibDb.Sql.SqlIntValueWithAnd(sql, GetFN_ConsecutivoPlanilla(), valConsecutivoPlanilla);
            return sql;
        }

        /// <summary>
        /// Returns true when rows exist; the properties take the first row's values only when
        /// valSetValues is set.
        /// </summary>
        public bool SearchDetail(eAccionSR valAction, int valConsecutivoPlanilla, bool valSetValues)
        {
            bool result = false;
            // Only the seven columns of ListOfFieldsForInput are loaded, so the timestamp column
            // is absent, and ColumnInTable skips it in the later reads and writes.
            InitAndFillDataSet(valAction, SQLSearchDetail(valConsecutivoPlanilla), ListOfFieldsForInput());
            // Only the first table of mDataSet is checked. A worksheet with no lines gives false,
            // and the properties are left as they were.
            if (mDataSet.Tables[0].Rows.Count != 0)
            {
                result = true;
                if (valSetValues)
                {
                    SetValuesWithDataSet();
                }
            }
            return result;

        }

        private string ListOfFieldsForInput()
        {
            return (GetFN_ConsecutivoCompania() + ", " + GetFN_ConsecutivoPlanilla() + ", " + GetFN_ConsecutivoRenglon() + ", " + GetFN_NumeroDeFila() + ", " + GetFN_CostoNeto() + ", " + GetFN_ValorAjustePorInflacion() + ", " + GetFN_ValorAjustado());
        }

        public void FillArrayWithDataSet(ref recRarOtrosActivosYPasivos[] refArray)
        {
            // The array is replaced by fresh cleared records of the same length. The caller must
            // pass a non-null array that is already sized to the number of rows expected, and any
            // earlier contents are lost.
            recRarOtrosActivosYPasivos.InitializeArray(ref refArray, refArray.GetLength(0));
            for (int mRowIndex = 0; mRowIndex < mDataSet.Tables[0].Rows.Count; mRowIndex++)
            {
                mDataRow = mDataSet.Tables[0].Rows[mRowIndex];
                SetValuesWithDataRow(mDataRow);

                // NumeroDeFila is 1-based. For example, with an array of length 10, row number 3
                // goes to index 2, while row number 0 or 11 is skipped. If two rows share a row
                // number, the later one overwrites the earlier.
                if ((NumeroDeFila > 0) && (NumeroDeFila - 1 < refArray.GetLength(0)))
                {
                    refArray[NumeroDeFila - 1].ConsecutivoCompania = ConsecutivoCompania;
                    refArray[NumeroDeFila - 1].ConsecutivoPlanilla = ConsecutivoPlanilla;
                    refArray[NumeroDeFila - 1].ConsecutivoRenglon = ConsecutivoRenglon;
                    refArray[NumeroDeFila - 1].NumeroDeFila = NumeroDeFila;
                    refArray[NumeroDeFila - 1].CostoNeto = CostoNeto;
                    refArray[NumeroDeFila - 1].ValorAjustePorInflacion = ValorAjustePorInflacion;
                    refArray[NumeroDeFila - 1].ValorAjustado = ValorAjustado;
                }
            }
        }

        /// <summary>
        /// mDataSet must already hold this worksheet's rows, as SearchDetail loads them, and its
        /// table needs a primary key, because DataRowCollection.Find throws
        /// MissingPrimaryKeyException without one.
        /// </summary>
        public void FillDataSetWithArray(recRarOtrosActivosYPasivos[] valArray, int valConsecutivoPlanilla)
        {
            // The company comes from the current company and the worksheet from the argument, so
            // both override whatever the array items carry.
            ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
            for (int mRowIndex = 0; mRowIndex < valArray.GetLength(0); mRowIndex++)
            {
                bool RowIsAddedRow
                     = false;
                ConsecutivoPlanilla = valConsecutivoPlanilla;
                // Both the line consecutive and the row number come from the item's position, so
                // index 0 becomes 1. The array's own key and row number fields are ignored. Table
                // rows beyond the array's length are neither removed nor changed here.
                ConsecutivoRenglon = mRowIndex + 1;
                NumeroDeFila = mRowIndex + 1;
                CostoNeto = valArray[mRowIndex].CostoNeto;
                ValorAjustePorInflacion = valArray[mRowIndex].ValorAjustePorInflacion;
                ValorAjustado = valArray[mRowIndex].ValorAjustado;

                // A new row gets every column, key included, and is then added to the table. An
                // existing row is rewritten, without its key columns, only when a field differs,
                // so unchanged items leave no pending change.
                mDataRow = RowToSetValuesFromArray(ref RowIsAddedRow, ConsecutivoCompania, ConsecutivoPlanilla, ConsecutivoRenglon);
                if (RowIsAddedRow)
                {
                    SetDataSetWithValues(eAccionSR.Insertar);
                    mDataSet.Tables[0].Rows.Add(mDataRow);
                }
                else if (RecordWasModifiedByCurrentUser())
                    SetDataSetWithValues(eAccionSR.Actualizar);
            }
        }

        private DataRow RowToSetValuesFromArray(ref bool refIsAddedRow, int valConsecutivoCompania, int valConsecutivoPlanilla, int valConsecutivoRenglon)
        {
            // The key values must follow the order of the DataTable's primary key columns, which
            // is company, worksheet and line.
            object[] DataRowKey = new Object[3];
            DataRowKey[0] = valConsecutivoCompania;
            DataRowKey[1] = valConsecutivoPlanilla;
            DataRowKey[2] = valConsecutivoRenglon;
            refIsAddedRow = false;
            // When no row matches, a detached new row is returned and refIsAddedRow tells the
            // caller to add it to the table.
            DataRow ConsecRow = mDataSet.Tables[0].Rows.Find(DataRowKey);
            if (ConsecRow == null)
            {
                ConsecRow = mDataSet.Tables[0].NewRow();
                refIsAddedRow = true;
            }
            return ConsecRow;
        }

        /// <summary>
        /// Filling the data set is not undone, so the changes stay staged in mDataSet after this
        /// returns, whether the answer is true or false.
        /// </summary>
        public bool DetailArrayWasModified(recRarOtrosActivosYPasivos[] valArray, int valConsecutivoPlanilla)
        {
            FillDataSetWithArray(valArray, valConsecutivoPlanilla);
            return LibDb.Db.DataSetHasChanges(mDataSet);
        }

        public override bool ValidateAll(eAccionSR valAction, out string outErrorMessage)
        {
            string sErrorMessage = "";
            bool result = true;
            // The checks chain with &&, so once one fails the later ones are skipped, and the
            // message names only the first failing field.
            result = IsValidConsecutivoCompania(valAction, ConsecutivoCompania, ref sErrorMessage);
            result = result && IsValidConsecutivoPlanilla(valAction, ConsecutivoPlanilla, ref sErrorMessage);
            result = result && IsValidConsecutivoRenglon(valAction, ConsecutivoRenglon, ref sErrorMessage);
            outErrorMessage = sErrorMessage;
            return (result);
        }

        public bool IsValidConsecutivoCompania(eAccionSR valAction, int valConsecutivoCompania, ref string refErrorMessage)
        {
            bool result = true;
            // Borrar and AgregarXML skip this check. The same bypass appears in the other two
            // validators.
            if ((valAction == eAccionSR.Borrar) || (valAction == eAccionSR.AgregarXML))
                return true;
            // The company must be nonzero and equal to the current company. For example, a record
            // with company 2 while company 1 is open fails with the required-field message.
            if ((valConsecutivoCompania == 0) || (valConsecutivoCompania != clsCompaniaActual.ConsecutivoCompania))
            {
                refErrorMessage = BuildValidationMessage(refErrorMessage, MsgRequiredField(GetFN_ConsecutivoCompania()));
                result = false;
            }
            return result;
        }

        public bool IsValidConsecutivoPlanilla(eAccionSR valAction, int valConsecutivoPlanilla, ref string refErrorMessage)
        {
            bool result = true;
            if ((valAction == eAccionSR.Borrar) || (valAction == eAccionSR.AgregarXML))
                return true;
            if (valConsecutivoPlanilla == 0)
            {
                refErrorMessage = BuildValidationMessage(refErrorMessage, MsgRequiredField(GetFN_ConsecutivoPlanilla()));
                result = false;
            }
            return result;
        }

        public bool IsValidConsecutivoRenglon(eAccionSR valAction, int valConsecutivoRenglon, ref string refErrorMessage)
        {
            bool result = true;
            if ((valAction == eAccionSR.Borrar) || (valAction == eAccionSR.AgregarXML))
                return true;
            if (valConsecutivoRenglon == 0)
            {
                refErrorMessage = BuildValidationMessage(refErrorMessage, MsgRequiredField(GetFN_ConsecutivoRenglon()));
                result = false;
            }
            return result;
        }

        public override bool InsertFromExternalDataRow(DataRow valRow, out string outErrorMsg)
        {
            // Clearing first means that columns the external row lacks, or holds as null, end up
            // as zero. The company is then forced to the current one, whatever the row held.
            ClrRecord();
            SetValuesWithDataRow(valRow);
            ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
            return InsertRecord(out outErrorMsg);
        }
    } // clsRarOtrosActivosYPasivosNav
}
