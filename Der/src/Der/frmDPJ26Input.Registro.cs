/*
 * Handles the record lifecycle of the DPJ26 input form: it prepares the form for the requested
 * action, copies values in both directions between the form's controls and grids and the navigator
 * object insDPJ26, and then inserts, updates, deletes or applies monetary reconversion in
 * StoreRecord. It also picks between Bolivar and BolivarFuerte from the exercise dates and locks
 * that choice once it is applied. The shared state is mAction, insDPJ26, mActualRow and
 * mEntroPorInsertarSustitutiva. InitLookAndFeelAndSetValues must run first, because it sets
 * mAction and insDPJ26 before every other method here reads them. The grids are always handled
 * with the same pattern: the Section CNw grid for the F2006 planilla, otherwise the Section C
 * grid, then Sections D to K.
 */
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Cyretra.Adm.Brl.GestionAdministrativa.Moneda;

namespace Der {
	public partial class frmDPJ26Input : LibFrmBaseInput {
		/// <summary>
		/// Selecting a currency only moves focus to the tab control, which takes focus off the
		/// combo; WinForms raises the combo's Validating event then, and the currency is applied in
		/// the handler below. Any exception is shown to the user instead of propagating.
		/// </summary>
		private void cmbMonedasVenezolanas_SelectedValueChanged(object sender, EventArgs e) {
			try {
				LibBaseApi.SetFocus(this, tbcDPJ26);
			} catch (Exception exc) {
				LibError.Show(exc);
			}
		}

		/// <summary>
		/// Applies the chosen currency to the planilla. It does nothing when only viewing or
		/// deleting, or when the combo is already disabled.
		/// </summary>
		private void cmbMonedasVenezolanas_Validating(object sender, CancelEventArgs e) {
			// Defaults to the date the Bolivar stops being in force; the BolivarFuerte branch
			// replaces it with the start date of the BolivarFuerte.
			DateTime fechaLimiteConversion = clsLibDer.FechaFinVigenciaBolivar();
			try {
				// Checks the typed text against the combo items before the selected value is
				// compared below.
				LibBaseApi.ValidateTextInCombo(this.cmbMonedasVenezolanas);
				if (mAction != eAccionSR.Consultar && mAction != eAccionSR.Eliminar && this.cmbMonedasVenezolanas.Enabled) {
					if (LibBaseApi.SelectedElementInComboToStr(this.cmbMonedasVenezolanas) == clsEMonedasVenezolanas.ToString(eMonedasVenezolanas.Bolivar)) {
						// For Bolivar, the currency code is the one in force on the last Bolivar
						// date; a substitutive declaration then copies its values from the earlier
						// definitive or substitutive one.
						this.txtCodigoMoneda.Text = insDPJ26.BuscaCodigoMonedaLocalDeFecha(fechaLimiteConversion);
						if (this.mEntroPorInsertarSustitutiva) {
							BuscaDefinitivaOSustitutivaAnterioryAsignaLosValores();
						}
					} else {
						if (LibBaseApi.SelectedElementInComboToStr(this.cmbMonedasVenezolanas) == clsEMonedasVenezolanas.ToString(eMonedasVenezolanas.BolivarFuerte)) {
							fechaLimiteConversion = clsLibDer.FechaInicioVigenciaBolivarFuerte();
							this.txtCodigoMoneda.Text = insDPJ26.BuscaCodigoMonedaLocalDeFecha(fechaLimiteConversion);
							ColocaValorUTEnLosCamposDeUnidadTributaria();
							// The grids are refilled only when the navigator already holds a
							// currency code, so an empty code leaves the grids as they are.
							if (this.mEntroPorInsertarSustitutiva && insDPJ26.CodigoMoneda != "") {
								AsignaDatosEnLosGrid();
							}
						}
					}
					ActualizaMonedaQueAplicaAEstaPlanilla();
					// Runs again after ActualizaMonedaQueAplicaAEstaPlanilla, so the tax unit
					// fields are set after the planilla's currency has been updated, whichever
					// branch was taken.
					ColocaValorUTEnLosCamposDeUnidadTributaria();
					MensajeRelativoAMonedaParaDeclaracionExtemporaneaSiAplica();
					// Disabling the combo makes the Enabled test above fail on later validations,
					// so the currency is applied at most once until ManejoDeMoneda or the insert
					// path of StoreRecord enables the combo again.
					LibBaseApi.EnableControl(this.cmbMonedasVenezolanas, false);
				}
			} catch (Exception err) {
				LibError.Show(err);
			}
		}

