/*
 * Copies a tax return's sections C to F between the record insDPJ26 and Syncfusion grids, in both
 * directions. The writers (SetPlanilla…WithNavigator) open with InitWrite and copy array entries
 * to fixed rows. They pass most amounts through ConvertirMontoBsABsFSiAplica, then overwrite total
 * rows with values the record computes, round, and close with EndWrite. The readers
 * (SetNavigatorWith…) copy cells back with LibConvert.ToDec and skip the rows that hold computed
 * totals, so those array positions keep the values already in the record. Row numbers are
 * hard-coded and must agree between a section's writer and reader, so moving a grid row means
 * changing both. Section C has two readers for two grid layouts that differ by one column and in
 * row order.
 */
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;
using Syncfusion.Windows.Forms.Grid;
using System.Resources;
using System.Windows.Forms;
namespace Der
{
    /// <summary>
    /// <para>Clase: frmDPJ26Input</para>
    /// <para>Propï»¿ï»¿ósito: Clase frmDPJ26</para>
    /// </summary>
    public partial class frmDPJ26Input : LibFrmBaseInput
    {
        /// <summary>
        /// Reads the older section C layout, where every total sits in column 5. Rows 9, 12, 22,
        /// 27, 35 and 40 are never read, so nothing in them reaches a field. Every amount is
        /// converted with LibConvert.ToDec from CellValue.
        /// </summary>
        private void SetNavigatorWithPlanillaSeccionC(GridControl refGrid)
        {
            this.insDPJ26.EnriqoPerdidaFiscalTerritorial = LibConvert.ToDec(refGrid[3, 5].CellValue);
            this.insDPJ26.TotalPerdidas = LibConvert.ToDec(refGrid[4, 5].CellValue);
            this.insDPJ26.EnriqGravablePerdidaFiscal = LibConvert.ToDec(refGrid[5, 5].CellValue);
            this.insDPJ26.EnriqoPerdidaFiscalExtraTerrit = LibConvert.ToDec(refGrid[6, 5].CellValue);
            this.insDPJ26.RentaMundialGravableoPerdidaFiscal = LibConvert.ToDec(refGrid[7, 5].CellValue);
            this.insDPJ26.ImpuestoSegunTarifas = LibConvert.ToDec(refGrid[8, 5].CellValue);
            this.insDPJ26.ImpuestoAcredPagadoEnElExterior = LibConvert.ToDec(refGrid[10, 5].CellValue);
            this.insDPJ26.TotalImpuestoDeterminado = LibConvert.ToDec(refGrid[11, 5].CellValue);

            // Rows 13 and 14 hold base and tax in columns 2 and 3 with the total in column 5. Rows
            // 15 to 19 add a credited amount in column 4, so column 4 is read only from row 15 on.
            this.insDPJ26.TBImp_EnriquecimientoGravable = LibConvert.ToDec(refGrid[13, 2].CellValue);
            this.insDPJ26.TImpB_EnriquecimientoGravable = LibConvert.ToDec(refGrid[13, 3].CellValue);
            this.insDPJ26.TotalEnriquecimientoGravable = LibConvert.ToDec(refGrid[13, 5].CellValue);
            this.insDPJ26.TBImp_GananciasFortuitas = LibConvert.ToDec(refGrid[14, 2].CellValue);
            this.insDPJ26.TImpB_GananciasFortuitas = LibConvert.ToDec(refGrid[14, 3].CellValue);
            this.insDPJ26.TotalGananciasFortuitas = LibConvert.ToDec(refGrid[14, 5].CellValue);
            this.insDPJ26.ExBImp_EnriquecimientoGravable = LibConvert.ToDec(refGrid[15, 2].CellValue);
            this.insDPJ26.ExImpB_EnriquecimientoGravable = LibConvert.ToDec(refGrid[15, 3].CellValue);
            this.insDPJ26.Acr_EnriquecimientoGravable = LibConvert.ToDec(refGrid[15, 4].CellValue);
            this.insDPJ26.TotalEnriqGravableExtra = LibConvert.ToDec(refGrid[15, 5].CellValue);
            this.insDPJ26.BImp_DividendosMineros = LibConvert.ToDec(refGrid[16, 2].CellValue);
            this.insDPJ26.ImpB_DividendosMineros = LibConvert.ToDec(refGrid[16, 3].CellValue);
            this.insDPJ26.Acr_DividendosMineros = LibConvert.ToDec(refGrid[16, 4].CellValue);
            this.insDPJ26.ImpProp_DividendosMineros = LibConvert.ToDec(refGrid[16, 5].CellValue);
            this.insDPJ26.BImp_DividendosPetroleros = LibConvert.ToDec(refGrid[17, 2].CellValue);
            this.insDPJ26.ImpB_DividendosPetroleros = LibConvert.ToDec(refGrid[17, 3].CellValue);
            this.insDPJ26.Acr_DividendosPetroleros = LibConvert.ToDec(refGrid[17, 4].CellValue);
            this.insDPJ26.ImpProp_DividendosPetroleros = LibConvert.ToDec(refGrid[17, 5].CellValue);
            this.insDPJ26.BImp_OtrosDividendos = LibConvert.ToDec(refGrid[18, 2].CellValue);
            this.insDPJ26.ImpB_OtrosDividendos = LibConvert.ToDec(refGrid[18, 3].CellValue);
            this.insDPJ26.Acr_OtrosDividendos = LibConvert.ToDec(refGrid[18, 4].CellValue);
            this.insDPJ26.ImpProp_OtrosDividendos = LibConvert.ToDec(refGrid[18, 5].CellValue);
            this.insDPJ26.ExBImp_GananciasFortuitas = LibConvert.ToDec(refGrid[19, 2].CellValue);
            this.insDPJ26.ExImpB_GananciasFortuitas = LibConvert.ToDec(refGrid[19, 3].CellValue);
            this.insDPJ26.ExAcr_GananciasFortuitas = LibConvert.ToDec(refGrid[19, 4].CellValue);
            this.insDPJ26.ExImpProp_GananciasFortuitas = LibConvert.ToDec(refGrid[19, 5].CellValue);
            this.insDPJ26.TotalImpuestoProporcional = LibConvert.ToDec(refGrid[20, 5].CellValue);
            this.insDPJ26.TotalImpuestoAutoliqAntesRebajas = LibConvert.ToDec(refGrid[21, 5].CellValue);
            // In this layout the reductions (rows 23–26) come before withheld taxes and advances
            // (rows 28–32). The Nw layout reverses that order, so the same field maps to different
            // rows in the two readers.
            this.insDPJ26.RebajasPorInversiones = LibConvert.ToDec(refGrid[23, 5].CellValue);
            this.insDPJ26.OtrasRebajas = LibConvert.ToDec(refGrid[24, 5].CellValue);
            this.insDPJ26.TotalRebajasAlImptoAutoliquidado = LibConvert.ToDec(refGrid[25, 5].CellValue);
            this.insDPJ26.TotalImpuestoDelEjercicio = LibConvert.ToDec(refGrid[26, 5].CellValue);
            this.insDPJ26.ImpuestosRetenidosEnElEjercicio = LibConvert.ToDec(refGrid[28, 5].CellValue);
            this.insDPJ26.AnticipoPorEnajDeInmuebles = LibConvert.ToDec(refGrid[29, 5].CellValue);
            // Copied as raw Text with no conversion, so an empty cell gives whatever Text the grid
            // returns for it.
            this.insDPJ26.AnticipoImpPlanillaNro = refGrid[30, 4].Text;
            this.insDPJ26.AnticipoPagadoEnEstimada = LibConvert.ToDec(refGrid[30, 5].CellValue);
            this.insDPJ26.ImpuestoPagadoEnDecSustituida = LibConvert.ToDec(refGrid[31, 5].CellValue);
            this.insDPJ26.TotalAnticipos = LibConvert.ToDec(refGrid[32, 5].CellValue);
            this.insDPJ26.TotalImpuesto = LibConvert.ToDec(refGrid[33, 5].CellValue);
            this.insDPJ26.CreditoDelEjercicio = LibConvert.ToDec(refGrid[34, 5].CellValue);
            this.insDPJ26.CrImpuestoIAEAcumulado = LibConvert.ToDec(refGrid[36, 5].CellValue);
            this.insDPJ26.CrImpuestoIAEDelEjercicio = LibConvert.ToDec(refGrid[37, 5].CellValue);
            this.insDPJ26.TotalImpuestoLuegoIAE = LibConvert.ToDec(refGrid[38, 5].CellValue);
            this.insDPJ26.CreditoIAETrasladable = LibConvert.ToDec(refGrid[39, 5].CellValue);
            // The excess-payment block ends at row 44, which fills ImpPagadoExcesoNoCompensado
            // here. The Nw reader takes that field from row 60 instead.
            this.insDPJ26.ImpPagadoExcesoEjercAnteriores = LibConvert.ToDec(refGrid[41, 5].CellValue);
            this.insDPJ26.ImpPagadoExcesoACompensar = LibConvert.ToDec(refGrid[42, 5].CellValue);
            this.insDPJ26.ImpuestoAPagarLuegoCompensacion = LibConvert.ToDec(refGrid[43, 5].CellValue);
            this.insDPJ26.ImpPagadoExcesoNoCompensado = LibConvert.ToDec(refGrid[44, 5].CellValue);
        }

