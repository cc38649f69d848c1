/*
 * Lists a navigator's rows in a grid and hands the chosen row to that navigator for an action.
 * InitLookAndFeel has the navigator create its filter controls, which call back into
 * AddFilterControl and SetSortOrder, and its column formats, then adds the buttons and fills the
 * list. FillList builds the WHERE from the filter controls and the ORDER BY from the sort combo,
 * and has the navigator compose the SQL. It keeps that SQL in mSqlOfList, so DoAction can pass the
 * same query and a row index back to the navigator. The list is refilled by Buscar, Enter in a
 * filter, a sort change, activation outside picking, and the closing of a window an action opened.
 */
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Reportes;
using LibDb;

namespace LibCyretra.Navigator {
   /// <summary>
   /// The search window that lists a navigator's rows (the navigators' GL_* members receive it).
   /// </summary>
   public partial class LibFrmSearch : Form {

      /// <summary>
      /// The action run by Enter, double click and Escoger; in a listing it is replaced by
      /// Consultar.
      /// </summary>
      private eAccionSR mAction;
      private string mMessageName;
      private LibBaseNavigator mNavigator;
      private string mAdditionalWhere = "";
      private string mSqlOfList = "";
      private bool mForSelect;
      /// <summary>
      /// Maps each filter control to the field it filters. Labels and the sort combo are added with
      /// a null field name, so they are not entered here. Adding the same control twice throws.
      /// </summary>
      private readonly Dictionary<Control, string> mFilters = new Dictionary<Control, string>();
      private readonly Panel pnlFilters = new Panel { Name = "pnlFilters", Dock = DockStyle.Top, Height = 40 };
      private readonly FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Name = "pnlButtons", Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
      private readonly DataGridView dgvList = new DataGridView { Name = "dgvList", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false,
         AllowUserToDeleteRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, RowHeadersVisible = false };
      private ComboBox cmbSortOrder;
      private LibCollFieldFormatForGrid mFieldFormat;

      public LibFrmSearch() {
         Size = new Size(640, 420);
         StartPosition = FormStartPosition.CenterScreen;
         // The grid is added before the docked panels so that the panels take their edges first
         // and the Fill grid gets what remains, because WinForms docks the last-added control
         // first.
         Controls.Add(dgvList);
         Controls.Add(pnlFilters);
         Controls.Add(pnlButtons);
         // The button panel flows right to left, so Salir sits rightmost and every later button
         // lands further left.
         AddButton("btnExit", "Salir", delegate { Close(); });
         AddButton("btnSearch", "Buscar", delegate { FillList(); });
         // Replacing DataSource regenerates the columns, so the formats are applied again after
         // every binding.
         dgvList.DataBindingComplete += delegate { FormatColumns(); };
         // A double click on the header row has index -1 and is ignored.
         dgvList.CellDoubleClick += delegate (object s, DataGridViewCellEventArgs e) { if (e.RowIndex >= 0) DoAction(mAction); };
         dgvList.KeyDown += delegate (object s, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) { e.Handled = true; DoAction(mAction); } };
         // A picking window is not refilled on activation, so only its own filters refill it.
         Activated += delegate { if (mNavigator != null && !mForSelect) FillList(); };
      }

      /// <summary>A text added by a menu to tell one use of the window from another (e.g. "Imprimir Porciones").</summary>
      public string ExtendedAction { get; set; }

      /// <summary>
      /// Same as the full overload with no extra WHERE.
      /// </summary>
      public void InitLookAndFeel(eAccionSR valAction, string valMessageName, string valTableName, LibBaseNavigator refNavigator) {
         InitLookAndFeel(valAction, valMessageName, valTableName, refNavigator, "");
      }

