// A stand-in for the support framework's application properties: only the members the program calls.
using System;
using System.Globalization;

namespace HP.SupportFramework.Common.AppProperties
{
    public static class SupportAssistantCommon
    {
        /// <summary>
        /// The UI culture in language-region form, en-US where the culture names no region.
        /// </summary>
        public static string UILanguage
        {
            get
            {
                string name = CultureInfo.CurrentUICulture.Name;
                return name.Contains("-") ? name : "en-US";
            }
        }

        public static bool IsBidirectionalLanguage
        {
            get { return CultureInfo.GetCultureInfo(UILanguage).TextInfo.IsRightToLeft; }
        }

        public static string ProgramFilesPath
        {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles).TrimEnd('\\'); }
        }
    }
}
