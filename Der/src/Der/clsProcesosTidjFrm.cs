/*
 * Three enumerations; ePlanillaDPJ26 and ePlanillaEPJ28 share members F2006 (0) and Anteriores (1)
 * but stay distinct types.
 */
using LibDb;
using LibCyretra.Base;
using System.Windows.Forms;
using LibCyretra.DataTransfering;
using LibCyretra.DefGen;
using LibCyretra.Navigator;

namespace Der
{
    public enum ePlanillaDeclaracion
    {
        DefinitivaJuridica
        , DefinitivaNatural
        , EstimadaJuridica
        , EstimadaNatural
        , Forma31
        , RAR
    }

    public enum ePlanillaDPJ26
    {
        F2006
        , Anteriores
    }

    public enum ePlanillaEPJ28
    {
        F2006
        , Anteriores
    }
}
