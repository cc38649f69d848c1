using System.Data;
using LibCyretra.DefGen;

namespace LibCyretra.Navigator {
   /// <summary>
   /// Navigator for the detail rows of a master record. Its rows are edited in a grid bound to
   /// mDataSet's table and stored all at once by UpdateDetail.
   /// </summary>
   public abstract class LibBaseDetailNavigator : LibBaseNavigator {
      private string mMasterMessageName;

      protected LibBaseDetailNavigator(string initMasterMessageName) {
         mMasterMessageName = initMasterMessageName;
      }

      public bool ColumnInTable(DataTable valTable, string valFieldName) {
         return valTable != null && valTable.Columns.Contains(valFieldName);
      }

      public string MsgCantStoreMasterWithoutDetail() {
         return "No se puede almacenar " + mMasterMessageName + " sin registros de " + MessageName() + ".";
      }

      /// <summary>
      /// Hands the grid the navigator's table, so the grid edits the rows UpdateDetail stores. A row
      /// typed in the grid gets its key only when stored, so the table holds it without one.
      /// </summary>
      public void SetGridDataTableWithNavigator(ref DataTable refGridDataTable) {
         if (mDataSet == null) {
            InitDetailDataSetForInsert();
         }
         refGridDataTable = mDataSet.Tables[0];
         refGridDataTable.PrimaryKey = null;
         foreach (DataColumn vColumn in refGridDataTable.Columns) vColumn.AllowDBNull = true;
      }

      /// <summary>Takes the grid's rows (with their added, changed and deleted states) as the navigator's rows.</summary>
      public void SetNavigatorWithGridDataTable(DataTable valGridDataTable) {
         if (mDataSet != null && mDataSet.Tables.Count > 0 && mDataSet.Tables[0] == valGridDataTable) {
            return;
         }
         mDataSet = new DataSet();
         mDataSet.Tables.Add(valGridDataTable.DataSet == null ? valGridDataTable : valGridDataTable.Copy());
      }

      public override bool UpdateDetail() {
         return StoreChangedRows();
      }
   }
}
