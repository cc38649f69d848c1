/*
 * Builds and fills the data-entry grids of a tax declaration form, and copies values between them
 * and the insEpj28 record. The Out methods lay out each section's rows and column titles through
 * the shared insPlanillaGeneral, and InitializePlanilla creates that object, registers every grid
 * and then runs them all. Each SetPlanilla…WithNavigator method writes record values into fixed
 * grid cells between InitWrite and EndWrite. Its SetNavigatorWith… partner reads back only the
 * cells the user types into. The row and column numbers on both sides must stay in step with the
 * layout the Out methods build.
 */
using System.Windows.Forms;

using LibCyretra.Base;
using LibCyretra.DefGen;


using LibCyretra.Navigator;

namespace Der { 
	public partial class frmEpj28Input: LibCyretra.Navigator.LibFrmBaseInput {
		#region Metodos de Out
			/// <summary>
			/// Lays out the mining-investment section: a previous-surplus line, then the
			/// new-investment block with previous and estimated investment, the tax reduction and
			/// the total. The estimated-investment line depends on the current state of
			/// chkCalculoForzadoPerInvMinas.
			/// </summary>
			private void OutPlanillaSeccionG(Syncfusion.Windows.Forms.Grid.GridControl refGrid){
				// Every builder starts with this call and ends with refGrid.Refresh().
				// insPlanillaGeneral is one object shared by all section grids, and each build
				// begins its own sequence of lines.
				insPlanillaGeneral.ReStartAddedRows();
				insPlanillaGeneral.AddLineOfRowTitle(refGrid, "G. INVERSION ESTIMADA DE ACTIVIDADES DE MINAS");
				insPlanillaGeneral.AddLineOfInput(refGrid,"1. Excedentes de Rebajas", 2, 3);
				insPlanillaGeneral.AddLineOfRowTitle(refGrid, "2. Nuevas Inversiones");
				insPlanillaGeneral.AddLineOfInput(refGrid,"\tInversión Anterior", 1, new int[1]{2}, null, new int[1]{3});
                // When forced calculation is checked, the estimated line gets the same {2} array
                // in its second argument as the previous-investment line. Otherwise that argument
                // is null. Both branches use the same label.
                if (chkCalculoForzadoPerInvMinas.Checked)
                    insPlanillaGeneral.AddLineOfInput(refGrid,"\tInversión Estimada (" + clsLeyActual.PercentageWithDigits(clsLeyActual.BuscaPorcentajeInversionDeclaracionEstimada() * 100) + ")", 1, new int[1] { 2 }, null, new int[1] { 3 });
                else 
				    insPlanillaGeneral.AddLineOfInput(refGrid,"\tInversión Estimada (" + clsLeyActual.PercentageWithDigits(clsLeyActual.BuscaPorcentajeInversionDeclaracionEstimada() * 100) + ")", 1, null, null, new int[1]{3});
				// The rate is a fraction scaled to a percentage before formatting. For example, a
				// returned 0.1 is passed to PercentageWithDigits as 10.
				insPlanillaGeneral.AddLineOfInput(refGrid,"\tRebaja de Impuesto (" + clsLeyActual.PercentageWithDigits(clsLeyActual.BuscaPorcentajeArt57Ley() * 100) + ")", 2);
				insPlanillaGeneral.AddLineOfInput(refGrid,"TOTAL Rebajas (Sólo Tarifa Nº 3) (Traslade a la casilla C-8)", 2);
				refGrid.Refresh();
                // Runs after the grid is refreshed, once all of the section's lines exist.
                SetLneTipoCalculoPerInvMinas();
			}
			/// <summary>
			/// Current layout of section H: four column titles, three identical input lines and a
			/// total line. It is the same layout as OutPlanillaSeccionIOld, differing only in the
			/// title letter and the target cell named in the total label.
			/// </summary>
			private void OutPlanillaSeccionH(Syncfusion.Windows.Forms.Grid.GridControl refGrid){
                insPlanillaGeneral.ReStartAddedRows();
                insPlanillaGeneral.AddLineOfRowTitle(refGrid, "H. EXCEDENTES DE IMPUESTOS ACTIVOS EMPRESARIALES");
                insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, new string[4] { "DESDE", "HASTA", "PLANILLA Nº", "MONTO (Bs.)" });
                // The three input lines are identical and pass the integers 0 to 4. The total line
                // below passes only 3.
                insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, 1, 2, 3, 4 );
                insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, 1, 2, 3, 4 );
                insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, 1, 2, 3, 4 );
                insPlanillaGeneral.AddLineOfInput(refGrid,"TOTAL EXCEDENTE (Traslade a la casilla C-20)", 3 );
                refGrid.Refresh();
            }
            /// <summary>
            /// Older layout of section H, with a six-entry column title row and two input lines.
            /// Its steps match OutPlanillaSeccionI line for line, apart from the total label.
            /// </summary>
            private void OutPlanillaSeccionHOld(Syncfusion.Windows.Forms.Grid.GridControl refGrid){
                insPlanillaGeneral.ReStartAddedRows();
                insPlanillaGeneral.AddLineOfRowTitle(refGrid, "H. IMPUESTOS PAGADOS EN EXCESO DE AÑOS ANTERIORES");
                insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, new string[] { "EJERCICIO", "DECLARACION", "", "", "", "MONTO" });
                // The input lines pass 0, 1, 3, 5 and 6, leaving out 2 and 4. Those are the
                // columns that receive fixed text below.
                insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, 1,3,5,6);
                insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, 1,3,5,6);
                insPlanillaGeneral.AddLineOfInput(refGrid, "TOTAL Excedente", 5);
                // These calls run after both input lines are added. They write "F -" into column 2
                // and "Nº" into column 4 of rows 3 and 4.
                insPlanillaGeneral.ChangeTextInCellOfTitle(refGrid, 3, 2, "F -");
                insPlanillaGeneral.ChangeTextInCellOfTitle(refGrid, 3, 4, "Nº");
                insPlanillaGeneral.ChangeTextInCellOfTitle(refGrid, 4, 2, "F -");
                insPlanillaGeneral.ChangeTextInCellOfTitle(refGrid, 4, 4, "Nº");
                refGrid.Refresh();
            }

			/// <summary>
			/// Current layout of section I. It matches OutPlanillaSeccionHOld, and only the total
			/// label adds the target cell C-24.
			/// </summary>
			private void OutPlanillaSeccionI(Syncfusion.Windows.Forms.Grid.GridControl refGrid){
                insPlanillaGeneral.ReStartAddedRows();
                insPlanillaGeneral.AddLineOfRowTitle(refGrid, "I. IMPUESTOS PAGADOS EN EXCESO DE AÑOS ANTERIORES");
                insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, new string[] { "EJERCICIO", "DECLARACION", "", "", "", "MONTO" });
                insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, 1, 3, 5, 6);
                insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, 1, 3, 5, 6);
                insPlanillaGeneral.AddLineOfInput(refGrid, "TOTAL Excedente (Traslade a la casilla C-24)", 5);
                insPlanillaGeneral.ChangeTextInCellOfTitle(refGrid, 3, 2, "F -");
                insPlanillaGeneral.ChangeTextInCellOfTitle(refGrid, 3, 4, "Nº");
                insPlanillaGeneral.ChangeTextInCellOfTitle(refGrid, 4, 2, "F -");
                insPlanillaGeneral.ChangeTextInCellOfTitle(refGrid, 4, 4, "Nº");
                refGrid.Refresh();
            }
            /// <summary>
            /// Older layout of section I, with the same structure as the current
            /// OutPlanillaSeccionH. Its total label points to C-17 instead of C-20.
            /// </summary>
            private void OutPlanillaSeccionIOld(Syncfusion.Windows.Forms.Grid.GridControl refGrid){
                insPlanillaGeneral.ReStartAddedRows();
                insPlanillaGeneral.AddLineOfRowTitle(refGrid, "I. EXCEDENTES DE IMPUESTOS ACTIVOS EMPRESARIALES");
                insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, new string[4] { "DESDE", "HASTA", "PLANILLA Nº", "MONTO (Bs.)" });
                insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, 1, 2, 3, 4 );
                insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, 1, 2, 3, 4 );
                insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, 1, 2, 3, 4 );
                insPlanillaGeneral.AddLineOfInput(refGrid,"TOTAL EXCEDENTE (Traslade a la casilla C-17)", 3 );
                refGrid.Refresh();
			}

			/// <summary>
			/// Builds the instalment detail grid with nine column titles and one input line per
			/// loop pass. Row headers are switched off before any line is added.
			/// </summary>
			private void OutPlanillaDetalle(Syncfusion.Windows.Forms.Grid.GridControl refGrid) {
				refGrid.Model.Options.NumberedRowHeaders=false;
				insPlanillaGeneral.ReStartAddedRows();
				insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, new string[9] {"Presentar Al","Moneda","Efectivo","Bonos","Certificados","Bonos DPN","Cheque Gcia.","Desde","Hasta"});
				// The loop starts at 2, so it adds gcuDetalle.RowCount − 2 input lines. For
				// example, a RowCount of 6 gives 4 lines, and a RowCount of 2 or less adds none.
				// The count is read from gcuDetalle itself, not from refGrid.
				for (int i=2; i<gcuDetalle.RowCount; i++)
					insPlanillaGeneral.AddLineOfInput(refGrid,"", 0,1,2,3,4,5,6,7,8,9);	
                refGrid.Refresh();
            }
            /// <summary>
            /// Older detail layout with seven column titles and input lines that pass 0 to 7. Its
            /// loop count comes from gcuDetalleOld, in the same way as OutPlanillaDetalle.
            /// </summary>
            private void OutPlanillaDetalleOld(Syncfusion.Windows.Forms.Grid.GridControl refGrid)
            {
                refGrid.Model.Options.NumberedRowHeaders = false;
                insPlanillaGeneral.ReStartAddedRows();
                insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, new string[7] { "Venc. Pago", "Moneda", "Efectivo", "Bonos", "Certificados", "Desde", "Hasta" });
                for (int i = 2; i < gcuDetalleOld.RowCount; i++)
                    insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, 1, 2, 3, 4, 5, 6, 7);
                refGrid.Refresh();
			}			
			/// <summary>
			/// Rebuilds every section layout, both current and old, in a fixed sequence. Every grid
			/// is built here, including the one whose tab InitializePlanilla then removes.
			/// </summary>
			private void OutPlanilla(){
				OutPlanillaSeccionC(gcuSeccionC);
                OutPlanillaSeccionCOld(gcuSeccionCOld);
                // Section D is built without a grid argument, unlike the others.
                OutPlanillaSeccionD();
				OutPlanillaSeccionE(gcuSeccionE);
				OutPlanillaSeccionF(gcuSeccionF);
				OutPlanillaSeccionG(gcuSeccionG);
				OutPlanillaSeccionH(gcuSeccionH);
                OutPlanillaSeccionI(gcuSeccionI);
                OutPlanillaSeccionHOld(gcuSeccionHOld);
                OutPlanillaSeccionIOld(gcuSeccionIOld);
				OutPlanillaDetalle(gcuDetalle);
                OutPlanillaDetalleOld(gcuDetalleOld);
			}
		#endregion Metodos de Out
		#region Otros Metodos de la Planilla
			/// <summary>
			/// Creates a new LibPlanilla, registers every section grid with a letter and four
			/// numbers, formats the columns and builds all layouts. Then it drops one tab page
			/// depending on the company's tariff. The grids must be registered before OutPlanilla
			/// runs, because the builders write through insPlanillaGeneral.
			/// </summary>
			private void InitializePlanilla(){
				insPlanillaGeneral=new LibPlanilla();
				insPlanillaGeneral.InitializeSection(gcuSeccionC,"C",48,6,17,6);
                insPlanillaGeneral.InitializeSection(gcuSeccionCOld, "C", 23, 3, 15, 3);
                insPlanillaGeneral.InitializeSection(gcuSeccionE, "E", 6, 3, 3, 1);
                insPlanillaGeneral.InitializeSection(gcuSeccionF, "F", 19, 3, 2, 3);
                insPlanillaGeneral.InitializeSection(gcuSeccionG, "G", 7, 3, 2, 3);
                // gcuSeccionI is registered under "H" and gcuSeccionH under "I". The numbers for
                // gcuSeccionI equal those of gcuSeccionHOld, and those for gcuSeccionH equal
                // gcuSeccionIOld. This pairing matches the layouts the two builders produce.
                insPlanillaGeneral.InitializeSection(gcuSeccionI, "H", 5, 6, 3, 1);
                insPlanillaGeneral.InitializeSection(gcuSeccionH, "I", 6, 4, 3, 1);
                insPlanillaGeneral.InitializeSection(gcuSeccionHOld, "H", 5, 6, 3, 1);
                insPlanillaGeneral.InitializeSection(gcuSeccionIOld, "I", 6, 4, 3, 1);
                // The detail grids are sized from the company's maximum number of instalments plus
                // one. For example, a maximum of 3 passes 4. The two detail grids differ only in
                // passing 9 or 7 in the next argument, matching their column title counts.
                insPlanillaGeneral.InitializeSection(gcuDetalle,"Porciones",clsCompaniaActual.MaximoDePorciones()+1,9,3,1);
                insPlanillaGeneral.InitializeSection(gcuDetalleOld,"Porciones",clsCompaniaActual.MaximoDePorciones()+1,7,3,1);		
				// FormatColumns runs after registration and before the layouts are built.
				FormatColumns();
				OutPlanilla();
                // With tariff N2, the section G tab (mining investment) is removed. Any other
                // tariff removes the section F tab instead, so exactly one of the two stays
                // visible.
                if (clsCompaniaActual.TipoDeTarifa == eTipoDeTarifa.TarifaN2)
                    this.tbcEpj28.Controls.Remove(this.tbpSeccionG);
                else
                    this.tbcEpj28.Controls.Remove(this.tbpSeccionF);
           }

			/// <summary>
			/// Writes section C of the current form from insEpj28. Column 6 holds the amounts, and
			/// rows 35 to 45 hold the compensation, assignment and resolution blocks in columns 1
			/// to 5. Only some of these cells are read back by SetNavigatorWithPlanillaSeccionC.
			/// </summary>
			private void SetPlanillaSeccionCWithNavigator(Syncfusion.Windows.Forms.Grid.GridControl refGrid) {
				insPlanillaGeneral.InitWrite(refGrid);
				refGrid[3,6].CellValue=insEpj28.EnriquecNetoEstimado;
                refGrid[4,6].CellValue=insEpj28.TotalPerdidasAnosAnteriores;
				refGrid[5,6].CellValue=insEpj28.EnriquecNetoGravable12    ;
                refGrid[6,6].CellValue = insEpj28.ET_EnriquecNetoEstimado;
                refGrid[7,6].CellValue = insEpj28.RentaNetaMundial;
				refGrid[8,6].CellValue=insEpj28.ImpuestoSegunTarifas;    
				refGrid[10,6].CellValue=insEpj28.TotalRebajas       ;
				refGrid[12,6].CellValue=insEpj28.ImpuestoMenosRebajas    ;    
				refGrid[14,6].CellValue=insEpj28.TotalImpuestoLiquidable     ;
				// Rows 14 and 15 both receive TotalImpuestoLiquidable.
				refGrid[15,6].CellValue=insEpj28.TotalImpuestoLiquidable;
				refGrid[17,6].CellValue=insEpj28.AnticipoImpRetenidos       ;
				refGrid[18,6].CellValue=insEpj28.AnticipoEnajInmueble       ;
				// Row 19 pairs a text cell in column 5 (the substitute declaration number) with
				// its amount in column 6.
				refGrid[19,5].CellValue=insEpj28.NoPlanillaDeclSustit       ;
				refGrid[19,6].CellValue=insEpj28.ImpPagadoDeclSustitu           ;
				refGrid[20,6].CellValue=insEpj28.TotalRebajas1217;
                refGrid[21,6].CellValue=insEpj28.TotalImpuestoCas18        ;
				refGrid[22,6].CellValue=insEpj28.CreditoDelEjercicioCas19	;
				refGrid[24,6].CellValue=insEpj28.TotalExcedente;
				refGrid[25,6].CellValue=insEpj28.CrImpuestoIAEDelEjercicio     ;
				refGrid[26,6].CellValue=insEpj28.TotalImpuestoLuegoIAE;
				refGrid[27,6].CellValue=insEpj28.CreditoIAETrasladable         ;
				refGrid[29,6].CellValue=insEpj28.TotalImpPagadoEnExceso;
				refGrid[30,6].CellValue=insEpj28.ImpuestoPorPagar           ;
                refGrid[31, 6].CellValue = insEpj28.ImpuestoPorReintegrar;

				// Row 35 is the single compensation line. Rows 38 to 39 are two assignment lines,
				// and rows 42 to 45 are four resolution lines. Each line's fields sit in
				// consecutive columns starting at 1.
				refGrid[35,1].CellValue= insEpj28.CCP_NroDeclaracion;
				refGrid[35,2].CellValue= insEpj28.CCP_Tributo;
				refGrid[35,3].CellValue= insEpj28.CCP_Ejercicio;
				refGrid[35,4].CellValue= insEpj28.CCP_Monto;
                
                refGrid[38,1].CellValue= insEpj28.CCA_RifCedente1;
				refGrid[38,2].CellValue= insEpj28.CCA_NroDeclaracion1;
				refGrid[38,3].CellValue= insEpj28.CCA_Tributo1;
				refGrid[38,4].CellValue= insEpj28.CCA_Ejercicio1;
				refGrid[38,5].CellValue= insEpj28.CCA_Monto1;

				refGrid[39,1].CellValue= insEpj28.CCA_RifCedente2;
				refGrid[39,2].CellValue= insEpj28.CCA_NroDeclaracion2;
				refGrid[39,3].CellValue= insEpj28.CCA_Tributo2;
				refGrid[39,4].CellValue= insEpj28.CCA_Ejercicio2;
				refGrid[39,5].CellValue= insEpj28.CCA_Monto2;

				refGrid[42,1].CellValue= insEpj28.Res_TipoResolucion1;
				refGrid[42,2].CellValue= insEpj28.Res_RifCedente1;
				refGrid[42,3].CellValue= insEpj28.Res_NroResolucion1;
				refGrid[42,4].CellValue= insEpj28.Res_Fecha1;
				refGrid[42,5].CellValue= insEpj28.Res_Monto1;

				refGrid[43,1].CellValue= insEpj28.Res_TipoResolucion2;
				refGrid[43,2].CellValue= insEpj28.Res_RifCedente2;
				refGrid[43,3].CellValue= insEpj28.Res_NroResolucion2;
				refGrid[43,4].CellValue= insEpj28.Res_Fecha2;
				refGrid[43,5].CellValue= insEpj28.Res_Monto2;

				refGrid[44,1].CellValue= insEpj28.Res_TipoResolucion3;
				refGrid[44,2].CellValue= insEpj28.Res_RifCedente3;
				refGrid[44,3].CellValue= insEpj28.Res_NroResolucion3;
				refGrid[44,4].CellValue= insEpj28.Res_Fecha3;
				refGrid[44,5].CellValue= insEpj28.Res_Monto3;

				refGrid[45,1].CellValue= insEpj28.Res_TipoResolucion4;
				refGrid[45,2].CellValue= insEpj28.Res_RifCedente4;
				refGrid[45,3].CellValue= insEpj28.Res_NroResolucion4;
				refGrid[45,4].CellValue= insEpj28.Res_Fecha4;
				refGrid[45,5].CellValue= insEpj28.Res_Monto4;

				refGrid[46,6].CellValue = insEpj28.TotalCompensacion;
				refGrid[47,6].CellValue = insEpj28.ImpuestoAPagarLuegoCompensacionC31;
				refGrid[48,6].CellValue = insEpj28.ImpPagadoExcesoNoCompensadoC32;
                // Rounding runs on the filled cells before EndWrite closes the write.
                RedondeaTodasLasCasillasSiAplica(refGrid);
				// The flag passed to EndWrite is true only when the form's action is Revisar or
				// Imprimir.
				insPlanillaGeneral.EndWrite(refGrid,(mAction==eAccionSR.Revisar) || (mAction==eAccionSR.Imprimir));
            }

			/// <summary>
			/// Copies back the section C cells the user enters: the rows 17 to 19 advances and the
			/// substitute declaration, plus the blocks in rows 35 to 45. Totals written by
			/// SetPlanillaSeccionCWithNavigator, such as rows 3 to 15, are not read here.
			/// </summary>
			private void SetNavigatorWithPlanillaSeccionC(Syncfusion.Windows.Forms.Grid.GridControl refGrid) {
                insEpj28.AnticipoImpRetenidos = LibConvert.ToDec(refGrid[17,6].CellValue);
                insEpj28.AnticipoEnajInmueble = LibConvert.ToDec(refGrid[18,6].CellValue);
                // Identifiers, dates and codes are taken from .Text as strings. Amounts go through
                // LibConvert.ToDec on CellValue.
                insEpj28.NoPlanillaDeclSustit = refGrid[19,5].Text;
                insEpj28.ImpPagadoDeclSustitu = LibConvert.ToDec(refGrid[19,6].CellValue);

				insEpj28.CCP_NroDeclaracion= refGrid[35,1].Text;
				insEpj28.CCP_Tributo= refGrid[35,2].Text;
				insEpj28.CCP_Ejercicio= refGrid[35,3].Text;
				insEpj28.CCP_Monto= LibConvert.ToDec(refGrid[35,4].CellValue);

				insEpj28.CCA_RifCedente1= refGrid[38,1].Text;
				insEpj28.CCA_NroDeclaracion1= refGrid[38,2].Text;
				insEpj28.CCA_Tributo1= refGrid[38,3].Text;
				insEpj28.CCA_Ejercicio1= refGrid[38,4].Text;
				insEpj28.CCA_Monto1= LibConvert.ToDec(refGrid[38,5].CellValue);

				insEpj28.CCA_RifCedente2= refGrid[39,1].Text;
				insEpj28.CCA_NroDeclaracion2= refGrid[39,2].Text;
				insEpj28.CCA_Tributo2= refGrid[39,3].Text;
				insEpj28.CCA_Ejercicio2= refGrid[39,4].Text;
				insEpj28.CCA_Monto2= LibConvert.ToDec(refGrid[39,5].CellValue);

				insEpj28.Res_TipoResolucion1= refGrid[42,1].Text;
				insEpj28.Res_RifCedente1= refGrid[42,2].Text;
				insEpj28.Res_NroResolucion1= refGrid[42,3].Text;
				insEpj28.Res_Fecha1= refGrid[42,4].Text;
				insEpj28.Res_Monto1= LibConvert.ToDec(refGrid[42,5].CellValue);

				insEpj28.Res_TipoResolucion2= refGrid[43,1].Text;
				insEpj28.Res_RifCedente2= refGrid[43,2].Text;
				insEpj28.Res_NroResolucion2= refGrid[43,3].Text;
				insEpj28.Res_Fecha2= refGrid[43,4].Text;
				insEpj28.Res_Monto2= LibConvert.ToDec(refGrid[43,5].CellValue);

				insEpj28.Res_TipoResolucion3= refGrid[44,1].Text;
				insEpj28.Res_RifCedente3= refGrid[44,2].Text;
				insEpj28.Res_NroResolucion3= refGrid[44,3].Text;
				insEpj28.Res_Fecha3= refGrid[44,4].Text;
				insEpj28.Res_Monto3= LibConvert.ToDec(refGrid[44,5].CellValue);

				insEpj28.Res_TipoResolucion4= refGrid[45,1].Text;
				insEpj28.Res_RifCedente4= refGrid[45,2].Text;
				insEpj28.Res_NroResolucion4= refGrid[45,3].Text;
				insEpj28.Res_Fecha4= refGrid[45,4].Text;
				insEpj28.Res_Monto4= LibConvert.ToDec(refGrid[45,5].CellValue);
            }

            /// <summary>
            /// Writes the older section C layout. All amounts are in column 3, with the substitute
            /// declaration number in column 2 of row 17. It also includes OtrasRebajas at row 18,
            /// which the current layout does not write.
            /// </summary>
            private void SetPlanillaSeccionCOldWithNavigator(Syncfusion.Windows.Forms.Grid.GridControl refGrid){
                insPlanillaGeneral.InitWrite(refGrid);
				refGrid[3,3].CellValue=insEpj28.EnriquecNetoEstimado;
                refGrid[4,3].CellValue=insEpj28.TotalPerdidasAnosAnteriores;
				refGrid[5,3].CellValue=insEpj28.EnriquecNetoGravable12    ;
				refGrid[6,3].CellValue=insEpj28.ImpuestoSegunTarifas;    
				refGrid[8,3].CellValue=insEpj28.TotalRebajas       ;
				refGrid[10,3].CellValue=insEpj28.ImpuestoMenosRebajas    ;    
				refGrid[12,3].CellValue=insEpj28.TotalImpuestoLiquidable     ;
				refGrid[13,3].CellValue=insEpj28.TotalImpuestoLiquidable;
				refGrid[15,3].CellValue=insEpj28.AnticipoImpRetenidos       ;
				refGrid[16,3].CellValue=insEpj28.AnticipoEnajInmueble       ;
				refGrid[17,2].CellValue=insEpj28.NoPlanillaDeclSustit       ;
				refGrid[17,3].CellValue=insEpj28.ImpPagadoDeclSustitu           ;
				refGrid[18,3].CellValue=insEpj28.OtrasRebajas;
				refGrid[19,3].CellValue=insEpj28.TotalImpPagadoEnExceso;
				refGrid[20,3].CellValue=insEpj28.TotalExcedente;  
				refGrid[21,3].CellValue=insEpj28.TotalRebajas1217;  
				refGrid[22,3].CellValue=insEpj28.ImpuestoPorPagar;
				refGrid[23,3].CellValue=insEpj28.ImpuestoPorReintegrar;
                RedondeaTodasLasCasillasSiAplica(refGrid);
				insPlanillaGeneral.EndWrite(refGrid,(mAction==eAccionSR.Revisar) || (mAction==eAccionSR.Imprimir));
            }

            /// <summary>
            /// Reads back only rows 15 to 18 of the older section C. These are the same
            /// user-entered values as the current layout, plus OtrasRebajas.
            /// </summary>
            private void SetNavigatorWithPlanillaSeccionCOld(Syncfusion.Windows.Forms.Grid.GridControl refGrid){
                insEpj28.AnticipoImpRetenidos = LibConvert.ToDec(refGrid[15,3].CellValue);
                insEpj28.AnticipoEnajInmueble = LibConvert.ToDec(refGrid[16,3].CellValue);
                insEpj28.NoPlanillaDeclSustit = refGrid[17,2].Text;
                insEpj28.ImpPagadoDeclSustitu = LibConvert.ToDec(refGrid[17,3].CellValue);
                insEpj28.OtrasRebajas = LibConvert.ToDec(refGrid[18,3].CellValue);
            }

            /// <summary>
            /// Writes the three loss periods of section E as from-date, to-date and amount in
            /// columns 1 to 3 of rows 3 to 5. The total goes in row 6, column 3. Unlike C and F, no
            /// rounding pass is called before EndWrite.
            /// </summary>
            private void SetPlanillaSeccionEWithNavigator(Syncfusion.Windows.Forms.Grid.GridControl refGrid){
				insPlanillaGeneral.InitWrite(refGrid);
				refGrid[3,1].CellValue=insEpj28.PerdidasDesde1;
				refGrid[3,2].CellValue=insEpj28.PerdidasHasta1;
				refGrid[3,3].CellValue=insEpj28.MontoPerdidas1;
				refGrid[4,1].CellValue=insEpj28.PerdidasDesde2;
				refGrid[4,2].CellValue=insEpj28.PerdidasHasta2;
				refGrid[4,3].CellValue=insEpj28.MontoPerdidas2;
				refGrid[5,1].CellValue=insEpj28.PerdidasDesde3;
				refGrid[5,2].CellValue=insEpj28.PerdidasHasta3;
				refGrid[5,3].CellValue=insEpj28.MontoPerdidas3;
				refGrid[6,3].CellValue=insEpj28.TotalPerdidasAnosAnteriores ;
				insPlanillaGeneral.EndWrite(refGrid,(mAction==eAccionSR.Revisar) || (mAction==eAccionSR.Imprimir));
			}
			
			/// <summary>
			/// Reads the three loss periods back. Dates are parsed from cell text with
			/// LibConvert.ToDate, and amounts from CellValue. The total in row 6 is not read back.
			/// </summary>
			private void SetNavigatorWithPlanillaSeccionE(Syncfusion.Windows.Forms.Grid.GridControl refGrid){
				insEpj28.PerdidasDesde1			= LibConvert.ToDate(refGrid[3,1].Text);
				insEpj28.PerdidasHasta1			= LibConvert.ToDate(refGrid[3,2].Text);
				insEpj28.MontoPerdidas1			= LibConvert.ToDec(refGrid[3,3].CellValue);
				insEpj28.PerdidasDesde2			= LibConvert.ToDate(refGrid[4,1].Text);
				insEpj28.PerdidasHasta2			= LibConvert.ToDate(refGrid[4,2].Text);
				insEpj28.MontoPerdidas2			= LibConvert.ToDec(refGrid[4,3].CellValue);
				insEpj28.PerdidasDesde3			= LibConvert.ToDate(refGrid[5,1].Text);
				insEpj28.PerdidasHasta3			= LibConvert.ToDate(refGrid[5,2].Text);
				insEpj28.MontoPerdidas3			= LibConvert.ToDec(refGrid[5,3].CellValue);
			}
			
			/// <summary>
			/// Writes section F in four blocks of previous investment, estimated investment and
			/// reduction, starting at rows 4, 8, 12 and 16. The surplus goes at row 2 and the
			/// tariff 2 total at row 19, column 3.
			/// </summary>
			private void SetPlanillaSeccionFWithNavigator(Syncfusion.Windows.Forms.Grid.GridControl refGrid){
				insPlanillaGeneral.InitWrite(refGrid);
				refGrid[2,3].CellValue=insEpj28.ExcedentesDeRebajas;
				refGrid[4,2].CellValue=insEpj28.InvAntActividadIndus;
				// The estimated-investment cells show the results of the TotalInvEst…() methods,
				// not the InvEst… fields. SetNavigatorWithPlanillaSeccionF stores whatever those
				// cells then hold into the InvEst… fields.
				refGrid[5,2].CellValue=insEpj28.TotalInvEstActividadIndustrial();
				refGrid[6,3].CellValue=insEpj28.RebajaActividadIndustriales;
				refGrid[8,2].CellValue=insEpj28.InvAntServTuristico;
				refGrid[9,2].CellValue=insEpj28.TotalInvEstServTuristico();
				refGrid[10,3].CellValue=insEpj28.RebajaServTuristico;
				refGrid[12,2].CellValue=insEpj28.InvAntActividadAgric;
				refGrid[13,2].CellValue=insEpj28.TotalInvEstActividadAgricola();
				refGrid[14,3].CellValue=insEpj28.RebajaActividadAgricolas;
				refGrid[16,2].CellValue=insEpj28.InvAntMedioAmbiente;
				refGrid[17,2].CellValue=insEpj28.TotalInvEstMedioAmbiente();
				refGrid[18,3].CellValue=insEpj28.RebajaMedioAmbiente;
				refGrid[19,3].CellValue=insEpj28.TotalRebajasTarifa2;
                RedondeaTodasLasCasillasSiAplica(refGrid);
				insPlanillaGeneral.EndWrite(refGrid,(mAction==eAccionSR.Revisar) || (mAction==eAccionSR.Imprimir));
			}
			
			/// <summary>
			/// Reads back the surplus and the previous and estimated investments of each block. The
			/// reductions and the total in column 3 are not copied back.
			/// </summary>
			private void SetNavigatorWithPlanillaSeccionF(Syncfusion.Windows.Forms.Grid.GridControl refGrid){
				insEpj28.ExcedentesDeRebajas= LibConvert.ToDec(refGrid[2,3].CellValue);
				insEpj28.InvAntActividadIndus= LibConvert.ToDec(refGrid[4,2].CellValue);
				insEpj28.InvEstActividadIndus= LibConvert.ToDec(refGrid[5,2].CellValue);
				insEpj28.InvAntServTuristico= LibConvert.ToDec(refGrid[8,2].CellValue);
				insEpj28.InvEstServTuristico= LibConvert.ToDec(refGrid[9,2].CellValue);
				insEpj28.InvAntActividadAgric= LibConvert.ToDec(refGrid[12,2].CellValue);
				insEpj28.InvEstActividadAgric= LibConvert.ToDec(refGrid[13,2].CellValue);
				insEpj28.InvAntMedioAmbiente= LibConvert.ToDec(refGrid[16,2].CellValue);
				insEpj28.InvEstMedioAmbiente= LibConvert.ToDec(refGrid[17,2].CellValue);
			}	
		#endregion Otros Metodos de la Planilla
	}
}
