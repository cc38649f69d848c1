/*
 * Holds and moves the rows of the IGDer_RarActivoFijoDepreciable table, where each row has a
 * quantity and four money amounts and is keyed by company, worksheet (planilla) and line (renglón)
 * numbers. recRarActivoFijoDepreciable is a plain in-memory row. The navigator keeps one row's
 * values in its properties and copies them to and from the base class's mDataRow, generates the
 * CREATE TABLE text, validates the key and picks a free line number before an insert. Its
 * master-detail methods work as a pair around one cached DataSet: SearchDetail loads every line of
 * a worksheet into mDataSet. FillArrayWithDataSet then spreads those rows into an array by row
 * number, and FillDataSetWithArray or DetailArrayWasModified write an edited array back into the
 * same DataSet.
 */
using System.Data;
using System.Windows.Forms;
using LibCyretra.Navigator;
using LibCyretra.DefGen;
using LibCyretra.Base;

namespace Der {
	//-------------------------------------------------------------------------------------------------------------------
	public class recRarActivoFijoDepreciable {
		//---------------------------------------------------------------------------------------------------------------
		private int mConsecutivoCompania;
		/// <summary>
		/// Together with the company number, these two fields give the three-part key that
		/// FillDataSetWithArray uses to match an array entry to a table row.
		/// </summary>
		private int mConsecutivoPlanilla;
		private int mConsecutivoRenglon;
		/// <summary>
		/// This is a 1-based position: FillArrayWithDataSet puts a row with NumeroDeFila n into
		/// array slot n - 1.
		/// </summary>
		private int mNumeroDeFila;
		private decimal mCantidad;
		private decimal mCostoHistorico;
		private decimal mCostoNeto;
		private decimal mValorAjustePorInflacion;
		private decimal mValorAjustado;

		//---------------------------------------------------------------------------------------------------------------
		public recRarActivoFijoDepreciable() {
			// Clearing here means every new record, and so every slot made by InitializeArray,
			// starts with the active company's number and all other values at zero.
			ClrRecord();
		}

		//---------------------------------------------------------------------------------------------------------------
		public void ClrRecord() {
			// The company number comes from the active company instead of zero, so a cleared
			// record already belongs to that company.
			ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
			ConsecutivoPlanilla = 0;
			ConsecutivoRenglon = 0;
			NumeroDeFila = 0;
			Cantidad = 0m;
			CostoHistorico = 0m;
			CostoNeto = 0m;
			ValorAjustePorInflacion = 0m;
			ValorAjustado = 0m;
		}

		//---------------------------------------------------------------------------------------------------------------
		public int ConsecutivoCompania {
			get { return mConsecutivoCompania; }
			set { mConsecutivoCompania = value; }
		}
		//---------------------------------------------------------------------------------------------------------------
		public int ConsecutivoPlanilla {
			get { return mConsecutivoPlanilla; }
			set { mConsecutivoPlanilla = value; }
		}
		//---------------------------------------------------------------------------------------------------------------
		public int ConsecutivoRenglon {
			get { return mConsecutivoRenglon; }
			set { mConsecutivoRenglon = value; }
		}
		//---------------------------------------------------------------------------------------------------------------
		public int NumeroDeFila {
			get { return mNumeroDeFila; }
			set { mNumeroDeFila = value; }
		}
		//---------------------------------------------------------------------------------------------------------------
		public decimal Cantidad {
			get { return mCantidad; }
			set { mCantidad = value; }
		}
		//---------------------------------------------------------------------------------------------------------------
		public decimal CostoHistorico {
			get { return mCostoHistorico; }
			set { mCostoHistorico = value; }
		}
		//---------------------------------------------------------------------------------------------------------------
		public decimal CostoNeto {
			get { return mCostoNeto; }
			set { mCostoNeto = value; }
		}
		//---------------------------------------------------------------------------------------------------------------
		public decimal ValorAjustePorInflacion {
			get { return mValorAjustePorInflacion; }
			set { mValorAjustePorInflacion = value; }
		}
		//---------------------------------------------------------------------------------------------------------------
		public decimal ValorAjustado {
			get { return mValorAjustado; }
			set { mValorAjustado = value; }
		}

