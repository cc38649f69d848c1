/*
 * Gives the display text for the two percentages of eTipoPorcentaje3, 60 and 50. The text is built
 * by LibConvert.ToStr from decimals, not written as literals.
 */
using LibCyretra.Base;


namespace Der
{
    public class clsETipoPorcentaje3 : LibCyretra.Base.LibEnum
    {
        #region Funciones Publicas

        public override string Name()
        {
            return "TipoPorcentaje3";
        }

        public override string ToString(int enumValue)
        {
            eTipoPorcentaje3 valenumValue = (eTipoPorcentaje3)enumValue;

            switch (valenumValue)
            {
                // Both cases pass 2 as the second argument, so the exact text follows
                // LibConvert.ToStr's formatting for that argument.
                case eTipoPorcentaje3.P60: return LibConvert.ToStr(60m,2);
                case eTipoPorcentaje3.P50: return LibConvert.ToStr(50m, 2);
             
                default: return "";
            }
        }

        public override int LastEnum()
        {
            // P50 is taken as the last member, even though it shows the smaller percentage.
            return (int)eTipoPorcentaje3.P50;
        }

        public static string ToString(eTipoPorcentaje3 TipoPorcentaje3)
        {
            return (new clsETipoPorcentaje3()).ToString((int)TipoPorcentaje3);
        }

        #endregion Funciones Publicas
    }
}
