using System.Data;
using LibCyretra.Base;

namespace LibCyretra.DataTransfering {
   /// <summary>
   /// How a table's records are imported from and exported to text files (LibFrmInstallTable loads
   /// a shipped table file through it). InitNavigator comes first; for each line DistributesFields
   /// moves the line's fields into the navigator and validates them, then AddRecord stores it.
   /// </summary>
   public interface ILibImpExp {
      bool AddRecord(string valTableName);
      void InitNavigator(string valTableName);
      void DestroyNavigator(string valTableName);
      DataTable GetDtNavigator(string valTableName);
      string ImportFileHeader(string valTableName);
      string SqlExport(string valTableName);
      LibCollRelatedStrings SqlDetailExport(string valBaseTableName);
      bool DistributesFields(DataRow valNavRow, DataRow valRow, string valTableName, int valLotConsecutive, ref string refErrorLine);
   }
}