        /// <summary>
        /// Reads the newer section C layout, with every column one to the right of the older
        /// reader: value column 6 and breakdown columns 3 to 5. For example, TotalPerdidas comes
        /// from [4, 6] here and from [4, 5] there. Beyond the shared fields it reads the
        /// substitute-return number, the compensation entries in rows 47 to 57 and the totals in
        /// rows 58 to 60.
        /// </summary>
        private void SetNavigatorWithPlanillaSeccionCNw(GridControl refGrid)
        {
            this.insDPJ26.EnriqoPerdidaFiscalTerritorial = LibConvert.ToDec(refGrid[3, 6].CellValue);
            this.insDPJ26.TotalPerdidas = LibConvert.ToDec(refGrid[4, 6].CellValue);
            this.insDPJ26.EnriqGravablePerdidaFiscal = LibConvert.ToDec(refGrid[5, 6].CellValue);
            this.insDPJ26.EnriqoPerdidaFiscalExtraTerrit = LibConvert.ToDec(refGrid[6, 6].CellValue);
            this.insDPJ26.RentaMundialGravableoPerdidaFiscal = LibConvert.ToDec(refGrid[7, 6].CellValue);
            this.insDPJ26.ImpuestoSegunTarifas = LibConvert.ToDec(refGrid[8, 6].CellValue);
            this.insDPJ26.ImpuestoAcredPagadoEnElExterior = LibConvert.ToDec(refGrid[10, 6].CellValue);
            this.insDPJ26.TotalImpuestoDeterminado = LibConvert.ToDec(refGrid[11, 6].CellValue);

            this.insDPJ26.TBImp_EnriquecimientoGravable = LibConvert.ToDec(refGrid[13, 3].CellValue);
            this.insDPJ26.TImpB_EnriquecimientoGravable = LibConvert.ToDec(refGrid[13, 4].CellValue);
            this.insDPJ26.TotalEnriquecimientoGravable = LibConvert.ToDec(refGrid[13, 6].CellValue);
            this.insDPJ26.TBImp_GananciasFortuitas = LibConvert.ToDec(refGrid[14, 3].CellValue);
            this.insDPJ26.TImpB_GananciasFortuitas = LibConvert.ToDec(refGrid[14, 4].CellValue);
            this.insDPJ26.TotalGananciasFortuitas = LibConvert.ToDec(refGrid[14, 6].CellValue);
            this.insDPJ26.ExBImp_EnriquecimientoGravable = LibConvert.ToDec(refGrid[15, 3].CellValue);
            this.insDPJ26.ExImpB_EnriquecimientoGravable = LibConvert.ToDec(refGrid[15, 4].CellValue);
            this.insDPJ26.Acr_EnriquecimientoGravable = LibConvert.ToDec(refGrid[15, 5].CellValue);
            this.insDPJ26.TotalEnriqGravableExtra = LibConvert.ToDec(refGrid[15, 6].CellValue);
            this.insDPJ26.BImp_DividendosMineros = LibConvert.ToDec(refGrid[16, 3].CellValue);
            this.insDPJ26.ImpB_DividendosMineros = LibConvert.ToDec(refGrid[16, 4].CellValue);
            this.insDPJ26.Acr_DividendosMineros = LibConvert.ToDec(refGrid[16, 5].CellValue);
            this.insDPJ26.ImpProp_DividendosMineros = LibConvert.ToDec(refGrid[16, 6].CellValue);
            this.insDPJ26.BImp_DividendosPetroleros = LibConvert.ToDec(refGrid[17, 3].CellValue);
            this.insDPJ26.ImpB_DividendosPetroleros = LibConvert.ToDec(refGrid[17, 4].CellValue);
            this.insDPJ26.Acr_DividendosPetroleros = LibConvert.ToDec(refGrid[17, 5].CellValue);
            this.insDPJ26.ImpProp_DividendosPetroleros = LibConvert.ToDec(refGrid[17, 6].CellValue);
            this.insDPJ26.BImp_OtrosDividendos = LibConvert.ToDec(refGrid[18, 3].CellValue);
            this.insDPJ26.ImpB_OtrosDividendos = LibConvert.ToDec(refGrid[18, 4].CellValue);
            this.insDPJ26.Acr_OtrosDividendos = LibConvert.ToDec(refGrid[18, 5].CellValue);
            this.insDPJ26.ImpProp_OtrosDividendos = LibConvert.ToDec(refGrid[18, 6].CellValue);
            this.insDPJ26.ExBImp_GananciasFortuitas = LibConvert.ToDec(refGrid[19, 3].CellValue);
            this.insDPJ26.ExImpB_GananciasFortuitas = LibConvert.ToDec(refGrid[19, 4].CellValue);
            this.insDPJ26.ExAcr_GananciasFortuitas = LibConvert.ToDec(refGrid[19, 5].CellValue);
            this.insDPJ26.ExImpProp_GananciasFortuitas = LibConvert.ToDec(refGrid[19, 6].CellValue);
            this.insDPJ26.TotalImpuestoProporcional = LibConvert.ToDec(refGrid[20, 6].CellValue);
            this.insDPJ26.TotalImpuestoAutoliqAntesRebajas = LibConvert.ToDec(refGrid[21, 6].CellValue);
            // Withheld taxes and advances come first here (rows 23–27). Rows 25 and 26 each pair a
            // Text reference in column 5 with an amount in column 6.
            this.insDPJ26.ImpuestosRetenidosEnElEjercicio = LibConvert.ToDec(refGrid[23, 6].CellValue);
            this.insDPJ26.AnticipoPorEnajDeInmuebles = LibConvert.ToDec(refGrid[24, 6].CellValue);
            this.insDPJ26.AnticipoImpPlanillaNro = refGrid[25, 5].Text;
            this.insDPJ26.AnticipoPagadoEnEstimada = LibConvert.ToDec(refGrid[25, 6].CellValue);
            // Only this layout carries the substitute return's number, read as raw Text.
            this.insDPJ26.NroPlanillaSustitutiva = refGrid[26, 5].Text;
            this.insDPJ26.ImpuestoPagadoEnDecSustituida = LibConvert.ToDec(refGrid[26, 6].CellValue);
            this.insDPJ26.TotalAnticipos = LibConvert.ToDec(refGrid[27, 6].CellValue);
            this.insDPJ26.TotalImpuesto = LibConvert.ToDec(refGrid[28, 6].CellValue);
            this.insDPJ26.CreditoDelEjercicio = LibConvert.ToDec(refGrid[29, 6].CellValue);
            // Reductions follow the credit of row 29 and occupy rows 31 to 34, after the advances
            // rather than before them.
            this.insDPJ26.RebajasPorInversiones = LibConvert.ToDec(refGrid[31, 6].CellValue);
            this.insDPJ26.OtrasRebajas = LibConvert.ToDec(refGrid[32, 6].CellValue);
            this.insDPJ26.TotalRebajasAlImptoAutoliquidado = LibConvert.ToDec(refGrid[33, 6].CellValue);
            this.insDPJ26.TotalImpuestoDelEjercicio = LibConvert.ToDec(refGrid[34, 6].CellValue);
            this.insDPJ26.CrImpuestoIAEAcumulado = LibConvert.ToDec(refGrid[36, 6].CellValue);
            this.insDPJ26.CrImpuestoIAEDelEjercicio = LibConvert.ToDec(refGrid[37, 6].CellValue);
            this.insDPJ26.TotalImpuestoLuegoIAE = LibConvert.ToDec(refGrid[38, 6].CellValue);
            this.insDPJ26.CreditoIAETrasladable = LibConvert.ToDec(refGrid[39, 6].CellValue);
            this.insDPJ26.ImpPagadoExcesoEjercAnteriores = LibConvert.ToDec(refGrid[41, 6].CellValue);
            this.insDPJ26.ImpPagadoExcesoACompensar = LibConvert.ToDec(refGrid[42, 6].CellValue);
            // Row 43 fills ImpuestoAPagarAntesCompensacion. The after-compensation amount, which
            // the older reader takes from row 43, comes from row 59 here, below the compensation
            // tables.
            this.insDPJ26.ImpuestoAPagarAntesCompensacion = LibConvert.ToDec(refGrid[43, 6].CellValue);

            // Row 47 holds a single entry. Its declaration number, tax and year are read as Text
            // from columns 1 to 3, and its amount comes from column 4, unlike the later tables,
            // whose amounts are in column 5.
            this.insDPJ26.CCP_NroDeclaracion = refGrid[47, 1].Text;
            this.insDPJ26.CCP_Tributo = refGrid[47, 2].Text;
            this.insDPJ26.CCP_Ejercicio = refGrid[47, 3].Text;
            this.insDPJ26.CCP_Monto = LibConvert.ToDec(refGrid[47, 4].CellValue);

            // Rows 50 and 51 each hold one entry of five columns. Only the column-5 amount goes
            // through ToDec; the other four are copied as raw Text.
            this.insDPJ26.CCA_RifCedente1 = refGrid[50, 1].Text;
            this.insDPJ26.CCA_NroDeclaracion1 = refGrid[50, 2].Text;
            this.insDPJ26.CCA_Tributo1 = refGrid[50, 3].Text;
            this.insDPJ26.CCA_Ejercicio1 = refGrid[50, 4].Text;
            this.insDPJ26.CCA_Monto1 = LibConvert.ToDec(refGrid[50, 5].CellValue);

            this.insDPJ26.CCA_RifCedente2 = refGrid[51, 1].Text;
            this.insDPJ26.CCA_NroDeclaracion2 = refGrid[51, 2].Text;
            this.insDPJ26.CCA_Tributo2 = refGrid[51, 3].Text;
            this.insDPJ26.CCA_Ejercicio2 = refGrid[51, 4].Text;
            this.insDPJ26.CCA_Monto2 = LibConvert.ToDec(refGrid[51, 5].CellValue);

            // Rows 54 to 57 hold four entries of the same shape. Res_Fecha is copied as the cell's
            // Text with no date parsing, so it keeps whatever format the grid shows.
            this.insDPJ26.Res_TipoResolucion1 = refGrid[54, 1].Text;
            this.insDPJ26.Res_RifCedente1 = refGrid[54, 2].Text;
            this.insDPJ26.Res_NroResolucion1 = refGrid[54, 3].Text;
            this.insDPJ26.Res_Fecha1 = refGrid[54, 4].Text;
            this.insDPJ26.Res_Monto1 = LibConvert.ToDec(refGrid[54, 5].CellValue);
            this.insDPJ26.Res_TipoResolucion2 = refGrid[55, 1].Text;
            this.insDPJ26.Res_RifCedente2 = refGrid[55, 2].Text;
            this.insDPJ26.Res_NroResolucion2 = refGrid[55, 3].Text;
            this.insDPJ26.Res_Fecha2 = refGrid[55, 4].Text;
            this.insDPJ26.Res_Monto2 = LibConvert.ToDec(refGrid[55, 5].CellValue);
            this.insDPJ26.Res_TipoResolucion3 = refGrid[56, 1].Text;
            this.insDPJ26.Res_RifCedente3 = refGrid[56, 2].Text;
            this.insDPJ26.Res_NroResolucion3 = refGrid[56, 3].Text;
            this.insDPJ26.Res_Fecha3 = refGrid[56, 4].Text;
            this.insDPJ26.Res_Monto3 = LibConvert.ToDec(refGrid[56, 5].CellValue);
            this.insDPJ26.Res_TipoResolucion4 = refGrid[57, 1].Text;
            this.insDPJ26.Res_RifCedente4 = refGrid[57, 2].Text;
            this.insDPJ26.Res_NroResolucion4 = refGrid[57, 3].Text;
            this.insDPJ26.Res_Fecha4 = refGrid[57, 4].Text;
            this.insDPJ26.Res_Monto4 = LibConvert.ToDec(refGrid[57, 5].CellValue);
            // The three closing totals sit in column 6 of rows 58 to 60, after all the
            // compensation tables.
            this.insDPJ26.TotalCompensacion = LibConvert.ToDec(refGrid[58, 6].CellValue);
            this.insDPJ26.ImpuestoAPagarLuegoCompensacion = LibConvert.ToDec(refGrid[59, 6].CellValue);
            this.insDPJ26.ImpPagadoExcesoNoCompensado = LibConvert.ToDec(refGrid[60, 6].CellValue);

        }

