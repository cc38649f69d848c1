/*
 * Builds a database at the current version, then sets its stored version back to 1.39 and drops
 * one column. It then runs the upgrade again and checks that the column returns and the version
 * reads 1.43. The nested class calls the base class's non-public upgrade method on a clsMain
 * instance. Dispose restores the connection string.
 */
using System.IO;
using System.Reflection;
using Der;
using LibCyretra.CommonModules;
using LibCyretra.DefGen;
using LibDb;
using Xunit;

namespace Tests.Start {
   /// <summary>The start on a database of an older version: Der's upgrade steps run and the stored version becomes the current one.</summary>
   [Collection("Db")]
   public class UpgradeTests : System.IDisposable {
      private readonly string mConnectionString = Db.ConnectionString;

      public void Dispose() {
         Db.ConnectionString = mConnectionString;
      }

      private class Programa : clsMain {
         public void UpdateDataBase() {
            InitDefProgDefinitions();
            // UpdateDataBaseToCurrentVersion is non-public in LibProgramMain, so it is reached
            // through reflection, right after InitDefProgDefinitions on the same instance.
            typeof(LibCyretra.LibProgramMain).GetMethod("UpdateDataBaseToCurrentVersion", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null);
         }
      }

      [Fact]
      public void AnOlderDatabaseIsUpgradedToTheCurrentVersion() {
         string vFolder = Harness.NewFolder("upgrade");
         LibWorkPaths.LogicUnitDir = vFolder + "/";
         LibWorkPaths.DataBaseDir = LibWorkPaths.LogicUnitDir;
         LibWorkPaths.TablesDir = Path.Combine(Harness.BinDir, "..", "Tablas") + "/";
         Db.ConnectionString = "Data Source=" + vFolder + "/DER.db";
         // The first run builds the tables from nothing up to the current version.
         new Programa().UpdateDataBase();
         LibVersionNav vVersion = new LibVersionNav();
         string vForma02 = new clsForma02Nav().GetTableName();
         Db.Execute("UPDATE " + vVersion.GetTableName() + " SET DataBaseVersion = '1.39'");
         // Dropping Tributo means only an upgrade step can bring the column back.
         Db.DropColumnIfExist(vForma02, "Tributo");
         Assert.False(Db.ColumnExists(vForma02, "Tributo"));
         new Programa().UpdateDataBase();
         Assert.True(Db.ColumnExists(vForma02, "Tributo"));
         Assert.True(vVersion.SearchByFieldString("ProgramInitials", LibDefGen.ProgramInfo.ProgramInitials, true));
         Assert.Equal("1.43", vVersion.DataBaseVersion);
      }
   }
}
