/*
 * Holds the logged-in user as static state: the name and supervisor flag set by
 * LibGUserNavigator.Login, and the list of grantable pairs the user form shows. HasAccessTo lets a
 * supervisor through without a query and otherwise asks LibGUserSecurityNavigator for a stored
 * grant.
 */
using LibCyretra.CommonModules;
using LibCyretra.GMenu;
namespace LibCyretra.DefGen {
   /// <summary>The user logged in to the program; records are stamped with this name.</summary>
   public partial class LibCurrentUser {
      private static string mUserName = "";

      public static string UserName {
         get { return mUserName; }
         // Null becomes "", so readers never see null.
         set { mUserName = value ?? ""; }
      }

      private static LibCollGUserSecurityLevels mSecurityLevels = new LibCollGUserSecurityLevels();

      /// <summary>A supervisor is granted every action.</summary>
      public static bool IsSuperviser { get; set; }

      /// <summary>The (menu, action) pairs that can be granted: the program's, then the library's own (users and backup).</summary>
      public static LibCollGUserSecurityLevels SecurityLevels { get { return mSecurityLevels; } }

      /// <summary>
      /// Takes the program's collection as the list and appends the library's eight pairs: six
      /// actions on the users menu, plus backup and restore. All eight are off by default, so a new
      /// user gets none of them unless they are checked. Must run before the user form is built,
      /// since the form reads SecurityLevels.
      /// </summary>
      public static void InitCollectionUserSecurity(LibCollGUserSecurityLevels valSecurityLevels) {
         mSecurityLevels = valSecurityLevels;
         foreach (eCommonProjectActions vAction in new[] { eCommonProjectActions.Inclusion, eCommonProjectActions.Modificacion, eCommonProjectActions.Miscelanea,
               eCommonProjectActions.Eliminacion, eCommonProjectActions.ReporteConsulta, eCommonProjectActions.Proceso }) {
            mSecurityLevels.Add(ENomTablaUtiliSR.Usuario.ToString(), LibECommonProjectActions.ToString(vAction), false);
         }
         mSecurityLevels.Add(ENomTablaUtiliSR.Respaldo.ToString(), LibECommonProjectActions.ToString(eCommonProjectActions.Respaldar), false);
         mSecurityLevels.Add(ENomTablaUtiliSR.Respaldo.ToString(), LibECommonProjectActions.ToString(eCommonProjectActions.Restaurar), false);
      }

      public bool HasAccessTo(string valMenu, string valAction) {
         return IsSuperviser || new LibGUserSecurityNavigator().UserHasAccess(UserName, valMenu, valAction);
      }

      /// <summary>
      /// Every action must be granted: the first missing one returns false, and an empty array
      /// returns true.
      /// </summary>
      public bool HasAccessToGroupOfActions(string valMenu, string[] valActions) {
         foreach (string vAction in valActions) {
            if (!HasAccessTo(valMenu, vAction)) {
               return false;
            }
         }
         return true;
      }
   }
}
