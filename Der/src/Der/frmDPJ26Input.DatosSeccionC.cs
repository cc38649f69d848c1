/*
 * Builds and fills the grid-based input sheets of the DPJ26 form. InitializePlanilla creates the
 * shared LibPlanilla helper in insPlanillaGeneral, registers every section grid with it, formats
 * columns and then calls OutPlanilla, which lays out the title, header, input and total rows of
 * each section. The two SetPlanillaSeccion...WithNavigator methods later copy the values of the
 * current insDPJ26 record into fixed cells of one of the two section C grids. Each of them
 * brackets its writes between InitWrite and EndWrite, and rounds the cells just before EndWrite.
 * InitializePlanilla must run before either fill method, because both depend on insPlanillaGeneral
 * already holding the registered sections.
 */
using LibCyretra.DefGen;
using LibCyretra.Navigator;
using Syncfusion.Windows.Forms.Grid;
namespace Der
{
  public partial class frmDPJ26Input : LibFrmBaseInput
  {
    #region Funciones de Grid
    /// <summary>
    /// Builds section J in one of two layouts, chosen by the general parameter CargaDeDpj26EnBaseA.
    /// With ePlanillaDPJ26.Anteriores it makes four column titles, three input rows over columns 0
    /// to 4, and a total row that uses column index 3. In every other mode it makes a banner-style
    /// title plus one amount title, two input rows over columns 0 to 3, and a total row on column
    /// index 2. InitializePlanilla tests the same parameter to size gcuSeccionJ, so the two
    /// branches must be changed together.
    /// </summary>
    private void OutPlanillaSeccionJ(GridControl refGrid)
    {
      if (clsParametrosGeneralesActual.CargaDeDpj26EnBaseA == ePlanillaDPJ26.Anteriores)
      {
        // Each section builder calls ReStartAddedRows before its first AddLine call, and this
        // branch returns early so the lines of the other layout are never appended after it.
        insPlanillaGeneral.ReStartAddedRows();
        insPlanillaGeneral.AddLineOfRowTitle(refGrid, "J. IMPUESTO PAGADO EN EXCESO EN EJERCICIOS ANTERIORES");
        insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, "EJERCICIO", "DECLARACION", "Nº", "MONTO (Bs.)");
        insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, 1, 2, 3, 4);
        insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, 1, 2, 3, 4);
        insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, 1, 2, 3, 4);
        insPlanillaGeneral.AddLineOfTotals(refGrid, "TOTAL IMPUESTO PAGADO EN EXCESO (Traslade a C-35)", 3);
        return;
      }
      // Reached for any parameter value other than Anteriores, not only for one specific
      // alternative.
      insPlanillaGeneral.ReStartAddedRows();
      insPlanillaGeneral.AddLineOfRowTitle(refGrid, "J. IMPUESTO PAGADO EN EXCESO EN EJERCICIOS ANTERIORES");
      insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, "                *****  EJERCICIOS  ******", "", "MONTOS");
      insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, 1, 2, 3);
      insPlanillaGeneral.AddLineOfInput(refGrid, "", 0, 1, 2, 3);
      insPlanillaGeneral.AddLineOfTotals(refGrid, "TOTAL IMPUESTO PAGADO EN EXCESO (Traslade a C-35)", 2);
    }

    /// <summary>
    /// Section K has a title and six labelled input rows, each over columns 1 and 2. Unlike section
    /// J it adds no total line, so any sum of these amounts has to happen elsewhere.
    /// </summary>
    private void OutPlanillaSeccionK(GridControl refGrid)
    {
      insPlanillaGeneral.ReStartAddedRows();
      insPlanillaGeneral.AddLineOfRowTitle(refGrid, "     K. ESTADO DEMOSTRATIVO IMPUESTOS PAGADOS FTE. EXTRATERRITORIAL");
      insPlanillaGeneral.AddLineOfInput(refGrid, "1.Impuesto Pagado: Regalías", 1, 2);
      insPlanillaGeneral.AddLineOfInput(refGrid, "2.Impuesto Pagado: Dividendos Mineros", 1, 2);
      insPlanillaGeneral.AddLineOfInput(refGrid, "3.Impuesto Pagado: Dividendos Petroleros", 1, 2);
      insPlanillaGeneral.AddLineOfInput(refGrid, "4.Impuesto Pagado: Otros Dividendos", 1, 2);
      insPlanillaGeneral.AddLineOfInput(refGrid, "5.Impuesto Pagado: Ganancias Fortuitas", 1, 2);
      insPlanillaGeneral.AddLineOfInput(refGrid, "6.Impuesto Pagado: Enriquecimiento Neto", 1, 2);
    }

    /// <summary>
    /// Lays out every section grid in a fixed order. The new and the old section C grids are both
    /// built on each call, whichever of them is later filled. Each call writes only to its own
    /// grid, so the order affects only the sequence of ReStartAddedRows/AddLine calls on the shared
    /// helper, not the content of any grid.
    /// </summary>
    private void OutPlanilla()
    {
      OutPlanillaSeccionCNw(gcuSeccionCNw);
      OutPlanillaSeccionC(gcuSeccionC);
      OutPlanillaSeccionD(gcuSeccionD);
      OutPlanillaSeccionE(gcuSeccionE);
      OutPlanillaSeccionF(gcuSeccionF);
      OutPlanillaSeccionG(gcuSeccionG);
      OutPlanillaSeccionH(gcuSeccionH);
      OutPlanillaSeccionI(gcuSeccionI);

      OutPlanillaSeccionJ(gcuSeccionJ);
      OutPlanillaSeccionK(gcuSeccionK);
    }

    /// <summary>
    /// Replaces insPlanillaGeneral with a new LibPlanilla, so sections registered on an earlier
    /// instance are dropped. All InitializeSection calls come before FormatColumns and OutPlanilla,
    /// so that those two steps can work with the grids once they are registered. Both the new and
    /// the old section C grids are registered under the same letter "C", with different numeric
    /// arguments.
    /// </summary>
    private void InitializePlanilla()
    {
      insPlanillaGeneral = new LibPlanilla();
      insPlanillaGeneral.InitializeSection(gcuSeccionCNw, "C", 60, 6, 10, 6);
      insPlanillaGeneral.InitializeSection(gcuSeccionC, "C", 44, 5, 10, 5);
      insPlanillaGeneral.InitializeSection(gcuSeccionD, "D", 19, 3, 3, 2);
      insPlanillaGeneral.InitializeSection(gcuSeccionE, "E", 70, 2, 3, 2);
      insPlanillaGeneral.InitializeSection(gcuSeccionF, "F", 8, 2, 2, 2);
      insPlanillaGeneral.InitializeSection(gcuSeccionG, "G", 7, 3, 4, 1);
      // Section H gets different numeric arguments when the current company is a tarifa-2
      // taxpayer. The same H grid is used in both cases.
      if (clsCompaniaActual.EsUnContribuyenteTarifa2())
        insPlanillaGeneral.InitializeSection(gcuSeccionH, "H", 10, 3, 5, 3);
      else
        insPlanillaGeneral.InitializeSection(gcuSeccionH, "H", 10, 3, 3, 2);
      insPlanillaGeneral.InitializeSection(gcuSeccionI, "I", 6, 3, 3, 1);
      // This tests the same condition as OutPlanillaSeccionJ, so the registered size of the J grid
      // matches whichever J layout is built there.
      if (clsParametrosGeneralesActual.CargaDeDpj26EnBaseA == ePlanillaDPJ26.Anteriores)
        insPlanillaGeneral.InitializeSection(gcuSeccionJ, "J", 5, 4, 3, 1);
      else
        insPlanillaGeneral.InitializeSection(gcuSeccionJ, "J", 5, 3, 2, 1);
      insPlanillaGeneral.InitializeSection(gcuSeccionK, "K", 7, 2, 2, 2);
      // Runs after every section is registered and before any rows are laid out.
      FormatColumns();
      OutPlanilla();
    }

    /// <summary>
    /// Fills the old section C grid from insDPJ26. Single amounts sit in column 5. Rows 13 to 19
    /// spread each concept across columns 2 and 3, and rows 15 to 19 also use column 4, with the
    /// row result in column 5. Every amount passes through ConvertirMontoBsABsFSiAplica. Rows that
    /// are never written, such as 9, 12, 22, 27, 35 and 40, keep whatever the layout placed there.
    /// In this layout the deductions (rows 23 to 26) come before retentions and advances (rows 28
    /// to 32).
    /// </summary>
    private void SetPlanillaSeccionCWithNavigator(GridControl refGrid)
    {
      // InitWrite must come before any cell assignment. EndWrite at the end closes the same write.
      insPlanillaGeneral.InitWrite(refGrid);

      refGrid[3, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.EnriqoPerdidaFiscalTerritorial);
      refGrid[4, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.TotalPerdidas);
      refGrid[5, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.EnriqGravablePerdidaFiscal);
      refGrid[6, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.EnriqoPerdidaFiscalExtraTerrit);
      refGrid[7, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.RentaMundialGravableoPerdidaFiscal);
      refGrid[8, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ImpuestoSegunTarifas);
      refGrid[10, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ImpuestoAcredPagadoEnElExterior);
      refGrid[11, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.TotalImpuestoDeterminado);

      // Rows 13 and 14 leave column 4 empty, while the extraterritorial rows 15 to 19 fill it with
      // the Acr_/ExAcr_ values.
      refGrid[13, 2].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.TBImp_EnriquecimientoGravable);
      refGrid[13, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.TImpB_EnriquecimientoGravable);
      refGrid[13, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.TotalEnriquecimientoGravable);

      refGrid[14, 2].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.TBImp_GananciasFortuitas);
      refGrid[14, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.TImpB_GananciasFortuitas);
      refGrid[14, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.TotalGananciasFortuitas);

      refGrid[15, 2].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ExBImp_EnriquecimientoGravable);
      refGrid[15, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ExImpB_EnriquecimientoGravable);
      refGrid[15, 4].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.Acr_EnriquecimientoGravable);
      refGrid[15, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.TotalEnriqGravableExtra);

      refGrid[16, 2].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.BImp_DividendosMineros);
      refGrid[16, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ImpB_DividendosMineros);
      refGrid[16, 4].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.Acr_DividendosMineros);
      refGrid[16, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ImpProp_DividendosMineros);

      refGrid[17, 2].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.BImp_DividendosPetroleros);
      refGrid[17, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ImpB_DividendosPetroleros);
      refGrid[17, 4].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.Acr_DividendosPetroleros);
      refGrid[17, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ImpProp_DividendosPetroleros);

      refGrid[18, 2].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.BImp_OtrosDividendos);
      refGrid[18, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ImpB_OtrosDividendos);
      refGrid[18, 4].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.Acr_OtrosDividendos);
      refGrid[18, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ImpProp_OtrosDividendos);

      refGrid[19, 2].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ExBImp_GananciasFortuitas);
      refGrid[19, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ExImpB_GananciasFortuitas);
      refGrid[19, 4].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ExAcr_GananciasFortuitas);
      refGrid[19, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ExImpProp_GananciasFortuitas);

      refGrid[20, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.TotalImpuestoProporcional);
      refGrid[21, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.TotalImpuestoAutoliqAntesRebajas);
      refGrid[23, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.RebajasPorInversiones);
      refGrid[24, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.OtrasRebajas);
      refGrid[25, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.TotalRebajasAlImptoAutoliquidado);
      refGrid[26, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.TotalImpuestoDelEjercicio);
      refGrid[28, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ImpuestosRetenidosEnElEjercicio);
      refGrid[29, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.AnticipoPorEnajDeInmuebles);
      // The advance form number is stored as is, without the amount conversion, because it is not
      // a monetary value.
      refGrid[30, 4].CellValue = insDPJ26.AnticipoImpPlanillaNro;
      refGrid[30, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.AnticipoPagadoEnEstimada);
      refGrid[31, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ImpuestoPagadoEnDecSustituida);
      refGrid[32, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.TotalAnticipos);
      refGrid[33, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.TotalImpuesto);
      refGrid[34, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.CreditoDelEjercicio);

      refGrid[36, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.CrImpuestoIAEAcumulado);
      refGrid[37, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.CrImpuestoIAEDelEjercicio);
      refGrid[38, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.TotalImpuestoLuegoIAE);
      refGrid[39, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.CreditoIAETrasladable);

      // This old layout ends the compensation block at row 44, and writes the amount payable after
      // compensation at row 43.
      refGrid[41, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ImpPagadoExcesoEjercAnteriores);
      refGrid[42, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ImpPagadoExcesoACompensar);
      refGrid[43, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ImpuestoAPagarLuegoCompensacion);
      refGrid[44, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ImpPagadoExcesoNoCompensado);

      // Rounding runs after the last cell is written, so it acts on the final values and not on
      // the raw data.
      RedondeaTodasLasCasillasSiAplica(refGrid);

      // The flag passed to EndWrite is true only when mAction is Imprimir, Modificar or
      // FormatearPlanilla. For every other action, such as a plain view, it is false.
      insPlanillaGeneral.EndWrite(refGrid, (mAction == eAccionSR.Imprimir) || (mAction == eAccionSR.Modificar) || (mAction == eAccionSR.FormatearPlanilla));
    }

    /// <summary>
    /// Fills the newer section C grid. The layout is the old one shifted right by one column:
    /// amounts sit in column 6 and the detail rows 13 to 19 use columns 3 to 5. Compared with the
    /// old layout, retentions and advances (rows 23 to 29) now come before the deductions (rows 31
    /// to 34). Rows 47 to 60 add compensation detail that the old grid does not have.
    /// </summary>
    private void SetPlanillaSeccionCNwWithNavigator(GridControl refGrid)
    {
      insPlanillaGeneral.InitWrite(refGrid);

      refGrid[3, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.EnriqoPerdidaFiscalTerritorial);
      refGrid[4, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.TotalPerdidas);
      refGrid[5, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.EnriqGravablePerdidaFiscal);
      refGrid[6, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.EnriqoPerdidaFiscalExtraTerrit);
      refGrid[7, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.RentaMundialGravableoPerdidaFiscal);
      refGrid[8, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ImpuestoSegunTarifas);
      refGrid[10, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ImpuestoAcredPagadoEnElExterior);
      refGrid[11, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.TotalImpuestoDeterminado);

      refGrid[13, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.TBImp_EnriquecimientoGravable);
      refGrid[13, 4].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.TImpB_EnriquecimientoGravable);
      refGrid[13, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.TotalEnriquecimientoGravable);

      refGrid[14, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.TBImp_GananciasFortuitas);
      refGrid[14, 4].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.TImpB_GananciasFortuitas);
      refGrid[14, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.TotalGananciasFortuitas);

      refGrid[15, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ExBImp_EnriquecimientoGravable);
      refGrid[15, 4].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ExImpB_EnriquecimientoGravable);
      refGrid[15, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.Acr_EnriquecimientoGravable);
      refGrid[15, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.TotalEnriqGravableExtra);

      refGrid[16, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.BImp_DividendosMineros);
      refGrid[16, 4].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ImpB_DividendosMineros);
      refGrid[16, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.Acr_DividendosMineros);
      refGrid[16, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ImpProp_DividendosMineros);

      refGrid[17, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.BImp_DividendosPetroleros);
      refGrid[17, 4].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ImpB_DividendosPetroleros);
      refGrid[17, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.Acr_DividendosPetroleros);
      refGrid[17, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ImpProp_DividendosPetroleros);

      refGrid[18, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.BImp_OtrosDividendos);
      refGrid[18, 4].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ImpB_OtrosDividendos);
      refGrid[18, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.Acr_OtrosDividendos);
      refGrid[18, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ImpProp_OtrosDividendos);

      refGrid[19, 3].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ExBImp_GananciasFortuitas);
      refGrid[19, 4].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ExImpB_GananciasFortuitas);
      refGrid[19, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ExAcr_GananciasFortuitas);
      refGrid[19, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ExImpProp_GananciasFortuitas);

      refGrid[20, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.TotalImpuestoProporcional);
      refGrid[21, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.TotalImpuestoAutoliqAntesRebajas);
      refGrid[23, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ImpuestosRetenidosEnElEjercicio);
      refGrid[24, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.AnticipoPorEnajDeInmuebles);
      // Both the advance form number here and the substitute return number at row 26 are written
      // unconverted into column 5, next to their amounts in column 6.
      refGrid[25, 5].CellValue = insDPJ26.AnticipoImpPlanillaNro;
      refGrid[25, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.AnticipoPagadoEnEstimada);
      refGrid[26, 5].CellValue = insDPJ26.NroPlanillaSustitutiva;
      refGrid[26, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ImpuestoPagadoEnDecSustituida);
      refGrid[27, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.TotalAnticipos);
      refGrid[28, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.TotalImpuesto);
      refGrid[29, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.CreditoDelEjercicio);

      refGrid[31, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.RebajasPorInversiones);
      refGrid[32, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.OtrasRebajas);
      refGrid[33, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.TotalRebajasAlImptoAutoliquidado);
      refGrid[34, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.TotalImpuestoDelEjercicio);

      refGrid[36, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.CrImpuestoIAEAcumulado);
      refGrid[37, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.CrImpuestoIAEDelEjercicio);
      refGrid[38, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.TotalImpuestoLuegoIAE);
      refGrid[39, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.CreditoIAETrasladable);

      refGrid[41, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ImpPagadoExcesoEjercAnteriores);
      refGrid[42, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ImpPagadoExcesoACompensar);
      // Here row 43 holds the amount payable before compensation. The amount after compensation
      // moves down to row 59, once the compensation detail rows have been listed.
      refGrid[43, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ImpuestoAPagarAntesCompensacion);

      // Row 47 holds one record of CCP_ fields. The identifier-like values (declaration number,
      // tribute, fiscal year) are copied as they are, and only CCP_Monto goes through the currency
      // conversion.
      refGrid[47, 1].CellValue = insDPJ26.CCP_NroDeclaracion;
      refGrid[47, 2].CellValue = insDPJ26.CCP_Tributo;
      refGrid[47, 3].CellValue = insDPJ26.CCP_Ejercicio;
      refGrid[47, 4].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.CCP_Monto);

      // Rows 50 and 51 hold two numbered sets of CCA_ fields. Suffix 1 goes to row 50 and suffix 2
      // goes to row 51, with the converted amount in column 5.
      refGrid[50, 1].CellValue = insDPJ26.CCA_RifCedente1;
      refGrid[50, 2].CellValue = insDPJ26.CCA_NroDeclaracion1;
      refGrid[50, 3].CellValue = insDPJ26.CCA_Tributo1;
      refGrid[50, 4].CellValue = insDPJ26.CCA_Ejercicio1;
      refGrid[50, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.CCA_Monto1);
      refGrid[51, 1].CellValue = insDPJ26.CCA_RifCedente2;
      refGrid[51, 2].CellValue = insDPJ26.CCA_NroDeclaracion2;
      refGrid[51, 3].CellValue = insDPJ26.CCA_Tributo2;
      refGrid[51, 4].CellValue = insDPJ26.CCA_Ejercicio2;
      refGrid[51, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.CCA_Monto2);

      // Rows 54 to 57 hold four numbered sets of Res_ fields, with suffix n placed in row 53 + n.
      // Type, RIF, number and date are copied unconverted, and only the amount goes through
      // ConvertirMontoBsABsFSiAplica.
      refGrid[54, 1].CellValue = insDPJ26.Res_TipoResolucion1;
      refGrid[54, 2].CellValue = insDPJ26.Res_RifCedente1;
      refGrid[54, 3].CellValue = insDPJ26.Res_NroResolucion1;
      refGrid[54, 4].CellValue = insDPJ26.Res_Fecha1;
      refGrid[54, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.Res_Monto1);
      refGrid[55, 1].CellValue = insDPJ26.Res_TipoResolucion2;
      refGrid[55, 2].CellValue = insDPJ26.Res_RifCedente2;
      refGrid[55, 3].CellValue = insDPJ26.Res_NroResolucion2;
      refGrid[55, 4].CellValue = insDPJ26.Res_Fecha2;
      refGrid[55, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.Res_Monto2);
      refGrid[56, 1].CellValue = insDPJ26.Res_TipoResolucion3;
      refGrid[56, 2].CellValue = insDPJ26.Res_RifCedente3;
      refGrid[56, 3].CellValue = insDPJ26.Res_NroResolucion3;
      refGrid[56, 4].CellValue = insDPJ26.Res_Fecha3;
      refGrid[56, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.Res_Monto3);
      refGrid[57, 1].CellValue = insDPJ26.Res_TipoResolucion4;
      refGrid[57, 2].CellValue = insDPJ26.Res_RifCedente4;
      refGrid[57, 3].CellValue = insDPJ26.Res_NroResolucion4;
      refGrid[57, 4].CellValue = insDPJ26.Res_Fecha4;
      refGrid[57, 5].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.Res_Monto4);

      // Rows 58 to 60 carry the compensation summary in the amount column: the total compensation,
      // the amount payable after it, and the excess that was not compensated.
      refGrid[58, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.TotalCompensacion);
      refGrid[59, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ImpuestoAPagarLuegoCompensacion);
      refGrid[60, 6].CellValue = ConvertirMontoBsABsFSiAplica(insDPJ26.ImpPagadoExcesoNoCompensado);

      // As in the old grid, rounding is applied after all writes and before EndWrite. The EndWrite
      // flag uses the same three actions.
      RedondeaTodasLasCasillasSiAplica(refGrid);

      insPlanillaGeneral.EndWrite(refGrid, (mAction == eAccionSR.Imprimir) || (mAction == eAccionSR.Modificar) || (mAction == eAccionSR.FormatearPlanilla));
    }

    #endregion // Funciones de Grid
  }
}
