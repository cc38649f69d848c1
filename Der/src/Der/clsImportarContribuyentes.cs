/*
 * Imports taxpayers from a tab-delimited text file into the company table and, for natural
 * persons, also loads each one's DPN25 form (planilla) from a folder named in the row. The caller
 * opens the file with AbreElArchivoDeImportacion and may count its lines. It then runs
 * SePuedeGrabarLaInformacionEnLaBaseDeDatos and closes the file with CierraElArchivoDeImportacion.
 * For each line, the one shared insCompaniaNav is cleared, given the person type from the radio
 * button, and filled field by field by SeparaLasLineasDelArchivo and its Asigna and Convierte
 * helpers, which all write to that same navigator. Rows whose RIF already exists or whose tariff
 * does not fit the person type are written to a dated result file instead of being inserted.
 */
using LibCyretra.Base;
using LibCyretra.IOMng;
using System.IO;
using System.Windows.Forms;

namespace Der
{
    public class clsImportarContribuyentes
    {
        #region Variables 
        /// <summary>
        /// Holds the row currently being imported. Every Asigna and Convierte helper writes into
        /// it, and InsertRecord in the import loop saves it.
        /// </summary>
        clsCompaniaNav insCompaniaNav;
        /// <summary>
        /// Created on first use inside SeparaLasLineasDelArchivo and then reused for every later
        /// row, to look up and add CIIU codes.
        /// </summary>
        clsCiiuNav insCIIU;
        /// <summary>
        /// Reader set by AbreElArchivoDeImportacion. The line count and the import loop both read
        /// from it, so it must be opened before either.
        /// </summary>
        StreamReader mArchivoDeTexto;
        /// <summary>
        /// Path of the result log, fixed in the constructor. Messages for rejected rows and forms
        /// are appended to it.
        /// </summary>
        string mNombreArchivoDeResultado;
        /// <summary>
        /// Reads a form file into insDPN25Nav, which InsertaLosDatosdePlanillaDPN then checks and
        /// saves.
        /// </summary>
        clsImportarPlanillaDPN25 insImportarPlanillas;
        clsDPN25Nav insDPN25Nav;
        /// <summary>
        /// True until the first message is logged. EscribeDatosEnArchivoDeError uses it to write
        /// the report header once per instance.
        /// </summary>
        bool mPrimeraVez;
        #endregion //variables

        #region Constructores y Destructores
        public clsImportarContribuyentes()
        {
            insCompaniaNav = new clsCompaniaNav();
            insImportarPlanillas = new clsImportarPlanillaDPN25();
            insDPN25Nav = new clsDPN25Nav();
            // Prepares the form navigator's detail data set once, before any row is imported.
            insDPN25Nav.InitDetailDataSetForInsert();
            // The log name is the logic-unit directory, then today's date in key order, then
            // _ResultadoDeConversion.txt, so imports run on the same day share one file name.
            mNombreArchivoDeResultado = LibCyretra.DefGen.LibWorkPaths.LogicUnitDir + LibCyretra.Base.LibConvert.DateToKeyOrder(LibCyretra.Base.LibDate.Today()) + "_ResultadoDeConversion.txt";
            mPrimeraVez = true;

        }
        #endregion //Constructores y Destructores
        
        #region Propiedades
        public string NombreArchivoDeResultado()
        {
            return mNombreArchivoDeResultado;
        }
        #endregion
        #region MEtodos

