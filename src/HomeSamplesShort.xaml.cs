using Windows.UI.Xaml.Controls;

namespace Eldelia
{
    /// <summary>
    /// Compact form of HomeSamples, named by the XAML type information; nothing in the app places it.
    /// </summary>
    public sealed partial class HomeSamplesShort : UserControl
    {
        public HomeSamplesShort()
        {
            this.InitializeComponent();
        }
    }
}
