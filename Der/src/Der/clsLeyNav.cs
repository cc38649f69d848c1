/*
 * Stores and edits law records in the IGDer_Ley table, one row per start-of-validity date, each
 * holding gazette data, paired T2/T3 percentages and rebates, limits, UT counts and a non-resident
 * percentage, plus two tariff detail sets handled by clsTarifa2Nav and clsTarifa1Nav. Values move
 * between the input form, the typed properties and mDataRow through SetValuesWithDataSet and
 * SetDataSetWithValues. Creating, dropping, loading, validating and updating the detail sets go to
 * the two tariff navigators, Tarifa2 first, keyed by FechaDeInicioDeVigencia. After a delete or
 * update, and after an insert when the Tarifa2 table exists, a fresh instance rereads every law
 * newest first into the static clsLeyActual.LasLeyes collection and asks clsLeyActual to pick the
 * law for today.
 */
using System;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.DbAdo;
using LibCyretra.Navigator;
using LibDb;
using System.Windows.Forms;
using System.Data;

namespace Der {
    /// <summary>
    /// Master navigator for the law table. The base class drives searching, inserting, updating and
    /// deleting, and calls the overrides below to learn the table name, the columns, how to copy
    /// values to and from the current row, how to validate them, and what to do with the two tariff
    /// detail tables after each change.
    /// </summary>
    public class clsLeyNav : LibBaseNavigator {
        /// <summary>
        /// Backing fields for the public properties. Each one maps to a column of the same name
        /// without the leading m, as listed by the GetFN_ methods and created in SQLCreateTable.
        /// </summary>
        private DateTime mFechaDeInicioDeVigencia;
        private string mNoGaceta;
        private DateTime mFechaDeLaGaceta;
        private eTipoDeGaceta mTipoDeGaceta;
        private string mComentarios;
        /// <summary>
        /// Each value here comes in a T2 and a T3 pair. ValidateAll requires every one of the
        /// sixteen pairs from here through the Art58 rebates to lie between 0 and 99.99 inclusive.
        /// SQLCreateTable stores each as a decimal with 25 digits and 4 decimals.
        /// </summary>
        private decimal mT2PorcRentaGravableEstimada;
        private decimal mT3PorcRentaGravableEstimada;
        private decimal mT2PorcImpuestoLiquidableEst;
        private decimal mT3PorcImpuestoLiquidableEst;
        private decimal mT2RebajaInversionEstArt56;
        private decimal mT3RebajaInversionEstArt56;
        private decimal mT2RebajaAdicionalEstArt56;
        private decimal mT3RebajaAdicionalEstArt56;
        private decimal mT2RebajaServiciosEstArt57;
        private decimal mT3RebajaServiciosEstArt57;
        private decimal mT2RebajaAgricolasEstArt57;
        private decimal mT3RebajaAgricolasEstArt57;
        private decimal mT2RebajaMAmbienteEstArt57;
        private decimal mT3RebajaMAmbienteEstArt57;
        private decimal mT2RebajaInversionEstArt57;
        private decimal mT3RebajaInversionEstArt57;
        private decimal mT2RebajaInversionEstArt58;
        private decimal mT3RebajaInversionEstArt58;
        /// <summary>
        /// Kept in a one-character NOT NULL column through TipoDeLimiteEstimadaAsDB. ClrRecord and
        /// the default law both set it to LimiteEnBs, and it is stored next to the two limit
        /// amounts that follow.
        /// </summary>
        private eTipoDeLimiteEstimada mTipoDeLimiteEstimada;
        private decimal mLimiteEnUt;
        private decimal mLimiteEnBs;
        /// <summary>
        /// UT counts and the non-resident percentage. These are stored and copied into clsItemLey
        /// like the other values, but ValidateAll puts no range on them, so negative or large
        /// values are accepted.
        /// </summary>
        private decimal mNoUTporSerPersonaNatural;
        private decimal mNoUTporConyuge;
        private decimal mNoUTporCadenaDescendiente;
        private decimal mNoUTDesgravamenUnico;
        private decimal mNoUTRebajaActAgricola;
        private decimal mPorcentajeNoResidente;

        /// <summary>
        /// Detail navigators for the two tariff tables. They are created once per instance, take
        /// part in change detection through their mDataSet, and receive the start date as the key
        /// for every detail search, grid sync and validation.
        /// </summary>
        private clsTarifa2Nav insTarifa2;
        private clsTarifa1Nav insTarifa1;

        #region Constructor

        /// <summary>
        /// Both detail navigators receive this navigator's MessageName, "Ley", so their messages
        /// name the owning law record.
        /// </summary>
        public clsLeyNav() {
            insTarifa2 = new clsTarifa2Nav(MessageName());
            insTarifa1 = new clsTarifa1Nav(MessageName());
        }

        #endregion //Constructor

        #region Funciones

        public override string MessageName() {
            return "Ley";
        }
        public override string ClassName() {
            return "clsLeyNav";
        }
        /// <summary>
        /// The name is used as a prefix in GL_FieldsForList, in the NOT NULL constraint names of
        /// SQLCreateTable, in the full-table SELECT of LeeRecordsDelDisco and in the DELETE of
        /// InstalaLasLeyes.
        /// </summary>
        public override string GetTableName() {
            return "IGDer_Ley";
        }
        /// <summary>
        /// Resets every property to its blank state: both dates to today, texts to empty, the
        /// gazette type to Ordinaria, the limit type to LimiteEnBs and all amounts to zero. It also
        /// stamps the current user and today's date into the inherited audit fields.
        /// InsertFromExternalDataRow and ClrRecordAndInitDetailsForInput depend on this reset,
        /// because the copy from a row keeps the old value wherever a column is missing or null.
        /// </summary>
        public override void ClrRecord() {
            this.FechaDeInicioDeVigencia = LibDate.Today();
            this.NoGaceta = "";
            this.FechaDeLaGaceta = LibDate.Today();
            this.TipoDeGaceta = eTipoDeGaceta.Ordinaria;
            this.Comentarios = "";
            this.T2PorcRentaGravableEstimada = 0;
            this.T3PorcRentaGravableEstimada = 0;
            this.T2PorcImpuestoLiquidableEst = 0;
            this.T3PorcImpuestoLiquidableEst = 0;
            this.T2RebajaInversionEstArt56 = 0;
            this.T3RebajaInversionEstArt56 = 0;
            this.T2RebajaAdicionalEstArt56 = 0;
            this.T3RebajaAdicionalEstArt56 = 0;
            this.T2RebajaServiciosEstArt57 = 0;
            this.T3RebajaServiciosEstArt57 = 0;
            this.T2RebajaAgricolasEstArt57 = 0;
            this.T3RebajaAgricolasEstArt57 = 0;
            this.T2RebajaMAmbienteEstArt57 = 0;
            this.T3RebajaMAmbienteEstArt57 = 0;
            this.T2RebajaInversionEstArt57 = 0;
            this.T3RebajaInversionEstArt57 = 0;
            this.T2RebajaInversionEstArt58 = 0;
            this.T3RebajaInversionEstArt58 = 0;
            this.TipoDeLimiteEstimada = eTipoDeLimiteEstimada.LimiteEnBs;
            this.LimiteEnUt = 0;
            this.LimiteEnBs = 0;
            this.NoUTporSerPersonaNatural = 0;
            this.NoUTporConyuge = 0;
            this.NoUTporCadenaDescendiente = 0;
            this.NoUTDesgravamenUnico = 0;
            this.NoUTRebajaActAgricola = 0;
            this.PorcentajeNoResidente = 0;
            this.NombreOperador = LibCurrentUser.UserName;
            this.FechaUltimaModificacion = LibDate.Today();
        }

