/*
 * Lays out a form-like sheet on a Syncfusion GridControl one row at a time, then formats, clears
 * and navigates it. InitializeSection registers a named section, sizes and styles the grid, and
 * adds the row-title base style that AddLineOfRowTitle later reads, so it must run first. The
 * AddLineOf* methods share the mAddedRows cursor. Each call advances the cursor and writes that
 * row, so rows appear in call order. Cells written as titles carry the mClsTagTitleCell tag.
 * ClearGridCells leaves tagged cells untouched, and the editable and never-editable styling skips
 * any tagged cell. Static helpers turn printing-format file names into combo box entries and back.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using Syncfusion.Windows.Forms.Grid;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Grids;
using LibCyretra.IOMng;

public class LibPlanilla
{
   #region Constantes

   /// <summary>
   /// Marker stored in a cell style's Tag to recognise read-only title cells; ClearGridCells
   /// compares Tag.ToString() against it, so changing the text changes which cells survive
   /// clearing.
   /// </summary>
   const string mClsTagTitleCell = "EsCeldaDeTitulo";

   #endregion
   
   #region Atributos

   /// <summary>
   /// Index of the last grid row written by the AddLineOf* methods; 0 means no row yet, and it
   /// never exceeds the grid's RowCount.
   /// </summary>
   private int                   mAddedRows;
   /// <summary>
   /// Sections registered by InitializeSection and looked up by name in
   /// SetFocusInFirstEditableCellOfSection.
   /// </summary>
   private LibCollPlanillaSection  mSections;

   #endregion

   #region Constructor

   public LibPlanilla()
   {
      mSections = new LibCollPlanillaSection();
      mAddedRows = 0;
   }

   #endregion

   #region Propiedades

   /// <summary>
   /// The setter swaps the whole collection, so sections registered before the swap are no longer
   /// found by name.
   /// </summary>
   public LibCollPlanillaSection Sections
   {
      get
      {
         return mSections;
      }
      set
      {
         mSections = value;
      }
   }
   /// <summary>
   /// Exposes the title marker so callers can recognise title cells by their Tag.
   /// </summary>
   public string TagTitleCell
   {
      get
      {
         return mClsTagTitleCell;
      }
   }

   /// <summary>
   /// Name of the base style built in AddRowTitleStyle and assigned to rows by AddLineOfRowTitle;
   /// both must use the same name.
   /// </summary>
   private string BaseStyleNameRowTitle
   {
      get
      {
         return "Planilla Row Title";
      }
   }

   #endregion

   #region Métodos

   /// <summary>
   /// Advances the row cursor but stops at RowCount. For example, with RowCount 3, four calls leave
   /// it at 1, 2, 3, 3, so extra lines overwrite the last row instead of running past the grid.
   /// </summary>
   private void IncAddedRows(GridControl refGrid)
   {
      if (mAddedRows < refGrid.RowCount)
         mAddedRows++;
   }

   /// <summary>
   /// Changes the grid's shared "Row Header" base style, so the alignment applies to every row
   /// header at once.
   /// </summary>
   private void SetRowHeaderHorizontalAlignment(GridControl refGrid, GridHorizontalAlignment valAlignment)
   {
      GridBaseStyle vLoc_NewStyle = refGrid.BaseStylesMap["Row Header"];
      vLoc_NewStyle.StyleInfo.HorizontalAlignment = valAlignment;
   }

   /// <summary>
   /// Sets the default row height and the height of row 0, the column-header row, to the same 15
   /// units.
   /// </summary>
   private void ChangeRowHeights(GridControl refGrid)
   {
      refGrid.DefaultRowHeight = 15;
      refGrid.Model.RowHeights[0] = 15;
   }

   /// <summary>
   /// Applies the library's default style first, then adjusts it, so the centred row headers and
   /// 15-unit heights are not replaced by the defaults.
   /// </summary>
   public void SetDefaultStyleAndNavigationMode(GridControl refGrid)
   {
      LibGridUnbound.SetCyretraDefaultStyle(refGrid);
      SetRowHeaderHorizontalAlignment(refGrid, GridHorizontalAlignment.Center);
      ChangeRowHeights(refGrid);
      LibGridUnbound.InitNavigationMode(refGrid, false);
   }

   /// <summary>
   /// Clears the read-only flag so cells can be written; pair it with EndWrite to restore the
   /// wanted state.
   /// </summary>
   public void InitWrite(GridControl refGrid)
   {
      if (refGrid.ReadOnly)
         refGrid.ReadOnly = false;
   }

   /// <summary>
   /// Assigns only when the flag differs from the wanted value.
   /// </summary>
   public void EndWrite(GridControl refGrid, bool valReadOnly)
   {
      if (refGrid.ReadOnly != valReadOnly)
         refGrid.ReadOnly = valReadOnly;
   }

   /// <summary>
   /// Row count is set before column count. Later methods loop 1..RowCount and 1..ColCount, so call
   /// this before adding lines.
   /// </summary>
   public void SetRowAndColCount(GridControl refGrid, int valRowCount, int valColCount)
   {
     refGrid.RowCount = valRowCount;
     refGrid.ColCount = valColCount;
   }

   /// <summary>
   /// Blanks the text of every row header (column 0) while keeping the rest of its stored style; a
   /// single space is written rather than an empty string.
   /// </summary>
   private void ClearRowHeaders(GridControl refGrid)
   {
      GridStyleInfo vLoc_Style;

      for (int i=1; i<=refGrid.RowCount;i++)
      {
         if (refGrid.Data[i, 0] != null)
            vLoc_Style = new GridStyleInfo(refGrid.Data[i, 0]);
         else
            vLoc_Style = new GridStyleInfo();
         
         vLoc_Style.Text = " ";
         refGrid.Data[i, 0] = vLoc_Style.Store;
      }
   }

   /// <summary>
   /// Same as ClearRowHeaders but for the header row (row 0), columns 1..ColCount.
   /// </summary>
   private void ClearColHeaders(GridControl refGrid)
   {
      GridStyleInfo vLoc_Style;

      for (int i=1; i<=refGrid.ColCount; i++)
      {
         if (refGrid.Data[0, i] != null)
            vLoc_Style = new GridStyleInfo(refGrid.Data[0, i]);
         else
            vLoc_Style = new GridStyleInfo();
         vLoc_Style.Text = " ";
         refGrid.Data[0, i] = vLoc_Style.Store;
      }
   }

   public void ClearHeaders(GridControl refGrid)
   {
      ClearRowHeaders(refGrid);
      ClearColHeaders(refGrid);
   }

	/// <summary>
	/// The array must hold exactly ColCount widths; element 0 goes to column 1, and so on. Any
	/// other length only raises a programmer message and changes nothing.
	/// </summary>
	public void SetColumnsWidths(GridControl refGrid, params int[] valArrayOfColWidths)
   {
      if (valArrayOfColWidths.Length == refGrid.ColCount)
   	{
         for (int i=1; i<=refGrid.ColCount;i++)
         {
            refGrid.ColWidths[i]= valArrayOfColWidths[i - 1];
         }
         //en la clase anterior no se mandan los anchos de la columna de headers, así que el default es 30.
         refGrid.ColWidths[0] = 30;
      }
      else
         LibMsg.Programmer("Debe proporcionar un arreglo de anchos de columnas de exactamente " + refGrid.ColCount.ToString() + " elementos.");
   }

   /// <summary>
   /// A negative index is ignored (ArrayOfNonEditableColumns pads with -1), and any cell whose Tag
   /// is set, such as a title, keeps its look.
   /// </summary>
   private void SetStyleCellEditable(GridControl refGrid, int valRowIndex, int valColIndex)
   {
      if (valColIndex >= 0 && refGrid[valRowIndex, valColIndex].Tag == null)
      {
         LibGridUnbound.SetCellPropertiesBackColorAndEnabled(refGrid, valRowIndex, valColIndex, Color.White, true);
      }
   }

   /// <summary>
   /// Same guards as SetStyleCellEditable; the cell gets the never-editable colour and is disabled.
   /// </summary>
   private void SetStyleCellEditingNever(GridControl refGrid, int valRowIndex, int valColIndex)
   {
      if (valColIndex >= 0 && refGrid[valRowIndex, valColIndex].Tag == null)
      {
         LibGridUnbound.SetCellPropertiesBackColorAndEnabled(refGrid, valRowIndex, valColIndex, LibColor.GridCellEditingNeverBackColor(), false);
      }
   }

   /// <summary>
   /// Unlike the editable and never-editable variants, this has no Tag or negative-index guard, so
   /// it recolours title cells too.
   /// </summary>
   private void SetStyleCellEditingJustInCase(GridControl refGrid, int valRowIndex, int valColIndex)
   {
      LibGridUnbound.SetCellPropertiesBackColorAndEnabled(refGrid, valRowIndex, valColIndex, LibColor.GridCellEditingJustInCaseBackColor(), false);
   }

   /// <summary>
   /// Marks the cell as not applicable: hatched interior, disabled, then forced to a TextBox with
   /// an empty value so no stale data shows through the pattern.
   /// </summary>
   private void SetStyleCellEditingInvalid(GridControl refGrid, int valRowIndex, int valColIndex)
   {
      LibGridUnbound.SetCellPropertiesInteriorAndEnabled(refGrid, valRowIndex, valColIndex,
                                                         Syncfusion.Drawing.PatternStyle.LightUpwardDiagonal,
                                                         LibColor.GridCellEditingInvalidForeColor(),
                                                         LibColor.GridCellEditingInvalidBackColor(), false);
      // Reads the stored style back after the interior call so the TextBox type and empty value
      // are merged into it rather than replacing it.
      GridData     refData = refGrid.Data;                
      GridStyleInfo vLoc_Style;
      
      if (refData[valRowIndex, valColIndex] != null)
         vLoc_Style = new GridStyleInfo(refData[valRowIndex, valColIndex]);
      else
         vLoc_Style = new GridStyleInfo();
                                                         
      vLoc_Style.CellType = GridCellTypeName.TextBox;
      vLoc_Style.CellValue = "";
      refData[valRowIndex, valColIndex] = vLoc_Style.Store;
   }

   /// <summary>
   /// Shorthand for two decimal digits.
   /// </summary>
   public void FormatColumnCurrency(GridControl refGrid, int valColIndex)
   {
      FormatColumnCurrency(refGrid, valColIndex, 2);
   }

   public void FormatColumnCurrency(GridControl refGrid, int valColIndex, byte valDecimalDigits)   
   {
      LibGridUnbound.SetFormatCurrency(refGrid, valColIndex, valDecimalDigits);
   }

   public void FormatColumnCurrency(GridControl refGrid, int valColIndex, byte valDecimalDigits, string valNullString)
   {
       LibGridUnbound.SetFormatCurrency(refGrid, valColIndex, valDecimalDigits, valNullString);
   }   

   public void FormatColumnCurrency(GridControl refGrid, int valColIndex, byte valDecimalDigits, int valNumberDigits)
   {
       LibGridUnbound.SetFormatCurrency(refGrid, valColIndex, valDecimalDigits, valNumberDigits);
   }

   /// <summary>
   /// A bound of 0 or less means open-ended: the start falls back to row 1 and the end to RowCount.
   /// For example, from 0 and to -1 format every row; from 5 and to -1 format rows 5..RowCount.
   /// </summary>
   public void FormatColumnDateByRowRange(GridControl refGrid, int valColIndex, int valFromRowIndex, int valToRowIndex)
   {
      int vLoc_FromRow = 1;
      int vLoc_ToRow = refGrid.RowCount;

      if (valToRowIndex > 0)
         vLoc_ToRow = valToRowIndex;

      if (valFromRowIndex > 0)
         vLoc_FromRow = valFromRowIndex;

      // Formats one row per call, passing a single-element row array each time.
      for (int i=vLoc_FromRow; i<=vLoc_ToRow;i++)
         LibGridUnbound.SetFormatDateToCells(refGrid, valColIndex, new int[] {i}, "dd/MM/yyyy");
   }

   /// <summary>
   /// Passes -1 as the end row, so formatting runs to the last row.
   /// </summary>
   public void FormatColumnDateByRowRange(GridControl refGrid, int valColIndex, int valFromRowIndex)
   {
      FormatColumnDateByRowRange(refGrid, valColIndex, valFromRowIndex, -1);
   }

   public void FormatColumnDate(GridControl refGrid, int valColIndex)
   {
      LibGridUnbound.SetFormatDate(refGrid, valColIndex, "dd/MM/yyyy");
   }

   public void FormatCellsDate(GridControl refGrid, int valColIndex, params int[] valRows)
   {
        LibGridUnbound.SetFormatDateToCells(refGrid, valColIndex, valRows, "dd/MM/yyyy");
   }

   /// <summary>
   /// CellValue is left empty while the shown Text is a single space. MaxLength is set only for
   /// positive lengths, so 0 leaves the length unlimited.
   /// </summary>
   public void FormatCellString(GridControl refGrid, int valRowIndex, int valColIndex, int valMaxLength)
   {
      LibGridUnbound.SetCellFormatString(refGrid, valRowIndex, valColIndex);
      refGrid[valRowIndex, valColIndex].CellValueType = typeof(string);
	  refGrid[valRowIndex, valColIndex].CellValue = "";
	  refGrid[valRowIndex, valColIndex].Text = " ";
      if (valMaxLength > 0)
   	   refGrid[valRowIndex, valColIndex].MaxLength = valMaxLength;
   }

   public void FormatCellString(GridControl refGrid, int valRowIndex, int valColIndex)
   {
      FormatCellString(refGrid, valRowIndex, valColIndex, 0);
   }

   public void FormatColumnInteger(GridControl refGrid, int valColIndex, bool valAllowNegative)
   {
      LibGridUnbound.SetFormatInteger(refGrid, valColIndex, valAllowNegative);
   }

   public void FormatColumnInteger(GridControl refGrid, int valColIndex, int valMinValue, int valMaxValue)
   {
      LibGridUnbound.SetFormatInteger(refGrid, valColIndex, valMinValue, valMaxValue);
   }

   /// <summary>
   /// Years are limited from the year of LibDate.EmptyDate() up to 2050.
   /// </summary>
   public void FormatColumnYear(GridControl refGrid, int valColIndex)
   {
      LibGridUnbound.SetFormatInteger(refGrid, valColIndex, LibDate.EmptyDate().Year, 2050);
   }

   public void FormatColumnInteger(GridControl refGrid, int valColIndex, int valMaxLength, bool valAllowNegative)
   {
      LibGridUnbound.SetFormatInteger(refGrid, valColIndex, valMaxLength, valAllowNegative);
   }

   /// <summary>
   /// -1 is passed as the maximum length, and negatives are not allowed (false).
   /// </summary>
   public void FormatCellInteger(GridControl refGrid, int valRowIndex, int valColIndex)
   {
      LibGridUnbound.SetCellFormatInteger(refGrid, valRowIndex, valColIndex, false, -1);
   }

   public void FormatCellInteger(GridControl refGrid, int valRowIndex, int valColIndex, int valMaxLength)
   {
      LibGridUnbound.SetCellFormatInteger(refGrid, valRowIndex, valColIndex, false, valMaxLength);
   }

   /// <summary>
   /// Applies one input style to the listed columns of a row. A null or empty list does nothing. A
   /// list longer than ColCount only shows a message; the values themselves are not range-checked
   /// here.
   /// </summary>
   private void SetStyleForCells(GridControl refGrid, int valRow, int[] valArrayOfColumnsIndex, eInputCellTypes valInputCellType)
   {
      if (valArrayOfColumnsIndex == null)
      {
         return;
      }
      else
      {
         if (valArrayOfColumnsIndex.Length > 0)
         {
            if (valArrayOfColumnsIndex.Length <= refGrid.ColCount)
            {
               foreach (int vLoc_Col in valArrayOfColumnsIndex)
               {
                  switch (valInputCellType)
                  {
                  case eInputCellTypes.ConditionedEditable:
                     SetStyleCellEditingJustInCase(refGrid, valRow, vLoc_Col);
                     break;

                  case eInputCellTypes.Editable:
                     SetStyleCellEditable(refGrid, valRow, vLoc_Col);
                     break;

                  case eInputCellTypes.NonEditable:
                     SetStyleCellEditingNever(refGrid, valRow, vLoc_Col);
                     break;

                  case eInputCellTypes.Empty:
                     SetStyleCellEditingInvalid(refGrid, valRow, vLoc_Col);
                     break;
                  }
               }
            }
            else
               LibMsg.PM("La dimensión del arreglo no es válida.");
         }
      }
   }

   /// <summary>
   /// Bounds are inclusive and include index 0, so header cells count as existing; RowCount and
   /// ColCount are valid last indexes.
   /// </summary>
   private bool CellPositionExists(GridControl refGrid, int valRowIndex, int valColIndex)
   {
      bool vLoc_Result = false;
      if (valColIndex >= 0 && valColIndex <= refGrid.ColCount && valRowIndex >= 0 && valRowIndex <= refGrid.RowCount)
       vLoc_Result = true;

      return vLoc_Result;
   }

   /// <summary>
   /// Builds a brand-new style instead of merging with the stored one, so any earlier format of the
   /// cell is replaced. The Tag marks it as a title so clearing and editable styling skip it.
   /// Out-of-grid positions are ignored silently.
   /// </summary>
   private void FormatCellOfTitle(GridControl refGrid, int valRowIndex, int valColIndex,
                                  string valText, bool valFontBold, bool valEnabled,
                                  Color valForeColor, Color valBackColor)
   {
      if (!CellPositionExists(refGrid, valRowIndex, valColIndex))
       return;

      GridData     refData = refGrid.Data;
      GridStyleInfo vLoc_Style = new GridStyleInfo();
 
      vLoc_Style.Text = valText;
      vLoc_Style.CellType = GridCellTypeName.TextBox;
      vLoc_Style.CellValue = valText;
      vLoc_Style.Font.Size = 8f;
      vLoc_Style.Font.Bold = valFontBold;
      vLoc_Style.TextColor = valForeColor;
      vLoc_Style.Enabled = valEnabled;
      vLoc_Style.BackColor = valBackColor;
      
      vLoc_Style.Tag = mClsTagTitleCell;
      refData[valRowIndex, valColIndex] = vLoc_Style.Store;
   }

   /// <summary>
   /// Default title look: bold, disabled, in the library's title colours.
   /// </summary>
   private void FormatCellOfTitle(GridControl refGrid, int valRowIndex, int valColIndex, string valText)
   {
      FormatCellOfTitle(refGrid, valRowIndex, valColIndex, valText, true, false,
                        LibColor.GridCellTitleForeColor(), LibColor.GridCellTitleBackColor());
   }
   
   /// <summary>
   /// Starts from the row's style, which AddLineOfRowTitle has just set to the row-title base
   /// style. That gives the cell the bold, tagged, read-only look before the text is stored.
   /// </summary>
   private void FormatCellOfRowTitle(GridControl refGrid, int valRowIndex, int valColIndex, string valText)
   {
     if (!CellPositionExists(refGrid, valRowIndex, valColIndex))
       return;


      GridData refData = refGrid.Data;

      GridStyleInfo vLoc_Style = refGrid.RowStyles[valRowIndex];

      vLoc_Style.Text = valText;
      vLoc_Style.CellValue= valText;
      refData[valRowIndex, valColIndex] = vLoc_Style.Store;      
   }

   /// <summary>
   /// Merges the columns valInitCol..valEndCol of row valEndRow into one covered range, then
   /// disables every cell in the given rectangle. All callers pass the same start and end row, so
   /// both steps act on one row.
   /// </summary>
   private void CoveredRange(GridControl refGrid, int valInitRow, int valInitCol, int valEndRow, int valEndCol)
   {
      GridData     refData = refGrid.Data;
      
      refGrid.Model.CoveredRanges.SetCoveredRange(GridRangeInfo.Cells(valEndRow, valInitCol, valEndRow, valEndCol), true);

      GridStyleInfo vLoc_Style;
      // Loads each stored style before disabling it so the cell keeps its value and format.
      for (int i=valInitRow; i<=valEndRow; i++)
      {
         for (int j=valInitCol; j<=valEndCol; j++)
         {
            if (refData[i, j] != null)
               vLoc_Style = new GridStyleInfo(refData[i, j]);
            else
               vLoc_Style = new GridStyleInfo();
            vLoc_Style.Enabled = false;
            refData[i, j] = vLoc_Style.Store;
         }
      }
   }

   //Función sobrecargada.
   public void AddLineOfRowTitle(GridControl refGrid, string valTitle)
   {
      AddLineOfRowTitle(refGrid, "", valTitle);
   }

   /// <summary>
   /// Uses the next row: its columns 1..ColCount are merged, the row gets the row-title base style,
   /// and the upper-cased title goes in column 1. The base style must already exist, which
   /// InitializeSection ensures.
   /// </summary>
   public void AddLineOfRowTitle(GridControl refGrid, string valRowHeader, string valTitle)
   {
      IncAddedRows(refGrid);
      valTitle = LibString.UCase(valTitle);
      valRowHeader = LibString.UCase(valRowHeader);

      CoveredRange(refGrid, mAddedRows, 1, mAddedRows, refGrid.ColCount);
      // The row style must be set before FormatCellOfRowTitle, which reads it back to style the
      // cell.
      refGrid.RowStyles[mAddedRows] = refGrid.BaseStylesMap[BaseStyleNameRowTitle].StyleInfo;

      FormatCellOfRowTitle(refGrid, mAddedRows, 1, valTitle);
   }

   /// <summary>
   /// Like AddLineOfRowTitle but the text keeps its case and is drawn non-bold on white, and no row
   /// style is assigned.
   /// </summary>
   public void AddLineOfNonFormattedTitle(GridControl refGrid, string valTitle)
   {
      IncAddedRows(refGrid);
      CoveredRange(refGrid, mAddedRows, 1, mAddedRows, refGrid.ColCount);

      if (!CellPositionExists(refGrid, mAddedRows, 1))
       return;

      FormatCellOfTitle(refGrid, mAddedRows, 1, valTitle, false, false, LibColor.GridCellTitleForeColor(), Color.White);

   }

   /// <summary>
   /// Writes one row of column titles. A non-empty title starts a new group at its column.
   /// Following empty strings extend that group, and the group is merged when the next non-empty
   /// title is met. For example, with ColCount 4 and {"A","","B",""}, "A" goes in column 1, "B" in
   /// column 3, and columns 1..2 are merged when "B" arrives.
   /// </summary>
   public void AddLineOfColumnsTitles(GridControl refGrid, params string[] valArrayOfTitles)
   {
      int vLoc_Col=-1;
      int vLoc_SubtitleStartCol=0;
      int vLoc_SubtitleExtent=0;
      // Titles given one by one may start with the section's row header, one more than ColCount.
      if (valArrayOfTitles.Length == refGrid.ColCount + 1)
      {
         string[] vLoc_Titles = new string[refGrid.ColCount];
         Array.Copy(valArrayOfTitles, 1, vLoc_Titles, 0, refGrid.ColCount);
         AddLineOfColumnsTitles(refGrid, valArrayOfTitles[0], vLoc_Titles);
         return;
      }
      // Too many titles is rejected before the cursor moves, so no row is used up.
      if (valArrayOfTitles.Length > refGrid.ColCount)
      {
         LibMsg.Programmer("La dimensión del arreglo debe ser <= " + refGrid.ColCount.ToString());
         return;
      }

      IncAddedRows(refGrid);
      foreach (String vLoc_Subtitle in valArrayOfTitles)
      {
         vLoc_Col++;
         if (vLoc_Subtitle.Length > 0)
         {
            // The start column is checked too because it is 0 until the first non-empty title;
            // that keeps a leading run of blanks from being merged.
            if (vLoc_SubtitleExtent > 0 && vLoc_SubtitleStartCol > 0)
               CoveredRange(refGrid, mAddedRows, vLoc_SubtitleStartCol, mAddedRows, vLoc_SubtitleStartCol + vLoc_SubtitleExtent);
            vLoc_SubtitleStartCol = vLoc_Col + 1;
            vLoc_SubtitleExtent = 0;
            FormatCellOfTitle(refGrid, mAddedRows, vLoc_Col + 1, vLoc_Subtitle);
         }
         else
         {
            // An empty first title still writes a blank title cell in column 1 so that cell gets
            // the tagged, disabled look.
            if (vLoc_Col == 0)
               FormatCellOfTitle(refGrid, mAddedRows, vLoc_Col + 1, vLoc_Subtitle);
            else
               vLoc_SubtitleExtent++;
         }
      }
   }

   /// <summary>
   /// The row header argument is accepted but not written; only the titles reach the grid.
   /// </summary>
   public void AddLineOfColumnsTitles(GridControl refGrid, string valRowHeader, string[] valArrayOfTitles)
   {
       AddLineOfColumnsTitles(refGrid, valArrayOfTitles);
   }

   /// <summary>
   /// An empty header becomes a space, matching how ClearRowHeaders blanks headers.
   /// </summary>
   private void WriteRowHeader(GridControl refGrid, int valRowIndex, string valText)
   {
      if (valText == "")
       valText = " ";

      refGrid[valRowIndex, 0].Text = valText;
   }


   /// <summary>
   /// Writes the line's prompt in column 1. The text is stored only if the cell is already a
   /// TextBox. With more than one covered cell, columns 1..n are merged, capped at ColCount; for
   /// example, n 3 with ColCount 5 merges columns 1..3. With at least one, column 1 is styled as a
   /// tagged, disabled title.
   /// </summary>
   private void WriteInInputLine(GridControl refGrid, int valRowIndex, string valText, int valNumberOfCellsCoveredsByText, bool valWriteBold)
   {
     int vLoc_Top;

     GridData refData = refGrid.Data;

     GridStyleInfo vLoc_Style;

     if (refData[valRowIndex,1] != null)
      vLoc_Style = new GridStyleInfo(refData[valRowIndex,1]);
      else
      vLoc_Style = new GridStyleInfo();

     if (vLoc_Style.CellType == GridCellTypeName.TextBox)
      vLoc_Style.CellValue = valText;

if (valNumberOfCellsCoveredsByText > 1)
{
   vLoc_Top = valNumberOfCellsCoveredsByText;

   if (valNumberOfCellsCoveredsByText > refGrid.ColCount)
       vLoc_Top = refGrid.ColCount;

   CoveredRange(refGrid, valRowIndex, 1, valRowIndex, vLoc_Top);
}

if (valNumberOfCellsCoveredsByText > 0)
{
  vLoc_Style.Font.Size = 8F;
      vLoc_Style.Font.Bold = valWriteBold;
      vLoc_Style.CellType = GridCellTypeName.TextBox;
      vLoc_Style.Enabled = false;
      vLoc_Style.TextColor = LibColor.GridCellTitleForeColor();
      vLoc_Style.Tag = mClsTagTitleCell;
   }
   // Stored even when no cells are covered, so a text set above is kept while the cell stays
   // unformatted.
   refData[valRowIndex,1] = vLoc_Style.Store;
}


   /// <summary>
   /// Total length of the three column lists, with null lists counting as zero. For example, {2},
   /// null and {4} give 2.
   /// </summary>
   private int GetOptimalDimensionForArrayComplement(int[] valArrayOfEditableColumns, 
                                                     int[] valArrayOfConditionedEditableColumns, 
                                                     int[] valArrayOfEmptyColumns)
   {
      int vLoc_Result=0;

      if (valArrayOfConditionedEditableColumns != null)
         vLoc_Result += valArrayOfConditionedEditableColumns.Length;

      if (valArrayOfEditableColumns != null)
         vLoc_Result += valArrayOfEditableColumns.Length;

      if (valArrayOfEmptyColumns != null)
         vLoc_Result += valArrayOfEmptyColumns.Length;
         
      return vLoc_Result;
   }

   /// <summary>
   /// Fills the array with -1, which marks free slots for InsertArrayAtEnd and unused entries for
   /// SetStyleForCells.
   /// </summary>
   private void InitializeArrayWithNegativeValue(ref int[] refArray)
   {
      for (int i=0; i<refArray.Length; i++)
      {
         refArray[i] = -1;
      }
   }

   /// <summary>
   /// Appends the source at the first -1 slot, so the destination must be sized to hold every
   /// appended list.
   /// </summary>
   private void InsertArrayAtEnd(ref int[] refDestinyArray, int[] valSourceArray)
   {
      if (valSourceArray != null && valSourceArray.Length > 0)
      {   
         int vLoc_DestinyIndex = Array.IndexOf(refDestinyArray, -1);         
         Array.Copy(valSourceArray, 0, refDestinyArray, vLoc_DestinyIndex, valSourceArray.Length);
      }
   }

   /// <summary>
   /// Concatenates the three lists in a fixed order: editable, conditioned, empty. A combined array
   /// is always allocated, empty when all three lists are null.
   /// </summary>
   private void CopyArraysOfColumnsInputIntoDestiny(out int[] outDestiny, int[] valArrayOfEditableColumns,
                                                    int[] valArrayOfConditionedEditableColumns, 
                                                    int[] valArrayOfEmptyColumns)
   {
      int vLoc_OptimalDimension = GetOptimalDimensionForArrayComplement(valArrayOfEditableColumns, 
                                                                       valArrayOfConditionedEditableColumns,
                                                                       valArrayOfEmptyColumns);
      outDestiny = new int[vLoc_OptimalDimension];
   
      InitializeArrayWithNegativeValue(ref outDestiny);
      InsertArrayAtEnd(ref outDestiny, valArrayOfEditableColumns);
      InsertArrayAtEnd(ref outDestiny, valArrayOfConditionedEditableColumns);
      InsertArrayAtEnd(ref outDestiny, valArrayOfEmptyColumns);
   }
   
   /// <summary>
   /// Returns the columns 1..ColCount that appear in none of the three lists, packed at the front
   /// and padded with -1 to length ColCount. For example, ColCount 4 with editable {2} and empty
   /// {4} gives {1,3,-1,-1}, and the -1 entries are skipped when styling.
   /// </summary>
   public int[] ArrayOfNonEditableColumns(GridControl refGrid, int[] valArrayOfEditableColumns, 
                                          int[] valArrayOfConditionedEditableColumns, 
                                          int[] valArrayOfEmptyColumns)
   {
      int[] vLoc_Result = new int[refGrid.ColCount];
      InitializeArrayWithNegativeValue(ref vLoc_Result);
   
      int[] vLoc_SumArrays;
      int   vLoc_Index=0;
      int   vLoc_Index2=0;

      CopyArraysOfColumnsInputIntoDestiny(out vLoc_SumArrays, valArrayOfEditableColumns,
                                         valArrayOfConditionedEditableColumns, valArrayOfEmptyColumns);

      if (vLoc_SumArrays != null)
      {
         for (int i=1; i<=refGrid.ColCount; i++)
         {
            vLoc_Index = Array.IndexOf(vLoc_SumArrays, i);
            if (vLoc_Index<0 && Array.IndexOf(vLoc_Result, i)<0)
            {
               vLoc_Result.SetValue(i, vLoc_Index2);
               vLoc_Index2++;
            }
         }
      }
      else
      {
         for (int i=0;i<refGrid.ColCount;i++)
         {         
            vLoc_Result.SetValue(i+1,i);
         }
      }
      return vLoc_Result;
   }

   /// <summary>
   /// Fills the next row as an input line: prompt in column 1, then each listed column gets its
   /// style, and every remaining column is styled never-editable. Tagged cells, such as a covered
   /// prompt, are not recoloured by the editable or never-editable styles. The row header is
   /// blanked last.
   /// </summary>
   public void AddLineOfInput(GridControl refGrid, string valText, int valNumberOfCellsCoveredsByText,
                              int[] valArrayOfEditableColumns, 
                              int[] valArrayOfConditionedEditableColumns, 
                              int[] valArrayOfEmptyColumns)
   {
      IncAddedRows(refGrid);

      // The prompt is written before the column styles so that the title tag it sets on column 1
      // protects it from the editable and never-editable styling.
      WriteInInputLine(refGrid, mAddedRows, valText, valNumberOfCellsCoveredsByText, false);
      SetStyleForCells(refGrid, mAddedRows, valArrayOfEditableColumns, eInputCellTypes.Editable);
      SetStyleForCells(refGrid, mAddedRows, valArrayOfConditionedEditableColumns, eInputCellTypes.ConditionedEditable);
      SetStyleForCells(refGrid, mAddedRows, valArrayOfEmptyColumns, eInputCellTypes.Empty);
      SetStyleForCells(refGrid, mAddedRows, ArrayOfNonEditableColumns(refGrid, valArrayOfEditableColumns, 
                                                                        valArrayOfConditionedEditableColumns, 
                                                                        valArrayOfEmptyColumns), eInputCellTypes.NonEditable );
      WriteRowHeader(refGrid, mAddedRows, "");
   }

   public void AddLineOfInput(GridControl refGrid, string valText, int valNumberOfCellsCoveredsByText)
   {
      AddLineOfInput(refGrid, valText, valNumberOfCellsCoveredsByText, null, null, null);
   }

   /// <summary>
   /// Only editable columns are given; the conditioned and empty lists are null.
   /// </summary>
   public void AddLineOfInput(GridControl refGrid, string valText, int valNumberOfCellsCoveredsByText, params int[] valArrayOfEditableColumns)
   {
      AddLineOfInput(refGrid, valText, valNumberOfCellsCoveredsByText, valArrayOfEditableColumns, null, null);
   }

   /// <summary>
   /// Same layout as AddLineOfInput but the prompt is bold and the row header is left as it is.
   /// </summary>
   public void AddLineOfTotals(GridControl refGrid, string valText, int valNumberOfCellsCoveredsByText, 
                               int[] valArrayOfEditableColumns, 
                               int[] valArrayOfConditionedEditableColumns, 
                               int[] valArrayOfEmptyColumns)
   {
      IncAddedRows(refGrid);
      WriteInInputLine(refGrid, mAddedRows, valText, valNumberOfCellsCoveredsByText, true);
      SetStyleForCells(refGrid, mAddedRows, valArrayOfEditableColumns, eInputCellTypes.Editable);
      SetStyleForCells(refGrid, mAddedRows, valArrayOfConditionedEditableColumns, eInputCellTypes.ConditionedEditable);
      SetStyleForCells(refGrid, mAddedRows, valArrayOfEmptyColumns, eInputCellTypes.Empty);
      SetStyleForCells(refGrid, mAddedRows, ArrayOfNonEditableColumns(refGrid, valArrayOfEditableColumns,
                                                                      valArrayOfConditionedEditableColumns,
                                                                      valArrayOfEmptyColumns), eInputCellTypes.NonEditable);
   }

   public void AddLineOfTotals(GridControl refGrid, string valText, int valNumberOfCellsCoveredsByText)
   {
      AddLineOfTotals(refGrid, valText, valNumberOfCellsCoveredsByText, null, null, null);
   }



   /// <summary>
   /// Sets the cell's value to the empty value for its type. The cell's own type decides first, and
   /// the column's type is used only when the cell is neither currency nor date.
   /// </summary>
   private void ResetCellValue(GridStyleInfo refCellStyle, GridStyleInfo refColumnStyle)
   {
      // Se necesita especial casos de Moneda y Fecha:
      //  x   Si el estilo es Moneda, no podemos hacer ResetCellValue porque no nos da un
      //      valor cero valido.
      //  x   Si el valor es Fecha, no podemos hacer ResetCellValue porque no nos da  la fecha
      //      vacía (30/12/1899) y nos dá un valor no válido.
      //  x   Chequeamos primero el estilo de la celda, y sino obtenemos tenemos un estilo
      //      con los valores necesarios, revisamos el estilo de la columna y usamos estos,
      //      que deben ser iguales.
      if (refCellStyle.CellType == GridCellTypeName.Currency)
      {
         if(refCellStyle.ValidateValue.HasMinimum)
         {
            refCellStyle.CellValue = refCellStyle.ValidateValue.Minimum;
         }
         else
         {
            refCellStyle.CellValue = 0;
         }
      }
      else
      {
         if (refCellStyle.CellType == GridCellTypeName.MonthCalendar)
         {
            refCellStyle.CellValue = LibDate.EmptyDate();
         }
         else
         {
            // Miramos el caso del estilo de las columns
            if (refColumnStyle.CellType == GridCellTypeName.Currency)
            {
               if(refColumnStyle.ValidateValue.HasMinimum)
               {
                  refCellStyle.CellValue = refColumnStyle.ValidateValue.Minimum;
               }
               else
               {
                  refCellStyle.CellValue = 0;
               }
            }
            else
            {
               if (refColumnStyle.CellType == GridCellTypeName.MonthCalendar)
               {
                  refCellStyle.CellValue = LibDate.EmptyDate();
               }
               else
               {
                  refCellStyle.ResetCellValue();
               }

            }
         }
      }
   }

   /// <summary>
   /// Empties every data cell (rows and columns from 1) except cells tagged as titles. Cells with
   /// any other tag are still reset. The stored style is written back so formats are kept, and the
   /// grid is repainted at the end.
   /// </summary>
   public void ClearGridCells(GridControl refGrid)
   {
      GridStyleInfo vLoc_Style;
      GridData       refData = refGrid.Data;

      for (int i=1; i<=refGrid.RowCount; i++)
      {
         for (int j=1; j<=refGrid.ColCount; j++)
         {
            if (refData[i, j] != null)
               vLoc_Style = new GridStyleInfo(refData[i, j]);
            else
               vLoc_Style = new GridStyleInfo();

            if (vLoc_Style.Tag == null)
            {
               // The column style is passed so cells that take their type from the column still
               // get a valid zero or empty date.
               ResetCellValue(vLoc_Style, refGrid.ColStyles[j]);
            }
            else
            {
               if (vLoc_Style.Tag.ToString() != mClsTagTitleCell)
               {
                  ResetCellValue(vLoc_Style, refGrid.ColStyles[j]);
               }
            }

            refData[i, j] = vLoc_Style.Store;
         }
      }

      refGrid.Refresh();
   }

   /// <summary>
   /// Registers the section and its first editable cell, then restyles and resizes the grid.
   /// Without numbered headers, the header texts are blanked. It leaves mAddedRows unchanged, so
   /// call ReStartAddedRows when lines should start again from row 1.
   /// </summary>
   public void  InitializeSection(GridControl refGrid, string valSectionName,
                                 int valRowCount, int valColCount,
                                 int valFirstEditableCellRowIndex, int valFirstEditableCellColIndex, 
                                 bool valNumberedRowHeaders)
   {
      LibItemFirstEditableCell vLoc_FirstEditableCell = new LibItemFirstEditableCell(valFirstEditableCellRowIndex, valFirstEditableCellColIndex);
      Sections.Add(valSectionName, valRowCount, valColCount, vLoc_FirstEditableCell);
      vLoc_FirstEditableCell = null;

      SetDefaultStyleAndNavigationMode(refGrid);
      SetRowAndColCount(refGrid, valRowCount, valColCount);
      if (valNumberedRowHeaders)
		   refGrid.Model.Options.NumberedRowHeaders = true;
      else
      {
         refGrid.Model.Options.NumberedRowHeaders = false;
         ClearHeaders(refGrid);
      }
      // Creates the row-title base style last, and before any AddLineOfRowTitle call needs it.
      AddRowTitleStyle(refGrid);
   }

   public void InitializeSection(GridControl refGrid, string valSectionName, int valRowCount, int valColCount, int valFirstEditableCellRowIndex, int valFirstEditableCellColIndex)
   {
      InitializeSection(refGrid, valSectionName, valRowCount, valColCount, valFirstEditableCellRowIndex, valFirstEditableCellColIndex, false);
   }

   /// <summary>
   /// Puts the row cursor back before row 1, so the next AddLineOf* call writes row 1.
   /// </summary>
   public void ReStartAddedRows()
   {
      mAddedRows = 0;
   }



   /// <summary>
   /// Scrolls to the top-left and puts the cursor at 1,1 first, so the grid has a defined position
   /// even when the section is missing or its first cell is invalid. It then moves to the section's
   /// first editable cell only when both indexes are positive.
   /// </summary>
   public void SetFocusInFirstEditableCellOfSection(GridControl refGrid, string valSection)
{
   LibItemPlanillaSection vLoc_Section = Sections[valSection];

   refGrid.Focus();
   refGrid.TopRowIndex = 1;
   refGrid.CurrentCell.MoveTo(1, 1);
   refGrid.SetLeftCol(1);

   if (vLoc_Section != null)
   {
        if (vLoc_Section.FirstEditableCell.ColIndex > 0 && vLoc_Section.FirstEditableCell.RowIndex > 0)
      {
         refGrid.CurrentCell.MoveTo(vLoc_Section.FirstEditableCell.RowIndex, vLoc_Section.FirstEditableCell.ColIndex);
      }
      else
         // Cuando se entró por una sección ya inicializada, los valores de GridFirstEditableCell pueden ser los default de la inicialización (0).
         LibMsg.Programmer("Usted proporcionó un valores inválidos para la primera celda editable de esta sección. Revise su inicialización.");
   }
   else
      LibMsg.Programmer("No se encontró la sección '" + valSection + "' en la colección.");
}

   /// <summary>
   /// Rebuilds a title cell with new text but keeps its current bold setting; the cell becomes
   /// disabled on white, and any other earlier style is replaced.
   /// </summary>
   public void ChangeTextInCellOfTitle(GridControl refGrid, int valRowIndex, int valColIndex, string valNewPrompt)
   {
     if (!CellPositionExists(refGrid, valRowIndex, valColIndex))
       return;
 
      FormatCellOfTitle(refGrid, valRowIndex, valColIndex, valNewPrompt, refGrid[valRowIndex, valColIndex].Font.Bold, false, LibColor.GridCellTitleForeColor(), Color.White);
   }

   /// <summary>
   /// Replaces only the value and keeps the rest of the stored style, unlike FormatCellOfTitle,
   /// which rebuilds the whole style.
   /// </summary>
   public void SetCellValue(GridControl refGrid, int valRowIndex, int valColIndex, object valValue)
   {
      GridData refData = refGrid.Data;
      GridStyleInfo vLoc_Style;
      
      if (refData[valRowIndex, valColIndex] != null)
         vLoc_Style = new GridStyleInfo(refData[valRowIndex, valColIndex]);
      else
         vLoc_Style = new GridStyleInfo();
      
      vLoc_Style.CellValue = valValue;
      refData[valRowIndex, valColIndex] = vLoc_Style.Store;
   }

    /// <summary>
    /// Lists the print-format files whose names start with the upper-cased pattern, as display
    /// names joined by the delimiter. Files marked BORRADOR or HOJA2 are skipped. Example with
    /// pattern "PAT": "PAT_MODELO_A_HOJA1.xml" becomes "_MODELO_A_HOJA1", then " MODELO A HOJA1",
    /// then "MODELO A". No array gives "".
    /// </summary>
    public static string ListOfIDFileNameWithPattern(string valPattern, string valDelimiter)
   {
		FileInfo[] vLoc_Array;
		string vLoc_FileName;
		string vLoc_Result = "";

      valPattern = LibString.UCase(valPattern);

      vLoc_Array = LibFile.ArrayOfFilesInPath(LibWorkPaths.PrintingFormatDir, "ID", valPattern + "*");

      if (vLoc_Array == null)
         return "";

      foreach (FileInfo vLoc_File in vLoc_Array)
      {
         vLoc_FileName = vLoc_File.Name;
         vLoc_FileName = LibString.Replace(vLoc_FileName, valPattern, "");
         vLoc_FileName = LibString.Replace(vLoc_FileName, vLoc_File.Extension, "");
         vLoc_FileName = LibString.Replace(vLoc_FileName, "_", " ");
         if (LibString.InStr(vLoc_FileName, "BORRADOR", false) == -1 && LibString.InStr(vLoc_FileName, "HOJA2", false) == -1)
         {
            vLoc_FileName = LibString.Delete(vLoc_FileName, "HOJA1", false);
            vLoc_FileName = LibString.Trim(vLoc_FileName);

            // The delimiter is added only between names, never before the first or after the last.
            if (vLoc_Result != "")
               vLoc_Result += valDelimiter;

            vLoc_Result += vLoc_FileName;
         }
      }

      return vLoc_Result;
   }

   /// <summary>
   /// Splits the comma-joined list back into items, so a name containing a comma would be split.
   /// When no file matches, Split on "" yields one empty item, which is then selected.
   /// </summary>
   public static void FillComboBoxWithIDFileNames(ComboBox refComboBox, string valPattern)
   {
   	string[] vLoc_Array;

		refComboBox.Items.Clear();
		vLoc_Array = ListOfIDFileNameWithPattern(valPattern, ",").Split(new char[] {','});
		foreach (string vLoc_Item in vLoc_Array)
		{
			refComboBox.Items.Add(vLoc_Item);
		}

		if (refComboBox.Items.Count > 0)
				refComboBox.SelectedIndex = 0;
	}

   /// <summary>
   /// Reverses SelectedElementInComboToModeloPlanilla: the pattern prefix is dropped, underscores
   /// become spaces, and the text is trimmed before being selected in the combo.
   /// </summary>
   public static void SelectModeloPlanillaInComboBox(ComboBox refComboBox, string valModeloPlanilla)
   {
		string	vLoc_Element;
		int		vLoc_Position;

		// El modelo viene con el prefijo del patrón hasta el primer "_", que se remueve.
		vLoc_Position = LibString.InStr(valModeloPlanilla, "_");
		vLoc_Element = LibString.Mid(valModeloPlanilla, vLoc_Position + 1);
		vLoc_Element = LibString.Replace(vLoc_Element, "_", " ");
		vLoc_Element = LibString.Trim(vLoc_Element);

      LibBaseApi.SelectElementInComboBox(refComboBox, vLoc_Element);
   }

   /// <summary>
   /// Builds the stored model name from the combo text. For example, pattern "PAT" and item "MODELO
   /// A" give "PAT_MODELO_A".
   /// </summary>
   public static string SelectedElementInComboToModeloPlanilla(ComboBox refComboBox, string valPattern)
   {
	  string	vLoc_Element;
	  string	vLoc_Result;

      vLoc_Element = LibBaseApi.SelectedElementInComboToStr(refComboBox);
      vLoc_Element = LibString.Replace(vLoc_Element, " ", "_");
      vLoc_Result = valPattern + "_" + vLoc_Element;
      return vLoc_Result;
   }

   /// <summary>
   /// Wraps Array.IndexOf, which throws for a null array, so callers must pass an array.
   /// </summary>
   public static bool ElementIsInArray(int[] valArray, int valValueToSearch)
   {
        bool vLoc_Result = false;
        int vLoc_Index = -1;

        vLoc_Index = Array.IndexOf(valArray, valValueToSearch);
        
        vLoc_Result=vLoc_Index < 0 ? false : true;

        return vLoc_Result;
    }

   /// <summary>
   /// PageUp may leave the section only when the first row is already at the top. PageDown may
   /// leave only when the last row is visible. Any other key always allows the jump.
   /// </summary>
   public bool CanJumpToNextSection(GridControl refGrid, Keys valPressedKey)
   {
		if(valPressedKey == Keys.PageUp)
      {
         return (refGrid.TopRowIndex <= 1);
      }
      else
      {
         if (valPressedKey == Keys.PageDown)
         {
             return (refGrid.ViewLayout.LastVisibleRow == refGrid.RowCount);
         }
      }
      return true;
   }

   /// <summary>
   /// Freezes the columns valFromCol..valToCol so they stay in view while the grid scrolls
   /// sideways.
   /// </summary>
   public void FrozenCol(GridControl refGrid, int valFromCol, int valToCol)
   {
      refGrid.Model.Cols.FreezeRange(valFromCol, valToCol);
   }

   /// <summary>
   /// The combo's stored and shown values come from the DbValue and DisplayValue members of the
   /// source items.
   /// </summary>
   public void FormatColumnEnum(GridControl refGrid, int valColIndex, LibCollRelatedStrings valEnumSource)
   {
        LibGridUnbound.SetFormatComboBox(refGrid, valColIndex, valEnumSource, "DbValue", "DisplayValue");
    }

   /// <summary>
   /// Defines the row-title base style: title colours, bold 8-point text, disabled, and tagged as a
   /// title. Rows assigned this style by AddLineOfRowTitle inherit the tag, so ClearGridCells skips
   /// them.
   /// </summary>
   private void AddRowTitleStyle(GridControl refGrid)
   {
      LibGridUnbound.AddBaseStyleMap(refGrid, BaseStyleNameRowTitle);
      GridBaseStyle vLoc_Style = refGrid.BaseStylesMap[BaseStyleNameRowTitle];

      vLoc_Style.StyleInfo.Interior = new global::Syncfusion.Drawing.BrushInfo(LibColor.GridCellTitleBackColor());
      vLoc_Style.StyleInfo.CellType = GridCellTypeName.TextBox;
      vLoc_Style.StyleInfo.Font.Size = 8f;
      vLoc_Style.StyleInfo.Font.Bold = true;
      vLoc_Style.StyleInfo.TextColor = LibColor.GridCellTitleForeColor();
      vLoc_Style.StyleInfo.Enabled = false; //Celda de solo lectura
      vLoc_Style.StyleInfo.Tag = mClsTagTitleCell;

      vLoc_Style.StyleInfo.VerticalAlignment = GridVerticalAlignment.Middle;
      vLoc_Style.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
   }

   /// <summary>
   /// Sets the whole column to string values. A max length of 0 or less leaves the length
   /// unchanged.
   /// </summary>
   public void FormatColumnString(GridControl refGrid, int valColIndex, int valMaxLength)
   {
      refGrid.ColStyles[valColIndex].CellValueType = typeof(string);
      if (valMaxLength > 0)
      refGrid.ColStyles[valColIndex].MaxLength = valMaxLength;
   }
	
   #endregion
}