		/// <summary>
		/// Warns when BolivarFuerte is selected and the date one year and six months after Desde is
		/// still before the BolivarFuerte start date. For example, a Desde in month 1 of year N is
		/// compared as month 7 of year N+1. Because of how the condition is built, the alert
		/// depends only on that comparison and not on today's date.
		/// </summary>
		private void MensajeRelativoAMonedaParaDeclaracionExtemporaneaSiAplica() {
			DateTime fechaIniSiguienteEjercicio = dtpEjercicioDesde.Value.AddYears(1).AddMonths(6);
			DateTime fechaInicioConversion = clsLibDer.FechaInicioVigenciaBolivarFuerte();
			if (LibBaseApi.SelectedElementInComboToStr(this.cmbMonedasVenezolanas) == clsEMonedasVenezolanas.ToString(eMonedasVenezolanas.BolivarFuerte)) {
				if ((fechaIniSiguienteEjercicio < fechaInicioConversion) || (LibDate.Today() >= fechaInicioConversion && fechaIniSiguienteEjercicio < fechaInicioConversion)) {
					// The period named in the message is Desde plus one year through Hasta plus
					// one year.
					LibMsg.Alert("El Enrriquecimiento Neto de esta Declaración, no podrá ser utilizada en la Declaración Estimada del próximo período: " +
						dtpEjercicioDesde.Value.AddYears(1).ToShortDateString() + " - " + dtpEjercicioHasta.Value.AddYears(1).ToShortDateString() + ", " +
						"ya que la misma contendrá porciones cuya fecha de vencimiento de pago le corresponde una moneda diferente a la de esta declaración.", "Declaración Extemporanea.");
				}
			}
		}

		/// <summary>
		/// Refills every grid from the navigator and then recalculates the planilla, so the grid
		/// totals match the newly loaded values.
		/// </summary>
		private void AsignaDatosEnLosGrid() {
			if (clsParametrosGeneralesActual.CargaDeDpj26EnBaseA == ePlanillaDPJ26.F2006) {
				SetPlanillaSeccionCNwWithNavigator(this.gcuSeccionCNw);
			} else {
				SetPlanillaSeccionCWithNavigator(this.gcuSeccionC);
			}
			SetPlanillaSeccionDWithNavigator(this.gcuSeccionD);
			SetPlanillaSeccionEWithNavigator(this.gcuSeccionE);
			SetPlanillaSeccionFWithNavigator(this.gcuSeccionF);
			SetPlanillaSeccionGWithNavigator(this.gcuSeccionG);
			SetPlanillaSeccionHWithNavigator(this.gcuSeccionH);
			SetPlanillaSeccionIWithNavigator(this.gcuSeccionI);
			SetPlanillaSeccionJWithNavigator(this.gcuSeccionJ);
			SetPlanillaSeccionKWithNavigator(this.gcuSeccionK);
			RealizaLosCalculos();
		}

		protected override string TableName() {
			return insDPJ26.GetTableName();
		}

		/// <summary>
		/// StoreRecord shows this list to the user when the navigator rejects an insert and the
		/// exercise dates themselves are in order.
		/// </summary>
		protected override string RequiredFields() {
			return "Hasta, Desde";
		}

		/// <summary>
		/// Entry point for the form; it returns false and closes the form when the navigator does
		/// not allow the record to be chosen for the action. mAction is set before
		/// InitDefaultValues, because InitDefaultValues builds the window title from it. An insert
		/// starts from a new, cleared navigator. Every other action uses the caller's navigator, or
		/// a new empty one when null is passed.
		/// </summary>
		public bool InitLookAndFeelAndSetValues(eAccionSR valAccion, clsDPJ26Nav valDPJ26, Form refCallingForm, bool valEntroPorInsertarSustitutiva) {
			bool valFormValuesLoaded = true;
			mAction = valAccion;
			mEntroPorInsertarSustitutiva = valEntroPorInsertarSustitutiva;
			InitializePlanilla();
			InitDefaultValues();
			mCallingForm = refCallingForm;
			if (mAction == eAccionSR.Insertar) {
				insDPJ26 = new clsDPJ26Nav();
				insDPJ26.ClrRecord();
				// The next exercise is suggested before the currency is worked out, because
				// ManejoDeMoneda reads dtpEjercicioHasta.
				SugiereElSiguienteEjercicioAInsertar();
				this.txtCodigoMoneda.Text = insDPJ26.BuscaCodigoMonedaLocalDeFecha(this.dtpEjercicioHasta.Value);
				ManejoDeMoneda();
				ColocaValorUTEnLosCamposDeUnidadTributaria();
				insDPJ26.InitDetailDataSetForInsert();
				if (!mEntroPorInsertarSustitutiva) {
					// Outside the substitutive insert path, the substitutive-declaration fields
					// are disabled for a new record.
					DeshabilitaLosCamposDeDeclaracionSustitutiva();
				}
				ActualizaMonedaQueAplicaAEstaPlanilla();
			} else {
				if (valDPJ26 == null) {
					valDPJ26 = new clsDPJ26Nav();
				}
				insDPJ26 = valDPJ26;
				// The row index taken here is what InitLookAndFeel uses to enable or disable the
				// next and previous buttons.
				mActualRow = insDPJ26.CurrentRowIndex(true);
				SetFormValuesFromNavigator();
			}
			InitLookAndFeel();
			// Close does not stop this method: the remaining steps still run, and the caller
			// receives false.
			if (mAction != eAccionSR.Insertar && !insDPJ26.CanBeChoosen(mAction)) {
				valFormValuesLoaded = false;
				Close();
			}
			// A record opened for modification is recalculated right away, so the totals reflect
			// the current calculation rules.
			if (mAction == eAccionSR.Modificar) {
				RealizaLosCalculos();
			}
			// Snapshots the tax unit text after all loading and suggesting is done.
			mValorUtAnt = txtMontoUnidadTributaria.Text;
			if (mAction == eAccionSR.Modificar || mAction == eAccionSR.Eliminar) {
				// The original exercise dates are kept for modify and delete before the check for
				// later substitutive declarations of the same exercise.
				dtpFechaHastaAnt = dtpEjercicioHasta.Value;
				dtpFechaDesdeAnt = dtpEjercicioDesde.Value;
				insDPJ26.ChequeaSiExistenSustitutivasPosteriores(insDPJ26.EjercicioHasta);
			}
			return valFormValuesLoaded;
		}

