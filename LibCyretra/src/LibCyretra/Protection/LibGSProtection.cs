/*
 * Holds the action codes that decrypted commands are compared against, plus the error handling
 * used by the command-line entry point. ErrorMsg either records the exception in the Windows
 * Application event log and rethrows it, or appends a report block to an error file and prints it
 * to the console, waiting for Enter.
 */
using System;
using System.Text;
using System.Collections.Specialized;
namespace LibCyretra.Protection
{
    class LibGSProtection
    {
        #region Constantes

        /// <summary>
        /// These are compared with plain text after DES decryption, so encrypted command strings
        /// must decrypt to exactly "0", "1" or "2".
        /// </summary>
        public static string ActionSave { get { return "0"; } } 
        public static string ActionDel { get { return "1"; } } 
        public static string ActionReadFile { get { return "2"; } } 
        
        #endregion Constantes
        #region Funcionalidad Pública

         public static void ErrorMsg(Exception valException)
        {
            // Access violations are the only exceptions rethrown, using the inner exception when
            // there is one. Since Main's catch block calls this method, the rethrow leaves Main
            // unhandled.
            if (valException is System.AccessViolationException){
                if (valException.InnerException != null)
                {
                    AddErrorInEventLog(valException.InnerException.Message);
                    throw valException.InnerException;
                }else{
                    AddErrorInEventLog(valException.Message);
                    throw valException;
                }
            }
                
            // Writing the file first means the report is saved even while PrintErrorMsg waits on
            // ReadLine.
            SaveErrorMsg(valException);
            PrintErrorMsg(valException);
        }

        private static void PrintErrorMsg(Exception valEx)
        {
            StringBuilder _text = new StringBuilder();
            _text.Append("ERROR\n");
            _text.Append("Tipo: " + valEx.GetType().ToString() + "\n");
            _text.Append("Origen: " + valEx.Source + "\n");
            _text.Append("Mensaje: " + valEx.Message + "\n");
            _text.Append("Pila de Llamada: " + valEx.StackTrace + "\n");
            Console.WriteLine(_text.ToString());
            Console.ReadLine();
        }
        private static void SaveErrorMsg(Exception valEx)
        {
            try
            {
                // Any failure writing the file is ignored so the console report still appears.
                AddErrorToFile(ErrorFileName(), clsDefProg.ProgramInitials, valEx.GetType().ToString(), valEx.Message, valEx.StackTrace);
            }
            catch { }
        }

        /// <summary>
        /// The message is shown only when a debugger is attached, then the method waits for Enter.
        /// </summary>
        public static void Programmer(string valMessage)
        {
            // al publicar no se debe mostrar. el message es para los programadores
            if (IsRunningFromIde()) {
                Console.WriteLine(valMessage);
                Console.ReadLine();
            }
        }
        private static bool IsRunningFromIde(){
            bool _r=false;
            try
            {
                _r = System.Diagnostics.Debugger.IsAttached;
            }catch{}
            return _r;
        }
        private static string ErrorFileName()
        {
            // The path is built from the current working directory, which can differ from the
            // executable folder that Program uses for command files.
            return System.Environment.CurrentDirectory + @"\_Errores.txt";
        }
        private static void AddErrorToFile(string valFileName, string valProgramName, string valExceptionType, string valDescription, string valStackTrace)
        {
            System.Collections.Specialized.StringCollection _refRpt = new StringCollection();
            if (ConfigErrorMessage(_refRpt, valProgramName, valExceptionType, valDescription, valStackTrace))
            {
                System.IO.StreamWriter _sw = new System.IO.StreamWriter(valFileName, true, System.Text.Encoding.Default);
                _sw.AutoFlush = true;
                for(int _i=0;_i<_refRpt.Count;_i++)
                {
                    _sw.WriteLine(_refRpt[_i]);
                }
                _sw.Close();
            }
        }
        /// <summary>
        /// This always returns true. Each report is a header, a short date and time line, a blank
        /// line, then program, exception type, message and stack trace, then two blank lines
        /// separating entries.
        /// </summary>
        private static bool ConfigErrorMessage(System.Collections.Specialized.StringCollection refRpt, string valProgramName, string valExceptionType, string valDescription, string valStackTrace)
        {    
            refRpt.Add("Error en Proceso");
            refRpt.Add(System.DateTime.Now.ToShortDateString() + " - " + System.DateTime.Now.ToShortTimeString());
            refRpt.Add("");
            refRpt.Add("Nombre del Programa: " + valProgramName);
            refRpt.Add("Tipo de Excepción: " + valExceptionType);
            refRpt.Add("Descripción: " + valDescription);
            refRpt.Add("Pila de Llamadas: " + valStackTrace);
            refRpt.Add("");
            refRpt.Add("");
            return true;

        }
        private static void AddErrorInEventLog(string valMessage)
        {
            
            System.Text.StringBuilder _msg = new System.Text.StringBuilder("");
            // Errors while writing the event log are swallowed, so the caller's rethrow still
            // happens.
            try{
                _msg.AppendLine("Aplicación: " + clsDefProg.ProgramInitials);
                _msg.AppendLine(valMessage);
                System.Diagnostics.EventLog _log = new System.Diagnostics.EventLog("Application");
                _log.Source ="Application";
                _log.WriteEntry(_msg.ToString(),System.Diagnostics.EventLogEntryType.Error);
            }catch{
                return ;
            }
        }
        #endregion Funcionalidad Pública
    }
}
