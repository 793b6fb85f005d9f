/*
 * Two map overlay panels draw a line and a filled, outlined polygon over a Bing Maps control by
 * turning geographic locations into pixel points, and a numbered pin control colors itself
 * according to a high-contrast style. Each overlay sizes itself to the map, builds its shape once,
 * projects the locations straight away, then projects them again on every map view or size change.
 * The pin reads its colors and the main page from the shared static MyData, sets its colors in the
 * constructor, swaps them in invert, and reacts to pointer enter, leave and press.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Navigation;
using Bing.Maps;
using Windows.UI.Xaml.Shapes;
using Windows.Devices.Input;
using Windows.UI.Input;
using Newtonsoft.Json.Linq;

namespace Eldelia
{
    /// <summary>
    /// Panel holding a single black, 2-pixel Polyline drawn over the map; sizing it to the map's
    /// ActualWidth and ActualHeight gives the line a drawing area as large as the map.
    /// </summary>
    public class CustomMapPolyline : Panel
    {
        Map _map;

        /// <summary>
        /// Kept by reference, not copied. Nothing listens to the collection itself, so edits to it
        /// appear only at the next view or size change.
        /// </summary>
        LocationCollection _locations;
        Polyline _basePolyline;

        public CustomMapPolyline(Map myMap, LocationCollection myLocationCollection)
        {
            _map = myMap;
            // If the map has not been laid out yet these are 0; the SizeChanged handler below sets
            // the real size later.
            this.Width = _map.ActualWidth;
            this.Height = _map.ActualHeight;


            _basePolyline = new Polyline();
            _basePolyline.StrokeDashCap = Windows.UI.Xaml.Media.PenLineCap.Round;
            _basePolyline.Stroke = new SolidColorBrush(Windows.UI.Color.FromArgb(255, 0, 0, 0));
            _basePolyline.StrokeThickness = 2;
            this.Children.Add(_basePolyline);

            _locations = myLocationCollection;

            // Runs after _locations is set because UpdatePosition reads it; this draws the line
            // before the map ever moves.
            UpdatePosition();

            // These lambdas capture this and are never removed, so the map keeps the panel alive
            // and keeps updating it for as long as the map exists.
            _map.ViewChanged += (s, e) =>
            {
                UpdatePosition();
            };

            // The panel is resized before projecting, so the new points are placed in an area that
            // matches the map's new size.
            _map.SizeChanged += (s, e) =>
            {
                this.Width = _map.ActualWidth;
                this.Height = _map.ActualHeight;
                UpdatePosition();
            };
        }

        /// <summary>
        /// Projects every location in one TryLocationsToPixels call. If that call returns false,
        /// Points is left as it was, so the last shape drawn stays on screen. For example, three
        /// locations give three pixels, which become three points in the same order.
        /// </summary>
        private void UpdatePosition()
        {
            IList<Point> pixels = new List<Point>();

            if (_map.TryLocationsToPixels(_locations, pixels))
            {
                // A new PointCollection is built and assigned as a whole, so setting Points
                // replaces the entire shape in one step.
                PointCollection points = new PointCollection();

                foreach (Point pixel in pixels)
                {
                    points.Add(pixel);
                }

                _basePolyline.Points = points;
            }
        }
    }



    /// <summary>
    /// Same projection pattern as CustomMapPolyline, but it draws a Polygon. The fill is black at
    /// alpha 55 of 255, about 22% opaque, and the stroke thickness comes from the caller.
    /// </summary>
    public class CustomMapPolygon : Panel
    {
        Map _map;

        LocationCollection _locations;
        Polygon _basePolygon;

        public CustomMapPolygon(Map myMap, LocationCollection myLocationCollection, int myStrokeThickness)
        {
            _map = myMap;
            this.Width = _map.ActualWidth;
            this.Height = _map.ActualHeight;


            _basePolygon = new Polygon();
            _basePolygon.StrokeDashCap = Windows.UI.Xaml.Media.PenLineCap.Round;
            _basePolygon.Fill = new SolidColorBrush(Windows.UI.Color.FromArgb(55, 0, 0, 0));
            _basePolygon.Stroke = new SolidColorBrush(Windows.UI.Color.FromArgb(255, 0, 0, 0));
            // The int argument widens to the double StrokeThickness property.
            _basePolygon.StrokeThickness = myStrokeThickness;
            this.Children.Add(_basePolygon);

            _locations = myLocationCollection;

            UpdatePosition();

            _map.ViewChanged += (s, e) =>
            {
                UpdatePosition();
            };

            _map.SizeChanged += (s, e) =>
            {
                this.Width = _map.ActualWidth;
                this.Height = _map.ActualHeight;
                UpdatePosition();
            };
        }

        /// <summary>
        /// A Polygon closes itself from the last point back to the first, so the locations do not
        /// need to repeat the starting point.
        /// </summary>
        private void UpdatePosition()
        {
            IList<Point> pixels = new List<Point>();

            if (_map.TryLocationsToPixels(_locations, pixels))
            {
                PointCollection points = new PointCollection();

                foreach (Point pixel in pixels)
                {
                    points.Add(pixel);
                }

                _basePolygon.Points = points;
            }
        }
    }





    public sealed partial class Custompin2 : UserControl
    {

        public StackPanel myPatch;
        public int _pinNumber;
        /// <summary>
        /// Passed to MyData.MyMainPage.addNameStrip each time invert runs.
        /// </summary>
        public Gallery _MyGallery;
        public GalleryStrip _GalleryStrip;

        public Custompin2(int pinNumber, Gallery myGallery)
        {
            // Must run first, because it creates myNub, myArrow, txtPin and myCrescent, which the
            // switch below recolors. The Standard case keeps the colors defined in XAML.
            this.InitializeComponent();

            switch (MyData.HighContrastValue)
            {
                case MyData.HighContrastStyle.Standard:
                    break;

                case MyData.HighContrastStyle.Yellow:
                    myNub.Fill = MyData.BlackBrush;
                    myArrow.Fill = MyData.BlackBrush;
                    txtPin.Foreground = MyData.YellowBrush;

                   
                    myArrow.Stroke = MyData.YellowBrush;
                    myCrescent.Stroke = MyData.YellowBrush;
                    break;

                case MyData.HighContrastStyle.Green:
                    myNub.Fill = MyData.BlackBrush;
                    myArrow.Fill = MyData.BlackBrush;
                    txtPin.Foreground = MyData.LumGreenBrush;

                    myArrow.Stroke = MyData.LumGreenBrush;
                    myCrescent.Stroke = MyData.LumGreenBrush;
                    break;

                case MyData.HighContrastStyle.White:
                    myNub.Fill = MyData.BlackBrush;
                    myArrow.Fill = MyData.BlackBrush;
                    txtPin.Foreground = MyData.WhiteBrush;

                    myArrow.Stroke = MyData.WhiteBrush;
                    myCrescent.Stroke = MyData.WhiteBrush;
                    break;

                case MyData.HighContrastStyle.Black:
                    myNub.Fill = MyData.WhiteBrush;
                    myArrow.Fill = MyData.WhiteBrush;
                    txtPin.Foreground = MyData.BlackBrush;

                    myArrow.Stroke = MyData.BlackBrush;
                    myCrescent.Stroke = MyData.BlackBrush;
                    break;


            }


            this._pinNumber = pinNumber;
            // The pin shows its number as text.
            txtPin.Text = _pinNumber.ToString();
            this._MyGallery = myGallery;

            
        }

        private void mouseOn(object sender, PointerRoutedEventArgs e)
        {
            // Pointer entering the pin switches the cursor through MyData; mouseOff switches it
            // back.
            MyData.ChangeCursorIcon(true);
        }


        /// <summary>
        /// The defaults let it be called with no event, as pressed does with (null, null). In that
        /// case only the cursor is reset, and txtPin keeps whatever opacity it had.
        /// </summary>
        private void mouseOff(object sender = null, PointerRoutedEventArgs e = null)
        {

            MyData.ChangeCursorIcon(false);

            // Undoes the 0.7 opacity that pressed applies in the high-contrast styles, but only
            // when a real mouse event leaves the pin.
            if (e != null && e.Pointer.PointerDeviceType == Windows.Devices.Input.PointerDeviceType.Mouse)
            {
                txtPin.Opacity = 1;
            }
        }


        /// <summary>
        /// invertColors true gives the highlighted look and false the normal one. Each style sets
        /// both looks, except Black, which changes only the fills and text and leaves the strokes
        /// as they are. Whatever the branch, the flag is then passed on to addNameStrip together
        /// with this pin's gallery.
        /// </summary>
        public void invert(bool invertColors = true)
        {
            switch (MyData.HighContrastValue)
            {
                case MyData.HighContrastStyle.Standard:
                    myNub.Fill = (invertColors) ? MyData.WhiteBrush : MyData.ThemeBrush;
                    myCrescent.Stroke = (invertColors) ? MyData.ThemeBrush : MyData.SilverBrush;
                    myArrow.Fill = (invertColors) ? MyData.WhiteBrush : MyData.ThemeBrush;
                    myArrow.Stroke = (invertColors) ? MyData.ThemeBrush : MyData.SilverBrush;
                    txtPin.Foreground = (invertColors) ? MyData.ThemeBrush : MyData.WhiteBrush;
                    break;


                case MyData.HighContrastStyle.Yellow:
                    myNub.Fill = (invertColors) ? MyData.GreenBrush : MyData.BlackBrush;
                    myCrescent.Stroke = (invertColors) ? MyData.YellowBrush : MyData.YellowBrush;
                    myArrow.Fill = (invertColors) ? MyData.GreenBrush : MyData.BlackBrush;
                    myArrow.Stroke = (invertColors) ? MyData.YellowBrush : MyData.YellowBrush;
                    txtPin.Foreground = (invertColors) ? MyData.WhiteBrush : MyData.YellowBrush;
                    break;

                case MyData.HighContrastStyle.Green:
                    myNub.Fill = (invertColors) ? MyData.BlueBrush : MyData.BlackBrush;
                    // In the Green style the outlines keep the same color in both states; only the
                    // fills and text change.
                    myCrescent.Stroke = MyData.LumGreenBrush;
                    myArrow.Fill = (invertColors) ? MyData.BlueBrush : MyData.BlackBrush;
                    myArrow.Stroke = MyData.LumGreenBrush;
                    txtPin.Foreground = (invertColors) ? MyData.WhiteBrush : MyData.LumGreenBrush;
                    break;

                case MyData.HighContrastStyle.White:
                    myNub.Fill = (invertColors) ? MyData.CyanBrush : MyData.BlackBrush;
                    myCrescent.Stroke = (invertColors) ? MyData.BlackBrush : MyData.WhiteBrush;
                    myArrow.Fill = (invertColors) ? MyData.CyanBrush : MyData.BlackBrush;
                    myArrow.Stroke = (invertColors) ? MyData.BlackBrush : MyData.WhiteBrush;
                    txtPin.Foreground = (invertColors) ? MyData.BlackBrush : MyData.WhiteBrush;
                    break;


                case MyData.HighContrastStyle.Black:
                    myNub.Fill = (invertColors) ? MyData.PurpleBrush : MyData.WhiteBrush;
                    myArrow.Fill = (invertColors) ? MyData.PurpleBrush : MyData.WhiteBrush;
                    txtPin.Foreground = (invertColors) ? MyData.WhiteBrush : MyData.BlackBrush;
                    break;

            }

            // Runs after the switch on every call, so the main page's name strip always follows
            // the pin's current state.
            MyData.MyMainPage.addNameStrip(_MyGallery, invertColors);
        }






        /// <summary>
        /// Reacts only to mouse input; touch and pen presses fall through and do nothing.
        /// </summary>
        private void pressed(object sender, PointerRoutedEventArgs e)
        {
            var ptrPt = e.Pointer;

            if (ptrPt.PointerDeviceType == Windows.Devices.Input.PointerDeviceType.Mouse)
            {
                if (ptrPt.PointerDeviceType == PointerDeviceType.Mouse && !e.GetCurrentPoint(myGrid).Properties.IsLeftButtonPressed)
                {
                    // A press with any button other than the left one just resets the cursor and
                    // stops, so the pin is not shown as pressed.
                    mouseOff(null, null);
                    return;
                }

                switch (MyData.HighContrastValue)
                {
                    // In the Standard style the press darkens the fills to light gray. In the
                    // other styles it dims the text to 0.7 and tells the main page's name plate
                    // through pressedHighContrast.
                    case MyData.HighContrastStyle.Standard:
                        myNub.Fill = MyData.LightGrayBrush;
                        myArrow.Fill = MyData.LightGrayBrush;
                        break;

                    case MyData.HighContrastStyle.Yellow:
                        txtPin.Opacity = 0.7;
                        MyData.MyMainPage._MyNamePlate.pressedHighContrast();
                        break;

                    case MyData.HighContrastStyle.Green:
                        txtPin.Opacity = 0.7;
                        MyData.MyMainPage._MyNamePlate.pressedHighContrast();
                        break;

                    case MyData.HighContrastStyle.White:
                        txtPin.Opacity = 0.7;
                        MyData.MyMainPage._MyNamePlate.pressedHighContrast();
                        break;

                    case MyData.HighContrastStyle.Black:
                        txtPin.Opacity = 0.7;
                        MyData.MyMainPage._MyNamePlate.pressedHighContrast();
                        break;
                }
            }
        }
    }
}
