using System;
using System.IO;

namespace LGNASLog
{
    /// <summary>
    /// Plain text log of the launcher (logType 0, "Start") and the updater (logType 1, "Update"),
    /// one file per run. Without csGlobalProperty.LogPath the folder is Log\Start or Log\Update
    /// under the data folder (CurrentDirectory on XP, else CommonAppData\LGNASInsW). Never throws.
    /// </summary>
    public static class csLog
    {
        private static string[] m_LogFile = new string[2];
        private static object m_Lock = new object();

        /// <summary>
        /// Starts a new log file for logType (0 launcher, 1 updater).
        /// </summary>
        public static void createLogFile(int logType)
        {
            try
            {
                int iType = logType == 1 ? 1 : 0;
                string sFolder = csGlobalProperty.LogPath;
                if (sFolder == null || sFolder.Trim() == "")
                {
                    sFolder = csCommon.g_Get_DataDir() + (iType == 0 ? @"\Log\Start" : @"\Log\Update");
                }
                Directory.CreateDirectory(sFolder);
                string sName = (iType == 0 ? "LGNASStart_" : "LGNASUpdate_") + DateTime.Now.ToString("yyyyMMddHHmmss") + ".log";
                lock (m_Lock)
                {
                    m_LogFile[iType] = sFolder + @"\" + sName;
                    File.AppendAllText(m_LogFile[iType], "[" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "] log start" + Environment.NewLine);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Writes one "name = value" line of the system information.
        /// </summary>
        public static void writeSystemInfo(int logType, string name, string value)
        {
            write(logType, "[system] " + name + " = " + value);
        }

        /// <summary>
        /// Writes one "action : content" line.
        /// </summary>
        public static void writeLog(int logType, string action, string content)
        {
            write(logType, action + " : " + content);
        }

        /// <summary>
        /// Path of the current log file of logType ("" before the first line).
        /// </summary>
        public static string LogFile(int logType)
        {
            return m_LogFile[logType == 1 ? 1 : 0] ?? "";
        }

        private static void write(int logType, string sLine)
        {
            try
            {
                int iType = logType == 1 ? 1 : 0;
                if (m_LogFile[iType] == null)
                {
                    createLogFile(iType);
                }
                lock (m_Lock)
                {
                    File.AppendAllText(m_LogFile[iType], DateTime.Now.ToString("HH:mm:ss.fff") + " " + sLine + Environment.NewLine);
                }
            }
            catch (Exception ex)
            {
            }
        }
    }
}
