/*
 * Holds the company currently in use as process-wide static state, and builds SQL limited to that
 * company. FillValues copies every field from a clsCompaniaNav record and also captures the table
 * name and the names of the code and company-consecutive columns. It must run before the Sql*
 * helpers, because they filter on mFieldNameConsecutivoCompania, which stays null until then. Each
 * Sql* helper starts from an empty condition, adds the caller's field test and then the company
 * filter. The tariff checks set the portion limit and its message, and the other members format
 * the loaded data for input headers, reports, country lookup and access checks.
 */
using System;
using LibCyretra.Base;
using LibDb;
using LibCyretra.DefGen;

namespace Der
{
    /// <summary>
    /// Every member is static, so there is one current company per process. Loading another company
    /// overwrites all values, and every reader sees whatever FillValues last stored.
    /// </summary>
    public class clsCompaniaActual
    {
        #region Atributos

        /// <summary>
        /// Stays zero until a company is loaded. SeHaCargadoAlMenosUnContribuyente treats any value
        /// above zero as a loaded company, and every Sql* helper uses this value in its company
        /// filter.
        /// </summary>
        static private int mConsecutivoCompania = 0;
        static private string mCodigo;
        static private string mNombre;
        static private string mNumeroDeRIF;
        static private string mNumeroDeNIT;
        static private string mDireccion;
        static private string mCiudad;
        static private string mEstado;
        static private string mCodigoGeografico;
        static private string mZonaPostal;
        static private string mTelefonos;
        static private string mCodigoCIIU;
        static private bool mSinFinesDeLucro = false;
        static private eTipoDeSociedad mTipoDeSociedad;

        static private bool mDomiciliadaSN = false;
        /// <summary>
        /// Read by the three EsUnContribuyenteTarifa checks, which in turn decide MaximoDePorciones
        /// and MensajeDeNumeroMaximoDePorciones.
        /// </summary>
        static private eTipoDeTarifa mTipoDeTarifa;
        static private decimal mPorcentajeTarifa3 = 0;
        static private int mDiaDeCierre = 0;
        static private int mMesDeCierre = 0;
        static private bool mExentoIslrSN = false;
        static private bool mExentoIaeSN = false;
        static private bool mExentoRarSN = false;

        // Datos del Representante Legal
        static private string mRLApellidos;
        static private string mRLNoRif;
        static private string mRLNoNit;
        static private string mRLCedulaDeIdentidad;
        static private eTipoDeNacionalidad mRLNacionalidad;
        static private string mRLDireccion;
        static private string mRLEstado;
        static private string mRLCiudad;
        static private string mRLTelefonos;
        static private string mRLEmail;

        // DPJ
        static private DateTime mFechaDeConstitucion;
        static private eTipoDeNacionalidad mNacionalidad;
        static private string mCodigoCIIU2;
        static private DateTime mFechaDeRegistro;
        static private string mNumeroDeRegistro;
        static private string mOficinaDeRegistro;
        static private decimal mCapitalInicioEjercicio = 0;
        static private decimal mCapitalFinalEjercicio = 0;
        static private string mNumeroResolucion;
        static private DateTime mFechaResolucion;
        static private string mCiudadContribuyente;
        static private bool mCambioDomicilioUltimamente = false;
        static private bool mBaseFijaSN = false;

        static private string mFax;
        static private string mEMail;
        static private string mUrbanizacion;
        static private string mCalle;
        static private string mEdificio;
        static private string mApartamento;
        static private string mMunicipio;
        static private string mParroquia;

        /// <summary>
        /// Name of the column used for the company filter in all Sql* helpers. Only FillValues sets
        /// it, from Compania.GetFN_ConsecutivoCompania, so it is null before the first load.
        /// </summary>
        static private string mFieldNameConsecutivoCompania;
        /// <summary>
        /// Exposed read-only through TableName. Like the other two name fields it has no property
        /// setter and changes only in FillValues.
        /// </summary>
        static private string mTableNameCompania;
        static private string mFieldNameCodigo;

