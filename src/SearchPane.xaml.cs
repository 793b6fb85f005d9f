/*
 * Runs a search flyout: a query box whose every change rebuilds a list of Suggestion controls, up
 * to four bubble chips that prefix the query, and a search button that passes the final string to
 * the main page. Text changes go through txbQuery_TextChanged, which shows search history, ranks
 * MyData.Suggestions, or fills a category list through getRandomSamples. Arrow keys move
 * SelectedIndex over those suggestions, and Enter submits either the highlighted one or the typed
 * text. The last typed text, the main page and the brushes live in MyData, and history comes from
 * Iso. ShowCustom hosts the flyout in its own full-window popup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Navigation;
using Windows.System;
using Windows.UI;
using System.Threading.Tasks;
using Windows.UI.Popups;
using Windows.UI.Text;
using Bing.Maps;

namespace Eldelia
{
    public sealed partial class SearchPane : SettingsFlyout
    {
        /// <summary>
        /// Popup created by ShowCustom; stays null until then, which is why the Unloaded handler
        /// checks it before closing.
        /// </summary>
        private Popup _p;
        /// <summary>
        /// Transparent border sized to the whole window that holds the flyout; tapping it detaches
        /// the flyout.
        /// </summary>
        private Border _b;
        /// <summary>
        /// Set while a pointer is down on one of the link text blocks; the hover handler reads it
        /// to pick 0.6 (pressed) over 0.8 (hover) opacity.
        /// </summary>
        private bool IsPressed;
        /// <summary>
        /// Set true when search is pressed with no text and no bubbles, or when the hint text is
        /// tapped; cleared at the start of every btnSearch_Tapped.
        /// </summary>
        private bool SearchButtonEmptyPushed = false;

        public string TXTSHADOW
        {
            get
            {
                return shadowText.Text;
            }
            set
            {
                shadowText.Text = value;
            }
        }

        public string TXTBUBBLES
        {
            get
            {
                // Joins the four bubble texts with spaces and trims. When AddBubble fills the
                // slots in order, unused trailing slots leave only trailing spaces: "Monet" plus
                // three empty slots gives "Monet".
                return (bubblesText1.Text + " " + bubblesText2.Text + " " + bubblesText3.Text + " " + bubblesText4.Text).Trim();
            }
        }

        /// <summary>
        /// True once the fourth bubble shows, which is the point where AddBubble stops accepting
        /// text.
        /// </summary>
        public bool MAXBUBBLES()
        {
            return bubble4.Visibility == Visibility.Visible;
        }

        public string MatchPiece()
        {
            return txbQuery.Text;
        }

        /// <summary>
        /// Casts every child, so mySuggestions must hold only Suggestion controls; any other
        /// element would make the cast throw.
        /// </summary>
        public List<Suggestion> AllSuggestions()
        {
            List<Suggestion> returnMe = new List<Suggestion>();
            foreach (UIElement stackI in mySuggestions.Children)
            {
                returnMe.Add((Suggestion)stackI);
            }
            return returnMe;
        }

        /// <summary>
        /// Fills the first collapsed slot in order 1 to 4. Slot 1 shows the whole bubbles
        /// container, and slots 2 to 4 also show their plus separator. When all four are visible
        /// the call changes nothing.
        /// </summary>
        public void AddBubble(string mybubbleText)
        {
            if (bubbles.Visibility == Visibility.Collapsed)
            {
                bubbles.Visibility = Visibility.Visible;
                bubblesText1.Text = mybubbleText;
                return;
            }
            else if (bubble2.Visibility == Visibility.Collapsed)
            {
                bubble2.Visibility = Visibility.Visible;
                plus2.Visibility = Visibility.Visible;
                bubblesText2.Text = mybubbleText;
                return;
            }
            else if (bubble3.Visibility == Visibility.Collapsed)
            {
                bubble3.Visibility = Visibility.Visible;
                plus3.Visibility = Visibility.Visible;
                bubblesText3.Text = mybubbleText;
                return;
            }
            else if (bubble4.Visibility == Visibility.Collapsed)
            {
                bubble4.Visibility = Visibility.Visible;
                plus4.Visibility = Visibility.Visible;
                bubblesText4.Text = mybubbleText;
                return;
            }
        }

        /// <summary>
        /// Detaches the flyout from the hosting border and brings back the system settings pane.
        /// </summary>
        private void SettingsFlyout1_BackClick(object sender, BackClickEventArgs e)
        {
            _b.Child = null;
            Windows.UI.ApplicationSettings.SettingsPane.Show();
        }

        private void SettingsFlyout1_Unloaded(object sender, RoutedEventArgs e)
        {
            // Guard needed because the flyout may be shown without ShowCustom, leaving _p null.
            if (_p != null) _p.IsOpen = false;
        }

        private void SettingsFlyout1_Tapped(object sender, Windows.UI.Xaml.Input.TappedRoutedEventArgs e)
        {
            // Marking the tap handled keeps it from routing up to the hosting border, so b_Tapped
            // only fires for taps on the transparent area outside the flyout.
            e.Handled = true;
        }

        public void ShowCustom()
        {
            // Builds a fresh popup and border on every call; the border takes the window size at
            // call time, and the transition slides the content in from the right edge.
            _p = new Popup();
            _b = new Border();
            _b.ChildTransitions = new TransitionCollection();
            _b.ChildTransitions.Add(new EdgeUIThemeTransition { Edge = EdgeTransitionLocation.Right });
            _b.Background = new SolidColorBrush(Colors.Transparent); _b.Width = Window.Current.Bounds.Width; _b.Height = Window.Current.Bounds.Height;
            _b.Tapped += b_Tapped;
            // Left alignment places the flyout at the left side of the full-window border.
            this.HorizontalAlignment = Windows.UI.Xaml.HorizontalAlignment.Left;
            _b.Child = this;
            _p.Child = _b;
            _p.IsOpen = true;
        }

        /// <summary>
        /// Removing the border's child dismisses the flyout when the user taps outside it.
        /// </summary>
        private void b_Tapped(object sender, Windows.UI.Xaml.Input.TappedRoutedEventArgs e)
        {
            ((Border)(sender)).Child = null;
        }

        //Start: Search Pane: Others options
        public SearchPane()
        {
            // History or the restored query fills the list right after the XAML loads, so the
            // flyout never opens with an empty list when there is something to show.
            this.InitializeComponent();
            this.ShowSearchHistory();
            // The overlay is only switched on when MyData.MyArtBox is null.
            if (MyData.MyArtBox == null) MyData.MyMainPage.SearchOverlayOn(true, false);
        }

        /// <summary>
        /// Index into mySuggestions of the highlighted entry; -1 means none, so Enter searches the
        /// typed text. TextChanged resets it because the list is rebuilt.
        /// </summary>
        public int SelectedIndex = -1;

        public void ShowSearchHistory()
        {
            // A previous non-blank query is restored into the box instead of showing history,
            // except the words "home" and "last10", compared trimmed and case-insensitively.
            if (MyData.WhatWasTyped.Trim() != string.Empty && MyData.WhatWasTyped.Trim().ToLower() != "home" && MyData.WhatWasTyped.Trim().ToLower() != "last10")
            {
                // PopulateEntryBox ends by running the TextChanged logic, so the suggestions for
                // the restored text are built there.
                this.PopulateEntryBox(MyData.WhatWasTyped);
                return;
            }
            // Cleared so a reserved word or blank text does not come back the next time the flyout
            // opens.
            MyData.WhatWasTyped = string.Empty;
            List<string> historyViewFirst = Iso.SearchHistory;
            historyViewFirst.Reverse();
            foreach (string historyI in historyViewFirst)
            {
                // Each history string becomes a suggestion labelled "Search History".
                mySuggestions.Children.Add(new Suggestion(this, historyI, "Search History")); //displays first if reverse is on
            }
        }

        public void PopulateEntryBox(string test)
        {
            // Text wrapped in braces is treated as no query, so the box opens empty.
            if (test.StartsWith("{") && test.EndsWith("}"))
                test = string.Empty;
            txbQuery.Text = test;
            // Places the caret after the last character with nothing selected.
            txbQuery.SelectionStart = txbQuery.Text.Length;
            txbQuery.SelectionLength = 0;
            shadowText.Visibility = txbQuery.Text == string.Empty ? Visibility.Visible : Visibility.Collapsed;
            // Called directly with null arguments, which the handler never reads, so WhatWasTyped,
            // the hint and the suggestion list are synced even if the text did not change.
            txbQuery_TextChanged(null, null);
        }

        private async void txtPrivacy_tapped(object sender, TappedRoutedEventArgs e)
        {
            await Windows.System.Launcher.LaunchUriAsync(new Uri("https://go.microsoft.com/fwlink/?LinkId=521839"));
        }

        private async void txtVictor_tapped(object sender, TappedRoutedEventArgs e)
        {
            await Windows.System.Launcher.LaunchUriAsync(new Uri("https://www.windowsphone.com/en-us/search?q=jordan+ellery"));
        }

        private async void txtRate_tapped(object sender, TappedRoutedEventArgs e)
        {
            // Sets the roamed open counter to 3 before opening the store review page.
            Iso.Roam_OpenCount = 3;
            await Windows.System.Launcher.LaunchUriAsync(new Uri("ms-windows-store:REVIEW?PFN=YOUR_PACKAGE_FAMILY_NAME"));
        }

        private async void txtSway_tapped(object sender, TappedRoutedEventArgs e)
        {
            await Windows.System.Launcher.LaunchUriAsync(new Uri("https://sway.com/0bJ-mIpJBTixtdDk"));
        }


        private void txtPrivacy_mouseOn(object sender, PointerRoutedEventArgs e)
        {
            (sender as TextBlock).Opacity = IsPressed ? 0.6 : 0.8;
            MyData.ChangeCursorIcon(true);
        }

        private void txtPrivacy_mouseOff(object sender, PointerRoutedEventArgs e)
        {
            (sender as TextBlock).Opacity = 1;
            // Leaving clears IsPressed, so coming back after dragging out shows the hover look
            // rather than the pressed one.
            IsPressed = false;
            MyData.ChangeCursorIcon(false);
        }

        private void txtPrivacy_pressed(object sender, PointerRoutedEventArgs e)
        {
            var t = (sender as TextBlock);
            // Shared flag with the contact handlers; the hover handler reads it.
            IsPressed = true;
            t.Opacity = 0.6;
        }

        private void txtPrivacy_released(object sender, PointerRoutedEventArgs e)
        {
            var t = (sender as TextBlock);
            IsPressed = false;
            t.Opacity = 1;
        }

        private async void txtContact_tapped(object sender, TappedRoutedEventArgs e)
        {
            // Shows the feedback text in a dialog whose only command is Close.
            string results = "We'd love to hear your feedback, be it positive or negative! You can email the project lead at projectlead@feedback.example. We'll respond as soon as we can.";
            MessageDialog dialog = new MessageDialog(results, "Contact/Feedback");
            dialog.Commands.Add(new UICommand("Close"));
            await dialog.ShowAsync();
        }

        private void txtContact_mouseOn(object sender, PointerRoutedEventArgs e)
        {
            MyData.ChangeCursorIcon(true);
        }

        private void txtContact_mouseOff(object sender, PointerRoutedEventArgs e)
        {
            MyData.ChangeCursorIcon(false);
        }

        private void txtContact_pressed(object sender, PointerRoutedEventArgs e)
        {
            // Only tracks IsPressed; the contact text has no opacity feedback.
            IsPressed = true;
        }

        private void txtContact_released(object sender, PointerRoutedEventArgs e)
        {
            IsPressed = false;
        }

        private void TextBox_KeyDown(object sender, KeyRoutedEventArgs e)
        {
            if (e.Key == Windows.System.VirtualKey.Enter)
            {
                // With no highlight, Enter goes through btnSearch_Tapped, which also includes the
                // bubbles. With a highlight, it submits that suggestion's MySug through
                // btnSearch_Tapped2, which ignores the bubbles.
                if (SelectedIndex == -1)
                {
                    btnSearch_Tapped();
                    return;
                }
                var theOne = (Suggestion)mySuggestions.Children[SelectedIndex];
                btnSearch_Tapped2(theOne.MySug);
            }
            else if (e.Key == Windows.System.VirtualKey.Down)
            {
                SelectedIndex++;
                // Clamps at the last entry: with 3 items, index 2 goes to 3, then back to 2. With
                // no items, -1 goes to 0, equals Count, and returns to -1.
                if (SelectedIndex == mySuggestions.Children.Count)
                    SelectedIndex--;
                // Every child is updated, so exactly one entry is selected, or none when the index
                // is -1.
                for (int i = 0; i < mySuggestions.Children.Count; i++)
                {
                    var other = (Suggestion)mySuggestions.Children[i];
                    if (i == SelectedIndex)
                        other.SelectThis();
                    else other.DeselectThis();
                }
            }
            else if (e.Key == Windows.System.VirtualKey.Up)
            {
                SelectedIndex--;
                // Moving up past the first entry stops at -1, deselecting all so Enter searches
                // the typed text again.
                if (SelectedIndex <= -1)
                    SelectedIndex = -1;
                for (int i = 0; i < mySuggestions.Children.Count; i++)
                {
                    var other = (Suggestion)mySuggestions.Children[i];
                    if (i == SelectedIndex)
                        other.SelectThis();
                    else other.DeselectThis();
                }
            }
        }

        private void btnSearch_PointerEntered(object sender, PointerRoutedEventArgs e)
        {
            // A collapsed icon means a search is in progress with the progress ring showing, so
            // the button's look is frozen.
            if (txtIcon.Visibility == Visibility.Collapsed) return;
            txtIcon.Foreground = MyData.WhiteBrush;
            btnSearch.Background = MyData.OffThemeBrush;
            MyData.ChangeCursorIcon(true);
        }

        private void btnSearch_PointerExited(object sender, PointerRoutedEventArgs e)
        {
            if (txtIcon.Visibility == Visibility.Collapsed) return;
            txtIcon.Foreground = MyData.WhiteBrush;
            btnSearch.Background = MyData.ThemeBrush;
            MyData.ChangeCursorIcon(false);
        }

        private void btnSearch_PointerPressed(object sender, PointerRoutedEventArgs e)
        {
            if (txtIcon.Visibility == Visibility.Collapsed) return;
            // Pressed look swaps the colours: theme-coloured icon on a white background.
            txtIcon.Foreground = MyData.ThemeBrush;
            btnSearch.Background = MyData.WhiteBrush;
        }

        private void btnSearch_PointerReleased(object sender, PointerRoutedEventArgs e)
        {
            if (txtIcon.Visibility == Visibility.Collapsed) return;
            txtIcon.Foreground = MyData.WhiteBrush;
            btnSearch.Background = MyData.ThemeBrush;
        }

        public async void btnSearch_Tapped2(string querySuggestion)
        {
            // The same collapsed-icon check blocks a second submission while one is running.
            if (txtIcon.Visibility == Visibility.Collapsed) return;
            btnSearch.Background = MyData.ThemeBrush;
            txtIcon.Visibility = Visibility.Collapsed;
            myProgressRing.Visibility = Visibility.Visible;
            // Awaiting the delay hands the UI thread back for 50 ms so the progress ring can show
            // before the search call runs.
            await Task.Delay(50);
            // The main page gets the query first, then the flyout hides, then the overlay is
            // turned off.
            MyData.MyMainPage.searchEntered(querySuggestion, true, false); this.Hide();
            MyData.MyMainPage.SearchOverlayOn(false, true);
        }

        public void CLEAR()
        {
            // Setting Text raises TextChanged, which for an empty box clears the list and shows
            // history.
            this.txbQuery.Text = string.Empty;
        }

        public void BRIGHTEN()
        {
            // Restyles the hint in the theme colour at 0.8 opacity and semibold.
            this.shadowText.Opacity = 0.8;
            this.shadowText.Foreground = MyData.ThemeBrush;
            this.shadowText.FontWeight = FontWeights.SemiBold;
        }

        /// <summary>
        /// Default parameters let code such as TextBox_KeyDown call this with no arguments.
        /// </summary>
        public async void btnSearch_Tapped(object sender = null, TappedRoutedEventArgs e = null)
        {
            this.SearchButtonEmptyPushed = false;
            if (txtIcon.Visibility == Visibility.Collapsed) return;
            // Nothing to search: only the flag is set, and the button stays active.
            if (txbQuery.Text == string.Empty && this.TXTBUBBLES == string.Empty)
            {
                this.SearchButtonEmptyPushed = true; return;
            }
            btnSearch.Background = MyData.ThemeBrush;
            txtIcon.Visibility = Visibility.Collapsed;
            myProgressRing.Visibility = Visibility.Visible;
            await Task.Delay(50);
            if (this.TXTBUBBLES != string.Empty)
            {
                // Bubbles come first, then the typed text, trimmed: bubbles "Monet Paris" with an
                // empty box gives "Monet Paris".
                MyData.MyMainPage.searchEntered((this.TXTBUBBLES + " " + txbQuery.Text).Trim(), true, false); this.Hide();
                MyData.MyMainPage.SearchOverlayOn(false, true);
                return;
            }
            MyData.MyMainPage.searchEntered(txbQuery.Text, true, false); this.Hide();
            MyData.MyMainPage.SearchOverlayOn(false, true);
        }

        private void txbQuery_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The list is rebuilt below, so any old highlight index would point at the wrong
            // entry.
            this.SelectedIndex = -1;
            MyData.WhatWasTyped = txbQuery.Text;
            shadowText.Visibility = txbQuery.Text == string.Empty ? Visibility.Visible : Visibility.Collapsed;
            // Every path starts from an empty list, so a one-character query shows no suggestions
            // at all.
            mySuggestions.Children.Clear();
            if (txbQuery.Text == string.Empty)
            {
                this.ShowSearchHistory();
                return;
            }
            if (txbQuery.Text.Length < 2)
            {
                return;
            }
            // Matching uses lower case with leading spaces and diacritics removed; trailing spaces
            // stay, so "cities " falls to the default ranking instead of the keyword list.
            string entry = MyData.ReplaceDiacritics(txbQuery.Text.ToLower().TrimStart());
            // Cleared here and set to the first listed item only in the keyword cases; the default
            // ranking leaves it empty.
            MyData.randomChoice = string.Empty;
            // A plain keyword such as "cities" lists the whole category sorted, while "random
            // cities" lists up to 20 random picks. Some categories have only the random form.
            switch (entry)
            {
                case "movements":
                case "random movements":
                    var shortMyList2 = getRandomSamples(MyData.sugMovements, entry.StartsWith("random"));
                    foreach (var someItem in shortMyList2)
                    {
                        mySuggestions.Children.Add(new Suggestion(this, someItem[0], someItem[1]));
                    }
                    MyData.randomChoice = shortMyList2.First()[0];
                    break;
                case "cities":
                case "random cities":
                    var shortMyList2a = getRandomSamples(MyData.sugCities, entry.StartsWith("random"));
                    foreach (var someItem in shortMyList2a)
                    {
                        mySuggestions.Children.Add(new Suggestion(this, someItem[0], someItem[1]));
                    }
                    MyData.randomChoice = shortMyList2a.First()[0];
                    break;
                case "artistic media":
                case "random artistic media":
                    var shortMyList2c = getRandomSamples(MyData.sugArtMedia, entry.StartsWith("random"));
                    foreach (var someItem in shortMyList2c)
                    {
                        mySuggestions.Children.Add(new Suggestion(this, someItem[0], someItem[1]));
                    }
                    MyData.randomChoice = shortMyList2c.First()[0];
                    break;
                case "random artists":
                    var shortMyList2g = getRandomSamples(MyData.sugArtists, entry.StartsWith("random"));
                    foreach (var someItem in shortMyList2g)
                    {
                        mySuggestions.Children.Add(new Suggestion(this, someItem[0], someItem[1]));
                    }
                    MyData.randomChoice = shortMyList2g.First()[0];
                    break;
                case "random nationalities":
                    var shortMyList2h = getRandomSamples(MyData.sugNationalities, entry.StartsWith("random"));
                    foreach (var someItem in shortMyList2h)
                    {
                        mySuggestions.Children.Add(new Suggestion(this, someItem[0], someItem[1]));
                    }
                    MyData.randomChoice = shortMyList2h.First()[0];
                    break;
                case "random galleries":
                    var shortMyList2i = getRandomSamples(MyData.sugGalleries, entry.StartsWith("random"));
                    foreach (var someItem in shortMyList2i)
                    {
                        mySuggestions.Children.Add(new Suggestion(this, someItem[0], someItem[1]));
                    }
                    MyData.randomChoice = shortMyList2i.First()[0];
                    break;
                case "random countries/regions":
                    var shortMyList2j = getRandomSamples(MyData.sugCountries, entry.StartsWith("random"));
                    foreach (var someItem in shortMyList2j)
                    {
                        mySuggestions.Children.Add(new Suggestion(this, someItem[0], someItem[1]));
                    }
                    MyData.randomChoice = shortMyList2j.First()[0];
                    break;
                // "centuries" falls through to the time-period list; since it does not start with
                // "random", that list comes back whole and sorted.
                case "centuries":

                case "random time periods":
                    var shortMyList2d = getRandomSamples(MyData.sugTimePeriods, entry.StartsWith("random"));
                    foreach (var someItem in shortMyList2d)
                    {
                        // The label is fixed to "Time Period" here rather than taken from the
                        // item's second field; tags and combos do the same below.
                        mySuggestions.Children.Add(new Suggestion(this, someItem[0], "Time Period"));
                    }
                    MyData.randomChoice = shortMyList2d.First()[0];
                    break;
                case "tags":
                case "random tags":
                    var shortMyList2f = getRandomSamples(MyData.sugTags, entry.StartsWith("random"));
                    foreach (var someItem in shortMyList2f)
                    {
                        mySuggestions.Children.Add(new Suggestion(this, someItem[0], "Tag"));
                    }
                    MyData.randomChoice = shortMyList2f.First()[0];
                    break;

                case "combos":
                case "random combos":
                    var shortMyList2e = getRandomSamples(MyData.sugCombos, entry.StartsWith("random"));
                    foreach (var someItem in shortMyList2e)
                    {
                        mySuggestions.Children.Add(new Suggestion(this, someItem[0], "Combo"));
                    }
                    MyData.randomChoice = shortMyList2e.First()[0];
                    break;
                case "random works of art":
                    var shortMyList1a = getRandomSamples(MyData.sugArt, entry.StartsWith("random"));
                    foreach (var someItem in shortMyList1a)
                    {
                        mySuggestions.Children.Add(new Suggestion(this, someItem[0], someItem[1]));
                    }
                    MyData.randomChoice = shortMyList1a.First()[0];
                    break;
                default:
                    // Each MyData.Suggestions entry is split on '*': field 0 is the shown text,
                    // field 1 the category, field 2 the normalized text compared with the entry.
                    // Each entry needs at least three fields.
                    bool foundEqual = false, foundSomething = false;
                    var finalList = new List<string[]>();
                    var tempFinalList0 = new List<string[]>(); //equal
                    var tempFinalList1 = new List<string[]>(); //starts with
                    var tempFinalList1b = new List<string[]>(); //artist
                    var tempFinalList2 = new List<string[]>(); //things that include subquery but not at the beginning 
                    var tempFinalList3 = new List<string[]>();

                    foreach (var mainString in MyData.Suggestions)
                    {
                        var tempData = mainString.Split('*');
                        var thisOne = tempData[2];
                        // Artist priority only holds until a non-artist prefix or inner-word match
                        // is found; artists scanned after that are ranked with everything else.
                        var artistOne = foundSomething == false && tempData[1] == "Artist";
                        // Only the first exact match goes here. Later exact matches fail this test
                        // but pass the StartsWith checks below, so they land in a prefix list.
                        if (foundEqual == false && thisOne == entry)
                        {
                            tempFinalList0.Add(new string[2] { tempData[0], tempData[1] });
                            foundEqual = true;
                            // The scan stops once the exact match plus the prefix matches reach
                            // 15; with 14 prefix matches already found, an exact match ends it.
                            // Inner-word matches do not count toward this.
                            if (tempFinalList1.Count + tempFinalList1b.Count + 1 == 15) break;
                        }
                        else
                        if (artistOne && thisOne.StartsWith(entry))
                        {
                            tempFinalList1b.Add(new string[2] { tempData[0], tempData[1] });
                            if (tempFinalList1.Count + tempFinalList1b.Count + (foundEqual ? 1 : 0) == 15) break;
                        }
                        //important bug fix: We were finding these before the above 'startswith'. Now we find these with second priority
                        else if (artistOne && thisOne.Contains(" " + entry))
                        {
                            tempFinalList2.Add(new string[2] { tempData[0], tempData[1] });
                        }
                        else if (thisOne.StartsWith(entry))
                        {
                            tempFinalList1.Add(new string[2] { tempData[0], tempData[1] });
                            foundSomething = true;
                        }
                        else if (thisOne.Contains(" " + entry))
                        {
                            tempFinalList3.Add(new string[2] { tempData[0], tempData[1] });
                            foundSomething = true;
                        }
                    }
                    // The final order is the exact match, artist prefixes, artist inner-word
                    // matches, other prefixes, then other inner-word matches, and only the first
                    // 15 are shown.
                    finalList.AddRange(tempFinalList0);
                    finalList.AddRange(tempFinalList1b);
                    finalList.AddRange(tempFinalList2);
                    finalList.AddRange(tempFinalList1);
                    finalList.AddRange(tempFinalList3);

                    foreach (var finalI in finalList.Take(15).ToList<string[]>())
                    {
                        mySuggestions.Children.Add(new Suggestion(this, finalI[0], finalI[1]));
                    }
                    break;
            }
        }


        private List<string[]> getRandomSamples(List<string[]> myList, bool isRandom)
        {
            var returnMe = new List<string[]>();
            // Without random picks, the first two fields of every entry are copied and sorted by
            // shown text using the current culture.
            if (isRandom == false)
            {
                foreach (string[] myEntry in myList)
                    returnMe.Add(new string[] { myEntry[0], myEntry[1] });
                returnMe.Sort((x, y) => string.Compare(x[0], y[0], StringComparison.CurrentCulture));
                return returnMe;
            }
            // A new Random on each call, taking its seed from the clock.
            var rand = new Random();
            var usedValues = new List<int>();
            // Lists of 20 or fewer are returned whole, in their stored order and not shuffled.
            if (myList.Count <= 20)
            {
                for (int i = 0; i < myList.Count; i++)
                {
                    usedValues.Add(i);
                }
            }
            else
            {
                // Draws until 20 distinct indices are found, skipping repeats; from 50 entries
                // this yields 20 different items in draw order.
                for (int i = 0; i < 20;)
                {
                    int n = rand.Next(0, myList.Count);
                    if (usedValues.Contains(n)) { continue; }
                    usedValues.Add(n);
                    i++;
                }
            }
            foreach (int myV in usedValues)
            {
                returnMe.Add(new string[] { myList[myV][0], myList[myV][1] });
            }
            return returnMe;
        }

        private void SettingsFlyout_LostFocus(object sender, RoutedEventArgs e)
        {
        }

        public void shadowText_Tapped(object sender = null, TappedRoutedEventArgs e = null)
        {
            // Sets the flag and moves focus to the query box, so tapping the hint lets the user
            // start typing.
            this.SearchButtonEmptyPushed = true;
            this.txbQuery.Focus(Windows.UI.Xaml.FocusState.Programmatic);
        }

        private void SettingsFlyout_Unloaded(object sender, RoutedEventArgs e)
        {
            // Closing the flyout this way calls the overlay with (false, false), while a completed
            // search calls it with (false, true).
            MyData.MyMainPage.SearchOverlayOn(false, false);
        }
    }
}
