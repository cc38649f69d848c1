/*
 * Drives the DPJ26 input form's events: it validates the fiscal-year end date, formats the
 * tax-unit amount, switches the substitute-declaration and extension fields on and off, reports
 * the tax payable, and guards manual edits in the section E grid when working papers are in use.
 * Date validation does most of the work. On success it suggests the three prior fiscal periods
 * into insDPJ26, then either loads a previous final or substitute return or recomputes the
 * currency and tax-unit values, and finally refreshes the currency label. The field
 * ConsecutivoPapelesDeTrabajo is shared by the working-paper dialog, the section E recalculation
 * and the exit button. The mValorCas62/63 fields carry values across the clear-and-recalculate of
 * that grid.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;
using Cyretra.Adm.Brl.GestionAdministrativa.Moneda;

namespace Der {
   public partial class frmDPJ26Input : LibFrmBaseInput {
      /// <summary>
      /// The base date check runs first. Only if it passes is the range checked against the start
      /// date by insDPJ26, which fills vMsg with the reason when the check fails.
      /// </summary>
      private void dtpEjercicioHasta_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
         try {
            base.ValidateDateField(sender, e);
            if (!e.Cancel) {
               string vMsg = "";
               // Passes the substitute-entry flag and its consecutive number so the range check
               // can take a substitute return into account.
               if (!insDPJ26.IsValidEjercicioHasta(mAction, dtpEjercicioHasta.Value, dtpEjercicioDesde.Value, ref vMsg, mEntroPorInsertarSustitutiva, ConsecutivoSustitutiva)) {
                  e.Cancel = true;
                  LibMsg.ValidationError(this, vMsg, insDPJ26.MessageName());
                  // On update, a rejected range puts both pickers back to dtpFechaDesdeAnt and
                  // dtpFechaHastaAnt, and e.Cancel keeps focus on the control.
                  if (mAction == eAccionSR.Updating) {
                     dtpEjercicioDesde.Value = dtpFechaDesdeAnt;
                     dtpEjercicioHasta.Value = dtpFechaHastaAnt;
                  }
               } else {
                  // The currency combo is re-enabled on each valid date and is locked again below
                  // only for a substitute whose currency is Bolívar Fuerte.
                  LibBaseApi.EnableControl(cmbMonedasVenezolanas, true);
                  LibConvert.DateToDbValue(dtpEjercicioHasta.Value);
                  // Suggests the three preceding fiscal periods from the new end date before
                  // either branch runs.
                  SugiereFechasTresUltimosEjercicio(dtpEjercicioDesde.Value,dtpEjercicioHasta.Value);
                  // A substitute takes its values from the previous final or substitute return for
                  // this end date; otherwise currency and tax unit are worked out afresh.
                  if (mEntroPorInsertarSustitutiva) {
                     BuscaDefinitivaOSustitutivaAnterioryAsignaLosValores();
                     if (LibBaseApi.SelectedElementInComboToStr(cmbMonedasVenezolanas) == clsEMonedasVenezolanas.ToString(Der.eMonedasVenezolanas.BolivarFuerte)) {
                        LibBaseApi.EnableControl(cmbMonedasVenezolanas, false);
                     }
                  } else {
                     ManejoDeMoneda();
                     ColocaValorUTEnLosCamposDeUnidadTributaria();
                     // Recalculates only when the tax unit shown differs from mValorUtAnt, so a
                     // new date with the same unit value skips the full recalculation.
                     if (txtMontoUnidadTributaria.Text != mValorUtAnt) {
                        RealizaLosCalculos();
                     }
                  }
               }
               // Runs whenever the base date check passed, even if the range was then rejected, so
               // the currency label follows the combo.
               ActualizaMonedaQueAplicaAEstaPlanilla();
            }
         } catch (Exception ex) {
            // Exceptions are shown and swallowed, and e.Cancel keeps whatever value it had when
            // the failure happened.
            LibError.Show(ex);
         }
      }
      /// <summary>
      /// Normalises the tax-unit text to three decimals.
      /// </summary>
      private void txtMontoUnidadTributaria_Leave(object sender, System.EventArgs e) {
         try {
            string vValor = txtMontoUnidadTributaria.Text;
            // Only the exact texts "" and "0" take the zero-prompt path; text such as "0.000" is
            // passed through NumToString instead.
            if (vValor == "" || vValor == "0") {
               txtMontoUnidadTributaria.Text = LibBaseApi.PromptZero((byte)3);
            } else {
               txtMontoUnidadTributaria.Text = LibConvert.NumToString(vValor, 3);
            }
         } catch (Exception ex) {
            LibError.Show(ex);
         }
      }
      /// <summary>
      /// Because &amp;&amp; binds tighter than ||, the condition reads: inserting a substitute, or
      /// updating a return whose substitute box is already checked. In every other mode the fields
      /// are left untouched.
      /// </summary>
      private void ActivaSiAplicaCamposDeclaracionSustitutiva() {
         if (mEntroPorInsertarSustitutiva || mAction == eAccionSR.Updating && chkEsDeclSustitutiva.Checked) {
            chkEsDeclSustitutiva.Checked = true;
            if (!chkEsDeclSustitutiva.Checked) {
               txtAnteriorH.Text = "";
               txtNoPlanilla.Text = "";
               dtpFechaDeclSustitutiva.Value = LibConvert.NullValueForDate();
            }
            // The prior-return, form-number and substitute-date fields are enabled to match the
            // checkbox.
            LibBaseApi.EnableControl(txtAnteriorH, chkEsDeclSustitutiva.Checked);
            LibBaseApi.EnableControl(txtNoPlanilla, chkEsDeclSustitutiva.Checked);
            LibBaseApi.EnableControl(dtpFechaDeclSustitutiva, chkEsDeclSustitutiva.Checked);
         }
      }
      /// <summary>
      /// Outside insert and update, the resolution fields keep their current state.
      /// </summary>
      private void ActivaSiAplicaCamposProrrogaParaDeclarar() {
         if (mAction == eAccionSR.Inserting || mAction == eAccionSR.Updating) {
            // Unchecking the extension clears the resolution number and date, so they hold no
            // values while the extension is off.
            if (!chkProrrogaParaDeclarar.Checked) {
               txtNoResolucion.Text = "";
               dtpFechaResolucion.Value = LibConvert.NullValueForDate();
            }
            LibBaseApi.EnableControl(txtNoResolucion, chkProrrogaParaDeclarar.Checked);
            LibBaseApi.EnableControl(dtpFechaResolucion, chkProrrogaParaDeclarar.Checked);
         }
      }
      private void chkEsDeclSustitutiva_Click(object sender, System.EventArgs e) {
         try {
            ActivaSiAplicaCamposDeclaracionSustitutiva();
         } catch (Exception ex) {
            LibError.Show(ex);
         }
      }
      private void chkProrrogaParaDeclarar_Click(object sender, System.EventArgs e) {
         try {
            ActivaSiAplicaCamposProrrogaParaDeclarar();
         } catch (Exception ex) {
            LibError.Show(ex);
         }
      }
      /// <summary>
      /// Picks the tax total by the configured form version: F2006 uses TotalImpuestoDelEjercicio
      /// and the other layout uses TotalImpuesto. In both, the payable message shows
      /// ImpuestoAPagarLuegoCompensacion rather than the total itself. The checks run in order. No
      /// tax and no excess gives the nothing-to-pay message. A positive tax gives the amount after
      /// compensation. Otherwise a positive uncompensated excess is reported. Example: a total of 0
      /// with an excess of 150.5 skips the first two checks and reports the excess. A negative
      /// total with no positive excess matches no check and shows nothing.
      /// </summary>
      private void MuestraImpuestoPorPagar() {
         string vTotalISLR = "";
         if (clsParametrosGeneralesActual.CargaDeDpj26EnBaseA == ePlanillaDPJ26.F2006) {
            if (insDPJ26.TotalImpuestoDelEjercicio == 0 && insDPJ26.ImpPagadoExcesoNoCompensado <= 0) {
               LibMsg.Information(this, "*********NO HAY IMPUESTO POR PAGAR*******", insDPJ26.MessageName());
               return;
            }
            if (insDPJ26.TotalImpuestoDelEjercicio > 0) {
               vTotalISLR = LibConvert.ToStr(insDPJ26.ImpuestoAPagarLuegoCompensacion, 2);
               LibMsg.Information(this, "I.S.L.R. A PAGAR DESPUES DE COMPENSACIONES: " + vTotalISLR, insDPJ26.MessageName());
               return;
            } else if (insDPJ26.ImpPagadoExcesoNoCompensado > 0) {
               vTotalISLR = LibConvert.ToStr(insDPJ26.ImpPagadoExcesoNoCompensado, 2);
               LibMsg.Information(this, "I.S.L.R. NO COMPENSADO NI REINTEGRADO: " + vTotalISLR, insDPJ26.MessageName());
               return;
            }
         } else {
            if (insDPJ26.TotalImpuesto == 0 && insDPJ26.ImpPagadoExcesoNoCompensado <= 0) {
               LibMsg.Information(this, "*********NO HAY IMPUESTO POR PAGAR*******", insDPJ26.MessageName());
               return;
            }
            if (insDPJ26.TotalImpuesto > 0) {
               vTotalISLR = LibConvert.ToStr(insDPJ26.ImpuestoAPagarLuegoCompensacion, 2);
               LibMsg.Information(this, "I.S.L.R. A PAGAR DESPUES DE COMPENSACIONES: " + vTotalISLR, insDPJ26.MessageName());
               return;
            } else if (insDPJ26.ImpPagadoExcesoNoCompensado > 0) {
               vTotalISLR = LibConvert.ToStr(insDPJ26.ImpPagadoExcesoNoCompensado, 2);
               LibMsg.Information(this, "I.S.L.R. NO COMPENSADO NI REINTEGRADO: " + vTotalISLR, insDPJ26.MessageName());
            }
         }
      }
      /// <summary>
      /// F5 moves focus to the tax button and calls its click handler directly; every other key
      /// goes to the base handling.
      /// </summary>
      protected override void CheckForSpecialKeys(object sender, System.Windows.Forms.KeyEventArgs e) {
         if (e.KeyCode == System.Windows.Forms.Keys.F5) {
            btnImpuesto.Focus();
            btnImpuesto_Click(sender, e);
         } else {
            base.CheckForSpecialKeys(sender, e);
         }
      }
      private void btnImpuesto_Click(object sender, System.EventArgs e) {
         try {
            // This enabled check also covers the F5 path, which reaches this handler even when the
            // button is disabled.
            if (btnImpuesto.Enabled) {
               MuestraImpuestoPorPagar();
            }
         } catch (Exception ex) {
            LibError.Show(ex);
         }
      }
      /// <summary>
      /// Activa los campos para la Compensación de Perdidas y Excesos.
      /// </summary>
      private void ActivaCalculosPorCompensacionDePerdidas() {
         try {
            // The applied-compensation label follows the checkbox, and the totals are recomputed
            // in either state.
            if (!chkCompensarPerdidas.Checked) {
               lblCompensacionAplicada.Visible = false;
            } else {
               lblCompensacionAplicada.Visible = true;
            }
            RealizaLosCalculos();
         } catch (Exception ex) {
            LibError.Show(ex);
         }
      }
      private void chkCompensarPerdidas_Click(object sender, System.EventArgs e) {
         try {
            ActivaCalculosPorCompensacionDePerdidas();
         } catch (Exception ex) {
            LibError.Show(ex);
         }
      }
      private void chkUsaPapelesDeTrabajo_Click(object sender, System.EventArgs e) {
         try {
            // Passes true here, while the substitute-loading path passes false to the same label
            // routine.
            DespliegaLaEtiquetaDePapelesDeTrabajo(true);
         } catch (Exception ex) {
            LibError.Show(ex);
         }
      }
      protected void GridCurrentCellStartEditingSeccionE(Object sender, System.ComponentModel.CancelEventArgs e) {
         // Saves column 2 of the current row before editing, so
         // GridCurrentCellAcceptedChangesForSeccionE can restore it.
         oldValue = gcuSeccionE[gcuSeccionE.CurrentCell.RowIndex, 2].CellValue;        
         // Warns only when working papers are enabled both in the general parameters and on this
         // form. The alerts do not set e.Cancel, so editing still starts.
         if (clsParametrosGeneralesActual.UsaPapelesDeTrabajo && chkUsaPapelesDeTrabajo.Checked) {
            if (insDPJ26.EsUnaCasillaDeEstadoDemostrativo(gcuSeccionE.CurrentCell.RowIndex)) {
               LibMsg.Alert("Usted está usando la opción de Papeles de Trabajo. No pueden ser introducidos manualmente valores a casillas del Estado Demostrativo.", "ADVERTENCIA");
            } else if (insDPJ26.EsUnaCasillaDeConciliacion(gcuSeccionE.CurrentCell.RowIndex)) {
               LibMsg.Alert("Usted está usando la opción de Papeles de Trabajo. No pueden ser introducidos manualmente valores a casillas de la Conciliación Fiscal.", "ADVERTENCIA");
            }
         }
      }
      /// <summary>
      /// Acepta los cambios introducidos en la Sección E de la declaración.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      protected void GridCurrentCellAcceptedChangesForSeccionE(Object sender, System.ComponentModel.CancelEventArgs e) {
         // With working papers active, an edit is kept only for a tariff-3 taxpayer on the rows
         // that SeInsertoElMontoEnCasilla62o63 accepts. Every other edit is reverted to oldValue
         // whatever the row type, and a reverted edit skips the rounding in
         // GridCurrentCellAcceptedChanges. Without working papers, every change goes through the
         // normal acceptance.
         if (clsParametrosGeneralesActual.UsaPapelesDeTrabajo && chkUsaPapelesDeTrabajo.Checked) {
            /* 
             * La validación indica evitar la introducción de valores manualmente en el Estado Demostrativo y en las casilla de Conciliación
             */
            if (clsCompaniaActual.EsUnContribuyenteTarifa3() && SeInsertoElMontoEnCasilla62o63(gcuSeccionE.CurrentCell.RowIndex)) {                 
               GridCurrentCellAcceptedChanges(sender, e);
            } else {
               // Restores column 2 only, the same column whose value was saved when editing
               // started.
               gcuSeccionE[gcuSeccionE.CurrentCell.RowIndex, 2].CellValue = oldValue; 
            }            
         } else {
            GridCurrentCellAcceptedChanges(sender, e);
         }
      }
      /// <summary>
      /// A tariff-3 taxpayer's values at array positions 65 and 66 are saved before the grid is
      /// cleared. ActualizaConciliacionFiscalConPapelesDeTrabajo writes them back after copying the
      /// cleared grid into the navigator.
      /// </summary>
      private void LimpiaValoresDelEstadoDemostrativo() {
         if (clsCompaniaActual.EsUnContribuyenteTarifa3()) {
            mValorCas62 = insDPJ26.ArrayDPJEstadoDemostrativo[65].DatosContables;
            mValorCas63 = insDPJ26.ArrayDPJEstadoDemostrativo[66].DatosContables;
         } 
         insPlanillaGeneral.ClearGridCells(gcuSeccionE);
      }
      /// <summary>
      /// Does nothing when ConsecutivoPapelesDeTrabajo is 0. Otherwise the order matters: the
      /// cleared grid is copied into insDPJ26, the saved tariff-3 values are put back, the working
      /// papers recompute the statement boxes into the navigator (with the consolidated flag on),
      /// and the result is copied back into the grid.
      /// </summary>
      private void ActualizaConciliacionFiscalConPapelesDeTrabajo() {
         clsPapelesDeTrabajoNav insPapelesDeTrabajo = new clsPapelesDeTrabajoNav();
         bool vIndicaCalculoConsolidado = true;
         LibBaseNavigator vNavigator = insDPJ26;
         if (ConsecutivoPapelesDeTrabajo != 0) {
            SetNavigatorWithPlanillaSeccionE(gcuSeccionE);
            if (clsCompaniaActual.EsUnContribuyenteTarifa3()) {
               insDPJ26.ArrayDPJEstadoDemostrativo[65].DatosContables = mValorCas62;
               insDPJ26.ArrayDPJEstadoDemostrativo[66].DatosContables = mValorCas63;
            }
            insPapelesDeTrabajo.CalculaTodasLasCasillasDelEstadoDemostrativo(ConsecutivoPapelesDeTrabajo, ref vNavigator, vIndicaCalculoConsolidado);
            SetPlanillaSeccionEWithNavigator(gcuSeccionE);
         }
         insPapelesDeTrabajo = null;
      }
      private void RecalculaValorDelEstadoDemostrativoConPapelesDeTrabajo() {
         // Saving and clearing must come before the recalculation that refills the grid from the
         // working papers.
         LimpiaValoresDelEstadoDemostrativo();
         ActualizaConciliacionFiscalConPapelesDeTrabajo();
      }
      private void ColocaElFocoEnLaCasillaQueCorresponde() {
         // Moves to the cell already selected, which puts focus back on it after the grid refresh.
         gcuSeccionE.CurrentCell.MoveTo(gcuSeccionE.CurrentCell.RowIndex, gcuSeccionE.CurrentCell.ColIndex);
      }
      /// <summary>
      /// Opens the working-paper dialog only for a statement row. The section defaults to
      /// CostoDeVentas until it is set from the row. With no row selected (-1) an alert is shown; a
      /// selected row outside the statement does nothing.
      /// </summary>
      private void btnPapelesDeTrabajo_Click(object sender, System.EventArgs e) {
         try {
            frmPapelesDeTrabajoInput frnPapelesDeTrabajo = new frmPapelesDeTrabajoInput();
            clsPapelesDeTrabajoNav insPapelesDeTrabajo = new clsPapelesDeTrabajoNav();
            string vNombreCasillaEdoDemostrativo;
            eSeccionEdoDemostrativo vSeccionEdoDemostrativo = new eSeccionEdoDemostrativo();
            vSeccionEdoDemostrativo = eSeccionEdoDemostrativo.CostoDeVentas;
            if (gcuSeccionE.CurrentCell.RowIndex != -1) {
               if (insDPJ26.EsUnaCasillaDeEstadoDemostrativo(gcuSeccionE.CurrentCell.RowIndex)) {
                  insDPJ26.DeterminaAQueSeccionDelEdoDemostrativoPerteneceLaCeldaActual(gcuSeccionE.CurrentCell.RowIndex, ref vSeccionEdoDemostrativo);
                  // Column 1 holds the box caption that is passed to the dialog.
                  vNombreCasillaEdoDemostrativo = gcuSeccionE[gcuSeccionE.CurrentCell.RowIndex, 1].Text;
                  // ConsecutivoPapelesDeTrabajo is passed by ref, so the dialog may change the
                  // number that exit and recalculation later use.
                  if (frnPapelesDeTrabajo.InitLookAndFeelAndSetValues(mAction, insPapelesDeTrabajo, this, vSeccionEdoDemostrativo, gcuSeccionE.CurrentCell.RowIndex, ref ConsecutivoPapelesDeTrabajo, vNombreCasillaEdoDemostrativo)) {
                     frnPapelesDeTrabajo.ShowDialog(this);
                     if (frnPapelesDeTrabajo.DialogResult == DialogResult.OK) {
                        // Only an OK result clears and recalculates the statement. The totals,
                        // refresh and refocus below run for any statement row, even if the dialog
                        // was cancelled or never opened.
                        RecalculaValorDelEstadoDemostrativoConPapelesDeTrabajo();
                     }
                  }
                  RealizaLosCalculos();
                  gcuSeccionE.Refresh();
                  ColocaElFocoEnLaCasillaQueCorresponde();
               }
            } else {
               LibMsg.Alert("Debe seleccionar una casilla del Estado Demostrativo para poder accesar los Papeles de Trabajo.", "ADVERTENCIA");
            }
            insPapelesDeTrabajo = null;
         } catch (Exception ex) {
            LibError.Show(ex);
         }
      }
      protected void ExecuteProcessAfterClose() {
         clsPapelesDeTrabajoNav insPapelesDeTrabajo;
         // Orphaned papers are deleted only when working papers are enabled both in the general
         // parameters and on this form.
         if (clsParametrosGeneralesActual.UsaPapelesDeTrabajo && chkUsaPapelesDeTrabajo.Checked) {
            insPapelesDeTrabajo = new clsPapelesDeTrabajoNav();
            insPapelesDeTrabajo.EliminaLosPapelesDeTrabajoHuerfanos(ConsecutivoPapelesDeTrabajo);
         }
         insPapelesDeTrabajo = null;
      }
      protected void ActualizaConsecutivoPapelesDeTrabajoEnDPJ26() {
         // Stores the current working-paper number against the return identified by
         // ConsecutivoPlanilla.
         insDPJ26.ActualizaConsecutivoPapelesDeTrabajoEnDPJ26(ConsecutivoPapelesDeTrabajo, insDPJ26.ConsecutivoPlanilla);
      }
      protected override void btnExit_Click(object sender, System.EventArgs e) {
         try {
            // A zero working-paper number means no papers were used, so both steps are skipped. On
            // insert the papers are cleaned up as orphans; on update the number is written to the
            // return. If either step throws, the catch shows the error and the base exit does not
            // run.
            if (mAction == eAccionSR.Inserting && ConsecutivoPapelesDeTrabajo != 0) {
               ExecuteProcessAfterClose();
            } else if (mAction == eAccionSR.Updating && ConsecutivoPapelesDeTrabajo != 0) {
               ActualizaConsecutivoPapelesDeTrabajoEnDPJ26();
            }
            base.btnExit_Click(sender, e);
         } catch (Exception ex) {
            LibError.Show(ex);
         }
      }
      /// <summary>
      /// Ejecuta procesos de impresión de la planilla
      /// </summary>
      private void EjecutaProcesosdeImpresionPlanilla() {
         // Reloads the return by ConsecutivoPlanilla into a new navigator. The print dialog opens
         // only when that lookup succeeds; otherwise nothing happens.
         clsDPJ26Nav insDPJ26Nav = new clsDPJ26Nav();
         if (insDPJ26Nav.BuscaLaPlanillaParaActualizarCamposEImprimir(insDPJ26.ConsecutivoPlanilla)) {
            frmDPJ26Imprimir frmImprimir = new frmDPJ26Imprimir();
            frmImprimir.StartPosition = FormStartPosition.CenterParent;
            frmImprimir.InitLookAndFeelAndSetValues(eAccionSR.Print, insDPJ26Nav, this);
            frmImprimir.ShowDialog(this);
         }
      }
      private void BuscaDefinitivaOSustitutivaAnterioryAsignaLosValores() {
         // Locks the date pickers first, so the end date used for the lookup stays fixed for the
         // substitute.
         InhabilitaCamposDeFecha();
         // SetFormValuesFromNavigator runs only if a previous return was found; otherwise the form
         // keeps its values but is still turned into a substitute.
         if (insDPJ26.ExisteDefinitivaOSustitutivaAnterioryAsignaLosValores(dtpEjercicioHasta.Value)) {
            SetFormValuesFromNavigator();
         }
         ColocaSustitutivaEnVerdaderoEInhabilita();
         if (clsParametrosGeneralesActual.CargaDeDpj26EnBaseA==ePlanillaDPJ26.F2006) {
            // Copies the previous return's after-compensation amount into the section C grid of
            // the active layout.
            TrasladaMontoPagadoEnPlanillaAnterior(gcuSeccionCNw);
         } else {
            TrasladaMontoPagadoEnPlanillaAnterior(gcuSeccionC);
         }
         // The substitute reference fields are emptied after loading, so values copied from the
         // previous return do not remain in them.
         txtAnteriorH.Text = "";
         txtNoPlanilla.Text = "";
         dtpFechaDeclSustitutiva.Value = LibDate.EmptyDate();
         DespliegaLaEtiquetaDePapelesDeTrabajo(false);
         DespliegaLaEtiquetaDeCompensacion();
         if (chkUsaPapelesDeTrabajo.Checked) {
            clsPapelesDeTrabajoNav insPapelesDeTrabajo = new clsPapelesDeTrabajoNav();
            // A fresh working-paper number is generated for the substitute. The original return's
            // number stays in insDPJ26.ConsecutivoPapelesDeTrabajo, and the loop copies each
            // statement row's papers from it.
            ConsecutivoPapelesDeTrabajo = insPapelesDeTrabajo.GeneraConsecutivoPTParaSustitutiva();
            // Starts at row 3, so rows 0 to 2 are not copied.
            for (int i = 3; i < insDPJ26.NumeroDeFilasDPJEstadoDemostrativo; i++) {
               insPapelesDeTrabajo.BuscaPapelesDeTrabajoDePlanillaOriginalYGrabaEnSustitutiva(insDPJ26.ConsecutivoPapelesDeTrabajo, i, ConsecutivoPapelesDeTrabajo);
            }
            insPapelesDeTrabajo = null;
         }         
         RealizaLosCalculos();
      }
      private void InhabilitaCamposDeFecha() {
         dtpEjercicioDesde.Enabled = false;
         dtpEjercicioHasta.Enabled = false;
      }
      private void ColocaSustitutivaEnVerdaderoEInhabilita() {
         // The box is checked for a substitute insert, or for an update of a return already marked
         // substitute, and unchecked otherwise. It is then disabled so the user cannot toggle it.
         if (mEntroPorInsertarSustitutiva || (mAction == eAccionSR.Updating && insDPJ26.EsDeclSustitutiva)) {
            chkEsDeclSustitutiva.Checked = true;
         } else {
            chkEsDeclSustitutiva.Checked = false;
         }
         chkEsDeclSustitutiva.Enabled = false;
         ActivaSiAplicaCamposDeclaracionSustitutiva();
      }
      private void TrasladaMontoPagadoEnPlanillaAnterior(Syncfusion.Windows.Forms.Grid.GridControl refGrid) {
         // The cell is chosen by the configured form version, not by the grid passed in, so the
         // caller must pass the grid that matches that setting.
         if (clsParametrosGeneralesActual.CargaDeDpj26EnBaseA == ePlanillaDPJ26.F2006) {
            // The target cell depends on the grid layout: row 26, column 6 in the Cyretra_NW grid,
            // or row 31, column 5 in the other grid.
            refGrid[26, 6].CellValue = insDPJ26.ImpuestoAPagarLuegoCompensacion;
         } else {
            refGrid[31, 5].CellValue = insDPJ26.ImpuestoAPagarLuegoCompensacion;
         }      
      }
      private void DespliegaLaEtiquetaDeSustitutiva() {
         // Hidden by default. It is shown only for a substitute, stored or being inserted, in
         // insert, update or the two customized change and void actions.
         lblEsONoSustitutiva.Visible = false;
         if (insDPJ26.EsDeclSustitutiva || mEntroPorInsertarSustitutiva) {
            if ((mAction == eAccionSR.Inserting || mAction == eAccionSR.Updating || mAction == eAccionSR.ChangeCurrentCustomized || mAction == eAccionSR.VoidCurrentCustomized)) {
               lblEsONoSustitutiva.Visible = true;
            }
         }
      }
      private void DeshabilitaLosCamposDeDeclaracionSustitutiva() {
         chkEsDeclSustitutiva.Enabled = false;
         txtAnteriorH.Enabled = false;
         txtNoPlanilla.Enabled = false;
         dtpFechaDeclSustitutiva.Enabled = false;
      }
      private void HabilitaCamposDeFecha() {
         dtpEjercicioDesde.Enabled = true;
         dtpEjercicioHasta.Enabled = true;
      }
      private void btnConexion_Click(object sender, EventArgs e) {
      }
      private void AsignaValoresActualesDeLaPlanillaActual() {

      }
      /// <summary>
      /// Calcula las fechas de los últimos 3 ejercicios y las coloca en la tabla del Navigator.
      /// </summary>
      private void SugiereFechasTresUltimosEjercicio(DateTime valEjercicioDesde, DateTime valEjercicioHasta) {
         DateTime vEjercicioDesde = valEjercicioDesde, vEjercicioHasta = valEjercicioHasta;
         clsLibDer.DeterminaFechasDelEjercicio(ref vEjercicioDesde, ref vEjercicioHasta, valEjercicioHasta.Year - 3);
         insDPJ26.Periodo1desde = vEjercicioDesde;
         insDPJ26.Periodo1Hasta = vEjercicioHasta;
         insDPJ26.AE_Desde1 = vEjercicioDesde;
         insDPJ26.AE_Hasta1 = vEjercicioHasta;
         clsLibDer.DeterminaFechasDelEjercicio(ref vEjercicioDesde, ref vEjercicioHasta, valEjercicioHasta.Year - 2);
         insDPJ26.Periodo2Desde = vEjercicioDesde;
         insDPJ26.Periodo2Hasta = vEjercicioHasta;
         insDPJ26.AE_Desde2 = vEjercicioDesde;
         insDPJ26.AE_Hasta2 = vEjercicioHasta;
         insDPJ26.FechaDesdeEjercicio1 = vEjercicioDesde;
         insDPJ26.FechaHastaEjercicio1 = vEjercicioHasta;
         clsLibDer.DeterminaFechasDelEjercicio(ref vEjercicioDesde, ref vEjercicioHasta, valEjercicioHasta.Year - 1);
         insDPJ26.Periodo3Desde = vEjercicioDesde;
         insDPJ26.Periodo3Hasta = vEjercicioHasta;
         insDPJ26.AE_Desde3 = vEjercicioDesde;
         insDPJ26.AE_Hasta3 = vEjercicioHasta;
         insDPJ26.FechaDesdeEjercicio2 = vEjercicioDesde;
         insDPJ26.FechaHastaEjercicio2 = vEjercicioHasta;
         SetPlanillaSeccionGWithNavigator(gcuSeccionG);
         SetPlanillaSeccionIWithNavigator(gcuSeccionI);
         SetPlanillaSeccionJWithNavigator(gcuSeccionJ);
      }
      /// <summary>
      /// Inicializa en fecha vacía cuando los periodos de las perdidas o los periodos de los excesos no aplican segun los montos de las perdidas o excesos
      /// </summary>
      private void InicializaEnFechaVaciaSeccionesGIyJSiAplica() {
         // Clears a period's dates only when its amount is exactly zero; a negative amount keeps
         // its suggested dates.
         if (insDPJ26.Perdida1 == 0) {
            insDPJ26.Periodo1desde = LibDate.EmptyDate();
            insDPJ26.Periodo1Hasta = LibDate.EmptyDate();
         }
         if (insDPJ26.Perdida2 == 0) {
            insDPJ26.Periodo2Desde = LibDate.EmptyDate();
            insDPJ26.Periodo2Hasta = LibDate.EmptyDate();
         }
         if (insDPJ26.Perdida3 == 0) {
            insDPJ26.Periodo3Desde = LibDate.EmptyDate();
            insDPJ26.Periodo3Hasta = LibDate.EmptyDate();
         }

         if (insDPJ26.AE_Monto1 == 0) {
            insDPJ26.AE_Desde1 = LibDate.EmptyDate();
            insDPJ26.AE_Hasta1 = LibDate.EmptyDate();
         }
         if (insDPJ26.AE_Monto2 == 0) {
            insDPJ26.AE_Desde2 = LibDate.EmptyDate();
            insDPJ26.AE_Hasta2 = LibDate.EmptyDate();
         }
         if (insDPJ26.AE_Monto3 == 0) {
            insDPJ26.AE_Desde3 = LibDate.EmptyDate();
            insDPJ26.AE_Hasta3 = LibDate.EmptyDate();
         }

         if (insDPJ26.ExcesoMonto1 == 0) {
            insDPJ26.FechaDesdeEjercicio1 = LibDate.EmptyDate();
            insDPJ26.FechaHastaEjercicio1 = LibDate.EmptyDate();
         }
         if (insDPJ26.ExcesoMonto2 == 0) {
            insDPJ26.FechaDesdeEjercicio2 = LibDate.EmptyDate();
            insDPJ26.FechaHastaEjercicio2 = LibDate.EmptyDate();
         }
      }
      /// <summary>
      /// Indica true si el número de fila actual de la selección es el número de fila en donde se sabe que debe hacerse el cálculo del Estado Demostrativo:
      ///   Casilla 62: Monto del Costo No Deducible según tarifa Nº 3
      ///   Casilla 63: Monto del Gasto No Deducible  según tarifa Nº 3
      /// </summary>
      /// <param name="valActualRow">Es el Número de fila seleccionada.</param>
      /// <returns></returns>
      private bool SeInsertoElMontoEnCasilla62o63(int valActualRow) {
         // Requires an exact row-index match; any other index, including -1 when nothing is
         // selected, returns false.
         return valActualRow == 68 || valActualRow == 69;
      }      
      private void ActualizaMonedaQueAplicaAEstaPlanilla() {
         // Takes the label date from the combo selection, then adds the currency label to Controls
         // and sets its colours and text for that date.
         DateTime vFecha = FechaMonedaSeleccionada();
         clsMonedaLocalActual.AgregaEtiquetaDeMoneda(Controls, 2, 610, vFecha);
         clsMonedaLocalActual.EstableceColoresYTextoAEtiquetaMoneda(Controls, vFecha);
      }
      /// <summary>
      /// Depende del elemento seleccionado en el Combo de Monedas Venezolanas
      /// </summary>
      /// <returns></returns>
      private DateTime FechaMonedaSeleccionada() {
         // Defaults to the end of Bolívar validity. Only a Bolívar Fuerte selection returns the
         // Bolívar Fuerte start date, so any other selection, or none, gives the default.
         DateTime vFecha = clsLibDer.FechaFinVigenciaBolivar();
         if (LibBaseApi.SelectedElementInComboToStr(cmbMonedasVenezolanas) == clsEMonedasVenezolanas.ToString(Der.eMonedasVenezolanas.BolivarFuerte)) {
            vFecha = clsLibDer.FechaInicioVigenciaBolivarFuerte();
         }
         return vFecha;
      }
      private string BuscaNombreMonedaLocalMasSimboloALaFecha(string valCodigoMoneda) {
         string vDefinicionMoneda = "";
         // Creates a new currency navigator on each call and returns whatever name and symbol text
         // it gives for the code.
         clsMonedaNav insMoneda = new clsMonedaNav();
         vDefinicionMoneda = insMoneda.NombreSimboloMoneda(valCodigoMoneda);
         return vDefinicionMoneda;
      }
      /// <summary>
      /// Asigna los valores a los Combos con "Bolívares" o "Bolívares Fuertes" dependiendo del código de Moneda que trae el resumen Fiscal.
      /// </summary>
      private void AsignaValoresReferencialesDeMonedaSegunCodigo() {
         // Only the codes "VEB" and "VEF" change the combo; any other code leaves the current
         // selection as it is. The label is refreshed in every case.
         if (txtCodigoMoneda.Text == "VEB") {
            LibBaseApi.SelectElementInComboBox(cmbMonedasVenezolanas, clsEMonedasVenezolanas.ToString(Der.eMonedasVenezolanas.Bolivar));
         } else if (txtCodigoMoneda.Text == "VEF") {
            LibBaseApi.SelectElementInComboBox(cmbMonedasVenezolanas, clsEMonedasVenezolanas.ToString(Der.eMonedasVenezolanas.BolivarFuerte));
         }
         ActualizaMonedaQueAplicaAEstaPlanilla();
      }
      /// <summary>
      /// Indica si en este momento se puede o no escoger ya el Bólvar Fuerte.
      /// </summary>
      /// <param name="valFecha"></param>
      /// <param name="vMsgAlert"></param>
      /// <returns></returns>
      public bool PuedeEscogerMoneda(DateTime valFecha, out string vMsgAlert) {
         bool vResult = true;
         vMsgAlert = "";
         // Refuses only when today is on or after the start date of the current local currency and
         // valFecha falls before that date. Example: with a start date D and today after D, a
         // valFecha before D returns false with the alert, while a valFecha on or after D returns
         // true.
         if (LibDate.F1IsGreaterOrEqualThanF2(LibDate.Today(), clsMonedaLocalActual.VigenteDesde(LibDate.Today())) && LibDate.F1IsLessThanF2(valFecha, clsMonedaLocalActual.VigenteDesde(LibDate.Today()))) {
            vMsgAlert = "La fecha actual de su computador le indica al sistema que la moneda vigente para esta fecha " + LibDate.Today().ToShortDateString() + " es Bólivar Fuerte, por tanto no podrá escoger la moneda.";
            vResult = false;
         }
         return vResult;
      }
      protected override void GridCurrentCellAcceptedChanges(Object sender, System.ComponentModel.CancelEventArgs e) {
         try {
            // In the customized change and void actions nothing is rounded, but the base
            // acceptance still runs.
            if (mAction != eAccionSR.ChangeCurrentCustomized  && mAction != eAccionSR.VoidCurrentCustomized) {
               Syncfusion.Windows.Forms.Grid.GridControl refGrid = (Syncfusion.Windows.Forms.Grid.GridControl)sender;
               Syncfusion.Windows.Forms.Grid.GridCurrentCell refCurrentCell = refGrid.CurrentCell;
               // Only cells whose CellType is "Currency" are rounded, and this happens before the
               // base acceptance.
               if (refGrid[refCurrentCell.RowIndex, refCurrentCell.ColIndex].CellType == "Currency") {
                  RedondearCasilla(refGrid, refCurrentCell.RowIndex, refCurrentCell.ColIndex);
               }
            }
            base.GridCurrentCellAcceptedChanges(sender, e);
         } catch (Exception ex) {
            LibError.Show(ex);
         }
      }
      private void RedondearCasilla(Syncfusion.Windows.Forms.Grid.GridControl refGrid, int valFila, int valCol) {
         // Repeats the customized-action check, so direct callers get the same exclusion as the
         // grid handler.
         if (mAction != eAccionSR.ChangeCurrentCustomized && mAction != eAccionSR.VoidCurrentCustomized) {
            clsLibDer.RedondearCasilla(refGrid, valFila, valCol);
         }
      }
      private void RedondeaTodasLasCasillasSiAplica(Syncfusion.Windows.Forms.Grid.GridControl refGrid) {
         // Rounds the whole grid through clsLibDer using insPlanillaGeneral, except in the two
         // customized actions.
         if (mAction != eAccionSR.ChangeCurrentCustomized && mAction != eAccionSR.VoidCurrentCustomized) {
            clsLibDer.RedondeaTodasLasCasillasSiAplica(refGrid, insPlanillaGeneral);
         }
      }
   } // class frmDPJ26Input
} // Fin del Namespace
