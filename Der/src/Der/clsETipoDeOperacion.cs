/*
 * Gives the labels for the importer, exporter and neither choices of eTipoDeOperacion. The static
 * ToString routes through a fresh instance, and unlisted values give "".
 */
namespace Der
{
    public class clsETipoDeOperacion : LibCyretra.Base.LibEnum
    {
        #region Funciones Publicas

        public override string Name()
        {
            return "TipoDeOperacion";
        }

        public override string ToString(int enumValue)
        {
            eTipoDeOperacion valenumValue = (eTipoDeOperacion)enumValue;

            switch (valenumValue)
            {
                case eTipoDeOperacion.Importador : return "Importador";				
                case eTipoDeOperacion.Exportador : return "Exportador";
                // This label is the same as one in clsEActividadComercial, so the text alone does
                // not tell which enum it came from.
                case eTipoDeOperacion.NingunaDeLasAnteriores : return "Ninguna de las Anteriores";
               
                default: return "";
            }
        }

        public override int LastEnum()
        {
            return (int)eTipoDeOperacion.NingunaDeLasAnteriores;
        }

        public static string ToString(eTipoDeOperacion TipoDeOperacion)
        {
            return (new clsETipoDeOperacion()).ToString((int)TipoDeOperacion);
        }

        #endregion Funciones Publicas
    }
}
