/*
 * Keeps at most one wait window in a static field: Show closes any current one, builds a fixed
 * 320x80 form with the message centered, places it over the owner and paints it at once, and Close
 * disposes the form and clears the field so the next Show starts fresh.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GALBEVIA.Common.Controls
{
    /// <summary>
    /// A small wait window shown over its owner while long work runs on the UI thread.
    /// </summary>
    public static class PleaseWaitSmall
    {
        private static Form _form;

        public static void Show(Control owner, string message)
        {
            Close();
            var label = new Label { Text = message, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
            _form = new Form
            {
                FormBorderStyle = FormBorderStyle.FixedSingle, ControlBox = false, ShowInTaskbar = false, Text = string.Empty,
                Size = new Size(320, 80), StartPosition = FormStartPosition.Manual
            };
            _form.Controls.Add(label);
            // An owner without a handle has no screen position yet, so the window is centered on
            // the primary screen's working area instead.
            var screen = owner != null && owner.IsHandleCreated ? owner.RectangleToScreen(owner.ClientRectangle) : Screen.PrimaryScreen.WorkingArea;
            // For an owner client area at (100, 100) sized 800x600, x = 100 + (800 - 320) / 2 =
            // 340 and y = 100 + (600 - 80) / 2 = 360.
            _form.Location = new Point(screen.Left + (screen.Width - _form.Width) / 2, screen.Top + (screen.Height - _form.Height) / 2);
            _form.Show();
            // Refresh paints the form now, since a busy UI thread would not process a normal paint
            // message.
            _form.Refresh();
        }

        /// <summary>Hides the wait window; a second call does nothing.</summary>
        public static void Close()
        {
            if (_form == null)
                return;
            _form.Close();
            _form.Dispose();
            _form = null;
        }
    }
}

namespace GALBEVIA.Common.Controls.SortingAndFiltering
{
    public enum SortingDirection { None, Ascending, Descending }
}