        public DateTime FechaDeInicioDeVigencia {
            get {
                return this.mFechaDeInicioDeVigencia;
            }
            // Each assigned date goes through LibConvert.DateToDbValue, so the stored value is
            // already in the form used for the database and for comparisons in
            // FieldIsNullOrDifferentTo.
            set {
                this.mFechaDeInicioDeVigencia = LibConvert.DateToDbValue(value);
            }
        }
        public string NoGaceta {
            get {
                return this.mNoGaceta;
            }
            // Keeps only the first 10 characters to fit the VarChar(10) column in SQLCreateTable.
            // A 12-character value assigned here loses its last 2 characters before it reaches the
            // row, and the same trimming happens when a value comes back from the database.
            set {
                this.mNoGaceta = LibString.Mid(value, 0, 10);
            }
        }
        public DateTime FechaDeLaGaceta {
            get {
                return this.mFechaDeLaGaceta;
            }
            set {
                this.mFechaDeLaGaceta = LibConvert.DateToDbValue(value);
            }
        }
        public eTipoDeGaceta TipoDeGaceta {
            get {
                return this.mTipoDeGaceta;
            }
            set {
                this.mTipoDeGaceta = value;
            }
        }
        /// <summary>
        /// Converts the enum's integer to the text form stored in the one-character TipoDeGaceta
        /// column. SetDataSetWithValues writes this form, and RecordWasModifiedByCurrentUser
        /// compares the row against it rather than against the enum itself.
        /// </summary>
        public string TipoDeGacetaAsDB {
            get {
                return LibConvert.EnumToDbValue((int)this.mTipoDeGaceta);
            }
        }
        /// <summary>
        /// Display text for the gazette type, looked up through clsETipoDeGaceta from the same
        /// integer value that the AsDB form uses.
        /// </summary>
        public string TipoDeGacetaAsString {
            get {
                return new clsETipoDeGaceta().ToString((int)this.mTipoDeGaceta);
            }
        }
        public string Comentarios {
            get {
                return this.mComentarios;
            }
            // Trimmed to 30 characters to match the VarChar(30) column. Longer comments are cut
            // silently, with no validation message.
            set {
                this.mComentarios = LibString.Mid(value, 0, 30);
            }
        }
        public decimal T2PorcRentaGravableEstimada {
            get {
                return this.mT2PorcRentaGravableEstimada;
            }
            set {
                this.mT2PorcRentaGravableEstimada = value;
            }
        }
        public decimal T3PorcRentaGravableEstimada {
            get {
                return this.mT3PorcRentaGravableEstimada;
            }
            set {
                this.mT3PorcRentaGravableEstimada = value;
            }
        }
        public decimal T2PorcImpuestoLiquidableEst {
            get {
                return this.mT2PorcImpuestoLiquidableEst;
            }
            set {
                this.mT2PorcImpuestoLiquidableEst = value;
            }
        }
        public decimal T3PorcImpuestoLiquidableEst {
            get {
                return this.mT3PorcImpuestoLiquidableEst;
            }
            set {
                this.mT3PorcImpuestoLiquidableEst = value;
            }
        }
        public decimal T2RebajaInversionEstArt56 {
            get {
                return this.mT2RebajaInversionEstArt56;
            }
            set {
                this.mT2RebajaInversionEstArt56 = value;
            }
        }
        public decimal T3RebajaInversionEstArt56 {
            get {
                return this.mT3RebajaInversionEstArt56;
            }
            set {
                this.mT3RebajaInversionEstArt56 = value;
            }
        }
        public decimal T2RebajaAdicionalEstArt56 {
            get {
                return this.mT2RebajaAdicionalEstArt56;
            }
            set {
                this.mT2RebajaAdicionalEstArt56 = value;
            }
        }
        public decimal T3RebajaAdicionalEstArt56 {
            get {
                return this.mT3RebajaAdicionalEstArt56;
            }
            set {
                this.mT3RebajaAdicionalEstArt56 = value;
            }
        }
        public decimal T2RebajaServiciosEstArt57 {
            get {
                return this.mT2RebajaServiciosEstArt57;
            }
            set {
                this.mT2RebajaServiciosEstArt57 = value;
            }
        }
        public decimal T3RebajaServiciosEstArt57 {
            get {
                return this.mT3RebajaServiciosEstArt57;
            }
            set {
                this.mT3RebajaServiciosEstArt57 = value;
            }
        }
        public decimal T2RebajaAgricolasEstArt57 {
            get {
                return this.mT2RebajaAgricolasEstArt57;
            }
            set {
                this.mT2RebajaAgricolasEstArt57 = value;
            }
        }
        public decimal T3RebajaAgricolasEstArt57 {
            get {
                return this.mT3RebajaAgricolasEstArt57;
            }
            set {
                this.mT3RebajaAgricolasEstArt57 = value;
            }
        }
        public decimal T2RebajaMAmbienteEstArt57 {
            get {
                return this.mT2RebajaMAmbienteEstArt57;
            }
            set {
                this.mT2RebajaMAmbienteEstArt57 = value;
            }
        }
        public decimal T3RebajaMAmbienteEstArt57 {
            get {
                return this.mT3RebajaMAmbienteEstArt57;
            }
            set {
                this.mT3RebajaMAmbienteEstArt57 = value;
            }
        }
        public decimal T2RebajaInversionEstArt57 {
            get {
                return this.mT2RebajaInversionEstArt57;
            }
            set {
                this.mT2RebajaInversionEstArt57 = value;
            }
        }
        public decimal T3RebajaInversionEstArt57 {
            get {
                return this.mT3RebajaInversionEstArt57;
            }
            set {
                this.mT3RebajaInversionEstArt57 = value;
            }
        }
        public decimal T2RebajaInversionEstArt58 {
            get {
                return this.mT2RebajaInversionEstArt58;
            }
            set {
                this.mT2RebajaInversionEstArt58 = value;
            }
        }
        public decimal T3RebajaInversionEstArt58 {
            get {
                return this.mT3RebajaInversionEstArt58;
            }
            set {
                this.mT3RebajaInversionEstArt58 = value;
            }
        }
        public eTipoDeLimiteEstimada TipoDeLimiteEstimada {
            get {
                return this.mTipoDeLimiteEstimada;
            }
            set {
                this.mTipoDeLimiteEstimada = value;
            }
        }
        public string TipoDeLimiteEstimadaAsDB {
            get {
                return LibConvert.EnumToDbValue((int)this.mTipoDeLimiteEstimada);
            }
        }
        public string TipoDeLimiteEstimadaAsString {
            get {
                return new clsETipoDeLimiteEstimada().ToString((int)this.mTipoDeLimiteEstimada);
            }
        }
        public decimal LimiteEnUt {
            get {
                return this.mLimiteEnUt;
            }
            set {
                this.mLimiteEnUt = value;
            }
        }
        public decimal LimiteEnBs {
            get {
                return this.mLimiteEnBs;
            }
            set {
                this.mLimiteEnBs = value;
            }
        }
        public decimal NoUTporSerPersonaNatural {
            get {
                return this.mNoUTporSerPersonaNatural;
            }
            set {
                this.mNoUTporSerPersonaNatural = value;
            }
        }
        public decimal NoUTporConyuge {
            get {
                return this.mNoUTporConyuge;
            }
            set {
                this.mNoUTporConyuge = value;
            }
        }
        public decimal NoUTporCadenaDescendiente {
            get {
                return this.mNoUTporCadenaDescendiente;
            }
            set {
                this.mNoUTporCadenaDescendiente = value;
            }
        }
        public decimal NoUTDesgravamenUnico {
            get {
                return this.mNoUTDesgravamenUnico;
            }
            set {
                this.mNoUTDesgravamenUnico = value;
            }
        }
        public decimal NoUTRebajaActAgricola {
            get {
                return this.mNoUTRebajaActAgricola;
            }
            set {
                this.mNoUTRebajaActAgricola = value;
            }
        }
        public decimal PorcentajeNoResidente {
            get {
                return this.mPorcentajeNoResidente;
            }
            set {
                this.mPorcentajeNoResidente = value;
            }
        }

