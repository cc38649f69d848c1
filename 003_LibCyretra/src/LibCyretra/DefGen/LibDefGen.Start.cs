using LibCyretra.Base;

namespace LibCyretra.DefGen {
   public static partial class LibDefGen {
      public static bool AllowSpanishNumericSettings { get; set; }
      public static bool ShowAlertReconversionPhaseOne { get; set; }
      public static bool ShowAlertReconversionPhaseTwo { get; set; }
      /// <summary>False makes the local currencies load into memory again.</summary>
      public static bool LoadedLocalCurrency { get; set; }

      public static string FileNameOfBackgroungImage() {
         return LibWorkPaths.PathOfFondos() + ProgramInfo.FileNameProgramBackgroundImage;
      }

      /// <summary>The licence state for the main window's status bar.</summary>
      public static string ProtectionSecurityInfoForPanelInMainForm() {
         if (IsDemoProgram) {
            return "DEMOSTRATIVO";
         }
         string vInfo = IsMultiUserVersion ? (IsAdditionalUser ? "Usuario Adicional" : "Multiusuario") : "Monousuario";
         if (IsCreditProgram) {
            vInfo += " - Crédito";
         }
         return vInfo + (LibString.Len(VersionSerial) > 0 ? " - " + VersionSerial : "");
      }
   }
}
