using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace libNasUtils
{
    /// <summary>
    /// The NAS list ini: one section per device found by the search, named by its MAC address
    /// without separators. Each section holds the NasData fields under their own names, plus the
    /// keys the device reported beyond them and the Address/Port it answered from. Parsed here in
    /// managed code; bools are stored as 1 or 0.
    /// </summary>
    public static class csIniData
    {
        // The search writes on a pool thread while the page reads on the watcher thread.
        private static readonly object iniLock = new object();

        /// <summary>
        /// A folder of its own under the temp folder: the search list is only kept for the run. It
        /// is made here, as the page watches it before the first search writes to it.
        /// </summary>
        public static string NasIniPath
        {
            get { return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "LGNASINSW")).FullName; }
        }

        /// <summary>
        /// All lower case: the page compares it with the lower-cased name of the changed file.
        /// </summary>
        public static string NasIniFileName
        {
            get { return "naslist.ini"; }
        }

        private static string IniFile
        {
            get { return Path.Combine(NasIniPath, NasIniFileName); }
        }

        public static int GetNasCount
        {
            get { return Read().Count; }
        }

        /// <summary>
        /// A section that is not in the ini gives a NasData with only Section set and empty
        /// strings.
        /// </summary>
        public static NasData GetNasData(string section)
        {
            Dictionary<string, string> keys;
            if (!Read().TryGetValue(section ?? "", out keys))
            {
                keys = new Dictionary<string, string>();
            }
            return ToNasData(section, keys);
        }

        /// <summary>
        /// The devices in the order they answered.
        /// </summary>
        public static List<NasData> GetNasLists()
        {
            List<string> order;
            Dictionary<string, Dictionary<string, string>> ini = Read(out order);
            List<NasData> list = new List<NasData>();
            foreach (string name in order)
            {
                list.Add(ToNasData(name, ini[name]));
            }
            return list;
        }

        /// <summary>
        /// Writes every NasData field into the section named by nas.Section; the other keys of the
        /// section stay.
        /// </summary>
        public static void SetNas(NasData nas)
        {
            Dictionary<string, string> keys = new Dictionary<string, string>();
            keys["SrvName"] = nas.SrvName;
            keys["MacAddress"] = nas.MacAddress;
            keys["IpAddress"] = nas.IpAddress;
            keys["SubNetMask"] = nas.SubNetMask;
            keys["Gateway"] = nas.Gateway;
            keys["PrimaryDns"] = nas.PrimaryDns;
            keys["SecondDns"] = nas.SecondDns;
            keys["DDNS"] = nas.DDNS;
            keys["DdnsEnable"] = nas.DdnsEnable ? "1" : "0";
            keys["FtpEnable"] = nas.FtpEnable ? "1" : "0";
            keys["NewNasFW"] = nas.NewNasFW ? "1" : "0";
            SetSection(nas.Section, keys);
        }

        /// <summary>
        /// Empties the ini (the start of each search).
        /// </summary>
        internal static void Clear()
        {
            lock (iniLock)
            {
                File.WriteAllText(IniFile, "");
            }
        }

        /// <summary>
        /// Adds the section, or sets the given keys in it.
        /// </summary>
        internal static void SetSection(string section, Dictionary<string, string> keys)
        {
            lock (iniLock)
            {
                List<string> order;
                Dictionary<string, Dictionary<string, string>> ini = Read(out order);
                Dictionary<string, string> old;
                if (!ini.TryGetValue(section, out old))
                {
                    old = new Dictionary<string, string>();
                    ini[section] = old;
                    order.Add(section);
                }
                foreach (KeyValuePair<string, string> key in keys)
                {
                    old[key.Key] = key.Value ?? "";
                }

                StringBuilder sb = new StringBuilder();
                foreach (string name in order)
                {
                    sb.AppendFormat("[{0}]\r\n", name);
                    foreach (KeyValuePair<string, string> key in ini[name])
                    {
                        sb.AppendFormat("{0}={1}\r\n", key.Key, key.Value);
                    }
                }
                File.WriteAllText(IniFile, sb.ToString());
            }
        }

        internal static string GetValue(string section, string key)
        {
            Dictionary<string, string> keys;
            string value;
            if (Read().TryGetValue(section ?? "", out keys) && keys.TryGetValue(key, out value))
            {
                return value;
            }
            return "";
        }

        private static Dictionary<string, Dictionary<string, string>> Read()
        {
            List<string> order;
            return Read(out order);
        }

        /// <summary>
        /// Sections in file order; lines without '=' outside a header, and ';' comments, are
        /// skipped. A missing file reads as empty.
        /// </summary>
        private static Dictionary<string, Dictionary<string, string>> Read(out List<string> order)
        {
            Dictionary<string, Dictionary<string, string>> ini = new Dictionary<string, Dictionary<string, string>>();
            order = new List<string>();
            string[] lines;
            lock (iniLock)
            {
                if (!File.Exists(IniFile)) return ini;
                lines = File.ReadAllLines(IniFile);
            }
            Dictionary<string, string> current = null;
            foreach (string raw in lines)
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith(";")) continue;
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    string name = line.Substring(1, line.Length - 2);
                    if (!ini.TryGetValue(name, out current))
                    {
                        current = new Dictionary<string, string>();
                        ini[name] = current;
                        order.Add(name);
                    }
                    continue;
                }
                int eq = line.IndexOf('=');
                if (eq <= 0 || current == null) continue;
                current[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
            return ini;
        }

        private static NasData ToNasData(string section, Dictionary<string, string> keys)
        {
            NasData nas = new NasData();
            nas.Section = section;
            nas.SrvName = Get(keys, "SrvName");
            nas.MacAddress = Get(keys, "MacAddress");
            nas.IpAddress = Get(keys, "IpAddress");
            nas.SubNetMask = Get(keys, "SubNetMask");
            nas.Gateway = Get(keys, "Gateway");
            nas.PrimaryDns = Get(keys, "PrimaryDns");
            nas.SecondDns = Get(keys, "SecondDns");
            nas.DDNS = Get(keys, "DDNS");
            nas.DdnsEnable = Get(keys, "DdnsEnable") == "1";
            nas.FtpEnable = Get(keys, "FtpEnable") == "1";
            nas.NewNasFW = Get(keys, "NewNasFW") == "1";
            return nas;
        }

        private static string Get(Dictionary<string, string> keys, string key)
        {
            string value;
            return keys.TryGetValue(key, out value) ? value : "";
        }
    }
}
