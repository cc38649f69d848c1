/*
 * Moves section C and section D of a DPN25 declaration between the insDPN25 data object and the
 * Syncfusion grids that display them, and sets up the sheet of grids C to L. InitializePlanilla
 * builds a new LibPlanilla, registers each section grid with a letter and four numbers, formats
 * the columns, and then fills every grid through OutPlanilla. The writing methods
 * (Set…WithNavigator) wrap their cell writes in InitWrite and EndWrite, pass amounts through
 * ConvertirMontoBsABsFSiAplica, and round every cell before closing. The reading methods
 * (SetNavigatorWith…) copy cells back with LibConvert.ToDec or the cell Text, with no InitWrite,
 * EndWrite or conversion call. The writers use insPlanillaGeneral, which InitializePlanilla
 * creates, and they read mAction to choose the EndWrite flag.
 */
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.Navigator;
using DefGen = LibCyretra.DefGen;
using LibCyretra.DefGen;

namespace Der {
    public partial class frmDPN25Input : LibCyretra.Navigator.LibFrmBaseInput {

        /// <summary>
        /// Fills the ten section grids, C through L, one after another in letter order, handing
        /// each output method its own grid.
        /// </summary>
        private void OutPlanilla() {
            OutPlanillaSeccionC(gcuSeccionC);
            OutPlanillaSeccionD(gcuSeccionD);
            OutPlanillaSeccionE(gcuSeccionE);
            OutPlanillaSeccionF(gcuSeccionF);
            OutPlanillaSeccionG(gcuSeccionG);
            OutPlanillaSeccionH(gcuSeccionH);
            OutPlanillaSeccionI(gcuSeccionI);
            OutPlanillaSeccionJ(gcuSeccionJ);
            OutPlanillaSeccionK(gcuSeccionK);
            OutPlanillaSeccionL(gcuSeccionL);
        }


        /// <summary>
        /// Builds the whole sheet: it registers every section first, then formats the columns, and
        /// only then fills the grids, so the formatting and output steps run against a sheet where
        /// all ten sections already exist.
        /// </summary>
        private void InitializePlanilla() {
            // A new LibPlanilla replaces any earlier one in this field, so sections registered on
            // a previous instance are no longer reachable through insPlanillaGeneral after this
            // line.
            insPlanillaGeneral = new LibPlanilla();
            // Each section is registered with its grid, its letter and four numbers that are
            // passed to InitializeSection exactly as written; changing a grid's rows or columns
            // may require changing these numbers too.
            insPlanillaGeneral.InitializeSection(gcuSeccionC, "C", 65, 6, 10, 5);
            insPlanillaGeneral.InitializeSection(gcuSeccionD, "D", 19, 3, 3, 2);
            insPlanillaGeneral.InitializeSection(gcuSeccionE, "E", 70, 2, 3, 2);
            insPlanillaGeneral.InitializeSection(gcuSeccionF, "F", 8, 2, 2, 2);
            insPlanillaGeneral.InitializeSection(gcuSeccionG, "G", 7, 2, 2, 2);
            insPlanillaGeneral.InitializeSection(gcuSeccionH, "H", 6, 3, 2, 2);
            insPlanillaGeneral.InitializeSection(gcuSeccionI, "I", 7, 3, 3, 1);
            insPlanillaGeneral.InitializeSection(gcuSeccionJ, "J", 6, 4, 3, 1);
            insPlanillaGeneral.InitializeSection(gcuSeccionK, "K", 5, 4, 3, 1);
            insPlanillaGeneral.InitializeSection(gcuSeccionL, "L", 7, 2, 2, 2);
            // Runs after all ten InitializeSection calls, so it sees the full set of registered
            // sections.
            FormatColumns();
            // Fills the grids last, once both the sections and the column formats are in place.
            OutPlanilla();
        }

