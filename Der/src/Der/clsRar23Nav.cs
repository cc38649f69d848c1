/*
 * Keeps one RAR 23 return in memory and moves it to and from its table row. The header values live
 * in five typed arrays, each indexed in step with a static list of column names, so storing,
 * loading, change detection and the table definition are all loops over those lists; the five
 * enumerated columns go through EnumerativosAsDB and AsignaEnumerativo instead. The four sets of
 * detail rows are held in arrays prepared in ClrRecord and handed to their own navigators, which
 * store them by company and return number. A return is read by searching the header first and then
 * calling SearchAndSetDetailValuesWithDataSet, and a new one gets its number in
 * ExecuteProcessBeforeInsert. ValidateAll checks only the closing date, and RealizaLosCalculos
 * fills the header totals from the detail rows.
 */
using System;
using System.Data;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;

namespace Der {
   /// <summary>
   /// Navigator of RAR 23, the special return of the initial inflation adjustment. The header
   /// holds the complementary information, sections E and F and the payment data; the detail rows
   /// are the 7 depreciable fixed assets (section C), the 16 other assets and 3 liabilities
   /// (section D), the 6 main shareholders (G) and the 5 authorised signatures (H), each stored
   /// through its own navigator. The search list, the form dispatch and printing are in
   /// clsRar23Nav.BusquedaEImpresion.cs.
   /// </summary>
   public partial class clsRar23Nav : LibBaseNavigator {
      /// <summary>
      /// Company half of the key; ClrRecord sets it from the current company and CanBeInserted
      /// refuses zero.
      /// </summary>
      private int mConsecutivoCompania;
      /// <summary>
      /// Number of the return within its company, the other half of the key; zero marks a return
      /// not yet numbered, which ExecuteProcessBeforeInsert replaces before the insert.
      /// </summary>
      private int mConsecutivoPlanilla;
      /// <summary>
      /// The five enumerated values are kept as typed fields, not in an array; they are stored as
      /// one-character codes through EnumerativosAsDB and read back through AsignaEnumerativo.
      /// </summary>
      private eTipoDeclaracion mTipoDeclaracion;
      private eRarTipoDeSociedad mPJTipoDeSociedad;
      private eTipoDeActividad mTipoDeActividad;
      private eActividadComercial mRealizaActComercialComo;
      private eTipoDeOperacion mEfectuaOperacionesComo;
      /// <summary>
      /// Header values by kind: element i of each array is the column named at index i of
      /// CamposDeTexto, CamposLogicos, CamposDeFecha, CamposEnteros or CamposDeMonto, and ClrRecord
      /// allocates each array with its list's length, so a column added to a list also needs a
      /// property whose index matches its position.
      /// </summary>
      private string[] mTextos;
      private bool[] mLogicos;
      private DateTime[] mFechas;
      private int[] mEnteros;
      private decimal[] mMontos;
      /// <summary>
      /// Detail navigators, created once in the constructor and reused for every search and save;
      /// they hold the detail datasets that SearchDetail fills and UpdateDetail writes.
      /// </summary>
      private clsRarActivoFijoDepreciableNav insRarActivoFijoDepreciable;
      private clsRarOtrosActivosYPasivosNav insRarOtrosActivosYPasivos;
      private clsRarAccionistaPrincipalNav insRarAccionistaPrincipal;
      private clsRarFirmaAutorizadaNav insRarFirmaAutorizada;
      /// <summary>
      /// Detail rows in memory, prepared by ClrRecord with the NumeroDeFilas counts; the forms and
      /// RealizaLosCalculos work on these arrays, and SetDetailWithValues copies them into the
      /// detail navigators.
      /// </summary>
      private recRarActivoFijoDepreciable[] mArrayRarActivoFijoDepreciable;
      private recRarOtrosActivosYPasivos[] mArrayRarOtrosActivosYPasivos;
      private recRarAccionistaPrincipal[] mArrayRarAccionistaPrincipal;
      private recRarFirmaAutorizada[] mArrayRarFirmaAutorizada;

      // The columns of each kind, in the order of their arrays; the text columns with their sizes.
      private static readonly string[] CamposDeTexto = new string[] { "NoDeclModificada", "NoRif1", "NoRif2", "NoRif3",
         "PNCedulaDeIdentidad", "PNNumeroDePasaporte", "PJNoRegistro", "PJOficinaDeRegistro", "PJCiudadRegistro", "CodigoCiiu1",
         "ActividadPrincipal", "CodigoCiiu2", "ActividadSecundaria", "ODenominacion1", "ODireccion1", "OCodigoPostal1", "OTelefono1",
         "ODenominacion2", "ODireccion2", "OCodigoPostal2", "OTelefono2", "NombreContador", "CiudadDePago", "NoLiquidacion" };
      /// <summary>
      /// One size per entry of CamposDeTexto, in the same order and with the same count (24).
      /// AsignaTexto cuts values to it and SQLCreateTable uses it as the column width; for example,
      /// index 14, ODireccion1, gets 39 characters.
      /// </summary>
      private static readonly int[] LongitudDeTexto = new int[] { 9, 10, 10, 10, 8, 15, 12, 25, 20, 6, 25, 6, 25, 50, 39, 6, 18, 50, 39, 6, 18, 20, 30, 20 };
      /// <summary>
      /// These flags are stored as one character through BoolToSN and read back through SNToBool,
      /// and SQLCreateTable declares them as one-character columns.
      /// </summary>
      private static readonly string[] CamposLogicos = new string[] { "PNVenezolano", "PNResidente", "PNCasadoSN", "PJNacVenezolanaSN",
         "PJDomiciliadaEnElPaisSN", "TANacionalidad", "AgenteDeRetencionSN", "AgentePerceptorSN" };
      /// <summary>
      /// FechaHasta must stay first: its property reads and writes mFechas[0], and ClrRecord sets
      /// it right after the array is allocated.
      /// </summary>
      private static readonly string[] CamposDeFecha = new string[] { "FechaHasta", "FechaDeclModificada", "PNFechaDeNacimiento",
         "PJFechaInicActividad", "PJFechaConstitucion", "PJFechaDeRegistro", "FechaDePago" };
      /// <summary>
      /// Porciones must stay at index 3, where both its property and ClrRecord's default of 1
      /// point.
      /// </summary>
      private static readonly string[] CamposEnteros = new string[] { "NoAccionesPreferente", "NoAccionesComunes", "CantidadAccionistas", "Porciones" };
      /// <summary>
      /// Indices 4 to 9 and 11 to 13 are overwritten by RealizaLosCalculos, while index 10,
      /// MontoPagadoDeclSustituida, is only read by it.
      /// </summary>
      private static readonly string[] CamposDeMonto = new string[] { "CapitalSuscrito", "CapitalPagado", "CapitalAntesDelAjuste",
         "CapitalDespuesDelAjuste", "TotalValorIncremSujetoADeprec", "TotalActivosNoMonetAjustados", "TotalPasivosNoMonetAjustados",
         "TotalIncrementoPatrimonioNeto", "TotalDisminucionPatrimonioNeto", "TotalAjusteXInflacionPorPorc", "MontoPagadoDeclSustituida",
         "TotalCantidadAPagar", "TotalCantidadPorCompensar", "ImpEnPlanilla", "MontoEnEfectivo", "MontoEnBonos", "MontoCertificados" };
      /// <summary>
      /// The order must match EnumerativosAsDB and the cases of AsignaEnumerativo, which go by
      /// position only; for example, position 2 is TipoDeActividad in all three.
      /// </summary>
      private static readonly string[] CamposEnumerativos = new string[] { "TipoDeclaracion", "PJTipoDeSociedad", "TipoDeActividad",
         "RealizaActComercialComo", "EfectuaOperacionesComo" };

