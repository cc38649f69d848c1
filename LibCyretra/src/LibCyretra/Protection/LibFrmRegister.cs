/*
 * Registers the licence from a key typed in four boxes. The serial shown here is built from values
 * LibProteccion holds and is also printed on the fax. Registrar loads the four groups into
 * LibProteccion and has it decode and check them. Only when the key is correct and its groups are
 * saved does it record whether the licence is multi-user, mark the program as no longer a demo and
 * close. A wrong key leaves the window open with no message.
 */
using System;
using System.Text;
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.DefGen;

namespace LibCyretra.Protection
{
    /// <summary>
    /// Registration of the licence: shows the serial number, prints the registration fax and takes the
    /// four groups of the Registration Key that the user received. Only a key that LibProteccion
    /// validates is written.
    /// </summary>
    internal class LibFrmRegister : LibFrmProtectBase
    {
        private readonly LibProteccion mProteccion;
        private readonly LibGeneralInformationNav mGeneralInformation;
        /// <summary>
        /// The key's four groups, each up to four characters.
        /// </summary>
        private readonly TextBox[] mClave = new TextBox[4];
        private readonly string mSerial;

        /// <summary>The shared database of a master is its own, so registering never moves it.</summary>
        public string NewPathForSharedDbAccess { get { return ""; } }

        public LibFrmRegister(LibProteccion valProteccion, LibGeneralInformationNav valGeneralInformation)
            : base("Registro de " + LibDefGen.ProgramInfo.ProgramName)
        {
            mProteccion = valProteccion;
            mGeneralInformation = valGeneralInformation;
            // The siglas, validation key and version are joined by hyphens.
            mSerial = valProteccion.fGetSiglasEnArchivo() + "-" + valProteccion.fGetClaveDeValidacion() + "-" + valProteccion.fGetVersionEnArchivo();
            AddText("Número Serial: " + mSerial);
            AddText("Envíe el Fax de Registro a " + LibDefGen.CyretraName() + " e introduzca la Clave de Registro que le será suministrada:");
            FlowLayoutPanel vlRow = Add(new FlowLayoutPanel { AutoSize = true });
            for (int i = 0; i < mClave.Length; i++)
            {
                mClave[i] = new TextBox { Name = "txtClave" + (i + 1), MaxLength = 4, Width = 50 };
                vlRow.Controls.Add(mClave[i]);
            }
            AddButton("btnRegistrar", "Registrar", Registrar_Click);
            AddButton("btnFax", "Imprimir Fax", delegate { LibLibraryRpt.PrintFaxOfRegister(mSerial, LibApp.MachineName()); });
            AddButton("btnSalir", "Salir", delegate { Close(); });
        }

        private void Registrar_Click(object sender, EventArgs e)
        {
            mProteccion.sSetClaveDeRegistro1(mClave[0].Text.Trim());
            mProteccion.sSetClaveDeRegistro2(mClave[1].Text.Trim());
            mProteccion.sSetClaveDeRegistro3(mClave[2].Text.Trim());
            mProteccion.sSetClaveDeRegistro4(mClave[3].Text.Trim());
            // Decoding runs after all four groups are set and before the check that uses them.
            mProteccion.sDesencriptaElCodigo();
            if (mProteccion.fLaClaveDeRegistroEsCorrecta() &&
                mProteccion.fGrabaLaInformacionDeSeguridad(mClave[0].Text.Trim() + mClave[1].Text.Trim() + mClave[2].Text.Trim() + mClave[3].Text.Trim()))
            {
                // The multi-user flag is asked of LibProteccion only after the key has been
                // accepted and saved.
                mGeneralInformation.fSetValorCampoEsMultiusuario(mProteccion.fVerificaSiEsMultiusuario());
                LibDefGen.IsDemoProgram = false;
                LibMsg.Information(new StringBuilder("La licencia del programa ha sido registrada."), "Registro de Licencia", LibDefGen.ProgramInfo.ProgramName);
                Close();
            }
        }
    }
}
