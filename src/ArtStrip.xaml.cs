/*
 * Shows one artwork as a row in a gallery list: a bullet, a title and an artist line, coloured by
 * the app-wide contrast style held in MyData. The constructor fills the row from a WorkOfArt and
 * keeps the parent GalleryStrip, whose gallery, map pin and load counters the pointer and size
 * handlers read and write. Hover lights the row, inverts the gallery's pin and shows a name strip
 * on the main page; leaving or losing the pointer undoes each of these. A tap either opens a
 * dialog for placeholder entries, opens the artwork view on a second tap, or hands the row to the
 * main page to select. InvertStrip recolours the row when the main page selects or deselects it.
 */
using System;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;

using Windows.Storage;
using Windows.Data.Json;

using Windows.UI.Popups;
using Windows.Foundation;
using Windows.System;

namespace Eldelia
{
    public sealed partial class ArtStrip : UserControl
    {

        /// <summary>
        /// The artwork this row displays; its favourite state, title and ID are read again after
        /// construction by ChangeBullet, tapped and entered.
        /// </summary>
        public WorkOfArt myWorkOfArt;
        /// <summary>
        /// The parent strip; this row reads its gallery and pin and updates its shared load counter
        /// and summed height in sizeChanged.
        /// </summary>
        public GalleryStrip myGalleryStrip;
       
        /// <summary>
        /// Picks the bullet from the artwork's current favourite state, so calling it again after
        /// the state changes refreshes the row. The favourite glyph is drawn at size 10 with a top
        /// margin of 10; the dot at size 7 with a top margin of 5 + 7 = 12.
        /// </summary>
        public void ChangeBullet()
        {
            if (myWorkOfArt.IsFav())
            {
                txtBullet.Text = "\uE1CF";// Favorite Page Text
                txtBullet.FontSize = 10;
                txtBullet.Margin = new Thickness(0, 0 + 10, 0, 0);
            }
            else
            {
                txtBullet.Text = "●";
                txtBullet.FontSize = 7;
                txtBullet.Margin = new Thickness(0, 5 + 7, 0, 0);
            }
        }

        /// <summary>
        /// Always sets the plain dot with the same size and margin as the non-favourite case of
        /// ChangeBullet, whatever the artwork's favourite state.
        /// </summary>
        public void ChangeBulletToNormal()
        {
            txtBullet.Text = "●";
            txtBullet.FontSize = 7;
            txtBullet.Margin = new Thickness(0, 5 + 7, 0, 0);
        }
        
        /// <summary>
        /// The int parameter x is not read here.
        /// </summary>
        public ArtStrip(WorkOfArt iWorkOfArt, int x, GalleryStrip myGalleryStrip)
        {
            this.InitializeComponent();

            // Only non-standard contrast styles are set here; the standard style keeps the colours
            // from the XAML. The Black style sets only the background and bullet, so the two text
            // blocks keep their XAML foreground.
            if (MyData.HighContrastValue == MyData.HighContrastStyle.Yellow)
            {
                mainGrid.Background = MyData.BlackBrush;
                txtBullet.Foreground = MyData.YellowBrush;
                txtArt.Foreground = MyData.YellowBrush;
                txtArtist.Foreground = MyData.YellowBrush;
            }
            else if (MyData.HighContrastValue == MyData.HighContrastStyle.Green)
            {
                mainGrid.Background = MyData.BlackBrush;
                txtBullet.Foreground = MyData.LumGreenBrush;
                txtArt.Foreground = MyData.LumGreenBrush;
                txtArtist.Foreground = MyData.LumGreenBrush;
            }
            else if (MyData.HighContrastValue == MyData.HighContrastStyle.White)
            {
                mainGrid.Background = MyData.BlackBrush;
                txtBullet.Foreground = MyData.WhiteBrush;
                txtArt.Foreground = MyData.WhiteBrush;
                txtArtist.Foreground = MyData.WhiteBrush;
            }
            else if (MyData.HighContrastValue == MyData.HighContrastStyle.Black)
            {
                mainGrid.Background = MyData.WhiteBrush;
                txtBullet.Foreground = MyData.BlackBrush;
            }
            

            // Both fields must be set before ChangeBullet, which reads myWorkOfArt.
            this.myWorkOfArt = iWorkOfArt;
            this.myGalleryStrip = myGalleryStrip;

            #region Check Bullet Shape, Text and Adjust Position
            ChangeBullet();

            #endregion

            #region Art Text Here
            txtArt.Text = iWorkOfArt.DisplayTitle;
            #endregion

            #region Artist Text here
            // One artist shows the DisplayName; two show both CriticalName values joined by " & ";
            // any other count shows the first entry's Name followed by " et al.".
            switch (iWorkOfArt.Artists.Count)
            {
                case 1:
                    txtArtist.Text = iWorkOfArt.Artists[0].DisplayName;
                    break;
                case 2:
                    txtArtist.Text = iWorkOfArt.Artists[0].CriticalName + " & " + iWorkOfArt.Artists[1].CriticalName;
                    break;
                default:
                    txtArtist.Text = iWorkOfArt.Artists[0].Name + " et al.";
                    break;
            }

            // A disputed attribution appends " (?)" before the year, giving for example "Name (?),
            // 1890".
            txtArtist.Text += iWorkOfArt.IsDisputed ? " (?)" : string.Empty;
            txtArtist.Text += ", " + iWorkOfArt.Year;

            // When the artwork is not real, the text built above, marker and year included, is
            // replaced entirely.
            if (iWorkOfArt.IsReal==false)
            {
                txtArtist.Text = "Check Official Website";
            }
            #endregion




        }