        /// <summary>
        /// Must be called before counting or importing; the returned reader is kept in
        /// mArchivoDeTexto.
        /// </summary>
        public void AbreElArchivoDeImportacion(string valPathAndFileName)
        {
            mArchivoDeTexto = LibCyretra.Base.LibImportData.GetFileImportacion(valPathAndFileName);
        }
        /// <summary>
        /// Closes the reader opened by AbreElArchivoDeImportacion; it belongs after the import
        /// loop.
        /// </summary>
        public void CierraElArchivoDeImportacion()
        {
            LibCyretra.Base.LibImportData.CloseFileImportacion(mArchivoDeTexto);
        }
        /// <summary>
        /// Parses one line into valCompaniaNav and hands back, through refDirContribuyente, the
        /// folder name used later to find this row's form file. The only caller passes
        /// insCompaniaNav itself, so helpers writing to insCompaniaNav and direct assignments to
        /// valCompaniaNav fill the same record. Each read takes the next field off valLinea through
        /// ref, so the statement order below is the file's column layout: moving or dropping one
        /// read shifts every later field.
        /// </summary>
        private void SeparaLasLineasDelArchivo(clsCompaniaNav valCompaniaNav, string valLinea,ref string refDirContribuyente)
        {
            string delimitador = "\t";
            string vCampoTemporal = "";
            string CIIU1 = "";
            string CIIU2 = "";

            string descripCIIU1 = "";
            string descripCIIU2 = "";
            string mensajeError = null;
            int vContador = 0;
            // Created lazily and kept for later rows.
            if (insCIIU == null)
            {
                insCIIU = new clsCiiuNav();
            }
            valCompaniaNav.Codigo = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            vCampoTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            // Date columns go through helpers that skip empty and 00/00/00 values, leaving the
            // property as it was after ClrRecord.
            ConvierteFechaDeConstitucionADate(vCampoTemporal);
            valCompaniaNav.NumeroDeRIF = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            vCampoTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            AsignaCampoNacionalidad(vCampoTemporal);
            valCompaniaNav.NumeroDeNIT = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            // The second CIIU code comes early in the line and the first much later. Both are
            // checked and stored only after their descriptions are read near the end.
            CIIU2 = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            valCompaniaNav.Nombre = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            valCompaniaNav.RLApellidos = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            vCampoTemporal = "";
            // The address spans three consecutive columns, joined as read with nothing inserted
            // between them, so any spacing must already be in the file.
            for (vContador = 0; vContador < 3; vContador++)
            {
                vCampoTemporal = vCampoTemporal + LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            }
            valCompaniaNav.Direccion = vCampoTemporal;
            valCompaniaNav.RLNoRif = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            valCompaniaNav.Ciudad = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            valCompaniaNav.RLNoNit = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            valCompaniaNav.Estado = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            valCompaniaNav.RLCedulaDeIdentidad = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            vCampoTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            AsignaCampoNacionalidadDelRepresentanteLegal(vCampoTemporal);
            valCompaniaNav.CodigoGeografico = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            valCompaniaNav.ZonaPostal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            // The legal representative's address is built the same way from three columns.
            vCampoTemporal = "";
            for (vContador = 0; vContador < 3; vContador++)
            {
                vCampoTemporal = vCampoTemporal + LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            }
            valCompaniaNav.RLDireccion = vCampoTemporal;
            valCompaniaNav.Telefonos = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            valCompaniaNav.RLEstado = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            valCompaniaNav.RLCiudad = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            CIIU1 = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            valCompaniaNav.RLTelefonos = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            vCampoTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            AsignaCampoExentoIsrl(vCampoTemporal);
            vCampoTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            AsignaCampoCambioDomicilio(vCampoTemporal);
            vCampoTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            AsignaCampoSinFinesDeLucro(vCampoTemporal);
            // The company type text is upper-cased before it is matched against the upper-case
            // names in AsignaCampoTipoDeSociedad.
            vCampoTemporal = LibCyretra.Base.LibString.UCase(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador));
            AsignaCampoTipoDeSociedad(vCampoTemporal);
            // The domiciled column exists only in natural-person files. TipoDePersona is set from
            // the radio button before this parse, so this check, the one at the CIIU block and the
            // one at the salary field decide how many columns a row has.
            if (insCompaniaNav.TipoDePersona == eTipoDePersonaFiscal.PersonaNatural)
            {
                vCampoTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
                AsignaCampoDomiciliada(vCampoTemporal);
            }
            vCampoTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            AsignaCampoTipoDeTarifa(vCampoTemporal);
            vCampoTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            ConviertePorcentajeTarifaADec(vCampoTemporal);
            vCampoTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            ConvierteDiaDeCierreAInt(vCampoTemporal);
            vCampoTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            ConvierteMesDeCierreAInt(vCampoTemporal);
            vCampoTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            // This column is the folder name under which InsertaLosDatosdePlanillaDPN looks for
            // dpn2001.exp.
            refDirContribuyente = vCampoTemporal;
            // The column after the folder name is read and discarded, keeping later reads aligned.
            vCampoTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            vCampoTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            ConvierteFechaDeRegistroADate(vCampoTemporal);
            valCompaniaNav.NumeroDeRegistro = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            valCompaniaNav.OficinaDeRegistro = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            vCampoTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            ConvierteCapitalInicioEjercicioADec(vCampoTemporal);
            vCampoTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            ConvierteCapitalFinalEjercicioADec(vCampoTemporal);
            valCompaniaNav.NumeroResolucion = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            vCampoTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            ConvierteFechaResolucionADate(vCampoTemporal);
            valCompaniaNav.CiudadContribuyente = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            vCampoTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            AsignaCampoExentoIae(vCampoTemporal);
            vCampoTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            AsignaCampoExentoRar(vCampoTemporal);
            valCompaniaNav.Urbanizacion = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            valCompaniaNav.Calle = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            valCompaniaNav.Edificio = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            valCompaniaNav.Apartamento = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            valCompaniaNav.Municipio = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            valCompaniaNav.Parroquia = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            valCompaniaNav.Fax = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            valCompaniaNav.EMail = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            valCompaniaNav.RLEmail = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            // The country code is not read from the file; it is always set to VE.
            valCompaniaNav.CodigoPais = "VE";
            vCampoTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            AsignaCampoBaseFija(vCampoTemporal);
            
