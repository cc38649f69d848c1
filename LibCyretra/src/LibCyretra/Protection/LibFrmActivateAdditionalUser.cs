using System;
using System.Windows.Forms;
using LibCyretra.DefGen;

namespace LibCyretra.Protection
{
    /// <summary>
    /// Activates this computer as an additional user of a multi-user licence: the check that follows
    /// verifies the shared record and marks the installation (EstoyInstalandoUnUsuarioAdicional).
    /// </summary>
    internal class LibFrmActivateAdditionalUser : LibFrmProtectBase
    {
        private readonly TextBox txtRuta;

        public bool HasToExitApp { get; private set; }

        public string NewPathForSharedDbAccess { get { return txtRuta.Text.Trim(); } }

        public LibFrmActivateAdditionalUser() : base("Activar Usuario Adicional")
        {
            AddText("Este proceso activa este computador como usuario adicional de la licencia multiusuario registrada en el computador Máster. La base de datos compartida debe pertenecer a un programa multiusuario.");
            AddText("Base de datos compartida (déjela en blanco si es la que usa el programa):");
            txtRuta = AddInput("txtRuta", 400);
            AddButton("btnActivar", "Activar", delegate { LibDefGen.EstoyInstalandoUnUsuarioAdicional = true; Close(); });
            AddButton("btnSalir", "Salir del Programa", delegate { HasToExitApp = true; Close(); });
        }
    }
}
