/*
 * Keeps one declaration record in private fields and exposes each one through a property. It can
 * also clear the record to starting values and report each field's name as a string. ClrRecord
 * assigns through the properties rather than the fields, so defaults get the same date conversion
 * and text cutting as ordinary assignments. The company number, tariff type, third-tariff
 * percentage and transfer type are read from the current company and general parameters when
 * ClrRecord runs, so a cleared record reflects those sources at that moment. The instalment rows
 * are a separate array sized by NumeroDeFilasPorciones and are rebuilt by both the constructor and
 * ClrRecord.
 */
using System;
using LibCyretra.Base;
using LibCyretra.Navigator;

namespace Der {
   /// <summary>
   /// Estimated income tax return and payment of a natural person (EPN-29): record, properties and field names.
   /// The other parts hold the data set, the calculations, the instalments and the printing.
   /// </summary>
   public partial class clsEpn29Nav : LibBaseNavigator {
      /// <summary>
      /// Owning company. ClrRecord fills it from clsCompaniaActual, so a record cleared while
      /// another company is current takes that company's number.
      /// </summary>
      private int mConsecutivoCompania;
      private int mConsecutivoPlanilla;
      private DateTime mEjercicioDesde;
      private DateTime mEjercicioHasta;
      private decimal mMontoUnidadTributaria;
      /// <summary>
      /// The tariff type and its third-tariff percentage are both copied from the current company
      /// by ClrRecord, so the pair starts out matching that company's settings.
      /// </summary>
      private eTipoDeTarifa mTipoDeTarifa;
      private decimal mPorcentajeTarifa3;
      private string mCodigoMoneda;
      /// <summary>
      /// The modifying-declaration flag and its reference fields (AnteriorH, NoPlanilla,
      /// FechaDeclModificativa) are stored independently; nothing in this class ties the flag to
      /// whether those fields are filled.
      /// </summary>
      private bool mEsDeclModificativa;
      private string mAnteriorH;
      private string mNoPlanilla;
      private DateTime mFechaDeclModificativa;
      private bool mProrrogaParaDeclarar;
      private string mNoResolucion;
      private DateTime mFechaResolucion;
      /// <summary>
      /// This flag, CalculoForzadoPerInv and CalculoManualPorciones are plain booleans here;
      /// ClrRecord sets each of them to false.
      /// </summary>
      private bool mCalculoManualEnriqEstim;
      private eTipoDeTrasladoEstimada mTipoDeTraslado;
      private DateTime mFechaAntDesde;
      private DateTime mFechaAntHasta;
      private string mHDeclAnterior;
      private string mNoDeclAnterior;
      private decimal mEnriquecGlobalNeto;
      private decimal mEnriquecGlobalNetoAjustado;
      private decimal mEnriquecNetoEstimado;
      /// <summary>
      /// This field and mEnriquecNetoEstimado hold separate values with no link between them in
      /// this class; ClrRecord resets each to 0.
      /// </summary>
      private decimal mEnriquecimientoNetoEstimado;
      private decimal mTotalSeccionDesgravamens;
      private decimal mEnriqNetoOPerdidaFiscal;
      private decimal mTotalPerdidasAnosAnteriores;
      private decimal mEnriquecNetoGravable12;
      private decimal mImpuestoSegunTarifas;
      private decimal mMontoRebajaPersonal;
      private decimal mCargasDeFamilia;
      private decimal mTotalCargasDeFamilia;
      private decimal mExcedenteInvAnosAnteriores;
      private decimal mTotalRebajasInvEstimada;
      /// <summary>
      /// The only numeric field that ClrRecord does not clear to 0: it starts at 20.
      /// </summary>
      private decimal mPorcentajesNuevasInversiones;
      private decimal mTotalNuevasInversiones;
      private decimal mMontoRebajaActividadAgricola;
      private decimal mTotalRebajas;
      private decimal mTotalImpuestoEjercicio;
      private decimal mImpuestoDelEjercicioT1;
      private decimal mImpuestoDelEjercicioT3;
      private decimal mTotalImpuestoLiquidable;
      private decimal mAnticipoImpRetenidos;
      private decimal mAnticipoEnajInmueble;
      private string mNoPlanillaDeclSustit;
      private decimal mImpPagadoDeclSustitu;
      private decimal mTotalImpPagadoEnExceso;
      private decimal mTotalExcedente;
      private decimal mTotalRebajas1721;
      /// <summary>
      /// The amount to pay and the amount to refund are separate fields, both cleared to 0; the
      /// class keeps no rule that only one of them is nonzero.
      /// </summary>
      private decimal mImpuestoPorPagar;
      private decimal mImpuestoPorReintegrar;
      /// <summary>
      /// Four relief items, each a raw decimal. TotalDesgravamenesEnBs is not recomputed from them
      /// in this class, so a caller that changes an item must update the total itself.
      /// </summary>
      private decimal mInstitutosDocentes;
      private decimal mPrimasDeSeguro;
      private decimal mInteresePorPrestamo;
      private decimal mGastosMedicos;
      private decimal mTotalDesgravamenesEnBs;
      private decimal mTotalDesgravamenUnicoEnBs;
      private bool mOptaDesgravamenUnico;
      /// <summary>
      /// Three fixed slots of prior losses, each with a from date, a to date and an amount.
      /// ClrRecord sets every date to today and every amount to 0, so an unused slot has equal from
      /// and to dates rather than empty ones.
      /// </summary>
      private DateTime mPerdidasDesde1;
      private DateTime mPerdidasHasta1;
      private decimal mMontoPerdidas1;
      private DateTime mPerdidasDesde2;
      private DateTime mPerdidasHasta2;
      private decimal mMontoPerdidas2;
      private DateTime mPerdidasDesde3;
      private DateTime mPerdidasHasta3;
      private decimal mMontoPerdidas3;
      private bool mCalculoForzadoPerInv;
      private decimal mInvAntActividadIndus;
      private decimal mInvEstActividadIndus;
      private decimal mRebajaActividadIndustriales;
      private decimal mInvAntActividadAgric;
      private decimal mInvEstActividadAgric;
      private decimal mRebajaActividadAgricolas;
      private decimal mTotalRebajasTarifa2;
      /// <summary>
      /// Two fixed slots, each with a period text cut to 9 characters, an H text cut to 6, a
      /// declaration number cut to 15 and an amount.
      /// </summary>
      private string mImpExcesEjercicio1;
      private string mDeclaracionH1;
      private string mDeclaracionNo1;
      private decimal mImpExcesHidrocarburos1;
      private string mImpExcesEjercicio2;
      private string mDeclaracionH2;
      private string mDeclaracionNo2;
      private decimal mImpExcesHidrocarburos2;
      /// <summary>
      /// Three fixed excess slots, each with a date range, a form number cut to 15 characters and
      /// an amount. ClrRecord clears them the same way as the loss slots.
      /// </summary>
      private DateTime mExcedenteDesde1;
      private DateTime mExcedenteHasta1;
      private string mExcedentePlanillaNo1;
      private decimal mExcedenteMonto1;
      private DateTime mExcedenteDesde2;
      private DateTime mExcedenteHasta2;
      private string mExcedentePlanillaNo2;
      private decimal mExcedenteMonto2;
      private DateTime mExcedenteDesde3;
      private DateTime mExcedenteHasta3;
      private string mExcedentePlanillaNo3;
      private decimal mExcedenteMonto3;
      private bool mCalculoManualPorciones;
      private int mPorciones;
      private string mNombreContador;
      private string mCiudadDePago;
      /// <summary>
      /// Plain integer that ClrRecord sets to 0; nothing here derives it from dates.
      /// </summary>
      private int mDiasDeDistanciaAl2025;
      private bool mListoReconversion;
      /// <summary>
      /// Built once in the constructor and kept for the life of the instance; ClrRecord does not
      /// replace it.
      /// </summary>
      private clsPorcionesNav insPorciones;
      /// <summary>
      /// Instalment rows. Both the constructor and ClrRecord fill this array through
      /// recPorciones.InitializeArray with NumeroDeFilasPorciones rows, which is 12.
      /// </summary>
      private recPorciones[] mArrayPorciones;

