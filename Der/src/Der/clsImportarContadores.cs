/*
 * Imports accountants from a tab-delimited text file. Each line holds Nombre, Cedula and NumeroCPC
 * in that order. The file must be opened with AbreElArchivoDeImportacion before it is counted or
 * saved, and closed afterwards. During the save, each line is loaded into one shared
 * clsContadorNav. It is inserted only if its Cedula is not already in the table; otherwise a line
 * is written to a dated result file in the logic unit directory.
 */
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.IOMng;
using LibCyretra.Reportes;

namespace Der {
    public class clsImportarContadores {
        private clsContadorNav insContadorNav;
        private System.IO.StreamReader mArchivoDeTexto;
        private string mNombreArchivoDeResultado;

        #region Constructores
        public clsImportarContadores() {
            insContadorNav = new clsContadorNav();
            // The result file name is fixed when the object is created, from the logic unit
            // directory, today's date as a key, and "_ResultadoDeConversion.txt".
            mNombreArchivoDeResultado = LibWorkPaths.LogicUnitDir + LibConvert.DateToKeyOrder(LibDate.Today()) + "_ResultadoDeConversion.txt";
        }
        #endregion

        #region Metodos
        #region Public
        public string NombreArchivoDeResultado() {
            return mNombreArchivoDeResultado;
        }
        public void AbreElArchivoDeImportacion(string valPathAndFileName) {
            mArchivoDeTexto = LibImportData.GetFileImportacion(valPathAndFileName);
        }
        public void CierraElArchivoDeImportacion() {
            LibImportData.CloseFileImportacion(mArchivoDeTexto);
        }
        public int CuentaLosRegistrosDelArchivoDeContadores() {
            return LibFile.NumberOfLinesInFile(mArchivoDeTexto);
        }
        /// <summary>
        /// Returns true only when no row was rejected as a duplicate. The progress bar moves by one
        /// step per line read.
        /// </summary>
        public bool SePuedeGrabarLaInformacionEnLaBaseDeDatos(ref ProgressBar refPgbProcess, ref Label refLblContador) {
            bool noHayErrores = true;
            string mensajeDeError = "";
            string regMensajeDeError = null;
            string nextLine = "";
            int contador = 0;

            // The label shows the count of lines read so far, including lines that were rejected.
            while((nextLine = mArchivoDeTexto.ReadLine()) != null) {
                contador++;
                SeparaLasLineasDelArchivo(insContadorNav, nextLine);
                refPgbProcess.Increment(1);

                // A Cedula that appears twice in the file is also rejected the second time, once
                // the first line has been inserted, because the check searches the table itself.
                if(ExisteElRegistroEnLaTablaContador(ref mensajeDeError)) {
                    // The report header is written once, just before the first rejected line.
                    if(noHayErrores) {
                        EscribeElEncabezadoDelReporteDeError();
                    }
                    EscribeDatosEnArchivoDeError(mensajeDeError);
                    noHayErrores = false;
                } else {
                    insContadorNav.InsertRecord(ref regMensajeDeError);
                }
                refLblContador.Text = LibConvert.ToStr(contador);
                refLblContador.Refresh();
            }
            return noHayErrores;
        }
        #endregion Public

        #region Private
        private void SeparaLasLineasDelArchivo(clsContadorNav valContadorNav, string valLinea) {
            string delimitador = "\t";

            // Clearing before each line stops values from the previous line carrying over when a
            // field is missing. The fields are read in file order: Nombre, Cedula, NumeroCPC.
            valContadorNav.ClrRecord();
            valContadorNav.Nombre           = LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            valContadorNav.Cedula           = LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
            valContadorNav.NumeroCPC        = LibImportData.ReadValueUntilDelimiterAndCutLine(ref valLinea, delimitador);
        }
        /// <summary>
        /// Searches with a separate navigator, so the shared record holding the current line is not
        /// changed. Returns true and sets the error text when the Cedula exists.
        /// </summary>
        private bool ExisteElRegistroEnLaTablaContador(ref string refMensajeDeError) {
            bool existe = true;
            clsContadorNav contadorBusqueda = new clsContadorNav();
            
            if(!contadorBusqueda.SearchByFieldString(contadorBusqueda.GetFN_Cedula(), insContadorNav.Cedula, false)) {
                existe = false;
            } else {
                refMensajeDeError = "La cédula ya existe en la Base de Datos";
            }
            contadorBusqueda = null;
            return existe;
        }

        #region Mensaje de Error
        private void EscribeElEncabezadoDelReporteDeError() {
            LibFile.WriteLineInFile(NombreArchivoDeResultado(), "");
            LibFile.WriteLineInFile(NombreArchivoDeResultado(), LibString.NCar('-', 95));
            LibFile.WriteLineInFile(NombreArchivoDeResultado(), LibString.NCar('-', 95));
            LibFile.WriteLineInFile(NombreArchivoDeResultado(), LibARGenericReport.MarkOfTitle + LibText.NSpaces(23) + "Resultado de la Importación de Contadores");
            LibFile.WriteLineInFile(NombreArchivoDeResultado(), "");
        }
        private string GeneraMensajesDeError(string valMensajeDeError) {
            // Uses the Nombre of the line being processed, e.g. "El Contador X no ha sido
            // ingresado porque La cédula ya existe en la Base de Datos".
            string mensaje = "El Contador " + insContadorNav.Nombre + " no ha sido ingresado porque " + valMensajeDeError;
            return mensaje;
        }
        private void EscribeDatosEnArchivoDeError(string valMensajeDeError) {
            string mensajeCompleto = GeneraMensajesDeError(valMensajeDeError);
            LibFile.WriteLineInFile(NombreArchivoDeResultado(), mensajeCompleto);
        }
        #endregion Mensaje de Error
        #endregion Private
        #endregion Metodos
    }
}
