/*
 * Holds one EPJ-28 record in memory for the table named by GetTableName: typed fields, a reset
 * routine that seeds defaults, and properties that clean up input as it is written. Strings are
 * cut to fixed widths with LibString.Mid, and dates are passed through LibConvert.DateToDbValue.
 * Each enum has a database value and a display text. Totals and other derived amounts have only
 * getters here, so they change only through direct writes to their fields inside the class, as
 * ClrRecord does when it zeroes them. The constructor builds the portions helper and its row
 * array, and ClrRecord then fills every field, with some defaults taken from the current company
 * and the general parameters.
 */
using System;
using LibCyretra.Base;
using LibCyretra.Navigator;

namespace Der {
   public partial class clsEpj28Nav : LibBaseNavigator {

      /// <summary>
      /// Company key of the record. ClrRecord copies it from clsCompaniaActual, so a cleared record
      /// always belongs to the company that is active at that moment.
      /// </summary>
      private int mConsecutivoCompania;
      /// <summary>
      /// Record number within the company. ClrRecord sets it to zero, so a cleared record starts
      /// with no number.
      /// </summary>
      private int mConsecutivoPlanilla;
      private DateTime mEjercicioDesde;
      private DateTime mEjercicioHasta;
      private decimal mMontoUnidadTributaria;
      /// <summary>
      /// Tariff type that decides which group of rebates applies. ClrRecord copies it from the
      /// current company instead of a fixed enum value.
      /// </summary>
      private eTipoDeTarifa mTipoDeTarifa;
      /// <summary>
      /// Percentage that goes with the third tariff. ClrRecord also copies it from the current
      /// company, so it stays consistent with TipoDeTarifa after a reset.
      /// </summary>
      private decimal mPorcentajeTarifa3;
      private string mCodigoMoneda;
      /// <summary>
      /// Layout the record is saved in. ClrRecord writes this field twice; the later value from
      /// clsParametrosGeneralesActual.CargaDeEpj28EnBaseA is the one that stays.
      /// </summary>
      private ePlanillaEPJ28 mPlanillaGrabadaEnBaseA;
      /// <summary>
      /// Marks an amending return. AnteriorH, NoPlanilla and FechaDeclModificativa hold the details
      /// of the earlier return that it amends.
      /// </summary>
      private bool mEsDeclModificativa;
      private string mAnteriorH;
      private string mNoPlanilla;
      private DateTime mFechaDeclModificativa;
      private bool mProrrogaParaDeclarar;
      private string mNoResolucion;
      private DateTime mFechaResolucion;
      /// <summary>
      /// Start of the derived amounts. They have only getters, so code outside this class can read
      /// them but cannot set them.
      /// </summary>
      private decimal mEnriquecNetoGravable12;
      private decimal mImpuestoSegunTarifas;
      private decimal mTotalRebajas;
      private decimal mImpuestoMenosRebajas;
      private decimal mTotalImpuestoLiquidable;
      private decimal mAnticipoImpRetenidos;
      private decimal mAnticipoEnajInmueble;
      private string mNoPlanillaDeclSustit;
      private decimal mImpPagadoDeclSustitu;
      private decimal mOtrasRebajas;
      private decimal mTotalRebajas1217;
      private decimal mImpuestoPorPagar;
      private decimal mImpuestoPorReintegrar;
      /// <summary>
      /// When true, the estimated income figures below are entered by hand. The flag is only stored
      /// here.
      /// </summary>
      private bool mCalculoManualEnriqEstim;
      /// <summary>
      /// Transfer type. ClrRecord takes its default from
      /// clsParametrosGeneralesActual.TipoDeTrasladoEPJ.
      /// </summary>
      private eTipoDeTrasladoEstimada mTipoDeTraslado;
      /// <summary>
      /// Details of the earlier return (dates, number and income amounts) used for the estimate.
      /// The ET_ fields further down repeat the same shape as a second set.
      /// </summary>
      private DateTime mFechaAntDesde;
      private DateTime mFechaAntHasta;
      private string mHDeclAnterior;
      private string mNoDeclAnterior;
      private decimal mEnriquecGlobalNeto;
      private decimal mEnriquecGlobalNetoAjustado;
      private decimal mEnriquecNetoEstimado;
      /// <summary>
      /// Three slots for losses from earlier years, each with a from date, a to date and an amount.
      /// TotalPerdidasAnosAnteriores is their derived result and has only a getter.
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
      private decimal mTotalPerdidasAnosAnteriores;
      /// <summary>
      /// Flag for the forced calculation of the investment rebates. CalculoForzadoPerInvMinas is
      /// the matching flag for mining.
      /// </summary>
      private bool mCalculoForzadoPerInv;
      private decimal mExcedentesDeRebajas;
      /// <summary>
      /// Each rebate below has a pair of inputs (prior investment and estimated investment) and a
      /// derived rebate that has only a getter. There are four such groups, and TotalRebajasTarifa2
      /// sums them.
      /// </summary>
      private decimal mInvAntActividadIndus;
      private decimal mInvEstActividadIndus;
      private decimal mRebajaActividadIndustriales;
      private decimal mInvAntServTuristico;
      private decimal mInvEstServTuristico;
      private decimal mRebajaServTuristico;
      private decimal mInvAntActividadAgric;
      private decimal mInvEstActividadAgric;
      private decimal mRebajaActividadAgricolas;
      private decimal mInvAntMedioAmbiente;
      private decimal mInvEstMedioAmbiente;
      private decimal mRebajaMedioAmbiente;
      private decimal mTotalRebajasTarifa2;
      /// <summary>
      /// Mining rebates, kept apart from the four groups above. Their total is TotalRebajasTarifa3,
      /// which matches the separate PorcentajeTarifa3 field.
      /// </summary>
      private decimal mExcedentesDeRebajasMinas;
      private decimal mInvAnteriorMinas;
      private decimal mInvEstimadaMinas;
      private decimal mRebajaActividadMinera;
      private decimal mTotalRebajasTarifa3;
      private bool mCalculoForzadoPerInvMinas;
      /// <summary>
      /// Two slots for tax overpaid, each with a year, an H code, a return number and an amount.
      /// TotalImpPagadoEnExceso holds their derived sum.
      /// </summary>
      private string mImpExcesEjercicio1;
      private string mDeclaracionH1;
      private string mDeclaracionNo1;
      private decimal mImpExcesHidrocarburos1;
      private string mImpExcesEjercicio2;
      private string mDeclaracionH2;
      private string mDeclaracionNo2;
      private decimal mImpExcesHidrocarburos2;
      private decimal mTotalImpPagadoEnExceso;
      /// <summary>
      /// Three slots for surplus amounts, each with a from date, a to date, a form number and an
      /// amount. TotalExcedente holds their derived sum.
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
      private decimal mTotalExcedente;
      /// <summary>
      /// When true, Porciones is entered by hand instead of being worked out.
      /// </summary>
      private bool mCalculoManualPorciones;
      private int mPorciones;
      private string mNombreContador;
      private int mDiasDeDistanciaAl2025;
      private string mCiudadDePago;
      /// <summary>
      /// Portions helper. The constructor creates it for eTipoDePersonaFiscal.PersonaJuridica, and
      /// nothing in this file ever replaces it.
      /// </summary>
      private clsPorcionesNav insPorciones;
      /// <summary>
      /// Portion rows. The constructor sizes them by NumeroDeFilasPorciones through
      /// recPorciones.InitializeArray, which receives the field by reference.
      /// </summary>
      private recPorciones[] mArrayPorciones;
      private decimal mEnriquecNetooPerdidaFiscal;
      private decimal mRentaNetaMundial;
      private decimal mTotalImpuestoCas18;
      private decimal mCreditoDelEjercicioCas19;
      private decimal mCrImpuestoIAEDelEjercicio;
      private decimal mTotalImpuestoLuegoIAE;
      private decimal mCreditoIAETrasladable;
      /// <summary>
      /// Credit fields for the same taxpayer (CCP) and credits ceded by others (CCA), each with a
      /// declaration number, a tribute, a year and an amount.
      /// </summary>
      private string mCCP_NroDeclaracion;
      private string mCCP_Tributo;
      private string mCCP_Ejercicio;
      private decimal mCCP_Monto;
      private string mCCA_RifCedente1;
      private string mCCA_NroDeclaracion1;
      private string mCCA_Tributo1;
      private string mCCA_Ejercicio1;
      private decimal mCCA_Monto1;
      private string mCCA_RifCedente2;
      private string mCCA_NroDeclaracion2;
      private string mCCA_Tributo2;
      private string mCCA_Ejercicio2;
      private decimal mCCA_Monto2;
      /// <summary>
      /// Four resolution slots. Each has a type, a cedent RIF, a number, a date kept as a string
      /// rather than a DateTime, and an amount.
      /// </summary>
      private string mRes_TipoResolucion1;
      private string mRes_RifCedente1;
      private string mRes_NroResolucion1;
      private string mRes_Fecha1;
      private decimal mRes_Monto1;
      private string mRes_TipoResolucion2;
      private string mRes_RifCedente2;
      private string mRes_NroResolucion2;
      private string mRes_Fecha2;
      private decimal mRes_Monto2;
      private string mRes_TipoResolucion3;
      private string mRes_RifCedente3;
      /// <summary>
      /// Flag that sits among the resolution fields. ClrRecord resets it to false.
      /// </summary>
      private bool mListoReconversion;
      private string mRes_NroResolucion3;
      private string mRes_Fecha3;
      private decimal mRes_Monto3;
      private string mRes_TipoResolucion4;
      private string mRes_RifCedente4;
      private string mRes_NroResolucion4;
      private string mRes_Fecha4;
      private decimal mRes_Monto4;
      /// <summary>
      /// Total of the compensations and the two amounts that follow from it. All three have
      /// setters, since ClrRecord assigns them through properties.
      /// </summary>
      private decimal mTotalCompensacion;
      private decimal mImpuestoAPagarLuegoCompensacionC31;
      private decimal mImpPagadoExcesoNoCompensadoC32;
      /// <summary>
      /// Second set of earlier-return fields with the ET_ prefix. ClrRecord resets them the same
      /// way as FechaAntDesde through EnriquecNetoEstimado.
      /// </summary>
      private DateTime mET_FechaAntDesde;
      private DateTime mET_FechaAntHasta;
      private string mET_HDeclAnterior;
      private string mET_NoDeclAnterior;
      private decimal mET_EnriquecGlobalNeto;
      private decimal mET_EnriquecGlobalNetoAjustado;
      private decimal mET_EnriquecNetoEstimado;

