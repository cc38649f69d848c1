/*
 * Event handlers and helpers for the EPJ28 declaration input form. They keep the on-screen
 * controls and the `insEpj28` navigator in step, and push, compute and pull values in that order.
 * Before a navigator call reads data, `SetNavigatorValuesFromForm` copies form values into it;
 * afterwards, `SetFormValuesFromNavigator` copies the results back. Most handlers end in
 * `RealizaLosCalculos`. The load model in `insEpj28.PlanillaGrabadaEnBaseA` chooses between two
 * parallel grid sets: the F2006 grids and the "Old" grids. Form-level state (`mAction`,
 * `mPorcionesAnt`, `mAplicaReconversion`, `mMontoUT`, `mImpuestoAnt`) is shared by all these
 * methods and decides whether editing is allowed and when to recalculate.
 */
using System;
using System.Windows.Forms;

using LibCyretra.Navigator;
using LibCyretra.Base;
using LibCyretra.DefGen;
using Cyretra.Adm.Brl.GestionAdministrativa.Moneda;

namespace Der
{
    public partial class frmEpj28Input : LibFrmBaseInput
    {
        /// <summary>
        /// Shows the load model currently selected in `cmbPlanillaGrabadaEnBaseA` as a labelled
        /// line, so it has to run after the combo changes, as
        /// `ConfigurarTipoDeCargaSegunPlanillaGrabadaEnBaseA` does.
        /// </summary>
        private void SetLineTipoDeCargaEPJ28()
        {
            lnePlanillaGrabadaEnBaseA.Text = "Modelo de carga: " + LibBaseApi.SelectedElementInComboToStr(cmbPlanillaGrabadaEnBaseA);
        }

        /// <summary>
        /// Mirrors `chkCalculoManualEnriqEstim` into the estimated net enrichment label: checked
        /// shows manual, unchecked shows automatic.
        /// </summary>
        private void SetLneTipoCalculoEnriqNetoEstim()
        {
            if (chkCalculoManualEnriqEstim.Checked)
            {
                lneTipoDeCalculoEnriqNetoEstim.Text = "Cálculo Manual";
            }
            else
            {
                lneTipoDeCalculoEnriqNetoEstim.Text = "Cálculo Automático";
            }
        }

        /// <summary>
        /// Same label pattern for the PerInv section, driven by `chkCalculoForzadoPerInv`.
        /// </summary>
        private void SetLneTipoCalculoPerInv()
        {
            if (chkCalculoForzadoPerInv.Checked)
            {
                lneTipoDeCalculoPerInv.Text = "Cálculo Manual";
            }
            else
            {
                lneTipoDeCalculoPerInv.Text = "Cálculo Automático";
            }
        }

        /// <summary>
        /// Same label pattern for the PerInvMinas section, driven by
        /// `chkCalculoForzadoPerInvMinas`.
        /// </summary>
        private void SetLneTipoCalculoPerInvMinas()
        {
            if (chkCalculoForzadoPerInvMinas.Checked)
            {
                lneTipoDeCalculoPerInvMinas.Text = "Cálculo Manual";
            }
            else
            {
                lneTipoDeCalculoPerInvMinas.Text = "Cálculo Automático";
            }
        }

        /// <summary>
        /// Acts only while inserting or copying; in every other mode the amending-declaration
        /// controls keep their current state and values.
        /// </summary>
        private void ActivaSiAplicaCamposDeclaracionModificativa()
        {
            if (mAction == eAccionSR.Insertar || mAction == eAccionSR.Copiar)
            {
                // When the box is unchecked, clears the previous-declaration fields and resets the
                // date before disabling them, so values typed earlier do not stay on a
                // non-amending declaration.
                if (!chkEsDeclModificativa.Checked)
                {
                    txtAnteriorH.Text = "";
                    txtNoPlanilla.Text = "";
                    dtpFechaDeclModificativa.Value = LibConvert.NullValueForDate();
                }
                // Each control is enabled exactly when the checkbox is checked, so toggling twice
                // returns them to the same enabled state, but with emptied contents.
                LibBaseApi.EnableControl(txtAnteriorH, chkEsDeclModificativa.Checked);
                LibBaseApi.EnableControl(txtNoPlanilla, chkEsDeclModificativa.Checked);
                LibBaseApi.EnableControl(dtpFechaDeclModificativa, chkEsDeclModificativa.Checked);
            }
        }

