using System;
using LibCyretra.DefGen;

/// <summary>
/// Der's own program definitions, handed to LibDefGen.InitializeProgramInfo at start-up.
/// </summary>
public class clsDefProg
{
    public static string SiglasDelPrograma
    {
        get { return LibProduct.GetInitialsDer(); }
    }

    /// <summary>
    /// The newest date the program's own data carries (the tax unit of 04/02/2010); a demo takes no
    /// entries dated after it.
    /// </summary>
    public static DateTime FechaDelaVersion
    {
        get { return new DateTime(2010, 2, 4); }
    }

    /// <summary>
    /// Country of the common tables (bin/Tablas/VE).
    /// </summary>
    public static string Pais()
    {
        return "VE";
    }

    /// <summary>
    /// Command timeout in seconds.
    /// </summary>
    public static int CMTO()
    {
        return 60;
    }
}
