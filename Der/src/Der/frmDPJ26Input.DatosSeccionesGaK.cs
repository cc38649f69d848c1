/*
 * Moves declaration data between the insDPJ26 object and the grids for sections G to K, and drives
 * keyboard navigation between the section tabs. Each SetPlanillaSeccionXWithNavigator method
 * writes object fields into fixed grid cells. It brackets those writes with
 * insPlanillaGeneral.InitWrite and EndWrite. Amounts pass through ConvertirMontoBsABsFSiAplica and
 * dates are written as they are. Each matching SetNavigatorWithPlanillaSeccionX method reads the
 * same cells back, so the row and column coordinates in a pair must stay in step. Section J has
 * two cell layouts, chosen by clsParametrosGeneralesActual.CargaDeDpj26EnBaseA, and that setting
 * also picks which section C tab the PageUp/PageDown handlers open.
 */
using System;
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.DefGen;
using Der;

namespace Der
{
	public partial class frmDPJ26Input: LibCyretra.Navigator.LibFrmBaseInput
	{
        #region Seccion_G
        /// <summary>
        /// Section G holds three loss periods in rows 4 to 6, with from-date, to-date and amount in
        /// columns 1 to 3, and the total loss in row 7, column 3. SetNavigatorWithPlanillaSeccionG
        /// reads rows 4 to 6 at the same coordinates.
        /// </summary>
        private void SetPlanillaSeccionGWithNavigator(Syncfusion.Windows.Forms.Grid.GridControl refGrid) {
			insPlanillaGeneral.InitWrite(refGrid);
			//Monto de las Perdidas
            refGrid[4, 1].CellValue = insDPJ26.Periodo1desde;
            refGrid[4, 2].CellValue = insDPJ26.Periodo1Hasta;
            // Only amounts go through the currency conversion. Period dates are stored in the cell
            // unchanged.
            refGrid[4, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.Perdida1);

            refGrid[5, 1].CellValue = insDPJ26.Periodo2Desde;
            refGrid[5, 2].CellValue = insDPJ26.Periodo2Hasta;
            refGrid[5, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.Perdida2);

            refGrid[6, 1].CellValue = insDPJ26.Periodo3Desde;
            refGrid[6, 2].CellValue = insDPJ26.Periodo3Hasta;
            refGrid[6, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.Perdida3);

            refGrid[7, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.TotalPerdidas);

            // Rounding runs after every cell of the section has been filled, so the total row is
            // rounded along with the detail rows.
            RedondeaTodasLasCasillasSiAplica(refGrid);
			// The flag given to EndWrite is true only while mAction is Update, ReverseSustDecl or
			// CalcularValoresEnForma. For Insert or any other action it is false. The same
			// expression closes every section writer in this file.
			insPlanillaGeneral.EndWrite(refGrid, mAction == eAccionSR.Update || mAction == eAccionSR.ReverseSustDecl || mAction == eAccionSR.CalcularValoresEnForma);
		}