		//---------------------------------------------------------------------------------------------------------------
		public static void InitializeArray(ref recRarActivoFijoDepreciable[] refArray, int valRowCount) {
			// This replaces the caller's array with a new one of the given length, so old entries
			// are dropped and no slot is left null. For example, valRowCount 3 gives slots 0 to 2,
			// each holding a cleared record. A count of 0 gives an empty array, and a negative
			// count makes the array creation throw.
			refArray = new recRarActivoFijoDepreciable[valRowCount];
			for (int I = 0; I < valRowCount; I++) {
				refArray[I] = new recRarActivoFijoDepreciable();
			}
		}
	} //mRecord

	//-------------------------------------------------------------------------------------------------------------------
	public class clsRarActivoFijoDepreciableNav : LibBaseNavigator {
		//---------------------------------------------------------------------------------------------------------------
		private int mConsecutivoCompania;
		/// <summary>
		/// These fields are the navigator's working copy of one row. SetValuesWithDataSet and
		/// SetValuesWithDataRow fill them, and SetDataSetWithValues, the validators and the
		/// comparison in RecordWasModifiedByCurrentUser read them.
		/// </summary>
		private int mConsecutivoPlanilla;
		private int mConsecutivoRenglon;
		private int mNumeroDeFila;
		private decimal mCantidad;
		private decimal mCostoHistorico;
		private decimal mCostoNeto;
		private decimal mValorAjustePorInflacion;
		private decimal mValorAjustado;

		//---------------------------------------------------------------------------------------------------------------
		public clsRarActivoFijoDepreciableNav(): base() {
		}

		//---------------------------------------------------------------------------------------------------------------
		public override string MessageName() {
			return "Activo Fijo Depreciable";
		}
		//---------------------------------------------------------------------------------------------------------------
		public override string ClassName() {
			return "clsRarActivoFijoDepreciableNav";
		}
		//---------------------------------------------------------------------------------------------------------------
		public override string GetTableName() {
			// The key search, key generation, detail loading, the CREATE TABLE text and the
			// foreign key all use this one table name.
			return "IGDer_RarActivoFijoDepreciable";
		}
		//---------------------------------------------------------------------------------------------------------------
		public override void ClrRecord() {
			// This follows the same clearing rule as the record class, so a cleared navigator and
			// a cleared record agree field by field.
			ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
			ConsecutivoPlanilla = 0;
			ConsecutivoRenglon = 0;
			NumeroDeFila = 0;
			Cantidad = 0m;
			CostoHistorico = 0m;
			CostoNeto = 0m;
			ValorAjustePorInflacion = 0m;
			ValorAjustado = 0m;
		}

		//---------------------------------------------------------------------------------------------------------------
		public int ConsecutivoCompania {
			get { return mConsecutivoCompania; }
			set { mConsecutivoCompania = value; }
		}
		//---------------------------------------------------------------------------------------------------------------
		public int ConsecutivoPlanilla {
			get { return mConsecutivoPlanilla; }
			set { mConsecutivoPlanilla = value; }
		}
		//---------------------------------------------------------------------------------------------------------------
		public int ConsecutivoRenglon {
			get { return mConsecutivoRenglon; }
			set { mConsecutivoRenglon = value; }
		}
		//---------------------------------------------------------------------------------------------------------------
		public int NumeroDeFila {
			get { return mNumeroDeFila; }
			set { mNumeroDeFila = value; }
		}
		//---------------------------------------------------------------------------------------------------------------
		public decimal Cantidad {
			get { return mCantidad; }
			set { mCantidad = value; }
		}
		//---------------------------------------------------------------------------------------------------------------
		public decimal CostoHistorico {
			get { return mCostoHistorico; }
			set { mCostoHistorico = value; }
		}
		//---------------------------------------------------------------------------------------------------------------
		public decimal CostoNeto {
			get { return mCostoNeto; }
			set { mCostoNeto = value; }
		}
		//---------------------------------------------------------------------------------------------------------------
		public decimal ValorAjustePorInflacion {
			get { return mValorAjustePorInflacion; }
			set { mValorAjustePorInflacion = value; }
		}
		//---------------------------------------------------------------------------------------------------------------
		public decimal ValorAjustado {
			get { return mValorAjustado; }
			set { mValorAjustado = value; }
		}

