using System.Data;

namespace LibCyretra.Base {
   /// <summary>Small questions about ADO tables and rows.</summary>
   public static class LibDataTable {
      public static bool ColumnInTable(DataRow valRow, string valColumnName) {
         return valRow != null && valRow.Table.Columns.Contains(valColumnName);
      }

      public static int RowCount(DataRow[] valRows) {
         return valRows == null ? 0 : valRows.Length;
      }

      public static bool DataTableHasRows(DataTable valTable) {
         return valTable != null && valTable.Rows.Count > 0;
      }

      public static bool DataSetHasChanges(DataSet valDataSet) {
         return valDataSet != null && valDataSet.HasChanges();
      }

      /// <summary>A copy of the table's rows under a new name, not tied to any data set.</summary>
      public static DataTable BuildStandAloneDtFromSourceDt(string valTableName, DataTable valSource) {
         DataTable vResult = valSource.Copy();
         vResult.TableName = valTableName;
         return vResult;
      }
   }
}
