/*
 * Page whose entered and exited handlers recolour a patch and a minus shape: a blue patch with a
 * white-filled minus while hovered, a black patch with a LumGreen-filled minus at rest. The public
 * pressed and SetMinusFill let callers set colours directly.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

namespace Eldelia
{
    public sealed partial class StarMinusGreen : Page
    {
        public StarMinusGreen()
        {
            this.InitializeComponent();
        }

        private void entered(object sender, Windows.UI.Xaml.Input.PointerRoutedEventArgs e)
        {
            this.patch.Fill = MyData.BlueBrush;
            this.patch.Stroke = MyData.BlueBrush;
            myMinus.Stroke = MyData.BlueBrush;
            myMinus.Fill = MyData.WhiteBrush;
            MyData.ChangeCursorIcon(true);
        }
        private void exited(object sender, Windows.UI.Xaml.Input.PointerRoutedEventArgs e)
        {
            this.patch.Fill = MyData.BlackBrush;
            this.patch.Stroke = MyData.BlackBrush;
            myMinus.Stroke = MyData.BlackBrush;
            myMinus.Fill = MyData.LumGreenBrush;
            MyData.ChangeCursorIcon(false);
        }

        /// <summary>
        /// Paints only the patch LumGreen; the minus keeps its current colours, and the next exited
        /// call turns the patch black again.
        /// </summary>
        public void pressed()
        {
            this.patch.Fill = MyData.LumGreenBrush;
            this.patch.Stroke = MyData.LumGreenBrush;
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
