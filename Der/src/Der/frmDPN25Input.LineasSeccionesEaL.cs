namespace Der
{
    using LibCyretra.Navigator;
    using Syncfusion.Windows.Forms.Grid;
    using System.Windows.Forms;
    
    public partial class frmDPN25Input : LibFrmBaseInput
    {
        
        private void OutPlanillaSeccionE(GridControl refGrid)
        {
            // As in every builder in this file, the restart on the shared helper comes before the
            // first Add call of the section.
            this.insPlanillaGeneral.ReStartAddedRows();
            this.insPlanillaGeneral.AddLineOfRowTitle(refGrid, "E. ESTADO DEMOSTRATIVO  - FUENTE TERRITORIAL");
            this.insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, "INGRESOS PROPIOS DE LA ACTIVIDAD", "DATOS CONTABLES");
            this.insPlanillaGeneral.AddLineOfInput(refGrid, " 1.Exportaciones", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, " 2.Ventas Brutas al Sector Público", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, " 3.Ventas Brutas al Sector Privado", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, " 4.Ventas de Inmuebles a Crédito", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, " 5.Regalías No Mineras y Análogas", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, " 6.Regalías Mineras y Participaciones Análogas", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, " 7.Intereses sobre Créditos", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, " 8.Arrendamientos y Sub-arrendamientos", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, " 9.Otros Ingresos", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "10.Menos: Devoluciones, Rebajas y Descuentos", 1, 2);
            this.insPlanillaGeneral.AddLineOfTotals(refGrid, "11.Total Ingresos Netos (1 + .. + 9 - 10)", 1);
            this.insPlanillaGeneral.AddLineOfRowTitle(refGrid, "     COSTO DE VENTAS");
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "12.Inventario Inicial", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "13.Compras Netas Nacionales", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "14.Compras Netas Exterior", 1, 2);
            this.insPlanillaGeneral.AddLineOfTotals(refGrid, "15.Total Compras Netas ( 13 + 14 )", 1);
            this.insPlanillaGeneral.AddLineOfTotals(refGrid, "16.Total Mercancía Disponible ( 12 + 15 )", 1);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "17.Menos: Inventario Final", 1, 2);
            // 18 = 16 - 17. For example, opening stock of 200 plus net purchases of 300 gives 500
            // available, and a closing stock of 120 leaves a cost of 380.
            this.insPlanillaGeneral.AddLineOfTotals(refGrid, "18.Costo de Ventas Mercancías Vendidas  ( 16 - 17 )", 1);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "19.Inventario Inicial de Materias Primas", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "20.Compras Netas de Materias Primas", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "21.Menos: Inventario Final Materias Primas", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "22.Mano de Obra Directa", 1, 2);
            this.insPlanillaGeneral.AddLineOfTotals(refGrid, "23.Costo Primo ( 19 + 20 - 21 + 22 )", 1);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "24.Otras Remuneraciones", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "25.Contribuciones", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "26.Compras de Bienes y Servicios", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "27.Inventario Inicial de Productos en Proceso", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "28.Menos: Inventario Final Productos en Proceso", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "29.Inventario Inicial de Productos Terminados", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "30.Menos: Inventario Final Productos Terminados", 1, 2);
            this.insPlanillaGeneral.AddLineOfTotals(refGrid, "31.Costo de Venta Productos Terminados (23+..+27-28+29-30)", 1);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "32.Otros Costos de Ventas", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "33.Costos de Servicios", 1, 2);
            this.insPlanillaGeneral.AddLineOfTotals(refGrid, "34.Total de Costos de Ventas (18+31+32+33)", 1);
            // A second column-title row splits the section, so the expenses start under their own
            // first heading and keep the same second heading.
            this.insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, "GASTOS", "DATOS CONTABLES");
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "35.Sueldos y Salarios", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "36.Intereses sobre Créditos", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "37.Contribuciones Sociales", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "38.Prestaciones Sociales", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "39.Gastos de Administración y Conservacion de Inmuebles", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "40.Gastos de Administración de Regalías", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "41.Depreciaciones y Amortizaciones", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "42.Otros Gastos", 1, 2);
            this.insPlanillaGeneral.AddLineOfTotals(refGrid, "43.Total de Gastos ( 35 + .. + 42)", 1);
            // The label refers to three earlier totals rows (11, 34 and 43), which all sit above
            // it. For example, 1000 - 600 - 250 gives 150.
            this.insPlanillaGeneral.AddLineOfTotals(refGrid, "44.Utilidad o Pérdida ( 11 - 34 - 43 )", 1);
            // Two title rows come in succession: the reconciliation heading and then the MAS:
            // block header, which the MENOS: title further down mirrors.
            this.insPlanillaGeneral.AddLineOfRowTitle(refGrid, "     CONCILIACION FISCAL DE RENTAS");
            this.insPlanillaGeneral.AddLineOfRowTitle(refGrid, "MAS:");
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "45.Contribuciones Sociales No Pagadas", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "46.Reservas, Provisiones y Apartados", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "47.Multas y Sanciones Pecuniarias", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "48.Gastos Deducidos en Ejercicios Anteriores", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "49.Ingresos Causados en Ejercicios Anteriores", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "50.Excedentes de Sueldos a Directivos", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "51.Depreciaciones y Amortizaciones", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "52.Otros ", 1, 2);
            this.insPlanillaGeneral.AddLineOfTotals(refGrid, "53.Utilidad Ajuste Por Inflación", 1);
            this.insPlanillaGeneral.AddLineOfTotals(refGrid, "54.Total ( 45 +..+ 53 )", 1);
            this.insPlanillaGeneral.AddLineOfRowTitle(refGrid, "MENOS:");
            // Rows are placed one after another whatever number their label shows, so the printed
            // numbering comes from the label text alone.
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "56.Ingresos Contabilizados y No Cobrados", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "57.Gastos Causados en Períodos Anteriores", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "58.Depreciaciones, Amortizaciones y Otros ", 1, 2);
            this.insPlanillaGeneral.AddLineOfTotals(refGrid, "59.Pérdida Ajuste Por Inflación", 1);
            this.insPlanillaGeneral.AddLineOfTotals(refGrid, "60.Total ( 56 +..+ 59 )", 1);
            // 61 = 44 + 54 - 60. For example, a profit of 500, additions of 80 and deductions of
            // 30 give a fiscal result of 550.
            this.insPlanillaGeneral.AddLineOfTotals(refGrid, "61.Utilidad o Pérdida Fiscal ( 44 + 54 - 60 )", 1);
            // Line 62 changes kind with the company's tariff type: for tariff N1 it is a
            // totals row, otherwise an input row. The row count is the same either way, so lines
            // 63 and 64 stay in the same positions.
            if ((clsCompaniaActual.TipoDeTarifa == eTipoDeTarifa.TarifaN1))
            {
                // Under TarifaN1 the label names Tarifa 1 and the row uses the single-argument
                // totals call.
                this.insPlanillaGeneral.AddLineOfTotals(refGrid, "62.Menos: Regalías Mineras y Enriq. Gravables con Tarifa 1", 1);
            }
            else
            {
                // Every tariff type other than TarifaN1 reaches this branch and gets the Tarifa 3
                // label with the two-argument input call.
                this.insPlanillaGeneral.AddLineOfInput(refGrid, "62.Menos: Regalías Mineras y Enriq. Gravables con Tarifa 3", 1, 2);
            }
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "63.Menos: Rentas Sujetas a Impuestos Proporcionales", 1, 2);
            this.insPlanillaGeneral.AddLineOfTotals(refGrid, "64.Enriquecimiento Neto o Pérdida Fiscal", 1);
        }
        
        /// <summary>
        /// Section F is a short block under a single column-title row that carries the section name
        /// itself, whereas E puts its name in a separate row title.
        /// </summary>
        private void OutPlanillaSeccionF(GridControl refGrid)
        {
            this.insPlanillaGeneral.ReStartAddedRows();
            this.insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, "     F. ESTADO DEMOSTRATIVO FUENTE EXTRATERRITORIAL", "DATOS CONTABLES");
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "1.Ingresos Propios de la Actividad", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "2.Costos", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "3.Gastos", 1, 2);
            // 4 = 1 - 2 - 3. For example, income of 1000, costs of 600 and expenses of 250 give
            // 150.
            this.insPlanillaGeneral.AddLineOfTotals(refGrid, "4.Utilidad o Pérdida Fiscal ( 1 - 2 - 3 )", 1);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "5.Menos: Regalías Mineras", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "6.Menos: Rentas Sujetas a Impuestos Proporcionales", 1, 2);
            // 7 = 4 - 5 - 6. This is the last row of the section.
            this.insPlanillaGeneral.AddLineOfTotals(refGrid, "7.Enriquecimiento Neto o Pérdida Fiscal ( 4 - 5 - 6 )", 1);
        }
        
        /// <summary>
        /// Section G has no column-title row: the section title is followed directly by four input
        /// rows and two totals rows.
        /// </summary>
        private void OutPlanillaSeccionG(GridControl refGrid)
        {
            this.insPlanillaGeneral.ReStartAddedRows();
            this.insPlanillaGeneral.AddLineOfRowTitle(refGrid, "G. PAGADO POR CONCEPTO DE DESGRAVAMENES PERSONAS NATURALES");
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "1.Institutos Docentes en el país", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "2.Primas de Seguro de Vida, Hospitalización y Maternidad", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "3.Intereses por préstamo Adquisición de Vivienda", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "4.Gastos Médicos y Odontológicos en el país", 1, 2);
            // Both totals rows name box C-3 in their labels and are added back to back, first 5
            // and then 6.
            this.insPlanillaGeneral.AddLineOfTotals(refGrid, "5.Total de Desgravámenes (Trasladar a C-3)", 1);
            this.insPlanillaGeneral.AddLineOfTotals(refGrid, "6.Monto Desgravamen único (Traslada a C-3)", 1);
        }
        
        /// <summary>
        /// Section H uses a wider layout: its input rows pass 0, 1, 2 and 3, and its totals row
        /// passes 2, where sections E to G pass 1.
        /// </summary>
        private void OutPlanillaSeccionH(GridControl refGrid)
        {
            this.insPlanillaGeneral.ReStartAddedRows();
            this.insPlanillaGeneral.AddLineOfRowTitle(refGrid, "H. PERDIDAS AÑOS ANTERIORES PENDIENTES DE COMPENSACION");
            // The third heading is not fixed text. It is read from the current company's tariff
            // type each time the section is built, so it follows whichever company is active at
            // that moment.
            this.insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, "DESDE", "HASTA", clsCompaniaActual.TipoDeTarifaAsString);
            // Three identical input rows whose label is a single space give the section room for
            // three entries before the total.
            this.insPlanillaGeneral.AddLineOfInput(refGrid, " ", 0, 1, 2, 3);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, " ", 0, 1, 2, 3);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, " ", 0, 1, 2, 3);
            this.insPlanillaGeneral.AddLineOfTotals(refGrid, "TOTAL PERDIDAS (Traslade a la casilla C-5)", 2);
        }
        
        private void OutPlanillaSeccionI(GridControl refGrid)
        {
            this.insPlanillaGeneral.ReStartAddedRows();
            this.insPlanillaGeneral.AddLineOfRowTitle(refGrid, "I. EXCEDENTE DE REBAJA POR INVERSIONES A");
            this.insPlanillaGeneral.AddLineOfRowTitle(refGrid, "      UTILIZAR EN EJERCICIOS FUTUROS");
            this.insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, "DESDE", "HASTA", "MONTO (Bs.)");
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, 1, 2, 3);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, 1, 2, 3);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, 1, 2, 3);
            this.insPlanillaGeneral.AddLineOfTotals(refGrid, "TOTAL EXCEDENTE (Traslade a la casilla C-24)", 2);
            // Only this builder repaints the grid after adding its rows. The other section
            // builders here end without calling Refresh.
            refGrid.Refresh();
        }
        
        /// <summary>
        /// Section J widens each input row to five arguments, 0 to 4, under four headings, and its
        /// totals row passes 3.
        /// </summary>
        private void OutPlanillaSeccionJ(GridControl refGrid)
        {
            this.insPlanillaGeneral.ReStartAddedRows();
            this.insPlanillaGeneral.AddLineOfRowTitle(refGrid, "J. CREDITOS ACUMULADOS DE IMPUESTO DE ACTIVOS EMPRESARIALES");
            this.insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, "Desde", "Hasta", "Planilla", "Monto");
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, 1, 2, 3, 4);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, 1, 2, 3, 4);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, 1, 2, 3, 4);
            // The totals row is the fourth row after the headings and names box C-36 in its label.
            this.insPlanillaGeneral.AddLineOfTotals(refGrid, "TOTAL EXCEDENTES (Traslade a C-36)", 3);
        }
        
        /// <summary>
        /// Section K has the same five-argument shape as J, with its own headings and a total that
        /// names box C-40.
        /// </summary>
        private void OutPlanillaSeccionK(GridControl refGrid)
        {
            this.insPlanillaGeneral.ReStartAddedRows();
            this.insPlanillaGeneral.AddLineOfRowTitle(refGrid, "K. IMPUESTO PAGADO EN EXCESO EN EJERCICIOS ANTERIORES");
            this.insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, "EJERCICIO", "DECLARACION", "Nº", "MONTO (Bs.)");
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, 1, 2, 3, 4);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, 1, 2, 3, 4);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, 1, 2, 3, 4);
            this.insPlanillaGeneral.AddLineOfTotals(refGrid, "TOTAL IMPUESTO PAGADO EN EXCESO (Traslade a C-40)", 3);
        }
        
        /// <summary>
        /// Section L lists six input rows with no column-title row and no totals row, so it ends on
        /// an input row.
        /// </summary>
        private void OutPlanillaSeccionL(GridControl refGrid)
        {
            this.insPlanillaGeneral.ReStartAddedRows();
            this.insPlanillaGeneral.AddLineOfRowTitle(refGrid, "L. ESTADO DEMOSTRATIVO IMPUESTOS PAGADOS FTE. EXTRATERRITORIAL");
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "1.Impuesto Pagado: Regalías", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "2.Impuesto Pagado: Dividendos Mineros", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "3.Impuesto Pagado: Dividendos Petroleros", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "4.Impuesto Pagado: Otros Dividendos", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "5.Impuesto Pagado: Ganancias Fortuitas", 1, 2);
            this.insPlanillaGeneral.AddLineOfInput(refGrid, "6.Impuesto Pagado: Enriquecimiento Neto", 1, 2);
        }
    }
}
