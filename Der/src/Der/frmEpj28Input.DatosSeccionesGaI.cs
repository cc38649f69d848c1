using System;
using System.Data.Common;
using System.Windows.Forms;
using LibCyretra;
using LibCyretra.Base;
using LibCyretra.Navigator;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

namespace Der
{
    public partial class frmEpj28Input : LibFrmBaseInput
    {
        /// <summary>
        /// Fills the section G grid from insEpj28. The second EndWrite argument is true only when
        /// the action is Anular or Imprimir, so the cells end read-only for void and print, not for
        /// editing.
        /// </summary>
        private void SetPlanillaSeccionGWithNavigator(GridControl refGrid)
        {
            insPlanillaGeneral.InitWrite(refGrid);
            // Rows and columns here must match the ones read back in
            // SetNavigatorWithPlanillaSeccionG, or a value moves to another property on the round
            // trip.
            refGrid[2, 3].CellValue = insEpj28.ExcedentesDeRebajasMinas;
            refGrid[4, 2].CellValue = insEpj28.InvAnteriorMinas;
            refGrid[5, 2].CellValue = insEpj28.InvEstimadaMinas;
            // TotalRebajasTarifa3 is shown in the grid only; the reader below does not copy it
            // back.
            refGrid[7, 3].CellValue = insEpj28.TotalRebajasTarifa3;
            // Rounding runs after every cell is written and before EndWrite, so the rounded values
            // are the ones left in the grid.
            RedondeaTodasLasCasillasSiAplica(refGrid);
            insPlanillaGeneral.EndWrite(refGrid, mAction == LibCyretra.DefGen.eAccionSR.Anular || mAction == LibCyretra.DefGen.eAccionSR.Imprimir);
        }

