/*
 * Holds one Forma 31 return in memory and moves it to and from its table. Key, date and text
 * fields sit in their own members, while every amount lives in mMontos at the index of its name in
 * CamposDeMonto, so storing, loading, change detection and table creation all walk that one list.
 * The 18 tangible and 11 intangible asset rows are kept in two fixed-size arrays and stored
 * through the two detail navigators, keyed by company and return number.
 * ExecuteProcessBeforeInsert picks a free return number before an insert, and the validations
 * check the period against the date the IAE was repealed. RealizaLosCalculos derives sections C
 * and F from the asset rows and the amounts entered, prorating the chosen box by the months the
 * IAE was in force, and CalculaPorcentajeDeVariacion and CalculaLaDevalorizacionMonetaria fill the
 * price-index change and the "Otros" row it feeds.
 */
using System;
using System.Data;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;

namespace Der {
   /// <summary>
   /// Navigator of Forma 31, the business-assets tax (IAE) return. The header holds sections C and
   /// F and the payment data; the 18 tangible (section D) and 11 intangible (section E) asset rows
   /// live in ArrayAEActivoTangible and ArrayAEActivoIntangible and are stored through
   /// clsAEActivoTangibleNav and clsAEActivoIntangibleNav. The search list, the form dispatch, the
   /// connections with other returns and printing are in clsActivoEmpresarialNav.BusquedaYConexiones.cs.
   /// </summary>
   public partial class clsActivoEmpresarialNav : LibBaseNavigator {
      /// <summary>
      /// Together with mConsecutivoPlanilla this forms the primary key, so return numbers only have
      /// to be unique within one company.
      /// </summary>
      private int mConsecutivoCompania;
      private int mConsecutivoPlanilla;
      private DateTime mFechaDesde;
      private DateTime mFechaHasta;
      private bool mEsDeclSustitutiva;
      private int mHDeclSustitutiva;
      private string mNumeroDeclaracionSustitutiva;
      private DateTime mFechaDeclSustitutiva;
      private string mNumeroResolucion;
      private DateTime mFechaResolucion;
      /// <summary>
      /// The period end printed on the form, which IsValidFechaHastaEnPlanilla keeps between
      /// FechaDesde and FechaHasta.
      /// </summary>
      private DateTime mFechaHastaEnPlanilla;
      /// <summary>
      /// Says which box RealizaLosCalculos prorates; it is stored as a one-character column through
      /// CasillaDeProrrateoIAEAsDB.
      /// </summary>
      private eCasillaDeProrrateoIAE mCasillaDeProrrateoIAE;
      private string mNombreContador;
      private DateTime mFechaDePago;
      private string mNumeroLiquidacion;
      private int mPorciones;
      private string mCiudadDePago;
      /// <summary>
      /// Backing store of every amount property, one slot per entry of CamposDeMonto in the same
      /// order, so mMontos[21] is ImpuestoPorPagar because "ImpuestoPorPagar" is the 22nd name; a
      /// new amount needs both a name appended to the list and a property on the next index.
      /// </summary>
      private decimal[] mMontos;
      /// <summary>
      /// Detail navigators used only to create, drop, load and store the asset rows; the arrays
      /// below hold the values the user works with.
      /// </summary>
      private clsAEActivoTangibleNav insAEActivoTangible;
      private clsAEActivoIntangibleNav insAEActivoIntangible;
      /// <summary>
      /// Fixed-size arrays of NumeroDeFilasAEActivoTangible and NumeroDeFilasAEActivoIntangible
      /// entries; the calculations and the connection with last year's return index them by
      /// position.
      /// </summary>
      private recAEActivoTangible[] mArrayAEActivoTangible;
      private recAEActivoIntangible[] mArrayAEActivoIntangible;

      /// <summary>
      /// The amount columns, in the order of mMontos. Every one is a DECIMAL(25,4) column with a
      /// property of the same name.
      /// </summary>
      private static readonly string[] CamposDeMonto = new string[] {
         "PorcVariacion", "CapitalInicioEjercicio", "CapitalFinalEjercicio", "TotalRentasExentasParaProduc",
         "TangibleAlInicio", "TangibleAlCierre", "TotalTangibles", "IntangibleAlInicio", "IntangibleAlCierre", "TotalIntangibles",
         "TotalDeLosValores", "PromedioAnualNeto", "TotalDesgravamen", "BaseImponibleNeta", "IAECausadoDelEjercicio",
         "ISLRCausadoEnElEjercicio", "ImpuestoDelEjercicio7_8", "IAEAnticipadoEnDozavos", "IAEPagadoEnSustituida",
         "TotalAnticiposAplicables", "IAEPagadoEnExceso", "ImpuestoPorPagar", "IngresosPorBienesServicios",
         "TotalDeIngresosBienesServicios", "ProporcionBienesServicios", "MontoEnEfectivo", "MontoEnChequeDeGerencia",
         "MontoEnBonos", "MontoEnCertificados" };

      public clsActivoEmpresarialNav() : base() {
         // The amount array is sized from CamposDeMonto so every property index from 0 to 28
         // exists before ClrRecord assigns anything.
         mMontos = new decimal[CamposDeMonto.Length];
         insAEActivoTangible = new clsAEActivoTangibleNav();
         insAEActivoIntangible = new clsAEActivoIntangibleNav();
         recAEActivoTangible.InitializeArray(ref mArrayAEActivoTangible, NumeroDeFilasAEActivoTangible);
         recAEActivoIntangible.InitializeArray(ref mArrayAEActivoIntangible, NumeroDeFilasAEActivoIntangible);
         // ClrRecord rebuilds mMontos and both arrays again and fills the header with the defaults
         // of a new return.
         ClrRecord();
      }

      public override string MessageName() {
         // Used as the title of every message box and passed to the report as the form's name.
         return "Forma 31";
      }

      public override string ClassName() {
         return "clsActivoEmpresarialNav";
      }

      public override string GetTableName() {
         // Every query in the class, including the search list and the previous-year lookup, is
         // built on this table name.
         return "IGDer_ActivoEmpresarial";
      }

