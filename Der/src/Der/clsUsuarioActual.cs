/*
 * Lets the current user's access checks take the system menu enum, converting it to a string
 * through clsEMenusDelSistema and passing it to the base string-based check.
 */
using LibCyretra.CommonModules;
using LibCyretra.DefGen;

namespace Der {
	public class clsUsuarioActual : LibCurrentUser {
		public clsUsuarioActual() : base() {
		}

		public bool HasAccessTo( eMenusDelSistema vMenuDelSistema, string valProjectAction ) {
			return base.HasAccessTo( new clsEMenusDelSistema().ToString( ( int )vMenuDelSistema ), valProjectAction );
		}

		public bool HasAccessTo( eMenusDelSistema vMenuDelSistema, eCommonProjectActions valEnumProjectAction ) {
			// The project action enum is also cast to int and converted with
			// LibECommonProjectActions, so both arguments reach the base overload as strings.
			return base.HasAccessTo( new clsEMenusDelSistema().ToString( ( int )vMenuDelSistema ), new LibECommonProjectActions().ToString( ( int )valEnumProjectAction ) );
		}
	}
}
