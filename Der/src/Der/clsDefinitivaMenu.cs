/*
 * Builds the Definitiva menu and dispatches its entries. Create adds one submenu per action, each
 * gated by the current user's rights on the Definitiva menu. Execute later receives the clicked
 * entry's text and turns it back into an action, so both methods must agree on every literal
 * caption. Execute picks between the DPJ-26 and DPN-25 variants by whether the current company is
 * a legal or a natural person. It then shows an about dialog, opens an input form for inserts, or
 * opens a search window bound to the matching navigator for every other action.
 */
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.Navigator;
using LibCyretra.DefGen;
using LibCyretra.FormApi;
using LibCyretra.CommonModules;

namespace Der
{
    public class clsDefinitivaMenu
    {
        /// <summary>
        /// Private, so the class is used only through its static methods.
        /// </summary>
        private clsDefinitivaMenu()
        {
        }

        /// <summary>
        /// Each access flag is computed once, when the menu is built, with a fresh
        /// clsUsuarioActual, and is passed as a fixed bool.
        /// </summary>
        public static void Create(clsMenuBar refMenuBar)
        {
            ToolStripMenuItem DeclaraMenu;
            bool ViewObsoletos = true;
            DeclaraMenu = refMenuBar.AddMenu(clsEMenusDelSistema.ToString(eMenusDelSistema.Definitiva), ViewObsoletos, true);
            refMenuBar.AddSubMenu(DeclaraMenu, "Acerca de " + clsEMenusDelSistema.ToString(eMenusDelSistema.Definitiva), true, true);
            refMenuBar.AddSubMenu(DeclaraMenu, LibEAccionSR.ToString(eAccionSR.Browse), (new clsUsuarioActual()).HasAccessTo(eMenusDelSistema.Definitiva, eCommonProjectActions.Consult), true);
            refMenuBar.AddSubMenu(DeclaraMenu, LibEAccionSR.ToString(eAccionSR.Insert), (new clsUsuarioActual()).HasAccessTo(eMenusDelSistema.Definitiva, eCommonProjectActions.Insert), true);
            // Shares Insert's permission. Execute recognises this caption by its text and maps it
            // to Insert with the substitute flag set.
            refMenuBar.AddSubMenu(DeclaraMenu, "Insertar Sustitutiva", (new clsUsuarioActual()).HasAccessTo(eMenusDelSistema.Definitiva, eCommonProjectActions.Insert), true);
            refMenuBar.AddSubMenu(DeclaraMenu, LibEAccionSR.ToString(eAccionSR.Update), (new clsUsuarioActual()).HasAccessTo(eMenusDelSistema.Definitiva, eCommonProjectActions.Update), true);
            refMenuBar.AddSubMenu(DeclaraMenu, LibEAccionSR.ToString(eAccionSR.Delete), (new clsUsuarioActual()).HasAccessTo(eMenusDelSistema.Definitiva, eCommonProjectActions.Delete), true);
            refMenuBar.AddSubMenu(DeclaraMenu, LibEAccionSR.ToString(eAccionSR.Print), (new clsUsuarioActual()).HasAccessTo(eMenusDelSistema.Definitiva, eCommonProjectActions.Print), true, 2);
            // The working papers entry is added only when general parameters enable them. Its
            // permission check uses the string overload with the Print caption, unlike the enum
            // checks above.
            if (clsParametrosGeneralesActual.UsaPapelesDeTrabajo)
            {
                refMenuBar.AddSeparator(DeclaraMenu, true);
                refMenuBar.AddSubMenu(DeclaraMenu, LibEAccionSR.ToString(eAccionSR.PrintWorkingPapers), (new clsUsuarioActual()).HasAccessTo(eMenusDelSistema.Definitiva, LibEAccionSR.ToString(eAccionSR.Print)), true, 1);
            }
            // The separator and the currency reconversion entry take ProgramIsInAdvancedWay as
            // their last argument. The reconversion entry needs only Consult rights.
            refMenuBar.AddSeparator(DeclaraMenu, LibDefGen.ProgramIsInAdvancedWay);
            refMenuBar.AddSubMenu(DeclaraMenu, "Aplicar Reconversión Monetaria", (new clsUsuarioActual()).HasAccessTo(eMenusDelSistema.Definitiva, eCommonProjectActions.Consult), LibDefGen.ProgramIsInAdvancedWay);
        }//Create

