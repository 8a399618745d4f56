using System;
using System.Net;

namespace LGNASUpdate
{
    public static class csNetwork
    {
        /// <summary>
        /// Sets csInfo.ConnectServer to whether the update server answers; any HTTP answer counts.
        /// </summary>
        public static void g_CHK_SiteConnect()
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(csInfo.ServerSite + "/version.ini");
                req.Method = "HEAD";
                req.Timeout = 5000;
                using (WebResponse res = req.GetResponse())
                {
                }
                csInfo.ConnectServer = true;
            }
            catch (WebException ex)
            {
                csInfo.ConnectServer = ex.Response != null;
            }
            catch (Exception)
            {
                csInfo.ConnectServer = false;
            }
        }
    }
}
