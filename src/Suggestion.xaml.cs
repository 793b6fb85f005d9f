using System;
using System.Linq;
using Windows.UI.Xaml.Controls;
using Windows.Foundation;
using Windows.UI.Xaml.Shapes;
using Windows.UI.Xaml;
using Windows.UI;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Media;

using Windows.UI.Input;
using Windows.UI.Xaml.Input;


// The User Control item template is documented at http://go.microsoft.com/fwlink/?LinkId=234236

namespace Eldelia
{
    public sealed partial class Suggestion : UserControl
    {
        private SearchPane mySearchPane;

        public string MyTitle; // the title of the thing being typed up.
        /// <summary>
        /// Title and MySug both rebuild the full suggestion from the three runs, so they always
        /// match MyTitle.
        /// </summary>
        public string Title { get { return p1.Text + p2.Text + p3.Text;  } } 

        public Suggestion(SearchPane mySearchPane, string sug, string sugCat = "Category") // default parameter can be user-overriden.
        {

            this.InitializeComponent();

            // With the bubble limit reached, the plus column shrinks to zero width and the button
            // is hidden, so a tap can only run a search and never adds another bubble.
            if (mySearchPane.MAXBUBBLES())
            {
                    col3.MaxWidth = 0;
                    plusButton.Visibility = Visibility.Collapsed;
            }

            // Both strings are lowercased and passed through ReplaceDiacritics so the match
            // ignores case and accents, which lets "e" find "É". The index found here is then used
            // on the original sug, so it only lines up when ReplaceDiacritics keeps each string's
            // length.
            string typed = MyData.ReplaceDiacritics(mySearchPane.MatchPiece().ToLower());
            string txt = MyData.ReplaceDiacritics(sug.ToLower());

            MyTitle = sug;

            // An empty typed string matches at index 0, which leaves p1 and p2 empty and puts the
            // whole term in p3.
            int index = txt.IndexOf(typed); // sug would be "Pari" and typed would be "p", meaning we find the match at "p" and highlight the match.

            if (index == -1)
            {
                p1.Text = sug;
                p2.Text = p3.Text = "";
            }
            else{
                // If a match occurs, keep the start plain, highlight the match, and then keep the rest plain.
                p1.Text = sug.Substring(0, index);
                p2.Text = sug.Substring(index, typed.Length);
                // p3 takes everything after the match: sug.Length - p1.Length - p2.Length equals
                // sug.Length - (index + typed.Length), so p1 + p2 + p3 always rebuilds sug
                // exactly. Example: sug "Paris", typed "ar" gives index 1, p1 "P", p2 "ar", p3
                // "is".
                p3.Text = sug.Substring(index+typed.Length, sug.Length - p1.Text.Length - p2.Text.Length);
            }
            // This switch only sets the label. Keys that are not listed show the raw category name
            // as their label.
            switch(sugCat)
            {
              case "SH": { txtSugCat.Text = "Search History"; break; }
              case "Country": { txtSugCat.Text = "Country/Region"; break; }
              case "Time_Period": { txtSugCat.Text = "Time Period"; break; }
              case "Place": { txtSugCat.Text = "Places"; break; }
              default: { txtSugCat.Text = sugCat; break; }
            }
            // The icon switch reads the raw sugCat and not the label text, so it lists both the
            // raw keys and the label forms, for example "SH" and "Search History". Any category
            // not listed here keeps the icon from the XAML.
            switch (sugCat) // this is a separate switch statement from the txtSugCat one above, because all txtSugCat.Texts are unique values (there are only a few oddly worded ones)
            {
                case "Gallery/Museum": case "Palace": case "Palaces": case "Temple": case "Temples": case "Structure": case "Structures":
                {
                    myIcon.Source = new BitmapImage(new Uri("ms-appx:///Assets/icon_museum.png")); myIcon.Margin = new Thickness(4, 5, 5, 5); break;
                }
                case "Church": case "Churches":
                {
                    myIcon.Source = new BitmapImage(new Uri("ms-appx:///Assets/icon_church.png")); myIcon.Width = 27; myIcon.Height = 27; myIcon.Margin = new Thickness(5, 5, 5, 5); break;
                }
                case "Castle": case "Castles":
                {
                    myIcon.Source = new BitmapImage(new Uri("ms-appx:///Assets/icon_structure.png")); myIcon.Margin = new Thickness(4, 5, 5, 5); break;
                }
                case "Mosque": case "Mosques":
                {
                    myIcon.Source = new BitmapImage(new Uri("ms-appx:///Assets/icon_mosque.png")); break;
                }
                case "Statue": case "Statues": case "Sculpture": case "Sculptures":
                {
                    myIcon.Source = new BitmapImage(new Uri("ms-appx:///Assets/icon_statue.png")); myIcon.Width = 27; myIcon.Height = 27; myIcon.Margin = new Thickness(7, 5, 5, 5); break;
                }
                case "Tag":
                {
                    myIcon.Source = new BitmapImage(new Uri("ms-appx:///Assets/icon_tag.png")); break;
                }
                case "SH": case "Search History":
                {
                    myIcon.Source = new BitmapImage(new Uri("ms-appx:///Assets/icon_search_history.png")); break;
                }
                case "Artist": case "Architect":
                {
                    myIcon.Source = new BitmapImage(new Uri("ms-appx:///Assets/icon_artist.png")); break;
                }
                case "Ancient Civilization":
                {
                    myIcon.Source = new BitmapImage(new Uri("ms-appx:///Assets/icon_civilization.png")); break;
                }
                case "Nationality": case "Continentality": case "Regionality":
                {
                    myIcon.Source = new BitmapImage(new Uri("ms-appx:///Assets/icon_nat.png")); break;
                } // These all look the same in the database.
                case "Time Period": case "Time_Period": // Origin: Tag -or- Word
                {
                    myIcon.Source = new BitmapImage(new Uri("ms-appx:///Assets/icon_time.png")); break;
                }
                case "Country": case "City": case "Region": case "Continent": case "State": case "Island":
                {
                    myIcon.Source = new BitmapImage(new Uri("ms-appx:///Assets/icon_place.png")); myIcon.Margin = new Thickness(6, 5, 5, 5); break;
                }
                // For "Artistic Medium" the icon comes from the term text itself. A term with
                // "statue" or "sculpture" in it gets the statue icon, and every other term keeps
                // the default.
                case "Artistic Medium": 
                {
                    // Art Subject and Artistic Medium are case-sharing Word Types, so sculptures get the statue icon here.
                    if ((p1.Text + p2.Text + p3.Text).ToLower().Contains("statue") || (p1.Text + p2.Text + p3.Text).ToLower().Contains("sculpture"))
                    {
                        myIcon.Source = new BitmapImage(new Uri("ms-appx:///Assets/icon_statue.png")); myIcon.Width = 27; myIcon.Height = 27; myIcon.Margin = new Thickness(7, 5, 5, 5);
                    }
                    else
                    {
                        // Do nothing. Leave icon as default oval.
                    }
                    break;
                }
                default: { break; }
            }
            // Search history rows skip the term-based overrides below. This keeps a past query
            // such as "Eiffel Tower" showing the history icon and label.
            if (txtSugCat.Text == "Search History")
            {
                txtSugCat.Text = "Search History";
            }
            else
            {
                // txtSugCat.Text is "Church" only when the category was "Church" and fell through
                // the default label. The relabel here also means the term overrides below are
                // skipped for that category.
                if (txtSugCat.Text == "Church")
                {
                    txtSugCat.Text = "Church/Cathedral";
                }
                else
                {
                    // The full term is matched exactly and with case, so these overrides only fire
                    // on these spellings. They come after the category switch and replace its
                    // icon, and some of them also replace its label.
                    switch (p1.Text + p2.Text + p3.Text)
                    {
                        case "Churches":
                            myIcon.Source = new BitmapImage(new Uri("ms-appx:///Assets/icon_church.png")); myIcon.Width = 27; myIcon.Height = 27; myIcon.Margin = new Thickness(5, 5, 5, 5); break;
                        case "Mosques":
                            myIcon.Source = new BitmapImage(new Uri("ms-appx:///Assets/icon_mosque.png")); break;
                        case "Castles":
                            myIcon.Source = new BitmapImage(new Uri("ms-appx:///Assets/icon_structure.png")); myIcon.Margin = new Thickness(4, 5, 5, 5); break;
                        case "Structures": case "Temples": case "Buildings": case "Palaces":
                            myIcon.Source = new BitmapImage(new Uri("ms-appx:///Assets/icon_museum.png")); myIcon.Margin = new Thickness(4, 5, 5, 5); break;
                        case "Space Needle":
                            myIcon.Source = new BitmapImage(new Uri("ms-appx:///Assets/icon_space.png")); break;
                        case "Byzantine":
                            myIcon.Source = new BitmapImage(new Uri("ms-appx:///Assets/icon_byzantine.png")); break;
                        case "Ancient Egyptian":
                            myIcon.Source = new BitmapImage(new Uri("ms-appx:///Assets/icon_ankh.png")); break;
                        case "Ottoman": case "Seljuk":
                            myIcon.Source = new BitmapImage(new Uri("ms-appx:///Assets/icon_ottoman.png")); txtSugCat.Text = "Former Islamic Empire"; break;
                        case "Timurid":
                            myIcon.Source = new BitmapImage(new Uri("ms-appx:///Assets/icon_timurid.png")); txtSugCat.Text = "Former Empire in Central Asia"; break;
                        case "Statue of Liberty":
                            myIcon.Source = new BitmapImage(new Uri("ms-appx:///Assets/icon_liberty.png")); break;

                        case "Mughal":
                            myIcon.Source = new BitmapImage(new Uri("ms-appx:///Assets/icon_mughal.png")); txtSugCat.Text = "Former Islamic Empire"; break;

                        case "Prussian":
                            myIcon.Source = new BitmapImage(new Uri("ms-appx:///Assets/icon_prussia.png")); txtSugCat.Text = "Former German State"; break;
                        case "Hoa Hakananai'a": case "Easter Island Statues": case "Moai":
                            myIcon.Source = new BitmapImage(new Uri("ms-appx:///Assets/icon_head.png")); break;
                        case "Eiffel Tower":
                            myIcon.Source = new BitmapImage(new Uri("ms-appx:///Assets/icon_eiffel_tower.png")); break;
                        case "Kievan Rus'":
                            myIcon.Source = new BitmapImage(new Uri("ms-appx:///Assets/icon_rus.png")); break;
                        case "Olmecan":
                            myIcon.Source = new BitmapImage(new Uri("ms-appx:///Assets/icon_olmec.png")); break;
                        case "Colosseum":
                            myIcon.Source = new BitmapImage(new Uri("ms-appx:///Assets/icon_col.png")); break;
                        case "Torii":
                            myIcon.Source = new BitmapImage(new Uri("ms-appx:///Assets/icon_torii.png")); txtSugCat.Text = "Traditional Japanese Gate"; break;
                        case "Itsukushima Shrine": case "Fushimi Inari-taisha":
                            myIcon.Source = new BitmapImage(new Uri("ms-appx:///Assets/icon_torii.png")); break;
                        // PEOPLE Categories
                        case "Korean":
                            txtSugCat.Text = "Peninsular Region in East Asia";
                            myIcon.Source = new BitmapImage(new Uri("ms-appx:///Assets/icon_nat.png")); break;
                        case "Flemish":
                            txtSugCat.Text = "Medieval Country";
                            myIcon.Source = new BitmapImage(new Uri("ms-appx:///Assets/icon_nat.png")); break;
                        case "Makurian":
                            txtSugCat.Text = "Former Nubian Kingdom in Africa";
                            myIcon.Source = new BitmapImage(new Uri("ms-appx:///Assets/icon_nat.png")); break;
                        case "Silesian":
                            txtSugCat.Text = "Former Country in Central Europe";
                            myIcon.Source = new BitmapImage(new Uri("ms-appx:///Assets/icon_nat.png")); break;
                        default: { break; } // just focus on plurals and cases along the lines of "Space Needle"

                    } // End switch statement

                }
                }
            // The pane is stored last, but the control is only interactive after construction, so
            // the handlers always see it set.
            this.mySearchPane = mySearchPane;
        } // End Method SUGGESTION initialization