        /// <summary>
        /// Reads the three section G cells the writer fills from insEpj28, other than the [7,3]
        /// total, converting each with LibConvert.ToDec.
        /// </summary>
        private void SetNavigatorWithPlanillaSeccionG(GridControl refGrid)
        {
            insEpj28.ExcedentesDeRebajasMinas = LibConvert.ToDec(refGrid[2, 3].CellValue);
            insEpj28.InvAnteriorMinas = LibConvert.ToDec(refGrid[4, 2].CellValue);
            insEpj28.InvEstimadaMinas = LibConvert.ToDec(refGrid[5, 2].CellValue);
        }
        private void SetPlanillaSeccionIWithNavigator(GridControl refGrid)
        {
            insPlanillaGeneral.InitWrite(refGrid);
            refGrid[3, 1].CellValue = insEpj28.ImpExcesEjercicio1;
            refGrid[3, 3].CellValue = insEpj28.DeclaracionH1;
            refGrid[3, 5].CellValue = insEpj28.DeclaracionNo1;
            refGrid[3, 6].CellValue = insEpj28.ImpExcesHidrocarburos1;
            refGrid[4, 1].CellValue = insEpj28.ImpExcesEjercicio2;
            refGrid[4, 3].CellValue = insEpj28.DeclaracionH2;
            refGrid[4, 5].CellValue = insEpj28.DeclaracionNo2;
            refGrid[4, 6].CellValue = insEpj28.ImpExcesHidrocarburos2;
            refGrid[5, 6].CellValue = insEpj28.TotalImpPagadoEnExceso;
            RedondeaTodasLasCasillasSiAplica(refGrid);
            insPlanillaGeneral.EndWrite(refGrid, mAction == LibCyretra.DefGen.eAccionSR.Anular || mAction == LibCyretra.DefGen.eAccionSR.Imprimir);
        }
        /// <summary>
        /// Text columns (ejercicio, declaration fields) are read as the cell's Text string, and the
        /// two amounts in column 6 through LibConvert.ToDec. TotalImpPagadoEnExceso is written to
        /// [5,6] but not read back.
        /// </summary>
        private void SetNavigatorWithPlanillaSeccionI(GridControl refGrid)
        {
            insEpj28.ImpExcesEjercicio1 = refGrid[3, 1].Text;
            insEpj28.DeclaracionH1 = refGrid[3, 3].Text;
            insEpj28.DeclaracionNo1 = refGrid[3, 5].Text;
            insEpj28.ImpExcesHidrocarburos1 = LibConvert.ToDec(refGrid[3, 6].CellValue);
            insEpj28.ImpExcesEjercicio2 = refGrid[4, 1].Text;
            insEpj28.DeclaracionH2 = refGrid[4, 3].Text;
            insEpj28.DeclaracionNo2 = refGrid[4, 5].Text;
            insEpj28.ImpExcesHidrocarburos2 = LibConvert.ToDec(refGrid[4, 6].CellValue);
        }
        /// <summary>
        /// Fills the section H grid with three excess rows (rows 3 to 5, columns 1 to 4: from, to,
        /// planilla number, amount) and TotalExcedente in [6,4]. It has the same layout as
        /// SetPlanillaSeccionIOldWithNavigator.
        /// </summary>
        private void SetPlanillaSeccionHWithNavigator(GridControl refGrid)
        {
            insPlanillaGeneral.InitWrite(refGrid);
            refGrid[3, 1].CellValue = insEpj28.ExcedenteDesde1;
            refGrid[3, 2].CellValue = insEpj28.ExcedenteHasta1;
            refGrid[3, 3].CellValue = insEpj28.ExcedentePlanillaNo1;
            refGrid[3, 4].CellValue = insEpj28.ExcedenteMonto1;
            refGrid[4, 1].CellValue = insEpj28.ExcedenteDesde2;
            refGrid[4, 2].CellValue = insEpj28.ExcedenteHasta2;
            refGrid[4, 3].CellValue = insEpj28.ExcedentePlanillaNo2;
            refGrid[4, 4].CellValue = insEpj28.ExcedenteMonto2;
            refGrid[5, 1].CellValue = insEpj28.ExcedenteDesde3;
            refGrid[5, 2].CellValue = insEpj28.ExcedenteHasta3;
            refGrid[5, 3].CellValue = insEpj28.ExcedentePlanillaNo3;
            refGrid[5, 4].CellValue = insEpj28.ExcedenteMonto3;
            refGrid[6, 4].CellValue = insEpj28.TotalExcedente;
            RedondeaTodasLasCasillasSiAplica(refGrid);
            insPlanillaGeneral.EndWrite(refGrid, mAction == LibCyretra.DefGen.eAccionSR.Anular || mAction == LibCyretra.DefGen.eAccionSR.Imprimir);
        }
        /// <summary>
        /// Dates are parsed from the displayed Text with LibConvert.ToDate, the planilla number is
        /// kept as text, and amounts go through LibConvert.ToDec. The [6,4] total is not read back.
        /// </summary>
        private void SetNavigatorWithPlanillaSeccionH(GridControl refGrid)
        {
            insEpj28.ExcedenteDesde1 = LibConvert.ToDate(refGrid[3, 1].Text);
            insEpj28.ExcedenteHasta1 = LibConvert.ToDate(refGrid[3, 2].Text);
            insEpj28.ExcedentePlanillaNo1 = refGrid[3, 3].Text;
            insEpj28.ExcedenteMonto1 = LibConvert.ToDec(refGrid[3, 4].CellValue);
            insEpj28.ExcedenteDesde2 = LibConvert.ToDate(refGrid[4, 1].Text);
            insEpj28.ExcedenteHasta2 = LibConvert.ToDate(refGrid[4, 2].Text);
            insEpj28.ExcedentePlanillaNo2 = refGrid[4, 3].Text;
            insEpj28.ExcedenteMonto2 = LibConvert.ToDec(refGrid[4, 4].CellValue);
            insEpj28.ExcedenteDesde3 = LibConvert.ToDate(refGrid[5, 1].Text);
            insEpj28.ExcedenteHasta3 = LibConvert.ToDate(refGrid[5, 2].Text);
            insEpj28.ExcedentePlanillaNo3 = refGrid[5, 3].Text;
            insEpj28.ExcedenteMonto3 = LibConvert.ToDec(refGrid[5, 4].CellValue);
        }
        /// <summary>
        /// Used for forms not saved as F2006. It writes the same cells and properties that
        /// SetPlanillaSeccionIWithNavigator writes on the current layout.
        /// </summary>
        private void SetPlanillaSeccionHOldWithNavigator(GridControl refGrid)
        {
            insPlanillaGeneral.InitWrite(refGrid);
            refGrid[3, 1].CellValue = insEpj28.ImpExcesEjercicio1;
            refGrid[3, 3].CellValue = insEpj28.DeclaracionH1;
            refGrid[3, 5].CellValue = insEpj28.DeclaracionNo1;
            refGrid[3, 6].CellValue = insEpj28.ImpExcesHidrocarburos1;
            refGrid[4, 1].CellValue = insEpj28.ImpExcesEjercicio2;
            refGrid[4, 3].CellValue = insEpj28.DeclaracionH2;
            refGrid[4, 5].CellValue = insEpj28.DeclaracionNo2;
            refGrid[4, 6].CellValue = insEpj28.ImpExcesHidrocarburos2;
            refGrid[5, 6].CellValue = insEpj28.TotalImpPagadoEnExceso;
            RedondeaTodasLasCasillasSiAplica(refGrid);
            insPlanillaGeneral.EndWrite(refGrid, mAction == LibCyretra.DefGen.eAccionSR.Anular || mAction == LibCyretra.DefGen.eAccionSR.Imprimir);
        }
        /// <summary>
        /// Reads back the cells SetPlanillaSeccionHOldWithNavigator writes, the [5,6] total
        /// excepted, with the same conversions as SetNavigatorWithPlanillaSeccionI.
        /// </summary>
        private void SetNavigatorWithPlanillaSeccionHOld(GridControl refGrid)
        {
            insEpj28.ImpExcesEjercicio1 = refGrid[3, 1].Text;
            insEpj28.DeclaracionH1 = refGrid[3, 3].Text;
            insEpj28.DeclaracionNo1 = refGrid[3, 5].Text;
            insEpj28.ImpExcesHidrocarburos1 = LibConvert.ToDec(refGrid[3, 6].CellValue);
            insEpj28.ImpExcesEjercicio2 = refGrid[4, 1].Text;
            insEpj28.DeclaracionH2 = refGrid[4, 3].Text;
            insEpj28.DeclaracionNo2 = refGrid[4, 5].Text;
            insEpj28.ImpExcesHidrocarburos2 = LibConvert.ToDec(refGrid[4, 6].CellValue);
        }
        /// <summary>
        /// Used for forms not saved as F2006. It writes the same three-row excess layout and total
        /// cell as SetPlanillaSeccionHWithNavigator.
        /// </summary>
        private void SetPlanillaSeccionIOldWithNavigator(GridControl refGrid)
        {
            insPlanillaGeneral.InitWrite(refGrid);
            refGrid[3, 1].CellValue = insEpj28.ExcedenteDesde1;
            refGrid[3, 2].CellValue = insEpj28.ExcedenteHasta1;
            refGrid[3, 3].CellValue = insEpj28.ExcedentePlanillaNo1;
            refGrid[3, 4].CellValue = insEpj28.ExcedenteMonto1;
            refGrid[4, 1].CellValue = insEpj28.ExcedenteDesde2;
            refGrid[4, 2].CellValue = insEpj28.ExcedenteHasta2;
            refGrid[4, 3].CellValue = insEpj28.ExcedentePlanillaNo2;
            refGrid[4, 4].CellValue = insEpj28.ExcedenteMonto2;
            refGrid[5, 1].CellValue = insEpj28.ExcedenteDesde3;
            refGrid[5, 2].CellValue = insEpj28.ExcedenteHasta3;
            refGrid[5, 3].CellValue = insEpj28.ExcedentePlanillaNo3;
            refGrid[5, 4].CellValue = insEpj28.ExcedenteMonto3;
            refGrid[6, 4].CellValue = insEpj28.TotalExcedente;
            RedondeaTodasLasCasillasSiAplica(refGrid);
            insPlanillaGeneral.EndWrite(refGrid, mAction == LibCyretra.DefGen.eAccionSR.Anular || mAction == LibCyretra.DefGen.eAccionSR.Imprimir);
        }
        /// <summary>
        /// Reads back the cells SetPlanillaSeccionIOldWithNavigator writes, the [6,4] total
        /// excepted, with the same conversions as SetNavigatorWithPlanillaSeccionH.
        /// </summary>
        private void SetNavigatorWithPlanillaSeccionIOld(GridControl refGrid)
        {
            insEpj28.ExcedenteDesde1 = LibConvert.ToDate(refGrid[3, 1].Text);
            insEpj28.ExcedenteHasta1 = LibConvert.ToDate(refGrid[3, 2].Text);
            insEpj28.ExcedentePlanillaNo1 = refGrid[3, 3].Text;
            insEpj28.ExcedenteMonto1 = LibConvert.ToDec(refGrid[3, 4].CellValue);
            insEpj28.ExcedenteDesde2 = LibConvert.ToDate(refGrid[4, 1].Text);
            insEpj28.ExcedenteHasta2 = LibConvert.ToDate(refGrid[4, 2].Text);
            insEpj28.ExcedentePlanillaNo2 = refGrid[4, 3].Text;
            insEpj28.ExcedenteMonto2 = LibConvert.ToDec(refGrid[4, 4].CellValue);
            insEpj28.ExcedenteDesde3 = LibConvert.ToDate(refGrid[5, 1].Text);
            insEpj28.ExcedenteHasta3 = LibConvert.ToDate(refGrid[5, 2].Text);
            insEpj28.ExcedentePlanillaNo3 = refGrid[5, 3].Text;
            insEpj28.ExcedenteMonto3 = LibConvert.ToDec(refGrid[5, 4].CellValue);
        }
        /// <summary>
        /// Writes one grid row per payment portion. Array index i goes to row i + 2, so with
        /// Porciones = 3 the portions fill rows 2, 3 and 4. The loop bound is insEpj28.Porciones,
        /// so ArrayPorciones must hold at least that many elements.
        /// </summary>
        private void SetPlanillaDetalleWithNavigator(GridControl refGrid)
        {
            int xRowIndex = 2;
            insPlanillaGeneral.InitWrite(refGrid);
            for (int i = 0; i < insEpj28.Porciones; i++)
            {
                refGrid[xRowIndex, 1].CellValue = insEpj28.ArrayPorciones[i].FechaVencPago;
                // Column 2 shows the currency symbol for the portion's due date rather than a
                // stored value. The reader skips this column and rebuilds CodigoMoneda from the
                // date instead.
                refGrid[xRowIndex, 2].CellValue = insEpj28.SimboloMoneda(insEpj28.ArrayPorciones[i].FechaVencPago);
                refGrid[xRowIndex, 3].CellValue = insEpj28.ArrayPorciones[i].MontoEfectivo;
                refGrid[xRowIndex, 4].CellValue = insEpj28.ArrayPorciones[i].MontoBonos;
                refGrid[xRowIndex, 5].CellValue = insEpj28.ArrayPorciones[i].MontoCertificados;
                refGrid[xRowIndex, 6].CellValue = insEpj28.ArrayPorciones[i].MontoBonosDPN;
                refGrid[xRowIndex, 7].CellValue = insEpj28.ArrayPorciones[i].MontoChequeGerencia;
                refGrid[xRowIndex, 8].CellValue = insEpj28.ArrayPorciones[i].FechaDesde;
                refGrid[xRowIndex, 9].CellValue = insEpj28.ArrayPorciones[i].FechaHasta;
                xRowIndex += 1;
            }
            // Called after the rows are filled and before rounding and EndWrite, so whatever it
            // sets up applies on top of the portion values just written.
            ConfigurarValoresInicialesDelGridDePorciones();
            RedondeaTodasLasCasillasSiAplica(refGrid);
            insPlanillaGeneral.EndWrite(refGrid, mAction == LibCyretra.DefGen.eAccionSR.Anular || mAction == LibCyretra.DefGen.eAccionSR.Imprimir);
        }
        /// <summary>
        /// Reads the portion rows with the same index-to-row mapping as the writer (row = i + 2),
        /// converting dates from Text and amounts from CellValue.
        /// </summary>
        private void SetNavigatorWithPlanillaDetalle(GridControl refGrid)
        {
            int xRowIndex = 2;
            for (int i = 0; i < insEpj28.Porciones; i++)
            {
                insEpj28.ArrayPorciones[i].FechaVencPago = LibConvert.ToDate(refGrid[xRowIndex, 1].Text);
                // CodigoMoneda is derived from the due-date cell through
                // CodigoMonedaLocalSegunFecha, so editing the date in column 1 can change the
                // currency stored for that portion.
                insEpj28.ArrayPorciones[i].CodigoMoneda = insEpj28.CodigoMonedaLocalSegunFecha(LibConvert.ToDate(refGrid[xRowIndex, 1].Text));
                insEpj28.ArrayPorciones[i].MontoEfectivo = LibConvert.ToDec(refGrid[xRowIndex, 3].CellValue);
                insEpj28.ArrayPorciones[i].MontoBonos = LibConvert.ToDec(refGrid[xRowIndex, 4].CellValue);
                insEpj28.ArrayPorciones[i].MontoCertificados = LibConvert.ToDec(refGrid[xRowIndex, 5].CellValue);
                insEpj28.ArrayPorciones[i].MontoBonosDPN = LibConvert.ToDec(refGrid[xRowIndex, 6].CellValue);
                insEpj28.ArrayPorciones[i].MontoChequeGerencia = LibConvert.ToDec(refGrid[xRowIndex, 7].CellValue);
                insEpj28.ArrayPorciones[i].FechaDesde = LibConvert.ToDate(refGrid[xRowIndex, 8].Text);
                insEpj28.ArrayPorciones[i].FechaHasta = LibConvert.ToDate(refGrid[xRowIndex, 9].Text);
                xRowIndex += 1;
            }
        }
        /// <summary>
        /// Portion layout for forms not saved as F2006, with seven columns. There are no BonosDPN
        /// or ChequeGerencia columns, so FechaDesde and FechaHasta move to columns 6 and 7.
        /// </summary>
        private void SetPlanillaDetalleWithNavigatorOld(GridControl refGrid)
        {
            int xRowIndex = 2;
            insPlanillaGeneral.InitWrite(refGrid);
            for (int i = 0; i < insEpj28.Porciones; i++)
            {
                refGrid[xRowIndex, 1].CellValue = insEpj28.ArrayPorciones[i].FechaVencPago;
                refGrid[xRowIndex, 2].CellValue = insEpj28.SimboloMoneda(insEpj28.ArrayPorciones[i].FechaVencPago);
                refGrid[xRowIndex, 3].CellValue = insEpj28.ArrayPorciones[i].MontoEfectivo;
                refGrid[xRowIndex, 4].CellValue = insEpj28.ArrayPorciones[i].MontoBonos;
                refGrid[xRowIndex, 5].CellValue = insEpj28.ArrayPorciones[i].MontoCertificados;
                refGrid[xRowIndex, 6].CellValue = insEpj28.ArrayPorciones[i].FechaDesde;
                refGrid[xRowIndex, 7].CellValue = insEpj28.ArrayPorciones[i].FechaHasta;
                xRowIndex += 1;
            }
            ConfigurarValoresInicialesDelGridDePorciones();
            RedondeaTodasLasCasillasSiAplica(refGrid);
            insPlanillaGeneral.EndWrite(refGrid, mAction == LibCyretra.DefGen.eAccionSR.Anular || mAction == LibCyretra.DefGen.eAccionSR.Imprimir);
        }
        /// <summary>
        /// Reads back the seven-column layout, mirroring SetPlanillaDetalleWithNavigatorOld.
        /// BonosDPN and ChequeGerencia are left unchanged on the portions.
        /// </summary>
        private void SetNavigatorWithPlanillaDetalleOld(GridControl refGrid)
        {
            int xRowIndex = 2;
            for (int i = 0; i < insEpj28.Porciones; i++)
            {
                insEpj28.ArrayPorciones[i].FechaVencPago = LibConvert.ToDate(refGrid[xRowIndex, 1].Text);
                insEpj28.ArrayPorciones[i].CodigoMoneda = insEpj28.CodigoMonedaLocalSegunFecha(LibConvert.ToDate(refGrid[xRowIndex, 1].Text));
                insEpj28.ArrayPorciones[i].MontoEfectivo = LibConvert.ToDec(refGrid[xRowIndex, 3].CellValue);
                insEpj28.ArrayPorciones[i].MontoBonos = LibConvert.ToDec(refGrid[xRowIndex, 4].CellValue);
                insEpj28.ArrayPorciones[i].MontoCertificados = LibConvert.ToDec(refGrid[xRowIndex, 5].CellValue);
                insEpj28.ArrayPorciones[i].FechaDesde = LibConvert.ToDate(refGrid[xRowIndex, 6].Text);
                insEpj28.ArrayPorciones[i].FechaHasta = LibConvert.ToDate(refGrid[xRowIndex, 7].Text);
                xRowIndex += 1;
            }
        }