        /// <summary>
        /// These methods return the column names. The same strings are used as DataRow indexers,
        /// search fields, grid columns, CREATE TABLE column names and validation message labels, so
        /// renaming one means every use of that column changes with it.
        /// </summary>
        public string GetFN_FechaDeInicioDeVigencia() {
            return "FechaDeInicioDeVigencia";
        }
        public string GetFN_NoGaceta() {
            return "NoGaceta";
        }
        public string GetFN_FechaDeLaGaceta() {
            return "FechaDeLaGaceta";
        }
        public string GetFN_TipoDeGaceta() {
            return "TipoDeGaceta";
        }
        public string GetFN_Comentarios() {
            return "Comentarios";
        }
        public string GetFN_T2PorcRentaGravableEstimada() {
            return "T2PorcRentaGravableEstimada";
        }
        public string GetFN_T3PorcRentaGravableEstimada() {
            return "T3PorcRentaGravableEstimada";
        }
        public string GetFN_T2PorcImpuestoLiquidableEst() {
            return "T2PorcImpuestoLiquidableEst";
        }
        public string GetFN_T3PorcImpuestoLiquidableEst() {
            return "T3PorcImpuestoLiquidableEst";
        }
        public string GetFN_T2RebajaInversionEstArt56() {
            return "T2RebajaInversionEstArt56";
        }
        public string GetFN_T3RebajaInversionEstArt56() {
            return "T3RebajaInversionEstArt56";
        }
        public string GetFN_T2RebajaAdicionalEstArt56() {
            return "T2RebajaAdicionalEstArt56";
        }
        public string GetFN_T3RebajaAdicionalEstArt56() {
            return "T3RebajaAdicionalEstArt56";
        }
        public string GetFN_T2RebajaServiciosEstArt57() {
            return "T2RebajaServiciosEstArt57";
        }
        public string GetFN_T3RebajaServiciosEstArt57() {
            return "T3RebajaServiciosEstArt57";
        }
        public string GetFN_T2RebajaAgricolasEstArt57() {
            return "T2RebajaAgricolasEstArt57";
        }
        public string GetFN_T3RebajaAgricolasEstArt57() {
            return "T3RebajaAgricolasEstArt57";
        }
        public string GetFN_T2RebajaMAmbienteEstArt57() {
            return "T2RebajaMAmbienteEstArt57";
        }
        public string GetFN_T3RebajaMAmbienteEstArt57() {
            return "T3RebajaMAmbienteEstArt57";
        }
        public string GetFN_T2RebajaInversionEstArt57() {
            return "T2RebajaInversionEstArt57";
        }
        public string GetFN_T3RebajaInversionEstArt57() {
            return "T3RebajaInversionEstArt57";
        }
        public string GetFN_T2RebajaInversionEstArt58() {
            return "T2RebajaInversionEstArt58";
        }
        public string GetFN_T3RebajaInversionEstArt58() {
            return "T3RebajaInversionEstArt58";
        }
        public string GetFN_TipoDeLimiteEstimada() {
            return "TipoDeLimiteEstimada";
        }
        public string GetFN_LimiteEnUt() {
            return "LimiteEnUt";
        }
        public string GetFN_LimiteEnBs() {
            return "LimiteEnBs";
        }
        public string GetFN_NoUTporSerPersonaNatural() {
            return "NoUTporSerPersonaNatural";
        }
        public string GetFN_NoUTporConyuge() {
            return "NoUTporConyuge";
        }
        public string GetFN_NoUTporCadenaDescendiente() {
            return "NoUTporCadenaDescendiente";
        }
        public string GetFN_NoUTDesgravamenUnico() {
            return "NoUTDesgravamenUnico";
        }
        public string GetFN_NoUTRebajaActAgricola() {
            return "NoUTRebajaActAgricola";
        }
        public string GetFN_PorcentajeNoResidente() {
            return "PorcentajeNoResidente";
        }
        /// <summary>
        /// Both checks return true with no conditions, so any law row can be picked from a list and
        /// new laws can always be entered. Duplicate start dates are stopped later by
        /// IsValidFechaDeInicioDeVigencia.
        /// </summary>
        public override bool CanBeChoosen(eAccionSR valAction, bool valShowMessage) {
            return true;
        }
        public override bool CanBeInserted() {
            return true;
        }
        /// <summary>
        /// Builds the search form. Labels sit at x=10 and inputs at x=160, on rows 25 pixels apart
        /// (y = 10, 35, 60, 85). The four fields are the same ones GL_FieldsForList selects. The
        /// gazette type list uses EnumItemsArray(true), while the grid format uses
        /// EnumItemsArray(false).
        /// </summary>
        public override void GL_CreateControls(LibFrmSearch refForm) {
            LibSearch.AddControlLabel(refForm, "Fecha de Inicio de Vigencia", true, 10, 10);
            LibSearch.AddControlDate(refForm, this.GetFN_FechaDeInicioDeVigencia(), 160, 10, 80);
            LibSearch.AddControlLabel(refForm, "Nº Gaceta", true, 10, 35);
            LibSearch.AddControlString(refForm, this.GetFN_NoGaceta(), 10, 160, 35, 80, 20);
            LibSearch.AddControlLabel(refForm, "Fecha de la Gaceta", true, 10, 60);
            LibSearch.AddControlDate(refForm, this.GetFN_FechaDeLaGaceta(), 160, 60, 80);
            LibSearch.AddControlLabel(refForm, "Ordinaria / Extraordinaria", true, 10, 85);
            LibSearch.AddControlEnum(refForm, this.GetFN_TipoDeGaceta(), new clsETipoDeGaceta().EnumItemsArray(true), 160, 85, 180, 20);
        }
        /// <summary>
        /// Opens the law input form for the row chosen in the search grid. A new navigator instance
        /// finds the record from the search SQL and the row position, then loads both tariff detail
        /// sets for it. The form is created as an MDI child of the main window and is shown only
        /// when InitLookAndFeelAndSetValues accepts the record. If the row can't be found, nothing
        /// opens.
        /// </summary>
        public override void GL_DoActionOnSelectedRecord(LibFrmSearch refForm, eAccionSR valAction, string valSqlSearchForInput, int valCurrentRowPosition) {
            frmLeyInput vfrmLeyInput;
            clsLeyNav vRegistro = new clsLeyNav();
            if (vRegistro.SearchBetweenRecordsForListEdit(valSqlSearchForInput, valCurrentRowPosition)) {
                vRegistro.SearchAndSetDetailValuesWithDataSet();
                vfrmLeyInput = new frmLeyInput(clsEMenusDelSistema.ToString(eMenusDelSistema.Ley), valAction);
                vfrmLeyInput.MdiParent = LibDefGen.MainForm;
                if (vfrmLeyInput.InitLookAndFeelAndSetValues(vRegistro, refForm)) {
                    vfrmLeyInput.Show();
                }
            }
        }
        /// <summary>
        /// Returns a comma-separated list of table-qualified columns, for example
        /// "IGDer_Ley.FechaDeInicioDeVigencia, IGDer_Ley.NoGaceta, ..." followed by FechaDeLaGaceta
        /// and TipoDeGaceta. It has to list the same fields that GL_GridFieldsFormat formats.
        /// </summary>
        public override string GL_FieldsForList() {
            return this.GetTableName() + "." + this.GetFN_FechaDeInicioDeVigencia() + ", " + this.GetTableName() + "." + this.GetFN_NoGaceta() + ", " + this.GetTableName() + "." + this.GetFN_FechaDeLaGaceta() + ", " + this.GetTableName() + "." + this.GetFN_TipoDeGaceta();

        }
        /// <summary>
        /// Every grid column is given width 10. TipoDeGaceta is added as an enum column, so the
        /// grid shows the enum text instead of the one-character database code.
        /// </summary>
        public override void GL_GridFieldsFormat(ref LibCollFieldFormatForGrid refFieldFormat) {
            refFieldFormat.Add(this.GetFN_FechaDeInicioDeVigencia(), "Fecha de Inicio de Vigencia", 10);
            refFieldFormat.Add(this.GetFN_NoGaceta(), "Nº Gaceta", 10);
            refFieldFormat.Add(this.GetFN_FechaDeLaGaceta(), "Fecha de la Gaceta", 10);
            refFieldFormat.AddEnum(this.GetFN_TipoDeGaceta(), "Ordinaria / Extraordinaria", 10, new clsETipoDeGaceta().EnumItemsArray(false), 20);
        }
        /// <summary>
        /// The start-of-validity date is the only key column, so there can be at most one law per
        /// date. That uniqueness is checked on insert by IsValidFechaDeInicioDeVigencia.
        /// </summary>
        public override string PrimaryKeyFields() {
            return this.GetFN_FechaDeInicioDeVigencia();
        }
        /// <summary>
        /// Compares each property with the matching column of the loaded row. The else-if chain
        /// stops at the first difference, so the result only says whether something changed, not
        /// what. The enum fields are compared in their AsDB text form, which is the form stored in
        /// the row.
        /// </summary>
        public override bool RecordWasModifiedByCurrentUser() {
            bool vChanged = false;
            if (FieldIsNullOrDifferentTo(this.GetFN_FechaDeInicioDeVigencia(), this.FechaDeInicioDeVigencia)) {
                vChanged = true;
            } else if (FieldIsNullOrDifferentTo(this.GetFN_NoGaceta(), this.NoGaceta)) {
                vChanged = true;
            } else if (FieldIsNullOrDifferentTo(this.GetFN_FechaDeLaGaceta(), this.FechaDeLaGaceta)) {
                vChanged = true;
            } else if (FieldIsNullOrDifferentTo(this.GetFN_TipoDeGaceta(), this.TipoDeGacetaAsDB)) {
                vChanged = true;
            } else if (FieldIsNullOrDifferentTo(this.GetFN_Comentarios(), this.Comentarios)) {
                vChanged = true;
            } else if (FieldIsNullOrDifferentTo(this.GetFN_T2PorcRentaGravableEstimada(), this.T2PorcRentaGravableEstimada)) {
                vChanged = true;
            } else if (FieldIsNullOrDifferentTo(this.GetFN_T3PorcRentaGravableEstimada(), this.T3PorcRentaGravableEstimada)) {
                vChanged = true;
            } else if (FieldIsNullOrDifferentTo(this.GetFN_T2PorcImpuestoLiquidableEst(), this.T2PorcImpuestoLiquidableEst)) {
                vChanged = true;
            } else if (FieldIsNullOrDifferentTo(this.GetFN_T3PorcImpuestoLiquidableEst(), this.T3PorcImpuestoLiquidableEst)) {
                vChanged = true;
            } else if (FieldIsNullOrDifferentTo(this.GetFN_T2RebajaInversionEstArt56(), this.T2RebajaInversionEstArt56)) {
                vChanged = true;
            } else if (FieldIsNullOrDifferentTo(this.GetFN_T3RebajaInversionEstArt56(), this.T3RebajaInversionEstArt56)) {
                vChanged = true;
            } else if (FieldIsNullOrDifferentTo(this.GetFN_T2RebajaAdicionalEstArt56(), this.T2RebajaAdicionalEstArt56)) {
                vChanged = true;
            } else if (FieldIsNullOrDifferentTo(this.GetFN_T3RebajaAdicionalEstArt56(), this.T3RebajaAdicionalEstArt56)) {
                vChanged = true;
            } else if (FieldIsNullOrDifferentTo(this.GetFN_T2RebajaServiciosEstArt57(), this.T2RebajaServiciosEstArt57)) {
                vChanged = true;
            } else if (FieldIsNullOrDifferentTo(this.GetFN_T3RebajaServiciosEstArt57(), this.T3RebajaServiciosEstArt57)) {
                vChanged = true;
            } else if (FieldIsNullOrDifferentTo(this.GetFN_T2RebajaAgricolasEstArt57(), this.T2RebajaAgricolasEstArt57)) {
                vChanged = true;
            } else if (FieldIsNullOrDifferentTo(this.GetFN_T3RebajaAgricolasEstArt57(), this.T3RebajaAgricolasEstArt57)) {
                vChanged = true;
            } else if (FieldIsNullOrDifferentTo(this.GetFN_T2RebajaMAmbienteEstArt57(), this.T2RebajaMAmbienteEstArt57)) {
                vChanged = true;
            } else if (FieldIsNullOrDifferentTo(this.GetFN_T3RebajaMAmbienteEstArt57(), this.T3RebajaMAmbienteEstArt57)) {
                vChanged = true;
            } else if (FieldIsNullOrDifferentTo(this.GetFN_T2RebajaInversionEstArt57(), this.T2RebajaInversionEstArt57)) {
                vChanged = true;
            } else if (FieldIsNullOrDifferentTo(this.GetFN_T3RebajaInversionEstArt57(), this.T3RebajaInversionEstArt57)) {
                vChanged = true;
            } else if (FieldIsNullOrDifferentTo(this.GetFN_T2RebajaInversionEstArt58(), this.T2RebajaInversionEstArt58)) {
                vChanged = true;
            } else if (FieldIsNullOrDifferentTo(this.GetFN_T3RebajaInversionEstArt58(), this.T3RebajaInversionEstArt58)) {
                vChanged = true;
            } else if (FieldIsNullOrDifferentTo(this.GetFN_TipoDeLimiteEstimada(), this.TipoDeLimiteEstimadaAsDB)) {
                vChanged = true;
            } else if (FieldIsNullOrDifferentTo(this.GetFN_LimiteEnUt(), this.LimiteEnUt)) {
                vChanged = true;
            } else if (FieldIsNullOrDifferentTo(this.GetFN_LimiteEnBs(), this.LimiteEnBs)) {
                vChanged = true;
            } else if (FieldIsNullOrDifferentTo(this.GetFN_NoUTporSerPersonaNatural(), this.NoUTporSerPersonaNatural)) {
                vChanged = true;
            } else if (FieldIsNullOrDifferentTo(this.GetFN_NoUTporConyuge(), this.NoUTporConyuge)) {
                vChanged = true;
            } else if (FieldIsNullOrDifferentTo(this.GetFN_NoUTporCadenaDescendiente(), this.NoUTporCadenaDescendiente)) {
                vChanged = true;
            } else if (FieldIsNullOrDifferentTo(this.GetFN_NoUTDesgravamenUnico(), this.NoUTDesgravamenUnico)) {
                vChanged = true;
            } else if (FieldIsNullOrDifferentTo(this.GetFN_NoUTRebajaActAgricola(), this.NoUTRebajaActAgricola)) {
                vChanged = true;
            } else if (FieldIsNullOrDifferentTo(this.GetFN_PorcentajeNoResidente(), this.PorcentajeNoResidente)) {
                vChanged = true;
            } else if (LibDataTable.DataSetHasChanges(this.insTarifa2.mDataSet)) {
                vChanged = true;
            } else if (LibDataTable.DataSetHasChanges(this.insTarifa1.mDataSet)) {
                vChanged = true;
            }
            return vChanged;
        }
        /// <summary>
        /// Copies the properties into mDataRow before the base class saves it. Every column write
        /// is guarded by ColumnInTable, so a table that lacks a column skips that field instead of
        /// failing on the indexer.
        /// </summary>
        public override void SetDataSetWithValues(eAccionSR valAction) {
            // The key column is written only on insert. On an update the existing row keeps its
            // original start date even if the property has changed.
            if ((valAction == eAccionSR.Insertar) && ColumnInTable(this.GetFN_FechaDeInicioDeVigencia())) {
                mDataRow[this.GetFN_FechaDeInicioDeVigencia()] = this.FechaDeInicioDeVigencia;
            }
            if (ColumnInTable(this.GetFN_NoGaceta())) {
                mDataRow[this.GetFN_NoGaceta()] = this.NoGaceta;
            }
            if (ColumnInTable(this.GetFN_FechaDeLaGaceta())) {
                mDataRow[this.GetFN_FechaDeLaGaceta()] = this.FechaDeLaGaceta;
            }
            if (ColumnInTable(this.GetFN_TipoDeGaceta())) {
                mDataRow[this.GetFN_TipoDeGaceta()] = this.TipoDeGacetaAsDB;
            }
            if (ColumnInTable(this.GetFN_Comentarios())) {
                mDataRow[this.GetFN_Comentarios()] = this.Comentarios;
            }
            if (ColumnInTable(this.GetFN_T2PorcRentaGravableEstimada())) {
                mDataRow[this.GetFN_T2PorcRentaGravableEstimada()] = this.T2PorcRentaGravableEstimada;
            }
            if (ColumnInTable(this.GetFN_T3PorcRentaGravableEstimada())) {
                mDataRow[this.GetFN_T3PorcRentaGravableEstimada()] = this.T3PorcRentaGravableEstimada;
            }
            if (ColumnInTable(this.GetFN_T2PorcImpuestoLiquidableEst())) {
                mDataRow[this.GetFN_T2PorcImpuestoLiquidableEst()] = this.T2PorcImpuestoLiquidableEst;
            }
            if (ColumnInTable(this.GetFN_T3PorcImpuestoLiquidableEst())) {
                mDataRow[this.GetFN_T3PorcImpuestoLiquidableEst()] = this.T3PorcImpuestoLiquidableEst;
            }
            if (ColumnInTable(this.GetFN_T2RebajaInversionEstArt56())) {
                mDataRow[this.GetFN_T2RebajaInversionEstArt56()] = this.T2RebajaInversionEstArt56;
            }
            if (ColumnInTable(this.GetFN_T3RebajaInversionEstArt56())) {
                mDataRow[this.GetFN_T3RebajaInversionEstArt56()] = this.T3RebajaInversionEstArt56;
            }
            if (ColumnInTable(this.GetFN_T2RebajaAdicionalEstArt56())) {
                mDataRow[this.GetFN_T2RebajaAdicionalEstArt56()] = this.T2RebajaAdicionalEstArt56;
            }
            if (ColumnInTable(this.GetFN_T3RebajaAdicionalEstArt56())) {
                mDataRow[this.GetFN_T3RebajaAdicionalEstArt56()] = this.T3RebajaAdicionalEstArt56;
            }
            if (ColumnInTable(this.GetFN_T2RebajaServiciosEstArt57())) {
                mDataRow[this.GetFN_T2RebajaServiciosEstArt57()] = this.T2RebajaServiciosEstArt57;
            }
            if (ColumnInTable(this.GetFN_T3RebajaServiciosEstArt57())) {
                mDataRow[this.GetFN_T3RebajaServiciosEstArt57()] = this.T3RebajaServiciosEstArt57;
            }
            if (ColumnInTable(this.GetFN_T2RebajaAgricolasEstArt57())) {
                mDataRow[this.GetFN_T2RebajaAgricolasEstArt57()] = this.T2RebajaAgricolasEstArt57;
            }
            if (ColumnInTable(this.GetFN_T3RebajaAgricolasEstArt57())) {
                mDataRow[this.GetFN_T3RebajaAgricolasEstArt57()] = this.T3RebajaAgricolasEstArt57;
            }
            if (ColumnInTable(this.GetFN_T2RebajaMAmbienteEstArt57())) {
                mDataRow[this.GetFN_T2RebajaMAmbienteEstArt57()] = this.T2RebajaMAmbienteEstArt57;
            }
            if (ColumnInTable(this.GetFN_T3RebajaMAmbienteEstArt57())) {
                mDataRow[this.GetFN_T3RebajaMAmbienteEstArt57()] = this.T3RebajaMAmbienteEstArt57;
            }
            if (ColumnInTable(this.GetFN_T2RebajaInversionEstArt57())) {
                mDataRow[this.GetFN_T2RebajaInversionEstArt57()] = this.T2RebajaInversionEstArt57;
            }
            if (ColumnInTable(this.GetFN_T3RebajaInversionEstArt57())) {
                mDataRow[this.GetFN_T3RebajaInversionEstArt57()] = this.T3RebajaInversionEstArt57;
            }
            if (ColumnInTable(this.GetFN_T2RebajaInversionEstArt58())) {
                mDataRow[this.GetFN_T2RebajaInversionEstArt58()] = this.T2RebajaInversionEstArt58;
            }
            if (ColumnInTable(this.GetFN_T3RebajaInversionEstArt58())) {
                mDataRow[this.GetFN_T3RebajaInversionEstArt58()] = this.T3RebajaInversionEstArt58;
            }
            if (ColumnInTable(this.GetFN_TipoDeLimiteEstimada())) {
                mDataRow[this.GetFN_TipoDeLimiteEstimada()] = this.TipoDeLimiteEstimadaAsDB;
            }
            if (ColumnInTable(this.GetFN_LimiteEnUt())) {
                mDataRow[this.GetFN_LimiteEnUt()] = this.LimiteEnUt;
            }
            if (ColumnInTable(this.GetFN_LimiteEnBs())) {
                mDataRow[this.GetFN_LimiteEnBs()] = this.LimiteEnBs;
            }
            if (ColumnInTable(this.GetFN_NoUTporSerPersonaNatural())) {
                mDataRow[this.GetFN_NoUTporSerPersonaNatural()] = this.NoUTporSerPersonaNatural;
            }
            if (ColumnInTable(this.GetFN_NoUTporConyuge())) {
                mDataRow[this.GetFN_NoUTporConyuge()] = this.NoUTporConyuge;
            }
            if (ColumnInTable(this.GetFN_NoUTporCadenaDescendiente())) {
                mDataRow[this.GetFN_NoUTporCadenaDescendiente()] = this.NoUTporCadenaDescendiente;
            }
            if (ColumnInTable(this.GetFN_NoUTDesgravamenUnico())) {
                mDataRow[this.GetFN_NoUTDesgravamenUnico()] = this.NoUTDesgravamenUnico;
            }
            if (ColumnInTable(this.GetFN_NoUTRebajaActAgricola())) {
                mDataRow[this.GetFN_NoUTRebajaActAgricola()] = this.NoUTRebajaActAgricola;
            }
            if (ColumnInTable(this.GetFN_PorcentajeNoResidente())) {
                mDataRow[this.GetFN_PorcentajeNoResidente()] = this.PorcentajeNoResidente;
            }
            // The audit fields are written last, using the values set by ClrRecord or loaded from
            // the row.
            if (ColumnInTable(this.GetFN_NombreOperador())) {
                mDataRow[this.GetFN_NombreOperador()] = this.NombreOperador;
            }
            if (ColumnInTable(this.GetFN_FechaUltimaModificacion())) {
                mDataRow[this.GetFN_FechaUltimaModificacion()] = this.FechaUltimaModificacion;
            }
        }
        /// <summary>
        /// Fills the properties from the current row. A column that is missing or holds a null
        /// leaves its property unchanged, so the result depends on the values already present
        /// unless ClrRecord ran first.
        /// </summary>
        public override void SetValuesWithDataSet() {
            // Without a current row there is nothing to copy, and every property keeps its
            // previous value.
            if (this.mDataRow == null) {
                return;
            }
            // Dates are rebuilt by converting the column value to a string and parsing it with
            // Convert.ToDateTime. The setter then normalizes the result again with DateToDbValue.
            if (ColumnInTable(this.GetFN_FechaDeInicioDeVigencia()) && !LibConvert.IsNull(mDataRow[this.GetFN_FechaDeInicioDeVigencia()])) {
                this.FechaDeInicioDeVigencia = Convert.ToDateTime(mDataRow[this.GetFN_FechaDeInicioDeVigencia()].ToString());
            }
            if (ColumnInTable(this.GetFN_NoGaceta()) && !LibConvert.IsNull(mDataRow[this.GetFN_NoGaceta()])) {
                this.NoGaceta = mDataRow[this.GetFN_NoGaceta()].ToString();
            }
            if (ColumnInTable(this.GetFN_FechaDeLaGaceta()) && !LibConvert.IsNull(mDataRow[this.GetFN_FechaDeLaGaceta()])) {
                this.FechaDeLaGaceta = Convert.ToDateTime(mDataRow[this.GetFN_FechaDeLaGaceta()].ToString());
            }
            if (ColumnInTable(this.GetFN_TipoDeGaceta()) && !LibConvert.IsNull(mDataRow[this.GetFN_TipoDeGaceta()])) {
                // The stored one-character code is turned back into the enum through
                // clsETipoDeGaceta.ToInt, the reverse of TipoDeGacetaAsDB.
                this.TipoDeGaceta = (eTipoDeGaceta)new clsETipoDeGaceta().ToInt(mDataRow[this.GetFN_TipoDeGaceta()].ToString(), true);
            }
            if (ColumnInTable(this.GetFN_Comentarios()) && !LibConvert.IsNull(mDataRow[this.GetFN_Comentarios()])) {
                this.Comentarios = mDataRow[this.GetFN_Comentarios()].ToString();
            }
            if (ColumnInTable(this.GetFN_T2PorcRentaGravableEstimada()) && !LibConvert.IsNull(mDataRow[this.GetFN_T2PorcRentaGravableEstimada()])) {
                this.T2PorcRentaGravableEstimada = LibConvert.ToDec(mDataRow[this.GetFN_T2PorcRentaGravableEstimada()]);
            }
            if (ColumnInTable(this.GetFN_T3PorcRentaGravableEstimada()) && !LibConvert.IsNull(mDataRow[this.GetFN_T3PorcRentaGravableEstimada()])) {
                this.T3PorcRentaGravableEstimada = LibConvert.ToDec(mDataRow[this.GetFN_T3PorcRentaGravableEstimada()]);
            }
            if (ColumnInTable(this.GetFN_T2PorcImpuestoLiquidableEst()) && !LibConvert.IsNull(mDataRow[this.GetFN_T2PorcImpuestoLiquidableEst()])) {
                this.T2PorcImpuestoLiquidableEst = LibConvert.ToDec(mDataRow[this.GetFN_T2PorcImpuestoLiquidableEst()]);
            }
            if (ColumnInTable(this.GetFN_T3PorcImpuestoLiquidableEst()) && !LibConvert.IsNull(mDataRow[this.GetFN_T3PorcImpuestoLiquidableEst()])) {
                this.T3PorcImpuestoLiquidableEst = LibConvert.ToDec(mDataRow[this.GetFN_T3PorcImpuestoLiquidableEst()]);
            }
            if (ColumnInTable(this.GetFN_T2RebajaInversionEstArt56()) && !LibConvert.IsNull(mDataRow[this.GetFN_T2RebajaInversionEstArt56()])) {
                this.T2RebajaInversionEstArt56 = LibConvert.ToDec(mDataRow[this.GetFN_T2RebajaInversionEstArt56()]);
            }
            if (ColumnInTable(this.GetFN_T3RebajaInversionEstArt56()) && !LibConvert.IsNull(mDataRow[this.GetFN_T3RebajaInversionEstArt56()])) {
                this.T3RebajaInversionEstArt56 = LibConvert.ToDec(mDataRow[this.GetFN_T3RebajaInversionEstArt56()]);
            }
            if (ColumnInTable(this.GetFN_T2RebajaAdicionalEstArt56()) && !LibConvert.IsNull(mDataRow[this.GetFN_T2RebajaAdicionalEstArt56()])) {
                this.T2RebajaAdicionalEstArt56 = LibConvert.ToDec(mDataRow[this.GetFN_T2RebajaAdicionalEstArt56()]);
            }
            if (ColumnInTable(this.GetFN_T3RebajaAdicionalEstArt56()) && !LibConvert.IsNull(mDataRow[this.GetFN_T3RebajaAdicionalEstArt56()])) {
                this.T3RebajaAdicionalEstArt56 = LibConvert.ToDec(mDataRow[this.GetFN_T3RebajaAdicionalEstArt56()]);
            }
            if (ColumnInTable(this.GetFN_T2RebajaServiciosEstArt57()) && !LibConvert.IsNull(mDataRow[this.GetFN_T2RebajaServiciosEstArt57()])) {
                this.T2RebajaServiciosEstArt57 = LibConvert.ToDec(mDataRow[this.GetFN_T2RebajaServiciosEstArt57()]);
            }
            if (ColumnInTable(this.GetFN_T3RebajaServiciosEstArt57()) && !LibConvert.IsNull(mDataRow[this.GetFN_T3RebajaServiciosEstArt57()])) {
                this.T3RebajaServiciosEstArt57 = LibConvert.ToDec(mDataRow[this.GetFN_T3RebajaServiciosEstArt57()]);
            }
            if (ColumnInTable(this.GetFN_T2RebajaAgricolasEstArt57()) && !LibConvert.IsNull(mDataRow[this.GetFN_T2RebajaAgricolasEstArt57()])) {
                this.T2RebajaAgricolasEstArt57 = LibConvert.ToDec(mDataRow[this.GetFN_T2RebajaAgricolasEstArt57()]);
            }
            if (ColumnInTable(this.GetFN_T3RebajaAgricolasEstArt57()) && !LibConvert.IsNull(mDataRow[this.GetFN_T3RebajaAgricolasEstArt57()])) {
                this.T3RebajaAgricolasEstArt57 = LibConvert.ToDec(mDataRow[this.GetFN_T3RebajaAgricolasEstArt57()]);
            }
            if (ColumnInTable(this.GetFN_T2RebajaMAmbienteEstArt57()) && !LibConvert.IsNull(mDataRow[this.GetFN_T2RebajaMAmbienteEstArt57()])) {
                this.T2RebajaMAmbienteEstArt57 = LibConvert.ToDec(mDataRow[this.GetFN_T2RebajaMAmbienteEstArt57()]);
            }
            if (ColumnInTable(this.GetFN_T3RebajaMAmbienteEstArt57()) && !LibConvert.IsNull(mDataRow[this.GetFN_T3RebajaMAmbienteEstArt57()])) {
                this.T3RebajaMAmbienteEstArt57 = LibConvert.ToDec(mDataRow[this.GetFN_T3RebajaMAmbienteEstArt57()]);
            }
            if (ColumnInTable(this.GetFN_T2RebajaInversionEstArt57()) && !LibConvert.IsNull(mDataRow[this.GetFN_T2RebajaInversionEstArt57()])) {
                this.T2RebajaInversionEstArt57 = LibConvert.ToDec(mDataRow[this.GetFN_T2RebajaInversionEstArt57()]);
            }
            if (ColumnInTable(this.GetFN_T3RebajaInversionEstArt57()) && !LibConvert.IsNull(mDataRow[this.GetFN_T3RebajaInversionEstArt57()])) {
                this.T3RebajaInversionEstArt57 = LibConvert.ToDec(mDataRow[this.GetFN_T3RebajaInversionEstArt57()]);
            }
            if (ColumnInTable(this.GetFN_T2RebajaInversionEstArt58()) && !LibConvert.IsNull(mDataRow[this.GetFN_T2RebajaInversionEstArt58()])) {
                this.T2RebajaInversionEstArt58 = LibConvert.ToDec(mDataRow[this.GetFN_T2RebajaInversionEstArt58()]);
            }
            if (ColumnInTable(this.GetFN_T3RebajaInversionEstArt58()) && !LibConvert.IsNull(mDataRow[this.GetFN_T3RebajaInversionEstArt58()])) {
                this.T3RebajaInversionEstArt58 = LibConvert.ToDec(mDataRow[this.GetFN_T3RebajaInversionEstArt58()]);
            }
            if (ColumnInTable(this.GetFN_TipoDeLimiteEstimada()) && !LibConvert.IsNull(mDataRow[this.GetFN_TipoDeLimiteEstimada()])) {
                this.TipoDeLimiteEstimada = (eTipoDeLimiteEstimada)new clsETipoDeLimiteEstimada().ToInt(mDataRow[this.GetFN_TipoDeLimiteEstimada()].ToString(), true);
            }
            if (ColumnInTable(this.GetFN_LimiteEnUt()) && !LibConvert.IsNull(mDataRow[this.GetFN_LimiteEnUt()])) {
                this.LimiteEnUt = LibConvert.ToDec(mDataRow[this.GetFN_LimiteEnUt()]);
            }
            if (ColumnInTable(this.GetFN_LimiteEnBs()) && !LibConvert.IsNull(mDataRow[this.GetFN_LimiteEnBs()])) {
                this.LimiteEnBs = LibConvert.ToDec(mDataRow[this.GetFN_LimiteEnBs()]);
            }
            if (ColumnInTable(this.GetFN_NoUTporSerPersonaNatural()) && !LibConvert.IsNull(mDataRow[this.GetFN_NoUTporSerPersonaNatural()])) {
                this.NoUTporSerPersonaNatural = LibConvert.ToDec(mDataRow[this.GetFN_NoUTporSerPersonaNatural()]);
            }
            if (ColumnInTable(this.GetFN_NoUTporConyuge()) && !LibConvert.IsNull(mDataRow[this.GetFN_NoUTporConyuge()])) {
                this.NoUTporConyuge = LibConvert.ToDec(mDataRow[this.GetFN_NoUTporConyuge()]);
            }
            if (ColumnInTable(this.GetFN_NoUTporCadenaDescendiente()) && !LibConvert.IsNull(mDataRow[this.GetFN_NoUTporCadenaDescendiente()])) {
                this.NoUTporCadenaDescendiente = LibConvert.ToDec(mDataRow[this.GetFN_NoUTporCadenaDescendiente()]);
            }
            if (ColumnInTable(this.GetFN_NoUTDesgravamenUnico()) && !LibConvert.IsNull(mDataRow[this.GetFN_NoUTDesgravamenUnico()])) {
                this.NoUTDesgravamenUnico = LibConvert.ToDec(mDataRow[this.GetFN_NoUTDesgravamenUnico()]);
            }
            if (ColumnInTable(this.GetFN_NoUTRebajaActAgricola()) && !LibConvert.IsNull(mDataRow[this.GetFN_NoUTRebajaActAgricola()])) {
                this.NoUTRebajaActAgricola = LibConvert.ToDec(mDataRow[this.GetFN_NoUTRebajaActAgricola()]);
            }
            if (ColumnInTable(this.GetFN_PorcentajeNoResidente()) && !LibConvert.IsNull(mDataRow[this.GetFN_PorcentajeNoResidente()])) {
                this.PorcentajeNoResidente = LibConvert.ToDec(mDataRow[this.GetFN_PorcentajeNoResidente()]);
            }
            if (ColumnInTable(this.GetFN_NombreOperador()) && !LibConvert.IsNull(mDataRow[this.GetFN_NombreOperador()])) {
                this.NombreOperador = mDataRow[this.GetFN_NombreOperador()].ToString();
            }
            if (ColumnInTable(this.GetFN_FechaUltimaModificacion()) && !LibConvert.IsNull(mDataRow[this.GetFN_FechaUltimaModificacion()])) {
                this.FechaUltimaModificacion = Convert.ToDateTime(mDataRow[this.GetFN_FechaUltimaModificacion()].ToString());
            }
        }
        /// <summary>
        /// Builds the CREATE TABLE statement as a string, with column types supplied by the Sql
        /// helper so they fit the target database. Only the start date and the two enum columns are
        /// declared NOT NULL. All amounts are decimal(25,4), and the statement ends with the
        /// timestamp column and the closing parenthesis.
        /// </summary>
        public override string SQLCreateTable() {
            string vResult = "";
            vResult = Sql.CreateTable(this.GetTableName()) + " ( ";
            // Each constraint is named "nn" plus the table name plus the first ten characters of
            // the column, for example "nnIGDer_LeyFechaDeIni". A new NOT NULL column needs a name
            // that doesn't clash with these.
            vResult = vResult + this.GetFN_FechaDeInicioDeVigencia() + Sql.DateTypeForDb() + " CONSTRAINT nn" + this.GetTableName() + "FechaDeIni NOT NULL, ";
            vResult = vResult + this.GetFN_NoGaceta() + Sql.VarCharTypeForDb(10) + ", ";
            vResult = vResult + this.GetFN_FechaDeLaGaceta() + Sql.DateTypeForDb() + ", ";
            vResult = vResult + this.GetFN_TipoDeGaceta() + Sql.CharTypeForDb(1) + " CONSTRAINT nn" + this.GetTableName() + "TipoDeGace NOT NULL, ";
            vResult = vResult + this.GetFN_Comentarios() + Sql.VarCharTypeForDb(30) + ", ";
            vResult = vResult + this.GetFN_T2PorcRentaGravableEstimada() + Sql.DecimalTypeForDb(25, 4) + ", ";
            vResult = vResult + this.GetFN_T3PorcRentaGravableEstimada() + Sql.DecimalTypeForDb(25, 4) + ", ";
            vResult = vResult + this.GetFN_T2PorcImpuestoLiquidableEst() + Sql.DecimalTypeForDb(25, 4) + ", ";
            vResult = vResult + this.GetFN_T3PorcImpuestoLiquidableEst() + Sql.DecimalTypeForDb(25, 4) + ", ";
            vResult = vResult + this.GetFN_T2RebajaInversionEstArt56() + Sql.DecimalTypeForDb(25, 4) + ", ";
            vResult = vResult + this.GetFN_T3RebajaInversionEstArt56() + Sql.DecimalTypeForDb(25, 4) + ", ";
            vResult = vResult + this.GetFN_T2RebajaAdicionalEstArt56() + Sql.DecimalTypeForDb(25, 4) + ", ";
            vResult = vResult + this.GetFN_T3RebajaAdicionalEstArt56() + Sql.DecimalTypeForDb(25, 4) + ", ";
            vResult = vResult + this.GetFN_T2RebajaServiciosEstArt57() + Sql.DecimalTypeForDb(25, 4) + ", ";
            vResult = vResult + this.GetFN_T3RebajaServiciosEstArt57() + Sql.DecimalTypeForDb(25, 4) + ", ";
            vResult = vResult + this.GetFN_T2RebajaAgricolasEstArt57() + Sql.DecimalTypeForDb(25, 4) + ", ";
            vResult = vResult + this.GetFN_T3RebajaAgricolasEstArt57() + Sql.DecimalTypeForDb(25, 4) + ", ";
            vResult = vResult + this.GetFN_T2RebajaMAmbienteEstArt57() + Sql.DecimalTypeForDb(25, 4) + ", ";
            vResult = vResult + this.GetFN_T3RebajaMAmbienteEstArt57() + Sql.DecimalTypeForDb(25, 4) + ", ";
            vResult = vResult + this.GetFN_T2RebajaInversionEstArt57() + Sql.DecimalTypeForDb(25, 4) + ", ";
            vResult = vResult + this.GetFN_T3RebajaInversionEstArt57() + Sql.DecimalTypeForDb(25, 4) + ", ";
            vResult = vResult + this.GetFN_T2RebajaInversionEstArt58() + Sql.DecimalTypeForDb(25, 4) + ", ";
            vResult = vResult + this.GetFN_T3RebajaInversionEstArt58() + Sql.DecimalTypeForDb(25, 4) + ", ";
            vResult = vResult + this.GetFN_TipoDeLimiteEstimada() + Sql.CharTypeForDb(1) + " CONSTRAINT nn" + this.GetTableName() + "TipoDeLimi NOT NULL, ";
            vResult = vResult + this.GetFN_LimiteEnUt() + Sql.DecimalTypeForDb(25, 4) + ", ";
            vResult = vResult + this.GetFN_LimiteEnBs() + Sql.DecimalTypeForDb(25, 4) + ", ";
            vResult = vResult + this.GetFN_NoUTporSerPersonaNatural() + Sql.DecimalTypeForDb(25, 4) + ", ";
            vResult = vResult + this.GetFN_NoUTporConyuge() + Sql.DecimalTypeForDb(25, 4) + ", ";
            vResult = vResult + this.GetFN_NoUTporCadenaDescendiente() + Sql.DecimalTypeForDb(25, 4) + ", ";
            vResult = vResult + this.GetFN_NoUTDesgravamenUnico() + Sql.DecimalTypeForDb(25, 4) + ", ";
            vResult = vResult + this.GetFN_NoUTRebajaActAgricola() + Sql.DecimalTypeForDb(25, 4) + ", ";
            vResult = vResult + this.GetFN_PorcentajeNoResidente() + Sql.DecimalTypeForDb(25, 4) + ", ";
            vResult = vResult + this.GetFN_NombreOperador() + Sql.VarCharTypeForDb(10) + ", ";
            vResult = vResult + this.GetFN_FechaUltimaModificacion() + Sql.DateTypeForDb() + ", ";
            // The timestamp column is the last item, so the closing parenthesis is added here and
            // not after the earlier columns.
            vResult = vResult + this.GetFN_TimeStamp() + Sql.TimeStampTypeForDb() + ")";
            return vResult;
        }

