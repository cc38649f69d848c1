/*
 * Labels the two DPJ26 form variants, the 2006 form and earlier ones, and parses a label back to
 * its value.
 */
using LibCyretra.Base;

namespace Der {
   public class clsEPlanillaDPJ26 : LibEnum {
      public override string Name() { return "PlanillaDPJ26"; }

      public override string ToString(int enumValue) {
         ePlanillaDPJ26 eEnum = (ePlanillaDPJ26)enumValue;
         switch (eEnum) {
            case ePlanillaDPJ26.F2006: return "F -2006";
            case ePlanillaDPJ26.Anteriores: return "Anteriores";
            default: return "";
         }
      }

      public override int LastEnum() { return 1; }

      public static string ToString(ePlanillaDPJ26 PlanillaDPJ26) {
         return (new clsEPlanillaDPJ26()).ToString((int)PlanillaDPJ26);
      }

      public static ePlanillaDPJ26 ToEnum(string valValue) {
         clsEPlanillaDPJ26 ePlanillaDPJ26 = new clsEPlanillaDPJ26();
         // The parse relies on the base class's ToInt; the cast adds no check that the result is 0
         // or 1.
         return (ePlanillaDPJ26)ePlanillaDPJ26.ToInt(valValue,false);
      }
   }
}
