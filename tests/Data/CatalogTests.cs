/*
 * Checks the catalog tables (countries, currencies, local currencies, CIIU codes, IPC indices) and
 * the country and currency navigators on a database of their own. The first constructor builds it
 * under a lock: creating each table also fills it from the files in TablesDir, so the counts and
 * values asserted are those of the shipped data. The country tests insert and delete their own
 * code "PE" and only read the shipped rows, so the tests can run in any order.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.CommonModules;
using LibCyretra.DefGen;
using LibCyretra.Navigator;
using LibDb;
using Xunit;

namespace Tests.Data {
   /// <summary>The catalog tables created and filled from the shipped files the way clsControlVersion.CreateTables does.</summary>
   [Collection("Db")]
   public class CatalogTests {
      private static readonly object mLock = new object();
      /// <summary>
      /// Checked and set under mLock, so the setup runs once per process although xUnit builds an
      /// instance for every test.
      /// </summary>
      private static bool mCreated;

      public CatalogTests() {
         lock (mLock) {
            if (mCreated) {
               return;
            }
            LibDefGen.InitializeProgramInfo("Der", "3.79", "1.43", new DateTime(2024, 1, 1), "12:00 A.M.", "", "VE", 0);
            // NombreOperador of records inserted here is checked against this name.
            LibCurrentUser.UserName = "TEST";
            LibWorkPaths.TablesDir = Path.Combine(Harness.BinDir, "..", "Tablas") + Path.DirectorySeparatorChar;
            Db.ConnectionString = "Data Source=" + Path.Combine(Harness.NewFolder("data"), "Der.db");
            new clsCiiuNav().CreateTable(false);
            new clsPaisNav().CreateTable(false);
            new clsMonedaNav().CreateTable(false);
            new clsMonedaLocalNav().CreateTable(false);
            new Der.clsIpcNav().CreateTable(false);
            new Der.clsParametrosGeneralesNav().CreateTable(false);
            new LibParametersLibNav().CreateTableIfNotExist(false);
            // The catalogs only ask the taxpayer table (clsCompaniaNav) for codes: a table of those columns stands for it.
            Db.Execute("CREATE TABLE IGDer_Compania (CodigoPais VARCHAR(4), CodigoCIIU VARCHAR(6), CodigoCIIU2 VARCHAR(6))");
            mCreated = true;
         }
      }

      private static int Count(string valTable) {
         // Counts rows by loading the whole table.
         return Db.OpenResulsetAsTable("SELECT * FROM " + valTable).Rows.Count;
      }

      [Fact]
      public void CreatingTheCatalogsInstallsTheShippedTables() {
         Assert.Equal(5, Count(new clsPaisNav().GetTableName()));
         Assert.Equal(5, Count(new clsMonedaNav().GetTableName()));
         Assert.Equal(2, Count(new clsMonedaLocalNav().GetTableName()));
         Assert.Equal(5, Count(new clsCiiuNav().GetTableName()));
         Assert.Equal(3, Count(new Der.clsIpcNav().GetTableName()));
         // Creating the parameters table left a current record to choose.
         Assert.True(new LibParametersLibNav().ChooseCurrent());
         clsMonedaLocalNav vLocal = new clsMonedaLocalNav();
         // The shipped row for country VE and currency VEF.
         Assert.True(vLocal.SearchByCodigoPaisYCodigoMoneda("VE", "VEF", true));
         Assert.Equal(0.001m, vLocal.FactorDeConversion);
         Assert.Equal(new DateTime(2008, 1, 1), vLocal.VigenteDesde);
         Assert.Equal(new DateTime(2078, 12, 31), vLocal.VigenteHasta);
      }

      /// <summary>IPC > Calcula Factor over the shipped indices (Enero 2008 103.2, Marzo 2008 106.5): each date takes its own month's index.</summary>
      [Fact]
      public void TheIpcFactorTakesTheIndexOfEachDatesMonth() {
         // Loads the indices from the shipped file.
         Assert.True(new Der.clsIpcNav().LeeRecordsDelDisco());
         Der.clsIpcMenu.Execute("Calcula Factor");
         // Single: the menu entry must have opened exactly one factor window.
         Form vFactor = Application.OpenForms.OfType<Der.frmIpcCalcularFactor>().Single();
         ((DateTimePicker)vFactor.Controls.Find("dtpFechaInicial", true)[0]).Value = new DateTime(2008, 1, 15);
         ((DateTimePicker)vFactor.Controls.Find("dtpFechaFinal", true)[0]).Value = new DateTime(2008, 3, 15);
         ((Button)vFactor.Controls.Find("btnCalcular", true)[0]).PerformClick();
         // The four result lines' texts, joined by spaces in the same order as the expected
         // values.
         string vShown = string.Join(" ", new[] { "lneIndiceInicial", "lneIndiceFinal", "lnePorcentaje", "lneFactor" }.Select(n => vFactor.Controls.Find(n, true)[0].Text));
         vFactor.Close();
         // Jan 103.2 to Mar 106.5: the percentage is 3.3 / 103.2 × 100 = 3.19767 and the factor is
         // 106.5 / 103.2 = 1.03198, both formatted with 5 decimals.
         Assert.Equal(string.Join(" ", new[] { 103.2m, 106.5m, 3.19767m, 1.03198m }.Select(d => LibConvert.NumToString(d, 5))), vShown);
      }

      [Fact]
      public void ACountryIsInsertedFoundUpdatedAndDeleted() {
         string vMessage;
         clsPaisNav vNav = new clsPaisNav();
         vNav.ClrRecord();
         vNav.Codigo = "PE";
         vNav.Nombre = "Perú";
         Assert.True(vNav.InsertRecord(out vMessage), vMessage);
         // The same record a second time is refused as a duplicate code.
         Assert.False(vNav.InsertRecord(out vMessage));
         Assert.Contains(vNav.MsgFieldValueAlreadyExist("Codigo"), vMessage);

         clsPaisNav vFound = new clsPaisNav();
         Assert.True(vFound.SearchByCodigo("PE", true));
         Assert.Equal("Perú", vFound.Nombre);
         Assert.Equal("TEST", vFound.NombreOperador);
         vFound.Nombre = "República del Perú";
         Assert.True(vFound.UpdateRecord(eAccionSR.Modificar, out vMessage), vMessage);
         // The lookup by name finds the updated name.
         Assert.Equal("PE", clsPaisNav.GetCodigoByName("República del Perú"));

         Assert.True(vFound.CanBeChoosen(eAccionSR.Eliminar, false));
         vFound.DeleteRecord();
         Assert.False(new clsPaisNav().SearchByCodigo("PE", false));
      }

      [Fact]
      public void ACountryWithoutCodigoIsRefused() {
         string vMessage;
         clsPaisNav vNav = new clsPaisNav();
         vNav.ClrRecord();
         vNav.Nombre = "Sin código";
         Assert.False(vNav.InsertRecord(out vMessage));
         // The missing code is the only error reported.
         Assert.Equal(vNav.MsgRequiredField("Codigo"), vMessage);
         // The refused country was not stored.
         Assert.False(vNav.SearchByNombre("Sin código", false));
      }

      [Fact]
      public void ACountryOrCurrencyALocalCurrencyUsesCannotBeDeleted() {
         clsPaisNav vPais = new clsPaisNav();
         // VE and VEF are used by the shipped local-currency row, which is what blocks both
         // deletions.
         Assert.True(vPais.SearchByCodigo("VE", true));
         // The menus send Eliminar/Borrar; clsPaisNav tests Delete, clsMonedaNav tests Eliminar.
         Assert.False(vPais.CanBeChoosen(eAccionSR.Eliminar, false));
         clsMonedaNav vMoneda = new clsMonedaNav();
         Assert.True(vMoneda.SearchByCodigo("VEF", true));
         Assert.False(vMoneda.CanBeChoosen(eAccionSR.Borrar, false));
      }
   }
}
