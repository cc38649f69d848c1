/*
 * Reads, writes and deletes string values in the Windows registry through Microsoft.Win32. A root
 * hive arrives as a number cast to eRegistryKeyRoot, which AssignKey turns into a predefined key.
 * Reads build the subkey path from separate parts, go through QueryValue, and fall back to a
 * default when the result is empty. Writes and deletes take one backslash-separated entry whose
 * first field is the root number, and they run only when clsDefProg.ProgramInitials is "CALLANOR";
 * otherwise they report through LibGSProtection.Programmer and return false. Small string helpers
 * parse those entries, and most registry failures are swallowed and show up as "" or false.
 */
namespace LibCyretra.Protection
{
    class LibRegistry
    {
        public LibRegistry()
        {
        }

        #region Private methods

        /// <summary>
        /// Maps the enum to a static hive from Microsoft.Win32.Registry. Any value outside the
        /// listed cases falls to Users, including an arbitrary number cast from long.
        /// </summary>
        private Microsoft.Win32.RegistryKey AssignKey(eRegistryKeyRoot keyRoot)
        {
            switch (keyRoot)
            {
                case eRegistryKeyRoot.RKR_HKEY_CLASSES_ROOT:
                    return Microsoft.Win32.Registry.ClassesRoot;
                case eRegistryKeyRoot.RKR_HKEY_CURRENT_USER:
                    return Microsoft.Win32.Registry.CurrentUser;
                case eRegistryKeyRoot.RKR_HKEY_LOCAL_MACHINE:
                    return Microsoft.Win32.Registry.LocalMachine;
                case eRegistryKeyRoot.RKR_HKEY_USERS:
                    return Microsoft.Win32.Registry.Users;
                case eRegistryKeyRoot.RKR_HKEY_PERFORMANCE_DATA:
                    return Microsoft.Win32.Registry.PerformanceData;
                case eRegistryKeyRoot.RKR_HKEY_CURRENT_CONFIG:
                    return Microsoft.Win32.Registry.CurrentConfig;
                case eRegistryKeyRoot.RKR_HKEY_DYN_DATA:
                    return Microsoft.Win32.Registry.DynData;
                default:
                    return Microsoft.Win32.Registry.Users;
            }
        }

