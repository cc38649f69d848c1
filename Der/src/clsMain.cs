/*
 * Program entry point and startup configuration. The overrides give the base program class its
 * database version control, user security levels and program definitions. Main checks the
 * operating system, lets the base class initialise, sets numeric and alert flags, and runs the
 * main form. Each Read helper loads one set of stored records through its navigator, and
 * CargaValoresGlobales calls them in order before reading the current printer.
 */
using System;
using System.Windows.Forms;
using LibCyretra.DefGen;
using LibCyretra.Base;
using LibCyretra.DB;
using Der;

public class clsMain : LibCyretra.LibProgramMain {
    protected override ILibRestructureDb ControlVersion {
        get {
            return new clsControlVersion();
        }
    }

    public clsMain() : base() { }

    protected override void InitCollectionOfUserSecurityLevels() {
        clsFillUserSecurityInfo.InitCollectionUserSecurityLevels();
    }

    protected override void InitDefProgDefinitions() {
        // Program initials, date, country and the last argument come from clsDefProg, while the
        // version strings and time are literals here.
        LibDefGen.InitializeProgramInfo(clsDefProg.SiglasDelPrograma, "3.79",
                                        "1.43", clsDefProg.FechaDelaVersion, "12:00 A.M.", "", clsDefProg.Pais(), clsDefProg.CMTO());
    }
    /// <summary>
    /// Funcion principal sobre la que se ejecuta el programa mientras se representa en Windows.  Todos los programas interactivos win32 tienen un punto de partida Main(), llamado cuando el programa empieza a ejecutarse.
    /// Normalmente debe inicializar las clases de GUI y luego mostrarlas.  El programa termina cuando se cierra o finaliza la ventana principal.
    /// </summary>
    [STAThread]
    public static void Main() {
        // With ThrowException, UI-thread exceptions are not routed to Application.ThreadException,
        // so they leave Application.Run and reach the catch below, which shows them and ends Main.
        Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
        try {
            clsMain Programa = new clsMain();
            bool wOSOk = OSIsCompatible();
            // The && short-circuits, so InitializeApplication is not called when the operating
            // system check fails.
            if (wOSOk && Programa.InitializeApplication()) {
                LibDefGen.AllowSpanishNumericSettings = PermitirSeparadorDecimalComa();
                LibDefGen.ShowAlertReconversionPhaseOne = false;
                LibDefGen.ShowAlertReconversionPhaseTwo = false;
                Application.Run(new LibFrmMain());
            }
        }
        catch (Exception ex) {
            LibError.Show(ex);
        }
    }

    private static void ReadParametrosGenerales() {
        clsParametrosGeneralesNav ParametrosGenerales = new clsParametrosGeneralesNav();
        bool MostrarError = ParametrosGenerales.EscogeParametroActual();
        // The warning appears when EscogeParametroActual returns false, and loading continues
        // either way.
        if (!MostrarError) {
            LibMsg.Warning(LibDefGen.MainForm, "No se encontró la información de Parámetros Generales del Sistema");
        }
        ParametrosGenerales = null;
    }

    private static void ReadIpcs() {
        clsIpcNav IpcNavegador = new clsIpcNav();
        IpcNavegador.LeeRecordsDelDisco();
        IpcNavegador = null;
    }

    private static void ReadLeyes() {
        clsLeyNav LeyNavegador = new clsLeyNav();
        LeyNavegador.LeeRecordsDelDisco();
        LeyNavegador = null;
    }

    private static void ReadUTs() {
        clsValorUTNav clsValorUTNavegador = new clsValorUTNav();
        clsValorUTNavegador.LeeRecordsDelDisco();
        clsValorUTNavegador = null;
    }

    public void CargaValoresGlobales() {
        ReadParametrosGenerales();
        ReadIpcs();
        ReadLeyes();
        ReadUTs();
        ReadCurrentPrinter(true);
    }

    private static bool PermitirSeparadorDecimalComa() {
        // Always returns true, so comma decimal separators are always allowed.
        bool wResult = true;
        return wResult;
    }

    private static bool OSIsCompatible() {
        bool Resul = true;
        try {
            Resul = LibOSAlert.IsOSValid(LibProduct.GetInitialsDer());
        }
        catch (Exception e) {
            LibError.Show(e);
        }

        return Resul;
    }

    protected override bool IsAllowedToConnectWithDB() {
        bool Resul = true;
        try {
            Resul = LibDBAlert.IsDBEngineValid(LibProduct.GetInitialsDer());
        }
        catch (Exception e) {
            LibError.Show(e);
        }

        return Resul;
    }
}
