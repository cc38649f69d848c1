/*
 * Keeps one payment-form record of table IGDer_Forma02 in private fields and moves it to and from
 * the base navigator's mDataRow. The key is the company number plus a consecutive number.
 * ClrRecord fills defaults, and the setters trim strings and convert dates. SetDataSetWithValues
 * and SetValuesWithDataSet copy values to and from the row. Before an insert,
 * ExecuteProcessBeforeInsert picks a free consecutive number. The grid search, the key lookup and
 * inserts from external rows all use clsCompaniaActual.ConsecutivoCompania, so each works only on
 * the current company's rows. A selected grid row opens either the input form or the print form,
 * and PuedoGrabar asks the user to confirm when the payment amounts do not add up to the amount
 * due.
 */
namespace Der {
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;
using LibCyretra.Reportes;
using LibDb;

public class clsForma02Nav: LibBaseNavigator {
   /// <summary>
   /// Backing fields for the columns. String setters cut values to the column widths declared in
   /// SQLCreateTable, and date setters store the result of LibConvert.DateToDbValue, so these
   /// fields never hold the raw assigned value.
   /// </summary>
   private int mConsecutivoCompania;
   private int mConsecutivo;
   private System.DateTime mFecha;
   private string mModeloDeForma02;
   eTipoDePago mTipoDePago;
   private System.String mNroForma;
   private System.String mNroSerialLiquidacion;
   private System.DateTime mFechaDeclaracion;
   private int mPorcion1;
   private int mTotalPorciones;
   private System.String mFechaPagoPlazoEnDias;
   private System.String mCodigoClasificador;
   private System.String mDescripcionDelCodigo;
   private System.DateTime mFechaDesde;
   private System.DateTime mFechaHasta;
   private decimal mMontoAPagar;
   private decimal mMontoEnEfectivo;
   private decimal mMontoEnBonos;
   private decimal mMontoEnCertificados;
   private System.String mCiudadLugar;
   private decimal mMontoEnBonosDPN;
   private decimal mMontoEnChequeGerencia;
   private string mTributo;
   public clsForma02Nav():base() {
   }

   public override string MessageName() {
      return "Forma 02";
   }

   public override string ClassName() {
      return "clsForma02Nav";
   }

   public override string GetTableName() {
      return "IGDer_Forma02";
   }

   /// <summary>
   /// Resets every field for a new record. The company comes from the current company and
   /// Consecutivo becomes 0, which ExecuteProcessBeforeInsert later replaces with a free number.
   /// Fecha, FechaDesde and FechaHasta become today, while FechaDeclaracion gets LibDate.EmptyDate.
   /// The audit fields take the current user name and today's date.
   /// </summary>
   public override void ClrRecord() {
      this.ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
      this.Consecutivo = 0;
      this.Fecha = LibDate.Today();
      // The default model is the Grafibond layout. Because it is not the Graficheck layout, the
      // amount check in ContinuarSiLosMontosNoCuadran leaves out MontoEnBonosDPN and
      // MontoEnChequeGerencia unless the model is changed.
      this.ModeloDeForma02 = "FORM02_F03_Grafibond";
      TipoDePago = eTipoDePago.Autoliquidacion;
      this.NroForma = "";
      this.NroSerialLiquidacion = "";
      this.FechaDeclaracion = LibDate.EmptyDate();
      this.Porcion1 = 0;
      this.TotalPorciones = 0;
      this.FechaPagoPlazoEnDias = "";
      this.CodigoClasificador = "";
      this.DescripcionDelCodigo = "";
      this.FechaDesde = LibDate.Today();
      this.FechaHasta = LibDate.Today();
      this.MontoAPagar = 0;
      this.MontoEnEfectivo = 0;
      this.MontoEnBonos = 0;
      this.MontoEnCertificados = 0;
      this.CiudadLugar = "";
      this.MontoEnBonosDPN = 0;
      this.MontoEnChequeGerencia = 0;
      this.Tributo = "";
      this.NombreOperador = LibCurrentUser.UserName;
      this.FechaUltimaModificacion = LibDate.Today();
   }

   public int ConsecutivoCompania{
      get{
         return mConsecutivoCompania;
      }
      set { //@IndexTable SOLO para tablas auxiliares
         mConsecutivoCompania = value;
      }
   }

   public int Consecutivo{
      get{
         return mConsecutivo;
      }
      set {
         mConsecutivo = value;
      }
   }

   public System.DateTime Fecha {
      get{
         return mFecha;
      }
      set {
         // Each date is stored through LibConvert.DateToDbValue, so reading Fecha back after
         // setting it returns the converted value.
         mFecha = LibConvert.DateToDbValue(value);
      }
   }

   public string ModeloDeForma02 {
      get{
         return mModeloDeForma02;
      }
      set {
         // Takes at most 60 characters from position 0, the same width as the VarChar(60) column,
         // so longer input is cut silently instead of failing on save.
         mModeloDeForma02 = LibString.Mid(value, 0, 60);
      }
   }

   public eTipoDePago TipoDePago {
      get {
         return mTipoDePago;
      }
      set {
         mTipoDePago = value;
      }
   }

   /// <summary>
   /// Gives the payment type in the form stored in the one-character TipoDePago column. Saving,
   /// reading back and the change check all use this form rather than the enum itself.
   /// </summary>
   public string TipoDePagoAsDB{
      get { return LibConvert.EnumToDbValue((int)mTipoDePago); }
   }
   /// <summary>
   /// Gives the display text for the current payment type, built by clsETipoDePago from the enum's
   /// integer value.
   /// </summary>
   public string TipoDePagoAsString{
      get { return new clsETipoDePago().ToString((int)mTipoDePago); }
   }

