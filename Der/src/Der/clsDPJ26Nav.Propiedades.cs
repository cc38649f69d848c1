/*
 * Holds one tax-form record as public properties over private backing fields, and exposes the
 * literal column names used for those fields. Decimal and integer properties store and return
 * values unchanged. String setters pass input through LibString.Mid with a fixed width for each
 * field, and DateTime setters pass it through LibConvert.DateToDbValue, so a value read back can
 * differ from the value written. Repeating groups on the form are spread over numbered properties,
 * except three detail tables, which are held as record arrays with fixed row-count properties
 * beside them. The GetFN_ methods return string literals that are not derived from the property
 * names.
 */
using System;
using LibCyretra.Base;
using LibCyretra.Navigator;

namespace Der {
   public partial class clsDPJ26Nav : LibBaseNavigator {

      #region Declaraciones Privadas

      #endregion Declaraciones Privadas
      #region Propiedades

      /// <summary>
      /// Like every decimal property here, the setter stores the value as given, with no rounding
      /// and no range or sign check, so zero and negative amounts are kept exactly as written.
      /// </summary>
      public decimal CreditoIAETrasladable {
         get { return mCreditoIAETrasladable; }
         set { mCreditoIAETrasladable = value; }
      }

      public decimal ImpPagadoExcesoEjercAnteriores {
         get { return mImpPagadoExcesoEjercAnteriores; }
         set { mImpPagadoExcesoEjercAnteriores = value; }
      }

      /// <summary>
      /// These amounts are independent stored values, and none of these setters recalculates a
      /// related total. Changing one leaves ImpuestoAPagarLuegoCompensacion, TotalCompensacion and
      /// the others untouched.
      /// </summary>
      public decimal ImpPagadoExcesoACompensar {
         get { return mImpPagadoExcesoACompensar; }
         set { mImpPagadoExcesoACompensar = value; }
      }

      public decimal ImpuestoAPagarAntesCompensacion {
         get { return mImpuestoAPagarAntesCompensacion; }
         set { mImpuestoAPagarAntesCompensacion = value; }
      }

      /// <summary>
      /// The setter stores the result of LibString.Mid(value, 0, 10) instead of the raw text, so
      /// the last argument is this field's width rule. Text written here reads back as whatever
      /// that call returns, not necessarily the string passed in.
      /// </summary>
      public string CCP_NroDeclaracion {
         get { return mCCP_NroDeclaracion; }
         set { mCCP_NroDeclaracion = LibString.Mid(value, 0, 10); }
      }

      public string CCP_Tributo {
         get { return mCCP_Tributo; }
         set { mCCP_Tributo = LibString.Mid(value, 0, 10); }
      }

      /// <summary>
      /// Ejercicio fields use width 9, not the 10 used by the declaration number and Tributo beside
      /// them. Keep each width when adding a field of the same kind.
      /// </summary>
      public string CCP_Ejercicio {
         get { return mCCP_Ejercicio; }
         set { mCCP_Ejercicio = LibString.Mid(value, 0, 9); }
      }

      public decimal CCP_Monto {
         get { return mCCP_Monto; }
         set { mCCP_Monto = value; }
      }

      /// <summary>
      /// First of two CCA_ sets, suffixed 1 and 2, with the same shape: RifCedente, NroDeclaracion
      /// and Tributo at width 10, Ejercicio at width 9, and a decimal Monto stored unchecked.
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
      /// Second CCA_ set; its widths match set 1 field for field.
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
      /// First of four Res_ sets. TipoResolucion is the widest of them at 16, while RifCedente,
      /// NroResolucion and Fecha use 10.
      /// </summary>
      public string Res_TipoResolucion1 {
         get { return mRes_TipoResolucion1; }
         set { mRes_TipoResolucion1 = LibString.Mid(value, 0, 16); }
      }

      public string Res_RifCedente1 {
         get { return mRes_RifCedente1; }
         set { mRes_RifCedente1 = LibString.Mid(value, 0, 10); }
      }

