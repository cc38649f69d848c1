/*
 * Labels the six declaration forms; each label names its kind, and four of them add the form code
 * in parentheses.
 */
using LibCyretra.Base;


namespace Der {
   public class clsEPlanillaDeclaracion : LibEnum {
      public override string Name() { return "PlanillaDeclaracion"; }

      public override string ToString(int enumValue) {
         ePlanillaDeclaracion eEnum = (ePlanillaDeclaracion)enumValue;
         switch (eEnum) {
            case ePlanillaDeclaracion.DefinitivaJuridica: return "Definitiva Jurídica (DPJ26)";
            case ePlanillaDeclaracion.DefinitivaNatural: return "Definitiva Natural (DPN25)";
            case ePlanillaDeclaracion.EstimadaJuridica: return "Estimada Jurídica (EPJ28)";
            case ePlanillaDeclaracion.EstimadaNatural: return "Estimada Natural (EPN29)";
            case ePlanillaDeclaracion.Forma31: return "Forma 31";
            case ePlanillaDeclaracion.RAR: return "RAR 23";
            default: return "";
         }
      }

      /// <summary>
      /// There are six labelled cases and the reported bound is 5; any value without a case is
      /// labelled with an empty string.
      /// </summary>
      public override int LastEnum() { return 5; }

      /// <summary>
      /// A static shortcut that creates an instance on each call to reach the override.
      /// </summary>
      public static string ToString(ePlanillaDeclaracion PlanillaDeclaracion) {
         return (new clsEPlanillaDeclaracion()).ToString((int)PlanillaDeclaracion);
      }

   }
}
