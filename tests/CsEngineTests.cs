/*
 * Exercises FrameTwoColorsThreeBars.MakeFrame through the shared CsApplication singleton, checking
 * its result, the grown size, middle-row colours and restored settings, plus Math.CeilEven.
 */
using System.Linq;
using Photoshop;
using Xunit;

namespace CsEngine.Tests
{
    // One class, since every test goes through the one CsApplication singleton.
    public class CsEngineTests
    {
        private static SolidColor Color(string hex)
        {
            return new SolidColorClass() { RGB = new RGBColorClass() { HexValue = hex } };
        }

        [Fact]
        public void MakeFrameGrowsTheActiveDocumentByFourBarsAndPutsTheSettingsBack()
        {
            var application = CsApplication.Instance.Application;
            var frame = new FrameTwoColorsThreeBars()
            {
                FirstAndThirdBarColor = Color("FF0000"),
                SecondBarColor = Color("00FF00"),
                FirstBarWidth = 10,
                ThirdBarWidth = 20
            };
            Assert.False(CsApplication.Instance.HasActiveDocument);
            Assert.False(frame.MakeFrame());

            var background = Color("0000FF");
            application.BackgroundColor = background;
            // Non-default units and a fresh background object let the last two asserts see whether
            // MakeFrame put both back.
            application.Preferences.RulerUnits = PsUnits.psInches;
            var document = application.Documents.Add(50, 40);
            Assert.True(frame.MakeFrame());

            // 50 + 4 (outline) + 6 (10% of 54) + 4 (second bar) + 14 (20% of 64) = 78
            Assert.Equal(78, document.Width);
            // Height grows by the same 28: 40 + 28 = 68.
            Assert.Equal(68, document.Height);
            // Reading outward, each side gets half of each layer summed above: 7 third bar, 2
            // second, 3 first, 2 black outline, then the blue original from column 14 = (78 - 50)
            // / 2.
            var expected = Enumerable.Repeat("FF0000", 7)
                .Concat(Enumerable.Repeat("00FF00", 2))
                .Concat(Enumerable.Repeat("FF0000", 3))
                .Concat(Enumerable.Repeat("000000", 2))
                .Concat(new[] { "0000FF" });
            Assert.Equal(expected, Enumerable.Range(0, 15).Select(x => document.Pixel(x, 34)));
            Assert.Equal(PsUnits.psInches, application.Preferences.RulerUnits);
            Assert.Same(background, application.BackgroundColor);
        }

        [Fact]
        public void CeilEvenRoundsUpToTheNextEvenWholeNumber()
        {
            // 2.1 goes to 4, not 3, so rounding lands on an even number.
            Assert.Equal(4, Math.CeilEven(2.1));
            Assert.Equal(4, Math.CeilEven(3.5));
        }
    }
}