        /// <summary>
        /// Same insert/copy-only rule as the amending fields, applied to the extension resolution
        /// number and date.
        /// </summary>
        private void ActivaSiAplicaCamposProrrogaParaDeclarar()
        {
            if (mAction == eAccionSR.Insertar || mAction == eAccionSR.Copiar)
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

        /// <summary>
        /// Looks up the previous year's net enrichment through the navigator and recalculates. The
        /// UT amount is refreshed first, the form is pushed into `insEpj28`, the lookup runs
        /// (prompting the user when `valPreguntar` is true), and the results are pulled back.
        /// `mAplicaReconversion` ends up true only when the lookup returns true; otherwise this
        /// call resets it to false.
        /// </summary>
        private void BuscaMontoEnriquecNetoAnterior(bool valPreguntar)
        {
            bool pAplicaReconver = false;
            ColocaValorUTEnLosCamposDeUnidadTributaria();		// El valor de la UT aplica por el año de fecha fin
            // The navigator must hold the current dates and amounts before the lookup, or it would
            // search using stale values.
            SetNavigatorValuesFromForm();
            if (insEpj28.BuscaMontoEnriquecNetoAnterior(valPreguntar))
            {
                pAplicaReconver = true;
            }
            SetFormValuesFromNavigator();
            // Rewrites the UT field from `mMontoUT` after the navigator values are loaded into the
            // form, so it shows the amount computed by
            // `ColocaValorUTEnLosCamposDeUnidadTributaria` with three decimals.
            txtMontoUnidadTributaria.Text = LibConvert.ToStr(mMontoUT, 3);
            // Set before `RealizaLosCalculos` so the calculation sees the lookup's outcome.
            mAplicaReconversion = pAplicaReconver;
            RealizaLosCalculos();
        }

        /// <summary>
        /// Proposes exercise dates for a new declaration. With no previous declaration found, the
        /// pickers get the fiscal year of last calendar year. Otherwise they get the year after the
        /// last declaration's end; for example, a last end year N gives N+1. The previous-period
        /// and extra-territorial dates are then set to the year before the new end, N in that
        /// example.
        /// </summary>
        private void SugiereElSiguienteEjercicioAInsertar()
        {
            DateTime vEjercicioDesde;
            DateTime vEjercicioHasta;

            // Both locals start at today only so they are assigned. The first branch reads
            // `vEjercicioHasta` back from the picker and never uses `vEjercicioDesde`.
            vEjercicioDesde = LibDate.Today();
            vEjercicioHasta = LibDate.Today();
            clsEpj28Nav vNavEpj28 = new clsEpj28Nav();
            if (!vNavEpj28.BuscaLaUltimaDeclaracion())
            {
                clsLibDer.DeterminaFechasDelEjercicio(dtpEjercicioDesde, dtpEjercicioHasta, LibDate.Today().AddYears(-1).Year);
                vEjercicioHasta = dtpEjercicioHasta.Value;
            }
            else
            {
                clsLibDer.DeterminaFechasDelEjercicio(ref vEjercicioDesde, ref vEjercicioHasta, vNavEpj28.EjercicioHasta.Year + 1);
                dtpEjercicioDesde.Value = vEjercicioDesde;
                dtpEjercicioHasta.Value = vEjercicioHasta;
            }
            // Always derived from `vEjercicioHasta`, so both branches have to leave it holding the
            // new exercise end.
            clsLibDer.DeterminaFechasDelEjercicio(dtpFechaAntDesde, dtpFechaAntHasta, vEjercicioHasta.AddYears(-1).Year);
            SugiereFechasTresUltimosEjercicio(dtpEjercicioDesde.Value, dtpEjercicioHasta.Value);
            // The extra-territorial previous period is copied from the main previous period rather
            // than computed separately.
            dtpET_FechaAntDesde.Value = dtpFechaAntDesde.Value;
            dtpET_FechaAntHasta.Value = dtpFechaAntHasta.Value;
        }

        /// <summary>
        /// Returns whatever `NombreSimboloMoneda` gives for the code, using a new currency
        /// navigator on each call; the empty initial value is overwritten before returning.
        /// </summary>
        private string BuscaNombreMonedaLocalMasSimboloALaFecha(string valCodigoMoneda)
        {
            string pRet = "";
            clsMonedaNav vMoneda = new clsMonedaNav();

            pRet = vMoneda.NombreSimboloMoneda(valCodigoMoneda);
            return pRet;
        }

        /// <summary>
        /// The law in force is chosen by the exercise start, while the UT amount is taken at the
        /// exercise end. The amount is kept in `mMontoUT` for later rewrites of the field and shown
        /// with three decimals.
        /// </summary>
        private void ColocaValorUTEnLosCamposDeUnidadTributaria()
        {
            clsLeyActual.BuscaYAsignaLeyActual(dtpEjercicioDesde.Value);
            mMontoUT = clsValorUTActual.UnidadTributariaDeFechaConChequeo(dtpEjercicioHasta.Value);
            txtMontoUnidadTributaria.Text = LibConvert.ToStr(mMontoUT, 3);
        }

        /// <summary>
        /// Runs the generic date check first and the business rule `IsValidEjercicioDesde` only if
        /// that passed. A rule failure sets `e.Cancel`, which keeps focus in the picker, and shows
        /// the message. Success selects the law in force for the new start date.
        /// </summary>
        private void dtpEjercicioDesde_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                ValidateDateField(sender, e);
                if (!e.Cancel)
                {
                    string vMensajeError = "";

                    if (!insEpj28.IsValidEjercicioDesde(mAction, dtpEjercicioDesde.Value, ref vMensajeError))
                    {
                        e.Cancel = true;
                        LibMsg.ValidationError(this, vMensajeError, insEpj28.MessageName());
                    }
                    else
                    {
                        clsLeyActual.BuscaYAsignaLeyActual(dtpEjercicioDesde.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are shown and swallowed, so validation does not cancel because of
                // them unless `e.Cancel` was already set.
                LibError.Show(ex);
            }
        }

        /// <summary>
        /// On a valid end date, rebuilds everything that depends on it: the previous period,
        /// possibly the porciones grid, the three-year history dates, the previous enrichment
        /// lookup and the currency that applies to the form.
        /// </summary>
        private void dtpEjercicioHasta_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                ValidateDateField(sender, e);
                if (!e.Cancel)
                {
                    DateTime vEjercicioAnt;

                    string vMensajeError = "";
                    if (!insEpj28.IsValidEjercicioHasta(mAction, dtpEjercicioDesde.Value, dtpEjercicioHasta.Value, ref vMensajeError))
                    {
                        e.Cancel = true;
                        LibMsg.ValidationError(this, vMensajeError, insEpj28.MessageName());
                    }
                    else
                    {
                        DateTime vFechaUltDeclaracionAnterior;

                        // The end date passes through `LibConvert.DateToDbValue` before the
                        // previous year is derived from it.
                        vFechaUltDeclaracionAnterior = LibConvert.DateToDbValue(dtpEjercicioHasta.Value);

                        // The previous period is the fiscal year one year before the new end; an
                        // end in year N gives year N-1.
                        vEjercicioAnt = vFechaUltDeclaracionAnterior.AddYears(-1);
                        clsLibDer.DeterminaFechasDelEjercicio(dtpFechaAntDesde, dtpFechaAntHasta, vEjercicioAnt.Year);
                        // Compared with `insEpj28.EjercicioHasta` before
                        // `SugiereFechasTresUltimosEjercicio` writes the new end into it. That way
                        // the porciones grid and enrichment values are reinitialised only on
                        // insert, and only when the end date actually changed.
                        if (mAction == eAccionSR.Insertar && LibDate.F1IsEqualToF2(insEpj28.EjercicioHasta, dtpEjercicioHasta.Value) == false)
                        {
                            ConfigurarValoresInicialesDelGridDePorciones();
                            InicializarValoresDelCalculoDeEnrriquesimiento();
                            InicializaLaSeccionDePorciones();
                        }
                        SugiereFechasTresUltimosEjercicio(dtpEjercicioDesde.Value, dtpEjercicioHasta.Value);
                        dtpET_FechaAntDesde.Value = dtpFechaAntDesde.Value;
                        dtpET_FechaAntHasta.Value = dtpFechaAntHasta.Value;
                        // Reloads the form from the navigator after
                        // `SugiereFechasTresUltimosEjercicio` has stored the new history dates and
                        // porción due dates in it.
                        SetFormValuesFromNavigator();
                        BuscaMontoEnriquecNetoAnterior(true);
                        // Runs again after the lookup, resetting the porción date cells to the
                        // current exercise dates in editable modes.
                        ConfigurarValoresInicialesDelGridDePorciones();
                        // Reads the first porción's due date, which
                        // `SugiereFechasTresUltimosEjercicio` recalculated above, to choose the
                        // local currency code and label.
                        ActualizaMonedaQueAplicaAEstaPlanilla();
                    }
                }
            }
            catch (Exception ex)
            {
                LibError.Show(ex);
            }
        }

