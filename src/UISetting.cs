/*
 * Presents the viewer's settings in one control: caching, pan and zoom steps, frame rate, rewind
 * speed, timeline bar, homing, full screen and sort order. It exposes them as typed read-only
 * properties and copies them to and from Properties.Settings.Default. LoadProperties overwrites
 * the designer defaults set by InitializeComponent, so it should run after construction.
 * SaveProperties only assigns values on the settings object. Changes to the ratio boxes, the bar
 * checkbox and the two buttons are passed on through the public events, so a host can react
 * without touching the private controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PeldaVia
{
    public partial class UISetting : UserControl
    {
        /// <summary>
        /// Each of these events is raised through raiseEvent with the inner control as sender and
        /// its original EventArgs, not with this UserControl as sender.
        /// </summary>
        public event EventHandler RatioXChanged;
        public event EventHandler RatioYChanged;
        public event EventHandler RatioZoomChanged;
        public event EventHandler BarCheckedChanged;
        public event EventHandler ButtonFontClick;
        public event EventHandler ButtonOKClick;

        /// <summary>
        /// FullScreenChecked 是否將要全螢幕
        /// </summary>
        public bool FullScreenChecked
        {
            // Write-only; the box's state is read back only when SaveProperties stores it as
            // Fullscreen.
            set { this.check_FullScreen.Checked = value; }
        }

        /// <summary>
        /// 是否將頭頁放入緩衝頁面
        /// </summary>
        public bool FirstChecked
        {
            get { return this.check_First.Checked; }
        }

        /// <summary>
        /// 是否將尾頁放入緩衝頁面
        /// </summary>
        public bool LastChecked
        {
            get { return this.check_Last.Checked; }
        }

        /// <summary>
        /// CacheBackward 可增減
        /// </summary>
        public int CacheBackward
        {
            get { return Convert.ToInt32(this.num_CacheBackward.Value); }
        }

        /// <summary>
        /// CacheForward 可增減
        /// </summary>
        public int CacheForward
        {
            get { return Convert.ToInt32(this.num_CacheForward.Value); }
        }

        /// <summary>
        /// 緩衝池長度 = CacheBackward * 2 + CacheForward * 2 + 2 + (是否要放頭頁 ? 1 : 0) + (是否要放尾頁 ? 1 : 0)
        /// </summary>
        public int CachePoolLength
        {
            get
            {
                // With one page back, one forward, and both first and last checked, the length is
                // 1*2 + 1*2 + 2 + 1 + 1 = 8. Turning caching off unchecks first and last, which
                // gives 6.
                return CacheBackward * 2 + CacheForward * 2 + 2 +
                    (check_First.Checked ? 1 : 0) +
                    (check_Last.Checked ? 1 : 0);
            }
        }

        public int CacheMinimum
        {
            set
            {
                // Both boxes share one minimum. If a box's current Value is below the new Minimum,
                // NumericUpDown raises the Value to match.
                this.num_CacheBackward.Minimum = value;
                this.num_CacheForward.Minimum = value;
            }
        }

        public enum SortOption
        {
            DoNotSort,
            ByFirstNum,
            ByLastNum,
            SystemDefine
        }
        public SortOption SelectedSortOption
        {
            get 
            {
                // The four radio buttons share groupBox4, so at most one is checked. The checks
                // run in this order, and DoNotSort is returned when none of the first three is
                // checked.
                if (this.radio_ByFirstNum.Checked)
                    return SortOption.ByFirstNum;
                else if (this.radio_ByLastNum.Checked)
                    return SortOption.ByLastNum;
                else if (this.radio_SystemDef.Checked)
                    return SortOption.SystemDefine;
                else return SortOption.DoNotSort;
            }
            set 
            {
                // Checking one radio button clears the others in the same group box. A value
                // outside the four names leaves the selection unchanged.
                switch (value)
                {
                    case SortOption.ByFirstNum:
                        this.radio_ByFirstNum.Checked = true;
                        break;
                    case SortOption.ByLastNum:
                        this.radio_ByLastNum.Checked = true;
                        break;
                    case SortOption.SystemDefine:
                        this.radio_SystemDef.Checked = true;
                        break;
                    case SortOption.DoNotSort:
                        this.radio_NotSort.Checked = true;
                        break;
                }
            }
        }

        /// <summary>
        /// FPS當前的FPS
        /// </summary>
        public double FPS
        {
            // The box allows two decimal places from 1 to 120, so values such as 29.97 come
            // through unchanged apart from the decimal-to-double conversion.
            get { return Convert.ToDouble(this.num_FPS.Value); }
        }

        /// <summary>
        /// RewindRatio 倒轉時是正常速度的倍數
        /// </summary>
        public double RewindRatio
        {
            get { return Convert.ToDouble(this.num_RewindRatio.Value); }
        }

        /// <summary>
        /// BarChecked 是否要顯示時間軸
        /// </summary>
        public bool BarChecked
        {
            get { return this.check_Bar.Checked; }
        }

        /// <summary>
        /// BarHeight 時間軸的高度
        /// </summary>
        public int BarHeight
        {
            get { return Convert.ToInt32(this.num_BarHeight.Value); }
        }

        /// <summary>
        /// HomingChecked 是否當底部置中或置中時自動歸位
        /// </summary>
        public bool HomingChecked
        {
            get { return this.check_Homing.Checked; }
        }

        /// <summary>
        /// RatioX 圖片大小與視窗大小的比例
        /// </summary>
        public double RatioX
        {
            get { return Convert.ToDouble(this.num_RatioX.Value); }
        }

        /// <summary>
        /// RatioY 圖片大小與視窗大小的比例
        /// </summary>
        public double RatioY
        {
            get { return Convert.ToDouble(this.num_RatioY.Value); }
        }

        /// <summary>
        /// RatioZoom 縮放的比例
        /// </summary>
        public double RatioZoom
        {
            get { return Convert.ToDouble(this.num_RatioZoom.Value); }
        }

        /// <summary>
        /// FontInformation 設定字串顯示在字串顯示的地方
        /// </summary>
        public string FontInformation
        {
            set { this.lbl_Font.Text = value; }
        }

        /// <summary>
        /// Font 讓字型跟著元件字型設定
        /// </summary>
        public Font GlobalFont
        {
            set
            {
                this.Font = value;

                // Only direct children are visited here: the group boxes, lbl_Font and the two
                // buttons. Controls inside the group boxes are not assigned in this loop.
                foreach (Control item in this.Controls)
                {
                    item.Font = this.Font;
                }

                btn_Font.Size = new Size(1, 1);
                btn_OK.Size = new Size(1, 1);
            }
        }

        public UISetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// LoadProperties 取得設定檔的初始化值
        /// </summary>
        public void LoadProperties()
        {
            Properties.Settings settings = Properties.Settings.Default;

            // The caching checkbox must be set before first and last. If this assignment changes
            // its state, check_Caching_CheckedChanged forces both boxes on or off, and the next
            // two lines then restore the stored values.
            this.check_Caching.Checked = settings.EnableCaching;
            this.check_First.Checked = settings.CachingFirst;
            this.check_Last.Checked = settings.CachingLast;
            // NumericUpDown throws ArgumentOutOfRangeException when a stored value lies outside a
            // box's Minimum and Maximum. Assigning the ratio boxes can also fire RatioXChanged,
            // RatioYChanged or RatioZoomChanged if the value differs.
            this.num_CacheBackward.Value = settings.CachingBackword;
            this.num_CacheForward.Value = settings.CachingForword;
            this.num_RatioX.Value = settings.MoveRatioX;
            this.num_RatioY.Value = settings.MoveRatioY;
            this.num_RatioZoom.Value = settings.PerZoom;
            this.num_FPS.Value = settings.FPS;
            this.num_RewindRatio.Value = settings.Rewind;
            this.check_Bar.Checked = settings.ShowTimeLine;
            this.num_BarHeight.Value = settings.BarHeight;
            this.check_Homing.Checked = settings.Homing;
        }

        /// <summary>
        /// SaveProperties 將目前的設定值存入設定檔
        /// </summary>
        public void SaveProperties()
        {
            Properties.Settings settings = Properties.Settings.Default;

            settings.EnableCaching = this.check_Caching.Checked;
            settings.CachingFirst = this.check_First.Checked;
            settings.CachingLast = this.check_Last.Checked;
            // The NumericUpDown values are stored as decimals without conversion.
            settings.CachingBackword = this.num_CacheBackward.Value;
            settings.CachingForword = this.num_CacheForward.Value;
            settings.MoveRatioX = this.num_RatioX.Value;
            settings.MoveRatioY = this.num_RatioY.Value;
            settings.PerZoom = this.num_RatioZoom.Value;
            settings.FPS = this.num_FPS.Value;
            settings.Rewind = this.num_RewindRatio.Value;
            settings.ShowTimeLine = this.check_Bar.Checked;
            settings.BarHeight = this.num_BarHeight.Value;
            settings.Homing = this.check_Homing.Checked;
            // Full screen and sort order are written here, but LoadProperties does not read them
            // back. Callers set them through FullScreenChecked and SelectedSortOption.
            settings.Fullscreen = this.check_FullScreen.Checked;
            // The enum's declared order gives DoNotSort 0, ByFirstNum 1, ByLastNum 2 and
            // SystemDefine 3.
            settings.SortOption = (int)this.SelectedSortOption;
        }

        private static void raiseEvent(EventHandler handler, object sender, EventArgs e)
        {
            // The handler arrives as a parameter, so the null check and the call use the same
            // delegate even if a subscriber is removed between them.
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        private void num_RatioX_ValueChanged(object sender, EventArgs e)
        {
            raiseEvent(RatioXChanged, sender, e);
        }

        private void num_RatioY_ValueChanged(object sender, EventArgs e)
        {
            raiseEvent(RatioYChanged, sender, e);
        }

        private void num_RatioZoom_ValueChanged(object sender, EventArgs e)
        {
            raiseEvent(RatioZoomChanged, sender, e);
        }

        private void check_Caching_CheckedChanged(object sender, EventArgs e)
        {
            // Enabling caching re-checks first and last instead of restoring their earlier state.
            // Disabling it unchecks both, so CachePoolLength drops those two pages while the back
            // and forward counts still count.
            if (check_Caching.Checked)
            {
                check_First.Enabled = true;
                check_Last.Enabled = true;
                num_CacheBackward.Enabled = true;
                num_CacheForward.Enabled = true;
                check_First.Checked = true;
                check_Last.Checked = true;
            }
            else
            {
                check_First.Enabled = false;
                check_Last.Enabled = false;
                num_CacheBackward.Enabled = false;
                num_CacheForward.Enabled = false;
                check_First.Checked = false;
                check_Last.Checked = false;
            }
        }

        private void check_Bar_CheckedChanged(object sender, EventArgs e)
        {
            raiseEvent(BarCheckedChanged, sender, e);
        }

        private void btn_Font_Click(object sender, EventArgs e)
        {
            raiseEvent(ButtonFontClick, sender, e);
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            raiseEvent(ButtonOKClick, sender, e);
        }
    }
}
