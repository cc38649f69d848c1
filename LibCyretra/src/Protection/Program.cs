/*
 * Entry point of a license-administration tool driven by command-line switches of the form
 * /NAME=value. Main wraps ApplicationRunAccordingArguments, which first has InitializeInfo parse
 * the switches into the static fields of clsDefProg, LibDefGen, LibError and LibWorkPaths, and
 * then refuses to run if another process with the same name exists. The ACTION switch chooses
 * between writing a validation file, running a demo-license check, or reading the current license
 * and opening frmMain. The exit code travels back through a ref parameter and is returned from
 * Main.
 */
using System;
using System.Windows.Forms;
using LibCyretra.DefGen;
using System.Diagnostics;
using LibCyretra.Protection;
using LibCyretra.Base;

namespace Protection
{
    static class Program
    {
        /// <summary>
        /// Punto de entrada principal para la aplicación.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            // Stays 0 unless a branch below sets MissingParameters or an exception is reported as
            // UnexpectedError; the failures that only show a message (bad parameters, already
            // running) leave it at 0.
            int vlExitCode = 0;

            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);// Esto es para que las excepciones NO controladas sean atrapadas por el try-catch sin necesidad de controlarlas DIRECTAMENTE.
            try
            {
                ApplicationRunAccordingArguments(args, ref vlExitCode);
            }
            catch (Exception vlEx)
            {
                if (vlEx is AccessViolationException || vlEx is System.SystemException)
                {
                    throw;// Seguir mostrando el aviso para las excepciones que no se pueden controlar.
                }
                // Si se presenta un error durante la ejecución de la aplicación se muestra un aviso del error.
                LibCyretra.Base.LibError.Show(vlEx); 
                // Reached only for exceptions outside the SystemException hierarchy; they are
                // shown to the user and reported to the caller through the exit code instead of
                // being rethrown.
                vlExitCode = LibCyretra.Protection.LibExitCode.UnexpectedError;
            }

