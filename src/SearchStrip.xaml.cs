/*
 * A search-bar user control that themes itself at construction and then sends its button taps to
 * the main page's search routine, reached through MyData.MyMainPage. Back and Home both trim the
 * main page's shared _PreviousSearches list before running a search. Back reruns the entry that is
 * now last, and both turn the back button off once a single entry remains. The search buttons open
 * a fresh SearchPane and clear MyData.IsSample. The rest are helpers for cursor and opacity
 * feedback, HTML-to-text stripping, query box sizing and great-circle distance.
 */
using Bing.Maps;

using Windows.UI;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Markup;

using System.Linq;
using System;
using System.Collections.Generic;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media.Animation;
using Windows.Web.Http;
using System.Text.RegularExpressions;
using Windows.Storage;
using Windows.Storage.Pickers;
using Windows.Storage.Streams;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Media;
using Windows.UI.Notifications;
using System.Xml.Linq;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;
using Microsoft.WindowsAzure.Storage.Auth;
using Windows.UI.Text;
using Windows.UI.ViewManagement;
using System.Net.Http;
using Windows.System.Display;

namespace Eldelia
{
    public sealed partial class SearchStrip : UserControl
    {
        SearchPane MYSEARCHPANE;

        public void DisableHomeButton()
        {
            btnHome.IsEnabled = false;
        }

        public void EnableHomeButton()
        {
            btnHome.IsEnabled = true;
        }

        /// <summary>
        /// Sets the theme brush first, then lets a matching high contrast style override the
        /// border, the strip background, the query text colour and all four button styles. Any
        /// other style value keeps the XAML defaults. The White setting takes the Cyan button
        /// style.
        /// </summary>
        public SearchStrip()
        {
            this.InitializeComponent();

            myBorder.Background = MyData.ThemeBrush;

            if(MyData.HighContrastValue == MyData.HighContrastStyle.Yellow)
            {
                myBorder.BorderBrush = MyData.YellowBrush;
                mySearchStrip.Background = MyData.BlackBrush;
                this.txtQuery.Foreground = MyData.YellowBrush;

                this.btnBack.Style = Application.Current.Resources["AppBarButtonStyle3Yellow"] as Style;
                this.btnSearch.Style = Application.Current.Resources["AppBarButtonStyle3Yellow"] as Style;
                this.btnHome.Style = Application.Current.Resources["AppBarButtonStyle3Yellow"] as Style;
                this.btnShowFavorites.Style = Application.Current.Resources["AppBarButtonStyle3Yellow"] as Style;
            }

            else if (MyData.HighContrastValue == MyData.HighContrastStyle.Green)
            {
                myBorder.BorderBrush = MyData.LumGreenBrush;
                mySearchStrip.Background = MyData.BlackBrush;
                this.txtQuery.Foreground = MyData.LumGreenBrush;

                this.btnBack.Style = Application.Current.Resources["AppBarButtonStyle3Green"] as Style;
                this.btnSearch.Style = Application.Current.Resources["AppBarButtonStyle3Green"] as Style;
                this.btnHome.Style = Application.Current.Resources["AppBarButtonStyle3Green"] as Style;
                this.btnShowFavorites.Style = Application.Current.Resources["AppBarButtonStyle3Green"] as Style;
            }
            else if (MyData.HighContrastValue == MyData.HighContrastStyle.White)
            {
                myBorder.BorderBrush = MyData.WhiteBrush;
                mySearchStrip.Background = MyData.BlackBrush;
                this.txtQuery.Foreground = MyData.WhiteBrush;

                this.btnBack.Style = Application.Current.Resources["AppBarButtonStyle3Cyan"] as Style;
                this.btnSearch.Style = Application.Current.Resources["AppBarButtonStyle3Cyan"] as Style;
                this.btnHome.Style = Application.Current.Resources["AppBarButtonStyle3Cyan"] as Style;
                this.btnShowFavorites.Style = Application.Current.Resources["AppBarButtonStyle3Cyan"] as Style;
            }
            else if (MyData.HighContrastValue == MyData.HighContrastStyle.Black)
            {
                myBorder.BorderBrush = MyData.BlackBrush;
                mySearchStrip.Background = MyData.WhiteBrush;
                this.txtQuery.Foreground = MyData.BlackBrush;

                this.btnBack.Style = Application.Current.Resources["AppBarButtonStyle3White"] as Style;
                this.btnSearch.Style = Application.Current.Resources["AppBarButtonStyle3White"] as Style;
                this.btnHome.Style = Application.Current.Resources["AppBarButtonStyle3White"] as Style;
                this.btnShowFavorites.Style = Application.Current.Resources["AppBarButtonStyle3White"] as Style;
            }
        }

