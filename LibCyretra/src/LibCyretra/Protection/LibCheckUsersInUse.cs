/*
 * Limits a single-user installation to one running instance by counting processes whose name
 * matches the program. NumberOfUsersIsCorrect is the entry point: it checks only when the program
 * is not a demo, multi-user or additional-user installation, and when a second matching process
 * runs it shows an alert and returns false. ProcessIsAlreadyRunning does the counting and
 * IsCyretraProductProcess decides what counts as a match. A separate group of private helpers
 * builds, tests for and deletes a file in the database folder named after the program initials.
 */
using System;
using System.Diagnostics;
using System.Text;
using LibCyretra.DefGen;
using LibCyretra.Encrypt;
using LibCyretra.Base;

namespace LibCyretra.Protection
{
    /// <summary>
    /// Holds no state; every method reads its settings from LibDefGen and LibWorkPaths.
    /// </summary>
    class LibCheckUsersInUse
    {
        public LibCheckUsersInUse()
        {
        }
        private String FileNameUsersInUse()
        {
            // The name is the program initials plus ".usu", so each program gets its own file.
            return LibDefGen.ProgramInfo.ProgramInitials + ".usu";
        }
        private String PathAndFileNameUsersInUse()
        {
            // The directory and file name are joined with no separator, so DataBaseDir must
            // already end with one.
            return LibWorkPaths.DataBaseDir + FileNameUsersInUse();
        }
        /// <summary>
        /// Returns true only when it wrote the file; false means the file was already there, which
        /// refFileAlreadyExists also reports.
        /// </summary>
        private bool CreateFileUsersInUse(ref bool refFileAlreadyExists)
        {
            bool result = false;
            LibEncrypt encr = new LibEncrypt();
            refFileAlreadyExists = false;
            string pathAndFile = PathAndFileNameUsersInUse();
            // An existing file is left untouched, so its content is never replaced here.
            if (LibIO.FileExists(pathAndFile))
            {
                refFileAlreadyExists = true;
            }
            else
            {
                // Writes eleven lines in a fixed order; all are fixed literals except the fifth,
                // which holds the program's version date passed through EncryptText with the key
                // "3".
                LibIO.WriteLineInFile(pathAndFile, "rnj%196&ö!ÆFno:ƒlvonuââ\u007F" + LibString.Char(23) + "~%£áá^`bdfhjƒn" + LibString.Char(12) + LibString.Char(14) + LibString.Char(19) + "í" + LibString.Char(24) + "Ç&" + LibString.Char(6) + LibString.Char(4) + LibString.Char(20) + "-", true);
                LibIO.WriteLineInFile(pathAndFile, "&ï_y¡ºñ_»rh&-¦-r" + LibCyretra.Base.LibString.Char(18) + "â6¦¬G" + LibCyretra.Base.LibString.Char(12) + LibCyretra.Base.LibString.Char(12) + LibCyretra.Base.LibString.Char(21) + LibCyretra.Base.LibString.Char(18) + LibCyretra.Base.LibString.Char(16) + "A" + LibCyretra.Base.LibString.Char(17) + "&p" + LibCyretra.Base.LibString.Char(6) + "&" + LibCyretra.Base.LibString.Char(26) + "&/," + LibCyretra.Base.LibString.Char(19), true);
                LibIO.WriteLineInFile(pathAndFile, "/$xå&&-¦&(&½z" + LibCyretra.Base.LibString.Char(2) + "^" + LibCyretra.Base.LibString.Char(16) + LibCyretra.Base.LibString.Char(19) + "t" + LibCyretra.Base.LibString.Char(21) + LibCyretra.Base.LibString.Char(27) + LibCyretra.Base.LibString.Char(30) + "N", true);
                LibIO.WriteLineInFile(pathAndFile, LibString.Char(8) + "&¦&--&P_¦6Ü¦5¦&¦:" + LibCyretra.Base.LibString.Char(28) + LibCyretra.Base.LibString.Char(22), true);
                // The date is converted to text and trimmed before EncryptText, so surrounding
                // spaces never reach the stored value.
                LibIO.WriteLineInFile(pathAndFile, encr.EncryptText(LibConvert.ToStr(LibDefGen.ProgramInfo.DateOfVersion).Trim(), "3"), true);
                LibIO.WriteLineInFile(pathAndFile, LibString.Char(19) + "t" + LibCyretra.Base.LibString.Char(28) + LibCyretra.Base.LibString.Char(22) + LibCyretra.Base.LibString.Char(21) + LibCyretra.Base.LibString.Char(27) + LibCyretra.Base.LibString.Char(30) + "N", true);
                LibIO.WriteLineInFile(pathAndFile, "&_r" + LibCyretra.Base.LibString.Char(21) + "â6¦¬G" + LibCyretra.Base.LibString.Char(12) + LibCyretra.Base.LibString.Char(12) + LibCyretra.Base.LibString.Char(21) + LibCyretra.Base.LibString.Char(21) + LibCyretra.Base.LibString.Char(16) + "A" + LibCyretra.Base.LibString.Char(17) + "&p" + LibCyretra.Base.LibString.Char(6) + "&" + LibCyretra.Base.LibString.Char(26) + "&/," + LibCyretra.Base.LibString.Char(19), true);
                LibIO.WriteLineInFile(pathAndFile, LibString.Char(8) + "&¦&--&P_¦6Ü¦5¦&¦:" + LibCyretra.Base.LibString.Char(28) + LibCyretra.Base.LibString.Char(22), true);
                LibIO.WriteLineInFile(pathAndFile, "/$xå&&-¦&(&½z" + LibCyretra.Base.LibString.Char(2) + "^" + LibCyretra.Base.LibString.Char(16) + LibCyretra.Base.LibString.Char(19) + "t" + LibCyretra.Base.LibString.Char(21) + LibCyretra.Base.LibString.Char(27) + LibCyretra.Base.LibString.Char(30) + "N", true);
                LibIO.WriteLineInFile(pathAndFile, "rnj%196&ö!ÆFno:ƒlvonuââ\u007F" + LibCyretra.Base.LibString.Char(23) + "~%£áá^`bdfhjƒn" + LibCyretra.Base.LibString.Char(12) + LibCyretra.Base.LibString.Char(14) + LibCyretra.Base.LibString.Char(19) + "í" + LibCyretra.Base.LibString.Char(24) + "Ç&" + LibCyretra.Base.LibString.Char(6) + LibCyretra.Base.LibString.Char(4) + LibCyretra.Base.LibString.Char(20) + "-", true);
                LibIO.WriteLineInFile(pathAndFile, "&ï_yh&-¦-r" + LibCyretra.Base.LibString.Char(21) + "â6¦¬G" + LibCyretra.Base.LibString.Char(12) + LibCyretra.Base.LibString.Char(12) + LibCyretra.Base.LibString.Char(21) + LibCyretra.Base.LibString.Char(21) + LibCyretra.Base.LibString.Char(16) + "A" + LibCyretra.Base.LibString.Char(17) + "&p" + LibCyretra.Base.LibString.Char(6) + "&" + LibCyretra.Base.LibString.Char(26) + "&/," + LibCyretra.Base.LibString.Char(19), true);
                result = true;
            }
            encr = null;
            return result;
        }
        private bool ExistsFileUsersInUse()
        {
            return LibIO.FileExists(PathAndFileNameUsersInUse());
        }
        private void DeleteFileUsersInUse()
        {
            // Any failure while deleting is swallowed, so a caller gets no sign if the file
            // remains.
            try
            {
                LibIO.DeleteFile(PathAndFileNameUsersInUse());
            }
            catch
            {
            }
        }
        public bool NumberOfUsersIsCorrect()
        {
            StringBuilder msg = new StringBuilder();
            bool numberOfUsersIsCorrect = true;
            // Any one of these flags skips the process check, so only a plain single-user
            // installation is limited; every other case returns true without looking at processes.
            if (!LibDefGen.IsDemoProgram && !LibDefGen.IsMultiUserVersion && !LibDefGen.IsAdditionalUser && !LibDefGen.EstoyInstalandoUnUsuarioAdicional)
            {
                // True when at most one matching process is found, which leaves room for the
                // running program itself.
                numberOfUsersIsCorrect = !this.ProcessIsAlreadyRunning();
                if (!numberOfUsersIsCorrect)
                {
                    msg.Append("Esta instalación sólo permite la utilización del programa por un (1) usuario. ");
                    msg.Append(LibString.CRLF());
                    msg.Append(LibString.CRLF());
                    msg.Append("Si desea usuarios adicionales comuníquese con ");
                    msg.Append(LibDefGen.CyretraName());
                    // Tells the user the installation allows one user and whom to contact for
                    // more; the method still returns false.
                    LibMsg.Alert(msg, "Licencia Monousuario", LibDefGen.ProgramInfo.ProgramName);
                }
            }
            return numberOfUsersIsCorrect;
        }
        private bool ProcessIsAlreadyRunning()
        {
            bool processIsAlreadyRunning = false;
            int count = 0;
            // Programs whose core language code is "P" are never counted, so they are not limited
            // to one instance.
            if (LibDefGen.ProgramInfo.ProgramCoreLang == "P")
            {
                return false;
            }
            Process[] system_IOs = Process.GetProcesses();
            foreach (Process curProcess in system_IOs)
            {
                // The running program itself is expected to match once, so only a count above one
                // means another instance is open.
                if (IsCyretraProductProcess(LibDefGen.ProgramInfo.ProgramInitials, curProcess.ProcessName, curProcess.MainWindowTitle))
                {
                    count++;
                }
                // Stops scanning at the second match, since further matches cannot change the
                // result.
                if (count > 1)
                {
                    break;
                }
            }
            processIsAlreadyRunning = count > 1;
            return processIsAlreadyRunning;
        }
        private bool IsCyretraProductProcess(string valProgramInitials, string valProcessName, string valMainWindowTitle)
        {
            bool IsCyretraProductProcess = false;
            string curProgramInitials = valProgramInitials;
            string processNameToSearch = "";
            // Processes named ntvdm, with or without ".exe", are never a match whatever the
            // initials are.
            if (valProcessName.ToLower() == "ntvdm" || valProcessName.ToLower() == "ntvdm.exe")
            {
                return false;
            }
            processNameToSearch = valProgramInitials;
            // Two programs run under names that differ from their initials: "NOMW" searches for
            // "NOMINA" and "AXIW" for "AXI"; any other value searches for the initials themselves.
            if (curProgramInitials == "NOMW")
            {
                processNameToSearch = "NOMINA";
            }
            else if (curProgramInitials == "AXIW")
            {
                processNameToSearch = "AXI";
            }
            // Only the process name is upper-cased, so the searched name must already be upper
            // case: "NOMW" matches a process named "nomina" or "Nomina", while initials in lower
            // case could never match.
            if (valProcessName.ToUpper() == processNameToSearch)
            {
                IsCyretraProductProcess = true;
            }
            return IsCyretraProductProcess;
        }
    }
}
