using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace PeldaVia.Tests
{
    /// <summary>
    /// The main window as Program builds it, shown on the test's thread (with default settings
    /// unless told otherwise), with the message pump run by hand.
    /// </summary>
    public sealed class Viewer : IDisposable
    {
        public readonly Form1 Form;
        public readonly Ui Ui;

        public Viewer(string folder = null, bool resetSettings = true)
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            if (resetSettings) Properties.Settings.Default.Reset();
            Form = new Form1();
            Ui = new Ui(Form);
            Form.Show();
            Pump();
            if (folder != null) Form.LoadFolder(folder);
        }

        public int Page => Form.ImageNumNow;

        public PictureBox Main => Ui.Pic("pic_Main");

        public Ui Setting => new Ui(Ui.Get<UISetting>("uiSetting"));

        public void Key(Keys key) => Ui.Call("Form1_KeyDown", Form, new KeyEventArgs(key));

        public void Pump(int milliseconds = 30)
        {
            var watch = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                Thread.Sleep(5);
            } while (watch.ElapsedMilliseconds < milliseconds);
        }

        /// <summary>
        /// Pumps until the work in the background or on a timer has given what the test checks,
        /// with a generous limit for busy machines; the test's own assertion then tells.
        /// </summary>
        public void PumpUntil(Func<bool> done, int limit = 30000)
        {
            var watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < limit)
                Pump(10);
        }

        public void Dispose()
        {
            if (!Form.IsDisposed) Form.Close();
            Form.Dispose();
            Pump();
        }
    }
}
