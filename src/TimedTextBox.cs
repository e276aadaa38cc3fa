/*
 * Debounces typing: each text change restarts a timer, and only when it ticks (after 300 ms by
 * default) does the box stop the timer and raise TextChangedComplete once.
 */
using System;
using System.Windows.Forms;

namespace GALBEVIA.Integrations.BaseLinker.GUI
{
    /// <summary>
    /// A text box that raises TextChangedComplete once typing has paused for TextChangedCompleteDelay.
    /// </summary>
    public class TimedTextBox : TextBox
    {
        private readonly Timer _timer = new Timer { Interval = 300 };

        public event EventHandler<EventArgs> TextChangedComplete;

        public TimedTextBox()
        {
            _timer.Tick += (s, e) =>
            {
                _timer.Stop();
                TextChangedComplete?.Invoke(this, EventArgs.Empty);
            };
        }

        public TimeSpan TextChangedCompleteDelay
        {
            get => TimeSpan.FromMilliseconds(_timer.Interval);
            // Both properties share one timer interval. Values below 1 ms are raised to 1, because
            // the Windows Forms Timer rejects an Interval below 1. A fractional TimeSpan is
            // truncated to whole milliseconds.
            set => _timer.Interval = Math.Max(1, (int)value.TotalMilliseconds);
        }

        /// <summary>The same pause in milliseconds.</summary>
        public int Delay
        {
            get => _timer.Interval;
            set => _timer.Interval = Math.Max(1, value);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Stop followed by Start restarts the countdown, so a burst of keystrokes raises just
            // one event.
            _timer.Stop();
            _timer.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
