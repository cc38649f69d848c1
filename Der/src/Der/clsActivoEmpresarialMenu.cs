/*
 * Builds the menu for business-asset declarations and dispatches its entries. Create adds a top
 * menu with an about entry and five record actions, each enabled from the current user's access
 * rights. Execute takes the chosen entry's text and turns it into an action. It then opens the
 * about dialog, an input form for inserts, or a search window bound to the record navigator for
 * the other actions. Execute stops silently when a matching window is already open or when the
 * taxpayer, law or index data it checks is missing.
 */
using LibCyretra.DefGen;
using System;
using System.Windows.Forms;

namespace Der
{
    public class clsActivoEmpresarialMenu
    {
        /// <summary>
        /// The private constructor leaves only the static members usable.
        /// </summary>
        private clsActivoEmpresarialMenu()
        {
        }

        public static void Create(clsMenuBar refMenuBar)
        {
            ToolStripMenuItem MenuActual;
            bool hayFormaActiva = true;

            // The top entry's label is the same menu text that Execute passes when it checks for
            // an open window and when it titles the search form.
            MenuActual = refMenuBar.AddMenu(clsEMenusDelSistema.ToString(eMenusDelSistema.ActivoEmpresarial), hayFormaActiva, true);

            // The about entry is always enabled, and Execute recognises it by its "Acerca de "
            // prefix rather than by an action name.
            refMenuBar.AddSubMenu(MenuActual, "Acerca de " + clsEMenusDelSistema.ToString(eMenusDelSistema.ActivoEmpresarial), true, true);
            // Each label comes from LibEAccionSR.ToString and Execute maps the received text back
            // with LibEAccionSR.ToInt, so a label changed here must still parse there; HasAccessTo
            // for the matching project action decides whether the entry is enabled.
            refMenuBar.AddSubMenu(MenuActual, LibEAccionSR.ToString(eAccionSR.Consultar), new clsUsuarioActual().HasAccessTo(eMenusDelSistema.ActivoEmpresarial, LibCyretra.CommonModules.eCommonProjectActions.QueryOption), true);
            refMenuBar.AddSubMenu(MenuActual, LibEAccionSR.ToString(eAccionSR.Insertar), new clsUsuarioActual().HasAccessTo(eMenusDelSistema.ActivoEmpresarial, LibCyretra.CommonModules.eCommonProjectActions.InsertOption), true);
            refMenuBar.AddSubMenu(MenuActual, LibEAccionSR.ToString(eAccionSR.Modificar), new clsUsuarioActual().HasAccessTo(eMenusDelSistema.ActivoEmpresarial, LibCyretra.CommonModules.eCommonProjectActions.EditOption), true);
            refMenuBar.AddSubMenu(MenuActual, LibEAccionSR.ToString(eAccionSR.Anular), new clsUsuarioActual().HasAccessTo(eMenusDelSistema.ActivoEmpresarial, LibCyretra.CommonModules.eCommonProjectActions.AnnularOption), true);
            refMenuBar.AddSubMenu(MenuActual, LibEAccionSR.ToString(eAccionSR.Imprimir), new clsUsuarioActual().HasAccessTo(eMenusDelSistema.ActivoEmpresarial, LibCyretra.CommonModules.eCommonProjectActions.PrintOption), true, 2);
        }

        public static void Execute(String valTextActualMenu)
        {
            eAccionSR MenuOpcSelected;
            // The text is parsed before any branch, including for the about entry, whose parsed
            // value only feeds the open-window check.
            MenuOpcSelected = (eAccionSR)new LibEAccionSR().ToInt(valTextActualMenu);
            // This check runs first, so choosing an action whose window is already open opens
            // nothing new.
            if (LibCyretra.FormApi.LibApi.IfWindowOfRecordIsOpenedBrintToFront(clsEMenusDelSistema.ToString(eMenusDelSistema.ActivoEmpresarial), MenuOpcSelected))
            {
                return;
            }
            // Each guard below ends the call without further action here when its data is missing;
            // both HayItemsEnMemoria calls pass true.
            if (!clsCompaniaActual.SeHaCargadoAlMenosUnContribuyente())
            {
                return;
            }
            if (!clsLeyActual.HayItemsEnMemoria(true))
            {
                return;
            }
            if (!clsIpcActual.HayItemsEnMemoria(true))
            {
                return;
            }
            if (LibCyretra.Base.LibString.InStr(valTextActualMenu, "Acerca de ") == 0)
            {
                frmPlanillaAcercaDe frmAcerca = new frmPlanillaAcercaDe();
                frmAcerca.InitLookAndFeel(clsEMenusDelSistema.ToString(eMenusDelSistema.ActivoEmpresarial),
                                          "Declaración y Pago del Impuesto a los Activos Empresariales\nForma 31",
                                          "Ajustado a la Ley de Impuesto sobre la Renta Publicada en Gaceta Oficial Extraordinaria Nº 4.727, de Fecha 27-05-1994.",
                                          "FORM31");
                // The about dialog is modal over the main form, while the input and search windows
                // are MDI children shown without blocking.
                frmAcerca.ShowDialog(LibDefGen.MainForm);
                frmAcerca = null;
            }
            else
            {
                if (MenuOpcSelected == eAccionSR.Insertar)
                {
                    frmActivoEmpresarialInput frmForma = new frmActivoEmpresarialInput();
                    frmForma.MdiParent = LibCyretra.DefGen.LibDefGen.MainForm;
                    frmForma.InitLookAndFeelAndSetValues(eAccionSR.Insertar, null, LibDefGen.MainForm);
                    frmForma.Show();
                }
                else
                {
                    clsActivoEmpresarialNav Navegador = new clsActivoEmpresarialNav();
                    LibCyretra.Navigator.LibFrmSearch frmSearch = new LibCyretra.Navigator.LibFrmSearch();
                    frmSearch.MdiParent = LibCyretra.DefGen.LibDefGen.MainForm;
                    frmSearch.InitLookAndFeel(MenuOpcSelected, clsEMenusDelSistema.ToString(eMenusDelSistema.ActivoEmpresarial), Navegador.GetTableName(), Navegador);
                    frmSearch.Show();
                }
            }
        }

    }
}
