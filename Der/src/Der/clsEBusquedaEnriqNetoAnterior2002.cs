/*
 * Maps the eBusquedaEnriqNetoAnterior2002 search choices to the box labels shown to the user. A
 * static ToString goes through a new instance and returns the same text.
 */
namespace Der
{
    public class clsEBusquedaEnriqNetoAnterior2002 : LibCyretra.Base.LibEnum
    {
        #region Funciones Publicas

        public override string Name()
        {
            return "BusquedaEnriqNetoAnterior2002";
        }

        public override string ToString(int enumValue)
        {
            eBusquedaEnriqNetoAnterior2002 valenumValue = (eBusquedaEnriqNetoAnterior2002)enumValue;

            switch (valenumValue)
            {
                case eBusquedaEnriqNetoAnterior2002.CA_1: return "C-1 Enriq. Neto/Pérdida Fiscal";
                // The member suffix and the box in the label differ: CA_5 shows "C-3" and CA_7
                // shows "C-5". When searching, go by the displayed text, not the member name.
                case eBusquedaEnriqNetoAnterior2002.CA_5: return "C-3 Enriq Gravable o Pérdida";
                case eBusquedaEnriqNetoAnterior2002.CA_7: return "C-5 Renta Neta Mundial/Pérd.";

                default: return "";
            }
        }

        public override int LastEnum()
        {
            // CA_7 is taken as the last member, so any value after it is outside the enumerated
            // range.
            return (int)eBusquedaEnriqNetoAnterior2002.CA_7;
        }

        public static string ToString(eBusquedaEnriqNetoAnterior2002 BusquedaEnriqNetoAnterior2002)
        {
            return (new clsEBusquedaEnriqNetoAnterior2002()).ToString((int)BusquedaEnriqNetoAnterior2002);
        }

        #endregion Funciones Publicas
    }
}