        /// <summary>
        /// Re-applies the enable/clear rule for the amending-declaration fields whenever the
        /// checkbox is clicked.
        /// </summary>
        private void chkEsDeclModificativa_Click(object sender, System.EventArgs e)
        {
            try
            {
                ActivaSiAplicaCamposDeclaracionModificativa();
            }
            catch (Exception ex)
            {
                LibError.Show(ex);
            }
        }

        /// <summary>
        /// Re-applies the enable/clear rule for the extension fields whenever the checkbox is
        /// clicked.
        /// </summary>
        private void chkProrrogaParaDeclarar_Click(object sender, System.EventArgs e)
        {
            try
            {
                ActivaSiAplicaCamposProrrogaParaDeclarar();
            }
            catch (Exception ex)
            {
                LibError.Show(ex);
            }
        }

        /// <summary>
        /// Toggles the transfer type in the combo: `EnUT` becomes `EnBolivares`, and any other
        /// selection becomes `EnUT`. Then it refreshes the label and recalculates with the new
        /// unit.
        /// </summary>
        private void btnCambiarTipoDeTraslado_Click(object sender, EventArgs e)
        {
            try
            {
                if (LibBaseApi.SelectedElementInComboToStr(cmbTipoDeTraslado) == clsETipoDeTrasladoEstimada.ToString(eTipoDeTrasladoEstimada.EnUT))
                {
                    LibBaseApi.SelectElementInComboBox(cmbTipoDeTraslado, clsETipoDeTrasladoEstimada.ToString(eTipoDeTrasladoEstimada.EnBolivares));
                }
                else
                {
                    LibBaseApi.SelectElementInComboBox(cmbTipoDeTraslado, clsETipoDeTrasladoEstimada.ToString(eTipoDeTrasladoEstimada.EnUT));
                }
                SetLneTipoDeTraslado();
                RealizaLosCalculos();
            }
            catch (Exception ex)
            {
                LibError.Show(ex);
            }
        }

        /// <summary>
        /// Flips manual mode for the estimated enrichment and redraws section D. It recalculates
        /// only when switching back to automatic; in manual mode the money-field Validating
        /// handlers recalculate as values are edited.
        /// </summary>
        private void btnCalculoManualEnriqEstim_Click(object sender, EventArgs e)
        {
            try
            {
                chkCalculoManualEnriqEstim.Checked = !(chkCalculoManualEnriqEstim.Checked);
                OutPlanillaSeccionD();
                if (!chkCalculoManualEnriqEstim.Checked)
                {
                    RealizaLosCalculos();
                }
            }
            catch (Exception ex)
            {
                LibError.Show(ex);
            }
        }