      /// <summary>
      /// Creates the instalment helper and allocates the rows but does not call ClrRecord. Until
      /// ClrRecord runs, the other fields keep their language defaults: 0, false, null strings and
      /// DateTime.MinValue.
      /// </summary>
      public clsEpn29Nav() {
        // The helper is created with eTipoDePersonaFiscal.PersonaNatural, fixing its person type
        // for this instance.
        insPorciones = new clsPorcionesNav(eTipoDePersonaFiscal.PersonaNatural);
        // The row count is read from the property, so changing NumeroDeFilasPorciones resizes the
        // array here and in ClrRecord alike.
        recPorciones.InitializeArray(ref mArrayPorciones, NumeroDeFilasPorciones);
      }

      #region LibBaseNavigator
      /// <summary>
      /// Fixed display title for this record type; it does not vary with the record's contents.
      /// </summary>
      public override string MessageName() { return "Declaración Estimada de Rentas y Pago para Personas Naturales (EPN-29)"; }
      /// <summary>
      /// Returns the class name as a literal. Unlike the GetFN_ methods it does not use nameof, so
      /// renaming the class would leave this text unchanged.
      /// </summary>
      public override string ClassName() { return "clsEpn29Nav"; }
      /// <summary>
      /// Constant table name; it does not vary with the company or the record.
      /// </summary>
      public override string GetTableName() { return "IGDer_EPN29"; }

