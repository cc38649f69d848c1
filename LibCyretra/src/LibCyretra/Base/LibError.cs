/*
 * Reports exceptions either to the user, through a modal LibFrmError owned by MainForm, or to a
 * daily log file next to the executable. Show is the user-facing path; ShowProgrammer shows the
 * dialog only when a debugger is attached and otherwise writes the log silently. Access violations
 * take a third path: they are written to the Windows Application event log and thrown again
 * instead of being shown. The host must set the static properties beforehand, because the dialog
 * and the log text read them.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Collections.Specialized;
using System.Diagnostics;
using LibCyretra.Base;
using LibCyretra.Protection;

namespace LibCyretra.Base
{
    public class LibError
    {
        #region Miembros de Static
        /// <summary>
        /// These are shared by every caller; the host sets them once, and they supply the dialog
        /// owner and the log header.
        /// </summary>
        private static Form mMainForm;
        private static string mProgramVersion;
        private static string mDataBaseVersion;
        private static string mProgramName;


        public static Form MainForm { get { return mMainForm; } set { mMainForm = value; } }
        public static string ProgramVersion { get { return mProgramVersion; } set { mProgramVersion = value; } }
        public static string DataBaseVersion { get { return mDataBaseVersion; } set { mDataBaseVersion = value; } }
        public static string ProgramName { get { return mProgramName; } set { mProgramName = value; } }
        /// <summary>The company the program is working on (the program sets it when one is chosen).</summary>
        public static string CurrentCompanyName { get; set; }

        public static void Show(Exception valEx)
        {
            Show(valEx, "", "");
        }
        public static void Show(Exception valEx, string valAdditionalInfo)
        {
            Show(valEx, "", valAdditionalInfo);
        }
        private static void Show(Exception valException, string valRecordUserName, string valAdditionalInfo)
        {
            if (valException is System.AccessViolationException)
            {
                // When an inner exception exists, it is logged and thrown in place of the wrapper,
                // so callers see the inner one.
                if (valException.InnerException != null)
                {
                    AddErrorInEventLog(valException.InnerException.Message);
                    throw valException.InnerException;
                }
                else
                {
                    AddErrorInEventLog(valException.Message);
                    throw valException;
                }
            }

            LibFrmError frmError = new LibFrmError(MainForm, valException.Message, valException.StackTrace, valException.GetType().ToString(), valAdditionalInfo, valRecordUserName);
            // When LibRM.PendingRequest is true, the form is still created but is disposed without
            // being shown.
            if (!LibRM.PendingRequest)
            {
                frmError.ShowDialog();
            }
            frmError.Dispose();
        }
        public static void ShowProgrammer(Exception valException, string valRecordUserName)
        {
            if (LibApp.IsRunningFromIde())
            {
                // This resolves to the two-argument Show, so valRecordUserName arrives there as
                // the additional information.
                Show(valException, valRecordUserName);
            }
            else
            {
                ExportError(valException, "");
            }
        }

        private static void AddErrorInEventLog(string valMessage)
        {
            StringBuilder msgApp ;

            msgApp = new StringBuilder("");
            try
            {
                msgApp.AppendLine("Aplicación: TORVATRO");
                msgApp.AppendLine(valMessage);
                // Writes under the source "Application" in the Application log; any failure, such
                // as missing rights, is swallowed.
                EventLog evtLog = new EventLog("Application");
                evtLog.Source = "Application";
                evtLog.WriteEntry(msgApp.ToString(), EventLogEntryType.Error);
            }
            catch { }
        }
        private static void ExportError(Exception valException, string valAdditionalInfo) 
        {
            string fileName = "";
            try
            {
                // There is one file per day in the startup folder, named from today as yyMMdd, so
                // each day's errors append to the same file. Failures are swallowed, so logging
                // never throws back to the caller.
                fileName = Application.StartupPath + "\\_" + DateTime.Today.ToString("yyMMdd") + ".log";
                AddErrorToFile(fileName, ProgramName, ProgramVersion, valException.GetType().ToString(), valException.Message, valException.StackTrace, valAdditionalInfo);
            }
            catch
            { }
        }

        private static void AddErrorToFile(string valFileName, string valProgramName, string valProgramVersion,
            string valExceptionType, string valDescription, string valStackTrace, string valAdditionalInfo)
        {
            StringCollection rpt = new StringCollection();
            System.IO.StreamWriter sw;

            if (ConfigErrorMessage(rpt, valProgramName, valProgramVersion, valExceptionType, valDescription, valStackTrace, valAdditionalInfo))
            {
                // Opens the file in append mode with the system ANSI encoding; AutoFlush writes
                // each line as it goes.
                sw = new System.IO.StreamWriter(valFileName, true, System.Text.Encoding.Default);
                sw.AutoFlush = true;
                for (int i = 0; i < rpt.Count; i++)
                {
                    sw.WriteLine(rpt[i]);
                }
                sw.Close();
            }
        }


        private static bool ConfigErrorMessage(StringCollection refRpt, string valProgramName, string valProgramVersion,
            string valExceptionType, string valDescription, string valStackTrace, string valAdditionalInfo)
        {
            if (valProgramVersion.Length == 0)
            {
                // GetCallingAssembly reports the assembly of the method that called
                // ConfigErrorMessage, which here is AddErrorToFile in this library.
                valProgramName = System.Reflection.Assembly.GetCallingAssembly().GetName().Name;
            }
            // A version equal to this marker literal is replaced by the calling assembly's version
            // number.
            if (valProgramVersion == "###()#")
            {
                valProgramVersion = System.Reflection.Assembly.GetCallingAssembly().GetName().Version.ToString();
            }

            // Each entry is a header, a timestamp, a blank line, six labeled lines, and two blank
            // lines that separate it from the next entry.
            refRpt.Add("Error en Proceso");
            refRpt.Add(DateTime.Now.ToShortDateString() + " - " + DateTime.Now.ToShortTimeString());
            refRpt.Add("");
            refRpt.Add("Nombre del Programa: " + valProgramName);
            refRpt.Add("Versión del Programa: " + valProgramVersion);
            refRpt.Add("Tipo de Excepción: " + valExceptionType);
            refRpt.Add("Descripción: " + valDescription);
            refRpt.Add("Pila de Llamadas: " + valStackTrace);
            refRpt.Add("Información Adicional: " + valAdditionalInfo);
            refRpt.Add("");
            refRpt.Add("");

            // Always returns true, so AddErrorToFile always writes.
            return true;
        }

        #endregion
    }
}
