/*
 * Gives the labels for the two units of eTipoDeTrasladoEstimada, tax units or bolívares. It uses
 * the LibEnum overrides and a static ToString that goes through a new instance.
 */
namespace Der
{
    public class clsETipoDeTrasladoEstimada : LibCyretra.Base.LibEnum
    {
        #region Funciones Publicas

        public override string Name()
        {
            return "TipoDeTrasladoEstimada";
        }

        public override string ToString(int enumValue)
        {
            eTipoDeTrasladoEstimada valenumValue = (eTipoDeTrasladoEstimada)enumValue;

            switch (valenumValue)
            {
                case eTipoDeTrasladoEstimada.EnUT: return "En U.T.";
                case eTipoDeTrasladoEstimada.EnBolivares: return "En Bolívares";				
                

                default: return "";
            }
        }

        public override int LastEnum()
        {
            // EnBolivares is taken as the last member. The switch lists EnUT first, the opposite
            // of clsETipoDeLimiteEstimada.
            return (int)eTipoDeTrasladoEstimada.EnBolivares;
        }

        public static string ToString(eTipoDeTrasladoEstimada TipoDeTrasladoEstimada)
        {
            return (new clsETipoDeTrasladoEstimada()).ToString((int)TipoDeTrasladoEstimada);
        }

        #endregion Funciones Publicas
    }
}
