// Stand-in for the Syncfusion Windows Forms grid (its package needs a paid key), written from the
// project's callers (Der's LibPlanilla, clsLibDer and the tax-return forms), not from the maker's
// code. This file: cell styles and what they hold.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

namespace Syncfusion.Drawing
{
   public enum PatternStyle { None, LightUpwardDiagonal }

   public class BrushInfo
   {
      public BrushInfo(Color color) { BackColor = color; }
      public Color BackColor { get; }
   }
}

namespace Syncfusion.Windows.Forms.Grid
{
   using Syncfusion.Drawing;

   public static class GridCellTypeName
   {
      public const string TextBox = "TextBox";
      public const string Currency = "Currency";
      public const string MonthCalendar = "MonthCalendar";
   }

   public enum GridHorizontalAlignment { Left, Center }
   public enum GridVerticalAlignment { Top, Middle }

   /// <summary>The properties a style sets itself; what it does not set it takes from the styles under it.</summary>
   public class GridStyleInfoStore
   {
      internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

      internal GridStyleInfoStore Clone()
      {
         GridStyleInfoStore copy = new GridStyleInfoStore();
         foreach (KeyValuePair<string, object> kv in Values)
            copy.Values[kv.Key] = kv.Value;
         return copy;
      }
   }

   /// <summary>
   /// A style over a store. Built from a store it reads and writes that store alone; taken from the
   /// grid (grid[row, col]) it is a live view of that cell, which inherits what it does not set from
   /// its row, column and base styles. Text is CellValue as text, so the two always agree.
   /// </summary>
   public class GridStyleInfo
   {
      private GridStyleInfoStore mStore;
      private readonly GridControlBase mGrid;
      private readonly int mRow, mCol;

      public GridStyleInfo() : this(null) { }

      public GridStyleInfo(object store)
      {
         mStore = (GridStyleInfoStore)store ?? new GridStyleInfoStore();
      }

      internal GridStyleInfo(GridControlBase grid, int row, int col)
      {
         mGrid = grid; mRow = row; mCol = col;
      }

      public GridStyleInfoStore Store
      {
         get { return mGrid == null ? mStore : mGrid.Model.Data.StoreAt(mRow, mCol, true); }
      }

      internal object Get(string key)
      {
         GridStyleInfoStore store = mGrid == null ? mStore : mGrid.Model.Data.StoreAt(mRow, mCol, false);
         object value;
         if (store != null && store.Values.TryGetValue(key, out value))
            return value;
         return mGrid == null ? null : mGrid.Model.Inherited(mRow, mCol, key);
      }

      internal void Set(string key, object value)
      {
         Store.Values[key] = value;
         if (mGrid != null)
         {
            if (key == "CellValue")
               mGrid.OnCellValueSet(mRow, mCol, value);
            mGrid.Redraw();
         }
      }

      private T Get<T>(string key, T defaultValue)
      {
         object value = Get(key);
         return value == null ? defaultValue : (T)value;
      }

      public object CellValue
      {
         get { return Get("CellValue"); }
         set { Set("CellValue", value); }
      }

      public string Text
      {
         get
         {
            object value = CellValue;
            if (value is DateTime)
               return ((DateTime)value).ToString(DateFormat, CultureInfo.InvariantCulture);
            return Convert.ToString(value, CultureInfo.CurrentCulture) ?? "";
         }
         set { CellValue = ParseText(value); }
      }

      // Dates show and are typed day first, as the program writes them everywhere.
      private const string DateFormat = "dd/MM/yyyy";

