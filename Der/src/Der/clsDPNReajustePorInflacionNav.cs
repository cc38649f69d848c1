/*
 * Maps the rows of one table of inflation-adjustment amounts ("Reajuste por Inflación") to
 * properties, keyed by company, sheet (planilla) and line (renglon). The properties hold one
 * current record. SetValuesWithDataSet and SetDataSetWithValues copy it to and from the shared
 * mDataRow. SearchDetail loads every line of one sheet into mDataSet, and FillArrayWithDataSet
 * copies those rows into a record array; FillDataSetWithArray writes an edited array back by
 * adding or updating rows found by primary key. These methods all reuse the same properties and
 * mDataRow, so each call overwrites the current record, and SearchDetail must fill mDataSet before
 * the array methods or DetailArrayWasModified use it.
 */
using System.Data;
using LibCyretra.DB;
using LibCyretra.Base;
using LibCyretra.Navigator;
using LibCyretra.DefGen;

namespace Der
{
   /// <summary>
   /// Navigator for the detail lines of a sheet; it builds on LibBaseNavigator for searching,
   /// inserting and generating the table.
   /// </summary>
   public class clsDPNReajustePorInflacionNav:LibCyretra.Navigator.LibBaseNavigator
   {
      #region Atributos y Propiedades
      /// <summary>
      /// Backing fields for the current record; the first three form the primary key (see
      /// PrimaryKeyFields).
      /// </summary>
      int mConsecutivoCompania;
      int mConsecutivoPlanilla;
      int mConsecutivoRenglon;
      int mNumeroDeFila;
      decimal mMontoAReajustar;
      decimal mMontoReajustePorInflacion;
      #endregion //Atributos y Propiedades

      #region Funciones Publicas
      public clsDPNReajustePorInflacionNav()
      {
      }

      public override string MessageName()
      {
         return "Reajuste por Inflación";
      }

      public override string ClassName()
      {
         return "clsDPNReajustePorInflacionNav";
      }

      public override string GetTableName()
      {
         return "IGDer_DPNReajustePorInflacion";
      }

      /// <summary>
      /// Takes the company from the current company and zeroes everything else. A cleared record
      /// therefore fails CanBeInserted until a line number is set.
      /// </summary>
      public override void ClrRecord()
      {
         ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
         ConsecutivoPlanilla = 0;
         ConsecutivoRenglon = 0;
         NumeroDeFila = 0;
         MontoAReajustar = 0;
         MontoReajustePorInflacion = 0;
      }

      public int ConsecutivoCompania
      {
         get
         {
            return mConsecutivoCompania ;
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
            return mConsecutivoPlanilla ;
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
            return mConsecutivoRenglon ;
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
            return mNumeroDeFila ;
         }
         set
         {
            mNumeroDeFila = value;
         }
      }

      public decimal MontoAReajustar
      {
         get
         {
            return mMontoAReajustar ;
         }
         set
         {
            mMontoAReajustar = value;
         }
      }