        /// <summary>
        /// Builds a date-equality WHERE clause on the key column, with an empty prefix so no
        /// leading AND is added, and passes it to the base search. When valSetValues is true, the
        /// properties are filled from the match.
        /// </summary>
        public bool SearchByFechaDeInicioDeVigencia(DateTime valFechaDeInicioDeVigencia, bool valSetValues) {
            string vWhere = Sql.SqlDateValueWithAnd("", this.GetFN_FechaDeInicioDeVigencia(), valFechaDeInicioDeVigencia);
            return this.SearchBySqlWhereClause(vWhere, valSetValues);
        }

        /// <summary>
        /// Creates the master table first, then Tarifa2, then Tarifa1. The first failure stops the
        /// chain and is returned, so a false result can leave the earlier tables already created.
        /// </summary>
        public override bool CreateTable(bool valShowMessage) {
            bool vResult = base.CreateTable(valShowMessage);
            if (vResult) {
                vResult = this.insTarifa2.CreateTable(valShowMessage);
            }
            if (vResult) {
                vResult = this.insTarifa1.CreateTable(valShowMessage);
            }
            return vResult;
        }
        /// <summary>
        /// Drops the two detail tables before the master table, the reverse of the creation order.
        /// DropTable returns nothing, so failures are not reported here.
        /// </summary>
        public override void DropTable() {
            this.insTarifa2.DropTable();
            this.insTarifa1.DropTable();
            base.DropTable();
        }