        static private DateTime mFechaHastaDPJ26;
        static private decimal mEnriquecimientoC1 = 0;
        static private decimal mEnriquecimientoC3 = 0;
        static private decimal mEnriquecimientoC5 = 0;
        static private decimal mMontoUt = 0;
        static private decimal mMontoSueldosYSalarios = 0;
        static private string mCodigoPais;
        static private bool mResidenteSN = false;
        static private bool mCasadoSN = false;
        static private string mNumeroDePasaporte;
        static private string mCedulaDeIdentidad;
        static private bool mDeclaraPorSeparadoSN = false;
        static private bool mSeparadoDeBienesSN = false;
        static private bool mRealizaActividadAgricolaSN = false;
        static private eTipoDePersonaFiscal mTipoDePersonaFiscal;

        #endregion Atributos

        #region Propiedades

        /// <summary>
        /// Backed by mPromptCompania, which is declared with an initializer at the end of the
        /// class, so it has text even if nobody sets it.
        /// </summary>
        static public string PromptCompania
        {
            get { return mPromptCompania; }
            set { mPromptCompania = value; }
        }

        static public int ConsecutivoCompania
        {
            get { return mConsecutivoCompania; }
            set { mConsecutivoCompania = value; }
        }

        static public string Codigo
        {
            get { return mCodigo; }
            set { mCodigo = value; }
        }

        static public string Nombre
        {
            get { return mNombre; }
            set { mNombre = value; }
        }

        static public string NumeroDeRIF
        {
            get { return mNumeroDeRIF; }
            set { mNumeroDeRIF = value; }
        }

        static public string NumeroDeNIT
        {
            get { return mNumeroDeNIT; }
            set { mNumeroDeNIT = value; }
        }

        static public string Direccion
        {
            get { return mDireccion; }
            set { mDireccion = value; }
        }

        static public string Ciudad
        {
            get { return mCiudad; }
            set { mCiudad = value; }
        }

        static public string Estado
        {
            get { return mEstado; }
            set { mEstado = value; }
        }

        static public string CodigoGeografico
        {
            get { return mCodigoGeografico; }
            set { mCodigoGeografico = value; }
        }

        static public string ZonaPostal
        {
            get { return mZonaPostal; }
            set { mZonaPostal = value; }
        }

        static public string Telefonos
        {
            get { return mTelefonos; }
            set { mTelefonos = value; }
        }

        static public string CodigoCIIU
        {
            get { return mCodigoCIIU; }
            set { mCodigoCIIU = value; }
        }

        static public bool SinFinesDeLucro
        {
            get { return mSinFinesDeLucro; }
            set { mSinFinesDeLucro = value; }
        }

        static public eTipoDeSociedad TipoDeSociedad
        {
            get { return mTipoDeSociedad; }
            set { mTipoDeSociedad = value; }
        }

        /// <summary>
        /// Gives the enum as its integer through LibConvert.EnumToDbValue, the database form. The
        /// AsString sibling gives display text through clsETipoDeSociedad, and the other enum
        /// fields follow the same pair pattern.
        /// </summary>
        static public string TipoDeSociedadAsDB
        {
            get { return LibConvert.EnumToDbValue((int)mTipoDeSociedad); }
        }

        static public string TipoDeSociedadAsString
        {
            get { return new clsETipoDeSociedad().ToString((int)mTipoDeSociedad); }
        }

        static public bool DomiciliadaSN
        {
            get { return mDomiciliadaSN; }
            set { mDomiciliadaSN = value; }
        }

        static public eTipoDeTarifa TipoDeTarifa
        {
            get { return mTipoDeTarifa; }
            set { mTipoDeTarifa = value; }
        }

        /// <summary>
        /// Database form of the tariff. TipoDeTarifaAsString supplies the text shown in
        /// NumeroDeRIFYNombreParaInput.
        /// </summary>
        static public string TipoDeTarifaAsDB
        {
            get { return LibConvert.EnumToDbValue((int)mTipoDeTarifa); }
        }

        static public string TipoDeTarifaAsString
        {
            get { return new clsETipoDeTarifa().ToString((int)mTipoDeTarifa); }
        }

        static public decimal PorcentajeTarifa3
        {
            get { return mPorcentajeTarifa3; }
            set { mPorcentajeTarifa3 = value; }
        }

        static public int DiaDeCierre
        {
            get { return mDiaDeCierre; }
            set { mDiaDeCierre = value; }
        }

        static public int MesDeCierre
        {
            get { return mMesDeCierre; }
            set { mMesDeCierre = value; }
        }

        static public bool ExentoIslrSN
        {
            get { return mExentoIslrSN; }
            set { mExentoIslrSN = value; }
        }