        /// <summary>
        /// Order matters here. The action is resolved first because the already-open check needs
        /// it. The run then stops if a window for that action is already open or no taxpayer is
        /// loaded, and only after that is a form chosen.
        /// </summary>
        public static void Execute(string valTextActualMenu)
        {
            eAccionSR wAction;
            frmDPJ26Input wFrmDPJ26;
            frmDPN25Input wFrmDPN25;
            LibFrmSearch Search;
            string TituloPlanilla;
            clsDPJ26Nav Nav;
            clsDPN25Nav Nav1;
            string wTableName, wFiltroAdicionalSql = "";
            bool wInsertandoSustitutiva = false;
            // Title and table name are used by the about dialog. A company that is not a legal
            // person gets the natural-person values.
            if (clsCompaniaActual.EsUnaPersonaJuridica())
            {
                TituloPlanilla = " Jurídicas\nForma DPJ-26 ";
                wTableName = "DPJ26";
            }
            else
            {
                TituloPlanilla = " Naturales\nForma DPN-25 ";
                wTableName = "DPN25";
            }
            // These two captions are not action names and are mapped by hand. Every other caption
            // is converted through LibEAccionSR.ToInt.
            if (LibString.S1IsEqualToS2(valTextActualMenu, "Insertar Sustitutiva"))
            {
                wAction = eAccionSR.Insert;
                wInsertandoSustitutiva = true;
            }
            else
            if (LibString.S1IsEqualToS2(valTextActualMenu, "Aplicar Reconversión Monetaria"))
                wAction = eAccionSR.ConvertToBolivaresFuertes;
            else
                wAction = (eAccionSR)(new LibEAccionSR()).ToInt(valTextActualMenu);
            if (LibApi.IfWindowOfRecordIsOpenedBrintToFront(clsEMenusDelSistema.ToString(eMenusDelSistema.Definitiva), wAction))
                return;
            // Stops silently when no taxpayer is loaded, even for the about entry.
            if (!clsCompaniaActual.SeHaCargadoAlMenosUnContribuyente())
                return;
            // The about branch is chosen by the InStr result for the "Acerca de " prefix, before
            // any test on the action.
            if (LibString.InStr(valTextActualMenu, "Acerca de ") == 0)
            {
                frmPlanillaAcercaDe wfrmEnsamblador = new frmPlanillaAcercaDe();
                wfrmEnsamblador.InitLookAndFeel(clsEMenusDelSistema.ToString(eMenusDelSistema.Definitiva), "Declaración Definitiva de Rentas y Pago para Personas " + TituloPlanilla,
                    "Ajustado a la Ley de Reforma Parcial de la Ley de Impuesto sobre la Renta, Publicada en Gaceta Oficial Extraordinaria Nº 4.300, del 13-08-1991." + "\n" +
                    "Ajustado a la Ley de Impuesto sobre la Renta Publicada en Gaceta Oficial Extraordinaria Nº 4.727, de Fecha 27-05-1994.",
                    wTableName);
                wfrmEnsamblador.ShowDialog(LibDefGen.MainForm);
                wfrmEnsamblador = null;
            }
            else   // Insertar
            if (wAction == eAccionSR.Insert)
            {
                // Legal persons get the DPJ-26 form after a possible notice about the section C
                // model. The substitute flag reaches the form through InitLookAndFeelAndSetValues.
                // If the company is neither legal nor natural, nothing opens.
                if (clsCompaniaActual.EsUnaPersonaJuridica())
                {
                    EnviaMensajeSegunLaEscogenciaDePlanillasEnParametrosGenerales();
                    wFrmDPJ26 = new frmDPJ26Input();
                    wFrmDPJ26.MdiParent = LibDefGen.MainForm;
                    wFrmDPJ26.InitLookAndFeelAndSetValues(eAccionSR.Insert, null, LibDefGen.MainForm, wInsertandoSustitutiva);
                    wFrmDPJ26.Show();
                }
                else
                    if (clsCompaniaActual.EsUnaPersonaNatural())
                {
                    wFrmDPN25 = new frmDPN25Input();
                    wFrmDPN25.MdiParent = LibDefGen.MainForm;
                    wFrmDPN25.InitLookAndFeelAndSetValues(eAccionSR.Insert, null, LibDefGen.MainForm, wInsertandoSustitutiva);
                    wFrmDPN25.Show();
                }
            }
            else
            {
                wFiltroAdicionalSql = "";
                // Reconversion reuses the search window. After an irreversibility warning, the
                // filter narrows the list to returns whose CodigoMoneda is VEB; for other actions
                // the filter stays empty.
                if (wAction == eAccionSR.ConvertToBolivaresFuertes)
                {
                    LibMsg.Warning("A continuación usted podrá seleccionar una planilla que este " +
                        "guardada en Bolívar, para ser convertida a Bolívar fuerte, debe tomar en cuenta que este proceso es Irreversible.");
                    wFiltroAdicionalSql = LibDb.Sql.SqlValueWithAnd("", "CodigoMoneda", "VEB");
                }
                // The navigator supplies both the table name and record access for the search
                // window, and the filter travels with it.
                if (clsCompaniaActual.EsUnaPersonaJuridica())
                {
                    Nav = new clsDPJ26Nav();
                    Search = new LibFrmSearch();
                    Search.MdiParent = LibDefGen.MainForm;
                    Search.InitLookAndFeel(wAction, clsEMenusDelSistema.ToString(eMenusDelSistema.Definitiva), Nav.GetTableName(), Nav, wFiltroAdicionalSql);
                    Search.Show();
                }
                else
                    if (clsCompaniaActual.EsUnaPersonaNatural())
                {
                    Nav1 = new clsDPN25Nav();
                    Search = new LibFrmSearch();
                    Search.MdiParent = LibDefGen.MainForm;
                    Search.InitLookAndFeel(wAction, clsEMenusDelSistema.ToString(eMenusDelSistema.Definitiva), Nav1.GetTableName(), Nav1, wFiltroAdicionalSql);
                    Search.Show();
                }
            }
        }//Execute

        /// <summary>
        /// Shown only when general parameters set the DPJ-26 load to the earlier models. It only
        /// informs the user and does not stop the insert that follows.
        /// </summary>
        private static void EnviaMensajeSegunLaEscogenciaDePlanillasEnParametrosGenerales()
        {
            if (clsParametrosGeneralesActual.CargaDeDpj26EnBaseA == ePlanillaDPJ26.Anteriores)
            {
                string Mensaje = "La pantalla de carga de la sección 'C' de la planilla se presentará en base a los modelos de planilla F03, F04 y F05 de Grafibond y Trasandina. \n" +
                    "Si desea cargar e imprimir según la planilla F-2006 de Grafibond u Olivenca debe modificar en Parámetros Generales el valor del campo 'Insertar datos Dpj26 en base al modelo'. \n" +
                    "Si la planilla ya había sido ingresada con el modelo anterior, selecciónela usando la opción modificar para que el sistema recalcule en base al nuevo formato.\n" +
                    " Si va a cargar datos e imprimir en base a los modelos anteriores de planilla, haga caso omiso de este mensaje";
                LibMsg.Alert(Mensaje, "IMPORTANTE");
            }
        }
    }//
}
