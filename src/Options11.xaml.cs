/*
 * Settings flyout for image refresh, image source, content filters and lock screen layout. The
 * constructor copies persisted values from Iso into the combo boxes and toggles, and each control
 * handler writes the user's change back to Iso; where the change affects what is on screen, the
 * handler clears the tile or re-runs a LiveTile refresh. Two flags govern the handlers: Loaded
 * stays false until the constructor has filled every control, and Ignore is raised just before a
 * programmatic selection change so that the next guarded handler returns without saving and lowers
 * it again. ShowCustom can host the flyout in a Popup over a full-window Border, and a tap on that
 * Border dismisses it. Refresh intervals are accepted only after a background-access check; when
 * access is denied, the interval is forced to -1 and a dialog offers the background apps settings
 * page.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using Windows.ApplicationModel.Background;
using Windows.Foundation;
using Windows.Storage;
using Windows.System;
using Windows.UI;
using Windows.UI.ApplicationSettings;
using Windows.UI.Popups;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.Data.Xml.Dom;
using Windows.UI.Notifications;

// The Settings Flyout item template is documented at http://go.microsoft.com/fwlink/?LinkId=273769

namespace Eldelia
{
    public sealed partial class Options11 : SettingsFlyout
    {

        /// <summary>
        /// Popup created by ShowCustom; closed again by the Unloaded handler when the flyout leaves
        /// the tree.
        /// </summary>
        private Popup _p;
        /// <summary>
        /// Full-window Border inside _p that hosts the flyout; clearing its Child is how the custom
        /// popup is dismissed.
        /// </summary>
        private Border _b;
        /// <summary>
        /// Last cmbSource index other than -1, so that the source combo can be put back to
        /// favorites or random when a custom list turns out empty.
        /// </summary>
        private int CMBSOURCE_CURRENT;
        /// <summary>
        /// False while the constructor assigns control values, so the change handlers it triggers
        /// do not write those same values back to Iso or start refreshes.
        /// </summary>
        private bool Loaded = false;
        /// <summary>
        /// One-shot suppression flag: set right before code changes a selection itself, and any
        /// guarded handler that runs while it is set returns early and clears it.
        /// </summary>
        private bool Ignore = false;
        /// <summary>
        /// While false, taps inside the flyout are marked handled in SettingsFlyout1_Tapped.
        /// </summary>
        private bool canLeave = false;



        /// <summary>
        /// Detaching the flyout from the Border empties the custom popup before the system settings
        /// pane is shown again.
        /// </summary>
        private void SettingsFlyout1_BackClick(Object sender, BackClickEventArgs e)
        {
            if (_b != null)
                _b.Child = null;
            SettingsPane.Show();
        }

        /// <summary>
        /// Closing the Popup here removes the transparent full-window Border as well, whether the
        /// flyout was detached by a tap, by Back or otherwise.
        /// </summary>
        private void SettingsFlyout1_Unloaded(object sender, RoutedEventArgs e)
        {
            if( _p != null)
                _p.IsOpen = false;
        }

        /// <summary>
        /// The flyout is the Border's child, so a tap inside it would bubble up to _b_Tapped and
        /// detach it; marking the event handled stops that.
        /// </summary>
        private void SettingsFlyout1_Tapped(object sender, TappedRoutedEventArgs e)
        {
            if (!canLeave)
            {
                e.Handled = true;
            }
        }

 
        /// <summary>
        /// Shows the flyout without the settings pane: a Popup holds a Border the size of the
        /// window, and the flyout sits at its right edge. Taps on the Border outside the flyout
        /// dismiss it via _b_Tapped, which in turn leads to SettingsFlyout1_Unloaded closing the
        /// Popup.
        /// </summary>
        public void ShowCustom()
        {
            _p = new Popup();
            _b = new Border();

            // The edge transition makes the flyout slide in from the right when it becomes the
            // Border's child.
            _b.ChildTransitions = new TransitionCollection();
            _b.ChildTransitions.Add(new EdgeUIThemeTransition() { Edge = EdgeTransitionLocation.Right });
            // A transparent brush, unlike no brush, lets the Border receive taps across the whole
            // window while the page underneath stays visible.
            _b.Background = new SolidColorBrush(Colors.Transparent);
            // Window size is read once when the flyout is shown; the Border is not resized later.
            _b.Width = Window.Current.Bounds.Width;
            _b.Height = Window.Current.Bounds.Height;
            _b.Tapped += _b_Tapped;

            HorizontalAlignment = Windows.UI.Xaml.HorizontalAlignment.Right;
            _b.Child = this;
            _p.Child = _b;
            _p.IsOpen = true;

        }

        /// <summary>
        /// Removing the child unloads the flyout, and the Unloaded handler then closes the Popup.
        /// </summary>
        void _b_Tapped(Object sender, Windows.UI.Xaml.Input.TappedRoutedEventArgs e)
        {
            ((Border)sender).Child = null;
        }

        /// <summary>
        /// Fills the single text element of the ToastText01 template with the message and shows it
        /// through the app's toast notifier.
        /// </summary>
        private void ShowToastNotification(string myMessage)
        {
            XmlDocument toastXML = ToastNotificationManager.GetTemplateContent(ToastTemplateType.ToastText01);
            XmlNodeList elements = toastXML.GetElementsByTagName("text");
            elements[0].AppendChild(toastXML.CreateTextNode(myMessage));

            ToastNotificationManager.CreateToastNotifier().Show(new ToastNotification(toastXML));
        }

        public Options11()
        {
            this.InitializeComponent();
            try
            {
                // If background tasks are denied, a stored interval other than -1 is overwritten
                // with -1 and the refresh combo moves to index 7, its off position. A
                // denied-access exception from GetAccessStatus is swallowed and the stored
                // interval is kept.
                if (BackgroundExecutionManager.GetAccessStatus() == BackgroundAccessStatus.Denied && Iso.RefreshInterval != -1)
                {
                    Iso.RefreshInterval = -1;
                    Ignore = true;
                    cmbImageRefresh.SelectedIndex = 7;
                }
            }
            catch{}

            // The aspect ratio is stored directly as a combo index, so Iso.AspectRatio must match
            // the item order.
            cmbAspectRatio.SelectedIndex = Iso.AspectRatio;
            // Coverage percentages map to combo indices 0, 50, 60, 70, 80 → 0 to 4; any other
            // stored value leaves the combo's default selection in place.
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


            // Both -1 (denied) and 0 (off) show as index 7; 15, 30, 60, 180, 360, 720 and 1440 map
            // to indices 0 to 6, the inverse of the table in cmbImageRefresh_SelectionChanged.
            switch(Iso.RefreshInterval)
            {
                case -1: cmbImageRefresh.SelectedIndex = 7; break;
                case 0:  cmbImageRefresh.SelectedIndex = 7; break;
                case 15: cmbImageRefresh.SelectedIndex = 0; break;
                case 30: cmbImageRefresh.SelectedIndex = 1; break;
                case 60: cmbImageRefresh.SelectedIndex = 2; break;
                case 180: cmbImageRefresh.SelectedIndex = 3; break;
                case 360: cmbImageRefresh.SelectedIndex = 4; break;
                case 720: cmbImageRefresh.SelectedIndex = 5; break;
                case 1440: cmbImageRefresh.SelectedIndex = 6; break;
            }

            // Refresh notifications only apply when a refresh interval is chosen, so the toggle is
            // disabled at index 7.
            tglRefreshNotifications.IsEnabled = cmbImageRefresh.SelectedIndex == 7 ? false : true;

            // Favorites wins over random; anything else is treated as the custom search-result
            // source at index 2.
            if (Iso.TileIsFav)
                cmbSource.SelectedIndex = 0;
            else if (Iso.TileIsRandom)
                cmbSource.SelectedIndex = 1;
            else
            {
                // Item 2 is replaced by the saved label, for example a query plus its image count,
                // so the closed combo shows what the custom list holds.
                if (Iso.CustomLabel != string.Empty)
                    cmbSource.Items[2] = Iso.CustomLabel;
                cmbSource.SelectedIndex = 2;
            }

            // Recorded after the source selection so later reverts in cmbSource_SelectionChanged
            // go back to this choice.
            CMBSOURCE_CURRENT = cmbSource.SelectedIndex;


            tglStamp.IsOn = Iso.ShowInfoOnLockScreen;

            tglRefreshNotifications.IsOn = Iso.ShowToastLock;

            cmbCrop.SelectedIndex = Iso.LockScreenCrop;

            myToggle3.IsOn = Iso.NudityFilterOn;
            myToggleVC.IsOn = Iso.ViolenceFilterOn;
            tglReligious.IsOn = Iso.ReligiousFilterOn;
            tglPortrait.IsOn = Iso.PortraitFilterOn;
            tglPhoto.IsOn = Iso.PhotoFilterOn;
            // The toggle shows the inverse of LockScreenTrip; ToggleSwitchZ_Toggled inverts it
            // again when saving.
            myToggleZ.IsOn = Iso.LockScreenTrip ? false : true;
            myToggleLowQuality.IsOn = Iso.LowResFilterOn;
            myToggleY.IsOn = Iso.ShowToastNotifications;
            
            // The favorites count drives both the button label and whether clearing is allowed;
            // with 4 favorites the label reads "Clear favorites (4)".
            Iso.GetFavs();
            if (Iso.GetFavs().Count == 0)
            {
                lblClear.Text = "Clear favorites (0)";
                btnClear.IsEnabled = false;
            }
            else
            {
                lblClear.Text = "Clear favorites (" + Iso.GetFavs().Count + ")";
                btnClear.IsEnabled = true;
            }

            // From here on, control changes are user actions and the handlers act on them.
            Loaded = true;
        }

        private async void artInfo_Toggled(object sender, RoutedEventArgs e)
        {
            // Every guarded handler follows this pattern: during construction it returns at once,
            // and after a programmatic change it consumes the Ignore flag and returns without
            // saving.
            if (!Loaded || Ignore)
            {
                Ignore = false;
                return;
            }

            if (Iso.TileShowText)
            {
                // Keeps only the last five tile image IDs: with 8 IDs, Skip(3) leaves the newest
                // five; with 3 IDs, Skip(0) leaves all of them.
                Iso.TileImageIDs= Iso.TileImageIDs.Skip(Math.Max(0, Iso.TileImageIDs.Count() - 5)).ToList();
                await Iso.DeleteCrap();
            }
            // Templates are rebuilt whether or not the ID list was trimmed.
            await LiveTile.changeTemplates();
        }

        private async void ToggleSwitchX_Toggled(object sender, RoutedEventArgs e)
        {
            if (!Loaded || Ignore)
            {
                Ignore = false;
                return;
            }
            // When more than one tile image is held and the five-image mode is off, only the
            // newest ID is kept: [4, 9, 12] becomes [12]. Templates are changed before DeleteCrap
            // runs.
            if (Iso.TileImageIDs.Count > 1  && !Iso.TileFive)
            {
                List<int> ids = new List<int>();
                ids.Add(Iso.TileImageIDs.Last());
                Iso.TileImageIDs = ids;

                await LiveTile.changeTemplates();
                 await Iso.DeleteCrap();
            }
        }

        private void lbStartUp_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!Loaded)
                return;
        }

        private async void lbLiveTile_SelectionChanged(object sender, RoutedEventArgs e)
        {
        }

        private void ToggleSwitchY_Toggled(object sender, RoutedEventArgs e)
        {
            if (!Loaded || Ignore)
            {
                Ignore = false;
                return;
            }
            Iso.ShowToastNotifications = myToggleY.IsOn;
        }

        private void ToggleSwitchW_Toggled(object sender, RoutedEventArgs e)
        {
            if (!Loaded || Ignore)
            {
                Ignore = false;
                return;
            }
            Iso.ShowToastLock = tglRefreshNotifications.IsOn;
        }

        private void ToggleSwitchZ_Toggled(object sender, RoutedEventArgs e)
        {
            if (!Loaded || Ignore)
            {
                Ignore = false;
                return;
            }
            
            // Stored inverted, matching the constructor's reading of LockScreenTrip.
            Iso.LockScreenTrip = myToggleZ.IsOn ? false : true;
        }

        private async void tglReligious_Toggled(object sender, RoutedEventArgs e)
        {
            if (!Loaded  || Ignore)
            {
                Ignore = false;
                return;
            }

            // The setting is saved before the check, so a refresh started below already sees the
            // new filter.
            Iso.ReligiousFilterOn = tglReligious.IsOn;

            // Only switching the filter on can make the current tile content unacceptable;
            // switching it off changes nothing shown until the next refresh.
            if (tglReligious.IsOn)
            {
                bool state = false;
                WhiteList doc = new WhiteList();
                // Looks for any currently shown tile image in the religious set; one match is
                // enough to trigger a reset.
                foreach (int id in Iso.TileImageIDs)
                {
                    if (doc.ReligiousImages.Contains(id))
                    {
                        state = true;
                        break;
                    }
                }

                // After clearing the tile, the full refresh runs when the lock screen is on, the
                // live-tile-only refresh when it is off, and neither if both flags are false.
                if (state)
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
        /// Same flow as tglReligious_Toggled, checked against WhiteList.PortraitImages.
        /// </summary>
        private async void tglPortrait_Toggled(object sender, RoutedEventArgs e)
        {
            if (!Loaded || Ignore)
            {
                Ignore = false;
                return;
            }

            Iso.PortraitFilterOn = tglPortrait.IsOn;

            if (tglPortrait.IsOn)
            {
                bool state = false;
                WhiteList doc = new WhiteList();
                foreach (int id in Iso.TileImageIDs)
                {
                    if (doc.PortraitImages.Contains(id))
                    {
                        state = true;
                        break;
                    }
                }

                if (state)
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
        /// Same flow as tglReligious_Toggled, checked against WhiteList.PhotoImages.
        /// </summary>
        private async void tglPhoto_Toggled(object sender, RoutedEventArgs e)
        {
            if (!Loaded || Ignore)
            {
                Ignore = false;
                return;
            }

            Iso.PhotoFilterOn = tglPhoto.IsOn;

            if (tglPhoto.IsOn)
            {
                bool state = false;
                WhiteList doc = new WhiteList();
                foreach (int id in Iso.TileImageIDs)
                {
                    if (doc.PhotoImages.Contains(id))
                    {
                        state = true;
                        break;
                    }
                }

                if (state)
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
        /// Same flow as tglReligious_Toggled, checked against WhiteList.NudeImages.
        /// </summary>
        private async void ToggleSwitch3_Toggled(object sender, RoutedEventArgs e)
        {
            if (!Loaded || Ignore)
            {
                Ignore = false;
                return;
            }

            Iso.NudityFilterOn = myToggle3.IsOn;

            if (myToggle3.IsOn)
            {
                bool state = false;
                WhiteList doc = new WhiteList();
                foreach (int id in Iso.TileImageIDs)
                {
                    if (doc.NudeImages.Contains(id))
                    {
                        state = true;
                        break;
                    }
                }

                if (state)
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
        /// Dialog command that sends the user back to the system settings pane.
        /// </summary>
        private void CommandInvokedHandler(IUICommand command)
        {
            SettingsPane.Show(); //switch back
        }

        /// <summary>
        /// Dialog command that opens the system page where background apps are allowed.
        /// </summary>
        private async void CommandInvokedHandler45(IUICommand command)
        {
            await Windows.System.Launcher.LaunchUriAsync(new Uri("ms-settings:privacy-backgroundapps"));
        }

        /// <summary>
        /// Dialog command that opens the Options settings flyout.
        /// </summary>
        private void CommandInvokedHandler2(IUICommand command)
        {
            Options a = new Options();
            a.Show();
        }

        /// <summary>
        /// Maps the refresh combo to Iso.RefreshInterval after a background-access check. Example
        /// with access allowed: picking index 2 stores 60 and registers the task; picking 7 when 60
        /// was stored leaves the switch untouched and then stores 0, while a stored -1 stays -1.
        /// </summary>
        private async void cmbImageRefresh_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
           if (!Loaded || Ignore)
            {
                Ignore = false;
                return;
            }


            try
            {
                // Only a non-off choice needs background access; choosing index 7 while denied
                // goes straight through.
                if (BackgroundExecutionManager.GetAccessStatus() == BackgroundAccessStatus.Denied)
                {
                    if (cmbImageRefresh.SelectedIndex != 7)
                    {
                        // Ignore covers the selection change made on the next line, and -1 is
                        // saved first so the stored state is already "denied" whatever the user
                        // does in the dialog.
                        Ignore = true;
                        Iso.RefreshInterval = -1;
                        cmbImageRefresh.SelectedIndex = 7;
                        

                        // The wording omits the Live Tile when MyData.IsWindows11 is true.
                        MessageDialog msg = new MessageDialog(MyData.IsWindows11 ? "This app does not have permssion to run as a background process which is required to periodically change the Lock Screen images. You’ll need to go to the background apps settings to grant it permission." : "This app does not have permssion to run as a background process which is required to periodically change the Lock Screen / Live Tile images. You’ll need to go to the background apps settings to grant it permission.", "Background Process Disabled");
                        msg.Commands.Add(new UICommand("Background Apps", new UICommandInvokedHandler(this.CommandInvokedHandler45)));
                        msg.Commands.Add(new UICommand("Close"));
                        msg.DefaultCommandIndex = 0;

                        // Execution continues after the dialog closes. The combo is now at 7, and
                        // the code below keeps the -1 just stored.
                        await msg.ShowAsync();
                    }
                }
            }
            catch { }


            // Index 7 disables refresh notifications, mirroring the constructor.
            if (cmbImageRefresh.SelectedIndex == 7)
                tglRefreshNotifications.IsEnabled = false;
            else
                tglRefreshNotifications.IsEnabled = true;

            // Inverse of the constructor's table; index 7 and -1 fall to default and leave the
            // stored value for the check below.
            switch (cmbImageRefresh.SelectedIndex)
            {
                case 0: Iso.RefreshInterval = 15; break;
                case 1: Iso.RefreshInterval = 30; break;
                case 2: Iso.RefreshInterval = 60; break;
                case 3: Iso.RefreshInterval = 180; break;
                case 4: Iso.RefreshInterval = 360; break;
                case 5: Iso.RefreshInterval = 720; break;
                case 6: Iso.RefreshInterval = 1440; break;
                default: break;//-1
            }

            // Any real interval registers the periodic task; at index 7 the value becomes 0 (off)
            // unless it is -1, which keeps the denied state visible at the next load.
            if (cmbImageRefresh.SelectedIndex != 7)
                PeriodicTaskAgent.RegisterBackgroundTask();
            else if (Iso.RefreshInterval != -1)
                Iso.RefreshInterval = 0;
        }

        private void cmbImageRefresh_DropDownClosed(object sender, object e)
        {
        }

        private void cmbImageRefresh_DropDownOpened(object sender, object e)
        {
        }

     

        /// <summary>
        /// While the list is open, item 2 shows the generic "Current search results" instead of the
        /// saved label.
        /// </summary>
        private void lbLiveTile_DropDownOpened(object sender, object e)
        {
            cmbSource.Items[2] = "Current search results";
        }

        /// <summary>
        /// When the custom source is active, the saved label comes back and item 2 is selected
        /// again; with favorites or random active, item 2 keeps the generic text.
        /// </summary>
        private void lbLiveTile_DropDownClosed(object sender, object e)
        {
            if (Iso.TileIsFav || Iso.TileIsRandom)
                return;

            if (Iso.CustomLabel != string.Empty)
            {
                // Replacing the item may raise SelectionChanged, which would consume this flag.
                Ignore = true;
                cmbSource.Items[2] = Iso.CustomLabel;
                // Raised again so the SelectedIndex assignment below is also skipped by
                // cmbSource_SelectionChanged.
                Ignore = true; //this can cause it to be changed 
                cmbSource.SelectedIndex = 2;
            }
              
        }

        /// <summary>
        /// Confirmation dialog: Ok runs OkBtnClick, and Cancel has no handler, so it only
        /// dismisses.
        /// </summary>
        private async void btnClearFavs_Click(object sender, RoutedEventArgs e)
        {

            var dialog = new MessageDialog("Are you sure you want to clear your favorites list?", "Remove All Favorites");
            UICommand yesCommand = new UICommand("Ok");
            yesCommand.Invoked = OkBtnClick;
            dialog.Commands.Add(yesCommand);
            UICommand noCommand = new UICommand("Cancel");
            dialog.Commands.Add(noCommand);

            await dialog.ShowAsync();
        }

        /// <summary>
        /// Called from outside the flyout to keep the button in step with the favorites count; 0
        /// disables the button, 3 gives "Clear favorites (3)" and enables it.
        /// </summary>
        public void ChangeFavButton(int numberFavs)
        {
            btnClear.IsEnabled = numberFavs > 0 ? true : false;
            lblClear.Text = "Clear favorites (" + numberFavs + ")";
        }

        /// <summary>
        /// Clears favorites everywhere they are held: flyout label, in-memory lookup, search strip
        /// button, art strip bullets, stored favorites, open art and info boxes, then the tile and
        /// lock screen images when favorites were their source.
        /// </summary>
        private async void OkBtnClick(IUICommand command)
        {
            lblClear.Text = "Clear favorites (0)";
            btnClear.IsEnabled = false;
            // The in-memory favorites are emptied before Iso.ClearFavs so the UI updates below
            // already see none.
            MyData.LookUp[MyData.MyFavorites].Clear();
            MyData.MyMainPage.MySearchStrip.btnShowFavoritesIsEnabled = false;

            // Resets the favorite bullet on every loaded art strip; ArtStrips may still be null.
            if (MyData.ArtStrips != null)
            {
                 foreach (KeyValuePair<int, ArtStrip> kvp in MyData.ArtStrips)
                {
                        kvp.Value.ChangeBulletToNormal();    
                }
            }

            Iso.ClearFavs();

            // The art box only changes when its current work is a favorite, while the info box is
            // told to drop its favorite mark whenever it exists.
            if (MyData.MyArtBox != null && MyData.MyArtBox._MyWorkOfArt.IsFav())
            {
                MyData.MyArtBox.RemoveAsFav();
            }

            if (MyData.MyInfoBox != null)
            {
                MyData.MyInfoBox.RemoveAsFav();
            }

            // Stored images that came from favorites are removed so nothing from the cleared list
            // keeps showing.
            if (Iso.TileIsFav)
            {
                LiveTile.ClearImageLiveTileStorage();
            }

            if (Iso.LockScreenIsFav)
            {
                LiveTile.ClearImageLockScreenStorage();
            }

            // If the lock screen used favorites, the full refresh runs and the tile-only refresh
            // is skipped; otherwise a favorites tile gets the tile-only refresh.
            if (Iso.LockScreenIsFav)
                await LiveTile.Refresh(RefreshType.Begin);
            else if(Iso.TileIsFav)
                await LiveTile.Refresh(RefreshType.BeginLIVETILE);

        }

        /// <summary>
        /// Opens the system lock screen settings page.
        /// </summary>
        private async void Button_Click(object sender, RoutedEventArgs e)
        {
            await Windows.System.Launcher.LaunchUriAsync(new Uri("ms-settings:lockscreen"));
        }

        /// <summary>
        /// Same confirmation as btnClearFavs_Click, for the tap event.
        /// </summary>
        private async void btnClear_Tapped(object sender, TappedRoutedEventArgs e)
        {
            var dialog = new MessageDialog("Are you sure you want to clear your favorites list?", "Remove All Favorites");
            UICommand yesCommand = new UICommand("Ok");
            yesCommand.Invoked = OkBtnClick;
            dialog.Commands.Add(yesCommand);
            UICommand noCommand = new UICommand("Cancel");
            dialog.Commands.Add(noCommand);

            await dialog.ShowAsync();
        }

        private void lbLiveTile_Tapped(object sender, TappedRoutedEventArgs e)
        {
        }

        /// <summary>
        /// Turns a typed letter or digit into a search: the flyout closes and the character goes to
        /// the main page's search charm.
        /// </summary>
        private void StackPanel_KeyDown(object sender, KeyRoutedEventArgs e)
         {
            // The flyout hides on every key, even those that the switch below returns on without
            // searching.
            this.Hide();


            string c;



            // Letters keep the lowercased key name, VirtualKey.G giving "g"; digit keys are given
            // their character because their names read "number0" to "number9".
            c = e.Key.ToString().ToLower();
            switch (e.Key)
            {
                case VirtualKey.Number0: c = "0"; break;
                case VirtualKey.Number1: c = "1"; break;
                case VirtualKey.Number2: c = "2"; break;
                case VirtualKey.Number3: c = "3"; break;
                case VirtualKey.Number4: c = "4"; break;
                case VirtualKey.Number5: c = "5"; break;
                case VirtualKey.Number6: c = "6"; break;
                case VirtualKey.Number7: c = "7"; break;
                case VirtualKey.Number8: c = "8"; break;
                case VirtualKey.Number9: c = "9"; break;
                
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
                    break; 
                // Any key other than A to Z and the top-row digits ends the handler without a
                // search.
                default:
                    return;
            }

            // isTheShiftStateDown holds whether Caps Lock is locked and isTheShiftStateUp whether
            // Shift is held; either one uppercases the letter, so Shift+B sends "B" and a digit
            // such as "3" is unchanged.
            bool isTheShiftStateDown = Windows.UI.Core.CoreWindow.GetForCurrentThread().GetKeyState(Windows.System.VirtualKey.CapitalLock) == Windows.UI.Core.CoreVirtualKeyStates.Locked;
            bool isTheShiftStateUp = (Windows.UI.Core.CoreWindow.GetForCurrentThread().GetKeyState(Windows.System.VirtualKey.Shift) & Windows.UI.Core.CoreVirtualKeyStates.Down) == Windows.UI.Core.CoreVirtualKeyStates.Down;
            MyData.MyMainPage.invokeSearchCharm((isTheShiftStateUp || isTheShiftStateDown ? c.ToUpper(): c) );
        }

        /// <summary>
        /// Same flow as tglReligious_Toggled, checked against WhiteList.ViolentImages.
        /// </summary>
        private async void myToggleVC_Toggled(object sender, RoutedEventArgs e)
        {
            if (!Loaded || Ignore)
            {
                Ignore = false;
                return;
            }

            Iso.ViolenceFilterOn = myToggleVC.IsOn;

            if (myToggleVC.IsOn)
            {
                bool state = false;
                WhiteList doc = new WhiteList();
                foreach(int id in Iso.TileImageIDs)
                {
                    if (doc.ViolentImages.Contains(id))
                    {
                        state = true;
                        break;
                    }
                }

                if (state)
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
        /// Redraws the current lock screen image so the info stamp appears or disappears at once.
        /// </summary>
        private async void myToggleStamp_Toggled(object sender, RoutedEventArgs e)
        {
            if (!Loaded || Ignore)
            {
                Ignore = false;
                return;
            }

            Iso.ShowInfoOnLockScreen = tglStamp.IsOn;
            await LiveTile.Refresh(RefreshType.BeginLOCKSCREEN, Iso.LockScreenImageID);

        }

        /// <summary>
        /// Only saved; no refresh is started here.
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
        /// Maps cmbSource's index to a refresh interval after the same background-access check as
        /// cmbImageRefresh_SelectionChanged.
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
                // When access is denied and index 7 is not selected, -1 is stored, cmbSource moves
                // to 7 under Ignore, and the dialog offers the background apps settings page.
                if (BackgroundExecutionManager.GetAccessStatus() == BackgroundAccessStatus.Denied && cmbSource.SelectedIndex != 7)
                {
                    Ignore = true;
                    Iso.RefreshInterval = -1;
                    cmbSource.SelectedIndex = 7;

                    MessageDialog msg = new MessageDialog("This app does not have permssion to run as a background process which is required to periodically change the Lock Screen images. You’ll need to go to the background apps settings to grant it permission.", "Background Process Disabled");
                    msg.Commands.Add(new UICommand("Background Apps", new UICommandInvokedHandler(this.CommandInvokedHandler45)));
                    msg.Commands.Add(new UICommand("Close"));
                    msg.DefaultCommandIndex = 0;

                    await msg.ShowAsync();
                }
            }
            catch { }

            // Indices 0 to 6 store 15 to 1440 and fall through to task registration; index 7
            // stores 0 and returns before registering.
            switch (cmbSource.SelectedIndex)
            {
                case 0: Iso.RefreshInterval = 15; break;
                case 1: Iso.RefreshInterval = 30; break;
                case 2: Iso.RefreshInterval = 60; break;
                case 3: Iso.RefreshInterval = 180; break;
                case 4: Iso.RefreshInterval = 360; break;
                case 5: Iso.RefreshInterval = 720; break;
                case 6: Iso.RefreshInterval = 1440; break;
                case 7:
                    Iso.RefreshInterval = 0;
                    return;
            }

            PeriodicTaskAgent.RegisterBackgroundTask();
        }

        /// <summary>
        /// Same label restore as lbLiveTile_DropDownClosed, including the doubled Ignore for the
        /// item replacement and the reselection.
        /// </summary>
        private void lbImageRefresh_DropDownClosed(object sender, object e)
        {
            if (Iso.TileIsFav || Iso.TileIsRandom)
                return;

            if (Iso.CustomLabel != string.Empty)
            {
                Ignore = true;
                cmbSource.Items[2] = Iso.CustomLabel;
                Ignore = true; //this can cause it to be changed 
                cmbSource.SelectedIndex = 2;
            }
        }

        /// <summary>
        /// Same generic label as lbLiveTile_DropDownOpened while the list is open.
        /// </summary>
        private void lbImageRefresh_DropDownOpened(object sender, object e)
        {
            cmbSource.Items[2] = "Current search results";
        }

        /// <summary>
        /// Switches the tile and lock screen image source among favorites, random art and the
        /// current search results, tells the user what will happen, then clears the old tile images
        /// and restarts the refresh. A custom list with nothing usable in it puts the previous
        /// source back and stops without resetting anything.
        /// </summary>
        private async void cmbSource_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!Loaded || Ignore)
            {
                Ignore = false;
                return;
            }

            // Index -1 can occur while item 2's content is being replaced, and it is not kept as a
            // restore point.
            if (cmbSource.SelectedIndex != -1)
            { 
                CMBSOURCE_CURRENT = cmbSource.SelectedIndex;
            }

            switch (cmbSource.SelectedIndex)
            {
                case -1: return;
                // Favorites: the custom ID list is dropped so it no longer takes part.
                case 0:
                    Iso.TileIsFav = true;
                    Iso.TileCustomSourceIDs = null;
                    break;

                // Random: favorites are turned off and the custom list dropped.
                case 1:
                     Iso.TileIsFav = false;
                    Iso.TileCustomSourceIDs = null;
                    break;
                // Custom: the IDs of every work in every shown gallery are collected and kept only
                // if they are in the whitelist.
                case 2:
                    List<int> TempList = new List<int>();
                    List<int> PreFiltered = new List<int>();

                    bool wasbroken = false;
                    // No galleries to read means there are no search results; both lists stay
                    // empty and the "No Search Results" message is chosen below.
                    if (MyData.GalleriesToShow == null || MyData.GalleriesToShow.Count == 0)
                    {
                        wasbroken = true;
                    }
                    else
                    {
                        foreach(KeyValuePair<string, List<WorkOfArt>> kvp in MyData.GalleriesToShow)
                         foreach(WorkOfArt woa in kvp.Value)
                        {
                            TempList.Add(woa.ID);
                        }

                        // Drops IDs outside the whitelist; if none remain, the "Low Quality
                        // Images" message is chosen below.
                        TempList = TempList.Intersect(MyData.WhiteListImages()).ToList();  //fixes issue 
                         
                        // Each enabled category filter removes its set in turn; PreFiltered only
                        // decides whether anything usable is left, and TempList is what gets
                        // saved.
                        PreFiltered = Iso.NudityFilterOn ? TempList.Except(new WhiteList().NudeImages).ToList() : TempList;
                        PreFiltered = Iso.ViolenceFilterOn ? PreFiltered.Except(new WhiteList().ViolentImages).ToList() : PreFiltered; 
                        PreFiltered = Iso.PortraitFilterOn ? PreFiltered.Except(new WhiteList().PortraitImages).ToList() : PreFiltered; 
                        PreFiltered = Iso.ReligiousFilterOn ? PreFiltered.Except(new WhiteList().ReligiousImages).ToList() : PreFiltered; 
                        PreFiltered = Iso.PhotoFilterOn ? PreFiltered.Except(new WhiteList().PhotoImages).ToList() : PreFiltered;
                    }

                    // Runs after the filter pass, so it affects only the saved list and its count
                    // in the label.
                    MyData.RemoveDupes(ref TempList);


                    if (PreFiltered.Count > 0)
                    {
                        Iso.TileCustomSourceIDs = TempList;
                        // The label is the main page's query text followed by the count, for
                        // example the query and " (12)" for 12 IDs, and it is shown as item 2
                        // under Ignore.
                        Iso.CustomLabel = MyData.MyMainPage._MyQuery +" (" + TempList.Count + ")";

                        Ignore = true; //this can cause it to be changed 
                        cmbSource.Items[2] = Iso.CustomLabel;
                    }
                    else
                    {
                        // Nothing usable remains, so the combo goes back to favorites or random
                        // under Ignore, and CMBSOURCE_CURRENT is kept in step with it.
                        if (Iso.TileIsFav)
                        {
                            Ignore = true;
                            cmbSource.SelectedIndex = CMBSOURCE_CURRENT = 0;
                        }
                        else if (Iso.TileIsRandom)
                        {
                            Ignore = true;
                            cmbSource.SelectedIndex = CMBSOURCE_CURRENT = 1;
                        } 

                        // Messages are checked in order: no galleries, then nothing left after the
                        // whitelist, then nothing left after the category filters.
                        if (wasbroken)
                        {
                            MyData.ShowMessage("No Search Results", "There's nothing for your Lock Screen to cycle.");
                        }
                        else if (TempList.Count == 0)
                        {
                            MyData.ShowMessage("Low Quality Images", "Your Lock Screen won't cycle the image(s).");
                        }
                        else if (PreFiltered.Count == 0)
                        {
                            MyData.ShowMessage("Check your filters", "There's nothing for your Lock Screen to cycle.");
                        }
                        // Returns before the notices and reset below, so the tile and stored
                        // source stay as they were.
                        return;
                    }

                    break;
            }

            // With the lock screen off, the notices talk about the Live Tile. Only the first
            // matching case in each chain shows a message, with the connection check ahead of the
            // empty-favorites check.
            if (Iso.LockScreenOff)
            {
                // Denied access: random and favorites explain that no periodic updates happen, and
                // the dialog's button reopens the settings pane.
                if (BackgroundExecutionManager.GetAccessStatus() == BackgroundAccessStatus.Denied)
                {
                    if (!MyData.IsInternet)
                    {
                        MyData.ShowMessage("No Internet Connection", "Your Live Tile won't update until your device can connect to the Internet.");
                    }
                    else if (Iso.TileIsFav && Iso.GetFavs().Count == 0)
                    {
                        MyData.ShowMessage("Live Tile - No Favorites", "No Favorites to show yet, but add some and you'll see them on the Live Tile.");
                    }
                    else if (Iso.TileIsRandom)
                    {
                        MessageDialog msg = new MessageDialog("The Live Tile will now display a random artwork. It won't update perdiodically since it does not have permission to run as a background process. To grant this app permission, go to Settings Pane -> Permissions -> Lock Screen Toggle.", "Live Tile - Random Art");
                        msg.Commands.Add(new UICommand("Settings Pane", new UICommandInvokedHandler(this.CommandInvokedHandler)));
                        msg.Commands.Add(new UICommand("Close"));
                        msg.DefaultCommandIndex = 0;
                        await msg.ShowAsync();
                    }
                    else if (Iso.TileIsFav)
                    {
                        MessageDialog msg = new MessageDialog("The Live Tile will now display your most recent favorite artwork. It won't update perdiodically since it does not have permission to run as a background process. To grant this app permission, go to Settings Pane -> Permissions -> Lock Screen Toggle.", "Live Tile - Favorites");
                        msg.Commands.Add(new UICommand("Settings Pane", new UICommandInvokedHandler(this.CommandInvokedHandler)));
                        msg.Commands.Add(new UICommand("Close"));
                        msg.DefaultCommandIndex = 0;
                        await msg.ShowAsync();
                    }
                }
                else 
                {
                    // Allowed access: a dialog appears only when no interval is set, and its
                    // button opens the Options flyout where a rate can be picked.
                    if (!MyData.IsInternet)
                    {
                        MyData.ShowMessage("No Internet Connection", "Your Live Tile won't update until your device can connect to the Internet.");
                    }
                    else if (Iso.TileIsFav && Iso.GetFavs().Count == 0)
                    {
                        MyData.ShowMessage("Live Tile - No Favorites", "No Favorites to show yet, but add some and you'll see them on the Live Tile.");
                    }
                    else if (Iso.TileIsRandom)
                    {
                         // A stored -1 is normalised to 0 here, so the denied marker does not
                         // survive once access is allowed.
                         if (Iso.RefreshInterval <= 0)
                        {
                            Iso.RefreshInterval = 0;
                            MessageDialog msg = new MessageDialog("The Live Tile will now display a random artwork. If you want the Live Tile to update periodically please select an Image Refresh Rate from the Settings Pane.", "Live Tile - Random Artwork");
                            msg.Commands.Add(new UICommand("Settings Pane", new UICommandInvokedHandler(this.CommandInvokedHandler2)));
                            msg.Commands.Add(new UICommand("Close"));
                            msg.DefaultCommandIndex = 0;
                            await msg.ShowAsync();
                        }
                    }
                    else if (Iso.TileIsFav)
                    {
                        if (Iso.RefreshInterval <= 0)
                        {
                            Iso.RefreshInterval = 0;
                            // Favorites and custom sources also start a new image history, so
                            // earlier images are not excluded from the new list.
                            Iso.ImageHistory = new List<int>();
                            
                            MessageDialog msg = new MessageDialog("The Live Tile will now display your most recent favorite artwork. If you want the Live Tile to update periodically please select an Image Refresh Rate from the Settings Pane.", "Live Tile - Favorites");
                            msg.Commands.Add(new UICommand("Settings Pane", new UICommandInvokedHandler(this.CommandInvokedHandler2)));
                            msg.Commands.Add(new UICommand("Close"));
                            msg.DefaultCommandIndex = 0;
                        await msg.ShowAsync();
                        }
                    }
                    else if (Iso.TileIsCustom) //custom list
                    {
                        if (Iso.RefreshInterval <= 0)
                        {
                            Iso.RefreshInterval = 0;
                            Iso.ImageHistory = new List<int>();
                            
                            MessageDialog msg = new MessageDialog("The Live Tile will now display an image from your current search results. If you want the Live Tile to update periodically please select an Image Refresh Rate from the Settings Pane.", "Live Tile - Current Search Results");
                            msg.Commands.Add(new UICommand("Settings Pane", new UICommandInvokedHandler(this.CommandInvokedHandler2)));
                            msg.Commands.Add(new UICommand("Close"));
                            msg.DefaultCommandIndex = 0;
                        await msg.ShowAsync();
                        }
                    }
                }

                #region condition
                // Reset before the refresh: the shared toggles are disabled, stored tile images
                // and the tile ID list are emptied, and the tile updater is cleared so no old
                // image stays on the Live Tile.
                MyData.myToggle_IsEnabled = false;
                MyData.lpLockScreen_IsEnabled = false;
                MyData.lpLiveTile_IsEnabled = false;
                LiveTile.ClearImageLiveTileStorage(); //smackme to get rid of old images
                Iso.TileImageIDs = new List<int>();

                Windows.UI.Notifications.TileUpdateManager.CreateTileUpdaterForApplication().Clear();

                // Restarts the refresh that matches the lock screen setting for the new source.
                if (Iso.LockScreenOn)
                    await LiveTile.Refresh(RefreshType.Begin);
                else if (Iso.LockScreenOff)
                    await LiveTile.Refresh(RefreshType.BeginLIVETILE);
                #endregion
            }
            else  //lockscreen...
            {
                // The lock screen is not off: the same notices are shown, worded for the lock
                // screen when access is allowed.
                if (BackgroundExecutionManager.GetAccessStatus() == BackgroundAccessStatus.Denied)
                {
                    if (!MyData.IsInternet)
                    {
                        MyData.ShowMessage("No Internet Connection", "Your Live Tile won't update until your device can connect to the Internet.");
                    }
                    else if (Iso.TileIsFav && Iso.GetFavs().Count == 0)
                    {
                        MyData.ShowMessage("Live Tile - No Favorites", "No Favorites to show yet, but add some and you'll see them on the Live Tile.");
                    }
                    else if (Iso.TileIsRandom)
                    {
                        MessageDialog msg = new MessageDialog("The Live Tile will now display a random artwork. It won't update perdiodically since it does not have permission to run as a background process. To grant this app permission, go to Settings Pane -> Permissions -> Lock Screen Toggle.", "Live Tile - Random Art");
                        msg.Commands.Add(new UICommand("Settings Pane", new UICommandInvokedHandler(this.CommandInvokedHandler)));
                        msg.Commands.Add(new UICommand("Close"));
                        msg.DefaultCommandIndex = 0;
                        await msg.ShowAsync();
                    }
                    else if (Iso.TileIsFav)
                    {
                        MessageDialog msg = new MessageDialog("The Live Tile will now display your most recent favorite artwork. It won't update perdiodically since it does not have permission to run as a background process. To grant this app permission, go to Settings Pane -> Permissions -> Lock Screen Toggle.", "Live Tile - Favorites");
                        msg.Commands.Add(new UICommand("Settings Pane", new UICommandInvokedHandler(this.CommandInvokedHandler)));
                        msg.Commands.Add(new UICommand("Close"));
                        msg.DefaultCommandIndex = 0;
                        await msg.ShowAsync();
                    }
                    
                }
                else 
                {
                        if (!MyData.IsInternet)
                        {
                            MyData.ShowMessage("No Internet Connection", "Your Lock Screen won't update until your device can connect to the Internet.");
                        }
                        else if (Iso.TileIsFav && Iso.GetFavs().Count == 0)
                        {
                            MyData.ShowMessage("Lock Screen - No Favorites", "No Favorites to show yet, but add some and you'll see them on the Lock Screen.");
                        }
                        else if (Iso.TileIsRandom)
                        {
                            if (Iso.RefreshInterval <= 0)
                            {
                                Iso.RefreshInterval = 0;
                                MessageDialog msg = new MessageDialog("The Lock Screen will now display a random artwork. If you want the Lock Screen to update periodically please select an Image Refresh Rate from the Settings Pane.", "Lock Screen- Random Artwork");
                                msg.Commands.Add(new UICommand("Settings Pane", new UICommandInvokedHandler(this.CommandInvokedHandler2)));
                                msg.Commands.Add(new UICommand("Close"));
                                msg.DefaultCommandIndex = 0;
                                await msg.ShowAsync();
                            }
                        }
                        else if (Iso.TileIsFav)
                        {
                            if (Iso.RefreshInterval <= 0)
                            {
                                Iso.RefreshInterval = 0;
                                Iso.ImageHistory = new List<int>();
                                
                                MessageDialog msg = new MessageDialog("The Lock Screen will now display your most recent favorite artwork. If you want the Lock Screen to update periodically please select an Image Refresh Rate from the Settings Pane.", "Lock Screen - Favorites");
                                msg.Commands.Add(new UICommand("Settings Pane", new UICommandInvokedHandler(this.CommandInvokedHandler2)));
                                msg.Commands.Add(new UICommand("Close"));
                                msg.DefaultCommandIndex = 0;
                                await msg.ShowAsync();
                            }
                        }
                        else if (Iso.TileIsCustom) //custom list
                        {
                            if (Iso.RefreshInterval <= 0)
                            {
                                Iso.RefreshInterval = 0;
                                Iso.ImageHistory = new List<int>();
                                
                                MessageDialog msg = new MessageDialog("The Lock Screen will now display an image from your current search results. If you want the Lock Screen to update periodically please select an Image Refresh Rate from the Settings Pane.", "Lock Screen - Current Search Results");
                                msg.Commands.Add(new UICommand("Settings Pane", new UICommandInvokedHandler(this.CommandInvokedHandler2)));
                                msg.Commands.Add(new UICommand("Close"));
                                msg.DefaultCommandIndex = 0;
                                await msg.ShowAsync();
                            }
                        }
                }
                // Same reset as the branch above.
                MyData.myToggle_IsEnabled = false;
                MyData.lpLockScreen_IsEnabled = false;
                MyData.lpLiveTile_IsEnabled = false;
                LiveTile.ClearImageLiveTileStorage(); //smackme to get rid of old images
                Iso.TileImageIDs = new List<int>();

                Windows.UI.Notifications.TileUpdateManager.CreateTileUpdaterForApplication().Clear();

                // Only the full refresh is started here, and only when the lock screen is on.
                if (Iso.LockScreenOn)
                    await LiveTile.Refresh(RefreshType.Begin);
            }


        }

        /// <summary>
        /// Saves the crop choice and redraws the current lock screen image with it; this handler
        /// has no Loaded or Ignore guard.
        /// </summary>
        private async void cmbCrop_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Iso.LockScreenCrop = cmbCrop.SelectedIndex;
            await LiveTile.Refresh(RefreshType.BeginLOCKSCREEN, Iso.LockScreenImageID);
        }

        private void ToggleSwitch_Toggled(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Inverse of the constructor's table: indices 0 to 4 store 0, 50, 60, 70, 80, and any
        /// other index keeps the stored value.
        /// </summary>
        private async void cmbCoverageFilter_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cmbCoverageFilter.SelectedIndex == 0)
                Iso.CoverageFilter = 0;
            else if (cmbCoverageFilter.SelectedIndex == 1)
                Iso.CoverageFilter = 50;
            else if (cmbCoverageFilter.SelectedIndex == 2)
                Iso.CoverageFilter = 60;
            else if (cmbCoverageFilter.SelectedIndex == 3)
                Iso.CoverageFilter = 70;
            else if (cmbCoverageFilter.SelectedIndex == 4)
                Iso.CoverageFilter = 80;

            // Redraws the current lock screen image so the new coverage value takes effect at
            // once.
            await LiveTile.Refresh(RefreshType.BeginLOCKSCREEN, Iso.LockScreenImageID);

        }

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
        /// Picks the aspect-ratio item that matches the full-screen window. The window must be full
        /// screen for its bounds to describe the display.
        /// </summary>
        private void Button_Tapped(object sender, TappedRoutedEventArgs e)
        {
            if (!ApplicationView.GetForCurrentView().IsFullScreen)
            {
                MyData.ShowMessage("App is not Full Screen ", "Please make the app full screen then try again.");
                return;
            }

            Rect r = Window.Current.Bounds;
            double height = r.Height;
            double width = r.Width;

            // Example: 1500 × 1000 gives 1.5 and index 1; 2560 × 1080 gives about 2.370 and index
            // 3; 1920 × 1080 gives about 1.778, matches neither string, is not above 2.2, and gets
            // index 0.
            double ratio = width/ height;


            int newindex;

            // Rounding to three places and formatting with the invariant culture makes the text
            // comparison locale-independent, with "." always used as the decimal separator.
            if (Math.Round(ratio, 3).ToString(CultureInfo.InvariantCulture) == "1.5")
                newindex = 1; 
            else if (Math.Round(ratio, 3).ToString(CultureInfo.InvariantCulture) == "1.896")
                newindex = 2; 
            else if (ratio > 2.2)
                newindex = 3; 
            else
                newindex = 0;

            // Nothing is saved when the detected ratio is already selected.
            if (cmbAspectRatio.SelectedIndex == newindex)
                return;

            // Ignore makes cmbAspectRatio_SelectionChanged skip this change, so the value is saved
            // explicitly below instead.
            Ignore = true;
            cmbAspectRatio.SelectedIndex = newindex;

            Iso.AspectRatio = cmbAspectRatio.SelectedIndex;
        }

        private async void tglCrop_Toggled(object sender, RoutedEventArgs e)
        {
        }
    }
}
