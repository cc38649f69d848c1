using System.Windows.Forms;

namespace LibCyretra.DB {
   /// <summary>A program's database versions: creating every table, and upgrading an older database step by step.</summary>
   public interface ILibRestructureDb {
      void InitProgressObjects(Label refLblProcess, ProgressBar refPgbProcess);
      void UpgradeToCurrentVersion(string valDatabaseCurrentVersionInDB);
      void CreateTables(Form refOwner);
   }
}
