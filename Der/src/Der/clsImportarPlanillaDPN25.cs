/*
 * Loads records from a tab-separated text file into a clsDPN25Nav object, one line at a time, by
 * fixed column position. A caller opens the file with AbreElArchivoDeImportacion, then calls
 * SePudoLeerYAsignarLosDatosDelTxtAlNavegador, which reads each line, cleans it, calls ClrRecord
 * on the record and hands the line to SeparaLasLineasDelArchivo; CierraElArchivoDeImportacion
 * closes the reader afterwards. The reader field is the only state these calls share, so opening
 * must come first. Parsing consumes columns strictly left to right, converting text through
 * DevuelveValorDeFechaValido, DevuelveValorBoolean or the library decimal conversion, and reads
 * and drops the columns it has no target for.
 */
using System;
using LibCyretra.Base;
using LibCyretra.DefGen;

namespace Der
{
    /// <summary>
    /// An instance holds at most one reader: each open call overwrites the reader field, so only
    /// the reader currently stored can be closed through CierraElArchivoDeImportacion.
    /// </summary>
    public class clsImportarPlanillaDPN25
    {
        /// <summary>
        /// Stays null until AbreElArchivoDeImportacion runs; the read loop calls ReadLine on it
        /// directly, so running the loop first throws a NullReferenceException.
        /// </summary>
        private System.IO.StreamReader mArchivoDeTexto;
        /// <summary>
        /// Set once in the constructor and only returned afterwards, so every call on the same
        /// instance sees the same string.
        /// </summary>
        private string mNombreArchivoDeResultado;

        public clsImportarPlanillaDPN25()
        {
            // The directory, the date key from DateToKeyOrder and the fixed suffix are joined as
            // plain strings with no separator added between them. Because today's date is taken
            // here, an object kept alive past midnight still returns the name built with the
            // earlier day.
            mNombreArchivoDeResultado = LibWorkPaths.LogicUnitDir + LibConvert.DateToKeyOrder(LibDate.Today()) + "_ResultadoDeConversion.txt";
        }

        /// <summary>
        /// Returns the name fixed at construction; it does not recompute the date.
        /// </summary>
        public string NombreArchivoDeResultado()
        {
            return mNombreArchivoDeResultado;
        }

        /// <summary>
        /// The path goes to GetFileImportacion and the returned reader becomes the source the read
        /// loop pulls lines from; call this before SePudoLeerYAsignarLosDatosDelTxtAlNavegador.
        /// </summary>
        public void AbreElArchivoDeImportacion(string valPathAndFileName)
        {
            mArchivoDeTexto = LibImportData.GetFileImportacion(valPathAndFileName);
        }

        /// <summary>
        /// Passes the currently stored reader to the library close routine; call it once the read
        /// loop has finished with the file.
        /// </summary>
        public void CierraElArchivoDeImportacion()
        {
            LibCyretra.Base.LibImportData.CloseFileImportacion(mArchivoDeTexto);
        }

        /// <summary>
        /// Each ReadValueUntilDelimiterAndCutLine call takes valLinea by ref, returns the text up
        /// to the next tab and leaves the rest of the line for the next call, so the order of these
        /// calls is the column layout of the file. Inserting, removing or reordering one read moves
        /// every later column onto the wrong property. Columns without a target are still read into
        /// insValorTemporal so that the position keeps advancing.
        /// </summary>
        private void SeparaLasLineasDelArchivo(ref clsDPN25Nav valDPN25Nav, string valLinea)
        {
            // Receives only columns read to step past them; each such read overwrites the previous
            // one and nothing reads the value back.
            string insValorTemporal;

            // Every column in a line is separated by a single tab.
            string SEPARADOR_DE_DATOS_MENORDER_DP = "\t";

            // Counting from 1, the first field is the end date of the period and the second the
            // start date; the third is dropped, the fourth is a flag, the fifth to seventh are
            // resolution number, resolution date and tax unit amount, and the eighth and ninth are
            // dropped.
            valDPN25Nav.EjercicioHasta = DevuelveValorDeFechaValido(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.EjercicioDesde = DevuelveValorDeFechaValido(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));

            // Third field, read and dropped.
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);