        static public bool ExentoIaeSN
        {
            get { return mExentoIaeSN; }
            set { mExentoIaeSN = value; }
        }

        static public bool ExentoRarSN
        {
            get { return mExentoRarSN; }
            set { mExentoRarSN = value; }
        }

        static public string RLApellidos
        {
            get { return mRLApellidos; }
            set { mRLApellidos = value; }
        }

        static public string RLNoRif
        {
            get { return mRLNoRif; }
            set { mRLNoRif = value; }
        }

        static public string RLNoNit
        {
            get { return mRLNoNit; }
            set { mRLNoNit = value; }
        }

        static public string RLCedulaDeIdentidad
        {
            get { return mRLCedulaDeIdentidad; }
            set { mRLCedulaDeIdentidad = value; }
        }

        static public eTipoDeNacionalidad RLNacionalidad
        {
            get { return mRLNacionalidad; }
            set { mRLNacionalidad = value; }
        }

        /// <summary>
        /// The representative's nationality is kept apart from the company's own Nacionalidad, and
        /// each has its own DB and display conversions.
        /// </summary>
        static public string RLNacionalidadAsDB
        {
            get { return LibConvert.EnumToDbValue((int)mRLNacionalidad); }
        }

        static public string RLNacionalidadAsString
        {
            get { return new clsETipoDeNacionalidad().ToString((int)mRLNacionalidad); }
        }

        static public string RLDireccion
        {
            get { return mRLDireccion; }
            set { mRLDireccion = value; }
        }

        static public string RLEstado
        {
            get { return mRLEstado; }
            set { mRLEstado = value; }
        }

        static public string RLCiudad
        {
            get { return mRLCiudad; }
            set { mRLCiudad = value; }
        }

        static public string RLTelefonos
        {
            get { return mRLTelefonos; }
            set { mRLTelefonos = value; }
        }

        static public string RLEmail
        {
            get { return mRLEmail; }
            set { mRLEmail = value; }
        }

        static public DateTime FechaDeConstitucion
        {
            get { return mFechaDeConstitucion; }
            set { mFechaDeConstitucion = value; }
        }

        static public eTipoDeNacionalidad Nacionalidad
        {
            get { return mNacionalidad; }
            set { mNacionalidad = value; }
        }

        static public string NacionalidadAsDB
        {
            get { return LibConvert.EnumToDbValue((int)mNacionalidad); }
        }

        static public string NacionalidadAsString
        {
            get { return new clsETipoDeNacionalidad().ToString((int)mNacionalidad); }
        }

        static public string CodigoCIIU2
        {
            get { return mCodigoCIIU2; }
            set { mCodigoCIIU2 = value; }
        }

        static public DateTime FechaDeRegistro
        {
            get { return mFechaDeRegistro; }
            set { mFechaDeRegistro = value; }
        }

        static public string NumeroDeRegistro
        {
            get { return mNumeroDeRegistro; }
            set { mNumeroDeRegistro = value; }
        }

        static public string OficinaDeRegistro
        {
            get { return mOficinaDeRegistro; }
            set { mOficinaDeRegistro = value; }
        }

        static public decimal CapitalInicioEjercicio
        {
            get { return mCapitalInicioEjercicio; }
            set { mCapitalInicioEjercicio = value; }
        }

        static public decimal CapitalFinalEjercicio
        {
            get { return mCapitalFinalEjercicio; }
            set { mCapitalFinalEjercicio = value; }
        }

        static public string NumeroResolucion
        {
            get { return mNumeroResolucion; }
            set { mNumeroResolucion = value; }
        }

        static public DateTime FechaResolucion
        {
            get { return mFechaResolucion; }
            set { mFechaResolucion = value; }
        }

        static public string CiudadContribuyente
        {
            get { return mCiudadContribuyente; }
            set { mCiudadContribuyente = value; }
        }

        static public bool CambioDomicilioUltimamente
        {
            get { return mCambioDomicilioUltimamente; }
            set { mCambioDomicilioUltimamente = value; }
        }

        static public bool BaseFijaSN
        {
            get { return mBaseFijaSN; }
            set { mBaseFijaSN = value; }
        }

        static public string Fax
        {
            get { return mFax; }
            set { mFax = value; }
        }

        static public string EMail
        {
            get { return mEMail; }
            set { mEMail = value; }
        }

