/*
 * Names the three print scopes (one box, one section or everything), using labels identical to the
 * enum member names.
 */
using LibCyretra.Base;

namespace Der {
   public class clsETipoDeSeccionAimprimir : LibEnum {
      public override string Name() { return "TipoDeSeccionAimprimir"; }

      public override string ToString(int enumValue) {
         eTipoDeSeccionAimprimir eEnum = (eTipoDeSeccionAimprimir)enumValue;
         switch (eEnum) {
            case eTipoDeSeccionAimprimir.unaCasilla: return "unaCasilla";
            case eTipoDeSeccionAimprimir.unaSeccion: return "unaSeccion";
            case eTipoDeSeccionAimprimir.todo: return "todo";
            default: return "";
         }
      }

      /// <summary>
      /// There are three cases, so the last value is 2; this class has no ToEnum, so it only
      /// converts values to text.
      /// </summary>
      public override int LastEnum() { return 2; }

      public static string ToString(eTipoDeSeccionAimprimir TipoDeSeccionAimprimir) {
         return (new clsETipoDeSeccionAimprimir()).ToString((int)TipoDeSeccionAimprimir);
      }
   }
}
