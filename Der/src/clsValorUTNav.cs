/*
 * Keeps a table of tax-unit values, each row holding a gazette date, a start-of-validity date, an
 * amount and a currency code, and plugs it into the base navigator's search, edit, validate and
 * insert cycle. The property setters normalise what is stored, SetValuesWithDataSet and
 * SetDataSetWithValues copy those properties to and from the current data row, and ValidateAll
 * plus the before-insert hook apply a 183-day offset to start dates past a fixed cutoff. After
 * every insert, update or delete, LeeRecordsDelDisco reloads the whole table into the shared
 * collection clsValorUTActual.LasUT, newest start date first. InstalaLasUnidadesTributarias
 * replaces every row with the built-in defaults.
 */
using System;
using System.Data;
using System.Windows.Forms;
using LibCyretra.DefGen;
using LibCyretra.Base;
using LibDb;
using LibCyretra.Navigator;
using Der;
using Cyretra.Adm.Brl.GestionAdministrativa.Moneda;

public class clsValorUTNav : LibBaseNavigator {
    private DateTime mFechaEnGacetaOficial;
    private DateTime mFechaDeInicioDeVigencia;
    private decimal mMontoUnidadTributaria;
    /// <summary>
    /// Cutoff publication date set in the constructor; validation, ExecuteProcessBeforeInsert and
    /// MensajeArticulo3CodigoOrgTributario each compare a date against it to decide whether the
    /// 183-day rule applies.
    /// </summary>
    private DateTime mFechaPublicacionCodigoOrganicoTributario;
    private string mCodigoMoneda;

    public clsValorUTNav()
        : base() {
        mFechaPublicacionCodigoOrganicoTributario = new DateTime(2001, 10, 18);
    }

    public override string MessageName() {
        return "Unidad Tributaria";
    }

    public override string ClassName() {
        return "clsValorUTNav";
    }

    public override string GetTableName() {
        return GetTablePrefix() + "ValorUT";
    }

    /// <summary>
    /// Resets the record before a new entry or external import: both dates become today, the amount
    /// becomes 0 and the currency code becomes empty, which later lets AsignarCodigoMonedaSiAplica
    /// fill in the local currency.
    /// </summary>
    public override void ClrRecord() {
        FechaEnGacetaOficial = LibDate.Today();
        FechaDeInicioDeVigencia = LibDate.Today();
        MontoUnidadTributaria = 0;
        CodigoMoneda = "";
        NombreOperador = LibCurrentUser.UserName;
        FechaUltimaModificacion = LibDate.Today();
    }

    public DateTime FechaEnGacetaOficial {
        get {
            return mFechaEnGacetaOficial;
        }
        set {
            // Stored through LibConvert.DateToDbValue, so the value read back can differ from the
            // value assigned.
            mFechaEnGacetaOficial = LibConvert.DateToDbValue(value);
        }
    }

    public DateTime FechaDeInicioDeVigencia {
        get {
            return mFechaDeInicioDeVigencia;
        }
        set {
            mFechaDeInicioDeVigencia = LibConvert.DateToDbValue(value);
        }
    }

    public decimal MontoUnidadTributaria {
        get {
            return mMontoUnidadTributaria;
        }
        set {
            mMontoUnidadTributaria = value;
        }
    }

    public string CodigoMoneda {
        get {
            return mCodigoMoneda;
        }
        set {
            // Trimmed with LibString.Mid starting at 0 with length 4, matching the four-character
            // CodigoMoneda column that SQLCreateTable defines.
            mCodigoMoneda = LibString.Mid(value, 0, 4);
        }
    }

    public override bool CanBeChoosen(eAccionSR valAction, bool valShowMessage) {
        return true;
    }

    public override bool CanBeInserted() {
        // A zero amount does not block the insert; the user is asked to confirm instead.
        return ContinuarInsercionSiElMontoEsCero();
    }

    public override void GL_CreateControls(LibFrmSearch refForm) {
        LibSearch.AddControlLabel(refForm, "Fecha en Gaceta Oficial", true, 10, 10);
        LibSearch.AddControlDate(refForm, "FechaEnGacetaOficial", 150, 10, 80);
        LibSearch.AddControlLabel(refForm, "Fecha Inicio de Vigencia", true, 10, 35);
        LibSearch.AddControlDate(refForm, "FechaDeInicioDeVigencia", 150, 35, 80);
    }

