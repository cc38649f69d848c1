/*
 * Lists four message kinds; unnumbered members take values zero to three in declaration order.
 */
namespace LibCyretra.Base
{
    public enum eMessageType
    {
        Advertencia,
        Informacion,
        Alerta,
        Error
    }
}