		//---------------------------------------------------------------------------------------------------------------
		public string GetFN_ConsecutivoCompania() {
			// These getters return the column names used in every SQL fragment and DataRow index
			// in this class. Renaming a column only means changing the string returned here.
			return "ConsecutivoCompania";
		}
		//---------------------------------------------------------------------------------------------------------------
		public string GetFN_ConsecutivoPlanilla() {
			return "ConsecutivoPlanilla";
		}
		//---------------------------------------------------------------------------------------------------------------
		public string GetFN_ConsecutivoRenglon() {
			return "ConsecutivoRenglon";
		}
		//---------------------------------------------------------------------------------------------------------------
		public string GetFN_NumeroDeFila() {
			return "NumeroDeFila";
		}
		//---------------------------------------------------------------------------------------------------------------
		public string GetFN_Cantidad() {
			return "Cantidad";
		}
		//---------------------------------------------------------------------------------------------------------------
		public string GetFN_CostoHistorico() {
			return "CostoHistorico";
		}
		//---------------------------------------------------------------------------------------------------------------
		public string GetFN_CostoNeto() {
			return "CostoNeto";
		}
		//---------------------------------------------------------------------------------------------------------------
		public string GetFN_ValorAjustePorInflacion() {
			return "ValorAjustePorInflacion";
		}
		//---------------------------------------------------------------------------------------------------------------
		public string GetFN_ValorAjustado() {
			return "ValorAjustado";
		}

		//---------------------------------------------------------------------------------------------------------------
		public override bool CanBeChoosen(eAccionSR valAction, bool valShowMessage) {
			// Selection is allowed for every action, and no message is ever shown.
			return true;
		}
		//---------------------------------------------------------------------------------------------------------------
		public override bool CanBeInserted() {
			bool Result = false;
			// An insert needs a nonzero company and a nonzero line number. The worksheet number is
			// not checked here; IsValidConsecutivoPlanilla checks it during ValidateAll.
			if (ConsecutivoCompania != 0 && ConsecutivoRenglon != 0) {
				Result = true;
			}
			return Result;
		}
		//---------------------------------------------------------------------------------------------------------------
		public override bool ExecuteProcessBeforeInsert() {
			// Keeps generating a new number until it is nonzero and not already used in this
			// worksheet of the current company. The search passes false so the lookup does not overwrite the values
			// about to be inserted.
			while (ConsecutivoRenglon == 0 || SearchByConsecutivoRenglon(mConsecutivoRenglon, false)) {
				// Each pass asks the base class for the next integer in the line-number column of
				// this table. The loop stops at the first number that is nonzero and not found for
				// this company and worksheet.
				ConsecutivoRenglon = GenerateNextIntConsecutive(GetFN_ConsecutivoRenglon(), GetTableName(), "");
			}
			return true;
		}
		//---------------------------------------------------------------------------------------------------------------
		public override string PrimaryKeyFields() {
			// The order company, worksheet, line must match the key-value array built in
			// RowToSetValuesFromArray, because DataRowCollection.Find matches values by position.
			return GetFN_ConsecutivoCompania() + ", " + GetFN_ConsecutivoPlanilla() + ", " + GetFN_ConsecutivoRenglon();
		}

