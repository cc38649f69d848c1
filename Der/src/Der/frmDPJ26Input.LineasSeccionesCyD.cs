/*
 * Builds the layout of the input grids for the return form sections C and D, and sets column
 * widths and cell formats for sections G to K. The FormatColumnsSeccion* methods set widths
 * through insPlanillaGeneral and mark columns as date, string or currency, and FormatColumns runs
 * them all in a fixed order. The OutPlanilla* methods fill the grid they receive. Each first calls
 * ReStartAddedRows, then adds title, column-title, input and total lines in on-screen order.
 * Section C has two layouts, the newer of which is shifted one column right and adds a
 * compensation detail block. Amount widths come from
 * clsParametrosGeneralesActual.AnchoColumnaMontos, and one line's kind depends on
 * mEntroPorInsertarSustitutiva.
 */
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

using LibCyretra.Navigator;

namespace Der
{
	public partial class frmDPJ26Input : LibFrmBaseInput
	{
		/// <summary>
		/// Section G has three columns: two date columns and a currency column 3.
		/// </summary>
		private void FormatColumnsSeccionG(){
			// The narrow layout is used only when AnchoColumnaMontos is exactly 13. Any other
			// value, including 0, takes the wider one: for example 15 gives widths 150, 200, 200.
			if(clsParametrosGeneralesActual.AnchoColumnaMontos == 13)	insPlanillaGeneral.SetColumnsWidths(gcuSeccionG,new int[] {150,150,150});
			else insPlanillaGeneral.SetColumnsWidths(gcuSeccionG,new int[] {150,200,200});
			// Both date columns receive the same {4,5,6} array, so a change to one should be made
			// to the other to keep start and end dates alike.
			insPlanillaGeneral.FormatCellsDate(gcuSeccionG,1,new int[] {4,5,6});		//Fecha de Inicio Periodo Econ
			insPlanillaGeneral.FormatCellsDate(gcuSeccionG,2,new int[] {4,5,6});		//Fecha de Fin Periodo Economico
			// The second argument 2 is the same in every FormatColumnCurrency call in this file.
			// Only the width parameter varies between settings.
			insPlanillaGeneral.FormatColumnCurrency(gcuSeccionG,3,2,clsParametrosGeneralesActual.AnchoColumnaMontos);
		}
		
		/// <summary>
		/// Section H uses fixed widths whatever AnchoColumnaMontos is. Its first column is never
		/// formatted here, and columns 2 and 3 are both currency.
		/// </summary>
		private void FormatColumnsSeccionH(){
			insPlanillaGeneral.SetColumnsWidths(gcuSeccionH,new int[] {310,160,160});
			insPlanillaGeneral.FormatColumnCurrency(gcuSeccionH,2,2,clsParametrosGeneralesActual.AnchoColumnaMontos);
			insPlanillaGeneral.FormatColumnCurrency(gcuSeccionH,3,2,clsParametrosGeneralesActual.AnchoColumnaMontos);
		}
		
		private void FormatColumnsSeccionI(){
			insPlanillaGeneral.SetColumnsWidths(gcuSeccionI,new int[] {150,150,200});
			insPlanillaGeneral.FormatCellsDate(gcuSeccionI,1,new int[] {3,4,5});		//Fecha de Inicio Reparo
			insPlanillaGeneral.FormatCellsDate(gcuSeccionI,2,new int[] {3,4,5});		//Fecha de Fin de Reparo
			insPlanillaGeneral.FormatColumnCurrency(gcuSeccionI,3,2,clsParametrosGeneralesActual.AnchoColumnaMontos);
		}
		
