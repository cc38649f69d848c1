/*
 * Fixed identity values for the program; ProgramInitials is the name LibGSProtection writes into
 * error-file and event-log entries.
 */
using System;

class clsDefProg{
    public static string ProgramName{get{return "CALLANOR";}}
    public static string ProgramInitials{get{return "CALLANOR";}}
    public static string Version{get{return "0801";}} 
    public static DateTime DateOfVersion{get{return new DateTime(2008, 4, 9);}}
}
