/*
 * Adds the Dozavos menu to a menu bar with Find, Insert, Update and Delete entries, each tied to
 * the current user's right for the matching action.
 */
using System.Windows.Forms;
using LibCyretra.CommonModules;
using LibDb;
using LibCyretra.Base;
using LibCyretra.Navigator;
using LibCyretra.DB;
using Der;
using LibCyretra.DefGen;


namespace Der {
    public class clsDozavosMenu {

        public clsDozavosMenu() {
        }


        public static void Create( clsMenuBar refMenuBar ) {
            ToolStripMenuItem ToolStripDozavos;

            // The top-level title comes from eMenusDelSistema.Dozavos through clsEMenusDelSistema.
            ToolStripDozavos = refMenuBar.AddMenu( clsEMenusDelSistema.ToString( eMenusDelSistema.Dozavos ), true, true );
            // Each label comes from its eAccionSR action. Its access flag comes from a new
            // clsUsuarioActual asked about the paired eCommonProjectActions value, so Find pairs
            // with Consult and Update with Modify.
            refMenuBar.AddSubMenu( ToolStripDozavos, LibEAccionSR.ToString( eAccionSR.Find ), (new clsUsuarioActual()).HasAccessTo( eMenusDelSistema.Dozavos, eCommonProjectActions.Consult ), true );
            refMenuBar.AddSubMenu( ToolStripDozavos, LibEAccionSR.ToString( eAccionSR.Insert ), (new clsUsuarioActual()).HasAccessTo( eMenusDelSistema.Dozavos, eCommonProjectActions.Insert ), true );
            refMenuBar.AddSubMenu( ToolStripDozavos, LibEAccionSR.ToString( eAccionSR.Update ), (new clsUsuarioActual()).HasAccessTo( eMenusDelSistema.Dozavos, eCommonProjectActions.Modify ), true );
            refMenuBar.AddSubMenu( ToolStripDozavos, LibEAccionSR.ToString( eAccionSR.Delete ), (new clsUsuarioActual()).HasAccessTo( eMenusDelSistema.Dozavos, eCommonProjectActions.Delete ), true );
        }


        public static void Execute( string valTextActualMenu ) {
        }
    }
}