            // Descriptions come in the same order as the code columns: second code first, then
            // first code.
            descripCIIU2 = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            descripCIIU1 = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            // A code not found in the CIIU table is added with this row's description and marked
            // as not a title, so later rows using it find it. If both codes are equal, the second
            // search finds the record just added, as long as that insert succeeded.
            if (!insCIIU.SearchByCodigo(CIIU1,false))
            {
               insCIIU.Codigo=CIIU1;
               insCIIU.Descripcion=descripCIIU1;
               insCIIU.EsTitulo=false;
               insCIIU.InsertRecord(ref mensajeError);
            }
            if (!insCIIU.SearchByCodigo(CIIU2,false))
            {
               insCIIU.Codigo=CIIU2;
               insCIIU.Descripcion=descripCIIU2;
               insCIIU.EsTitulo=false;
               insCIIU.InsertRecord(ref mensajeError);
            }
            // Codes are assigned only after the CIIU table has been checked and filled.
            valCompaniaNav.CodigoCIIU = CIIU1;
            valCompaniaNav.CodigoCIIU2 = CIIU2;
            // Seven columns are read only for natural persons. The five yes/no flags go through
            // DevuelveValorBoolean, so any text other than TRUE becomes false.
            if(insCompaniaNav.TipoDePersona == eTipoDePersonaFiscal.PersonaNatural){
                valCompaniaNav.CedulaDeIdentidad = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
                valCompaniaNav.NumeroDePasaporte = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
                vCampoTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
                valCompaniaNav.CasadoSN = DevuelveValorBoolean(vCampoTemporal);
                vCampoTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
                valCompaniaNav.DeclaraPorSeparadoSN = DevuelveValorBoolean(vCampoTemporal);
                vCampoTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
                valCompaniaNav.SeparadoDeBienesSN = DevuelveValorBoolean(vCampoTemporal);
                vCampoTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
                valCompaniaNav.RealizaActividadAgricolaSN = DevuelveValorBoolean(vCampoTemporal);
                vCampoTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
                valCompaniaNav.ResidenteSN = DevuelveValorBoolean(vCampoTemporal);
            }

            // The fiscal year-end date goes into FechaHastaDpj26. The three enrichment amounts and
            // the tax unit amount follow it.
            vCampoTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            ConvierteFechaDelEjercicioADate(vCampoTemporal);
            vCampoTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            ConvierteMontoEnriquecimientoC1ADecimal(vCampoTemporal);
            vCampoTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            ConvierteMontoEnriquecimientoC3ADecimal(vCampoTemporal);
            vCampoTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            ConvierteMontoEnriquecimientoC5ADecimal(vCampoTemporal);
            vCampoTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            ConvierteMontoUnidadTributariaADecimal(vCampoTemporal);
            // Salary is the last column and exists only for natural persons.
            if (insCompaniaNav.TipoDePersona == eTipoDePersonaFiscal.PersonaNatural)
            {
                vCampoTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
                ConvierteMontoSalarioADecimal(vCampoTemporal);                
            }
        }
        
        /// <summary>
        /// Only the text VENEZOLANA gives Venezolana; any other value, an empty field included,
        /// gives Extranjera.
        /// </summary>
        private void AsignaCampoNacionalidad(string valValorTemporal) 
        {
            if (LibCyretra.Base.LibString.S1IsEqualToS2(valValorTemporal,"VENEZOLANA"))
            {
                insCompaniaNav.Nacionalidad = eTipoDeNacionalidad.Venezolana;
            }
            else
            {
                insCompaniaNav.Nacionalidad = eTipoDeNacionalidad.Extranjera;    
            }		
        }

        /// <summary>
        /// Same rule as AsignaCampoNacionalidad, applied to the legal representative.
        /// </summary>
        private void AsignaCampoNacionalidadDelRepresentanteLegal(string valValorTemporal)
        {
            if (LibCyretra.Base.LibString.S1IsEqualToS2(valValorTemporal, "VENEZOLANA"))
            {
                insCompaniaNav.RLNacionalidad = eTipoDeNacionalidad.Venezolana;
            }
            else
            {
                insCompaniaNav.RLNacionalidad = eTipoDeNacionalidad.Extranjera;
            }		
        }

        /// <summary>
        /// Flag columns hold TRUE for yes; any other text, empty included, stores false. The other
        /// AsignaCampo flag helpers below and DevuelveValorBoolean use the same rule.
        /// </summary>
        private void AsignaCampoExentoIsrl(string valValorTemporal)
        {
            if (LibCyretra.Base.LibString.S1IsEqualToS2(valValorTemporal,"TRUE"))
            {
                insCompaniaNav.ExentoIslrSN = true;
            }
            else
            {
                insCompaniaNav.ExentoIslrSN = false;
            }		
        }

        /// <summary>
        /// TRUE sets CambioDomicilioUltimamente; anything else clears it.
        /// </summary>
        private void AsignaCampoCambioDomicilio(string valValorTemporal)
        {
            if (LibCyretra.Base.LibString.S1IsEqualToS2(valValorTemporal,"TRUE"))
            {
                insCompaniaNav.CambioDomicilioUltimamente = true;
            }
            else
            {
                insCompaniaNav.CambioDomicilioUltimamente = false;
            }		
        }

        private void AsignaCampoSinFinesDeLucro(string valValorTemporal)
        {
            if (LibCyretra.Base.LibString.S1IsEqualToS2(valValorTemporal,"TRUE"))
            {
                insCompaniaNav.SinFinesDeLucro = true;
            }
            else
            {
                insCompaniaNav.SinFinesDeLucro = false;
            }		
        }

        /// <summary>
        /// Called only for natural persons, because only their files carry this column.
        /// </summary>
        private void AsignaCampoDomiciliada(string valValorTemporal)
        {
            if (LibCyretra.Base.LibString.S1IsEqualToS2(valValorTemporal,"TRUE"))
            {
                insCompaniaNav.DomiciliadaSN = true;
            }
            else
            {
                insCompaniaNav.DomiciliadaSN = false;
            }		
        }

