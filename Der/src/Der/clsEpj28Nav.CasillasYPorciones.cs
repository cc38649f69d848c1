/*
 * Computes the boxes of an estimated income-tax return and manages the return's payment
 * instalments, stored as a master record with a detail array of portions. The Calcula* methods
 * chain from the prior year's net enrichment to the estimated enrichment, tax by tariff, rebates,
 * settleable tax and the amount to pay or refund. Several of them also write their results back
 * into record fields. The portion methods split the payable amount across mArrayPorciones, assign
 * due dates and currency, and check the split against the total. Branches keyed on
 * PlanillaGrabadaEnBaseA choose between the F2006 layout and the other layout for both the boxes
 * and the portions.
 */
using Dataset = System.Data.DataSet;
using LibCyretra.Navigator;
using LibCyretra;

using LibCyretra.Base;
using System;
using System.Data;
using Cyretra.Adm.Brl.GestionAdministrativa.Moneda;

namespace Der {
    public partial class clsEpj28Nav : LibBaseNavigator {
        /// <summary>
        /// Starts from ClrRecord so that fields absent from the incoming row do not keep values
        /// from a previous record. The company is then forced to the current company whatever the
        /// row held. AsignaCodigoMonedaPlanilla assigns CodigoMoneda on both branches, so it runs
        /// last and its currency is the one that gets inserted.
        /// </summary>
        public override bool InsertFromExternalDataRow(DataRow valRow, out string outErrorMsg) {
            ClrRecord();
            SetValuesWithDataRow(valRow);
            ConsecutivoCompania = clsCompaniaActual.ConsecutivoCompania;
            AsignaCodigoMonedaSiAplica();
            AsignaDiasDeDistanciaSiEstaEnCero();
            AsignaCodigoMonedaPlanilla();
            return InsertRecord(out outErrorMsg);
        }

        /// <summary>
        /// Picks the return's currency from the period end moved back six months. If that date
        /// falls before the bolívar fuerte start date, the code of the currency in force at the
        /// bolívar end date is used. Otherwise the code in force at the bolívar fuerte start date
        /// is used.
        /// </summary>
        private void AsignaCodigoMonedaPlanilla() {
            if (LibDate.F1IsLessThanF2(LibDate.AddsNMonths(EjercicioHasta, -6, false), clsLibDer.FechaInicioVigenciaBolivarFuerte())) {
                CodigoMoneda = clsMonedaLocalActual.CodigoMoneda(clsLibDer.FechaFinVigenciaBolivar());
            } else {
                CodigoMoneda = clsMonedaLocalActual.CodigoMoneda(clsLibDer.FechaInicioVigenciaBolivarFuerte());
            }
        }

        /// <summary>
        /// Only a zero value is replaced, so a nonzero distance already loaded from the row is
        /// kept.
        /// </summary>
        private void AsignaDiasDeDistanciaSiEstaEnCero() {
            if (DiasDeDistanciaAl2025 == 0) {
                DiasDeDistanciaAl2025 = AsignaDiasDeDistancia();
            }
        }

        #region Calcula Casillero
        /// <summary>
        /// With manual calculation on, the stored EnriquecNetoEstimado is returned untouched.
        /// Otherwise the field is overwritten, so calling this has a side effect on the record. The
        /// traslado type picks the base: the UT-adjusted amount or the plain global net amount,
        /// each times the law's estimated-return percentage.
        /// </summary>
        private decimal CalculaEnriquecimientoNetoEstimado() {
            if (!CalculoManualEnriqEstim) {
                if (TipoDeTraslado == eTipoDeTrasladoEstimada.EnUT) {
                    EnriquecNetoEstimado = clsLibDer.ValorRedondeadoOTruncado(EnriquecGlobalNetoAjustado * clsLeyActual.BuscaPorcentajeInversionDeclaracionEstimada());
                } else {
                    EnriquecNetoEstimado = clsLibDer.ValorRedondeadoOTruncado(EnriquecGlobalNeto * clsLeyActual.BuscaPorcentajeInversionDeclaracionEstimada());
                }
            }
            return EnriquecNetoEstimado;
        }

        /// <summary>
        /// The estimate minus the three prior-year losses, so the result can be negative when
        /// losses exceed it.
        /// </summary>
        private decimal CalculaEnriquecNetoGravable12() {
            return clsLibDer.ValorRedondeadoOTruncado(CalculaEnriquecimientoNetoEstimado() - CalculaTotalPerdidasAnosAnteriores());
        }

        /// <summary>
        /// Exempt companies get zero. Otherwise the world net income goes through the tariff table
        /// for the period and currency.
        /// </summary>
        private decimal CalculaImpuestoSegunTarifas() {
            decimal valResult = 0;
            if (!clsCompaniaActual.ExentoIslrSN) {
                valResult = clsLibDer.ValorRedondeadoOTruncado(clsLibDer.CalculaElValorSegunTablaNueva(CalculaRentaNetaMundial(), EjercicioDesde, EjercicioHasta, CodigoMoneda));
            }
            return valResult;
        }

        /// <summary>
        /// Tariff 2 companies sum investment rebates. Any other tariff, not only tariff 3, uses the
        /// mining rebates.
        /// </summary>
        private decimal CalculaTotalRebajas() {
            decimal valResult = 0;
            if (clsCompaniaActual.TipoDeTarifa == eTipoDeTarifa.TarifaN2) {
                valResult = clsLibDer.ValorRedondeadoOTruncado(CalculaTotalRebajasTarifa2());
            } else {
                valResult = clsLibDer.ValorRedondeadoOTruncado(CalculaTotalRebajasTarifa3());
            }
            return valResult;
        }