      /// <summary>
      /// Builds the parts that ClrRecord does not create: the portions helper and a row array of
      /// NumeroDeFilasPorciones entries. ClrRecord is the step that sets the record's values.
      /// </summary>
      public clsEpj28Nav() {
        insPorciones = new clsPorcionesNav(eTipoDePersonaFiscal.PersonaJuridica);
        recPorciones.InitializeArray(ref mArrayPorciones, NumeroDeFilasPorciones);
      }

      #region LibBaseNavigator
      /// <summary>
      /// Title shown for this navigator in messages.
      /// </summary>
      public override string MessageName() { return "Declaración Estimada de Rentas y Pago para Personas Jurídicas (EPJ-28)"; }
      public override string ClassName() { return "clsEpj28Nav"; }
      /// <summary>
      /// Database table this record maps to.
      /// </summary>
      public override string GetTableName() { return "IGDer_Epj28"; }

      /// <summary>
      /// Resets every field to a new-record state. Fields that have setters are assigned through
      /// their properties, so empty strings go through the Mid cut and today's date goes through
      /// DateToDbValue, the same as user input. Fields that have only getters are written directly.
      /// </summary>
      public override void ClrRecord() {
       // Defaults that come from global state (current company, general parameters), so a reset
       // record depends on which company is active.
       ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
       ConsecutivoPlanilla = 0;
       EjercicioDesde = LibDate.Today();
       EjercicioHasta = LibDate.Today();
       MontoUnidadTributaria = 0;
       TipoDeTarifa = clsCompaniaActual.TipoDeTarifa;
       PorcentajeTarifa3 = clsCompaniaActual.PorcentajeTarifa3;
       CodigoMoneda = "";
       // This value is temporary. The last line of the method overwrites it from the general
       // parameters.
       PlanillaGrabadaEnBaseA = ePlanillaEPJ28.F2006;
       EsDeclModificativa = false;
       AnteriorH = "";
       NoPlanilla = "";
       // Date fields default to today and not to DateTime.MinValue. A cleared record therefore
       // always holds real dates, even for slots that are unused.
       FechaDeclModificativa = LibDate.Today();
       ProrrogaParaDeclarar = false;
       NoResolucion = "";
       FechaResolucion = LibDate.Today();
       // Derived totals have no setters, so they are zeroed through their fields.
       mEnriquecNetoGravable12 = 0;
       mImpuestoSegunTarifas = 0;
       mTotalRebajas = 0;
       mImpuestoMenosRebajas = 0;
       mTotalImpuestoLiquidable = 0;
       AnticipoImpRetenidos = 0;
       AnticipoEnajInmueble = 0;
       NoPlanillaDeclSustit = "";
       ImpPagadoDeclSustitu = 0;
       OtrasRebajas = 0;
       mTotalRebajas1217 = 0;
       mImpuestoPorPagar = 0;
       mImpuestoPorReintegrar = 0;
       CalculoManualEnriqEstim = false;
       // Default transfer type comes from the general parameters and not from a fixed enum value.
       TipoDeTraslado = clsParametrosGeneralesActual.TipoDeTrasladoEPJ;
       FechaAntDesde = LibDate.Today();
       FechaAntHasta = LibDate.Today();
       HDeclAnterior = "";
       NoDeclAnterior = "";
       EnriquecGlobalNeto = 0;
       EnriquecGlobalNetoAjustado = 0;
       EnriquecNetoEstimado = 0;
       PerdidasDesde1 = LibDate.Today();
       PerdidasHasta1 = LibDate.Today();
       MontoPerdidas1 = 0;
       PerdidasDesde2 = LibDate.Today();
       PerdidasHasta2 = LibDate.Today();
       MontoPerdidas2 = 0;
       PerdidasDesde3 = LibDate.Today();
       PerdidasHasta3 = LibDate.Today();
       MontoPerdidas3 = 0;
       // Derived total of the three loss slots, cleared directly because it has only a getter.
       mTotalPerdidasAnosAnteriores = 0;
       CalculoForzadoPerInv = false;
       ExcedentesDeRebajas = 0;
       InvAntActividadIndus = 0;
       InvEstActividadIndus = 0;
       // Derived rebates and their totals are zeroed through their fields, because each has only a
       // getter.
       mRebajaActividadIndustriales = 0;
       InvAntServTuristico = 0;
       InvEstServTuristico = 0;
       mRebajaServTuristico = 0;
       InvAntActividadAgric = 0;
       InvEstActividadAgric = 0;
       mRebajaActividadAgricolas = 0;
       InvAntMedioAmbiente = 0;
       InvEstMedioAmbiente = 0;
       mRebajaMedioAmbiente = 0;
       mTotalRebajasTarifa2 = 0;
       ExcedentesDeRebajasMinas = 0;
       InvAnteriorMinas = 0;
       InvEstimadaMinas = 0;
       mRebajaActividadMinera = 0;
       mTotalRebajasTarifa3 = 0;
       CalculoForzadoPerInvMinas = false;
       ImpExcesEjercicio1 = "";
       DeclaracionH1 = "";
       DeclaracionNo1 = "";
       ImpExcesHidrocarburos1 = 0;
       ImpExcesEjercicio2 = "";
       DeclaracionH2 = "";
       DeclaracionNo2 = "";
       ImpExcesHidrocarburos2 = 0;
       // Derived total of overpaid tax, cleared through its field.
       mTotalImpPagadoEnExceso = 0;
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
       // Derived surplus total, cleared through its field.
       mTotalExcedente = 0;
       CalculoManualPorciones = false;
       // Porciones starts at zero. No property in this file checks it against the number of
       // portion rows.
       Porciones = 0;
       NombreContador = "";
       CiudadDePago = "";
       DiasDeDistanciaAl2025 = 0;
       NombreOperador = "";
       FechaUltimaModificacion = LibDate.Today();
       EnriquecNetooPerdidaFiscal = 0;
       RentaNetaMundial = 0;
       TotalImpuestoCas18 = 0;
       CreditoDelEjercicioCas19 = 0;
       CrImpuestoIAEDelEjercicio = 0;
       TotalImpuestoLuegoIAE = 0;
       CreditoIAETrasladable = 0;
       CCP_NroDeclaracion = "";
       CCP_Tributo = "";
       CCP_Ejercicio = "";
       CCP_Monto = 0;
       CCA_RifCedente1 = "";
       CCA_NroDeclaracion1 = "";
       CCA_Tributo1 = "";
       CCA_Ejercicio1 = "";
       CCA_Monto1 = 0;
       CCA_RifCedente2 = "";
       CCA_NroDeclaracion2 = "";
       CCA_Tributo2 = "";
       CCA_Ejercicio2 = "";
       CCA_Monto2 = 0;
       Res_TipoResolucion1 = "";
       Res_RifCedente1 = "";
       Res_NroResolucion1 = "";
       Res_Fecha1 = "";
       Res_Monto1 = 0;
       Res_TipoResolucion2 = "";
       ListoReconversion = false;
       Res_RifCedente2 = "";
       Res_NroResolucion2 = "";
       Res_Fecha2 = "";
       Res_Monto2 = 0;
       Res_TipoResolucion3 = "";
       Res_RifCedente3 = "";
       Res_NroResolucion3 = "";
       Res_Fecha3 = "";
       Res_Monto3 = 0;
       Res_TipoResolucion4 = "";
       Res_RifCedente4 = "";
       Res_NroResolucion4 = "";
       Res_Fecha4 = "";
       Res_Monto4 = 0;
       TotalCompensacion = 0;
       ImpuestoAPagarLuegoCompensacionC31 = 0;
       ImpPagadoExcesoNoCompensadoC32 = 0;
       ET_FechaAntDesde = LibDate.Today();
       ET_FechaAntHasta = LibDate.Today();
       ET_HDeclAnterior = "";
       ET_NoDeclAnterior = "";
       ET_EnriquecGlobalNeto = 0;
       ET_EnriquecGlobalNetoAjustado = 0;
       ET_EnriquecNetoEstimado = 0;
       // Second write of PlanillaGrabadaEnBaseA. Because it runs last, the general parameter
       // setting wins over the F2006 value set earlier.
       PlanillaGrabadaEnBaseA = clsParametrosGeneralesActual.CargaDeEpj28EnBaseA;
      }
      #endregion LibBaseNavigator

