/*
 * Builds the estimated-return menu and dispatches its entries, choosing between the legal-person
 * and natural-person forms from the current company. Create follows the asset menu's pattern but
 * adds an "Imprimir Porciones" entry that reuses the print permission. Execute first derives the
 * about text and task code from the person type, then maps the entry text to an action and returns
 * if a matching window is open. Once at least one taxpayer is loaded, it opens the about dialog,
 * an input form for inserts, or a search window over the EPJ-28 or EPN-29 navigator.
 */
using LibCyretra.DefGen;
using System;
using System.Windows.Forms;

namespace Der
{
    public class clsEstimadaMenu
    {
        public clsEstimadaMenu()
        {
        }

        public static void Create(clsMenuBar refMenuBar)
        {
            ToolStripMenuItem MenuActual;
            bool hayFormaActiva = true;

            MenuActual = refMenuBar.AddMenu(clsEMenusDelSistema.ToString(eMenusDelSistema.Estimada), hayFormaActiva, true);

            refMenuBar.AddSubMenu(MenuActual, "Acerca de " + clsEMenusDelSistema.ToString(eMenusDelSistema.Estimada), true, true);
            refMenuBar.AddSubMenu(MenuActual, LibEAccionSR.ToString(eAccionSR.Consultar), new clsUsuarioActual().HasAccessTo(eMenusDelSistema.Estimada, LibCyretra.CommonModules.eCommonProjectActions.QueryOption), true);
            refMenuBar.AddSubMenu(MenuActual, LibEAccionSR.ToString(eAccionSR.Insertar), new clsUsuarioActual().HasAccessTo(eMenusDelSistema.Estimada, LibCyretra.CommonModules.eCommonProjectActions.InsertOption), true);
            refMenuBar.AddSubMenu(MenuActual, LibEAccionSR.ToString(eAccionSR.Modificar), new clsUsuarioActual().HasAccessTo(eMenusDelSistema.Estimada, LibCyretra.CommonModules.eCommonProjectActions.EditOption), true);
            refMenuBar.AddSubMenu(MenuActual, LibEAccionSR.ToString(eAccionSR.Anular), new clsUsuarioActual().HasAccessTo(eMenusDelSistema.Estimada, LibCyretra.CommonModules.eCommonProjectActions.AnnularOption), true);
            refMenuBar.AddSubMenu(MenuActual, LibEAccionSR.ToString(eAccionSR.Imprimir), new clsUsuarioActual().HasAccessTo(eMenusDelSistema.Estimada, LibCyretra.CommonModules.eCommonProjectActions.PrintOption), true, 2);
            // This extra entry has no action label of its own: the print permission enables it and
            // Execute recognises it by its literal text, so both strings must stay identical.
            refMenuBar.AddSubMenu(MenuActual, "Imprimir Porciones", new clsUsuarioActual().HasAccessTo(eMenusDelSistema.Estimada, LibCyretra.CommonModules.eCommonProjectActions.PrintOption), true, 3);
        }


