/*
 * Runs a full-screen art slideshow that cross-fades between two Image controls. Each new work is
 * loaded into whichever Image is hidden, and that Image's ImageOpened handler swaps the two,
 * updates the counter, info card and favourite glyph, records back history and restarts the
 * advance timer. FadeIn resets all run state and picks the pool and mode. btnNext_Click and
 * btnPrev_Click choose the next ID from the forward or back stack, a no-repeat random draw, or the
 * neighbour in the filtered order, then build the image URL from orientation, Iso.AspectRatio and
 * the crop toggle. One DispatcherTimer advances every MyTime seconds, a second one hides the
 * controls after HideControlsTime seconds, and btnExit_Click fades out, resets the controls and
 * removes the page from the main grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Windows.System;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;

namespace Eldelia
{
    public sealed partial class Slideshow : Page
    {
        /// <summary>
        /// ID of the work on screen, or of the one now loading, since the pickers change it before
        /// the load finishes. FadeIn sets it to 0; it is the reference point for sequential
        /// stepping and for each DoneSoFar reset.
        /// </summary>
        public int ArtID = 0;

        /// <summary>
        /// IDs that Prev returns to. Entries are pushed only by the ImageOpened handlers, from
        /// AddThisToStack, so an entry exists only for a work whose successor actually loaded.
        /// </summary>
        private Stack<int> BackStack;
        /// <summary>
        /// btnPrev_Click pushes the ID it leaves here, so btnNext_Click replays those works in
        /// reverse order before it picks anything new.
        /// </summary>
        private Stack<int> ForwardStack;
        /// <summary>
        /// While true, the next ImageOpened on either Image only clears the progress ring and this
        /// flag, and returns without swapping, counting or touching the timer.
        /// </summary>
        public bool Flip = false;

        /// <summary>
        /// Candidate IDs for the current run, set by FadeIn. The filter check boxes are applied to
        /// a copy at each pick, so Pool itself never shrinks when a filter is checked.
        /// </summary>
        List<int> Pool = new List<int>();

        /// <summary>
        /// True while myImage1 is the visible Image, so every load goes into myImage2; false means
        /// the reverse. Only the ImageOpened handlers change it, so a failed or pending load leaves
        /// it as it was.
        /// </summary>
        public bool OnImageOne = true;

        /// <summary>
        /// Holds only the newest timer: StartTimer makes a fresh DispatcherTimer on each call, so
        /// StopTimer must run first or the old one keeps ticking unreferenced.
        /// </summary>
        private DispatcherTimer MyTimer;
        /// <summary>
        /// One instance for the page's lifetime; FadeIn and myGrid_PointerMoved detach HideControls
        /// before attaching it, so it never gains a second subscription.
        /// </summary>
        private DispatcherTimer HideControlsTimer = new DispatcherTimer();
        /// <summary>
        /// RandomFull is the whole-collection fallback and shows no counter; RandomList is shuffle
        /// within Pool; SequentialList steps through Pool in order.
        /// </summary>
        private PoolType MyPoolType;
        private string TextToShow = null;
        /// <summary>
        /// The filtered list captured at the first pick after FadeIn; the counter shows the current
        /// work's position in it. It is taken once per FadeIn, so checking a filter later does not
        /// change the counter's total.
        /// </summary>
        private List<int> ThePool;
        /// <summary>
        /// Set from FadeIn's first flag; when true every pick is intersected with
        /// MyData.WhiteListImages().
        /// </summary>
        private bool FilterLowRes = false;
        /// <summary>
        /// Seconds between automatic advances; it also sets myDouble's duration.
        /// cmbSource_SelectionChanged maps each of its six indexes to a value.
        /// </summary>
        public int MyTime = 30;
        public int HideControlsTime = 10;
        /// <summary>
        /// IDs already shown in the current random cycle. When nothing unseen is left, it is
        /// replaced by a set holding only the current ID, which starts a new cycle.
        /// </summary>
        HashSet<int> DoneSoFar = new HashSet<int>();
        /// <summary>
        /// Makes the first btnNext_Click after FadeIn turn the progress ring on, even though FadeIn
        /// calls it with no sender.
        /// </summary>
        bool FirstTime = true;
        /// <summary>
        /// When true, the next successful pick stores its filtered list as ThePool; FadeIn is the
        /// only place that sets it back to true.
        /// </summary>
        private bool GetThePool = true;
        /// <summary>
        /// Records the user's info-card choice from btnInfo_Click; the ImageOpened handlers only
        /// fade the card back in while it is true.
        /// </summary>
        private bool ShowInfoCard = true;
        /// <summary>
        /// Reentrancy guard shared by HideControls and myGrid_PointerMoved. Each holds it across
        /// its 700 ms wait, so a second call during a show or hide returns at once.
        /// </summary>
        private bool DisableMovementDetection = false;

        /// <summary>
        /// The ID being left by Next, waiting to be pushed onto BackStack when the new image opens;
        /// 0 means nothing to push. btnPrev_Click clears it, so stepping back never adds to
        /// BackStack.
        /// </summary>
        private int AddThisToStack = 0;
        /// <summary>
        /// Set by the crop toggle so the reload of the same work shows its info card at once
        /// instead of playing the slow fade; the next ImageOpened clears it.
        /// </summary>
        private bool DoNotAnimate;

        private static string WikiUrl;

        public Slideshow()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// A null IsChecked (indeterminate) does not equal false, so this returns false in that
        /// state as well as when the toggle is checked.
        /// </summary>
        public bool ShowEntireImage
        {
            get
            {
                return btnCropToFit.IsChecked == false;
            }
        }

        private void Timer_Tick(object sender, object e)
        {
            // The null sender tells btnNext_Click this is not a user press: it is not refused
            // while the ring is on, and it does not turn the ring on.
            btnNext_Click();
        }

        /// <summary>
        /// These getters hand the XAML-named Images and filter check boxes to code outside the
        /// page.
        /// </summary>
        public Image _ImageOne { get { return myImage1; } }

        public Image _ImageTwo { get { return myImage2; } }

        public CheckBox FilterNudity { get { return filterNudity; } }

        public CheckBox FilterViolence { get { return filterViolence; } }

        public CheckBox FilterPhoto { get { return filterPhotos; } }

        public CheckBox FilterReligious { get { return filterReligious; } }

        public CheckBox FilterPortraits { get { return filterPortraits; } }

        /// <summary>
        /// Starts a fresh advance timer for MyTime seconds. With nextStrip collapsed (a one-work
        /// pool) no timer is made at all, so nothing auto-advances.
        /// </summary>
        public void StartTimer()
        {
            if (nextStrip.Visibility == Visibility.Collapsed)
            {
                return;
            }

            MyTimer = new DispatcherTimer();
            MyTimer.Tick += Timer_Tick;
            // The four arguments are days, hours, minutes and seconds; TimeSpan normalizes seconds
            // over 59, so MyTime 300 gives a five-minute interval.
            MyTimer.Interval = new TimeSpan(0, 0, 0, MyTime);
            MyTimer.Start();
        }

        /// <summary>
        /// The null check covers calls made before any timer exists, such as the first
        /// btnNext_Click from FadeIn.
        /// </summary>
        public void StopTimer()
        {
            if (MyTimer != null)
            {
                MyTimer.Stop();
            }
        }

        /// <summary>
        /// Resets all run state, selects mode and button states from the pool size, shows the first
        /// work and starts the auto-hide countdown. It can run again on the same page with a new
        /// pool; the second flag is not read.
        /// </summary>
        public async Task FadeIn(List<int> myPool, bool lowResFilter, bool enableLowResFilter)
        {
            this.FilterLowRes = lowResFilter; // this filter in only for the Awesome Art button

            btnHideTimer.IsChecked=false;
            btnCropToFit.IsChecked=false;
            // Setting the running glyph means the first ImageOpened will start growThis and the
            // advance timer.
            btnPause.Content = "\uE103";
            btnInfo.Focus(FocusState.Programmatic);
            // New stacks per run, so history from an earlier run cannot be replayed.
            BackStack = new Stack<int>();
            ForwardStack = new Stack<int>();
            myFilters.Visibility = Visibility.Collapsed; // default is off
            btnFilter.IsChecked = false;
            // Index 1 is the 30-second entry in cmbSource_SelectionChanged. If this changes the
            // selection, that handler runs too and restarts the timer and bar animation.
            cmbSource.SelectedIndex = 1;
            // Keeps the bar animation's length equal to the advance interval.
            myDouble.Duration = new Duration(new TimeSpan(0, 0, MyTime));

            DoneSoFar = new HashSet<int>(); // this hashet is used to keep track of the current run of images which don't repeat
            // With both at 0, the first pick pushes no back entry, and sequential stepping starts
            // at the first item unless 0 is itself an ID in the list.
            AddThisToStack=ArtID=0;
            ShowInfoCard = true;
            FirstTime = true;

            myCounter.Visibility = Visibility.Collapsed;

            // Lets the first pick of this run recapture ThePool for the counter.
            GetThePool = true;

            btnFilter.IsEnabled = true;
            timerBar.Visibility = Visibility.Visible;
            timerBar.Opacity = 1;
            btnHideTimer.IsEnabled = true;
            cmbSource.IsEnabled = true;

            if (lowResFilter)
            {
                myPool = myPool.Intersect(MyData.WhiteListImages()).ToList(); // low resolution only, for the Awesome Art button
            }

            Pool = myPool;

            // Pool.Count is checked after the optional intersection, so an intersection that
            // removes everything also lands here.
            if (Pool.Count == 0)
            {
                // this will happen when user selects a category of artwork with no artwork, or
                // the user excludes everything with respect to filtering nudity and/or violence and/or religion
                // in these situations we just show everything in the entire collection
                HashSet<int> AllArt = new HashSet<int>();
                // Collecting through a HashSet drops IDs that appear in more than one list, so no
                // work is doubled in the fallback pool.
                AllArt.UnionWith(new WhiteList().Images0);
                AllArt.UnionWith(new WhiteList().Images1);
                AllArt.UnionWith(new WhiteList().Images2);
                AllArt.UnionWith(new WhiteList().Images34);

                Pool = new List<int>(AllArt);
                MyPoolType = PoolType.RandomFull; // must be initialized for Awesome Art button or it will not work
                // Disabling first matters: btnRandom_SelectionChanged returns at once while the
                // control is disabled, so setting SelectedIndex here neither clears the stacks nor
                // changes MyPoolType.
                btnRandom.IsEnabled = false;
                btnRandom.SelectedIndex = 0;
                infoCard.Margin = new Thickness(0, 20, 0, 70);
            }
            else
            {
                // With one work there is nothing to step to, so timer bar, speed picker, filters
                // and shuffle are all locked.
                if (Pool.Count == 1)
                {
                    btnRandom.SelectedIndex = 1; // sequential
                    btnRandom.IsEnabled = false;
                    infoCard.Margin = new Thickness(0, 20, 0, 70);
                    MyPoolType = PoolType.SequentialList;
                    btnHideTimer.IsEnabled = false;
                    timerBar.Visibility = Visibility.Collapsed;
                    cmbSource.IsEnabled = false;
                    btnFilter.IsEnabled = false;
                }
                else if (Pool.Count == 2)
                {
                    MyPoolType = PoolType.SequentialList;
                    btnRandom.IsEnabled = false;
                    btnRandom.SelectedIndex = 1;
                    infoCard.Margin = new Thickness(0, 20, 0, 100);
                }
                else
                {
                    MyPoolType = PoolType.SequentialList;
                    // Enabled before the index is set, so if the index changes
                    // btnRandom_SelectionChanged runs: it clears the fresh stacks, seeds DoneSoFar
                    // with ArtID 0 and sets SequentialList again.
                    btnRandom.IsEnabled = true;
                    btnRandom.SelectedIndex = 1;
                    infoCard.Margin = new Thickness(0, 20, 0, 100);
                }
            }

            // Every run starts unfiltered; the pickers read these boxes at each pick.
            filterNudity.IsChecked = false;
            filterViolence.IsChecked = false;
            filterPhotos.IsChecked = false;
            filterReligious.IsChecked = false;
            filterPortraits.IsChecked = false;

            // In the empty-pool fallback myPool still has 0 items, so this takes the else branch
            // and the strips are shown for the full collection.
            if (myPool.Count == 1)
            {
                // Collapsing nextStrip also makes StartTimer return without creating a timer, so a
                // one-work run never advances by itself.
                nextStrip.Visibility = prevStrip.Visibility = Visibility.Collapsed;
                btnPause.IsEnabled = false;
            }
            else
            {
                nextStrip.Visibility = prevStrip.Visibility = Visibility.Visible;
                // FadeIn only leaves SequentialList or RandomFull here; in RandomFull the back
                // strip stays hidden until the ImageOpened handlers find BackStack non-empty.
                prevStrip.Visibility = MyPoolType == PoolType.SequentialList ? Visibility.Visible : Visibility.Collapsed;
            }

            fadeIn.Begin();
            // Called with no sender; FirstTime still turns the progress ring on for this first
            // load.
            btnNext_Click();
            ShowControlsNow();

            // needs to be stopped because FadeIn could be called over and over again, if user
            // applies a filter or comes back from finished art page and decides to try the other choice
            HideControlsTimer.Stop(); // this is for auto-hide controls/footer
            // Removing before adding keeps exactly one subscription; removing a handler that is
            // not attached does nothing.
            HideControlsTimer.Tick -= HideControls;
            HideControlsTimer.Tick += HideControls;
            HideControlsTimer.Interval = new TimeSpan(0, 0, 0, HideControlsTime);
            HideControlsTimer.Start();
        }

        /// <summary>
        /// Shows the controls bar, plus the filter panel when btnFilter is checked, at full opacity
        /// without animation, and lifts the info card clear of them: margin 70 in RandomFull, 100
        /// otherwise. This overrides the margin FadeIn set.
        /// </summary>
        public void ShowControlsNow()
        {
            infoCard.Margin = new Thickness(0, 20, 0, MyPoolType == PoolType.RandomFull ? 70 : 100);
            controls.Visibility = Visibility.Visible;
            if (btnFilter.IsChecked == true)
            {
                myFilters.Visibility = Visibility.Visible;
            }
            // Not sure why but failing to do this does not cause a refresh so the info card remains invisible
            controls.Opacity = myFilters.Opacity = 1;
        }

        /// <summary>
        /// Auto-hide fired by HideControlsTimer. The flag blocks myGrid_PointerMoved for the length of the
        /// fade, so a small mouse movement cannot interrupt the hide halfway.
        /// </summary>
        private async void HideControls(object sender, object e)
        {
            if (!DisableMovementDetection)
            {
                DisableMovementDetection = true;

                fadeOutControls.Begin();
                // Gives fadeOutControls time to play before the elements are collapsed.
                await Task.Delay(700);
                // With the controls gone, the smaller bottom margin lets the info card sit lower.
                infoCard.Margin = new Thickness(0, 20, 0, 30);
                myCounter.Visibility = Visibility.Collapsed;
                controls.Visibility = Visibility.Collapsed;
                myFilters.Visibility = Visibility.Collapsed; // do not animate out otherwise an exit while animating out will result in exception

                DisableMovementDetection = false;
            }
        }

        /// <summary>
        /// Closes the slideshow: fades out, waits 700 ms for the fade, clears both Images, resets
        /// the toggles and filters for the next FadeIn, removes the page from MySuperGrid and stops
        /// both timers. The default arguments let ImageFailed and the close taps call it directly.
        /// </summary>
        private async void btnExit_Click(object sender = null, RoutedEventArgs e = null)
        {
            fadeOut.Begin();

            await Task.Delay(700);

            // A reopened page then starts with both Images empty rather than the last work.
            myImage1.Source = myImage2.Source = null;

            infoCard.Opacity = 0;
            myCounter.Visibility = Visibility.Collapsed;

            // need to do this so the settings are just right when a new image appears
            // for the slideshow for the first time
            btnCropToFit.IsChecked = false;
            btnHideTimer.IsChecked = false;
            btnInfo.IsChecked = false; // info card visible
            timerBar.Visibility = Visibility.Visible; // want the timer bar visible again

            // Stops the bar animation and empties the bar, the same reset the pause path does.
            growThis.Stop();
            redOne.Width = 0;

            infoCard.Visibility = Visibility.Visible; // should show the info coming back

            MyData.MyMainPage.MySuperGrid.Children.Remove(this); // this removes the showing and filling of results when view art

            // now set the filters to be defaulted
            filterNudity.IsChecked = false;
            // The rest of the filter boxes are reset too, matching FadeIn's defaults.
            filterViolence.IsChecked = false;
            filterPhotos.IsChecked = false;
            filterReligious.IsChecked = false;
            filterPortraits.IsChecked = false;

            // Stopping both timers here keeps a later tick from calling btnNext_Click or
            // HideControls on the removed page.
            if (MyTimer != null)
            {
                MyTimer.Stop();
            }

            if (HideControlsTimer != null)
            {
                HideControlsTimer.Stop();
            }
        }

        private void btnPause_Click(object sender = null, RoutedEventArgs e = null)
        {
            if ((string)btnPause.Content == "\uE103")
            {
                btnPause.Content = "\uE102";
                StopTimer();
                growThis.Stop();
                redOne.Width = 0;
            }
            else
            {
                btnPause.Content = "\uE103";
                StartTimer();
                growThis.Begin();
            }
        }

        /// <summary>
        /// Picks the next artwork and starts loading it into whichever Image is hidden; the swap
        /// itself happens in that image's ImageOpened handler. Timer ticks and strip taps call this
        /// with a null sender, so only real button or key presses are blocked while an image is
        /// loading. Forward history in ForwardStack always wins over picking a new work.
        /// </summary>
        private void btnNext_Click(object sender = null, RoutedEventArgs e = null)
        {
            // The ring is turned on only by sender-bearing calls, the first call and
            // btnPrev_Click, so a timer-driven load never blocks a key press.
            if (myProgressRing.IsActive && sender != null)
            {
                return;
            }

            // do not remove this, when auto playing we still 
            // need to stop the timer before it exceeds counter
            StopTimer();

            int ArtIDToShow;
            // A replayed forward entry is used as it stands; it is not checked against the current
            // filters or mode.
            if (ForwardStack.Count > 0)
            {
                ArtIDToShow = ForwardStack.Pop();
            }
            else
            {
                if (MyPoolType == PoolType.RandomFull || MyPoolType == PoolType.RandomList)
                {
                    // Except removes works already shown in this cycle and also drops duplicate
                    // IDs, keeping Pool's order. Example: Pool [4, 7, 9] with DoneSoFar {4, 7}
                    // gives [9].
                    List<int> WithoutTheDone = Pool.Except(DoneSoFar).ToList();

                    // All works seen: start a new cycle seeded with the current ID, so the next
                    // pick cannot repeat the work on screen. Example: Pool [4, 7, 9], ArtID 9
                    // gives DoneSoFar {9} and candidates [4, 7].
                    if (WithoutTheDone.Count == 0)
                    {
                        DoneSoFar = new HashSet<int>();
                        DoneSoFar.Add(ArtID);
                        WithoutTheDone = new List<int>(Pool.ToArray());
                        WithoutTheDone.Remove(ArtID);
                    }

                    // First filter pass over the unseen works.
                    if (FilterLowRes)
                    {
                        WithoutTheDone = WithoutTheDone.Intersect(MyData.WhiteListImages()).ToList(); // low resolution only, for the Awesome Art button
                    }

                    if (filterNudity.IsChecked == true)
                    {
                        WithoutTheDone = WithoutTheDone.Except(new WhiteList().NudeImages).ToList();
                    }

                    if (filterViolence.IsChecked == true)
                    {
                        WithoutTheDone = WithoutTheDone.Except(new WhiteList().ViolentImages).ToList();
                    }

                    if (filterPhotos.IsChecked == true)
                    {
                        WithoutTheDone = WithoutTheDone.Except(new WhiteList().PhotoImages).ToList();
                    }

                    if (filterReligious.IsChecked == true)
                    {
                        WithoutTheDone = WithoutTheDone.Except(new WhiteList().ReligiousImages).ToList();
                    }

                    if (filterPortraits.IsChecked == true)
                    {
                        WithoutTheDone = WithoutTheDone.Except(new WhiteList().PortraitImages).ToList();
                    }

                    // Filtering left nothing unseen, so a new cycle starts from the whole pool
                    // minus the current work. Example: Pool [4, 7, 9], ArtID 7, unseen [9] which
                    // the nudity filter removes; this refills with [4, 9] and the pass below
                    // leaves [4].
                    if (WithoutTheDone.Count == 0)
                    {
                        DoneSoFar = new HashSet<int>();
                        DoneSoFar.Add(ArtID);
                        WithoutTheDone = new List<int>(Pool.ToArray());
                        WithoutTheDone.Remove(ArtID);
                    }

                    // The filters run again so a refilled list is filtered too; on a list that was
                    // not refilled this pass removes nothing more.
                    if (FilterLowRes)
                    {
                        WithoutTheDone = WithoutTheDone.Intersect(MyData.WhiteListImages()).ToList(); // low resolution only, for the Awesome Art button
                    }

                    if (filterNudity.IsChecked == true)
                    {
                        WithoutTheDone = WithoutTheDone.Except(new WhiteList().NudeImages).ToList();
                    }

                    if (filterViolence.IsChecked == true)
                    {
                        WithoutTheDone = WithoutTheDone.Except(new WhiteList().ViolentImages).ToList();
                    }

                    if (filterPhotos.IsChecked == true)
                    {
                        WithoutTheDone = WithoutTheDone.Except(new WhiteList().PhotoImages).ToList();
                    }

                    if (filterReligious.IsChecked == true)
                    {
                        WithoutTheDone = WithoutTheDone.Except(new WhiteList().ReligiousImages).ToList();
                    }

                    if (filterPortraits.IsChecked == true)
                    {
                        WithoutTheDone = WithoutTheDone.Except(new WhiteList().PortraitImages).ToList();
                    }

                    // Every work in the pool is filtered out. Nothing loads and the advance timer,
                    // stopped above, stays stopped until a user action.
                    if (WithoutTheDone.Count == 0)
                    {
                        return; // can happen now that I'm allowing people to carry on filters or clear bad art
                    }

                    // The filtered list is kept once per FadeIn as ThePool.
                    if (MyPoolType == PoolType.RandomFull && GetThePool)
                    {
                        ThePool = WithoutTheDone;
                        GetThePool = false;
                    }

                    // Next(n) returns 0 to n - 1, so every index of the candidate list is
                    // reachable.
                    Random r = new Random();
                    int x1 = r.Next(WithoutTheDone.Count);
                    ArtIDToShow = WithoutTheDone[x1];
                }
                else
                {
                    // Sequential and shuffle-off path: steps through a filtered copy of Pool in
                    // its own order.
                    List<int> ArtIDToShowInt = new List<int>(Pool.ToArray());

                    if (FilterLowRes)
                    {
                        ArtIDToShowInt = ArtIDToShowInt.Intersect(MyData.WhiteListImages()).ToList(); // low resolution only, for the Awesome Art button
                    }

                    if (filterNudity.IsChecked == true)
                    {
                        ArtIDToShowInt = ArtIDToShowInt.Except(new WhiteList().NudeImages).ToList();
                    }

                    if (filterViolence.IsChecked == true)
                    {
                        ArtIDToShowInt = ArtIDToShowInt.Except(new WhiteList().ViolentImages).ToList();
                    }

                    if (filterPhotos.IsChecked == true)
                    {
                        ArtIDToShowInt = ArtIDToShowInt.Except(new WhiteList().PhotoImages).ToList();
                    }

                    if (filterReligious.IsChecked == true)
                    {
                        ArtIDToShowInt = ArtIDToShowInt.Except(new WhiteList().ReligiousImages).ToList();
                    }

                    if (filterPortraits.IsChecked == true)
                    {
                        ArtIDToShowInt = ArtIDToShowInt.Except(new WhiteList().PortraitImages).ToList();
                    }

                    if (ArtIDToShowInt.Count == 0)
                    {
                        return;
                    }

                    if (GetThePool)
                    {
                        ThePool = ArtIDToShowInt;
                        GetThePool = false;
                    }

                    // Example with list [3, 8, 5]: ArtID 8 gives index 1, so 5 is next; ArtID 5 is
                    // last, so it wraps to 3; an ArtID not in the list (0 after FadeIn, or a work
                    // now filtered out) starts at 3.
                    int a = ArtIDToShowInt.IndexOf(ArtID);

                    if (a == -1)
                    {
                        ArtIDToShow = ArtIDToShowInt.First();
                    }
                    else if (a == ArtIDToShowInt.Count - 1)
                    {
                        ArtIDToShow = ArtIDToShowInt.First();
                    }
                    else
                    {
                        ArtIDToShow = ArtIDToShowInt[a + 1];
                    }

                    // Only happens when the current work is the single item left; no reload starts
                    // and the timer stays stopped.
                    if (ArtIDToShow == ArtID)
                    {
                        return;
                    }
                }
            }

            // this hashset adds up in random mode until 
            // all the images have been seen so no repeats
            DoneSoFar.Add(ArtIDToShow); // new works only

            // The work being left becomes the pending back entry; the ImageOpened handler pushes
            // it only if the new image loads.
            AddThisToStack = ArtID;

            // ArtID changes before the load completes, so the ImageOpened handlers and the counter
            // read the new work.
            ArtID = ArtIDToShow;

            // Landscape picks a folder by Iso.AspectRatio (0 images16x9, 1 images3x2, 2 images4k,
            // 3 images21x9), plain when crop is checked and the blur variant otherwise; portrait
            // uses images1440x2560 or images4000xn. Any other ratio value loads nothing. Example:
            // landscape, ratio 1, crop off, ID 42, OnImageOne true loads images3x2blur/42.jpg into
            // myImage2.
            if (MyData.MyMainPage._IsLandscapeTrue)
            {
                if (Iso.AspectRatio == 0)
                {
                    if (OnImageOne)
                    {
                        myImage2.Source = new BitmapImage(new Uri((btnCropToFit.IsChecked == true) ? String.Format("https://artimages.example/images16x9/{0}.jpg", ArtIDToShow) : String.Format("https://artimages.example/images16x9blur/{0}.jpg", ArtIDToShow)));
                    }
                    else
                    {
                        myImage1.Source = new BitmapImage(new Uri((btnCropToFit.IsChecked == true) ? String.Format("https://artimages.example/images16x9/{0}.jpg", ArtIDToShow) : String.Format("https://artimages.example/images16x9blur/{0}.jpg", ArtIDToShow)));
                    }
                }
                else if (Iso.AspectRatio == 1)
                {
                    if (OnImageOne)
                    {
                        myImage2.Source = new BitmapImage(new Uri((btnCropToFit.IsChecked == true) ? String.Format("https://artimages.example/images3x2/{0}.jpg", ArtIDToShow) : String.Format("https://artimages.example/images3x2blur/{0}.jpg", ArtIDToShow)));
                    }
                    else
                    {
                        myImage1.Source = new BitmapImage(new Uri((btnCropToFit.IsChecked == true) ? String.Format("https://artimages.example/images3x2/{0}.jpg", ArtIDToShow) : String.Format("https://artimages.example/images3x2blur/{0}.jpg", ArtIDToShow)));
                    }
                }
                else if (Iso.AspectRatio == 2)
                {
                    if (OnImageOne)
                    {
                        myImage2.Source = new BitmapImage(new Uri((btnCropToFit.IsChecked == true) ? String.Format("https://artimages.example/images4k/{0}.jpg", ArtIDToShow) : String.Format("https://artimages.example/images4kblur/{0}.jpg", ArtIDToShow)));
                    }
                    else
                    {
                        myImage1.Source = new BitmapImage(new Uri((btnCropToFit.IsChecked == true) ? String.Format("https://artimages.example/images4k/{0}.jpg", ArtIDToShow) : String.Format("https://artimages.example/images4kblur/{0}.jpg", ArtIDToShow)));
                    }
                }
                else if (Iso.AspectRatio == 3)
                {
                    if (OnImageOne)
                    {
                        myImage2.Source = new BitmapImage(new Uri((btnCropToFit.IsChecked == true) ? String.Format("https://artimages.example/images21x9/{0}.jpg", ArtIDToShow) : String.Format("https://artimages.example/images21x9blur/{0}.jpg", ArtIDToShow)));
                    }
                    else
                    {
                        myImage1.Source = new BitmapImage(new Uri((btnCropToFit.IsChecked == true) ? String.Format("https://artimages.example/images21x9/{0}.jpg", ArtIDToShow) : String.Format("https://artimages.example/images21x9blur/{0}.jpg", ArtIDToShow)));
                    }
                }
            }
            else
            {
                if (OnImageOne)
                {
                    myImage2.Source = new BitmapImage(new Uri((btnCropToFit.IsChecked == true) ? String.Format("https://artimages.example/images1440x2560/{0}.jpg", ArtIDToShow) : String.Format("https://artimages.example/images4000xn/{0}.jpg", ArtIDToShow))); // note different container
                }
                else
                {
                    myImage1.Source = new BitmapImage(new Uri((btnCropToFit.IsChecked == true) ? String.Format("https://artimages.example/images1440x2560/{0}.jpg", ArtIDToShow) : String.Format("https://artimages.example/images4000xn/{0}.jpg", ArtIDToShow))); // note different container
                }
            }

            // Only user presses and the first call show the ring; the ring is what refuses further
            // Next presses until ImageOpened clears it.
            if (sender != null || FirstTime)
            {
                FirstTime = false;
                myProgressRing.IsActive = true;
            }
        }

        /// <summary>
        /// Checking this box pauses a running show with the same steps as btnPause_Click; it never
        /// resumes it.
        /// </summary>
        private void filterLowRes_Checked(object sender, RoutedEventArgs e)
        {
            if ((string)btnPause.Content == "\uE103")
            {
                btnPause.Content = "\uE102";
                redOne.Width = 0;
                growThis.Stop();
                StopTimer();
            }
        }

        public ProgressRing MyProgressRing { get { return myProgressRing; } }

        /// <summary>
        /// Steps back: pops BackStack when it has entries, otherwise takes the previous item in the
        /// filtered order, wrapping from first to last. The current ID goes onto ForwardStack so
        /// Next can return. Any call is refused while the ring is on, and the ring is always turned
        /// on.
        /// </summary>
        private void btnPrev_Click(object sender = null, RoutedEventArgs e = null)
        {
            if (myProgressRing.IsActive)
            {
                return;
            }

            // Stepping back must not add the work being left to BackStack, so a back entry still
            // pending from an unfinished Next is dropped as well.
            AddThisToStack = 0;

            // Stopped here and restarted only by the ImageOpened handlers, so an early return
            // below leaves the show not advancing.
            StopTimer(); // prevents problems from clicking too fast

            int ArtIDToShow;

            if (BackStack.Count > 0)
            {
                ArtIDToShow = BackStack.Pop();
            }
            else
            {
                // No ThePool capture here, unlike btnNext_Click; the counter still uses the list
                // taken at the first forward pick.
                List<int> ArtIDToShowInt = new List<int>(Pool.ToArray());
                if (FilterLowRes)
                {
                    ArtIDToShowInt = ArtIDToShowInt.Intersect(MyData.WhiteListImages()).ToList();
                }

                if (filterNudity.IsChecked == true)
                {
                    ArtIDToShowInt = ArtIDToShowInt.Except(new WhiteList().NudeImages).ToList();
                }

                if (filterViolence.IsChecked == true)
                {
                    ArtIDToShowInt = ArtIDToShowInt.Except(new WhiteList().ViolentImages).ToList();
                }

                if (filterPhotos.IsChecked == true)
                {
                    ArtIDToShowInt = ArtIDToShowInt.Except(new WhiteList().PhotoImages).ToList();
                }

                if (filterReligious.IsChecked == true)
                {
                    ArtIDToShowInt = ArtIDToShowInt.Except(new WhiteList().ReligiousImages).ToList();
                }

                if (filterPortraits.IsChecked == true)
                {
                    ArtIDToShowInt = ArtIDToShowInt.Except(new WhiteList().PortraitImages).ToList();
                }

                if (ArtIDToShowInt.Count == 0)
                {
                    return;
                }

                // Example with list [3, 8, 5]: ArtID 3 is first, so it wraps to 5; ArtID 5 gives
                // 8; an ArtID not in the list gives 3; a list holding only ArtID returns without
                // loading.
                int a = ArtIDToShowInt.IndexOf(ArtID);

                if (a == -1)
                {
                    ArtIDToShow = ArtIDToShowInt.First();
                }
                else
                {
                    if (ArtIDToShowInt.Count == 1)
                    {
                        return;
                    }

                    if (a == 0)
                    {
                        ArtIDToShow = ArtIDToShowInt.Last();
                    }
                    else
                    {
                        ArtIDToShow = ArtIDToShowInt[--a];
                    }
                }
            }

            // Pushed before ArtID changes, so the work being left is what Next will replay first.
            ForwardStack.Push(ArtID);

            ArtID = ArtIDToShow; // nifty single line of code which allows reversal

            // Same URL choice as in btnNext_Click, loaded into the hidden Image.
            if (MyData.MyMainPage._IsLandscapeTrue)
            {
                if (Iso.AspectRatio == 0)
                {
                    if (OnImageOne)
                    {
                        myImage2.Source = new BitmapImage(new Uri((btnCropToFit.IsChecked == true) ? String.Format("https://artimages.example/images16x9/{0}.jpg", ArtIDToShow) : String.Format("https://artimages.example/images16x9blur/{0}.jpg", ArtIDToShow)));
                    }
                    else
                    {
                        myImage1.Source = new BitmapImage(new Uri((btnCropToFit.IsChecked == true) ? String.Format("https://artimages.example/images16x9/{0}.jpg", ArtIDToShow) : String.Format("https://artimages.example/images16x9blur/{0}.jpg", ArtIDToShow)));
                    }
                }
                else if (Iso.AspectRatio == 1)
                {
                    if (OnImageOne)
                    {
                        myImage2.Source = new BitmapImage(new Uri((btnCropToFit.IsChecked == true) ? String.Format("https://artimages.example/images3x2/{0}.jpg", ArtIDToShow) : String.Format("https://artimages.example/images3x2blur/{0}.jpg", ArtIDToShow)));
                    }
                    else
                    {
                        myImage1.Source = new BitmapImage(new Uri((btnCropToFit.IsChecked == true) ? String.Format("https://artimages.example/images3x2/{0}.jpg", ArtIDToShow) : String.Format("https://artimages.example/images3x2blur/{0}.jpg", ArtIDToShow)));
                    }
                }
                else if (Iso.AspectRatio == 2)
                {
                    if (OnImageOne)
                    {
                        myImage2.Source = new BitmapImage(new Uri((btnCropToFit.IsChecked == true) ? String.Format("https://artimages.example/images4k/{0}.jpg", ArtIDToShow) : String.Format("https://artimages.example/images4kblur/{0}.jpg", ArtIDToShow)));
                    }
                    else
                    {
                        myImage1.Source = new BitmapImage(new Uri((btnCropToFit.IsChecked == true) ? String.Format("https://artimages.example/images4k/{0}.jpg", ArtIDToShow) : String.Format("https://artimages.example/images4kblur/{0}.jpg", ArtIDToShow)));
                    }
                }
                else if (Iso.AspectRatio == 3)
                {
                    if (OnImageOne)
                    {
                        myImage2.Source = new BitmapImage(new Uri((btnCropToFit.IsChecked == true) ? String.Format("https://artimages.example/images21x9/{0}.jpg", ArtIDToShow) : String.Format("https://artimages.example/images21x9blur/{0}.jpg", ArtIDToShow)));
                    }
                    else
                    {
                        myImage1.Source = new BitmapImage(new Uri((btnCropToFit.IsChecked == true) ? String.Format("https://artimages.example/images21x9/{0}.jpg", ArtIDToShow) : String.Format("https://artimages.example/images21x9blur/{0}.jpg", ArtIDToShow)));
                    }
                }
            }
            else
            {
                if (OnImageOne)
                {
                    myImage2.Source = new BitmapImage(new Uri((btnCropToFit.IsChecked == true) ? String.Format("https://artimages.example/images1440x2560/{0}.jpg", ArtIDToShow) : String.Format("https://artimages.example/images4000xn/{0}.jpg", ArtIDToShow))); // note different container
                }
                else
                {
                    myImage1.Source = new BitmapImage(new Uri((btnCropToFit.IsChecked == true) ? String.Format("https://artimages.example/images1440x2560/{0}.jpg", ArtIDToShow) : String.Format("https://artimages.example/images4000xn/{0}.jpg", ArtIDToShow))); // note different container
                }
            }

            myProgressRing.IsActive = true;
        }

        /// <summary>
        /// Fades the info card in or out and records the choice in ShowInfoCard. If the card is
        /// mid-fade (opacity neither 0 nor 1), neither branch runs and the choice is unchanged. The
        /// button stays disabled for 300 ms.
        /// </summary>
        private async void btnInfo_Click(object sender, RoutedEventArgs e)
        {
            btnInfo.IsEnabled = false;
            if (infoCard.Opacity == 0)
            {
                fadeInInfoCard.Begin();
                ShowInfoCard = true;
            }
            else if (infoCard.Opacity == 1)
            {
                fadeOutInfoCard.Begin();
                ShowInfoCard = false;
            }
            await Task.Delay(300);

            btnInfo.IsEnabled = true;
        }

        /// <summary>
        /// Pauses a running show, then hands the images4000xn URL of the current work to the system
        /// launcher.
        /// </summary>
        private async void btnDown_Click(object sender, RoutedEventArgs e)
        {
            if ((string)btnPause.Content == "\uE103")
            {
                btnPause.Content = "\uE102";
                StopTimer();
                redOne.Width = 0;
                growThis.Stop();
            }

            await Windows.System.Launcher.LaunchUriAsync(new Uri(String.Format("https://artimages.example/images4000xn/{0}.jpg", ArtID)));
        }

        private void infoCard_PointerEntered(object sender, PointerRoutedEventArgs e)
        {

        }

        /// <summary>
        /// Sends keyboard focus back to myTextBox, whose KeyDown handler drives the arrow and space
        /// keys.
        /// </summary>
        private void infoCard_PointerExited(object sender, PointerRoutedEventArgs e)
        {
            myTextBox.Focus(FocusState.Programmatic);
        }

        /// <summary>
        /// Runs when a load into myImage1 finishes and makes it the visible Image: updates the
        /// counter, cross-fades, commits the pending back entry, refreshes the info card and
        /// favourite glyph and restarts the advance timer. myImage2_ImageOpened mirrors it, so a
        /// change to one belongs in both.
        /// </summary>
        private async void myImage1_ImageOpened(object sender, RoutedEventArgs e)
        {
            if (Flip)
            {
                myProgressRing.IsActive = false;
                Flip = false;
                return;
            }

            if (MyPoolType != PoolType.RandomFull)
            {
                // FindIndex gives -1 when ArtID is not in ThePool (for example a replayed forward
                // entry or a work outside the captured list), so the counter then reads 0.
                // Example: index 2 in a list of 10 shows "3 / 10".
                int x = ThePool.FindIndex(id => id == ArtID);
                if (btnRandom.SelectedIndex == 0)
                {
                    p0.Text = "🔀 "; // this is actually a shuffle icon with a space to its right
                    p1.Text = (x + 1).ToString(); // add 1 because it's a 0 based index
                    p2.Text = " / " + ThePool.Count;
                }
                else
                {
                    p0.Text = string.Empty;
                    p1.Text = (x + 1).ToString(); // add 1 because it's a 0 based index
                    p2.Text = " / " + ThePool.Count;
                }

                // the if statement here fixes a bug when hiding the controls would show the counter
                myCounter.Visibility = controls.Visibility;
            }

            // Looked up after the counter, from the ArtID the picker already set.
            WorkOfArt myWorkOfArt = MyData.GetWorkOfArt[ArtID];

            List<string> Stuff = GetStuffForInfoCard(myWorkOfArt);

            // The bar animation runs only while the show is playing.
            if ((string)btnPause.Content == "\uE103")
            {
                growThis.Begin();
            }

            // Uniform shows the whole image, matching the blurred-background files loaded when
            // crop is off; UniformToFill fills the area and crops, matching the plain files.
            if (btnCropToFit.IsChecked == false)
            {
                myImage1.Stretch = Stretch.Uniform;
            }
            else
            {
                myImage1.Stretch = Stretch.UniformToFill;
            }

            // Clearing the ring here is what lets the next Next or Prev press through.
            myProgressRing.IsActive = false;
            fadeOutImage2.Begin();
            fadeInImage1.Begin();

            // From here on, this Image counts as the visible one, so the next load goes into
            // myImage2. It is set before the info-card delay below, as is the back history, so a
            // Next or crop toggle during that delay loads into the hidden Image.
            OnImageOne = true;

            // Back history is pushed only after a successful load. A failed load closes the page
            // instead (see ImageFailed). It is cleared once pushed, so a reload of the same work
            // (crop toggle) does not push it again.
            if (AddThisToStack != 0)
            {
                BackStack.Push(AddThisToStack);
                AddThisToStack = 0;
            }

            // The crop reload keeps the card as it is; the flag is used once and cleared.
            if (DoNotAnimate)
            {
                DoNotAnimate = false;
            }
            else
            {
                if (infoCard.Opacity == 1 && ShowInfoCard) // do not want slow animations if user hid card
                {
                    fadeOutInfoCardSlow.Begin();
                }

                // Title, signature and gallery are written after this wait, so the card keeps the
                // old text while it fades out.
                await Task.Delay(500);

                if (ShowInfoCard) // do not want slow animations if user hid card
                {
                    fadeInInfoCardSlow.Begin();
                }
            }

            btnWiki2.Visibility = Visibility.Visible;

            // this decides whether or not the Wiki button is oriented vertically or horizontally
            btnWiki2.Margin = myWorkOfArt.HasWiki ? new Thickness(0,-20,-20,0) : new Thickness(0,22,-25,0);

            txtTitle.Text = Stuff[0];
            txtSignature.Text = Stuff[1];
            txtGallery.Text = Stuff[2];

            // The glyph shows the stored favourite state of the work now on screen.
            if (myWorkOfArt.IsFav())
            {
                txtFav.Text = "\uE249";
                ToolTipService.SetToolTip(txtFav, "Remove from My Favorites");
            }
            else
            {
                txtFav.Text = "\uE24A";
                ToolTipService.SetToolTip(txtFav, "Add to My Favorites");
            }

            // Stop then start restarts the full MyTime interval from the moment the image appears,
            // and only when the show is playing.
            StopTimer();

            if ((string)btnPause.Content == "\uE103")
            {
                StartTimer();
            }

            // In sequential mode the back strip stays as FadeIn or the mode switch set it; in
            // random modes it appears once BackStack holds an entry.
            if (MyPoolType == PoolType.SequentialList)
            {
                return;
            }

            prevStrip.Visibility = BackStack.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Mirror of myImage1_ImageOpened for myImage2: it makes myImage2 the visible Image and
        /// sends the next load into myImage1.
        /// </summary>
        private async void myImage2_ImageOpened(object sender, RoutedEventArgs e)
        {
            if (Flip)
            {
                myProgressRing.IsActive = false;
                Flip = false;
                return;
            }

            if (MyPoolType != PoolType.RandomFull)
            {
                // Same counter rule as in myImage1_ImageOpened: -1 from FindIndex shows as 0.
                int x = ThePool.FindIndex(id => id == ArtID);
                if (btnRandom.SelectedIndex == 0)
                {
                    p0.Text = "🔀 ";
                    p1.Text = (x + 1).ToString(); // add 1 because it's a 0 based index
                    p2.Text = " / " + ThePool.Count;
                }
                else
                {
                    p0.Text = string.Empty;
                    p1.Text = (x + 1).ToString(); // add 1 because it's a 0 based index
                    p2.Text = " / " + ThePool.Count;
                }

                // the if statement here fixes a bug when hiding the controls would show the counter
                myCounter.Visibility = controls.Visibility;
            }

            WorkOfArt myWorkOfArt = MyData.GetWorkOfArt[ArtID];

            List<string> Stuff = GetStuffForInfoCard(myWorkOfArt);

            if (btnCropToFit.IsChecked == false)
            {
                myImage2.Stretch = Stretch.Uniform;
            }
            else
            {
                myImage2.Stretch = Stretch.UniformToFill;
            }

            if ((string)btnPause.Content == "\uE103")
            {
                growThis.Begin();
            }

            myProgressRing.IsActive = false;
            fadeOutImage1.Begin();
            fadeInImage2.Begin();

            // The next load now goes into myImage1; set before the delay, as in myImage1_ImageOpened.
            OnImageOne = false;

            // Same single push of the pending back entry as in myImage1_ImageOpened.
            if (AddThisToStack != 0)
            {
                BackStack.Push(AddThisToStack);
                AddThisToStack = 0;
            }

            if (DoNotAnimate)
            {
                DoNotAnimate = false;
            }
            else
            {
                if (infoCard.Opacity == 1 && ShowInfoCard)
                {
                    fadeOutInfoCardSlow.Begin();
                }

                // As in myImage1_ImageOpened, the old text stays on the card during this wait.
                await Task.Delay(500);

                if (ShowInfoCard) // do not animate in if the hide flag was checked
                {
                    fadeInInfoCardSlow.Begin();
                }
            }            

            btnWiki2.Visibility = Visibility.Visible;

            // this decides whether or not the Wiki button is oriented vertically or horizontally
            btnWiki2.Margin = myWorkOfArt.HasWiki ? new Thickness(0, -20, -20, 0) : new Thickness(0, 22, -25, 0);

            txtTitle.Text = Stuff[0];
            txtSignature.Text = Stuff[1];
            txtGallery.Text = Stuff[2];

            if (myWorkOfArt.IsFav())
            {
                txtFav.Text = "\uE249";
                ToolTipService.SetToolTip(txtFav, "Remove from My Favorites");
            }
            else
            {
                txtFav.Text = "\uE24A";
                ToolTipService.SetToolTip(txtFav, "Add to My Favorites");
            }

            StopTimer();

            // Restarts the interval only when playing, as in the other handler.
            if ((string)btnPause.Content == "\uE103")
            {
                StartTimer();
            }

            if (MyPoolType == PoolType.SequentialList)
            {
                return;
            }

            prevStrip.Visibility = BackStack.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
        }

        private void controls_PointerEntered(object sender, PointerRoutedEventArgs e)
        {

        }

        private void controls_PointerExited(object sender, PointerRoutedEventArgs e)
        {

        }

        /// <summary>
        /// A failed load closes the whole slideshow, which also stops both timers; ArtID already
        /// names the work that failed.
        /// </summary>
        private void myImage1_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            btnExit_Click();
        }

        /// <summary>
        /// Each key first counts as movement, so the controls reappear. Right passes the sender, so
        /// it is refused while the ring is on; Left only works while the back strip is visible;
        /// Space only while pause is enabled, which it is not in one-work runs.
        /// </summary>
        private void myTextBox_KeyDown(object sender, KeyRoutedEventArgs e)
        {
            myGrid_PointerMoved();
            if (e.Key == Windows.System.VirtualKey.Right)
            {
                btnNext_Click(sender);
            }
            else if (e.Key == Windows.System.VirtualKey.Left)
            {
                if (prevStrip.Visibility == Visibility.Visible)
                {
                    btnPrev_Click();
                }
            }
            else if (e.Key == Windows.System.VirtualKey.Space)
            {
                if (btnPause.IsEnabled)
                {
                    btnPause_Click();
                }
            }
        }

        /// <summary>
        /// A tap counts as movement, so touch can bring back hidden controls.
        /// </summary>
        private void myGrid_Tapped(object sender, TappedRoutedEventArgs e)
        {
            myGrid_PointerMoved();
        }

        /// <summary>
        /// Toggles the filter panel with a 200 ms fade, disabling the button meanwhile. Showing
        /// makes the panel visible before fading in; hiding collapses it only after the fade, since
        /// collapsing first would cut the fade. Focus moves to the first filter for keyboard use.
        /// </summary>
        private async void btnFilter_Click(object sender, RoutedEventArgs e)
        {
            if (myFilters.Visibility == Visibility.Visible)
            {
                fadeOutFilters.Begin();
                btnFilter.IsEnabled = false;

                await Task.Delay(200);
                myFilters.Visibility = Visibility.Collapsed;

                btnFilter.IsEnabled = true;
            }
            else
            {
                myFilters.Visibility = Visibility.Visible;
                fadeInFilters.Begin();
                btnFilter.IsEnabled = false;

                filterNudity.Focus(FocusState.Programmatic);

                await Task.Delay(200);

                btnFilter.IsEnabled = true;
            }
        }

        private void myCircle_PointerEntered(object sender, PointerRoutedEventArgs e)
        {

        }

        private void myCircle_PointerExited(object sender, PointerRoutedEventArgs e)
        {

        }

        private void myCircle_PointerPressed(object sender, PointerRoutedEventArgs e)
        {

        }

        private void btnBlack_Click(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Shows hidden controls with a fade and restarts the auto-hide countdown. Calls arriving
        /// while a show or hide holds DisableMovementDetection are dropped. Key and tap handlers
        /// call it with no arguments.
        /// </summary>
        private async void myGrid_PointerMoved(object sender = null, PointerRoutedEventArgs e = null)
        {
            if (DisableMovementDetection)
            {
                return;
            }

            DisableMovementDetection = true;

            // Stopping first makes the countdown start again from the full HideControlsTime
            // instead of continuing.
            HideControlsTimer.Stop();

            if (controls.Visibility == Visibility.Collapsed)
            {
                controls.Visibility = Visibility.Visible;
                // The counter is shown only outside RandomFull, matching the ImageOpened handlers.
                if (MyPoolType != PoolType.RandomFull)
                {
                    myCounter.Visibility = Visibility.Visible;
                }
                if (btnFilter.IsChecked == true)
                {
                    myFilters.Visibility = Visibility.Visible;
                }
                infoCard.Margin = new Thickness(0, 20, 0, MyPoolType == PoolType.RandomFull ? 70 : 100);
                fadeInControls.Begin();

                // Holds the guard until fadeInControls has had time to play.
                await Task.Delay(700);
            }

            // Detach then attach keeps one subscription, as in FadeIn.
            HideControlsTimer.Tick -= this.HideControls;
            HideControlsTimer.Tick += this.HideControls;
            HideControlsTimer.Interval = new TimeSpan(0, 0, 0, HideControlsTime);
            HideControlsTimer.Start();

            DisableMovementDetection = false;
        }

        /// <summary>
        /// Pauses a running show, then opens a Wiki for the current work; btnWiki3_Click calls it
        /// with no arguments.
        /// </summary>
        private void btnWiki_Tapped(object sender = null, TappedRoutedEventArgs e = null)
        {
            if ((string)btnPause.Content == "\uE103")
            {
                btnPause.Content = "\uE102";
                redOne.Width = 0;
                growThis.Stop();
                StopTimer();
            }
            Wiki myWiki = new Wiki(true);
            myWiki.Show(); // see comment in WikiBoxArtist for rationale
            myWiki.PopulateArt(MyData.GetWorkOfArt[ArtID]);
            // Undoes the pressed look set in btnWiki2_PointerPressed.
            txtWiki.Opacity = 1;
        }

        private async static void CmdWiki(Windows.UI.Popups.IUICommand command)
        {
            Slideshow.WikiUrl = Slideshow.WikiUrl.Replace("en.m.", "en.");

            await Windows.System.Launcher.LaunchUriAsync(new Uri(Slideshow.WikiUrl));
        }

        /// <summary>
        /// Reloads the current work with the other crop choice into the hidden Image, using the
        /// same folder map as btnNext_Click. It pauses first, so the ImageOpened that follows sees
        /// the paused glyph and does not restart the timer. ArtID does not change and no back entry
        /// is pending, so counter and history stay as they are.
        /// </summary>
        private void tglShowEntireImage_Checked_1(object sender, RoutedEventArgs e)
        {
            if ((string)btnPause.Content == "\uE103")
            {
                btnPause.Content = "\uE102";
                StopTimer();
                redOne.Width = 0;
                growThis.Stop();
            }

            // should reset this otherwise there is a slight delay since the blurred image is already loaded with a 
            // different aspect ratio than the cropped one
            MyProgressRing.IsActive = true;

            // Example: landscape, ratio 3, crop just checked, ID 42, OnImageOne false loads
            // images21x9/42.jpg into myImage1.
            if (MyData.MyMainPage._IsLandscapeTrue)
            {
                if (OnImageOne)
                {
                    if (btnCropToFit.IsChecked == false)
                    {
                        if (Iso.AspectRatio == 0)
                        {
                            myImage2.Source = new BitmapImage(new Uri(string.Format("https://artimages.example/images16x9blur/{0}.jpg", ArtID)));
                        }
                        else if (Iso.AspectRatio == 1)
                        {
                            myImage2.Source = new BitmapImage(new Uri(string.Format("https://artimages.example/images3x2blur/{0}.jpg", ArtID)));
                        }
                        else if (Iso.AspectRatio == 2)
                        {
                            myImage2.Source = new BitmapImage(new Uri(string.Format("https://artimages.example/images4kblur/{0}.jpg", ArtID)));
                        }
                        else if (Iso.AspectRatio == 3)
                        {
                            myImage2.Source = new BitmapImage(new Uri(string.Format("https://artimages.example/images21x9blur/{0}.jpg", ArtID)));
                        }
                    }
                    else
                    {
                        if (Iso.AspectRatio == 0)
                        {
                            myImage2.Source = new BitmapImage(new Uri(string.Format("https://artimages.example/images16x9/{0}.jpg", ArtID)));
                        }
                        else if (Iso.AspectRatio == 1)
                        {
                            myImage2.Source = new BitmapImage(new Uri(string.Format("https://artimages.example/images3x2/{0}.jpg", ArtID)));
                        }
                        else if (Iso.AspectRatio == 2)
                        {
                            myImage2.Source = new BitmapImage(new Uri(string.Format("https://artimages.example/images4k/{0}.jpg", ArtID)));
                        }
                        else if (Iso.AspectRatio == 3)
                        {
                            myImage2.Source = new BitmapImage(new Uri(string.Format("https://artimages.example/images21x9/{0}.jpg", ArtID)));
                        }
                    }
                }
                else
                {
                    if (btnCropToFit.IsChecked == false)
                    {
                        if (Iso.AspectRatio == 0)
                        {
                            myImage1.Source = new BitmapImage(new Uri(string.Format("https://artimages.example/images16x9blur/{0}.jpg", ArtID)));
                        }
                        else if (Iso.AspectRatio == 1)
                        {
                            myImage1.Source = new BitmapImage(new Uri(string.Format("https://artimages.example/images3x2blur/{0}.jpg", ArtID)));
                        }
                        else if (Iso.AspectRatio == 2)
                        {
                            myImage1.Source = new BitmapImage(new Uri(string.Format("https://artimages.example/images4kblur/{0}.jpg", ArtID)));
                        }
                        else if (Iso.AspectRatio == 3)
                        {
                            myImage1.Source = new BitmapImage(new Uri(string.Format("https://artimages.example/images21x9blur/{0}.jpg", ArtID)));
                        }
                    }
                    else
                    {
                        if (Iso.AspectRatio == 0)
                        {
                            myImage1.Source = new BitmapImage(new Uri(string.Format("https://artimages.example/images16x9/{0}.jpg", ArtID)));
                        }
                        else if (Iso.AspectRatio == 1)
                        {
                            myImage1.Source = new BitmapImage(new Uri(string.Format("https://artimages.example/images3x2/{0}.jpg", ArtID)));
                        }
                        else if (Iso.AspectRatio == 2)
                        {
                            myImage1.Source = new BitmapImage(new Uri(string.Format("https://artimages.example/images4k/{0}.jpg", ArtID)));
                        }
                        else if (Iso.AspectRatio == 3)
                        {
                            myImage1.Source = new BitmapImage(new Uri(string.Format("https://artimages.example/images21x9/{0}.jpg", ArtID)));
                        }
                    }
                }
            }
            else
            {
                if (OnImageOne)
                {
                    if (btnCropToFit.IsChecked == false)
                    {
                        myImage2.Source = new BitmapImage(new Uri(string.Format("https://artimages.example/images4000xn/{0}.jpg", ArtID))); // note different container
                    }
                    else
                    {
                        myImage2.Source = new BitmapImage(new Uri(string.Format("https://artimages.example/images1440x2560/{0}.jpg", ArtID))); // note different container
                    }
                }
                else
                {
                    if (btnCropToFit.IsChecked == false)
                    {
                        myImage1.Source = new BitmapImage(new Uri(string.Format("https://artimages.example/images4000xn/{0}.jpg", ArtID))); // note different container
                    }
                    else
                    {
                        myImage1.Source = new BitmapImage(new Uri(string.Format("https://artimages.example/images1440x2560/{0}.jpg", ArtID))); // note different container
                    }
                }
            }

            // Set after the load has started; it is read in the ImageOpened handler, which runs
            // later.
            DoNotAnimate = true; // instant show
        }

        private void cmbCropping_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        /// <summary>
        /// Hover, press and exit give txtWiki opacity 0.8, 0.6 and 1, with a hand cursor while over
        /// the button.
        /// </summary>
        private void btnWiki2_PointerEntered(object sender, PointerRoutedEventArgs e)
        {
            txtWiki.Opacity = 0.8;
            CoreWindow MyCoreWindow = Window.Current.CoreWindow;
            MyCoreWindow.PointerCursor = new CoreCursor(CoreCursorType.Hand, 1);
        }

        private void btnWiki2_PointerExited(object sender, PointerRoutedEventArgs e)
        {
            txtWiki.Opacity = 1;
            CoreWindow MyCoreWindow = Window.Current.CoreWindow;
            MyCoreWindow.PointerCursor = new CoreCursor(CoreCursorType.Arrow, 1);
        }

        private void btnWiki2_PointerPressed(object sender, PointerRoutedEventArgs e)
        {
            txtWiki.Opacity = 0.6;
        }

        /// <summary>
        /// Hides or shows the timer bar with a 300 ms fade; the advance timer itself is not
        /// touched. The button stays disabled for about 600 ms in all: the wait in the branch plus
        /// the one after it.
        /// </summary>
        private async void btnHideTimer_Click(object sender, RoutedEventArgs e)
        {
            btnHideTimer.IsEnabled = false;

            // Hiding collapses the bar only after the fade; showing makes it visible before the
            // fade, or the fade would not be seen.
            if (btnHideTimer.IsChecked == true)
            {
                fadeOutTimerBar.Begin();

                await Task.Delay(300);

                timerBar.Visibility = Visibility.Collapsed;
            }
            else
            {
                timerBar.Visibility = Visibility.Visible;

                fadeInTimerBar.Begin();

                await Task.Delay(300);
            }

            await Task.Delay(300);

            btnHideTimer.IsEnabled = true;
        }

        private void btnWiki3_Click(object sender, RoutedEventArgs e)
        {
            btnWiki_Tapped();
        }


        /// <summary>
        /// Builds the info card's three lines: title, signature and a location line. Without a city
        /// the line is the gallery name alone. Otherwise the city, a US state and the country are
        /// appended when not already in the name, and a leading copy of the title is cut off.
        /// </summary>
        private List<string> GetStuffForInfoCard(WorkOfArt myWorkOfArt)
        {
            string Title = myWorkOfArt.Title, Signature = myWorkOfArt.Signature, Name = myWorkOfArt.Gallery.NameNoCity;
            List<string> ReturnThis;

            if (myWorkOfArt.Gallery.City == null)
            {
                ReturnThis = new List<string>
                {
                    Title,
                    Signature,
                    Name
                };
                return ReturnThis;
            }

            // Here the line is the gallery name plus the city, or the city alone when the gallery
            // name equals the title.
            if (myWorkOfArt.Gallery.City.Name == "New York City") // unlikely
            {
                if (Name == Title)
                {
                    ReturnThis = new List<string>
                    {
                        Title,
                        Signature,
                        "New York City"
                    };
                    return ReturnThis;
                }

                ReturnThis = new List<string>
                {
                    Title,
                    Signature,
                    Name + ", New York City"
                };
                return ReturnThis;
            }

            // A substring check, so a city already inside the gallery name is not added again:
            // with city Springfield, "Springfield Art Museum" stays as it is, while "Art Museum"
            // becomes "Art Museum, Springfield".
            if (!Name.Contains(myWorkOfArt.Gallery.City.TrimmedName)) // want to de-depluicate the name of the museum versus the city
            {
                Name += ", " + myWorkOfArt.Gallery.City.TrimmedName; // add in the milwaukees, the new orleans and such
            }

            // The null check matters because Contains throws ArgumentNullException for a null
            // argument.
            if (myWorkOfArt.Gallery.City.Country.Name == "United States" && myWorkOfArt.Gallery.City.Subdivision != null && !Name.Contains(myWorkOfArt.Gallery.City.Subdivision)) // want to de-deplicate the name of the state
            {
                Name += ", " + myWorkOfArt.Gallery.City.Subdivision; // add in the states usually
            }

            // The country is left off only when the work is in the United States and Iso.LivesInUS
            // is true. Example: "Art Museum, Springfield, Illinois" gains ", United States" only
            // for users outside the US.
            if (!(myWorkOfArt.Gallery.City.Country.Name == "United States" && Iso.LivesInUS)) // the country
            {
                if (!Name.Contains(myWorkOfArt.Gallery.City.Country.Name))
                {
                    Name += ", " + myWorkOfArt.Gallery.City.Country.Name;
                }
            }

            // Ordinal comparison; the +2 skips the comma and space. Example: title "X" and name
            // "X, Paris, France" give "Paris, France".
            if (Name.StartsWith(Title + ", ", StringComparison.Ordinal))
                Name = Name.Substring(Title.Length + 2);

            ReturnThis = new List<string>
            {
                Title,
                Signature,
                Name
            };
            return ReturnThis;
        }

        /// <summary>
        /// Sets the advance interval from the speed picker and always resumes the show, even when
        /// it was paused.
        /// </summary>
        private void cmbSource_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // cmbSource stays null until InitializeComponent assigns it, so an event raised before
            // then is ignored.
            if (cmbSource == null)
            {
                return;
            }

            // Indexes 0 to 5 give 15, 30, 60, 300, 900 and 1800 seconds; any other index keeps
            // MyTime but still restarts. Example: index 3 gives 300 s, a five-minute TimeSpan.
            switch (cmbSource.SelectedIndex)
            {
                case 0:
                    MyTime = 15; // seconds
                    myDouble.Duration = new Duration(new TimeSpan(0, 0, 15));

                    break;
                case 1:
                    MyTime = 30;
                    myDouble.Duration = new Duration(new TimeSpan(0, 0, 30));

                    break;
                case 2:
                    MyTime = 60;
                    myDouble.Duration = new Duration(new TimeSpan(0, 0, 60));

                    break;
                case 3:
                    MyTime = 300;
                    myDouble.Duration = new Duration(new TimeSpan(0, 0, 300));
                    break;
                case 4:
                    MyTime = 900;
                    myDouble.Duration = new Duration(new TimeSpan(0, 0, 900));
                    break;
                case 5:
                    MyTime = 1800;
                    myDouble.Duration = new Duration(new TimeSpan(0, 0, 1800));
                    break;
            }

            // restart timer
            growThis.Begin();
            // Forced to the running glyph so the ImageOpened handlers keep restarting the timer.
            btnPause.Content = "\uE103";
            StopTimer();
            StartTimer();
        }

        private void btnRandom_Click(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Switches between shuffle (index 0) and sequential order. It clears both stacks and
        /// starts a new no-repeat cycle seeded with the current work, so the first shuffle pick
        /// cannot repeat it. ThePool is not recaptured, so the counter's total stays the same.
        /// </summary>
        private void btnRandom_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (btnRandom == null)
            {
                return;
            }

            if (!btnRandom.IsEnabled)
            {
                return; // very dangerous to change state when this "control" cannot be toggled by the user
            }

            BackStack.Clear(); // clear stack because we will no longer be using the algorithm based on the stack to select art
            ForwardStack.Clear();

            DoneSoFar = new HashSet<int>(); // this hashet is used to keep track of the current run of images which don't repeat
            DoneSoFar.Add(ArtID);

            // In shuffle the back strip hides until ImageOpened finds a BackStack entry again.
            if (btnRandom.SelectedIndex == 0) // shuffle
            {
                MyPoolType = PoolType.RandomList;
                prevStrip.Visibility = Visibility.Collapsed;
                p0.Text = "🔀 ";
            }
            else
            {
                MyPoolType = PoolType.SequentialList; // sequential
                prevStrip.Visibility = Visibility.Visible;
                p0.Text = string.Empty;
            }
        }

        /// <summary>
        /// Pauses a running show and flips the favourite state of the current work. When the open
        /// info box shows the same work, its own handler makes the stored change; otherwise the
        /// favourites list, the Iso store, the search strip's favourites button and the work's art
        /// strip bullet are updated here.
        /// </summary>
        private void btnFav_Tapped(object sender, TappedRoutedEventArgs e)
        {
            if ((string)btnPause.Content == "\uE103")
            {
                btnPause.Content = "\uE102";
                redOne.Width = 0;
                growThis.Stop();
                StopTimer();
            }

            WorkOfArt myWorkOfArt = MyData.GetWorkOfArt[ArtID];
            // The glyph and tooltip are set from the state before the flip, so a current favourite
            // now shows the add glyph.
            if (myWorkOfArt.IsFav()) // minimize desired footprint of change
            {
                txtFav.Text = "\uE24A";
                ToolTipService.SetToolTip(txtFav, "Add to My Favorites");
            }
            else
            {
                txtFav.Text = "\uE249";
                ToolTipService.SetToolTip(txtFav, "Remove from My Favorites");
            }

            // Handing off and returning keeps the stored change from being made twice.
            if (MyData.MyInfoBox != null)
            {
                if (MyData.MyInfoBox._MyWorkOfArt.ID == ArtID)
                {
                    MyData.MyInfoBox.txtAddFav_Tapped(null, null);
                    return; // minimize desired footprint of change
                }
            }

            if (myWorkOfArt.IsFav())
            {
                MyData.LookUp[MyData.MyFavorites].Remove(ArtID);
                Iso.RemoveFav(ArtID);
                // The favourites button stays enabled only while the list has at least one entry.
                MyData.MyMainPage.MySearchStrip.btnShowFavoritesIsEnabled = (MyData.LookUp[MyData.MyFavorites].Count > 0);

                if (MyData.ArtStrips != null)
                {
                    if (MyData.ArtStrips.ContainsKey(ArtID))
                    {
                        MyData.ArtStrips[ArtID].ChangeBullet();
                    }
                }
            }
            else
            {
                // Insert at 0 puts the newest favourite first in the list.
                MyData.LookUp[MyData.MyFavorites].Insert(0, ArtID); // logically an insert 0 is better than adding to the end of the list
                Iso.AddFav(ArtID);
                MyData.MyMainPage.MySearchStrip.btnShowFavoritesIsEnabled = true;

                if (MyData.ArtStrips != null)
                {
                    if (MyData.ArtStrips.ContainsKey(ArtID))
                    {
                        MyData.ArtStrips[ArtID].ChangeBullet();
                    }
                }
            }
        }

        /// <summary>
        /// Press dims the glyph to 0.6, hover to 0.8, and exit or capture loss restore 1 with the
        /// arrow cursor.
        /// </summary>
        private void btnFav_PointerPressed(object sender, PointerRoutedEventArgs e)
        {
            txtFav.Opacity = 0.6;
        }

        private void btnFav_PointerCaptureLost(object sender, PointerRoutedEventArgs e)
        {
            txtFav.Opacity = 1;
            CoreWindow MyCoreWindow = Window.Current.CoreWindow;
            MyCoreWindow.PointerCursor = new CoreCursor(CoreCursorType.Arrow, 1);
        }

        private void btnFav_PointerExited(object sender, PointerRoutedEventArgs e)
        {
            txtFav.Opacity = 1;
            CoreWindow MyCoreWindow = Window.Current.CoreWindow;
            MyCoreWindow.PointerCursor = new CoreCursor(CoreCursorType.Arrow, 1);
        }

        private void btnFav_PointerEntered(object sender, PointerRoutedEventArgs e)
        {
            txtFav.Opacity = 0.8;
            CoreWindow MyCoreWindow = Window.Current.CoreWindow;
            MyCoreWindow.PointerCursor = new CoreCursor(CoreCursorType.Hand, 1);
        }
        /// <summary>
        /// btnPrev_Click ignores its sender, so a strip tap and a Left key press behave alike.
        /// </summary>
        private void prevStrip_Tapped(object sender, TappedRoutedEventArgs e)
        {
            btnPrev_Click();
        }

        private void nextStrip_Tapped(object sender, TappedRoutedEventArgs e)
        {
            // No sender, so unlike a Right key press a strip tap is not refused during a load and
            // does not turn the ring on.
            btnNext_Click();
        }

        /// <summary>
        /// The strips grow on hover with a hand cursor and white stroke; exit shrinks them back
        /// with light gray, and press and release switch the stroke between light gray and white.
        /// </summary>
        private void prevStrip_PointerEntered(object sender, PointerRoutedEventArgs e)
        {
            CoreWindow MyCoreWindow = Window.Current.CoreWindow;
            MyCoreWindow.PointerCursor = new CoreCursor(CoreCursorType.Hand, 1);
            explodePrevStrip.Begin();

            prevPoly.Stroke = MyData.WhiteBrush;
        }

        private void prevStrip_PointerExited(object sender, PointerRoutedEventArgs e)
        {
            CoreWindow MyCoreWindow = Window.Current.CoreWindow;
            MyCoreWindow.PointerCursor = new CoreCursor(CoreCursorType.Arrow, 1);
            compressPrevStrip.Begin();

            prevPoly.Stroke = MyData.LightGrayBrush;
        }

        private void nextStrip_PointerEntered(object sender, PointerRoutedEventArgs e)
        {
            CoreWindow MyCoreWindow = Window.Current.CoreWindow;
            MyCoreWindow.PointerCursor = new CoreCursor(CoreCursorType.Hand, 1);
            explodeNextStrip.Begin();

            nextPoly.Stroke = MyData.WhiteBrush;
        }

        private void nextStrip_PointerExited(object sender, PointerRoutedEventArgs e)
        {
            CoreWindow MyCoreWindow = Window.Current.CoreWindow;
            MyCoreWindow.PointerCursor = new CoreCursor(CoreCursorType.Arrow, 1);
            compressNextStrip.Begin();

            nextPoly.Stroke = MyData.LightGrayBrush;
        }

        private void prevStrip_PointerPressed(object sender, PointerRoutedEventArgs e)
        {
            prevPoly.Stroke = MyData.LightGrayBrush;
        }

        private void nextStrip_PointerPressed(object sender, PointerRoutedEventArgs e)
        {
            nextPoly.Stroke = MyData.LightGrayBrush;
        }

        private void nextStrip_PointerReleased(object sender, PointerRoutedEventArgs e)
        {
            nextPoly.Stroke = MyData.WhiteBrush;
        }

        private void prevStrip_PointerReleased(object sender, PointerRoutedEventArgs e)
        {
            prevPoly.Stroke = MyData.WhiteBrush;
        }

        /// <summary>
        /// The close glyph turns white on hover and returns to CloseButtonBrush on exit.
        /// </summary>
        private void btnClose_PointerEntered(object sender, PointerRoutedEventArgs e)
        {
            btnClose.Foreground = MyData.WhiteBrush;
            MyData.ChangeCursorIcon(true);
        }

        private void btnClose_PointerExited(object sender, PointerRoutedEventArgs e)
        {
            btnClose.Foreground = MyData.CloseButtonBrush;
            MyData.ChangeCursorIcon(false);
        }

        private void btnClose_Tapped(object sender, TappedRoutedEventArgs e)
        {
            btnExit_Click();
        }
        /// <summary>
        /// The exit square grows on hover with a hand cursor and white glyph; exit shrinks it back
        /// to light gray.
        /// </summary>
        private void exitSquare_PointerEntered(object sender, PointerRoutedEventArgs e)
        {
            CoreWindow MyCoreWindow = Window.Current.CoreWindow;
            MyCoreWindow.PointerCursor = new CoreCursor(CoreCursorType.Hand, 1);
            explodeExitSquare.Begin();
            btnClose.Foreground = MyData.WhiteBrush;
        }

        private void exitSquare_PointerExited(object sender, PointerRoutedEventArgs e)
        {
            CoreWindow MyCoreWindow = Window.Current.CoreWindow;
            MyCoreWindow.PointerCursor = new CoreCursor(CoreCursorType.Arrow, 1);
            compressExitSquare.Begin();

            btnClose.Foreground = MyData.LightGrayBrush;
        }

        /// <summary>
        /// Puts back the arrow cursor and the square's resting look, then closes.
        /// </summary>
        private void exitSquare_Tapped(object sender, TappedRoutedEventArgs e)
        {
            CoreWindow MyCoreWindow = Window.Current.CoreWindow;
            MyCoreWindow.PointerCursor = new CoreCursor(CoreCursorType.Arrow, 1);
            compressExitSquare.Begin();

            btnClose.Foreground = MyData.LightGrayBrush;
            btnExit_Click();
        }
        /// <summary>
        /// Press and release switch the close glyph between light gray and white.
        /// </summary>
        private void exitSquare_PointerReleased(object sender, PointerRoutedEventArgs e)
        {
            btnClose.Foreground = MyData.WhiteBrush;
        }

        private void exitSquare_PointerPressed(object sender, PointerRoutedEventArgs e)
        {
            btnClose.Foreground = MyData.LightGrayBrush;
        }

        private void exitSquare_PointerCaptureLost(object sender, PointerRoutedEventArgs e)
        {

        }
    }
}