		//---------------------------------------------------------------------------------------------------------------
		public override bool RecordWasModifiedByCurrentUser() {
			bool Result = false;
			// The checks stop at the first column that is null or differs from its property, and
			// the result is true in that case. For example, if only Cantidad went from 2 to 3, the
			// first four checks are false, the fifth is true and the last four are never made.
			if (FieldIsNullOrDifferentTo(GetFN_ConsecutivoCompania(), ConsecutivoCompania)) {
				Result = true;
			} else if (FieldIsNullOrDifferentTo(GetFN_ConsecutivoPlanilla(), ConsecutivoPlanilla)) {
				Result = true;
			} else if (FieldIsNullOrDifferentTo(GetFN_ConsecutivoRenglon(), ConsecutivoRenglon)) {
				Result = true;
			} else if (FieldIsNullOrDifferentTo(GetFN_NumeroDeFila(), NumeroDeFila)) {
				Result = true;
			} else if (FieldIsNullOrDifferentTo(GetFN_Cantidad(), Cantidad)) {
				Result = true;
			} else if (FieldIsNullOrDifferentTo(GetFN_CostoHistorico(), CostoHistorico)) {
				Result = true;
			} else if (FieldIsNullOrDifferentTo(GetFN_CostoNeto(), CostoNeto)) {
				Result = true;
			} else if (FieldIsNullOrDifferentTo(GetFN_ValorAjustePorInflacion(), ValorAjustePorInflacion)) {
				Result = true;
			} else if (FieldIsNullOrDifferentTo(GetFN_ValorAjustado(), ValorAjustado)) {
				Result = true;
			}
			return Result;
		}

		//---------------------------------------------------------------------------------------------------------------
		public override void SetDataSetWithValues(eAccionSR valAction) {
			// The three key columns are written only on Insertar, so a modify never changes the
			// key of an existing row. Each write is skipped when the loaded table lacks that
			// column.
			if (valAction == eAccionSR.Insertar && ColumnInTable(GetFN_ConsecutivoCompania())) {
				mDataRow[GetFN_ConsecutivoCompania()] = ConsecutivoCompania;
			}
			if (valAction == eAccionSR.Insertar && ColumnInTable(GetFN_ConsecutivoPlanilla())) {
				mDataRow[GetFN_ConsecutivoPlanilla()] = ConsecutivoPlanilla;
			}
			if (valAction == eAccionSR.Insertar && ColumnInTable(GetFN_ConsecutivoRenglon())) {
				mDataRow[GetFN_ConsecutivoRenglon()] = ConsecutivoRenglon;
			}
			// Unlike the key columns, the row number and the amounts are written for every action.
			if (ColumnInTable(GetFN_NumeroDeFila())) {
				mDataRow[GetFN_NumeroDeFila()] = NumeroDeFila;
			}
			if (ColumnInTable(GetFN_Cantidad())) {
				mDataRow[GetFN_Cantidad()] = Cantidad;
			}
			if (ColumnInTable(GetFN_CostoHistorico())) {
				mDataRow[GetFN_CostoHistorico()] = CostoHistorico;
			}
			if (ColumnInTable(GetFN_CostoNeto())) {
				mDataRow[GetFN_CostoNeto()] = CostoNeto;
			}
			if (ColumnInTable(GetFN_ValorAjustePorInflacion())) {
				mDataRow[GetFN_ValorAjustePorInflacion()] = ValorAjustePorInflacion;
			}
			if (ColumnInTable(GetFN_ValorAjustado())) {
				mDataRow[GetFN_ValorAjustado()] = ValorAjustado;
			}
		}
		//---------------------------------------------------------------------------------------------------------------
		public override void SetValuesWithDataSet() {
			// With no current row, the properties keep whatever values they had.
			if (mDataRow == null) {
				return;
			}
			// A column that is missing or null leaves its property unchanged instead of resetting
			// it, so stale values can remain unless ClrRecord runs first. Integers are converted
			// through their string form, while decimals are passed to LibConvert.ToDec directly.
			if (ColumnInTable(GetFN_ConsecutivoCompania()) && !LibConvert.IsNull(mDataRow[GetFN_ConsecutivoCompania()])) {
				ConsecutivoCompania = LibConvert.ToInt(mDataRow[GetFN_ConsecutivoCompania()].ToString());
			}
			if (ColumnInTable(GetFN_ConsecutivoPlanilla()) && !LibConvert.IsNull(mDataRow[GetFN_ConsecutivoPlanilla()])) {
				ConsecutivoPlanilla = LibConvert.ToInt(mDataRow[GetFN_ConsecutivoPlanilla()].ToString());
			}
			if (ColumnInTable(GetFN_ConsecutivoRenglon()) && !LibConvert.IsNull(mDataRow[GetFN_ConsecutivoRenglon()])) {
				ConsecutivoRenglon = LibConvert.ToInt(mDataRow[GetFN_ConsecutivoRenglon()].ToString());
			}
			if (ColumnInTable(GetFN_NumeroDeFila()) && !LibConvert.IsNull(mDataRow[GetFN_NumeroDeFila()])) {
				NumeroDeFila = LibConvert.ToInt(mDataRow[GetFN_NumeroDeFila()].ToString());
			}
			if (ColumnInTable(GetFN_Cantidad()) && !LibConvert.IsNull(mDataRow[GetFN_Cantidad()])) {
				Cantidad = LibConvert.ToDec(mDataRow[GetFN_Cantidad()]);
			}
			if (ColumnInTable(GetFN_CostoHistorico()) && !LibConvert.IsNull(mDataRow[GetFN_CostoHistorico()])) {
				CostoHistorico = LibConvert.ToDec(mDataRow[GetFN_CostoHistorico()]);
			}
			if (ColumnInTable(GetFN_CostoNeto()) && !LibConvert.IsNull(mDataRow[GetFN_CostoNeto()])) {
				CostoNeto = LibConvert.ToDec(mDataRow[GetFN_CostoNeto()]);
			}
			if (ColumnInTable(GetFN_ValorAjustePorInflacion()) && !LibConvert.IsNull(mDataRow[GetFN_ValorAjustePorInflacion()])) {
				ValorAjustePorInflacion = LibConvert.ToDec(mDataRow[GetFN_ValorAjustePorInflacion()]);
			}
			if (ColumnInTable(GetFN_ValorAjustado()) && !LibConvert.IsNull(mDataRow[GetFN_ValorAjustado()])) {
				ValorAjustado = LibConvert.ToDec(mDataRow[GetFN_ValorAjustado()]);
			}
		}

