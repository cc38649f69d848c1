using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>Runs the programs as a user does and keeps Mono's registry in a folder of the test run's own.</summary>
    public static class Harness
    {
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "der-tests-" + Process.GetCurrentProcess().Id);
        public static readonly string BinDir = AppDomain.CurrentDomain.BaseDirectory;

        static Harness()
        {
            Directory.CreateDirectory(Root);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "registry"));
            Environment.SetEnvironmentVariable("MONO_IOMAP", "all");
        }

        public static void Init() { }

        /// <summary>A window's text and those of all its controls, for a failing test's message.</summary>
        public static string Texts(Control refControl)
        {
            string vText = refControl.Text;
            foreach (Control vChild in refControl.Controls) vText += " | " + Texts(vChild);
            return vText;
        }

        /// <summary>Closes the error windows open now and keeps their texts in refErrors (the tests' error watch).</summary>
        public static void CloseErrorWindows(List<string> refErrors)
        {
            foreach (Form vForm in Application.OpenForms.OfType<LibCyretra.Protection.LibFrmError>().ToList())
            {
                refErrors.Add(Texts(vForm));
                vForm.Close();
            }
        }

        /// <summary>The control of that name anywhere in the window.</summary>
        public static T Find<T>(Control refParent, string valName) where T : Control
        {
            return (T)refParent.Controls.Find(valName, true)[0];
        }

        /// <summary>Clicks the button of that name in the window.</summary>
        public static void Click(Control refForm, string valButton)
        {
            Find<Button>(refForm, valButton).PerformClick();
        }

        /// <summary>The window of that type opened last.</summary>
        public static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Last();
        }

        public static string NewFolder(string name)
        {
            string folder = Path.Combine(Root, name + "-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>Calls a program's static Main in this process.</summary>
        public static void RunMain(string exeName, string typeName, params string[] args)
        {
            Init();
            Assembly asm = Assembly.LoadFrom(Path.Combine(BinDir, exeName));
            MethodInfo main = asm.GetType(typeName, true).GetMethod("Main", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            main.Invoke(null, new object[] { args });
        }

        /// <summary>Starts a program under Mono, with stdin closed, and returns what it printed.</summary>
        public static string RunProcess(string exeName, string workDir, params string[] args)
        {
            Init();
            var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(BinDir, exeName) + "\" " + string.Join(" ", args))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardInput = true,
                WorkingDirectory = workDir,
            };
            using (Process p = Process.Start(psi))
            {
                p.StandardInput.Close();
                string output = p.StandardOutput.ReadToEnd();
                if (!p.WaitForExit(120000)) { p.Kill(); throw new TimeoutException(exeName); }
                return output;
            }
        }
    }
}
