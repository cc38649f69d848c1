/*
 * Holds one taxpayer row in typed fields and moves it to and from the base class's current DataRow
 * (mDataRow): SetValuesWithDataSet reads the row into the properties and SetDataSetWithValues
 * writes them back. RecordWasModifiedByCurrentUser also runs that writer on a copy of the row to
 * detect changes. The class builds the table's CREATE TABLE text, checks that code, name and RIF
 * are given and unique and that the closing date exists, and stamps a new consecutive before each
 * insert. CanBeChoosen gates opening and deleting, and the Escoge methods load a row and hand this
 * navigator to clsCompaniaActual.
 */
using System;
using System.Data;
using System.Text;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;
using LibDb;

namespace Der {
   /// <summary>
   /// Navigator for the taxpayers (table IGDer_Compania). Each taxpayer is keyed by the consecutive
   /// the insert gives it, which every return table carries; the code the user sees (four digits by
   /// default) can be changed later, and the access list (LibCompanySecurityNav) follows it.
   /// </summary>
   public partial class clsCompaniaNav : LibBaseNavigator {
      #region Campos de la tabla
      /// <summary>
      /// Primary key (PrimaryKeyFields). ClrRecord leaves it at 0, ExecuteProcessBeforeInsert fills
      /// it, and SetDataSetWithValues writes it only on insert, so a modify never changes it.
      /// </summary>
      private int mConsecutivoCompania;
      private string mCodigo;
      private string mNombre;
      private string mNumeroDeRIF;
      private string mNumeroDeNIT;
      private eTipoDePersonaFiscal mTipoDePersona;
      private string mDireccion;
      private string mCiudad;
      private string mEstado;
      private string mCodigoGeografico;
      private string mZonaPostal;
      private string mTelefonos;
      private string mCodigoCIIU;
      private bool mSinFinesDeLucro;
      private eTipoDeSociedad mTipoDeSociedad;
      private bool mDomiciliadaSN;
      private eTipoDeTarifa mTipoDeTarifa;
      /// <summary>
      /// Stored as a decimal column. ClrRecord starts it at 60, and TipoPorcentaje3 reads exactly
      /// 50 as P50 and anything else as P60.
      /// </summary>
      private decimal mPorcentajeTarifa3;
      /// <summary>
      /// Closing day and, in the next field, the closing month of the fiscal year.
      /// IsValidFechaDeCierre checks them together, and ClrRecord starts them at 31 and 12.
      /// </summary>
      private int mDiaDeCierre;
      private int mMesDeCierre;
      private bool mExentoIslrSN;
      private bool mExentoIaeSN;
      private bool mExentoRarSN;
      private string mRLApellidos;
      private string mRLNoRif;
      private string mRLNoNit;
      private string mRLCedulaDeIdentidad;
      private eTipoDeNacionalidad mRLNacionalidad;
      private string mRLDireccion;
      private string mRLEstado;
      private string mRLCiudad;
      private string mRLTelefonos;
      private string mRLEmail;
      private DateTime mFechaDeConstitucion;
      private eTipoDeNacionalidad mNacionalidad;
      private string mCodigoCIIU2;
      private DateTime mFechaDeRegistro;
      private string mNumeroDeRegistro;
      private string mOficinaDeRegistro;
      private decimal mCapitalInicioEjercicio;
      private decimal mCapitalFinalEjercicio;
      private string mNumeroResolucion;
      private DateTime mFechaResolucion;
      private string mCiudadContribuyente;
      private bool mCambioDomicilioUltimamente;
      private bool mBaseFijaSN;
      private string mFax;
      private string mEMail;
      private string mUrbanizacion;
      private string mCalle;
      private string mEdificio;
      private string mApartamento;
      private string mMunicipio;
      private string mParroquia;
      private DateTime mFechaHastaDpj26;
      private decimal mMontoEnriquecimientoC1;
      private decimal mMontoEnriquecimientoC3;
      private decimal mMontoEnriquecimientoC5;
      private decimal mMontoUnidadTributariaDPJ;
      private decimal mMontoSueldosYSalarios;
      private bool mResidenteSN;
      private bool mCasadoSN;
      private string mNumeroDePasaporte;
      private string mCedulaDeIdentidad;
      private bool mDeclaraPorSeparadoSN;
      private bool mSeparadoDeBienesSN;
      private bool mRealizaActividadAgricolaSN;
      private string mCodigoPais;
      /// <summary>
      /// Not a column: while it is true, ValidateAll skips every check. Only the UpdateRecord
      /// overload with valValidate false raises it, and its finally sets it back to false.
      /// </summary>
      private bool mSinValidar;
      #endregion

      public clsCompaniaNav() {
      }

      public override string MessageName() { return "Contribuyente"; }
      public override string ClassName() { return "clsCompaniaNav"; }
      /// <summary>
      /// The prefix from GetTablePrefix is also what TieneDeclaraciones matches to find the
      /// program's other tables.
      /// </summary>
      public override string GetTableName() { return GetTablePrefix() + "Compania"; }
      /// <summary>
      /// The key is the consecutive; Codigo only gets a unique key (AddUniqueKeys).
      /// </summary>
      public override string PrimaryKeyFields() { return GetFN_ConsecutivoCompania(); }

      /// <summary>
      /// Sets the defaults of a new record. Every string goes through its property setter, so the
      /// same width limits apply.
      /// </summary>
      public override void ClrRecord() {
         ConsecutivoCompania = 0;
         Codigo = "";
         Nombre = "";
         NumeroDeRIF = "";
         NumeroDeNIT = "";
         // A new record starts as a legal person of company type CA, domiciled, with tariff 2 and
         // no exemptions.
         TipoDePersona = eTipoDePersonaFiscal.PersonaJuridica;
         Direccion = "";
         Ciudad = "";
         Estado = "";
         CodigoGeografico = "";
         ZonaPostal = "";
         Telefonos = "";
         CodigoCIIU = "";
         SinFinesDeLucro = false;
         TipoDeSociedad = eTipoDeSociedad.CA;
         DomiciliadaSN = true;
         TipoDeTarifa = eTipoDeTarifa.TarifaN2;
         PorcentajeTarifa3 = 60;
         // 31/12 passes IsValidFechaDeCierre, since December has 31 days in the year that method
         // checks against.
         DiaDeCierre = 31;
         MesDeCierre = 12;
         ExentoIslrSN = false;
         ExentoIaeSN = false;
         ExentoRarSN = false;
         RLApellidos = "";
         RLNoRif = "";
         RLNoNit = "";
         RLCedulaDeIdentidad = "";
         RLNacionalidad = eTipoDeNacionalidad.Venezolana;
         RLDireccion = "";
         RLEstado = "";
         RLCiudad = "";
         RLTelefonos = "";
         RLEmail = "";
         // Each of the four dates defaults to LibDate.Today(). A record saved untouched carries
         // the day ClrRecord ran as its constitution, registry, resolution and Dpj26 dates.
         FechaDeConstitucion = LibDate.Today();
         Nacionalidad = eTipoDeNacionalidad.Venezolana;
         CodigoCIIU2 = "";
         FechaDeRegistro = LibDate.Today();
         NumeroDeRegistro = "";
         OficinaDeRegistro = "";
         CapitalInicioEjercicio = 0;
         CapitalFinalEjercicio = 0;
         NumeroResolucion = "";
         FechaResolucion = LibDate.Today();
         CiudadContribuyente = "";
         CambioDomicilioUltimamente = false;
         BaseFijaSN = true;
         Fax = "";
         EMail = "";
         Urbanizacion = "";
         Calle = "";
         Edificio = "";
         Apartamento = "";
         Municipio = "";
         Parroquia = "";
         FechaHastaDpj26 = LibDate.Today();
         MontoEnriquecimientoC1 = 0;
         MontoEnriquecimientoC3 = 0;
         MontoEnriquecimientoC5 = 0;
         MontoUnidadTributariaDPJ = 0;
         MontoSueldosYSalarios = 0;
         // Residence, separate filing and fixed base start as true; marriage, separation of goods
         // and farming activity start as false.
         ResidenteSN = true;
         CasadoSN = false;
         NumeroDePasaporte = "";
         CedulaDeIdentidad = "";
         DeclaraPorSeparadoSN = true;
         SeparadoDeBienesSN = false;
         RealizaActividadAgricolaSN = false;
         // The country code comes from clsDefProg.Pais(), and the setter keeps at most four
         // characters of it.
         CodigoPais = clsDefProg.Pais();
         // The current user and today's date stand as operator and last change until a stored row
         // replaces them.
         NombreOperador = LibCurrentUser.UserName;
         FechaUltimaModificacion = LibDate.Today();
      }