      #region Propiedades

      public int ConsecutivoCompania {
        get { return mConsecutivoCompania; }
        set { mConsecutivoCompania = value; }
      }

      public int ConsecutivoPlanilla {
        get { return mConsecutivoPlanilla; }
        set { mConsecutivoPlanilla = value; }
      }

      public DateTime EjercicioDesde {
        get { return mEjercicioDesde; }
        // Every date setter passes the value through LibConvert.DateToDbValue, so the getter
        // returns the converted value and may not equal what was assigned.
        set { mEjercicioDesde = LibConvert.DateToDbValue(value); }
      }

      public DateTime EjercicioHasta {
        get { return mEjercicioHasta; }
        set { mEjercicioHasta = LibConvert.DateToDbValue(value); }
      }

      public decimal MontoUnidadTributaria {
        get { return mMontoUnidadTributaria; }
        set { mMontoUnidadTributaria = value; }
      }

      public eTipoDeTarifa TipoDeTarifa {
        get { return mTipoDeTarifa; }
        set { mTipoDeTarifa = value; }
      }

      /// <summary>
      /// Database form of the tariff: the enum is cast to int and passed to
      /// LibConvert.EnumToDbValue. The display text below creates a new clsETipoDeTarifa on each
      /// read.
      /// </summary>
      public string TipoDeTarifaAsDB {
        get { return LibConvert.EnumToDbValue((int)mTipoDeTarifa); }
      }
      public string TipoDeTarifaAsString {
        get { return new clsETipoDeTarifa().ToString((int)mTipoDeTarifa); }
      }

