/*
 * Supplies the captions of the general menu and runs three of its options: two information
 * messages and the licence tool. The captions are computed on every read. The ones built from
 * LibDefGen.ProgramInfo therefore need the program definition to be set before a menu is built or
 * compared.
 */
using System.Diagnostics;
using System.Text;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Protection;

namespace LibCyretra.GMenu {
   /// <summary>The options of the general menu ("Menú G") and the ones the library runs itself.</summary>
   public class LibMenuG {
      public static string OptionAbout { get { return "Acerca de " + LibDefGen.ProgramInfo.ProgramName; } }
      public static string OptionInformaticaCyretra { get { return "Acerca de " + LibDefGen.CyretraName(); } }
      public static string OptionChooseCompany { get { return "Escoger Compañía"; } }
      public static string OptionChoosePeriod { get { return "Escoger Período"; } }
      public static string OptionEnableAdvancedWay { get { return "Activar Modo Avanzado"; } }
      public static string OptionDisableAdvancedWay { get { return "Desactivar Modo Avanzado"; } }
      public static string OptionManageLicense { get { return "Administre su Licencia..."; } }
      public static string OptionPrinterSettings { get { return "Configuración de Impresión"; } }
      public static string OptionExit { get { return "Salir"; } }
      public static string OptionCreateTables { get { return "Crear Tablas"; } }

      public static void ExecuteAbout(string valUserName) {
         StringBuilder vText = new StringBuilder();
         LibDefProg vInfo = LibDefGen.ProgramInfo;
         // First of five lines: name, version and the version date as day/month/year. The last
         // line uses Append, so the message does not end with a blank line.
         vText.AppendLine(vInfo.ProgramName + " versión " + vInfo.ProgramVersion + " del " + vInfo.DateOfVersion.ToString("dd/MM/yyyy"));
         vText.AppendLine("Versión de la base de datos: " + vInfo.DataBaseVersion);
         vText.AppendLine("Licencia: " + LibDefGen.ProtectionSecurityInfoForPanelInMainForm());
         vText.AppendLine("Usuario: " + valUserName);
         vText.Append("Datos: " + LibWorkPaths.DataBaseDir);
         LibMsg.Information(vText.ToString(), OptionAbout);
      }

      /// <summary>
      /// The "\n" puts the contact line under the name.
      /// </summary>
      public static void ExecuteAboutInfotax() {
         LibMsg.Information(LibDefGen.CyretraName() + "\nComuníquese con nosotros a través del " + LibDefGen.CyretraPhoneNumber() + " o del " + LibDefGen.CyretraFaxNumber() + ".", OptionInformaticaCyretra);
      }

      /// <summary>Opens the licence tool's window and waits until the user closes it.</summary>
      public static void ExecuteManageLicense() {
         // A fresh random file name in the program folder is handed to the tool together with the
         // connection string. The file is removed once the tool's call returns.
         string vFileName = LibApp.AppPath() + LibIO.GenerateRandomFileName(LibDefGen.ProgramInfo.ProgramInitials, "gsf");
         LibPShell.ExecTORVATRO(clsDefProg.Version, eActionToInvokeTORVATRO.ManageLicense, vFileName, LibDb.Db.ConnectionString, ProcessWindowStyle.Normal, 0, LibDefGen.ProgramInfo.CMTO);
         LibIO.DeleteFile(vFileName);
      }
   }
}