   public System.String NroForma {
      get{
         return mNroForma;
      }
      set {
         // Limits the form number to 8 characters, the width of its column.
         mNroForma = LibString.Mid(value, 0, 8);
      }
   }

   public System.String NroSerialLiquidacion {
      get{
         return mNroSerialLiquidacion;
      }
      set {
         mNroSerialLiquidacion = LibString.Mid(value, 0, 29);
      }
   }

   public System.DateTime FechaDeclaracion {
      get{
         return mFechaDeclaracion;
      }
      set {
         mFechaDeclaracion = LibConvert.DateToDbValue(value);
      }
   }

   public int Porcion1 {
      get{
         return mPorcion1;
      }
      set {
         mPorcion1 = value;
      }
   }

   public int TotalPorciones {
      get{
         return mTotalPorciones;
      }
      set {
         mTotalPorciones = value;
      }
   }

   public System.String FechaPagoPlazoEnDias {
      get{
         return mFechaPagoPlazoEnDias;
      }
      set {
         // Although named like a date, this is a string of up to 15 characters, stored in a
         // VarChar(15) column.
         mFechaPagoPlazoEnDias = LibString.Mid(value, 0, 15);
      }
   }

   public System.String CodigoClasificador {
      get{
         return mCodigoClasificador;
      }
      set {
         mCodigoClasificador = LibString.Mid(value, 0, 11);
      }
   }

   public System.String DescripcionDelCodigo {
      get{
         return mDescripcionDelCodigo;
      }
      set {
         mDescripcionDelCodigo = LibString.Mid(value, 0, 45);
      }
   }

   public System.DateTime FechaDesde {
      get{
         return mFechaDesde;
      }
      set {
         mFechaDesde = LibConvert.DateToDbValue(value);
      }
   }

   public System.DateTime FechaHasta {
      get{
         return mFechaHasta;
      }
      set {
         mFechaHasta = LibConvert.DateToDbValue(value);
      }
   }

   public decimal MontoAPagar {
      get{
         return mMontoAPagar;
      }
      set {
         mMontoAPagar = value;
      }
   }

   public decimal MontoEnEfectivo {
      get{
         return mMontoEnEfectivo;
      }
      set {
         mMontoEnEfectivo = value;
      }
   }

   public decimal MontoEnBonos {
      get{
         return mMontoEnBonos;
      }
      set {
         mMontoEnBonos = value;
      }
   }

   public decimal MontoEnCertificados {
      get{
         return mMontoEnCertificados;
      }
      set {
         mMontoEnCertificados = value;
      }
   }

   public System.String CiudadLugar {
      get{
         return mCiudadLugar;
      }
      set {
         mCiudadLugar = LibString.Mid(value, 0, 30);
      }
   }

   /// <summary>
   /// The GetFN_ methods return the column names used in SQL text, in mDataRow indexing and in grid
   /// formats. Renaming a column means changing the string here and in SQLCreateTable together.
   /// MontoEnBonosDPN, MontoEnChequeGerencia and Tributo have no such method and are named by
   /// string literals below.
   /// </summary>
   public string GetFN_ConsecutivoCompania() {
      return "ConsecutivoCompania";
   }

   public string GetFN_Consecutivo() {
      return "Consecutivo";
   }

   public string GetFN_Fecha() {
      return "Fecha";
   }

   public string GetFN_ModeloDeForma02() {
      return "ModeloDeForma02";
   }

   public string GetFN_TipoDePago() {
      return "TipoDePago";
   }

   public string GetFN_NroForma() {
      return "NroForma";
   }

   public string GetFN_NroSerialLiquidacion() {
      return "NroSerialLiquidacion";
   }

   public string GetFN_FechaDeclaracion() {
      return "FechaDeclaracion";
   }

   public string GetFN_Porcion1() {
      return "Porcion1";
   }

   public string GetFN_TotalPorciones() {
      return "TotalPorciones";
   }

   public string GetFN_FechaPagoPlazoEnDias() {
      return "FechaPagoPlazoEnDias";
   }

   public string GetFN_CodigoClasificador() {
      return "CodigoClasificador";
   }

   public string GetFN_DescripcionDelCodigo() {
      return "DescripcionDelCodigo";
   }

   public string GetFN_FechaDesde() {
      return "FechaDesde";
   }

   public string GetFN_FechaHasta() {
      return "FechaHasta";
   }

   public string GetFN_MontoAPagar() {
      return "MontoAPagar";
   }

   public string GetFN_MontoEnEfectivo() {
      return "MontoEnEfectivo";
   }

   public string GetFN_MontoEnBonos() {
      return "MontoEnBonos";
   }

   public string GetFN_MontoEnCertificados() {
      return "MontoEnCertificados";
   }

   public string GetFN_CiudadLugar() {
      return "CiudadLugar";
   }

   public decimal MontoEnBonosDPN {
      get{
         return mMontoEnBonosDPN;
      }
      set {
         mMontoEnBonosDPN = value;
      }
   }

   public decimal MontoEnChequeGerencia {
      get{
         return mMontoEnChequeGerencia;
      }
      set {
         mMontoEnChequeGerencia = value;
      }
   }

   public string Tributo {
      get{
         return mTributo;
      }
      set {
         // Limits Tributo to 2 characters, matching its VarChar(2) column.
         mTributo = LibString.Mid(value, 0, 2);
      }
   }