      /// <summary>
      /// The detail navigators are created before ClrRecord runs, so a new instance holds its four
      /// navigators and the default values of a new return.
      /// </summary>
      public clsRar23Nav() : base() {
         insRarActivoFijoDepreciable = new clsRarActivoFijoDepreciableNav();
         insRarOtrosActivosYPasivos = new clsRarOtrosActivosYPasivosNav();
         insRarAccionistaPrincipal = new clsRarAccionistaPrincipalNav();
         insRarFirmaAutorizada = new clsRarFirmaAutorizadaNav();
         ClrRecord();
      }

      /// <summary>
      /// Shown to the user in the duplicate closing-date message and passed to the print class.
      /// </summary>
      public override string MessageName() {
         return "RAR 23";
      }

      public override string ClassName() {
         return "clsRar23Nav";
      }

      /// <summary>
      /// Used in every SQL text built here, including the list query, the existence checks and the
      /// constraint names in SQLCreateTable.
      /// </summary>
      public override string GetTableName() {
         return "IGDer_Rar23";
      }

      /// <summary>
      /// A new return belongs to the current company, is a definitive one closing on 31 December of
      /// last year, and is paid in one portion; its detail rows are cleared too.
      /// </summary>
      public override void ClrRecord() {
         // If the current company number is zero, CanBeInserted refuses the record.
         ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
         ConsecutivoPlanilla = 0;
         TipoDeclaracion = eTipoDeclaracion.Definitiva;
         PJTipoDeSociedad = eRarTipoDeSociedad.CompaniaAnonima;
         TipoDeActividad = eTipoDeActividad.Comercial;
         RealizaActComercialComo = eActividadComercial.Mayorista;
         EfectuaOperacionesComo = eTipoDeOperacion.Importador;
         // Texts start as empty strings rather than null, so every text column is written and
         // compared as a string.
         mTextos = new string[CamposDeTexto.Length];
         for (int i = 0; i < mTextos.Length; i++) {
            mTextos[i] = "";
         }
         mLogicos = new bool[CamposLogicos.Length];
         // Booleans start false, and the integer and amount arrays below start at zero by default;
         // only dates need an explicit empty value.
         mFechas = new DateTime[CamposDeFecha.Length];
         for (int i = 0; i < mFechas.Length; i++) {
            mFechas[i] = LibDate.EmptyDate();
         }
         // This is set only after mFechas is allocated. The property writes mFechas[0], and on the
         // constructor's first call the array would otherwise still be null and the write would
         // throw.
         FechaHasta = new DateTime(LibDate.Today().Year - 1, 12, 31);
         mEnteros = new int[CamposEnteros.Length];
         // The same ordering rule applies here: Porciones writes mEnteros[3], so it must follow
         // the allocation.
         Porciones = 1;
         mMontos = new decimal[CamposDeMonto.Length];
         // Each detail array is rebuilt with its fixed row count, so clearing the header also
         // discards the detail rows held in memory.
         recRarActivoFijoDepreciable.InitializeArray(ref mArrayRarActivoFijoDepreciable, NumeroDeFilasRarActivoFijoDepreciable);
         recRarOtrosActivosYPasivos.InitializeArray(ref mArrayRarOtrosActivosYPasivos, NumeroDeFilasRarOtrosActivosYPasivos);
         recRarAccionistaPrincipal.InitializeArray(ref mArrayRarAccionistaPrincipal, NumeroDeFilasRarAccionistaPrincipal);
         recRarFirmaAutorizada.InitializeArray(ref mArrayRarFirmaAutorizada, NumeroDeFilasRarFirmaAutorizada);
         // Audit values for the record in memory; SetDataSetWithValues writes them on every save,
         // and SetValuesWithDataSet replaces them with the stored ones when the row has them.
         NombreOperador = LibCurrentUser.UserName;
         FechaUltimaModificacion = LibDate.Today();
      }

      #region Propiedades
      public int ConsecutivoCompania { get { return mConsecutivoCompania; } set { mConsecutivoCompania = value; } }
      public int ConsecutivoPlanilla { get { return mConsecutivoPlanilla; } set { mConsecutivoPlanilla = value; } }

      public eTipoDeclaracion TipoDeclaracion { get { return mTipoDeclaracion; } set { mTipoDeclaracion = value; } }
      /// <summary>
      /// Each AsString property is read-only display text for its enumerated value; the matching
      /// setter takes the enum itself.
      /// </summary>
      public string TipoDeclaracionAsString { get { return clsETipoDeclaracion.ToString(mTipoDeclaracion); } }
      public eRarTipoDeSociedad PJTipoDeSociedad { get { return mPJTipoDeSociedad; } set { mPJTipoDeSociedad = value; } }
      public string PJTipoDeSociedadAsString { get { return clsERarTipoDeSociedad.ToString(mPJTipoDeSociedad); } }
      public eTipoDeActividad TipoDeActividad { get { return mTipoDeActividad; } set { mTipoDeActividad = value; } }
      public string TipoDeActividadAsString { get { return clsETipoDeActividad.ToString(mTipoDeActividad); } }
      public eActividadComercial RealizaActComercialComo { get { return mRealizaActComercialComo; } set { mRealizaActComercialComo = value; } }
      public string RealizaActComercialComoAsString { get { return clsEActividadComercial.ToString(mRealizaActComercialComo); } }
      public eTipoDeOperacion EfectuaOperacionesComo { get { return mEfectuaOperacionesComo; } set { mEfectuaOperacionesComo = value; } }
      public string EfectuaOperacionesComoAsString { get { return clsETipoDeOperacion.ToString(mEfectuaOperacionesComo); } }

