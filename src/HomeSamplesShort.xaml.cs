using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;

namespace Eldelia
{
    /// <summary>
    /// Compact form of HomeSamples: the single row that opens the recent-images history.
    /// </summary>
    public sealed partial class HomeSamplesShort : UserControl
    {
        public HomeSamplesShort()
        {
            this.InitializeComponent();

            // Windows 11 has no live tile, so the row names the lock screen only (as HomeSamples does).
            if (MyData.IsWindows11)
            {
                txtLast10.Text = "View Lock Screen History";
            }

            switch (MyData.HighContrastValue)
            {
                case 1:
                    txtLast10.Foreground = MyData.YellowBrush;
                    break;
                case 2:
                    txtLast10.Foreground = MyData.LumGreenBrush;
                    break;
                case 3:
                    txtLast10.Foreground = MyData.WhiteBrush;
                    break;
            }
        }

        private void Grid_Tapped(object sender, TappedRoutedEventArgs e)
        {
            MyData.MyMainPage.searchEntered("last10", true, false);
        }

        /// <summary>
        /// Also handles PointerReleased, going back from the pressed 0.8 to the hover 0.9.
        /// </summary>
        private void Grid_PointerEntered(object sender, PointerRoutedEventArgs e)
        {
            MyData.ChangeCursorIcon(true);
            txtLast10.Opacity = .9;
        }

        private void Grid_PointerExited(object sender, PointerRoutedEventArgs e)
        {
            MyData.ChangeCursorIcon(false);
            txtLast10.Opacity = 1;
        }

        private void Grid_PointerPressed(object sender, PointerRoutedEventArgs e)
        {
            txtLast10.Opacity = .8;
        }
    }
}
