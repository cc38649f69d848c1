/*
 * Builds the table of menu and action permissions that the current user's security is initialized
 * with, then hands it over in one call. The one static method creates a
 * LibCollGUserSecurityLevels, adds one entry per pair of menu name and action name (both turned
 * into strings by their enum helpers), passes false as the third argument of every Add call, and
 * gives the finished collection to LibCurrentUser.InitCollectionUserSecurity. No state is kept in
 * the class, and the collection is never touched again after the hand-off.
 */
using LibCyretra.CommonModules;
using LibCyretra.DefGen;

namespace Der
{
    public class clsFillUserSecurityInfo
    {
        /// <summary>
        /// The private constructor stops anyone from creating an instance, so the class is used
        /// only through its static method.
        /// </summary>
        private clsFillUserSecurityInfo()
        {
        }

        /// <summary>
        /// Registers 37 entries over eight menus. Seven menus get five actions each and the global
        /// values menu gets two, so 7 × 5 + 2 = 37.
        /// </summary>
        public static void InitCollectionUserSecurityLevels()
        {
            // The collection is local. Every entry has to be added before the hand-off at the end,
            // because nothing else can reach this collection afterwards.
            LibCollGUserSecurityLevels InitLIUserSecurity = new LibCollGUserSecurityLevels();
            // The taxpayer menu is the only one whose fifth action is Imprimir, taken from
            // eAccionSR through LibEAccionSR. The other menus take all their actions from
            // eCommonProjectActions.
            InitLIUserSecurity.Add(clsEMenusDelSistema.ToString(eMenusDelSistema.Contribuyente), LibECommonProjectActions.ToString(eCommonProjectActions.Consultar), false);
            InitLIUserSecurity.Add(clsEMenusDelSistema.ToString(eMenusDelSistema.Contribuyente), LibECommonProjectActions.ToString(eCommonProjectActions.Insertar), false);
            InitLIUserSecurity.Add(clsEMenusDelSistema.ToString(eMenusDelSistema.Contribuyente), LibECommonProjectActions.ToString(eCommonProjectActions.Modificar), false);
            InitLIUserSecurity.Add(clsEMenusDelSistema.ToString(eMenusDelSistema.Contribuyente), LibECommonProjectActions.ToString(eCommonProjectActions.Borrar), false);
            InitLIUserSecurity.Add(clsEMenusDelSistema.ToString(eMenusDelSistema.Contribuyente), LibEAccionSR.ToString(eAccionSR.Imprimir), false);

            // Starting here, each of the next six menus registers the same five actions, with
            // Calcular as the fifth. Giving a menu a new action means adding one more line to its
            // block.
            InitLIUserSecurity.Add(clsEMenusDelSistema.ToString(eMenusDelSistema.Definitiva), LibECommonProjectActions.ToString(eCommonProjectActions.Consultar), false);
            InitLIUserSecurity.Add(clsEMenusDelSistema.ToString(eMenusDelSistema.Definitiva), LibECommonProjectActions.ToString(eCommonProjectActions.Insertar), false);
            InitLIUserSecurity.Add(clsEMenusDelSistema.ToString(eMenusDelSistema.Definitiva), LibECommonProjectActions.ToString(eCommonProjectActions.Modificar), false);
            InitLIUserSecurity.Add(clsEMenusDelSistema.ToString(eMenusDelSistema.Definitiva), LibECommonProjectActions.ToString(eCommonProjectActions.Borrar), false);
            InitLIUserSecurity.Add(clsEMenusDelSistema.ToString(eMenusDelSistema.Definitiva), LibECommonProjectActions.ToString(eCommonProjectActions.Calcular), false);

            InitLIUserSecurity.Add(clsEMenusDelSistema.ToString(eMenusDelSistema.Estimada), LibECommonProjectActions.ToString(eCommonProjectActions.Consultar), false);
            InitLIUserSecurity.Add(clsEMenusDelSistema.ToString(eMenusDelSistema.Estimada), LibECommonProjectActions.ToString(eCommonProjectActions.Insertar), false);
            InitLIUserSecurity.Add(clsEMenusDelSistema.ToString(eMenusDelSistema.Estimada), LibECommonProjectActions.ToString(eCommonProjectActions.Modificar), false);
            InitLIUserSecurity.Add(clsEMenusDelSistema.ToString(eMenusDelSistema.Estimada), LibECommonProjectActions.ToString(eCommonProjectActions.Borrar), false);
            InitLIUserSecurity.Add(clsEMenusDelSistema.ToString(eMenusDelSistema.Estimada), LibECommonProjectActions.ToString(eCommonProjectActions.Calcular), false);

            InitLIUserSecurity.Add(clsEMenusDelSistema.ToString(eMenusDelSistema.ActivoEmpresarial), LibECommonProjectActions.ToString(eCommonProjectActions.Consultar), false);
            InitLIUserSecurity.Add(clsEMenusDelSistema.ToString(eMenusDelSistema.ActivoEmpresarial), LibECommonProjectActions.ToString(eCommonProjectActions.Insertar), false);
            InitLIUserSecurity.Add(clsEMenusDelSistema.ToString(eMenusDelSistema.ActivoEmpresarial), LibECommonProjectActions.ToString(eCommonProjectActions.Modificar), false);
            InitLIUserSecurity.Add(clsEMenusDelSistema.ToString(eMenusDelSistema.ActivoEmpresarial), LibECommonProjectActions.ToString(eCommonProjectActions.Borrar), false);
            InitLIUserSecurity.Add(clsEMenusDelSistema.ToString(eMenusDelSistema.ActivoEmpresarial), LibECommonProjectActions.ToString(eCommonProjectActions.Calcular), false);

            InitLIUserSecurity.Add(clsEMenusDelSistema.ToString(eMenusDelSistema.Rar23), LibECommonProjectActions.ToString(eCommonProjectActions.Consultar), false);
            InitLIUserSecurity.Add(clsEMenusDelSistema.ToString(eMenusDelSistema.Rar23), LibECommonProjectActions.ToString(eCommonProjectActions.Insertar), false);
            InitLIUserSecurity.Add(clsEMenusDelSistema.ToString(eMenusDelSistema.Rar23), LibECommonProjectActions.ToString(eCommonProjectActions.Modificar), false);
            InitLIUserSecurity.Add(clsEMenusDelSistema.ToString(eMenusDelSistema.Rar23), LibECommonProjectActions.ToString(eCommonProjectActions.Borrar), false);
            InitLIUserSecurity.Add(clsEMenusDelSistema.ToString(eMenusDelSistema.Rar23), LibECommonProjectActions.ToString(eCommonProjectActions.Calcular), false);

            InitLIUserSecurity.Add(clsEMenusDelSistema.ToString(eMenusDelSistema.Forma02), LibECommonProjectActions.ToString(eCommonProjectActions.Consultar), false);
            InitLIUserSecurity.Add(clsEMenusDelSistema.ToString(eMenusDelSistema.Forma02), LibECommonProjectActions.ToString(eCommonProjectActions.Insertar), false);
            InitLIUserSecurity.Add(clsEMenusDelSistema.ToString(eMenusDelSistema.Forma02), LibECommonProjectActions.ToString(eCommonProjectActions.Modificar), false);
            InitLIUserSecurity.Add(clsEMenusDelSistema.ToString(eMenusDelSistema.Forma02), LibECommonProjectActions.ToString(eCommonProjectActions.Borrar), false);
            InitLIUserSecurity.Add(clsEMenusDelSistema.ToString(eMenusDelSistema.Forma02), LibECommonProjectActions.ToString(eCommonProjectActions.Calcular), false);

            InitLIUserSecurity.Add(clsEMenusDelSistema.ToString(eMenusDelSistema.ARI), LibECommonProjectActions.ToString(eCommonProjectActions.Consultar), false);
            InitLIUserSecurity.Add(clsEMenusDelSistema.ToString(eMenusDelSistema.ARI), LibECommonProjectActions.ToString(eCommonProjectActions.Insertar), false);
            InitLIUserSecurity.Add(clsEMenusDelSistema.ToString(eMenusDelSistema.ARI), LibECommonProjectActions.ToString(eCommonProjectActions.Modificar), false);
            InitLIUserSecurity.Add(clsEMenusDelSistema.ToString(eMenusDelSistema.ARI), LibECommonProjectActions.ToString(eCommonProjectActions.Borrar), false);
            InitLIUserSecurity.Add(clsEMenusDelSistema.ToString(eMenusDelSistema.ARI), LibECommonProjectActions.ToString(eCommonProjectActions.Calcular), false);

            // The global values menu registers only Consultar and Modificar, so no Insertar,
            // Borrar or Calcular entry exists for it.
            InitLIUserSecurity.Add(clsEMenusDelSistema.ToString(eMenusDelSistema.ValoresGlobales), LibECommonProjectActions.ToString(eCommonProjectActions.Consultar), false);
            InitLIUserSecurity.Add(clsEMenusDelSistema.ToString(eMenusDelSistema.ValoresGlobales), LibECommonProjectActions.ToString(eCommonProjectActions.Modificar), false);

            // The hand-off comes after the last Add, so the collection it receives is already
            // complete.
            LibCurrentUser.InitCollectionUserSecurity(InitLIUserSecurity);
        }
    } // clsFillUserSecurityInfo
}