		/// <summary>
		/// Only one of the two Section C tab pages stays in the tab control, chosen by the F2006
		/// setting. That remaining page is then selected, so the form opens on it.
		/// </summary>
		protected override void InitDefaultValues() {
			base.InitDefaultValues();
			ttpInfo.SetToolTip(this.btnImpuesto, "(F5)Impuesto");
			if (mAction == eAccionSR.ReconversionMonetaria) {
				Text = clsEMenusDelSistema.ToString(eMenusDelSistema.Definitiva) + " - " + LibEAccionSR.ToString(mAction) + " - Aplicar Reconversión Monetaria";
			} else {
				Text = clsEMenusDelSistema.ToString(eMenusDelSistema.Definitiva) + " - " + LibEAccionSR.ToString(mAction);
			}
			OutDatosContribuyente();
			DeterminaFechasIniciales();
			ClrFormValues();
			// The tax unit amount can be edited only when the program runs in advanced mode.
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
			// The working-papers button starts hidden in every case.
			btnPapelesDeTrabajo.Visible = false;
			lneDatosContribuyente.ForeColor = LibColor.LabelTitleForeColor();
			if (clsParametrosGeneralesActual.CargaDeDpj26EnBaseA == ePlanillaDPJ26.F2006) {
				tbcDPJ26.Controls.Remove(tbpSeccionC);
			} else {
				tbcDPJ26.Controls.Remove(tbpSeccionCNw);
			}
			if (clsParametrosGeneralesActual.CargaDeDpj26EnBaseA == ePlanillaDPJ26.F2006) {
				tbcDPJ26.SelectedTab = tbpSeccionCNw;
			} else {
				tbcDPJ26.SelectedTab = tbpSeccionC;
			}
		}

		/// <summary>
		/// For an existing record, next and previous are enabled by the row's position, and the
		/// currency combo is locked. Reconversion also locks the exercise dates and the tax unit,
		/// because the record is converted from its stored values.
		/// </summary>
		protected override void InitLookAndFeel() {
			if (mAction != eAccionSR.Insertar) {
				LibBaseApi.EnableControl(this.btnNext, !insDPJ26.IsLastRow(mActualRow));
				LibBaseApi.EnableControl(this.btnPrevious, !insDPJ26.IsFirstRow(mActualRow));
				LibBaseApi.EnableControl(this.cmbMonedasVenezolanas, false);
				if (mAction == eAccionSR.ReconversionMonetaria) {
					LibBaseApi.EnableControl(this.dtpEjercicioDesde, false);
					LibBaseApi.EnableControl(this.dtpEjercicioHasta, false);
					LibBaseApi.EnableControl(this.txtMontoUnidadTributaria, false);
				}
			}
			if (mEntroPorInsertarSustitutiva) {
				ColocaSustitutivaEnVerdaderoEInhabilita();
			}
			DespliegaLaEtiquetaDePapelesDeTrabajo(false);
			DespliegaLaEtiquetaDeCompensacion();
			DespliegaLaEtiquetaDeSustitutiva();
		}