      public decimal PorcentajeTarifa3 {
        get { return mPorcentajeTarifa3; }
        set { mPorcentajeTarifa3 = value; }
      }

      public string CodigoMoneda {
        get { return mCodigoMoneda; }
        // Keeps only the first 4 characters. The other string setters use the same
        // LibString.Mid(value, 0, n) pattern with widths 6, 10, 12, 15, 16 or 9.
        set { mCodigoMoneda = LibString.Mid(value, 0, 4); }
      }

      public ePlanillaEPJ28 PlanillaGrabadaEnBaseA {
        get { return mPlanillaGrabadaEnBaseA; }
        set { mPlanillaGrabadaEnBaseA = value; }
      }

      /// <summary>
      /// Layout as a database value, built the same way as TipoDeTarifaAsDB.
      /// </summary>
      public string PlanillaGrabadaEnBaseAAsDB {
        get { return LibConvert.EnumToDbValue((int)mPlanillaGrabadaEnBaseA); }
      }
      public string PlanillaGrabadaEnBaseAAsString {
        get { return new clsEPlanillaEPJ28().ToString((int)mPlanillaGrabadaEnBaseA); }
      }

      public bool EsDeclModificativa {
        get { return mEsDeclModificativa; }
        set { mEsDeclModificativa = value; }
      }

