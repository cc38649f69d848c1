/*
 * Builds the local-currency menu and runs its commands. Create adds a top menu titled with the
 * navigator's message name, holding Browse and Reinstall entries, and passes
 * LibDefGen.ProgramIsInAdvancedWay for Reinstall. Execute turns the chosen entry's text back into
 * an action, brings an already open window for it to the front, and otherwise opens an insert
 * form, reinstalls the data, or opens a search form.
 */
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.FormApi;
using LibCyretra.Navigator;
using System.Windows.Forms;
using Cyretra.Adm.Brl.GestionAdministrativa.Moneda;

public class clsMonedaLocalMenu {
    /// <summary>
    /// Private constructor, so the class is used only through its static members.
    /// </summary>
    private clsMonedaLocalMenu() { }
    public static void Create(clsMenuBar refMenuBar) {
        ToolStripMenuItem mnuMonedaLocal = refMenuBar.AddMenu(new clsMonedaLocalNav().MessageName(), true, true);
        refMenuBar.AddSubMenu(mnuMonedaLocal, LibEAccionSR.ToString(eAccionSR.Browse), true, true);
        refMenuBar.AddSubMenu(mnuMonedaLocal, LibEAccionSR.ToString(eAccionSR.Reinstall), LibDefGen.ProgramIsInAdvancedWay, true);
    }
    public static void Execute(string valTextActualMenu) {
        var insLibEAccionSR = new LibEAccionSR();
        var eAccionForm = (eAccionSR)insLibEAccionSR.ToInt(valTextActualMenu);
        // Returns early when a window for this record and action is already open, so a second copy
        // is not created.
        if (LibApi.IfWindowOfRecordIsOpenedBrintToFront(new clsMonedaLocalNav().MessageName(), eAccionForm)) {
            return;
        }
        if (eAccionForm == eAccionSR.Insert) {
            var frmInput = new frmMonedaLocalInput();
            frmInput.MdiParent = LibDefGen.MainForm;
            frmInput.InitLookAndFeelAndSetValues(eAccionSR.Insert, null, LibDefGen.MainForm);
            frmInput.Show();
        } else if (eAccionForm == eAccionSR.Reinstall) {
            clsMonedaLocalNav nav = new clsMonedaLocalNav();
            nav.ReinstalarDatos();
            // Reloads the currencies into memory right after reinstalling, so the values held in
            // memory reflect the reinstalled data.
            CargarEnMemoriaMonedaLocal();
        } else {
            clsMonedaLocalNav nav = new clsMonedaLocalNav();
            var frmLookup = new LibFrmSearch();
            frmLookup.MdiParent = LibDefGen.MainForm;
            frmLookup.InitLookAndFeel(eAccionForm, new clsMonedaLocalNav().MessageName(), nav.GetTableName(), nav);
            frmLookup.Show();
        }
    }
    private static void CargarEnMemoriaMonedaLocal() {
        clsMonedaLocalActual insMonedaLocalActual = new clsMonedaLocalActual();
        insMonedaLocalActual.CargarTodasEnMemoriaYAsignarValoresDeLaActual("VE", LibDate.Today());
    }
}
