/*
 * A numbered map pin whose nub, arrow, crescent and number label are coloured according to
 * MyData.HighContrastValue. The three-argument constructor stores the pin number, gallery and
 * first artwork ID and applies that scheme's resting colours. Mouse enter and leave call invert,
 * which swaps between highlighted and resting colours and shows or hides the main page name strip
 * for the gallery; the GalleryStrip is told through entered2 and exited2. A left press shows a
 * pressed look, and any other button is handled as a leave. The pin held in MyData.MySelectedPin
 * is skipped so its highlight stays, while invertPinOnly, blackenPinOnly and RedPin recolour
 * without touching the name strip.
 */
using Windows.Devices.Input;
using Windows.Foundation;
using Windows.Storage;
using Windows.UI.Input;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using Windows.UI.Xaml.Shapes;

namespace Eldelia
{
    public sealed partial class Custompin : UserControl
    {
        /// <summary>
        /// _GalleryStrip is never set here, yet mouseOn and mouseOff call it, so whoever creates
        /// the pin must assign it before pointer events arrive.
        /// </summary>
        public StackPanel myPatch;  
        public int _pinNumber;
        public Gallery _MyGallery;
        public GalleryStrip _GalleryStrip;
        /// <summary>
        /// Passed to addNameStrip only when the pin is highlighted, so the strip can open on this
        /// artwork.
        /// </summary>
        public int _FirstArtworkID; 

        /// <summary>
        /// Blank pin with black nub and arrow; it sets no gallery or pin number.
        /// </summary>
        public Custompin()
        {
            this.InitializeComponent();

            txtPin.Text = "";
            myNub.Fill = MyData.BlackBrush;
            myArrow.Fill = MyData.BlackBrush;
        }

        public Custompin(int pinNumber, Gallery myGallery, int firstArtworkID)
        {
            this.InitializeComponent();
            
            // The second nub is hidden for every numbered pin.
            myNub2.Visibility = Visibility.Collapsed;

            _FirstArtworkID = firstArtworkID;
      
            // Only the four legible schemes are handled here; NotHighContrast and unknown values
            // keep the colours from the XAML.
            switch (MyData.HighContrastValue)
            {
                case MyData.LegibleYellowOnBlack:
                    myNub.Fill = MyData.BlackBrush;
                    myArrow.Fill = MyData.BlackBrush;
                    txtPin.Foreground = MyData.YellowBrush;
                    myArrow.Stroke = MyData.YellowBrush;
                    myCrescent.Stroke = MyData.YellowBrush;
                    break;
                case MyData.LegibleTealBlue:
                    myNub.Fill = MyData.BlackBrush;
                    myArrow.Fill = MyData.BlackBrush;
                    txtPin.Foreground = MyData.LumGreenBrush;
                    myArrow.Stroke = MyData.LumGreenBrush;
                    myCrescent.Stroke = MyData.LumGreenBrush;
                    break;
                case MyData.LegibleWhiteBlue:
                    myNub.Fill = MyData.BlackBrush;
                    myArrow.Fill = MyData.BlackBrush;
                    txtPin.Foreground = MyData.WhiteBrush;
                    myArrow.Stroke = MyData.WhiteBrush;
                    myCrescent.Stroke = MyData.WhiteBrush;
                    break;
                // This scheme inverts the others, with white shapes and black text and strokes,
                // and invert keeps these black strokes because its branch for this scheme leaves
                // strokes alone.
                case MyData.LegibleYellowPurple:
                    myNub.Fill = MyData.WhiteBrush;
                    myArrow.Fill = MyData.WhiteBrush;
                    txtPin.Foreground = MyData.BlackBrush;
                    myArrow.Stroke = MyData.BlackBrush;
                    myCrescent.Stroke = MyData.BlackBrush;
                    break;
                default:
                    break;
            }
            

            _pinNumber = pinNumber;
            txtPin.Text = _pinNumber.ToString();
            _MyGallery = myGallery;

            // if too many digits make smaller font
            if (txtPin.Text.Length >= 3)
            {
                txtPin.FontSize = 12;
                myStackPanel.Margin = new Thickness(-10, -39,0,0);
            }

        }  // end constructor ==========================

      
        /// <summary>
        /// The hand cursor is shown for every pointer type, but highlighting is for the mouse only.
        /// </summary>
        private void mouseOn(object sender, PointerRoutedEventArgs e)
        {
            MyData.ChangeCursorIcon(true);

            if (e.Pointer.PointerDeviceType != PointerDeviceType.Mouse) { return; }

            // do not invert if this is currently selected gallery
            if ((MyData.MySelectedPin != null) && (this._pinNumber == MyData.MySelectedPin._pinNumber))
            {
                return;
            }

            invert();
            _GalleryStrip.entered2();
        }