      /// <summary>
      /// A new return belongs to the current company, prorates as the general parameters say and is
      /// paid in one portion; its asset rows are cleared too.
      /// </summary>
      public override void ClrRecord() {
         // A cleared record already belongs to the current company, which is what CanBeInserted
         // checks.
         ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
         ConsecutivoPlanilla = 0;
         FechaDesde = LibDate.Today();
         FechaHasta = LibDate.Today();
         EsDeclSustitutiva = false;
         HDeclSustitutiva = 0;
         NumeroDeclaracionSustitutiva = "";
         FechaDeclSustitutiva = LibDate.Today();
         NumeroResolucion = "";
         FechaResolucion = LibDate.Today();
         FechaHastaEnPlanilla = LibDate.Today();
         CasillaDeProrrateoIAE = clsParametrosGeneralesActual.CasillaDeProrrateoIAE;
         NombreContador = "";
         // Unlike the other dates, which default to today, the payment date starts empty until the
         // return is paid.
         FechaDePago = LibDate.EmptyDate();
         NumeroLiquidacion = "";
         Porciones = 1;
         CiudadDePago = "";
         // A fresh array sets every amount to 0, so a new return starts with all boxes of sections
         // C and F empty.
         mMontos = new decimal[CamposDeMonto.Length];
         recAEActivoTangible.InitializeArray(ref mArrayAEActivoTangible, NumeroDeFilasAEActivoTangible);
         recAEActivoIntangible.InitializeArray(ref mArrayAEActivoIntangible, NumeroDeFilasAEActivoIntangible);
         // The operator and the modification date are stamped here and written by
         // SetDataSetWithValues.
         NombreOperador = LibCurrentUser.UserName;
         FechaUltimaModificacion = LibDate.Today();
      }

      #region Propiedades
      public int ConsecutivoCompania { get { return mConsecutivoCompania; } set { mConsecutivoCompania = value; } }
      public int ConsecutivoPlanilla { get { return mConsecutivoPlanilla; } set { mConsecutivoPlanilla = value; } }
      /// <summary>
      /// Every date setter passes the value through LibConvert.DateToDbValue before keeping it,
      /// including the values loaded back from the table.
      /// </summary>
      public DateTime FechaDesde { get { return mFechaDesde; } set { mFechaDesde = LibConvert.DateToDbValue(value); } }
      public DateTime FechaHasta { get { return mFechaHasta; } set { mFechaHasta = LibConvert.DateToDbValue(value); } }
      public bool EsDeclSustitutiva { get { return mEsDeclSustitutiva; } set { mEsDeclSustitutiva = value; } }
      public int HDeclSustitutiva { get { return mHDeclSustitutiva; } set { mHDeclSustitutiva = value; } }
      // Text setters cut the value to the column size, as in SQLCreateTable.
      public string NumeroDeclaracionSustitutiva { get { return mNumeroDeclaracionSustitutiva; } set { mNumeroDeclaracionSustitutiva = LibString.Mid(value, 0, 20); } }
      public DateTime FechaDeclSustitutiva { get { return mFechaDeclSustitutiva; } set { mFechaDeclSustitutiva = LibConvert.DateToDbValue(value); } }
      public string NumeroResolucion { get { return mNumeroResolucion; } set { mNumeroResolucion = LibString.Mid(value, 0, 20); } }
      public DateTime FechaResolucion { get { return mFechaResolucion; } set { mFechaResolucion = LibConvert.DateToDbValue(value); } }
      public DateTime FechaHastaEnPlanilla { get { return mFechaHastaEnPlanilla; } set { mFechaHastaEnPlanilla = LibConvert.DateToDbValue(value); } }
      public eCasillaDeProrrateoIAE CasillaDeProrrateoIAE { get { return mCasillaDeProrrateoIAE; } set { mCasillaDeProrrateoIAE = value; } }
      /// <summary>
      /// Read-only text form of the enum used when writing the row; loading goes the other way
      /// through clsECasillaDeProrrateoIAE in SetValuesWithDataSet.
      /// </summary>
      public string CasillaDeProrrateoIAEAsDB { get { return LibConvert.EnumToDbValue((int)mCasillaDeProrrateoIAE); } }
      /// <summary>
      /// The 20-character cut matches the VARCHAR(20) column of NombreContador, and CiudadDePago
      /// below is cut to its 30 characters.
      /// </summary>
      public string NombreContador { get { return mNombreContador; } set { mNombreContador = LibString.Mid(value, 0, 20); } }
      public DateTime FechaDePago { get { return mFechaDePago; } set { mFechaDePago = LibConvert.DateToDbValue(value); } }
      public string NumeroLiquidacion { get { return mNumeroLiquidacion; } set { mNumeroLiquidacion = LibString.Mid(value, 0, 20); } }
      public int Porciones { get { return mPorciones; } set { mPorciones = value; } }
      public string CiudadDePago { get { return mCiudadDePago; } set { mCiudadDePago = LibString.Mid(value, 0, 30); } }

