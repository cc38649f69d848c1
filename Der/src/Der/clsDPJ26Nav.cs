/*
 * Holds one DPJ-26 declaration record for a company as a flat set of backing fields exposed
 * through properties, on top of LibBaseNavigator. The constructor builds three child navigators
 * and three record arrays, and ClrRecord resets the record to defaults: zero, empty text, today's
 * date, or values taken from clsCompaniaActual and LibCurrentUser. ClrRecord writes through the
 * properties rather than the fields, so the setters' text slicing and date conversion also apply
 * to those defaults. None of these properties derives its value from another, so totals such as
 * TotalImpuesto hold exactly what was last assigned.
 */
#region using

using System;
using LibCyretra.Navigator;
using LibCyretra.Base;
using LibCyretra.DefGen;

#endregion

namespace Der {
	public partial class clsDPJ26Nav: LibBaseNavigator{
		/// <summary>
		/// Key of the owning company. ClrRecord fills it from clsCompaniaActual, so a cleared
		/// record always belongs to the current company until it is reassigned.
		/// </summary>
		int mConsecutivoCompania;
		int mConsecutivoPlanilla;
		DateTime mEjercicioHasta;
		DateTime mEjercicioDesde;
		decimal mMontoUnidadTributaria;
		bool mTienePapelesDeTrabajo;
		bool mCompensarPerdidasTerr2002;
		int mConsecutivoPapelesDeTrabajo;
		/// <summary>
		/// Flag for a substitute declaration. Nothing in this class ties it to AnteriorH,
		/// NoPlanilla or FechaDeclSustitutiva, so those keep whatever was assigned even when the
		/// flag is false.
		/// </summary>
		bool mEsDeclSustitutiva;
		string mAnteriorH;
		string mNoPlanilla;
		DateTime mFechaDeclSustitutiva;
		bool mProrrogaParaDeclarar;
		string mNoResolucion;
		DateTime mFechaResolucion;
		decimal mEnriqoPerdidaFiscalTerritorial;
		decimal mTotalPerdidas;
		decimal mEnriqGravablePerdidaFiscal;
		decimal mEnriqoPerdidaFiscalExtraTerrit;
		decimal mRentaMundialGravableoPerdidaFiscal;
		decimal mImpuestoSegunTarifas;
		decimal mImpuestoAcredPagadoEnElExterior;
		decimal mTotalImpuestoDeterminado;
		decimal mTBImp_EnriquecimientoGravable;
		decimal mTImpB_EnriquecimientoGravable;
		decimal mTotalEnriquecimientoGravable;
		decimal mTBImp_GananciasFortuitas;
		decimal mTImpB_GananciasFortuitas;
		decimal mTotalGananciasFortuitas;
		decimal mExBImp_EnriquecimientoGravable;
		decimal mExImpB_EnriquecimientoGravable;
		decimal mAcr_EnriquecimientoGravable;
		decimal mTotalEnriqGravableExtra;
		decimal mBImp_DividendosMineros;
		decimal mImpB_DividendosMineros;
		decimal mAcr_DividendosMineros;
		decimal mImpProp_DividendosMineros;
		decimal mBImp_DividendosPetroleros;
		decimal mImpB_DividendosPetroleros;
		decimal mAcr_DividendosPetroleros;
		decimal mImpProp_DividendosPetroleros;
		decimal mBImp_OtrosDividendos;
		decimal mImpB_OtrosDividendos;
		decimal mAcr_OtrosDividendos;
		decimal mImpProp_OtrosDividendos;
		decimal mExBImp_GananciasFortuitas;
		decimal mExImpB_GananciasFortuitas;
		decimal mExAcr_GananciasFortuitas;
		decimal mExImpProp_GananciasFortuitas;
		decimal mTotalImpuestoProporcional;
		decimal mTotalImpuestoAutoliqAntesRebajas;
		decimal mRebajasPorInversiones;
		decimal mOtrasRebajas;
		decimal mTotalRebajasAlImptoAutoliquidado;
		decimal mTotalImpuestoDelEjercicio;
		decimal mImpuestosRetenidosEnElEjercicio;
		decimal mAnticipoPorEnajDeInmuebles;
		string mAnticipoImpPlanillaNro;
		string mNroPlanillaSustitutiva;
		decimal mAnticipoPagadoEnEstimada;
		decimal mImpuestoPagadoEnDecSustituida;
		decimal mTotalAnticipos;
		decimal mTotalImpuesto;
		decimal mCreditoDelEjercicio;
		decimal mCrImpuestoIAEAcumulado;
		decimal mCrImpuestoIAEDelEjercicio;
		decimal mTotalImpuestoLuegoIAE;
		decimal mCreditoIAETrasladable;
		decimal mImpPagadoExcesoEjercAnteriores;
		decimal mImpPagadoExcesoACompensar;
		decimal mImpuestoAPagarAntesCompensacion;
		/// <summary>
		/// A single CCP group. The CCA and Res groups that follow are fixed numbered slots (two and
		/// four) rather than arrays, so adding a slot means a new field, property and ClrRecord
		/// line each.
		/// </summary>
		string mCCP_NroDeclaracion;
		string mCCP_Tributo;
		string mCCP_Ejercicio;
		decimal mCCP_Monto;
		string mCCA_RifCedente1;
		string mCCA_NroDeclaracion1;
		string mCCA_Tributo1;
		string mCCA_Ejercicio1;
		decimal mCCA_Monto1;
		string mCCA_RifCedente2;
		string mCCA_NroDeclaracion2;
		string mCCA_Tributo2;
		string mCCA_Ejercicio2;
		decimal mCCA_Monto2;
		/// <summary>
		/// Res_FechaN are strings, unlike the other dates in this record, so ClrRecord resets them
		/// to empty text instead of today's date.
		/// </summary>
		string mRes_TipoResolucion1;
		string mRes_RifCedente1;
		string mRes_NroResolucion1;
		string mRes_Fecha1;
		decimal mRes_Monto1;
		string mRes_TipoResolucion2;
		string mRes_RifCedente2;
		string mRes_NroResolucion2;
		string mRes_Fecha2;
		decimal mRes_Monto2;
		string mRes_TipoResolucion3;
		string mRes_RifCedente3;
		string mRes_NroResolucion3;
		string mRes_Fecha3;
		decimal mRes_Monto3;
		string mRes_TipoResolucion4;
		string mRes_RifCedente4;
		string mRes_NroResolucion4;
		string mRes_Fecha4;
		decimal mRes_Monto4;
		decimal mTotalCompensacion;
		decimal mImpuestoAPagarLuegoCompensacion;
		decimal mImpPagadoExcesoNoCompensado;
		/// <summary>
		/// Three fixed period and loss triples. Each Desde/Hasta pair is independent; nothing here
		/// checks that Desde precedes Hasta.
		/// </summary>
		DateTime mPeriodo1desde;
		DateTime mPeriodo1Hasta;
		decimal mPerdida1;
		DateTime mPeriodo2Desde;
		DateTime mPeriodo2Hasta;
		decimal mPerdida2;
		DateTime mPeriodo3Desde;
		DateTime mPeriodo3Hasta;
		decimal mPerdida3;
		decimal mValorUT1;
		decimal mValorUT2;
		decimal mValorUT3;
		/// <summary>
		/// MN_ and TR_ fields come in pairs per category and are summed by nothing in this class.
		/// TotalRebajasSeccionH is set separately.
		/// </summary>
		decimal mMN_PorInvPetrolera;
		decimal mTR_PorInvPetrolera;
		decimal mMN_PorNuevaInversion;
		decimal mTR_PorNuevaInversion;
		decimal mExcedenteOtraActividad;
		decimal mMN_PorActIndustrial;
		decimal mTR_PorActIndustrial;
		decimal mMN_PorServTuristico;
		decimal mTR_PorServTuristico;
		decimal mMN_PorActAgricola;
		decimal mTR_PorActAgricola;
		decimal mMN_PorMedioAmbiente;
		decimal mTR_PorMedioAmbiente;
		decimal mTotalRebajasSeccionH;
		/// <summary>
		/// Three AE date and amount triples, parallel to UTexcedente1..3 below by their numbering.
		/// TotalExcedenteActEmp is stored on its own and is not derived from them.
		/// </summary>
		DateTime mAE_Desde1;
		DateTime mAE_Hasta1;
		decimal mAE_Monto1;
		DateTime mAE_Desde2;
		DateTime mAE_Hasta2;
		decimal mAE_Monto2;
		DateTime mAE_Desde3;
		DateTime mAE_Hasta3;
		decimal mAE_Monto3;
		decimal mUTexcedente1;
		decimal mUTexcedente2;
		decimal mUTexcedente3;
		decimal mTotalExcedenteActEmp;
		/// <summary>
		/// Two fixed slots of exercise data with their own date ranges, plus TotalExcedente, which
		/// is again assigned rather than summed.
		/// </summary>
		string mEjercicio1;
		string mDeclH1;
		string mPlanillaNo1;
		decimal mExcesoMonto1;
		DateTime mFechaDesdeEjercicio1;
		DateTime mFechaHastaEjercicio1;
		string mEjercicio2;
		string mDeclH2;
		string mPlanillaNo2;
		decimal mExcesoMonto2;
		DateTime mFechaDesdeEjercicio2;
		DateTime mFechaHastaEjercicio2;
		decimal mTotalExcedente;
		decimal mK_Regalias;
		decimal mK_DividendosMineros;
		decimal mK_DividendosPetroleros;
		decimal mK_OtrosDividendos;
		decimal mK_GanaciasFortuitas;
		decimal mK_EnriquecimientoNeto;
		/// <summary>
		/// Integer count with no range check. ClrRecord resets it to 0 like the amounts that
		/// follow.
		/// </summary>
		int mPorciones;
		decimal mMontoEnEfectivo;
		decimal mMontoEnBonos;
		decimal mMontoEnCertificados;
		decimal mMontoEnChequeDeGerencia;
		decimal mMontoBonosDPN;
		string mCiudadDePago;
		DateTime mFechaDePago;
		string mNumeroLiquidacion;
		string mNombreContador;
		decimal mTotalRentasExentasParaProduc;
		string mVarExtra;
		int mConsecutivoSustitutiva;
		/// <summary>
		/// Tariff settings are the only record values besides the company key that ClrRecord copies
		/// from clsCompaniaActual instead of zeroing. A cleared record therefore starts with the
		/// company's current tariff.
		/// </summary>
		eTipoDeTarifa mTipoDeTarifa;
		decimal mPorcentajeTarifa3;
		int mDiasDeDistanciaAl2025;
		string mCodigoMoneda;
		/// <summary>
		/// Child navigators created once in the constructor and kept for the object's lifetime.
		/// ClrRecord does not replace or clear them.
		/// </summary>
		clsDPJReajustePorInflacionNav insDPJReajustePorInflacion;
		clsDPJEstadoDemostrativoNav insDPJEstadoDemostrativo;
		clsDPJEstadoDemostrativoFETNav insDPJEstadoDemostrativoFET;
		/// <summary>
		/// Row arrays sized in the constructor from the NumeroDeFilas counts. ClrRecord does not
		/// touch them, so their contents survive a clear.
		/// </summary>
		recDPJReajustePorInflacion[] mArrayDPJReajustePorInflacion;
		recDPJEstadoDemostrativo[] mArrayDPJEstadoDemostrativo;
		recDPJEstadoDemostrativoFET[] mArrayDPJEstadoDemostrativoFET;

