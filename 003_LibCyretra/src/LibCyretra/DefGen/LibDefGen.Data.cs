using System;
using System.Windows.Forms;

namespace LibCyretra.DefGen {
   public static partial class LibDefGen {
      /// <summary>The program's main window (the parent of its input and search windows).</summary>
      public static Form MainForm { get; set; }

      public static bool IsProduct(string valProgramInitials) {
         return ProgramInfo != null && string.Equals(ProgramInfo.ProgramInitials, valProgramInitials, StringComparison.OrdinalIgnoreCase);
      }

      /// <summary>The demo takes no data dated after its version's date.</summary>
      public static bool DateIsGreaterThanDateLimitForEnterData(DateTime valDate, bool valShowMessage, eAccionSR valAction) {
         bool vResult = IsDemoProgram && valDate.Date > ProgramInfo.DateOfVersion.Date;
         if (vResult && valShowMessage) {
            Base.LibMsg.Warning(MessageDateRestrictionDemoProgram());
         }
         return vResult;
      }

      public static string MessageDateRestrictionDemoProgram() {
         return "La versión demostrativa no acepta fechas posteriores al " + ProgramInfo.DateOfVersion.ToString("dd/MM/yyyy") + ".";
      }
   }
}