        /// <summary>
        /// Keys.Next is Page Down and Keys.Prior is Page Up. Page Down goes forward to section C
        /// and Page Up goes back to the detail tab, so the tabs form a loop. Any other key goes to
        /// CheckForSpecialKeys, and any exception is shown instead of being raised.
        /// </summary>
        private void PlanillaSeccionA_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Next)
                {
                    tbcEpj28.SelectedTab = tbpSeccionC;
                    // The C tab holds two grids; which one receives focus depends on the layout
                    // the form was saved with.
                    if (insEpj28.PlanillaGrabadaEnBaseA == ePlanillaEPJ28.F2006)
                    {
                        insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionC, "C");
                    }
                    else
                    {
                        insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionCOld, "C");
                    }
                }
                else if (e.KeyCode == Keys.Prior)
                {
                    tbcEpj28.SelectedTab = tbpDetalle;
                    LibBaseApi.SetFocus(this, txtPorciones);
                }
                else
                {
                    CheckForSpecialKeys(sender, e);
                }
            }
            catch (Exception xException)
            {
                LibError.Show(xException);
            }
        }

        /// <summary>
        /// In section C, Page Down moves to section D and focuses dtpFechaAntDesde, and Page Up
        /// returns to section A and focuses chkEsDeclModificativa.
        /// </summary>
        private void gcuSeccionC_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Next)
                {
                    tbcEpj28.SelectedTab = tbpSeccionD;
                    LibBaseApi.SetFocus(this, dtpFechaAntDesde);
                }
                else if (e.KeyCode == Keys.Prior)
                {
                    tbcEpj28.SelectedTab = tbpSeccionA;
                    LibBaseApi.SetFocus(this, chkEsDeclModificativa);
                }
                else
                {
                    CheckForSpecialKeys(sender, e);
                }
            }
            catch (Exception xException)
            {
                LibError.Show(xException);
            }
        }

        /// <summary>
        /// Page Up from section D always focuses gcuSeccionC, not gcuSeccionCOld, whatever
        /// PlanillaGrabadaEnBaseA holds.
        /// </summary>
        private void PlanillaSeccionD_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Next)
                {
                    tbcEpj28.SelectedTab = tbpSeccionE;
                    insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionE, "E");
                }
                else if (e.KeyCode == Keys.Prior)
                {
                    tbcEpj28.SelectedTab = tbpSeccionC;
                    insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionC, "C");
                }
                else
                {
                    CheckForSpecialKeys(sender, e);
                }
            }
            catch (Exception xException)
            {
                LibError.Show(xException);
            }
        }

        /// <summary>
        /// Page Down from section E branches on the company's tariff type. TarifaN2 goes to section
        /// F and any other type goes to section G.
        /// </summary>
        private void gcuSeccionE_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Next)
                {
                    if (clsCompaniaActual.TipoDeTarifa == eTipoDeTarifa.TarifaN2)
                    {
                        tbcEpj28.SelectedTab = tbpSeccionF;
                        insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionF, "F");
                    }
                    else
                    {
                        tbcEpj28.SelectedTab = tbpSeccionG;
                        insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionG, "G");
                    }
                }
                else if (e.KeyCode == Keys.Prior)
                {
                    tbcEpj28.SelectedTab = tbpSeccionD;
                    LibBaseApi.SetFocus(this, dtpFechaAntDesde);
                }
                else
                {
                    CheckForSpecialKeys(sender, e);
                }
            }
            catch (Exception xException)
            {
                LibError.Show(xException);
            }
        }

        private void gcuSeccionF_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Next)
                {
                    tbcEpj28.SelectedTab = tbpSeccionI;
                    insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionI, "H");
                }
                else if (e.KeyCode == Keys.Prior)
                {
                    tbcEpj28.SelectedTab = tbpSeccionE;
                    insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionE, "E");
                }
                else
                {
                    CheckForSpecialKeys(sender, e);
                }
            }
            catch (Exception xException)
            {
                LibError.Show(xException);
            }
        }

        /// <summary>
        /// Page Down from section G depends on the layout. F2006 goes to tab tbpSeccionI with
        /// gcuSeccionI, and the older layout goes to tab tbpSeccionH with gcuSeccionHOld; both are
        /// focused as section "H".
        /// </summary>
        private void gcuSeccionG_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Next)
                {
                    if (insEpj28.PlanillaGrabadaEnBaseA == ePlanillaEPJ28.F2006)
                    {
                        tbcEpj28.SelectedTab = tbpSeccionI;
                        insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionI, "H");
                    }
                    else
                    {
                        tbcEpj28.SelectedTab = tbpSeccionH;
                        insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionHOld, "H");
                    }
                }
                else if (e.KeyCode == Keys.Prior)
                {
                    tbcEpj28.SelectedTab = tbpSeccionE;
                    insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionE, "E");
                }
                else
                {
                    CheckForSpecialKeys(sender, e);
                }
            }
            catch (Exception xException)
            {
                LibError.Show(xException);
            }
        }

        /// <summary>
        /// Page Down on the F2006 layout goes to tab tbpSeccionH with gcuSeccionH as section "I",
        /// and on the older layout to tab tbpSeccionI with gcuSeccionIOld. Page Up chooses F or G
        /// with EsUnContribuyenteTarifa2(), while the section E handler uses TipoDeTarifa ==
        /// TarifaN2 for the same choice.
        /// </summary>
        private void gcuSeccionH_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Next)
                {
                    if (insEpj28.PlanillaGrabadaEnBaseA == ePlanillaEPJ28.F2006)
                    {
                        tbcEpj28.SelectedTab = tbpSeccionH;
                        insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionH, "I");
                    }
                    else
                    {
                        tbcEpj28.SelectedTab = tbpSeccionI;
                        insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionIOld, "I");
                    }
                }
                else if (e.KeyCode == Keys.Prior)
                {
                    if (clsCompaniaActual.EsUnContribuyenteTarifa2())
                    {
                        tbcEpj28.SelectedTab = tbpSeccionF;
                        insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionF, "F");
                    }
                    else
                    {
                        tbcEpj28.SelectedTab = tbpSeccionG;
                        insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionG, "G");
                    }
                }
                else
                {
                    CheckForSpecialKeys(sender, e);
                }
            }
            catch (Exception xException)
            {
                LibError.Show(xException);
            }
        }

        /// <summary>
        /// Page Down goes to the detail tab and focuses txtPorciones. Page Up returns to whichever
        /// tab and grid hold section "H" for the current layout.
        /// </summary>
        private void gcuSeccionI_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Next)
                {
                    tbcEpj28.SelectedTab = tbpDetalle;
                    LibBaseApi.SetFocus(this, txtPorciones);
                }
                else if (e.KeyCode == Keys.Prior)
                {
                    if (insEpj28.PlanillaGrabadaEnBaseA == ePlanillaEPJ28.F2006)
                    {
                        tbcEpj28.SelectedTab = tbpSeccionI;
                        insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionI, "H");
                    }
                    else
                    {
                        tbcEpj28.SelectedTab = tbpSeccionH;
                        insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionHOld, "H");
                    }
                }
                else
                {
                    CheckForSpecialKeys(sender, e);
                }
            }
            catch (Exception xException)
            {
                LibError.Show(xException);
            }
        }

        /// <summary>
        /// Page Down from the detail grid wraps around to section A, which closes the tab loop.
        /// Page Up goes to the section "I" tab and grid for the current layout.
        /// </summary>
        private void gcuDetalle_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Next)
                {
                    tbcEpj28.SelectedTab = tbpSeccionA;
                    LibBaseApi.SetFocus(this, chkEsDeclModificativa);
                }
                else if (e.KeyCode == Keys.Prior)
                {
                    if (insEpj28.PlanillaGrabadaEnBaseA == ePlanillaEPJ28.F2006)
                    {
                        tbcEpj28.SelectedTab = tbpSeccionH;
                        insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionH, "I");
                    }
                    else
                    {
                        tbcEpj28.SelectedTab = tbpSeccionI;
                        insPlanillaGeneral.SetFocusInFirstEditableCellOfSection(gcuSeccionIOld, "I");
                    }
                }
                else
                {
                    CheckForSpecialKeys(sender, e);
                }
            }
            catch (Exception xException)
            {
                LibError.Show(xException);
            }
        }

        /// <summary>
        /// The order is required. Form values must reach insEpj28 first, because
        /// RecalcularFechasVecPago and the calculation both read the object. The results are then
        /// pushed back to the form. mPorcionesAnt is passed by ref, so the calculation can update
        /// the previous portion count kept on the form.
        /// </summary>
        protected override void RealizaLosCalculos()
        {
            SetNavigatorValuesFromForm();
            if (insEpj28.PlanillaGrabadaEnBaseA == ePlanillaEPJ28.F2006)
            {
                insEpj28.RealizaLosCalculos(ref mPorcionesAnt, mImpuestoAnt, RecalcularFechasVecPago());
            }
            else
            {
                insEpj28.RealizaLosCalculosOld(ref mPorcionesAnt, mImpuestoAnt, RecalcularFechasVecPago());
            }
            SetFormValuesFromNavigator();
        }

        /// <summary>
        /// Returns true when the first portion's due date has to be recalculated. The expected date
        /// is EjercicioHasta moved back one year and then forward six months, adjusted by
        /// FechaUltimoDiaFechaActualizada. For example, an EjercicioHasta on the last day of
        /// December becomes that day a year earlier, and AddMonths(6) then gives the 30th of June
        /// of the EjercicioHasta year.
        /// </summary>
        private bool RecalcularFechasVecPago()
        {
            bool xResult;
            DateTime fechaCalculada;
            DateTime xEjercicioFechaReferencia = insEpj28.EjercicioHasta.AddYears(-1);
            xResult = false;
            fechaCalculada = insEpj28.FechaUltimoDiaFechaActualizada(xEjercicioFechaReferencia.AddMonths(6));
            // The result is true if the stored first due date differs from the computed one or is
            // LibDate's empty date. ArrayPorciones must hold at least one element, because index 0
            // is read whatever Porciones is.
            if (fechaCalculada != insEpj28.ArrayPorciones[0].FechaVencPago || insEpj28.ArrayPorciones[0].FechaVencPago == LibDate.EmptyDate())
            {
                xResult = true;
            }
            return xResult;
        }

        /// <summary>
        /// Returns true only when reconversion applies and at least one portion row's date maps to
        /// a local currency code that differs from txtCodigoMoneda. Rows are read straight from the
        /// grid starting at row 2.
        /// </summary>
        private bool AplicaReconversionMonetariaEnAlgunaDeLasPorciones(GridControl refGrid)
        {
            bool xResult = false;
            int i = 2;
            string codigoMonedaARevisar = "";
            if (mAplicaReconversion)
            {
                for (int x = 0; x < insEpj28.Porciones; x++)
                {
                    codigoMonedaARevisar = insEpj28.CodigoMonedaLocalSegunFecha(LibConvert.ToDate(refGrid[i, 1].Text));
                    if (txtCodigoMoneda.Text != codigoMonedaARevisar)
                    {
                        xResult = true;
                        // Setting x to Porciones ends the loop after the first mismatch. For
                        // example, with Porciones = 3 and a mismatch at x = 1 (row 3), x becomes 3
                        // and the loop stops.
                        x = insEpj28.Porciones;
                    }
                    i += 1;
                }
            }
            return xResult;
        }

        /// <summary>
        /// Reads the amounts to pay and to refund from different properties depending on the
        /// layout: the C31/C32 fields for F2006, the plain properties otherwise. It then shows one
        /// information message.
        /// </summary>
        private void MuestraImpuestoPorPagar()
        {
            string xMsg;
            decimal xImpuestoPorPagarBsF = 0;
            decimal xImpuestoPorReintegrar = 0;
            xMsg = "";
            if (insEpj28.PlanillaGrabadaEnBaseA == ePlanillaEPJ28.F2006)
            {
                xImpuestoPorPagarBsF = insEpj28.ImpuestoAPagarLuegoCompensacionC31;
                xImpuestoPorReintegrar = insEpj28.ImpPagadoExcesoNoCompensadoC32;
            }
            else
            {
                xImpuestoPorPagarBsF = insEpj28.ImpuestoPorPagar;
                xImpuestoPorReintegrar = insEpj28.ImpuestoPorReintegrar;
            }
            // When total liquidable tax equals total rebates, the "no tax" message is shown and
            // the method returns early, whatever the pay and refund amounts are.
            if (insEpj28.TotalImpuestoLiquidable == insEpj28.TotalRebajas1217)
            {
                LibMsg.Information(this, "*********NO HAY IMPUESTO POR PAGAR*******", insEpj28.MessageName());
                return;
            }
            else
            {
                // Paying takes priority over refunding. If both amounts are zero or negative, no
                // message is shown at all. Amounts are formatted with two decimals.
                if (xImpuestoPorPagarBsF > 0)
                {
                    xMsg = LibConvert.ToStr(xImpuestoPorPagarBsF, 2);
                    LibMsg.Information(this, "I.S.L.R. POR PAGAR EN BS.: " + xMsg, insEpj28.MessageName());
                }
                else if (xImpuestoPorReintegrar > 0)
                {
                    xMsg = LibConvert.ToStr(xImpuestoPorReintegrar, 2);
                    LibMsg.Information(this, "I.S.L.R. POR REINTEGRAR EN BS.: " + xMsg, insEpj28.MessageName());
                }
            }
        }

        /// <summary>
        /// The grid and tab KeyDown handlers pass every non-paging key here, so Alt+F5 works from
        /// every section. Only F5 with Alt as the sole modifier is intercepted and kept from the
        /// base handler; every other key goes on to base.CheckForSpecialKeys.
        /// </summary>
        protected override void CheckForSpecialKeys(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                if (e.Modifiers == Keys.Alt)
                {
                    MuestraImpuestoPorPagar();
                    return;
                }
            }
            base.CheckForSpecialKeys(sender, e);
        }
        private void OutDatosContribuyente()
        {
            // The header label takes the current company's RIF-and-name string as it is.
            lneDatosContribuyente.Text = clsCompaniaActual.NumeroDeRIFYNombreParaInput;
        }

        private void SetLneTipoDeTraslado()
        {
            // The label text is a fixed prefix followed by the text of the item selected in
            // cmbTipoDeTraslado.
            lneTipoDeTraslado.Text = "Tipo de Traslado " + LibBaseApi.SelectedElementInComboToStr(cmbTipoDeTraslado);
        }
    }
}