		/// <summary>
		/// The layout depends on CargaDeDpj26EnBaseA. Anteriores gives four columns, with three
		/// string columns and currency in column 4. Any other value gives three columns, with two
		/// dates and currency in column 3. The amount column therefore moves between 4 and 3, so
		/// code that reads amounts from this grid has to branch on the same setting.
		/// </summary>
		private void FormatColumnsSeccionJ(){
			if(clsParametrosGeneralesActual.CargaDeDpj26EnBaseA==ePlanillaDPJ26.Anteriores){
				insPlanillaGeneral.SetColumnsWidths(gcuSeccionJ,new int[] {80,80,120,200});
				// The third argument differs for each string column (9, 2 and 15), so each column
				// gets its own value rather than a shared one.
				insPlanillaGeneral.FormatColumnString(gcuSeccionJ,1,9);				//marca de reinversión
				insPlanillaGeneral.FormatColumnString(gcuSeccionJ,2,2);				//codigo de activo
				insPlanillaGeneral.FormatColumnString(gcuSeccionJ,3,15);			//codigo de inventario
				insPlanillaGeneral.FormatColumnCurrency(gcuSeccionJ,4,2,clsParametrosGeneralesActual.AnchoColumnaMontos);
			}else{
				// The date columns here get the two-element array {3,4}, not the three-element
				// arrays used in sections G and I.
				insPlanillaGeneral.SetColumnsWidths(gcuSeccionJ,new int[] {150,150,200});
				insPlanillaGeneral.FormatCellsDate(gcuSeccionJ,1,new int[] {3,4});		//Fecha de Emicion del Prestamo
				insPlanillaGeneral.FormatCellsDate(gcuSeccionJ,2,new int[] {3,4});		//Fecha de Vencimiento del Prestamo
				insPlanillaGeneral.FormatColumnCurrency(gcuSeccionJ,3,2,clsParametrosGeneralesActual.AnchoColumnaMontos);
			}
		}
		
		/// <summary>
		/// Section K has two columns, and only column 2 is formatted as currency.
		/// </summary>
		private void FormatColumnsSeccionK(){
			insPlanillaGeneral.SetColumnsWidths(gcuSeccionK,new int[] {400,200});
			insPlanillaGeneral.FormatColumnCurrency(gcuSeccionK,2,2,clsParametrosGeneralesActual.AnchoColumnaMontos);
		}

		/// <summary>
		/// Calls every section formatter once, with the new C layout before the older C, then D
		/// through K in letter order. Section J chooses its layout from the current parameters when
		/// it runs. FormatColumns therefore has to run after those parameters are loaded, or J
		/// keeps a stale layout.
		/// </summary>
		private void FormatColumns(){
			FormatColumnsSeccionCNw();
			FormatColumnsSeccionC();
			FormatColumnsSeccionD();
			FormatColumnsSeccionE();
			FormatColumnsSeccionF();
			FormatColumnsSeccionG();
			FormatColumnsSeccionH();
			FormatColumnsSeccionI();
			FormatColumnsSeccionJ();
			FormatColumnsSeccionK();
		}

