/*
 * Page whose entered and exited handlers recolour a patch and a minus shape: a green patch with a
 * white-filled minus while hovered, a black patch with a yellow-filled minus at rest. The public
 * pressed and SetMinusFill let callers set colours directly.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

namespace Eldelia
{
    public sealed partial class StarMinusYellow : Page
    {
        public StarMinusYellow()
        {
            this.InitializeComponent();
        }

        private void entered(object sender, Windows.UI.Xaml.Input.PointerRoutedEventArgs e)
        {
            this.patch.Fill = MyData.GreenBrush;
            this.patch.Stroke = MyData.GreenBrush;
            myMinus.Stroke = MyData.GreenBrush;
            myMinus.Fill = MyData.WhiteBrush;
            MyData.ChangeCursorIcon(true);
        }
        private void exited(object sender, Windows.UI.Xaml.Input.PointerRoutedEventArgs e)
        {
            this.patch.Fill = MyData.BlackBrush;
            this.patch.Stroke = MyData.BlackBrush;
            myMinus.Stroke = MyData.BlackBrush;
            myMinus.Fill = MyData.YellowBrush;
            MyData.ChangeCursorIcon(false);
        }

        /// <summary>
        /// Paints only the patch yellow; the minus is left as is, and the next exited call turns
        /// the patch black again.
        /// </summary>
        public void pressed()
        {
            this.patch.Fill = MyData.YellowBrush;
            this.patch.Stroke = MyData.YellowBrush;
        }

        /// <summary>
        /// Any fill set here lasts only until the next entered or exited call.
        /// </summary>
        public void SetMinusFill(Brush myBrush)
        {
            myMinus.Fill = myBrush;
        }
    }
}
