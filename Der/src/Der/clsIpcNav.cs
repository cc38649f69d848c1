/*
 * Manages records of a price index table keyed by an integer sequence number and holding a year,
 * month and decimal index value, on top of a base navigator that owns the current data row and
 * data set. Property values move between the object and the data row through SetDataSetWithValues
 * and SetValuesWithDataSet, and the month is stored through its single-character database value.
 * After every insert, update or delete, the whole table is reread, newest year and month first,
 * into the shared clsIpcActual.LosIpc collection. Date-based lookups and percentage calculations
 * then go through clsIpcActual rather than the table.
 */
using LibCyretra.Base;
using LibCyretra.CommonModules;
using LibCyretra.DefGen;
using LibCyretra.Navigator;
using System;
using System.Data;
using System.Windows.Forms;

namespace Der
{
	public class clsIpcNav : LibBaseNavigator
	{
      #region Variables
      /// <summary>
      /// Backs the primary key; ExecuteProcessBeforeInsert replaces zero or an already used value
      /// before an insert.
      /// </summary>
      private int mConsecutivo;
      private int mAno;
      private eMes mMes;
      private decimal mIndice;
      #endregion
      #region Constructors
      public clsIpcNav()
		{ }
      #endregion
      #region Overrides
      public override string MessageName()
      {
         return "I.P.C.";
      }
      public override string ClassName()
      {
         return "clsIpcNav";
      }
      public override string GetTableName()
      {
         return "IGDer_Ipc";
      }
      /// <summary>
      /// Resets the record to empty values and stamps the current user and today's date, so audit
      /// fields are filled even on a record that is never read from the database.
      /// </summary>
      public override void ClrRecord()
      {
         Consecutivo = 0;
         Ano = 0;
         Mes = eMes.Enero;
         Indice = 0;
         NombreOperador = LibCurrentUser.UserName;
         FechaUltimaModificacion = LibDate.Today();
      }
      #endregion
      #region Properties
      public int Consecutivo
      {
         get { return mConsecutivo; }
         set { mConsecutivo = value; }
      }
      public int Ano
      {
         get { return mAno; }
         set { mAno = value; }
      }
      public eMes Mes
      {
         get { return mMes; }
         set { mMes = value; }
      }
      /// <summary>
      /// Month as it is written to and compared with the single-character Mes column; see
      /// SQLCreateTable.
      /// </summary>
      public string MesAsDB
      {
         get { return LibConvert.EnumToDbValue((int)mMes); }
      }
      public string MesAsString
      {
         get { return (new LibEMes()).ToString((int)mMes); }
      }
      public decimal Indice
      {
         get { return mIndice; }
         set { mIndice = value; }
      }
      #endregion
      #region Functions To Build Fields
      public string GetFN_Consecutivo()
      {
         return "Consecutivo";
      }
      public string GetFN_Ano()
      {
         return "Ano";
      }
      public string GetFN_Mes()
      {
         return "Mes";
      }
      public string GetFN_Indice()
      {
         return "Indice";
      }
      #endregion
      #region Navigation Functions
      public override bool CanBeChoosen(eAccionSR valAction, bool valShowMessage)
      {
         return true;
      }
      public override bool CanBeInserted()
      {
         return true;
      }
      #endregion
      #region Ruby Methods
      /// <summary>
      /// Search form with a year box limited to 4 characters and a month selector, placed at fixed
      /// form coordinates.
      /// </summary>
      public override void GL_CreateControls(LibFrmSearch refForm)
      {
         LibCyretra.Navigator.LibSearch.AddControlLabel(refForm, "Año", true, 10, 10);
         LibCyretra.Navigator.LibSearch.AddControlString(refForm, GetFN_Ano(), 4, 120, 10, 40, 20);
         LibCyretra.Navigator.LibSearch.AddControlLabel(refForm, "Mes", true, 10, 35);
         LibCyretra.Navigator.LibSearch.AddControlEnum(refForm, GetFN_Mes(), new LibEMes().EnumItemsArray(true), 120, 35, 180, 20);
      }
      /// <summary>
      /// A fresh navigator loads the selected row from the search SQL and position, so the search
      /// form's own navigator is not disturbed; the input form is shown only when the row is found
      /// and its initialisation succeeds.
      /// </summary>
      public override void GL_DoActionOnSelectedRecord(LibFrmSearch refForm, eAccionSR valAction, string valSqlSearchForInput, int valCurrentRowPosition)
      {
         frmIpcInput formChild = new frmIpcInput();
         clsIpcNav NavChild = new clsIpcNav();
         if (NavChild.SearchBetweenRecordsForListEdit(valSqlSearchForInput, valCurrentRowPosition))
         {
            formChild.MdiParent = LibCyretra.DefGen.LibDefGen.MainForm;
            if (formChild.InitLookAndFeelAndSetValues(valAction, NavChild, refForm))
            {
               formChild.Show();
            }
         }
      }
      /// <summary>
      /// Consecutivo, the primary key, is selected here but gets no column format in
      /// GL_GridFieldsFormat.
      /// </summary>
      public override string GL_FieldsForList()
      {
         return GetTableName() + "." + GetFN_Ano() + ", "
            + GetTableName() + "." + GetFN_Mes() + ", "
            + GetTableName() + "." + GetFN_Indice() + ", "
            + GetTableName() + "." + GetFN_Consecutivo();
      }
      public override void GL_GridFieldsFormat(ref LibCollFieldFormatForGrid refFieldFormat)
      {
         refFieldFormat.Add(GetFN_Ano(), "Año", 6, 4);
         refFieldFormat.AddEnum(GetFN_Mes(), "Mes", 10, new LibEMes().EnumItemsArray(false), 10);
         // Index shown with 5 decimals, the same scale used when reading it in
         // SetValuesWithDataSet and in the column type.
         refFieldFormat.AddDecimal(GetFN_Indice(), "Indice", 10, 10, (byte)5);
      }
      public override string PrimaryKeyFields()
      {
         return GetFN_Consecutivo();
      }
      /// <summary>
      /// The else-if chain stops at the first of Consecutivo, Ano, Mes or Indice that
      /// FieldIsNullOrDifferentTo reports; the operator and date fields are never compared.
      /// </summary>
      public override bool RecordWasModifiedByCurrentUser()
      {
         bool wasModified = false;
         if (FieldIsNullOrDifferentTo(GetFN_Consecutivo(), Consecutivo))
         {
            wasModified = true;
         }
         else if (FieldIsNullOrDifferentTo(GetFN_Ano(), Ano))
         {
            wasModified = true;
         }
         else if (FieldIsNullOrDifferentTo(GetFN_Mes(), MesAsDB))
         {
            wasModified = true;
         }
         else if (FieldIsNullOrDifferentTo(GetFN_Indice(), Indice))
         {
            wasModified = true;
         }
         return wasModified;
      }
      /// <summary>
      /// Consecutivo is written only on insert, so an update never changes the key of an existing
      /// row; every other field is written only when the column exists in the table.
      /// </summary>
      public override void SetDataSetWithValues(eAccionSR valAction)
      {
         if (valAction == eAccionSR.Insertar && ColumnInTable(GetFN_Consecutivo()))
         {
            mDataRow[GetFN_Consecutivo()] = Consecutivo;
         }
         if (ColumnInTable(GetFN_Ano()))
         {
            mDataRow[GetFN_Ano()] = Ano;
         }
         if (ColumnInTable(GetFN_Mes()))
         {
            mDataRow[GetFN_Mes()] = MesAsDB;
         }
         if (ColumnInTable(GetFN_Indice()))
         {
            mDataRow[GetFN_Indice()] = Indice;
         }
         if (ColumnInTable(GetFN_NombreOperador()))
         {
            mDataRow[GetFN_NombreOperador()] = NombreOperador;
         }
         if (ColumnInTable(GetFN_FechaUltimaModificacion()))
         {
            mDataRow[GetFN_FechaUltimaModificacion()] = FechaUltimaModificacion;
         }
      }
      /// <summary>
      /// A null column leaves the matching property unchanged, so it keeps whatever ClrRecord or an
      /// earlier read put there.
      /// </summary>
      public override void SetValuesWithDataSet()
      {
         if (mDataRow == null)
         {
            return;
         }
         if (ColumnInTable(GetFN_Consecutivo()) && !LibConvert.IsNull(mDataRow[GetFN_Consecutivo()]))
         {
            Consecutivo = LibConvert.ToInt(mDataRow[GetFN_Consecutivo()].ToString());
         }
         if (ColumnInTable(GetFN_Ano()) && !LibConvert.IsNull(mDataRow[GetFN_Ano()]))
         {
            Ano = LibConvert.ToInt(mDataRow[GetFN_Ano()].ToString());
         }
         if (ColumnInTable(GetFN_Mes()) && !LibConvert.IsNull(mDataRow[GetFN_Mes()]))
         {
            // The month is read back from its database character into the enum, the reverse of
            // MesAsDB.
            Mes = (eMes)new LibEMes().ToInt(mDataRow[GetFN_Mes()].ToString(), true);
         }
         if (ColumnInTable(GetFN_Indice()) && !LibConvert.IsNull(mDataRow[GetFN_Indice()]))
         {
            Indice = LibConvert.ToDec(mDataRow[GetFN_Indice()], 5);
         }
         if (ColumnInTable(GetFN_NombreOperador()) && !LibConvert.IsNull(mDataRow[GetFN_NombreOperador()]))
         {
            NombreOperador = mDataRow[GetFN_NombreOperador()].ToString();
         }
         if (ColumnInTable(GetFN_FechaUltimaModificacion()) && !LibConvert.IsNull(mDataRow[GetFN_FechaUltimaModificacion()]))
         {
            FechaUltimaModificacion = Convert.ToDateTime(mDataRow[GetFN_FechaUltimaModificacion()].ToString());
         }
      }
      /// <summary>
      /// Consecutivo and Mes are the only NOT NULL columns; Mes is one character wide, matching
      /// MesAsDB, and Indice uses 5 decimal places.
      /// </summary>
      public override string SQLCreateTable()
      {
         string strSQL = "";
         strSQL = LibDb.Sql.CreateTable(GetTableName()) + " ( ";
         strSQL += GetFN_Consecutivo() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, ";
         strSQL += GetFN_Ano() + LibDb.Sql.NumericTypeForDb(10, 0) + ", ";
         strSQL += GetFN_Mes() + LibDb.Sql.CharTypeForDb(1) + " CONSTRAINT nn" + GetTableName() + "Mes NOT NULL, ";
         strSQL += GetFN_Indice() + LibDb.Sql.DecimalTypeForDb(4, 5) + ", ";
         strSQL += GetFN_NombreOperador() + LibDb.Sql.VarCharTypeForDb(10) + ", ";
         strSQL += GetFN_FechaUltimaModificacion() + LibDb.Sql.DateTypeForDb() + ", ";
         strSQL += GetFN_TimeStamp() + LibDb.Sql.TimeStampTypeForDb() + ")";
         return strSQL;
      }
      public bool SearchByConsecutivo(int valConsecutivo, bool valSetValues)
      {
         string sql = LibDb.Sql.SqlIntValueWithAnd("", GetFN_Consecutivo(), valConsecutivo);
         return SearchBySqlWhereClause(sql, valSetValues);
      }
      /// <summary>
      /// Both checks always run so their messages accumulate in one string; the result is false if
      /// either fails.
      /// </summary>
      public override bool ValidateAll(eAccionSR valAction, out string outErrorMessage)
      {
         string errorMessage = "";
         bool valid = true;
         valid = IsValidConsecutivo(valAction, Consecutivo, ref errorMessage);
         valid = IsValidAno(valAction, Ano, ref errorMessage) ? valid : false;
         outErrorMessage = errorMessage;
         return valid;
      }
      /// <summary>
      /// Deleting or annulling skips the check, and a zero value is reported as missing only for
      /// actions other than insert and update.
      /// </summary>
      public bool IsValidConsecutivo(eAccionSR valAction, int valConsecutivo, ref string refErrorMessage)
      {
         bool valid = true;
         if (valAction == eAccionSR.Eliminar || valAction == eAccionSR.AnularDocumento)
         {
            return true;
         }
         if (valConsecutivo == 0 && valAction != eAccionSR.Insertar && valAction != eAccionSR.Actualizar)
         {
            refErrorMessage = BuildValidationMessage(refErrorMessage, MsgRequiredField(GetFN_Consecutivo()));
            valid = false;
         }
         return valid;
      }
      #endregion
      #region Other Functions
      /// <summary>
      /// Clearing first means any column absent from the external row keeps its ClrRecord default
      /// before the insert.
      /// </summary>
      public override bool InsertFromExternalDataRow(DataRow valRow, out string outErrorMsg)
      {
         ClrRecord();
         SetValuesWithDataRow(valRow);
         return InsertRecord(out outErrorMsg);
      }
      public override bool ExecuteProcessBeforeInsert()
      {
         // Keeps drawing a new sequence number while the value is zero or already present in the
         // table; for example, a record arriving with 0 always gets a generated number.
         while ((Consecutivo == 0) || (SearchByConsecutivo(mConsecutivo, false)))
         {
            Consecutivo = LibCyretra.Navigator.LibBaseNavigator.GenerateNextIntConsecutive(GetFN_Consecutivo(), GetTableName(), "");
         }
         return true;
      }
      /// <summary>
      /// Lee el file del disco y actualiza la tabla con sus registros.
      /// Si valInvokedFromCreateTable es true, determina que se ejecutó normalmente en la rutina SQLCreateTable, de lo contrario, 
      /// se ejecutó desde la opción de copiar el Ipc.
      /// </summary>
      private void LeeFileDeIpcYGrabaRecordsEnLaTabla(bool valInvokedFromCreateTable)
      {
         // Reads the file Ipc.txt from the tables directory and hands it to the install form with
         // the import/export helper; the flag only tells the form which caller started it.
         string strFilePathAndName = LibCyretra.DefGen.LibWorkPaths.TablesDir + "Ipc.txt";
         LibCyretra.Navigator.LibFrmInstallTable formInstallTable = new LibCyretra.Navigator.LibFrmInstallTable(valInvokedFromCreateTable, strFilePathAndName, "Ipc", GetTableName(), new clsIpcImpExp());
         formInstallTable.StartInstallProcess();
      }
      public override void InsertDefaultRecords()
      {
         LeeFileDeIpcYGrabaRecordsEnLaTabla(true);
      }
      /// <summary>
      /// Builds a WHERE clause of the year AND the month's database value.
      /// </summary>
      private string SQLSearchByAnoYMes(int valAno, string valChrMes)
      {
         string sql = LibDb.Sql.SqlIntValueWithAnd("", GetFN_Ano(), valAno);
         sql = LibDb.Sql.SqlValueWithAnd(sql, GetFN_Mes(), valChrMes);
         return sql;
      }
      public bool SearchByAnoYMes(int valAno, eMes valMes, bool valSetValues)
      {
         bool valid = false;
         InitAndFillDataSet(eAccionSR.Consultar,
            SQLSearchByAnoYMes(
            valAno,
            (new LibEMes()).ToDBValue((int)valMes)
            ));
         // Returns true when rows exist; the properties take the first row's values only when
         // valSetValues is set.
         if (mDataSet.Tables[0].Rows.Count != 0)
         {
            valid = true;
            if (valSetValues)
            {
               SetValuesWithDataSet();
            }
         }
         return valid;
      }
      /// <summary>
      /// Dates on or before 1 January 1950 are raised to that date before lookup. As a side effect,
      /// the Ano and Mes properties take the looked-up year and month, and the index comes from
      /// clsIpcActual, not from a table query.
      /// </summary>
      public decimal BuscaIpcDeFecha(DateTime valFecha)
      {
         decimal ipcDeFecha;
         DateTime fechaDesdeIpc = new DateTime(1950, 1, 1);
         if (LibCyretra.Base.LibDate.F1IsLessOrEqualThanF2(valFecha, fechaDesdeIpc))
         {
            valFecha = fechaDesdeIpc;
         }
         Ano = valFecha.Year;
         Mes = (eMes)valFecha.Month;
         ipcDeFecha = clsIpcActual.BuscaIndice(valFecha.Month, valFecha.Year);
         return ipcDeFecha;
      }
      /// <summary>
      /// Gives the percent change between the two months' indexes, to 5 decimals. For example, an
      /// initial index of 100 and a revaluation index of 110 give 110 * 100 / 100 - 100 = 10; a
      /// zero or negative initial index returns 0.
      /// </summary>
      public decimal BuscaPorcentajeIpc(DateTime valFechaInicial, DateTime valFechaRevalorizacion)
      {
         decimal indiceMesActual = 0;
         decimal indiceMesRevalorizacion = 0;
         decimal porcentaje = 0;
         indiceMesActual = BuscaIpcDeFecha(valFechaInicial);
         indiceMesRevalorizacion = BuscaIpcDeFecha(valFechaRevalorizacion);
         if (indiceMesActual > 0)
         {
            // The general parameters decide whether the fifth decimal is rounded or truncated.
            if (clsParametrosGeneralesActual.RedondearDecimalIpc)
            {
               porcentaje = LibCyretra.Base.LibMath.RoundToNDecimals((indiceMesRevalorizacion * 100) / indiceMesActual - 100, 5);
            }
            else
            {
               porcentaje = LibCyretra.Base.LibMath.TruncToNDecimals((indiceMesRevalorizacion * 100) / indiceMesActual - 100, 5);
            }
         }
         return porcentaje;
      }
      public void CopiarIpcCyretra()
      {
         LeeFileDeIpcYGrabaRecordsEnLaTabla(false);
      }
      /// <summary>
      /// Each insert, update and delete reloads the shared index collection so in-memory lookups
      /// match the table; a false result from the reload is returned as this step's result.
      /// </summary>
      public override bool ExecuteProcessAfterDelete()
      {
         return LeeRecordsDelDisco();
      }
      public override bool ExecuteProcessAfterInsert()
      {
         return LeeRecordsDelDisco();
      }
      public override bool ExecuteProcessAfterUpdate()
      {
         return LeeRecordsDelDisco();
      }
      /// <summary>
      /// The month goes through MesAsDB and back through DbValueToEnum rather than being copied
      /// directly.
      /// </summary>
      private void HaceLasAsignacionesEnItemDeIpcActual(clsItemIpc valIpc)
      {
         valIpc.Ano = Ano;
         valIpc.Consecutivo = Consecutivo;
         valIpc.Indice = Indice;
         valIpc.Mes = LibConvert.DbValueToEnum(MesAsDB);
      }
      /// <summary>
      /// Loads every row ordered by year descending and then by month descending, so the shared
      /// collection holds the most recent month first. An empty table shows an error about blocked
      /// dependent menus and returns false without touching the collection.
      /// </summary>
      public bool LeeRecordsDelDisco()
      {
         InitAndFillDataSetWithSqlSearch("SELECT * FROM " + GetTableName() + " ORDER BY " + GetFN_Ano() + " DESC, " + LibDb.Sql.DbValueToEnum(GetFN_Mes()) + " DESC ");
         if (mDataSet.Tables[0].Rows.Count > 0)
         {
            FillValuesIpcActual();
            return true;
         }
         else
         {
            LibCyretra.Base.LibMsg.Error("No fue encontrado ningún registro de \"" + MessageName() + "\", por lo tanto el ingreso a los Menús de planillas que dependen de este módulo será bloqueado.\n" +
               "Debe dirigirse al Menú de " + MessageName() + " e Ingresar al menos uno, o bien, Activar Modo Avanzado y ejecutar la opción \"Copiar Ipc Sorvan\" del mencionado Menú.");

         }
         return false;
      }
      /// <summary>
      /// Creates the shared collection on first use and clears it, so it never keeps rows from an
      /// earlier load. After MoveRow, each row is copied from the navigator's current properties
      /// into a new item.
      /// </summary>
      private void FillValuesIpcActual()
      {
         if (clsIpcActual.LosIpc == null)
         {
            clsIpcActual.LosIpc = new clsCollIpc();
         }
         clsIpcActual.LosIpc.Clear();
         for (int i = 0; i < RowCount(); i++)
         {
            MoveRow(i);
            clsItemIpc IpcRecord = new clsItemIpc();
            HaceLasAsignacionesEnItemDeIpcActual(IpcRecord);
            clsIpcActual.LosIpc.Add(IpcRecord);
         }
      }
      /// <summary>
      /// Deleting or annulling skips the check. Zero is reported as a missing required field, and
      /// otherwise the year must fall within 1900 to 2079 inclusive; for example, 1899 fails and
      /// 2079 passes.
      /// </summary>
      public bool IsValidAno(eAccionSR valAction, int valAno, ref string refErrorMessage)
      {
         bool valid = true;
         if (valAction == eAccionSR.Eliminar || valAction == eAccionSR.AnularDocumento)
         {
            return true;
         }
         if (valAno == 0)
         {
            refErrorMessage = BuildValidationMessage(refErrorMessage, MsgRequiredField(GetFN_Ano()));
            valid = false;
         }
         else if (valAno < 1900 || valAno > 2079)
         {
            refErrorMessage = BuildValidationMessage(refErrorMessage, "Debe Ingresar un Año Valido");
            valid = false;
         }
         return valid;
      }
      #endregion
   }
}
