using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Data.Json;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Activation;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Navigation;
using Windows.Storage;
using Windows.Graphics.Printing;
using Windows.UI.Xaml.Printing;
using Windows.UI.ApplicationSettings;
using Windows.Storage.Streams;

using Windows.UI.Xaml.Media.Imaging;

namespace Eldelia
{
    public sealed partial class App : Application
    {
    }
}
