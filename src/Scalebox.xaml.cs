/*
 * Draws a painting outline beside a figure glyph so the painting's real size in millimetres can be
 * judged by scale. ShowPainting stores the dimensions, runs SizePainting to size the outline, hook
 * and canvas, and then starts the fade-in animation. FadeItOut starts the fade-out animation. The
 * constructor recolours every drawn part when high contrast is not Standard.
 */
using System;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;

namespace Eldelia
{
    public sealed partial class Scalebox : UserControl
    {
        /// <summary>
        /// Painting dimensions in millimetres, set by ShowPainting before SizePainting reads them.
        /// </summary>
        private double _HeightPaintingMM;
        private double _WidthPaintingMM;

        public Scalebox()
        {
            this.InitializeComponent();
            if (MyData.HighContrastValue != MyData.HighContrastStyle.Standard)
            {
                this.myMan.Foreground = MyData.GetTextColor(true);
                this.myPainting.Stroke = MyData.GetTextColor(true);
                this.myHook.Stroke = MyData.GetTextColor(true);
                this.myBorder.BorderBrush = MyData.GetTextColor(true);
                this.myBorder2.BorderBrush = MyData.GetTextColor(true);
                this.txtTitle.Foreground = MyData.GetTextColor(true);
            }
        }

        public void ShowPainting(double heightPaintingMM, double widthPaintingMM)
        {
            _HeightPaintingMM = heightPaintingMM;
            _WidthPaintingMM = widthPaintingMM;
            SizePainting();
            // The sizes are applied before the fade-in starts, so the control appears already at
            // its final size.
            this.fadeIn.Begin();
        }

        public void FadeItOut()
        {
            this.fadeOut.Begin();
        }

        private void SizePainting()
        {
            // A painting under 250 mm high or 300 mm wide gets a 1 px stroke and no hook.
            if (((_HeightPaintingMM < 250) || (_WidthPaintingMM < 300)))
            {
                this.myPainting.StrokeThickness = 1;
                this.myHook.Visibility = Visibility.Collapsed;
            }
            double relation = _HeightPaintingMM / _WidthPaintingMM;

            double iconHeight = 1700.0;
            double meterSquare = 55.0;

            // 55/1700 gives about 0.0324 px per mm at the figure's default scale.
            double deltaMeter = (meterSquare / iconHeight);
            double deltaWidth = _WidthPaintingMM * deltaMeter;
            double deltaWidthLimit = 60.0;
            double deltaHeightLimit = 80.0;

            // Width is rounded up to an even number so that half of it, used for the hook offset,
            // is a whole pixel. For example, 33.4 rounds to 33, which becomes 34.
            if (Math.Round(deltaWidth) % 2 != 0)
            {
                deltaWidth = Math.Round(deltaWidth) + 1;
            }
            else
            {
                deltaWidth = Math.Round(deltaWidth);
            }

            // For a 1000 × 800 mm painting, the width is 32 and the height is round(32 × 0.8) =
            // 26. Both are within the limits, so the hook margin is 26 and the canvas is 83 high
            // and 52 wide.
            double DeltaHeight = Math.Round(deltaWidth * relation);
            if (((DeltaHeight <= deltaHeightLimit) && (deltaWidth <= deltaWidthLimit)))
            {
                // As in the other branch, both sides are kept at least 1 px after rounding.
                this.myPainting.Width = Math.Max(deltaWidth, 1);
                this.myPainting.Height = Math.Max(DeltaHeight, 1);
                this.myHook.Margin = new Thickness(10 + (0.5) * deltaWidth, 0, 0, 0);
                double heightpic = 60 + this.myPainting.Height / 2 + 10;
                if ((heightpic < 100))
                {
                    this.myCanvas.Height = heightpic;
                }
            }
            else
            {
                // The outline is too large at the default scale, so it is shrunk to fit within 60
                // × 80 px while keeping the aspect ratio. The figure shrinks by the same factor.
                if ((DeltaHeight > deltaHeightLimit))
                {
                    DeltaHeight = deltaHeightLimit;
                    deltaWidth = DeltaHeight / relation;
                    if ((deltaWidth > deltaWidthLimit))
                    {
                        deltaWidth = deltaWidthLimit;
                        DeltaHeight = deltaWidth * relation;
                    }
                }
                else
                {
                    deltaWidth = deltaWidthLimit;
                    DeltaHeight = deltaWidth * relation;
                    if ((DeltaHeight > deltaHeightLimit))
                    {
                        DeltaHeight = deltaHeightLimit;
                        deltaWidth = DeltaHeight / relation;
                    }
                }

                // The width is made even again, and the height is then recomputed from that width.
                if (Math.Round(deltaWidth) % 2 != 0)
                {
                    deltaWidth = Math.Round(deltaWidth) + 1;
                }
                else
                {
                    deltaWidth = Math.Round(deltaWidth);
                }

                DeltaHeight = Math.Round(deltaWidth * relation);

                if (DeltaHeight == 0)
                {
                    DeltaHeight = 1;
                }

                if (deltaWidth == 0)
                {
                    deltaWidth = 1;
                }

                this.myPainting.Height = DeltaHeight;
                this.myPainting.Width = deltaWidth;
                this.myHook.Margin = new Thickness(10 + (0.5) * deltaWidth, 0, 0, 0);

                // The figure's font is rescaled to match the new scale. For a 3000 × 2000 mm
                // painting, the outline becomes 60 × 40, the multiplier is 0.02 × 1700 = 34, and
                // the font size is 60 × 34 / 55 ≈ 37.1.
                deltaMeter = DeltaHeight / _HeightPaintingMM;
                double multiplier = deltaMeter * iconHeight;
                this.myMan.FontSize = 60 * multiplier / meterSquare;
                double min = this.myPainting.Height + 20;
                double IconHeight = (60 * multiplier / meterSquare) + (0.5) * this.myPainting.Height + 10;
                if ((IconHeight < 100))
                {
                    // The canvas height stays at least the painting height plus 20. In the example
                    // above, the height is max(67.1, 60) = 67.1.
                    this.myCanvas.Height = (IconHeight > min ? IconHeight : min);
                }
                else
                {
                    this.myCanvas.Height = min;
                }
            }

            // The canvas leaves 20 px beside the painting's width.
            this.myCanvas.Width = 20 + this.myPainting.Width;
        }
    }
}
