/*
 * Gives the labels for the nine kinds of economic activity in eTipoDeActividad. The instance
 * switch is shared through a static ToString that builds a new instance, and any value it does not
 * list gets an empty string.
 */
namespace Der
{
    public class clsETipoDeActividad : LibCyretra.Base.LibEnum
    {
        #region Funciones Publicas

        public override string Name()
        {
            return "TipoDeActividad";
        }

        public override string ToString(int enumValue)
        {
            eTipoDeActividad valenumValue = (eTipoDeActividad)enumValue;

            switch (valenumValue)
            {
                case eTipoDeActividad.Comercial : return "Comercial";				
                case eTipoDeActividad.Industrial : return "Industrial";
                case eTipoDeActividad.Bancaria : return "Bancaria";
                case eTipoDeActividad.Financiera : return "Financiera";
                case eTipoDeActividad.Reaseguros : return "Reaseguros";
                case eTipoDeActividad.Seguros : return "Seguros";
                // The shortened member name ExplotacionMinasHidrocarbur is shown with the full
                // wording "Explotación Minas/Hidrocarburos".
                case eTipoDeActividad.ExplotacionMinasHidrocarbur : return "Explotación Minas/Hidrocarburos";
                case eTipoDeActividad.Refinacion : return "Refinación";
                case eTipoDeActividad.Transporte : return "Transporte";
                default: return "";
            }
        }

        public override int LastEnum()
        {
            // Transporte closes the range, so a member added after it needs this bound updated.
            return (int)eTipoDeActividad.Transporte;
        }

        public static string ToString(eTipoDeActividad TipoDeActividad)
        {
            return (new clsETipoDeActividad()).ToString((int)TipoDeActividad);
        }

        #endregion Funciones Publicas
    }
}
