/*
 * Runs the TORVATRO program as LibPShell starts it, inside a separate application domain on an STA
 * thread, while a TorvatroUser object created in that domain answers its windows from a scripted
 * list of steps. Run waits for the program to end, fails on a thrown exception or an unplayed
 * step, and returns the label texts of each window answered. The tests then read the results
 * TORVATRO leaves behind: the encrypted verdict file, the serial number, the registration key, the
 * transfer file and the licence record in the test's own SQLite database.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LibCyretra.DefGen;
using LibCyretra.Encrypt;
using LibCyretra.Protection;
using Xunit;

namespace Tests.Protection
{
    /// <summary>
    /// TORVATRO's jobs, started with the arguments LibPShell gives it, each in an application domain
    /// of its own, with the database and the verdict file in a folder of the test's own. The user is
    /// played by TorvatroUser.
    /// </summary>
    public class TorvatroTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets a fresh folder for the
        /// database, the verdict file and the transfer file.
        /// </summary>
        readonly string mFolder = Harness.NewFolder("torvatro");

        string Destino { get { return Path.Combine(mFolder, "destino.txt"); } }

        /// <summary>Runs TORVATRO as LibPShell starts it; returns the texts of the windows the user answered.</summary>
        List<string> Run(string valAction, params string[] valSteps)
        {
            // The connection string is encrypted with the same key Verdict and the licence-record
            // test use to decrypt and reopen it; the folder is given with a trailing "/".
            string[] vlArgs = { "/LANG=C", "/ACTION=" + valAction, "/DESTINO=" + Destino,
                "/CS=" + new LibEncrypt().EncryptText("Data Source=" + Path.Combine(mFolder, "DER.db"), "3"),
                "/ULS=" + mFolder + "/", "/SIGLAS=DER", "/VERSION=3.79", "/FECVERSION=01/06/2010", "/PAIS=VE" };
            // The domain's base is the test binaries folder, so TORVATRO resolves its libraries
            // there.
            AppDomain vlDomain = AppDomain.CreateDomain("TORVATRO", null, new AppDomainSetup { ApplicationBase = Harness.BinDir + Path.DirectorySeparatorChar });
            // TorvatroUser is a MarshalByRefObject, so vlUser is a proxy; Seen and StepsLeft are
            // read across the domain boundary after the run.
            var vlUser = (TorvatroUser)vlDomain.CreateInstanceAndUnwrap(typeof(TorvatroUser).Assembly.FullName, typeof(TorvatroUser).FullName);
            Exception vlError = null;
            var vlThread = new Thread(() =>
            {
                // Play must come first on this same thread: it hooks Application.Idle, which fires
                // for the thread running the message loop, and ExecuteAssembly does not return
                // until the program ends.
                try { vlUser.Play(valSteps); vlDomain.ExecuteAssembly(Path.Combine(Harness.BinDir, "TORVATRO.exe"), vlArgs); }
                catch (Exception ex) { vlError = ex; }
            });
            // Windows Forms needs a single-threaded apartment.
            vlThread.SetApartmentState(ApartmentState.STA);
            vlThread.Start();
            // After 60 seconds the test fails, listing the windows answered so far to show where
            // the program stopped.
            Assert.True(vlThread.Join(60000), "TORVATRO no terminó: " + string.Join(" | ", vlUser.Seen));
            Assert.Null(vlError);
            // Zero steps left proves every scripted window appeared and was answered.
            Assert.Equal(0, vlUser.StepsLeft);
            return vlUser.Seen;
        }

        Dictionary<string, string> Verdict()
        {
            // Each line is decrypted with the run's key; only lines holding "=" are kept.
            var vlLines = File.ReadAllLines(Destino).Select(l => new LibEncrypt().DecryptText(l, "3")).Where(l => l.Contains("="));
            // Splits at the first "=" only, so a value may contain "=". Only keys made wholly of
            // upper-case letters are kept, e.g. "DEMO=S" but not "Demo=S"; a repeated key makes
            // ToDictionary throw.
            return vlLines.Select(l => l.Split(new[] { '=' }, 2)).Where(p => p[0].All(char.IsUpper)).ToDictionary(p => p[0], p => p[1]);
        }

        /// <summary>
        /// An empty string means this computer has no serial number for the program.
        /// </summary>
        static string Serial() { return new LibRegSoftware().fLeeElNumeroSerial("DER"); }

        /// <summary>Choosing "register" on the demo screen gives this computer a serial number (not a licence).</summary>
        void GetSerialNumber()
        {
            // "2" opens the demo screen; the register window is then left with its exit button.
            Run("2", "LibFrmDemo:btnRegistrar", "LibFrmRegister:btnSalir");
            Assert.NotEqual("", Serial());
        }

        [Fact]
        public void ValidateShellAnswersTheVersionLibPShellExpects()
        {
            MethodInfo vlCanShell = typeof(LibPShell).GetMethod("CanShell", BindingFlags.NonPublic | BindingFlags.Static);
            // Program info is set in this domain before CanShell is called.
            LibDefGen.InitializeProgramInfo("DER", "3.79", "", DateTime.Today, "", "", "VE", 0);
            // CanShell is private, so it is reached by reflection; 0 is the result the test
            // expects back.
            object vlResult = vlCanShell.Invoke(null, new object[] { "0901", Path.Combine(Harness.BinDir, "TORVATRO.exe"), mFolder, false, false });
            Assert.Equal(0, vlResult);
        }

        [Theory]
        [InlineData("btnContinuar", "N")]
        [InlineData("btnSalir", "S")]
        public void CheckLicenseWithoutLicenceGivesTheDemoVerdict(string valChoice, string valSalir)
        {
            Run("2", "LibFrmDemo:" + valChoice);
            Dictionary<string, string> vlVerdict = Verdict();
            Assert.Equal("S", vlVerdict["DEMO"]);
            Assert.Equal(valSalir, vlVerdict["SALIR"]);
        }

        [Fact]
        public void LicenceWindowShowsTheLicenceState()
        {
            // "1" opens the licence window; its labels are the first texts recorded.
            Assert.Contains("DEMOSTRATIVO", Run("1", "frmMain:btnSalir")[0]);
        }

        [Fact]
        public void RegisteringWithATypedKeyIsRefused()
        {
            List<string> vlSeen = Run("1", "frmMain:btnRegistrar",
                "LibFrmRegister:txtClave1=1234,txtClave2=5678,txtClave3=9012,txtClave4=3456,btnRegistrar",
                "LibFrmProtectMessage:btnAceptar", "LibFrmRegister:btnSalir", "frmMain:btnSalir");
            // Seen index 2 is the third window answered, the message shown after registering.
            Assert.Contains("Clave de Registro", vlSeen[2]);
            Assert.NotEqual("", Serial());
            // The typed key was not stored, although opening the register window did assign a
            // serial number.
            Assert.Equal("", new LibRegSoftware().fReadRegistrationKey("DER", false));
        }

        [Fact]
        public void MoveLicenceRemovesTheProtectionAndWritesTheTransferKey()
        {
            GetSerialNumber();
            // The message box's "Yes" button is found by its text, since message-box buttons are
            // matched that way.
            Run("1", "frmMain:btnTrasladar", "MessageBoxForm:Yes", "LibFrmMoveLicense:btnTrasladar", "LibFrmMoveLicense:btnSalir", "frmMain:btnSalir");
            Assert.Equal("", Serial());
            Assert.True(File.Exists(Path.Combine(mFolder, "TRASLADO.TXT")));
        }

        /// <summary>The licence record in the SQLite database is created, read and written; it is not multi-user, so the seat is refused.</summary>
        [Fact]
        public void AdditionalUserOnASingleUserDatabaseIsRefused()
        {
            List<string> vlSeen = Run("2", "LibFrmDemo:btnUsuarioAdicional", "LibFrmActivateAdditionalUser:btnActivar", "LibFrmProtectMessage:btnAceptar");
            Assert.Contains("no permite el uso de más de un usuario", vlSeen[2]);
            Assert.Equal("S", Verdict()["DEMO"]);
            // Reopens the licence record here, in the test's own domain, with the same program
            // info and language the run was given.
            LibDefGen.InitializeProgramInfo("DER", "3.79", "", DateTime.Today, "", "", "VE", 0);
            LibDefGen.ProgramInfo.ProgramCoreLang = "C";
            var vlRecord = new LibGeneralInformationNav(new LibProteccion(), new LibEncrypt().EncryptText("Data Source=" + Path.Combine(mFolder, "DER.db"), "3"));
            Assert.True(vlRecord.fSearchGeneralInformationActual());
            Assert.Equal(DateTime.Today, vlRecord.FechaUltimaEntrada);
            // One entry today: the run that just ended.
            Assert.Equal(1, vlRecord.NumeroDeEntradasEnElDia);
        }

        [Fact]
        public void ReactivateLicenceRemovesTheProtection()
        {
            GetSerialNumber();
            Run("1", "frmMain:btnReactivar", "MessageBoxForm:Yes", "frmMain:btnSalir");
            Assert.Equal("", Serial());
            Assert.Equal("S", Verdict()["DEMO"]);
        }
    }

    /// <summary>
    /// Plays the user inside TORVATRO's domain: each step "Window:control=text,button" waits for that
    /// window on top, types the texts and clicks the button (by name, or by its text in a message box).
    /// </summary>
    public class TorvatroUser : MarshalByRefObject
    {
        readonly Queue<string> mSteps = new Queue<string>();

        /// <summary>
        /// Label texts of each window acted on, joined by newlines, in the order the windows were
        /// answered.
        /// </summary>
        public List<string> Seen { get; } = new List<string>();
        public int StepsLeft { get { return mSteps.Count; } }

        public void Play(string[] valSteps)
        {
            foreach (string vlStep in valSteps) mSteps.Enqueue(vlStep);
            // Acts on idle, when the program's window has finished opening and is waiting for
            // input; at most one step runs per idle pass.
            Application.Idle += delegate
            {
                // The last visible form in OpenForms is taken as the one on top.
                Form vlTop = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                // Waits, doing nothing, until the top window's type name matches the window part
                // of the next step.
                if (vlTop == null || mSteps.Count == 0 || vlTop.GetType().Name != mSteps.Peek().Split(':')[0]) return;
                // Labels are read before any action, so the texts are those the window opened
                // with.
                Seen.Add(string.Join("\n", All(vlTop).OfType<Label>().Select(l => l.Text)));
                // The step is split at ":", "," and "=", so a typed text can hold none of these
                // characters.
                foreach (string[] vlAction in mSteps.Dequeue().Split(':')[1].Split(',').Select(a => a.Split('=')))
                {
                    // Matches by control name, or, for buttons, by caption, as message-box buttons
                    // have no useful names.
                    Control vlControl = All(vlTop).FirstOrDefault(c => c.Name == vlAction[0] || (c is Button && c.Text == vlAction[0]));
                    // "name=text" sets the text; a bare name clicks the button.
                    if (vlAction.Length > 1) vlControl.Text = vlAction[1]; else ((Button)vlControl).PerformClick();
                }
            };
        }

        static IEnumerable<Control> All(Control valParent)
        {
            // Depth-first: each control comes before its own children.
            return valParent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }
    }
}
