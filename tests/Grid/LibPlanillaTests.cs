/*
 * Drives the grid helper through a whole section's life on a bare grid control: laying out columns
 * and lines, filling a value before EndWrite, checking which cells take input, typing into the
 * first editable cell, and clearing. Rows are counted from the title line at row 1, with one row
 * per line added after it.
 */
using System;
using System.Globalization;
using Syncfusion.Windows.Forms.Grid;
using Xunit;

namespace Tests.Grid
{
    public class LibPlanillaTests
    {
        /// <summary>A section laid out the way the tax-return forms lay theirs out (frmActivoEmpresarialInput
        /// section D), filled from a record, typed into, read back and cleared.</summary>
        [Fact]
        public void SectionIsLaidOutFilledTypedIntoReadAndCleared()
        {
            GridControl grid = new GridControl();
            LibPlanilla planilla = new LibPlanilla();
            planilla.InitWrite(grid);
            // The section's size and layout numbers are passed through as the forms use them. The
            // checks below rely only on the lines added afterwards.
            planilla.InitializeSection(grid, "D", 5, 3, 3, 2);
            planilla.SetColumnsWidths(grid, new int[] { 350, 150, 150 });
            planilla.FormatColumnCurrency(grid, 2, 2);
            planilla.FormatColumnCurrency(grid, 3, 2);
            planilla.ReStartAddedRows();
            planilla.AddLineOfColumnsTitles(grid, new string[] { "ACTIVOS TANGIBLES", "VALOR INICIAL", "VALOR FINAL" });
            planilla.AddLineOfInput(grid, "1. Efectivo", 1, new int[] { 2, 3 });
            planilla.AddLineOfInput(grid, "2. Cuentas por Cobrar", 1, new int[] { 2 });
            planilla.AddLineOfTotals(grid, "3. Totales", 1);
            // Written between the layout calls and EndWrite, the way a form fills a section from a
            // record.
            grid[2, 2].CellValue = 1500.25m;
            planilla.EndWrite(grid, false);

            Assert.Equal("VALOR INICIAL", grid[1, 2].Text);
            Assert.Equal("1. Efectivo", grid[2, 1].Text);
            // Read back as formatted text, so it is parsed with the current culture the currency
            // format used.
            Assert.Equal(1500.25m, decimal.Parse(grid[2, 2].Text, CultureInfo.CurrentCulture));
            Assert.True(grid[2, 3].Enabled);
            Assert.False(grid[3, 3].Enabled);
            Assert.False(grid[4, 2].Enabled);

            planilla.SetFocusInFirstEditableCellOfSection(grid, "D");
            Assert.Equal(3, grid.CurrentCell.RowIndex);
            Assert.Equal(2, grid.CurrentCell.ColIndex);
            grid.CurrentCell.BeginEdit();
            grid.CurrentCell.Renderer.ControlText = "300";
            // Moving to another cell commits the typed text, which the grid then holds as the
            // decimal 300.
            grid.CurrentCell.MoveTo(4, 2);
            Assert.Equal(300m, grid[3, 2].CellValue);

            planilla.ClearGridCells(grid);
            // Clearing zeroes the input cells but leaves the line labels and column titles in
            // place.
            Assert.Equal(0m, Convert.ToDecimal(grid[2, 2].CellValue));
            Assert.Equal(0m, Convert.ToDecimal(grid[3, 2].CellValue));
            Assert.Equal("1. Efectivo", grid[2, 1].Text);
            Assert.Equal("VALOR FINAL", grid[1, 3].Text);
        }
    }
}
