using System;
using Microsoft.Win32;

namespace LGNASLog
{
    /// <summary>
    /// Registry access by a full path whose last segment is the value name, e.g.
    /// HKEY_USERS\.DEFAULT\Software\LGNASInsW\Parameters\Version.
    /// </summary>
    public class csRegistry : libNasUtils.csRegistry
    {
        /// <summary>
        /// Reads the value; exists tells whether it is there. valueName is not used: the value
        /// name is the last segment of keyPathWithValueName.
        /// </summary>
        public string GET_Registry(string keyPathWithValueName, string valueName, ref bool exists)
        {
            int iPos = keyPathWithValueName.LastIndexOf('\\');
            if (iPos < 0)
            {
                exists = false;
                return "";
            }
            return GetRegStringValue(keyPathWithValueName.Substring(0, iPos), keyPathWithValueName.Substring(iPos + 1), ref exists);
        }

        /// <summary>
        /// Writes the string value (creating the key). Returns value, or "" on failure.
        /// </summary>
        public static string SET_RegKeyValue(string keyPathWithValueName, string value)
        {
            try
            {
                int iPos = keyPathWithValueName.LastIndexOf('\\');
                Registry.SetValue(keyPathWithValueName.Substring(0, iPos), keyPathWithValueName.Substring(iPos + 1), value);
                return value;
            }
            catch (Exception ex)
            {
                return "";
            }
        }
    }
}
