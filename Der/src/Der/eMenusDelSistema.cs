/*
 * One enumeration of 25 members numbered 0 to 24 in order; Tarifa1 is last at 24 while Tarifa2 is
 * 13, so the values do not follow the digits in the names.
 */
using System.Windows.Forms;
using LibCyretra.DefGen;

namespace Der
{
    public enum eMenusDelSistema
    {
        Contribuyente
        , Definitiva
        , Estimada
        , ActivoEmpresarial
        , Dozavos
        , Rar23
        , Forma02
        , Contador
        , Ciiu
        , Ipc
        , ValoresGlobales
        , Otros
        , Ley
        , Tarifa2
        , ValorUt
        , Conversion
        , Tablas
        , Pais
        , Ciudad
        , Moneda
        , MonedaLocal
        ,CompanySecurity
        , PapelesDeTrabajo
        , ARI
        , Tarifa1
    }
}
