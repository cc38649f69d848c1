
/*
 * One enumeration, Principal (0) through Mantenimiento (5).
 */
namespace Der
{
    public enum eBarraDeMenu
    {
        Principal
        , Varios
        , DatosDeLey
        , Impresoras
        , Seguridad
        , Mantenimiento
    }
}
