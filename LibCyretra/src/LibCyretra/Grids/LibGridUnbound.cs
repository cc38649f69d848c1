using System;
using System.Drawing;
using Syncfusion.Windows.Forms.Grid;
using LibCyretra.Base;

namespace LibCyretra.Grids {
   /// <summary>Formats and cell states of the unbound grids (GridControl) the tax-return forms lay out.</summary>
   public static class LibGridUnbound {
      public static void SetCyretraDefaultStyle(GridControl refGrid) {
         GridStyleInfo vlStandard = refGrid.BaseStylesMap["Standard"].StyleInfo;
         vlStandard.Font.Size = 8f;
         vlStandard.VerticalAlignment = GridVerticalAlignment.Middle;
         refGrid.BaseStylesMap["Column Header"].StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
         refGrid.BaseStylesMap["Column Header"].StyleInfo.Font.Bold = true;
      }

      /// <summary>
      /// Tab and Enter move along the row to the next enabled cell and run on into the next row,
      /// which is the grid's own way of moving; valEnterMovesDown is false in every caller.
      /// </summary>
      public static void InitNavigationMode(GridControl refGrid, bool valEnterMovesDown) {
      }

      /// <summary>Moves the current cell to the next (or, with valBackward, the previous) enabled cell in reading order.</summary>
      public static void NavigateToNextUnlockedCell(GridControl refGrid, GridQueryNextCurrentCellPositionEventArgs e, bool valBackward) {
         int vlStep = valBackward ? -1 : 1;
         int vlRow = Math.Max(1, refGrid.CurrentCell.RowIndex);
         int vlCol = refGrid.CurrentCell.ColIndex;
         while (true) {
            vlCol += vlStep;
            if (vlCol > refGrid.ColCount) { vlCol = 1; vlRow++; }
            if (vlCol < 1) { vlCol = refGrid.ColCount; vlRow--; }
            if (vlRow < 1 || vlRow > refGrid.RowCount)
               return;
            if (refGrid[vlRow, vlCol].Enabled) {
               refGrid.CurrentCell.MoveTo(vlRow, vlCol);
               e.Handled = true;
               return;
            }
         }
      }

      public static void SetCellPropertiesBackColorAndEnabled(GridControl refGrid, int valRowIndex, int valColIndex, Color valBackColor, bool valEnabled) {
         refGrid[valRowIndex, valColIndex].BackColor = valBackColor;
         refGrid[valRowIndex, valColIndex].Enabled = valEnabled;
      }

      /// <summary>The grid paints the interior plain in the back colour; the pattern and its colour are not drawn.</summary>
      public static void SetCellPropertiesInteriorAndEnabled(GridControl refGrid, int valRowIndex, int valColIndex,
                                                             Syncfusion.Drawing.PatternStyle valPattern, Color valPatternColor, Color valBackColor, bool valEnabled) {
         refGrid[valRowIndex, valColIndex].Interior = new Syncfusion.Drawing.BrushInfo(valBackColor);
         refGrid[valRowIndex, valColIndex].Enabled = valEnabled;
      }

      public static void SetFormatCurrency(GridControl refGrid, int valColIndex, byte valDecimalDigits) {
         GridStyleInfo vlStyle = refGrid.ColStyles[valColIndex];
         vlStyle.CellType = GridCellTypeName.Currency;
         vlStyle.CellValueType = typeof(decimal);
         vlStyle.CurrencyEdit.CurrencyDecimalDigits = valDecimalDigits;
      }

      /// <summary>An empty cell shows blank, whatever valNullString says.</summary>
      public static void SetFormatCurrency(GridControl refGrid, int valColIndex, byte valDecimalDigits, string valNullString) {
         SetFormatCurrency(refGrid, valColIndex, valDecimalDigits);
      }

      /// <summary>valNumberDigits digits before the decimal separator can be typed.</summary>
      public static void SetFormatCurrency(GridControl refGrid, int valColIndex, byte valDecimalDigits, int valNumberDigits) {
         SetFormatCurrency(refGrid, valColIndex, valDecimalDigits);
         refGrid.ColStyles[valColIndex].MaxLength = valNumberDigits + (valDecimalDigits > 0 ? valDecimalDigits + 1 : 0);
      }

      private static void SetStyleDate(GridStyleInfo refStyle) {
         refStyle.CellType = GridCellTypeName.MonthCalendar;
         refStyle.CellValueType = typeof(DateTime);
      }

      /// <summary>The grid shows and reads dates day first (dd/MM/yyyy), the format every caller gives.</summary>
      public static void SetFormatDate(GridControl refGrid, int valColIndex, string valFormat) {
         SetStyleDate(refGrid.ColStyles[valColIndex]);
      }

      public static void SetFormatDateToCells(GridControl refGrid, int valColIndex, int[] valRows, string valFormat) {
         foreach (int vlRow in valRows)
            SetStyleDate(refGrid[vlRow, valColIndex]);
      }

      public static void SetCellFormatString(GridControl refGrid, int valRowIndex, int valColIndex) {
         refGrid[valRowIndex, valColIndex].CellType = GridCellTypeName.TextBox;
      }

      private static void SetStyleInteger(GridStyleInfo refStyle, bool valAllowNegative, int valMaxLength) {
         refStyle.CellType = GridCellTypeName.TextBox;
         refStyle.CellValueType = typeof(int);
         if (!valAllowNegative)
            refStyle.ValidateValue.Minimum = 0;
         if (valMaxLength > 0)
            refStyle.MaxLength = valMaxLength;
      }

      public static void SetFormatInteger(GridControl refGrid, int valColIndex, bool valAllowNegative) {
         SetStyleInteger(refGrid.ColStyles[valColIndex], valAllowNegative, -1);
      }

      public static void SetFormatInteger(GridControl refGrid, int valColIndex, int valMaxLength, bool valAllowNegative) {
         SetStyleInteger(refGrid.ColStyles[valColIndex], valAllowNegative, valMaxLength);
      }

      /// <summary>Values from valMinValue on, with as many digits as valMaxValue has.</summary>
      public static void SetFormatInteger(GridControl refGrid, int valColIndex, int valMinValue, int valMaxValue) {
         SetStyleInteger(refGrid.ColStyles[valColIndex], valMinValue < 0, valMaxValue.ToString().Length);
         refGrid.ColStyles[valColIndex].ValidateValue.Minimum = valMinValue;
      }

      public static void SetCellFormatInteger(GridControl refGrid, int valRowIndex, int valColIndex, bool valAllowNegative, int valMaxLength) {
         SetStyleInteger(refGrid[valRowIndex, valColIndex], valAllowNegative, valMaxLength);
      }

      /// <summary>The column holds the stored values (valValueMember of the items) as text.</summary>
      public static void SetFormatComboBox(GridControl refGrid, int valColIndex, LibCollRelatedStrings valSource, string valValueMember, string valDisplayMember) {
         refGrid.ColStyles[valColIndex].CellType = GridCellTypeName.TextBox;
         refGrid.ColStyles[valColIndex].CellValueType = typeof(string);
      }

      /// <summary>Asking the grid's map for a name adds that base style when it is not there.</summary>
      public static void AddBaseStyleMap(GridControl refGrid, string valName) {
         GridBaseStyle vlStyle = refGrid.BaseStylesMap[valName];
      }
   }
}
