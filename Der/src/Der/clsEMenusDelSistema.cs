/*
 * Gives the captions for the system's menus through the LibEnum overrides. Several captions do not
 * follow the member names, so a maintainer looking for a menu by what the user sees must check
 * this switch. The static ToString routes through a new instance.
 */
using LibCyretra.Base;


namespace Der
{
    public class clsEMenusDelSistema : LibCyretra.Base.LibEnum
    {
        #region Funciones Publicas

        public override string Name()
        {
            return "Menús del Sistema";
        }

        public override int LastEnum()
        {
            // The upper bound is the literal 24, not tied to any member, so it does not follow
            // changes to eMenusDelSistema.
            return 24;
        }

        public override string ToString(int valValue)
        {
            eMenusDelSistema valMenuDelSistema = (eMenusDelSistema)valValue;

            switch (valMenuDelSistema)
            {
                case eMenusDelSistema.Ciiu: return "C.I.I.U.";
                case eMenusDelSistema.Contador: return "Contador";
                case eMenusDelSistema.Contribuyente: return "Contribuyente";
                case eMenusDelSistema.Conversion: return "Conversión";
                case eMenusDelSistema.Dozavos: return "Dozavos";
                case eMenusDelSistema.Definitiva: return "Definitiva";
                case eMenusDelSistema.Estimada: return "Estimada";
                case eMenusDelSistema.Forma02: return "Forma 02";
                // ActivoEmpresarial is shown as "Forma 31", not by its own name.
                case eMenusDelSistema.ActivoEmpresarial: return "Forma 31";
                case eMenusDelSistema.Ipc: return "IPC";
                case eMenusDelSistema.Ley: return "Ley";
                // Otros is shown as "Menús", and ValoresGlobales below is shown as "Parámetros";
                // search by caption when tracing these.
                case eMenusDelSistema.Otros: return "Menús";
                case eMenusDelSistema.Rar23: return "RAR 23";
                case eMenusDelSistema.Tarifa2: return "Tarifa 2";
                case eMenusDelSistema.ValoresGlobales: return "Parámetros";
                case eMenusDelSistema.ValorUt: return "Unidad Tributaria";
                case eMenusDelSistema.Tablas: return "Tablas";
                case eMenusDelSistema.Pais: return "País";
                case eMenusDelSistema.Ciudad: return "Ciudad";
                case eMenusDelSistema.Moneda: return "Moneda";
                case eMenusDelSistema.MonedaLocal: return "Moneda Local";
                // CompanySecurity is captioned "Seguridad x Compañía", with "x" as written.
                case eMenusDelSistema.CompanySecurity : return "Seguridad x Compañía";
               
                case eMenusDelSistema.PapelesDeTrabajo : return "Papeles de Trabajo";
                case eMenusDelSistema.ARI : return "ARI";

                default: return "";
            }
        }

        public static string ToString(eMenusDelSistema MenuDelSistema)
        {
            return (new clsEMenusDelSistema()).ToString((int)MenuDelSistema);
        }

        #endregion Funciones Publicas
    }
}
