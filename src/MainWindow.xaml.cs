/*
 * Builds the host window hidden, sizes it for the UI language, and shows it only when a network
 * connection is available, after the translations are loaded. The window binds to itself, so its
 * title, zoom, close command and content come from its own properties. The content is a single
 * NPSFeedback control made on first use. Escape or Alt+F4 shuts the whole application down.
 */
using HP.SupportFramework.UI.Utilities;
using BririDex.Model;
using BririDex.Views;
using System.ComponentModel;
using System.Net.NetworkInformation;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using HP.SupportFramework.UI.ViewModel;
using HP.SupportFramework.UI;
using HP.SupportFramework.Localization;
using HP.SupportFramework.Common.AppProperties;

namespace BririDex
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, INotifyPropertyChanged
    {
        #region Constructor
        public MainWindow()
        {
            InitializeComponent();

            // Starts hidden and out of the taskbar; only the network check below makes it visible.
            this.Visibility = Visibility.Hidden;
            ShowInTaskbar = false;

            //Xaml file has problems on width/height for multiple languages, so do it by setting by code.
            int Height = 460;
            // The defaults of 620 by 460 apply to any language not listed, and each case group
            // overrides them. For example, "de-DE" gives 640 by 510, while the "en-US" group only
            // lowers the height to 470 and keeps the width of 620.
            int Width = 620;
            switch (SupportAssistantCommon.UILanguage)
            {

                //640x510 (bg-BG, de-DE, el-GR, hu-HU, it-IT, lv-LV, uk-UA)
                case "bg-BG":
                case "de-DE":
                case "el-GR":
                case "hu-HU":
                case "it-IT":
                case "lv-LV":
                case "uk-UA":
                    Width = 640;
                    Height = 510;
                    break;

                //630x500 (pl-PL, pt-PT, ro-RO, ru-RU)
                case "ru-RU":
                case "pl-PL":
                case "pt-PT":
                case "ro-RO":
                    Width = 630;
                    Height = 500;
                    break;

                //630x490 (cs-CZ,da-DK,es-ES,fi-FI,fr-FR,it-LT,ja-JP,ko-KR,nb-NO,pt-BR,sk-SK)
                case "ko-KR":
                case "ja-JP":
                case "cs-CZ":
                case "da-DK":
                case "es-ES":
                case "fi-FI":
                case "fr-FR":
                case "it-LT":
                case "nb-NO":
                case "pt-BR":
                case "sk-SK":
                    Width = 630;
                    Height = 490;
                    break;
                //630x480 (nl-NL,et-EE,he-IL,hr-HR, sl-SI,sr-BA, sv-SE, th-TH,tr-TR)
                case "nl-NL":
                case "et-EE":
                case "he-IL":
                case "hr-HR":
                case "sl-SI":
                case "sr-BA":
                case "sv-SE":
                case "th-TH":
                case "tr-TR":
                    Height = 480;
                    Width = 630;
                    break;

                //620x470 (ar-SA, en-US, zh-CN,zh-HK,zh-TW)
                case "ar-SA":
                case "en-US":
                case "zh-CN":
                case "zh-HK":
                case "zh-TW":
                    Height = 470;
                    break;

                default:
                    break;
            }

            this.Height = Height;
            this.Width = Width;
            // The minimum size equals the chosen size, so the user cannot shrink the window below
            // the per-language layout.
            this.MinHeight = Height;
            this.MinWidth = Width;
            // Topmost is held only until the Loaded handler clears it, so the window first appears
            // in front without staying above other windows.
            Topmost = true;
            Loaded += MainWindow_Loaded;
            resourceWindow.InitializeWindow(this);

            if (SupportAssistantCommon.IsBidirectionalLanguage)
            {
                this.FlowDirection = FlowDirection.RightToLeft;
            }

            // Without a network, the constructor leaves the window hidden and sets neither the
            // translations nor a DataContext.
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                AppTranslation.SetTranslationFiles();

                this.Visibility = Visibility.Visible;
                ShowInTaskbar = true;


                // Binding to itself lets the XAML reach ZoomViewer, CloseApp, ResourceTitle and
                // AppContent.
                this.DataContext = this;
            }
        }
        #endregion

        void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            Topmost = false;

            if (SupportAssistantCommon.IsBidirectionalLanguage)
            {
                this.FlowDirection = FlowDirection.RightToLeft;
            }
        }

        public void ShowWindowAsActive()
        {
            resourceWindow.ActiveWindow();
        }

        #region Property

        private double _zoomValue = 0.85;
        public double ZoomViewer
        {
            get { return _zoomValue; }
            set
            {
                // PropertyChanged is raised only on a real change, so setting the same zoom twice
                // notifies once.
                if (value != _zoomValue)
                {
                    _zoomValue = value;
                    OnPropertyChanged("ZoomViewer");
                }
            }
        }

        private RelayCommand _closeCommand;

        public RelayCommand CloseApp
        {
            get
            {
                // The command is created on first access and reused, so every binding gets the
                // same instance; its parameter is ignored.
                if (_closeCommand == null)
                {
                    _closeCommand = new RelayCommand((param) => OnCloseApp());
                }
                return _closeCommand;
            }
        }

        #endregion        

        void OnCloseApp()
        {
            // Shutting down the Application ends the app, not just this window.
            Application.Current.Shutdown();
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // While Alt is held, WPF reports F4 in SystemKey rather than Key, which is why that
            // field is checked.
            if (Keyboard.IsKeyDown(Key.Escape) || (Keyboard.Modifiers == ModifierKeys.Alt && e.SystemKey == Key.F4))
            {
                OnCloseApp();
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
        }

        // Window Title
        private string _resourceTitle = null;
        public string ResourceTitle
        {
            get
            {
                // Looked up once through the library's Translations, not AppTranslation, and then
                // cached; only a null value triggers a new lookup.
                if (_resourceTitle == null) { _resourceTitle = Translations.Instance.GetTranslationFromKey("HLP_Title_AboutHPSA"); }
                return _resourceTitle;
            }
        }

        private UserControl _currentusercontrol = null;
        public UserControl AppContent
        {
            get
            {
                // The feedback control is made once and returned on each later get.
                if (_currentusercontrol == null)
                {
                    _currentusercontrol = new NPSFeedback();
                }

                return _currentusercontrol;
            }
        }

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            // Copying the handler first keeps a subscriber removed on another thread from causing
            // a null call between the check and the invoke.
            PropertyChangedEventHandler handler = this.PropertyChanged;

            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