      /// <summary>
      /// Resets every property of the record to its starting value. None of the assignments reads
      /// another property of this record, so their order does not change the result.
      /// </summary>
      public override void ClrRecord() {
       // Read from the current company at call time, not kept from the previous record.
       ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
       ConsecutivoPlanilla = 0;
       // Every date in the record starts at today, passed through its setter and so through
       // LibConvert.DateToDbValue. Each from/to pair therefore starts with equal ends.
       EjercicioDesde = LibDate.Today();
       EjercicioHasta = LibDate.Today();
       MontoUnidadTributaria = 0;
       // The tariff type and third-tariff percentage copy the current company's values, so
       // clearing after a company setting changes picks up the new values.
       TipoDeTarifa = clsCompaniaActual.TipoDeTarifa;
       PorcentajeTarifa3 = clsCompaniaActual.PorcentajeTarifa3;
       // Text fields start as empty strings here, whereas a newly constructed instance that has
       // not run ClrRecord holds null.
       CodigoMoneda = "";
       EsDeclModificativa = false;
       AnteriorH = "";
       NoPlanilla = "";
       FechaDeclModificativa = LibDate.Today();
       ProrrogaParaDeclarar = false;
       NoResolucion = "";
       FechaResolucion = LibDate.Today();
       CalculoManualEnriqEstim = false;
       // The transfer type defaults to the general-parameters setting as it stands when ClrRecord
       // runs.
       TipoDeTraslado = clsParametrosGeneralesActual.TipoDeTrasladoEPJ;
       FechaAntDesde = LibDate.Today();
       FechaAntHasta = LibDate.Today();
       HDeclAnterior = "";
       NoDeclAnterior = "";
       // Every amount in the calculation chain starts at 0; ClrRecord does not recompute any of
       // the totals.
       EnriquecGlobalNeto = 0;
       EnriquecGlobalNetoAjustado = 0;
       EnriquecNetoEstimado = 0;
       EnriquecimientoNetoEstimado = 0;
       TotalSeccionDesgravamens = 0;
       EnriqNetoOPerdidaFiscal = 0;
       TotalPerdidasAnosAnteriores = 0;
       EnriquecNetoGravable12 = 0;
       ImpuestoSegunTarifas = 0;
       MontoRebajaPersonal = 0;
       CargasDeFamilia = 0;
       TotalCargasDeFamilia = 0;
       ExcedenteInvAnosAnteriores = 0;
       TotalRebajasInvEstimada = 0;
       // The new-investments percentage starts at 20 instead of 0, so a record cleared and then
       // saved unchanged carries 20 here.
       PorcentajesNuevasInversiones = 20;
       TotalNuevasInversiones = 0;
       MontoRebajaActividadAgricola = 0;
       TotalRebajas = 0;
       TotalImpuestoEjercicio = 0;
       ImpuestoDelEjercicioT1 = 0;
       ImpuestoDelEjercicioT3 = 0;
       TotalImpuestoLiquidable = 0;
       AnticipoImpRetenidos = 0;
       AnticipoEnajInmueble = 0;
       NoPlanillaDeclSustit = "";
       ImpPagadoDeclSustitu = 0;
       TotalImpPagadoEnExceso = 0;
       TotalExcedente = 0;
       TotalRebajas1721 = 0;
       ImpuestoPorPagar = 0;
       ImpuestoPorReintegrar = 0;
       InstitutosDocentes = 0;
       PrimasDeSeguro = 0;
       InteresePorPrestamo = 0;
       GastosMedicos = 0;
       TotalDesgravamenesEnBs = 0;
       TotalDesgravamenUnicoEnBs = 0;
       // The single-relief option is off by default, and both relief totals start at 0.
       OptaDesgravamenUnico = false;
       // Loss and excess slots are cleared one slot at a time, each getting today's dates and a 0
       // amount.
       PerdidasDesde1 = LibDate.Today();
       PerdidasHasta1 = LibDate.Today();
       MontoPerdidas1 = 0;
       PerdidasDesde2 = LibDate.Today();
       PerdidasHasta2 = LibDate.Today();
       MontoPerdidas2 = 0;
       PerdidasDesde3 = LibDate.Today();
       PerdidasHasta3 = LibDate.Today();
       MontoPerdidas3 = 0;
       CalculoForzadoPerInv = false;
       InvAntActividadIndus = 0;
       InvEstActividadIndus = 0;
       RebajaActividadIndustriales = 0;
       InvAntActividadAgric = 0;
       InvEstActividadAgric = 0;
       RebajaActividadAgricolas = 0;
       TotalRebajasTarifa2 = 0;
       ImpExcesEjercicio1 = "";
       DeclaracionH1 = "";
       DeclaracionNo1 = "";
       ImpExcesHidrocarburos1 = 0;
       ImpExcesEjercicio2 = "";
       DeclaracionH2 = "";
       DeclaracionNo2 = "";
       ImpExcesHidrocarburos2 = 0;
       ExcedenteDesde1 = LibDate.Today();
       ExcedenteHasta1 = LibDate.Today();
       ExcedentePlanillaNo1 = "";
       ExcedenteMonto1 = 0;
       ExcedenteDesde2 = LibDate.Today();
       ExcedenteHasta2 = LibDate.Today();
       ExcedentePlanillaNo2 = "";
       ExcedenteMonto2 = 0;
       ExcedenteDesde3 = LibDate.Today();
       ExcedenteHasta3 = LibDate.Today();
       ExcedentePlanillaNo3 = "";
       ExcedenteMonto3 = 0;
       CalculoManualPorciones = false;
       // The instalment count and the manual-instalment flag start at 0 and false; the rows
       // themselves are rebuilt at the end.
       Porciones = 0;
       NombreContador = "";
       CiudadDePago = "";
       DiasDeDistanciaAl2025 = 0;
       ListoReconversion = false;
       // The operator name and last-modification date are reset along with the record's own
       // fields.
       NombreOperador = "";
       FechaUltimaModificacion = LibDate.Today();
       // Refills the instalment rows with the same call and row count that the constructor uses,
       // so rows from the previous record are not kept in this property's setup.
       recPorciones.InitializeArray(ref mArrayPorciones, NumeroDeFilasPorciones);
      }
      #endregion LibBaseNavigator

