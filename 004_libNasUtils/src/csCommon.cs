using System;
using System.Globalization;

namespace libNasUtils
{
    /// <summary>
    /// OS and language of the machine the wizard runs on.
    /// </summary>
    public class csCommon
    {
        /// <summary>
        /// The language the user chose (registry value Language under the wizard's Parameters
        /// key); without one, the UI language of the machine, "Eng" when it has no language file.
        /// </summary>
        public string g_Get_UserSelectedLanguage()
        {
            bool exists = false;
            string lang = new csRegistry().GetRegStringValue(@"HKEY_USERS\.DEFAULT\Software\LGNASINSW\Parameters", "Language", ref exists);
            if (exists && lang.Trim() != "")
            {
                return lang.Trim();
            }
            switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
            {
                case "de": return "Deu";
                case "fr": return "Fra";
                case "es": return "Esn";
                case "sv": return "Sve";
                case "da": return "Dan";
                case "fi": return "Fin";
                case "nb":
                case "no": return "Nor";
                case "nl": return "Dut";
                default: return "Eng";
            }
        }

        public string g_Get_SystemLanguage()
        {
            return CultureInfo.InstalledUICulture.Name;
        }

        /// <summary>
        /// "XP", "VS" or "W7", then "-" and the OS version string. Anything newer than Vista, and
        /// a non-Windows system, counts as W7.
        /// </summary>
        public string g_Get_OSVersion()
        {
            OperatingSystem os = Environment.OSVersion;
            string prefix = "W7";
            if (os.Platform == PlatformID.Win32NT && os.Version.Major == 5)
            {
                prefix = "XP";
            }
            else if (os.Platform == PlatformID.Win32NT && os.Version.Major == 6 && os.Version.Minor == 0)
            {
                prefix = "VS";
            }
            return prefix + "-" + os.VersionString;
        }
    }
}
