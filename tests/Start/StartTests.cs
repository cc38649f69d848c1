/*
 * Runs LibProgramMain's start steps and the security menu against a new database, with no Der
 * overrides in the way. Each test first calls NewDataBase, which sets the program info, the work
 * paths and the connection string. Windows run on threads of their own. The test thread either
 * closes them through X11, or hands DerUser the steps that fill them in. Dispose puts back the
 * connection string that was captured when the instance was built.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LibCyretra;
using LibCyretra.CommonModules;
using LibCyretra.DB;
using LibCyretra.DefGen;
using LibDb;
using Xunit;

namespace Tests.Start {
   /// <summary>The start's own steps: the licence check through TORVATRO (demo without a licence) and the login.</summary>
   [Collection("Db")]
   public class StartTests : IDisposable {
      /// <summary>
      /// xUnit builds a new instance for each test, so this holds the string as it stood before
      /// that test.
      /// </summary>
      private readonly string mConnectionString = Db.ConnectionString;

      public void Dispose() {
         Db.ConnectionString = mConnectionString;
      }

      /// <summary>LibProgramMain's steps reached without Der's overrides.</summary>
      private class Programa : LibProgramMain {
         /// <summary>
         /// These overrides leave out Der's version control and definitions, so only the base
         /// class's own steps run.
         /// </summary>
         protected override ILibRestructureDb ControlVersion { get { return null; } }
         protected override void InitCollectionOfUserSecurityLevels() { }
         protected override void InitDefProgDefinitions() { }
      }

      internal static void NewDataBase() {
         // Program info is set again on each call, so every test starts from the same settings
         // whatever an earlier test changed.
         LibDefGen.InitializeProgramInfo(LibProduct.GetInitialsDer(), "3.79", "1.43", new DateTime(2010, 2, 4), "12:00 A.M.", "", "VE", 60);
         string vFolder = Harness.NewFolder("start");
         // The logic unit and database directories are the same folder, both ending in "/", and
         // DER.db lives inside it.
         LibWorkPaths.LogicUnitDir = vFolder + "/";
         LibWorkPaths.DataBaseDir = LibWorkPaths.LogicUnitDir;
         Db.ConnectionString = "Data Source=" + vFolder + "/DER.db";
         // The login test later logs in as JEFE with an empty password, which needs this user
         // table in place.
         new LibGUserNavigator().CreateTable(false);
      }

      [Fact]
      public void WithoutALicenceTheProgramRunsAsTheDemo() {
         NewDataBase();
         // Cleared first, so the true checked below can only come from CheckLicense.
         LibDefGen.IsDemoProgram = false;
         bool vClosed = false;
         // The demo window is closed from a second thread through X11 while CheckLicense runs on
         // this one.
         Thread vUser = new Thread(() => vClosed = X11.CloseWindow("Programa Demostrativo", 60000));
         vUser.Start();
         Assert.True(new Programa().CheckLicense());
         vUser.Join();
         Assert.True(vClosed);
         Assert.True(LibDefGen.IsDemoProgram);
         Assert.Equal("DEMOSTRATIVO", LibDefGen.ProtectionSecurityInfoForPanelInMainForm());
      }

      [Fact]
      public void AWrongPasswordIsRefusedAndTheRightOneLogsIn() {
         NewDataBase();
         bool vRefused = false, vLoggedIn = false;
         // The login form needs an STA thread with a message loop of its own; the test thread only
         // watches it.
         Thread vUi = new Thread(() => vLoggedIn = new Programa().DoLogin());
         vUi.SetApartmentState(ApartmentState.STA);
         vUi.Start();
         Form vLogin = null;
         // Polls up to 100 times, 100 ms apart, for about 10 s until the login form shows up in
         // Application.OpenForms.
         for (int i = 0; i < 100 && vLogin == null; i++) {
            Thread.Sleep(100);
            vLogin = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is LibFrmLogin);
         }
         Assert.NotNull(vLogin);
         Type(vLogin, "JEFE", "clave");
         // The wrong password brings up a warning, which is closed like a user would close it.
         vRefused = X11.CloseWindow("ADVERTENCIA", 10000);
         Thread.Sleep(1000);
         // The empty password is accepted for JEFE on the new database, and DoLogin then returns.
         Type(vLogin, "JEFE", "");
         Assert.True(vUi.Join(10000));
         Assert.True(vRefused);
         Assert.True(vLoggedIn);
         Assert.Equal("JEFE", LibCurrentUser.UserName);
         Assert.True(LibCurrentUser.IsSuperviser);
      }

      [Fact]
      public void TheSecurityBarAddsModifiesListsAndDeletesAUserAndChangesThePassword() {
         NewDataBase();
         // The security table and the current user JEFE must exist before the menu actions run.
         new LibGUserSecurityNavigator().CreateTableIfNotExist(false);
         LibCurrentUser.UserName = "JEFE";
         var vUser = new DerUser();
         Thread vUi = new Thread(() => {
            vUser.Play(new[] { "LibFrmUserInput:txtUsuario=ANA,txtPassword=uno,txtConfirmacion=uno,btnAceptar",
               "LibFrmUserInput:cmbUsuario=ANA,txtPassword=tres,txtConfirmacion=tres,btnAceptar",
               "LibFrmChangePassword:txtActual=,txtNueva=dos,txtConfirmacion=dos,btnAceptar" });
            // There are four menu items but only three form steps. "Listado" fills no form, and
            // its output reaches Seen as a message.
            foreach (string vItem in new[] { "Agregar", "Modificar", "Cambiar Password", "Listado" }) {
               LibCyretra.GMenu.LibMenuSecurity.ExecuteActionUserMenu(vItem);
            }
         });
         vUi.SetApartmentState(ApartmentState.STA);
         vUi.Start();
         Assert.True(vUi.Join(30000));
         LibGUserNavigator vNav = new LibGUserNavigator();
         Assert.True(vNav.SearchByUserName("ANA"));
         // "Modificar" replaced ANA's password "uno" with "tres", so the stored hash must match
         // "tres".
         Assert.Equal(LibGUserNavigator.HashOfPassword("tres"), vNav.Password);
         Assert.True(vNav.SearchByUserName("JEFE"));
         Assert.Equal(LibGUserNavigator.HashOfPassword("dos"), vNav.Password);
         Assert.Contains("La contraseña fue cambiada.", vUser.Seen);
         Assert.Contains(vUser.Seen, s => s.Contains("ANA  Activo"));
         // The same DerUser is reused, so the delete question lands in the same Seen list.
         vUi = new Thread(() => {
            vUser.Play(new[] { "LibFrmUserInput:cmbUsuario=ANA,btnAceptar" });
            LibCyretra.GMenu.LibMenuSecurity.ExecuteActionUserMenu("Eliminar");
         });
         vUi.SetApartmentState(ApartmentState.STA);
         vUi.Start();
         Assert.True(vUi.Join(30000));
         Assert.Contains("¿Desea eliminar el usuario ANA?", vUser.Seen);
         Assert.DoesNotContain("ANA", vNav.UserNames());
      }

      private static void Type(Form refLogin, string valUser, string valPassword) {
         // BeginInvoke runs the typing on the login form's own thread. Controls.Find with true
         // also searches nested controls.
         refLogin.BeginInvoke((MethodInvoker)delegate {
            refLogin.Controls.Find("txtUsuario", true)[0].Text = valUser;
            refLogin.Controls.Find("txtPassword", true)[0].Text = valPassword;
            ((Button)refLogin.Controls.Find("btnAceptar", true)[0]).PerformClick();
         });
      }
   }
}