        static public string Urbanizacion
        {
            get { return mUrbanizacion; }
            set { mUrbanizacion = value; }
        }

        static public string Calle
        {
            get { return mCalle; }
            set { mCalle = value; }
        }

        static public string Edificio
        {
            get { return mEdificio; }
            set { mEdificio = value; }
        }

        static public string Apartamento
        {
            get { return mApartamento; }
            set { mApartamento = value; }
        }

        static public string Municipio
        {
            get { return mMunicipio; }
            set { mMunicipio = value; }
        }

        static public string Parroquia
        {
            get { return mParroquia; }
            set { mParroquia = value; }
        }

        /// <summary>
        /// Read-only; the value comes from Compania.GetTableName during FillValues.
        /// </summary>
        static public string TableName
        {
            get { return mTableNameCompania; }
        }

        /// <summary>
        /// Read-only; the value comes from Compania.GetFN_Codigo during FillValues.
        /// </summary>
        static public string FieldNameCodigo
        {
            get { return mFieldNameCodigo; }
        }

        static public DateTime FechaHastaDPJ26
        {
            get { return mFechaHastaDPJ26; }
            set { mFechaHastaDPJ26 = value; }
        }

        static public decimal EnriquecimientoC1
        {
            get { return mEnriquecimientoC1; }
            set { mEnriquecimientoC1 = value; }
        }

        static public decimal EnriquecimientoC3
        {
            get { return mEnriquecimientoC3; }
            set { mEnriquecimientoC3 = value; }
        }

        static public decimal EnriquecimientoC5
        {
            get { return mEnriquecimientoC5; }
            set { mEnriquecimientoC5 = value; }
        }

        static public decimal MontoUt
        {
            get { return mMontoUt; }
            set { mMontoUt = value; }
        }

        static public decimal MontoSueldosYSalarios
        {
            get { return mMontoSueldosYSalarios; }
            set { mMontoSueldosYSalarios = value; }
        }

        static public bool ResidenteSN
        {
            get { return mResidenteSN; }
            set { mResidenteSN = value; }
        }

        static public string CodigoPais
        {
            get { return mCodigoPais; }
            set { mCodigoPais = value; }
        }

        static public bool CasadoSN
        {
            get { return mCasadoSN; }
            set { mCasadoSN = value; }
        }

        static public string NumeroDePasaporte
        {
            get { return mNumeroDePasaporte; }
            set { mNumeroDePasaporte = value; }
        }

        static public string CedulaDeIdentidad
        {
            get { return mCedulaDeIdentidad; }
            set { mCedulaDeIdentidad = value; }
        }

        static public bool DeclaraPorSeparadoSN
        {
            get { return mDeclaraPorSeparadoSN; }
            set { mDeclaraPorSeparadoSN = value; }
        }

        static public bool SeparadoDeBienesSN
        {
            get { return mSeparadoDeBienesSN; }
            set { mSeparadoDeBienesSN = value; }
        }

        static public bool RealizaActividadAgricolaSN
        {
            get { return mRealizaActividadAgricolaSN; }
            set { mRealizaActividadAgricolaSN = value; }
        }

        static public eTipoDePersonaFiscal TipodePersonaFiscal
        {
            get { return mTipoDePersonaFiscal; }
            set { mTipoDePersonaFiscal = value; }
        }

        #endregion Propiedades

