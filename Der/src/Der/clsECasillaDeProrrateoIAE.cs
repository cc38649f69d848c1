/*
 * Gives display labels for the prorating box choices and fills a combo box without the
 * no-prorating option.
 */
using System.Collections.Generic;
using LibCyretra.Base;
using System.Windows.Forms;

namespace Der {
   public class clsECasillaDeProrrateoIAE : LibEnum {
      public override string Name() { return "CasillaDeProrrateoIAE"; }

      public override string ToString(int enumValue) {
         eCasillaDeProrrateoIAE eEnum = (eCasillaDeProrrateoIAE)enumValue;
         switch (eEnum) {
            case eCasillaDeProrrateoIAE.SinProrrateo: return "Sin Prorrateo";
            case eCasillaDeProrrateoIAE.Casillas7y8: return "En Casillas 7 y 8";
            case eCasillaDeProrrateoIAE.Casilla9: return "En Casilla 9";
            case eCasillaDeProrrateoIAE.Casilla14: return "En Casilla 14";
            default: return "";
         }
      }

      /// <summary>
      /// Reports 3 as the last value; the switch labels four values, and any other value maps to an
      /// empty string.
      /// </summary>
      public override int LastEnum() { return 3; }

      public static string ToString(eCasillaDeProrrateoIAE CasillaDeProrrateoIAE) {
         return (new clsECasillaDeProrrateoIAE()).ToString((int)CasillaDeProrrateoIAE);
      }

      public override void FillComboBox(ref ComboBox refComboBox) {
         base.FillComboBox(ref refComboBox);
         // Removes the "Sin Prorrateo" label after the base fill, so the combo offers only the
         // three box choices; the removal matches on the exact text ToString produces.
         refComboBox.Items.Remove(ToString(eCasillaDeProrrateoIAE.SinProrrateo));
      }
   }
}