        /// <summary>
        /// Loads both tariff detail sets for the current FechaDeInicioDeVigencia. That property
        /// must already hold the law's key, as it does after SetValuesWithDataSet or a successful
        /// SearchBetweenRecordsForListEdit.
        /// </summary>
        public override void SearchAndSetDetailValuesWithDataSet() {
            this.insTarifa2.SearchDetail(eAccionSR.Detalle, this.FechaDeInicioDeVigencia, true);
            this.insTarifa1.SearchDetail(eAccionSR.Detalle, this.FechaDeInicioDeVigencia, true);
        }
        /// <summary>
        /// Prepares a blank law for data entry. ClrRecord sets the start date to today, and both
        /// detail sets are then initialized in insert mode with that date as their key.
        /// </summary>
        public void ClrRecordAndInitDetailsForInput() {
            ClrRecord();
            this.InitTarifa2DataSetForInsert();
            this.InitTarifa1DataSetForInsert();
        }
        /// <summary>
        /// Copies the Tarifa2 navigator's detail rows into the grid's DataTable, which is passed by
        /// reference so the navigator can fill or replace it.
        /// </summary>
        public void Tarifa2_SetGridDataTableWithNavigator(ref DataTable refGridDataTable) {
            this.insTarifa2.SetGridDataTableWithNavigator(ref refGridDataTable);
        }
        /// <summary>
        /// Sends the edited grid back to Tarifa2 with the current start date, so the rows are tied
        /// to the law key held at the moment of the call.
        /// </summary>
        public void Tarifa2_SetNavigatorWithGridDataTable(DataTable refGridDataTable) {
            this.insTarifa2.SetNavigatorWithGridDataTable(refGridDataTable, this.FechaDeInicioDeVigencia);
        }
        public void Tarifa1_SetGridDataTableWithNavigator(ref DataTable refGridDataTable) {
            this.insTarifa1.SetGridDataTableWithNavigator(ref refGridDataTable);
        }
        public void Tarifa1_SetNavigatorWithGridDataTable(DataTable refGridDataTable) {
            this.insTarifa1.SetNavigatorWithGridDataTable(refGridDataTable, this.FechaDeInicioDeVigencia);
        }
        /// <summary>
        /// The saved detail data comes from these two calls: Tarifa2 is updated first and Tarifa1
        /// runs only if Tarifa2 succeeds. vResult starts as true, so the first call always runs.
        /// </summary>
        public override bool UpdateDetail() {
            bool vResult = true;
            if (vResult) {
                vResult = this.insTarifa2.UpdateDetail();
            }
            if (vResult) {
                vResult = this.insTarifa1.UpdateDetail();
            }
            return vResult;
        }
        /// <summary>
        /// Searches the detail table in insert mode with the flag set to false, unlike the Detalle
        /// loads, which pass true. This gives the grids a detail set keyed to the new law's date.
        /// </summary>
        private void InitTarifa2DataSetForInsert() {
            this.insTarifa2.SearchDetail(eAccionSR.Insertar, this.FechaDeInicioDeVigencia, false);
        }
        private void InitTarifa1DataSetForInsert() {
            this.insTarifa1.SearchDetail(eAccionSR.Insertar, this.FechaDeInicioDeVigencia, false);
        }
        /// <summary>
        /// Both detail tables are validated against the current start date. Tarifa1 is checked only
        /// when Tarifa2 passes, so a Tarifa2 error hides any Tarifa1 errors on the same save.
        /// </summary>
        public override bool ValidateDetail(eAccionSR valAction) {
            bool vResult = true;
            if (vResult) {
                vResult = this.insTarifa2.ValidateDataTableDetail(this.FechaDeInicioDeVigencia);
            }
            if (vResult) {
                vResult = this.insTarifa1.ValidateDataTableDetail(this.FechaDeInicioDeVigencia);
            }
            return vResult;
        }
        public void RealizaLosCalculos() {
            LibMsg.CodeMissingFor("RealizaLosCalculos");
        }
        /// <summary>
        /// Unlike the detail checks, every header check here runs even after one fails. Messages
        /// build up in vErrorMessage through BuildValidationMessage, so the user sees all
        /// out-of-range percentages at once, and the result is false if any check failed.
        /// </summary>
        public override bool ValidateAll(eAccionSR valAction, out string outErrorMessage) {
            string vErrorMessage = "";
            bool vResult = true;
            // This first check sets vResult outright. Each later line can only turn it to false,
            // never back to true.
            vResult = IsValidFechaDeInicioDeVigencia(valAction, this.FechaDeInicioDeVigencia, ref vErrorMessage);
            vResult = !IsValidPorcentaje(valAction, this.GetFN_T2PorcImpuestoLiquidableEst(), this.T2PorcImpuestoLiquidableEst, ref vErrorMessage) ? false : vResult;
            vResult = !IsValidPorcentaje(valAction, this.GetFN_T2PorcRentaGravableEstimada(), this.T2PorcRentaGravableEstimada, ref vErrorMessage) ? false : vResult;
            vResult = !IsValidPorcentaje(valAction, this.GetFN_T2RebajaAdicionalEstArt56(), this.T2RebajaAdicionalEstArt56, ref vErrorMessage) ? false : vResult;
            vResult = !IsValidPorcentaje(valAction, this.GetFN_T2RebajaAgricolasEstArt57(), this.T2RebajaAgricolasEstArt57, ref vErrorMessage) ? false : vResult;
            vResult = !IsValidPorcentaje(valAction, this.GetFN_T2RebajaInversionEstArt56(), this.T2RebajaInversionEstArt56, ref vErrorMessage) ? false : vResult;
            vResult = !IsValidPorcentaje(valAction, this.GetFN_T2RebajaInversionEstArt57(), this.T2RebajaInversionEstArt57, ref vErrorMessage) ? false : vResult;
            vResult = !IsValidPorcentaje(valAction, this.GetFN_T2RebajaInversionEstArt58(), this.T2RebajaInversionEstArt58, ref vErrorMessage) ? false : vResult;
            vResult = !IsValidPorcentaje(valAction, this.GetFN_T2RebajaMAmbienteEstArt57(), this.T2RebajaMAmbienteEstArt57, ref vErrorMessage) ? false : vResult;
            vResult = !IsValidPorcentaje(valAction, this.GetFN_T2RebajaServiciosEstArt57(), this.T2RebajaServiciosEstArt57, ref vErrorMessage) ? false : vResult;
            vResult = !IsValidPorcentaje(valAction, this.GetFN_T3PorcImpuestoLiquidableEst(), this.T3PorcImpuestoLiquidableEst, ref vErrorMessage) ? false : vResult;
            vResult = !IsValidPorcentaje(valAction, this.GetFN_T3PorcRentaGravableEstimada(), this.T3PorcRentaGravableEstimada, ref vErrorMessage) ? false : vResult;
            vResult = !IsValidPorcentaje(valAction, this.GetFN_T3RebajaAdicionalEstArt56(), this.T3RebajaAdicionalEstArt56, ref vErrorMessage) ? false : vResult;
            vResult = !IsValidPorcentaje(valAction, this.GetFN_T3RebajaAgricolasEstArt57(), this.T3RebajaAgricolasEstArt57, ref vErrorMessage) ? false : vResult;
            vResult = !IsValidPorcentaje(valAction, this.GetFN_T3RebajaInversionEstArt56(), this.T3RebajaInversionEstArt56, ref vErrorMessage) ? false : vResult;
            vResult = !IsValidPorcentaje(valAction, this.GetFN_T3RebajaInversionEstArt57(), this.T3RebajaInversionEstArt57, ref vErrorMessage) ? false : vResult;
            vResult = !IsValidPorcentaje(valAction, this.GetFN_T3RebajaInversionEstArt58(), this.T3RebajaInversionEstArt58, ref vErrorMessage) ? false : vResult;
            vResult = !IsValidPorcentaje(valAction, this.GetFN_T3RebajaMAmbienteEstArt57(), this.T3RebajaMAmbienteEstArt57, ref vErrorMessage) ? false : vResult;
            vResult = !IsValidPorcentaje(valAction, this.GetFN_T3RebajaServiciosEstArt57(), this.T3RebajaServiciosEstArt57, ref vErrorMessage) ? false : vResult;
            outErrorMessage = vErrorMessage;
            return vResult;
        }
        /// <summary>
        /// Delete and Proceso actions skip the check. Only Insertar is validated: a start date that
        /// already exists, or one before the fixed cutoff date built here, is rejected. On any
        /// other action, such as an edit, the date passes unchecked.
        /// </summary>
        public bool IsValidFechaDeInicioDeVigencia(eAccionSR valAction, DateTime valFechaDeInicioDeVigencia, ref string refErrorMessage) {
            bool vResult = true;
            if (valAction == eAccionSR.Borrar || valAction == eAccionSR.Proceso) return true;
            if (valAction == eAccionSR.Insertar) {
                // This duplicate lookup goes through SearchByFieldDate, which reloads mDataSet
                // with the search result, so the navigator's current dataset is replaced as a side
                // effect. valSetValues is false, so the properties being validated are left as
                // they are.
                if (this.SearchByFieldDate(valAction, this.GetFN_FechaDeInicioDeVigencia(), valFechaDeInicioDeVigencia, false)) {
                    refErrorMessage = BuildValidationMessage(refErrorMessage, "La Ley de Fecha " + LibConvert.ToStr(valFechaDeInicioDeVigencia, "dd/MM/yyyy") + " ya fue introducida.");
                    vResult = false;
                } else if (LibDate.F1IsLessThanF2(valFechaDeInicioDeVigencia, new DateTime(2001, 12, 28))) {
                    refErrorMessage = BuildValidationMessage(refErrorMessage,"Este sistema no trabaja con leyes anteriores a las del 28/12/2001.");
                    vResult = false;
                }
            }
            return vResult;
        }
        /// <summary>
        /// Imports one external row as a new law. ClrRecord runs first, so columns that are missing
        /// from valRow keep the blank defaults. Only the master record is inserted, and no tariff
        /// details are created.
        /// </summary>
        public override bool InsertFromExternalDataRow(DataRow valRow, out string outErrorMsg) {
            this.ClrRecord();
            this.SetValuesWithDataRow(valRow);
            return base.InsertRecord(out outErrorMsg);
        }
        /// <summary>
        /// Fills in the built-in law with fixed gazette data, percentages, limits and UT counts,
        /// then inserts it as a normal record. Fields not assigned here, such as both Art58
        /// rebates, keep the zeros set by ClrRecord. The result is true only when the insert
        /// succeeds.
        /// </summary>
        private bool InsertLey28_12_2001() {
            bool vResult = false;
            this.ClrRecord();
            this.FechaDeInicioDeVigencia = new DateTime(2001, 12, 28);
            this.NoGaceta = "5.566";
            this.FechaDeLaGaceta = new DateTime(2001, 12, 28);
            this.TipoDeGaceta = eTipoDeGaceta.Extraordinaria;
            this.Comentarios = "";
            this.T2PorcRentaGravableEstimada = 75;
            this.T3PorcRentaGravableEstimada = 96;
            this.T2PorcImpuestoLiquidableEst = 80;
            this.T3PorcImpuestoLiquidableEst = 80;
            this.T2RebajaInversionEstArt56 = 0;
            this.T3RebajaInversionEstArt56 = 8;
            this.T2RebajaAdicionalEstArt56 = 0;
            this.T3RebajaAdicionalEstArt56 = 4;
            this.T2RebajaInversionEstArt57 = (decimal)10;
            this.T3RebajaInversionEstArt57 = 0;
            this.T2RebajaServiciosEstArt57 = 75;
            this.T3RebajaServiciosEstArt57 = 0;
            this.T2RebajaAgricolasEstArt57 = 80;
            this.T3RebajaAgricolasEstArt57 = 0;
            this.T2RebajaMAmbienteEstArt57 = (decimal)10;
            this.T3RebajaMAmbienteEstArt57 = (decimal)10;
            this.LimiteEnUt = (decimal)1500;
            this.LimiteEnBs = (decimal)500000;
            this.NoUTporSerPersonaNatural = (decimal)10;
            this.NoUTporConyuge = (decimal)10;
            this.NoUTporCadenaDescendiente = (decimal)10;
            this.NoUTDesgravamenUnico = (decimal)774;
            this.NoUTRebajaActAgricola = (decimal)40;
            this.PorcentajeNoResidente = 34;
            // Both limit amounts are filled in, and the limit type is set to the Bs variant.
            this.TipoDeLimiteEstimada = eTipoDeLimiteEstimada.LimiteEnBs;
            string vMsg;
            vResult = this.InsertRecord(out vMsg);
            return vResult;
        }
        /// <summary>
        /// Adds only the master default law. Its tariff rows are inserted separately by the detail
        /// navigators, as InstalaLasLeyes shows.
        /// </summary>
        public override void InsertDefaultRecords() {
            this.InsertLey28_12_2001();
        }
        private string SQLSearchByFieldDate(string valFieldName, DateTime valFechaDeInicioDeVigencia) {
            return Sql.SqlDateValueWithAnd("", valFieldName, valFechaDeInicioDeVigencia);
        }
        /// <summary>
        /// Reloads mDataSet with rows whose given date column equals the value, which can be either
        /// the start date or the gazette date, and returns whether any matched. With valSetValues
        /// true, the current row's values are copied into the properties. Because the dataset is
        /// replaced, any row loaded earlier is lost.
        /// </summary>
        public bool SearchByFieldDate(eAccionSR valAction, String valFieldName, DateTime valFechaDeInicioDeVigencia, bool valSetValues) {
            this.InitAndFillDataSet(valAction, this.SQLSearchByFieldDate(valFieldName, valFechaDeInicioDeVigencia));
            // Returns false on an empty result without touching the properties, whatever
            // valSetValues is.
            if (this.mDataSet.Tables[0].Rows.Count == 0) {
                return false;
            }
            if (valSetValues) {
                this.SetValuesWithDataSet();
            }
            return true;
        }
        public void BuscaLeyActual(DateTime valFecha) {
        }
        /// <summary>
        /// For the two date fields, a valid date that matches a row loads that law and returns true
        /// without showing a form. For example, a gazette date that matches exactly one row is
        /// picked directly. Text that isn't a date, a date with no match, or any other field opens
        /// the search form instead.
        /// </summary>
        public override bool ShowListSelect(string valFieldName, string valFieldValue)
        {
            bool vResult = false;
            bool vGoToShowSelect = false;

            if (valFieldName == this.GetFN_FechaDeInicioDeVigencia() || valFieldName == this.GetFN_FechaDeLaGaceta()) {
                 if (!LibDate.IsDate(valFieldValue)) {
                    vGoToShowSelect = true;
                } else if (!this.SearchByFieldDate(eAccionSR.Detalle, valFieldName, LibConvert.ToDate(valFieldValue), true)) {
                    vGoToShowSelect = true;
                } else {
                    vResult = true;
                }
            } else {
                vGoToShowSelect = true;
            }
            // The search form's result becomes the return value, so cancelling the form gives
            // false.
            if (vGoToShowSelect) {

                LibFrmSearch vForm = new LibFrmSearch();
                vResult = vForm.InitLookAndFeelForSelect(this.MessageName(), this.GetTableName(), this, valFieldName, valFieldValue);
            }
            return vResult;
        }
        /// <summary>
        /// After a delete, a separate navigator rereads all laws into the shared cache, so this
        /// instance's dataset and current row are not disturbed.
        /// </summary>
        public override bool ExecuteProcessAfterDelete() {
            return (new clsLeyNav()).LeeRecordsDelDisco();
        }
        /// <summary>
        /// The cache is rebuilt after an insert only when the Tarifa2 table exists, because
        /// rebuilding loads each law's tariff details. If that table is absent, the method returns
        /// false without reading.
        /// </summary>
        public override bool ExecuteProcessAfterInsert() {
            clsTarifa2Nav vRegistro = new clsTarifa2Nav(MessageName());
            bool vResult = false;
            if (Db.TableExists(vRegistro.GetTableName())) {
                vResult = (new clsLeyNav()).LeeRecordsDelDisco();
            }
            vRegistro = null;
            return vResult;
        }
        public override bool ExecuteProcessAfterUpdate() {
            return (new clsLeyNav()).LeeRecordsDelDisco();
        }