   /// <summary>
   /// Returns true for every action, so no record is ever blocked from being chosen in the search
   /// list.
   /// </summary>
   public override bool CanBeChoosen(eAccionSR valAction, bool valShowMessage) {
   	bool R = true;
   	return R;
   } //CanBeChoosen

   /// <summary>
   /// Refuses an insert only when the company number is 0. No other field is checked here.
   /// </summary>
   public override bool CanBeInserted() {
      bool R = true;
      if (this.ConsecutivoCompania == 0) { //@Field= ConsecutivoCompania;@NoTranslate;//@Entidad= Cia;@NoTranslate;//@Qualifier=mensaje;@NoTranslate;//@NameTest=no;@NoTranslate;
            R = false;
      }; //@Field= ConsecutivoCompania;@NoTranslate;//@Entidad= Cia;@NoTranslate;//@Qualifier=mensaje;@NoTranslate;//@NameTest=no;@NoTranslate;
      return R;
   } //CanBeInserted

   /// <summary>
   /// Builds the search form's filter area, which has a single date control bound to the Fecha
   /// column, with its label placed at the same height.
   /// </summary>
   public override void GL_CreateControls(LibFrmSearch refForm) {
      LibSearch.AddControlLabel(refForm, "Fecha", true, 10, 10); //@Translate;
      LibSearch.AddControlDate(refForm, this.GetFN_Fecha(), 120, 10, 80);
   } //GL_CreateControls

   /// <summary>
   /// Loads a new navigator instance with the record at valCurrentRowPosition of the given search
   /// SQL, then hands it to a form. The Imprimir action opens frmForma02Imprimir, and every other
   /// action opens frmForma02Input. Both forms are children of the main MDI window, and each is
   /// shown only if its InitLookAndFeelAndSetValues returns true. If the record is not found, no
   /// form opens.
   /// </summary>
   public override void GL_DoActionOnSelectedRecord(LibFrmSearch refForm, eAccionSR valAction, string valSqlSearchForInput, int valCurrentRowPosition) {
      frmForma02Input FrmRecordInput = new frmForma02Input();
      frmForma02Imprimir FrmRecordInputImp;
      clsForma02Nav _this = new clsForma02Nav();
      if (_this.SearchBetweenRecordsForListEdit(valSqlSearchForInput, valCurrentRowPosition)) {
         if (valAction == eAccionSR.Imprimir)
         {
             FrmRecordInputImp = new frmForma02Imprimir();
             FrmRecordInputImp.MdiParent = LibDefGen.MainForm;
             if (FrmRecordInputImp.InitLookAndFeelAndSetValues(valAction, _this, refForm))
             {
                 FrmRecordInputImp.Show();
             }
         }
         else
         {
             FrmRecordInput.MdiParent = LibDefGen.MainForm;
             if (FrmRecordInput.InitLookAndFeelAndSetValues(valAction, _this, refForm))
             {
                 FrmRecordInput.Show();
             }
         }
      }
   } //GL_DoActionOnSelectedRecord

   public override string GL_FieldsForList() {
      // Builds the table-qualified select list, for example "IGDer_Forma02.FechaDesde,
      // IGDer_Forma02.FechaHasta, IGDer_Forma02.MontoAPagar, IGDer_Forma02.ConsecutivoCompania,
      // IGDer_Forma02.Consecutivo". It carries both key columns next to the three columns
      // formatted for display.
      string R = this.GetTableName() + "." + GetFN_FechaDesde() + ", " + this.GetTableName() + "." + GetFN_FechaHasta() + ", " + this.GetTableName() + "." + GetFN_MontoAPagar() + ", " + this.GetTableName() + "." + GetFN_ConsecutivoCompania() + ", " + this.GetTableName() + "." + GetFN_Consecutivo() + "";
      return R;
   } //GL_FieldsForList

   /// <summary>
   /// Formats only three grid columns, the two dates and the amount due. The key columns in the
   /// select list get no format entry here.
   /// </summary>
   public override void GL_GridFieldsFormat(ref LibCollFieldFormatForGrid refFieldFormat) {
      refFieldFormat.Add(this.GetFN_FechaDesde(), "Fecha Desde", 10); //@Translate;
      refFieldFormat.Add(this.GetFN_FechaHasta(), "Fecha Hasta", 10); //@Translate;
      refFieldFormat.AddDecimal(this.GetFN_MontoAPagar(), "Monto a Pagar", 20, 20); //@Translate;@Warning; Origen Campo Integer Def; CasosEspeciales
   } //GL_GridFieldsFormat

   /// <summary>
   /// Builds the grid query as SELECT plus GL_FieldsForList plus FROM the table. It then adds a
   /// filter on the current company to the caller's where text, so the grid never lists other
   /// companies' forms.
   /// </summary>
   public override string GL_SqlSearchForFillGrid(eAccionSR valAction, string valWhereSql, string valOrderBySql) {
      string S = "SELECT " + this.GL_FieldsForList() + " FROM " + this.GetTableName();
      valWhereSql = LibDb.Sql.SqlIntValueWithAnd(valWhereSql, this.GetFN_ConsecutivoCompania(), clsCompaniaActual.ConsecutivoCompania);
      S += LibDb.Sql.WhereSql(valWhereSql);
      // The order text is appended as given, with no keyword or space added, so the caller must
      // pass a complete clause. An empty string leaves the query unordered.
      if (LibString.Len(valOrderBySql) > 0) {
         S += valOrderBySql;
      } //if (LibString.Len(valOrderBySql) > 0) {
      return S;
   } //GL_SqlSearchForFillGrid

