/*
 * Shows one artwork in a full-screen overlay. It adds itself to the main page grid and registers
 * as MyData.MyArtBox, and it hides the info box while open. The constructor applies the
 * high-contrast palette, places the star and lock or live buttons, and runs fillArtbox, which
 * sizes the frame, starts downloading the large image and fills the header. Loading ends in
 * imgGhost_Opened, which enables the buttons and zoom, or in imgGhost_ImageFailed. Favourite
 * changes update MyData.LookUp, Iso storage, the art strip bullet and the info box together. The
 * removing flag, set by killArtbox, makes most handlers return during the half-second fade-out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.Data.Xml.Dom;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.Graphics.Display;
using Windows.System;
using Windows.UI.Notifications;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Navigation;

// The User Control item template is documented at http://go.microsoft.com/fwlink/?LinkId=234236

namespace Eldelia
{
    public sealed partial class Artbox : UserControl
    {
        /// <summary>
        /// Render transform shared by tap, wheel and pinch zoom. fillArtbox, addImage and the reset
        /// tap in imgArt_Tapped replace it with a new identity transform, and the handlers then
        /// change this object in place.
        /// </summary>
        CompositeTransform _ImageTransform;
        /// <summary>
        /// True once the view has been zoomed or panned, so the next tap resets the view instead of
        /// zooming in again. The wheel handler clears it when the view is back at scale 1 with no
        /// offset.
        /// </summary>
        bool _ImageMoved;

        /// <summary>
        /// Full names kept for searching in txtInfo_Tapped. The text blocks may show shortened
        /// forms, so searches use these fields rather than the displayed text.
        /// </summary>
        string _GalleryName;
        string _CityName;
        string _StateName;
        string _CountryName;

        public WorkOfArt _MyWorkOfArt;

        /// <summary>
        /// Set by killArtbox as the fade-out starts and never cleared, because the control is
        /// removed afterwards. Handlers check it first so that taps and pointer moves in the final
        /// 500 ms do nothing.
        /// </summary>
        bool removing = false;
        /// <summary>
        /// When true, the fade-in, progress text, expand animation and the one-second failure delay
        /// are skipped, and the image appears at once.
        /// </summary>
        bool InstantReveal = false;

        /// <summary>
        /// One plus/minus star pair per palette. The constructor and the swap code only put the
        /// pair for MyData.HighContrastValue into the grid, and show one star of that pair at a
        /// time.
        /// </summary>
        StarPlus _MyStarPlus = new StarPlus();
        StarMinus _MyStarMinus = new StarMinus();

        StarPlusYellow _MyStarPlusYellow = new StarPlusYellow();
        StarMinusYellow _MyStarMinusYellow = new StarMinusYellow();

        StarPlusGreen _MyStarPlusGreen = new StarPlusGreen();
        StarMinusGreen _MyStarMinusGreen = new StarMinusGreen();

        StarPlusCyan _MyStarPlusCyan = new StarPlusCyan();
        StarMinusCyan _MyStarMinusCyan = new StarMinusCyan();

        /// <summary>
        /// Only one of these two pages is added to the grid, in column 2; the constructor picks
        /// which.
        /// </summary>
        Lock _MyLock = new Lock();
        Live _MyLive = new Live();

        /// <summary>
        /// Large-image address, built from the artwork ID alone in fillArtbox and addImage.
        /// </summary>
        Uri _LargeImageUri;

        /// <summary>
        /// Set by both imgGhost_Opened and imgGhost_ImageFailed, so it marks the end of loading
        /// whether or not the image arrived.
        /// </summary>
        public bool _LoadingComplete = false;

        /// <summary>
        /// Filled asynchronously by setToolTip and null until the gallery lookup returns.
        /// </summary>
        public Uri _GalleryURI;

        /// <summary>
        /// The inner button of the lock or live page that the constructor places in column 2. It
        /// stays disabled until imgGhost_Opened enables it.
        /// </summary>
        Button TileButton;

        static string _OriginalUri;

        public bool IsVisible = true;

        /// <summary>
        /// Pixels taken from each side of the screen when sizing the image. On a 1920×1080 screen,
        /// with the fixed 20 and 120 allowances, the image limits come to 1920-20-80 = 1820 wide
        /// and 1080-120-80 = 880 high.
        /// </summary>
        int EdgeMargin = 40;

        /// <summary>
        /// Creating an Artbox is enough to show it, because the constructor adds the control to the
        /// main page grid itself. Pass instantReveal = true to skip the entry animations.
        /// </summary>
        public Artbox(WorkOfArt myWorkOfArt, bool instantReveal = false)
        {
            this.InitializeComponent();

            // Standard and Black match no case here and keep the XAML colours. White mode only
            // changes the button styles and gives the failure strip dark text.
            switch (MyData.HighContrastValue)
            {
                // Yellow mode takes its button style from the application resources and recolours
                // every header text, the progress ring and the borders. The failure strip turns
                // green so it still stands out.
                case MyData.HighContrastStyle.Yellow:
                    btnWikiArtist.Style = Application.Current.Resources["AlignLeftAppBarButtonStyle67"] as Style;
                    btnGallery.Style = Application.Current.Resources["AlignLeftAppBarButtonStyle67"] as Style;
                    txtName.Foreground = MyData.YellowBrush;
                    txtArtist.Foreground = MyData.YellowBrush;
                    txtCity.Foreground = MyData.YellowBrush;
                    txtComma1.Foreground = MyData.YellowBrush;
                    txtState.Foreground = MyData.YellowBrush;
                    txtComma2.Foreground = MyData.YellowBrush;
                    txtCountry.Foreground = MyData.YellowBrush;
                    txtGallery.Foreground = MyData.YellowBrush;
                    txtProgress.Foreground = MyData.YellowBrush;
                    myProgressRing.Foreground = MyData.YellowBrush;
                    myBorder.BorderBrush = MyData.YellowBrush;
                    failedLoadingStrip.Background = MyData.GreenBrush;
                    myBorder1.BorderBrush = MyData.YellowBrush;
                    myBorder2.BorderBrush = MyData.YellowBrush;
                    myBorder3.BorderBrush = MyData.YellowBrush;
                    break;
                // Green mode follows the same pattern as yellow, with the luminous green brush for
                // text and borders and blue for the failure strip.
                case MyData.HighContrastStyle.Green:
                    btnWikiArtist.Style = Application.Current.Resources["AlignLeftAppBarButtonStyle99"] as Style;
                    btnGallery.Style = Application.Current.Resources["AlignLeftAppBarButtonStyle99"] as Style;
                    txtName.Foreground = MyData.LumGreenBrush;
                    txtArtist.Foreground = MyData.LumGreenBrush;
                    txtCity.Foreground = MyData.LumGreenBrush;
                    txtComma1.Foreground = MyData.LumGreenBrush;
                    txtState.Foreground = MyData.LumGreenBrush;
                    txtComma2.Foreground = MyData.LumGreenBrush;
                    txtCountry.Foreground = MyData.LumGreenBrush;
                    txtGallery.Foreground = MyData.LumGreenBrush;
                    txtProgress.Foreground = MyData.LumGreenBrush;
                    myProgressRing.Foreground = MyData.LumGreenBrush;
                    myBorder.BorderBrush = MyData.LumGreenBrush;
                    failedLoadingStrip.Background = MyData.BlueBrush;
                    myBorder1.BorderBrush = MyData.LumGreenBrush;
                    myBorder2.BorderBrush = MyData.LumGreenBrush;
                    myBorder3.BorderBrush = MyData.LumGreenBrush;
                    break;
                case MyData.HighContrastStyle.White:
                    btnWikiArtist.Style = Application.Current.Resources["AlignLeftAppBarButtonStyle101"] as Style;
                    btnGallery.Style = Application.Current.Resources["AlignLeftAppBarButtonStyle101"] as Style;
                    failedLoadingStrip.Background = MyData.GetTextColor(false);
                    txtFailed.Foreground = MyData.BlackBrush;
                    break;
            }

            // The info box is hidden while the artwork is open. killArtbox unhides it only when
            // the gallery has a known location.
            if (MyData.MyInfoBox != null)
            {
                MyData.MyInfoBox.Hide();
            }
            
            // Global reference to the open box, so other code can reach it. killArtbox sets it
            // back to null after removal.
            MyData.MyArtBox = this;

            MyData.MyMainPage.MySuperGrid.Children.Add(this);

            InstantReveal = instantReveal;

            _MyWorkOfArt = myWorkOfArt;

            MyData.MyCounter++;

            ToolTipService.SetToolTip(btnWikiArtist, "Wikipedia Preview of Art & Artist");
            // The gallery button's tooltip shows the artwork dimensions. setToolTip sets the same
            // text again after its await.
            ToolTipService.SetToolTip(btnGallery, myWorkOfArt.Dimensions);

            // Every star carries myStar_Tapped and lives in column 4, where the swaps below trade
            // one for another. The one for the current mode and favourite state starts there,
            // disabled until imgGhost_Opened enables it.
            foreach (Page myStar in new Page[] { _MyStarPlus, _MyStarMinus, _MyStarPlusYellow, _MyStarMinusYellow, _MyStarPlusGreen, _MyStarMinusGreen, _MyStarPlusCyan, _MyStarMinusCyan })
            {
                myStar.Tapped += myStar_Tapped;
                Grid.SetColumn(myStar, 4);
            }

            switch (MyData.HighContrastValue)
            {
                case MyData.HighContrastStyle.Standard:
                case MyData.HighContrastStyle.Black:
                    // Standard and Black share the white stars. The minus star shows when the
                    // artwork is already a favourite, the plus star otherwise.
                    myButtonGrid.Children.Add(_MyWorkOfArt.IsFav() ? (Page)_MyStarMinus : _MyStarPlus);
                    break;
                case MyData.HighContrastStyle.Yellow:
                    myButtonGrid.Children.Add(_MyWorkOfArt.IsFav() ? (Page)_MyStarMinusYellow : _MyStarPlusYellow);
                    break;
                case MyData.HighContrastStyle.Green:
                    myButtonGrid.Children.Add(_MyWorkOfArt.IsFav() ? (Page)_MyStarMinusGreen : _MyStarPlusGreen);
                    break;
                case MyData.HighContrastStyle.White:
                    myButtonGrid.Children.Add(_MyWorkOfArt.IsFav() ? (Page)_MyStarMinusCyan : _MyStarPlusCyan);
                    break;
            }

            // Greys out whichever star was just added, so it cannot be tapped before the image has
            // loaded. imgGhost_Opened restores it.
            DisableButton(_MyWorkOfArt.IsFav(), true);

            // LiveTile.Refresh(RefreshType.Begin) sets the lock screen when it is switched on and
            // always the live tile, which Windows 11 lacks. So, as Settings words the same refresh,
            // the button is the lock one on Windows 11 or with the lock screen on, and the live
            // one otherwise. It goes in column 2, the free one.
            if (MyData.IsWindows11 || Iso.LockScreenOn)
            {
                myButtonGrid.Children.Add(_MyLock);
                Grid.SetColumn(_MyLock, 2);
                TileButton = _MyLock.THISBUTTON();
            }
            else
            {
                myButtonGrid.Children.Add(_MyLive);
                Grid.SetColumn(_MyLive, 2);
                TileButton = _MyLive.THISBUTTON();
            }

            // Stays disabled if the image fails to load, because only imgGhost_Opened enables it.
            TileButton.IsEnabled = false;
            TileButton.Tapped += TileButton_Tapped;

            // fillArtbox contains no await, so although it is async void it finishes before the
            // constructor goes on.
            fillArtbox();

            // At this point btnGallery still has its XAML state, because imgGhost_Opened enables
            // it only later. The gallery lookup in setToolTip therefore starts here only if the
            // XAML leaves the button enabled.
            if (btnGallery.IsEnabled)
            {
                setToolTip();
            }

            if (!InstantReveal)
            {
                fadeIn.Begin();
            }

            // A height of 0 means the artwork has no known physical size, so the scale figure is
            // hidden instead of drawn.
            if (_MyWorkOfArt.Height != 0)
            {
                myScalebox.ShowPainting(_MyWorkOfArt.Height, _MyWorkOfArt.Width);
            }
            else
            {
                myScalebox.Visibility = Visibility.Collapsed;
            }
        }

        void mySuperGrid_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Awaits MyData.GetGalleryURL for the artwork's gallery and keeps the result in
        /// _GalleryURI. The tooltip then set on btnGallery is the dimensions text again.
        /// </summary>
        public async void setToolTip()
        {
            _GalleryURI = await MyData.GetGalleryURL(_MyWorkOfArt.Gallery);

            ToolTip _MyGalleryTip = new ToolTip();

            _MyGalleryTip.Content = _GalleryURI.ToString();

            ToolTipService.SetToolTip(btnGallery, _MyWorkOfArt.Dimensions);
        }

        /// <summary>
        /// Starts the fade-out, sets removing, waits 500 ms for the animation, then removes the
        /// control from the main grid and clears MyData.MyArtBox. Because removing is set before
        /// the wait, close taps and other handlers that arrive during the wait return without
        /// calling this again.
        /// </summary>
        public async void killArtbox()
        {
            fadeOut.Begin();

            removing = true;

            MyData.DontShowIt = false;

            await Task.Delay(500);

            MyData.MyMainPage.MySuperGrid.Children.Remove(this);

            MyData.MyArtBox = null;

            // For a gallery with a known location the info box comes back. Otherwise the selected
            // strip is un-highlighted and MyData.SelectedStrip is cleared.
            if (_MyWorkOfArt.Gallery.IsKnownLocation && MyData.MyInfoBox != null)
            {
                MyData.MyInfoBox.Unhide();
            }
            else
            {
                MyData.InvertSelectedStrip(false);
                MyData.SelectedStrip = null;
            }

            // Resets the cursor to the arrow in case the pointer was over a hand-cursor text when
            // the box closed.
            MyData.ChangeCursorIcon(false);
        }

        /// <summary>
        /// Sizes the image frame to fit the screen while keeping the artwork's proportions, then
        /// starts loading the large image and fills the header texts. AspectRatio is used as height
        /// over width (height = width * ratio).
        /// </summary>
        async void fillArtbox()
        {
            // A new identity transform drops any zoom or pan left over from earlier.
            _ImageTransform = new CompositeTransform();
            imgArt.RenderTransform = _ImageTransform;
            _ImageMoved = false;

            // The 20 and 120 pixels are taken in addition to both edge margins, so the vertical
            // limit loses more than the horizontal one.
            imgArt.MaxWidth = MyData.MyMainPage._ScreenDimensions[0] - 20 - EdgeMargin - EdgeMargin;
            imgArt.MaxHeight = MyData.MyMainPage._ScreenDimensions[1] - 120 - EdgeMargin - EdgeMargin;

            double _AspectRatio = _MyWorkOfArt.AspectRatio;

            // The tighter screen limit sets its own dimension first, and the other dimension is
            // then clamped if it overflows. For example, limits 1820×880 with ratio 0.75 fall into
            // the next branch: height 880 and width 880/0.75 ≈ 1173, which fits under 1820, so no
            // clamp is needed.
            if (imgArt.MaxWidth < imgArt.MaxHeight)
            {
                // Portrait example: limits 700×1000 with ratio 1.6 give a height of 700*1.6 =
                // 1120, which exceeds 1000. The frame is then clamped to a height of 1000 and a
                // width of 1000/1.6 = 625.
                myBorder.Height = myBorder.MaxHeight = imgArt.MaxWidth * _AspectRatio;
                myBorder.Width = myBorder.MaxWidth = imgArt.MaxWidth;

                if (myBorder.MaxHeight > imgArt.MaxHeight)
                {
                    myBorder.Height = myBorder.MaxHeight = imgArt.MaxHeight;
                    myBorder.Width = myBorder.MaxWidth = imgArt.MaxHeight / _AspectRatio;
                }
            }
            else if (imgArt.MaxHeight < imgArt.MaxWidth)
            {
                myBorder.Height = myBorder.MaxHeight = imgArt.MaxHeight;
                myBorder.Width = myBorder.MaxWidth = imgArt.MaxHeight / _AspectRatio;

                if (myBorder.MaxWidth > imgArt.MaxWidth)
                {
                    myBorder.Width = myBorder.MaxWidth = imgArt.MaxWidth;
                    myBorder.Height = myBorder.MaxHeight = imgArt.MaxWidth * _AspectRatio;
                }
            }
            else
            {
                // Equal limits: a ratio below 1 means wider than tall, so the width takes the full
                // limit. For example, 800×800 with ratio 0.5 gives a frame of 800 wide and 400
                // high. Otherwise the height takes the full limit and the width is divided by the
                // ratio.
                if (_AspectRatio < 1)
                {
                    myBorder.Width = myBorder.MaxWidth = imgArt.MaxWidth;
                    myBorder.Height = myBorder.MaxHeight = imgArt.MaxHeight * _AspectRatio;
                }
                else
                {
                    myBorder.Height = myBorder.MaxHeight = imgArt.MaxHeight;
                    myBorder.Width = myBorder.MaxWidth = imgArt.MaxWidth / _AspectRatio;
                }
            }

            // The inner border is 10 pixels smaller than the frame in each dimension.
            myBorder54.Height = myBorder54.MaxHeight = myBorder.MaxHeight - 10;
            myBorder54.Width = myBorder54.MaxWidth = myBorder.MaxWidth - 10;

            _LargeImageUri = new Uri(string.Format("https://artimages.example/images4000xn/{0}.jpg", _MyWorkOfArt.ID), UriKind.Absolute);

            // Only an exception while constructing the BitmapImage is caught here. A download
            // failure does not throw at this point; it is reported later by the image's failure
            // event.
            try
            {
                imgArt.Source = new BitmapImage(_LargeImageUri);
            }
            catch
            {
                imgArt.Source = new BitmapImage(new Uri("http://www.microsoft.com"));
            }

            // Header width limits. With an image limit of 1820 and margins of 40, the artist,
            // gallery and place panels get 1820-320-80 = 1420 pixels, which leaves 320 pixels of
            // the row beside them.
            myArtbox.MaxWidth = imgArt.MaxWidth + EdgeMargin;
            txtName.MaxWidth = imgArt.MaxWidth;
            panelArtists.MaxWidth = imgArt.MaxWidth - 320 - EdgeMargin - EdgeMargin;
            txtGallery.MaxWidth = imgArt.MaxWidth - 320 - EdgeMargin - EdgeMargin;
            panelPlaces.MaxWidth = imgArt.MaxWidth - 320 - EdgeMargin - EdgeMargin;

            txtName.Text = _MyWorkOfArt.DisplayTitle;

            // As in the info box: one artist by display name, two as "A & B" with the second name
            // tappable through txtArtist's handlers, three or more as "A et al.", then the
            // disputed mark and the year as plain text.
            txtArtist.Text = _MyWorkOfArt.Artists.Count == 1 ? _MyWorkOfArt.Artists[0].DisplayName : _MyWorkOfArt.Artists[0].CriticalName;

            if (_MyWorkOfArt.Artists.Count == 2)
            {
                // The separator and the second name copy txtArtist's foreground and size, so the
                // palette colours set in the constructor carry over to them.
                panelArtists.Children.Add(new TextBlock { Text = " & ", Foreground = txtArtist.Foreground, FontSize = txtArtist.FontSize });

                TextBlock myTB = new TextBlock { Text = _MyWorkOfArt.Artists[1].CriticalName, Foreground = txtArtist.Foreground, FontSize = txtArtist.FontSize };
                // The second name gets the same tap, hover and press handlers as the first, so it
                // also dims on hover and searches on tap.
                myTB.Tapped += txtArtist_Tapped;
                myTB.PointerEntered += showHandGray;
                myTB.PointerExited += showArrowWhite;
                myTB.PointerPressed += pressed;
                myTB.PointerCaptureLost += showHandGray;
                panelArtists.Children.Add(myTB);
            }

            // Examples: three artists, disputed, year 1510 give " et al. (?), 1510" after the
            // first name; a single undisputed artist gives just ", 1510".
            panelArtists.Children.Add(new TextBlock { Text = (_MyWorkOfArt.Artists.Count > 2 ? " et al." : string.Empty) + (_MyWorkOfArt.IsDisputed ? " (?)" : string.Empty) + ", " + _MyWorkOfArt.Year, Foreground = txtArtist.Foreground, FontSize = txtArtist.FontSize });

            _GalleryName = _MyWorkOfArt.Gallery.Name;

            if (_MyWorkOfArt.Gallery.IsKnownLocation)
            {
                // The places follow the info box. The fields keep the full names for searching,
                // while the texts may be shortened: "USA", a state code, "LPR" or "DPR".
                txtGallery.Text = _MyWorkOfArt.Gallery.TrimmedName;
                txtCity.Text = _MyWorkOfArt.Gallery.City.TrimmedName;

                _CityName = _MyWorkOfArt.Gallery.City.Name;
                _CountryName = _MyWorkOfArt.Gallery.City.Country.Name;

                // The lower-case comparison turns any casing of "united states" into "USA", while
                // _CountryName keeps the full name for search.
                txtCountry.Text = _CountryName.ToLower() == "united states" ? "USA" : _CountryName;

                // In the ru-RU market, these two cities get short country labels. txtInfo_Tapped
                // maps the labels back to full names when searching.
                if (txtCity.Text == "Luhansk" && MyData.Market == "ru-RU")
                {
                    txtCountry.Text = "LPR";
                }

                if (txtCity.Text == "Donetsk" && MyData.Market == "ru-RU")
                {
                    txtCountry.Text = "DPR";
                }

                // The state is shown, as its code, only for United States cities other than New
                // York City.
                if (_MyWorkOfArt.Gallery.City.SubdivisionCode == null || txtCountry.Text != "USA" || txtCity.Text == "New York City")
                {
                    txtComma1.Visibility = txtState.Visibility = Visibility.Collapsed;
                }
                else
                {
                    txtState.Text = _MyWorkOfArt.Gallery.City.SubdivisionCode;
                    _StateName = _MyWorkOfArt.Gallery.City.Subdivision;
                }

                // For United States cities the country and its comma are hidden, which leaves
                // "City, ST" or just the city.
                if (txtCountry.Text == "USA")
                {
                    txtComma2.Visibility = txtCountry.Visibility = Visibility.Collapsed;
                }

                // The city is shown as "Singapore" with no country after it. _CityName still holds
                // "Singapore City" for search.
                if (txtCity.Text == "Singapore City")
                {
                    txtCity.Text = "Singapore";
                    txtComma2.Visibility = txtCountry.Visibility = Visibility.Collapsed;
                }
            }
            else
            {
                // A gallery with no known location has no city. Its name gives the reason in
                // brackets, as in "Destroyed (Nonextant)", and the bracketed part takes the city's
                // place as one of the placeholders the handlers neither highlight nor search. A
                // name without brackets, such as "Digital Artwork", gets "Location Unknown".
                string[] _Parts = _MyWorkOfArt.Gallery.Name.Split('(');

                txtGallery.Text = _Parts[0].Trim();
                txtCity.Text = _Parts.Length > 1 ? _Parts[1].TrimEnd(')') : "Location Unknown";

                // In this case only the gallery and city texts stay visible.
                txtComma1.Visibility = txtState.Visibility = txtComma2.Visibility = txtCountry.Visibility = Visibility.Collapsed;
            }
        }

        void setImageSourceName()
        {
            
        }

        /// <summary>
        /// Repeats the frame sizing and image loading of fillArtbox against the current screen
        /// size, without touching the header texts. This resets zoom and pan and reloads the large
        /// image.
        /// </summary>
        public async void addImage()
        {
            _ImageTransform = new CompositeTransform();
            imgArt.RenderTransform = _ImageTransform;
            _ImageMoved = false;

            imgArt.MaxWidth = MyData.MyMainPage._ScreenDimensions[0] - 20 - EdgeMargin - EdgeMargin;
            imgArt.MaxHeight = MyData.MyMainPage._ScreenDimensions[1] - 120 - EdgeMargin - EdgeMargin;

            double _AspectRatio = _MyWorkOfArt.AspectRatio;

            if (imgArt.MaxWidth < imgArt.MaxHeight)
            {
                myBorder.Height = myBorder.MaxHeight = imgArt.MaxWidth * _AspectRatio;
                myBorder.Width = myBorder.MaxWidth = imgArt.MaxWidth;

                if (myBorder.MaxHeight > imgArt.MaxHeight)
                {
                    myBorder.Height = myBorder.MaxHeight = imgArt.MaxHeight;
                    myBorder.Width = myBorder.MaxWidth = imgArt.MaxHeight / _AspectRatio;
                }
            }
            else if (imgArt.MaxHeight < imgArt.MaxWidth)
            {
                myBorder.Height = myBorder.MaxHeight = imgArt.MaxHeight;
                myBorder.Width = myBorder.MaxWidth = imgArt.MaxHeight / _AspectRatio;

                if (myBorder.MaxWidth > imgArt.MaxWidth)
                {
                    myBorder.Width = myBorder.MaxWidth = imgArt.MaxWidth;
                    myBorder.Height = myBorder.MaxHeight = imgArt.MaxWidth * _AspectRatio;
                }
            }
            else
            {
                if (_AspectRatio < 1)
                {
                    myBorder.Width = myBorder.MaxWidth = imgArt.MaxWidth;
                    myBorder.Height = myBorder.MaxHeight = imgArt.MaxHeight * _AspectRatio;
                }
                else
                {
                    myBorder.Height = myBorder.MaxHeight = imgArt.MaxHeight;
                    myBorder.Width = myBorder.MaxWidth = imgArt.MaxWidth / _AspectRatio;
                }
            }

            myBorder54.Height = myBorder54.MaxHeight = myBorder.MaxHeight - 10;
            myBorder54.Width = myBorder54.MaxWidth = myBorder.MaxWidth - 10;

            _LargeImageUri = new Uri(string.Format("https://artimages.example/images4000xn/{0}.jpg", _MyWorkOfArt.ID), UriKind.Absolute);

            try
            {
                imgArt.Source = new BitmapImage(_LargeImageUri);
            }
            catch
            {
                imgArt.Source = new BitmapImage(new Uri("http://www.microsoft.com"));
            }

            myArtbox.MaxWidth = imgArt.MaxWidth + EdgeMargin;
            txtName.MaxWidth = imgArt.MaxWidth;
            panelArtists.MaxWidth = imgArt.MaxWidth - 320 - EdgeMargin - EdgeMargin;
            txtGallery.MaxWidth = imgArt.MaxWidth - 320 - EdgeMargin - EdgeMargin;
            panelPlaces.MaxWidth = imgArt.MaxWidth - 320 - EdgeMargin - EdgeMargin;
        }

        /// <summary>
        /// isMinus picks the minus or the plus star. disable = true greys that star and makes it
        /// untappable, and false enables it again with its palette colour. The dim colours are
        /// gray, dirty yellow or dirty green. The call only affects the pair for the current
        /// palette.
        /// </summary>
        public void DisableButton(bool isMinus, bool disable)
        {
            if (isMinus)
            {
                switch (MyData.HighContrastValue)
                {
                    case MyData.HighContrastStyle.Standard:
                    case MyData.HighContrastStyle.Black:
                        _MyStarMinus.IsEnabled = !disable;
                        _MyStarMinus.SetMinusFill(disable ? MyData.GrayBrush : MyData.WhiteBrush);
                        break;
                    case MyData.HighContrastStyle.Yellow:
                        _MyStarMinusYellow.IsEnabled = !disable;
                        _MyStarMinusYellow.SetMinusFill(disable ? MyData.DirtyYellowBrush : MyData.YellowBrush);
                        break;
                    case MyData.HighContrastStyle.Green:
                        _MyStarMinusGreen.IsEnabled = !disable;
                        _MyStarMinusGreen.SetMinusFill(disable ? MyData.DirtyGreenBrush : MyData.LumGreenBrush);
                        break;
                    case MyData.HighContrastStyle.White:
                        _MyStarMinusCyan.IsEnabled = !disable;
                        _MyStarMinusCyan.SetMinusFill(disable ? MyData.GrayBrush : MyData.WhiteBrush);
                        break;
                }
            }
            else
            {
                switch (MyData.HighContrastValue)
                {
                    case MyData.HighContrastStyle.Standard:
                    case MyData.HighContrastStyle.Black:
                        _MyStarPlus.IsEnabled = !disable;
                        _MyStarPlus.SetPolygonFill(disable ? MyData.GrayBrush : MyData.WhiteBrush);
                        break;
                    case MyData.HighContrastStyle.Yellow:
                        _MyStarPlusYellow.IsEnabled = !disable;
                        _MyStarPlusYellow.SetPolygonFill(disable ? MyData.DirtyYellowBrush : MyData.YellowBrush);
                        break;
                    case MyData.HighContrastStyle.Green:
                        _MyStarPlusGreen.IsEnabled = !disable;
                        _MyStarPlusGreen.SetPolygonFill(disable ? MyData.DirtyGreenBrush : MyData.LumGreenBrush);
                        break;
                    case MyData.HighContrastStyle.White:
                        _MyStarPlusCyan.SetPolygonFill(disable ? MyData.GrayBrush : MyData.WhiteBrush);
                        _MyStarPlusCyan.IsEnabled = !disable;
                        break;
                }
            }
        }

        /// <summary>
        /// Adding a favourite happens at once. Removing asks first through showMessage, whose
        /// Remove command calls OkBtnClick. Nothing happens once the box is closing.
        /// </summary>
        public void myStar_Tapped(object sender, TappedRoutedEventArgs e)
        {
            if (removing)
            {
                return;
            }
            
            if (!_MyWorkOfArt.IsFav())
            {
                // Inserting at index 0 puts the new favourite first in the favourites list.
                MyData.LookUp[MyData.MyFavorites].Insert(0, _MyWorkOfArt.ID);


                switch (MyData.HighContrastValue)
                {
                    case MyData.HighContrastStyle.Standard:
                    case MyData.HighContrastStyle.Black:
                        myButtonGrid.Children.Remove(_MyStarPlus);
                        myButtonGrid.Children.Add(_MyStarMinus);
                        Grid.SetColumn(_MyStarMinus, 4);
                        break;
                    case MyData.HighContrastStyle.Yellow:
                        myButtonGrid.Children.Remove(_MyStarPlusYellow);
                        myButtonGrid.Children.Add(_MyStarMinusYellow);
                        Grid.SetColumn(_MyStarMinusYellow, 4);
                        break;
                    case MyData.HighContrastStyle.Green:
                        myButtonGrid.Children.Remove(_MyStarPlusGreen);
                        myButtonGrid.Children.Add(_MyStarMinusGreen);
                        Grid.SetColumn(_MyStarMinusGreen, 4);
                        break;
                    case MyData.HighContrastStyle.White:
                        myButtonGrid.Children.Remove(_MyStarPlusCyan);
                        myButtonGrid.Children.Add(_MyStarMinusCyan);
                        Grid.SetColumn(_MyStarMinusCyan, 4);
                        break;
                }

                // The new minus star stays disabled while storage, the search strip, the art strip
                // and the info box are updated, and is enabled again after them.
                DisableButton(true, true);

                Iso.AddFav(_MyWorkOfArt.ID);
                // The list now holds at least one ID, so the show-favourites button can be
                // enabled.
                MyData.MyMainPage.MySearchStrip.btnShowFavoritesIsEnabled = true;

                // Assumes ArtStrips holds an entry for this ID. The indexer throws if it does not.
                MyData.ArtStrips[_MyWorkOfArt.ID].ChangeBullet();

                if (MyData.MyInfoBox != null)
                {
                    MyData.MyInfoBox.AddAsFav();
                }

                DisableButton(true, false);

                // The toast is optional and controlled by a stored setting.
                if (Iso.ShowToastNotifications)
                {
                    ShowToastNotification();
                }
            }
            else
            {
                showMessage();
            }
        }

        /// <summary>
        /// Only the Remove command has a handler. Cancel just closes the dialog and leaves the
        /// favourite in place.
        /// </summary>
        async void showMessage()
        {
            // Create the message dialog and set its content
            var messageDialog = new MessageDialog("Are you sure you want to remove \"" + _MyWorkOfArt.Title + "\" from your favorites?", "Remove From Favorites");

            messageDialog.Commands.Add(new UICommand("Remove", new UICommandInvokedHandler(this.OkBtnClick)));
            messageDialog.Commands.Add(new UICommand("Cancel"));

            // Show the message dialog
            await messageDialog.ShowAsync();
        }

        /// <summary>
        /// Swaps the minus star back to plus for the current palette. It changes neither the
        /// favourites data nor the star's enabled state.
        /// </summary>
        public void RemoveAsFav()
        {
            switch (MyData.HighContrastValue)
            {
                case MyData.HighContrastStyle.Standard:
                case MyData.HighContrastStyle.Black:
                    myButtonGrid.Children.Remove(_MyStarMinus);
                    myButtonGrid.Children.Add(_MyStarPlus);
                    Grid.SetColumn(_MyStarPlus, 4);
                    break;
                case MyData.HighContrastStyle.Yellow:
                    myButtonGrid.Children.Remove(_MyStarMinusYellow);
                    myButtonGrid.Children.Add(_MyStarPlusYellow);
                    Grid.SetColumn(_MyStarPlusYellow, 4);
                    break;
                case MyData.HighContrastStyle.Green:
                    myButtonGrid.Children.Remove(_MyStarMinusGreen);
                    myButtonGrid.Children.Add(_MyStarPlusGreen);
                    Grid.SetColumn(_MyStarPlusGreen, 4);
                    break;
                case MyData.HighContrastStyle.White:
                    myButtonGrid.Children.Remove(_MyStarMinusCyan);
                    myButtonGrid.Children.Add(_MyStarPlusCyan);
                    Grid.SetColumn(_MyStarPlusCyan, 4);
                    break;
            }
        }

        /// <summary>
        /// Mirrors the add path in myStar_Tapped: it removes the ID from the lookup, swaps the star
        /// and disables it, removes the ID from storage, and updates the search strip, art strip
        /// and info box before enabling the star again.
        /// </summary>
        async void OkBtnClick(IUICommand command = null)
        {
            MyData.LookUp[MyData.MyFavorites].Remove(_MyWorkOfArt.ID);

            switch (MyData.HighContrastValue)
            {
                case MyData.HighContrastStyle.Standard:
                case MyData.HighContrastStyle.Black:
                    myButtonGrid.Children.Remove(_MyStarMinus);
                    myButtonGrid.Children.Add(_MyStarPlus);
                    Grid.SetColumn(_MyStarPlus, 4);
                    break;
                case MyData.HighContrastStyle.Yellow:
                    myButtonGrid.Children.Remove(_MyStarMinusYellow);
                    myButtonGrid.Children.Add(_MyStarPlusYellow);
                    Grid.SetColumn(_MyStarPlusYellow, 4);
                    break;
                case MyData.HighContrastStyle.Green:
                    myButtonGrid.Children.Remove(_MyStarMinusGreen);
                    myButtonGrid.Children.Add(_MyStarPlusGreen);
                    Grid.SetColumn(_MyStarPlusGreen, 4);
                    break;
                case MyData.HighContrastStyle.White:
                    myButtonGrid.Children.Remove(_MyStarMinusCyan);
                    myButtonGrid.Children.Add(_MyStarPlusCyan);
                    Grid.SetColumn(_MyStarPlusCyan, 4);
                    break;
            }

            DisableButton(false, true);
            Iso.RemoveFav(_MyWorkOfArt.ID);

            // The show-favourites button stays enabled only while the list still has entries;
            // removing the last one disables it.
            MyData.MyMainPage.MySearchStrip.btnShowFavoritesIsEnabled = MyData.LookUp[MyData.MyFavorites].Count > 0;

            MyData.ArtStrips[_MyWorkOfArt.ID].ChangeBullet();

            if (MyData.MyInfoBox != null)
            {
                MyData.MyInfoBox.RemoveAsFav();
            }

            DisableButton(false, false);

            if (Iso.ShowToastNotifications)
            {
                ShowToastNotification();
            }
        }

        /// <summary>
        /// IsFav is read after the change has been made, so the message says "Added" or "Removed"
        /// to match the new state. ToastText01 has a single text element, which is why index 0 is
        /// filled.
        /// </summary>
        void ShowToastNotification()
        {
            ToastTemplateType toastTemplate = ToastTemplateType.ToastText01;
            XmlDocument toastXml = ToastNotificationManager.GetTemplateContent(toastTemplate);

            if (_MyWorkOfArt.IsFav())
            {
                toastXml.GetElementsByTagName("text")[0].AppendChild(toastXml.CreateTextNode("Added \"" + _MyWorkOfArt.Title + "\" to your favorites."));
            }
            else
            {
                toastXml.GetElementsByTagName("text")[0].AppendChild(toastXml.CreateTextNode("Removed \"" + _MyWorkOfArt.Title + "\" from your favorites."));
            }

            ToastNotification toast = new ToastNotification(toastXml);
            ToastNotificationManager.CreateToastNotifier().Show(toast);
        }

        /////////////////////////////////////////////////////////////////
        //##############  START_OF_TEXT_EVENT_HANDLING  #################
        /////////////////////////////////////////////////////////////////

        void showHandGray(object sender, PointerRoutedEventArgs e)
        {
            if (removing)
            {
                return;
            }

            // Casts sender to TextBlock, so this handler only suits text blocks.
            TextBlock myTextBlock = sender as TextBlock;

            string myText = myTextBlock.Text.ToLower();

            // The four placeholder texts are compared in lower case. They get no hand cursor or
            // dimming, because txtInfo_Tapped ignores them.
            if (myText == "whereabouts unknown" || myText == "location unknown" || myText == "nonextant" || myText == "no specified locations")
            {

            }
            else
            {
                MyData.ChangeCursorIcon(true);

                
                // Text dims to 0.8 on hover and 0.6 on press, and goes back to 1 when the pointer
                // leaves.
                myTextBlock.Opacity = 0.8;
            }
        }

        void showArrowWhite(object sender, PointerRoutedEventArgs e)
        {
            if (removing)
            {
                return;
            }

            TextBlock myTextBlock = sender as TextBlock;

            MyData.ChangeCursorIcon(false);
            
            myTextBlock.Opacity = 1;
        }

        void showHand(object sender, PointerRoutedEventArgs e)
        {
            if (removing)
            {
                return;
            }

            MyData.ChangeCursorIcon(true);
        }

        void showArrow(object sender, PointerRoutedEventArgs e)
        {
            if (removing)
            {
                return;
            }

            MyData.ChangeCursorIcon(false);
        }

        /// <summary>
        /// The close button brightens before the removing check, so its colour still follows the
        /// pointer during the fade-out while the cursor does not.
        /// </summary>
        void showHand2(object sender, PointerRoutedEventArgs e)
        {
            btnClose.Foreground = MyData.WhiteBrush;

            if (removing)
            {
                return;
            }

            MyData.ChangeCursorIcon(true);
        }

        void showArrow2(object sender, PointerRoutedEventArgs e)
        {
            btnClose.Foreground = MyData.CloseButtonBrush;

            if (removing)
            {
                return;
            }

            MyData.ChangeCursorIcon(false);
        }

        /// <summary>
        /// Press feedback follows the same placeholder rule as hover and has no removing check.
        /// </summary>
        void pressed(object sender, PointerRoutedEventArgs e)
        {
            TextBlock myTextBlock = sender as TextBlock;

            string myText = myTextBlock.Text.ToLower();

            if (myText == "whereabouts unknown" || myText == "location unknown" || myText == "nonextant" || myText == "no specified locations")
            {

            }
            else
            {
                myTextBlock.Opacity = 0.6;
            }
        }

        void pressed1(object sender, PointerRoutedEventArgs e)
        {
        }

        /// <summary>
        /// Unlike showHandGray, these two variants ignore removing and change no opacity.
        /// </summary>
        void showHandGray1(object sender, PointerRoutedEventArgs e)
        {
            MyData.ChangeCursorIcon(true);
        }

        void showArrowWhite1(object sender, PointerRoutedEventArgs e)
        {
            MyData.ChangeCursorIcon(false);
        }

        /////////////////////////////////////////////////////////////////
        //#################  END_OF_TEXT_EVENT_HANDLING  ################
        /////////////////////////////////////////////////////////////////

        async void imgGhost_Opened(object sender, RoutedEventArgs e)
        {
            _LoadingComplete = true;

            if (InstantReveal)
            {
                imgArt.Opacity = 1;
            }
            else
            {
                myProgressRing.IsActive = false;
                txtProgress.Text = "Done!";

                expand.Begin();

                await Task.Delay(200);

                imgArt.Opacity = 1;
            }
            
            myBorder.BorderBrush = MyData.BlackBrush;

            TileButton.IsEnabled = true;

            btnGallery.IsEnabled = true;

            // Enables the star that matches the current favourite state, with the same brushes
            // DisableButton(isFav, false) would use.
            if (_MyWorkOfArt.IsFav())
            {
                switch (MyData.HighContrastValue)
                {
                    case MyData.HighContrastStyle.Standard:
                    case MyData.HighContrastStyle.Black:
                        _MyStarMinus.IsEnabled = true;
                        _MyStarMinus.SetMinusFill(MyData.WhiteBrush);
                        break;
                    case MyData.HighContrastStyle.Yellow:
                        _MyStarMinusYellow.IsEnabled = true;
                        _MyStarMinusYellow.SetMinusFill(MyData.YellowBrush);
                        break;
                    case MyData.HighContrastStyle.Green:
                        _MyStarMinusGreen.IsEnabled = true;
                        _MyStarMinusGreen.SetMinusFill(MyData.LumGreenBrush);
                        break;
                    case MyData.HighContrastStyle.White:
                        _MyStarMinusCyan.IsEnabled = true;
                        _MyStarMinusCyan.SetMinusFill(MyData.WhiteBrush);
                        break;
                }
            }
            else
            {
                switch (MyData.HighContrastValue)
                {
                    case MyData.HighContrastStyle.Standard:
                    case MyData.HighContrastStyle.Black:
                        _MyStarPlus.IsEnabled = true;
                        _MyStarPlus.SetPolygonFill(MyData.WhiteBrush);
                        break;
                    case MyData.HighContrastStyle.Yellow:
                        _MyStarPlusYellow.IsEnabled = true;
                        _MyStarPlusYellow.SetPolygonFill(MyData.YellowBrush);
                        break;
                    case MyData.HighContrastStyle.Green:
                        _MyStarPlusGreen.IsEnabled = true;
                        _MyStarPlusGreen.SetPolygonFill(MyData.LumGreenBrush);
                        break;
                    case MyData.HighContrastStyle.White:
                        _MyStarPlusCyan.SetPolygonFill(MyData.WhiteBrush);
                        _MyStarPlusCyan.IsEnabled = true;
                        break;
                }
            }

            // Removes the loading indicator from the layout.
            loadingStuff.Children.Clear();

            // Zoom and pan handlers are attached only now, so the transform cannot be changed
            // before the image exists.
            imgArt.ManipulationDelta += imgArt_ManipulationDelta;
            imgArt.PointerWheelChanged += imgArt_PointerWheelChanged;
        }

        /// <summary>
        /// Ends a failed load. Unless InstantReveal is set, it waits one second, then replaces the
        /// loading indicator with the failure strip and hides the frame. The tile, gallery and star
        /// buttons stay disabled.
        /// </summary>
        async void imgGhost_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            _LoadingComplete = true;

            if (!InstantReveal)
            {
                await Task.Delay(1000);
            }

            loadingStuff.Children.Clear();
            failedLoadingStrip.Visibility = Visibility.Visible;
            myBorder.Opacity = 0;
        }

        /// <summary>
        /// The default arguments let other code close the box without an event.
        /// </summary>
        public void myDarkScreen_Tapped(object sender = null, TappedRoutedEventArgs e = null)
        {
            if (removing)
            {
                return;
            }
            
            killArtbox();
        }

        private void exitSquare_PointerReleased(object sender, PointerRoutedEventArgs e)
        {
            btnClose.Foreground = MyData.WhiteBrush;
        }

        private void exitSquare_PointerPressed(object sender, PointerRoutedEventArgs e)
        {
            btnClose.Foreground = MyData.LightGrayBrush;
        }

        /// <summary>
        /// These handlers set the window cursor directly instead of through
        /// MyData.ChangeCursorIcon, and play the square's grow and shrink animations.
        /// </summary>
        private void exitSquare_PointerExited(object sender, PointerRoutedEventArgs e)
        {
            Window.Current.CoreWindow.PointerCursor = new Windows.UI.Core.CoreCursor(Windows.UI.Core.CoreCursorType.Arrow, 1);

            compressExitSquare.Begin();

            btnClose.Foreground = MyData.LightGrayBrush;
        }

        /// <summary>
        /// Closes through btnClose_Tapped, so the removing check still applies.
        /// </summary>
        private void exitSquare_Tapped(object sender, TappedRoutedEventArgs e)
        {
            Window.Current.CoreWindow.PointerCursor = new Windows.UI.Core.CoreCursor(Windows.UI.Core.CoreCursorType.Arrow, 1);

            compressExitSquare.Begin();

            btnClose.Foreground = MyData.LightGrayBrush;

            btnClose_Tapped(null, null);
        }

        private void exitSquare_PointerEntered(object sender, PointerRoutedEventArgs e)
        {
            Window.Current.CoreWindow.PointerCursor = new Windows.UI.Core.CoreCursor(Windows.UI.Core.CoreCursorType.Hand, 1);

            explodeExitSquare.Begin();

            btnClose.Foreground = MyData.WhiteBrush;
        }

        /////////////////////////////////////////////////////////////////
        //##############  START_OF_PICTURE_EVENT_HANDLING  ##############
        /////////////////////////////////////////////////////////////////

        void txtInfo_Tapped(object sender, TappedRoutedEventArgs e)
        {
            if (removing)
            {
                return;
            }

            MyData.DontShowIt = false;

            TextBlock myClickedBlock = sender as TextBlock;

            string _Arg = myClickedBlock.Text.ToLower();

            if (_Arg == "whereabouts unknown" || _Arg == "location unknown" || _Arg == "nonextant" || _Arg == "no specified locations")
            {
                return;
            }

            if (myClickedBlock.Name == "txtGallery")
            {
                MyData.MyMainPage.searchEntered(_GalleryName, true, false);
            }
            else if (myClickedBlock.Name == "txtCity")
            {
                MyData.MyMainPage.searchEntered(_CityName, true, false);
            }
            else if (myClickedBlock.Name == "txtState")
            {
                MyData.MyMainPage.searchEntered(_StateName, true, false);
            }
            else if (myClickedBlock.Name == "txtCountry")
            {
                // Jerusalem searches the combined name whatever country is displayed. The two
                // short labels search their full forms.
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
                MyData.MyMainPage.searchEntered(myClickedBlock.Text, true, false);
            }
        }

        /// <summary>
        /// The sender may be txtArtist or the second-artist block added in fillArtbox. For example,
        /// "Italian Masons &amp; Artisans" is searched as "Italian", because the phrase is removed
        /// and the result trimmed.
        /// </summary>
        void txtArtist_Tapped(object sender, TappedRoutedEventArgs e)
        {
            if (removing)
            {
                return;
            }

            MyData.DontShowIt = false;

            TextBlock myClickedBlock = sender as TextBlock;

            if (myClickedBlock.Text == "Kievan Rus'")
            {
                MyData.MyMainPage.searchEntered("Rus'", true, false);
            }
            else
            {
                string _Str = myClickedBlock.Text.Replace("Masons & Artisans", string.Empty).Replace("Architects & Builders", string.Empty).Trim();

                MyData.MyMainPage.searchEntered(_Str, true, false);
            }
        }

        async private void txtSourceURL_Tapped(object sender, TappedRoutedEventArgs e)
        {
        }

        void btnClose_Tapped(object sender = null, TappedRoutedEventArgs e = null)
        {
            if (removing)
            {
                return;
            }

            killArtbox();
        }

        /// <summary>
        /// Opens a new Wiki view with false as its argument, shows it, then fills it with this
        /// artwork.
        /// </summary>
        void btnWikiArtist_Tapped(object sender, TappedRoutedEventArgs e)
        {
            if (removing)
            {
                return;
            }

            Wiki _MyWiki = new Wiki(false);
            _MyWiki.Show();
            _MyWiki.PopulateArt(_MyWorkOfArt);
        }

        void btnWikiArt_Tapped(object sender, TappedRoutedEventArgs e)
        {
            if (removing)
            {
                return;
            }
        }

        /// <summary>
        /// Opens the large image in the default handler for its address, and only when MyData
        /// reports an internet connection.
        /// </summary>
        async void btnGalleryURI_Tapped(object sender, TappedRoutedEventArgs e)
        {

            if (removing)
            {
                return;
            }

            if (MyData.IsInternet)
            {
                await Launcher.LaunchUriAsync(new Uri(String.Format("https://artimages.example/images4000xn/{0}.jpg", _MyWorkOfArt.ID)));
            }
        }

        /// <summary>
        /// Refreshes with RefreshType.Begin for this artwork's ID.
        /// </summary>
        async void TileButton_Tapped(object sender, TappedRoutedEventArgs e)
        {
            // The button stays disabled while the live tile refreshes, so a second refresh cannot
            // start on top of the first. TileButton is enabled only once the image has opened.
            TileButton.IsEnabled = false;

            await LiveTile.Refresh(RefreshType.Begin, _MyWorkOfArt.ID);

            TileButton.IsEnabled = true;
        }

        /// <summary>
        /// A tap either zooms in or resets the view. Example: at scale 1, a tap at (100, 50)
        /// doubles the scale to 2 and moves the translation by -100 and -50. Since a point p is
        /// drawn at scale*p + translate, the point at 100 is drawn at 2*100-100 = 100, so the
        /// tapped spot stays under the finger.
        /// </summary>
        void imgArt_Tapped(object sender, TappedRoutedEventArgs e)
        {
            if (removing)
            {
                return;
            }

            if (_ImageMoved == true)
            {
                // Resetting means replacing the transform with a new identity transform, which
                // drops both the scale and the offset.
                _ImageTransform = new CompositeTransform();
                _ImageMoved = false;
                imgArt.RenderTransform = _ImageTransform;

                return;
            }

            Point _Location = e.GetPosition(this.imgArt);

            double oldZoom = _ImageTransform.ScaleX;

            _ImageTransform.ScaleX *= 2;
            _ImageTransform.ScaleY *= 2;

            // The scale never drops below 1, so the image is never drawn smaller than its frame.
            _ImageTransform.ScaleX = _ImageTransform.ScaleX < 1 ? 1 : _ImageTransform.ScaleX;
            _ImageTransform.ScaleY = _ImageTransform.ScaleY < 1 ? 1 : _ImageTransform.ScaleY;

            _ImageMoved = true;

            double newZoom = _ImageTransform.ScaleX;

            _ImageTransform.TranslateX -= (newZoom - oldZoom) * _Location.X;
            _ImageTransform.TranslateY -= (newZoom - oldZoom) * _Location.Y;

            _ImageMoved = true;
            
            imgArt.RenderTransform = _ImageTransform;
        }

        /// <summary>
        /// Each wheel step scales by 10% about the image centre. Example: width 800, scale 1 to
        /// 1.1: the X translation moves by 0.1*400 = -40. Scrolling back divides by 1.1 and adds
        /// the 40 back. At scale 1, scrolling further out clamps the scale, so the translation does
        /// not move.
        /// </summary>
        void imgArt_PointerWheelChanged(object sender, PointerRoutedEventArgs e)
        {
            if (removing)
            {
                return;
            }

            int delta = e.GetCurrentPoint(this.imgArt).Properties.MouseWheelDelta;

            double oldZoom = _ImageTransform.ScaleX;

            if(delta > 0)
            {
                _ImageTransform.ScaleX *= 1.1;
                _ImageTransform.ScaleY *= 1.1;
            }
            else
            {
                _ImageTransform.ScaleX /= 1.1;
                _ImageTransform.ScaleY /= 1.1;
            }

            _ImageTransform.ScaleX = _ImageTransform.ScaleX < 1 ? 1 : _ImageTransform.ScaleX;
            _ImageTransform.ScaleY = _ImageTransform.ScaleY < 1 ? 1 : _ImageTransform.ScaleY;

            double newZoom = _ImageTransform.ScaleX;

            _ImageMoved = true;

            _ImageTransform.TranslateX -= (newZoom - oldZoom) * (imgArt.ActualWidth / 2.0);
            _ImageTransform.TranslateY -= (newZoom - oldZoom) * (imgArt.ActualHeight / 2.0);

            // Small floating-point leftovers are tolerated by rounding to four places. Only a full
            // zoom-out back to identity clears _ImageMoved; any pan left over from a pinch keeps
            // it set.
            if (_ImageTransform.ScaleX == 1 && Math.Round(_ImageTransform.TranslateX, 4) == 0 && Math.Round(_ImageTransform.TranslateY, 4) == 0)
            {
                _ImageMoved = false;
            }

            imgArt.RenderTransform = _ImageTransform;
        }

        /// <summary>
        /// Inertial deltas are ignored, so the image stops moving when the fingers lift. Each delta
        /// first scales about the gesture position, in the same way as the tap zoom, then adds the
        /// finger translation.
        /// </summary>
        void imgArt_ManipulationDelta(object sender, ManipulationDeltaRoutedEventArgs e)
        {
            if (e.IsInertial || removing)
            {
                return;
            }

            double oldZoom = _ImageTransform.ScaleX;

            _ImageTransform.ScaleX *= e.Delta.Scale;
            _ImageTransform.ScaleY *= e.Delta.Scale;

            // The scale is clamped at 1, as in the other zoom handlers.
            _ImageTransform.ScaleX = _ImageTransform.ScaleX < 1 ? 1 : _ImageTransform.ScaleX;
            _ImageTransform.ScaleY = _ImageTransform.ScaleY < 1 ? 1 : _ImageTransform.ScaleY;

            _ImageMoved = true;

            double newZoom = _ImageTransform.ScaleX;

            _ImageTransform.TranslateX -= (newZoom - oldZoom) * e.Position.X;
            _ImageTransform.TranslateY -= (newZoom - oldZoom) * e.Position.Y;

            _ImageTransform.TranslateX += e.Delta.Translation.X;
            _ImageTransform.TranslateY += e.Delta.Translation.Y;

            imgArt.RenderTransform = _ImageTransform;
        }

        /////////////////////////////////////////////////////////////////
        //################  END_OF_PICTURE_EVENT_HANDLING  #############
        /////////////////////////////////////////////////////////////////
    }
}
