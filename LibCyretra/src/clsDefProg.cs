/*
 * Supplies fixed program identity values and process-wide settings through static members, so
 * every caller shares one connection string, one current action and one pair of file names. The
 * identity properties return constants, while the settable ones are plain static fields with no
 * validation. Those fields hold null until something assigns them, and each new assignment
 * replaces the value for all readers.
 */
using System;
using LibCyretra.DefGen;
using LibCyretra.Base;
using LibCyretra.DbAdo;

internal class clsDefProg
{
    //Variables locales y de asignacion global
    private static string mConnectionString;
    private static string mCurrentAction;
    private static string mProtectFileName;
    private static string mValidateShellFileName;


    public static string ProgramName
    {
        // Returns the same literal as ProgramInitials, so the two values cannot differ.
        get { return "TORVATRO"; }
    }
    public static string ProgramInitials
    {
        get { return "TORVATRO"; }
    }
    public static string Version
    {
        get { return "0901"; }
    }
    public static DateTime DateOfVersion
    {
        get { return new DateTime(2009, 6, 22); }
    }

    public static string ConnectionString
    {
        get { return clsDefProg.mConnectionString; }
        set { clsDefProg.mConnectionString = value; }
    }
    public static string CurrentAction
    {
        get { return clsDefProg.mCurrentAction; }
        set { clsDefProg.mCurrentAction = value; }
    }
    public static string ProtectFileName
    {
        get { return mProtectFileName; }
        set { mProtectFileName = value; }
    }
    public static string ValidateShellFileName
    {
        get { return mValidateShellFileName;}
        set { mValidateShellFileName=value;}
    }
}
