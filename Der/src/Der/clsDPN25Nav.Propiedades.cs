/*
 * Holds the values of one declaration record for a navigator class derived from LibBaseNavigator,
 * as typed properties over private backing fields. Decimal and int properties store and return
 * exactly what is assigned. String setters keep only LibString.Mid(value, 0, N) for a fixed width
 * N, and DateTime setters store LibConvert.DateToDbValue(value), so reading a property can give
 * back something other than what was assigned. Many entries come in numbered slots: four
 * resolution slots, three period, future-exercise and AE slots, and two CCA_ and exceso slots. A
 * second region returns string literals used as field names.
 */
using System;
using LibCyretra.Base;
using LibCyretra.Navigator;
using System.Windows.Forms;
using Der;

namespace Der {
   public partial class clsDPN25Nav : LibBaseNavigator {

      #region Propiedades

      /// <summary>
      /// Stored as assigned, with no rounding or sign check. GetFN_AnticipoPorEnajDeInmuebles near
      /// the end of the class returns the matching name as a literal.
      /// </summary>
      public decimal AnticipoPorEnajDeInmuebles {
         get { return mAnticipoPorEnajDeInmuebles; }
         set { mAnticipoPorEnajDeInmuebles = value; }
      }
      /// <summary>
      /// The setter keeps LibString.Mid(value, 0, 15), start 0 and length 15, so the stored text is
      /// limited to 15 characters. How a null value is handled is up to LibString.Mid.
      /// </summary>
      public string AnticipoImpPlanillaNro {
         get { return mAnticipoImpPlanillaNro; }
         set { mAnticipoImpPlanillaNro = LibString.Mid(value, 0, 15); }
      }
      public decimal AnticipoPagadoEnEstimada {
         get { return mAnticipoPagadoEnEstimada; }
         set { mAnticipoPagadoEnEstimada = value; }
      }
      public decimal ImpuestoPagadoEnDecSustituida {
         get { return mImpuestoPagadoEnDecSustituida; }
         set { mImpuestoPagadoEnDecSustituida = value; }
      }
      /// <summary>
      /// This total is a stored value like any other: nothing in this class adds up the anticipo
      /// amounts above, so changing one of them leaves TotalAnticipos as it was until a caller sets
      /// it again.
      /// </summary>
      public decimal TotalAnticipos {
         get { return mTotalAnticipos; }
         set { mTotalAnticipos = value; }
      }
      /// <summary>
      /// Stored independently of TotalImpuestoLuegoIAE and the other tax totals below. Keeping
      /// these figures consistent with each other is the caller's job.
      /// </summary>
      public decimal TotalImpuesto {
         get { return mTotalImpuesto; }
         set { mTotalImpuesto = value; }
      }
      public decimal CreditoDelEjercicio {
         get { return mCreditoDelEjercicio; }
         set { mCreditoDelEjercicio = value; }
      }
      public decimal CrImpuestoIAEAcumulado {
         get { return mCrImpuestoIAEAcumulado; }
         set { mCrImpuestoIAEAcumulado = value; }
      }
      public decimal CrImpuestoIAEDelEjercicio {
         get { return mCrImpuestoIAEDelEjercicio; }
         set { mCrImpuestoIAEDelEjercicio = value; }
      }
      public decimal TotalImpuestoLuegoIAE {
         get { return mTotalImpuestoLuegoIAE; }
         set { mTotalImpuestoLuegoIAE = value; }
      }
      /// <summary>
      /// The three IAE figures are plain stored decimals. No relation between accumulated,
      /// current-exercise and transferable credit is enforced here.
      /// </summary>
      public decimal CreditoIAETrasladable {
         get { return mCreditoIAETrasladable; }
         set { mCreditoIAETrasladable = value; }
      }
      public decimal ImpPagadoExcesoEjercAnteriores {
         get { return mImpPagadoExcesoEjercAnteriores; }
         set { mImpPagadoExcesoEjercAnteriores = value; }
      }
      public decimal ImpPagadoExcesoACompensar {
         get { return mImpPagadoExcesoACompensar; }
         set { mImpPagadoExcesoACompensar = value; }
      }
      public decimal ImpuestoAPagarLuegoCompensacion {
         get { return mImpuestoAPagarLuegoCompensacion; }
         set { mImpuestoAPagarLuegoCompensacion = value; }
      }
      /// <summary>
      /// The CCP_ group stores one entry of four values. The text widths are 10 for the declaration
      /// number and tributo and 9 for the ejercicio; for example, an 11-character number keeps only
      /// what LibString.Mid(value, 0, 10) returns.
      /// </summary>
      public string CCP_NroDeclaracion {
         get { return mCCP_NroDeclaracion; }
         set { mCCP_NroDeclaracion = LibString.Mid(value, 0, 10); }
      }
      public string CCP_Tributo {
         get { return mCCP_Tributo; }
         set { mCCP_Tributo = LibString.Mid(value, 0, 10); }
      }
      public string CCP_Ejercicio {
         get { return mCCP_Ejercicio; }
         set { mCCP_Ejercicio = LibString.Mid(value, 0, 9); }
      }
      /// <summary>
      /// The amount that goes with the CCP_ texts above, stored as given.
      /// </summary>
      public decimal CCP_Monto {
         get { return mCCP_Monto; }
         set { mCCP_Monto = value; }
      }
      /// <summary>
      /// CCA_ slot 1 uses the same widths as the CCP_ group: 10 for RIF, declaration number and
      /// tributo, and 9 for ejercicio. It adds a cedente RIF, which the CCP_ group does not have.
      /// </summary>
      public string CCA_RifCedente1 {
         get { return mCCA_RifCedente1; }
         set { mCCA_RifCedente1 = LibString.Mid(value, 0, 10); }
      }
      public string CCA_NroDeclaracion1 {
         get { return mCCA_NroDeclaracion1; }
         set { mCCA_NroDeclaracion1 = LibString.Mid(value, 0, 10); }
      }
      public string CCA_Tributo1 {
         get { return mCCA_Tributo1; }
         set { mCCA_Tributo1 = LibString.Mid(value, 0, 10); }
      }
      public string CCA_Ejercicio1 {
         get { return mCCA_Ejercicio1; }
         set { mCCA_Ejercicio1 = LibString.Mid(value, 0, 9); }
      }
      public decimal CCA_Monto1 {
         get { return mCCA_Monto1; }
         set { mCCA_Monto1 = value; }
      }
      /// <summary>
      /// CCA_ slot 2 mirrors slot 1 field for field. Code that walks the slots must handle both
      /// suffixes, because there is no array behind them.
      /// </summary>
      public string CCA_RifCedente2 {
         get { return mCCA_RifCedente2; }
         set { mCCA_RifCedente2 = LibString.Mid(value, 0, 10); }
      }
      public string CCA_NroDeclaracion2 {
         get { return mCCA_NroDeclaracion2; }
         set { mCCA_NroDeclaracion2 = LibString.Mid(value, 0, 10); }
      }
      public string CCA_Tributo2 {
         get { return mCCA_Tributo2; }
         set { mCCA_Tributo2 = LibString.Mid(value, 0, 10); }
      }
      public string CCA_Ejercicio2 {
         get { return mCCA_Ejercicio2; }
         set { mCCA_Ejercicio2 = LibString.Mid(value, 0, 9); }
      }
      public decimal CCA_Monto2 {
         get { return mCCA_Monto2; }
         set { mCCA_Monto2 = value; }
      }
      /// <summary>
      /// Res_ slot 1 of 4. The resolution type is cut to 16 characters; RIF, resolution number and
      /// date are cut to 10.
      /// </summary>
      public string Res_TipoResolucion1 {
         get {return mRes_TipoResolucion1;}
         set {mRes_TipoResolucion1 = LibString.Mid(value, 0, 16);}
      }
      public string Res_RifCedente1 {
         get {return mRes_RifCedente1;}
         set {mRes_RifCedente1 = LibString.Mid(value, 0, 10);}
      }
      public string Res_NroResolucion1 {
         get {return mRes_NroResolucion1;}
         set {mRes_NroResolucion1 = LibString.Mid(value, 0, 10);}
      }
      /// <summary>
      /// This date is kept as text cut to 10 characters, not as a DateTime. Unlike Periodo1desde,
      /// it never passes through LibConvert.DateToDbValue, and no date format is checked.
      /// </summary>
      public string Res_Fecha1 {
         get { return mRes_Fecha1; }
         set { mRes_Fecha1 = LibString.Mid(value, 0, 10); }
      }
      public decimal Res_Monto1 {
         get { return mRes_Monto1; }
         set { mRes_Monto1 = value; }
      }
      /// <summary>
      /// Res_ slot 2, with the same widths as slot 1.
      /// </summary>
      public string Res_TipoResolucion2 {
         get {return mRes_TipoResolucion2;}
         set {mRes_TipoResolucion2 = LibString.Mid(value, 0, 16);}
      }
      public string Res_RifCedente2 {
         get {return mRes_RifCedente2;}
         set {mRes_RifCedente2 = LibString.Mid(value, 0, 10);}
      }
      public string Res_NroResolucion2 {
         get {return mRes_NroResolucion2;}
         set {mRes_NroResolucion2 = LibString.Mid(value, 0, 10);}
      }
      public string Res_Fecha2 {
         get { return mRes_Fecha2; }
         set { mRes_Fecha2 = LibString.Mid(value, 0, 10); }
      }
      public decimal Res_Monto2 {
         get { return mRes_Monto2; }
         set { mRes_Monto2 = value; }
      }
      /// <summary>
      /// Res_ slot 3, with the same widths as slot 1.
      /// </summary>
      public string Res_TipoResolucion3 {
         get {return mRes_TipoResolucion3;}
         set {mRes_TipoResolucion3 = LibString.Mid(value, 0, 16);}
      }
      public string Res_RifCedente3 {
         get {return mRes_RifCedente3;}
         set {mRes_RifCedente3 = LibString.Mid(value, 0, 10);}
      }
      public string Res_NroResolucion3 {
         get {return mRes_NroResolucion3;}
         set {mRes_NroResolucion3 = LibString.Mid(value, 0, 10);}
      }
      public string Res_Fecha3 {
         get { return mRes_Fecha3; }
         set { mRes_Fecha3 = LibString.Mid(value, 0, 10); }
      }
      public decimal Res_Monto3 {
         get { return mRes_Monto3; }
         set { mRes_Monto3 = value; }
      }
      /// <summary>
      /// Res_ slot 4, the last resolution slot. A fifth resolution would need a new set of
      /// properties and backing fields.
      /// </summary>
      public string Res_TipoResolucion4 {
         get {return mRes_TipoResolucion4;}
         set {mRes_TipoResolucion4 = LibString.Mid(value, 0, 16);}
      }
      public string Res_RifCedente4 {
         get {return mRes_RifCedente4;}
         set {mRes_RifCedente4 = LibString.Mid(value, 0, 10);}
      }
      public string Res_NroResolucion4 {
         get {return mRes_NroResolucion4;}
         set {mRes_NroResolucion4 = LibString.Mid(value, 0, 10);}
      }
      public string Res_Fecha4 {
         get { return mRes_Fecha4; }
         set { mRes_Fecha4 = LibString.Mid(value, 0, 10); }
      }
      public decimal Res_Monto4 {
         get { return mRes_Monto4; }
         set { mRes_Monto4 = value; }
      }
      /// <summary>
      /// A stored sum. Nothing here adds the Res_Monto or CCA_Monto values into it.
      /// </summary>
      public decimal TotalCompensacion {
         get { return mTotalCompensacion; }
         set { mTotalCompensacion = value; }
      }
      /// <summary>
      /// A separate field from ImpuestoAPagarLuegoCompensacion. Setting either one leaves the other
      /// unchanged.
      /// </summary>
      public decimal ImpuestoAPagarLuegoCompensacionC47 {
         get { return mImpuestoAPagarLuegoCompensacionC47; }
         set { mImpuestoAPagarLuegoCompensacionC47 = value; }
      }
      public decimal ImpPagadoExcesoNoCompensado {
         get { return mImpPagadoExcesoNoCompensado; }
         set { mImpPagadoExcesoNoCompensado = value; }
      }
      /// <summary>
      /// The four desgravamen amounts that follow are stored as assigned. TotalDesgravamenesEnBs is
      /// not derived from them in this class.
      /// </summary>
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
      /// <summary>
      /// A distinct value from TotalDesgravamenesEnBs. The class does not choose between the two;
      /// both can be set at the same time.
      /// </summary>
      public decimal TotalDesgravamenUnicoEnBs {
         get { return mTotalDesgravamenUnicoEnBs; }
         set { mTotalDesgravamenUnicoEnBs = value; }
      }
      /// <summary>
      /// Date setters store LibConvert.DateToDbValue(value) rather than the raw DateTime, so the
      /// getter returns the converted value. The name uses a lower-case "desde", unlike
      /// Periodo2Desde and Periodo3Desde, and must be referenced with that exact spelling.
      /// </summary>
      public DateTime Periodo1desde {
         get { return mPeriodo1desde; }
         set { mPeriodo1desde = LibConvert.DateToDbValue(value); }
      }
      public DateTime Periodo1Hasta {
         get { return mPeriodo1Hasta; }
         set { mPeriodo1Hasta = LibConvert.DateToDbValue(value); }
      }
      /// <summary>
      /// The loss for the period bounded by Periodo1desde and Periodo1Hasta. No check ties the
      /// amount to the dates or requires the start date to come before the end date.
      /// </summary>
      public decimal Perdida1 {
         get { return mPerdida1; }
         set { mPerdida1 = value; }
      }
      public DateTime Periodo2Desde {
         get { return mPeriodo2Desde; }
         set { mPeriodo2Desde = LibConvert.DateToDbValue(value); }
      }
      public DateTime Periodo2Hasta {
         get { return mPeriodo2Hasta; }
         set { mPeriodo2Hasta = LibConvert.DateToDbValue(value); }
      }
      public decimal Perdida2 {
         get { return mPerdida2; }
         set { mPerdida2 = value; }
      }
      public DateTime Periodo3Desde {
         get { return mPeriodo3Desde; }
         set { mPeriodo3Desde = LibConvert.DateToDbValue(value); }
      }
      public DateTime Periodo3Hasta {
         get { return mPeriodo3Hasta; }
         set { mPeriodo3Hasta = LibConvert.DateToDbValue(value); }
      }
      public decimal Perdida3 {
         get { return mPerdida3; }
         set { mPerdida3 = value; }
      }
      /// <summary>
      /// Three independent stored values with no link to MontoUnidadTributaria or to the Periodo
      /// slots in the shown code.
      /// </summary>
      public decimal ValorUT1 {
         get { return mValorUT1; }
         set { mValorUT1 = value; }
      }
      public decimal ValorUT2 {
         get { return mValorUT2; }
         set { mValorUT2 = value; }
      }
      public decimal ValorUT3 {
         get { return mValorUT3; }
         set { mValorUT3 = value; }
      }
      /// <summary>
      /// Stored separately. It is not recomputed from Perdida1 to Perdida3.
      /// </summary>
      public decimal TotalPerdidasAnosAnteriores {
         get { return mTotalPerdidasAnosAnteriores; }
         set { mTotalPerdidasAnosAnteriores = value; }
      }
      /// <summary>
      /// Future-exercise slot 1. The Hasta properties are spelled with a capital J
      /// (EJFuturoHasta1), while the Desde properties use EjFuturoDesde1.
      /// </summary>
      public DateTime EjFuturoDesde1 {
         get { return mEjFuturoDesde1; }
         set { mEjFuturoDesde1 = LibConvert.DateToDbValue(value); }
      }
      public DateTime EJFuturoHasta1 {
         get { return mEJFuturoHasta1; }
         set { mEJFuturoHasta1 = LibConvert.DateToDbValue(value); }
      }
      public decimal MontoEjFuturo1 {
         get { return mMontoEjFuturo1; }
         set { mMontoEjFuturo1 = value; }
      }
      public DateTime EjFuturoDesde2 {
         get { return mEjFuturoDesde2; }
         set { mEjFuturoDesde2 = LibConvert.DateToDbValue(value); }
      }
      public DateTime EJFuturoHasta2 {
         get { return mEJFuturoHasta2; }
         set { mEJFuturoHasta2 = LibConvert.DateToDbValue(value); }
      }
      public decimal MontoEjFuturo2 {
         get { return mMontoEjFuturo2; }
         set { mMontoEjFuturo2 = value; }
      }
      public DateTime EjFuturoDesde3 {
         get { return mEjFuturoDesde3; }
         set { mEjFuturoDesde3 = LibConvert.DateToDbValue(value); }
      }
      public DateTime EJFuturoHasta3 {
         get { return mEJFuturoHasta3; }
         set { mEJFuturoHasta3 = LibConvert.DateToDbValue(value); }
      }
      public decimal MontoEjFuturo3 {
         get { return mMontoEjFuturo3; }
         set { mMontoEjFuturo3 = value; }
      }
      /// <summary>
      /// A stored total, independent of MontoEjFuturo1 to MontoEjFuturo3.
      /// </summary>
      public decimal TotalEjFuturo {
         get { return mTotalEjFuturo; }
         set { mTotalEjFuturo = value; }
      }
      /// <summary>
      /// AE slot 1 of 3: two dates converted with LibConvert.DateToDbValue, a planilla number cut
      /// to 15 characters, and an amount.
      /// </summary>
      public DateTime AE_Desde1 {
         get { return mAE_Desde1; }
         set { mAE_Desde1 = LibConvert.DateToDbValue(value); }
      }
      public DateTime AE_Hasta1 {
         get { return mAE_Hasta1; }
         set { mAE_Hasta1 = LibConvert.DateToDbValue(value); }
      }
      /// <summary>
      /// Has the same 15-character width as AnticipoImpPlanillaNro and PlanillaNo1.
      /// </summary>
      public string NroPlanilla1 {
         get { return mNroPlanilla1; }
         set { mNroPlanilla1 = LibString.Mid(value, 0, 15); }
      }
      public decimal AE_Monto1 {
         get { return mAE_Monto1; }
         set { mAE_Monto1 = value; }
      }
      public DateTime AE_Desde2 {
         get { return mAE_Desde2; }
         set { mAE_Desde2 = LibConvert.DateToDbValue(value); }
      }
      public DateTime AE_Hasta2 {
         get { return mAE_Hasta2; }
         set { mAE_Hasta2 = LibConvert.DateToDbValue(value); }
      }
      public string NroPlanilla2 {
         get { return mNroPlanilla2; }
         set { mNroPlanilla2 = LibString.Mid(value, 0, 15); }
      }
      public decimal AE_Monto2 {
         get { return mAE_Monto2; }
         set { mAE_Monto2 = value; }
      }
      public DateTime AE_Desde3 {
         get { return mAE_Desde3; }
         set { mAE_Desde3 = LibConvert.DateToDbValue(value); }
      }
      public DateTime AE_Hasta3 {
         get { return mAE_Hasta3; }
         set { mAE_Hasta3 = LibConvert.DateToDbValue(value); }
      }
      public string NroPlanilla3 {
         get { return mNroPlanilla3; }
         set { mNroPlanilla3 = LibString.Mid(value, 0, 15); }
      }
      public decimal AE_Monto3 {
         get { return mAE_Monto3; }
         set { mAE_Monto3 = value; }
      }
      /// <summary>
      /// Three stored decimals. Nothing here derives them from the AE_Monto values or from a
      /// tax-unit value.
      /// </summary>
      public decimal UTexcedente1 {
         get { return mUTexcedente1; }
         set { mUTexcedente1 = value; }
      }
      public decimal UTexcedente2 {
         get { return mUTexcedente2; }
         set { mUTexcedente2 = value; }
      }
      public decimal UTexcedente3 {
         get { return mUTexcedente3; }
         set { mUTexcedente3 = value; }
      }
      /// <summary>
      /// Stored total. Setting AE_Monto or UTexcedente values does not change it.
      /// </summary>
      public decimal TotalExcedenteActEmp {
         get { return mTotalExcedenteActEmp; }
         set { mTotalExcedenteActEmp = value; }
      }
      /// <summary>
      /// Exceso slot 1: ejercicio cut to 9 characters, DeclH1 to 6 and PlanillaNo1 to 15, with
      /// ExcesoMonto1 as the amount.
      /// </summary>
      public string Ejercicio1 {
         get { return mEjercicio1; }
         set { mEjercicio1 = LibString.Mid(value, 0, 9); }
      }
      public string DeclH1 {
         get { return mDeclH1; }
         set { mDeclH1 = LibString.Mid(value, 0, 6); }
      }
      public string PlanillaNo1 {
         get { return mPlanillaNo1; }
         set { mPlanillaNo1 = LibString.Mid(value, 0, 15); }
      }
      public decimal ExcesoMonto1 {
         get { return mExcesoMonto1; }
         set { mExcesoMonto1 = value; }
      }
      /// <summary>
      /// Exceso slot 2, with the same widths as slot 1.
      /// </summary>
      public string Ejercicio2 {
         get { return mEjercicio2; }
         set { mEjercicio2 = LibString.Mid(value, 0, 9); }
      }
      public string DeclH2 {
         get { return mDeclH2; }
         set { mDeclH2 = LibString.Mid(value, 0, 6); }
      }
      public string PlanillaNo2 {
         get { return mPlanillaNo2; }
         set { mPlanillaNo2 = LibString.Mid(value, 0, 15); }
      }
      public decimal ExcesoMonto2 {
         get { return mExcesoMonto2; }
         set { mExcesoMonto2 = value; }
      }
      /// <summary>
      /// Stored separately from TotalExcedenteActEmp and from ExcesoMonto1 and ExcesoMonto2.
      /// </summary>
      public decimal TotalExcedente {
         get { return mTotalExcedente; }
         set { mTotalExcedente = value; }
      }
      /// <summary>
      /// The K_ amounts are stored as given. K_GanaciasFortuitas is spelled without the second "n",
      /// unlike the GananciasFortuitas names in the GetFN_ region.
      /// </summary>
      public decimal K_Regalias {
         get { return mK_Regalias; }
         set { mK_Regalias = value; }
      }
      public decimal K_DividendosMineros {
         get { return mK_DividendosMineros; }
         set { mK_DividendosMineros = value; }
      }
      public decimal K_DividendosPetroleros {
         get { return mK_DividendosPetroleros; }
         set { mK_DividendosPetroleros = value; }
      }
      public decimal K_OtrosDividendos {
         get { return mK_OtrosDividendos; }
         set { mK_OtrosDividendos = value; }
      }
      public decimal K_GanaciasFortuitas {
         get { return mK_GanaciasFortuitas; }
         set { mK_GanaciasFortuitas = value; }
      }
      public decimal K_EnriquecimientoNeto {
         get { return mK_EnriquecimientoNeto; }
         set { mK_EnriquecimientoNeto = value; }
      }
      /// <summary>
      /// An int with no range check, so zero or a negative count is accepted and stored.
      /// </summary>
      public int Porciones {
         get { return mPorciones; }
         set { mPorciones = value; }
      }
      /// <summary>
      /// The five payment-form amounts are independent. No sum of them is kept or compared with a
      /// total in this class.
      /// </summary>
      public decimal MontoEnEfectivo {
         get { return mMontoEnEfectivo; }
         set { mMontoEnEfectivo = value; }
      }
      public decimal MontoEnBonos {
         get { return mMontoEnBonos; }
         set { mMontoEnBonos = value; }
      }
      public decimal MontoEnCertificados {
         get { return mMontoEnCertificados; }
         set { mMontoEnCertificados = value; }
      }
      public decimal MontoChequeGerencia {
         get { return mMontoChequeGerencia; }
         set { mMontoChequeGerencia = value; }
      }
      public decimal MontoBonosDPN {
         get { return mMontoBonosDPN; }
         set { mMontoBonosDPN = value; }
      }
      /// <summary>
      /// Cut to 30 characters, the widest text limit in the class.
      /// </summary>
      public string CiudadDePago {
         get { return mCiudadDePago; }
         set { mCiudadDePago = LibString.Mid(value, 0, 30); }
      }
      /// <summary>
      /// Stored after LibConvert.DateToDbValue, like the other DateTime properties.
      /// </summary>
      public DateTime FechaDePago {
         get { return mFechaDePago; }
         set { mFechaDePago = LibConvert.DateToDbValue(value); }
      }
      /// <summary>
      /// Cut to 8 characters.
      /// </summary>
      public string NumeroLiquidacion {
         get { return mNumeroLiquidacion; }
         set { mNumeroLiquidacion = LibString.Mid(value, 0, 8); }
      }
      /// <summary>
      /// Cut to 20 characters, the same width as VarExtra.
      /// </summary>
      public string NombreContador {
         get { return mNombreContador; }
         set { mNombreContador = LibString.Mid(value, 0, 20); }
      }
      public decimal TotalRentasExentasParaProduc {
         get { return mTotalRentasExentasParaProduc; }
         set { mTotalRentasExentasParaProduc = value; }
      }
      public string VarExtra {
         get { return mVarExtra; }
         set { mVarExtra = LibString.Mid(value, 0, 20); }
      }
      /// <summary>
      /// A plain int, stored without validation.
      /// </summary>
      public int ConsecutivoSustitutiva {
         get { return mConsecutivoSustitutiva; }
         set { mConsecutivoSustitutiva = value; }
      }
      /// <summary>
      /// Stores the enum value as assigned. The two read-only properties below derive their text
      /// from this same field.
      /// </summary>
      public eTipoDeTarifa TipoDeTarifa {
         get { return mTipoDeTarifa; }
         set { mTipoDeTarifa = value; }
      }
      /// <summary>
      /// Casts the enum to int and passes it to LibConvert.EnumToDbValue. Reordering or renumbering
      /// the members of eTipoDeTarifa changes the value this returns.
      /// </summary>
      public string TipoDeTarifaAsDB {
         get {
            return LibConvert.EnumToDbValue((int)this.mTipoDeTarifa);
         }
      }
      /// <summary>
      /// Creates a new clsETipoDeTarifa on every read and asks it for the text of the enum's int
      /// value. It has no setter, so the tariff type can only be changed through TipoDeTarifa.
      /// </summary>
      public string TipoDeTarifaAsString {
         get {
            return new clsETipoDeTarifa().ToString((int)this.mTipoDeTarifa);
         }
      }
      /// <summary>
      /// A decimal stored as given. No scale or range, such as 0 to 1 or 0 to 100, is enforced.
      /// </summary>
      public decimal PorcentajeTarifa3 {
         get { return mPorcentajeTarifa3; }
         set { mPorcentajeTarifa3 = value; }
      }
      /// <summary>
      /// Cut to 4 characters.
      /// </summary>
      public string CodigoMoneda {
         get { return mCodigoMoneda; }
         set { mCodigoMoneda = LibString.Mid(value, 0, 4); }
      }
      /// <summary>
      /// A stored int. It is not computed from any date in this class.
      /// </summary>
      public int DiasDeDistanciaAl2025 {
         get { return mDiasDeDistanciaAl2025; }
         set { mDiasDeDistanciaAl2025 = value; }
      }
      /// <summary>
      /// The getter hands back the stored array reference itself. Changing an element through it
      /// changes the array this object holds, and assigning null is accepted.
      /// </summary>
      public recDPNReajustePorInflacion[] ArrayDPNReajustePorInflacion {
         get { return mArrayDPNReajustePorInflacion; }
         set { mArrayDPNReajustePorInflacion = value; }
      }
      public recDPNEstadoDemostrativo[] ArrayDPNEstadoDemostrativo {
         get { return mArrayDPNEstadoDemostrativo; }
         set { mArrayDPNEstadoDemostrativo = value; }
      }
      public recDPNEstadoDemostrativoFET[] ArrayDPNEstadoDemostrativoFET {
         get { return mArrayDPNEstadoDemostrativoFET; }
         set { mArrayDPNEstadoDemostrativoFET = value; }
      }
      /// <summary>
      /// Fixed row counts of 17, 67 and 7 for the three arrays above. They are constants and do not
      /// reflect the length of whatever array is currently assigned.
      /// </summary>
      public int NumeroDeFilasDPNReajustePorInflacion { get { return 17; } }
      public int NumeroDeFilasDPNEstadoDemostrativo { get { return 67; } }
      public int NumeroDeFilasDPNEstadoDemostrativoFET { get { return 7; } }