        private decimal ImpuestoMenosRebajasTarifa2() {
            return CalculaImpuestoSegunTarifas() - CalculaTotalRebajasTarifa2();
        }

        private decimal ImpuestoMenosRebajasTarifa3() {
            return CalculaImpuestoSegunTarifas() - CalculaTotalRebajasTarifa3();
        }

        /// <summary>
        /// The same tariff switch as CalculaTotalRebajas, but negative differences are floored at
        /// zero. Example: tax 1000 minus rebates 1200 gives -200, so 0 is returned.
        /// </summary>
        private decimal CalculaImpuestoMenosRebajas() {
            decimal valResult = 0;
            decimal valImp = 0;
            if (clsCompaniaActual.TipoDeTarifa == eTipoDeTarifa.TarifaN2) {
                valImp = ImpuestoMenosRebajasTarifa2();
            } else {
                valImp = ImpuestoMenosRebajasTarifa3();
            }
            if (valImp > 0) {
                valResult = valImp;
            }
            return valResult;
        }

        /// <summary>
        /// Scales the positive tax-minus-rebates by the law's base percentage for estimated
        /// returns, then rounds or truncates.
        /// </summary>
        private decimal CalculaTotalImpuestoLiquidable() {
            return clsLibDer.ValorRedondeadoOTruncado(CalculaImpuestoMenosRebajas() * clsLeyActual.BuscaPorcentajeBaseDeclaracionEstimada());
        }

        private decimal CalculaTotalImpPagadoEnExceso() {
            return clsLibDer.ValorRedondeadoOTruncado(ImpExcesHidrocarburos1 + ImpExcesHidrocarburos2);
        }

        /// <summary>
        /// The F2006 layout counts only withholdings, property-sale advances and tax paid on
        /// substitute returns. The other layout also adds other rebates, excess hydrocarbon tax and
        /// the three excess amounts.
        /// </summary>
        private decimal CalculaTotalRebajas1217() {
            decimal valResult;
            if (PlanillaGrabadaEnBaseA == ePlanillaEPJ28.F2006) {
                valResult = clsLibDer.ValorRedondeadoOTruncado(AnticipoImpRetenidos + AnticipoEnajInmueble + ImpPagadoDeclSustitu);
            } else {
                valResult = clsLibDer.ValorRedondeadoOTruncado(AnticipoImpRetenidos + AnticipoEnajInmueble + ImpPagadoDeclSustitu + OtrasRebajas + CalculaTotalImpPagadoEnExceso() + CalculaTotalExcedente());
            }
            return valResult;
        }

        /// <summary>
        /// F2006 returns the smaller of the stored tax after IAE and the stored excess paid, and
        /// only when the tax after IAE is positive. Example: 800 and 300 gives 300, and 200 and 300
        /// gives 200. The other layout returns liquidable tax minus box 12-17 rebates, or zero when
        /// rebates cover it.
        /// </summary>
        private decimal CalculaImpuestoPorPagar() {
            decimal valResult = 0;
            if (PlanillaGrabadaEnBaseA == ePlanillaEPJ28.F2006) {
                if (TotalImpuestoLuegoIAE > 0) {
                    if (TotalImpPagadoEnExceso > TotalImpuestoLuegoIAE) {
                        valResult = TotalImpuestoLuegoIAE; 
                    } else {
                        valResult = TotalImpPagadoEnExceso;
                    }
                }
            } else {
                if (CalculaTotalImpuestoLiquidable() > CalculaTotalRebajas1217()) {
                    valResult = clsLibDer.ValorRedondeadoOTruncado(CalculaTotalImpuestoLiquidable() - CalculaTotalRebajas1217());
                }
            }
            return valResult;
        }

        /// <summary>
        /// The F2006 branch reads the stored ImpuestoPorPagar field instead of recomputing it, so
        /// it reflects whatever was last assigned there. The other layout mirrors
        /// CalculaImpuestoPorPagar, so at most one of the two is nonzero for the same inputs.
        /// </summary>
        private decimal CalculaImpuestoPorReintegrar() {
            decimal valResult = 0;
            if (PlanillaGrabadaEnBaseA == ePlanillaEPJ28.F2006) {
                valResult = clsLibDer.ValorRedondeadoOTruncado(TotalImpuestoLuegoIAE - ImpuestoPorPagar);
            } else {
                if (CalculaTotalRebajas1217() > CalculaTotalImpuestoLiquidable()) {
                    valResult = clsLibDer.ValorRedondeadoOTruncado(CalculaTotalRebajas1217() - CalculaTotalImpuestoLiquidable());
                }
            }
            return valResult;
        }

        private decimal CalculaTotalPerdidasAnosAnteriores() {
            return clsLibDer.ValorRedondeadoOTruncado(MontoPerdidas1 + MontoPerdidas2 + MontoPerdidas3);
        }

        /// <summary>
        /// Unless the forced-percentage flag is set, the estimated investment is recomputed from
        /// the prior investment and stored in InvEstActividadIndus. The same store-then-return
        /// pattern is used for the tourism, agriculture and environment investments below.
        /// </summary>
        public decimal TotalInvEstActividadIndustrial() {
            if (!CalculoForzadoPerInv) {
                InvEstActividadIndus = clsLibDer.ValorRedondeadoOTruncado(InvAntActividadIndus * clsLeyActual.BuscaPorcentajeInversionDeclaracionEstimada());
            }
            return InvEstActividadIndus;
        }

