using System.Data;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;

namespace Der
{
    /// <summary>
    /// In-memory copy of one detail row of the supporting statement, used to move rows between the
    /// dataset and the form.
    /// </summary>
    public class recDPJEstadoDemostrativoFET
    {
       private int mConsecutivoCompania;
       private int mConsecutivoPlanilla;
       private int mConsecutivoRenglon;
       private int mNumeroDeFila;
       private decimal mDatosContables;

       public recDPJEstadoDemostrativoFET()
        {
            ClrRecord();
        }

        public void ClrRecord()
        {
            // A new record belongs to the current company by default.
            ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
            ConsecutivoPlanilla = 0;
            ConsecutivoRenglon = 0;
            NumeroDeFila = 0;
            DatosContables = 0;
        }
        #region Propertys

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
        public decimal DatosContables
        {
            get { return mDatosContables; }
            set { mDatosContables = value; }
        }
 
       #endregion
        #region Funciones

        /// <summary>
        /// Replaces the array with valRowCount new records, so any earlier contents are discarded.
        /// </summary>
        public static void InitializeArray(ref recDPJEstadoDemostrativoFET[] refArray, int valRowCount)
        {
            refArray = new recDPJEstadoDemostrativoFET[valRowCount];
            for (int i = 0; i < valRowCount; i++)
            {
                refArray[i] = new recDPJEstadoDemostrativoFET();
            }
        }

        #endregion
    }


    /// <summary>
    /// Navigator for the detail rows of the supporting statement, keyed by company, return and row
    /// number.
    /// </summary>
    public class clsDPJEstadoDemostrativoFETNav : LibBaseNavigator
    {
        private int mConsecutivoCompania;
        private int mConsecutivoPlanilla;
        private int mConsecutivoRenglon;
        private int mNumeroDeFila;
        private decimal mDatosContables;


        #region Constructores

        public clsDPJEstadoDemostrativoFETNav()
            : base()
        {
        }

        #endregion
        #region Funciones de Navegacion

        public override string MessageName()
        {
            return "Edo. Demostrativo Fte. Extrat.";
        }

        public override string ClassName()
        {
            return "clsDPJEstadoDemostrativoFETNav";
        }

        public override string GetTableName()
        {
            return "IGDer_DPJEstadoDemostrativoFET";
        }

        public override void ClrRecord()
        {
            ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
            ConsecutivoPlanilla = 0;
            ConsecutivoRenglon = 0;
            NumeroDeFila = 0;
            DatosContables = 0;
        }

        #endregion
        #region Propiedades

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
        public decimal DatosContables
        {
            get { return mDatosContables; }
            set { mDatosContables = value; }
        }

      


        #endregion
        #region Set Fieldnames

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
        public string GetFN_DatosContables()
        {
            return "DatosContables";
        }

        #endregion
        #region Funciones Rel. con los atributos de la clase

        public override bool CanBeChoosen(eAccionSR valAction, bool valShowMessage)
        {
            return true;
        }

        public override bool CanBeInserted()
        {
            bool result = false;
            // ConsecutivoPlanilla is not checked here; ValidateAll is what rejects a zero value.
            if (ConsecutivoCompania != 0 && ConsecutivoRenglon != 0)
            {
                result = true;
            }
            return result;
        }

        public override bool ExecuteProcessBeforeInsert()
        {
            // Keeps generating numbers until it finds one not already used in this form,
            // because the generated value may collide with an existing row.
            while (ConsecutivoRenglon == 0 || SearchByConsecutivoRenglon(mConsecutivoRenglon, false))
            {
                ConsecutivoRenglon = GenerateNextIntConsecutive(GetFN_ConsecutivoRenglon(), GetTableName(), "");
            }
            return true;
        }

        public override string PrimaryKeyFields()
        {
            // The field order must match the key values passed to Rows.Find in
            // RowToSetValuesFromArray.
            return GetFN_ConsecutivoCompania() + ", " + GetFN_ConsecutivoPlanilla() + ", " + GetFN_ConsecutivoRenglon();
        }