        /// <summary>
        /// Copies the navigator's current values into the static state. Most targets share the
        /// source's property name, but the enrichment amounts, the DPJ26 date, MontoUt and the
        /// persona type read differently named members (MontoEnriquecimientoC1..C5,
        /// FechaHastaDpj26, MontoUnidadTributariaDPJ, TipoDePersona). A rename on either side must
        /// be matched here.
        /// </summary>
        static public void FillValues(clsCompaniaNav Compania)
        {
            // The three schema names are captured first. The Sql* helpers and the TableName and
            // FieldNameCodigo properties depend on them.
            mFieldNameConsecutivoCompania = Compania.GetFN_ConsecutivoCompania();
            mTableNameCompania = Compania.GetTableName();
            mFieldNameCodigo = Compania.GetFN_Codigo();
            ConsecutivoCompania = Compania.ConsecutivoCompania;
            Codigo = Compania.Codigo;
            Nombre = Compania.Nombre;
            NumeroDeRIF = Compania.NumeroDeRIF;
            NumeroDeNIT = Compania.NumeroDeNIT;
            Direccion = Compania.Direccion;
            Ciudad = Compania.Ciudad;
            Estado = Compania.Estado;
            CodigoGeografico = Compania.CodigoGeografico;
            ZonaPostal = Compania.ZonaPostal;
            Telefonos = Compania.Telefonos;
            CodigoCIIU = Compania.CodigoCIIU;
            SinFinesDeLucro = Compania.SinFinesDeLucro;
            TipoDeSociedad = Compania.TipoDeSociedad;
            DomiciliadaSN = Compania.DomiciliadaSN;
            TipoDeTarifa = Compania.TipoDeTarifa;
            PorcentajeTarifa3 = Compania.PorcentajeTarifa3;
            DiaDeCierre = Compania.DiaDeCierre;
            MesDeCierre = Compania.MesDeCierre;
            ExentoIslrSN = Compania.ExentoIslrSN;
            ExentoIaeSN = Compania.ExentoIaeSN;
            ExentoRarSN = Compania.ExentoRarSN;
            RLApellidos = Compania.RLApellidos;
            RLNoRif = Compania.RLNoRif;
            RLNoNit = Compania.RLNoNit;
            RLCedulaDeIdentidad = Compania.RLCedulaDeIdentidad;
            RLNacionalidad = Compania.RLNacionalidad;
            RLDireccion = Compania.RLDireccion;
            RLEstado = Compania.RLEstado;
            RLCiudad = Compania.RLCiudad;
            RLTelefonos = Compania.RLTelefonos;
            RLEmail = Compania.RLEmail;
            FechaDeConstitucion = Compania.FechaDeConstitucion;
            Nacionalidad = Compania.Nacionalidad;
            CodigoCIIU2 = Compania.CodigoCIIU2;
            FechaDeRegistro = Compania.FechaDeRegistro;
            NumeroDeRegistro = Compania.NumeroDeRegistro;
            OficinaDeRegistro = Compania.OficinaDeRegistro;
            CapitalInicioEjercicio = Compania.CapitalInicioEjercicio;
            CapitalFinalEjercicio = Compania.CapitalFinalEjercicio;
            NumeroResolucion = Compania.NumeroResolucion;
            FechaResolucion = Compania.FechaResolucion;
            CiudadContribuyente = Compania.CiudadContribuyente;
            CambioDomicilioUltimamente = Compania.CambioDomicilioUltimamente;
            BaseFijaSN = Compania.BaseFijaSN;
            Fax = Compania.Fax;
            EMail = Compania.EMail;
            Urbanizacion = Compania.Urbanizacion;
            Calle = Compania.Calle;
            Edificio = Compania.Edificio;
            Apartamento = Compania.Apartamento;
            Municipio = Compania.Municipio;
            Parroquia = Compania.Parroquia;
            EnriquecimientoC1 = Compania.MontoEnriquecimientoC1;
            EnriquecimientoC3 = Compania.MontoEnriquecimientoC3;
            EnriquecimientoC5 = Compania.MontoEnriquecimientoC5;
            FechaHastaDPJ26 = Compania.FechaHastaDpj26;
            MontoUt = Compania.MontoUnidadTributariaDPJ;
            MontoSueldosYSalarios = Compania.MontoSueldosYSalarios;
            // Hands the name just loaded into Nombre to LibError.CurrentCompanyName.
            LibError.CurrentCompanyName = Nombre;
            ResidenteSN = Compania.ResidenteSN;
            CodigoPais = Compania.CodigoPais;
            CasadoSN = Compania.CasadoSN;
            NumeroDePasaporte = Compania.NumeroDePasaporte;
            CedulaDeIdentidad = Compania.CedulaDeIdentidad;
            DeclaraPorSeparadoSN = Compania.DeclaraPorSeparadoSN;
            SeparadoDeBienesSN = Compania.SeparadoDeBienesSN;
            RealizaActividadAgricolaSN = Compania.RealizaActividadAgricolaSN;
            TipodePersonaFiscal = Compania.TipoDePersona;
            LibError.CurrentCompanyName = Nombre;
        }

