/*
 * Maps rows of the IGDer_Tarifa1 table onto six properties that the base navigator reads and
 * writes. Each row is a detail of the clsLeyNav table, keyed by FechaDeInicioDeVigencia plus
 * Consecutivo. SetValuesWithDataSet copies mDataRow into the properties and SetDataSetWithValues
 * copies them back, writing the key columns only on insert. Detail rows for one date are loaded by
 * SearchDetail or come in as a grid DataTable, where FillRequiredFieldsInAllRows and
 * ValidateDataTableDetail stamp the master date and renumber Consecutivo.
 * ExecuteProcessBeforeInsert picks a Consecutivo not yet used for the date, and
 * FillValuesTarifa1Actual copies every loaded row into a clsCollTarifa1.
 */
using System;
using System.Data;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;

namespace Der {
   public class clsTarifa1Nav : LibBaseDetailNavigator {

      #region Propiedades
      private DateTime mFechaDeInicioDeVigencia;
      public DateTime FechaDeInicioDeVigencia {
         get { return mFechaDeInicioDeVigencia; }
         // Every assignment, including the one in ClrRecord, passes through
         // LibConvert.DateToDbValue, so reads return the value as converted there, not necessarily
         // the raw DateTime given.
         set { mFechaDeInicioDeVigencia = LibConvert.DateToDbValue(value); }
      }
      private Int32 mConsecutivo;
      public Int32 Consecutivo {
         get { return mConsecutivo; }
         set { mConsecutivo = value; }
      }
      private Decimal mPorcentaje;
      public Decimal Porcentaje {
         get { return mPorcentaje; }
         set { mPorcentaje = value; }
      }
      private Decimal mUTDesde;
      public Decimal UTDesde {
         get { return mUTDesde; }
         set { mUTDesde = value; }
      }
      private Decimal mUTHasta;
      public Decimal UTHasta {
         get { return mUTHasta; }
         set { mUTHasta = value; }
      }
      private Decimal mSustraendo;
      public Decimal Sustraendo {
         get { return mSustraendo; }
         set { mSustraendo = value; }
      }
      #endregion
      #region Construccion

      /// <summary>
      /// initMasterMessageName goes straight to the base detail navigator and nothing else is set
      /// up here, so the properties keep their type defaults until ClrRecord or a load runs.
      /// </summary>
      public clsTarifa1Nav(string initMasterMessageName) : base(initMasterMessageName) {
      }

      public override string MessageName() {
         return "Tarifa 1";
      }

      public override string ClassName() {
         return "clsTarifa1Nav";
      }

      public override string GetTableName() {
         return "IGDer_Tarifa1";
      }
      #endregion
      #region Inicializaciones
      /// <summary>
      /// Resets to a fresh record with today's date as the master key and zero everywhere else; a
      /// zero Consecutivo is the value ExecuteProcessBeforeInsert treats as unassigned and
      /// IsValidConsecutivo rejects.
      /// </summary>
      public override void ClrRecord() {
         FechaDeInicioDeVigencia = LibDate.Today();
         Consecutivo = 0;
         Porcentaje = 0;
         UTDesde = 0;
         UTHasta = 0;
         Sustraendo = 0;
      }
      #endregion

      #region Acceso a campos

		public string GetFN_FechaDeInicioDeVigencia() { return  "FechaDeInicioDeVigencia"; }
		public string GetFN_Consecutivo() { return  "Consecutivo"; }
		public string GetFN_Porcentaje() { return  "Porcentaje"; }
		public string GetFN_UTDesde() { return  "UTDesde"; }
		public string GetFN_UTHasta() { return  "UTHasta"; }
		public string GetFN_Sustraendo() { return  "Sustraendo"; }


      /// <summary>
      /// The two key columns, in this order, are the pair SearchByConsecutivo filters on and the
      /// pair SetDataSetWithValues writes only on insert.
      /// </summary>
      public override string PrimaryKeyFields() {
         return  GetFN_FechaDeInicioDeVigencia() + ", " + GetFN_Consecutivo();
      }

