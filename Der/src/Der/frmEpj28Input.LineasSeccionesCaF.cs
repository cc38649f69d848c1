/*
 * Builds the on-screen layout of this input form's grids and controls for sections C to F and the
 * two detail grids. Each grid is built by first resetting the helper's row counter with
 * ReStartAddedRows and then adding title, heading and input lines in order, so each grid's row
 * positions depend on the order of the calls. The helper insPlanillaGeneral, together with
 * clsCompaniaActual and clsLeyActual, supplies the formatting, the tariff-type text and the
 * percentage labels. Section C has two layouts, an older one and a current one, and each has its
 * own grid and formatter. Section D works on plain text boxes instead of a grid, switching their
 * enabled state and visibility from the form's action and its check box and combo selections.
 */
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;
using Syncfusion.Windows.Forms.Grid;
using System;
using System.Windows.Forms;

namespace Der
{
    public partial class frmEpj28Input : LibFrmBaseInput

    {
        /// <summary>
        /// Sets the widths and display formats of the gcuDetalle grid: a date column, a string
        /// column, five currency columns and two more date columns. The two trailing zero widths
        /// mean the last two columns take no space on screen even though they still get date
        /// formatting.
        /// </summary>
        private void FormatColumnsDetalle()
        {
            // The width array has nine entries, one per formatted column (1 to 9), so adding or
            // removing a column means changing both this array and the format calls below.
            insPlanillaGeneral.SetColumnsWidths(gcuDetalle, new int[] { 82, 51, 110, 110, 110, 110, 110, 0, 0 });
            insPlanillaGeneral.FormatColumnDateByRowRange(gcuDetalle, 1, 2);
            insPlanillaGeneral.FormatColumnString(gcuDetalle, 2, 3);
            insPlanillaGeneral.FormatColumnCurrency(gcuDetalle, 3, 2);
            insPlanillaGeneral.FormatColumnCurrency(gcuDetalle, 4, 2);
            insPlanillaGeneral.FormatColumnCurrency(gcuDetalle, 5, 2);
            insPlanillaGeneral.FormatColumnCurrency(gcuDetalle, 6, 2);
            insPlanillaGeneral.FormatColumnCurrency(gcuDetalle, 7, 2);
            insPlanillaGeneral.FormatColumnDateByRowRange(gcuDetalle, 8, 2);
            insPlanillaGeneral.FormatColumnDateByRowRange(gcuDetalle, 9, 2);
        }

        /// <summary>
        /// Formats the older-layout gcuDetalleOld grid the same way as gcuDetalle, but with only
        /// three currency columns, so the array has seven entries and the zero-width date columns
        /// are 6 and 7.
        /// </summary>
        private void FormatColumnsDetalleOld()
        {
            insPlanillaGeneral.SetColumnsWidths(gcuDetalleOld, new int[] { 82, 51, 110, 110, 110, 0, 0 });
            insPlanillaGeneral.FormatColumnDateByRowRange(gcuDetalleOld, 1, 2);
            insPlanillaGeneral.FormatColumnString(gcuDetalleOld, 2, 3);
            insPlanillaGeneral.FormatColumnCurrency(gcuDetalleOld, 3, 2);
            insPlanillaGeneral.FormatColumnCurrency(gcuDetalleOld, 4, 2);
            insPlanillaGeneral.FormatColumnCurrency(gcuDetalleOld, 5, 2);
            insPlanillaGeneral.FormatColumnDateByRowRange(gcuDetalleOld, 6, 2);
            insPlanillaGeneral.FormatColumnDateByRowRange(gcuDetalleOld, 7, 2);
        }

        /// <summary>
        /// Este metodo llama a todos los metodos que aplican el formato a las columnas en todos los grid de la planilla, es decir, todas las secciones 
        /// y sus detalles.
        /// </summary>
        private void FormatColumns()
        {
            FormatColumnsSeccionC();
            FormatColumnsSeccionCOld();
            FormatColumnsSeccionE();
            FormatColumnsSeccionF();
            FormatColumnsSeccionG();
            FormatColumnsSeccionH();
            FormatColumnsSeccionI();
            FormatColumnsSeccionHOld();
            FormatColumnsSeccionIOld();
            FormatColumnsDetalle();
            FormatColumnsDetalleOld();
        }