   /// <summary>
   /// Returns "ConsecutivoCompania, Consecutivo", the two columns that identify a record.
   /// SearchByConsecutivo filters on the same pair.
   /// </summary>
   public override string PrimaryKeyFields() {
      return this.GetFN_ConsecutivoCompania() + ", " + GetFN_Consecutivo();
   } //PrimaryKeyFields

   /// <summary>
   /// Checks the columns one at a time and stops at the first one for which
   /// FieldIsNullOrDifferentTo reports true, returning true. It returns false only if every column
   /// passes. TipoDePago is compared in its stored form through TipoDePagoAsDB, and the three
   /// literal-named columns are checked last. The audit columns are not checked at all.
   /// </summary>
   public override bool RecordWasModifiedByCurrentUser() { //@Security;
      bool R = false;
      if (FieldIsNullOrDifferentTo(GetFN_ConsecutivoCompania(), this.ConsecutivoCompania)) { //@PrimaryKey;
         R = true;
      } else if (FieldIsNullOrDifferentTo(GetFN_Consecutivo(), this.Consecutivo)) { //@PrimaryKey;
         R = true;
      } else if (FieldIsNullOrDifferentTo(GetFN_Fecha(), this.Fecha)) {
         R = true;
      } else if (FieldIsNullOrDifferentTo(GetFN_ModeloDeForma02(), this.ModeloDeForma02)) {
         R = true;
      } else if (FieldIsNullOrDifferentTo(GetFN_TipoDePago(), this.TipoDePagoAsDB)) {
         R = true;
      } else if (FieldIsNullOrDifferentTo(GetFN_NroForma(), this.NroForma)) {
         R = true;
      } else if (FieldIsNullOrDifferentTo(GetFN_NroSerialLiquidacion(), this.NroSerialLiquidacion)) {
         R = true;
      } else if (FieldIsNullOrDifferentTo(GetFN_FechaDeclaracion(), this.FechaDeclaracion)) {
         R = true;
      } else if (FieldIsNullOrDifferentTo(GetFN_Porcion1(), this.Porcion1)) {
         R = true;
      } else if (FieldIsNullOrDifferentTo(GetFN_TotalPorciones(), this.TotalPorciones)) {
         R = true;
      } else if (FieldIsNullOrDifferentTo(GetFN_FechaPagoPlazoEnDias(), this.FechaPagoPlazoEnDias)) {
         R = true;
      } else if (FieldIsNullOrDifferentTo(GetFN_CodigoClasificador(), this.CodigoClasificador)) {
         R = true;
      } else if (FieldIsNullOrDifferentTo(GetFN_DescripcionDelCodigo(), this.DescripcionDelCodigo)) {
         R = true;
      } else if (FieldIsNullOrDifferentTo(GetFN_FechaDesde(), this.FechaDesde)) {
         R = true;
      } else if (FieldIsNullOrDifferentTo(GetFN_FechaHasta(), this.FechaHasta)) {
         R = true;
      } else if (FieldIsNullOrDifferentTo(GetFN_MontoAPagar(), this.MontoAPagar)) {
         R = true;
      } else if (FieldIsNullOrDifferentTo(GetFN_MontoEnEfectivo(), this.MontoEnEfectivo)) {
         R = true;
      } else if (FieldIsNullOrDifferentTo(GetFN_MontoEnBonos(), this.MontoEnBonos)) {
         R = true;
      } else if (FieldIsNullOrDifferentTo(GetFN_MontoEnCertificados(), this.MontoEnCertificados)) {
         R = true;
      } else if (FieldIsNullOrDifferentTo(GetFN_CiudadLugar(), this.CiudadLugar)) {
         R = true;
      } else if (FieldIsNullOrDifferentTo("MontoEnBonosDPN", this.MontoEnBonosDPN)) {
         R = true;
      } else if (FieldIsNullOrDifferentTo("MontoEnChequeGerencia", this.MontoEnChequeGerencia)) {
         R = true;
      } else if (FieldIsNullOrDifferentTo("Tributo", this.Tributo)) {
         R = true;
      }
      return R;
   } //RecordWasModifiedByCurrentUser

