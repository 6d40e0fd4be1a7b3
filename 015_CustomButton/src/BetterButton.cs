using System;
using System.Drawing;
using System.Windows.Forms;

namespace CustomButton
{
    /// <summary>
    /// Flat button drawn by itself: fill, border and text take the Normal colours, and the Pushed
    /// colours while the mouse button (or stylus) is held down on it.
    /// </summary>
    public class BetterButton : Control
    {
        private Color _normalColour = SystemColors.Control;
        private Color _normalBorderColour = SystemColors.ControlDark;
        private Color _normalTextColour = SystemColors.ControlText;
        private Color _pushedColour = SystemColors.ControlDark;
        private Color _pushedBorderColour = SystemColors.ControlDark;
        private Color _pushedTextColour = SystemColors.ControlLightLight;
        private bool _pushed;

        public BetterButton()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
        }

        public Color NormalColour
        {
            get { return _normalColour; }
            set { _normalColour = value; Invalidate(); }
        }

        public Color NormalBorderColour
        {
            get { return _normalBorderColour; }
            set { _normalBorderColour = value; Invalidate(); }
        }

        public Color NormalTextColour
        {
            get { return _normalTextColour; }
            set { _normalTextColour = value; Invalidate(); }
        }

        public Color PushedColour
        {
            get { return _pushedColour; }
            set { _pushedColour = value; Invalidate(); }
        }

        public Color PushedBorderColour
        {
            get { return _pushedBorderColour; }
            set { _pushedBorderColour = value; Invalidate(); }
        }

        public Color PushedTextColour
        {
            get { return _pushedTextColour; }
            set { _pushedTextColour = value; Invalidate(); }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            _pushed = true;
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _pushed = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            Invalidate();
            base.OnTextChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Color fill = _pushed ? _pushedColour : _normalColour;
            Color border = _pushed ? _pushedBorderColour : _normalBorderColour;
            Color text = _pushed ? _pushedTextColour : _normalTextColour;

            using (SolidBrush brush = new SolidBrush(fill))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
            using (Pen pen = new Pen(border))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, text,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            base.OnPaint(e);
        }
    }
}