        /// <summary>
        /// Returns a full SELECT over valTableName, filtered by a string field and the current
        /// company and ordered by that field. Example: with field Codigo, value A1 and company 3,
        /// the condition combines the Codigo test with the consecutive-column test for 3, and the
        /// ORDER BY uses Codigo. Table and field names are concatenated as given.
        /// </summary>
        static public string SqlSearchByFieldStrAndConsecutivoCia(string valTableName, string valFieldName,
                                                                 string valFieldValue)
        {
            // Each Sql helper call receives the condition built so far and returns it extended, so
            // the call order sets the order of the tests.
            string sWhereSql = "";
            sWhereSql = Sql.SqlValueWithAnd(sWhereSql, valFieldName, valFieldValue);
            // The company filter is added last, using the column name captured by FillValues and
            // the current ConsecutivoCompania.
            sWhereSql = Sql.SqlIntValueWithAnd(sWhereSql, mFieldNameConsecutivoCompania, ConsecutivoCompania);
            // Sql.WhereSql turns the accumulated condition into the WHERE part placed between the
            // table name and the ORDER BY.
            return "SELECT * FROM " + valTableName + Sql.WhereSql(sWhereSql) + " ORDER BY " + valFieldName;
        }

        /// <summary>
        /// Same shape as the string version, but the field test goes through SqlIntValueWithAnd.
        /// </summary>
        static public string SqlSearchByFieldIntAndConsecutivoCia(string valTableName, string valFieldName,
                                                                 int valFieldValue)
        {
            string sWhereSql = "";
            sWhereSql = Sql.SqlIntValueWithAnd(sWhereSql, valFieldName, valFieldValue);
            sWhereSql = Sql.SqlIntValueWithAnd(sWhereSql, mFieldNameConsecutivoCompania, ConsecutivoCompania);
            return "SELECT * FROM " + valTableName + Sql.WhereSql(sWhereSql) + " ORDER BY " + valFieldName;
        }

        /// <summary>
        /// Same shape again, with the field test built by SqlDateValueWithAnd for a DateTime value.
        /// </summary>
        static public string SqlSearchByFieldDateAndConsecutivoCia(string valTableName, string valFieldName,
                                                                 DateTime valFieldValue)
        {
            string sWhereSql = "";
            sWhereSql = Sql.SqlDateValueWithAnd(sWhereSql, valFieldName, valFieldValue);
            sWhereSql = Sql.SqlIntValueWithAnd(sWhereSql, mFieldNameConsecutivoCompania, ConsecutivoCompania);
            return "SELECT * FROM " + valTableName + Sql.WhereSql(sWhereSql) + " ORDER BY " + valFieldName;
        }
        
        /// <summary>
        /// Adds a second integer test on valFieldNameCS between the date test and the company
        /// filter, giving three conditions. Ordering is still by the date field alone.
        /// </summary>
        static public string SqlSearchByFieldDateConsecutivoSustitutivaAndConsecutivoCia(string valTableName, string valFieldName,
                                                 DateTime valFieldValue,string valFieldNameCS,int valFieldValueCS)
        {
            string sWhereSql = "";
            sWhereSql = Sql.SqlDateValueWithAnd(sWhereSql, valFieldName, valFieldValue);
            sWhereSql = Sql.SqlIntValueWithAnd(sWhereSql, valFieldNameCS, valFieldValueCS);
            sWhereSql = Sql.SqlIntValueWithAnd(sWhereSql, mFieldNameConsecutivoCompania, ConsecutivoCompania);
            return "SELECT * FROM " + valTableName + Sql.WhereSql(sWhereSql) + " ORDER BY " + valFieldName;
        }

        /// <summary>
        /// Returns only the condition text, not a SELECT, for callers that build the rest of the
        /// statement. It uses the same tests in the same order as
        /// SqlSearchByFieldStrAndConsecutivoCia.
        /// </summary>
        static public string SqlWhereClauseByFieldStrAndConsecutivoCia(string valTableName, string valFieldName,
                                                                 string valFieldValue)
        {
            string sWhereSql = "";
            sWhereSql = Sql.SqlValueWithAnd(sWhereSql, valFieldName, valFieldValue);
            sWhereSql = Sql.SqlIntValueWithAnd(sWhereSql, mFieldNameConsecutivoCompania, ConsecutivoCompania);
            return sWhereSql;
        }

