namespace libPForward
{
    public class PFData
    {
        public string IpAddr { get; set; }
        public string Name { get; set; }
        public string Port { get; set; }
    }

    public struct RouteType
    {
        public string Company;
        public string Model;
    }

    public delegate void OPenPageDelegate();
    public delegate void GetWanIPCheck(string wanIP);
}