      public string Res_NroResolucion1 {
         get { return mRes_NroResolucion1; }
         set { mRes_NroResolucion1 = LibString.Mid(value, 0, 10); }
      }

      /// <summary>
      /// Res_Fecha1 is a string, not a DateTime. It goes through LibString.Mid at width 10 and gets
      /// none of the LibConvert.DateToDbValue handling that the DateTime properties below receive.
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
      /// Second Res_ set, with the same widths as set 1: 16 for TipoResolucion, 10 for the other
      /// strings.
      /// </summary>
      public string Res_TipoResolucion2 {
         get { return mRes_TipoResolucion2; }
         set { mRes_TipoResolucion2 = LibString.Mid(value, 0, 16); }
      }

      public string Res_RifCedente2 {
         get { return mRes_RifCedente2; }
         set { mRes_RifCedente2 = LibString.Mid(value, 0, 10); }
      }

      public string Res_NroResolucion2 {
         get { return mRes_NroResolucion2; }
         set { mRes_NroResolucion2 = LibString.Mid(value, 0, 10); }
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
      /// Third Res_ set; its Fecha is again stored as text of width 10.
      /// </summary>
      public string Res_TipoResolucion3 {
         get { return mRes_TipoResolucion3; }
         set { mRes_TipoResolucion3 = LibString.Mid(value, 0, 16); }
      }

      public string Res_RifCedente3 {
         get { return mRes_RifCedente3; }
         set { mRes_RifCedente3 = LibString.Mid(value, 0, 10); }
      }

      public string Res_NroResolucion3 {
         get { return mRes_NroResolucion3; }
         set { mRes_NroResolucion3 = LibString.Mid(value, 0, 10); }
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
      /// Fourth and last Res_ set. Its widths match sets 1 to 3.
      /// </summary>
      public string Res_TipoResolucion4 {
         get { return mRes_TipoResolucion4; }
         set { mRes_TipoResolucion4 = LibString.Mid(value, 0, 16); }
      }

      public string Res_RifCedente4 {
         get { return mRes_RifCedente4; }
         set { mRes_RifCedente4 = LibString.Mid(value, 0, 10); }
      }

      public string Res_NroResolucion4 {
         get { return mRes_NroResolucion4; }
         set { mRes_NroResolucion4 = LibString.Mid(value, 0, 10); }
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
      /// TotalCompensacion is stored, not computed from the CCP_, CCA_ and Res_ amounts above, so
      /// setting those amounts leaves it unchanged.
      /// </summary>
      public decimal TotalCompensacion {
         get { return mTotalCompensacion; }
         set { mTotalCompensacion = value; }
      }

      public decimal ImpuestoAPagarLuegoCompensacion {
         get { return mImpuestoAPagarLuegoCompensacion; }
         set { mImpuestoAPagarLuegoCompensacion = value; }
      }

      public decimal ImpPagadoExcesoNoCompensado {
         get { return mImpPagadoExcesoNoCompensado; }
         set { mImpPagadoExcesoNoCompensado = value; }
      }

      /// <summary>
      /// The DateTime setters store LibConvert.DateToDbValue(value) instead of the value itself,
      /// and the getter applies no conversion back. A date read here is therefore the converted
      /// form, not necessarily the one written.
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
      /// Perdida1 to Perdida3 each follow their own Desde/Hasta pair. No setter checks that a
      /// period's start precedes its end or that a loss has a period.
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
      /// Three ValorUT values numbered 1 to 3. No code here links any of them to another property.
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
      /// MN_ and TR_ properties come in pairs, one pair per category. Each pair is two separately
      /// stored decimals, and no setter copies or compares one against the other.
      /// </summary>
      public decimal MN_PorInvPetrolera {
         get { return mMN_PorInvPetrolera; }
         set { mMN_PorInvPetrolera = value; }
      }

      public decimal TR_PorInvPetrolera {
         get { return mTR_PorInvPetrolera; }
         set { mTR_PorInvPetrolera = value; }
      }

      public decimal MN_PorNuevaInversion {
         get { return mMN_PorNuevaInversion; }
         set { mMN_PorNuevaInversion = value; }
      }

      public decimal TR_PorNuevaInversion {
         get { return mTR_PorNuevaInversion; }
         set { mTR_PorNuevaInversion = value; }
      }

      /// <summary>
      /// ExcedenteOtraActividad stands alone between the pairs; it has no MN_/TR_ partner.
      /// </summary>
      public decimal ExcedenteOtraActividad {
         get { return mExcedenteOtraActividad; }
         set { mExcedenteOtraActividad = value; }
      }

      /// <summary>
      /// The MN_/TR_ pairs continue here with the same unchecked decimal storage.
      /// </summary>
      public decimal MN_PorActIndustrial {
         get { return mMN_PorActIndustrial; }
         set { mMN_PorActIndustrial = value; }
      }

      public decimal TR_PorActIndustrial {
         get { return mTR_PorActIndustrial; }
         set { mTR_PorActIndustrial = value; }
      }

      public decimal MN_PorServTuristico {
         get { return mMN_PorServTuristico; }
         set { mMN_PorServTuristico = value; }
      }

      public decimal TR_PorServTuristico {
         get { return mTR_PorServTuristico; }
         set { mTR_PorServTuristico = value; }
      }

      public decimal MN_PorActAgricola {
         get { return mMN_PorActAgricola; }
         set { mMN_PorActAgricola = value; }
      }

      public decimal TR_PorActAgricola {
         get { return mTR_PorActAgricola; }
         set { mTR_PorActAgricola = value; }
      }

      public decimal MN_PorMedioAmbiente {
         get { return mMN_PorMedioAmbiente; }
         set { mMN_PorMedioAmbiente = value; }
      }

      public decimal TR_PorMedioAmbiente {
         get { return mTR_PorMedioAmbiente; }
         set { mTR_PorMedioAmbiente = value; }
      }

      /// <summary>
      /// TotalRebajasSeccionH is stored, not summed from the TR_ values above, so it only changes
      /// when set directly.
      /// </summary>
      public decimal TotalRebajasSeccionH {
         get { return mTotalRebajasSeccionH; }
         set { mTotalRebajasSeccionH = value; }
      }

      /// <summary>
      /// Each of the three AE_ groups has a Desde and a Hasta date, both converted by
      /// LibConvert.DateToDbValue, plus a Monto stored as given. Nothing here orders the two dates.
      /// </summary>
      public DateTime AE_Desde1 {
         get { return mAE_Desde1; }
         set { mAE_Desde1 = LibConvert.DateToDbValue(value); }
      }

      public DateTime AE_Hasta1 {
         get { return mAE_Hasta1; }
         set { mAE_Hasta1 = LibConvert.DateToDbValue(value); }
      }

      public decimal AE_Monto1 {
         get { return mAE_Monto1; }
         set { mAE_Monto1 = value; }
      }

      /// <summary>
      /// Second AE_ group, built the same way as the first.
      /// </summary>
      public DateTime AE_Desde2 {
         get { return mAE_Desde2; }
         set { mAE_Desde2 = LibConvert.DateToDbValue(value); }
      }

      public DateTime AE_Hasta2 {
         get { return mAE_Hasta2; }
         set { mAE_Hasta2 = LibConvert.DateToDbValue(value); }
      }

      public decimal AE_Monto2 {
         get { return mAE_Monto2; }
         set { mAE_Monto2 = value; }
      }

      /// <summary>
      /// Third AE_ group.
      /// </summary>
      public DateTime AE_Desde3 {
         get { return mAE_Desde3; }
         set { mAE_Desde3 = LibConvert.DateToDbValue(value); }
      }

      public DateTime AE_Hasta3 {
         get { return mAE_Hasta3; }
         set { mAE_Hasta3 = LibConvert.DateToDbValue(value); }
      }

      public decimal AE_Monto3 {
         get { return mAE_Monto3; }
         set { mAE_Monto3 = value; }
      }

      /// <summary>
      /// UTexcedente1 to UTexcedente3 are plain stored decimals. Nothing here derives them from the
      /// AE_ amounts or the ValorUT values.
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
      /// TotalExcedenteActEmp is stored independently of the UTexcedente values; set it explicitly
      /// after changing them.
      /// </summary>
      public decimal TotalExcedenteActEmp {
         get { return mTotalExcedenteActEmp; }
         set { mTotalExcedenteActEmp = value; }
      }

      /// <summary>
      /// First of two groups of six: Ejercicio at width 9, DeclH at width 2, PlanillaNo at width
      /// 15, an ExcesoMonto decimal, and two converted dates.
      /// </summary>
      public string Ejercicio1 {
         get { return mEjercicio1; }
         set { mEjercicio1 = LibString.Mid(value, 0, 9); }
      }

      /// <summary>
      /// DeclH is the narrowest string field here: the setter passes width 2 to LibString.Mid.
      /// </summary>
      public string DeclH1 {
         get { return mDeclH1; }
         set { mDeclH1 = LibString.Mid(value, 0, 2); }
      }

      public string PlanillaNo1 {
         get { return mPlanillaNo1; }
         set { mPlanillaNo1 = LibString.Mid(value, 0, 15); }
      }

      public decimal ExcesoMonto1 {
         get { return mExcesoMonto1; }
         set { mExcesoMonto1 = value; }
      }

      public DateTime FechaDesdeEjercicio1 {
         get { return mFechaDesdeEjercicio1; }
         set { mFechaDesdeEjercicio1 = LibConvert.DateToDbValue(value); }
      }

      public DateTime FechaHastaEjercicio1 {
         get { return mFechaHastaEjercicio1; }
         set { mFechaHastaEjercicio1 = LibConvert.DateToDbValue(value); }
      }

      /// <summary>
      /// Second group, with the same widths and conversions as the first.
      /// </summary>
      public string Ejercicio2 {
         get { return mEjercicio2; }
         set { mEjercicio2 = LibString.Mid(value, 0, 9); }
      }

      public string DeclH2 {
         get { return mDeclH2; }
         set { mDeclH2 = LibString.Mid(value, 0, 2); }
      }

      public string PlanillaNo2 {
         get { return mPlanillaNo2; }
         set { mPlanillaNo2 = LibString.Mid(value, 0, 15); }
      }

      public decimal ExcesoMonto2 {
         get { return mExcesoMonto2; }
         set { mExcesoMonto2 = value; }
      }

      public DateTime FechaDesdeEjercicio2 {
         get { return mFechaDesdeEjercicio2; }
         set { mFechaDesdeEjercicio2 = LibConvert.DateToDbValue(value); }
      }

      public DateTime FechaHastaEjercicio2 {
         get { return mFechaHastaEjercicio2; }
         set { mFechaHastaEjercicio2 = LibConvert.DateToDbValue(value); }
      }

      /// <summary>
      /// TotalExcedente is another stored total that the ExcesoMonto setters do not update.
      /// </summary>
      public decimal TotalExcedente {
         get { return mTotalExcedente; }
         set { mTotalExcedente = value; }
      }

      /// <summary>
      /// The K_ amounts are six separately stored decimals with no relation enforced among them.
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
      /// Porciones is an int stored as given, so zero and negative counts are accepted.
      /// </summary>
      public int Porciones {
         get { return mPorciones; }
         set { mPorciones = value; }
      }

      /// <summary>
      /// The MontoEn and MontoBonosDPN decimals are stored as given. Nothing here checks their sum
      /// against any other amount.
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

      public decimal MontoEnChequeDeGerencia {
         get { return mMontoEnChequeDeGerencia; }
         set { mMontoEnChequeDeGerencia = value; }
      }

      public decimal MontoBonosDPN {
         get { return mMontoBonosDPN; }
         set { mMontoBonosDPN = value; }
      }

      /// <summary>
      /// CiudadDePago has the widest string rule here: LibString.Mid with length 30.
      /// </summary>
      public string CiudadDePago {
         get { return mCiudadDePago; }
         set { mCiudadDePago = LibString.Mid(value, 0, 30); }
      }

      public DateTime FechaDePago {
         get { return mFechaDePago; }
         set { mFechaDePago = LibConvert.DateToDbValue(value); }
      }

      /// <summary>
      /// NumeroLiquidacion uses width 8, narrower than the other identifiers.
      /// </summary>
      public string NumeroLiquidacion {
         get { return mNumeroLiquidacion; }
         set { mNumeroLiquidacion = LibString.Mid(value, 0, 8); }
      }

      /// <summary>
      /// NombreContador and VarExtra below both use width 20.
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
      /// ConsecutivoSustitutiva is an int stored without a check.
      /// </summary>
      public int ConsecutivoSustitutiva {
         get { return mConsecutivoSustitutiva; }
         set { mConsecutivoSustitutiva = value; }
      }

      /// <summary>
      /// C# lets an enum hold an integer that has no named member, and this setter does not reject
      /// one. The two derived properties below then convert that raw number as is.
      /// </summary>
      public eTipoDeTarifa TipoDeTarifa {
         get { return mTipoDeTarifa; }
         set { mTipoDeTarifa = value; }
      }

      /// <summary>
      /// Read-only and computed on every read: it casts the current TipoDeTarifa to int and hands
      /// it to LibConvert.EnumToDbValue. It has no setter, so the database form cannot be written
      /// back through it.
      /// </summary>
      public string TipoDeTarifaAsDB {
         get { return LibConvert.EnumToDbValue((int)this.mTipoDeTarifa); }
      }

      /// <summary>
      /// Creates a new clsETipoDeTarifa on every read and asks it for the text of the enum's
      /// integer value. Like TipoDeTarifaAsDB, it always follows the current TipoDeTarifa.
      /// </summary>
      public string TipoDeTarifaAsString {
         get { return new clsETipoDeTarifa().ToString((int)this.mTipoDeTarifa); }
      }
      /// <summary>
      /// PorcentajeTarifa3 is stored independently; no code here ties it to TipoDeTarifa.
      /// </summary>
      public decimal PorcentajeTarifa3 {
         get { return mPorcentajeTarifa3; }
         set { mPorcentajeTarifa3 = value; }
      }

      /// <summary>
      /// DiasDeDistanciaAl2025 is a stored int, not computed from any date property here.
      /// </summary>
      public int DiasDeDistanciaAl2025 {
         get { return mDiasDeDistanciaAl2025; }
         set { mDiasDeDistanciaAl2025 = value; }
      }

      /// <summary>
      /// CodigoMoneda uses width 4.
      /// </summary>
      public string CodigoMoneda {
         get { return mCodigoMoneda; }
         set { mCodigoMoneda = LibString.Mid(value, 0, 4); }
      }

      /// <summary>
      /// Arrays are reference types, so the setter stores the reference it receives, null included,
      /// and the getter returns that same reference. Changing an element through the getter changes
      /// the stored rows.
      /// </summary>
      public recDPJReajustePorInflacion[] ArrayDPJReajustePorInflacion {
         get { return mArrayDPJReajustePorInflacion; }
         set { mArrayDPJReajustePorInflacion = value; }
      }

      /// <summary>
      /// Same reference semantics as the array above; no length is enforced on set.
      /// </summary>
      public recDPJEstadoDemostrativo[] ArrayDPJEstadoDemostrativo {
         get { return mArrayDPJEstadoDemostrativo; }
         set { mArrayDPJEstadoDemostrativo = value; }
      }

      /// <summary>
      /// Same reference semantics. No length is enforced here either.
      /// </summary>
      public recDPJEstadoDemostrativoFET[] ArrayDPJEstadoDemostrativoFET {
         get { return mArrayDPJEstadoDemostrativoFET; }
         set { mArrayDPJEstadoDemostrativoFET = value; }
      }
      /// <summary>
      /// Returns the constant 17 whatever array ArrayDPJReajustePorInflacion holds. Nothing here
      /// checks that array's length against this count.
      /// </summary>
      public int NumeroDeFilasDPJReajustePorInflacion {
         get { return 17; }
      }

      /// <summary>
      /// Constant 67, independent of the length of ArrayDPJEstadoDemostrativo.
      /// </summary>
      public int NumeroDeFilasDPJEstadoDemostrativo {
         get { return 67; }
      }

      /// <summary>
      /// Constant 7, independent of the length of ArrayDPJEstadoDemostrativoFET.
      /// </summary>
      public int NumeroDeFilasDPJEstadoDemostrativoFET {
         get { return 7; }
      }

      #endregion Propiedades

      #region Field Names Methods

      /// <summary>
      /// Each GetFN_ method returns a fixed column-name literal. The string is not built from any
      /// property name, so renaming a property leaves the literal unchanged.
      /// </summary>
      public string GetFN_ConsecutivoCompania() {
         return "ConsecutivoCompania";
      }

      public string GetFN_ConsecutivoPlanilla() {
         return "ConsecutivoPlanilla";
      }

      public string GetFN_EjercicioHasta() {
         return "EjercicioHasta";
      }

      public string GetFN_EjercicioDesde() {
         return "EjercicioDesde";
      }

      public string GetFN_MontoUnidadTributaria() {
         return "MontoUnidadTributaria";
      }

      public string GetFN_TienePapelesDeTrabajo() {
         return "TienePapelesDeTrabajo";
      }

      public string GetFN_CompensarPerdidasTerr2002() {
         return "CompensarPerdidasTerr2002";
      }

      public string GetFN_ConsecutivoPapelesDeTrabajo() {
         return "ConsecutivoPapelesDeTrabajo";
      }

      public string GetFN_EsDeclSustitutiva() {
         return "EsDeclSustitutiva";
      }

      public string GetFN_AnteriorH() {
         return "AnteriorH";
      }

      public string GetFN_NoPlanilla() {
         return "NoPlanilla";
      }

      public string GetFN_FechaDeclSustitutiva() {
         return "FechaDeclSustitutiva";
      }

      public string GetFN_ProrrogaParaDeclarar() {
         return "ProrrogaParaDeclarar";
      }

      public string GetFN_NoResolucion() {
         return "NoResolucion";
      }

      public string GetFN_FechaResolucion() {
         return "FechaResolucion";
      }

      public string GetFN_EnriqoPerdidaFiscalTerritorial() {
         return "EnriqoPerdidaFiscalTerritorial";
      }

      public string GetFN_TotalPerdidas() {
         return "TotalPerdidas";
      }

      public string GetFN_EnriqGravablePerdidaFiscal() {
         return "EnriqGravablePerdidaFiscal";
      }

      public string GetFN_EnriqoPerdidaFiscalExtraTerrit() {
         return "EnriqoPerdidaFiscalExtraTerrit";
      }

      public string GetFN_RentaMundialGravableoPerdidaFiscal() {
         return "RentaMundialGravableoPerdidaFiscal";
      }

      public string GetFN_ImpuestoSegunTarifas() {
         return "ImpuestoSegunTarifas";
      }

      public string GetFN_ImpuestoAcredPagadoEnElExterior() {
         return "ImpuestoAcredPagadoEnElExterior";
      }

      public string GetFN_TotalImpuestoDeterminado() {
         return "TotalImpuestoDeterminado";
      }

      /// <summary>
      /// TBImp_ and TImpB_ differ only in letter order. They are two separate literals, and each
      /// method returns its own.
      /// </summary>
      public string GetFN_TBImp_EnriquecimientoGravable() {
         return "TBImp_EnriquecimientoGravable";
      }

      public string GetFN_TImpB_EnriquecimientoGravable() {
         return "TImpB_EnriquecimientoGravable";
      }

      public string GetFN_TotalEnriquecimientoGravable() {
         return "TotalEnriquecimientoGravable";
      }

      public string GetFN_TBImp_GananciasFortuitas() {
         return "TBImp_GananciasFortuitas";
      }

      public string GetFN_TImpB_GananciasFortuitas() {
         return "TImpB_GananciasFortuitas";
      }

      public string GetFN_TotalGananciasFortuitas() {
         return "TotalGananciasFortuitas";
      }

      /// <summary>
      /// The ExBImp_ and ExImpB_ literals follow the same letter-order pattern as the TBImp_ and
      /// TImpB_ pair above.
      /// </summary>
      public string GetFN_ExBImp_EnriquecimientoGravable() {
         return "ExBImp_EnriquecimientoGravable";
      }

      public string GetFN_ExImpB_EnriquecimientoGravable() {
         return "ExImpB_EnriquecimientoGravable";
      }

      public string GetFN_Acr_EnriquecimientoGravable() {
         return "Acr_EnriquecimientoGravable";
      }

      public string GetFN_TotalEnriqGravableExtra() {
         return "TotalEnriqGravableExtra";
      }

      /// <summary>
      /// Each dividend category has four literals, BImp_, ImpB_, Acr_ and ImpProp_, repeated for
      /// DividendosMineros, DividendosPetroleros and OtrosDividendos.
      /// </summary>
      public string GetFN_BImp_DividendosMineros() {
         return "BImp_DividendosMineros";
      }

      public string GetFN_ImpB_DividendosMineros() {
         return "ImpB_DividendosMineros";
      }

      public string GetFN_Acr_DividendosMineros() {
         return "Acr_DividendosMineros";
      }

      public string GetFN_ImpProp_DividendosMineros() {
         return "ImpProp_DividendosMineros";
      }

      public string GetFN_BImp_DividendosPetroleros() {
         return "BImp_DividendosPetroleros";
      }

      public string GetFN_ImpB_DividendosPetroleros() {
         return "ImpB_DividendosPetroleros";
      }

      public string GetFN_Acr_DividendosPetroleros() {
         return "Acr_DividendosPetroleros";
      }

      public string GetFN_ImpProp_DividendosPetroleros() {
         return "ImpProp_DividendosPetroleros";
      }

      public string GetFN_BImp_OtrosDividendos() {
         return "BImp_OtrosDividendos";
      }

      public string GetFN_ImpB_OtrosDividendos() {
         return "ImpB_OtrosDividendos";
      }

      public string GetFN_Acr_OtrosDividendos() {
         return "Acr_OtrosDividendos";
      }

      public string GetFN_ImpProp_OtrosDividendos() {
         return "ImpProp_OtrosDividendos";
      }

      /// <summary>
      /// The Ex-prefixed GananciasFortuitas literals mirror the four-name pattern of the dividend
      /// categories.
      /// </summary>
      public string GetFN_ExBImp_GananciasFortuitas() {
         return "ExBImp_GananciasFortuitas";
      }

      public string GetFN_ExImpB_GananciasFortuitas() {
         return "ExImpB_GananciasFortuitas";
      }

      public string GetFN_ExAcr_GananciasFortuitas() {
         return "ExAcr_GananciasFortuitas";
      }

      public string GetFN_ExImpProp_GananciasFortuitas() {
         return "ExImpProp_GananciasFortuitas";
      }

      public string GetFN_TotalImpuestoProporcional() {
         return "TotalImpuestoProporcional";
      }

      public string GetFN_TotalImpuestoAutoliqAntesRebajas() {
         return "TotalImpuestoAutoliqAntesRebajas";
      }

      public string GetFN_RebajasPorInversiones() {
         return "RebajasPorInversiones";
      }

      public string GetFN_OtrasRebajas() {
         return "OtrasRebajas";
      }

      public string GetFN_TotalRebajasAlImptoAutoliquidado() {
         return "TotalRebajasAlImptoAutoliquidado";
      }

      public string GetFN_TotalImpuestoDelEjercicio() {
         return "TotalImpuestoDelEjercicio";
      }

      public string GetFN_ImpuestosRetenidosEnElEjercicio() {
         return "ImpuestosRetenidosEnElEjercicio";
      }

      public string GetFN_AnticipoPorEnajDeInmuebles() {
         return "AnticipoPorEnajDeInmuebles";
      }

      public string GetFN_AnticipoImpPlanillaNro() {
         return "AnticipoImpPlanillaNro";
      }

      public string GetFN_AnticipoPagadoEnEstimada() {
         return "AnticipoPagadoEnEstimada";
      }

      public string GetFN_ImpuestoPagadoEnDecSustituida() {
         return "ImpuestoPagadoEnDecSustituida";
      }

      public string GetFN_TotalAnticipos() {
         return "TotalAnticipos";
      }

      public string GetFN_TotalImpuesto() {
         return "TotalImpuesto";
      }

      public string GetFN_CreditoDelEjercicio() {
         return "CreditoDelEjercicio";
      }

      public string GetFN_CrImpuestoIAEAcumulado() {
         return "CrImpuestoIAEAcumulado";
      }

      public string GetFN_CrImpuestoIAEDelEjercicio() {
         return "CrImpuestoIAEDelEjercicio";
      }

      public string GetFN_TotalImpuestoLuegoIAE() {
         return "TotalImpuestoLuegoIAE";
      }

      /// <summary>
      /// From here on, the literals spell the same names as properties declared above, such as
      /// CreditoIAETrasladable. The match is by spelling alone, and renaming one side does not
      /// change the other.
      /// </summary>
      public string GetFN_CreditoIAETrasladable() {
         return "CreditoIAETrasladable";
      }

      public string GetFN_ImpPagadoExcesoEjercAnteriores() {
         return "ImpPagadoExcesoEjercAnteriores";
      }

      public string GetFN_ImpPagadoExcesoACompensar() {
         return "ImpPagadoExcesoACompensar";
      }

      public string GetFN_ImpuestoAPagarLuegoCompensacion() {
         return "ImpuestoAPagarLuegoCompensacion";
      }

      public string GetFN_ImpPagadoExcesoNoCompensado() {
         return "ImpPagadoExcesoNoCompensado";
      }

      /// <summary>
      /// Periodo1desde keeps a lower-case d, matching its property, unlike Periodo2Desde and
      /// Periodo3Desde.
      /// </summary>
      public string GetFN_Periodo1desde() {
         return "Periodo1desde";
      }

      public string GetFN_Periodo1Hasta() {
         return "Periodo1Hasta";
      }

      public string GetFN_Perdida1() {
         return "Perdida1";
      }

      public string GetFN_Periodo2Desde() {
         return "Periodo2Desde";
      }

      public string GetFN_Periodo2Hasta() {
         return "Periodo2Hasta";
      }

      public string GetFN_Perdida2() {
         return "Perdida2";
      }

      public string GetFN_Periodo3Desde() {
         return "Periodo3Desde";
      }

      public string GetFN_Periodo3Hasta() {
         return "Periodo3Hasta";
      }

      public string GetFN_Perdida3() {
         return "Perdida3";
      }

      public string GetFN_ValorUT1() {
         return "ValorUT1";
      }

      public string GetFN_ValorUT2() {
         return "ValorUT2";
      }

      public string GetFN_ValorUT3() {
         return "ValorUT3";
      }

      /// <summary>
      /// The MN_ and TR_ literals repeat the property names above, in the same pairs.
      /// </summary>
      public string GetFN_MN_PorInvPetrolera() {
         return "MN_PorInvPetrolera";
      }

      public string GetFN_TR_PorInvPetrolera() {
         return "TR_PorInvPetrolera";
      }

      public string GetFN_MN_PorNuevaInversion() {
         return "MN_PorNuevaInversion";
      }

      public string GetFN_TR_PorNuevaInversion() {
         return "TR_PorNuevaInversion";
      }

      public string GetFN_ExcedenteOtraActividad() {
         return "ExcedenteOtraActividad";
      }

      /// <summary>
      /// The literal matches the MN_PorActIndustrial property name character for character.
      /// </summary>
      public string GetFN_MN_PorActIndustrial() {
         return "MN_PorActIndustrial";
      }

      #endregion
   }
}
