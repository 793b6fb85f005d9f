using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;

namespace Eldelia
{
    /// <summary>
    /// The gallery name plate on the map. MainPage holds a single one (_MyNamePlate) and moves it to
    /// whichever gallery's pin or strip is hovered (addNameStrip); in the high-contrast modes the pins
    /// let it show their press (pressedHighContrast).
    /// </summary>
    public sealed partial class NamePlate : UserControl
    {
        private Brush _Background;
        private Brush _Foreground;
        private Brush _SecondForeground;

        /// <summary>The artwork whose thumbnail is shown; 0 when none.</summary>
        private int _ArtID;

        /// <summary>
        /// Not public: the app makes its one plate in code (MainPage), never from XAML, as the XAML type
        /// information records (no activator).
        /// </summary>
        internal NamePlate()
        {
            this.InitializeComponent();

            // Dark plate normally; in the high-contrast modes the colours of the pins and strips.
            switch (MyData.HighContrastValue)
            {
                case MyData.HighContrastStyle.Yellow:
                    _Background = MyData.BlackBrush;
                    _Foreground = _SecondForeground = MyData.YellowBrush;
                    break;
                case MyData.HighContrastStyle.Green:
                    _Background = MyData.BlackBrush;
                    _Foreground = _SecondForeground = MyData.LumGreenBrush;
                    break;
                case MyData.HighContrastStyle.White:
                    _Background = MyData.BlackBrush;
                    _Foreground = _SecondForeground = MyData.WhiteBrush;
                    break;
                case MyData.HighContrastStyle.Black:
                    _Background = MyData.WhiteBrush;
                    _Foreground = _SecondForeground = MyData.BlackBrush;
                    break;
                default:
                    _Background = MyData.BlackBrush;
                    _Foreground = MyData.WhiteBrush;
                    _SecondForeground = MyData.LightGrayBrush;
                    break;
            }

            showColors(false);
        }

        /// <summary>
        /// Shows the gallery's name and city, with the thumbnail of artwork artID beside them (none when
        /// artID is 0), and puts the plate back in its resting colours.
        /// </summary>
        public void SetName(string name, string city, int artID)
        {
            txtName.Text = name ?? string.Empty;
            txtCity.Text = city ?? string.Empty;
            txtCity.Visibility = string.IsNullOrEmpty(city) ? Visibility.Collapsed : Visibility.Visible;

            if (artID > 0)
            {
                if (artID != _ArtID || imgArt.Source == null)
                {
                    imgArt.Source = new BitmapImage(new Uri(string.Format("https://artstorage.example/images250xn/{0}.jpg", artID)));
                }
                imgArt.Visibility = Visibility.Visible;
            }
            else
            {
                imgArt.Visibility = Visibility.Collapsed;
            }
            _ArtID = artID;

            showColors(false);
        }

        /// <summary>
        /// In the high-contrast modes a pressed pin only dims its number; the plate shows the press by
        /// swapping its text and background colours until the next SetName.
        /// </summary>
        public void pressedHighContrast()
        {
            showColors(true);
        }

        private void showColors(bool pressed)
        {
            myBorder.Background = pressed ? _Foreground : _Background;
            myBorder.BorderBrush = _Foreground;
            txtName.Foreground = pressed ? _Background : _Foreground;
            txtCity.Foreground = pressed ? _Background : _SecondForeground;
        }

        /// <summary>
        /// Offline or a missing image: the plate shows the text alone.
        /// </summary>
        private void imgArt_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            imgArt.Visibility = Visibility.Collapsed;
            imgArt.Source = null;
        }
    }
}