		/// <summary>
		/// Dates are parsed from each cell's Text, and amounts are taken from CellValue through
		/// LibConvert.ToDec. No reverse currency conversion is applied here, so the object receives
		/// the amounts as they appear in the grid.
		/// </summary>
		private void SetNavigatorWithPlanillaSeccionG(Syncfusion.Windows.Forms.Grid.GridControl refGrid) {
            insDPJ26.Periodo1desde   = LibConvert.ToDate(refGrid[4, 1].Text);
            insDPJ26.Periodo1Hasta = LibConvert.ToDate(refGrid[4, 2].Text);
            insDPJ26.Perdida1 = LibConvert.ToDec(refGrid[4, 3].CellValue);

            insDPJ26.Periodo2Desde = LibConvert.ToDate(refGrid[5, 1].Text);
            insDPJ26.Periodo2Hasta = LibConvert.ToDate(refGrid[5, 2].Text);
            insDPJ26.Perdida2 = LibConvert.ToDec(refGrid[5, 3].CellValue);

            insDPJ26.Periodo3Desde = LibConvert.ToDate(refGrid[6, 1].Text);
            insDPJ26.Periodo3Hasta = LibConvert.ToDate(refGrid[6, 2].Text);
            insDPJ26.Perdida3 = LibConvert.ToDec(refGrid[6, 3].CellValue);
        }
		#endregion Seccion_G
		#region Seccion_H
		/// <summary>
		/// Section H uses rows 3 to 9, with the MN_ field in column 2 and the TR_ field in column
		/// 3, and the total in row 10, column 3. Row 5 is the exception: it has only column 3,
		/// holding ExcedenteOtraActividad.
		/// </summary>
		private void SetPlanillaSeccionHWithNavigator(Syncfusion.Windows.Forms.Grid.GridControl refGrid) {
			insPlanillaGeneral.InitWrite(refGrid);
            //Monto de los Rebajas por Inversión en Actividad de Exploración de Hidrocarburos IN.11
			refGrid[3, 2].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.MN_PorInvPetrolera);
			refGrid[3, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.TR_PorInvPetrolera);
            //Monto de los Rebajas por Adiciones o Extensiones de Plantas en Funcionamiento IN.12
            refGrid[4, 2].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.MN_PorNuevaInversion); ;
            refGrid[4, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.TR_PorNuevaInversion);
            // Row 5 has no column-2 value. SetNavigatorWithPlanillaSeccionH reads only column 3
            // for this row as well.
            refGrid[5, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ExcedenteOtraActividad);
            //Monto de los Rebajas por Actividades Industriales IN.13
            refGrid[6, 2].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.MN_PorActIndustrial);
			refGrid[6, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.TR_PorActIndustrial);
            //Monto de los Rebajas por Servicios de Turismo IN.14
            refGrid[7, 2].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.MN_PorServTuristico);
			refGrid[7, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.TR_PorServTuristico);
            //Monto de los Rebajas por Actividades Agrícolas o Pecuarias IN.15
            refGrid[8, 2].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.MN_PorActAgricola);
			refGrid[8, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.TR_PorActAgricola);
            //Monto de los Rebajas por Medio Ambiente IN.16
            refGrid[9, 2].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.MN_PorMedioAmbiente);
			refGrid[9, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.TR_PorMedioAmbiente);
            //Total de Rebajas por Influencia en el Estado de Desarrollo IN.17
            refGrid[10, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.TotalRebajasSeccionH);
			RedondeaTodasLasCasillasSiAplica(refGrid);
			insPlanillaGeneral.EndWrite(refGrid, mAction == eAccionSR.Update || mAction == eAccionSR.ReverseSustDecl || mAction == eAccionSR.CalcularValoresEnForma);
		}
		/// <summary>
		/// This method reads back every cell that the Section H writer fills, including the total
		/// in row 10. Moving a field in one method means moving it in the other.
		/// </summary>
		private void SetNavigatorWithPlanillaSeccionH(Syncfusion.Windows.Forms.Grid.GridControl refGrid) {
            insDPJ26.MN_PorInvPetrolera = LibConvert.ToDec(refGrid[3, 2].CellValue);
            insDPJ26.TR_PorInvPetrolera = LibConvert.ToDec(refGrid[3, 3].CellValue);
            insDPJ26.MN_PorNuevaInversion = LibConvert.ToDec(refGrid[4, 2].CellValue);
            insDPJ26.TR_PorNuevaInversion = LibConvert.ToDec(refGrid[4, 3].CellValue);
            insDPJ26.ExcedenteOtraActividad = LibConvert.ToDec(refGrid[5, 3].CellValue);
            insDPJ26.MN_PorActIndustrial = LibConvert.ToDec(refGrid[6, 2].CellValue);
            insDPJ26.TR_PorActIndustrial = LibConvert.ToDec(refGrid[6, 3].CellValue);
            insDPJ26.MN_PorServTuristico= LibConvert.ToDec(refGrid[7, 2].CellValue);
            insDPJ26.TR_PorServTuristico = LibConvert.ToDec(refGrid[7, 3].CellValue);
            insDPJ26.MN_PorActAgricola = LibConvert.ToDec(refGrid[8, 2].CellValue);
            insDPJ26.TR_PorActAgricola = LibConvert.ToDec(refGrid[8, 3].CellValue);
            insDPJ26.MN_PorMedioAmbiente = LibConvert.ToDec(refGrid[9, 2].CellValue);
            insDPJ26.TR_PorMedioAmbiente = LibConvert.ToDec(refGrid[9, 3].CellValue);
            insDPJ26.TotalRebajasSeccionH = LibConvert.ToDec(refGrid[10, 3].CellValue);

        }
		#endregion Seccion_H
		#region Seccion_I
		private void SetPlanillaSeccionIWithNavigator(Syncfusion.Windows.Forms.Grid.GridControl refGrid) {
			insPlanillaGeneral.InitWrite(refGrid);
            refGrid[3, 1].CellValue = insDPJ26.AE_Desde1;
            refGrid[3, 2].CellValue = insDPJ26.AE_Hasta1;
            refGrid[3, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.AE_Monto1);

            refGrid[4, 1].CellValue = insDPJ26.AE_Desde2;
            refGrid[4, 2].CellValue = insDPJ26.AE_Hasta2;
            refGrid[4, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.AE_Monto2);

            refGrid[5, 1].CellValue = insDPJ26.AE_Desde3;
            refGrid[5, 2].CellValue = insDPJ26.AE_Hasta3;
            refGrid[5, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.AE_Monto3);

            refGrid[6, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.TotalExcedenteActEmp);
            // Rounding is applied to the whole grid before EndWrite, matching the order used in
            // the other sections.
            RedondeaTodasLasCasillasSiAplica(refGrid);
			insPlanillaGeneral.EndWrite(refGrid, mAction == eAccionSR.Update || mAction == eAccionSR.ReverseSustDecl || mAction == eAccionSR.CalcularValoresEnForma);
		}

		private void SetNavigatorWithPlanillaSeccionI(Syncfusion.Windows.Forms.Grid.GridControl refGrid) {
            insDPJ26.AE_Desde1 = LibConvert.ToDate(refGrid[3, 1].Text);
            insDPJ26.AE_Hasta1 = LibConvert.ToDate(refGrid[3, 2].Text);
            insDPJ26.AE_Monto1 = LibConvert.ToDec(refGrid[3, 3].CellValue);

            insDPJ26.AE_Desde2 = LibConvert.ToDate(refGrid[4, 1].Text);
            insDPJ26.AE_Hasta2 = LibConvert.ToDate(refGrid[4, 2].Text);
            insDPJ26.AE_Monto2 = LibConvert.ToDec(refGrid[4, 3].CellValue);

            insDPJ26.AE_Desde3 = LibConvert.ToDate(refGrid[5, 1].Text);
            insDPJ26.AE_Hasta3 = LibConvert.ToDate(refGrid[5, 2].Text);
            insDPJ26.AE_Monto3 = LibConvert.ToDec(refGrid[5, 3].CellValue);

            insDPJ26.TotalExcedenteActEmp = LibConvert.ToDec(refGrid[6, 3].CellValue);

        }
		#endregion Seccion_I
		#region Seccion_J
		/// <summary>
		/// Section J has two layouts. When CargaDeDpj26EnBaseA is Anteriores, each row holds
		/// exercise, DeclH, sheet number and amount in columns 1 to 4, with the total at row 5,
		/// column 4. Otherwise each row holds a from-date, a to-date and the amount in columns 1 to
		/// 3, with the total at row 5, column 3.
		/// </summary>
		private void SetPlanillaSeccionJWithNavigator(Syncfusion.Windows.Forms.Grid.GridControl refGrid) {
			if (clsParametrosGeneralesActual.CargaDeDpj26EnBaseA == ePlanillaDPJ26.Anteriores) {
				insPlanillaGeneral.InitWrite(refGrid);
                refGrid[3, 1].CellValue = insDPJ26.Ejercicio1;
                refGrid[3, 2].CellValue = insDPJ26.DeclH1;
                // Exercise, DeclH and sheet number are written without conversion. Only the amount
                // column is converted.
                refGrid[3, 3].CellValue = insDPJ26.PlanillaNo1;
                refGrid[3, 4].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ExcesoMonto1);

                refGrid[4, 1].CellValue = insDPJ26.Ejercicio2;
                refGrid[4, 2].CellValue = insDPJ26.DeclH2;
                refGrid[4, 3].CellValue = insDPJ26.PlanillaNo2;
                refGrid[4, 4].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ExcesoMonto2);

                refGrid[5, 4].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.TotalExcedente);

                RedondeaTodasLasCasillasSiAplica(refGrid);
				insPlanillaGeneral.EndWrite(refGrid, mAction == eAccionSR.Update || mAction == eAccionSR.ReverseSustDecl || mAction == eAccionSR.CalcularValoresEnForma);
				// Returning here keeps the date-based layout below from writing over cells that
				// the Anteriores layout has just filled.
				return;
			}
			// This is the layout used for every CargaDeDpj26EnBaseA value other than Anteriores.
			// ExcesoMonto1, ExcesoMonto2 and TotalExcedente appear in both layouts, each time in
			// the last column.
			insPlanillaGeneral.InitWrite(refGrid);
            refGrid[3, 1].CellValue  = insDPJ26.FechaDesdeEjercicio1;
            refGrid[3, 2].CellValue = insDPJ26.FechaHastaEjercicio1;
            refGrid[3, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ExcesoMonto1);

            refGrid[4, 1].CellValue = insDPJ26.FechaDesdeEjercicio2;
            refGrid[4, 2].CellValue = insDPJ26.FechaHastaEjercicio2;
            refGrid[4, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ExcesoMonto2);

            refGrid[5, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.TotalExcedente);
			RedondeaTodasLasCasillasSiAplica(refGrid);
			insPlanillaGeneral.EndWrite(refGrid, mAction == eAccionSR.Update || mAction == eAccionSR.ReverseSustDecl || mAction == eAccionSR.CalcularValoresEnForma);
		}
		/// <summary>
		/// The reader must test the same setting as the writer, or amounts would be taken from the
		/// wrong column. For example, in the Anteriores layout column 3 holds PlanillaNo1, not
		/// ExcesoMonto1.
		/// </summary>
		private void SetNavigatorWithPlanillaSeccionJ(Syncfusion.Windows.Forms.Grid.GridControl refGrid) {
			if (clsParametrosGeneralesActual.CargaDeDpj26EnBaseA == ePlanillaDPJ26.Anteriores) {
                // In the Anteriores layout the first three columns are copied as raw Text strings,
                // with no conversion.
                insDPJ26.Ejercicio1 = refGrid[3, 1].Text;
                insDPJ26.DeclH1 = refGrid[3, 2].Text;
                insDPJ26.PlanillaNo1 = refGrid[3, 3].Text;
                insDPJ26.ExcesoMonto1 = LibConvert.ToDec(refGrid[3, 4].CellValue);

                insDPJ26.Ejercicio2 = refGrid[4, 1].Text;
                insDPJ26.DeclH2 = refGrid[4, 2].Text;
                insDPJ26.PlanillaNo2 = refGrid[4, 3].Text;
                insDPJ26.ExcesoMonto2 = LibConvert.ToDec(refGrid[4, 4].CellValue);

                insDPJ26.TotalExcedente = LibConvert.ToDec(refGrid[5, 4].CellValue);
				// This early return stops the date-based reads below from overwriting the fields
				// just taken from the Anteriores layout.
				return;
			}
            insDPJ26.FechaDesdeEjercicio1 = LibConvert.ToDate(refGrid[3, 1].Text);
            insDPJ26.FechaHastaEjercicio1 = LibConvert.ToDate(refGrid[3, 2].Text);
            insDPJ26.ExcesoMonto1 = LibConvert.ToDec(refGrid[3, 3].CellValue);

            insDPJ26.FechaDesdeEjercicio2 = LibConvert.ToDate(refGrid[4, 1].Text);
            insDPJ26.FechaHastaEjercicio2 = LibConvert.ToDate(refGrid[4, 2].Text);
            insDPJ26.ExcesoMonto2 = LibConvert.ToDec(refGrid[4, 3].CellValue);

            insDPJ26.TotalExcedente = LibConvert.ToDec(refGrid[5, 3].CellValue);
		}
		#endregion Seccion_J
		#region Seccion_K
		/// <summary>
		/// Section K is a single value column: column 2, rows 2 to 7, with no total row written
		/// here.
		/// </summary>
		private void SetPlanillaSeccionKWithNavigator(Syncfusion.Windows.Forms.Grid.GridControl refGrid) {
			insPlanillaGeneral.InitWrite(refGrid);
            refGrid[2, 2].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.K_Regalias);
            refGrid[3, 2].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.K_DividendosMineros);
            refGrid[4, 2].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.K_DividendosPetroleros);
            refGrid[5, 2].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.K_OtrosDividendos);
            refGrid[6, 2].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.K_GanaciasFortuitas);
            refGrid[7, 2].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.K_EnriquecimientoNeto);
            RedondeaTodasLasCasillasSiAplica(refGrid);
			insPlanillaGeneral.EndWrite(refGrid, mAction == eAccionSR.Update || mAction == eAccionSR.ReverseSustDecl || mAction == eAccionSR.CalcularValoresEnForma);
		}

		/// <summary>
		/// Reads rows 2 to 7 of column 2, in the same order the Section K writer fills them.
		/// </summary>
		private void SetNavigatorWithPlanillaSeccionK(Syncfusion.Windows.Forms.Grid.GridControl refGrid) {
            insDPJ26.K_Regalias = LibConvert.ToDec(refGrid[2, 2].CellValue);
            insDPJ26.K_DividendosMineros = LibConvert.ToDec(refGrid[3, 2].CellValue);
            insDPJ26.K_DividendosPetroleros = LibConvert.ToDec(refGrid[4, 2].CellValue);
            insDPJ26.K_OtrosDividendos = LibConvert.ToDec(refGrid[5, 2].CellValue);
            insDPJ26.K_GanaciasFortuitas = LibConvert.ToDec(refGrid[6, 2].CellValue);
            insDPJ26.K_EnriquecimientoNeto = LibConvert.ToDec(refGrid[7, 2].CellValue);
        }
		#endregion Seccion_K
        #region Metodos_Privados

        /// <summary>
        /// PageDown (Keys.Next) moves from section A to section C. When CargaDeDpj26EnBaseA is
        /// Anteriores the target is tbpSeccionCNw with grid gcuSeccionCNw; otherwise it is
        /// tbpSeccionC with gcuSeccionC. Both pass "C" as the section letter. PageUp wraps around
        /// to the last section, K.
        /// </summary>
        private void PlanillaSeccionA_KeyDown(object sender, KeyEventArgs e)
		{
			try {
				if (e.KeyCode == Keys.Next) {
					if (clsParametrosGeneralesActual.CargaDeDpj26EnBaseA == ePlanillaDPJ26.Anteriores) {
					tbcDPJ26.SelectedTab = tbpSeccionCNw;
					insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionCNw, "C");
					}
					else {
						tbcDPJ26.SelectedTab = tbpSeccionC;
						insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionC, "C");
					}
				}
				else if (e.KeyCode == Keys.Prior) {
					tbcDPJ26.SelectedTab = tbpSeccionK;
					insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionK, "K");
				}
				else {
					// Any key other than PageUp or PageDown is handed to CheckForSpecialKeys.
					CheckForSpecialKeys(sender, e);
				}
			}
			catch (Exception exc)
			{
				// Errors are shown through LibError.Show inside the handler instead of escaping
				// the key event. Every navigation handler in this file does the same.
				LibError.Show(exc);
			}
		}

        /// <summary>
        /// PageUp from section C returns to section A. Focus there goes to the chkEsDeclSustitutiva
        /// control rather than to a grid cell.
        /// </summary>
        private void gcuSeccionC_KeyDown(object sender, KeyEventArgs e)
		{
			try {
				if (e.KeyCode == Keys.Next) {
					tbcDPJ26.SelectedTab = tbpSeccionD;
					insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionD, "D");
				}
				else if (e.KeyCode == Keys.Prior) {
					tbcDPJ26.SelectedTab = tbpSeccionA;
					LibBaseApi.SetFocus(this, chkEsDeclSustitutiva);
				}
				else {
					CheckForSpecialKeys(sender, e);
				}
			}
			catch (Exception exc)
			{
				LibError.Show(exc);
			}
		}

        /// <summary>
        /// Going back from D picks the C tab with the same Anteriores test used in the A and K
        /// handlers. Without that test, PageUp could land on the C grid that is not in use.
        /// </summary>
        private void gcuSeccionD_KeyDown(object sender, KeyEventArgs e)
		{
			try {
				if (e.KeyCode == Keys.Next) {
					tbcDPJ26.SelectedTab = tbpSeccionE;
					insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionE, "E");
				}
				else if (e.KeyCode == Keys.Prior) {
					if (clsParametrosGeneralesActual.CargaDeDpj26EnBaseA == ePlanillaDPJ26.Anteriores) {
					tbcDPJ26.SelectedTab = tbpSeccionCNw;
					insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionCNw, "C");
					}
					else {
						tbcDPJ26.SelectedTab = tbpSeccionC;
						insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionC, "C");
					}
				}
				else {
					CheckForSpecialKeys(sender, e);
				}
			}
			catch (Exception exc)
			{
				LibError.Show(exc);
			}
		}

        /// <summary>
        /// From E to J the handlers form a plain chain. PageDown selects the next tab and PageUp
        /// the previous one, then focus moves to the first editable cell of that section's grid,
        /// named by its letter.
        /// </summary>
        private void gcuSeccionE_KeyDown(object sender, KeyEventArgs e)
		{
			try {
				if (e.KeyCode == Keys.Next) {
					tbcDPJ26.SelectedTab = tbpSeccionF;
					insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionF, "F");
				}
				else if (e.KeyCode == Keys.Prior) {
					tbcDPJ26.SelectedTab = tbpSeccionD;
					insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionD, "D");
				}
				else {
					CheckForSpecialKeys(sender, e);
				}
			}
			catch (Exception exc)
			{
				LibError.Show(exc);
			}
		}

        /// <summary>
        /// Section F links back to E and forward to G.
        /// </summary>
        private void gcuSeccionF_KeyDown(object sender, KeyEventArgs e)
		{
			try {
				if (e.KeyCode == Keys.Next) {
					tbcDPJ26.SelectedTab = tbpSeccionG;
					insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionG, "G");
				}
				else if (e.KeyCode == Keys.Prior) {
					tbcDPJ26.SelectedTab = tbpSeccionE;
					insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionE, "E");
				}
				else {
					CheckForSpecialKeys(sender, e);
				}
			}
			catch (Exception exc)
			{
				LibError.Show(exc);
			}
		}

        /// <summary>
        /// Section G links back to F and forward to H.
        /// </summary>
        private void gcuSeccionG_KeyDown(object sender, KeyEventArgs e)
		{
			try {
				if (e.KeyCode == Keys.Next) {
					tbcDPJ26.SelectedTab = tbpSeccionH;
					insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionH, "H");
				}
				else if (e.KeyCode == Keys.Prior) {
					tbcDPJ26.SelectedTab = tbpSeccionF;
					insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionF, "F");
				}
				else {
					CheckForSpecialKeys(sender, e);
				}
			}
			catch (Exception exc)
			{
				LibError.Show(exc);
			}
		}

        /// <summary>
        /// Section H links back to G and forward to I.
        /// </summary>
        private void gcuSeccionH_KeyDown(object sender, KeyEventArgs e)
		{
			try {
				if (e.KeyCode == Keys.Next) {
					tbcDPJ26.SelectedTab = tbpSeccionI;
					insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionI, "I");
				}
				else if (e.KeyCode == Keys.Prior) {
					tbcDPJ26.SelectedTab = tbpSeccionG;
					insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionG, "G");
				}
				else {
					CheckForSpecialKeys(sender, e);
				}
			}
			catch (Exception exc)
			{
				LibError.Show(exc);
			}
		}

        private void gcuSeccionI_KeyDown(object sender, KeyEventArgs e)
		{
			try {
				if (e.KeyCode == Keys.Next) {
					tbcDPJ26.SelectedTab = tbpSeccionJ;
					insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionJ, "J");
				}
				else if (e.KeyCode == Keys.Prior) {
					tbcDPJ26.SelectedTab = tbpSeccionH;
					insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionH, "H");
				}
				else {
					CheckForSpecialKeys(sender, e);
				}
			}
			catch (Exception exc)
			{
				LibError.Show(exc);
			}
		}

        private void gcuSeccionJ_KeyDown(object sender, KeyEventArgs e)
		{
			try {
				if (e.KeyCode == Keys.Next) {
					tbcDPJ26.SelectedTab = tbpSeccionK;
					insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionK, "K");
				}
				else if (e.KeyCode == Keys.Prior) {
					tbcDPJ26.SelectedTab = tbpSeccionI;
					insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionI, "I");
				}
				else {
					CheckForSpecialKeys(sender, e);
				}
			}
			catch (Exception exc)
			{
				LibError.Show(exc);
			}
		}

        /// <summary>
        /// PageDown from K wraps to section C, not A, using the same Anteriores choice between
        /// tbpSeccionCNw and tbpSeccionC. The ring formed by PageDown therefore reaches A only
        /// through PageUp from C.
        /// </summary>
        private void gcuSeccionK_KeyDown(object sender, KeyEventArgs e)
		{
			try {
				if (e.KeyCode == Keys.Next) {
					if (clsParametrosGeneralesActual.CargaDeDpj26EnBaseA == ePlanillaDPJ26.Anteriores) {
						tbcDPJ26.SelectedTab = tbpSeccionCNw;
						insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionCNw, "C");
					}
					else {
						tbcDPJ26.SelectedTab = tbpSeccionC;
						insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionC, "C");
					}
				}
				else if (e.KeyCode == Keys.Prior) {
					tbcDPJ26.SelectedTab = tbpSeccionJ;
					insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionJ, "J");
				}
				else {
					CheckForSpecialKeys(sender, e);
				}
			}
			catch (Exception exc)
			{
				LibError.Show(exc);
			}
		}

		/// <summary>
		/// The order matters. Form values are copied into insDPJ26 first, so the calculation sees
		/// the user's current input. The results are then copied back, so the form shows the
		/// derived totals. Dropping either step leaves the object and the form out of step.
		/// </summary>
		protected override void RealizaLosCalculos() {
			SetNavigatorValuesFromForm();
			insDPJ26.RealizaLosCalculos();
			SetFormValuesFromNavigator();
		}

        private void OutDatosContribuyente() {
            // The RIF number and name text is taken as provided by clsCompaniaActual and shown
            // read-only in the line control.
            string val = clsCompaniaActual.NumeroDeRIFYNombreParaInput;
            lneDatosContribuyente.Text = val;
        }

        private void MansaMensajeDeConsistencia() {
            // This message only informs the user. The recalculation itself is done by the caller,
            // DespliegaLaEtiquetaDePapelesDeTrabajo.
            LibMsg.Information("Para mantener la consistencia de los datos, se recalculará el Estado Demostrativo con los papeles de trabajo asociados (en caso que existieran).", insDPJ26.MessageName());
        }

        /// <summary>
        /// Does nothing visible when the general setting disables working papers. When they are
        /// active, a new or edited declaration is recalculated from them and then passed through
        /// RealizaLosCalculos, so the derived totals follow the new values.
        /// </summary>
        private void DespliegaLaEtiquetaDePapelesDeTrabajo(bool valMandaMensaje) {
            if (clsParametrosGeneralesActual.UsaPapelesDeTrabajo) {
                if (chkUsaPapelesDeTrabajo.Checked) {
                    lblPapelesDeTrabajo.Text = "Papeles de Trabajo Activos";
                    LibBaseApi.EnableSpecialButton(btnPapelesDeTrabajo, true, LibColor.ButtonForSpecialActionBackColor());
                    btnPapelesDeTrabajo.Visible = true;
                    // The caller decides through valMandaMensaje whether the consistency notice is
                    // shown. The recalculation below does not depend on that choice.
                    if (valMandaMensaje) {
                        MansaMensajeDeConsistencia();
                    }
                    // Recalculation runs only for Insert and Update. In other actions the label
                    // and button are refreshed, but the values are left as they are.
                    if (mAction == eAccionSR.Insert || mAction == eAccionSR.Update) {
                        RecalculaValorDelEstadoDemostrativoConPapelesDeTrabajo();
                        RealizaLosCalculos();
                    }
                }
                else {
                    lblPapelesDeTrabajo.Text = "Declaración sin Papeles de Trabajo";
                    btnPapelesDeTrabajo.Visible = false;
                }
            }
            else {
                // With the general setting off, both the label and the button are hidden, whatever
                // the checkbox holds.
                lblPapelesDeTrabajo.Visible = false;
                btnPapelesDeTrabajo.Visible = false;
            }
        }

        private void DespliegaLaEtiquetaDeCompensacion() {
            // The label is hidden first and shown again only when chkCompensarPerdidas is checked,
            // so its visibility always matches the checkbox.
            lblCompensacionAplicada.Visible = false;
            if (chkCompensarPerdidas.Checked) {
                lblCompensacionAplicada.Visible = true;
            }
        }

        /// <summary>
        /// Both locals start as today's date and are overwritten by reference with the bounds of
        /// the fiscal exercise for the current calendar year. Those bounds then go into the two
        /// date pickers.
        /// </summary>
        private void DeterminaFechasIniciales() {
            DateTime fechaUnionHastaPeriodoFiscal;
            DateTime fechaUnionDesdePeriodoFiscal;
            fechaUnionHastaPeriodoFiscal = LibDate.Today();
            fechaUnionDesdePeriodoFiscal = LibDate.Today();
            clsLibDer.DeterminaFechasDelEjercicio(ref fechaUnionDesdePeriodoFiscal, ref fechaUnionHastaPeriodoFiscal, LibDate.Today().Year);
            dtpEjercicioDesde.Value = fechaUnionDesdePeriodoFiscal;
            dtpEjercicioHasta.Value = fechaUnionHastaPeriodoFiscal;
        }

        private void ColocaValorUTEnLosCamposDeUnidadTributaria() {
            decimal valorUnidadTributaria = 0;
            // The current law is chosen by the exercise start date, but the tax unit value is
            // looked up by the exercise end date.
            clsLeyActual.BuscaYAsignaLeyActual(dtpEjercicioDesde.Value);
            valorUnidadTributaria = clsValorUTActual.UnidadTributariaDeFechaConChequeo(dtpEjercicioHasta.Value);
            // The value is converted only when the tax unit for the end date is recorded in "VEB"
            // and the form's currency code is "VEF". The date passed to the conversion is
            // FechaInicioVigenciaBolivarFuerte, not the exercise date.
            if (clsValorUTActual.BuscaCodMonedaUnidadTributariaDeFecha(dtpEjercicioHasta.Value, false) == "VEB" && txtCodigoMoneda.Text == "VEF") {
                valorUnidadTributaria = ConvertirUnidadTributariaDeBsABsF(valorUnidadTributaria, clsLibDer.FechaInicioVigenciaBolivarFuerte());
            }
            // The tax unit is written to the text box with three decimals.
            txtMontoUnidadTributaria.Text = LibConvert.ToStr(valorUnidadTributaria, 3);
        }

        public decimal ConvertirUnidadTributariaDeBsABsF(decimal valMonto, DateTime valFechaOperacion){
            // This delegates to insDPJ26, so the form and the calculation object share one
            // conversion rule.
            return insDPJ26.ConvertirUnidadTributariaDeBsABsF(valMonto, valFechaOperacion);
         }

        /// <summary>
        /// The locals dtpEjercicioDesde and dtpEjercicioHasta hide the picker fields of the same
        /// names, so "this." is needed wherever the pickers themselves are meant.
        /// </summary>
        private void SugiereElSiguienteEjercicioAInsertar() {
            DateTime dtpEjercicioDesde, dtpEjercicioHasta;
            clsDPJ26Nav nav = new clsDPJ26Nav();
            dtpEjercicioDesde = LibDate.Today();
            dtpEjercicioHasta = LibDate.Today();
            // If a last declaration exists, the suggested exercise is the one for the year after
            // its EjercicioHasta. For example, a last exercise ending in year Y gives the dates of
            // exercise Y + 1.
            if (nav.BuscaLaUltimaDeclaracion()) {
                clsLibDer.DeterminaFechasDelEjercicio(ref dtpEjercicioDesde, ref dtpEjercicioHasta, nav.EjercicioHasta.Year + 1);
                this.dtpEjercicioDesde.Value = dtpEjercicioDesde;
                this.dtpEjercicioHasta.Value = dtpEjercicioHasta;
            }
            else {
                // With no earlier declaration, this overload fills the pickers directly with the
                // exercise of the year before today's year.
                clsLibDer.DeterminaFechasDelEjercicio(this.dtpEjercicioDesde, this.dtpEjercicioHasta, LibDate.Today().AddYears(-1).Year);
                dtpEjercicioHasta = this.dtpEjercicioHasta.Value;
            }
            // The three-previous-exercise suggestion always uses the picker values, whichever
            // branch set them.
            SugiereFechasTresUltimosEjercicio(this.dtpEjercicioDesde.Value, this.dtpEjercicioHasta.Value);
        }

        private void dtpEjercicioDesde_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            try {
                // The base date check runs first. The business rule below is consulted only if
                // that check did not already cancel.
                base.ValidateDateField(sender, e);
                if (!e.Cancel) {
                    string msg = "";
                    // IsValidEjercicioDesde receives the current action and the chosen date and
                    // fills msg by reference. A false result cancels validation, which keeps focus
                    // on the picker, and the message is then shown.
                    if (!insDPJ26.IsValidEjercicioDesde(mAction, dtpEjercicioDesde.Value, ref msg)) {
                        e.Cancel = true;
                        LibMsg.ValidationError(this, msg, insDPJ26.MessageName());
                    }
                }
            }
            catch (Exception exc) {
                LibError.Show(exc);
            }
        }
        #endregion Metodos_Privados

    }
}
