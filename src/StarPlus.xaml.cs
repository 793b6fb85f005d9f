/*
 * A plus polygon whose pointer handlers only switch the cursor between hand and arrow; it has no
 * hover colours, and callers set its fill through SetPolygonFill.
 */
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

namespace Eldelia
{
    public sealed partial class StarPlus : Page
    {
        public StarPlus()
        {
            this.InitializeComponent();
        }

        // showArrow()  used to change cursor back to arrow
         
        // shows Hand

        private void showHand(object sender, PointerRoutedEventArgs e)
        {
            MyData.ChangeCursorIcon(true);
        }

        private void showArrow(object sender, PointerRoutedEventArgs e)
        {
            MyData.ChangeCursorIcon(false);
        }

        /// <summary>
        /// The fill stays until the next call, because no handler here changes colour.
        /// </summary>
        public void SetPolygonFill(Brush myBrush)
        {
            myPolygon.Fill = myBrush;
        }
    }
}