      /// <summary>
      /// Each amount property reads and writes the mMontos slot whose index is the position of its
      /// own name in CamposDeMonto; changing one index without the list mixes two columns on save
      /// and load.
      /// </summary>
      public decimal PorcVariacion { get { return mMontos[0]; } set { mMontos[0] = value; } }
      public decimal CapitalInicioEjercicio { get { return mMontos[1]; } set { mMontos[1] = value; } }
      public decimal CapitalFinalEjercicio { get { return mMontos[2]; } set { mMontos[2] = value; } }
      public decimal TotalRentasExentasParaProduc { get { return mMontos[3]; } set { mMontos[3] = value; } }
      public decimal TangibleAlInicio { get { return mMontos[4]; } set { mMontos[4] = value; } }
      public decimal TangibleAlCierre { get { return mMontos[5]; } set { mMontos[5] = value; } }
      public decimal TotalTangibles { get { return mMontos[6]; } set { mMontos[6] = value; } }
      public decimal IntangibleAlInicio { get { return mMontos[7]; } set { mMontos[7] = value; } }
      public decimal IntangibleAlCierre { get { return mMontos[8]; } set { mMontos[8] = value; } }
      public decimal TotalIntangibles { get { return mMontos[9]; } set { mMontos[9] = value; } }
      public decimal TotalDeLosValores { get { return mMontos[10]; } set { mMontos[10] = value; } }
      public decimal PromedioAnualNeto { get { return mMontos[11]; } set { mMontos[11] = value; } }
      public decimal TotalDesgravamen { get { return mMontos[12]; } set { mMontos[12] = value; } }
      public decimal BaseImponibleNeta { get { return mMontos[13]; } set { mMontos[13] = value; } }
      public decimal IAECausadoDelEjercicio { get { return mMontos[14]; } set { mMontos[14] = value; } }
      /// <summary>
      /// C8, filled by ConectaLaDefinitiva from the definitive income tax return and subtracted
      /// from C7 in RealizaLosCalculos.
      /// </summary>
      public decimal ISLRCausadoEnElEjercicio { get { return mMontos[15]; } set { mMontos[15] = value; } }
      public decimal ImpuestoDelEjercicio7_8 { get { return mMontos[16]; } set { mMontos[16] = value; } }
      public decimal IAEAnticipadoEnDozavos { get { return mMontos[17]; } set { mMontos[17] = value; } }
      public decimal IAEPagadoEnSustituida { get { return mMontos[18]; } set { mMontos[18] = value; } }
      public decimal TotalAnticiposAplicables { get { return mMontos[19]; } set { mMontos[19] = value; } }
      public decimal IAEPagadoEnExceso { get { return mMontos[20]; } set { mMontos[20] = value; } }
      public decimal ImpuestoPorPagar { get { return mMontos[21]; } set { mMontos[21] = value; } }
      public decimal IngresosPorBienesServicios { get { return mMontos[22]; } set { mMontos[22] = value; } }
      public decimal TotalDeIngresosBienesServicios { get { return mMontos[23]; } set { mMontos[23] = value; } }
      public decimal ProporcionBienesServicios { get { return mMontos[24]; } set { mMontos[24] = value; } }
      public decimal MontoEnEfectivo { get { return mMontos[25]; } set { mMontos[25] = value; } }
      public decimal MontoEnChequeDeGerencia { get { return mMontos[26]; } set { mMontos[26] = value; } }
      public decimal MontoEnBonos { get { return mMontos[27]; } set { mMontos[27] = value; } }
      public decimal MontoEnCertificados { get { return mMontos[28]; } set { mMontos[28] = value; } }

      /// <summary>
      /// These counts size both arrays; CalculaLaDevalorizacionMonetaria reads tangible rows 0 to 2
      /// and writes the last one, so the tangible count must stay at least 4.
      /// </summary>
      public int NumeroDeFilasAEActivoTangible { get { return 18; } }
      public int NumeroDeFilasAEActivoIntangible { get { return 11; } }
      public recAEActivoTangible[] ArrayAEActivoTangible { get { return mArrayAEActivoTangible; } }
      public recAEActivoIntangible[] ArrayAEActivoIntangible { get { return mArrayAEActivoIntangible; } }
      #endregion Propiedades

      #region Nombres de los campos
      /// <summary>
      /// The names returned here are the column names used by SQLCreateTable and the list query,
      /// and the amount ones also appear in CamposDeMonto.
      /// </summary>
      public string GetFN_ConsecutivoCompania() { return "ConsecutivoCompania"; }
      public string GetFN_ConsecutivoPlanilla() { return "ConsecutivoPlanilla"; }
      public string GetFN_FechaDesde() { return "FechaDesde"; }
      public string GetFN_FechaHasta() { return "FechaHasta"; }
      public string GetFN_EsDeclSustitutiva() { return "EsDeclSustitutiva"; }
      public string GetFN_HDeclSustitutiva() { return "HDeclSustitutiva"; }
      public string GetFN_NumeroDeclaracionSustitutiva() { return "NumeroDeclaracionSustitutiva"; }
      public string GetFN_FechaDeclSustitutiva() { return "FechaDeclSustitutiva"; }
      public string GetFN_NumeroResolucion() { return "NumeroResolucion"; }
      public string GetFN_FechaResolucion() { return "FechaResolucion"; }
      public string GetFN_FechaHastaEnPlanilla() { return "FechaHastaEnPlanilla"; }
      public string GetFN_CasillaDeProrrateoIAE() { return "CasillaDeProrrateoIAE"; }
      public string GetFN_NombreContador() { return "NombreContador"; }
      public string GetFN_FechaDePago() { return "FechaDePago"; }
      public string GetFN_NumeroLiquidacion() { return "NumeroLiquidacion"; }
      public string GetFN_Porciones() { return "Porciones"; }
      public string GetFN_CiudadDePago() { return "CiudadDePago"; }
      public string GetFN_CapitalInicioEjercicio() { return "CapitalInicioEjercicio"; }
      public string GetFN_CapitalFinalEjercicio() { return "CapitalFinalEjercicio"; }
      public string GetFN_TotalRentasExentasParaProduc() { return "TotalRentasExentasParaProduc"; }
      public string GetFN_TangibleAlInicio() { return "TangibleAlInicio"; }
      public string GetFN_TangibleAlCierre() { return "TangibleAlCierre"; }
      public string GetFN_TotalTangibles() { return "TotalTangibles"; }
      public string GetFN_IntangibleAlInicio() { return "IntangibleAlInicio"; }
      public string GetFN_IntangibleAlCierre() { return "IntangibleAlCierre"; }
      public string GetFN_TotalIntangibles() { return "TotalIntangibles"; }
      public string GetFN_TotalDeLosValores() { return "TotalDeLosValores"; }
      public string GetFN_PromedioAnualNeto() { return "PromedioAnualNeto"; }
      public string GetFN_TotalDesgravamen() { return "TotalDesgravamen"; }
      public string GetFN_BaseImponibleNeta() { return "BaseImponibleNeta"; }
      public string GetFN_IAECausadoDelEjercicio() { return "IAECausadoDelEjercicio"; }
      public string GetFN_ISLRCausadoEnElEjercicio() { return "ISLRCausadoEnElEjercicio"; }
      public string GetFN_ImpuestoDelEjercicio7_8() { return "ImpuestoDelEjercicio7_8"; }
      public string GetFN_IAEAnticipadoEnDozavos() { return "IAEAnticipadoEnDozavos"; }
      public string GetFN_IAEPagadoEnSustituida() { return "IAEPagadoEnSustituida"; }
      public string GetFN_TotalAnticiposAplicables() { return "TotalAnticiposAplicables"; }
      public string GetFN_IAEPagadoEnExceso() { return "IAEPagadoEnExceso"; }
      public string GetFN_ImpuestoPorPagar() { return "ImpuestoPorPagar"; }
      public string GetFN_IngresosPorBienesServicios() { return "IngresosPorBienesServicios"; }
      public string GetFN_TotalDeIngresosBienesServicios() { return "TotalDeIngresosBienesServicios"; }
      public string GetFN_ProporcionBienesServicios() { return "ProporcionBienesServicios"; }
      public string GetFN_MontoEnEfectivo() { return "MontoEnEfectivo"; }
      public string GetFN_MontoEnChequeDeGerencia() { return "MontoEnChequeDeGerencia"; }
      public string GetFN_MontoEnBonos() { return "MontoEnBonos"; }
      public string GetFN_MontoEnCertificados() { return "MontoEnCertificados"; }
      #endregion Nombres de los campos