      #endregion Propiedades

      #region Metodos Generados
      /// <summary>
      /// Each GetFN_ method returns a literal string equal to the part of its own name after
      /// "GetFN_". For example, GetFN_ConsecutivoCompania() returns "ConsecutivoCompania". None of
      /// them reads instance state.
      /// </summary>
      public string GetFN_ConsecutivoCompania() { return "ConsecutivoCompania"; }
      public string GetFN_ConsecutivoPlanilla() { return "ConsecutivoPlanilla"; }
      public string GetFN_EjercicioHasta() { return "EjercicioHasta"; }
      public string GetFN_EjercicioDesde() { return "EjercicioDesde"; }
      public string GetFN_MontoUnidadTributaria() { return "MontoUnidadTributaria"; }
      public string GetFN_TienePapelesDeTrabajo() { return "TienePapelesDeTrabajo"; }
      /// <summary>
      /// The literal contains the digits 2002 exactly as in the method name.
      /// </summary>
      public string GetFN_CompensarPerdidasTerr2002() { return "CompensarPerdidasTerr2002"; }
      public string GetFN_ConsecutivoPapelesDeTrabajo() { return "ConsecutivoPapelesDeTrabajo"; }
      public string GetFN_OptaDesgravamenUnico() { return "OptaDesgravamenUnico"; }
      public string GetFN_EsDeclSustitutiva() { return "EsDeclSustitutiva"; }
      public string GetFN_AnteriorH() { return "AnteriorH"; }
      public string GetFN_NoPlanilla() { return "NoPlanilla"; }
      public string GetFN_FechaDeclSustitutiva() { return "FechaDeclSustitutiva"; }
      public string GetFN_ProrrogaParaDeclarar() { return "ProrrogaParaDeclarar"; }
      public string GetFN_NoResolucion() { return "NoResolucion"; }
      public string GetFN_FechaResolucion() { return "FechaResolucion"; }
      public string GetFN_EnriqoPerdidaFiscalTerritorial() { return "EnriqoPerdidaFiscalTerritorial"; }
      public string GetFN_SueldosSalarios() { return "SueldosSalarios"; }
      public string GetFN_TotalSeccionDesgravamenes() { return "TotalSeccionDesgravamenes"; }
      public string GetFN_TotalEnriquecimientoNetoOPerdidaFiscal() { return "TotalEnriquecimientoNetoOPerdidaFiscal"; }
      public string GetFN_TotalPerdidas() { return "TotalPerdidas"; }
      public string GetFN_EnriqGravablePerdidaFiscal() { return "EnriqGravablePerdidaFiscal"; }
      public string GetFN_EnriqoPerdidaFiscalExtraTerrit() { return "EnriqoPerdidaFiscalExtraTerrit"; }
      public string GetFN_RentaMundialGravableoPerdidaFiscal() { return "RentaMundialGravableoPerdidaFiscal"; }
      public string GetFN_ImpuestoSegunTarifas() { return "ImpuestoSegunTarifas"; }
      public string GetFN_ImpuestoAcredPagadoEnElExterior() { return "ImpuestoAcredPagadoEnElExterior"; }
      public string GetFN_TotalImpuestoDeterminado() { return "TotalImpuestoDeterminado"; }
      /// <summary>
      /// GetFN_TBImp_ and GetFN_TImpB_ return different strings ("TBImp_..." and "TImpB_..."). The
      /// two prefixes must not be swapped.
      /// </summary>
      public string GetFN_TBImp_EnriquecimientoGravable() { return "TBImp_EnriquecimientoGravable"; }
      public string GetFN_TImpB_EnriquecimientoGravable() { return "TImpB_EnriquecimientoGravable"; }
      public string GetFN_TotalEnriquecimientoGravable() { return "TotalEnriquecimientoGravable"; }
      public string GetFN_TBImp_GananciasFortuitas() { return "TBImp_GananciasFortuitas"; }
      public string GetFN_TImpB_GananciasFortuitas() { return "TImpB_GananciasFortuitas"; }
      public string GetFN_TotalGananciasFortuitas() { return "TotalGananciasFortuitas"; }
      public string GetFN_ExBImp_EnriquecimientoGravable() { return "ExBImp_EnriquecimientoGravable"; }
      public string GetFN_ExImpB_EnriquecimientoGravable() { return "ExImpB_EnriquecimientoGravable"; }
      public string GetFN_Acr_EnriquecimientoGravable() { return "Acr_EnriquecimientoGravable"; }
      public string GetFN_TotalEnriqGravableExtra() { return "TotalEnriqGravableExtra"; }
      /// <summary>
      /// The dividend names come in sets of four prefixes (BImp_, ImpB_, Acr_, ImpProp_), one set
      /// each for mineros, petroleros and otros.
      /// </summary>
      public string GetFN_BImp_DividendosMineros() { return "BImp_DividendosMineros"; }
      public string GetFN_ImpB_DividendosMineros() { return "ImpB_DividendosMineros"; }
      public string GetFN_Acr_DividendosMineros() { return "Acr_DividendosMineros"; }
      public string GetFN_ImpProp_DividendosMineros() { return "ImpProp_DividendosMineros"; }
      public string GetFN_BImp_DividendosPetroleros() { return "BImp_DividendosPetroleros"; }
      public string GetFN_ImpB_DividendosPetroleros() { return "ImpB_DividendosPetroleros"; }
      public string GetFN_Acr_DividendosPetroleros() { return "Acr_DividendosPetroleros"; }
      public string GetFN_ImpProp_DividendosPetroleros() { return "ImpProp_DividendosPetroleros"; }
      public string GetFN_BImp_OtrosDividendos() { return "BImp_OtrosDividendos"; }
      public string GetFN_ImpB_OtrosDividendos() { return "ImpB_OtrosDividendos"; }
      public string GetFN_Acr_OtrosDividendos() { return "Acr_OtrosDividendos"; }
      public string GetFN_ImpProp_OtrosDividendos() { return "ImpProp_OtrosDividendos"; }
      /// <summary>
      /// The fortuitous-gains set uses Ex-prefixed variants (ExBImp_, ExImpB_, ExAcr_, ExImpProp_)
      /// instead of the plain prefixes.
      /// </summary>
      public string GetFN_ExBImp_GananciasFortuitas() { return "ExBImp_GananciasFortuitas"; }
      public string GetFN_ExImpB_GananciasFortuitas() { return "ExImpB_GananciasFortuitas"; }
      public string GetFN_ExAcr_GananciasFortuitas() { return "ExAcr_GananciasFortuitas"; }
      public string GetFN_ExImpProp_GananciasFortuitas() { return "ExImpProp_GananciasFortuitas"; }
      public string GetFN_TotalImpuestoProporcional() { return "TotalImpuestoProporcional"; }
      public string GetFN_TotalImpuestoAutoliqAntesRebajas() { return "TotalImpuestoAutoliqAntesRebajas"; }
      public string GetFN_MontoRebajaPersonal() { return "MontoRebajaPersonal"; }
      public string GetFN_CargasDeFamilia() { return "CargasDeFamilia"; }
      /// <summary>
      /// The literal keeps the capital A in "FAmilia" exactly as written, so any lookup by this
      /// name must use the same spelling.
      /// </summary>
      public string GetFN_TotalCargasDeFAmilia() { return "TotalCargasDeFAmilia"; }
      public string GetFN_TotalFuturoMonto1() { return "TotalFuturoMonto1"; }
      public string GetFN_NuevasInverActividadesIndusOAgro() { return "NuevasInverActividadesIndusOAgro"; }
      public string GetFN_TotalRebajasAlImptoAutoliquidado() { return "TotalRebajasAlImptoAutoliquidado"; }
      public string GetFN_TotalImpuestoDelEjercicio() { return "TotalImpuestoDelEjercicio"; }
      public string GetFN_ImpuestosRetenidosEnElEjercicio() { return "ImpuestosRetenidosEnElEjercicio"; }
      /// <summary>
      /// This name and the next match the properties AnticipoPorEnajDeInmuebles and
      /// AnticipoImpPlanillaNro at the top of the class. No other GetFN_ name shown here has a
      /// property of the same name.
      /// </summary>
      public string GetFN_AnticipoPorEnajDeInmuebles() { return "AnticipoPorEnajDeInmuebles"; }
      public string GetFN_AnticipoImpPlanillaNro() { return "AnticipoImpPlanillaNro"; }
      #endregion Metodos Generados
   }
}
