namespace libPForward
{
    /// <summary>
    /// One port-forwarding rule: the name it is saved under, the LAN address it goes to and the
    /// port forwarded (the same number outside and inside).
    /// </summary>
    public class PFData
    {
        public string IpAddr { get; set; }
        public string Name { get; set; }
        public string Port { get; set; }
    }

    /// <summary>
    /// The router chosen on the router page, as listed in routetype.xml.
    /// </summary>
    public struct RouteType
    {
        public string Company;
        public string Model;
    }

    /// <summary>
    /// Asks the caller to open the router's status page (RouteSetting.WenIpFullPath).
    /// </summary>
    public delegate void OPenPageDelegate();

    /// <summary>
    /// The WAN address read from the router's status page ("" when it has none).
    /// </summary>
    public delegate void GetWanIPCheck(string wanIP);
}
