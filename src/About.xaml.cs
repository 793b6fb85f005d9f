/*
 * Builds an About pane that is shown either as an ordinary settings flyout or, through ShowCustom,
 * inside a full-window Popup whose transparent Border dismisses it on outside taps. The
 * constructor fills the attribution, last-update and catalogue-size texts and turns the main
 * page's search overlay on; SettingsFlyout_Unloaded turns it off again. Hyperlinks launch external
 * URIs or run a search on the main page and hide the pane.
 */
using static Eldelia.MyData;
using System;
using System.Globalization;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.System;
using Windows.UI;
using Windows.UI.ApplicationSettings;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Navigation;

namespace Eldelia
{
    public sealed partial class About : SettingsFlyout
    {
        bool IsPressed = false;
        /// <summary>
        /// Only ShowCustom assigns _p and _b, so both stay null when the pane is opened any other
        /// way, hence the null checks below.
        /// </summary>
        Popup _p;
        Border _b;

        private void SettingsFlyout1_BackClick(Object sender, BackClickEventArgs e)
        {
            // Detaching the flyout from the custom host before showing the system settings pane
            // keeps it from lingering over that pane.
            if (_b != null)
                _b.Child = null;
            SettingsPane.Show();
        }

        private void SettingsFlyout1_Unloaded(object sender, RoutedEventArgs e)
        {
            if (_p != null)
                _p.IsOpen = false;
        }

        private void SettingsFlyout1_Tapped(object sender, TappedRoutedEventArgs e)
        {
            // Tapped bubbles up to the hosting Border, so marking it handled stops taps inside the
            // flyout from reaching b_Tapped and closing it.
            e.Handled = true;
        }

        public void ShowCustom()
        {
            _p = new Popup();
            _b = new Border();
            _b.ChildTransitions = new TransitionCollection();
            _b.ChildTransitions.Add(new EdgeUIThemeTransition() { Edge = EdgeTransitionLocation.Right });
            _b.Background = new SolidColorBrush(Colors.Transparent);
            // Sized to the window at call time so any tap outside the flyout lands on the Border;
            // the size is not updated afterwards.
            _b.Width = Window.Current.Bounds.Width;
            _b.Height = Window.Current.Bounds.Height;
            _b.Tapped += b_Tapped;

            this.HorizontalAlignment = HorizontalAlignment.Right;

            //Add the settings flyout
            _b.Child = this;

            _p.Child = _b;
            _p.IsOpen = true;
        }

        /// <summary>
        /// Removing the child hides the flyout, but the Popup stays open until the Unloaded handler
        /// closes it.
        /// </summary>
        void b_Tapped(object sender, TappedRoutedEventArgs e)
        {
            ((Border)sender).Child = null;
        }

        public About()
        {
            this.InitializeComponent();
            MyMainPage.SearchOverlayOn(true);
            txtAttribution.Text = $"© {DateTime.Today.Year.ToString(CultureInfo.InvariantCulture)} Microsoft";

            // Both dates fall at midnight, so TotalDays is a whole number, for example 3.0, which
            // makes the exact comparisons below work.
            double diffDays = (DateTime.Today - Convert.ToDateTime("07/10/2023", CultureInfo.InvariantCulture)).TotalDays;
            // A negative difference is clamped to 0, so it reads as "today".
            diffDays = (diffDays < 0) ? 0 : diffDays;
            if (diffDays == 0)
                txtLastUpdate.Text = "Last updated today";
            else if (diffDays == 1)
                txtLastUpdate.Text = "Last updated 1 day ago";
            else
                txtLastUpdate.Text = $"Last updated {diffDays} days ago";
            int iDbSize = 10424;

            // The count goes through decimal and then "N0" in the UI culture, so in en-US 10424
            // becomes "10,424 artworks".
            txtDatabaseSize.Text = decimal.Parse(iDbSize.ToString(), CultureInfo.InvariantCulture).ToString("N0", new CultureInfo(CultureInfo.CurrentUICulture.Name)) + " artworks";
        }

        private async void Hyperlink_Click_1(Hyperlink sender, HyperlinkClickEventArgs args)
        {
            // The roaming value is written before the store page is launched.
            Iso.Roam_OpenCount = 3;
            await Launcher.LaunchUriAsync(new Uri("ms-windows-store:REVIEW?PFN=Microsoft.CityArtSearch_8wekyb3d8bbwe"));
        }

        private async void Hyperlink_Click_2(Hyperlink sender, HyperlinkClickEventArgs args)
        {
            await Launcher.LaunchUriAsync(new Uri("mailto:feedback@mail.example?subject=City Art Search Feedback"));
        }

        private async void Hyperlink_Click_3(Hyperlink sender, HyperlinkClickEventArgs args)
        {
            await Launcher.LaunchUriAsync(new Uri("https://go.microsoft.com/fwlink/?LinkId=521839"));
        }

        private void Hyperlink_Click(Hyperlink sender, HyperlinkClickEventArgs args)
        {
            // Runs the search on the main page first, then hides this pane.
            MyMainPage.searchEntered("Hermitage", true, false);
            this.Hide();
        }

        private void SettingsFlyout_LostFocus(object sender, RoutedEventArgs e)
        {

        }

        private void SettingsFlyout_Tapped(object sender, TappedRoutedEventArgs e)
        {

        }

        private void SettingsFlyout_Unloaded(object sender, RoutedEventArgs e)
        {
            // Undoes the SearchOverlayOn(true) call made in the constructor.
            MyMainPage.SearchOverlayOn(false, false);
        }
    }
}
