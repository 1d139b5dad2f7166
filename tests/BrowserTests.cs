/*
 * Drives the file browser window that the main window's file list menu item opens, against a shelf
 * folder holding an image, a subfolder and a text file. Each test opens the browser through Open,
 * which waits for the thumbnail worker to finish. Tiles are then read from the browser's flow
 * panel, and keys are sent to a tile by calling the browser's private key handler by name. The
 * tests cover listing, folder navigation, handing an image back to the main window, rename,
 * delete, copy and paste, and the drive list. The main window is hidden while the browser is open.
 */
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PeldaVia.Tests
{
    public class BrowserTests
    {
        // In a folder of its own, which is what the ".." tile stands for.
        static string Shelf()
        {
            // The three entries are of different kinds, so the tests can tell folders, images and
            // other files apart; the returned path is the shelf folder itself.
            string dir = Pages.FolderAt(Path.Combine(Pages.Folder(), "shelf"), "p1.png");
            Pages.FolderAt(Path.Combine(dir, "ch1"), "c1.png");
            File.WriteAllText(Path.Combine(dir, "notes.txt"), "notes");
            return dir;
        }

        static Browser Open(Viewer v)
        {
            v.Ui.Click("showFileListToolStripMenuItem");
            // The browser is a form of its own, so it is taken as the most recently opened Browser
            // among the application's open forms.
            var browser = Application.OpenForms.OfType<Browser>().Last();
            // Until the background thumbnail loading has ended.
            v.PumpUntil(() => new Ui(browser).Get<BackgroundWorker>("_workerLoadImage")?.IsBusy != true);
            return browser;
        }

        /// <summary>
        /// Tiles come back in the panel's control order, which is the display order the listing
        /// tests assert.
        /// </summary>
        static ListItem[] Tiles(Browser b) => new Ui(b).Get<FlowLayoutPanel>("panel_Browser").Controls.OfType<ListItem>().ToArray();

        /// <summary>
        /// Single throws when no tile or more than one tile has that text, so a missing or
        /// duplicated entry fails the test at once.
        /// </summary>
        static ListItem Tile(Browser b, string text) => Tiles(b).Single(t => t.Text == text);

        /// <summary>
        /// The tile is passed as the sender, so no focus or real keystroke is needed.
        /// </summary>
        static void Key(Browser b, string tile, Keys key) => new Ui(b).Call("newItem_KeyDown", Tile(b, tile), new KeyEventArgs(key));

        [Fact]
        public void ListsParentFoldersAndFilesWithImageThumbnails()
        {
            string dir = Shelf();
            using (var v = new Viewer(dir))
            {
                var browser = Open(v);
                // Opening the browser hides the main window.
                Assert.False(v.Form.Visible);
                Assert.Equal(dir, browser.Text);
                Assert.Equal(new[] { "..", "ch1", "notes.txt", "p1.png" }, Tiles(browser).Select(t => t.Text));
                var box = new Ui(Tile(browser, "p1.png")).Pic("pictureBox");
                Assert.Equal(box.Height, box.Image.Height);
                // The thumbnail fills the box height and keeps the page's 400:600 shape, with
                // integer division: a box 120 high gives a width of 120 * 400 / 600 = 80.
                Assert.Equal(box.Height * 400 / 600, box.Image.Width);
                // The path strip starts with the folder picker item, has My Computer as its third
                // item, and ends with the current folder's name followed by " >".
                var path = new Ui(browser).Get<MenuStrip>("strip_Path").Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
                Assert.Equal("Select folder", path[0]);
                Assert.Equal("My Computer >", path[2]);
                Assert.Equal(Path.GetFileName(dir) + " >", path.Last());
                browser.Close();
                // The main window shows again only once the pending messages are pumped.
                v.Pump();
                Assert.True(v.Form.Visible);
            }
        }

        [Fact]
        public void OpenEntersFoldersGoesUpAndHandsAnImageToTheMainWindow()
        {
            string dir = Shelf();
            using (var v = new Viewer(dir))
            {
                var browser = Open(v);
                var shelf = Tiles(browser);
                // Return on a folder tile opens that folder in the same window: the title changes,
                // and the old tiles are disposed rather than kept.
                Key(browser, "ch1", Keys.Return);
                Assert.Equal(Path.Combine(dir, "ch1"), browser.Text);
                Assert.All(shelf, t => Assert.True(t.IsDisposed));
                // RunJob(null) runs the tile's open action directly; on ".." it goes back to the
                // parent.
                Tile(browser, "..").RunJob(null);
                Assert.Equal(dir, browser.Text);

                // A folder removed since it was listed: its error is shown and the list stays.
                Directory.CreateDirectory(Path.Combine(dir, "ch2"));
                // Going up and back into shelf relists the folder, so ch2 has a tile before it is
                // deleted from disk.
                Tile(browser, "..").RunJob(null);
                Tile(browser, "shelf").RunJob(null);
                Directory.Delete(Path.Combine(dir, "ch2"));
                // Dialogs.Opened closes the error box and returns its text, which names the
                // missing folder.
                Assert.Contains("ch2", Dialogs.Opened(() => Key(browser, "ch2", Keys.Return)).Single());
                Assert.Equal(dir, browser.Text);
                Assert.Equal(new[] { "..", "ch1", "ch2", "notes.txt", "p1.png" }, Tiles(browser).Select(t => t.Text));

                // Opening an image closes the browser and shows that file in the main window,
                // whose title becomes the image path.
                Key(browser, "p1.png", Keys.Return);
                v.Pump();
                Assert.True(browser.IsDisposed);
                Assert.True(v.Form.Visible);
                Assert.Equal(Path.Combine(dir, "p1.png"), v.Form.Text);
            }
        }

        [Fact]
        public void RenameMovesTheFileOnDiskAndABlankNameChangesNothing()
        {
            string dir = Shelf();
            using (var v = new Viewer(dir))
            {
                var browser = Open(v);
                var tile = new Ui(Tile(browser, "p1.png"));
                // F2 shows the tile's text box, and the rename is committed only when the box
                // loses focus.
                Key(browser, "p1.png", Keys.F2);
                Assert.True(tile.Get<TextBox>("textBox").Visible);
                tile.Get<TextBox>("textBox").Text = "q1.png";
                // The focus-loss handler is called directly with null sender and arguments to
                // commit the edit.
                tile.Call("textBox_LostFocus", null, null);
                Assert.True(File.Exists(Path.Combine(dir, "q1.png")));
                Assert.False(File.Exists(Path.Combine(dir, "p1.png")));
                Assert.Equal("q1.png", Tiles(browser).Last().Text);

                Key(browser, "q1.png", Keys.F2);
                // A name made only of whitespace hides the box and leaves the file where it is.
                tile.Get<TextBox>("textBox").Text = " ";
                tile.Call("textBox_LostFocus", null, null);
                Assert.False(tile.Get<TextBox>("textBox").Visible);
                Assert.True(File.Exists(Path.Combine(dir, "q1.png")));
                browser.Close();
            }
        }

        [Fact]
        public void ATileWhoseImageCouldNotBeReadTakesARenameLater()
        {
            string dir = Shelf();
            using (var v = new Viewer(dir))
            {
                Browser browser;
                // p1.png is held open with FileShare.None while the browser loads, so its
                // thumbnail can't be read.
                using (new FileStream(Path.Combine(dir, "p1.png"), FileMode.Open, FileAccess.Read, FileShare.None))
                    browser = Open(v);
                var tile = new Ui(Tile(browser, "p1.png"));
                Key(browser, "p1.png", Keys.F2);
                tile.Get<TextBox>("textBox").Text = "q1.png";
                // Renaming that tile later raises no dialog, and the tile then carries an image as
                // tall as its box.
                Assert.Empty(Dialogs.Opened(() => tile.Call("textBox_LostFocus", null, null)));
                Assert.Equal("q1.png", Tiles(browser).Last().Text);
                Assert.Equal(tile.Pic("pictureBox").Height, tile.Pic("pictureBox").Image.Height);
                browser.Close();
            }
        }

        [Fact]
        public void DeleteRemovesTheFileOrFolderAndItsTile()
        {
            string dir = Shelf();
            using (var v = new Viewer(dir))
            {
                var browser = Open(v);
                // Delete on the ".." tile leaves the shelf folder in place.
                Key(browser, "..", Keys.Delete);
                Assert.True(Directory.Exists(dir));
                Key(browser, "notes.txt", Keys.Delete);
                // A folder that has content is deleted too, and both tiles leave the list.
                Key(browser, "ch1", Keys.Delete);
                Assert.False(File.Exists(Path.Combine(dir, "notes.txt")));
                Assert.False(Directory.Exists(Path.Combine(dir, "ch1")));
                Assert.Equal(new[] { "..", "p1.png" }, Tiles(browser).Select(t => t.Text));
                browser.Close();
            }
        }

        [Fact]
        public void CopyPutsThePathOnTheClipboardAndPasteShowsIt()
        {
            string dir = Shelf();
            using (var v = new Viewer(dir))
            {
                var browser = Open(v);
                // Ctrl+C puts the tile's full path on the clipboard as a file drop list.
                Key(browser, "p1.png", Keys.Control | Keys.C);
                Assert.Equal(Path.Combine(dir, "p1.png"), Clipboard.GetFileDropList()[0]);
                // Ctrl+V shows a dialog naming the copied path, even on a text-file tile.
                var shown = Dialogs.Opened(() => Key(browser, "notes.txt", Keys.Control | Keys.V));
                Assert.Contains(Path.Combine(dir, "p1.png"), shown.Single());
                browser.Close();
            }
        }

        [Fact]
        public void WithoutAFolderTheBrowserShowsTheDriveList()
        {
            using (var v = new Viewer())
            {
                // As started without an argument: this process's own argument is a path.
                typeof(Form1).GetField("_currentPath", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .SetValue(v.Form, System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyComputer));
                var browser = Open(v);
                // The drive tiles come in the order and with the names that DriveInfo.GetDrives
                // returns.
                Assert.Equal(System.IO.DriveInfo.GetDrives().Select(d => d.Name), Tiles(browser).Select(t => t.Text));
                browser.Close();
                v.Pump();
                Assert.True(v.Form.Visible);
            }
        }
    }
}
