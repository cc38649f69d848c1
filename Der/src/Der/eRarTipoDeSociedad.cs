/*
 * One enumeration of 15 members, CompaniaAnonima (0) to Otras (14), numbered in declaration order;
 * the uneven spacing does not affect the values.
 */
namespace Der
{
    public enum eRarTipoDeSociedad
    {
        CompaniaAnonima
        ,    SociedadRespLimitada
        ,    ComanditaPorAcciones
        ,    ComanditaSimple
        ,    SociedadCivil
        ,    Asociacion
        ,    Fundaciones
        ,    Cooperativa
        ,    CajaDeAhorros
        ,    SociedadEnNombreColectivo
        ,    Corporacion
        ,    Consorcio
        ,    CuentaEnParticipacion
        ,    Comunidad
        ,    Otras
    }
}
