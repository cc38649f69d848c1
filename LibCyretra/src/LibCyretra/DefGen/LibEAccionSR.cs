using System;
using System.Text.RegularExpressions;
using LibCyretra.Base;

namespace LibCyretra.DefGen {
   /// <summary>
   /// Captions of the actions, as the menus show them; ToInt turns a clicked caption back into the
   /// action. An action with several names in eAccionSR has one caption.
   /// </summary>
   public class LibEAccionSR : LibEnum {
      public override string Name() {
         return "AccionSR";
      }

      public override string ToString(int valEnumValue) {
         switch ((eAccionSR)valEnumValue) {
            case eAccionSR.Insertar: return "Insertar";
            case eAccionSR.Modificar: return "Modificar";
            case eAccionSR.Eliminar: return "Eliminar";
            case eAccionSR.Consultar: return "Consultar";
            case eAccionSR.Imprimir: return "Imprimir";
            case eAccionSR.Buscar: return "Buscar";
            case eAccionSR.Salir: return "Salir";
            case eAccionSR.Importar: return "Importar";
            case eAccionSR.Instalar: return "Instalar";
            case eAccionSR.ReInstalar: return "Reinstalar";
            case eAccionSR.ReImprimir: return "Reimprimir";
            case eAccionSR.Cancelar: return "Cancelar";
            case eAccionSR.Browse: return "Recorrer";
            case eAccionSR.Browsing: return "Recorrer Registros";
            case eAccionSR.Printing: return "Imprimir Listado";
            case eAccionSR.Choose: return "Escoger";
            // Escoger (choosing in a search list) is a value of its own, with a caption apart from
            // Choose's, so the menus' "Escoger" turns back into Choose.
            case eAccionSR.Escoger: return "Escoger de la Lista";
            case eAccionSR.View: return "Ver";
            case eAccionSR.Open: return "Abrir";
            case eAccionSR.NavigatorInList: return "Navegar en Lista";
            case eAccionSR.PrintWorkingPapers: return "Imprimir Papeles de Trabajo";
            case eAccionSR.ConvertToBolivaresFuertes: return "Reconversión Monetaria";
            case eAccionSR.AlasalidaDelSistema: return "A la Salida del Sistema";
            case eAccionSR.ImTheLastDontUseMe: return "";
         }
         string vName = Enum.GetName(typeof(eAccionSR), valEnumValue);
         // Other names are shown as words: "VerRegistrosRelacionados" becomes "Ver Registros Relacionados".
         return vName == null ? "" : Regex.Replace(vName, "(?<=[a-z])(?=[A-Z])", " ");
      }

      public override int LastEnum() {
         return (int)eAccionSR.ImTheLastDontUseMe - 1;
      }

      public static string ToString(eAccionSR valAction) {
         return new LibEAccionSR().ToString((int)valAction);
      }
   }
}
