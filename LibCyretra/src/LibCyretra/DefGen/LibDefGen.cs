/*
 * Static holder of the running program's definition and licence flags. InitializeProgramInfo sets
 * ProgramInfo at start, and before that ProgramInfo is null, so the members that read it without a
 * check (the demo date limit, its message and the background image name) would fail. The demo flag
 * starts true, so the date limit applies until a licence check clears it, and the status-bar text
 * is built from the same flags.
 */
using System;
using System.Windows.Forms;
using LibCyretra.Base;

namespace LibCyretra.DefGen
{
    /// <summary>
    /// Process-wide state of the running program: its definition (ProgramInfo) and the licence
    /// flags that the protection check sets.
    /// </summary>
    public static partial class LibDefGen
    {
        private static string mNameOfComputerMaster = "";

        public static LibDefProg ProgramInfo { get; private set; }

        /// <summary>A program whose licence has not been checked (or whose check failed) is a demo.</summary>
        public static bool IsDemoProgram { get; set; } = true;
        public static bool IsAdditionalUser { get; set; }
        public static bool IsMultiUserVersion { get; set; }
        public static bool IsCreditProgram { get; set; }
        public static bool EstoyInstalandoUnUsuarioAdicional { get; set; }
        public static bool ProgramIsInAdvancedWay { get; set; }
        public static int ValorDeLaCaracteristicaEspecial { get; set; }
        public static string VersionSerial { get; set; }

        public static string NameOfComputerMaster
        {
            get { return mNameOfComputerMaster; }
            // Null becomes "".
            set { mNameOfComputerMaster = value ?? ""; }
        }

        /// <summary>
        /// Copies the arguments into a new LibDefProg and publishes it only at the end, with the
        /// command timeout going to CMTO.
        /// </summary>
        public static void InitializeProgramInfo(string valProgramInitials, string valProgramVersion, string valDataBaseVersion,
            DateTime valDateOfVersion, string valHourOfVersion, string valProgramType, string valCountry, int valCommandTimeout)
        {
            LibDefProg vlInfo = new LibDefProg();
            vlInfo.ProgramInitials = valProgramInitials;
            vlInfo.ProgramVersion = valProgramVersion;
            vlInfo.DataBaseVersion = valDataBaseVersion;
            vlInfo.DateOfVersion = valDateOfVersion;
            vlInfo.HourOfVersion = valHourOfVersion;
            vlInfo.ProgramType = valProgramType;
            vlInfo.Country = valCountry;
            vlInfo.CMTO = valCommandTimeout;
            ProgramInfo = vlInfo;
        }

        public static string CyretraName()
        {
            return "Cyretra";
        }

        public static string CyretraPhoneNumber()
        {
            return "número de atención al cliente de " + CyretraName();
        }

        public static string CyretraFaxNumber()
        {
            return "número de fax de " + CyretraName();
        }

      /// <summary>The program's main window (the parent of its input and search windows).</summary>
      public static Form MainForm { get; set; }

      public static bool IsProduct(string valProgramInitials) {
         // False while ProgramInfo is unset; otherwise compares the initials ordinally, ignoring
         // case.
         return ProgramInfo != null && string.Equals(ProgramInfo.ProgramInitials, valProgramInitials, StringComparison.OrdinalIgnoreCase);
      }

      /// <summary>The demo takes no data dated after its version's date.</summary>
      public static bool DateIsGreaterThanDateLimitForEnterData(DateTime valDate, bool valShowMessage, eAccionSR valAction) {
         // Only the day counts: while IsDemoProgram is true, a date on the version's own day
         // passes and one on the next day is refused. valAction is not read.
         bool vResult = IsDemoProgram && valDate.Date > ProgramInfo.DateOfVersion.Date;
         if (vResult && valShowMessage) {
            Base.LibMsg.Warning(MessageDateRestrictionDemoProgram());
         }
         return vResult;
      }

      public static string MessageDateRestrictionDemoProgram() {
         // The date is written as dd/MM/yyyy.
         return "La versión demostrativa no acepta fechas posteriores al " + ProgramInfo.DateOfVersion.ToString("dd/MM/yyyy") + ".";
      }

      public static bool AllowSpanishNumericSettings { get; set; }
      public static bool ShowAlertReconversionPhaseOne { get; set; }
      public static bool ShowAlertReconversionPhaseTwo { get; set; }
      /// <summary>False makes the local currencies load into memory again.</summary>
      public static bool LoadedLocalCurrency { get; set; }

      public static string FileNameOfBackgroungImage() {
         // The two parts are joined directly, with no separator inserted.
         return LibWorkPaths.PathOfFondos() + ProgramInfo.FileNameProgramBackgroundImage;
      }

      /// <summary>The licence state for the main window's status bar.</summary>
      public static string ProtectionSecurityInfoForPanelInMainForm() {
         // The demo flag overrides every other flag. For example, a multi-user, non-additional
         // credit program with serial S gives "Multiusuario - Crédito - S", and an empty serial
         // adds nothing.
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