		/// <summary>
		/// Chooses the currency from the exercise end date. In insert mode it starts on Bolivar
		/// ("VEB") and switches to BolivarFuerte ("VEF") when Hasta, Hasta plus three months, or
		/// today falls on or after the BolivarFuerte start. The combo stays enabled unless Hasta
		/// itself is on or after that start. For example, if Hasta is two months before the start,
		/// Hasta plus three months passes it, so VEF is proposed but the user can still change it.
		/// In Modificar mode the combo is only disabled.
		/// </summary>
		private void ManejoDeMoneda() {
			DateTime fechaInicioConversion = clsLibDer.FechaInicioVigenciaBolivarFuerte();
			DateTime fecha1 = dtpEjercicioHasta.Value;
			DateTime fecha2 = dtpEjercicioHasta.Value.AddMonths(3);
			LibBaseApi.EnableControl(this.cmbMonedasVenezolanas, true);
			if (mAction == eAccionSR.Modificar) {
				LibBaseApi.EnableControl(this.cmbMonedasVenezolanas, false);
			} else {
				txtCodigoMoneda.Text = "VEB";
				LibBaseApi.SelectElementInComboBox(cmbMonedasVenezolanas, clsEMonedasVenezolanas.ToString(eMonedasVenezolanas.Bolivar));
				if ((fecha2 >= fechaInicioConversion) || (fecha1 >= fechaInicioConversion) || (LibDate.Today() >= fechaInicioConversion)) {
					txtCodigoMoneda.Text = "VEF";
					LibBaseApi.SelectElementInComboBox(cmbMonedasVenezolanas, clsEMonedasVenezolanas.ToString(eMonedasVenezolanas.BolivarFuerte));
					if (LibDate.F1IsGreaterOrEqualThanF2(dtpEjercicioHasta.Value, clsLibDer.FechaInicioVigenciaBolivarFuerte())) {
						LibBaseApi.EnableControl(this.cmbMonedasVenezolanas, false);
					}
				}
			}
		}

		/// <summary>
		/// Copies the form into the navigator before any store; it is the mirror of
		/// SetFormValuesFromNavigator. The tax unit is parsed with 3 decimals, matching how it is
		/// displayed.
		/// </summary>
		private void SetNavigatorValuesFromForm() {
			insDPJ26.EjercicioHasta = this.dtpEjercicioHasta.Value;
			insDPJ26.EjercicioDesde = this.dtpEjercicioDesde.Value;
			insDPJ26.MontoUnidadTributaria = LibConvert.ToDec(this.txtMontoUnidadTributaria.Text, 3);
			insDPJ26.EsDeclSustitutiva = this.chkEsDeclSustitutiva.Checked;
			insDPJ26.AnteriorH = this.txtAnteriorH.Text;
			insDPJ26.NoPlanilla = this.txtNoPlanilla.Text;
			insDPJ26.FechaDeclSustitutiva = this.dtpFechaDeclSustitutiva.Value;
			insDPJ26.ProrrogaParaDeclarar = this.chkProrrogaParaDeclarar.Checked;
			insDPJ26.NoResolucion = this.txtNoResolucion.Text;
			insDPJ26.FechaResolucion = this.dtpFechaResolucion.Value;
			insDPJ26.TienePapelesDeTrabajo = this.chkUsaPapelesDeTrabajo.Checked;
			insDPJ26.CompensarPerdidasTerr2002 = this.chkCompensarPerdidas.Checked;
			insDPJ26.ConsecutivoPapelesDeTrabajo = this.ConsecutivoPapelesDeTrabajo;
			// The tariff type and the third tariff percentage come from the current company, not
			// from the form, so every save stamps the record with the company's present tariff.
			insDPJ26.TipoDeTarifa = clsCompaniaActual.TipoDeTarifa;
			insDPJ26.CodigoMoneda = this.txtCodigoMoneda.Text;
			insDPJ26.PorcentajeTarifa3 = clsCompaniaActual.PorcentajeTarifa3;
			insDPJ26.ConsecutivoSustitutiva = this.ConsecutivoSustitutiva;
			if (clsParametrosGeneralesActual.CargaDeDpj26EnBaseA == ePlanillaDPJ26.F2006) {
				SetNavigatorWithPlanillaSeccionCNw(this.gcuSeccionCNw);
			} else {
				SetNavigatorWithPlanillaSeccionC(this.gcuSeccionC);
			}
			SetNavigatorWithPlanillaSeccionD(this.gcuSeccionD);
			SetNavigatorWithPlanillaSeccionE(this.gcuSeccionE);
			SetNavigatorWithPlanillaSeccionF(this.gcuSeccionF);
			SetNavigatorWithPlanillaSeccionG(this.gcuSeccionG);
			SetNavigatorWithPlanillaSeccionH(this.gcuSeccionH);
			SetNavigatorWithPlanillaSeccionI(this.gcuSeccionI);
			SetNavigatorWithPlanillaSeccionJ(this.gcuSeccionJ);
			SetNavigatorWithPlanillaSeccionK(this.gcuSeccionK);
		}

