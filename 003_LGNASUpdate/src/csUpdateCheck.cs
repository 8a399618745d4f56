using System;
using System.Diagnostics;
using System.IO;
using LGNASLog;

namespace LGNASUpdate
{
    public class csUpdateCheck
    {
        /// <summary>
        /// Whether AppExit has run.
        /// </summary>
        public static bool Exited { get; private set; }

        /// <summary>
        /// Reads the offered version ([userinfo] filever of the server's version.ini, saved in
        /// csInfo.DataPath) into csInfo.UpdateVersion; true when it is newer than the installed
        /// one (ini [userinfo] filever).
        /// </summary>
        public bool CHK_VersionCompare()
        {
            try
            {
                csInfo.UpdateVersion = "";
                if (csServer.DownloadFile("version.ini", csInfo.DataPath + @"\version.ini"))
                {
                    csInfo.UpdateVersion = csINI.get_infoSizeini("userinfo", "filever", csInfo.DataPath + @"\version.ini");
                }
                string installed = csINI.getINI("userinfo", "filever");
                csLog.writeLog(1, "CHK_VersionCompare", installed + "," + csInfo.UpdateVersion);
                return csUpdateList.IsNewerVersion(csInfo.UpdateVersion, installed);
            }
            catch (Exception ex)
            {
                csLog.writeLog(1, "CHK_VersionCompare", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Fetches update.dat and filedate.ini from the server into csInfo.DataPath.
        /// </summary>
        public bool Default_File_Down()
        {
            try
            {
                Directory.CreateDirectory(csInfo.DataPath);
                return csServer.DownloadFile("update.dat", csInfo.DataPath + @"\update.dat")
                    && csServer.DownloadFile("filedate.ini", csInfo.DataPath + @"\filedate.ini");
            }
            catch (Exception ex)
            {
                csLog.writeLog(1, "Default_File_Down", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The number of files in update.dat that need updating, and their total size.
        /// </summary>
        public int Get_update_Count(out double totalSize)
        {
            int count = 0;
            totalSize = 0;
            try
            {
                foreach (string[] item in csUpdateList.ReadList(csInfo.DataPath + @"\update.dat"))
                {
                    if (csUpdateList.NeedsUpdate(item[0], item[1], csInfo.DataPath + @"\filedate.ini"))
                    {
                        count++;
                        totalSize += Convert.ToDouble(csINI.get_infoSizeini("sizeinfo", item[0], csInfo.DataPath + @"\filedate.ini"));
                    }
                }
            }
            catch (Exception ex)
            {
                csLog.writeLog(1, "Get_update_Count", ex.Message);
            }
            return count;
        }

        /// <summary>
        /// Ends the tool and hands on, once: after a successful update to the launcher (which checks
        /// again), otherwise to the wizard. A successful self update first puts the downloaded
        /// "*.new" files in place. The caller closes the window; Program does not show it when
        /// this ran in its constructor.
        /// </summary>
        public void AppExit(bool success, bool selfUpdate)
        {
            csLog.writeLog(1, "AppExit", success.ToString() + "," + selfUpdate.ToString());
            if (Exited)
            {
                return;
            }
            Exited = true;

            if (success && selfUpdate)
            {
                foreach (string f in Directory.GetFiles(Environment.CurrentDirectory, "*.new"))
                {
                    try
                    {
                        string target = f.Substring(0, f.Length - 4);
                        if (File.Exists(target)) { File.Delete(target); }
                        File.Move(f, target);
                    }
                    catch (Exception ex)
                    {
                        csLog.writeLog(1, "AppExit", ex.Message);
                    }
                }
            }

            Run_Program(Environment.CurrentDirectory + (success ? @"\LGNASStart.exe" : @"\LGNASInsW.exe"));
        }

        /// <summary>
        /// Starts a program of the install folder; under Mono through mono.
        /// </summary>
        private static void Run_Program(string path)
        {
            try
            {
                if (!File.Exists(path))
                {
                    return;
                }
                ProcessStartInfo psi = new ProcessStartInfo(path);
                if (Type.GetType("Mono.Runtime") != null)
                {
                    psi = new ProcessStartInfo("mono", "\"" + path.Replace('\\', '/') + "\"");
                }
                psi.UseShellExecute = false;
                psi.WorkingDirectory = Environment.CurrentDirectory;
                Process.Start(psi);
            }
            catch (Exception ex)
            {
                csLog.writeLog(1, "Run_Program", ex.Message);
            }
        }
    }
}
