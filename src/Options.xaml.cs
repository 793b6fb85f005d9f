/*
 * Lets the user view and change persisted preferences in Iso from a settings flyout: the
 * constructor loads every stored value into its control, and each handler writes a change back
 * and, where it alters what is displayed, clears and restarts the Live Tile or Lock Screen refresh
 * through LiveTile. Guarded handlers share two flags: Loaded, false until the constructor has
 * finished, and Ignore, a one-shot flag set before a programmatic control change so that the
 * handler it raises returns and clears it. Dialog buttons reopen the Settings Pane, open a fresh
 * Options flyout, or launch system settings pages.
 */
using System;
using System.Globalization;
using System.Linq;
using Windows.ApplicationModel.Background;
using Windows.Data.Xml.Dom;
using Windows.Foundation;
using Windows.System;
using Windows.UI;
using Windows.UI.ApplicationSettings;
using Windows.UI.Popups;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Shapes;
using Windows.UI.Notifications;
using Windows.ApplicationModel;
using System.Collections.Generic;
using Windows.UI.Core;

namespace Eldelia
{
    public sealed partial class Options : SettingsFlyout
    {
        /// <summary>
        /// Popup created by ShowCustom to host the flyout outside the settings pane; it is closed
        /// again when the flyout unloads.
        /// </summary>
        private Windows.UI.Xaml.Controls.Primitives.Popup _p;
        /// <summary>
        /// Full-window transparent Border inside _p that holds this flyout; a tap on it or the back
        /// button detaches the flyout by setting its Child to null.
        /// </summary>
        private Windows.UI.Xaml.Controls.Border _b;
        /// <summary>
        /// Loaded stays false until the constructor finishes, so guarded handlers fired while saved
        /// values are applied return early. Ignore is consumed by the next guarded handler that
        /// runs, which clears it and returns without acting. While canLeave is false, taps on the
        /// flyout stop there.
        /// </summary>
        private bool Loaded, Ignore, canLeave;

        /// <summary>
        /// Back button: the flyout is first detached from the custom border, if ShowCustom created
        /// one, and then the system Settings Pane is shown again.
        /// </summary>
        private void SettingsFlyout1_BackClick(object sender,
            BackClickEventArgs e)
        {
            if (_b != null)
            {
                _b.Child = null;
            }
            SettingsPane.Show();
        }

        /// <summary>
        /// Closing the popup when the flyout unloads keeps the transparent full-window border from
        /// staying open and catching taps after the flyout has gone.
        /// </summary>
        private void SettingsFlyout1_Unloaded(object sender,
           RoutedEventArgs e)
        {
            if (_p != null)
            {
                _p.IsOpen = false;
            }
        }