		/// <summary>
		/// Loads the navigator's current row into the form. The currency code is set before
		/// AsignaValoresReferencialesDeMonedaSegunCodigo and before the grids are filled, because
		/// both follow that code.
		/// </summary>
		private void SetFormValuesFromNavigator() {
			dtpEjercicioHasta.Value = insDPJ26.EjercicioHasta;
			dtpEjercicioDesde.Value = insDPJ26.EjercicioDesde;
			txtMontoUnidadTributaria.Text = LibConvert.ToStr(insDPJ26.MontoUnidadTributaria, 3);
			chkUsaPapelesDeTrabajo.Checked = insDPJ26.TienePapelesDeTrabajo;
			txtLastModified.Text = insDPJ26.TextDateLastModifiedForInput();
			chkEsDeclSustitutiva.Checked = insDPJ26.EsDeclSustitutiva;
			txtAnteriorH.Text = insDPJ26.AnteriorH;
			txtNoPlanilla.Text = insDPJ26.NoPlanilla;
			dtpFechaDeclSustitutiva.Value = insDPJ26.FechaDeclSustitutiva;
			chkProrrogaParaDeclarar.Checked = insDPJ26.ProrrogaParaDeclarar;
			txtNoResolucion.Text = insDPJ26.NoResolucion;
			dtpFechaResolucion.Value = insDPJ26.FechaResolucion;
			chkCompensarPerdidas.Checked = insDPJ26.CompensarPerdidasTerr2002;
			this.ConsecutivoPapelesDeTrabajo = insDPJ26.ConsecutivoPapelesDeTrabajo;
			this.ConsecutivoSustitutiva = insDPJ26.ConsecutivoSustitutiva;
			this.txtCodigoMoneda.Text = insDPJ26.CodigoMoneda;
			AsignaValoresReferencialesDeMonedaSegunCodigo();
			if (clsParametrosGeneralesActual.CargaDeDpj26EnBaseA == ePlanillaDPJ26.F2006) {
				SetPlanillaSeccionCNwWithNavigator(this.gcuSeccionCNw);
			} else {
				SetPlanillaSeccionCWithNavigator(this.gcuSeccionC);
			}
			SetPlanillaSeccionDWithNavigator(this.gcuSeccionD);
			SetPlanillaSeccionEWithNavigator(this.gcuSeccionE);
			SetPlanillaSeccionFWithNavigator(this.gcuSeccionF);
			SetPlanillaSeccionGWithNavigator(this.gcuSeccionG);
			SetPlanillaSeccionHWithNavigator(this.gcuSeccionH);
			SetPlanillaSeccionIWithNavigator(this.gcuSeccionI);
			SetPlanillaSeccionJWithNavigator(this.gcuSeccionJ);
			SetPlanillaSeccionKWithNavigator(this.gcuSeccionK);
			// Called after the check boxes are loaded, so the dependent substitutive and extension
			// fields match the loaded record.
			ActivaSiAplicaCamposDeclaracionSustitutiva();
			ActivaSiAplicaCamposProrrogaParaDeclarar();
		}

		private void DefaultValueNumericFields() {
			// The zero prompt uses 3 decimals, the same precision used to read and write the tax
			// unit.
			txtMontoUnidadTributaria.Text = LibBaseApi.PromptZero(3);
		}

		private void DefaultValueDateFields() {
			// Both optional dates are reset to the library's null date value, not to today's date.
			dtpFechaResolucion.Value = LibConvert.NullValueForDate();
			dtpFechaDeclSustitutiva.Value = LibConvert.NullValueForDate();
		}

		protected override void ClrFormValues() {
			base.ClrFormValues();
			DefaultValueNumericFields();
			DefaultValueDateFields();
			ActivaSiAplicaCamposDeclaracionSustitutiva();
			ActivaSiAplicaCamposProrrogaParaDeclarar();
			DespliegaLaEtiquetaDePapelesDeTrabajo(false);
			DespliegaLaEtiquetaDeCompensacion();
			// Both Section C grids are cleared, even though only one of their tab pages is shown.
			insPlanillaGeneral.ClearGridCells(this.gcuSeccionC);
			insPlanillaGeneral.ClearGridCells(this.gcuSeccionCNw);
			insPlanillaGeneral.ClearGridCells(this.gcuSeccionD);
			insPlanillaGeneral.ClearGridCells(this.gcuSeccionE);
			insPlanillaGeneral.ClearGridCells(this.gcuSeccionF);
			insPlanillaGeneral.ClearGridCells(this.gcuSeccionG);
			insPlanillaGeneral.ClearGridCells(this.gcuSeccionH);
			insPlanillaGeneral.ClearGridCells(this.gcuSeccionI);
			insPlanillaGeneral.ClearGridCells(this.gcuSeccionJ);
			insPlanillaGeneral.ClearGridCells(this.gcuSeccionK);
			ConsecutivoPapelesDeTrabajo = 0;
			ConsecutivoSustitutiva = 0;
		}

