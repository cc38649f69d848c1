/*
 * Gives the labels for the eBusquedaEnriqNetoAnterior2002EPN search choices: two single boxes
 * (C-4, C-8) and two forms of the C1 + C2 sum. The static ToString routes through a fresh
 * instance.
 */
namespace Der
{
    public class clsEBusquedaEnriqNetoAnterior2002EPN : LibCyretra.Base.LibEnum
    {
        #region Funciones Publicas

        public override string Name()
        {
            return "BusquedaEnriqNetoAnterior2002EPN";
        }

        public override string ToString(int enumValue)
        {
            eBusquedaEnriqNetoAnterior2002EPN valenumValue = (eBusquedaEnriqNetoAnterior2002EPN)enumValue;

            switch (valenumValue)
            {
                case eBusquedaEnriqNetoAnterior2002EPN.CA_4: return "C-4 Enriq. Neto/Pérdida";
                case eBusquedaEnriqNetoAnterior2002EPN.CA_8: return "C-8 Renta Neta Mundial/Pérd.";
                // The editable variant differs from the next case only by the word "Editable", so
                // a user tells the two apart by that word alone.
                case eBusquedaEnriqNetoAnterior2002EPN.C1C2_Editable: return "C1 + C2 Editable";                
                case eBusquedaEnriqNetoAnterior2002EPN.C1C2: return "C1 + C2";

                default: return "";
            }
        }

        public override int LastEnum()
        {
            // C1C2 closes the range, so the bound moves if a member is added after it.
            return (int)eBusquedaEnriqNetoAnterior2002EPN.C1C2;
        }

        public static string ToString(eBusquedaEnriqNetoAnterior2002EPN BusquedaEnriqNetoAnterior2002EPN)
        {
            return (new clsEBusquedaEnriqNetoAnterior2002EPN()).ToString((int)BusquedaEnriqNetoAnterior2002EPN);
        }

        #endregion Funciones Publicas
    }
}
