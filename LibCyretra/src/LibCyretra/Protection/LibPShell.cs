/*
 * Starts two helper executables: TORVATRO, the license manager, and CALLANOR, which runs a SaveRk
 * or DelRk action on a path. Before a TORVATRO action runs, CanShellTORVATRO has TORVATRO answer a
 * validation call by writing a response file, and checks that file for the expected version. For
 * ManageLicense it checks only that the executable exists. Arguments are /NAME=value pairs from
 * ToCommandLineParameter, with license details added for the license actions. CALLANOR gets an
 * encrypted action code and a path, sent on Windows 98 SE or ME through a temporary .16b request
 * file instead of the command line.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.IO;
 using System.ComponentModel;
using LibCyretra.Encrypt;
using LibCyretra.Base;
using LibCyretra.IOMng;
using LibCyretra.DefGen;


namespace LibCyretra.Protection
{
   internal class LibPShell
   {
      /// <summary>
      /// Maps each action to the code TORVATRO reads from /ACTION; an unlisted value yields an
      /// empty string.
      /// </summary>
      public static string ActionToInvokeTORVATROToStr(eActionToInvokeTORVATRO valValue) {
         switch(valValue) {
            case eActionToInvokeTORVATRO.ManageLicense: return "1";
            case eActionToInvokeTORVATRO.CheckLicense: return "2";
            case eActionToInvokeTORVATRO.ValidateShell: return "3";
         }
         return "";
      }

      /// <summary>
      /// Codes CALLANOR reads as its first argument; ReadFile is sent with the name of a request
      /// file rather than a path.
      /// </summary>
      public static string ActionToInvokeCALLANORToStr(eActionToInvokeCALLANOR valValue) {
         switch(valValue) {
            case eActionToInvokeCALLANOR.SaveRk: return "0";
            case eActionToInvokeCALLANOR.DelRk: return "1";
            case eActionToInvokeCALLANOR.ReadFile: return "2";
         }
         return "";
      }

      /// <summary>
      /// If the shell check fails, nothing starts, and CanShellTORVATRO has already shown the
      /// error. With a positive wait the process gets that many milliseconds and is killed with an
      /// error message if it is still running. A wait of zero or less waits without limit.
      /// </summary>
      internal static void ExecTORVATRO(string valTORVATROVersion, eActionToInvokeTORVATRO valAction, string valFileName, string valCurrentConnectionstring, ProcessWindowStyle valWindowStyle, int valMillisecondsToWait, int valCommandTimeOut) {
         bool canShell = false;
         ProcessStartInfo florenceProcess = ProcessTORVATRO(valTORVATROVersion);

         canShell = CanShellTORVATRO(valTORVATROVersion, florenceProcess.FileName, valAction == eActionToInvokeTORVATRO.ManageLicense);
         if(canShell) {
            florenceProcess.Arguments = ArgumentTORVATRO(valAction, valFileName, valCurrentConnectionstring, valCommandTimeOut);
            florenceProcess.WindowStyle = valWindowStyle;
            florenceProcess.UseShellExecute = false;
            Process florencia = Process.Start(florenceProcess);
            florencia.Refresh();

            if(valMillisecondsToWait > 0) {
               florencia.WaitForExit(valMillisecondsToWait);
               if(!florencia.HasExited) {
                  florencia.Kill();
                  LibMsg.Error("El Administrador de Licencia se ha cerrado pues concluyó el tiempo de espera pautado para realizar estos procesos.", "Administrador de Licencia");
               }
            } else {
               florencia.WaitForExit();
               florencia.Close();
            }

         }
         
      }

      /// <summary>
      /// Returns true only after CALLANOR has started and exited; its exit code is not read. Any
      /// other action, a missing CALLANOR.exe or an exception leaves the result false after a
      /// message.
      /// </summary>
      internal static bool ExecuteCALLANOR(eActionToInvokeCALLANOR valAction, string valPath) {
         StringBuilder message = new StringBuilder();
         bool result = false; 

         try {
            // Only save and delete may be requested. ReadFile is used internally by ArgumentCALLANOR.
            if(valAction!=eActionToInvokeCALLANOR.SaveRk && valAction!=eActionToInvokeCALLANOR.DelRk) {
               LibCyretra.Base.LibMsg.Programmer("Acción no válida para ExecuteCALLANOR");
            } else {
               string florencia_Path = "";            
               florencia_Path = AppDomain.CurrentDomain.BaseDirectory + "CALLANOR.exe";

               if(LibIO.FileExists(florencia_Path)) {
                  ProcessStartInfo florenceProcess = new ProcessStartInfo();
                  florenceProcess.FileName = florencia_Path;                                                                                                                       
                  florenceProcess.Arguments = ArgumentCALLANOR(valAction, valPath);
                  florenceProcess.WindowStyle = ProcessWindowStyle.Minimized;
               
                  Process florencia =  Process.Start(florenceProcess);
               
                  florencia.WaitForExit();                                             
                  result = true;

                  //Siempre borro el archivo después de finalizar CALLANOR.
                  if(LibApp.IsOS98SE() || LibApp.IsOSME()) {
                     // On 98/ME this removes the request file written by ArgumentCALLANOR.
                     LibFile.DeleteFilesWithPattern(LibApp.AppPath(), LibDefGen.ProgramInfo.ProgramInitials + "*.16b");
                  }

               } else {
                  message.Append("Faltan archivos imprescindibles en su directorio de instalación. ");
                  message.Append("Por favor vuelva a ejecutar el instalador y Repare la instalación.");
                  message.Append("\nSi el error persiste, comuníquese con "); 
                  message.Append(LibDefGen.CyretraName());
                  LibMsg.Error(message.ToString(), "INSTALACION INCOMPLETA");
               }
            }               
         } catch(Win32Exception e) {
            // Process.Start raises this when the executable cannot be launched.
            LibCyretra.Base.LibMsg.Programmer(e.Message);
         } catch(Exception Err) {
            LibCyretra.Base.LibError.Show(Err);
         }
         return result; 
      }

      internal static string EncryptTextForCALLANOR(string vText) {
         return LibCryptography.SymEncryptDES(vText);
      }


      #region Helper methods
      /// <summary>
      /// LANG=C, the action code and DESTINO are always sent. CTMO is added only for timeouts above
      /// 30, so 60 gives /CTMO=60 and 30 or less sends nothing. For ManageLicense and CheckLicense
      /// it adds the program initials, version, version date as dd/MM/yyyy, encrypted connection
      /// string, database directory and country.
      /// </summary>
      private static string ArgumentTORVATRO(eActionToInvokeTORVATRO valValue, string valFileName, string valCurrentConnectionString, int valCommandTimeOut) {
         LibEncrypt en = new LibEncrypt();

         StringBuilder actionToTORVATRO = new StringBuilder();
         actionToTORVATRO.Append(ToCommandLineParameter("C", "LANG"));

         actionToTORVATRO.Append(ToCommandLineParameter(ActionToInvokeTORVATROToStr(valValue),"ACTION"));
         
         actionToTORVATRO.Append(ToCommandLineParameter(valFileName,"DESTINO"));

         if(valCommandTimeOut > 30) {
            actionToTORVATRO.Append(ToCommandLineParameter(LibConvert.ToStr(valCommandTimeOut), "CTMO"));
         }
         if(valValue == eActionToInvokeTORVATRO.ManageLicense || valValue == eActionToInvokeTORVATRO.CheckLicense) {
            actionToTORVATRO.Append(ToCommandLineParameter(LibDefGen.ProgramInfo.ProgramInitials, "SIGLAS"));
            actionToTORVATRO.Append(ToCommandLineParameter(LibDefGen.ProgramInfo.ProgramVersion, "VERSION"));
            actionToTORVATRO.Append(ToCommandLineParameter(LibDefGen.ProgramInfo.DateOfVersion.ToString("dd/MM/yyyy"), "FECVERSION"));
            actionToTORVATRO.Append(ToCommandLineParameter(en.EncryptText(valCurrentConnectionString, "3"), "CS"));
            actionToTORVATRO.Append(ToCommandLineParameter(LibWorkPaths.DataBaseDir, "ULS"));
            actionToTORVATRO.Append(ToCommandLineParameter(LibDefGen.ProgramInfo.Country, "PAIS"));		    
         }
         return actionToTORVATRO.ToString();
      }

      /// <summary>
      /// On Windows 98 SE or ME it removes old .16b files and writes the encrypted action and path
      /// to a new randomly named file in the application path. The command line then carries only
      /// the ReadFile code and the encrypted file name. On other systems the encrypted action and
      /// the path go straight onto the command line, with the path unquoted.
      /// </summary>
      private static string ArgumentCALLANOR(eActionToInvokeCALLANOR valAction, string valPath) {
         string cadena = "";

         if(LibApp.IsOS98SE() || LibApp.IsOSME()) {
            LibFile.DeleteFilesWithPattern(LibApp.AppPath(),LibDefGen.ProgramInfo.ProgramInitials + "*.16b");
            string vNombreArchivo = LibIO.GenerateRandomFileName(LibDefGen.ProgramInfo.ProgramInitials, "16b");
            LibIO.WriteLineInFile(LibApp.AppPath() + vNombreArchivo, EncryptTextForCALLANOR(ActionToInvokeCALLANORToStr(valAction))+" "+valPath, true);
            cadena = EncryptTextForCALLANOR(ActionToInvokeCALLANORToStr(eActionToInvokeCALLANOR.ReadFile))+" "+EncryptTextForCALLANOR(vNombreArchivo);
         } else {
            cadena = EncryptTextForCALLANOR(ActionToInvokeCALLANORToStr(valAction)) + " " + valPath;
         }
         return cadena;
      }

      /// <summary>
      /// Quotes the value only when a space appears after its first character, uppercases the name,
      /// and ends with a space so pieces can be appended one after another. ("C:\My Files\a.lic",
      /// "destino") gives /DESTINO="C:\My Files\a.lic" and a trailing space.
      /// </summary>
      private static string ToCommandLineParameter(string valValue, string valParameterName) {
         string theValue = "";
         if(LibString.IndexOf(valValue, " ") > 0) {
            valValue = '"' + valValue + '"';
         }
         theValue = "/" + valParameterName.ToUpper() + "=" + valValue + " ";
         return theValue;
      }

      /// <summary>
      /// Only the path is set here; whether TORVATRO.exe exists there is checked later by CanShell.
      /// </summary>
      private static ProcessStartInfo ProcessTORVATRO(string valVersion) {
         ProcessStartInfo phProcess = new ProcessStartInfo();
         string pathTORVATRO = "";
         // The debug build path is used only when running from the IDE and the directory exists.
         // Otherwise TORVATRO is the one installed beside the program.
         if(LibApp.IsRunningFromIde()) {
            pathTORVATRO = LibNetDir() + "TORVATRO\\TORVATRO\\bin\\Debug\\";
            if(!LibIO.DirExists(pathTORVATRO)) {
               pathTORVATRO = "";
            }
         }
         if(pathTORVATRO.Length == 0) {
            pathTORVATRO = LibApp.AppPath();
         }
         phProcess.FileName = Path.Combine(pathTORVATRO, "TORVATRO.exe");
         return phProcess;
      }

      /// <summary>
      /// Copies base-directory segments up to the first one named dotnet and puts libnet in its
      /// place; C:\src\dotnet\App\bin\Debug\ gives C:\src\libnet\.
      /// </summary>
      private static string LibNetDir() {
         StringBuilder toReturn = new StringBuilder();
         string[] dirs = AppDomain.CurrentDomain.BaseDirectory.Split('\\');
         foreach(string dir in dirs) {
            if(dir=="dotnet") {
               toReturn.Append("libnet\\");
               break;
            }
            toReturn.Append(dir+"\\");
         }         
         return toReturn.ToString();
      }

      /// <summary>
      /// Returns -1 when the executable is missing. Returns 0 when it only had to exist or when its
      /// response names the expected version. Returns 1 when the response names another version,
      /// and -2 when no response file was written. TORVATRO is run with the ValidateShell action,
      /// and PUEDOCONTINUAR points at a fresh temporary file for it to fill.
      /// </summary>
      private static int CanShell(string valVersion, string valFileName, string valDirForTmpFile, bool valWaitInfinite, bool valCheckOnlyExistenceOfTORVATRO) {
         int result = -1;
         StringBuilder message = new StringBuilder();

         if(!LibIO.FileExists(valFileName)) {
            return result;
         }

         if(valCheckOnlyExistenceOfTORVATRO) {
            return 0;
         }

         string version;

         ProcessStartInfo phProcess = new ProcessStartInfo();
         Process florencia;

         // The random name starts with the program initials plus "can". An old file of that name
         // is deleted first, and a failed delete is ignored.
         string archivoTemporal = Path.Combine(valDirForTmpFile, LibIO.GenerateRandomFileName(LibDefGen.ProgramInfo.ProgramInitials + "can","1"));
         // por si hubiera quedado el archivo viejo

         try {
            LibIO.DeleteFile(archivoTemporal);
         } catch {
         }
         message.Append(ToCommandLineParameter(ActionToInvokeTORVATROToStr(eActionToInvokeTORVATRO.ValidateShell),"ACTION"));
         message.Append(ToCommandLineParameter(archivoTemporal, "PUEDOCONTINUAR"));
         phProcess.Arguments = message.ToString();
         phProcess.WindowStyle = ProcessWindowStyle.Normal;
         phProcess.UseShellExecute = true;
         phProcess.FileName = valFileName;

         florencia = Process.Start(phProcess);

         if(!valWaitInfinite) {
            // 180000 ms is three minutes. After a timed wait the process may still be running;
            // Close and Dispose only release the handle.
            florencia.WaitForExit(180000);
         } else {
            florencia.WaitForExit();
         }
         florencia.Close();
         florencia.Dispose();

         //Procesando respuesta de florencia
         if(LibIO.FileExists(archivoTemporal)) {
            version = LibIO.ReadFile(archivoTemporal);
            // The response must contain VERSION= followed by the expected version, such as
            // VERSION=2.1 for valVersion 2.1.
            if(LibString.IndexOf(version, "VERSION=" + valVersion) >= 0) {
               result = 0;
            } else {
               result = 1;
            }
            LibIO.DeleteFile(archivoTemporal);
         } else {
            result = -2;
         }
         return result;
      }

      /// <summary>
      /// A missing response is retried in stages: a three-minute wait, then an unlimited wait, then
      /// a check that the executable merely exists, which counts as success. The duration of the
      /// unlimited attempt is kept in ts. Every failure is reported to the user here, so callers
      /// only act on the boolean.
      /// </summary>
      private static bool CanShellTORVATRO(string valTORVATROVersion, string valFileName, bool valCheckOnlyExistenceOfTORVATRO) {
         string time = "";
         int retCode = -1;
         bool result = false;
         DateTime heure;
         StringBuilder message = new StringBuilder();
         TimeSpan ts = DateTime.Now.TimeOfDay;
         string currentDir = LibApp.AppPath();

         retCode = CanShell(valTORVATROVersion, valFileName, currentDir, false, valCheckOnlyExistenceOfTORVATRO);

         if(retCode == 0) {
            //El proceso se comunicó con TORVATRO.
            result = true;
         } else if(retCode == -2) {
            heure = DateTime.Now;
            retCode = CanShell(valTORVATROVersion, valFileName, currentDir, true, valCheckOnlyExistenceOfTORVATRO);
            ts = DateTime.Now.Subtract(heure);
            if(retCode == 0) {
               result = true;
            } else if(retCode == -2) {
               retCode = CanShell(valTORVATROVersion, valFileName, currentDir, true, true);
               if(retCode == 0) {
                  result = true;
               }
            }
         }
         if(!result) {
            if(retCode < 0) {
               if(retCode == -1) {
                  message.AppendLine("No fue encontrado el Administrador de Licencia.");
                  message.Append("Repare o reinstale la aplicación '");
                  message.Append(LibDefGen.ProgramInfo.ProgramName);
                  message.AppendLine("'.");
                  message.Append("Si el error persiste, comuníquese con ");
                  message.AppendLine(LibDefGen.CyretraName());
                  LibMsg.Error(message.ToString(), "ERROR DE INSTALACION");
               } else if(retCode == -2) {
                  // Joins the seconds taken and the version; 12.5 seconds with version 3 reads
                  // "TS: 12.5.3 s.".
                  time = "TS: " + ts.TotalSeconds.ToString() + "." + valTORVATROVersion +" s.";
                  message.AppendLine(time);
                  message.Append("No fue posible ejecutar correctamente el Administrador de Licencia de ");
                  message.AppendLine(LibDefGen.CyretraName());
                  message.AppendLine("Verifique que:");
                  message.Append("\t*  Tiene permisos de escritura en el directorio: ");
                  message.AppendLine(currentDir);
                  LibMsg.Error(message.ToString(), "ERROR");
               }
            } else if(retCode == 1) {
               message.AppendLine("La versión de Administrador de Licencia a la cual está asociada este proceso no se corresponde con la que realmente está instalada.");
               message.AppendLine("Debe Reparar o Reinstalar la aplicación actual.");
               LibMsg.Error(message.ToString(), "ERROR DE INSTALACION");
            } else {
               message.Append("Ocurrió la excepción 'PEAL021" + valTORVATROVersion + "'. No se pueden ejecutar los procesos de Administración de Licencia de la aplicación '");
               message.Append(LibDefGen.ProgramInfo.ProgramName);
               message.AppendLine("'.");
               message.Append("Comuníquese con ");
               message.AppendLine(LibDefGen.CyretraName());
               LibMsg.Error(message.ToString(), "ERROR DE INSTALACION");
            }
         }
         return result;
      }
      #endregion
   }
}