        /// <summary>
        /// Matches the exact texts TARIFA Nº 1, 2 or 3. Any other text leaves TipoDeTarifa as
        /// ClrRecord left it, and TipoDeTarifaEsIncorrecta later judges whatever value is there.
        /// </summary>
        private void AsignaCampoTipoDeTarifa(string valValorTemporal)
        {
            if(LibCyretra.Base.LibString.S1IsEqualToS2(valValorTemporal,"TARIFA Nº 2"))
            {
                insCompaniaNav.TipoDeTarifa = eTipoDeTarifa.TarifaN2;
                return;
            }
            if(LibCyretra.Base.LibString.S1IsEqualToS2(valValorTemporal,"TARIFA Nº 1"))
            {
                insCompaniaNav.TipoDeTarifa = eTipoDeTarifa.TarifaN1;
                return;
            }
            if(LibCyretra.Base.LibString.S1IsEqualToS2(valValorTemporal,"TARIFA Nº 3"))
            {
                insCompaniaNav.TipoDeTarifa = eTipoDeTarifa.TarifaN3;
                return;
            }		
        }

        /// <summary>
        /// Empty or 0.00 stores 0. The exact text 67.70 is replaced by 50 written with two decimals
        /// before conversion, so the stored value becomes 50. Other text, such as 33.50, is
        /// converted as it stands.
        /// </summary>
        private void ConviertePorcentajeTarifaADec(string valValorTemporal)
        {
            if(valValorTemporal != "" && valValorTemporal != "0.00")
            {
                if (valValorTemporal == "67.70")
                {
                    valValorTemporal = LibConvert.ToStr(50m, 2);
                }
                insCompaniaNav.PorcentajeTarifa3 = LibImportData.ToDec(valValorTemporal);
            }
            else
            {
                insCompaniaNav.PorcentajeTarifa3 = 0;
            }
        }

        /// <summary>
        /// An empty field gives 0; otherwise the text is converted with LibImportData.ToInt.
        /// </summary>
        private void ConvierteDiaDeCierreAInt(string valValorTemporal)
        {
            if (valValorTemporal != "")
            {
                insCompaniaNav.DiaDeCierre = LibImportData.ToInt(valValorTemporal);
            }
            else
            {
                insCompaniaNav.DiaDeCierre = 0;
            }
        }
        /// <summary>
        /// The closing month follows the same rule: an empty field gives 0, anything else goes
        /// through ToInt.
        /// </summary>
        private void ConvierteMesDeCierreAInt(string valValorTemporal)
        {
            if (valValorTemporal != "")
            {
                insCompaniaNav.MesDeCierre = LibImportData.ToInt(valValorTemporal);
            }
            else
            {
                insCompaniaNav.MesDeCierre = 0;
            }
        }
        /// <summary>
        /// The capital fields treat empty text and the exact text 0.00 as 0. Any other text,
        /// including 0 or 0,00, goes through ToDec.
        /// </summary>
        private void ConvierteCapitalInicioEjercicioADec(string valValorTemporal)
        {
            if (valValorTemporal != "" && valValorTemporal != "0.00")
            {
                insCompaniaNav.CapitalInicioEjercicio = LibImportData.ToDec(valValorTemporal);
            }
            else
            {
                insCompaniaNav.CapitalInicioEjercicio = 0;
            }
        }

        private void ConvierteCapitalFinalEjercicioADec(string valValorTemporal)
        {      
            if(valValorTemporal != "" && valValorTemporal != "0.00")
            {
                insCompaniaNav.CapitalFinalEjercicio = LibImportData.ToDec(valValorTemporal);
            }
            else
            {
                insCompaniaNav.CapitalFinalEjercicio = 0;
            }
        }
        /// <summary>
        /// TRUE marks the company as exempt; any other text stores false.
        /// </summary>
        private void AsignaCampoExentoIae(string valValorTemporal)
        {
            if (LibCyretra.Base.LibString.S1IsEqualToS2(valValorTemporal,"TRUE"))
            {
                insCompaniaNav.ExentoIaeSN = true;
            }
            else
            {
                insCompaniaNav.ExentoIaeSN = false;
            }		
        }
        private void AsignaCampoExentoRar(string valValorTemporal)
        {
            if (LibCyretra.Base.LibString.S1IsEqualToS2(valValorTemporal,"TRUE"))
            {
                insCompaniaNav.ExentoRarSN = true;
            }
            else
            {
                insCompaniaNav.ExentoRarSN = false;
            }
        }
        /// <summary>
        /// This flag column comes just before the two CIIU descriptions in the line.
        /// </summary>
        private void AsignaCampoBaseFija(string valValorTemporal)
        {
            if (LibCyretra.Base.LibString.S1IsEqualToS2(valValorTemporal,"TRUE"))
            {
                insCompaniaNav.BaseFijaSN = true;
            }
            else
            {
                insCompaniaNav.BaseFijaSN = false;
            }
        }

        /// <summary>
        /// Empty or 00/00/00 leaves FechaDeConstitucion untouched rather than setting it; other
        /// text is parsed with ToDate.
        /// </summary>
        private void ConvierteFechaDeConstitucionADate(string valValorTemporal){
            if (valValorTemporal != "" && valValorTemporal != "00/00/00"){
                insCompaniaNav.FechaDeConstitucion = LibCyretra.Base.LibImportData.ToDate(valValorTemporal);
            }   
        }