      #region Propiedades
      public int ConsecutivoCompania { get { return mConsecutivoCompania; } set { mConsecutivoCompania = value; } }
      /// <summary>
      /// Each string setter passes the value through LibString.Mid to keep at most the width
      /// SQLCreateTable gives the column (10 here). Longer input is cut, not rejected.
      /// </summary>
      public string Codigo { get { return mCodigo; } set { mCodigo = LibString.Mid(value, 0, 10); } }
      public string Nombre { get { return mNombre; } set { mNombre = LibString.Mid(value, 0, 50); } }
      public string NumeroDeRIF { get { return mNumeroDeRIF; } set { mNumeroDeRIF = LibString.Mid(value, 0, 10); } }
      public string NumeroDeNIT { get { return mNumeroDeNIT; } set { mNumeroDeNIT = LibString.Mid(value, 0, 10); } }
      public eTipoDePersonaFiscal TipoDePersona { get { return mTipoDePersona; } set { mTipoDePersona = value; } }
      /// <summary>
      /// Read-only text for the stored enum value; to change the value, assign the enum property.
      /// </summary>
      public string TipoDePersonaAsString { get { return clsETipoDePersonaFiscal.ToString(mTipoDePersona); } }
      public string Direccion { get { return mDireccion; } set { mDireccion = LibString.Mid(value, 0, 120); } }
      public string Ciudad { get { return mCiudad; } set { mCiudad = LibString.Mid(value, 0, 30); } }
      public string Estado { get { return mEstado; } set { mEstado = LibString.Mid(value, 0, 20); } }
      public string CodigoGeografico { get { return mCodigoGeografico; } set { mCodigoGeografico = LibString.Mid(value, 0, 10); } }
      public string ZonaPostal { get { return mZonaPostal; } set { mZonaPostal = LibString.Mid(value, 0, 8); } }
      public string Telefonos { get { return mTelefonos; } set { mTelefonos = LibString.Mid(value, 0, 20); } }
      public string CodigoCIIU { get { return mCodigoCIIU; } set { mCodigoCIIU = LibString.Mid(value, 0, 6); } }
      public bool SinFinesDeLucro { get { return mSinFinesDeLucro; } set { mSinFinesDeLucro = value; } }
      public eTipoDeSociedad TipoDeSociedad { get { return mTipoDeSociedad; } set { mTipoDeSociedad = value; } }
      public string TipoDeSociedadAsString { get { return clsETipoDeSociedad.ToString(mTipoDeSociedad); } }
      public bool DomiciliadaSN { get { return mDomiciliadaSN; } set { mDomiciliadaSN = value; } }
      public eTipoDeTarifa TipoDeTarifa { get { return mTipoDeTarifa; } set { mTipoDeTarifa = value; } }
      public string TipoDeTarifaAsString { get { return clsETipoDeTarifa.ToString(mTipoDeTarifa); } }
      public decimal PorcentajeTarifa3 { get { return mPorcentajeTarifa3; } set { mPorcentajeTarifa3 = value; } }

      /// <summary>The third tariff's percentage as the option the input form offers: 50, else 60.</summary>
      public eTipoPorcentaje3 TipoPorcentaje3 {
         // The match is exact: 50 gives P50, while 60, 0 or 55 all give P60, so any stored
         // percentage other than 50 reads as P60.
         get { return mPorcentajeTarifa3 == 50 ? eTipoPorcentaje3.P50 : eTipoPorcentaje3.P60; }
      }

      public int DiaDeCierre { get { return mDiaDeCierre; } set { mDiaDeCierre = value; } }
      public int MesDeCierre { get { return mMesDeCierre; } set { mMesDeCierre = value; } }
      public bool ExentoIslrSN { get { return mExentoIslrSN; } set { mExentoIslrSN = value; } }
      public bool ExentoIaeSN { get { return mExentoIaeSN; } set { mExentoIaeSN = value; } }
      public bool ExentoRarSN { get { return mExentoRarSN; } set { mExentoRarSN = value; } }
      public string RLApellidos { get { return mRLApellidos; } set { mRLApellidos = LibString.Mid(value, 0, 35); } }
      public string RLNoRif { get { return mRLNoRif; } set { mRLNoRif = LibString.Mid(value, 0, 10); } }
      public string RLNoNit { get { return mRLNoNit; } set { mRLNoNit = LibString.Mid(value, 0, 10); } }
      public string RLCedulaDeIdentidad { get { return mRLCedulaDeIdentidad; } set { mRLCedulaDeIdentidad = LibString.Mid(value, 0, 10); } }
      public eTipoDeNacionalidad RLNacionalidad { get { return mRLNacionalidad; } set { mRLNacionalidad = value; } }
      public string RLNacionalidadAsString { get { return clsETipoDeNacionalidad.ToString(mRLNacionalidad); } }
      public string RLDireccion { get { return mRLDireccion; } set { mRLDireccion = LibString.Mid(value, 0, 90); } }
      public string RLEstado { get { return mRLEstado; } set { mRLEstado = LibString.Mid(value, 0, 20); } }
      public string RLCiudad { get { return mRLCiudad; } set { mRLCiudad = LibString.Mid(value, 0, 20); } }
      public string RLTelefonos { get { return mRLTelefonos; } set { mRLTelefonos = LibString.Mid(value, 0, 15); } }
      public string RLEmail { get { return mRLEmail; } set { mRLEmail = LibString.Mid(value, 0, 40); } }
      public DateTime FechaDeConstitucion { get { return mFechaDeConstitucion; } set { mFechaDeConstitucion = value; } }
      public eTipoDeNacionalidad Nacionalidad { get { return mNacionalidad; } set { mNacionalidad = value; } }
      public string NacionalidadAsString { get { return clsETipoDeNacionalidad.ToString(mNacionalidad); } }
      public string CodigoCIIU2 { get { return mCodigoCIIU2; } set { mCodigoCIIU2 = LibString.Mid(value, 0, 6); } }
      public DateTime FechaDeRegistro { get { return mFechaDeRegistro; } set { mFechaDeRegistro = value; } }
      public string NumeroDeRegistro { get { return mNumeroDeRegistro; } set { mNumeroDeRegistro = LibString.Mid(value, 0, 25); } }
      public string OficinaDeRegistro { get { return mOficinaDeRegistro; } set { mOficinaDeRegistro = LibString.Mid(value, 0, 25); } }
      public decimal CapitalInicioEjercicio { get { return mCapitalInicioEjercicio; } set { mCapitalInicioEjercicio = value; } }
      public decimal CapitalFinalEjercicio { get { return mCapitalFinalEjercicio; } set { mCapitalFinalEjercicio = value; } }
      public string NumeroResolucion { get { return mNumeroResolucion; } set { mNumeroResolucion = LibString.Mid(value, 0, 25); } }
      public DateTime FechaResolucion { get { return mFechaResolucion; } set { mFechaResolucion = value; } }
      public string CiudadContribuyente { get { return mCiudadContribuyente; } set { mCiudadContribuyente = LibString.Mid(value, 0, 30); } }
      public bool CambioDomicilioUltimamente { get { return mCambioDomicilioUltimamente; } set { mCambioDomicilioUltimamente = value; } }
      public bool BaseFijaSN { get { return mBaseFijaSN; } set { mBaseFijaSN = value; } }
      public string Fax { get { return mFax; } set { mFax = LibString.Mid(value, 0, 20); } }
      public string EMail { get { return mEMail; } set { mEMail = LibString.Mid(value, 0, 40); } }
      public string Urbanizacion { get { return mUrbanizacion; } set { mUrbanizacion = LibString.Mid(value, 0, 20); } }
      public string Calle { get { return mCalle; } set { mCalle = LibString.Mid(value, 0, 20); } }
      public string Edificio { get { return mEdificio; } set { mEdificio = LibString.Mid(value, 0, 20); } }
      public string Apartamento { get { return mApartamento; } set { mApartamento = LibString.Mid(value, 0, 20); } }
      public string Municipio { get { return mMunicipio; } set { mMunicipio = LibString.Mid(value, 0, 20); } }
      public string Parroquia { get { return mParroquia; } set { mParroquia = LibString.Mid(value, 0, 20); } }
      public DateTime FechaHastaDpj26 { get { return mFechaHastaDpj26; } set { mFechaHastaDpj26 = value; } }
      public decimal MontoEnriquecimientoC1 { get { return mMontoEnriquecimientoC1; } set { mMontoEnriquecimientoC1 = value; } }
      public decimal MontoEnriquecimientoC3 { get { return mMontoEnriquecimientoC3; } set { mMontoEnriquecimientoC3 = value; } }
      public decimal MontoEnriquecimientoC5 { get { return mMontoEnriquecimientoC5; } set { mMontoEnriquecimientoC5 = value; } }
      public decimal MontoUnidadTributariaDPJ { get { return mMontoUnidadTributariaDPJ; } set { mMontoUnidadTributariaDPJ = value; } }
      public decimal MontoSueldosYSalarios { get { return mMontoSueldosYSalarios; } set { mMontoSueldosYSalarios = value; } }
      public bool ResidenteSN { get { return mResidenteSN; } set { mResidenteSN = value; } }
      public bool CasadoSN { get { return mCasadoSN; } set { mCasadoSN = value; } }
      public string NumeroDePasaporte { get { return mNumeroDePasaporte; } set { mNumeroDePasaporte = LibString.Mid(value, 0, 10); } }
      public string CedulaDeIdentidad { get { return mCedulaDeIdentidad; } set { mCedulaDeIdentidad = LibString.Mid(value, 0, 10); } }
      public bool DeclaraPorSeparadoSN { get { return mDeclaraPorSeparadoSN; } set { mDeclaraPorSeparadoSN = value; } }
      public bool SeparadoDeBienesSN { get { return mSeparadoDeBienesSN; } set { mSeparadoDeBienesSN = value; } }
      public bool RealizaActividadAgricolaSN { get { return mRealizaActividadAgricolaSN; } set { mRealizaActividadAgricolaSN = value; } }
      public string CodigoPais { get { return mCodigoPais; } set { mCodigoPais = LibString.Mid(value, 0, 4); } }
      #endregion