		/// <summary>
		/// Performs the current action and returns true only when an insert or an update succeeded.
		/// The Eliminar path and the default case leave the result false.
		/// </summary>
		protected override bool StoreRecord(bool valStoreAndExit) {
			bool storeWasRight = false;
			string mensajes = default(string);
			switch (mAction) {
			case eAccionSR.Insertar:
				SetNavigatorValuesFromForm();
				// The distance in days and the navigator-side calculations are set after the form
				// values are copied, so they use the values just entered.
				insDPJ26.DiasDeDistanciaAl2025 = insDPJ26.AsignaDiasDeDistancia();
				insDPJ26.RealizaLosCalculos();
				InicializaEnFechaVaciaSeccionesGIyJSiAplica();
				if (insDPJ26.CanBeInserted()) {
					if (mEntroPorInsertarSustitutiva) {
						// The substitutive sequence number goes up only on the substitutive insert
						// path, and only after the navigator accepts the record.
						insDPJ26.ConsecutivoSustitutiva += 1;
					}
					storeWasRight = insDPJ26.InsertMasterDetailRecord(true, ref mensajes);
					if (storeWasRight) {
						if (clsLibDer.DeseaImprimirLaPlanilla(insDPJ26.MessageName())) {
							EjecutaProcesosdeImpresionPlanilla();
						}
						// After a successful insert the form is reset for the next entry. It
						// suggests the next exercise and enables the combo again so the currency
						// can be chosen afresh.
						insDPJ26.ClrRecord();
						ClrFormValues();
						SugiereElSiguienteEjercicioAInsertar();
						LibBaseApi.EnableControl(this.cmbMonedasVenezolanas, true);
						ManejoDeMoneda();
						ColocaValorUTEnLosCamposDeUnidadTributaria();
					} else {
						LibMsg.ValidationError(this, mensajes, insDPJ26.MessageName());
					}
				} else {
					// When the navigator refuses the insert, a Desde on or after Hasta gets a date
					// warning; otherwise the required fields are listed.
					if (LibDate.F1IsGreaterOrEqualThanF2(dtpEjercicioDesde.Value, dtpEjercicioHasta.Value)) {
						LibMsg.Alert("Valide las fechas asignadas al ejercicio gravable", "ADVERTENCIA");
					} else {
						LibMsg.ShowRequiredFields(this, RequiredFields());
					}
				}
				// Runs whether or not the insert succeeded, so the dates and the planilla's
				// currency are refreshed in every case.
				HabilitaCamposDeFecha();
				ActualizaMonedaQueAplicaAEstaPlanilla();
				dtpEjercicioDesde.Focus();
				break;
			case eAccionSR.Modificar:
				SetNavigatorValuesFromForm();
				InicializaEnFechaVaciaSeccionesGIyJSiAplica();
				insDPJ26.DiasDeDistanciaAl2025 = insDPJ26.AsignaDiasDeDistancia();
				insDPJ26.RealizaLosCalculos();
				storeWasRight = insDPJ26.UpdateMasterDetailRecord(eAccionSR.Modificar, true, ref mensajes);
				if (storeWasRight) {
					if (clsLibDer.DeseaImprimirLaPlanilla(insDPJ26.MessageName())) {
						EjecutaProcesosdeImpresionPlanilla();
					}
					// When saving and leaving, mAction is set to Cancelar before the form closes;
					// otherwise the form is cleared and stays open.
					if (valStoreAndExit) {
						mAction = eAccionSR.Cancelar;
						Close();
					} else {
						ClrFormValues();
					}
				} else {
					LibMsg.ValidationError(this, mensajes, insDPJ26.MessageName());
				}
				if (!valStoreAndExit) {
					dtpEjercicioDesde.Focus();
				}
				break;
			case eAccionSR.Eliminar:
				SetNavigatorValuesFromForm();
				// The form values are copied in before deleting, and the form then closes whatever
				// the outcome.
				insDPJ26.DeleteRecord();
				Close();
				break;
			case eAccionSR.ReconversionMonetaria:
				clsMonedaLocalNav monedaReconvertida = new clsMonedaLocalNav();
				// Looks up the local currency record in force at the BolivarFuerte start. If its
				// conversion factor is 1 or it does not use 2 decimals, the currency tables are
				// reinstalled and reloaded into memory before any amount is converted.
				if (monedaReconvertida.SearchByCodigoMoneda(clsMonedaLocalActual.CodigoMoneda(clsLibDer.FechaInicioVigenciaBolivarFuerte()), true)) {
					if (monedaReconvertida.FactorDeConversion == 1 || monedaReconvertida.NumeroDecimales != 2) {
						LibMsg.Information("Se procederá a instalar las tablas de moneda local para que se ejecute el proceso de reconversión de manera eficiente. "
							+ "Gracias por confiar en nosotros  ", "Información");
						monedaReconvertida.ReinstalarDatos();
						clsLibDer.CargarEnMemoriaMonedaLocal();
						Refresh();
					}
				}
				LibMsg.Alert("A continuación, el sistema le aplicará reconversión monetaria a todos los montos de esta planilla.", "Reconversión Monetaria");
				// The grids are converted first and then copied back into the navigator, so the
				// update stores the converted amounts as a normal modification.
				ConvertirPlanillaDeBsABsF();
				SetNavigatorValuesFromForm();
				storeWasRight = insDPJ26.UpdateMasterDetailRecord(eAccionSR.Modificar, true, ref mensajes);
				if (storeWasRight) {
					mAction = eAccionSR.Cancelar;
					Close();
				} else {
					LibMsg.ValidationError(this, mensajes, insDPJ26.MessageName());
				}
				break;
			default:
				LibMsg.Warning("Falta Programarlo para esta acción");
				break;
			}
			return storeWasRight;
		}

