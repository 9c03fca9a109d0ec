using System;
using System.Threading;
using System.Windows.Forms;
using TeltaZo;
using Xunit;

namespace TeltaZo.Tests
{
    public class DelayedCallbackTests
    {
        /// <summary>
        /// Events let the test wait for calls made on another thread.
        /// </summary>
        class Handler : IDelayedCallbackHandler
        {
            public readonly ManualResetEventSlim Started = new ManualResetEventSlim();
            public readonly ManualResetEventSlim Finished = new ManualResetEventSlim();
            public void Start() => Started.Set();
            public void Finish() => Finished.Set();
        }

        [Fact]
        public void StartRunsAfterQuietDelayAndFinishAtNextReset()
        {
            var h = new Handler();
            using (var cb = new StDelayedCallback(h, TimeSpan.FromMilliseconds(100), true))
            {
                Assert.True(h.Started.Wait(2000));
                // Finish must not run until Reset is called. The 200 ms wait shows it stays unset.
                Assert.False(h.Finished.Wait(200));
                cb.Reset();
                Assert.True(h.Finished.Wait(2000));
            }
        }

        [Fact]
        public void ResetWithinDelayKeepsStartFromRunning()
        {
            var h = new Handler();
            using (var cb = new StDelayedCallback(h, TimeSpan.FromMilliseconds(400), true))
            {
                // A Reset every 100 ms for 800 ms always comes within the 400 ms delay, so the
                // quiet period never completes.
                for (int i = 0; i < 8; i++)
                {
                    Thread.Sleep(100);
                    cb.Reset();
                }
                Assert.False(h.Started.IsSet);
            }
        }

        [Fact]
        public void CursorWaitShowsItsCursorAfterTheDelayAndRestoresItOnDispose()
        {
            Cursor before = Cursor.Current;
            using (new CursorWait(Cursors.Hand, TimeSpan.FromMilliseconds(150)))
                Assert.True(SpinWait.SpinUntil(() => Cursor.Current == Cursors.Hand, 2000));
            Assert.True(SpinWait.SpinUntil(() => Cursor.Current == before, 2000));
        }

        [Fact]
        public void ApplicationWaitCursorShowsWhileTheUIThreadIsBusy()
        {
            bool shown = false;
            int ticks = 0;
            // These settings are static, so Cursor is set back to null in finally to keep other
            // tests unaffected.
            ApplicationWaitCursor.Delay = TimeSpan.FromMilliseconds(150);
            ApplicationWaitCursor.Cursor = Cursors.Hand;
            using (Form form = new Form())
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                // The first tick keeps the UI thread busy, so no idle resets the countdown; the idle
                // after it puts the cursor back before the second tick closes the form.
                timer.Tick += (s, e) => { if (ticks++ == 0) shown = SpinWait.SpinUntil(() => Cursor.Current == Cursors.Hand, 2000); else form.Close(); };
                form.Shown += (s, e) => timer.Start();
                try { Application.Run(form); }
                finally { ApplicationWaitCursor.Cursor = null; }
            }
            Assert.True(shown);
        }
    }
}
