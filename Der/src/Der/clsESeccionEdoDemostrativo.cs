/*
 * Gives the labels for the three sections of the statement (income, cost of sales, expenses)
 * through the LibEnum overrides. A static ToString goes through a new instance.
 */
namespace Der
{
    public class clsESeccionEdoDemostrativo : LibCyretra.Base.LibEnum
    {
        #region Funciones Publicas

        public override string Name()
        {
            return "SeccionEdoDemostrativo";
        }

        public override string ToString(int enumValue)
        {
            eSeccionEdoDemostrativo valenumValue = (eSeccionEdoDemostrativo)enumValue;

            switch (valenumValue)
            {
                case eSeccionEdoDemostrativo.Ingresos : return "Ingresos";				
                case eSeccionEdoDemostrativo.CostoDeVentas : return "Costo de Ventas";
                case eSeccionEdoDemostrativo.Gastos : return "Gastos";
               
                default: return "";
            }
        }

        public override int LastEnum()
        {
            // Gastos is taken as the last section, so the bound follows that member.
            return (int)eSeccionEdoDemostrativo.Gastos;
        }

        public static string ToString(eSeccionEdoDemostrativo SeccionEdoDemostrativo)
        {
            return (new clsESeccionEdoDemostrativo()).ToString((int)SeccionEdoDemostrativo);
        }

        #endregion Funciones Publicas
    }
}
