/*
 * Runs the program in a child process through Pages.Start and checks the key=value lines Probe
 * prints for the main window: title, folder, page index, whether a picture is shown, and widths.
 */
using System.IO;
using Xunit;

namespace PeldaVia.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartOnAnImageOpensItsFolderAtThatImageScaledToThePanelWidth()
        {
            string dir = Pages.Folder("p1.png");
            // The second page is far wider than the 400-pixel first page, so equal widths below
            // show it was scaled to the panel.
            string page = Pages.Image(Path.Combine(dir, "p2.png"), 1600, 2400);

            var state = Pages.Start(page);

            Assert.Equal(page, state["title"]);
            Assert.Equal(dir, state["path"]);
            // p2 follows p1 in the folder, so it is page index 1.
            Assert.Equal("1", state["page"]);
            Assert.Equal(state["panelWidth"], state["picWidth"]);
        }

        [Fact]
        public void StartOnABareFileNameOrAMissingPath()
        {
            string dir = Pages.Folder("p1.png", "p2.png");

            // A bare name is resolved against the working folder given here.
            var state = Pages.Start("p2.png", dir);
            Assert.Equal(Path.Combine(dir, "p2.png"), state["title"]);
            Assert.Equal("1", state["page"]);

            // The error is shown, and the window opens empty.
            state = Pages.Start(Path.Combine(dir, "gone", "p1.png"));
            Assert.Contains("gone", state["message"]);
            Assert.Equal("False", state["image"]);
        }

        [Fact]
        public void StartWithoutAnArgumentOpensAnEmptyWindow()
        {
            var state = Pages.Start();

            // With no image open, the title is only the program's name.
            Assert.Equal("PeldaVia", state["title"]);
            Assert.Equal("False", state["image"]);
        }
    }
}
