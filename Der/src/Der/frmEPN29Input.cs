using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using LibCyretra.Base;
using LibCyretra.DefGen;
using Syncfusion.Windows.Forms.Grid;
using LibCyretra.Navigator;
using Cyretra.Adm.Brl.GestionAdministrativa.Moneda;

namespace Der
{
    public partial class frmEPN29Input : LibCyretra.Navigator.LibFrmBaseInput
    {
        /// <summary>
        /// Record being edited; assigned only in InitLookAndFeelAndSetValues, so members that
        /// dereference it, such as TableName and the event handlers, rely on that call having been
        /// made first.
        /// </summary>
        private clsEpn29Nav insEPN29;
        private Label lblEjercicioDesde;
        private Label lblEjercicioHasta;
        private Label lblMontoUnidadTributaria;
        private Label lblCodigoMoneda;
        private System.Windows.Forms.DateTimePicker dtpEjercicioDesde;
        private System.Windows.Forms.DateTimePicker dtpEjercicioHasta;
        private TextBox txtMontoUnidadTributaria;
        /// <summary>
        /// Hidden check box (Visible is false in the designer) that carries the manual/automatic
        /// flag for the estimated enrichment; btnCalculoManualEnriqEstim toggles it and
        /// OutPlanillaSeccionD reads it to decide which section D text boxes are editable.
        /// </summary>
        private CheckBox chkCalculoManualEnriqEstim;
        private TextBox txtCodigoMoneda;
        /// <summary>
        /// Hidden combo that holds the traslado type as text; it is filled from
        /// clsETipoDeTrasladoEstimada, toggled by btnCambiarTipoDeTraslado and converted back to
        /// the enum in SetNavigatorValuesFromForm.
        /// </summary>
        private ComboBox cmbTipoDeTraslado;
        /// <summary>
        /// Hidden flag toggled by btnCalculoManualPerInv; it is copied into CalculoForzadoPerInv
        /// and drives the "Cálculo Manual/Automático" text of lneTipoDeCalculoPerInv.
        /// </summary>
        private CheckBox chkCalculoForzadoPerInv;
        /// <summary>
        /// Hidden flag toggled by btnCalculoManualPerInvMinas; only SetLneTipoCalculoPerInvMinas
        /// reads it, and SetNavigatorValuesFromForm does not copy it into the record.
        /// </summary>
        private CheckBox chkCalculoForzadoPerInvMinas;
        /// <summary>
        /// Set to true in InitDefaultValues and cleared the first time the C1 + C2 editable alert
        /// is shown, so that alert appears once per form initialisation rather than on each search.
        /// </summary>
        private bool mPrimeravez;
        /// <summary>
        /// Reconversion flag: true on insert, false otherwise. BuscaMontoEnriquecNetoAnterior and
        /// txtPorciones_Validating set it, and DebeAplicaReconversionMonetaria leaves it false
        /// after its check.
        /// </summary>
        private bool mAplicaReconversion;
        /// <summary>
        /// Unit-of-tax amount kept apart from its text box. It is loaded from the record or from
        /// clsValorUTActual, and the text box overrides it only in advanced mode while inserting or
        /// updating.
        /// </summary>
        private decimal mMontoUT;

        /// <summary>
        /// Builds the designer controls, then the base class field events, then the grid layouts;
        /// any exception is shown through LibError instead of being rethrown, so the form can still
        /// be returned partly built.
        /// </summary>
        public frmEPN29Input()
        {
            try
            {
                InitializeComponent();
                WriteFieldEvents();
                // InitializePlanilla sizes and labels grids created by InitializeComponent, so it
                // has to come after it.
                InitializePlanilla();

                // Action buttons get the shared special-action color here, overriding the white
                // back color set by the designer.
                btnBuscarEnriqNetoAnterior.BackColor = LibColor.ButtonForSpecialActionBackColor();
                btnCalculoManualEnriqEstim.BackColor = LibColor.ButtonForSpecialActionBackColor();
                btnCalculoManualPerInv.BackColor = LibColor.ButtonForSpecialActionBackColor();
                btnCalculoManualPerInvMinas.BackColor = LibColor.ButtonForSpecialActionBackColor();
                btnCambiarTipoDeTraslado.BackColor = LibColor.ButtonForSpecialActionBackColor();
                btnMostrarImpuesto.BackColor = LibColor.ButtonForSpecialActionBackColor();
                btnRecalcularPorciones.BackColor = LibColor.ButtonForSpecialActionBackColor();
            }
            catch (Exception exc)
            {
                LibError.Show(exc);
            }
        }

        /// <summary>
        /// Disposes the seven grids explicitly and drops the record and planilla helper references
        /// before the designer components; nothing but the base call runs when disposing is false.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                gcuSeccionC.Dispose();
                gcuSeccionE.Dispose();
                gcuSeccionF.Dispose();
                gcuSeccionG.Dispose();
                gcuSeccionH.Dispose();
                gcuSeccionI.Dispose();
                gcuDetalle.Dispose();

                insEPN29 = null;
                insPlanillaGeneral = null;

                if (components != null) { components.Dispose(); }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The table name comes from the record, so this works only once insEPN29 has been
        /// assigned.
        /// </summary>
        protected override string TableName()
        {
            return insEPN29.GetTableName();
        }

        /// <summary>
        /// Returned text is what StoreRecord passes to LibMsg.ShowRequiredFields when the record
        /// cannot be inserted.
        /// </summary>
        protected override string RequiredFields()
        {
            return "Hasta";
        }

        /// <summary>
        /// Resizes the detail grid using one more row than the record's Porciones, because data
        /// rows start at row 2 after the column-title line. It then reapplies the column formats
        /// and titles, since resizing through InitializeSection needs both laid out again.
        /// </summary>
        private void InicializaLaSeccionDePorciones()
        {
            insPlanillaGeneral.InitializeSection(gcuDetalle, "e", insEPN29.Porciones + 1, 7, 2, 1);
            FormatColumnsDetalle();
            OutPlanillaDetalle(gcuDetalle);
        }

        /// <summary>
        /// Entry point after construction: it stores the action and calling form, prepares a fresh
        /// record for Insert or adopts the given one otherwise, fills the form, and returns false
        /// after closing the form when the record cannot be chosen for the action.
        /// </summary>
        public bool InitLookAndFeelAndSetValues(eAccionSR valAccion, clsEpn29Nav valEpn29, Form refCallingForm)
        {
            bool result = true;
            mAction = valAccion;
            InitDefaultValues();
            mCallingForm = refCallingForm;

            if (mAction == eAccionSR.Insert)
            {
                // New declarations start with reconversion enabled. The empty record then gets a
                // suggested ejercicio, is pushed to the form and gets its detail data set
                // initialised, and finally the previous-year enrichment is fetched without
                // prompting, which also runs the calculations.
                mAplicaReconversion = true;
                insEPN29 = new clsEpn29Nav();
                insEPN29.ClrRecord();
                SugiereElSiguienteEjercicioAInsertar();
                SetFormValuesFromNavigator();
                insEPN29.InitDetailDataSetForInsert();                
                BuscaMontoEnriquecNetoAnterior(false);
                ConfigurarColumnaMonedaEnModoNoEditable();
            }
            else
            {
                // A missing record is replaced by an empty navigator so the calls below have an
                // object to work on.
                if (valEpn29 == null)
                {
                    valEpn29 = new clsEpn29Nav();
                }
                mAplicaReconversion = false;
                insEPN29 = valEpn29;
                mActualRow = insEPN29.CurrentRowIndex(true);
                InicializaLaSeccionDePorciones();
                SetFormValuesFromNavigator();
                ConfigurarColumnaMonedaEnModoNoEditable();
                // SetFormValuesFromNavigator only loads mMontoUT, so the text box is written here
                // with three decimals.
                txtMontoUnidadTributaria.Text = LibConvert.ToStr(mMontoUT, 3);

                if (mAction == eAccionSR.Update)
                {
                    // Snapshot of the loaded porciones count; txtPorciones_Validating and
                    // ChangeRowCountForGridPorcionesAndRecalculate compare new counts against it.
                    mPorcionesAnt = LibConvert.ToInt(txtPorciones.Text);
                }
            }
            InitLookAndFeel();
            // Insert skips this check because its record was just created; for other actions a
            // record that CanBeChoosen rejects closes the form and makes the method return false.
            if (mAction != eAccionSR.Insert && !insEPN29.CanBeChoosen(mAction))
            {
                result = false;
                Close();
            }

            // Updates are recalculated on open so the grids show values derived from current
            // parameters rather than only the stored ones.
            if (mAction == eAccionSR.Update)
            {
                RealizaLosCalculos();
            }

            return result;
        }

        /// <summary>
        /// Resets the form for the current action. It sets the window title, fills the traslado
        /// combo, clears every value and shows the contributor line. The unit-of-tax box is
        /// editable only in advanced mode during insert or update.
        /// </summary>
        protected override void InitDefaultValues()
        {
            base.InitDefaultValues();
            Text = clsEMenusDelSistema.ToString(eMenusDelSistema.Estimada) + " - " + LibEAccionSR.ToString(mAction);
            new clsETipoDeTrasladoEstimada().FillComboBox(ref cmbTipoDeTraslado);
            ClrFormValues();

            OutDatosContribuyente();
            LibBaseApi.EnableControl(txtMontoUnidadTributaria, LibDefGen.ProgramIsInAdvancedWay && (mAction == eAccionSR.Insert || mAction == eAccionSR.Update));

            lneDatosContribuyente.ForeColor = LibColor.LabelTitleForeColor();

            lneTipoDeCalculoEnriqNetoEstim.ForeColor = LibColor.EditingNeverFieldForeColor();
            lneTipoDeCalculoPerInv.ForeColor = LibColor.EditingNeverFieldForeColor();
            lneTipoDeTraslado.ForeColor = LibColor.EditingNeverFieldForeColor();

            mPrimeravez = true;

            // Non-residents lose the section E tab and tarifa 3 contributors lose section G; the
            // grids stay alive and are still written and read by the Set methods, only the tab is
            // removed from the tab control.
            if (!clsCompaniaActual.ResidenteSN)
            {
                tbcEpn29.Controls.Remove(tbpSeccionE);
                tbcEpn29.SelectedTab = tbpSeccionC;
            }

            if (clsCompaniaActual.EsUnContribuyenteTarifa3())
            {
                tbcEpn29.Controls.Remove(tbpSeccionG);
                tbcEpn29.SelectedTab = tbpSeccionC;
            }
        }

        /// <summary>
        /// Enables Next/Previous according to the current row's position; in Insert there is no
        /// row, so the buttons are left as they are.
        /// </summary>
        protected override void InitLookAndFeel()
        {
            if (mAction != eAccionSR.Insert)
            {
                LibBaseApi.EnableControl(btnNext, !insEPN29.IsLastRow(mActualRow));
                LibBaseApi.EnableControl(btnPrevious, !insEPN29.IsFirstRow(mActualRow));
            }
        }

        #region Métodos que Setean/Buscan Datos

        /// <summary>
        /// Copies every control and grid cell into the record. Scalars come first so the grid
        /// readers at the end see the current porciones count, because
        /// SetNavigatorWithPlanillaDetalle loops over insEPN29.Porciones.
        /// </summary>
        private void SetNavigatorValuesFromForm()
        {
            insEPN29.EjercicioDesde = dtpEjercicioDesde.Value;
            insEPN29.EjercicioHasta = dtpEjercicioHasta.Value;
            // The text box is read back only when it is editable; otherwise mMontoUT keeps the
            // loaded or law-derived value, so a disabled box cannot change what is stored.
            if (LibDefGen.ProgramIsInAdvancedWay && (mAction == eAccionSR.Insert || mAction == eAccionSR.Update))
            {
                mMontoUT = LibConvert.ToDec(txtMontoUnidadTributaria.Text);
            }
            insEPN29.MontoUnidadTributaria = mMontoUT;
            insEPN29.CodigoMoneda = txtCodigoMoneda.Text;

            insEPN29.EsDeclModificativa = chkEsDeclModificativa.Checked;
            insEPN29.AnteriorH = txtAnteriorH.Text;
            insEPN29.NoPlanilla = txtNoPlanilla.Text;
            insEPN29.FechaDeclModificativa = dtpFechaDeclModificativa.Value;

            insEPN29.ProrrogaParaDeclarar = chkProrrogaParaDeclarar.Checked;
            insEPN29.NoResolucion = txtNoResolucion.Text;
            insEPN29.FechaResolucion = dtpFechaResolucion.Value;

            insEPN29.CalculoManualEnriqEstim = chkCalculoManualEnriqEstim.Checked;
            // The combo's visible text is mapped back to the enum through
            // clsETipoDeTrasladoEstimada.ToInt.
            insEPN29.TipoDeTraslado = (eTipoDeTrasladoEstimada)new clsETipoDeTrasladoEstimada().ToInt(cmbTipoDeTraslado.Text);
            insEPN29.FechaAntDesde = dtpFechaAntDesde.Value;
            insEPN29.FechaAntHasta = dtpFechaAntHasta.Value;
            insEPN29.HDeclAnterior = txtHDeclAnterior.Text;
            insEPN29.NoDeclAnterior = txtNoDeclAnterior.Text;
            insEPN29.EnriquecGlobalNeto = LibConvert.ToDec(txtEnriquecGlobalNeto.Text);
            insEPN29.EnriquecGlobalNetoAjustado = LibConvert.ToDec(txtEnriquecGlobalNetoAjustado.Text);
            insEPN29.EnriquecNetoEstimado = LibConvert.ToDec(txtEnriquecNetoEstimado.Text);
            insEPN29.CalculoForzadoPerInv = chkCalculoForzadoPerInv.Checked;
            insEPN29.CalculoManualPorciones = chkCalculoManualPorciones.Checked;
            // Porciones is set before SetNavigatorWithPlanillaDetalle runs, so the rows read are
            // the count typed in txtPorciones, not the count the record had before.
            insEPN29.Porciones = LibConvert.ToInt(txtPorciones.Text);
            // Tarifa type and the tarifa 3 percentage are taken from the current company, not from
            // the record, so saving overwrites whatever values the record held.
            insEPN29.TipoDeTarifa = clsCompaniaActual.TipoDeTarifa;
            insEPN29.ListoReconversion = chkListoReconversion.Checked;
            insEPN29.PorcentajeTarifa3 = clsCompaniaActual.PorcentajeTarifa3;
            insEPN29.OptaDesgravamenUnico = chkOptaDesgravamen.Checked;
            SetNavigatorWithPlanillaSeccionC(gcuSeccionC);
            SetNavigatorWithPlanillaSeccionE(gcuSeccionE);
            SetNavigatorWithPlanillaSeccionF(gcuSeccionF);
            SetNavigatorWithPlanillaSeccionG(gcuSeccionG);
            SetNavigatorWithPlanillaSeccionH(gcuSeccionH);
            SetNavigatorWithPlanillaSeccionI(gcuSeccionI);
            SetNavigatorWithPlanillaDetalle(gcuDetalle);
        }