      public string AnteriorH {
        get { return mAnteriorH; }
        // H code of the amended return, cut to 6 characters like the other H fields.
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
        set { mNoResolucion = LibString.Mid(value, 0, 15); }
      }

      public DateTime FechaResolucion {
        get { return mFechaResolucion; }
        set { mFechaResolucion = LibConvert.DateToDbValue(value); }
      }

      /// <summary>
      /// Derived result with only a getter; it reads back what was last written to the field.
      /// </summary>
      public decimal EnriquecNetoGravable12 {
        get { return mEnriquecNetoGravable12; }
      }

      public decimal ImpuestoSegunTarifas {
        get { return mImpuestoSegunTarifas; }
      }

      public decimal TotalRebajas {
        get { return mTotalRebajas; }
      }

      public decimal ImpuestoMenosRebajas {
        get { return mImpuestoMenosRebajas; }
      }

      public decimal TotalImpuestoLiquidable {
        get { return mTotalImpuestoLiquidable; }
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
        // Widest text cut in this file, at 16 characters.
        set { mNoPlanillaDeclSustit = LibString.Mid(value, 0, 16); }
      }

      public decimal ImpPagadoDeclSustitu {
        get { return mImpPagadoDeclSustitu; }
        set { mImpPagadoDeclSustitu = value; }
      }