        /// <summary>
        /// Marks taps inside the flyout as handled while canLeave is false, so they do not bubble
        /// up to the surrounding border in _p, whose b_Tapped handler would detach the flyout.
        /// </summary>
        private void SettingsFlyout1_Tapped(object sender,
                   Windows.UI.Xaml.Input.TappedRoutedEventArgs e)
        {
            if (!canLeave)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Hosts the flyout in a new Popup instead of the settings pane: a transparent Border sized
        /// to the current window bounds fills the screen, and the flyout, right-aligned inside it,
        /// slides in from the right edge through the EdgeUIThemeTransition. Each call replaces _p
        /// and _b with new instances.
        /// </summary>
        public void ShowCustom()
        {
            _p = new Windows.UI.Xaml.Controls.Primitives.Popup();

            _b = new Windows.UI.Xaml.Controls.Border();

            _b.ChildTransitions = new TransitionCollection();
            _b.ChildTransitions.Add(new EdgeUIThemeTransition
            { Edge = Windows.UI.Xaml.Controls.Primitives.EdgeTransitionLocation.Right });

            // A transparent brush, unlike no brush, still takes part in hit testing, so the border
            // receives taps across the whole window; that is how tapping outside the flyout
            // dismisses it.
            _b.Background = new SolidColorBrush(Colors.Transparent);

            _b.Width = Window.Current.Bounds.Width;
            _b.Height = Window.Current.Bounds.Height;
            _b.Tapped += b_Tapped;

            this.HorizontalAlignment = Windows.UI.Xaml.HorizontalAlignment.Right;
            _b.Child = this;

            _p.Child = _b;

            _p.IsOpen = true;
        }

        /// <summary>
        /// Tap on the empty area around the flyout. Detaching the child removes the flyout from the
        /// visual tree, which raises its Unloaded event, where the popup is closed.
        /// </summary>
        private void b_Tapped(object sender, Windows.UI.Xaml.Input.TappedRoutedEventArgs e)
        {
            (sender as Border).Child = null;
        }

        /// <summary>
        /// Shows myMessage as a single-line toast: the ToastText01 template contains one text
        /// element, found as the first "text" node, which receives the message as a text node
        /// before the notifier shows it.
        /// </summary>
        void ShowToastNotification(string myMessage)
        {
            XmlDocument x = ToastNotificationManager.GetTemplateContent(ToastTemplateType.ToastText01);

            IXmlNode xt = x.GetElementsByTagName("text")[0];
            xt.AppendChild(x.CreateTextNode(myMessage));

            ToastNotificationManager.CreateToastNotifier().Show(new ToastNotification(x));
        }

        /// <summary>
        /// Pushes every persisted setting into its control. Loaded is false throughout, so any
        /// guarded toggle or selection handler raised by these assignments returns without writing
        /// back to Iso or starting a refresh.
        /// </summary>
        public Options()
        {
            this.InitializeComponent();

            MyData.MyOption = this;

            // On Windows 11 the Live Tile controls are hidden and the explanatory texts are
            // rewritten to speak only of the Lock Screen.
            if (MyData.IsWindows11)
            {
                gridLiveTileText.Visibility = Visibility.Collapsed;
                gridLiveTileFive.Visibility = Visibility.Collapsed;
                txtPP.Visibility = Visibility.Collapsed;
                txtX.Visibility = Visibility.Collapsed;

                txt4.Text = "Choose how often you want your Lock Screen to refresh with new artwork";
                txt3.Text = "Your Lock Screen can cycle randomly, your favorites, or current search results. Filters will be applied, and poor quality images removed.";
                txt33.Text = "Filters only apply to your Lock Screen. Searches within the app won't be filtered.";
            }

            // Maps the stored coverage percentage to a list position: 0→0, 50→1, 60→2, 70→3, 80→4.
            // Any other stored value leaves the list's selection as it was.
            switch (Iso.CoverageFilter)
            {
                case 0:
                    cmbCoverageFilter.SelectedIndex = 0;
                    break;
                case 50:
                    cmbCoverageFilter.SelectedIndex = 1;
                    break;
                case 60:
                    cmbCoverageFilter.SelectedIndex = 2;
                    break;
                case 70:
                    cmbCoverageFilter.SelectedIndex = 3;
                    break;
                case 80:
                    cmbCoverageFilter.SelectedIndex = 4;
                    break;
            }

            cmbAspectRatio.SelectedIndex = Iso.AspectRatio;
            cmbCrop.SelectedIndex = Iso.LockScreenCrop;
            myToggle2.IsOn = Iso.LockScreenOn;
            myToggleStamp.IsOn = Iso.ShowInfoOnLockScreen;
            // The stamp and toast-on-lock switches start disabled when the Lock Screen feature is
            // off; ToggleSwitch2_Toggled keeps their enabled state in step later.
            myToggleStamp.IsEnabled = Iso.LockScreenOn;
            myToggle3.IsOn = Iso.NudityFilterOn;
            myToggleVC.IsOn = Iso.ViolenceFilterOn;
            tglReligious.IsOn = Iso.ReligiousFilterOn;
            tglPortrait.IsOn = Iso.PortraitFilterOn;
            tglPhoto.IsOn = Iso.PhotoFilterOn;
            myToggleX.IsOn = Iso.TileFive;
            myToggleY.IsOn = Iso.ShowToastNotifications;
            myToggleW.IsOn = Iso.ShowToastLock;
            myToggleW.IsEnabled = Iso.LockScreenOn;
            // myToggleZ shows the inverse of LockScreenTrip: switch on means LockScreenTrip is
            // false, the same inversion ToggleSwitchZ_Toggled applies when saving.
            myToggleZ.IsOn = !Iso.LockScreenTrip;
            myTogglePP.IsOn = Iso.TileShowText;
            myToggleLowQuality.IsOn = Iso.LowResFilterOn;


            // Tile source: favorites select item 0 and random selects item 1; otherwise item 2,
            // the current-search entry, is selected, with its text replaced by the saved search
            // label when one exists.
            if (Iso.TileIsFav)
                lbLiveTile.SelectedIndex = 0;
            else if (Iso.TileIsRandom)
                lbLiveTile.SelectedIndex = 1;
            else
            {
                if (Iso.CustomLabel != string.Empty)
                    lbLiveTile.Items[2] = Iso.CustomLabel;

                lbLiveTile.SelectedIndex = 2;
            }

            Iso.GetFavs();

            // The button text carries the favorites count; for example, 3 favorites give "Clear
            // Favorites (3)". With none, the button is disabled.
            if (Iso.GetFavs().Count == 0)
            {
                lblClear.Text = "Clear Favorites (0)";
                btnClear.IsEnabled = false;
            }
            else
            {
                lblClear.Text = "Clear Favorites (" + Iso.GetFavs().Count.ToString() + ")";
                btnClear.IsEnabled = true;
            }

            // GetAccessStatus is wrapped in try/catch so that a failure here leaves the stored
            // interval untouched instead of aborting the constructor.
            try
            {
                // user has turned off permission to run in the background
                if (BackgroundExecutionManager.GetAccessStatus() == BackgroundAccessStatus.Denied && Iso.RefreshInterval != -1)
                {
                    // -1 is the value written when background access is denied, as opposed to 0
                    // for an interval the user turned off; the check above skips this block when
                    // -1 is already stored.
                    Iso.RefreshInterval = -1;

                    // Ignore is set before moving the selection so the SelectionChanged handler
                    // this raises returns without acting and clears the flag.
                    Ignore = true;
                    lbImageRefresh.SelectedIndex = 7;
                }
            }
            catch { }


            // Interval to list position: -1 and 0 both show item 7 (off), then 15→0, 30→1, 60→2,
            // 180→3, 360→4, 720→5 and 1440→6, the reverse of lbImageRefresh_SelectionChanged.
            // Unlisted values leave the selection unchanged.
            switch (Iso.RefreshInterval)
            {
                case -1:
                case 0: lbImageRefresh.SelectedIndex = 7; break;
                case 15: lbImageRefresh.SelectedIndex = 0; break;
                case 30: lbImageRefresh.SelectedIndex = 1; break;
                case 60: lbImageRefresh.SelectedIndex = 2; break;
                case 180: lbImageRefresh.SelectedIndex = 3; break;
                case 360: lbImageRefresh.SelectedIndex = 4; break;
                case 720: lbImageRefresh.SelectedIndex = 5; break;
                case 1440: lbImageRefresh.SelectedIndex = 6; break;
            }

            // Only from here on do the guarded handlers act on user changes.
            Loaded = true;
        }

        /// <summary>
        /// Live Tile text switch. Turning it on trims the stored tile images to the newest five and
        /// awaits DeleteCrap; in either direction the tile templates are then switched.
        /// </summary>
        private async void artInfo_Toggled(object sender, RoutedEventArgs e)
        {
            if (!Loaded || Ignore)
            {
                Ignore = false;
                return;
            }

            Iso.TileShowText = myTogglePP.IsOn;

            if (Iso.TileShowText)
            {
                // delete extras
                List<int> temp = Iso.TileImageIDs;

                // Keeps the last five IDs. With 8 IDs, Skip(3) leaves the 4th to the 8th. With 3
                // IDs, Math.Max clamps the skip count to 0, so all three stay.
                Iso.TileImageIDs = temp.Skip(Math.Max(0, temp.Count() - 5)).ToList();

                await Iso.DeleteCrap();
            }

            await LiveTile.changeTemplates();

        }

        /// <summary>
        /// Five-image tile switch. Turning it off while more than one image is stored keeps only
        /// the newest (last) ID, updates the templates, then awaits DeleteCrap. Turning it on only
        /// stores the flag.
        /// </summary>
        private async void ToggleSwitchX_Toggled(object sender, RoutedEventArgs e)
        {
            if (!Loaded || Ignore)
            {
                Ignore = false;
                return;
            }

            Iso.TileFive = myToggleX.IsOn;

            // delete extras
            if (Iso.TileImageIDs.Count > 1 && !Iso.TileFive)
            {
                List<int> temp = new List<int>();

                temp.Add(Iso.TileImageIDs.Last());
                Iso.TileImageIDs = temp;

                await LiveTile.changeTemplates();

                await Iso.DeleteCrap();
            }

        }

        private void lbStartUp_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!Loaded)
                return;

        }

        /// <summary>
        /// Stores the toast preference; no refresh follows.
        /// </summary>
        private void ToggleSwitchY_Toggled(object sender, RoutedEventArgs e)
        {
            if (!Loaded || Ignore)
            {
                Ignore = false;
                return;
            }

            Iso.ShowToastNotifications = myToggleY.IsOn;
        }

        /// <summary>
        /// Stores the toast-on-lock preference; no refresh follows.
        /// </summary>
        private void ToggleSwitchW_Toggled(object sender, RoutedEventArgs e)
        {
            if (!Loaded || Ignore)
            {
                Ignore = false;
                return;
            }

            Iso.ShowToastLock = myToggleW.IsOn;
        }

        private void ToggleSwitchZ_Toggled(object sender, RoutedEventArgs e)
        {
            if (!Loaded || Ignore)
            {
                Ignore = false;
                return;
            }

            // true means refresh lock screen at each trip
            Iso.LockScreenTrip = !myToggleZ.IsOn;



        }