        /// <summary>
        /// The name strip is removed before any branch, so the hover label does not remain while a
        /// dialog or the artwork view opens.
        /// </summary>
        private async void tapped(object sender, TappedRoutedEventArgs e)
        {
            #region remove name strip of a gallery
            MyData.MyMainPage.addNameStrip(myGalleryStrip._MyGallery, false, 0);
            #endregion

            // Placeholder entries are recognised by their exact Title text; both centre the map on
            // the gallery and offer its website through a dialog instead of selecting the row.
            if (myWorkOfArt.Title == "No Permanent Artwork")
            {
                MyData.MyMainPage.SetMapViewToGallery(myGalleryStrip._MyGallery);
                var x = new MessageDialog(myGalleryStrip._MyGallery.TrimmedName + " has no permanent artwork collection. Check the official website to see current and upcoming exhibitions.", "No Permanent Artwork Collection");
                // The website command calls CommandInvokedHandler; "Close" has no handler and only
                // dismisses the dialog.
                x.Commands.Add(new UICommand("Offical Website", new UICommandInvokedHandler(this.CommandInvokedHandler)));
                x.Commands.Add(new UICommand("Close"));
                x.DefaultCommandIndex = 0;
                x.DefaultCommandIndex = 0;
                await x.ShowAsync();
            }

            else if (myWorkOfArt.Title == "No Artwork Listed")
            {
                MyData.MyMainPage.SetMapViewToGallery(myGalleryStrip._MyGallery);
                var x = new MessageDialog("We couldn't easily find any artworks listed for this location, but we believe it's still worth a visit! Please check the official website for more information about the " + myGalleryStrip._MyGallery.TrimmedName + ".", "No Artwork Listed");
                x.Commands.Add(new UICommand("Offical Website", new UICommandInvokedHandler(this.CommandInvokedHandler)));
                x.Commands.Add(new UICommand("Close"));
                x.DefaultCommandIndex = 0;
                await x.ShowAsync();
            }

            else if (MyData.SelectedStrip == this)
            {
                MyData.ChangeCursorIcon(false);
                if (MyData.MyMainPage.CheckWidth(true))
                {
                    new Artbox(myWorkOfArt, false);   
                }
            }
            
            else
            {
                // For a gallery with a known location the row is handed to the main page at once;
                // otherwise selection needs the width check to pass, and the selected map pin is
                // cleared afterwards.
                if (myGalleryStrip._MyGallery.IsKnownLocation)
                {
                    MyData.MyMainPage.artStrip_Tapped(this);
                }
                else if (MyData.MyMainPage.CheckWidth(true))
                {
                    MyData.MyMainPage.artStrip_Tapped(this);
                    MyData.MySelectedPin = null;
                }

            }
        }
        
        
        /// <summary>
        /// Shared by both placeholder dialogs: looks up the gallery's URL and opens it with the
        /// system launcher.
        /// </summary>
        async private void CommandInvokedHandler(IUICommand command)
        {
            var temp = await MyData.GetGalleryURL(myGalleryStrip._MyGallery);
            await Launcher.LaunchUriAsync(temp);
        }
        