      #region Nombres de los campos
      /// <summary>
      /// These strings are both the SQL column names and the DataRow keys used by Escribe and the
      /// Lee helpers. Changing one makes existing tables lack that column, and those helpers then
      /// skip it without an error.
      /// </summary>
      public string GetFN_ConsecutivoCompania() { return "ConsecutivoCompania"; }
      public string GetFN_Codigo() { return "Codigo"; }
      public string GetFN_Nombre() { return "Nombre"; }
      public string GetFN_NumeroDeRIF() { return "NumeroDeRIF"; }
      public string GetFN_NumeroDeNIT() { return "NumeroDeNIT"; }
      public string GetFN_TipoDePersona() { return "TipoDePersona"; }
      public string GetFN_Direccion() { return "Direccion"; }
      public string GetFN_Ciudad() { return "Ciudad"; }
      public string GetFN_Estado() { return "Estado"; }
      public string GetFN_CodigoGeografico() { return "CodigoGeografico"; }
      public string GetFN_ZonaPostal() { return "ZonaPostal"; }
      public string GetFN_Telefonos() { return "Telefonos"; }
      public string GetFN_CodigoCIIU() { return "CodigoCIIU"; }
      public string GetFN_SinFinesDeLucro() { return "SinFinesDeLucro"; }
      public string GetFN_TipoDeSociedad() { return "TipoDeSociedad"; }
      public string GetFN_DomiciliadaSN() { return "DomiciliadaSN"; }
      public string GetFN_TipoDeTarifa() { return "TipoDeTarifa"; }
      public string GetFN_PorcentajeTarifa3() { return "PorcentajeTarifa3"; }
      public string GetFN_DiaDeCierre() { return "DiaDeCierre"; }
      public string GetFN_MesDeCierre() { return "MesDeCierre"; }
      public string GetFN_ExentoIslrSN() { return "ExentoIslrSN"; }
      public string GetFN_ExentoIaeSN() { return "ExentoIaeSN"; }
      public string GetFN_ExentoRarSN() { return "ExentoRarSN"; }
      public string GetFN_RLApellidos() { return "RLApellidos"; }
      public string GetFN_RLNoRif() { return "RLNoRif"; }
      public string GetFN_RLNoNit() { return "RLNoNit"; }
      public string GetFN_RLCedulaDeIdentidad() { return "RLCedulaDeIdentidad"; }
      public string GetFN_RLNacionalidad() { return "RLNacionalidad"; }
      public string GetFN_RLDireccion() { return "RLDireccion"; }
      public string GetFN_RLEstado() { return "RLEstado"; }
      public string GetFN_RLCiudad() { return "RLCiudad"; }
      public string GetFN_RLTelefonos() { return "RLTelefonos"; }
      public string GetFN_RLEmail() { return "RLEmail"; }
      public string GetFN_FechaDeConstitucion() { return "FechaDeConstitucion"; }
      public string GetFN_Nacionalidad() { return "Nacionalidad"; }
      public string GetFN_CodigoCIIU2() { return "CodigoCIIU2"; }
      public string GetFN_FechaDeRegistro() { return "FechaDeRegistro"; }
      public string GetFN_NumeroDeRegistro() { return "NumeroDeRegistro"; }
      public string GetFN_OficinaDeRegistro() { return "OficinaDeRegistro"; }
      public string GetFN_CapitalInicioEjercicio() { return "CapitalInicioEjercicio"; }
      public string GetFN_CapitalFinalEjercicio() { return "CapitalFinalEjercicio"; }
      public string GetFN_NumeroResolucion() { return "NumeroResolucion"; }
      public string GetFN_FechaResolucion() { return "FechaResolucion"; }
      public string GetFN_CiudadContribuyente() { return "CiudadContribuyente"; }
      public string GetFN_CambioDomicilioUltimamente() { return "CambioDomicilioUltimamente"; }
      public string GetFN_BaseFijaSN() { return "BaseFijaSN"; }
      public string GetFN_Fax() { return "Fax"; }
      public string GetFN_EMail() { return "EMail"; }
      public string GetFN_Urbanizacion() { return "Urbanizacion"; }
      public string GetFN_Calle() { return "Calle"; }
      public string GetFN_Edificio() { return "Edificio"; }
      public string GetFN_Apartamento() { return "Apartamento"; }
      public string GetFN_Municipio() { return "Municipio"; }
      public string GetFN_Parroquia() { return "Parroquia"; }
      public string GetFN_FechaHastaDpj26() { return "FechaHastaDpj26"; }
      public string GetFN_MontoEnriquecimientoC1() { return "MontoEnriquecimientoC1"; }
      public string GetFN_MontoEnriquecimientoC3() { return "MontoEnriquecimientoC3"; }
      public string GetFN_MontoEnriquecimientoC5() { return "MontoEnriquecimientoC5"; }
      public string GetFN_MontoUnidadTributariaDPJ() { return "MontoUnidadTributariaDPJ"; }
      public string GetFN_MontoSueldosYSalarios() { return "MontoSueldosYSalarios"; }
      public string GetFN_ResidenteSN() { return "ResidenteSN"; }
      public string GetFN_CasadoSN() { return "CasadoSN"; }
      public string GetFN_NumeroDePasaporte() { return "NumeroDePasaporte"; }
      public string GetFN_CedulaDeIdentidad() { return "CedulaDeIdentidad"; }
      public string GetFN_DeclaraPorSeparadoSN() { return "DeclaraPorSeparadoSN"; }
      public string GetFN_SeparadoDeBienesSN() { return "SeparadoDeBienesSN"; }
      public string GetFN_RealizaActividadAgricolaSN() { return "RealizaActividadAgricolaSN"; }
      public string GetFN_CodigoPais() { return "CodigoPais"; }
      #endregion

