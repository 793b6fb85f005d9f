using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Eldelia
{
    /// <summary>
    /// The "pulser" that marks the user's location on the main map (MainPage.showPulser). At most one is on
    /// the map.
    /// </summary>
    public sealed partial class Custompin3 : UserControl
    {
        public Custompin3()
        {
            this.InitializeComponent();

            // Theme red with a white edge normally; in the high-contrast modes the mode's text colour,
            // edged with the background colour.
            switch (MyData.HighContrastValue)
            {
                case MyData.HighContrastStyle.Yellow:
                    myDot.Fill = MyData.YellowBrush;
                    myDot.Stroke = MyData.BlackBrush;
                    myRing.Stroke = MyData.YellowBrush;
                    break;
                case MyData.HighContrastStyle.Green:
                    myDot.Fill = MyData.LumGreenBrush;
                    myDot.Stroke = MyData.BlackBrush;
                    myRing.Stroke = MyData.LumGreenBrush;
                    break;
                case MyData.HighContrastStyle.White:
                    myDot.Fill = MyData.WhiteBrush;
                    myDot.Stroke = MyData.BlackBrush;
                    myRing.Stroke = MyData.WhiteBrush;
                    break;
                case MyData.HighContrastStyle.Black:
                    myDot.Fill = MyData.BlackBrush;
                    myDot.Stroke = MyData.WhiteBrush;
                    myRing.Stroke = MyData.BlackBrush;
                    break;
                default:
                    myDot.Fill = MyData.ThemeBrush;
                    myDot.Stroke = MyData.WhiteBrush;
                    myRing.Stroke = MyData.ThemeBrush;
                    break;
            }
        }

        // The pulse runs only while the marker is on the map; showPulser removes it and adds a new one.
        private void startPulse(object sender, RoutedEventArgs e)
        {
            pulse.Begin();
        }

        private void stopPulse(object sender, RoutedEventArgs e)
        {
            pulse.Stop();
        }
    }
}
