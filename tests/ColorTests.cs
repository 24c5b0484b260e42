/*
 * Checks the colour helpers against fixed colour values: name lookup with its red fallback, hex
 * and percent conversion with their clamping, and the two indexed palettes with their wrap-around.
 * Every expected value is a whole Color compared by Assert.Equal, so any differing channel, alpha
 * included, fails a test.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using PelvoZa.libSvUtilities.CustomColors;
using Xunit;

namespace PelvoZa.libSvUtilities.Tests
{
    public class ColorTests
    {
        /// <summary>
        /// The fixed colour the hex parser gives for text it cannot read, whatever opacity was
        /// asked for.
        /// </summary>
        private static readonly Color OpaqueRed = Color.FromArgb(255, 255, 0, 0);

        #region NamedColors
        [Fact]
        public void EachListedNameConvertsToItsOwnColor()
        {
            // Assert.Equal compares the two sequences pairwise, so this array must keep
            // CreateColorList's order; a name added to the list without its colour here fails the
            // test.
            Color[] expected = { Colors.Blue, Colors.Brown, Colors.Cyan, Colors.Gray, Colors.Green, Colors.Magenta,
                Colors.Orange, Colors.Purple, Colors.Red, Colors.Yellow, Colors.Transparent };

            Assert.Equal(expected, NamedColors.CreateColorList().Select(name => NamedColors.ConvertStringToColor(name).Color));
        }

        [Fact]
        public void UnknownLowerCaseOrNullNameGivesRed()
        {
            // Matching is case-sensitive: "blue" in lower case falls back to red just like an
            // unknown name, and null gives red instead of throwing.
            foreach (string name in new[] { "PINK", "blue", null })
            {
                Assert.Equal(Colors.Red, NamedColors.ConvertStringToColor(name).Color);
            }
        }
        #endregion

        #region RGB
        [Fact]
        public void HexColorTakesOpacityClampedToOneAsAlpha()
        {
            // 0.6 * 255 = 153 becomes the alpha; the six digits split into the three channels in
            // R, G, B order.
            Assert.Equal(Color.FromArgb(153, 0x33, 0x66, 0x99), RGB.GetColorFromHex(0.6, "336699"));
            // Opacity 1.5 is clamped to 1, giving alpha 255, and lower-case hex digits are
            // accepted.
            Assert.Equal(Color.FromArgb(255, 0xAB, 0xCD, 0xEF), RGB.GetColorFromHex(1.5, "abcdef"));
            // Negative opacity is clamped to 0, giving a fully transparent colour.
            Assert.Equal(Color.FromArgb(0, 0x33, 0x66, 0x99), RGB.GetColorFromHex(-0.5, "336699"));
        }

        [Fact]
        public void ShortOrNonHexTextGivesOpaqueRed()
        {
            // Four digits are too few, and "GG" is not hex; both give alpha 255, not the 51 that
            // 0.2 would give.
            Assert.Equal(OpaqueRed, RGB.GetColorFromHex(0.2, "3366"));
            Assert.Equal(OpaqueRed, RGB.GetColorFromHex(0.2, "33GG99"));
        }

        [Fact]
        public void PercentRunsFromBlueToRedAndIsClamped()
        {
            // The first argument passes straight through as the alpha, here 200.
            Color blue = Color.FromArgb(200, 0, 0, 255);
            Color red = Color.FromArgb(200, 255, 0, 0);
            Assert.Equal(blue, RGB.GetColorFromPercent(200, 0));
            Assert.Equal(red, RGB.GetColorFromPercent(200, 100));
            // -5 clamps to 0 and 150 clamps to 100, so they give the same ends as 0 and 100.
            Assert.Equal(blue, RGB.GetColorFromPercent(200, -5));
            Assert.Equal(red, RGB.GetColorFromPercent(200, 150));
        }
        #endregion

        #region Palettes
        [Fact]
        public void PredefinedIndexGivesThePaletteEntryAndIsNormalized()
        {
            PreDefinedColors palette = new PreDefinedColors();
            // Palette entry 1 is 88FDB0; 0.6 * 255 = 153 becomes its alpha.
            Color second = Color.FromArgb(153, 0x88, 0xFD, 0xB0);

            Assert.Equal(second, palette.GetColorFromIndex(1, 0.6));
            // A negative index is still accepted: -4 at opacity 1.0 gives opaque white.
            Assert.Equal(Color.FromArgb(255, 0xFF, 0xFF, 0xFF), palette.GetColorFromIndex(-4, 1.0));
            // The palette holds 219 entries, so 220 wraps to 1.
            Assert.Equal(second, palette.GetColorFromIndex(220, 0.6));
        }

        [Fact]
        public void WebSafeIndexesNameEveryColorOnceAndWrap()
        {
            WebSafeColors palette = new WebSafeColors();
            // Indexes 0 to 215 are each asked for at opacity 1.0.
            List<Color> colors = Enumerable.Range(0, 216).Select(index => palette.GetColorFromIndex(index, 1.0)).ToList();

            // 216 distinct colours means no two indexes share a colour.
            Assert.Equal(216, colors.Distinct().Count());
            // All of them carry alpha 153 although opacity 1.0 was passed.
            Assert.All(colors, color => Assert.Equal(153, color.A));
            // Each channel is a multiple of 0x33, one of the six levels 0, 51, 102, 153, 204, 255,
            // and 6 * 6 * 6 = 216.
            Assert.All(colors, color => Assert.All(new[] { color.R, color.G, color.B }, channel => Assert.Equal(0, channel % 0x33)));
            // 220 - 216 = 4, so index 220 wraps to the fifth colour.
            Assert.Equal(colors[4], palette.GetColorFromIndex(220, 1.0));
        }
        #endregion
    }
}
