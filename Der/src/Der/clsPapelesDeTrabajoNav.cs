/*
 * Keeps one working-paper record per company, paper number and reconciled box (the three key
 * columns), together with its lines of accounting balance, adjustment and non-taxable amounts,
 * held in an in-memory array that a detail navigator loads and saves. Callers build or reopen a
 * paper with InsertaOModificaSegunCorresponda, edit the array, check it with the validation
 * helpers and recompute totals with RealizaLosCalculos.
 * CalculaTodasLasCasillasDelEstadoDemostrativo reads every box of a paper back and writes its sums
 * into the statement rows of a clsDPJ26Nav or clsDPN25Nav passed in. Several methods load the
 * master fields as a side effect of searching, so the order of calls decides which box the detail
 * array belongs to.
 */
using System;
using System.Data;
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.Navigator;
using LibCyretra.DefGen;
using LibCyretra.Reportes;
using LibDb;
namespace Der
{
    /// <summary>
    /// Navigator for the IGDer_PapelesDeTrabajo table; the detail lines live in a second table
    /// handled by insDetallePapelesDeTrabajo.
    /// </summary>
    public class clsPapelesDeTrabajoNav : LibBaseNavigator
    {
        #region Fields
        private int mConsecutivoCompania;
        private int mConsecutivoPapelesDeTrabajo;
        private int mCasillaConciliada;
        private eSeccionEdoDemostrativo mSeccionDelEdoDemostrativo;
        /// <summary>
        /// The three totals and SaldoFiscal are computed by CalculaLosTotales and
        /// CalculaSaldoFiscal only; SQLCreateTable defines no column for them, so they are never
        /// read from or written to the table.
        /// </summary>
        private decimal mTotalSaldoContable;
        private decimal mTotalAjustes;
        private decimal mTotalNoGravable;
        private decimal mSaldoFiscal;
        /// <summary>
        /// Single detail navigator reused for every detail search, fill, insert and update of this
        /// instance, whatever box is current.
        /// </summary>
        private clsDetallePapelesDeTrabajoNav insDetallePapelesDeTrabajo;
        /// <summary>
        /// In-memory detail lines, sized at construction to the general parameter
        /// NumeroDeLineasPapelesDeTrabajo; every loop in this class walks that many rows.
        /// </summary>
        private recDetallePapelesDeTrabajo[] mArrayDetallePapelesDeTrabajo;
        #endregion

        #region Constructors
        public clsPapelesDeTrabajoNav()
        {
            insDetallePapelesDeTrabajo = new clsDetallePapelesDeTrabajoNav();
            // The array is created before ClrRecord runs, and ClrRecord never touches it, so
            // clearing the record keeps the current lines.
            recDetallePapelesDeTrabajo.InitializeArray(ref mArrayDetallePapelesDeTrabajo, NumeroDeFilasDetallePapelesDeTrabajo);
            // A new navigator is a cleared record of the current company, as the papers it inserts need.
            ClrRecord();
        }
        #endregion Constructors

        #region BaseClass
        public override string MessageName()
        {
            return "Papeles de Trabajo";
        }

        public override string ClassName()
        {
            return "clsPapelesDeTrabajoNav";
        }

        public override string GetTableName()
        {
            return "IGDer_PapelesDeTrabajo";
        }


        /// <summary>
        /// Resets the key and total fields and sets the section to Ingresos; the detail array and
        /// the detail navigator are left as they are.
        /// </summary>
        public override void ClrRecord()
        {
            ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
            ConsecutivoPapelesDeTrabajo = 0;
            CasillaConciliada = 0;
            SeccionDelEdoDemostrativo = eSeccionEdoDemostrativo.Ingresos;
            TotalSaldoContable = 0;
            TotalAjustes = 0;
            TotalNoGravable = 0;
            SaldoFiscal = 0;
        }

        #endregion BaseClass

        #region Properties
        public int ConsecutivoCompania
        {
            get
            {
                return this.mConsecutivoCompania;
            }
            set
            {
                this.mConsecutivoCompania = value;
            }
        }
        public int ConsecutivoPapelesDeTrabajo
        {
            get
            {
                return this.mConsecutivoPapelesDeTrabajo;
            }
            set
            {
                this.mConsecutivoPapelesDeTrabajo = value;
            }
        }
        public int CasillaConciliada
        {
            get
            {
                return this.mCasillaConciliada;
            }
            set
            {
                this.mCasillaConciliada = value;
            }
        }
        public eSeccionEdoDemostrativo SeccionDelEdoDemostrativo
        {
            get
            {
                return this.mSeccionDelEdoDemostrativo;
            }
            set
            {
                this.mSeccionDelEdoDemostrativo = value;
            }
        }
        /// <summary>
        /// Value stored in the one-character SeccionDelEdoDemostrativo column created by
        /// SQLCreateTable.
        /// </summary>
        public string SeccionDelEdoDemostrativoAsDB
        {
            get
            {
                return LibConvert.EnumToDbValue((int)mSeccionDelEdoDemostrativo);
            }
        }
        public string SeccionDelEdoDemostrativoAsString
        {
            get
            {
                LibEnum insConvert = new clsESeccionEdoDemostrativo();
                return insConvert.ToString((int)mSeccionDelEdoDemostrativo);
            }
        }
        public decimal TotalSaldoContable
        {
            get
            {
                return this.mTotalSaldoContable;
            }
            set
            {
                this.mTotalSaldoContable = value;
            }
        }
        public decimal TotalAjustes
        {
            get
            {
                return this.mTotalAjustes;
            }
            set
            {
                this.mTotalAjustes = value;
            }
        }
        public decimal TotalNoGravable
        {
            get
            {
                return this.mTotalNoGravable;
            }
            set
            {
                this.mTotalNoGravable = value;
            }
        }
        public decimal SaldoFiscal
        {
            get
            {
                return this.mSaldoFiscal;
            }
            set
            {
                this.mSaldoFiscal = value;
            }
        }
        public recDetallePapelesDeTrabajo[] ArrayDetallePapelesDeTrabajo
        {
            get
            {
                return this.mArrayDetallePapelesDeTrabajo;
            }
            set
            {
                this.mArrayDetallePapelesDeTrabajo = value;
            }
        }
        /// <summary>
        /// Read from the current general parameters on each call rather than cached.
        /// </summary>
        public int NumeroDeFilasDetallePapelesDeTrabajo
        {
            get
            {
                return clsParametrosGeneralesActual.NumeroDeLineasPapelesDeTrabajo;
            }
        }
        #endregion Properties

