/*
 * Holds the program's working folders as static settings and builds report, layout and
 * background-image paths from them. Under the IDE, paths are worked out from the executable's
 * location inside the development tree; in an installed program they hang off DataBaseDir. Every
 * folder name is appended with a trailing backslash, so stored directories are expected to end
 * with one. LogicUnitDir should be set before DataBaseDir, because an empty DataBaseDir falls back
 * to it.
 */
using System;

using LibCyretra.Base;
using LibCyretra.IOMng;

namespace LibCyretra.DefGen {
   public partial class LibWorkPaths {
      private static string mProgramDir;
      private static string mDataBaseDir;
      private static string mLogicUnitDir;
      private static string mPrintingFormatDir;
      private static bool mProductRequiresULSForReports = false;
      private static string mImportExportDir;
      private static string mTablesDir;
      private static string mOriginalReportDir;
      private static string mUserReportDir;

      public static string ProgramDir {
         get {
            return mProgramDir;
         }
         set {
            mProgramDir = value;
         }
      }

      public static string DataBaseDir {
         get {
            return mDataBaseDir;
         }
         set {
            // An empty DataBaseDir falls back to LogicUnitDir only if LogicUnitDir is already set;
            // otherwise the empty value is stored.
            if ((LibString.Len(value) == 0) && LibString.Len(LogicUnitDir) > 0) {
               mDataBaseDir = LogicUnitDir;
            } else {
               mDataBaseDir = value;
            }
         }
      }

      public static string LogicUnitDir {
         get {
            return mLogicUnitDir;
         }
         set {
            mLogicUnitDir = value;
         }
      }
      public static string AutomaticBackUpDir {
         get {
            // Plain concatenation: LogicUnitDir "D:\Datos\" gives "D:\Datos\RESPALDO DE DATA\", so
            // LogicUnitDir needs its trailing backslash.
            return LogicUnitDir + @"RESPALDO DE DATA\";
         }
      }

      public static string PrintingFormatDir {
         get {
            return mPrintingFormatDir;
         }
         set {
            mPrintingFormatDir = value;
         }
      }

      public static string FolderNamePrintingFormat {
         get {
            return "Formatos de Impresion";
         }
      }

      public static bool ProductRequiresULSForReports {
         get {
            return LibWorkPaths.mProductRequiresULSForReports;
         }
         set {
            LibWorkPaths.mProductRequiresULSForReports = value;
         }
      }

      public static string ImportExportDir {
         get {
            return mImportExportDir;
         }
         set {
            mImportExportDir = value;
         }
      }

      public static string FolderNameImpExp {
         get {
            return "ImpExp";
         }
      }

      public static string TablesDir {
         get {
            return mTablesDir;
         }
         set {
            mTablesDir = value;
         }
      }
      public static string FolderNameTables {
         get {
            return "Tablas";
         }
      }

      public static string OriginalReportDir {
         get {
            return LibWorkPaths.mOriginalReportDir;
         }
         set {
            LibWorkPaths.mOriginalReportDir = value;
         }
      }

      public static string UserReportDir {
         get {
            return LibWorkPaths.mUserReportDir;
         }
         set {
            LibWorkPaths.mUserReportDir = value;
         }
      }

      public static string FolderNameReports {
         get {
            return "Reportes";
         }
      }

      public static string FolderNameFondos {
         get {
            return "Fondos";
         }
      }

      public static string FolderNameTablesRST {
         get {
            return "RST";
         }
      }

      /// <summary>
      /// Returns "" when neither "\bin\debug" nor the initials appear in the application path.
      /// </summary>
      public static string ProjectPath(string valProgramInitials) {
         string result = "";
         int vlPos, vlPosDebug;
         string vlAppPath = LibApp.AppPath();

         if (valProgramInitials == "") {
            valProgramInitials = "dotnet";
         }

         vlPosDebug = LibString.InStr(vlAppPath, @"\bin\debug");
         // Running from a debug build: everything before "\bin\debug" is the project folder, for
         // example "C:\cvs\dotnet\Prog\bin\debug\" gives "C:\cvs\dotnet\Prog\".
         if (vlPosDebug >= 0) {
            result = LibIO.AddSlashCharToEndOfPathIfRequired(LibString.Mid(vlAppPath, 0, vlPosDebug));
         } else {
            // Otherwise the path is cut just after the upper-cased initials, with a backslash
            // appended.
            valProgramInitials = valProgramInitials.ToUpper();
            vlPos = LibString.InStr(vlAppPath, valProgramInitials);
            if (vlPos > 0) {
               result = LibString.Mid(vlAppPath, 0, vlPos + valProgramInitials.Length) + @"\";
            }
         }
         return result;
      }