      public override bool CanBeChoosen(eAccionSR valAction, bool valShowMessage) {
         // Any stored return can be opened, for every action.
         return true;
      }

      public override bool CanBeInserted() {
         // A return with company 0 cannot be inserted; ClrRecord and InsertFromExternalDataRow
         // both set the current company.
         return ConsecutivoCompania != 0;
      }

      public override string PrimaryKeyFields() {
         // The key pair is the same one SearchByConsecutivoPlanilla filters on.
         return GetFN_ConsecutivoCompania() + ", " + GetFN_ConsecutivoPlanilla();
      }

      public override string SortOrderFields() {
         // Returns are listed by the end of their period.
         return GetFN_FechaHasta();
      }

      /// <summary>The columns other than the amounts and the keys, with their values as stored.</summary>
      private object[][] CamposNoMonetarios() {
         // The runtime type of each value decides how RecordWasModifiedByCurrentUser compares it:
         // DateTime and int are compared as such and anything else is cast to string, so the bool
         // and the enum enter here already as their stored text and a value of another type would
         // throw on that cast.
         return new object[][] {
            new object[] { GetFN_FechaDesde(), FechaDesde }, new object[] { GetFN_FechaHasta(), FechaHasta },
            new object[] { GetFN_EsDeclSustitutiva(), LibConvert.BoolToSN(EsDeclSustitutiva) }, new object[] { GetFN_HDeclSustitutiva(), HDeclSustitutiva },
            new object[] { GetFN_NumeroDeclaracionSustitutiva(), NumeroDeclaracionSustitutiva }, new object[] { GetFN_FechaDeclSustitutiva(), FechaDeclSustitutiva },
            new object[] { GetFN_NumeroResolucion(), NumeroResolucion }, new object[] { GetFN_FechaResolucion(), FechaResolucion },
            new object[] { GetFN_FechaHastaEnPlanilla(), FechaHastaEnPlanilla }, new object[] { GetFN_CasillaDeProrrateoIAE(), CasillaDeProrrateoIAEAsDB },
            new object[] { GetFN_NombreContador(), NombreContador }, new object[] { GetFN_FechaDePago(), FechaDePago },
            new object[] { GetFN_NumeroLiquidacion(), NumeroLiquidacion }, new object[] { GetFN_Porciones(), Porciones },
            new object[] { GetFN_CiudadDePago(), CiudadDePago } };
      }

      /// <summary>True as soon as a stored column is null or differs from the value in memory.</summary>
      public override bool RecordWasModifiedByCurrentUser() {
         // The keys are compared first; once R is true the short-circuiting || skips every later
         // comparison.
         bool R = FieldIsNullOrDifferentTo(GetFN_ConsecutivoCompania(), ConsecutivoCompania) || FieldIsNullOrDifferentTo(GetFN_ConsecutivoPlanilla(), ConsecutivoPlanilla);
         foreach (object[] vCampo in CamposNoMonetarios()) {
            // Dates and integers use their own overloads so a stored value is not compared as
            // text.
            R = R || (vCampo[1] is DateTime ? FieldIsNullOrDifferentTo((string)vCampo[0], (DateTime)vCampo[1])
               : vCampo[1] is int ? FieldIsNullOrDifferentTo((string)vCampo[0], (int)vCampo[1]) : FieldIsNullOrDifferentTo((string)vCampo[0], (string)vCampo[1]));
         }
         // The loop stops at the first amount found null or different, since !R is part of its
         // condition.
         for (int i = 0; !R && i < CamposDeMonto.Length; i++) {
            R = FieldIsNullOrDifferentTo(CamposDeMonto[i], mMontos[i]);
         }
         return R;
      }

      /// <summary>The key columns are written only on insert, so an update never moves the return.</summary>
      public override void SetDataSetWithValues(eAccionSR valAction) {
         // Both keys are written only when inserting, and only when the table has the column.
         if (valAction == eAccionSR.Insertar && ColumnInTable(GetFN_ConsecutivoCompania())) {
            mDataRow[GetFN_ConsecutivoCompania()] = ConsecutivoCompania;
         }
         if (valAction == eAccionSR.Insertar && ColumnInTable(GetFN_ConsecutivoPlanilla())) {
            mDataRow[GetFN_ConsecutivoPlanilla()] = ConsecutivoPlanilla;
         }
         // Columns absent from the table are skipped, both here and for the amounts below.
         foreach (object[] vCampo in CamposNoMonetarios()) {
            if (ColumnInTable((string)vCampo[0])) {
               mDataRow[(string)vCampo[0]] = vCampo[1];
            }
         }
         for (int i = 0; i < CamposDeMonto.Length; i++) {
            if (ColumnInTable(CamposDeMonto[i])) {
               // Each amount is written under the column named at the same index of CamposDeMonto.
               mDataRow[CamposDeMonto[i]] = mMontos[i];
            }
         }
         if (ColumnInTable(GetFN_NombreOperador())) {
            mDataRow[GetFN_NombreOperador()] = NombreOperador;
         }
         if (ColumnInTable(GetFN_FechaUltimaModificacion())) {
            mDataRow[GetFN_FechaUltimaModificacion()] = FechaUltimaModificacion;
         }
      }

      /// <summary>
      /// A column counts as present only when the table has it and the row holds a non-null value
      /// in it.
      /// </summary>
      private bool HayValor(string valFieldName) {
         return ColumnInTable(valFieldName) && !LibConvert.IsNull(mDataRow[valFieldName]);
      }

      private DateTime Fecha(string valFieldName, DateTime valActual) {
         // The stored date goes through its text form and Convert.ToDateTime; with no value the
         // property keeps valActual.
         return HayValor(valFieldName) ? Convert.ToDateTime(mDataRow[valFieldName].ToString()) : valActual;
      }