        /// <summary>
        /// Pushes the record into controls and grids, the reverse of SetNavigatorValuesFromForm.
        /// The unit-of-tax amount only goes into mMontoUT, so callers write
        /// txtMontoUnidadTributaria themselves afterwards.
        /// </summary>
        private void SetFormValuesFromNavigator()
        {
            dtpEjercicioDesde.Value = insEPN29.EjercicioDesde;
            dtpEjercicioHasta.Value = insEPN29.EjercicioHasta;
            mMontoUT = insEPN29.MontoUnidadTributaria;

            chkEsDeclModificativa.Checked = insEPN29.EsDeclModificativa;
            txtAnteriorH.Text = insEPN29.AnteriorH;
            txtNoPlanilla.Text = insEPN29.NoPlanilla;
            dtpFechaDeclModificativa.Value = insEPN29.FechaDeclModificativa;

            chkProrrogaParaDeclarar.Checked = insEPN29.ProrrogaParaDeclarar;
            txtNoResolucion.Text = insEPN29.NoResolucion;
            dtpFechaResolucion.Value = insEPN29.FechaResolucion;
            
            chkCalculoManualEnriqEstim.Checked = insEPN29.CalculoManualEnriqEstim;
            LibBaseApi.SelectElementInComboBox(cmbTipoDeTraslado, insEPN29.TipoDeTrasladoAsString);
            dtpFechaAntDesde.Value = insEPN29.FechaAntDesde;
            dtpFechaAntHasta.Value = insEPN29.FechaAntHasta;
            txtHDeclAnterior.Text = insEPN29.HDeclAnterior;
            txtNoDeclAnterior.Text = insEPN29.NoDeclAnterior;
            txtEnriquecGlobalNeto.Text = LibConvert.ToStr(insEPN29.EnriquecGlobalNeto, 2);
            txtEnriquecGlobalNetoAjustado.Text = LibConvert.ToStr(insEPN29.EnriquecGlobalNetoAjustado, 2);
            txtEnriquecNetoEstimado.Text = LibConvert.ToStr(insEPN29.EnriquecNetoEstimado, 2);
            chkCalculoForzadoPerInv.Checked = insEPN29.CalculoForzadoPerInv;
            chkCalculoManualPorciones.Checked = insEPN29.CalculoManualPorciones;
            txtPorciones.Text = LibConvert.ToStr(insEPN29.Porciones);
            chkOptaDesgravamen.Checked = insEPN29.OptaDesgravamenUnico;
            // The ready-for-reconversion box is checked on each push regardless of the record's
            // ListoReconversion value.
            chkListoReconversion.Checked = true;
            if (mAction != eAccionSR.Insert)
            {
                // The last-modified text is shown only for existing records.
                txtLastModified.Text = insEPN29.TextDateLastModifiedForInput();
            }

            // Section layouts and labels are refreshed before the grids are filled, because
            // OutPlanillaSeccionF and OutPlanillaSeccionG rewrite their grids' titles for the
            // company tarifa.
            OutPlanillasSegunCalculoManualYTipoDeTraslado();
            // The tax due as loaded or last calculated becomes the "previous tax" later passed
            // into insEPN29.RealizaLosCalculos.
            mImpuestoAnt = insEPN29.ImpuestoPorPagar;
            SetPlanillaSeccionCWithNavigator(gcuSeccionC);
            SetPlanillaSeccionEWithNavigator(gcuSeccionE);
            SetPlanillaSeccionFWithNavigator(gcuSeccionF);
            SetPlanillaSeccionGWithNavigator(gcuSeccionG);
            SetPlanillaSeccionHWithNavigator(gcuSeccionH);
            SetPlanillaSeccionIWithNavigator(gcuSeccionI);
            SetPlanillaDetalleWithNavigator(gcuDetalle);
            // Currency code and currency label depend on the first porción's due date, so they are
            // refreshed after the detail grid is written.
            ActualizaMonedaQueAplicaAEstaPlanilla();
            ActivaSiAplicaCamposDeclaracionModificativa();
            ActivaSiAplicaCamposProrrogaParaDeclarar();
        }

        /// <summary>
        /// Numeric text boxes start at the library's zero prompt rather than an empty string.
        /// </summary>
        private void DefaultValueNumericFields()
        {
            txtMontoUnidadTributaria.Text = LibBaseApi.PromptZero();
            txtEnriquecGlobalNeto.Text = LibBaseApi.PromptZero();
            txtEnriquecGlobalNetoAjustado.Text = LibBaseApi.PromptZero();
            txtEnriquecNetoEstimado.Text = LibBaseApi.PromptZero();
        }

        /// <summary>
        /// Writes empty dates into columns 1 and 2 of the porción rows, starting at row 2. For
        /// example, a company maximum of 3 porciones touches rows 2, 3 and 4.
        /// </summary>
        private void ColocaEnCeroElArregloDeFechas(Syncfusion.Windows.Forms.Grid.GridControl refGrid)
        {
            int intRow = 2;
            for (int i = 0; i < clsCompaniaActual.MaximoDePorciones(); i++)
            {
                refGrid[intRow, 1].CellValue = LibDate.EmptyDate();
                refGrid[intRow, 2].CellValue = LibDate.EmptyDate();
                intRow++;
            }
        }

        /// <summary>
        /// Clears the whole form. It resizes the detail grid to the company's maximum porciones and
        /// empties each grid. It then selects the default traslado from the general parameters,
        /// refreshes the section D state and the calculation labels, and sets the porciones count
        /// back to that maximum.
        /// </summary>
        protected override void ClrFormValues()
        {
            base.ClrFormValues();
            DefaultValueNumericFields();

            //IntializeSection se completan las filas se inicializan los renglones de la fecha
            insPlanillaGeneral.InitializeSection(gcuDetalle, "e", clsCompaniaActual.MaximoDePorciones() + 1, 7, 2, 1);
            insPlanillaGeneral.ClearGridCells(gcuSeccionC);
            insPlanillaGeneral.ClearGridCells(gcuSeccionE);
            insPlanillaGeneral.ClearGridCells(gcuSeccionF);
            insPlanillaGeneral.ClearGridCells(gcuSeccionG);
            insPlanillaGeneral.ClearGridCells(gcuSeccionH);
            insPlanillaGeneral.ClearGridCells(gcuSeccionI);
            insPlanillaGeneral.ClearGridCells(gcuDetalle);
            LibBaseApi.SelectElementInComboBox(cmbTipoDeTraslado, clsParametrosGeneralesActual.TipoDeTrasladoEPJAsString);
            tbcEpn29.SelectedTab = tbpSeccionC;
            ActivaSiAplicaCamposDeclaracionModificativa();
            ActivaSiAplicaCamposProrrogaParaDeclarar();
            OutPlanillaSeccionD();
            SetLneTipoCalculoEnriqNetoEstim();
            SetLneTipoCalculoPerInv();
            SetLneTipoCalculoPerInvMinas();
            SetLneTipoDeTraslado();
            txtPorciones.Text = LibConvert.ToStr(clsCompaniaActual.MaximoDePorciones());
            ColocaEnCeroElArregloDeFechas(gcuDetalle);
        }

        /// <summary>
        /// Saves according to mAction and returns whether an insert or update succeeded; a delete
        /// leaves the result false even after deleting.
        /// </summary>
        protected override bool StoreRecord(bool valStoreAndExit)
        {
            string strError=default(string);
            bool result;
            bool blnAplicaReconversion = false;
            result = false;

            // This check compares each porción's date currency with txtCodigoMoneda and leaves
            // mAplicaReconversion false. As a result, the RealizaLosCalculos calls below receive
            // false as their reconversion argument.
            blnAplicaReconversion = DebeAplicaReconversionMonetaria();

            switch (mAction)
            {
                case eAccionSR.Insert:
                    SetNavigatorValuesFromForm();
                    // The day distance is computed by the record from its own data, so it must
                    // follow SetNavigatorValuesFromForm.
                    insEPN29.DiasDeDistanciaAl2025 = insEPN29.AsignaDiasDeDistancia();
                    // Loss and surplus rows whose amount is zero get empty dates before the totals
                    // check and the save.
                    InicializaEnFechaVaciaSeccionesFandISiAplica();
                    // ContinuarAunConDescuadre is only asked when the porciones total does not
                    // match the total to pay; if the user declines, nothing is saved and focus
                    // returns to the first date.
                    if (insEPN29.ElTotalMatrizDePorcionesCoincideConTotalAPagar(blnAplicaReconversion) || insEPN29.ContinuarAunConDescuadre())
                    {
                        insEPN29.RealizaLosCalculos(ref mPorcionesAnt, mImpuestoAnt, mAplicaReconversion);
                        if (insEPN29.CanBeInserted())
                        {
                            result = insEPN29.InsertMasterDetailRecord(true, ref strError);
                            if (result)
                            {
                                if (clsLibDer.DeseaImprimirLaPlanilla(insEPN29.MessageName()))
                                {
                                    EjecutaProcesosDeImpresionPlanilla();
                                }
                                // After a successful insert, the form is reset for the next
                                // declaration. The record and form are cleared, the following
                                // ejercicio is suggested, the porciones are recomputed for the
                                // current count, and the result is pushed. The previous-year
                                // enrichment is then fetched again.
                                insEPN29.ClrRecord();
                                ClrFormValues();
                                SugiereElSiguienteEjercicioAInsertar();
                                insEPN29.CalculaLasPorciones(false, insEPN29.Porciones);
                                SetFormValuesFromNavigator();
                                BuscaMontoEnriquecNetoAnterior(false);
                            }
                            else
                            {
                                LibMsg.ValidationError(this, strError, insEPN29.MessageName());
                            }
                        }
                        else
                        {
                            // CanBeInserted failing is reported as missing required fields using
                            // the text from RequiredFields.
                            LibMsg.ShowRequiredFields(this, RequiredFields());
                        }
                    }
                    dtpEjercicioDesde.Focus();
                    break;
                case eAccionSR.Update:
                    SetNavigatorValuesFromForm();
                    InicializaEnFechaVaciaSeccionesFandISiAplica();
                    insEPN29.DiasDeDistanciaAl2025 = insEPN29.AsignaDiasDeDistancia();
                    if (insEPN29.ElTotalMatrizDePorcionesCoincideConTotalAPagar(blnAplicaReconversion) || insEPN29.ContinuarAunConDescuadre())
                    {
                        insEPN29.RealizaLosCalculos(ref mPorcionesAnt, mImpuestoAnt, mAplicaReconversion);
                        // Unlike Insert, Update has no separate CanBeUpdated check; validation
                        // errors come back through strError.
                        result = insEPN29.UpdateMasterDetailRecord(eAccionSR.Update,true, ref strError);
                        if (result)
                        {
                            if (clsLibDer.DeseaImprimirLaPlanilla(insEPN29.MessageName()))
                            {
                                EjecutaProcesosDeImpresionPlanilla();
                            }
                            if (valStoreAndExit)
                            {
                                // The action is switched to Cancel before closing so the form no
                                // longer counts as updating while it closes.
                                mAction = eAccionSR.Cancel;
                                Close();
                            }
                            else
                            {
                                // Saving without exiting clears the record and the form; focus
                                // then returns to the first date.
                                insEPN29.ClrRecord();
                                ClrFormValues();
                            }
                        }
                        else
                        {
                            LibMsg.ValidationError(this, strError, insEPN29.MessageName());
                        }
                    }


                    if (!valStoreAndExit)
                    {
                        dtpEjercicioDesde.Focus();
                    }
                    break;
                case eAccionSR.Delete:
                    // Form values are copied into the record before DeleteRecord, and the form
                    // closes whatever the outcome.
                    SetNavigatorValuesFromForm();
                    insEPN29.DeleteRecord();
                    Close();
                    break;
                default:
                    LibMsg.Warning("Falta Programarlo para esta acción");
                    break;
            }
            return result;
        }

        /// <summary>
        /// Moves to the previous or next row. In Update the current row is saved first, and a
        /// failed save keeps the user on it. After the move the porciones grid is resized and
        /// refilled and the unit-of-tax text is rewritten. The navigation buttons are updated next,
        /// and the form closes if the new row cannot be chosen for the action.
        /// </summary>
        protected override void PreviousOrNextRecord(bool valPrevious)
        {
            bool blnStoreOk = true;
            if (mAction == eAccionSR.Update)
            {
                blnStoreOk = StoreRecord(false);
            }
            if (blnStoreOk)
            {
                ClrFormValues();
                if (valPrevious)
                {
                    insEPN29.PrevRow(ref mActualRow, true);
                }
                else
                {
                    insEPN29.NextRow(ref mActualRow, true);
                }

                InicializaLaSeccionDePorciones();
                SetFormValuesFromNavigator();
                txtMontoUnidadTributaria.Text = LibConvert.ToStr(mMontoUT, 3);

                InitLookAndFeel();
                if (!insEPN29.CanBeChoosen(mAction, true))
                {
                    mAction = eAccionSR.Cancel;
                    Close();
                }
                else
                {
                    // The check returns true when the record's tarifa and percentage match the
                    // company's; only a mismatch while updating triggers a recalculation.
                    if (mAction == eAccionSR.Update && !clsLibDer.LaTarifaYElPorcentajeTarifa3SonIgualesALosDeLaCiaActual(insEPN29.TipoDeTarifa, insEPN29.PorcentajeTarifa3, insEPN29.MessageName(), false))
                    {
                        RealizaLosCalculos();
                    }
                }
            }
        }
        #endregion

