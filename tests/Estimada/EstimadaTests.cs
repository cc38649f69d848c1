using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Der;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;
using LibCyretra.Reportes;
using LibDb;
using Xunit;

namespace Tests.Estimada {
   /// <summary>
   /// Estimated returns (EPJ-28, EPN-29) and the Forma 02 through their menus' actions, on a database of their own with a
   /// legal and a natural taxpayer. Questions get mAnswer and are kept; print jobs are kept; an error window fails the test.
   /// </summary>
   [Collection("Db")]
   public class EstimadaTests : IDisposable {
      private static string mConnection;
      private readonly string mSharedDb = Db.ConnectionString;
      private readonly List<string> mMessages = new List<string>();
      private readonly List<string> mErrors = new List<string>();
      private readonly List<LibPlanillaPrintDocument> mPrinted = new List<LibPlanillaPrintDocument>();
      private readonly Timer mErrorWatch = new Timer { Interval = 200 };
      private DialogResult mAnswer = DialogResult.Yes;

      public EstimadaTests() {
         LibDefGen.InitializeProgramInfo("Der", "3.79", "1.43", new DateTime(2030, 1, 1), "12:00 A.M.", "", "VE", 0);
         LibCurrentUser.UserName = "JEFE";
         LibWorkPaths.TablesDir = Path.Combine(Harness.BinDir, "..", "Tablas") + Path.DirectorySeparatorChar;
         LibWorkPaths.PrintingFormatDir = Path.Combine(Harness.BinDir, "..", "Formatos de Impresion") + Path.DirectorySeparatorChar;
         if (mConnection == null) {
            mConnection = "Data Source=" + Path.Combine(Harness.NewFolder("estimada"), "Der.db");
            Db.ConnectionString = mConnection;
            new clsCompaniaNav().CreateTable(false);
            new clsEpj28Nav().CreateTable(false);
            new clsEpn29Nav().CreateTable(false);
            new clsForma02Nav().CreateTable(false);
            Contribuyente("J000000011", eTipoDePersonaFiscal.PersonaJuridica);
            Contribuyente("V000000022", eTipoDePersonaFiscal.PersonaNatural);
         }
         Db.ConnectionString = mConnection;
         LibMsg.TestAnswer = (m, t, b) => { mMessages.Add(m); return b == MessageBoxButtons.YesNo ? mAnswer : DialogResult.OK; };
         LibObRepPlanilla.TestDevice = mPrinted.Add;
         mErrorWatch.Tick += delegate {
            foreach (Form vForm in OpenForms<LibCyretra.Protection.LibFrmError>()) {
               mErrors.Add(Texts(vForm));
               vForm.Close();
            }
         };
         mErrorWatch.Start();
      }

      public void Dispose() {
         mErrorWatch.Dispose();
         foreach (Form vForm in OpenForms<Form>()) vForm.Dispose();
         LibMsg.TestAnswer = null;
         LibObRepPlanilla.TestDevice = null;
         Db.ConnectionString = mSharedDb;
         Assert.True(mErrors.Count == 0, string.Join("\n", mErrors));
      }

      private static void Contribuyente(string valRif, eTipoDePersonaFiscal valTipo) {
         clsCompaniaNav vNav = new clsCompaniaNav();
         vNav.ClrRecord();
         vNav.Codigo = vNav.GeneraElProximoCodigo();
         vNav.Nombre = "Contribuyente " + valRif;
         vNav.NumeroDeRIF = valRif;
         vNav.TipoDePersona = valTipo;
         string vMessage;
         Assert.True(vNav.InsertRecord(out vMessage), vMessage);
      }

      /// <summary>Makes the taxpayer of that RIF the current one, as choosing it in the program does.</summary>
      private static void Escoge(string valRif) {
         string vCodigo = Convert.ToString(Db.OpenResulsetAsTable("SELECT Codigo FROM " + new clsCompaniaNav().GetTableName() + " WHERE NumeroDeRIF = '" + valRif + "'").Rows[0][0]);
         Assert.True(new clsCompaniaNav().EscogeLaCompaniaDeCodigo(vCodigo));
      }

      private static string Texts(Control refControl) {
         string vText = refControl.Text;
         foreach (Control vChild in refControl.Controls) vText += " | " + Texts(vChild);
         return vText;
      }