   /// <summary>
   /// Copies field values into mDataRow, skipping any column that ColumnInTable does not report.
   /// The two key columns are written only for Insertar, so an update never changes a record's key.
   /// Every other column, including the audit name and date, is written for any action.
   /// </summary>
   public override void SetDataSetWithValues(LibCyretra.DefGen.eAccionSR valAction) {
      if ((valAction == LibCyretra.DefGen.eAccionSR.Insertar) && ColumnInTable(GetFN_ConsecutivoCompania())) {
         mDataRow[GetFN_ConsecutivoCompania()] = this.ConsecutivoCompania;
      }
      if ((valAction == LibCyretra.DefGen.eAccionSR.Insertar) && ColumnInTable(GetFN_Consecutivo())) {
         mDataRow[GetFN_Consecutivo()] = this.Consecutivo;
      }
      if (ColumnInTable(GetFN_Fecha())) {
         mDataRow[GetFN_Fecha()] = this.Fecha;
      }
      if (ColumnInTable(this.GetFN_ModeloDeForma02())) {
         mDataRow[GetFN_ModeloDeForma02()] = this.ModeloDeForma02;
      }
      if (ColumnInTable(this.GetFN_TipoDePago())) {
         // Writes the stored form of the enum, matching the Char(1) column, not the enum's integer
         // value.
         mDataRow[GetFN_TipoDePago()] = this.TipoDePagoAsDB;
      }
      if (ColumnInTable(this.GetFN_NroForma())) {
         mDataRow[GetFN_NroForma()] = this.NroForma;
      }
      if (ColumnInTable(this.GetFN_NroSerialLiquidacion())) {
         mDataRow[GetFN_NroSerialLiquidacion()] = this.NroSerialLiquidacion;

}
      if (ColumnInTable(this.GetFN_FechaDeclaracion())) {
         mDataRow[GetFN_FechaDeclaracion()] = this.FechaDeclaracion;
      }
      if (ColumnInTable(this.GetFN_Porcion1())) {
         mDataRow[GetFN_Porcion1()] = this.Porcion1;
      }
      if (ColumnInTable(this.GetFN_TotalPorciones())) {
         mDataRow[GetFN_TotalPorciones()] = this.TotalPorciones;
      }
      if (ColumnInTable(this.GetFN_FechaPagoPlazoEnDias())) {
         mDataRow[GetFN_FechaPagoPlazoEnDias()] = this.FechaPagoPlazoEnDias;
      }
      if (ColumnInTable(this.GetFN_CodigoClasificador())) {
         mDataRow[GetFN_CodigoClasificador()] = this.CodigoClasificador;
      }
      if (ColumnInTable(this.GetFN_DescripcionDelCodigo())) {
         mDataRow[GetFN_DescripcionDelCodigo()] = this.DescripcionDelCodigo;
      }
      if (ColumnInTable(this.GetFN_FechaDesde())) {
         mDataRow[GetFN_FechaDesde()] = this.FechaDesde;
      }
      if (ColumnInTable(this.GetFN_FechaHasta())) {
         mDataRow[GetFN_FechaHasta()] = this.FechaHasta;
      }
      if (ColumnInTable(this.GetFN_MontoAPagar())) {
         mDataRow[GetFN_MontoAPagar()] = this.MontoAPagar;
      }
      if (ColumnInTable(this.GetFN_MontoEnEfectivo())) {
         mDataRow[GetFN_MontoEnEfectivo()] = this.MontoEnEfectivo;
      }
      if (ColumnInTable(this.GetFN_MontoEnBonos())) {
         mDataRow[GetFN_MontoEnBonos()] = this.MontoEnBonos;
      }
      if (ColumnInTable(this.GetFN_MontoEnCertificados())) {
         mDataRow[GetFN_MontoEnCertificados()] = this.MontoEnCertificados;
      }
      if (ColumnInTable(this.GetFN_CiudadLugar())) {
         mDataRow[GetFN_CiudadLugar()] = this.CiudadLugar;
      }
      if (ColumnInTable("MontoEnBonosDPN")) {
         mDataRow["MontoEnBonosDPN"] = this.MontoEnBonosDPN;
      }
      if (ColumnInTable("MontoEnChequeGerencia")) {
         mDataRow["MontoEnChequeGerencia"] = this.MontoEnChequeGerencia;
      }
      if (ColumnInTable("Tributo")) {
         mDataRow["Tributo"] = this.Tributo;
      }
      
      if (ColumnInTable(GetFN_NombreOperador())) {
         mDataRow[GetFN_NombreOperador()] = NombreOperador;
      }
      if (ColumnInTable(GetFN_FechaUltimaModificacion())) {
         mDataRow[GetFN_FechaUltimaModificacion()] = FechaUltimaModificacion;
      }
   } //SetDataSetWithValues