        #region Formatos de las columnas

        /// <summary>
        /// Column 1 holds the concept text; columns 2 to 4 are currency with two decimals. Cell
        /// (11,3) is the integer count of family dependents, and cell (24,3) holds the substituted
        /// planilla number as text, matching the rows laid out in OutPlanillaSeccionC.
        /// </summary>
        private void FormatColumnsSeccionC()
        {
            insPlanillaGeneral.SetColumnsWidths(gcuSeccionC, new int[] { 320, 110, 110, 150 });
            insPlanillaGeneral.FormatColumnCurrency(gcuSeccionC, 2, 2);
            insPlanillaGeneral.FormatColumnCurrency(gcuSeccionC, 3, 2);
            insPlanillaGeneral.FormatColumnCurrency(gcuSeccionC, 4, 2);
            insPlanillaGeneral.FormatCellInteger(gcuSeccionC, 11, 3);
            insPlanillaGeneral.FormatCellString(gcuSeccionC, 24, 3, 16);            
        }

        /// <summary>
        /// Section E has a label column and one currency column for amounts.
        /// </summary>
        private void FormatColumnsSeccionE()
        {
            insPlanillaGeneral.SetColumnsWidths(gcuSeccionE, new int[] { 500, 150 });
            insPlanillaGeneral.FormatColumnCurrency(gcuSeccionE, 2, 2);
        }

        /// <summary>
        /// Columns 1 and 2 of rows 3 to 5 are date cells for the three loss periods; column 3 holds
        /// their amounts.
        /// </summary>
        private void FormatColumnsSeccionF()
        {
            insPlanillaGeneral.SetColumnsWidths(gcuSeccionF, new int[] { 250, 150, 150 });
            insPlanillaGeneral.FormatCellsDate(gcuSeccionF, 1, new int[] { 3, 4, 5 });
            insPlanillaGeneral.FormatCellsDate(gcuSeccionF, 2, new int[] { 3, 4, 5 });
            insPlanillaGeneral.FormatColumnCurrency(gcuSeccionF, 3, 2);
        }

        /// <summary>
        /// Columns 2 to 4 hold previous investment, estimated investment and tax rebate as
        /// currency.
        /// </summary>
        private void FormatColumnsSeccionG()
        {
            insPlanillaGeneral.SetColumnsWidths(gcuSeccionG, new int[] { 200, 150, 150, 150 });
            insPlanillaGeneral.FormatColumnCurrency(gcuSeccionG, 2, 2);
            insPlanillaGeneral.FormatColumnCurrency(gcuSeccionG, 3, 2);
            insPlanillaGeneral.FormatColumnCurrency(gcuSeccionG, 4, 2);
        }

        /// <summary>
        /// Columns 1, 3 and 5 are text cells for ejercicio, form prefix and declaration number;
        /// columns 2 and 4 only carry the "F -" and "Nº" captions, and column 6 is the currency
        /// amount.
        /// </summary>
        private void FormatColumnsSeccionH()
        {
            insPlanillaGeneral.SetColumnsWidths(gcuSeccionH, new int[] { 200, 40, 70, 40, 150, 150 });
            insPlanillaGeneral.FormatColumnString(gcuSeccionH, 1, 9);
            insPlanillaGeneral.FormatColumnString(gcuSeccionH, 3, 6);
            insPlanillaGeneral.FormatColumnString(gcuSeccionH, 5, 15);
            insPlanillaGeneral.FormatColumnCurrency(gcuSeccionH, 6, 2);
        }

        /// <summary>
        /// Rows 3 to 5 take dates in columns 1 and 2, a planilla number as text in column 3 and an
        /// amount in column 4.
        /// </summary>
        private void FormatColumnsSeccionI()
        {
            insPlanillaGeneral.SetColumnsWidths(gcuSeccionI, new int[] { 200, 150, 150, 150 });
            insPlanillaGeneral.FormatCellsDate(gcuSeccionI, 1, new int[] { 3, 4, 5 });
            insPlanillaGeneral.FormatCellsDate(gcuSeccionI, 2, new int[] { 3, 4, 5 });
            insPlanillaGeneral.FormatColumnString(gcuSeccionI, 3, 15);
            insPlanillaGeneral.FormatColumnCurrency(gcuSeccionI, 4, 2);
        }

        /// <summary>
        /// Columns 6 and 7 get width 0, so the Desde/Hasta dates stay in the grid and are read back
        /// but are not visible; dates are formatted from row 2 on.
        /// </summary>
        private void FormatColumnsDetalle()
        {
            insPlanillaGeneral.SetColumnsWidths(gcuDetalle, new int[] { 82, 55, 100, 100, 100, 0, 0 });
            insPlanillaGeneral.FormatColumnDateByRowRange(gcuDetalle, 1, 2);
            insPlanillaGeneral.FormatColumnString(gcuDetalle, 2, 3);
            insPlanillaGeneral.FormatColumnCurrency(gcuDetalle, 3, 2);
            insPlanillaGeneral.FormatColumnCurrency(gcuDetalle, 4, 2);
            insPlanillaGeneral.FormatColumnCurrency(gcuDetalle, 5, 2);
            insPlanillaGeneral.FormatColumnDateByRowRange(gcuDetalle, 6, 2);
            insPlanillaGeneral.FormatColumnDateByRowRange(gcuDetalle, 7, 2);
        }

        private void FormatColumns()
        {
            FormatColumnsSeccionC();
            FormatColumnsSeccionE();
            FormatColumnsSeccionF();
            FormatColumnsSeccionG();
            FormatColumnsSeccionH();
            FormatColumnsSeccionI();
            FormatColumnsDetalle();
        }

        #endregion

        #region Planilla

