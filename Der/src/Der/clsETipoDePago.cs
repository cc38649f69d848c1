/*
 * Gives the labels for the three payment types: self-assessment, withholding and assessment. It
 * uses the LibEnum overrides and a static ToString that goes through a new instance.
 */
namespace Der
{
    public class clsETipoDePago : LibCyretra.Base.LibEnum
    {
        #region Funciones Publicas

        public override string Name()
        {
            return "TipoDepago";
        }

        public override string ToString(int enumValue)
        {
            eTipoDePago valenumValue = (eTipoDePago)enumValue;

            switch (valenumValue)
            {
                case eTipoDePago.Autoliquidacion: return "Autoliquidación";
                case eTipoDePago.Retencion: return "Retención";
                case eTipoDePago.Liquidacion: return "Liquidación";
                default: return "";
            }
        }

        public override int LastEnum()
        {
            // Liquidacion is the last member.
            return (int)eTipoDePago.Liquidacion;
        }

        public static string ToString(eTipoDePago TipoDePago)
        {
            return (new clsETipoDePago()).ToString((int)TipoDePago);
        }

        #endregion Funciones Publicas
    }
}
