// A stand-in for the support framework's debug log: only the members the program calls.
using System.Diagnostics;

namespace HP.SupportFramework.Common.Utilities
{
    public static class DebugLog
    {
        private static string _appName;

        public static bool IsDebug { get; private set; }

        public static void Init(string appName, bool isDebug, bool unused)
        {
            _appName = appName;
            IsDebug = isDebug;
        }

        public static void LogDebugMessage(string message)
        {
            Trace.WriteLine(message, _appName);
        }
    }
}
