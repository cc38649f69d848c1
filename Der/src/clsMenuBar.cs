/*
 * Builds and switches Der's menu bars on top of LibMenuBase, and sends each menu click to the
 * catalog or return class that owns it. CambiarBarra rebuilds the visible bar and records it in
 * mBarraActual, which ReBuildCurrentMenuBar reuses after a company is chosen so the same bar comes
 * back. Clicks arrive in PerformSystemMenuAction as the texts of the parent and the clicked item.
 * The parent text is turned back into eMenusDelSistema, and the Otros items into eBarraDeMenu, so
 * the texts given to AddMenu and AddSubMenu must round-trip through those converters.
 */
using System;
using System.Windows.Forms;
using LibCyretra.Backup;
using LibCyretra.Base;
using LibCyretra.DB;
using LibCyretra.DefGen;
using LibCyretra.Der;
using LibCyretra.GMenu;
using Der;

/// <summary>
/// Der's menu bars: Principal (the returns), Varios (the catalogs), Datos de la Ley, and the library's Seguridad
/// and Mantenimiento de Archivos; the Menús menu switches between them. Built once the global values are loaded.
/// </summary>
public class clsMenuBar : LibMenuBase {
   /// <summary>
   /// The bar last shown; it starts at Principal, and every call of CambiarBarra overwrites it,
   /// including for the Seguridad and Mantenimiento bars.
   /// </summary>
   private eBarraDeMenu mBarraActual = eBarraDeMenu.Principal;

   public clsMenuBar(MenuStrip initMnuMain) : base(initMnuMain) {
   }

   protected override ILibBackupRestore ZipInterface {
      get { return new clsRespaldarRestaurarDatos(); }
   }

   public override void LoadGlobalValues() {
      new clsMain().CargaValoresGlobales();
      clsLibDer.CargarEnMemoriaMonedaLocal();
   }

   /// <summary>Shows the Principal bar and chooses the taxpayer the way the general parameters say.</summary>
   public override void ExecuteInitialProcess() {
      bool vHayCompaniasSinAcceso;
      CambiarBarra(eBarraDeMenu.Principal);
      // With EscogerCompaniaAlEntrar the user picks through the Contribuyente menu's Choose
      // action; otherwise the first company is taken, and when EscogeLaPrimeraCompania returns
      // false the panel and bar are left as CambiarBarra just drew them.
      if (clsParametrosGeneralesActual.EscogerCompaniaAlEntrar) {
         ProcesoDeEscogerCompania();
      } else if (new clsCompaniaNav().EscogeLaPrimeraCompania(out vHayCompaniasSinAcceso)) {
         ProcesoPostEscogerCompania();
      }
   }

   public void ProcesoDeEscogerCompania() {
      clsCompaniaMenu.Execute(LibEAccionSR.ToString(eAccionSR.Choose));
   }

   /// <summary>
   /// Puts the chosen company's prompt and name in the main form's panel, then redraws the bar in
   /// use so its menus are built again after the change.
   /// </summary>
   public void ProcesoPostEscogerCompania() {
      ((LibFrmMain)LibDefGen.MainForm).SetCompanyNameInPanel(clsCompaniaActual.PromptCompania, clsCompaniaActual.Nombre);
      ReBuildCurrentMenuBar();
   }

   public void EscogerParametrosGenerales() {
      if (!new clsParametrosGeneralesNav().EscogeParametroActual()) {
         LibMsg.Warning(LibDefGen.MainForm, "No se encontró la información de Parámetros Generales del Sistema");
      }
   }

   protected override void DoProcessChooseCompany() {
      ProcesoDeEscogerCompania();
   }

   protected override void DoProcessCreateDropTable() {
      ((ILibRestructureDb)new clsControlVersion()).CreateTables(LibDefGen.MainForm);
   }

   protected override void ReBuildCurrentMenuBar() {
      CambiarBarra(mBarraActual);
   }

   /// <summary>
   /// Seguridad and Mantenimiento are built by the base methods and return before ClearMenu,
   /// CreateMenuG and this class's Menús menu. For the other bars the general menus come first,
   /// then the program's menus, and CreateMenuOfMenus last; any value other than Principal or
   /// Varios, such as DatosDeLey, gets the Ley and Valor UT menus.
   /// </summary>
   private void CambiarBarra(eBarraDeMenu valBarra) {
      mBarraActual = valBarra;
      if (valBarra == eBarraDeMenu.Seguridad) {
         CreateMenuBarSecurity();
         return;
      }
      if (valBarra == eBarraDeMenu.Mantenimiento) {
         CreateMenuBarMaintenance();
         return;
      }
      ClearMenu();
      CreateMenuG(true, false);
      if (valBarra == eBarraDeMenu.Principal) {
         clsCompaniaMenu.Create(this);
         clsDefinitivaMenu.Create(this);
         clsEstimadaMenu.Create(this);
         clsActivoEmpresarialMenu.Create(this);
         clsDozavosMenu.Create(this);
         clsRar23Menu.Create(this);
         clsForma02Menu.Create(this);
         clsARIMenu.Create(this);
      } else if (valBarra == eBarraDeMenu.Varios) {
         clsContadorMenu.Create(this);
         clsCiiuMenu.Create(this);
         clsIpcMenu.Create(this);
         clsParametrosGeneralesMenu.Create(this);
         clsPaisMenu.Create(this);
         clsCiudadMenu.Create(this);
         clsMonedaMenu.Create(this);
         clsMonedaLocalMenu.Create(this);
      } else {
         clsLeyMenu.Create(this);
         clsValorUTMenu.Create(this);
      }
      CreateMenuOfMenus();
   }