      public decimal MontoReajustePorInflacion
      {
         get
         {
            return mMontoReajustePorInflacion ;
         }
         set
         {
            mMontoReajustePorInflacion = value;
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

      public string GetFN_MontoAReajustar()
      {
         return "MontoAReajustar";
      }

      public string GetFN_MontoReajustePorInflacion()
      {
         return "MontoReajustePorInflacion";
      }

      /// <summary>
      /// Allows every action on every record; no condition is checked here.
      /// </summary>
      public override bool CanBeChoosen(eAccionSR valAction, bool valShowMessage)
      {
         return  true ;
      }

      /// <summary>
      /// Checks only company and line; a zero sheet number passes here and is rejected later by
      /// ValidateAll.
      /// </summary>
      public override bool CanBeInserted()
      {
         bool insertar = false;
         if (this.ConsecutivoCompania != 0 && this.ConsecutivoRenglon != 0)
            insertar = true;
         return insertar;
      }

      public override bool ExecuteProcessBeforeInsert()
      {
         bool buscar;
         do
         {
            buscar = false;
            // A line number of zero, or one already used in this sheet, is replaced with a fresh
            // one. The loop repeats the check until the generated number is free.
            if (ConsecutivoRenglon == 0 || this.SearchByConsecutivoRenglon(mConsecutivoRenglon, false))
            {
               // The new number comes from the whole table, not from the sheet. Only the search
               // above is limited to the current company and sheet.
               ConsecutivoRenglon =  GenerateNextIntConsecutive(GetFN_ConsecutivoRenglon(), GetTableName(), "");
               buscar = true;
            }
         } while (buscar);
         // Always returns true, so this step changes the line number but never blocks the insert.
         return true;
      }

      /// <summary>
      /// Key columns in the same order as the values passed to Rows.Find in
      /// RowToSetValuesFromArray; the two lists must stay aligned.
      /// </summary>
      public override string PrimaryKeyFields()
      {
         return GetFN_ConsecutivoCompania() + ", " +
                GetFN_ConsecutivoPlanilla() + ", " +
                GetFN_ConsecutivoRenglon();
      }

      /// <summary>
      /// Compares each property with the same column of mDataRow and stops at the first column that
      /// is null or different. It returns false only when all six match.
      /// </summary>
      public override bool RecordWasModifiedByCurrentUser()
      {
         bool modified = false;
         if(this.FieldIsNullOrDifferentTo(GetFN_ConsecutivoCompania(),ConsecutivoCompania))
            modified = true;
         else if(this.FieldIsNullOrDifferentTo(GetFN_ConsecutivoPlanilla(),ConsecutivoPlanilla))
            modified = true;
         else if(this.FieldIsNullOrDifferentTo(GetFN_ConsecutivoRenglon(),ConsecutivoRenglon))
            modified = true;
         else if(this.FieldIsNullOrDifferentTo(GetFN_NumeroDeFila(),NumeroDeFila))
            modified = true;
         else if(this.FieldIsNullOrDifferentTo(GetFN_MontoAReajustar(),MontoAReajustar))
            modified = true;
         else if(this.FieldIsNullOrDifferentTo(GetFN_MontoReajustePorInflacion(),MontoReajustePorInflacion))
            modified = true;
         return modified;
      }

      /// <summary>
      /// Key columns are written only for Insertar, so an update never changes the key of a row
      /// already in the data set. Non-key columns are written for any action, and any column
      /// missing from the table is skipped.
      /// </summary>
      public override void SetDataSetWithValues(eAccionSR valAction)
      {
         if(valAction == eAccionSR.Insertar && base.ColumnInTable(GetFN_ConsecutivoCompania()))
            mDataRow[GetFN_ConsecutivoCompania()] = ConsecutivoCompania;
         if(valAction == eAccionSR.Insertar && base.ColumnInTable(GetFN_ConsecutivoPlanilla()))
            mDataRow[GetFN_ConsecutivoPlanilla()] = ConsecutivoPlanilla;
         if(valAction == eAccionSR.Insertar && base.ColumnInTable(GetFN_ConsecutivoRenglon()))
            mDataRow[GetFN_ConsecutivoRenglon()] = ConsecutivoRenglon;
         if(base.ColumnInTable(GetFN_NumeroDeFila()))
            mDataRow[GetFN_NumeroDeFila()] = NumeroDeFila;
         if(base.ColumnInTable(GetFN_MontoAReajustar()))
            mDataRow[GetFN_MontoAReajustar()] = MontoAReajustar;
         if(base.ColumnInTable(GetFN_MontoReajustePorInflacion()))
            mDataRow[GetFN_MontoReajustePorInflacion()] = MontoReajustePorInflacion;
      }

      /// <summary>
      /// When the row is null nothing changes. A null or missing column also leaves its property
      /// unchanged, so a stale value can remain unless ClrRecord ran first. Integers are read
      /// through their string form, decimals directly.
      /// </summary>
      public override void SetValuesWithDataSet()
      {
         if(mDataRow == null)
            return;
         if(base.ColumnInTable(GetFN_ConsecutivoCompania()) && !LibConvert.IsNull(mDataRow[GetFN_ConsecutivoCompania()]))
            ConsecutivoCompania = LibConvert.ToInt(mDataRow[GetFN_ConsecutivoCompania()].ToString());
         if(base.ColumnInTable(GetFN_ConsecutivoPlanilla()) && !LibConvert.IsNull(mDataRow[GetFN_ConsecutivoPlanilla()]))
            ConsecutivoPlanilla = LibConvert.ToInt(mDataRow[GetFN_ConsecutivoPlanilla()].ToString());
         if(base.ColumnInTable(GetFN_ConsecutivoRenglon()) && !LibConvert.IsNull(mDataRow[GetFN_ConsecutivoRenglon()]))
            ConsecutivoRenglon = LibConvert.ToInt(mDataRow[GetFN_ConsecutivoRenglon()].ToString());
         if(base.ColumnInTable(GetFN_NumeroDeFila()) && !LibConvert.IsNull(mDataRow[GetFN_NumeroDeFila()]))
            NumeroDeFila = LibConvert.ToInt(mDataRow[GetFN_NumeroDeFila()].ToString());
         if(base.ColumnInTable(GetFN_MontoAReajustar()) && !LibConvert.IsNull(mDataRow[GetFN_MontoAReajustar()]))
            MontoAReajustar = LibConvert.ToDec(mDataRow[GetFN_MontoAReajustar()]);
         if(base.ColumnInTable(GetFN_MontoReajustePorInflacion()) && !LibConvert.IsNull(mDataRow[GetFN_MontoReajustePorInflacion()]))
            MontoReajustePorInflacion = LibConvert.ToDec(mDataRow[GetFN_MontoReajustePorInflacion()]);
      }

      /// <summary>
      /// Builds the CREATE TABLE statement: the three key columns are 10-digit integers declared
      /// NOT NULL, the row number is nullable, both amounts use 25 digits with 4 decimals, and a
      /// timestamp column closes the list.
      /// </summary>
      public override string SQLCreateTable()
      {
         string query = "";
         query = LibDb.Sql.CreateTable(this.GetTableName()) + " ( ";
         query += this.GetFN_ConsecutivoCompania() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + this.GetTableName() + "Consecutiv NOT NULL, ";
         query += this.GetFN_ConsecutivoPlanilla() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + this.GetTableName() + "Consecutiv NOT NULL, ";
         query += this.GetFN_ConsecutivoRenglon() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + this.GetTableName() + "Consecutiv NOT NULL, ";
         query += this.GetFN_NumeroDeFila() + LibDb.Sql.NumericTypeForDb(10, 0) + ", ";
         query += this.GetFN_MontoAReajustar() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         query += this.GetFN_MontoReajustePorInflacion() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         query += GetFN_TimeStamp() + LibDb.Sql.TimeStampTypeForDb() ;
         query += ")";
         return query;
      }

      /// <summary>
      /// Both conditions are on the company column, one from the argument and one from the current
      /// company. Rows are found only when the argument equals the current company.
      /// </summary>
      public bool SearchByConsecutivoCompania(int valConsecutivoCompania, bool valSetValues)
      {
         string sqlWhere = "";
         sqlWhere = LibDb.Sql.SqlIntValueWithAnd(sqlWhere, GetFN_ConsecutivoCompania(), valConsecutivoCompania);
         sqlWhere = LibDb.Sql.SqlIntValueWithAnd(sqlWhere, GetFN_ConsecutivoCompania(), clsCompaniaActual.ConsecutivoCompania);
         return base.SearchBySqlWhereClause(sqlWhere, valSetValues);
      }

      /// <summary>
      /// Restricted to the current company and to the sheet in the ConsecutivoPlanilla property, so
      /// that property must be set before calling.
      /// </summary>
      public bool SearchByConsecutivoRenglon(int valConsecutivoRenglon, bool valSetValues)
      {
         string sqlWhere = "";
         sqlWhere = LibDb.Sql.SqlIntValueWithAnd(sqlWhere, GetFN_ConsecutivoRenglon(), valConsecutivoRenglon);
         sqlWhere = LibDb.Sql.SqlIntValueWithAnd(sqlWhere, GetFN_ConsecutivoCompania(), clsCompaniaActual.ConsecutivoCompania);
         sqlWhere = LibDb.Sql.SqlIntValueWithAnd(sqlWhere, GetFN_ConsecutivoPlanilla(), ConsecutivoPlanilla);
         return base.SearchBySqlWhereClause(sqlWhere, valSetValues);
      }

      /// <summary>
      /// Links company and sheet in this table to the same pair in the table of clsDPN25Nav, so
      /// each line belongs to an existing sheet.
      /// </summary>
      public override void AddForeignKeys()
      {
         clsDPN25Nav lNavigatorPadre = new clsDPN25Nav();
         LibDb.Db.AddForeignKey(lNavigatorPadre.GetTableName(), GetTableName(), new string[] { lNavigatorPadre.GetFN_ConsecutivoCompania(), lNavigatorPadre.GetFN_ConsecutivoPlanilla() }, new string[] { GetFN_ConsecutivoCompania(), GetFN_ConsecutivoPlanilla() }, true);
      }

      /// <summary>
      /// Uses the ConsecutivoCompania property, not the current company directly; ClrRecord or
      /// FillDataSetWithArray sets it.
      /// </summary>
      private string SQLSearchDetail(int valConsecutivoPlanilla)
      {
         string lSqlDetail = "";

         lSqlDetail = LibDb.Sql.SqlIntValueWithAnd(lSqlDetail, GetFN_ConsecutivoCompania(), ConsecutivoCompania);
         lSqlDetail = LibDb.Sql.SqlIntValueWithAnd(lSqlDetail, GetFN_ConsecutivoPlanilla(), valConsecutivoPlanilla);
         return lSqlDetail;
      }

      public bool SearchDetail(eAccionSR valAction, int valConsecutivoPlanilla, bool valSetValues)
      {
         bool result = false;
         // Loads only the six fields from ListOfFieldsForInput into mDataSet for the chosen sheet.
         base.InitAndFillDataSet(valAction, SQLSearchDetail(valConsecutivoPlanilla), ListOfFieldsForInput());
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
         return result;
      }

      /// <summary>
      /// Field list used by SearchDetail; the timestamp column is not part of it.
      /// </summary>
      private string ListOfFieldsForInput()
      {
         string lFields = GetFN_ConsecutivoCompania() + ", " +
                          GetFN_ConsecutivoPlanilla() + ", " +
                          GetFN_ConsecutivoRenglon() + ", " +
                          GetFN_NumeroDeFila() + ", " +
                          GetFN_MontoAReajustar() + ", " +
                          GetFN_MontoReajustePorInflacion();
         return lFields;
      }

      /// <summary>
      /// The array keeps its current length, and rows beyond it are still read into the properties
      /// but not copied. For example, 5 rows and an array of 3 fill elements 0 to 2, and the
      /// properties end holding row 5.
      /// </summary>
      public void FillArrayWithDataSet(ref recDPNReajustePorInflacion[] refArray)
      {
         recDPNReajustePorInflacion.InitializeArray(ref refArray, refArray.GetLength(0));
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
               refArray[i].MontoAReajustar = MontoAReajustar;
               refArray[i].MontoReajustePorInflacion = MontoReajustePorInflacion;
            }
         }
      }

