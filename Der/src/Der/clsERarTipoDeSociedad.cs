/*
 * Gives the labels for the fifteen company types of eRarTipoDeSociedad through the LibEnum
 * overrides. clsETipoDeSociedad in the same namespace shares some labels but switches over its own
 * enum, eTipoDeSociedad. The two are not interchangeable, even where a label such as "Compañía
 * Anónima" appears in both.
 */
namespace Der
{
    public class clsERarTipoDeSociedad : LibCyretra.Base.LibEnum
    {
        #region Funciones Publicas

        public override string Name()
        {
            return "RarTipoDeSociedad";
        }

        public override string ToString(int enumValue)
        {
            eRarTipoDeSociedad valenumValue = (eRarTipoDeSociedad)enumValue;

            switch (valenumValue)
            {
                // The labels here are full legal forms ("Sociedad de Resp. Limitada"), while the
                // other company-type class uses shorter wording for some of the same kinds.
                case eRarTipoDeSociedad.CompaniaAnonima : return "Compañía Anónima";				
                case eRarTipoDeSociedad.SociedadRespLimitada : return "Sociedad de Resp. Limitada";
                case eRarTipoDeSociedad.ComanditaPorAcciones : return "Comandita por Acciones";
                case eRarTipoDeSociedad.ComanditaSimple : return "Comandita Simple";
                case eRarTipoDeSociedad.SociedadCivil : return "Sociedad Civil";
                case eRarTipoDeSociedad.Asociacion : return "Asociación";
                case eRarTipoDeSociedad.Fundaciones : return "Fundaciones";
                case eRarTipoDeSociedad.Cooperativa : return "Cooperativa";
                case eRarTipoDeSociedad.CajaDeAhorros : return "Caja de Ahorros";
                case eRarTipoDeSociedad.SociedadEnNombreColectivo : return "Sociedad en Nombre Colectivo";
                case eRarTipoDeSociedad.Corporacion : return "Corporación";
                case eRarTipoDeSociedad.Consorcio : return "Consorcio";
                case eRarTipoDeSociedad.CuentaEnParticipacion : return "Cuenta en Participación";
                case eRarTipoDeSociedad.Comunidad : return "Comunidad";
                case eRarTipoDeSociedad.Otras : return "Otras";
                // A value from outside this enum, such as one cast from the other company-type
                // enum, gets "" unless its integer happens to match a member here.
                default: return "";
            }
        }

        public override int LastEnum()
        {
            // Otras ends the range, so it must stay last or this bound must change.
            return (int)eRarTipoDeSociedad.Otras;
        }

        public static string ToString(eRarTipoDeSociedad RarTipoDeSociedad)
        {
            return (new clsERarTipoDeSociedad()).ToString((int)RarTipoDeSociedad);
        }

        #endregion Funciones Publicas
    }
}
