using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Text.RegularExpressions;

namespace libPForward
{
    /// <summary>
    /// How one router's admin pages are used: where the port-forward form and the status page
    /// are, what the form is filled with, and how the rule list and the WAN address are read.
    /// Written against the plain router admin pages (stubs/Router): the form "pfform" with the
    /// fields name, ip and port, the saved rules as rows of the table "rules", and the WAN
    /// address in the cell "wanip" of the status page.
    /// </summary>
    public class RouteSetting
    {
        /// <summary>
        /// Raised with the port of a rule the router lists after it was submitted.
        /// </summary>
        public event Action<string> SetPForwardData;

        /// <summary>
        /// The Main that drives this router.
        /// </summary>
        public Main main { get; set; }

        /// <summary>
        /// The router address last given to GetRoutePath ("host" or "host:port").
        /// </summary>
        protected string routeIp = "";

        public virtual string PForwardPage
        {
            get { return "/portforward.html"; }
        }

        public virtual string StatusPage
        {
            get { return "/status.html"; }
        }

        public virtual string FormId
        {
            get { return "pfform"; }
        }

        /// <summary>
        /// The router address used when none is found on the network (setting RouterAddress of
        /// the program's config, "" without it).
        /// </summary>
        public string defGateway
        {
            get { return ConfigurationManager.AppSettings["RouterAddress"] ?? ""; }
        }

        /// <summary>
        /// The port-forward page of the router at routeIp, e.g. "127.0.0.1:47895" gives
        /// "http://127.0.0.1:47895/portforward.html". The address is kept for WenIpFullPath.
        /// </summary>
        public string GetRoutePath(string routeIp)
        {
            this.routeIp = routeIp;
            return "http://" + routeIp + this.PForwardPage;
        }

        /// <summary>
        /// The status page showing the WAN address, for the address last given to GetRoutePath.
        /// "" when the router has none.
        /// </summary>
        public virtual string WenIpFullPath
        {
            get { return "http://" + this.routeIp + this.StatusPage; }
        }

        /// <summary>
        /// The form fields (element id and value) for one rule.
        /// </summary>
        public Dictionary<string, string> GetFormValues(PFData data)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            values.Add("name", data.Name);
            values.Add("ip", data.IpAddr);
            values.Add("port", data.Port);
            return values;
        }

        /// <summary>
        /// True when html is the port-forward page (it holds the form).
        /// </summary>
        public bool IsPForwardPage(string html)
        {
            return html != null && html.Contains("id=\"" + this.FormId + "\"");
        }

        /// <summary>
        /// True when the rule list in html holds the rule (name, address and port in one row).
        /// </summary>
        public bool HasRule(string html, PFData data)
        {
            string row = "<tr>\\s*<td>\\s*" + Cell(data.Name) + "\\s*</td>\\s*<td>\\s*" + Cell(data.IpAddr) + "\\s*</td>\\s*<td>\\s*" + Cell(data.Port) + "\\s*</td>";
            return html != null && Regex.IsMatch(html, row, RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Reports the rule's port through SetPForwardData when the router lists it.
        /// </summary>
        public void CheckRule(string html, PFData data)
        {
            if (this.HasRule(html, data) && this.SetPForwardData != null)
            {
                this.SetPForwardData(data.Port);
            }
        }

        /// <summary>
        /// The WAN address shown in html, "" when there is none.
        /// </summary>
        public string GetWanIP(string html)
        {
            Match m = Regex.Match(html ?? "", "id=\"wanip\"[^>]*>\\s*([0-9]{1,3}(\\.[0-9]{1,3}){3})\\s*<");
            return m.Success ? m.Groups[1].Value : "";
        }

        private static string Cell(string value)
        {
            return Regex.Escape(WebUtility.HtmlEncode(value ?? ""));
        }
    }

    /// <summary>
    /// The same port-forward form, but no status page: no WAN address is read and no status page
    /// is offered (ucPForward clears OldRouteStatusPath for this brand).
    /// </summary>
    public class FritzBoxSetting : RouteSetting
    {
        public override string WenIpFullPath
        {
            get { return ""; }
        }
    }

    /// <summary>
    /// Picks the route setting for the router chosen on the router page.
    /// </summary>
    public static class RouteFactory
    {
        /// <summary>
        /// FritzBox gets FritzBoxSetting; every other brand in routetype.xml the plain setting.
        /// </summary>
        public static RouteSetting GetRouteSetting(RouteType route)
        {
            if (route.Company == "FritzBox")
            {
                return new FritzBoxSetting();
            }
            return new RouteSetting();
        }
    }
}
