/*
 * Runs the Usuario menu option whose caption matches the clicked menu text. Captions not listed
 * here do nothing.
 */
using LibCyretra.Base;
using LibCyretra.CommonModules;
using LibCyretra.DefGen;

namespace LibCyretra.GMenu {
   /// <summary>The Usuario menu of the security bar: the users of the program and their grants.</summary>
   public class LibMenuSecurity {
      public static string BarMenuSecurity {
         get { return "Seguridad"; }
      }

      public static void ExecuteActionUserMenu(string valTextActualMenu) {
         if (LibString.S1IsEqualToS2(valTextActualMenu, "Cambiar Password")) {
            new LibFrmChangePassword().ShowDialog(LibDefGen.MainForm);
         } else if (LibString.S1IsEqualToS2(valTextActualMenu, LibEAccionSR.ToString(eAccionSR.Agregar))) {
            // Add, modify and delete open the same user form in the given action, modal over the
            // main form.
            new LibFrmUserInput(eAccionSR.Agregar).ShowDialog(LibDefGen.MainForm);
         } else if (LibString.S1IsEqualToS2(valTextActualMenu, LibEAccionSR.ToString(eAccionSR.Modificar))) {
            new LibFrmUserInput(eAccionSR.Modificar).ShowDialog(LibDefGen.MainForm);
         } else if (LibString.S1IsEqualToS2(valTextActualMenu, LibEAccionSR.ToString(eAccionSR.Eliminar))) {
            new LibFrmUserInput(eAccionSR.Eliminar).ShowDialog(LibDefGen.MainForm);
         } else if (LibString.S1IsEqualToS2(valTextActualMenu, LibEAccionSR.ToString(eAccionSR.Listado))) {
            LibMsg.Information(LibFrmUserInput.ListOfUsers(), "Listado de Usuarios");
         }
      }
   }
}