   public override void SetValuesWithDataSet() {
      // With no row loaded there is nothing to read, and all fields keep their current values.
      if (mDataRow == null) {
         return;
      }
      // Each column is read only if it exists and is not null. A null or missing column leaves the
      // field as it was, for example the default from ClrRecord when this runs after it.
      if (ColumnInTable(GetFN_ConsecutivoCompania())) {
         if (!LibConvert.IsNull(mDataRow[GetFN_ConsecutivoCompania()])) {
            this.ConsecutivoCompania = LibConvert.ToInt(mDataRow[GetFN_ConsecutivoCompania()].ToString());
         }
      }
      if (ColumnInTable(GetFN_Consecutivo())) {
         if (!LibConvert.IsNull(mDataRow[GetFN_Consecutivo()])) {
            this.Consecutivo = LibConvert.ToInt(mDataRow[GetFN_Consecutivo()].ToString()); //@NoTranslate;
         }
      }
      if (ColumnInTable(GetFN_Fecha())) {
         if (!LibConvert.IsNull(mDataRow[GetFN_Fecha()])) {
            // Dates are parsed from the cell's string form with Convert.ToDateTime, so the result
            // depends on the current culture's date format. The value then passes through the
            // Fecha setter and its conversion.
            this.Fecha = Convert.ToDateTime(mDataRow[GetFN_Fecha()].ToString());
         }
      }
      if (ColumnInTable(this.GetFN_ModeloDeForma02())) {
         if (!LibConvert.IsNull(mDataRow[this.GetFN_ModeloDeForma02()])) {
            // String values go back through the property setters, so a stored value longer than
            // the width is cut again on load.
            this.ModeloDeForma02 = mDataRow[this.GetFN_ModeloDeForma02()].ToString();
         }
      }

      if (ColumnInTable(GetFN_TipoDePago())) {
         if (!LibConvert.IsNull(mDataRow[GetFN_TipoDePago()])) {
            // Turns the stored one-character code back into the enum through clsETipoDePago.ToInt,
            // passing true as its second argument.
            TipoDePago = (eTipoDePago)(new clsETipoDePago()).ToInt(mDataRow[this.GetFN_TipoDePago()].ToString(), true); //@NoTranslate;
         }
      }

      if (ColumnInTable(this.GetFN_NroForma())) {
         if (!LibConvert.IsNull(mDataRow[this.GetFN_NroForma()])) {
            this.NroForma = mDataRow[this.GetFN_NroForma()].ToString();
         }
      }
      if (ColumnInTable(this.GetFN_NroSerialLiquidacion())) {
         if (!LibConvert.IsNull(mDataRow[this.GetFN_NroSerialLiquidacion()])) {
            this.NroSerialLiquidacion = mDataRow[this.GetFN_NroSerialLiquidacion()].ToString();
         }
      }
      if (ColumnInTable(GetFN_FechaDeclaracion())) {
         if (!LibConvert.IsNull(mDataRow[GetFN_FechaDeclaracion()])) {
            this.FechaDeclaracion = Convert.ToDateTime(mDataRow[GetFN_FechaDeclaracion()].ToString());
         }
      }
      if (ColumnInTable(GetFN_Porcion1())) {
         if (!LibConvert.IsNull(mDataRow[GetFN_Porcion1()])) {
            this.Porcion1 = LibConvert.ToInt(mDataRow[GetFN_Porcion1()].ToString()); //@NoTranslate;
         }
      }
      if (ColumnInTable(GetFN_TotalPorciones())) {
         if (!LibConvert.IsNull(mDataRow[GetFN_TotalPorciones()])) {
            this.TotalPorciones = LibConvert.ToInt(mDataRow[GetFN_TotalPorciones()].ToString()); //@NoTranslate;
         }
      }
      if (ColumnInTable(this.GetFN_FechaPagoPlazoEnDias())) {
         if (!LibConvert.IsNull(mDataRow[this.GetFN_FechaPagoPlazoEnDias()])) {
            this.FechaPagoPlazoEnDias = mDataRow[this.GetFN_FechaPagoPlazoEnDias()].ToString();
         }
      }
      if (ColumnInTable(this.GetFN_CodigoClasificador())) {
         if (!LibConvert.IsNull(mDataRow[this.GetFN_CodigoClasificador()])) {
            this.CodigoClasificador = mDataRow[this.GetFN_CodigoClasificador()].ToString();
         }
      }
      if (ColumnInTable(this.GetFN_DescripcionDelCodigo())) {
         if (!LibConvert.IsNull(mDataRow[this.GetFN_DescripcionDelCodigo()])) {
            this.DescripcionDelCodigo = mDataRow[this.GetFN_DescripcionDelCodigo()].ToString();
         }
      }
      if (ColumnInTable(GetFN_FechaDesde())) {
         if (!LibConvert.IsNull(mDataRow[GetFN_FechaDesde()])) {
            this.FechaDesde = Convert.ToDateTime(mDataRow[GetFN_FechaDesde()].ToString());
         }
      }
      if (ColumnInTable(GetFN_FechaHasta())) {
         if (!LibConvert.IsNull(mDataRow[GetFN_FechaHasta()])) {
            this.FechaHasta = Convert.ToDateTime(mDataRow[GetFN_FechaHasta()].ToString());
         }
      }
      if (ColumnInTable(GetFN_MontoAPagar())) {
         if (!LibConvert.IsNull(mDataRow[GetFN_MontoAPagar()])) {
            // Decimal amounts are converted straight from the cell object with LibConvert.ToDec,
            // with no detour through a string.
            this.MontoAPagar = LibConvert.ToDec(mDataRow[GetFN_MontoAPagar()]);
         }
      }
      if (ColumnInTable(GetFN_MontoEnEfectivo())) {
         if (!LibConvert.IsNull(mDataRow[GetFN_MontoEnEfectivo()])) {
            this.MontoEnEfectivo = LibConvert.ToDec(mDataRow[GetFN_MontoEnEfectivo()]);
         }
      }
      if (ColumnInTable(GetFN_MontoEnBonos())) {
         if (!LibConvert.IsNull(mDataRow[GetFN_MontoEnBonos()])) {
            this.MontoEnBonos = LibConvert.ToDec(mDataRow[GetFN_MontoEnBonos()]);
         }
      }
      if (ColumnInTable(GetFN_MontoEnCertificados())) {
         if (!LibConvert.IsNull(mDataRow[GetFN_MontoEnCertificados()])) {
            this.MontoEnCertificados = LibConvert.ToDec(mDataRow[GetFN_MontoEnCertificados()]);
         }
      }
      if (ColumnInTable(this.GetFN_CiudadLugar())) {
         if (!LibConvert.IsNull(mDataRow[this.GetFN_CiudadLugar()])) {
            this.CiudadLugar = mDataRow[this.GetFN_CiudadLugar()].ToString();
         }
      }
      if (ColumnInTable("MontoEnBonosDPN")) {
         if (!LibConvert.IsNull(mDataRow["MontoEnBonosDPN"])) {
            this.MontoEnBonosDPN = LibConvert.ToDec(mDataRow["MontoEnBonosDPN"]);
         }
      }
      if (ColumnInTable("MontoEnChequeGerencia")) {
         if (!LibConvert.IsNull(mDataRow["MontoEnChequeGerencia"])) {
            this.MontoEnChequeGerencia = LibConvert.ToDec(mDataRow["MontoEnChequeGerencia"]);
         }
      }
      if (ColumnInTable("Tributo")) {
         if (!LibConvert.IsNull(mDataRow["Tributo"])) {
            this.Tributo = mDataRow["Tributo"].ToString();
         }
      }
      
      if (ColumnInTable(GetFN_NombreOperador())) {
         if (!LibConvert.IsNull(mDataRow[GetFN_NombreOperador()])) {
            NombreOperador = mDataRow[GetFN_NombreOperador()].ToString();
         }
      }
      if (ColumnInTable(GetFN_FechaUltimaModificacion())) {
         if (!LibConvert.IsNull(mDataRow[GetFN_FechaUltimaModificacion()])) {
            FechaUltimaModificacion = Convert.ToDateTime(mDataRow[GetFN_FechaUltimaModificacion()].ToString());
         }
      }
   } //SetValuesWithDataSet

