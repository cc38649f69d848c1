/*
 * Maps rows of the IGDer_Tarifa2 table to typed properties and back through a base detail
 * navigator. Each row holds a percentage, the UTDesde and UTHasta bounds and a Sustraendo, keyed
 * by a start date plus a sequence number. SetValuesWithDataSet copies the base's shared mDataRow
 * into the properties, and SetDataSetWithValues writes them back. Grid tables get the master date
 * and positional sequence numbers stamped before the base takes them, and an insert keeps
 * regenerating Consecutivo until that number is free for the date. Default data is three
 * consecutive brackets for one date, and loaded rows can be copied into a clsCollTarifa2.
 */
using System;
using System.Data;
using LibCyretra.DB;
using LibCyretra.DefGen;
using LibCyretra.Navigator;
using LibCyretra.Base;
using Der;

namespace Der {
   public class clsTarifa2Nav : LibBaseDetailNavigator {
      private DateTime mFechaDeInicioDeVigencia;
      private int mConsecutivo;
      private decimal mPorcentaje;
      private decimal mUTDesde;
      private decimal mUTHasta;
      private decimal mSustraendo;

      /// <summary>
      /// Only hands the master message name to the base; the properties keep their type defaults
      /// until ClrRecord runs.
      /// </summary>
      public clsTarifa2Nav(string initMasterMessageName)
         : base(initMasterMessageName) {
      }

      public override string MessageName() {
         return "Tarifa 2";
      }

      public override string ClassName() {
         return "clsTarifa2Nav";
      }

      public override string GetTableName() {
         return "IGDer_Tarifa2";
      }

      /// <summary>
      /// Consecutivo is reset to 0, which ExecuteProcessBeforeInsert treats as a number that must
      /// be generated before inserting.
      /// </summary>
      public override void ClrRecord() {
         FechaDeInicioDeVigencia = LibDate.Today();
         Consecutivo = 0;
         Porcentaje = 0;
         UTDesde = 0;
         UTHasta = 0;
         Sustraendo = 0;
      }

   // =============================================================== Propiedades Publicas

      public DateTime FechaDeInicioDeVigencia {
         get {
            return mFechaDeInicioDeVigencia;
         }
         set {
            // The value is stored after LibConvert.DateToDbValue, so the getter can return
            // something other than exactly what was assigned.
            mFechaDeInicioDeVigencia = LibConvert.DateToDbValue(value);
         }
      }

      public int Consecutivo {
         get {
            return mConsecutivo;
         }
         set {
            mConsecutivo = value;
         }
      }

      public decimal Porcentaje {
         get {
            return mPorcentaje;
         }
         set {
            mPorcentaje = value;
         }
      }

      public decimal UTDesde {
         get {
            return mUTDesde;
         }
         set {
            mUTDesde = value;
         }
      }

      public decimal UTHasta {
         get {
            return mUTHasta;
         }
         set {
            mUTHasta = value;
         }
      }

      public decimal Sustraendo {
         get {
            return mSustraendo;
         }
         set {
            mSustraendo = value;
         }
      }
   // =============================================================== Get Fields Name 

      public string GetFN_FechaDeInicioDeVigencia() {
         return "FechaDeInicioDeVigencia";
      }

      public string GetFN_Consecutivo() {
         return "Consecutivo";
      }

      public string GetFN_Porcentaje() {
         return "Porcentaje";
      }

      public string GetFN_UTDesde() {
         return "UTDesde";
      }

      public string GetFN_UTHasta() {
         return "UTHasta";
      }

      public string GetFN_Sustraendo() {
         return "Sustraendo";
      }
   // =============================================================== Metodos Publicos

      public override string PrimaryKeyFields(){
         // The key is composite: the date and Consecutivo together, returned as comma-separated
         // column names.
         return GetFN_FechaDeInicioDeVigencia() + ", " + GetFN_Consecutivo();
      }

      /// <summary>
      /// Checks the fields in a fixed order and stops at the first one that is null or differs,
      /// returning true; it returns false only when all six match.
      /// </summary>
      public override bool RecordWasModifiedByCurrentUser() {
         bool vResult = false;
         if (this.FieldIsNullOrDifferentTo(GetFN_FechaDeInicioDeVigencia(), this.FechaDeInicioDeVigencia)) {
            vResult = true;
         } else if (this.FieldIsNullOrDifferentTo(GetFN_Consecutivo(), this.Consecutivo)) {
            vResult = true;
         } else if (this.FieldIsNullOrDifferentTo(GetFN_Porcentaje() , this.Porcentaje)) {
            vResult = true;
         } else if (this.FieldIsNullOrDifferentTo(GetFN_UTDesde() , this.UTDesde)) {
            vResult = true;
         } else if (this.FieldIsNullOrDifferentTo(GetFN_UTHasta() , this.UTHasta)) {
            vResult = true;
         } else if (this.FieldIsNullOrDifferentTo(GetFN_Sustraendo() , this.Sustraendo)) {
            vResult = true;
         }
         return vResult;
      }