        #region "Custom" Pointer Entered, Off Xaml support
        /// <summary>
        /// Hover colours apply only while this row is not the selected one, so the selection
        /// colours set by InvertStrip are left alone. In the standard style only the background
        /// changes.
        /// </summary>
        private void entered(object sender, PointerRoutedEventArgs e)
        {
            #region If not selected, change color to hover green

            if (MyData.SelectedStrip != this)
            {

                if (MyData.HighContrastValue == MyData.HighContrastStyle.Standard)
                {
                    mainGrid.Background = MyData.VeryLightGrayBrush2;
                }
                else if (MyData.HighContrastValue == MyData.HighContrastStyle.Yellow)
                {
                    mainGrid.Background = MyData.GreenBrush;
                    txtArt.Foreground = MyData.WhiteBrush;
                    txtArtist.Foreground = MyData.WhiteBrush;
                    txtBullet.Foreground = MyData.WhiteBrush;
                }
                else if (MyData.HighContrastValue == MyData.HighContrastStyle.Green)
                {
                    mainGrid.Background = MyData.BlueBrush;
                    txtArt.Foreground = MyData.WhiteBrush;
                    txtArtist.Foreground = MyData.WhiteBrush;
                    txtBullet.Foreground = MyData.WhiteBrush;
                }
                else if (MyData.HighContrastValue == MyData.HighContrastStyle.White)
                {
                    mainGrid.Background = MyData.CyanBrush;
                    txtArt.Foreground = MyData.BlackBrush;
                    txtArtist.Foreground = MyData.BlackBrush;
                    txtBullet.Foreground = MyData.BlackBrush;
                }
                else if (MyData.HighContrastValue == MyData.HighContrastStyle.Black)
                {
                    mainGrid.Background = MyData.PurpleBrush;
                    txtArt.Foreground = MyData.WhiteBrush;
                    txtArtist.Foreground = MyData.WhiteBrush;
                    txtBullet.Foreground = MyData.WhiteBrush;
                }
            }

            #endregion

            #region Change cursor
            MyData.ChangeCursorIcon(true);

            #endregion

            // When the gallery's pin is already the selected pin, the cursor change stays but the
            // pin highlight and name strip are skipped.
            if (myGalleryStrip._MyCustomPin != null && MyData.MySelectedPin != null && myGalleryStrip._MyCustomPin._pinNumber == MyData.MySelectedPin._pinNumber)
            {
                return;
            }

            // Galleries without a known location get no pin highlight or name strip.
            if (MyData.SelectedStrip != this && this.myGalleryStrip._MyGallery.IsKnownLocation)
            {
                // The pin returned by bringPinToFront is stored back on the parent strip, so later
                // calls such as invertPinOnly act on that returned pin.
                myGalleryStrip._MyCustomPin = MyData.MyMainPage.bringPinToFront(myGalleryStrip._MyCustomPin, false, true);
                myGalleryStrip._MyCustomPin.invertPinOnly(true);
                // Passing true with the artwork's ID shows the name strip; the handlers that
                // remove it pass false and 0.
                MyData.MyMainPage.addNameStrip(this.myGalleryStrip._MyGallery, true, this.myWorkOfArt.ID);


                
            }
        }

