/*
 * Settings strip that lets the user pick a result cap, open options or about dialogs, start a
 * slideshow and manually refresh the lock screen or live tile. The constructor sets the initial
 * radio button from Iso.Cap and recolours itself for MyData.HighContrastValue, then sets IsLoaded
 * so later radio events save to Iso.Cap and rerun the main page's current search. The slideshow
 * handler gathers image IDs from MyData.GalleriesToShow, may ask about low-resolution images
 * through dialogs whose accept handler clears LowResFilter, and passes the IDs and both flags to
 * the main page's screensaver. Refresh taps await LiveTile.Refresh and then point the main page's
 * search at the newest tile image.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.Graphics.Imaging;
using Windows.Storage;
using Windows.Storage.Pickers;
using Windows.UI.Popups;
using Windows.UI.Text;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

namespace Eldelia
{
    public sealed partial class Settings : UserControl
    {
        /// <summary>
        /// Stays false until the constructor finishes, so Checked events raised by setting
        /// IsChecked there are ignored by rb_Checked.
        /// </summary>
        bool IsLoaded = false;

        /// <summary>
        /// LowResFilter starts true per slideshow and is cleared only by CommandInvokedHandler1;
        /// EnableLowResFilter is false when there are no galleries or the user accepts an
        /// all-low-resolution show.
        /// </summary>
        bool LowResFilter;
        bool EnableLowResFilter;

        public Settings()
        {
            this.InitializeComponent();

            if (MyData.IsWindows11)
            {
                ToolTipService.SetToolTip(btnRefresh, "Refresh Lock Screen");
            }
       
            // Unmatched cap values leave every radio button and the label as the XAML sets them.
            switch (Iso.Cap)
            {
                case 10:
                    rb10.IsChecked = true;
                    txtRadioButtons.Text = "Max 10 Results";
                    break;
                case 30:
                    rb30.IsChecked = true;
                    break;
                case 200:
                    rb100.IsChecked = true;
                    txtRadioButtons.Text = "Max 200 Results";
                    break;

            }

            // The Black style inverts the others, using white backgrounds with black text and
            // borders; values not listed keep the XAML colours.
            switch (MyData.HighContrastValue)
            {
                case MyData.HighContrastStyle.Yellow:
                    label.Background = MyData.BlackBrush;
                    txtRadioButtons.Foreground = MyData.YellowBrush;
                    radioButtons.Background = MyData.BlackBrush;
                    lblrb10.Foreground = MyData.YellowBrush;
                    lblrb30.Foreground = MyData.YellowBrush;
                    lblrb100.Foreground = MyData.YellowBrush;
                    myBorder1.BorderBrush = MyData.YellowBrush;
                    myBorder2.BorderBrush = MyData.YellowBrush;
                    break;
                case MyData.HighContrastStyle.Green:
                    label.Background = MyData.BlackBrush;
                    txtRadioButtons.Foreground = MyData.LumGreenBrush;
                    radioButtons.Background = MyData.BlackBrush;
                    lblrb10.Foreground = MyData.LumGreenBrush;
                    lblrb30.Foreground = MyData.LumGreenBrush;
                    lblrb100.Foreground = MyData.LumGreenBrush;
                    myBorder1.BorderBrush = MyData.LumGreenBrush;
                    myBorder2.BorderBrush = MyData.LumGreenBrush;
                    break;
                case MyData.HighContrastStyle.White:
                    label.Background = MyData.BlackBrush;
                    txtRadioButtons.Foreground = MyData.WhiteBrush;
                    radioButtons.Background = MyData.BlackBrush;
                    lblrb10.Foreground = MyData.WhiteBrush;
                    lblrb30.Foreground = MyData.WhiteBrush;
                    lblrb100.Foreground = MyData.WhiteBrush;
                    myBorder1.BorderBrush = MyData.WhiteBrush;
                    myBorder2.BorderBrush = MyData.WhiteBrush;
                    break;
                case MyData.HighContrastStyle.Black:
                    label.Background = MyData.WhiteBrush;
                    txtRadioButtons.Foreground = MyData.BlackBrush;
                    radioButtons.Background = MyData.WhiteBrush;
                    lblrb10.Foreground = MyData.BlackBrush;
                    lblrb30.Foreground = MyData.BlackBrush;
                    lblrb100.Foreground = MyData.BlackBrush;
                    myBorder1.BorderBrush = MyData.BlackBrush;
                    myBorder2.BorderBrush = MyData.BlackBrush;
                    break;
            }

             

            IsLoaded = true;
        }

        private void rb_Checked(object sender, RoutedEventArgs e)
        {
            // Checked can fire while InitializeComponent is still building the tree, before the
            // named text block exists.
            if (txtRadioButtons == null)
            {
                return;
            }
            if (IsLoaded == false)
            {
                return;
            }

            RadioButton rb = (RadioButton)sender;

            // Any button other than rb10 or rb30, including rb100, stores 200; for example
            // checking rb30 stores 30 and shows "Max 30 Results".
            if (rb.Name.ToString() == "rb10")
            {
                Iso.Cap = 10;
            }
            else if (rb.Name.ToString() == "rb30")
            {
                Iso.Cap = 30;
            }
            else
            {
                Iso.Cap = 200;
            }
            txtRadioButtons.Text = "Max " + Iso.Cap.ToString() + " Results";

            // Reruns the current query so results reflect the new cap at once; an empty query
            // skips the search.
            if (MyData.MyMainPage._MyQuery != string.Empty)
            {
                MyData.MyMainPage.searchEntered(MyData.MyMainPage._MyQuery, true, false);
            }
        }

        private void showHand(object sender, PointerRoutedEventArgs e)
        {
            MyData.ChangeCursorIcon(true);
        }

        private void showArrow(object sender, PointerRoutedEventArgs e)
        {
            MyData.ChangeCursorIcon(false);
        }

        /// <summary>
        /// With shorten, only myBorder2 is shown and gets all four edges; otherwise myBorder1 drops
        /// its right edge and myBorder2 its left, so the pair draws one outline without a doubled
        /// middle line.
        /// </summary>
        public void Shorten(bool shorten = true)
        {
            if (shorten)
            {
                myBorder1.Visibility = Visibility.Collapsed;
                myBorder1.BorderThickness = new Thickness(0, 0, 0, 0);
                myBorder2.BorderThickness = new Thickness(1, 1, 1, 1);
            }
            else
            {
                myBorder1.Visibility = Visibility.Visible;
                myBorder1.BorderThickness = new Thickness(1, 1, 0, 1);
                myBorder2.BorderThickness = new Thickness(0, 1, 1, 1);
            }
        }

        public StackPanel Label
        {
            get { return label; }
        }

        private void btnHome_Tapped(object sender, RoutedEventArgs e)
        {
             
            // Windows 11 gets Options11 and returns before the older Options dialog is created.
            if (MyData.IsWindows11)
            {
                Options11 o11 = new Options11();
                o11.Show();
                return;
            }

            Options o = new Options();
            o.Show(); 
        }

        private void btnAbout_Tapped(object sender, RoutedEventArgs e)
        {
            About a = new About();
            a.Show();
        }

        private async void btnSlideShow_Tapped(object sender, TappedRoutedEventArgs e)
        {

            if (MyData.IsInternet == false)
            {
                return;
            }
            List<int> auImageIDs = new List<int>();
            LowResFilter = true;
            EnableLowResFilter = true;
            // With no galleries the list stays empty and filtering is disabled, yet the
            // screensaver is still shown.
            if ((MyData.GalleriesToShow == null) || (MyData.GalleriesToShow.Count == 0))
            {
                EnableLowResFilter = false;
            }
            else
            {
                foreach (KeyValuePair<string, List<WorkOfArt>> kvp in MyData.GalleriesToShow)
                {
                    foreach (WorkOfArt woa in kvp.Value)
                    {
                        auImageIDs.Add(woa.ID);
                    }
                }

                // Deduplicating first keeps the counts below comparable, since Intersect also
                // yields distinct IDs.
                MyData.RemoveDupes(ref auImageIDs);

                List<int> auImageIDsOriginal = new List<int>(auImageIDs.ToArray());

                // IDs absent from the whitelist count as low resolution, as the dialog text
                // states; a single such image is shown unfiltered without asking.
                if (auImageIDs.Intersect(MyData.WhiteListImages()).ToList().Count == 0 && auImageIDs.Count == 1)
                {
                    LowResFilter = false;
                }
                else if (auImageIDs.Intersect(MyData.WhiteListImages()).ToList().Count == 0)
                {
                    MessageDialog allLowRes = new MessageDialog("There are only low resolution images. Still want to see the slideshow?", "All Low Resolution Images");
                    allLowRes.Commands.Add(new UICommand("Show me anyway", new UICommandInvokedHandler(this.CommandInvokedHandler1)));
                    allLowRes.Commands.Add(new UICommand("No thanks"));
                    allLowRes.DefaultCommandIndex = 0;
                    // ShowAsync is awaited, so the accept handler has already run when
                    // LowResFilter is checked; "No thanks" leaves it true and the method returns
                    // without a slideshow.
                    await allLowRes.ShowAsync();

                    if (LowResFilter == false)
                    {
                        EnableLowResFilter = false;
                    }
                    else
                    {
                        return;
                    }

                }
                else if (auImageIDs.Intersect(MyData.WhiteListImages()).ToList().Count < auImageIDsOriginal.Count)
                {
                    MessageDialog lowRes = new MessageDialog("There are some low resolution images. Want to include them in the slideshow?", "Some Low Resolution Images");
                    lowRes.Commands.Add(new UICommand("Include", new UICommandInvokedHandler(this.CommandInvokedHandler1)));
                    lowRes.Commands.Add(new UICommand("Don't Include"));
                    lowRes.DefaultCommandIndex = 0;
                    await lowRes.ShowAsync();
                }

                auImageIDsOriginal = null;

            }
            // The screensaver is added to the main grid before FadeIn so it is in the visual tree
            // when it starts.
            MyData.MyMainPage.MySuperGrid.Children.Add(MyData.MyMainPage.MyScreenSaver);
            MyData.MyMainPage.MyScreenSaver.FadeIn(auImageIDs, LowResFilter, EnableLowResFilter);
        }

        /// <summary>
        /// Shared by both slideshow dialogs as the accept action; the decline commands have no
        /// handler, leaving the flag true.
        /// </summary>
        private void CommandInvokedHandler1(IUICommand command)
        {

            LowResFilter = false;
        }

        private async void btnRefresh_Tapped(object sender, TappedRoutedEventArgs e)
        {
            // The first tap only asks for confirmation; CommandInvokedHandler2 performs that
            // refresh and sets the flag, while Cancel leaves it false so the prompt shows again
            // next time.
            if (Iso.ManualRefreshShown == false)
            {
                MessageDialog startMessage = new MessageDialog("Manually refresh your Lock Screen with a new artwork?", "Manual Lock Screen Refresh");
                startMessage.Commands.Add(new UICommand("Refresh now", new UICommandInvokedHandler(this.CommandInvokedHandler2)));
                startMessage.Commands.Add(new UICommand("Cancel"));
                startMessage.DefaultCommandIndex = 0;
                await startMessage.ShowAsync();
                return;

            }

            // Disabled while the refresh is awaited so repeated taps cannot start overlapping
            // refreshes.
            btnRefresh.IsEnabled = false;

            await LiveTile.Refresh(RefreshType.Begin);

            btnRefresh.IsEnabled = true;

            // Searches for the newest tile image ID wrapped in braces, then replaces the visible
            // query text with a readable label.
            MyData.MyMainPage.searchEntered("{" + Iso.TileImageIDs.Last() + "}", true, false);

            // The label says Lock Screen on Windows 11 or when Iso.LockScreenOn is set, otherwise
            // Live Tile.
            if (MyData.IsWindows11 || Iso.LockScreenOn)
            {
                MyData.MyMainPage.MySearchStrip.QueryText = "Random Manual Lock Screen Refresh";
            }
            else
            {
                MyData.MyMainPage.MySearchStrip.QueryText = "Random Manual Live Tile Refresh";

            }
        }


        /// <summary>
        /// Same steps as the direct path in btnRefresh_Tapped, preceded by recording that the
        /// confirmation was accepted.
        /// </summary>
        private async void CommandInvokedHandler2(IUICommand command)
        {
            Iso.ManualRefreshShown = true;

            btnRefresh.IsEnabled = false;

            await LiveTile.Refresh(RefreshType.Begin);

            btnRefresh.IsEnabled = true;

            MyData.MyMainPage.searchEntered("{" + Iso.TileImageIDs.Last() + "}", true, false);

            if (MyData.IsWindows11 || Iso.LockScreenOn)
            {
                MyData.MyMainPage.MySearchStrip.QueryText = "Random Manual Lock Screen Refresh";
            }
            else
            {
                MyData.MyMainPage.MySearchStrip.QueryText = "Random Manual Live Tile Refresh";

            }
        }

    }
}