      public override void SetDataSetWithValues(eAccionSR valAction) {
         // The date is part of the key, so it is written only on Insertar and an existing row
         // keeps its date; every other column is written whenever the table has it.
         if(valAction == eAccionSR.Insertar && this.ColumnInTable(GetFN_FechaDeInicioDeVigencia())){
            mDataRow[GetFN_FechaDeInicioDeVigencia()] = this.FechaDeInicioDeVigencia;
         }
         if (this.ColumnInTable(GetFN_Consecutivo())) {
            mDataRow[GetFN_Consecutivo()] = this.Consecutivo;
         }
         if (this.ColumnInTable(GetFN_Porcentaje())) {
            mDataRow[GetFN_Porcentaje()] = this.Porcentaje;
         }
         if (this.ColumnInTable(GetFN_UTDesde())) {
            mDataRow[GetFN_UTDesde()] = this.UTDesde;
         }
         if (this.ColumnInTable(GetFN_UTHasta())) {
            mDataRow[GetFN_UTHasta()] = this.UTHasta;
         }
         if (this.ColumnInTable(GetFN_Sustraendo())) {
            mDataRow[GetFN_Sustraendo()] = this.Sustraendo;
         }
      }

      public override void SetValuesWithDataSet() {
         // With no loaded row nothing changes, and a null cell leaves that property at its
         // previous value rather than clearing it.
         if(mDataRow == null)
            return;
         if(this.ColumnInTable(GetFN_FechaDeInicioDeVigencia()) && !LibConvert.IsNull(mDataRow[GetFN_FechaDeInicioDeVigencia()])){
            // The date is parsed from the cell's string form with Convert.ToDateTime, so the parse
            // follows the current culture's date format.
            this.FechaDeInicioDeVigencia = Convert.ToDateTime(mDataRow[GetFN_FechaDeInicioDeVigencia()].ToString());
         }
         if (this.ColumnInTable(GetFN_Consecutivo()) && !LibConvert.IsNull(mDataRow[GetFN_Consecutivo()])) {
            this.Consecutivo = LibConvert.ToInt(mDataRow[GetFN_Consecutivo()].ToString());
         }
         if (this.ColumnInTable(GetFN_Porcentaje()) && !LibConvert.IsNull(mDataRow[GetFN_Porcentaje()])) {
            this.Porcentaje = LibConvert.ToDec(mDataRow[GetFN_Porcentaje()]);
         }
         if (this.ColumnInTable(GetFN_UTDesde()) && !LibConvert.IsNull(mDataRow[GetFN_UTDesde()])) {
            this.UTDesde = LibConvert.ToDec(mDataRow[GetFN_UTDesde()]);
         }
         if (this.ColumnInTable(GetFN_UTHasta()) && !LibConvert.IsNull(mDataRow[GetFN_UTHasta()])) {
            this.UTHasta = LibConvert.ToDec(mDataRow[GetFN_UTHasta()]);
         }
         if (this.ColumnInTable(GetFN_Sustraendo()) && !LibConvert.IsNull(mDataRow[GetFN_Sustraendo()])) {
            this.Sustraendo = LibConvert.ToDec(mDataRow[GetFN_Sustraendo()]);
         }
      }
      public override string SQLCreateTable() {
         string vResult = "";

         // The two key columns get named NOT NULL constraints ("nn" + table name + a shortened
         // column name); the four decimals are nullable with precision 25 and scale 4, and the
         // timestamp column closes the list.
         vResult = LibDb.Sql.CreateTable(GetTableName()) + " ( ";

         vResult += GetFN_FechaDeInicioDeVigencia() + LibDb.Sql.DateTypeForDb() + " CONSTRAINT nn" + GetTableName() + "FechaDeIni NOT NULL, ";
         vResult += GetFN_Consecutivo() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, " ;
         vResult += GetFN_Porcentaje() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", " ;
         vResult += GetFN_UTDesde() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", " ;
         vResult += GetFN_UTHasta() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", " ;
         vResult += GetFN_Sustraendo() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", " ;
         vResult +=  GetFN_TimeStamp() + LibDb.Sql.TimeStampTypeForDb() + ")";
         return vResult;
      }

