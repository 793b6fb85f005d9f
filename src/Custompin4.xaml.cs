using Windows.UI.Xaml.Controls;

namespace Eldelia
{
    /// <summary>
    /// Marks the user's location on the minimap (Minimap.xaml.cs). A class of its own, since the minimap
    /// tells its children apart by type.
    /// </summary>
    public sealed partial class Custompin4 : UserControl
    {
        public Custompin4()
        {
            this.InitializeComponent();

            // Same colours as the main map's pulser (Custompin3).
            switch (MyData.HighContrastValue)
            {
                case MyData.HighContrastStyle.Yellow:
                    myDot.Fill = MyData.YellowBrush;
                    myDot.Stroke = MyData.BlackBrush;
                    break;
                case MyData.HighContrastStyle.Green:
                    myDot.Fill = MyData.LumGreenBrush;
                    myDot.Stroke = MyData.BlackBrush;
                    break;
                case MyData.HighContrastStyle.White:
                    myDot.Fill = MyData.WhiteBrush;
                    myDot.Stroke = MyData.BlackBrush;
                    break;
                case MyData.HighContrastStyle.Black:
                    myDot.Fill = MyData.BlackBrush;
                    myDot.Stroke = MyData.WhiteBrush;
                    break;
                default:
                    myDot.Fill = MyData.ThemeBrush;
                    myDot.Stroke = MyData.WhiteBrush;
                    break;
            }
        }
    }
}