      private string Texto(string valFieldName, string valActual) {
         return HayValor(valFieldName) ? mDataRow[valFieldName].ToString() : valActual;
      }

      private int Entero(string valFieldName, int valActual) {
         // Like Fecha and Texto, this returns the current value when the column is missing or
         // null, so loading never clears a property.
         return HayValor(valFieldName) ? LibConvert.ToInt(mDataRow[valFieldName].ToString()) : valActual;
      }

      /// <summary>A column missing from the row or holding null leaves its property as it was.</summary>
      public override void SetValuesWithDataSet() {
         // With no row loaded every property keeps its current value.
         if (mDataRow == null) {
            return;
         }
         ConsecutivoCompania = Entero(GetFN_ConsecutivoCompania(), ConsecutivoCompania);
         ConsecutivoPlanilla = Entero(GetFN_ConsecutivoPlanilla(), ConsecutivoPlanilla);
         FechaDesde = Fecha(GetFN_FechaDesde(), FechaDesde);
         FechaHasta = Fecha(GetFN_FechaHasta(), FechaHasta);
         // The flag is stored as text; the fallback is converted to that text and back so a
         // missing column keeps the current flag.
         EsDeclSustitutiva = LibConvert.SNToBool(Texto(GetFN_EsDeclSustitutiva(), LibConvert.BoolToSN(EsDeclSustitutiva)));
         HDeclSustitutiva = Entero(GetFN_HDeclSustitutiva(), HDeclSustitutiva);
         NumeroDeclaracionSustitutiva = Texto(GetFN_NumeroDeclaracionSustitutiva(), NumeroDeclaracionSustitutiva);
         FechaDeclSustitutiva = Fecha(GetFN_FechaDeclSustitutiva(), FechaDeclSustitutiva);
         NumeroResolucion = Texto(GetFN_NumeroResolucion(), NumeroResolucion);
         FechaResolucion = Fecha(GetFN_FechaResolucion(), FechaResolucion);
         FechaHastaEnPlanilla = Fecha(GetFN_FechaHastaEnPlanilla(), FechaHastaEnPlanilla);
         // The prorating box is changed only when the column holds a value; otherwise the value
         // from the general parameters set by ClrRecord stays.
         if (HayValor(GetFN_CasillaDeProrrateoIAE())) {
            CasillaDeProrrateoIAE = (eCasillaDeProrrateoIAE)new clsECasillaDeProrrateoIAE().ToInt(mDataRow[GetFN_CasillaDeProrrateoIAE()].ToString(), true);
         }
         NombreContador = Texto(GetFN_NombreContador(), NombreContador);
         FechaDePago = Fecha(GetFN_FechaDePago(), FechaDePago);
         NumeroLiquidacion = Texto(GetFN_NumeroLiquidacion(), NumeroLiquidacion);
         Porciones = Entero(GetFN_Porciones(), Porciones);
         CiudadDePago = Texto(GetFN_CiudadDePago(), CiudadDePago);
         for (int i = 0; i < CamposDeMonto.Length; i++) {
            if (HayValor(CamposDeMonto[i])) {
               // A null amount keeps its slot's current value instead of becoming 0.
               mMontos[i] = LibConvert.ToDec(mDataRow[CamposDeMonto[i]]);
            }
         }
         NombreOperador = Texto(GetFN_NombreOperador(), NombreOperador);
         FechaUltimaModificacion = Fecha(GetFN_FechaUltimaModificacion(), FechaUltimaModificacion);
      }

      public override string SQLCreateTable() {
         string S = LibDb.Sql.CreateTable(GetTableName()) + " ( ";
         // Both key columns and both period dates are the only NOT NULL columns; every other
         // column may be null, which SetValuesWithDataSet tolerates.
         S += GetFN_ConsecutivoCompania() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, ";
         S += GetFN_ConsecutivoPlanilla() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, ";
         S += GetFN_FechaDesde() + LibDb.Sql.DateTypeForDb() + " CONSTRAINT nn" + GetTableName() + "FechaDesde NOT NULL, ";
         S += GetFN_FechaHasta() + LibDb.Sql.DateTypeForDb() + " CONSTRAINT nn" + GetTableName() + "FechaHasta NOT NULL, ";
         S += GetFN_EsDeclSustitutiva() + LibDb.Sql.CharTypeForDb(1) + ", ";
         S += GetFN_HDeclSustitutiva() + LibDb.Sql.NumericTypeForDb(10, 0) + ", ";
         S += GetFN_NumeroDeclaracionSustitutiva() + LibDb.Sql.VarCharTypeForDb(20) + ", ";
         S += GetFN_FechaDeclSustitutiva() + LibDb.Sql.DateTypeForDb() + ", ";
         S += GetFN_NumeroResolucion() + LibDb.Sql.VarCharTypeForDb(20) + ", ";
         S += GetFN_FechaResolucion() + LibDb.Sql.DateTypeForDb() + ", ";
         S += GetFN_FechaHastaEnPlanilla() + LibDb.Sql.DateTypeForDb() + ", ";
         S += GetFN_CasillaDeProrrateoIAE() + LibDb.Sql.CharTypeForDb(1) + ", ";
         S += GetFN_NombreContador() + LibDb.Sql.VarCharTypeForDb(20) + ", ";
         S += GetFN_FechaDePago() + LibDb.Sql.DateTypeForDb() + ", ";
         S += GetFN_NumeroLiquidacion() + LibDb.Sql.VarCharTypeForDb(20) + ", ";
         S += GetFN_Porciones() + LibDb.Sql.NumericTypeForDb(10, 0) + ", ";
         S += GetFN_CiudadDePago() + LibDb.Sql.VarCharTypeForDb(30) + ", ";
         // Every amount column gets DECIMAL(25,4) straight from CamposDeMonto, so a name added to
         // the list also adds its column here.
         foreach (string vCampo in CamposDeMonto) {
            S += vCampo + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         }
         S += GetFN_NombreOperador() + LibDb.Sql.VarCharTypeForDb(10) + ", ";
         S += GetFN_FechaUltimaModificacion() + LibDb.Sql.DateTypeForDb() + ", ";
         // The timestamp column closes the definition and the statement.
         S += GetFN_TimeStamp() + LibDb.Sql.TimeStampTypeForDb() + ")";
         return S;
      }