        #region PlanillaSeccionC
        /// <summary>
        /// Writes every section C field of insDPN25 to a fixed [row, column] cell. Column 6 holds
        /// the single amount of each line, columns 3 to 6 hold the split amounts of rows 16 to 22,
        /// and columns 1 to 5 hold the list rows from 52 to 62. Rows 12, 15, 25, 32, 40, 45, 49 to
        /// 51, 53, 54, 57 and 58 are not touched here. SetNavigatorWithPlanillaSeccionC reads back
        /// these same cells, so a cell moved in one method must be moved in the other.
        /// </summary>
        private void SetPlanillaSeccionCWithNavigator(Syncfusion.Windows.Forms.Grid.GridControl refGrid) {
            // Opens the write on this grid; it is paired with the EndWrite call at the end, so any
            // new cell write belongs between the two.
            insPlanillaGeneral.InitWrite(refGrid);
            // Amounts pass through ConvertirMontoBsABsFSiAplica before they reach the cell; for
            // example, EnriqoPerdidaFiscalTerritorial is converted and lands in row 3, column 6.
            refGrid[3, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.EnriqoPerdidaFiscalTerritorial);
            refGrid[4, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.SueldosSalarios);
            refGrid[5, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.TotalSeccionDesgravamenes);
            refGrid[6, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.TotalEnriquecimientoNetoOPerdidaFiscal);
            refGrid[7, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.TotalPerdidas);
            refGrid[8, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.EnriqGravablePerdidaFiscal);
            refGrid[9, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.EnriqoPerdidaFiscalExtraTerrit);
            refGrid[10, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.RentaMundialGravableoPerdidaFiscal);
            refGrid[11, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.ImpuestoSegunTarifas);
            refGrid[13, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.ImpuestoAcredPagadoEnElExterior);
            refGrid[14, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.TotalImpuestoDeterminado);
            // Rows 16 and 17 fill columns 3, 4 and 6 and leave column 5 empty, while rows 18 to 22
            // fill all four columns from 3 to 6.
            refGrid[16, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.TBImp_EnriquecimientoGravable);
            refGrid[16, 4].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.TImpB_EnriquecimientoGravable);
            refGrid[16, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.TotalEnriquecimientoGravable);
            refGrid[17, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.TBImp_GananciasFortuitas);
            refGrid[17, 4].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.TImpB_GananciasFortuitas);
            refGrid[17, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.TotalGananciasFortuitas);
            refGrid[18, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.ExBImp_EnriquecimientoGravable);
            refGrid[18, 4].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.ExImpB_EnriquecimientoGravable);
            refGrid[18, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.Acr_EnriquecimientoGravable);
            refGrid[18, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.TotalEnriqGravableExtra);
            refGrid[19, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.BImp_DividendosMineros);
            refGrid[19, 4].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.ImpB_DividendosMineros);
            refGrid[19, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.Acr_DividendosMineros);
            refGrid[19, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.ImpProp_DividendosMineros);
            refGrid[20, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.BImp_DividendosPetroleros);
            refGrid[20, 4].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.ImpB_DividendosPetroleros);
            refGrid[20, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.Acr_DividendosPetroleros);
            refGrid[20, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.ImpProp_DividendosPetroleros);
            refGrid[21, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.BImp_OtrosDividendos);
            refGrid[21, 4].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.ImpB_OtrosDividendos);
            refGrid[21, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.Acr_OtrosDividendos);
            refGrid[21, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.ImpProp_OtrosDividendos);
            refGrid[22, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.ExBImp_GananciasFortuitas);
            refGrid[22, 4].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.ExImpB_GananciasFortuitas);
            refGrid[22, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.ExAcr_GananciasFortuitas);
            refGrid[22, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.ExImpProp_GananciasFortuitas);
            // Rows 23 and 24 go back to a single amount in column 6, after the block of split
            // rows.
            refGrid[23, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.TotalImpuestoProporcional);
            refGrid[24, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.TotalImpuestoAutoliqAntesRebajas);
            refGrid[26, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.MontoRebajaPersonal);
            refGrid[27, 5].CellValue = insDPN25.CargasDeFamilia;
            refGrid[27, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.TotalCargasDeFAmilia);
            refGrid[28, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.TotalFuturoMonto1);
            refGrid[29, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.NuevasInverActividadesIndusOAgro);
            refGrid[30, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.TotalRebajasAlImptoAutoliquidado);
            refGrid[31, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.TotalImpuestoDelEjercicio);
            refGrid[33, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.ImpuestosRetenidosEnElEjercicio);
            refGrid[34, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.AnticipoPorEnajDeInmuebles);
            refGrid[35, 5].CellValue = insDPN25.AnticipoImpPlanillaNro;
            refGrid[35, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.AnticipoPagadoEnEstimada);
            refGrid[36, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.ImpuestoPagadoEnDecSustituida);
            refGrid[37, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.TotalAnticipos);
            refGrid[38, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.TotalImpuesto);
            refGrid[39, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.CreditoDelEjercicio);
            refGrid[41, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.CrImpuestoIAEAcumulado);
            refGrid[42, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.CrImpuestoIAEDelEjercicio);
            refGrid[43, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.TotalImpuestoLuegoIAE);
            refGrid[44, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.CreditoIAETrasladable);
            refGrid[46, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.ImpPagadoExcesoEjercAnteriores);
            refGrid[47, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.ImpPagadoExcesoACompensar);
            refGrid[48, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.ImpuestoAPagarLuegoCompensacion);
            // Row 52 holds a single CCP entry across columns 1 to 4, and only the amount in column
            // 4 is converted.
            refGrid[52, 1].CellValue = insDPN25.CCP_NroDeclaracion;
            refGrid[52, 2].CellValue = insDPN25.CCP_Tributo;
            refGrid[52, 3].CellValue = insDPN25.CCP_Ejercicio;
            refGrid[52, 4].CellValue =ConvertirMontoBsABsFSiAplica( insDPN25.CCP_Monto);
            // The two CCA entries use rows 55 and 56 with the same column layout, and only the
            // amount in column 5 is converted. A third entry would need its own row here and
            // matching read lines in SetNavigatorWithPlanillaSeccionC.
            refGrid[55, 1].CellValue = insDPN25.CCA_RifCedente1;
            refGrid[55, 2].CellValue = insDPN25.CCA_NroDeclaracion1;
            refGrid[55, 3].CellValue = insDPN25.CCA_Tributo1;
            refGrid[55, 4].CellValue = insDPN25.CCA_Ejercicio1;
            refGrid[55, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.CCA_Monto1);
            refGrid[56, 1].CellValue = insDPN25.CCA_RifCedente2;
            refGrid[56, 2].CellValue = insDPN25.CCA_NroDeclaracion2;
            refGrid[56, 3].CellValue = insDPN25.CCA_Tributo2;
            refGrid[56, 4].CellValue = insDPN25.CCA_Ejercicio2;
            refGrid[56, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.CCA_Monto2);
            // Four Res entries fill rows 59 to 62, one row each; the resolution type, RIF, number
            // and date go in as stored, and only the amount in column 5 is converted.
            refGrid[59, 1].CellValue = insDPN25.Res_TipoResolucion1;
            refGrid[59, 2].CellValue = insDPN25.Res_RifCedente1;
            refGrid[59, 3].CellValue = insDPN25.Res_NroResolucion1;
            refGrid[59, 4].CellValue = insDPN25.Res_Fecha1;
            refGrid[59, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.Res_Monto1);
            refGrid[60, 1].CellValue = insDPN25.Res_TipoResolucion2;
            refGrid[60, 2].CellValue = insDPN25.Res_RifCedente2;
            refGrid[60, 3].CellValue = insDPN25.Res_NroResolucion2;
            refGrid[60, 4].CellValue = insDPN25.Res_Fecha2;
            refGrid[60, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.Res_Monto2);
            refGrid[61, 1].CellValue = insDPN25.Res_TipoResolucion3;
            refGrid[61, 2].CellValue = insDPN25.Res_RifCedente3;
            refGrid[61, 3].CellValue = insDPN25.Res_NroResolucion3;
            refGrid[61, 4].CellValue = insDPN25.Res_Fecha3;
            refGrid[61, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.Res_Monto3);
            refGrid[62, 1].CellValue = insDPN25.Res_TipoResolucion4;
            refGrid[62, 2].CellValue = insDPN25.Res_RifCedente4;
            refGrid[62, 3].CellValue = insDPN25.Res_NroResolucion4;
            refGrid[62, 4].CellValue = insDPN25.Res_Fecha4;
            refGrid[62, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.Res_Monto4);
            // The three closing totals in rows 63 to 65 come after the list rows and use column 6
            // again.
            refGrid[63, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.TotalCompensacion);
            refGrid[64, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.ImpuestoAPagarLuegoCompensacionC47);
            refGrid[65, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.ImpPagadoExcesoNoCompensado);
            // Rounding runs after every cell has been set, so it covers every value written above,
            // and it runs before EndWrite closes the write.
            RedondeaTodasLasCasillasSiAplica(refGrid);
            // The second argument is true only when mAction is Consultar, Imprimir or Reimprimir,
            // and false for any other action.
            insPlanillaGeneral.EndWrite(refGrid, mAction == eAccionSR.Consultar || mAction == eAccionSR.Imprimir || mAction == eAccionSR.Reimprimir);
        }

        /// <summary>
        /// Copies section C back from the grid into insDPN25, cell for cell, from the same
        /// coordinates that SetPlanillaSeccionCWithNavigator writes. Amounts go through
        /// LibConvert.ToDec on CellValue, and the identifier, period and date fields are taken from
        /// the cell Text. This method makes no InitWrite, EndWrite or rounding call.
        /// </summary>
        private void SetNavigatorWithPlanillaSeccionC(Syncfusion.Windows.Forms.Grid.GridControl refGrid) {
            // The value is stored as LibConvert.ToDec returns it from the cell, with no conversion
            // call on the way back.
            insDPN25.EnriqoPerdidaFiscalTerritorial = LibConvert.ToDec(refGrid[3, 6].CellValue);
            insDPN25.SueldosSalarios = LibConvert.ToDec(refGrid[4, 6].CellValue);
            insDPN25.TotalSeccionDesgravamenes = LibConvert.ToDec(refGrid[5, 6].CellValue);
            insDPN25.TotalEnriquecimientoNetoOPerdidaFiscal = LibConvert.ToDec(refGrid[6, 6].CellValue);
            insDPN25.TotalPerdidas = LibConvert.ToDec(refGrid[7, 6].CellValue);
            insDPN25.EnriqGravablePerdidaFiscal = LibConvert.ToDec(refGrid[8, 6].CellValue);
            insDPN25.EnriqoPerdidaFiscalExtraTerrit = LibConvert.ToDec(refGrid[9, 6].CellValue);
            insDPN25.RentaMundialGravableoPerdidaFiscal = LibConvert.ToDec(refGrid[10, 6].CellValue);
            insDPN25.ImpuestoSegunTarifas = LibConvert.ToDec(refGrid[11, 6].CellValue);
            insDPN25.ImpuestoAcredPagadoEnElExterior = LibConvert.ToDec(refGrid[13, 6].CellValue);
            insDPN25.TotalImpuestoDeterminado = LibConvert.ToDec(refGrid[14, 6].CellValue);
            // For rows 16 to 22, each column (3, 4, 5 and 6) feeds its own property, in the same
            // cells that the writer uses.
            insDPN25.TBImp_EnriquecimientoGravable = LibConvert.ToDec(refGrid[16, 3].CellValue);
            insDPN25.TImpB_EnriquecimientoGravable = LibConvert.ToDec(refGrid[16, 4].CellValue);
            insDPN25.TotalEnriquecimientoGravable = LibConvert.ToDec(refGrid[16, 6].CellValue);
            insDPN25.TBImp_GananciasFortuitas = LibConvert.ToDec(refGrid[17, 3].CellValue);
            insDPN25.TImpB_GananciasFortuitas = LibConvert.ToDec(refGrid[17, 4].CellValue);
            insDPN25.TotalGananciasFortuitas = LibConvert.ToDec(refGrid[17, 6].CellValue);
            insDPN25.ExBImp_EnriquecimientoGravable = LibConvert.ToDec(refGrid[18, 3].CellValue);
            insDPN25.ExImpB_EnriquecimientoGravable = LibConvert.ToDec(refGrid[18, 4].CellValue);
            insDPN25.Acr_EnriquecimientoGravable = LibConvert.ToDec(refGrid[18, 5].CellValue);
            insDPN25.TotalEnriqGravableExtra = LibConvert.ToDec(refGrid[18, 6].CellValue);
            insDPN25.BImp_DividendosMineros = LibConvert.ToDec(refGrid[19, 3].CellValue);
            insDPN25.ImpB_DividendosMineros = LibConvert.ToDec(refGrid[19, 4].CellValue);
            insDPN25.Acr_DividendosMineros = LibConvert.ToDec(refGrid[19, 5].CellValue);
            insDPN25.ImpProp_DividendosMineros = LibConvert.ToDec(refGrid[19, 6].CellValue);
            insDPN25.BImp_DividendosPetroleros = LibConvert.ToDec(refGrid[20, 3].CellValue);
            insDPN25.ImpB_DividendosPetroleros = LibConvert.ToDec(refGrid[20, 4].CellValue);
            insDPN25.Acr_DividendosPetroleros = LibConvert.ToDec(refGrid[20, 5].CellValue);
            insDPN25.ImpProp_DividendosPetroleros = LibConvert.ToDec(refGrid[20, 6].CellValue);
            insDPN25.BImp_OtrosDividendos = LibConvert.ToDec(refGrid[21, 3].CellValue);
            insDPN25.ImpB_OtrosDividendos = LibConvert.ToDec(refGrid[21, 4].CellValue);
            insDPN25.Acr_OtrosDividendos = LibConvert.ToDec(refGrid[21, 5].CellValue);
            insDPN25.ImpProp_OtrosDividendos = LibConvert.ToDec(refGrid[21, 6].CellValue);
            insDPN25.ExBImp_GananciasFortuitas = LibConvert.ToDec(refGrid[22, 3].CellValue);
            insDPN25.ExImpB_GananciasFortuitas = LibConvert.ToDec(refGrid[22, 4].CellValue);
            insDPN25.ExAcr_GananciasFortuitas = LibConvert.ToDec(refGrid[22, 5].CellValue);
            insDPN25.ExImpProp_GananciasFortuitas = LibConvert.ToDec(refGrid[22, 6].CellValue);
            insDPN25.TotalImpuestoProporcional = LibConvert.ToDec(refGrid[23, 6].CellValue);
            insDPN25.TotalImpuestoAutoliqAntesRebajas = LibConvert.ToDec(refGrid[24, 6].CellValue);
            insDPN25.MontoRebajaPersonal = LibConvert.ToDec(refGrid[26, 6].CellValue);
            // CargasDeFamilia is read through LibConvert.ToDec, although the writer puts it into
            // the cell without any conversion.
            insDPN25.CargasDeFamilia = LibConvert.ToDec(refGrid[27, 5].CellValue);
            insDPN25.TotalCargasDeFAmilia = LibConvert.ToDec(refGrid[27, 6].CellValue);
            insDPN25.TotalFuturoMonto1 = LibConvert.ToDec(refGrid[28, 6].CellValue);
            insDPN25.NuevasInverActividadesIndusOAgro = LibConvert.ToDec(refGrid[29, 6].CellValue);
            insDPN25.TotalRebajasAlImptoAutoliquidado = LibConvert.ToDec(refGrid[30, 6].CellValue);
            insDPN25.TotalImpuestoDelEjercicio = LibConvert.ToDec(refGrid[31, 6].CellValue);
            insDPN25.ImpuestosRetenidosEnElEjercicio = LibConvert.ToDec(refGrid[33, 6].CellValue);
            insDPN25.AnticipoPorEnajDeInmuebles = LibConvert.ToDec(refGrid[34, 6].CellValue);
            insDPN25.AnticipoImpPlanillaNro = refGrid[35, 5].Text;
            insDPN25.AnticipoPagadoEnEstimada = LibConvert.ToDec(refGrid[35, 6].CellValue);
            insDPN25.ImpuestoPagadoEnDecSustituida = LibConvert.ToDec(refGrid[36, 6].CellValue);
            insDPN25.TotalAnticipos = LibConvert.ToDec(refGrid[37, 6].CellValue);
            insDPN25.TotalImpuesto = LibConvert.ToDec(refGrid[38, 6].CellValue);
            insDPN25.CreditoDelEjercicio = LibConvert.ToDec(refGrid[39, 6].CellValue);
            insDPN25.CrImpuestoIAEAcumulado = LibConvert.ToDec(refGrid[41, 6].CellValue);
            insDPN25.CrImpuestoIAEDelEjercicio = LibConvert.ToDec(refGrid[42, 6].CellValue);
            insDPN25.TotalImpuestoLuegoIAE = LibConvert.ToDec(refGrid[43, 6].CellValue);
            insDPN25.CreditoIAETrasladable = LibConvert.ToDec(refGrid[44, 6].CellValue);
            insDPN25.ImpPagadoExcesoEjercAnteriores = LibConvert.ToDec(refGrid[46, 6].CellValue);
            insDPN25.ImpPagadoExcesoACompensar = LibConvert.ToDec(refGrid[47, 6].CellValue);
            insDPN25.ImpuestoAPagarLuegoCompensacion = LibConvert.ToDec(refGrid[48, 6].CellValue);
            // Each text field of the CCP, CCA and Res rows is read from Text, and only the amount
            // column of each row goes through LibConvert.ToDec.
            insDPN25.CCP_NroDeclaracion = refGrid[52, 1].Text;
            insDPN25.CCP_Tributo = refGrid[52, 2].Text;
            insDPN25.CCP_Ejercicio = refGrid[52, 3].Text;
            insDPN25.CCP_Monto = LibConvert.ToDec(refGrid[52, 4].CellValue);
            insDPN25.CCA_RifCedente1 = refGrid[55, 1].Text;
            insDPN25.CCA_NroDeclaracion1 = refGrid[55, 2].Text;
            insDPN25.CCA_Tributo1 = refGrid[55, 3].Text;
            insDPN25.CCA_Ejercicio1 = refGrid[55, 4].Text;
            insDPN25.CCA_Monto1 = LibConvert.ToDec(refGrid[55, 5].CellValue);
            insDPN25.CCA_RifCedente2 = refGrid[56, 1].Text;
            insDPN25.CCA_NroDeclaracion2 = refGrid[56, 2].Text;
            insDPN25.CCA_Tributo2 = refGrid[56, 3].Text;
            insDPN25.CCA_Ejercicio2 = refGrid[56, 4].Text;
            insDPN25.CCA_Monto2 = LibConvert.ToDec(refGrid[56, 5].CellValue);
            // The four Res rows are read back in the same order and at the same columns as they
            // are written, so Res_FechaN keeps the text shown in column 4.
            insDPN25.Res_TipoResolucion1 = refGrid[59, 1].Text;
            insDPN25.Res_RifCedente1 = refGrid[59, 2].Text;
            insDPN25.Res_NroResolucion1 = refGrid[59, 3].Text;
            insDPN25.Res_Fecha1 = refGrid[59, 4].Text;
            insDPN25.Res_Monto1 = LibConvert.ToDec(refGrid[59, 5].CellValue);
            insDPN25.Res_TipoResolucion2 = refGrid[60, 1].Text;
            insDPN25.Res_RifCedente2 = refGrid[60, 2].Text;
            insDPN25.Res_NroResolucion2 = refGrid[60, 3].Text;
            insDPN25.Res_Fecha2 = refGrid[60, 4].Text;
            insDPN25.Res_Monto2 =  LibConvert.ToDec(refGrid[60, 5].CellValue);
            insDPN25.Res_TipoResolucion3 = refGrid[61, 1].Text;
            insDPN25.Res_RifCedente3 = refGrid[61, 2].Text;
            insDPN25.Res_NroResolucion3 = refGrid[61, 3].Text;
            insDPN25.Res_Fecha3 = refGrid[61, 4].Text;
            insDPN25.Res_Monto3 = LibConvert.ToDec(refGrid[61, 5].CellValue);
            insDPN25.Res_TipoResolucion4 = refGrid[62, 1].Text;
            insDPN25.Res_RifCedente4 = refGrid[62, 2].Text;
            insDPN25.Res_NroResolucion4 = refGrid[62, 3].Text;
            insDPN25.Res_Fecha4 = refGrid[62, 4].Text;
            insDPN25.Res_Monto4 = LibConvert.ToDec(refGrid[62, 5].CellValue);
            // The totals in rows 63 to 65 are read like any other cell, so whatever the grid holds
            // there replaces the value stored in insDPN25.
            insDPN25.TotalCompensacion = LibConvert.ToDec(refGrid[63, 6].CellValue);
            insDPN25.ImpuestoAPagarLuegoCompensacionC47 = LibConvert.ToDec(refGrid[64, 6].CellValue);
            insDPN25.ImpPagadoExcesoNoCompensado = LibConvert.ToDec(refGrid[65, 6].CellValue);
        }
        #endregion

        #region PlanillaSeccionD
        /// <summary>
        /// Writes the inflation adjustment entries to rows beginning at row 3, so entry i lands in
        /// row 3 + i, with the amount to adjust in column 2 and the adjustment in column 3. Rows 7,
        /// 13, 18 and 19 skip their entry and instead receive computed totals in column 3. For
        /// example, i = 4 reaches row 7 and is skipped, while i = 5 is written to row 8.
        /// </summary>
        private void SetPlanillaSeccionDWithNavigator(Syncfusion.Windows.Forms.Grid.GridControl refGrid) {
            // Starts at row 3, the row of entry 0; the counter moves in step with i, so the row
            // always stays 3 + i.
            int iCounter = 3;
            insPlanillaGeneral.InitWrite(refGrid);
            // The loop is bounded by NumeroDeFilasDPNReajustePorInflacion. When that count is
            // zero, no entry rows are written, but the four totals below are still written.
            for (int i = 0; i < insDPN25.NumeroDeFilasDPNReajustePorInflacion; ++i) {
                // These four rows are kept free for the sub-totals and the total that are written
                // after the loop; for example, entries 15 and 16 would fall on rows 18 and 19 and
                // are skipped.
                if (iCounter != 7 && iCounter != 13 && iCounter != 18 && iCounter != 19) {
                    refGrid[iCounter, 2].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.ArrayDPNReajustePorInflacion[i].MontoAReajustar);
                    refGrid[iCounter, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.ArrayDPNReajustePorInflacion[i].MontoReajustePorInflacion);
                }
                // The increment sits outside the if, so a skipped row still uses up its entry
                // index and the rows that follow do not shift.
                ++iCounter;
            }
            // The sub-totals come from insDPN25 methods rather than from the grid, and they go
            // only into column 3; column 2 of these rows is not written here.
            refGrid[7, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.SubTotalActivos());
            refGrid[13, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.SubTotalPasivos());
            refGrid[18, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.SubTotalPatrimonio());
            // The overall total goes in row 19, the last of the rows reserved above.
            refGrid[19, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPN25.TotalReajustePorInflacion());
            // Rounding covers the entry cells and the four totals together, once all of them are
            // written.
            RedondeaTodasLasCasillasSiAplica(refGrid);
            // As in section C, the flag is true only for the Consultar, Imprimir and Reimprimir
            // actions.
            insPlanillaGeneral.EndWrite(refGrid, mAction == eAccionSR.Consultar || mAction == eAccionSR.Imprimir || mAction == eAccionSR.Reimprimir);
        }

        /// <summary>
        /// Reads section D back in three blocks. Rows 3 to 7 go to entries 0 to 4, rows 9 to 13 go
        /// to entries 6 to 10, and rows 15 to 17 go to entries 12 to 14. Rows 8 and 14 are title
        /// rows with no input, so entries 5 and 11 are not read; rows 7 and 13 are the Sub-Total
        /// rows, and no sum reads entries 4 and 10.
        /// </summary>
        private void SetNavigatorWithPlanillaSeccionD(Syncfusion.Windows.Forms.Grid.GridControl refGrid) {
            // The index ranges are fixed and do not depend on
            // NumeroDeFilasDPNReajustePorInflacion, so ArrayDPNReajustePorInflacion needs at least
            // 15 entries, indexes 0 to 14. Rows 18 and 19 are never read here.
            int iCounter = 3;
            for (int i = 0; i < 5; ++i) {
                insDPN25.ArrayDPNReajustePorInflacion[i].MontoAReajustar = LibConvert.ToDec(refGrid[iCounter, 2].CellValue);
                insDPN25.ArrayDPNReajustePorInflacion[i].MontoReajustePorInflacion = LibConvert.ToDec(refGrid[iCounter, 3].CellValue);
                ++iCounter;
            }
            // The first loop leaves the counter at 8; resetting it to 9 skips row 8 and keeps
            // entry 6 aligned with row 9.
            iCounter = 9;
            for (int i = 6; i < 11; ++i) {
                insDPN25.ArrayDPNReajustePorInflacion[i].MontoAReajustar = LibConvert.ToDec(refGrid[iCounter, 2].CellValue);
                insDPN25.ArrayDPNReajustePorInflacion[i].MontoReajustePorInflacion = LibConvert.ToDec(refGrid[iCounter, 3].CellValue);
                ++iCounter;
            }
            // The second loop leaves the counter at 14; resetting it to 15 skips row 14, and the
            // last loop stops after row 17 with entry 14.
            iCounter = 15;
            for (int i = 12; i < 15; ++i) {
                insDPN25.ArrayDPNReajustePorInflacion[i].MontoAReajustar = LibConvert.ToDec(refGrid[iCounter, 2].CellValue);
                insDPN25.ArrayDPNReajustePorInflacion[i].MontoReajustePorInflacion = LibConvert.ToDec(refGrid[iCounter, 3].CellValue);
                ++iCounter;
            }
        }
        #endregion
    }
}