        public override bool RecordWasModifiedByCurrentUser()
        {
            bool result = false;
            if (FieldIsNullOrDifferentTo(GetFN_ConsecutivoCompania(), ConsecutivoCompania))
            {
                result = true;
            }
            else if (FieldIsNullOrDifferentTo(GetFN_ConsecutivoPlanilla(), ConsecutivoPlanilla))
            {
                result = true;
            }
            else if (FieldIsNullOrDifferentTo(GetFN_ConsecutivoRenglon(), ConsecutivoRenglon))
            {
                result = true;
            }
            else if (FieldIsNullOrDifferentTo(GetFN_NumeroDeFila(), NumeroDeFila))
            {
                result = true;
            }
            else if (FieldIsNullOrDifferentTo(GetFN_DatosContables(), DatosContables))
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Key columns are written only on insert, so an update never changes the identity of the
        /// row.
        /// </summary>
        public override void SetDataSetWithValues(eAccionSR valAction)
        {
            if (valAction == eAccionSR.Insert && ColumnInTable(GetFN_ConsecutivoCompania()))
            {
                mDataRow[GetFN_ConsecutivoCompania()] = ConsecutivoCompania;
            }
            if (valAction == eAccionSR.Insert && ColumnInTable(GetFN_ConsecutivoPlanilla()))
            {
                mDataRow[GetFN_ConsecutivoPlanilla()] = ConsecutivoPlanilla;
            }
            if (valAction == eAccionSR.Insert && ColumnInTable(GetFN_ConsecutivoRenglon()))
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
            if (mDataRow == null)
            {
                return;
            }
            if (ColumnInTable(GetFN_ConsecutivoCompania()) && !LibConvert.IsNull(mDataRow[GetFN_ConsecutivoCompania()]))
            {
                // The value goes through ToString before ToInt, while DatosContables is converted
                // directly.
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
                DatosContables = LibConvert.ToDec(mDataRow[GetFN_DatosContables()]);
            }
        }

        public override string SQLCreateTable()
        {
            string xCreateSql = "";

            xCreateSql = LibDb.Sql.CreateTable(GetTableName()) + " ( ";
            // All three NOT NULL constraints get the same name, because the table name plus
            // "Consecutiv" does not differ between columns.
            xCreateSql = xCreateSql + GetFN_ConsecutivoCompania() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, ";
            xCreateSql = xCreateSql + GetFN_ConsecutivoPlanilla() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, ";
            xCreateSql = xCreateSql + GetFN_ConsecutivoRenglon() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, ";
            xCreateSql = xCreateSql + GetFN_NumeroDeFila() + LibDb.Sql.NumericTypeForDb(10, 0) + ", ";
            xCreateSql = xCreateSql + GetFN_DatosContables() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
            // Only the three key columns are NOT NULL; the others accept nulls, which
            // SetValuesWithDataSet skips, leaving the current values in place.
            xCreateSql = xCreateSql + GetFN_TimeStamp() + LibDb.Sql.TimeStampTypeForDb() + ")";

            return xCreateSql;

        }

        #endregion
        #region Busquedas

        public bool SearchByConsecutivoCompania(int valConsecutivoCompania, bool valSetValues)
        {
            string rawWhere = "";
            // The company is filtered twice, once by the argument and once by the current company,
            // so a different company never matches.
            rawWhere = LibDb.Sql.SqlIntValueWithAnd(rawWhere, GetFN_ConsecutivoCompania(), valConsecutivoCompania);
            // Filtra tambien por compania
            rawWhere = LibDb.Sql.SqlIntValueWithAnd(rawWhere, GetFN_ConsecutivoCompania(), clsCompaniaActual.ConsecutivoCompania);
            return SearchBySqlWhereClause(rawWhere, valSetValues);
        }

        public bool SearchByConsecutivoRenglon(int valConsecutivoRenglon, bool valSetValues)
        {
            string rawWhere = "";
            rawWhere = LibDb.Sql.SqlIntValueWithAnd(rawWhere, GetFN_ConsecutivoRenglon(), valConsecutivoRenglon);
            // Filtra tambien por compania
            rawWhere = LibDb.Sql.SqlIntValueWithAnd(rawWhere, GetFN_ConsecutivoCompania(), clsCompaniaActual.ConsecutivoCompania);
            rawWhere = LibDb.Sql.SqlIntValueWithAnd(rawWhere, GetFN_ConsecutivoPlanilla(), ConsecutivoPlanilla);
            return SearchBySqlWhereClause(rawWhere, valSetValues);
        }

        #endregion
        #region Relacion con otros Navegadores

        public override void AddForeignKeys()
        {
            clsDPJ26Nav insDetalleDeRetenciones = new clsDPJ26Nav();
            // Links the detail rows to their parent return through company and return number.
            LibDb.Db.AddForeignKey(insDetalleDeRetenciones.GetTableName(), GetTableName(), new string[] { insDetalleDeRetenciones.GetFN_ConsecutivoCompania(), insDetalleDeRetenciones.GetFN_ConsecutivoPlanilla() }, new string[] { GetFN_ConsecutivoCompania(), GetFN_ConsecutivoPlanilla() }, true);
        }

        private string SQLSearchDetail(int valConsecutivoPlanilla)
        {
            string rawWhere = "";
            rawWhere = LibDb.Sql.SqlIntValueWithAnd(rawWhere, GetFN_ConsecutivoCompania(), ConsecutivoCompania);
            rawWhere = LibDb.Sql.SqlIntValueWithAnd(rawWhere, GetFN_ConsecutivoPlanilla(), valConsecutivoPlanilla);
            return rawWhere;
        }

        /// <summary>
        /// Returns true when rows exist; the properties take the first row's values only when
        /// valSetValues is set.
        /// </summary>
        public bool SearchDetail(eAccionSR valAction, int valConsecutivoPlanilla, bool valSetValues)
        {
            bool result = false;
            InitAndFillDataSet(valAction, SQLSearchDetail(valConsecutivoPlanilla), ListOfFieldsForInput());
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
            return 
                GetFN_ConsecutivoCompania() +
                ", " + GetFN_ConsecutivoPlanilla() +
                ", " + GetFN_ConsecutivoRenglon() +
                ", " + GetFN_NumeroDeFila() +
                ", " + GetFN_DatosContables();


        }

        /// <summary>
        /// The array keeps the size it had on entry; rows beyond that size are read but dropped,
        /// and leftover slots stay cleared.
        /// </summary>
        public void FillArrayWithDataSet(ref recDPJEstadoDemostrativoFET[] refArray)
        {
            recDPJEstadoDemostrativoFET.InitializeArray(ref refArray, refArray.GetLength(0));
            for (int i = 0; i < mDataSet.Tables[0].Rows.Count; i++)
            {
                mDataRow = mDataSet.Tables[0].Rows[i];
                SetValuesWithDataRow(mDataRow);
                if (i < refArray.GetLength(0))
                {
                    refArray[i].ConsecutivoCompania = ConsecutivoCompania;
                    refArray[i].ConsecutivoPlanilla = ConsecutivoPlanilla;
                    refArray[i].ConsecutivoRenglon = ConsecutivoRenglon;
                    refArray[i].NumeroDeFila = NumeroDeFila;
                    refArray[i].DatosContables = DatosContables;
                }
            }
        }



        /// <summary>
        /// Row numbers are reassigned from array position, 1-based, so reordering the array changes
        /// which stored row each entry updates. Stored rows past the array length are neither
        /// removed nor changed.
        /// </summary>
        public void FillDataSetWithArray(recDPJEstadoDemostrativoFET[] valArray, int valConsecutivoPlanilla)
        {
            ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
            for (int i = 0; i < valArray.GetLength(0); i++)
            {
                bool refIsAddedRow = false;
                ConsecutivoPlanilla = valConsecutivoPlanilla;
                ConsecutivoRenglon = i + 1;
                NumeroDeFila = valArray[i].NumeroDeFila;
                DatosContables = valArray[i].DatosContables;
                mDataRow = RowToSetValuesFromArray(ref refIsAddedRow, ConsecutivoCompania, ConsecutivoPlanilla, ConsecutivoRenglon);
                if (refIsAddedRow)
                {
                    SetDataSetWithValues(eAccionSR.Insert);
                    mDataSet.Tables[0].Rows.Add(mDataRow);
                }
                else if (RecordWasModifiedByCurrentUser())
                {
                    SetDataSetWithValues(eAccionSR.Update);
                }
            }
        }

        private DataRow RowToSetValuesFromArray(ref bool refIsAddedRow, int valConsecutivoCompania, int valConsecutivoPlanilla, int valConsecutivoRenglon)
        {
            refIsAddedRow = false;
            // Find needs the table's primary key to be set in the order company, return, row.
            DataRow result = mDataSet.Tables[0].Rows.Find(new object[] { valConsecutivoCompania, valConsecutivoPlanilla, valConsecutivoRenglon });
            if (result == null)
            {
                result = mDataSet.Tables[0].NewRow();
                refIsAddedRow = true;
            }
            return result;
        }

        /// <summary>
        /// This check is not read-only: it writes the array into mDataSet, which leaves the dataset
        /// changed.
        /// </summary>
        public bool DetailArrayWasModified(recDPJEstadoDemostrativoFET[] valArray, int valConsecutivoPlanilla)
        {
            FillDataSetWithArray(valArray, valConsecutivoPlanilla);
            bool result = LibDb.Db.DataSetHasChanges(mDataSet);
            return result;
        }

        #endregion

        #region FuncionesDeValidacion

        public override bool ValidateAll(eAccionSR valAction, out string outErrorMessage)
        {
            string errorMessage = "";
            bool result = true;
            result = IsValidConsecutivoCompania(valAction, ConsecutivoCompania, ref errorMessage);
            result = result && IsValidConsecutivoPlanilla(valAction, ConsecutivoPlanilla, ref errorMessage);
            result = result && IsValidConsecutivoRenglon(valAction, ConsecutivoRenglon, ref errorMessage);
            outErrorMessage = errorMessage;
            return result;
        }

        public bool IsValidConsecutivoCompania(eAccionSR valAction, int valConsecutivoCompania, ref string refErrorMessage)
        {
            bool result = true;
            // Key checks are skipped for searches and for inserts that abort when the row already
            // exists.
            if (valAction == eAccionSR.InsertAbortingIfAlreadyExists || valAction == eAccionSR.Search)
            {
                return true;
            }
            // A row of another company is reported as a missing required field.
            if (valConsecutivoCompania == 0 || valConsecutivoCompania != clsCompaniaActual.ConsecutivoCompania)
            {
                refErrorMessage = BuildValidationMessage(refErrorMessage, MsgRequiredField(GetFN_ConsecutivoCompania()));
                result = false;
            }
            return result;
        }

        public bool IsValidConsecutivoPlanilla(eAccionSR valAction, int valConsecutivoPlanilla, ref string refErrorMessage)
        {
            bool result = true;
            if (valAction == eAccionSR.InsertAbortingIfAlreadyExists || valAction == eAccionSR.Search)
            {
                return true;
            }
            if (valConsecutivoPlanilla == 0)
            {
                refErrorMessage = BuildValidationMessage(refErrorMessage, MsgRequiredField(GetFN_ConsecutivoPlanilla()));
                result = false;
            }
            return result; ;
        }

        public bool IsValidConsecutivoRenglon(eAccionSR valAction, int valConsecutivoRenglon, ref string refErrorMessage)
        {
            bool result = true;
            if (valAction == eAccionSR.InsertAbortingIfAlreadyExists || valAction == eAccionSR.Search)
            {
                return true;
            }
            if (valConsecutivoRenglon == 0)
            {
                refErrorMessage = BuildValidationMessage(refErrorMessage, MsgRequiredField(GetFN_ConsecutivoRenglon()));
                result = false;
            }
            return result; ;
        }
        #endregion

        #region Separacion de datos

        public override bool InsertFromExternalDataRow(System.Data.DataRow valRow, out string outErrorMsg)
        {
            // Company always comes from the current company, whatever the external row holds.
            ClrRecord();
            SetValuesWithDataRow(valRow);
            ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
            return InsertRecord(out outErrorMsg);
        }

        #endregion
    }

}
