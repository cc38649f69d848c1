/*
 * Helpers for the frmEpj28Input form that act on its shared insEpj28 record, its mAction mode and
 * insPlanillaGeneral. They clear the from/to dates of any loss or surplus period whose amount is
 * zero, and reformat the tax-unit amount box to three decimals when focus leaves it. They also
 * zero the computed enrichment totals and round the grid's cells except when deleting or printing.
 */
using System;
using System.Windows.Forms;
using LibCyretra.Base;
using Syncfusion.Windows.Forms.Grid;
using LibCyretra.Navigator;
using LibCyretra.DefGen;


namespace Der
{
    public partial class frmEpj28Input : LibFrmBaseInput
    {
        private void InicializaEnFechaVaciaSeccionesEHeIoldSiAplica()
        {
            //Se realiza esto porque al hacer clear si el monto es 0 y las comboboxes son ""  no lo realiza, lo hace porque son <> de null y en el libnav al setear en vacio
            // preguntan por  !=null pero no por <> String.Empty entonces no lo clear.
            if (insEpj28.MontoPerdidas1 == 0)
            {
                insEpj28.PerdidasDesde1 = LibDate.EmptyDate();
                insEpj28.PerdidasHasta1 = LibDate.EmptyDate();
            }

            // Each of the three loss periods and three surplus periods is checked on its own, so
            // MontoPerdidas2 = 0 clears only PerdidasDesde2 and PerdidasHasta2.
            if (insEpj28.MontoPerdidas2 == 0)
            {
                insEpj28.PerdidasDesde2 = LibDate.EmptyDate();
                insEpj28.PerdidasHasta2 = LibDate.EmptyDate();
            }

            if (insEpj28.MontoPerdidas3 == 0)
            {
                insEpj28.PerdidasDesde3 = LibDate.EmptyDate();
                insEpj28.PerdidasHasta3 = LibDate.EmptyDate();
            }
            if (insEpj28.ExcedenteMonto1 == 0)
            {
                insEpj28.ExcedenteDesde1 = LibDate.EmptyDate();
                insEpj28.ExcedenteHasta1 = LibDate.EmptyDate();
            }
            if (insEpj28.ExcedenteMonto2 == 0)
            {
                insEpj28.ExcedenteDesde2 = LibDate.EmptyDate();
                insEpj28.ExcedenteHasta2 = LibDate.EmptyDate();
            }
            if (insEpj28.ExcedenteMonto3 == 0)
            {
                insEpj28.ExcedenteDesde3 = LibDate.EmptyDate();
                insEpj28.ExcedenteHasta3 = LibDate.EmptyDate();
            }
        }
                                        
        private void txtMontoUnidadTributaria_Leave(object sender, EventArgs e)
        {
            try
            {
                string montoUT = txtMontoUnidadTributaria.Text;
                // Blank or "0" input is replaced by the three-decimal zero prompt, and any other
                // text is re-rendered with three decimals.
                if (montoUT == "" || montoUT == "0")
                {
                    txtMontoUnidadTributaria.Text = LibBaseApi.PromptZero(3);
                }
                else
                {
                    txtMontoUnidadTributaria.Text = LibConvert.NumToString(montoUT, 3);
                }
            }
            catch (Exception ex)
            {
                // A conversion failure is shown to the user rather than thrown out of the Leave
                // event.
                LibError.Show(ex);
            }
        }

        /// <summary>
        /// Zeroes both the plain and the ET_ copies of the three enrichment totals.
        /// </summary>
        private void InicializarValoresDelCalculoDeEnrriquesimiento()
        {
            insEpj28.EnriquecGlobalNetoAjustado = 0;
            insEpj28.EnriquecNetoEstimado = 0;
            insEpj28.EnriquecGlobalNeto = 0;

            insEpj28.ET_EnriquecGlobalNeto = 0;
            insEpj28.ET_EnriquecGlobalNetoAjustado = 0;
            insEpj28.ET_EnriquecNetoEstimado = 0;
        }

        private void RedondeaTodasLasCasillasSiAplica(GridControl refGrid)
        {
            // Rounding is skipped in delete and print modes and otherwise delegated to clsLibDer
            // with the general sheet.
            if (mAction != eAccionSR.Borrar && mAction != eAccionSR.Imprimir)
            {
                clsLibDer.RedondeaTodasLasCasillasSiAplica(refGrid, insPlanillaGeneral);
            }
        }
    }
}