        #region Rellenar las filas con el título de la izquierda y las columnas de los títulos, de color gris y fondo blanco
        private void OutPlanillaSeccionC(Syncfusion.Windows.Forms.Grid.GridControl refGrid)
        {
            // Seccion C
            insPlanillaGeneral.ReStartAddedRows();
            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "C. AUTOLIQUIDACION DEL IMPUESTO");
            insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, new string[] { "CONCEPTOS", "",
                                             "", "Gravable con " + clsCompaniaActual.TipoDeTarifaAsString});
            insPlanillaGeneral.AddLineOfInput(refGrid, " 1. Enriquecimiento Neto (Ver Sección D)", 3);
            insPlanillaGeneral.AddLineOfInput(refGrid, " 2. Desgravámenes (Sección E) sólo Residentes", 3);
            insPlanillaGeneral.AddLineOfInput(refGrid, " 3. Enriquecimiento Neto o Pérdida (1 - 2)", 3);
            insPlanillaGeneral.AddLineOfInput(refGrid, " 4. Pérdidas de Años Anteriores (Ver Sección F)", 3);
            insPlanillaGeneral.AddLineOfInput(refGrid, " 5. Enriquecimiento Neto Gravable/Pérdida (3 - 4)", 3);
            insPlanillaGeneral.AddLineOfInput(refGrid, " 6. Impuesto Según " + clsCompaniaActual.TipoDeTarifaAsString, 3);

            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "", "REBAJAS AL IMPUESTO AUTOLIQUIDADO");
            insPlanillaGeneral.AddLineOfInput(refGrid, " 7. Rebaja Personal (10 U.T.) sólo Residentes", 3);
            if (clsCompaniaActual.ResidenteSN)
            {
                insPlanillaGeneral.AddLineOfInput(refGrid, " 8. Cargas de familia cantidad x 10 U.T.", 2, new int[] { 3 });
            }
            else
            {
                insPlanillaGeneral.AddLineOfInput(refGrid, " 8. Cargas de familia cantidad x 10 U.T.", 2);
            }
            insPlanillaGeneral.AddLineOfInput(refGrid, " 9. Escedentes por Inversión de Años Anterior", 3, new int[] { 4 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "10. Nuevas Inversiones", 1, new int[] { 3 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "11. Actividades Agrícolas Exclusivamente (40 U.T.)", 3);
                                    
            insPlanillaGeneral.AddLineOfInput(refGrid, "12. Total Rebajas (7+...+11)", 3);
            insPlanillaGeneral.AddLineOfInput(refGrid, "13. Total Impuesto del Ejercicio (6 - 12)", 3);

            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "IMPUESTO LIQUIDABLE");
            insPlanillaGeneral.AddLineOfInput(refGrid, "14. 75% de (13) si no es Regalía Minera", 3);
            insPlanillaGeneral.AddLineOfInput(refGrid, "15. 96% de (13) si es Regalía Minera ", 3);
            insPlanillaGeneral.AddLineOfInput(refGrid, "16. Total de Impuesto (14+ 15)", 3);

            insPlanillaGeneral.AddLineOfRowTitle(refGrid, " REBAJAS AL IMPUESTO DEL EJERCICIO");
            insPlanillaGeneral.AddLineOfInput(refGrid, "17. Impuestos Retenidos hasta el mes anterior", 3, new int[] { 4 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "18. Anticipo Enajenación de Inmuebles", 3, new int[] { 4 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "19. Impuesto Pagado en Declaración Sustituida Planilla Nº", 2, new int[] { 3, 4 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "20. Total Impuesto pagado en exceso ejercicios anteriores", 3);
            insPlanillaGeneral.AddLineOfInput(refGrid, "21. Crédito de Impuesto a los Activos Empresariales", 3);
            insPlanillaGeneral.AddLineOfInput(refGrid, "22. TOTAL Rebajas (17 + ... + 21)", 3);
            insPlanillaGeneral.AddLineOfInput(refGrid, "23. Impuesto Por Pagar (16 Mayor que 22)", 3);
            insPlanillaGeneral.AddLineOfInput(refGrid, "24. Impuesto Por Reintegrar (16 Menor que 22)", 3);

            refGrid.Refresh(); // Así lo actualiza en la pantalla
        }

        /// <summary>
        /// Refreshes section D. The estimated-enrichment label shows the law's percentage
        /// multiplied by 100, so a fraction of 0.5 is formatted as 50. While inserting or updating,
        /// the three amount boxes are editable only in manual mode, and the adjusted amount is also
        /// limited to the EnUT traslado. That adjusted field and its label are visible only when
        /// the traslado is EnUT.
        /// </summary>
        private void OutPlanillaSeccionD()
        {
            lblEnriquecNetoEstimado.Text = "Enriquecimiento Neto Estimado (" + clsLeyActual.PercentageWithDigits(clsLeyActual.BuscaPorcentajeInversionDeclaracionEstimada() * 100) + ")";
            bool blnEnUT = (LibBaseApi.SelectedElementInComboToStr(cmbTipoDeTraslado) == clsETipoDeTrasladoEstimada.ToString(eTipoDeTrasladoEstimada.EnUT));

            if (mAction == eAccionSR.Insert || mAction == eAccionSR.Update)
            {
                LibBaseApi.EnableControl(txtEnriquecNetoEstimado, chkCalculoManualEnriqEstim.Checked);
                LibBaseApi.EnableControl(txtEnriquecGlobalNetoAjustado, chkCalculoManualEnriqEstim.Checked && blnEnUT);
                LibBaseApi.EnableControl(txtEnriquecGlobalNeto, chkCalculoManualEnriqEstim.Checked);
            }
            txtEnriquecGlobalNetoAjustado.Visible = blnEnUT;
            lblEnriquecGlobalNetoAjustado.Visible = blnEnUT;
            SetLneTipoCalculoEnriqNetoEstim();
        }

        /// <summary>
        /// Section E has four input lines in rows 2 to 5 and two total lines in rows 6 and 7, the
        /// cells read and written by the section E Set methods.
        /// </summary>
        private void OutPlanillaSeccionE(Syncfusion.Windows.Forms.Grid.GridControl refGrid)
        {
            // Seccion E
            insPlanillaGeneral.ReStartAddedRows();
            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "E. PAGADO POR CONCEPTO DE DESGRAVAMENES PERSONAS NATURALES");
            insPlanillaGeneral.AddLineOfInput(refGrid, "1.Institutos Docentes en el país", 1, new int[] { 2 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "2.Primas de Seguro de Vida, Hospitalización y Maternidad", 1, new int[] { 2 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "3.Intereses por préstamo Adquisición de Vivienda", 1, new int[] { 2 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "4.Gastos Médicos y Odontológicos en el país", 1, new int[] { 2 });
            insPlanillaGeneral.AddLineOfTotals(refGrid, "5.Total de Desgravámenes (Trasladar a C-2)", 1);
            insPlanillaGeneral.AddLineOfTotals(refGrid, "6.Monto Desgravamen único (Traslada a C-2)", 1);
        }

        /// <summary>
        /// Section F has three unlabeled input lines in rows 3 to 5 for the loss periods, followed
        /// by the total in row 6.
        /// </summary>
        private void OutPlanillaSeccionF(Syncfusion.Windows.Forms.Grid.GridControl refGrid)
        {
            // Seccion F
            insPlanillaGeneral.ReStartAddedRows();
            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "F. PERDIDAS AÑOS ANTERIORES");
            insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, new string[] { "DESDE", "HASTA" , clsCompaniaActual.TipoDeTarifaAsString});
            insPlanillaGeneral.AddLineOfInput(refGrid, " ", 0, new int[] { 1, 2, 3 });
            insPlanillaGeneral.AddLineOfInput(refGrid, " ", 0, new int[] { 1, 2, 3 }); 
            insPlanillaGeneral.AddLineOfInput(refGrid, " ", 0, new int[] { 1, 2, 3 }); 
            insPlanillaGeneral.AddLineOfInput(refGrid, "TOTAL PERDIDAS AÑOS ANTERIORES", 2);
            refGrid.Refresh();
        }

        /// <summary>
        /// Section G has the industrial line in row 3, the agricultural line in row 4 and the total
        /// in row 5; the calculation-type label is refreshed afterwards.
        /// </summary>
        private void OutPlanillaSeccionG(Syncfusion.Windows.Forms.Grid.GridControl refGrid)
        {
            // Seccion G
            insPlanillaGeneral.ReStartAddedRows();
            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "G. INVERSION ESTIMADA DE ACTIVIDADES DISTINTAS A HIDROCARBUROS");
            insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, new string[] { "", "INVERS. ANTERIOR", "INVERS. ESTIMADA", "REBAJAS IMPUESTO" });
            insPlanillaGeneral.AddLineOfInput(refGrid, "Act. Industriales, Agroindustriales ..", 1, new int[] { 2 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "Act. Agrícolas, Pecuarias, Pesqueras, ..", 1, new int[] { 2 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "Total  01 + 02 (Trasladar C-10)", 3);
            refGrid.Refresh();

            SetLneTipoCalculoPerInv();
        }

        /// <summary>
        /// Section H has two declaration lines in rows 3 and 4 and the total in row 5. The caption
        /// cells at columns 2 and 4 of those rows are overwritten with "F -" and "Nº" so they read
        /// as prefixes of the editable cells beside them.
        /// </summary>
        private void OutPlanillaSeccionH(Syncfusion.Windows.Forms.Grid.GridControl refGrid)
        {
            // Seccion H
            insPlanillaGeneral.ReStartAddedRows();
            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "H. IMPUESTOS PAGADOS EN EXCESO DE AÑOS ANTERIORES");
            insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, new string[] { "EJERCICIO", "DECLARACION", "", "", "", "MONTO" });
            insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, new int[] { 1, 3, 5, 6 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, new int[] { 1, 3, 5, 6 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "TOTAL Excedente (Trasladar C-20)", 5);
            insPlanillaGeneral.ChangeTextInCellOfTitle(refGrid, 3, 2, "F -");
            insPlanillaGeneral.ChangeTextInCellOfTitle(refGrid, 3, 4, "Nº");
            insPlanillaGeneral.ChangeTextInCellOfTitle(refGrid, 4, 2, "F -");
            insPlanillaGeneral.ChangeTextInCellOfTitle(refGrid, 4, 4, "Nº");
            refGrid.Refresh();
        }

        private void OutPlanillaSeccionI(Syncfusion.Windows.Forms.Grid.GridControl refGrid)
        {
            // Seccion I
            insPlanillaGeneral.ReStartAddedRows();
            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "I. EXCEDENTES DE IMPUESTOS ACTIVOS EMPRESARIALES");
            insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, new string[] { "DESDE", "HASTA", "PLANILLA Nº", "MONTO (Bs.)" });
            insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, new int[] { 1, 2, 3, 4 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, new int[] { 1, 2, 3, 4 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, new int[] { 1, 2, 3, 4 });
            insPlanillaGeneral.AddLineOfInput(refGrid, "TOTAL EXCEDENTE (Traslade a la casilla C-21)", 3); 
            refGrid.Refresh();
        }

        /// <summary>
        /// Row headers are not numbered in the porciones grid; one input line covering all seven
        /// columns is added for each row from 2 up to the current RowCount.
        /// </summary>
        private void OutPlanillaDetalle(Syncfusion.Windows.Forms.Grid.GridControl refGrid)
        {
            refGrid.Model.Options.NumberedRowHeaders = false;
            insPlanillaGeneral.ReStartAddedRows();
            insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, new string[] { "Presentar Al", "Moneda", "Efectivo", "Bonos", "Certificados", "Desde","Hasta" });
            for (int i = 2; i < gcuDetalle.RowCount; i++)
            {
                insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, new int[] { 1, 2, 3, 4, 5, 6, 7 });
            }
            refGrid.Refresh(); 
        }

        /// <summary>
        /// Builds the titles and labels of every section, D included, which has no grid of its own.
        /// </summary>
        private void OutPlanilla()
        {
            OutPlanillaSeccionC(gcuSeccionC);
            OutPlanillaSeccionD();
            OutPlanillaSeccionE(gcuSeccionE);
            OutPlanillaSeccionF(gcuSeccionF);
            OutPlanillaSeccionG(gcuSeccionG);
            OutPlanillaSeccionH(gcuSeccionH);
            OutPlanillaSeccionI(gcuSeccionI);
            OutPlanillaDetalle(gcuDetalle);
        }

        #endregion

        #region Inicializa Planilla
        /// <summary>
        /// Creates the planilla helper and gives each grid its size. The row counts match the last
        /// row each section addresses: 29 for C, 7 for E, 6 for F and I, 5 for G and H. The detail
        /// grid is sized from the company's maximum porciones.
        /// </summary>
        private void InitializePlanilla()
        {
            insPlanillaGeneral = new LibPlanilla();
            insPlanillaGeneral.InitializeSection(gcuSeccionC, "C", 29, 4, 15, 3);
            insPlanillaGeneral.InitializeSection(gcuSeccionE, "E", 7, 2, 2, 2);
            insPlanillaGeneral.InitializeSection(gcuSeccionF, "F", 6, 3, 3, 1);
            insPlanillaGeneral.InitializeSection(gcuSeccionG, "G", 5, 4, 3, 2);
            insPlanillaGeneral.InitializeSection(gcuSeccionH, "H", 5, 6, 3, 1);
            insPlanillaGeneral.InitializeSection(gcuSeccionI, "I", 6, 4, 3, 1);
            insPlanillaGeneral.InitializeSection(gcuDetalle, "e", clsCompaniaActual.MaximoDePorciones() + 1, 7, 2, 1);
            FormatColumns();
            OutPlanilla();
        }
        #endregion

        #region Set Planilla With Navigator
        /// <summary>
        /// Writes the section C values between InitWrite and EndWrite; EndWrite receives true in
        /// Print or Delete, the modes in which the form is not meant to be edited.
        /// </summary>
        private void SetPlanillaSeccionCWithNavigator(Syncfusion.Windows.Forms.Grid.GridControl refGrid)
        {
            insPlanillaGeneral.InitWrite(refGrid);
            refGrid[3, 4].CellValue = insEPN29.EnriquecimientoNetoEstimado;
            refGrid[4, 4].CellValue = insEPN29.TotalSeccionDesgravamens;
            refGrid[5, 4].CellValue = insEPN29.EnriqNetoOPerdidaFiscal;
            refGrid[6, 4].CellValue = insEPN29.TotalPerdidasAnosAnteriores;
            refGrid[7, 4].CellValue = insEPN29.EnriquecNetoGravable12;
            refGrid[8, 4].CellValue = insEPN29.ImpuestoSegunTarifas;
            refGrid[10, 4].CellValue = insEPN29.MontoRebajaPersonal;
            refGrid[11, 3].CellValue = insEPN29.CargasDeFamilia;
            refGrid[11, 4].CellValue = insEPN29.TotalCargasDeFamilia;
            refGrid[12, 4].CellValue = insEPN29.ExcedenteInvAnosAnteriores;
            refGrid[13, 2].CellValue = insEPN29.TotalRebajasInvEstimada; // Es de solo lectura los primeros dos renglones
            refGrid[13, 3].CellValue = insEPN29.PorcentajesNuevasInversiones;
            refGrid[13, 4].CellValue = insEPN29.TotalNuevasInversiones; // Es de solo lectura los primeros dos renglones
            refGrid[14, 4].CellValue = insEPN29.MontoRebajaActividadAgricola;
            refGrid[15, 4].CellValue = insEPN29.TotalRebajas;
            refGrid[16, 4].CellValue = insEPN29.TotalImpuestoEjercicio;
            refGrid[18, 4].CellValue = insEPN29.ImpuestoDelEjercicioT1;
            refGrid[19, 4].CellValue = insEPN29.ImpuestoDelEjercicioT3;
            refGrid[20, 4].CellValue = insEPN29.TotalImpuestoLiquidable;
            refGrid[22, 4].CellValue = insEPN29.AnticipoImpRetenidos;
            refGrid[23, 4].CellValue = insEPN29.AnticipoEnajInmueble;
            refGrid[24, 3].CellValue = insEPN29.NoPlanillaDeclSustit; // Es de solo lectura hasta aquí.
            refGrid[24, 4].CellValue = insEPN29.ImpPagadoDeclSustitu;
            refGrid[25, 4].CellValue = insEPN29.TotalImpPagadoEnExceso;
            refGrid[26, 4].CellValue = insEPN29.TotalExcedente;
            refGrid[27, 4].CellValue = insEPN29.TotalRebajas1721;
            refGrid[28, 4].CellValue = insEPN29.ImpuestoPorPagar;
            refGrid[29, 4].CellValue = insEPN29.ImpuestoPorReintegrar;
            insPlanillaGeneral.EndWrite(refGrid, mAction == eAccionSR.Print || mAction == eAccionSR.Delete);
        }

        /// <summary>
        /// Reads section C back into the record using the same coordinates as the writer.
        /// </summary>
        private void SetNavigatorWithPlanillaSeccionC(Syncfusion.Windows.Forms.Grid.GridControl refGrid)
        {
            insEPN29.EnriquecimientoNetoEstimado = LibConvert.ToDec(refGrid[3, 4].CellValue);
            insEPN29.TotalSeccionDesgravamens = LibConvert.ToDec(refGrid[4, 4].CellValue);
            insEPN29.EnriqNetoOPerdidaFiscal = LibConvert.ToDec(refGrid[5, 4].CellValue);
            insEPN29.TotalPerdidasAnosAnteriores = LibConvert.ToDec(refGrid[6, 4].CellValue);
            insEPN29.EnriquecNetoGravable12 = LibConvert.ToDec(refGrid[7, 4].CellValue);
            insEPN29.ImpuestoSegunTarifas = LibConvert.ToDec(refGrid[8, 4].CellValue);
            insEPN29.MontoRebajaPersonal = LibConvert.ToDec(refGrid[10, 4].CellValue);
            insEPN29.CargasDeFamilia = LibConvert.ToDec(refGrid[11, 3].CellValue);
            insEPN29.TotalCargasDeFamilia = LibConvert.ToDec(refGrid[11, 4].CellValue);
            insEPN29.ExcedenteInvAnosAnteriores = LibConvert.ToDec(refGrid[12, 4].CellValue);
            insEPN29.TotalRebajasInvEstimada = LibConvert.ToDec(refGrid[13, 2].CellValue); // Es de solo lectura los primeros dos renglones
            // An empty or zero percentage at (13,3) is replaced with 20 in the grid before being
            // read, so a blank cell becomes 20 in both the grid and the record.
            if (LibConvert.ToDec(refGrid[13, 3].CellValue) == 0)
            {
                refGrid[13, 3].CellValue = 20;
            }
            insEPN29.PorcentajesNuevasInversiones = LibConvert.ToDec(refGrid[13, 3].CellValue); // Es de solo lectura el tercer renglón
            insEPN29.TotalNuevasInversiones = LibConvert.ToDec(refGrid[13, 4].CellValue); // Es de solo lectura los primeros dos renglones
            insEPN29.MontoRebajaActividadAgricola = LibConvert.ToDec(refGrid[14, 4].CellValue);
            insEPN29.TotalRebajas = LibConvert.ToDec(refGrid[15, 4].CellValue);
            insEPN29.TotalImpuestoEjercicio = LibConvert.ToDec(refGrid[16, 4].CellValue);
            insEPN29.ImpuestoDelEjercicioT1 = LibConvert.ToDec(refGrid[18, 4].CellValue);
            insEPN29.ImpuestoDelEjercicioT3 = LibConvert.ToDec(refGrid[19, 4].CellValue);
            insEPN29.TotalImpuestoLiquidable = LibConvert.ToDec(refGrid[20, 4].CellValue);
            insEPN29.AnticipoImpRetenidos = LibConvert.ToDec(refGrid[22, 4].CellValue);
            insEPN29.AnticipoEnajInmueble = LibConvert.ToDec(refGrid[23, 4].CellValue);
            insEPN29.NoPlanillaDeclSustit = LibConvert.ToStr(refGrid[24, 3].CellValue); // Es de solo lectura hasta aquí.
            insEPN29.ImpPagadoDeclSustitu = LibConvert.ToDec(refGrid[24, 4].CellValue);
            insEPN29.TotalImpPagadoEnExceso = LibConvert.ToDec(refGrid[25, 4].CellValue);
            insEPN29.TotalExcedente = LibConvert.ToDec(refGrid[26, 4].CellValue);
            insEPN29.TotalRebajas1721 = LibConvert.ToDec(refGrid[27, 4].CellValue);
            insEPN29.ImpuestoPorPagar = LibConvert.ToDec(refGrid[28, 4].CellValue);
            insEPN29.ImpuestoPorReintegrar = LibConvert.ToDec(refGrid[29, 4].CellValue);
        }

        /// <summary>
        /// Writes the four deduction amounts and the two totals to column 2, rows 2 to 7.
        /// </summary>
        private void SetPlanillaSeccionEWithNavigator(Syncfusion.Windows.Forms.Grid.GridControl refGrid)
        {
            insPlanillaGeneral.InitWrite(refGrid);
            refGrid[2, 2].CellValue = insEPN29.InstitutosDocentes;
            refGrid[3, 2].CellValue = insEPN29.PrimasDeSeguro;
            refGrid[4, 2].CellValue = insEPN29.InteresePorPrestamo;
            refGrid[5, 2].CellValue = insEPN29.GastosMedicos;
            refGrid[6, 2].CellValue = insEPN29.TotalDesgravamenesEnBs;
            refGrid[7, 2].CellValue = insEPN29.TotalDesgravamenUnicoEnBs;
            insPlanillaGeneral.EndWrite(refGrid, mAction == eAccionSR.Print || mAction == eAccionSR.Delete);
        }

        /// <summary>
        /// Reads all six section E cells, totals included, back into the record.
        /// </summary>
        private void SetNavigatorWithPlanillaSeccionE(Syncfusion.Windows.Forms.Grid.GridControl refGrid)
        {
            insEPN29.InstitutosDocentes = LibConvert.ToDec(refGrid[2, 2].CellValue);
            insEPN29.PrimasDeSeguro = LibConvert.ToDec(refGrid[3, 2].CellValue);
            insEPN29.InteresePorPrestamo = LibConvert.ToDec(refGrid[4, 2].CellValue);
            insEPN29.GastosMedicos = LibConvert.ToDec(refGrid[5, 2].CellValue);
            insEPN29.TotalDesgravamenesEnBs = LibConvert.ToDec(refGrid[6, 2].CellValue);
            insEPN29.TotalDesgravamenUnicoEnBs = LibConvert.ToDec(refGrid[7, 2].CellValue);
        }

        /// <summary>
        /// The total at (6,3) is written for display only; SetNavigatorWithPlanillaSeccionF does
        /// not read it back.
        /// </summary>
        private void SetPlanillaSeccionFWithNavigator(Syncfusion.Windows.Forms.Grid.GridControl refGrid)
        {
            insPlanillaGeneral.InitWrite(refGrid);
            refGrid[3, 1].CellValue = insEPN29.PerdidasDesde1;
            refGrid[3, 2].CellValue = insEPN29.PerdidasHasta1;
            refGrid[3, 3].CellValue = insEPN29.MontoPerdidas1; // todo es de solo lectura excepto estos datos
            refGrid[4, 1].CellValue = insEPN29.PerdidasDesde2;
            refGrid[4, 2].CellValue = insEPN29.PerdidasHasta2;
            refGrid[4, 3].CellValue = insEPN29.MontoPerdidas2; // todo es de solo lectura (TotalPerdidasAnosAnteriores) excepto estos datos
            refGrid[5, 1].CellValue = insEPN29.PerdidasDesde3;
            refGrid[5, 2].CellValue = insEPN29.PerdidasHasta3;
            refGrid[5, 3].CellValue = insEPN29.MontoPerdidas3;
            refGrid[6, 3].CellValue = insEPN29.TotalPerdidasAnosAnteriores;
            insPlanillaGeneral.EndWrite(refGrid, mAction == eAccionSR.Print || mAction == eAccionSR.Delete);
        }

        /// <summary>
        /// Dates are parsed from the displayed Text of the cells and amounts from CellValue.
        /// </summary>
        private void SetNavigatorWithPlanillaSeccionF(Syncfusion.Windows.Forms.Grid.GridControl refGrid)
        {
            insEPN29.PerdidasDesde1 = LibConvert.ToDate(refGrid[3, 1].Text);
            insEPN29.PerdidasHasta1 = LibConvert.ToDate(refGrid[3, 2].Text);
            insEPN29.MontoPerdidas1 = LibConvert.ToDec(refGrid[3, 3].CellValue);
            insEPN29.PerdidasDesde2 = LibConvert.ToDate(refGrid[4, 1].Text);
            insEPN29.PerdidasHasta2 = LibConvert.ToDate(refGrid[4, 2].Text);
            insEPN29.MontoPerdidas2 = LibConvert.ToDec(refGrid[4, 3].CellValue);
            insEPN29.PerdidasDesde3 = LibConvert.ToDate(refGrid[5, 1].Text);
            insEPN29.PerdidasHasta3 = LibConvert.ToDate(refGrid[5, 2].Text);
            insEPN29.MontoPerdidas3 = LibConvert.ToDec(refGrid[5, 3].CellValue);
        }


        /// <summary>
        /// Writes previous and estimated investments and rebates for both activities, plus the
        /// total at (5,4).
        /// </summary>
        private void SetPlanillaSeccionGWithNavigator(Syncfusion.Windows.Forms.Grid.GridControl refGrid)
        {
            insPlanillaGeneral.InitWrite(refGrid);
            refGrid[3, 2].CellValue = insEPN29.InvAntActividadIndus;
            refGrid[3, 3].CellValue = insEPN29.InvEstActividadIndus;
            refGrid[3, 4].CellValue = insEPN29.RebajaActividadIndustriales;
            refGrid[4, 2].CellValue = insEPN29.InvAntActividadAgric;
            refGrid[4, 3].CellValue = insEPN29.InvEstActividadAgric;
            refGrid[4, 4].CellValue = insEPN29.RebajaActividadAgricolas;
            refGrid[5, 4].CellValue = insEPN29.TotalRebajasTarifa2; 
            insPlanillaGeneral.EndWrite(refGrid, mAction == eAccionSR.Print || mAction == eAccionSR.Delete);
        }

        /// <summary>
        /// Reads the same section G cells, total included, back into the record.
        /// </summary>
        private void SetNavigatorWithPlanillaSeccionG(Syncfusion.Windows.Forms.Grid.GridControl refGrid)
        {
            insEPN29.InvAntActividadIndus = LibConvert.ToDec(refGrid[3, 2].CellValue);
            insEPN29.InvEstActividadIndus = LibConvert.ToDec(refGrid[3, 3].CellValue);
            insEPN29.RebajaActividadIndustriales = LibConvert.ToDec(refGrid[3, 4].CellValue);
            insEPN29.InvAntActividadAgric = LibConvert.ToDec(refGrid[4, 2].CellValue);
            insEPN29.InvEstActividadAgric = LibConvert.ToDec(refGrid[4, 3].CellValue);
            insEPN29.RebajaActividadAgricolas = LibConvert.ToDec(refGrid[4, 4].CellValue);
            insEPN29.TotalRebajasTarifa2 = LibConvert.ToDec(refGrid[5, 4].CellValue); 
        }
        /// <summary>
        /// The total at (5,6) is shown but not read back by SetNavigatorWithPlanillaSeccionH.
        /// </summary>
        private void SetPlanillaSeccionHWithNavigator(Syncfusion.Windows.Forms.Grid.GridControl refGrid)
        {
            insPlanillaGeneral.InitWrite(refGrid);
            refGrid[3, 1].CellValue = insEPN29.ImpExcesEjercicio1;
            refGrid[3, 3].CellValue = insEPN29.DeclaracionH1;
            refGrid[3, 5].CellValue = insEPN29.DeclaracionNo1;
            refGrid[3, 6].CellValue = insEPN29.ImpExcesHidrocarburos1;
            refGrid[4, 1].CellValue = insEPN29.ImpExcesEjercicio2;
            refGrid[4, 3].CellValue = insEPN29.DeclaracionH2;
            refGrid[4, 5].CellValue = insEPN29.DeclaracionNo2;
            refGrid[4, 6].CellValue = insEPN29.ImpExcesHidrocarburos2;
            refGrid[5, 6].CellValue = insEPN29.TotalImpPagadoEnExceso;
            insPlanillaGeneral.EndWrite(refGrid, mAction == eAccionSR.Print || mAction == eAccionSR.Delete);
        }

        /// <summary>
        /// Ejercicio, form prefix and number are kept as the cells' raw text; only the amounts are
        /// converted to decimal.
        /// </summary>
        private void SetNavigatorWithPlanillaSeccionH(Syncfusion.Windows.Forms.Grid.GridControl refGrid)
        {
            insEPN29.ImpExcesEjercicio1 = refGrid[3, 1].Text;
            insEPN29.DeclaracionH1 = refGrid[3, 3].Text;
            insEPN29.DeclaracionNo1 = refGrid[3, 5].Text;
            insEPN29.ImpExcesHidrocarburos1 = LibConvert.ToDec(refGrid[3, 6].CellValue);
            insEPN29.ImpExcesEjercicio2 = refGrid[4, 1].Text;
            insEPN29.DeclaracionH2 = refGrid[4, 3].Text;
            insEPN29.DeclaracionNo2 = refGrid[4, 5].Text;
            insEPN29.ImpExcesHidrocarburos2 = LibConvert.ToDec(refGrid[4, 6].CellValue);
        }
        
        /// <summary>
        /// Writes the three surplus periods with their planilla numbers and amounts, plus the total
        /// at (6,4).
        /// </summary>
        private void SetPlanillaSeccionIWithNavigator(Syncfusion.Windows.Forms.Grid.GridControl refGrid)
        {
            insPlanillaGeneral.InitWrite(refGrid);
            refGrid[3, 1].CellValue = insEPN29.ExcedenteDesde1;
            refGrid[3, 2].CellValue = insEPN29.ExcedenteHasta1;
            refGrid[3, 3].CellValue = insEPN29.ExcedentePlanillaNo1;
            refGrid[3, 4].CellValue = insEPN29.ExcedenteMonto1;
            refGrid[4, 1].CellValue = insEPN29.ExcedenteDesde2;
            refGrid[4, 2].CellValue = insEPN29.ExcedenteHasta2;
            refGrid[4, 3].CellValue = insEPN29.ExcedentePlanillaNo2;
            refGrid[4, 4].CellValue = insEPN29.ExcedenteMonto2;
            refGrid[5, 1].CellValue = insEPN29.ExcedenteDesde3;
            refGrid[5, 2].CellValue = insEPN29.ExcedenteHasta3;
            refGrid[5, 3].CellValue = insEPN29.ExcedentePlanillaNo3;
            refGrid[5, 4].CellValue = insEPN29.ExcedenteMonto3;
            refGrid[6, 4].CellValue = insEPN29.TotalExcedente;
            insPlanillaGeneral.EndWrite(refGrid, mAction == eAccionSR.Print || mAction == eAccionSR.Delete);
        }

        /// <summary>
        /// Reads the three surplus lines; the total at (6,4) is left to the record.
        /// </summary>
        private void SetNavigatorWithPlanillaSeccionI(Syncfusion.Windows.Forms.Grid.GridControl refGrid)
        {
            insEPN29.ExcedenteDesde1 = LibConvert.ToDate(refGrid[3, 1].Text);
            insEPN29.ExcedenteHasta1 = LibConvert.ToDate(refGrid[3, 2].Text);
            insEPN29.ExcedentePlanillaNo1 = refGrid[3, 3].Text;
            insEPN29.ExcedenteMonto1 = LibConvert.ToDec(refGrid[3, 4].CellValue);
            insEPN29.ExcedenteDesde2 = LibConvert.ToDate(refGrid[4, 1].Text);
            insEPN29.ExcedenteHasta2 = LibConvert.ToDate(refGrid[4, 2].Text);
            insEPN29.ExcedentePlanillaNo2 = refGrid[4, 3].Text;
            insEPN29.ExcedenteMonto2 = LibConvert.ToDec(refGrid[4, 4].CellValue);
            insEPN29.ExcedenteDesde3 = LibConvert.ToDate(refGrid[5, 1].Text);
            insEPN29.ExcedenteHasta3 = LibConvert.ToDate(refGrid[5, 2].Text);
            insEPN29.ExcedentePlanillaNo3 = refGrid[5, 3].Text;
            insEPN29.ExcedenteMonto3 = LibConvert.ToDec(refGrid[5, 4].CellValue);
            
        }

        /// <summary>
        /// Writes one row per porción starting at row 2, with the currency symbol derived from each
        /// due date. Outside Print and Delete, ConfigurarValoresInicialesDelGridDePorciones then
        /// rewrites columns 6 and 7, recomputes the column 6 due dates and the currency symbols,
        /// and locks columns 1 and 2.
        /// </summary>
        private void SetPlanillaDetalleWithNavigator(Syncfusion.Windows.Forms.Grid.GridControl refGrid)
        {
            int intRow = 2;
            insPlanillaGeneral.InitWrite(refGrid);
            for (int i = 0; i < insEPN29.Porciones; i++)
            {
                refGrid[intRow, 1].CellValue = insEPN29.ArrayPorciones[i].FechaVencPago;
                refGrid[intRow, 2].CellValue = insEPN29.SimboloMoneda(insEPN29.ArrayPorciones[i].FechaVencPago);
                refGrid[intRow, 3].CellValue = insEPN29.ArrayPorciones[i].MontoEfectivo;
                refGrid[intRow, 4].CellValue = insEPN29.ArrayPorciones[i].MontoBonos;
                refGrid[intRow, 5].CellValue = insEPN29.ArrayPorciones[i].MontoCertificados;
                refGrid[intRow, 6].CellValue = insEPN29.ArrayPorciones[i].FechaDesde;
                refGrid[intRow, 7].CellValue = insEPN29.ArrayPorciones[i].FechaHasta;
                intRow++;
            }
            ConfigurarValoresInicialesDelGridDePorciones();
            insPlanillaGeneral.EndWrite(refGrid, mAction == eAccionSR.Print || mAction == eAccionSR.Delete);
        }

        /// <summary>
        /// Reads one row per porción. The currency code comes from the date in column 1 through
        /// CodigoMonedaLocalSegunFecha, not from the symbol shown in column 2.
        /// </summary>
        private void SetNavigatorWithPlanillaDetalle(Syncfusion.Windows.Forms.Grid.GridControl refGrid)
        {
            int intRow = 2;
            for (int i = 0; i < insEPN29.Porciones; i++)
            {
                insEPN29.ArrayPorciones[i].FechaVencPago = LibConvert.ToDate(refGrid[intRow, 1].Text);
                insEPN29.ArrayPorciones[i].CodigoMoneda = insEPN29.CodigoMonedaLocalSegunFecha(LibConvert.ToDate(refGrid[intRow, 1].Text));
                insEPN29.ArrayPorciones[i].MontoEfectivo = LibConvert.ToDec(refGrid[intRow, 3].CellValue);
                insEPN29.ArrayPorciones[i].MontoBonos = LibConvert.ToDec(refGrid[intRow, 4].CellValue);
                insEPN29.ArrayPorciones[i].MontoCertificados = LibConvert.ToDec(refGrid[intRow, 5].CellValue);
                insEPN29.ArrayPorciones[i].FechaDesde = LibConvert.ToDate(refGrid[intRow, 6].Text);
                insEPN29.ArrayPorciones[i].FechaHasta = LibConvert.ToDate(refGrid[intRow, 7].Text);
                intRow++;
            }
        }
        #endregion

        #endregion

        #region Event Handlers
        /// <summary>
        /// PageDown (Keys.Next) jumps to section C and PageUp (Keys.Prior) wraps to section I; any
        /// other key goes to CheckForSpecialKeys.
        /// </summary>
        private void PlanillaSeccionA_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Next)
                {
                    tbcEpn29.SelectedTab = tbpSeccionC;
                    insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionC, "C");
                }
                else if (e.KeyCode == Keys.Prior)
                {
                    tbcEpn29.SelectedTab = tbpSeccionI;
                    insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionI, "I");
                }
                else
                {
                    CheckForSpecialKeys(sender, e);
                }
            }
            catch (Exception exc)
            {
                LibCyretra.Base.LibError.Show(exc);
            }
        }

        /// <summary>
        /// From section C, PageDown moves to section D and PageUp back to the general data tab.
        /// </summary>
        private void gcuSeccionC_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Next)
                {
                    tbcEpn29.SelectedTab = tbpSeccionD;
                    LibBaseApi.SetFocus(this, dtpFechaAntDesde);
                }
                else if (e.KeyCode == Keys.Prior)
                {
                    tbcEpn29.SelectedTab = tbpSeccionA;
                    LibBaseApi.SetFocus(this, chkEsDeclModificativa);
                }
                else
                {
                    CheckForSpecialKeys(sender, e);
                }
            }
            catch (System.Exception exc)
            {
                LibCyretra.Base.LibError.Show(exc);
            }
        }

        private void PlanillaSeccionD_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Next)
                {
                    // Non-residents have no section E tab, so PageDown goes straight to section F
                    // for them.
                    if (clsCompaniaActual.ResidenteSN)
                    {
                        tbcEpn29.SelectedTab = tbpSeccionE;
                        insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionE, "E");
                    }
                    else
                    {
                        tbcEpn29.SelectedTab = tbpSeccionF;
                        insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionF, "F");
                    }
                }
                else if (e.KeyCode == Keys.Prior)
                {
                    tbcEpn29.SelectedTab = tbpSeccionC;
                    LibBaseApi.SetFocus(this, dtpFechaAntDesde);
                }
                else
                {
                    CheckForSpecialKeys(sender, e);
                }
            }
            catch (System.Exception exc)
            {
                LibCyretra.Base.LibError.Show(exc);
            }
        }

        /// <summary>
        /// From section E, PageDown moves to section F and PageUp back to section D.
        /// </summary>
        private void gcuSeccionE_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Next)
                {
                    tbcEpn29.SelectedTab = tbpSeccionF;
                    insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionF, "F");
                }
                else if (e.KeyCode == Keys.Prior)
                {
                    tbcEpn29.SelectedTab = tbpSeccionD;
                    LibBaseApi.SetFocus(this, dtpFechaAntDesde);
                }
                else
                {
                    CheckForSpecialKeys(sender, e);
                }
            }
            catch (System.Exception exc)
            {
                LibCyretra.Base.LibError.Show(exc);
            }
        }

        /// <summary>
        /// From section F, PageUp goes to E for residents and to D otherwise. PageDown goes to G
        /// for tarifa 1 contributors and to H otherwise; in both cases focus is requested for
        /// dtpFechaAntDesde.
        /// </summary>
        private void gcuSeccionF_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Prior)
                {
                    if (clsCompaniaActual.ResidenteSN)
                    {
                        tbcEpn29.SelectedTab = tbpSeccionE;
                        insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionE, "E");
                    }
                    else
                    {
                        tbcEpn29.SelectedTab = tbpSeccionD;
                        LibBaseApi.SetFocus(this, dtpFechaAntDesde);
                    }
                }
                else if (e.KeyCode == Keys.Next)
                {
                    if (clsCompaniaActual.EsUnContribuyenteTarifa1())
                    {
                        tbcEpn29.SelectedTab = tbpSeccionG;
                        LibBaseApi.SetFocus(this, dtpFechaAntDesde);
                    }
                    else
                    {
                        tbcEpn29.SelectedTab = tbpSeccionH;
                        LibBaseApi.SetFocus(this, dtpFechaAntDesde);
                    }
                }
                else
                {
                    CheckForSpecialKeys(sender, e);
                }
            }
            catch (System.Exception exc)
            {
                LibCyretra.Base.LibError.Show(exc);
            }
        }

        /// <summary>
        /// From section G, PageDown moves to section H and PageUp back to section F.
        /// </summary>
        private void gcuSeccionG_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Next)
                {
                    tbcEpn29.SelectedTab = tbpSeccionH;
                    insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionH, "H");
                }
                else if (e.KeyCode == Keys.Prior)
                {
                    tbcEpn29.SelectedTab = tbpSeccionF;
                    insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionF, "F");
                }
                else
                {
                    CheckForSpecialKeys(sender, e);
                }
            }
            catch (System.Exception exc)
            {
                LibCyretra.Base.LibError.Show(exc);
            }
        }

        private void gcuSeccionH_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Next)
                {
                    tbcEpn29.SelectedTab = tbpSeccionI;
                    insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionI, "I");
                }
                else if (e.KeyCode == Keys.Prior)
                {
                    // Tarifa 3 contributors have no section G tab, so PageUp from H goes to F for
                    // them.
                    if (clsCompaniaActual.EsUnContribuyenteTarifa3())
                    {
                        tbcEpn29.SelectedTab = tbpSeccionF;
                        insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionF, "F");
                    }
                    else
                    {
                        tbcEpn29.SelectedTab = tbpSeccionG;
                        insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionG, "G");
                    }
                }
                else
                {
                    CheckForSpecialKeys(sender, e);
                }
            }
            catch (System.Exception exc)
            {
                LibCyretra.Base.LibError.Show(exc);
            }
        }

        private void gcuSeccionI_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Next)
                {
                    tbcEpn29.SelectedTab = tbpSeccionA;
                    LibBaseApi.SetFocus(this, chkEsDeclModificativa);
                }
                else if (e.KeyCode == Keys.Prior)
                {
                    tbcEpn29.SelectedTab = tbpSeccionH;
                    insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionH, "H");
                }
                else
                {
                    CheckForSpecialKeys(sender, e);
                }
            }
            catch (System.Exception exc)
            {
                LibCyretra.Base.LibError.Show(exc);
            }
        }

        #region Calculation section
        /// <summary>
        /// Pulls the form into the record, lets the record compute, then pushes the results back.
        /// The third argument is RecalcularFechasVecPago's answer rather than mAplicaReconversion,
        /// and mPorcionesAnt is passed by reference, so the record may change it.
        /// </summary>
        protected override void RealizaLosCalculos()
        {
            SetNavigatorValuesFromForm();
            insEPN29.RealizaLosCalculos(ref mPorcionesAnt, mImpuestoAnt, RecalcularFechasVecPago());
            SetFormValuesFromNavigator();
        }
        #endregion

        /// <summary>
        /// Shows one message: "no tax" when the liquidable tax equals the total rebates, otherwise
        /// the positive amount to pay or, failing that, the positive amount to refund. If neither
        /// is positive and the two totals differ, nothing is shown.
        /// </summary>
        private void MuestraImpuestoPorPagar()
        {
            string strImpViewLiquidable = "";
          
            if (insEPN29.TotalImpuestoLiquidable == insEPN29.TotalRebajas1721)
            {
                LibMsg.Information(this, "*********NO HAY IMPUESTO POR PAGAR*******", insEPN29.MessageName());
                return;
            }
            if (insEPN29.ImpuestoPorPagar > 0)
            {
                strImpViewLiquidable = LibConvert.ToStr(insEPN29.ImpuestoPorPagar, 2);
                LibMsg.Information(this, "I.S.L.R. POR PAGAR EN BS.: " + strImpViewLiquidable, insEPN29.MessageName());
                return;
            }
            if (insEPN29.ImpuestoPorReintegrar > 0)
            {
                strImpViewLiquidable = LibConvert.ToStr(insEPN29.ImpuestoPorReintegrar, 2);
                LibMsg.Information(this, "I.S.L.R. POR REINTEGRAR EN BS.: " + strImpViewLiquidable, insEPN29.MessageName());
            }
        }
        /// <summary>
        /// Alt+F5 with Alt as the only modifier shows the tax; all other keys go to the base
        /// handling.
        /// </summary>
        protected override void CheckForSpecialKeys(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5 && e.Modifiers == Keys.Alt)
            {
                MuestraImpuestoPorPagar();
            }
            else
            {
                base.CheckForSpecialKeys(sender, e);
            }
        }
        #endregion
        /// <summary>
        /// The header label shows the company's RIF and name for the current session.
        /// </summary>
        private void OutDatosContribuyente()
        {
            lneDatosContribuyente.Text = clsCompaniaActual.NumeroDeRIFYNombreParaInput;
        }

        private void SetLneTipoDeTraslado()
        {
            lneTipoDeTraslado.Text = "Tipo de Traslado " + LibBaseApi.SelectedElementInComboToStr(cmbTipoDeTraslado);
        }

        /// <summary>
        /// The label only mirrors the hidden check box; OutPlanillaSeccionD and ClrFormValues call
        /// this after it may have changed.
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
        /// Only in insert or update: unchecking "sustitutiva" empties the previous planilla prefix,
        /// number and date, and the three controls are enabled only while it is checked. In other
        /// modes the controls are left untouched.
        /// </summary>
        private void ActivaSiAplicaCamposDeclaracionModificativa()
        {
            if (mAction == eAccionSR.Insert || mAction == eAccionSR.Update)
            {
                if (!chkEsDeclModificativa.Checked)
                {
                    txtAnteriorH.Text = "";
                    txtNoPlanilla.Text = "";                    
                    dtpFechaDeclModificativa.Value = LibConvert.NullValueForDate();
                }
                LibBaseApi.EnableControl(txtAnteriorH, chkEsDeclModificativa.Checked);
                LibBaseApi.EnableControl(txtNoPlanilla, chkEsDeclModificativa.Checked);                
                LibBaseApi.EnableControl(dtpFechaDeclModificativa, chkEsDeclModificativa.Checked);
            }
        }

        /// <summary>
        /// Same pattern for the extension fields: unchecking clears the resolution number and date,
        /// and both are enabled only while the box is checked.
        /// </summary>
        private void ActivaSiAplicaCamposProrrogaParaDeclarar()
        {
            if (mAction == eAccionSR.Insert || mAction == eAccionSR.Update)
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
        /// Fetches the previous declaration's amounts and feeds them into the record, then
        /// recalculates. The unit-of-tax amount is refreshed from the law for the current dates
        /// before the form is read, so the search sees it. A successful search marks reconversion
        /// as applying.
        /// </summary>
        private void BuscaMontoEnriquecNetoAnterior(bool valPreguntar)
        {
            decimal decEnriqNeto = 0;
            decimal decGlobalNeto = 0;
            decimal decGlobalNetoAjust = 0;
            decimal decImpLiquidable = 0;
            decimal decGlobalNetoAjustTotal = 0;
            bool blnAplicaReconversion=false;

            ColocaValorUTEnLosCamposDeUnidadTributaria();
            SetNavigatorValuesFromForm();
      
            if (insEPN29.BuscaMontoEnriquecNetoAnterior(valPreguntar, ref decEnriqNeto, ref decGlobalNeto, ref decGlobalNetoAjust, ref decImpLiquidable))
            {
                blnAplicaReconversion = true;
            }

            // Tarifa 3 takes the previous global net enrichment as is. Otherwise, with the C1 + C2
            // editable parameter, a dialog seeded with that amount and the liquidable tax lets the
            // user set the amount to carry over, and the record derives the rest from it. In any
            // other case the values set by the search call stand.
            if (clsCompaniaActual.TipoDeTarifa == eTipoDeTarifa.TarifaN3)
            {
                insEPN29.EnriquecGlobalNeto = decGlobalNeto;
            }
            else if (clsParametrosGeneralesActual.BusquedaEnriqNetoAnterior2002EPN == eBusquedaEnriqNetoAnterior2002EPN.C1C2_Editable)
            {
                if (mPrimeravez)
                {
                    LibMsg.Alert("Como se tiene seleccionado el Traslado C1 + C2 Editable, a continuación se le presentara la pantalla con los datos", "ADVERTENCIA");
                    mPrimeravez = false;
                }
                frmC1C2EditableTrasladoEpn refFrmC1C2EditableTrasladoEpn = new frmC1C2EditableTrasladoEpn();
                refFrmC1C2EditableTrasladoEpn.InicializaValoresDeLosControles(decGlobalNeto, decImpLiquidable);
                refFrmC1C2EditableTrasladoEpn.ShowDialog();
                decGlobalNetoAjustTotal = refFrmC1C2EditableTrasladoEpn.MontoATrasladar;
                insEPN29.EnriquecGlobalNeto = decGlobalNetoAjustTotal;
                insEPN29.CalculaMontoEnriquecNetoAnteriorSegunC1C2Editable(decEnriqNeto, decGlobalNetoAjustTotal, ref decGlobalNetoAjust);
            }            
            // The unit-of-tax text is written after the push because SetFormValuesFromNavigator
            // only loads mMontoUT.
            SetFormValuesFromNavigator();
            txtMontoUnidadTributaria.Text = LibConvert.ToStr(mMontoUT, 3);
            mAplicaReconversion = blnAplicaReconversion;                           
            RealizaLosCalculos();            
        }

        /// <summary>
        /// Suggests the ejercicio for a new record. With no stored declaration it uses the year
        /// before today's; otherwise it uses the year after the last stored EjercicioHasta. The
        /// previous-ejercicio pickers get the year before the new end date, so a new ejercicio in
        /// year N has its previous ejercicio in year N-1, and the three loss and surplus periods
        /// are then suggested.
        /// </summary>
        private void SugiereElSiguienteEjercicioAInsertar()
        {
            DateTime dttFechaDesde, dttFechaHasta;
            clsEpn29Nav refEpn29 = new clsEpn29Nav();
            dttFechaDesde = LibDate.Today();
            dttFechaHasta = LibDate.Today();

            if (!refEpn29.BuscaLaUltimaDeclaracion())
            {
                clsLibDer.DeterminaFechasDelEjercicio(dtpEjercicioDesde, dtpEjercicioHasta, LibDate.Today().AddYears(-1).Year);
                dttFechaHasta = dtpEjercicioHasta.Value;
            }
            else
            {
                DateTime dttNuevaFechaDeClave;
                dttNuevaFechaDeClave = refEpn29.EjercicioHasta;

                clsLibDer.DeterminaFechasDelEjercicio(ref dttFechaDesde, ref dttFechaHasta, dttNuevaFechaDeClave.Year+1);
                dtpEjercicioDesde.Value = dttFechaDesde;
                dtpEjercicioHasta.Value = dttFechaHasta;
            }
            clsLibDer.DeterminaFechasDelEjercicio(dtpFechaAntDesde, dtpFechaAntHasta, dttFechaHasta.AddYears(-1).Year);
            SugiereFechasTresUltimosEjercicio(dtpEjercicioDesde.Value, dtpEjercicioHasta.Value);
        }

        /// <summary>
        /// The law is chosen by the start date while the unit-of-tax value is looked up for the end
        /// date; both are stored before the text is written with three decimals.
        /// </summary>
        private void ColocaValorUTEnLosCamposDeUnidadTributaria()
        {
            clsLeyActual.BuscaYAsignaLeyActual(dtpEjercicioDesde.Value);            
            mMontoUT = clsValorUTActual.UnidadTributariaDeFechaConChequeo(dtpEjercicioHasta.Value);
            txtMontoUnidadTributaria.Text = LibConvert.ToStr(mMontoUT, 3);
        }

        #region Evnt Hadlrs By me
        /// <summary>
        /// Base date validation runs first; only a date it accepts is checked against the record's
        /// rules, and an accepted date also selects the law in force.
        /// </summary>
        private void dtpEjercicioDesde_Validating(object sender, CancelEventArgs e)
        {
            string message;
            try
            {
                ValidateDateField(sender, e);
                if (!e.Cancel)
                {
                    message = "";
                    if (!insEPN29.IsValidEjercicioDesde(mAction, dtpEjercicioDesde.Value, ref message))
                    {
                        e.Cancel = true;
                        LibMsg.ValidationError(this, message, insEPN29.MessageName());
                    }
                    else
                    {
                        clsLeyActual.BuscaYAsignaLeyActual(dtpEjercicioDesde.Value);
                    }
                }
            }
            catch (Exception exc)
            {
                LibCyretra.Base.LibError.Show(exc);
            }
        }

        /// <summary>
        /// After base and record validation, the previous-ejercicio pickers are set to the year
        /// before the new end date. On insert, a change in that previous end date resets the
        /// porciones grid and the enrichment values first. The three past periods are then
        /// suggested, the form is refreshed, and the previous amounts are fetched with prompting.
        /// Finally the porciones grid and currency are reconfigured.
        /// </summary>
        private void dtpEjercicioHasta_Validating(object sender, CancelEventArgs e)
        {
            string strMsg;
            try
            {
                ValidateDateField(sender, e);
                if (!e.Cancel)
                {
                    DateTime fechahasta; 
                    strMsg = "";
                    if (!insEPN29.IsValidEjercicioHasta(mAction, dtpEjercicioDesde.Value, dtpEjercicioHasta.Value, ref strMsg))
                    {
                        e.Cancel = true;
                        LibMsg.ValidationError(this, strMsg, insEPN29.MessageName());
                    }
                    else
                    {
                        // The picker value goes through DateToDbValue before its year is used.
                        fechahasta = LibConvert.DateToDbValue(dtpEjercicioHasta.Value);
                        
                        clsLibDer.DeterminaFechasDelEjercicio(dtpFechaAntDesde, dtpFechaAntHasta, fechahasta.AddYears(-1).Year);
                        if (mAction == eAccionSR.Insert && !LibDate.F1IsEqualToF2(dtpFechaAntHasta.Value, insEPN29.FechaAntHasta))
                        {
                            ConfigurarValoresInicialesDelGridDePorciones();
                            InicializarValoresDelCalculoDeEnrriquesimiento();
                            InicializaLaSeccionDePorciones();
                        }
                        SugiereFechasTresUltimosEjercicio(dtpEjercicioDesde.Value, dtpEjercicioHasta.Value);
                        dtpFechaAntDesde.Value = dtpFechaAntDesde.Value;
                        dtpFechaAntHasta.Value = dtpFechaAntHasta.Value;
                        SetFormValuesFromNavigator();
                        BuscaMontoEnriquecNetoAnterior(true);
                        ConfigurarValoresInicialesDelGridDePorciones();
                        ActualizaMonedaQueAplicaAEstaPlanilla();
                    }
                }
            }
            catch (Exception exc)
            {
                LibCyretra.Base.LibError.Show(exc);
            }
        }

        private void chkEsDeclModificativa_Click(object sender, EventArgs e)
        {
            try
            {
                ActivaSiAplicaCamposDeclaracionModificativa();
            }
            catch (Exception exc)
            {
                LibCyretra.Base.LibError.Show(exc);
            }
        }

        private void chkProrrogaParaDeclarar_Click(object sender, EventArgs e)
        {
            try
            {
                ActivaSiAplicaCamposProrrogaParaDeclarar();
            }
            catch (Exception exc)
            {
                LibCyretra.Base.LibError.Show(exc);
            }
        }

        /// <summary>
        /// Toggles between EnUT and EnBolivares; any value other than EnUT becomes EnUT. The label
        /// is then refreshed and the calculation run again.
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
            catch (Exception exc)
            {
                LibCyretra.Base.LibError.Show(exc);
            }
        }

        /// <summary>
        /// Switching to manual only makes the section D boxes editable; their Validating handlers
        /// recalculate as values change. Switching back to automatic recalculates at once.
        /// </summary>
        private void btnCalculoManualEnriqEstim_Click(object sender, EventArgs e)
        {
            try
            {
                chkCalculoManualEnriqEstim.Checked = !chkCalculoManualEnriqEstim.Checked;
                OutPlanillaSeccionD();
                if (!chkCalculoManualEnriqEstim.Checked)
                {
                    RealizaLosCalculos();
                }
            }
            catch (Exception exc)
            {
                LibCyretra.Base.LibError.Show(exc);
            }
        }

        private void btnBuscarEnriqNetoAnterior_Click(object sender, EventArgs e)
        {
            try
            {
                BuscaMontoEnriquecNetoAnterior(true);
            }
            catch (Exception exc)
            {
                LibCyretra.Base.LibError.Show(exc);
            }
        }

        /// <summary>
        /// Flips the forced loss calculation flag and rebuilds the section F layout; the
        /// calculation runs again only when returning to automatic.
        /// </summary>
        private void btnCalculoManualPerInv_Click(object sender, EventArgs e)
        {
            try
            {
                chkCalculoForzadoPerInv.Checked = !chkCalculoForzadoPerInv.Checked;
                OutPlanillaSeccionF(gcuSeccionF);
                if (!chkCalculoForzadoPerInv.Checked)
                {
                    RealizaLosCalculos();
                }
            }
            catch (Exception exc)
            {
                LibCyretra.Base.LibError.Show(exc);
            }
        }

        /// <summary>
        /// Same toggle for the mining investment flag, rebuilding section G.
        /// </summary>
        private void btnCalculoManualPerInvMinas_Click(object sender, EventArgs e)
        {
            try
            {
                chkCalculoForzadoPerInvMinas.Checked = !chkCalculoForzadoPerInvMinas.Checked;
                OutPlanillaSeccionG(gcuSeccionG);
                if (!chkCalculoForzadoPerInvMinas.Checked)
                {
                    RealizaLosCalculos();
                }
            }
            catch (Exception exc)
            {
                LibCyretra.Base.LibError.Show(exc);
            }
        }

        private void btnMostrarImpuesto_Click(object sender, EventArgs e)
        {
            try
            {
                MuestraImpuestoPorPagar();
            }
            catch (Exception exc)
            {
                LibCyretra.Base.LibError.Show(exc);
            }
        }

        /// <summary>
        /// After confirmation it runs the same sequence as validating the end date: suggest past
        /// periods, refresh the form, fetch previous amounts and reconfigure the porciones. It
        /// finishes by rewriting the detail grid from the record.
        /// </summary>
        private void btnRecalcularPorciones_Click(object sender, EventArgs e)
        {
            try
            {
                if (LibMsg.Confirm(this, "Desea calcular las porciones"))
                {
                    SugiereFechasTresUltimosEjercicio(dtpEjercicioDesde.Value, dtpEjercicioHasta.Value);
                    dtpFechaAntDesde.Value = dtpFechaAntDesde.Value;
                    dtpFechaAntHasta.Value = dtpFechaAntHasta.Value;
                    SetFormValuesFromNavigator();
                    BuscaMontoEnriquecNetoAnterior(true);
                    ConfigurarValoresInicialesDelGridDePorciones();
                    ActualizaMonedaQueAplicaAEstaPlanilla();
                    SetPlanillaDetalleWithNavigator(gcuDetalle);
                }                
            }
            catch (Exception exc)
            {
                LibCyretra.Base.LibError.Show(exc);
            }
        }

        /// <summary>
        /// Despite its name, it fills columns 6 and 7 of each porción row with the ejercicio start
        /// and end dates; the row count comes from txtPorciones.
        /// </summary>
        private void LimpiaLasFechasDelGridDePorciones(Syncfusion.Windows.Forms.Grid.GridControl refGrid)
        {
            int intRow = 2;
            for (int i = 0; i < LibConvert.ToInt( txtPorciones.Text); i++)
            {
                refGrid[intRow, 6].CellValue = dtpEjercicioDesde.Value;
                refGrid[intRow, 7].CellValue = dtpEjercicioHasta.Value;
                intRow++;
            }
        }

        /// <summary>
        /// Resizes the detail grid to one row per porción plus the title row, so 5 porciones give
        /// RowCount 6. OutPlanillaDetalle is not called, and the calculation runs only when the
        /// count differs from mPorcionesAnt; callers must update mPorcionesAnt after this call for
        /// that comparison to work.
        /// </summary>
        private void ChangeRowCountForGridPorcionesAndRecalculate(int valNewTotalOfPorciones)
        {
            gcuDetalle.BeginUpdate();
            gcuDetalle.RowCount = valNewTotalOfPorciones + 1;
            FormatColumnsDetalle();
            // OutPlanillaDetalle(gcuDetalle) Es ignorado para que no se le asigne el título a las fechas
            if (valNewTotalOfPorciones != mPorcionesAnt)
            {
                // Recalculo al cambiar las porciones.
                RealizaLosCalculos();
            }
            gcuDetalle.EndUpdate();
            gcuDetalle.Refresh();
        }

        /// <summary>
        /// An invalid positive count shows the company's maximum-porciones message and restores the
        /// previous count without cancelling focus. An invalid count of zero or less cancels the
        /// focus change. A valid new count, for example 3 changed to 5, resizes the grid to 6 rows,
        /// recalculates and stores 5 as the new previous count. It then locks the date and currency
        /// columns and recomputes the due dates.
        /// </summary>
        private void txtPorciones_Validating(object sender, CancelEventArgs e)
        {
            string strMsg = "";
            try
            {
                if (!insEPN29.IsValidPorciones(mAction, LibConvert.ToInt(txtPorciones.Text), ref strMsg))
                {
                    if (LibConvert.ToInt(txtPorciones.Text) > 0)
                    {
                        LibMsg.Warning(clsCompaniaActual.MensajeDeNumeroMaximoDePorciones());
                        txtPorciones.Text = LibConvert.ToStr(mPorcionesAnt);
                    }
                    else
                    {
                        e.Cancel = true;
                        LibMsg.ValidationError(this, strMsg, insEPN29.MessageName());
                    }
                }
                else
                {
                    // Uso de los nuevos rangos de fecha, si el nº de porciones ha cambiado.
                    if (LibConvert.ToInt(txtPorciones.Text) != mPorcionesAnt)
                    {
                        mAplicaReconversion = true;
                        ChangeRowCountForGridPorcionesAndRecalculate(LibConvert.ToInt(txtPorciones.Text));
                        mPorcionesAnt = LibConvert.ToInt(txtPorciones.Text);
                        ConfigurarColumnaMonedaEnModoNoEditable();
                        CalcularFechaVencPagoDeLasPorciones();
                    }
                }
            }
            catch (Exception exc)
            {
                LibCyretra.Base.LibError.Show(exc);
            }
        }

        /// <summary>
        /// Snapshots the count on entry so validation can tell whether it changed.
        /// </summary>
        private void txtPorciones_Enter(object sender, EventArgs e)
        {
            try
            {
                mPorcionesAnt = LibConvert.ToInt(txtPorciones.Text);
            }
            catch (Exception exc)
            {
                LibCyretra.Base.LibError.Show(exc);
            }
        }

        /// <summary>
        /// In automatic mode the value is only format-checked; in manual mode a valid value
        /// triggers the calculation.
        /// </summary>
        private void txtEnriquecGlobalNeto_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                ValidateMoneyField(sender, e);
                if (!e.Cancel && chkCalculoManualEnriqEstim.Checked)
                {
                    RealizaLosCalculos();
                }
            }
            catch (Exception exc)
            {
                LibCyretra.Base.LibError.Show(exc);
            }
        }

        /// <summary>
        /// Reloads the saved declaration by its ConsecutivoPlanilla into a separate navigator and
        /// opens the print form modally over this one; if the lookup fails, nothing is shown.
        /// </summary>
        private void EjecutaProcesosDeImpresionPlanilla()
        {
            frmEPN29Imprimir refPlanillaImprimir;
            clsEpn29Nav refEpn29 = new clsEpn29Nav();

            if (refEpn29.BuscaLaPlanillaParaActualizarCamposEImprimir(insEPN29.ConsecutivoPlanilla))
            {
                refPlanillaImprimir = new frmEPN29Imprimir();
                refPlanillaImprimir.StartPosition = FormStartPosition.CenterParent;
                refPlanillaImprimir.InitLookAndFeelAndSetValues(eAccionSR.Print, refEpn29, this);
                refPlanillaImprimir.ShowDialog(this);
            }
        }

        /// <summary>
        /// Rebuilds section F for tarifa 2 or section G for tarifa 3, then section D and the
        /// traslado label, which all depend on current flags and the combo.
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
        /// Same rule as the global net field: recalculate only in manual mode after a valid value.
        /// </summary>
        private void txtEnriquecGlobalNetoAjustado_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                ValidateMoneyField(sender, e);
                if (!e.Cancel && chkCalculoManualEnriqEstim.Checked)
                {
                    RealizaLosCalculos();
                }
            }
            catch (Exception exc)
            {
                LibCyretra.Base.LibError.Show(exc);
            }
        }

        /// <summary>
        /// Same rule for the estimated enrichment field.
        /// </summary>
        private void txtEnriquecNetoEstimado_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                ValidateMoneyField(sender, e);
                if (!e.Cancel && chkCalculoManualEnriqEstim.Checked)
                {
                    RealizaLosCalculos();
                }
            }
            catch (Exception exc)
            {
                LibCyretra.Base.LibError.Show(exc);
            }
        }

        /// <summary>
        /// Both branches zero the section E amounts. Checking the box also disables the grid and
        /// sets the record flag directly, while unchecking re-enables and focuses the grid. The
        /// recalculation copies the box state into the record in both cases.
        /// </summary>
        private void chkOptaDesgravamen_Click(object sender, EventArgs e)
        {
            try
            {
                if (chkOptaDesgravamen.Checked)
                {
                    insEPN29.OptaDesgravamenUnico = true;
                    gcuSeccionE.Enabled = false;
                    LimpiagcuSeccionE(gcuSeccionE);

                }
                else
                {
                    gcuSeccionE.Enabled = true;
                    gcuSeccionE.Focus();
                    LimpiagcuSeccionE(gcuSeccionE);
                }
                RealizaLosCalculos();
            }
            catch (Exception exc)
            {
                LibCyretra.Base.LibError.Show(exc);
            }
        }

        /// <summary>
        /// Zeroes rows 2 to 7 of column 2, the totals included.
        /// </summary>
        private void LimpiagcuSeccionE(Syncfusion.Windows.Forms.Grid.GridControl refGrid)
        {
            refGrid[2, 2].CellValue = 0;
            refGrid[3, 2].CellValue = 0;
            refGrid[4, 2].CellValue = 0;
            refGrid[5, 2].CellValue = 0;
            refGrid[6, 2].CellValue = 0;
            refGrid[7, 2].CellValue = 0;
        }

        /// <summary>
        /// In editable modes it refills the porción date columns, recomputes due dates, refreshes
        /// currency symbols and locks columns 1 and 2; in Print and Delete it only locks them.
        /// </summary>
        private void ConfigurarValoresInicialesDelGridDePorciones()
        {
            if (mAction != eAccionSR.Print && mAction != eAccionSR.Delete)
            {
                LimpiaLasFechasDelGridDePorciones(gcuDetalle);
                CalcularFechaVencPagoDeLasPorciones();
                CambiarMonedaSiAplica(gcuDetalle);
                ConfigurarColumnaMonedaEnModoNoEditable();
            }
            else
            {
                ConfigurarColumnaMonedaEnModoNoEditable();
            }
        }

        /// <summary>
        /// Writes due dates into column 6. The first is six months after the ejercicio start, and
        /// each later porción is one month after the one before, so with 3 porciones and a start in
        /// month M the dates fall in months M+6, M+7 and M+8. Row 2 is written even when the count
        /// is 0 or less.
        /// </summary>
        private void CalcularFechaVencPagoDeLasPorciones()
        {
            int intFila = 6;
            DateTime dttPrimeraFechaVenc = dtpEjercicioDesde.Value.AddMonths(6);
            DateTime dttFechaVenc = dttPrimeraFechaVenc;

            gcuDetalle[2, intFila].CellValue = dttFechaVenc;

            for (int i = 1; i < LibConvert.ToInt(txtPorciones.Text); i++)
            {
                dttFechaVenc = dttFechaVenc.AddMonths(1);
                gcuDetalle[i + 2, intFila].CellValue = dttFechaVenc;
            }
        }

        /// <summary>
        /// Column 2 of each porción row gets the currency symbol that applies on the date in column
        /// 1.
        /// </summary>
        private void CambiarMonedaSiAplica(Syncfusion.Windows.Forms.Grid.GridControl refGrid)
        {
            DateTime dttFechaDePorcion = LibDate.Today();
            for (int intFila = 2; intFila < insEPN29.Porciones + 2; intFila++)
            {
                dttFechaDePorcion = LibConvert.ToDate(refGrid[intFila, 1].CellValue);
                refGrid[intFila, 2].CellValue = insEPN29.SimboloMoneda(dttFechaDePorcion);
            }
        }

        /// <summary>
        /// Disables columns 1 and 2 of each porción row and gives them the never-editable color;
        /// the row count comes from txtPorciones, not from the record.
        /// </summary>
        private void ConfigurarColumnaMonedaEnModoNoEditable()
        {
            insPlanillaGeneral.InitWrite(gcuDetalle);
            for (int intFila = 0; intFila < LibConvert.ToInt(txtPorciones.Text); intFila++)
            {
                gcuDetalle[intFila + 2, 1].Enabled = false;
                gcuDetalle[intFila + 2, 2].Enabled = false;
                gcuDetalle[intFila + 2, 1].BackColor = LibColor.GridCellEditingNeverBackColor();
                gcuDetalle[intFila + 2, 2].BackColor = LibColor.GridCellEditingNeverBackColor();                
            }
            insPlanillaGeneral.EndWrite(gcuDetalle, mAction == eAccionSR.Print || mAction == eAccionSR.Delete);
        }

        /// <summary>
        /// Currency code and label are both derived from the first porción's due date, so
        /// ArrayPorciones must hold at least one entry.
        /// </summary>
        private void ActualizaMonedaQueAplicaAEstaPlanilla()
        {
            txtCodigoMoneda.Text = insEPN29.BuscaCodigoMonedaLocalDeFecha(insEPN29.ArrayPorciones[0].FechaVencPago);
            clsMonedaLocalActual.AgregaEtiquetaDeMoneda(this.Controls, 2, 620 , insEPN29.ArrayPorciones[0].FechaVencPago);
            clsMonedaLocalActual.EstableceColoresYTextoAEtiquetaMoneda(this.Controls, insEPN29.ArrayPorciones[0].FechaVencPago);
        }

        /// <summary>
        /// Returns the name and symbol that clsMonedaNav gives for a currency code.
        /// </summary>
        private string BuscaNombreMonedaLocalMasSimboloALaFecha(string valCodigoMoneda)
        {
            string strNombreMonedaLocal = "";
            clsMonedaNav refMonedaNav = new clsMonedaNav();
            strNombreMonedaLocal = refMonedaNav.NombreSimboloMoneda(valCodigoMoneda);
            return strNombreMonedaLocal;
        }

        /// <summary>
        /// Builds a reference date six months after the end of the ejercicio one year before
        /// EjercicioHasta and passes it through FechaUltimoDiaFechaActualizada. The result is true
        /// when that date differs from the first porción's due date or that due date is empty.
        /// RealizaLosCalculos passes this result on.
        /// </summary>
        private bool RecalcularFechasVecPago()
        {
            bool blnRet = false;
            DateTime nuevaFechaActualizada;
            DateTime ultimoAnoFechaDeportada = insEPN29.EjercicioHasta.AddYears(-1);
            
            nuevaFechaActualizada = insEPN29.FechaUltimoDiaFechaActualizada(ultimoAnoFechaDeportada.AddMonths(6));
            if ((nuevaFechaActualizada != insEPN29.ArrayPorciones[0].FechaVencPago) || (insEPN29.ArrayPorciones[0].FechaVencPago == LibDate.EmptyDate()))
            {
                blnRet = true;
            }
            return blnRet;
        }

        /// <summary>
        /// Only while mAplicaReconversion is true, it compares the currency of each porción's
        /// column 6 date with txtCodigoMoneda. The first mismatch returns true and ends the loop by
        /// pushing i to Porciones.
        /// </summary>
        private bool AplicaReconversionMonetariaEnAlgunaDeLasPorciones(Syncfusion.Windows.Forms.Grid.GridControl refGrid)
        {
            bool blnApliReconv = false;
            int intFila = 2;
            int intColumnaVecPago = 6;
            string strCodigoMoneda = "";
            if (mAplicaReconversion == true)
            {
                for (int i = 0; i < insEPN29.Porciones; i++)
                {
                    strCodigoMoneda = insEPN29.CodigoMonedaLocalSegunFecha(LibConvert.ToDate(refGrid[intFila, intColumnaVecPago].Text));
                    if (txtCodigoMoneda.Text != strCodigoMoneda)
                    {
                        blnApliReconv = true;
                        i = insEPN29.Porciones;
                    }
                    intFila++;
                }
            }
            return blnApliReconv;
        }

        /// <summary>
        /// Forces the flag on just for the check and switches it off afterwards, so callers find
        /// mAplicaReconversion false after this call.
        /// </summary>
        private bool DebeAplicaReconversionMonetaria()
        {
            bool blnRes = false;
            mAplicaReconversion = true;

            blnRes = AplicaReconversionMonetariaEnAlgunaDeLasPorciones(gcuDetalle);
            mAplicaReconversion = false;
            return blnRes;
        }

        private void SugiereFechasTresUltimosEjercicio(DateTime valEjercicioDesde, DateTime valEjercicioHasta)
        {
            DateTime dttFechaDesde = valEjercicioDesde;
            DateTime dttFechaHasta = valEjercicioHasta;
            insEPN29.EjercicioDesde = valEjercicioDesde;
            insEPN29.EjercicioHasta = valEjercicioHasta;
            insEPN29.FechaAntDesde = dtpFechaAntDesde.Value;
            insEPN29.FechaAntHasta = dtpFechaAntHasta.Value;

            clsLibDer.DeterminaFechasDelEjercicio(ref dttFechaDesde, ref dttFechaHasta, valEjercicioHasta.Year - 3);
            insEPN29.PerdidasDesde1 = dttFechaDesde;
            insEPN29.PerdidasHasta1 = dttFechaHasta;
            insEPN29.ExcedenteDesde1 = dttFechaDesde;
            insEPN29.ExcedenteHasta1 = dttFechaHasta;
            clsLibDer.DeterminaFechasDelEjercicio(ref dttFechaDesde, ref dttFechaHasta, valEjercicioHasta.Year - 2);
            insEPN29.PerdidasDesde2 = dttFechaDesde;
            insEPN29.PerdidasHasta2 = dttFechaHasta;
            insEPN29.ExcedenteDesde2 = dttFechaDesde;
            insEPN29.ExcedenteHasta2 = dttFechaHasta;
            clsLibDer.DeterminaFechasDelEjercicio(ref dttFechaDesde, ref dttFechaHasta, valEjercicioHasta.Year - 1);
            insEPN29.PerdidasDesde3 = dttFechaDesde;
            insEPN29.PerdidasHasta3 = dttFechaHasta;
            insEPN29.ExcedenteDesde3 = dttFechaDesde;
            insEPN29.ExcedenteHasta3 = dttFechaHasta;

            insEPN29.CalcularFechaVencPagoYAsignaMonedaDeLasPorciones(insEPN29.EjercicioHasta, LibConvert.ToInt(txtPorciones.Text));
            insEPN29.Porciones = LibConvert.ToInt(txtPorciones.Text);
            ActualizaMonedaQueAplicaAEstaPlanilla();
            SetPlanillaSeccionFWithNavigator(gcuSeccionF);
            SetPlanillaSeccionIWithNavigator(gcuSeccionI);
        }

        /// <summary>
        /// Any loss or surplus line whose amount is zero gets empty start and end dates, so
        /// suggested periods are not stored for empty lines.
        /// </summary>
        private void InicializaEnFechaVaciaSeccionesFandISiAplica()
        {
            if (insEPN29.MontoPerdidas1 == 0)
            {
                insEPN29.PerdidasDesde1 = LibDate.EmptyDate();
                insEPN29.PerdidasHasta1 = LibDate.EmptyDate();
            }
            if (insEPN29.MontoPerdidas2 == 0)
            {
                insEPN29.PerdidasDesde2 = LibDate.EmptyDate();
                insEPN29.PerdidasHasta2 = LibDate.EmptyDate();
            }
            if (insEPN29.MontoPerdidas3 == 0)
            {
                insEPN29.PerdidasDesde3 = LibDate.EmptyDate();
                insEPN29.PerdidasHasta3 = LibDate.EmptyDate();
            }

            if (insEPN29.ExcedenteMonto1 == 0)
            {
                insEPN29.ExcedenteDesde1 = LibDate.EmptyDate();
                insEPN29.ExcedenteHasta1 = LibDate.EmptyDate();
            }
            if (insEPN29.ExcedenteMonto2 == 0)
            {
                insEPN29.ExcedenteDesde2 = LibDate.EmptyDate();
                insEPN29.ExcedenteHasta2 = LibDate.EmptyDate();
            }
            if (insEPN29.ExcedenteMonto3 == 0)
            {
                insEPN29.ExcedenteDesde3 = LibDate.EmptyDate();
                insEPN29.ExcedenteHasta3 = LibDate.EmptyDate();
            }
        }

        /// <summary>
        /// Overload that locks the hidden date columns 6 and 7 of the given grid for each porción
        /// in txtPorciones.
        /// </summary>
        private void ConfigurarColumnaMonedaEnModoNoEditable(Syncfusion.Windows.Forms.Grid.GridControl refGrid)
        {
            int intColumnaVecPago = 6;
            int intColumnaFechaFinal = 7;
            for (int intFila = 0; intFila < LibConvert.ToInt(txtPorciones.Text); intFila++)
            {
                refGrid[intFila + 2, intColumnaVecPago].Enabled = false;
                refGrid[intFila + 2, intColumnaFechaFinal].Enabled = false;
                refGrid[intFila + 2, intColumnaVecPago].BackColor = LibColor.GridCellEditingNeverBackColor();
                refGrid[intFila + 2, intColumnaFechaFinal].BackColor = LibColor.GridCellEditingNeverBackColor();
            }
        }

        /// <summary>
        /// Zeroes the three enrichment amounts so the next search or calculation starts from
        /// nothing.
        /// </summary>
        private void InicializarValoresDelCalculoDeEnrriquesimiento()
        {
            insEPN29.EnriquecGlobalNetoAjustado = 0;
            insEPN29.EnriquecNetoEstimado = 0;
            insEPN29.EnriquecGlobalNeto = 0;
        }

        private void txtMontoUnidadTributaria_Leave(object sender, EventArgs e)
        {
            try
            {
                // An empty or "0" entry becomes the three-decimal zero prompt; other text is
                // reformatted with three decimals.
                string valor = txtMontoUnidadTributaria.Text;
                if (valor == "" || valor == "0")
                {
                    txtMontoUnidadTributaria.Text = LibBaseApi.PromptZero(3);
                }
                else
                {
                    txtMontoUnidadTributaria.Text = LibConvert.NumToString(valor, 3);
                }
            }
            catch (Exception exc)
            {
                LibCyretra.Base.LibError.Show(exc);
            }
        }
        #endregion
    }
}