        /// <summary>
        /// Reverses entered: restores the idle colours for this style unless the row is selected,
        /// then resets the cursor, hides the name strip and un-inverts the gallery's pin.
        /// </summary>
        private void exited(object sender, PointerRoutedEventArgs e)
        {
            if (MyData.SelectedStrip != this)
            {
                if (MyData.HighContrastValue == MyData.HighContrastStyle.Standard)
                {
                    mainGrid.Background = MyData.WhiteSmokeBrush;
                }
                else if (MyData.HighContrastValue == MyData.HighContrastStyle.Yellow)
                {
                    mainGrid.Background = MyData.BlackBrush;
                    txtArt.Foreground = MyData.YellowBrush;
                    txtArtist.Foreground = MyData.YellowBrush;
                    txtBullet.Foreground = MyData.YellowBrush;
                }
                else if (MyData.HighContrastValue == MyData.HighContrastStyle.Green)
                {
                    mainGrid.Background = MyData.BlackBrush;
                    txtArt.Foreground = MyData.LumGreenBrush;
                    txtArtist.Foreground = MyData.LumGreenBrush;
                    txtBullet.Foreground = MyData.LumGreenBrush;
                }
                else if (MyData.HighContrastValue == MyData.HighContrastStyle.White)
                {
                    mainGrid.Background = MyData.BlackBrush;
                    txtArt.Foreground = MyData.WhiteBrush;
                    txtArtist.Foreground = MyData.WhiteBrush;
                    txtBullet.Foreground = MyData.WhiteBrush;
                }
                else if (MyData.HighContrastValue == MyData.HighContrastStyle.Black)
                {
                    mainGrid.Background = MyData.WhiteBrush;
                    txtArt.Foreground = MyData.BlackBrush;
                    txtArtist.Foreground = MyData.BlackBrush;
                    txtBullet.Foreground = MyData.BlackBrush;
                }
            }

            MyData.ChangeCursorIcon(false);

            MyData.MyMainPage.addNameStrip(myGalleryStrip._MyGallery, false, 0);
            
            if (myGalleryStrip._MyCustomPin != null)
            {
                myGalleryStrip._MyCustomPin.invertPinOnly(false);
            }


            // Returns the selected pin to the front, since a hovered gallery pin may have been
            // raised over it.
            if (MyData.MySelectedPin != null)
            {

                MyData.MyMainPage.bringPinToFront(MyData.MySelectedPin, true, true);
            }

            // Plays the release animation in case the pointer left while a press was showing.
            this.release.Begin();
        }
        private void pressed(object sender, PointerRoutedEventArgs e)
        {

            // A right mouse press is ignored, so it does not play the press animation.
            if (e.Pointer.PointerDeviceType == Windows.Devices.Input.PointerDeviceType.Mouse &&
                e.GetCurrentPoint(this.mainGrid).Properties.IsRightButtonPressed) { return; }


            this.depress.Begin();
        }
        private void released(object sender, PointerRoutedEventArgs e)
        {
            this.release.Begin();
        }
        /// <summary>
        /// Does the same restoring as exited when pointer capture is lost, so the row does not stay
        /// lit or pressed.
        /// </summary>
        private void lost(object sender, PointerRoutedEventArgs e)
        {
            #region If not selected, restore color

            if (MyData.SelectedStrip != this)
            {

                if (MyData.HighContrastValue == MyData.HighContrastStyle.Standard)
                {
                    mainGrid.Background = MyData.WhiteSmokeBrush;
                }
                else if (MyData.HighContrastValue == MyData.HighContrastStyle.Yellow)
                {
                    mainGrid.Background = MyData.BlackBrush;
                    txtArt.Foreground = MyData.YellowBrush;
                    txtArtist.Foreground = MyData.YellowBrush;
                    txtBullet.Foreground = MyData.YellowBrush;
                }
                else if (MyData.HighContrastValue == MyData.HighContrastStyle.Green)
                {
                    mainGrid.Background = MyData.BlackBrush;
                    txtArt.Foreground = MyData.LumGreenBrush;
                    txtArtist.Foreground = MyData.LumGreenBrush;
                    txtBullet.Foreground = MyData.LumGreenBrush;
                }
                else if (MyData.HighContrastValue == MyData.HighContrastStyle.White)
                {
                    mainGrid.Background = MyData.BlackBrush;
                    txtArt.Foreground = MyData.WhiteBrush;
                    txtArtist.Foreground = MyData.WhiteBrush;
                    txtBullet.Foreground = MyData.WhiteBrush;
                }
                else if (MyData.HighContrastValue == MyData.HighContrastStyle.Black)
                {
                    mainGrid.Background = MyData.WhiteBrush;
                    txtArt.Foreground = MyData.BlackBrush;
                    txtArtist.Foreground = MyData.BlackBrush;
                    txtBullet.Foreground = MyData.BlackBrush;
                }
            }

            #endregion

            MyData.ChangeCursorIcon(false);


            #region remove name strip of a gallery

            MyData.MyMainPage.addNameStrip(myGalleryStrip._MyGallery, false, 0);
            #endregion



            if (this.myGalleryStrip._MyCustomPin != null) this.myGalleryStrip._MyCustomPin.invertPinOnly(false);



            #region if there is a selected pin, bring it to front
            if (MyData.MySelectedPin != null) MyData.MyMainPage.bringPinToFront(MyData.MySelectedPin, true, true);
            #endregion

            this.release.Begin();
        }

