/*
 * Drives tile context-menu commands through a window opened from a settings file written by
 * TestSettings. Each test picks a menu item on a tile and handles any resulting dialog in the
 * callback. It then checks the controls and the saved XML for rename, for resize, and for the
 * background-colour dialog after switching views.
 */
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace BraviTix.Tools.Tests
{
    public class TileMenuTests
    {
        [Fact]
        public void RenameSetsTheNameOnOkAndChangesNothingOnCancel()
        {
            TestSettings.Write(TestSettings.View("One", "255,1,1,1", TestSettings.Tile("Old", TestSettings.Look(""), "")));

            using (WinClickPro oWindow = TestSettings.Open())
            {
                // The dialog starts with the tile's current name, so typing a new one and pressing
                // Cancel must leave the saved name at "Old".
                TestSettings.ChooseFromMenu(TestSettings.Tiles(oWindow).Controls[0], "Rename_MenuItem", oDialog =>
                {
                    Assert.Equal("Old", ((GetInputDialog)oDialog).TextBox_Input.Text);
                    ((GetInputDialog)oDialog).TextBox_Input.Text = "Ignored";
                    TestSettings.Click(oDialog, "Cancel_Button");
                });
                Assert.Equal("Old", TestSettings.Saved("/winclickpro/view/tile/name"));

                // Enter in the box is OK.
                TestSettings.ChooseFromMenu(TestSettings.Tiles(oWindow).Controls[0], "Rename_MenuItem", oDialog =>
                {
                    TextBox oInput = ((GetInputDialog)oDialog).TextBox_Input;
                    oInput.Text = "New";
                    // A carriage-return key press on the input box accepts the dialog just as OK
                    // would.
                    TestSettings.Raise(oInput, "OnKeyPress", new KeyPressEventArgs('\r'));
                });
                Assert.Equal("New", TestSettings.Tiles(oWindow).Controls[0].Text);
            }

            // Reloading the file after the window is disposed proves the new name was persisted
            // under view "One", not only shown.
            XmlDocument xmlSaved = new XmlDocument();
            xmlSaved.Load("WinClickPro.xml");
            Assert.NotNull(new XmlHelper(ref xmlSaved).GetTileNode("New", "One"));
        }

        [Fact]
        public void ResizeSizesTheTileWhileTheLeftButtonIsDown()
        {
            TestSettings.Write(TestSettings.View("One", "255,1,1,1", TestSettings.Tile("Tile", TestSettings.Look(""), "")));

            using (WinClickPro oWindow = TestSettings.Open())
            {
                Control oArea = TestSettings.Tiles(oWindow);
                Control oTile = oArea.Controls[0];
                // No dialog follows Resize, so the callback is null, and the command puts the tile
                // area into a resize driven by its mouse events.
                TestSettings.ChooseFromMenu(oTile, "Resize_MenuItem", null);

                // A left-button move to (200, 150) sets the tile's width and height to those
                // coordinates.
                TestSettings.Raise(oArea, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 200, 150, 0));
                Assert.Equal(200, oTile.Width);
                Assert.Equal(150, oTile.Height);

                // Releasing the button ends resizing, so the next move leaves the width at 200.
                TestSettings.Raise(oArea, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 200, 150, 0));
                TestSettings.Raise(oArea, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 300, 250, 0));
                Assert.Equal(200, oTile.Width);
            }
        }

        [Fact]
        public void ChoosingAViewShowsItsTilesAndTheDialogsActOnIt()
        {
            TestSettings.Write(
                TestSettings.View("One", "255,1,1,1", TestSettings.Tile("First", TestSettings.Look("", "255,9,9,9"), "")),
                TestSettings.View("Two", "255,2,2,2", TestSettings.Tile("Second", TestSettings.Look("", "255,9,9,9"), "")));

            using (WinClickPro oWindow = TestSettings.Open())
            {
                // The tile area's own context menu lists the views in file order, and clicking the
                // second shows view "Two".
                ContextMenuStrip oViews = TestSettings.Tiles(oWindow).ContextMenuStrip;
                Assert.Equal(new[] { "One", "Two" }, new[] { oViews.Items[0].Text, oViews.Items[1].Text });
                oViews.Items[1].PerformClick();

                Control oTile = TestSettings.Tiles(oWindow).Controls[0];
                Assert.Equal("Second", oTile.Text);
                TestSettings.ChooseFromMenu(oTile, "BackgroundColor_MenuItem", oDialog =>
                {
                    TestSettings.Click(oDialog, "BackgroundColorRestore_Button");
                    TestSettings.Click(oDialog, "BackgroundColorSave_Button");
                });
                // The expected value is view Two's colour, not the tile's "255,9,9,9", so Restore
                // took the shown view's colour and Save wrote it under that view.
                Assert.Equal("255,2,2,2", TestSettings.Saved("/winclickpro/view[id='Two']/tile/backgroundcolor"));
            }
        }
    }
}
