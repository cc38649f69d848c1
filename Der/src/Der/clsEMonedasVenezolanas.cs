/*
 * Converts between the two currency values and their labels, in both directions.
 */
using LibCyretra.Base;

namespace Der {
   public class clsEMonedasVenezolanas : LibEnum {
      public override string Name() { return "MonedasVenezolanas"; }

      public override string ToString(int enumValue) {
         eMonedasVenezolanas eEnum = (eMonedasVenezolanas)enumValue;
         switch (eEnum) {
            case eMonedasVenezolanas.Bolivar: return "Bolívar";
            case eMonedasVenezolanas.BolivarFuerte: return "Bolívar Fuerte";
            default: return "";
         }
      }

      public override int LastEnum() { return 1; }

      public static string ToString(eMonedasVenezolanas MonedasVenezolanas) {
         return (new clsEMonedasVenezolanas()).ToString((int)MonedasVenezolanas);
      }

      /// <summary>
      /// Goes from a label back to the enum through the base ToInt, with false as its second
      /// argument; the int is cast without a range check, so whatever ToInt returns becomes the
      /// result.
      /// </summary>
      public static eMonedasVenezolanas ToEnum(string valValue) {
         clsEMonedasVenezolanas eMonedasVenezolanas = new clsEMonedasVenezolanas();
         return (eMonedasVenezolanas)eMonedasVenezolanas.ToInt(valValue, false);
      }
   }
}
