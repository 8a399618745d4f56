using System.Net;

namespace LGNASUpdate
{
    public class csServerInfo
    {
        /// <summary>
        /// Lets the downloads pass a proxy as the logged-on user.
        /// </summary>
        public void Web_User_Detect()
        {
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            if (proxy != null)
            {
                proxy.Credentials = CredentialCache.DefaultCredentials;
            }
        }
    }
}
