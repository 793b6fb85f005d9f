/*
 * Page code-behind that exposes its myButton and, from two pointer handlers, passes true
 * (showHand) or false (showArrow) to MyData.ChangeCursorIcon.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

namespace Eldelia
{
    public sealed partial class Live : Page
    {
        public Live()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Returns the page's own myButton instance, so any change a caller makes shows on this
        /// page.
        /// </summary>
        public Button THISBUTTON() { return this.myButton; }

        private void showHand(object sender, Windows.UI.Xaml.Input.PointerRoutedEventArgs e)
        {
            MyData.ChangeCursorIcon(true);
        }
        private void showArrow(object sender, Windows.UI.Xaml.Input.PointerRoutedEventArgs e)
        {
            MyData.ChangeCursorIcon(false);
        }
    }
}