        public string MySug { get { return p1.Text + p2.Text + p3.Text;  } }

        /// <summary>
        /// When the plus button is highlighted, adds the suggestion as a bubble; otherwise searches for it.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void tapped(object sender, TappedRoutedEventArgs e)
        {
            // The tap is routed by the plus circle's fill: btnPlus_PointerEntered sets it to
            // ThemeBrush and btnPlus_PointerExited puts it back, so a theme fill means the pointer
            // is over the plus button right now. The check compares brush references, so it
            // depends on MyData.ThemeBrush being the very object assigned on enter.
            if (btnPlus.Fill == MyData.ThemeBrush) // btnPlus
            {
                // Don't repopulate the text box like usual, do something different.

                // Add a bubble of the text.
                mySearchPane.AddBubble(MySug);

                // Clear the text box.
                mySearchPane.CLEAR();

                // Give us our suggestions.
                mySearchPane.shadowText_Tapped(null, null); // mock the suggestions


            }
            else
            {

                // Existing bubble text goes before the suggestion, joined by one space, so the
                // search covers the bubbles and the tapped term together.
                if (mySearchPane.TXTBUBBLES != string.Empty)
                {
                    mySearchPane.btnSearch_Tapped2(mySearchPane.TXTBUBBLES + " " + p1.Text + p2.Text + p3.Text);// searches your bubble first.
                }
                else // The search bubble text strings are empty, so just search the suggestions from here.
                {
                    mySearchPane.btnSearch_Tapped2(p1.Text + p2.Text + p3.Text);// searches just the bubble, when no other text is there.
                }
            }
            
        }

