/*
 * Holds the current general parameters in static fields shared by the whole process, so any code
 * can read them without an instance. FillValues copies every value from a
 * clsParametrosGeneralesNav object. Until it runs, each field keeps its default: false, 0, null,
 * or the enum member whose value is zero. Each enum setting also has an AsDB form, made by passing
 * the enum's integer to LibConvert.EnumToDbValue, and an AsString form, made by a new helper
 * object's ToString on that integer. Two settings have no setter and change only through
 * FillValues.
 */
using LibCyretra.Base;

namespace Der  { 
	/// <summary>
	/// Every member is static, so there is a single set of values for the process, and a change
	/// made through any setter is seen by every later reader.
	/// </summary>
	public class clsParametrosGeneralesActual {
		private static eFormaDeEscogerCompania mFormaDeEscogerCompania;
		private static bool mEscogerCompaniaAlEntrar;
		private static bool mEscogerUltimaCompaniaUsada;
		private static bool mRedondearDecimalIpc;
		private static bool mUsaPapelesDeTrabajo;
		private static bool mMostrarNegativoEntreParentesis;
		private static bool mCalcularDevalorizacionMonet;
		private static bool mRedondearImpuestoAPagar;
		private static bool mPausaAntesPlanillaDePago;
		private static eBusquedaEnriqNetoAnterior2002 mBusquedaEnriqNetoAnterior2002;
		private static eTipoDeTrasladoEstimada mTipoDeTrasladoEPJ;
		private static bool mImprCampoSombreadoEnPlanillas;
		private static bool mRedondearPromedioF3EnForma31;
		private static bool mMostrarNegativosDPJSeccionD;
		private static eCasillaDeProrrateoIAE mCasillaDeProrrateoIAE;
		private static bool mImprimirMensajeProrrateoIAE;
		/// <summary>
		/// Null until FillValues or the setter assigns it, because static reference fields start as
		/// null.
		/// </summary>
		private static string mNombreArchivoImportacionContabilidad;
		private static eBusquedaEnriqNetoAnterior2002EPN mBusquedaEnriqNetoAnterior2002EPN;
		/// <summary>
		/// Starts at 0 until a value is copied in. No range is checked here, so any int, including
		/// a negative one, is stored as given.
		/// </summary>
		private static int mNumeroDeLineasPapelesDeTrabajo;
		private static ePlanillaDPJ26 mCargaDeDpj26EnBaseA;
		/// <summary>
		/// This flag and mAnchoColumnaMontos are exposed through getters only, so FillValues
		/// assigns these two fields directly instead of going through properties.
		/// </summary>
		private static bool mImprimirBlancosEnCasillasDePagoConMonto0;
		private static int mAnchoColumnaMontos;
		private static ePlanillaEPJ28 mCargaDeEpj28EnBaseA;

		public static eFormaDeEscogerCompania FormaDeEscogerCompania {
			get { return mFormaDeEscogerCompania; }
			set { mFormaDeEscogerCompania = value; }
		}

		/// <summary>
		/// Casts the enum to its underlying int before converting it, so the stored form depends on
		/// the member's numeric value and not its name. Renumbering the enum changes what this
		/// property yields.
		/// </summary>
		public static string FormaDeEscogerCompaniaAsDB {
			get { return LibConvert.EnumToDbValue((int)mFormaDeEscogerCompania); }
		}

		public static string FormaDeEscogerCompaniaAsString {
			// Creates a new clsEFormaDeEscogerCompania on every read and passes it the int value.
			// The other enum settings below follow the same pattern with their own helper classes.
			get { return new clsEFormaDeEscogerCompania().ToString((int)mFormaDeEscogerCompania); }
		}

		public static bool EscogerCompaniaAlEntrar {
			get { return mEscogerCompaniaAlEntrar; }
			set { mEscogerCompaniaAlEntrar = value; }
		}

		public static bool EscogerUltimaCompaniaUsada {
			get { return mEscogerUltimaCompaniaUsada; }
			set { mEscogerUltimaCompaniaUsada = value; }
		}

		public static bool RedondearDecimalIpc {
			get { return mRedondearDecimalIpc; }
			set { mRedondearDecimalIpc = value; }
		}

		public static bool UsaPapelesDeTrabajo {
			get { return mUsaPapelesDeTrabajo; }
			set { mUsaPapelesDeTrabajo = value; }
		}

		public static bool MostrarNegativoEntreParentesis {
			get { return mMostrarNegativoEntreParentesis; }
			set { mMostrarNegativoEntreParentesis = value; }
		}

		public static bool CalcularDevalorizacionMonet {
			get { return mCalcularDevalorizacionMonet; }
			set { mCalcularDevalorizacionMonet = value; }
		}