		/// <summary>
		/// Switches the planilla to BolivarFuerte: it selects the combo item, takes the code in
		/// force at the start date and updates the tax unit. It then refills every grid from the
		/// navigator after the code change and recalculates.
		/// </summary>
		private void ConvertirPlanillaDeBsABsF() {
			LibBaseApi.SelectElementInComboBox(this.cmbMonedasVenezolanas, clsEMonedasVenezolanas.ToString(eMonedasVenezolanas.BolivarFuerte));
			DateTime fechaInicioConversion = clsLibDer.FechaInicioVigenciaBolivarFuerte();
			this.txtCodigoMoneda.Text = insDPJ26.BuscaCodigoMonedaLocalDeFecha(fechaInicioConversion);
			ColocaValorUTEnLosCamposDeUnidadTributaria();
			if (clsParametrosGeneralesActual.CargaDeDpj26EnBaseA == ePlanillaDPJ26.F2006) {
				SetPlanillaSeccionCNwWithNavigator(this.gcuSeccionCNw);
			} else {
				SetPlanillaSeccionCWithNavigator(this.gcuSeccionC);
			}
			SetPlanillaSeccionDWithNavigator(this.gcuSeccionD);
			SetPlanillaSeccionEWithNavigator(this.gcuSeccionE);
			SetPlanillaSeccionFWithNavigator(this.gcuSeccionF);
			SetPlanillaSeccionGWithNavigator(this.gcuSeccionG);
			SetPlanillaSeccionHWithNavigator(this.gcuSeccionH);
			SetPlanillaSeccionIWithNavigator(this.gcuSeccionI);
			SetPlanillaSeccionJWithNavigator(this.gcuSeccionJ);
			SetPlanillaSeccionKWithNavigator(this.gcuSeccionK);
			RealizaLosCalculos();
		}

		/// <summary>
		/// In Modificar mode the current record is saved first with StoreRecord(false), so the form
		/// stays open. If that save fails, the form stays on the current row. If the new row cannot
		/// be chosen for the action, the form closes.
		/// </summary>
		protected override void PreviousOrNextRecord(bool valPrevious) {
			bool storedOk = true;
			if (mAction == eAccionSR.Modificar) {
				storedOk = StoreRecord(false);
			}
			if (storedOk) {
				ClrFormValues();
				if (valPrevious) {
					insDPJ26.PrevRow(ref mActualRow, true);
				} else {
					insDPJ26.NextRow(ref mActualRow, true);
				}
				SetFormValuesFromNavigator();
				InitLookAndFeel();
				if (!insDPJ26.CanBeChoosen(mAction)) {
					mAction = eAccionSR.Cancelar;
					Close();
				} else {
					//Si tipoDeTarifa y PorcentajeTarifa son diferentes recalcula la planilla
					if (mAction == eAccionSR.Modificar && !clsLibDer.LaTarifaYElPorcentajeTarifa3SonIgualesALosDeLaCiaActual(insDPJ26.TipoDeTarifa, insDPJ26.PorcentajeTarifa3, insDPJ26.MessageName(), false)) {
						RealizaLosCalculos();
					}
				}
			}
		}

		/// <summary>
		/// When AnchoColumnaMontos is 13, narrower column widths are used. Amount columns 2 to 5
		/// get 2 decimals, and one single cell is switched to string format.
		/// </summary>
		private void FormatColumnsSeccionC() {
			if (clsParametrosGeneralesActual.AnchoColumnaMontos == 13) {
				insPlanillaGeneral.SetColumnsWidths(this.gcuSeccionC, new int[] { 190, 115, 115, 115, 115 });
			} else {
				insPlanillaGeneral.SetColumnsWidths(this.gcuSeccionC, new int[] { 190, 160, 160, 160, 160 });
			}
			insPlanillaGeneral.FormatColumnCurrency(this.gcuSeccionC, 2, 2, clsParametrosGeneralesActual.AnchoColumnaMontos);
			insPlanillaGeneral.FormatColumnCurrency(this.gcuSeccionC, 3, 2, clsParametrosGeneralesActual.AnchoColumnaMontos);
			insPlanillaGeneral.FormatColumnCurrency(this.gcuSeccionC, 4, 2, clsParametrosGeneralesActual.AnchoColumnaMontos);
			insPlanillaGeneral.FormatColumnCurrency(this.gcuSeccionC, 5, 2, clsParametrosGeneralesActual.AnchoColumnaMontos);
			insPlanillaGeneral.FormatCellString(this.gcuSeccionC, 30, 4, 15);
		}