      /// <summary>
      /// Writes the array into mDataSet under the current company and the given sheet. Nothing is
      /// saved to the database here, and rows whose line number is not produced by the array stay
      /// as they are.
      /// </summary>
      public void FillDataSetWithArray(recDPNReajustePorInflacion[] valArray, int valConsecutivoPlanilla)
      {
         ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
         for (int i = 0; i < valArray.GetLength(0); i++)
         {
            bool addedRow = false;
            ConsecutivoPlanilla = valConsecutivoPlanilla;
            ConsecutivoRenglon = i + 1;
            NumeroDeFila = valArray[i].NumeroDeFila;
            MontoAReajustar = valArray[i].MontoAReajustar;
            MontoReajustePorInflacion = valArray[i].MontoReajustePorInflacion;
            // The existing row for this key is reused when found; otherwise a new detached row is
            // returned and flagged as added.
            mDataRow = RowToSetValuesFromArray(ref addedRow, ConsecutivoCompania, ConsecutivoPlanilla, ConsecutivoRenglon);
            if (addedRow)
            {
               SetDataSetWithValues (eAccionSR.Insertar);
               // The new row gets all columns, keys included, before it joins the table.
               mDataSet.Tables[0].Rows.Add(mDataRow);
            }
            else if (RecordWasModifiedByCurrentUser())
               SetDataSetWithValues(eAccionSR.Actualizar);
         }
      }

