/*
 * Tells from Environment.OSVersion whether Windows is 98 SE or ME, or an NT release up to 5.0.
 */
using System;

namespace LibCyretra.Base
{
    public static class LibOSVersion
    {
        public static bool IsOSMeOr98()
        {
            return Environment.OSVersion.Platform == PlatformID.Win32Windows && (LibApp.IsOS98SE() || LibApp.IsOSME());
        }

        public static bool IsOS200OrNt()
        {
            Version vlVersion = Environment.OSVersion.Version;
            // Majors below 5 pass; 5.0 passes, 5.1 fails.
            return Environment.OSVersion.Platform == PlatformID.Win32NT && vlVersion.Major <= 5 && (vlVersion.Major < 5 || vlVersion.Minor == 0);
        }
    }
}