        /// <summary>
        /// Lock Screen master switch. It stores the flag, enables the crop, coverage, toast-on-lock
        /// and stamp controls only while the switch is on, shows at most one message chosen by
        /// background access, Internet connection and the Lock Screen source, and finally starts a
        /// refresh.
        /// </summary>
        private async void ToggleSwitch2_Toggled(object sender, RoutedEventArgs e)
        {
            if (!Loaded || Ignore)
            {
                Ignore = false;
                return;
            }

            bool somethingToRefresh = false;

            Iso.LockScreenOn = myToggle2.IsOn;


            // The chained assignment gives the crop and coverage lists the same enabled state as
            // the switch.
            cmbCrop.IsEnabled = cmbCoverageFilter.IsEnabled = myToggle2.IsOn;
            myToggleW.IsEnabled = myToggle2.IsOn;
            myToggleStamp.IsEnabled = myToggle2.IsOn;

            // Background access denied: the dialogs explain that the Lock Screen will not change
            // periodically, and their first button reopens the Settings Pane through
            // CommandInvokedHandler.
            if (Windows.ApplicationModel.Background.BackgroundExecutionManager.GetAccessStatus() == Windows.ApplicationModel.Background.BackgroundAccessStatus.Denied)
            {
                if (!MyData.IsInternet)
                {
                    MyData.ShowMessage("No Internet Connection", "Your Lock Screen won't update until your device can connect to the Internet.");
                }
                else
                {
                    // A favorites source with an empty favorites list gets its own message instead
                    // of the random or favorites dialog.
                    if (Iso.LockScreenIsFav && Iso.GetFavs().Count == 0)
                    {
                        MyData.ShowMessage("Lock Screen - No Favorites", "No Favorites to show yet, but add some and you'll see them on the Lock Screen.");
                    }
                    else
                    {
                        if (Iso.LockScreenIsRandom)
                        {
                            var messageDialog = new MessageDialog("The Lock Screen will now display a random artwork. It won't update perdiodically since it does not have permission to run as a background process. To grant this app permission, go to Settings Pane -> Permissions -> Lock Screen Toggle.", "Lock Screen - Random Artwork");
                            messageDialog.Commands.Add(new UICommand("Settings Pane", new UICommandInvokedHandler(CommandInvokedHandler)));
                            messageDialog.Commands.Add(new UICommand("Close"));
                            messageDialog.DefaultCommandIndex = 0U;
                            await messageDialog.ShowAsync();
                        }
                        else
                        {
                            if (Iso.LockScreenIsFav)
                            {
                                var messageDialog = new MessageDialog("The Lock Screen will now display your most recent favorite artwork. It won't update perdiodically since it does not have permission to run as a background process. To grant this app permission, go to Settings Pane -> Permissions -> Lock Screen Toggle.", "Lock Screen - Favorites");
                                messageDialog.Commands.Add(new UICommand("Settings Pane", new UICommandInvokedHandler(CommandInvokedHandler)));
                                messageDialog.Commands.Add(new UICommand("Close"));
                                messageDialog.DefaultCommandIndex = 0U;
                                await messageDialog.ShowAsync();
                            }
                        }
                    }
                }
            }
            else
            {
                // Background access allowed: dialogs appear only when no interval is active
                // (RefreshInterval <= 0), and their first button opens a fresh Options flyout
                // through CommandInvokedHandler2 so that one can be picked.
                if (!MyData.IsInternet)
                {
                    MyData.ShowMessage("No Internet Connection", "Your Lock Screen won't update until your device can connect to the Internet.");
                }
                else
                {
                    if (Iso.LockScreenIsFav && Iso.GetFavs().Count == 0)
                    {
                        MyData.ShowMessage("Lock Screen - No Favorites", "No Favorites to show yet, but add some and you'll see them on the Lock Screen.");
                    }
                    else
                    {
                        if (Iso.LockScreenIsRandom)
                        {
                            if (Iso.RefreshInterval <= 0)
                            {
                                // Any value at or below zero, including the -1 written while
                                // access was denied, becomes 0 now that background access is
                                // available.
                                Iso.RefreshInterval = 0;

                                var messageDialog = new MessageDialog("The Lock Screen will now display a random artwork. If you want the Lock Screen to update periodically please select an Image Refresh Rate from the Settings Pane.", "Lock Screen - Random Artwork");
                                messageDialog.Commands.Add(new UICommand("Settings Pane", new UICommandInvokedHandler(CommandInvokedHandler2)));
                                messageDialog.Commands.Add(new UICommand("Close"));
                                messageDialog.DefaultCommandIndex = 0U;
                                await messageDialog.ShowAsync();
                            }
                        }
                        else
                        {
                            if (Iso.LockScreenIsFav)
                            {
                                if (Iso.RefreshInterval <= 0)
                                {
                                    Iso.RefreshInterval = 0;

                                    var messageDialog = new MessageDialog("The Lock Screen will now display your most recent favorite artwork. If you want the Lock Screen to update periodically please select an Image Refresh Rate from the Settings Pane.", "Lock Screen - Favorites");
                                    messageDialog.Commands.Add(new UICommand("Settings Pane", new UICommandInvokedHandler(CommandInvokedHandler2)));
                                    messageDialog.Commands.Add(new UICommand("Close"));
                                    messageDialog.DefaultCommandIndex = 0U;
                                    await messageDialog.ShowAsync();
                                }
                            }
                        }
                    }
                }
            }


            // If the tile already holds images, the last tile image ID is passed with
            // copyFROMLIVETILE; with no tile images, BeginLOCKSCREEN is requested without an ID.
            if (Iso.TileImageIDs.Any())
                somethingToRefresh = await LiveTile.Refresh(RefreshType.copyFROMLIVETILE, Iso.TileImageIDs.Last());
            else
                somethingToRefresh = await LiveTile.Refresh(RefreshType.BeginLOCKSCREEN);
        }

        /// <summary>
        /// Religious filter switch. Only switching it on can change the display: when any current
        /// tile image is in WhiteList.ReligiousImages, the tile is cleared and a refresh restarts,
        /// Begin when the Lock Screen is on and BeginLIVETILE when it is off, none if neither flag
        /// is set. Switching it off only stores the flag.
        /// </summary>
        private async void tglReligious_Toggled(object sender, RoutedEventArgs e)
        {
            if (!Loaded || Ignore)
            {
                Ignore = false;
                return;
            }

            Iso.ReligiousFilterOn = tglReligious.IsOn;

            if (Iso.ReligiousFilterOn)
            {
                bool showRefresh = false;

                WhiteList temp = new WhiteList();

                // do any of the images show religious content?
                foreach (int i in Iso.TileImageIDs)
                {
                    // The loop stops at the first match, since one flagged image is enough to
                    // force the refresh.
                    if (temp.ReligiousImages.Contains(i))
                    {
                        showRefresh = true;
                        break;
                    }
                }

                if (showRefresh)
                {
                    LiveTile.ClearLiveTile();

                    if (Iso.LockScreenOn)
                        await LiveTile.Refresh(RefreshType.Begin);
                    else if (Iso.LockScreenOff)
                        await LiveTile.Refresh(RefreshType.BeginLIVETILE);
                }
            }
        }