		/// <summary>
		/// The child navigators are created before the arrays are sized. Each InitializeArray call
		/// takes its field by ref so it can assign the array it builds for the given row count.
		/// </summary>
		public clsDPJ26Nav(): base() {
			insDPJReajustePorInflacion = new clsDPJReajustePorInflacionNav();
			insDPJEstadoDemostrativo = new clsDPJEstadoDemostrativoNav();
			insDPJEstadoDemostrativoFET = new clsDPJEstadoDemostrativoFETNav();
			recDPJReajustePorInflacion.InitializeArray(ref mArrayDPJReajustePorInflacion, NumeroDeFilasDPJReajustePorInflacion);
			recDPJEstadoDemostrativo.InitializeArray(ref mArrayDPJEstadoDemostrativo, NumeroDeFilasDPJEstadoDemostrativo);
			recDPJEstadoDemostrativoFET.InitializeArray(ref mArrayDPJEstadoDemostrativoFET, NumeroDeFilasDPJEstadoDemostrativoFET);
		}
		/// <summary>
		/// Human-readable name of the form, returned as a fixed literal.
		/// </summary>
		public override string MessageName() {
			return "Declaración definitiva de Rentas y Pago para Personas Jurídicas (DPJ-26)";
		}
		/// <summary>
		/// Returns the class name as a literal string. It does not follow a rename of the class and
		/// must be edited by hand to stay equal to it.
		/// </summary>
		public override string ClassName() {
			return "clsDPJ26Nav";
		}
		/// <summary>
		/// Fixed table name for this record type, returned to the base navigator through the
		/// override.
		/// </summary>
		public override string GetTableName() { 
			return "IGDer_DPJ26";
		}
		/// <summary>
		/// Resets this record to a blank state. Each line assigns through the property, so string
		/// defaults pass through LibString.Mid and date defaults through LibConvert.DateToDbValue
		/// exactly as user input would.
		/// </summary>
		public override void ClrRecord() {
			ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
			ConsecutivoPlanilla = 0;
			// Every DateTime in the record defaults to LibDate.Today(). A freshly cleared record
			// therefore shows a zero-length exercise whose start and end are the same day.
			EjercicioHasta = LibDate.Today();
			EjercicioDesde = LibDate.Today();
			MontoUnidadTributaria = 0;
			TienePapelesDeTrabajo = false;
			CompensarPerdidasTerr2002 = false;
			ConsecutivoPapelesDeTrabajo = 0;
			EsDeclSustitutiva = false;
			AnteriorH = "";
			NoPlanilla = "";
			FechaDeclSustitutiva = LibDate.Today();
			ProrrogaParaDeclarar = false;
			NoResolucion = "";
			FechaResolucion = LibDate.Today();
			EnriqoPerdidaFiscalTerritorial = 0;
			TotalPerdidas = 0;
			EnriqGravablePerdidaFiscal = 0;
			EnriqoPerdidaFiscalExtraTerrit = 0;
			RentaMundialGravableoPerdidaFiscal = 0;
			ImpuestoSegunTarifas = 0;
			ImpuestoAcredPagadoEnElExterior = 0;
			TotalImpuestoDeterminado = 0;
			TBImp_EnriquecimientoGravable = 0;
			TImpB_EnriquecimientoGravable = 0;
			TotalEnriquecimientoGravable = 0;
			TBImp_GananciasFortuitas = 0;
			TImpB_GananciasFortuitas = 0;
			TotalGananciasFortuitas = 0;
			ExBImp_EnriquecimientoGravable = 0;
			ExImpB_EnriquecimientoGravable = 0;
			Acr_EnriquecimientoGravable = 0;
			TotalEnriqGravableExtra = 0;
			BImp_DividendosMineros = 0;
			ImpB_DividendosMineros = 0;
			Acr_DividendosMineros = 0;
			ImpProp_DividendosMineros = 0;
			BImp_DividendosPetroleros = 0;
			ImpB_DividendosPetroleros = 0;
			Acr_DividendosPetroleros = 0;
			ImpProp_DividendosPetroleros = 0;
			BImp_OtrosDividendos = 0;
			ImpB_OtrosDividendos = 0;
			Acr_OtrosDividendos = 0;
			ImpProp_OtrosDividendos = 0;
			ExBImp_GananciasFortuitas = 0;
			ExImpB_GananciasFortuitas = 0;
			ExAcr_GananciasFortuitas = 0;
			ExImpProp_GananciasFortuitas = 0;
			TotalImpuestoProporcional = 0;
			TotalImpuestoAutoliqAntesRebajas = 0;
			RebajasPorInversiones = 0;
			OtrasRebajas = 0;
			TotalRebajasAlImptoAutoliquidado = 0;
			TotalImpuestoDelEjercicio = 0;
			ImpuestosRetenidosEnElEjercicio = 0;
			AnticipoPorEnajDeInmuebles = 0;
			AnticipoImpPlanillaNro = "";
			NroPlanillaSustitutiva = "";
			AnticipoPagadoEnEstimada = 0;
			ImpuestoPagadoEnDecSustituida = 0;
			TotalAnticipos = 0;
			TotalImpuesto = 0;
			CreditoDelEjercicio = 0;
			CrImpuestoIAEAcumulado = 0;
			CrImpuestoIAEDelEjercicio = 0;
			TotalImpuestoLuegoIAE = 0;
			CreditoIAETrasladable = 0;
			ImpPagadoExcesoEjercAnteriores = 0;
			ImpPagadoExcesoACompensar = 0;
			ImpuestoAPagarAntesCompensacion = 0;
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
			// Four resolution slots cleared one by one. Each slot mixes string fields, reset to
			// empty, with a decimal amount, reset to 0.
			Res_TipoResolucion1 = "";
			Res_RifCedente1 = "";
			Res_NroResolucion1 = "";
			Res_Fecha1 = "";
			Res_Monto1 = 0;
			Res_TipoResolucion2 = "";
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
			ImpuestoAPagarLuegoCompensacion = 0;
			ImpPagadoExcesoNoCompensado = 0;
			Periodo1desde = LibDate.Today();
			Periodo1Hasta = LibDate.Today();
			Perdida1 = 0;
			Periodo2Desde = LibDate.Today();
			Periodo2Hasta = LibDate.Today();
			Perdida2 = 0;
			Periodo3Desde = LibDate.Today();
			Periodo3Hasta = LibDate.Today();
			Perdida3 = 0;
			ValorUT1 = 0;
			ValorUT2 = 0;
			ValorUT3 = 0;
			MN_PorInvPetrolera = 0;
			TR_PorInvPetrolera = 0;
			MN_PorNuevaInversion = 0;
			TR_PorNuevaInversion = 0;
			ExcedenteOtraActividad = 0;
			MN_PorActIndustrial = 0;
			TR_PorActIndustrial = 0;
			MN_PorServTuristico = 0;
			TR_PorServTuristico = 0;
			MN_PorActAgricola = 0;
			TR_PorActAgricola = 0;
			MN_PorMedioAmbiente = 0;
			TR_PorMedioAmbiente = 0;
			TotalRebajasSeccionH = 0;
			AE_Desde1 = LibDate.Today();
			AE_Hasta1 = LibDate.Today();
			AE_Monto1 = 0;
			AE_Desde2 = LibDate.Today();
			AE_Hasta2 = LibDate.Today();
			AE_Monto2 = 0;
			AE_Desde3 = LibDate.Today();
			AE_Hasta3 = LibDate.Today();
			AE_Monto3 = 0;
			UTexcedente1 = 0;
			UTexcedente2 = 0;
			UTexcedente3 = 0;
			TotalExcedenteActEmp = 0;
			Ejercicio1 = "";
			DeclH1 = "";
			PlanillaNo1 = "";
			ExcesoMonto1 = 0;
			FechaDesdeEjercicio1 = LibDate.Today();
			FechaHastaEjercicio1 = LibDate.Today();
			Ejercicio2 = "";
			DeclH2 = "";
			PlanillaNo2 = "";
			ExcesoMonto2 = 0;
			FechaDesdeEjercicio2 = LibDate.Today();
			FechaHastaEjercicio2 = LibDate.Today();
			TotalExcedente = 0;
			K_Regalias = 0;
			K_DividendosMineros = 0;
			K_DividendosPetroleros = 0;
			K_OtrosDividendos = 0;
			K_GanaciasFortuitas = 0;
			K_EnriquecimientoNeto = 0;
			Porciones = 0;
			MontoEnEfectivo = 0;
			MontoEnBonos = 0;
			MontoEnCertificados = 0;
			MontoEnChequeDeGerencia = 0;
			MontoBonosDPN = 0;
			CiudadDePago = "";
			FechaDePago = LibDate.Today();
			NumeroLiquidacion = "";
			NombreContador = "";
			TotalRentasExentasParaProduc = 0;
			VarExtra = "";
			ConsecutivoSustitutiva = 0;
			// Copied from the current company, so two records cleared at different times can start
			// with different tariffs if the company setting changed in between.
			TipoDeTarifa = clsCompaniaActual.TipoDeTarifa;
			PorcentajeTarifa3 = clsCompaniaActual.PorcentajeTarifa3;
			// Starts at 0 like the other counters. It is an int assigned directly and is not
			// computed from any date here.
			DiasDeDistanciaAl2025 = 0;
			CodigoMoneda = "";
			// Stamps the base record with the current user's name and today's date. Even a
			// cleared, unsaved record reads as last modified now by whoever cleared it.
			base.NombreOperador = LibCurrentUser.UserName;
			base.FechaUltimaModificacion = LibDate.Today();
		}
		/// <summary>
		/// Plain pass-through property with no validation. Zero, negative or duplicate keys are
		/// accepted as given.
		/// </summary>
		public int ConsecutivoCompania{
			get { return mConsecutivoCompania; }
			set { mConsecutivoCompania = value; }
		}
		public int ConsecutivoPlanilla{
			get { return mConsecutivoPlanilla; }
			set { mConsecutivoPlanilla = value; }
		}
		/// <summary>
		/// The getter returns the value after LibConvert.DateToDbValue, which may differ from what
		/// was assigned. Compare against the property, not the original input.
		/// </summary>
		public DateTime EjercicioHasta{
			get { return mEjercicioHasta; }
			set { mEjercicioHasta = LibConvert.DateToDbValue( value ); }
		}
		public DateTime EjercicioDesde{
			get { return mEjercicioDesde; }
			set { mEjercicioDesde = LibConvert.DateToDbValue( value ); }
		}
		/// <summary>
		/// Accepts any decimal, including zero or negative. Nothing here enforces a positive
		/// amount.
		/// </summary>
		public decimal MontoUnidadTributaria{
			get { return mMontoUnidadTributaria; }
			set { mMontoUnidadTributaria = value; }
		}
		public bool TienePapelesDeTrabajo{
			get { return mTienePapelesDeTrabajo; }
			set { mTienePapelesDeTrabajo = value; }
		}
		public bool CompensarPerdidasTerr2002{
			get { return mCompensarPerdidasTerr2002; }
			set { mCompensarPerdidasTerr2002 = value; }
		}
		public int ConsecutivoPapelesDeTrabajo{
			get { return mConsecutivoPapelesDeTrabajo; }
			set { mConsecutivoPapelesDeTrabajo = value; }
		}
		public bool EsDeclSustitutiva{
			get { return mEsDeclSustitutiva; }
			set { mEsDeclSustitutiva = value; }
		}
		/// <summary>
		/// Stores LibString.Mid(value, 0, 6), a slice from the start with length 6. Longer input
		/// comes back shortened from the getter.
		/// </summary>
		public string AnteriorH{
			get { return mAnteriorH; }
			set { mAnteriorH = LibString.Mid( value, 0, 6 ); }
		}
		/// <summary>
		/// Same slicing as AnteriorH but with length 10. A value with more than ten characters
		/// comes back cut down to its first ten.
		/// </summary>
		public string NoPlanilla{
			get { return mNoPlanilla; }
			set { mNoPlanilla = LibString.Mid( value, 0, 10 ); }
		}
		public DateTime FechaDeclSustitutiva{
			get { return mFechaDeclSustitutiva; }
			set { mFechaDeclSustitutiva = LibConvert.DateToDbValue( value ); }
		}
		public bool ProrrogaParaDeclarar{
			get { return mProrrogaParaDeclarar; }
			set { mProrrogaParaDeclarar = value; }
		}
		/// <summary>
		/// Sliced to length 15 with LibString.Mid, the same limit as AnteriorH's pattern but wider.
		/// </summary>
		public string NoResolucion{
			get { return mNoResolucion; }
			set { mNoResolucion = LibString.Mid( value, 0, 15 ); }
		}
		/// <summary>
		/// Converted on set like the other dates, so the stored resolution date may not equal the
		/// DateTime passed in.
		/// </summary>
		public DateTime FechaResolucion{
			get { return mFechaResolucion; }
			set { mFechaResolucion = LibConvert.DateToDbValue( value ); }
		}
		public decimal EnriqoPerdidaFiscalTerritorial{
			get { return mEnriqoPerdidaFiscalTerritorial; }
			set { mEnriqoPerdidaFiscalTerritorial = value; }
		}
		/// <summary>
		/// Stored as given. Nothing here checks it against Perdida1..3 or any other field.
		/// </summary>
		public decimal TotalPerdidas{
			get { return mTotalPerdidas; }
			set { mTotalPerdidas = value; }
		}
		public decimal EnriqGravablePerdidaFiscal{
			get { return mEnriqGravablePerdidaFiscal; }
			set { mEnriqGravablePerdidaFiscal = value; }
		}
		public decimal EnriqoPerdidaFiscalExtraTerrit{
			get { return mEnriqoPerdidaFiscalExtraTerrit; }
			set { mEnriqoPerdidaFiscalExtraTerrit = value; }
		}
		public decimal RentaMundialGravableoPerdidaFiscal{
			get { return mRentaMundialGravableoPerdidaFiscal; }
			set { mRentaMundialGravableoPerdidaFiscal = value; }
		}
		public decimal ImpuestoSegunTarifas{
			get { return mImpuestoSegunTarifas; }
			set { mImpuestoSegunTarifas = value; }
		}
		public decimal ImpuestoAcredPagadoEnElExterior{
			get { return mImpuestoAcredPagadoEnElExterior; }
			set { mImpuestoAcredPagadoEnElExterior = value; }
		}
		/// <summary>
		/// A stored field, not a computed one. Changing ImpuestoSegunTarifas or
		/// ImpuestoAcredPagadoEnElExterior leaves this value as it was until something assigns it.
		/// </summary>
		public decimal TotalImpuestoDeterminado{
			get { return mTotalImpuestoDeterminado; }
			set { mTotalImpuestoDeterminado = value; }
		}
		public decimal TBImp_EnriquecimientoGravable{
			get { return mTBImp_EnriquecimientoGravable; }
			set { mTBImp_EnriquecimientoGravable = value; }
		}
		public decimal TImpB_EnriquecimientoGravable{
			get { return mTImpB_EnriquecimientoGravable; }
			set { mTImpB_EnriquecimientoGravable = value; }
		}
		/// <summary>
		/// Like the other Total properties, this holds whatever was assigned. TBImp_ and TImpB_
		/// values are not combined into it here.
		/// </summary>
		public decimal TotalEnriquecimientoGravable{
			get { return mTotalEnriquecimientoGravable; }
			set { mTotalEnriquecimientoGravable = value; }
		}
		public decimal TBImp_GananciasFortuitas{
			get { return mTBImp_GananciasFortuitas; }
			set { mTBImp_GananciasFortuitas = value; }
		}
		public decimal TImpB_GananciasFortuitas{
			get { return mTImpB_GananciasFortuitas; }
			set { mTImpB_GananciasFortuitas = value; }
		}
		public decimal TotalGananciasFortuitas{
			get { return mTotalGananciasFortuitas; }
			set { mTotalGananciasFortuitas = value; }
		}
		public decimal ExBImp_EnriquecimientoGravable{
			get { return mExBImp_EnriquecimientoGravable; }
			set { mExBImp_EnriquecimientoGravable = value; }
		}
		public decimal ExImpB_EnriquecimientoGravable{
			get { return mExImpB_EnriquecimientoGravable; }
			set { mExImpB_EnriquecimientoGravable = value; }
		}
		public decimal Acr_EnriquecimientoGravable{
			get { return mAcr_EnriquecimientoGravable; }
			set { mAcr_EnriquecimientoGravable = value; }
		}
		public decimal TotalEnriqGravableExtra{
			get { return mTotalEnriqGravableExtra; }
			set { mTotalEnriqGravableExtra = value; }
		}
		public decimal BImp_DividendosMineros{
			get { return mBImp_DividendosMineros; }
			set { mBImp_DividendosMineros = value; }
		}
		public decimal ImpB_DividendosMineros{
			get { return mImpB_DividendosMineros; }
			set { mImpB_DividendosMineros = value; }
		}
		public decimal Acr_DividendosMineros{
			get { return mAcr_DividendosMineros; }
			set { mAcr_DividendosMineros = value; }
		}
		public decimal ImpProp_DividendosMineros{
			get { return mImpProp_DividendosMineros; }
			set { mImpProp_DividendosMineros = value; }
		}
		public decimal BImp_DividendosPetroleros{
			get { return mBImp_DividendosPetroleros; }
			set { mBImp_DividendosPetroleros = value; }
		}
		public decimal ImpB_DividendosPetroleros{
			get { return mImpB_DividendosPetroleros; }
			set { mImpB_DividendosPetroleros = value; }
		}
		public decimal Acr_DividendosPetroleros{
			get { return mAcr_DividendosPetroleros; }
			set { mAcr_DividendosPetroleros = value; }
		}
		public decimal ImpProp_DividendosPetroleros{
			get { return mImpProp_DividendosPetroleros; }
			set { mImpProp_DividendosPetroleros = value; }
		}
		public decimal BImp_OtrosDividendos{
			get { return mBImp_OtrosDividendos; }
			set { mBImp_OtrosDividendos = value; }
		}
		public decimal ImpB_OtrosDividendos{
			get { return mImpB_OtrosDividendos; }
			set { mImpB_OtrosDividendos = value; }
		}
		public decimal Acr_OtrosDividendos{
			get { return mAcr_OtrosDividendos; }
			set { mAcr_OtrosDividendos = value; }
		}
		public decimal ImpProp_OtrosDividendos{
			get { return mImpProp_OtrosDividendos; }
			set { mImpProp_OtrosDividendos = value; }
		}
		public decimal ExBImp_GananciasFortuitas{
			get { return mExBImp_GananciasFortuitas; }
			set { mExBImp_GananciasFortuitas = value; }
		}
		public decimal ExImpB_GananciasFortuitas{
			get { return mExImpB_GananciasFortuitas; }
			set { mExImpB_GananciasFortuitas = value; }
		}
		public decimal ExAcr_GananciasFortuitas{
			get { return mExAcr_GananciasFortuitas; }
			set { mExAcr_GananciasFortuitas = value; }
		}
		public decimal ExImpProp_GananciasFortuitas{
			get { return mExImpProp_GananciasFortuitas; }
			set { mExImpProp_GananciasFortuitas = value; }
		}
		/// <summary>
		/// Not recalculated from the ImpProp_ properties. Whoever changes one of them must also
		/// assign this total for the record to stay consistent.
		/// </summary>
		public decimal TotalImpuestoProporcional{
			get { return mTotalImpuestoProporcional; }
			set { mTotalImpuestoProporcional = value; }
		}
		public decimal TotalImpuestoAutoliqAntesRebajas{
			get { return mTotalImpuestoAutoliqAntesRebajas; }
			set { mTotalImpuestoAutoliqAntesRebajas = value; }
		}
		public decimal RebajasPorInversiones{
			get { return mRebajasPorInversiones; }
			set { mRebajasPorInversiones = value; }
		}
		public decimal OtrasRebajas{
			get { return mOtrasRebajas; }
			set { mOtrasRebajas = value; }
		}
		/// <summary>
		/// Stored independently of RebajasPorInversiones and OtrasRebajas. A change to either one
		/// does not flow into this total.
		/// </summary>
		public decimal TotalRebajasAlImptoAutoliquidado{
			get { return mTotalRebajasAlImptoAutoliquidado; }
			set { mTotalRebajasAlImptoAutoliquidado = value; }
		}
		public decimal TotalImpuestoDelEjercicio{
			get { return mTotalImpuestoDelEjercicio; }
			set { mTotalImpuestoDelEjercicio = value; }
		}
		public decimal ImpuestosRetenidosEnElEjercicio{
			get { return mImpuestosRetenidosEnElEjercicio; }
			set { mImpuestosRetenidosEnElEjercicio = value; }
		}
		public decimal AnticipoPorEnajDeInmuebles{
			get { return mAnticipoPorEnajDeInmuebles; }
			set { mAnticipoPorEnajDeInmuebles = value; }
		}
		/// <summary>
		/// Same 15-length LibString.Mid slice as NoResolucion, so longer planilla numbers are
		/// shortened before storage.
		/// </summary>
		public string AnticipoImpPlanillaNro{
			get { return mAnticipoImpPlanillaNro; }
			set { mAnticipoImpPlanillaNro = LibString.Mid( value, 0, 15 ); }
		}
		/// <summary>
		/// Also sliced to length 15, independent of EsDeclSustitutiva. It keeps its value whether
		/// or not the declaration is flagged as substitute.
		/// </summary>
		public string NroPlanillaSustitutiva{
			get { return mNroPlanillaSustitutiva; }
			set { mNroPlanillaSustitutiva = LibString.Mid( value, 0, 15 ); }
		}
		public decimal AnticipoPagadoEnEstimada{
			get { return mAnticipoPagadoEnEstimada; }
			set { mAnticipoPagadoEnEstimada = value; }
		}
		public decimal ImpuestoPagadoEnDecSustituida{
			get { return mImpuestoPagadoEnDecSustituida; }
			set { mImpuestoPagadoEnDecSustituida = value; }
		}
		/// <summary>
		/// Plain stored total. ImpuestosRetenidosEnElEjercicio, AnticipoPorEnajDeInmuebles,
		/// AnticipoPagadoEnEstimada and ImpuestoPagadoEnDecSustituida are not summed into it here.
		/// </summary>
		public decimal TotalAnticipos{
			get { return mTotalAnticipos; }
			set { mTotalAnticipos = value; }
		}
		public decimal TotalImpuesto{
			get { return mTotalImpuesto; }
			set { mTotalImpuesto = value; }
		}
		public decimal CreditoDelEjercicio{
			get { return mCreditoDelEjercicio; }
			set { mCreditoDelEjercicio = value; }
		}
		public decimal CrImpuestoIAEAcumulado{
			get { return mCrImpuestoIAEAcumulado; }
			set { mCrImpuestoIAEAcumulado = value; }
		}
		public decimal CrImpuestoIAEDelEjercicio{
			get { return mCrImpuestoIAEDelEjercicio; }
			set { mCrImpuestoIAEDelEjercicio = value; }
		}
		/// <summary>
		/// Last property in this class. Like the other totals, it holds what was assigned and is
		/// not derived from the IAE credit fields above it.
		/// </summary>
		public decimal TotalImpuestoLuegoIAE{
			get { return mTotalImpuestoLuegoIAE; }
			set { mTotalImpuestoLuegoIAE = value; }
		}
	}
}
