// Stand-in for the NAS devices on the network, which the wizard finds and sets through
// libNasUtils.csNasCommunication: one UDP datagram of "key=value" lines per request and per answer.
// It plays two devices, each on its own loopback address (also where it answers and listens):
//   NAS-ONE  02:00:00:00:00:11  127.0.0.11  admin password admin1  DDNS nasone.nasddns.example, FTP on
//   NAS-TWO  02:00:00:00:00:12  127.0.0.12  admin password admin2  no DDNS, FTP off
// Both start with mask 255.255.255.0, gateway and DNS 127.0.0.1, UPnP and torrent off.
// The search received on the search address/port (the broadcast on a real network) is answered
// by each device from its own address, port = search port; commands go there. Every command must
// carry the admin password (else result=-1). What a device is told it keeps and reports:
// - setip: it holds the new IP settings (a mask that is not a contiguous dotted mask gives -4, an
//   address that is not a dotted IPv4 address -3) but goes on answering and listening at its own
//   address, so nothing answers at a new IP that differs from it.
// - dhcp: it takes its own address, 255.255.255.0, gateway and DNS 127.0.0.1 from "the DHCP
//   server".
// - ddns id=, ddnspassword=: registers <id>.nasddns.example with that password; an id another
//   device holds gives -2, its own id with another DDNS password -3. Registrations are written to
//   the hosts file as "<name> <address>" lines (read by the port-check stand-in); NAS-ONE holds
//   nasone with DDNS password ddns1 from the start.
// - ftp/upnp/torrent enable=1|0: FTP opens port 21, UPnP the file-view port 9090, torrent 9091
//   (plain TCP listeners that accept and close); the web port 80 is always open.
// Start: mono NasDevice.exe [searchAddress=127.0.0.1] [searchPort=47800] [hostsFile=ddns.hosts]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace NasDevice
{
    /// <summary>
    /// One device: what it holds and the sockets it has open.
    /// </summary>
    public class csDevice
    {
        public string Name, Mac, Address, AdminPassword;
        public string IpAddress, SubNetMask = "255.255.255.0", Gateway = "127.0.0.1", PrimaryDns = "127.0.0.1", SecondDns = "";
        public string DdnsId = "", DdnsPassword = "";
        public bool Dhcp, Ftp, Upnp, Torrent, NewFirmware = true;
        public int HttpPort = 80, FtpPort = 21, AjaxPort = 9090, TorrentPort = 9091;

        internal UdpClient Udp;
        internal readonly Dictionary<int, TcpListener> Open = new Dictionary<int, TcpListener>();

        public csDevice(string name, string mac, string address, string adminPassword)
        {
            Name = name;
            Mac = mac;
            Address = address;
            IpAddress = address;
            AdminPassword = adminPassword;
        }

        public string DdnsName
        {
            get { return DdnsId.Length == 0 ? "" : DdnsId + ".nasddns.example"; }
        }

        /// <summary>
        /// The settings as the device reports them, under the NasData field names.
        /// </summary>
        public string State()
        {
            return "SrvName=" + Name + "\nMacAddress=" + Mac + "\nIpAddress=" + IpAddress + "\nSubNetMask=" + SubNetMask
                + "\nGateway=" + Gateway + "\nPrimaryDns=" + PrimaryDns + "\nSecondDns=" + SecondDns
                + "\nDDNS=" + DdnsName + "\nDdnsEnable=" + B(DdnsId.Length > 0) + "\nFtpEnable=" + B(Ftp)
                + "\nNewNasFW=" + B(NewFirmware) + "\nDhcp=" + B(Dhcp) + "\nUpnpEnable=" + B(Upnp) + "\nTorrentEnable=" + B(Torrent);
        }

        private static string B(bool b)
        {
            return b ? "1" : "0";
        }
    }

    public class csNasDevices
    {
        public readonly List<csDevice> Devices = new List<csDevice>();
        private readonly IPEndPoint search;
        private readonly string hostsFile;
        private UdpClient searchUdp;
        private volatile bool stopped;

        public csNasDevices(string searchAddress, int searchPort, string hostsFile)
        {
            search = new IPEndPoint(IPAddress.Parse(searchAddress), searchPort);
            this.hostsFile = Path.GetFullPath(hostsFile);
            csDevice one = new csDevice("NAS-ONE", "02:00:00:00:00:11", "127.0.0.11", "admin1");
            one.SecondDns = "127.0.0.2";
            one.DdnsId = "nasone";
            one.DdnsPassword = "ddns1";
            one.Ftp = true;
            Devices.Add(one);
            Devices.Add(new csDevice("NAS-TWO", "02:00:00:00:00:12", "127.0.0.12", "admin2"));
        }

        public string HostsFile
        {
            get { return hostsFile; }
        }

        public csDevice this[string name]
        {
            get { return Devices.Find(d => d.Name == name); }
        }

        public void Start()
        {
            searchUdp = Bind(search);
            Listen(searchUdp, null);
            foreach (csDevice d in Devices)
            {
                d.Udp = Bind(new IPEndPoint(IPAddress.Parse(d.Address), search.Port));
                Listen(d.Udp, d);
                SetPort(d, d.HttpPort, true);
                SetPort(d, d.FtpPort, d.Ftp);
                SetPort(d, d.AjaxPort, d.Upnp);
                SetPort(d, d.TorrentPort, d.Torrent);
            }
            WriteHosts();
        }

        public void Stop()
        {
            stopped = true;
            searchUdp.Close();
            foreach (csDevice d in Devices)
            {
                d.Udp.Close();
                foreach (TcpListener l in d.Open.Values) l.Stop();
                d.Open.Clear();
            }
        }

        /// <summary>
        /// Mono's UdpClient(endpoint) would share the port with a second stand-in without a word;
        /// a second one fails here instead.
        /// </summary>
        private static UdpClient Bind(IPEndPoint endPoint)
        {
            UdpClient udp = new UdpClient(AddressFamily.InterNetwork);
            udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, false);
            udp.Client.Bind(endPoint);
            return udp;
        }

        private void Listen(UdpClient udp, csDevice device)
        {
            Thread t = new Thread(delegate()
            {
                while (true)
                {
                    IPEndPoint from = null;
                    byte[] data;
                    try
                    {
                        data = udp.Receive(ref from);
                    }
                    catch
                    {
                        if (stopped) return;
                        continue;
                    }
                    Dictionary<string, string> req = Parse(Encoding.UTF8.GetString(data));
                    try
                    {
                        if (device == null)
                        {
                            // The "broadcast": every device answers from its own socket.
                            if (Get(req, "cmd") != "search") continue;
                            foreach (csDevice d in Devices)
                            {
                                Send(d.Udp, from, "cmd=search\n" + d.State());
                            }
                            Console.WriteLine("search from {0}", from);
                        }
                        else
                        {
                            Send(udp, from, Handle(device, req));
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("{0}: {1}", device == null ? "search" : device.Name, ex.Message);
                    }
                }
            });
            t.IsBackground = true;
            t.Start();
        }

        private string Handle(csDevice d, Dictionary<string, string> req)
        {
            string cmd = Get(req, "cmd");
            int result = 1;
            lock (this)
            {
                bool enable = Get(req, "enable") == "1";
                if (Get(req, "password") != d.AdminPassword)
                {
                    result = -1;
                }
                else if (cmd == "setip")
                {
                    string second = Get(req, "SecondDns");
                    if (second == "...") second = "";
                    if (!IsMask(Get(req, "SubNetMask")))
                    {
                        result = -4;
                    }
                    else if (!IsIp(Get(req, "IpAddress")) || !IsIp(Get(req, "Gateway"))
                        || !IsIp(Get(req, "PrimaryDns")) || (second.Length > 0 && !IsIp(second)))
                    {
                        result = -3;
                    }
                    else
                    {
                        d.IpAddress = Get(req, "IpAddress");
                        d.SubNetMask = Get(req, "SubNetMask");
                        d.Gateway = Get(req, "Gateway");
                        d.PrimaryDns = Get(req, "PrimaryDns");
                        d.SecondDns = second;
                        d.Dhcp = false;
                    }
                }
                else if (cmd == "dhcp")
                {
                    d.Dhcp = true;
                    d.IpAddress = d.Address;
                    d.SubNetMask = "255.255.255.0";
                    d.Gateway = "127.0.0.1";
                    d.PrimaryDns = "127.0.0.1";
                    d.SecondDns = "";
                }
                else if (cmd == "ddns")
                {
                    string id = Get(req, "id");
                    if (id.Length == 0)
                    {
                        result = -3;
                    }
                    else if (Devices.Exists(o => o != d && string.Equals(o.DdnsId, id, StringComparison.OrdinalIgnoreCase)))
                    {
                        result = -2;
                    }
                    else if (string.Equals(d.DdnsId, id, StringComparison.OrdinalIgnoreCase) && d.DdnsPassword != Get(req, "ddnspassword"))
                    {
                        result = -3;
                    }
                    else
                    {
                        d.DdnsId = id;
                        d.DdnsPassword = Get(req, "ddnspassword");
                        WriteHosts();
                    }
                }
                else if (cmd == "ftp")
                {
                    d.Ftp = enable;
                    SetPort(d, d.FtpPort, enable);
                }
                else if (cmd == "upnp")
                {
                    d.Upnp = enable;
                    SetPort(d, d.AjaxPort, enable);
                }
                else if (cmd == "torrent")
                {
                    d.Torrent = enable;
                    SetPort(d, d.TorrentPort, enable);
                }
                else
                {
                    result = -3;
                }
            }
            Console.WriteLine("{0}: {1} {2} -> {3}", d.Name, cmd, Get(req, "enable") + Get(req, "id") + Get(req, "IpAddress"), result);
            return "cmd=" + cmd + "\nresult=" + result + (result == 1 ? "\n" + d.State() : "");
        }

        /// <summary>
        /// Opens (a listener that accepts and closes) or closes a service port on the device's
        /// address.
        /// </summary>
        private static void SetPort(csDevice d, int port, bool open)
        {
            TcpListener l;
            if (d.Open.TryGetValue(port, out l))
            {
                if (open) return;
                l.Stop();
                d.Open.Remove(port);
                return;
            }
            if (!open) return;
            l = new TcpListener(IPAddress.Parse(d.Address), port);
            try
            {
                // Closed and opened again at once (tests) while a checked connection is in TIME_WAIT.
                l.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                l.Start();
            }
            catch (SocketException ex)
            {
                Console.WriteLine("{0}: port {1} not opened: {2}", d.Name, port, ex.Message);
                return;
            }
            d.Open[port] = l;
            Thread t = new Thread(delegate()
            {
                try
                {
                    while (true) l.AcceptTcpClient().Close();
                }
                catch
                {
                }
            });
            t.IsBackground = true;
            t.Start();
        }

        private void WriteHosts()
        {
            StringBuilder sb = new StringBuilder();
            foreach (csDevice d in Devices)
            {
                if (d.DdnsId.Length > 0) sb.AppendFormat("{0} {1}\n", d.DdnsName, d.Address);
            }
            File.WriteAllText(hostsFile, sb.ToString());
        }

        private static bool IsIp(string s)
        {
            string[] parts = s.Split('.');
            if (parts.Length != 4) return false;
            foreach (string p in parts)
            {
                int n;
                if (!int.TryParse(p, out n) || n < 0 || n > 255) return false;
            }
            return true;
        }

        private static bool IsMask(string s)
        {
            if (!IsIp(s)) return false;
            uint m = 0;
            foreach (string p in s.Split('.')) m = (m << 8) | uint.Parse(p);
            uint inv = ~m;
            return (inv & (inv + 1)) == 0;
        }

        private static void Send(UdpClient udp, IPEndPoint to, string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            udp.Send(data, data.Length, to);
        }

        private static Dictionary<string, string> Parse(string text)
        {
            Dictionary<string, string> req = new Dictionary<string, string>();
            foreach (string line in text.Split('\n'))
            {
                int eq = line.IndexOf('=');
                if (eq > 0) req[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
            return req;
        }

        private static string Get(Dictionary<string, string> req, string key)
        {
            string value;
            return req.TryGetValue(key, out value) ? value : "";
        }
    }

    static class Program
    {
        static void Main(string[] args)
        {
            csNasDevices nas = new csNasDevices(args.Length > 0 ? args[0] : "127.0.0.1",
                args.Length > 1 ? int.Parse(args[1]) : 47800, args.Length > 2 ? args[2] : "ddns.hosts");
            nas.Start();
            foreach (csDevice d in nas.Devices)
            {
                Console.WriteLine("{0} {1} at {2}, admin password {3}", d.Name, d.Mac, d.Address, d.AdminPassword);
            }
            Console.WriteLine("DDNS names in {0}", nas.HostsFile);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
