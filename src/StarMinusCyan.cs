/*
 * Page whose entered and exited handlers swap the colours of a patch and a minus shape: a cyan
 * patch with a black-filled, cyan-edged minus while the pointer is over it, and a black patch with
 * a white-filled minus at rest.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

namespace Eldelia
{
    public sealed partial class StarMinusCyan : Page
    {
        public StarMinusCyan()
        {
            this.InitializeComponent();
        }

        private void entered(object sender, Windows.UI.Xaml.Input.PointerRoutedEventArgs e)
        {
            this.patch.Fill = MyData.CyanBrush;
            this.patch.Stroke = MyData.CyanBrush;
            myMinus.Stroke = MyData.CyanBrush;
            myMinus.Fill = MyData.BlackBrush;
            MyData.ChangeCursorIcon(true);
        }
        /// <summary>
        /// Restores the rest colours, which also overwrites any fill given by SetMinusFill.
        /// </summary>
        private void exited(object sender, Windows.UI.Xaml.Input.PointerRoutedEventArgs e)
        {
            this.patch.Fill = MyData.BlackBrush;
            this.patch.Stroke = MyData.BlackBrush;
            myMinus.Stroke = MyData.BlackBrush;
            myMinus.Fill = MyData.WhiteBrush;
            MyData.ChangeCursorIcon(false);
        }

        /// <summary>
        /// Sets only the minus fill; the next entered or exited call replaces it.
        /// </summary>
        public void SetMinusFill(Brush myBrush)
        {
            myMinus.Fill = myBrush;
        }
    }
}
