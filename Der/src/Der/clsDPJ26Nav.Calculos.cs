using System;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Reportes;

namespace Der {
   /// <summary>
   /// The totals of sections D, E and F as their row labels give them, the calculation of the return and its
   /// printing. Section E keeps line n of the form at array position n - 1 (lines 1-11), n (12-34), n + 1
   /// (35-44) and n + 3 (45-64), the grid row less 3.
   /// </summary>
   public partial class clsDPJ26Nav {
      private decimal ED(int valPos) { return ArrayDPJEstadoDemostrativo[valPos].DatosContables; }

      private decimal SumaED(int valDesde, int valHasta) {
         decimal vSuma = 0;
         for (int i = valDesde; i <= valHasta; i++) { vSuma += ED(i); }
         return vSuma;
      }

      private decimal SumaReajuste(int valDesde, int valHasta) {
         decimal vSuma = 0;
         for (int i = valDesde; i <= valHasta; i++) { vSuma += ArrayDPJReajustePorInflacion[i].MontoReajustePorInflacion; }
         return vSuma;
      }

      public decimal SubTotalActivos() { return SumaReajuste(0, 3); }
      public decimal SubTotalPasivos() { return SumaReajuste(6, 9); }
      public decimal SubTotalPatrimonio() { return SumaReajuste(12, 14); }
      public decimal TotalReajustePorInflacion() { return SubTotalActivos() + SubTotalPasivos() + SubTotalPatrimonio(); }
      public bool ElAjustePorInflacionDioUtilidad() { return TotalReajustePorInflacion() > 0; }

      public decimal CalculaTotalIngresosNetosFila11() { return SumaED(0, 8) - ED(9); }
      public decimal CalculaTotalComprasNetasFila15() { return ED(13) + ED(14); }
      public decimal CalculaTotalMercanciaDisponibleFila16() { return ED(12) + CalculaTotalComprasNetasFila15(); }
      public decimal CalculaTotalCostoDeVentasMercanciaVendidaFila18() { return CalculaTotalMercanciaDisponibleFila16() - ED(17); }
      public decimal CalculaTotalCostoPrimoFila23() { return ED(19) + ED(20) - ED(21) + ED(22); }
      public decimal CalculaTotalCostoDeVentasProductosTerminadosFila31() {
         return CalculaTotalCostoPrimoFila23() + SumaED(24, 27) - ED(28) + ED(29) - ED(30);
      }
      public decimal CalculaTotalCostoDeVentasFila34() {
         return CalculaTotalCostoDeVentasMercanciaVendidaFila18() + CalculaTotalCostoDeVentasProductosTerminadosFila31() + ED(32) + ED(33);
      }
      public decimal CalculaTotalGastosFila43() { return SumaED(36, 43); }
      public decimal CalculaUtilidadOPerdidaDelEjercicioContableFila44() {
         return CalculaTotalIngresosNetosFila11() - CalculaTotalCostoDeVentasFila34() - CalculaTotalGastosFila43();
      }
      /// <summary>Lines 45-52 plus line 53, the inflation adjustment when it gave a gain.</summary>
      public decimal CalculaConciliacionRentasMasFila54() { return SumaED(48, 55) + clsDPJ26Traduc.MontoRPIGanancia(this); }
      /// <summary>Lines 56-58 plus line 59, the inflation adjustment when it gave a loss.</summary>
      public decimal CalculaConciliacionRentasMenosFila60() { return SumaED(59, 61) + clsDPJ26Traduc.MontoRPIPerdida(this); }
      public decimal CalculaUtilidadOPerdidaFiscal() {
         return CalculaUtilidadOPerdidaDelEjercicioContableFila44() + CalculaConciliacionRentasMasFila54() - CalculaConciliacionRentasMenosFila60();
      }
      public decimal CalculaEnriqoPerdidaFiscalTerritorial() { return CalculaUtilidadOPerdidaFiscal() - ED(65) - ED(66); }

      public decimal CalculaUtilidadOPerdidaSeccionF() {
         return ArrayDPJEstadoDemostrativoFET[0].DatosContables - ArrayDPJEstadoDemostrativoFET[1].DatosContables - ArrayDPJEstadoDemostrativoFET[2].DatosContables;
      }
      public decimal CalculaEnriquecimientoOPerdidaSeccionF() {
         return CalculaUtilidadOPerdidaSeccionF() - ArrayDPJEstadoDemostrativoFET[4].DatosContables - ArrayDPJEstadoDemostrativoFET[5].DatosContables;
      }

