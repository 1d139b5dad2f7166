/*
 * Shows drives, folders and files as tiles so the user can pick a file for the main form.
 * LoadMyComputer and LoadFolder each cancel the running image worker, rebuild the path strip
 * through ShowPath, dispose the old tiles and fill the panel with ListItem tiles. The tiles come
 * from the NewItem overloads, which all pass through NewItemCommonSetting so that key presses
 * reach newItem_KeyDown. Activating a tile runs its DoJob handler: folders and drives reload the
 * panel, while a file goes to the main form's LoadFile and this window closes. Only LoadFolder
 * starts a BackgroundWorker, which calls SetImage on each tile, and closing the form asks that
 * worker to stop.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace PeldaVia
{
    public partial class Browser : Form
    {
        /// <summary>
        /// The main form supplies the start path, the sort rule and the localized texts, and it
        /// receives the chosen file.
        /// </summary>
        Form1 _mainForm;
        /// <summary>
        /// These hold the sorted full paths from the last folder that was listed without error.
        /// They start as empty arrays so they are never null.
        /// </summary>
        String[] _dirs = new String[] { };
        String[] _files = new String[] { };
        /// <summary>
        /// A new worker is made on each LoadFolder. The previous one is only asked to cancel and is
        /// not waited for.
        /// </summary>
        private BackgroundWorker _workerLoadImage;
        /// <summary>
        /// This counter is handed out by NewItemCommonSetting and is never reset, so tile numbers
        /// keep rising across folder loads.
        /// </summary>
        private Int32 _itemCount = 0;

        public Browser(Form1 mainForm)
        {
            InitializeComponent();
            _mainForm = mainForm;
        }

        private void Browser_Load(object sender, EventArgs e)
        {
            // The browser opens at the folder the main form is currently on, or at the drive list
            // while that is still the empty My Computer path.
            if (_mainForm.CurrentPath == Environment.GetFolderPath(Environment.SpecialFolder.MyComputer))
                LoadMyComputer();
            else
                LoadFolder(_mainForm.CurrentPath);
        }

        /// <summary>
        /// This only asks the last worker to stop. The worker checks between tiles, so the tile it
        /// is loading finishes first.
        /// </summary>
        private void Browser_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_workerLoadImage != null)
                _workerLoadImage.CancelAsync();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs on a worker thread over the array passed to RunWorkerAsync and loads each
        /// ListItem's image in panel order, starting with "..". Cancellation is checked before each
        /// tile, so a stop takes effect between tiles and marks the work as cancelled.
        /// </summary>
        private void _workerLoadImage_DoWork(object sender, DoWorkEventArgs e)
        {
            foreach (Control item in (Control[])e.Argument)
            {
                if ((sender as BackgroundWorker).CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                try
                {
                    if (item is ListItem)
                        (item as ListItem).SetImage();
                }
                catch (Exception ex)
                {
                    if (ex.Message == "Operations be cancelled.")
                        continue;
                }
            }
        }

        /// <summary>
        /// Every tile shares this handler, including the ".." tile. e.KeyData includes modifier
        /// keys, so Ctrl+C matches only when no other modifier, such as Shift, is held.
        /// </summary>
        private void newItem_KeyDown(object sender, KeyEventArgs e)
        {
            var listItem = sender as ListItem;
            var files = new StringCollection();
            switch (e.KeyData)
            {
                case Keys.Return:
                    listItem.RunJob(null);//執行開啟檔案
                    break;
                case Keys.Delete:
                    // The ".." tile stands for the parent folder, which is not deleted from here.
                    if (listItem.Text != "..")
                        DeleteFile(listItem);//刪除檔案
                    break;
                case Keys.F2:
                    listItem.ChangeText();//更名
                    break;
                // Cut and copy both place only this one tile's path on the clipboard, as a file
                // drop list.
                case Keys.Control | Keys.X:
                    files.Clear();
                    files.Add(listItem.Item);
                    Clipboard.SetFileDropList(files);
                    break;
                case Keys.Control | Keys.C:
                    files.Clear();
                    files.Add(listItem.Item);
                    Clipboard.SetFileDropList(files);
                    break;
                case Keys.Control | Keys.V:
                    if (Clipboard.ContainsFileDropList())
                    {
                        foreach (var item in (Clipboard.GetFileDropList()))
                        {
                            MessageBox.Show(item);
                        }
                    }
                    break;
                case Keys.Control | Keys.W:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 將伺服端資料夾內容轉換為可視化使用者操作介面。
        /// </summary>
        /// <param name="path">欲讀取的伺服端路徑。</param>
        private void LoadFolder(String path)
        {
            // The parent is taken before listing. GetParent gives null for a drive root such as
            // C:\, and NewParentItem then turns the ".." tile into a way back to the drive list.
            DirectoryInfo parent = Directory.GetParent(path);

            // Directories and files are sorted by the main form's rule and listed folders first.
            // A folder that cannot be listed (no rights, no disc, removed) shows why, and the
            // current list stays.
            try
            {
                _dirs = _mainForm.SortFileName(Directory.GetDirectories(path));
                _files = _mainForm.SortFileName(Directory.GetFiles(path));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            // The window title shows the full path and is set only after the listing has
            // succeeded.
            this.Text = path;

            //使用背景工作員執行順序中斷。
            if (_workerLoadImage != null)
                _workerLoadImage.CancelAsync();

            //設定目錄路徑標籤。
            ShowPath(new DirectoryInfo(path));

            //清除舊的使用者操作介面項目。
            foreach (Control item in panel_Browser.Controls.Cast<Control>().ToArray())
                item.Dispose();

            // Disposing a control already takes it out of the panel, and Clear makes sure nothing
            // is left before the new tiles are added.
            panel_Browser.Controls.Clear();

            //新增微軟狀的父層資料夾。
            panel_Browser.Controls.Add(NewParentItem(parent));

            //新增子層資料夾。
            foreach (var dir in _dirs)
                panel_Browser.Controls.Add(NewItem(new DirectoryInfo(dir)));

            foreach (var file in _files)
            {
                var item = NewItem(new FileInfo(file));

                // Only file tiles get a rename handler. The new path is the old path's parent, a
                // backslash and the new text, so the file stays in the same folder. The tile then
                // keeps the new path and reloads its image.
                item.TextChanging += new EventHandler<ListItem.TextChangingEventArgs>((eventSender, eventArgs) =>
                {
                    var listItem = eventSender as ListItem;
                    String newName = Directory.GetParent(listItem.Item) + @"\" + eventArgs.NewText;
                    try
                    {
                        File.Move(listItem.Item, newName);
                        listItem.Item = newName;
                        listItem.SetImage();
                    }
                    catch
                    {
                        throw;
                    }
                });

                panel_Browser.Controls.Add(item);
            }
            // The first control is always the ".." tile, so focus lands there and keyboard use
            // works at once.
            if (panel_Browser.Controls.Count > 0)
                panel_Browser.Controls[0].Focus();



            //啟動背景工作員。
            _workerLoadImage = new BackgroundWorker();
            // Cancellation must be enabled, or a CancelAsync call from a later load or from
            // closing the form would throw.
            _workerLoadImage.WorkerSupportsCancellation = true;
            _workerLoadImage.DoWork += new DoWorkEventHandler(_workerLoadImage_DoWork);
            // The worker gets its own list of the items, so a later load can clear the panel
            // while it finishes.
            _workerLoadImage.RunWorkerAsync(panel_Browser.Controls.Cast<Control>().ToArray());
        }

        /// <summary>
        /// 將本地端系統磁碟內容轉換為可視化使用者操作介面。
        /// </summary>
        private void LoadMyComputer()
        {
            //使用背景工作員執行順序中斷。
            if (_workerLoadImage != null)
                _workerLoadImage.CancelAsync();


            //清除目錄路徑標籤。
            ShowPath(null);

            //清除舊的使用者操作介面項目。
            foreach (Control item in panel_Browser.Controls.Cast<Control>().ToArray())
                item.Dispose();

            // No worker is started here and no ".." tile is added, so the drive list is the top
            // level of navigation.
            panel_Browser.Controls.Clear();

            //新增系統磁碟。
            foreach (DriveInfo item in DriveInfo.GetDrives())
                panel_Browser.Controls.Add(NewItem(item));

        }

        /// <summary>
        /// 設定檔案列表元件的共通設定。
        /// </summary>
        private void NewItemCommonSetting(ListItem item)
        {
            // Each tile gets the next counter value, and all tiles share one key handler.
            item.num = _itemCount++;
            item.KeyDown += new KeyEventHandler(newItem_KeyDown);
        }

        /// <summary>
        /// 將資料夾以微軟的方式產生自我導覽的項目。
        /// </summary>
        /// <param name="parent">上層的資料夾位置</param>
        /// <returns>資料夾頭的檔案列表項目</returns>
        private ListItem NewParentItem(DirectoryInfo parent)
        {
            var item = new ListItem();

            NewItemCommonSetting(item);

            item.Type = ListItem.listItemType.Directory;
            // With no parent, as at a drive root, Item holds "MyComputer" and activating the tile
            // shows the drive list instead of a folder.
            item.Item = parent != null ? parent.FullName : "MyComputer";
            item.Text = "..";

            if (parent != null)
                item.DoJob += new EventHandler((eventSender, eventArgs) => { LoadFolder(parent.FullName); });
            else
                item.DoJob += new EventHandler((eventSender, eventArgs) => { LoadMyComputer(); });

            return item;
        }

        /// <summary>
        /// 將檔案資訊轉換為檔案列表項目。
        /// </summary>
        /// <param name="dir">檔案資訊</param>
        /// <returns>資料夾項目</returns>
        private ListItem NewItem(DirectoryInfo dir)
        {
            var item = new ListItem();

            NewItemCommonSetting(item);

            item.Type = ListItem.listItemType.Directory;
            item.Item = dir.FullName;
            item.Text = dir.Name;
            // The path is read from the tile when it is activated, so a changed Item is followed
            // rather than the original dir.
            item.DoJob += new EventHandler((eventSender, eventArgs) => { LoadFolder((eventSender as ListItem).Item); });

            return item;
        }

        /// <summary>
        /// 將檔案資訊轉換為檔案列表項目。
        /// </summary>
        /// <param name="file">檔案資訊</param>
        /// <returns>檔案項目</returns>
        private ListItem NewItem(FileInfo file)
        {
            var item = new ListItem();
            NewItemCommonSetting(item);

            // The tile type depends only on the file extension, as tested by IsImage.
            item.Type = IsImage(file.Name) ? ListItem.listItemType.Image : ListItem.listItemType.File;
            item.Item = file.FullName;
            item.Text = file.Name;
            item.DoJob += new EventHandler((eventSender, eventArgs) =>
            {
                // The main form loads the file first, and then this browser closes.
                _mainForm.LoadFile((eventSender as ListItem).Item);
                this.Close();
            });

            return item;
        }

        /// <summary>
        /// 將磁碟資訊轉換為檔案列表項目。
        /// </summary>
        /// <param name="drive">磁碟資訊</param>
        /// <returns>系統磁碟項目</returns>
        private ListItem NewItem(DriveInfo drive)
        {
            var item = new ListItem();
            NewItemCommonSetting(item);

            item.Type = ListItem.listItemType.Directory;
            item.Item = drive.Name;
            item.Text = drive.Name;
            // Activating the tile opens the drive's root folder, for example C:\ for drive C:\. If
            // the drive is not ready, the listing fails and LoadFolder shows the error.
            item.DoJob += new EventHandler((eventSender, eventArgs) => { LoadFolder(drive.RootDirectory.FullName); });

            return item;
        }

        /// <summary>
        /// 依據IE支援類型，將檔名置換為判斷圖片。
        /// </summary>
        /// <param name="fileName">檔名或者路徑</param>
        /// <returns>結果</returns>
        private Boolean IsImage(String fileName)
        {
            // The test uses the lower-cased extension, so PHOTO.JPG counts as an image. Only the
            // six listed extensions match, so ".tif" does not count.
            String ext = Path.GetExtension(fileName).ToLower();
            return ext == ".jpg" || ext == ".jpeg" || ext == ".gif" || ext == ".png" || ext == ".bmp" || ext == ".tiff";
        }

        /// <summary>
        /// 將資料夾路徑置換成可視化介面的路徑項目。
        /// </summary>
        /// <param name="dir">檔案夾資訊</param>
        private void ShowPath(DirectoryInfo dir)
        {
            ToolStripButton tsb;
            List<ToolStripButton> items = new List<ToolStripButton>();

            //清除舊的路徑項目。
            strip_Path.Items.Clear();

            //新增我的最愛按鈕。
            tsb = new ToolStripButton();
            tsb.Text = _mainForm.Txt("dialog_SelectFolder", "Select folder");
            // The folder picker starts at the current folder, or at the Pictures folder when the
            // drive list is shown.
            tsb.Tag = dir != null ? dir.FullName : Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            tsb.Click += new EventHandler((eventSender, eventArgs) =>
            {
                FolderBrowserDialog dialog = new FolderBrowserDialog();
                dialog.Description = _mainForm.Txt("dialog_SelectFolder", "Select folder");
                dialog.SelectedPath = (eventSender as ToolStripButton).Tag as String;
                if (dialog.ShowDialog() == DialogResult.OK)
                    LoadFolder(dialog.SelectedPath);
            });

            strip_Path.Items.Add(tsb);
            strip_Path.Items.Add(new ToolStripSeparator());

            tsb = new ToolStripButton();
            tsb.Text = _mainForm.Txt("MyComputer", "My Computer") + " >";
            tsb.Click += new EventHandler((eventSender, eventArgs) => { LoadMyComputer(); });
            strip_Path.Items.Add(tsb);


            // The loop walks from the current folder up to its root, and the list is then reversed
            // so the strip reads from root to current. For C:\a\b, the buttons after My Computer
            // are "C:\ >", "a >" and "b >".
            while (dir != null)
            {
                tsb = new ToolStripButton();
                tsb.Text = dir.Name + " >";
                // This Tag holds a DirectoryInfo, while the picker button's Tag holds a string
                // path.
                tsb.Tag = dir;
                tsb.Click += new EventHandler((eventSender, eventArgs) =>
                {
                    LoadFolder(((eventSender as ToolStripButton).Tag as DirectoryInfo).FullName);
                });

                items.Add(tsb);

                dir = dir.Parent;
            }
            items.Reverse();

            strip_Path.Items.AddRange(items.ToArray());
        }

        /// <summary>
        /// 刪除檔案或目錄，該功能主要透過Microsoft.VisualBasic.dll 所提供的動態連結函式庫實作讓系統自動執行相關操作。
        /// </summary>
        private void DeleteFile(ListItem item)
        {
            try
            {
                // The path is tried as a file first. A folder path makes DeleteFile throw
                // FileNotFoundException, which leads to DeleteDirectory. Both calls show the
                // shell's confirm and progress dialogs and send the item to the Recycle Bin.
                // Cancelling a dialog throws OperationCanceledException, whose message is shown,
                // and the tile stays.
                Microsoft.VisualBasic.FileIO.FileSystem.DeleteFile(
                        item.Item,
                        Microsoft.VisualBasic.FileIO.UIOption.AllDialogs,
                        Microsoft.VisualBasic.FileIO.RecycleOption.SendToRecycleBin,
                        Microsoft.VisualBasic.FileIO.UICancelOption.ThrowException);

                // The tile is removed from the panel only after the delete has returned.
                panel_Browser.Controls.Remove(item);
            }
            catch (FileNotFoundException)
            {
                try
                {
                    Microsoft.VisualBasic.FileIO.FileSystem.DeleteDirectory(
                        item.Item,
                        Microsoft.VisualBasic.FileIO.UIOption.AllDialogs,
                        Microsoft.VisualBasic.FileIO.RecycleOption.SendToRecycleBin,
                        Microsoft.VisualBasic.FileIO.UICancelOption.ThrowException);

                    panel_Browser.Controls.Remove(item);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

    }
}