		/// <summary>
		/// Same width rule over six columns, with amount columns 2 to 6. The listed cells are
		/// switched to string format, so they are not shown as amounts.
		/// </summary>
		private void FormatColumnsSeccionCNw() {
			if (clsParametrosGeneralesActual.AnchoColumnaMontos == 13) {
				insPlanillaGeneral.SetColumnsWidths(this.gcuSeccionCNw, new int[] { 110, 110, 110, 110, 110, 110 });
			} else {
				insPlanillaGeneral.SetColumnsWidths(this.gcuSeccionCNw, new int[] { 150, 160, 160, 160, 160, 160 });
			}
			insPlanillaGeneral.FormatColumnCurrency(this.gcuSeccionCNw, 2, 2, clsParametrosGeneralesActual.AnchoColumnaMontos);
			insPlanillaGeneral.FormatColumnCurrency(this.gcuSeccionCNw, 3, 2, clsParametrosGeneralesActual.AnchoColumnaMontos);
			insPlanillaGeneral.FormatColumnCurrency(this.gcuSeccionCNw, 4, 2, clsParametrosGeneralesActual.AnchoColumnaMontos);
			insPlanillaGeneral.FormatColumnCurrency(this.gcuSeccionCNw, 5, 2, clsParametrosGeneralesActual.AnchoColumnaMontos);
			insPlanillaGeneral.FormatColumnCurrency(this.gcuSeccionCNw, 6, 2, clsParametrosGeneralesActual.AnchoColumnaMontos);
			insPlanillaGeneral.FormatCellString(this.gcuSeccionCNw, 25, 5, 15);
			insPlanillaGeneral.FormatCellString(this.gcuSeccionCNw, 26, 5, 15);
			insPlanillaGeneral.FormatCellString(this.gcuSeccionCNw, 47, 2);
			insPlanillaGeneral.FormatCellString(this.gcuSeccionCNw, 47, 3);
			insPlanillaGeneral.FormatCellString(this.gcuSeccionCNw, 50, 2);
			insPlanillaGeneral.FormatCellString(this.gcuSeccionCNw, 50, 3);
			insPlanillaGeneral.FormatCellString(this.gcuSeccionCNw, 50, 4);
			insPlanillaGeneral.FormatCellString(this.gcuSeccionCNw, 51, 2);
			insPlanillaGeneral.FormatCellString(this.gcuSeccionCNw, 51, 3);
			insPlanillaGeneral.FormatCellString(this.gcuSeccionCNw, 51, 4);
			insPlanillaGeneral.FormatCellString(this.gcuSeccionCNw, 54, 2);
			insPlanillaGeneral.FormatCellString(this.gcuSeccionCNw, 54, 3);
			insPlanillaGeneral.FormatCellString(this.gcuSeccionCNw, 54, 4);
			insPlanillaGeneral.FormatCellString(this.gcuSeccionCNw, 55, 2);
			insPlanillaGeneral.FormatCellString(this.gcuSeccionCNw, 55, 3);
			insPlanillaGeneral.FormatCellString(this.gcuSeccionCNw, 55, 4);
			insPlanillaGeneral.FormatCellString(this.gcuSeccionCNw, 56, 2);
			insPlanillaGeneral.FormatCellString(this.gcuSeccionCNw, 56, 3);
			insPlanillaGeneral.FormatCellString(this.gcuSeccionCNw, 56, 4);
			insPlanillaGeneral.FormatCellString(this.gcuSeccionCNw, 57, 2);
			insPlanillaGeneral.FormatCellString(this.gcuSeccionCNw, 57, 3);
			insPlanillaGeneral.FormatCellString(this.gcuSeccionCNw, 57, 4);
		}

		/// <summary>
		/// Section D has three columns; columns 2 and 3 are amounts with 2 decimals.
		/// </summary>
		private void FormatColumnsSeccionD() {
			insPlanillaGeneral.SetColumnsWidths(this.gcuSeccionD, new int[] { 240, 200, 200 });
			insPlanillaGeneral.FormatColumnCurrency(this.gcuSeccionD, 2, 2, clsParametrosGeneralesActual.AnchoColumnaMontos);
			insPlanillaGeneral.FormatColumnCurrency(this.gcuSeccionD, 3, 2, clsParametrosGeneralesActual.AnchoColumnaMontos);
		}

		/// <summary>
		/// Section E has two columns; only column 2 is an amount.
		/// </summary>
		private void FormatColumnsSeccionE() {
			insPlanillaGeneral.SetColumnsWidths(this.gcuSeccionE, new int[] { 440, 200 });
			insPlanillaGeneral.FormatColumnCurrency(this.gcuSeccionE, 2, 2, clsParametrosGeneralesActual.AnchoColumnaMontos);
		}

		/// <summary>
		/// Section F uses the same layout as Section E, with a slightly wider first column.
		/// </summary>
		private void FormatColumnsSeccionF() {
			insPlanillaGeneral.SetColumnsWidths(this.gcuSeccionF, new int[] { 450, 200 });
			insPlanillaGeneral.FormatColumnCurrency(this.gcuSeccionF, 2, 2, clsParametrosGeneralesActual.AnchoColumnaMontos);
		}
	}
}