        /// <summary>
        /// Fills section D from ArrayDPJReajustePorInflacion with row = position + 3, putting the
        /// amount to adjust in column 2 and the adjustment in column 3. The loop runs
        /// NumeroDeFilasDPJReajustePorInflacion times, so it fills rows 3 through that count + 2.
        /// Rows 7, 13, 18 and 19 are skipped by row number, so array positions 4, 10, 15 and 16 are
        /// never shown. For example, position 5 lands in row 8 and position 11 in row 14.
        /// </summary>
        private void SetPlanillaSeccionDWithNavigator(GridControl refGrid)
        {
            int EnumeradorParaFila;
            int FilasEspeciales1;
            int FilasEspeciales2;
            int FilasEspeciales3;
            int FilasEspeciales4;
            int PosicionArray;
            int MaximoPosicionArray;
                
            // These are row numbers, not array positions: the condition below tests
            // EnumeradorParaFila. Each one names a row that the writes after the loop fill.
            FilasEspeciales1 = 7;
            FilasEspeciales2 = 13;
            FilasEspeciales3 = 18;
            FilasEspeciales4 = 19;

            PosicionArray = 0;
            MaximoPosicionArray= insDPJ26.NumeroDeFilasDPJReajustePorInflacion;
            EnumeradorParaFila = 3;

            // Every cell write in this method, including the subtotals and the rounding, falls
            // between InitWrite here and EndWrite at the end.
            insPlanillaGeneral.InitWrite(refGrid);

            for (   ; PosicionArray < MaximoPosicionArray;   )
            {
                if ((EnumeradorParaFila != FilasEspeciales1) && (EnumeradorParaFila != FilasEspeciales2) && (EnumeradorParaFila != FilasEspeciales3) && (EnumeradorParaFila != FilasEspeciales4))
                {
                    // Each amount passes through ConvertirMontoBsABsFSiAplica. When conversion
                    // applies, the grid shows rescaled values while the array keeps the originals
                    // until the reader copies the grid back.
                    refGrid[EnumeradorParaFila, 2].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ArrayDPJReajustePorInflacion[PosicionArray].MontoAReajustar);
                    refGrid[EnumeradorParaFila, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ArrayDPJReajustePorInflacion[PosicionArray].MontoReajustePorInflacion);
                }

                ++EnumeradorParaFila;
                ++PosicionArray;
            }

