/*
 * Warns users of older Windows versions and decides whether the program may still run on them.
 * IsOSValid picks a cutoff date by program initials and returns true for any other OS, or while
 * today is before the cutoff. On those older versions it always calls ShowAlert, which decides
 * what to show. Before the cutoff the notice appears at most once per 7 days, tracked by a date
 * file for each program; after the cutoff an alert appears on every check.
 */
using System;
using System.Text;
using LibCyretra.Base;
using LibCyretra.DefGen;

public class LibOSAlert
{

    #region Metodos Publicos

    public static bool IsOSValid(string valProgramInitials)
    {
        bool bValue = true;
        if (LibOSVersion.IsOSMeOr98() || LibOSVersion.IsOS200OrNt())
        {
            DateTime dtMessageDate;
            if (valProgramInitials.Equals(LibProduct.GetInitialsAdmBDD(), StringComparison.CurrentCultureIgnoreCase))
            {
                dtMessageDate = LibConvert.ToDate("18/01/2010");
            }
            else
            {
                dtMessageDate = LibConvert.ToDate("20/04/2010");
            }
            // True only while today is earlier than the cutoff; from that day on the check fails.
            bValue = LibDate.F1IsLessThanF2(LibDate.Today(), dtMessageDate);
            ShowAlert(dtMessageDate, valProgramInitials);
        }
        return bValue;
    }

    #endregion Metodos Publicos

    #region Privados

    private static void ShowAlert(DateTime valMessageDate, string valProgramInitials)
    {
        StringBuilder sb = new StringBuilder();
        DateTime dtMonthForCompare = LibDate.DateFromMonthAndYear(valMessageDate.Month, valMessageDate.Year, true);
        // The file name is the program initials joined to a fixed suffix in the application
        // folder, so each program keeps its own throttle date.
        string sFileNameForAlert = System.IO.Path.Combine(LibApp.AppPath(), valProgramInitials + "alertOS.gsf");
        // Before the cutoff a notification is shown, limited by the date file. On or after the
        // cutoff the alert is shown every time, and the file is not touched.
        if (LibDate.F1IsLessThanF2(LibDate.Today(), valMessageDate))
        {
            if (WarningShouldBeDisplayed(sFileNameForAlert))
            {
                sb.Append("Para un adecuado funcionamiento y actualización del software ");
                sb.Append(LibProduct.GetProgramName(valProgramInitials));
                sb.AppendLine(", se requiere que usted cambie su Sistema Operativo a Microsoft® Windows XP SP2, Windows Vista, Windows 2003, Windows 2008 o superior.");
                sb.AppendLine();
                sb.Append(" A partir del ");
                sb.Append(LibConvert.ToStr(dtMonthForCompare));
                sb.Append(" el programa podrá ejecutarse únicamente en Sistemas Operativos Microsoft® Windows XP SP2 o superiores.");
                LibMsg.Notification(sb.ToString(), "Información");
            }
        }
        else
        {
            sb.Append("Para un adecuado funcionamiento y actualización del software ");
            sb.Append(LibProduct.GetProgramName(valProgramInitials));
            sb.AppendLine(", se requiere que usted cambie su Sistema Operativo a Microsoft® Windows XP SP2, Windows Vista, Windows 2003, Windows 2008 o superior.");
            LibMsg.Alert(sb.ToString(), "Atención");
        }
    }

    private static bool WarningShouldBeDisplayed(string valFileNameForAlert)
    {
        bool bValue = true;
        if (LibIO.FileExists(valFileNameForAlert))
        {
            DateTime dtFileDate = LibConvert.ToDate(LibString.Trim(LibIO.ReadFile(valFileNameForAlert)));
            int iDaysBetween = LibDate.DaysBetween2Dates(dtFileDate, LibDate.Today());
            // Suppresses the notice only when the stored date is 0 to 6 days ago, for example 3
            // days. At 7 days or more, or for a stored date in the future, the file is rewritten
            // with today and the notice shows.
            if (iDaysBetween < 7 && iDaysBetween >= 0)
            {
                bValue = false;
            }
            else
            {
                LibIO.WriteLineInFile(valFileNameForAlert, LibConvert.ToStr(LibDate.Today()), false);
            }
        }
        else
        {
            LibIO.WriteLineInFile(valFileNameForAlert, LibConvert.ToStr(LibDate.Today()), false);
        }
        return bValue;
    }

    #endregion Privados
}
