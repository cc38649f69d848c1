/*
 * Reads and writes rows of the table IGDer_DPNEstadoDemostrativoFET on top of the LibBaseNavigator
 * record machinery. Each row is keyed by company, ConsecutivoPlanilla and ConsecutivoRenglon, and
 * holds NumeroDeFila and DatosContables. The properties act as the current record:
 * SetValuesWithDataSet copies the inherited mDataRow into them, and SetDataSetWithValues copies
 * them back. SearchDetail loads every row of one ConsecutivoPlanilla into mDataSet, and the array
 * methods then read or update that data set, so SearchDetail has to run before
 * FillArrayWithDataSet, FillDataSetWithArray or DetailArrayWasModified. The rows hang from the
 * clsDPN25Nav table through a foreign key on company and ConsecutivoPlanilla.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;

namespace Der
{

public class clsDPNEstadoDemostrativoFETNav : LibBaseNavigator
{
   #region Variables
   /// <summary>
   /// Backing fields of the current record; the first three are the primary key listed by
   /// PrimaryKeyFields.
   /// </summary>
   private int mConsecutivoCompania;
   private int mConsecutivoPlanilla;
   private int mConsecutivoRenglon;
   private int mNumeroDeFila;
   private decimal mDatosContables;
   #endregion

   #region Constructores y Destructores
   public clsDPNEstadoDemostrativoFETNav()
   {
   }
   #endregion

   #region Propiedades
   public override string MessageName()
   {
      return("Edo. Demostrativo Fte. Extrat.");
   }

   public override string ClassName()
   {
      return("clsDPNEstadoDemostrativoFETNav");
   }

   /// <summary>
   /// The same table name feeds SQLCreateTable, the consecutive generator in
   /// ExecuteProcessBeforeInsert and the foreign key in AddForeignKeys.
   /// </summary>
   public override string GetTableName()
   {
      return("IGDer_DPNEstadoDemostrativoFET");
   }

   /// <summary>
   /// Prepares a new entry in the active company. Because ConsecutivoRenglon is left at 0,
   /// CanBeInserted returns false until a row number is assigned.
   /// </summary>
   public override void ClrRecord()
   {
      ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
      ConsecutivoPlanilla = 0;
      ConsecutivoRenglon = 0;
      NumeroDeFila = 0;
      DatosContables = (Decimal)0;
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

   /// <summary>
   /// The GetFN_ methods supply the column names used in SQL text, in mDataRow indexing and in the
   /// key list, so renaming a column means changing it here.
   /// </summary>
   public string GetFN_ConsecutivoCompania()
   {
      return("ConsecutivoCompania");
   }

   public string GetFN_ConsecutivoPlanilla()
   {
      return("ConsecutivoPlanilla");
   }

   public string GetFN_ConsecutivoRenglon()
   {
      return("ConsecutivoRenglon");
   }

   public string GetFN_NumeroDeFila()
   {
      return("NumeroDeFila");
   }

   public string GetFN_DatosContables()
   {
      return("DatosContables");
   }
   #endregion

   #region Overrides
   /// <summary>
   /// Allows every action without any check; valShowMessage is not used.
   /// </summary>
   public override bool CanBeChoosen(eAccionSR valAction, bool valShowMessage)
   {
      return(true);
   }

   /// <summary>
   /// Requires a nonzero company and a nonzero row number; ConsecutivoPlanilla is not checked here,
   /// only in ValidateAll. For example, company 3 with row 0 gives false.
   /// </summary>
   public override bool CanBeInserted()
   {
      bool result;

      result = false;

      if (ConsecutivoCompania != 0)
      {
         if (ConsecutivoRenglon != 0)
         {
            result = true;
         }
      }

      return(result);
   }

   public override bool ExecuteProcessBeforeInsert()
   {
      // Keeps generating until the row number is nonzero and unused within this form, so
      // an insert never reuses a taken ConsecutivoRenglon. A value set by the caller is kept when
      // it is free.
      while ((ConsecutivoRenglon == 0) || SearchByConsecutivoRenglon(mConsecutivoRenglon, false))
      {
         // The third argument is passed empty. Each generated value goes back through
         // SearchByConsecutivoRenglon, which is called with valSetValues false so that the row it
         // finds does not overwrite the current record's properties.
         ConsecutivoRenglon = GenerateNextIntConsecutive(GetFN_ConsecutivoRenglon(), GetTableName(), "");
      }
      return(true);
   }

   /// <summary>
   /// Order matters here: RowToSetValuesFromArray looks rows up with a key array in the same
   /// company, ConsecutivoPlanilla, ConsecutivoRenglon order.
   /// </summary>
   public override string PrimaryKeyFields()
   {
      return(GetFN_ConsecutivoCompania() + ", " + GetFN_ConsecutivoPlanilla() + ", " + GetFN_ConsecutivoRenglon());
   }

   /// <summary>
   /// Compares each property with its mDataRow column in turn and returns true at the first column
   /// that FieldIsNullOrDifferentTo flags; the columns after it are not checked.
   /// </summary>
   public override bool RecordWasModifiedByCurrentUser()
   {
      bool result;

      result = false;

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
      return(result);
   }

   /// <summary>
   /// Key columns are written only on Insertar, so on Modificar an existing row keeps its key and
   /// only NumeroDeFila and DatosContables change. ColumnInTable skips any column the loaded data
   /// set lacks.
   /// </summary>
   public override void SetDataSetWithValues(eAccionSR valAction)
   {
      if ((valAction == eAccionSR.Insertar) && ColumnInTable(GetFN_ConsecutivoCompania()))
         mDataRow[GetFN_ConsecutivoCompania()] = ConsecutivoCompania;

      if ((valAction == eAccionSR.Insertar) && ColumnInTable(GetFN_ConsecutivoPlanilla()))
         mDataRow[GetFN_ConsecutivoPlanilla()] = ConsecutivoPlanilla;

      if ((valAction == eAccionSR.Insertar) && ColumnInTable(GetFN_ConsecutivoRenglon()))
         mDataRow[GetFN_ConsecutivoRenglon()] = ConsecutivoRenglon;

      if (ColumnInTable(GetFN_NumeroDeFila()))
         mDataRow[GetFN_NumeroDeFila()] = NumeroDeFila;

      if (ColumnInTable(GetFN_DatosContables()))
         mDataRow[GetFN_DatosContables()] = DatosContables;
   }

   /// <summary>
   /// With no current row, nothing changes. A null or absent column leaves the property's earlier
   /// value in place, so call ClrRecord first when stale values must not carry over. Integers are
   /// parsed from their string form; DatosContables goes through LibConvert.ToDec directly.
   /// </summary>
   public override void SetValuesWithDataSet()
   {
      if (mDataRow == null)
      {
         return;
      }
      if (ColumnInTable(GetFN_ConsecutivoCompania()))
         if (LibConvert.IsNull(mDataRow[GetFN_ConsecutivoCompania()]) == false)
            ConsecutivoCompania = LibConvert.ToInt(mDataRow[GetFN_ConsecutivoCompania()].ToString());

      if (ColumnInTable(GetFN_ConsecutivoPlanilla()))
         if (LibConvert.IsNull(mDataRow[GetFN_ConsecutivoPlanilla()]) == false)
            ConsecutivoPlanilla = LibConvert.ToInt(mDataRow[GetFN_ConsecutivoPlanilla()].ToString());

      if (ColumnInTable(GetFN_ConsecutivoRenglon()))
         if (LibConvert.IsNull(mDataRow[GetFN_ConsecutivoRenglon()]) == false)
            ConsecutivoRenglon = LibConvert.ToInt(mDataRow[GetFN_ConsecutivoRenglon()].ToString());

      if (ColumnInTable(GetFN_NumeroDeFila()))
         if (LibConvert.IsNull(mDataRow[GetFN_NumeroDeFila()]) == false)
            NumeroDeFila = LibConvert.ToInt(mDataRow[GetFN_NumeroDeFila()].ToString());

      if (ColumnInTable(GetFN_DatosContables()))
         if (LibConvert.IsNull(mDataRow[GetFN_DatosContables()]) == false)
            DatosContables = LibConvert.ToDec(mDataRow[GetFN_DatosContables()]);
   }

   /// <summary>
   /// Builds the CREATE TABLE text in this order: the three key columns with NumericTypeForDb(10,
   /// 0) and NOT NULL, NumeroDeFila with the same type but nullable, DatosContables with
   /// DecimalTypeForDb(25,4), and the timestamp column last.
   /// </summary>
   public override string SQLCreateTable()
   {
      string result;

      result = "";
      result = LibDb.Sql.CreateTable(GetTableName()) + " ( ";

      result = result + GetFN_ConsecutivoCompania() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, ";
      result = result + GetFN_ConsecutivoPlanilla() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, ";
      result = result + GetFN_ConsecutivoRenglon() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, ";

      result = result + GetFN_NumeroDeFila() + LibDb.Sql.NumericTypeForDb(10,0) + ", ";

      result = result + GetFN_DatosContables() + LibDb.Sql.DecimalTypeForDb(25,4) + ", ";

      result = result + GetFN_TimeStamp() + LibDb.Sql.TimeStampTypeForDb() + ")";
      return result;
   }
   #endregion

   #region SearchByConsecutivos
   /// <summary>
   /// Both conditions filter the same column, one by the argument and one by the active company, so
   /// a row can only be found when valConsecutivoCompania equals the active company.
   /// </summary>
   public bool SearchByConsecutivoCompania(int valConsecutivoCompania, bool valSetValues)
   {
      string sqlWhere;

      sqlWhere = LibDb.Sql.SqlIntValueWithAnd("",GetFN_ConsecutivoCompania(), valConsecutivoCompania);
      sqlWhere = LibDb.Sql.SqlIntValueWithAnd(sqlWhere, GetFN_ConsecutivoCompania(), clsCompaniaActual.ConsecutivoCompania);
      return(SearchBySqlWhereClause(sqlWhere, valSetValues));
   }

   /// <summary>
   /// ConsecutivoPlanilla is read from the current property, not passed in, so it must be set
   /// before the call. ExecuteProcessBeforeInsert relies on it already holding the target value.
   /// </summary>
   public bool SearchByConsecutivoRenglon(int valConsecutivoRenglon, bool valSetValues)
   {
      string sqlWhere;

      sqlWhere = LibDb.Sql.SqlIntValueWithAnd("",GetFN_ConsecutivoRenglon(), valConsecutivoRenglon);
      // The search is restricted to the current company and this form, so row numbers only need to
      // be unique per form, not across the table.
      sqlWhere = LibDb.Sql.SqlIntValueWithAnd(sqlWhere, GetFN_ConsecutivoCompania(), clsCompaniaActual.ConsecutivoCompania);
      sqlWhere = LibDb.Sql.SqlIntValueWithAnd(sqlWhere, GetFN_ConsecutivoPlanilla(), ConsecutivoPlanilla);
      return(SearchBySqlWhereClause(sqlWhere, valSetValues));
   }
   #endregion

   #region AddForeingKeys
   /// <summary>
   /// Declares company plus ConsecutivoPlanilla as a foreign key into the clsDPN25Nav table,
   /// pairing that table's columns with this table's in the listed order.
   /// </summary>
   public override void AddForeignKeys()
   {
      clsDPN25Nav LClsDPN25Nav;

      LClsDPN25Nav = new clsDPN25Nav();
      LibDb.Db.AddForeignKey(LClsDPN25Nav.GetTableName(),GetTableName(),new string[] {LClsDPN25Nav.GetFN_ConsecutivoCompania(), LClsDPN25Nav.GetFN_ConsecutivoPlanilla()},
			    new string[] {GetFN_ConsecutivoCompania(), GetFN_ConsecutivoPlanilla()}, true);
   }
   #endregion

   #region Sql Search Detail
   /// <summary>
   /// Filters by the ConsecutivoCompania property rather than by the active company, so the
   /// property must be set first; ClrRecord does that. Example: a property value of 3 with
   /// valConsecutivoPlanilla 7 selects the rows of company 3, planilla 7.
   /// </summary>
   private string SQLSearchDetail(int valConsecutivoPlanilla)
   {
      string sqlWhere;

      sqlWhere = "";
      sqlWhere = LibDb.Sql.SqlIntValueWithAnd(sqlWhere, GetFN_ConsecutivoCompania(), ConsecutivoCompania);
      sqlWhere = LibDb.Sql.SqlIntValueWithAnd(sqlWhere, GetFN_ConsecutivoPlanilla(), valConsecutivoPlanilla);
      return(sqlWhere);
   }

   /// <summary>
   /// Fills mDataSet with the columns of ListOfFieldsForInput for one ConsecutivoPlanilla. The
   /// array methods below then read and update that same data set.
   /// </summary>
   public bool SearchDetail(eAccionSR valAction, int valConsecutivoPlanilla, bool valSetValues)
   {
      bool result;

      result = false;
      InitAndFillDataSet(valAction, SQLSearchDetail(valConsecutivoPlanilla), ListOfFieldsForInput());
      // Returns true when rows exist; the properties take the first row's values only when
      // valSetValues is set.
      if (mDataSet.Tables[0].Rows.Count > 0)
      {
         result = true;
         if (valSetValues)
         {
            SetValuesWithDataSet();
         }
      }
      return(result);
   }

   /// <summary>
   /// The timestamp column is not part of this list.
   /// </summary>
   private string ListOfFieldsForInput()
   {
      string result;

      result = GetFN_ConsecutivoCompania() + ", " + GetFN_ConsecutivoPlanilla() + ", " + GetFN_ConsecutivoRenglon()
             + ", " + GetFN_NumeroDeFila() + ", " + GetFN_DatosContables();
      return(result);
   }
   #endregion

   #region Array Methods
   /// <summary>
   /// The array keeps the length the caller gave it and is first passed through InitializeArray
   /// with that length. With 5 rows and an array of 3, rows 4 and 5 are read but dropped; with 2
   /// rows, the last slot keeps its initialized values. Afterwards the properties and mDataRow hold
   /// the last row read.
   /// </summary>
   public void FillArrayWithDataSet(ref recDPNEstadoDemostrativoFET[] refArray)
   {
      int    i;

      recDPNEstadoDemostrativoFET.InitializeArray(ref refArray,refArray.GetLength(0));
      for (i = 0; i < mDataSet.Tables[0].Rows.Count; i++)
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
   /// Row numbers are rebuilt from array positions, so the array's own key fields are ignored. For
   /// example, an array of 3 for planilla 7 in company 3 yields the keys (3,7,1), (3,7,2) and
   /// (3,7,3). Rows in mDataSet whose row number lies beyond the array length are left as they are.
   /// </summary>
   public void FillDataSetWithArray(recDPNEstadoDemostrativoFET[] valArray, int valConsecutivoPlanilla)
   {
      int	LIntI;
      bool	LBoolIsAdd;

      ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
      for (LIntI = 0; LIntI < valArray.GetLength(0); LIntI++)
      {
         LBoolIsAdd = false;
         ConsecutivoPlanilla = valConsecutivoPlanilla;
         ConsecutivoRenglon = LIntI + 1;
         NumeroDeFila = valArray[LIntI].NumeroDeFila;
         DatosContables = valArray[LIntI].DatosContables;
         mDataRow = RowToSetValuesFromArray(ref LBoolIsAdd, ConsecutivoCompania, ConsecutivoPlanilla,ConsecutivoRenglon);
         if (LBoolIsAdd == true)
         {
            SetDataSetWithValues(eAccionSR.Insertar);
            mDataSet.Tables[0].Rows.Add(mDataRow);
         }
         else
         {
            // A found row is rewritten only when its values differ from the properties, so
            // unchanged entries add no pending change to mDataSet.
            if (RecordWasModifiedByCurrentUser())
            {
               SetDataSetWithValues(eAccionSR.Modificar);
            }
         }
      }
   }

   /// <summary>
   /// Rows.Find with a three-value array needs the DataTable's primary key to be these three
   /// columns in this order. A new row stays detached; refIsAddedRow tells the caller to fill it
   /// and add it.
   /// </summary>
   private DataRow RowToSetValuesFromArray(ref bool refIsAddedRow, int valConsecutivoCompania, int valConsecutivoPlanilla, int valConsecutivoRenglon)
   {
      object[]	LOArray = new object[3];

      LOArray[0] = valConsecutivoCompania;
      LOArray[1] = valConsecutivoPlanilla;
      LOArray[2] = valConsecutivoRenglon;

      refIsAddedRow = false;
      DataRow	LDataRow = mDataSet.Tables[0].Rows.Find(LOArray);
      if (LDataRow == null)
      {
         LDataRow = mDataSet.Tables[0].NewRow();
         refIsAddedRow = true;
      }
      return(LDataRow);
   }

   /// <summary>
   /// Writes the array into mDataSet as a side effect before asking whether the data set has
   /// changes, so when the result is true those changes remain pending there.
   /// </summary>
   public bool DetailArrayWasModified(recDPNEstadoDemostrativoFET[] valArray, int valConsecutivoPlanilla)
   {
      FillDataSetWithArray(valArray, valConsecutivoPlanilla);
      bool	LBoolWasModified = LibDb.Db.DataSetHasChanges(mDataSet);
      return(LBoolWasModified);
   }
   #endregion

   #region Validate
   /// <summary>
   /// The &amp;&amp; chain stops at the first failing check, so only that field's message is
   /// returned. For example, a valid company with ConsecutivoPlanilla 0 reports the planilla error,
   /// and ConsecutivoRenglon is never checked.
   /// </summary>
   public override bool ValidateAll(eAccionSR valAction, out string outErrorMessage)
   {
      string LStrMessage = "";
      bool   result;

      result = true;
      result = IsValidConsecutivoCompania(valAction, ConsecutivoCompania, ref LStrMessage);
      result = result && IsValidConsecutivoPlanilla(valAction, ConsecutivoPlanilla, ref LStrMessage);
      result = result && IsValidConsecutivoRenglon(valAction, ConsecutivoRenglon, ref LStrMessage);
      outErrorMessage = LStrMessage;
      return(result);
   }
   #endregion

   #region IsValid
   /// <summary>
   /// Borrar and Imprimir skip the check. For any other action, the company must be nonzero and
   /// equal to the active company.
   /// </summary>
   public bool IsValidConsecutivoCompania(eAccionSR valAction, int valConsecutivoCompania, ref string refErrorMessage)
   {
      bool	result = true;
      if ((valAction == eAccionSR.Borrar) || (valAction == eAccionSR.Imprimir))
      {
         return(true);
      }
      if ((valConsecutivoCompania == 0) || (valConsecutivoCompania != clsCompaniaActual.ConsecutivoCompania))
      {
         refErrorMessage = BuildValidationMessage(refErrorMessage, MsgRequiredField(GetFN_ConsecutivoCompania()));
         result = false;
      }
      return(result);
   }

   /// <summary>
   /// Uses the same Borrar and Imprimir exemption; only the value 0 is rejected, and nothing is
   /// looked up in the parent table.
   /// </summary>
   public bool IsValidConsecutivoPlanilla(eAccionSR valAction, int valConsecutivoPlanilla, ref string refErrorMessage)
   {
      bool	result = true;
      if ((valAction == eAccionSR.Borrar) || (valAction == eAccionSR.Imprimir))
      {
         return(true);
      }
      if (valConsecutivoPlanilla == 0)
      {
         refErrorMessage = BuildValidationMessage(refErrorMessage, MsgRequiredField(GetFN_ConsecutivoPlanilla()));
         result = false;
      }
      return(result);
   }

   public bool IsValidConsecutivoRenglon(eAccionSR valAction, int valConsecutivoRenglon, ref string refErrorMessage)
   {
      bool	result = true;
      if ((valAction == eAccionSR.Borrar) || (valAction == eAccionSR.Imprimir))
      {
         return(true);
      }
      if (valConsecutivoRenglon == 0)
      {
         refErrorMessage = BuildValidationMessage(refErrorMessage, MsgRequiredField(GetFN_ConsecutivoRenglon()));
         result = false;
      }
      return(result);
   }
   #endregion

   #region InsertFromDataRow
   /// <summary>
   /// ClrRecord resets any value the external row lacks. The company is then forced to the active
   /// one, whatever the source row held, before InsertRecord runs the normal insert.
   /// </summary>
   public override bool InsertFromExternalDataRow(DataRow valRow, out string outErrorMsg)
   {
      ClrRecord();
      SetValuesWithDataRow(valRow);
      ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
      return(InsertRecord(out outErrorMsg));
   }
   #endregion
}
}