        /// <summary>
        /// Re-derives the previous period from the current exercise end, refreshes the three-year
        /// history and extra-territorial dates, then repeats the enrichment lookup with prompting.
        /// </summary>
        private void btnBuscarEnriqNetoAnterior_Click(object sender, EventArgs e)
        {
            try
            {
                DateTime vFechaUltDeclaracionAnterior = LibConvert.DateToDbValue(dtpEjercicioHasta.Value);

                clsLibDer.DeterminaFechasDelEjercicio(dtpFechaAntDesde, dtpFechaAntHasta, vFechaUltDeclaracionAnterior.AddYears(-1).Year);
                SugiereFechasTresUltimosEjercicio(dtpEjercicioDesde.Value, dtpEjercicioHasta.Value);
                dtpET_FechaAntDesde.Value = dtpFechaAntDesde.Value;
                dtpET_FechaAntHasta.Value = dtpFechaAntHasta.Value;
                BuscaMontoEnriquecNetoAnterior(true);
            }
            catch (Exception ex)
            {
                LibError.Show(ex);
            }
        }

        /// <summary>
        /// Same toggle pattern as the enrichment button, for section F and
        /// `chkCalculoForzadoPerInv`; it recalculates only when returning to automatic.
        /// </summary>
        private void btnCalculoManualPerInv_Click(object sender, EventArgs e)
        {
            try
            {
                chkCalculoForzadoPerInv.Checked = !(chkCalculoForzadoPerInv.Checked);
                OutPlanillaSeccionF(gcuSeccionF);
                if (!chkCalculoForzadoPerInv.Checked)
                {
                    RealizaLosCalculos();
                }
            }
            catch (Exception ex)
            {
                LibError.Show(ex);
            }
        }

        /// <summary>
        /// Same toggle pattern for section G and `chkCalculoForzadoPerInvMinas`.
        /// </summary>
        private void btnCalculoManualPerInvMinas_Click(object sender, EventArgs e)
        {
            try
            {
                chkCalculoForzadoPerInvMinas.Checked = !(chkCalculoForzadoPerInvMinas.Checked);
                OutPlanillaSeccionG(gcuSeccionG);
                if (!chkCalculoForzadoPerInvMinas.Checked)
                {
                    RealizaLosCalculos();
                }
            }
            catch (Exception ex)
            {
                LibError.Show(ex);
            }
        }

        /// <summary>
        /// Shows the payable tax only while the button's `Enabled` flag is set.
        /// </summary>
        private void btnMostrarImpuesto_Click(object sender, EventArgs e)
        {
            try
            {
                if (btnMostrarImpuesto.Enabled)
                {
                    MuestraImpuestoPorPagar();
                }
            }
            catch (Exception ex)
            {
                LibError.Show(ex);
            }
        }

        /// <summary>
        /// After confirmation, rebuilds the porciones from the current exercise dates. The F2006
        /// path reloads the form from the navigator before the lookup and redraws `gcuDetalle` at
        /// the end. The older path writes `gcuDetalleOld` both before and after the lookup and does
        /// not reload the form first.
        /// </summary>
        private void btnRecalcularPorciones_Click(object sender, EventArgs e)
        {
            try
            {
                if (LibMsg.Confirm(this, "Desea calcular las porciones"))
                {
                    if (insEpj28.PlanillaGrabadaEnBaseA == ePlanillaEPJ28.F2006)
                    {
                        SugiereFechasTresUltimosEjercicio(dtpEjercicioDesde.Value, dtpEjercicioHasta.Value);
                        dtpET_FechaAntDesde.Value = dtpFechaAntDesde.Value;
                        dtpET_FechaAntHasta.Value = dtpFechaAntHasta.Value;
                        SetFormValuesFromNavigator();
                        BuscaMontoEnriquecNetoAnterior(true);
                        ConfigurarValoresInicialesDelGridDePorciones();
                        ActualizaMonedaQueAplicaAEstaPlanilla();
                        SetPlanillaDetalleWithNavigator(gcuDetalle);
                    }
                    else
                    {
                        SugiereFechasTresUltimosEjercicio(dtpEjercicioDesde.Value, dtpEjercicioHasta.Value);
                        dtpET_FechaAntDesde.Value = dtpFechaAntDesde.Value;
                        dtpET_FechaAntHasta.Value = dtpFechaAntHasta.Value;
                        SetPlanillaDetalleWithNavigatorOld(gcuDetalleOld);
                        BuscaMontoEnriquecNetoAnterior(true);
                        ConfigurarValoresInicialesDelGridDePorciones();
                        ActualizaMonedaQueAplicaAEstaPlanilla();
                        SetPlanillaDetalleWithNavigatorOld(gcuDetalleOld);
                    }
                }
            }
            catch (Exception ex)
            {
                LibError.Show(ex);
            }
        }

        /// <summary>
        /// Resizes the F2006 porciones grid to one more row than the porción count; for example, 3
        /// porciones gives `RowCount` 4. Columns are reformatted and the form is recalculated only
        /// when the count differs from `mPorcionesAnt`. The `BeginUpdate`/`EndUpdate` pair groups
        /// these changes before the `Refresh`.
        /// </summary>
        private void ChangeRowCountForGridPorcionesAndRecalculate(int valNewTotalOfPorciones)
        {
            gcuDetalle.BeginUpdate();
            gcuDetalle.RowCount = valNewTotalOfPorciones + 1;
            FormatColumnsDetalle();
            // Reads `mPorcionesAnt` before the caller overwrites it, so a changed count still
            // triggers the recalculation here.
            if (valNewTotalOfPorciones != mPorcionesAnt)
            {
                RealizaLosCalculos();
            }
            gcuDetalle.EndUpdate();
            gcuDetalle.Refresh();
        }

