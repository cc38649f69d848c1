using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.DataTransfering;

namespace LibCyretra.Navigator {
   /// <summary>
   /// Loads a table file shipped with the program into its table. The file is plain text (UTF-8),
   /// one record a line, fields separated by commas in the order of the ImpExp's ImportFileHeader
   /// (a field holding a comma goes in double quotes); a first line equal to the header is skipped.
   /// Fields named like the table's columns are read into a navigator row (numbers with a point,
   /// dates dd/MM/yyyy); every line then goes through the ImpExp's DistributesFields and AddRecord,
   /// so a line that does not validate is left out. When not run while creating the table, the
   /// window shows the progress and ends with the count of records installed and left out.
   /// </summary>
   public class LibFrmInstallTable : Form {
      private bool mInvokedFromCreateTable;
      private string mPathAndFileName;
      private string mMessageName;
      private string mTableName;
      private ILibImpExp mImpExp;
      private Label lblProcess;
      private ProgressBar pgbProcess;

      public LibFrmInstallTable(bool initInvokedFromCreateTable, string initPathAndFileName, string initMessageName, string initTableName, ILibImpExp initImpExp) {
         mInvokedFromCreateTable = initInvokedFromCreateTable;
         mPathAndFileName = initPathAndFileName;
         mMessageName = initMessageName;
         mTableName = initTableName;
         mImpExp = initImpExp;
         lblProcess = new Label();
         lblProcess.SetBounds(10, 10, 380, 20);
         lblProcess.Text = "Instalando " + mMessageName + "...";
         pgbProcess = new ProgressBar();
         pgbProcess.SetBounds(10, 40, 380, 20);
         Controls.Add(lblProcess);
         Controls.Add(pgbProcess);
         Text = "Instalar " + mMessageName;
         ClientSize = new System.Drawing.Size(400, 70);
         FormBorderStyle = FormBorderStyle.FixedDialog;
         StartPosition = FormStartPosition.CenterScreen;
      }

      public void StartInstallProcess() {
         if (!File.Exists(mPathAndFileName)) {
            LibMsg.Warning("No se encontró el archivo " + mPathAndFileName + " para instalar " + mMessageName + ".");
            return;
         }
         string[] vHeader = mImpExp.ImportFileHeader(mTableName).Split(',');
         List<string> vLines = new List<string>();
         using (StreamReader vReader = new StreamReader(mPathAndFileName, Encoding.UTF8, true)) {
            string vLine;
            while ((vLine = vReader.ReadLine()) != null) {
               if (vLine.Trim().Length > 0 && !(vLines.Count == 0 && string.Equals(vLine.Trim(), string.Join(",", vHeader), StringComparison.OrdinalIgnoreCase))) {
                  vLines.Add(vLine);
               }
            }
         }
         if (!mInvokedFromCreateTable) {
            pgbProcess.Maximum = Math.Max(1, vLines.Count);
            Show();
         }
         DataTable vFileTable = new DataTable();
         foreach (string vField in vHeader) {
            vFileTable.Columns.Add(vField.Trim(), typeof(string));
         }
         int vInstalled = 0;
         StringBuilder vErrors = new StringBuilder();
         mImpExp.InitNavigator(mTableName);
         try {
            for (int i = 0; i < vLines.Count; i++) {
               DataRow vRow = vFileTable.NewRow();
               string[] vValues = SplitLine(vLines[i]);
               for (int j = 0; j < vValues.Length && j < vHeader.Length; j++) {
                  vRow[j] = vValues[j];
               }
               string vErrorLine = "";
               if (mImpExp.DistributesFields(NavigatorRow(vRow), vRow, mTableName, 0, ref vErrorLine) && mImpExp.AddRecord(mTableName)) {
                  vInstalled++;
               } else {
                  vErrors.AppendLine("Línea " + (i + 1) + ": " + vErrorLine);
               }
               if (!mInvokedFromCreateTable) {
                  pgbProcess.Value = i + 1;
                  Application.DoEvents();
               }
            }
         } finally {
            mImpExp.DestroyNavigator(mTableName);
         }
         if (!mInvokedFromCreateTable) {
            Close();
            LibMsg.Information(vInstalled + " registros de " + mMessageName + " instalados, " + (vLines.Count - vInstalled) + " no instalados."
               + (vErrors.Length > 0 ? "\n" + vErrors : ""), "Instalar " + mMessageName);
         }
      }

      /// <summary>A new row of the navigator's table with the line's fields that name its columns.</summary>
      private DataRow NavigatorRow(DataRow valFileRow) {
         DataTable vNavTable = mImpExp.GetDtNavigator(mTableName);
         DataRow vResult = vNavTable.NewRow();
         foreach (DataColumn vFileColumn in valFileRow.Table.Columns) {
            string vText = LibConvert.ToStr(valFileRow[vFileColumn]).Trim();
            if (!vNavTable.Columns.Contains(vFileColumn.ColumnName) || vText.Length == 0) {
               continue;
            }
            DataColumn vColumn = vNavTable.Columns[vFileColumn.ColumnName];
            try {
               if (vColumn.DataType == typeof(DateTime)) {
                  vResult[vColumn] = LibConvert.ToDate(vText);
               } else if (vColumn.DataType == typeof(string)) {
                  vResult[vColumn] = vText;
               } else {
                  vResult[vColumn] = Convert.ChangeType(vText, vColumn.DataType, CultureInfo.InvariantCulture);
               }
            } catch (FormatException) {
            }
         }
         return vResult;
      }

      private static string[] SplitLine(string valLine) {
         List<string> vFields = new List<string>();
         StringBuilder vField = new StringBuilder();
         bool vInQuotes = false;
         foreach (char vChar in valLine) {
            if (vChar == '"') {
               vInQuotes = !vInQuotes;
            } else if (vChar == ',' && !vInQuotes) {
               vFields.Add(vField.ToString());
               vField.Length = 0;
            } else {
               vField.Append(vChar);
            }
         }
         vFields.Add(vField.ToString());
         return vFields.ToArray();
      }
   }
}