      #region Propiedades
      /// <summary>
      /// Company and form numbers are stored as given, with no range check.
      /// </summary>
      public int ConsecutivoCompania {
        get { return mConsecutivoCompania; }
        set { mConsecutivoCompania = value; }
      }
      public int ConsecutivoPlanilla {
        get { return mConsecutivoPlanilla; }
        set { mConsecutivoPlanilla = value; }
      }
      /// <summary>
      /// Date setters store the result of LibConvert.DateToDbValue, so reading the property back
      /// can return a different value from the one assigned; the getter never converts.
      /// </summary>
      public DateTime EjercicioDesde {
        get { return mEjercicioDesde; }
        set { mEjercicioDesde = LibConvert.DateToDbValue(value); }
      }
      public DateTime EjercicioHasta {
        get { return mEjercicioHasta; }
        set { mEjercicioHasta = LibConvert.DateToDbValue(value); }
      }
      /// <summary>
      /// Decimal amounts are stored exactly as assigned. Sign and rounding are not checked here, so
      /// negative amounts pass through.
      /// </summary>
      public decimal MontoUnidadTributaria {
        get { return mMontoUnidadTributaria; }
        set { mMontoUnidadTributaria = value; }
      }
      public eTipoDeTarifa TipoDeTarifa {
        get { return mTipoDeTarifa; }
        set { mTipoDeTarifa = value; }
      }
      /// <summary>
      /// Converts the tariff enum's integer value with LibConvert.EnumToDbValue. It is read-only
      /// and always follows TipoDeTarifa.
      /// </summary>
      public string TipoDeTarifaAsDB {
        get { return LibConvert.EnumToDbValue((int)mTipoDeTarifa); }
      }
      /// <summary>
      /// Builds a new clsETipoDeTarifa on every read and asks it for the text of the current
      /// integer value; nothing is cached.
      /// </summary>
      public string TipoDeTarifaAsString {
        get { return new clsETipoDeTarifa().ToString((int)mTipoDeTarifa); }
      }
      public decimal PorcentajeTarifa3 {
        get { return mPorcentajeTarifa3; }
        set { mPorcentajeTarifa3 = value; }
      }
      /// <summary>
      /// Text setters cut the value with LibString.Mid from position 0 for a fixed count, here 4.
      /// The counts differ per field (6, 10, 12, 15, 16, 20, 30), and each field's limit lives only
      /// in its own setter.
      /// </summary>
      public string CodigoMoneda {
        get { return mCodigoMoneda; }
        set { mCodigoMoneda = LibString.Mid(value, 0, 4); }
      }
      public bool EsDeclModificativa {
        get { return mEsDeclModificativa; }
        set { mEsDeclModificativa = value; }
      }
      /// <summary>
      /// Cut to 6 characters, the same count used for HDeclAnterior, DeclaracionH1 and
      /// DeclaracionH2.
      /// </summary>
      public string AnteriorH {
        get { return mAnteriorH; }
        set { mAnteriorH = LibString.Mid(value, 0, 6); }
      }
      public string NoPlanilla {
        get { return mNoPlanilla; }
        set { mNoPlanilla = LibString.Mid(value, 0, 10); }
      }
      public DateTime FechaDeclModificativa {
        get { return mFechaDeclModificativa; }
        set { mFechaDeclModificativa = LibConvert.DateToDbValue(value); }
      }
      public bool ProrrogaParaDeclarar {
        get { return mProrrogaParaDeclarar; }
        set { mProrrogaParaDeclarar = value; }
      }
      public string NoResolucion {
        get { return mNoResolucion; }
        // Cut to 15 characters, the same count as the declaration-number and excess-form fields.
        set { mNoResolucion = LibString.Mid(value, 0, 15); }
      }
      /// <summary>
      /// Converted through LibConvert.DateToDbValue like every other date in the record.
      /// </summary>
      public DateTime FechaResolucion {
        get { return mFechaResolucion; }
        set { mFechaResolucion = LibConvert.DateToDbValue(value); }
      }
      public bool CalculoManualEnriqEstim {
        get { return mCalculoManualEnriqEstim; }
        set { mCalculoManualEnriqEstim = value; }
      }
      public eTipoDeTrasladoEstimada TipoDeTraslado {
        get { return mTipoDeTraslado; }
        set { mTipoDeTraslado = value; }
      }
      /// <summary>
      /// Same pattern as TipoDeTarifaAsDB: database text built from the enum's integer value.
      /// </summary>
      public string TipoDeTrasladoAsDB {
        get { return LibConvert.EnumToDbValue((int)mTipoDeTraslado); }
      }
      /// <summary>
      /// Builds a new clsETipoDeTrasladoEstimada on every read to produce the text.
      /// </summary>
      public string TipoDeTrasladoAsString {
        get { return new clsETipoDeTrasladoEstimada().ToString((int)mTipoDeTraslado); }
      }
      public DateTime FechaAntDesde {
        get { return mFechaAntDesde; }
        set { mFechaAntDesde = LibConvert.DateToDbValue(value); }
      }
      public DateTime FechaAntHasta {
        get { return mFechaAntHasta; }
        set { mFechaAntHasta = LibConvert.DateToDbValue(value); }
      }
      public string HDeclAnterior {
        get { return mHDeclAnterior; }
        set { mHDeclAnterior = LibString.Mid(value, 0, 6); }
      }
      public string NoDeclAnterior {
        get { return mNoDeclAnterior; }
        // Cut to 12 characters, two more than NoPlanilla allows.
        set { mNoDeclAnterior = LibString.Mid(value, 0, 12); }
      }
      public decimal EnriquecGlobalNeto {
        get { return mEnriquecGlobalNeto; }
        set { mEnriquecGlobalNeto = value; }
      }
      public decimal EnriquecGlobalNetoAjustado {
        get { return mEnriquecGlobalNetoAjustado; }
        set { mEnriquecGlobalNetoAjustado = value; }
      }
      public decimal EnriquecNetoEstimado {
        get { return mEnriquecNetoEstimado; }
        set { mEnriquecNetoEstimado = value; }
      }
      public decimal EnriquecimientoNetoEstimado {
        get { return mEnriquecimientoNetoEstimado; }
        set { mEnriquecimientoNetoEstimado = value; }
      }
      public decimal TotalSeccionDesgravamens {
        get { return mTotalSeccionDesgravamens; }
        set { mTotalSeccionDesgravamens = value; }
      }
      public decimal EnriqNetoOPerdidaFiscal {
        get { return mEnriqNetoOPerdidaFiscal; }
        set { mEnriqNetoOPerdidaFiscal = value; }
      }
      public decimal TotalPerdidasAnosAnteriores {
        get { return mTotalPerdidasAnosAnteriores; }
        set { mTotalPerdidasAnosAnteriores = value; }
      }
      public decimal EnriquecNetoGravable12 {
        get { return mEnriquecNetoGravable12; }
        set { mEnriquecNetoGravable12 = value; }
      }
      public decimal ImpuestoSegunTarifas {
        get { return mImpuestoSegunTarifas; }
        set { mImpuestoSegunTarifas = value; }
      }
      public decimal MontoRebajaPersonal {
        get { return mMontoRebajaPersonal; }
        set { mMontoRebajaPersonal = value; }
      }
      public decimal CargasDeFamilia {
        get { return mCargasDeFamilia; }
        set { mCargasDeFamilia = value; }
      }
      public decimal TotalCargasDeFamilia {
        get { return mTotalCargasDeFamilia; }
        set { mTotalCargasDeFamilia = value; }
      }
      public decimal ExcedenteInvAnosAnteriores {
        get { return mExcedenteInvAnosAnteriores; }
        set { mExcedenteInvAnosAnteriores = value; }
      }
      public decimal TotalRebajasInvEstimada {
        get { return mTotalRebajasInvEstimada; }
        set { mTotalRebajasInvEstimada = value; }
      }
      /// <summary>
      /// Stored as given. ClrRecord is the only place in this class that sets it, to 20.
      /// </summary>
      public decimal PorcentajesNuevasInversiones {
        get { return mPorcentajesNuevasInversiones; }
        set { mPorcentajesNuevasInversiones = value; }
      }
      public decimal TotalNuevasInversiones {
        get { return mTotalNuevasInversiones; }
        set { mTotalNuevasInversiones = value; }
      }
      public decimal MontoRebajaActividadAgricola {
        get { return mMontoRebajaActividadAgricola; }
        set { mMontoRebajaActividadAgricola = value; }
      }
      public decimal TotalRebajas {
        get { return mTotalRebajas; }
        set { mTotalRebajas = value; }
      }
      public decimal TotalImpuestoEjercicio {
        get { return mTotalImpuestoEjercicio; }
        set { mTotalImpuestoEjercicio = value; }
      }
      /// <summary>
      /// Amounts suffixed T1 and T3 are kept beside TotalImpuestoEjercicio; no property here adds
      /// them together.
      /// </summary>
      public decimal ImpuestoDelEjercicioT1 {
        get { return mImpuestoDelEjercicioT1; }
        set { mImpuestoDelEjercicioT1 = value; }
      }
      public decimal ImpuestoDelEjercicioT3 {
        get { return mImpuestoDelEjercicioT3; }
        set { mImpuestoDelEjercicioT3 = value; }
      }
      public decimal TotalImpuestoLiquidable {
        get { return mTotalImpuestoLiquidable; }
        set { mTotalImpuestoLiquidable = value; }
      }
      public decimal AnticipoImpRetenidos {
        get { return mAnticipoImpRetenidos; }
        set { mAnticipoImpRetenidos = value; }
      }
      public decimal AnticipoEnajInmueble {
        get { return mAnticipoEnajInmueble; }
        set { mAnticipoEnajInmueble = value; }
      }
      public string NoPlanillaDeclSustit {
        get { return mNoPlanillaDeclSustit; }
        // Cut to 16 characters, the longest number field in the record.
        set { mNoPlanillaDeclSustit = LibString.Mid(value, 0, 16); }
      }
      public decimal ImpPagadoDeclSustitu {
        get { return mImpPagadoDeclSustitu; }
        set { mImpPagadoDeclSustitu = value; }
      }
      public decimal TotalImpPagadoEnExceso {
        get { return mTotalImpPagadoEnExceso; }
        set { mTotalImpPagadoEnExceso = value; }
      }
      public decimal TotalExcedente {
        get { return mTotalExcedente; }
        set { mTotalExcedente = value; }
      }
      public decimal TotalRebajas1721 {
        get { return mTotalRebajas1721; }
        set { mTotalRebajas1721 = value; }
      }
      public decimal ImpuestoPorPagar {
        get { return mImpuestoPorPagar; }
        set { mImpuestoPorPagar = value; }
      }
      public decimal ImpuestoPorReintegrar {
        get { return mImpuestoPorReintegrar; }
        set { mImpuestoPorReintegrar = value; }
      }
      public decimal InstitutosDocentes {
        get { return mInstitutosDocentes; }
        set { mInstitutosDocentes = value; }
      }
      public decimal PrimasDeSeguro {
        get { return mPrimasDeSeguro; }
        set { mPrimasDeSeguro = value; }
      }
      public decimal InteresePorPrestamo {
        get { return mInteresePorPrestamo; }
        set { mInteresePorPrestamo = value; }
      }
      public decimal GastosMedicos {
        get { return mGastosMedicos; }
        set { mGastosMedicos = value; }
      }
      public decimal TotalDesgravamenesEnBs {
        get { return mTotalDesgravamenesEnBs; }
        set { mTotalDesgravamenesEnBs = value; }
      }
      public decimal TotalDesgravamenUnicoEnBs {
        get { return mTotalDesgravamenUnicoEnBs; }
        set { mTotalDesgravamenUnicoEnBs = value; }
      }
      /// <summary>
      /// Boolean option kept apart from the two relief totals; the class does not zero either total
      /// when the option changes.
      /// </summary>
      public bool OptaDesgravamenUnico {
        get { return mOptaDesgravamenUnico; }
        set { mOptaDesgravamenUnico = value; }
      }
      /// <summary>
      /// First of three loss slots. Each slot's dates go through the date conversion and its amount
      /// is stored raw; the class does not check that the from date precedes the to date.
      /// </summary>
      public DateTime PerdidasDesde1 {
        get { return mPerdidasDesde1; }
        set { mPerdidasDesde1 = LibConvert.DateToDbValue(value); }
      }
      public DateTime PerdidasHasta1 {
        get { return mPerdidasHasta1; }
        set { mPerdidasHasta1 = LibConvert.DateToDbValue(value); }
      }
      public decimal MontoPerdidas1 {
        get { return mMontoPerdidas1; }
        set { mMontoPerdidas1 = value; }
      }
      public DateTime PerdidasDesde2 {
        get { return mPerdidasDesde2; }
        set { mPerdidasDesde2 = LibConvert.DateToDbValue(value); }
      }
      public DateTime PerdidasHasta2 {
        get { return mPerdidasHasta2; }
        set { mPerdidasHasta2 = LibConvert.DateToDbValue(value); }
      }
      public decimal MontoPerdidas2 {
        get { return mMontoPerdidas2; }
        set { mMontoPerdidas2 = value; }
      }
      public DateTime PerdidasDesde3 {
        get { return mPerdidasDesde3; }
        set { mPerdidasDesde3 = LibConvert.DateToDbValue(value); }
      }
      public DateTime PerdidasHasta3 {
        get { return mPerdidasHasta3; }
        set { mPerdidasHasta3 = LibConvert.DateToDbValue(value); }
      }
      public decimal MontoPerdidas3 {
        get { return mMontoPerdidas3; }
        set { mMontoPerdidas3 = value; }
      }
      public bool CalculoForzadoPerInv {
        get { return mCalculoForzadoPerInv; }
        set { mCalculoForzadoPerInv = value; }
      }
      public decimal InvAntActividadIndus {
        get { return mInvAntActividadIndus; }
        set { mInvAntActividadIndus = value; }
      }
      public decimal InvEstActividadIndus {
        get { return mInvEstActividadIndus; }
        set { mInvEstActividadIndus = value; }
      }
      public decimal RebajaActividadIndustriales {
        get { return mRebajaActividadIndustriales; }
        set { mRebajaActividadIndustriales = value; }
      }
      public decimal InvAntActividadAgric {
        get { return mInvAntActividadAgric; }
        set { mInvAntActividadAgric = value; }
      }
      public decimal InvEstActividadAgric {
        get { return mInvEstActividadAgric; }
        set { mInvEstActividadAgric = value; }
      }
      public decimal RebajaActividadAgricolas {
        get { return mRebajaActividadAgricolas; }
        set { mRebajaActividadAgricolas = value; }
      }
      public decimal TotalRebajasTarifa2 {
        get { return mTotalRebajasTarifa2; }
        set { mTotalRebajasTarifa2 = value; }
      }
      /// <summary>
      /// Period text cut to 9 characters, the same limit used for the second excess-tax slot.
      /// </summary>
      public string ImpExcesEjercicio1 {
        get { return mImpExcesEjercicio1; }
        set { mImpExcesEjercicio1 = LibString.Mid(value, 0, 9); }
      }
      public string DeclaracionH1 {
        get { return mDeclaracionH1; }
        set { mDeclaracionH1 = LibString.Mid(value, 0, 6); }
      }
      public string DeclaracionNo1 {
        get { return mDeclaracionNo1; }
        set { mDeclaracionNo1 = LibString.Mid(value, 0, 15); }
      }
      public decimal ImpExcesHidrocarburos1 {
        get { return mImpExcesHidrocarburos1; }
        set { mImpExcesHidrocarburos1 = value; }
      }
      public string ImpExcesEjercicio2 {
        get { return mImpExcesEjercicio2; }
        set { mImpExcesEjercicio2 = LibString.Mid(value, 0, 9); }
      }
      public string DeclaracionH2 {
        get { return mDeclaracionH2; }
        set { mDeclaracionH2 = LibString.Mid(value, 0, 6); }
      }
      public string DeclaracionNo2 {
        get { return mDeclaracionNo2; }
        set { mDeclaracionNo2 = LibString.Mid(value, 0, 15); }
      }
      public decimal ImpExcesHidrocarburos2 {
        get { return mImpExcesHidrocarburos2; }
        set { mImpExcesHidrocarburos2 = value; }
      }
      public DateTime ExcedenteDesde1 {
        get { return mExcedenteDesde1; }
        set { mExcedenteDesde1 = LibConvert.DateToDbValue(value); }
      }
      public DateTime ExcedenteHasta1 {
        get { return mExcedenteHasta1; }
        set { mExcedenteHasta1 = LibConvert.DateToDbValue(value); }
      }
      /// <summary>
      /// The form-number texts of all three excess slots are each cut to 15 characters.
      /// </summary>
      public string ExcedentePlanillaNo1 {
        get { return mExcedentePlanillaNo1; }
        set { mExcedentePlanillaNo1 = LibString.Mid(value, 0, 15); }
      }
      public decimal ExcedenteMonto1 {
        get { return mExcedenteMonto1; }
        set { mExcedenteMonto1 = value; }
      }
      public DateTime ExcedenteDesde2 {
        get { return mExcedenteDesde2; }
        set { mExcedenteDesde2 = LibConvert.DateToDbValue(value); }
      }
      public DateTime ExcedenteHasta2 {
        get { return mExcedenteHasta2; }
        set { mExcedenteHasta2 = LibConvert.DateToDbValue(value); }
      }
      public string ExcedentePlanillaNo2 {
        get { return mExcedentePlanillaNo2; }
        set { mExcedentePlanillaNo2 = LibString.Mid(value, 0, 15); }
      }
      public decimal ExcedenteMonto2 {
        get { return mExcedenteMonto2; }
        set { mExcedenteMonto2 = value; }
      }
      public DateTime ExcedenteDesde3 {
        get { return mExcedenteDesde3; }
        set { mExcedenteDesde3 = LibConvert.DateToDbValue(value); }
      }
      public DateTime ExcedenteHasta3 {
        get { return mExcedenteHasta3; }
        set { mExcedenteHasta3 = LibConvert.DateToDbValue(value); }
      }
      public string ExcedentePlanillaNo3 {
        get { return mExcedentePlanillaNo3; }
        set { mExcedentePlanillaNo3 = LibString.Mid(value, 0, 15); }
      }
      public decimal ExcedenteMonto3 {
        get { return mExcedenteMonto3; }
        set { mExcedenteMonto3 = value; }
      }
      public bool CalculoManualPorciones {
        get { return mCalculoManualPorciones; }
        set { mCalculoManualPorciones = value; }
      }
      /// <summary>
      /// Count stored as given; it is not compared with the number of rows in ArrayPorciones.
      /// </summary>
      public int Porciones {
        get { return mPorciones; }
        set { mPorciones = value; }
      }
      public string NombreContador {
        get { return mNombreContador; }
        // Cut to 20 characters.
        set { mNombreContador = LibString.Mid(value, 0, 20); }
      }
      public string CiudadDePago {
        get { return mCiudadDePago; }
        // Cut to 30 characters, the longest text limit in the record.
        set { mCiudadDePago = LibString.Mid(value, 0, 30); }
      }
      /// <summary>
      /// Integer stored as assigned; nothing here computes it.
      /// </summary>
      public int DiasDeDistanciaAl2025 {
        get { return mDiasDeDistanciaAl2025; }
        set { mDiasDeDistanciaAl2025 = value; }
      }
      public bool ListoReconversion {
        get { return mListoReconversion; }
        set { mListoReconversion = value; }
      }
      /// <summary>
      /// The getter returns the array itself, so a caller that changes its rows changes this
      /// record. The setter stores the reference it is given.
      /// </summary>
      public recPorciones[] ArrayPorciones {
        get { return mArrayPorciones; }
        set { mArrayPorciones = value; }
      }
      /// <summary>Fixed length of the instalment array, as in the EPJ-28.</summary>
      public int NumeroDeFilasPorciones {
        // Constant 12, read by the constructor and ClrRecord to size the instalment rows.
        get { return 12; }
      }
      #endregion Propiedades