        /// <summary>
        /// Copies every header property into a clsItemLey, then has each detail navigator fill the
        /// item's tariff collection from the data it holds now. The detail sets must be loaded for
        /// this same law first, as FillValuesLeyActual does on each row.
        /// </summary>
        public void HaceLasAsignacionesEnItemDeLey(clsItemLey valLey) {
            valLey.FechaDeInicioDeVigencia = this.FechaDeInicioDeVigencia;
            valLey.NoGaceta = this.NoGaceta;
            valLey.FechaDeLaGaceta = this.FechaDeLaGaceta;
            valLey.TipoDeGaceta = this.TipoDeGaceta;
            valLey.Comentarios = this.Comentarios;
            valLey.T2PorcRentaGravableEstimada = this.T2PorcRentaGravableEstimada;
            valLey.T3PorcRentaGravableEstimada = this.T3PorcRentaGravableEstimada;
            valLey.T2PorcImpuestoLiquidableEst = this.T2PorcImpuestoLiquidableEst;
            valLey.T3PorcImpuestoLiquidableEst = this.T3PorcImpuestoLiquidableEst;
            valLey.T2RebajaInversionEstArt56 = this.T2RebajaInversionEstArt56;
            valLey.T3RebajaInversionEstArt56 = this.T3RebajaInversionEstArt56;
            valLey.T2RebajaAdicionalEstArt56 = this.T2RebajaAdicionalEstArt56;
            valLey.T3RebajaAdicionalEstArt56 = this.T3RebajaAdicionalEstArt56;
            valLey.T2RebajaServiciosEstArt57 = this.T2RebajaServiciosEstArt57;
            valLey.T3RebajaServiciosEstArt57 = this.T3RebajaServiciosEstArt57;
            valLey.T2RebajaAgricolasEstArt57 = this.T2RebajaAgricolasEstArt57;
            valLey.T3RebajaAgricolasEstArt57 = this.T3RebajaAgricolasEstArt57;
            valLey.T2RebajaMAmbienteEstArt57 = this.T2RebajaMAmbienteEstArt57;
            valLey.T3RebajaMAmbienteEstArt57 = this.T3RebajaMAmbienteEstArt57;
            valLey.T2RebajaInversionEstArt57 = this.T2RebajaInversionEstArt57;
            valLey.T3RebajaInversionEstArt57 = this.T3RebajaInversionEstArt57;
            valLey.T2RebajaInversionEstArt58 = this.T2RebajaInversionEstArt58;
            valLey.T3RebajaInversionEstArt58 = this.T3RebajaInversionEstArt58;
            valLey.TipoDeLimiteEstimada = this.TipoDeLimiteEstimada;
            valLey.LimiteEnUt = this.LimiteEnUt;
            valLey.LimiteEnBs = this.LimiteEnBs;
            valLey.NoUTporSerPersonaNatural = this.NoUTporSerPersonaNatural;
            valLey.NoUTporConyuge = this.NoUTporConyuge;
            valLey.NoUTporCadenaDescendiente = this.NoUTporCadenaDescendiente;
            valLey.NoUTDesgravamenUnico = this.NoUTDesgravamenUnico;
            valLey.NoUTRebajaActAgricola = this.NoUTRebajaActAgricola;
            valLey.PorcentajeNoResidente = this.PorcentajeNoResidente;
            // A missing collection is created before filling, so callers may pass a new clsItemLey
            // whose tariff collections are still null.
            if (valLey.Tarifa2 == null) {
                valLey.Tarifa2 = new clsCollTarifa2();
            }
            this.insTarifa2.FillValuesTarifa2Actual(valLey.Tarifa2);
            if (valLey.Tarifa1 == null) {
                valLey.Tarifa1 = new clsCollTarifa1();
            }
            this.insTarifa1.FillValuesTarifa1Actual(valLey.Tarifa1);
        }

