using System;
using LibCyretra.DefGen;

namespace LibCyretra.Protection
{
    /// <summary>
    /// Shown when no valid licence is found: the user continues with the demo, registers the program,
    /// activates this computer as an additional user or leaves the program. Closing the window
    /// continues with the demo.
    /// </summary>
    internal class LibFrmDemo : LibFrmProtectBase
    {
        internal enum eDemoScreenAction { ContinueAsDemo, ExitApplication, RegisterProgram, ActivateAdditionalUser }

        public eDemoScreenAction SelectedAction { get; private set; }

        public LibFrmDemo(LibProteccion valProteccion) : base(LibDefGen.ProgramInfo.ProgramName + " - Programa Demostrativo")
        {
            AddText("El programa " + LibDefGen.ProgramInfo.ProgramName + " no tiene una licencia registrada en este computador y se ejecutará como DEMOSTRATIVO, con restricciones.");
            AddText("Para usarlo sin restricciones registre su licencia o, si este computador forma parte de una instalación multiusuario, actívelo como usuario adicional.");
            AddAction("btnContinuar", "Continuar como Demostrativo", eDemoScreenAction.ContinueAsDemo);
            AddAction("btnRegistrar", "Registrar el Programa", eDemoScreenAction.RegisterProgram);
            AddAction("btnUsuarioAdicional", "Activar Usuario Adicional", eDemoScreenAction.ActivateAdditionalUser);
            AddAction("btnSalir", "Salir", eDemoScreenAction.ExitApplication);
        }

        private void AddAction(string valName, string valText, eDemoScreenAction valAction)
        {
            AddButton(valName, valText, delegate { SelectedAction = valAction; Close(); });
        }
    }
}