        /// <summary>
        /// Same pattern as tglReligious_Toggled, checked against WhiteList.PortraitImages.
        /// </summary>
        private async void tglPortrait_Toggled(object sender, RoutedEventArgs e)
        {
            if (!Loaded || Ignore)
            {
                Ignore = false;
                return;
            }

            Iso.PortraitFilterOn = tglPortrait.IsOn;

            if (Iso.PortraitFilterOn)
            {
                bool showRefresh = false;

                WhiteList temp = new WhiteList();

                // are any of the images portraits?
                foreach (int i in Iso.TileImageIDs)
                {
                    if (temp.PortraitImages.Contains(i))
                    {
                        showRefresh = true;
                        break;
                    }
                }

                if (showRefresh)
                {
                    LiveTile.ClearLiveTile();

                    if (Iso.LockScreenOn)
                        await LiveTile.Refresh(RefreshType.Begin);
                    else if (Iso.LockScreenOff)
                        await LiveTile.Refresh(RefreshType.BeginLIVETILE);
                }
            }


        }

        /// <summary>
        /// Same pattern as tglReligious_Toggled, checked against WhiteList.PhotoImages.
        /// </summary>
        private async void tglPhoto_Toggled(object sender, RoutedEventArgs e)
        {
            if (!Loaded || Ignore)
            {
                Ignore = false;
                return;
            }

            Iso.PhotoFilterOn = tglPhoto.IsOn;

            if (Iso.PhotoFilterOn)
            {
                bool showRefresh = false;

                WhiteList temp = new WhiteList();

                // are any of the images photographs?
                foreach (int i in Iso.TileImageIDs)
                {
                    if (temp.PhotoImages.Contains(i))
                    {
                        showRefresh = true;
                        break;
                    }
                }

                if (showRefresh)
                {
                    LiveTile.ClearLiveTile();

                    if (Iso.LockScreenOn)
                        await LiveTile.Refresh(RefreshType.Begin);
                    else if (Iso.LockScreenOff)
                        await LiveTile.Refresh(RefreshType.BeginLIVETILE);
                }
            }


        }

        /// <summary>
        /// Same pattern as tglReligious_Toggled, checked against WhiteList.NudeImages.
        /// </summary>
        private async void ToggleSwitch3_Toggled(object sender, RoutedEventArgs e)
        {
            if (!Loaded || Ignore)
            {
                Ignore = false;
                return;
            }

            Iso.NudityFilterOn = myToggle3.IsOn;

            if (Iso.NudityFilterOn)
            {
                bool showRefresh = false;

                WhiteList temp = new WhiteList();

                // do any of the images display nudity?
                foreach (int i in Iso.TileImageIDs)
                {
                    if (temp.NudeImages.Contains(i))
                    {
                        showRefresh = true;
                        break;
                    }
                }

                if (showRefresh)
                {
                    LiveTile.ClearLiveTile();

                    if (Iso.LockScreenOn)
                        await LiveTile.Refresh(RefreshType.Begin);
                    else if (Iso.LockScreenOff)
                        await LiveTile.Refresh(RefreshType.BeginLIVETILE);
                }
            }
        }

        /// <summary>
        /// Dialog button handler that reopens the system Settings Pane.
        /// </summary>
        void CommandInvokedHandler(IUICommand command)
        {
            SettingsPane.Show();
        }

        /// <summary>
        /// Dialog button handler that opens the system Background apps privacy page, where
        /// background access can be granted to the app.
        /// </summary>
        private async void CommandInvokedHandler45(IUICommand command)
        {

            await
        Windows.System.Launcher.LaunchUriAsync(
            new Uri("ms-settings:privacy-backgroundapps"));
        }

        /// <summary>
        /// Opens a new Options flyout, whose constructor reloads all controls from the stored
        /// settings, so that an image refresh rate can be chosen.
        /// </summary>
        void CommandInvokedHandler2(IUICommand command)
        {
            Options o = new Options();

            o.Show();

        }

