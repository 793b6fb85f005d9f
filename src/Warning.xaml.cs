using System;
using Windows.Networking.Connectivity;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Eldelia
{
    /// <summary>
    /// Offline notice on the home panel (HomeSamples.xaml). It follows the connection while it is on
    /// screen.
    /// </summary>
    public sealed partial class Warning : UserControl
    {
        public Warning()
        {
            this.InitializeComponent();

            // Same colours as the home panel's heading; values 0 and 4 keep the XAML defaults.
            switch (MyData.HighContrastValue)
            {
                case MyData.HighContrastStyle.Yellow:
                    txtIcon.Foreground = txtWarning.Foreground = MyData.YellowBrush;
                    break;
                case MyData.HighContrastStyle.Green:
                    txtIcon.Foreground = txtWarning.Foreground = MyData.LumGreenBrush;
                    break;
                case MyData.HighContrastStyle.White:
                    txtIcon.Foreground = txtWarning.Foreground = MyData.WhiteBrush;
                    break;
            }
        }

        private void warning_Loaded(object sender, RoutedEventArgs e)
        {
            NetworkInformation.NetworkStatusChanged += NetworkInformation_NetworkStatusChanged;
            showIfOffline();
        }

        private void warning_Unloaded(object sender, RoutedEventArgs e)
        {
            NetworkInformation.NetworkStatusChanged -= NetworkInformation_NetworkStatusChanged;
        }

        /// <summary>
        /// Raised off the UI thread, so the update goes through the dispatcher.
        /// </summary>
        private async void NetworkInformation_NetworkStatusChanged(object sender)
        {
            await Dispatcher.RunAsync(CoreDispatcherPriority.Normal, showIfOffline);
        }

        private void showIfOffline()
        {
            myPanel.Visibility = MyData.IsInternet ? Visibility.Collapsed : Visibility.Visible;
        }
    }
}
