/*
 * Declares independent enumerations, each numbered from 0 in declaration order, so reordering or
 * inserting members changes the values of later ones.
 */
namespace Der
{
    /// <summary>
    /// NingunaDeLasAnteriores is 2 here and in eTipoDeOperacion, but the two types are distinct.
    /// </summary>
    public enum eActividadComercial
    {
        Mayorista
        , Minorista
        , NingunaDeLasAnteriores
    }

    public enum eFormaDeEscogerCompania
    {
        PorNombre
        , PorCodigo
    }

    public enum eMonedasVenezolanas
    {
        Bolivar
        , BolivarFuerte
    }

    public enum eTipoDeActividad
    {
        Comercial
        , Industrial
        , Bancaria
        , Financiera
        , Reaseguros
        , Seguros
        , ExplotacionMinasHidrocarbur
        , Refinacion
        , Transporte
    }

    public enum eTipoDeGaceta
    {
        Ordinaria
        , Extraordinaria
    }

    public enum eTipoDeLimiteEstimada
    {
        LimiteEnBs
        , LimiteEnUt
    }

    public enum eTipoDeNacionalidad
    {
        Venezolana
        , Extranjera
    }

    public enum eTipoDeOperacion
    {
        Importador
        , Exportador
        , NingunaDeLasAnteriores
    }

    public enum eTipoDePersonaFiscal
    {
        PersonaJuridica
        , PersonaNatural
    }

    public enum eTipoDeSeccionAimprimir
    {
        unaCasilla
        , unaSeccion
        , todo
    }

    /// <summary>
    /// SociedadAnonima comes after OtroTipo at 9, and NoAplica is last at 10.
    /// </summary>
    public enum eTipoDeSociedad
    {
        CA
        , SRL
        , ComanditaPorAcciones
        , Asociaciones
        , Fundaciones
        , Corporaciones
        , SociedadCorporacionUOtra
        , Comunidad
        , OtroTipo
        , SociedadAnonima
        , NoAplica
    }

    /// <summary>
    /// NoDefinido is last, at 3.
    /// </summary>
    public enum eTipoDeTarifa
    {
        TarifaN1
        , TarifaN2
        , TarifaN3
        , NoDefinido
    }

    public enum eTipoDeTrasladoEstimada
    {
        EnUT
        , EnBolivares
    }

    public enum eTipoDeclaracion
    {
        Definitiva
        , Modificativa
    }

    public enum eTipoPorcentaje3
    {
        P60
        , P50
    }
}
