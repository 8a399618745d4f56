using System;
using System.Configuration;
using System.IO;
using System.Net;

namespace LGNASLog
{
    /// <summary>
    /// The update server (appSettings "UpdateServer"): version.ini, update.dat, filedate.ini and
    /// data/&lt;files&gt; below its address.
    /// </summary>
    public static class csServer
    {
        public static string Site
        {
            get
            {
                string sSite = ConfigurationManager.AppSettings["UpdateServer"];
                return sSite == null ? "" : sSite.Trim().TrimEnd('/');
            }
        }

        private static string url(string relPath)
        {
            return Site + "/" + relPath.Replace('\\', '/').TrimStart('/');
        }

        /// <summary>
        /// The text of a server file, "" on failure.
        /// </summary>
        public static string GetString(string relPath)
        {
            try
            {
                using (WebClient wc = new WebClient())
                {
                    return wc.DownloadString(url(relPath));
                }
            }
            catch (Exception ex)
            {
                return "";
            }
        }

        /// <summary>
        /// Saves a server file to localPath (creating its folder).
        /// </summary>
        public static bool DownloadFile(string relPath, string localPath)
        {
            try
            {
                int iPos = localPath.LastIndexOfAny(new char[] { '\\', '/' });
                if (iPos > 0)
                {
                    Directory.CreateDirectory(localPath.Substring(0, iPos));
                }
                using (WebClient wc = new WebClient())
                {
                    wc.DownloadFile(url(relPath), localPath);
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
    }
}
