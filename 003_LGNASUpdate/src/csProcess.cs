using System;
using System.Diagnostics;
using System.IO;

namespace LGNASUpdate
{
    public class csProcess
    {
        /// <summary>
        /// Ends every running program of that name except this one. Under Mono a program runs as
        /// process "mono"; those are matched by the program file of this folder they have loaded.
        /// </summary>
        public void KIl_APP(string processName)
        {
            int myId = Process.GetCurrentProcess().Id;
            string program = Path.GetFullPath(Environment.CurrentDirectory.Replace('\\', '/') + "/" + processName + ".exe");
            foreach (Process p in Process.GetProcesses())
            {
                try
                {
                    if (p.Id == myId)
                    {
                        continue;
                    }
                    if (p.ProcessName == processName || (p.ProcessName.StartsWith("mono") && Loaded_Files(p.Id).Contains(program + "\n")))
                    {
                        p.Kill();
                        p.WaitForExit(3000);
                    }
                }
                catch (Exception ex)
                {
                    LGNASLog.csLog.writeLog(1, "KIl_APP", ex.Message);
                }
            }
        }

        /// <summary>
        /// The memory map of a process (Linux), which names the files it has loaded.
        /// </summary>
        private static string Loaded_Files(int id)
        {
            string path = "/proc/" + id + "/maps";
            return File.Exists(path) ? File.ReadAllText(path) : "";
        }
    }
}
