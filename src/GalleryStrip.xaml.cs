/*
 * Shows one gallery as a header row in a list: a numbered pin nub, the gallery name, a city line
 * and a collapsible panel of art strips. The constructor applies the high-contrast colours and
 * builds the location text, and addArtStrip fills the panel. explodez, explodezInstant and
 * compactz open or close the panel to _HeightOfArtStrips, which this class never assigns, so it
 * must be set before the panel is expanded. Pointer handlers highlight the row and sync the map
 * pin and name strip through MyData.MyMainPage. Tap, double-tap and hold input is ignored while an
 * expand or collapse animation runs. Shared state such as SelectedStrip, MySelectedPin and
 * HighContrastValue lives in MyData.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Bing.Maps;
using Windows.UI.Popups;
using Windows.UI.Input;
using Windows.Storage;
using Windows.Foundation;
using Windows.System.UserProfile;
using Windows.Storage.Streams;
using Windows.Storage.AccessCache;
using Windows.Devices.Enumeration;
using Windows.Devices.Geolocation;
using Windows.System;

using System.Net.Http;
using Newtonsoft.Json.Linq;

namespace Eldelia
{
    public sealed partial class GalleryStrip : UserControl
    {
        public string _GalleryName;
        /// <summary>
        /// Full height of the art strip panel, read by explodez, explodezInstant, compactz and
        /// CurrentHeight. Until someone sets it, it stays 0 and expanding shows nothing.
        /// </summary>
        public double _HeightOfArtStrips;
        /// <summary>
        /// The constructor overwrites this default: it becomes false when the gallery has no works.
        /// tapped then shows a message instead of selecting the strip.
        /// </summary>
        public bool _PermanentArtwork = true;
        
		/// <summary>
		/// addArtStrip increments numberChildren once per strip added; numberChildrenLoaded is not
		/// changed in this class.
		/// </summary>
		public int numberChildren;
        public int numberChildrenLoaded;
        /// <summary>
        /// Whether the art strip panel is open. CurrentHeight and mainGrid_Holding both read it, so
        /// it must match what is on screen.
        /// </summary>
        public bool exploded;
        public bool _last;
        /// <summary>
        /// Set for 500 ms after explodez or compactz starts; tapped, doubleTapped and
        /// mainGrid_Holding return early while it is true.
        /// </summary>
        public bool animating;

        /// <summary>
        /// The link runs both ways: the constructor also stores this strip on the pin's
        /// _GalleryStrip.
        /// </summary>
        public Custompin _MyCustomPin;
        public Gallery _MyGallery;
               
               
        #region HEADER

        /// <summary>
        /// i is zero-based and is shown one-based on the nub. explode only sets the exploded flag
        /// and does not resize the panel. namesMatch and numberWorksOfArtForGallery decide whether
        /// the count badge is shown.
        /// </summary>
        public GalleryStrip(Gallery iGallery, int i, int numberWorksOfArtForGallery, bool namesMatch, bool explode, bool last, Custompin myCustompin = null)
        {
            this.InitializeComponent();

            _PermanentArtwork = numberWorksOfArtForGallery > 0;

            // Standard keeps the colours from the XAML. Black inverts to a white background with a
            // black nub and pin number and leaves the gallery and city text colours unchanged.
            switch (MyData.HighContrastValue)
            {
                case MyData.HighContrastStyle.Standard:
                    break;
                case MyData.HighContrastStyle.Yellow:
                    mainGrid.Background = MyData.BlackBrush;
                    txtGallery.Foreground = MyData.YellowBrush;
                    txtCity.Foreground = MyData.YellowBrush;
                    txtPin.Foreground = MyData.YellowBrush;
                    myNub.Stroke = MyData.YellowBrush;
                    myNub.Fill = MyData.BlackBrush;
                    break;
                case MyData.HighContrastStyle.Green:
                    mainGrid.Background = MyData.BlackBrush;
                    txtGallery.Foreground = MyData.LumGreenBrush;
                    txtCity.Foreground = MyData.LumGreenBrush;
                    txtPin.Foreground = MyData.LumGreenBrush;
                    myNub.Stroke = MyData.LumGreenBrush;
                    myNub.Fill = MyData.BlackBrush;
                    break;
                case MyData.HighContrastStyle.White:
                    mainGrid.Background = MyData.BlackBrush;
                    txtGallery.Foreground = MyData.WhiteBrush;
                    txtCity.Foreground = MyData.WhiteBrush;
                    txtPin.Foreground = MyData.WhiteBrush;
                    myNub.Stroke = MyData.WhiteBrush;
                    myNub.Fill = MyData.BlackBrush;
                    break;
                case MyData.HighContrastStyle.Black:
                    mainGrid.Background = MyData.WhiteBrush;
                    txtPin.Foreground = MyData.BlackBrush;
                    myNub.Stroke = MyData.BlackBrush;
                    myNub.Fill = MyData.WhiteBrush;
                    break;
            }

            _GalleryName = iGallery.Name;
            _MyGallery = iGallery;
            _MyCustomPin = myCustompin;
            if (_MyCustomPin != null) 
                _MyCustomPin._GalleryStrip = this;
            exploded = explode;

            
            // Index 0 shows as "1", index 99 as "100".
            txtPin.Text = Convert.ToString(i + 1);

            txtGallery.Text = iGallery.TrimmedName; 

                         
            // A three-digit pin number, from i = 99 upward, gets a smaller font and a shifted
            // margin so it fits inside the nub.
            if (txtPin.Text.Length >= 3)
            {
                txtPin.FontSize = 12;
                myStackPanel.Margin = new Thickness(1, 14, 0, 0);
            }

            // The city line is built as the trimmed city name plus ", " followed by the
            // subdivision for US cities or the country name otherwise. A US city with a null
            // Subdivision ends in a bare ", ". The matches compare lowercased full names, but the
            // text shown uses TrimmedName. A gallery with no known location and a name matching
            // none of the exact names below keeps the XAML default city text.
            if (iGallery.IsKnownLocation)
            {
                txtCity.Text = iGallery.City.TrimmedName + ", ";

                // These two cities replace the whole line, so no state or country is appended.
                if (iGallery.City.Name.ToLower() == "new york city")
                    txtCity.Text = "New York City";
                else if (iGallery.City.Name.ToLower() == "washington dc")
                    txtCity.Text = "Washington DC";
                else if (iGallery.City.Country.Name.ToLower() == "united states")
                    txtCity.Text += (iGallery.City.Subdivision != null ? iGallery.City.Subdivision : string.Empty);
                else
                    txtCity.Text += iGallery.City.Country.Name;

                // The exact-string overrides below run after the line is composed, so they only
                // fire when the composed text matches in full. The Luhansk and Donetsk overrides
                // apply only when MyData.Market is "ru-RU".
                if (txtCity.Text == "Jerusalem, Israel")
                    txtCity.Text += "/Palestine";

                if (txtCity.Text == "Luhansk, Ukraine" && MyData.Market == "ru-RU")
                    txtCity.Text = "Luhansk, LPR";

                if (txtCity.Text == "Donetsk, Ukraine" && MyData.Market == "ru-RU")
                    txtCity.Text = "Donetsk, DPR";

                if (txtCity.Text == "Singapore City, Singapore")
                    txtCity.Text = "Singapore";
            }
            else if (iGallery.Name == "Private Collection (Whereabouts Unknown)")
            {
                txtGallery.Text = "Private Collection";
                txtCity.Text = "Whereabouts Unknown";
            }
            else if (iGallery.Name == "Stolen (Whereabouts Unknown)")
            {
                txtGallery.Text = "Stolen Artwork";
                txtCity.Text = "Whereabouts Unknown";
            }
             else if (iGallery.Name == "Digital Artwork")
             {
                 txtGallery.Text = "Digital Artwork";
                 txtCity.Text = "No Physical Location";
             }
             else if (iGallery.Name == "Destroyed (Nonextant)")
             {
                 txtGallery.Text = "Destroyed Artwork";
                txtCity.Text = "Nonextant";
             }
            else if (iGallery.Name == "Multiple Print Copies (No Specified Locations)")
            {
                 txtGallery.Text = "Multiple Print Copies";
                 txtCity.Text = "No Specified Locations";
            }
           

            // The count badge is set only when names don't match and there are at least two works;
            // otherwise it keeps its XAML text.
            if (!namesMatch && numberWorksOfArtForGallery > 1)
                txtGalleryCount.Text = numberWorksOfArtForGallery.ToString();
		}

        public void headerSizeChanged(object sender, SizeChangedEventArgs e)
        {
        
        }

        /// <summary>
        /// Passes this strip so the new ArtStrip can reach its parent. It appends to the panel in
        /// call order, counts the strip and returns it to the caller.
        /// </summary>
        public ArtStrip addArtStrip(WorkOfArt iWorkOfArt, int index)
        {
            var myArtStrip = new ArtStrip(iWorkOfArt, index, this);
            myStackPanelArtStrips.Children.Add(myArtStrip);
            numberChildren++;
            return myArtStrip;
        }

        /// <summary>
        /// exploded is set as soon as the storyboard starts, so CurrentHeight reports the expanded
        /// height during the animation. The 500 ms delay is fixed and not tied to the storyboard's
        /// completion, so it has to track the storyboard's duration. Being async void, callers
        /// cannot await the end of the animation.
        /// </summary>
        public async void explodez()
        {
            boxHeight.To = _HeightOfArtStrips;

            explode.Begin();
            exploded = true;
            animating = true;
            await Task.Delay(500);
            animating = false;
        }

        /// <summary>
        /// Sets the height directly with no storyboard, so animating is left untouched and input is
        /// not blocked.
        /// </summary>
        public void explodezInstant()
        {
            myStackPanelArtStrips.Height = _HeightOfArtStrips;
            exploded = true;
        }

        /// <summary>
        /// From is set to the full height so the collapse always starts from the expanded size,
        /// even if the panel's height was set directly by explodezInstant.
        /// </summary>
        public async void compactz()
        {
            boxHeight2.From = _HeightOfArtStrips;
            boxHeight2.To = 0;

            compact.Begin();
            exploded = false;
            animating = true;
            await Task.Delay(500);
            animating = false;
        }

        /// <summary>
        /// Header height plus the panel height when open. For example, a 60 px header with 240 px
        /// of strips gives 300 when exploded and 60 when compact.
        /// </summary>
        public double CurrentHeight
        {
            get { return mainGrid.ActualHeight + (exploded ? _HeightOfArtStrips : 0); }
        }

        public void ChangeToGray()
        {
            mainGrid.Background = MyData.LightGrayBrush;
        }

        #endregion

        #region POINTER EVENTS

        /// <summary>
        /// Public counterparts of the pointer handlers. exited2 resets to WhiteSmoke whatever the
        /// high-contrast style is.
        /// </summary>
        public void entered2()
        {
            colorStoryboard.Begin();
        }

        public void exited2()
        {
            mainGrid.Background = MyData.WhiteSmokeBrush;
        }

        /// <summary>
        /// The row is highlighted only if it is not the selected strip. When this strip's pin is
        /// already the selected pin, the method stops after changing the cursor so the selected pin
        /// keeps its state. Otherwise, for galleries with a known location, it brings the pin
        /// forward, inverts it and shows the name strip with the pin's first artwork ID.
        /// </summary>
        private void entered(object sender, PointerRoutedEventArgs e)
        {
            if (MyData.SelectedStrip != this)
            {
                switch (MyData.HighContrastValue)
                {
                    case MyData.HighContrastStyle.Standard:
                        mainGrid.Background = MyData.VeryLightGrayBrush2;
                        break;
                    case MyData.HighContrastStyle.Yellow:
                        myNub.Fill = MyData.GreenBrush;
                        mainGrid.Background = MyData.GreenBrush;
                        txtGallery.Foreground = MyData.WhiteBrush;
                        txtCity.Foreground = MyData.WhiteBrush;
                        txtPin.Foreground = MyData.WhiteBrush;
                        myNub.Stroke = MyData.WhiteBrush;
                        break;
                    case MyData.HighContrastStyle.Green:
                        myNub.Fill = MyData.BlueBrush;
                        mainGrid.Background = MyData.BlueBrush;
                        txtGallery.Foreground = MyData.WhiteBrush;
                        txtCity.Foreground = MyData.WhiteBrush;
                        txtPin.Foreground = MyData.WhiteBrush;
                        myNub.Stroke = MyData.WhiteBrush;
                        break;
                    case MyData.HighContrastStyle.White:
                        myNub.Fill = MyData.CyanBrush;
                        mainGrid.Background = MyData.CyanBrush;
                        txtGallery.Foreground = MyData.BlackBrush;
                        txtCity.Foreground = MyData.BlackBrush;
                        txtPin.Foreground = MyData.BlackBrush;
                        myNub.Stroke = MyData.BlackBrush;
                        break;
                    case MyData.HighContrastStyle.Black:
                        myNub.Fill = MyData.PurpleBrush;
                        mainGrid.Background = MyData.PurpleBrush;
                        txtGallery.Foreground = MyData.WhiteBrush;
                        txtCity.Foreground = MyData.WhiteBrush;
                        txtPin.Foreground = MyData.WhiteBrush;
                        myNub.Stroke = MyData.WhiteBrush;
                        break;
                }
            }

            MyData.ChangeCursorIcon(true);

            if (_MyCustomPin != null && _MyCustomPin == MyData.MySelectedPin)
                return;

            if (MyData.SelectedStrip != this && _MyGallery.IsKnownLocation)
            {
                // The pin returned by bringPinToFront replaces _MyCustomPin, so later calls use
                // whatever instance the main page hands back.
                _MyCustomPin = MyData.MyMainPage.bringPinToFront(_MyCustomPin, false, true);
                _MyCustomPin.invertPinOnly(true);
                MyData.MyMainPage.addNameStrip(_MyGallery, true, _MyCustomPin._FirstArtworkID);
            }
 
        }

        /// <summary>
        /// Undoes entered: the background is restored only for unselected strips, the name strip is
        /// hidden and the pin is un-inverted. The selected pin is then brought to the front again
        /// so it stays above the hovered one.
        /// </summary>
        private void exited(object sender, PointerRoutedEventArgs e)
        {
            if (MyData.SelectedStrip != this)
                mainGrid.Background = MyData.WhiteSmokeBrush;


            MyData.ChangeCursorIcon(false);
            MyData.MyMainPage.addNameStrip(_MyGallery, false, 0);

            if (_MyCustomPin != null)
            {
                _MyCustomPin.invertPinOnly(false);
            }

            if (MyData.MySelectedPin != null)
                MyData.MyMainPage.bringPinToFront(MyData.MySelectedPin, true, true);

            release.Begin();
        }


        /// <summary>
        /// A right mouse button press skips the press animation. Touch, pen and left clicks always
        /// play it.
        /// </summary>
        private void pressed(object sender, PointerRoutedEventArgs e)
        {
            PointerPoint ip = e.GetCurrentPoint(mainGrid);
            if (e.Pointer.PointerDeviceType == Windows.Devices.Input.PointerDeviceType.Mouse 
            && ip.Properties.IsRightButtonPressed)
                 return;


                depress.Begin();


        }

        /// <summary>
        /// Runs the same steps as exited, in the same order, so the hover visuals and pin state
        /// reset when the pointer interaction ends this way too.
        /// </summary>
        private void lost(object sender, PointerRoutedEventArgs e)
        {
            if (MyData.SelectedStrip != this)
                mainGrid.Background = MyData.WhiteSmokeBrush;
                   

            MyData.ChangeCursorIcon(false);
            MyData.MyMainPage.addNameStrip(_MyGallery, false, 0);

            if (_MyCustomPin != null)
            {
                _MyCustomPin.invertPinOnly(false);
            }

            if (MyData.MySelectedPin != null)
                MyData.MyMainPage.bringPinToFront(MyData.MySelectedPin, true, true);

            release.Begin();

        }
        
        /// <summary>
        /// Works in this order: ignore while animating, hide the name strip, then branch. Galleries
        /// without works centre the map on their coordinates and show a message. A strip that is
        /// already selected opens an Artbox for its first artwork. Any other strip with a known
        /// location is handed to the main page for selection. Unknown locations only show a
        /// message.
        /// </summary>
        private void tapped(object sender, TappedRoutedEventArgs e)
        {
            if (animating)
                return;

            MyData.MyMainPage.addNameStrip(_MyGallery, false, 0);

            if (!_PermanentArtwork)
            {
                // The map is centred even though no pin is shown for such a gallery.
                MyData.MyMainPage.MyMap.SetView(new Location(_MyGallery.Lat, _MyGallery.Long));

                showMessageNoPin();
                
                return;
            }
           
            if (_MyGallery.IsKnownLocation)
            {
                if (MyData.SelectedStrip == this)
                {
                    MyData.ChangeCursorIcon(false);

                    // First() requires at least one art strip, and it throws when the panel is
                    // empty. The Artbox opens only when CheckWidth(true) allows it.
                    var z = myStackPanelArtStrips.Children.First() as ArtStrip;
                    if(MyData.MyMainPage.CheckWidth(true))
                        new Artbox(z.myWorkOfArt, false);
                }
                else
                {
                    MyData.MyMainPage.galleryStrip_Tapped(this);
                    
                }
            }
            else
            {
                showMessageNoPin();
            }
        }

        /// <summary>
        /// Picks the message by substring of the lowercased gallery name, checked in a fixed order,
        /// so a name containing both "private" and "stolen" gets the private message. The last two
        /// cases add a website button at index 0, so it is the default command.
        /// </summary>
        private async void showMessageNoPin()
        {
            MessageDialog msg = null;

            if (_MyGallery.Name.ToLower().Contains("private"))
            {
                msg = new MessageDialog("Private Artwork Collection - can't show on map.", "No Map Marker");
                msg.Commands.Add(new UICommand("Close"));
            }
            else if (_MyGallery.Name.ToLower().Contains("stolen"))
            {
                msg = new MessageDialog("Stolen Artwork - can't show on map.", "No Map Marker");
                msg.Commands.Add(new UICommand("Close"));
            }
            else if (_MyGallery.Name.ToLower().Contains("destroyed"))
            {
                msg = new MessageDialog("Destroyed Artwork - can't show on map.", "No Map Marker");
                msg.Commands.Add(new UICommand("Close"));
            }
            else if (_MyGallery.Name.ToLower().Contains("digital"))
            {
                msg = new MessageDialog("Digital Artwork - can't show on map.", "No Map Marker");
                msg.Commands.Add(new UICommand("Close"));
            }
            else if (_MyGallery.Name.ToLower().Contains("multiple"))
            {
                msg = new MessageDialog("Multiple Print Copies - no specified locations to show on map.", "No Map Marker");
                msg.Commands.Add(new UICommand("Close"));
            }
            else if (((ArtStrip)myStackPanelArtStrips.Children.First()).myWorkOfArt.Title == "No Permanent Artwork")
            {
                msg = new MessageDialog(_MyGallery.TrimmedName + " has no permanent artwork collection. Check the gallery website to see current and upcoming exhibitions.", "No Permanent Artwork Collection");
                msg.Commands.Add(new UICommand("Official Website", new UICommandInvokedHandler(this.CommandInvokedHandler)));
                msg.Commands.Add(new UICommand("Close"));
                msg.DefaultCommandIndex = 0;
            }
            else
            {
                msg = new MessageDialog("We couldn't easily find any artworks listed for this location, but we believe it's still worth a visit! Please check the official website for more information about the " + _MyGallery.TrimmedName + ".", "No Artwork Listed");
                msg.Commands.Add(new UICommand("Offical Website", new UICommandInvokedHandler(this.CommandInvokedHandler)));
                msg.Commands.Add(new UICommand("Close"));
                msg.DefaultCommandIndex = 0;
            }
               
                
            await msg.ShowAsync();


        }

        /// <summary>
        /// Attached only to the website buttons. It resolves the gallery URL through
        /// MyData.GetGalleryURL and opens it with the system launcher.
        /// </summary>
        private async void CommandInvokedHandler(IUICommand command)
        {
            var webBrowserUri = await MyData.GetGalleryURL(_MyGallery);
            await Launcher.LaunchUriAsync(webBrowserUri);
        }

        /// <summary>
        /// Ignored while animating or when only one gallery is listed; otherwise the main page
        /// handles it.
        /// </summary>
        private void doubleTapped(object sender, DoubleTappedRoutedEventArgs e)
        {
            if (animating)
                return;

            if (MyData.GalleriesToShow.Count == 1)
                return;

            MyData.MyMainPage.galleryStrip_DoubleTapped(this);
        }

        /// <summary>
        /// Press-and-hold goes to the same main page handler as a double tap, but only while the
        /// panel is open.
        /// </summary>
        private void mainGrid_Holding(object sender, HoldingRoutedEventArgs e)
        {
            if (animating)
                return;

            if (MyData.GalleriesToShow.Count == 1)
                return;

            if (exploded)
                MyData.MyMainPage.galleryStrip_DoubleTapped(this);

        }

        #endregion

        /// <summary>
        /// Swaps the row colours for each contrast style. In Standard only the background and the
        /// two text colours change, and the nub and pin number keep their colours. In Yellow the
        /// text colour is the same both ways, so only the background and the nub fill change.
        /// </summary>
        public void InvertStrip(bool invert)
        {
            switch (MyData.HighContrastValue)
            {
                case MyData.HighContrastStyle.Standard:
                    mainGrid.Background = invert ? MyData.BlackBrush : MyData.WhiteSmokeBrush;
                    txtGallery.Foreground = invert ? MyData.WhiteBrush : MyData.BlackBrush;
                    txtCity.Foreground = invert ? MyData.WhiteBrush : MyData.BlackBrush;
                    break;
                case MyData.HighContrastStyle.Yellow:
                    mainGrid.Background = invert ? MyData.DarkGrayBrush : MyData.BlackBrush; 
                    txtGallery.Foreground = invert ? MyData.YellowBrush : MyData.YellowBrush;
                    txtCity.Foreground = invert ? MyData.YellowBrush : MyData.YellowBrush;
                    myNub.Fill = invert ? MyData.DarkGrayBrush : MyData.BlackBrush;
                    myNub.Stroke = MyData.YellowBrush;
                    txtPin.Foreground = MyData.YellowBrush;
                    break;
                case MyData.HighContrastStyle.Green:
                    mainGrid.Background = invert ? MyData.DarkGrayBrush : MyData.BlackBrush;
                    txtGallery.Foreground = MyData.LumGreenBrush; 
                    txtCity.Foreground = MyData.LumGreenBrush;
                    myNub.Fill = invert ? MyData.DarkGrayBrush : MyData.BlackBrush;
                    myNub.Stroke = MyData.LumGreenBrush;
                    txtPin.Foreground = MyData.LumGreenBrush;
                    break;
                case MyData.HighContrastStyle.White:
                    mainGrid.Background = invert ? MyData.DarkGrayBrush : MyData.BlackBrush;
                    txtGallery.Foreground = MyData.WhiteBrush;
                    txtCity.Foreground = MyData.WhiteBrush;
                    myNub.Fill = invert ? MyData.DarkGrayBrush : MyData.BlackBrush;
                    myNub.Stroke = MyData.WhiteBrush;
                    txtPin.Foreground = MyData.WhiteBrush;
                    break;
                case MyData.HighContrastStyle.Black:
                    mainGrid.Background = invert ? MyData.BlackBrush : MyData.WhiteBrush;
                    txtGallery.Foreground = invert ? MyData.WhiteBrush : MyData.BlackBrush;
                    txtCity.Foreground = invert ? MyData.WhiteBrush : MyData.BlackBrush;
                    myNub.Fill = invert ? MyData.BlackBrush : MyData.WhiteBrush;
                    myNub.Stroke = invert ? MyData.WhiteBrush : MyData.BlackBrush;
                    txtPin.Foreground = invert ? MyData.WhiteBrush : MyData.BlackBrush;
                    break;
            }
        }

        /// <summary>
        /// Plays the release animation that reverses the depress animation started in pressed.
        /// </summary>
        private void released(object sender, PointerRoutedEventArgs e)
        {
            release.Begin();
        }


        
	}
}