        #region MetodosDePlanillaSecciones
        //Este metodo se encarga de escribir en el grid que se pasa como parametro todas las propiedades y esctructura de la seccion C (con el formato
        //anterior).
        private void OutPlanillaSeccionCOld(GridControl refGrid)
        {
            // Resetting the added-row counter makes row numbering start again for this grid, and
            // the hard-coded row numbers in ChangeTextInCellOfTitle below depend on that.
            insPlanillaGeneral.ReStartAddedRows();
            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "C. AUTOLIQUIDACION DEL IMPUESTO");
            // The tariff heading sits in the third position, which matches the column index 2
            // given to each input line below.
            insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, "CONCEPTOS", "", "Gravable con " + clsCompaniaActual.TipoDeTarifaAsString);

            insPlanillaGeneral.AddLineOfInput(refGrid, " 1. Enriquecimiento Neto (Ver Sección D)", 2);
            insPlanillaGeneral.AddLineOfInput(refGrid, " 2. Pérdidas de Años Anteriores (Ver Sección E)", 2);
            insPlanillaGeneral.AddLineOfInput(refGrid, " 3. Enriquecimiento Neto Gravable/Pérdida (1 - 2)", 2);
            insPlanillaGeneral.AddLineOfInput(refGrid, " 4. Impuesto Según " + clsCompaniaActual.TipoDeTarifaAsString, 2);