      public decimal OtrasRebajas {
        get { return mOtrasRebajas; }
        set { mOtrasRebajas = value; }
      }

      /// <summary>
      /// Derived total of the rebates, with only a getter like the other computed amounts.
      /// </summary>
      public decimal TotalRebajas1217 {
        get { return mTotalRebajas1217; }
      }

      /// <summary>
      /// Amount to pay and amount to refund are both derived and have only getters; nothing in this
      /// file links one to the other.
      /// </summary>
      public decimal ImpuestoPorPagar {
        get { return mImpuestoPorPagar; }
      }

      public decimal ImpuestoPorReintegrar {
        get { return mImpuestoPorReintegrar; }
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
      /// Transfer type as a database value and as display text, following the same pattern as the
      /// tariff type.
      /// </summary>
      public string TipoDeTrasladoAsDB {
        get { return LibConvert.EnumToDbValue((int)mTipoDeTraslado); }
      }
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

      /// <summary>
      /// Derived total of the three loss amounts; ClrRecord sets it to zero.
      /// </summary>
      public decimal TotalPerdidasAnosAnteriores {
        get { return mTotalPerdidasAnosAnteriores; }
      }

      public bool CalculoForzadoPerInv {
        get { return mCalculoForzadoPerInv; }
        set { mCalculoForzadoPerInv = value; }
      }

      public decimal ExcedentesDeRebajas {
        get { return mExcedentesDeRebajas; }
        set { mExcedentesDeRebajas = value; }
      }

      public decimal InvAntActividadIndus {
        get { return mInvAntActividadIndus; }
        set { mInvAntActividadIndus = value; }
      }

      public decimal InvEstActividadIndus {
        get { return mInvEstActividadIndus; }
        set { mInvEstActividadIndus = value; }
      }

      /// <summary>
      /// Rebate for the industrial group; only a getter, derived from InvAntActividadIndus and
      /// InvEstActividadIndus.
      /// </summary>
      public decimal RebajaActividadIndustriales {
        get { return mRebajaActividadIndustriales; }
      }

      public decimal InvAntServTuristico {
        get { return mInvAntServTuristico; }
        set { mInvAntServTuristico = value; }
      }

      public decimal InvEstServTuristico {
        get { return mInvEstServTuristico; }
        set { mInvEstServTuristico = value; }
      }

      public decimal RebajaServTuristico {
        get { return mRebajaServTuristico; }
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
      }

      public decimal InvAntMedioAmbiente {
        get { return mInvAntMedioAmbiente; }
        set { mInvAntMedioAmbiente = value; }
      }

      public decimal InvEstMedioAmbiente {
        get { return mInvEstMedioAmbiente; }
        set { mInvEstMedioAmbiente = value; }
      }

      public decimal RebajaMedioAmbiente {
        get { return mRebajaMedioAmbiente; }
      }

      /// <summary>
      /// Sum of the four rebate groups, with only a getter.
      /// </summary>
      public decimal TotalRebajasTarifa2 {
        get { return mTotalRebajasTarifa2; }
      }

      public decimal ExcedentesDeRebajasMinas {
        get { return mExcedentesDeRebajasMinas; }
        set { mExcedentesDeRebajasMinas = value; }
      }

      public decimal InvAnteriorMinas {
        get { return mInvAnteriorMinas; }
        set { mInvAnteriorMinas = value; }
      }

      public decimal InvEstimadaMinas {
        get { return mInvEstimadaMinas; }
        set { mInvEstimadaMinas = value; }
      }

      public decimal RebajaActividadMinera {
        get { return mRebajaActividadMinera; }
      }

      /// <summary>
      /// Total of the mining rebate, with only a getter.
      /// </summary>
      public decimal TotalRebajasTarifa3 {
        get { return mTotalRebajasTarifa3; }
      }

      public bool CalculoForzadoPerInvMinas {
        get { return mCalculoForzadoPerInvMinas; }
        set { mCalculoForzadoPerInvMinas = value; }
      }

      /// <summary>
      /// Year for the first overpaid-tax slot, kept as a 9-character string and not as a date.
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

      /// <summary>
      /// Derived sum of the two overpaid-tax amounts.
      /// </summary>
      public decimal TotalImpPagadoEnExceso {
        get { return mTotalImpPagadoEnExceso; }
      }

      public DateTime ExcedenteDesde1 {
        get { return mExcedenteDesde1; }
        set { mExcedenteDesde1 = LibConvert.DateToDbValue(value); }
      }

      public DateTime ExcedenteHasta1 {
        get { return mExcedenteHasta1; }
        set { mExcedenteHasta1 = LibConvert.DateToDbValue(value); }
      }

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

      /// <summary>
      /// Derived sum of the three surplus amounts.
      /// </summary>
      public decimal TotalExcedente {
        get { return mTotalExcedente; }
      }

      /// <summary>
      /// Manual-portions flag. Porciones below accepts any int, and the setter does not check it
      /// against this flag.
      /// </summary>
      public bool CalculoManualPorciones {
        get { return mCalculoManualPorciones; }
        set { mCalculoManualPorciones = value; }
      }

      /// <summary>
      /// Number of portions. There is no range check, so zero or a negative value is stored as
      /// given.
      /// </summary>
      public int Porciones {
        get { return mPorciones; }
        set { mPorciones = value; }
      }
      #endregion Propiedades
   }
}
