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
            string page = Pages.Image(Path.Combine(dir, "p2.png"), 1600, 2400);

            var state = Pages.Start(page);

            Assert.Equal(page, state["title"]);
            Assert.Equal(dir, state["path"]);
            Assert.Equal("1", state["page"]);
            Assert.Equal(state["panelWidth"], state["picWidth"]);
        }

        [Fact]
        public void StartWithoutAnArgumentOpensAnEmptyWindow()
        {
            var state = Pages.Start();

            Assert.Equal("PeldaVia", state["title"]);
            Assert.Equal("False", state["image"]);
        }
    }
}
