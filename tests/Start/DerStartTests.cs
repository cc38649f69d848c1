using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LibCyretra.Base;
using Xunit;

namespace Tests.Start {
   /// <summary>
   /// Der.exe from clsMain.Main on a new database, in an application domain of its own: the demo screen is
   /// closed, JEFE logs in, one menu item of each bar runs, the demo refuses the advanced mode and the licence window opens.
   /// </summary>
   [Collection("Db")]
   public class DerStartTests {
      [Fact]
      public void DerStartsToTheMainWindowAndRunsAnItemOfEachBar() {
         string vData = Path.Combine(Harness.BinDir, "Datos");
         if (Directory.Exists(vData)) Directory.Delete(vData, true);
         AppDomain vDomain = AppDomain.CreateDomain("Der", null, new AppDomainSetup { ApplicationBase = Harness.BinDir + Path.DirectorySeparatorChar });
         var vUser = (DerUser)vDomain.CreateInstanceAndUnwrap(typeof(DerUser).Assembly.FullName, typeof(DerUser).FullName);
         string[] vSteps = {
            "LibFrmLogin:txtUsuario=JEFE,btnAceptar",
            "LibFrmMain:Contribuyente>Buscar", "LibFrmSearch:Close",
            "LibFrmMain:Menús>Varios,País>Listar", "LibFrmSearch:Close",
            "LibFrmMain:Menús>Datos de la Ley,Unidad Tributaria>Insertar", "frmValorUTInput:Close",
            "LibFrmMain:Menús>Seguridad,Usuario>Listado",
            "LibFrmMain:Menús>Mantenimiento de Archivos,Conversión>Importar Archivos .EXP", "frmImportarDeDOS:Close",
            "LibFrmMain:G>Activar Modo Avanzado", "LibFrmMain:G>Administre su Licencia...", "LibFrmMain:G>Salir" };
         Exception vError = null;
         var vDer = new Thread(() => {
            try { vUser.Play(vSteps); vDomain.ExecuteAssembly(Path.Combine(Harness.BinDir, "Der.exe")); }
            catch (Exception ex) { vError = ex; }
         });
         vDer.SetApartmentState(ApartmentState.STA);
         vDer.IsBackground = true;
         vDer.Start();
         Assert.True(X11.CloseWindow("Programa Demostrativo", 60000));
         Assert.True(X11.CloseWindow("Administrador de Licencia DER", 120000));
         // The end is the main window closed after the exit question (under the test host, Mono's loop
         // in a second domain does not always return once its last window is gone).
         for (int i = 0; i < 900 && !vDer.Join(200) && (vUser.StepsLeft > 0 || vUser.OpenForms() != ""); i++) { }
         Assert.True(vUser.StepsLeft == 0 && vUser.OpenForms() == "", string.Join(" | ", vUser.Seen) + " / abiertas: " + vUser.OpenForms());
         Assert.Null(vError);
         Assert.Contains("No puede desactivar/activar el Modo Avanzado desde un programa en demostración.", vUser.Seen);
         Assert.Contains("¿Está seguro de que desea salir? [S/N]", vUser.Seen);
         Assert.DoesNotContain(vUser.Seen, s => s.StartsWith("ERROR"));
         Assert.True(File.Exists(Path.Combine(vData, "DER.db")));
         Assert.Contains(vUser.Seen, s => s.Contains("JEFE"));
      }
   }

   /// <summary>
   /// Plays the user inside Der's domain: each step "Window:action,..." waits for that window, then types
   /// (control=text), clicks a button, runs a menu item (Menu>Item) or closes the window. Messages are
   /// answered Yes/OK and kept; an error window is kept as "ERROR ..." and closed.
   /// </summary>
   public class DerUser : MarshalByRefObject {
      readonly Queue<string> mSteps = new Queue<string>();

      public List<string> Seen { get; } = new List<string>();
      public int StepsLeft { get { return mSteps.Count; } }

      public void Play(string[] valSteps) {
         foreach (string vStep in valSteps) mSteps.Enqueue(vStep);
         LibMsg.TestAnswer = (m, t, b) => { Seen.Add(m); return b == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK; };
         Application.Idle += delegate {
            foreach (Form vError in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "LibFrmError").ToList()) {
               Seen.Add("ERROR " + string.Join(" ", All(vError).Select(c => c.Text)));
               vError.Close();
            }
            if (mSteps.Count == 0) return;
            string[] vStep = mSteps.Peek().Split(':');
            Form vForm = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().Name == vStep[0]);
            if (vForm == null) return;
            mSteps.Dequeue();
            Seen.Add(vForm.GetType().Name);
            // Run as a message of the form's own, not inside Idle, so that the loop sees a window close.
            vForm.BeginInvoke((MethodInvoker)delegate { Act(vForm, vStep[1]); });
         };
      }

      private static void Act(Form vForm, string valActions) {
         foreach (string vAction in valActions.Split(',')) {
            string[] vParts = vAction.Split('=', '>');
            if (vAction == "Close") {
               vForm.Close();
            } else if (vAction.Contains(">")) {
               ToolStripMenuItem vMenu = All(vForm).OfType<MenuStrip>().First().Items.OfType<ToolStripMenuItem>().First(i => i.Text.Replace("&", "") == vParts[0]);
               vMenu.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text.Replace("&", "") == vParts[1]).PerformClick();
            } else if (vAction.Contains("=")) {
               All(vForm).First(c => c.Name == vParts[0]).Text = vParts[1];
            } else {
               ((Button)All(vForm).First(c => c.Name == vAction)).PerformClick();
            }
         }
      }

      public string OpenForms() {
         return string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + (f.Visible ? "" : " (oculta)")));
      }

      static IEnumerable<Control> All(Control valParent) {
         return valParent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
      }
   }
}
