/*
 * Runs at startup to gate the app. It sets up debug logging, quits when another instance is
 * already running, and quits unless exactly one command-line argument is given. That argument is
 * trimmed and kept in the application properties under "url", where Launcher later reads it to
 * build the survey address.
 */
using System;
using System.Windows;
using HP.SupportFramework.UI.Utilities;
using HP.SupportFramework.Common.Utilities;
using HP.SupportFramework.UI;

namespace BririDex
{
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            DebugLog.Init("GARBENO", false, false);
            if (DebugLog.IsDebug)
            {
                DebugLog.LogDebugMessage("============Begin " + System.Windows.Forms.Application.ProductName + " v" + System.Windows.Forms.Application.ProductVersion + "============");
                DebugLog.LogDebugMessage(Environment.CommandLine);
            }

            if (SingleInstance.isTaskRunning())
            {
                if (DebugLog.IsDebug)
                    DebugLog.LogDebugMessage("GARBENO is already running");

                Environment.Exit(0);
            }

            // Element 0 is the program path, so a length of 2 means exactly one user argument.
            string[] args = Environment.GetCommandLineArgs();
            if (args.Length != 2)
            {
                Environment.Exit(0);
                return;
            }

            string url = args[1];
            if (string.IsNullOrEmpty(url))
            {
                Environment.Exit(0);
                return;
            }

            Current.Properties["url"] = url.Trim();            
        }
    }
}
