/*
 * Runs a picture viewer window that lists the image files of one folder, sorts them, shows one
 * page or a two-page spread, and moves through the list by keys, menus, a progress bar and timed
 * playback. The constructor reads language strings and an optional file argument. Form1_Load shows
 * the first page and starts timer_Cache. LoadImage is the central step: it stops the cache timer,
 * fits and places pic_Main and pic_Sub inside panel_Image, and restarts the timer.
 * timer_Cache_Tick then evicts far pages and decodes at most one nearby page per tick into
 * _imageCache. The ImageNumNow and PlayerStatus setters are the other hubs: the first clamps the
 * index and pauses playback at either end, and the second starts and stops the timers whose ticks
 * step the index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Resources;                 // renew 1.9.5 Language support.
using System.Reflection;                // renew 1.9.5 Language support.
using System.Threading;                 // renew 1.9.5 Language support.
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;

namespace PeldaVia {
    public partial class Form1 : Form {
        /// <summary>
        /// 長寬縮放模式
        /// </summary>
        private enum SizeMode {
            /// <summary>
            /// The numeric values are stored as an int in the saved settings and cast back in
            /// LoadSetting, so changing a number changes what an existing settings file means.
            /// </summary>
            Original = 0, FitWidth = 1, FitHeight = 2
        };
        /// <summary>
        /// 播放狀態
        /// </summary>
        public enum PlayMode {
            /// <summary>
            /// PlayerStatus shows these names through ToString in lbl_Status, so renaming a member
            /// changes the status text. Rewind here steps forward faster on _timerPlay, and Reverse
            /// steps backward on _timerReverse.
            /// </summary>
            Pause = 0, Play = 1, Rewind = 2, Reverse = 3
        }
        /// <summary>
        /// 當前路徑
        /// </summary>
        private string _currentPath = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
        /// <summary>
        /// 路徑下的所有檔案
        /// </summary>
        private string[] _files = new string[0];

        /// <summary>
        /// 圖片快取區
        /// </summary>
        private Dictionary<int, Image> _imageCache = new Dictionary<int, Image>();
        /// <summary>
        /// 當前所看影像編號
        /// </summary>
        private int _imageNumNow = 0;
        /// <summary>
        /// 任意門
        /// </summary>
        private int _AnywhereDoor = 0;
        /// <summary>
        /// 影像移動橫距離
        /// </summary>
        private int _distanceX = 0;
        /// <summary>
        /// 影像移動縱距離
        /// </summary>
        private int _distanceY = 0;
        /// <summary>
        /// 影像移動最高處
        /// </summary>
        private int _imageTop = 0;
        /// <summary>
        /// 影像移動最左處
        /// </summary>
        private int _imageLeft = 0;
        /// <summary>
        /// 影像是否正被拉動視
        /// </summary>
        private bool _imageDrag = false;
        /// <summary>
        /// 拉動前的滑鼠位置
        /// </summary>
        private Point _imageMouse;
        /// <summary>
        /// 滑鼠位置
        /// </summary>
        private Point _mouseP;
        /// <summary>
        /// x軸方向每次移動百分比
        /// </summary>
        private double _ratioX = 0.22;
        /// <summary>
        /// y軸方向每次移動百分比
        /// </summary>
        private double _ratioY = 0.22;
        /// <summary>
        /// 放大倍率
        /// </summary>
        private double _ratioZoom = 1;
        /// <summary>
        /// 倍率改變倍數
        /// </summary>
        private double _perZoom = 2;
        /// <summary>
        /// 將第二頁放溪右側
        /// </summary>
        private bool _rightFlip = true;
        /// <summary>
        /// 隱藏游標
        /// </summary>
        private bool _cursorHide = false;
        /// <summary>
        /// 當前長寬縮放模式
        /// </summary>
        private SizeMode _sizeMode = SizeMode.FitWidth;

        /// <summary>
        /// Filled from the culture's resource set in the constructor and read only through Txt,
        /// which falls back to a default text for any key missing here.
        /// </summary>
        public Dictionary<string, string> LangDict = new Dictionary<string, string>();

        /// <summary>
        /// Built by the panorama import handler with one empty dictionary for each ID from 0 up to
        /// the highest ID read from Setting.ini.
        /// </summary>
        private Dictionary<Point,int>[] _pointVSTime;
        /// <summary>
        /// True from a mouse press on the progress bar until release or leave; while true, mouse
        /// moves over the bar jump straight to the matching page.
        /// </summary>
        private bool _scrolling = false;
        /// <summary>
        /// Multiplied by uiSetting.RewindRatio on each Rewind click and reset to 1 when Play or
        /// Reverse starts; the Rewind interval is divided by it. With FPS 10 and RewindRatio 2, the
        /// first click gives 1000/10/2 = 50 ms and the second 25 ms.
        /// </summary>
        private double _rewindRatio = 1;
        /// <summary>
        /// Shared by Play and Rewind; each tick advances one page. Its Tick handler is attached in
        /// Form1_Load.
        /// </summary>
        private HighResTimer _timerPlay = new HighResTimer();
        /// <summary>
        /// Each tick goes back one page; it runs only while the mode is Reverse.
        /// </summary>
        private HighResTimer _timerReverse = new HighResTimer();
        /// <summary>
        /// Replaced each time lbl_Status gets non-blank text; the live worker hides the label 500
        /// ms after the latest change.
        /// </summary>
        private BackgroundWorker statusTimer;
        /// <summary>
        /// 播放狀態
        /// </summary>
        private PlayMode _playerStatus = PlayMode.Pause;
        /// <summary>
        /// Holds the mode that Space paused, so a second Space press resumes it.
        /// </summary>
        private PlayMode _prePlayerStatus = PlayMode.Pause;
        #region Constructors
        /// <summary>
        /// 主目視窗類別
        /// </summary>
        public Form1() {
            // Must run first: uiSetting, the picture boxes and the timers used below are created
            // here.
            InitializeComponent();            
            #region 事件註冊
            // uiSetting raises these when its controls change, and the handlers copy the values
            // into this form's fields and layout.
            uiSetting.RatioXChanged += new EventHandler(num_RatioX_ValueChanged);
            uiSetting.RatioYChanged += new EventHandler(num_RatioY_ValueChanged);
            uiSetting.RatioZoomChanged += new EventHandler(num_RatioZoom_ValueChanged);
            uiSetting.BarCheckedChanged += new EventHandler(check_Bar_CheckedChanged);
            uiSetting.ButtonFontClick += new EventHandler(btn_Font_Click);
            uiSetting.ButtonOKClick += new EventHandler(btn_OK_Click);
            #endregion

            #region 設計器區域
            // The settings panel covers the whole page area but stays hidden and disabled until
            // property_Click shows it.
            uiSetting.Dock = DockStyle.Fill;
            uiSetting.Enabled = false;
            uiSetting.Visible = false;
            #endregion

            // args設定
            string[] args = Environment.GetCommandLineArgs();
            // 嘗試讀語言檔
            try {
                // 由於使用 *.lang，因此使用 ResourceManager 讀取語言檔。
                var languageSetter = new ResourceManager("PeldaVia.lang", Assembly.GetExecutingAssembly());
                // With tryParents set, a culture without its own strings falls back to its parent
                // cultures. Any failure here goes to the catch below, and Txt then serves the
                // default texts.
                var resourceSet = languageSetter.GetResourceSet(Thread.CurrentThread.CurrentCulture, true, true);
                System.Collections.IDictionaryEnumerator dict = resourceSet.GetEnumerator();
                // 當語言檔有值時，將所有語句加入字典。
                while (dict.MoveNext()) {
                    // A value that is not a string is stored as null, and Txt would return that
                    // null for its key.
                    LangDict.Add(dict.Key as String, dict.Value as String);
                }
            } catch (Exception e) {
                MessageBox.Show(e.Message);
            }
            #region 讀取檔案
            // args[0] is the program itself, so a file argument starts at index 1.
            if (args.Length > 1) {
                // Receives the FindIndex result; -1 means the argument is not in the list, and
                // page 0 is shown instead.
                int find = 0;
                try {
                    // A bare file name has no folder part of its own, so its full path gives the
                    // folder.
                    _currentPath = Path.GetDirectoryName(Path.GetFullPath(args[1]));
                    // GetFiles throws for an empty or unreadable folder, which the catch turns
                    // into an empty list for the fallback below.
                    _files = SortFileName(GetFiles(_currentPath));
                    // 如果傳入引數不是路徑名稱
                    ImageNumNow = (find = Array.FindIndex(_files, file => file == Path.GetFullPath(args[1]))) >= 0 ? find : 0; // 限制接下來會傳入的數值範圍。
                } catch (Exception) {
                    // A folder that cannot be listed leaves _files empty, so the fallback below
                    // tries the whole command line and shows the error if that fails too.
                }
                // 若檔案路徑中沒有含空白則不會有共用 %1 問題，因此，並不需要作下列處理。
                if (_files.Length == 0) {
                    try {
                        // Rebuilds the argument from the raw command line when an unquoted path
                        // with spaces was split over several args. For a command line of the
                        // program path followed by C:\My Comics\p1.jpg, args[1] is only C:\My.
                        // Once quotes are removed, cutting off the program path and one separator
                        // leaves the whole path, as long as args[0] matches that program text.
                        string newPath = Environment.CommandLine.Replace("\"", "").Substring(Environment.GetCommandLineArgs()[0].Length + 1);
                        _currentPath = Path.GetDirectoryName(Path.GetFullPath(newPath)); // 如果目前該檔案所在目錄沒有圖片，則更新成目前所在目錄路徑。
                        _files = SortFileName(GetFiles(_currentPath));
                        ImageNumNow = (find = Array.FindIndex(_files, file => file == Path.GetFullPath(newPath))) >= 0 ? find : 0;
                    } catch (Exception e) {
                        MessageBox.Show(e.Message);
                    }
                }
            }
            #endregion

            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
        #endregion

        #region Events
        /// <summary>
        /// 當視窗載入時，載入影像
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_Load(object sender, EventArgs e) {
            // The same context menu serves the form background and the main picture.
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.pic_Main.ContextMenuStrip = this.contextMenuStrip1;
            // InitializeComponent leaves the form TopMost; loading turns that off. FullScreen
            // turns it on again when entering full screen.
            WindowState = FormWindowState.Normal;
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.TopMost = false;
            // With no files the title and picture stay empty. Otherwise LoadImage replaces this
            // path title with the page's file name when the page loads.
            if (_files.Length > 0) {
                this.Text = this._currentPath;
                LoadImage(ImageNumNow);
            }
            // Step sizes and the bar depend on the panel size, so they are set after the first
            // layout.
            SetDistance();
            // Dialog handlers remove this handler while they are open and add it back afterwards.
            // Removing with a new delegate works because delegates with the same target and method
            // compare equal.
            this.Deactivate += new EventHandler(Form1_Deactivate);
            // The designer interval is 10 ms, and each tick decodes at most one page.
            timer_Cache.Start();
            SetBarLocSize();
            // LoadSetting runs after the first page is shown, so a saved mode reloads the page
            // once more. The saved zoom takes effect on the next LoadImage.
            LoadSetting();

            // Timer initialize
            _timerPlay.Tick += new EventHandler(_timerPlay_Tick);
            _timerReverse.Tick += new EventHandler(_timerReverse_Tick);
        }
        /// <summary>
        /// 視窗失去焦點時，如果視窗是最大化，則自動最小化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_Deactivate(object sender, EventArgs e) {
            // Only a maximized, full-screen style window minimizes on losing focus; a normal
            // window is left as it is.
            if (this.WindowState == FormWindowState.Maximized) {
                this.WindowState = FormWindowState.Minimized;
            }
        }
        /// <summary>
        /// 當按下滑鼠時，影像開始拖曳能力
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Image_MouseDown(object sender, MouseEventArgs e) {
            // Screen coordinates are kept because the picture itself moves during a drag, and
            // pic_Main, pic_Sub and the panel all feed the same anchor.
            _imageDrag = true;
            _imageMouse = ((Control)sender).PointToScreen(e.Location);
        }
        /// <summary>
        /// 當放開滑鼠時，影像結束拖曳能力
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Image_MouseUp(object sender, MouseEventArgs e) {
            _imageDrag = false;
        }
        /// <summary>
        /// 當滑鼠進入影像上時，自動隱藏游標
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Image_MouseMove(object sender, MouseEventArgs e) {
            // Converted to screen coordinates so the drag delta is the same whichever control
            // raised the event.
            Point p = ((Control)sender).PointToScreen(e.Location);
            // Hiding applies only when maximized; Image_MouseLeave shows the cursor again.
            if (this.WindowState == FormWindowState.Maximized) {
                this.CursorHide = true;
            }
            // The picture follows the mouse, and the anchor moves to the new point so each move
            // applies only its own delta. From (100,100) to (90,105), ImageDrag(-10,5) shifts the
            // picture 10 px left and 5 px down.
            if (_imageDrag) { this.ImageDrag(p.X - _imageMouse.X, p.Y - _imageMouse.Y); this._imageMouse = p; }

            // The rectangle matches SetBarLocSize: 20 px in, 90 px above the panel bottom,
            // converted to screen space to compare with the mouse point.
            if (uiSetting.BarChecked) {
                this.AutoShowBar(p, this.panel_Image.RectangleToScreen(new Rectangle(new Point(20, this.panel_Image.Height - 90), this.pic_BarBack.Size)));
            }
        }
        /// <summary>
        /// 當游標離開視窗後，游標自動顯形
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Image_MouseLeave(object sender, EventArgs e) {
            // Leaving ends any drag, because the matching MouseUp may never arrive here.
            _imageDrag = false;
            this.CursorHide = false;
        }
        /// <summary>
        /// 快速鍵
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_KeyDown(object sender, KeyEventArgs e) {
            // Page keys go through the ImageNumNow setter, so they clamp at the ends and pause
            // playback there.
            switch (e.KeyCode) {
                // Escape quits the whole application, which also runs FormClosing and saves the
                // settings.
                case Keys.Escape: Application.Exit(); return;
                // With 10 files at page 9, the setter receives 10, keeps 9 and pauses playback.
                case Keys.Next: LoadImage(ImageNumNow = ImageNumNow + 1); return; // "Page Down"
                case Keys.Prior: LoadImage(ImageNumNow = ImageNumNow - 1); return; // "Page Up"
                case Keys.Home: ImageNumNow = 0; LoadImage(ImageNumNow); return;
                // With no files this assigns -1, which the setter turns into 0, and LoadImage then
                // does nothing.
                case Keys.End: ImageNumNow = _files.Length - 1; LoadImage(ImageNumNow); return;
                // Arrow steps are _distanceX and _distanceY, a share of the panel size set by
                // SetDistance.
                case Keys.Up: ImageUp(_distanceY); return;
                case Keys.Down: ImageDown(_distanceY); return;
                case Keys.Left: ImageLeft(_distanceX); return;
                case Keys.Right: ImageRight(_distanceX); return;
                case Keys.Add:
                // Zoom multiplies by _perZoom on each press; with 2 it goes 1, 2, 4. Minus divides
                // by the same factor. The zoom persists across pages until a fit mode resets it to
                // 1.
                case Keys.Oemplus: _ratioZoom *= _perZoom; LoadImage(ImageNumNow); return;
                case Keys.Subtract:
                case Keys.OemMinus: _ratioZoom *= 1 / _perZoom; LoadImage(ImageNumNow); return;
                case Keys.W: FitWidth_Click(null, null); return;
                case Keys.H: FitHeight_Click(null, null); return;
                // Resets only the zoom and keeps the current fit mode.
                case Keys.NumPad0: _ratioZoom = 1; LoadImage(ImageNumNow); return;
                // Moving by the whole picture height always reaches the edge, because each move
                // snaps to its limit. The keypad thus jumps to edges and corners in the layout of
                // its keys, with 5 centering both ways.
                case Keys.NumPad8: ImageUp(pic_Main.Height); ImageXMiddle(); return;
                case Keys.NumPad2: ImageDown(pic_Main.Height); ImageXMiddle(); return;
                case Keys.NumPad4: ImageLeft(pic_Main.Width); ImageYMiddle(); return;
                case Keys.NumPad6: ImageRight(pic_Main.Width); ImageYMiddle(); return;
                case Keys.NumPad7: ImageUp(pic_Main.Height); ImageLeft(pic_Main.Width); return;
                case Keys.NumPad9: ImageUp(pic_Main.Height); ImageRight(pic_Main.Width); return;
                case Keys.NumPad1: ImageDown(pic_Main.Height); ImageLeft(pic_Main.Width); return;
                case Keys.NumPad3: ImageDown(pic_Main.Height); ImageRight(pic_Main.Width); return;
                case Keys.NumPad5: ImageXMiddle(); ImageYMiddle(); return;
                case Keys.Z: Reverse_Click(null, null); return;
                // Toggles between pause and the remembered mode. From Play, Space stores Play and
                // pauses, and the next Space resumes Play. When the stored mode is itself Pause,
                // the assignment changes nothing.
                case Keys.Space: if (PlayerStatus == PlayMode.Pause) { PlayerStatus = _prePlayerStatus; _prePlayerStatus = PlayMode.Pause; } else { _prePlayerStatus = PlayerStatus; PlayerStatus = PlayMode.Pause; }  return;
                case Keys.X: Pause_Click(null, null); return;
                case Keys.V: Rewind_Click(null, null); return;
                case Keys.C: Play_Click(null, null); return;
                case Keys.S: Stop_Click(null, null); return;
                case Keys.T:
                case Keys.U:
                case Keys.Y: return;
            }
        }
        /// <summary>
        /// 長寬改變時，實時重新載入影像
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_SizeChanged(object sender, EventArgs e) {
            // The panel sits under the top toolbar and stops at the play control bar, so the
            // picture area excludes both strips.
            panel_Image.Location = new Point(0, toolStrip1.Bottom);
            panel_Image.Size = new Size(this.ClientSize.Width, this.toolStrip_PlayCtrlBar.Top - panel_Image.Top);
            SetDistance();
            SetBarLocSize();
            LoadImage(ImageNumNow);
        }
        /// <summary>
        /// 關閉視窗時，儲存設定檔
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e) {
            // Timers stop before the settings are saved so no tick loads a page while the form
            // closes.
            timer_Cache.Stop();
            _timerPlay.Stop();
            _timerReverse.Stop();
            SaveSetting();
        }
        /// <summary>
        /// Blank text, including the reset done by the worker, starts nothing, so clearing the
        /// label does not loop.
        /// </summary>
        private void lbl_Status_TextChanged(object sender, EventArgs e) {
            if (!String.IsNullOrWhiteSpace(lbl_Status.Text)) {
                lbl_Status.Visible = true;
                // The previous worker is cancelled so it does not hide the label early; only the
                // newest text gets the full 500 ms.
                if (statusTimer != null) {
                    statusTimer.CancelAsync();
                    statusTimer.Dispose();
                }
                statusTimer = new BackgroundWorker();
                statusTimer.WorkerSupportsCancellation = true;
                statusTimer.WorkerReportsProgress = true;
                statusTimer.DoWork += new DoWorkEventHandler((doWorkSender, doWorkArgs) => {
                    Thread.Sleep(500);
                    if ((doWorkSender as BackgroundWorker).CancellationPending) {
                        doWorkArgs.Cancel = true;
                    } else (doWorkSender as BackgroundWorker).ReportProgress(100);
                });
                // ProgressChanged is raised on the thread that started the worker, here the UI
                // thread, so the label can be changed directly.
                statusTimer.ProgressChanged += new ProgressChangedEventHandler((progressSender, progressArgs) => {
                    lbl_Status.Visible = false;
                    lbl_Status.Text = "";
                });
                statusTimer.RunWorkerAsync();
            }
        }
        /// <summary>
        /// 自動清理影像快取區
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_Cache_Tick(object sender, EventArgs e) {
            // Two phases: drop cached pages outside the keep windows, then decode at most one
            // missing page inside them. With page 10, backward 2, forward 3 and the door at 0,
            // pages 8 to 13 and 0 to 3 are kept.
            int imageBackward = uiSetting.CacheBackward, imageForward = uiSetting.CacheForward;
            // Must hold 2*(forward+backward) entries plus one each for the first and last pages
            // when they are checked; the fill loops write that many slots without checking the
            // length.
            int[] nums = new int[uiSetting.CachePoolLength];
            int i = 0;
            // A fresh key array is taken each pass because removing from a Dictionary while
            // enumerating its keys would throw. i advances only past kept keys.
            while (i < _imageCache.Keys.Count) {
                int del = _imageCache.Keys.ToArray()[i];
                // A page is dropped only when it is not a pinned first or last page and lies
                // outside both the window around the current page and the window around the door.
                if ((!uiSetting.FirstChecked || del != 0) && (!uiSetting.LastChecked || del != _files.Length - 1) && (del < ImageNumNow - imageBackward || del > ImageNumNow + imageForward) && (del < _AnywhereDoor - imageBackward || del > _AnywhereDoor + imageForward)) {
                    Image img = _imageCache[del];
                    _imageCache.Remove(del);
                    // Disposed after removal so the decoded bitmap memory is released at once. The
                    // current page stays in its own window and is never dropped here.
                    img.Dispose();
                } else {
                    i++;
                }
            }

            i = 0;
            for (int j = 0; j < nums.Length; j++) {
                // -1 marks unused slots, which the range check below skips.
                nums[j] = -1;
            }

            // Forward and backward slots alternate between the current page and the door, nearest
            // first. With forward 2 and backward 1 the order is N+1, D+1, N+2, D+2, N-1, D-1, so
            // the closest pages are decoded first.
            for (int j = 1; j <= imageForward; j++) {
                nums[i++] = ImageNumNow + j;
                nums[i++] = _AnywhereDoor + j;
            }
            for (int j = 1; j <= imageBackward; j++) {
                nums[i++] = ImageNumNow - j;
                nums[i++] = _AnywhereDoor - j;
            }
            if (uiSetting.FirstChecked) {
                nums[i++] = 0;
            }
            if (uiSetting.LastChecked) {
                nums[i++] = _files.Length - 1;
            }
            for (i = 0; i < nums.Length; i++) {
                // Already cached pages are skipped so the loop reaches the first page still
                // missing.
                if (_imageCache.ContainsKey(nums[i])) continue;
                if (nums[i] >= 0 && nums[i] < _files.Length) {
                    try {
                        _imageCache.Add(nums[i], ImageFromFile(_files[nums[i]]));
                    } catch (OutOfMemoryException ome) {
                        // Out of memory adds a note to the title, appends the message and the
                        // private memory size to error.log in the working directory, and slows the
                        // timer by 100 ms. Each further failure slows it again, and the break
                        // below still ends the tick.
                        long privateMemory = Process.GetCurrentProcess().PrivateMemorySize64;
                        this.Text += Txt("cacheFull", "(Cache Full)");
                        File.AppendAllText("error.log", String.Format("-----\n{0}\n{1}\n-----\n", ome.Message, privateMemory));
                        _imageCache.Remove(nums[i]);
                        this.timer_Cache.Interval += 100;
                    } catch (Exception) {
                        // A page that is gone or cannot be decoded stays out of the cache, where
                        // LoadImage shows the error image for it, and the next missing page is
                        // tried.
                        continue;
                    }
                    // Stops after one decode, so each tick does at most one file read.
                    break;
                }
            }
        }
        /// <summary>
        /// Stepping through the setter stops Reverse at page 0, where the setter pauses.
        /// </summary>
        private void _timerReverse_Tick(object sender,EventArgs e) {
            this.LoadImage(ImageNumNow = ImageNumNow -1);
        }

        /// <summary>
        /// At the last page the setter pauses playback, which stops this timer.
        /// </summary>
        private void _timerPlay_Tick(object sender, EventArgs e) {
            this.LoadImage(ImageNumNow = ImageNumNow + 1);
        }
        #region 選單元件
        /// <summary>
        /// 選取檔案
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void selectFile_Click(object sender, EventArgs e) {
            // The dialog starts in the current folder; a chosen file loads its whole folder with
            // that file as the current page.
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = this.Txt("dialog_SelectFile", "Select File");
            dialog.Multiselect = false;
            dialog.InitialDirectory = this._currentPath;
            // Detached while the modal dialog has focus, so a maximized viewer is not minimized
            // when the dialog opens.
            this.Deactivate -= new EventHandler(Form1_Deactivate);
            if (dialog.ShowDialog() == DialogResult.OK) {
                this.LoadFile(dialog.FileName);
            }
            this.Deactivate += new EventHandler(Form1_Deactivate);
        }
        /// <summary>
        /// 以寬度縮放影像點選可轉換模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FitWidth_Click(object sender, EventArgs e) {
            // Any fit choice resets zoom to 1 before reloading the page.
            _ratioZoom = 1;
            if (_sizeMode != SizeMode.FitWidth) {
                _sizeMode = SizeMode.FitWidth;
            }
            LoadImage(ImageNumNow);
        }
        /// <summary>
        /// 以高度縮放影像點選可轉換模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FitHeight_Click(object sender, EventArgs e) {
            _ratioZoom = 1;
            if (_sizeMode != SizeMode.FitHeight) {
                _sizeMode = SizeMode.FitHeight;
            }
            LoadImage(ImageNumNow);
        }
        /// <summary>
        /// 以原始大小顯示影像並點選可轉換模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Original_Click(object sender, EventArgs e) {
            _ratioZoom = 1;
            if (_sizeMode != SizeMode.Original) {
                _sizeMode = SizeMode.Original;
            }
            LoadImage(ImageNumNow);
        }
        /// <summary>
        /// 設定雙頁面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DoublePageRight_Click(object sender, EventArgs e) {
            // Both spread handlers toggle the same pic_Sub, so choosing the other direction while
            // a spread is shown closes it. CacheMinimum is 1 while two pages are shown and 0
            // otherwise.
            if (pic_Sub.Visible) {
                uiSetting.CacheMinimum = 0;
                pic_Sub.Image = null;
                pic_Sub.Visible = false;
                LoadImage(ImageNumNow);
            } else {
                // With _rightFlip the second box shows the previous page to the right of the
                // current one; the left variant shows the next page there.
                _rightFlip = true;
                uiSetting.CacheMinimum = 1;
                pic_Sub.Visible = true;
                LoadImage(ImageNumNow);
            }
        }
        /// <summary>
        /// 設定雙頁面左開可以顯示影像
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DoublePageLeft_Click(object sender, EventArgs e) {
            if (pic_Sub.Visible) {
                uiSetting.CacheMinimum = 0;
                pic_Sub.Image = null;
                pic_Sub.Visible = false;
                LoadImage(ImageNumNow);
            } else {
                _rightFlip = false;
                uiSetting.CacheMinimum = 1;
                pic_Sub.Visible = true;
                LoadImage(ImageNumNow);
            }
        }
        /// <summary>
        /// 設定為全螢幕模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FullScreen_Click(object sender, EventArgs e) {
            FullScreen();
        }
        /// <summary>
        /// 開啟顯示設定視窗
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void property_Click(object sender, EventArgs e) {
            // The same button opens and closes the settings panel; closing goes through
            // btn_OK_Click to hand focus back to the form.
            if (uiSetting.Visible) {
                btn_OK_Click(sender, e);
            } else {
                // The panel is given the current font's name and size each time it opens.
                uiSetting.FontInformation = $"{Txt("fontName", "Font Name: ")}{this.Font.FontFamily.Name}\n{Txt("fontSize", "Font Size: ")}{this.Font.Size.ToString()}";
                uiSetting.Visible = true;
                uiSetting.Enabled = true;
            }
        }
        /// <summary>
        /// 開啟關於視窗
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Info_Click(object sender, EventArgs e) {
            // A non-modal window built in code; it is not kept in a field and lives until the user
            // closes it.
            Form information = new Form();
            RichTextBox infoText = new RichTextBox();
            information.Size = new System.Drawing.Size(640, 480);
            information.Text = Txt("dialog_Info","Information");
            information.Icon = this.Icon;
            information.Controls.Add(infoText);
            infoText.Dock = DockStyle.Fill;
            infoText.Font = this.Font;
            infoText.ReadOnly = true;
            infoText.AppendText(this.Txt("AppName", "SydeLix ComiX Viewer"));
            infoText.SelectionAlignment = HorizontalAlignment.Center;
            infoText.AppendText("\n" + this.Txt("AppDescript", "A simply image viewer suit for reading comic."));
            infoText.AppendText("\n\n" + this.Txt("AppVer", "Version: ") );
            infoText.AppendText("\n" + this.Txt("AppAuthor", "\nAuthor: SydeLix feat. Jane Doe") + "\n");
            infoText.SelectionAlignment = HorizontalAlignment.Left;
            infoText.AppendText("\n" + this.Txt("AppUsage", "Usage: "));
            infoText.SelectionStart = 0;
            // Show returns at once, so the Deactivate handler is put back when the window closes
            // rather than after Show.
            information.FormClosed += new FormClosedEventHandler((closedSender, closedArgs) => this.Deactivate += new EventHandler(Form1_Deactivate));
            this.Deactivate -= new EventHandler(Form1_Deactivate);
            information.Show();
        }
        #endregion
        private void selectFolderToolStripMenuItem_Click(object sender, EventArgs e) {
            // A chosen folder replaces the file list, and its first page is shown.
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = this.Txt("dialog_SelectFolder", "Select folder");
            dialog.SelectedPath = this._currentPath;
            this.Deactivate -= new EventHandler(Form1_Deactivate);
            if (dialog.ShowDialog() == DialogResult.OK) {
                this.LoadFolder(dialog.SelectedPath);
            }
            this.Deactivate += new EventHandler(Form1_Deactivate);
        }

        /// <summary>
        /// Siblings come from the parent's GetDirectories. The loop starts at 1 because the first
        /// sibling has no previous one. The match is an exact string compare against _currentPath,
        /// so a differently written path finds nothing and nothing happens.
        /// </summary>
        private void previousFolderToolStripMenuItem_Click(object sender, EventArgs e) {
            if (!String.IsNullOrWhiteSpace(_currentPath)) {
                try {
                    if (Directory.GetParent(_currentPath) != null) {
                        DirectoryInfo[] dirs = Directory.GetParent(_currentPath).GetDirectories();
                        for (int i = 1; i < dirs.Length; i++) {
                            if (dirs[i].FullName == _currentPath) {
                                this.LoadFolder(dirs[--i].FullName);
                                break;
                            }
                        }
                    }
                }
                // 當路徑讀取無法取得存取權限時，更新路徑到前一個目錄。
                catch (UnauthorizedAccessException) {
                    lbl_Status.Text = "UnauthorizedAccess: \"" + _currentPath + "\"";
                    previousFolderToolStripMenuItem_Click(sender, e);
                }
            }
        }

        private void nextFolderToolStripMenuItem_Click(object sender, EventArgs e) {
            if (!String.IsNullOrWhiteSpace(_currentPath)) {
                try {
                    if (Directory.GetParent(_currentPath) != null) {
                        DirectoryInfo[] dirs = Directory.GetParent(_currentPath).GetDirectories();
                        // Stops one short of the end because the last sibling has no next one.
                        for (int i = 0; i < dirs.Length - 1; i++) {
                            if (dirs[i].FullName == _currentPath) {
                                this.LoadFolder(dirs[++i].FullName);
                                break;
                            }
                        }
                    }
                }
                // 當路徑讀取無法取得存取權限時，更新路徑到下一個目錄。
                catch (UnauthorizedAccessException) {
                    lbl_Status.Text = "UnauthorizedAccess: \"" + _currentPath + "\"";
                    nextFolderToolStripMenuItem_Click(sender, e);
                }
            }
        }
        private void parentFolderToolStripMenuItem_Click(object sender, EventArgs e) {
            if (!String.IsNullOrWhiteSpace(_currentPath)) {
                try {
                    if (Directory.GetParent(_currentPath) != null) {
                        this.LoadFolder(Directory.GetParent(_currentPath).FullName);
                    }
                }
                // 當路徑讀取無法取得存取權限時，更新路徑到前一個目錄。
                catch (UnauthorizedAccessException) {
                    lbl_Status.Text = "UnauthorizedAccess: \"" + _currentPath + "\"";
                    previousFolderToolStripMenuItem_Click(sender, e);
                }
            }
        }

        private void jumpToChildFolderToolStripMenuItem_Click(object sender, EventArgs e) {
            if (!String.IsNullOrWhiteSpace(_currentPath)) {
                try {
                    // The first child in the order the file system returns them is opened; a
                    // folder with no children does nothing.
                    string[] dirs = Directory.GetDirectories(_currentPath);
                    if (dirs.Length > 0) {
                        this.LoadFolder(dirs[0]);
                    }
                }
                // 當路徑讀取無法取得存取權限時，更新路徑到前一個目錄。
                catch (UnauthorizedAccessException) {
                    lbl_Status.Text = "UnauthorizedAccess: \"" + _currentPath + "\"";
                    previousFolderToolStripMenuItem_Click(sender, e);
                }
            }
        }

        private void registryToolStripMenuItem_Click(object sender, EventArgs e) {
            try {
                // Adds a verb for all file types under HKEY_CLASSES_ROOT. It fails without write
                // access there, and any failure, including a missing shell key, ends in the error
                // box.
                using (RegistryKey reg = Registry.ClassesRoot.OpenSubKey("*\\shell", true)) {
                    // The verb name comes from Txt, so unregistering must run with the same
                    // language strings to find the key again.
                    using (RegistryKey reg_fold = reg.CreateSubKey(Txt("AppName", "SydeLix ComiX Viewer"))) {
                        using (RegistryKey reg_com = reg_fold.CreateSubKey("command")) {
                            // %1 is quoted so a path with spaces arrives as one argument; the
                            // constructor's fallback covers launches where it did not.
                            reg_com.SetValue(string.Empty, string.Format("\"{0}\" \"%1\"", Application.ExecutablePath));
                        };
                    };
                }
                // Detached while the message box holds focus and added back once it closes.
                Deactivate -= new EventHandler(Form1_Deactivate);
                if (MessageBox.Show("Success!", "Success!", MessageBoxButtons.OK) == DialogResult.OK)
                    Deactivate += new EventHandler(Form1_Deactivate);
            } catch (Exception ex) {
                Deactivate -= new EventHandler(Form1_Deactivate);
                if (MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK) != DialogResult.Cancel)
                    Deactivate += new EventHandler(Form1_Deactivate);
            }
        }

        private void unregistryToolStripMenuItem_Click(object sender, EventArgs e) {
            try {
                using (RegistryKey reg = Registry.ClassesRoot.OpenSubKey("*\\shell", true)) {
                    // Removes the whole verb key; deleting a key that does not exist throws and
                    // shows the error box.
                    reg.DeleteSubKeyTree(Txt("AppName", "SydeLix ComiX Viewer"));
                };
                Deactivate -= new EventHandler(Form1_Deactivate);
                if (MessageBox.Show("Success!", "Success!", MessageBoxButtons.OK) == DialogResult.OK)
                    Deactivate += new EventHandler(Form1_Deactivate);
            } catch (Exception ex) {
                Deactivate -= new EventHandler(Form1_Deactivate);
                if (MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK) != DialogResult.Cancel)
                    Deactivate += new EventHandler(Form1_Deactivate);
            }
        }

        private void importPanoramaToolStripMenuItem_Click(object sender, EventArgs e) {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = this.Txt("dialog_SelectPanorama", "Select Panorama folder");
            dialog.SelectedPath = this._currentPath;
            this.Deactivate -= new EventHandler(Form1_Deactivate);
            if (dialog.ShowDialog() == DialogResult.OK) {
                // The folder is listed and sorted with the same rules as a normal folder load.
                string[] files = this.SortFileName(this.GetFiles(dialog.SelectedPath));
                // A folder without images has no first file to take the folder from, so no
                // settings file is looked for.
                String settingPath = files.Length > 0 ? Path.GetDirectoryName(files[0]) + @"\Setting.ini" : null;
                if (System.IO.File.Exists(settingPath)) {
                    // Each line is read as ID, X, Y, Time and Tip, separated by commas.
                    IEnumerable<string> lines = System.IO.File.ReadLines(settingPath);
                    DataTable dataSetting = new DataTable();
                    int maxId = 0;
                    dataSetting.Columns.AddRange(new DataColumn[] {
                                    new DataColumn("ID", typeof(Int32)),
                                    new DataColumn("X", typeof(Int32)),
                                    new DataColumn("Y", typeof(Int32)),
                                    new DataColumn("Time", typeof(Double)),
                                    new DataColumn("Tip", typeof(string))
                    });
                    foreach (string line in lines) {
                        string[] fields = line.Split(',');
                        // Lines with fewer than five fields are skipped.
                        if (fields.Length >= 5) {
                            // Commas inside the tip split it into extra fields, which are joined
                            // back into field 4; "3,10,20,1.5,a,b" gives the tip "a,b".
                            if (fields.Length > 5) {
                                for (int i = 5; i < fields.Length; i++) {
                                    fields[4] += "," + fields[i];
                                }
                            }
                            dataSetting.Rows.Add(
                                Convert.ToInt32(fields[0]),
                                Convert.ToInt32(fields[1]),
                                Convert.ToInt32(fields[2]),
                                Convert.ToDouble(fields[3]),
                                fields[4]
                            );
                        }
                    }
                    if (dataSetting.Rows.Count > 0) {
                        // One past the highest ID gives the array length; IDs 0 and 2 give 3
                        // slots.
                        maxId = Convert.ToInt32(dataSetting.Compute("max(ID)", "")) + 1;
                        _pointVSTime = new Dictionary<Point, int>[maxId];
                        for (int i = 0; i < maxId; i++) {
                            _pointVSTime[i] = new Dictionary<Point, int>();
                        }
                        foreach (DataRow dr in dataSetting.Rows) {
                            int id = Convert.ToInt32(dr["ID"]);
                            int x = Convert.ToInt32(dr["X"]);
                            int y = Convert.ToInt32(dr["Y"]);
                            double time = Convert.ToDouble(dr["Time"]);
                            string tip = dr["Tip"].ToString();
                        }
                    }
                }
            }
            this.Deactivate += new EventHandler(Form1_Deactivate);
        }

        private void setAnywhereDoorToolStripMenuItem_Click(object sender, EventArgs e) {
            // Remembers the current index so the jump handler and the cache can use it.
            this._AnywhereDoor = this._imageNumNow;
        }

        private void jumpToAnywhereDoorToolStripMenuItem_Click(object sender, EventArgs e) {
            // Jumping swaps the two positions, so repeated jumps go back and forth. From page 5
            // with the door at 20, one jump shows 20 and moves the door to 5. The setter clamps a
            // door index beyond a shorter list.
            int back = this.ImageNumNow;
            this.LoadImage(ImageNumNow = this._AnywhereDoor);
            this._AnywhereDoor = back;
        }

        private void showSiblingFoldersToolStripMenuItem_Click(object sender, EventArgs e) {
            if (!String.IsNullOrWhiteSpace(_currentPath)) {
                if (Directory.GetParent(_currentPath) != null) {
                    Form list = new Form();
                    DataGridView view_List = new DataGridView();

                    // The same sibling list the previous and next folder steps use is shown here.
                    DirectoryInfo[] dirs = Directory.GetParent(_currentPath).GetDirectories();
                    int currentDirNum = 0;
                    // Starts at 1, so a current folder that is first or not found keeps row 0.
                    for (int i = 1; i < dirs.Length; i++) {
                        if (dirs[i].FullName == _currentPath) {
                            currentDirNum = i;
                            break;
                        }
                    }

                    list.Size = new Size(640, 480);
                    list.Text = this.Txt("dialog_List", "File List");
                    list.Controls.Add(view_List);
                    list.Icon = this.Icon;
                    list.TopMost = true;
                    view_List.ScrollBars = ScrollBars.Both;
                    // view_List
                    view_List.Columns.Add("Path", "Path");
                    view_List.Dock = DockStyle.Fill;
                    view_List.Columns["Path"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    view_List.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    view_List.AllowUserToAddRows = false;
                    view_List.AllowUserToDeleteRows = false;
                    view_List.ReadOnly = true;

                    foreach (DirectoryInfo dir in dirs) {
                        view_List.Rows.Add(dir.FullName);
                    }
                    // Any other selection is moved back to the current folder's row, so the list
                    // is for viewing only.
                    view_List.SelectionChanged += new EventHandler((eventSender, eventArgs) => {
                        if (view_List != null) {
                            if ((view_List.Rows.Count > currentDirNum) && view_List.CurrentRow != null && (view_List.CurrentRow.Index != currentDirNum)) {
                                view_List.Rows[currentDirNum].Selected = true;
                                view_List.CurrentRow.Selected = false;
                            }
                        }
                    });

                    list.FormClosed += new FormClosedEventHandler((closedSender, closedArgs) => this.Deactivate += new EventHandler(Form1_Deactivate));
                    this.Deactivate -= new EventHandler(Form1_Deactivate);
                    list.Show();
                }
            }
        }

        private void showFileListToolStripMenuItem_Click(object sender, EventArgs e) {
            // Form1 stays hidden while the browser window is open and is shown again when it
            // closes.
            Browser browser = new Browser(this);
            browser.Font = this.Font;
            browser.FormClosed += new FormClosedEventHandler((closedSender, closedArgs) =>{
                this.Deactivate += new EventHandler(Form1_Deactivate);
                this.Show();
            });
            this.Deactivate -= new EventHandler(Form1_Deactivate);
            this.Hide();
            browser.Show();
        }

        /// <summary>
        /// In full screen the play bar hides once the mouse leaves it; AutoShowBar brings it back
        /// near the panel bottom.
        /// </summary>
        private void toolStrip_PlayCtrlBar_MouseLeave(object sender, EventArgs e) {
            if (this.WindowState == FormWindowState.Maximized) {
                this.toolStrip_PlayCtrlBar.Visible = false;
            }
        }
        private void toolStrip_PlayCtrlBar_VisibleChanged(object sender, EventArgs e) {
            // The panel stretches to the form bottom when the bar hides and stops at the bar when
            // it shows.
            panel_Image.Size = new Size(this.ClientSize.Width, this.toolStrip_PlayCtrlBar.Visible ? this.toolStrip_PlayCtrlBar.Top - panel_Image.Top : this.ClientSize.Height - panel_Image.Top);
            SetDistance();
            // Fit-height pages must be rescaled to the new height. Other modes keep their size and
            // only shift by the bar height within the recomputed limits, keeping the bottom part
            // of the page in view.
            if (_sizeMode == SizeMode.FitHeight) {
                this.LoadImage(ImageNumNow);
            } else {
                _imageTop = this.panel_Image.ClientSize.Height - this.pic_Main.Height;
                _imageLeft = this.panel_Image.ClientSize.Width - this.pic_Main.Width;
                // A visible second page widens the spread, so the left limit moves further by its
                // width.
                if (pic_Sub.Visible) _imageLeft -= pic_Sub.Width;
                if (this.toolStrip_PlayCtrlBar.Visible) {
                    ImageDown(this.toolStrip_PlayCtrlBar.Height);
                } else {
                    ImageUp(this.toolStrip_PlayCtrlBar.Height);
                }
            }
        }

        private void PreFrame_Click(object sender, EventArgs e) {
            // Going below page 0 is clamped by the setter, which also pauses playback.
            this.LoadImage(ImageNumNow = ImageNumNow - 1);
        }

        private void Reverse_Click(object sender, EventArgs e) {
            this.PlayerStatus = PlayMode.Reverse;
        }

        private void Pause_Click(object sender, EventArgs e) {
            this.PlayerStatus = PlayMode.Pause;
        }

        private void Play_Click(object sender, EventArgs e) {
            this.PlayerStatus = PlayMode.Play;
        }

        private void Rewind_Click(object sender, EventArgs e) {
            // The ratio grows on every click, and the setter re-applies Rewind even when it is
            // already active, so each click speeds it up.
            this._rewindRatio *= this.uiSetting.RewindRatio;
            this.PlayerStatus = PlayMode.Rewind;
        }

        private void NextFrame_Click(object sender, EventArgs e) {
            this.LoadImage(ImageNumNow = ImageNumNow + 1);
        }

        private void Stop_Click(object sender, EventArgs e) {
            // Pauses first so no timer tick moves the index after the jump to page 0.
            this.PlayerStatus = PlayMode.Pause;
            this.LoadImage(ImageNumNow = 0);
        }
        private void num_RatioX_ValueChanged(object sender, EventArgs e) {
            _ratioX = uiSetting.RatioX;
            // Both X and Y step sizes are recomputed from the panel size whenever the ratio
            // changes.
            _distanceX = Convert.ToInt32(panel_Image.ClientSize.Width * _ratioX);
        }

        private void num_RatioY_ValueChanged(object sender, EventArgs e) {
            _ratioY = uiSetting.RatioY;
            _distanceY = Convert.ToInt32(panel_Image.ClientSize.Height * _ratioY);
        }

        private void num_RatioZoom_ValueChanged(object sender, EventArgs e) {
            // Only the factor is stored; the zoom keys apply it on the next press.
            _perZoom = uiSetting.RatioZoom;
        }

        private void check_Bar_CheckedChanged(object sender, EventArgs e) {
            // The bar is placed first so it appears at the current panel size when made visible.
            SetBarLocSize();
            pic_BarFront.Visible = uiSetting.BarChecked;
            pic_BarBack.Visible = uiSetting.BarChecked;
            toolStrip_PlayCtrlBar.Visible = uiSetting.BarChecked;
        }

        private void btn_Font_Click(object sender, EventArgs e) {
            FontDialog fontDialog = new FontDialog();
            if (fontDialog.ShowDialog() == DialogResult.OK) {
                // SetFont also relayouts the form through Form1_SizeChanged.
                SetFont(fontDialog.Font);
            }
        }

        private void btn_OK_Click(object sender, EventArgs e) {
            uiSetting.Enabled = false;
            uiSetting.Visible = false;
            // The keys go to Form1_KeyDown again, not to the hidden panel's last focused control:
            // taken out and put back over the page, the panel is no longer the form's active
            // control, which Mono would focus again whenever the form is activated.
            panel_Image.Controls.Remove(uiSetting);
            panel_Image.Controls.Add(uiSetting);
            // Added controls go to the back of the z-order; index 0 brings the panel back to the
            // front, over the pictures, for the next time it is shown.
            panel_Image.Controls.SetChildIndex(uiSetting, 0);
            this.Focus();
        }

        private void pic_Bar_MouseDown(object sender, MouseEventArgs e) {
            _scrolling = true;
            // The front bar jumps to the press point at once for feedback; the page itself changes
            // only when the mouse moves.
            this.pic_BarFront.Width = (e.X>=0)? e.X:0;
        }

        private void pic_Bar_MouseUp(object sender, MouseEventArgs e) {
            _scrolling = false;
        }

        private void pic_Bar_MouseLeave(object sender, EventArgs e) {
            // Leaving the bar ends scrolling and hides both bars; Refresh repaints them
            // immediately.
            _scrolling = false;
            this.pic_BarBack.Visible = false;
            this.pic_BarFront.Visible = false;
            this.pic_BarFront.Refresh();
            this.pic_BarBack.Refresh();
        }

        private void pic_Bar_MouseMove(object sender, MouseEventArgs e) {
            this._mouseP = e.Location;
            if (_scrolling) {
                // The press captures the mouse, so X can fall outside the bar and is clamped. With
                // a 500 px bar and 40 files, X 250 gives page 20.
                int page = e.X * _files.Length / this.pic_BarBack.Width;
                if (page < 0) { page = 0; } else if (page >= _files.Length) { page = _files.Length - 1; }
                // Writing the field skips the setter, so scrubbing does not pause playback; the
                // clamp above keeps the index in range when files exist.
                if (page != _imageNumNow) this.LoadImage(_imageNumNow = page);
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// 載入設定檔
        /// </summary>
        private void LoadSetting() {
            // 如果不是初次啟動，則讀入屬性設定檔
            if (Properties.Settings.Default.FirstLaunch == false) {
                // Reads saved settings only after the first launch; the first launch just clears
                // the flag, which SaveSetting stores on close.
                Properties.Settings setting = Properties.Settings.Default;

                uiSetting.LoadProperties();

                if (setting.Font != null) {
                    this.SetFont(setting.Font);
                }
                // The fit handlers reload the page and reset zoom to 1, so the saved zoom is
                // restored after them.
                switch ((SizeMode)setting.Mode) {
                    case SizeMode.FitHeight: this.FitHeight_Click(null, null); break;
                    case SizeMode.FitWidth: this.FitWidth_Click(null, null); break;
                    case SizeMode.Original: this.Original_Click(null, null); break;
                }
                uiSetting.SelectedSortOption = (UISetting.SortOption)setting.SortOption;
                uiSetting.FullScreenChecked = setting.Fullscreen;
                // Full screen is entered only from a normal window, since FullScreen toggles on
                // WindowState.
                if (this.WindowState == FormWindowState.Normal && setting.Fullscreen == true)
                    this.FullScreen_Click(null, null);
                _ratioZoom = setting.ZoomRatio;
            }
                // 如果是初次啟動，則初始化屬性設定檔
            else {
                Properties.Settings.Default.FirstLaunch = false;
            }
        }
        /// <summary>
        /// 儲存設定檔
        /// </summary>
        private void SaveSetting() {
            // Writes the font, fit mode and zoom, together with whatever uiSetting.SaveProperties
            // stores, and saves them all once.
            Properties.Settings setting = Properties.Settings.Default;

            uiSetting.SaveProperties();

            setting.Font = this.Font;
            setting.Mode = (int)this._sizeMode;
            setting.ZoomRatio = _ratioZoom;
            Properties.Settings.Default.Save();
        }
        /// <summary>
        /// 設定字型
        /// </summary>
        /// <param name="font">字型類別</param>
        private void SetFont(Font font) {
            // The font goes to the form, each top-level control and the settings panel, then the
            // layout is redone by calling the size handler with null arguments.
            this.Font = font;
            // 更新設計器內資料
            this.uiSetting.FontInformation = Txt("fontName","Font Name: ") + this.Font.FontFamily.Name + "\n" + Txt("fontSize","Font Size: ") + this.Font.Size.ToString();
            // 更新主畫面的字型
            foreach (Control control in this.Controls) {
                control.Font = this.Font;
            }
            // 更新工具類的字型
            this.uiSetting.GlobalFont = this.Font;
            this.Form1_SizeChanged(null, null);
        }

        /// <summary>
        /// 讀取目錄
        /// </summary>
        /// <param name="path"></param>
        public void LoadFolder(string path) {
            // The path is set before listing, which the folder-navigation retries rely on when
            // listing throws.
            _currentPath = path;
            _files = SortFileName(GetFiles(_currentPath));
            // Cache keys are indexes into the old list, so the cache must be cleared before a page
            // of the new list is shown.
            ClearCache();
            this.Text = _currentPath;
            LoadImage(ImageNumNow = 0);
            // The folder path shows in the status label for 500 ms.
            lbl_Status.Text = _currentPath;
        }

        /// <summary>
        /// 讀取檔案
        /// </summary>
        /// <param name="fileName"></param>
        public void LoadFile(string fileName) {
            int find = 0;
            _currentPath = Path.GetDirectoryName(fileName);
            _files = SortFileName(GetFiles(_currentPath));
            // Compares full paths, so a relative file name still finds its entry; an unmatched
            // name falls back to page 0.
            ImageNumNow = (find = Array.FindIndex(_files, file => file == Path.GetFullPath(fileName))) >= 0 ? find : 0;
            // Cleared after the index is set, as in LoadFolder, so no cached page from the old
            // list is shown.
            ClearCache();
            this.Text = _currentPath;
            LoadImage(ImageNumNow);
        }
        /// <summary>
        /// 取得影像檔案路徑
        /// </summary>
        /// <param name="dir">影像檔案所屬之目錄</param>
        /// <returns>影像檔案路徑容器</returns>
        private string[] GetFiles(string dir) {
            if (dir != string.Empty) {
                try {
                    // The test is a substring match on the lowercased full path rather than an
                    // extension check, so a name such as scan.jpeg.txt also passes.
                    IEnumerable<string> images = from file in Directory.EnumerateFiles(dir)
                                               where file.ToLower().Contains(".jpg") || file.ToLower().Contains(".gif") || file.ToLower().Contains(".jpeg") || file.ToLower().Contains(".png") || file.ToLower().Contains(".tiff") || file.ToLower().Contains(".bmp")
                                               select file;

                    return images.ToArray<string>();
                }
                catch {
                    // The exception is passed on unchanged; the constructor catches it, while
                    // other callers such as LoadFolder let it go up.
                    throw;
                }
            }
            // An empty folder string is refused with ArgumentException.
            throw new ArgumentException();
        }

        /// <summary>
        /// 從快取區中取得影像
        /// </summary>
        /// <param name="imageNum">影像編號</param>
        /// <returns>影像</returns>
        private Image LoadFromCache(int imageNum) {
            // A miss decodes synchronously. An index outside _files throws, which is how a spread
            // past either end of the list gets its error image in LoadImage.
            if (!_imageCache.ContainsKey(imageNum)) {
                _imageCache.Add(imageNum, ImageFromFile(_files[imageNum]));
            }
            return _imageCache[imageNum];
        }
        /// <summary>
        /// 讀取影像
        /// </summary>
        /// <param name="filePath">影像路徑</param>
        /// <returns>影像</returns>
        private Image ImageFromFile(string filePath) {
            // A missing file throws, so nothing is cached for it. LoadImage then falls into its
            // error branch.
            if (!File.Exists(filePath)) { throw new FileNotFoundException(); }
            // The file is read fully into memory so it is not locked while shown. The MemoryStream
            // is not disposed because Image.FromStream needs its stream for the whole life of the
            // image.
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read)) {
                byte[] data = new byte[fs.Length];
                fs.Read(data, 0, data.Length);
                MemoryStream ms = new MemoryStream(data);
                if (ms != null) {
                    return Image.FromStream(ms);
                }
            }
            return null;
        }
        /// <summary>
        /// 清理快取影像區
        /// </summary>
        private void ClearCache() {
            // The boxes let go of their images before the images are disposed, so they never paint
            // a disposed bitmap.
            pic_Main.Image = null;
            pic_Sub.Image = null;
            while (_imageCache.Count > 0) {
                // Removes from the end each pass because the collection cannot be changed while it
                // is enumerated.
                int del = _imageCache.Keys.Last();
                Image img = _imageCache[del];
                _imageCache.Remove(del);
                img.Dispose();
            }
        }
        /// <summary>
        /// 載入影像
        /// </summary>
        /// <param name="imageNum">影像編號</param>
        private void LoadImage(int imageNum) {
            // The cache timer is stopped so a tick cannot evict or decode while the page is
            // swapped. An index outside the list, including every index when _files is empty,
            // returns here with the timer left stopped until the next in-range call.
            timer_Cache.Stop();
            if (_files.Length > imageNum && imageNum >= 0) {
                string fileName = _files[imageNum];
                int posX = 0, posY = 0;
                int imageHeight, imageWidth, panelHeight = panel_Image.ClientSize.Height, panelWidth = panel_Image.ClientSize.Width;
                pic_Main.SuspendLayout();
                try {
                    pic_Main.Image = LoadFromCache(imageNum);
                    imageHeight = pic_Main.Image.Height;
                    imageWidth = pic_Main.Image.Width;
                    switch (_sizeMode) {
                        case SizeMode.FitHeight:
                            // Height follows the panel and width keeps the aspect ratio. Panel
                            // height 800 and a 1000x2000 image at zoom 1 give 400x800.
                            pic_Main.Size = new Size(Convert.ToInt32(_ratioZoom * imageWidth * panelHeight / imageHeight), Convert.ToInt32(_ratioZoom * panelHeight));
                            break;
                        case SizeMode.FitWidth:
                            // Width follows the panel and height keeps the aspect ratio. Panel
                            // width 1200 and a 1000x1500 image give 1200x1800.
                            pic_Main.Size = new Size(Convert.ToInt32(_ratioZoom * panelWidth), Convert.ToInt32(_ratioZoom * imageHeight * panelWidth / imageWidth));
                            break;
                        case SizeMode.Original:
                            pic_Main.Size = new Size(Convert.ToInt32(_ratioZoom * pic_Main.Image.Width), Convert.ToInt32(_ratioZoom * pic_Main.Image.Height));
                            break;
                    }
                    // Centered when smaller than the panel. A larger picture gives a negative
                    // offset, clamped to 0 below, so it starts at the top-left.
                    posX = (panelWidth - pic_Main.Size.Width) / 2;
                    posY = (panelHeight - pic_Main.Size.Height) / 2;
                    this.Text = fileName;

                    #region 雙頁面
                    // 如果設定顯示第二張影像
                    if (pic_Sub.Visible) {
                        pic_Sub.SuspendLayout();
                        try {
                            // The spread pairs the current page with the previous page when
                            // flipping right and the next page otherwise.
                            pic_Sub.Image = LoadFromCache(_rightFlip ? imageNum - 1 : imageNum + 1);
                            pic_Sub.Size = pic_Main.Size;
                            // Both pages share the main size and are centered as a pair: a 1000 px
                            // panel with 400 px pages gives an X of 100.
                            posX = (panelWidth - pic_Main.Size.Width - pic_Sub.Size.Width) / 2;
                        }
                        catch {
                            // With no neighbour, as at the first page when flipping right, the
                            // second box shrinks to nothing and only the main page shows.
                            pic_Sub.Image = pic_Sub.ErrorImage;
                            pic_Sub.Size = new Size(0, 0);
                        }
                        finally {
                            pic_Sub.ResumeLayout();
                        }
                    }
                    #endregion
                }
                catch {
                    // The error image keeps the previous size, and the title falls back to the
                    // application name.
                    pic_Main.Image = pic_Main.ErrorImage;
                    this.Text = Txt("AppName", "SydeLix ComiX Viewer");
                }
                finally {
                    // The old offset is kept so it can be carried to the new page below.
                    int oldX = pic_Main.Location.X; int oldY = pic_Main.Location.Y;
                    pic_Main.Location = new Point(posX > 0 ? posX : 0, posY > 0 ? posY : 0);
                    // The second page always sits flush against the right edge of the main one.
                    pic_Sub.Location = new Point(pic_Main.Right, pic_Main.Top);
                    pic_Main.ResumeLayout();
                    // Negative limits for scrolling when the picture is larger: a 1800 px picture
                    // in an 800 px panel gives _imageTop -1000, the lowest Y ImageDown allows.
                    _imageTop = panelHeight - pic_Main.Height;
                    _imageLeft = panelWidth - pic_Main.Width;
                    if (pic_Sub.Visible) _imageLeft -= pic_Sub.Width;
                    // Fill is proportional to the 1-based page: a 500 px bar at page 9 of 10 gives
                    // 500*10/10 = 500, full at the last page.
                    pic_BarFront.Size = new Size((_files.Length > 0) ? (pic_BarBack.Width * (_imageNumNow + 1) / _files.Length) : 0, uiSetting.BarHeight);
                    // Without homing, the old scroll offset is applied to the new page within its
                    // own limits, so reading keeps the same part of each page in view.
                    if (!uiSetting.HomingChecked) {
                        if (oldX < 0) { ImageRight(-oldX); }
                        if (oldY < 0) { ImageDown(-oldY); }
                    }
                }
                timer_Cache.Start();
            }
        }
        /// <summary>
        /// 設定影像每次移動距離
        /// </summary>
        private void SetDistance() {
            // The step is a share of the panel: 1000 px wide at 0.22 gives 220 px.
            _distanceX = Convert.ToInt32(panel_Image.ClientSize.Width * _ratioX);
            _distanceY = Convert.ToInt32(panel_Image.ClientSize.Height * _ratioY);
        }
        /// <summary>
        /// 排序檔名
        /// </summary>
        /// <param name="unsortArray">未排序前的檔名陣列</param>
        /// <returns>以自然排序法排序後的陣列</returns>
        public string[] SortFileName(string[] unsortArray) {
            // Not sorted keeps the folder listing order. SystemDef compares plain strings, so
            // p10.jpg comes before p2.jpg. Any other choice groups by name pattern and then sorts
            // by number.
            if (uiSetting.radio_NotSort.Checked) { return unsortArray; } else {
                if (uiSetting.radio_SystemDef.Checked) {
                    // Insertion sort: each new name moves left past larger names and stops at the
                    // first one that is not larger, so equal names keep their order.
                    string[] data = new string[unsortArray.Length];
                    // 插入排序法
                    for (int i = 0; i < unsortArray.Length; i++) {
                        data[i] = unsortArray[i];
                        for (int j = i - 1; j >= 0; j--) {
                            if (string.Compare(data[j], data[j + 1]) > 0) {
                                //Swap
                                string temp = data[j];
                                data[j] = data[j + 1];
                                data[j + 1] = temp;
                            } else break;
                        }
                    }
                    return data;
                } else { // Panorama    
                    string[] data = new string[unsortArray.Length];
                    int start = 0;

                    Dictionary<string, Queue<string>> map = new Dictionary<string, Queue<string>>();
                    // 以檔名分派至map容器
                    foreach (string s in unsortArray) {
                        // Digit runs become *, and the key is the pattern up to the first or last
                        // *. cam1_0005.jpg becomes cam*_*.jpg, with key cam* by first number or
                        // cam*_* by last; a name without digits is its own key.
                        string pattern = Regex.Replace(Path.GetFileName(s), @"\d+", "*");
                        int index = uiSetting.radio_ByFirstNum.Checked ? pattern.IndexOf('*') : pattern.LastIndexOf('*');
                        string key = index >= 0 ? pattern.Substring(0, index + 1):pattern;
                        if (!map.ContainsKey(key)) {
                            map.Add(key, new Queue<string>());
                        }
                        map[key].Enqueue(s);
                    }
                    // Groups are appended one after another as map.Values returns them, each
                    // already sorted by SortByNumber, so all files end up in data.
                    foreach (Queue<string> bucket in map.Values) {
                        string[] sorted = SortByNumber(bucket.ToArray());
                        sorted.CopyTo(data, start);
                        start += sorted.Length;
                    }
                    return data;
                }
            }
        }
        /// <summary>
        /// 取出數字插入排序
        /// </summary>
        /// <param name="unsortArray">未排序前的陣列</param>
        /// <returns>排序後的陣列</returns>
        private string[] SortByNumber(string[] unsortArray) {
            // Orders names by their digit runs compared as numbers in sequence, keeping the input
            // order for ties. Names without digits stay where they are and no numbered name moves
            // past them.
            string[] result = new string[unsortArray.Length];
            bool[] hasNum = new bool[unsortArray.Length];
            int[][] nums = new int[unsortArray.Length][];
            for (int i = 0; i < unsortArray.Length; i++) {
                MatchCollection matches = Regex.Matches(Path.GetFileNameWithoutExtension(unsortArray[i]), @"\d+");
                if (matches.Count > 0) {
                    nums[i] = new int[matches.Count];
                    for (int j = 0; j < matches.Count; j++) {
                        int length = matches[j].Value.Length;
                        // Runs longer than 9 digits keep only their last 9 so they fit an int:
                        // 12345678901 becomes 345678901.
                        nums[i][j] = Convert.ToInt32((length > 9)?matches[j].Value.Substring(length-9):matches[j].Value);
                    }
                    hasNum[i] = true;
                } else {
                    hasNum[i] = false;
                }
                result[i] = unsortArray[i];
                if (hasNum[i]) {
                    for (int j = i - 1; j >= 0; j--) {
                        bool check = true;
                        if (hasNum[j]) {
                            // Only the shared leading numbers are compared. p2_10 against p2_3
                            // ties on 2, then 10 > 3 swaps them; a pair equal on all shared
                            // numbers stays put.
                            int len = Math.Min(nums[j + 1].Length, nums[j].Length);
                            for (int k = 0; k < len; k++) {
                                if (nums[j][k] > nums[j + 1][k]) {
                                    //Swap
                                    int[] temp1 = nums[j];
                                    string temp2 = result[j];
                                    nums[j] = nums[j + 1];
                                    result[j] = result[j + 1];
                                    nums[j + 1] = temp1;
                                    result[j + 1] = temp2;
                                    check = false;
                                    break;
                                } else if (nums[j][k] < nums[j + 1][k]) {
                                    break;
                                }
                            }
                            // No swap means the new name has reached its place, so the inner loop
                            // ends.
                            if (check) {
                                break;
                            }
                        } else {
                            // A name without numbers acts as a barrier for the names after it.
                            break;
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// 全螢幕切換
        /// </summary>
        private void FullScreen() {
            // Toggles on WindowState, so a minimized window takes the restore branch. Both
            // branches reload the page to refit the changed panel size.
            if (WindowState == FormWindowState.Normal) {
                FormBorderStyle = FormBorderStyle.None;
                TopMost = true;
                toolStrip1.Visible = false;
                toolStrip_PlayCtrlBar.Visible = false;
                WindowState = FormWindowState.Maximized;
                LoadImage(ImageNumNow);
            } else {
                FormBorderStyle = FormBorderStyle.Sizable;
                TopMost = false;
                toolStrip1.Visible = true;
                toolStrip_PlayCtrlBar.Visible = true;
                WindowState = FormWindowState.Normal;
                LoadImage(ImageNumNow);
            }
        }
        /// <summary>
        /// 影像向上移動指定距離
        /// </summary>
        /// <param name="distance">移動距離</param>
        private void ImageUp(int distance) {
            // Vertical moves apply only when the picture is taller than the panel. The Y position
            // stays between _imageTop (bottom edge aligned) and 0 (top edge aligned). A step that
            // would overshoot snaps to the limit.
            if (this.pic_Main.Height > this.panel_Image.ClientSize.Height) {
                if (pic_Main.Location.Y < -distance) {
                    pic_Main.Location = new Point(pic_Main.Location.X, pic_Main.Location.Y + distance);
                } else if (pic_Main.Location.Y < 0) {
                    pic_Main.Location = new Point(pic_Main.Location.X, 0);
                }
                pic_Sub.Location = new Point(pic_Main.Right, pic_Main.Top);
            }
        }
        /// <summary>
        /// 影像向下移動指定距離
        /// </summary>
        /// <param name="distance">移動距離</param>
        private void ImageDown(int distance) {
            // Mirrors ImageUp: Y stays between _imageTop and 0. With _imageTop -1000, Y -900 and a
            // 220 step, the step would pass the limit, so Y snaps to -1000.
            if (this.pic_Main.Height > this.panel_Image.ClientSize.Height) {
                if (pic_Main.Location.Y > _imageTop + distance) {
                    pic_Main.Location = new Point(pic_Main.Location.X, pic_Main.Location.Y - distance);
                } else if (pic_Main.Location.Y > _imageTop) {
                    pic_Main.Location = new Point(pic_Main.Location.X, _imageTop);
                }
                pic_Sub.Location = new Point(pic_Main.Right, pic_Main.Top);
            }
        }
        /// <summary>
        /// 影像向左移動指定距離
        /// </summary>
        /// <param name="distance">移動距離</param>
        private void ImageLeft(int distance) {
            // Scrolls only when the main page plus a visible second page is wider than the form's
            // client area, with 0 and _imageLeft as the X limits.
            if ((this.pic_Main.Width + (this.pic_Sub.Visible ? this.pic_Sub.Width : 0)) > this.ClientSize.Width) {
                if (pic_Main.Location.X < -distance) {
                    pic_Main.Location = new Point(pic_Main.Location.X + distance, pic_Main.Location.Y);
                } else if (pic_Main.Location.X < 0) {
                    pic_Main.Location = new Point(0, pic_Main.Location.Y);
                }
                pic_Sub.Location = new Point(pic_Main.Right, pic_Main.Top);
            }
        }
        /// <summary>
        /// 影像向右移動指定距離
        /// </summary>
        /// <param name="distance">移動距離</param>
        private void ImageRight(int distance) {
            if ((this.pic_Main.Width + (this.pic_Sub.Visible ? this.pic_Sub.Width : 0)) > this.ClientSize.Width) {
                if (pic_Main.Location.X > _imageLeft + distance) {
                    pic_Main.Location = new Point(pic_Main.Location.X - distance, pic_Main.Location.Y);
                } else if (pic_Main.Location.X > _imageLeft) {
                    pic_Main.Location = new Point(_imageLeft, pic_Main.Location.Y);
                }
                pic_Sub.Location = new Point(pic_Main.Right, pic_Main.Top);
            }
        }
        /// <summary>
        /// 影像水平置中
        /// </summary>
        private void ImageXMiddle() {
            // Target Left is minus half the overflow. A 2000 px picture in a 1000 px client area
            // at Left 0 gives move 500, so ImageRight(500) puts it at -500.
            int move = pic_Main.Left + ((pic_Main.Width - this.ClientSize.Width) / 2);
            if (move > 0) {
                ImageRight(move);
            } else {
                ImageLeft(-move);
            }
        }
        /// <summary>
        /// 影像垂直置中
        /// </summary>
        private void ImageYMiddle() {
            // Uses the form's client height, toolbars included, while the vertical limits come
            // from the panel.
            int move = pic_Main.Top + ((pic_Main.Height - this.ClientSize.Height) / 2);
            if (move > 0) {
                ImageDown(move);
            } else {
                ImageUp(-move);
            }
        }
        /// <summary>
        /// 影像拉動能力
        /// </summary>
        /// <param name="x">x方向</param>
        /// <param name="y">y方向</param>
        private void ImageDrag(int x, int y) {
            // The picture follows the mouse: a positive X delta goes through ImageLeft, which
            // raises X. A zero delta changes nothing.
            if (x > 0) {
                ImageLeft(x);
            } else {
                ImageRight(-x);
            }
            if (y > 0) {
                ImageUp(y);
            } else {
                ImageDown(-y);
            }
        }
        private void SetBarLocSize() {
            // The bar sits 20 px from each side and 90 px above the panel bottom, matching the
            // rectangle Image_MouseMove tests.
            pic_BarBack.Location = new Point(20, panel_Image.Height - 90);
            pic_BarBack.Size = new Size(panel_Image.Width - 40, uiSetting.BarHeight);
            pic_BarFront.Location = pic_BarBack.Location;
            // Same fill formula as LoadImage, so the bar agrees with the shown page after a
            // resize.
            pic_BarFront.Size = new Size((_files.Length > 0) ? (pic_BarBack.Width * (_imageNumNow + 1) / _files.Length) : 0, uiSetting.BarHeight);
        }
        private void ShowFileList() {
            Form list = new Form();
            DataGridView view_List = new DataGridView();

            list.Size = new Size(640, 480);
            list.Text = this.Txt("dialog_List", "File List");
            list.Controls.Add(view_List);
            list.Icon = this.Icon;
            list.TopMost = true;
            view_List.ScrollBars = ScrollBars.Both;
            // view_List
            view_List.Columns.Add("Path", "Path");
            view_List.Dock = DockStyle.Fill;
            view_List.Columns["Path"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            view_List.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            view_List.AllowUserToAddRows = false;
            view_List.AllowUserToDeleteRows = false;
            view_List.ReadOnly = true;

            // One row per file in the current list order, so a row index equals a page index.
            for (int i=0;i<_files.Length; i++) {
                view_List.Rows.Add(_files[i]);
            }
            view_List.SelectionChanged += new EventHandler((eventSender, eventArgs) => {
                if (view_List != null) {
                    // Selection is held on the current page, so clicking a row does not load
                    // anything by itself.
                    if ((view_List.Rows.Count > this.ImageNumNow) && (view_List.CurrentRow.Index != this.ImageNumNow)) {
                        view_List.CurrentRow.Selected = false;
                        view_List.Rows[this.ImageNumNow].Selected = true;
                    }
                }
            });
            view_List.DoubleClick += new EventHandler((eventSender, eventArgs) => {
                if (view_List != null) {
                    Point mousePoint = (eventArgs as MouseEventArgs).Location;
                    // The row under the double-click becomes the page. A header hit gives -1,
                    // which the setter turns into page 0 and a pause.
                    this.LoadImage(this.ImageNumNow = view_List.HitTest(mousePoint.X, mousePoint.Y).RowIndex);
                    view_List.ClearSelection(); view_List.Rows[this.ImageNumNow].Selected = true;
                }
            });
            list.FormClosed += new FormClosedEventHandler((closedSender, closedArgs) => this.Deactivate += new EventHandler(Form1_Deactivate));
            this.Deactivate -= new EventHandler(Form1_Deactivate);
            list.Show();
        }

        private void AutoShowBar(Point screenLocMouse, Rectangle screenRectBar) {
            // The mouse inside the bar shows only the progress bar; within 3 px of the panel
            // bottom or below it the play bar shows too; anywhere else all three hide.
            if (screenRectBar.IntersectsWith(new Rectangle(screenLocMouse, new Size(1, 1)))) {
                this.SetBarLocSize();
                pic_BarFront.Visible = true;
                pic_BarBack.Visible = true;
            } else if (screenLocMouse.Y > this.panel_Image.PointToScreen(new Point(0, panel_Image.Height)).Y - 3) {
                toolStrip_PlayCtrlBar.Visible = true;
                this.SetBarLocSize();
                pic_BarFront.Visible = true;
                pic_BarBack.Visible = true;
            } else {
                toolStrip_PlayCtrlBar.Visible = false;
                pic_BarFront.Visible = false;
                pic_BarBack.Visible = false;
            }
        }
        private int ToBarPos(double time) {
            // Converts milliseconds to bar pixels through frames: at FPS 25 a frame is 40 ms. 400
            // ms on a 500 px bar with 50 files gives 400*500/50/40 = 100 px.
            return (_files.Length > 0) ? Convert.ToInt32(time * pic_BarBack.Width / _files.Length / (Convert.ToInt32(1000.0 / uiSetting.FPS))) : 0;
        }
        private int ToImageNum(double time) {
            // Whole frames elapsed: 410 ms at 40 ms per frame is 10.25, rounded to 10. The frame
            // length is rounded to whole milliseconds first, so FPS 30 uses 33 ms.
            return Convert.ToInt32(time / (Convert.ToInt32(1000.0 / uiSetting.FPS)));
        }
        #endregion

        #region Property
        /// <summary>
        /// 當前路徑
        /// </summary>
        public string CurrentPath {
            get { return this._currentPath; }
            // Assigning a path loads that folder and shows its first page.
            set { LoadFolder(value); }
        }
        /// <summary>
        /// 當前影像編號
        /// </summary>
        public int ImageNumNow {
            get { return this._imageNumNow; }
            set
            {
                // Any value outside the list pauses playback, which is how playback stops at
                // either end. With no files, every non-negative value lands in the second branch
                // and stores -1.
                if(value < 0) {
                    this.PlayerStatus = PlayMode.Pause;
                    this._imageNumNow = 0;
                } else if(value >= _files.Length) {
                    this.PlayerStatus = PlayMode.Pause;
                    this._imageNumNow = _files.Length - 1;
                } else {
                    this._imageNumNow = value;
                }
			}
        }
        /// <summary>
        /// 游標是否應該隱藏
        /// </summary>
        public bool CursorHide {
            get { return _cursorHide; }
            // Cursor.Hide and Cursor.Show are counted by Windows, so the change check keeps each
            // hide paired with one show.
            set { if (_cursorHide != value) { _cursorHide = value; if (value) { Cursor.Hide(); } else { Cursor.Show(); } } }
        }
        public PlayMode PlayerStatus {
            get { return _playerStatus; }
            set {
                // Re-entered on a change of mode or on every Rewind, so repeated Rewind clicks
                // apply the growing speed.
                if (_playerStatus != value || value == PlayMode.Rewind) {
                    // Stops only the old mode's timer. Play and Rewind share _timerPlay, so
                    // switching between them keeps it running and just resets its interval below.
                    switch (_playerStatus) {
                        case PlayMode.Reverse:
                            _timerReverse.Stop();
                            break;
                        case PlayMode.Play:
                            if (value != PlayMode.Rewind) _timerPlay.Stop();
                            break;
                        case PlayMode.Rewind:
                            if (value != PlayMode.Rewind&&value != PlayMode.Play) _timerPlay.Stop();
                            break;
                    }
                    switch (value) {
                        case PlayMode.Pause:
                            lbl_Status.Text = value.ToString();
                            // The pause button is visible only while something plays.
                            btn_Pause.Visible = false;
                            break;
                        case PlayMode.Reverse:
                            _rewindRatio = 1;
                            // A frame interval in ms: FPS 12 gives 1000/12 = 83.
                            _timerReverse.Interval = Convert.ToInt32(1000.0 / uiSetting.FPS);
                            _timerReverse.Start();
                            lbl_Status.Text = value.ToString() + "\nFPS:" + uiSetting.FPS;
                            btn_Pause.Visible = true;
                            break;
                        case PlayMode.Play:
                            _rewindRatio = 1;
                            _timerPlay.Interval = Convert.ToInt32(1000.0 / uiSetting.FPS);
                            _timerPlay.Start();
                            lbl_Status.Text = value.ToString() + "\nFPS:" + uiSetting.FPS;
                            btn_Pause.Visible = true;
                            break;
                        case PlayMode.Rewind:
                            // The interval shrinks by _rewindRatio: FPS 10 at ratio 4 gives 25 ms,
                            // and the status shows FPS:40.
                            _timerPlay.Interval = Convert.ToInt32(1000.0 / uiSetting.FPS / _rewindRatio);
                            _timerPlay.Start();
                            lbl_Status.Text = value.ToString() + "\nFPS:" + _rewindRatio * uiSetting.FPS;
                            btn_Pause.Visible = true;
                            break;
                    }
                    // Stored last so the first switch above still sees the previous mode.
                    _playerStatus = value;
                }
            }
        }
        #endregion

        /// <summary>
        /// Looks up a language string by key and returns the given default when the language file
        /// lacks it.
        /// </summary>
        public string Txt(string name, string instead) {
            if (LangDict.ContainsKey(name)) {
                return LangDict[name];
            } else {
                return instead;
            }
        }
    }
}