        /// <summary>
        /// Taken as the search history, _PreviousSearches has the current search as its last entry.
        /// Going back means dropping that entry and rerunning the one before it.
        /// </summary>
        private void btnBack_Tapped(object sender, TappedRoutedEventArgs e)
        {
            //Dont let user go back if the button is disabled
            if (!btnBack.IsEnabled)
                return;

            //If there is a previous search that we can go back to
            if (MyData.MyMainPage._PreviousSearches.Count > 1)
            {
                // Example: with three entries, the third is removed and the second is searched
                // again. The count is then 2, so the button stays enabled.
                MyData.MyMainPage._PreviousSearches.Remove(MyData.MyMainPage._PreviousSearches.Last());

                //Redo the last search in the list
                MyData.MyMainPage.searchEntered(MyData.MyMainPage._PreviousSearches.Last(), false, false);

                //If we have gone back as far as there is to go, disable button
                if (MyData.MyMainPage._PreviousSearches.Count == 1)
                {
                    // The cursor is reset to the arrow because the pointer is still over the
                    // button, where showHand set a hand that no longer fits a disabled control.
                    btnBack.IsEnabled = false;
                    MyData.ChangeCursorIcon(false);
                }
            }
        }

        /// <summary>
        /// Strips in stages. First come script and style blocks with their content; Singleline lets
        /// them span lines, and the lazy match ends each at its first closing tag. Then any
        /// remaining tag goes, then whitespace-only lines. Example:
        /// "&lt;p&gt;a&amp;nbsp;b&lt;/p&gt;" becomes "ab", because &amp;nbsp; is removed rather
        /// than turned into a space. Other entities stay as they are.
        /// </summary>
        private string GetPlainTextFromHtml(string htmlString)
        {
            string htmlTagPattern = "<.*?>";
            var regexCss = new Regex("(\\<script(.+?)\\</script\\>)|(\\<style(.+?)\\</style\\>)", RegexOptions.Singleline | RegexOptions.IgnoreCase);

            htmlString = regexCss.Replace(htmlString, string.Empty);
            htmlString = Regex.Replace(htmlString, htmlTagPattern, string.Empty);
            // Multiline makes ^ and $ match at each line, so a blank or whitespace-only line is
            // removed together with the line breaks after it.
            htmlString = Regex.Replace(htmlString, @"^\s+$[\r\n]*", "", RegexOptions.Multiline);
            htmlString = htmlString.Replace("&nbsp;", string.Empty);

            return htmlString;
        }

        /// <summary>
        /// Each call builds and shows a new SearchPane, prefilled with the given text.
        /// </summary>
        public void btnSearch_Invoked(string test)
        {
            SearchPane sp = new SearchPane();
            sp.Show();
            sp.PopulateEntryBox(test);
            MyData.IsSample = false;
        }

        /// <summary>
        /// Same as btnSearch_Invoked but the pane opens without prefilled text.
        /// </summary>
        public void btnSearch_Tapped(object sender, RoutedEventArgs e)
        {
            SearchPane sp = new SearchPane();
            sp.Show();
            MyData.IsSample = false;
        }

        /// <summary>
        /// With exactly two entries, the last is dropped so that only one remains and back can be
        /// disabled. With any other count the list is not trimmed here before the "Home" search
        /// runs.
        /// </summary>
        private void btnHome_Tapped(object sender, TappedRoutedEventArgs e)
        {
            if(MyData.MyMainPage._PreviousSearches.Count == 2)
            { 
                MyData.MyMainPage._PreviousSearches.Remove(MyData.MyMainPage._PreviousSearches.Last());
                btnBack.IsEnabled = false;
                MyData.ChangeCursorIcon(false);
            }

            MyData.MyMainPage.searchEntered("Home", false, false);
            MyData.IsSample = false;
        }

