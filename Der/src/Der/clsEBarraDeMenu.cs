/*
 * Supplies the captions of the eBarraDeMenu menu bars through the LibEnum overrides. A static
 * ToString routes through a fresh instance, so it returns the same text as the instance method.
 */
using LibCyretra.Base;
using LibCyretra.GMenu;

namespace Der
{
    public class clsEBarraDeMenu : LibCyretra.Base.LibEnum
    {
        #region Funciones Publicas


        public override string Name()
        {
            return "BarraDeMenu";
        }

        public override string ToString(int enumValue)
        {
            eBarraDeMenu valenumValue = (eBarraDeMenu)enumValue;           

            switch (valenumValue)
            {
                case eBarraDeMenu.Principal: return "Principal";
                case eBarraDeMenu.Varios: return "Varios";
                case eBarraDeMenu.DatosDeLey: return "Datos de la Ley";
                // The security bar's caption comes from LibMenuSecurity.BarMenuSecurity in the
                // menu library, not from a literal here, so edit it there.
                case eBarraDeMenu.Seguridad: return  LibMenuSecurity.BarMenuSecurity;
                case eBarraDeMenu.Mantenimiento: return "Mantenimiento de Archivos";
               

                default: return "";
            }
        }

        public override int LastEnum()
        {
            // The bound is the literal 5, not an enum member, so adding or removing bars does not
            // change it.
            return 5;
        }

        public static string ToString(eBarraDeMenu BarraDeMenu)
        {
            return (new clsEBarraDeMenu()).ToString((int)BarraDeMenu);
        }

        #endregion Funciones Publicas
    }
}