        #endregion

        /// <summary>
        /// Sums the heights of the parent's rows through a counter shared by all its rows. With
        /// numberChildren = 3, three calls raise the count to 1, 2, 3 and add each row's height,
        /// and the third call expands the parent when ExplodeGalleries is set. A fourth call finds
        /// 3 == 3, resets the count to 0 and adds nothing; the next call sees 0, clears the summed
        /// height and starts a new pass.
        /// </summary>
        private void sizeChanged(object sender, RoutedEventArgs e)
        {
            if (myGalleryStrip.numberChildrenLoaded == 0)
            {
                myGalleryStrip._HeightOfArtStrips = 0;
            }
            if (this.myGalleryStrip.numberChildrenLoaded == this.myGalleryStrip.numberChildren)
            {
                this.myGalleryStrip.numberChildrenLoaded = 0;
                return;
            }



            this.myGalleryStrip.numberChildrenLoaded++;
            this.myGalleryStrip._HeightOfArtStrips += this.mainGrid.ActualHeight;
            if (this.myGalleryStrip.numberChildrenLoaded == this.myGalleryStrip.numberChildren
                && MyData.ExplodeGalleries)
            {
                this.myGalleryStrip.explodezInstant();
            }

        }

        /// <summary>
        /// Colours the row as selected when invert is true and as idle when false. Standard and
        /// Black styles swap background and text colours; the Yellow, Green and White styles switch
        /// only the background between dark gray and black and keep the style's text colour.
        /// </summary>
        public void InvertStrip(bool invert)
        {
            #region change strip color setting

            if (MyData.HighContrastValue == MyData.HighContrastStyle.Standard)
            {
                mainGrid.Background = invert ? MyData.BlackBrush : MyData.WhiteSmokeBrush;
                txtArt.Foreground = invert ? MyData.WhiteBrush : MyData.BlackBrush;
                txtArtist.Foreground = invert ? MyData.WhiteBrush : MyData.BlackBrush;
                txtBullet.Foreground = invert ? MyData.WhiteBrush : MyData.BlackBrush;
            }
            else if (MyData.HighContrastValue == MyData.HighContrastStyle.Yellow)
            {
                mainGrid.Background = invert ? MyData.DarkGrayBrush : MyData.BlackBrush;
                txtArt.Foreground = invert ? MyData.YellowBrush : MyData.YellowBrush;
                txtArtist.Foreground = invert ? MyData.YellowBrush : MyData.YellowBrush;
                txtBullet.Foreground = invert ? MyData.YellowBrush : MyData.YellowBrush;
            }
            else if (MyData.HighContrastValue == MyData.HighContrastStyle.Green)
            {
                mainGrid.Background = invert ? MyData.DarkGrayBrush : MyData.BlackBrush;
                txtArt.Foreground = MyData.LumGreenBrush;
                txtArtist.Foreground = MyData.LumGreenBrush;
                txtBullet.Foreground = MyData.LumGreenBrush;
            }
            else if (MyData.HighContrastValue == MyData.HighContrastStyle.White)
            {
                mainGrid.Background = invert ? MyData.DarkGrayBrush : MyData.BlackBrush;
                txtArt.Foreground = MyData.WhiteBrush;
                txtArtist.Foreground = MyData.WhiteBrush;
                txtBullet.Foreground = MyData.WhiteBrush;
            }
            else if (MyData.HighContrastValue == MyData.HighContrastStyle.Black)
            {
                mainGrid.Background = invert ? MyData.BlackBrush : MyData.WhiteBrush;
                txtArt.Foreground = invert ? MyData.WhiteBrush : MyData.BlackBrush;
                txtArtist.Foreground = invert ? MyData.WhiteBrush : MyData.BlackBrush;
                txtBullet.Foreground = invert ? MyData.WhiteBrush : MyData.BlackBrush;
            }
            #endregion
        }

    }
}
