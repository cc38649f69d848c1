/*
 * Gives the labels for the two nationality types, Venezuelan and foreign. It uses the LibEnum
 * overrides and a static ToString that builds a new instance.
 */
namespace Der
{
    public class clsETipoDeNacionalidad : LibCyretra.Base.LibEnum
    {
        #region Funciones Publicas

        public override string Name()
        {
            return "TipoDeNacionalidad";
        }

        public override string ToString(int enumValue)
        {
            eTipoDeNacionalidad valenumValue = (eTipoDeNacionalidad)enumValue;

            switch (valenumValue)
            {
                case eTipoDeNacionalidad.Venezolana : return "Venezolana";				
                case eTipoDeNacionalidad.Extranjera : return "Extranjera";

                default: return "";
            }
        }

        public override int LastEnum()
        {
            // Extranjera ends the range, so the range has two members.
            return (int)eTipoDeNacionalidad.Extranjera;
        }

        public static string ToString(eTipoDeNacionalidad TipoDeNacionalidad)
        {
            return (new clsETipoDeNacionalidad()).ToString((int)TipoDeNacionalidad);
        }

        #endregion Funciones Publicas
    }
}