		/// <summary>
		/// Fills the older section C layout. ReStartAddedRows comes before any line is added, and
		/// rows are then added in call order. Inserting or removing a call moves every later row.
		/// </summary>
		private void OutPlanillaSeccionC(GridControl refGrid){
			string			sLeyendaS;
			sLeyendaS = clsCompaniaActual.TipoDeTarifaAsString;

			insPlanillaGeneral.ReStartAddedRows();										
			insPlanillaGeneral.AddLineOfRowTitle(refGrid,"     C. AUTOLIQUIDACION DE IMPUESTO");			
			// This title row has three blank entries between the concept title and the "Grava"
			// title. Input lines in this block pass 4 as their column argument.
			insPlanillaGeneral.AddLineOfColumnsTitles(refGrid,"C","     CONCEPTOS"," "," "," ","Grava "+sLeyendaS);								
			insPlanillaGeneral.AddLineOfInput(refGrid," 1.Territorial: Enriquecimiento Neto o Pérdida Fiscal",4);
			insPlanillaGeneral.AddLineOfInput(refGrid," 2.Territorial: Pérdidas Años Anteriores",4);
			insPlanillaGeneral.AddLineOfInput(refGrid," 3.Territorial: Enriquecimiento Gravable o Pérdida Fiscal (1-2)",4);
			insPlanillaGeneral.AddLineOfInput(refGrid," 4.Extra Territorial: Enriquecimiento Neto o Pérdida Fiscal",4);
			insPlanillaGeneral.AddLineOfInput(refGrid," 5.Renta Mundial Gravable o Pérdida Fiscal",4);
			insPlanillaGeneral.AddLineOfInput(refGrid," 6.Impuesto determinado según "+sLeyendaS,4);	
			
			insPlanillaGeneral.AddLineOfRowTitle(refGrid,"","     ACREDITAMIENTO DE IMPUESTO PROVENIENTE DE FUENTE EXTRANJERA NO PROPORCIONALES");
			insPlanillaGeneral.AddLineOfInput(refGrid," 7.Impuesto acreditable pagado en el Exterior",4,new int[] {5});
			insPlanillaGeneral.AddLineOfInput(refGrid," 8.Total impuesto determinado",4);		//(6 + 7)
			// This second column-title row starts the proportional block, whose rows pass 1 with
			// their own arrays. The territorial rows 10 and 11 leave out 4, and the
			// extraterritorial rows 12 to 16 include it. Rows 10 and 12 are the only ones that
			// leave out 2.
			insPlanillaGeneral.AddLineOfColumnsTitles(refGrid,"     IMPUESTOS PROPORCIONALES","Base Imponible","Impto. Territorial","Impuesto Acreditable","Impuesto a Pagar");				
			insPlanillaGeneral.AddLineOfInput(refGrid,"10.Territorial. Enriquecimiento Gravable",1,new int[] {3});
			insPlanillaGeneral.AddLineOfInput(refGrid,"11.Territorial. Ganancias Fortuitas",1,new int[] {2,3});
			insPlanillaGeneral.AddLineOfInput(refGrid,"12.Extraterritorial. Enriquecimiento Gravable",1,new int[] {3,4});
			insPlanillaGeneral.AddLineOfInput(refGrid,"13.Extraterritorial. Dividendos Mineros",1,new int[] {2,3,4});
			insPlanillaGeneral.AddLineOfInput(refGrid,"14.Extraterritorial. Dividendos Petroleros",1,new int[] {2,3,4});
			insPlanillaGeneral.AddLineOfInput(refGrid,"15.Extraterritorial. Otros Dividendos",1,new int[] {2,3,4});
			insPlanillaGeneral.AddLineOfInput(refGrid,"16.Extraterritorial. Ganancias Fortuitas",1,new int[] {2,3,4});
			insPlanillaGeneral.AddLineOfTotals(refGrid,"17.Total Impuesto Proporcional",4);
			insPlanillaGeneral.AddLineOfTotals(refGrid,"18.Total Impuesto Autoliquidado antes Rebajas",4);	// (8+17)
			insPlanillaGeneral.AddLineOfRowTitle(refGrid,"","     REBAJAS AL IMPUESTO AUTOLIQUIDADO");
			insPlanillaGeneral.AddLineOfInput(refGrid,"19.Rebajas por Inversiones",4);
			insPlanillaGeneral.AddLineOfInput(refGrid,"20.Otras Rebajas",4,new int[] {5});
			insPlanillaGeneral.AddLineOfInput(refGrid,"21.Total Rebajas (19+20)",4);
			insPlanillaGeneral.AddLineOfTotals(refGrid,"22.Total Impuesto del Ejercicio (Si 18 > 21) ... (18-21)",4);
			insPlanillaGeneral.AddLineOfRowTitle(refGrid,"     ANTICIPOS APLICABLES AL IMPUESTO DEL EJERCICIO");
			insPlanillaGeneral.AddLineOfInput(refGrid,"24.Impuestos Retenidos en el Ejercicio",4,new int[] {5});
			insPlanillaGeneral.AddLineOfInput(refGrid,"25.Anticipos por Enajenación de Inmuebles",4,new int[] {5});
			insPlanillaGeneral.AddLineOfInput(refGrid,"26.Anticipo Declaración Estimada Nº",3,new int[] {4,5});
			if(mEntroPorInsertarSustitutiva) //si desde cargar planilla se llamo a _FrmPlanilla.CursorCargaAction() el valor de mEntroPorInsertarSustitutiva sera true
				insPlanillaGeneral.AddLineOfInput(refGrid,"27.Impuesto Pagado en Declaración Sustituida",4,new int[] {4,5});
			else																						//sino sera false
				insPlanillaGeneral.AddLineOfTotals(refGrid,"27.Impuesto Pagado en Declaración Sustituida",4);
			insPlanillaGeneral.AddLineOfTotals(refGrid,"28.Total Anticipos ( 24 + 25 + 26 + 27)",4);
			insPlanillaGeneral.AddLineOfTotals(refGrid,"29.Total Impuesto (si 22 >= 28) ... (22-28)",4);
			insPlanillaGeneral.AddLineOfTotals(refGrid,"30.Crédito del Ejercicio (si 22 < 28) ... (22-28)",4);
			insPlanillaGeneral.AddLineOfRowTitle(refGrid,"     CREDITO DE IMPUESTO ACTIVOS EMPRESARIALES");
			insPlanillaGeneral.AddLineOfInput(refGrid,"31.Crédito de Impuesto a los IAE Acumulados",4);
			insPlanillaGeneral.AddLineOfInput(refGrid,"32.Crédito Impuesto IAE aplicable en el ejercicio",4);
			insPlanillaGeneral.AddLineOfInput(refGrid,"33.Total impuesto luego de aplicar crédito IAE (Si 29 >= 32)",4);
			insPlanillaGeneral.AddLineOfInput(refGrid,"34.Crédito IAE trasladable al siguiente ejercicio",4);
			insPlanillaGeneral.AddLineOfRowTitle(refGrid,"     COMPENSACIONES");
			insPlanillaGeneral.AddLineOfTotals(refGrid,"35.Impuesto Pagado en exceso Ejercicios Anteriores",4);	
			insPlanillaGeneral.AddLineOfTotals(refGrid,"36.Impuesto Pagado en exceso a compensar",4);	
			insPlanillaGeneral.AddLineOfTotals(refGrid,"37.Impuesto a Pagar después de las compensaciones",4);	
			insPlanillaGeneral.AddLineOfTotals(refGrid,"38.Impuesto Pagado en Exceso no Compensado",4);	
		}	