        private void btnShowFavorites_Tapped(object sender, TappedRoutedEventArgs e)
        {   
            // Runs the fixed query "My Favorites" through the same main-page search path. It is
            // the only caller here that passes true as the second argument.
            MyData.MyMainPage.searchEntered("My Favorites", true, false); 
        }

        private void showHand(object sender, PointerRoutedEventArgs e)
        {
            MyData.ChangeCursorIcon(true);
        }

        private void showArrow(object sender, PointerRoutedEventArgs e)
        {
            MyData.ChangeCursorIcon(false);
        }

        /// <summary>
        /// This hover pair is for the query box. Besides the cursor, it dims the box to 0.9. The
        /// pressed handler dims it further to 0.8, and showArrow1 restores full opacity.
        /// </summary>
        private void showHand1(object sender, PointerRoutedEventArgs e)
        {
            MyData.ChangeCursorIcon(true);
            txtQuery.Opacity = .9;
        }

        private void showArrow1(object sender, PointerRoutedEventArgs e)
        {
            MyData.ChangeCursorIcon(false);
            txtQuery.Opacity = 1;
        }

        private void pressed(object sender, PointerRoutedEventArgs e)
        {
            txtQuery.Opacity = .8;
        }

        public void setMaxWidth()
        {
            // Map width plus 360, minus 160 when the settings label is visible, minus the fixed
            // 419 (174+200+10+15+20), with a floor of 160. Example: a 1000-wide map with the label
            // shown gives 1000+360-160-419 = 781. A 200-wide map with the label hidden gives 141,
            // which is raised to 160.
            txtQuery.MaxWidth = Math.Max(160, MyData.MyMainPage.MyMap.ActualWidth + 360 - (MyData.MyMainPage.MySettingsStrip.Label.Visibility == Visibility.Visible ? 160 : 0) - 174 - 200 - 10 - 15 - 20);
        }

        public void Reveal()
        {
        }

        /// <summary>
        /// Passes straight through to the query text box, so reading it returns whatever the user
        /// has typed.
        /// </summary>
        public string QueryText
        {
            set
            {
                this.txtQuery.Text = value;
            }
            get
            {
                return this.txtQuery.Text;
            }
        }

        public bool btnShowFavoritesIsEnabled
        {
            set
            {
                this.btnShowFavorites.IsEnabled = value;
            }
            get
            {
                return this.btnShowFavorites.IsEnabled;
            }
        }

        public bool btnBackIsEnabled
        {
            set
            {
                this.btnBack.IsEnabled = value;
            }
            get
            {
                return this.btnBack.IsEnabled;
            }
        }

        /// <summary>
        /// Haversine distance. The degree differences become radians, c holds the haversine term, a
        /// is the central angle, and multiplying by the 6371 km mean radius and then by 1000 gives
        /// metres. Example: points one degree of latitude apart on one meridian give Δφ ≈ 0.017453,
        /// so a ≈ 0.017453 and d ≈ 111195 m.
        /// </summary>
        public double GetDistanceBetweenPoints(Location loc1, Location loc2)
        {
            double lon1 = loc1.Longitude;
            double lat1 = loc1.Latitude;

            double lon2 = loc2.Longitude;
            double lat2 = loc2.Latitude;

            double R = 6371; // kilometres
            double Δφ = ((lat2 - lat1) / (180) * Math.PI);
            double Δλ = ((lon2 - lon1) / 180 * Math.PI);

            double c = Math.Sin(Δφ / 2) * Math.Sin(Δφ / 2) +
                    Math.Cos(lat1 / 180 * Math.PI) * Math.Cos(lat2 / 180 * Math.PI) *
                    Math.Sin(Δλ / 2) * Math.Sin(Δλ / 2);

            double a = 2 * Math.Atan2(Math.Sqrt(c), Math.Sqrt(1 - c));

            double d = (a * R * 1000);       // in metres

            return d;
        }

        private void txtQuery_Tapped(object sender, TappedRoutedEventArgs e)
        {

        }
    }
}