    /// <summary>
    /// A separate navigator instance loads the chosen row, so this object's record is left as it
    /// was; the input form is shown as an MDI child only when both the row search and the form
    /// initialisation succeed.
    /// </summary>
    public override void GL_DoActionOnSelectedRecord(LibFrmSearch refForm, eAccionSR valAction, string valSqlSearchForInput, int valCurrentRowPosition) {
        frmValorUTInput vFrmInput;
        clsValorUTNav vValorUT = new clsValorUTNav();
        if (vValorUT.SearchBetweenRecordsForListEdit(valSqlSearchForInput, valCurrentRowPosition)) {
            vFrmInput = new frmValorUTInput();
            vFrmInput.MdiParent = LibDefGen.MainForm;
            if (vFrmInput.InitLookAndFeelAndSetValues(valAction, vValorUT, refForm)) {
                vFrmInput.Show();
            }
        }
    }

    public override string GL_FieldsForList() {
        string vResult;
        // Lists the same four columns in the same order that GL_GridFieldsFormat sets up for the
        // grid.
        vResult = GetTableName() + ".FechaEnGacetaOficial, " + GetTableName() + ".FechaDeInicioDeVigencia, " + GetTableName() + ".MontoUnidadTributaria, " + GetTableName() + ".CodigoMoneda";
        return vResult;
    }

    public override void GL_GridFieldsFormat(ref LibCyretra.Base.LibCollFieldFormatForGrid refFieldFormat) {
        refFieldFormat.Add("FechaEnGacetaOficial", "Fecha en Gaceta Oficial", 14);
        refFieldFormat.Add("FechaDeInicioDeVigencia", "Fecha Inicio de Vigencia", 14);
        refFieldFormat.AddDecimal("MontoUnidadTributaria", "Monto Unidad Tributaria", 14, 20);
        refFieldFormat.Add("CodigoMoneda", "Moneda", 8);
    }

    public override string PrimaryKeyFields() {
        // The gazette date is the key, which is why IsValidFechaEnGacetaOficial rejects an insert
        // with a gazette date that already exists.
        return "FechaEnGacetaOficial";
    }

    public override bool RecordWasModifiedByCurrentUser() {
        // Stops at the first field that differs; NombreOperador and FechaUltimaModificacion are
        // not compared, so changes to them alone do not count as a modification.
        bool vModified = false;
        if (FieldIsNullOrDifferentTo("FechaEnGacetaOficial", FechaEnGacetaOficial)) {
            vModified = true;
        } else if (FieldIsNullOrDifferentTo("FechaDeInicioDeVigencia", FechaDeInicioDeVigencia)) {
            vModified = true;
        } else if (FieldIsNullOrDifferentTo("MontoUnidadTributaria", MontoUnidadTributaria)) {
            vModified = true;
        } else if (FieldIsNullOrDifferentTo("CodigoMoneda", CodigoMoneda)) {
            vModified = true;
        }
        return vModified;
    }

    public override void SetDataSetWithValues(eAccionSR valAction) {
        // The key column is written only on insert, so an update never alters the gazette date of
        // an existing row. Every write is guarded by ColumnInTable, so a table without a given
        // column is skipped rather than failing.
        if (valAction == eAccionSR.Insert && ColumnInTable("FechaEnGacetaOficial")) {
            mDataRow["FechaEnGacetaOficial"] = FechaEnGacetaOficial;
        }
        if (ColumnInTable("FechaDeInicioDeVigencia")) {
            mDataRow["FechaDeInicioDeVigencia"] = FechaDeInicioDeVigencia;
        }
        if (ColumnInTable("MontoUnidadTributaria")) {
            mDataRow["MontoUnidadTributaria"] = MontoUnidadTributaria;
        }
        if (ColumnInTable("CodigoMoneda")) {
            mDataRow["CodigoMoneda"] = CodigoMoneda;
        }
        if (ColumnInTable("NombreOperador")) {
            mDataRow["NombreOperador"] = NombreOperador;
        }
        if (ColumnInTable("FechaUltimaModificacion")) {
            mDataRow["FechaUltimaModificacion"] = FechaUltimaModificacion;
        }
    }