            return vlExitCode;
        }

        private static void ApplicationRunAccordingArguments(string[] valArg, ref int refExitCode)
        {
            // Shared by the two error branches at the end, each of which appends a single message.
            System.Text.StringBuilder vlMessage = new System.Text.StringBuilder();
            bool vlRun = true;

            // The culture is set before InitializeInfo, so the argument conversions below run
            // under it.
            LibApp.AssignCyretraCultureToTheCurrentThread();
            if (InitializeInfo(valArg))
            {
                //verfica si el programa esta corriendo
                Process currentProcess = Process.GetCurrentProcess();
                // The current process is always among the processes with its own name, so a length
                // above 1 means another instance exists; the loop only confirms that the current
                // process is in the array and then stops.
                Process[] processArr = Process.GetProcessesByName(currentProcess.ProcessName);
                if (processArr.Length > 1)
                {
                    foreach (Process process in processArr)
                    {
                        if (process.Equals(currentProcess))
                        {
                            vlRun = false;
                            break;
                        }
                    }
                }
                //fin de la funcion que verifica que el programa esta corriendo
                if (vlRun)
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);

                    // Actions are matched by plain string equality against the text that LibPShell
                    // produces for each enum value.
                    if (clsDefProg.CurrentAction == LibPShell.ActionToInvokeTORVATROToStr(LibCyretra.Protection.eActionToInvokeTORVATRO.ValidateShell))
                    {                        
                        // The file named by /PUEDOCONTINUAR is deleted first, so the two lines
                        // written below are not added after old content.
                        if (LibString.Len(clsDefProg.ValidateShellFileName) > 0)
                        {
                            try{
                            LibIO.DeleteFile(clsDefProg.ValidateShellFileName);
                            }
                            catch{}//si no existe el archivo! no importa no hace nada
                            try
                            {
                                LibIO.WriteLineInFile(clsDefProg.ValidateShellFileName, "PUEDO ADMINISTRAR LICENCIA", true);
                                LibIO.WriteLineInFile(clsDefProg.ValidateShellFileName, "VERSION=" + clsDefProg.Version , true);
                            }
                            catch(Exception vlEx)
                            {
                                LibError.Show(vlEx);
                            }
                           
                        }
                        else
                        {
                            // Without a file name, nothing is written and the caller receives
                            // MissingParameters.
                            refExitCode = LibCyretra.Protection.LibExitCode.MissingParameters;
                        }
                        // No message loop is running yet, so after this the method simply returns
                        // and Main hands back the exit code.
                        Application.Exit();
                    }
                    else if (clsDefProg.CurrentAction == LibPShell.ActionToInvokeTORVATROToStr(LibCyretra.Protection.eActionToInvokeTORVATRO.CheckLicense))
                    {

                        new LibProteccion().sChequeaSiEsUnProgramaEnDemostracion();               
                        Application.Exit();
                    }
                    else
                    {                        
                        // Any other action, including an empty one, loads the current license data
                        // before the main form opens; Application.Run blocks until frmMain closes.
                        new LibProteccion().LeeLaInformacionDeLaLicenciaActual();
                        Application.VisualStyleState = System.Windows.Forms.VisualStyles.VisualStyleState.ClientAndNonClientAreasEnabled;
                        Application.Run(new frmMain());
                    }
                        

                }
                else
                {
                    // A second instance only gets a message box; the exit code is left unchanged.
                    vlMessage.Append("El proceso actual ya está siendo ejecutado.");
                    LibMsg.Error(vlMessage, "Administrador de Licencia", LibApp.AppName);
                }
            }
            else
            {
                // Reached only when no arguments were given at all.
                vlMessage.Append("Parámetros incorrectos.");
                LibMsg.Error(vlMessage, "Administrador de Licencia", LibApp.AppName);
            }
        }

        /// <summary>
        /// Returns true for any non-empty argument list, even one with no known switch, because
        /// missing switches just yield empty strings. ValidateShell reads only /PUEDOCONTINUAR,
        /// while every other action reads the full set and pushes it into the shared static
        /// configuration.
        /// </summary>
        private static bool InitializeInfo(string[] valArgs)
        {
            string vlLanguage = "C";
            string vlDestino = "";
            string vlSiglas = "";
            string vlVersion = "";
            string vlFecVersion = "";
            string vlcs = "";
            string vlUls = "";
            string vlPais = "";
            string vlCodigoTMO = "";

            if (valArgs.Length > 0)
            {
                
                clsDefProg.CurrentAction = GetArgumentValue(valArgs, "ACTION");
                if (clsDefProg.CurrentAction == LibPShell.ActionToInvokeTORVATROToStr(LibCyretra.Protection.eActionToInvokeTORVATRO.ValidateShell))
                {                    
                    vlPais = GetArgumentValue(valArgs, "PUEDOCONTINUAR");
                    // Surrounding spaces and double quotes are stripped, so a quoted path arrives
                    // as the bare path.
                    vlPais = LibString.CleanFromCharsInBothSides(vlPais.Trim(), "\"");
                    clsDefProg.ValidateShellFileName = vlPais;
                }
                else
                {
                    vlLanguage = GetArgumentValue(valArgs, "LANG");
                    vlDestino = GetArgumentValue(valArgs, "DESTINO");
                    vlDestino = LibString.CleanFromCharsInBothSides(vlDestino.Trim(), "\"");
                    vlSiglas = GetArgumentValue(valArgs, "SIGLAS");
                    vlVersion = GetArgumentValue(valArgs, "VERSION");
                    vlFecVersion = GetArgumentValue(valArgs, "FECVERSION");
                    vlcs = GetArgumentValue(valArgs, "CS");
                    // ULS is read in path mode, which drops anything from a quote found after the
                    // first character (see GetArgumentValue).
                    vlUls = GetArgumentValue(valArgs, "ULS", true);
                    vlPais = GetArgumentValue(valArgs, "PAIS").ToUpper();

                    // Fallback for a country split across arguments, e.g. "/PAIS=" followed by
                    // "EC" gives an empty value here but "EC" from the joined line.
                    if (vlPais.Length == 0)
                    {
                        vlPais = ExtractValue(JoinArray(valArgs), "PAIS").ToUpper();
                    }
                    // "perú" still matches after ToUpper turned it into "PERÚ", because the
                    // comparison ignores case.
                    if (vlPais.Equals("PERU", StringComparison.CurrentCultureIgnoreCase) || 
                        vlPais.Equals("perú", StringComparison.CurrentCultureIgnoreCase))
                    {
                        vlPais = "PE";
                    }
                    else if (vlPais.Equals("ECUADOR", StringComparison.CurrentCultureIgnoreCase))
                    {
                        vlPais = "EC";
                    }
                    else if (vlPais.Length == 0)
                    {
                        // A missing country defaults to VE; any other value is kept as given in
                        // upper case, e.g. /PAIS=co gives CO.
                        vlPais = "VE";
                    }

                    vlCodigoTMO = GetArgumentValue(valArgs, "CTMO");            

                    // Three fields are passed as empty strings; the version date and the CTMO code
                    // are converted from text by LibConvert.
                    LibDefGen.InitializeProgramInfo(
                        vlSiglas,
                        vlVersion,
                        "",
                        LibConvert.ToDate(vlFecVersion),
                        "",
                        "",
                        vlPais,
                        LibConvert.ToInt(vlCodigoTMO)
                        );

                    if (LibDefGen.ProgramInfo != null)
                    {
                        LibError.ProgramName = LibDefGen.ProgramInfo.ProgramName;
                        LibError.ProgramVersion = LibDefGen.ProgramInfo.ProgramVersion;
                        LibError.DataBaseVersion = LibDefGen.ProgramInfo.DataBaseVersion;
                    }

                    LibDefGen.ProgramInfo.ProgramCoreLang = vlLanguage;

                    // LogicUnitDir and DataBaseDir share the ULS folder, ending in a slash;
                    // ProgramDir is the folder that holds the DESTINO file.
                    LibWorkPaths.LogicUnitDir = LibIO.AddSlashCharToEndOfPathIfRequired(vlUls);
                    LibWorkPaths.DataBaseDir = LibWorkPaths.LogicUnitDir;
                    LibWorkPaths.ProgramDir = LibIO.DirectoryName(vlDestino);
                    // These two go to the global clsDefProg, not to Protection.clsDefProg, whose
                    // same-named fields this file does not set.
                    global::clsDefProg.ConnectionString = vlcs;
                    global::clsDefProg.ProtectFileName = vlDestino;
                    
                }

                return true;
            }
            else
            {
                return false;
            }
        }
        
        private static string GetArgumentValue(string[] valArgs, string valName)
        {
            return GetArgumentValue(valArgs, valName, false);
        }

        /// <summary>
        /// In path mode, a value such as C:\Uls\" keeps only the part before the quote and then
        /// loses any remaining outer quotes and spaces.
        /// </summary>
        private static string GetArgumentValue(string[] valArgs, string valName, bool valIsForPath)
        {
            string vlValue = "";
            vlValue = GetValue(valArgs, "/" + valName);
            if (valIsForPath)
            {
                vlValue = vlValue.Trim();
                int vlIn = LibString.IndexOf(vlValue, "\"");                
                if (vlIn > 0)
                {
                    vlValue = LibString.Mid(vlValue, 0, vlIn);
                }
                vlValue = LibString.CleanFromCharsInBothSides(vlValue.Trim(), "\"");
            }
            return vlValue;
        }

        /// <summary>
        /// Returns the text after the first '=' of the first argument that starts with valName,
        /// ignoring case, e.g. /lang=C with name /LANG gives C, or empty when nothing matches.
        /// Being a prefix match, it also accepts longer switch names that begin with valName.
        /// </summary>
        private static string GetValue(string[] valArgs, string valName)
        {          
            string vlValue = "";
            for (int index = 0; index < valArgs.Length; index++)
            {
                string vlStrArg = valArgs[index];
                if (vlStrArg.StartsWith(valName, StringComparison.CurrentCultureIgnoreCase))
                {
                    vlValue = LibString.Mid(vlStrArg, LibString.IndexOf(vlStrArg, "=") + 1);
                    break;
                }
            }
            return vlValue;
        }

        /// <summary>
        /// Joins with no separator, so arguments split by the shell, such as "/PAIS=" and "EC",
        /// become "/PAIS=EC" again.
        /// </summary>
        private static string JoinArray(string[] valArgs)
        {
            System.Text.StringBuilder vlStrArgs = new System.Text.StringBuilder();
            foreach (string vlStrArg in valArgs)
            {
                vlStrArgs.Append(vlStrArg);
            }
            return vlStrArgs.ToString();
        }

        /// <summary>
        /// Splitting on '/' strips the leading slash from each switch, so GetValue is given the
        /// bare name; e.g. "/LANG=C/PAIS=EC" splits into "", "LANG=C" and "PAIS=EC" and yields EC.
        /// A '/' inside a value is split as well.
        /// </summary>
        private static string ExtractValue(string valArgsLine, string valName)
        {
            string vlValue = "";

            int vlIn = LibString.IndexOf(valArgsLine, "/" + valName);
            if (vlIn >= 0)
            {
                string[] vlParametros = valArgsLine.Split('/');                
                vlValue = GetValue(vlParametros, valName);
            }
            return vlValue;
        }
    }
}
