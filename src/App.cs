using System;
using System.Collections.Generic;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Activation;
using Windows.ApplicationModel.Background;
using Windows.ApplicationModel.Core;
using Windows.ApplicationModel.Search;
using Windows.Storage;
using Windows.UI.ApplicationSettings;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Navigation;
using Windows.UI.Popups;
using Windows.Data.Json;
using Windows.Security.Cryptography.Core;
using Windows.UI.StartScreen;
using Windows.UI.Notifications;
using Eldelia.Bing_Art_Finder_XamlTypeInfo;
using Windows.UI;
using Windows.UI.Xaml.Markup;
using Windows.UI.Xaml.Data;

namespace Eldelia
{
    /// <summary>
    /// Provides application-specific behavior to supplement the default Application class.
    /// </summary>
    public sealed partial class App : Application, IComponentConnector, IXamlMetadataProvider
    {
        private Frame _RootFrame =null;

        /// <summary>
        /// Initializes the singleton application object.  This is the first line of authored code
        /// executed, and as such is the logical equivalent of main() or WinMain().
        /// </summary>
        public App()
        {
            this.InitializeComponent();
            this.Suspending += OnSuspending;
            this.Resuming += App_Resuming;

            AccessibilitySettings accessibilitySettings = new AccessibilitySettings();

            if (accessibilitySettings.HighContrast)
            {
                string hostTheme = accessibilitySettings.HighContrastScheme;

                if (hostTheme == "High Contrast #1")
                {
                    MyData.HighContrastValue = MyData.HighContrastStyle.Yellow;
                }
                else if (hostTheme == "High Contrast #2")
                {
                    MyData.HighContrastValue = MyData.HighContrastStyle.Green;
                }
                else if (hostTheme == "High Contrast Black")
                {
                    MyData.HighContrastValue = MyData.HighContrastStyle.White;
                }
                else if (hostTheme == "High Contrast White")
                {
                    MyData.HighContrastValue = MyData.HighContrastStyle.Black;
                }
            }
        }

        private void App_Resuming(object sender, object e)
        {
        }

        protected override void OnWindowCreated(WindowCreatedEventArgs args)
        {
            SettingsPane settingsPane = SettingsPane.GetForCurrentView();
            settingsPane.CommandsRequested += OnCommandsRequested;
        }

        private void OnCommandsRequested(
            SettingsPane sender,
            SettingsPaneCommandsRequestedEventArgs args)
        {
            args.Request.ApplicationCommands.Add(new SettingsCommand("Search", "Search", (command) => showSearchPane()));
            args.Request.ApplicationCommands.Add(new SettingsCommand("Options", "Options", (command) => showOptions()));
            args.Request.ApplicationCommands.Add(new SettingsCommand("About", "About", (command) => showAbout()));
        }

        public void showSearchPane()
        {
            SearchPane sp = new SearchPane();
            sp.Show();
        }
        public void showAbout()
        {
            About sp = new About();
            sp.Show();
        }

        public void showOptions()
        {
            Options sp = new Options();
            sp.Show();
        }

        /// <summary>
        /// Invoked when the application is launched normally by the end user.  Other entry points
        /// will be used such as when the application is launched to open a specific file.
        /// </summary>
        /// <param name="args">Details about the launch request and process.</param>
        protected async override void OnLaunched(LaunchActivatedEventArgs args = null)
        {
            await Launch(args);
        }

        /// <summary>
        /// The launch itself, awaitable so that a cold start by the search charm can finish it
        /// before it searches.
        /// </summary>
        private async System.Threading.Tasks.Task Launch(LaunchActivatedEventArgs args)
        {
            if (args != null && !string.IsNullOrWhiteSpace(args.Arguments))
            {
                MyData.ToastTestString = args.Arguments;
            }

            await Iso.LegacyCheck();

            //setup data file connection
            if (MyData.IsLoaded == false)
            {
                await MyData.LoadData();
            }

            //setup contrast resource files, once: a later launch finds them pruned already
            if (MyData.IsLoaded == false)
            {
                switch (MyData.HighContrastValue)
                {
                    case MyData.HighContrastStyle.Standard:
                        Resources.MergedDictionaries.RemoveAt(2);
                        Resources.MergedDictionaries.RemoveAt(2);
                        Resources.MergedDictionaries.RemoveAt(2);
                        Resources.MergedDictionaries.RemoveAt(2);
                        break;
                    case MyData.HighContrastStyle.Yellow:
                        Resources.MergedDictionaries.RemoveAt(3);
                        Resources.MergedDictionaries.RemoveAt(3);
                        Resources.MergedDictionaries.RemoveAt(3);
                        Resources.MergedDictionaries.RemoveAt(1);
                       break;
                    case MyData.HighContrastStyle.Green:
                        Resources.MergedDictionaries.RemoveAt(4);
                        Resources.MergedDictionaries.RemoveAt(4);
                        Resources.MergedDictionaries.RemoveAt(1);
                        Resources.MergedDictionaries.RemoveAt(1);
                       break;
                    case MyData.HighContrastStyle.White:
                        Resources.MergedDictionaries.RemoveAt(5);
                        Resources.MergedDictionaries.RemoveAt(1);
                        Resources.MergedDictionaries.RemoveAt(1);
                        Resources.MergedDictionaries.RemoveAt(1);
                         break;
                    case MyData.HighContrastStyle.Black:
                        Resources.MergedDictionaries.RemoveAt(1);
                        Resources.MergedDictionaries.RemoveAt(1);
                        Resources.MergedDictionaries.RemoveAt(1);
                        Resources.MergedDictionaries.RemoveAt(1);

                         break;
                }
            }

            Frame rootFrame = Window.Current.Content as Frame;

            // Do not repeat app initialization when the Window already has content,
            // just ensure that the window is active
            if (rootFrame == null)
            {
                // Create a Frame to act as the navigation context and navigate to the first page
                rootFrame = new Frame();

                rootFrame.Language = Windows.Globalization.ApplicationLanguages.Languages[0];

                rootFrame.NavigationFailed += OnNavigationFailed;


                if (args != null && args.PreviousExecutionState == ApplicationExecutionState.Terminated)
                {
                }

                // Place the frame in the current Window
                Window.Current.Content = rootFrame;
            }

            if (rootFrame.Content == null)
            {
                // When the navigation stack isn't restored navigate to the first page,
                // configuring the new page by passing required information as a navigation
                // parameter
                rootFrame.Navigate(typeof(MainPage),  args != null ? args.Arguments : null);
            }
            // Ensure the current window is active
            Window.Current.Activate();

            //create the rootFrame like SuspendionManager
            _RootFrame = Window.Current.Content as Frame;

            MyData.IsTouch = false;
            if (Iso.FirstTime == false)
            {
                if (MyData.IsWindows11)
                {
                    var sp = new Options11();
                    sp.Show();
                }
                else
                {
                    var sp = new Options();
                    sp.Show();
                }
            }
            
            await MyData.StartUp();

            MyData.IsLoaded = true;
        }

