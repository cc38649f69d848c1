/*
 * Lays out sections C (tax self-assessment) and D (inflation readjustment) of the return on a
 * Syncfusion GridControl by appending rows through the shared insPlanillaGeneral helper. Each
 * method first calls ReStartAddedRows and then adds title, column-header, input and totals rows in
 * a fixed sequence, so the order of the calls is the order of the rows on the grid. Section C
 * reads the current company's residency flag and tariff type from clsCompaniaActual to pick the
 * header text and the columns used on some lines. Section D has no branches. Neither method
 * computes any amounts.
 */
using System.Windows.Forms;
using LibCyretra.Navigator;
using LibCyretra.Base;
using Syncfusion.Windows.Forms.Grid;
namespace Der
{
    public partial class frmDPN25Input : LibCyretra.Navigator.LibFrmBaseInput
    {
        private void OutPlanillaSeccionC(GridControl refGrid)
        {
            string vValueTarifaAsString = clsCompaniaActual.TipoDeTarifaAsString;
            // This is the first call in both section methods and comes before any row is added, so
            // each section starts its own run of rows.
            insPlanillaGeneral.ReStartAddedRows();            
            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "C. AUTOLIQUIDACION DE IMPUESTO");
            // Residency picks the last header label. Residents get "Grava " plus the tariff text.
            // Non-residents get "No Residente " plus clsLeyActual.PorcentajeNoResidente converted
            // by LibConvert.NumToString with a second argument of 0, followed by "%".
            if(clsCompaniaActual.ResidenteSN)
            {
                insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, "C",
                                                          "     CONCEPTOS", " ", " ", " ", " ",
                                                          "Grava " + vValueTarifaAsString);
            }
            else
            {
                insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, "C",
                                                          "     CONCEPTOS", " ", " ", " ", " ", 
                                                          "No Residente " + 
                                                          LibConvert.NumToString(clsLeyActual.PorcentajeNoResidente,0)+"%");
            }
            insPlanillaGeneral.AddLineOfInput(refGrid, " 1.Territorial: Enriquecimiento Neto o Pérdida Fiscal", 5);
            // Only tariff N1 opens column 6 on line 2. Every other tariff type leaves just
            // column 5 editable.
            if(clsCompaniaActual.TipoDeTarifa == eTipoDeTarifa.TarifaN1)
                insPlanillaGeneral.AddLineOfInput(refGrid, " 2.Territorial: Sueldos, Salarios y demás Remuneraciones similares", 5, 6);
            else
                insPlanillaGeneral.AddLineOfInput(refGrid, " 2.Territorial: Sueldos, Salarios y demás Remuneraciones similares", 5);
            insPlanillaGeneral.AddLineOfInput(refGrid, " 3.Territorial: Desgravámenes", 5);
            insPlanillaGeneral.AddLineOfInput(refGrid, " 4.Territorial: Total Enriquecimiento Neto o Pérdida Fiscal", 5);
            insPlanillaGeneral.AddLineOfInput(refGrid, " 5.Territorial: Pérdidas de años anteriores", 5);
            insPlanillaGeneral.AddLineOfInput(refGrid, " 6.Territorial: Enriquecimiento Gravable o Pérdida Fiscal ", 5);
            insPlanillaGeneral.AddLineOfInput(refGrid, " 7.Extra-Territorial: Enriquecimiento Gravable o Pérdida Fiscal", 5); 
            insPlanillaGeneral.AddLineOfInput(refGrid, " 8.Renta Neta Mundial Gravable o pérdida fiscal", 5);
            // The label repeats the tariff text from vValueTarifaAsString, so it matches the
            // resident header of this section.
            insPlanillaGeneral.AddLineOfInput(refGrid, " 9.Impuesto determinado según "+vValueTarifaAsString, 5);
            // Title rows are added in two forms: one argument (as in the section title), or an
            // empty first argument followed by the text.
            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "", "     ACREDITAMIENTO DE IMPUESTO PROVENIENTE DE FUENTE EXTRANJERA NO PROPORCIONALES");
            if (clsCompaniaActual.ResidenteSN)
            {
                insPlanillaGeneral.AddLineOfInput(refGrid, "10.Impuesto acreditable pagado en el Exterior", 5, 6);
            }
            else
            {
                insPlanillaGeneral.AddLineOfInput(refGrid, "10.Impuesto acreditable pagado en el Exterior",5);
            }
            insPlanillaGeneral.AddLineOfInput(refGrid, "11.Total impuesto determinado", 5);
            insPlanillaGeneral.AddLineOfColumnsTitles(refGrid,
                                                      "     IMPUESTOS PROPORCIONALES",
                                                      "",
                                                      "Base Imponible",
                                                      "Impto. Territorial",
                                                      "Impuesto Acreditable",
                                                      "Impuesto a Pagar");
            insPlanillaGeneral.AddLineOfInput(refGrid, "13.Territorial. Enriquecimiento Gravable", 2, 4);
            insPlanillaGeneral.AddLineOfInput(refGrid, "14.Territorial. Ganancias Fortuitas", 2, 3, 4);  
            insPlanillaGeneral.AddLineOfInput(refGrid, "15.Extraterritorial. Enriquecimiento Gravable", 2, 4, 5);
            insPlanillaGeneral.AddLineOfInput(refGrid, "16.Extraterritorial. Dividendos Mineros", 2, 3, 4, 5);
            insPlanillaGeneral.AddLineOfInput(refGrid, "17.Extraterritorial. Dividendos Petroleros", 2, 3, 4, 5);
            insPlanillaGeneral.AddLineOfInput(refGrid, "18.Extraterritorial. Otros Dividendos", 2, 3, 4, 5);
            insPlanillaGeneral.AddLineOfInput(refGrid, "19.Extraterritorial. Ganancias Fortuitas", 2, 3, 4, 5);
            insPlanillaGeneral.AddLineOfTotals(refGrid, "20.Total Impuesto Proporcional", 5);
            insPlanillaGeneral.AddLineOfTotals(refGrid, "21.Total Impuesto Autoliquidado antes Rebajas", 5);
            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "", "     REBAJAS AL IMPUESTO AUTOLIQUIDADO");
            insPlanillaGeneral.AddLineOfInput(refGrid, "22.Rebaja Personal (10 U.T.) (sólo Residentes)", 5);
            if (clsCompaniaActual.ResidenteSN)
            {
                insPlanillaGeneral.AddLineOfInput(refGrid, "23.Cargas de familia cantidad x 10 U.T.", 4, 5);
            }
            else
            {
                insPlanillaGeneral.AddLineOfInput(refGrid, "23.Cargas de familia cantidad x 10 U.T.", 4);
            }
            insPlanillaGeneral.AddLineOfInput(refGrid, "24.Excedentes por Inversiones años anteriores", 5);
            insPlanillaGeneral.AddLineOfInput(refGrid, "25.Nuevas inversiones en Actividades Industriales", 5, 6);
            insPlanillaGeneral.AddLineOfInput(refGrid, "26.Total Rebajas ( 22+23+24+25)", 5);
            insPlanillaGeneral.AddLineOfTotals(refGrid, "27.Total Impuesto del Ejercicio (21-26)", 5);
            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "     ANTICIPOS APLICABLES AL IMPUESTO DEL EJERCICIO");
            insPlanillaGeneral.AddLineOfInput(refGrid, "29.Impuestos Retenidos en el Ejercicio", 5, 6);
            insPlanillaGeneral.AddLineOfInput(refGrid, "30.Anticipos por Enajenación de Inmuebles", 5, 6);
            if (clsCompaniaActual.ResidenteSN)
            {
                insPlanillaGeneral.AddLineOfInput(refGrid, "31.Anticipo Declaración Estimada Nº", 4, 5, 6);
            }
            else
            {
                insPlanillaGeneral.AddLineOfInput(refGrid, "31.Anticipo Declaración Estimada Nº", 4);
            }
            insPlanillaGeneral.AddLineOfInput(refGrid, "32.Impuesto Pagado en Declaración Sustituida", 5);
            insPlanillaGeneral.AddLineOfTotals(refGrid, "33.Total Anticipos ( 29 + 30 + 31 + 32)", 5);
            insPlanillaGeneral.AddLineOfTotals(refGrid, "34.Total Impuesto (si 27 >= 33) ... (27-33)", 5);
            insPlanillaGeneral.AddLineOfTotals(refGrid, "35.Crédito del Ejercicio (Si 27 < 33) .. (33-27)", 5);
            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "     CREDITO DE IMPUESTO ACTIVOS EMPRESARIALES");
            insPlanillaGeneral.AddLineOfInput(refGrid, "36.Crédito de Impuesto a los IAE Acumulados", 5);
            insPlanillaGeneral.AddLineOfInput(refGrid, "37.Crédito Impuesto IAE aplicable en el ejercicio", 5);
            insPlanillaGeneral.AddLineOfInput(refGrid, "38.Total impuesto luego de aplicar crédito IAE (Si 34 >= 37)", 5);
            insPlanillaGeneral.AddLineOfInput(refGrid, "39.Crédito IAE trasladable al siguiente ejercicio", 5);
            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "     IMPUESTO PAGADO EN EXCESO");
            insPlanillaGeneral.AddLineOfTotals(refGrid, "40.Total Impuesto Pagado en Ejercicios Anteriores no compensados", 5);
            insPlanillaGeneral.AddLineOfTotals(refGrid, "41.Impuesto Pagado en exceso a compensar", 5);
            insPlanillaGeneral.AddLineOfInput(refGrid, "42.Total impuesto a pagar antes de las compensaciones", 5);
            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "     COMPENSACION");
            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "43.Compensaciones con Créditos Propios");
            insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, "Nro. Declaración", "Tributo", "Ejercicio", "Monto", " ", " ");
            insPlanillaGeneral.AddLineOfInput(refGrid, " ", 0, 1, 2, 3, 4);
            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "44.Compensaciones con Créditos Adquiridos (Cesión)");
            insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, "Rif Cedente", "Nro. Declaración", "Tributo", "Ejercicio", "Monto", " ");
            insPlanillaGeneral.AddLineOfInput(refGrid, " ", 0, 1, 2, 3, 4, 5);
            insPlanillaGeneral.AddLineOfInput(refGrid, " ", 0, 1, 2, 3, 4, 5);
            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "45.Res.Reconocimientos de Créditos (1)Repeticion (2)Dev. Ret. IVA (3)Dev. Ret. Iva adquirido");
            insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, "Tipo Resolución", "Rif Cedente", "Nro. Resolución", "Fecha", "Monto", " ");
            insPlanillaGeneral.AddLineOfInput(refGrid, " ", 0, 1, 2, 3, 4, 5);
            insPlanillaGeneral.AddLineOfInput(refGrid, " ", 0, 1, 2, 3, 4, 5);
            insPlanillaGeneral.AddLineOfInput(refGrid, " ", 0, 1, 2, 3, 4, 5);
            insPlanillaGeneral.AddLineOfInput(refGrid, " ", 0, 1, 2, 3, 4, 5);
            insPlanillaGeneral.AddLineOfInput(refGrid, "46.Compensación (314 + 319 + 325 + 330 + 335 + 340 + 345)", 5);
            insPlanillaGeneral.AddLineOfTotals(refGrid, "47.Total impuesto a pagar después de las compensaciones", 5);
            insPlanillaGeneral.AddLineOfTotals(refGrid, "48.Impuesto Pagado en Exceso no Compensado (40-41+35)", 5);       
        }
        /// <summary>
        /// Builds section D with no conditions. There are three groups: non-monetary assets,
        /// non-monetary liabilities and net equity. Each group has input rows over columns 1 to 3
        /// and a subtotal row in column 2. A grand total row in column 2 comes last.
        /// </summary>
        private void OutPlanillaSeccionD(GridControl refGrid)
        {
            // The row run is reset here as in section C, so section D does not continue from rows
            // added earlier.
            insPlanillaGeneral.ReStartAddedRows();         
            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "D. REAJUSTE POR INFLACION");

            // The header gives labels for the first three columns only: the group title, the
            // amount to readjust and the inflation readjustment.
            insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, "     ACTIVOS NO MONETARIOS",
                                                      "MONTO A REAJUSTAR", "REAJUSTE x INFLACION");
            insPlanillaGeneral.AddLineOfInput(refGrid, "Activo Fijo", 1, 2, 3);
            insPlanillaGeneral.AddLineOfInput(refGrid, "Inventarios", 1, 2, 3);
            insPlanillaGeneral.AddLineOfInput(refGrid, "Cuentas por Cobrar", 1, 2, 3);
            insPlanillaGeneral.AddLineOfInput(refGrid, "Otros no Monetarios", 1, 2, 3);
            // Each subtotal row passes only column 2. That is the "MONTO A REAJUSTAR" position in
            // the header above.
            insPlanillaGeneral.AddLineOfTotals(refGrid, "          Sub-Total Activos", 2);

            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "     PASIVOS NO MONETARIOS");
            insPlanillaGeneral.AddLineOfInput(refGrid, "Cuentas por Pagar", 1, 2, 3);
            insPlanillaGeneral.AddLineOfInput(refGrid, "Corto Plazo Reajustable", 1, 2, 3);
            insPlanillaGeneral.AddLineOfInput(refGrid, "Largo Plazo Reajustable", 1, 2, 3);
            insPlanillaGeneral.AddLineOfInput(refGrid, "Otros no Monetarios", 1, 2, 3);
            insPlanillaGeneral.AddLineOfTotals(refGrid, "          Sub-Total Pasivos", 2);

            // The equity group has three input rows, while the asset and liability groups have
            // four each.
            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "     PATRIMONIO NETO");
            insPlanillaGeneral.AddLineOfInput(refGrid, "Patrimonio Neto", 1, 2, 3);
            insPlanillaGeneral.AddLineOfInput(refGrid, "Aumentos", 1, 2, 3);
            insPlanillaGeneral.AddLineOfInput(refGrid, "Monto Disminuciones", 1, 2,3);
            insPlanillaGeneral.AddLineOfTotals(refGrid, "          Sub-Total Patrimonio Neto", 2);

            insPlanillaGeneral.AddLineOfTotals(refGrid, "     Total Reajuste Por Inflación (traslade a Sección E línea 53 ó 59 según corresponda)", 2);
            
        }
    }
}