      #region Detalle
      /// <summary>The asset tables are created after the return's table, whose keys they reference.</summary>
      public override bool CreateTable(bool valShowMessage) {
         // The && chain stops at the first table that fails, so a failing header table leaves both
         // asset tables uncreated.
         return base.CreateTable(valShowMessage) && insAEActivoTangible.CreateTable(valShowMessage) && insAEActivoIntangible.CreateTable(valShowMessage);
      }

      public override void DropTable() {
         // The asset tables, which reference the return's keys, are dropped before the return's
         // own table, in the reverse order of CreateTable.
         insAEActivoIntangible.DropTable();
         insAEActivoTangible.DropTable();
         base.DropTable();
      }

      /// <summary>Loads the asset rows of the current return; rows not stored stay cleared.</summary>
      public override void SearchAndSetDetailValuesWithDataSet() {
         // The detail navigators need the company before searching, since SearchDetail is given
         // only the return number; the header must therefore be loaded first.
         insAEActivoTangible.ConsecutivoCompania = ConsecutivoCompania;
         insAEActivoIntangible.ConsecutivoCompania = ConsecutivoCompania;
         insAEActivoTangible.SearchDetail(eAccionSR.Consultar, ConsecutivoPlanilla, false);
         // The rows found are copied into the arrays by FillArrayWithDataSet.
         insAEActivoTangible.FillArrayWithDataSet(ref mArrayAEActivoTangible);
         insAEActivoIntangible.SearchDetail(eAccionSR.Consultar, ConsecutivoPlanilla, false);
         insAEActivoIntangible.FillArrayWithDataSet(ref mArrayAEActivoIntangible);
      }

      public override void SetDetailWithValues() {
         // The arrays are written with the current ConsecutivoPlanilla, so for a new return the
         // number from ExecuteProcessBeforeInsert must already be set.
         insAEActivoTangible.FillDataSetWithArray(mArrayAEActivoTangible, ConsecutivoPlanilla);
         insAEActivoIntangible.FillDataSetWithArray(mArrayAEActivoIntangible, ConsecutivoPlanilla);
      }

      public override bool UpdateDetail() {
         // If the tangible rows fail to update, the intangible ones are not attempted and false is
         // returned.
         return insAEActivoTangible.UpdateDetail() && insAEActivoIntangible.UpdateDetail();
      }

      /// <summary>A new return starts with no stored asset rows.</summary>
      public new void InitDetailDataSetForInsert() {
         // Number 0 asks for the asset rows of a return that does not exist yet.
         insAEActivoTangible.SearchDetail(eAccionSR.Insertar, 0, false);
         insAEActivoIntangible.SearchDetail(eAccionSR.Insertar, 0, false);
      }

      public bool SearchByConsecutivoPlanilla(int valConsecutivoPlanilla, bool valSetValues) {
         string vWhere = LibDb.Sql.SqlIntValueWithAnd("", GetFN_ConsecutivoPlanilla(), valConsecutivoPlanilla);
         // The current company is always added, so the same return number of another company is
         // never found.
         vWhere = LibDb.Sql.SqlIntValueWithAnd(vWhere, GetFN_ConsecutivoCompania(), clsCompaniaActual.ConsecutivoCompania);
         return SearchBySqlWhereClause(vWhere, valSetValues);
      }

      /// <summary>Loads a return of the current company with its asset rows.</summary>
      public bool BuscaLaPlanillaParaActualizarCamposEImprimir(int valConsecutivoPlanilla) {
         // The header is loaded with its values first because the detail search uses its
         // ConsecutivoCompania and ConsecutivoPlanilla.
         if (SearchByConsecutivoPlanilla(valConsecutivoPlanilla, true)) {
            SearchAndSetDetailValuesWithDataSet();
            return true;
         }
         return false;
      }
      #endregion Detalle

      /// <summary>
      /// Gives the new return a number that is nonzero and not yet used by the current company; the
      /// existence check does not load the clashing return, so the values entered stay.
      /// </summary>
      public override bool ExecuteProcessBeforeInsert() {
         // A zero number or one already stored for the company draws a new consecutive; the loop
         // repeats until the number is both nonzero and unused.
         while (ConsecutivoPlanilla == 0 || SearchByConsecutivoPlanilla(ConsecutivoPlanilla, false)) {
            ConsecutivoPlanilla = GenerateNextIntConsecutive(GetFN_ConsecutivoPlanilla(), GetTableName(), "");
         }
         return true;
      }

      /// <summary>The company of a restored row is always the current one.</summary>
      public override bool InsertFromExternalDataRow(DataRow valRow, out string outErrorMsg) {
         // Starting from a cleared record gives defaults to everything before the row's values are
         // applied.
         ClrRecord();
         SetValuesWithDataRow(valRow);
         // The row's own company is overwritten after loading so the return is inserted under the
         // current company.
         ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
         return InsertRecord(out outErrorMsg);
      }

      #region Validaciones
      public override bool ValidateAll(eAccionSR valAction, out string outErrorMessage) {
         string vErrores = "";
         // The second check is written before && R so it runs even when the first fails, and both
         // messages reach outErrorMessage.
         bool R = IsValidFechaDesde(valAction, FechaDesde, FechaHasta, ref vErrores);
         R = IsValidFechaHasta(valAction, FechaHasta, FechaDesde, ref vErrores) && R;
         outErrorMessage = vErrores;
         return R;
      }

      /// <summary>
      /// The period must start before it ends and not after the IAE was repealed
      /// (clsLibDer.FechaDerogacionIAE), and a date past the demo limit is refused. Delete skips the
      /// checks.
      /// </summary>
      public bool IsValidFechaDesde(eAccionSR valAction, DateTime valFechaDesde, DateTime valFechaHasta, ref string refErrorMessage) {
         // Deleting a return skips every date rule, so a stored return with out-of-range dates can
         // still be removed.
         if (valAction == eAccionSR.Eliminar) {
            return true;
         }
         string vMensaje = "";
         // Only the first failing rule gives a message: the repeal date first, then the order of
         // the dates, then the demo limit.
         if (LibDate.F1IsGreaterThanF2(valFechaDesde, clsLibDer.FechaDerogacionIAE())) {
            vMensaje = clsLibDer.LaFechaNoPuedeSerMayorQueLaFechaDerogacionIAE(valFechaDesde);
         } else if (LibDate.F1IsGreaterOrEqualThanF2(valFechaDesde, valFechaHasta)) {
            vMensaje = "La Fecha Desde debe ser anterior a la Fecha Hasta.";
         } else if (LibDefGen.DateIsGreaterThanDateLimitForEnterData(valFechaDesde, false, valAction)) {
            vMensaje = LibDefGen.MessageDateRestrictionDemoProgram();
         }
         if (vMensaje != "") {
            // BuildValidationMessage adds this message to those already gathered in
            // refErrorMessage.
            refErrorMessage = BuildValidationMessage(refErrorMessage, vMensaje);
         }
         return vMensaje == "";
      }