      // Text setters cut the value to the column size (LongitudDeTexto).
      private void AsignaTexto(int valIndex, string valValue) { mTextos[valIndex] = LibString.Mid(valValue, 0, LongitudDeTexto[valIndex]); }
      /// <summary>
      /// Each text property's index is its position in CamposDeTexto and LongitudDeTexto. For
      /// example, NoDeclModificada is index 0 and keeps at most 9 characters, so a 12-character
      /// value is stored as its first 9.
      /// </summary>
      public string NoDeclModificada { get { return mTextos[0]; } set { AsignaTexto(0, value); } }
      public string NoRif1 { get { return mTextos[1]; } set { AsignaTexto(1, value); } }
      public string NoRif2 { get { return mTextos[2]; } set { AsignaTexto(2, value); } }
      public string NoRif3 { get { return mTextos[3]; } set { AsignaTexto(3, value); } }
      public string PNCedulaDeIdentidad { get { return mTextos[4]; } set { AsignaTexto(4, value); } }
      public string PNNumeroDePasaporte { get { return mTextos[5]; } set { AsignaTexto(5, value); } }
      public string PJNoRegistro { get { return mTextos[6]; } set { AsignaTexto(6, value); } }
      public string PJOficinaDeRegistro { get { return mTextos[7]; } set { AsignaTexto(7, value); } }
      public string PJCiudadRegistro { get { return mTextos[8]; } set { AsignaTexto(8, value); } }
      public string CodigoCiiu1 { get { return mTextos[9]; } set { AsignaTexto(9, value); } }
      public string ActividadPrincipal { get { return mTextos[10]; } set { AsignaTexto(10, value); } }
      public string CodigoCiiu2 { get { return mTextos[11]; } set { AsignaTexto(11, value); } }
      public string ActividadSecundaria { get { return mTextos[12]; } set { AsignaTexto(12, value); } }
      public string ODenominacion1 { get { return mTextos[13]; } set { AsignaTexto(13, value); } }
      public string ODireccion1 { get { return mTextos[14]; } set { AsignaTexto(14, value); } }
      public string OCodigoPostal1 { get { return mTextos[15]; } set { AsignaTexto(15, value); } }
      public string OTelefono1 { get { return mTextos[16]; } set { AsignaTexto(16, value); } }
      public string ODenominacion2 { get { return mTextos[17]; } set { AsignaTexto(17, value); } }
      public string ODireccion2 { get { return mTextos[18]; } set { AsignaTexto(18, value); } }
      public string OCodigoPostal2 { get { return mTextos[19]; } set { AsignaTexto(19, value); } }
      public string OTelefono2 { get { return mTextos[20]; } set { AsignaTexto(20, value); } }
      public string NombreContador { get { return mTextos[21]; } set { AsignaTexto(21, value); } }
      public string CiudadDePago { get { return mTextos[22]; } set { AsignaTexto(22, value); } }
      public string NoLiquidacion { get { return mTextos[23]; } set { AsignaTexto(23, value); } }

      /// <summary>
      /// Each index must match the property's position in CamposLogicos.
      /// </summary>
      public bool PNVenezolano { get { return mLogicos[0]; } set { mLogicos[0] = value; } }
      public bool PNResidente { get { return mLogicos[1]; } set { mLogicos[1] = value; } }
      public bool PNCasadoSN { get { return mLogicos[2]; } set { mLogicos[2] = value; } }
      public bool PJNacVenezolanaSN { get { return mLogicos[3]; } set { mLogicos[3] = value; } }
      public bool PJDomiciliadaEnElPaisSN { get { return mLogicos[4]; } set { mLogicos[4] = value; } }
      public bool TANacionalidad { get { return mLogicos[5]; } set { mLogicos[5] = value; } }
      public bool AgenteDeRetencionSN { get { return mLogicos[6]; } set { mLogicos[6] = value; } }
      public bool AgentePerceptorSN { get { return mLogicos[7]; } set { mLogicos[7] = value; } }

      /// <summary>
      /// Every date setter passes its value through LibConvert.DateToDbValue, and
      /// SetValuesWithDataSet does the same on load, so dates in memory and dates read back go
      /// through the same conversion before RecordWasModifiedByCurrentUser compares them.
      /// </summary>
      public DateTime FechaHasta { get { return mFechas[0]; } set { mFechas[0] = LibConvert.DateToDbValue(value); } }
      public DateTime FechaDeclModificada { get { return mFechas[1]; } set { mFechas[1] = LibConvert.DateToDbValue(value); } }
      public DateTime PNFechaDeNacimiento { get { return mFechas[2]; } set { mFechas[2] = LibConvert.DateToDbValue(value); } }
      public DateTime PJFechaInicActividad { get { return mFechas[3]; } set { mFechas[3] = LibConvert.DateToDbValue(value); } }
      public DateTime PJFechaConstitucion { get { return mFechas[4]; } set { mFechas[4] = LibConvert.DateToDbValue(value); } }
      public DateTime PJFechaDeRegistro { get { return mFechas[5]; } set { mFechas[5] = LibConvert.DateToDbValue(value); } }
      public DateTime FechaDePago { get { return mFechas[6]; } set { mFechas[6] = LibConvert.DateToDbValue(value); } }

      /// <summary>
      /// Indices follow CamposEnteros.
      /// </summary>
      public int NoAccionesPreferente { get { return mEnteros[0]; } set { mEnteros[0] = value; } }
      public int NoAccionesComunes { get { return mEnteros[1]; } set { mEnteros[1] = value; } }
      public int CantidadAccionistas { get { return mEnteros[2]; } set { mEnteros[2] = value; } }
      public int Porciones { get { return mEnteros[3]; } set { mEnteros[3] = value; } }