    public override void SetValuesWithDataSet() {
        // With no current row there is nothing to load and the properties keep their previous
        // values.
        if (mDataRow == null) {
            return;
        }
        // Null or absent columns leave the matching property unchanged, so values set by ClrRecord
        // survive a partial row.
        if (ColumnInTable("FechaEnGacetaOficial") && !LibConvert.IsNull(mDataRow["FechaEnGacetaOficial"])) {
            FechaEnGacetaOficial = Convert.ToDateTime(mDataRow["FechaEnGacetaOficial"].ToString());
        }
        if (ColumnInTable("FechaDeInicioDeVigencia") && !LibConvert.IsNull(mDataRow["FechaDeInicioDeVigencia"])) {
            FechaDeInicioDeVigencia = Convert.ToDateTime(mDataRow["FechaDeInicioDeVigencia"].ToString());
        }
        if (ColumnInTable("MontoUnidadTributaria") && !LibConvert.IsNull(mDataRow["MontoUnidadTributaria"])) {
            MontoUnidadTributaria = LibConvert.ToDec(mDataRow["MontoUnidadTributaria"]);
        }
        if (ColumnInTable("CodigoMoneda") && !LibConvert.IsNull(mDataRow["CodigoMoneda"])) {
            CodigoMoneda = mDataRow["CodigoMoneda"].ToString();
        }
        if (ColumnInTable("NombreOperador") && !LibConvert.IsNull(mDataRow["NombreOperador"])) {
            NombreOperador = mDataRow["NombreOperador"].ToString();
        }
        if (ColumnInTable("FechaUltimaModificacion") && !LibConvert.IsNull(mDataRow["FechaUltimaModificacion"])) {
            FechaUltimaModificacion = Convert.ToDateTime(mDataRow["FechaUltimaModificacion"].ToString());
        }
    }

    public override string SQLCreateTable() {
        string vSql;
        vSql = Sql.CreateTable(GetTableName()) + " ( ";
        // Only the gazette date carries a NOT NULL constraint; the other columns accept nulls,
        // which SetValuesWithDataSet tolerates.
        vSql = vSql + "FechaEnGacetaOficial" + Sql.DateTypeForDb() + " CONSTRAINT nn" + GetTableName() + "FechaEnGac NOT NULL, ";
        vSql = vSql + "FechaDeInicioDeVigencia" + Sql.DateTypeForDb() + ", ";
        vSql = vSql + "MontoUnidadTributaria" + Sql.DecimalTypeForDb(25, 4) + ", ";
        vSql = vSql + "CodigoMoneda" + Sql.VarCharTypeForDb(4) + ", ";
        vSql = vSql + "NombreOperador" + Sql.VarCharTypeForDb(10) + ", ";
        vSql = vSql + "FechaUltimaModificacion" + Sql.DateTypeForDb() + ", ";
        vSql = vSql + GetFN_TimeStamp() + Sql.TimeStampTypeForDb() + ")";
        return vSql;
    }

    public bool SearchByFechaEnGacetaOficial(DateTime valFechaEnGacetaOficial, bool valSetValues) {
        string vSql = Sql.SqlDateValueWithAnd("", "FechaEnGacetaOficial", valFechaEnGacetaOficial);
        return SearchBySqlWhereClause(vSql, valSetValues);
    }

    public override bool ValidateAll(eAccionSR valAction, out string outErrorMessage) {
        string vErrorMessage = "";
        bool vResult = true;
        // Only the gazette date is validated; the start date, amount and currency are not checked
        // here.
        vResult = IsValidFechaEnGacetaOficial(valAction, FechaEnGacetaOficial, ref vErrorMessage);
        outErrorMessage = vErrorMessage;
        return vResult;
    }