        private void entered(object sender, PointerRoutedEventArgs e) // On a Suggestion entering a suggestion, do this stuff.
        {
            // The background is only changed when this row is not MyData.SelectedStrip, so
            // hovering never removes the selected row's highlight.
            if(MyData.SelectedStrip != this)
            {
                this.mainGrid.Background = MyData.VeryLightGrayBrush2;
            }
            // Every path that leaves the row (exited, lost) calls ChangeCursorIcon(false), which
            // matches this call.
            MyData.ChangeCursorIcon(true);

            // Exit the former index of the list.
            if (mySearchPane.SelectedIndex != -1) // If there is a selected index...
            {
                // Titles are compared instead of row references, so this assumes no two rows in
                // the list share a title. When the pointer enters the row that is already selected
                // by keyboard, the selection is cleared and that row keeps its highlight.
                if (mySearchPane.AllSuggestions()[mySearchPane.SelectedIndex].Title == Title) // < because title is unique.
                {
                    // -1 is the "no selected row" value that the rest of the pane checks for.
                    mySearchPane.SelectedIndex = -1; // reset the selectedindex, to say that we are not moving around the list and dont want SelectItem to make any rows highlighted.
                    return;
                }

                // Set the background to default for the former highlighted selected row of the search pane.
                mySearchPane.AllSuggestions()[mySearchPane.SelectedIndex].mainGrid.Background = MyData.WhiteBrush;
                mySearchPane.SelectedIndex = -1; // Reset the index of the list since we will no longer be highlighting within the list.
                
                

            }
        }