      /// <summary>
      /// Rows.Find needs the table's primary key to be set to these three columns in this order;
      /// the three values are matched position by position.
      /// </summary>
      private DataRow RowToSetValuesFromArray(ref bool refIsAddedRow, int valConsecutivoCompania, int valConsecutivoPlanilla, int valConsecutivoRenglon)
      {
         object[] primaryKeysValue = new object[3];
         primaryKeysValue[0] = valConsecutivoCompania;
         primaryKeysValue[1] = valConsecutivoPlanilla;
         primaryKeysValue[2] = valConsecutivoRenglon;
         refIsAddedRow = false;
         DataRow dataRow = mDataSet.Tables[0].Rows.Find(primaryKeysValue);
         if (dataRow == null)
         {
            dataRow = mDataSet.Tables[0].NewRow();
            refIsAddedRow = true;
         }
         return dataRow;
      }

      /// <summary>
      /// It writes the array into mDataSet as a side effect and then reports whether the data set
      /// has any pending change, including changes made before this call.
      /// </summary>
      public bool DetailArrayWasModified(recDPNReajustePorInflacion[] valArray, int valConsecutivoPlanilla)
      {
         this.FillDataSetWithArray(valArray, valConsecutivoPlanilla);
         bool changed = LibDb.Db.DataSetHasChanges(this.mDataSet);
         return changed;
      }