      /// <summary>
      /// Builds a WHERE on both key columns; ExecuteProcessBeforeInsert calls it with valSetValues
      /// false only to learn whether the pair already exists.
      /// </summary>
      private bool SearchByConsecutivo(int valConsecutivo, DateTime valFechaDeInicioDeVigencia, bool valSetValues) {
         string vSqlWhereClause = LibDb.Sql.SqlDateValueWithAnd("", GetFN_FechaDeInicioDeVigencia(), valFechaDeInicioDeVigencia);
         vSqlWhereClause = LibDb.Sql.SqlIntValueWithAnd(vSqlWhereClause, GetFN_Consecutivo(), valConsecutivo);
         return SearchBySqlWhereClause(vSqlWhereClause, valSetValues);
      }
      /// <summary>
      /// Links this table's date column to the date column of the table clsLeyNav reports, so each
      /// detail date must exist there.
      /// </summary>
      public override void AddForeignKeys() {
         clsLeyNav vLeyNav = new clsLeyNav();
         LibDb.Db.AddForeignKey(vLeyNav.GetTableName(), GetTableName(), new string[] { vLeyNav.GetFN_FechaDeInicioDeVigencia() }, new string[] { GetFN_FechaDeInicioDeVigencia() }, true);
      }

      /// <summary>
      /// Filters on the date alone, so SearchDetail loads every bracket row of that date.
      /// </summary>
      private string SQLSearchDetail(DateTime valFechaDeInicioDeVigencia) {
         string vWhere = "";
         vWhere = LibDb.Sql.SqlDateValueWithAnd(vWhere, this.GetFN_FechaDeInicioDeVigencia(), valFechaDeInicioDeVigencia);
         return vWhere;
      }

      public bool SearchDetail(eAccionSR valAction, DateTime valFechaDeInicioDeVigencia, bool valSetValues) {
         bool vResult = false;
         // The explicit column list limits the loaded columns to the six in ListOfFieldsForInput.
         base.InitAndFillDataSet(valAction, SQLSearchDetail(valFechaDeInicioDeVigencia), this.ListOfFieldsForInput());
         // Returns true when rows exist; the properties take the first row's values only when
         // valSetValues is set.
         if(mDataSet.Tables[0].Rows.Count != 0){
            vResult = true;
            if (valSetValues) {
               this.SetValuesWithDataSet();
            }
         }
         return vResult;
      }
      private string ListOfFieldsForInput() {
         string vResult;
         vResult = this.GetFN_UTDesde() + ", " + this.GetFN_UTHasta() + ", " + this.GetFN_Porcentaje() + ", " + this.GetFN_Sustraendo() + ", " + this.GetFN_FechaDeInicioDeVigencia() + ", " + this.GetFN_Consecutivo();
         return vResult;
      }
      /// <summary>
      /// Both checks always run, so their messages accumulate in vMessage; the ternary keeps a
      /// first failure from being overwritten by a later success.
      /// </summary>
      public override bool ValidateAll(eAccionSR valAction, out string outErrorMessage) {
         string vMessage = "";
         bool vValidation = true;
         vValidation = this.IsValidFechaDeInicioDeVigencia(valAction, this.FechaDeInicioDeVigencia, ref vMessage);
         vValidation = this.IsValidPorcentaje(valAction, this.Porcentaje, ref vMessage) ? vValidation : false;
         outErrorMessage = vMessage;
         return vValidation;
      }

      public bool IsValidFechaDeInicioDeVigencia(eAccionSR valAction, DateTime valFechaDeInicioDeVigencia, ref string refErrorMessage) {
         bool vResult = true;
         if (valAction == eAccionSR.Eliminar || valAction == eAccionSR.ReImprimir) {
            return true;
         }
         // The check fails only on insert when clsLeyActual.LasLeyes is loaded and has no entry
         // for the date; a null collection lets any date through. The message shows the date as
         // dd/MM/yyyy.
         if (valAction == eAccionSR.Insertar && clsLeyActual.LasLeyes != null && clsLeyActual.LasLeyes[valFechaDeInicioDeVigencia] == null) {
            refErrorMessage = BuildValidationMessage(refErrorMessage, "No existe una Ley asociada a la fecha " + LibConvert.ToStr(valFechaDeInicioDeVigencia, "dd/MM/yyyy"));
            vResult = false;
         }
         return vResult;
      }

      public bool IsValidConsecutivo(eAccionSR valAction, int valConsecutivo, ref string refErrorMessage) {
         bool vResult = true;
         if (valAction == eAccionSR.Eliminar || valAction == eAccionSR.ReImprimir) {
            return true;
         }
         // Zero counts as a missing value and is reported as a required field.
         if (valConsecutivo == 0) {
            refErrorMessage = this.BuildValidationMessage(refErrorMessage, this.MsgRequiredField(this.GetFN_Consecutivo()));
            vResult = false;
         }
         return vResult;
      }