      private static List<T> OpenForms<T>() where T : Form {
         return Application.OpenForms.OfType<T>().ToList();
      }

      private static T Find<T>(Control refParent, string valName) where T : Control {
         return (T)refParent.Controls.Find(valName, true)[0];
      }

      private static void Set(Control refForm, string valName, string valText) {
         Find<Control>(refForm, valName).Text = valText;
      }

      private static void Click(Control refForm, string valButton) {
         Find<Button>(refForm, valButton).PerformClick();
      }

      /// <summary>Runs the menu action; for one that lists, chooses the last row of the search window. Returns the window opened.</summary>
      private static T Menu<T>(Action<string> valExecute, string valCaption) where T : Form {
         List<Form> vBefore = OpenForms<Form>();
         valExecute(valCaption);
         LibFrmSearch vSearch = OpenForms<LibFrmSearch>().Except(vBefore.OfType<LibFrmSearch>()).SingleOrDefault();
         if (vSearch != null) {
            DataGridView vList = Find<DataGridView>(vSearch, "dgvList");
            vList.CurrentCell = vList.Rows[vList.Rows.Count - 1].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            Click(vSearch, "btnChoose");
         }
         return OpenForms<T>().Except(vBefore.OfType<T>()).Single();
      }

      private static T Menu<T>(Action<string> valExecute, eAccionSR valAction) where T : Form {
         return Menu<T>(valExecute, LibEAccionSR.ToString(valAction));
      }

      private static int Count(string valTable) {
         return Db.OpenResulsetAsTable("SELECT * FROM " + valTable + " WHERE ConsecutivoCompania = " + clsCompaniaActual.ConsecutivoCompania).Rows.Count;
      }

      private static string Contenido(LibPlanillaPrintDocument valJob, string valField) {
         return valJob.Pages.SelectMany(p => p).First(l => l.SpecialVar.FieldName == valField).SpecialVar.Content.Trim();
      }

      /// <summary>Issue 6 too: the Forma 02 print chain (clsForma02Nav.ImprimePlanilla, clsForma02Id, clsForma02Traduc) puts the record on the page.</summary>
      [Fact]
      public void AForma02IsInsertedConsultedModifiedPrintedAndDeletedFromItsMenu() {
         Escoge("V000000022");
         string vTable = new clsForma02Nav().GetTableName();
         Form vInput = Menu<frmForma02Input>(clsForma02Menu.Execute, eAccionSR.Nuevo);
         Set(vInput, "txtMontoAPagar", "1000");
         Set(vInput, "txtMontoEnEfectivo", "900");
         mAnswer = DialogResult.No;
         Click(vInput, "btnStore");
         Assert.Contains("no coincide con el total a pagar", mMessages.Last());
         Assert.Equal(0, Count(vTable));
         Set(vInput, "txtMontoEnBonos", "100");
         Click(vInput, "btnStore");
         Assert.True(1 == Count(vTable), string.Join("\n", mMessages));
         vInput.Dispose();

         vInput = Menu<frmForma02Input>(clsForma02Menu.Execute, eAccionSR.Consultar);
         Assert.Equal(LibConvert.ToStr(100m, 2), Find<TextBox>(vInput, "txtMontoEnBonos").Text);
         vInput.Dispose();

         vInput = Menu<frmForma02Input>(clsForma02Menu.Execute, eAccionSR.Modificar);
         Set(vInput, "txtMontoEnEfectivo", "1000");
         Set(vInput, "txtMontoEnBonos", "0");
         Click(vInput, "btnStore");
         Assert.Equal(1000m, Convert.ToDecimal(Db.OpenResulsetAsTable("SELECT MontoEnEfectivo FROM " + vTable).Rows[0][0]));

         Form vPrint = Menu<frmForma02Imprimir>(clsForma02Menu.Execute, eAccionSR.Imprimir);
         Click(vPrint, "btnStore");
         Assert.Equal(LibConvert.ToStr(1000m, 2), Contenido(mPrinted.Single(), "MONTOAPAGAR"));
         Assert.Equal("V000000022", Contenido(mPrinted.Single(), "NUMERODERIF"));

         mAnswer = DialogResult.Yes;
         vInput = Menu<frmForma02Input>(clsForma02Menu.Execute, eAccionSR.Eliminar);
         Click(vInput, "btnStore");
         Assert.Equal(0, Count(vTable));
      }
   }
}
