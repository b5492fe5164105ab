/*
 * Drives the colour, image and font dialogs from a tile's menu and checks what ends up in
 * WinClickPro.xml on disk. Each dialog opens at tile level and can be switched to the view or root
 * level by its radio buttons. The tests expect Restore to copy the value from the level above and
 * Remove to make a colour transparent. Save closes with OK, so ShowTileDialog writes the document,
 * and any other close reads the file again. The checks read the file through TestSettings.Saved,
 * so they see only what was written.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace BraviTix.Tools.Tests
{
    public class DialogTests
    {
        /// <summary>
        /// XPaths into the file. With one view holding one tile, they name the first tile, the
        /// first view and the root element.
        /// </summary>
        private const string TILE = "/winclickpro/view/tile/";
        private const string VIEW = "/winclickpro/view/";
        private const string ROOT = "/winclickpro/";

        [Fact]
        public void BackgroundColorIsSavedOnlyBySave()
        {
            // Look takes its values in its name order, so the tile gets backgroundcolor
            // 255,200,0,0 and hoverbackgroundcolor 255,0,0,200.
            TestSettings.Write(TestSettings.View("One", "255,1,1,1", TestSettings.Tile("Tile", TestSettings.Look("", "255,200,0,0", "255,0,0,200"), "")));

            using (WinClickPro oWindow = TestSettings.Open())
            {
                TestSettings.ChooseFromMenu(TestSettings.Tiles(oWindow).Controls[0], "BackgroundColor_MenuItem", oDialog =>
                {
                    TestSettings.Click(oDialog, "BackgroundColorRemove_Button");
                    TestSettings.Click(oDialog, "BackgroundColorSave_Button");
                });
                // Remove gives alpha 0 with white, in A,R,G,B order, which is a fully transparent
                // colour.
                Assert.Equal("0,255,255,255", TestSettings.Saved(TILE + "backgroundcolor"));
                // ShowTileDialog rebuilds the tiles after the write, so the new control already
                // shows the saved colour.
                Assert.Equal(Color.FromArgb(0, 255, 255, 255), TestSettings.Tiles(oWindow).Controls[0].BackColor);

                // Closed without Save: the edit is dropped, so a later Save does not write it.
                TestSettings.ChooseFromMenu(TestSettings.Tiles(oWindow).Controls[0], "HoverBackgroundColor_MenuItem", oDialog =>
                {
                    TestSettings.Click(oDialog, "BackgroundColorRemove_Button");
                    // A close other than Save does not return OK, so the file is read again and
                    // the removed hover colour is lost.
                    oDialog.Close();
                });
                TestSettings.ChooseFromMenu(TestSettings.Tiles(oWindow).Controls[0], "HoverBackgroundColor_MenuItem", oDialog => TestSettings.Click(oDialog, "BackgroundColorSave_Button"));
                // Saving the untouched dialog writes the hover colour as the file held it, not the
                // dropped removal.
                Assert.Equal("255,0,0,200", TestSettings.Saved(TILE + "hoverbackgroundcolor"));
            }
        }

        [Fact]
        public void BackgroundColorRestoreKeepsARemovedColourTransparent()
        {
            TestSettings.Write(TestSettings.View("One", "255,1,1,1", TestSettings.Tile("Tile", TestSettings.Look("", "255,200,0,0"), "")));

            using (WinClickPro oWindow = TestSettings.Open())
            {
                TestSettings.ChooseFromMenu(TestSettings.Tiles(oWindow).Controls[0], "BackgroundColor_MenuItem", oDialog =>
                {
                    TestSettings.Click(oDialog, "View_RadioButton");
                    TestSettings.Click(oDialog, "BackgroundColorRemove_Button");
                    TestSettings.Click(oDialog, "BackgroundColorSave_Button");
                });
                TestSettings.ChooseFromMenu(TestSettings.Tiles(oWindow).Controls[0], "BackgroundColor_MenuItem", oDialog =>
                {
                    // Back at tile level, Restore takes the view's default, which the first dialog
                    // made transparent, so the tile also gets 0,255,255,255.
                    TestSettings.Click(oDialog, "BackgroundColorRestore_Button");
                    TestSettings.Click(oDialog, "BackgroundColorSave_Button");
                });
                Assert.Equal("0,255,255,255", TestSettings.Saved(TILE + "backgroundcolor"));
            }

            // An empty default, no colour set, restores as transparent at tile and at view level.
            TestSettings.Write(TestSettings.View("One", "", TestSettings.Tile("Tile", TestSettings.Look("", "255,200,0,0"), "")));
            // The root default is emptied as well, so neither level above the tile holds a colour.
            TestSettings.Empty(ROOT + "defaultbackgroundcolor");

            using (WinClickPro oWindow = TestSettings.Open())
            {
                TestSettings.ChooseFromMenu(TestSettings.Tiles(oWindow).Controls[0], "BackgroundColor_MenuItem", oDialog =>
                {
                    // Restore is clicked at tile level before the view level, while the view's
                    // default is still empty.
                    TestSettings.Click(oDialog, "BackgroundColorRestore_Button");
                    TestSettings.Click(oDialog, "View_RadioButton");
                    TestSettings.Click(oDialog, "BackgroundColorRestore_Button");
                    TestSettings.Click(oDialog, "BackgroundColorSave_Button");
                });
                Assert.Equal("0,255,255,255", TestSettings.Saved(TILE + "backgroundcolor"));
                // Both levels restore from an empty value, and both are written as transparent
                // white.
                Assert.Equal("0,255,255,255", TestSettings.Saved(VIEW + "defaultbackgroundcolor"));
            }
        }

        [Fact]
        public void BackgroundImageRestoreBringsEachLevelTheOneAbove()
        {
            // The root default is [default]; the view's and the tile's are empty.
            TestSettings.Write(TestSettings.View("One", "255,1,1,1", TestSettings.Tile("Tile", TestSettings.Look(""), "")));

            using (WinClickPro oWindow = TestSettings.Open())
            {
                TestSettings.ChooseFromMenu(TestSettings.Tiles(oWindow).Controls[0], "BackgroundImage_MenuItem", oDialog =>
                {
                    // Order matters here. The view restores first and takes [default] from the
                    // root, so the tile's Restore then takes [default] from the view instead of
                    // the view's empty value.
                    TestSettings.Click(oDialog, "View_RadioButton");
                    TestSettings.Click(oDialog, "BackgroundImageRestore_Button");
                    TestSettings.Click(oDialog, "Tile_RadioButton");
                    TestSettings.Click(oDialog, "BackgroundImageRestore_Button");
                    TestSettings.Click(oDialog, "BackgroundImageSave_Button");
                });
                Assert.Equal("[default]", TestSettings.Saved(VIEW + "defaultbackgroundimage"));
                Assert.Equal("[default]", TestSettings.Saved(TILE + "backgroundimage"));
                // ApplyTileLook hands [default] to BackgroundImageDialog.GetTileImage, and the
                // rebuilt tile ends up with an image set.
                Assert.NotNull(TestSettings.Tiles(oWindow).Controls[0].BackgroundImage);
            }
        }

        [Fact]
        public void FontRestoreWorksAtViewAndRootLevel()
        {
            TestSettings.Write(TestSettings.View("One", "255,1,1,1", TestSettings.Tile("Tile", TestSettings.Look(""), "")));

            using (WinClickPro oWindow = TestSettings.Open())
            {
                // The view takes the root's static font and colour.
                TestSettings.ChooseFromMenu(TestSettings.Tiles(oWindow).Controls[0], "Font_MenuItem", oDialog =>
                {
                    TestSettings.Click(oDialog, "View_RadioButton");
                    TestSettings.Click(oDialog, "FontRestore_Button");
                    TestSettings.Click(oDialog, "FontSave_Button");
                });
                Assert.Equal("DejaVu Sans Mono", TestSettings.Saved(VIEW + "defaultfontfamily"));
                // These are the root's static values as Write gives them; the view's own had been
                // DejaVu Serif, 12 and Italic.
                Assert.Equal("14", TestSettings.Saved(VIEW + "defaultfontsize"));
                Assert.Equal("Bold, Italic", TestSettings.Saved(VIEW + "defaultfontstyle"));
                Assert.Equal("255,7,8,9", TestSettings.Saved(VIEW + "defaultforegroundcolor"));

                // The root has no level above: its hover font is written back as shown.
                TestSettings.ChooseFromMenu(TestSettings.Tiles(oWindow).Controls[0], "HoverFont_MenuItem", oDialog =>
                {
                    TestSettings.Click(oDialog, "WinClickPro_RadioButton");
                    TestSettings.Click(oDialog, "FontRestore_Button");
                    TestSettings.Click(oDialog, "FontSave_Button");
                });
                // Written back as Write set it at the root, along with the hover colour
                // 255,70,80,90.
                Assert.Equal("DejaVu Serif", TestSettings.Saved(ROOT + "defaulthoverfontfamily"));
                Assert.Equal("255,70,80,90", TestSettings.Saved(ROOT + "defaulthoverforegroundcolor"));
            }

            // An empty default font, none set, leaves the shown font; the colour is still restored.
            TestSettings.Write(TestSettings.View("One", "255,1,1,1", TestSettings.Tile("Tile", TestSettings.Look(""), "")));
            // Every font family, size and style above the tile is emptied, while the view and root
            // foreground colours stay.
            TestSettings.Empty(VIEW + "defaultfontfamily", VIEW + "defaultfontsize", VIEW + "defaultfontstyle", ROOT + "defaultfontfamily", ROOT + "defaultfontsize", ROOT + "defaultfontstyle");

            using (WinClickPro oWindow = TestSettings.Open())
            {
                TestSettings.ChooseFromMenu(TestSettings.Tiles(oWindow).Controls[0], "Font_MenuItem", oDialog =>
                {
                    // The tile restores first, so it takes the view's colour 255,1,2,3 before the
                    // view is changed.
                    TestSettings.Click(oDialog, "FontRestore_Button");
                    TestSettings.Click(oDialog, "View_RadioButton");
                    TestSettings.Click(oDialog, "FontRestore_Button");
                    TestSettings.Click(oDialog, "FontSave_Button");
                });
                Assert.Equal("255,1,2,3", TestSettings.Saved(TILE + "foregroundcolor"));
                // The view took the root's colour, while the tile kept the view's earlier one, so
                // each Restore copies the value present at the moment it is clicked.
                Assert.Equal("255,7,8,9", TestSettings.Saved(VIEW + "defaultforegroundcolor"));
            }
        }
    }
}
