// Stand-in for the port-check web service that libNasUtils.BlPort.PortState calls (SOAP 1.1,
// binding PortStateSoap, namespace http://tempuri.org/, operation bool StatePort(ip, port)).
// It answers by really connecting to host:port. A name is looked up first in the DDNS hosts file
// the NAS stand-in writes ("<name> <ip>" lines), then resolved as usual.
// Start: mono PortCheck.exe [url] [hostsFile]
//   url defaults to http://127.0.0.1:47880/webportchk/blport.asmx, hostsFile to ddns.hosts.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;

namespace PortCheck
{
    public class csPortCheckServer
    {
        public const string DefaultUrl = "http://127.0.0.1:47880/webportchk/blport.asmx";
        private const string Tempuri = "http://tempuri.org/";
        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";

        private readonly HttpListener listener = new HttpListener();
        private readonly string path;
        private readonly string hostsFile;

        /// <summary>
        /// How long a connect may take before the port counts as closed.
        /// </summary>
        public int ConnectTimeout = 1500;

        public csPortCheckServer(string url, string hostsFile)
        {
            Uri uri = new Uri(url);
            this.path = uri.AbsolutePath;
            this.hostsFile = hostsFile;
            this.listener.Prefixes.Add(uri.GetLeftPart(UriPartial.Authority) + "/");
        }

        public void Start()
        {
            this.listener.Start();
            Thread t = new Thread(this.Run);
            t.IsBackground = true;
            t.Start();
        }

        public void Stop()
        {
            this.listener.Close();
        }

        private void Run()
        {
            while (true)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = this.listener.GetContext();
                }
                catch
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(o => this.Answer(ctx));
            }
        }

        private void Answer(HttpListenerContext ctx)
        {
            int status = 200;
            string body;
            try
            {
                if (ctx.Request.HttpMethod != "POST" || !string.Equals(ctx.Request.Url.AbsolutePath, this.path, StringComparison.OrdinalIgnoreCase))
                {
                    status = 404;
                    body = "";
                }
                else
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(ctx.Request.InputStream);
                    XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
                    ns.AddNamespace("s", SoapNs);
                    ns.AddNamespace("t", Tempuri);
                    XmlNode call = doc.SelectSingleNode("/s:Envelope/s:Body/t:StatePort", ns);
                    if (call == null || (ctx.Request.Headers["SOAPAction"] ?? "").Trim('"') != Tempuri + "StatePort")
                    {
                        throw new InvalidOperationException("Unknown operation");
                    }
                    string host = call.SelectSingleNode("t:ip", ns).InnerText;
                    int port = int.Parse(call.SelectSingleNode("t:port", ns).InnerText);
                    bool open = this.StatePort(host, port);
                    Console.WriteLine("StatePort {0} {1} {2}", host, port, open);
                    body = "<StatePortResponse xmlns=\"" + Tempuri + "\"><StatePortResult>" + (open ? "true" : "false") + "</StatePortResult></StatePortResponse>";
                }
            }
            catch (Exception ex)
            {
                status = 500;
                body = "<soap:Fault><faultcode>soap:Client</faultcode><faultstring>" + SecurityElementEscape(ex.Message) + "</faultstring></soap:Fault>";
            }
            try
            {
                byte[] data = Encoding.UTF8.GetBytes(status == 404 ? "" :
                    "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + SoapNs + "\"><soap:Body>" + body + "</soap:Body></soap:Envelope>");
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = "text/xml; charset=utf-8";
                ctx.Response.ContentLength64 = data.Length;
                ctx.Response.OutputStream.Write(data, 0, data.Length);
                ctx.Response.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// True when a TCP connection to host:port is accepted within ConnectTimeout.
        /// </summary>
        public bool StatePort(string host, int port)
        {
            IPAddress address = this.Resolve(host);
            if (address == null)
            {
                return false;
            }
            using (TcpClient client = new TcpClient(address.AddressFamily))
            {
                try
                {
                    IAsyncResult ar = client.BeginConnect(address, port, null, null);
                    if (!ar.AsyncWaitHandle.WaitOne(this.ConnectTimeout))
                    {
                        return false;
                    }
                    client.EndConnect(ar);
                    return client.Connected;
                }
                catch (SocketException)
                {
                    return false;
                }
            }
        }

        private IPAddress Resolve(string host)
        {
            IPAddress address;
            if (IPAddress.TryParse(host, out address))
            {
                return address;
            }
            if (this.hostsFile != null && File.Exists(this.hostsFile))
            {
                // The last line for a name wins, as the NAS stand-in appends a new registration.
                IPAddress found = null;
                foreach (string line in File.ReadAllLines(this.hostsFile))
                {
                    string[] parts = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    if (parts.Length >= 2 && string.Equals(parts[0], host, StringComparison.OrdinalIgnoreCase) && IPAddress.TryParse(parts[1], out address))
                    {
                        found = address;
                    }
                }
                if (found != null)
                {
                    return found;
                }
            }
            try
            {
                foreach (IPAddress a in Dns.GetHostAddresses(host))
                {
                    if (a.AddressFamily == AddressFamily.InterNetwork)
                    {
                        return a;
                    }
                }
            }
            catch (SocketException)
            {
            }
            return null;
        }

        private static string SecurityElementEscape(string s)
        {
            return System.Security.SecurityElement.Escape(s);
        }
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            string url = args.Length > 0 ? args[0] : csPortCheckServer.DefaultUrl;
            string hosts = args.Length > 1 ? args[1] : "ddns.hosts";
            csPortCheckServer server = new csPortCheckServer(url, hosts);
            server.Start();
            Console.WriteLine("Port check at {0}, DDNS names from {1}", url, Path.GetFullPath(hosts));
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
