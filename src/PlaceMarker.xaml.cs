/*
 * Shows a small popup on the map at a tapped point: it fades in a loading ellipse, looks up the
 * latitude and longitude through a reverse-geocoding REST service, then fills one or two tappable
 * rows with place names chosen by the map's zoom level. ShowMe positions the popup and awaits
 * CallRevGC, whose string array of country, admin district and locality is passed to ShowMeSecond,
 * which picks labels and texts and plays a short or tall grow animation. Each row keeps its own
 * pressed flag, so leaving a row while pressed plays its release animation. Tapping a row removes
 * the popup and sends that row's text, minus any " (No Data)" suffix, to the main page's search.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using Windows.Data.Xml.Dom;
using Windows.UI;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;

namespace Eldelia
{
    public sealed partial class PlaceMarker : UserControl
    {

        /// <summary>
        /// Set on pointer press and cleared on release; the PointerExited handlers read them to
        /// replay the release animation when the pointer leaves a row that is still pressed.
        /// </summary>
        bool press1 = false;
        bool press2 = false;

        public PlaceMarker()
        {
            this.InitializeComponent();

            txtOne.Text = txtTwo.Text = "";

        }


        /// <summary>
        /// Fire-and-forget: the 300 ms wait lets fadeOutALL play before the control is detached
        /// from the map's children; removing it first would cut the animation off.
        /// </summary>
        public async void HideMe()
        {
            fadeOutALL.Begin();
            await Task.Delay(300);
            MyData.MyMainPage.MYMAP.Children.Remove(this);
        }

        /// <summary>
        /// left and top are pixel offsets applied to mainGrid through a translate transform, while
        /// LAT and LONG only feed the lookup. The ring and half-opaque ellipse stay up during the
        /// network call, and mainGrid stays collapsed so no old text shows.
        /// </summary>
        public async void ShowMe(double left, double top, double LAT, double LONG)
        {
            superGrid.Opacity = 1;
            myEllipse.Visibility = Visibility.Visible;
            mainGrid.Visibility = Visibility.Collapsed;

            myRing.IsActive = true;
            myEllipse.Opacity = 0.5;
    CompositeTransform myRotate = new CompositeTransform();
            myRotate.TranslateX = left;
            myRotate.TranslateY = top;
            mainGrid.RenderTransform = myRotate;

            fadeIn.Begin();

            // Network and parse failures do not surface here, because CallRevGC catches them and
            // returns a sentinel array instead.
            string[] output = await CallRevGC(LAT, LONG);

            await ShowMeSecond(output);
        }

        /// <summary>
        /// Expects output[0] to be the country, output[1] the state or province and output[2] the
        /// city, in the order CallRevGC fills them. shortest selects the one-row growShort
        /// animation instead of grow.
        /// </summary>
        public async Task ShowMeSecond(string[] output)
        {
            txtTwo.Text = txtOne.Text = string.Empty;
            txtOneLabel.Text = "City";
            txtTwoLabel.Text = "Country/Region";
            myGrid1.Background = myGrid2.Background = MyData.WhiteBrush;

            bool shortest = false;

            // This string must match the sentinel written in CallRevGC's outer catch block
            // exactly.
            if (output[0] == "No API Response :(")
            {
                shortest = true;

                txtOne.Text = output[0];
                txtOneLabel.Text = "No response";
            }
            else
            {

                // Below zoom 3 only the country is shown and at zoom 8 or more only the city, so
                // both bands use the single-row layout.
                if (MyData.MyMainPage.MyMap.ZoomLevel < 3 || MyData.MyMainPage.MyMap.ZoomLevel >= 8)
                    shortest = true;

                if (MyData.MyMainPage.MyMap.ZoomLevel >= 8)
                {
                    txtOneLabel.Text = "City";
                    txtOne.Text = output[2] == "" ? "Unknown!" : output[2];
                    // The suffix marks names absent from MyData.MyCities; the tap handlers strip
                    // it again before searching.
                    if (txtOne.Text != "Unknown!" && !MyData.MyCities.Contains(output[2]))
                        txtOne.Text += " (No Data)";
                }
                else
                {
                    // Rewrites two country spellings, compared case-insensitively, into the forms
                    // used by the switch and the MyCities lookups below.
                    if (output[0].ToLower() == "the netherlands")
                        output[0] = "Netherlands";
                    if (output[0].ToLower() == "czechia")
                        output[0] = "Czech Republic";

                    switch (output[0])
                    {
                        // At zoom 6 or 7 both rows show, city in row one and state in row two; at
                        // zoom 3 to 5 only the state; below 3 only the country. For example, zoom
                        // 5 leaves shortest false, so the inner else shows the state and then sets
                        // shortest.
                        case ("United States"):

                            if (MyData.MyMainPage.MyMap.ZoomLevel >= 6)
                            {
                                txtTwo.Text = output[1] == string.Empty ? "Unknown!" : output[1];
                                txtTwoLabel.Text = "State";

                                // A Washington DC result arrives in the state slot but is labelled
                                // as a city.
                                if (txtTwo.Text == "Washington DC")
                                    txtTwoLabel.Text = "City";

                                txtOneLabel.Text = "City";
                                txtOne.Text = output[2] == string.Empty ? "Unknown!" : output[2];
                                if (txtOne.Text != "Unknown!" && !MyData.MyCities.Contains(output[2]))
                                    txtOne.Text += " (No Data)";
                                if (txtTwo.Text != "Unknown!" && !MyData.MyCities.Contains(output[1]))
                                    txtTwo.Text += " (No Data)";
                            }
                            else
                            {
                                // shortest can only be true here when the zoom was below 3.
                                if (shortest)
                                {
                                    txtOne.Text = "United States";
                                    txtOneLabel.Text = "Country/Region";
                                }
                                else
                                {
                                    shortest = true;

                                    txtTwo.Text = "";
                                    txtOneLabel.Text = "State";
                                    txtOne.Text = output[1] == string.Empty ? "Unknown!" : output[1];
                                    if (txtOne.Text != "Unknown!" && !MyData.MyCities.Contains(output[1]))
                                        txtOne.Text += " (No Data)";
                                    if (txtOne.Text == "Washington DC")
                                        txtOneLabel.Text = "City";
                                }
                            }
                            break;
                        // Mirrors the United States branch with Province in place of State and
                        // without the Washington DC relabel.
                        case ("Canada"):
                            if (MyData.MyMainPage.MyMap.ZoomLevel >= 6)
                            {
                                txtTwo.Text = output[1] == string.Empty ? "Unknown!" : output[1];
                                txtTwoLabel.Text = "Province";
                                txtOneLabel.Text = "City";
                                txtOne.Text = output[2] == string.Empty ? "Unknown!" : output[2];
                                if (txtOne.Text != "Unknown!" && !MyData.MyCities.Contains(output[2]))
                                    txtOne.Text += " (No Data)";
                                if (txtTwo.Text != "Unknown!" && !MyData.MyCities.Contains(output[1]))
                                    txtTwo.Text += " (No Data)";
                            }
                            else
                            {
                                if (shortest)
                                {
                                    txtOne.Text = "Canada";
                                    txtOneLabel.Text = "Country/Region";
                                }
                                else
                                {
                                    shortest = true;

                                    txtTwo.Text = "";
                                    mainGrid.Height = 50;
                                    txtOneLabel.Text = "Province";
                                    txtOne.Text = output[1] == string.Empty ? "Unknown!" : output[1];
                                    if (txtOne.Text != "Unknown!" && !MyData.MyCities.Contains(output[1]))
                                        txtOne.Text += " (No Data)";
                                }
                            }
                            break;
                        // Zoom 8 and above was handled earlier, so the two-row else branch below
                        // is reached only for zoom levels above 7 and below 8.
                        default:

                            txtOneLabel.Text = "City";

                            if (MyData.MyMainPage.MyMap.ZoomLevel <= 7)
                            {
                                shortest = true;
                                txtOneLabel.Text = "Country/Region";
                                txtTwo.Text = "";
                                mainGrid.Height = 50;

                                txtOne.Text = output[0] == "" ? "Unknown!" : output[0];
                                if (txtOne.Text != "Unknown!" && !MyData.MyCities.Contains(output[0]))
                                    txtOne.Text += " (No Data)";
                            }
                            else
                            {
                                txtTwo.Text = output[0] == "" ? "Unknown!" : output[0];
                                txtOne.Text = output[2] == "" ? "Unknown!" : output[2];
                                // Checks the displayed text, which at this point still equals
                                // output[2] or "Unknown!", since no suffix has been added yet.
                                if (txtOne.Text != "Unknown!" && !MyData.MyCities.Contains(txtOne.Text))
                                    txtOne.Text += " (No Data)";
                                if (txtTwo.Text != "Unknown!" && !MyData.MyCities.Contains(txtTwo.Text))
                                    txtTwo.Text += " (No Data)";
                            }

                            break;
                    }
                }

            }


            // Whatever height a branch set above, the grid restarts at height 0 so the grow
            // animation always opens from collapsed.
            mainGrid.Height = 0;
            mainGrid.Visibility = Visibility.Visible;

            if (shortest)
                growShort.Begin();
            else
                grow.Begin();

            // The 500 ms wait lets the ellipse fade finish before it is collapsed.
            myRing.IsActive = false;

            fadeOut.Begin();

            await Task.Delay(500);
            myEllipse.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Formats both coordinates with the invariant culture so a comma-decimal locale cannot
        /// break the "lat,long" pair, requests XML, and reads the first CountryRegion,
        /// AdminDistrict and Locality elements. The fourth slot is never written. Any exception
        /// outside the inner try sets the sentinel in slot 0 and empties slots 1 and 2.
        /// </summary>
        private async Task<string[]> CallRevGC(double latitude, double longitude)
        {
            // Slots 0 to 2 are overwritten on every path that returns, apart from the inner catch
            // below.
            string[] parsed_values = { "Nothing!", "Ewww", "Hugs?", "Wahh!!" };

            try
            {
                WebRequest wr = WebRequest.Create("http://dev.virtualearth.net/REST/v1/Locations/" + latitude.ToString(CultureInfo.InvariantCulture) + "," + longitude.ToString(CultureInfo.InvariantCulture) + "?o=xml&key=" + MyData.RevKey);
                string result;
                using (WebResponse myResponse = await wr.GetResponseAsync())
                using (StreamReader sr = new StreamReader(myResponse.GetResponseStream()))
                    result = sr.ReadToEnd();
                XmlDocument resultDoc = new XmlDocument();
                resultDoc.LoadXml(result);

                string searchResultCountry = resultDoc.GetElementsByTagName("CountryRegion")[0].InnerText;
                parsed_values[0] = searchResultCountry;
                string searchResultProvince;
                // Reads the first AdminDistrict element, the first result's. With none the slot is empty.
                if (resultDoc.GetElementsByTagName("AdminDistrict").Count > 0)
                {
                    searchResultProvince = resultDoc.GetElementsByTagName("AdminDistrict")[0].InnerText;
                    parsed_values[1] = searchResultProvince;
                }
                else
                    parsed_values[1] = string.Empty;
                var SearchResultLocality = string.Empty;
                // A failure while reading Locality is swallowed so the country and district
                // already read are kept; slot 2 then keeps its initial value.
                try
                {
                    if (resultDoc.GetElementsByTagName("Locality").Count > 0)
                    {
                        SearchResultLocality = resultDoc.GetElementsByTagName("Locality")[0].InnerText;
                        parsed_values[2] = SearchResultLocality;
                    }
                    else
                        parsed_values[2] = string.Empty;
                }
                catch { }
            }
            catch
            {
                parsed_values[0] = "No API Response :(";
                parsed_values[1] = string.Empty;
                parsed_values[2] = string.Empty;
            }

            return parsed_values;


        }


        /// <summary>
        /// Marking the tap handled stops it bubbling up to the map underneath the popup.
        /// </summary>
        private void mainGrid_Tapped(object sender, TappedRoutedEventArgs e)
        {
            e.Handled = true;
        }


        /// <summary>
        /// Hover highlight for row one; PointerExited restores the white background.
        /// </summary>
        private void myGrid1_PointerEntered(object sender, PointerRoutedEventArgs e)
        {
            myGrid1.Background = MyData.VeryLightGrayBrush2;
        }

        private void myGrid1_PointerExited(object sender, PointerRoutedEventArgs e)
        {
            myGrid1.Background=MyData.WhiteBrush;

            if (press1)
            {
                release1.Begin();
            }
        }

        private void myGrid2_PointerEntered(object sender, PointerRoutedEventArgs e)
        {
            myGrid2.Background = MyData.VeryLightGrayBrush2;
        }

        private void myGrid2_PointerExited(object sender, PointerRoutedEventArgs e)
        {
            myGrid2.Background = MyData.WhiteBrush;

            if (press2)
            {
                release2.Begin();
            }
        }

        /// <summary>
        /// Records the press so a PointerExited before release can undo the pressed animation.
        /// </summary>
        private void myGrid1_PointerPressed(object sender, PointerRoutedEventArgs e)
        {
            press1 = true;
            e.Handled = true;
            depress1.Begin();
        }


        /// <summary>
        /// Clearing the flag stops a later PointerExited from replaying release1.
        /// </summary>
        private void myGrid1_PointerReleased(object sender = null, PointerRoutedEventArgs e = null)
        {
            press1 = false;
            e.Handled = true;
            release1.Begin();
        }

        private void myGrid2_PointerPressed(object sender, PointerRoutedEventArgs e)
        {
            press2 = true;
            e.Handled = true;
            depress2.Begin();
        }

        /// <summary>
        /// Clears press2 and plays the release animation for row two.
        /// </summary>
        private void myGrid2_PointerReleased(object sender, PointerRoutedEventArgs e)
        {
            press2 = false;
            release2.Begin();
        }

        /// <summary>
        /// Removes the popup before searching. A row labelled State reading exactly Georgia is
        /// searched as "Georgia, USA" so the search targets the US state rather than the country;
        /// other text is searched with the " (No Data)" suffix removed.
        /// </summary>
        private void myGrid2_Tapped(object sender, TappedRoutedEventArgs e)
        {
            e.Handled = true;
            MyData.MyMainPage.MYMAP.Children.Remove(this);

            if (txtTwo.Text == "Georgia" && txtTwoLabel.Text == "State")
                MyData.MyMainPage.searchEntered("Georgia, USA", true, false);
            else
                MyData.MyMainPage.searchEntered(txtTwo.Text.Replace(" (No Data)", ""), true, false);

        }

        /// <summary>
        /// Same flow as the row-two tap, using row one's text and label.
        /// </summary>
        private void myGrid1_Tapped(object sender, TappedRoutedEventArgs e)
        {
            e.Handled = true;
            MyData.MyMainPage.MYMAP.Children.Remove(this);

            if (txtOne.Text == "Georgia" && txtOneLabel.Text == "State")
                MyData.MyMainPage.searchEntered("Georgia, USA", true, false);
            else
                MyData.MyMainPage.searchEntered(txtOne.Text.Replace(" (No Data)", ""), true, false);
        }
    }
}
