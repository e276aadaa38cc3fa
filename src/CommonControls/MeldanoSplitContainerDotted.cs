/*
 * Draws three dots over the base painting of a SplitContainer, centered along the splitter's long
 * axis and across its short one.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GALBEVIA.Common.Controls
{
    /// <summary>
    /// A SplitContainer whose splitter shows a row of dots, DotDiameter wide and DotsDistance apart.
    /// </summary>
    public class MeldanoSplitContainerDotted : SplitContainer
    {
        public int DotDiameter { get; set; } = 5;
        public int DotsDistance { get; set; } = 10;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var splitter = SplitterRectangle;
            var vertical = Orientation == Orientation.Vertical;
            // In Vertical orientation the panels sit side by side, so the splitter is a tall strip
            // and the dots run down its height.
            var length = vertical ? splitter.Height : splitter.Width;
            var step = DotDiameter + DotsDistance;
            // A zero or negative diameter, or a step that adds up to zero or less, draws nothing.
            if (DotDiameter <= 0 || step <= 0)
                return;
            var count = 3;
            // Centers the group of dots: with the defaults 5 and 10 on a 100-pixel splitter, the
            // dots span 3*5 + 2*10 = 35, so start = (100 - 35) / 2 = 32 and the offsets are 32, 47
            // and 62; a splitter shorter than the span gives a negative start.
            var start = (length - (count * DotDiameter + (count - 1) * DotsDistance)) / 2;
            using (var brush = new SolidBrush(SystemColors.ControlDark))
                for (var i = 0; i < count; i++)
                {
                    var offset = start + i * step;
                    // Across the short axis each dot is centered with integer division, (Width -
                    // DotDiameter) / 2.
                    var x = vertical ? splitter.Left + (splitter.Width - DotDiameter) / 2 : splitter.Left + offset;
                    var y = vertical ? splitter.Top + offset : splitter.Top + (splitter.Height - DotDiameter) / 2;
                    e.Graphics.FillEllipse(brush, x, y, DotDiameter, DotDiameter);
                }
        }
    }
}
