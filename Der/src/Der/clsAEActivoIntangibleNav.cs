/*
 * Maps rows of the IGDer_AEActivoIntangible table, keyed by company, planilla and renglon, to
 * properties and back, using the data set and current data row that LibBaseNavigator holds.
 * SetValuesWithDataSet copies mDataRow into the properties, and SetDataSetWithValues copies the
 * properties into mDataRow. The rows of one planilla also move to and from recAEActivoIntangible
 * arrays. SearchDetail loads them, FillArrayWithDataSet puts each row at the slot its NumeroDeFila
 * gives, and FillDataSetWithArray writes an edited array back by adding or updating rows matched
 * by position. The properties act as one shared scratch record, so each of these methods
 * overwrites them as it runs.
 */
using LibCyretra;
using LibCyretra.DB;
using System.Data;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;

namespace Der
{
	public class clsAEActivoIntangibleNav : LibBaseNavigator
	{
		/// <summary>
		/// Company, planilla and renglon together make up the primary key given by
		/// PrimaryKeyFields.
		/// </summary>
		private int mConsecutivoCompania;
		private int mConsecutivoPlanilla;
		private int mConsecutivoRenglon;
		/// <summary>
		/// One-based position of the row in a detail array, as used by FillArrayWithDataSet and
		/// FillDataSetWithArray.
		/// </summary>
		private int mNumeroDeFila;
		private decimal mValorInicialAjustado;
		private decimal mValorFinalAjustado;

		public clsAEActivoIntangibleNav(): base()
		{
		}

		public override string MessageName()
		{
			return "Activos Intangibles";
		}

		public override string ClassName()
		{
			return "clsAEActivoIntangibleNav";
		}

		public override string GetTableName()
		{
			return "IGDer_AEActivoIntangible";
		}

		/// <summary>
		/// Company is taken from the current company instead of being zeroed, so a cleared record
		/// already belongs to it.
		/// </summary>
		public override void ClrRecord()
		{
			ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
			ConsecutivoPlanilla = 0;
			ConsecutivoRenglon = 0;
			NumeroDeFila = 0;
			ValorInicialAjustado = 0;
			ValorFinalAjustado = 0;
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

		public override bool CanBeChoosen(eAccionSR valAction, bool valShowMessage)
		{
			// Any record may be chosen for any action; no check is made.
			return true;
		}

		/// <summary>
		/// Only company and renglon are checked here; a zero planilla is rejected later by
		/// ValidateAll.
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
			// Loops until renglon is nonzero and not already taken in this planilla; a
			// freshly generated number that collides is simply replaced by the next one.
			while (ConsecutivoRenglon == 0 || SearchByConsecutivoRenglon(mConsecutivoRenglon, false))
			{
				ConsecutivoRenglon = GenerateNextIntConsecutive(GetFN_ConsecutivoRenglon(), GetTableName(), "");
			}
			return true;
		}

		/// <summary>
		/// Same order as the key values that RowToSetValuesFromArray passes to Rows.Find.
		/// </summary>
		public override string PrimaryKeyFields()
		{
			return GetFN_ConsecutivoCompania() + ", " + GetFN_ConsecutivoPlanilla() + ", " + GetFN_ConsecutivoRenglon();
		}

		/// <summary>
		/// Compares each property with the matching column of mDataRow and stops at the first
		/// difference. FillDataSetWithArray uses it so that rows whose values are unchanged are not
		/// written again.
		/// </summary>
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
			else if (FieldIsNullOrDifferentTo(GetFN_ValorInicialAjustado(), ValorInicialAjustado))
			{
				result = true;
			}
			else if (FieldIsNullOrDifferentTo(GetFN_ValorFinalAjustado(), ValorFinalAjustado))
			{
				result = true;
			}
			return result;
		}

