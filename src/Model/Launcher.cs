/*
 * Builds the survey address by appending the query string passed on the command line to a
 * redirector base URL, which a registry value can override.
 */
using HP.SupportFramework.Common.AppProperties;
using HP.SupportFramework.Common.Security;
using Microsoft.Win32;
using System;
using System.Net;
using System.Windows;

namespace BririDex.Model
{
    class Launcher
    {
        private static string LanguageCode = null;
        internal static string getNPSRedirectorURL()
        {
            string RedirectorURL = "https://redirector.example/Common/npcRedirectorPage.asp";

            try
            {
                // Any registry failure is swallowed, leaving the built-in base URL in place.
                using (RegistryKey localKey = Registry.LocalMachine.OpenSubKey(@"Software\" + SharedCommon.Set64BitPath() + "MellaDor\\HPSATest"))
                    if (localKey != null)
                    {
                        var value = localKey.GetValue("RedirectServer");
                        if (value != null)
                        {
                            RedirectorURL = (String)value;
                        }
                    }
            }
            catch
            {
            }

            // Without the startup argument there is nothing to send, so an empty string is
            // returned.
            string url = Application.Current.Properties["url"]?.ToString();
            if (string.IsNullOrEmpty(url))
                return string.Empty;

            if (!url.StartsWith("?"))
                url = "?" + url;

            // Only a decoded copy is searched for the language, and the returned address keeps the
            // query as given. The match is case-sensitive, hence the second try with "Lc=".
            string decodedQuery = WebUtility.UrlDecode(url);
            int langIndex = decodedQuery.IndexOf("LC=");

            // for csplus
            if (langIndex == -1)
                langIndex = decodedQuery.IndexOf("Lc=");

            // The query always starts with "?", so the code cannot sit at index 0. The five
            // characters after "LC=" are kept, e.g. "en-US", or fewer where the query ends sooner.
            if (langIndex > 0)
            {
                // For example, "a=1&LC=fr-FR" becomes "?a=1&LC=fr-FR", where the index is 5, and
                // the five characters from position 8 give "fr-FR".
                LanguageCode = decodedQuery.Substring(langIndex + 3, Math.Min(5, decodedQuery.Length - langIndex - 3));
            }

            return RedirectorURL + url;
        }
    }
}