      public bool IsValidFechaHasta(eAccionSR valAction, DateTime valFechaHasta, DateTime valFechaDesde, ref string refErrorMessage) {
         if (valAction == eAccionSR.Eliminar) {
            return true;
         }
         string vMensaje = "";
         // Equal dates fail here too, so a one-day period with FechaDesde equal to FechaHasta is
         // refused by both checks.
         if (LibDate.F1IsLessOrEqualThanF2(valFechaHasta, valFechaDesde)) {
            vMensaje = "La Fecha Hasta debe ser posterior a la Fecha Desde.";
         } else if (LibDefGen.DateIsGreaterThanDateLimitForEnterData(valFechaHasta, false, valAction)) {
            vMensaje = LibDefGen.MessageDateRestrictionDemoProgram();
         }
         if (vMensaje != "") {
            refErrorMessage = BuildValidationMessage(refErrorMessage, vMensaje);
         }
         return vMensaje == "";
      }

      /// <summary>The end date printed on the form must fall inside the period.</summary>
      public bool IsValidFechaHastaEnPlanilla(eAccionSR valAction, DateTime valFechaHasta, DateTime valFechaDesde, DateTime valFechaHastaEnPlanilla, ref string refErrorMessage) {
         // Inside the period or a delete is accepted; anything else appends the message and
         // returns false.
         if (valAction == eAccionSR.Eliminar || LibDate.DateIsBetweenF1AndF2(valFechaHastaEnPlanilla, valFechaDesde, valFechaHasta, true)) {
            return true;
         }
         refErrorMessage = BuildValidationMessage(refErrorMessage, "La Fecha Hasta en Planilla debe estar entre la Fecha Desde y la Fecha Hasta.");
         return false;
      }

      /// <summary>
      /// A return entered without connecting it with the other returns is stored only when the user
      /// confirms it.
      /// </summary>
      public bool PuedoGrabar(bool valSeHizoLaConexion) {
         // The question is asked only when the connections were not made; answering No blocks the
         // save.
         return valSeHizoLaConexion || LibMsg.YesNoMsg("No se han realizado las conexiones con el resto de las Planillas. ¿Desea grabar la " + MessageName() + " de todas formas?", "ADVERTENCIA");
      }
      #endregion Validaciones

      #region Calculos
      /// <summary>
      /// Months of the period from valFechaDesde up to the month the IAE was repealed, both
      /// included, between 0 and 12: a period starting 01/01/2004 has 8 months of IAE (January to
      /// August 2004).
      /// </summary>
      public int NumMesesDeIAE(DateTime valFechaDesde) {
         // The count runs in whole calendar months, ignoring the days of either date.
         DateTime vDerogacion = clsLibDer.FechaDerogacionIAE();
         // Both the start and the repeal month are counted, hence the + 1: a period starting in
         // the repeal month itself gives 0 * 12 + 0 + 1 = 1.
         int vMeses = (vDerogacion.Year - valFechaDesde.Year) * 12 + vDerogacion.Month - valFechaDesde.Month + 1;
         // A start after the repeal month gives a zero or negative count, clamped to 0, and a
         // start more than a year before it is capped at 12.
         return Math.Max(0, Math.Min(12, vMeses));
      }

      /// <summary>The chosen box is prorated only for a period that ends once the IAE was repealed.</summary>
      private bool AplicaProrrateo(eCasillaDeProrrateoIAE valCasilla) {
         // Both conditions are needed: the box must be the chosen one and FechaHasta must be on or
         // after the repeal date, the same boundary
         // CambiaElMetodoDeProrrateoSegunEscogenciaEnElMenu uses.
         return CasillaDeProrrateoIAE == valCasilla && LibDate.F1IsGreaterOrEqualThanF2(FechaHasta, clsLibDer.FechaDerogacionIAE());
      }

      private decimal Prorratea(decimal valMonto) {
         // The amount is multiplied by the months before dividing by 12 and then rounded to 2
         // decimals: 8,000 with 6 months becomes 8,000 x 6 / 12 = 4,000.
         return LibMath.RoundToNDecimals(valMonto * NumMesesDeIAE(FechaDesde) / 12, 2);
      }

