// A stand-in for the support framework's single-instance check: only the member the program calls.
using System.Diagnostics;

namespace HP.SupportFramework.UI.Utilities
{
    public static class SingleInstance
    {
        /// <summary>
        /// True when another process with this process's name is running.
        /// </summary>
        public static bool isTaskRunning()
        {
            Process current = Process.GetCurrentProcess();
            foreach (Process process in Process.GetProcessesByName(current.ProcessName))
            {
                if (process.Id != current.Id)
                    return true;
            }
            return false;
        }
    }
}