      #region Nombres de los campos
      /// <summary>
      /// Each GetFN_ method returns its property's name through nameof, so renaming a property
      /// changes the returned string with it and the two cannot drift apart.
      /// </summary>
      public string GetFN_ConsecutivoCompania() { return nameof(ConsecutivoCompania); }
      public string GetFN_ConsecutivoPlanilla() { return nameof(ConsecutivoPlanilla); }
      public string GetFN_EjercicioDesde() { return nameof(EjercicioDesde); }
      public string GetFN_EjercicioHasta() { return nameof(EjercicioHasta); }
      public string GetFN_MontoUnidadTributaria() { return nameof(MontoUnidadTributaria); }
      /// <summary>
      /// Returns the enum property's name, not TipoDeTarifaAsDB or TipoDeTarifaAsString; there are
      /// no name methods for those derived texts.
      /// </summary>
      public string GetFN_TipoDeTarifa() { return nameof(TipoDeTarifa); }
      public string GetFN_PorcentajeTarifa3() { return nameof(PorcentajeTarifa3); }
      public string GetFN_CodigoMoneda() { return nameof(CodigoMoneda); }
      public string GetFN_EsDeclModificativa() { return nameof(EsDeclModificativa); }
      public string GetFN_AnteriorH() { return nameof(AnteriorH); }
      public string GetFN_NoPlanilla() { return nameof(NoPlanilla); }
      public string GetFN_FechaDeclModificativa() { return nameof(FechaDeclModificativa); }
      public string GetFN_ProrrogaParaDeclarar() { return nameof(ProrrogaParaDeclarar); }
      public string GetFN_NoResolucion() { return nameof(NoResolucion); }
      public string GetFN_FechaResolucion() { return nameof(FechaResolucion); }
      public string GetFN_CalculoManualEnriqEstim() { return nameof(CalculoManualEnriqEstim); }
      public string GetFN_TipoDeTraslado() { return nameof(TipoDeTraslado); }
      public string GetFN_FechaAntDesde() { return nameof(FechaAntDesde); }
      public string GetFN_FechaAntHasta() { return nameof(FechaAntHasta); }
      public string GetFN_HDeclAnterior() { return nameof(HDeclAnterior); }
      public string GetFN_NoDeclAnterior() { return nameof(NoDeclAnterior); }
      public string GetFN_EnriquecGlobalNeto() { return nameof(EnriquecGlobalNeto); }
      public string GetFN_EnriquecGlobalNetoAjustado() { return nameof(EnriquecGlobalNetoAjustado); }
      public string GetFN_EnriquecNetoEstimado() { return nameof(EnriquecNetoEstimado); }
      public string GetFN_EnriquecimientoNetoEstimado() { return nameof(EnriquecimientoNetoEstimado); }
      public string GetFN_TotalSeccionDesgravamens() { return nameof(TotalSeccionDesgravamens); }
      public string GetFN_EnriqNetoOPerdidaFiscal() { return nameof(EnriqNetoOPerdidaFiscal); }
      public string GetFN_TotalPerdidasAnosAnteriores() { return nameof(TotalPerdidasAnosAnteriores); }
      public string GetFN_EnriquecNetoGravable12() { return nameof(EnriquecNetoGravable12); }
      public string GetFN_ImpuestoSegunTarifas() { return nameof(ImpuestoSegunTarifas); }
      public string GetFN_MontoRebajaPersonal() { return nameof(MontoRebajaPersonal); }
      public string GetFN_CargasDeFamilia() { return nameof(CargasDeFamilia); }
      public string GetFN_TotalCargasDeFamilia() { return nameof(TotalCargasDeFamilia); }
      public string GetFN_ExcedenteInvAnosAnteriores() { return nameof(ExcedenteInvAnosAnteriores); }
      public string GetFN_TotalRebajasInvEstimada() { return nameof(TotalRebajasInvEstimada); }
      public string GetFN_PorcentajesNuevasInversiones() { return nameof(PorcentajesNuevasInversiones); }
      public string GetFN_TotalNuevasInversiones() { return nameof(TotalNuevasInversiones); }
      public string GetFN_MontoRebajaActividadAgricola() { return nameof(MontoRebajaActividadAgricola); }
      public string GetFN_TotalRebajas() { return nameof(TotalRebajas); }
      public string GetFN_TotalImpuestoEjercicio() { return nameof(TotalImpuestoEjercicio); }
      public string GetFN_ImpuestoDelEjercicioT1() { return nameof(ImpuestoDelEjercicioT1); }
      public string GetFN_ImpuestoDelEjercicioT3() { return nameof(ImpuestoDelEjercicioT3); }
      public string GetFN_TotalImpuestoLiquidable() { return nameof(TotalImpuestoLiquidable); }
      public string GetFN_AnticipoImpRetenidos() { return nameof(AnticipoImpRetenidos); }
      public string GetFN_AnticipoEnajInmueble() { return nameof(AnticipoEnajInmueble); }
      public string GetFN_NoPlanillaDeclSustit() { return nameof(NoPlanillaDeclSustit); }
      public string GetFN_ImpPagadoDeclSustitu() { return nameof(ImpPagadoDeclSustitu); }
      public string GetFN_TotalImpPagadoEnExceso() { return nameof(TotalImpPagadoEnExceso); }
      public string GetFN_TotalExcedente() { return nameof(TotalExcedente); }
      public string GetFN_TotalRebajas1721() { return nameof(TotalRebajas1721); }
      public string GetFN_ImpuestoPorPagar() { return nameof(ImpuestoPorPagar); }
      public string GetFN_ImpuestoPorReintegrar() { return nameof(ImpuestoPorReintegrar); }
      public string GetFN_InstitutosDocentes() { return nameof(InstitutosDocentes); }
      public string GetFN_PrimasDeSeguro() { return nameof(PrimasDeSeguro); }
      public string GetFN_InteresePorPrestamo() { return nameof(InteresePorPrestamo); }
      public string GetFN_GastosMedicos() { return nameof(GastosMedicos); }
      public string GetFN_TotalDesgravamenesEnBs() { return nameof(TotalDesgravamenesEnBs); }
      public string GetFN_TotalDesgravamenUnicoEnBs() { return nameof(TotalDesgravamenUnicoEnBs); }
      public string GetFN_OptaDesgravamenUnico() { return nameof(OptaDesgravamenUnico); }
      /// <summary>
      /// Loss-slot names keep the slot number as a suffix from 1 to 3, matching the property names.
      /// </summary>
      public string GetFN_PerdidasDesde1() { return nameof(PerdidasDesde1); }
      public string GetFN_PerdidasHasta1() { return nameof(PerdidasHasta1); }
      public string GetFN_MontoPerdidas1() { return nameof(MontoPerdidas1); }
      public string GetFN_PerdidasDesde2() { return nameof(PerdidasDesde2); }
      public string GetFN_PerdidasHasta2() { return nameof(PerdidasHasta2); }
      public string GetFN_MontoPerdidas2() { return nameof(MontoPerdidas2); }
      public string GetFN_PerdidasDesde3() { return nameof(PerdidasDesde3); }
      public string GetFN_PerdidasHasta3() { return nameof(PerdidasHasta3); }
      public string GetFN_MontoPerdidas3() { return nameof(MontoPerdidas3); }
      public string GetFN_CalculoForzadoPerInv() { return nameof(CalculoForzadoPerInv); }
      public string GetFN_InvAntActividadIndus() { return nameof(InvAntActividadIndus); }
      public string GetFN_InvEstActividadIndus() { return nameof(InvEstActividadIndus); }
      public string GetFN_RebajaActividadIndustriales() { return nameof(RebajaActividadIndustriales); }
      public string GetFN_InvAntActividadAgric() { return nameof(InvAntActividadAgric); }
      public string GetFN_InvEstActividadAgric() { return nameof(InvEstActividadAgric); }
      public string GetFN_RebajaActividadAgricolas() { return nameof(RebajaActividadAgricolas); }
      public string GetFN_TotalRebajasTarifa2() { return nameof(TotalRebajasTarifa2); }
      /// <summary>
      /// Names for these excess-tax slots run only to suffix 2, since there are two such slots.
      /// </summary>
      public string GetFN_ImpExcesEjercicio1() { return nameof(ImpExcesEjercicio1); }
      public string GetFN_DeclaracionH1() { return nameof(DeclaracionH1); }
      public string GetFN_DeclaracionNo1() { return nameof(DeclaracionNo1); }
      public string GetFN_ImpExcesHidrocarburos1() { return nameof(ImpExcesHidrocarburos1); }
      public string GetFN_ImpExcesEjercicio2() { return nameof(ImpExcesEjercicio2); }
      public string GetFN_DeclaracionH2() { return nameof(DeclaracionH2); }
      public string GetFN_DeclaracionNo2() { return nameof(DeclaracionNo2); }
      public string GetFN_ImpExcesHidrocarburos2() { return nameof(ImpExcesHidrocarburos2); }
      /// <summary>
      /// Excess-slot names run to suffix 3, one for each of the three slots.
      /// </summary>
      public string GetFN_ExcedenteDesde1() { return nameof(ExcedenteDesde1); }
      public string GetFN_ExcedenteHasta1() { return nameof(ExcedenteHasta1); }
      public string GetFN_ExcedentePlanillaNo1() { return nameof(ExcedentePlanillaNo1); }
      public string GetFN_ExcedenteMonto1() { return nameof(ExcedenteMonto1); }
      public string GetFN_ExcedenteDesde2() { return nameof(ExcedenteDesde2); }
      public string GetFN_ExcedenteHasta2() { return nameof(ExcedenteHasta2); }
      public string GetFN_ExcedentePlanillaNo2() { return nameof(ExcedentePlanillaNo2); }
      public string GetFN_ExcedenteMonto2() { return nameof(ExcedenteMonto2); }
      public string GetFN_ExcedenteDesde3() { return nameof(ExcedenteDesde3); }
      public string GetFN_ExcedenteHasta3() { return nameof(ExcedenteHasta3); }
      public string GetFN_ExcedentePlanillaNo3() { return nameof(ExcedentePlanillaNo3); }
      public string GetFN_ExcedenteMonto3() { return nameof(ExcedenteMonto3); }
      public string GetFN_CalculoManualPorciones() { return nameof(CalculoManualPorciones); }
      public string GetFN_Porciones() { return nameof(Porciones); }
      public string GetFN_NombreContador() { return nameof(NombreContador); }
      public string GetFN_CiudadDePago() { return nameof(CiudadDePago); }
      public string GetFN_DiasDeDistanciaAl2025() { return nameof(DiasDeDistanciaAl2025); }
      /// <summary>
      /// Last name method. ArrayPorciones and NumeroDeFilasPorciones have no GetFN_ counterpart, so
      /// the instalment rows are not named through these methods.
      /// </summary>
      public string GetFN_ListoReconversion() { return nameof(ListoReconversion); }
      #endregion Nombres de los campos
   }
}
