/*
 * Handles the key, click and validation events of a tax return input form and keeps its grids,
 * labels and dates in step with the navigator insDPN25. Most changes end in RealizaLosCalculos,
 * which copies the form into the navigator, has the navigator compute, and copies the results
 * back. Page Down and Page Up on the section grids move through the tabs in a fixed cycle, and
 * other keys go to CheckForSpecialKeys. Working-paper handling shares the field
 * ConsecutivoPapelesDeTrabajo and the saved values mValorCas62 and mValorCas63 across clearing,
 * recalculation, exit and substitute-return setup. Validating the end date of the fiscal year
 * drives the currency, the tax unit, the suggested prior-year periods and, for a substitute
 * return, the copying of the earlier return.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using LibCyretra.Navigator;
using LibCyretra.DefGen;
using LibCyretra.Base;
using DataDynamics.ActiveReports.Document;
using System.Data.Common;
#pragma warning disable 105
using System;
using System.ComponentModel;
using System.Windows.Forms;
#pragma warning restore 105
#pragma warning disable 105
using System;
using System.ComponentModel;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
#pragma warning restore 105

namespace Der
{
	public partial class frmDPN25Input : LibCyretra.Navigator.LibFrmBaseInput
	{
		/// <summary>
		/// Page Down moves to section K and Page Up moves to section I. Every other key goes to
		/// CheckForSpecialKeys, so F5 still works inside the grid. Errors are shown with LibError
		/// and do not leave the event.
		/// </summary>
		private void gcuSeccionJ_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Next)
				{
					tbcDPN25.SelectedTab = tbpSeccionK;
					insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionK, "K");
				}
				else if (e.KeyCode == Keys.Prior)
				{
					tbcDPN25.SelectedTab = tbpSeccionI;
					insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionI, "I");
				}
				else
					CheckForSpecialKeys(sender, e);
			}
			catch (Exception exc)
			{
				LibError.Show(exc);
			}
		}

		private void gcuSeccionK_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Prior)
				{
					// Page Up returns to section J only when the company is resident
					// (ResidenteSN). Otherwise it skips J and goes to section I. Page Down from J
					// always reaches K, so the backward path differs from the forward one.
					if (clsCompaniaActual.ResidenteSN)
					{
						tbcDPN25.SelectedTab = tbpSeccionJ;
						insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionJ, "J");
					}
					else
					{
						tbcDPN25.SelectedTab = tbpSeccionI;
						insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionI, "I");
					}
				}
				else if (e.KeyCode == Keys.Next)
				{
					tbcDPN25.SelectedTab = tbpSeccionL;
					insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionL, "L");
				}
				else
					CheckForSpecialKeys(sender, e);
			}
			catch (Exception exc)
			{
				LibError.Show(exc);
			}
		}

		private void gcuSeccionL_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Next)
				{
					// Page Down from the last section wraps to section C, which closes the tab
					// cycle.
					tbcDPN25.SelectedTab = tbpSeccionC;
					insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionC, "C");
				}
				else if (e.KeyCode == Keys.Prior)
				{
					tbcDPN25.SelectedTab = tbpSeccionK;
					insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionK, "K");
				}
				else
					CheckForSpecialKeys(sender, e);
			}
			catch (Exception exc)
			{
				LibError.Show(exc);
			}
		}




		/// <summary>
		/// The order matters: the navigator must receive the current form values before it
		/// computes, and the form must be refreshed afterward, or stale totals would stay on
		/// screen.
		/// </summary>
		protected override void RealizaLosCalculos()
		{
			SetNavigatorValuesFromForm();
			insDPN25.RealizaLosCalculos();
			SetFormValuesFromNavigator();
		}

		private void OutDatosContribuyente()
		{
			// Shows the company identification and name text that clsCompaniaActual supplies.
			string mDatos = clsCompaniaActual.NumeroDeRIFYNombreParaInput;
			lneDatosContribuyente.Text = mDatos;

		}
		private void MandaMensajeDeConsistencia()
		{
			LibMsg.Information("Para mantener la consistencia de los datos, se recalculará el Estado Demostrativo con los papeles de trabajo asociados (en caso que existieran).", insDPN25.MessageName());
		}

		/// <summary>
		/// When the global UsaPapelesDeTrabajo parameter is off, the label and the button are
		/// hidden. When it is on, the label follows the checkbox. A checked box in Modificar or
		/// Desanular rebuilds section E from the working papers and then recalculates.
		/// valMandaMensaje is true from the checkbox click and false when a substitute return is
		/// loaded.
		/// </summary>
		private void DespliegaLaEtiquetaDePapelesDeTrabajo(bool valMandaMensaje)
		{
			if (clsParametrosGeneralesActual.UsaPapelesDeTrabajo)
			{
				if (chkUsaPapelesDeTrabajo.Checked)
				{
					lblPapelesDeTrabajo.Text = "Papeles de Trabajo Activos";
					if (valMandaMensaje)
						MandaMensajeDeConsistencia();
					if ((mAction == eAccionSR.Modificar) || (mAction == eAccionSR.Desanular))
					{
						RecalculaValorDelEstadoDemostrativoConPapelesDeTrabajo();
						RealizaLosCalculos();
					}
					btnPapelesDeTrabajo.Enabled = true;
					btnPapelesDeTrabajo.Visible = true;
				}
				else
				{
					lblPapelesDeTrabajo.Text = "Declaración sin Papeles de Trabajo";
					btnPapelesDeTrabajo.Visible = false;
				}
			}
			else
			{
				lblPapelesDeTrabajo.Visible = false;
				btnPapelesDeTrabajo.Visible = false;
			}
		}

		private void DespliegaLaEtiquetaDeCompensacion()
		{
			// The label ends up visible exactly when chkCompensarPerdidas is checked.
			lblCompensacionAplicada.Visible = false;
			if (chkCompensarPerdidas.Checked)
			{
				lblCompensacionAplicada.Visible = true;
			}
		}

		private void DeterminaFechasIniciales()
		{
			// Both dates start at today. They are passed by ref to
			// clsLibDer.DeterminaFechasDelEjercicio for the current calendar year, and the values
			// they hold after the call go to the pickers.
			System.DateTime mFechaInicialDesde = LibDate.Today();
			System.DateTime mFechaInicialHasta = LibDate.Today();
			clsLibDer.DeterminaFechasDelEjercicio(ref mFechaInicialDesde, ref mFechaInicialHasta, LibDate.Today().Year);
			dtpEjercicioDesde.Value = mFechaInicialDesde;
			dtpEjercicioHasta.Value = mFechaInicialHasta;
		}

		private void ColocaValorUTEnLosCamposDeUnidadTributaria()
		{
			decimal mValorUnidadTributaria = 0m;
			
			// The law in force is looked up at the start of the fiscal year, and the tax-unit
			// value is read at its end. The value is converted only when the stored unit currency
			// on that end date is "VEB" and the form currency text is "VEF". The result is shown
			// with 3 decimals.
			clsLeyActual.BuscaYAsignaLeyActual(dtpEjercicioDesde.Value);
			mValorUnidadTributaria = clsValorUTActual.UnidadTributariaDeFechaConChequeo(dtpEjercicioHasta.Value);
			if (clsValorUTActual.BuscaCodMonedaUnidadTributariaDeFecha(dtpEjercicioHasta.Value, false) == "VEB")
				if (txtCodigoMoneda.Text == "VEF")
					mValorUnidadTributaria = ConvertirUnidadTributariaDeBsABsF(mValorUnidadTributaria, clsLibDer.FechaInicioVigenciaBolivarFuerte());
			txtMontoUnidadTributaria.Text = LibConvert.ToStr(mValorUnidadTributaria, 3);
		}

		/// <summary>
		/// Delegates the conversion to insDPN25 so that other code can reach it through the form.
		/// </summary>
		public decimal ConvertirUnidadTributariaDeBsABsF(decimal valMonto, System.DateTime valFechaOperacion)
		{
			return insDPN25.ConvertirUnidadTributariaDeBsABsF(valMonto, valFechaOperacion);
		}

		/// <summary>
		/// When no earlier return is found, the pickers receive the fiscal year of the previous
		/// calendar year. Otherwise the suggestion follows the last return: a return whose
		/// EjercicioHasta falls in year N suggests the fiscal year of N + 1. The three prior
		/// periods and the currency are then derived from whatever the pickers hold.
		/// </summary>
		private void SugiereElSiguienteEjercicioAInsertar()
		{
			clsDPN25Nav mBaseNav = new clsDPN25Nav();
			System.DateTime mEjercicioDesde, mEjercicioHasta;
			mEjercicioDesde = LibDate.Today();
			mEjercicioHasta = LibDate.Today();
			if (!mBaseNav.BuscaLaUltimaDeclaracion())
			{
				clsLibDer.DeterminaFechasDelEjercicio(dtpEjercicioDesde, dtpEjercicioHasta, LibDate.Today().AddYears(-1).Year);
				mEjercicioHasta = dtpEjercicioHasta.Value;
			}
			else
			{
				clsLibDer.DeterminaFechasDelEjercicio(ref mEjercicioDesde, ref mEjercicioHasta, mBaseNav.EjercicioHasta.Year + 1);
				dtpEjercicioDesde.Value = mEjercicioDesde;
				dtpEjercicioHasta.Value = mEjercicioHasta;
			}
			SugiereFechasTresUltimosEjercicio(dtpEjercicioDesde.Value, dtpEjercicioHasta.Value);
			ActualizaMonedaQueAplicaAEstaPlanilla();
		}

		private void dtpEjercicioDesde_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				// The generic date check runs first. The navigator's rule runs only if that check
				// passed. A failure sets e.Cancel, which keeps the focus on the picker.
				ValidateDateField(sender, e);
				if (!e.Cancel)
				{
					string mMsg = "";
					if (!insDPN25.IsValidEjercicioDesde(mAction, dtpEjercicioDesde.Value, ref mMsg))
					{
						e.Cancel = true;
						LibMsg.ValidationError(this, mMsg, insDPN25.MessageName());
					}

				}
			}
			catch (Exception exc)
			{

				LibError.Show(exc);
			}
		}

		private void dtpEjercicioHasta_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				ValidateDateField(sender, e);
				if (!e.Cancel)
				{
					string mMsg = "";
					// Unlike the start-date rule, this check also receives the start date, whether
					// the form was entered to insert a substitute return, and the substitute
					// consecutive.
					if (!insDPN25.IsValidEjercicioHasta(mAction, dtpEjercicioHasta.Value, dtpEjercicioDesde.Value, ref mMsg, mEntroPorInsertarSustitutiva, insDPN25.ConsecutivoSustitutiva))
					{
						e.Cancel = true;
						LibMsg.ValidationError(this, mMsg, insDPN25.MessageName());
						// In Desanular a rejected date restores both pickers from dtpFechaDesdeAnt
						// and dtpFechaHastaAnt, so the range is not left half-changed.
						if (mAction == eAccionSR.Desanular)
						{
							dtpEjercicioDesde.Value = dtpFechaDesdeAnt;
							dtpEjercicioHasta.Value = dtpFechaHastaAnt;
						}
					}
					else
					{
						LibBaseApi.EnableControl(cmbMonedasVenezolanas, true);
						LibConvert.DateToDbValue(dtpEjercicioHasta.Value);
						SugiereFechasTresUltimosEjercicio(dtpEjercicioDesde.Value, dtpEjercicioHasta.Value);
						// A substitute return takes its values from the earlier return, and the
						// currency combo is locked again when Bolívar Fuerte is selected. Other
						// returns recompute the currency and the tax unit. The tax-unit text
						// depends on txtCodigoMoneda and is refreshed before RealizaLosCalculos
						// copies the form into the navigator.
						if (mEntroPorInsertarSustitutiva)
						{
							BuscaDefinitivaOSustitutivaAnterioryAsignaLosValores();
							if (LibBaseApi.SelectedElementInComboToStr(cmbMonedasVenezolanas) == clsEMonedasVenezolanas.ToString(eMonedasVenezolanas.BolivarFuerte))
							{
								LibBaseApi.EnableControl(cmbMonedasVenezolanas, false);
							}
						}
						else
						{
							ManejoDeMoneda();
							ColocaValorUTEnLosCamposDeUnidadTributaria();
							RealizaLosCalculos();
						}

					}
					// Runs after both an accepted and a rejected date, as long as the generic date
					// check passed.
					ActualizaMonedaQueAplicaAEstaPlanilla();
				}
			}
			catch (Exception exc)
			{
				LibError.Show(exc);
			}
		}




		/// <summary>
		/// Acts only when the form was entered to insert a substitute return, or in Desanular with
		/// the box already checked. In both cases the box is forced on, so the previous-return
		/// fields end up enabled.
		/// </summary>
		private void ActivaSiAplicaCamposDeclaracionSustitutiva()
		{
			if ((mEntroPorInsertarSustitutiva) || ((mAction == eAccionSR.Desanular) && chkEsDeclSustitutiva.Checked))
			{
				chkEsDeclSustitutiva.Checked = true;
				if (!chkEsDeclSustitutiva.Checked)
				{
					txtAnteriorH.Text = "";
					txtNoPlanilla.Text = "";
					dtpFechaDeclSustitutiva.Value = LibConvert.NullValueForDate();
				}
				LibBaseApi.EnableControl(txtAnteriorH, chkEsDeclSustitutiva.Checked);
				LibBaseApi.EnableControl(txtNoPlanilla, chkEsDeclSustitutiva.Checked);
				LibBaseApi.EnableControl(dtpFechaDeclSustitutiva, chkEsDeclSustitutiva.Checked);
			}
		}

		/// <summary>
		/// Only in Modificar or Desanular. Clearing the box blanks the resolution number and date,
		/// and both fields are enabled to match the box. In any other mode a click changes nothing.
		/// </summary>
		private void ActivaSiAplicaCamposProrrogaParaDeclarar()
		{
			if ((mAction == eAccionSR.Modificar) || (mAction == eAccionSR.Desanular))
			{
				if (!chkProrrogaParaDeclarar.Checked)
				{
					txtNoResolucion.Text = "";
					dtpFechaResolucion.Value = LibConvert.NullValueForDate();
				}
				LibBaseApi.EnableControl(txtNoResolucion, chkProrrogaParaDeclarar.Checked);
				LibBaseApi.EnableControl(dtpFechaResolucion, chkProrrogaParaDeclarar.Checked);
			}
		}


		private void chkEsDeclSustitutiva_Click(object sender, System.EventArgs e)
		{
			try
			{
				ActivaSiAplicaCamposDeclaracionSustitutiva();
			}
			catch (Exception exc)
			{

				LibError.Show(exc);
			}
		}

		private void chkProrrogaParaDeclarar_Click(object sender, System.EventArgs e)
		{
			try
			{
				ActivaSiAplicaCamposProrrogaParaDeclarar();
			}
			catch (Exception exc)
			{

				LibError.Show(exc);
			}
		}

		/// <summary>
		/// Three cases are tested in order. Zero tax with no positive excess shows the "no tax"
		/// message. Positive tax shows the amount due after compensations (C47). Otherwise a
		/// positive excess is shown. For example, TotalImpuesto 0 with excess 150 shows 150.00. A
		/// negative TotalImpuesto with no positive excess shows no message.
		/// </summary>
		private void MuestraImpuestoPorPagar()
		{
			string mString = "";

			if ((insDPN25.TotalImpuesto == 0) && (insDPN25.ImpPagadoExcesoNoCompensado <= 0))
			{
				LibMsg.Information(this, "*********NO HAY IMPUESTO POR PAGAR*******", insDPN25.MessageName());
				return;
			}
			if (insDPN25.TotalImpuesto > 0)
			{
				mString = LibConvert.ToStr(insDPN25.ImpuestoAPagarLuegoCompensacionC47, 2);
				LibMsg.Information(this, "I.S.L.R. A PAGAR DESPUES DE COMPENSACIONES: " + mString, insDPN25.MessageName());
				return;
			}
			if (insDPN25.ImpPagadoExcesoNoCompensado > 0)
			{
				mString = LibConvert.ToStr(insDPN25.ImpPagadoExcesoNoCompensado, 2);
				LibMsg.Information(this, "I.S.L.R. NO COMPENSADO NI REINTEGRADO: " + mString, insDPN25.MessageName());
				return;
			}
		}

		/// <summary>
		/// F5 moves the focus to the tax button and calls its handler directly, passing the key
		/// arguments as plain EventArgs. All other keys go to the base form.
		/// </summary>
		protected override void CheckForSpecialKeys(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F5)
			{
				btnImpuesto.Focus();
				btnImpuesto_Click(sender, e);
			}
			else
				base.CheckForSpecialKeys(sender, e);
		}
	
		private void btnImpuesto_Click(object sender, System.EventArgs e)
		{
			try
			{
				MuestraImpuestoPorPagar();
			}
			catch (Exception exc)
			{
				LibError.Show(exc);
			}
		}

		/// <summary>
		/// Shows or hides the compensation label the same way DespliegaLaEtiquetaDeCompensacion
		/// does, then recalculates so the navigator applies or drops the loss compensation.
		/// </summary>
		private void ActivaCalculosPorCompensacionDePerdidas()
		{
			try
			{
				if (!chkCompensarPerdidas.Checked)
				{
					lblCompensacionAplicada.Visible = false;
				}
				else
				{
					lblCompensacionAplicada.Visible = true;
				}
				RealizaLosCalculos();
			}
			catch (Exception exc)
			{
				LibError.Show(exc);
			}
		}

		private void chkCompensarPerdidas_Click(object sender, System.EventArgs e)
		{
			try
			{
				ActivaCalculosPorCompensacionDePerdidas();
			}
			catch (Exception exc)
			{
				LibError.Show(exc);
			}
		}

		
		private void chkUsaPapelesDeTrabajo_Click(object sender, System.EventArgs e)
		{
			try
			{
				DespliegaLaEtiquetaDePapelesDeTrabajo(true);
			}
			catch (Exception exc)
			{
				LibError.Show(exc);
			}
		}

		/// <summary>
		/// Saves the column-2 value before the edit in oldValue so that
		/// GridCurrentCellAcceptedChangesForSeccionE can roll back. The warnings do not cancel the
		/// edit. The rejection happens when the change is accepted.
		/// </summary>
		protected void GridCurrentCellStartEditingSeccionE(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				oldValue = gcuSeccionE[gcuSeccionE.CurrentCell.RowIndex, 2].CellValue;
				if (clsParametrosGeneralesActual.UsaPapelesDeTrabajo && chkUsaPapelesDeTrabajo.Checked)
				{
					if (insDPN25.EsUnaCasillaDeEstadoDemostrativo(gcuSeccionE.CurrentCell.RowIndex))
					{
						LibMsg.Alert("Usted está usando la opción de Papeles de Trabajo. No pueden ser introducidos manualmente valores a casillas del Estado Demostrativo.", "ADVERTENCIA");
					}
					else if (insDPN25.EsUnaCasillaDeConciliacion(gcuSeccionE.CurrentCell.RowIndex))
					{
						LibMsg.Alert("Usted está usando la opción de Papeles de Trabajo. No pueden ser introducidos manualmente valores a casillas de la Conciliación Fiscal.", "ADVERTENCIA");
					}
				}
			}
			catch (Exception exc)
			{
				LibError.Show(exc);
			}
		}

		/// <summary>
		/// While working papers are active, a change is kept only for a Tarifa3 company whose edit
		/// hits cell 62 or 63. Any other change is replaced by oldValue. Without working papers
		/// every change goes through the normal acceptance.
		/// </summary>
		protected void GridCurrentCellAcceptedChangesForSeccionE(object sender, System.ComponentModel.CancelEventArgs e)
		{   
			if (clsParametrosGeneralesActual.UsaPapelesDeTrabajo && chkUsaPapelesDeTrabajo.Checked)
			{
				if (clsCompaniaActual.EsUnContribuyenteTarifa3() && SeInsertoElMontoEnCasilla62o63(gcuSeccionE.CurrentCell.RowIndex))
				{
					GridCurrentCellAcceptedChanges(sender, e);
				}
				else
				{
					gcuSeccionE[gcuSeccionE.CurrentCell.RowIndex, 2].CellValue = oldValue;
				}
			}
			else
			{
				GridCurrentCellAcceptedChanges(sender, e);
			}
		}

		/// <summary>
		/// For a Tarifa3 company the navigator values at indices 65 and 66 are saved in mValorCas62
		/// and mValorCas63 before grid E is cleared, so
		/// ActualizaConciliacionFiscalConPapelesDeTrabajo can put them back.
		/// </summary>
		private void LimpiaValoresDelEstadoDemostrativo()
		{
				if (clsCompaniaActual.EsUnContribuyenteTarifa3())
				{
					mValorCas62 = insDPN25.ArrayDPNEstadoDemostrativo[65].DatosContables;
					mValorCas63 = insDPN25.ArrayDPNEstadoDemostrativo[66].DatosContables;
				}
				insPlanillaGeneral.ClearGridCells(gcuSeccionE);  
		}

		/// <summary>
		/// Does nothing until a working-paper consecutive exists. It copies grid E into the
		/// navigator, restores the saved 62/63 values, lets the working papers compute every
		/// statement cell on insDPN25 (passed by ref as mBaseNav), and writes the navigator back to
		/// the grid.
		/// </summary>
		private void ActualizaConciliacionFiscalConPapelesDeTrabajo()
		{
			clsPapelesDeTrabajoNav mPapelesDeTrabajoNav = new clsPapelesDeTrabajoNav();
			LibCyretra.Navigator.LibBaseNavigator mBaseNav = insDPN25;
			bool mEsDPN984 = false;
			if (ConsecutivoPapelesDeTrabajo != 0)
			{
				SetNavigatorWithPlanillaSeccionE(gcuSeccionE);
				if (clsCompaniaActual.EsUnContribuyenteTarifa3())
				{
					insDPN25.ArrayDPNEstadoDemostrativo[65].DatosContables = mValorCas62;
					insDPN25.ArrayDPNEstadoDemostrativo[66].DatosContables = mValorCas63;
				}
				mPapelesDeTrabajoNav.CalculaTodasLasCasillasDelEstadoDemostrativo(ConsecutivoPapelesDeTrabajo, ref mBaseNav, mEsDPN984);
				SetPlanillaSeccionEWithNavigator(gcuSeccionE);
			}
			mPapelesDeTrabajoNav = null;
		}

		private void RecalculaValorDelEstadoDemostrativoConPapelesDeTrabajo()
		{
			// Clearing must come first, because it is the step that saves the 62/63 values the
			// update then restores.
			LimpiaValoresDelEstadoDemostrativo();
			ActualizaConciliacionFiscalConPapelesDeTrabajo();
		}

		private void ColocaElFocoEnLaCasillaQueCorresponde()
		{
			// Moves the grid back to its own current cell after the refresh so that editing
			// resumes where the user was.
			gcuSeccionE.CurrentCell.MoveTo(gcuSeccionE.CurrentCell.RowIndex, gcuSeccionE.CurrentCell.ColIndex);
		}

		/// <summary>
		/// Needs a selected row. If that row is not a statement cell, the button does nothing and
		/// shows no message. The dialog receives the section (CostoDeVentas by default), the row,
		/// and ConsecutivoPapelesDeTrabajo by ref, so a consecutive it assigns stays on the form.
		/// </summary>
		private void btnPapelesDeTrabajo_Click(object sender, System.EventArgs e)
		{
			try
			{
				frmPapelesDeTrabajoInput mfrmPapelesDeTrabajoInput = new frmPapelesDeTrabajoInput();
				clsPapelesDeTrabajoNav mPapelesDeTrabajoNav = new clsPapelesDeTrabajoNav();
				string mDescripcion;
				eSeccionEdoDemostrativo eActualSeccion = eSeccionEdoDemostrativo.CostoDeVentas;	
				if (gcuSeccionE.CurrentCell.RowIndex != -1)
				{
					if (insDPN25.EsUnaCasillaDeEstadoDemostrativo(gcuSeccionE.CurrentCell.RowIndex) == true)
					{
						insDPN25.DeterminaAQueSeccionDelEdoDemostrativoPerteneceLaCeldaActual(gcuSeccionE.CurrentCell.RowIndex, ref eActualSeccion);
						mDescripcion = gcuSeccionE[gcuSeccionE.CurrentCell.RowIndex, 1].Text;
						if (mfrmPapelesDeTrabajoInput.InitLookAndFeelAndSetValues(mAction, mPapelesDeTrabajoNav, this, 
																				  eActualSeccion, 
																				  gcuSeccionE.CurrentCell.RowIndex, 
																				  ref ConsecutivoPapelesDeTrabajo, mDescripcion) == true)
						{
							mfrmPapelesDeTrabajoInput.ShowDialog(this);
							if (mfrmPapelesDeTrabajoInput.DialogResult == DialogResult.OK)
							{
								// Only an OK result rebuilds section E from the papers. The
								// recalculation, refresh and refocus below run even if the dialog
								// was cancelled or never shown.
								RecalculaValorDelEstadoDemostrativoConPapelesDeTrabajo();
							}
						}
						RealizaLosCalculos();
						gcuSeccionE.Refresh();
						ColocaElFocoEnLaCasillaQueCorresponde();
					}
				}
				else
				{
					LibMsg.Alert("Debe seleccionar una casilla del Estado Demostrativo para poder habilitar los Papeles de Trabajo.", "ADVERTENCIA");
				}
				mPapelesDeTrabajoNav = null;
			}
			catch (Exception exc)
			{
				LibError.Show(exc);
			}
		}

		/// <summary>
		/// When working papers are in use, deletes the orphan working papers tied to the current
		/// consecutive.
		/// </summary>
		protected void ExecuteProcessAfterClose()
		{
			clsPapelesDeTrabajoNav mNavPapelesDeTrabajo;
			if (clsParametrosGeneralesActual.UsaPapelesDeTrabajo && chkUsaPapelesDeTrabajo.Checked)
			{   
				mNavPapelesDeTrabajo = new clsPapelesDeTrabajoNav();
				mNavPapelesDeTrabajo.EliminaLosPapelesDeTrabajoHuerfanos(ConsecutivoPapelesDeTrabajo);
			}
			mNavPapelesDeTrabajo = null;
		}

		protected void ActualizaConsecutivoPapelesDeTrabajoEnDPN25()
		{
			insDPN25.ActualizaConsecutivoPapelesDeTrabajoEnDPN25(ConsecutivoPapelesDeTrabajo, insDPN25.ConsecutivoPlanilla);
		}
		protected override void btnExit_Click(object sender, System.EventArgs e)
		{
			try
			{
				// An edited return with working papers cleans up orphan papers. A return in
				// Desanular with working papers stores the consecutive in the return. The base
				// exit runs after either step.
				if ((mAction == eAccionSR.Modificar) && (ConsecutivoPapelesDeTrabajo != 0))
					ExecuteProcessAfterClose();
				else
				if ((mAction == eAccionSR.Desanular) && (ConsecutivoPapelesDeTrabajo != 0)) ActualizaConsecutivoPapelesDeTrabajoEnDPN25();
				base.btnExit_Click(sender, e);
			}
			catch (Exception exc)
			{
				LibError.Show(exc);
			}
		}

		/// <summary>
		/// Reloads the return by ConsecutivoPlanilla into a new navigator and opens the print form
		/// centered over this one. If the return is not found, nothing is shown.
		/// </summary>
		private void EjecutaProcesosdeImpresionPlanilla()
		{
			frmDPN25Imprimir mfrm;
			clsDPN25Nav mInsDPN25Nav = new clsDPN25Nav();
			if (mInsDPN25Nav.BuscaLaPlanillaParaActualizarCamposEImprimir(insDPN25.ConsecutivoPlanilla))
			{
				mfrm = new frmDPN25Imprimir();
				mfrm.StartPosition = FormStartPosition.CenterParent;
				mfrm.InitLookAndFeelAndSetValues(eAccionSR.Insertar, mInsDPN25Nav, this);
				mfrm.ShowDialog(this);
			}
		}


		private void chkOptaDesgravamen_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Checking the box sets the navigator flag and disables grid G. Unchecking it
				// enables grid G and moves the focus there. Both branches zero the grid and
				// recalculate.
				if (chkOptaDesgravamen.Checked == true)
				{
					insDPN25.OptaDesgravamenUnico = true;
					gcuSeccionG.Enabled = false;
					LimpiagcuSeccionG(gcuSeccionG);
				}
				else
				{
					gcuSeccionG.Enabled = true;
					gcuSeccionG.Focus();
					LimpiagcuSeccionG(gcuSeccionG);
				}
				RealizaLosCalculos();
			}
			catch (Exception exc)
			{
				LibError.Show(exc);
			}
		}

		/// <summary>
		/// Zeroes column 2 of rows 2 through 7 of the grid it receives.
		/// </summary>
		private void LimpiagcuSeccionG(Syncfusion.Windows.Forms.Grid.GridControl refGrid)
		{
			refGrid[2, 2].CellValue = 0;
			refGrid[3, 2].CellValue = 0;
			refGrid[4, 2].CellValue = 0;
			refGrid[5, 2].CellValue = 0;
			refGrid[6, 2].CellValue = 0;
			refGrid[7, 2].CellValue = 0;
		}

		private void DespliegaLaEtiquetaDeSustitutiva()
		{
			// Visible only for a substitute return, or one being entered as substitute, in
			// Modificar, Desanular, Consultar or Anular, so it stays hidden while inserting.
			lblEsONoSustitutiva.Visible = false;
			if (insDPN25.EsDeclSustitutiva || mEntroPorInsertarSustitutiva)
			{
				if ((mAction == eAccionSR.Modificar) || (mAction == eAccionSR.Desanular) || (mAction == eAccionSR.Consultar) || (mAction == eAccionSR.Anular))
				{
					lblEsONoSustitutiva.Visible = true;
				}
			}
		}




		/// <summary>
		/// The steps run in order. The date pickers are locked. An earlier final or substitute
		/// return for the same year end is loaded into the navigator and the form. The substitute
		/// checkbox is forced on. The previous-return reference fields are blanked. The labels are
		/// refreshed without the consistency message.
		/// </summary>
		private void BuscaDefinitivaOSustitutivaAnterioryAsignaLosValores()
		{
			InhabilitaCamposDeFecha();

			if (insDPN25.ExisteDefinitivaOSustitutivaAnterioryAsignaLosValores(dtpEjercicioHasta.Value))
			{
				SetFormValuesFromNavigator();
			}
			ColocaSustitutivaEnVerdaderoEInhabilita();
            // The amount due after compensations (C47) on the loaded return goes to row 36, column
            // 6 of section C.
            TrasladaMontoPagadoEnPlanillaAnterior(gcuSeccionC);
			txtAnteriorH.Text = "";
			txtNoPlanilla.Text = "";
			dtpFechaDeclSustitutiva.Value = LibDate.EmptyDate();

			DespliegaLaEtiquetaDePapelesDeTrabajo(false);
			DespliegaLaEtiquetaDeCompensacion();
			
			if (chkUsaPapelesDeTrabajo.Checked)
			{
				clsPapelesDeTrabajoNav mPapelesDeTrabajoNav = new clsPapelesDeTrabajoNav();
				ConsecutivoPapelesDeTrabajo = mPapelesDeTrabajoNav.GeneraConsecutivoPTParaSustitutiva();
				for (int i = 3; i < insDPN25.NumeroDeFilasDPNEstadoDemostrativo; i++)
				{
					mPapelesDeTrabajoNav.BuscaPapelesDeTrabajoDePlanillaOriginalYGrabaEnSustitutiva(insDPN25.ConsecutivoPapelesDeTrabajo, i, ConsecutivoPapelesDeTrabajo);
				}
				mPapelesDeTrabajoNav = null;
				
			}
			RealizaLosCalculos();
		}

		private void ColocaSustitutivaEnVerdaderoEInhabilita()
		{
			// The box is true for a substitute insert, or for Desanular of a return the navigator
			// marks as substitute, and false otherwise. It is always disabled afterward. The
			// button is only ever shown here, never hidden.
			if ((mEntroPorInsertarSustitutiva) || ((mAction == eAccionSR.Desanular) && insDPN25.EsDeclSustitutiva))
			{
				chkEsDeclSustitutiva.Checked = true;
			}
			else
			{
				chkEsDeclSustitutiva.Checked = false;
			}
			chkEsDeclSustitutiva.Enabled = false;
			ActivaSiAplicaCamposDeclaracionSustitutiva();
			if (insDPN25.TienePapelesDeTrabajo)
			{
				btnPapelesDeTrabajo.Visible = true;
			}
		}

		private void InhabilitaCamposDeFecha()
		{
			dtpEjercicioDesde.Enabled = false;
			dtpEjercicioHasta.Enabled = false;
		}

		private void TrasladaMontoPagadoEnPlanillaAnterior(Syncfusion.Windows.Forms.Grid.GridControl refGrid)
		{
			// Writes the loaded return's C47 amount into section C so it counts as already paid.
			refGrid[36, 6].CellValue = insDPN25.ImpuestoAPagarLuegoCompensacionC47;
		}

		private void DeshabilitaLosCamposDeDeclaracionSustitutiva()
		{
			// Locks the substitute checkbox and its three previous-return fields without changing
			// their values.
			chkEsDeclSustitutiva.Enabled = false;
			txtAnteriorH.Enabled = false;
			txtNoPlanilla.Enabled = false;
			dtpFechaDeclSustitutiva.Enabled = false;
		}


		private void btnConexion_Click_1(object sender, System.EventArgs e)
		{
		}

		private void AsignaValoresActualesDeLaPlanillaActual()
		{
		}

		private void SugiereFechasTresUltimosEjercicio(System.DateTime valEjercicioDesde, System.DateTime valEjercicioHasta)
		{
			System.DateTime mFechaInicialDesde = valEjercicioDesde;
			System.DateTime mFechaInicialHasta = valEjercicioHasta;
			clsLibDer.DeterminaFechasDelEjercicio(ref mFechaInicialDesde, ref mFechaInicialHasta, valEjercicioHasta.Year - 3);
			insDPN25.Periodo1desde = mFechaInicialDesde;
			insDPN25.Periodo1Hasta = mFechaInicialHasta;

			insDPN25.EjFuturoDesde1 = mFechaInicialDesde;
			insDPN25.EJFuturoHasta1 = mFechaInicialHasta;

			insDPN25.AE_Desde1 = mFechaInicialDesde;
			insDPN25.AE_Hasta1 = mFechaInicialHasta;


			clsLibDer.DeterminaFechasDelEjercicio(ref mFechaInicialDesde, ref mFechaInicialHasta, valEjercicioHasta.Year - 2);
			insDPN25.Periodo2Desde = mFechaInicialDesde;
			insDPN25.Periodo2Hasta = mFechaInicialHasta;

			insDPN25.EjFuturoDesde2 = mFechaInicialDesde;
			insDPN25.EJFuturoHasta2 = mFechaInicialHasta;

			insDPN25.AE_Desde2 = mFechaInicialDesde;
			insDPN25.AE_Hasta2 = mFechaInicialHasta;

			clsLibDer.DeterminaFechasDelEjercicio(ref mFechaInicialDesde, ref mFechaInicialHasta, valEjercicioHasta.Year - 1);
			insDPN25.Periodo3Desde = mFechaInicialDesde;
			insDPN25.Periodo3Hasta = mFechaInicialHasta;

			insDPN25.EjFuturoDesde3 = mFechaInicialDesde;
			insDPN25.EJFuturoHasta3 = mFechaInicialHasta;

			insDPN25.AE_Desde3 = mFechaInicialDesde;
			insDPN25.AE_Hasta3 = mFechaInicialHasta;

			SetPlanillaSeccionHWithNavigator(gcuSeccionH);
			SetPlanillaSeccionIWithNavigator(gcuSeccionI);
			SetPlanillaSeccionJWithNavigator(gcuSeccionJ);
		}
	}
}
