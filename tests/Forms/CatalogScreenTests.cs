/*
 * Runs the country and CIIU catalog screens the way their menus do, against a fresh SQLite-style
 * file database that each test creates under its own folder. The constructor swaps in that
 * database, builds the few tables the screens read, routes every message box to a handler that
 * records the text, and starts a timer that closes error windows and keeps their text. Dispose
 * fails the test if any error window appeared, disposes leftover windows and puts back the old
 * connection string. These are process-wide statics, which is why the assembly turns off parallel
 * test runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.CommonModules;
using LibCyretra.DefGen;
using LibCyretra.Navigator;
using LibDb;
using Xunit;
using static Tests.Harness;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests.Forms {
   /// <summary>The catalog menus' actions, run as the menu runs them, on a database of the test's own; messages are answered Yes/OK and kept.</summary>
   public partial class CatalogScreenTests : IDisposable {
      /// <summary>
      /// Read by the field initializer, before the constructor replaces it, so Dispose can restore
      /// the connection string other tests expect.
      /// </summary>
      private readonly string mConnectionString = Db.ConnectionString;
      private readonly List<string> mMessages = new List<string>();
      private readonly List<string> mErrors = new List<string>();
      /// <summary>
      /// A WinForms timer, so it ticks only while a message loop runs, including the loop of a
      /// modal window a click has opened.
      /// </summary>
      private readonly Timer mErrorWatch = new Timer { Interval = 200 };

      public CatalogScreenTests() {
         LibDefGen.InitializeProgramInfo("Der", "3.79", "1.43", new DateTime(2024, 1, 1), "12:00 A.M.", "", "VE", 0);
         LibCurrentUser.UserName = "TEST";
         LibWorkPaths.TablesDir = Path.Combine(Harness.BinDir, "..", "Tablas") + Path.DirectorySeparatorChar;
         // Each test instance gets a new folder and so an empty database. Nothing written by one
         // test is seen by another.
         Db.ConnectionString = "Data Source=" + Path.Combine(Harness.NewFolder("forms"), "Der.db");
         // Only the company columns these screens read are created, and by hand, before the
         // navigator tables.
         Db.Execute("CREATE TABLE IGDer_Compania (CodigoPais VARCHAR(4), CodigoCIIU VARCHAR(6), CodigoCIIU2 VARCHAR(6), Ciudad VARCHAR(30))");
         new clsPaisNav().CreateTable(false);
         new clsMonedaNav().CreateTable(false);
         new clsMonedaLocalNav().CreateTable(false);
         // Every message is recorded, in order, so a test can check the last one. Yes/No questions
         // get Yes, so confirmations go ahead; any other button set gets OK.
         LibMsg.TestAnswer = (m, t, b) => { mMessages.Add(m); return b == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK; };
         // An error window (LibError) would wait for a user: its text is kept and the test fails with it.
         mErrorWatch.Tick += delegate { Harness.CloseErrorWindows(mErrors); };
         mErrorWatch.Start();
      }

      /// <summary>
      /// The timer is disposed first so no tick runs while windows are being torn down.
      /// </summary>
      public void Dispose() {
         mErrorWatch.Dispose();
         Assert.True(mErrors.Count == 0, string.Join("\n", mErrors));
         // Copied to a list first, because disposing a form removes it from Application.OpenForms
         // while the loop would still be reading it.
         foreach (Form vForm in new List<Form>(OpenForms<Form>())) vForm.Dispose();
         LibMsg.TestAnswer = null;
         Db.ConnectionString = mConnectionString;
      }

      /// <summary>
      /// Filters by `is`, so subclasses of T are included, in the order Application.OpenForms holds
      /// them.
      /// </summary>
      private static List<T> OpenForms<T>() where T : Form {
         List<T> vForms = new List<T>();
         foreach (Form vForm in Application.OpenForms) if (vForm is T) vForms.Add((T)vForm);
         return vForms;
      }

      /// <summary>
      /// Clicks the search button before returning the grid, so the rows reflect the database as it
      /// is now and not a stale listing.
      /// </summary>
      private static DataGridView List(LibFrmSearch refSearch) {
         Find<Button>(refSearch, "btnSearch").PerformClick();
         return Find<DataGridView>(refSearch, "dgvList");
      }

      /// <summary>Chooses the listed row whose valColumn is valValue and runs the action button valButton.</summary>
      private static void Choose(LibFrmSearch refSearch, string valColumn, string valValue, string valButton) {
         DataGridView vList = List(refSearch);
         // If several rows match, the last one becomes current. If none matches, the current row
         // stays as it was and the check below fails the test.
         foreach (DataGridViewRow vRow in vList.Rows)
            if (Convert.ToString(vRow.Cells[valColumn].Value) == valValue) vList.CurrentCell = vRow.Cells[valColumn];
         Assert.Equal(valValue, Convert.ToString(vList.CurrentRow.Cells[valColumn].Value));
         Find<Button>(refSearch, valButton).PerformClick();
      }

      /// <summary>Choose, then the input window it opens.</summary>
      private static T Open<T>(LibFrmSearch refSearch, string valColumn, string valValue, string valButton) where T : Form {
         Choose(refSearch, valColumn, valValue, valButton);
         // Takes the first open window of type T, so a window of that type left open earlier would
         // be returned instead of the new one.
         return OpenForms<T>()[0];
      }

      private static int Count(string valTable, string valWhere) {
         // Loads the matching rows into a table and counts them. valTable and valWhere go into the
         // SQL text as given.
         return Db.OpenResulsetAsTable("SELECT * FROM " + valTable + Sql.WhereSql(valWhere)).Rows.Count;
      }

      /// <summary>Answers the next file window (Mono's own) with valPath typed in its name box, as a user does.</summary>
      private static Timer ChooseFile(string valPath) {
         // Returned to the caller, who disposes it with `using` after the click that opens the
         // file window has returned.
         Timer vUser = new Timer { Interval = 200 };
         vUser.Tick += delegate {
            foreach (Form vDialog in OpenForms<Form>()) {
               // Mono's file dialog is recognised by its class name alone, since the type is
               // internal to Mono's WinForms.
               if (vDialog.GetType().Name != "DialogForm") continue;
               // Stopped before answering, so a later tick cannot type into or accept the same
               // dialog a second time.
               vUser.Stop();
               // Walks the dialog's whole control tree depth-first with a stack. Every editable
               // drop-down ComboBox of exactly that type gets the path typed in.
               Stack<Control> vControls = new Stack<Control>(new Control[] { vDialog });
               while (vControls.Count > 0) {
                  Control vControl = vControls.Pop();
                  if (vControl.GetType() == typeof(ComboBox) && ((ComboBox)vControl).DropDownStyle == ComboBoxStyle.DropDown) vControl.Text = valPath;
                  foreach (Control vChild in vControl.Controls) vControls.Push(vChild);
               }
               ((Button)vDialog.AcceptButton).PerformClick();
            }
         };
         vUser.Start();
         return vUser;
      }

      [Fact]
      public void CiiuImportAddsTheRowsOfAFile() {
         new clsCiiuNav().CreateTable(false);
         string vFile = Path.Combine(Harness.NewFolder("ciiu"), "ciiu.txt");
         // A header line and two data rows. The second row's description is quoted and contains a
         // comma, so the check below shows that quoted fields are kept whole.
         File.WriteAllLines(vFile, new[] { "Codigo,Descripcion,EsTitulo", "9901,Actividad importada,N", "9902,\"Otra actividad, importada\",N" });
         clsCiiuMenu.Execute(LibEAccionSR.ToString(eAccionSR.Import), null);
         LibFrmSearch vSearch = OpenForms<LibFrmSearch>()[0];
         int vListed = List(vSearch).Rows.Count;
         // The import click blocks in the modal file window; the timer's tick, run by that
         // window's message loop, types the path and accepts.
         using (ChooseFile(vFile)) Find<Button>(vSearch, "btnImportar").PerformClick();
         Assert.Equal(1, Count("IGDer_Ciiu", "Codigo = '9902' AND Descripcion = 'Otra actividad, importada' AND EsTitulo = 'N'"));
         // The list grows by two, one per data row. The header line adds no row.
         Assert.Equal(vListed + 2, Find<DataGridView>(vSearch, "dgvList").Rows.Count);
      }

      [Fact]
      public void CountriesAreListedChangedRefusedWithoutNameAndDeleted() {
         clsPaisNav vNav = new clsPaisNav();
         clsPaisMenu.Execute(LibEAccionSR.ToString(eAccionSR.Listar));
         LibFrmSearch vSearch = OpenForms<LibFrmSearch>()[0];
         // The country table as created in the constructor is expected to list five rows.
         Assert.Equal(5, List(vSearch).Rows.Count);

         Form vInput = Open<frmPaisInput>(vSearch, "Codigo", "CO", "btnModificar");
         Assert.Equal("CO", Find<TextBox>(vInput, "txtCodigo").Text);
         Find<TextBox>(vInput, "txtNombre").Text = "República de Colombia";
         Find<Button>(vInput, "btnStore").PerformClick();
         Assert.Equal(1, Count(vNav.GetTableName(), "Nombre = 'República de Colombia'"));

         vInput = Open<frmPaisInput>(vSearch, "Codigo", "EC", "btnModificar");
         Find<TextBox>(vInput, "txtNombre").Text = "";
         Find<Button>(vInput, "btnStore").PerformClick();
         // A blank name is refused with the required-field message, and the stored name is left as
         // it was.
         Assert.Contains(vNav.MsgRequiredField("Nombre"), mMessages[mMessages.Count - 1]);
         Assert.Equal(1, Count(vNav.GetTableName(), "Nombre = 'Ecuador'"));
         // The refused window stays open, and Open returns index 0, so it is disposed here to make
         // the next Open find the new window.
         vInput.Dispose();

         vInput = Open<frmPaisInput>(vSearch, "Codigo", "EC", "btnEliminar");
         Find<Button>(vInput, "btnStore").PerformClick();
         Assert.Equal(0, Count(vNav.GetTableName(), "Codigo = 'EC'"));
         // Listed again after the delete: one fewer than the five at the start.
         Assert.Equal(4, List(vSearch).Rows.Count);
      }
   }
}
