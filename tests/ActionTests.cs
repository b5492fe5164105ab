/*
 * Checks how ActionHandler runs a tile's actions, once through a left click on a window tile and
 * twice directly through Run. Each test starts with TestSettings.Write, which makes a new
 * temporary folder the working folder. The AutoIt folders and args.txt created here are therefore
 * relative to that folder, and no two tests share them.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace BraviTix.Tools.Tests
{
    public class ActionTests
    {
        [Fact]
        public void LeftClickOnATileRunsItsActions()
        {
            // The argument "%WCP_TEST_VALUE%/one" has to come back as "expanded/one", so the
            // variable is set before the click.
            Environment.SetEnvironmentVariable("WCP_TEST_VALUE", "expanded");
            TestSettings.Write(TestSettings.View("One", "255,1,1,1", TestSettings.Tile("Copy", TestSettings.Look(""),
                TestSettings.Action("Sleep", "5000", "1") + TestSettings.Action("Copy String To Clipboard", "5000", "%WCP_TEST_VALUE%/one"))));
            Clipboard.SetText("before");

            using (WinClickPro oWindow = TestSettings.Open())
            {
                Control oTile = TestSettings.Tiles(oWindow).Controls[0];
                // Tile_MouseClick returns for any button but the left, so the clipboard still has
                // to hold the text put there before.
                TestSettings.Raise(oTile, "OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
                Assert.Equal("before", Clipboard.GetText());

                TestSettings.Raise(oTile, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.Equal("expanded/one", Clipboard.GetText());
            }
        }

        [Fact]
        public void ABuiltInNameRunsTheBuiltInEvenWhenAScriptOfThatNameExists()
        {
            // With no interpreter in the AutoIt folder, starting the script would throw.
            TestSettings.Write();
            Directory.CreateDirectory(Path.Combine("AutoIt", "Scripts"));
            File.WriteAllText(Path.Combine("AutoIt", "Scripts", "Copy String To Clipboard.au3"), "Exit(1)");

            Run(new ArrayList { "Copy String To Clipboard" }, new ArrayList { "5000" }, "built-in");

            Assert.Equal("built-in", Clipboard.GetText());
        }

        [Fact]
        public void AScriptGetsItsArgumentsWithQuotesReplacedByTokens()
        {
            // An interpreter that writes the arguments it is given, one a line.
            TestSettings.Write();
            Directory.CreateDirectory(Path.Combine("AutoIt", "Scripts"));
            File.WriteAllText(Path.Combine("AutoIt", "Scripts", "Echo.au3"), "");
            // A shell script under the interpreter's name, made executable on the next line, so
            // this test needs a system that runs a file by its first line.
            File.WriteAllText(Path.Combine("AutoIt", "AutoIt3.exe"), "#!/bin/sh\nprintf '%s\\n' \"$@\" > args.txt\n");
            Process.Start("chmod", "+x AutoIt/AutoIt3.exe").WaitForExit();

            Run(new ArrayList { "Echo" }, new ArrayList { "5000" }, "say \"hi\"", "it's");

            // The script path comes first, relative and with backslashes. Each argument follows
            // with every double quote turned into WCP_DQ_TOKEN and every single quote into
            // WCP_SQ_TOKEN, so "it's" arrives as "itWCP_SQ_TOKENs".
            Assert.Equal(new[] { @".\AutoIt\Scripts\Echo.au3", "say WCP_DQ_TOKENhiWCP_DQ_TOKEN", "itWCP_SQ_TOKENs" }, File.ReadAllLines("args.txt"));
        }

        private static void Run(ArrayList listActionType, ArrayList listActionTimeOut, params string[] sArgs)
        {
            // All the arguments go to one action, so the callers pass exactly one type and one
            // timeout to match the lists read in parallel by index.
            ArrayList listActionArgsList = new ArrayList { new ArrayList(sArgs) };
            new ActionHandler(listActionType, listActionTimeOut, listActionArgsList).PerformActions();
        }
    }
}
