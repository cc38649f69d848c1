/*
 * Reads slash-prefixed switches from a command line through the shared ValueOf parser. Most
 * switches come from the instance's CurrentCmdLineArgs; the programmer switch comes from the
 * process's own command line.
 */
using System;
using LibCyretra.Base;

namespace LibCyretra.DefGen {
   /// <summary>Sessions started with command-line parameters: /NOPRES (no background picture), /PROGRAMADOR
   /// (programmer's options, from the IDE only), /SOLORESPALDO with /ZIPDIR= and /LOGDIR= (a programmed backup, then exit).</summary>
   public partial class LibSpecialSession {
      public string CurrentCmdLineArgs { get; set; }

      private static string ValueOf(string valCmdLine, string valName) {
         // Arguments are split at " /", so a value containing " /" is cut. A switch matches by
         // prefix, ignoring case, and the first match wins. /ZIPDIR="C:\Resp" gives C:\Resp, a
         // bare /SOLORESPALDO gives "S", and a missing switch gives "".
         foreach (string vArg in (valCmdLine ?? "").Split(new[] { " /" }, StringSplitOptions.RemoveEmptyEntries)) {
            string vText = vArg.TrimStart('/').Trim().Trim('"');
            if (vText.StartsWith(valName, StringComparison.OrdinalIgnoreCase)) {
               return vText.Length > valName.Length && vText[valName.Length] == '=' ? vText.Substring(valName.Length + 1).Trim('"') : "S";
            }
         }
         return "";
      }

      public static bool IsActiveNoPresParameter(string valCmdLine) {
         return ValueOf(valCmdLine, "NOPRES") != "";
      }

      public static bool IsActiveProgrammerParameter() {
         return LibApp.IsRunningFromIde() && ValueOf(Environment.CommandLine, "PROGRAMADOR") != "";
      }

      public bool IsActiveParameterOnlyBackup() {
         return ValueOf(CurrentCmdLineArgs, "SOLORESPALDO") != "";
      }

      public string ProgrammedBackupZipDir() {
         return ValueOf(CurrentCmdLineArgs, "ZIPDIR");
      }

      public string ProgrammedBackupLogDir() {
         return ValueOf(CurrentCmdLineArgs, "LOGDIR");
      }
   }
}
