using System;

namespace LGNASLog
{
    /// <summary>
    /// Settings shared by the launcher and the updater for one run.
    /// </summary>
    public static class csGlobalProperty
    {
        /// <summary>
        /// Log folder. The launcher sets it; when empty, csLog uses its default folder.
        /// </summary>
        public static string LogPath { get; set; }
    }
}
