/*
 * Turns each eActividadComercial value into its Spanish display label through the LibEnum
 * overrides. The static ToString builds a new instance on every call and hands off to the instance
 * switch, so both paths give the same text.
 */
namespace Der
{
    public class clsEActividadComercial : LibCyretra.Base.LibEnum
    {
        #region Funciones Publicas

        public override string Name()
        {
            return "ActividadComercial";
        }

        public override string ToString(int enumValue)
        {
            eActividadComercial valenumValue = (eActividadComercial)enumValue;

            switch (valenumValue)
            {
                case eActividadComercial.Mayorista : return "Mayorista";				
                case eActividadComercial.Minorista : return "Minorista";
                case eActividadComercial.NingunaDeLasAnteriores : return "Ninguna de las Anteriores";
               
                // Any value not listed, including an integer cast from outside the enum, yields an
                // empty string instead of throwing.
                default: return "";
            }
        }

        public override int LastEnum()
        {
            // The upper bound is tied to NingunaDeLasAnteriores, so a member added after it is not
            // covered unless this line changes.
            return (int)eActividadComercial.NingunaDeLasAnteriores;
        }

        public static string ToString(eActividadComercial ActividadComercial)
        {
            return (new clsEActividadComercial()).ToString((int)ActividadComercial);
        }

        #endregion Funciones Publicas
    }
}
