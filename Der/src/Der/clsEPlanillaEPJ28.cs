/*
 * Labels the two EPJ28 form variants and reads a label back into the enum, matching the DPJ26
 * class case for case.
 */
using LibCyretra.Base;

namespace Der {
   public class clsEPlanillaEPJ28 : LibEnum {
      public override string Name() { return "PlanillaEPJ28"; }

      public override string ToString(int enumValue) {
         ePlanillaEPJ28 eEnum = (ePlanillaEPJ28)enumValue;
         switch (eEnum) {
            case ePlanillaEPJ28.F2006: return "F -2006";
            case ePlanillaEPJ28.Anteriores: return "Anteriores";
            default: return "";
         }
      }

      public override int LastEnum() { return 1; }

      public static string ToString(ePlanillaEPJ28 PlanillaEPJ28) {
         return (new clsEPlanillaEPJ28()).ToString((int)PlanillaEPJ28);
      }

      /// <summary>
      /// Only the label text is needed; the result of the base ToInt call, made with false, is cast
      /// straight to the enum.
      /// </summary>
      public static ePlanillaEPJ28 ToEnum(string valValue) {
         clsEPlanillaEPJ28 ePlanillaEPJ28 = new clsEPlanillaEPJ28();
         return (ePlanillaEPJ28)ePlanillaEPJ28.ToInt(valValue, false);
      }
   }
}
