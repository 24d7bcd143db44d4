// A stand-in for the support framework's translations: only the members the program calls, with
// its texts in Translations.resx beside this file.
using System.Globalization;
using System.Resources;
using HP.SupportFramework.Common.AppProperties;

namespace HP.SupportFramework.Localization
{
    public class Translations
    {
        public static Translations Instance { get; } = new Translations();

        private readonly ResourceManager _resources = new ResourceManager("HP.SupportFramework.Translations", typeof(Translations).Assembly);

        /// <summary>
        /// The text for the key in the UI language; the neutral texts are en-US.
        /// </summary>
        public string GetTranslationFromKey(string key)
        {
            return _resources.GetString(key, CultureInfo.GetCultureInfo(SupportAssistantCommon.UILanguage));
        }
    }
}
