/*
 * Declares enumerations with no explicit values, so each numbers its members from 0 in declaration
 * order; the region blocks only group them.
 */
using LibCyretra.Base;
using LibCyretra.DefGen;

namespace Der
{
    #region
    /// <summary>
    /// NoAplica is 0, Mas is 1 and Menos is 10, with runs of f-prefixed members between and after
    /// them; inserting a member shifts the numeric value of every later member.
    /// </summary>
    public enum eConciliacionFiscal
    {
        NoAplica
        , Mas
        , f45ContribSocialesnoPagadas
        , f46ReservasProvisionesAparta
        , f47MultasSancionesPecunarias
        , f48GastosDeducidosEjAnterio
        , f49IngresosEjAntCobrados
        , f50ExcedenteSueldoDirectores
        , f51DepreciacionAmortiazacion
        , f52Otros
        , Menos
        , f56IngresoContabNoCobrado
        , f57GastoEjercAntPagados
        , f58DepreciacionAmortizacion
    }
    #endregion
    #region
    /// <summary>
    /// Numbered 0 to 16, so CV12InventarioInicial is 0 and CV33CostosdeServicios is 16 even though
    /// the digits in the names skip values.
    /// </summary>
    public enum eCostoDeVentas
    {
        CV12InventarioInicial
        , CV13ComprasNetasNacionales
        , CV14ComprasNetasExterior
        , CV17MenosInventarioFinal
        , CV19InvInicialMateriasPrimas
        , CV20ComprasNetasMateriaPrima
        , CV21MenosInvFinalMatPrimas
        , CV22ManodeObraDirecta
        , CV24OtrasRemuneraciones
        , CV25Contribuciones
        , CV26CompradeBienesServicios
        , CV27InvInicProdenProceso
        , CV28MenosInvFinalProdProces
        , CV29InvInicProductTerminados
        , CV30MenosInvFinalProdTermin
        , CV32OtrosCostosdeVentas
        , CV33CostosdeServicios
    }
    #endregion
    #region
    /// <summary>
    /// G35SueldosySalarios is 0 and G42OtrosGastos is 7, each value being the name's number minus
    /// 35.
    /// </summary>
    public enum eGastos
    {
        G35SueldosySalarios
        , G36InteresesSobreCreditos
        , G37ConribucionesSociales
        , G38PrestacionesSociales
        , G39GastosAdminInmuebles
        , G40GastosAdminRegalias
        , G41DepreciacionAmortizacion
        , G42OtrosGastos
    }
    #endregion
    #region
    /// <summary>
    /// I1Exportaciones is 0 and I10MenosDevolucionesRebajas is 9, so each value is one less than
    /// the name's number.
    /// </summary>
    public enum eIngresosPropiosActividad
    {
        I1Exportaciones
        , I2VentasBrutasSectPublico
        , I3VentasBrutasSectPrivado
        , I4VentasInmueblesaCredito
        , I5RegaliasNoMineras
        , I6RegaliasMineras
        , I7InteresesSobreCreditos
        , I8ArrendamientosSubArrendam
        , I9OtrosIngresos
        , I10MenosDevolucionesRebajas
    }
    #endregion
    #region
    public enum eSeccionEdoDemostrativo
    {
        Ingresos
        , CostoDeVentas
        , Gastos

    }
    #endregion
    #region
    public enum eBusquedaEnriqNetoAnterior2002
    {
        CA_1
        , CA_5
        , CA_7
    }
    #endregion
    #region
    /// <summary>
    /// A separate type from eBusquedaEnriqNetoAnterior2002: CA_4 and CA_1 both equal 0 but cannot
    /// be compared without a cast.
    /// </summary>
    public enum eBusquedaEnriqNetoAnterior2002EPN
    {
        CA_4
        , CA_8
        , C1C2_Editable
        , C1C2
    }
    #endregion
    #region
    public enum eCasillaDeProrrateoIAE
    {
        SinProrrateo
        , Casillas7y8
        , Casilla9
        , Casilla14
    }
    #endregion
}
