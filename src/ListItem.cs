/*
 * A WinForms user control that shows one list entry as a picture above a caption. The picture
 * depends on the entry's type: a shell icon for a directory, the associated icon for a file, or a
 * thumbnail loaded from disk for an image. Setting Item or Type picks the picture for the current
 * type, but image content is only loaded when SetImage is called, and any failure falls back to
 * Resources.SydeLix. Clicking the caption opens an overlaid text box whose committed text goes
 * through the Text setter, which raises TextChanging first. Double-clicks raise DoJob, and the
 * Image setter and ImageFromFile share the _imageCancellation field.
 */
using Microsoft.VisualBasic.FileIO;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using PeldaVia.Properties;
using System.Linq;

namespace PeldaVia
{
    public class ListItem : UserControl
    {
        /// <summary>
        /// Chooses which picture routine SetItem and Type run: Directory asks the shell for an
        /// icon, File extracts the associated icon, and Image shows the default picture until
        /// SetImage loads the file itself.
        /// </summary>
        public enum listItemType : byte
        {
            File,
            Image,
            Directory
        }

        /// <summary>
        /// Carries the proposed caption to TextChanging handlers before the label changes; a
        /// handler that throws stops the change, because the Text setter catches the exception and
        /// shows its message instead.
        /// </summary>
        public class TextChangingEventArgs : EventArgs
        {
            private string _newText;

            public string NewText { get => _newText; set => _newText = value; }
        }

        /// <summary>
        /// The fixed string sizes 260 and 80 set the marshalled length of this struct, which
        /// GetIcon passes to SHGetFileInfo through Marshal.SizeOf.
        /// </summary>
        public struct SHFILEINFO
        {
            public IntPtr hIcon;
            public IntPtr iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        };

        /// <summary>
        /// Non-null only while ImageFromFile is reading a file; the Image setter treats a non-null
        /// value as a load in progress and waits for it to clear.
        /// </summary>
        private CancellationTokenSource _imageCancellation;

        [DllImport("shell32.dll")]
        public static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbSizeFileInfo, uint uFlags);

        [DllImport("user32.dll")]
        public static extern bool DestroyIcon(IntPtr hIcon);

        EventHandler<TextChangingEventArgs> _textChanging;
        EventHandler _doJob;
        PictureBox pictureBox;
        Label label;
        TextBox textBox;
        private listItemType _type = listItemType.File;
        private string _item = string.Empty;
        public int num = 0;
        private System.ComponentModel.IContainer components = null;

        public ListItem()
        {
            InitializeComponent();

            // Making the control itself selectable and a tab stop lets it hold focus, which
            // OnPaint checks to draw the focus rectangle.
            SetStyle(ControlStyles.Selectable, true);
            TabStop = true;

            // The picture box and label cover most of the surface, so their mouse-down and
            // double-click events are forwarded to let the control gain focus and raise DoJob as
            // if it were clicked directly.
            pictureBox.MouseDown += (mouseEventSender, mouseEventArgs) =>
            {
                OnMouseDown(mouseEventArgs);
            };
            label.MouseDown += (mouseEventSender, mouseEventArgs) =>
            {
                OnMouseDown(mouseEventArgs);
            };

            pictureBox.DoubleClick += (eventSender, eventArgs) =>
            {
                OnDoubleClick(eventArgs);
            };
            label.DoubleClick += (eventSender, eventArgs) =>
            {
                OnDoubleClick(eventArgs);
            };

            // Only the label opens the rename editor; clicks on the picture do not.
            label.Click += new EventHandler(label_Click);
            textBox.LostFocus += new EventHandler(textBox_LostFocus);

        }

        /// <summary>
        /// False for null or empty; because the Item setter ignores such values, once true it stays
        /// true.
        /// </summary>
        public bool IsItemSet => !string.IsNullOrEmpty(_item);

