/*
 * Builds the city menu and handles its clicks. Create adds the menu with its standard action
 * items. Execute turns the clicked text into an action, brings an already open window to the
 * front, or else opens the input form, runs the data copy, or opens a search list bound to a city
 * navigator.
 */
using Der;
using System.Windows.Forms;
using LibCyretra.Navigator;
using LibCyretra.DefGen;
using LibCyretra.FormApi;

public class clsCiudadMenu
{
    #region Constructor
    /// <summary>
    /// The private constructor blocks instantiation; the class is used only through its static
    /// methods.
    /// </summary>
    private clsCiudadMenu() { }
    #endregion Constructor
    #region Metodos Generados
    public static void Create(clsMenuBar refMenuBar)
    {
        var tempNav = new clsCiudadNav();

        // The menu caption comes from the navigator's MessageName, the same text Execute uses to
        // find open windows.
        ToolStripMenuItem tempMenuCiudad = refMenuBar.AddMenu(tempNav.MessageName(), true, true, 3);
        refMenuBar.AddSubMenu(tempMenuCiudad, LibCyretra.DefGen.LibEAccionSR.ToString(eAccionSR.Insertar), true, true);
        refMenuBar.AddSubMenu(tempMenuCiudad, LibCyretra.DefGen.LibEAccionSR.ToString(eAccionSR.Encontrar), true, true);
        refMenuBar.AddSubMenu(tempMenuCiudad, LibCyretra.DefGen.LibEAccionSR.ToString(eAccionSR.NavegarLista), true, true);
        refMenuBar.AddSubMenu(tempMenuCiudad, LibCyretra.DefGen.LibEAccionSR.ToString(eAccionSR.NavigatorInList), true, true);
        // The separator and the copy item are shown only in advanced mode.
        refMenuBar.AddSeparator(tempMenuCiudad, LibCyretra.DefGen.LibDefGen.ProgramIsInAdvancedWay);
        refMenuBar.AddSubMenu(tempMenuCiudad, "Copiar Ciudad Cyretra", true, LibCyretra.DefGen.LibDefGen.ProgramIsInAdvancedWay);
        tempNav = null;
    }
    public static void Execute(string valTextActualMenu, ILibTableNav refProcesos)
    {
        eAccionSR tempOption = (eAccionSR)(new LibCyretra.DefGen.LibEAccionSR()).ToInt(valTextActualMenu);
        // When a window for this record and action is already open, it is brought forward and
        // nothing new opens.
        if (LibApi.IfWindowOfRecordIsOpenedBrintToFront(new clsCiudadNav().MessageName(), tempOption))
            return;

        if (tempOption == eAccionSR.Insertar)
        {
            //* Inicio del mantenimiento normal
            frmCiudadInput tempInputF = new frmCiudadInput();
            // The Insert action opens the entry form directly, with no record, instead of the search
            // list.
            tempInputF.MdiParent = LibDefGen.MainForm;
            tempInputF.InitLookAndFeelAndSetValues(eAccionSR.Insertar, null, LibDefGen.MainForm);
            tempInputF.Show();
            //* Fin del mantenimiento normal

            return;
        }
        // The copy item is matched by its exact caption, so this text must stay identical to the
        // one added in Create.
        if (valTextActualMenu == "Copiar Ciudad Cyretra")
        {
            var tempNava = new clsCiudadNav();
            tempNava.ReinstalarDatos();
            tempNava = null;
            return;
        }
        else
        {
            // Search, list and navigation actions all share one search form; the navigator gets
            // refProcesos, and tempOption selects its behaviour.
            var tempNava = new clsCiudadNav(refProcesos);
            LibFrmSearch tempF = new LibFrmSearch();
            tempF.MdiParent = LibDefGen.MainForm;

            tempF.InitLookAndFeel(tempOption, tempNava.MessageName(), tempNava.GetTableName(), tempNava);
            tempF.Show();
        }
    }
    #endregion
}
