namespace LibCyretra.Base
{
    /// <summary>
    /// Process-wide static settings; every report in the application shares one output path and
    /// version.
    /// </summary>
    public class LibARReport
    {
        private static string mOutPutPath;
        private static string mProgramVersion;

        public static string OutPutPath {
            get 
            {
                return mOutPutPath;
            }
            set 
            {
                mOutPutPath = value;
                return;
            }
        }

        public static string ProgramVersion {
            get 
            { 
                return mProgramVersion; 
            }
            set 
            {
                mProgramVersion = value;
            }
        }

    }
}
