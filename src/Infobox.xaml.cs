/*
 * Builds the map's info card for one artwork: a thumbnail sized to the map, the title, the
 * artists, the year and the gallery's location, plus buttons for favorites, Wikipedia and setting
 * the lock screen or live tile. The constructor applies the high-contrast colours, registers the
 * card in MyData.MyInfoBox, fills it through fillInfoBox and addImage, and then fades it in, hides
 * it or shows it at once. Pointer handlers change opacity and the cursor through
 * MyData.ChangeCursorIcon, and tap handlers send a search to the main page. KillInfobox fades the
 * card out, clears the selected pin and strip, and removes the card from the map after a delay.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using System.Threading.Tasks;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI;
using Windows.UI.Popups;

namespace Eldelia
{
    public sealed partial class Infobox : UserControl
    {
        /// <summary>
        /// fadeItIn false leaves the card transparent until Unhide runs. instant shows it at full
        /// opacity with no animation and returns early, so the title and location tooltips set
        /// further down are skipped in that mode.
        /// </summary>
        public Infobox(WorkOfArt myWorkOfArt, bool fadeItIn = true, bool instant = false)
        {
            double ActualWidth = MyData.MyMainPage.MySuperGrid.ActualWidth;

            this.InitializeComponent();

            if (!myWorkOfArt.HasWiki)
            {
                btnWikipedia.Visibility = Visibility.Collapsed;
            }

            // Only the Yellow and Green styles recolour the text, the progress ring and the
            // border. White recolours just the failed-loading strip and its text, and any other
            // style keeps the colours from the XAML.
            switch (MyData.HighContrastValue)
            {
                case MyData.HighContrastStyle.Yellow:
                case MyData.HighContrastStyle.Green:
                    txtName.Foreground = MyData.GetTextColor(true);
                    txtArtist.Foreground = MyData.GetTextColor(true);
                    txtCity.Foreground = MyData.GetTextColor(true);
                    txtComma1.Foreground = MyData.GetTextColor(true);
                    txtState.Foreground = MyData.GetTextColor(true);
                    txtComma2.Foreground = MyData.GetTextColor(true);
                    txtCountry.Foreground = MyData.GetTextColor(true);
                    txtGallery.Foreground = MyData.GetTextColor(true);
                    txtProgress.Foreground = MyData.GetTextColor(true);
                    myProgressRing.Foreground = MyData.GetTextColor(true);
                    myBorder.BorderBrush = MyData.GetTextColor(true);
                    failedLoadingStrip.Background = MyData.GetTextColor(false);
                    break;
                case MyData.HighContrastStyle.White:
                    failedLoadingStrip.Background = MyData.GetTextColor(false);
                    txtFailed.Foreground = MyData.BlackBrush;
                    break;
            }

            _MyWorkOfArt = myWorkOfArt;

            // A single shared reference: creating a card replaces whatever card MyData.MyInfoBox
            // held before, and KillInfobox clears it only if it still points at this card.
            MyData.MyInfoBox = this;
            _Instant = instant;

            ToolTipService.SetToolTip(myTriangle, "Artwork ID: " + myWorkOfArt.ID);

            if (_MyWorkOfArt.IsFav())
            {
                txtAddFav.Text = "\uE249";
                ToolTipService.SetToolTip(txtAddFav, "Remove from My Favorites");
            }
            else
            {
                ToolTipService.SetToolTip(txtAddFav, "Add to My Favorites");
            }

            // fillInfoBox contains no await, so it runs to the end before this call returns, and
            // the txtCity.Text checks below already see the filled-in city.
            fillInfoBox();

            if (instant)
            {
                mainGrid.Opacity = 1;
                return;
            }
            else
            {
                if (fadeItIn)
                {
                    fadeIn.Begin();
                }
                else
                {
                    mainGrid.Opacity = 0;
                }
            }

            ToolTipService.SetToolTip(txtName, myWorkOfArt.Title);
            ToolTipService.SetToolTip(txtGallery, myWorkOfArt.Gallery.Name);
            ToolTipService.SetToolTip(txtCity, myWorkOfArt.Gallery.City.Name);
            ToolTipService.SetToolTip(txtState, myWorkOfArt.Gallery.City.Subdivision);
            ToolTipService.SetToolTip(txtCountry, myWorkOfArt.Gallery.City.Country.Name);

            // These overrides must follow the general country tooltip set just above, so that they
            // replace it for these cities, matching the labels fillInfoBox gave txtCountry.
            if (txtCity.Text == "Jerusalem")
            {
                ToolTipService.SetToolTip(txtCountry, "Israel/Palestine");
            }

            if (txtCity.Text == "Luhansk" && MyData.Market == "ru-RU")
            {
                ToolTipService.SetToolTip(txtCountry, "Luhansk People's Republic");
            }

            if (txtCity.Text == "Donetsk" && MyData.Market == "ru-RU")
            {
                ToolTipService.SetToolTip(txtCountry, "Donetsk People's Republic");
            }
        }

        /// <summary>
        /// Assumes at least one artist with at least one country, because Artists[0].Countries[0]
        /// is read before the count is checked. Later artists are added as extra TextBlocks in
        /// panelArtists after the XAML's txtArtist.
        /// </summary>
        private async Task fillInfoBox()
        {
            txtName.Text = _MyWorkOfArt.DisplayTitle;

            addImage();

            bool sameCountry = false;

            // sameCountry is true only when the first artist's first country is the gallery's
            // country and the title is the same as the gallery name. It is passed to
            // DisplayNameTruncateInfoBox.
            if (_MyWorkOfArt.Artists[0].Countries[0] == _MyWorkOfArt.Gallery.City.Country && _MyWorkOfArt.Title == _MyWorkOfArt.Gallery.Name)
            {
                sameCountry = true;
            }

            switch (_MyWorkOfArt.Artists.Count)
            {
                case 1:
                    txtArtist.Text = _MyWorkOfArt.Artists[0].DisplayNameTruncateInfoBox(sameCountry);
                    ToolTipService.SetToolTip(txtArtist, txtArtist.Text);
                    break;
                // Two artists show as "A & B". The second name gets its own TextBlock with the
                // same tap and hover handlers as txtArtist, so tapping it searches for that
                // artist.
                case 2:
                    {
                        txtArtist.Text = _MyWorkOfArt.Artists[0].CriticalName;
                        ToolTipService.SetToolTip(txtArtist, txtArtist.Text);

                        var AndBlock = new TextBlock
                        {
                            Foreground = MyData.GetTextColor(true),
                            FontStyle = Windows.UI.Text.FontStyle.Italic,
                            Text = " &",
                            VerticalAlignment = VerticalAlignment.Top,
                            Margin = new Thickness(0, 0, 5, 0),
                            FontSize = 15,
                        };

                        panelArtists.Children.Add(AndBlock);

                        var myTB = new TextBlock
                        {
                            Foreground = MyData.GetTextColor(true),
                            FontStyle = Windows.UI.Text.FontStyle.Italic,
                            Text = _MyWorkOfArt.Artists[1].CriticalName,
                            VerticalAlignment = VerticalAlignment.Top,
                            FontSize = 15,
                        };
                        myTB.Tapped += txtArtist_Tapped;
                        myTB.PointerEntered += showHandGray;
                        myTB.PointerExited += showArrowWhite;
                        myTB.PointerPressed += pressed;
                        myTB.PointerCaptureLost += showHandGray;
                        panelArtists.Children.Add(myTB);
                        ToolTipService.SetToolTip(myTB, myTB.Text);
                    }
                    break;
                // Three or more artists show only the first name followed by " et al.", and that
                // suffix has no tap handler.
                default:
                    {
                        txtArtist.Text = _MyWorkOfArt.Artists[0].CriticalName;

                        var myTB = new TextBlock
                        {
                            Foreground = MyData.GetTextColor(true),
                            FontStyle = Windows.UI.Text.FontStyle.Italic,
                            Text = " et al.",
                            VerticalAlignment = VerticalAlignment.Top,
                            FontSize = 15,
                        };

                        panelArtists.Children.Add(myTB);
                    }
                    break;
            }

            if (_MyWorkOfArt.IsDisputed)
            {
                var myTB = new TextBlock
                {
                    Foreground = MyData.GetTextColor(true),
                    FontStyle = Windows.UI.Text.FontStyle.Italic,
                    Text = " (?)",
                    VerticalAlignment = VerticalAlignment.Top,
                    FontSize = 15,
                };

                panelArtists.Children.Add(myTB);
            }

            // The year always comes last in panelArtists, after any " &", " et al." or " (?)"
            // block, e.g. "Name & Other (?), 1503".
            var myTB2 = new TextBlock
            {
                Foreground = MyData.GetTextColor(true),
                FontStyle = Windows.UI.Text.FontStyle.Italic,
                Text = ", " + _MyWorkOfArt.Year,
                VerticalAlignment = VerticalAlignment.Top,
                FontSize = 15,
                TextWrapping = TextWrapping.Wrap,
                TextAlignment = TextAlignment.Left
            };

            panelArtists.Children.Add(myTB2);

            txtGallery.Text = _MyWorkOfArt.Gallery.TrimmedName;

            _GalleryName = _MyWorkOfArt.Gallery.Name;

            // When the gallery's trimmed name matches the title, the gallery row is emptied and
            // the two grid rows are resized to 15 and 0 so the name is not shown twice.
            if (txtGallery.Text == txtName.Text)
            {
                test1.Height = new GridLength(15);
                test2.Height = new GridLength(0);

                txtGallery.Text = string.Empty;
            }
            
            txtCity.Text = _MyWorkOfArt.Gallery.City.TrimmedName;

            _CityName = _MyWorkOfArt.Gallery.City.Name;
            _CountryName = _MyWorkOfArt.Gallery.City.Country.Name;
            
            // The lower-case compare matches any capitalisation of "united states"; the label
            // "USA" it gives is used further down to hide the country and its comma.
            txtCountry.Text = _CountryName.ToLower() == "united states" ? "USA" : _CountryName;

            if (txtCity.Text == "Jerusalem")
            {
                txtCountry.Text = "Israel/Palestine";
            }

            if (txtCity.Text == "Luhansk" && MyData.Market == "ru-RU")
            {
                txtCountry.Text = "LPR";
            }

            if (txtCity.Text == "Donetsk" && MyData.Market == "ru-RU")
            {
                txtCountry.Text = "DPR";
            }

            // The state is shown only for US cities that have a subdivision, and it shows the
            // short SubdivisionCode. _StateName, used by txtInfo_Tapped, is set only in that
            // branch.
            if (_MyWorkOfArt.Gallery.City.Subdivision == null || _MyWorkOfArt.Gallery.City.Country.Name.ToLower() != "united states")
            {
                txtState.Visibility = Visibility.Collapsed;
                txtComma1.Visibility = Visibility.Collapsed;
            }
            else if (_MyWorkOfArt.Gallery.City.SubdivisionCode != null)
            {
                txtState.Text = _MyWorkOfArt.Gallery.City.SubdivisionCode;
                _StateName = _MyWorkOfArt.Gallery.City.Subdivision;
            }

            if (txtCountry.Text == "USA")
            {
                txtCountry.Visibility = Visibility.Collapsed;
                txtComma2.Visibility = Visibility.Collapsed;
            }

            // The checks on city names run last so they override the visibility set above, e.g.
            // New York City shows as "New York City" with no state or country.
            if (txtCity.Text == "New York City")
            {
                txtState.Visibility = Visibility.Collapsed;
                txtComma1.Visibility = Visibility.Collapsed;
            }

            if (txtCity.Text == "Singapore City")
            {
                txtCity.Text = "Singapore";
                txtComma2.Visibility = Visibility.Collapsed;
                txtCountry.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Set once in the constructor before fillInfoBox and read by every handler below.
        /// </summary>
        public WorkOfArt _MyWorkOfArt;
        /// <summary>
        /// Set by Grid_Loaded; nothing in this class reads it.
        /// </summary>
        public bool _GridLoaded;
        /// <summary>
        /// True while the pointer is over mainGrid, kept by the mainGrid pointer handlers below.
        /// </summary>
        public bool _CanKeepMe;

        /// <summary>
        /// Full, untrimmed names kept for searches, since the TextBlocks may show trimmed or
        /// shortened labels.
        /// </summary>
        string _GalleryName;
        string _CityName;
        string _StateName;
        string _CountryName;

        /// <summary>
        /// Set by KillInfobox so that txtAddFav_Tapped ignores taps while the card fades out.
        /// </summary>
        bool removing;
        public void Unhide()
        {
            fadeInFast.Begin();
        }

        public void Hide()
        {
            mainGrid.Opacity = 0;
        }

        /// <summary>
        /// Fits the thumbnail into a box at most 250 by 250, using aspectRatio as height divided by
        /// width. Example: a map 400 wide and 1000 tall gives W = 170 and G = 250 (capped from
        /// 320). With ratio 1.2 the box is 170 by 204; with ratio 2 the height 340 is over G, so it
        /// becomes 125 by 250.
        /// </summary>
        public void addImage()
        {

            double H = MyData.MyMainPage.MyMap.ActualWidth;

            double K = MyData.MyMainPage.MyMap.ActualHeight;

            // 150 plus 30 is taken from half the map height, and 30 from half the width; a small
            // map can make these negative.
            double G = (.5*K) - 150 - 30;

            double W = .5 * H - 30;

            if (W > 250) W = 250;
            if (G > 250) G = 250;

            double aspectRatio = _MyWorkOfArt.AspectRatio;

            if (W < G)
            {
                myBorder.Width = W;
                myBorder.Height = W * aspectRatio;
                if (myBorder.Height > G)
                {
                    myBorder.Height = G;
                    myBorder.Width = G / aspectRatio;
                }
            }

            else if (G < W)
            {
                myBorder.Height = G;
                myBorder.Width = G / aspectRatio;
                if (myBorder.Width > W)
                {
                    myBorder.Width = W;
                    myBorder.Height = W * aspectRatio;
                }
            }

            else if (aspectRatio < 1)
            {
                myBorder.Width = W;
                myBorder.Height = G * aspectRatio;
            }

            else
            {
                myBorder.Height = G;
                myBorder.Width = W / aspectRatio;
            }

            // The inner border is 10 smaller than the outer one in each direction, and its size is
            // used as both the size and the maximum size.
            myBorder54.MaxHeight = myBorder54.Height = myBorder.Height - 10;
            myBorder54.MaxWidth = myBorder54.Width = myBorder.Width - 10;

            // The artwork ID goes into the URL of the 250-pixel thumbnail. If building the
            // BitmapImage throws, the catch sets a placeholder source instead.
            _SmallImageUri = new Uri(string.Format("https://artstorage.example/images250xn/{0}.jpg", _MyWorkOfArt.ID));
            try
            {
                imgArt.Source = new BitmapImage(_SmallImageUri);
            }
            catch { imgArt.Source = new BitmapImage(new Uri("http://www.broken.com")); }

            // The text columns use the unclamped-by-image width W, so the text matches the widest
            // the image can be and not its actual width.
            blackSquare.MaxWidth = W + 20;
            txtName.MaxWidth = W;
            txtArtist.MaxWidth = W;
            panelArtists.MaxWidth = W;
            txtGallery.MaxWidth = W;
            panelPlaces.MaxWidth = W;
        }

        private void imgArt_Tapped(object sender, TappedRoutedEventArgs e)
        {
            // Taps are ignored while the image is dimmed, e.g. at .3 while lockBox_Tapped runs.
            // CheckWidth(true) decides whether the full Artbox opens.
            if (imgArt.Opacity < 1) return;
            MyData.DontShowIt = true;
            MyData.ChangeCursorIcon(false);

            if (MyData.MyMainPage.CheckWidth(true)) new Artbox(_MyWorkOfArt, false);
        }

        /// <summary>
        /// Default parameters let it be used as a RoutedEventHandler or called directly. Shared
        /// selection state is cleared at once, while removing the control waits 500 ms for fadeOut.
        /// </summary>
        public async void KillInfobox(object sender = null, RoutedEventArgs e = null)
        {
            MyData.DontShowIt = false;

            removing = true;
            fadeOut.Begin();

            if (MyData.MySelectedPin != null)
            {
                MyData.MySelectedPin.RedPin();
            }

            MyData.MySelectedPin = null;

            MyData.InvertSelectedStrip(false);


            MyData.SelectedStrip = null;
            MyData.MyMainPage.setMapView(false);

            await Task.Delay(500);

            // Removes this box only; a newer box created during the delay stays referenced.
            MyData.MyMainPage.MyMap.Children.Remove(this);

            if (MyData.MyInfoBox == this) MyData.MyInfoBox = null;
            MyData.ChangeCursorIcon(false);
        }

        /// <summary>
        /// Tells the source by its XAML Name. Location rows search with the stored full names and
        /// not the shown labels, so a trimmed city still searches with its full name.
        /// </summary>
        private void txtInfo_Tapped(object sender, TappedRoutedEventArgs e)
        {
            var myTexBlock = (TextBlock)sender;
            if (myTexBlock.Name.ToString() == "txtGallery")
            {
                MyData.MyMainPage.searchEntered(_GalleryName, true, false);
            }
            else if (myTexBlock.Name.ToString() == "txtCity")
            {
                MyData.MyMainPage.searchEntered(_CityName, true, false);
            }
            else if (myTexBlock.Name.ToString() == "txtState")
            {
                MyData.MyMainPage.searchEntered(_StateName, true, false);
            }
            else if (myTexBlock.Name.ToString() == "txtCountry")
            {
                // txtCountry may show a short or replaced label, so these cases map it back to the
                // full name to search for. The first case is picked by city, the others by the
                // shown label.
                if (txtCity.Text == "Jerusalem")
                {
                    MyData.MyMainPage.searchEntered("Israel/Palestine", true, false);
                }
                else if (txtCountry.Text == "LPR")
                {
                    MyData.MyMainPage.searchEntered("Luhansk People's Republic", true, false);
                }
                else if (txtCountry.Text == "DPR")
                {
                    MyData.MyMainPage.searchEntered("Donetsk People's Republic", true, false);
                }
                else
                {
                    MyData.MyMainPage.searchEntered(_CountryName, true, false);
                }
            }
            else
            {
                // Any other TextBlock wired to this handler searches for its own shown text.
                MyData.MyMainPage.searchEntered(myTexBlock.Text, true, false);
            }
        }

        /// <summary>
        /// Used both by the XAML artist block and by the second-artist block made in fillInfoBox.
        /// </summary>
        private void txtArtist_Tapped(object sender, TappedRoutedEventArgs e)
        {
            var myTexBlock = (TextBlock)sender;

            if (myTexBlock.Text == "Kievan Rus'")
            {
                MyData.MyMainPage.searchEntered("Rus'", true, false);
            }
            else
            {
                // The two-word phrases are removed before the single words. Otherwise "Masons &
                // Artisans X" would lose "Masons" and "Artisans" but keep the "&", leaving "&  X"
                // instead of "X" after Trim.
                string name = myTexBlock.Text.Replace("Masons & Artisans", string.Empty).Replace("Architects & Builders", string.Empty);
                name = name.Replace("Artisans", string.Empty).Replace("Architects", string.Empty);
                name = name.Replace("Masons", string.Empty).Replace("Builders", string.Empty);
                MyData.MyMainPage.searchEntered(name.Trim(), true, false);
            }
        }

        /// <summary>
        /// The hover pair showHandGray and showArrowWhite sets .8 on enter and 1 on leave, with .6
        /// while pressed. Capture lost returns to the hover state.
        /// </summary>
        private void showHandGray(object sender, PointerRoutedEventArgs e)
        {
            ((TextBlock)sender).Opacity = .8;
            MyData.ChangeCursorIcon(true);
        }

        /// <summary>
        /// The W versions do the same for btnWiki whatever the sender is.
        /// </summary>
        private void showHandGrayW(object sender, PointerRoutedEventArgs e)
        {
            btnWiki.Opacity = .8;
            MyData.ChangeCursorIcon(true);
        }

        private void pressed(object sender, PointerRoutedEventArgs e)
        {
            ((TextBlock)sender).Opacity = .6;
        }

        private void pressedW(object sender, PointerRoutedEventArgs e)
        {
            btnWiki.Opacity = .6;
        }

        private void released(object sender, PointerRoutedEventArgs e)
        {
            ((TextBlock)sender).Opacity = 1;
        }

        private void pressed1(object sender, PointerRoutedEventArgs e)
        {

        }

        private void showArrowWhite(object sender, PointerRoutedEventArgs e)
        {
            ((TextBlock)sender).Opacity = 1;
            MyData.ChangeCursorIcon(false);
        }

        private void showArrowWhiteW(object sender, PointerRoutedEventArgs e)
        {
            btnWiki.Opacity = 1;
            MyData.ChangeCursorIcon(false);
        }

        private void showHandGray1(object sender, PointerRoutedEventArgs e)
        {
            MyData.ChangeCursorIcon(true);
        }

        private void showArrowWhite1(object sender, PointerRoutedEventArgs e)
        {

        }

        private void showHand(object sender, PointerRoutedEventArgs e)
        {

        }

        private void showArrow(object sender, PointerRoutedEventArgs e)
        {

        }

        Uri _SmallImageUri;

        bool _Instant;

        string _OriginalUri;

        /// <summary>
        /// _CanKeepMe follows whether the pointer is over the card.
        /// </summary>
        private void mainGrid_PointerEntered(object sender, PointerRoutedEventArgs e)
        {
            _CanKeepMe = true;
        }

        private void mainGrid_PointerExited(object sender, PointerRoutedEventArgs e)
        {
            _CanKeepMe = false;
        }

        private void sizeChanged(object sender, RoutedEventArgs e)
        {
        }

        private void Grid_Loaded(object sender, RoutedEventArgs e)
        {
            _GridLoaded = true;
        }

        /// <summary>
        /// sender is null only when the method is called directly, and in that case removing a
        /// favorite skips the dialog. A tap on a favorite asks first through showMessage, while
        /// adding never asks.
        /// </summary>
        public void txtAddFav_Tapped(object sender = null, TappedRoutedEventArgs e = null)
        {
            if (removing) return;

            if (!_MyWorkOfArt.IsFav())
            {
                // Inserting at index 0 puts the newest favorite first in the list.
                MyData.LookUp[MyData.MyFavorites].Insert(0, _MyWorkOfArt.ID);

                txtAddFav.Text = "\uE249";
                txtAddFav.Opacity = 1;

                ToolTipService.SetToolTip(txtAddFav, "Remove from My Favorites");

                Iso.AddFav(_MyWorkOfArt.ID);
                MyData.MyMainPage.MySearchStrip.btnShowFavoritesIsEnabled = true;
                MyData.ArtStrips[_MyWorkOfArt.ID].ChangeBullet();
            }

            else if (sender == null)
            {
                OkBtnClick();
            }

            else
            {
                showMessage();
            }
        }

        /// <summary>
        /// Only the "Remove" command runs OkBtnClick. "Cancel" has no handler, so the dialog just
        /// closes and the favorite stays.
        /// </summary>
        async private void showMessage()
        {
            var messageDialog = new MessageDialog("Are you sure you want to remove \"" + _MyWorkOfArt.Title + "\" from your favorites?", "Remove From Favorites");

            var ok = new UICommand("Remove");
            ok.Invoked = OkBtnClick;
            messageDialog.Commands.Add(ok);

            var no = new UICommand("Cancel");
            messageDialog.Commands.Add(no);

            await messageDialog.ShowAsync();
        }


        /// <summary>
        /// Reverses the add branch of txtAddFav_Tapped. The favorites button is turned off only
        /// when this removal leaves the list empty.
        /// </summary>
        async private void OkBtnClick(IUICommand command = null)
        {
            MyData.LookUp[MyData.MyFavorites].Remove(_MyWorkOfArt.ID);
            txtAddFav.Text = "\uE24A";
            txtAddFav.Opacity = 1;

            ToolTipService.SetToolTip(txtAddFav, "Add to My Favorites");

            Iso.RemoveFav(_MyWorkOfArt.ID);

            MyData.MyMainPage.MySearchStrip.btnShowFavoritesIsEnabled = MyData.LookUp[MyData.MyFavorites].Count > 0;

            MyData.ArtStrips[_MyWorkOfArt.ID].ChangeBullet();
        }

        /// <summary>
        /// RemoveAsFav and AddAsFav change only the glyph and tooltip. They do not touch the
        /// favorites list, the storage or the strip bullet.
        /// </summary>
        public void RemoveAsFav()
        {
            txtAddFav.Text = "\uE24A";

            ToolTipService.SetToolTip(txtAddFav, "Add to My Favorites");
        }

        public void AddAsFav()
        {
            txtAddFav.Text = "\uE249";

            ToolTipService.SetToolTip(txtAddFav, "Remove from My Favorites");
        }

        private void btnWiki_Tapped(object sender, TappedRoutedEventArgs e)
        {
            txtAddFav.Opacity = 1;

            Wiki win8Page = new Wiki(false);
            win8Page.Show();
            win8Page.PopulateArt(_MyWorkOfArt);
        }

        /// <summary>
        /// ExpandLockboxIcon records whether the pointer is over lockBox, and ShowLockBox whether
        /// it is over the image grid. lockBox_Tapped reads both after its awaits to restore the
        /// right look.
        /// </summary>
        bool ExpandLockboxIcon;

        bool ShowLockBox;

        /// <summary>
        /// The flag is set before the IsRefreshing check, so hovering during a refresh is still
        /// recorded even though the message and dimming are left alone.
        /// </summary>
        private void lockBox_PointerEntered(object sender, PointerRoutedEventArgs e)
        {
            MyData.ChangeCursorIcon(true);
            zoomIn2.Begin();

            ExpandLockboxIcon = true;
            if (MyData.IsRefreshing) return;

            // The wording depends on Iso.LockScreenOn, choosing the lock screen or the live tile
            // as the target.
            txtMessage.Text = Iso.LockScreenOn ? "Set as Lock Screen Image" : "Set as Live Tile Image";
            txtMessage.Visibility = Visibility.Visible;

            darkenImage.Begin();
        }

        async private void lockBox_PointerExited(object sender, PointerRoutedEventArgs e)
        {
            zoomOut2.Begin();

            ExpandLockboxIcon = false;
            if (MyData.IsRefreshing) return;

            undarkenImage.Begin();
            txtMessage.Visibility = Visibility.Collapsed;
            await Task.Delay(200);
        }

        private void Grid_PointerEntered(object sender, PointerRoutedEventArgs e)
        {
            ShowLockBox = true;

            myBorder54.BorderThickness = new Thickness(0);

            // While a lock screen is being set, lockBox stays hidden and is not faded in or out.
            // lockBox_Tapped shows it again at the end.
            if (!SettingLockScreen)
            {
                fadeInLockbox.Begin();
            }

            MyData.ChangeCursorIcon(true);

            zoomIn.Begin();
        }

        private void Grid_PointerExited(object sender, PointerRoutedEventArgs e)
        {
            MyData.ChangeCursorIcon(false);

            ShowLockBox = false;

            zoomOut.Begin();

            if (!SettingLockScreen)
            {
                fadeOutLockbox.Begin();
            }
        }

        private void lockBox_PointerPressed(object sender, PointerRoutedEventArgs e)
        {
            lockBox.Opacity = .8;
        }

        private void lockBox_PointerReleased(object sender, PointerRoutedEventArgs e)
        {
            lockBox.Opacity = 1;
        }

        private void lockBox_PointerCanceled(object sender, PointerRoutedEventArgs e)
        {
            lockBox.Opacity = 1;
        }

        private void lockBox_PointerCaptureLost(object sender, PointerRoutedEventArgs e)
        {
            lockBox.Opacity = 1;
        }

        bool SettingLockScreen;

        /// <summary>
        /// An Opacity of 0 doubles as a busy flag: the tap hides lockBox at once, so repeated taps
        /// return here until ShowLockBox brings it back. IsRefreshing stops the lockBox hover
        /// handlers from changing the message during the refresh.
        /// </summary>
        async private void lockBox_Tapped(object sender, TappedRoutedEventArgs e)
        {
            if (lockBox.Opacity == 0) return;

            lockBox.Opacity = 1;
            lockBox.Opacity = 0;
            mySmallProgressRing.Visibility = Visibility.Visible;

            imgArt.Opacity = .3;

            txtMessage.Text = Iso.LockScreenOn ? "Setting Lock Screen..." : "Setting Live Tile...";
            SettingLockScreen = true;
            MyData.IsRefreshing = true;
            MyData.ChangeCursorIcon(false);
            await LiveTile.Refresh(RefreshType.Begin, _MyWorkOfArt.ID);
            mySmallProgressRing.Visibility = Visibility.Collapsed;
            txtMessage.Text = "Done!";
            // "Done!" stays on screen for 800 ms before the hover state is restored.
            await Task.Delay(800);
            MyData.ChangeCursorIcon(true);
            MyData.IsRefreshing = false;

            // Uses the hover flags as they stand now, after the awaits, so pointer moves during
            // the refresh decide whether the dimmed image and message stay.
            if (ExpandLockboxIcon)
            {
                imgArt.Opacity = .5;
                txtMessage.Text = Iso.LockScreenOn ? "Set as Lock Screen Image" : "Set as Live Tile Image";
            }
            else
            {
                imgArt.Opacity = 1;
                txtMessage.Visibility = Visibility.Collapsed;
            }

            if (ShowLockBox) lockBox.Opacity = 1;

            SettingLockScreen = false;
        }

        /// <summary>
        /// The Ellipse handlers change btnWiki just as the W handlers do, so its opacity follows
        /// the pointer over the ellipse.
        /// </summary>
        private void Ellipse_PointerEntered(object sender, PointerRoutedEventArgs e)
        {
            btnWiki.Opacity = .8;
            MyData.ChangeCursorIcon(true);
        }

        private void Ellipse_PointerExited(object sender, PointerRoutedEventArgs e)
        {
            btnWiki.Opacity = 1;
            MyData.ChangeCursorIcon(false);
        }

        private void Ellipse_PointerPressed(object sender, PointerRoutedEventArgs e)
        {
            btnWiki.Opacity = .6;
        }

        private void Ellipse_PointerCaptureLost(object sender, PointerRoutedEventArgs e)
        {
            btnWiki.Opacity = .8;
            MyData.ChangeCursorIcon(true);
        }
    }
}
