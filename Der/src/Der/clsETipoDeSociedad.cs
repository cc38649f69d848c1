/*
 * Gives the labels for the eleven company types of eTipoDeSociedad through the LibEnum overrides,
 * with a static ToString that routes through a fresh instance. Some captions depart from the
 * member names, so the switch is the place to check what a user sees.
 */
using LibCyretra.Base;

namespace Der
{
    public class clsETipoDeSociedad : LibCyretra.Base.LibEnum
    {
        #region Funciones Publicas

        public override string Name()
        {
            return "Tipo de Sociedad";
        }

        public override string ToString(int enumValue)
        {
            eTipoDeSociedad valenumValue = (eTipoDeSociedad)enumValue;

            switch (valenumValue)
            {
            case eTipoDeSociedad.CA: return "Compañía Anónima";
                case eTipoDeSociedad.SRL: return "Responsabilidad Limitada";
                case eTipoDeSociedad.ComanditaPorAcciones: return "Comandita por Acciones";
                case eTipoDeSociedad.Asociaciones: return "Asociaciones";
                case eTipoDeSociedad.Fundaciones: return "Fundaciones";
                case eTipoDeSociedad.Corporaciones: return "Corporaciones";
            // SociedadCorporacionUOtra is shown as "Entidades Extranjeras".
            case eTipoDeSociedad.SociedadCorporacionUOtra: return "Entidades Extranjeras";
                case eTipoDeSociedad.Comunidad: return "Comunidad";
                case eTipoDeSociedad.OtroTipo: return "Otro Tipo";
                case eTipoDeSociedad.SociedadAnonima: return "Sociedad Anónima";
                // The NoAplica caption has no space, unlike the "No Aplica" text in
                // clsEConciliacionFiscal.
                case eTipoDeSociedad.NoAplica : return "NoAplica";

                default: return "";
            }
        }

        public override int LastEnum()
        {
            // NoAplica is taken as the last member, so it bounds the range.
            return (int)eTipoDeSociedad.NoAplica;
        }

        public static string ToString(eTipoDeSociedad TipoDeSociedad)
        {
            return (new clsETipoDeSociedad()).ToString((int)TipoDeSociedad);
        }

        #endregion Funciones Publicas
    }
}