    public bool IsValidFechaEnGacetaOficial(eAccionSR valAction, DateTime valFechaEnGacetaOficial, ref string refErrorMessage) {
        bool vResult = true;
        // Delete and undelete pass without checks, and so does update, because only the insert
        // branch below tests anything.
        if (valAction == eAccionSR.Delete || valAction == eAccionSR.Undelete) {
            return true;
        }
        if (valAction == eAccionSR.Insert) {
            if (SearchByFieldDate("FechaEnGacetaOficial", valFechaEnGacetaOficial, false)) {
                refErrorMessage = BuildValidationMessage(refErrorMessage, "La Unidad Tributaria de Fecha " + LibConvert.ToStr(valFechaEnGacetaOficial, "dd/MM/yyyy") + " ya fue introducida.");
                vResult = false;
            } else if (LibDate.F1IsGreaterThanF2(valFechaEnGacetaOficial, mFechaPublicacionCodigoOrganicoTributario)) {
                DateTime vFechaInicioVigenciaCalculada = IncrementaFechaEn183Dias(valFechaEnGacetaOficial);
                if (!LibInOut.IsInputDate(vFechaInicioVigenciaCalculada, false)) {
                    refErrorMessage = BuildValidationMessage(refErrorMessage, "La Fecha en Gaceta que está introduciendo, provocará un valor fuera de límites de tipo de datos para la Fecha de Inicio de Vigencia.");
                    vResult = false;
                }
            }
        }
        return vResult;
    }

    public override bool InsertFromExternalDataRow(DataRow valRow, out string outErrorMsg) {
        // Clearing first makes fields missing from the external row fall back to the ClrRecord
        // defaults instead of values left over from an earlier record.
        ClrRecord();
        SetValuesWithDataRow(valRow);
        AsignarCodigoMonedaSiAplica();
        return InsertRecord(out outErrorMsg);
    }

    private void AsignarCodigoMonedaSiAplica() {
        // Only an empty code is replaced, so a currency supplied by the external row is kept; the
        // lookup uses the start-of-validity date, not the gazette date.
        if (CodigoMoneda == "") {
            CodigoMoneda = BuscaCodigoMonedaLocalDeFecha(FechaDeInicioDeVigencia);
        }
    }

    public override bool ExecuteProcessBeforeInsert() {
        // The test is on the start date, while the value assigned is the gazette date plus 183
        // days. Validation checks the gazette date against the same cutoff, so the two decisions
        // can differ when only one of the dates is past the cutoff.
        if (LibDate.F1IsGreaterThanF2(mFechaDeInicioDeVigencia, mFechaPublicacionCodigoOrganicoTributario)) {
            FechaDeInicioDeVigencia = IncrementaFechaEn183Dias(FechaEnGacetaOficial);
        }
        return true;
    }

    private DateTime IncrementaFechaEn183Dias(DateTime valFecha) {
        return valFecha.AddDays(183);
    }

    /// <summary>
    /// The error message from InsertRecord is discarded; callers see only the boolean result.
    /// </summary>
    public bool InsertUtInicial(DateTime valFechaEnGacetaOficial, DateTime valFechaInicioDeVigencia, decimal valMonto, string valCodigoMoneda) {
        ClrRecord();
        FechaEnGacetaOficial = valFechaEnGacetaOficial;
        FechaDeInicioDeVigencia = valFechaInicioDeVigencia;
        MontoUnidadTributaria = valMonto;
        CodigoMoneda = valCodigoMoneda;
        string vErrorMessage;
        return InsertRecord(out vErrorMessage);
    }

