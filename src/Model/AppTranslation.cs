/*
 * Loads the translation XML for the current UI language and looks up strings in it by key, falling
 * back to English.
 */
using System.Windows;
using System.Windows.Data;
using System.Xml;
using HP.SupportFramework.Common.AppProperties;

namespace BririDex.Model
{
    static class AppTranslation
    {
        #region Methods

        /// <summary>                
        /// Selects the translations for the UI language and stores the translations document.
        /// </summary>
        internal static void SetTranslationFiles()
        {
            XmlDataProvider dp = Application.Current.FindResource("App_Trans") as XmlDataProvider;

            // Narrows the data provider to the language's element, e.g. "HPBC_LOCALIZE/fr-FR",
            // while the stored Document still holds the whole XML for lookups.
            dp.XPath = "HPBC_LOCALIZE/" + SupportAssistantCommon.UILanguage;

            Application.Current.Properties["GARBENO_Loc"] = dp.Document;
        }

        internal static string GetTranslationFromKey(string strKey)
        {
            try
            {
                XmlDocument xdoc = (XmlDocument)Application.Current.Properties["GARBENO_Loc"];
                // The path is relative to the root element, e.g. "fr-FR/NPS_Title"; when no node
                // matches, the "en-US" entry is used.
                XmlNode node = xdoc.DocumentElement.SelectSingleNode(SupportAssistantCommon.UILanguage + "/" + strKey);

                if (node == null)
                {
                    node = xdoc.DocumentElement.SelectSingleNode("en-US/" + strKey);
                }

                return node.InnerText;
            }
            catch
            {
                // A missing document, or a key absent in both languages, ends up here and gives an
                // empty string.
                return "";
            }
        }
        #endregion

    }
}