      /// <summary>
      /// Under the IDE the development-tree path is returned without checking for layouts;
      /// otherwise DataBaseDir "D:\Datos\" with original reports gives
      /// "D:\Datos\Reportes\Original\".
      /// </summary>
      public static string PathOfReports(string valProgramInitials, bool valReturnPathOfOriginal) {
         string vlFolderName;
         string result;
         if (LibApp.IsRunningFromIde()) {
            result = PathOfReport(valProgramInitials, "", "", valReturnPathOfOriginal, true);
         } else {
            if (valReturnPathOfOriginal) {
               vlFolderName = "Original";
            } else {
               vlFolderName = "Usuario";
            }
            result = DataBaseDir + @"Reportes\" + vlFolderName + @"\";
         }
         return result;
      }

      /// <summary>
      /// The layout of a report: as shipped (OriginalReportDir, else the original reports folder) or
      /// the user's copy, kept under the report's name (UserReportDir, else the user reports folder).
      /// </summary>
      public static string PathOfRpxFile(string valRpxFileName, string valReportName, bool valReturnPathOfOriginal, string valProgramInitials) {
         if (valReturnPathOfOriginal) {
            return (LibString.Len(OriginalReportDir) > 0 ? OriginalReportDir : PathOfReports(valProgramInitials, true)) + valRpxFileName + ".rpx";
         }
         return (LibString.Len(UserReportDir) > 0 ? UserReportDir : PathOfReports(valProgramInitials, false)) + valReportName + ".rpx";
      }

