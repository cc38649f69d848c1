/*
 * Declares action codes for the internal CALLANOR and TORVATRO enums and a public set of registry
 * root hives, each numbered from zero.
 */
namespace LibCyretra.Protection
{
	internal enum eActionToInvokeCALLANOR: int
	{
		SaveRk = 0,
		DelRk = 1,
		ReadFile = 2
	}

	internal enum eActionToInvokeTORVATRO: int
	{
		ManageLicense = 0,
		CheckLicense = 1,
		ValidateShell = 2
	}

	public enum eRegistryKeyRoot: int
	{
		RKR_HKEY_CLASSES_ROOT = 0,
		RKR_HKEY_CURRENT_USER = 1,
		RKR_HKEY_LOCAL_MACHINE = 2,
		RKR_HKEY_USERS = 3,
		RKR_HKEY_PERFORMANCE_DATA = 4,
		RKR_HKEY_CURRENT_CONFIG = 5,
		RKR_HKEY_DYN_DATA = 6
	}
}
