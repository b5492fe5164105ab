/*
 * Checks how the window styles tiles from the settings file: the first view's tiles appear with
 * the colours and font the file gives, and hover swaps in the hover look until the mouse leaves.
 * Test parallelization is disabled for the assembly, so tests that rewrite the shared settings
 * file and open windows run one at a time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BraviTix.Tools.Tests
{
    public class WindowTests
    {
        [Fact]
        public void ShowsTheFirstViewsTilesStyledAsTheFileSays()
        {
            // Look's arguments are positional. The first tile's look sets background colour, font
            // family, size, style and text colour, and only it carries the "[default]" entry,
            // which matches the background image asserted for that tile alone.
            TestSettings.Write(
                TestSettings.View("One", "255,1,1,1",
                    TestSettings.Tile("Red", TestSettings.Look("", "255,200,0,0", "", "[default]", "", "DejaVu Serif", "12", "Italic", "255,0,0,255"), ""),
                    TestSettings.Tile("Green", TestSettings.Look("", "255,0,200,0"), "")),
                TestSettings.View("Two", "255,2,2,2", TestSettings.Tile("Other", "", "")));

            using (WinClickPro oWindow = TestSettings.Open())
            {
                Control.ControlCollection oTiles = TestSettings.Tiles(oWindow).Controls;
                // Two tiles means only view One is shown at start, and view Two's tile is absent.
                Assert.Equal(2, oTiles.Count);
                Assert.Equal("Red", oTiles[0].Text);
                Assert.Equal(Color.FromArgb(255, 200, 0, 0), oTiles[0].BackColor);
                Assert.Equal(Color.FromArgb(255, 0, 0, 255), oTiles[0].ForeColor);
                Assert.Equal(FontStyle.Italic, oTiles[0].Font.Style);
                Assert.NotNull(oTiles[0].BackgroundImage);
                Assert.Equal("Green", oTiles[1].Text);
                Assert.Equal(Color.FromArgb(255, 0, 200, 0), oTiles[1].BackColor);
                Assert.Null(oTiles[1].BackgroundImage);
            }
        }

        [Fact]
        public void HoverShowsTheHoverLookAndLeavingShowsTheStaticOne()
        {
            // The hover colour and font are set; the hover text colour is empty, so it stays.
            TestSettings.Write(TestSettings.View("One", "255,1,1,1",
                TestSettings.Tile("Tile", TestSettings.Look("", "255,200,0,0", "255,0,0,200", "", "", "DejaVu Sans", "10", "Regular", "255,0,255,0", "DejaVu Sans", "10", "Bold", ""), "")));

            using (WinClickPro oWindow = TestSettings.Open())
            {
                Control oTile = TestSettings.Tiles(oWindow).Controls[0];
                Color oDefaultBackColor = oTile.BackColor;

                TestSettings.Raise(oTile, "OnMouseEnter", EventArgs.Empty);
                Assert.Equal(Color.FromArgb(255, 0, 0, 200), oTile.BackColor);
                Assert.Equal(FontStyle.Bold, oTile.Font.Style);
                Assert.Equal(Color.FromArgb(255, 0, 255, 0), oTile.ForeColor);

                // Leaving restores the static background and the regular font.
                TestSettings.Raise(oTile, "OnMouseLeave", EventArgs.Empty);
                Assert.Equal(Color.FromArgb(255, 200, 0, 0), oTile.BackColor);
                Assert.Equal(FontStyle.Regular, oTile.Font.Style);
            }
        }
    }
}
