/*
 * Makes myPolygon on a XAML page react to the pointer: entering gives it a green outline and white
 * fill and passes true to MyData.ChangeCursorIcon, while leaving restores black and yellow and
 * passes false. Other code can recolor the fill between hovers.
 */
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Shapes;

namespace Eldelia
{
    public sealed partial class StarPlusYellow : Page
    {
        public StarPlusYellow()
        {
            this.InitializeComponent();
        }

        void showHand(object sender, PointerRoutedEventArgs e)
        {
            myPolygon.Stroke = MyData.GreenBrush;
            myPolygon.Fill =  MyData.WhiteBrush;
            MyData.ChangeCursorIcon(true);
        }

        void showArrow(object sender, PointerRoutedEventArgs e)
        {
            // Leaving the star restores black and yellow, which overwrites any fill set through
            // SetPolygonFill.
            myPolygon.Stroke = MyData.BlackBrush;
            myPolygon.Fill = MyData.YellowBrush;
            MyData.ChangeCursorIcon(false);
        }

        /// <summary>
        /// Both pointer handlers also assign Fill, so the brush set here lasts only until the next
        /// pointer enter or exit.
        /// </summary>
        public void SetPolygonFill(Brush myBrush)
        {
            myPolygon.Fill = myBrush;
        }

    }
}