		public override void SetDataSetWithValues(eAccionSR valAction)
		{
			// Key columns are written only on Insertar, so a Modificar update never changes a
			// row's identity. Each write is guarded by ColumnInTable, so a column missing from the
			// loaded data set is skipped.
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
			// With no row loaded the properties keep their current values. A null column also
			// leaves its property unchanged, which is why InsertFromExternalDataRow calls
			// ClrRecord first.
			if (mDataRow == null)
			{
				return;
			}
			if (ColumnInTable(GetFN_ConsecutivoCompania()) && !LibConvert.IsNull(mDataRow[GetFN_ConsecutivoCompania()]))
			{
				// Integer columns are converted through their string form, while the decimal
				// columns below are passed to ToDec directly.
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
			string result = "";
			// Builds the CREATE TABLE text: the three key columns are numeric(10,0) NOT NULL,
			// NumeroDeFila is numeric(10,0), both amounts are decimal(25,4), and a timestamp
			// column comes last.
			result = LibDb.Sql.CreateTable(GetTableName()) + " ( ";
			result += GetFN_ConsecutivoCompania() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, ";
			result += GetFN_ConsecutivoPlanilla() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, ";
			result += GetFN_ConsecutivoRenglon() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, ";
			result += GetFN_NumeroDeFila() + LibDb.Sql.NumericTypeForDb(10, 0) + ", ";
			result += GetFN_ValorInicialAjustado() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
			result += GetFN_ValorFinalAjustado() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
			result += GetFN_TimeStamp() + LibDb.Sql.TimeStampTypeForDb() + ")";
			return result;
		}

		public bool SearchByConsecutivoRenglon(int valConsecutivoRenglon, bool valSetValues)
		{
			// The search filters by renglon, current company and this record's planilla, so only a
			// renglon used in the same planilla counts as taken.
			string mWhereClause = LibDb.Sql.SqlIntValueWithAnd("", GetFN_ConsecutivoRenglon(), valConsecutivoRenglon);
			// The company comes from the current company, but the planilla comes from the
			// ConsecutivoPlanilla property, so that property must be set before searching.
			mWhereClause = LibDb.Sql.SqlIntValueWithAnd(mWhereClause, GetFN_ConsecutivoCompania(), clsCompaniaActual.ConsecutivoCompania);
			mWhereClause = LibDb.Sql.SqlIntValueWithAnd(mWhereClause, GetFN_ConsecutivoPlanilla(), ConsecutivoPlanilla);
			return SearchBySqlWhereClause(mWhereClause, valSetValues);
		}

		public override void AddForeignKeys()
		{
			clsActivoEmpresarialNav ActivoEmpresarial = new clsActivoEmpresarialNav();
			// Links this table's company and planilla columns to the same pair in the
			// ActivoEmpresarial table.
			LibDb.Db.AddForeignKey(ActivoEmpresarial.GetTableName(), GetTableName(), new string[2]
			{
				ActivoEmpresarial.GetFN_ConsecutivoCompania(),
				ActivoEmpresarial.GetFN_ConsecutivoPlanilla()
			}, new string[2]
			{
				GetFN_ConsecutivoCompania(),
				GetFN_ConsecutivoPlanilla()
			}, true);
		}

		private string SQLSearchDetail(int valConsecutivoPlanilla)
		{
			string mWhereClause = "";
			// This uses the ConsecutivoCompania property rather than the current company, so the
			// property must hold the right company before SearchDetail runs.
			mWhereClause = LibDb.Sql.SqlIntValueWithAnd(mWhereClause, GetFN_ConsecutivoCompania(), ConsecutivoCompania);
			return LibDb.Sql.SqlIntValueWithAnd(mWhereClause, GetFN_ConsecutivoPlanilla(), valConsecutivoPlanilla);
		}

		public bool SearchDetail(eAccionSR valAction, int valConsecutivoPlanilla, bool valSetValues)
		{
			bool result = false;
			// Replaces the data set with the planilla's rows, reading only the columns listed by
			// ListOfFieldsForInput.
			InitAndFillDataSet(valAction, SQLSearchDetail(valConsecutivoPlanilla), ListOfFieldsForInput());
			// Returns true when rows exist; the properties take the first row's values only when
			// valSetValues is set.
			result = mDataSet.Tables[0].Rows.Count != 0;
			if (result && valSetValues)
			{
				SetValuesWithDataSet();
			}
			return result;
		}

		private string ListOfFieldsForInput()
		{
			return GetFN_ConsecutivoCompania() + ", " + GetFN_ConsecutivoPlanilla() + ", " + GetFN_ConsecutivoRenglon() + ", " + GetFN_NumeroDeFila() + ", " + GetFN_ValorInicialAjustado() + ", " + GetFN_ValorFinalAjustado();
		}

		public void FillArrayWithDataSet(ref recAEActivoIntangible[] refArray)
		{
			// The array is reset but keeps its length. Rows whose NumeroDeFila does not fit are
			// dropped. For example, with a length of 5, a row numbered 3 goes to index 2 and a row
			// numbered 7 is skipped. If two rows share a number, the later one overwrites the
			// earlier.
			recAEActivoIntangible.InitializeArray(ref refArray, refArray.GetLength(0));
			for (int i = 0; i < mDataSet.Tables[0].Rows.Count; i++)
			{
				mDataRow = mDataSet.Tables[0].Rows[i];
				SetValuesWithDataRow(mDataRow);
				if (NumeroDeFila < 1 || NumeroDeFila > refArray.GetLength(0))
				{
					continue;
				}
				// A row numbered 0 or less is also skipped by the guard above.
				refArray[NumeroDeFila - 1].ConsecutivoCompania = ConsecutivoCompania;
				refArray[NumeroDeFila - 1].ConsecutivoPlanilla = ConsecutivoPlanilla;
				refArray[NumeroDeFila - 1].ConsecutivoRenglon = ConsecutivoRenglon;
				refArray[NumeroDeFila - 1].NumeroDeFila = NumeroDeFila;
				refArray[NumeroDeFila - 1].ValorInicialAjustado = ValorInicialAjustado;
				refArray[NumeroDeFila - 1].ValorFinalAjustado = ValorFinalAjustado;
			}
		}

		/// <summary>
		/// Renglon and NumeroDeFila are both taken from the array index plus one. For example, a
		/// 3-element array for planilla 8 maps to keys (company, 8, 1), (company, 8, 2) and
		/// (company, 8, 3). Rows whose renglon is beyond the array's length are left as they are.
		/// </summary>
		public void FillDataSetWithArray(recAEActivoIntangible[] valArray, int valConsecutivoPlanilla)
		{
			ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
			for (int i = 0; i < valArray.GetLength(0); i++)
			{
				bool mkNewRow = false;
				ConsecutivoPlanilla = valConsecutivoPlanilla;
				ConsecutivoRenglon = i + 1;
				NumeroDeFila = i + 1;
				ValorInicialAjustado = valArray[i].ValorInicialAjustado;
				ValorFinalAjustado = valArray[i].ValorFinalAjustado;
				// mDataRow becomes either the existing row for this key or a new detached row. For
				// an existing row, RecordWasModifiedByCurrentUser compares the properties with it
				// before anything is written.
				mDataRow = RowToSetValuesFromArray(ref mkNewRow, ConsecutivoCompania, ConsecutivoPlanilla, ConsecutivoRenglon);
				if (mkNewRow)
				{
					// On insert every column, keys included, is filled before the new row is added
					// to the table.
					SetDataSetWithValues(eAccionSR.Insertar);
					mDataSet.Tables[0].Rows.Add(mDataRow);
				}
				else if (RecordWasModifiedByCurrentUser())
				{
					SetDataSetWithValues(eAccionSR.Modificar);
				}
			}
		}

		private DataRow RowToSetValuesFromArray(ref bool refIsAddedRow, int valConsecutivoCompania, int valConsecutivoPlanilla, int valConsecutivoRenglon)
		{
			object[] mLlave = new object[3]
			{
				valConsecutivoCompania,
				valConsecutivoPlanilla,
				valConsecutivoRenglon
			};
			refIsAddedRow = false;
			// Rows.Find matches these values against the table's primary key columns in order, so
			// the array's order must follow those columns.
			DataRow result = mDataSet.Tables[0].Rows.Find(mLlave);
			if (result == null)
			{
				result = mDataSet.Tables[0].NewRow();
				refIsAddedRow = true;
			}
			return result;
		}

		public bool DetailArrayWasModified(recAEActivoIntangible[] valArray, int valConsecutivoPlanilla)
		{
			// This writes the array into mDataSet as a side effect, so the added and modified rows
			// remain pending there after the call. The result is true when any row was added or
			// changed.
			FillDataSetWithArray(valArray, valConsecutivoPlanilla);
			bool result = LibDb.Db.DataSetHasChanges(mDataSet);
			return result;
		}

		public override bool ValidateAll(eAccionSR valAction, out string outErrorMessage)
		{
			string mErrorMessage = "";
			bool mkIsValid = true;
			mkIsValid = IsValidConsecutivoCompania(valAction, ConsecutivoCompania, ref mErrorMessage);
			// The && chain stops at the first failed check, so at most one error message is
			// gathered.
			mkIsValid = mkIsValid && IsValidConsecutivoPlanilla(valAction, ConsecutivoPlanilla, ref mErrorMessage);
			mkIsValid = mkIsValid && IsValidConsecutivoRenglon(valAction, ConsecutivoRenglon, ref mErrorMessage);
			outErrorMessage = mErrorMessage;
			return mkIsValid;
		}

		public bool IsValidConsecutivoCompania(eAccionSR valAction, int valConsecutivoCompania, ref string refErrorMessage)
		{
			bool result = true;
			// Searching without a message and unknown actions skip the check entirely.
			if (valAction == eAccionSR.BuscarSinMostrarMensaje || valAction == eAccionSR.Desconocida)
			{
				return true;
			}
			// The company must be nonzero and must equal the current company. Any other company is
			// reported as a missing required field.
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
			if (valAction == eAccionSR.BuscarSinMostrarMensaje || valAction == eAccionSR.Desconocida)
			{
				return true;
			}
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
			if (valAction == eAccionSR.BuscarSinMostrarMensaje || valAction == eAccionSR.Desconocida)
			{
				return true;
			}
			if (valConsecutivoRenglon == 0)
			{
				refErrorMessage = BuildValidationMessage(refErrorMessage, MsgRequiredField(GetFN_ConsecutivoRenglon()));
				result = false;
			}
			return result;
		}

		public override bool InsertFromExternalDataRow(DataRow valRow, out string outErrorMsg)
		{
			// Clearing first gives columns that are absent or null in valRow their default values.
			// The company is then forced to the current company, whatever valRow held.
			ClrRecord();
			SetValuesWithDataRow(valRow);
			ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
			return InsertRecord(out outErrorMsg);
		}
	}
}