		public static bool RedondearImpuestoAPagar {
			get { return mRedondearImpuestoAPagar; }
			set { mRedondearImpuestoAPagar = value; }
		}

		public static bool PausaAntesPlanillaDePago {
			get { return mPausaAntesPlanillaDePago; }
			set { mPausaAntesPlanillaDePago = value; }
		}

		/// <summary>
		/// Enum setting that also has AsDB and AsString forms, which are derived from the stored
		/// value on each read.
		/// </summary>
		public static eBusquedaEnriqNetoAnterior2002 BusquedaEnriqNetoAnterior2002 {
			get { return mBusquedaEnriqNetoAnterior2002; }
			set { mBusquedaEnriqNetoAnterior2002 = value; }
		}

		public static string BusquedaEnriqNetoAnterior2002AsDB {
			get { return LibConvert.EnumToDbValue((int)mBusquedaEnriqNetoAnterior2002); }
		}

		public static string BusquedaEnriqNetoAnterior2002AsString {
			get { return new clsEBusquedaEnriqNetoAnterior2002().ToString((int)mBusquedaEnriqNetoAnterior2002); }
		}

		public static eTipoDeTrasladoEstimada TipoDeTrasladoEPJ {
			get { return mTipoDeTrasladoEPJ; }
			set { mTipoDeTrasladoEPJ = value; }
		}

		public static string TipoDeTrasladoEPJAsDB {
			get { return LibConvert.EnumToDbValue((int)mTipoDeTrasladoEPJ); }
		}

		public static string TipoDeTrasladoEPJAsString {
			get { return new clsETipoDeTrasladoEstimada().ToString((int)mTipoDeTrasladoEPJ); }
		}

		public static bool ImprCampoSombreadoEnPlanillas {
			get { return mImprCampoSombreadoEnPlanillas; }
			set { mImprCampoSombreadoEnPlanillas = value; }
		}

		public static bool RedondearPromedioF3EnForma31 {
			get { return mRedondearPromedioF3EnForma31; }
			set { mRedondearPromedioF3EnForma31 = value; }
		}

		public static bool MostrarNegativosDPJSeccionD {
			get { return mMostrarNegativosDPJSeccionD; }
			set { mMostrarNegativosDPJSeccionD = value; }
		}

		public static eCasillaDeProrrateoIAE CasillaDeProrrateoIAE {
			get { return mCasillaDeProrrateoIAE; }
			set { mCasillaDeProrrateoIAE = value; }
		}

		public static string CasillaDeProrrateoIAEAsDB {
			get { return LibConvert.EnumToDbValue((int)mCasillaDeProrrateoIAE);}
		}

		public static string CasillaDeProrrateoIAEAsString {
			get { return new clsECasillaDeProrrateoIAE().ToString((int)mCasillaDeProrrateoIAE); }
		}

		public static bool ImprimirMensajeProrrateoIAE {
			get { return mImprimirMensajeProrrateoIAE; }
			set { mImprimirMensajeProrrateoIAE = value; }
		}

		public static string NombreArchivoImportacionContabilidad {
			get { return mNombreArchivoImportacionContabilidad; }
			set { mNombreArchivoImportacionContabilidad = value; }
		}

		public static eBusquedaEnriqNetoAnterior2002EPN BusquedaEnriqNetoAnterior2002EPN {
			get { return mBusquedaEnriqNetoAnterior2002EPN; }
			set { mBusquedaEnriqNetoAnterior2002EPN = value; }
		}

		/// <summary>
		/// Returns the database form of mBusquedaEnriqNetoAnterior2002EPN, using the same int cast
		/// and LibConvert.EnumToDbValue call as the other AsDB properties.
		/// </summary>
		public static string BusquedaEnriqNetoAnterior2002ENPAsDB {
			get { return LibConvert.EnumToDbValue((int)mBusquedaEnriqNetoAnterior2002EPN); }
		}

		public static string BusquedaEnriqNetoAnterior2002EPNAsString {
			get { return new clsEBusquedaEnriqNetoAnterior2002EPN().ToString((int)mBusquedaEnriqNetoAnterior2002EPN); }
		}

		/// <summary>
		/// Plain int, with 0 as its default. No bounds are checked by either the setter or
		/// FillValues.
		/// </summary>
		public static int NumeroDeLineasPapelesDeTrabajo {
			get { return mNumeroDeLineasPapelesDeTrabajo; }
			set { mNumeroDeLineasPapelesDeTrabajo = value; }
		}
		
