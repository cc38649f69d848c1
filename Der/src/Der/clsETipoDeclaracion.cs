/*
 * Gives the labels for the two declaration types, final and amending. It uses the LibEnum
 * overrides and a static ToString that routes through a fresh instance.
 */
namespace Der
{
    public class clsETipoDeclaracion : LibCyretra.Base.LibEnum
    {
        #region Funciones Publicas

        public override string Name()
        {
            return "TipoDeclaracion";
        }

        public override string ToString(int enumValue)
        {
            eTipoDeclaracion valenumValue = (eTipoDeclaracion)enumValue;

            switch (valenumValue)
            {
                case eTipoDeclaracion.Definitiva: return "Definitiva";
                case eTipoDeclaracion.Modificativa: return "Modificativa";
                
                default: return "";
            }
        }

        public override int LastEnum()
        {
            // Modificativa closes the range.
            return (int)eTipoDeclaracion.Modificativa;
        }

        public static string ToString(eTipoDeclaracion TipoDeclaracion)
        {
            return (new clsETipoDeclaracion()).ToString((int)TipoDeclaracion);
        }

        #endregion Funciones Publicas
    }
}
