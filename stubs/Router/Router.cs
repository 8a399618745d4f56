// Stand-in for a home router's web admin pages, the ones libPForward drives through the browser.
// GET /portforward.html shows the port-forward form (id "pfform", fields name, ip, port) and the
// saved rules (table "rules"); POST /portforward.html adds the rule it is sent (port 1-65535 and
// an IP address, else the page says why and adds nothing) and shows the page again.
// GET /status.html shows the router's WAN address (cell "wanip").
// Start: mono Router.exe [address:port] [wanIp]
//   address:port defaults to 127.0.0.1:47895, wanIp to 127.0.0.1 (both on 127.0.0.0/8).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace Router
{
    public class csRouterServer
    {
        public const string DefaultAddress = "127.0.0.1:47895";

        private readonly HttpListener listener = new HttpListener();

        /// <summary>
        /// The saved rules (name, LAN address, port), in the order they were added.
        /// </summary>
        public readonly List<string[]> Rules = new List<string[]>();

        public string WanIP;

        public csRouterServer(string address, string wanIp)
        {
            this.WanIP = wanIp;
            this.listener.Prefixes.Add("http://" + address + "/");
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
            string path = ctx.Request.Url.AbsolutePath.ToLowerInvariant();
            if (path == "/portforward.html" || path == "/")
            {
                string message = "";
                if (ctx.Request.HttpMethod == "POST")
                {
                    string form;
                    using (StreamReader reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    {
                        form = reader.ReadToEnd();
                    }
                    message = this.AddRule(ParseForm(form));
                }
                body = this.PForwardPage(message);
            }
            else if (path == "/status.html")
            {
                body = Page("Status", "<table id=\"status\"><tr><th>WAN IP</th><td id=\"wanip\">" + Enc(this.WanIP) + "</td></tr></table>");
            }
            else
            {
                status = 404;
                body = Page("Not found", "");
            }
            Console.WriteLine("{0} {1} {2}", ctx.Request.HttpMethod, path, status);
            try
            {
                byte[] data = Encoding.UTF8.GetBytes(body);
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = "text/html; charset=utf-8";
                ctx.Response.ContentLength64 = data.Length;
                ctx.Response.OutputStream.Write(data, 0, data.Length);
                ctx.Response.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds the rule in the submitted fields; returns the message the page shows.
        /// </summary>
        public string AddRule(Dictionary<string, string> fields)
        {
            string name, ip, port;
            fields.TryGetValue("name", out name);
            fields.TryGetValue("ip", out ip);
            fields.TryGetValue("port", out port);
            int no;
            IPAddress address;
            if (string.IsNullOrEmpty(name) || !int.TryParse(port, out no) || no < 1 || no > 65535 || !IPAddress.TryParse(ip ?? "", out address))
            {
                return "Rule not saved: name, IP address and port (1-65535) are needed.";
            }
            lock (this.Rules)
            {
                this.Rules.Add(new string[] { name, ip, no.ToString() });
            }
            Console.WriteLine("rule {0} {1} {2}", name, ip, no);
            return "Rule saved.";
        }

        private string PForwardPage(string message)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<p id=\"message\">" + Enc(message) + "</p>\n");
            sb.Append("<form id=\"pfform\" method=\"post\" action=\"/portforward.html\">\n");
            sb.Append("Name <input type=\"text\" id=\"name\" name=\"name\">\n");
            sb.Append("LAN address <input type=\"text\" id=\"ip\" name=\"ip\">\n");
            sb.Append("Port <input type=\"text\" id=\"port\" name=\"port\">\n");
            sb.Append("<input type=\"submit\" value=\"Add\">\n</form>\n");
            sb.Append("<table id=\"rules\">\n<tr><th>Name</th><th>LAN address</th><th>Port</th></tr>\n");
            lock (this.Rules)
            {
                foreach (string[] rule in this.Rules)
                {
                    sb.Append("<tr><td>" + Enc(rule[0]) + "</td><td>" + Enc(rule[1]) + "</td><td>" + rule[2] + "</td></tr>\n");
                }
            }
            sb.Append("</table>");
            return Page("Port forwarding", sb.ToString());
        }

        private static Dictionary<string, string> ParseForm(string form)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            foreach (string pair in form.Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0)
                {
                    fields[WebUtility.UrlDecode(pair.Substring(0, eq))] = WebUtility.UrlDecode(pair.Substring(eq + 1));
                }
            }
            return fields;
        }

        private static string Page(string title, string content)
        {
            return "<html><head><title>" + title + "</title></head><body>\n<h1>" + title + "</h1>\n" + content + "\n</body></html>";
        }

        private static string Enc(string s)
        {
            return WebUtility.HtmlEncode(s ?? "");
        }
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            string address = args.Length > 0 ? args[0] : csRouterServer.DefaultAddress;
            string wan = args.Length > 1 ? args[1] : "127.0.0.1";
            csRouterServer server = new csRouterServer(address, wan);
            server.Start();
            Console.WriteLine("Router admin pages on http://{0}/ (WAN IP {1})", address, wan);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
