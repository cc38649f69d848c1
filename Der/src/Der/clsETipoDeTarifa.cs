/*
 * Gives the labels for the three rates of eTipoDeTarifa and fills a WinForms ComboBox with the two
 * rates offered to a given kind of taxpayer. The fill method builds its items from the same
 * ToString, so the combo text always matches the labels here.
 */
using LibCyretra.Base;
using System.Windows.Forms;

namespace Der
{
    public class clsETipoDeTarifa : LibCyretra.Base.LibEnum
    {
        #region Funciones Publicas

        public override string Name()
        {
            return "Tipo de Tarifa";
        }

        public override string ToString(int enumValue)
        {
            eTipoDeTarifa valenumValue = (eTipoDeTarifa)enumValue;           

            switch (valenumValue)
            {
                case eTipoDeTarifa.TarifaN1: return "Tarifa Nº 1";				
                case eTipoDeTarifa.TarifaN2: return "Tarifa Nº 2";
                case eTipoDeTarifa.TarifaN3: return "Tarifa Nº 3";

                default: return "";
            }
        }

        public override int LastEnum()
        {
            // The bound is the literal 2, not tied to any member.
            return 2;
        }

        public static string ToString(eTipoDeTarifa tipoDeTarifa)
        {
            clsETipoDeTarifa valeTipoDeTarifa = new clsETipoDeTarifa();
            string valString = "";            
            
            valString = valeTipoDeTarifa.ToString((int)tipoDeTarifa);
            

            return  valString;
        }

        /// <summary>
        /// Always leaves two items with index 0 selected. A legal entity gets "Tarifa Nº 2" then
        /// "Tarifa Nº 3"; any other person gets "Tarifa Nº 1" then "Tarifa Nº 3".
        /// </summary>
        public static void FillComboBoxSegunTipoDePersona(ComboBox refComboBox, eTipoDePersonaFiscal valTipoDePersona)
        {
            // Clearing first keeps repeated calls from piling up items.
            refComboBox.Items.Clear();
            if( valTipoDePersona == eTipoDePersonaFiscal.PersonaJuridica)
                refComboBox.Items.Add(ToString(eTipoDeTarifa.TarifaN2));
            else
                refComboBox.Items.Add(ToString(eTipoDeTarifa.TarifaN1));
            
            refComboBox.Items.Add(ToString(eTipoDeTarifa.TarifaN3));
            // Selecting index 0 preselects the rate that depends on the person type.
            refComboBox.SelectedIndex = 0;
        }
        #endregion Funciones Publicas
    }
}
