using System;
using System.Configuration;

namespace LGNASLog
{
    /// <summary>
    /// OS, language (from libNasUtils) and the Windows folders the updater copies into.
    /// Off Windows the folders come from appSettings WindowsDir, SystemDir, System64Dir and
    /// ProgramDir; by default they lie under ".//" (the current directory, the install folder):
    /// ".//Windows", ".//Windows\System32", ".//Windows\SysWOW64", ".//Program Files". So
    /// WindowDir.Substring(0, 3), which the updater takes as the system drive root, is ".//",
    /// and a folder of another DIRTAG lands in the current directory too. A WindowsDir setting
    /// must keep that rule: its first three characters a folder ending in a separator (".//",
    /// "..\"); Mono maps "\" only in paths that are absolute or start with ".". No drive letter.
    /// </summary>
    public class csCommon : libNasUtils.csCommon
    {
        private const string ROOT = ".//";

        /// <summary>
        /// The language of the language file XML\lgniw_lang_*.xml in the current directory: the
        /// user's language when its file exists, else "Eng".
        /// </summary>
        public static string g_Get_LangString(string sUserLang)
        {
            if (!string.IsNullOrEmpty(sUserLang) && System.IO.File.Exists(Environment.CurrentDirectory + @"\XML\lgniw_lang_" + sUserLang + ".xml"))
            {
                return sUserLang;
            }
            return "Eng";
        }

        private static bool IsWindows
        {
            get { return Environment.OSVersion.Platform == PlatformID.Win32NT; }
        }

        private static string setting(string sKey, string sDefault)
        {
            try
            {
                string sVal = ConfigurationManager.AppSettings[sKey];
                if (sVal != null && sVal.Trim() != "")
                {
                    return sVal.Trim();
                }
            }
            catch (Exception ex)
            {
            }
            return sDefault;
        }

        /// <summary>
        /// The 64-bit-OS system folder for 32-bit files (SysWOW64; System32 on a 32-bit OS).
        /// </summary>
        public static string Win_Sys64dir
        {
            get
            {
                if (IsWindows)
                {
                    return Environment.GetFolderPath(Environment.SpecialFolder.SystemX86);
                }
                return setting("System64Dir", g_Get_WindowsDir() + @"\SysWOW64");
            }
        }

        /// <summary>
        /// The system folder (System32).
        /// </summary>
        public static string Win_Sysdir
        {
            get
            {
                if (IsWindows)
                {
                    return Environment.SystemDirectory;
                }
                return setting("SystemDir", g_Get_WindowsDir() + @"\System32");
            }
        }

        public static string g_Get_ProgramDir()
        {
            if (IsWindows)
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            }
            return setting("ProgramDir", ROOT + "Program Files");
        }

        public static string g_Get_WindowsDir()
        {
            if (IsWindows)
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.Windows);
            }
            return setting("WindowsDir", ROOT + "Windows");
        }

        /// <summary>
        /// The data folder: CurrentDirectory on XP, else CommonAppData\LGNASInsW (as the launcher).
        /// </summary>
        public static string g_Get_DataDir()
        {
            if (new csCommon().g_Get_OSVersion().Contains("XP"))
            {
                return Environment.CurrentDirectory;
            }
            return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\LGNASInsW";
        }
    }
}