      /// <summary>
      /// Section C from the statements (line 1 from section E, line 4 from section F) and the lines the user
      /// keeps: each total as its label gives it, then the rebates, the
      /// business-assets credit and the compensations in the order the calculation methods need.
      /// </summary>
      public void RealizaLosCalculos() {
         LimpiaVariablesQueAplicanParaUnaUOtraTarifa();
         AsignaCodigoMonedaSiAplica();
         EnriqoPerdidaFiscalTerritorial = CalculaEnriqoPerdidaFiscalTerritorial();
         EnriqoPerdidaFiscalExtraTerrit = CalculaEnriquecimientoOPerdidaSeccionF();
         EnriqGravablePerdidaFiscal = EnriqGravablePerdidaTerritorial();
         RentaMundialGravableoPerdidaFiscal = Casilla5();
         ImpuestoSegunTarifas = 0;
         if (!clsCompaniaActual.ExentoIslrSN) {
            ImpuestoSegunTarifas = clsLibDer.ValorRedondeadoOTruncado(clsLibDer.CalculaElValorSegunTablaNueva(RentaMundialGravableoPerdidaFiscal, EjercicioDesde, EjercicioHasta, CodigoMoneda));
         }
         TotalImpuestoDeterminado = ImpuestoSegunTarifas + ImpuestoAcredPagadoEnElExterior;
         TotalImpuestoProporcional = TotalEnriquecimientoGravable + TotalGananciasFortuitas + TotalEnriqGravableExtra + ImpProp_DividendosMineros
            + ImpProp_DividendosPetroleros + ImpProp_OtrosDividendos + ExImpProp_GananciasFortuitas;
         TotalImpuestoAutoliqAntesRebajas = TotalImpuestoDeterminado + TotalImpuestoProporcional;
         TotalAnticipos = ImpuestosRetenidosEnElEjercicio + AnticipoPorEnajDeInmuebles + AnticipoPagadoEnEstimada + ImpuestoPagadoEnDecSustituida;
         TotalImpuesto = LibMath.MaxDecimal(TotalImpuestoAutoliqAntesRebajas - TotalAnticipos, 0);
         CreditoDelEjercicio = LibMath.MaxDecimal(TotalAnticipos - TotalImpuestoAutoliqAntesRebajas, 0);
         TotalRebajasAlImptoAutoliquidado = RebajasPorInversiones + OtrasRebajas;
         CalculaTotalImpuestoDelEjercicio();
         CalculaCreditoIAEAplicable();
         CalculaTotalImpuestoLuegoAplicarCreditoIAE();
         CalculaCreditoIAETrasladable();
         CalculaImpuestoPagadoEnExcesoACompensar();
         CalculaImpuestoAPagarAntesCompensaciones();
         CalculaTotalCompensacionCasilla41();
         CalculaImpuestoAPagarDespuesCompensaciones();
         CalculaImpuestoPagadoEnExcesoNoCompensado();
      }

      public bool IsValidEjercicioDesde(eAccionSR valAction, DateTime valEjercicioDesde, ref string refErrorMessage) {
         if (valAction == eAccionSR.Cancelar || valAction == eAccionSR.Eliminar) {
            return true;
         }
         if (clsLibDer.DateIsLessThanMinDateAllowed(valEjercicioDesde, false)) {
            refErrorMessage = BuildValidationMessage(refErrorMessage, clsLibDer.MessageDateRestrictionLeyOld());
            return false;
         }
         if (LibDefGen.DateIsGreaterThanDateLimitForEnterData(valEjercicioDesde, false, valAction)) {
            refErrorMessage = BuildValidationMessage(refErrorMessage, LibDefGen.MessageDateRestrictionDemoProgram());
            return false;
         }
         return true;
      }