      #region Tabla
      /// <summary>
      /// Builds one CREATE TABLE statement by appending each column with a trailing ", ", so the
      /// order of the appends is the column order. Only the key, Codigo, Nombre, NumeroDeRIF and
      /// TipoDePersona get NOT NULL constraints. Each constraint is named "nn" plus the table name
      /// plus the column's first ten characters, as in "Consecutiv" or "NumeroDeRI".
      /// </summary>
      public override string SQLCreateTable() {
         StringBuilder vSql = new StringBuilder(Sql.CreateTable(GetTableName()) + " ( ");
         vSql.Append(GetFN_ConsecutivoCompania() + Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, ");
         vSql.Append(GetFN_Codigo() + Sql.VarCharTypeForDb(10) + " CONSTRAINT nn" + GetTableName() + "Codigo NOT NULL, ");
         vSql.Append(GetFN_Nombre() + Sql.VarCharTypeForDb(50) + " CONSTRAINT nn" + GetTableName() + "Nombre NOT NULL, ");
         vSql.Append(GetFN_NumeroDeRIF() + Sql.VarCharTypeForDb(10) + " CONSTRAINT nn" + GetTableName() + "NumeroDeRI NOT NULL, ");
         vSql.Append(GetFN_NumeroDeNIT() + Sql.VarCharTypeForDb(10) + ", ");
         vSql.Append(GetFN_TipoDePersona() + Sql.CharTypeForDb(1) + " CONSTRAINT nn" + GetTableName() + "TipoDePers NOT NULL, ");
         // Each pair holds a column and its varchar width as text; int.Parse turns the width back
         // into the number VarCharTypeForDb needs.
         foreach (string[] vColumn in new string[][] {
               new string[] { GetFN_Direccion(), "120" }, new string[] { GetFN_Ciudad(), "30" }, new string[] { GetFN_Estado(), "20" },
               new string[] { GetFN_CodigoGeografico(), "10" }, new string[] { GetFN_ZonaPostal(), "8" }, new string[] { GetFN_Telefonos(), "20" },
               new string[] { GetFN_CodigoCIIU(), "6" } }) {
            vSql.Append(vColumn[0] + Sql.VarCharTypeForDb(int.Parse(vColumn[1])) + ", ");
         }
         // The flags and enums in this stretch take one character each; PorcentajeTarifa3 and the
         // closing day and month then follow as numbers.
         AppendChar1(vSql, GetFN_SinFinesDeLucro(), GetFN_TipoDeSociedad(), GetFN_DomiciliadaSN(), GetFN_TipoDeTarifa());
         vSql.Append(GetFN_PorcentajeTarifa3() + Sql.DecimalTypeForDb(25, 4) + ", ");
         vSql.Append(GetFN_DiaDeCierre() + Sql.NumericTypeForDb(10, 0) + ", ");
         vSql.Append(GetFN_MesDeCierre() + Sql.NumericTypeForDb(10, 0) + ", ");
         // The three exemption flags also take the one-character type.
         AppendChar1(vSql, GetFN_ExentoIslrSN(), GetFN_ExentoIaeSN(), GetFN_ExentoRarSN());
         foreach (string[] vColumn in new string[][] {
               new string[] { GetFN_RLApellidos(), "35" }, new string[] { GetFN_RLNoRif(), "10" }, new string[] { GetFN_RLNoNit(), "10" },
               new string[] { GetFN_RLCedulaDeIdentidad(), "10" } }) {
            vSql.Append(vColumn[0] + Sql.VarCharTypeForDb(int.Parse(vColumn[1])) + ", ");
         }
         // The representative's nationality is an enum, so it takes one character between the
         // identity columns and the address columns.
         AppendChar1(vSql, GetFN_RLNacionalidad());
         foreach (string[] vColumn in new string[][] {
               new string[] { GetFN_RLDireccion(), "90" }, new string[] { GetFN_RLEstado(), "20" }, new string[] { GetFN_RLCiudad(), "20" },
               new string[] { GetFN_RLTelefonos(), "15" }, new string[] { GetFN_RLEmail(), "40" } }) {
            vSql.Append(vColumn[0] + Sql.VarCharTypeForDb(int.Parse(vColumn[1])) + ", ");
         }
         vSql.Append(GetFN_FechaDeConstitucion() + Sql.DateTypeForDb() + ", ");
         AppendChar1(vSql, GetFN_Nacionalidad());
         vSql.Append(GetFN_CodigoCIIU2() + Sql.VarCharTypeForDb(6) + ", ");
         vSql.Append(GetFN_FechaDeRegistro() + Sql.DateTypeForDb() + ", ");
         vSql.Append(GetFN_NumeroDeRegistro() + Sql.VarCharTypeForDb(25) + ", ");
         vSql.Append(GetFN_OficinaDeRegistro() + Sql.VarCharTypeForDb(25) + ", ");
         vSql.Append(GetFN_CapitalInicioEjercicio() + Sql.DecimalTypeForDb(25, 4) + ", ");
         vSql.Append(GetFN_CapitalFinalEjercicio() + Sql.DecimalTypeForDb(25, 4) + ", ");
         vSql.Append(GetFN_NumeroResolucion() + Sql.VarCharTypeForDb(25) + ", ");
         vSql.Append(GetFN_FechaResolucion() + Sql.DateTypeForDb() + ", ");
         vSql.Append(GetFN_CiudadContribuyente() + Sql.VarCharTypeForDb(30) + ", ");
         AppendChar1(vSql, GetFN_CambioDomicilioUltimamente(), GetFN_BaseFijaSN());
         // All seven columns take width 20. EMail, at width 40, is appended after the loop, so in
         // the table it follows Parroquia rather than Fax.
         foreach (string vColumn in new string[] { GetFN_Fax(), GetFN_Urbanizacion(), GetFN_Calle(), GetFN_Edificio(), GetFN_Apartamento(), GetFN_Municipio(), GetFN_Parroquia() }) {
            vSql.Append(vColumn + Sql.VarCharTypeForDb(20) + ", ");
         }
         vSql.Append(GetFN_EMail() + Sql.VarCharTypeForDb(40) + ", ");
         vSql.Append(GetFN_FechaHastaDpj26() + Sql.DateTypeForDb() + ", ");
         // All five amounts use decimal(25,4), as do the two capital columns and
         // PorcentajeTarifa3.
         foreach (string vColumn in new string[] { GetFN_MontoEnriquecimientoC1(), GetFN_MontoEnriquecimientoC3(), GetFN_MontoEnriquecimientoC5(), GetFN_MontoUnidadTributariaDPJ(), GetFN_MontoSueldosYSalarios() }) {
            vSql.Append(vColumn + Sql.DecimalTypeForDb(25, 4) + ", ");
         }
         AppendChar1(vSql, GetFN_ResidenteSN(), GetFN_CasadoSN());
         vSql.Append(GetFN_NumeroDePasaporte() + Sql.VarCharTypeForDb(10) + ", ");
         vSql.Append(GetFN_CedulaDeIdentidad() + Sql.VarCharTypeForDb(10) + ", ");
         AppendChar1(vSql, GetFN_DeclaraPorSeparadoSN(), GetFN_SeparadoDeBienesSN(), GetFN_RealizaActividadAgricolaSN());
         vSql.Append(GetFN_CodigoPais() + Sql.VarCharTypeForDb(4) + ", ");
         // NombreOperador, FechaUltimaModificacion and TimeStamp take their names from the base
         // class's GetFN_ methods and come last.
         vSql.Append(GetFN_NombreOperador() + Sql.VarCharTypeForDb(10) + ", ");
         vSql.Append(GetFN_FechaUltimaModificacion() + Sql.DateTypeForDb() + ", ");
         // The last column closes the list with ")" instead of ", "; a column added after it must
         // take over that closing.
         vSql.Append(GetFN_TimeStamp() + Sql.TimeStampTypeForDb() + ")");
         return vSql.ToString();
      }

      /// <summary>Flags (S/N) and enums are kept in one character.</summary>
      private static void AppendChar1(StringBuilder refSql, params string[] valColumns) {
         // Each column gets the one-character type and the same trailing ", " as the other
         // appends.
         foreach (string vColumn in valColumns) {
            refSql.Append(vColumn + Sql.CharTypeForDb(1) + ", ");
         }
      }

      /// <summary>The code is unique: the access list (CompanySecurity) refers to it.</summary>
      public override void AddUniqueKeys() {
         // Only Codigo gets a database unique key; Nombre and NumeroDeRIF are kept unique only by
         // EsRequeridoYUnico during validation.
         Db.AddUniqueKey(GetTableName(), GetFN_Codigo(), "CompaniaCodigo");
      }
      #endregion

      #region Valores del registro
      /// <summary>
      /// Copies the properties into mDataRow column by column through Escribe. Booleans become S or
      /// N with BoolToSN, and enums become their one-character database value with EnumToDbValue,
      /// matching the one-character columns of SQLCreateTable.
      /// </summary>
      public override void SetDataSetWithValues(eAccionSR valAction) {
         // The key is written only on insert. On modify, and in RecordWasModifiedByCurrentUser,
         // the row keeps the key it already holds.
         if (valAction == eAccionSR.Insertar) {
            Escribe(GetFN_ConsecutivoCompania(), ConsecutivoCompania);
         }
         Escribe(GetFN_Codigo(), Codigo);
         Escribe(GetFN_Nombre(), Nombre);
         Escribe(GetFN_NumeroDeRIF(), NumeroDeRIF);
         Escribe(GetFN_NumeroDeNIT(), NumeroDeNIT);
         // Example: TipoDePersona is cast to int, and EnumToDbValue turns that number into the
         // single character the column holds.
         Escribe(GetFN_TipoDePersona(), LibConvert.EnumToDbValue((int)TipoDePersona));
         Escribe(GetFN_Direccion(), Direccion);
         Escribe(GetFN_Ciudad(), Ciudad);
         Escribe(GetFN_Estado(), Estado);
         Escribe(GetFN_CodigoGeografico(), CodigoGeografico);
         Escribe(GetFN_ZonaPostal(), ZonaPostal);
         Escribe(GetFN_Telefonos(), Telefonos);
         Escribe(GetFN_CodigoCIIU(), CodigoCIIU);
         Escribe(GetFN_SinFinesDeLucro(), LibConvert.BoolToSN(SinFinesDeLucro));
         Escribe(GetFN_TipoDeSociedad(), LibConvert.EnumToDbValue((int)TipoDeSociedad));
         Escribe(GetFN_DomiciliadaSN(), LibConvert.BoolToSN(DomiciliadaSN));
         Escribe(GetFN_TipoDeTarifa(), LibConvert.EnumToDbValue((int)TipoDeTarifa));
         Escribe(GetFN_PorcentajeTarifa3(), PorcentajeTarifa3);
         Escribe(GetFN_DiaDeCierre(), DiaDeCierre);
         Escribe(GetFN_MesDeCierre(), MesDeCierre);
         Escribe(GetFN_ExentoIslrSN(), LibConvert.BoolToSN(ExentoIslrSN));
         Escribe(GetFN_ExentoIaeSN(), LibConvert.BoolToSN(ExentoIaeSN));
         Escribe(GetFN_ExentoRarSN(), LibConvert.BoolToSN(ExentoRarSN));
         Escribe(GetFN_RLApellidos(), RLApellidos);
         Escribe(GetFN_RLNoRif(), RLNoRif);
         Escribe(GetFN_RLNoNit(), RLNoNit);
         Escribe(GetFN_RLCedulaDeIdentidad(), RLCedulaDeIdentidad);
         Escribe(GetFN_RLNacionalidad(), LibConvert.EnumToDbValue((int)RLNacionalidad));
         Escribe(GetFN_RLDireccion(), RLDireccion);
         Escribe(GetFN_RLEstado(), RLEstado);
         Escribe(GetFN_RLCiudad(), RLCiudad);
         Escribe(GetFN_RLTelefonos(), RLTelefonos);
         Escribe(GetFN_RLEmail(), RLEmail);
         Escribe(GetFN_FechaDeConstitucion(), FechaDeConstitucion);
         Escribe(GetFN_Nacionalidad(), LibConvert.EnumToDbValue((int)Nacionalidad));
         Escribe(GetFN_CodigoCIIU2(), CodigoCIIU2);
         Escribe(GetFN_FechaDeRegistro(), FechaDeRegistro);
         Escribe(GetFN_NumeroDeRegistro(), NumeroDeRegistro);
         Escribe(GetFN_OficinaDeRegistro(), OficinaDeRegistro);
         Escribe(GetFN_CapitalInicioEjercicio(), CapitalInicioEjercicio);
         Escribe(GetFN_CapitalFinalEjercicio(), CapitalFinalEjercicio);
         Escribe(GetFN_NumeroResolucion(), NumeroResolucion);
         Escribe(GetFN_FechaResolucion(), FechaResolucion);
         Escribe(GetFN_CiudadContribuyente(), CiudadContribuyente);
         Escribe(GetFN_CambioDomicilioUltimamente(), LibConvert.BoolToSN(CambioDomicilioUltimamente));
         Escribe(GetFN_BaseFijaSN(), LibConvert.BoolToSN(BaseFijaSN));
         Escribe(GetFN_Fax(), Fax);
         Escribe(GetFN_EMail(), EMail);
         Escribe(GetFN_Urbanizacion(), Urbanizacion);
         Escribe(GetFN_Calle(), Calle);
         Escribe(GetFN_Edificio(), Edificio);
         Escribe(GetFN_Apartamento(), Apartamento);
         Escribe(GetFN_Municipio(), Municipio);
         Escribe(GetFN_Parroquia(), Parroquia);
         Escribe(GetFN_FechaHastaDpj26(), FechaHastaDpj26);
         Escribe(GetFN_MontoEnriquecimientoC1(), MontoEnriquecimientoC1);
         Escribe(GetFN_MontoEnriquecimientoC3(), MontoEnriquecimientoC3);
         Escribe(GetFN_MontoEnriquecimientoC5(), MontoEnriquecimientoC5);
         Escribe(GetFN_MontoUnidadTributariaDPJ(), MontoUnidadTributariaDPJ);
         Escribe(GetFN_MontoSueldosYSalarios(), MontoSueldosYSalarios);
         Escribe(GetFN_ResidenteSN(), LibConvert.BoolToSN(ResidenteSN));
         Escribe(GetFN_CasadoSN(), LibConvert.BoolToSN(CasadoSN));
         Escribe(GetFN_NumeroDePasaporte(), NumeroDePasaporte);
         Escribe(GetFN_CedulaDeIdentidad(), CedulaDeIdentidad);
         Escribe(GetFN_DeclaraPorSeparadoSN(), LibConvert.BoolToSN(DeclaraPorSeparadoSN));
         Escribe(GetFN_SeparadoDeBienesSN(), LibConvert.BoolToSN(SeparadoDeBienesSN));
         Escribe(GetFN_RealizaActividadAgricolaSN(), LibConvert.BoolToSN(RealizaActividadAgricolaSN));
         Escribe(GetFN_CodigoPais(), CodigoPais);
         Escribe(GetFN_NombreOperador(), NombreOperador);
         Escribe(GetFN_FechaUltimaModificacion(), FechaUltimaModificacion);
      }

      /// <summary>Each column is written only when the loaded table has it (older tables lack the later ones).</summary>
      private void Escribe(string valFieldName, object valValue) {
         // Indexing a DataRow by a column it lacks throws ArgumentException, so this check lets
         // the writer run on a table without some of these columns.
         if (ColumnInTable(valFieldName)) {
            mDataRow[valFieldName] = valValue;
         }
      }

      /// <summary>
      /// Reads mDataRow back into the properties, each through its setter, so the width limits
      /// apply again. With no row loaded it returns at once. Otherwise each helper falls back to
      /// the property's present value, so fields a table lacks keep whatever ClrRecord or an
      /// earlier read left there.
      /// </summary>
      public override void SetValuesWithDataSet() {
         if (mDataRow == null) {
            return;
         }
         // Numeric columns are read as decimal and cast to int. The cast drops any fraction, which
         // a NumericTypeForDb(10, 0) column does not hold.
         ConsecutivoCompania = (int)LeeDec(GetFN_ConsecutivoCompania(), ConsecutivoCompania);
         Codigo = LeeTexto(GetFN_Codigo(), Codigo);
         Nombre = LeeTexto(GetFN_Nombre(), Nombre);
         NumeroDeRIF = LeeTexto(GetFN_NumeroDeRIF(), NumeroDeRIF);
         NumeroDeNIT = LeeTexto(GetFN_NumeroDeNIT(), NumeroDeNIT);
         // The matching clsE helper turns the stored character back into the enum, with the
         // current value as the fallback, as for the other readers.
         TipoDePersona = (eTipoDePersonaFiscal)LeeEnum(GetFN_TipoDePersona(), new clsETipoDePersonaFiscal(), (int)TipoDePersona);
         Direccion = LeeTexto(GetFN_Direccion(), Direccion);
         Ciudad = LeeTexto(GetFN_Ciudad(), Ciudad);
         Estado = LeeTexto(GetFN_Estado(), Estado);
         CodigoGeografico = LeeTexto(GetFN_CodigoGeografico(), CodigoGeografico);
         ZonaPostal = LeeTexto(GetFN_ZonaPostal(), ZonaPostal);
         Telefonos = LeeTexto(GetFN_Telefonos(), Telefonos);
         CodigoCIIU = LeeTexto(GetFN_CodigoCIIU(), CodigoCIIU);
         // S/N columns become booleans through LibConvert.SNToBool on the cell's text.
         SinFinesDeLucro = LeeSN(GetFN_SinFinesDeLucro(), SinFinesDeLucro);
         TipoDeSociedad = (eTipoDeSociedad)LeeEnum(GetFN_TipoDeSociedad(), new clsETipoDeSociedad(), (int)TipoDeSociedad);
         DomiciliadaSN = LeeSN(GetFN_DomiciliadaSN(), DomiciliadaSN);
         TipoDeTarifa = (eTipoDeTarifa)LeeEnum(GetFN_TipoDeTarifa(), new clsETipoDeTarifa(), (int)TipoDeTarifa);
         PorcentajeTarifa3 = LeeDec(GetFN_PorcentajeTarifa3(), PorcentajeTarifa3);
         DiaDeCierre = (int)LeeDec(GetFN_DiaDeCierre(), DiaDeCierre);
         MesDeCierre = (int)LeeDec(GetFN_MesDeCierre(), MesDeCierre);
         ExentoIslrSN = LeeSN(GetFN_ExentoIslrSN(), ExentoIslrSN);
         ExentoIaeSN = LeeSN(GetFN_ExentoIaeSN(), ExentoIaeSN);
         ExentoRarSN = LeeSN(GetFN_ExentoRarSN(), ExentoRarSN);
         RLApellidos = LeeTexto(GetFN_RLApellidos(), RLApellidos);
         RLNoRif = LeeTexto(GetFN_RLNoRif(), RLNoRif);
         RLNoNit = LeeTexto(GetFN_RLNoNit(), RLNoNit);
         RLCedulaDeIdentidad = LeeTexto(GetFN_RLCedulaDeIdentidad(), RLCedulaDeIdentidad);
         RLNacionalidad = (eTipoDeNacionalidad)LeeEnum(GetFN_RLNacionalidad(), new clsETipoDeNacionalidad(), (int)RLNacionalidad);
         RLDireccion = LeeTexto(GetFN_RLDireccion(), RLDireccion);
         RLEstado = LeeTexto(GetFN_RLEstado(), RLEstado);
         RLCiudad = LeeTexto(GetFN_RLCiudad(), RLCiudad);
         RLTelefonos = LeeTexto(GetFN_RLTelefonos(), RLTelefonos);
         RLEmail = LeeTexto(GetFN_RLEmail(), RLEmail);
         FechaDeConstitucion = LeeFecha(GetFN_FechaDeConstitucion(), FechaDeConstitucion);
         Nacionalidad = (eTipoDeNacionalidad)LeeEnum(GetFN_Nacionalidad(), new clsETipoDeNacionalidad(), (int)Nacionalidad);
         CodigoCIIU2 = LeeTexto(GetFN_CodigoCIIU2(), CodigoCIIU2);
         FechaDeRegistro = LeeFecha(GetFN_FechaDeRegistro(), FechaDeRegistro);
         NumeroDeRegistro = LeeTexto(GetFN_NumeroDeRegistro(), NumeroDeRegistro);
         OficinaDeRegistro = LeeTexto(GetFN_OficinaDeRegistro(), OficinaDeRegistro);
         CapitalInicioEjercicio = LeeDec(GetFN_CapitalInicioEjercicio(), CapitalInicioEjercicio);
         CapitalFinalEjercicio = LeeDec(GetFN_CapitalFinalEjercicio(), CapitalFinalEjercicio);
         NumeroResolucion = LeeTexto(GetFN_NumeroResolucion(), NumeroResolucion);
         FechaResolucion = LeeFecha(GetFN_FechaResolucion(), FechaResolucion);
         CiudadContribuyente = LeeTexto(GetFN_CiudadContribuyente(), CiudadContribuyente);
         CambioDomicilioUltimamente = LeeSN(GetFN_CambioDomicilioUltimamente(), CambioDomicilioUltimamente);
         BaseFijaSN = LeeSN(GetFN_BaseFijaSN(), BaseFijaSN);
         Fax = LeeTexto(GetFN_Fax(), Fax);
         EMail = LeeTexto(GetFN_EMail(), EMail);
         Urbanizacion = LeeTexto(GetFN_Urbanizacion(), Urbanizacion);
         Calle = LeeTexto(GetFN_Calle(), Calle);
         Edificio = LeeTexto(GetFN_Edificio(), Edificio);
         Apartamento = LeeTexto(GetFN_Apartamento(), Apartamento);
         Municipio = LeeTexto(GetFN_Municipio(), Municipio);
         Parroquia = LeeTexto(GetFN_Parroquia(), Parroquia);
         FechaHastaDpj26 = LeeFecha(GetFN_FechaHastaDpj26(), FechaHastaDpj26);
         MontoEnriquecimientoC1 = LeeDec(GetFN_MontoEnriquecimientoC1(), MontoEnriquecimientoC1);
         MontoEnriquecimientoC3 = LeeDec(GetFN_MontoEnriquecimientoC3(), MontoEnriquecimientoC3);
         MontoEnriquecimientoC5 = LeeDec(GetFN_MontoEnriquecimientoC5(), MontoEnriquecimientoC5);
         MontoUnidadTributariaDPJ = LeeDec(GetFN_MontoUnidadTributariaDPJ(), MontoUnidadTributariaDPJ);
         MontoSueldosYSalarios = LeeDec(GetFN_MontoSueldosYSalarios(), MontoSueldosYSalarios);
         ResidenteSN = LeeSN(GetFN_ResidenteSN(), ResidenteSN);
         CasadoSN = LeeSN(GetFN_CasadoSN(), CasadoSN);
         NumeroDePasaporte = LeeTexto(GetFN_NumeroDePasaporte(), NumeroDePasaporte);
         CedulaDeIdentidad = LeeTexto(GetFN_CedulaDeIdentidad(), CedulaDeIdentidad);
         DeclaraPorSeparadoSN = LeeSN(GetFN_DeclaraPorSeparadoSN(), DeclaraPorSeparadoSN);
         SeparadoDeBienesSN = LeeSN(GetFN_SeparadoDeBienesSN(), SeparadoDeBienesSN);
         RealizaActividadAgricolaSN = LeeSN(GetFN_RealizaActividadAgricolaSN(), RealizaActividadAgricolaSN);
         // CodigoPais keeps its ClrRecord default, clsDefProg.Pais(), when the table has no such
         // column or the cell is null.
         CodigoPais = LeeTexto(GetFN_CodigoPais(), CodigoPais);
         NombreOperador = LeeTexto(GetFN_NombreOperador(), NombreOperador);
         // The operator and last-change date are read back like any other column, so a loaded
         // record shows who saved it and when.
         FechaUltimaModificacion = LeeFecha(GetFN_FechaUltimaModificacion(), FechaUltimaModificacion);
      }

      /// <summary>A column the table lacks, or a null cell, leaves the property as it was.</summary>
      private bool HayValor(string valFieldName) {
         // The column test comes first, so a missing column never reaches the indexer, which would
         // throw.
         return ColumnInTable(valFieldName) && !LibConvert.IsNull(mDataRow[valFieldName]);
      }

      /// <summary>
      /// All four readers share one pattern: HayValor decides, then the cell is converted by type,
      /// here with the cell's ToString.
      /// </summary>
      private string LeeTexto(string valFieldName, string valActual) { return HayValor(valFieldName) ? mDataRow[valFieldName].ToString() : valActual; }
      private decimal LeeDec(string valFieldName, decimal valActual) { return HayValor(valFieldName) ? LibConvert.ToDec(mDataRow[valFieldName]) : valActual; }
      private DateTime LeeFecha(string valFieldName, DateTime valActual) { return HayValor(valFieldName) ? LibConvert.ToDate(mDataRow[valFieldName]) : valActual; }
      private bool LeeSN(string valFieldName, bool valActual) { return HayValor(valFieldName) ? LibConvert.SNToBool(mDataRow[valFieldName].ToString()) : valActual; }

      /// <summary>
      /// valEnum only converts: its ToInt maps the stored text to the enum's integer, which the
      /// caller casts back to the enum type.
      /// </summary>
      private int LeeEnum(string valFieldName, LibEnum valEnum, int valActual) {
         return HayValor(valFieldName) ? valEnum.ToInt(mDataRow[valFieldName].ToString(), true) : valActual;
      }

      /// <summary>Compares the stored row with the values now held, leaving out who changed it and when.</summary>
      public override bool RecordWasModifiedByCurrentUser() {
         if (mDataRow == null) {
            return true;
         }
         // vStored keeps the real row so the finally can put it back.
         DataRow vStored = mDataRow;
         // NewRow gives a detached row with the same columns, so the writer's ColumnInTable checks
         // and indexing work on the copy without touching the table's rows.
         mDataRow = vStored.Table.NewRow();
         mDataRow.ItemArray = vStored.ItemArray;
         try {
            // Modificar keeps the key out of the write. The key and the unwritten time stamp
            // column therefore keep their copied values and always compare equal.
            SetDataSetWithValues(eAccionSR.Modificar);
            // The loop walks the stored table's columns, so only columns that exist are compared.
            foreach (DataColumn vColumn in vStored.Table.Columns) {
               string vName = vColumn.ColumnName;
               // Example: if only the operator name and date differ, no compared column differs
               // and the method returns false; a one-character change to Nombre returns true.
               if (vName != GetFN_NombreOperador() && vName != GetFN_FechaUltimaModificacion()
                   && LibConvert.ToStr(vStored[vName]) != LibConvert.ToStr(mDataRow[vName])) {
                  return true;
               }
            }
            return false;
         } finally {
            mDataRow = vStored;
         }
      }
      #endregion

      #region Validaciones
      /// <summary>
      /// Each validator is called before the &amp;&amp; with the running result, so every check
      /// runs and adds its message even after an earlier one failed. With mSinValidar set, none
      /// runs, and the result is true with an empty message.
      /// </summary>
      public override bool ValidateAll(eAccionSR valAction, out string outErrorMessage) {
         string vMessage = "";
         bool vResult = true;
         if (!mSinValidar) {
            vResult = IsValidCodigo(valAction, Codigo, ref vMessage);
            // Example: an empty Codigo and a duplicate RIF leave vResult false with both messages
            // in outErrorMessage, while Nombre and the closing date are still checked.
            vResult = IsValidNombre(valAction, Nombre, ref vMessage) && vResult;
            vResult = IsValidNumeroDeRif(valAction, NumeroDeRIF, ref vMessage) && vResult;
            vResult = IsValidFechaDeCierre(valAction, DiaDeCierre, MesDeCierre, ref vMessage) && vResult;
         }
         outErrorMessage = vMessage;
         return vResult;
      }

      /// <summary>
      /// Reports and deletes skip the field checks; each IsValid method returns true for them at
      /// once.
      /// </summary>
      private static bool NoSeValida(eAccionSR valAction) {
         return valAction == eAccionSR.ExecuteReport || valAction == eAccionSR.Delete;
      }

      /// <summary>Required, and no other taxpayer may hold the value (valField is the column, valPrompt the name the user sees).</summary>
      private bool EsRequeridoYUnico(eAccionSR valAction, string valField, string valPrompt, string valValue, ref string refErrorMessage) {
         // Trimming makes a value of only spaces count as missing; the trimmed text is also what
         // the uniqueness search looks for.
         valValue = LibString.Trim(valValue);
         if (valValue == "") {
            // Messages name the field by valPrompt, and BuildValidationMessage combines them with
            // those already in refErrorMessage.
            refErrorMessage = BuildValidationMessage(refErrorMessage, MsgRequiredField(valPrompt));
            return false;
         }
         // On insert the value is always searched for. On other actions it is searched only when
         // it differs from the value the record was loaded with, so a taxpayer saved with its own
         // unchanged code does not match itself. The search passes false, leaving the loaded
         // properties untouched.
         if ((valAction == eAccionSR.Insertar || !OriginalValueIsEqualTo(valField, valValue)) && SearchByFieldString(valField, valValue, false)) {
            refErrorMessage = BuildValidationMessage(refErrorMessage, MsgFieldValueAlreadyExist(valPrompt));
            return false;
         }
         return true;
      }

      public bool IsValidCodigo(eAccionSR valAction, string valCodigo, ref string refErrorMessage) {
         // NoSeValida short-circuits the ||, so for a report or a delete the search never runs.
         return NoSeValida(valAction) || EsRequeridoYUnico(valAction, GetFN_Codigo(), "Código", valCodigo, ref refErrorMessage);
      }

      /// <summary>
      /// Messages call the name field "Razón Social", though the search list labels it "Nombre".
      /// </summary>
      public bool IsValidNombre(eAccionSR valAction, string valNombre, ref string refErrorMessage) {
         return NoSeValida(valAction) || EsRequeridoYUnico(valAction, GetFN_Nombre(), "Razón Social", valNombre, ref refErrorMessage);
      }

      public bool IsValidNumeroDeRif(eAccionSR valAction, string valNumeroDeRif, ref string refErrorMessage) {
         return NoSeValida(valAction) || EsRequeridoYUnico(valAction, GetFN_NumeroDeRIF(), "Nº R.I.F.", valNumeroDeRif, ref refErrorMessage);
      }

      /// <summary>
      /// The closing day must exist in its month in every year: 28 February at most, since the fiscal
      /// year is moved to the 29th in leap years (clsLibDer.DeterminaFechasDelEjercicio).
      /// </summary>
      public bool IsValidFechaDeCierre(eAccionSR valAction, int valDiaDeCierre, int valMesDeCierre, ref string refErrorMessage) {
         // For a report or a delete the date is not checked at all, as with the other fields.
         if (NoSeValida(valAction)) {
            return true;
         }
         // The month is tested first because DateTime.DaysInMonth throws for a month outside 1 to
         // 12, and || stops before reaching it. 2001 is not a leap year, so February allows 28:
         // 28/2 passes, 29/2 and 31/4 fail, and 31/12 passes.
         if (valMesDeCierre < 1 || valMesDeCierre > 12 || valDiaDeCierre < 1 || valDiaDeCierre > DateTime.DaysInMonth(2001, valMesDeCierre)) {
            // The message shows the values as day/month, as in (31/4), and BuildValidationMessage
            // combines it with earlier messages.
            refErrorMessage = BuildValidationMessage(refErrorMessage, "La fecha de cierre (" + valDiaDeCierre + "/" + valMesDeCierre + ") no es válida.");
            return false;
         }
         return true;
      }

      /// <summary>As UpdateRecord; with valValidate false the values are stored as they are (a restored backup).</summary>
      public bool UpdateRecord(eAccionSR valAction, out string outErrorMessage, bool valValidate) {
         // The flag lasts only for this call: the finally lowers it again even when UpdateRecord
         // throws, so later saves are validated.
         mSinValidar = !valValidate;
         try {
            return UpdateRecord(valAction, out outErrorMessage);
         } finally {
            mSinValidar = false;
         }
      }
      #endregion

      #region Grabacion
      /// <summary>Every insert takes the next consecutive; the return tables refer to the taxpayer by it.</summary>
      public override bool ExecuteProcessBeforeInsert() {
         // The consecutive comes from GenerateNextIntConsecutive over this table's key column and
         // overwrites whatever the property held. Returning true lets the insert go on.
         ConsecutivoCompania = GenerateNextIntConsecutive(GetFN_ConsecutivoCompania(), GetTableName(), "");
         return true;
      }

      /// <summary>
      /// The current user must have access to the taxpayer (LibCompanySecurityNav). A taxpayer that
      /// still has returns (any table of the program keyed by its consecutive) is not deleted.
      /// </summary>
      public override bool CanBeChoosen(eAccionSR valAction, bool valShowMessage) {
         // Inserting skips both checks. Every other action checks access first, and a delete also
         // checks for returns.
         if (valAction == eAccionSR.Insertar) {
            return true;
         }
         // The access check reads the loaded Codigo and Nombre, so the record must be loaded
         // before this call; valShowMessage is passed on to decide whether a refusal is shown.
         if (!new LibCompanySecurityNav(GetTableName(), GetFN_Codigo(), Codigo).CurrentUserHasAccessToCompany(Codigo, Nombre, valShowMessage)) {
            return false;
         }
         // The refusal names "Declaración" with female gender, and valShowMessage is passed on.
         if (valAction == eAccionSR.Delete && TieneDeclaraciones()) {
            SendMsgForeignKeyCanNotBeChoosen(valAction, "Declaración", eGender.Female, valShowMessage);
            return false;
         }
         return true;
      }

      private bool TieneDeclaraciones() {
         // Lists the tables of the SQLite database whose names start with this program's table
         // prefix, leaving out the taxpayer table itself; the pattern and the name go in as
         // parameters @p0 and @p1.
         DataTable vTables = Db.Fill(new DataTable(), "SELECT name FROM sqlite_master WHERE type = 'table' AND name LIKE @p0 AND name <> @p1",
            GetTablePrefix() + "%", GetTableName());
         foreach (DataRow vTable in vTables.Rows) {
            string vName = vTable[0].ToString();
            // A table without the ConsecutivoCompania column is skipped. For the others, the rows
            // holding this taxpayer's consecutive are counted, and the first nonzero count ends
            // the loop with true. With no such table, or all counts zero, the result is false.
            if (Db.ColumnExists(vName, GetFN_ConsecutivoCompania())
                && Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM " + vName + " WHERE " + GetFN_ConsecutivoCompania() + " = @p0", ConsecutivoCompania)) > 0) {
               return true;
            }
         }
         return false;
      }
      #endregion

      #region Busquedas
      /// <summary>
      /// With valSetValues true, the found row is also loaded into the properties, which
      /// EscogeLaCompaniaDeCodigo relies on.
      /// </summary>
      public bool SearchByCodigo(string valCodigo, bool valSetValues) {
         return SearchByFieldString(GetFN_Codigo(), valCodigo, valSetValues);
      }

      public bool SearchByNombre(string valNombre, bool valSetValues) {
         return SearchByFieldString(GetFN_Nombre(), valNombre, valSetValues);
      }

      public bool SearchByConsecutivoCompania(int valConsecutivoCompania, bool valSetValues) {
         // The key is an int, so the where clause is built with SqlIntValueWithAnd, starting from
         // an empty clause.
         return SearchBySqlWhereClause(Sql.SqlIntValueWithAnd("", GetFN_ConsecutivoCompania(), valConsecutivoCompania), valSetValues);
      }

      /// <summary>The next free code, numeric and four digits wide ("0001", "0002", ...).</summary>
      public string GeneraElProximoCodigo() {
         return GenerateNextStringConsecutive(GetFN_Codigo(), GetTableName(), "", true, 4);
      }

      /// <summary>A numeric code left padded with zeros to valLength when valFill ("7" gives "0007"); any other code as it is.</summary>
      public string FillWithCeros(string valCodigo, bool valFill, int valLength) {
         long vNumber;
         string vCodigo = LibString.Trim(valCodigo);
         // The trim applies in every case. PadLeft never cuts, so "12345" with length 4 stays
         // "12345"; "A7" is not a number and stays "A7"; with valFill false, only the trim
         // happens.
         return valFill && long.TryParse(vCodigo, out vNumber) ? vCodigo.PadLeft(valLength, '0') : vCodigo;
      }

      /// <summary>The list of taxpayers in the order the general parameters ask for (by name or by code).</summary>
      public string SqlOrdenParaEscoger() {
         // Returns a bare column name for an ORDER BY; any choice other than PorCodigo sorts by
         // name.
         return clsParametrosGeneralesActual.FormaDeEscogerCompania == eFormaDeEscogerCompania.PorCodigo ? GetFN_Codigo() : GetFN_Nombre();
      }
      #endregion

      #region Escoger
      /// <summary>Makes the taxpayer of that code the current one (clsCompaniaActual); false when there is none.</summary>
      public bool EscogeLaCompaniaDeCodigo(string valCodigo) {
         // Passing true loads the found row into this navigator before
         // clsCompaniaActual.FillValues copies from it. When the code is absent, the current
         // taxpayer is left as it was.
         if (!SearchByCodigo(valCodigo, true)) {
            return false;
         }
         // FillValues takes this navigator, whose properties now hold the found taxpayer.
         clsCompaniaActual.FillValues(this);
         return true;
      }

      /// <summary>
      /// Makes current the first taxpayer, in the choosing order, that the user has access to.
      /// outHayCompaniasSinAcceso is true when there are taxpayers but the user may open none of them.
      /// </summary>
      public bool EscogeLaPrimeraCompania(out bool outHayCompaniasSinAcceso) {
         // All taxpayers are loaded in the choosing order, so the first one that passes the access
         // check wins.
         InitAndFillDataSetWithSqlSearch("SELECT * FROM " + GetTableName() + " ORDER BY " + SqlOrdenParaEscoger());
         // The out flag starts true whenever any row exists and is cleared at the first accessible
         // taxpayer. Example: with three taxpayers and none accessible, the method returns false
         // with the flag true; an empty table returns false with the flag false.
         outHayCompaniasSinAcceso = RowCount() > 0;
         // MoveRow walks the rows in their loaded order, one per pass.
         for (int vRow = 0; vRow < RowCount(); vRow++) {
            MoveRow(vRow);
            // After MoveRow the check reads that row's Codigo and Nombre; passing false keeps it
            // from showing a message for each refused row.
            if (new LibCompanySecurityNav(GetTableName(), GetFN_Codigo(), Codigo).CurrentUserHasAccessToCompany(Codigo, Nombre, false)) {
               outHayCompaniasSinAcceso = false;
               // At this point the navigator holds the accessible row, so FillValues copies that
               // taxpayer.
               clsCompaniaActual.FillValues(this);
               return true;
            }
         }
         // Reached with no rows or with no accessible row; the out flag tells the two cases apart.
         return false;
      }
      #endregion
   }
}