		/// <summary>
		/// Fills the newer section C layout. Every column argument is one higher than in
		/// OutPlanillaSeccionC (4 becomes 5, 1 becomes 2, {5} becomes {6}), and title rows carry
		/// one more blank entry. Advances (19 to 25) come before deductions (26 to 29), and a
		/// compensation detail block closes the section.
		/// </summary>
		private void OutPlanillaSeccionCNw(GridControl refGrid){
			string sLeyendaS = clsCompaniaActual.TipoDeTarifaAsString;
			
			insPlanillaGeneral.ReStartAddedRows();										
			insPlanillaGeneral.AddLineOfRowTitle(refGrid,"     C. AUTOLIQUIDACION DE IMPUESTO");	
			// This title row has four blank entries where the older layout has three, matching the
			// shift of one column.
			insPlanillaGeneral.AddLineOfColumnsTitles(refGrid,"C","     CONCEPTOS"," "," "," "," ","Grava "+sLeyendaS);								
			insPlanillaGeneral.AddLineOfInput(refGrid," 1.Territorial: Enriquecimiento Neto o Pérdida Fiscal",5);
			insPlanillaGeneral.AddLineOfInput(refGrid," 2.Territorial: Pérdidas Años Anteriores",5);
			insPlanillaGeneral.AddLineOfInput(refGrid," 3.Territorial: Enriquecimiento Gravable o Pérdida Fiscal (1-2)",5);
			insPlanillaGeneral.AddLineOfInput(refGrid," 4.Extra Territorial: Enriquecimiento Neto o Pérdida Fiscal",5);
			insPlanillaGeneral.AddLineOfInput(refGrid," 5.Renta Mundial Gravable o Pérdida Fiscal",5);
			insPlanillaGeneral.AddLineOfInput(refGrid," 6.Impuesto determinado según "+sLeyendaS,5);	
			insPlanillaGeneral.AddLineOfRowTitle(refGrid,"","     ACREDITAMIENTO DE IMPUESTO PROVENIENTE DE FUENTE EXTRANJERA NO PROPORCIONALES");
			insPlanillaGeneral.AddLineOfInput(refGrid," 7.Impuesto acreditable pagado en el Exterior",5,new int[] {6});
			insPlanillaGeneral.AddLineOfInput(refGrid," 8.Total impuesto determinado",5);		//(6 + 7)
			// The empty entry after the block title moves the four amount titles one column right.
			// This keeps them above the columns that rows 10 to 16 now pass.
			insPlanillaGeneral.AddLineOfColumnsTitles(refGrid,"     IMPUESTOS PROPORCIONALES","","Base Imponible","Impto. Territorial","Impuesto Acreditable","Impuesto a Pagar");				
			insPlanillaGeneral.AddLineOfInput(refGrid,"10.Territorial. Enriquecimiento Gravable",2,new int[] {4});
			insPlanillaGeneral.AddLineOfInput(refGrid,"11.Territorial. Ganancias Fortuitas",2,new int[] {3,4});
			insPlanillaGeneral.AddLineOfInput(refGrid,"12.Extraterritorial. Enriquecimiento Gravable",2,new int[] {4,5});
			insPlanillaGeneral.AddLineOfInput(refGrid,"13.Extraterritorial. Dividendos Mineros",2,new int[] {3,4,5});
			insPlanillaGeneral.AddLineOfInput(refGrid,"14.Extraterritorial. Dividendos Petroleros",2,new int[] {3,4,5});
			insPlanillaGeneral.AddLineOfInput(refGrid,"15.Extraterritorial. Otros Dividendos",2,new int[] {3,4,5});
			insPlanillaGeneral.AddLineOfInput(refGrid,"16.Extraterritorial. Ganancias Fortuitas",2,new int[] {3,4,5});
			insPlanillaGeneral.AddLineOfTotals(refGrid,"17.Total Impuesto Proporcional",5);				//(10 + 11 + 12 + 13 + 14 + 15 + 16)
			insPlanillaGeneral.AddLineOfTotals(refGrid,"18.Total Impuesto Autoliquidado antes Rebajas",5);	// (8+17)

			insPlanillaGeneral.AddLineOfRowTitle(refGrid,"     ANTICIPOS APLICABLES AL IMPUESTO DEL EJERCICIO");			
			insPlanillaGeneral.AddLineOfInput(refGrid,"19.Impuestos Retenidos en el Ejercicio",5,new int[] {6});
			insPlanillaGeneral.AddLineOfInput(refGrid,"20.Anticipos por Enajenación de Inmuebles",5,new int[] {6});
			insPlanillaGeneral.AddLineOfInput(refGrid,"21.Anticipo Declaración Estimada Nº",4,new int[] {5,6});
			if(mEntroPorInsertarSustitutiva) //si desde cargar planilla se llamo a _FrmPlanilla.CursorCargaAction() el valor de mEntroPorInsertarSustitutiva sera true
				insPlanillaGeneral.AddLineOfInput(refGrid,"22.Impuesto Pagado en Declaración Sustituida Nº",4,new int[] {5,6});
			else																						//sino sera false
				insPlanillaGeneral.AddLineOfTotals(refGrid,"22.Impuesto Pagado en Declaración Sustituida",4);
			insPlanillaGeneral.AddLineOfTotals(refGrid,"23.Total Anticipos ( 19 + 20 + 21 + 22)",5);								
			insPlanillaGeneral.AddLineOfTotals(refGrid,"24.Total Impuesto (si 18 >= 23) ... (18-23)",5);							
			insPlanillaGeneral.AddLineOfTotals(refGrid,"25.Crédito del Ejercicio (si 18 < 23) ... (23-18)",5);						
			insPlanillaGeneral.AddLineOfRowTitle(refGrid,"","     REBAJAS AL IMPUESTO AUTOLIQUIDADO");
			insPlanillaGeneral.AddLineOfInput(refGrid,"26.Rebajas por Inversiones",5);
			insPlanillaGeneral.AddLineOfInput(refGrid,"27.Otras Rebajas",5,new int[] {6});
			insPlanillaGeneral.AddLineOfInput(refGrid,"28.Total Rebajas (26+27)",5);
			insPlanillaGeneral.AddLineOfTotals(refGrid,"29.Total Impuesto del Ejercicio (Si 24 > 28) ... (24-28)",5);
			insPlanillaGeneral.AddLineOfRowTitle(refGrid,"     CREDITO DE IMPUESTO ACTIVOS EMPRESARIALES");
			insPlanillaGeneral.AddLineOfInput(refGrid,"31.Crédito de Impuesto a los IAE Acumulados",5);
			insPlanillaGeneral.AddLineOfInput(refGrid,"32.Crédito Impuesto IAE aplicable en el ejercicio",5);
			insPlanillaGeneral.AddLineOfInput(refGrid,"33.Total impuesto luego de aplicar crédito IAE (Si 29 >= 32)",5);
			insPlanillaGeneral.AddLineOfInput(refGrid,"34.Crédito IAE trasladable al siguiente ejercicio",5);
			insPlanillaGeneral.AddLineOfRowTitle(refGrid,"     COMPENSACIONES");
			insPlanillaGeneral.AddLineOfTotals(refGrid,"35.Impuesto Pagado en exceso Ejercicios Anteriores",5);						
			insPlanillaGeneral.AddLineOfTotals(refGrid,"36.Impuesto Pagado en exceso a compensar",5);
			insPlanillaGeneral.AddLineOfTotals(refGrid,"37.Impuesto a Pagar antes de las compensaciones",5);
			// Each compensation sub-block is a row title, then a column-title row, then input
			// rows. These rows pass 0 and an array listing every column they use. Block 38 has one
			// row of four columns, block 39 has two rows of five, and block 40 has four rows of
			// five.
			insPlanillaGeneral.AddLineOfRowTitle(refGrid,"     COMPENSACION");
			insPlanillaGeneral.AddLineOfRowTitle(refGrid,"38.Compensaciones con Créditos Propios");
			insPlanillaGeneral.AddLineOfColumnsTitles(refGrid,"Nro. Declaración","Tributo","Ejercicio","Monto"," "," ");
			// The blank label and start column 0 leave the row with no concept text. Its cells are
			// the four listed columns under the titles above.
			insPlanillaGeneral.AddLineOfInput(refGrid," ",0,new int[] {1,2,3,4});
			insPlanillaGeneral.AddLineOfRowTitle(refGrid,"39.Compensaciones con Créditos Adquiridos (Cesión)");
			insPlanillaGeneral.AddLineOfColumnsTitles(refGrid,"Rif Cedente","Nro. Declaración","Tributo","Ejercicio","Monto"," ");
			insPlanillaGeneral.AddLineOfInput(refGrid," ",0,new int[] {1,2,3,4,5});
			insPlanillaGeneral.AddLineOfInput(refGrid," ",0,new int[] {1,2,3,4,5});
			insPlanillaGeneral.AddLineOfRowTitle(refGrid,"40.Res.Reconocimientos de Créditos (1)Repeticion (2)Dev. Ret. IVA (3)Dev. Ret. Iva adquirido");
			insPlanillaGeneral.AddLineOfColumnsTitles(refGrid,"Tipo Resolución","Rif Cedente","Nro. Resolución","Fecha","Monto"," ");
			insPlanillaGeneral.AddLineOfInput(refGrid," ",0,new int[] {1,2,3,4,5});
			insPlanillaGeneral.AddLineOfInput(refGrid," ",0,new int[] {1,2,3,4,5});
			insPlanillaGeneral.AddLineOfInput(refGrid," ",0,new int[] {1,2,3,4,5});
			insPlanillaGeneral.AddLineOfInput(refGrid," ",0,new int[] {1,2,3,4,5});
			insPlanillaGeneral.AddLineOfInput(refGrid,"41.Compensación (314 + 319 + 325 + 330 + 335 + 340 + 345)",5);
			insPlanillaGeneral.AddLineOfInput(refGrid,"42.Total Impuesto a pagar después de las compensaciones (37 - 41)",5);	
			insPlanillaGeneral.AddLineOfTotals(refGrid,"43.Impuesto Pagado en Exceso no Compensado (35 - 36 + 25)",5);	
		}	
		