        private decimal CalculaRebajaActividadIndustriales() {
            decimal valResult = 0;
            // The percentage depends on which law governs the period start: the Art. 58 percentage
            // outside the 1999 law, and the industrial-activity percentage under it.
            if (!clsLeyActual.EsLaLeyDelAno99(EjercicioDesde)) {
                valResult = clsLibDer.ValorRedondeadoOTruncado(TotalInvEstActividadIndustrial() * clsLeyActual.BuscaPorcentajeArt58Ley());
            } else {
                valResult = clsLibDer.ValorRedondeadoOTruncado(TotalInvEstActividadIndustrial() * clsLeyActual.BuscaPorcentajeActIndustrial());
            }
            return valResult;
        }

        public decimal TotalInvEstServTuristico() {
            if (!CalculoForzadoPerInv) {
                InvEstServTuristico = clsLibDer.ValorRedondeadoOTruncado(InvAntServTuristico * clsLeyActual.BuscaPorcentajeInversionDeclaracionEstimada());
            }
            return InvEstServTuristico;
        }

        private decimal CalculaRebajaServTuristico() {
            return clsLibDer.ValorRedondeadoOTruncado(TotalInvEstServTuristico() * clsLeyActual.BuscaPorcentajeServTuristico());
        }

        public decimal TotalInvEstActividadAgricola() {
            if (!CalculoForzadoPerInv) {
                InvEstActividadAgric = clsLibDer.ValorRedondeadoOTruncado(InvAntActividadAgric * clsLeyActual.BuscaPorcentajeInversionDeclaracionEstimada());
            }
            return InvEstActividadAgric;
        }

        private decimal CalculaRebajaActividadAgricolas() {
            decimal valResult = 0;
            // Same law switch as the industrial rebate, using the agriculture percentage under the
            // 1999 law.
            if (!clsLeyActual.EsLaLeyDelAno99(EjercicioDesde)) {
                valResult = clsLibDer.ValorRedondeadoOTruncado(TotalInvEstActividadAgricola() * clsLeyActual.BuscaPorcentajeArt58Ley());
            } else {
                valResult = clsLibDer.ValorRedondeadoOTruncado(TotalInvEstActividadAgricola() * clsLeyActual.BuscaPorcentajeActAgricola());
            }
            return valResult;
        }

        public decimal TotalInvEstMedioAmbiente() {
            if (!CalculoForzadoPerInv) {
                InvEstMedioAmbiente = clsLibDer.ValorRedondeadoOTruncado(InvAntMedioAmbiente * clsLeyActual.BuscaPorcentajeInversionDeclaracionEstimada());
            }
            return InvEstMedioAmbiente;
        }

        private decimal CalculaRebajaMedioAmbiente() {
            return clsLibDer.ValorRedondeadoOTruncado(TotalInvEstMedioAmbiente() * clsLeyActual.BuscaPorcentajeMedioAmbiente());
        }

        /// <summary>
        /// Mining investment is recalculated only for tariff 3 companies without the
        /// mining-specific forced flag. Every other case returns the stored InvEstimadaMinas.
        /// </summary>
        public decimal TotalInvEstMinas() {
            if (clsCompaniaActual.TipoDeTarifa == eTipoDeTarifa.TarifaN3 && !CalculoForzadoPerInvMinas) {
                InvEstimadaMinas = clsLibDer.ValorRedondeadoOTruncado(InvAnteriorMinas * clsLeyActual.BuscaPorcentajeInversionDeclaracionEstimada());
            }
            return InvEstimadaMinas;
        }

        private decimal CalculaRebajaActividadMinera() {
            return clsLibDer.ValorRedondeadoOTruncado(TotalInvEstMinas() * clsLeyActual.BuscaPorcentajeArt57Ley());
        }

        /// <summary>
        /// Tariff 2 total: carried-over excess rebates plus the four investment rebates. Each call
        /// here can also refresh the stored estimated investment fields.
        /// </summary>
        private decimal CalculaTotalRebajasTarifa2() {
            return clsLibDer.ValorRedondeadoOTruncado(ExcedentesDeRebajas + CalculaRebajaActividadIndustriales() + CalculaRebajaServTuristico() + CalculaRebajaActividadAgricolas() + CalculaRebajaMedioAmbiente());
        }

        /// <summary>
        /// Tariff 3 total: carried-over mining excess plus the Art. 57 mining rebate.
        /// </summary>
        private decimal CalculaTotalRebajasTarifa3() {
            return clsLibDer.ValorRedondeadoOTruncado(ExcedentesDeRebajasMinas + CalculaRebajaActividadMinera());
        }

        private decimal CalculaTotalExcedente() {
            return clsLibDer.ValorRedondeadoOTruncado(ExcedenteMonto1 + ExcedenteMonto2 + ExcedenteMonto3);
        }
        #endregion Calcula Casillero

