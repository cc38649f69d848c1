/*
 * Shows the licence window and keeps its status label in step with the licence. The constructor
 * builds the texts and buttons and ends by calling ShowLicenceState. ShowLicenceState creates and
 * reads a new LibProteccion into mProteccion, then writes the summary into lblEstado. Each button
 * that changes the licence runs its process and then calls ShowLicenceState again. Registrar_Click
 * relies on the mProteccion left by the last such call.
 */
using System;
using System.Text;
using System.Windows.Forms;
using LibCyretra.DefGen;
using LibCyretra.Protection;

namespace Protection
{
    /// <summary>
    /// The licence window: shows the state of the licence read from the registry and runs the
    /// registration, the move and the reactivation of the licence. Its title is the one Der looks for
    /// to refuse menu actions while the licence is being managed.
    /// </summary>
    internal class frmMain : LibFrmProtectBase
    {
        private readonly Label lblEstado;
        private LibProteccion mProteccion;

        public frmMain() : base("Administrador de Licencia " + LibDefGen.ProgramInfo.ProgramInitials + " Gálac")
        {
            ShowInTaskbar = true;
            AddText(LibDefGen.ProgramInfo.ProgramName + "   Versión " + LibDefGen.ProgramInfo.ProgramVersion);
            // The empty label is kept in lblEstado so that ShowLicenceState can rewrite its text
            // after every licence action.
            lblEstado = AddText("");
            AddButton("btnRegistrar", "Registrar...", Registrar_Click);
            AddButton("btnTrasladar", "Trasladar Licencia...", delegate { LibProteccion.ExecuteProcessMoveLicense(); ShowLicenceState(); });
            AddButton("btnReactivar", "Reactivar Licencia...", delegate { LibProteccion.ExecuteProcessReactiveLicense(true); ShowLicenceState(); });
            AddButton("btnSalir", "Salir", delegate { Close(); });
            // This must run before any button can be pressed, because Registrar_Click uses
            // mProteccion, which is only assigned here.
            ShowLicenceState();
        }

        private void ShowLicenceState()
        {
            // The previous instance is replaced rather than reused, so the status is read again
            // after a move, a reactivation or a registration.
            mProteccion = new LibProteccion();
            mProteccion.LeeLaInformacionDeLaLicenciaActual();
            StringBuilder vlEstado = new StringBuilder("Estado de la licencia: ");
            // The checks run in this order, so an additional user is reported as such even when
            // the demo flag is also set.
            if (LibDefGen.IsAdditionalUser)
                vlEstado.Append("USUARIO ADICIONAL");
            else if (LibDefGen.IsDemoProgram)
                vlEstado.Append("DEMOSTRATIVO (sin licencia registrada)");
            else
                vlEstado.Append("REGISTRADA, " + (LibDefGen.IsMultiUserVersion ? "multiusuario" : "monousuario") + (LibDefGen.IsCreditProgram ? ", a crédito" : ""));
            // The serial line is added only when the initials read from the licence file are not
            // null; it is made of the three stored parts joined by dashes.
            if (mProteccion.fGetSiglasEnArchivo() != null)
                vlEstado.Append("\nNúmero Serial: " + mProteccion.fGetSiglasEnArchivo() + "-" + mProteccion.fGetClaveDeValidacion() + "-" + mProteccion.fGetVersionEnArchivo());
            if (LibDefGen.NameOfComputerMaster.Length > 0)
                vlEstado.Append("\nComputador Máster: " + LibDefGen.NameOfComputerMaster);
            lblEstado.Text = vlEstado.ToString();
        }

        private void Registrar_Click(object sender, EventArgs e)
        {
            // Because && short-circuits, the key is read only after the serial number exists or
            // has been created, and the dialog opens only when both calls return true.
            if (mProteccion.fSiNoExisteElNumeroSerialThenLoCrea() && mProteccion.fLeeYDistribuyeLaClave(true))
            {
                using (LibFrmRegister vlRegister = new LibFrmRegister(mProteccion, new LibGeneralInformationNav(mProteccion, global::clsDefProg.ConnectionString)))
                    vlRegister.ShowDialog(this);
            }
            // The label is refreshed whether or not the dialog was shown.
            ShowLicenceState();
        }
    }
}