        public static void Execute(String valTextActualMenu)
        {
            eAccionSR wMenuOptSelected;
            // Both strings feed only the about dialog.
            String submenu="", wCodeTask="";
            
            // Example: for a legal person, submenu becomes "Jurídicas\nForma EPJ-28", so the about
            // title reads "Declaración Estimada de Rentas y Pago para Personas Jurídicas" followed
            // by the form line; otherwise the natural-person texts and code are used.
            if (clsCompaniaActual.EsUnaPersonaJuridica())
            {
                submenu="Jurídicas\nForma EPJ-28";
                wCodeTask="EPJ28";
            }
            else
            {
                submenu="Naturales\nForma EPN-29";
                wCodeTask="EPN29";
            }

            // The portions entry is mapped straight to Imprimir instead of going through ToInt, so
            // it shares the print action's open-window check and search path; the search window
            // learns the difference only through ExtendedAction.
            if (LibCyretra.Base.LibString.S1IsEqualToS2(valTextActualMenu, "Imprimir Porciones"))
            {
                wMenuOptSelected = eAccionSR.Imprimir;
            }
            else
            {
                wMenuOptSelected = (eAccionSR)new LibEAccionSR().ToInt(valTextActualMenu);
            }
            if (LibCyretra.FormApi.LibApi.IfWindowOfRecordIsOpenedBrintToFront(clsEMenusDelSistema.ToString(eMenusDelSistema.Estimada), wMenuOptSelected))
            {
                return;
            }
            // Unlike the asset menu, only the taxpayer check applies here, and a missing taxpayer
            // ends the call with nothing opened.
            if (clsCompaniaActual.SeHaCargadoAlMenosUnContribuyente())
            {
                if (LibCyretra.Base.LibString.InStr(valTextActualMenu, "Acerca de ") == 0)
                {
                    frmPlanillaAcercaDe frmAcerca = new frmPlanillaAcercaDe();
                    frmAcerca.InitLookAndFeel(clsEMenusDelSistema.ToString(eMenusDelSistema.Estimada),"Declaración Estimada de Rentas y Pago para Personas "+submenu,"",wCodeTask);
                    frmAcerca.ShowDialog(LibDefGen.MainForm);
                    frmAcerca = null;
                }
                else
                {
                    if (wMenuOptSelected == eAccionSR.Insertar)
                    {
                        // Person type is tested again for each form, so when the company is
                        // neither legal nor natural no branch runs and nothing opens.
                        if (clsCompaniaActual.EsUnaPersonaJuridica())
                        {
                            frmEpj28Input frmForma = new frmEpj28Input();
                            frmForma.MdiParent = LibCyretra.DefGen.LibDefGen.MainForm;
                            frmForma.InitLookAndFeelAndSetValues(eAccionSR.Insertar, null, LibDefGen.MainForm);
                            frmForma.Show();
                        }
                        else
                        {
                            if (clsCompaniaActual.EsUnaPersonaNatural())
                            {
                                frmEPN29Input frmForma = new frmEPN29Input();
                                frmForma.MdiParent = LibCyretra.DefGen.LibDefGen.MainForm;
                                frmForma.InitLookAndFeelAndSetValues(eAccionSR.Insertar, null, LibDefGen.MainForm);
                                frmForma.Show();
                            }
                        }
                    }
                    else
                    {
                        if (clsCompaniaActual.EsUnaPersonaJuridica())
                        {
                            
                            clsEpj28Nav Navegador = new clsEpj28Nav();
                            LibCyretra.Navigator.LibFrmSearch frmSearch = new LibCyretra.Navigator.LibFrmSearch();
                            frmSearch.MdiParent = LibCyretra.DefGen.LibDefGen.MainForm;
                            frmSearch.InitLookAndFeel(wMenuOptSelected, clsEMenusDelSistema.ToString(eMenusDelSistema.Estimada), Navegador.GetTableName(), Navegador);
                            // ExtendedAction is set only for the portions entry and stays unset
                            // for the plain print entry.
                            if (LibCyretra.Base.LibString.S1IsEqualToS2(valTextActualMenu, "Imprimir Porciones"))
                            {
                                frmSearch.ExtendedAction = valTextActualMenu;
                            }
                            frmSearch.Show();
                        }
                        else
                        {
                            if (clsCompaniaActual.EsUnaPersonaNatural())
                            {

                                // Same sequence as the legal-person branch, but over the EPN-29
                                // navigator and its table.
                                clsEpn29Nav Navegador = new clsEpn29Nav();
                                LibCyretra.Navigator.LibFrmSearch frmSearch = new LibCyretra.Navigator.LibFrmSearch();
                                frmSearch.MdiParent = LibCyretra.DefGen.LibDefGen.MainForm;
                                frmSearch.InitLookAndFeel(wMenuOptSelected, clsEMenusDelSistema.ToString(eMenusDelSistema.Estimada), Navegador.GetTableName(), Navegador);
                                if (LibCyretra.Base.LibString.S1IsEqualToS2(valTextActualMenu, "Imprimir Porciones"))
                                {
                                    frmSearch.ExtendedAction = valTextActualMenu;
                                }
                                frmSearch.Show();
                            }
                        }
                    }
                }
            } 
        }
    }
}
