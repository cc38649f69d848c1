/*
 * Checks whether the connected SQL Server reaches a minimum major version and, when it does not,
 * warns the user and reports whether a grace period is still running. IsDBEngineValid reads the
 * version through ServerMajorVersion, picks a deadline for the program and passes it to ShowAlert.
 * Before the deadline a notification appears at most once every seven days, tracked in a file per
 * program; from the deadline on, an alert appears on every call.
 */
using LibCyretra.Base;
using LibCyretra.DefGen;
using System;
using System.Linq;
using System.Text;
using System.IO;

public class LibDBAlert
{
  #region Public Methods

  public static bool IsDBEngineValid(string valProgramInitials)
  {
    bool retValue = true;
    if (!SqlServerVersionIs2005OrHigher())
    {
      DateTime messageDate;
      // Programs whose initials match the admin product's initials, ignoring case, get a different
      // deadline from all other programs.
      if (valProgramInitials.Equals(LibProduct.GetInitialsAdmBDD(), StringComparison.CurrentCultureIgnoreCase))
        messageDate = LibConvert.ToDate("18/01/2010");
      else
        messageDate = LibConvert.ToDate("20/04/2010");
      // Below the minimum version the result is true only while today is before the deadline, and
      // the alert is shown in both cases.
      retValue = LibDate.F1IsLessThanF2(LibDate.Today(), messageDate);
      ShowAlert(messageDate, valProgramInitials);
    }
    return retValue;
  }

  private static bool SqlServerVersionIs2005OrHigher()
  {
    bool retValue = false;
    retValue = ServerMajorVersion() >= 9;
    return retValue;
  }

  private static int ServerMajorVersion()
  {
    int retValue = 0;
    String serverVersion = LibDb.Db.BuildResulSetAsString("SELECT SERVERPROPERTY('ProductVersion')", false);
    // Only the text before the first dot of the version string is converted, so just the major
    // component is compared.
    String serverVersionMajor = LibString.Left(serverVersion, LibString.IndexOf(serverVersion, '.'));
    retValue = LibConvert.ToInt(serverVersionMajor);
    return retValue;
  }

  private static void ShowAlert(DateTime valMessageDate, string valProgramInitials)
  {
    StringBuilder General = new StringBuilder();
    DateTime versionDate = LibDate.DateFromMonthAndYear(valMessageDate.Month, valMessageDate.Year, true);
    String fileNameForAlert = Path.Combine(LibApp.AppPath(), valProgramInitials + "alertDB.gsf");
    // Before the deadline the message is an informational notice limited by
    // WarningShouldBeDisplayed; from the deadline on, it is shown every time as an alert.
    if (LibDate.F1IsLessThanF2(LibDate.Today(), valMessageDate))
    {
      if (WarningShouldBeDisplayed(fileNameForAlert))
      {
        General.Append("Para un adecuado funcionamiento y actualización del software ");
        General.Append(LibCyretra.DefGen.LibProduct.GetProgramName(valProgramInitials));
        General.AppendLine(", se requiere que usted cambie su base de datos de Microsoft® SQL Server 2000 a Microsoft® SQL Server 2005 (o superior).");
        General.AppendLine();
        General.Append(" A partir del ");
        General.Append(LibConvert.ToStr(versionDate));
        General.Append(" el programa sólo funcionará con bases de datos en Microsoft® SQL Server 2005 o superior.");
        LibMsg.Notification(General.ToString(), "Información");
      }
    }
    else
    {
      General.Append("Para un adecuado funcionamiento y actualización del software ");
      General.Append(LibCyretra.DefGen.LibProduct.GetProgramName(valProgramInitials));
      General.AppendLine(", se requiere que usted cambie su base de datos de Microsoft® SQL Server 2000 a Microsoft® SQL Server 2005 (o superior).");
      LibMsg.Alert(General.ToString(), "Atención");
    }
  }

  private static bool WarningShouldBeDisplayed(string valFileNameForAlert)
  {
    bool retValue = true;
    if (LibIO.FileExists(valFileNameForAlert))
    {
      // The file holds the date the notice was last shown. A gap of 0 to 6 days suppresses it, so
      // a notice shown 3 days ago stays hidden. A gap of 7 or more days, or a stored date later
      // than today, rewrites today's date and shows the notice again.
      DateTime lastAlert = LibConvert.ToDate(LibString.Trim(LibIO.ReadFile(valFileNameForAlert)));
      int daysBetween = LibDate.DaysBetween2Dates(lastAlert, LibDate.Today());
      if (daysBetween < 7 && daysBetween >= 0)
        retValue = false;
      else
        LibIO.WriteLineInFile(valFileNameForAlert, LibConvert.ToStr(LibDate.Today()), false);
    }
    else
      LibIO.WriteLineInFile(valFileNameForAlert, LibConvert.ToStr(LibDate.Today()), false);
    return retValue;
  }
  #endregion
}