        void OnNavigationFailed(object sender, NavigationFailedEventArgs e)
        {
            throw new Exception("Failed to load Page " + e.SourcePageType.FullName);
        }

        private void OnSuspending(object sender, SuspendingEventArgs e)
        {
            var deferral = e.SuspendingOperation.GetDeferral();
            deferral.Complete();
        }

        /// <summary>
        /// Invoked when the application is launched by search.
        /// </summary>
        /// <param name="args">Activated Event Args containing query.</param>
        protected override async void OnSearchActivated(SearchActivatedEventArgs args)
        {
            try
            {
                MyData.MyMainPage.MyMap.Children.Remove(MyData.MyMainPage._MyPlaceMarker);
            }
            catch { }

            if (Window.Current.Content as Frame == null)
            {
                //create the rootFrame like SuspendionManager
                SuspensionManager.RegisterFrame(new Windows.UI.Xaml.Controls.Frame(), "AppFrame");
                if (args.PreviousExecutionState == ApplicationExecutionState.Terminated)
                {
                    try
                    {
                        await SuspensionManager.RestoreAsync();
                    }
                    catch (SuspensionManagerException)
                    {
                    }
                }

                // A cold start by search loads the data and shows the main page first.
                await Launch(null);
            }

            ((MainPage)(_RootFrame.Content)).searchEntered(args.QueryText.Trim(), true, false);
        }


        private void addStuff()
        {
        }
        private List<string[]> getRandomSamples(List<string[]> myList, bool isRandom)
        {
            List<string[]> mySortedList = new List<string[]>();

            if (isRandom != true)
            {
                foreach (var v in myList)
                {
                    mySortedList.Add(new string[2] { v[0], v[1] });
                }
                mySortedList.Sort((x, y) => string.Compare(x[0], y[0]));
                return mySortedList;
            }

            Random random = new Random();
            List<int> usedNums = new List<int>();

            int sampleCount = Math.Min(20, myList.Count);
            for (int i = 0; i < sampleCount; i++)
            {
                //if the item is not in the list, then get the number
                //if it is in the list, then try again
                int newIndex;
                do
                {
                    newIndex = random.Next(0, myList.Count);
                } while (usedNums.Contains(newIndex));

                usedNums.Add(newIndex);
            }

            foreach (var v in usedNums)
            {
                mySortedList.Add(new string[2] { myList[v][0], myList[v][1] });
            }

            return mySortedList;
        }

        protected override void OnActivated(IActivatedEventArgs args)
        {
            if (MyData.IsLoaded == false)
            {
            }
            return;
        }


        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private bool _contentLoaded;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;

            Application.LoadComponent(this, new Uri("ms-appx:///App.xaml"), ComponentResourceLocation.Application);
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
            default:
                this._contentLoaded = true;
                break;
            }
        }
       
        private XamlTypeInfoProvider _provider;
        public Windows.UI.Xaml.Markup.IXamlType GetXamlType(Type type)
        {
            if (_provider == null)
            {
                _provider = new XamlTypeInfoProvider();
            }
            return _provider.GetXamlTypeByType(type);
        }

        public Windows.UI.Xaml.Markup.IXamlType GetXamlType(string fullName)
        {
            if (_provider == null)
            {
                _provider = new XamlTypeInfoProvider();
            }
            return _provider.GetXamlTypeByName(fullName);
        }

        public Windows.UI.Xaml.Markup.XmlnsDefinition[] GetXmlnsDefinitions()
        {
            return new Windows.UI.Xaml.Markup.XmlnsDefinition[0];
        }
    }
}