        /// <summary>
        /// Loads the prior year's global net enrichment and scales it to the current tax unit.
        /// Example: prior enrichment 5000 at a unit value of 50 gives 100 UT, and at a current unit
        /// of 60 EnriquecGlobalNetoAjustado becomes 6000. With valPreguntar true the user confirms
        /// first, and declining returns false with no fields reset. A found value below the law's
        /// UT limit only raises an alert. The result is still stored and true is returned.
        /// </summary>
        public bool BuscaMontoEnriquecNetoAnterior(bool valPreguntar) {
            decimal valEnriqEnUT, valEnriGlobalNeto, valValorUT, valEnriGlobalNetoET, valEnriGlobalNetoAjustado;
            bool resul = false;
            bool particion;
            string codMoneda = "";
            DateTime fechaBsF = clsLibDer.FechaInicioVigenciaBolivarFuerte();

            valEnriqEnUT = 0;
            valEnriGlobalNeto = 0;
            valValorUT = 0;
            valEnriGlobalNetoET = 0;
            valEnriGlobalNetoAjustado = 0;

            // When the current unit value is still in the old currency but every instalment is in
            // the revalued one, the unit value is converted first. This keeps both factors of the
            // later multiplication in the same currency. It is converted from the period end's
            // value in the table, so a value converted by an earlier search is not converted again.
            if (CodigoMonedaUT(EjercicioHasta) == "VEB" && TodasLasPorcionesEstanEnBsF()) {
                MontoUnidadTributaria = ConvertirUnidadTributariaDeBsABsF(clsValorUTActual.UnidadTributariaDeFecha(EjercicioHasta), fechaBsF);
            }

            if (!valPreguntar || LibMsg.YesNoMsg("Desea buscar el Monto del Enriquecimiento Neto Anterior", MessageName())) {
                // The six enrichment fields are zeroed before the lookup, so a prior return that
                // is not found leaves them at zero.
                EnriquecGlobalNetoAjustado = 0;
                EnriquecNetoEstimado = 0;
                EnriquecGlobalNeto = 0;
                ET_EnriquecGlobalNeto = 0;
                ET_EnriquecGlobalNetoAjustado = 0;
                ET_EnriquecNetoEstimado = 0;
                
                // The lookup fills the prior enrichment, its unit value, its extraterritorial
                // enrichment and its currency code by reference. Its return value tells whether a
                // prior amount exists.
                particion = clsDPJ26Nav.ExisteEnriquecimientoGravable(FechaAntHasta, ref valEnriGlobalNeto, ref valValorUT, ref valEnriGlobalNetoET, ref codMoneda);

                // A prior return in bolívar fuerte cannot be paired with a first portion still in
                // the old bolívar. The amounts are discarded, an alert is shown and false is
                // returned.
                if (particion && codMoneda == "VEF" && LaPrimeraPorcionEstaEnBs()) {
                    valEnriGlobalNeto = 0;
                    valValorUT = 0;
                    valEnriGlobalNetoET = 0;
                    LibCyretra.Base.LibMsg.Alert("No es posible traer el enriquecimiento Neto anterior ya que el mismo proviene de una planilla que esta en Bolívar fuerte y la primera porción de esta estimada es Bolívares, por lo tanto esta declaración estimada el sistema no puede manejarla.", "Enriquecimiento Neto Anterior no procede...");
                } else {
                    // A prior return in the old bolívar is converted at the bolívar fuerte start
                    // date when every portion is already in the new currency. This keeps the
                    // division by the unit value and the later multiplication in one currency.
                    if (codMoneda == "VEB" && TodasLasPorcionesEstanEnBsF()) {
                        valEnriGlobalNeto = ConvertirBolivarABolivarFuerte(valEnriGlobalNeto, fechaBsF);
                        valEnriGlobalNetoET = ConvertirBolivarABolivarFuerte(valEnriGlobalNetoET, fechaBsF);
                        valValorUT = ConvertirUnidadTributariaDeBsABsF(valValorUT, fechaBsF);
                    }

                    // A zero unit value skips the division, so the UT amount stays zero and no
                    // division by zero occurs.
                    if (valValorUT > 0) {
                        valEnriqEnUT = LibMath.RoundToNDecimals(valEnriGlobalNeto / valValorUT, 2);
                        if (PlanillaGrabadaEnBaseA == ePlanillaEPJ28.F2006) {
                            valEnriGlobalNetoAjustado = LibMath.RoundToNDecimals(valEnriGlobalNetoET / valValorUT, 2);
                        }
                    }

                    if (particion) {
                        // The prior enrichment expressed in UT times the current
                        // MontoUnidadTributaria updates it to the current unit value.
                        EnriquecGlobalNetoAjustado = valEnriqEnUT * MontoUnidadTributaria;
                        EnriquecGlobalNeto = valEnriGlobalNeto;

                        if (PlanillaGrabadaEnBaseA == ePlanillaEPJ28.F2006) {
                            ET_EnriquecGlobalNetoAjustado = valEnriGlobalNetoAjustado * MontoUnidadTributaria;
                            ET_EnriquecGlobalNeto = valEnriGlobalNetoET;
                        }

                        if (valEnriqEnUT < clsLeyActual.LimiteEnUt) {
                            LibMsg.Alert(
                                           "El Enriquecimiento Global Neto de la Declaración de Rentas correspondiente al ejercicio anterior (" + LibConvert.ToStr(FechaAntHasta.Year)
                                         + ") es de " + LibConvert.ToStr(valEnriqEnUT, 2) + " U.T. Al ser este monto menor que " + LibConvert.ToStr(clsLeyActual.LimiteEnUt, 2)
                                         + " U.T. (Art. 74 del ISLR), el contribuyente no está obligado a presentar Declaración Estimada de Rentas para el año " + LibConvert.ToStr(EjercicioHasta.Year),MessageName());
                        }
                    }
                    // True is returned whenever this branch is reached, including when no prior
                    // return was found.
                    resul = true;
                }
            }
            return resul;
        }

