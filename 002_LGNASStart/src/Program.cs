/*
 * Starts the updater launcher: it quits if another copy runs in the same session, picks log and
 * data folders by OS, and logs system details. It then restores the version and date registry
 * values from the INI file when they are missing, and stops if a rename, update or installer
 * process is already running. Otherwise it runs the update check chain on csUpdateCheck, and only
 * when every step succeeds does frmMain run. Exceptions inside the main try are swallowed, so a
 * failure there still falls through to Application.Run.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using LGNASLog;
using System.Diagnostics;
using System.IO;
using System.Management;

namespace LGNASStart
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Uses the csProcess lookup, so under Mono copies started through the mono runtime are
            // found too.
            Process[] ps = csProcess.GetProcessesByName("LGNASStart");
            foreach (Process p in ps)
            {
                // Only a copy in the same session as this process counts, so a copy in another
                // user's session does not block this one. Main returns before any log is created.
                if (p.Id != System.Diagnostics.Process.GetCurrentProcess().Id && p.SessionId == System.Diagnostics.Process.GetCurrentProcess().SessionId)
                {
                    return;
                }
            }
            
            csCommon csCom = new csCommon();
            csInfo.OS = csCom.g_Get_OSVersion();
            // On XP, logs go under the working directory; on other systems they go under the
            // common application data folder.
            if (csInfo.OS.Contains("XP"))
            {
                csGlobalProperty.LogPath = Environment.CurrentDirectory + @"\Log\Start";
            }
            else
            {
                csGlobalProperty.LogPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\LGNASInsW\Log\Start";
            }
            csLog.createLogFile(0);

            {
                csUpdateCheck csUp = new csUpdateCheck();
                try
                {
                    csInfo.OS = csCom.g_Get_OSVersion();
                    // The OS string is read again here and logged once the log file exists.
                    csLog.writeSystemInfo(0, "OS", csInfo.OS);
                    
                    if (csInfo.OS.Contains("XP"))
                    {
                        csInfo.DataPath = Environment.CurrentDirectory;
                        csLog.writeSystemInfo(0, "DataPath", csInfo.DataPath);
                    }
                    else
                    {
                        csInfo.DataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\LGNASInsW";

                        try
                        {
                            bool isExists = System.IO.Directory.Exists(csInfo.DataPath);
                            if (!isExists)
                            {                                
                                // Builds the path one segment at a time, creating each missing
                                // level. For example, "C:\A\LGNASInsW" splits into "C:", "A" and
                                // "LGNASInsW", giving "C:", "C:\A" and "C:\A\LGNASInsW". Any
                                // failure is swallowed, and DataPath is logged either way.
                                string[] strArry = csInfo.DataPath.Split('\\');
                                string sPath = strArry[0];
                                for (int iCnt = 1; iCnt < strArry.Length; iCnt++)
                                {
                                    sPath += "\\" + strArry[iCnt];
                                    if (!System.IO.Directory.Exists(sPath))
                                    {
                                        Directory.CreateDirectory(sPath);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                        csLog.writeSystemInfo(0, "DataPath", csInfo.DataPath);
                    }

                    // Gives a 12-digit stamp with two digits each for year, month, day, hour,
                    // minute and second.
                    csInfo.NowTime = System.DateTime.Now.ToString("yyMMddHHmmss");
                    csInfo.UserLang = csCom.g_Get_UserSelectedLanguage();
                    csLog.writeSystemInfo(0, "NowTime", csInfo.NowTime);
                    csLog.writeSystemInfo(0, "UserLang", csInfo.UserLang);

                    //version code error auto solution
                    try
                    {
                        bool blnExist = false;
                        csRegistry cs = new csRegistry();
                        string strVer = cs.GET_Registry(@"HKEY_USERS\.DEFAULT\Software\LGNASInsW\Parameters\Version", "value", ref blnExist);
                        // A missing or blank registry value is refilled from the INI entry, but
                        // only when the INI value is not empty. The logged value can therefore
                        // come from either source, or be empty.
                        if (!blnExist || strVer.Trim() == "")
                        {
                            strVer = csINI.getINI("userinfo", "filever");
                            if (strVer != "")
                            {
                                csRegistry.SET_RegKeyValue(@"HKEY_USERS\.DEFAULT\Software\LGNASInsW\Parameters\Version", strVer);
                            }
                        }
                        string strdate = cs.GET_Registry(@"HKEY_USERS\.DEFAULT\Software\LGNASInsW\Parameters\filedate", "value", ref blnExist);
                        if (!blnExist || strdate.Trim() == "")
                        {
                            strdate = csINI.getINI("userinfo", "filedate");
                            if (strdate != "")
                            {
                                csRegistry.SET_RegKeyValue(@"HKEY_USERS\.DEFAULT\Software\LGNASInsW\Parameters\filedate", strdate);
                            }
                        }
                        csLog.writeSystemInfo(0, "ver", strVer);
                        csLog.writeSystemInfo(0, "date", strdate);
                    }
                    catch (Exception ex)
                    { 
                    }

                    // Checked in this order, and the first match ends startup. Only for LGNASInsW
                    // is its window brought forward first.
                    csProcess oCsProcess = new csProcess();
                    if (oCsProcess.Find_ProcessByName("LGNASRename"))
                    {
                        csLog.writeLog(0, "LGNASRename", "live");
                        return;
                    }
                    else if (oCsProcess.Find_ProcessByName("LGNASUpdate"))
                    {
                        csLog.writeLog(0, "LGNASUpdate", "live");
                        return;
                    }
                    else if (oCsProcess.Find_ProcessByName("LGNASInsW"))
                    {
                        csLog.writeLog(0, "LGNASInsW", "live");
                        oCsProcess.setTopmost("LGNASInsW");
                        return;
                    }
                    else
                    {

                        // The form runs only when CHK_VersionCompare, Default_File_Down and
                        // Get_update_Count all return true. Any false result calls AppExit(false,
                        // false, true) and returns; only the Get_update_Count branch logs the
                        // exit.
                        bool bl = false;
                        bl = csUp.CHK_VersionCompare();
                        csLog.writeLog(0, "Update check", bl.ToString());
                        if (bl)
                        {
                            bool bln = csUp.Default_File_Down();
                            csLog.writeLog(0, "Default_File_Down()", bln.ToString());
                            if (bln)
                            {
                                double dblCnt;
                                bl = csUp.Get_update_Count(out dblCnt);
                                csLog.writeLog(0, "Get_update_Count()", bl.ToString());
                                if (!bl)
                                {
                                    csUp.AppExit(false, false, true);
                                    csLog.writeLog(0, "AppExit()", "");
                                    return;
                                }
                            }
                            else
                            {
                                csUp.AppExit(false, false, true);
                                return;
                            }
                        }
                        else
                        {
                            csUp.AppExit(false, false, true);
                            return;
                        }
                    }
                }
                catch (Exception ex)
                {

                }
                // Reached when the update chain succeeds or when an exception was swallowed above;
                // every early return skips it.
                csLog.writeLog(0, "Application.Run()", "");
                Application.Run(new frmMain());
            }
        }
    }
}
