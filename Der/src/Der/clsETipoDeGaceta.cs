/*
 * Gives the labels for the two kinds of gazette, ordinary and extraordinary, through the LibEnum
 * overrides. The static ToString routes through a fresh instance.
 */
namespace Der
{
    public class clsETipoDeGaceta : LibCyretra.Base.LibEnum
    {
        #region Funciones Publicas

        public override string Name()
        {
            return "TipoDeGaceta";
        }

        public override string ToString(int enumValue)
        {
            eTipoDeGaceta valenumValue = (eTipoDeGaceta)enumValue;

            switch (valenumValue)
            {
                case eTipoDeGaceta.Ordinaria: return "Ordinaria";				
                case eTipoDeGaceta.Extraordinaria: return "Extraordinaria";

                default: return "";
            }
        }

        public override int LastEnum()
        {
            // Extraordinaria is the last member.
            return (int)eTipoDeGaceta.Extraordinaria;
        }

        public static string ToString(eTipoDeGaceta TipoDeGaceta)
        {
            return (new clsETipoDeGaceta()).ToString((int)TipoDeGaceta);
        }

        #endregion Funciones Publicas
    }
}