        private string CodigoMonedaUT(DateTime valEjercicioHasta) {
            string valResult = "";
            valResult = clsValorUTActual.BuscaCodMonedaUnidadTributariaDeFecha(valEjercicioHasta, false);
            return valResult;
        }
        /// <summary>
        /// The loop ends early by pushing the index to Porciones. With zero portions nothing is
        /// checked and the result is true.
        /// </summary>
        public bool TodasLasPorcionesEstanEnBsF() {
            bool result = true;
            for (int i = 0; i < Porciones; i++) {
                if (ArrayPorciones[i].CodigoMoneda == "VEB") {
                    result = false;
                    i = Porciones;
                }
            }
            return result;
        }

        /// <summary>
        /// Reads element 0 directly, so the portion array must hold at least one entry.
        /// </summary>
        private bool LaPrimeraPorcionEstaEnBs() {
            bool result = false;
            if (ArrayPorciones[0].CodigoMoneda == "VEB") {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Selects every column of the current company's rows whose EjercicioHasta equals that
        /// company's latest EjercicioHasta. Several rows come back if more than one return shares
        /// that date.
        /// </summary>
        private string SQLSearchUltimaDeclaracion() {
            return "SELECT" +
                " *" +
                " FROM " +
                GetTableName() +
                " WHERE " +
                GetFN_ConsecutivoCompania() +
                " = " +
                clsCompaniaActual.ConsecutivoCompania +
                " AND " +
                GetFN_EjercicioHasta() +
                " = (SELECT MAX(" + GetFN_EjercicioHasta() + ") FROM " + GetTableName() +
                " WHERE " +
                GetFN_ConsecutivoCompania() +
                " = " +
                clsCompaniaActual.ConsecutivoCompania + ")";
        }

        /// <summary>
        /// False means the company has no return yet. Otherwise the loaded data set is copied into
        /// the record fields.
        /// </summary>
        public bool BuscaLaUltimaDeclaracion() {
            InitAndFillDataSetWithSqlSearch(SQLSearchUltimaDeclaracion());
            if (mDataSet.Tables[0].Rows.Count == 0) {
                return false;
            }
            SetValuesWithDataSet();
            return true;
        }


        /// <summary>
        /// The portions table is created only after the master table succeeds, and the combined
        /// result reports either failure.
        /// </summary>
        public override bool CreateTable(bool valShowMessage) {
            bool valRes = base.CreateTable(valShowMessage);
            if (valRes) {
                valRes = insPorciones.CreateTable(valShowMessage);
            }
            return valRes;
        }

        /// <summary>
        /// Drops in the reverse of creation order: the detail table first, then the master.
        /// </summary>
        public override void DropTable() {
            insPorciones.DropTable();
            base.DropTable();
        }

        #region Busquedas,Sets y Validaciones del DetailNavigator
        /// <summary>
        /// The company is copied into the detail navigator before searching so that the portion
        /// search is scoped to it. When nothing is found, mArrayPorciones keeps its previous
        /// contents.
        /// </summary>
        public override void SearchAndSetDetailValuesWithDataSet() {
            insPorciones.ConsecutivoCompania = ConsecutivoCompania;
            if (insPorciones.SearchDetail(LibCyretra.DefGen.eAccionSR.BuscarPor, ConsecutivoPlanilla, true)) {
                insPorciones.FillArrayWithDataSet(ref mArrayPorciones);
            }
        }

        /// <summary>
        /// Writes the in-memory portion array back into the detail data set under this return's
        /// ConsecutivoPlanilla.
        /// </summary>
        public override void SetDetailWithValues() {
            insPorciones.FillDataSetWithArray(mArrayPorciones, ConsecutivoPlanilla);
        }

        public override bool UpdateDetail() {
            bool valRes = true;
            if (valRes) {
                valRes = insPorciones.UpdateDetail();
            }
            return valRes;
        }

        public void InitDetailDataSetForInsert() {
            insPorciones.SearchDetail(LibCyretra.DefGen.eAccionSR.Insertar, ConsecutivoPlanilla, false);
        }

        public override bool ValidateDetail(LibCyretra.DefGen.eAccionSR valAction) {
            return true;
        }

        #endregion Busquedas,Sets y Validaciones del DetailNavigator

        #region Porciones
        /// <summary>
        /// Splits box 31 evenly with whole units and gives the remainder to the first portion.
        /// Example: 1000 over 3 gives 333 each, then element 0 becomes 1000 - 333*2 = 334. Element
        /// 0 is assigned outside ValorDeMontoCuota, so it is not converted. Bonds, certificates,
        /// DPN bonds and manager's cheques are zeroed, leaving the whole amount in cash. A zero
        /// count with a nonzero tax throws DivideByZeroException. With valCalculeLasPorciones true
        /// the user is asked first, and declining leaves the portions as they were.
        /// </summary>
        public void CalculaLasPorciones(bool valCalculeLasPorciones, int valNumerodePorciones) {
            decimal valMontoTotalCuota;

            if (ImpuestoAPagarLuegoCompensacionC31 != 0) {
                if (!valCalculeLasPorciones || LibMsg.YesNoMsg("Desea calcular las Porciones", "IMPORTANTE")) {
                    valMontoTotalCuota = LibMath.TruncToNDecimals(ImpuestoAPagarLuegoCompensacionC31 / valNumerodePorciones, 0);
                    for (int i = 0; i < valNumerodePorciones; i++) {
                        mArrayPorciones[i].MontoEfectivo = ValorDeMontoCuota(valMontoTotalCuota, mArrayPorciones[i].CodigoMoneda, mArrayPorciones[i].FechaVencPago);
                        mArrayPorciones[i].MontoBonos = 0;
                        mArrayPorciones[i].MontoCertificados = 0;
                        mArrayPorciones[i].MontoBonosDPN = 0;
                        mArrayPorciones[i].MontoChequeGerencia = 0;
                    }
                    mArrayPorciones[0].MontoEfectivo = ImpuestoAPagarLuegoCompensacionC31 - valMontoTotalCuota * (valNumerodePorciones - 1);
                }
            } else {
                for (int i = 0; i < valNumerodePorciones; i++) {
                    mArrayPorciones[i].MontoEfectivo = 0;
                    mArrayPorciones[i].MontoBonos = 0;
                    mArrayPorciones[i].MontoCertificados = 0;
                    mArrayPorciones[i].MontoBonosDPN = 0;
                    mArrayPorciones[i].MontoChequeGerencia = 0;
                }
            }
        }
        /// <summary>
        /// A portion's instalment is converted only when the reconversion check finds a currency
        /// mismatch and that portion is in bolívar fuerte. Every other case returns the instalment
        /// as given.
        /// </summary>
        private decimal ValorDeMontoCuota(decimal valMontoCuota, string valCodigoMonedaPorcion, DateTime valFechaVecPago) {
            decimal valResult = valMontoCuota;
            if (AplicaReconversionMonetaria()) {
                if (valCodigoMonedaPorcion == "VEF") {
                    valResult = ConvertirBolivarABolivarFuerte(valMontoCuota, valFechaVecPago);
                }
            } else {
                valResult = valMontoCuota;
            }
            return valResult;
        }

        /// <summary>
        /// True as soon as any portion's due date falls under a local currency code different from
        /// the return's CodigoMoneda. The index is pushed to Porciones to end the loop.
        /// </summary>
        private bool AplicaReconversionMonetaria() {
            bool valResult = false;
            string valMonedaLocalToPorciones = "";
            for (int i = 0; i < Porciones; i++) {
                valMonedaLocalToPorciones = CodigoMonedaLocalSegunFecha(mArrayPorciones[i].FechaVencPago);
                if (CodigoMoneda != valMonedaLocalToPorciones) {
                    valResult = true;
                    i = Porciones;
                }
            }
            return valResult;
        }

        /// <summary>
        /// A zero amount skips the currency call and is returned as zero.
        /// </summary>
        public decimal ConvertirBolivarABolivarFuerte(decimal valMonto, DateTime valFecha) {
            decimal valResult = valMonto;
            if (valMonto != 0) {
                valResult = clsMonedaLocalActual.ConvierteMontoALaFecha(valMonto, valFecha);
            }
            return valResult;
        }

        /// <summary>
        /// Same zero short-circuit, but the conversion call takes the extra arguments 3 and false
        /// that the plain amount conversion does not pass.
        /// </summary>
        public decimal ConvertirUnidadTributariaDeBsABsF(decimal valMonto, DateTime valFecha) {
            decimal valResult = valMonto;
            if (valMonto != 0) {
                valResult = clsMonedaLocalActual.ConvierteMontoALaFecha(valMonto, valFecha, 3, false);
            }
            return valResult;
        }

        /// <summary>
        /// Layout for returns not saved as F2006. It splits ImpuestoPorPagar instead of box 31 and
        /// clears only cash, bonds and certificates, because the DPN bond and cheque amounts belong
        /// to the F2006 layout.
        /// </summary>
        private void CalculaLasPorcionesOld(bool valCalculeLasPorciones, int valNumerodePorciones) {
            decimal valMontoTotalCuota;
            if (ImpuestoPorPagar != 0) {
                if (!valCalculeLasPorciones || LibMsg.YesNoMsg("Desea calcular las Porciones", "IMPORTANTE")) {
                    valMontoTotalCuota = LibMath.TruncToNDecimals(ImpuestoPorPagar / valNumerodePorciones, 0);
                    for (int i = 0; i < valNumerodePorciones; i++) {
                        mArrayPorciones[i].MontoEfectivo = ValorDeMontoCuota(valMontoTotalCuota, mArrayPorciones[i].CodigoMoneda, mArrayPorciones[i].FechaVencPago);
                        mArrayPorciones[i].MontoBonos = 0;
                        mArrayPorciones[i].MontoCertificados = 0;
                    }
                    mArrayPorciones[0].MontoEfectivo = ImpuestoPorPagar - valMontoTotalCuota * (valNumerodePorciones - 1);
                }
            } else {
                for (int i = 0; i < valNumerodePorciones; i++) {
                    mArrayPorciones[i].MontoEfectivo = 0;
                    mArrayPorciones[i].MontoBonos = 0;
                    mArrayPorciones[i].MontoCertificados = 0;
                }
            }
        }

        /// <summary>
        /// Compares the string form of the layout enum instead of the enum value itself to choose
        /// the F2006 or other split.
        /// </summary>
        private void EjecutaCalculoDePorciones(bool valCalculeLasPorciones, int valNumerodePorciones) {
            if(PlanillaGrabadaEnBaseAAsString == clsEPlanillaEPJ28.ToString(ePlanillaEPJ28.F2006)) {
                CalculaLasPorciones(valCalculeLasPorciones, valNumerodePorciones);
            } else {
                CalculaLasPorcionesOld(valCalculeLasPorciones, valNumerodePorciones);
            }
        }

        private void CalculaLasFechasDeLasPorciones(DateTime valFechaDesde, DateTime valFechaHasta, int valPorciones) {
            for (int i = 0; i < valPorciones; i++) {
                mArrayPorciones[i].FechaDesde = valFechaDesde;
                mArrayPorciones[i].FechaHasta = valFechaHasta;
            }
        }

        /// <summary>
        /// Due dates and portion currencies are assigned every time. Period dates and amounts are
        /// recalculated only when the layout's payable amount is positive. The split is run with
        /// false, so no confirmation is asked.
        /// </summary>
        public void RecalculaMatrizDePorciones(bool valCalculaLasFechas, DateTime valFechaDesde, DateTime valFechaHasta, int valPorciones) {
            decimal montoCalc = 0;
            if (PlanillaGrabadaEnBaseA == ePlanillaEPJ28.F2006) {
                montoCalc = mImpuestoAPagarLuegoCompensacionC31;
            } else {
                montoCalc = mImpuestoPorPagar;
            }
            CalcularFechaVencPagoYAsignaMonedaDeLasPorciones(valFechaHasta, valPorciones);
            if (montoCalc > 0) {
                if (valCalculaLasFechas) {
                    CalculaLasFechasDeLasPorciones(valFechaDesde, valFechaHasta, valPorciones);
                }
                EjecutaCalculoDePorciones(false, valPorciones);
            }
        }
        /// <summary>
        /// Adds cash, bonds and certificates of every portion. The F2006 layout also adds DPN bonds
        /// and manager's cheques.
        /// </summary>
        private decimal TotalMatriz() {
            decimal valResult = 0;
            for (int i = 0; i < Porciones; i++) {
                valResult = valResult + mArrayPorciones[i].MontoEfectivo + mArrayPorciones[i].MontoBonos + mArrayPorciones[i].MontoCertificados;
                if (PlanillaGrabadaEnBaseA == ePlanillaEPJ28.F2006) {
                    valResult = valResult + mArrayPorciones[i].MontoBonosDPN + mArrayPorciones[i].MontoChequeGerencia;
                }
            }
            return valResult;
        }

        /// <summary>
        /// Compares the portion total with the layout's payable amount. When reconversion applies,
        /// a mismatch is accepted and true is returned, since converted portions are in a different
        /// currency from the total.
        /// </summary>
        public bool ElTotalMatrizDePorcionesCoincideConTotalAPagar(bool valAplicaReconversionMonetaria) {
            bool valRes;
            decimal valTotalAPagar = 0;
            valRes = true;

            if (PlanillaGrabadaEnBaseA == ePlanillaEPJ28.F2006) {
                valTotalAPagar = ImpuestoAPagarLuegoCompensacionC31;
            } else {
                valTotalAPagar = ImpuestoPorPagar;
            }

            if (TotalMatriz() != valTotalAPagar && !valAplicaReconversionMonetaria) {
                valRes = false;
            }
            return valRes;
        }

        /// <summary>
        /// The question is asked only when box 31 is positive. Otherwise continuing is allowed. A
        /// No answer returns false.
        /// </summary>
        public bool ContinuarAunConDescuadre() {
            bool valResul = true;
            if (mImpuestoAPagarLuegoCompensacionC31 > 0) {
                valResul = LibMsg.YesNoMsg("El monto total de la suma de las porciones (Bs. " + LibConvert.ToStr(TotalMatriz()) +
                    ") no coincide con el monto del impuesto calculado en la planilla (Bs. " + LibConvert.ToStr(ImpuestoAPagarLuegoCompensacionC31) + "). Desea continuar", "ADVERTENCIA");
            }
            return valResul;
        }

        /// <summary>
        /// Detail portions are loaded only after the master return is found, so a missing return
        /// leaves the array untouched.
        /// </summary>
        public bool SearchAndSetPlanillaAndDetailByConsecutivoPlanilla(int valConsecutivoPlanilla) {
            if (SearchByConsecutivoPlanilla(valConsecutivoPlanilla, true)) {
                SearchAndSetDetailValuesWithDataSet();
                return true;
            }
            return false;
        }

        public bool BuscaLaPlanillaParaActualizarCamposEImprimir(int valConsecutivoPlanilla) {
            if (SearchAndSetPlanillaAndDetailByConsecutivoPlanilla(valConsecutivoPlanilla)) {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Resets dates, cash, bonds, certificates and currency of the first valNumerodePorciones
        /// entries. The DPN and cheque amounts are cleared only for the F2006 layout.
        /// </summary>
        private void LimpiaMatrizDePorciones(int valNumerodePorciones) {
            for (int i = 0; i < valNumerodePorciones; i++) {
                mArrayPorciones[i].FechaDesde = LibDate.EmptyDate();
                mArrayPorciones[i].FechaHasta = LibDate.EmptyDate();
                mArrayPorciones[i].MontoEfectivo = 0;
                mArrayPorciones[i].MontoBonos = 0;
                mArrayPorciones[i].MontoCertificados = 0;
                mArrayPorciones[i].FechaVencPago = LibDate.EmptyDate();
                mArrayPorciones[i].CodigoMoneda = "";
                if (PlanillaGrabadaEnBaseA == ePlanillaEPJ28.F2006) {
                    mArrayPorciones[i].MontoBonosDPN = 0;
                    mArrayPorciones[i].MontoChequeGerencia = 0;
                }
            }
        }
        #endregion Porciones

        #region Otros
        public static string IDPrefix {
            get {
                return "EPJ28";
            }
        }

        /// <summary>
        /// Extraterritorial counterpart of the estimated enrichment. Unlike the domestic version,
        /// it never writes a field and returns the stored ET estimate when manual calculation is
        /// on.
        /// </summary>
        private decimal CalculaEnriquecimientoExtraTerritorialNetoEstimado() {
            decimal valEnriquecNetoEstimado = 0;
            if (!CalculoManualEnriqEstim) {
                if (TipoDeTraslado == eTipoDeTrasladoEstimada.EnUT) {
                    valEnriquecNetoEstimado = clsLibDer.ValorRedondeadoOTruncado(ET_EnriquecGlobalNetoAjustado * clsLeyActual.BuscaPorcentajeInversionDeclaracionEstimada());
                } else {
                    valEnriquecNetoEstimado = clsLibDer.ValorRedondeadoOTruncado(ET_EnriquecGlobalNeto * clsLeyActual.BuscaPorcentajeInversionDeclaracionEstimada());
                }
            } else {
                valEnriquecNetoEstimado = ET_EnriquecNetoEstimado;
            }
            return valEnriquecNetoEstimado;
        }

        /// <summary>
        /// The world net income adds the ET estimate only when it is positive, so a negative ET
        /// value cannot lower the domestic taxable base. It uses the stored mEnriquecNetoGravable12
        /// field rather than recomputing box 12.
        /// </summary>
        private decimal CalculaRentaNetaMundial() {
            decimal valResult = 0;
            if (ET_EnriquecNetoEstimado > 0) {
                valResult = mEnriquecNetoGravable12 + ET_EnriquecNetoEstimado;
            } else {
                valResult = mEnriquecNetoGravable12;
            }
            return valResult;
        }

        /// <summary>
        /// Box 18 is the positive excess of liquidable tax over rebates. Box 19 below is the
        /// reverse excess, so at most one of them is nonzero, and both are zero when the two are
        /// equal.
        /// </summary>
        private decimal CalculaTotalImpuestoCasilla18() {
            decimal valResult = 0;
            if (CalculaTotalImpuestoLiquidable() > CalculaTotalRebajas1217()) {
                valResult = CalculaTotalImpuestoLiquidable() - CalculaTotalRebajas1217();
            }
            return valResult;
        }

        private decimal CalculaTotalCreditoDelEjercicioCasilla19() {
            decimal valResult = 0;
            if (CalculaTotalImpuestoLiquidable() < CalculaTotalRebajas1217()) {
                valResult = CalculaTotalRebajas1217() - CalculaTotalImpuestoLiquidable();
            }
            return valResult;
        }

        /// <summary>
        /// Tax after the IAE credit is floored at zero. Example: tax 500 with credit 700 gives 0,
        /// not -200.
        /// </summary>
        private decimal CalculaTotalImpuestoLuegoDeAplicarIAE() {
            decimal valResult = 0;
            if (TotalImpuestoCas18 >= CrImpuestoIAEDelEjercicio) {
                valResult = TotalImpuestoCas18 - CrImpuestoIAEDelEjercicio;
            }
            return valResult;
        }

        /// <summary>
        /// No floor here, so the transferable credit is negative when the credit used exceeds the
        /// excess.
        /// </summary>
        private decimal CalculaCreditoIAETrasladable() {
            return (TotalExcedente - CrImpuestoIAEDelEjercicio);
        }

        private decimal CalculaTotalCompensacionCasilla30() {
            decimal valResult = 0;
            valResult = clsLibDer.ValorRedondeadoOTruncado(CCP_Monto + CCA_Monto1 + CCA_Monto2 + Res_Monto1 + Res_Monto2 + Res_Monto3 + Res_Monto4);
            return valResult;
        }

        /// <summary>
        /// Both boxes are reset first so that a stale value from an earlier pass cannot survive.
        /// Example: 500 to reintegrate against 200 of compensation puts 300 in box 31. The second
        /// branch puts compensation minus the reintegrate amount in box 32. With nothing to
        /// reintegrate, box 32 combines excess paid, tax payable, box 19 credit and compensation.
        /// </summary>
        private decimal CalculaTotalDeLasCasillas31y32() {
            decimal valResult = 0;
            ImpuestoAPagarLuegoCompensacionC31 = 0;
            ImpPagadoExcesoNoCompensadoC32 = 0;
            if (ImpuestoPorReintegrar > TotalCompensacion) {
                ImpuestoAPagarLuegoCompensacionC31 = clsLibDer.ValorRedondeadoOTruncado(ImpuestoPorReintegrar - TotalCompensacion);
            } else if (ImpuestoPorReintegrar > 0) {
                ImpPagadoExcesoNoCompensadoC32 = clsLibDer.ValorRedondeadoOTruncado(TotalCompensacion - ImpuestoPorReintegrar);
            } else {
                ImpPagadoExcesoNoCompensadoC32 = clsLibDer.ValorRedondeadoOTruncado(TotalImpPagadoEnExceso - ImpuestoPorPagar + CreditoDelEjercicioCas19 + TotalCompensacion - ImpuestoPorReintegrar);
            }
            return valResult;
        }

        /// <summary>
        /// The applicable IAE credit is the smaller of the excess and box 18. Example: excess 300
        /// and box 18 of 500 gives 300.
        /// </summary>
        private decimal CalculaCreditoIAEAplicable() {
            decimal valResult = 0;
            if (TotalExcedente < TotalImpuestoCas18) {
                valResult = TotalExcedente;
            } else {
                valResult = TotalImpuestoCas18;
            }
            return valResult;
        }

        #endregion Otros
    }
}
