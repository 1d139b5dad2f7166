/*
 * A Windows Forms control that raises the Tick event repeatedly, with a configurable millisecond
 * gap between ticks. Start launches a BackgroundWorker loop that reports progress and then sleeps
 * for Interval. Each report raises Tick through ProgressChanged. Stop requests cancellation and
 * resets the count, and the loop ends at its next check.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace PeldaVia
{
    internal class HighResTimer : UserControl
    {
        private BackgroundWorker _workerTimer;
        private int _interval;
        private int _tickCount;
        private bool _isWork;

        [Category("Timer")]
        [Description("Gets or sets the interval at which to raise the Tick event.")]
        public int Interval
        {
            get
            {
                return this._interval;
            }
            set
            {
                // Values below 1 are clamped, so 0 or -5 becomes 1 and the sleep never gets zero
                // or a negative timeout.
                if (value < 1)
                    this._interval = 1;
                else
                    this._interval = value;
            }
        }

        [Description("Gets the number of ticks elapsed since the timer started.")]
        [Category("Timer")]
        public int TickCount
        {
            get
            {
                return this._tickCount;
            }
        }

        [Category("Timer")]
        [Description("Gets a value indicating whether the timer is running an asynchronous operation.")]
        public bool IsWork
        { get { return this._isWork; } }

        public HighResTimer()
        {
            this._interval = 1000;
            this._tickCount = 0;
            this._isWork = false;
            this._workerTimer = new BackgroundWorker();
            this._workerTimer.WorkerSupportsCancellation = true;
            this._workerTimer.WorkerReportsProgress = true;
            this._workerTimer.DoWork += new DoWorkEventHandler(this._workerTimer_DoWork);
            this._workerTimer.ProgressChanged += new ProgressChangedEventHandler(this._workerTimer_ProgressChanged);
        }

        public void Start()
        {
            // Checking IsBusy as well matters because Stop clears _isWork at once, while the
            // worker may still be inside a sleep; Start is then ignored rather than queued.
            if (!this._isWork && !this._workerTimer.IsBusy)
            {
                this._isWork = true;
                this._tickCount = 0;
                this._workerTimer.RunWorkerAsync();
            }
        }

        public void Stop()
        {
            if (this._isWork)
            {
                // CancelAsync only sets the request, so the loop exits after its current sleep.
                this._workerTimer.CancelAsync();
                this._tickCount = 0;
                this._isWork = false;
            }
        }

        private void _workerTimer_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            EventHandler eventHandler = this.Tick;
            // Reports queued before Stop reset the count to 0 are dropped here, so no Tick fires
            // after Stop.
            if (this._tickCount > 0)
            {
                Interlocked.Decrement(ref this._tickCount);
                if (eventHandler == null)
                    return;
                eventHandler(sender, e);
            }
        }

        private void _workerTimer_DoWork(object sender, DoWorkEventArgs e)
        {
            while (true)
            {
                if (!this._workerTimer.CancellationPending)
                {
                    // TickCount counts ticks reported but not yet handled. ProgressChanged
                    // decrements it on the UI thread, so it stays near zero unless the handlers
                    // fall behind; both sides change it atomically.
                    this._workerTimer.ReportProgress(Interlocked.Increment(ref this._tickCount));
                    SafeNativeMethods.timeBeginPeriod(1);
                    // Interval is read on every pass, so a change takes effect from the next
                    // sleep.
                    Thread.Sleep(this.Interval);
                    SafeNativeMethods.timeEndPeriod(1);
                }
                else
                    break;
            }
            // Marks the run as cancelled, since this loop ends only through cancellation.
            e.Cancel = true;
        }

        public event EventHandler Tick;
    }
}