      /// <summary>valAdditionalWhere limits the list beyond the filters the user types.</summary>
      public void InitLookAndFeel(eAccionSR valAction, string valMessageName, string valTableName, LibBaseNavigator refNavigator, string valAdditionalWhere) {
         mAction = valAction;
         mMessageName = valMessageName;
         mNavigator = refNavigator;
         mAdditionalWhere = valAdditionalWhere ?? "";
         Text = valMessageName + " - " + LibEAccionSR.ToString(valAction);
         // The filter controls are created here. mNavigator is already set because their Enter and
         // sort handlers call FillList, which uses it.
         refNavigator.GL_CreateControls(this);
         // A new collection for each call; it is passed by ref so that the navigator can fill or
         // replace it.
         mFieldFormat = new LibCollFieldFormatForGrid();
         refNavigator.GL_GridFieldsFormat(ref mFieldFormat);
         // Escoger is not in this list, so mForSelect is what gives a picking window its Escoger
         // button.
         if (mForSelect || valAction == eAccionSR.Insertar || valAction == eAccionSR.Modificar || valAction == eAccionSR.Eliminar || valAction == eAccionSR.Consultar
            || valAction == eAccionSR.Anular || valAction == eAccionSR.Imprimir || valAction == eAccionSR.Desglose || valAction == eAccionSR.Navegar
            || valAction == eAccionSR.PrintWorkingPapers || valAction == eAccionSR.ConvertToBolivaresFuertes) {
            AddButton("btnChoose", "Escoger", delegate { DoAction(mAction); });
         } else {
            // Listing: the row's own actions, the first of them also on Enter and double click.
            mAction = eAccionSR.Consultar;
            // Because the buttons flow right to left, Consultar ends leftmost, ahead of Insertar,
            // Modificar and Eliminar.
            foreach (eAccionSR vAction in new eAccionSR[] { eAccionSR.Eliminar, eAccionSR.Modificar, eAccionSR.Insertar, eAccionSR.Consultar }) {
               // A per-iteration copy, so each delegate keeps its own action whatever the
               // compiler's rule for capturing the foreach variable.
               eAccionSR vThisAction = vAction;
               AddButton("btn" + LibEAccionSR.ToString(vAction), LibEAccionSR.ToString(vAction), delegate { DoAction(vThisAction); });
            }
            // The list of the menu's print or import: its rows are printed, or a file's rows are added to the table.
            if (valAction == eAccionSR.Printing) {
               AddButton("btnImprimir", LibEAccionSR.ToString(eAccionSR.Imprimir), delegate { PrintList(); });
            } else if (valAction == eAccionSR.Importar) {
               AddButton("btnImportar", LibEAccionSR.ToString(eAccionSR.Importar), delegate { ImportFile(); });
            }
         }
         // Runs only after the filters and column formats exist.
         FillList();
      }

      /// <summary>A window that only picks a record: refNavigator is left on the row chosen (true), or nothing is chosen (false).</summary>
      public bool InitLookAndFeelForSelect(string valMessageName, string valTableName, LibBaseNavigator refNavigator, string valFieldName, string valFieldValue) {
         // Set before InitLookAndFeel, so the Escoger button is added and activation does not
         // refill the list.
         mForSelect = true;
         InitLookAndFeel(eAccionSR.Escoger, valMessageName, valTableName, refNavigator);
         // Puts the given value into the text filter of that field and lists again. A field with
         // no text filter leaves the list unfiltered.
         foreach (KeyValuePair<Control, string> vFilter in mFilters) {
            if (vFilter.Value == valFieldName && vFilter.Key is TextBox) {
               vFilter.Key.Text = valFieldValue;
               FillList();
            }
         }
         // True only when DoAction has set DialogResult to OK; closing the modal window any other
         // way gives Cancel.
         return ShowDialog() == DialogResult.OK;
      }

      private void AddButton(string valName, string valText, EventHandler valClick) {
         Button vButton = new Button { Name = valName, Text = valText, Size = new Size(80, 25) };
         vButton.Click += valClick;
         pnlButtons.Controls.Add(vButton);
      }

