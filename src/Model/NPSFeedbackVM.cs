/*
 * View model for the feedback prompt that supplies translated texts and three commands. Accepting
 * opens the address from Launcher in the default handler and then exits the process, while closing
 * exits at once. The link starts a signature-checked helper program with a privacy context.
 * English UIs show a fixed privacy sentence, and other languages show a privacy button instead.
 */
using System;
using System.Diagnostics;
using System.Windows.Input;
using HP.SupportFramework.UI.ViewModel;
using HP.SupportFramework.Common.AppProperties;
using HP.SupportFramework.Localization;
using HP.SupportFramework.Common.Security;
using System.Threading;

namespace BririDex.Model
{
    public class NPSFeedbackVM : ViewModelBase
    {
        public ICommand AcceptSurveyCommand { get; set; }
        public ICommand CloseCommand { get; set; }
        private bool _ShowPrivacyButton = true;
        private bool _ShowPrivacyText;
        public ICommand LinkBtn { get; set; }
        public NPSFeedbackVM()
        {
            this.AcceptSurveyCommand = new RelayCommand((param) => this.AcceptSurvey(param));
            this.CloseCommand = new RelayCommand((param) => this.CloseWindow(param));
            this.LinkBtn = new RelayCommand((param) => this.ShowPrivacyWindow(param));

            string uiculture = SupportAssistantCommon.UILanguage;
            // Expects a culture name with a hyphen, e.g. "en-US" gives "en".
            string uilanguage = uiculture.Substring(0, uiculture.IndexOf("-"));

            // Exactly one of the two privacy elements is shown: the text for English, the button
            // for every other language.
            ShowPrivacyText = uilanguage == "en";
            ShowPrivacyButton = !ShowPrivacyText;
        }

        private void ShowPrivacyWindow(object param)
        {
            OpenLauncher("hpprivacy");
        }

        private void OpenLauncher(string context)
        {
            try
            {
                String launcherFilePath = SupportAssistantCommon.ProgramFilesPath + @"\HP\HP Support Framework\Resources\HPSALauncher.exe";
                // An executable that fails the signature check is not started, and nothing is
                // reported.
                if (!Validation.VerifyHPSignature(launcherFilePath))
                    return;

                Process p = new Process();
                // The context string is passed as the only argument, and any failure to start is
                // swallowed below.
                p.StartInfo = new ProcessStartInfo { FileName = launcherFilePath, WindowStyle = ProcessWindowStyle.Hidden, CreateNoWindow = true, Arguments = context };
                p.Start();
            }
            catch
            {
            }
        }

        private void AcceptSurvey(Object param)
        {
            var RedirectorURL = Launcher.getNPSRedirectorURL();

            if (FieldValidator.IsValidURLWithQuery(RedirectorURL))
            {
                // Process.Start with a URL hands it to the shell's default handler; an empty or
                // rejected address is skipped, but the app still exits with code 0.
                Process.Start(RedirectorURL);
            }

            // Wait 20 milliseconds, then close the app
            Thread.Sleep(20);

            Environment.Exit(0);
        }
        private void CloseWindow(Object param)
        {
            Environment.Exit(0);
        }

        public bool ShowPrivacyButton
        {
            get { return _ShowPrivacyButton; }
            set { SetProperty(ref _ShowPrivacyButton, value); }
        }
        public bool ShowPrivacyText
        {
            get { return _ShowPrivacyText; }
            set { SetProperty(ref _ShowPrivacyText, value); }
        }

        /// <summary>
        /// Each text is looked up again on every get, and a missing key yields an empty string.
        /// </summary>
        public string FeedbackDesc { get { return AppTranslation.GetTranslationFromKey("NPS_Description"); } }

        public string FeedbackTime { get { return AppTranslation.GetTranslationFromKey("NPS_Time"); } }

        public string NPSDesc { get { return AppTranslation.GetTranslationFromKey("NPS_Desc"); } }

        /// <summary>
        /// Fixed English text, not translated, which fits that the sentence form is shown only for
        /// English.
        /// </summary>
        public string BeforePrivacy { get { return "Fabrikam will aggregate responses to this survey and use them solely to improve Fabrikam service programs. Fabrikam is committed to respecting your privacy in accordance with "; } }

        public string NPSPrivacy { get { return AppTranslation.GetTranslationFromKey("NPS_Privacy"); } }

        /// <summary>
        /// Taken from the library's Translations rather than this app's translation file.
        /// </summary>
        public string Privacy { get { return Translations.Instance.GetTranslationFromKey("Cust_Fbck_loc_privacy_title"); } }

        public string FeedbackTitle { get { return AppTranslation.GetTranslationFromKey("NPS_Title"); } }

        public string NPSSure { get { return AppTranslation.GetTranslationFromKey("NPS_ButtonText1"); } }

        public string NPSNextTime { get { return AppTranslation.GetTranslationFromKey("NPS_ButtonText2"); } }

        /// <summary>
        /// Pack path to an image embedded as a resource in the assembly named before the semicolon.
        /// </summary>
        public string PicturePath { get { return "/GARBENO;Component/hplogo_250x250_0096d6.png"; } }
    }
}