            // These subtotal rows are filled after the loop from the record's own totals, not from
            // the grid, and converted like the rows they sum.
            refGrid[7, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.SubTotalActivos());
            refGrid[13, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.SubTotalPasivos());
            refGrid[18, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.SubTotalPatrimonio());
            refGrid[19, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.TotalReajustePorInflacion());
            // Rounding runs only after all values, the subtotals included, are in the grid, so it
            // covers them too.
            RedondeaTodasLasCasillasSiAplica(refGrid);
            // The flag is true for every action other than Insertar, Modificar and DefinirComo.
            // The section E and F writers close with the same expression.
            insPlanillaGeneral.EndWrite(refGrid, !(mAction == eAccionSR.Insertar || mAction == eAccionSR.Modificar || mAction == eAccionSR.DefinirComo));
        }

        /// <summary>
        /// Reads the inflation adjustment grid back with the same rule as the write, position = row
        /// - 3. Positions 0–4 come from rows 3–7, positions 6–10 from rows 9–13, and positions
        /// 12–14 from rows 15–17. Positions 5, 11 and 15 onward are not read here, so they keep
        /// whatever the record already holds. Rows 7 and 13 are the Sub-Total rows (positions 4
        /// and 10, which no sum reads); rows 8 and 14 are title rows with no input.
        /// </summary>
        private void SetNavigatorWithPlanillaSeccionD(GridControl refGrid)
        {
            int EnumeradorParaFila;
            int MaximoPosicionArrayUno;
            int PosicionArray;
            int MaximoPosicionArrayDos;

            PosicionArray = 0;
            MaximoPosicionArrayUno = 5;
            EnumeradorParaFila = 3;

            // Cells are read as displayed. Amounts that the writer converted or rounded therefore
            // reach the record in that converted, rounded form.
            for (; PosicionArray < MaximoPosicionArrayUno;)
            {
                insDPJ26.ArrayDPJReajustePorInflacion[PosicionArray].MontoAReajustar = LibConvert.ToDec(refGrid[EnumeradorParaFila, 2].CellValue);
                insDPJ26.ArrayDPJReajustePorInflacion[PosicionArray].MontoReajustePorInflacion = LibConvert.ToDec(refGrid[EnumeradorParaFila, 3].CellValue);
                ++EnumeradorParaFila;
                ++PosicionArray;
            }

            // Each later loop resets both counters together, so row = position + 3 still holds
            // after the jump.
            PosicionArray = 6;
            MaximoPosicionArrayDos = 11;
            EnumeradorParaFila = 9;

            for (; PosicionArray < MaximoPosicionArrayDos; )
            {
                insDPJ26.ArrayDPJReajustePorInflacion[PosicionArray].MontoAReajustar = LibConvert.ToDec(refGrid[EnumeradorParaFila, 2].CellValue);
                insDPJ26.ArrayDPJReajustePorInflacion[PosicionArray].MontoReajustePorInflacion = LibConvert.ToDec(refGrid[EnumeradorParaFila, 3].CellValue);
                ++EnumeradorParaFila;
                ++PosicionArray;
            }

            PosicionArray = 12;
            MaximoPosicionArrayDos = 15;
            EnumeradorParaFila = 15;

            for (; PosicionArray < MaximoPosicionArrayDos; )
            {
                insDPJ26.ArrayDPJReajustePorInflacion[PosicionArray].MontoAReajustar = LibConvert.ToDec(refGrid[EnumeradorParaFila, 2].CellValue);
                insDPJ26.ArrayDPJReajustePorInflacion[PosicionArray].MontoReajustePorInflacion = LibConvert.ToDec(refGrid[EnumeradorParaFila, 3].CellValue);
                ++EnumeradorParaFila;
                ++PosicionArray;
            }
        }