      /// <summary>
      /// Indices follow CamposDeMonto.
      /// </summary>
      public decimal CapitalSuscrito { get { return mMontos[0]; } set { mMontos[0] = value; } }
      public decimal CapitalPagado { get { return mMontos[1]; } set { mMontos[1] = value; } }
      public decimal CapitalAntesDelAjuste { get { return mMontos[2]; } set { mMontos[2] = value; } }
      public decimal CapitalDespuesDelAjuste { get { return mMontos[3]; } set { mMontos[3] = value; } }
      public decimal TotalValorIncremSujetoADeprec { get { return mMontos[4]; } set { mMontos[4] = value; } }
      public decimal TotalActivosNoMonetAjustados { get { return mMontos[5]; } set { mMontos[5] = value; } }
      public decimal TotalPasivosNoMonetAjustados { get { return mMontos[6]; } set { mMontos[6] = value; } }
      public decimal TotalIncrementoPatrimonioNeto { get { return mMontos[7]; } set { mMontos[7] = value; } }
      public decimal TotalDisminucionPatrimonioNeto { get { return mMontos[8]; } set { mMontos[8] = value; } }
      public decimal TotalAjusteXInflacionPorPorc { get { return mMontos[9]; } set { mMontos[9] = value; } }
      public decimal MontoPagadoDeclSustituida { get { return mMontos[10]; } set { mMontos[10] = value; } }
      public decimal TotalCantidadAPagar { get { return mMontos[11]; } set { mMontos[11] = value; } }
      public decimal TotalCantidadPorCompensar { get { return mMontos[12]; } set { mMontos[12] = value; } }
      public decimal ImpEnPlanilla { get { return mMontos[13]; } set { mMontos[13] = value; } }
      public decimal MontoEnEfectivo { get { return mMontos[14]; } set { mMontos[14] = value; } }
      public decimal MontoEnBonos { get { return mMontos[15]; } set { mMontos[15] = value; } }
      public decimal MontoCertificados { get { return mMontos[16]; } set { mMontos[16] = value; } }

      /// <summary>
      /// ClrRecord uses these counts to size the detail arrays. RealizaLosCalculos treats the last
      /// 3 of the 19 rows of section D as liabilities, so changing 19 moves that split.
      /// </summary>
      public int NumeroDeFilasRarActivoFijoDepreciable { get { return 7; } }
      public int NumeroDeFilasRarOtrosActivosYPasivos { get { return 19; } }
      public int NumeroDeFilasRarAccionistaPrincipal { get { return 6; } }
      public int NumeroDeFilasRarFirmaAutorizada { get { return 5; } }
      /// <summary>
      /// The getters return the arrays held by the navigator, not copies, so changes that callers
      /// make to the rows are what RealizaLosCalculos reads and SetDetailWithValues stores.
      /// </summary>
      public recRarActivoFijoDepreciable[] ArrayRarActivoFijoDepreciable { get { return mArrayRarActivoFijoDepreciable; } }
      public recRarOtrosActivosYPasivos[] ArrayRarOtrosActivosYPasivos { get { return mArrayRarOtrosActivosYPasivos; } }
      public recRarAccionistaPrincipal[] ArrayRarAccionistaPrincipal { get { return mArrayRarAccionistaPrincipal; } }
      public recRarFirmaAutorizada[] ArrayRarFirmaAutorizada { get { return mArrayRarFirmaAutorizada; } }
      #endregion Propiedades

      #region Nombres de los campos
      /// <summary>
      /// Column names; each must be the same text as its entry in the static name arrays, which the
      /// loops use instead of these methods.
      /// </summary>
      public string GetFN_ConsecutivoCompania() { return "ConsecutivoCompania"; }
      public string GetFN_ConsecutivoPlanilla() { return "ConsecutivoPlanilla"; }
      public string GetFN_TipoDeclaracion() { return "TipoDeclaracion"; }
      public string GetFN_PJTipoDeSociedad() { return "PJTipoDeSociedad"; }
      public string GetFN_TipoDeActividad() { return "TipoDeActividad"; }
      public string GetFN_RealizaActComercialComo() { return "RealizaActComercialComo"; }
      public string GetFN_EfectuaOperacionesComo() { return "EfectuaOperacionesComo"; }
      public string GetFN_NoDeclModificada() { return "NoDeclModificada"; }
      public string GetFN_NoRif1() { return "NoRif1"; }
      public string GetFN_NoRif2() { return "NoRif2"; }
      public string GetFN_NoRif3() { return "NoRif3"; }
      public string GetFN_PNCedulaDeIdentidad() { return "PNCedulaDeIdentidad"; }
      public string GetFN_PNNumeroDePasaporte() { return "PNNumeroDePasaporte"; }
      public string GetFN_PJNoRegistro() { return "PJNoRegistro"; }
      public string GetFN_PJOficinaDeRegistro() { return "PJOficinaDeRegistro"; }
      public string GetFN_PJCiudadRegistro() { return "PJCiudadRegistro"; }
      public string GetFN_CodigoCiiu1() { return "CodigoCiiu1"; }
      public string GetFN_ActividadPrincipal() { return "ActividadPrincipal"; }
      public string GetFN_CodigoCiiu2() { return "CodigoCiiu2"; }
      public string GetFN_ActividadSecundaria() { return "ActividadSecundaria"; }
      public string GetFN_ODenominacion1() { return "ODenominacion1"; }
      public string GetFN_ODireccion1() { return "ODireccion1"; }
      public string GetFN_OCodigoPostal1() { return "OCodigoPostal1"; }
      public string GetFN_OTelefono1() { return "OTelefono1"; }
      public string GetFN_ODenominacion2() { return "ODenominacion2"; }
      public string GetFN_ODireccion2() { return "ODireccion2"; }
      public string GetFN_OCodigoPostal2() { return "OCodigoPostal2"; }
      public string GetFN_OTelefono2() { return "OTelefono2"; }
      public string GetFN_NombreContador() { return "NombreContador"; }
      public string GetFN_CiudadDePago() { return "CiudadDePago"; }
      public string GetFN_NoLiquidacion() { return "NoLiquidacion"; }
      public string GetFN_PNVenezolano() { return "PNVenezolano"; }
      public string GetFN_PNResidente() { return "PNResidente"; }
      public string GetFN_PNCasadoSN() { return "PNCasadoSN"; }
      public string GetFN_PJNacVenezolanaSN() { return "PJNacVenezolanaSN"; }
      public string GetFN_PJDomiciliadaEnElPaisSN() { return "PJDomiciliadaEnElPaisSN"; }
      public string GetFN_TANacionalidad() { return "TANacionalidad"; }
      public string GetFN_AgenteDeRetencionSN() { return "AgenteDeRetencionSN"; }
      public string GetFN_AgentePerceptorSN() { return "AgentePerceptorSN"; }
      public string GetFN_FechaHasta() { return "FechaHasta"; }
      public string GetFN_FechaDeclModificada() { return "FechaDeclModificada"; }
      public string GetFN_PNFechaDeNacimiento() { return "PNFechaDeNacimiento"; }
      public string GetFN_PJFechaInicActividad() { return "PJFechaInicActividad"; }
      public string GetFN_PJFechaConstitucion() { return "PJFechaConstitucion"; }
      public string GetFN_PJFechaDeRegistro() { return "PJFechaDeRegistro"; }
      public string GetFN_FechaDePago() { return "FechaDePago"; }
      public string GetFN_NoAccionesPreferente() { return "NoAccionesPreferente"; }
      public string GetFN_NoAccionesComunes() { return "NoAccionesComunes"; }
      public string GetFN_CantidadAccionistas() { return "CantidadAccionistas"; }
      public string GetFN_Porciones() { return "Porciones"; }
      public string GetFN_CapitalSuscrito() { return "CapitalSuscrito"; }
      public string GetFN_CapitalPagado() { return "CapitalPagado"; }
      public string GetFN_CapitalAntesDelAjuste() { return "CapitalAntesDelAjuste"; }
      public string GetFN_CapitalDespuesDelAjuste() { return "CapitalDespuesDelAjuste"; }
      public string GetFN_TotalValorIncremSujetoADeprec() { return "TotalValorIncremSujetoADeprec"; }
      public string GetFN_TotalActivosNoMonetAjustados() { return "TotalActivosNoMonetAjustados"; }
      public string GetFN_TotalPasivosNoMonetAjustados() { return "TotalPasivosNoMonetAjustados"; }
      public string GetFN_TotalIncrementoPatrimonioNeto() { return "TotalIncrementoPatrimonioNeto"; }
      public string GetFN_TotalDisminucionPatrimonioNeto() { return "TotalDisminucionPatrimonioNeto"; }
      public string GetFN_TotalAjusteXInflacionPorPorc() { return "TotalAjusteXInflacionPorPorc"; }
      public string GetFN_MontoPagadoDeclSustituida() { return "MontoPagadoDeclSustituida"; }
      public string GetFN_TotalCantidadAPagar() { return "TotalCantidadAPagar"; }
      public string GetFN_TotalCantidadPorCompensar() { return "TotalCantidadPorCompensar"; }
      public string GetFN_ImpEnPlanilla() { return "ImpEnPlanilla"; }
      public string GetFN_MontoEnEfectivo() { return "MontoEnEfectivo"; }
      public string GetFN_MontoEnBonos() { return "MontoEnBonos"; }
      public string GetFN_MontoCertificados() { return "MontoCertificados"; }
      #endregion Nombres de los campos

