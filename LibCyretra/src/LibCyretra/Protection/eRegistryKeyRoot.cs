namespace LibCyretra.Protection
{
    public enum eRegistryKeyRoot
    {
        /// <summary>
        /// 	The actual key root to read, is HKEY_CLASSES_ROOT
        /// </summary>
        RKR_HKEY_CLASSES_ROOT = 0,
        /// <summary>
        /// 	The actual key root to read, is HKEY_CURRENT_USER
        /// </summary>
        RKR_HKEY_CURRENT_USER = 1,
        /// <summary>
        /// 	The actual key root to read, is HKEY_LOCAL_MACHINE
        /// </summary>
        RKR_HKEY_LOCAL_MACHINE = 2,
        /// <summary>
        /// 	The actual key root to read, is HKEY_USERS
        /// </summary>
        RKR_HKEY_USERS = 3,
        /// <summary>
        /// 	The actual key root to read, is HKEY_PERFORMANCE_DATA
        /// </summary>
        RKR_HKEY_PERFORMANCE_DATA = 4,
        /// <summary>
        /// 	The actual key root to read, is HKEY_CURRENT_CONFIG
        /// </summary>
        RKR_HKEY_CURRENT_CONFIG = 5,
        /// <summary>
        /// 	The actual key root to read, is HKEY_DYN_DATA
        /// </summary>
        RKR_HKEY_DYN_DATA = 6,
    }
}
