/*
 * Gives Spanish labels for the tax reconciliation lines: the MAS heading with items 45 to 52, the
 * MENOS heading with items 56 to 58, and a "No Aplica" entry. It also turns a grid cell value back
 * into an eConciliacionFiscal. ToEnum replaces rejected or out-of-range cell values with 2 before
 * calling the base ToInt, so that path never passes 1, 10 or anything outside 0 to 13.
 */
using LibCyretra.Base;

namespace Der
{
    public class clsEConciliacionFiscal : LibCyretra.Base.LibEnum
    {
        #region Funciones Publicas

        public override string Name()
        {
            return "ConciliacionFiscal";
        }

        public override string ToString(int enumValue)
        {
            eConciliacionFiscal valenumValue = (eConciliacionFiscal)enumValue;

            switch (valenumValue)
            { 
                case eConciliacionFiscal.NoAplica : return "No Aplica";
                case eConciliacionFiscal.Mas : return "MAS";
                case eConciliacionFiscal.f45ContribSocialesnoPagadas : return "45.Contrib.Sociales No Pagadas";
                case eConciliacionFiscal.f46ReservasProvisionesAparta : return "46.Reservas,Provisiones,Apart.";
                case eConciliacionFiscal.f47MultasSancionesPecunarias : return "47.Multas/Sanciones Pecunarias";
                case eConciliacionFiscal.f48GastosDeducidosEjAnterio : return "48.Gastos Deducidos Ej.Ant.";
                case eConciliacionFiscal.f49IngresosEjAntCobrados : return "49.Ingresos Ej.Ant. Cobrados";
                case eConciliacionFiscal.f50ExcedenteSueldoDirectores : return "50.Excedente Sueldo Directores";
                case eConciliacionFiscal.f51DepreciacionAmortiazacion : return "51. Depreciación/Amortización";
                case eConciliacionFiscal.f52Otros : return "52.Otros";
                case eConciliacionFiscal.Menos : return "MENOS";
                case eConciliacionFiscal.f56IngresoContabNoCobrado : return "56.Ingreso Contab. No Cobrado";
                case eConciliacionFiscal.f57GastoEjercAntPagados : return "57.Gastos Ejerc. Ant. Pagados";
                case eConciliacionFiscal.f58DepreciacionAmortizacion : return "58.Depreciación/Amortización";

                default: return "";
            }
        }

        public override int LastEnum()
        {
            return (int)eConciliacionFiscal.f58DepreciacionAmortizacion;
        }

        public static string ToString(eConciliacionFiscal ConciliacionFiscal)
        {

            return (new clsEConciliacionFiscal()).ToString((int)ConciliacionFiscal);
        }

        public static eConciliacionFiscal ToEnum(object valGridCellValue)
        {       
            // The converted integer is used only for the range test. When the value passes, the
            // text handed to ToInt comes from the original cell object, not from this integer.
            int valCellValue = LibConvert.ToInt(valGridCellValue);
            // Values below 0, above 13, or equal to 1 or 10 become 2. For example, a cell holding
            // 10 becomes 2, 14 becomes 2, and 7 stays 7.
            if (valCellValue < 0 || valCellValue > 13 || valCellValue == 1 || valCellValue == 10)
                valGridCellValue = 2;

            // The base ToInt gets the string form of the cell value with true as its second
            // argument, and its int result is cast to eConciliacionFiscal.
            return (eConciliacionFiscal)new clsEConciliacionFiscal().ToInt(valGridCellValue.ToString(), true);
        }

        #endregion Funciones Publicas
    }
}
