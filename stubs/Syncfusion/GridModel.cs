// Stand-in for the Syncfusion Windows Forms grid (its package needs a paid key), written from the
// project's callers (Der's LibPlanilla, clsLibDer and the tax-return forms), not from the maker's
// code. This file: what a grid holds (cells, row/column/base styles, sizes, frozen and covered cells).
using System;
using System.Collections.Generic;

namespace Syncfusion.Windows.Forms.Grid
{
   public class GridModel
   {
      private readonly GridControlBase mGrid;
      internal int RowCount, ColCount;
      internal readonly GridData Data;
      internal readonly GridStyleInfoList ColStyles = new GridStyleInfoList();
      internal readonly GridStyleInfoList RowStyles = new GridStyleInfoList();
      internal readonly GridBaseStylesMap BaseStylesMap = new GridBaseStylesMap();
      internal readonly GridSizeList ColWidths;

      internal GridModel(GridControlBase grid)
      {
         mGrid = grid;
         Data = new GridData(grid);
         ColWidths = new GridSizeList(grid, i => i == 0 ? 35 : 65);
         RowHeights = new GridSizeList(grid, i => grid.DefaultRowHeight);
      }

      public GridModelOptions Options { get; } = new GridModelOptions();
      public GridSizeList RowHeights { get; }
      public GridModelCols Cols { get; } = new GridModelCols();
      public GridCoveredRanges CoveredRanges { get; } = new GridCoveredRanges();

      /// <summary>What a cell does not set itself: inner cells take it from their row, then their column;
      /// headers from the header base styles; all from the "Standard" base style.</summary>
      internal object Inherited(int row, int col, string key)
      {
         object value = null;
         if (row > 0 && col > 0)
         {
            if (Find(RowStyles.StoreAt(row, false), key, ref value) || Find(ColStyles.StoreAt(col, false), key, ref value))
               return value;
         }
         else if (Find(BaseStylesMap.Find(row == 0 ? "Column Header" : "Row Header"), key, ref value))
            return value;
         Find(BaseStylesMap.Find("Standard"), key, ref value);
         return value;
      }

      private static bool Find(GridStyleInfoStore store, string key, ref object value)
      {
         return store != null && store.Values.TryGetValue(key, out value);
      }
   }

   public class GridModelOptions
   {
      public bool NumberedRowHeaders { get; set; } = true;
   }

   public class GridModelCols
   {
      internal int FrozenCount;
      public void FreezeRange(int fromCol, int toCol) { FrozenCount = toCol; }
   }

   /// <summary>The cells' own styles, as stores; the grid keeps a copy of what is assigned.</summary>
   public class GridData
   {
      private readonly GridControlBase mGrid;
      private readonly Dictionary<long, GridStyleInfoStore> mCells = new Dictionary<long, GridStyleInfoStore>();

      internal GridData(GridControlBase grid) { mGrid = grid; }

      private static long Key(int row, int col) { return ((long)row << 32) | (uint)col; }

      public object this[int row, int col]
      {
         get { return StoreAt(row, col, false); }
         set
         {
            GridStyleInfoStore store = ((GridStyleInfoStore)value)?.Clone();
            if (store == null)
               mCells.Remove(Key(row, col));
            else
               mCells[Key(row, col)] = store;
            object cellValue;
            if (store != null && store.Values.TryGetValue("CellValue", out cellValue))
               mGrid.OnCellValueSet(row, col, cellValue);
            mGrid.Redraw();
         }
      }

      internal GridStyleInfoStore StoreAt(int row, int col, bool create)
      {
         GridStyleInfoStore store;
         if (!mCells.TryGetValue(Key(row, col), out store) && create)
            mCells[Key(row, col)] = store = new GridStyleInfoStore();
         return store;
      }

      /// <summary>Drops the cells that lie outside a grid shrunk to rowCount x colCount.</summary>
      internal void Trim(int rowCount, int colCount)
      {
         List<long> outside = new List<long>();
         foreach (long key in mCells.Keys)
            if ((int)(key >> 32) > rowCount || (int)(key & 0xffffffff) > colCount)
               outside.Add(key);
         foreach (long key in outside)
            mCells.Remove(key);
      }
   }

   /// <summary>Row or column styles: reading gives the live style of that row or column, assigning copies one in.</summary>
   public class GridStyleInfoList
   {
      private readonly Dictionary<int, GridStyleInfoStore> mStores = new Dictionary<int, GridStyleInfoStore>();

      public GridStyleInfo this[int index]
      {
         get { return new GridStyleInfo(StoreAt(index, true)); }
         set { mStores[index] = value.Store.Clone(); }
      }

      internal GridStyleInfoStore StoreAt(int index, bool create)
      {
         GridStyleInfoStore store;
         if (!mStores.TryGetValue(index, out store) && create)
            mStores[index] = store = new GridStyleInfoStore();
         return store;
      }
   }

   /// <summary>Base styles by name; asking for a name that is not there adds it.</summary>
   public class GridBaseStylesMap
   {
      private readonly Dictionary<string, GridBaseStyle> mStyles = new Dictionary<string, GridBaseStyle>();

      public GridBaseStyle this[string name]
      {
         get
         {
            GridBaseStyle style;
            if (!mStyles.TryGetValue(name, out style))
               mStyles[name] = style = new GridBaseStyle();
            return style;
         }
      }

      internal GridStyleInfoStore Find(string name)
      {
         GridBaseStyle style;
         return mStyles.TryGetValue(name, out style) ? style.StyleInfo.Store : null;
      }
   }

   /// <summary>Column widths or row heights in pixels, with a default for those never set.</summary>
   public class GridSizeList
   {
      private readonly GridControlBase mGrid;
      private readonly Func<int, int> mDefault;
      private readonly Dictionary<int, int> mSizes = new Dictionary<int, int>();

      internal GridSizeList(GridControlBase grid, Func<int, int> defaultSize) { mGrid = grid; mDefault = defaultSize; }

      public int this[int index]
      {
         get { int size; return mSizes.TryGetValue(index, out size) ? size : mDefault(index); }
         set { mSizes[index] = value; mGrid.Redraw(); }
      }
   }

   public class GridRangeInfo
   {
      internal int Top, Left, Bottom, Right;

      public static GridRangeInfo Cells(int top, int left, int bottom, int right)
      {
         return new GridRangeInfo { Top = top, Left = left, Bottom = bottom, Right = right };
      }

      internal bool Contains(int row, int col) { return row >= Top && row <= Bottom && col >= Left && col <= Right; }
   }

   /// <summary>Ranges shown as one cell: the top-left cell's content over the whole range.</summary>
   public class GridCoveredRanges
   {
      private readonly List<GridRangeInfo> mRanges = new List<GridRangeInfo>();

      public void SetCoveredRange(GridRangeInfo range, bool covered)
      {
         mRanges.RemoveAll(r => r.Top == range.Top && r.Left == range.Left && r.Bottom == range.Bottom && r.Right == range.Right);
         if (covered)
            mRanges.Add(range);
      }

      internal GridRangeInfo Find(int row, int col)
      {
         return mRanges.Find(r => r.Contains(row, col));
      }
   }

   public class GridColWidth
   {
      internal readonly int Col, Width;
      public GridColWidth(int col, int width) { Col = col; Width = width; }
   }
}
