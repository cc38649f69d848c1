using Syncfusion.Windows.Forms.Grid;
using LibCyretra.IGCtrls;

namespace LibCyretra.Grids {
   /// <summary>Formats of the grids bound to a DataTable (frmLeyInput's rate tables).</summary>
   public static class LibGridBound {
      /// <summary>Read-only grids list the records only; editable ones add a record from their last, empty row.</summary>
      public static void InitializeGridDataBound(ref IGGridDataBound refGrid, bool valReadOnly) {
         refGrid.ReadOnly = valReadOnly;
         refGrid.Model.Options.NumberedRowHeaders = false;
      }

      public static void SetColumnHeader(IGGridDataBound refGrid, int valColIndex, string valHeader) {
         refGrid[0, valColIndex].Text = valHeader;
      }

      /// <summary>The width is given in characters.</summary>
      public static void SetColumnWidth(IGGridDataBound refGrid, int valColIndex, int valWidthInChars) {
         refGrid.ColWidths[valColIndex] = valWidthInChars * 8;
      }

      public static void SetFormatCurrency(IGGridDataBound refGrid, int valColIndex, int valDecimalDigits) {
         refGrid.ColStyles[valColIndex].CellType = GridCellTypeName.Currency;
         refGrid.ColStyles[valColIndex].CurrencyEdit.CurrencyDecimalDigits = valDecimalDigits;
      }

      /// <summary>A valToColIndex of -1 hides up to the last column.</summary>
      public static void HideColumnsRange(IGGridDataBound refGrid, int valFromColIndex, int valToColIndex) {
         if (valToColIndex < 0)
            valToColIndex = refGrid.ColCount;
         for (int i = valFromColIndex; i <= valToColIndex; i++)
            refGrid.ColWidths[i] = 0;
      }
   }
}