        /// <summary>
        /// Same skip rule as the constitution date, for FechaDeRegistro.
        /// </summary>
        private void ConvierteFechaDeRegistroADate(string valValorTemporal){
            if (valValorTemporal != "" && valValorTemporal != "00/00/00"){
                insCompaniaNav.FechaDeRegistro = LibCyretra.Base.LibImportData.ToDate(valValorTemporal);
            }
        }

        /// <summary>
        /// Same skip rule, for FechaResolucion.
        /// </summary>
        private void ConvierteFechaResolucionADate(string valValorTemporal){
            if (valValorTemporal != "" && valValorTemporal != "00/00/00"){
                insCompaniaNav.FechaResolucion = LibCyretra.Base.LibImportData.ToDate(valValorTemporal);
            }
        }

        /// <summary>
        /// Natural persons always get NoAplica, whatever the column holds. For legal persons, the
        /// upper-cased text must equal one of the listed names exactly, accents included; anything
        /// else leaves TipoDeSociedad unchanged. ENTIDADES EXTRANJERAS maps to
        /// SociedadCorporacionUOtra.
        /// </summary>
        private void AsignaCampoTipoDeSociedad(string valValorTemporal)
        {
            if(insCompaniaNav.TipoDePersona == eTipoDePersonaFiscal.PersonaNatural)
            {
                insCompaniaNav.TipoDeSociedad = eTipoDeSociedad.NoAplica;
                return;
            }
            switch (valValorTemporal)
            {
                case "ASOCIACIONES":
                    insCompaniaNav.TipoDeSociedad = eTipoDeSociedad.Asociaciones;
                    break;
                case "COMPAÑÍA ANÓNIMA":
                    insCompaniaNav.TipoDeSociedad = eTipoDeSociedad.CA;
                    break;
                case "COMANDITA POR ACCIONES":
                    insCompaniaNav.TipoDeSociedad = eTipoDeSociedad.ComanditaPorAcciones;
                    break;
                case "COMUNIDAD":
                    insCompaniaNav.TipoDeSociedad = eTipoDeSociedad.Comunidad;
                    break;
                case "CORPORACIONES":
                    insCompaniaNav.TipoDeSociedad = eTipoDeSociedad.Corporaciones;
                    break;
                case "FUNDACIONES":
                    insCompaniaNav.TipoDeSociedad = eTipoDeSociedad.Fundaciones;
                    break;
                case "OTRO TIPO":
                    insCompaniaNav.TipoDeSociedad = eTipoDeSociedad.OtroTipo;
                    break;
                case "SOCIEDAD ANÓNIMA":
                    insCompaniaNav.TipoDeSociedad = eTipoDeSociedad.SociedadAnonima;
                    break;
                case "ENTIDADES EXTRANJERAS":
                    insCompaniaNav.TipoDeSociedad = eTipoDeSociedad.SociedadCorporacionUOtra;
                    break;
                case "RESPONSABILIDAD LIMITADA":
                    insCompaniaNav.TipoDeSociedad = eTipoDeSociedad.SRL;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// The year-end date feeds FechaHastaDpj26 and follows the same empty and 00/00/00 skip as
        /// the other dates.
        /// </summary>
        private void ConvierteFechaDelEjercicioADate(string valValorTemporal)
        {
            if (valValorTemporal != "" && valValorTemporal != "00/00/00")
            {
                insCompaniaNav.FechaHastaDpj26 = LibCyretra.Base.LibImportData.ToDate(valValorTemporal);
            }
        }
        /// <summary>
        /// The enrichment and tax unit amounts use the rule that empty or 0.00 gives 0; other text
        /// goes through ToDec.
        /// </summary>
        private void ConvierteMontoEnriquecimientoC1ADecimal(string valValorTemporal)
        {
            if (valValorTemporal != "" && valValorTemporal != "0.00")
            {
                insCompaniaNav.MontoEnriquecimientoC1 = LibCyretra.Base.LibImportData.ToDec(valValorTemporal);
            }else
            {
                insCompaniaNav.MontoEnriquecimientoC1 = 0;
            }
        }
        private void ConvierteMontoEnriquecimientoC3ADecimal(string valValorTemporal)
        {
            if (valValorTemporal != "" && valValorTemporal != "0.00")
            {
                insCompaniaNav.MontoEnriquecimientoC3 = LibCyretra.Base.LibImportData.ToDec(valValorTemporal);
            }
            else
            {
                insCompaniaNav.MontoEnriquecimientoC3 = 0;
            }
        }
        private void ConvierteMontoEnriquecimientoC5ADecimal(string valValorTemporal)
        {
            if (valValorTemporal != "" && valValorTemporal != "0.00")
            {
                insCompaniaNav.MontoEnriquecimientoC5 = LibCyretra.Base.LibImportData.ToDec(valValorTemporal);
            }else
            {
                insCompaniaNav.MontoEnriquecimientoC5 = 0;
            }
        }
        /// <summary>
        /// The tax unit amount is stored in MontoUnidadTributariaDPJ, with the same empty-or-0.00
        /// rule.
        /// </summary>
        private void ConvierteMontoUnidadTributariaADecimal(string valValorTemporal)
        {
            if (valValorTemporal != "" && valValorTemporal != "0.00")
            {
                insCompaniaNav.MontoUnidadTributariaDPJ = LibCyretra.Base.LibImportData.ToDec(valValorTemporal);
            }else
            {
                insCompaniaNav.MontoUnidadTributariaDPJ = 0;
            }
        }
        /// <summary>
        /// Counts the lines of the reader opened by AbreElArchivoDeImportacion, so that call must
        /// come first.
        /// </summary>
        public int CuentaLosRegistrosDelArchivoDeContribuyentes()
        {
            return (LibCyretra.IOMng.LibFile.NumberOfLinesInFile(mArchivoDeTexto));
        }
        /// <summary>
        /// Imports each line of the open file as one company. Rows with a duplicate RIF or a
        /// disallowed tariff are logged and not inserted; a row with a duplicate RIF still has its
        /// return imported against the existing company with that RIF. The method returns true
        /// even when rows are rejected.
        /// </summary>
        public bool SePuedeGrabarLaInformacionEnLaBaseDeDatos(ref System.Windows.Forms.ProgressBar refPgbProcess, ref Label refLblContador, RadioButton valRdbDPJ,
                                                              string vPathDelArchivo, bool valEsWinVista)
        {
            // Security navigator over table Compania and field Codigo, created for the current
            // company's code before the loop. Each newly inserted company's code is passed to it.
            LibCompanySecurityNav vLibCompanySecurityNav = new LibCompanySecurityNav("Compania", "Codigo", clsCompaniaActual.Codigo);
            string mensajeError = "";
            string mensajeDeErrorDesconocido = null;
            string linea;
            bool vSePudoInsertar;
            int vContador = 0;
            string vDirContribuyente = "";
            vSePudoInsertar = true;
            string vRifParaZip = "";
            // A result file with the same name from an earlier run is deleted before the first
            // row, so the log holds only this run's messages.
            LibCyretra.Base.LibIO.DeleteFile(NombreArchivoDeResultado());
            while ((linea = mArchivoDeTexto.ReadLine()) != null)
            {
                vContador = vContador + 1;
                // The raw line passes through CleanTextForDOSImport before parsing.
                linea = LibCyretra.Base.LibImportData.CleanTextForDOSImport(linea);
                // TipoDePersona is set after ClrRecord and before parsing, because
                // SeparaLasLineasDelArchivo and AsignaCampoTipoDeSociedad branch on it.
                this.insCompaniaNav.ClrRecord();
                AsignarTipoDePersona(valRdbDPJ);
                this.SeparaLasLineasDelArchivo(insCompaniaNav, linea,ref vDirContribuyente);
                // The progress bar advances by one per line, whether or not the row is later
                // rejected.
                refPgbProcess.Increment(1);
                // The RIF is kept aside because InsertaLosDatosdePlanillaDPN uses it to make the
                // matching company current. ExisteElNumeroDeRifEnLaTablaCompania may change
                // Codigo, but it does not change the RIF.
                vRifParaZip = insCompaniaNav.NumeroDeRIF; 
                // Besides reporting a duplicate RIF, this call gives the row a new Codigo when its
                // code is already taken.
                bool vExisteElRif = ExisteElNumeroDeRifEnLaTablaCompania(ref mensajeError);
                // Because of short-circuiting, the tariff check runs only when the RIF is new.
                // Either failure leaves its text in mensajeError for the log line.
                if (vExisteElRif || TipoDeTarifaEsIncorrecta(ref mensajeError, valRdbDPJ))
                {
                    EscribeDatosEnArchivoDeError(mensajeError, false);
                    // When the RIF already exists, the return form is imported even though the
                    // company was not inserted, because the RIF lookup in InsertaLosDatosdePlanillaDPN
                    // finds the existing company. Its boolean result is not used.
                    if (vExisteElRif && !InsertaLosDatosdePlanillaDPN(vDirContribuyente, vPathDelArchivo,vRifParaZip, valEsWinVista))
                    {
                    }
                }
                else
                {
                    // On success, the company is passed to the security navigator and its form is
                    // imported. On failure, the insert's own message is logged under the company's
                    // name.
                    if (insCompaniaNav.InsertRecord(ref mensajeDeErrorDesconocido))
                    {
                        vSePudoInsertar = true;
                        vLibCompanySecurityNav.ChooseRecordCompanySecurity(insCompaniaNav.Codigo);
                        if (!InsertaLosDatosdePlanillaDPN(vDirContribuyente, vPathDelArchivo, vRifParaZip, valEsWinVista))
                        {
                        }

                    }
                    else
                    {
                        EscribeDatosEnArchivoDeError(mensajeDeErrorDesconocido, false); 
                    }
                }
                // The label shows how many lines have been processed and is refreshed on every
                // row, so the count stays visible while the loop runs.
                refLblContador.Text = LibCyretra.Base.LibConvert.ToStr(vContador);
                refLblContador.Refresh();

            }
            return vSePudoInsertar;
        }
        /// <summary>
        /// A checked radio button means PersonaJuridica; unchecked means PersonaNatural.
        /// </summary>
        private void AsignarTipoDePersona(RadioButton valRdbDPJ)
        {
            if (valRdbDPJ.Checked)
            {
                insCompaniaNav.TipoDePersona = eTipoDePersonaFiscal.PersonaJuridica;
            }
            else
            {
                insCompaniaNav.TipoDePersona = eTipoDePersonaFiscal.PersonaNatural;
            }
        }
        /// <summary>
        /// Legal persons fail on TarifaN1 and natural persons on TarifaN2. Any other tariff passes,
        /// including one left unset by AsignaCampoTipoDeTarifa. The message is written to
        /// refMensajeDeError only when the check fails.
        /// </summary>
        private bool TipoDeTarifaEsIncorrecta(ref string refMensajeDeError,RadioButton valRdbDPJ)
        {
            bool vSeDetectoUnError = false;

            if (valRdbDPJ.Checked)
            {
                if (insCompaniaNav.TipoDeTarifa == eTipoDeTarifa.TarifaN1)
                {
                    refMensajeDeError = "El tipo de tarifa es incorrecta.  Debe ser Tarifa 2 o Tarifa 3 porque es Persona Jurídica";
                    vSeDetectoUnError = true;
                }
            }
            else
            {
                if (insCompaniaNav.TipoDeTarifa == eTipoDeTarifa.TarifaN2)
                {
                    refMensajeDeError = "El tipo de tarifa es incorrecta.  Debe ser Tarifa 1 o Tarifa 2 porque es Persona Natural";
                    vSeDetectoUnError = true;
                }
            }
            return vSeDetectoUnError;
        }
        /// <summary>
        /// A separate navigator does both lookups, so the parsed row in insCompaniaNav is not the
        /// one searched. A matching RIF returns true with a message. Otherwise, if the row's Codigo
        /// already exists, it is replaced by GeneraElProximoCodigo before the insert that follows,
        /// and the method returns false.
        /// </summary>
        private bool ExisteElNumeroDeRifEnLaTablaCompania(ref string refMensajeDeError){
            bool vExisteElNumeroDeRifEnLaTablaCompania = false;
            clsCompaniaNav veriInsCompaniaNav = new clsCompaniaNav();
            if (veriInsCompaniaNav.SearchByFieldString(veriInsCompaniaNav.GetFN_NumeroDeRIF(), insCompaniaNav.NumeroDeRIF, false)){
                refMensajeDeError = "El número de R.I.F. ya existe";
                vExisteElNumeroDeRifEnLaTablaCompania = true;
            }else
                if (veriInsCompaniaNav.SearchByCodigo(insCompaniaNav.Codigo, false))
                {
                    insCompaniaNav.Codigo = insCompaniaNav.GeneraElProximoCodigo();
                }
            veriInsCompaniaNav = null;

            return vExisteElNumeroDeRifEnLaTablaCompania;

        }
        /// <summary>
        /// Writes a blank line, then the title prefixed with the report title mark and 22 spaces,
        /// then another blank line.
        /// </summary>
        private void EscribeElEncabezadoDelReporteDeError()
        {

            LibCyretra.IOMng.LibFile.WriteLineInFile(this.NombreArchivoDeResultado(), "");
            LibCyretra.IOMng.LibFile.WriteLineInFile(this.NombreArchivoDeResultado(), LibCyretra.Base.LibARGenericReport.MarkOfTitle + LibCyretra.Base.LibText.NSpaces((byte)22) + "Resultado de la Importación de Contribuyentes");
            LibCyretra.IOMng.LibFile.WriteLineInFile(this.NombreArchivoDeResultado(), "");

        }
        /// <summary>
        /// Builds one log line. For a form, the text gives the years of the DPN25 record's
        /// EjercicioDesde and EjercicioHasta joined by a hyphen, plus the company name passed
        /// through CleanSpacesToBothSides; the passed message is not used. For a company, the
        /// passed reason follows the cleaned name.
        /// </summary>
        private string GeneraMensajesDeError(string valMensajeDeError,bool valEsPlanilla)
        {
            string vMensaje;
            if (valEsPlanilla)
            {
                vMensaje = "La planilla del Ejercicio " + this.insDPN25Nav.EjercicioDesde.Year + "-" + this.insDPN25Nav.EjercicioHasta.Year
                          + " del Contribuyente " + LibCyretra.Base.LibText.CleanSpacesToBothSides(insCompaniaNav.Nombre) + " no fue ingresada porque ya existe una de igual fecha en el sistema";
            }
            else
            {
                vMensaje = "El Contribuyente " + LibCyretra.Base.LibText.CleanSpacesToBothSides(insCompaniaNav.Nombre) + " No ha sido ingresado porque " + valMensajeDeError;
            }
            return vMensaje;
        }
        /// <summary>
        /// The header is written only before the first message; later calls just append.
        /// </summary>
        private void EscribeDatosEnArchivoDeError(string valMensajeDeError,bool valEsPlanilla)
        {
            if (mPrimeraVez)
            {
                EscribeElEncabezadoDelReporteDeError();
                mPrimeraVez = false;
            }
            string vMensajeDeError = this.GeneraMensajesDeError(valMensajeDeError, valEsPlanilla);
            LibCyretra.IOMng.LibFile.WriteLineInFile(this.NombreArchivoDeResultado(),vMensajeDeError);
        }

        /// <summary>
        /// Returns true only for TRUE; empty or any other text gives false.
        /// </summary>
        private bool DevuelveValorBoolean(string valValorTemporal)
        {
            bool devuelveLibre = false;
            if (LibCyretra.Base.LibString.S1IsEqualToS2(valValorTemporal, "TRUE"))
            {
                devuelveLibre = true;
            }
            else
            {
                devuelveLibre = false;
            }
            return devuelveLibre;
        }

        /// <summary>
        /// Salary uses the same empty-or-0.00 rule as the other amounts.
        /// </summary>
        private void ConvierteMontoSalarioADecimal(string valValorTemporal)
        {
            if (valValorTemporal != "" && valValorTemporal != "0.00")
            {
                insCompaniaNav.MontoSueldosYSalarios = LibCyretra.Base.LibImportData.ToDec(valValorTemporal);
            }
            else
            {
                insCompaniaNav.MontoSueldosYSalarios = 0;
            }
        }

        /// <summary>
        /// Searches the DPN25 table with SQL built by clsCompaniaActual for the imported
        /// EjercicioHasta. InsertaLosDatosdePlanillaDPN points clsCompaniaActual at the row's
        /// company just before this search runs.
        /// </summary>
        private bool ExistePlanillaParaElEjercicioAImportar()
        {
            bool vExisteLaPlanilla = this.insDPN25Nav.SearchBySql(clsCompaniaActual.SqlSearchByFieldDateAndConsecutivoCia(this.insDPN25Nav.GetTableName(),
                                                                       "EjercicioHasta", this.insDPN25Nav.EjercicioHasta), false);
           return vExisteLaPlanilla;
        }

        /// <summary>
        /// Makes the company with RIF vNoRifTxt current. For natural persons only, it reads
        /// dpn2001.exp from the folder named by valRefContribuyente under the import file's
        /// directory and saves it, unless a form with the same EjercicioHasta already exists.
        /// Returns true when a form is saved, and always for legal persons.
        /// </summary>
        private bool InsertaLosDatosdePlanillaDPN(string valRefContribuyente,string vPathDelArchivo,string vNoRifTxt,bool valEsWinVista)
        {
            string msgErrorInsert;
            bool vSeInserto = false;
            msgErrorInsert = "";
            string msgError = "";
            // Runs before the person-type check, so clsCompaniaActual changes for legal persons
            // too.
            ColocaLaCompaniaQueCorrespondaComoActual(vNoRifTxt);
            
            insDPN25Nav.ClrRecord();

            // The person type here comes from clsCompaniaActual, the company just made current,
            // not from the radio button.
            if (clsCompaniaActual.TipodePersonaFiscal == eTipoDePersonaFiscal.PersonaNatural)
            {
                // With valEsWinVista, the path is the import file's directory, a backslash, the
                // folder and dpn2001.exp. Otherwise IMPEXP\ is appended to the directory before
                // the folder.
                if (valEsWinVista)
                {
                    insImportarPlanillas.AbreElArchivoDeImportacion(LibIO.DirectoryName(vPathDelArchivo) + "\\" + valRefContribuyente + @"\dpn2001.exp");
                }
                else
                {
                    insImportarPlanillas.AbreElArchivoDeImportacion(LibIO.DirectoryName(vPathDelArchivo) + @"IMPEXP\" + valRefContribuyente + @"\dpn2001.exp");
                }
                // If the file cannot be read and assigned, nothing is logged and false is
                // returned.
                if (insImportarPlanillas.SePudoLeerYAsignarLosDatosDelTxtAlNavegador(ref insDPN25Nav))
                {
                    // A form already stored for the same year end is logged with the form message
                    // and not inserted again.
                    if (ExistePlanillaParaElEjercicioAImportar())
                    {
                        EscribeDatosEnArchivoDeError(msgError,true);
                    }
                    else
                    {
                        // Derived amounts are computed before the master-detail insert so they are
                        // saved with it.
                        insDPN25Nav.RealizaLosCalculos();
                        if (!insDPN25Nav.InsertMasterDetailRecord(true, ref msgErrorInsert))
                        {
                            EscribeDatosEnArchivoDeError(msgErrorInsert,true);
                        }
                        else
                        {
                            vSeInserto = true;
                        }
                        // The form file is closed here, once the existence check has passed and
                        // the insert has been tried.
                        insImportarPlanillas.CierraElArchivoDeImportacion();
                    }
                }
            }
            else
            {
                // Legal persons have no form imported and count as success.
                vSeInserto = true;
            }
            return vSeInserto;
        }

        /// <summary>
        /// Looks the company up by RIF and copies it into clsCompaniaActual. If no company has that
        /// RIF, the current company stays as it was.
        /// </summary>
        private void ColocaLaCompaniaQueCorrespondaComoActual(string vNoRifTxt)
        {
            clsCompaniaNav vCompania = new clsCompaniaNav();

            if (vCompania.SearchByFieldString(vCompania.GetFN_NumeroDeRIF(), vNoRifTxt, true))
            {
                clsCompaniaActual.FillValues(vCompania);
                vCompania = null;
            }
        }
        #endregion
    }
}
