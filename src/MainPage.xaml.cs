/*
 * Runs the main screen of a map-based art search. A query goes through searchEntered, which backs
 * up the current results, lets Search refill the shared MyData.GalleriesToShow, and either
 * restores the backup or rebuilds the results through populateTaskpane and setMapView. The gallery
 * strips, art strips, numbered pins and the single info box, art box, name plate and place marker
 * are all tied together through shared MyData state (SelectedStrip, MySelectedPin, MyInfoBox,
 * MyArtBox). Tap handlers on pins, strips and the map update that state, and the size-change
 * handlers rebuild whichever overlay is showing. Network, roaming-data and orientation events keep
 * the dialogs, favourites and slideshow image in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Windows.Devices.Geolocation;
using Windows.Foundation;
using Windows.Networking.Connectivity;
using Windows.Storage;
using Windows.System;
using Windows.UI.Core;
using Windows.UI.Notifications;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media.Imaging;
using Bing.Maps;

namespace Eldelia
{
    /// <summary>
    /// An empty page that can be used on its own or navigated to within a Frame.
    /// </summary>
    public sealed partial class MainPage : Page
    {
        /// <summary>
        /// Locations of the current result pins, which setMapView fits the map to. It is null until
        /// the first search, and myMap_SizeChanged uses that to choose between fitting the map and
        /// the default view. searchEntered replaces it with an empty collection and
        /// populateTaskpane fills it.
        /// </summary>
        private LocationCollection _MyLocCol;
        /// <summary>
        /// Query history in order. A query is appended only for a new search that differs from the
        /// latest entry, and the back button is enabled once there are at least two entries.
        /// </summary>
        public List<String> _PreviousSearches;
        /// <summary>
        /// Filled through a ref by Search. When it is true and there is internet access, a
        /// single-pin result zooms to 12 instead of 5.
        /// </summary>
        private bool _ZoomIn = false;
        /// <summary>
        /// Set by the network status handler; setMapView reads it to decide between fitting a box
        /// and only centering at zoom 5.
        /// </summary>
        private bool _IsInternet = false;
        /// <summary>
        /// Set by pin_tapped and galleryStrip_Tapped to true only when the tapped strip is the last
        /// one and is not yet exploded.
        /// </summary>
        public bool _Defer = false;
        /// <summary>
        /// Orientation last acted on by mySuperGrid_SizeChanged; it starts false, so the first
        /// landscape size change counts as a flip.
        /// </summary>
        public bool _IsLandscapeTrue;
        public string _MyQuery = string.Empty;
        /// <summary>
        /// Number of works in the shown results. Search adds to it through a ref, and searchEntered
        /// restores the earlier value when a search is rejected or finds nothing.
        /// </summary>
        public int _NumberWorksOfArt;
        public int _NumberGalleryStrips;
        /// <summary>
        /// Gallery strips in display order; pin_tapped adds up the heights of the strips before a
        /// gallery to scroll to it.
        /// </summary>
        public List<GalleryStrip> _GalleryStrips;
        /// <summary>
        /// Default map centre when the user location is unknown, chosen from the map size in
        /// myMap_SizeChanged.
        /// </summary>
        private Location LocStart;
        public Grid _SelectedGrid;
        public NamePlate _MyNamePlate;
        /// <summary>
        /// Width and height of mySuperGrid when myMap_SizeChanged last ran, kept so an unchanged
        /// size is skipped.
        /// </summary>
        public double[] _ScreenDimensions;
        private Windows.Devices.Sensors.SimpleOrientationSensor _simpleorientation;
        public ScrollViewer _MyScrollViewer;
        public List<Custompin> _AllMyPins;
        public bool IsNarrow = false;
        /// <summary>
        /// Gallery whose website CommandInvokedHandler opens; pin_tapped sets it before showing a
        /// dialog with the "Offical Website" command.
        /// </summary>
        public Gallery _WebsiteGallery;
        /// <summary>
        /// One place marker reused for every map tap; it is moved rather than recreated.
        /// </summary>
        public PlaceMarker _MyPlaceMarker;
        public Slideshow MyScreenSaver;
        #region "Clue"
        private const string Hello = "hello";
        private const string HelloWorld = "hello world";
        #endregion
        /// <summary>
        /// Builds the page, makes it reachable through MyData.MyMainPage, creates the reused name
        /// plate, place marker and slideshow, and subscribes to focus, roaming-data and network
        /// events.
        /// </summary>
        public MainPage()
        {
            this.InitializeComponent();

            MyData.MyMainPage = this;
            _PreviousSearches = new List<String>();
            _MyPlaceMarker = new PlaceMarker();
            _MyNamePlate = new NamePlate();
            MyScreenSaver = new Slideshow();

            this.GotFocus += MainPage_GotFocus;
            ApplicationData.Current.DataChanged += Current_DataChanged;
            // NetworkStatusChanged is raised off the UI thread, so the handler is queued on the
            // page dispatcher. The returned operation is discarded, so the event does not wait for
            // it.
            NetworkInformation.NetworkStatusChanged += s => { var ignored = Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () => NetworkInformation_NetworkStatusChanged(s)); };
            // Runs the check once at startup so an offline start shows the dialog straight away,
            // without waiting for a change.
            NetworkInformation_NetworkStatusChanged();
        }
        #region "Why so Seiro"
        /// <summary>
        /// Stores the device position as [latitude, longitude] in Iso.UserLocation, or null if it
        /// can't be read. It then redraws the location dot and centres on it at zoom 7 when a
        /// location exists.
        /// </summary>
        public async Task SetUserLocation()
        {
            try
            {
                Geolocator geolocator = new Geolocator();
                Geoposition geoposition = null;
                try
                {
                    // Accepts a cached fix up to 5 minutes old and waits at most 10 seconds. A
                    // failure or timeout leaves geoposition null, which takes the null branch
                    // below.
                    geoposition = await geolocator.GetGeopositionAsync(maximumAge: TimeSpan.FromMinutes(5), timeout: TimeSpan.FromSeconds(10));
                }
                catch (Exception)
                {
                }

                if (geoposition != null)
                {
                    // Index 0 is latitude and 1 is longitude; showPulser, searchEntered and
                    // myMap_SizeChanged read it in that order.
                    Iso.UserLocation = new double[] { geoposition.Coordinate.Point.Position.Latitude, geoposition.Coordinate.Point.Position.Longitude };
                    // The first position becomes home; later ones set trip mode when more than 29 km from it.
                    GeoC here = new GeoC(Iso.UserLocation[0], Iso.UserLocation[1]);
                    if (Iso.HomeRange == null) Iso.HomeRange = new HomeRange(here);
                    else Iso.OnTrip = Iso.HomeRange.OutsideLocation(here);
                }
                else
                {
                    Iso.UserLocation = null;
                }
            }
            catch (Exception)
            {
                Iso.UserLocation = null;
            }

            // Runs on both outcomes. With no location, showPulser only removes any old dot and
            // returns.
            showPulser(true);
        }
        #endregion        
        #region "Whats the Buzz..."
        /// <summary>
        /// Called when roaming app data changes. The favourites refresh touches UI, so it is sent
        /// to the dispatcher, and any exception from queuing it is ignored.
        /// </summary>
        private async void Current_DataChanged(ApplicationData sender, object args)
        {
            try
            {
                await Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal,
                                                 () => changeHere());
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// Brings the UI in line with the stored favourite IDs: the favourites button, the art
        /// strip bullets, the art box, the favourites look-up list and the live tile. The
        /// do/while(false) body runs exactly once.
        /// </summary>
        private async void changeHere()
        {
            List<int> MyFaves = Iso.GetFavs();
            int FavCount = MyFaves.Count();

            do
            {
                if (MyData.MyOption != null)
                    MyData.MyOption.ChangeFavButton(FavCount);

                // The show-favourites button is enabled only when at least one favourite exists.
                this.MySearchStrip.btnShowFavoritesIsEnabled = (FavCount > 0);

                // Only demotes: art strips whose work is no longer a favourite get the normal
                // bullet, and no bullet is switched the other way here.
                if (MyData.ArtStrips != null)
                    foreach (KeyValuePair<int, ArtStrip> aStrip in MyData.ArtStrips)
                        if (!MyFaves.Contains(aStrip.Value.myWorkOfArt.ID))
                            aStrip.Value.ChangeBulletToNormal();

                if (MyData.MyArtBox != null)
                    if (MyData.MyArtBox._MyWorkOfArt.IsFav())
                        MyData.MyArtBox.RemoveAsFav();

                // Drops look-up IDs that are no longer favourites. After a RemoveAt the index
                // steps back so the shifted element is checked too. With [5,7,9] and favourites
                // [9], 5 and then 7 are removed at index 0, and 9 stays.
                for (int i = 0; i < MyData.LookUp[MyData.MyFavorites].Count(); i++)
                    if (!MyFaves.Contains(MyData.LookUp[MyData.MyFavorites][i]))
                    {
                        MyData.LookUp[MyData.MyFavorites].RemoveAt(i);
                        i--;
                    }

                // Appends each favourite not yet in the look-up list. After both loops the list
                // holds exactly the favourite IDs, with surviving entries first in their old
                // order.
                foreach (int favID in Iso.GetFavs())
                {
                    Boolean Found = false;
                    foreach (int lookUpID in MyData.LookUp[MyData.MyFavorites])
                        if (lookUpID == favID)
                        {
                            Found = true;
                            break;
                        }

                    if (!Found)
                        MyData.LookUp[MyData.MyFavorites].Add(favID);
                }

                // Both lock screen and tile tied to favourites gives a full refresh, the tile
                // alone gives a tile-only refresh, and otherwise no refresh happens.
                if (Iso.LockScreenIsFav && Iso.TileIsFav)
                {
                    await LiveTile.Refresh(RefreshType.Begin);
                }
                else
                     if (Iso.TileIsFav)
                    await LiveTile.Refresh(RefreshType.BeginLIVETILE);
            } while (false);
        }

        private async void MainPage_GotFocus(object sender, RoutedEventArgs e)
        {
        }
        #region "Signs"
        /// <summary>
        /// Enables the notification queue on the application tile so it can cycle through several
        /// queued notifications rather than only the newest.
        /// </summary>
        public void updateTiles()
        {
            TileUpdater tileUpdater = TileUpdateManager.CreateTileUpdaterForApplication();

            tileUpdater.EnableNotificationQueue(true);
        }
        #endregion

        private void myImage_ImageOpened(object sender, RoutedEventArgs e)
        {
            new WriteableBitmap(100, 100);

            new BitmapImage();
        }

        #region "So I've Been Doing Something Wrong This Whole Time"
        /// <summary>
        /// Counts the device as online only when a connection profile exists and reports full
        /// internet access; no profile, or local or constrained access, counts as offline. When
        /// offline it shows a dialog and ignores any error from showing it. The null default lets
        /// the constructor call it directly.
        /// </summary>
        private async void NetworkInformation_NetworkStatusChanged(object sender = null)
        {
            var connectionProfile = NetworkInformation.GetInternetConnectionProfile();
            _IsInternet = (connectionProfile != null) && (connectionProfile.GetNetworkConnectivityLevel() == NetworkConnectivityLevel.InternetAccess);
            if (!_IsInternet)
            {
                var msg = new MessageDialog("No internet connection detected." + "\n" + "You can still search for art, but images won't load, and the map won't be able to refresh.", "No Internet");
                try { await msg.ShowAsync(); }
                catch { }
            }
        }
        #endregion

        #region "This search service is a joke!"
        /// <summary>
        /// Runs a query and shows its results, or resets to the home view for "home". newSearch
        /// controls whether the query goes into the history. With nearMe set, no backup is taken
        /// and Search is skipped, so whatever is already in MyData.GalleriesToShow and
        /// _NumberWorksOfArt is shown as it is.
        /// </summary>
        public void searchEntered(String myQuery, bool newSearch, bool nearMe)
        {
            
            // Records the text as typed, before any "random" substitution below.
            MyData.WhatWasTyped = myQuery;


            // Saved so a rejected or empty search can put the old count back.
            int StartWorksCount = this._NumberWorksOfArt;

            // Holds a copy of the current results so they can be restored. Each list is copied,
            // but the WorkOfArt objects inside are shared.
            Dictionary<String, List<WorkOfArt>> MyBackupDict = new Dictionary<string, List<WorkOfArt>>();

            // Set before Search runs; if it is false afterwards, the query is treated as one that
            // should leave the current results on screen.
            MyData.IsSpecific = true;


            if (!nearMe)
            {
                if (MyData.GalleriesToShow != null)
                {
                    foreach (KeyValuePair<String, List<WorkOfArt>> entry in MyData.GalleriesToShow)
                    {
                        MyBackupDict.Add(entry.Key, new List<WorkOfArt>());

                        foreach (WorkOfArt woa in entry.Value)
                            MyBackupDict[entry.Key].Add(woa);
                    }
                }

                // Search fills this fresh dictionary; the old one survives only through
                // MyBackupDict.
                MyData.GalleriesToShow = new Dictionary<string, List<WorkOfArt>>();

                this._NumberWorksOfArt = 0;
            }

            // Reset
            if (myQuery.ToLower() == "home")
            {
                // The comparison ignores case, so "Home" also resets. The results dictionary was
                // already emptied above, so the reset view starts with no results.
                clearAll();

                MyData.SelectedStrip = null;


                MyData.MyInfoBox = null;

                // The placeholder text depends on whether a touch digitizer is present.
                this.mySearchStrip.QueryText = (new Windows.Devices.Input.TouchCapabilities().TouchPresent > 0) ? "Tap Here to Activate Search" : "Start Typing to Activate Search";
                this.myHomeSamples.Visibility = Visibility.Visible;

                // With no known location the view goes to LocStart at zoom 5. Otherwise the dot is
                // redrawn without centering, because the SetView that follows centres on it at
                // zoom 7.
                if (Iso.UserLocation == null)
                    myMap.SetView(LocStart, 5);
                else
                {
                    showPulser(false);
                    myMap.SetView(new Location(Iso.UserLocation[0], Iso.UserLocation[1]), 7);
                }

                this._MyQuery = string.Empty;

                this.mySearchStrip.DisableHomeButton();

                // An empty collection makes later setMapView calls return at once until the next
                // search.
                this._MyLocCol = new LocationCollection();
            }
            else
                // Do Stuff
            {
                // A query starting with "random" in any case is replaced by MyData.randomChoice
                // when that is not empty.
                if (myQuery.ToLower().StartsWith("random") && MyData.randomChoice != string.Empty)
                    myQuery = MyData.randomChoice;

                // Search works through side effects: it fills MyData.GalleriesToShow and updates
                // the count and zoom flag through the refs. The object itself is discarded.
                if (!nearMe)
                    new Search(myQuery, ref _NumberWorksOfArt, ref _ZoomIn);

                // Rejected query: the previous results are copied back and the count restored, and
                // the method returns before anything on screen is cleared, so the old results stay
                // visible.
                if (!MyData.IsSpecific)
                {
                    foreach (KeyValuePair<String, List<WorkOfArt>> entry in MyBackupDict)
                    {
                        MyData.GalleriesToShow.Add(entry.Key, new List<WorkOfArt>());

                        foreach (WorkOfArt woa in entry.Value)
                            MyData.GalleriesToShow[entry.Key].Add(woa);
                    }

                    this._NumberWorksOfArt = StartWorksCount;

                    return;
                }


                // No Results
                if (this._NumberWorksOfArt == 0)
                {
                    // "last10" is matched with case; its empty message mentions the live tile
                    // unless MyData.IsWindows11 is set.
                    if (myQuery == "last10")
                        this.showMessageNoLast10();
                    else
                        this.showMessageNoResults(myQuery);

                    // Same restore as for a rejected query, so an empty search leaves the earlier
                    // results in place.
                    foreach (KeyValuePair<String, List<WorkOfArt>> entry in MyBackupDict)
                    {
                        MyData.GalleriesToShow.Add(entry.Key, new List<WorkOfArt>());

                        foreach (WorkOfArt woa in entry.Value)
                            MyData.GalleriesToShow[entry.Key].Add(woa);
                    }

                    this._NumberWorksOfArt = StartWorksCount;

                    return;
                }

                // From here the search has results, so the old selection, info box and art box are
                // cleared before rebuilding.
                this.mySearchStrip.EnableHomeButton();


                MyData.MyInfoBox = null;

                if (MyData.MyArtBox != null)
                {
                    MyData.MyMainPage.MySuperGrid.Children.Remove(MyData.MyArtBox);
                }

                MyData.MyArtBox = null;

                clearAll();

                MyData.SelectedStrip = null;

                // The lock screen history gets its own title with the count, and its galleries are
                // shown exploded.
                if (myQuery == "last10")
                {
                    // If it's windows 11, don't mention the live tile
                    if (MyData.IsWindows11)
                        this.mySearchStrip.QueryText = "Lock Screen History (" + this._NumberWorksOfArt + ")";
                    else
                        this.mySearchStrip.QueryText = "Lock Screen / Live Tile History (" + this._NumberWorksOfArt + ")";

                    MyData.ExplodeGalleries = true;
                } else if (this._NumberWorksOfArt == 1)
                {
                    mySearchStrip.QueryText = "1 Result \"" + myQuery + "\"";

                    // A query shaped like "{1234}" is read as a work ID, and the title shows that
                    // work's title instead. If parsing or the look-up fails, the query text stays
                    // in the title.
                    if (myQuery.StartsWith("{") && myQuery.EndsWith("}"))
                        try
                        {
                            int ItemID = Convert.ToInt32((myQuery.Replace("{", "")).Replace("}", ""));
                            WorkOfArt tempWorkOfArt = MyData.GetWorkOfArt[ItemID];

                            mySearchStrip.QueryText = "1 Result \"" + tempWorkOfArt.Title + "\"";
                        }
                        catch { }
                }
                else if (!MyData.TooMany || Iso.Cap.ToString() == "0")
                    mySearchStrip.QueryText = this._NumberWorksOfArt + " Results \"" + myQuery + "\"";
                else
                    mySearchStrip.QueryText = "Top " + Iso.Cap.ToString() + " Results \"" + myQuery + "\"";

                this._MyQuery = myQuery;

                // Repeating the latest query adds nothing, so the back button does not step to the
                // same search twice.
                if (newSearch)
                    if (this._PreviousSearches.Count == 0 || this._MyQuery != this._PreviousSearches.Last())
                    {
                        this._PreviousSearches.Add(this._MyQuery);
                        this.mySearchStrip.btnBackIsEnabled = (this._PreviousSearches.Count > 1);
                    }

                // Fresh collections for populateTaskpane to fill; _NumberGalleryStrips is the
                // gallery count before any strips are built.
                this._MyLocCol = new LocationCollection();
                this._GalleryStrips = new List<GalleryStrip>();
                this._NumberGalleryStrips = MyData.GalleriesToShow.Count;

                // A single gallery is always shown exploded; otherwise the flag keeps its current
                // value, which is true after a "last10" search.
                MyData.ExplodeGalleries = MyData.ExplodeGalleries || (MyData.GalleriesToShow.Count == 1);

                this.myScrollViewer.ManipulationMode = ManipulationModes.All;

                populateTaskpane();
            }
        }
        #endregion

        #region "The Map, the Map, the Map Game!"
        /// <summary>
        /// Fits the map to the result pins. With no pins it does nothing, and one pin is centred.
        /// For several pins, expand adds padding corners first, then the map fits the box when
        /// online or only centres on it at zoom 5 when offline.
        /// </summary>
        public void setMapView(Boolean expand = true)
        {
            if (this._MyLocCol.Count == 0) return;
            else if (this._MyLocCol.Count == 1)
            {
                // A LocationRect from one point has that point as its centre, so this centres on
                // the only pin.
                myMap.SetView(new LocationRect(this._MyLocCol).Center, (_ZoomIn && _IsInternet) ? 12 : 5);
            }
            else
            {
                if (expand)
                {
                    // Builds the bounding box of all pins. A bound still at 0 is taken as not yet
                    // set, so the first entry fills every bound, and a bound sitting at exactly 0
                    // is replaced by the next entry.
                    double MaxLat = 0;
                    double MinLat = 0;
                    double MaxLong = 0;
                    double MinLong = 0;

                    foreach (Location entry in this._MyLocCol)
                    {
                        MaxLat = (entry.Latitude > MaxLat || MaxLat == 0) ? entry.Latitude : MaxLat;
                        MinLat = (entry.Latitude < MinLat || MinLat == 0) ? entry.Latitude : MinLat;
                        MaxLong = (entry.Longitude > MaxLong || MaxLong == 0) ? entry.Longitude : MaxLong;
                        MinLong = (entry.Longitude < MinLong || MinLong == 0) ? entry.Longitude : MinLong;
                    }


                    // Pads the box by 20% of its span on each side. For latitudes 40 to 50 and
                    // longitudes 10 to 20 this gives north 52, south 38, east 22 and west 8.
                    double NorthLat = MaxLat + 0.2 * (MaxLat - MinLat);
                    double SouthLat = MinLat - 0.2 * (MaxLat - MinLat);
                    double EastLong = MaxLong + 0.2 * (MaxLong - MinLong);
                    double WestLong = MinLong - 0.2 * (MaxLong - MinLong);

                    // Longitudes are clamped to the valid range rather than wrapped across 180.
                    EastLong = Math.Min(180, EastLong);
                    WestLong = Math.Max(-180, WestLong);

                    // These should never happen, but who knows
                    NorthLat = Math.Min(90, NorthLat);
                    SouthLat = Math.Max(-90, SouthLat);

                    // The corners go into _MyLocCol itself, so later setMapView(false) calls from
                    // size changes and double taps fit the same padded box without recomputing it.
                    this._MyLocCol.Add(new Location(NorthLat, EastLong));
                    this._MyLocCol.Add(new Location(SouthLat, WestLong));
                }

                if (this._IsInternet)
                    myMap.SetView(new LocationRect(this._MyLocCol));
                else
                    myMap.SetView(new LocationRect(this._MyLocCol).Center, 5);
            }
        }
        #endregion

        #region "Mourning in Starbucks"
        /// <summary>
        /// Clears the previous results from the screen. Emptying the map children also removes the
        /// pins, the info box, the name plate, the place marker and the location dot, so showPulser
        /// then puts the dot back without moving the view.
        /// </summary>
        private void clearAll()
        {
            this.mySuperGrid.Children.Remove(MyData.MyArtBox);
            MyData.MySelectedPin = null;

            this.myMap.Children.Clear();
            
            this.showPulser(false);

            this.myTaskPane.Children.Clear();

            this.myHomeSamples.Visibility = Visibility.Collapsed;

            this.myScrollViewer.ScrollToVerticalOffset(0);
        }
        #endregion

        #region "Take it from me, leavin' town is just easier."
        /// <summary>
        /// Replaces the user-location dot: it removes the first Custompin3 on the map, then, if a
        /// location is known, adds a new one there. With centerOnPulser set it also centres on it
        /// at zoom 7.
        /// </summary>
        private void showPulser(Boolean centerOnPulser = false)
        {
            Custompin3 MyDot = null;

            foreach (var child in myMap.Children)
            {
                if (child is Custompin3)
                {
                    MyDot = (Custompin3)child;
                    break;
                }
            }

            if (MyDot != null)
            {
                myMap.Children.Remove(MyDot);
            }

            if (Iso.UserLocation == null) return;

            Custompin3 myPin2 = new Custompin3();

            Location loc = new Location(Iso.UserLocation[0], Iso.UserLocation[1]);

            myMap.Children.Add(myPin2);

            MapLayer.SetPosition(myPin2, loc);

            if (centerOnPulser)
                myMap.SetView(new Location(Iso.UserLocation[0], Iso.UserLocation[1]), 7);
        }
        #endregion

        /// <summary>
        /// Opens, in the default browser, the URL that MyData.GetGalleryURL returns for
        /// _WebsiteGallery.
        /// </summary>
        private async void CommandInvokedHandler(IUICommand command)
        {
            await Windows.System.Launcher.LaunchUriAsync(await MyData.GetGalleryURL(this._WebsiteGallery));
        }

        public void SetMapViewToGallery(Gallery myGallery)
        {
            myMap.SetView(new Location(myGallery.Lat, myGallery.Long));
        }
        /// <summary>
        /// Returns the same map as the MyMap property.
        /// </summary>
        public Map MYMAP { get { return this.myMap; } }

        #region "Sure, but who's that?"
        /// <summary>
        /// Handles a tap on a result pin. It resets the previous pin, marks and raises this one and
        /// records it as selected, then either shows a dialog for a placeholder gallery or selects
        /// and expands its strip. In the second case it places the info box on the gallery and
        /// scrolls the result list to that strip.
        /// </summary>
        private async void pin_tapped(object sender, TappedRoutedEventArgs e)
        {
            if (this.myMap.Children.Contains(_MyPlaceMarker))
            {
                _MyPlaceMarker.HideMe();
            }

            Custompin myPin = sender as Custompin;

            if (MyData.MySelectedPin != null) MyData.MySelectedPin.RedPin();

            myPin.invert(false);

            Gallery myGallery = myPin._MyGallery;

            bringPinToFront(myPin, true, true);

            // Results are keyed by gallery name, and the gallery's first work decides whether it
            // is a placeholder entry.
            WorkOfArt myWorkOfArt = MyData.GalleriesToShow[myGallery.Name][0];

            MyData.ChangeCursorIcon(false);


            // Placeholder galleries get a dialog instead of an info box. The pin is set back to
            // red because nothing on the map stays selected.
            if (myWorkOfArt.Title == "No Permanent Artwork")
            {
                // _WebsiteGallery holds the gallery for CommandInvokedHandler, which opens its website when
                // "Offical Website" is chosen in the dialog.
                _WebsiteGallery = myGallery;

                myMap.SetView(new Location(myGallery.Lat, myGallery.Long));

                var msg = new MessageDialog(myGallery.TrimmedName + " has no permanent artwork collection. Check the official website to see current and upcoming exhibitions.", "No Permanent Artwork Collection");

                msg.Commands.Add(new UICommand("Offical Website", new UICommandInvokedHandler(this.CommandInvokedHandler)));
                msg.Commands.Add(new UICommand("Close"));

                
                // Index 0 makes "Offical Website" the default command for Enter.
                msg.DefaultCommandIndex = 0;


                myPin.RedPin();

                await msg.ShowAsync();

                return;
            }
            else if (myWorkOfArt.Title == "No Artwork Listed")
            {
                _WebsiteGallery = myGallery;

                myMap.SetView(new Location(myGallery.Lat, myGallery.Long));

                var msg = new MessageDialog("We couldn't easily find any artworks listed for this location, but we believe it's still worth a visit! Please check the official website for more information about the " + myGallery.TrimmedName + ".", "No Artwork Listed");
                msg.Commands.Add(new UICommand("Offical Website", new UICommandInvokedHandler(this.CommandInvokedHandler)));
                msg.Commands.Add(new UICommand("Close"));
                msg.DefaultCommandIndex = 0;
                
                myPin.RedPin();

                await msg.ShowAsync();

                myPin.RedPin();

                return;
            }

            // Any other selected strip is turned back to normal before this pin's strip becomes
            // the selected one.
            if (MyData.SelectedStrip != null && MyData.SelectedStrip != myPin._GalleryStrip)
                MyData.InvertSelectedStrip(false);

            MyData.SelectedStrip = myPin._GalleryStrip;

            MyData.InvertSelectedStrip(true);

            // True only when this is the last strip and is about to expand.
            this._Defer = (myPin._GalleryStrip._last && !myPin._GalleryStrip.exploded);

            if (!myPin._GalleryStrip.exploded)
                myPin._GalleryStrip.explodez();

            myMap.SetView(new Location(myGallery.Lat, myGallery.Long));

            // The old info box is removed first; the new one is positioned and then added.
            this.myMap.Children.Remove(MyData.MyInfoBox);

            // The Infobox constructor is expected to set MyData.MyInfoBox, which is then
            // positioned and added.
            new Infobox(myWorkOfArt, true);

            Location loc = new Location(myGallery.Lat, myGallery.Long);
            MapLayer.SetPosition(MyData.MyInfoBox, loc);
            
            this.myMap.Children.Add(MyData.MyInfoBox);

            // The scroll offset is the total height of the strips above this gallery. With earlier
            // heights 120 and 80 the list scrolls to 200. If the gallery is not found, the offset
            // is the height of every strip.
            double myHeight = 0;

            foreach(GalleryStrip galleryStrip in this._GalleryStrips)
            {
                if (galleryStrip._MyGallery == myGallery) break;
                else myHeight += galleryStrip.CurrentHeight;
            }

            myScrollViewer.ChangeView(0, myHeight, 1);
        }
        #endregion

        #region "Spirit Soft Gray"
        /// <summary>
        /// Re-lays out after a size change. It picks LocStart and the settings strip length from
        /// the new size, then rebuilds whichever overlay is visible (art box, or else info box).
        /// With no overlay it refits the map to the pins or the default view, and it always redraws
        /// the location dot and search strip width.
        /// </summary>
        private void myMap_SizeChanged(object sender, RoutedEventArgs e)
        {
            // Don't allow this to loop infinitely... Once a call is made, it can only
            //  be done again if our screen size is different...
            
            if (this._ScreenDimensions != null && this._ScreenDimensions[0] == mySuperGrid.ActualWidth && this._ScreenDimensions[1] == mySuperGrid.ActualHeight) return;


            // Recorded before any work, so the same width and height reaching here again returns
            // at the guard above.
            this._ScreenDimensions = new double[] { mySuperGrid.ActualWidth, mySuperGrid.ActualHeight };

            // The default centre depends on the map's shorter side. For example, a 1920×1080
            // landscape map has height 1080 and gets (51, 17), a short side of 900 gets (50, 13),
            // and any other size gets (50, 8).
            bool IsLandscape = myMap.ActualHeight < myMap.ActualWidth;
                        
            if ((IsLandscape && myMap.ActualHeight == 1080) || (!IsLandscape && myMap.ActualWidth == 1080))
            {
                this.LocStart = new Location(51, 17);
            }
            else if ((IsLandscape && myMap.ActualHeight == 900) || (!IsLandscape && myMap.ActualWidth == 900))
            {
                this.LocStart = new Location(50, 13);
            }
            else
            {
                this.LocStart = new Location(50, 8);
            }

            // Below 750 pixels of grid width the settings strip is shortened.
            if (_ScreenDimensions[0] < 750d)
            {
                this.mySettingsStrip.Shorten(true);
            } else
            {
                this.mySettingsStrip.Shorten(false);
            }

            // A visible art box is rebuilt for the new size if CheckWidth passes, which shows the
            // narrow-width dialog when it fails. If it is too narrow and the work's gallery has a
            // known location, the art box is replaced by an info box on the map and dropped.
            if (MyData.MyArtBox != null && MyData.MyArtBox.IsVisible == true)
            {
                this.mySuperGrid.Children.Remove(MyData.MyArtBox);


                if (this.CheckWidth())
                {
                    // The Artbox constructor is relied on to register and show itself.
                    new Artbox(MyData.MyArtBox._MyWorkOfArt, MyData.MyArtBox._LoadingComplete);
                }
                else if (MyData.MyArtBox._MyWorkOfArt.Gallery.IsKnownLocation == true)
                {
                    this.myMap.Children.Remove(MyData.MyInfoBox);

                    new Infobox(MyData.MyArtBox._MyWorkOfArt, false, false);

                    Location loc = new Location(MyData.MyArtBox._MyWorkOfArt.Gallery.Lat, MyData.MyArtBox._MyWorkOfArt.Gallery.Long);
                    MapLayer.SetPosition(MyData.MyInfoBox, loc);

                    this.myMap.Children.Add(MyData.MyInfoBox);

                    MyData.MyArtBox = null;

                    return;
                }

                // Reached after a successful rebuild, or when the view is too narrow and the
                // location is unknown. In the first case a known location also gets its info box
                // placed on the map.
                if (MyData.MyArtBox._MyWorkOfArt.Gallery.IsKnownLocation == true)
                {
                    this.myMap.Children.Remove(MyData.MyInfoBox);

                    new Infobox(MyData.MyArtBox._MyWorkOfArt, false, false);

                    Location loc = new Location(MyData.MyArtBox._MyWorkOfArt.Gallery.Lat, MyData.MyArtBox._MyWorkOfArt.Gallery.Long);
                    MapLayer.SetPosition(MyData.MyInfoBox, loc);

                    this.myMap.Children.Add(MyData.MyInfoBox);
                }
            }
            else if (MyData.MyInfoBox != null && MyData.MyInfoBox.Opacity == 1)
            {
                this.myMap.Children.Remove(MyData.MyInfoBox);

                new Infobox(MyData.MyInfoBox._MyWorkOfArt,true,true);

                Location loc = new Location(MyData.MyInfoBox._MyWorkOfArt.Gallery.Lat, MyData.MyInfoBox._MyWorkOfArt.Gallery.Long);
                MapLayer.SetPosition(MyData.MyInfoBox, loc);

                this.myMap.Children.Add(MyData.MyInfoBox);
            }
            else
            {
                // With no overlay, the map is refitted to the existing pins without adding padding
                // again. Before any search the map goes to the user location at zoom 7, or to
                // LocStart at zoom 5.
                if (this._MyLocCol != null)
                {
                    this.setMapView(false);
                }
                else
                {
                    if (Iso.UserLocation == null)
                        this.myMap.SetView(LocStart, 5);
                    else
                        myMap.SetView(new Location(Iso.UserLocation[0], Iso.UserLocation[1]), 7);
                }
            }

            // Redraws the location dot without moving the view that was just set.
            showPulser(false);

            this.mySearchStrip.setMaxWidth();
        }


        public Map MyMap
        {
            get { return this.myMap; }
        }

        public ScrollViewer MyScrollViewer
        {
            get { return this.myScrollViewer; }
        }
        #endregion

        #region "We did it!"
        /// <summary>
        /// Closes the art box by removing it from the grid and clearing the shared reference.
        /// </summary>
        public void ExecuteArtbox()
        {
            this.mySuperGrid.Children.Remove(MyData.MyArtBox);
            MyData.MyArtBox = null;
        }
        #endregion
        #region "My Dog is a Jackasss!!!"
        /// <summary>
        /// Selects a gallery strip from a single tap. It closes the art box and info box, resets
        /// the previous pin and strip, highlights and expands this strip, and, for a known
        /// location, raises its pin and shows the info box for its first work.
        /// </summary>
        public void galleryStrip_Tapped(GalleryStrip myGalleryStrip)
        {
            this.mySuperGrid.Children.Remove(MyData.MyArtBox);
            


            this.myMap.Children.Remove(MyData.MyInfoBox);

            if (MyData.MySelectedPin != null) MyData.MySelectedPin.RedPin();

            // The desired behavior looks like to compact the other
            // unselected strip
            if (MyData.SelectedStrip != null && MyData.SelectedStrip != myGalleryStrip)
                MyData.InvertSelectedStrip(false);

            MyData.SelectedStrip = myGalleryStrip;


            myGalleryStrip.InvertStrip(true);

            WorkOfArt myWorkOfArt = MyData.GalleriesToShow[myGalleryStrip._GalleryName].First();

            // Read before the strip is expanded, so it is true only for a collapsed last strip.
            this._Defer = (myGalleryStrip._last && !myGalleryStrip.exploded);

            if (!myGalleryStrip.exploded)
            {
                myGalleryStrip.exploded = true;
                myGalleryStrip.explodez();
            }

            // Galleries without a known location have no pin, so nothing on the map changes for
            // them.
            if (myWorkOfArt.Gallery.IsKnownLocation)
            {
                bringPinToFront(myGalleryStrip._MyCustomPin, true, true);

                myMap.SetView(new Location(myWorkOfArt.Gallery.Lat, myWorkOfArt.Gallery.Long));

                new Infobox(myWorkOfArt, true);

                Location loc = new Location(myWorkOfArt.Gallery.Lat, myWorkOfArt.Gallery.Long);
                MapLayer.SetPosition(MyData.MyInfoBox, loc);

                this.myMap.Children.Add(MyData.MyInfoBox);
            }
        }
        #endregion
        /// <summary>
        /// A double tap clears the info box and highlight, refits the map without new padding, and
        /// toggles whether the strip is expanded. Collapsing it also clears the selected strip and
        /// turns it gray.
        /// </summary>
        public void galleryStrip_DoubleTapped(GalleryStrip myGalleryStrip)
        {
            this.myMap.Children.Remove(MyData.MyInfoBox);



            myGalleryStrip._MyCustomPin.invertPinOnly(false);

            // The desired behavior looks like to compact the other
            // unselected strip
            if (MyData.SelectedStrip != null && MyData.SelectedStrip != myGalleryStrip)
                MyData.InvertSelectedStrip(false);

            myGalleryStrip.InvertStrip(false);

            this.setMapView(false);

            myGalleryStrip.exploded = !myGalleryStrip.exploded;

            if (!myGalleryStrip.exploded)
            {
                MyData.SelectedStrip = null;

                myGalleryStrip.ChangeToGray();
                myGalleryStrip.compactz();
            }
        }

        #region "Only available in silver."
        /// <summary>
        /// The app is treated as wide enough at 557 pixels of grid width or more. Below that it
        /// returns false, and unless showMessage is false it shows a dialog without waiting for it
        /// to close.
        /// </summary>
        public bool CheckWidth(bool showMessage = true)
        {
            if (MySuperGrid.ActualWidth < 557)
            {
                if (!showMessage) return false;

                var errorMessage = new MessageDialog("The app is currently a little narrow to view the artwork. Please make it wider.", "View Port too Narrow");
                _ = errorMessage.ShowAsync();

                return false;
            }

            return true;
        }
        #endregion

        #region "I Wear No Jammies"
        /// <summary>
        /// Shows or hides the search overlay. instant switches visibility at once; otherwise
        /// showing starts the reveal animation, and hiding starts the hide animation and collapses
        /// the overlay after 200 ms so the animation can play first.
        /// </summary>
        public async void SearchOverlayOn(Boolean turnOn, Boolean instant = false)
        {
            if (instant)
            {
                this.searchOverlay.Visibility = (turnOn) ? Visibility.Visible: Visibility.Collapsed;
            }
            else
            {
                if (turnOn)
                {
                    this.searchOverlay.Visibility = Visibility.Visible;

                    this.revealOverlay.Begin();
                } else
                {
                    this.hideOverlay.Begin();
                    await Task.Delay(200);
                    this.searchOverlay.Visibility = Visibility.Collapsed;
                }
            }
        }
        #endregion
        #region "No Fair Not Playing My Way!"
        /// <summary>
        /// Selects a single artwork strip. An artwork with no known location opens in an art box,
        /// but only if the view is wide enough; otherwise the map centres on its gallery, raises
        /// the gallery pin and shows an info box. The strip stays selected even when the narrow
        /// check stops the art box.
        /// </summary>
        public void artStrip_Tapped(ArtStrip myArtStrip)
        {
            this.mySuperGrid.Children.Remove(MyData.MyArtBox);



            this.myMap.Children.Remove(MyData.MyInfoBox);

            if (MyData.MySelectedPin != null)
                MyData.MySelectedPin.RedPin();

            // Only one strip applies to this function to do anything
            // if the selected strip isn't this strip then change it and expand this one
            if (MyData.SelectedStrip != null && MyData.SelectedStrip != myArtStrip)
                   MyData.InvertSelectedStrip(false);

            MyData.SelectedStrip = myArtStrip;

            WorkOfArt myWorkOfArt = myArtStrip.myWorkOfArt;


            MyData.InvertSelectedStrip(true);

            if (!myWorkOfArt.Gallery.IsKnownLocation)
            {
                if (!CheckWidth())
                {
                    return;
                }

                new Artbox(myWorkOfArt);
            }
            else
            {
                myMap.SetView(new Location(myWorkOfArt.Gallery.Lat, myWorkOfArt.Gallery.Long));

                bringPinToFront(myArtStrip.myGalleryStrip._MyCustomPin, true, true);

                new Infobox(myWorkOfArt,true);
                Location loc = new Location(myWorkOfArt.Gallery.Lat, myWorkOfArt.Gallery.Long);

                MapLayer.SetPosition(MyData.MyInfoBox, loc);

                this.myMap.Children.Add(MyData.MyInfoBox);
            }
        }
        #endregion
        /// <summary>
        /// Turns MyData.GalleriesToShow into the results: a numbered strip per gallery with an art
        /// strip per work, and a numbered pin with the same number for each gallery with a known
        /// location. The map is then fitted to the pins.
        /// </summary>
        private void populateTaskpane()
        {
            MyData.ArtStrips = new Dictionary<int, ArtStrip>();

            // Cleaned, diacritic-free query, compared against each gallery name the same way
            // below.
            string myQueryClipped = MyData.ReplaceDiacritics(MyData.Clean(this._MyQuery));
            int i = 0;

            foreach (KeyValuePair<String, List<WorkOfArt>> entry in MyData.GalleriesToShow)
            {
                Gallery myGallery = entry.Value[0].Gallery;
                Custompin myPin = null;

                if (myGallery.IsKnownLocation)
                {
                    // Pin numbers start at 1 and follow gallery order, matching the index i given
                    // to the strip.
                    myPin = new Custompin(i + 1, myGallery, entry.Value[0].ID);
                    myPin.Tapped += pin_tapped;

                    Location loc = new Location(myGallery.Lat, myGallery.Long);
                    this.myMap.Children.Add(myPin);
                    MapLayer.SetPosition(myPin, loc);

                    // Only known locations go into _MyLocCol, so the map fit ignores galleries
                    // without pins.
                    this._MyLocCol.Add(loc);
                }

                // A search for the gallery itself needs no count on its strip.
                bool namesMatch = MyData.ReplaceDiacritics(MyData.Clean(myGallery.Name)) == myQueryClipped;

                // The strip count includes only works with IsReal set; the last strip is flagged,
                // and the strip keeps its pin, which is null for an unknown location.
                GalleryStrip myGalleryStrip = new GalleryStrip(myGallery, i, entry.Value.Count(w => w.IsReal), namesMatch, MyData.ExplodeGalleries, i == MyData.GalleriesToShow.Count - 1, myPin);

                for (int j = 0; j < entry.Value.Count; j++)
                {
                    // ArtStrips is keyed by work ID, so a work ID that appears twice keeps only
                    // its last strip.
                    MyData.ArtStrips[entry.Value[j].ID] = myGalleryStrip.addArtStrip(entry.Value[j], j);
                }

                this._GalleryStrips.Add(myGalleryStrip);
                this.myTaskPane.Children.Add(myGalleryStrip);
                i++;
            }

            // Fits the map with padding, using the pins just added.
            setMapView();
        }

        /// <summary>
        /// Raises the pin above the other map children (the map draws them in order) and, when
        /// select is set, records it as the selected pin.
        /// </summary>
        public Custompin bringPinToFront(Custompin myPin, bool select, bool toFront)
        {
            if (select)
                MyData.MySelectedPin = myPin;

            if (toFront)
            {
                // Removing and adding again moves the pin to the end of the children, above the
                // others.
                this.myMap.Children.Remove(myPin);
                this.myMap.Children.Add(myPin);
            }

            return myPin;
        }

        #region "Still Mad 4 You"
        /// <summary>
        /// Shows the no-results dialog without the caller waiting for it, so searchEntered goes on
        /// to restore the old results at once.
        /// </summary>
        private async void showMessageNoResults(string myQuery)
        {
            var errorMessage = new MessageDialog("No results found for \"" + myQuery + "\".", "No Results");
            errorMessage.Commands.Add(new UICommand("Close"));

            await errorMessage.ShowAsync();
        }

        private async void showMessageNoLast10()
        {
            var errorMessage = new MessageDialog(MyData.IsWindows11 ? "No Lock Screen Images found." : "No Lock Screen / Live Tile Images found.", "No Results");
            errorMessage.Commands.Add(new UICommand("Close"));

            await errorMessage.ShowAsync();
        }
        #endregion
        #region "Third-Time's the Charm"
        /// <summary>
        /// Shows or hides the single shared name plate. With add false it is only removed.
        /// Otherwise it is removed, renamed with the gallery's name, city and first artwork ID,
        /// positioned and added again, because one control can only be a child of the map once.
        /// </summary>
        public void addNameStrip(Gallery myGallery, Boolean add, int firstArtworkID = 0)
        {
            if (!add)
            {
                this.myMap.Children.Remove(_MyNamePlate);
                
                return;
            }



            this.myMap.Children.Remove(_MyNamePlate);

            _MyNamePlate.SetName(myGallery.NameNoCity, myGallery.City.FullName, firstArtworkID);

            Location nameLoc = new Location(myGallery.Lat, myGallery.Long);
            MapLayer.SetPosition(_MyNamePlate, nameLoc);

            this.myMap.Children.Add(_MyNamePlate);
        }
        #endregion
        #region "Interface"
        /// <summary>
        /// Read-only access to named XAML elements for other classes that reach the page through
        /// MyData.MyMainPage.
        /// </summary>
        public SearchStrip MySearchStrip { get { return this.mySearchStrip; } }
        public Settings MySettingsStrip { get { return this.mySettingsStrip; } }
        public Grid MySuperGrid { get { return this.mySuperGrid; } }
        public StackPanel MyTaskPane { get { return this.myTaskPane; } }
        #endregion
        #region "I Don't Wanna Play with You"
        private void mySuperGrid_PointerPressed(object sender, PointerRoutedEventArgs e)
        {
        }
        #endregion
        #region "Shake It"
        /// <summary>
        /// Acts only when the grid's orientation flips; any other resize returns early. If the
        /// slideshow is the topmost child of the grid, it reloads the slideshow image currently
        /// showing from the image set that suits the new orientation, then sets Flip and starts the
        /// progress ring.
        /// </summary>
        private void mySuperGrid_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Boolean isLandscape = mySuperGrid.ActualHeight < mySuperGrid.ActualWidth;

            if (this._IsLandscapeTrue)
            {
                if (!isLandscape)
                {
                    this._IsLandscapeTrue = false;
                }
                else
                {
                    return;
                }
            }
            else
            {
                if (isLandscape)
                {
                    this._IsLandscapeTrue = true;
                }
                else
                {
                    return;
                }
            }



            // No slideshow object, or a slideshow that is not the last (topmost) child of the
            // grid, means there is no image to swap.
            if (MyScreenSaver == null) return;

            if (mySuperGrid.Children.Last() != MyScreenSaver) return;

            if (_IsLandscapeTrue)
            {
                // In landscape, a whole-image slideshow picks its folder from Iso.AspectRatio 0 to
                // 3. Any other value leaves the image unchanged but still sets Flip below. A
                // cropped slideshow always uses the images16x9 folder.
                if (MyScreenSaver.OnImageOne)
                {
                    if (MyScreenSaver.ShowEntireImage)
                    {
                        if (Iso.AspectRatio == 0)
                        {
                            MyScreenSaver._ImageOne.Source = new BitmapImage(new Uri("https://images.example/images16x9blur/" + MyScreenSaver.ArtID + ".jpg"));
                        }
                        else if (Iso.AspectRatio == 1)
                        {
                            MyScreenSaver._ImageOne.Source = new BitmapImage(new Uri("https://images.example/images3x2blur/" + MyScreenSaver.ArtID + ".jpg"));
                        }
                        else if (Iso.AspectRatio == 2)
                        {
                            MyScreenSaver._ImageOne.Source = new BitmapImage(new Uri("https://images.example/images4kblur/" + MyScreenSaver.ArtID + ".jpg"));
                        }
                        else if (Iso.AspectRatio == 3)
                        {
                            MyScreenSaver._ImageOne.Source = new BitmapImage(new Uri("https://images.example/images21x9blur/" + MyScreenSaver.ArtID + ".jpg"));
                        }
                    }
                    else
                    {
                        MyScreenSaver._ImageOne.Source = new BitmapImage(new Uri("https://images.example/images16x9/" + MyScreenSaver.ArtID + ".jpg"));
                    }
                }
                else
                {
                    if (MyScreenSaver.ShowEntireImage)
                    {
                        if (Iso.AspectRatio == 0)
                        {
                            MyScreenSaver._ImageTwo.Source = new BitmapImage(new Uri("https://images.example/images16x9blur/" + MyScreenSaver.ArtID + ".jpg"));
                        }
                        else if (Iso.AspectRatio == 1)
                        {
                            MyScreenSaver._ImageTwo.Source = new BitmapImage(new Uri("https://images.example/images3x2blur/" + MyScreenSaver.ArtID + ".jpg"));
                        }
                        else if (Iso.AspectRatio == 2)
                        {
                            MyScreenSaver._ImageTwo.Source = new BitmapImage(new Uri("https://images.example/images4kblur/" + MyScreenSaver.ArtID + ".jpg"));
                        }
                        else if (Iso.AspectRatio == 3)
                        {
                            MyScreenSaver._ImageTwo.Source = new BitmapImage(new Uri("https://images.example/images21x9blur/" + MyScreenSaver.ArtID + ".jpg"));
                        }
                    }
                    else
                    {
                        MyScreenSaver._ImageTwo.Source = new BitmapImage(new Uri("https://images.example/images16x9/" + MyScreenSaver.ArtID + ".jpg"));
                    }
                }
            }
            else
            {
                // In portrait, the whole-image and cropped modes each use a single folder.
                if (MyScreenSaver.OnImageOne)
                {
                    if (MyScreenSaver.ShowEntireImage)
                    {
                        MyScreenSaver._ImageOne.Source =
                  new BitmapImage(new Uri("https://images.example/images4000xn/" + MyScreenSaver.ArtID + ".jpg"));
                    }
                    else
                    {
                        MyScreenSaver._ImageOne.Source =
                  new BitmapImage(new Uri("https://images.example/images1440x2560/" + MyScreenSaver.ArtID + ".jpg"));
                    }
                }
                else
                {
                    if (MyScreenSaver.ShowEntireImage)
                    {
                        MyScreenSaver._ImageTwo.Source =
                  new BitmapImage(new Uri("https://images.example/images4000xn/" + MyScreenSaver.ArtID + ".jpg"));
                    }
                    else
                    {
                        MyScreenSaver._ImageTwo.Source =
                  new BitmapImage(new Uri("https://images.example/images1440x2560/" + MyScreenSaver.ArtID + ".jpg"));
                    }
                }
            }

            MyScreenSaver.Flip = true;
            MyScreenSaver.MyProgressRing.IsActive = true;
        }
        #endregion
        #region "My Castle of Glass"
        /// <summary>
        /// Handles a tap on the map. Handled stops the tap from bubbling to mySuperGrid_Tapped. A
        /// loaded info box that is not kept is closed, and the tap then either only hides an info
        /// box or place marker that is still showing, or drops the place marker at the tapped spot.
        /// </summary>
        private void myMap_Tapped(object sender, TappedRoutedEventArgs e)
        {
            e.Handled = true;




            if (MyData.MyInfoBox != null && MyData.MyInfoBox._GridLoaded && !MyData.MyInfoBox._CanKeepMe)
                MyData.MyInfoBox.KillInfobox(null, null);

            if (MyData.DontShowIt)
                return;

            // A tap while an info box is still up, or while the place marker is showing, only
            // closes that one and does not place a new marker.
            if (MyData.MyInfoBox != null) return;

            if (this.myMap.Children.Contains(_MyPlaceMarker) == true)
            {

                _MyPlaceMarker.HideMe();

                return;
            }
            
            // Converts the tap position into a map location and moves the shared place marker
            // there.
            Point tappedPoint = e.GetPosition(myMap);

            Location tappedLocation = new Location();
            this.myMap.TryPixelToLocation(tappedPoint, out tappedLocation);

            double latitude = tappedLocation.Latitude;

            double longitude = tappedLocation.Longitude;

            _MyPlaceMarker.ShowMe(0, 0, latitude, longitude);

            MapLayer.SetPosition(_MyPlaceMarker, tappedLocation);
            // The PlaceMarker is a single reused control that is added to the map only once; later taps
            // just move it.
            if (this.myMap.Children.Contains(_MyPlaceMarker)) return;

            this.myMap.Children.Add(_MyPlaceMarker);
        }

        private void myMap_RightTapped(object sender, RightTappedRoutedEventArgs e)
        {
        }
        #endregion
        #region "In our Silver Rememberings Brightley Shone"
        private void mySuperGrid_Tapped(object sender, TappedRoutedEventArgs e)
        {
            if (this.myMap.Children.Contains(_MyPlaceMarker) == true)
            {
                _MyPlaceMarker.HideMe();
            }
        }

        /// <summary>
        /// Typing a letter or a top-row digit starts a search with that character, unless the
        /// slideshow is in the grid. Digits map from names such as "number5" to "5", keypad keys
        /// and all other keys are ignored, and letters use their lowercased key name.
        /// </summary>
        private void mySuperGrid_KeyDown(object sender, Windows.UI.Xaml.Input.KeyRoutedEventArgs e)
        {
            if (this.mySuperGrid.Children.Contains(this.MyScreenSaver)) return;

            string keyText = e.Key.ToString().ToLower();

            switch (e.Key)
            {
                case VirtualKey.Number0:
                    keyText = "0";
                    break;
                case VirtualKey.Number1:
                    keyText = "1";
                    break;
                case VirtualKey.Number2:
                    keyText = "2";
                    break;
                case VirtualKey.Number3:
                    keyText = "3";
                    break;
                case VirtualKey.Number4:
                    keyText = "4";
                    break;
                case VirtualKey.Number5:
                    keyText = "5";
                    break;
                case VirtualKey.Number6:
                    keyText = "6";
                    break;
                case VirtualKey.Number7:
                    keyText = "7";
                    break;
                case VirtualKey.Number8:
                    keyText = "8";
                    break;
                case VirtualKey.Number9:
                    keyText = "9";
                    break;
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
                default:
                    return;
            }

            // The letter is uppercase when Caps Lock is on or Shift is held; both together still
            // give uppercase. For example, Shift+A gives "A".
            bool isCapital = (CoreWindow.GetForCurrentThread().GetKeyState(VirtualKey.CapitalLock) == CoreVirtualKeyStates.Locked);
            bool isShift = (CoreWindow.GetForCurrentThread().GetKeyState(VirtualKey.Shift) & CoreVirtualKeyStates.Down) == CoreVirtualKeyStates.Down;

            this.mySearchStrip.btnSearch_Invoked((isCapital || isShift) ? keyText.ToUpper() : keyText);
        }

        /// <summary>
        /// Passes a query to the search strip unless the slideshow is in the grid.
        /// </summary>
        public void invokeSearchCharm(string query)
        {
            if (mySuperGrid.Children.Contains(MyScreenSaver)) return;

            this.mySearchStrip.btnSearch_Invoked(query);
        }
        #endregion

        //------------------------------------------------------------------

        #region "multi-purpose"
        private void myMap_ViewChanged(object sender, ViewChangedEventArgs e)
        {
            // Redraws myMM against the map after each view change, ignoring any exception.
            try { this.myMM.Draw(ref myMap); }
            catch { }
        }

        private void myTab_PointerEntered(object sender, PointerRoutedEventArgs e)
        {
        }

        /// <summary>
        /// Leaving the tab resets the cursor icon.
        /// </summary>
        private void myTab_PointerExited(object sender, PointerRoutedEventArgs e)
        {
            MyData.ChangeCursorIcon(false);
        }

        private void myTab_PointerPressed(object sender, PointerRoutedEventArgs e)
        {

        }

        private void myTab_PointerReleased(object sender, PointerRoutedEventArgs e)
        {
        }

        private void searchOverlay_Tapped(object sender, TappedRoutedEventArgs e)
        {
            // Tapping the overlay hides it at once, without the hide animation used by
            // SearchOverlayOn.
            this.searchOverlay.Visibility = Visibility.Collapsed;
        }
        #endregion
    }
}