        /// <summary>
        /// This only checks that the reference is non-null. It does not check whether the key has
        /// already been closed.
        /// </summary>
        private bool IsRegistryKeyOpened(Microsoft.Win32.RegistryKey valRegKey)
        {
            bool vbReturn = false;
            if (valRegKey != null)
            {
                vbReturn = true;
            }
            return vbReturn;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Passing "" as the default means a missing value, and a stored empty value, both come
        /// back as "".
        /// </summary>
        public string GetSetting(long valActualKeyRoot, string valRootSubKey, string vsAppname, string vsSection, string vsEntry)
        {
            return this.GetSetting(valActualKeyRoot, valRootSubKey, vsAppname, vsSection, vsEntry, "");
        }

        /// <summary>
        /// The parts are joined with backslashes, so "Software", "App" and "Opts" give the subkey
        /// "Software\App\Opts". An empty result from QueryValue is treated the same as a missing
        /// value.
        /// </summary>
        public string GetSetting(long valActualKeyRoot, string valRootSubKey, string vsAppname, string vsSection, string vsEntry, string vsDefault)
        {
            string vsReturn = this.QueryValue(valActualKeyRoot, valRootSubKey + "\\" + vsAppname + "\\" + vsSection, vsEntry);
            if (vsReturn == "")
            {
                return vsDefault;
            }
            else
            {
                return vsReturn;
            }
        }

        /// <summary>
        /// The subkey is opened read-only. If the subkey is absent, OpenSubKey gives null and the
        /// method returns "". The OpenSubKey call sits outside the try, so an exception it raises
        /// reaches the caller; only the read itself is guarded.
        /// </summary>
        private string QueryValue(long DefKey, string sKeyName, string sValueName)
        {
            string sReturn = "";
            Microsoft.Win32.RegistryKey hKey = null;
            // The cast does not validate the number; unlisted values end up at Users through
            // AssignKey.
            eRegistryKeyRoot actualKeyRoot = (eRegistryKeyRoot)DefKey;
            Microsoft.Win32.RegistryKey regKey = AssignKey(actualKeyRoot);
            if (this.IsRegistryKeyOpened(regKey))
            {
                hKey = regKey.OpenSubKey(sKeyName);
            }

            try
            {
                if (this.IsRegistryKeyOpened(hKey))
                {
                    // A missing value makes GetValue return null, which Convert.ToString turns
                    // into "", so hKey is closed in every case.
                    sReturn = System.Convert.ToString(hKey.GetValue(sValueName));
                    hKey.Close();
                }
            }
            catch
            {

            }
            if (this.IsRegistryKeyOpened(regKey))
            {
                regKey.Close();
            }
            return sReturn;
        }

        /// <summary>
        /// The entry has the form "N\Root\Path...\Name==Value", where N is an eRegistryKeyRoot
        /// number. At least three fields are required.
        /// </summary>
        public bool SaveSetting(string valNewEntry)
        {
            if (clsDefProg.ProgramInitials != "CALLANOR")
            {
                LibGSProtection.Programmer("Esta función (SaveSetting) no puede ser ejecutada por esta aplicación.");
                return false;
            }
            else
            {
                bool vbRet = false;
                string[] vvsSeparated = this.Split(valNewEntry, "\\");
                if (vvsSeparated == null || vvsSeparated.Length < 3)
                {
                    LibGSProtection.Programmer("La entrada de registro no está correctamente configurada.");
                    return false;
                }
                else
                {
                    // Convert.ToInt64 throws on a non-numeric first field, and nothing here
                    // catches that.
                    eRegistryKeyRoot actualKeyRoot = (eRegistryKeyRoot)System.Convert.ToInt64(vvsSeparated[0]);
                    Microsoft.Win32.RegistryKey vRegKey = this.AssignKey(actualKeyRoot);
                    string vsRootKey = vvsSeparated[1];
                    string vsPath;
                    string vsCurrentLine;
                    string vsEntry;
                    string vsValue;
                    int j;
                    int i;
                    Microsoft.Win32.RegistryKey vShapersKey = null;

                    // i is the index of the last path field, so backslashes go between path fields
                    // but not after the last one. For example, [N, Software, App, Opts,
                    // Color==Red] gives i = 3 and the path "App\Opts".
                    i = vvsSeparated.Length - 2;
                    vsPath = "";
                    for (j = 2; j < vvsSeparated.Length - 1; j++)
                    {
                        vsPath = vsPath + vvsSeparated[j];
                        if (j < i)
                        {
                            vsPath = vsPath + "\\";
                        }
                    }
                    j = vvsSeparated.Length - 1;
                    vsCurrentLine = vvsSeparated[j];
                    // Only the first "==" splits the field. "Color==Red" gives entry "Color" and
                    // value "Red". A field without "==" becomes the entry name with value "".
                    vsEntry = this.ReadValueUntilDelimiterAndCutLine(ref vsCurrentLine, "==");
                    vsValue = vsCurrentLine;

                    if (this.IsRegistryKeyOpened(vRegKey))
                    {
                        // Walks from the hive to the root key and then to the path, opening each
                        // one writable and creating it if missing. A null at any step stops the
                        // walk, and vShapersKey stays null.
                        vRegKey = this.OpenSubKeyAndCreateIfNotExits(vRegKey, vsRootKey);
                        if (this.IsRegistryKeyOpened(vRegKey))
                        {
                            vRegKey = this.OpenSubKeyAndCreateIfNotExits(vRegKey, vsPath);
                            if (this.IsRegistryKeyOpened(vRegKey))
                            {
                                vShapersKey = vRegKey;
                            }
                        }
                    }
                    // SetValue with a string stores a string value. On success vShapersKey and
                    // vRegKey refer to the same object.
                    if (vShapersKey != null)
                    {
                        vShapersKey.SetValue(vsEntry, vsValue);
                        vShapersKey.Flush();
                        vShapersKey.Close();
                        vbRet = true;
                    }
                    if (vRegKey != null)
                    {
                        vRegKey.Close();
                    }
                    return vbRet;
                }
            }
        }

        /// <summary>
        /// Opens the subkey writable. If it is absent, the method creates it, closes the handle
        /// returned by CreateSubKey, and reopens it writable. Every exception is swallowed, so the
        /// caller sees null, or whatever vSubKey already held, instead of an error.
        /// </summary>
        private Microsoft.Win32.RegistryKey OpenSubKeyAndCreateIfNotExits(Microsoft.Win32.RegistryKey refRegistryKey, string valSubKeyNameToOpen)
        {
            Microsoft.Win32.RegistryKey vRegistryKey;
            Microsoft.Win32.RegistryKey vSubKey = null;
            try
            {
                if (refRegistryKey != null)
                {
                    vSubKey = refRegistryKey.OpenSubKey(valSubKeyNameToOpen, true);
                    if (vSubKey == null)
                    {
                        vRegistryKey = refRegistryKey.CreateSubKey(valSubKeyNameToOpen);
                        vRegistryKey.Close();
                        vSubKey = refRegistryKey.OpenSubKey(valSubKeyNameToOpen, true);
                    }
                }
            }
            catch (System.Security.SecurityException)
            {
            }
            catch (System.UnauthorizedAccessException)
            {
            }
            catch (System.Exception)
            {
            }
            return vSubKey;
        }

        /// <summary>
        /// The entry has the form "N\Path...\Name", and at least two fields are required. For
        /// example, "N\Software\App\Color" targets value "Color" under "Software\App".
        /// </summary>
        public bool DeleteSetting(string valEntry)
        {
            if (clsDefProg.ProgramInitials != "CALLANOR")
            {
                LibGSProtection.Programmer("Esta función (DeleteSetting) no puede ser ejecutada por esta aplicación.");
                return false;
            }
            else
            {
                string[] vvsSeparated = this.Split(valEntry, "\\");
                bool vbRet = false;
                if (vvsSeparated == null || vvsSeparated.Length < 2)
                {
                    LibGSProtection.Programmer("La entrada de registro no está correctamente configurada.");
                    return false;
                }
                else
                {
                    eRegistryKeyRoot actualKeyRoot = (eRegistryKeyRoot)System.Convert.ToInt64(vvsSeparated[0]);
                    string vsPath = this.BuildKeyPath(vvsSeparated);
                    string vsEntryName = vvsSeparated[vvsSeparated.Length - 1];
                    Microsoft.Win32.RegistryKey vRegKey = this.AssignKey(actualKeyRoot);
                    if (this.IsRegistryKeyOpened(vRegKey))
                    {
                        // The first open only tests whether the key exists. The key that is
                        // actually used is opened again on the next line.
                        if (vRegKey.OpenSubKey(vsPath, true) != null)
                        {
                            Microsoft.Win32.RegistryKey vShaperKey = vRegKey.OpenSubKey(vsPath, true);
                            try
                            {
                                if (this.IsRegistryKeyOpened(vShaperKey))
                                {
                                    // Passing true makes DeleteValue throw when the value is
                                    // absent. The catch then leaves vbRet false, so deleting a
                                    // missing value returns false.
                                    vShaperKey.DeleteValue(vsEntryName, true);
                                }
                                vbRet = true;
                            }
                            catch (System.Exception)
                            {
                            }
                            if (this.IsRegistryKeyOpened(vShaperKey))
                            {
                                vShaperKey.Close();
                            }
                        }
                    }
                    if (this.IsRegistryKeyOpened(vRegKey))
                    {
                        vRegKey.Close();
                    }
                    return vbRet;
                }
            }
        }

        /// <summary>
        /// Joins fields 1 through Length-2, skipping the root number and the final value name. [N,
        /// Software, App, Color] gives j = 3 and the path "Software\App". An array of one or two
        /// fields yields "".
        /// </summary>
        private string BuildKeyPath(string[] valEntries)
        {
            string vsRet = "";
            string vsChar = "\\";
            if (valEntries != null && valEntries.Length > 0)
            {
                for (int i = 1, j = valEntries.Length - 1; i < j; i++)
                {
                    vsRet = vsRet + valEntries[i];
                    if (i < j - 1)
                    {
                        vsRet = vsRet + vsChar;
                    }
                }
            }
            return vsRet;
        }

        #endregion
        #region Private Utilities

        /// <summary>
        /// Returns the text before the first delimiter and leaves the text after it in
        /// refCurrentLine. "a==b==c" returns "a" and leaves "b==c". Without a delimiter, the whole
        /// line is returned and the line is emptied.
        /// </summary>
        private string ReadValueUntilDelimiterAndCutLine(ref string refCurrentLine, string valDelimiter)
        {
            if (refCurrentLine == null)
            {
                return "";
            }
            int vlAt = this.InStr(refCurrentLine, valDelimiter, 0, false);
            string vsRetValue;
            if (vlAt == -1)
            {
                vsRetValue = refCurrentLine;
                refCurrentLine = "";
            }
            else
            {
                if (vlAt == 0)
                {
                    vsRetValue = "";
                }
                else
                {
                    vsRetValue = this.Mid(refCurrentLine, 0, vlAt);
                }
                // For "Color==Red", vlAt is 5, so the remainder starts at index 7. Mid clamps the
                // over-long length 10 down to "Red".
                refCurrentLine = this.Mid(refCurrentLine, vlAt + this.Len(valDelimiter, false), this.Len(refCurrentLine, false));
            }
            return vsRetValue;
        }

        /// <summary>
        /// Returns a zero-based index or -1. When the search is case-insensitive, both strings are
        /// upper-cased before searching. Empty source, empty search text, a negative start or a
        /// start past the end all give -1.
        /// </summary>
        private int InStr(string valSource, string valTextToSearch, int valStartAt, bool valCaseSensitive)
        {
            if (!valCaseSensitive)
            {
                valTextToSearch = valTextToSearch.ToUpper();
                valSource = valSource.ToUpper();
            }
            int vlRet;
            int slen = this.Len(valSource, false);
            int ilen = this.Len(valTextToSearch, false);
            if (valStartAt > slen)
            {
                return -1;
            }
            else
            {
                if (slen > 0 && ilen > 0 && valStartAt >= 0)
                {
                    if (valStartAt > 0)
                    {
                        vlRet = valSource.IndexOf(valTextToSearch, valStartAt, slen - valStartAt);
                    }
                    else
                    {
                        vlRet = valSource.IndexOf(valTextToSearch, valStartAt, slen);
                    }
                }
                else
                {
                    vlRet = -1;
                }
                return vlRet;
            }
        }

        /// <summary>
        /// A negative start is clamped to 0. The result is "" for empty text, a start past the end,
        /// or a negative length. A length running past the end is cut to the remaining characters.
        /// </summary>
        private string Mid(string valText, int valStartAt, int valLength)
        {
            string vsRet;
            int vlLen = this.Len(valText, false);
            if (valStartAt < 0)
            {
                valStartAt = 0;
            }
            if (vlLen == 0 | valStartAt < 0 | vlLen < valStartAt | valLength < 0)
            {
                vsRet = "";
            }
            else
            {
                if (valStartAt + valLength > vlLen)
                {
                    if (valStartAt > vlLen)
                    {
                        vsRet = "";
                    }
                    else
                    {
                        vsRet = valText.Substring(valStartAt, vlLen - valStartAt);
                    }
                }
                else
                {
                    vsRet = valText.Substring(valStartAt, valLength);
                }
            }
            return vsRet;
        }

        /// <summary>
        /// A null string counts as length 0. Trimming is applied only when requested.
        /// </summary>
        private int Len(string valText, bool valDoTrim)
        {
            int vlLen = 0;
            if (valText != null)
            {
                if (valDoTrim)
                {
                    valText = valText.Trim();
                }
                vlLen = valText.Length;
            }
            return vlLen;
        }

        private bool IsNull(string valText)
        {
            bool vbRet = false;
            if (valText == null)
            {
                vbRet = true;
            }
            return vbRet;
        }

        /// <summary>
        /// Returns null for null or empty input, and both callers test for that. Each character of
        /// the delimiter acts as a separator, and consecutive separators yield empty fields. With
        /// an empty delimiter, the null array makes String.Split break on whitespace.
        /// </summary>
        private string[] Split(string valList, string valDelimiter)
        {
            string[] vvsRetSplitted = null;

            if (this.Len(valList, false) > 0)
            {
                char[] vaSplitChar = null;
                if (this.Len(valDelimiter, false) > 0)
                {
                    vaSplitChar = valDelimiter.ToCharArray();
                }
                vvsRetSplitted = valList.Split(vaSplitChar);
            }
            return vvsRetSplitted;
        }

        #endregion
    }
}
