/*
 * Code-behind for a home-page panel of sample links. The constructor relabels the history link
 * when MyData.IsWindows11 is set and tints the examples heading to match MyData.HighContrastValue.
 * Tapping the grid or the button runs the main page's "last10" search, and the second button shows
 * the preview-app message. Pointer handlers give hover and press feedback: they swap the cursor,
 * dim text to .9 on hover and .8 on press, and restore it to 1 when the pointer leaves.
 */
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;

// The User Control item template is documented at https://go.microsoft.com/fwlink/?LinkId=234236

namespace Eldelia
{
    public sealed partial class HomeSamples : UserControl
    {
        public HomeSamples()
        {
			this.InitializeComponent();
			if (MyData.IsWindows11)
			{
				txtLast10.Text = "View Lock Screen History";
			}
			// Only the Yellow, Green and White styles change the heading; Standard, Black or any
			// other style keeps the foreground set in XAML.
			switch (MyData.HighContrastValue)
			{
				case MyData.HighContrastStyle.Yellow:
					txtExamples.Foreground = MyData.YellowBrush;
					break;
				case MyData.HighContrastStyle.Green:
					txtExamples.Foreground = MyData.LumGreenBrush;
					break;
				case MyData.HighContrastStyle.White:
					txtExamples.Foreground = MyData.WhiteBrush;
					break;
			}
        }

        private void Button_Tapped(object sender, Windows.UI.Xaml.Input.TappedRoutedEventArgs e)
        {
            // This makes the same call as Grid_Tapped, so the button and the grid open the same
            // search.
            MyData.MyMainPage.searchEntered("last10", true, false);
        }

        private async void Button2_Tapped(object sender, Windows.UI.Xaml.Input.TappedRoutedEventArgs e)
        {
            await MyData.ShowPreviewAppMessage();
        }

        private void showHand(object sender, PointerRoutedEventArgs e)
        {
            MyData.ChangeCursorIcon(true);
            ((TextBlock)sender).Opacity = .9;
        }

        private void showArrow(object sender, PointerRoutedEventArgs e)
        {
            MyData.ChangeCursorIcon(false);
            ((TextBlock)sender).Opacity = 1;
        }

        private void pressed(object sender, PointerRoutedEventArgs e)
        {
            ((TextBlock)sender).Opacity = .8;
        }

        private void Grid_Tapped(object sender, Windows.UI.Xaml.Input.TappedRoutedEventArgs e)
        {
            MyData.MyMainPage.searchEntered("last10", true, false);
        }

        private void Grid_PointerEntered(object sender, PointerRoutedEventArgs e)
        {
            MyData.ChangeCursorIcon(true);
            // The chained assignment gives the icon and the label one opacity value, so they fade
            // together.
            txtLast10Icon.Opacity = txtLast10.Opacity = .9;
        }

        private void Grid_PointerExited(object sender, PointerRoutedEventArgs e)
        {
            MyData.ChangeCursorIcon(false);
            // Setting opacity back to 1 undoes both the hover dimming (.9) and the press dimming
            // (.8).
            txtLast10Icon.Opacity = txtLast10.Opacity = 1;
        }

        private void Grid_PointerPressed(object sender, PointerRoutedEventArgs e)
        {
            txtLast10Icon.Opacity = txtLast10.Opacity = .8;
        }

        private void Grid_Tapped_1(object sender, TappedRoutedEventArgs e)
        {

        }
    }


}
