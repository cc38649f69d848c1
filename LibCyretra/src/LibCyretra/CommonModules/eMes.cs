/*
 * Defines a month enum numbered from one and its names, laid out so that a month's number is its
 * position in the name table.
 */
using LibCyretra.Base;

namespace LibCyretra.CommonModules {
   public enum eMes {
      Enero = 1, Febrero, Marzo, Abril, Mayo, Junio, Julio, Agosto, Septiembre, Octubre, Noviembre, Diciembre
   }

   /// <summary>Names of the months.</summary>
   public class LibEMes : LibEnum {
      /// <summary>
      /// Index 0 holds "", so Enero = 1 lands at index 1.
      /// </summary>
      private static readonly string[] mNames = { "", "Enero", "Febrero", "Marzo", "Abril", "Mayo", "Junio", "Julio", "Agosto", "Septiembre", "Octubre", "Noviembre", "Diciembre" };

      public override string Name() {
         return "Mes";
      }

      public override string ToString(int valEnumValue) {
         // Values out of range give "": 3 gives "Marzo", while 0 and 13 give "".
         return valEnumValue >= 0 && valEnumValue < mNames.Length ? mNames[valEnumValue] : "";
      }

      public override int LastEnum() {
         return (int)eMes.Diciembre;
      }
   }
}