      /// <summary>The enumerated columns as stored, one character each, in the order of CamposEnumerativos.</summary>
      private string[] EnumerativosAsDB() {
         // Built anew on each call from the current enum values, in CamposEnumerativos order, so
         // RecordWasModifiedByCurrentUser and SetDataSetWithValues compare and write the same
         // codes.
         return new string[] { LibConvert.EnumToDbValue((int)TipoDeclaracion), LibConvert.EnumToDbValue((int)PJTipoDeSociedad),
            LibConvert.EnumToDbValue((int)TipoDeActividad), LibConvert.EnumToDbValue((int)RealizaActComercialComo), LibConvert.EnumToDbValue((int)EfectuaOperacionesComo) };
      }

      /// <summary>
      /// Index 4, and any index past it, falls into the default branch, so position 4 of
      /// CamposEnumerativos must be EfectuaOperacionesComo.
      /// </summary>
      private void AsignaEnumerativo(int valIndex, string valDbValue) {
         switch (valIndex) {
            case 0: TipoDeclaracion = (eTipoDeclaracion)new clsETipoDeclaracion().ToInt(valDbValue, true); break;
            case 1: PJTipoDeSociedad = (eRarTipoDeSociedad)new clsERarTipoDeSociedad().ToInt(valDbValue, true); break;
            case 2: TipoDeActividad = (eTipoDeActividad)new clsETipoDeActividad().ToInt(valDbValue, true); break;
            case 3: RealizaActComercialComo = (eActividadComercial)new clsEActividadComercial().ToInt(valDbValue, true); break;
            default: EfectuaOperacionesComo = (eTipoDeOperacion)new clsETipoDeOperacion().ToInt(valDbValue, true); break;
         }
      }

      /// <summary>
      /// Any return may be opened for any action.
      /// </summary>
      public override bool CanBeChoosen(eAccionSR valAction, bool valShowMessage) {
         return true;
      }

      public override bool CanBeInserted() {
         // A return can be inserted only when it has a nonzero company.
         return ConsecutivoCompania != 0;
      }

      public override string PrimaryKeyFields() {
         // Company and return number together identify a return; SearchByConsecutivoPlanilla
         // searches on the same pair.
         return GetFN_ConsecutivoCompania() + ", " + GetFN_ConsecutivoPlanilla();
      }

      public override string SortOrderFields() {
         // The list is ordered by closing date.
         return GetFN_FechaHasta();
      }

      /// <summary>True as soon as a stored column is null or differs from the value in memory.</summary>
      public override bool RecordWasModifiedByCurrentUser() {
         // The key columns are checked first; each later loop stops as soon as R is true, so the
         // first difference found ends the check.
         bool R = FieldIsNullOrDifferentTo(GetFN_ConsecutivoCompania(), ConsecutivoCompania) || FieldIsNullOrDifferentTo(GetFN_ConsecutivoPlanilla(), ConsecutivoPlanilla);
         // Enums and booleans are compared in the form SetDataSetWithValues writes them, as
         // one-character codes and BoolToSN text, because that is what the stored row holds.
         string[] vEnumerativos = EnumerativosAsDB();
         for (int i = 0; !R && i < CamposEnumerativos.Length; i++) {
            R = FieldIsNullOrDifferentTo(CamposEnumerativos[i], vEnumerativos[i]);
         }
         for (int i = 0; !R && i < CamposDeTexto.Length; i++) {
            R = FieldIsNullOrDifferentTo(CamposDeTexto[i], mTextos[i]);
         }
         for (int i = 0; !R && i < CamposLogicos.Length; i++) {
            R = FieldIsNullOrDifferentTo(CamposLogicos[i], LibConvert.BoolToSN(mLogicos[i]));
         }
         for (int i = 0; !R && i < CamposDeFecha.Length; i++) {
            R = FieldIsNullOrDifferentTo(CamposDeFecha[i], mFechas[i]);
         }
         for (int i = 0; !R && i < CamposEnteros.Length; i++) {
            R = FieldIsNullOrDifferentTo(CamposEnteros[i], mEnteros[i]);
         }
         for (int i = 0; !R && i < CamposDeMonto.Length; i++) {
            R = FieldIsNullOrDifferentTo(CamposDeMonto[i], mMontos[i]);
         }
         return R;
      }