        /// <summary>
        /// Refresh interval list. With background access denied, any choice other than item 7 (off)
        /// is reverted and explained; otherwise the index is mapped to an interval and the periodic
        /// task is registered.
        /// </summary>
        private async void lbImageRefresh_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!Loaded || Ignore)
            {
                Ignore = false;
                return;
            }

            try
            {
                // Only a denied status blocks the change; if GetAccessStatus throws, the empty
                // catch lets the chosen interval be saved as if access were allowed.
                if (BackgroundExecutionManager.GetAccessStatus() == BackgroundAccessStatus.Denied && lbImageRefresh.SelectedIndex != 7)
                {
                    // Ignore swallows the SelectionChanged that the reset to item 7 raises, which
                    // would otherwise re-enter this method.
                    Ignore = true;
                    Iso.RefreshInterval = -1;
                    lbImageRefresh.SelectedIndex = 7;

                    // On Windows 11 the text leaves out the Live Tile, matching the hidden tile
                    // controls.
                    MessageDialog messageDialog = new MessageDialog(MyData.IsWindows11 ?
                        "This app does not have permssion to run as a background process which is required to periodically change the Lock Screen images. You’ll need to go to the background apps settings to grant it permission." :
                        "This app does not have permssion to run as a background process which is required to periodically change the Lock Screen / Live Tile images. You’ll need to go to the background apps settings to grant it permission.", "Background Process Disabled");
                    messageDialog.Commands.Add(new UICommand("Background Apps", new UICommandInvokedHandler(CommandInvokedHandler45)));
                    messageDialog.Commands.Add(new UICommand("Close"));
                    messageDialog.DefaultCommandIndex = 0U;
                    await messageDialog.ShowAsync();
                    return;
                }
            }
            catch
            {

            }




            // Index to interval: 0→15, 1→30, 2→60, 3→180, 4→360, 5→720, 6→1440. Item 7 stores 0
            // and returns before registration, so choosing off registers no task here.
            switch (lbImageRefresh.SelectedIndex)
            {
                case 0:
                    Iso.RefreshInterval = 15;
                    break;
                case 1:
                    Iso.RefreshInterval = 30;
                    break;
                case 2:
                    Iso.RefreshInterval = 60;
                    break;
                case 3:
                    Iso.RefreshInterval = 180;
                    break;
                case 4:
                    Iso.RefreshInterval = 360;
                    break;
                case 5:
                    Iso.RefreshInterval = 720;
                    break;
                case 6:
                    Iso.RefreshInterval = 1440;
                    break;
                case 7:
                    Iso.RefreshInterval = 0;
                    return;
            }
            // Reached for any selected index other than 7.
            PeriodicTaskAgent.RegisterBackgroundTask();



        }

        private void lbImageRefresh_DropDownClosed(object sender, object e)
        {

        }

        private void lbImageRefresh_DropDownOpened(object sender, object e)
        {

        }

        /// <summary>
        /// While the list is open, the third item shows its generic text instead of the saved
        /// search label. Ignore suppresses the handler call that replacing the selected item causes.
        /// </summary>
        private void lbLiveTile_DropDownOpened(object sender, object e)
        {
            Ignore = lbLiveTile.SelectedIndex == 2;
            lbLiveTile.Items[2] = "Current search results";
        }

        /// <summary>
        /// When the list closes and the source is still the current search, item 2 gets the saved
        /// search label back. Ignore is set before each programmatic change so the handlers they
        /// raise return without reapplying the source.
        /// </summary>
        private void lbLiveTile_DropDownClosed(object sender, object e)
        {
            if (Iso.TileIsFav || Iso.TileIsRandom)
                return;

            if (Iso.CustomLabel != string.Empty)
            {
                Ignore = true;
                lbLiveTile.Items[2] = Iso.CustomLabel;
                Ignore = true;
                lbLiveTile.SelectedIndex = 2;
            }
        }

        /// <summary>
        /// Live Tile source list. Item 0 selects favorites, item 1 random, and item 2 the images of
        /// the current search. An accepted change shows at most one message chosen by Lock Screen
        /// state, background access and Internet connection, then clears the tile's stored images
        /// and restarts the refresh.
        /// </summary>
        private async void lbLiveTile_SelectionChanged(object sender, RoutedEventArgs e)
        {
            if (!Loaded || Ignore)
            {
                Ignore = false;
                return;
            }


            switch (lbLiveTile.SelectedIndex)
            {
                // TileCustomSourceIDs is set to null for favorites and random, so any earlier
                // search set no longer applies.
                case 0:
                    Iso.TileIsFav = true;
                    Iso.TileCustomSourceIDs = null;
                    break;
                case 1:
                    Iso.TileIsFav = false;
                    Iso.TileCustomSourceIDs = null;
                    break;
                case 2:


                    // temp collects every image ID found in MyData.GalleriesToShow; temp2 is temp
                    // with the enabled content filters applied.
                    List<int> temp = new List<int>();
                    List<int> temp2 = new List<int>();

                    bool nothingToShow = false;

                    if (MyData.GalleriesToShow == null || MyData.GalleriesToShow.Count == 0)
                    {
                        nothingToShow = true;
                    }
                    else
                    {

                        foreach (var kvp in MyData.GalleriesToShow)
                        {
                            foreach (var wa in kvp.Value)
                            {
                                temp.Add(wa.ID);
                            }
                        }

                        // Intersect keeps only IDs present in MyData.WhiteListImages() and, as a
                        // set operation, yields each ID once. Example: gallery IDs [4, 7, 7, 9]
                        // with whitelist {4, 7} give [4, 7].
                        temp = temp.Intersect(MyData.WhiteListImages()).ToList();


                        // Each filter that is on removes its WhiteList set in turn; with every
                        // filter off, temp2 is the same list as temp.
                        temp2 = Iso.NudityFilterOn ? temp.Except(new WhiteList().NudeImages).ToList() : temp;
                        temp2 = Iso.ViolenceFilterOn ? temp2.Except(new WhiteList().ViolentImages).ToList() : temp2;
                        temp2 = Iso.PortraitFilterOn ? temp2.Except(new WhiteList().PortraitImages).ToList() : temp2;
                        temp2 = Iso.ReligiousFilterOn ? temp2.Except(new WhiteList().ReligiousImages).ToList() : temp2;
                        temp2 = Iso.PhotoFilterOn ? temp2.Except(new WhiteList().PhotoImages).ToList() : temp2;

                    }

                    MyData.RemoveDupes(ref temp);

                    // The search is accepted if at least one ID survives the filters. The stored
                    // label is the search query plus the count of temp; for example, query "cats"
                    // with 12 IDs gives "cats (12)", which item 2 then shows.
                    if (temp2.Count > 0)
                    {
                        Iso.TileCustomSourceIDs = temp;
                        Iso.CustomLabel = MyData.MyMainPage._MyQuery + " (" + temp.Count + ")";

                        // Ignore covers the selection change raised by replacing the text of the
                        // selected item.
                        Ignore = true;
                        lbLiveTile.Items[2] = Iso.CustomLabel;


                    }
                    else
                    {


                        // Rejected search: the selection goes back to the previous source. Ignore
                        // is set only when such a revert happens, so the handler raised by the
                        // revert returns instead of reapplying that source.
                        Ignore = Iso.TileIsFav || Iso.TileIsRandom;
                        if (Iso.TileIsFav)
                            lbLiveTile.SelectedIndex = 0;
                        else if (Iso.TileIsRandom)
                            lbLiveTile.SelectedIndex = 1;



                        // The message names the first reason the list ended empty: no galleries at
                        // all, nothing left after the whitelist, or nothing left after the
                        // filters.
                        if (nothingToShow)
                        {
                            if (Iso.LockScreenOn)
                            {
                                MyData.ShowMessage("No Search Results", "There's nothing for your Lock Screen & Live Tile to cycle.");
                            }
                            else
                            {
                                MyData.ShowMessage("No Search Results", "There's nothing for your Live Tile to cycle.");
                            }
                        }
                        else if (temp.Count == 0)
                        {
                            if (Iso.LockScreenOn)
                            {
                                MyData.ShowMessage("Low Quality Images", "Your Lock Screen & Live Tile won't cycle the image(s).");
                            }
                            else
                            {
                                MyData.ShowMessage("Low Quality Images", "Your Live Tile won't cycle the image(s).");
                            }
                        }
                        else if (temp2.Count == 0)
                        {
                            if (Iso.LockScreenOn)
                            {
                                MyData.ShowMessage("Check your filters", "There's nothing for your Lock Screen & Live Tile to cycle.");
                            }
                            else
                            {
                                MyData.ShowMessage("Check your filters", "There's nothing for your Live Tile to cycle.");
                            }
                        }

                        // Returns before the reset below, so a rejected search leaves the tile and
                        // its stored images untouched.
                        return;
                    }



                    break;


            }


            // Lock Screen off: the messages speak of the Live Tile alone. The branches mirror
            // ToggleSwitch2_Toggled: denied access offers the Settings Pane, while allowed access
            // with no active interval sets RefreshInterval to 0 and offers a fresh Options flyout.
            if (Iso.LockScreenOff)
            {
                if (BackgroundExecutionManager.GetAccessStatus() == BackgroundAccessStatus.Denied)
                {
                    if (!MyData.IsInternet)
                    {
                        MyData.ShowMessage("No Internet Connection", "Your Live Tile won't update until your device can connect to the Internet.");
                    }
                    else
                    {
                        if (Iso.TileIsFav && Iso.GetFavs().Count == 0)
                        {
                            MyData.ShowMessage("Live Tile - No Favorites", "No Favorites to show yet, but add some and you'll see them on the Live Tile.");
                        }
                        else
                        {
                            if (Iso.TileIsRandom)
                            {
                                var messageDialog = new MessageDialog("The Live Tile will now display a random artwork. It won't update perdiodically since it does not have permission to run as a background process. To grant this app permission, go to Settings Pane -> Permissions -> Lock Screen Toggle.", "Live Tile - Random Art");
                                messageDialog.Commands.Add(new UICommand("Settings Pane", new UICommandInvokedHandler(CommandInvokedHandler)));
                                messageDialog.Commands.Add(new UICommand("Close"));
                                messageDialog.DefaultCommandIndex = 0U;
                                await messageDialog.ShowAsync();
                            }
                            else
                            {
                                if (Iso.TileIsFav)
                                {
                                    var messageDialog = new MessageDialog("The Live Tile will now display your most recent favorite artwork. It won't update perdiodically since it does not have permission to run as a background process. To grant this app permission, go to Settings Pane -> Permissions -> Lock Screen Toggle.", "Live Tile - Favorites");
                                    messageDialog.Commands.Add(new UICommand("Settings Pane", new UICommandInvokedHandler(CommandInvokedHandler)));
                                    messageDialog.Commands.Add(new UICommand("Close"));
                                    messageDialog.DefaultCommandIndex = 0U;
                                    await messageDialog.ShowAsync();
                                }
                            }
                        }
                    }
                }
                else // background process enabled
                {
                    if (!MyData.IsInternet)
                    {
                        MyData.ShowMessage("No Internet Connection", "Your Live Tile won't update until your device can connect to the Internet.");
                    }
                    else
                    {
                        if (Iso.TileIsFav && Iso.GetFavs().Count == 0)
                        {
                            MyData.ShowMessage("Live Tile - No Favorites", "No Favorites to show yet, but add some and you'll see them on the Live Tile.");
                        }
                        else
                        {
                            if (Iso.TileIsRandom)
                            {
                                if (Iso.RefreshInterval <= 0)
                                {
                                    Iso.RefreshInterval = 0;

                                    var messageDialog = new MessageDialog("The Live Tile will now display a random artwork. If you want the Live Tile to update periodically please select an Image Refresh Rate from the Settings Pane.", "Live Tile - Random Artwork");
                                    messageDialog.Commands.Add(new UICommand("Settings Pane", new UICommandInvokedHandler(CommandInvokedHandler2)));
                                    messageDialog.Commands.Add(new UICommand("Close"));
                                    messageDialog.DefaultCommandIndex = 0U;
                                    await messageDialog.ShowAsync();
                                }
                            }
                            else
                            {
                                if (Iso.TileIsFav)
                                {
                                    if (Iso.RefreshInterval <= 0)
                                    {
                                        Iso.RefreshInterval = 0;
                                        // Favorites and search sources also start over with an
                                        // empty ImageHistory when no interval is active.
                                        Iso.ImageHistory = new List<int>();

                                        var messageDialog = new MessageDialog("The Live Tile will now display your most recent favorite artwork. If you want the Live Tile to update periodically please select an Image Refresh Rate from the Settings Pane.", "Live Tile - Favorites");
                                        messageDialog.Commands.Add(new UICommand("Settings Pane", new UICommandInvokedHandler(CommandInvokedHandler2)));
                                        messageDialog.Commands.Add(new UICommand("Close"));
                                        messageDialog.DefaultCommandIndex = 0U;
                                        await messageDialog.ShowAsync();
                                    }
                                }
                                else if (Iso.TileIsCustom)
                                {
                                    if (Iso.RefreshInterval <= 0)
                                    {
                                        Iso.RefreshInterval = 0;

                                        Iso.ImageHistory = new List<int>();

                                        var messageDialog = new MessageDialog("The Live Tile will now display an image from your current search results. If you want the Live Tile to update periodically please select an Image Refresh Rate from the Settings Pane.", "Live Tile - Current Search Results");
                                        messageDialog.Commands.Add(new UICommand("Settings Pane", new UICommandInvokedHandler(CommandInvokedHandler2)));
                                        messageDialog.Commands.Add(new UICommand("Close"));
                                        messageDialog.DefaultCommandIndex = 0U;
                                        await messageDialog.ShowAsync();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else // lock screen on...may or may not be the same
            {
                // Lock Screen on: the same decision tree, but in the allowed-access branch the
                // messages speak of the Lock Screen.
                if (BackgroundExecutionManager.GetAccessStatus() == BackgroundAccessStatus.Denied)
                {
                    if (!MyData.IsInternet)
                    {
                        MyData.ShowMessage("No Internet Connection", "Your Live Tile won't update until your device can connect to the Internet.");
                    }
                    else
                    {
                        if (Iso.TileIsFav && Iso.GetFavs().Count == 0)
                        {
                            MyData.ShowMessage("Live Tile - No Favorites", "No Favorites to show yet, but add some and you'll see them on the Live Tile.");
                        }
                        else
                        {
                            if (Iso.TileIsRandom)
                            {
                                var messageDialog = new MessageDialog("The Live Tile will now display a random artwork. It won't update perdiodically since it does not have permission to run as a background process. To grant this app permission, go to Settings Pane -> Permissions -> Lock Screen Toggle.", "Live Tile - Random Art");
                                messageDialog.Commands.Add(new UICommand("Settings Pane", new UICommandInvokedHandler(CommandInvokedHandler)));
                                messageDialog.Commands.Add(new UICommand("Close"));
                                messageDialog.DefaultCommandIndex = 0U;
                                await messageDialog.ShowAsync();
                            }
                            else
                            {
                                if (Iso.TileIsFav)
                                {
                                    var messageDialog = new MessageDialog("The Live Tile will now display your most recent favorite artwork. It won't update perdiodically since it does not have permission to run as a background process. To grant this app permission, go to Settings Pane -> Permissions -> Lock Screen Toggle.", "Live Tile - Favorites");
                                    messageDialog.Commands.Add(new UICommand("Settings Pane", new UICommandInvokedHandler(CommandInvokedHandler)));
                                    messageDialog.Commands.Add(new UICommand("Close"));
                                    messageDialog.DefaultCommandIndex = 0U;
                                    await messageDialog.ShowAsync();
                                }
                            }
                        }
                    }
                }
                else // background process enabled
                {
                    if (!MyData.IsInternet)
                    {
                        MyData.ShowMessage("No Internet Connection", "Your Lock Screen won't update until your device can connect to the Internet.");
                    }
                    else
                    {
                        if (Iso.TileIsFav && Iso.GetFavs().Count == 0)
                        {
                            MyData.ShowMessage("Lock Screen - No Favorites", "No Favorites to show yet, but add some and you'll see them on the Lock Screen.");
                        }
                        else
                        {
                            if (Iso.TileIsRandom)
                            {
                                if (Iso.RefreshInterval <= 0)
                                {
                                    Iso.RefreshInterval = 0;

                                    var messageDialog = new MessageDialog("The Lock Screen will now display a random artwork. If you want the Lock Screen to update periodically please select an Image Refresh Rate from the Settings Pane.", "Lock Screen- Random Artwork");
                                    messageDialog.Commands.Add(new UICommand("Settings Pane", new UICommandInvokedHandler(CommandInvokedHandler2)));
                                    messageDialog.Commands.Add(new UICommand("Close"));
                                    messageDialog.DefaultCommandIndex = 0U;
                                    await messageDialog.ShowAsync();
                                }
                            }
                            else
                            {
                                if (Iso.TileIsFav)
                                {
                                    if (Iso.RefreshInterval <= 0)
                                    {
                                        Iso.RefreshInterval = 0;
                                        Iso.ImageHistory = new List<int>();

                                        var messageDialog = new MessageDialog("The Lock Screen will now display your most recent favorite artwork. If you want the Lock Screen to update periodically please select an Image Refresh Rate from the Settings Pane.", "Lock Screen - Favorites");
                                        messageDialog.Commands.Add(new UICommand("Settings Pane", new UICommandInvokedHandler(CommandInvokedHandler2)));
                                        messageDialog.Commands.Add(new UICommand("Close"));
                                        messageDialog.DefaultCommandIndex = 0U;
                                        await messageDialog.ShowAsync();
                                    }
                                }
                                else if (Iso.TileIsCustom)
                                {
                                    if (Iso.RefreshInterval <= 0)
                                    {
                                        Iso.RefreshInterval = 0;
                                        Iso.ImageHistory = new List<int>();

                                        var messageDialog = new MessageDialog("The Lock Screen will now display an image from your current search results. If you want the Lock Screen to update periodically please select an Image Refresh Rate from the Settings Pane.", "Lock Screen - Current Search Results");
                                        messageDialog.Commands.Add(new UICommand("Settings Pane", new UICommandInvokedHandler(CommandInvokedHandler2)));
                                        messageDialog.Commands.Add(new UICommand("Close"));
                                        messageDialog.DefaultCommandIndex = 0U;
                                        await messageDialog.ShowAsync();
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Common reset once the message is done: the MyData flags for the toggle and the two
            // lists are set false, the stored tile images and TileImageIDs are cleared, and the
            // tile updater is cleared, so the refresh that follows starts from an empty tile.
            MyData.myToggle_IsEnabled = false;
            MyData.lpLockScreen_IsEnabled = false;
            MyData.lpLiveTile_IsEnabled = false;

            LiveTile.ClearImageLiveTileStorage();
            Iso.TileImageIDs = new List<int>();
            TileUpdateManager.CreateTileUpdaterForApplication().Clear();

            bool somethingToRefresh = false;

            // Begin is requested when the Lock Screen is on and BeginLIVETILE when it is off; if
            // neither flag is set, no refresh starts.
            if (Iso.LockScreenOn)
                somethingToRefresh = await LiveTile.Refresh(RefreshType.Begin);
            else if (Iso.LockScreenOff)
                somethingToRefresh = await LiveTile.Refresh(RefreshType.BeginLIVETILE);
        }

        private void lbLiveTile_Tapped(object sender, TappedRoutedEventArgs e)
        {

        }

        /// <summary>
        /// Confirmation dialog: Ok runs OkBtnClick, while Cancel has no handler and closes the
        /// dialog with nothing changed.
        /// </summary>
        private async void btnClearFavs_Click(object sender, RoutedEventArgs e)
        {
            var messageDialog = new MessageDialog("Are you sure you want to clear your favorites list?", "Remove All Favorites");
            UICommand okBtn = new UICommand("Ok",
               new UICommandInvokedHandler(OkBtnClick));

            messageDialog.Commands.Add(okBtn);

            UICommand cancelBtn = new UICommand("Cancel");

            messageDialog.Commands.Add(cancelBtn);


            // Get the result from the popup.
            await messageDialog.ShowAsync();
        }

        /// <summary>
        /// Keeps the clear button in step with a favorites count given by the caller: 0 disables it
        /// and shows "Clear Favorites (0)", while 4 enables it and shows "Clear Favorites (4)".
        /// </summary>
        public void ChangeFavButton(int numberFavs)
        {
            btnClear.IsEnabled = numberFavs > 0;

            lblClear.Text = "Clear Favorites (" + numberFavs + ")";
        }

        /// <summary>
        /// Clears favorites everywhere once the user confirms: the flyout's button, the in-memory
        /// favorites list in MyData.LookUp, the search strip's favorites button, each art strip's
        /// bullet, the stored favorites, and the open art and info boxes. Any display sourced from
        /// favorites is then cleared and refreshed.
        /// </summary>
        private async void OkBtnClick(IUICommand command)
        {
            lblClear.Text = "Clear Favorites (0)";
            btnClear.IsEnabled = false;

            MyData.LookUp[MyData.MyFavorites].Clear();

            MyData.MyMainPage.MySearchStrip.btnShowFavoritesIsEnabled = false;

            // change buttton back from Remove to Favorite
            if (MyData.ArtStrips != null)
                foreach (var x in MyData.ArtStrips)
                {
                    x.Value.ChangeBulletToNormal();
                }

            Iso.ClearFavs();

            // The art box changes only when its current work is a favorite; the null check comes
            // first, so _MyWorkOfArt is not read on a missing box.
            if (MyData.MyArtBox != null && MyData.MyArtBox._MyWorkOfArt.IsFav())
                MyData.MyArtBox.RemoveAsFav();
            if (MyData.MyInfoBox != null)
                MyData.MyInfoBox.RemoveAsFav();

            // Tile and Lock Screen storage are cleared separately, each only if that display is
            // sourced from favorites.
            if (Iso.TileIsFav)
                LiveTile.ClearImageLiveTileStorage();
            if (Iso.LockScreenIsFav)
                LiveTile.ClearImageLockScreenStorage();

            bool somethingToRefresh = false;

            // A single refresh runs: Begin when the Lock Screen uses favorites, which is checked
            // first, otherwise BeginLIVETILE when only the tile does. If neither uses favorites,
            // nothing is refreshed.
            if (Iso.LockScreenIsFav)
                somethingToRefresh = await LiveTile.Refresh(RefreshType.Begin);
            else if (Iso.TileIsFav)
                somethingToRefresh = await LiveTile.Refresh(RefreshType.BeginLIVETILE);

        }

        private void ToggleSwitch_Toggled(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Opens the system Lock Screen settings page.
        /// </summary>
        private async void Button_Click(object sender, RoutedEventArgs e)
        {

            await
          Windows.System.Launcher.LaunchUriAsync(
              new Uri("ms-settings:lockscreen"));
        }

        /// <summary>
        /// Same confirmation as btnClearFavs_Click, raised by a tap instead of a click.
        /// </summary>
        private async void btnClear_Tapped(object sender, TappedRoutedEventArgs e)
        {
            var messageDialog = new MessageDialog("Are you sure you want to clear your favorites list?", "Remove All Favorites");
            UICommand okBtn = new UICommand("Ok",
               new UICommandInvokedHandler(OkBtnClick));

            messageDialog.Commands.Add(okBtn);

            UICommand cancelBtn = new UICommand("Cancel");

            messageDialog.Commands.Add(cancelBtn);


            // Get the result from the popup.
            await messageDialog.ShowAsync();
        }

        /// <summary>
        /// Any key pressed while the flyout has focus hides it. Letters and top-row digits are also
        /// forwarded to the main page's search; other keys only hide the flyout.
        /// </summary>
        private void StackPanel_KeyDown(object sender, KeyRoutedEventArgs e)
        {
            this.Hide();

            // Default text for letter keys; for example, VirtualKey.A becomes "a". Digit keys
            // overwrite it below because their enum names, such as "Number0", are not the typed
            // character.
            string key = e.Key.ToString().ToLower();

            switch (e.Key)
            {
                // goto case jumps to the shared letter branch, since C# does not allow implicit
                // fall-through between cases that contain statements.
                case VirtualKey.Number0:
                    key = "0";
                    goto case VirtualKey.A;
                case VirtualKey.Number1:
                    key = "1";
                    goto case VirtualKey.A;
                case VirtualKey.Number2:
                    key = "2";
                    goto case VirtualKey.A;
                case VirtualKey.Number3:
                    key = "3";
                    goto case VirtualKey.A;
                case VirtualKey.Number4:
                    key = "4";
                    goto case VirtualKey.A;
                case VirtualKey.Number5:
                    key = "5";
                    goto case VirtualKey.A;
                case VirtualKey.Number6:
                    key = "6";
                    goto case VirtualKey.A;
                case VirtualKey.Number7:
                    key = "7";
                    goto case VirtualKey.A;
                case VirtualKey.Number8:
                    key = "8";
                    goto case VirtualKey.A;
                case VirtualKey.Number9:
                    key = "9";

                    goto case VirtualKey.A; // fall through intentional
                case VirtualKey.A:
                case VirtualKey.B:
                case VirtualKey.C:
                case VirtualKey.D:
                case VirtualKey.E:
                case VirtualKey.F:
                case VirtualKey.G:
                case VirtualKey.H:
                case VirtualKey.I:
                case VirtualKey.J:
                case VirtualKey.K:
                case VirtualKey.L:
                case VirtualKey.M:
                case VirtualKey.N:
                case VirtualKey.O:
                case VirtualKey.P:
                case VirtualKey.Q:
                case VirtualKey.R:
                case VirtualKey.S:
                case VirtualKey.T:
                case VirtualKey.U:
                case VirtualKey.V:
                case VirtualKey.W:
                case VirtualKey.X:
                case VirtualKey.Y:
                case VirtualKey.Z:
                    // Caps Lock counts only when its key state equals Locked exactly.
                    bool isCapital = (CoreWindow.GetForCurrentThread().GetKeyState(VirtualKey.CapitalLock) == CoreVirtualKeyStates.Locked);

                    // The Shift state is a flags value, so the Down bit is masked out; a held
                    // Shift reads as down whatever other bits are set.
                    bool isShift = (((int)CoreWindow.GetForCurrentThread().GetKeyState(VirtualKey.Shift) & (int)CoreVirtualKeyStates.Down) == (int)CoreVirtualKeyStates.Down);


                    // Upper-cases the text when Shift or Caps Lock applies; digits are unchanged
                    // by ToUpper, so "7" stays "7".
                    MyData.MyMainPage.invokeSearchCharm((isShift || (isCapital)) ? key.ToUpper() : key);

                    break;
            }

        }

        /// <summary>
        /// Same pattern as tglReligious_Toggled, checked against WhiteList.ViolentImages.
        /// </summary>
        private async void myToggleVC_Toggled(object sender, RoutedEventArgs e)
        {
            if (!Loaded || Ignore)
            {
                Ignore = false;
                return;
            }

            Iso.ViolenceFilterOn = myToggleVC.IsOn;

            if (Iso.ViolenceFilterOn)
            {
                bool showRefresh = false;

                WhiteList temp = new WhiteList();

                // do any of the images display violence?
                foreach (int i in Iso.TileImageIDs)
                {
                    if (temp.ViolentImages.Contains(i))
                    {
                        showRefresh = true;
                        break;
                    }
                }

                if (showRefresh)
                {
                    LiveTile.ClearLiveTile();

                    if (Iso.LockScreenOn)
                        await LiveTile.Refresh(RefreshType.Begin);
                    else if (Iso.LockScreenOff)
                        await LiveTile.Refresh(RefreshType.BeginLIVETILE);
                }
            }

        }

        /// <summary>
        /// Stores the stamp preference and re-renders the current Lock Screen image, passing
        /// LockScreenImageID, so the change shows at once.
        /// </summary>
        private async void myToggleStamp_Toggled(object sender, RoutedEventArgs e)
        {
            if (!Loaded || Ignore)
            {
                Ignore = false;
                return;
            }

            Iso.ShowInfoOnLockScreen = myToggleStamp.IsOn;
            await LiveTile.Refresh(RefreshType.BeginLOCKSCREEN, Iso.LockScreenImageID);



        }

        /// <summary>
        /// Stores the low-quality filter; nothing is refreshed here.
        /// </summary>
        private void myToggleLowQuality_Toggled(object sender, RoutedEventArgs e)
        {
            if (!Loaded || Ignore)
            {
                Ignore = false;
                return;
            }

            Iso.LowResFilterOn = myToggleLowQuality.IsOn;
        }

        /// <summary>
        /// Stores the crop index and re-renders the current Lock Screen image with it.
        /// </summary>
        private async void cmbCrop_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Iso.LockScreenCrop = cmbCrop.SelectedIndex;
            await LiveTile.Refresh(RefreshType.BeginLOCKSCREEN, Iso.LockScreenImageID);


        }

        /// <summary>
        /// Index to coverage percentage: 0→0, 1→50, 2→60, 3→70, 4→80, the reverse of the
        /// constructor's mapping; any other index keeps the stored value. The current Lock Screen
        /// image is then re-rendered.
        /// </summary>
        private async void cmbCoverageFilter_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cmbCoverageFilter.SelectedIndex == 0)
            {
                Iso.CoverageFilter = 0;
            }
            else if (cmbCoverageFilter.SelectedIndex == 1)
            {
                Iso.CoverageFilter = 50;
            }
            else if (cmbCoverageFilter.SelectedIndex == 2)
            {
                Iso.CoverageFilter = 60;
            }
            else if (cmbCoverageFilter.SelectedIndex == 3)
            {
                Iso.CoverageFilter = 70;
            }
            else if (cmbCoverageFilter.SelectedIndex == 4)
            {
                Iso.CoverageFilter = 80;
            }

            await LiveTile.Refresh(RefreshType.BeginLOCKSCREEN, Iso.LockScreenImageID);
        }

        /// <summary>
        /// Stores the aspect-ratio index. Button_Tapped sets Ignore before its own change and
        /// writes the value itself.
        /// </summary>
        private void cmbAspectRatio_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!Loaded || Ignore)
            {
                Ignore = false;
                return;
            }

            Iso.AspectRatio = cmbAspectRatio.SelectedIndex;

        }

        /// <summary>
        /// Detects the aspect ratio of the full-screen window and selects it in cmbAspectRatio.
        /// Full screen is required so the window bounds reflect the whole display.
        /// </summary>
        private void Button_Tapped(object sender, TappedRoutedEventArgs e)
        {
            if (!ApplicationView.GetForCurrentView().IsFullScreen)
            {
                MyData.ShowMessage("App is not Full Screen ", "Please make the app full screen then try again.");
                return;
            }

            Rect r = Window.Current.Bounds;

            double h = r.Height;
            double w = r.Width;

            // Width divided by height.
            double cal = w / h;


            int x;

            // Compared as strings after rounding to three places, using the invariant culture so
            // the decimal separator is always a period. Examples: 1500×1000 gives 1.5 → 1;
            // 2560×1350 gives 1.896296… → "1.896" → 2; 3440×1440 gives 2.389 → 3; 1920×1080 gives
            // 1.778 → 0.
            if (Math.Round(cal, 3).ToString(CultureInfo.InvariantCulture) == "1.5")
            {
                x = 1;
            }
            else if (Math.Round(cal, 3).ToString(CultureInfo.InvariantCulture) == "1.896")
            {
                x = 2;
            }
            else if (cal > 2.2)
            {
                x = 3;
            }
            else
            {
                x = 0;
            }

            // Returning when the index already matches also avoids setting Ignore without a
            // selection change to consume it, which would swallow the next unrelated guarded
            // handler.
            if (cmbAspectRatio.SelectedIndex == x)
                return;

            // Ignore makes cmbAspectRatio_SelectionChanged return, so the value is saved once, by
            // the line after the selection change.
            Ignore = true;

            cmbAspectRatio.SelectedIndex = x;

            Iso.AspectRatio = cmbAspectRatio.SelectedIndex;
        }
    }
}
