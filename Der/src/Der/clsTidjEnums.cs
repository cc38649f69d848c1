/*
 * Two enumerations: eTipoDePago numbers three members, eMesVariacion four, each from 0.
 */
using LibCyretra.Base;
using LibCyretra.DefGen;

namespace Der
{
    public enum eTipoDePago
    {
        Autoliquidacion
        , Retencion
        , Liquidacion
    }

    public enum eMesVariacion
    {
        Marzo
        , Junio
        , Septiembre
        , Diciembre
    }
}
