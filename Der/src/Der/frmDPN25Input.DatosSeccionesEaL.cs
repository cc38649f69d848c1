/*
 * Moves amounts, dates and text between the declaration object insDPN25 and the Syncfusion grids
 * for sections E to L, and drives PageDown/PageUp movement between the section tabs. Each
 * SetPlanilla…WithNavigator method opens the grid with insPlanillaGeneral.InitWrite, writes stored
 * values and computed totals, rounds every cell, then calls EndWrite with a flag that is true when
 * mAction is Consult, Import or Print. Each matching SetNavigatorWith… method reads the same cells
 * back into insDPN25 through LibConvert, leaving out rows that only hold computed totals. The
 * KeyDown handlers chain the tabs in order, let the company's residency decide whether sections G
 * and J are visited, and pass any other key to CheckForSpecialKeys.
 */
using System;
using Syncfusion.Windows.Forms.Grid;
using LibCyretra.Base;
using LibCyretra.DefGen;
using System.Xml.XPath;
using LibCyretra.Navigator;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Der
{
	public partial class frmDPN25Input:LibFrmBaseInput
	{
		#region Planilla EState demostrativo

		#region Planillas a Data
		/// <summary>
		/// Fills section E. Array index i lands on row i + 3, so index 0 goes to row 3 and index 10
		/// to row 13. The loop runs NumeroDeFilasDPNEstadoDemostrativo times. After the loop, the
		/// total rows are overwritten with values computed by insDPN25. Rounding and EndWrite come
		/// last, so the totals are rounded too.
		/// </summary>
		private void SetPlanillaSeccionEWithNavigator(GridControl refGrid)
		{
			int indexRow;
			int indexArreglo;
			insPlanillaGeneral.InitWrite(refGrid);
			indexRow = 3;
			for (indexArreglo = 0; indexArreglo < insDPN25.NumeroDeFilasDPNEstadoDemostrativo; indexArreglo++)
			{
				// Row 38 (array index 35) is never written here, and no total is written there
				// later, so that cell keeps whatever it already held.
				if (indexRow != 38)
				{
					// Each stored amount passes through ConvertirMontoBsABsFSiAplica before
					// display, so the cell may show a converted figure rather than the raw
					// DatosContables value.
					refGrid[indexRow, 2].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.ArrayDPNEstadoDemostrativo[indexArreglo].DatosContables);
				}
				indexRow++;
			}
			// These writes must follow the loop. Each one replaces what the loop put on that row:
			// row 13 held index 10, row 18 held 15, row 21 held 18, and row 48 held 45.
			refGrid[13, 2].CellValue = insDPN25.CalculaTotalIngresosNetosFila11();
			refGrid[18, 2].CellValue = insDPN25.CalculaTotalComprasNetasFila15();
			refGrid[19, 2].CellValue = insDPN25.CalculaTotalMercanciaDisponibleFila16();
			refGrid[21, 2].CellValue = insDPN25.CalculaTotalCostoDeVentasMercanciaVendidaFila18();
			refGrid[26, 2].CellValue = insDPN25.CalculaTotalCostoPrimoFila23();
			refGrid[34, 2].CellValue = insDPN25.CalculaTotalCostoDeVentasProductosTerminadosFila31();
			refGrid[37, 2].CellValue = insDPN25.CalculaTotalCostoDeVentasFila34();
			refGrid[47, 2].CellValue = insDPN25.CalculaTotalGastosFila43();
			refGrid[48, 2].CellValue = insDPN25.CalculaUtilidadOPerdidaDelEjercicioContableFila44();
			// Only one of the two inflation-adjustment rows gets a value. A profit goes to row 59
			// as is. Otherwise the total is negated into row 65, so a total of -500 shows as 500
			// there. The other row keeps its previous content.
			if (insDPN25.ElAjustePorInflacionDioUtilidad())
			{
				refGrid[59, 2].CellValue = insDPN25.TotalReajustePorInflacion();
			}
			else
			{
				refGrid[65, 2].CellValue = insDPN25.TotalReajustePorInflacion() * -1;
			}
			// The reconciliation plus and minus rows are computed after the inflation branch, in
			// the same call sequence each time.
			refGrid[60, 2].CellValue = insDPN25.CalculaConciliacionRentasMasFila54();
			refGrid[66, 2].CellValue = insDPN25.CalculaConciliacionRentasMenosFila60();
			refGrid[67, 2].CellValue = insDPN25.CalculaUtilidadOPerdidaFiscal();
			refGrid[70, 2].CellValue = insDPN25.CalculaEnriqoPerdidaFiscalTerritorial();
			// Rounding runs after every value and total is in place, so computed rows are rounded
			// the same way as entered ones.
			RedondeaTodasLasCasillasSiAplica(refGrid);
			// Must be the last call, pairing with InitWrite at the start of the method.
			insPlanillaGeneral.EndWrite(refGrid, mAction == eAccionSR.Consult || mAction == eAccionSR.Import || mAction == eAccionSR.Print);
		}


		#endregion
		#region Data a Planillas

		/// <summary>
		/// Reads section E back into ArrayDPNEstadoDemostrativo. Each block keeps the same offset,
		/// row = index + 3, used when writing. Indices 10, 11, 15, 16, 18, 23, 31, 34, 35, 44 to
		/// 47, 56 to 58, 62 to 64, and those from 67 up are not read, so they keep their current
		/// array values.
		/// </summary>
		private void SetNavigatorWithPlanillaSeccionE(GridControl refGrid)
		{
			int indexArreglo;
			int indexRow;
			indexRow = 3;
			// Indices 0 to 9 come from rows 3 to 12 via CellValue. The later blocks read the
			// cell's Text instead.
			for (indexArreglo = 0; indexArreglo < 10; indexArreglo++)
			{
				insDPN25.ArrayDPNEstadoDemostrativo[indexArreglo].DatosContables = LibConvert.ToDec(refGrid[indexRow, 2].CellValue);
				indexRow++;
			}
			// Arreglo 12 a Arreglo 14
			indexRow = 15;
			// Indices 12 to 14 map to rows 15 to 17, which skips rows 13 and 14.
			for (indexArreglo = 12; indexArreglo < 15; indexArreglo++)
			{
				insDPN25.ArrayDPNEstadoDemostrativo[indexArreglo].DatosContables = LibConvert.ToDec(refGrid[indexRow, 2].CellValue);
				indexRow++;
			}
			// Arreglo[17]
			insDPN25.ArrayDPNEstadoDemostrativo[17].DatosContables = LibConvert.ToDec(refGrid[20, 2].Text);
			// Arreglo 19 a Arreglo 22
			indexRow = 22;
			// Indices 19 to 22 map to rows 22 to 25, which skips row 21, the computed cost of
			// goods sold.
			for (indexArreglo = 19; indexArreglo < 23; indexArreglo++)
			{
				insDPN25.ArrayDPNEstadoDemostrativo[indexArreglo].DatosContables = LibConvert.ToDec(refGrid[indexRow, 2].Text);
				indexRow++;
			}
			// Arreglo 24 a Arreglo 30
			indexRow = 27;
			// Indices 24 to 30 map to rows 27 to 33, which skips row 26, the computed prime cost.
			for (indexArreglo = 24; indexArreglo < 31; indexArreglo++)
			{
				insDPN25.ArrayDPNEstadoDemostrativo[indexArreglo].DatosContables = LibConvert.ToDec(refGrid[indexRow, 2].Text);
				indexRow++;
			}
			// Arreglo 32 a Arreglo 33
			indexRow = 35;
			// Indices 32 and 33 map to rows 35 and 36. Rows 34, 37 and 38 are left out.
			for (indexArreglo = 32; indexArreglo < 34; indexArreglo++)
			{
				insDPN25.ArrayDPNEstadoDemostrativo[indexArreglo].DatosContables = LibConvert.ToDec(refGrid[indexRow, 2].Text);
				indexRow++;
			}
			//Arreglo 36 a Arreglo 43
			indexRow = 39;
			// Indices 36 to 43 map to rows 39 to 46. The computed rows 47 and 48 follow and are
			// not read.
			for (indexArreglo = 36; indexArreglo < 44; indexArreglo++)
			{
				insDPN25.ArrayDPNEstadoDemostrativo[indexArreglo].DatosContables = LibConvert.ToDec(refGrid[indexRow, 2].Text);
				indexRow++;
			}
			// Arreglo 48 a Arreglo 55
			indexRow = 51;
			// Indices 48 to 55 map to rows 51 to 58.
			for (indexArreglo = 48; indexArreglo < 56; indexArreglo++)
			{
				insDPN25.ArrayDPNEstadoDemostrativo[indexArreglo].DatosContables = LibConvert.ToDec(refGrid[indexRow, 2].Text);
				indexRow++;
			}
			// Arreglo 59 a Arreglo 61
			indexRow = 62;
			// Indices 59 to 61 map to rows 62 to 64, between the reconciliation rows 59/60 and
			// 65/66.
			for (indexArreglo = 59; indexArreglo < 62; indexArreglo++)
			{
				insDPN25.ArrayDPNEstadoDemostrativo[indexArreglo].DatosContables = LibConvert.ToDec(refGrid[indexRow, 2].Text);
				indexRow++;
			}
			// Arreglo 65 a Arreglo 66
			indexRow = 68;
			// Indices 65 and 66 map to rows 68 and 69. Rows 67 and 70 are computed and not read.
			for (indexArreglo = 65; indexArreglo < 67; indexArreglo++)
			{
				insDPN25.ArrayDPNEstadoDemostrativo[indexArreglo].DatosContables = LibConvert.ToDec(refGrid[indexRow, 2].Text);
				indexRow++;
			}
		}
		#endregion

		#endregion
		#region Planilla Conciliacion Fiscal

		#region Planillas a Data

		/// <summary>
		/// Fills section F from ArrayDPNEstadoDemostrativoFET, putting index i on row i + 2. Rows 5
		/// and 8 (indices 3 and 6) are then overwritten with totals computed by insDPN25.
		/// </summary>
		private void SetPlanillaSeccionFWithNavigator(GridControl refGrid)
		{
			int indexRow;
			int indexArreglo;
			indexRow = 2;
			insPlanillaGeneral.InitWrite(refGrid);
			for (indexArreglo = 0; indexArreglo < insDPN25.NumeroDeFilasDPNEstadoDemostrativoFET; indexArreglo++)
			{
				refGrid[indexRow, 2].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.ArrayDPNEstadoDemostrativoFET[indexArreglo].DatosContables);
				indexRow++;
			}
			refGrid[5, 2].CellValue = insDPN25.CalculaUtilidadOPerdidaSeccionF();
			refGrid[8, 2].CellValue = insDPN25.CalculaEnriquecimientoOPerdidaSeccionF();
			RedondeaTodasLasCasillasSiAplica(refGrid);
			insPlanillaGeneral.EndWrite(refGrid, mAction == eAccionSR.Consult || mAction == eAccionSR.Import || mAction == eAccionSR.Print);
		}

		#endregion
		#region Data a Planillas

		/// <summary>
		/// Reads section F back using the same row = index + 2 mapping. Both counters advance in
		/// the for header, so the skip for rows 5 and 8 still moves to the next row and index
		/// together. Indices 3 and 6 keep their current array values.
		/// </summary>
		private void SetNavigatorWithPlanillaSeccionF(GridControl refGrid)
		{
			int indexArreglo;
			int indexRow;
			indexRow = 2;
			for (indexArreglo = 0; indexArreglo < insDPN25.NumeroDeFilasDPNEstadoDemostrativoFET; indexArreglo++, indexRow++)
			{
				// Rows 5 and 8 hold the computed profit/loss and enrichment totals, so nothing is
				// read from them.
				switch (indexRow)
				{
					case 5:
					case 8:
						{
							break;
						}
					default:
						{
							insDPN25.ArrayDPNEstadoDemostrativoFET[indexArreglo].DatosContables = LibConvert.ToDec(refGrid[indexRow, 2].CellValue);
							break;
						}
				}
			}
		}
		#endregion
		#endregion
		#region Planilla Ajuste anual por inflacion (imponible y no imponible)

		#region Planillas a Data

		/// <summary>
		/// Writes the six section G amounts into column 2, rows 2 to 7, each through the same
		/// conversion helper.
		/// </summary>
		private void SetPlanillaSeccionGWithNavigator(GridControl refGrid)
		{
			insPlanillaGeneral.InitWrite(refGrid);
			refGrid[2, 2].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.InstitutosDocentes);
			refGrid[3, 2].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.PrimasDeSeguro);
			refGrid[4, 2].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.InteresePorPrestamo);
			refGrid[5, 2].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.GastosMedicos);
			refGrid[6, 2].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.TotalDesgravamenesEnBs);
			refGrid[7, 2].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.TotalDesgravamenUnicoEnBs);
			RedondeaTodasLasCasillasSiAplica(refGrid);
			insPlanillaGeneral.EndWrite(refGrid, mAction == eAccionSR.Consult || mAction == eAccionSR.Import || mAction == eAccionSR.Print);
		}

		#endregion
		#region Data a Planillas

		/// <summary>
		/// Reads the same six cells back with LibConvert.ToDec. The two totals in rows 6 and 7 are
		/// taken as shown in the grid rather than recomputed.
		/// </summary>
		private void SetNavigatorWithPlanillaSeccionG(GridControl refGrid)
		{
			insDPN25.InstitutosDocentes = LibConvert.ToDec(refGrid[2, 2].CellValue);
			insDPN25.PrimasDeSeguro = LibConvert.ToDec(refGrid[3, 2].CellValue);
			insDPN25.InteresePorPrestamo = LibConvert.ToDec(refGrid[4, 2].CellValue);
			insDPN25.GastosMedicos = LibConvert.ToDec(refGrid[5, 2].CellValue);
			insDPN25.TotalDesgravamenesEnBs = LibConvert.ToDec(refGrid[6, 2].CellValue);
			insDPN25.TotalDesgravamenUnicoEnBs = LibConvert.ToDec(refGrid[7, 2].CellValue);
		}

		#endregion
		#endregion
		#region Planilla perdida por venta de no imponible

		#region Planillas a Data
		/// <summary>
		/// Each of the three period rows holds from-date, to-date and amount in columns 1 to 3. Row
		/// 6 holds the total loss from insDPN25.TotalPerdidas, converted like the period amounts.
		/// </summary>
		private void SetPlanillaSeccionHWithNavigator(GridControl refGrid)
		{
			// Dates go into the grid as stored. Only the amounts pass through
			// ConvertirMontoBsABsFSiAplica.
			insPlanillaGeneral.InitWrite(refGrid);
			refGrid[3, 1].CellValue = insDPN25.Periodo1desde;
			refGrid[3, 2].CellValue = insDPN25.Periodo1Hasta;
			refGrid[3, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.Perdida1);
			refGrid[4, 1].CellValue = insDPN25.Periodo2Desde;
			refGrid[4, 2].CellValue = insDPN25.Periodo2Hasta;
			refGrid[4, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.Perdida2);
			refGrid[5, 1].CellValue = insDPN25.Periodo3Desde;
			refGrid[5, 2].CellValue = insDPN25.Periodo3Hasta;
			refGrid[5, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.Perdida3);
			refGrid[6, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.TotalPerdidas);
			RedondeaTodasLasCasillasSiAplica(refGrid);
			insPlanillaGeneral.EndWrite(refGrid, mAction == eAccionSR.Consult || mAction == eAccionSR.Import || mAction == eAccionSR.Print);
		}
		#endregion

		#region Data a Planillas
		private void SetNavigatorWithPlanillaSeccionH(GridControl refGrid)
		{
			// Dates are parsed from the cell Text with LibConvert.ToDate, while amounts come from
			// CellValue. The total in row 6 is read from the grid, not summed from rows 3 to 5.
			insDPN25.Periodo1desde = LibConvert.ToDate(refGrid[3, 1].Text);
			insDPN25.Periodo1Hasta = LibConvert.ToDate(refGrid[3, 2].Text);
			insDPN25.Perdida1 = LibConvert.ToDec(refGrid[3, 3].CellValue);
			insDPN25.Periodo2Desde = LibConvert.ToDate(refGrid[4, 1].Text);
			insDPN25.Periodo2Hasta = LibConvert.ToDate(refGrid[4, 2].Text);
			insDPN25.Perdida2 = LibConvert.ToDec(refGrid[4, 3].CellValue);
			insDPN25.Periodo3Desde = LibConvert.ToDate(refGrid[5, 1].Text);
			insDPN25.Periodo3Hasta = LibConvert.ToDate(refGrid[5, 2].Text);
			insDPN25.Perdida3 = LibConvert.ToDec(refGrid[5, 3].CellValue);
			insDPN25.TotalPerdidas = LibConvert.ToDec(refGrid[6, 3].CellValue);
		}


		#endregion
		#endregion
		#region Planilla enajenaciones futuras

		#region Planillas a Data

		private void SetPlanillaSeccionIWithNavigator(GridControl refGrid)
		{
			insPlanillaGeneral.InitWrite(refGrid);
			refGrid[4, 1].CellValue = insDPN25.EjFuturoDesde1;
			refGrid[4, 2].CellValue = insDPN25.EJFuturoHasta1;
			refGrid[4, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.MontoEjFuturo1);

			refGrid[5, 1].CellValue = insDPN25.EjFuturoDesde2;
			refGrid[5, 2].CellValue = insDPN25.EJFuturoHasta2;
			refGrid[5, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.MontoEjFuturo2);

			refGrid[6, 1].CellValue = insDPN25.EjFuturoDesde3;
			refGrid[6, 2].CellValue = insDPN25.EJFuturoHasta3;
			refGrid[6, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.MontoEjFuturo3);

			refGrid[7, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.TotalEjFuturo);
			RedondeaTodasLasCasillasSiAplica(refGrid);
			insPlanillaGeneral.EndWrite(refGrid, mAction == eAccionSR.Consult || mAction == eAccionSR.Import || mAction == eAccionSR.Print);
		}
		#endregion

		#region Data a Planillas

		private void SetNavigatorWithPlanillaSeccionI(GridControl refGrid)
		{
			insDPN25.EjFuturoDesde1 = LibConvert.ToDate(refGrid[4, 1].Text);
			insDPN25.EJFuturoHasta1 = LibConvert.ToDate(refGrid[4, 2].Text);
			insDPN25.MontoEjFuturo1 = LibConvert.ToDec(refGrid[4, 3].CellValue);
			insDPN25.EjFuturoDesde2 = LibConvert.ToDate(refGrid[5, 1].Text);
			insDPN25.EJFuturoHasta2 = LibConvert.ToDate(refGrid[5, 2].Text);
			insDPN25.MontoEjFuturo2 = LibConvert.ToDec(refGrid[5, 3].CellValue);
			insDPN25.EjFuturoDesde3 = LibConvert.ToDate(refGrid[6, 1].Text);
			insDPN25.EJFuturoHasta3 = LibConvert.ToDate(refGrid[6, 2].Text);
			insDPN25.MontoEjFuturo3 = LibConvert.ToDec(refGrid[6, 3].CellValue);
			insDPN25.TotalEjFuturo = LibConvert.ToDec(refGrid[7, 3].CellValue);
		}
		#endregion
		#endregion
		#region Planilla aporte patronal por actividad empresarial

		#region Planillas a Data
		/// <summary>
		/// Section J has four columns per row: from-date, to-date, planilla number and amount. The
		/// planilla number is written unconverted. The total goes in row 6, column 4.
		/// </summary>
		private void SetPlanillaSeccionJWithNavigator(GridControl refGrid)
		{
			insPlanillaGeneral.InitWrite(refGrid);
			refGrid[3, 1].CellValue = insDPN25.AE_Desde1;
			refGrid[3, 2].CellValue = insDPN25.AE_Hasta1;
			refGrid[3, 3].CellValue = insDPN25.NroPlanilla1;
			refGrid[3, 4].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.AE_Monto1);

			refGrid[4, 1].CellValue = insDPN25.AE_Desde2;
			refGrid[4, 2].CellValue = insDPN25.AE_Hasta2;
			refGrid[4, 3].CellValue = insDPN25.NroPlanilla2;
			refGrid[4, 4].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.AE_Monto2);


			refGrid[5, 1].CellValue = insDPN25.AE_Desde3;
			refGrid[5, 2].CellValue = insDPN25.AE_Hasta3;
			refGrid[5, 3].CellValue = insDPN25.NroPlanilla3;
			refGrid[5, 4].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.AE_Monto3);

			refGrid[6, 4].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.TotalExcedenteActEmp);
			RedondeaTodasLasCasillasSiAplica(refGrid);
			insPlanillaGeneral.EndWrite(refGrid, mAction == eAccionSR.Consult || mAction == eAccionSR.Import || mAction == eAccionSR.Print);
		}
		#endregion
		#region Data a Planillas

		/// <summary>
		/// Reads section J back. The planilla number is kept as text via LibConvert.ToStr, and the
		/// total is taken from row 6, column 4.
		/// </summary>
		private void SetNavigatorWithPlanillaSeccionJ(GridControl refGrid)
		{
			insDPN25.AE_Desde1 = LibConvert.ToDate(refGrid[3, 1].Text);
			insDPN25.AE_Hasta1 = LibConvert.ToDate(refGrid[3, 2].Text);
			insDPN25.NroPlanilla1 = LibConvert.ToStr(refGrid[3, 3].Text);
			insDPN25.AE_Monto1 = LibConvert.ToDec(refGrid[3, 4].CellValue);

			insDPN25.AE_Desde2 = LibConvert.ToDate(refGrid[4, 1].Text);
			insDPN25.AE_Hasta2 = LibConvert.ToDate(refGrid[4, 2].Text);
			insDPN25.NroPlanilla2 = LibConvert.ToStr(refGrid[4, 3].Text);
			insDPN25.AE_Monto2 = LibConvert.ToDec(refGrid[4, 4].CellValue);

			insDPN25.AE_Desde3 = LibConvert.ToDate(refGrid[5, 1].Text);
			insDPN25.AE_Hasta3 = LibConvert.ToDate(refGrid[5, 2].Text);
			insDPN25.NroPlanilla3 = LibConvert.ToStr(refGrid[5, 3].Text);
			insDPN25.AE_Monto3 = LibConvert.ToDec(refGrid[5, 4].CellValue);
			insDPN25.TotalExcedenteActEmp = LibConvert.ToDec(refGrid[6, 4].CellValue);
		}
		/// <summary>
		/// Reads section K from rows 3 and 4. Ejercicio, DeclH and PlanillaNo are copied as raw
		/// cell text without conversion, and the amounts use ToDec. The total comes from row 5,
		/// column 4.
		/// </summary>
		private void SetNavigatorWithPlanillaSeccionK(GridControl refGrid)
		{
			insDPN25.Ejercicio1 = refGrid[3, 1].Text;
			insDPN25.DeclH1 = refGrid[3, 2].Text;
			insDPN25.PlanillaNo1 = refGrid[3, 3].Text;
			insDPN25.ExcesoMonto1 = LibConvert.ToDec(refGrid[3, 4].CellValue);
			insDPN25.Ejercicio2 = refGrid[4, 1].Text;
			insDPN25.DeclH2 = refGrid[4, 2].Text;
			insDPN25.PlanillaNo2 = refGrid[4, 3].Text;
			insDPN25.ExcesoMonto2 = LibConvert.ToDec(refGrid[4, 4].CellValue);
			insDPN25.TotalExcedente = LibConvert.ToDec(refGrid[5, 4].CellValue);
		}
		#endregion
		#endregion
		#region Planilla exceso actividad empresarial

		#region Planillas a Data
		/// <summary>
		/// Writes section K: two rows of exercise, declaration and planilla text in columns 1 to 3,
		/// with the amount in column 4 and the total in row 5, column 4. Only the amounts are
		/// converted.
		/// </summary>
		private void SetPlanillaSeccionKWithNavigator(GridControl refGrid)
		{
			insPlanillaGeneral.InitWrite(refGrid);
			refGrid[3, 1].CellValue = insDPN25.Ejercicio1;
			refGrid[3, 2].CellValue = insDPN25.DeclH1;
			refGrid[3, 3].CellValue = insDPN25.PlanillaNo1;
			refGrid[3, 4].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.ExcesoMonto1);
			refGrid[4, 1].CellValue = insDPN25.Ejercicio2;
			refGrid[4, 2].CellValue = insDPN25.DeclH2;
			refGrid[4, 3].CellValue = insDPN25.PlanillaNo2;
			refGrid[4, 4].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.ExcesoMonto2);
			refGrid[5, 4].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.TotalExcedente);
			RedondeaTodasLasCasillasSiAplica(refGrid);
			insPlanillaGeneral.EndWrite(refGrid, mAction == eAccionSR.Consult || mAction == eAccionSR.Import || mAction == eAccionSR.Print);
		}


		#endregion

		#region Data a Planillas

		/// <summary>
		/// Reads exactly the same cells into the same insDPN25 members as
		/// SetNavigatorWithPlanillaSeccionK. C# treats the two names as distinct methods because
		/// they differ in case.
		/// </summary>
		private void SetNAvigatorWithPlanillaSeccionK(GridControl refGrid)
		{
			insDPN25.Ejercicio1 = refGrid[3, 1].Text;
			insDPN25.DeclH1 = refGrid[3, 2].Text;
			insDPN25.PlanillaNo1 = refGrid[3, 3].Text;
			insDPN25.ExcesoMonto1 = LibConvert.ToDec(refGrid[3, 4].CellValue);
			insDPN25.Ejercicio2 = refGrid[4, 1].Text;
			insDPN25.DeclH2 = refGrid[4, 2].Text;
			insDPN25.PlanillaNo2 = refGrid[4, 3].Text;
			insDPN25.ExcesoMonto2 = LibConvert.ToDec(refGrid[4, 4].CellValue);
			insDPN25.TotalExcedente = LibConvert.ToDec(refGrid[5, 4].CellValue);
		}


		#endregion
		#endregion
		#region Planilla enriquecimiento

		#region Planillas a Data
		/// <summary>
		/// Writes the six section L amounts into column 2, rows 2 to 7, each converted.
		/// </summary>
		private void SetPlanillaSeccionLWithNavigator(GridControl refGrid)
		{
			insPlanillaGeneral.InitWrite(refGrid);
			refGrid[2, 2].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.K_Regalias);
			refGrid[3, 2].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.K_DividendosMineros);
			refGrid[4, 2].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.K_DividendosPetroleros);
			refGrid[5, 2].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.K_OtrosDividendos);
			refGrid[6, 2].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.K_GanaciasFortuitas);
			refGrid[7, 2].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.K_EnriquecimientoNeto);
			RedondeaTodasLasCasillasSiAplica(refGrid);
			insPlanillaGeneral.EndWrite(refGrid, mAction == eAccionSR.Consult || mAction == eAccionSR.Import || mAction == eAccionSR.Print);
		}


		#endregion
		#region Data a Planillas

		/// <summary>
		/// Reads the section L cells back. The net enrichment in row 7 is stored as shown, not
		/// recomputed from rows 2 to 6.
		/// </summary>
		private void SetNavigatorWithPlanillaSeccionL(GridControl refGrid)
		{
			insDPN25.K_Regalias = LibConvert.ToDec(refGrid[2, 2].CellValue);
			insDPN25.K_DividendosMineros = LibConvert.ToDec(refGrid[3, 2].CellValue);
			insDPN25.K_DividendosPetroleros = LibConvert.ToDec(refGrid[4, 2].CellValue);
			insDPN25.K_OtrosDividendos = LibConvert.ToDec(refGrid[5, 2].CellValue);
			insDPN25.K_GanaciasFortuitas = LibConvert.ToDec(refGrid[6, 2].CellValue);
			insDPN25.K_EnriquecimientoNeto = LibConvert.ToDec(refGrid[7, 2].CellValue);
		}
		#endregion
		#endregion
		#region Implementacion manejo de teclas
		/// <summary>
		/// Keys.Next and Keys.Prior are the PageDown and PageUp keys. From section A, PageDown goes
		/// straight to section C, and PageUp wraps around to the last section, L. Any exception is
		/// shown through LibError.Show instead of escaping the event handler.
		/// </summary>
		private void PlanillaSeccionA_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Next)
				{
					tbcDPN25.SelectedTab = tbpSeccionC;
					insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionC, "C");
				}
				else if (e.KeyCode == Keys.Prior)
				{
					tbcDPN25.SelectedTab = tbpSeccionL;
					insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionL, "L");
				}
				else
				{
					// Every key other than PageDown or PageUp is handed to CheckForSpecialKeys
					// with the original sender and arguments.
					CheckForSpecialKeys(sender, e);
				}
			}
			catch(Exception loEx)
			{
				LibError.Show(loEx);
			}
		}
		/// <summary>
		/// PageUp from section C returns to tab A, and focus goes to the chkEsDeclSustitutiva check
		/// box through LibBaseApi.SetFocus rather than to a grid cell.
		/// </summary>
		private void gcuSeccionC_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Next)
				{
					tbcDPN25.SelectedTab = tbpSeccionD;
					insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionD, "D");
				}
				else if (e.KeyCode == Keys.Prior)
				{
					tbcDPN25.SelectedTab = tbpSeccionA;
					LibBaseApi.SetFocus(this, chkEsDeclSustitutiva);
				}
				else
				{
					CheckForSpecialKeys(sender, e);
				}
			}
			catch (Exception loEx)
			{
				LibError.Show(loEx);
			}
		}
		/// <summary>
		/// Section D sits between C and E: PageDown moves to E and PageUp to C, each focusing the
		/// first editable cell of that section.
		/// </summary>
		private void gcuSeccionD_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Next)
				{
					tbcDPN25.SelectedTab = tbpSeccionE;
					insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionE, "E");
				}
				else if (e.KeyCode == Keys.Prior)
				{
					tbcDPN25.SelectedTab = tbpSeccionC;
					insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionC, "C");
				}
				else
				{
					CheckForSpecialKeys(sender, e);
				}
			}
			catch (Exception loEx)
			{
				LibError.Show(loEx);
			}
		}
		/// <summary>
		/// Section E moves forward to F and back to D.
		/// </summary>
		private void gcuSeccionE_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Next)
				{
					tbcDPN25.SelectedTab = tbpSeccionF;
					insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionF, "F");
				}
				else if (e.KeyCode == Keys.Prior)
				{
					tbcDPN25.SelectedTab = tbpSeccionD;
					insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionD, "D");
				}
				else
				{
					CheckForSpecialKeys(sender, e);
				}
			}
			catch (Exception loEx)
			{
				LibError.Show(loEx);
			}
		}
		/// <summary>
		/// PageDown from F depends on clsCompaniaActual.ResidenteSN: a resident company goes to
		/// section G, and otherwise G is skipped and section H opens.
		/// </summary>
		private void gcuSeccionF_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Next)
				{
					if (clsCompaniaActual.ResidenteSN)
					{
						tbcDPN25.SelectedTab = tbpSeccionG;
						insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionG, "G");
					}
					else
					{
						tbcDPN25.SelectedTab = tbpSeccionH;
						insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionH, "H");
					}
				}
				else if (e.KeyCode == Keys.Prior)
				{
					tbcDPN25.SelectedTab = tbpSeccionE;
					insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionE, "E");
				}
				else
				{
					CheckForSpecialKeys(sender, e);
				}
			}
			catch (Exception loEx)
			{
				LibError.Show(loEx);
			}
		}
		/// <summary>
		/// Section G is reached only along the resident path, and it leads to H or back to F.
		/// </summary>
		private void gcuSeccionG_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Next)
				{
					tbcDPN25.SelectedTab = tbpSeccionH;
					insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionH, "H");
				}
				else if (e.KeyCode == Keys.Prior)
				{
					tbcDPN25.SelectedTab = tbpSeccionF;
					insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionF, "F");
				}
				else
				{
					CheckForSpecialKeys(sender, e);
				}
			}
			catch (Exception loEx)
			{
				LibError.Show(loEx);
			}
		}
		/// <summary>
		/// PageUp from H mirrors the forward rule from F: it returns to G for a resident company
		/// and to F otherwise. PageDown always goes to I.
		/// </summary>
		private void gcuSeccionH_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Prior)
				{
					if (clsCompaniaActual.ResidenteSN)
					{
						tbcDPN25.SelectedTab = tbpSeccionG;
						insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionG, "G");
					}
					else
					{
						tbcDPN25.SelectedTab = tbpSeccionF;
						insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionF, "F");
					}
				}
				else if (e.KeyCode == Keys.Next)
				{
					tbcDPN25.SelectedTab = tbpSeccionI;
					insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionI, "I");
				}
				else
				{
					CheckForSpecialKeys(sender, e);
				}
			}
			catch (Exception loEx)
			{
				LibError.Show(loEx);
			}
		}
		private void gcuSeccionI_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Next)
				{
					if (clsCompaniaActual.ResidenteSN)
					{
						tbcDPN25.SelectedTab = tbpSeccionJ;
						insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionJ, "J");
					}
					else
					{
						tbcDPN25.SelectedTab = tbpSeccionK;
						insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionK, "K");
					}
				}
				else if (e.KeyCode == Keys.Prior)
				{
					tbcDPN25.SelectedTab = tbpSeccionH;
					insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionH, "H");
				}
				else
				{
					CheckForSpecialKeys(sender, e);
				}
			}
			catch (Exception loEx)
			{
				LibError.Show(loEx);
			}
		}
		#endregion
	}
}