            // This call passes an empty first string and the caption second, unlike the other row
            // titles, but it still adds a single row, as the row count used further down shows.
            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "", "REBAJAS DE IMPUESTO");
            insPlanillaGeneral.AddLineOfInput(refGrid, " 5. Total Rebajas (Sección F)", 2);

            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "IMPUESTO DEL EJERCICIO");
            insPlanillaGeneral.AddLineOfInput(refGrid, " 7. Impuesto Según Tarifas (Menos Rebajas 4 - 5)", 2);

            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "IMPUESTO LIQUIDABLE");
            // The base-percentage lookup is multiplied by 100 before formatting, so a stored
            // fraction such as 0.5 is shown from the value 50 in the caption.
            insPlanillaGeneral.AddLineOfInput(refGrid, " 9. " + clsLeyActual.PercentageWithDigits(clsLeyActual.BuscaPorcentajeBaseDeclaracionEstimada() * 100) + " Impuesto Determinado en 7 (" +
                                                                clsCompaniaActual.TipoDeTarifaAsString + ")", 2);
            insPlanillaGeneral.AddLineOfInput(refGrid, "11. TOTAL Impuesto Liquidable del Ejerc. (9 + 10)", 2);

            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "OTRAS REBAJAS AL IMPUESTO");
            insPlanillaGeneral.AddLineOfInput(refGrid, "12. Total Anticipo Impuestos Retenidos", 2, 3);
            insPlanillaGeneral.AddLineOfInput(refGrid, "13. Anticipo Enajenación de Inmuebles", 2, 3);
            insPlanillaGeneral.AddLineOfInput(refGrid, "14. Impuesto Pagado en Declaración Sustituida Planilla Nº", 1, 2, 3);
            insPlanillaGeneral.AddLineOfInput(refGrid, "15. Otras Rebajas", 2, 3);
            insPlanillaGeneral.AddLineOfInput(refGrid, "16. Impuesto Pagado en Exceso", 2);
            insPlanillaGeneral.AddLineOfInput(refGrid, "17. Crédito de Impuesto a los Activos Empresariales", 2);
            insPlanillaGeneral.AddLineOfInput(refGrid, "18. TOTAL Rebajas (12 + ... + 17)", 2);

            insPlanillaGeneral.AddLineOfInput(refGrid, "19. Impuesto Por Pagar (11 Mayor que 18)", 2);
            insPlanillaGeneral.AddLineOfInput(refGrid, "20. Impuesto Por Reintegrar (11 Menor que 18)", 2);
            // For tariff-3 taxpayers some captions are renamed in place, not rows added. Counting
            // rows from 1 after the reset: title 1, headings 2, items 1 to 4 in rows 3 to 6, title
            // 7, item 5 in row 8, title 9, item 7 in row 10, title 11, item 9 in row 12. So rows
            // 8, 10 and 12 become items 6, 8 and 10, and inserting any line above them shifts
            // these targets.
            if (clsCompaniaActual.EsUnContribuyenteTarifa3())
            {
                insPlanillaGeneral.ChangeTextInCellOfTitle(refGrid, 8, 1, " 6. Total Rebajas (Sección G)");
                insPlanillaGeneral.ChangeTextInCellOfTitle(refGrid, 10, 1, " 8. Impuesto Según Tarifas (Menos Rebajas 4 - 6)");
                insPlanillaGeneral.ChangeTextInCellOfTitle(refGrid, 12, 1, "10. " + clsLeyActual.PercentageWithDigits(clsLeyActual.BuscaPorcentajeBaseDeclaracionEstimada() * 100) + " Impuesto Determinado en 8 (" +
                                                                                 clsCompaniaActual.TipoDeTarifaAsString + ")");
            }
            // Refresh repaints the grid once all rows are in place, so the added lines and renamed
            // captions appear together.
            refGrid.Refresh();
        }

        //Este metodo se encarga de escribir en el grid que se pasa como parametro todas las propiedades y esctructura de la seccion C. El metodo
        //OutPlanillaSeccionCOld se encarga de esto con el formato anterior.
        private void OutPlanillaSeccionC(GridControl refGrid)
        {
            // Restarts row numbering for this grid; the renaming at the end of the method uses
            // fixed row positions that count from here.
            insPlanillaGeneral.ReStartAddedRows();
            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "C. AUTOLIQUIDACION DEL IMPUESTO");
            // Six headings are given so the tariff heading lands in position 5, matching the index
            // 5 used by most input lines below.
            insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, "CONCEPTOS", "", "", "", "", "Grava " + clsCompaniaActual.TipoDeTarifaAsString);

            insPlanillaGeneral.AddLineOfInput(refGrid, " 1. Fuente Territorial: Enriquecimiento Neto (Ver Sección D)", 5);
            insPlanillaGeneral.AddLineOfInput(refGrid, " 2. Fuente Territorial: Pérdidas de Años Anteriores (Ver Sección E)", 5);
            insPlanillaGeneral.AddLineOfInput(refGrid, " 3. Fuente Territorial: Enriquecimiento Neto Gravable/Pérdida (1 - 2)", 5);
            insPlanillaGeneral.AddLineOfInput(refGrid, " 4. Fuente Extra Territorial: Enriquecimiento Neto o Pérdida Fiscal (Ver Sección D)", 5);
            insPlanillaGeneral.AddLineOfInput(refGrid, " 5. Renta Neta Mundial Gravable o Pérdida Fiscal (3 + 4)", 5);
            insPlanillaGeneral.AddLineOfInput(refGrid, " 6. Impuesto Según " + clsCompaniaActual.TipoDeTarifaAsString, 5);

            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "REBAJAS POR INVERSION");
            insPlanillaGeneral.AddLineOfInput(refGrid, " 7. Total Rebajas (Sección F)", 5);

            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "IMPUESTO DEL EJERCICIO");
            insPlanillaGeneral.AddLineOfInput(refGrid, " 9. Impuesto Según Tarifas (Menos Rebajas)", 5);

            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "IMPUESTO LIQUIDABLE");
            // The caption is built from the same percentage lookup as the older layout, scaled by
            // 100 before formatting.
            insPlanillaGeneral.AddLineOfInput(refGrid, " 11. " + clsLeyActual.PercentageWithDigits(clsLeyActual.BuscaPorcentajeBaseDeclaracionEstimada() * 100) + " Impuesto Determinado en 6 (" +
                                                                clsCompaniaActual.TipoDeTarifaAsString + ")", 5);
            insPlanillaGeneral.AddLineOfInput(refGrid, "13. TOTAL Impuesto Liquidable del Ejerc. (11 + 12)", 5);

            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "ANTICIPOS APLICABLES AL IMPUESTO DEL EJERCICIO");
            insPlanillaGeneral.AddLineOfInput(refGrid, "14. Total Impuestos Retenidos", 5, 6);
            insPlanillaGeneral.AddLineOfInput(refGrid, "15. Anticipo por Enajenación de Inmuebles", 5, 6);
            // Index 4 makes the planilla-number column editable on this row besides the amount
            // column 5 and the extra column 6.
            insPlanillaGeneral.AddLineOfInput(refGrid, "16. Impuesto Pagado en Declaración Sustituida Planilla Nº", 4, 5, 6);
            insPlanillaGeneral.AddLineOfInput(refGrid, "17. Total Anticipos (14 + 15 + 16)", 5);

            insPlanillaGeneral.AddLineOfInput(refGrid, "18. Total Impuesto (Si 13 Mayor o igual que 17)", 5);
            insPlanillaGeneral.AddLineOfInput(refGrid, "19. Crédito del Ejercicio (Si 13 Menor que 17)", 5);

            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "CREDITO DE IMPUESTO ACTIVOS EMPRESARIALES");
            insPlanillaGeneral.AddLineOfInput(refGrid, "20.Crédito de Impuesto IAE acumulados (Ver Sección H)", 5);
            insPlanillaGeneral.AddLineOfInput(refGrid, "21.Crédito Impuesto IAE aplicable en el ejercicio (<= 18)", 5);
            insPlanillaGeneral.AddLineOfInput(refGrid, "22.Total impuesto luego de aplicar crédito IAE (Si 18 >= 21)", 5);
            insPlanillaGeneral.AddLineOfInput(refGrid, "23.Crédito IAE trasladable al siguiente ejercicio (20 - 21)", 5);

            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "IMPUESTO PAGADO EN EXCESO");
            insPlanillaGeneral.AddLineOfInput(refGrid, "24.Total Impto. pagado en exceso en Ejercicios Anteriores (Ver Sección I)", 5);
            insPlanillaGeneral.AddLineOfInput(refGrid, "25.Impuesto pagado en exceso a compensar (<= 24)", 5);
            insPlanillaGeneral.AddLineOfInput(refGrid, "26.Total impuesto a pagar antes de las compensaciones (22-25)", 5);

            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "COMPENSACION");
            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "27.Compensaciones con Créditos Propios");
            // The compensation blocks reuse the grid's columns with their own headings, so the
            // sub-table rows open positions 0 to 4 or 0 to 5 for input and do not use the single
            // amount column.
            insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, "Nro. Declaración", "Tributo", "Ejercicio", "Monto", " ", " ");
            insPlanillaGeneral.AddLineOfInput(refGrid, " ", 0, 1, 2, 3, 4);

            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "28.Compensación con Créditos Adquiridos (Cesión)");
            insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, "Rif Cedente", "Nro. Declaración", "Tributo", "Ejercicio", "Monto", " ");
            insPlanillaGeneral.AddLineOfInput(refGrid, " ", 0, 1, 2, 3, 4, 5);
            insPlanillaGeneral.AddLineOfInput(refGrid, " ", 0, 1, 2, 3, 4, 5);

            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "29.Resoluciones de Reconocimientos De Créditos (1)Repeticion (2)Dev. Ret. IVA (3)Dev. Ret. Iva adquirido");
            insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, "Tipo Resolución", "Rif Cedente", "Nro. Resolución", "Fecha", "Monto", " ");
            insPlanillaGeneral.AddLineOfInput(refGrid, " ", 0, 1, 2, 3, 4, 5);
            insPlanillaGeneral.AddLineOfInput(refGrid, " ", 0, 1, 2, 3, 4, 5);
            insPlanillaGeneral.AddLineOfInput(refGrid, " ", 0, 1, 2, 3, 4, 5);
            insPlanillaGeneral.AddLineOfInput(refGrid, " ", 0, 1, 2, 3, 4, 5);
            insPlanillaGeneral.AddLineOfInput(refGrid, "30.Compensación (314+319+325+330+335+340+345)", 5);

            insPlanillaGeneral.AddLineOfInput(refGrid, "31.Total impuesto a pagar después de las compensaciones (26 - 30)", 5);
            insPlanillaGeneral.AddLineOfInput(refGrid, "32.Impuesto pagado en exceso no compensado (24 - 25 + 19)", 5);
            // Same tariff-3 renaming as the older layout. Counting from 1: title 1, headings 2,
            // items 1 to 6 in rows 3 to 8, title 9, item 7 in row 10, title 11, item 9 in row 12,
            // title 13, item 11 in row 14. So rows 10, 12 and 14 become items 8, 10 and 12.
            if (clsCompaniaActual.EsUnContribuyenteTarifa3())
            {
                insPlanillaGeneral.ChangeTextInCellOfTitle(refGrid, 10, 1, " 8. Total Rebajas (Sección G)");
                insPlanillaGeneral.ChangeTextInCellOfTitle(refGrid, 12, 1, "10. Impuesto Según Tarifas (Menos Rebajas)");
                insPlanillaGeneral.ChangeTextInCellOfTitle(refGrid, 14, 1, "12. " + clsLeyActual.PercentageWithDigits(clsLeyActual.BuscaPorcentajeBaseDeclaracionEstimada() * 100) + " Impuesto Determinado en 6 (" + clsCompaniaActual.TipoDeTarifaAsString + ")");
            }

            refGrid.Refresh();
        }

        /// <summary>
        /// Sets up the section D text boxes instead of a grid. It updates the percentage label,
        /// enables fields only while inserting or modifying, shows the adjusted-income fields only
        /// for the EnUT transfer type, and then hands off to two helper setters.
        /// </summary>
        private void OutPlanillaSeccionD()
        {
            lblEnriquecNetoEstimado.Text = "Enriquecimiento Neto Estimado (" + clsLeyActual.PercentageWithDigits(clsLeyActual.BuscaPorcentajeInversionDeclaracionEstimada() * 100) + ")";
            // The transfer type is found by comparing the combo's selected text with the enum's
            // string form, so the combo entries must match that string form exactly for the EnUT
            // case to be detected.
            bool bEsTipoTrasladoEnUT = LibBaseApi.SelectedElementInComboToStr(cmbTipoDeTraslado) == clsETipoDeTrasladoEstimada.ToString(eTipoDeTrasladoEstimada.EnUT);

            // Enabled state changes only in insert or modify mode; in any other action the
            // controls keep whatever state they already had.
            if (mAction == eAccionSR.Insertar || mAction == eAccionSR.Modificar)
            {
                LibBaseApi.EnableControl(txtEnriquecNetoEstimado, chkCalculoManualEnriqEstim.Checked);
                // The adjusted-income field is editable only when manual calculation is checked
                // and the transfer type is EnUT; if either is false it is disabled.
                LibBaseApi.EnableControl(txtEnriquecGlobalNetoAjustado, (!chkCalculoManualEnriqEstim.Checked) ? false : bEsTipoTrasladoEnUT);
                LibBaseApi.EnableControl(txtEnriquecGlobalNeto, chkCalculoManualEnriqEstim.Checked);

                // The ET-prefixed fields follow the same rules, but only when the planilla is
                // saved based on the F2006 layout; otherwise their enabled state is left as is.
                if (LibBaseApi.SelectedElementInComboToStr(cmbPlanillaGrabadaEnBaseA) == clsEPlanillaEPJ28.ToString(ePlanillaEPJ28.F2006))
                {
                    LibBaseApi.EnableControl(txtET_EnriquecNetoEstimado, chkCalculoManualEnriqEstim.Checked);
                    LibBaseApi.EnableControl(txtET_EnriquecGlobalNetoAjustado, (!chkCalculoManualEnriqEstim.Checked) ? false : bEsTipoTrasladoEnUT);
                    LibBaseApi.EnableControl(txtET_EnriquecGlobalNeto, chkCalculoManualEnriqEstim.Checked);
                }
            }

            // Visibility depends only on the transfer type and is set in every action mode, so the
            // adjusted fields and their labels appear or disappear together even when the form is
            // read-only.
            txtEnriquecGlobalNetoAjustado.Visible = bEsTipoTrasladoEnUT;
            lblEnriquecGlobalNetoAjustado.Visible = bEsTipoTrasladoEnUT;
            txtET_EnriquecGlobalNetoAjustado.Visible = bEsTipoTrasladoEnUT;
            lblET_EnriquecGlobalNetoAjustado.Visible = bEsTipoTrasladoEnUT;

            // These two setters run last, after the enable and visibility changes above are done.
            SetLneTipoCalculoEnriqNetoEstim();
            SetLineTipoDeCargaEPJ28();
        }

        /// <summary>
        /// Builds section E: a DESDE/HASTA/tariff heading, three blank rows for previous-year
        /// losses with columns 0 to 3 open, and a total row whose amount sits in column 2.
        /// </summary>
        private void OutPlanillaSeccionE(GridControl refGrid)
        {
            insPlanillaGeneral.ReStartAddedRows();
            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "E. PERDIDAS AÑOS ANTERIORES");
            insPlanillaGeneral.AddLineOfColumnsTitles(refGrid, "DESDE", "HASTA", clsCompaniaActual.TipoDeTarifaAsString);
            insPlanillaGeneral.AddLineOfInput(refGrid, " ", 0, 1, 2, 3);
            insPlanillaGeneral.AddLineOfInput(refGrid, " ", 0, 1, 2, 3);
            insPlanillaGeneral.AddLineOfInput(refGrid, " ", 0, 1, 2, 3);
            insPlanillaGeneral.AddLineOfInput(refGrid, "TOTAL PERDIDAS AÑOS ANTERIORES (Traslade a la casilla C-2)", 2);

            refGrid.Refresh();
        }

        /// <summary>
        /// Builds section F as four activity blocks: industrial, tourist, agricultural and
        /// environmental. Each block has a prior-investment row, an estimated-investment row and a
        /// rebate row whose caption carries that activity's own percentage.
        /// </summary>
        private void OutPlanillaSeccionF(GridControl refGrid)
        {
            insPlanillaGeneral.ReStartAddedRows();
            insPlanillaGeneral.AddLineOfRowTitle(refGrid, "F. INVERSION ESTIMADA DE ACTIVIDADES DISTINTAS A HIDROCARBUROS");
            insPlanillaGeneral.AddLineOfInput(refGrid, "1. Excedentes de Rebajas", 2, 3);

            insPlanillaGeneral.AddLineOfNonFormattedTitle(refGrid, "2.1. Actividades Industriales");
            // The arguments after the caption differ from the other lines: index 1, then an array
            // holding 2, a null, and an array holding 3, which gives this row a different set of
            // input columns than the plain rows.
            insPlanillaGeneral.AddLineOfInput(refGrid, "\tInversión Anterior", 1, new Int32[1] { 2 }, null, new Int32[1] { 3 });
            // The forced-calculation check box decides whether the estimated-investment row gets
            // the same column-2 array as the prior-investment row or a null in that position; the
            // same switch is repeated for every block below.
            if (chkCalculoForzadoPerInv.Checked)
            { insPlanillaGeneral.AddLineOfInput(refGrid, "\tInversión Estimada " + clsLeyActual.PercentageWithDigits(clsLeyActual.BuscaPorcentajeInversionDeclaracionEstimada() * 100), 1, new Int32[1] { 2 }, null, new Int32[1] { 3 }); }
            else
            { insPlanillaGeneral.AddLineOfInput(refGrid, "\tInversión Estimada " + clsLeyActual.PercentageWithDigits(clsLeyActual.BuscaPorcentajeInversionDeclaracionEstimada() * 100), 1, null, null, new Int32[1] { 3 }); }
            // The rebate percentage comes from the activity-specific lookup, unlike the
            // estimated-investment caption, which uses the shared investment percentage in every
            // block.
            insPlanillaGeneral.AddLineOfInput(refGrid, "\tRebaja de Impuesto " + clsLeyActual.PercentageWithDigits(clsLeyActual.BuscaPorcentajeActIndustrial() * 100), 2);

            insPlanillaGeneral.AddLineOfNonFormattedTitle(refGrid, "2.2. Actividades Turísticas");
            insPlanillaGeneral.AddLineOfInput(refGrid, "\tInversión Anterior", 1, new Int32[1] { 2 }, null, new Int32[1] { 3 });
            if (chkCalculoForzadoPerInv.Checked)
            { insPlanillaGeneral.AddLineOfInput(refGrid, "\tInversión Estimada " + clsLeyActual.PercentageWithDigits(clsLeyActual.BuscaPorcentajeInversionDeclaracionEstimada() * 100), 1, new Int32[1] { 2 }, null, new Int32[1] { 3 }); }
            else
            { insPlanillaGeneral.AddLineOfInput(refGrid, "\tInversión Estimada " + clsLeyActual.PercentageWithDigits(clsLeyActual.BuscaPorcentajeInversionDeclaracionEstimada() * 100), 1, null, null, new Int32[1] { 3 }); }
            insPlanillaGeneral.AddLineOfInput(refGrid, "\tRebaja de Impuesto " + clsLeyActual.PercentageWithDigits(clsLeyActual.BuscaPorcentajeServTuristico() * 100), 2);

            insPlanillaGeneral.AddLineOfNonFormattedTitle(refGrid, "3. Actividades Agrícolas y Pecuarias");
            insPlanillaGeneral.AddLineOfInput(refGrid, "\tInversión Anterior", 1, new Int32[1] { 2 }, null, new Int32[1] { 3 });
            if (chkCalculoForzadoPerInv.Checked)
            { insPlanillaGeneral.AddLineOfInput(refGrid, "\tInversión Estimada " + clsLeyActual.PercentageWithDigits(clsLeyActual.BuscaPorcentajeInversionDeclaracionEstimada() * 100), 1, new Int32[1] { 2 }, null, new Int32[1] { 3 }); }
            else
            { insPlanillaGeneral.AddLineOfInput(refGrid, "\tInversión Estimada " + clsLeyActual.PercentageWithDigits(clsLeyActual.BuscaPorcentajeInversionDeclaracionEstimada() * 100), 1, null, null, new Int32[1] { 3 }); }
            insPlanillaGeneral.AddLineOfInput(refGrid, "\tRebaja de Impuesto " + clsLeyActual.PercentageWithDigits(clsLeyActual.BuscaPorcentajeActAgricola() * 100), 2);

            insPlanillaGeneral.AddLineOfNonFormattedTitle(refGrid, "4. Medio Ambiente");
            insPlanillaGeneral.AddLineOfInput(refGrid, "\tInversión Anterior", 1, new Int32[1] { 2 }, null, new Int32[1] { 3 });
            if (chkCalculoForzadoPerInv.Checked)
            { insPlanillaGeneral.AddLineOfInput(refGrid, "\tInversión Estimada " + clsLeyActual.PercentageWithDigits(clsLeyActual.BuscaPorcentajeInversionDeclaracionEstimada() * 100), 1, new Int32[1] { 2 }, null, new Int32[1] { 3 }); }
            else
            { insPlanillaGeneral.AddLineOfInput(refGrid, "\tInversión Estimada " + clsLeyActual.PercentageWithDigits(clsLeyActual.BuscaPorcentajeInversionDeclaracionEstimada() * 100), 1, null, null, new Int32[1] { 3 }); }
            insPlanillaGeneral.AddLineOfInput(refGrid, "\tRebaja de Impuesto " + clsLeyActual.PercentageWithDigits(clsLeyActual.BuscaPorcentajeMedioAmbiente() * 100), 2);

            // The total row uses column 2, the same amount column as each block's rebate row.
            insPlanillaGeneral.AddLineOfInput(refGrid, "TOTAL REBAJAS (Sólo Tarifa Nº 2)(Traslade a la casilla C-7))", 2);

            // The grid is repainted before SetLneTipoCalculoPerInv runs, so that setter is called
            // after all section F rows exist.
            refGrid.Refresh();
            SetLneTipoCalculoPerInv();
        }
        #endregion
    }
}
