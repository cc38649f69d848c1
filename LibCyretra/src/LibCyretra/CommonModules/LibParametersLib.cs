using System;
using System.IO;
using System.Windows.Forms;
using LibCyretra.Backup;
using LibCyretra.Base;
using LibCyretra.DefGen;

namespace LibCyretra.CommonModules {
   public static class LibParametersLib {
      /// <summary>
      /// The automatic backup at start: with RespaldoAutomatico on, the data goes to LibWorkPaths.AutomaticBackUpDir when
      /// the newest backup there is DiasEntreRespaldos days old or more (or there is none). Not when run from the IDE.
      /// </summary>
      public static void GenerateAutomaticBackup(Form valOwner, bool valIsRunningFromIde) {
         LibParametersLibNav vParameters = new LibParametersLibNav();
         if (valIsRunningFromIde || !vParameters.SearchActual() || !vParameters.RespaldoAutomatico) {
            return;
         }
         string vDir = LibWorkPaths.AutomaticBackUpDir;
         DateTime vLast = DateTime.MinValue;
         if (Directory.Exists(vDir)) {
            foreach (string vFile in Directory.GetFiles(vDir, LibDefGen.ProgramInfo.ProgramInitials + "_*.zip")) {
               if (File.GetLastWriteTime(vFile) > vLast) {
                  vLast = File.GetLastWriteTime(vFile);
               }
            }
         }
         if ((DateTime.Now - vLast).TotalDays >= vParameters.DiasEntreRespaldos) {
            try {
               LibBackUp.Execute(Path.Combine(vDir, LibBackUp.FileNameForBackup(LibDefGen.ProgramInfo.ProgramInitials)), LibDefGen.ProgramInfo.ProgramInitials, LibDefGen.ProgramInfo.DataBaseVersion);
            } catch (Exception vEx) {
               LibMsg.Warning(valOwner, "No se pudo hacer el respaldo automático en " + vDir + ": " + vEx.Message);
            }
         }
      }
   }
}