        public void SelectThis()
        {
            this.mainGrid.Background = MyData.VeryLightGrayBrush2;

            

        }

        public void DeselectThis()
        {
            this.mainGrid.Background = MyData.WhiteBrush;

        }

        private void exited(object sender, PointerRoutedEventArgs e)
        {
            if (MyData.SelectedStrip != this)
            {
                this.mainGrid.Background = MyData.WhiteBrush;
            }
            
            MyData.ChangeCursorIcon(false);
            release.Begin();
        }

        /// <summary>
        /// Pressing starts the depress storyboard. Exiting, releasing and losing capture each start
        /// release, so the row comes back even when the pointer slides off before it is released.
        /// </summary>
        private void pressed(object sender, PointerRoutedEventArgs e)
        {
            // A right mouse button press does not animate the row.
            if(e.Pointer.PointerDeviceType == Windows.Devices.Input.PointerDeviceType.Mouse)
            {
                // Right clicks get no press animation, but exited or released can still start
                // release.
                if(e.GetCurrentPoint(mainGrid).Properties.IsRightButtonPressed)
                {
                    return;
                }
            }
            depress.Begin();// DEFLATE
        }

        private void released(object sender, PointerRoutedEventArgs e)
        {
            release.Begin(); // RELAX
        }

        /// <summary>
        /// Losing pointer capture is handled like exiting, so the highlight, the cursor and the
        /// animation are never left in the pressed state.
        /// </summary>
        private void lost(object sender, PointerRoutedEventArgs e)
        {
            if (MyData.SelectedStrip != this)
            {
                this.mainGrid.Background = MyData.WhiteBrush;
            }
            MyData.ChangeCursorIcon(false);
            
            release.Begin();
        }

        private void sizeChanged(object sender, RoutedEventArgs e)
        {
        }

        public void InvertStrip(bool invert)
        {


        }

        /// <summary>
        /// The fill set here is the flag that tapped reads to decide between adding a bubble and
        /// searching.
        /// </summary>
        private void btnPlus_PointerEntered(object sender, PointerRoutedEventArgs e)
        {
            btnPlus.Fill = MyData.ThemeBrush;

            btnCross.Foreground = MyData.WhiteBrush;

        }

        private void btnPlus_PointerExited(object sender, PointerRoutedEventArgs e)
        {
            btnPlus.Fill = MyData.WhiteBrush;
            btnCross.Foreground = MyData.ThemeBrush;
        }
    }
} // End Namespace