      /// <summary>
      /// Writes only the columns the table has; a name in the lists with no matching column is
      /// skipped without error, and its value is not stored.
      /// </summary>
      private void Escribe(string valFieldName, object valValue) {
         if (ColumnInTable(valFieldName)) {
            mDataRow[valFieldName] = valValue;
         }
      }

      /// <summary>The key columns are written only on insert, so an update never moves the return.</summary>
      public override void SetDataSetWithValues(eAccionSR valAction) {
         if (valAction == eAccionSR.Insertar) {
            Escribe(GetFN_ConsecutivoCompania(), ConsecutivoCompania);
            Escribe(GetFN_ConsecutivoPlanilla(), ConsecutivoPlanilla);
         }
         // Each group is written in the order of its name list, with the same conversions that
         // RecordWasModifiedByCurrentUser compares against.
         string[] vEnumerativos = EnumerativosAsDB();
         for (int i = 0; i < CamposEnumerativos.Length; i++) {
            Escribe(CamposEnumerativos[i], vEnumerativos[i]);
         }
         for (int i = 0; i < CamposDeTexto.Length; i++) {
            Escribe(CamposDeTexto[i], mTextos[i]);
         }
         for (int i = 0; i < CamposLogicos.Length; i++) {
            Escribe(CamposLogicos[i], LibConvert.BoolToSN(mLogicos[i]));
         }
         for (int i = 0; i < CamposDeFecha.Length; i++) {
            Escribe(CamposDeFecha[i], mFechas[i]);
         }
         for (int i = 0; i < CamposEnteros.Length; i++) {
            Escribe(CamposEnteros[i], mEnteros[i]);
         }
         for (int i = 0; i < CamposDeMonto.Length; i++) {
            Escribe(CamposDeMonto[i], mMontos[i]);
         }
         // The operator and the modification date are written as held in memory; nothing here
         // refreshes them.
         Escribe(GetFN_NombreOperador(), NombreOperador);
         Escribe(GetFN_FechaUltimaModificacion(), FechaUltimaModificacion);
      }

      private bool HayValor(string valFieldName) {
         // False both when the table lacks the column and when the row holds a database null.
         return ColumnInTable(valFieldName) && !LibConvert.IsNull(mDataRow[valFieldName]);
      }

      /// <summary>A column missing from the row or holding null leaves its property as it was.</summary>
      public override void SetValuesWithDataSet() {
         // With no row loaded, every property keeps its current value.
         if (mDataRow == null) {
            return;
         }
         if (HayValor(GetFN_ConsecutivoCompania())) {
            ConsecutivoCompania = LibConvert.ToInt(mDataRow[GetFN_ConsecutivoCompania()].ToString());
         }
         if (HayValor(GetFN_ConsecutivoPlanilla())) {
            ConsecutivoPlanilla = LibConvert.ToInt(mDataRow[GetFN_ConsecutivoPlanilla()].ToString());
         }
         for (int i = 0; i < CamposEnumerativos.Length; i++) {
            if (HayValor(CamposEnumerativos[i])) {
               // Enum codes go through AsignaEnumerativo and texts through AsignaTexto, so a
               // stored text longer than its size in LongitudDeTexto is cut on load.
               AsignaEnumerativo(i, mDataRow[CamposEnumerativos[i]].ToString());
            }
         }
         for (int i = 0; i < CamposDeTexto.Length; i++) {
            if (HayValor(CamposDeTexto[i])) {
               AsignaTexto(i, mDataRow[CamposDeTexto[i]].ToString());
            }
         }
         for (int i = 0; i < CamposLogicos.Length; i++) {
            if (HayValor(CamposLogicos[i])) {
               mLogicos[i] = LibConvert.SNToBool(mDataRow[CamposLogicos[i]].ToString());
            }
         }
         for (int i = 0; i < CamposDeFecha.Length; i++) {
            if (HayValor(CamposDeFecha[i])) {
               // The stored date is turned into text and parsed back with Convert.ToDateTime,
               // which uses the current culture. It is then converted the same way as in the date
               // setters.
               mFechas[i] = LibConvert.DateToDbValue(Convert.ToDateTime(mDataRow[CamposDeFecha[i]].ToString()));
            }
         }
         for (int i = 0; i < CamposEnteros.Length; i++) {
            if (HayValor(CamposEnteros[i])) {
               mEnteros[i] = LibConvert.ToInt(mDataRow[CamposEnteros[i]].ToString());
            }
         }
         for (int i = 0; i < CamposDeMonto.Length; i++) {
            if (HayValor(CamposDeMonto[i])) {
               // Amounts are converted from the raw column value, not from its text.
               mMontos[i] = LibConvert.ToDec(mDataRow[CamposDeMonto[i]]);
            }
         }
         if (HayValor(GetFN_NombreOperador())) {
            NombreOperador = mDataRow[GetFN_NombreOperador()].ToString();
         }
         if (HayValor(GetFN_FechaUltimaModificacion())) {
            FechaUltimaModificacion = Convert.ToDateTime(mDataRow[GetFN_FechaUltimaModificacion()].ToString());
         }
      }

      public override string SQLCreateTable() {
         // Column definitions follow the same name lists and order as the other loops: keys, enum
         // codes, texts with their sizes, one-character flags, dates, integers and decimal(25,4)
         // amounts. Then come the operator, the modification date and the timestamp, which closes
         // the list.
         string S = LibDb.Sql.CreateTable(GetTableName()) + " ( ";
         // Both key columns are declared not null.
         S += GetFN_ConsecutivoCompania() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, ";
         S += GetFN_ConsecutivoPlanilla() + LibDb.Sql.NumericTypeForDb(10, 0) + " CONSTRAINT nn" + GetTableName() + "Consecutiv NOT NULL, ";
         foreach (string vCampo in CamposEnumerativos) {
            S += vCampo + LibDb.Sql.CharTypeForDb(1) + ", ";
         }
         for (int i = 0; i < CamposDeTexto.Length; i++) {
            S += CamposDeTexto[i] + LibDb.Sql.VarCharTypeForDb(LongitudDeTexto[i]) + ", ";
         }
         foreach (string vCampo in CamposLogicos) {
            S += vCampo + LibDb.Sql.CharTypeForDb(1) + ", ";
         }
         foreach (string vCampo in CamposDeFecha) {
            S += vCampo + LibDb.Sql.DateTypeForDb() + ", ";
         }
         foreach (string vCampo in CamposEnteros) {
            S += vCampo + LibDb.Sql.NumericTypeForDb(10, 0) + ", ";
         }
         foreach (string vCampo in CamposDeMonto) {
            S += vCampo + LibDb.Sql.DecimalTypeForDb(25, 4) + ", ";
         }
         S += GetFN_NombreOperador() + LibDb.Sql.VarCharTypeForDb(10) + ", ";
         S += GetFN_FechaUltimaModificacion() + LibDb.Sql.DateTypeForDb() + ", ";
         S += GetFN_TimeStamp() + LibDb.Sql.TimeStampTypeForDb() + ")";
         return S;
      }

