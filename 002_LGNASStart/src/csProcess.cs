/*
 * Wraps process and window operations for the launcher. It can start a program and optionally
 * wait, test whether a process name is running, raise a process's main window, and take ownership
 * of a file and grant the current user full control through takeown and icacls. The name lookup
 * adds mono-hosted programs found through /proc when not on Windows. Every public method catches
 * its own exceptions and reports through its return value.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace LGNASStart
{
    class csProcess
    {
        /// <summary>
        /// variable for window process
        /// </summary>
        private IntPtr hwnd = IntPtr.Zero;
        private const Int32 LWA_COLORKEY = 0x00000001;
        private const Int32 LWA_ALPHA = 0x00000002;

        /// <summary>
        /// Index passed to GetWindowLong and SetWindowLong to select the extended window style.
        /// </summary>
        private const int GWL_EXSTYLE = (-20);
        
        private const int WS_EX_LAYERED = 0x00080000;

        /// <summary>
        /// : Places the window above all non-topmost windows (that is, behind all topmost windows).
        ///   This flag has no effect if the window is already a non-topmost window.
        /// </summary>
        private const Int32 HWND_NOTOPMOST = -2;

        /// <summary>
        /// Places the window above all non-topmost windows. 
        /// </summary>
        private const Int32 HWND_TOPMOST = -1;

        private const int HWND_TOP = 0;

        /// <summary>
        /// Combined with SWP_NOSIZE so SetWindowPos ignores the 0, 0, 10, 10 position and size
        /// arguments and changes only the Z order.
        /// </summary>
        private const uint SWP_NOMOVE = 0x0002;

        private const uint SWP_NOSIZE = 0x0001;

        [DllImport("user32.dll", SetLastError = true)]
        private static extern int GetWindowLong(IntPtr hWnd,int nIndex);
        
        [DllImport("user32.dll")]

        private static  extern int SetWindowLong(IntPtr hWnd,int nIndex, int dwNewLong);
        

        [DllImport("user32.dll")]
        private static  extern bool SetWindowPos(
          IntPtr hWnd, 
          int hWndInsertAfter, 
          int X, 
          int Y, 
          int cx, 
          int cy, 
          uint uFlags);

        
        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr FindWindow(string lpClassName,
           string lpWindowName);

        /// <summary>
        /// Process Run(without threading)
        /// </summary>
        public bool Run_ShellWait(string sPath, string sSilent, bool bWait, ProcessWindowStyle oPWStyle)
        {
            
            // Returns true only when the file exists and Start does not throw. A missing file
            // returns false without starting anything.
            bool bResult = false;
            try
            {
                Process oProcess = new Process();
                if (File.Exists(sPath))
                {
                    // Off Windows a "\" path would give the started program the wrong base folder.
                    oProcess.StartInfo.FileName = sPath.Replace('\\', Path.DirectorySeparatorChar);
                    // A blank sSilent leaves Arguments unset; otherwise the arguments are prefixed
                    // with a space.
                    if (sSilent.Trim() != "")
                    {
                        oProcess.StartInfo.Arguments = " " + sSilent;
                    }
                    oProcess.StartInfo.WindowStyle = oPWStyle;
                    oProcess.Start();

                    if (bWait)
                    {
                        // Polls every 500 ms and pumps the message queue with DoEvents, so a
                        // calling form stays responsive while it waits.
                        while (!oProcess.HasExited)
                        {
                            Thread.Sleep(500);
                            System.Windows.Forms.Application.DoEvents();
                        }
                    }
                    bResult = true;
                }
                oProcess.Dispose();
            }
            catch (Exception ex)
            {
                bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// Process Check
        /// </summary>
        public bool Find_ProcessByName(string sPName)
        {
            bool bResult = false;
            // True when at least one process matches, including mono-hosted matches on non-Windows
            // systems.
            if (GetProcessesByName(sPName).Length >= 1)
            {
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// Process.GetProcessesByName. Under Mono another managed program is named "mono-sgen",
        /// so there the mono processes whose command line runs "&lt;sPName&gt;.exe" are added.
        /// </summary>
        public static Process[] GetProcessesByName(string sPName)
        {
            Process[] oPros = Process.GetProcessesByName(sPName);
            // On Windows, or where /proc does not exist, the plain framework result is returned
            // unchanged.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT || !Directory.Exists("/proc"))
            {
                return oPros;
            }
            System.Collections.Generic.List<Process> oList = new System.Collections.Generic.List<Process>(oPros);
            foreach (string sDir in Directory.GetDirectories("/proc"))
            {
                try
                {
                    int iPid;
                    // Skips non-numeric /proc entries, PIDs already in the list, and processes
                    // whose comm does not start with "mono".
                    if (!int.TryParse(Path.GetFileName(sDir), out iPid) || oList.Exists(p => p.Id == iPid)
                        || !File.ReadAllText(sDir + "/comm").StartsWith("mono"))
                    {
                        continue;
                    }
                    // cmdline is NUL-separated. Index 0 is the runtime itself, so the search
                    // starts at 1. For example, "mono\0/opt/app/LGNASStart.exe\0" splits into
                    // "mono", "/opt/app/LGNASStart.exe" and "", and the second piece matches
                    // "LGNASStart" regardless of case. Backslashes become slashes so Windows-style
                    // paths also yield a file name.
                    string[] sArgs = File.ReadAllText(sDir + "/cmdline").Split('\0');
                    for (int i = 1; i < sArgs.Length; i++)
                    {
                        if (string.Equals(Path.GetFileName(sArgs[i].Replace('\\', '/')), sPName + ".exe", StringComparison.OrdinalIgnoreCase))
                        {
                            oList.Add(Process.GetProcessById(iPid));
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                }
            }
            return oList.ToArray();
        }

        /// <summary>
        /// Process always topmost 
        /// </summary>
        public bool setTopmost(string sPName)
        {
            try
            {
                // Uses the plain framework lookup, so only processes reported under that name are
                // considered.
                Process[] oPros = Process.GetProcessesByName(sPName);
                int temp;
                foreach (Process sPrcs in oPros)
                {
                    if (sPrcs.MainWindowHandle != IntPtr.Zero)
                    {
                        // The extended style is read and written back unchanged.
                        temp = GetWindowLong(sPrcs.MainWindowHandle, GWL_EXSTYLE);
                        SetWindowLong(sPrcs.MainWindowHandle, GWL_EXSTYLE, temp);

                        // Making the window topmost and then non-topmost lifts it above all
                        // non-topmost windows without leaving it pinned on top. Only the first
                        // process with a main window is handled, and the method returns true
                        // whatever happens.
                        SetWindowPos(sPrcs.MainWindowHandle, HWND_TOPMOST, 0, 0, 10, 10, (SWP_NOMOVE | SWP_NOSIZE));
                        SetWindowPos(sPrcs.MainWindowHandle, HWND_NOTOPMOST, 0, 0, 10, 10, (SWP_NOMOVE | SWP_NOSIZE));
                        
                        break;

                    }
                }
            }
            catch (Exception ex)
            {
            }
            return true;
        }

        /// <summary>
        /// Process Right Change 
        /// </summary>
        public bool executeFileRightChange(string strPath)
        {
            
            try
            {
                if (File.Exists(strPath))
                {
                    Process oProcess = new Process();
                    oProcess.StartInfo.FileName = "takeown.exe";
                    // The path is quoted so spaces survive; the arguments become /f "<path>".
                    oProcess.StartInfo.Arguments = "/f \"" + strPath + "\"";
                    oProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    oProcess.Start();
                    // Waits for takeown so icacls runs only after takeown exits with code 0.
                    oProcess.WaitForExit();
                    if (oProcess.ExitCode == 0)
                    {
                        // Full control goes to the user who now owns the file, not to every user.
                        Process oGrant = new Process();
                        oGrant.StartInfo.FileName = "icacls.exe";
                        // Produces arguments such as "<path>" /grant "<domain>\<user>:F". This
                        // process is started without waiting for it to finish.
                        oGrant.StartInfo.Arguments = "\"" + strPath + "\" /grant \"" + Environment.UserDomainName + "\\" + Environment.UserName + ":F\"";
                        oGrant.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        oGrant.Start();
                        oGrant.Dispose();
                    }
                    oProcess.Dispose();
                }
            }
            catch (Exception ex)
            {

            }
            // Returns true on every path, including a missing file or a failed takeown.
            return true;
        }
    }
}