      /// <summary>Typed text becomes a value of the cell's kind when it reads as one; otherwise it stays text.</summary>
      internal object ParseText(string text)
      {
         Type type = CellValueType;
         if (type == null && CellType == GridCellTypeName.Currency) type = typeof(decimal);
         if (type == null && CellType == GridCellTypeName.MonthCalendar) type = typeof(DateTime);
         if (type == null || type == typeof(string) || text == null)
            return text;
         if (text.Trim() == "")
            return null;
         DateTime date;
         if (type == typeof(DateTime))
            return DateTime.TryParseExact(text.Trim(), "d/M/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? (object)date : text;
         try { return Convert.ChangeType(text, type, CultureInfo.CurrentCulture); }
         catch (FormatException) { return text; }
         catch (OverflowException) { return text; }
      }

      public void ResetCellValue()
      {
         Store.Values.Remove("CellValue");
         if (mGrid != null)
         {
            mGrid.OnCellValueSet(mRow, mCol, CellValue);
            mGrid.Redraw();
         }
      }

      public Type CellValueType { get { return Get<Type>("CellValueType", null); } set { Set("CellValueType", value); } }
      public string CellType { get { return Get("CellType", GridCellTypeName.TextBox); } set { Set("CellType", value); } }
      public bool Enabled { get { return Get("Enabled", true); } set { Set("Enabled", value); } }
      public object Tag { get { return Get("Tag"); } set { Set("Tag", value); } }
      public int MaxLength { get { return Get("MaxLength", 0); } set { Set("MaxLength", value); } }
      public Color TextColor { get { return Get("TextColor", Color.Black); } set { Set("TextColor", value); } }
      public BrushInfo Interior { get { return Get<BrushInfo>("Interior", null); } set { Set("Interior", value); } }
      public Color BackColor
      {
         get { return Interior == null ? Color.White : Interior.BackColor; }
         set { Interior = new BrushInfo(value); }
      }
      public GridHorizontalAlignment HorizontalAlignment
      {
         get { return Get("HorizontalAlignment", GridHorizontalAlignment.Left); }
         set { Set("HorizontalAlignment", value); }
      }
      public GridVerticalAlignment VerticalAlignment
      {
         get { return Get("VerticalAlignment", GridVerticalAlignment.Middle); }
         set { Set("VerticalAlignment", value); }
      }
      public GridFontInfo Font { get { return new GridFontInfo(this); } }
      public GridCellValidateValueInfo ValidateValue { get { return new GridCellValidateValueInfo(this); } }
      public GridCurrencyTextBoxInfo CurrencyEdit { get { return new GridCurrencyTextBoxInfo(this); } }

      internal bool HasHorizontalAlignment { get { return Get("HorizontalAlignment") != null; } }
   }

   public class GridFontInfo
   {
      private readonly GridStyleInfo mStyle;
      internal GridFontInfo(GridStyleInfo style) { mStyle = style; }
      public float Size { get { return (float)(mStyle.Get("Font.Size") ?? 8.25f); } set { mStyle.Set("Font.Size", value); } }
      public bool Bold { get { return (bool)(mStyle.Get("Font.Bold") ?? false); } set { mStyle.Set("Font.Bold", value); } }
   }

   public class GridCellValidateValueInfo
   {
      private readonly GridStyleInfo mStyle;
      internal GridCellValidateValueInfo(GridStyleInfo style) { mStyle = style; }
      public bool HasMinimum { get { return mStyle.Get("Minimum") != null; } }
      public object Minimum { get { return mStyle.Get("Minimum"); } set { mStyle.Set("Minimum", value); } }
   }

   public class GridCurrencyTextBoxInfo
   {
      private readonly GridStyleInfo mStyle;
      internal GridCurrencyTextBoxInfo(GridStyleInfo style) { mStyle = style; }
      public int CurrencyDecimalDigits
      {
         get { return (int)(mStyle.Get("CurrencyDecimalDigits") ?? 2); }
         set { mStyle.Set("CurrencyDecimalDigits", value); }
      }
   }

   /// <summary>A named style that cells and headers fall back on.</summary>
   public class GridBaseStyle
   {
      private readonly GridStyleInfo mStyleInfo = new GridStyleInfo();
      public GridStyleInfo StyleInfo { get { return mStyleInfo; } }
   }
}
