using System;
using Microsoft.Win32;

namespace libNasUtils
{
    public class csRegistry
    {
        /// <summary>
        /// Reads a string value. ok tells whether the value exists; a missing one reads "".
        /// </summary>
        public string GetRegStringValue(string keyPath, string valueName, ref bool ok)
        {
            try
            {
                object value = Registry.GetValue(keyPath, valueName, null);
                ok = value != null;
                return ok ? value.ToString() : "";
            }
            catch (Exception)
            {
                ok = false;
                return "";
            }
        }
    }
}
