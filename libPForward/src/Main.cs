using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace libPForward
{
    // SKELETON (issue 8 fills it)
    public class Main
    {
        public static Point Location { get; set; }
        public RouteSetting SetRoute { get; set; }
        public string Route_IP { get; set; }
        public List<PFData> List { get; set; }
        public WebBrowser RoutePage { get; set; }
        public bool Exit { get; set; }

        public event Action<string> PForwardCompleteData;
        public event Action PageOpen;
        public event Action SetPFComplete;
        public event Action SetPageOpen;
        public event Action<int> SetPForwardFaile;
        public event OPenPageDelegate SetDataPageOpen;
        public event GetWanIPCheck GetWanIPCompleted;

        public void OnPForwardCompleteData(string port) { throw new NotImplementedException("issue 8"); }
        public void StatePageOpen() { throw new NotImplementedException("issue 8"); }
        public void ResetPageEvent() { throw new NotImplementedException("issue 8"); }
        public void SetRoutePF(string name, string ipAddr, string port) { throw new NotImplementedException("issue 8"); }
        public void SetDataPageOpenDele() { throw new NotImplementedException("issue 8"); }
    }

    public class RouteSetting
    {
        public event Action<string> SetPForwardData;
        public Main main { get; set; }
        public string WenIpFullPath { get; set; }
        public string defGateway { get; set; }
        public string GetRoutePath(string routeIp) { throw new NotImplementedException("issue 8"); }
    }

    public static class RouteFactory
    {
        public static RouteSetting GetRouteSetting(RouteType route) { throw new NotImplementedException("issue 8"); }
    }
}