   /// <summary>
   /// Builds the CREATE TABLE text. The string widths match the truncation lengths in the setters:
   /// 60, 8, 29, 15, 11, 45, 30 and 2. The key columns, Fecha and TipoDePago are declared NOT NULL,
   /// and the list ends with the audit columns and a timestamp column that closes the parenthesis.
   /// </summary>
   public override string SQLCreateTable() {
      string R;
      string S = "";
      S = LibDb.Sql.CreateTable(this.GetTableName()) + " ( ";
      S += this.GetFN_ConsecutivoCompania() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, ";//@NoTranslate;
      S += this.GetFN_Consecutivo() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, ";//@NoTranslate;
      S += this.GetFN_Fecha() + LibDb.Sql.DateTypeForDb() + " CONSTRAINT nn" + GetTableName() + "Fecha NOT NULL, ";//@NoTranslate;
      S += this.GetFN_ModeloDeForma02() + LibDb.Sql.VarCharTypeForDb(60) + ", ";
      // TipoDePago is a single character, which is why every read and write of it goes through
      // TipoDePagoAsDB and clsETipoDePago rather than the enum's integer value.
      S += this.GetFN_TipoDePago() + LibDb.Sql.CharTypeForDb(1) + " CONSTRAINT nn" + GetTableName() +"TipoDePago NOT NULL, ";//@NoTranslate;
      S += this.GetFN_NroForma() + LibDb.Sql.VarCharTypeForDb(8) + ", ";
      S += this.GetFN_NroSerialLiquidacion() + LibDb.Sql.VarCharTypeForDb(29) + ", ";
      S += this.GetFN_FechaDeclaracion() + LibDb.Sql.DateTypeForDb() + ", ";
      S += this.GetFN_Porcion1() + LibDb.Sql.NumericTypeForDb(0, 0) + ", ";
      S += this.GetFN_TotalPorciones() + LibDb.Sql.NumericTypeForDb(0, 0) + ", ";
      S += this.GetFN_FechaPagoPlazoEnDias() + LibDb.Sql.VarCharTypeForDb(15) + ", ";
      S += this.GetFN_CodigoClasificador() + LibDb.Sql.VarCharTypeForDb(11) + ", ";
      S += this.GetFN_DescripcionDelCodigo() + LibDb.Sql.VarCharTypeForDb(45) + ", ";
      S += this.GetFN_FechaDesde() + LibDb.Sql.DateTypeForDb() + ", ";
      S += this.GetFN_FechaHasta() + LibDb.Sql.DateTypeForDb() + ", ";
      S += this.GetFN_MontoAPagar() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";//@Warning; Origen Campo Integer Def; CasosEspeciales
      S += this.GetFN_MontoEnEfectivo() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";//@Warning; Origen Campo Integer Def; CasosEspeciales
      S += this.GetFN_MontoEnBonos() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";//@Warning; Origen Campo Integer Def; CasosEspeciales
      S += this.GetFN_MontoEnCertificados() + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";//@Warning; Origen Campo Integer Def; CasosEspeciales
      S += this.GetFN_CiudadLugar() + LibDb.Sql.VarCharTypeForDb(30) + ", ";
      S += "MontoEnBonosDPN" + LibDb.Sql.DecimalTypeForDb(25, 5) + ", ";//@Warning; Origen Campo Integer Def; CasosEspeciales
      S += "MontoEnChequeGerencia" + LibDb.Sql.DecimalTypeForDb(25, 5) + ", ";//@Warning; Origen Campo Integer Def; CasosEspeciales
      S += "Tributo" + LibDb.Sql.VarCharTypeForDb(2) + ", ";
      S += GetFN_NombreOperador() + LibDb.Sql.VarCharTypeForDb(10) + ", ";
      S += GetFN_FechaUltimaModificacion() + LibDb.Sql.DateTypeForDb() + ", ";
      S += GetFN_TimeStamp() + LibDb.Sql.TimeStampTypeForDb() + ")";
      R = S;
      return R;
   } //SQLCreateTable

   /// <summary>
   /// Looks up a consecutive number within the current company only, by adding both key columns to
   /// the where text. valSetValues is passed on to the base search, which decides whether the found
   /// row's values are loaded into this object.
   /// </summary>
   public bool SearchByConsecutivo(int valConsecutivo, bool valSetValues) {
      string WhereClause = LibDb.Sql.SqlIntValueWithAnd("", GetFN_Consecutivo(), valConsecutivo);
      WhereClause = LibDb.Sql.SqlIntValueWithAnd(WhereClause, GetFN_ConsecutivoCompania(), clsCompaniaActual.ConsecutivoCompania);
      return base.SearchBySqlWhereClause(WhereClause, valSetValues);
   } //SearchByConsecutivo

   public void RealizaLosCalculos() {
   }