		public static ePlanillaDPJ26 CargaDeDpj26EnBaseA {
			get { return mCargaDeDpj26EnBaseA; }
			set { mCargaDeDpj26EnBaseA = value; }
		}

		public static string CargaDeDpj26EnBaseAAsDB {
			get { return LibConvert.EnumToDbValue((int)mCargaDeDpj26EnBaseA); }
		}

		public static string CargaDeDpj26EnBaseAAsString {
			get { return new clsEPlanillaDPJ26().ToString((int)mCargaDeDpj26EnBaseA); }
		}

		/// <summary>
		/// Has no setter, so code outside this class can change this value only by calling
		/// FillValues.
		/// </summary>
		public static bool ImprimirBlancosEnCasillasDePagoConMonto0 {
			get { return mImprimirBlancosEnCasillasDePagoConMonto0; }
		}

		/// <summary>
		/// Read-only in the same way as the flag above, and it reads 0 until FillValues has run.
		/// </summary>
		public static int AnchoColumnaMontos {
			get { return mAnchoColumnaMontos; }
		}

		public static ePlanillaEPJ28 CargaDeEpj28EnBaseA {
			get { return mCargaDeEpj28EnBaseA; }
			set { mCargaDeEpj28EnBaseA = value; }
		}

		public static string CargaDeEpj28EnBaseAAsDB {
			get { return LibConvert.EnumToDbValue((int)mCargaDeEpj28EnBaseA); }
		}

		public static string CargaDeEpj28EnBaseAAsString {
			get { return new clsEPlanillaEPJ28().ToString((int)mCargaDeEpj28EnBaseA); }
		}

		/// <summary>
		/// Copies each setting from valInsParametros into the static state, one assignment at a
		/// time. valInsParametros must not be null, because its first property is read at once. If
		/// a read throws partway through, the settings copied before it keep their new values and
		/// the rest keep their old ones. Calling the method again overwrites every value.
		/// </summary>
		public static void FillValues(clsParametrosGeneralesNav valInsParametros) {
			FormaDeEscogerCompania=valInsParametros.FormaDeEscogerCompania;
			EscogerCompaniaAlEntrar=valInsParametros.EscogerCompaniaAlEntrar;
			EscogerUltimaCompaniaUsada=valInsParametros.EscogerUltimaCompaniaUsada;
			RedondearDecimalIpc=valInsParametros.RedondearDecimalIpc;
			UsaPapelesDeTrabajo=valInsParametros.UsaPapelesDeTrabajo;
			MostrarNegativoEntreParentesis=valInsParametros.MostrarNegativoEntreParentesis;
			CalcularDevalorizacionMonet=valInsParametros.CalcularDevalorizacionMonet;
			RedondearImpuestoAPagar=valInsParametros.RedondearImpuestoAPagar;
			PausaAntesPlanillaDePago=valInsParametros.PausaAntesPlanillaDePago;
			BusquedaEnriqNetoAnterior2002=valInsParametros.BusquedaEnriqNetoAnterior2002;
			TipoDeTrasladoEPJ=valInsParametros.TipoDeTrasladoEPJ;
			ImprCampoSombreadoEnPlanillas=valInsParametros.ImprCampoSombreadoEnPlanillas;
			RedondearPromedioF3EnForma31=valInsParametros.RedondearPromedioF3EnForma31;
			MostrarNegativosDPJSeccionD=valInsParametros.MostrarNegativosDPJSeccionD;
			CasillaDeProrrateoIAE=valInsParametros.CasillaDeProrrateoIAE;
			ImprimirMensajeProrrateoIAE=valInsParametros.ImprimirMensajeProrrateoIAE;
			NombreArchivoImportacionContabilidad=valInsParametros.NombreArchivoImportacionContabilidad;
			BusquedaEnriqNetoAnterior2002EPN=valInsParametros.BusquedaEnriqNetoAnterior2002EPN;
			NumeroDeLineasPapelesDeTrabajo=valInsParametros.NumeroDeLineasPapelesDeTrabajo;
			CargaDeDpj26EnBaseA=valInsParametros.CargaDeDpj26EnBaseA;
			// Assigned through the field because the matching property has no setter.
			mImprimirBlancosEnCasillasDePagoConMonto0=valInsParametros.ImprimirBlancosEnCasillasDePagoConMonto0;
			// Copied straight into the field for the same reason. The int is taken as given, with
			// no check on its width.
			mAnchoColumnaMontos=valInsParametros.AnchoColumnaMontos;
			// The value comes from valInsParametros.CargaEpj28EnBaseA, which is spelled without
			// the De that appears in this class's property name.
			CargaDeEpj28EnBaseA=valInsParametros.CargaEpj28EnBaseA;
		}
	}
}