      #region Detalle
      /// <summary>The detail tables are created after the return's table, whose keys they reference.</summary>
      public override bool CreateTable(bool valShowMessage) {
         // The && chain stops at the first false, so if one table fails, the later detail tables
         // are not attempted and false is returned.
         return base.CreateTable(valShowMessage) && insRarActivoFijoDepreciable.CreateTable(valShowMessage)
            && insRarOtrosActivosYPasivos.CreateTable(valShowMessage) && insRarAccionistaPrincipal.CreateTable(valShowMessage)
            && insRarFirmaAutorizada.CreateTable(valShowMessage);
      }

      public override void DropTable() {
         // The detail tables are dropped before the return's own table, the reverse of the order
         // in CreateTable.
         insRarFirmaAutorizada.DropTable();
         insRarAccionistaPrincipal.DropTable();
         insRarOtrosActivosYPasivos.DropTable();
         insRarActivoFijoDepreciable.DropTable();
         base.DropTable();
      }

      /// <summary>Loads the detail rows of the current return; rows not stored stay cleared.</summary>
      public override void SearchAndSetDetailValuesWithDataSet() {
         // Each detail navigator is given the company first, because SearchDetail receives only
         // the return number.
         insRarActivoFijoDepreciable.ConsecutivoCompania = ConsecutivoCompania;
         insRarOtrosActivosYPasivos.ConsecutivoCompania = ConsecutivoCompania;
         insRarAccionistaPrincipal.ConsecutivoCompania = ConsecutivoCompania;
         insRarFirmaAutorizada.ConsecutivoCompania = ConsecutivoCompania;
         // Each set is searched with eAccionSR.Consultar and then copied into its array before the
         // next set is searched.
         insRarActivoFijoDepreciable.SearchDetail(eAccionSR.Consultar, ConsecutivoPlanilla, false);
         insRarActivoFijoDepreciable.FillArrayWithDataSet(ref mArrayRarActivoFijoDepreciable);
         insRarOtrosActivosYPasivos.SearchDetail(eAccionSR.Consultar, ConsecutivoPlanilla, false);
         insRarOtrosActivosYPasivos.FillArrayWithDataSet(ref mArrayRarOtrosActivosYPasivos);
         insRarAccionistaPrincipal.SearchDetail(eAccionSR.Consultar, ConsecutivoPlanilla, false);
         insRarAccionistaPrincipal.FillArrayWithDataSet(ref mArrayRarAccionistaPrincipal);
         insRarFirmaAutorizada.SearchDetail(eAccionSR.Consultar, ConsecutivoPlanilla, false);
         insRarFirmaAutorizada.FillArrayWithDataSet(ref mArrayRarFirmaAutorizada);
      }

      public override void SetDetailWithValues() {
         // The rows are tied to the current ConsecutivoPlanilla, so the return's number must
         // already be final when this runs; otherwise the rows carry the old number.
         insRarActivoFijoDepreciable.FillDataSetWithArray(mArrayRarActivoFijoDepreciable, ConsecutivoPlanilla);
         insRarOtrosActivosYPasivos.FillDataSetWithArray(mArrayRarOtrosActivosYPasivos, ConsecutivoPlanilla);
         insRarAccionistaPrincipal.FillDataSetWithArray(mArrayRarAccionistaPrincipal, ConsecutivoPlanilla);
         insRarFirmaAutorizada.FillDataSetWithArray(mArrayRarFirmaAutorizada, ConsecutivoPlanilla);
      }

      public override bool UpdateDetail() {
         // Stops at the first detail set whose update fails and returns false; the sets after it
         // are not written.
         return insRarActivoFijoDepreciable.UpdateDetail() && insRarOtrosActivosYPasivos.UpdateDetail()
            && insRarAccionistaPrincipal.UpdateDetail() && insRarFirmaAutorizada.UpdateDetail();
      }

      /// <summary>A new return starts with no stored detail rows.</summary>
      public new void InitDetailDataSetForInsert() {
         // Declared with new, not override, so only a call through a clsRar23Nav reference reaches
         // it; each detail navigator searches with return number 0.
         insRarActivoFijoDepreciable.SearchDetail(eAccionSR.Insertar, 0, false);
         insRarOtrosActivosYPasivos.SearchDetail(eAccionSR.Insertar, 0, false);
         insRarAccionistaPrincipal.SearchDetail(eAccionSR.Insertar, 0, false);
         insRarFirmaAutorizada.SearchDetail(eAccionSR.Insertar, 0, false);
      }

      public bool SearchByConsecutivoPlanilla(int valConsecutivoPlanilla, bool valSetValues) {
         // Filters on the current company, not on the ConsecutivoCompania property; valSetValues
         // is passed on to SearchBySqlWhereClause unchanged.
         string vWhere = LibDb.Sql.SqlIntValueWithAnd("", GetFN_ConsecutivoPlanilla(), valConsecutivoPlanilla);
         vWhere = LibDb.Sql.SqlIntValueWithAnd(vWhere, GetFN_ConsecutivoCompania(), clsCompaniaActual.ConsecutivoCompania);
         return SearchBySqlWhereClause(vWhere, valSetValues);
      }

      /// <summary>Loads a return of the current company with its detail rows.</summary>
      public bool BuscaLaPlanillaParaActualizarCamposEImprimir(int valConsecutivoPlanilla) {
         // The header is searched first because the detail search uses its loaded company and
         // return number; when the header is not found, the detail arrays are not touched.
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
         // For example, a new return with number 0 always gets a generated number. If that number
         // is already stored for the current company, the loop asks for another, and it ends only
         // once the number is nonzero and unused.
         while (ConsecutivoPlanilla == 0 || SearchByConsecutivoPlanilla(ConsecutivoPlanilla, false)) {
            ConsecutivoPlanilla = GenerateNextIntConsecutive(GetFN_ConsecutivoPlanilla(), GetTableName(), "");
         }
         return true;
      }

      /// <summary>The company of a restored row is always the current one.</summary>
      public override bool InsertFromExternalDataRow(DataRow valRow, out string outErrorMsg) {
         // The record is cleared first so that columns missing from the external row keep the
         // defaults of a new return.
         ClrRecord();
         SetValuesWithDataRow(valRow);
         // Set after the row is read, so any company number inside the row is overwritten.
         ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
         return InsertRecord(out outErrorMsg);
      }

