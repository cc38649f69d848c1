/*
 * Gives the labels for the two kinds of taxpayer, legal entity and natural person.
 * clsETipoDeTarifa uses this enum to decide which rate fills its combo box first.
 */
using LibCyretra.Base;

namespace Der
{
    public class clsETipoDePersonaFiscal : LibCyretra.Base.LibEnum
    {
        #region Funciones Publicas

        public override string Name()
        {
            return "TipoDePersonaFiscal";
        }

        public override string ToString(int enumValue)
        {
            eTipoDePersonaFiscal valenumValue = (eTipoDePersonaFiscal)enumValue;

            switch (valenumValue)
            {
                case eTipoDePersonaFiscal.PersonaJuridica: return "Persona Jurídica";
                case eTipoDePersonaFiscal.PersonaNatural: return "Persona Natural";

                default: return "";
            }
        }

        public override int LastEnum()
        {
            // PersonaNatural closes the range.
            return (int)eTipoDePersonaFiscal.PersonaNatural;
        }

        public static string ToString(eTipoDePersonaFiscal TipoDePersonaFiscal)
        {
            return (new clsETipoDePersonaFiscal()).ToString((int)TipoDePersonaFiscal);
        }

        #endregion Funciones Publicas
    }
}
