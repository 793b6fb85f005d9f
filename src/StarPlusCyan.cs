/*
 * Page whose handlers recolour a plus shape and pass a flag to MyData.ChangeCursorIcon: cyan
 * stroke and black fill with true in showHand, black stroke and white fill with false in
 * showArrow.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

namespace Eldelia
{
    public sealed partial class StarPlusCyan : Page
    {
        public StarPlusCyan()
        {
            this.InitializeComponent();
        }

        private void showHand(object sender, Windows.UI.Xaml.Input.PointerRoutedEventArgs e)
        {
            myPlus.Stroke = MyData.CyanBrush;
            myPlus.Fill = MyData.BlackBrush;
            MyData.ChangeCursorIcon(true);
        }
        private void showArrow(object sender, Windows.UI.Xaml.Input.PointerRoutedEventArgs e)
        {
            myPlus.Stroke = MyData.BlackBrush;
            myPlus.Fill = MyData.WhiteBrush;
            MyData.ChangeCursorIcon(false);
        }

        /// <summary>
        /// Sets only the plus fill, which the next showHand or showArrow call replaces.
        /// </summary>
        public void SetPolygonFill(Brush myBrush)
        {
            myPlus.Fill = myBrush;
        }
    }
}
