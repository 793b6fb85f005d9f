/*
 * Keeps a small inset map in step with a larger map and lets the user fold the inset away. Draw
 * takes the big map, centres the inset on the same point and caps the inset zoom by region and by
 * distance from the stored user location. It then removes every inset child that is not a
 * Custompin3 and adds a Custompin4 at the user location when no Custompin3 remains. Last, it
 * outlines the big map's visible area, split in two when that area crosses the ±180° meridian. The
 * tab handlers toggle the inset, store the choice in Iso.ShowMM (which the constructor reads) and
 * restyle the tab on hover and press.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Storage;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;

// The User Control item template is documented at http://go.microsoft.com/fwlink/?LinkId=234236

namespace Eldelia
{
    public sealed partial class Minimap : UserControl
    {
        public Minimap()
        {
            // Must run before HideNow, because HideNow sets named elements that only exist once
            // the XAML is loaded.
            this.InitializeComponent();

            // The inset opens in the state the user last left it in.
            if (!Iso.ShowMM)
                HideNow();
        }

        private bool Animating = false;
        /// <summary>
        /// Set true while the pointer is over the toHide area and false when it leaves.
        /// </summary>
        private bool InteractingWithMM = false;

        /// <summary>
        /// Exposes the inset map element declared in XAML as myActualMM.
        /// </summary>
        public Bing.Maps.Map MyActualMM {get { return myActualMM; } }

        // On Every Moving M
        public void Draw(ref Bing.Maps.Map bigMap)
        {
            // Any exception below is swallowed, so a failed step leaves the inset as far as it
            // got, with no rectangle drawn.
            try
            {
                myActualMM.Center = bigMap.Center;
                
                // Default zoom cap, raised to 4 or 3 inside two fixed latitude/longitude boxes;
                // the distance tiers below replace it when they apply.
                int MaxSafeZoom = 2;
                if ((bigMap.Center.Latitude < 60 && bigMap.Center.Latitude > 34) && (bigMap.Center.Longitude > -16 && bigMap.Center.Longitude < 34))
                {
                    MaxSafeZoom = 4;
                }
                else if ((bigMap.Center.Latitude < 46 && bigMap.Center.Latitude > 30) && (bigMap.Center.Longitude > 123 && bigMap.Center.Longitude < 150))
                {
                    MaxSafeZoom = 3;
                }
                // If reading Iso.UserLocation throws, for example when it is null (the case
                // checked further down), the region-based cap is kept.
                try
                {
                    GeoC C1 = new GeoC(Iso.UserLocation[0], Iso.UserLocation[1]);
                    GeoC C2 = new GeoC(bigMap.Center.Latitude, bigMap.Center.Longitude);

                    // The distance from the user location to the big map's centre, divided by
                    // 1600, is compared against the tiers that follow.
                    double Dist = C1.GetDistanceTo(C2) / 1600;

                    // Continently
                    if (Dist < 15)
                    {
                        MaxSafeZoom = 8;
                    }
                    else if (Dist < 25)
                    {
                        MaxSafeZoom = 7;
                    }
                    else if (Dist < 45)
                    {
                        MaxSafeZoom = 6;
                    }
                    else if (Dist < 1000)
                    {
                        MaxSafeZoom = 5;
                    }
                    else if (Dist < 1500)
                    {
                        MaxSafeZoom = 4;
                    }
                    else if (Dist < 2000)
                    {
                        // A quotient of 2000 or more matches no tier and leaves the region-based
                        // cap in place.
                        MaxSafeZoom = 3;
                    }
                }
                catch
                { }

                // Overrides every earlier cap whenever the centre lies beyond 60° north or south.
                if (Math.Abs(bigMap.Center.Latitude) > 60)
                {
                    MaxSafeZoom = 1;
                }
                
                // Inset zoom is the big zoom minus 5, raised to at least 1, then held at or under
                // the cap; big zoom 12 with cap 5 gives min(7, 5) = 5, and big zoom 5.5 gives
                // max(0.5, 1) = 1.
                myActualMM.ZoomLevel = Math.Min(Math.Max((bigMap.ZoomLevel - 5), 1), MaxSafeZoom);

                // PIN
                bool hasPin = false;
                // Count() is re-evaluated on each pass, so the bound shrinks as children are
                // removed.
                for (int i = 0; i < myActualMM.Children.Count(); i++)
                {
                    if (myActualMM.Children[i] is Custompin3)
                    {
                        hasPin = true;
                        continue;
                    }
                    else
                    {
                        // Clears the previous call's outline shapes; stepping i back means the
                        // child that slides into slot i is not skipped.
                        myActualMM.Children.RemoveAt(i);
                        i--;
                    }
                }

                if (hasPin == false)
                {
                    if (Iso.UserLocation != null)
                    {
                        Custompin4 pin1 = new Custompin4();
                        Bing.Maps.Location l1 = new Bing.Maps.Location(Iso.UserLocation[0], Iso.UserLocation[1]);
                        myActualMM.Children.Add(pin1);
                        Bing.Maps.MapLayer.SetPosition(pin1, l1);
                    }
                }

                // RECTANGLE
                if (bigMap.ZoomLevel <= 4.5)
                {
                    // The zoom and pin work above has already run, so the inset is up to date when
                    // it is shown again.
                    this.Visibility = Visibility.Collapsed;
                    return;
                }
                else
                {
                    this.Visibility = Visibility.Visible;
                }
                Point tl = new Point(0, 0);
                Point tr = new Point(bigMap.ActualWidth, 0);
                Point bl = new Point(0, bigMap.ActualHeight);
                Point br = new Point(bigMap.ActualWidth, bigMap.ActualHeight);

                Bing.Maps.Location ltl, ltr, lbl, lbr;

                bigMap.TryPixelToLocation(tl, out ltl);
                bigMap.TryPixelToLocation(tr, out ltr);
                bigMap.TryPixelToLocation(bl, out lbl);
                bigMap.TryPixelToLocation(br, out lbr);

                // Holds the big map's width divided by its height, e.g. 1000 by 500 pixels gives
                // 2; it keeps the enlarged box below in the big map's proportions.
                double height_width_ratio = (tr.X - tl.X) / (bl.Y - tl.Y);

                Point n_tl, n_tr, n_bl, n_br;

                myActualMM.TryLocationToPixel(ltl, out n_tl);
                myActualMM.TryLocationToPixel(ltr, out n_tr);
                myActualMM.TryLocationToPixel(lbl, out n_bl);
                myActualMM.TryLocationToPixel(lbr, out n_br);

                double myActualMM_width = myActualMM.ActualWidth;
                double myActualMM_height = myActualMM.ActualHeight;

                Point myActualMMCenter = new Point(myActualMM.ActualWidth / 2, myActualMM.ActualHeight / 2);

                // When the visible area covers more than 90% of the inset in either direction, no
                // outline is added; the old one was already removed above.
                if (n_tr.X - n_tl.X > 0.9 * myActualMM_width)
                {
                    return;
                }
                if (n_bl.Y - n_tl.Y > 0.9 * myActualMM_height)
                {
                    return;
                }
                // A footprint under 5% of the inset width is replaced by a box centred on the
                // inset, 5% of its width wide; with a 200-pixel inset and ratio 2 that is 10 by 5
                // pixels.
                if (n_tr.X - n_tl.X < 0.05 * myActualMM_width)
                {
                    double extra_width = 0.05 * myActualMM_width;
                    double extra_height = extra_width / height_width_ratio;
                    n_tl = new Point(myActualMMCenter.X - extra_width / 2, myActualMMCenter.Y - extra_height / 2);
                    n_tr = new Point(myActualMMCenter.X + extra_width / 2, myActualMMCenter.Y - extra_height / 2);
                    n_bl = new Point(myActualMMCenter.X - extra_width / 2, myActualMMCenter.Y + extra_height / 2);
                    n_br = new Point(myActualMMCenter.X + extra_width / 2, myActualMMCenter.Y + extra_height / 2);

                    // The enlarged box is converted back to locations so the shapes below are
                    // built from it instead of the true corners.
                    myActualMM.TryPixelToLocation(n_tl, out ltl);
                    myActualMM.TryPixelToLocation(n_tr, out ltr);
                    myActualMM.TryPixelToLocation(n_bl, out lbl);
                    myActualMM.TryPixelToLocation(n_br, out lbr);
                }
                else if (n_bl.Y - n_tl.Y < 0.05 * myActualMM_height)
                {
                    // The same enlargement driven by height: 5% of the inset height, with the
                    // width scaled by the ratio.
                    double extra_height = 0.05 * myActualMM_height;
                    double extra_width = extra_height * height_width_ratio;
                    n_tl = new Point(myActualMMCenter.X - extra_width / 2, myActualMMCenter.Y - extra_height / 2);
                    n_tr = new Point(myActualMMCenter.X + extra_width / 2, myActualMMCenter.Y - extra_height / 2);
                    n_bl = new Point(myActualMMCenter.X - extra_width / 2, myActualMMCenter.Y + extra_height / 2);
                    n_br = new Point(myActualMMCenter.X + extra_width / 2, myActualMMCenter.Y + extra_height / 2);

                    myActualMM.TryPixelToLocation(n_tl, out ltl);
                    myActualMM.TryPixelToLocation(n_tr, out ltr);
                    myActualMM.TryPixelToLocation(n_bl, out lbl);
                    myActualMM.TryPixelToLocation(n_br, out lbr);
                }
                // A left edge whose longitude is greater than the right edge's means the view
                // wraps across ±180°, so the area is drawn as two pieces that meet at the
                // meridian.
                if (ltl.Longitude > ltr.Longitude)
                {
                    // The western piece runs from the left edge east to longitude 180.
                    Bing.Maps.LocationCollection polyLoc0 = new Bing.Maps.LocationCollection();
                    polyLoc0.Add(ltl);
                    polyLoc0.Add(new Bing.Maps.Location(ltl.Latitude, 180));
                    polyLoc0.Add(new Bing.Maps.Location(lbr.Latitude, 180));
                    polyLoc0.Add(lbl);

                    // The eastern piece runs from longitude -180 east to the right edge.
                    Bing.Maps.LocationCollection polyLoc1 = new Bing.Maps.LocationCollection();
                    polyLoc1.Add(new Bing.Maps.Location(ltl.Latitude, -180));
                    polyLoc1.Add(ltr);
                    polyLoc1.Add(lbr);
                    polyLoc1.Add(new Bing.Maps.Location(lbl.Latitude, -180));

                    // Each polyline point list starts and ends on the meridian and runs along the
                    // three outer sides of its piece.
                    Bing.Maps.LocationCollection polyLoc2 = new Bing.Maps.LocationCollection();
                    polyLoc2.Add(new Bing.Maps.Location(lbr.Latitude, 180));
                    polyLoc2.Add(lbl);
                    polyLoc2.Add(ltl);
                    polyLoc2.Add(new Bing.Maps.Location(ltl.Latitude, 180));

                    Bing.Maps.LocationCollection polyLoc3 = new Bing.Maps.LocationCollection();
                    polyLoc3.Add(new Bing.Maps.Location(ltl.Latitude, -180));
                    polyLoc3.Add(ltr);
                    polyLoc3.Add(lbr);
                    polyLoc3.Add(new Bing.Maps.Location(lbl.Latitude, -180));

                    myActualMM.Children.Add(new CustomMapPolygon(myActualMM, polyLoc0, 0));
                    myActualMM.Children.Add(new CustomMapPolygon(myActualMM, polyLoc1, 0));
                    myActualMM.Children.Add(new CustomMapPolyline(myActualMM, polyLoc2));
                    myActualMM.Children.Add(new CustomMapPolyline(myActualMM, polyLoc3));
                }
                else
                {
                    // A view that does not wrap is drawn as one polygon through the four corners
                    // in order.
                    Bing.Maps.LocationCollection polyLocWorld = new Bing.Maps.LocationCollection();
                    polyLocWorld.Add(ltl);
                    polyLocWorld.Add(ltr);
                    polyLocWorld.Add(lbr);
                    polyLocWorld.Add(lbl);
                    myActualMM.Children.Add(new CustomMapPolygon(myActualMM, polyLocWorld, 2));
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Puts the tab and inset straight into the hidden look without the hide storyboard or the
        /// stepped corners.
        /// </summary>
        public void HideNow()
        {
            txtTab.Text = "🞂";
            myTab.CornerRadius = new CornerRadius(0, 5, 5, 0);
            myTab.BorderThickness = new Thickness(0, 0.75, 0.75, 0.75);
            toHide.Visibility = Visibility.Collapsed;
        }

        // Hide
        private async void myTab_Tapped(object sender, TappedRoutedEventArgs e)
        {
            // Any tab text other than the shown-state glyph counts as hidden, so this branch
            // reveals the inset.
            if (txtTab.Text != "🞀")
            {
                Iso.ShowMM = true;
                
                revealMM.Begin();
                // The inset is made visible as the reveal storyboard starts, so its effect can be
                // seen.
                toHide.Visibility = Visibility.Visible;

                myTab.BorderThickness = new Thickness(0, 0.75, 0, 0.75);
                // The text flips before the delays, so a tap during the steps goes to the other
                // branch.
                txtTab.Text = "🞀";

                // Squares the tab's right corners one pixel every 80 ms, about 400 ms in all.
                await System.Threading.Tasks.Task.Delay(80);
                myTab.CornerRadius = new CornerRadius(0, 4, 4, 0);
                await System.Threading.Tasks.Task.Delay(80);
                myTab.CornerRadius = new CornerRadius(0, 3, 3, 0);
                await System.Threading.Tasks.Task.Delay(80);
                myTab.CornerRadius = new CornerRadius(0, 2, 2, 0);
                await System.Threading.Tasks.Task.Delay(80);
                myTab.CornerRadius = new CornerRadius(0, 1, 1, 0);
                await System.Threading.Tasks.Task.Delay(80);
                myTab.CornerRadius = new CornerRadius(0, 0, 0, 0);
                
            }
            else
            {
                Iso.ShowMM = false;

                // The inset stays visible while the hide storyboard and the corner steps run; it
                // collapses only after the last step.
                hideMM.Begin();
                myTab.BorderThickness = new Thickness(0, 0.75, 0.75, 0.75);
                txtTab.Text = "🞂";

                // Rounds the corners back from 1 to 5 pixels in 80 ms steps.
                await System.Threading.Tasks.Task.Delay(80);
                myTab.CornerRadius = new CornerRadius(0, 1, 1, 0);
                await System.Threading.Tasks.Task.Delay(80);
                myTab.CornerRadius = new CornerRadius(0, 2, 2, 0);
                await System.Threading.Tasks.Task.Delay(80);
                myTab.CornerRadius = new CornerRadius(0, 3, 3, 0);
                await System.Threading.Tasks.Task.Delay(80);
                myTab.CornerRadius = new CornerRadius(0, 4, 4, 0);
                await System.Threading.Tasks.Task.Delay(80);
                myTab.CornerRadius = new CornerRadius(0, 5, 5, 0);
                // A tap that showed the inset again during the steps has the last word.
                if (txtTab.Text == "🞂")
                    toHide.Visibility = Visibility.Collapsed;
                
            }
        }

        private void myTab_PointerEntered(object sender, PointerRoutedEventArgs e)
        {
            MyData.ChangeCursorIcon(true);
            myTab.Background = MyData.OnHover;
            myTab.Opacity = 1;
            // The tooltip text follows the inset's current visibility, so it names the action a
            // tap would take.
            ToolTipService.SetToolTip(txtTab, (toHide.Visibility == Visibility.Visible) ? "Hide Inset Map" : "Show Inset Map");
        }

        private void myTab_PointerPressed(object sender, PointerRoutedEventArgs e)
        {
            myTab.Background = MyData.OnPressed;
        }

        private void myTab_PointerReleased(object sender, PointerRoutedEventArgs e)
        {
            MyData.ChangeCursorIcon(true);
            myTab.Background = MyData.OnHover;
        }

        private void myTab_PointerExited(object sender, PointerRoutedEventArgs e)
        {
            MyData.ChangeCursorIcon(false);
            myTab.Background = MyData.SilverBrush;
            // Restores the dimmed resting look that entering the tab lifts to full opacity.
            myTab.Opacity = 0.8;
        }

        private void myActualMM_ViewChanged(object sender, Bing.Maps.ViewChangedEventArgs e)
        {
        }

        private void myActualMM_ManipulationStarted(object sender, ManipulationStartedRoutedEventArgs e)
        {
        }

        private void myActualMM_ManipulationCompleted(object sender, ManipulationCompletedRoutedEventArgs e)
        {
        }


        private void toHide_PointerEntered(object sender, PointerRoutedEventArgs e)
        {
            InteractingWithMM = true;
        }

        private void toHide_PointerExited(object sender, PointerRoutedEventArgs e)
        {
            InteractingWithMM = false;
        }
    }
}
