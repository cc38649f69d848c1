/*
 * Labels the four quarter-end months used as variation months and returns an empty string for any
 * other value.
 */
using LibCyretra.Base;

namespace Der {
   public class clsEMesVariacion : LibEnum {
      /// <summary>
      /// Unlike the other enum classes here, Name returns a spaced, accented phrase instead of the
      /// bare identifier.
      /// </summary>
      public override string Name() { return "Mes de Variación"; }

      public override string ToString(int enumValue) {
         eMesVariacion eEnum = (eMesVariacion)enumValue;
         switch (eEnum) {
            case eMesVariacion.Marzo: return "Marzo";
            case eMesVariacion.Junio: return "Junio";
            case eMesVariacion.Septiembre: return "Septiembre";
            case eMesVariacion.Diciembre: return "Diciembre";
            default: return "";
         }
      }

      public override int LastEnum() { return 3; }

      public static string ToString(eMesVariacion MesVariacion) {
         return (new clsEMesVariacion()).ToString((int)MesVariacion);
      }
   }
}