      /// <summary>
      /// Works sections C and F out from the asset rows and the amounts entered:
      /// C1/C2 = the sums of the tangible and intangible rows at the start and at the end, and their
      /// totals; C3 = C1 + C2; C4 (annual net average) = C3 / 2; F3 = F1 / F2 with 4 decimals (0
      /// when F2 is 0); C5 = F5 = C4 x F3; C6 (taxable base) = C4 - C5; C7 = 1 % of C6; C9 = C7 - C8
      /// (income tax caused), never below 0; C12 = C10 + C11 (advances); C14 (to pay) = C9 - C12 and
      /// C13 (paid in excess) = C12 - C9, the form showing only the positive one. For a period ending
      /// after the IAE was repealed, the box chosen in CasillaDeProrrateoIAE (7, 9 or 14) keeps only
      /// the months the IAE was in force (NumMesesDeIAE / 12). For example, assets of 600,000 and
      /// 1,000,000 with nothing exported give an average of 800,000, an IAE of 8,000 and, with
      /// 5,000 of income tax, 3,000 to pay.
      /// </summary>
      public void RealizaLosCalculos() {
         // The four sums are reset first because they add onto the stored values.
         TangibleAlInicio = 0;
         TangibleAlCierre = 0;
         foreach (recAEActivoTangible vFila in mArrayAEActivoTangible) {
            TangibleAlInicio += vFila.ValorInicialAjustado;
            TangibleAlCierre += vFila.ValorFinalAjustado;
         }
         IntangibleAlInicio = 0;
         IntangibleAlCierre = 0;
         foreach (recAEActivoIntangible vFila in mArrayAEActivoIntangible) {
            IntangibleAlInicio += vFila.ValorInicialAjustado;
            IntangibleAlCierre += vFila.ValorFinalAjustado;
         }
         // The totals add the start and end values, so the average below is their half.
         TotalTangibles = TangibleAlInicio + TangibleAlCierre;
         TotalIntangibles = IntangibleAlInicio + IntangibleAlCierre;
         TotalDeLosValores = TotalTangibles + TotalIntangibles;
         // With start 600,000 and end 1,000,000 the total is 1,600,000 and the average 800,000.
         PromedioAnualNeto = LibMath.RoundToNDecimals(TotalDeLosValores / 2, 2);
         ProporcionBienesServicios = 0;
         // With no total income the proportion stays 0, which makes the relief 0 instead of
         // dividing by zero.
         if (TotalDeIngresosBienesServicios != 0) {
            ProporcionBienesServicios = LibMath.RoundToNDecimals(IngresosPorBienesServicios / TotalDeIngresosBienesServicios, 4);
         }
         // With income of 250,000 out of 1,000,000 the proportion is 0.25 and an average of
         // 800,000 gets 200,000 of relief, leaving a base of 600,000 and an IAE of 6,000.
         TotalDesgravamen = LibMath.RoundToNDecimals(PromedioAnualNeto * ProporcionBienesServicios, 2);
         BaseImponibleNeta = PromedioAnualNeto - TotalDesgravamen;
         // Dividing by 100 is the 1 % rate of box C7.
         IAECausadoDelEjercicio = LibMath.RoundToNDecimals(BaseImponibleNeta / 100, 2);
         // C7 is prorated before C8 is subtracted, so the income tax is taken from the reduced
         // amount.
         if (AplicaProrrateo(eCasillaDeProrrateoIAE.Casillas7y8)) {
            IAECausadoDelEjercicio = Prorratea(IAECausadoDelEjercicio);
         }
         // An income tax larger than the IAE leaves C9 at 0 rather than negative.
         ImpuestoDelEjercicio7_8 = Math.Max(0, IAECausadoDelEjercicio - ISLRCausadoEnElEjercicio);
         if (AplicaProrrateo(eCasillaDeProrrateoIAE.Casilla9)) {
            ImpuestoDelEjercicio7_8 = Prorratea(ImpuestoDelEjercicio7_8);
         }
         // The advances are the twelfths paid plus what was paid with the return being replaced.
         TotalAnticiposAplicables = IAEAnticipadoEnDozavos + IAEPagadoEnSustituida;
         // This can be negative when the advances exceed C9; the sign tells which box the form
         // shows.
         ImpuestoPorPagar = ImpuestoDelEjercicio7_8 - TotalAnticiposAplicables;
         // Only a positive amount to pay is prorated under box 14.
         if (ImpuestoPorPagar > 0 && AplicaProrrateo(eCasillaDeProrrateoIAE.Casilla14)) {
            ImpuestoPorPagar = Prorratea(ImpuestoPorPagar);
         }
         // Computed from the unprorated C9 and C12, so after a box-14 proration it is no longer
         // the exact negative of ImpuestoPorPagar.
         IAEPagadoEnExceso = TotalAnticiposAplicables - ImpuestoDelEjercicio7_8;
      }

      /// <summary>
      /// The change of the consumer price index over the period (clsIpcNav.BuscaPorcentajeIpc from
      /// FechaDesde to FechaHasta).
      /// </summary>
      public void CalculaPorcentajeDeVariacion() {
         // The percentage replaces whatever PorcVariacion held; CalculaLaDevalorizacionMonetaria
         // reads it as a percent, so this runs before it.
         PorcVariacion = new clsIpcNav().BuscaPorcentajeIpc(FechaDesde, FechaHasta);
      }

      /// <summary>
      /// Puts in the tangible row "Otros" (the last one), at the start and at the end, PorcVariacion
      /// percent of the sum of the first three rows (cash, accounts and notes receivable): with
      /// 10,000 + 5,000 + 5,000 at the start and 20 % the start value of "Otros" becomes 4,000.
      /// </summary>
      public void CalculaLaDevalorizacionMonetaria() {
         decimal vInicial = 0;
         decimal vFinal = 0;
         // Only the first three tangible rows enter the base of the devaluation.
         for (int i = 0; i < 3; i++) {
            vInicial += mArrayAEActivoTangible[i].ValorInicialAjustado;
            vFinal += mArrayAEActivoTangible[i].ValorFinalAjustado;
         }
         recAEActivoTangible vOtros = mArrayAEActivoTangible[NumeroDeFilasAEActivoTangible - 1];
         // PorcVariacion is divided by 100 because it holds a percent, and the result is rounded
         // to 2 decimals.
         vOtros.ValorInicialAjustado = LibMath.RoundToNDecimals(vInicial * PorcVariacion / 100, 2);
         // The totals of section C are not recalculated here, so RealizaLosCalculos must run
         // afterwards for them to include the new values.
         vOtros.ValorFinalAjustado = LibMath.RoundToNDecimals(vFinal * PorcVariacion / 100, 2);
      }

      /// <summary>
      /// Takes the box chosen in the menu for the proration and recalculates. Proration applies only
      /// to a period ending once the IAE was repealed; otherwise the user is told and nothing changes.
      /// </summary>
      public bool CambiaElMetodoDeProrrateoSegunEscogenciaEnElMenu(eCasillaDeProrrateoIAE valCasillaEscogida) {
         // A period ending exactly on the repeal date passes, matching the on-or-after rule of
         // AplicaProrrateo.
         if (LibDate.F1IsLessThanF2(FechaHasta, clsLibDer.FechaDerogacionIAE())) {
            LibMsg.Information("El prorrateo sólo aplica a ejercicios que terminan a partir del " + LibConvert.ToStr(clsLibDer.FechaDerogacionIAE(), "dd/MM/yyyy") + ".", MessageName());
            return false;
         }
         // The box is stored before recalculating because RealizaLosCalculos reads
         // CasillaDeProrrateoIAE through AplicaProrrateo.
         CasillaDeProrrateoIAE = valCasillaEscogida;
         RealizaLosCalculos();
         return true;
      }
      #endregion Calculos

      public static string IDPrefix {
         get {
            // A fixed prefix exposed by the class itself, with no instance needed.
            return "FORM31";
         }
      }
   } //clsActivoEmpresarialNav
} //Der