    public override void InsertDefaultRecords() {
        // Each insert runs only if the previous one succeeded, so the first failure stops the
        // chain and leaves the rows before it in place. Every row is given identical gazette and
        // start dates.
        bool vMil1 = InsertUtInicial(new DateTime(1990, 1, 1), new DateTime(1990, 1, 1), 1000, "VEB");
        if (vMil1) {
            vMil1 = InsertUtInicial(new DateTime(1994, 7, 1), new DateTime(1994, 7, 1), 1000, "VEB");
        }
        if (vMil1) {
            vMil1 = InsertUtInicial(new DateTime(1995, 7, 7), new DateTime(1995, 7, 7), 1700, "VEB");
        }
        if (vMil1) {
            vMil1 = InsertUtInicial(new DateTime(1996, 7, 18), new DateTime(1996, 7, 18), 2700, "VEB");
        }
        if (vMil1) {
            vMil1 = InsertUtInicial(new DateTime(1997, 6, 4), new DateTime(1997, 6, 4), 5400, "VEB");
        }
        if (vMil1) {
            vMil1 = InsertUtInicial(new DateTime(1998, 4, 14), new DateTime(1998, 4, 14), 7400, "VEB");
        }
        if (vMil1) {
            vMil1 = InsertUtInicial(new DateTime(1999, 4, 5), new DateTime(1999, 4, 5), 9600, "VEB");
        }
        if (vMil1) {
            vMil1 = InsertUtInicial(new DateTime(2000, 5, 24), new DateTime(2000, 5, 24), 11600, "VEB");
        }
        if (vMil1) {
            vMil1 = InsertUtInicial(new DateTime(2001, 4, 24), new DateTime(2001, 4, 24), 13200, "VEB");
        }
        if (vMil1) {
            vMil1 = InsertUtInicial(new DateTime(2002, 3, 5), new DateTime(2002, 3, 5), 14800, "VEB");
        }
        if (vMil1) {
            vMil1 = InsertUtInicial(new DateTime(2003, 2, 5), new DateTime(2003, 2, 5), 19400, "VEB");
        }
        if (vMil1) {
            vMil1 = InsertUtInicial(new DateTime(2004, 2, 11), new DateTime(2004, 2, 11), 24700, "VEB");
        }
        if (vMil1) {
            vMil1 = InsertUtInicial(new DateTime(2005, 1, 27), new DateTime(2005, 1, 27), 29400, "VEB");
        }
        if (vMil1) {
            vMil1 = InsertUtInicial(new DateTime(2006, 1, 3), new DateTime(2006, 1, 3), 33600, "VEB");
        }
        if (vMil1) {
            vMil1 = InsertUtInicial(new DateTime(2007, 1, 12), new DateTime(2007, 1, 12), 37632, "VEB");
        }
        if (vMil1) {
            vMil1 = InsertUtInicial(new DateTime(2008, 1, 22), new DateTime(2008, 1, 22), 46, "VEF");
        }
        if (vMil1) {
            vMil1 = InsertUtInicial(new DateTime(2009, 2, 26), new DateTime(2009, 2, 26), 55, "VEF");
        }
        if (vMil1) {
            vMil1 = InsertUtInicial(new DateTime(2010, 2, 4), new DateTime(2010, 2, 4), 65, "VEF");
        }
    }

    public string MensajeArticulo3CodigoOrgTributario() {
        string vMensaje = "";
        // Returns an empty string when the start date is on or before the cutoff, so callers can
        // show the message only when it is non-empty.
        if (LibDate.F1IsGreaterThanF2(FechaDeInicioDeVigencia, mFechaPublicacionCodigoOrganicoTributario)) {
            vMensaje = "En los casos de tributos que se liquiden por periodos anuales, la unidad tributaria aplicable será la que esté vigente durante por lo menos 183 días continuos del periodo respectivo...\", (Artículo Nº 3 del Código Orgánico Tributario). Para el programa, la Fecha de Inicio de Vigencia de la U.T. será igual a la Fecha en Gaceta Oficial más 183 días, en el caso de Ejercicios Fiscales que se inicien con posterioridad al 18/10/2001.";
        }
        return vMensaje;
    }

    private string SQLSearchByFechaInicioVigenciaMenorOIgualQue(DateTime valFecha) {
        // Rows come newest first, so the first row returned is the latest value already in force
        // on the given date.
        return "SELECT * FROM " + GetTableName() + " WHERE FechaDeInicioDeVigencia <= " + Sql.ToSqlValue(valFecha) + " ORDER BY FechaDeInicioDeVigencia DESC ";
    }

    public override bool ExecuteProcessAfterDelete() {
        // Delete, insert and update all rebuild the shared collection so it never lags behind the
        // table.
        return LeeRecordsDelDisco();
    }

    public override bool ExecuteProcessAfterInsert() {
        return LeeRecordsDelDisco();
    }

