/*
 * Static helpers about the running process and host machine: the entry assembly's name (cached),
 * the executable folder, debugger detection, Windows version tests, and a process-wide number and
 * date format. AssignCyretraCultureToTheCurrentThread reads the separators of the culture in
 * effect when it is called. It folds them into a new culture with day-first dates and Spanish
 * month and day names, and installs that culture on the calling thread. Most helpers swallow every
 * exception and return an empty string or false, so callers see no failure from them.
 */
using System;
using System.Windows.Forms;

namespace LibCyretra.Base
{
    public partial class LibApp
    {
        #region Constructores
        /// <summary>
        /// Private constructor: the class is used only through its static members.
        /// </summary>
        private LibApp() { }
        #endregion Constructores

        #region Miembros de Static

        private static string mAppName = "";

        #region Propiedades
        public static string AppName
        {
            get
            {
                // The name is cached after the first non-empty lookup; when the entry assembly
                // name cannot be read, the field stays empty and the lookup runs again on the next
                // access.
                if (mAppName.Length == 0)
                {
                    mAppName = AppAssemblyName();
                }
                return mAppName;
            }
        }
        #endregion Propiedades

        #region Métodos

        /// <summary>
        /// GetEntryAssembly reports the host executable's assembly, not this library. Any failure
        /// yields an empty string.
        /// </summary>
        private static string AppAssemblyName()
        {
            string result = "";
            try
            {
                // GetEntryAssembly can return null, and the NullReferenceException that follows
                // lands in the empty catch, leaving the result empty.
                System.Reflection.Assembly call = System.Reflection.Assembly.GetEntryAssembly();
                System.Reflection.AssemblyName am = call.GetName();
                result = am.Name;
            }
            catch { }
            return result;
        }

        public static bool IsRunningFromIde()
        {
            bool result = false;
            try
            {
                // True while a debugger is attached; LibMsg.Programmer and LibError.ShowProgrammer
                // use this to decide whether to show developer messages.
                result = System.Diagnostics.Debugger.IsAttached;
            }
            catch { }
            return result;
        }

        public static string AppPath()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }
        public static void ExitApplication()
        {
            Application.Exit();
        }

        public static string MachineName()
        {
            return System.Environment.MachineName;
        }
        public static bool IsOSVistaOrHigher()
        {
            bool result = false;
            try
            {
                OperatingSystem os = Environment.OSVersion;
                Version vs = os.Version;
                // Compares only the major number of Environment.OSVersion; any major number above
                // 5 counts, whatever the minor number.
                if (vs.Major > 5)
                {
                    result = true;
                }
            }
            catch { }
            return result;
        }
        public static bool IsOS98SE()
        {
            bool result = false;
            try
            {
                result = Environment.OSVersion.Version.Major == 4 && Environment.OSVersion.Version.Minor == 10;
            }
            catch { }
            return result;
        }
        public static bool IsOSME()
        {
            bool result = false;
            try
            {
                result = Environment.OSVersion.Version.Major == 4 && Environment.OSVersion.Version.Minor == 90;
            }
            catch { }
            return result;
        }

        public static void AssignCyretraCultureToTheCurrentThread()
        {
            try
            {
                // Only the calling thread changes; other threads keep their culture, and the UI
                // culture is untouched.
                System.Threading.Thread.CurrentThread.CurrentCulture = MyAppCulture(); // AJUSTA EL FORMATO CON EL QUE TRABAJA TODO EL SISTEMA CYRETRA.
            }
            catch { }
        }

        private static System.Globalization.CultureInfo MyAppCulture(int valDecimalDigits = 2)
        {
            string currentGroupSeparator;
            string currentDecimalSeparator;
            //Separador de la izquierda, el que se usa para seprarar en miles o millardos o billón chicos
            currentGroupSeparator = CurrentGroupSeparator();
            //Determinar el separador decimal
            currentDecimalSeparator = CurrentDecimalSeparator();
            // Both separators are read before the culture is built, which keeps the user's
            // grouping and decimal marks; the overload below fixes only digits, group size, dates
            // and names.
            return MyAppCulture(currentGroupSeparator, currentDecimalSeparator, valDecimalDigits);
        }
      
        private static System.Globalization.CultureInfo MyAppCulture(string valGroupSeparator, string valDecimalSeparator, int valDecimalDigits, string valNegativeSign="-")
        {
            // An empty name gives a writable copy of the invariant culture with user overrides
            // off, so every setting below starts from invariant values.
            System.Globalization.CultureInfo result = new System.Globalization.CultureInfo("", false);

            result.NumberFormat.NumberDecimalDigits = valDecimalDigits;
            result.NumberFormat.NumberDecimalSeparator = valDecimalSeparator;
            result.NumberFormat.NumberGroupSizes = new int[] { 3 };
            result.NumberFormat.NumberGroupSeparator = valGroupSeparator;
            result.NumberFormat.CurrencyDecimalDigits = valDecimalDigits;
            result.NumberFormat.CurrencyDecimalSeparator = valDecimalSeparator;
            result.NumberFormat.CurrencyGroupSizes = new int[] { 3 };
            result.NumberFormat.CurrencyGroupSeparator = valGroupSeparator;
            result.NumberFormat.NegativeSign = valNegativeSign;
            result.DateTimeFormat.DateSeparator = "/";
            result.DateTimeFormat.ShortDatePattern = "dd/MM/yyyy";
            // MonthNames must have 13 entries to cover the 13-month calendars .NET supports; the
            // trailing empty string fills that slot.
            result.DateTimeFormat.MonthNames = new string[] { "Enero", "Febrero", "Marzo", "Abril",
            "Mayo", "Junio", "Julio", "Agosto", "Septiembre", "Octubre", "Noviembre",
            "Diciembre", "" };
            // Day names start with Sunday to match DayOfWeek order.
            result.DateTimeFormat.DayNames = new string[] { "Domingo", "Lunes", "Martes", "Miércoles", 
            "Jueves", "Viernes", "Sábado" };

            return result;
        }

        private static string CurrentGroupSeparator()
        {
            string fiveThousandsAndThirtyThree, separatorIzquierda;
            // Formats 3333.33 with the current culture's N pattern; under en-US this gives
            // "3,333.33", whose 7 rightmost characters ",333.33" start with the group separator.
            fiveThousandsAndThirtyThree = ((decimal)(333333 * 0.01)).ToString("N");
            separatorIzquierda = LibString.Mid(LibString.Right(fiveThousandsAndThirtyThree, 7), 0, 1);
            return separatorIzquierda;
        }
        private static string CurrentDecimalSeparator()
        {
            string fiveThousandsAndThirtyThree, separatorDerecha;
            fiveThousandsAndThirtyThree = ((decimal)(333333 * 0.01)).ToString("N");
            // From the same text, the 3 rightmost characters ".33" start with the decimal
            // separator, which is "." under en-US.
            separatorDerecha = LibString.Mid(LibString.Right(fiveThousandsAndThirtyThree, 3), 0, 1);
            return separatorDerecha;
        }
        #endregion Métodos

        #endregion Miembros de Static
    }
}
