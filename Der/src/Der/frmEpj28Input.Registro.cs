namespace Der
{
    using LibCyretra.Base;
    using LibCyretra.DefGen;
    using LibCyretra.Navigator;
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class frmEpj28Input : LibFrmBaseInput
    {
        /// <summary>
        /// The name is read from the current insEpj28 instance, so it follows whichever navigator
        /// the form is holding at the time of the call.
        /// </summary>
        protected override string TableName()
        {
            return insEpj28.GetTableName();
        }

        /// <summary>
        /// This single field name is what LibMsg.ShowRequiredFields lists when CanBeInserted fails
        /// in the insert branch of StoreRecord.
        /// </summary>
        protected override string RequiredFields()
        {
            return "Hasta";
        }

        /// <summary>
        /// Returns true, or false after closing the form when a non-insert action finds that the
        /// navigator's row cannot be chosen for that action. mAction is assigned before
        /// InitDefaultValues because that method uses it for the window title and for enabling the
        /// tax unit amount box.
        /// </summary>
        public bool InitLookAndFeelAndSetValues(eAccionSR valAccion, clsEpj28Nav valEpj28, Form refCallingForm)
        {
            bool valResult = true;
            mAction = valAccion;
            InitDefaultValues();
            mCallingForm = refCallingForm;
            // On insert a fresh navigator is built and cleared, the next fiscal period is
            // proposed, the values are pushed to the form, the detail dataset is prepared for
            // insert and the previous net enrichment amount is looked up; mAplicaReconversion
            // starts as true.
            if (mAction == eAccionSR.Insertar)
            {
                mAplicaReconversion = true;
                insEpj28 = new clsEpj28Nav();
                insEpj28.ClrRecord();
                SugiereElSiguienteEjercicioAInsertar();
                SetFormValuesFromNavigator();
                insEpj28.InitDetailDataSetForInsert();
                BuscaMontoEnriquecNetoAnterior(false);
                ConfigurarColumnaMonedaEnModoNoEditable();
            }
            else
            {
                // A null navigator is replaced by an empty one so every call below has an instance
                // to work on.
                if (valEpj28 == null)
                {
                    valEpj28 = new clsEpj28Nav();
                }
                mAplicaReconversion = false;
                insEpj28 = valEpj28;
                // The navigator's current row is remembered so InitLookAndFeel can enable Next and
                // Previous and PrevRow or NextRow can move from it.
                mActualRow = insEpj28.CurrentRowIndex(true);
                HabilitaLosGridSegunModeloDeCarga();
                InicializaLaSeccionDePorciones();
                SetFormValuesFromNavigator();
                ConfigurarColumnaMonedaEnModoNoEditable();
                // mMontoUT was just filled by SetFormValuesFromNavigator, which does not touch
                // this box, so it is written here with three decimals.
                this.txtMontoUnidadTributaria.Text = LibConvert.ToStr(this.mMontoUT, 3);
                if (this.mAction == eAccionSR.Modificar)
                {
                    // The portion count loaded from the record is kept before any edit;
                    // StoreRecord later passes it by reference to RealizaLosCalculos or
                    // RealizaLosCalculosOld.
                    mPorcionesAnt = LibConvert.ToInt(this.txtPorciones.Text);
                }
            }
            InitLookAndFeel();
            // Inserting skips this check because the record is new; for any other action a row
            // that cannot be chosen closes the form and the method returns false.
            if ((this.mAction != eAccionSR.Insertar) && !insEpj28.CanBeChoosen(this.mAction))
            {
                valResult = false;
                this.Close();
            }
            if (mAction == eAccionSR.Modificar)
            {
                // In modify mode the calculations run once right after the record is loaded,
                // before the user changes anything.
                RealizaLosCalculos();
            }
            return valResult;
        }

        /// <summary>
        /// Only the detail grid of the record's layout is configured. F2006 uses gcuDetalle and any
        /// other layout uses gcuDetalleOld.
        /// </summary>
        private void ConfigurarColumnaMonedaEnModoNoEditable()
        {
            if (this.insEpj28.PlanillaGrabadaEnBaseA == ePlanillaEPJ28.F2006)
            {
                this.ConfigurarColumnaMonedaEnModoNoEditable(gcuDetalle);
            }
            else
            {
                this.ConfigurarColumnaMonedaEnModoNoEditable(this.gcuDetalleOld);
            }
        }

        /// <summary>
        /// Builds the title from the menu name and the action text, fills both combos and then
        /// clears the form. ClrFormValues selects the default layout in cmbPlanillaGrabadaEnBaseA,
        /// and the hide and disable decisions below read that selection, so the combos must be
        /// filled and cleared first.
        /// </summary>
        protected override void InitDefaultValues()
        {
            base.InitDefaultValues();
            this.Text = clsEMenusDelSistema.ToString(eMenusDelSistema.Estimada) + " - " + LibEAccionSR.ToString(this.mAction);
            new clsETipoDeTrasladoEstimada().FillComboBox(ref this.cmbTipoDeTraslado);
            new clsEPlanillaEPJ28().FillComboBox(ref this.cmbPlanillaGrabadaEnBaseA);
            this.ClrFormValues();
            this.OutDatosContribuyente();
            // The tax unit amount box is editable only in advanced mode while inserting or
            // modifying; SetNavigatorValuesFromForm uses the same condition to decide whether to
            // read the box back.
            LibBaseApi.EnableControl(this.txtMontoUnidadTributaria, LibDefGen.ProgramIsInAdvancedWay && ((this.mAction == eAccionSR.Insertar) || (this.mAction == eAccionSR.Modificar)));
            this.lneDatosContribuyente.ForeColor = LibColor.LabelTitleForeColor();
            this.lneTipoDeCalculoEnriqNetoEstim.ForeColor = LibColor.EditingNeverFieldForeColor();
            this.lneTipoDeCalculoPerInv.ForeColor = LibColor.EditingNeverFieldForeColor();
            this.lneTipoDeTraslado.ForeColor = LibColor.EditingNeverFieldForeColor();
            lnePlanillaGrabadaEnBaseA.ForeColor = LibColor.EditingNeverFieldForeColor();
            // Only one grid set stays visible: with F2006 selected the Old grids are hidden, and
            // with any other layout the F2006 grids are hidden. Sections E, F and G have a single
            // grid each and are never hidden here.
            if (LibBaseApi.SelectedElementInComboToStr(this.cmbPlanillaGrabadaEnBaseA) == clsEPlanillaEPJ28.ToString(ePlanillaEPJ28.F2006))
            {
                LibBaseApi.HideControl(this.gcuSeccionCOld, true);
                LibBaseApi.HideControl(this.gcuSeccionHOld, true);
                LibBaseApi.HideControl(this.gcuSeccionIOld, true);
                LibBaseApi.HideControl(this.gcuDetalleOld, true);
            }
            else
            {
                LibBaseApi.HideControl(this.gcuSeccionC, true);
                LibBaseApi.HideControl(this.gcuSeccionH, true);
                LibBaseApi.HideControl(this.gcuSeccionI, true);
                LibBaseApi.HideControl(this.gcuDetalle, true);
            }
            // pnlFteExtraTerritorial is disabled only when the selected layout is Anteriores;
            // F2006 leaves it as it is.
            if (LibBaseApi.SelectedElementInComboToStr(this.cmbPlanillaGrabadaEnBaseA) == clsEPlanillaEPJ28.ToString(ePlanillaEPJ28.Anteriores))
            {
                LibBaseApi.DisableControl(this.pnlFteExtraTerritorial);
            }
        }

        /// <summary>
        /// Next and Previous are enabled from the position of mActualRow, so the first row disables
        /// Previous and the last row disables Next. In insert mode the buttons are left untouched.
        /// </summary>
        protected override void InitLookAndFeel()
        {
            if (this.mAction != eAccionSR.Insertar)
            {
                LibBaseApi.EnableControl(this.btnNext, !this.insEpj28.IsLastRow(this.mActualRow));
                LibBaseApi.EnableControl(this.btnPrevious, !this.insEpj28.IsFirstRow(this.mActualRow));
            }
        }

        /// <summary>
        /// Copies every form control into the navigator and is the first step of each StoreRecord
        /// branch, so all checks and calculations there see what is on screen.
        /// </summary>
        private void SetNavigatorValuesFromForm()
        {
            this.insEpj28.EjercicioDesde = this.dtpEjercicioDesde.Value;
            this.insEpj28.EjercicioHasta = this.dtpEjercicioHasta.Value;
            // When the box is editable its text overrides mMontoUT; otherwise the value cached
            // from the loaded record is written back unchanged.
            if (LibDefGen.ProgramIsInAdvancedWay && (this.mAction == eAccionSR.Insertar || this.mAction == eAccionSR.Modificar))
            {
                this.mMontoUT = LibConvert.ToDec(this.txtMontoUnidadTributaria.Text);
            }
            this.insEpj28.MontoUnidadTributaria = this.mMontoUT;
            this.insEpj28.CodigoMoneda = this.txtCodigoMoneda.Text;
            this.insEpj28.ListoReconversion = this.chkListoReconversion.Checked;
            // The layout enum is taken from the combo text through clsEPlanillaEPJ28.ToInt, and
            // both branches below test this new value, not the value the record had when loaded.
            this.insEpj28.PlanillaGrabadaEnBaseA = (ePlanillaEPJ28)new clsEPlanillaEPJ28().ToInt(this.cmbPlanillaGrabadaEnBaseA.Text);
            this.insEpj28.EsDeclModificativa = this.chkEsDeclModificativa.Checked;
            this.insEpj28.AnteriorH = this.txtAnteriorH.Text;
            this.insEpj28.NoPlanilla = this.txtNoPlanilla.Text;
            this.insEpj28.FechaDeclModificativa = this.dtpFechaDeclModificativa.Value;
            this.insEpj28.ProrrogaParaDeclarar = this.chkProrrogaParaDeclarar.Checked;
            this.insEpj28.NoResolucion = this.txtNoResolucion.Text;
            this.insEpj28.FechaResolucion = this.dtpFechaResolucion.Value;
            this.insEpj28.CalculoManualEnriqEstim = this.chkCalculoManualEnriqEstim.Checked;
            this.insEpj28.TipoDeTraslado = (eTipoDeTrasladoEstimada)new clsETipoDeTrasladoEstimada().ToInt(this.cmbTipoDeTraslado.Text);
            this.insEpj28.FechaAntDesde = this.dtpFechaAntDesde.Value;
            this.insEpj28.FechaAntHasta = this.dtpFechaAntHasta.Value;
            this.insEpj28.HDeclAnterior = this.txtHDeclAnterior.Text;
            this.insEpj28.NoDeclAnterior = this.txtNoDeclAnterior.Text;
            this.insEpj28.EnriquecGlobalNeto = LibConvert.ToDec(this.txtEnriquecGlobalNeto.Text);
            this.insEpj28.EnriquecGlobalNetoAjustado = LibConvert.ToDec(this.txtEnriquecGlobalNetoAjustado.Text);
            this.insEpj28.EnriquecNetoEstimado = LibConvert.ToDec(this.txtEnriquecNetoEstimado.Text);
            this.insEpj28.ET_FechaAntDesde = this.dtpET_FechaAntDesde.Value;
            this.insEpj28.ET_FechaAntHasta = this.dtpET_FechaAntHasta.Value;
            this.insEpj28.ET_HDeclAnterior = this.txtET_HDeclAnterior.Text;
            this.insEpj28.ET_NoDeclAnterior = this.txtET_NoDeclAnterior.Text;
            this.insEpj28.ET_EnriquecGlobalNeto = LibConvert.ToDec(this.txtET_EnriquecGlobalNeto.Text);
            this.insEpj28.ET_EnriquecGlobalNetoAjustado = LibConvert.ToDec(this.txtET_EnriquecGlobalNetoAjustado.Text);
            this.insEpj28.ET_EnriquecNetoEstimado = LibConvert.ToDec(this.txtET_EnriquecNetoEstimado.Text);
            this.insEpj28.CalculoForzadoPerInv = this.chkCalculoForzadoPerInv.Checked;
            this.insEpj28.CalculoForzadoPerInvMinas = this.chkCalculoForzadoPerInvMinas.Checked;
            this.insEpj28.CalculoManualPorciones = this.chkCalculoManualPorciones.Checked;
            this.insEpj28.Porciones = LibConvert.ToInt(this.txtPorciones.Text);
            // The tariff type and the third tariff percentage come from the current company, not
            // from any control, so every save stamps the record with the company's values.
            this.insEpj28.TipoDeTarifa = clsCompaniaActual.TipoDeTarifa;
            this.insEpj28.PorcentajeTarifa3 = clsCompaniaActual.PorcentajeTarifa3;
            if (this.insEpj28.PlanillaGrabadaEnBaseA == ePlanillaEPJ28.F2006)
            {
                this.SetNavigatorWithPlanillaSeccionC(this.gcuSeccionC);
                this.SetNavigatorWithPlanillaSeccionH(this.gcuSeccionH);
                this.SetNavigatorWithPlanillaSeccionI(this.gcuSeccionI);
            }
            else
            {
                this.SetNavigatorWithPlanillaSeccionCOld(this.gcuSeccionCOld);
                this.SetNavigatorWithPlanillaSeccionHOld(this.gcuSeccionHOld);
                this.SetNavigatorWithPlanillaSeccionIOld(this.gcuSeccionIOld);
            }
            this.SetNavigatorWithPlanillaSeccionE(this.gcuSeccionE);
            this.SetNavigatorWithPlanillaSeccionF(this.gcuSeccionF);
            this.SetNavigatorWithPlanillaSeccionG(this.gcuSeccionG);
            if (this.insEpj28.PlanillaGrabadaEnBaseA == ePlanillaEPJ28.F2006)
            {
                this.SetNavigatorWithPlanillaDetalle(this.gcuDetalle);
            }
            else
            {
                this.SetNavigatorWithPlanillaDetalleOld(this.gcuDetalleOld);
            }
        }

        /// <summary>
        /// Fills every control from the navigator, then the section grids for the layout, and
        /// finally refreshes the currency and the dependent field groups. mImpuestoAnt is captured
        /// here, before any edit, for use by the calculations in StoreRecord.
        /// </summary>
        private void SetFormValuesFromNavigator()
        {
            this.dtpEjercicioDesde.Value = this.insEpj28.EjercicioDesde;
            this.dtpEjercicioHasta.Value = this.insEpj28.EjercicioHasta;
            // mMontoUT is only cached here; callers write it into txtMontoUnidadTributaria with
            // three decimals.
            this.mMontoUT = this.insEpj28.MontoUnidadTributaria;
            // The box is checked whatever the record holds, so SetNavigatorValuesFromForm writes
            // true back on save unless the user unchecks it.
            this.chkListoReconversion.Checked = true;
            LibBaseApi.SelectElementInComboBox(this.cmbPlanillaGrabadaEnBaseA, this.insEpj28.PlanillaGrabadaEnBaseAAsString);
            this.chkEsDeclModificativa.Checked = this.insEpj28.EsDeclModificativa;
            this.txtAnteriorH.Text = this.insEpj28.AnteriorH;
            this.txtNoPlanilla.Text = this.insEpj28.NoPlanilla;
            this.dtpFechaDeclModificativa.Value = this.insEpj28.FechaDeclModificativa;
            this.chkProrrogaParaDeclarar.Checked = this.insEpj28.ProrrogaParaDeclarar;
            this.txtNoResolucion.Text = this.insEpj28.NoResolucion;
            this.dtpFechaResolucion.Value = this.insEpj28.FechaResolucion;
            this.chkCalculoManualEnriqEstim.Checked = this.insEpj28.CalculoManualEnriqEstim;
            LibBaseApi.SelectElementInComboBox(this.cmbTipoDeTraslado, this.insEpj28.TipoDeTrasladoAsString);
            this.dtpFechaAntDesde.Value = this.insEpj28.FechaAntDesde;
            this.dtpFechaAntHasta.Value = this.insEpj28.FechaAntHasta;
            this.txtHDeclAnterior.Text = this.insEpj28.HDeclAnterior;
            this.txtNoDeclAnterior.Text = this.insEpj28.NoDeclAnterior;
            // Amounts are shown with two decimals through LibConvert.ToStr.
            this.txtEnriquecGlobalNeto.Text = LibConvert.ToStr(this.insEpj28.EnriquecGlobalNeto, 2);
            this.txtEnriquecGlobalNetoAjustado.Text = LibConvert.ToStr(this.insEpj28.EnriquecGlobalNetoAjustado, 2);
            this.txtEnriquecNetoEstimado.Text = LibConvert.ToStr(this.insEpj28.EnriquecNetoEstimado, 2);
            this.chkCalculoForzadoPerInv.Checked = this.insEpj28.CalculoForzadoPerInv;
            this.chkCalculoForzadoPerInvMinas.Checked = this.insEpj28.CalculoForzadoPerInvMinas;
            this.chkCalculoManualPorciones.Checked = this.insEpj28.CalculoManualPorciones;
            this.txtPorciones.Text = LibConvert.ToStr(this.insEpj28.Porciones);
            this.dtpET_FechaAntDesde.Value = this.insEpj28.ET_FechaAntDesde;
            this.dtpET_FechaAntHasta.Value = this.insEpj28.ET_FechaAntHasta;
            this.txtET_HDeclAnterior.Text = this.insEpj28.ET_HDeclAnterior;
            this.txtET_NoDeclAnterior.Text = this.insEpj28.ET_NoDeclAnterior;
            this.txtET_EnriquecGlobalNeto.Text = LibConvert.ToStr(this.insEpj28.ET_EnriquecGlobalNeto, 2);
            this.txtET_EnriquecGlobalNetoAjustado.Text = LibConvert.ToStr(this.insEpj28.ET_EnriquecGlobalNetoAjustado, 2);
            this.txtET_EnriquecNetoEstimado.Text = LibConvert.ToStr(this.insEpj28.ET_EnriquecNetoEstimado, 2);
            // The last-modified text is shown only for records that already exist.
            if (this.mAction != eAccionSR.Insertar)
            {
                this.txtLastModified.Text = this.insEpj28.TextDateLastModifiedForInput();
            }
            OutPlanillasSegunCalculoManualYTipoDeTraslado();
            // The tax before edits is read from ImpuestoAPagarLuegoCompensacionC31 for F2006 and
            // from ImpuestoPorPagar for any other layout.
            if (insEpj28.PlanillaGrabadaEnBaseA == ePlanillaEPJ28.F2006)
            {
                mImpuestoAnt = insEpj28.ImpuestoAPagarLuegoCompensacionC31;
            }
            else
            {
                mImpuestoAnt = insEpj28.ImpuestoPorPagar;
            }
            if (this.insEpj28.PlanillaGrabadaEnBaseA == ePlanillaEPJ28.F2006)
            {
                this.SetPlanillaSeccionCWithNavigator(gcuSeccionC);
                this.SetPlanillaSeccionHWithNavigator(this.gcuSeccionH);
                this.SetPlanillaSeccionIWithNavigator(this.gcuSeccionI);
            }
            else
            {
                this.SetPlanillaSeccionCOldWithNavigator(this.gcuSeccionCOld);
                this.SetPlanillaSeccionHOldWithNavigator(this.gcuSeccionHOld);
                this.SetPlanillaSeccionIOldWithNavigator(this.gcuSeccionIOld);
            }
            this.SetPlanillaSeccionEWithNavigator(this.gcuSeccionE);
            this.SetPlanillaSeccionFWithNavigator(this.gcuSeccionF);
            this.SetPlanillaSeccionGWithNavigator(this.gcuSeccionG);
            if (this.insEpj28.PlanillaGrabadaEnBaseA == ePlanillaEPJ28.F2006)
            {
                this.SetPlanillaDetalleWithNavigator(this.gcuDetalle);
            }
            else
            {
                this.SetPlanillaDetalleWithNavigatorOld(this.gcuDetalleOld);
            }
            // These run after the grids are filled so currency, amended-declaration fields and
            // extension fields match the loaded record.
            ActualizaMonedaQueAplicaAEstaPlanilla();
            ActivaSiAplicaCamposDeclaracionModificativa();
            ActivaSiAplicaCamposProrrogaParaDeclarar();
        }

        /// <summary>
        /// Numeric boxes are reset to the prompt-zero text, while txtPorciones starts at the
        /// company's maximum number of portions instead of zero.
        /// </summary>
        private void DefaultValueNumericFields()
        {
            this.txtMontoUnidadTributaria.Text = LibBaseApi.PromptZero();
            this.txtEnriquecGlobalNeto.Text = LibBaseApi.PromptZero();
            this.txtEnriquecGlobalNetoAjustado.Text = LibBaseApi.PromptZero();
            this.txtEnriquecNetoEstimado.Text = LibBaseApi.PromptZero();
            this.txtET_EnriquecGlobalNeto.Text = LibBaseApi.PromptZero();
            this.txtET_EnriquecGlobalNetoAjustado.Text = LibBaseApi.PromptZero();
            this.txtET_EnriquecNetoEstimado.Text = LibBaseApi.PromptZero();
            this.txtPorciones.Text = LibConvert.ToStr(clsCompaniaActual.MaximoDePorciones());
        }

        /// <summary>
        /// Writes an empty date into the two date rows of every portion column, starting at column
        /// 2. For example, with MaximoDePorciones returning 3, columns 2, 3 and 4 are cleared in
        /// rows 6 and 7, or in rows 8 and 9 when F2006 is selected.
        /// </summary>
        private void ColocaEnCeroElArregloDeFechas(Syncfusion.Windows.Forms.Grid.GridControl refGrid)
        {
            int valCol = 2;
            int filaDesde = 6;
            int filaHasta = 7;
            // The choice follows the layout selected in the combo, not the navigator, so the combo
            // must already hold the intended layout.
            if (LibBaseApi.SelectedElementInComboToStr(this.cmbPlanillaGrabadaEnBaseA) == clsEPlanillaEPJ28.ToString(ePlanillaEPJ28.F2006))
            {
                filaDesde = 8;
                filaHasta = 9;
            }
            for (int i = 0; i < clsCompaniaActual.MaximoDePorciones(); i++)
            {
                refGrid[valCol, filaDesde].CellValue = LibDate.EmptyDate();
                refGrid[valCol, filaHasta].CellValue = LibDate.EmptyDate();
                valCol++;
            }
        }

        /// <summary>
        /// Resets the base form and all numeric boxes, selects the first tab and the default layout
        /// and shipment type from general parameters, reinitializes and clears every grid, and
        /// refreshes the labels that describe the calculation modes.
        /// </summary>
        protected override void ClrFormValues()
        {
            base.ClrFormValues();
            this.DefaultValueNumericFields();
            this.tbcEpj28.SelectedTab = this.tbpSeccionC;
            // The default layout is selected before any grid work because later readers of the
            // combo, such as InitDefaultValues and ColocaEnCeroElArregloDeFechas, branch on it.
            LibBaseApi.SelectElementInComboBox(this.cmbPlanillaGrabadaEnBaseA, clsParametrosGeneralesActual.CargaDeEpj28EnBaseAAsString);
            // Both detail grids are initialized whatever the layout, each with MaximoDePorciones()
            // + 1; the 9 and 7 passed here are the last date rows that
            // ColocaEnCeroElArregloDeFechas clears for F2006 and for the other layout.
            this.insPlanillaGeneral.InitializeSection(this.gcuDetalle, "e", clsCompaniaActual.MaximoDePorciones() + 1, 9, 2, 1);
            this.insPlanillaGeneral.InitializeSection(this.gcuDetalleOld, "e", clsCompaniaActual.MaximoDePorciones() + 1, 7, 2, 1);
            // Every section grid of both layouts is cleared, not only the visible set.
            this.insPlanillaGeneral.ClearGridCells(this.gcuSeccionC);
            this.insPlanillaGeneral.ClearGridCells(this.gcuSeccionCOld);
            this.insPlanillaGeneral.ClearGridCells(this.gcuSeccionE);
            this.insPlanillaGeneral.ClearGridCells(this.gcuSeccionF);
            this.insPlanillaGeneral.ClearGridCells(this.gcuSeccionG);
            this.insPlanillaGeneral.ClearGridCells(this.gcuSeccionI);
            this.insPlanillaGeneral.ClearGridCells(this.gcuSeccionH);
            this.insPlanillaGeneral.ClearGridCells(this.gcuSeccionIOld);
            this.insPlanillaGeneral.ClearGridCells(this.gcuSeccionHOld);
            this.insPlanillaGeneral.ClearGridCells(this.gcuDetalle);
            this.insPlanillaGeneral.ClearGridCells(this.gcuDetalleOld);
            LibBaseApi.SelectElementInComboBox(this.cmbTipoDeTraslado, clsParametrosGeneralesActual.TipoDeTrasladoEPJAsString);
            ActivaSiAplicaCamposDeclaracionModificativa();
            ActivaSiAplicaCamposProrrogaParaDeclarar();
            OutPlanillaSeccionD();
            FormatColumnsDetalle();
            SetLneTipoCalculoEnriqNetoEstim();
            SetLneTipoCalculoPerInv();
            SetLneTipoCalculoPerInvMinas();
            SetLneTipoDeTraslado();
        }

        /// <summary>
        /// Returns whether an insert or update was stored; the annul and delete branch and the
        /// default branch always return false. Both save branches run only when the portion matrix
        /// total matches the total to pay or ContinuarAunConDescuadre returns true; otherwise
        /// nothing is stored.
        /// </summary>
        protected override bool StoreRecord(bool valStoreAndExit)
        {
            string strError = null;
            bool bStored = false;
            bool aplicaReconversion = false;
            // Computed once before the switch and used only in the portion total check; the call
            // also leaves mAplicaReconversion false, and that field is what the calculations below
            // receive.
            aplicaReconversion = DebeAplicaReconversionMonetaria();
            switch (mAction)
            {
                case LibCyretra.DefGen.eAccionSR.Insertar:
                    SetNavigatorValuesFromForm();
                    // DiasDeDistanciaAl2025 is derived from the navigator, so it has to follow
                    // SetNavigatorValuesFromForm.
                    insEpj28.DiasDeDistanciaAl2025 = insEpj28.AsignaDiasDeDistancia();
                    InicializaEnFechaVaciaSeccionesEHeIoldSiAplica();

                    if (insEpj28.ElTotalMatrizDePorcionesCoincideConTotalAPagar(aplicaReconversion) ||
                        insEpj28.ContinuarAunConDescuadre())
                    {
                        // F2006 records use RealizaLosCalculos and any other layout
                        // RealizaLosCalculosOld; both take mPorcionesAnt by reference and the tax
                        // captured at load time.
                        if (this.insEpj28.PlanillaGrabadaEnBaseA == ePlanillaEPJ28.F2006)
                        {
                            this.insEpj28.RealizaLosCalculos(ref this.mPorcionesAnt, this.mImpuestoAnt, this.mAplicaReconversion);
                        }
                        else
                        {
                            this.insEpj28.RealizaLosCalculosOld(ref this.mPorcionesAnt, this.mImpuestoAnt, this.mAplicaReconversion);
                        }
                        // On insert CanBeInserted guards the write, and a failure lists the
                        // required fields instead of storing.
                        if (insEpj28.CanBeInserted())
                        {
                            bStored = insEpj28.InsertMasterDetailRecord(true, ref strError);
                            // After a successful insert the form is prepared for the next entry:
                            // navigator and form cleared, next period proposed, portions
                            // recalculated from the navigator's Porciones, values pushed back,
                            // previous amount fetched and grids enabled for the layout.
                            if (bStored)
                            {
                                if (clsLibDer.DeseaImprimirLaPlanilla(insEpj28.MessageName()))
                                {
                                    EjecutaProcesosDeImpresionPlanilla();
                                }
                                insEpj28.ClrRecord();
                                ClrFormValues();
                                SugiereElSiguienteEjercicioAInsertar();
                                insEpj28.CalculaLasPorciones(false, insEpj28.Porciones);
                                SetFormValuesFromNavigator();
                                BuscaMontoEnriquecNetoAnterior(false);
                                HabilitaLosGridSegunModeloDeCarga();
                            }
                            else
                            {
                                LibMsg.ValidationError(this,strError, insEpj28.MessageName());
                            }
                        }
                        else
                        {
                            LibMsg.ShowRequiredFields(this,this.RequiredFields());
                        }
                    }
                    // Focus returns to the start date in every insert outcome, stored or not.
                    dtpEjercicioDesde.Focus();
                    break;
                case LibCyretra.DefGen.eAccionSR.Modificar:
                    SetNavigatorValuesFromForm();
                    InicializaEnFechaVaciaSeccionesEHeIoldSiAplica();
                    insEpj28.DiasDeDistanciaAl2025 = insEpj28.AsignaDiasDeDistancia();
                    if (insEpj28.ElTotalMatrizDePorcionesCoincideConTotalAPagar(aplicaReconversion) ||
                        insEpj28.ContinuarAunConDescuadre())
                    {
                        if (this.insEpj28.PlanillaGrabadaEnBaseA == ePlanillaEPJ28.F2006)
                        {
                            this.insEpj28.RealizaLosCalculos(ref this.mPorcionesAnt, this.mImpuestoAnt, this.mAplicaReconversion);
                        }
                        else
                        {
                            this.insEpj28.RealizaLosCalculosOld(ref this.mPorcionesAnt, this.mImpuestoAnt, this.mAplicaReconversion);
                        }
                        // The update branch has no CanBeInserted check; validation errors come
                        // back through strError.
                        bStored = insEpj28.UpdateMasterDetailRecord(eAccionSR.Modificar, true, ref strError);
                        if (bStored)
                        {
                            if (clsLibDer.DeseaImprimirLaPlanilla(insEpj28.MessageName()))
                            {
                                EjecutaProcesosDeImpresionPlanilla();
                            }
                            // mAction becomes Listar before Close when leaving after a successful
                            // update; otherwise the form is cleared and stays open.
                            if (valStoreAndExit)
                            {
                                mAction = LibCyretra.DefGen.eAccionSR.Listar;
                                Close();
                            }
                            else
                            {
                                insEpj28.ClrRecord();
                                ClrFormValues();
                            }
                        }
                        else
                        {
                            LibMsg.ValidationError(this,strError, insEpj28.MessageName());
                        }
                    }
                    // Focus is moved only when the form is meant to stay open.
                    if (!valStoreAndExit)
                    {
                        dtpEjercicioDesde.Focus();
                    }
                    break;
                // Annul and delete share one path: the form is copied into the navigator,
                // DeleteRecord is called and the form closes, with bStored left false.
                case LibCyretra.DefGen.eAccionSR.Anular:
                case LibCyretra.DefGen.eAccionSR.Borrar:
                    SetNavigatorValuesFromForm();
                    insEpj28.DeleteRecord();
                    Close();
                    break;
                // Any other action only shows a warning and stores nothing.
                default:
                    LibMsg.Warning("Falta Programarlo para esta acción");
                    break;
            }
            return bStored;
        }

        /// <summary>
        /// Sets mAplicaReconversion to true for the duration of
        /// AplicaReconversionMonetariaEnAlgunaDeLasPorciones and leaves it false afterwards,
        /// whatever value it held before the call.
        /// </summary>
        private bool DebeAplicaReconversionMonetaria()
        {
            mAplicaReconversion = true;
            bool valResult = AplicaReconversionMonetariaEnAlgunaDeLasPorciones();
            mAplicaReconversion = false;

            return valResult;
        }

        /// <summary>
        /// In modify mode the current record is saved first, and the move happens only if that save
        /// returns true; in other modes the move is unconditional. After moving, grids are
        /// re-enabled only when the new row's layout differs from the old one, then the portion
        /// section and all fields are reloaded.
        /// </summary>
        protected override void PreviousOrNextRecord(bool valPrevious)
        {
            bool bSave = true;
            // The layout is captured before StoreRecord and the move, because both can replace
            // what the navigator holds.
            ePlanillaEPJ28 planillaEnBAseAAnterior = insEpj28.PlanillaGrabadaEnBaseA;
            if (mAction == eAccionSR.Modificar)
            {
                // StoreRecord is called with false, so a successful save clears the form without
                // closing it; a failed save keeps the user on the current record.
                bSave = StoreRecord(false);
            }
            if (bSave)
            {
                ClrFormValues();
                if (valPrevious)
                {
                    insEpj28.PrevRow(ref mActualRow, true);
                }
                else
                {
                    insEpj28.NextRow(ref mActualRow, true);
                }

                if (this.insEpj28.PlanillaGrabadaEnBaseA != planillaEnBAseAAnterior)
                {
                    HabilitaLosGridSegunModeloDeCarga();
                }
                InicializaLaSeccionDePorciones();
                SetFormValuesFromNavigator();

                // mMontoUT was refreshed by SetFormValuesFromNavigator and is written to the box
                // with three decimals, as on opening.
                this.txtMontoUnidadTributaria.Text = LibConvert.ToStr(this.mMontoUT, 3);                
                InitLookAndFeel();
                // This CanBeChoosen call passes an extra true argument that the opening check in
                // InitLookAndFeelAndSetValues does not.
                if (!insEpj28.CanBeChoosen(mAction, true))
                {
                    mAction = eAccionSR.Listar; // Se pone en modo listar para que no salga mensaje de que no pudo ser encontrado.
                    Close();
                }
                else if (this.mAction == eAccionSR.Modificar &&
                    !clsLibDer.LaTarifaYElPorcentajeTarifa3SonIgualesALosDeLaCiaActual(this.insEpj28.TipoDeTarifa, this.insEpj28.PorcentajeTarifa3, insEpj28.MessageName(), false))
                {
                    // In modify mode the calculations run again only when the tariff check returns
                    // false for the record's tariff type and third-tariff percentage.
                    RealizaLosCalculos();
                }
            }
        }

        /// <summary>
        /// The combo text is validated by LibBaseApi.ValidateTextInCombo; e.Cancel is not set here,
        /// so this handler itself never blocks leaving the control.
        /// </summary>
        private void cmbPlanillaGrabadaEnBaseA_Validating(object sender, CancelEventArgs e)
        {
            LibBaseApi.ValidateTextInCombo(this.cmbPlanillaGrabadaEnBaseA);
        }

        /// <summary>
        /// Same handling as the layout combo: validation is delegated and e is not used.
        /// </summary>
        private void cmbTipoDeTraslado_Validating(object sender, CancelEventArgs e)
        {
            LibBaseApi.ValidateTextInCombo(this.cmbTipoDeTraslado);
        }

        /// <summary>
        /// Sets six column widths of 110 each and currency formatting for columns 3 to 6, then
        /// applies string formatting to a fixed list of individual cells.
        /// </summary>
        private void FormatColumnsSeccionC()
        {
            this.insPlanillaGeneral.SetColumnsWidths(this.gcuSeccionC, new int[] { 110, 110, 110, 110, 110, 110 });
            this.insPlanillaGeneral.FormatColumnCurrency(this.gcuSeccionC, 3, 2);
            this.insPlanillaGeneral.FormatColumnCurrency(this.gcuSeccionC, 4, 2);
            this.insPlanillaGeneral.FormatColumnCurrency(this.gcuSeccionC, 5, 2);
            this.insPlanillaGeneral.FormatColumnCurrency(this.gcuSeccionC, 6, 2);
            this.insPlanillaGeneral.FormatCellString(this.gcuSeccionC, 19, 5, 0x10);
            this.insPlanillaGeneral.FormatCellString(this.gcuSeccionC, 0x23, 3);
            this.insPlanillaGeneral.FormatCellString(this.gcuSeccionC, 0x26, 3);
            this.insPlanillaGeneral.FormatCellString(this.gcuSeccionC, 0x26, 4);
            this.insPlanillaGeneral.FormatCellString(this.gcuSeccionC, 0x27, 3);
            this.insPlanillaGeneral.FormatCellString(this.gcuSeccionC, 0x27, 4);
            this.insPlanillaGeneral.FormatCellString(this.gcuSeccionC, 0x2a, 3);
            this.insPlanillaGeneral.FormatCellString(this.gcuSeccionC, 0x2a, 4);
            this.insPlanillaGeneral.FormatCellString(this.gcuSeccionC, 0x2b, 3);
            this.insPlanillaGeneral.FormatCellString(this.gcuSeccionC, 0x2b, 4);
            this.insPlanillaGeneral.FormatCellString(this.gcuSeccionC, 0x2c, 3);
            this.insPlanillaGeneral.FormatCellString(this.gcuSeccionC, 0x2c, 4);
            this.insPlanillaGeneral.FormatCellString(this.gcuSeccionC, 0x2d, 3);
            this.insPlanillaGeneral.FormatCellString(this.gcuSeccionC, 0x2d, 4);
        }

        /// <summary>
        /// Sets three column widths, currency formatting for columns 2 and 3, and string formatting
        /// for one cell.
        /// </summary>
        private void FormatColumnsSeccionCOld()
        {
            this.insPlanillaGeneral.SetColumnsWidths(this.gcuSeccionCOld, new int[] { 340, 150, 150 });
            this.insPlanillaGeneral.FormatColumnCurrency(this.gcuSeccionCOld, 2, 2);
            this.insPlanillaGeneral.FormatColumnCurrency(this.gcuSeccionCOld, 3, 2);
            this.insPlanillaGeneral.FormatCellString(this.gcuSeccionCOld, 0x11, 2, 0x10);
        }

        /// <summary>
        /// Sets three column widths, two groups of date cells and currency formatting for column 3.
        /// </summary>
        private void FormatColumnsSeccionE()
        {
            this.insPlanillaGeneral.SetColumnsWidths(this.gcuSeccionE, new int[] { 250, 150, 150 });
            this.insPlanillaGeneral.FormatCellsDate(this.gcuSeccionE, 1, new int[] { 3, 4, 5 });
            this.insPlanillaGeneral.FormatCellsDate(this.gcuSeccionE, 2, new int[] { 3, 4, 5 });
            this.insPlanillaGeneral.FormatColumnCurrency(this.gcuSeccionE, 3, 2);
        }

        /// <summary>
        /// Sets three column widths and currency formatting for columns 2 and 3.
        /// </summary>
        private void FormatColumnsSeccionF()
        {
            this.insPlanillaGeneral.SetColumnsWidths(this.gcuSeccionF, new int[] { 340, 150, 150 });
            this.insPlanillaGeneral.FormatColumnCurrency(this.gcuSeccionF, 2, 2);
            this.insPlanillaGeneral.FormatColumnCurrency(this.gcuSeccionF, 3, 2);
        }

        /// <summary>
        /// Sets three column widths and currency formatting for columns 2 and 3.
        /// </summary>
        private void FormatColumnsSeccionG()
        {
            this.insPlanillaGeneral.SetColumnsWidths(this.gcuSeccionG, new int[] { 350, 150, 150 });
            this.insPlanillaGeneral.FormatColumnCurrency(this.gcuSeccionG, 2, 2);
            this.insPlanillaGeneral.FormatColumnCurrency(this.gcuSeccionG, 3, 2);
        }

        /// <summary>
        /// Applies to gcuSeccionI the same widths and column formats that FormatColumnsSeccionHOld
        /// applies to gcuSeccionHOld.
        /// </summary>
        private void FormatColumnsSeccionH()
        {
            this.insPlanillaGeneral.SetColumnsWidths(gcuSeccionI, new int[] { 200, 40, 70, 40, 150, 150 });
            this.insPlanillaGeneral.FormatColumnString(gcuSeccionI, 1, 9);
            this.insPlanillaGeneral.FormatColumnString(gcuSeccionI, 3, 6);
            this.insPlanillaGeneral.FormatColumnString(gcuSeccionI, 5, 15);
            this.insPlanillaGeneral.FormatColumnCurrency(gcuSeccionI, 6, 2);
        }

        /// <summary>
        /// Applies to gcuSeccionH the same widths and column formats that FormatColumnsSeccionIOld
        /// applies to gcuSeccionIOld.
        /// </summary>
        private void FormatColumnsSeccionI()
        {
            this.insPlanillaGeneral.SetColumnsWidths(this.gcuSeccionH, new int[] { 200, 150, 150, 150 });
            this.insPlanillaGeneral.FormatCellsDate(this.gcuSeccionH, 1, new int[] { 3, 4, 5 });
            this.insPlanillaGeneral.FormatCellsDate(this.gcuSeccionH, 2, new int[] { 3, 4, 5 });
            this.insPlanillaGeneral.FormatColumnString(gcuSeccionH, 3, 15);
            this.insPlanillaGeneral.FormatColumnCurrency(this.gcuSeccionH, 4, 2);
        }

        /// <summary>
        /// Sets six column widths, string formatting for columns 1, 3 and 5 and currency formatting
        /// for column 6.
        /// </summary>
        private void FormatColumnsSeccionHOld()
        {
            this.insPlanillaGeneral.SetColumnsWidths(gcuSeccionHOld, new int[] { 200, 40, 70, 40, 150, 150 });
            this.insPlanillaGeneral.FormatColumnString(gcuSeccionHOld, 1, 9);
            this.insPlanillaGeneral.FormatColumnString(gcuSeccionHOld, 3, 6);
            this.insPlanillaGeneral.FormatColumnString(gcuSeccionHOld, 5, 15);
            this.insPlanillaGeneral.FormatColumnCurrency(gcuSeccionHOld, 6, 2);
        }

        /// <summary>
        /// Sets four column widths, two groups of date cells, string formatting for column 3 and
        /// currency formatting for column 4.
        /// </summary>
        private void FormatColumnsSeccionIOld()
        {
            this.insPlanillaGeneral.SetColumnsWidths(this.gcuSeccionIOld, new int[] { 200, 150, 150, 150 });
            this.insPlanillaGeneral.FormatCellsDate(this.gcuSeccionIOld, 1, new int[] { 3, 4, 5 });
            this.insPlanillaGeneral.FormatCellsDate(this.gcuSeccionIOld, 2, new int[] { 3, 4, 5 });
            this.insPlanillaGeneral.FormatColumnString(gcuSeccionIOld, 3, 15);
            this.insPlanillaGeneral.FormatColumnCurrency(this.gcuSeccionIOld, 4, 2);
        }
    }
}
