/*
 * Picture box that can take focus, marks itself selected when pressed, uses a 3D border while the
 * cursor is over it, and paints a translucent overlay with a selection frame when selected.
 * Double-clicking opens a modal preview for the image information held in Tag. The mouse and paint
 * overrides share LastCursorPosition and call CheckCursorPosition, which updates the border and
 * repaints only when the cursor has moved since that position was recorded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GALBEVIA.Integrations.BaseLinker.GUI.Forms;
using GALBEVIA.Integrations.BaseLinker.Common.Helpers;

namespace GALBEVIA.Integrations.BaseLinker.GUI.Controls
{
    internal class SelectablePictureBox : PictureBox
    {
        #region Fields

        /// <summary>
        /// Only ever set to true within this class; OnPaint reads it to decide whether to draw the
        /// selection overlay.
        /// </summary>
        public bool Selected;

        #endregion Fields


        #region Properties

        private Point LastCursorPosition { get; set; }

        public int Index { get; set; }
        #endregion Properties

        #region Constructor

        public SelectablePictureBox()
        {
            // PictureBox is not selectable by default; this style lets the Focus call in
            // OnMouseDown give it keyboard focus.
            this.SetStyle(ControlStyles.Selectable, true);
            TabStop = true;
            TabIndex = 0;
            BorderStyle = BorderStyle.FixedSingle;
        }
        #endregion Constructor

        #region Methods

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (ContextMenuStrip != null && ContextMenuStrip.Items != null)
            {
                // Every context menu item is re-enabled on each mouse press.
                foreach (ToolStripItem cms in ContextMenuStrip.Items)
                    cms.Enabled = true;
            }
            Focus();
            Selected = true;
            base.OnMouseDown(e);
        }

        private void UpdateBorder()
        {
            BorderStyle = ClientRectangle.Contains(PointToClient(Cursor.Position)) ?
                BorderStyle.Fixed3D : BorderStyle.FixedSingle;
        }

        /// <summary>
        /// Does not update LastCursorPosition itself, so repeated calls keep repainting until a
        /// caller records the current position.
        /// </summary>
        private void CheckCursorPosition()
        {
            if (Cursor.Position != LastCursorPosition)
            {
                UpdateBorder();
                Invalidate();
                return;
            }
        }
        protected override void OnDoubleClick(EventArgs e)
        {
            // A null Tag skips the preview; a Tag of any other type makes this cast throw.
            PictureGalleryImageInformation tagImageInformation = (PictureGalleryImageInformation)Tag;

            if (tagImageInformation != null)
            {
                // The using block disposes the form once the modal dialog closes.
                using (var pictureGalleryForm = new FrmPicturePreview(tagImageInformation.OriginalPath))
                    pictureGalleryForm.ShowDialog();
            }
            base.OnDoubleClick(e);
        }
        protected override void OnMouseEnter(EventArgs e)
        {
            LastCursorPosition = Cursor.Position;
            CheckCursorPosition();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // Recording the position first makes the check a no-op, so the border is reset by the
            // direct UpdateBorder call.
            LastCursorPosition = Cursor.Position;
            CheckCursorPosition();
            UpdateBorder();
            base.OnMouseLeave(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            Invalidate();
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            Invalidate();
            base.OnLeave(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            CheckCursorPosition();
            base.OnMouseMove(e);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // The check right after recording never fires, so painting does not trigger another
            // Invalidate.
            LastCursorPosition = Cursor.Position;
            CheckCursorPosition();
            base.OnPaint(pe);
            if (Selected)
            {
                var rect = ClientRectangle;
                var internalRect = new Rectangle(rect.Location, rect.Size);
                var externalRect = new Rectangle(rect.Location, rect.Size);
                internalRect.Inflate(0, 0);
                // For a 100x80 client area the overlay is 94x74 at (3,3), leaving a 3-pixel band
                // where the frame is drawn between the full and shrunk rectangles.
                externalRect.Inflate(-3, -3);
                using (SolidBrush selectionBrush = new SolidBrush(Color.FromArgb(128, 137, 196, 244)))
                    pe.Graphics.FillRectangle(selectionBrush, externalRect);
                ControlPaint.DrawSelectionFrame(pe.Graphics, true, internalRect, externalRect, SystemColors.ActiveBorder);
            }
        }
        #endregion Methods
    }
}
