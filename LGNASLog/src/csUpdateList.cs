using System;
using System.Collections.Generic;
using System.IO;

namespace LGNASLog
{
    /// <summary>
    /// The update list rules both the launcher and the updater follow: update.dat lines
    /// "file=DIRTAG[\sub\dir]", sizes in filedate.ini [sizeinfo], and version comparison.
    /// </summary>
    public static class csUpdateList
    {
        /// <summary>
        /// The (file, target) pairs of update.dat, skipping blank lines, ";" comments and lines
        /// without exactly one "=". An unreadable file gives none.
        /// </summary>
        public static List<string[]> ReadList(string datPath)
        {
            List<string[]> list = new List<string[]>();
            try
            {
                foreach (string sLine in File.ReadAllLines(datPath))
                {
                    string s = sLine.Trim();
                    if (s == "" || s.StartsWith(";") || !s.Contains("="))
                    {
                        continue;
                    }
                    string[] sTemp = s.Split('=');
                    if (sTemp.Length == 2)
                    {
                        list.Add(new string[] { sTemp[0].Trim(), sTemp[1].Trim() });
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return list;
        }

        /// <summary>
        /// The installed path of a listed file: the target folder (WIN_DIR, SYS_DIR, SYS64_DIR,
        /// APP_DIR = current directory, any other tag a folder under the system drive root) plus
        /// the sub folder and the file's own name.
        /// </summary>
        public static string TargetFile(string file, string target)
        {
            string sTag = target;
            string sSub = "";
            int iPos = target.IndexOf('\\');
            if (iPos >= 0)
            {
                sTag = target.Substring(0, iPos);
                sSub = target.Substring(iPos);
            }
            string sPath;
            switch (sTag.ToUpperInvariant())
            {
                case "WIN_DIR":
                    sPath = csCommon.g_Get_WindowsDir();
                    break;
                case "SYS_DIR":
                    sPath = csCommon.Win_Sysdir;
                    break;
                case "SYS64_DIR":
                    sPath = csCommon.Win_Sys64dir;
                    break;
                case "APP_DIR":
                    sPath = Environment.CurrentDirectory;
                    break;
                default:
                    sPath = csCommon.g_Get_WindowsDir().Substring(0, 3) + sTag;
                    break;
            }
            string sName = file.Replace('/', '\\');
            sName = sName.Substring(sName.LastIndexOf('\\') + 1);
            return sPath + sSub + @"\" + sName;
        }

        /// <summary>
        /// True when the installed file is missing or its size differs from the size listed in
        /// filedate.ini [sizeinfo] (a file without a listed size always counts).
        /// </summary>
        public static bool NeedsUpdate(string file, string target, string sizeIniPath)
        {
            try
            {
                string sSize = csINI.get_infoSizeini("sizeinfo", file, sizeIniPath);
                FileInfo fi = new FileInfo(TargetFile(file, target));
                return !fi.Exists || sSize == "" || fi.Length != Convert.ToInt64(sSize);
            }
            catch (Exception ex)
            {
                return true;
            }
        }

        /// <summary>
        /// True when offered is a newer version than installed. Dot-separated parts compare as
        /// numbers (missing parts count 0), other parts as text. Nothing offered is never newer;
        /// anything offered is newer than nothing installed.
        /// </summary>
        public static bool IsNewerVersion(string offered, string installed)
        {
            offered = (offered ?? "").Trim();
            installed = (installed ?? "").Trim();
            if (offered == "")
            {
                return false;
            }
            if (installed == "")
            {
                return true;
            }
            string[] sNew = offered.Split('.');
            string[] sOld = installed.Split('.');
            for (int i = 0; i < Math.Max(sNew.Length, sOld.Length); i++)
            {
                string a = i < sNew.Length ? sNew[i].Trim() : "0";
                string b = i < sOld.Length ? sOld[i].Trim() : "0";
                long la, lb;
                int iCmp;
                if (long.TryParse(a, out la) && long.TryParse(b, out lb))
                {
                    iCmp = la.CompareTo(lb);
                }
                else
                {
                    iCmp = string.CompareOrdinal(a, b);
                }
                if (iCmp != 0)
                {
                    return iCmp > 0;
                }
            }
            return false;
        }
    }
}
