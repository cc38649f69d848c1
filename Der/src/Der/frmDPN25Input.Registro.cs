/*
 * Drives a multi-section declaration input form. InitLookAndFeelAndSetValues is the entry point:
 * it records mAction and mEntroPorInsertarSustitutiva, which the later handlers read, and then
 * either prepares an empty record or loads an existing one. Values go from the form to the
 * insDPN25 navigator through SetNavigatorValuesFromForm before every store, and back through
 * SetFormValuesFromNavigator on load and row moves. The currency (Bolívar or Bolívar Fuerte) is
 * chosen from the fiscal period dates and locked once validated. The ten grid sections C through L
 * are cleared, loaded, saved and formatted side by side.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;
using Cyretra.Adm.Brl.GestionAdministrativa.Moneda;

namespace Der {
   public partial class frmDPN25Input : LibFrmBaseInput {

      #region C Sharp Events
      /// <summary>
      /// Once a currency is picked, focus moves to the tab control. Any exception is shown to the
      /// user instead of propagating out of the event.
      /// </summary>
      private void cmbMonedasVenezolanas_SelectedValueChanged(object sender, EventArgs e) {
         try {
            LibBaseApi.SetFocus(this, tbcDPN25);
         } catch (Exception excepcion) {
            LibError.Show(excepcion);
         }
      }

      private void cmbMonedasVenezolanas_Validating(object sender, CancelEventArgs e) {
         // Starts as the end of the Bolívar validity and is reassigned only in the Bolívar Fuerte
         // branch.
         DateTime fechaLimiteConversion = clsLibDer.FechaFinVigenciaBolivar();
         try {
            LibBaseApi.ValidateTextInCombo(cmbMonedasVenezolanas);
            if (mAction != eAccionSR.ChosenOne && mAction != eAccionSR.Delete && cmbMonedasVenezolanas.Enabled) {
               if (LibBaseApi.SelectedElementInComboToStr(cmbMonedasVenezolanas) == clsEMonedasVenezolanas.ToString(eMonedasVenezolanas.Bolivar)) {
                  // For Bolívar the date is the end of the Bolívar period; in the other branch it is
                  // reassigned to the Bolívar Fuerte start.
                  txtCodigoMoneda.Text = insDPN25.BuscaCodigoMonedaLocalDeFecha(fechaLimiteConversion);
                  // For a substitute declaration, the earlier definitive or substitute values are
                  // loaded after the currency code is set.
                  if (mEntroPorInsertarSustitutiva) {
                     this.BuscaDefinitivaOSustitutivaAnterioryAsignaLosValores();
                  }
               } else {
                  if (LibBaseApi.SelectedElementInComboToStr(cmbMonedasVenezolanas) == clsEMonedasVenezolanas.ToString(eMonedasVenezolanas.BolivarFuerte)) {
                     fechaLimiteConversion = clsLibDer.FechaInicioVigenciaBolivarFuerte();
                     txtCodigoMoneda.Text = insDPN25.BuscaCodigoMonedaLocalDeFecha(fechaLimiteConversion);
                     this.ColocaValorUTEnLosCamposDeUnidadTributaria();
                     // Grids are refilled only when the navigator already holds a non-empty
                     // currency code.
                     if (mEntroPorInsertarSustitutiva && insDPN25.CodigoMoneda != "") {
                        AsignaDatosEnLosGrid();
                     }
                  }
               }
               // Runs for both selections. If the text matches neither enum value, txtCodigoMoneda
               // keeps its previous text. In the Bolívar Fuerte branch,
               // ColocaValorUTEnLosCamposDeUnidadTributaria therefore runs twice.
               this.ActualizaMonedaQueAplicaAEstaPlanilla();
               this.ColocaValorUTEnLosCamposDeUnidadTributaria();
               this.MensajeRelativoAMonedaParaDeclaracionExtemporaneaSiAplica();
               // Locking the combo makes the currency choice final for this record and, through
               // the Enabled guard above, stops this block from running again.
               LibBaseApi.EnableControl(cmbMonedasVenezolanas, false);
            }
         } catch (Exception excepcion) {
            LibError.Show(excepcion);
         }
      }

      /// <summary>
      /// Warns only when Bolívar Fuerte is selected and the estimated next-declaration date falls
      /// before the Bolívar Fuerte start. The warning does not block anything; it is only a
      /// message.
      /// </summary>
      private void MensajeRelativoAMonedaParaDeclaracionExtemporaneaSiAplica() {
         DateTime FechaHastaDeclaracionEstimado;
         DateTime FechaVigenciaBolivarFuerte = clsLibDer.FechaInicioVigenciaBolivarFuerte();
         // Estimate is the period start plus eighteen months. For example, a period starting on
         // the first of January gives the first of July of the following year.
         FechaHastaDeclaracionEstimado = dtpEjercicioDesde.Value.AddYears(1).AddMonths(6);
         if (LibBaseApi.SelectedElementInComboToStr(cmbMonedasVenezolanas) == clsEMonedasVenezolanas.ToString(eMonedasVenezolanas.BolivarFuerte)) {
            if (FechaHastaDeclaracionEstimado < FechaVigenciaBolivarFuerte || (LibDate.Today() >= FechaVigenciaBolivarFuerte && FechaHastaDeclaracionEstimado < FechaVigenciaBolivarFuerte)) {
               // The period named in the message is the current one shifted forward by one year at
               // both ends.
               LibMsg.Alert("El Enrriquecimiento Neto de esta Declaración, no podrá ser utilizada en la Declaración Estimada del próximo período: "
                   + dtpEjercicioDesde.Value.AddYears(1).ToShortDateString() + " - " + dtpEjercicioHasta.Value.AddYears(1).ToShortDateString()
                   + ", ya que la misma contendrá porciones cuya fecha de vencimiento de pago le corresponde una moneda diferente a la de esta declaración.", "Declaración Extemporanea.");
            }
         }
      }

      /// <summary>
      /// The UT values are placed first, so that RealizaLosCalculos works on grids filled with the
      /// current tax-unit amount. The navigator is then copied into every section grid.
      /// </summary>
      private void AsignaDatosEnLosGrid() {
         ColocaValorUTEnLosCamposDeUnidadTributaria();
         SetPlanillaSeccionCWithNavigator(gcuSeccionC);
         SetPlanillaSeccionDWithNavigator(gcuSeccionD);
         SetPlanillaSeccionEWithNavigator(gcuSeccionE);
         SetPlanillaSeccionFWithNavigator(gcuSeccionF);
         SetPlanillaSeccionGWithNavigator(gcuSeccionG);
         SetPlanillaSeccionHWithNavigator(gcuSeccionH);
         SetPlanillaSeccionIWithNavigator(gcuSeccionI);
         SetPlanillaSeccionJWithNavigator(gcuSeccionJ);
         SetPlanillaSeccionKWithNavigator(gcuSeccionK);
         SetPlanillaSeccionLWithNavigator(gcuSeccionL);
         RealizaLosCalculos();
      }
      #endregion C Sharp Events

      #region FormMethods
      /// <summary>
      /// The table name comes from the navigator, so the form and the record share one source.
      /// </summary>
      protected override string TableName() {
         return insDPN25.GetTableName();
      }

      /// <summary>
      /// This text is what the user sees when an insert fails validation and the dates are in order
      /// (see StoreRecord).
      /// </summary>
      protected override string RequiredFields() {
         return "Hasta, Desde";
      }

      /// <summary>
      /// Returns false and closes the form when a non-insert record cannot be chosen for this
      /// action. mAction and the substitute flag are set before InitDefaultValues runs, because
      /// that method builds the window title from mAction.
      /// </summary>
      public bool InitLookAndFeelAndSetValues(eAccionSR valAccion, clsDPN25Nav valDPN25, Form refCallingForm, 
         bool valEntroPorInsertarSustitutiva) {
         bool result = true;
         mAction = valAccion;
         mEntroPorInsertarSustitutiva = valEntroPorInsertarSustitutiva;
         this.InitializePlanilla();
         InitDefaultValues();
         mCallingForm = refCallingForm;
         // Insert path: a fresh, cleared navigator, a suggested next period, and a currency code
         // from the period end. ManejoDeMoneda then replaces that code with VEB or VEF, because
         // the action is not ChosenAll.
         if (mAction == eAccionSR.Insert) {
            insDPN25 = new clsDPN25Nav();
            insDPN25.ClrRecord();
            this.SugiereElSiguienteEjercicioAInsertar();
            txtCodigoMoneda.Text = insDPN25.BuscaCodigoMonedaLocalDeFecha(dtpEjercicioHasta.Value);
            ManejoDeMoneda();
            ColocaValorUTEnLosCamposDeUnidadTributaria();
            insDPN25.InitDetailDataSetForInsert();
            if (!mEntroPorInsertarSustitutiva) {
               this.DeshabilitaLosCamposDeDeclaracionSustitutiva();
            }
            ActualizaMonedaQueAplicaAEstaPlanilla();
         } else {
            // A null navigator is replaced by an empty one, so the calls that follow always have
            // an instance.
            if (valDPN25 == null) {
               valDPN25 = new clsDPN25Nav();
            }
            insDPN25 = valDPN25;
            // The row index is kept in mActualRow. InitLookAndFeel uses it to enable the
            // navigation buttons, and PrevRow/NextRow move it.
            mActualRow = insDPN25.CurrentRowIndex(true);
            SetFormValuesFromNavigator();
         }
         InitLookAndFeel();
         // The check runs after the look and feel is applied. On failure the form closes and the
         // caller receives false.
         if (mAction != eAccionSR.Insert) {
            if (!insDPN25.CanBeChoosen(mAction)) {
               result = false;
               this.Close();
            }
         }
         // Only full edit recalculates on open.
         if (mAction == eAccionSR.ChosenAll) {
            RealizaLosCalculos();
         }
         // Keeps the tax-unit text exactly as loaded or defaulted, before any user edit.
         mValorUtAnt = txtMontoUnidadTributaria.Text;
         // Edit and delete keep the loaded period dates in fields. They also check for later
         // substitute declarations, based on the record's period end.
         if (mAction == eAccionSR.ChosenAll || mAction == eAccionSR.Delete) {
            dtpFechaHastaAnt = dtpEjercicioHasta.Value;
            dtpFechaDesdeAnt = dtpEjercicioDesde.Value;
            insDPN25.ChequeaSiExistenSustitutivasPosteriores(insDPN25.EjercicioHasta);
         }
         return result;
      }

      /// <summary>
      /// The Secret action gets an extra title suffix. ClrFormValues runs here, so every path
      /// starts from cleared grids before values are loaded.
      /// </summary>
      protected override void InitDefaultValues() {
         base.InitDefaultValues();
         ttpInfo.SetToolTip(btnImpuesto, "(F5)Impuesto");

         if (mAction == eAccionSR.Secret) {
            this.Text = clsEMenusDelSistema.ToString(eMenusDelSistema.Definitiva) + " - " + LibEAccionSR.ToString(mAction) +
                " - Aplicar Reconversión Monetaria";
         } else {
            this.Text = clsEMenusDelSistema.ToString(eMenusDelSistema.Definitiva) + " - " + LibEAccionSR.ToString(mAction);
         }
         OutDatosContribuyente();
         DeterminaFechasIniciales();
         ClrFormValues();
         // The tax-unit amount becomes editable only in advanced mode. Otherwise its enabled state
         // is left untouched.
         if (LibDefGen.ProgramIsInAdvancedWay) {
            txtMontoUnidadTributaria.Enabled = true;
         }
         if (clsParametrosGeneralesActual.UsaPapelesDeTrabajo) {
            lblPapelesDeTrabajo.Visible = true;
            chkUsaPapelesDeTrabajo.Visible = true;
         } else {
            lblPapelesDeTrabajo.Visible = false;
            chkUsaPapelesDeTrabajo.Visible = false;
         }
         btnPapelesDeTrabajo.Visible = false;
         lneDatosContribuyente.ForeColor = LibColor.LabelTitleForeColor();
         // For a non-resident company, the section G tab is removed and section C is shown. The G
         // grid is still formatted, cleared and copied by the other methods.
         if (!clsCompaniaActual.ResidenteSN) {
            tbcDPN25.Controls.Remove(tbpSeccionG);
            tbcDPN25.SelectedTab = tbpSeccionC;
         }
      }

      /// <summary>
      /// Outside insert, Next and Previous follow the row position and the currency combo is
      /// locked. The Secret action also locks the period dates and the tax unit, so the conversion
      /// works on the stored period.
      /// </summary>
      protected override void InitLookAndFeel() {
         if (mAction != eAccionSR.Insert) {
            LibBaseApi.EnableControl(btnNext, !insDPN25.IsLastRow(mActualRow));
            LibBaseApi.EnableControl(btnPrevious, !insDPN25.IsFirstRow(mActualRow));
            LibBaseApi.EnableControl(cmbMonedasVenezolanas, false);
            if (mAction == eAccionSR.Secret) {
               LibBaseApi.EnableControl(dtpEjercicioDesde, false);
               LibBaseApi.EnableControl(dtpEjercicioHasta, false);
               LibBaseApi.EnableControl(txtMontoUnidadTributaria, false);
            }
         }
         if (mEntroPorInsertarSustitutiva) {
            this.ColocaSustitutivaEnVerdaderoEInhabilita();
         }
         DespliegaLaEtiquetaDePapelesDeTrabajo(false);
         DespliegaLaEtiquetaDeCompensacion();
         this.DespliegaLaEtiquetaDeSustitutiva();
      }

      /// <summary>
      /// Defaults to Bolívar/VEB. It switches to Bolívar Fuerte/VEF when the period end plus three
      /// months, the period end, or today is on or after the Bolívar Fuerte start. The combo is
      /// locked only when the period end itself is on or after that start. Example: a period ending
      /// two months before the start switches to VEF, because end plus three months is past it, but
      /// the combo stays editable. ChosenAll only disables the combo and returns.
      /// </summary>
      private void ManejoDeMoneda() {
         DateTime fehachasta2025;
         // Despite its name, this variable holds the Bolívar Fuerte start date.
         DateTime FechaFinBolivar = clsLibDer.FechaInicioVigenciaBolivarFuerte();
         DateTime FechaDeclaracion = dtpEjercicioHasta.Value;
         fehachasta2025 = dtpEjercicioHasta.Value.AddMonths(3);
         LibBaseApi.EnableControl(cmbMonedasVenezolanas, true);
         if (mAction == eAccionSR.ChosenAll) {
            LibBaseApi.EnableControl(cmbMonedasVenezolanas, false);
            return;
         }
         txtCodigoMoneda.Text = "VEB";
         LibBaseApi.SelectElementInComboBox(cmbMonedasVenezolanas, clsEMonedasVenezolanas.ToString(eMonedasVenezolanas.Bolivar));
         if (fehachasta2025 >= FechaFinBolivar || FechaDeclaracion >= FechaFinBolivar || LibDate.Today() >= FechaFinBolivar) {
            txtCodigoMoneda.Text = "VEF";
            LibBaseApi.SelectElementInComboBox(cmbMonedasVenezolanas, clsEMonedasVenezolanas.ToString(eMonedasVenezolanas.BolivarFuerte));
            if (LibDate.F1IsGreaterOrEqualThanF2(dtpEjercicioHasta.Value, clsLibDer.FechaInicioVigenciaBolivarFuerte())) {
               LibBaseApi.EnableControl(cmbMonedasVenezolanas, false);
            }
         }
      }

      /// <summary>
      /// Copies every header field and all ten grids into the navigator. It must run before
      /// navigator calculations, inserts, updates or deletes, so that they see what is on screen.
      /// </summary>
      private void SetNavigatorValuesFromForm() {
         insDPN25.EjercicioHasta = dtpEjercicioHasta.Value;
         insDPN25.EjercicioDesde = dtpEjercicioDesde.Value;
         insDPN25.MontoUnidadTributaria = LibConvert.ToDec(txtMontoUnidadTributaria.Text);
         insDPN25.EsDeclSustitutiva = chkEsDeclSustitutiva.Checked;
         insDPN25.AnteriorH = txtAnteriorH.Text;
         insDPN25.NoPlanilla = txtNoPlanilla.Text;
         insDPN25.FechaDeclSustitutiva = dtpFechaDeclSustitutiva.Value;
         insDPN25.ProrrogaParaDeclarar = chkProrrogaParaDeclarar.Checked;
         insDPN25.NoResolucion = txtNoResolucion.Text;
         insDPN25.FechaResolucion = dtpFechaResolucion.Value;
         insDPN25.TienePapelesDeTrabajo = chkUsaPapelesDeTrabajo.Checked;
         insDPN25.CompensarPerdidasTerr2002 = chkCompensarPerdidas.Checked;
         insDPN25.ConsecutivoPapelesDeTrabajo = this.ConsecutivoPapelesDeTrabajo;
         // The tariff type and percentage come from the current company, not from the record, so
         // storing a record stamps it with the company's present tariff.
         insDPN25.TipoDeTarifa = clsCompaniaActual.TipoDeTarifa;
         insDPN25.PorcentajeTarifa3 = clsCompaniaActual.PorcentajeTarifa3;
         insDPN25.OptaDesgravamenUnico = chkOptaDesgravamen.Checked;
         insDPN25.CodigoMoneda = txtCodigoMoneda.Text;
         SetNavigatorWithPlanillaSeccionC(gcuSeccionC);
         SetNavigatorWithPlanillaSeccionD(gcuSeccionD);
         SetNavigatorWithPlanillaSeccionE(gcuSeccionE);
         SetNavigatorWithPlanillaSeccionF(gcuSeccionF);
         SetNavigatorWithPlanillaSeccionG(gcuSeccionG);
         SetNavigatorWithPlanillaSeccionH(gcuSeccionH);
         SetNavigatorWithPlanillaSeccionI(gcuSeccionI);
         SetNavigatorWithPlanillaSeccionJ(gcuSeccionJ);
         SetNavigatorWithPlanillaSeccionK(gcuSeccionK);
         SetNavigatorWithPlanillaSeccionL(gcuSeccionL);
      }

      /// <summary>
      /// Reverse of SetNavigatorValuesFromForm. The reference values for the currency are assigned
      /// right after the code. The method ends by enabling or disabling the substitute and
      /// extension fields and by refreshing the currency that applies.
      /// </summary>
      private void SetFormValuesFromNavigator() {
         dtpEjercicioHasta.Value = insDPN25.EjercicioHasta;
         dtpEjercicioDesde.Value = insDPN25.EjercicioDesde;
         // The tax unit is shown with three decimals, the same precision DefaultValueNumericFields
         // uses for the empty prompt.
         txtMontoUnidadTributaria.Text = LibConvert.ToStr(insDPN25.MontoUnidadTributaria, 3);
         chkUsaPapelesDeTrabajo.Checked = insDPN25.TienePapelesDeTrabajo;
         chkOptaDesgravamen.Checked = insDPN25.OptaDesgravamenUnico;
         txtCodigoMoneda.Text = insDPN25.CodigoMoneda;
         AsignaValoresReferencialesDeMonedaSegunCodigo();
         txtLastModified.Text = insDPN25.TextDateLastModifiedForInput();
         chkEsDeclSustitutiva.Checked = insDPN25.EsDeclSustitutiva;
         txtAnteriorH.Text = insDPN25.AnteriorH;
         txtNoPlanilla.Text = insDPN25.NoPlanilla;
         dtpFechaDeclSustitutiva.Value = insDPN25.FechaDeclSustitutiva;
         chkProrrogaParaDeclarar.Checked = insDPN25.ProrrogaParaDeclarar;
         txtNoResolucion.Text = insDPN25.NoResolucion;
         dtpFechaResolucion.Value = insDPN25.FechaResolucion;
         chkCompensarPerdidas.Checked = insDPN25.CompensarPerdidasTerr2002;
         ConsecutivoPapelesDeTrabajo = insDPN25.ConsecutivoPapelesDeTrabajo;
         SetPlanillaSeccionCWithNavigator(gcuSeccionC);
         SetPlanillaSeccionDWithNavigator(gcuSeccionD);
         SetPlanillaSeccionEWithNavigator(gcuSeccionE);
         SetPlanillaSeccionFWithNavigator(gcuSeccionF);
         SetPlanillaSeccionGWithNavigator(gcuSeccionG);
         SetPlanillaSeccionHWithNavigator(gcuSeccionH);
         SetPlanillaSeccionIWithNavigator(gcuSeccionI);
         SetPlanillaSeccionJWithNavigator(gcuSeccionJ);
         SetPlanillaSeccionKWithNavigator(gcuSeccionK);
         SetPlanillaSeccionLWithNavigator(gcuSeccionL);
         ActivaSiAplicaCamposDeclaracionSustitutiva();
         ActivaSiAplicaCamposProrrogaParaDeclarar();
         ActualizaMonedaQueAplicaAEstaPlanilla();
      }

      /// <summary>
      /// The zero prompt uses the same three decimals as the loaded value.
      /// </summary>
      private void DefaultValueNumericFields() {
         txtMontoUnidadTributaria.Text = LibBaseApi.PromptZero(3);
      }

      private void DefaultValueDateFields() {
         // Unset resolution and substitute dates are represented by the library's null date value.
         dtpFechaResolucion.Value = LibConvert.NullValueForDate();
         dtpFechaDeclSustitutiva.Value = LibConvert.NullValueForDate();
      }

      /// <summary>
      /// Clears the header fields and all ten grids, then returns to the section C tab. The
      /// work-papers consecutive number is reset to 0.
      /// </summary>
      protected override void ClrFormValues() {
         base.ClrFormValues();
         DefaultValueNumericFields();
         DefaultValueDateFields();
         ActivaSiAplicaCamposDeclaracionSustitutiva();
         ActivaSiAplicaCamposProrrogaParaDeclarar();
         this.DespliegaLaEtiquetaDePapelesDeTrabajo(false);
         DespliegaLaEtiquetaDeCompensacion();
         insPlanillaGeneral.ClearGridCells(gcuSeccionC);
         insPlanillaGeneral.ClearGridCells(gcuSeccionD);
         insPlanillaGeneral.ClearGridCells(gcuSeccionE);
         insPlanillaGeneral.ClearGridCells(gcuSeccionF);
         insPlanillaGeneral.ClearGridCells(gcuSeccionG);
         insPlanillaGeneral.ClearGridCells(gcuSeccionH);
         insPlanillaGeneral.ClearGridCells(gcuSeccionI);
         insPlanillaGeneral.ClearGridCells(gcuSeccionJ);
         insPlanillaGeneral.ClearGridCells(gcuSeccionK);
         insPlanillaGeneral.ClearGridCells(gcuSeccionL);
         tbcDPN25.SelectedTab = tbpSeccionC;
         this.ConsecutivoPapelesDeTrabajo = 0;
      }

      /// <summary>
      /// Returns whether the record was saved. The Delete case never sets result, so it returns
      /// false even after deleting.
      /// </summary>
      protected override bool StoreRecord(bool valStoreAndExit) {
         bool result = false;
         string message = default;
         switch (mAction) {
            case eAccionSR.Insert:
               this.SetNavigatorValuesFromForm();
               // Days distance and calculations run after the form values are copied, so they use
               // what the user just entered.
               this.insDPN25.DiasDeDistanciaAl2025 = insDPN25.AsignaDiasDeDistancia();
               this.insDPN25.RealizaLosCalculos();
               this.InicializaEnFechaVaciaSeccionesHIyJSiAplica();
               // When CanBeInserted fails, the message depends on the dates: start on or after end
               // gives a date warning, and anything else lists the required fields.
               if (insDPN25.CanBeInserted()) {
                  if (mEntroPorInsertarSustitutiva) {
                     // The substitute counter is raised by one only when entering as a substitute,
                     // before the insert stores it.
                     this.insDPN25.ConsecutivoSustitutiva = this.insDPN25.ConsecutivoSustitutiva + 1;
                  }
                  result = insDPN25.InsertMasterDetailRecord(true, ref message);
                  if (result) {
                     if (clsLibDer.DeseaImprimirLaPlanilla(insDPN25.MessageName())) {
                        EjecutaProcesosdeImpresionPlanilla();
                     }
                     // After a successful insert, the form is reset for the next one: a new period
                     // is suggested, the combo is re-enabled and the currency is recomputed.
                     insDPN25.ClrRecord();
                     this.ClrFormValues();
                     this.SugiereElSiguienteEjercicioAInsertar();
                     LibBaseApi.EnableControl(cmbMonedasVenezolanas, true);
                     ManejoDeMoneda();
                     this.ColocaValorUTEnLosCamposDeUnidadTributaria();
                  } else {
                     LibMsg.ValidationError(this, message, insDPN25.MessageName());
                  }
               } else if (LibDate.F1IsGreaterOrEqualThanF2(dtpEjercicioDesde.Value, dtpEjercicioHasta.Value)) {
                  LibMsg.Alert("Valide las fechas asignadas al ejercicio gravable", "ADVERTENCIA");
               } else {
                  LibMsg.ShowRequiredFields(this, RequiredFields());
               }
               // Runs on every insert outcome, so a successful insert calls ManejoDeMoneda a
               // second time.
               ManejoDeMoneda();
               this.ActualizaMonedaQueAplicaAEstaPlanilla();
               dtpEjercicioDesde.Focus();
               break;
            // Full edit. On success, store-and-exit closes the form and plain store clears it. On
            // failure the validation message is shown and the form stays open.
            case eAccionSR.ChosenAll:
               this.SetNavigatorValuesFromForm();
               this.InicializaEnFechaVaciaSeccionesHIyJSiAplica();
               this.insDPN25.DiasDeDistanciaAl2025 = insDPN25.AsignaDiasDeDistancia();
               this.insDPN25.RealizaLosCalculos();
               // ChosenAll is passed explicitly. The Secret case reuses the same update mode.
               result = insDPN25.UpdateMasterDetailRecord(eAccionSR.ChosenAll, true, ref message);
               if (result) {
                  if(clsLibDer.DeseaImprimirLaPlanilla(insDPN25.MessageName())) {
                     EjecutaProcesosdeImpresionPlanilla();
                  }
                  if (valStoreAndExit) {
                     mAction = eAccionSR.Choose;
                     this.Close();
                  } else {
                     this.ClrFormValues();
                  }
               } else {
                  LibMsg.ValidationError(this, message, insDPN25.MessageName());
               }
               // Focus returns to the start date only when the form stays open.
               if (!valStoreAndExit) {
                  dtpEjercicioDesde.Focus(); 
               }
               break;
            case eAccionSR.Delete:
               this.SetNavigatorValuesFromForm();
               // Form values are copied first, so the navigator holds the on-screen record when
               // deleting. The form closes regardless of the outcome.
               insDPN25.DeleteRecord();
               this.Close();
               break;
            // Before converting, the Bolívar Fuerte local currency must have a conversion factor
            // other than 1 and two decimals. Otherwise the currency tables are reinstalled and the
            // loaded-currency flag is cleared. The amounts are then converted and saved as a full
            // update.
            case eAccionSR.Secret:
               clsMonedaLocalNav MonedaLocal = new clsMonedaLocalNav();
               // If no currency is found for the Bolívar Fuerte start code, the reinstall check is
               // skipped and the conversion still proceeds.
               if (MonedaLocal.SearchByCodigoMoneda(clsMonedaLocalActual.CodigoMoneda(clsLibDer.FechaInicioVigenciaBolivarFuerte()), true)) {
                  if (MonedaLocal.FactorDeConversion == 1 || MonedaLocal.NumeroDecimales != 2) {
                     LibMsg.Information("Se procederá a instalar las tablas de moneda local para que se ejecute el proceso de reconversión de manera eficiente. Gracias por confiar en nosotros  ", "Información");
                     MonedaLocal.ReinstalarDatos();
                     LibDefGen.LoadedLocalCurrency = false;  //Con esto apagamos la bandera para que se recargue nuevamente en memoria.
                     this.Refresh();
                  }

               }
               LibMsg.Alert("A continuación, el sistema, aplicará Reconversión Monetaria a todos los montos de esta planilla.", "Reconversión Monetaria");
               this.ConvertirPlanillaDeBsABsF();
               this.SetNavigatorValuesFromForm();
               result = insDPN25.UpdateMasterDetailRecord(eAccionSR.ChosenAll, true, ref message);
               if (result) {
                  mAction = eAccionSR.Choose;
                  this.Close();
               } else {
                  LibMsg.ValidationError(this, message, insDPN25.MessageName());
               }
               break;
            default:
               LibMsg.Warning("Falta Programarlo para esta acción");
               break;
         }
         return result;
      }

      /// <summary>
      /// In full edit, the current record is stored first, and the move happens only if that store
      /// succeeds. After the move, the form is reloaded and restyled. It closes when the new row
      /// cannot be chosen and recalculates when the record's tariff differs from the company's.
      /// </summary>
      protected override void PreviousOrNextRecord(bool valPrevious) {
         bool hacerSaveRecord = true;
         if (mAction == eAccionSR.ChosenAll) {
            // On success, StoreRecord(false) already clears the form. The ClrFormValues call below
            // clears it again before loading the next row.
            hacerSaveRecord = StoreRecord(false);
         }
         if (hacerSaveRecord) {
            ClrFormValues();
            if (valPrevious) {
               insDPN25.PrevRow(ref mActualRow, true);
            } else {
               insDPN25.NextRow(ref mActualRow, true);
            }
            SetFormValuesFromNavigator();
            InitLookAndFeel();
            if (!insDPN25.CanBeChoosen(mAction)) {
               mAction = eAccionSR.Choose;
               this.Close();
            } else {
               // The tariff check is made only in full edit. Its last argument is passed as false,
               // and a mismatch triggers a fresh calculation on screen.
               if (mAction == eAccionSR.ChosenAll 
                   && !clsLibDer.LaTarifaYElPorcentajeTarifa3SonIgualesALosDeLaCiaActual(insDPN25.TipoDeTarifa, 
                                                                                         insDPN25.PorcentajeTarifa3,
                                                                                         insDPN25.MessageName(), false)) {
                  RealizaLosCalculos();
               }
            }
         }
      }
      #endregion FormMethods

      #region SupportMethods
      /// <summary>
      /// Column widths depend on the configured amount-column width: 13 selects the narrower set.
      /// Amount columns 3 to 6 get currency format with two decimals. The individually listed cells
      /// get integer or string formats instead.
      /// </summary>
      private void FormatColumnsSeccionC() {
         if (clsParametrosGeneralesActual.AnchoColumnaMontos == 13) {
            insPlanillaGeneral.SetColumnsWidths(gcuSeccionC,   110, 110, 110, 110, 110, 110);
         } else {
            insPlanillaGeneral.SetColumnsWidths(gcuSeccionC, 150, 160, 160, 160, 160, 160);
         }
         insPlanillaGeneral.FormatColumnCurrency(gcuSeccionC, 3, 2, clsParametrosGeneralesActual.AnchoColumnaMontos);
         insPlanillaGeneral.FormatColumnCurrency(gcuSeccionC, 4, 2, clsParametrosGeneralesActual.AnchoColumnaMontos);
         insPlanillaGeneral.FormatColumnCurrency(gcuSeccionC, 5, 2, clsParametrosGeneralesActual.AnchoColumnaMontos);
         insPlanillaGeneral.FormatColumnCurrency(gcuSeccionC, 6, 2, clsParametrosGeneralesActual.AnchoColumnaMontos);
         insPlanillaGeneral.FormatCellInteger(gcuSeccionC, 27, 5);
         insPlanillaGeneral.FormatCellString(gcuSeccionC, 35, 5);
         insPlanillaGeneral.FormatCellString(gcuSeccionC, 52, 2);
         insPlanillaGeneral.FormatCellString(gcuSeccionC, 52, 3);
         insPlanillaGeneral.FormatCellString(gcuSeccionC, 55, 2);
         insPlanillaGeneral.FormatCellString(gcuSeccionC, 55, 3);
         insPlanillaGeneral.FormatCellString(gcuSeccionC, 55, 4);
         insPlanillaGeneral.FormatCellString(gcuSeccionC, 56, 2);
         insPlanillaGeneral.FormatCellString(gcuSeccionC, 56, 3);
         insPlanillaGeneral.FormatCellString(gcuSeccionC, 56, 4);
         insPlanillaGeneral.FormatCellString(gcuSeccionC, 59, 2);
         insPlanillaGeneral.FormatCellString(gcuSeccionC, 59, 3);
         insPlanillaGeneral.FormatCellString(gcuSeccionC, 59, 4);
         insPlanillaGeneral.FormatCellString(gcuSeccionC, 60, 2);
         insPlanillaGeneral.FormatCellString(gcuSeccionC, 60, 3);
         insPlanillaGeneral.FormatCellString(gcuSeccionC, 60, 4);
         insPlanillaGeneral.FormatCellString(gcuSeccionC, 61, 2);
         insPlanillaGeneral.FormatCellString(gcuSeccionC, 61, 3);
         insPlanillaGeneral.FormatCellString(gcuSeccionC, 61, 4);
         insPlanillaGeneral.FormatCellString(gcuSeccionC, 62, 2);
         insPlanillaGeneral.FormatCellString(gcuSeccionC, 62, 3);
         insPlanillaGeneral.FormatCellString(gcuSeccionC, 62, 4);
      }

      /// <summary>
      /// Sections D through L each set their own widths and apply currency format with two decimals
      /// to their amount columns.
      /// </summary>
      private void FormatColumnsSeccionD() {
         insPlanillaGeneral.SetColumnsWidths(gcuSeccionD, 240, 200, 200);
         insPlanillaGeneral.FormatColumnCurrency(gcuSeccionD, 2, 2, clsParametrosGeneralesActual.AnchoColumnaMontos);
         insPlanillaGeneral.FormatColumnCurrency(gcuSeccionD, 3, 2, clsParametrosGeneralesActual.AnchoColumnaMontos);
      }

      private void FormatColumnsSeccionE() {
         insPlanillaGeneral.SetColumnsWidths(gcuSeccionE, 440, 200);
         insPlanillaGeneral.FormatColumnCurrency(gcuSeccionE, 2, 2, clsParametrosGeneralesActual.AnchoColumnaMontos);
      }

      private void FormatColumnsSeccionF() {
         insPlanillaGeneral.SetColumnsWidths(gcuSeccionF, 450, 200);
         insPlanillaGeneral.FormatColumnCurrency(gcuSeccionF, 2, 2, clsParametrosGeneralesActual.AnchoColumnaMontos);
      }

      private void FormatColumnsSeccionG() {
         insPlanillaGeneral.SetColumnsWidths(gcuSeccionG, 450, 200);
         insPlanillaGeneral.FormatColumnCurrency(gcuSeccionG, 2, 2, clsParametrosGeneralesActual.AnchoColumnaMontos);
      }

      private void FormatColumnsSeccionH() {
         insPlanillaGeneral.SetColumnsWidths(gcuSeccionH, 160, 160, 200);
         insPlanillaGeneral.FormatCellsDate(gcuSeccionH, 1, 3, 4, 5);
         insPlanillaGeneral.FormatCellsDate(gcuSeccionH, 2, 3, 4, 5);
         insPlanillaGeneral.FormatColumnCurrency(gcuSeccionH, 3, 2, clsParametrosGeneralesActual.AnchoColumnaMontos);
      }

      private void FormatColumnsSeccionI() {
         insPlanillaGeneral.SetColumnsWidths(gcuSeccionI, 150, 150, 200);
         insPlanillaGeneral.FormatCellsDate(gcuSeccionI, 1, 4, 5, 6);
         insPlanillaGeneral.FormatCellsDate(gcuSeccionI, 2, 4, 5, 6);
         insPlanillaGeneral.FormatColumnCurrency(gcuSeccionI, 3, 2, clsParametrosGeneralesActual.AnchoColumnaMontos);
      }

      private void FormatColumnsSeccionJ() {
         insPlanillaGeneral.SetColumnsWidths(gcuSeccionJ, 100, 100, 150, 200);
         insPlanillaGeneral.FormatCellsDate(gcuSeccionJ, 1, 3, 4, 5);
         insPlanillaGeneral.FormatCellsDate(gcuSeccionJ, 2, 3, 4, 5);
         insPlanillaGeneral.FormatColumnCurrency(gcuSeccionJ, 4, 2, clsParametrosGeneralesActual.AnchoColumnaMontos);
      }

      private void FormatColumnsSeccionK() {
         insPlanillaGeneral.SetColumnsWidths(gcuSeccionK, 100, 100, 130, 200);
         // Section K's first three columns are formatted as strings and only column 4 as currency.
         insPlanillaGeneral.FormatColumnString(gcuSeccionK, 1, 9);
         insPlanillaGeneral.FormatColumnString(gcuSeccionK, 2, 2);
         insPlanillaGeneral.FormatColumnString(gcuSeccionK, 3, 15);
         insPlanillaGeneral.FormatColumnCurrency(gcuSeccionK, 4, 2, clsParametrosGeneralesActual.AnchoColumnaMontos);
      }

      private void FormatColumnsSeccionL() {
         insPlanillaGeneral.SetColumnsWidths(gcuSeccionL, 450, 200);
         insPlanillaGeneral.FormatColumnCurrency(gcuSeccionL, 2, 2, clsParametrosGeneralesActual.AnchoColumnaMontos);
      }

      /// <summary>
      /// Formats every section grid in order C to L, including G when its tab has been removed for
      /// non-resident companies.
      /// </summary>
      private void FormatColumns() {
         FormatColumnsSeccionC();
         FormatColumnsSeccionD();
         FormatColumnsSeccionE();
         FormatColumnsSeccionF();
         FormatColumnsSeccionG();
         FormatColumnsSeccionH();
         FormatColumnsSeccionI();
         FormatColumnsSeccionJ();
         FormatColumnsSeccionK();
         FormatColumnsSeccionL();
      }
      #endregion SupportMethods
   }
}
