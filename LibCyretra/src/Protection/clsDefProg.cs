/*
 * Static settings shared across the protection program: the parsed action and file names, the
 * license and the protection-file path built from ProgramDir and Version. Program fills
 * CurrentAction and ValidateShellFileName here, while AvisoDemo reads License to mark its demo
 * item.
 */
using System;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Protection;
using clsItemLicence = LibCyretra.Protection.clsItemLicence;
using clsLicence = LibCyretra.Protection.clsLicence;
using System.Windows.Forms;

namespace Protection
{
    public class clsDefProg
    {
        public const string cVersionMio = "2.2.5.3";
        public static bool UseVersionMioInCaseOfError = false;		
        public static string PathTORVATRO = "";
        public static clsLicence License = null;
        public static string SmartCardCode = "";
        /// <summary>
        /// Copied from the global clsDefProg when this class is initialized; later changes to that
        /// field are not seen here, and FileNameProtection uses this copy.
        /// </summary>
        static public string Version=global::clsDefProg.Version;
        /// <summary>
        /// Acts only in demo mode: shows the demo notice and then sets DEMOCAPTURED on the
        /// _GSPDSDEMO item if the license contains one.
        /// </summary>
        public static void AvisoDemo(Form valParent)
        {
            if (LibCyretraAplication.EsDemo)
            {
                LibCyretra.Base.LibMsg.Show(cMsg.cMsgAvisoDemo);

                clsItemLicence vlItemLicence = License.Search(eLicenceCode._GSPDSDEMO);
                if (vlItemLicence != null)
                {
                    if (!vlItemLicence.DEMOCAPTURED)
                    {
                        vlItemLicence.DEMOCAPTURED = true;
                    }
                }
            }
        }
        public enum eActions
        {
            Probando, Aceptado, ErrorInterno, ErrorLicenciasSimultaneas
        }

        /// <summary>
        /// Path of the protection file under the program directory and version folder, e.g.
        /// ProgramDir "C:\App" and Version "2.0" give "C:\App\2.0\TORVATRO.XML".
        /// </summary>
        public static string FileNameProtection
        {
            get
            {

                return LibCyretra.Base.LibIO.AddSlashCharToEndOfPathIfRequired(LibWorkPaths.ProgramDir) + clsDefProg.Version + "\\TORVATRO.XML";
            }
        }
        
        public static string CurrentAction = "";
        public static string ConnectionString = "";
        public static string AccountName = "";
        public static eActions LastAction;
        public static string ValidateShellFileName = "";    
        public static string ProtectFileName = "";
        
    }
}