        public Image Image { 
            get {
                return pictureBox.Image;
            }
            set {
                // Each round requests cancellation and sleeps 10 ms; cnt runs from 0 to 100 (101
                // rounds, about one second) before the round with cnt 101 throws.
                int cnt = 0;
                while (_imageCancellation != null) {
                    if (cnt > 100) throw new TimeoutException("Set ListItem.Image timeout.");
                    _imageCancellation.Cancel();
                    System.Threading.Thread.Sleep(10);
                    cnt++;
                }
                pictureBox.Image = value;
            }
        }

        [System.ComponentModel.Description("Gets or sets the text contents of the label.")]
        [System.ComponentModel.Category("Others")]
        public override string Text
        {
            get
            {
                return label.Text;
            }
            set
            {
                // Assigning the same text does nothing, so TextChanging is not raised.
                if (label.Text != value)
                {
                    try
                    {
                        TextChangingEventArgs e = new TextChangingEventArgs();
                        e.NewText = value;
                        // If a handler throws here, label.Text is left unchanged and the exception
                        // does not leave the setter.
                        OnTextChanging(e);
                        label.Text = value;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
        }

        [System.ComponentModel.Description("Set item.")]
        [System.ComponentModel.Category("Others")]
        public string Item
        {
            get
            {
                return _item;
            }
            set
            {
                // Null or empty values are ignored, keeping the previous item and picture.
                if (!string.IsNullOrEmpty(value))
                {
                    SetItem(value);
                }
            }
        }

        /// <summary>
        /// Stores the path, then refreshes the picture for the current type; for Image it only
        /// shows the default picture, and the file's content waits for SetImage.
        /// </summary>
        private void SetItem(string item) {
            _item = item;
            switch (_type)
            {
                case listItemType.Directory:
                    SetDirectoryIcon();
                    break;
                case listItemType.File:
                    SetFileIcon();
                    break;
                case listItemType.Image:
                    SetDefaultImage();
                    break;
            }
        }
        

        [System.ComponentModel.Category("Others")]
        [System.ComponentModel.Description("Select file type or directory.")]
        public listItemType Type
        {
            get
            {
                return _type;
            }
            set
            {
                // The picture is refreshed with whatever _item holds at this point, which may
                // still be empty if Type is set before Item.
                _type = value;
                switch (_type)
                {
                    case listItemType.Directory:
                        SetDirectoryIcon();
                        break;
                    case listItemType.File:
                        SetFileIcon();
                        break;
                    case listItemType.Image:
                        SetDefaultImage();
                        break;
                }
            }
        }
        public event EventHandler<TextChangingEventArgs> TextChanging
        {
            // The delegate is swapped with CompareExchange and the swap is retried if another
            // thread changed the field between the read and the exchange, so concurrent adds and
            // removes are not lost.
            add {
                EventHandler<TextChangingEventArgs> eventHandler = this._textChanging;
                EventHandler<TextChangingEventArgs> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<TextChangingEventArgs> value2 = (EventHandler<TextChangingEventArgs>)Delegate.Combine(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this._textChanging, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove {
                EventHandler<TextChangingEventArgs> eventHandler = this._textChanging;
                EventHandler<TextChangingEventArgs> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<TextChangingEventArgs> value2 = (EventHandler<TextChangingEventArgs>)Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this._textChanging, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }

        public event EventHandler DoJob {
            // Same retry loop as TextChanging, applied to the DoJob delegate.
            add {
                EventHandler eventHandler = this._doJob;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this._doJob, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler eventHandler = this._doJob;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this._doJob, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Focus is taken first so the repaint triggered by OnEnter draws the focus rectangle.
            Focus();
            base.OnMouseDown(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            // Repaints so OnPaint adds the focus rectangle; OnLeave does the same to remove it.
            Invalidate();
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            Invalidate();
            base.OnLeave(e);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (Focused)
            {
                Rectangle rc = this.ClientRectangle;
                // Insets the rectangle by 2 pixels on each side, e.g. a 150x150 client area gives
                // a 146x146 rectangle at (2, 2).
                rc.Inflate(-2, -2);
                ControlPaint.DrawFocusRectangle(pe.Graphics, rc);
            }
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            // DoJob is raised before the base call, so DoJob handlers run before DoubleClick
            // subscribers.
            OnDoJob(e);
            base.OnDoubleClick(e);
        }

        protected void OnTextChanging(TextChangingEventArgs e)
        {
            EventHandler<TextChangingEventArgs> textChanging = this._textChanging;
            textChanging?.Invoke(this, e);
        }

        protected void OnDoJob(EventArgs e)
        {
            EventHandler doJob = this._doJob;
            doJob?.Invoke(this, e);
        }

        private void label_Click(object sender, EventArgs e)
        {
            // Opens the editor only if it is not already open, seeding it with the current
            // caption.
            if (!textBox.Visible)
            {
                textBox.Text = Text;
                textBox.Visible = true;
                textBox.Focus();
            }
        }

        private void textBox_LostFocus(object sender, EventArgs e)
        {
            if (textBox.Visible)
            {
                // Blank or unchanged entries are dropped, and the editor is hidden either way; a
                // TextChanging handler can still refuse the new text.
                if (!string.IsNullOrWhiteSpace(textBox.Text) && Text != textBox.Text)
                {
                    Text = textBox.Text;
                }
                textBox.Visible = false;
            }
        }

        private Icon GetIcon (string fileName) {
            Icon icon;
            try
            {
                SHFILEINFO shinfo = new SHFILEINFO();

                SHGetFileInfo(fileName, 0x80, ref shinfo,
                            (uint)Marshal.SizeOf(shinfo),
                            0x000000100 | 0x000000400);
                // FromHandle does not own the shell's icon handle, so the icon is copied and the
                // handle destroyed.
                icon = (Icon)System.Drawing.Icon.FromHandle(shinfo.hIcon).Clone();
                DestroyIcon(shinfo.hIcon);
            }
            catch (ArgumentException)
            {
                throw;
            }
            return icon;
        }

        private Image ImageFromFile (string fileName)
        {
            if (_imageCancellation != null)
            {
                _imageCancellation.Cancel();
            }

            // A missing file throws before a cancellation source is created, so the field stays
            // null.
            if (!File.Exists(fileName))
            {
                throw new FileNotFoundException();
            }
            // A new source is created for each load. It is disposed and set to null when the load
            // finishes, when it is cancelled and when the file cannot be opened or read, which is
            // what the Image setter waits for.
            _imageCancellation = new CancellationTokenSource();

            try
            {
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    // The whole file is read into one buffer sized from the stream length.
                    Byte[] bs = new Byte[fs.Length];

                    int bytesRead = 0;
                    while (bytesRead < bs.Length)
                    {
                        if (_imageCancellation.Token.IsCancellationRequested) {
                            bs = null;
                            _imageCancellation.Dispose();
                            _imageCancellation = null;
                            // Cancellation surfaces as an exception, which SetImage catches and
                            // answers with the default picture.
                            throw new Exception("Operations be cancelled.");
                        }
                        // Reads happen in chunks of at most 1024 * 100000 = 102,400,000 bytes,
                        // with a cancellation check before each one; a 250,000,000-byte file takes
                        // three chunks of 102.4M, 102.4M and 45.2M bytes.
                        int bytesToRead = Math.Min(1024 * 100000, bs.Length - bytesRead);
                        fs.Read(bs, bytesRead, bytesToRead);
                        bytesRead += bytesToRead;
                    }

                    // Decoding from an in-memory copy means the file is not held open once the
                    // using block ends.
                    MemoryStream ms = new MemoryStream(bs);
                    _imageCancellation.Dispose();
                    _imageCancellation = null;
                    if (ms != null)
                    {                   
                        return Image.FromStream(ms);
                    }
                    else
                    {
                        throw new ArgumentNullException("Got null MemoryStream");
                    }
                }
            }
            finally
            {
                // Clears the source on every exit path, including read and decode failures, so a
                // waiting Image setter can proceed.
                if (_imageCancellation != null)
                {
                    _imageCancellation.Dispose();
                    _imageCancellation = null;
                }
            }
        }

        private Image ResizeImage(Image image)
        {
            // Scales by the tighter dimension so the thumbnail fits the picture box and keeps its
            // aspect ratio. With a 144x132 box, a 400x200 image gives 200*144/400 = 72, which is
            // not over 132, so the ratio is 0.36 and the result is 144x72. A 100x400 image gives
            // 576 > 132, so the ratio is 0.33 and the result is 33x132.
            double resizeRatio = ((image.Height * pictureBox.Width / image.Width) > pictureBox.Height) ? 
                (1.0 * pictureBox.Height / image.Height) : (1.0 * pictureBox.Width / image.Width);
            // Never enlarges: a 50x40 image would give a ratio of 2.88, which is clamped to 1.0,
            // so it stays 50x40.
            resizeRatio = resizeRatio > 1.0 ? 1.0 : resizeRatio;
            return image.GetThumbnailImage((int)(image.Width * resizeRatio), (int)(image.Height * resizeRatio), null, IntPtr.Zero);
        }

        private void SetDirectoryIcon()
        {
            try
            {
                // If the shell lookup fails for any reason, the icon of the common program files
                // folder is used instead.
                using (Icon icon = GetIcon(_item))
                {
                    // The bitmap is assigned to Image before the using block disposes the icon.
                    Image = Bitmap.FromHicon(icon.Handle);
                }
            }
            catch
            {
                using (Icon icon = GetIcon(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles)))
                {
                    Image = Bitmap.FromHicon(icon.Handle);
                }
            }
        }

        private void SetFileIcon()
        {
            try
            {
                // Files whose associated icon cannot be extracted show the Resources.SydeLix
                // picture instead.
                using (Icon icon = Icon.ExtractAssociatedIcon(_item))
                {
                    Image = Bitmap.FromHicon(icon.Handle);
                }
            } catch
            {
                Image = Resources.SydeLix;
            }
        }

        private void SetDefaultImage() {
            Image = Resources.SydeLix;
        }

        /// <summary>
        /// Must be called after Item and Type are set; it does nothing for other types, and every
        /// failure, including cancellation, shows the default picture.
        /// </summary>
        public void SetImage() {
            if (_type == listItemType.Image) {
                try
                {
                    using (Image image = ImageFromFile(_item))
                    {
                        // The thumbnail is a separate image, so the loaded source can be disposed
                        // by the using block.
                        Image = ResizeImage(image);
                    }
                }
                catch
                {
                    Image = Resources.SydeLix;
                }
            }
        }

        /// <summary>
        /// Raises DoJob from code, with the same handlers a double-click reaches.
        /// </summary>
        public void RunJob(EventArgs e) {
            OnDoJob(e);
        }

        /// <summary>
        /// Opens the rename editor from code, exactly as a click on the label does.
        /// </summary>
        public void ChangeText() {
            label_Click(this, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            pictureBox = new PictureBox();
            label = new Label();
            textBox = new TextBox();
            ((System.ComponentModel.ISupportInitialize)pictureBox).BeginInit();
            SuspendLayout();

            pictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pictureBox.Image = Resources.SydeLix;
            pictureBox.Location = new Point(3, 3);
            pictureBox.Name = "pictureBox";
            pictureBox.Size = new Size(144, 132);
            pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
            pictureBox.TabIndex = 0;
            pictureBox.TabStop = false;

            label.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label.AutoEllipsis = true;
            label.Location = new Point(3, 138);
            label.Name = "label";
            label.Size = new Size(144, 12);
            label.TabIndex = 1;
            label.Text = "(null)";
            label.TextAlign = ContentAlignment.MiddleCenter;

            textBox.Location = new Point(3, 128);
            textBox.Name = "textBox";
            textBox.Size = new Size(144, 22);
            textBox.TabIndex = 2;
            textBox.TextAlign = HorizontalAlignment.Center;
            textBox.Visible = false;

            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(textBox);
            Controls.Add(label);
            Controls.Add(pictureBox);
            Name = "ListItem";
            ((System.ComponentModel.ISupportInitialize)pictureBox).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