        /// <summary>
        /// Same resize-and-recalculate logic as the F2006 version, applied to `gcuDetalleOld` with
        /// its own column formatting.
        /// </summary>
        private void Old_ChangeRowCountForGridPorcionesAndRecalculate(int valNewTotalOfPorciones)
        {
            gcuDetalleOld.BeginUpdate();
            gcuDetalleOld.RowCount = valNewTotalOfPorciones + 1;
            FormatColumnsDetalleOld();
            if (valNewTotalOfPorciones != mPorcionesAnt)
            {
                RealizaLosCalculos();
            }
            gcuDetalleOld.EndUpdate();
            gcuDetalleOld.Refresh();
        }

        /// <summary>
        /// Validates the porción count. A rejected positive value produces a warning about the
        /// company's maximum and restores the count captured on Enter, without cancelling the focus
        /// change. A rejected zero or negative value cancels and shows the validation error. A
        /// valid value that differs from `mPorcionesAnt` resizes the grid for the current model.
        /// </summary>
        private void txtPorciones_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                string vMensajeError = "";
                if (!insEpj28.IsValidPorciones(mAction, LibConvert.ToInt(txtPorciones.Text), ref vMensajeError))
                {
                    if (LibConvert.ToInt(txtPorciones.Text) > 0)
                    {
                        LibMsg.Warning(clsCompaniaActual.MensajeDeNumeroMaximoDePorciones());
                        txtPorciones.Text = LibConvert.ToStr(mPorcionesAnt);
                    }
                    else
                    {
                        e.Cancel = true;
                        LibMsg.ValidationError(this, vMensajeError, insEpj28.MessageName());
                    }
                }
                else if (LibConvert.ToInt(txtPorciones.Text) != mPorcionesAnt)
                {
                    // A changed porción count marks the form for monetary reconversion before the
                    // grid is resized and recalculated.
                    mAplicaReconversion = true;
                    if (insEpj28.PlanillaGrabadaEnBaseA == ePlanillaEPJ28.F2006)
                    {
                        ChangeRowCountForGridPorcionesAndRecalculate(LibConvert.ToInt(txtPorciones.Text));
                    }
                    else
                    {
                        Old_ChangeRowCountForGridPorcionesAndRecalculate(LibConvert.ToInt(txtPorciones.Text));
                    }
                    // Updated only after the resize, because the resize compares the new count
                    // against the old `mPorcionesAnt` to decide whether to recalculate.
                    mPorcionesAnt = LibConvert.ToInt(txtPorciones.Text);
                    if (insEpj28.PlanillaGrabadaEnBaseA == ePlanillaEPJ28.F2006)
                    {
                        // The currency columns are locked again after resizing so they cover the
                        // new porción rows too.
                        ConfigurarColumnaMonedaEnModoNoEditable(gcuDetalle);
                    }
                    else
                    {
                        ConfigurarColumnaMonedaEnModoNoEditable(gcuDetalleOld);
                    }
                }
            }
            catch (Exception ex)
            {
                LibError.Show(ex);
            }
        }

        private void txtPorciones_Enter(object sender, EventArgs e)
        {
            try
            {
                // Captures the count on entry, so Validating can tell whether it changed and can
                // restore it after a warning.
                mPorcionesAnt = LibConvert.ToInt(txtPorciones.Text);
            }
            catch (Exception ex)
            {
                LibError.Show(ex);
            }
        }

        /// <summary>
        /// After the money format check passes, recalculates only in manual mode; in automatic mode
        /// this edit triggers no recalculation here.
        /// </summary>
        private void txtEnriquecGlobalNeto_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                ValidateMoneyField(sender, e);
                if (!e.Cancel)
                {
                    if (chkCalculoManualEnriqEstim.Checked)
                    {
                        RealizaLosCalculos();
                    }
                }
            }
            catch (Exception ex)
            {
                LibError.Show(ex);
            }
        }

        /// <summary>
        /// Reloads the saved form by `ConsecutivoPlanilla` into a separate navigator and opens the
        /// modal print dialog centred over this form. Nothing is shown if that lookup returns
        /// false.
        /// </summary>
        private void EjecutaProcesosDeImpresionPlanilla()
        {
            clsEpj28Nav vNavEpj28 = new clsEpj28Nav();

            if (vNavEpj28.BuscaLaPlanillaParaActualizarCamposEImprimir(insEpj28.ConsecutivoPlanilla))
            {
                frmEPJ28Imprimir frmImpresionEPJ28 = new frmEPJ28Imprimir();
                frmImpresionEPJ28.StartPosition = FormStartPosition.CenterParent;
                frmImpresionEPJ28.InitLookAndFeelAndSetValues(eAccionSR.Imprimir, vNavEpj28, this);
                frmImpresionEPJ28.ShowDialog(this);
            }
        }

        /// <summary>
        /// Chooses the redrawn section by the company tariff: `TarifaN2` redraws F, `TarifaN3`
        /// redraws G, and any other tariff redraws neither. Section D and the transfer-type label
        /// are redrawn in every case.
        /// </summary>
        private void OutPlanillasSegunCalculoManualYTipoDeTraslado()
        {
            if (clsCompaniaActual.TipoDeTarifa == eTipoDeTarifa.TarifaN2)
            {
                OutPlanillaSeccionF(gcuSeccionF);
            }
            else if (clsCompaniaActual.TipoDeTarifa == eTipoDeTarifa.TarifaN3)
            {
                OutPlanillaSeccionG(gcuSeccionG);
            }
            OutPlanillaSeccionD();
            SetLneTipoDeTraslado();
        }

        /// <summary>
        /// Same manual-mode recalculation rule as the global net enrichment field, for the adjusted
        /// amount.
        /// </summary>
        private void txtEnriquecGlobalNetoAjustado_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                ValidateMoneyField(sender, e);
                if (!e.Cancel)
                {
                    if (chkCalculoManualEnriqEstim.Checked)
                    {
                        RealizaLosCalculos();
                    }
                }
            }
            catch (Exception ex)
            {
                LibError.Show(ex);
            }
        }

        /// <summary>
        /// Same manual-mode recalculation rule, for the estimated net enrichment amount.
        /// </summary>
        private void txtEnriquecNetoEstimado_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                ValidateMoneyField(sender, e);
                if (!e.Cancel)
                {
                    if (chkCalculoManualEnriqEstim.Checked)
                    {
                        RealizaLosCalculos();
                    }
                }
            }
            catch (Exception ex)
            {
                LibError.Show(ex);
            }
        }

        /// <summary>
        /// Same manual-mode recalculation rule, for the extra-territorial global net enrichment.
        /// </summary>
        private void txtET_EnriquecGlobalNeto_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                ValidateMoneyField(sender, e);
                if (!e.Cancel)
                {
                    if (chkCalculoManualEnriqEstim.Checked)
                    {
                        RealizaLosCalculos();
                    }
                }
            }
            catch (Exception ex)
            {
                LibError.Show(ex);
            }
        }

        /// <summary>
        /// Same manual-mode recalculation rule, for the extra-territorial adjusted amount.
        /// </summary>
        private void txtET_EnriquecGlobalNetoAjustado_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                ValidateMoneyField(sender, e);
                if (!e.Cancel)
                {
                    if (chkCalculoManualEnriqEstim.Checked)
                    {
                        RealizaLosCalculos();
                    }
                }
            }
            catch (Exception ex)
            {
                LibError.Show(ex);
            }
        }

        /// <summary>
        /// Unlike the other enrichment fields, this extra-territorial estimate also marks the form
        /// for reconversion before recalculating in manual mode.
        /// </summary>
        private void txtET_EnriquecNetoEstimado_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                ValidateMoneyField(sender, e);
                if (!e.Cancel)
                {
                    if (chkCalculoManualEnriqEstim.Checked)
                    {
                        mAplicaReconversion = true;
                        RealizaLosCalculos();
                    }
                }
            }
            catch (Exception ex)
            {
                LibError.Show(ex);
            }
        }

        /// <summary>
        /// Shows one grid set and hides the other. F2006 shows the current grids; any other model
        /// shows the "Old" grids.
        /// </summary>
        private void HabilitaLosGridSegunModeloDeCarga()
        {
            if (insEpj28.PlanillaGrabadaEnBaseA == ePlanillaEPJ28.F2006)
            {
                LibBaseApi.HideControl(gcuSeccionCOld, true);
                LibBaseApi.HideControl(gcuSeccionHOld, true);
                LibBaseApi.HideControl(gcuSeccionIOld, true);
                LibBaseApi.HideControl(gcuDetalleOld, true);
                LibBaseApi.HideControl(gcuSeccionC, false);
                LibBaseApi.HideControl(gcuSeccionH, false);
                LibBaseApi.HideControl(gcuSeccionI, false);
                LibBaseApi.HideControl(gcuDetalle, false);
            }
            else
            {
                LibBaseApi.HideControl(gcuSeccionC, true);
                LibBaseApi.HideControl(gcuSeccionH, true);
                LibBaseApi.HideControl(gcuSeccionI, true);
                LibBaseApi.HideControl(gcuDetalle, true);
                LibBaseApi.HideControl(gcuSeccionCOld, false);
                LibBaseApi.HideControl(gcuSeccionHOld, false);
                LibBaseApi.HideControl(gcuSeccionIOld, false);
                LibBaseApi.HideControl(gcuDetalleOld, false);
            }

            // The extra-territorial panel is first enabled and then disabled only for
            // `Anteriores`, so any model other than `Anteriores` leaves it enabled.
            LibBaseApi.EnableControl(pnlFteExtraTerritorial);
            if (insEpj28.PlanillaGrabadaEnBaseA == ePlanillaEPJ28.Anteriores)
            {
                LibBaseApi.DisableControl(pnlFteExtraTerritorial);
            }
        }

        /// <summary>
        /// Resets the extra-territorial section D values in the navigator to empty dates, empty
        /// strings and zero amounts. It is used when switching to the older model.
        /// </summary>
        private void LimpiaLosCamposDeEnriquecimientoExtraTerritorialSeccionD()
        {
            insEpj28.ET_FechaAntDesde = LibDate.EmptyDate();
            insEpj28.ET_FechaAntHasta = LibDate.EmptyDate();
            insEpj28.ET_HDeclAnterior = "";
            insEpj28.ET_NoDeclAnterior = "";
            insEpj28.ET_EnriquecGlobalNeto = 0;
            insEpj28.ET_EnriquecGlobalNetoAjustado = 0;
            insEpj28.ET_EnriquecNetoEstimado = 0;
        }

        /// <summary>
        /// Pushes the form into the navigator, marks reconversion, switches the load model,
        /// recalculates in the navigator, then pulls the results back and locks the currency
        /// columns.
        /// </summary>
        private void btnCambiarTipoDeCarga_Click(object sender, EventArgs e)
        {
            try
            {
                SetNavigatorValuesFromForm();
                mAplicaReconversion = true;
                ConfigurarTipoDeCargaSegunPlanillaGrabadaEnBaseA();
                SetFormValuesFromNavigator();
                ConfigurarColumnaMonedaEnModoNoEditable();
            }
            catch (Exception ex)
            {
                LibError.Show(ex);
            }
        }

        /// <summary>
        /// Flips the load model: F2006 becomes `Anteriores`, and anything else becomes F2006. The
        /// navigator value is then read back from the combo text, so the navigator and the combo
        /// agree.
        /// </summary>
        private void ConfigurarTipoDeCargaSegunPlanillaGrabadaEnBaseA()
        {
            if (insEpj28.PlanillaGrabadaEnBaseA == ePlanillaEPJ28.F2006)
            {
                LibBaseApi.SelectElementInComboBox(cmbPlanillaGrabadaEnBaseA, clsEPlanillaEPJ28.ToString(ePlanillaEPJ28.Anteriores));
            }
            else
            {
                LibBaseApi.SelectElementInComboBox(cmbPlanillaGrabadaEnBaseA, clsEPlanillaEPJ28.ToString(ePlanillaEPJ28.F2006));
            }
            insEpj28.PlanillaGrabadaEnBaseA = (ePlanillaEPJ28)(new clsEPlanillaEPJ28().ToInt(cmbPlanillaGrabadaEnBaseA.Text));
            SetLineTipoDeCargaEPJ28();
            HabilitaLosGridSegunModeloDeCarga();
            // The previous tax is reset to zero before recalculating under the new model.
            mImpuestoAnt = 0;
            if (insEpj28.PlanillaGrabadaEnBaseA == ePlanillaEPJ28.F2006)
            {
                // F2006 repeats the enrichment lookup without prompting and uses
                // `RealizaLosCalculos`. The older model clears the extra-territorial fields and
                // uses `RealizaLosCalculosOld`. Both may update `mPorcionesAnt` through `ref`.
                insEpj28.BuscaMontoEnriquecNetoAnterior(false);
                insEpj28.RealizaLosCalculos(ref mPorcionesAnt, mImpuestoAnt, RecalcularFechasVecPago());
            }
            else
            {
                LimpiaLosCamposDeEnriquecimientoExtraTerritorialSeccionD();
                insEpj28.RealizaLosCalculosOld(ref mPorcionesAnt, mImpuestoAnt, RecalcularFechasVecPago());
            }
        }

        /// <summary>
        /// Does nothing in consult or annul mode, so read-only views keep their stored porción
        /// dates; otherwise it resets the dates in the grid for the current model.
        /// </summary>
        private void ConfigurarValoresInicialesDelGridDePorciones()
        {
            if (mAction != eAccionSR.Consultar && mAction != eAccionSR.Anular)
            {
                if (insEpj28.PlanillaGrabadaEnBaseA == ePlanillaEPJ28.F2006)
                {
                    LimpiaLasFechasDelGridDePorciones(gcuDetalle);
                }
                else
                {
                    LimpiaLasFechasDelGridDePorciones(gcuDetalleOld);
                }
            }
        }

        /// <summary>
        /// Writes the exercise start and end into the due-date and closing-date cells for each
        /// porción. The loop variable `col` is the first indexer argument and starts at 2. Cells 6
        /// and 7 are used for the older grid, 8 and 9 for F2006. For example, 3 porciones write
        /// indices 2, 3 and 4.
        /// </summary>
        private void LimpiaLasFechasDelGridDePorciones(Syncfusion.Windows.Forms.Grid.GridControl refGrid)
        {
            int col = 2;
            int colFechaVenc = 6;
            int colFechaCierr = 7;

            if (insEpj28.PlanillaGrabadaEnBaseA == ePlanillaEPJ28.F2006)
            {
                colFechaVenc = 8;
                colFechaCierr = 9;
            }
            // The count is re-parsed from `txtPorciones` on each loop test, so the grid has to
            // have at least that many porción rows.
            for (int cont = 0; cont < (LibConvert.ToInt(txtPorciones.Text)); cont++)
            {
                refGrid[col, colFechaVenc].CellValue = dtpEjercicioDesde.Value;
                refGrid[col, colFechaCierr].CellValue = dtpEjercicioHasta.Value;
                col++;
            }
        }

        /// <summary>
        /// Disables and greys out cells 1 and 2 of each porción row, starting at index 2, between
        /// `InitWrite` and `EndWrite`. `EndWrite` receives `true` in consult or annul mode.
        /// </summary>
        private void ConfigurarColumnaMonedaEnModoNoEditable(Syncfusion.Windows.Forms.Grid.GridControl refGrid)
        {

            insPlanillaGeneral.InitWrite(refGrid);
            for (int col = 0; col < LibConvert.ToInt(txtPorciones.Text); col++)
            {
                refGrid[col + 2, 1].Enabled = false;
                refGrid[col + 2, 2].Enabled = false;
                refGrid[col + 2, 1].BackColor = LibColor.GridCellEditingNeverBackColor();
                refGrid[col + 2, 2].BackColor = LibColor.GridCellEditingNeverBackColor();
            }
            insPlanillaGeneral.EndWrite(refGrid, (mAction == eAccionSR.Consultar || mAction == eAccionSR.Anular));
        }

        /// <summary>
        /// Marks the form as ready for reconversion by checking `chkListoReconversion`.
        /// </summary>
        private void CambiarListoParaReconvertir()
        {
            chkListoReconversion.Checked = true;
        }

        /// <summary>
        /// Uses the first porción's due date for the currency code, the label and its colours, so
        /// `ArrayPorciones` has to contain at least one entry.
        /// </summary>
        private void ActualizaMonedaQueAplicaAEstaPlanilla()
        {
            txtCodigoMoneda.Text = insEpj28.BuscaCodigoMonedaLocalDeFecha(insEpj28.ArrayPorciones[0].FechaVencPago);
            clsMonedaLocalActual.AgregaEtiquetaDeMoneda(this.Controls, 2, 650, insEpj28.ArrayPorciones[0].FechaVencPago);
            clsMonedaLocalActual.EstableceColoresYTextoAEtiquetaMoneda(this.Controls, insEpj28.ArrayPorciones[0].FechaVencPago);
        }

        /// <summary>
        /// Forwards the reconversion check to the overload for the porciones grid of the current
        /// load model.
        /// </summary>
        private bool AplicaReconversionMonetariaEnAlgunaDeLasPorciones()
        {
            bool vAplicaReconvertir = false;

            if (insEpj28.PlanillaGrabadaEnBaseA == ePlanillaEPJ28.F2006)
            {
                vAplicaReconvertir = AplicaReconversionMonetariaEnAlgunaDeLasPorciones(gcuDetalle);
            }
            else
            {
                vAplicaReconvertir = AplicaReconversionMonetariaEnAlgunaDeLasPorciones(gcuDetalleOld);
            }

            return vAplicaReconvertir;
        }

        /// <summary>
        /// Rebuilds the porciones section with `Porciones + 1` as its size argument and a
        /// model-specific value (9 for F2006, 7 for the older grid), then reapplies that grid's
        /// column formats.
        /// </summary>
        private void InicializaLaSeccionDePorciones()
        {
            if (insEpj28.PlanillaGrabadaEnBaseA == ePlanillaEPJ28.F2006)
            {
                insPlanillaGeneral.InitializeSection(gcuDetalle, "e", insEpj28.Porciones + 1, 9, 2, 1);
                FormatColumnsDetalle();
            }
            else
            {
                insPlanillaGeneral.InitializeSection(gcuDetalleOld, "e", insEpj28.Porciones + 1, 7, 2, 1);
                FormatColumnsDetalleOld();
            }
        }

        /// <summary>
        /// Stores the exercise and previous-period dates in the navigator and derives three earlier
        /// fiscal years for the loss and surplus slots. With an end year N, slot 1 gets N-3, slot 2
        /// gets N-2 and slot 3 gets N-1. It then recalculates the porción due dates and currency,
        /// and redraws sections E, H and IOld.
        /// </summary>
        private void SugiereFechasTresUltimosEjercicio(DateTime valEjercicioDesde, DateTime valEjercicioHasta)
        {
            // `vDesde` and `vHasta` are reused across the three calls; each call overwrites both
            // through `ref` before they are copied into the slots.
            DateTime vDesde = valEjercicioDesde;
            DateTime vHasta = valEjercicioHasta;

            insEpj28.EjercicioDesde = valEjercicioDesde;
            insEpj28.EjercicioHasta = valEjercicioHasta;
            insEpj28.FechaAntDesde = dtpFechaAntDesde.Value;
            insEpj28.FechaAntHasta = dtpFechaAntHasta.Value;
            clsLibDer.DeterminaFechasDelEjercicio(ref vDesde, ref vHasta, valEjercicioHasta.Year - 3);
            insEpj28.PerdidasDesde1 = vDesde;
            insEpj28.PerdidasHasta1 = vHasta;
            insEpj28.ExcedenteDesde1 = vDesde;
            insEpj28.ExcedenteHasta1 = vHasta;
            clsLibDer.DeterminaFechasDelEjercicio(ref vDesde, ref vHasta, valEjercicioHasta.Year - 2);
            insEpj28.PerdidasDesde2 = vDesde;
            insEpj28.PerdidasHasta2 = vHasta;
            insEpj28.ExcedenteDesde2 = vDesde;
            insEpj28.ExcedenteHasta2 = vHasta;
            clsLibDer.DeterminaFechasDelEjercicio(ref vDesde, ref vHasta, valEjercicioHasta.Year - 1);
            insEpj28.PerdidasDesde3 = vDesde;
            insEpj28.PerdidasHasta3 = vHasta;
            insEpj28.ExcedenteDesde3 = vDesde;
            insEpj28.ExcedenteHasta3 = vHasta;
            // Due dates are computed for the count typed in `txtPorciones` before `Porciones` is
            // set to that count. `ActualizaMonedaQueAplicaAEstaPlanilla` then reads the first
            // porción's new due date.
            insEpj28.CalcularFechaVencPagoYAsignaMonedaDeLasPorciones(insEpj28.EjercicioHasta, LibConvert.ToInt(txtPorciones.Text));
            insEpj28.Porciones = LibConvert.ToInt(txtPorciones.Text);
            ActualizaMonedaQueAplicaAEstaPlanilla();

            SetPlanillaSeccionEWithNavigator(gcuSeccionE);
            SetPlanillaSeccionHWithNavigator(gcuSeccionH);
            SetPlanillaSeccionIOldWithNavigator(gcuSeccionIOld);
        }
    }//FinClase
}//FinNamespace
