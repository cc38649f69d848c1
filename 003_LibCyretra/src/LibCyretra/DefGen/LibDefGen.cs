using System;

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
            set { mNameOfComputerMaster = value ?? ""; }
        }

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
    }
}