      /// <summary>
      /// Clearing first means any column that valRow does not supply keeps the ClrRecord defaults
      /// before the insert.
      /// </summary>
      public override bool InsertFromExternalDataRow(DataRow valRow, out string outErrorMsg) {
         this.ClrRecord();
         this.SetValuesWithDataRow(valRow);
         return this.InsertRecord(out outErrorMsg);
      }
      public void SetNavigatorWithGridDataTable(DataTable refDtOfInput, DateTime valFechaDeInicioDeVigencia) {
         // The keys have to be filled before the base receives the table, because the base works
         // from the rows as they stand.
         this.FillRequiredFieldsInAllRows(refDtOfInput, valFechaDeInicioDeVigencia);
         base.SetNavigatorWithGridDataTable(refDtOfInput);
      }

      private void FillRequiredFieldsInAllRows(DataTable refDataTable, DateTime valFechaDeInicioDeVigencia) {
         // Every row not marked Deleted is stamped with the master date and numbered 1, 2, 3... by
         // position before the base navigator takes the table.
         for (int vRow = 0; vRow < refDataTable.Rows.Count; vRow++) {
            if (refDataTable.Rows[vRow].RowState == DataRowState.Deleted) {
               continue;
            }
            if (this.ColumnInTable(refDataTable, this.GetFN_FechaDeInicioDeVigencia())) {
               refDataTable.Rows[vRow][this.GetFN_FechaDeInicioDeVigencia()] = valFechaDeInicioDeVigencia;
            }
            if (this.ColumnInTable(refDataTable, this.GetFN_Consecutivo())) {
               // The number comes from the loop index, which also counts deleted rows, so with
               // rows A, deleted, B, row A gets 1 and row B gets 3.
               refDataTable.Rows[vRow][this.GetFN_Consecutivo()] = vRow + 1;
            }
         }
      }
      /// <summary>
      /// Normalizes the same two key columns as FillRequiredFieldsInAllRows, but without checking
      /// that the columns exist. A table lacking either column makes the DataRow indexer throw.
      /// </summary>
      public bool ValidateDataTableDetail(DataTable refDtDetail, DateTime valFechaDeInicioDeVigencia) {
         bool vResult = true;
         int cNRows = 0;
         for (int cnt = 0; cnt < refDtDetail.Rows.Count; cnt++) {
            if (refDtDetail.Rows[cnt].RowState != DataRowState.Deleted) {
               cNRows++;
               // The stored date is rewritten only when it differs from the master date, compared
               // after conversion from its string form.
               if(LibConvert.ToDate(refDtDetail.Rows[cnt][this.GetFN_FechaDeInicioDeVigencia()].ToString()) != valFechaDeInicioDeVigencia){
                  refDtDetail.Rows[cnt][this.GetFN_FechaDeInicioDeVigencia()] = valFechaDeInicioDeVigencia;
               }
               if (LibConvert.ToInt(refDtDetail.Rows[cnt][this.GetFN_Consecutivo()]) != cnt + 1) {
                  refDtDetail.Rows[cnt][this.GetFN_Consecutivo()] = cnt + 1;
               }
            }
         }
         // A detail with no live rows is rejected and an error is shown through LibMsg.Error,
         // since the master may not be stored without detail rows.
         if (cNRows <= 0) {
            vResult = false;
            LibMsg.Error(this.MsgCantStoreMasterWithoutDetail());
         }
         return vResult;
      }
      public bool ValidateDataTableDetail(DateTime valFechaDeInicioDeVigencia) { 
         // Validates the first table of the navigator's own data set.
         return this.ValidateDataTableDetail(mDataSet.Tables[0], valFechaDeInicioDeVigencia);
      }
      private string SQLSearchByFechaDeInicioDeVigencia(DateTime valFechaDeInicioDeVigencia) {
         return LibDb.Sql.SqlDateValueWithAnd("", this.GetFN_FechaDeInicioDeVigencia(), valFechaDeInicioDeVigencia);
      }
      public bool SearchByFechaDeInicioDeVigencia(eAccionSR valAction, DateTime valFechaDeInicioDeVigencia, bool valSetValues) {
         bool vResult = false;
         // Unlike SearchDetail, this passes no field list, so the base decides which columns are
         // loaded.
         base.InitAndFillDataSet(valAction, SQLSearchByFechaDeInicioDeVigencia(valFechaDeInicioDeVigencia));
         if(mDataSet.Tables[0].Rows.Count != 0){
            vResult = true;
            if (valSetValues) {
               this.SetValuesWithDataSet();
            }
         }
         return vResult;
      }