            // Fourth field; only the exact text accepted by DevuelveValorBoolean as "TRUE" turns
            // the flag on, anything else, including an empty field, leaves it false.
            valDPN25Nav.ProrrogaParaDeclarar = DevuelveValorBoolean(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));

            // Kept as the raw text of the field, with no conversion.
            valDPN25Nav.NoResolucion = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            valDPN25Nav.FechaResolucion = DevuelveValorDeFechaValido(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            // Seventh field, converted to decimal through ToDec.
            valDPN25Nav.MontoUnidadTributaria = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));

            // Eighth field, read and dropped.
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);

            // Ninth field, read and dropped; the next assignment consumes no field.
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            // The currency code is not taken from the file but looked up from EjercicioDesde, so
            // it depends on the second field having been assigned above; moving this before that
            // read would look up whatever EjercicioDesde held beforehand.
            valDPN25Nav.CodigoMoneda = valDPN25Nav.BuscaCodigoMonedaLocalDeFecha(valDPN25Nav.EjercicioDesde);

            // Inflation adjustment entries are read in pairs, amount to adjust then adjustment,
            // starting at field 10. Indices 0 to 3, 6 to 9 and 12 to 14 are filled, eleven entries
            // in 22 fields (10 to 31); indices 4, 5, 10 and 11 receive no field here.
            valDPN25Nav.ArrayDPNReajustePorInflacion[0].MontoAReajustar = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.ArrayDPNReajustePorInflacion[0].MontoReajustePorInflacion = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));

            valDPN25Nav.ArrayDPNReajustePorInflacion[1].MontoAReajustar = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.ArrayDPNReajustePorInflacion[1].MontoReajustePorInflacion = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.ArrayDPNReajustePorInflacion[2].MontoAReajustar = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.ArrayDPNReajustePorInflacion[2].MontoReajustePorInflacion = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.ArrayDPNReajustePorInflacion[3].MontoAReajustar = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.ArrayDPNReajustePorInflacion[3].MontoReajustePorInflacion = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            // No field is skipped between index 3 and index 6: the field right after the pair for
            // index 3 feeds index 6.
            valDPN25Nav.ArrayDPNReajustePorInflacion[6].MontoAReajustar = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.ArrayDPNReajustePorInflacion[6].MontoReajustePorInflacion = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.ArrayDPNReajustePorInflacion[7].MontoAReajustar = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.ArrayDPNReajustePorInflacion[7].MontoReajustePorInflacion = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.ArrayDPNReajustePorInflacion[8].MontoAReajustar = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.ArrayDPNReajustePorInflacion[8].MontoReajustePorInflacion = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.ArrayDPNReajustePorInflacion[9].MontoAReajustar = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.ArrayDPNReajustePorInflacion[9].MontoReajustePorInflacion = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            // Likewise index 12 follows index 9 directly, with no field consumed for indices 10
            // and 11.
            valDPN25Nav.ArrayDPNReajustePorInflacion[12].MontoAReajustar = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.ArrayDPNReajustePorInflacion[12].MontoReajustePorInflacion = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.ArrayDPNReajustePorInflacion[13].MontoAReajustar = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.ArrayDPNReajustePorInflacion[13].MontoReajustePorInflacion = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.ArrayDPNReajustePorInflacion[14].MontoAReajustar = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.ArrayDPNReajustePorInflacion[14].MontoReajustePorInflacion = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            // Three loss periods, each a start date, end date and loss amount, fill fields 32 to
            // 40.
            valDPN25Nav.Periodo1desde = DevuelveValorDeFechaValido(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.Periodo1Hasta = DevuelveValorDeFechaValido(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.Perdida1 = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.Periodo2Desde = DevuelveValorDeFechaValido(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.Periodo2Hasta = DevuelveValorDeFechaValido(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.Perdida2 = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.Periodo3Desde = DevuelveValorDeFechaValido(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.Periodo3Hasta = DevuelveValorDeFechaValido(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.Perdida3 = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));

            // Fields 41 to 44 are read and dropped.
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            // Three more groups of start date, end date and amount fill fields 45 to 53.
            valDPN25Nav.AE_Desde1 = DevuelveValorDeFechaValido(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.AE_Hasta1 = DevuelveValorDeFechaValido(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.AE_Monto1 = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.AE_Desde2 = DevuelveValorDeFechaValido(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.AE_Hasta2 = DevuelveValorDeFechaValido(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.AE_Monto2 = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.AE_Desde3 = DevuelveValorDeFechaValido(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.AE_Hasta3 = DevuelveValorDeFechaValido(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.AE_Monto3 = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));

            // Five fields are read and dropped before the first group of two text fields and an
            // excess amount.
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            // DeclH1 and PlanillaNo1 keep the raw field text; only ExcesoMonto1 is converted to
            // decimal.
            valDPN25Nav.DeclH1 = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            valDPN25Nav.PlanillaNo1 = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            valDPN25Nav.ExcesoMonto1 = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));

            // Two fields dropped, then a second group with the same shape as the first.
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            valDPN25Nav.DeclH2 = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            valDPN25Nav.PlanillaNo2 = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            valDPN25Nav.ExcesoMonto2 = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));

            // One field dropped; Ejercicio1 and Ejercicio2 are kept as text, unlike EjercicioDesde
            // and EjercicioHasta, which go through the date conversion.
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            valDPN25Nav.Ejercicio1 = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            valDPN25Nav.Ejercicio2 = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            // A flag followed by four decimal amounts, each converted independently through ToDec.
            valDPN25Nav.OptaDesgravamenUnico = DevuelveValorBoolean(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.InstitutosDocentes = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.PrimasDeSeguro = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.InteresePorPrestamo = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.GastosMedicos = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            // A flag, a raw text field, a decimal amount and another raw text field, in this
            // order.
            valDPN25Nav.EsDeclSustitutiva = DevuelveValorBoolean(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.AnteriorH = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            valDPN25Nav.CargasDeFamilia = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.NoPlanilla = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);

            // One field dropped before the date of the substitute declaration.
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            valDPN25Nav.FechaDeclSustitutiva = DevuelveValorDeFechaValido(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));

            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);

            // The three future-period groups do not share a layout. The first is start, end, one
            // dropped field, amount; the second is start, end, one dropped field,
            // ImpuestosRetenidosEnElEjercicio, amount; the third is two dropped fields, start, one
            // dropped, end, two dropped, amount. A single loop over the three would misread them.
            valDPN25Nav.EjFuturoDesde1 = DevuelveValorDeFechaValido(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.EJFuturoHasta1 = DevuelveValorDeFechaValido(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));

            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);

            valDPN25Nav.MontoEjFuturo1 = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));

            // SueldosSalarios sits between the first and second future-period groups, not inside
            // either.
            valDPN25Nav.SueldosSalarios = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));

            valDPN25Nav.EjFuturoDesde2 = DevuelveValorDeFechaValido(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.EJFuturoHasta2 = DevuelveValorDeFechaValido(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));

            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);

            // This assigns ImpuestosRetenidosEnElEjercicio from the field between the second
            // group's dropped field and its amount.
            valDPN25Nav.ImpuestosRetenidosEnElEjercicio = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));

            valDPN25Nav.MontoEjFuturo2 = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));

            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);

            // In the third group the start and end dates are separated by a dropped field, unlike
            // the first two groups.
            valDPN25Nav.EjFuturoDesde3 = DevuelveValorDeFechaValido(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));

            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);

            valDPN25Nav.EJFuturoHasta3 = DevuelveValorDeFechaValido(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));

            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);

            // After the third group's amount, fourteen consecutive fields are read and dropped.
            valDPN25Nav.MontoEjFuturo3 = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            // From here to AnticipoImpPlanillaNro and beyond, every field has a target and none is
            // dropped; all of them are decimals except AnticipoImpPlanillaNro, which keeps its raw
            // text.
            valDPN25Nav.ImpuestoAcredPagadoEnElExterior = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.TImpB_EnriquecimientoGravable = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.TBImp_GananciasFortuitas = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.TImpB_GananciasFortuitas = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.ExImpB_EnriquecimientoGravable = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.Acr_EnriquecimientoGravable = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.BImp_DividendosMineros = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.ImpB_DividendosMineros = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.Acr_DividendosMineros = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.BImp_DividendosPetroleros = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.ImpB_DividendosPetroleros = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.Acr_DividendosPetroleros = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.BImp_OtrosDividendos = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.ImpB_OtrosDividendos = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.Acr_OtrosDividendos = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.ExBImp_GananciasFortuitas = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.ExImpB_GananciasFortuitas = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.ExAcr_GananciasFortuitas = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.NuevasInverActividadesIndusOAgro = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            // ImpuestosRetenidosEnElEjercicio was already set from an earlier field; this
            // assignment runs later, so the value of this field is the one the record holds when
            // parsing ends.
            valDPN25Nav.ImpuestosRetenidosEnElEjercicio = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.AnticipoPorEnajDeInmuebles = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.AnticipoPagadoEnEstimada = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            // Kept as raw text, the only non-decimal field in this run.
            valDPN25Nav.AnticipoImpPlanillaNro = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            valDPN25Nav.ImpuestoPagadoEnDecSustituida = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            // Indices 0, 1, 2, 4 and 5 are filled; no field is read for index 3, so the field
            // after index 2 goes straight to index 4.
            valDPN25Nav.ArrayDPNEstadoDemostrativoFET[0].DatosContables = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.ArrayDPNEstadoDemostrativoFET[1].DatosContables = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.ArrayDPNEstadoDemostrativoFET[2].DatosContables = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.ArrayDPNEstadoDemostrativoFET[4].DatosContables = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.ArrayDPNEstadoDemostrativoFET[5].DatosContables = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            // Six consecutive decimal amounts follow the last entry of that array.
            valDPN25Nav.K_Regalias = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.K_DividendosMineros = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.K_DividendosPetroleros = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.K_OtrosDividendos = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.K_GanaciasFortuitas = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            valDPN25Nav.K_EnriquecimientoNeto = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            // A flag read through DevuelveValorBoolean, followed by one dropped field.
            valDPN25Nav.CompensarPerdidasTerr2002 = DevuelveValorBoolean(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            // Ten consecutive fields fill indices 0 to 9 of ArrayDPNEstadoDemostrativo.
            for (int i = 0; i <= 9; i++)
            {
                valDPN25Nav.ArrayDPNEstadoDemostrativo[i].DatosContables = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            }
            // The two dropped fields line up with indices 10 and 11, which stay unfilled.
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            // Indices 12 to 14, then two dropped fields for 15 and 16, index 17 alone and one
            // dropped field for 18.
            for (int i = 12; i <= 14; i++)
            {
                valDPN25Nav.ArrayDPNEstadoDemostrativo[i].DatosContables = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            }
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            valDPN25Nav.ArrayDPNEstadoDemostrativo[17].DatosContables = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            // Indices 19 to 22, one dropped field for 23, indices 24 to 30, one dropped field for
            // 31, then indices 32 and 33.
            for (int i = 19; i <= 22; i++)
            {
                valDPN25Nav.ArrayDPNEstadoDemostrativo[i].DatosContables = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            }
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            for (int i = 24; i <= 30; i++)
            {
                valDPN25Nav.ArrayDPNEstadoDemostrativo[i].DatosContables = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            }
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            for (int i = 32; i <= 33; i++)
            {
                valDPN25Nav.ArrayDPNEstadoDemostrativo[i].DatosContables = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            }
            // Counting from the field that feeds index 0, index 33 sits at offset 33; only one
            // field is dropped here although indices 34 and 35 both stay unfilled, so index 36
            // sits at offset 35 and field position and index are one apart until the next resync.
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            // Indices 36 to 43, eight fields in a row.
            for (int i = 36; i <= 43; i++)
            {
                valDPN25Nav.ArrayDPNEstadoDemostrativo[i].DatosContables = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            }
            // Four dropped fields match the four unfilled indices 44 to 47, so index 48 keeps the
            // offset of one: it is read at offset 47.
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            // Indices 48 to 55; index 55 is read at offset 54.
            for (int i = 48; i <= 55; i++)
            {
                valDPN25Nav.ArrayDPNEstadoDemostrativo[i].DatosContables = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            }
            // Four fields are dropped although only indices 56 to 58 stay unfilled, so index 59 is
            // read at offset 59 and positions line up with indices again.
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            // Indices 59 to 61.
            for (int i = 59; i <= 61; i++)
            {
                valDPN25Nav.ArrayDPNEstadoDemostrativo[i].DatosContables = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            }
            // Three dropped fields match indices 62 to 64; indices 65 and 66 are the last fields
            // read, and any text left in valLinea after them is not parsed.
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            insValorTemporal = LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP);
            for (int i = 65; i <= 66; i++)
            {
                valDPN25Nav.ArrayDPNEstadoDemostrativo[i].DatosContables = LibCyretra.Base.LibImportData.ToDec(LibCyretra.Base.LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, SEPARADOR_DE_DATOS_MENORDER_DP));
            }
        }

        /// <summary>
        /// Reads until ReadLine returns null at end of stream, parsing every line into the same
        /// record passed in. Each pass clears and refills that record, so earlier lines are not
        /// kept by this method and only the last line's values remain when the loop ends. An empty
        /// file runs no pass and leaves the record untouched.
        /// </summary>
        public bool SePudoLeerYAsignarLosDatosDelTxtAlNavegador(ref clsDPN25Nav insDPN25Nav)
        {
            string valLinea = "";
            // Never changed after this point, so the method returns true whenever it returns; a
            // failure inside parsing surfaces as an exception, not as false.
            bool insResult = true;
            while ((valLinea = mArchivoDeTexto.ReadLine()) != null)
            {
                // Each raw line is passed through CleanTextForDOSImport before any field is cut
                // from it.
                valLinea = LibImportData.CleanTextForDOSImport(valLinea);
                // The record is cleared before each parse so that the values this line does not
                // assign, such as unfilled array indices, start from the state ClrRecord sets
                // rather than from the previous line.
                insDPN25Nav.ClrRecord();
                SeparaLasLineasDelArchivo(ref insDPN25Nav, valLinea);
            }
            return insResult;
        }

        /// <summary>
        /// Returns true only when S1IsEqualToS2 matches the text against "TRUE"; for example "TRUE"
        /// gives true, while "1" or an empty field gives false.
        /// </summary>
        private bool DevuelveValorBoolean(string valValorTemporal)
        {
            bool insValorDevuelto;
            if (LibString.S1IsEqualToS2(valValorTemporal, "TRUE"))
            {
                insValorDevuelto = true;
            }
            else
            {
                insValorDevuelto = false;
            }
            return insValorDevuelto;

        }

        /// <summary>
        /// Empty text and the exact string "00/00/00" both give EmptyDate; any other text,
        /// including a different zero pattern such as "00/00/0000", goes to ToDate.
        /// </summary>
        private DateTime DevuelveValorDeFechaValido(string valValor)
        {
            // EmptyDate is the default, so the guarded cases return it without calling the
            // conversion.
            DateTime insValorADevolver = LibCyretra.Base.LibDate.EmptyDate();
            if (valValor != "" && valValor != "00/00/00")
            {
                // Only text that passed both comparisons reaches the library date conversion.
                insValorADevolver = LibImportData.ToDate(valValor);
            }
            return insValorADevolver;
        }

    }
}
