/*
 * Corrects either the execution date or the day's entry count once the user enters two validation
 * keys. The keys must match the correction serial shown on screen. InitLookAndFeel must run before
 * the form is shown, because it sets mSerial for the key check and chooses which correction
 * applies. On Aceptar, mProteccion decodes a grant date from the keys and checks the keys against
 * the serial and that date. Only when both pass does mGeneralInformation reset the date table or
 * the entry count, clear the pending request and close the form. Salir sets HasToExitApplication
 * so the caller can end the program.
 */
using System;
using System.Text;
using System.Windows.Forms;
using LibCyretra.DefGen;

namespace LibCyretra.Protection
{
    /// <summary>
    /// Asks for the two validation keys that correct the execution date or the number of entries of
    /// the day. The user reads the correction serial to the vendor and types the keys received.
    /// </summary>
    internal class LibFrmScreenUpdateDate : LibFrmProtectBase
    {
        private readonly LibProteccion mProteccion;
        private readonly LibGeneralInformationNav mGeneralInformation;
        private readonly Label lblSerial;
        private readonly TextBox txtClave1;
        private readonly TextBox txtClave2;
        private string mSerial;
        /// <summary>
        /// When true, an accepted key pair rebuilds the table of entry dates; when false, it resets
        /// the number of entries of the day.
        /// </summary>
        private bool mIsForDateCorrection;

        public bool HasToExitApplication { get; private set; }

        public LibFrmScreenUpdateDate(LibProteccion valProteccion, LibGeneralInformationNav valGeneralInformation) : base("Validación de Licencia")
        {
            mProteccion = valProteccion;
            mGeneralInformation = valGeneralInformation;
            lblSerial = AddText("");
            AddText("Comuníquese con " + LibDefGen.CyretraName() + ", indique el Serial de Corrección e introduzca las Claves de Validación que le serán suministradas:");
            txtClave1 = AddInput("txtClave1", 100);
            txtClave2 = AddInput("txtClave2", 100);
            AddButton("btnAceptar", "Aceptar", Aceptar_Click);
            AddButton("btnSalir", "Salir del Programa", delegate { HasToExitApplication = true; Close(); });
        }

        public void InitLookAndFeel(string valSerial, DateTime valFechaDeLaPeticion, bool valIsForDateCorrection, bool valIsForEntriesCorrection)
        {
            mSerial = valSerial;
            mIsForDateCorrection = valIsForDateCorrection;
            // The title follows valIsForEntriesCorrection, but Aceptar_Click chooses the reset
            // from valIsForDateCorrection, so callers pass both flags.
            Text = valIsForEntriesCorrection ? "Corrección del Número de Entradas" : "Corrección de la Fecha de Ejecución";
            lblSerial.Text = "Serial de Corrección: " + valSerial + "    Fecha de la Petición: " + valFechaDeLaPeticion.ToString("dd/MM/yyyy");
        }

        private void Aceptar_Click(object sender, EventArgs e)
        {
            DateTime vlFechaDeOtorgamiento;
            bool vlClaveInvalida;
            // Both keys are trimmed here and again in the check below, so leading or trailing
            // spaces never affect the decoded date or the validation.
            mProteccion.sFechaEnLaClaveDeFechasYEntradasAlSistema(txtClave1.Text.Trim(), txtClave2.Text.Trim(), out vlFechaDeOtorgamiento, out vlClaveInvalida);
            // When the decoding flags the keys or the check fails, the form stays open for another
            // try and no correction data is touched.
            if (vlClaveInvalida || !mProteccion.fLaClaveDeValidacionDeCorreccionDeFechasEstaCorrecta(mSerial, vlFechaDeOtorgamiento, txtClave1.Text.Trim(), txtClave2.Text.Trim()))
            {
                LibCyretra.Base.LibMsg.Warning(new StringBuilder("Las Claves de Validación no son correctas."), Text, LibDefGen.ProgramInfo.ProgramName);
                return;
            }
            if (mIsForDateCorrection)
                mGeneralInformation.fActualizaTablaDeFechasDeEntrada(true, true);
            else
                mGeneralInformation.fInicializaElNumeroDeEntradasAlSistemaEnElDia();
            // The stored request is cleared only after a reset has run, so a rejected key pair
            // leaves the request pending.
            mGeneralInformation.sLimpiaLosDatosDePeticionDeCorreccionDeFecha();
            Close();
        }
    }
}