        /// <summary>
        /// Reads every law newest first, ordered by start date descending, and rebuilds the shared
        /// list. With at least one row it selects the law for today and returns true. With none it
        /// shows a critical error and returns false.
        /// </summary>
        public bool LeeRecordsDelDisco() {
            this.InitAndFillDataSetWithSqlSearch("SELECT * FROM " + this.GetTableName() + " ORDER BY " + this.GetFN_FechaDeInicioDeVigencia() + " DESC ");
            if (this.RowCount() > 0) {
                this.FillValuesLeyActual();
                // The shared list is fully rebuilt before this call, so the current-law choice is
                // made against all stored laws.
                clsLeyActual.BuscaYAsignaLeyActual(LibDate.Today());
                return true;
            } else {
                // The message tells the user that payroll menus depending on this module are
                // blocked until a law is entered or installed, and the method returns false.
                LibMsg.Error(
                    "No fue encontrado ningún registro de \"Ley\", por lo tanto el ingreso a los Menús de Planillas " +
                    "que dependen de este módulo será bloqueado.\n" +
                    "Debe dirigirse al Menú de Leyes e Ingresar al menos una o bien, Activar Modo Avanzado y ejecutar la opción Instalar del mencionado Menú.",
                    "Incidencia crítica");
                return false;

            }
        }