      /// <summary>
      /// The period must end after it starts and within the demo limit. A new return needs a period with no
      /// definitive return yet; a substitute return needs the definitive return of its period.
      /// </summary>
      public bool IsValidEjercicioHasta(eAccionSR valAction, DateTime valEjercicioHasta, DateTime valEjercicioDesde, ref string refErrorMessage, bool valEsSustitutiva, int valConsecutivoSustitutiva) {
         if (valAction == eAccionSR.Cancelar || valAction == eAccionSR.Eliminar) {
            return true;
         }
         if (LibDate.F1IsGreaterOrEqualThanF2(valEjercicioDesde, valEjercicioHasta)) {
            refErrorMessage = BuildValidationMessage(refErrorMessage, "La fecha Hasta del ejercicio debe ser posterior a la fecha Desde.");
            return false;
         }
         if (LibDefGen.DateIsGreaterThanDateLimitForEnterData(valEjercicioHasta, false, valAction)) {
            refErrorMessage = BuildValidationMessage(refErrorMessage, LibDefGen.MessageDateRestrictionDemoProgram());
            return false;
         }
         if (valAction == eAccionSR.Insertar) {
            bool vExisteDefinitiva = EncontroDefinitivaDelMismoPeriodo(valEjercicioHasta);
            if (valEsSustitutiva && !vExisteDefinitiva) {
               refErrorMessage = BuildValidationMessage(refErrorMessage, "No existe una declaración definitiva para este ejercicio, por lo tanto no puede insertar una sustitutiva.");
               return false;
            }
            if (!valEsSustitutiva && vExisteDefinitiva) {
               refErrorMessage = BuildValidationMessage(refErrorMessage, "Ya existe una declaración definitiva para este ejercicio.");
               return false;
            }
         }
         return true;
      }

      /// <summary>
      /// Prints the return with the chosen model (MOD_ models when the amount columns are wide). The model
      /// must belong to the family chosen in the general settings. The accountant's date is FechaDePago,
      /// which the print form has already stored. Errors are shown, not thrown.
      /// </summary>
      public void ImprimePlanilla(string valModeloPlanilla, ePruebaODefinitiva valPruebaODefinitiva, eHojaDeLaPlanilla valHojaDeLaPlanilla,
            DateTime valFechaRepLegal, DateTime valFechaContador, bool valImprimirDistribucion, string valNombreBorrador) {
         try {
            if (!ElModeloDePlanillaConcuerdaConParametrosGenerales(valModeloPlanilla)) {
               LibMsg.Error("El modelo de planilla " + valModeloPlanilla + " no corresponde al modelo de DPJ-26 escogido en los Parámetros Generales.");
               return;
            }
            clsDPJ26Id report = new clsDPJ26Id(this, valModeloPlanilla, valPruebaODefinitiva, valHojaDeLaPlanilla, "DPJ-26",
                  valFechaRepLegal, valImprimirDistribucion, valNombreBorrador);
            report.PrintReport();
         } catch (Exception exc) {
            LibError.Show(exc);
         }
      }
      /// <summary>Loads the statement and inflation-adjustment rows of the current return; rows not stored stay cleared.</summary>
      public override void SearchAndSetDetailValuesWithDataSet() {
         InitDetailDataSetFor(ConsecutivoPlanilla);
         insDPJReajustePorInflacion.FillArrayWithDataSet(ref mArrayDPJReajustePorInflacion);
         insDPJEstadoDemostrativo.FillArrayWithDataSet(ref mArrayDPJEstadoDemostrativo);
         insDPJEstadoDemostrativoFET.FillArrayWithDataSet(ref mArrayDPJEstadoDemostrativoFET);
      }

      public override void SetDetailWithValues() {
         insDPJReajustePorInflacion.FillDataSetWithArray(mArrayDPJReajustePorInflacion, ConsecutivoPlanilla);
         insDPJEstadoDemostrativo.FillDataSetWithArray(mArrayDPJEstadoDemostrativo, ConsecutivoPlanilla);
         insDPJEstadoDemostrativoFET.FillDataSetWithArray(mArrayDPJEstadoDemostrativoFET, ConsecutivoPlanilla);
      }

      public override bool UpdateDetail() {
         return insDPJReajustePorInflacion.UpdateDetail() && insDPJEstadoDemostrativo.UpdateDetail() && insDPJEstadoDemostrativoFET.UpdateDetail();
      }

      /// <summary>A new return starts with no stored detail rows.</summary>
      public new void InitDetailDataSetForInsert() {
         InitDetailDataSetFor(0);
      }

      private void InitDetailDataSetFor(int valConsecutivoPlanilla) {
         insDPJReajustePorInflacion.ConsecutivoCompania = ConsecutivoCompania;
         insDPJEstadoDemostrativo.ConsecutivoCompania = ConsecutivoCompania;
         insDPJEstadoDemostrativoFET.ConsecutivoCompania = ConsecutivoCompania;
         insDPJReajustePorInflacion.SearchDetail(eAccionSR.Consultar, valConsecutivoPlanilla, false);
         insDPJEstadoDemostrativo.SearchDetail(eAccionSR.Consultar, valConsecutivoPlanilla, false);
         insDPJEstadoDemostrativoFET.SearchDetail(eAccionSR.Consultar, valConsecutivoPlanilla, false);
      }
   }
}