   protected override void CreateMenuOfMenus() {
      // Lists all five bars under Otros, each by the text clsEBarraDeMenu gives its number;
      // choosing one reaches the Otros case of PerformSystemMenuAction, which converts the text
      // back with ToInt.
      ToolStripMenuItem vMenu = AddMenu(clsEMenusDelSistema.ToString(eMenusDelSistema.Otros), true, true);
      foreach (eBarraDeMenu vBarra in new[] { eBarraDeMenu.Principal, eBarraDeMenu.Varios, eBarraDeMenu.DatosDeLey, eBarraDeMenu.Seguridad, eBarraDeMenu.Mantenimiento }) {
         AddSubMenu(vMenu, new clsEBarraDeMenu().ToString((int)vBarra), true, true);
      }
   }

   protected override void CreateMenuConversion() {
      // These three texts are compared word for word in EjecutarConversion, so a change to one
      // must be made in both places.
      ToolStripMenuItem vMenu = AddMenu(clsEMenusDelSistema.ToString(eMenusDelSistema.Conversion), true, true);
      AddSubMenu(vMenu, "Convertir de DPJ/DPN para DOS", true, true);
      AddSubMenu(vMenu, "Importar Archivos .EXP", true, true);
      AddSubMenu(vMenu, "Importar de Contabilidad", true, true);
   }

   /// <summary>Every menu of the bars that is not the library's; an error is shown here, since the menu only catches ApplicationException.</summary>
   protected override void PerformSystemMenuAction(string valTextParentMenu, string valTextActualMenu) {
      try {
         // A parent menu value with no case below runs nothing.
         eMenusDelSistema vMenu = (eMenusDelSistema)new clsEMenusDelSistema().ToInt(valTextParentMenu);
         switch (vMenu) {
            case eMenusDelSistema.Contribuyente: clsCompaniaMenu.Execute(valTextActualMenu); break;
            case eMenusDelSistema.Definitiva: clsDefinitivaMenu.Execute(valTextActualMenu); break;
            case eMenusDelSistema.Estimada: clsEstimadaMenu.Execute(valTextActualMenu); break;
            case eMenusDelSistema.ActivoEmpresarial: clsActivoEmpresarialMenu.Execute(valTextActualMenu); break;
            case eMenusDelSistema.Dozavos: clsDozavosMenu.Execute(valTextActualMenu); break;
            case eMenusDelSistema.Rar23: clsRar23Menu.Execute(valTextActualMenu); break;
            case eMenusDelSistema.Forma02: clsForma02Menu.Execute(valTextActualMenu); break;
            case eMenusDelSistema.ARI: clsARIMenu.Execute(valTextActualMenu); break;
            case eMenusDelSistema.Contador: clsContadorMenu.Execute(valTextActualMenu); break;
            case eMenusDelSistema.Ciiu: clsCiiuMenu.Execute(valTextActualMenu, null); break;
            case eMenusDelSistema.Ipc: clsIpcMenu.Execute(valTextActualMenu); break;
            case eMenusDelSistema.ValoresGlobales: clsParametrosGeneralesMenu.Execute(valTextActualMenu); break;
            case eMenusDelSistema.Ley: clsLeyMenu.Execute(valTextActualMenu); break;
            case eMenusDelSistema.ValorUt: clsValorUTMenu.Execute(valTextActualMenu); break;
            case eMenusDelSistema.Pais: clsPaisMenu.Execute(valTextActualMenu); break;
            case eMenusDelSistema.Ciudad: clsCiudadMenu.Execute(valTextActualMenu, null); break;
            case eMenusDelSistema.Moneda: clsMonedaMenu.Execute(valTextActualMenu); break;
            case eMenusDelSistema.MonedaLocal: clsMonedaLocalMenu.Execute(valTextActualMenu); break;
            case eMenusDelSistema.Otros: CambiarBarra((eBarraDeMenu)new clsEBarraDeMenu().ToInt(valTextActualMenu)); break;
            case eMenusDelSistema.Conversion: EjecutarConversion(valTextActualMenu); break;
         }
      } catch (Exception vEx) {
         LibError.Show(vEx);
      }
   }

   /// <summary>
   /// Importar de Contabilidad opens its form only when InitLookAndFeelAndSetValues returns true.
   /// Every other text opens frmImportarDeDOS, whose argument is true only for Importar Archivos
   /// .EXP, so Convertir de DPJ/DPN para DOS, or any unmatched text, opens it with false.
   /// </summary>
   private void EjecutarConversion(string valTextActualMenu) {
      if (valTextActualMenu == "Importar de Contabilidad") {
         frmImportarDeContabilidad vForm = new frmImportarDeContabilidad();
         if (vForm.InitLookAndFeelAndSetValues()) {
            vForm.ShowDialog(LibDefGen.MainForm);
         }
      } else {
         new frmImportarDeDOS(valTextActualMenu == "Importar Archivos .EXP").ShowDialog(LibDefGen.MainForm);
      }
   }
}