        #region DropTable

        #endregion DropTable
              

        #region FieldsNames

        public string GetFN_ConsecutivoCompania()
        {
            return "ConsecutivoCompania";
        }
        public string GetFN_ConsecutivoPapelesDeTrabajo()
        {
            return "ConsecutivoPapelesDeTrabajo";
        }
        public string GetFN_CasillaConciliada()
        {
            return "CasillaConciliada";
        }
        public string GetFN_SeccionDelEdoDemostrativo()
        {
            return "SeccionDelEdoDemostrativo";
        }
        #endregion

        #region LibBaseNavigator Methods

        public override bool CanBeChoosen(eAccionSR valAction, bool valShowMessage)
        {
            return true;
        }

        /// <summary>
        /// Requires a company and a box, but not a paper number; a zero paper number is caught
        /// later by IsValidConsecutivoPapelesDeTrabajo during ValidateAll.
        /// </summary>
        public override bool CanBeInserted()
        {
            bool result = false;
            if ((this.ConsecutivoCompania != 0) && (this.CasillaConciliada != 0))
            {
                result = true;
            }
            return result;
        }

        public override bool ExecuteProcessBeforeInsert()
        {
            return true;
        }

        public override void GL_CreateControls(LibFrmSearch refForm)
        {

        }

        /// <summary>
        /// Loads the chosen grid row into a fresh navigator by its position in the search SQL, then
        /// loads that row's detail lines and attaches the input form to the main window.
        /// </summary>
        public override void GL_DoActionOnSelectedRecord(LibFrmSearch refForm, eAccionSR valAction, string valSqlSearchForInput, int valCurrentRowPosition)
        {
            frmPapelesDeTrabajoInput insPapelesDeTrabajoInput;
            clsPapelesDeTrabajoNav insPapelesDeTrabajoNav;

                insPapelesDeTrabajoInput = new frmPapelesDeTrabajoInput();
                insPapelesDeTrabajoNav = new clsPapelesDeTrabajoNav();
                if (insPapelesDeTrabajoNav.SearchBetweenRecordsForListEdit(valSqlSearchForInput, valCurrentRowPosition))
                {
                    insPapelesDeTrabajoNav.SearchAndSetDetailValuesWithDataSet();
                    insPapelesDeTrabajoInput.MdiParent = LibDefGen.MainForm;

                }
        }

        /// <summary>
        /// Lists only the three key columns, each qualified with the table name; the section is not
        /// shown in the list.
        /// </summary>
        public override string GL_FieldsForList()
        {
            string tResult;
            tResult = this.GetTableName() + "." + this.GetFN_ConsecutivoCompania() + ", " + this.GetTableName() + "." + this.GetFN_ConsecutivoPapelesDeTrabajo() + ", " + this.GetTableName() + "." + this.GetFN_CasillaConciliada();
            return tResult;
        }

        public override void GL_GridFieldsFormat(ref LibCollFieldFormatForGrid refFieldFormat)
        {

        }


        /// <summary>
        /// The caller's filter is always narrowed to the current company; the order clause is
        /// appended verbatim, so it must bring its own ORDER BY keyword and leading space.
        /// </summary>
        public override string GL_SqlSearchForFillGrid(eAccionSR valAction, string valWhereSql, string valOrderBySql)
        {
            string tResult;
            string tSqlWhere;

            tResult = "SELECT " + this.GL_FieldsForList() +
                     " FROM " + this.GetTableName();

            tSqlWhere = valWhereSql;

            //INSERTO EL PRIMER PARAMETRO;
            tSqlWhere = LibDb.Sql.SqlIntValueWithAnd(tSqlWhere, this.GetFN_ConsecutivoCompania(), clsCompaniaActual.ConsecutivoCompania);

            tResult += LibDb.Sql.WhereSql(tSqlWhere);
            if (LibString.Len(valOrderBySql) > 0)
            {
                tResult += valOrderBySql;
            }
            return tResult;
        }

        /// <summary>
        /// The key is company, paper number and box, so one paper number can own many rows, one per
        /// reconciled box.
        /// </summary>
        public override string PrimaryKeyFields()
        {
            string tResult;
            tResult = this.GetFN_ConsecutivoCompania() + ", " + this.GetFN_ConsecutivoPapelesDeTrabajo() + ", " + this.GetFN_CasillaConciliada();
            return tResult;
        }
        #endregion

        #region SQL and Data Table Methods

