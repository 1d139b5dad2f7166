/*
 * Drives playback of a five-page folder by key, toolbar button and menu item, and checks the page
 * index, the play mode, the status label and the play timer's interval. Each test builds its own
 * Viewer through Comic and pumps messages by hand, waiting with PumpUntil while a timer turns the
 * pages. Timer internals are private, so they are read through a second Ui wrapped around the
 * timer object.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Xunit;

namespace PeldaVia.Tests
{
    public class PlaybackTests
    {
        static Viewer Comic(int fps)
        {
            // Five pages, so the last page has index 4.
            var v = new Viewer(Pages.Folder("p1.png", "p2.png", "p3.png", "p4.png", "p5.png"));
            // Set through the settings panel's own control; at 1 FPS the play interval is 1000 ms,
            // as the rewind test shows.
            v.Setting.Get<NumericUpDown>("num_FPS").Value = fps;
            return v;
        }

        static void PlayUntilPaused(Viewer v) => v.PumpUntil(() => v.Form.PlayerStatus == Form1.PlayMode.Pause);

        string Status(Viewer v) => v.Ui.Get<Label>("lbl_Status").Text;

        /// <summary>
        /// The timer is a private field of the form, and its interval, in milliseconds, a private
        /// field of the timer.
        /// </summary>
        int Interval(Viewer v) => new Ui(v.Ui.Get<object>("_timerPlay")).Get<int>("_interval");

        [Fact]
        public void PlayTurnsThePagesAndPausesAtTheLast()
        {
            using (var v = Comic(50))
            {
                v.Ui.Click("btn_Play");
                Assert.Equal("Play\nFPS:50", Status(v));
                // PumpUntil stops at its time limit, so a mode that never pauses fails on the next
                // assertion instead of hanging.
                PlayUntilPaused(v);
                Assert.Equal(4, v.Page);
                Assert.EndsWith("p5.png", v.Form.Text);
                Assert.Equal(Form1.PlayMode.Pause, v.Form.PlayerStatus);
            }
        }

        [Fact]
        public void ReverseTurnsBackAndPausesAtTheFirst()
        {
            using (var v = Comic(50))
            {
                // End jumps to the last page first, so reverse has pages to go back over.
                v.Key(Keys.End);
                v.Ui.Click("reverseToolStripMenuItem");
                Assert.Equal(Form1.PlayMode.Reverse, v.Form.PlayerStatus);
                PlayUntilPaused(v);
                Assert.Equal(0, v.Page);
            }
        }

        [Fact]
        public void RewindCompoundsItsRateUntilPlayResetsIt()
        {
            using (var v = Comic(1))
            {
                // V and then the Rewind button each halve the interval: 1000 ms becomes 500, then
                // 250, which the status shows as FPS:4.
                v.Key(Keys.V);
                Assert.Equal(500, Interval(v));
                v.Ui.Click("btn_Rewind");
                Assert.Equal(250, Interval(v));
                Assert.Equal("Rewind\nFPS:4", Status(v));
                v.Key(Keys.C);
                Assert.Equal(1000, Interval(v));
                Assert.Equal(Form1.PlayMode.Play, v.Form.PlayerStatus);
            }
        }

        [Fact]
        public void SpacePausesAndResumesThePausedMode()
        {
            using (var v = Comic(1))
            {
                v.Key(Keys.End);
                v.Key(Keys.Z);
                v.Key(Keys.Space);
                Assert.Equal(Form1.PlayMode.Pause, v.Form.PlayerStatus);
                // The page at the moment of pausing; it must not move after that.
                int page = v.Page;
                // Until the reverse timer's worker has ended: no tick can come after that.
                v.PumpUntil(() => !new Ui(v.Ui.Get<object>("_timerReverse")).Get<BackgroundWorker>("_workerTimer").IsBusy);
                Assert.Equal(page, v.Page);
                // A second Space resumes the mode that was paused, here Reverse, not Play.
                v.Key(Keys.Space);
                Assert.Equal(Form1.PlayMode.Reverse, v.Form.PlayerStatus);
                v.Key(Keys.X);
                Assert.Equal(Form1.PlayMode.Pause, v.Form.PlayerStatus);
            }
        }

        [Fact]
        public void StopGoesBackToTheFirstPage()
        {
            using (var v = Comic(1))
            {
                v.Key(Keys.End);
                v.Ui.Click("btn_Reverse");
                // S stops from reverse: back to page 0, and paused.
                v.Key(Keys.S);
                Assert.Equal(0, v.Page);
                Assert.Equal(Form1.PlayMode.Pause, v.Form.PlayerStatus);
                // Leaving the first page and playing by menu checks that the Stop button also
                // returns to page 0 from a playing state.
                v.Key(Keys.Next);
                v.Ui.Click("playToolStripMenuItem");
                v.Ui.Click("btn_Stop");
                Assert.Equal(0, v.Page);
            }
        }
    }
}