    public override bool ExecuteProcessAfterUpdate() {
        return LeeRecordsDelDisco();
    }

    private void HaceLasAsignacionesEnItemDeUTActual(clsItemUT valUT) {
        valUT.FechaDeInicioDeVigencia = FechaDeInicioDeVigencia;
        valUT.FechaEnGacetaOficial = FechaEnGacetaOficial;
        valUT.MontoUnidadTributaria = MontoUnidadTributaria;
        valUT.CodigoMoneda = CodigoMoneda;
    }

    public bool LeeRecordsDelDisco() {
        // Descending order by start date makes clsValorUTActual.LasUT list the most recent unit
        // first. Note that this replaces this object's own data set with the full table.
        InitAndFillDataSetWithSqlSearch("SELECT * FROM " + GetTableName() + " ORDER BY FechaDeInicioDeVigencia DESC ");
        if (mDataSet.Tables[0].Rows.Count > 0) {
            FillValuesUTActual();
            return true;
        } else {
            // An empty table is reported to the user and returns false, leaving the shared
            // collection as it was, because FillValuesUTActual is not called.
            LibMsg.Error("No fue encontrado ningún registro de \"" + MessageName() + "\".\nDebe dirigirse al Menú de " + MessageName() + " e Ingresar al menos uno, o bien, Activar Modo Avanzado y ejecutar la opción Instalar del mencionado Menú.");
            return false;
        }
    }

    private void FillValuesUTActual() {
        // The shared collection is created on first use and then cleared, so it always holds
        // exactly the rows just read.
        if (clsValorUTActual.LasUT == null) {
            clsValorUTActual.LasUT = new clsCollUT();
        }
        clsValorUTActual.LasUT.Clear();
        for (int vK = 0; vK < RowCount(); vK++) {
            // Each item copies this object's properties after MoveRow positions on row vK.
            MoveRow(vK);
            clsItemUT vItemUT = new clsItemUT();
            HaceLasAsignacionesEnItemDeUTActual(vItemUT);
            clsValorUTActual.LasUT.Add(vItemUT);
        }
    }

    public void InstalaLasUnidadesTributarias() {
        // Nothing is deleted unless the user confirms. After confirmation every existing row is
        // removed before the defaults are inserted, and the table is then reloaded into the shared
        // collection.
        if (LibMsg.YesNoMsg("Este proceso BORRARA las Unidades Tributarias que usted tiene registradas y las substituirá con las que vienen en el programa de instalación de " + LibDefGen.CyretraName() + ".\n¿Está seguro de que desea continuar?.", "Instalar Leyes")) {
            Db.Execute("DELETE FROM " + GetTableName());
            InsertDefaultRecords();
            LeeRecordsDelDisco();
            LibMsg.Success("Instalación realizada con éxito");
        }
    }

    private bool ContinuarInsercionSiElMontoEsCero() {
        bool result = true;
        // Only an amount of exactly zero prompts; negative amounts pass without a question.
        if (MontoUnidadTributaria == 0) {
            result = LibMsg.YesNoMsg("El Monto de La Unidad Tributaria fue establecido en Cero, ¿Está seguro de que desea grabar?", "ADVERTENCIA");
        }
        return result;
    }

    public string NombreMonedaMasSimbolo(string valCodigoMoneda) {
        string vCad = "";
        clsMonedaNav vMonedaNav = new clsMonedaNav();
        // An empty code returns an empty string without searching. Otherwise the result is the
        // currency name, with " - " and the symbol appended when the symbol is non-empty, so a
        // name X with symbol Y gives "X - Y".
        if (valCodigoMoneda != "" && vMonedaNav.SearchByCodigo(valCodigoMoneda, true)) {
            vCad = vMonedaNav.Nombre;
            if (vMonedaNav.Simbolo != "") {
                vCad = vCad + " - " + vMonedaNav.Simbolo;
            }
        }
        return vCad;
    }

    public string BuscaCodigoMonedaLocalDeFecha(DateTime valFecha) {
        // Delegates to clsMonedaLocalActual to obtain the local currency code for the given date.
        return clsMonedaLocalActual.CodigoMoneda(valFecha);
    }
}