		//---------------------------------------------------------------------------------------------------------------
		public override string SQLCreateTable() {
			string Result = "";
			// The statement lists the three key columns as NOT NULL integers, then NumeroDeFila
			// with no constraint, then the five decimal amounts, and finally the timestamp column,
			// which also closes the column list.
			Result = LibDb.Sql.CreateTable(GetTableName()) + " ( ";
			Result = Result + GetFN_ConsecutivoCompania() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, "; ;
			Result = Result + GetFN_ConsecutivoPlanilla() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, "; ;
			Result = Result + GetFN_ConsecutivoRenglon() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, "; ;
			Result = Result + GetFN_NumeroDeFila() + LibDb.Sql.NumericTypeForDb(10, 0) + ", ";
			Result = Result + GetFN_Cantidad() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
			Result = Result + GetFN_CostoHistorico() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
			Result = Result + GetFN_CostoNeto() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
			Result = Result + GetFN_ValorAjustePorInflacion() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
			Result = Result + GetFN_ValorAjustado() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
			// The timestamp column name comes from the base class. This column is not part of
			// ListOfFieldsForInput, so detail loads do not read it.
			Result = Result + GetFN_TimeStamp() + LibDb.Sql.TimeStampTypeForDb() + ")";
			return Result;
		}
		public bool SearchByConsecutivoRenglon(int valConsecutivoRenglon, bool valSetValues) {
			// The first call starts from an empty string, so the line condition comes first and
			// the following calls add the others with AND.
			string SQLWhere = LibDb.Sql.SqlIntValueWithAnd("", GetFN_ConsecutivoRenglon(), valConsecutivoRenglon);
			// The search is limited to the current company and this record's worksheet, so each
			// worksheet numbers its lines on its own.
			SQLWhere = LibDb.Sql.SqlIntValueWithAnd(SQLWhere, GetFN_ConsecutivoCompania(), clsCompaniaActual.ConsecutivoCompania);
			// The worksheet number is read from the ConsecutivoPlanilla property, not passed in,
			// so it must be set before searching. With 0, the lookup checks worksheet 0.
			SQLWhere = LibDb.Sql.SqlIntValueWithAnd(SQLWhere, GetFN_ConsecutivoPlanilla(), ConsecutivoPlanilla);
			// When valSetValues is true, a found row's values are copied into the properties. When
			// it is false, the properties are left untouched.
			return SearchBySqlWhereClause(SQLWhere, valSetValues);
		}
		//---------------------------------------------------------------------------------------------------------------
		public override void AddForeignKeys() {
			// The instance is created only to read the parent table's name and column names.
			clsRar23Nav TheClsRar23Nav = new clsRar23Nav();
			// This links the company and worksheet pair of each row here to the same pair in the
			// parent table, so each line belongs to an existing worksheet.
			LibDb.Db.AddForeignKey(TheClsRar23Nav.GetTableName(), GetTableName(), new string[] { TheClsRar23Nav.GetFN_ConsecutivoCompania(), TheClsRar23Nav.GetFN_ConsecutivoPlanilla() }, new string[] { GetFN_ConsecutivoCompania(), GetFN_ConsecutivoPlanilla() }, true);
		}

