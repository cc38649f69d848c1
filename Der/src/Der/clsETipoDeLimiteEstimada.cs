/*
 * Gives the labels for the two ways a limit is expressed, in bolívares or in tax units. It uses
 * the LibEnum overrides and a static ToString that goes through a new instance.
 */
namespace Der
{
    public class clsETipoDeLimiteEstimada : LibCyretra.Base.LibEnum
    {
        #region Funciones Publicas

        public override string Name()
        {
            return "TipoDeLimiteEstimada";
        }

        public override string ToString(int enumValue)
        {
            eTipoDeLimiteEstimada valenumValue = (eTipoDeLimiteEstimada)enumValue;

            switch (valenumValue)
            {
                case eTipoDeLimiteEstimada.LimiteEnBs: return "En Bolívares";				
                case eTipoDeLimiteEstimada.LimiteEnUt: return "En U.T.";

                default: return "";
            }
        }

        public override int LastEnum()
        {
            // LimiteEnUt is taken as the last member. clsETipoDeTrasladoEstimada lists the same
            // two units in the opposite order.
            return (int)eTipoDeLimiteEstimada.LimiteEnUt;
        }

        public static string ToString(eTipoDeLimiteEstimada TipoDeLimiteEstimada)
        {
            return (new clsETipoDeLimiteEstimada()).ToString((int)TipoDeLimiteEstimada);
        }

        #endregion Funciones Publicas
    
    }
}
