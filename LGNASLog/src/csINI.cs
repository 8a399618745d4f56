using System;
using System.Collections.Generic;
using System.IO;

namespace LGNASLog
{
    /// <summary>
    /// Reads and writes ini text in managed code. The implicit file is LGNASInsW.ini in the data
    /// folder (csCommon.g_Get_DataDir). Sections and keys match case-insensitively; a missing
    /// file, section or key reads "".
    /// </summary>
    public static class csINI
    {
        public static string IniPath
        {
            get { return csCommon.g_Get_DataDir() + @"\LGNASInsW.ini"; }
        }

        public static string getINI(string section, string key)
        {
            return get_infoSizeini(section, key, IniPath);
        }

        public static string get_infoSizeini(string section, string key, string iniPath)
        {
            try
            {
                if (File.Exists(iniPath))
                {
                    return getINIFromText(File.ReadAllText(iniPath), section, key);
                }
            }
            catch (Exception ex)
            {
            }
            return "";
        }

        /// <summary>
        /// A value of ini text (e.g. the server's version.ini); "" when missing.
        /// </summary>
        public static string getINIFromText(string iniText, string section, string key)
        {
            string sSection = "";
            foreach (string sLine in (iniText ?? "").Split('\r', '\n'))
            {
                string s = sLine.Trim();
                if (s.StartsWith("[") && s.EndsWith("]"))
                {
                    sSection = s.Substring(1, s.Length - 2).Trim();
                }
                else if (string.Equals(sSection, section, StringComparison.OrdinalIgnoreCase) && s.Contains("=") && !s.StartsWith(";"))
                {
                    int iPos = s.IndexOf('=');
                    if (string.Equals(s.Substring(0, iPos).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    {
                        return s.Substring(iPos + 1).Trim();
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Sets key in section, adding the section, the key or the file when missing.
        /// </summary>
        public static void SET_INI(string section, string key, string value)
        {
            try
            {
                string sPath = IniPath;
                List<string> lines = new List<string>();
                if (File.Exists(sPath))
                {
                    lines.AddRange(File.ReadAllLines(sPath));
                }
                int iSection = -1;
                int iEnd = lines.Count;
                for (int i = 0; i < lines.Count; i++)
                {
                    string s = lines[i].Trim();
                    if (s.StartsWith("[") && s.EndsWith("]"))
                    {
                        if (iSection >= 0)
                        {
                            iEnd = i;
                            break;
                        }
                        if (string.Equals(s.Substring(1, s.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase))
                        {
                            iSection = i;
                        }
                    }
                    else if (iSection >= 0 && s.Contains("=") && string.Equals(s.Substring(0, s.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    {
                        lines[i] = key + "=" + value;
                        File.WriteAllLines(sPath, lines.ToArray());
                        return;
                    }
                }
                if (iSection < 0)
                {
                    lines.Add("[" + section + "]");
                    iEnd = lines.Count;
                }
                while (iEnd > iSection + 1 && lines[iEnd - 1].Trim() == "")
                {
                    iEnd--;
                }
                lines.Insert(iEnd, key + "=" + value);
                Directory.CreateDirectory(csCommon.g_Get_DataDir());
                File.WriteAllLines(sPath, lines.ToArray());
            }
            catch (Exception ex)
            {
            }
        }
    }
}