		/// <summary>
		/// Fills section D as three groups: non-monetary assets, non-monetary liabilities, and net
		/// equity. Each group has input rows that pass 1 with {2,3}, under the two amount titles,
		/// followed by a subtotal row at column 2.
		/// </summary>
		private void OutPlanillaSeccionD(GridControl refGrid){
			insPlanillaGeneral.ReStartAddedRows();
			insPlanillaGeneral.AddLineOfRowTitle(refGrid,"     D. REAJUSTE POR INFLACION");
			insPlanillaGeneral.AddLineOfColumnsTitles(refGrid,"     ACTIVOS NO MONETARIOS","MONTO A REAJUSTAR","REAJUSTE x INFLACION");
			// The four asset rows use the same column arguments, so a new asset concept would need
			// the same 1 and {2,3} to line up.
			insPlanillaGeneral.AddLineOfInput(refGrid,"Activo Fijo",1,new int[] {2,3});
			insPlanillaGeneral.AddLineOfInput(refGrid,"Inventarios",1,new int[] {2,3});
			insPlanillaGeneral.AddLineOfInput(refGrid,"Cuentas por Cobrar",1,new int[] {2,3});
			insPlanillaGeneral.AddLineOfInput(refGrid,"Otros no Monetarios",1,new int[] {2,3});
			// Subtotal rows pass 2, one column to the right of the 1 used by the input rows.
			insPlanillaGeneral.AddLineOfTotals(refGrid,"          Sub-Total Activos",2);
			insPlanillaGeneral.AddLineOfRowTitle(refGrid,"     PASIVOS NO MONETARIOS");
			insPlanillaGeneral.AddLineOfInput(refGrid,"Cuentas por Pagar",1,new int[] {2,3});
			insPlanillaGeneral.AddLineOfInput(refGrid,"Corto Plazo Reajustable",1,new int[] {2,3});
			insPlanillaGeneral.AddLineOfInput(refGrid,"Largo Plazo Reajustable",1,new int[] {2,3});
			insPlanillaGeneral.AddLineOfInput(refGrid,"Otros no Monetarios",1,new int[] {2,3});
			insPlanillaGeneral.AddLineOfTotals(refGrid,"          Sub-Total Pasivos",2);
			insPlanillaGeneral.AddLineOfRowTitle(refGrid,"     PATRIMONIO NETO");
			insPlanillaGeneral.AddLineOfInput(refGrid,"Patrimonio Neto",1,new int[] {2,3});
			insPlanillaGeneral.AddLineOfInput(refGrid,"Aumentos",1,new int[] {2,3});
			insPlanillaGeneral.AddLineOfInput(refGrid,"Monto Disminuciones",1,new int[] {2,3});
			insPlanillaGeneral.AddLineOfTotals(refGrid,"          Sub-Total Patrimonio Neto",2);
			// The grand total also passes 2, like the subtotals. Its label sends the result to
			// section E.
			insPlanillaGeneral.AddLineOfTotals(refGrid,"     Total Reajuste Por Inflación (traslade a Sección E línea 53 ó 59 según corresponda)",2);
		}
	}
}
