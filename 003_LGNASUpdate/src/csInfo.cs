using System;
using LGNASLog;

namespace LGNASUpdate
{
    /// <summary>
    /// State of the updater, shared by its classes.
    /// </summary>
    public static class csInfo
    {
        public static string OS { get; set; }
        public static string DataPath { get; set; }
        public static string DownPath { get; set; }
        public static string WindowDir { get; set; }
        public static string SystemDir { get; set; }
        public static string System64Dir { get; set; }
        public static string ProgramFilesDir { get; set; }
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
        /// The version the update server offers ([userinfo] filever of its version.ini), set by csUpdateCheck.
        /// </summary>
        public static string UpdateVersion { get; set; }

        public static string ServerSite
        {
            get { return csServer.Site; }
        }

        /// <summary>
        /// Whether the update server answered, set by csNetwork.g_CHK_SiteConnect.
        /// </summary>
        public static bool ConnectServer { get; set; }
    }
}
