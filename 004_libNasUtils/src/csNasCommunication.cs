using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace libNasUtils
{
    /// <summary>
    /// Talks to the NAS devices. Protocol: one UDP datagram per request and one per answer, UTF-8
    /// text of "key=value" lines. The search ("cmd=search") goes to appSettings NasSearchAddress
    /// (the broadcast address on a real network) and NasSearchPort; every device answers with its
    /// settings under the NasData field names. A command goes to the address and port the device
    /// answered from, carries "password=" (the admin password) and is answered with "result=" and
    /// the device's settings as it now holds them.
    /// Results: 1 done, -1 wrong admin password, -2 DDNS name held by another device, -3 the device
    /// could not apply it (DDNS: wrong DDNS password for the name), -4 subnet mask refused, -10 the
    /// job was aborted, 0 no answer (or the device is not in the ini).
    /// Job ids for ncAbortJob: 10 search, 1 IP settings, 2 DHCP, 3 DDNS, 4 FTP/UPnP/torrent.
    /// </summary>
    public static class csNasCommunication
    {
        private const int SearchTime = 3000;
        private const int CommandTime = 5000;
        private static readonly Dictionary<int, UdpClient> jobs = new Dictionary<int, UdpClient>();

        /// <summary>
        /// True while the NAS ini is not a finished search of this run: at start and after a
        /// search that was aborted. The page then searches again instead of showing the ini.
        /// </summary>
        public static bool NasSelect = true;

        /// <summary>
        /// Searches the network and writes each device to the ini as it answers. Returns the
        /// number of devices found.
        /// </summary>
        public static int ncGetNasList(string mode)
        {
            csIniData.Clear();
            int count = 0;
            UdpClient udp = StartJob(10);
            try
            {
                // Both settings must be there: no address is assumed.
                IPAddress address = IPAddress.Parse(ConfigurationManager.AppSettings["NasSearchAddress"]);
                int port = int.Parse(ConfigurationManager.AppSettings["NasSearchPort"]);
                udp.EnableBroadcast = true;
                Send(udp, new IPEndPoint(address, port), "cmd=search\nmode=" + mode);
                DateTime end = DateTime.Now.AddMilliseconds(SearchTime);
                IPEndPoint from;
                Dictionary<string, string> answer;
                while ((answer = Receive(udp, end, out from)) != null)
                {
                    if (Get(answer, "cmd") != "search" || Get(answer, "MacAddress").Length == 0) continue;
                    SaveAnswer(Get(answer, "MacAddress").Replace(":", "").Replace("-", ""), answer, from);
                    count++;
                }
                NasSelect = false;
            }
            catch
            {
                NasSelect = true;
            }
            finally
            {
                EndJob(10, udp);
            }
            csLog.LogWriter("ncGetNasList", count.ToString());
            return count;
        }

        /// <summary>
        /// Stops the running job with that id; its call returns -10 (the search returns what it
        /// found so far).
        /// </summary>
        public static int ncAbortJob(int jobId)
        {
            UdpClient udp;
            lock (jobs)
            {
                if (!jobs.TryGetValue(jobId, out udp)) return 0;
                jobs.Remove(jobId);
            }
            udp.Close();
            return 1;
        }

        /// <summary>
        /// Sends the IP settings held in the ini section (the page saves its edits there first).
        /// </summary>
        public static int ncSetNASInfo(string section, string adminPwd)
        {
            NasData nas = csIniData.GetNasData(section);
            return Command(1, section, adminPwd, "cmd=setip\nIpAddress=" + nas.IpAddress + "\nSubNetMask=" + nas.SubNetMask
                + "\nGateway=" + nas.Gateway + "\nPrimaryDns=" + nas.PrimaryDns + "\nSecondDns=" + nas.SecondDns);
        }

        public static int ncSetDHCP(string section, string adminPwd)
        {
            return Command(2, section, adminPwd, "cmd=dhcp");
        }

        public static int ncSetDDNS(string section, string adminPwd, string ddnsId, string ddnsPwd)
        {
            return Command(3, section, adminPwd, "cmd=ddns\nid=" + ddnsId + "\nddnspassword=" + ddnsPwd);
        }

        public static int ncEnableFTP(string section, string adminPwd, bool enable)
        {
            return Command(4, section, adminPwd, "cmd=ftp\nenable=" + (enable ? "1" : "0"));
        }

        public static int ncEnableUPNP(string section, string adminPwd, bool enable)
        {
            return Command(4, section, adminPwd, "cmd=upnp\nenable=" + (enable ? "1" : "0"));
        }

        public static int ncEnableTorrent(string section, string adminPwd, bool enable)
        {
            return Command(4, section, adminPwd, "cmd=torrent\nenable=" + (enable ? "1" : "0"));
        }

        /// <summary>
        /// Sends one command and waits for the answer. On 1 the device's settings are written to
        /// its ini section.
        /// </summary>
        private static int Command(int jobId, string section, string adminPwd, string request)
        {
            string address = csIniData.GetValue(section, "Address");
            string port = csIniData.GetValue(section, "Port");
            if (address.Length == 0 || port.Length == 0) return 0;

            int result = 0;
            UdpClient udp = StartJob(jobId);
            try
            {
                IPEndPoint to = new IPEndPoint(IPAddress.Parse(address), int.Parse(port));
                Send(udp, to, request + "\npassword=" + adminPwd);
                IPEndPoint from;
                Dictionary<string, string> answer = Receive(udp, DateTime.Now.AddMilliseconds(CommandTime), out from);
                if (answer != null && int.TryParse(Get(answer, "result"), out result) && result == 1)
                {
                    SaveAnswer(section, answer, from);
                }
            }
            catch
            {
                // Closed by ncAbortJob.
                result = -10;
            }
            finally
            {
                EndJob(jobId, udp);
            }
            csLog.LogWriter("NasCommand", request.Split('\n')[0] + "_" + result.ToString());
            return result;
        }

        private static UdpClient StartJob(int jobId)
        {
            UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Any, 0));
            lock (jobs)
            {
                jobs[jobId] = udp;
            }
            return udp;
        }

        private static void EndJob(int jobId, UdpClient udp)
        {
            lock (jobs)
            {
                UdpClient current;
                if (jobs.TryGetValue(jobId, out current) && current == udp) jobs.Remove(jobId);
            }
            udp.Close();
        }

        private static void Send(UdpClient udp, IPEndPoint to, string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            udp.Send(data, data.Length, to);
        }

        /// <summary>
        /// The next datagram before the given time, or null. Waits in short steps so that
        /// ncAbortJob (which closes the socket) ends the wait with an exception.
        /// </summary>
        private static Dictionary<string, string> Receive(UdpClient udp, DateTime end, out IPEndPoint from)
        {
            from = null;
            while (DateTime.Now < end)
            {
                if (!udp.Client.Poll(100000, SelectMode.SelectRead)) continue;
                byte[] data = udp.Receive(ref from);
                Dictionary<string, string> answer = new Dictionary<string, string>();
                foreach (string line in Encoding.UTF8.GetString(data).Split('\n'))
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0) answer[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
                return answer;
            }
            return null;
        }

        /// <summary>
        /// Writes what the device reported, and where it answered from, into its ini section.
        /// </summary>
        private static void SaveAnswer(string section, Dictionary<string, string> answer, IPEndPoint from)
        {
            answer.Remove("cmd");
            answer.Remove("result");
            answer["Address"] = from.Address.ToString();
            answer["Port"] = from.Port.ToString();
            csIniData.SetSection(section, answer);
        }

        private static string Get(Dictionary<string, string> keys, string key)
        {
            string value;
            return keys.TryGetValue(key, out value) ? value : "";
        }
    }
}