      #region Validaciones
      public override bool ValidateAll(eAccionSR valAction, out string outErrorMessage) {
         string vErrores = "";
         // Copied to a local because a property cannot be passed by ref. Writing it back keeps the
         // end-of-month date even when validation fails.
         DateTime vFechaHasta = FechaHasta;
         bool R = IsValidFechaHasta(valAction, ref vFechaHasta, ref vErrores);
         FechaHasta = vFechaHasta;
         // Only the closing date is checked, so the message holds at most that one error.
         outErrorMessage = vErrores;
         return R;
      }

      /// <summary>
      /// A closing date is the last day of its month, so the date given is moved there. The
      /// company files one return (or its substitute) per closing date: on insert a closing date
      /// already stored is refused, and any action refuses a date past the demo limit. Delete skips
      /// the checks.
      /// </summary>
      public bool IsValidFechaHasta(eAccionSR valAction, ref DateTime refFechaHasta, ref string refErrorMessage) {
         // A delete returns before the date is moved, so the closing date is left as it is.
         if (valAction == eAccionSR.Eliminar) {
            return true;
         }
         // For example, the 15th of February becomes the 29th in a leap year and the 28th
         // otherwise; a date already at the end of its month stays the same.
         refFechaHasta = new DateTime(refFechaHasta.Year, refFechaHasta.Month, DateTime.DaysInMonth(refFechaHasta.Year, refFechaHasta.Month));
         string vMensaje = "";
         // The duplicate check runs only on insert and takes precedence; the demo-limit check is
         // reached only when no duplicate is found, so at most one message is added.
         if (valAction == eAccionSR.Insertar && ExisteOtraPlanillaConFechaHasta(refFechaHasta)) {
            vMensaje = "Ya existe una planilla " + MessageName() + " con cierre al " + LibConvert.ToStr(refFechaHasta, "dd/MM/yyyy") + ".";
         } else if (LibDefGen.DateIsGreaterThanDateLimitForEnterData(refFechaHasta, false, valAction)) {
            vMensaje = LibDefGen.MessageDateRestrictionDemoProgram();
         }
         if (vMensaje != "") {
            // The message is appended to any already gathered rather than replacing them.
            refErrorMessage = BuildValidationMessage(refErrorMessage, vMensaje);
         }
         return vMensaje == "";
      }

      private bool ExisteOtraPlanillaConFechaHasta(DateTime valFechaHasta) {
         // Uses the current company, not the property, and excludes the return's own number so
         // that a return does not clash with itself.
         string vWhere = LibDb.Sql.SqlIntValueWithAnd("", GetFN_ConsecutivoCompania(), clsCompaniaActual.ConsecutivoCompania);
         vWhere = LibDb.Sql.SqlDateValueWithAnd(vWhere, GetFN_FechaHasta(), valFechaHasta);
         // A new return still numbered 0 is compared with every stored return of that closing date
         // except one numbered 0.
         return ExistBySqlClause(vWhere + " AND " + GetFN_ConsecutivoPlanilla() + " <> " + LibDb.Sql.ToSqlValue(ConsecutivoPlanilla));
      }
      #endregion Validaciones

      /// <summary>
      /// Works sections C to F out from the detail rows: each asset or liability is adjusted to
      /// its net book cost plus the adjustment (D = B + C); line 8 = the sum of the adjustments of the
      /// depreciable assets; line 25 = all adjusted assets (lines 1 to 24); line 29 = the adjusted
      /// liabilities; lines 30/31 = the difference between them, as an increase or a decrease of the
      /// net worth; line 32 = 3 % of line 8; line 34 = 32 - 33 when positive, line 35 = 32 - 33 when
      /// negative (kept negative: it is to be compensated or refunded). For example, adjustments of
      /// 300,000 and 100,000 on two depreciable assets give 12,000 of tax and, with 2,000 paid on the
      /// substituted return, 10,000 to pay.
      /// </summary>
      public void RealizaLosCalculos() {
         decimal vIncremento = 0;
         decimal vActivos = 0;
         decimal vPasivos = 0;
         foreach (recRarActivoFijoDepreciable vFila in mArrayRarActivoFijoDepreciable) {
            // Each row's adjusted value is written back into the row itself, so the detail arrays
            // change as well as the totals.
            vFila.ValorAjustado = vFila.CostoNeto + vFila.ValorAjustePorInflacion;
            vIncremento += vFila.ValorAjustePorInflacion;
            vActivos += vFila.ValorAjustado;
         }
         // The last three rows of section D are the liabilities (lines 26 to 28).
         for (int i = 0; i < NumeroDeFilasRarOtrosActivosYPasivos; i++) {
            recRarOtrosActivosYPasivos vFila = mArrayRarOtrosActivosYPasivos[i];
            vFila.ValorAjustado = vFila.CostoNeto + vFila.ValorAjustePorInflacion;
            // With 19 rows, indices 0 to 15 add to the assets and indices 16 to 18 add to the
            // liabilities.
            if (i < NumeroDeFilasRarOtrosActivosYPasivos - 3) {
               vActivos += vFila.ValorAjustado;
            } else {
               vPasivos += vFila.ValorAjustado;
            }
         }
         TotalValorIncremSujetoADeprec = vIncremento;
         TotalActivosNoMonetAjustados = vActivos;
         TotalPasivosNoMonetAjustados = vPasivos;
         // Only one of the two can be nonzero. For example, assets of 1,000,000 and liabilities of
         // 1,200,000 give an increase of 0 and a decrease of 200,000, and equal sums give 0 in
         // both.
         TotalIncrementoPatrimonioNeto = Math.Max(0, vActivos - vPasivos);
         TotalDisminucionPatrimonioNeto = Math.Max(0, vPasivos - vActivos);
         TotalAjusteXInflacionPorPorc = LibMath.RoundToNDecimals(TotalValorIncremSujetoADeprec * 3 / 100, 2);
         decimal vNeto = TotalAjusteXInflacionPorPorc - MontoPagadoDeclSustituida;
         TotalCantidadAPagar = Math.Max(0, vNeto);
         TotalCantidadPorCompensar = Math.Min(0, vNeto);
         // ImpEnPlanilla copies the amount to pay, so it is 0 whenever there is something to
         // compensate.
         ImpEnPlanilla = TotalCantidadAPagar;
      }

      /// <summary>
      /// A fixed prefix for this return type, exposed as static so it can be read without creating
      /// an instance.
      /// </summary>
      public static string IDPrefix {
         get {
            return "Rar23";
         }
      }
   } //clsRar23Nav
} //Der
