/*
 * Exercises the main viewer window against temporary folders of generated 400 by 600 page images,
 * mostly the four-page Comic folder. The tests drive the window by keys, by clicking named buttons
 * and menu items, and by calling private handlers by name. They then check the zero-based current
 * page, the window title, control sizes and the private _imageCache dictionary. They cover opening
 * files and folders, page turning and its bounds, the seek bar, panning, size modes and zoom,
 * double pages, full screen, the anywhere door, folder navigation, the info and registry actions,
 * cache contents, unreadable pages, saving settings on Esc, and error paths.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace PeldaVia.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// Four pages, p1 to p4, so page indexes run from 0 to 3.
        /// </summary>
        static string Comic() => Pages.Folder("p1.png", "p2.png", "p3.png", "p4.png");

        [Fact]
        public void OpenFileShowsThatFileOfItsFolder()
        {
            string dir = Comic();
            using (var v = new Viewer())
            {
                v.Form.LoadFile(Path.Combine(dir, "p3.png"));
                // p3.png is the third file of its folder, so it is index 2.
                Assert.Equal(2, v.Page);
                Assert.Equal(Path.Combine(dir, "p3.png"), v.Form.Text);
                Assert.NotNull(v.Main.Image);
            }
        }

        [Fact]
        public void OpenFolderShowsItsFirstImageAndItsPath()
        {
            string dir = Comic();
            using (var v = new Viewer())
            {
                v.Form.LoadFolder(dir);
                Assert.Equal(0, v.Page);
                Assert.Equal(Path.Combine(dir, "p1.png"), v.Form.Text);
                // The title names the page file, while the status label shows the folder.
                Assert.Equal(dir, v.Ui.Get<Label>("lbl_Status").Text);
            }
        }

        [Fact]
        public void PageKeysFrameButtonsAndMenuTurnPagesAndClampAtBothEnds()
        {
            using (var v = new Viewer(Comic()))
            {
                // Page Down, the next-frame button and the next-frame menu item each advance one
                // page; a further Page Down on page 3 stays on 3.
                v.Key(Keys.Next);
                Assert.Equal(1, v.Page);
                v.Ui.Click("btn_NextFrame");
                v.Ui.Click("nextFrameToolStripMenuItem");
                Assert.Equal(3, v.Page);
                v.Key(Keys.Next);
                Assert.Equal(3, v.Page);
                v.Ui.Click("btn_PreFrame");
                Assert.Equal(2, v.Page);
                v.Key(Keys.Home);
                Assert.Equal(0, v.Page);
                // On page 0, Page Up and the previous-frame item both stay there.
                v.Key(Keys.Prior);
                v.Ui.Click("previousFrameToolStripMenuItem");
                Assert.Equal(0, v.Page);
                v.Key(Keys.End);
                Assert.Equal(3, v.Page);
                Assert.EndsWith("p4.png", v.Form.Text);
            }
        }

        [Fact]
        public void SeekBarShowsUnderThePointerAndJumpsToThePageThere()
        {
            using (var v = new Viewer(Comic()))
            {
                var back = v.Ui.Pic("pic_BarBack");
                var panel = v.Ui.Get<Panel>("panel_Image");
                // A pointer on the panel's bottom row shows the seek bar and the play control
                // strip; at y 100 both hide again.
                v.Ui.Call("Image_MouseMove", panel, new MouseEventArgs(MouseButtons.None, 0, 100, panel.Height - 1, 0));
                Assert.True(back.Visible && v.Ui.Get<ToolStrip>("toolStrip_PlayCtrlBar").Visible);
                v.Ui.Call("Image_MouseMove", panel, new MouseEventArgs(MouseButtons.None, 0, 100, 100, 0));
                Assert.False(back.Visible || v.Ui.Get<ToolStrip>("toolStrip_PlayCtrlBar").Visible);
                // 85 pixels above the bottom is still near enough for the bar to show.
                v.Ui.Call("Image_MouseMove", panel, new MouseEventArgs(MouseButtons.None, 0, 30, panel.Height - 85, 0));
                Assert.True(back.Visible);
                // Pressing and dragging just past the bar's middle selects page 2: with four
                // pages, a point a little over half the width falls in the third quarter.
                v.Ui.Call("pic_Bar_MouseDown", back, new MouseEventArgs(MouseButtons.Left, 1, back.Width / 2 + 1, 5, 0));
                v.Ui.Call("pic_Bar_MouseMove", back, new MouseEventArgs(MouseButtons.Left, 0, back.Width / 2 + 1, 5, 0));
                Assert.Equal(2, v.Page);
                // The front bar reaches the end of the current page: page 2 of 4 fills 3/4 of the
                // back bar, so a 400-wide bar gives a front bar 300 wide.
                Assert.Equal(back.Width * 3 / 4, v.Ui.Pic("pic_BarFront").Width);
                v.Ui.Call("pic_Bar_MouseUp", back, new MouseEventArgs(MouseButtons.Left, 1, 0, 5, 0));
                // After mouse up, moving to x 0 with no button pressed no longer seeks.
                v.Ui.Call("pic_Bar_MouseMove", back, new MouseEventArgs(MouseButtons.None, 0, 0, 5, 0));
                Assert.Equal(2, v.Page);
            }
        }

        [Fact]
        public void ArrowKeysNumpadAndDragPanInsideThePage()
        {
            using (var v = new Viewer(Comic()))
            {
                // bottom is the Top the page has when its lower edge meets the panel's lower edge.
                // It is the panel height minus the page height, which is negative for a fit-width
                // page taller than the panel.
                int bottom = v.Ui.Get<Panel>("panel_Image").ClientSize.Height - v.Main.Height;
                // One Down moves the page only part of the way, and Up brings it back to the top
                // edge.
                v.Key(Keys.Down);
                Assert.True(v.Main.Top < 0 && v.Main.Top > bottom);
                v.Key(Keys.Up);
                Assert.Equal(0, v.Main.Top);
                // NumPad2 followed by Down leaves the page exactly at bottom, and NumPad8 returns
                // it to 0.
                v.Key(Keys.NumPad2);
                v.Key(Keys.Down);
                Assert.Equal(bottom, v.Main.Top);
                v.Key(Keys.NumPad8);
                Assert.Equal(0, v.Main.Top);
                // A left-button drag from y 300 to y 200 moves the page up by the 100-pixel
                // difference, so Top goes from 0 to -100.
                v.Ui.Call("Image_MouseDown", v.Main, new MouseEventArgs(MouseButtons.Left, 1, 100, 300, 0));
                v.Ui.Call("Image_MouseMove", v.Main, new MouseEventArgs(MouseButtons.Left, 0, 100, 200, 0));
                Assert.Equal(-100, v.Main.Top);
            }
        }

        [Fact]
        public void SizeModesAndZoom()
        {
            using (var v = new Viewer(Comic()))
            {
                var panel = v.Ui.Get<Panel>("panel_Image").ClientSize;
                // The default mode fits the page to the panel width, and H fits it to the panel
                // height.
                Assert.Equal(panel.Width, v.Main.Width);
                v.Key(Keys.H);
                Assert.Equal(panel.Height, v.Main.Height);
                v.Ui.Click("btn_Original");
                // The original size is the images' own 400 by 600.
                Assert.Equal(new Size(400, 600), v.Main.Size);
                // Each zoom step doubles or halves the size: Add gives 800 by 1200, then OemMinus
                // and Subtract halve it twice to 200 by 300.
                v.Key(Keys.Add);
                Assert.Equal(new Size(800, 1200), v.Main.Size);
                v.Key(Keys.OemMinus);
                v.Key(Keys.Subtract);
                Assert.Equal(new Size(200, 300), v.Main.Size);
                // NumPad0 goes back to the original size, and W goes back to fit-width.
                v.Key(Keys.NumPad0);
                Assert.Equal(new Size(400, 600), v.Main.Size);
                v.Key(Keys.W);
                Assert.Equal(panel.Width, v.Main.Width);
            }
        }

        [Fact]
        public void DoublePageShowsThePreviousPageBesideOrTheNextWithLeftFlip()
        {
            string dir = Comic();
            using (var v = new Viewer(dir))
            {
                var sub = v.Ui.Pic("pic_Sub");
                // At fit-height on page 1, double-page mode shows a second picture box of the same
                // size, placed just right of the main image.
                v.Key(Keys.H);
                v.Key(Keys.Next);
                v.Ui.Click("btn_DoublePage");
                Assert.True(sub.Visible);
                Assert.Equal(v.Main.Size, sub.Size);
                Assert.Equal(v.Main.Right, sub.Left);
                // Without left flip the side picture is page 0, the previous page, and it is the
                // very Image object held in the cache.
                Assert.Same(v.Ui.Get<Dictionary<int, Image>>("_imageCache")[0], sub.Image);
                // The double-page menu item turns the mode off, and the left-flip item shows page
                // 2, the next page, beside the main image instead.
                v.Ui.Click("viewDoublePageToolStripMenuItem");
                Assert.False(sub.Visible);
                v.Ui.Click("viewDoublePageLeftFlipToolStripMenuItem");
                Assert.Same(v.Ui.Get<Dictionary<int, Image>>("_imageCache")[2], sub.Image);
            }
        }

        [Fact]
        public void FullScreenHidesTheToolbarsAndTogglesBack()
        {
            using (var v = new Viewer(Comic()))
            {
                v.Ui.Click("btn_FullScreen");
                // Until the window manager has maximized the window.
                v.PumpUntil(() => v.Form.WindowState == FormWindowState.Maximized);
                // Full screen removes the border, maximizes the window and hides the main toolbar;
                // the menu item restores the window state and the toolbar.
                Assert.Equal(FormBorderStyle.None, v.Form.FormBorderStyle);
                Assert.Equal(FormWindowState.Maximized, v.Form.WindowState);
                Assert.False(v.Ui.Get<ToolStrip>("toolStrip1").Visible);
                v.Ui.Click("fullScreenWindowModeToolStripMenuItem");
                v.PumpUntil(() => v.Form.WindowState == FormWindowState.Normal);
                Assert.Equal(FormWindowState.Normal, v.Form.WindowState);
                Assert.True(v.Ui.Get<ToolStrip>("toolStrip1").Visible);
            }
        }

        [Fact]
        public void AnywhereDoorSwapsWithTheCurrentPage()
        {
            using (var v = new Viewer(Comic()))
            {
                v.Key(Keys.Next);
                // The door is set on page 1; jumping from page 3 goes to 1, and a second jump
                // returns to 3, so each jump swaps the door with the current page.
                v.Ui.Click("setAnywhereDoorToolStripMenuItem");
                v.Key(Keys.End);
                v.Ui.Click("jumpToAnywhereDoorToolStripMenuItem");
                Assert.Equal(1, v.Page);
                v.Ui.Click("jumpToAnywhereDoorToolStripMenuItem");
                Assert.Equal(3, v.Page);
            }
        }

        [Fact]
        public void FolderMenuMovesToSiblingParentAndChildFolders()
        {
            // root holds cover.png and the subfolders a, b and c; siblings follows GetDirectories
            // order, and the test starts in the middle one.
            string root = Pages.Folder("cover.png");
            foreach (string name in new[] { "a", "b", "c" })
                Pages.FolderAt(Path.Combine(root, name), "p1.png");
            var siblings = new DirectoryInfo(root).GetDirectories().Select(d => d.FullName).ToArray();
            using (var v = new Viewer(siblings[1]))
            {
                // Previous and next move through that order: from b, previous goes to a, and two
                // nexts from a reach c.
                v.Ui.Click("previousFolderToolStripMenuItem");
                Assert.Equal(siblings[0], v.Form.CurrentPath);
                v.Ui.Click("nextFolderToolStripMenuItem");
                v.Ui.Click("nextFolderToolStripMenuItem");
                Assert.Equal(siblings[2], v.Form.CurrentPath);
                Assert.Equal(Path.Combine(siblings[2], "p1.png"), v.Form.Text);
                // Parent opens root and shows its own image, cover.png; child then enters root's
                // first subfolder.
                v.Ui.Click("jumpToParentFolderToolStripMenuItem");
                Assert.Equal(root, v.Form.CurrentPath);
                Assert.Equal(Path.Combine(root, "cover.png"), v.Form.Text);
                v.Ui.Click("jumpToChildFolderToolStripMenuItem");
                Assert.Equal(Directory.GetDirectories(root)[0], v.Form.CurrentPath);
            }
        }

        [Fact]
        public void SiblingFolderListKeepsTheCurrentFolderSelected()
        {
            string root = Pages.Folder();
            foreach (string name in new[] { "a", "b", "c" })
                Pages.FolderAt(Path.Combine(root, name), "p1.png");
            var siblings = new DirectoryInfo(root).GetDirectories().Select(d => d.FullName).ToArray();
            using (var v = new Viewer(siblings[2]))
            {
                v.Ui.Click("showSiblingFoldersToolStripMenuItem");
                // The sibling list is a new form holding a grid, taken here as the last open form.
                var list = Application.OpenForms.Cast<Form>().Last();
                var grid = list.Controls.OfType<DataGridView>().Single();
                v.Pump();
                // The rows list every sibling path in GetDirectories order.
                Assert.Equal(siblings, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));
                // Moving the current cell to row 0 still leaves only row 2, the current folder,
                // selected.
                grid.CurrentCell = grid.Rows[0].Cells[0];
                Assert.Equal(new[] { 2 }, grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index));
                list.Close();
            }
        }

        [Fact]
        public void InfoWindowShowsTheLangTexts()
        {
            using (var v = new Viewer())
            {
                // The info window's text starts with its title and holds each of these language
                // texts and an author line.
                string text = Dialogs.Opened(() => v.Ui.Click("btn_Info")).Single();
                Assert.StartsWith("Information\n", text);
                foreach (string key in new[] { "AppName", "AppDescript", "AppVer", "AppUsage" })
                    Assert.Contains(v.Form.Txt(key, null).Trim(), text);
                Assert.Contains("Author:", text);
            }
        }

        [Fact]
        public void RegisterWritesTheShellCommandAndUnregisterRemovesIt()
        {
            using (var v = new Viewer())
            {
                // The command key sits under the shell menu for every file type, named by the
                // AppName text.
                string key = @"*\shell\" + v.Form.Txt("AppName", null) + @"\command";
                string box = Dialogs.Opened(() => v.Ui.Click("registryToolStripMenuItem")).Single();
                Assert.StartsWith("Success!\n", box);
                using (var command = Registry.ClassesRoot.OpenSubKey(key))
                    Assert.Equal($"\"{Application.ExecutablePath}\" \"%1\"", command.GetValue(""));
                // Unregister deletes the key, again reporting Success!.
                box = Dialogs.Opened(() => v.Ui.Click("unregistryToolStripMenuItem")).Single();
                Assert.StartsWith("Success!\n", box);
                Assert.Null(Registry.ClassesRoot.OpenSubKey(key));
            }
        }

        [Fact]
        public void CacheKeepsThePagesAroundTheCurrentPageAndTheDoor()
        {
            // Twelve pages, p01 to p12, with indexes 0 to 11.
            string dir = Pages.Folder(Enumerable.Range(1, 12).Select(i => $"p{i:00}.png").ToArray());
            using (var v = new Viewer(dir))
            {
                var cache = v.Ui.Get<Dictionary<int, Image>>("_imageCache");
                void Keeps(params int[] pages)
                {
                    // The cache fills in the background, so the check waits until the keys match
                    // exactly before asserting them.
                    v.PumpUntil(() => cache.Keys.OrderBy(k => k).SequenceEqual(pages));
                    Assert.Equal(pages, cache.Keys.OrderBy(k => k));
                }
                // ImageNumNow is set and LoadImage is called with the same value, making page 5
                // current; the door is set on 5, and the view then moves to 8.
                v.Ui.Call("LoadImage", v.Form.ImageNumNow = 5);
                v.Ui.Click("setAnywhereDoorToolStripMenuItem");
                v.Ui.Call("LoadImage", v.Form.ImageNumNow = 8);
                // With the door on 5 and page 8 current, the cache holds 4 to 6 around the door, 7
                // to 9 around the current page, and the first and last pages, 0 and 11.
                Keeps(0, 4, 5, 6, 7, 8, 9, 11);
                v.Ui.Click("jumpToAnywhereDoorToolStripMenuItem");
                v.Key(Keys.Home);
                // The jump swaps, so the door moves to 8; after Home the current page is 0. The
                // cache becomes 0 and 1, 7 to 9, and 11, and pages 4 to 6 are dropped.
                Keeps(0, 1, 7, 8, 9, 11);
            }
        }

        [Fact]
        public void APageThatIsCorruptOrGoneShowsTheErrorImageAndTheCacheGoesOn()
        {
            string dir = Comic();
            // p2.png holds text, so it can't be decoded, and p3.png is deleted after the viewer
            // has listed it.
            File.WriteAllText(Path.Combine(dir, "p2.png"), "not an image");
            using (var v = new Viewer(dir))
            {
                File.Delete(Path.Combine(dir, "p3.png"));
                var cache = v.Ui.Get<Dictionary<int, Image>>("_imageCache");
                // The corrupt next page is passed over, and the last page is prefetched.
                v.PumpUntil(() => cache.ContainsKey(3));
                // Only page 0 and the last page, 3, are cached.
                Assert.Equal(new[] { 0, 3 }, cache.Keys.OrderBy(k => k));
                v.Key(Keys.Next);
                // Each broken page shows the picture box's error image in its place, and the
                // missing page never enters the cache.
                Assert.Same(v.Main.ErrorImage, v.Main.Image);
                v.Key(Keys.Next);
                Assert.Same(v.Main.ErrorImage, v.Main.Image);
                Assert.False(cache.ContainsKey(2));
                // Reloading the folder still starts at p1.png.
                v.Form.LoadFolder(dir);
                Assert.Equal(Path.Combine(dir, "p1.png"), v.Form.Text);
            }
        }

        [Fact]
        public void EscClosesTheWindowAndSavesTheSettings()
        {
            // There is no using block because Esc closes the window first; it is disposed at the
            // end.
            var v = new Viewer(Comic());
            v.Key(Keys.Escape);
            v.Pump();
            Assert.False(v.Form.Visible);
            // Reload reads the saved settings back from storage, so FirstLaunch being false shows
            // that closing saved them.
            Properties.Settings.Default.Reload();
            Assert.False(Properties.Settings.Default.FirstLaunch);
            v.Dispose();
        }

        [Fact]
        public void ErrorPathsLeaveTheWindowUsable()
        {
            string root = Pages.Folder();
            // root/0 is empty and root/1 holds two pages; first is root's first subfolder in
            // GetDirectories order.
            string empty = Pages.FolderAt(Path.Combine(root, "0"));
            string comic = Pages.FolderAt(Path.Combine(root, "1"), "p1.png", "p2.png");
            string first = new DirectoryInfo(root).GetDirectories()[0].FullName;
            using (var v = new Viewer(empty))
            {
                // In the empty folder, page keys leave no image and keep the folder path as the
                // title.
                v.Key(Keys.Next);
                v.Key(Keys.End);
                Assert.Null(v.Main.Image);
                Assert.Equal(empty, v.Form.Text);

                v.Form.LoadFolder(comic);
                // On page 0, Page Up and the previous-frame button stay on p1.png.
                v.Key(Keys.Prior);
                v.Ui.Click("btn_PreFrame");
                Assert.Equal(0, v.Page);
                Assert.Equal(Path.Combine(comic, "p1.png"), v.Form.Text);

                v.Form.LoadFolder(first);
                // From the first subfolder there is no previous folder, so the current path stays
                // the same.
                v.Ui.Click("previousFolderToolStripMenuItem");
                Assert.Equal(first, v.Form.CurrentPath);

                // A panorama folder without images: nothing is imported.
                Dialogs.Opened(() => v.Ui.Call("importPanoramaToolStripMenuItem_Click", null, null));
                // Any dialog that opens is closed, and the panorama field stays null.
                Assert.Null(v.Ui.Get<Dictionary<Point, int>[]>("_pointVSTime"));
            }
        }
    }
}
