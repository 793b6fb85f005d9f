/*
 * Shows short Wikipedia summaries for a work of art and its first artist, read from an Azure table
 * named "wiki", inside a settings flyout. The constructor picks which search button is visible and
 * applies the dark styles. PopulateArt then calls GetWikiInfo twice, once for the art row and then
 * for the artist row, fills the two panels, and stores the article URIs in fields. The tap and
 * hyperlink handlers later open those URIs with the system launcher, so they depend on PopulateArt
 * having run first. MyArtistName, cleaned up in PopulateArt, is the text the search button hands
 * to the main page.
 */
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Table;
using System;
using System.Linq;
using System.Threading.Tasks;
using Windows.Data.Json;
using Windows.UI;
using Windows.UI.ApplicationSettings;
using Windows.UI.Popups;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Input;

namespace Eldelia
{
    public sealed partial class Wiki : SettingsFlyout
    {
        #region Vars
        /// <summary>
        /// Article address for the work; set only when its table row is found, otherwise left
        /// unassigned.
        /// </summary>
        Uri myURIArt;
        /// <summary>
        /// Article address for the artist; set under the same rule as myURIArt.
        /// </summary>
        Uri myURIArtist;
        /// <summary>
        /// Artist name with group suffixes removed, used as the search text and the search button
        /// label.
        /// </summary>
        string MyArtistName;
        #endregion

        /// <summary>
        /// Uses the first search button with no art box, the second with one, and neither in dark
        /// mode.
        /// </summary>
        public Wiki(bool darkMode = false)
        {
            this.InitializeComponent();

            // Without an art box and outside dark mode, returns before the button swap and the
            // styles, so the XAML defaults stay in place.
            if (MyData.MyArtBox == null && darkMode == false) return;

            btnSearchArtist1.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
            btnSearchArtist2.Visibility = Windows.UI.Xaml.Visibility.Visible;
            if (darkMode == true)
            {
                btnSearchArtist1.Visibility = btnSearchArtist2.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
            }

            #region Styles 
            this.Background = MyData.BlackIDPBrush;
            label1.Foreground = MyData.PerfectBrush2;
            txbHeader.Foreground = MyData.WhiteBrush;
            myContent.BorderThickness = new Windows.UI.Xaml.Thickness(0, 0, 0, 1);

            label2.Foreground = MyData.PerfectBrush2;
            txbHeader2.Foreground = MyData.WhiteBrush;

            p1.Foreground = p2.Foreground = MyData.WhiteBrush;
            h1.Foreground = h2.Foreground = MyData.LightBlueBrush;
            message1.Foreground = message2.Foreground = MyData.WhiteBrush;
            myProgressRing.Foreground = MyData.WhiteBrush;
            txtProgress.Foreground = MyData.WhiteBrush;
            #endregion

        }

