// Stand-in for the update server of the launcher and the updater: plain HTTP (GET/HEAD) serving
// the files of one folder (version.ini, update.dat, filedate.ini, data/...), with Range requests.
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace Stubs
{
    public class UpdateServer
    {
        private HttpListener m_Listener;
        private Thread m_Thread;

        /// <summary>
        /// The served folder.
        /// </summary>
        public string Folder { get; private set; }

        /// <summary>
        /// The listener prefix, e.g. http://127.0.0.1:47890/.
        /// </summary>
        public string Prefix { get; private set; }

        /// <summary>
        /// Where each request is written (none when null).
        /// </summary>
        public TextWriter Log { get; set; }

        public UpdateServer(string folder, string prefix)
        {
            Folder = Path.GetFullPath(folder);
            Prefix = prefix.EndsWith("/") ? prefix : prefix + "/";
        }

        public void Start()
        {
            m_Listener = new HttpListener();
            m_Listener.Prefixes.Add(Prefix);
            m_Listener.Start();
            m_Thread = new Thread(Loop);
            m_Thread.IsBackground = true;
            m_Thread.Start();
        }

        public void Stop()
        {
            try
            {
                m_Listener.Close();
            }
            catch (Exception ex)
            {
            }
        }

        private void Loop()
        {
            while (true)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = m_Listener.GetContext();
                }
                catch (Exception ex)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(delegate { Serve(ctx); });
            }
        }

        private void Serve(HttpListenerContext ctx)
        {
            HttpListenerResponse res = ctx.Response;
            try
            {
                string rel = Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath).TrimStart('/').Replace('\\', '/');
                string path = Path.GetFullPath(Path.Combine(Folder, rel));
                if (Log != null)
                {
                    Log.WriteLine(ctx.Request.HttpMethod + " /" + rel + " " + ctx.Request.Headers["Range"]);
                }
                if (!path.StartsWith(Folder) || !File.Exists(path))
                {
                    res.StatusCode = 404;
                    return;
                }
                byte[] data = File.ReadAllBytes(path);
                long from = 0, to = data.Length - 1;
                string range = ctx.Request.Headers["Range"];
                if (range != null && range.StartsWith("bytes="))
                {
                    string[] parts = range.Substring(6).Split(',')[0].Split('-');
                    if (parts[0] != "")
                    {
                        from = long.Parse(parts[0]);
                        if (parts[1] != "")
                        {
                            to = Math.Min(long.Parse(parts[1]), to);
                        }
                    }
                    else
                    {
                        from = Math.Max(0, data.Length - long.Parse(parts[1]));
                    }
                    if (from > to && data.Length > 0)
                    {
                        res.StatusCode = 416;
                        res.AddHeader("Content-Range", "bytes */" + data.Length);
                        return;
                    }
                    res.StatusCode = 206;
                    res.AddHeader("Content-Range", "bytes " + from + "-" + to + "/" + data.Length);
                }
                res.AddHeader("Accept-Ranges", "bytes");
                res.ContentType = "application/octet-stream";
                long len = Math.Max(0, to - from + 1);
                res.ContentLength64 = len;
                if (ctx.Request.HttpMethod != "HEAD")
                {
                    res.OutputStream.Write(data, (int)from, (int)len);
                }
            }
            catch (Exception ex)
            {
                try
                {
                    res.StatusCode = 500;
                }
                catch (Exception ex2)
                {
                }
            }
            finally
            {
                try
                {
                    res.Close();
                }
                catch (Exception ex)
                {
                }
            }
        }
    }
}