        /// <summary>
        /// Condition-only counterpart of SqlSearchByFieldIntAndConsecutivoCia.
        /// </summary>
        static public string SqlWhereClauseByFieldIntAndConsecutivoCia(string valTableName, string valFieldName,
                                                                 int valFieldValue)
        {
            string sWhereSql = "";
            sWhereSql = Sql.SqlIntValueWithAnd(sWhereSql, valFieldName, valFieldValue);
            sWhereSql = Sql.SqlIntValueWithAnd(sWhereSql, mFieldNameConsecutivoCompania, ConsecutivoCompania);
            return sWhereSql;
        }

        /// <summary>
        /// Condition-only counterpart of SqlSearchByFieldDateAndConsecutivoCia.
        /// </summary>
        static public string SqlWhereClauseByFieldDateAndConsecutivoCia(string valTableName, string valFieldName,
                                                                 DateTime valFieldValue)
        {
            string sWhereSql = "";
            sWhereSql = Sql.SqlDateValueWithAnd(sWhereSql, valFieldName, valFieldValue);
            sWhereSql = Sql.SqlIntValueWithAnd(sWhereSql, mFieldNameConsecutivoCompania, ConsecutivoCompania);
            return sWhereSql;
        }

        /// <summary>
        /// Plain comparisons against the loaded TipoDeTarifa. With no company loaded, the field
        /// holds the enum's default value.
        /// </summary>
        static public bool EsUnContribuyenteTarifa1()
        {
            return TipoDeTarifa == eTipoDeTarifa.TarifaN1;
        }

        static public bool EsUnContribuyenteTarifa2()
        {
            return TipoDeTarifa == eTipoDeTarifa.TarifaN2;
        }

        static public bool EsUnContribuyenteTarifa3()
        {
            return TipoDeTarifa == eTipoDeTarifa.TarifaN3;
        }

        /// <summary>
        /// Builds a one-line header from three parts. The RIF number is passed through
        /// LibText.LeftJustStr with width 20, and the name with width 52 after the PromptCompania
        /// label. The tariff's display text from TipoDeTarifaAsString comes last.
        /// </summary>
        static public string NumeroDeRIFYNombreParaInput
        {
            get
            {
                return "Nº R.I.F.: " + LibText.LeftJustStr(NumeroDeRIF, (byte)20) +
                     "Nombre " + PromptCompania + ": " + LibText.LeftJustStr(Nombre, (byte)52) +
                     "T.T.: " + clsCompaniaActual.TipoDeTarifaAsString;
            }
        }

        /// <summary>
        /// Hands Direccion to clsLibDer.ToStringArray asking for 3 by 40; the representative's
        /// address below asks for 3 by 30.
        /// </summary>
        static public string[] DireccionAsArray3x40()
        {
            return clsLibDer.ToStringArray(Direccion, 3, 40);
        }

        static public string[] RLDireccionAsArray3x30()
        {
            return clsLibDer.ToStringArray(RLDireccion, 3, 30);
        }

        /// <summary>
        /// Adds a second line with the RIF only when NumeroDeRIF has a length above zero. Example:
        /// name X with RIF R gives X, a newline and then RIF R; an empty RIF gives just X.
        /// </summary>
        static public string NombreCompaniaParaInformes()
        {
            if (LibString.Len(NumeroDeRIF) > 0)
            {
                return Nombre + "\nRIF " + NumeroDeRIF;
            }
            else
            {
                return Nombre;
            }
        }

        /// <summary>
        /// Fixed at eGender.Any, whatever company is loaded.
        /// </summary>
        static public eGender Gender
        {
            get { return eGender.Any; }
        }

        /// <summary>
        /// Tariffs 1 and 2 give 6 and tariff 3 gives 9. Any other tariff value leaves 0.
        /// </summary>
        static public int MaximoDePorciones()
        {
            int iMaximoDePorciones = 0;
            if (clsCompaniaActual.EsUnContribuyenteTarifa1() || clsCompaniaActual.EsUnContribuyenteTarifa2())
            {
                iMaximoDePorciones = 6;
            }
            else if (clsCompaniaActual.EsUnContribuyenteTarifa3())
            {
                iMaximoDePorciones = 9;
            }
            return iMaximoDePorciones;
        }