        /// <summary>
        /// Rebuilds the static clsLeyActual.LasLeyes collection in place: it is created on first
        /// use and cleared on later calls, so old entries never remain. Items are added in row
        /// order, which LeeRecordsDelDisco sets to newest first.
        /// </summary>
        private void FillValuesLeyActual() {
            if (clsLeyActual.LasLeyes == null) {
                clsLeyActual.LasLeyes = new clsCollLey();
            } else {
                clsLeyActual.LasLeyes.Clear();
            }
            for (Int32 vCont = 0; vCont < this.RowCount(); vCont++) {
                // Each row is made current before its details are loaded, because the detail
                // search is keyed by FechaDeInicioDeVigencia. Every law therefore triggers its own
                // Tarifa2 and Tarifa1 reads.
                this.MoveRow(vCont);
                this.SearchAndSetDetailValuesWithDataSet();
                clsItemLey vItemLey = new clsItemLey();
                this.HaceLasAsignacionesEnItemDeLey(vItemLey);
                clsLeyActual.LasLeyes.Add(vItemLey);
            }
        }

        /// <summary>
        /// Delete and Proceso actions always pass. For other actions the value must lie in the
        /// closed range 0 to 99.99. On failure a message naming the column is appended to
        /// refErrorMessage.
        /// </summary>
        public bool IsValidPorcentaje(eAccionSR valAction, string valFieldName, decimal valPorcentaje, ref string refErrorMessage) {
            bool vResult = true;
            if (valAction == eAccionSR.Borrar || valAction == eAccionSR.Proceso) return true;
            // For example, 0 and 99.99 pass, while -0.01 and 100 fail. The 4-decimal column allows
            // values such as 99.995, and that value fails as well.
            if (valPorcentaje < 0 || valPorcentaje > (decimal)99.99) {
                refErrorMessage =  BuildValidationMessage(refErrorMessage, "El "+ valFieldName +" introducido está fuera de límites, debe ser mayor o igual que cero y menor que 100.");
                vResult = false;
            }
            return vResult;
        }
        /// <summary>
        /// Replaces the stored laws with the built-in one after a yes/no confirmation. If the user
        /// answers no, nothing changes.
        /// </summary>
        public void InstalaLasLeyes() {
            if (LibMsg.YesNoMsg("Este proceso BORRARA las Leyes que usted tiene registradas y las substituirá con las que vienen en el programa de instalación de "+ LibDefGen.CyretraName()+ ".\n¿Está seguro de que desea continuar?.", "Instalar Leyes")) {
                // This statement deletes every row of the law table. The tariff tables are handled
                // by their own InsertDefaultRecords calls that follow.
                Db.Execute("DELETE FROM "+ GetTableName());
                this.InsertDefaultRecords();
                this.insTarifa2.InsertDefaultRecords();
                this.insTarifa1.InsertDefaultRecords();
                // The shared cache is rebuilt from the new rows before the success message is
                // shown. The return value of LeeRecordsDelDisco is ignored, so the success message
                // appears even when no law was read.
                this.LeeRecordsDelDisco();
                LibMsg.Success("Instalación realizada con éxito");
            }
        }
        #endregion //Funciones
    }
}