        /// <summary>
        /// Compares the three keys and the section with the stored row, then asks the detail
        /// navigator whether the array differs from the stored lines of this paper and box; the
        /// first difference found returns true and the rest are not checked.
        /// </summary>
        public override bool RecordWasModifiedByCurrentUser()
        {
            bool result = false;
            if (this.FieldIsNullOrDifferentTo(GetFN_ConsecutivoCompania(), this.ConsecutivoCompania))
            {
                result = true;
            }
            else if (this.FieldIsNullOrDifferentTo(GetFN_ConsecutivoPapelesDeTrabajo(), this.ConsecutivoPapelesDeTrabajo))
            {
                result = true;
            }
            else if (this.FieldIsNullOrDifferentTo(GetFN_CasillaConciliada(), this.CasillaConciliada))
            {
                result = true;
            }
            else if (this.FieldIsNullOrDifferentTo(GetFN_SeccionDelEdoDemostrativo(), this.SeccionDelEdoDemostrativoAsDB))
            {
                result = true;
            }
            else if (this.insDetallePapelesDeTrabajo.DetailArrayWasModified(mArrayDetallePapelesDeTrabajo, ConsecutivoPapelesDeTrabajo, CasillaConciliada))
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Key columns are written only on insert, so an update can change the section but never
        /// move a record to another company, paper or box.
        /// </summary>
        public override void SetDataSetWithValues(eAccionSR valAction)
        {
            if ((valAction == eAccionSR.Insert) && (ColumnInTable(GetFN_ConsecutivoCompania())))
            {
                mDataRow[GetFN_ConsecutivoCompania()] = ConsecutivoCompania;
            }
            if ((valAction == eAccionSR.Insert) && (ColumnInTable(GetFN_ConsecutivoPapelesDeTrabajo())))
            {
                mDataRow[GetFN_ConsecutivoPapelesDeTrabajo()] = ConsecutivoPapelesDeTrabajo;
            }
            if ((valAction == eAccionSR.Insert) && (ColumnInTable(GetFN_CasillaConciliada())))
            {
                mDataRow[GetFN_CasillaConciliada()] = CasillaConciliada;
            }

            if (ColumnInTable(GetFN_SeccionDelEdoDemostrativo()))
            {
                mDataRow[GetFN_SeccionDelEdoDemostrativo()] = SeccionDelEdoDemostrativoAsDB;
            }

        }

        /// <summary>
        /// Each field is loaded only when its column exists and is not null; otherwise the field
        /// keeps whatever value it held before.
        /// </summary>
        public override void SetValuesWithDataSet()
        {
            if (mDataRow == null) return;

            if (ColumnInTable(GetFN_ConsecutivoCompania()) && !LibConvert.IsNull(mDataRow[GetFN_ConsecutivoCompania()]))
            {
                ConsecutivoCompania = LibConvert.ToInt(mDataRow[GetFN_ConsecutivoCompania()].ToString());
            }
            if (ColumnInTable(GetFN_ConsecutivoPapelesDeTrabajo()) && !LibConvert.IsNull(mDataRow[GetFN_ConsecutivoPapelesDeTrabajo()]))
            {
                ConsecutivoPapelesDeTrabajo = LibConvert.ToInt(mDataRow[GetFN_ConsecutivoPapelesDeTrabajo()].ToString());
            }
            if (ColumnInTable(GetFN_CasillaConciliada()) && !LibConvert.IsNull(mDataRow[GetFN_CasillaConciliada()]))
            {
                CasillaConciliada = LibConvert.ToInt(mDataRow[GetFN_CasillaConciliada()].ToString());
            }
            if (ColumnInTable(GetFN_SeccionDelEdoDemostrativo()) && !LibConvert.IsNull(mDataRow[GetFN_SeccionDelEdoDemostrativo()]))
            {
                var convertidor = new clsESeccionEdoDemostrativo();
                // The stored one-character value is turned back into the section enumeration
                // through clsESeccionEdoDemostrativo.
                SeccionDelEdoDemostrativo = (eSeccionEdoDemostrativo)(convertidor.ToInt(mDataRow[GetFN_SeccionDelEdoDemostrativo()].ToString(), true));
            }
        }

        public override string SQLCreateTable()
        {
            string tResult;
            tResult = "";
            tResult = LibDb.Sql.CreateTable(this.GetTableName()) + " ( " +
                      this.GetFN_ConsecutivoCompania() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + this.GetTableName() + "Consecutiv NOT NULL, " +
                      this.GetFN_ConsecutivoPapelesDeTrabajo() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + this.GetTableName() + "Consecutiv NOT NULL, " +
                      this.GetFN_CasillaConciliada() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + this.GetTableName() + "CasillaCon NOT NULL, " +
                      this.GetFN_SeccionDelEdoDemostrativo() + LibDb.Sql.CharTypeForDb(1) + ", " +
                      this.GetFN_TimeStamp() + LibDb.Sql.TimeStampTypeForDb() + ")";


            return tResult;
        }

        /// <summary>
        /// Matches any box of the given paper number in the current company, which is why the
        /// consecutive loops use it to test whether a number is already taken at all.
        /// </summary>
        public bool SearchByConsecutivoPapelesDeTrabajo(int valConsecutivoPapelesDeTrabajo, bool valSetValues)
        {
            string tSql;
            tSql = LibDb.Sql.SqlIntValueWithAnd("", GetFN_ConsecutivoPapelesDeTrabajo(), valConsecutivoPapelesDeTrabajo);
            tSql = LibDb.Sql.SqlIntValueWithAnd(tSql, GetFN_ConsecutivoCompania(), clsCompaniaActual.ConsecutivoCompania);

            return SearchBySqlWhereClause(tSql, valSetValues);
        }
        /// <summary>
        /// Matches the box across every paper number of the current company.
        /// </summary>
        public bool SearchByCasillaConciliada(int valCasillaConciliada, bool valSetValues)
        {
            string tSql;
            tSql = LibDb.Sql.SqlIntValueWithAnd("", GetFN_CasillaConciliada(), valCasillaConciliada);
            tSql = LibDb.Sql.SqlIntValueWithAnd(tSql, GetFN_ConsecutivoCompania(), clsCompaniaActual.ConsecutivoCompania);

            return SearchBySqlWhereClause(tSql, valSetValues);
        }
        
        #endregion SQL and Data Table Methods

        #region Detail methods
        /// <summary>
        /// The detail table is created only if the master table was created successfully.
        /// </summary>
        public override bool CreateTable(bool valShowMessage)
        {
            bool result;
            result = base.CreateTable(valShowMessage);

            if (result)
            {
                result = insDetallePapelesDeTrabajo.CreateTable(valShowMessage);
            }
            return result;
        }

        /// <summary>
        /// Drops the detail table first, then the master table.
        /// </summary>
        public override void DropTable()
        {
            insDetallePapelesDeTrabajo.DropTable();
            base.DropTable();
        }
        

        /// <summary>
        /// Loads the stored lines for the current paper number and box; when the detail search
        /// finds nothing the array keeps its previous contents.
        /// </summary>
        public override void SearchAndSetDetailValuesWithDataSet()
        {
            if (insDetallePapelesDeTrabajo.SearchDetail(eAccionSR.View, ConsecutivoPapelesDeTrabajo, CasillaConciliada, true))
            {
                insDetallePapelesDeTrabajo.FillArrayWithDataSet(ref mArrayDetallePapelesDeTrabajo);
            }
        }

        /// <summary>
        /// Copies the array into the detail dataset keyed by the current paper number and box, so
        /// those two properties must already hold the target keys.
        /// </summary>
        public override void SetDetailWithValues()
        {
            insDetallePapelesDeTrabajo.FillDataSetWithArray(mArrayDetallePapelesDeTrabajo, ConsecutivoPapelesDeTrabajo, CasillaConciliada);
        }



        public override bool UpdateDetail()
        {
            bool result = true;

            if (result)
            {
                result = insDetallePapelesDeTrabajo.UpdateDetail();
            }

            return result;
        }

        /// <summary>
        /// Prepares an empty detail dataset for insertion and refills the array from it, whatever
        /// the search returns, so the lines start from a blank set.
        /// </summary>
        public void InitDetailDataSetForInsert()
        {
            insDetallePapelesDeTrabajo.SearchDetail(eAccionSR.Insert, ConsecutivoPapelesDeTrabajo, CasillaConciliada, false);
            insDetallePapelesDeTrabajo.FillArrayWithDataSet(ref mArrayDetallePapelesDeTrabajo);
        }

        public override bool ValidateDetail(eAccionSR valAction)
        {
            var result = true;
            return result;
        }

        /// <summary>
        /// Totals must be computed first because CalculaSaldoFiscal reads them.
        /// </summary>
        public void RealizaLosCalculos()
        {
            CalculaLosTotales();
            SaldoFiscal = CalculaSaldoFiscal();
        }
        #endregion

        #region Validation Methods

        /// <summary>
        /// Checks run in order with short-circuit, so only the first failing check adds its text to
        /// the message and later checks are not run.
        /// </summary>
        public override bool ValidateAll(eAccionSR valAction, out string outErrorMessage)
        {
            string tErrorMessage = "";
            bool result = true;
            result = IsValidConsecutivoCompania(valAction, ConsecutivoCompania, ref tErrorMessage);
            result = result && IsValidConsecutivoPapelesDeTrabajo(valAction, ConsecutivoPapelesDeTrabajo, ref tErrorMessage);
            result = result && IsValidCasillaConciliada(valAction, CasillaConciliada, ref tErrorMessage);

            outErrorMessage = tErrorMessage;
            return result;
        }

        /// <summary>
        /// On update or delete the key cannot change, so it passes; otherwise the company must be
        /// nonzero and equal to the current company, e.g. 5 passes only while company 5 is active.
        /// </summary>
        public bool IsValidConsecutivoCompania(eAccionSR valAction, int valConsecutivoCompania, ref string refErrorMessage)
        {
            bool result = true;
            if ((valAction == eAccionSR.Update) || (valAction == eAccionSR.Delete))
            {
                return true;
            }

            if (valConsecutivoCompania==0 || valConsecutivoCompania!=clsCompaniaActual.ConsecutivoCompania)
            {
                refErrorMessage = BuildValidationMessage(refErrorMessage, MsgRequiredField(GetFN_ConsecutivoCompania()));
                result = false;
            }
               

            return result;
        }

        /// <summary>
        /// On insert the paper number must already be assigned, that is, nonzero.
        /// </summary>
        public bool IsValidConsecutivoPapelesDeTrabajo(eAccionSR valAction, int valConsecutivoPapelesDeTrabajo, ref string refErrorMessage)
        {
            bool result = true;
            if ((valAction == eAccionSR.Update) || (valAction == eAccionSR.Delete))
            {
                return true;
            }

            if (valConsecutivoPapelesDeTrabajo==0)
            {
                refErrorMessage = BuildValidationMessage(refErrorMessage, MsgRequiredField(GetFN_ConsecutivoPapelesDeTrabajo()));
                result = false;
            }


            return result;
        }

        /// <summary>
        /// On insert the box number must be nonzero, matching the rule in CanBeInserted.
        /// </summary>
        public bool IsValidCasillaConciliada(eAccionSR valAction, int valCasillaConciliada, ref string refErrorMessage)
        {
            bool result = true;
            if ((valAction == eAccionSR.Update) || (valAction == eAccionSR.Delete))
            {
                return true;
            }

            if (valCasillaConciliada == 0)
            {
                refErrorMessage = BuildValidationMessage(refErrorMessage, MsgRequiredField(GetFN_CasillaConciliada()));
                result = false;
            }
               

            return result;
        }

        #endregion Validation Methods

        #region  Methods

        /// <summary>
        /// Prints the working-paper sheet of this navigator through clsPapelesDeTrabajoId; any
        /// exception is shown to the user with LibError.Show instead of being thrown to the caller.
        /// </summary>
        public void ImprimePlanilla(string valModeloPlanilla, ePruebaODefinitiva valPruebaODefinitiva, eHojaDeLaPlanilla valHojaDeLaPlanilla)
        {
            try
            {
                clsPapelesDeTrabajoId insPapelesDeTrabajo = new clsPapelesDeTrabajoId(this, valModeloPlanilla, valPruebaODefinitiva, valHojaDeLaPlanilla, clsEMenusDelSistema.ToString(eMenusDelSistema.PapelesDeTrabajo));
                insPapelesDeTrabajo.PrintReport();
            }
            catch (Exception e)
            {
                LibError.Show(e);
            }
        }

        /// <summary>
        /// The imported row's values are copied in after a clear, then the company is forced to the
        /// current one, so a company value carried in the row is replaced before InsertRecord runs.
        /// </summary>
        public override bool InsertFromExternalDataRow(DataRow valRow, out string outErrorMsg)
        {

            ClrRecord();
            SetValuesWithDataRow(valRow);
            ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
            return this.InsertRecord(out outErrorMsg);

        }

        #endregion Detail methods

        #region Grid Methods

        #endregion Grid methods

        #region Private Methods
        /// <summary>
        /// Sums every array row: SaldoContable into TotalSaldoContable, MontoDebe into TotalAjustes
        /// and MontoHaber into TotalNoGravable; the totals are zeroed first so repeated calls do
        /// not accumulate.
        /// </summary>
        void CalculaLosTotales()
        {
            TotalSaldoContable = 0;
            TotalAjustes = 0;
            TotalNoGravable = 0;
            for (int i = 0; i < NumeroDeFilasDetallePapelesDeTrabajo; i++)
            {
                this.TotalSaldoContable += mArrayDetallePapelesDeTrabajo[i].SaldoContable;
                this.TotalAjustes += mArrayDetallePapelesDeTrabajo[i].MontoDebe;
                this.TotalNoGravable += mArrayDetallePapelesDeTrabajo[i].MontoHaber;
            }
        }
        /// <summary>
        /// Balance plus adjustments minus non-taxable amounts; for example totals of 1000, 200 and
        /// 50 give 1000 + 200 - 50 = 1150.
        /// </summary>
        decimal CalculaSaldoFiscal()
        {
            decimal SaldoFiscalLocal = 0;
            SaldoFiscalLocal = this.TotalSaldoContable + this.TotalAjustes - this.TotalNoGravable;
            return SaldoFiscalLocal;
        }
        
        /// <summary>
        /// Keeps at most one amount per line, based on the grid column just edited: 2 is
        /// SaldoContable, 3 is MontoDebe and 4 is MontoHaber. For every row whose value in that
        /// column is nonzero, the other two amounts are zeroed; for example after editing column 3,
        /// a row with SaldoContable 500 and MontoDebe 100 keeps only the 100. Any other column
        /// number changes nothing.
        /// </summary>
        public void ChequeaQueSoloPuedeHaberMontoEn1DeLas3Casillas(int ColumnaActual)
        {            
            for (int i =0; i < NumeroDeFilasDetallePapelesDeTrabajo; i++)
            {
                switch (ColumnaActual)
                {
                    case 2:
                        if (this.mArrayDetallePapelesDeTrabajo[i].SaldoContable != 0)
                        {
                            this.mArrayDetallePapelesDeTrabajo[i].MontoDebe = 0;
                            this.mArrayDetallePapelesDeTrabajo[i].MontoHaber = 0;
                        }
                        break;
                    case 3:
                        if (this.mArrayDetallePapelesDeTrabajo[i].MontoDebe != 0)
                        {
                            this.mArrayDetallePapelesDeTrabajo[i].SaldoContable = 0;
                            this.mArrayDetallePapelesDeTrabajo[i].MontoHaber = 0;
                        }
                        break;
                    case 4:
                        if (this.mArrayDetallePapelesDeTrabajo[i].MontoHaber != 0)
                        {
                            this.mArrayDetallePapelesDeTrabajo[i].SaldoContable = 0;
                            this.mArrayDetallePapelesDeTrabajo[i].MontoDebe = 0;
                        }
                        break;
                    default:
                        break;
                }
            }

        }


        /// <summary>
        /// Uses the full key. On a match the found row is loaded into this navigator's fields,
        /// which replaces the section and keys the caller had set.
        /// </summary>
        public bool ElPapelDeTrabajoExiste(int valConsecutivoPT, int valCasilla)
        {
            bool Resultado;
            string SqlWhereClause = "";

            Resultado = false;
            SqlWhereClause = LibDb.Sql.SqlIntValueWithAnd(SqlWhereClause, GetFN_ConsecutivoCompania(), clsCompaniaActual.ConsecutivoCompania);
            SqlWhereClause = LibDb.Sql.SqlIntValueWithAnd(SqlWhereClause, GetFN_ConsecutivoPapelesDeTrabajo(), valConsecutivoPT);
            SqlWhereClause = LibDb.Sql.SqlIntValueWithAnd(SqlWhereClause, GetFN_CasillaConciliada(), valCasilla);

            if(this.SearchBySqlWhereClause(SqlWhereClause, true))
            {
                Resultado = true;
            }
            return Resultado;
        }

        /// <summary>
        /// Opens the paper for a box, creating it when it does not exist. A zero paper number gets
        /// a new one first, and the detail array ends up holding the lines of that paper and box.
        /// </summary>
        public void InsertaOModificaSegunCorresponda(int valConsecutivoPT, int valCasilla, eSeccionEdoDemostrativo valSeccionED)
        {
            this.ConsecutivoPapelesDeTrabajo = valConsecutivoPT;
            if (ConsecutivoPapelesDeTrabajo == 0)

            {
                // A generated number is retried while any row of the current company already uses
                // it, so a new paper never shares a number with an existing one.
                ConsecutivoPapelesDeTrabajo = GenerateNextIntConsecutive(GetFN_ConsecutivoPapelesDeTrabajo(), GetTableName(), "");
                while (this.SearchByConsecutivoPapelesDeTrabajo(mConsecutivoPapelesDeTrabajo, false))
                {
                    ConsecutivoPapelesDeTrabajo = GenerateNextIntConsecutive(GetFN_ConsecutivoPapelesDeTrabajo(), GetTableName(), "");
                }
            }
                
            this.CasillaConciliada = valCasilla;

            // Clears the detail navigator so its own fields, including its company, are reset
            // before the detail search or insert below.
            this.insDetallePapelesDeTrabajo.ClrRecord();
            if (this.ElPapelDeTrabajoExiste(ConsecutivoPapelesDeTrabajo, this.CasillaConciliada))
            {             
                this.SearchAndSetDetailValuesWithDataSet();           
            }
            else
            {
                // Not found: the lines start blank and a new master and detail record is inserted
                // with the requested section and box.
                this.InitDetailDataSetForInsert();            
                this.SeccionDelEdoDemostrativo = valSeccionED;
                // Set again so the inserted key is the requested box whatever the preceding search
                // left in the field.
                this.CasillaConciliada = valCasilla;
                string tMsg;
                if (InsertMasterDetailRecord(true, out tMsg))
                {
                    // After a successful insert the record is searched again so the fields and
                    // lines reflect what was stored.
                    if (this.ElPapelDeTrabajoExiste(this.ConsecutivoPapelesDeTrabajo, this.CasillaConciliada))
                    {
                        this.SearchAndSetDetailValuesWithDataSet();
                    }
                }
            }
        }

        /// <summary>
        /// Deletes every row of this table for the paper number in the current company, across all
        /// its boxes; the value is an int, so the concatenated SQL holds only digits.
        /// </summary>
        public void EliminaLosPapelesDeTrabajoHuerfanos(int valConsecutivoPapelesDeTrabajo)
        {
            string tResult = "DELETE FROM " + GetTableName() + " WHERE " + GetFN_ConsecutivoPapelesDeTrabajo() +
                             " = " + valConsecutivoPapelesDeTrabajo + " AND " + GetFN_ConsecutivoCompania() + " = " + clsCompaniaActual.ConsecutivoCompania; 

            LibDb.Db.Execute(tResult);
        }

        /// <summary>
        /// Builds the full-key filter used by CalculaTodasLasCasillasDelEstadoDemostrativo to read
        /// one box at a time.
        /// </summary>
        private string SqlWhereClauseByConsecutivoCiaConsecutivoPapelesDeTrabajoyCasilla(int valConsecutivoPapelesDeTrabajo, int valCasillaConciliada)
        {
            string tSql = "";
            tSql = LibDb.Sql.SqlIntValueWithAnd("", GetFN_ConsecutivoPapelesDeTrabajo(), valConsecutivoPapelesDeTrabajo);
            tSql = LibDb.Sql.SqlIntValueWithAnd(tSql, GetFN_CasillaConciliada(), valCasillaConciliada);
            tSql = LibDb.Sql.SqlIntValueWithAnd(tSql, GetFN_ConsecutivoCompania(), clsCompaniaActual.ConsecutivoCompania);

            return tSql;
        }

        /// <summary>
        /// Maps the receiving box of an adjustment line to a box number; callers subtract 3 to get
        /// the statement row, so f52Otros gives 58 and row 55. Any receiver not listed returns 0.
        /// </summary>
        private int CasillaDeConciliacionFiscal(eConciliacionFiscal CasillaReceptoraDelAjuste)
        {
            switch(CasillaReceptoraDelAjuste)
            {
                case eConciliacionFiscal.f45ContribSocialesnoPagadas:
                    return 51;
                case eConciliacionFiscal.f46ReservasProvisionesAparta:
                    return 52;
                case eConciliacionFiscal.f47MultasSancionesPecunarias:
                    return 53;
                case eConciliacionFiscal.f48GastosDeducidosEjAnterio:
                    return 54;
                case eConciliacionFiscal.f49IngresosEjAntCobrados:
                    return 55;
                case eConciliacionFiscal.f50ExcedenteSueldoDirectores:
                    return 56;
                case eConciliacionFiscal.f51DepreciacionAmortiazacion:
                    return 57;
                case eConciliacionFiscal.f52Otros:
                    return 58;
                case eConciliacionFiscal.f56IngresoContabNoCobrado:
                    return 62;
                case eConciliacionFiscal.f57GastoEjercAntPagados:
                    return 63;
                case eConciliacionFiscal.f58DepreciacionAmortizacion:
                    return 64;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Adds each described line's adjustment into the statement row of its receiving box.
        /// MontoDebe takes priority over MontoHaber, so a line with both only contributes
        /// MontoDebe, and lines without a description are skipped. The row's current value is read
        /// and added to, so lines sharing a receiver accumulate: two f52Otros lines of 100 and 40
        /// on a row at 0 leave 140. insDefinitiva must be a clsDPJ26Nav when valEsPersonaJuridica
        /// is true and a clsDPN25Nav otherwise, or the cast throws.
        /// </summary>
        private void SumaLosElementosDelDetail(ref  LibBaseNavigator insDefinitiva, bool valEsPersonaJuridica)
        {
            decimal tDatosContables;
            int CasillaConciliacionFiscal = 0;
            for (int NroLine = 0; NroLine < this.NumeroDeFilasDetallePapelesDeTrabajo; NroLine++)
            {
                if (this.mArrayDetallePapelesDeTrabajo[NroLine].Descripcion != "")
                {
                    if (this.mArrayDetallePapelesDeTrabajo[NroLine].MontoDebe != 0)
                    {
                        CasillaConciliacionFiscal = this.CasillaDeConciliacionFiscal(this.ArrayDetallePapelesDeTrabajo[NroLine].CasillaReceptoraDelAjuste);
                        tDatosContables = this.MontoCasillaSegunTipoDefinitiva(CasillaConciliacionFiscal - 3, valEsPersonaJuridica, insDefinitiva);
                        tDatosContables += this.mArrayDetallePapelesDeTrabajo[NroLine].MontoDebe;
                        if (valEsPersonaJuridica)
                        {
                            ((clsDPJ26Nav)insDefinitiva).ArrayDPJEstadoDemostrativo[CasillaConciliacionFiscal - 3].DatosContables = tDatosContables;                            
                        }
                        else
                        {
                            ((clsDPN25Nav)insDefinitiva).ArrayDPNEstadoDemostrativo[CasillaConciliacionFiscal - 3].DatosContables = tDatosContables;
                        }
                    }
                    else if (this.mArrayDetallePapelesDeTrabajo[NroLine].MontoHaber != 0)
                    {
                        CasillaConciliacionFiscal = this.CasillaDeConciliacionFiscal(this.mArrayDetallePapelesDeTrabajo[NroLine].CasillaReceptoraDelAjuste);
                        tDatosContables = this.MontoCasillaSegunTipoDefinitiva(CasillaConciliacionFiscal - 3, valEsPersonaJuridica, insDefinitiva);
                        tDatosContables += this.mArrayDetallePapelesDeTrabajo[NroLine].MontoHaber;
                        if (valEsPersonaJuridica)
                        {
                            ((clsDPJ26Nav)insDefinitiva).ArrayDPJEstadoDemostrativo[CasillaConciliacionFiscal - 3].DatosContables = tDatosContables;                            
                        }
                        else
                        {
                             ((clsDPN25Nav)insDefinitiva).ArrayDPNEstadoDemostrativo[CasillaConciliacionFiscal - 3].DatosContables= tDatosContables;
                        }
                        
                    }                    
                }                
            }
        }

        /// <summary>
        /// Reads DatosContables of the given statement row from whichever declaration type the flag
        /// selects.
        /// </summary>
        private decimal MontoCasillaSegunTipoDefinitiva(int valNoCasilla, bool valIsDpj, LibBaseNavigator insDefinitiva)
        {
            decimal tResult = 0;
            if (valIsDpj)
            {
                tResult = ((clsDPJ26Nav)insDefinitiva).ArrayDPJEstadoDemostrativo[valNoCasilla].DatosContables;
            }
            else
            {
                tResult = ((clsDPN25Nav)insDefinitiva).ArrayDPNEstadoDemostrativo[valNoCasilla].DatosContables;
            }
            return tResult;
        }
          
        /// <summary>
        /// Sums SaldoContable of every described line and writes it to the statement row of this
        /// box; for box 10 that is row 7. The row is overwritten, not added to, so it runs after
        /// SumaLosElementosDelDetail and its value wins if an adjustment targeted the same row.
        /// </summary>
        private void CalculaElSaldoContable(ref LibBaseNavigator valDefinitiva, int valCasilla, bool valEsPersonaJuridica)
        {
            decimal valSaldoContable = 0;
            valSaldoContable = 0;
            for (int NroLinea = 0; NroLinea < this.NumeroDeFilasDetallePapelesDeTrabajo; NroLinea++)
            {
                if (mArrayDetallePapelesDeTrabajo[NroLinea].Descripcion != "" && this.mArrayDetallePapelesDeTrabajo[NroLinea].SaldoContable != 0)
                {
                    valSaldoContable += mArrayDetallePapelesDeTrabajo[NroLinea].SaldoContable;
                }
            }

            if (valEsPersonaJuridica)
            {
                ((clsDPJ26Nav)valDefinitiva).ArrayDPJEstadoDemostrativo[valCasilla - 3].DatosContables = valSaldoContable;
            }
            else
            {
                ((clsDPN25Nav)valDefinitiva).ArrayDPNEstadoDemostrativo[valCasilla - 3].DatosContables = valSaldoContable;
            }
        }

        /// <summary>
        /// Walks boxes 3 up to the statement's row count minus one, so box 3 lands on row 0. For
        /// each box of the paper that exists, it loads the master row and its lines, then adds the
        /// adjustments and writes the balance into the declaration passed in.
        /// </summary>
        public void CalculaTodasLasCasillasDelEstadoDemostrativo(int valConsecutivoPapelesDeTrabajo, ref LibBaseNavigator valDefinitiva, bool EsPersonaJuridica)
        {
            string valWhereSql = "";
            int NumeroDeLineasDelED;
            if (EsPersonaJuridica)
            {
                NumeroDeLineasDelED = ((clsDPJ26Nav)valDefinitiva).NumeroDeFilasDPJEstadoDemostrativo;
            }
            else
            {
                NumeroDeLineasDelED = ((clsDPN25Nav)valDefinitiva).NumeroDeFilasDPNEstadoDemostrativo;
            }
                
            // The detail navigator searches within its own company, which only its ClrRecord sets.
            this.insDetallePapelesDeTrabajo.ClrRecord();
            for (int NroCasilla = 3; NroCasilla < NumeroDeLineasDelED; NroCasilla++)
            {
                valWhereSql = this.SqlWhereClauseByConsecutivoCiaConsecutivoPapelesDeTrabajoyCasilla(valConsecutivoPapelesDeTrabajo, NroCasilla);
                if (this.SearchBySqlWhereClause(valWhereSql, true))
                {
                    // The detail lookup keys on the ConsecutivoPapelesDeTrabajo and
                    // CasillaConciliada properties, so it relies on the search just above having
                    // loaded the found row into them.
                    this.SearchAndSetDetailValuesWithDataSet();
                    this.SumaLosElementosDelDetail(ref valDefinitiva, EsPersonaJuridica);
                    this.CalculaElSaldoContable(ref valDefinitiva, NroCasilla, EsPersonaJuridica);                    
                }
            }                
        }

        /// <summary>
        /// A receiving box is acceptable unless it is NoAplica, Mas or Menos; the check compares
        /// the enumeration text of each value.
        /// </summary>
        private bool LaCasillaReceptoraDelAjusteEsCorrecta (int valRow)
        {
            bool tResult = false;
            string ValorDelCampo = clsEConciliacionFiscal.ToString(this.mArrayDetallePapelesDeTrabajo[valRow].CasillaReceptoraDelAjuste);
            if ((ValorDelCampo != clsEConciliacionFiscal.ToString(eConciliacionFiscal.NoAplica)) && (ValorDelCampo != clsEConciliacionFiscal.ToString(eConciliacionFiscal.Mas)) && (ValorDelCampo != clsEConciliacionFiscal.ToString(eConciliacionFiscal.Menos)))
            {
                tResult = true;
            }
            return tResult;
        }

        /// <summary>
        /// Every line with an adjustment or non-taxable amount must point to an acceptable
        /// receiving box. All lines are checked, and a single alert is shown if any fails.
        /// </summary>
        public bool LasCasillasDeAjusteYNoGravableSeAsignanACasillasCorrectas()
        {
            bool tResult = true;
            for (int Linea = 0; Linea < this.NumeroDeFilasDetallePapelesDeTrabajo; Linea++)
            {
                if ((this.mArrayDetallePapelesDeTrabajo[Linea].MontoDebe != 0) || (this.mArrayDetallePapelesDeTrabajo[Linea].MontoHaber != 0))
                {
                    if (!(this.LaCasillaReceptoraDelAjusteEsCorrecta(Linea)))
                    {
                        tResult = false;
                    }
                }                 
            }

            if (!(tResult))
            {
                LibMsg.Alert("Alguna línea de Ajuste o No Gravable tiene una Casilla Fiscal  incorrectamente asignada (Mas, Menos, No Aplica). Por favor corrija para poder grabar.", "ADVERTENCIA");
            }
            return tResult;
        }

        /// <summary>
        /// A line with any amount must have a description, and a line with a description must have
        /// some amount; lines that are fully empty pass. The continue skips the second test for a
        /// line already failed, and one alert is shown at the end.
        /// </summary>
        public bool TodasLasCasillasTienenDescripcionyMonto()
        {
            bool tResult = true;
            for (int Linea = 0; Linea < this.NumeroDeFilasDetallePapelesDeTrabajo; Linea++)
            {
                if (this.mArrayDetallePapelesDeTrabajo[Linea].SaldoContable != 0 || this.mArrayDetallePapelesDeTrabajo[Linea].MontoDebe != 0 || this.mArrayDetallePapelesDeTrabajo[Linea].MontoHaber != 0)
                {
                    if (this.mArrayDetallePapelesDeTrabajo[Linea].Descripcion == "")
                    {
                        tResult = false;
                        continue;
                    }
                }

                if (this.mArrayDetallePapelesDeTrabajo[Linea].SaldoContable == 0 && this.mArrayDetallePapelesDeTrabajo[Linea].MontoDebe == 0 && this.mArrayDetallePapelesDeTrabajo[Linea].MontoHaber == 0 && this.mArrayDetallePapelesDeTrabajo[Linea].Descripcion != "")
                {
                    tResult = false;
                }                
            }

            if (!(tResult))
            {
                LibMsg.Alert("Alguna línea posee descripción y no monto o tiene monto y no descripción. Por favor corrija para poder grabar", "ADVERTENCIA");
            }
            return tResult;
        }

        /// <summary>
        /// Lines with an accounting balance get receiving box NoAplica. Lines without a balance
        /// that still say NoAplica are moved to f45ContribSocialesnoPagadas; other lines keep their
        /// box. Each value is passed through its stored form and back to the enumeration.
        /// </summary>
        public void AsignaLasCasillasDeSaldoContableEnNoAplica()
        {
            for (int Linea = 0; Linea < this.NumeroDeFilasDetallePapelesDeTrabajo; Linea++)
            {
                if (this.mArrayDetallePapelesDeTrabajo[Linea].SaldoContable != 0)
                {
                    this.mArrayDetallePapelesDeTrabajo[Linea].CasillaReceptoraDelAjuste = clsEConciliacionFiscal.ToEnum(new clsEConciliacionFiscal().ToDBValue((int)eConciliacionFiscal.NoAplica));
                }
                else
                {
                    if(this.mArrayDetallePapelesDeTrabajo[Linea].SaldoContable == 0 && this.mArrayDetallePapelesDeTrabajo[Linea].CasillaReceptoraDelAjuste == (clsEConciliacionFiscal.ToEnum(new clsEConciliacionFiscal().ToDBValue((int)eConciliacionFiscal.NoAplica))))
                    {
                       this.mArrayDetallePapelesDeTrabajo[Linea].CasillaReceptoraDelAjuste = clsEConciliacionFiscal.ToEnum(new clsEConciliacionFiscal().ToDBValue((int)eConciliacionFiscal.f45ContribSocialesnoPagadas));
                    }                    
                }                
            }
        }

        /// <summary>
        /// Same delete as EliminaLosPapelesDeTrabajoHuerfanos: every row of the paper number in the
        /// current company, all boxes included.
        /// </summary>
        public void EliminaPapelesdeTrabajoPorImportacion(int valConsecutivoPapelesDeTrabajo)
        {
            string tResult = "DELETE FROM " + GetTableName() + " WHERE " + GetFN_ConsecutivoPapelesDeTrabajo() +
                             " = " + valConsecutivoPapelesDeTrabajo + " AND " + GetFN_ConsecutivoCompania() + " = " + clsCompaniaActual.ConsecutivoCompania;

            LibDb.Db.Execute(tResult);
        }

        /// <summary>
        /// Returns an unused paper number using the same retry loop as
        /// InsertaOModificaSegunCorresponda, without changing the current record.
        /// </summary>
        public int GeneraConsecutivoPTParaSustitutiva()
        {
            int siguienteCons = 0;
            siguienteCons = GenerateNextIntConsecutive(GetFN_ConsecutivoPapelesDeTrabajo(), GetTableName(), "");
            while (this.SearchByConsecutivoPapelesDeTrabajo(siguienteCons, false))
            {
                siguienteCons = GenerateNextIntConsecutive(GetFN_ConsecutivoPapelesDeTrabajo(), GetTableName(), "");
            }

            return siguienteCons;
        }

        /// <summary>
        /// Copies one box of an existing paper to a new paper number. The existence check loads the
        /// original master row, the array is first reset, then filled with the original lines, and
        /// the number is changed before the insert. This order matters because the detail written
        /// by SetDetailWithValues is keyed by the current paper number. If the original box does
        /// not exist, nothing is copied.
        /// </summary>
        public void BuscaPapelesDeTrabajoDePlanillaOriginalYGrabaEnSustitutiva(int valConsecutivoPapelesDeTrabajoOriginal, int valCasilla, int valConsecutivoPapelesDeTrabajoNuevo)
        {
            string tMsg;
            if (ElPapelDeTrabajoExiste(valConsecutivoPapelesDeTrabajoOriginal, valCasilla))
            {
                    InitDetailDataSetForInsert();
                    this.SearchAndSetDetailValuesWithDataSet();
                    this.ConsecutivoPapelesDeTrabajo = valConsecutivoPapelesDeTrabajoNuevo;
                    this.InsertMasterDetailRecord(true, out tMsg);
            }
        }
        #endregion Private Methods        
    }
}
