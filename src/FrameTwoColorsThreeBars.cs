/*
 * Wraps the active Photoshop document in a layered frame by enlarging its canvas four times around
 * the center, each time filling the new border with the background color set just before. Ruler
 * units and background color are saved first and restored afterwards.
 */
using System;
using Photoshop;

namespace CsEngine
{
    public class FrameTwoColorsThreeBars
    {
        public SolidColor FirstAndThirdBarColor { get; set; }
        public SolidColor SecondBarColor { get; set; }
        /// <summary>
        /// These widths are percentages of the canvas width at the moment each bar is added, not
        /// pixel counts.
        /// </summary>
        public double FirstBarWidth { get; set; }
        public double ThirdBarWidth { get; set; }

        public FrameTwoColorsThreeBars()
        {
            FirstAndThirdBarColor = new SolidColorClass()
            {
                RGB = new RGBColorClass() { HexValue = @"FFFFFF" }
            };
            SecondBarColor = new SolidColorClass()
            {
                RGB = new RGBColorClass() { HexValue = @"000000" }
            };
            FirstBarWidth = 2;
            ThirdBarWidth = 8;
        }

        /// <summary>
        /// Returns false with nothing changed when no document is active; otherwise returns true
        /// after all four resizes.
        /// </summary>
        public bool MakeFrame()
        {
            var result = CsApplication.Instance.HasActiveDocument;
            if (result)
            {
                var preferencesRulerUnits =
                    CsApplication.Instance.Application.Preferences.RulerUnits;
                var backgroundColor = CsApplication.Instance.Application.BackgroundColor;
                // Pixels give Width, Height and ResizeCanvas one shared unit, so the sums below
                // are pixel counts.
                CsApplication.Instance.Application.Preferences.RulerUnits =
                    PsUnits.psPixels;
                var w = CsApplication.Instance.Application.ActiveDocument.Width;
                var h = CsApplication.Instance.Application.ActiveDocument.Height;

                CsApplication.Instance.Application.BackgroundColor = new SolidColorClass()
                {
                    RGB = new RGBColorClass() { HexValue = "000000" }
                };
                // A fixed 4-pixel black border, which the middle-center anchor splits into 2
                // pixels per side.
                double barWidthPixels = 4;
                w += barWidthPixels;
                h += barWidthPixels;
                CsApplication.Instance.Application
                    .ActiveDocument
                    .ResizeCanvas(w, h, PsAnchorPosition.psMiddleCenter);

                // Example: w 1004 and FirstBarWidth 2 give 20.08, rounded up to 21, then made even
                // to 22, so each side gains 11 pixels; height grows by the same amount, so the bar
                // matches on all sides.
                barWidthPixels = Math.CeilEven(w*(FirstBarWidth/100));
                w += barWidthPixels;
                h += barWidthPixels;
                CsApplication.Instance.Application.BackgroundColor = FirstAndThirdBarColor;
                CsApplication.Instance.Application
                    .ActiveDocument
                    .ResizeCanvas(w, h, PsAnchorPosition.psMiddleCenter);

                barWidthPixels = 4;
                w += barWidthPixels;
                h += barWidthPixels;
                CsApplication.Instance.Application.BackgroundColor = SecondBarColor;
                CsApplication.Instance.Application
                    .ActiveDocument
                    .ResizeCanvas(w, h, PsAnchorPosition.psMiddleCenter);

                // Computed from w after the earlier bars, so the third bar scales with the already
                // framed size.
                barWidthPixels = Math.CeilEven(w*(ThirdBarWidth/100));
                w += barWidthPixels;
                h += barWidthPixels;
                CsApplication.Instance.Application.BackgroundColor = FirstAndThirdBarColor;
                CsApplication.Instance.Application
                    .ActiveDocument
                    .ResizeCanvas(w, h, PsAnchorPosition.psMiddleCenter);

                CsApplication.Instance.Application.Preferences.RulerUnits =
                    preferencesRulerUnits;
                CsApplication.Instance.Application.BackgroundColor = backgroundColor;
            }
            return result;
        }
    }
}
