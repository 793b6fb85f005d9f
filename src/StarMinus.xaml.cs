/*
 * A minus sign on a patch that turns PerfectBrush while the pointer is over it, with a hand
 * cursor, and goes back to black with an arrow cursor when the pointer leaves. Callers set the
 * minus sign's fill through SetMinusFill.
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
    public sealed partial class StarMinus : Page
    {
        public StarMinus()
        {
            this.InitializeComponent();
        }

        private void entered(object sender, PointerRoutedEventArgs e)
        {
            // Hover changes the minus stroke only, so the fill from SetMinusFill stays visible.
            patch.Fill = MyData.PerfectBrush; patch.Stroke = MyData.PerfectBrush; myMinus.Stroke = MyData.PerfectBrush;
            MyData.ChangeCursorIcon(true);
        }

        private void exited(object sender, PointerRoutedEventArgs e)
        {
            patch.Fill = MyData.BlackBrush; patch.Stroke = MyData.BlackBrush; myMinus.Stroke = MyData.BlackBrush;

            MyData.ChangeCursorIcon(false);
        }

        /// <summary>
        /// The fill is kept through hover changes, which touch only strokes.
        /// </summary>
        public void SetMinusFill(Brush myBrush)
        {
            myMinus.Fill = myBrush;
        }
    }
} // end namespace Eldelia