        #region GetInfo
        /// <summary>
        /// Looks up the row whose partition key is "artist" or "art" and whose row key is the ID as
        /// text, and returns its Name, Snippet and URL in that order. A missing row, or an
        /// exception from the table calls, yields null.
        /// </summary>
        private async Task<string[]> GetWikiInfo(bool isArtist, int ID)
        {
            CloudStorageAccount storageAccount = CloudStorageAccount.Parse(MyData.StorageConnectionString);
            try
            {
                CloudTableClient tableClient = storageAccount.CreateCloudTableClient();
                CloudTable cloudTable = tableClient.GetTableReference("wiki");
                TableOperation retrieveOperation = TableOperation.Retrieve<WikiEntity>(isArtist == true ? "artist" : "art", ID.ToString());
                TableResult result = await cloudTable.ExecuteAsync(retrieveOperation);
                if (result.Result != null)
                {
                    var MyResult = (WikiEntity)result.Result;
                    return new string[] { MyResult.Name, MyResult.Snippet, MyResult.URL };
                }
                return null;
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region PopulateArtWindow
        /// <summary>
        /// Is async void, so callers cannot await it; the panels fill in after the two table
        /// lookups finish. Expects at least one entry in Artists.
        /// </summary>
        public async void PopulateArt(WorkOfArt myWorkOfArt)
        {


            // When offline, shows both panels with headers taken from the local object and a
            // no-connection message, and makes no table queries.
            if (!MyData.IsInternet)
            {
                loadingStuff.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                myContent.Visibility = Windows.UI.Xaml.Visibility.Visible;

                label1.Visibility = Windows.UI.Xaml.Visibility.Visible;

                myContent2.Visibility = Windows.UI.Xaml.Visibility.Visible;
                label2.Visibility = Windows.UI.Xaml.Visibility.Visible;

                this.txbHeader.Text = myWorkOfArt.Title;
                this.txbHeader2.Text = myWorkOfArt.Artists[0].Name;

                this.message1.Visibility = Windows.UI.Xaml.Visibility.Visible;
                this.message1.Text = "No Internet Connection!";
                this.block1.Visibility = Windows.UI.Xaml.Visibility.Collapsed;

                this.message2.Visibility = Windows.UI.Xaml.Visibility.Visible;
                this.message2.Text = "No Internet Connection!";
                this.block2.Visibility = Windows.UI.Xaml.Visibility.Collapsed;

                return;
            }


            // For example, "Unknown - Flemish" becomes "Flemish", and a trailing "Architects &
            // Builders" is cut, with Trim removing the space left behind.
            MyArtistName = myWorkOfArt.Artists[0].Name.Replace("Architects & Builders", String.Empty).Replace("Masons & Artisans", String.Empty).Replace("Rus'", "Kievan Rus'").Replace("Unknown -", string.Empty).Trim();

            string[] ArtResult = await this.GetWikiInfo(false, myWorkOfArt.ID);
            if (ArtResult == null)
            {
                // The fallback has only two elements, so index 2 is never read on this path and
                // myURIArt keeps its previous value.
                ArtResult = new string[] { myWorkOfArt.Title, "No Wikipedia Entry!" };
            }
            else
            {
                myURIArt = new Uri(ArtResult[2].Replace("https://en.m.", "https://en."));
            }

            myContent.Visibility = Windows.UI.Xaml.Visibility.Visible;

            label1.Visibility = Windows.UI.Xaml.Visibility.Visible;
            this.txbHeader.Text = ArtResult[0];

            // Only the "&amp;" entity is decoded.
            this.p2.Text = ArtResult[1].Replace("&amp;", "&");
            // Detects the fallback text set above and swaps the summary blocks for the message
            // line.
            if (this.p2.Text.ToLower() == "no wikipedia entry!")
            {
                this.block1.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                this.block12.Visibility = Windows.UI.Xaml.Visibility.Collapsed;

                this.message1.Visibility = Windows.UI.Xaml.Visibility.Visible;
                this.message1.Text = "No Wikipedia Entry!";
            }

            string[] ArtistResult = await this.GetWikiInfo(true, myWorkOfArt.Artists.First().ID);
            if (ArtistResult == null)
            {
                ArtistResult = new string[] { myWorkOfArt.Artists.First().Name, "No Wikipedia Entry!" };
            }
            else
            {
                myURIArtist = new Uri(ArtistResult[2].Replace("https://en.m.", "https://en."));
            }

            // The loading indicator is hidden only after both lookups have completed.
            loadingStuff.Visibility = Windows.UI.Xaml.Visibility.Collapsed;

            myContent2.Visibility = Windows.UI.Xaml.Visibility.Visible;
            label2.Visibility = Windows.UI.Xaml.Visibility.Visible;

            // Strips the suffixes for display only, separately from MyArtistName.
            this.txbHeader2.Text = ArtistResult[0].Replace(" Masons & Artisans", String.Empty).Replace(" Architects & Builders", String.Empty);
            this.p1.Text = ArtistResult[1];
            if (this.txbHeader2.Text == "Rus'") this.txbHeader2.Text = "Kievan Rus'";

            if (this.p1.Text.ToLower() == "no wikipedia entry!")
            {
                this.block2.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                this.block22.Visibility = Windows.UI.Xaml.Visibility.Collapsed;

                this.message2.Visibility = Windows.UI.Xaml.Visibility.Visible;
                this.message2.Text = "No Wikipedia Entry!";

                // Without an artist entry there is nothing to search for, so both search buttons
                // are hidden.
                this.btnSearchArtist1.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                this.btnSearchArtist2.Visibility = Windows.UI.Xaml.Visibility.Collapsed;


            }
            else
            {
                // Merges these Roman group names into a single search term.
                if (MyArtistName == "Roman Artisans" ||
                    MyArtistName == "Roman Architects" ||
                    MyArtistName == "Roman Masons & Artisans" ||
                    MyArtistName == "Roman Architects & Builders")
                {
                    MyArtistName = "Ancient Roman";
                }

                // Both buttons get the same label; the constructor already decided which one is
                // visible.
                this.btnSearchArtist1.Content = ("🔎 " + MyArtistName);
                this.btnSearchArtist2.Content = ("🔎 " + MyArtistName);

            }
        }
        #endregion

        #region Buttons
        /// <summary>
        /// Opens the art article recorded by PopulateArt.
        /// </summary>
        async private void btnClearFavs_Tapped(object sender, Windows.UI.Xaml.Input.TappedRoutedEventArgs e)
        {
            await Windows.System.Launcher.LaunchUriAsync(this.myURIArt);
        }

        /// <summary>
        /// Opens the artist article.
        /// </summary>
        async private void h1_Click(Windows.UI.Xaml.Documents.Hyperlink sender, Windows.UI.Xaml.Documents.HyperlinkClickEventArgs args)
        {
            await Windows.System.Launcher.LaunchUriAsync(this.myURIArtist);
        }

        /// <summary>
        /// Opens the art article.
        /// </summary>
        async private void h2_Click(Windows.UI.Xaml.Documents.Hyperlink sender, Windows.UI.Xaml.Documents.HyperlinkClickEventArgs args)
        {
            await Windows.System.Launcher.LaunchUriAsync(this.myURIArt);
        }

        /// <summary>
        /// Clears DontShowIt before asking the main page to search for the cleaned artist name,
        /// then closes the flyout.
        /// </summary>
        private void btnSearchArtist_Tapped(object sender, Windows.UI.Xaml.Input.TappedRoutedEventArgs e)
        {
            MyData.DontShowIt = false;
            MyData.MyMainPage.searchEntered(MyArtistName, true, false);
            this.Hide();
        }

        #endregion

        #region cursor hand
        /// <summary>
        /// Switches to the hand cursor while the pointer is over a clickable element.
        /// </summary>
        private void ShowHand(object sender, Windows.UI.Xaml.Input.PointerRoutedEventArgs e)
        {
            MyData.ChangeCursorIcon(true);
        }

        /// <summary>
        /// Restores the arrow cursor when the pointer leaves.
        /// </summary>
        private void ShowArrow(object sender, Windows.UI.Xaml.Input.PointerRoutedEventArgs e)
        {
            MyData.ChangeCursorIcon(false);
        }
        #endregion

        /// <summary>
        /// Opens the artist article, as h1_Click does.
        /// </summary>
        async private void btnClearFavs2_Tapped(object sender, Windows.UI.Xaml.Input.TappedRoutedEventArgs e)
        {
            await Windows.System.Launcher.LaunchUriAsync(this.myURIArtist);
        }
    }
}