      /// <summary>
      /// The filter area grows to the lowest control plus 8. For example, a control at top 40 with
      /// height 20 has its bottom at 60, so the panel becomes 68 if it was smaller. A null field
      /// name adds the control only for show.
      /// </summary>
      internal void AddFilterControl(Control refControl, string valFieldName) {
         pnlFilters.Controls.Add(refControl);
         pnlFilters.Height = Math.Max(pnlFilters.Height, refControl.Bottom + 8);
         if (valFieldName != null) {
            mFilters.Add(refControl, valFieldName);
            refControl.KeyDown += delegate (object s, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) FillList(); };
         }
      }

      /// <summary>
      /// Placed at the current height of the filter area, so the sort combo goes below the filters
      /// created before it. NewComboBox has already selected item 0, so hooking the handler
      /// afterwards avoids a fill at creation.
      /// </summary>
      internal void SetSortOrder(ComboBox refCombo, LibCollRelatedStrings valItems) {
         Label vLabel = new Label { Text = "Ordenar por", AutoSize = true, Location = new Point(5, pnlFilters.Height + 3) };
         refCombo.Location = new Point(80, pnlFilters.Height);
         cmbSortOrder = refCombo;
         cmbSortOrder.SelectedIndexChanged += delegate { FillList(); };
         AddFilterControl(vLabel, null);
         AddFilterControl(refCombo, null);
      }

      /// <summary>
      /// Starts from the fixed WHERE and adds one condition for each filter in use. Empty text, an
      /// unticked date, an item with an empty DbValue and an indeterminate check box each add
      /// nothing.
      /// </summary>
      private string WhereOfFilters() {
         string vWhere = mAdditionalWhere;
         foreach (KeyValuePair<Control, string> vFilter in mFilters) {
            Control vControl = vFilter.Key;
            if (vControl is TextBox && LibString.Len(vControl.Text, true) > 0) {
               vWhere = Sql.SqlValueWithAnd(vWhere, vFilter.Value, vControl.Text.Trim(), true);
            } else if (vControl is DateTimePicker && ((DateTimePicker)vControl).Checked) {
               vWhere = Sql.SqlDateValueWithAnd(vWhere, vFilter.Value, ((DateTimePicker)vControl).Value.Date);
            } else if (vControl is ComboBox && ((ComboBox)vControl).SelectedIndex >= 0) {
               // The combo's Tag must hold the LibCollRelatedStrings that NewComboBox puts there;
               // the selected index picks the item whose DbValue is filtered.
               string vDbValue = ((LibCollRelatedStrings)vControl.Tag)[((ComboBox)vControl).SelectedIndex].DbValue;
               if (LibString.Len(vDbValue) > 0) {
                  vWhere = Sql.SqlValueWithAnd(vWhere, vFilter.Value, vDbValue);
               }
            } else if (vControl is CheckBox && ((CheckBox)vControl).CheckState != CheckState.Indeterminate) {
               vWhere = Sql.SqlValueWithAnd(vWhere, vFilter.Value, LibConvert.BoolToSN(((CheckBox)vControl).Checked));
            }
         }
         return vWhere;
      }

      /// <summary>
      /// Without a sort combo or a selection, the list uses the navigator's own sort fields.
      /// Otherwise it uses the DbValue of the chosen item.
      /// </summary>
      private string OrderBy() {
         if (cmbSortOrder == null || cmbSortOrder.SelectedIndex < 0) {
            return " ORDER BY " + mNavigator.SortOrderFields();
         }
         return " ORDER BY " + ((LibCollRelatedStrings)cmbSortOrder.Tag)[cmbSortOrder.SelectedIndex].DbValue;
      }

      /// <summary>Lists the rows again, staying on the row that was chosen.</summary>
      private void FillList() {
         // Remembers the row so it can be returned to after the refill. If the row was 7 and the
         // new list has 5 rows, the clamp below lands on row 4.
         int vRow = dgvList.CurrentRow == null ? 0 : dgvList.CurrentRow.Index;
         mSqlOfList = mNavigator.GL_SqlSearchForFillGrid(mAction, WhereOfFilters(), OrderBy());
         DataTable vRows = Db.OpenResulsetAsTable(mSqlOfList);
         dgvList.DataSource = vRows;
         if (vRows.Rows.Count > 0 && dgvList.ColumnCount > 0) {
            vRow = Math.Min(vRow, vRows.Rows.Count - 1);
            foreach (DataGridViewColumn vColumn in dgvList.Columns) {
               if (vColumn.Visible) {
                  // The current cell goes in the first visible column, because the grid refuses to
                  // make a hidden cell current.
                  dgvList.CurrentCell = dgvList.Rows[vRow].Cells[vColumn.Index];
                  break;
               }
            }
         }
      }

      /// <summary>Only the navigator's list columns show, in its order, with its titles, widths and formats; the list sorts by the order chosen only.</summary>
      private void FormatColumns() {
         // With no formats from the navigator, every column keeps the grid's default look.
         if (mFieldFormat == null || mFieldFormat.Count == 0) {
            return;
         }
         // Every column is hidden and unsortable, so the header cannot reorder the rows. The row
         // index DoAction sends with mSqlOfList has to match the query's own order.
         foreach (DataGridViewColumn vColumn in dgvList.Columns) {
            vColumn.Visible = false;
            vColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
         }
         for (int i = 0; i < mFieldFormat.Count; i++) {
            LibItemFieldFormatForGrid vFormat = mFieldFormat[i];
            // A format whose field is not in the result is skipped.
            DataGridViewColumn vColumn = dgvList.Columns[vFormat.FieldName];
            if (vColumn == null) {
               continue;
            }
            vColumn.Visible = true;
            vColumn.DisplayIndex = i;
            vColumn.HeaderText = vFormat.Title;
            // Width is in characters times 8 pixels, with a minimum of 40. For example, width 3
            // gives 40 and width 10 gives 80.
            vColumn.Width = Math.Max(40, vFormat.Width * 8);
            if (vFormat.Decimals > 0) {
               vColumn.DefaultCellStyle.Format = "N" + vFormat.Decimals;
               vColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            } else if (vColumn.ValueType == typeof(DateTime)) {
               vColumn.DefaultCellStyle.Format = "dd/MM/yyyy";
            }
         }
         // Removing the handler before adding it keeps it attached once, however many bindings
         // occur.
         dgvList.CellFormatting -= ShowEnumText;
         dgvList.CellFormatting += ShowEnumText;
      }

      /// <summary>
      /// Swaps a stored value for its display text in columns whose format has EnumItems. A value
      /// with no matching item is shown as it is; if DbValues repeat, the last match wins.
      /// </summary>
      private void ShowEnumText(object sender, DataGridViewCellFormattingEventArgs e) {
         for (int i = 0; i < mFieldFormat.Count; i++) {
            LibCollRelatedStrings vItems = mFieldFormat[i].EnumItems;
            if (vItems != null && dgvList.Columns[e.ColumnIndex].Name == mFieldFormat[i].FieldName) {
               for (int j = 0; j < vItems.Count; j++) {
                  if (vItems[j].DbValue == Convert.ToString(e.Value)) {
                     e.Value = vItems[j].DisplayValue;
                     e.FormattingApplied = true;
                  }
               }
            }
         }
      }

      /// <summary>Hands the chosen row (its position in the list) to the navigator with the action.</summary>
      private void DoAction(eAccionSR valAction) {
         try {
            // With no row, only Insertar goes on; Math.Max below then hands the navigator row 0.
            int vRow = dgvList.CurrentRow == null ? -1 : dgvList.CurrentRow.Index;
            if (vRow < 0 && valAction != eAccionSR.Insertar) {
               return;
            }
            if (mForSelect) {
               // The navigator is positioned on the chosen row of the same query. Setting
               // DialogResult closes the modal window.
               mNavigator.SearchBetweenRecordsForListEdit(mSqlOfList, vRow);
               DialogResult = DialogResult.OK;
               return;
            }
            List<Form> vOpenBefore = new List<Form>();
            // Forms open before the action are recorded by reference, so that the forms the action
            // opened can be found afterwards. A dialog opened and closed within the call is no
            // longer open and is not hooked.
            foreach (Form vForm in Application.OpenForms) vOpenBefore.Add(vForm);
            mNavigator.GL_DoActionOnSelectedRecord(this, valAction, mSqlOfList, Math.Max(vRow, 0));
            // The list shows the change made in the window the action opened once it closes (Mono raises no Activated for an MDI child).
            foreach (Form vForm in Application.OpenForms) {
               if (!vOpenBefore.Contains(vForm)) {
                  vForm.FormClosed += delegate { if (!IsDisposed) FillList(); };
               }
            }
         } catch (Exception vEx) {
            // Errors are shown and the window stays open.
            LibError.Show(vEx);
         }
      }

      /// <summary>Prints the listed rows, as the list shows them, through the generic text report.</summary>
      private void PrintList() {
         try {
            List<DataGridViewColumn> vColumns = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn vColumn in dgvList.Columns) if (vColumn.Visible) vColumns.Add(vColumn);
            // Printed columns follow the order shown on screen, not the table's order.
            vColumns.Sort(delegate (DataGridViewColumn a, DataGridViewColumn b) { return a.DisplayIndex.CompareTo(b.DisplayIndex); });
            List<string[]> vCells = new List<string[]>();
            int[] vWidths = new int[vColumns.Count];
            // Row -1 is the header line. Each column's width is its longest text: a header of 6
            // characters over values of up to 10 gives width 10, padded to 12.
            for (int r = -1; r < dgvList.Rows.Count; r++) {
               string[] vLine = new string[vColumns.Count];
               for (int c = 0; c < vColumns.Count; c++) {
                  vLine[c] = r < 0 ? vColumns[c].HeaderText : Convert.ToString(dgvList.Rows[r].Cells[vColumns[c].Index].FormattedValue);
                  vWidths[c] = Math.Max(vWidths[c], vLine[c].Length);
               }
               vCells.Add(vLine);
            }
            List<string> vLines = new List<string>();
            foreach (string[] vLine in vCells) {
               // Only the first line, the header, is marked as the report's title.
               string vText = vLines.Count == 0 ? LibARGenericReport.MarkOfTitle : "";
               for (int c = 0; c < vLine.Length; c++) vText += vLine[c].PadRight(vWidths[c] + 2);
               // TrimEnd drops the padding after the last column.
               vLines.Add(vText.TrimEnd());
            }
            string vFile = Path.GetTempFileName();
            // Encoding.Default writes in the system's code page.
            File.WriteAllLines(vFile, vLines.ToArray(), Encoding.Default);
            // The window's caption is used as the report title.
            LibLibraryRpt.PrintGenericTextFile(ePrintingDevice.Printer, Text, vFile, false, true);
         } catch (Exception vEx) {
            LibError.Show(vEx);
         }
      }

      /// <summary>Adds the rows of a file the user chooses through the table's import class, as reinstalling the table does.</summary>
      private void ImportFile() {
         try {
            using (OpenFileDialog vDialog = new OpenFileDialog { Filter = "Archivos de Texto (*.txt)|*.txt|Todos los Archivos (*.*)|*.*" }) {
               if (vDialog.ShowDialog(this) == DialogResult.OK) {
                  new LibFrmInstallTable(false, vDialog.FileName, mMessageName, mNavigator.GetTableName(), mNavigator.ImpExp()).StartInstallProcess();
                  // The list is refilled so that the imported rows show.
                  FillList();
               }
            }
         } catch (Exception vEx) {
            LibError.Show(vEx);
         }
      }
   }
}