        /// <summary>
        /// pressed() passes its mouse press event, so a right or middle press restores the resting
        /// colours as a leave does. A null e would throw into the catch and skip invert(false).
        /// </summary>
        private void mouseOff(object sender = null, PointerRoutedEventArgs e = null)
        {
            MyData.ChangeCursorIcon(false);
            try
            {
                if (e.Pointer.PointerDeviceType != PointerDeviceType.Mouse) { return; }

                // do not invert if this is currently selected gallery
                if ((MyData.MySelectedPin != null) && (this._pinNumber == MyData.MySelectedPin._pinNumber))
                {
                    return;
                }

                invert(false);

            }
            catch { }
            // Reached only when the pointer is a mouse and this pin is not the selected one, or
            // when the checks above threw; the returns inside the try also skip these two calls.
            MyData.MyMainPage.addNameStrip(_MyGallery, false);
            _GalleryStrip.exited2();
        }

        /// <summary>
        /// Same colours as the NotHighContrast branch of invert, but the contrast setting is
        /// ignored and the name strip is left alone.
        /// </summary>
        public void invertPinOnly(bool invertColors = true) // called for My Gallery page when galleryPicture is touched
        {
            myNub.Fill = (invertColors) ? MyData.GreenBrush : MyData.ThemeBrush;
            myArrow.Fill = (invertColors) ? MyData.GreenBrush : MyData.ThemeBrush;

            myCrescent.Stroke = (invertColors) ? MyData.BlackBrush : MyData.SilverBrush;
            myArrow.Stroke = (invertColors) ? MyData.BlackBrush : MyData.SilverBrush;

            txtPin.Foreground = (invertColors) ? MyData.BlackBrush : MyData.WhiteBrush;

        }  // end invertPinOnly

        public void blackenPinOnly() // called for My Gallery page when galleryPicture is NotTouched  to change a selected pin from red to black
        {
            myNub.Fill = MyData.BlackBrush;
            myArrow.Fill = MyData.BlackBrush;

            // Resting strokes and label are the same as in invert(false) for NotHighContrast; only
            // the fill is black rather than the theme colour.
            myCrescent.Stroke = MyData.SilverBrush;
            myArrow.Stroke = MyData.SilverBrush; 

            txtPin.Foreground = MyData.WhiteBrush;
        }



        /// <summary>
        /// Only the fills change, so strokes and label keep whatever colours they already had.
        /// </summary>
        public void RedPin() // used by the pinpanel.  helps when uncolored label and pin is still selected on the map but then another pinpanel is selected because text shouldnt appear when RedPin()
        {
            myNub.Fill = MyData.ThemeBrush;
            myArrow.Fill = MyData.ThemeBrush;
        }


