using System;
using System.Diagnostics;
using LGNASLog;

namespace LGNASStart
{
    /// <summary>
    /// The launcher's update check against the update server (LGNASLog.csServer).
    /// </summary>
    public class csUpdateCheck
    {
        private const string REG_VERSION = @"HKEY_USERS\.DEFAULT\Software\LGNASInsW\Parameters\Version";

        /// <summary>
        /// Fills csInfo.InstalledVersion (registry, else ini [userinfo] filever) and
        /// csInfo.UpdateVersion (the server's version.ini [userinfo] filever); true when the
        /// offered version is newer.
        /// </summary>
        public bool CHK_VersionCompare()
        {
            bool blnExist = false;
            string strVer = new csRegistry().GET_Registry(REG_VERSION, "value", ref blnExist);
            if (!blnExist || strVer.Trim() == "")
            {
                strVer = csINI.getINI("userinfo", "filever");
            }
            csInfo.InstalledVersion = strVer.Trim();
            csInfo.UpdateVersion = csINI.getINIFromText(csServer.GetString("version.ini"), "userinfo", "filever");
            csLog.writeLog(0, "CHK_VersionCompare()", csInfo.InstalledVersion + " / " + csInfo.UpdateVersion);
            return csUpdateList.IsNewerVersion(csInfo.UpdateVersion, csInfo.InstalledVersion);
        }

        /// <summary>
        /// Fetches update.dat and filedate.ini from the server into csInfo.DataPath.
        /// </summary>
        public bool Default_File_Down()
        {
            return csServer.DownloadFile("update.dat", csInfo.DataPath + @"\update.dat")
                && csServer.DownloadFile("filedate.ini", csInfo.DataPath + @"\filedate.ini");
        }

        /// <summary>
        /// count = the files of update.dat whose installed copy is missing or differs in size
        /// from filedate.ini; true when there is any.
        /// </summary>
        public bool Get_update_Count(out double count)
        {
            count = 0;
            foreach (string[] sItem in csUpdateList.ReadList(csInfo.DataPath + @"\update.dat"))
            {
                if (csUpdateList.NeedsUpdate(sItem[0], sItem[1], csInfo.DataPath + @"\filedate.ini"))
                {
                    count++;
                }
            }
            csLog.writeLog(0, "Get_update_Count()", count.ToString());
            return count > 0;
        }

        /// <summary>
        /// Ends the tool. success and selfUpdate are the updater's flags (the launcher updates
        /// nothing, so they are only logged); runMain hands on to the wizard LGNASInsW.exe of
        /// the current (install) folder. The caller ends the message loop or returns.
        /// </summary>
        public void AppExit(bool success, bool selfUpdate, bool runMain)
        {
            csLog.writeLog(0, "AppExit()", success.ToString() + "," + selfUpdate.ToString() + "," + runMain.ToString());
            if (runMain)
            {
                bool bl = new csProcess().Run_ShellWait(Environment.CurrentDirectory + @"\LGNASInsW.exe", "", false, ProcessWindowStyle.Normal);
                csLog.writeLog(0, "AppExit() LGNASInsW", bl.ToString());
            }
        }
    }
}