      /// <summary>
      /// Each check runs only if the previous one passed, so the message holds at most one error:
      /// company first, then sheet, then line.
      /// </summary>
      public override bool ValidateAll(eAccionSR valAction, out string outErrorMessage)
      {
         string msg = "";
         bool valid = true;
         valid = IsValidConsecutivoCompania(valAction, ConsecutivoCompania, ref msg);
         valid = valid && IsValidConsecutivoPlanilla(valAction, ConsecutivoPlanilla, ref msg);
         valid = valid && IsValidConsecutivoRenglon(valAction, ConsecutivoRenglon, ref msg);
         outErrorMessage = msg;
         return valid;
      }

      public bool IsValidConsecutivoCompania(eAccionSR valAction, int valConsecutivoCompania, ref string refErrorMessage)
      {
         bool result = true;
         // Delete and undo skip the check.
         if (valAction == eAccionSR.Borrar || valAction == eAccionSR.DesHacer)
            return true;
         // The company must be set and must be the current company; any other company is rejected
         // with the required-field message.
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
         if (valAction == eAccionSR.Borrar || valAction == eAccionSR.DesHacer)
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
         if (valAction == eAccionSR.Borrar || valAction == eAccionSR.DesHacer)
            return true;
         if (valConsecutivoRenglon == 0)
         {
            refErrorMessage = BuildValidationMessage(refErrorMessage, MsgRequiredField(GetFN_ConsecutivoRenglon()));
            result = false;
         }
         return result;
      }

      /// <summary>
      /// Starts from a cleared record and loads the external row. The company is then replaced with
      /// the current company, whatever the row held, before the insert.
      /// </summary>
      public override bool InsertFromExternalDataRow(DataRow valRow, out string outErrorMsg)
      {
         this.ClrRecord();
         this.SetValuesWithDataRow(valRow);
         ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
         return base.InsertRecord(out outErrorMsg);
      }
      #endregion //Funciones Publicas
   }
}