        /// <summary>
        /// invertColors true gives the highlighted look and false the resting look; each branch
        /// must set both so that a leave undoes an enter.
        /// </summary>
        public void invert(bool invertColors = true)
        {
            switch (MyData.HighContrastValue)
            {
                case MyData.NotHighContrast:
                        myNub.Fill = (invertColors) ? MyData.GreenBrush : MyData.ThemeBrush;
                        myArrow.Fill = (invertColors) ? MyData.GreenBrush : MyData.ThemeBrush;
                        myCrescent.Stroke = (invertColors) ? MyData.BlackBrush : MyData.SilverBrush;
                        myArrow.Stroke = (invertColors) ? MyData.BlackBrush : MyData.SilverBrush;

                        txtPin.Foreground = (invertColors) ? MyData.BlackBrush : MyData.WhiteBrush;
                    break;
                case MyData.LegibleYellowOnBlack:
                        myNub.Fill = (invertColors) ? MyData.GreenBrush : MyData.BlackBrush;
                        // Both results are yellow, so crescent and arrow outline never change in
                        // this scheme.
                        myCrescent.Stroke = (invertColors) ? MyData.YellowBrush : MyData.YellowBrush;
                        myArrow.Fill = (invertColors) ? MyData.GreenBrush : MyData.BlackBrush;
                        myArrow.Stroke = (invertColors) ? MyData.YellowBrush : MyData.YellowBrush;

                       txtPin.Foreground = (invertColors) ? MyData.WhiteBrush : MyData.YellowBrush;
                        break;
                case MyData.LegibleTealBlue:
                        myNub.Fill = (invertColors) ? MyData.BlueBrush : MyData.BlackBrush;
                        myCrescent.Stroke = MyData.LumGreenBrush ;
                        myArrow.Fill = (invertColors) ? MyData.BlueBrush : MyData.BlackBrush;
                        myArrow.Stroke =  MyData.LumGreenBrush ;


                      txtPin.Foreground = (invertColors) ? MyData.WhiteBrush : MyData.LumGreenBrush;
                        break;
                case MyData.LegibleWhiteBlue:
                        myNub.Fill = (invertColors) ? MyData.CyanBrush : MyData.BlackBrush;
                        myCrescent.Stroke = (invertColors) ? MyData.BlackBrush : MyData.WhiteBrush;
                        myArrow.Fill = (invertColors) ? MyData.CyanBrush : MyData.BlackBrush;
                        myArrow.Stroke = (invertColors) ? MyData.BlackBrush : MyData.WhiteBrush;

                        txtPin.Foreground = (invertColors) ? MyData.BlackBrush : MyData.WhiteBrush;
                        break;
                // Only fills and text swap here; the black strokes from the constructor stay.
                case MyData.LegibleYellowPurple:
                        myNub.Fill = (invertColors) ? MyData.PurpleBrush : MyData.WhiteBrush;
                        myArrow.Fill = (invertColors) ? MyData.PurpleBrush : MyData.WhiteBrush;

                        txtPin.Foreground = (invertColors) ? MyData.WhiteBrush : MyData.BlackBrush;
                        break;
                default:
                    break;
            }

            

            // Only the highlighted call passes the first artwork ID; hiding needs just the
            // gallery.
            if (invertColors == true)
            { MyData.MyMainPage.addNameStrip(_MyGallery, invertColors, _FirstArtworkID); }
            else
            { MyData.MyMainPage.addNameStrip(_MyGallery, invertColors); }

        } // end invert()

        private void pressed(object sender, PointerRoutedEventArgs e)
        {
            Pointer p = e.Pointer;

            // Touch and pen presses return at once and leave the colours unchanged.
            if (p.PointerDeviceType != PointerDeviceType.Mouse) { return; }

            if (p.PointerDeviceType == PointerDeviceType.Mouse)
            { // don't seem to need to do this for touch
                // A right or middle press is treated as a leave, so the resting colours come back
                // and the name strip is hidden.
                if (!e.GetCurrentPoint(myGrid).Properties.IsLeftButtonPressed)
                {
                    mouseOff(sender, e);
                    return;
                }
            }

            switch (MyData.HighContrastValue)
            {
                // Without high contrast the pin itself turns dark gray while pressed.
                case MyData.NotHighContrast:
                            myNub.Fill = MyData.DarkGrayBrush;      // pressed is dark gray
                            myArrow.Fill = MyData.DarkGrayBrush;
                            txtPin.Foreground = MyData.WhiteBrush;
                    break;
                case MyData.LegibleYellowOnBlack:
                    // In the legible schemes the label is dimmed to 70% and the pressed look is
                    // drawn by the main page's name plate instead.
                    txtPin.Opacity = 0.7;
                    MyData.MyMainPage._MyNamePlate.pressedHighContrast();
                    break;
                case MyData.LegibleTealBlue:
                    txtPin.Opacity = 0.7;
                    MyData.MyMainPage._MyNamePlate.pressedHighContrast();
                    break;
                case MyData.LegibleWhiteBlue:
                    txtPin.Opacity = 0.7;
                    MyData.MyMainPage._MyNamePlate.pressedHighContrast();
                    break;
                case MyData.LegibleYellowPurple:
                    txtPin.Opacity = 0.7;
                    MyData.MyMainPage._MyNamePlate.pressedHighContrast();
                    break;
                default:
                    break;
            }

        }

    } // end Public Sealed partial class Custompin : UserControl


} // end namespace Eldelia