		//---------------------------------------------------------------------------------------------------------------
		#region Master-Detail
		//---------------------------------------------------------------------------------------------------------------
		private string SQLSearchDetail(int valConsecutivoPlanilla) {
			string Result = "";
			// Unlike SearchByConsecutivoRenglon, the company here is taken from the
			// ConsecutivoCompania property. There is no line condition, so every line of the
			// worksheet matches.
			Result = LibDb.Sql.SqlIntValueWithAnd(Result, GetFN_ConsecutivoCompania(), ConsecutivoCompania);
			Result = LibDb.Sql.SqlIntValueWithAnd(Result, GetFN_ConsecutivoPlanilla(), valConsecutivoPlanilla);
			return Result;
		}
		//---------------------------------------------------------------------------------------------------------------
		public bool SearchDetail(eAccionSR valAction, int valConsecutivoPlanilla, bool valSetValues) {
			bool Result = false;
			// This refills mDataSet with the listed columns. FillArrayWithDataSet and
			// FillDataSetWithArray later work on that same table, so this call has to come first.
			InitAndFillDataSet(valAction, SQLSearchDetail(valConsecutivoPlanilla), ListOfFieldsForInput());
			// Returns true when rows exist; the properties take the first row's values only when
			// valSetValues is set.
			if (mDataSet.Tables[0].Rows.Count != 0) {
				Result = true;
				if (valSetValues) {
					SetValuesWithDataSet();
				}
			}
			return Result;
		}
		//---------------------------------------------------------------------------------------------------------------
		private string ListOfFieldsForInput() {
			string ListFieldsToSearch;
			// The key columns are listed first and the timestamp column is left out.
			ListFieldsToSearch = GetFN_ConsecutivoCompania() + ", "
								+ GetFN_ConsecutivoPlanilla() + ", "
								+ GetFN_ConsecutivoRenglon() + ", "
								+ GetFN_NumeroDeFila() + ", "
								+ GetFN_Cantidad() + ", "
								+ GetFN_CostoHistorico() + ", "
								+ GetFN_CostoNeto() + ", "
								+ GetFN_ValorAjustePorInflacion() + ", "
								+ GetFN_ValorAjustado();
			return ListFieldsToSearch;
		}
		//---------------------------------------------------------------------------------------------------------------
		public void FillArrayWithDataSet(ref recRarActivoFijoDepreciable[] refArray) {
			// The array is rebuilt at its current length before filling, so any slot with no
			// matching row holds a cleared record. A null array throws at GetLength.
			recRarActivoFijoDepreciable.InitializeArray(ref refArray, refArray.GetLength(0));
			for (int i = 0; i < mDataSet.Tables[0].Rows.Count; i++) {
				// mDataRow is moved to each row in turn and stays on the last row after the loop.
				mDataRow = mDataSet.Tables[0].Rows[i];
				SetValuesWithDataRow(mDataRow);
				// Rows whose NumeroDeFila is 0 or less, or past the end of the array, are skipped.
				// For example, with an array of length 5, a row with NumeroDeFila 3 goes to slot 2
				// and a row with NumeroDeFila 6 is dropped.
				if (NumeroDeFila > 0 && NumeroDeFila - 1 < refArray.GetLength(0)) {
					refArray[NumeroDeFila - 1].ConsecutivoCompania = ConsecutivoCompania;
					refArray[NumeroDeFila - 1].ConsecutivoPlanilla = ConsecutivoPlanilla;
					refArray[NumeroDeFila - 1].ConsecutivoRenglon = ConsecutivoRenglon;
					refArray[NumeroDeFila - 1].NumeroDeFila = NumeroDeFila;
					refArray[NumeroDeFila - 1].Cantidad = Cantidad;
					refArray[NumeroDeFila - 1].CostoHistorico = CostoHistorico;
					refArray[NumeroDeFila - 1].CostoNeto = CostoNeto;
					refArray[NumeroDeFila - 1].ValorAjustePorInflacion = ValorAjustePorInflacion;
					refArray[NumeroDeFila - 1].ValorAjustado = ValorAjustado;
				}
			}
		}
		//---------------------------------------------------------------------------------------------------------------
		public void FillDataSetWithArray(recRarActivoFijoDepreciable[] valArray, int valConsecutivoPlanilla) {
			bool IsAddedRow;
			// The company is forced to the active one, whatever the array entries hold.
			ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
			for (int I = 0; I < valArray.GetLength(0); I++) {
				IsAddedRow = false;
				ConsecutivoPlanilla = valConsecutivoPlanilla;
				ConsecutivoRenglon = I + 1;
				NumeroDeFila = I + 1;
				Cantidad = valArray[I].Cantidad;
				CostoHistorico = valArray[I].CostoHistorico;
				CostoNeto = valArray[I].CostoNeto;
				ValorAjustePorInflacion = valArray[I].ValorAjustePorInflacion;
				ValorAjustado = valArray[I].ValorAjustado;
				// This either finds the existing DataRow for the key or gets a new one that is not
				// yet in the table.
				mDataRow = RowToSetValuesFromArray(ref IsAddedRow, ConsecutivoCompania, ConsecutivoPlanilla, ConsecutivoRenglon);
				if (IsAddedRow) {
					// A new row gets every column, keys included, and is then added to the table.
					SetDataSetWithValues(eAccionSR.Insertar);
					mDataSet.Tables[0].Rows.Add(mDataRow);
				} else if (RecordWasModifiedByCurrentUser()) {
					// An existing row is written only when at least one column differs, so
					// unchanged rows are not assigned again.
					SetDataSetWithValues(eAccionSR.Modificar);
				}
			}
		}
		//---------------------------------------------------------------------------------------------------------------
		private DataRow RowToSetValuesFromArray(ref bool refIsAddedRow, int valConsecutivoCompania, int valConsecutivoPlanilla, int valConsecutivoRenglon) {
			// The values follow PrimaryKeyFields order; the trailing comma is allowed by C# array
			// initializer syntax.
			object[] ArrayPrimaryKeysValues = { valConsecutivoCompania, valConsecutivoPlanilla, valConsecutivoRenglon
									,};
			refIsAddedRow = false;
			// Find looks the row up through the DataTable's primary key values and returns null
			// when there is no match.
			DataRow Result = mDataSet.Tables[0].Rows.Find(ArrayPrimaryKeysValues);
			if (Result == null) {
				// NewRow gives a detached row with the table's schema, and the caller must add it
				// to the table.
				Result = mDataSet.Tables[0].NewRow();
				refIsAddedRow = true;
			}
			return Result;
		}
		//---------------------------------------------------------------------------------------------------------------
		public bool DetailArrayWasModified(recRarActivoFijoDepreciable[] valArray, int valConsecutivoPlanilla) {
			// This writes the array into mDataSet as a side effect, so those edits stay in the
			// cached DataSet even when the result is only used as a check.
			FillDataSetWithArray(valArray, valConsecutivoPlanilla);
			// The result is true when filling the DataSet added or changed at least one row.
			bool Result = LibDb.Db.DataSetHasChanges(mDataSet);
			return Result;
		}
		#endregion Master-Detaill
		//---------------------------------------------------------------------------------------------------------------
		public override bool ValidateAll(eAccionSR valAction, out string outErrorMessage) {
			string ErrorMessage = "";
			bool Result = true;
			// The && operators stop at the first failed check, so the message holds only the first
			// error found.
			Result = IsValidConsecutivoCompania(valAction, ConsecutivoCompania, ref ErrorMessage);
			Result = Result && IsValidConsecutivoPlanilla(valAction, ConsecutivoPlanilla, ref ErrorMessage);
			Result = Result && IsValidConsecutivoRenglon(valAction, ConsecutivoRenglon, ref ErrorMessage);
			outErrorMessage = ErrorMessage;
			return Result;
		}
		//---------------------------------------------------------------------------------------------------------------
		public bool IsValidConsecutivoCompania(eAccionSR valAction, int valConsecutivoCompania, ref string refErrorMessage) {
			bool Result = true;
			// Delete and query actions skip the check entirely.
			if (valAction == eAccionSR.Borrar || valAction == eAccionSR.Consultar) {
				return true;
			}
			// The company must be nonzero and equal to the active company. For example, a record
			// holding company 2 while company 5 is active fails.
			if (valConsecutivoCompania == 0 || valConsecutivoCompania != clsCompaniaActual.ConsecutivoCompania) {
				refErrorMessage = BuildValidationMessage(refErrorMessage, MsgRequiredField(GetFN_ConsecutivoCompania()));
				Result = false;
			}
			return Result;
		}
		//---------------------------------------------------------------------------------------------------------------
		public bool IsValidConsecutivoPlanilla(eAccionSR valAction, int valConsecutivoPlanilla, ref string refErrorMessage) {
			bool Result = true;
			if (valAction == eAccionSR.Borrar || valAction == eAccionSR.Consultar) {
				return true;
			}
			// Only zero is rejected; whether the worksheet exists is not checked here.
			if (valConsecutivoPlanilla == 0) {
				refErrorMessage = BuildValidationMessage(refErrorMessage, MsgRequiredField(GetFN_ConsecutivoPlanilla()));
				Result = false;
			}
			return Result;
		}
		//---------------------------------------------------------------------------------------------------------------
		public bool IsValidConsecutivoRenglon(eAccionSR valAction, int valConsecutivoRenglon, ref string refErrorMessage) {
			bool Result = true;
			if (valAction == eAccionSR.Borrar || valAction == eAccionSR.Consultar) {
				return true;
			}
			// Only zero is rejected here, while ExecuteProcessBeforeInsert replaces a zero line
			// number with a generated one.
			if (valConsecutivoRenglon == 0) {
				refErrorMessage = BuildValidationMessage(refErrorMessage, MsgRequiredField(GetFN_ConsecutivoRenglon()));
				Result = false;
			}
			return Result;
		}

		//---------------------------------------------------------------------------------------------------------------
		public override bool InsertFromExternalDataRow(DataRow valRow, out string outErrorMsg) {
			// Clearing first makes columns that are missing or null in the external row fall back
			// to defaults instead of the previous record's values.
			ClrRecord();
			SetValuesWithDataRow(valRow);
			// The company is forced to the active one, whatever value the external row carried.
			ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
			// The insert goes through the base class, and any error text comes back in
			// outErrorMsg.
			return InsertRecord(out outErrorMsg);
		}
	} //class clsRarActivoFijoDepreciableNav
} //namespace Der