      public int GenerateNextConsecutive(){
         // The WHERE uses this record's current date, so the next number is computed only among
         // rows of that date.
         string vWhere = " WHERE " + GetFN_FechaDeInicioDeVigencia() + " = " + LibDb.Sql.ToSqlValue(FechaDeInicioDeVigencia);
         int vConsecutiveNext = LibBaseNavigator.GenerateNextIntConsecutive(this.GetFN_Consecutivo(), this.GetTableName(), vWhere);
         return vConsecutiveNext;
      }
      public override bool ExecuteProcessBeforeInsert() {
         // Repeats until Consecutivo is nonzero and no row with the same date and number exists. A
         // number supplied by the caller is kept if it is free.
         while (this.Consecutivo == 0 || this.SearchByConsecutivo(mConsecutivo, mFechaDeInicioDeVigencia, false)) {
            this.Consecutivo = this.GenerateNextConsecutive();
         }
         return true;
      }
   #region Methods Default Record with status A

      /// <summary>
      /// Inserts three brackets for one date and stops at the first failed insert, returning false;
      /// vMessage is not passed on.
      /// </summary>
      private bool InsertRecordsLey2001() {
         this.ClrRecord();
         this.FechaDeInicioDeVigencia = new DateTime(2001, 12, 28);
         this.UTDesde = 0;
         this.UTHasta = 2000;
         this.Porcentaje = 15;
         this.Sustraendo = 0;
         string vMessage;
         // Consecutivo is not reset between the three inserts, so each later insert starts from
         // the number left by the one before.
         bool vResultadoInsert = this.InsertRecord(out vMessage);

         if (vResultadoInsert) {
            // Each lower bound starts 0.01 above the previous upper bound: 0 to 2000, then 2000.01
            // to 3000, then 3000.01 upward with UTHasta set to 0.
            this.UTDesde = 2000.01M;
            this.UTHasta = 3000;
            this.Porcentaje = 22;
            this.Sustraendo = 140;
            vResultadoInsert = this.InsertRecord(out vMessage);
         }
         if (vResultadoInsert) {
            this.UTDesde = 3000.01M;
            this.UTHasta = 0;
            this.Porcentaje = 34;
            this.Sustraendo = 500;
            vResultadoInsert = this.InsertRecord(out vMessage);
         }
         return vResultadoInsert;
      }
   #endregion
      public override void InsertDefaultRecords() {
         // The insert result is discarded here.
         this.InsertRecordsLey2001();               
      }

      /// <summary>
      /// Copies all six properties as they stand on the navigator's current row.
      /// </summary>
      private void HaceLasAsignacionesEnItemDeTarifa(clsItemTarifa2 refItem){
         refItem.Consecutivo = this.Consecutivo;
         refItem.FechaDeInicioDeVigencia = this.FechaDeInicioDeVigencia;
         refItem.Porcentaje = this.Porcentaje;
         refItem.Sustraendo = this.Sustraendo;
         refItem.UTDesde = this.UTDesde;
         refItem.UTHasta = this.UTHasta;
      }

      /// <summary>
      /// The collection is cleared first, so it ends up holding one item per row. With no rows it
      /// is left empty.
      /// </summary>
      public void FillValuesTarifa2Actual(clsCollTarifa2 refTarifas){
         refTarifas.Clear();
         for(int cnt = 0; cnt< this.RowCount() ; cnt++){
            // Each item is filled after MoveRow(cnt), so its values come from whatever row the
            // navigator is on at that moment.
            this.MoveRow(cnt);
            clsItemTarifa2 vItemTarifa2 = new clsItemTarifa2();
            this.HaceLasAsignacionesEnItemDeTarifa(vItemTarifa2);
            refTarifas.Add(vItemTarifa2);
         }
      }

      public bool IsValidPorcentaje(eAccionSR valAction, decimal valPorcentaje, ref string refErrorMessage) {
         bool vResult = true;
         if (valAction == eAccionSR.Eliminar || valAction == eAccionSR.ReImprimir) {
            return true;
         }
         // The accepted range is 0 to 99.99 inclusive: 99.99 passes, while 100 and -0.01 are
         // rejected.
         if (valPorcentaje < 0 || valPorcentaje > 99.99M) {
            refErrorMessage = this.BuildValidationMessage(refErrorMessage, "El " + this.GetFN_Porcentaje() + " introducido está fuera de límites, debe ser mayor o igual que cero y menor que 100.");
            vResult = false;
         }
         return vResult;
      }

   }
}