      /// <summary>
      /// Compares each property with the stored field of the same name through
      /// FieldIsNullOrDifferentTo and stops at the first one that differs; it returns false only
      /// when all six checks report no difference.
      /// </summary>
      public override bool RecordWasModifiedByCurrentUser() {
         bool retValue = false;

         if (FieldIsNullOrDifferentTo(GetFN_FechaDeInicioDeVigencia(), FechaDeInicioDeVigencia)) {
            retValue = true;
         } else if(FieldIsNullOrDifferentTo(GetFN_Consecutivo(), Consecutivo)) {
            retValue = true;
         } else if(FieldIsNullOrDifferentTo(GetFN_Porcentaje(), Porcentaje)) {
            retValue = true;
         } else if(FieldIsNullOrDifferentTo(GetFN_UTDesde(), UTDesde)) {
            retValue = true;
         } else if(FieldIsNullOrDifferentTo(GetFN_UTHasta(), UTHasta)) {
            retValue = true;
         } else if(FieldIsNullOrDifferentTo(GetFN_Sustraendo(), Sustraendo)) {
            retValue = true;
         } 

         return retValue;
      }

		/// <summary>
		/// Key columns are written only for eAccionSR.Insertar, so any other action leaves
		/// FechaDeInicioDeVigencia and Consecutivo in mDataRow as they were, while the four amounts
		/// are written on every action. Each write is guarded by ColumnInTable, so a column the
		/// loaded table lacks is skipped instead of throwing.
		/// </summary>
		public override void SetDataSetWithValues(eAccionSR valAction) {
			if (valAction == eAccionSR.Insertar && ColumnInTable(GetFN_FechaDeInicioDeVigencia())) {
				mDataRow[GetFN_FechaDeInicioDeVigencia()] = FechaDeInicioDeVigencia;
			}
			if (valAction == eAccionSR.Insertar && ColumnInTable(GetFN_Consecutivo())) {
				mDataRow[GetFN_Consecutivo()] = Consecutivo;
			}
			if (ColumnInTable(GetFN_Porcentaje())) {
				mDataRow[GetFN_Porcentaje()] = Porcentaje;
			}
			if (ColumnInTable(GetFN_UTDesde())) {
				mDataRow[GetFN_UTDesde()] = UTDesde;
			}
			if (ColumnInTable(GetFN_UTHasta())) {
				mDataRow[GetFN_UTHasta()] = UTHasta;
			}
			if (ColumnInTable(GetFN_Sustraendo())) {
				mDataRow[GetFN_Sustraendo()] = Sustraendo;
			}
      }

		/// <summary>
		/// With no row, the method returns and leaves the properties untouched. A column that is
		/// absent or holds a database null also leaves its property at its previous value, so
		/// callers that want defaults for such columns need ClrRecord first.
		/// </summary>
		public override void SetValuesWithDataSet() {
			if (mDataRow == null) {
				return;
			}
			if (ColumnInTable(GetFN_FechaDeInicioDeVigencia()) && !LibConvert.IsNull(mDataRow[GetFN_FechaDeInicioDeVigencia()])) {
				FechaDeInicioDeVigencia = Convert.ToDateTime(mDataRow[GetFN_FechaDeInicioDeVigencia()].ToString());
			}
			if (ColumnInTable(GetFN_Consecutivo()) && !LibConvert.IsNull(mDataRow[GetFN_Consecutivo()])) {
				Consecutivo = LibConvert.ToInt(mDataRow[GetFN_Consecutivo()].ToString());
			}
			if (ColumnInTable(GetFN_Porcentaje()) && !LibConvert.IsNull(mDataRow[GetFN_Porcentaje()])) {
				Porcentaje =  LibConvert.ToDec(mDataRow[GetFN_Porcentaje()]);
			}
			if (ColumnInTable(GetFN_UTDesde()) && !LibConvert.IsNull(mDataRow[GetFN_UTDesde()])) {
				UTDesde =  LibConvert.ToDec(mDataRow[GetFN_UTDesde()]);
			}
			if (ColumnInTable(GetFN_UTHasta()) && !LibConvert.IsNull(mDataRow[GetFN_UTHasta()])) {
				UTHasta =  LibConvert.ToDec(mDataRow[GetFN_UTHasta()]);
			}
			if (ColumnInTable(GetFN_Sustraendo()) && !LibConvert.IsNull(mDataRow[GetFN_Sustraendo()])) {
				Sustraendo =  LibConvert.ToDec(mDataRow[GetFN_Sustraendo()]);
			}
      }