   /// <summary>
   /// The only check run is IsValidFecha on Fecha. Its message, empty when the date is valid, is
   /// returned through outErrorMessage.
   /// </summary>
   public override bool ValidateAll(eAccionSR valAction, out string outErrorMessage) {
      string Errores = "";
      bool R = this.IsValidFecha(valAction, this.Fecha, ref Errores);
      outErrorMessage = Errores;
      return R;
   } //ValidateAll

   public bool IsValidFecha(eAccionSR valAction, System.DateTime valFecha, ref string refErrorMessage) {
      bool R = true;
      // Cancelling or deleting never fails on the date, whatever its value.
      if (valAction == eAccionSR.Cancelar || valAction == eAccionSR.Eliminar) { //@NoTranslate;
         return true;
      } else if (LibDefGen.DateIsGreaterThanDateLimitForEnterData(valFecha, false, valAction)) {
         refErrorMessage = this.BuildValidationMessage(refErrorMessage, LibDefGen.MessageDateRestrictionDemoProgram());
         R = false;
      }
      return R;
   } //IsValidFecha

   /// <summary>
   /// Builds a clsForma02Id report from this record's current values and prints it. Any exception
   /// is shown to the user through LibError.Show and not passed to the caller, so the caller cannot
   /// tell whether printing succeeded.
   /// </summary>
   public void ImprimePlanilla(string valModeloPlanilla, bool valImprimirDistribucion) {
      try {
         clsForma02Id report = new clsForma02Id(this, valModeloPlanilla, "Forma 02", valImprimirDistribucion); //@Translate;
         report.PrintReport();
      } catch (Exception exc) {
         LibError.Show(exc);
      }
   } //ImprimePlanilla

   /// <summary>
   /// The order matters. ClrRecord first sets defaults for the columns the row lacks, then the
   /// row's values are copied in, and the company is then forced to the current one, overriding any
   /// company in the row, before InsertRecord runs.
   /// </summary>
   public override bool InsertFromExternalDataRow(DataRow valRow, out string outErrorMsg) {
      this.ClrRecord();
      this.SetValuesWithDataRow(valRow);
      this.ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
      return this.InsertRecord(out outErrorMsg);
   } //InsertFromExternalDataRow

   /// <summary>
   /// Keeps generating a number until Consecutivo is nonzero and no row of the current company
   /// already uses it. For example, a new record with 0 gets the next number, say 7. If company
   /// search finds 7 already taken, another number is generated, and the loop ends on the first
   /// free one.
   /// </summary>
   public override bool ExecuteProcessBeforeInsert() {
      // The lookup passes false for valSetValues, so checking a candidate number does not copy
      // another record's values into this one.
      while ( (this.Consecutivo == 0) || (this.SearchByConsecutivo(this.mConsecutivo, false)) ){ //@PrimaryKey;
         this.Consecutivo = LibBaseNavigator.GenerateNextIntConsecutive(this.GetFN_Consecutivo(), this.GetTableName(), "");
      } //while ( ((this.Consecutivo == 0) || (this.SearchByConsecutivo(this.mConsecutivo,false)) ) ){ //@PrimaryKey;
      return true;
   } //ExecuteProcessBeforeInsert

   /// <summary>
   /// Adds up the payment-method amounts and compares the sum with MontoAPagar. For the Graficheck
   /// model the sum also includes MontoEnBonosDPN and MontoEnChequeGerencia, and for every other
   /// model it is only bonds, certificates and cash. For example, 100 + 50 + 850 against an amount
   /// due of 1000 returns true with no prompt. A sum of 990 shows a yes/no warning instead, and the
   /// user's answer becomes the result.
   /// </summary>
   private Boolean ContinuarSiLosMontosNoCuadran()
   {
       Boolean R;
       decimal MontoTotalDePago = 0;
       R = true;

       if ( ModeloDeForma02 != "FORM02_F2008_Graficheck")
       {
           MontoTotalDePago = MontoEnBonos + MontoEnCertificados + MontoEnEfectivo;
       }
       else
       {
           MontoTotalDePago = MontoEnBonos + MontoEnCertificados + MontoEnEfectivo + MontoEnBonosDPN + MontoEnChequeGerencia;
       }

       // This is an exact decimal comparison, so even a difference of 0.0001 triggers the warning.
       if (MontoTotalDePago != MontoAPagar)
       {
           R = LibMsg.YesNoMsg("La sumatoria de las casillas de monto no coincide con el total a pagar. Desea continuar", "ADVERTENCIA");
       }
       return R;
   }

   /// <summary>
   /// Loads the record with this consecutive number in the current company into this object,
   /// passing true for valSetValues, so a report can be built from its fields. It returns false
   /// when the company has no such record.
   /// </summary>
   public Boolean BuscaLaPlanillaParaImprimir(int valConsecutivo)
   {
       if (this.SearchByConsecutivo(valConsecutivo, true))
       {
           return true;
       }
       else
       {
           return false;
       }
   }

   /// <summary>
   /// The list is sorted by FechaDesde, the first column in GL_FieldsForList.
   /// </summary>
   public override string SortOrderFields() {
      return this.GetFN_FechaDesde(); //@NoTranslate;
   } //SortOrderFields

   /// <summary>
   /// Decides whether saving may go on. At present the only test is the amount check, which may ask
   /// the user, so calling this can open a dialog.
   /// </summary>
   public Boolean PuedoGrabar()
   {
       Boolean R;

       R = ContinuarSiLosMontosNoCuadran();
       
       return R;
   }

   /// <summary>
   /// A fixed prefix shared by all instances, returned through a static property.
   /// </summary>
   public static string IDPrefix {
      get {
         return "FORM02";
      }
   }
} //clsForma02Nav
} //Der