        /// <summary>
        /// Writes section E into column 2 with row = position + 3 and leaves out only row 38
        /// (position 35). Afterwards the method overwrites rows that the loop filled with totals
        /// the record computes. For example, row 13 first gets position 10 and then
        /// CalculaTotalIngresosNetosFila11. The computed totals skip ConvertirMontoBsABsFSiAplica,
        /// unlike the looped amounts. The inflation total goes to row 59 when
        /// ElAjustePorInflacionDioUtilidad is true; otherwise its negation goes to row 65, so a
        /// total of -500 shows as 500. The unused row keeps whatever the loop put there.
        /// </summary>
        private void SetPlanillaSeccionEWithNavigator(GridControl refGrid)
        {

            int FilasEspeciales1;

            int PosicionArray;
            int MaximoPosicionArray;
            int EnumeradorParaFila;

            // Row 38 is the only row the loop leaves untouched, and the reader never reads its
            // position, 35, back.
            FilasEspeciales1 = 38;

            PosicionArray = 0;
            // The loop length comes from the record, so the loop touches rows 3 to
            // NumeroDeFilasDPJEstadoDemostrativo + 2.
            MaximoPosicionArray = insDPJ26.NumeroDeFilasDPJEstadoDemostrativo;
            EnumeradorParaFila = 3;


            insPlanillaGeneral.InitWrite(refGrid);

            for (; PosicionArray < MaximoPosicionArray; )
            {
                if (EnumeradorParaFila != FilasEspeciales1)
                {
                    refGrid[EnumeradorParaFila, 2].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ArrayDPJEstadoDemostrativo[PosicionArray].DatosContables);
                }

                    ++EnumeradorParaFila;
                    ++PosicionArray;
                
            }
            // These run after the loop, so they replace the array values it wrote into these rows.
            // Each value is computed by the record, not summed from the grid.
            refGrid[13, 2].CellValue = insDPJ26.CalculaTotalIngresosNetosFila11();
            refGrid[18, 2].CellValue = insDPJ26.CalculaTotalComprasNetasFila15();
            refGrid[19, 2].CellValue = insDPJ26.CalculaTotalMercanciaDisponibleFila16();
            refGrid[21, 2].CellValue = insDPJ26.CalculaTotalCostoDeVentasMercanciaVendidaFila18();