      /// <summary>
      /// Adds the program's folder to the development path when it is not already a path segment.
      /// With the check on, it returns "" unless the probed folder holds .rpx files; without it,
      /// the path is returned as built.
      /// </summary>
      private static string PathOfReport(string valProgramInitials, string valCvsDriveAndFolderName, string valCvsModule, bool valReturnPathOfOriginal, bool valReturnPathWithOutCheck) {
         string result = "";
         string vlFolderOriginalOrUser = FolderNameOriginalOrUser(valReturnPathOfOriginal);
         string vlCurrentPath = DevelopCurrentPath(valProgramInitials, valCvsDriveAndFolderName, valCvsModule);
         if (LibString.InStr(vlCurrentPath, @"\" + FolderOfProgram(valProgramInitials) + @"\") < 0) {
            vlCurrentPath = vlCurrentPath + FolderOfProgram(valProgramInitials) + @"\";
         }
         if (!valReturnPathWithOutCheck) {
            if (LibFile.ExistFilesWithPatternInPath(vlCurrentPath + FolderOfProgram(valProgramInitials) + @"\Reportes\" + vlFolderOriginalOrUser + @"\", "*.rpx")) {
               result = vlCurrentPath + @"Reportes\" + vlFolderOriginalOrUser + @"\";
            }
         } else {
            result = vlCurrentPath + @"Reportes\" + vlFolderOriginalOrUser + @"\";
         }
         return result;
      }

      private static string FolderNameOriginalOrUser(bool valReturnPathOfOriginal) {
         string vlFolderName;
         if (valReturnPathOfOriginal) {
            vlFolderName = "Original";
         } else {
            vlFolderName = "Usuario";
         }
         return vlFolderName;
      }

      /// <summary>
      /// Three cases: no arguments uses ProjectPath with the initials segment removed; only a
      /// module takes the application path up to the folder after "\cvs" and adds the module; a
      /// given folder gets the module, "dotnet" by default, appended. An empty result falls back to
      /// the fixed default path.
      /// </summary>
      private static string DevelopCurrentPath(string valProgramInitials, string valCvsDriveAndFolderName, string valCvsModule) {
         string result = "";
         string vlCvsModule = "dotnet";
         if (valCvsModule != "") {
            vlCvsModule = valCvsModule;
         }
         if (valCvsDriveAndFolderName == "" && valCvsModule == "") {
            result = ProjectPath(valProgramInitials);
            result = LibString.Replace(result, valProgramInitials + @"\", "");
         } else if (valCvsDriveAndFolderName == "" && valCvsModule != "") {
            int pos = LibString.InStr(LibApp.AppPath(), @"\cvs");
            result = LibString.Mid(LibApp.AppPath(), 0, LibString.InStr(LibApp.AppPath(), @"\", pos + 1));
            result = result + @"\" + valCvsModule + @"\";
         } else if (valCvsDriveAndFolderName != "") {
            result = valCvsDriveAndFolderName + @"\" + vlCvsModule;
         }
         if (result == "") {
            result = @"c:\cvs\dotnet\";
         }
         return result;
      }

      /// <summary>
      /// Maps product initials to the development folder that holds the product's reports, ignoring
      /// case; unknown initials give "", and null initials give "" without calling LibProduct.
      /// </summary>
      private static string FolderOfProgram(string valProgramInitials) {
         if (valProgramInitials == null) {
            return "";
         }
         if (LibProduct.GetInitialsDer().ToUpper() == valProgramInitials.ToUpper()) {
            return "Der";
         } else if (LibProduct.GetInitialsAdmInterno().ToUpper() == valProgramInitials.ToUpper() ||
            LibProduct.GetInitialsSaw().ToUpper() == valProgramInitials.ToUpper()) {
            return "Administrativo";
         } else if (LibProduct.GetInitialsWinCont().ToUpper() == valProgramInitials.ToUpper()) {
            return "Contabilidad";
         } else if (LibProduct.GetInitialsRet().ToUpper() == valProgramInitials.ToUpper()) {
            return "RET";
         } else if (LibProduct.GetInitialsWinIva().ToUpper() == valProgramInitials.ToUpper()) {
            return "IVA";
         } else if (LibProduct.GetInitialsNomina().ToUpper() == valProgramInitials.ToUpper() ||
                    LibProduct.GetInitialsWinNomina().ToUpper() == valProgramInitials.ToUpper()) {
            return "Nomina";
         } else if (LibProduct.GetInitialsAxi().ToUpper() == valProgramInitials.ToUpper() ||
                    LibProduct.GetInitialsWinAxi().ToUpper() == valProgramInitials.ToUpper()) {
            return "Axi";
         } else if (LibProduct.GetInitialsPdv().ToUpper() == valProgramInitials.ToUpper()) {
            return "Pdv";
         } else if (LibProduct.GetInitialsPresupuesto().ToUpper() == valProgramInitials.ToUpper()) {
            return "Presupuesto";
         } else if (LibProduct.GetInitialsBugs().ToUpper() == valProgramInitials.ToUpper()) {
            return "Bugs";
         } else {
            return "";
         }
      }

      /// <summary>
      /// Installed programs read backgrounds from the "Fondos" folder under DataBaseDir; under the
      /// IDE they come from the graphics folder of the dotnet tree.
      /// </summary>
      public static string PathOfFondos() {
         string vlPath;
         if (!LibApp.IsRunningFromIde()) {
            vlPath = DataBaseDir + FolderNameFondos + @"\";
         } else {
            vlPath = CurrentDotNetPath() + @"Graficos\Fondos Programas\";
         }
         return vlPath;
      }

      /// <summary>
      /// Cuts the application path just after "dotnet" and adds a backslash; when "dotnet" is not
      /// found, the application path is returned unchanged.
      /// </summary>
      private static string CurrentDotNetPath() {
         string result = "";
         result = LibApp.AppPath();
         int vlPosc = LibString.InStr(result, "dotnet");
         if (vlPosc > 0) {
            result = LibString.Mid(result, 0, vlPosc + "dotnet".Length) + @"\";
         }
         return result;
      }

   }
}
