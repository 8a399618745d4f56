using System;

namespace LGNASStart
{
    /// <summary>
    /// State of the launcher, shared by its classes.
    /// </summary>
    public static class csInfo
    {
        public static string OS { get; set; }
        public static string DataPath { get; set; }
        public static string NowTime { get; set; }
        public static string UserLang { get; set; }

        /// <summary>
        /// The language of the language file: the user's language when its file exists, else "Eng".
        /// </summary>
        public static string UserLangString
        {
            get { return LGNASLog.csCommon.g_Get_LangString(UserLang); }
        }

        /// <summary>
        /// The font of the wizard's texts.
        /// </summary>
        public static string FontName
        {
            get { return libNasUtils.csNasInfo.FontName; }
        }

        /// <summary>
        /// The installed version (registry, else ini [userinfo] filever), set by csUpdateCheck.
        /// </summary>
        public static string InstalledVersion { get; set; }

        /// <summary>
        /// The version the update server offers ([userinfo] filever of its version.ini), set by csUpdateCheck.
        /// </summary>
        public static string UpdateVersion { get; set; }
    }
}