        /// <summary>
        /// Uses the same tariff split as MaximoDePorciones, so the message matches the limit. For
        /// any other tariff the result is the empty string.
        /// </summary>
        static public string MensajeDeNumeroMaximoDePorciones()
        {
            string sMensaje = "";
            if (clsCompaniaActual.EsUnContribuyenteTarifa2() || clsCompaniaActual.EsUnContribuyenteTarifa1())
            {
                sMensaje = "El número máximo de porciones permitidas es seis (6) " +
                     "para personas que NO realicen actividades Mineras o de Hidrocarburos, " +
                     "de acuerdo al Art. 164 del reglamento de la  ley de I.S.L.R., " +
                     "publicado en Gaceta Oficial Nº 5.662 Extraordinario de fecha 24/09/2003.";
            }
            else if (clsCompaniaActual.EsUnContribuyenteTarifa3())
            {
                sMensaje = "El número máximo de porciones permitidas es nueve (9) " +
                     "para personas que realicen actividades Mineras o de Hidrocarburos, " +
                     "de acuerdo al Art. 164 del reglamento de la  ley de I.S.L.R., " +
                     "publicado en Gaceta Oficial Nº 5.662 Extraordinario de fecha 24/09/2003.";
            }
            return sMensaje;
        }


        /// <summary>
        /// Takes a ConsecutivoCompania above zero as proof that a company is loaded. At the initial
        /// 0 (or below) it shows a warning telling the user to insert a contributor first, and
        /// returns false.
        /// </summary>
        static public bool SeHaCargadoAlMenosUnContribuyente()
        {
            bool bRetorno = false;
            if (clsCompaniaActual.ConsecutivoCompania > 0)
            {
                bRetorno = true;
            }
            else
            {
                LibMsg.Alert("Aún no ha sido ingresado ningún Contribuyente. " +
                             "Utilice primero la opción de INSERTAR en el menú de Contribuyentes " +
                             "para ingresar al menos uno.", "ADVERTENCIA");
            }
            return bRetorno;
        }

        /// <summary>
        /// Builds a LibCompanySecurityNav over the company table, the Codigo column and the current
        /// Codigo, then asks whether the current user may use this company. valShowMsg is passed on
        /// to that check.
        /// </summary>
        public static bool UserHasAccessToThisCompany(bool valShowMsg)
        {
            bool bValue = false;
            // The navigator is created here only to supply the table name for the security check.
            clsCompaniaNav nav = new clsCompaniaNav();
            LibCompanySecurityNav ValidatorHandler = new LibCompanySecurityNav(nav.GetTableName(), "Codigo", Codigo);
            if (ValidatorHandler.CurrentUserHasAccessToCompany(Codigo, Nombre, valShowMsg))
            {
                bValue = true;
            }
            return bValue;
        }

        /// <summary>
        /// Compares the loaded TipodePersonaFiscal with one enum member. EsUnaPersonaJuridica
        /// checks another member, so each is tested on its own.
        /// </summary>
        static public bool EsUnaPersonaNatural()
        {
            return TipodePersonaFiscal == eTipoDePersonaFiscal.PersonaNatural;
        }

        static public bool EsUnaPersonaJuridica()
        {
            return TipodePersonaFiscal == eTipoDePersonaFiscal.PersonaJuridica;
        }

        /// <summary>
        /// Database form of the persona type, through the same LibConvert.EnumToDbValue conversion
        /// as the other enums.
        /// </summary>
        static public string TipoDePersonaFiscalAsDB
        {
            get { return LibConvert.EnumToDbValue((int)mTipoDePersonaFiscal); }
        }

        static public string TipoDePersonaFiscalAsString
        {
            get { return new clsETipoDePersonaFiscal().ToString((int)mTipoDePersonaFiscal); }
        }

        /// <summary>
        /// Each read runs a new lookup through NombreDelPais; nothing is cached.
        /// </summary>
        static public string NombrePais
        {
            get
            {
                return NombreDelPais();
            }
        }

        /// <summary>
        /// Searches clsPaisNav by the loaded CodigoPais and returns its Nombre, or the empty string
        /// when the search fails.
        /// </summary>
        static private string NombreDelPais()
        {
            string sValue = "";
            clsPaisNav nav = new clsPaisNav();
            if (nav.SearchByCodigo(CodigoPais, true))
            {
                sValue = nav.Nombre;
            }
            return sValue;
        }

        /// <summary>
        /// Initialized when the type loads, so PromptCompania returns this text until a caller sets
        /// another. It supplies the name label in NumeroDeRIFYNombreParaInput.
        /// </summary>
        static private string mPromptCompania = "Compañía";
    }    
}
