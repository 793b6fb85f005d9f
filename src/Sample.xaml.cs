/*
 * Code-behind for a clickable tile that shows a label and runs a main-page search when tapped. Its
 * colours follow MyData.HighContrastValue: the constructor sets resting colours, entered and
 * exited swap between hover and resting brushes, and pressed, released and exited start the
 * depress and release storyboards. The label text also acts as a search key. By default a tile
 * maps its label to a "Random ..." query. Setting MakeNormalFontWeight makes it search its own
 * label text as written. Both properties are write-only, and tapped reads their effect only when
 * the tile is tapped.
 */
using Windows.Devices.Input;
using Windows.UI.Text;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;

// The User Control item template is documented at https://go.microsoft.com/fwlink/?LinkId=234236

namespace Eldelia
{

    public sealed partial class Sample : UserControl
    {
        public Sample()
        {
            this.InitializeComponent();
            // Standard sets nothing here, so a standard tile keeps its XAML colours until first
            // hover. Black only turns the background white and leaves the text foreground as set
            // in XAML.
            switch (MyData.HighContrastValue)
            {
	            case MyData.HighContrastStyle.Yellow:
		            txtName.Foreground = MyData.YellowBrush;
		            break;
	            case MyData.HighContrastStyle.Green:
		            txtName.Foreground = MyData.LumGreenBrush;
		            break;
                case MyData.HighContrastStyle.White:
                    txtName.Foreground = MyData.WhiteBrush;
                    break;
                case MyData.HighContrastStyle.Black:
                    mainGrid.Background = MyData.WhiteBrush;
                    break;
            }
        }

        public string LabelText
        {
            set { txtName.Text = value; }
        }

        /// <summary>
        /// Defaults to true, so every tile goes through the label-to-"Random" mapping in tapped
        /// unless MakeNormalFontWeight has been assigned.
        /// </summary>
        private bool _IsRandom = true;
        /// <summary>
        /// The setter ignores the assigned value. Assigning anything, even null or an empty string,
        /// sets normal weight and turns random mode off for good.
        /// </summary>
        public string MakeNormalFontWeight
        {
            set
            {
                txtName.FontWeight = FontWeights.Normal;
                _IsRandom = false;
            }
        }
        private void entered(object sender, PointerRoutedEventArgs e)
        {
            MyData.ChangeCursorIcon(true);
            // Hover colour pairs: for example, Yellow shows white text on green and Black shows
            // white text on purple. Standard changes only the background.
            switch (MyData.HighContrastValue)
            {
                case MyData.HighContrastStyle.Standard:
                    mainGrid.Background = MyData.VeryLightGrayBrush2;
                    break;
                case MyData.HighContrastStyle.Yellow:
                    txtName.Foreground = MyData.WhiteBrush;
                    mainGrid.Background = MyData.GreenBrush;
                    break;
                case MyData.HighContrastStyle.Green:
                    txtName.Foreground = MyData.WhiteBrush;
                    mainGrid.Background = MyData.BlueBrush;
                    break;
                case MyData.HighContrastStyle.White:
                    txtName.Foreground = MyData.BlackBrush;
                    mainGrid.Background = MyData.CyanBrush;
                    break;
                case MyData.HighContrastStyle.Black:
                    txtName.Foreground = MyData.WhiteBrush;
                    mainGrid.Background = MyData.PurpleBrush;
                    break;
            }
        }

        private void exited(object sender, PointerRoutedEventArgs e)
        {
            MyData.ChangeCursorIcon(false);
            // Restores the resting colours. For Yellow, Green and White these match the
            // constructor's text colours, and they also set a black background.
            switch (MyData.HighContrastValue)
            {


                case MyData.HighContrastStyle.Standard:
                    mainGrid.Background = MyData.WhiteSmokeBrush;
                    break;
                case MyData.HighContrastStyle.Yellow:
                    mainGrid.Background = MyData.BlackBrush;
                    txtName.Foreground = MyData.YellowBrush;
                    break;
                case MyData.HighContrastStyle.Green:
                    mainGrid.Background = MyData.BlackBrush;
                    txtName.Foreground = MyData.LumGreenBrush;
                    break;
                case MyData.HighContrastStyle.White:
                    mainGrid.Background = MyData.BlackBrush;
                    txtName.Foreground = MyData.WhiteBrush;
                    break;
                case MyData.HighContrastStyle.Black:
                    mainGrid.Background = MyData.WhiteBrush;
                    txtName.Foreground = MyData.BlackBrush;
                    break;
            }
            // Playing release here as well returns a tile that was pressed and then left by the
            // pointer to its unpressed look, even if no PointerReleased reaches it.
            release.Begin();            
        }

        private void pressed(object sender, PointerRoutedEventArgs e)
        {
            // Only a right mouse press skips the depress animation; touch, pen and other mouse
            // buttons always play it.
            if ((e.Pointer.PointerDeviceType == PointerDeviceType.Mouse) && (((e.GetCurrentPoint(mainGrid)).Properties.IsRightButtonPressed) == true))
                return;
            depress.Begin();
        }

        private void tapped(object sender, RoutedEventArgs e)
        {
            // The flag is set before the search call, so anything that reads MyData.IsSample
            // during that search sees true.
            MyData.IsSample = true;
            MyData.ChangeCursorIcon(false);
            // A tile without random mode searches its label exactly as shown; for example, a label
            // "Cubism" searches "Cubism".
            if (!_IsRandom)
            {
                MyData.MyMainPage.invokeSearchCharm(txtName.Text);
                return;
            }

            // The match is exact and case-sensitive. For example, "Artist" becomes "Random
            // Artists". Any other label runs no search, though the flag and cursor have already
            // been set.
            switch(txtName.Text)
            {
                case "Work of Art":
                    MyData.MyMainPage.invokeSearchCharm("Random Works of Art");
                    break;
                case "Movement":
                    MyData.MyMainPage.invokeSearchCharm("Random Movements");
                    break;
                case "City":
                    MyData.MyMainPage.invokeSearchCharm("Random Cities");
                    break;
                case "Artistic Medium":
                    MyData.MyMainPage.invokeSearchCharm("Random Artistic Media");
                    break;
                case "Artist":
                    MyData.MyMainPage.invokeSearchCharm("Random Artists");
                    break;
                case "Nationality":
                    MyData.MyMainPage.invokeSearchCharm("Random Nationalities");
                    break;
                case "Gallery":
                    MyData.MyMainPage.invokeSearchCharm("Random Galleries");
                    break;
                case "Country/Region":
                    MyData.MyMainPage.invokeSearchCharm("Random Countries/Regions");
                    break;
                case "Time Period":
                    MyData.MyMainPage.invokeSearchCharm("Random Time Periods");
                    break;
                case "Tag":
                    MyData.MyMainPage.invokeSearchCharm("Random Tags");
                    break;
                case "Combo":
                    MyData.MyMainPage.invokeSearchCharm("Random Combos");
                    break;
            }
           
        }

        private void released(object sender, PointerRoutedEventArgs e)
        {
            // Uses the same storyboard as exited, so the tile animates back whether the pointer is
            // lifted or leaves.
            release.Begin();
        }
    }

}