            refGrid[26, 2].CellValue = insDPJ26.CalculaTotalCostoPrimoFila23();
            refGrid[34, 2].CellValue = insDPJ26.CalculaTotalCostoDeVentasProductosTerminadosFila31();
            refGrid[37, 2].CellValue = insDPJ26.CalculaTotalCostoDeVentasFila34();
            refGrid[47, 2].CellValue = insDPJ26.CalculaTotalGastosFila43();
            refGrid[48, 2].CellValue = insDPJ26.CalculaUtilidadOPerdidaDelEjercicioContableFila44();

            //Validao del ajuste por inflacion debe de ser trasladahado a una columna de credito o de debito
            if (insDPJ26.ElAjustePorInflacionDioUtilidad())
                refGrid[59, 2].CellValue = insDPJ26.TotalReajustePorInflacion();
            else
                refGrid[65, 2].CellValue = insDPJ26.TotalReajustePorInflacion() * -1;


            // The conciliation rows 60 and 66, the fiscal result in row 67 and the territorial
            // result in row 70 likewise replace loop output with record calculations.
            refGrid[60, 2].CellValue = insDPJ26.CalculaConciliacionRentasMasFila54();
            refGrid[66, 2].CellValue = insDPJ26.CalculaConciliacionRentasMenosFila60();
            refGrid[67, 2].CellValue =  insDPJ26.CalculaUtilidadOPerdidaFiscal();
            refGrid[70, 2].CellValue = insDPJ26.CalculaEnriqoPerdidaFiscalTerritorial();
            RedondeaTodasLasCasillasSiAplica(refGrid);
            insPlanillaGeneral.EndWrite(refGrid, !(mAction == eAccionSR.Insertar || mAction == eAccionSR.Modificar || mAction == eAccionSR.DefinirComo));
        }

        /// <summary>
        /// Amounts are converted only when all of these hold: the amount is nonzero, the form was
        /// entered to insert a substitute return or to apply the currency reconversion, the record's
        /// currency is "VEB", and the combo selects "VEF". Otherwise the value comes back
        /// unchanged, so editing or viewing an existing return never rescales its figures. Zero
        /// skips the conversion call entirely.
        /// </summary>
        private decimal ConvertirMontoBsABsFSiAplica(decimal valMonto)
        {
            decimal retMonto = valMonto;
            if(valMonto!=0)
            {
                if(mEntroPorInsertarSustitutiva || mAction==eAccionSR.ReconversionMonetaria)
                {
                    if (insDPJ26.CodigoMoneda == "VEB" && CodigoMonedaSeleccionado() == "VEF")
                    {
                        // The conversion date is fetched from clsLibDer on every call rather than
                        // stored.
                        retMonto = insDPJ26.ConvertirBolivarABolivarFuerte(valMonto, clsLibDer.FechaInicioVigenciaBolivarFuerte());
                    }
                }
            }
            return retMonto;
        }

        /// <summary>
        /// Returns "VEB" only when the combo's selected string equals the Bolivar enum value's
        /// string. Any other selection, including one that matches nothing, yields "VEF".
        /// </summary>
        private string CodigoMonedaSeleccionado()
        {
            if (LibBaseApi.SelectedElementInComboToStr(cmbMonedasVenezolanas) == clsEMonedasVenezolanas.ToString(eMonedasVenezolanas.Bolivar))
            {
                return "VEB";
            }
            return "VEF";

        }

        /// <summary>
        /// Reads section E's column 2 back with row = position + 3, in nine runs. The gaps skip
        /// every row the writer overwrites with a computed total or the inflation amount, plus row
        /// 38 and a few untotalled rows (14, 49, 50, 61). Positions 10–11, 15–16, 18, 23, 31,
        /// 34–35, 44–47, 56–58, 62–64 and 67 onward keep their record values.
        /// </summary>
        private void SetNavigatorWithPlanillaSeccionE(GridControl refGrid)
        {
            int EnumeradorParaFila;
            




            int MaximoPosicionArrayUno;
            int PosicionArray;
            int MaximoPosicionArrayDos;
            int MaximoPosicionArrayTres;
            int MaximoPosicionArrayCuatro;
            int MaximoPosicionArrayCinco;
            int MaximoPosicionArraySeis;
            int MaximoPosicionArraySiete;
            int MaximoPosicionArrayOcho;
            int MaximoPosicionArrayNueve;

            PosicionArray = 0;
            MaximoPosicionArrayUno = 10;
            EnumeradorParaFila = 3;

            // Positions 0 to 9 come from rows 3 to 12. Position 10 (row 13, the computed
            // net-income total) is left alone.
            for (; PosicionArray < MaximoPosicionArrayUno;  )
            {
                insDPJ26.ArrayDPJEstadoDemostrativo[PosicionArray].DatosContables = LibConvert.ToDec(refGrid[EnumeradorParaFila, 2].CellValue);

                ++EnumeradorParaFila;
                ++PosicionArray;
            }

            PosicionArray = 12;
            MaximoPosicionArrayDos = 15;
            EnumeradorParaFila = 15;

            for (; PosicionArray < MaximoPosicionArrayDos; )
            {
                insDPJ26.ArrayDPJEstadoDemostrativo[PosicionArray].DatosContables = LibConvert.ToDec(refGrid[EnumeradorParaFila, 2].CellValue);
                ++EnumeradorParaFila;
                ++PosicionArray;
            }

            // Position 17 sits alone between the computed rows 19 and 21, so it is read directly
            // from row 20.
            insDPJ26.ArrayDPJEstadoDemostrativo[17].DatosContables = LibConvert.ToDec(refGrid[20, 2].Text);

            PosicionArray = 19;
            MaximoPosicionArrayTres = 23;
            EnumeradorParaFila = 22;

            for (; PosicionArray < MaximoPosicionArrayTres; )
            {
                // From here on, cells are read through Text instead of CellValue, and both paths
                // go through LibConvert.ToDec.
                insDPJ26.ArrayDPJEstadoDemostrativo[PosicionArray].DatosContables = LibConvert.ToDec(refGrid[EnumeradorParaFila, 2].Text);

                ++EnumeradorParaFila;
                ++PosicionArray;
            }

            PosicionArray = 24;
            MaximoPosicionArrayCuatro = 31;
            EnumeradorParaFila = 27;

            for (; PosicionArray < MaximoPosicionArrayCuatro; )
            {
                insDPJ26.ArrayDPJEstadoDemostrativo[PosicionArray].DatosContables = LibConvert.ToDec(refGrid[EnumeradorParaFila, 2].Text);

                ++EnumeradorParaFila;
                ++PosicionArray;
            }

            PosicionArray = 32;
            MaximoPosicionArrayCinco = 34;
            EnumeradorParaFila = 35;

            for (; PosicionArray < MaximoPosicionArrayCinco; )
            {
                insDPJ26.ArrayDPJEstadoDemostrativo[PosicionArray].DatosContables = LibConvert.ToDec(refGrid[EnumeradorParaFila, 2].Text);

                ++EnumeradorParaFila;
                ++PosicionArray;
            }

            PosicionArray = 36;
            MaximoPosicionArraySeis = 44;
            EnumeradorParaFila = 39;

            // Rows 39 to 46 give positions 36 to 43. Rows 47 to 50 (positions 44–47) are skipped;
            // rows 47 and 48 are the computed expense and profit rows.
            for (; PosicionArray < MaximoPosicionArraySeis; )
            {
                insDPJ26.ArrayDPJEstadoDemostrativo[PosicionArray].DatosContables = LibConvert.ToDec(refGrid[EnumeradorParaFila, 2].Text);

                ++EnumeradorParaFila;
                ++PosicionArray;
            }

            PosicionArray = 48;
            MaximoPosicionArraySiete = 56;
            EnumeradorParaFila = 51;

            // Rows 51 to 58 give positions 48 to 55. The run stops before row 59, which holds the
            // inflation amount when it is a profit.
            for (; PosicionArray < MaximoPosicionArraySiete; )
            {
                insDPJ26.ArrayDPJEstadoDemostrativo[PosicionArray].DatosContables = LibConvert.ToDec(refGrid[EnumeradorParaFila, 2].Text);

                ++EnumeradorParaFila;
                ++PosicionArray;
            }

            PosicionArray = 59;
            MaximoPosicionArrayOcho = 62;
            EnumeradorParaFila = 62;

            // Rows 62 to 64 give positions 59 to 61, between the computed row 60 and row 65, which
            // takes the inflation amount when it is not a profit.
            for (; PosicionArray < MaximoPosicionArrayOcho; )
            {
                insDPJ26.ArrayDPJEstadoDemostrativo[PosicionArray].DatosContables = LibConvert.ToDec(refGrid[EnumeradorParaFila, 2].Text);

                ++EnumeradorParaFila;
                ++PosicionArray;
            }

            PosicionArray = 65;
            MaximoPosicionArrayNueve = 67;
            EnumeradorParaFila = 68;

            // The last run reads rows 68 and 69 into positions 65 and 66. Row 70, the computed
            // territorial result, is not read.
            for (; PosicionArray < MaximoPosicionArrayNueve; )
            {
                insDPJ26.ArrayDPJEstadoDemostrativo[PosicionArray].DatosContables = LibConvert.ToDec(refGrid[EnumeradorParaFila, 2].Text);

                ++EnumeradorParaFila;
                ++PosicionArray;
            }


        }

        /// <summary>
        /// Writes section F into column 2 with row = position + 2 and no skipped rows. Rows 5 and 8
        /// (positions 3 and 6) are then overwritten by the record's two result calculations. The
        /// looped amounts pass through the currency conversion, but the two computed results do
        /// not.
        /// </summary>
        private void SetPlanillaSeccionFWithNavigator(GridControl refGrid)
        {

            int EnumeradorParaFila;
            int PosicionArray;
            int MaximoPosicionArray;

            PosicionArray = 0;
            MaximoPosicionArray = insDPJ26.NumeroDeFilasDPJEstadoDemostrativoFET;
            EnumeradorParaFila = 2;

            insPlanillaGeneral.InitWrite(refGrid);

            for (; PosicionArray < MaximoPosicionArray; )
            {
                refGrid[EnumeradorParaFila, 2].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ArrayDPJEstadoDemostrativoFET[PosicionArray].DatosContables);
                ++EnumeradorParaFila;
                ++PosicionArray;
            }

            // These writes come after the loop, so they replace positions 3 and 6 in the grid.
            refGrid[5, 2].CellValue = insDPJ26.CalculaUtilidadOPerdidaSeccionF();
            refGrid[8, 2].CellValue = insDPJ26.CalculaEnriquecimientoOPerdidaSeccionF();
            RedondeaTodasLasCasillasSiAplica(refGrid);
            insPlanillaGeneral.EndWrite(refGrid, !(mAction == eAccionSR.Insertar || mAction == eAccionSR.Modificar || mAction == eAccionSR.DefinirComo));
        }

        /// <summary>
        /// Reads section F back with row = position + 2. It skips rows 5 and 8, so positions 3 and
        /// 6 keep their record values instead of the computed results shown there. For example, row
        /// 4 fills position 2, and row 6 fills position 4.
        /// </summary>
        private void SetNavigatorWithPlanillaSeccionF(GridControl refGrid)
        {
            int EnumeradorParaFila;


            int performHACK;
            int PosicionArray;
            int MaximoPosicionArray;

            PosicionArray = 0;
            MaximoPosicionArray = insDPJ26.NumeroDeFilasDPJEstadoDemostrativoFET;
            EnumeradorParaFila = 2;

            performHACK = 0;
            for (; PosicionArray < MaximoPosicionArray; )
            {
                // The switch sets the flag only for rows 5 and 8.
                switch (EnumeradorParaFila)
                {
                    case 5:
                        performHACK = 1;
                        break;

                    case 8:
                        performHACK = 1;
                        break;
                }
                if (performHACK == 0)
                    insDPJ26.ArrayDPJEstadoDemostrativoFET[PosicionArray].DatosContables = LibConvert.ToDec(refGrid[EnumeradorParaFila, 2].CellValue);
                // The flag resets after every row, so a skip never carries over to the next row.
                performHACK = 0;
                ++EnumeradorParaFila;
                ++PosicionArray;

            }
        }
    }
}
