// Starts the update-server stand-in by hand: UpdateServer.exe [folder] [prefix]
using System;
using System.IO;
using System.Threading;

namespace Stubs
{
    static class Program
    {
        static void Main(string[] args)
        {
            string folder = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "site");
            string prefix = args.Length > 1 ? args[1] : "http://127.0.0.1:47890/";
            if (!prefix.StartsWith("http"))
            {
                prefix = "http://127.0.0.1:" + prefix + "/";
            }
            UpdateServer server = new UpdateServer(folder, prefix);
            server.Log = Console.Out;
            server.Start();
            Console.WriteLine("Update server: " + server.Folder + " at " + server.Prefix);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
