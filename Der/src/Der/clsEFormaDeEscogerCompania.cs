/*
 * Gives the labels for the two ways of choosing a company, by name or by code. It uses the LibEnum
 * overrides and a static ToString that goes through a new instance.
 */
using LibCyretra.Base;

namespace Der
{
    public class clsEFormaDeEscogerCompania : LibCyretra.Base.LibEnum
    {
        #region Funciones Publicas


        public override string Name()
        {
            return "FormaDeEscogerCompania";
        }

        public override string ToString(int enumValue)
        {
            eFormaDeEscogerCompania valenumValue = (eFormaDeEscogerCompania)enumValue;

            switch (valenumValue)
            {
                case eFormaDeEscogerCompania.PorNombre: return "Por Nombre";
                case eFormaDeEscogerCompania.PorCodigo: return "Por Código";

                default: return "";
            }
        }

        public override int LastEnum()
        {
            // PorCodigo is the last member, so the range ends there.
            return (int)eFormaDeEscogerCompania.PorCodigo;
        }

        public static string ToString(eFormaDeEscogerCompania FormaDeEscogerCompania)
        {
            return (new clsEFormaDeEscogerCompania()).ToString((int)FormaDeEscogerCompania);
        }

        #endregion Funciones Publicas
    }
}