      #endregion
      #region Create y Search

      /// <summary>
      /// Builds the CREATE TABLE text one column at a time. The two key columns get named NOT NULL
      /// constraints, the four amounts are nullable decimals with precision 25 and scale 4, and the
      /// base class's timestamp column closes the list.
      /// </summary>
      public override string SQLCreateTable() {
         string sqlCreateTbl;
         string tableName = GetTableName();
         sqlCreateTbl = LibDb.Sql.CreateTable(tableName) + " ( ";
         // Constraint names join nn, the table name and a shortened column name, giving
         // nnIGDer_Tarifa1FechaDeIni here and nnIGDer_Tarifa1Consecutiv on the next line.
         sqlCreateTbl = sqlCreateTbl + GetFN_FechaDeInicioDeVigencia() + LibDb.Sql.DateTypeForDb() + " CONSTRAINT nn" + tableName + "FechaDeIni NOT NULL, ";
         sqlCreateTbl = sqlCreateTbl + GetFN_Consecutivo() + LibDb.Sql.NumericTypeForDb(10,0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, ";
         sqlCreateTbl = sqlCreateTbl + GetFN_Porcentaje() + LibDb.Sql.DecimalTypeForDb(25,4) + ", ";
         sqlCreateTbl = sqlCreateTbl + GetFN_UTDesde() + LibDb.Sql.DecimalTypeForDb(25,4) + ", ";
         sqlCreateTbl = sqlCreateTbl + GetFN_UTHasta() + LibDb.Sql.DecimalTypeForDb(25,4) + ", ";
         sqlCreateTbl = sqlCreateTbl + GetFN_Sustraendo() + LibDb.Sql.DecimalTypeForDb(25,4) + ", ";
         sqlCreateTbl = sqlCreateTbl + GetFN_TimeStamp() + LibDb.Sql.TimeStampTypeForDb() + ")";
         return sqlCreateTbl;
      }

      /// <summary>
      /// Matches one row by both key columns: the date condition goes into the clause first and the
      /// integer condition is appended with AND. Note that the parameters come in the order
      /// Consecutivo, then date.
      /// </summary>
      public bool SearchByConsecutivo(Int32 valConsecutivo, DateTime valFechaDeInicioDeVigencia, bool valSetValues) {
         string sqlWhere = LibDb.Sql.SqlDateValueWithAnd("", GetFN_FechaDeInicioDeVigencia(), valFechaDeInicioDeVigencia);
         sqlWhere = LibDb.Sql.SqlIntValueWithAnd(sqlWhere, GetFN_Consecutivo(), valConsecutivo);
         return SearchBySqlWhereClause(sqlWhere, valSetValues);
      }

      /// <summary>
      /// Declares that FechaDeInicioDeVigencia here references the column of the same name in the
      /// clsLeyNav table, which ties every tariff row to a law record by its start date.
      /// </summary>
      public override void AddForeignKeys() {
         clsLeyNav tableLey = new clsLeyNav();

         LibDb.Db.AddForeignKey(tableLey.GetTableName(), GetTableName(),
                                 new string[] { tableLey.GetFN_FechaDeInicioDeVigencia() },
                                 new string[] { GetFN_FechaDeInicioDeVigencia() }, true);
      }
      #endregion

      #region Metodos de detalle
      /// <summary>
      /// Filters by the date alone, so SearchDetail gets every Consecutivo under that
      /// FechaDeInicioDeVigencia.
      /// </summary>
      private string SQLSearchDetail(DateTime valFechaDeInicioDeVigencia) {
         string sqlWhere = "";
         sqlWhere = LibDb.Sql.SqlDateValueWithAnd(sqlWhere, GetFN_FechaDeInicioDeVigencia(), valFechaDeInicioDeVigencia);
         return sqlWhere;
      }

      /// <summary>
      /// Loads all detail rows of one date into mDataSet; ValidateDataTableDetail(DateTime) later
      /// works on the same mDataSet.Tables[0].
      /// </summary>
      public bool SearchDetail(eAccionSR valAction, DateTime valFechaDeInicioDeVigencia, bool valSetValues) {
         bool result = false;

         InitAndFillDataSet(valAction, SQLSearchDetail(valFechaDeInicioDeVigencia), ListOfFieldsForInput());

         // Returns true when rows exist; the properties take the first row's values only when
         // valSetValues is set.
         if (mDataSet.Tables[0].Rows.Count != 0) {
            result = true;
            if (valSetValues) {
               SetValuesWithDataSet();
            }
         }
         return result;
      }

      #endregion
      #region Validaciones

      /// <summary>
      /// Column list that SearchDetail hands to InitAndFillDataSet; the two key columns must stay
      /// in it because ValidateDataTableDetail reads and rewrites them in every row.
      /// </summary>
      private string ListOfFieldsForInput() {
         string fieldList;

         fieldList = GetFN_UTDesde() + ", "
                   + GetFN_UTHasta() + ", "
                   + GetFN_Porcentaje() + ", "
                   + GetFN_Sustraendo() + ", "
                   + GetFN_FechaDeInicioDeVigencia() + ", "
                   + GetFN_Consecutivo();

         return fieldList;
      }

      /// <summary>
      /// The checks are chained with &amp;&amp;, so when the date fails the Consecutivo check is
      /// skipped and the message holds only the date error; true needs both to pass.
      /// </summary>
      public override bool ValidateAll(eAccionSR valAction, out string outErrorMessage) {
         string errorMessage = "";

         bool isValid =         IsValidFechaDeInicioDeVigencia(valAction, FechaDeInicioDeVigencia, ref errorMessage);
         isValid = isValid && IsValidConsecutivo(valAction, Consecutivo, ref errorMessage);

         outErrorMessage = errorMessage;
         return isValid;
      }

      /// <summary>
      /// Delete and print actions skip the check. Otherwise LibDate.EmptyDate() counts as missing,
      /// and BuildValidationMessage appends the required-field text to whatever refErrorMessage
      /// already holds.
      /// </summary>
      public bool IsValidFechaDeInicioDeVigencia(eAccionSR valAction, DateTime valFechaDeInicioDeVigencia, ref string refErrorMessage) {
         bool retValue = true;
         if( valAction == eAccionSR.Borrar || valAction == eAccionSR.Imprimir) {
            return true;
         }
         if(valFechaDeInicioDeVigencia == LibDate.EmptyDate()) {
            refErrorMessage = BuildValidationMessage(refErrorMessage, MsgRequiredField(GetFN_FechaDeInicioDeVigencia()));
            retValue = false;
         }
         return retValue;
      }

      /// <summary>
      /// Same pattern as the date check, with 0 as the missing value, so a record fresh from
      /// ClrRecord fails here until it has a Consecutivo.
      /// </summary>
      public bool IsValidConsecutivo(eAccionSR valAction, Int32 valConsecutivo, ref string refErrorMessage) {
         bool retValue = true;
         if( valAction == eAccionSR.Borrar || valAction == eAccionSR.Imprimir) {
            return true;
         }
         if(valConsecutivo == 0) {
            refErrorMessage = BuildValidationMessage(refErrorMessage, MsgRequiredField(GetFN_Consecutivo()));
            retValue = false;
         } 
         return retValue;
      }

      #endregion

      /// <summary>
      /// ClrRecord runs first so that any property SetValuesWithDataRow does not assign starts from
      /// the defaults, not from the previous record's values; the insert's error text comes back
      /// through outErrorMsg.
      /// </summary>
      public override bool InsertFromExternalDataRow(DataRow valRow, out string outErrorMsg) {
         ClrRecord();
         SetValuesWithDataRow(valRow);
         return InsertRecord(out outErrorMsg);
      }

      /// <summary>
      /// Stamps the master date and fresh Consecutivo numbers into every live row before passing
      /// the table to the base overload.
      /// </summary>
      public void SetNavigatorWithGridDataTable(DataTable refDtOfInput, DateTime valFechaDeInicioDeVigencia) {
         FillRequiredFieldsInAllRows(refDtOfInput, valFechaDeInicioDeVigencia);
         SetNavigatorWithGridDataTable(refDtOfInput);
      }

      /// <summary>
      /// On each live row that has the columns, rewrites the date with the one given and
      /// Consecutivo with the row index plus 1. Deleted rows are skipped because ADO.NET throws on
      /// reading or writing their values, but they still take an index, so rows [A, deleted, B] get
      /// 1 and 3.
      /// </summary>
      private void FillRequiredFieldsInAllRows(DataTable refDataTable, DateTime valFechaDeInicioDeVigencia) {
         for (int i = 0; i < refDataTable.Rows.Count; i++) {
            if (refDataTable.Rows[i].RowState == DataRowState.Deleted)
               { continue; }
            if (ColumnInTable(refDataTable, GetFN_FechaDeInicioDeVigencia()))
               { refDataTable.Rows[i][GetFN_FechaDeInicioDeVigencia()] = valFechaDeInicioDeVigencia; }
            if (ColumnInTable(refDataTable, GetFN_Consecutivo()))
               { refDataTable.Rows[i][GetFN_Consecutivo()] = i + 1; }
         }
      }

      /// <summary>
      /// Repeats the stamping of FillRequiredFieldsInAllRows, assigning a cell only when its value
      /// differs, and counts the rows that are not deleted; with none, it shows
      /// MsgCantStoreMasterWithoutDetail and returns false. Unlike the fill, it reads both columns
      /// without ColumnInTable checks, so the table must contain them.
      /// </summary>
      public bool ValidateDataTableDetail(DataTable refDtDetail, DateTime valFechaDeInicioDeVigencia) {
         bool retValue = true;
         Int32 cantRows = 0;

         for (int i = 0; i < refDtDetail.Rows.Count; i++) {
            if (refDtDetail.Rows[i].RowState != DataRowState.Deleted) {
               cantRows++;
               if (LibConvert.ToDate(refDtDetail.Rows[i][GetFN_FechaDeInicioDeVigencia()].ToString()) != valFechaDeInicioDeVigencia) {
                  refDtDetail.Rows[i][GetFN_FechaDeInicioDeVigencia()] =  valFechaDeInicioDeVigencia;
               }
               if (LibConvert.ToInt(refDtDetail.Rows[i][GetFN_Consecutivo()]) != i + 1) {
                  refDtDetail.Rows[i][GetFN_Consecutivo()] =  i + 1;
               }
            }
         }
         if (cantRows <= 0) {
            retValue = false;
            LibMsg.Error(MsgCantStoreMasterWithoutDetail());
         }
         return retValue;
      }

      /// <summary>
      /// Runs the same validation on the navigator's own loaded table.
      /// </summary>
      public bool ValidateDataTableDetail(DateTime valFechaDeInicioDeVigencia) {
         return ValidateDataTableDetail(mDataSet.Tables[0], valFechaDeInicioDeVigencia);
      }
      #region Consecutivo Automatico
      /// <summary>
      /// Scopes the next-number lookup to rows sharing the current FechaDeInicioDeVigencia, so each
      /// date has its own Consecutivo sequence; the date is embedded in the WHERE text through
      /// LibDb.Sql.ToSqlValue.
      /// </summary>
      public Int32 GenerateNextConsecutive() {
         string sqlWhere = " WHERE " + GetFN_FechaDeInicioDeVigencia() + " = " + LibDb.Sql.ToSqlValue(FechaDeInicioDeVigencia);
         Int32 newConsecutive = GenerateNextIntConsecutive(GetFN_Consecutivo(), GetTableName(), sqlWhere);
         return  newConsecutive;
      }
      #endregion

      #region Metodos sobrecargados sobre insercion de datos
      /// <summary>
      /// Loops until Consecutivo is non-zero and no row with the same date already uses it. A zero
      /// from ClrRecord, or a number already taken (e.g. 3 when a row with 3 exists), is replaced
      /// by GenerateNextConsecutive and checked again. The search passes valSetValues false, asking
      /// it not to load the row it finds. The method returns true in every case.
      /// </summary>
      public override bool ExecuteProcessBeforeInsert() {
         while(Consecutivo == 0 || SearchByConsecutivo(mConsecutivo, mFechaDeInicioDeVigencia, false)) {
            Consecutivo = GenerateNextConsecutive();
         }
         return true;
      }

      #region Insertar Registros Iniciales
      /// <summary>
      /// Seeds eight brackets under one FechaDeInicioDeVigencia, inserting them in order and
      /// stopping at the first failed insert. Each UTDesde is 0.01 above the previous UTHasta. Each
      /// Sustraendo equals the previous one plus the previous UTHasta times the rise in Porcentaje
      /// over 100, e.g. 30 + 1500 × 3 / 100 = 75.
      /// </summary>
      private bool InsertRecordsLey2001() {
         bool result;
         string errorMessage = "";

         // ClrRecord zeroes Consecutivo and nothing below sets it, so numbering is left to
         // ExecuteProcessBeforeInsert; the date set next carries over to every later insert.
         ClrRecord();
         FechaDeInicioDeVigencia = new DateTime(2001,12,28);
         UTDesde = 0;
         UTHasta = 1000;
         Porcentaje = 6;
         Sustraendo = 0;
         result = InsertRecord(out errorMessage);

         if (result) {
            UTDesde = (decimal)1000.01;
            UTHasta = 1500;
            Porcentaje = 9;
            Sustraendo = 30;
            result = InsertRecord(out errorMessage);
         }

         if (result) {
            UTDesde = (decimal)1500.01;
            UTHasta = 2000;
            Porcentaje = 12;
            Sustraendo = 75;
            result = InsertRecord(out errorMessage);
         }

         if (result) {
            UTDesde = (decimal)2000.01;
            UTHasta = 2500;
            Porcentaje = 16;
            Sustraendo = 155;
            result = InsertRecord(out errorMessage);
         }

         if (result) {
            UTDesde = (decimal)2500.01;
            UTHasta = 3000;
            Porcentaje = 20;
            Sustraendo = 255;
            result = InsertRecord(out errorMessage);
         }

         if (result) {
            UTDesde = (decimal)3000.01;
            UTHasta = 4000;
            Porcentaje = 24;
            Sustraendo = 375;
            result = InsertRecord(out errorMessage);
         }

         if (result) {
            UTDesde = (decimal)4000.01;
            UTHasta = 6000;
            Porcentaje = 29;
            Sustraendo = 575;
            result = InsertRecord(out errorMessage);
         }

         if (result) {
            UTDesde = (decimal)6000.01;
            // This last bracket is the only one whose UTHasta is not above its UTDesde.
            UTHasta = 0;
            Porcentaje = 34;
            Sustraendo = 875;
            result = InsertRecord(out errorMessage);
         }

         return result;
      }

      /// <summary>
      /// Only InsertRecordsLey2001 runs, and its success flag is not passed on.
      /// </summary>
      public override void InsertDefaultRecords() {
         InsertRecordsLey2001();
      }
      #endregion
      #endregion
      #region Procesos Varios

      /// <summary>
      /// Copies all six properties, keys included, from the navigator's current values into the
      /// item.
      /// </summary>
      private void HaceLasAsignacionesEnItemDeTarifa(clsItemTarifa1 refItem) {
         refItem.Consecutivo = Consecutivo;
         refItem.UTDesde = UTDesde;
         refItem.UTHasta = UTHasta;
         refItem.Porcentaje = Porcentaje;
         refItem.Sustraendo = Sustraendo;
         refItem.FechaDeInicioDeVigencia = FechaDeInicioDeVigencia;
      }

      /// <summary>
      /// Empties refTarifas first, so afterwards it holds one item per row counted by RowCount(),
      /// in row order, each built from the properties after MoveRow(i).
      /// </summary>
      public void FillValuesTarifa1Actual(clsCollTarifa1 refTarifas) {
         refTarifas.Clear();
         for (int i = 0; i < RowCount(); i++) {
            MoveRow(i);
            clsItemTarifa1 item = new clsItemTarifa1();
            HaceLasAsignacionesEnItemDeTarifa(item);
            refTarifas.Add(item);
         }
      }

      #endregion
   }
}
