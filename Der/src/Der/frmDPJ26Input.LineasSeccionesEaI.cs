namespace Der {
    using System.Windows.Forms;
    using LibCyretra.Navigator;
    using Syncfusion.Windows.Forms.Grid;

    public partial class frmDPJ26Input : LibFrmBaseInput {

        /// <summary>
        /// Lays out section E, the territorial-source statement, as one long sequence of calls. It
        /// covers income, cost of sales, expenses and the fiscal reconciliation. The formulas
        /// written inside the totals labels, such as (1 + .. + 9 - 10), are only caption text; this
        /// method does no arithmetic.
        /// </summary>
        private void OutPlanillaSeccionE(GridControl refGrid) {
            // Each section method makes this call before adding any row, so the helper begins the
            // section from a restarted row count rather than continuing from a previous section.
            insPlanillaGeneral.ReStartAddedRows();
            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "     E. ESTADO DEMOSTRATIVO  - FUENTE TERRITORIAL");
            // A row of column headings that is separate from the row title above it; section E
            // adds a second heading row like this later, before the expenses block.
            insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, "INGRESOS PROPIOS DE LA ACTIVIDAD","DATOS CONTABLES");            
                // Every account line in section E is added with AddLineOfInput using the same
                // arguments, 1 and the array { 2 }; only the label text differs.
                insPlanillaGeneral.AddLineOfInput(refGrid, " 1.Exportaciones", 1, new int[] { 2 }); 
                insPlanillaGeneral.AddLineOfInput(refGrid, " 2.Ventas Brutas al Sector Público", 1, new int[] { 2 }); 
                insPlanillaGeneral.AddLineOfInput(refGrid, " 3.Ventas Brutas al Sector Privado", 1, new int[] { 2 }); 
                insPlanillaGeneral.AddLineOfInput(refGrid, " 4.Ventas de Inmuebles a Crédito", 1, new int[] { 2 }); 
                insPlanillaGeneral.AddLineOfInput(refGrid, " 5.Regalías No Mineras y Análogas", 1, new int[] { 2 }); 
                insPlanillaGeneral.AddLineOfInput(refGrid, " 6.Regalías Mineras y Participaciones Análogas", 1, new int[] { 2 });
                insPlanillaGeneral.AddLineOfInput(refGrid, " 7.Intereses sobre Créditos", 1, new int[] { 2 });
                insPlanillaGeneral.AddLineOfInput(refGrid, " 8.Arrendamientos y Sub-arrendamientos", 1, new int[] { 2 });
                insPlanillaGeneral.AddLineOfInput(refGrid, " 9.Otros Ingresos", 1, new int[] { 2 }); 
                // The "Menos" prefix is only part of the label; the line is added with the same
                // input arguments as the lines above it.
                insPlanillaGeneral.AddLineOfInput(refGrid, "10.Menos: Devoluciones, Rebajas y Descuentos", 1, new int[] { 2 }); 
                //11
                insPlanillaGeneral.AddLineOfTotals(refGrid, "11.Total Ingresos Netos (1 + .. + 9 - 10)", 1); 
                // A title row inside the section, added without new column headings, starts the
                // cost-of-sales block.
                insPlanillaGeneral.AddLineOfRowTitle(refGrid, "     COSTO DE VENTAS"); 
                insPlanillaGeneral.AddLineOfInput(refGrid, "12.Inventario Inicial", 1, new int[] { 2 });
                insPlanillaGeneral.AddLineOfInput(refGrid, "13.Compras Netas Nacionales", 1, new int[] { 2 });
                insPlanillaGeneral.AddLineOfInput(refGrid, "14.Compras Netas Exterior", 1, new int[] { 2 }); 
                //15
                insPlanillaGeneral.AddLineOfTotals(refGrid, "15.Total Compras Netas ( 13 + 14 )", 1); 
                //16
                insPlanillaGeneral.AddLineOfTotals(refGrid, "16.Total Mercancía Disponible ( 12 + 15 )", 1); 
                insPlanillaGeneral.AddLineOfInput(refGrid, "17.Menos: Inventario Final", 1, new int[] { 2 });
                //18
                insPlanillaGeneral.AddLineOfTotals(refGrid, "18.Costo de Ventas Mercancías Vendidas  ( 16 - 17 )", 1);                 
                insPlanillaGeneral.AddLineOfInput(refGrid, "19.Inventario Inicial de Materias Primas", 1, new int[] { 2 }); 
                insPlanillaGeneral.AddLineOfInput(refGrid, "20.Compras Netas de Materias Primas", 1, new int[] { 2 }); 
                insPlanillaGeneral.AddLineOfInput(refGrid, "21.Menos: Inventario Final Materias Primas", 1, new int[] { 2 }); 
                insPlanillaGeneral.AddLineOfInput(refGrid, "22.Mano de Obra Directa", 1, new int[] { 2 });
                //23
                insPlanillaGeneral.AddLineOfTotals(refGrid, "23.Costo Primo ( 19 + 20 - 21 + 22 )", 1);                
                insPlanillaGeneral.AddLineOfInput(refGrid, "24.Otras Remuneraciones", 1, new int[] { 2 }); 
                insPlanillaGeneral.AddLineOfInput(refGrid, "25.Contribuciones", 1, new int[] { 2 }); 
                insPlanillaGeneral.AddLineOfInput(refGrid, "26.Compras de Bienes y Servicios", 1, new int[] { 2 });
                insPlanillaGeneral.AddLineOfInput(refGrid, "27.Inventario Inicial de Productos en Proceso", 1, new int[] { 2 }); 
                insPlanillaGeneral.AddLineOfInput(refGrid, "28.Menos: Inventario Final Productos en Proceso", 1, new int[] { 2 }); 
                insPlanillaGeneral.AddLineOfInput(refGrid, "29.Inventario Inicial de Productos Terminados", 1, new int[] { 2 });
                insPlanillaGeneral.AddLineOfInput(refGrid, "30.Menos: Inventario Final Productos Terminados", 1, new int[] { 2 });
                //31
                insPlanillaGeneral.AddLineOfTotals(refGrid, "31.Costo de Venta Productos Terminados (23+..+27-28+29-30)", 1);                 
                insPlanillaGeneral.AddLineOfInput(refGrid, "32.Otros Costos de Ventas", 1, new int[] { 2 }); 
                insPlanillaGeneral.AddLineOfInput(refGrid, "33.Costos de Presentación de Servicios", 1, new int[] { 2 });
                //34
                insPlanillaGeneral.AddLineOfTotals(refGrid, "34.Total de Costos de Ventas (18+31+32+33)", 1); 
                // A second column-heading row marks the start of the expenses block within the
                // same section.
                insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, "GASTOS","DATOS CONTABLES");            
                insPlanillaGeneral.AddLineOfInput(refGrid, "35.Sueldos y Salarios", 1, new int[] { 2 }); 
                insPlanillaGeneral.AddLineOfInput(refGrid, "36.Intereses sobre Créditos", 1, new int[] { 2 }); 
                insPlanillaGeneral.AddLineOfInput(refGrid, "37.Tributos trasladables (Art. 27 #3)", 1, new int[] { 2 });
                insPlanillaGeneral.AddLineOfInput(refGrid, "38.Indemnizaciones Laborales", 1, new int[] { 2 }); 
                insPlanillaGeneral.AddLineOfInput(refGrid, "39.Gastos de Administración y Conservacion de Inmuebles", 1, new int[] { 2 });
                insPlanillaGeneral.AddLineOfInput(refGrid, "40.Gastos de Administración de Regalías", 1, new int[] { 2 });
                insPlanillaGeneral.AddLineOfInput(refGrid, "41.Depreciaciones y Amortizaciones", 1, new int[] { 2 });
                insPlanillaGeneral.AddLineOfInput(refGrid, "42.Otros Gastos", 1, new int[] { 2 });
                //43                                
                insPlanillaGeneral.AddLineOfTotals(refGrid, "43.Total de Gastos ( 35 + .. + 42)", 1);
                insPlanillaGeneral.AddLineOfTotals(refGrid, "44.Utilidad o Pérdida ( 11 - 34 - 43 )", 1);
                // The fiscal reconciliation is split under two further title rows, "MAS:" and
                // "MENOS:", with a totals line closing each group.
                insPlanillaGeneral.AddLineOfRowTitle(refGrid, "     CONCILIACION FISCAL DE RENTAS");
                insPlanillaGeneral.AddLineOfRowTitle(refGrid, "MAS:");
                insPlanillaGeneral.AddLineOfInput(refGrid, "45.Contribuciones Sociales No Pagadas", 1, new int[] { 2 });                 
                insPlanillaGeneral.AddLineOfInput(refGrid, "46.Reservas, Provisiones y Apartados", 1, new int[] { 2 }); 
                insPlanillaGeneral.AddLineOfInput(refGrid, "47.Multas y Sanciones Pecuniarias", 1, new int[] { 2 }); 
                insPlanillaGeneral.AddLineOfInput(refGrid, "48.Gastos Deducidos en Ejercicios Anteriores", 1, new int[] { 2 });
                insPlanillaGeneral.AddLineOfInput(refGrid, "49.Ingresos Causados en Ejercicios Anteriores", 1, new int[] { 2 });
                insPlanillaGeneral.AddLineOfInput(refGrid, "50.Excedentes de Sueldos a Directivos", 1, new int[] { 2 });
                insPlanillaGeneral.AddLineOfInput(refGrid, "51.Depreciaciones y Amortizaciones", 1, new int[] { 2 });
                insPlanillaGeneral.AddLineOfInput(refGrid, "52.Otros ", 1, new int[] { 2 });
                //53
                insPlanillaGeneral.AddLineOfTotals(refGrid, "53.Utilidad Ajuste Por Inflación", 1);
                insPlanillaGeneral.AddLineOfTotals(refGrid, "54.Total ( 45 +..+ 53 )", 1);
                insPlanillaGeneral.AddLineOfRowTitle(refGrid, "MENOS:");
                insPlanillaGeneral.AddLineOfInput(refGrid, "56.Ingresos Contabilizados y No Cobrados", 1, new int[] { 2 });                 
                insPlanillaGeneral.AddLineOfInput(refGrid, "57.Gastos Causados en Períodos Anteriores", 1, new int[] { 2 });                 
                insPlanillaGeneral.AddLineOfInput(refGrid, "58.Depreciaciones, Amortizaciones y Otros ", 1, new int[] { 2 });  
                //59
                insPlanillaGeneral.AddLineOfTotals(refGrid, "59.Pérdida Ajuste Por Inflación", 1);
                //60                
                insPlanillaGeneral.AddLineOfTotals(refGrid, "60.Total ( 56 +..+ 59 )", 1);
                //61                
                insPlanillaGeneral.AddLineOfTotals(refGrid, "61.Utilidad o Pérdida Fiscal ( 44 + 54 - 60 )", 1);
                if (clsCompaniaActual.TipoDeTarifa == eTipoDeTarifa.TarifaN2) {
                    insPlanillaGeneral.AddLineOfTotals(refGrid, "62.Menos: Regalías Mineras y Enriq. Gravables con Tarifa 3", 1);
                }
                else {
                    insPlanillaGeneral.AddLineOfInput(refGrid, "62.Menos: Regalías Mineras y Enriq. Gravables con Tarifa 3", 1, new int[] { 2 }); 
                }
                insPlanillaGeneral.AddLineOfInput(refGrid, "63.Menos: Rentas Sujetas a Impuestos Proporcionales", 1, new int[] { 2 });
                //64
                insPlanillaGeneral.AddLineOfTotals(refGrid, "64.Enriquecimiento Neto o Pérdida Fiscal", 1); 
                
        }

        /// <summary>
        /// Lays out section F, the extraterritorial-source statement. It puts the section heading
        /// directly into the column-title row instead of a separate row title. It then adds three
        /// input lines, a totals line, two more input lines and a final totals line.
        /// </summary>
        private void OutPlanillaSeccionF(GridControl refGrid) {
            insPlanillaGeneral.ReStartAddedRows();
            insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, "     F. ESTADO DEMOSTRATIVO FUENTE EXTRATERRITORIAL", "DATOS CONTABLES");            
                insPlanillaGeneral.AddLineOfInput(refGrid, "1.Ingresos Propios de la Actividad", 1, new int[] { 2 }); 
                insPlanillaGeneral.AddLineOfInput(refGrid, "2.Costos", 1, new int[] { 2 });
                insPlanillaGeneral.AddLineOfInput(refGrid, "3.Gastos", 1, new int[] { 2 }); 
                //4
                insPlanillaGeneral.AddLineOfTotals(refGrid, "4.Utilidad o Pérdida Fiscal ( 1 - 2 - 3 )", 1); 
                insPlanillaGeneral.AddLineOfInput(refGrid, "5.Menos: Regalías Mineras", 1, new int[] { 2 }); 
                insPlanillaGeneral.AddLineOfInput(refGrid, "6.Menos: Rentas Sujetas a Impuestos Proporcionales", 1, new int[] { 2 }); 
                //7
                insPlanillaGeneral.AddLineOfTotals(refGrid, "7.Enriquecimiento Neto o Pérdida Fiscal ( 4 - 5 - 6 )", 1);    
        }

        /// <summary>
        /// Lays out section G, losses from previous years, as three unlabelled input rows under two
        /// heading rows. Those rows name the columns Desde, Hasta and Monto, with a TARIFA caption
        /// above.
        /// </summary>
        private void OutPlanillaSeccionG(GridControl refGrid) {
            insPlanillaGeneral.ReStartAddedRows();
            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "     G. PERDIDAS AÑOS ANTERIORES");
            // Column-heading calls take as many strings as the layout needs. Here three are
            // passed, one of them empty.
            insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, "                *****  EJERCICIOS  ******", "", "TARIFA"); 
            insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, "Desde", "Hasta", "Monto"); 
            // These unlabelled rows use 0 and the array {1,2,3}, unlike the labelled lines
            // elsewhere, which use 1 and { 2 }. The same three calls are repeated, so adding or
            // removing one changes the number of entry rows.
            insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, new int[]{1,2,3});
            insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, new int[]{1,2,3});
            insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, new int[]{1,2,3});
            insPlanillaGeneral.AddLineOfTotals(refGrid, "TOTAL PERDIDAS", 2);
        }

        /// <summary>
        /// Lays out section H, tax rebates carried over from excess rebates. Each investment label
        /// embeds a rate looked up from clsLeyActual, and the company's EsUnContribuyenteTarifa2
        /// result decides which lines are plain input lines.
        /// </summary>
        private void OutPlanillaSeccionH(GridControl refGrid) {
            insPlanillaGeneral.ReStartAddedRows();
            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "     H. REBAJAS DEL IMPUESTO POR TRASLADO DE EXCESO DE REBAJAS");            
            insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, " ", "MONTO NETO","TOTAL REBAJAS");
            if (clsCompaniaActual.EsUnContribuyenteTarifa2()) {
                // The looked-up rate is multiplied by 100 before formatting. A returned 0.1
                // therefore reaches PercentageWithDigits as 10, and the result is placed between
                // the parentheses of the label.
                insPlanillaGeneral.AddLineOfInput(refGrid, "1.Excedentes Rebajas x Inv. Actividades Petroleras..(" + clsLeyActual.PercentageWithDigits(clsLeyActual.BuscaPorcentajeInversionPetrolera() * 100) + ")", 3);
                insPlanillaGeneral.AddLineOfInput(refGrid, "2.Por nuevas inversiones en Activ. Petroleras...........(" + clsLeyActual.PercentageWithDigits(clsLeyActual.BuscaPorcentajeNuevasInversiones() * 100) + ")", 3);
            }
            else {
                insPlanillaGeneral.AddLineOfInput(refGrid, "1.Excedentes Rebajas x Inv. Actividades Petroleras..(" + clsLeyActual.PercentageWithDigits(clsLeyActual.BuscaPorcentajeInversionPetrolera() * 100) + ")", 1, new int[] { 2 }); 
                insPlanillaGeneral.AddLineOfInput(refGrid, "2.Por nuevas inversiones en Activ. Petroleras...........(" + clsLeyActual.PercentageWithDigits(clsLeyActual.BuscaPorcentajeNuevasInversiones() * 100) + ")", 1, new int[] { 2 });
            }
            insPlanillaGeneral.AddLineOfInput(refGrid, "3.Excedentes de Rebajas por Inv. en otras Actividades", 2, new int[] { 3 });
            // The same company check is called again here rather than reusing the first result, so
            // the two branches stay tied to one condition.
            if (clsCompaniaActual.EsUnContribuyenteTarifa2()) {
                insPlanillaGeneral.AddLineOfInput(refGrid, "4.Por nuevas Inversiones en Actividad Industrial......(" + clsLeyActual.PercentageWithDigits(clsLeyActual.BuscaPorcentajeActIndustrial() * 100) + ")", 1, new int[] { 2 });
                insPlanillaGeneral.AddLineOfInput(refGrid, "4.1.Por nuevas Inversiones en Servicios Turísticos....(" + clsLeyActual.PercentageWithDigits(clsLeyActual.BuscaPorcentajeServTuristico() * 100) + ")", 1, new int[] { 2 }); 
                insPlanillaGeneral.AddLineOfInput(refGrid, "4.2.Por nuevas Inversiones en Actividades Agrícolas.(" + clsLeyActual.PercentageWithDigits(clsLeyActual.BuscaPorcentajeActAgricola() * 100) + ")", 1, new int[] { 2 });
            }
            else {
                insPlanillaGeneral.AddLineOfInput(refGrid, "4.Por nuevas Inversiones en Actividad Industrial......(" + clsLeyActual.PercentageWithDigits(clsLeyActual.BuscaPorcentajeActIndustrial() * 100) + ")", 3);
                insPlanillaGeneral.AddLineOfInput(refGrid, "4.1.Por nuevas Inversiones en Servicios Turísticos....(" + clsLeyActual.PercentageWithDigits(clsLeyActual.BuscaPorcentajeServTuristico() * 100) + ")", 3);
                insPlanillaGeneral.AddLineOfInput(refGrid, "4.2.Por nuevas Inversiones en Actividades Agrícolas.(" + clsLeyActual.PercentageWithDigits(clsLeyActual.BuscaPorcentajeActAgricola() * 100) + ")", 3);
            }
            insPlanillaGeneral.AddLineOfInput(refGrid, "4.3.Por nuevas Inversiones en Medio Ambiente........(" + clsLeyActual.PercentageWithDigits(clsLeyActual.BuscaPorcentajeMedioAmbiente() * 100) + ")", 1, new int[] { 2 }); 
            // The section ends with a single totals line after all rebate lines, whichever
            // branches ran.
            insPlanillaGeneral.AddLineOfTotals(refGrid, "5.TOTAL REBAJAS", 2); 
        }

        /// <summary>
        /// Lays out section I, accumulated business-asset tax credits. It follows the pattern of
        /// section G but with a single column-heading row captioned MONTOS.
        /// </summary>
        private void OutPlanillaSeccionI(GridControl refGrid) {
            insPlanillaGeneral.ReStartAddedRows();
            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "     I. CREDITOS ACUMULADOS DE IMPUESTO DE ACTIVOS EMPRESARIALES");
            insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, "                *****  EJERCICIOS  ******", "", "MONTOS"); 
            // Three identical unlabelled input rows with 0 and {1,2,3}; the row count is fixed by
            // these three calls.
            insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, new int[]{1,2,3});
            insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, new int[]{1,2,3});
            insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, new int[]{1,2,3});
            // The closing totals row passes 2, matching sections G and H.
            insPlanillaGeneral.AddLineOfTotals(refGrid, "TOTAL EXCEDENTES", 2);
        }
    }
}
