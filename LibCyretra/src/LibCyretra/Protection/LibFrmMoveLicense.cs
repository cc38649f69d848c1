/*
 * Moves the licence off this computer in one step. Trasladar reads the protection, builds the
 * serial and transfer key, erases this computer's protection and writes the transfer file, then
 * shows both values and enables printing. Imprimir prints the instructions, the serial and key
 * kept in the fields, and the master computer's name.
 */
using System;
using System.Windows.Forms;
using LibCyretra.DefGen;

namespace LibCyretra.Protection
{
    /// <summary>
    /// Moves the licence: removes the protection from this computer, writes the transfer key to
    /// TRASLADO.TXT and shows it, so that it can be printed and sent.
    /// </summary>
    internal class LibFrmMoveLicense : LibFrmProtectBase
    {
        private const string cInstrucciones = "Al trasladar la licencia se elimina la protección en este computador y se genera la Clave de Traslado.\nEnvíe el Número Serial y la Clave de Traslado para instalar la licencia en el otro computador.";
        private readonly Label lblClave;
        private readonly Button btnTrasladar;
        private readonly Button btnImprimir;
        private string mSerial = "";
        private string mClaveDeTraslado = "";

        public LibFrmMoveLicense() : base("Trasladar Licencia de " + LibDefGen.ProgramInfo.ProgramName)
        {
            AddText(cInstrucciones);
            lblClave = AddText("");
            btnTrasladar = AddButton("btnTrasladar", "Trasladar", Trasladar_Click);
            btnImprimir = AddButton("btnImprimir", "Imprimir", delegate { LibLibraryRpt.PrintMovementOfLicense(cInstrucciones, mSerial, mClaveDeTraslado, LibDefGen.NameOfComputerMaster); });
            // Printing stays off until a transfer succeeds, so empty values are never printed.
            btnImprimir.Enabled = false;
            AddButton("btnSalir", "Salir", delegate { Close(); });
        }

        private void Trasladar_Click(object sender, EventArgs e)
        {
            LibProteccion vlProteccion = new LibProteccion();
            // If reading fails, nothing changes.
            if (vlProteccion.fLeeYDistribuyeLaClave(true))
            {
                // Three parts joined by hyphens, as in LibFrmRegister.
                mSerial = vlProteccion.fGetSiglasEnArchivo() + "-" + vlProteccion.fGetClaveDeValidacion() + "-" + vlProteccion.fGetVersionEnArchivo();
                mClaveDeTraslado = vlProteccion.ArmaLaClaveDeTraslado();
                // The file is written only if erasing succeeded. If either step fails, the key
                // stays hidden and Trasladar stays enabled.
                if (vlProteccion.EraseProtectionInformation(true) && vlProteccion.fCreaElArchivoDeTrasladoDelPrograma(mSerial, mClaveDeTraslado))
                {
                    lblClave.Text = "Número Serial: " + mSerial + "\nClave de Traslado: " + mClaveDeTraslado;
                    btnTrasladar.Enabled = false;
                    btnImprimir.Enabled = true;
                }
            }
        }
    }
}
