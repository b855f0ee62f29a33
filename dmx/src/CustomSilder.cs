/*
 * Turns mouse positions into a clamped Value and paints the slider from it. SetValueAt and OnPaint
 * use the same track length, the control's length minus ThumbSize, so a dragged thumb lands under
 * the cursor. The Value setter clamps to 0..Maximum and repaints, and the Maximum setter re-clamps
 * through it. Every shape comes from RoundRect, which RoundPanel also uses for its region.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace dmx
{
    /// <summary>
    /// Slider drawn as a rounded bar with a thumb. Value runs from 0 at the top (or left) to
    /// Maximum at the bottom (or right); the elapsed part, the level Maximum - Value, is filled
    /// from the thumb to that end. While the left button is down, Value follows the mouse before
    /// MouseDown and MouseMove are raised.
    /// </summary>
    public class CustomSilder : Control
    {
        /// <summary>
        /// Thumb length in pixels along the track; the far end keeps this much room for the thumb.
        /// </summary>
        private const int ThumbSize = 10;

        private int _value;
        private int _maximum = 100;
        private Orientation _orientation = Orientation.Horizontal;
        private Color _barInnerColor = Color.WhiteSmoke;
        private Color _barOuterColor = Color.WhiteSmoke;
        private Color _elapsedInnerColor = Color.Azure;
        private Color _elapsedOuterColor = Color.Azure;
        private Size _borderRoundRectSize = new Size(8, 8);
        private Size _thumbRoundRectSize = new Size(8, 8);

        public CustomSilder()
        {
            // All drawing happens in OnPaint, double-buffered so dragging does not flicker.
            // ResizeRedraw repaints on resize because every shape is sized from Width and Height.
            SetStyle(ControlStyles.UserPaint
               | ControlStyles.ResizeRedraw
               | ControlStyles.SupportsTransparentBackColor
               | ControlStyles.AllPaintingInWmPaint
               | ControlStyles.OptimizedDoubleBuffer, true);
            SmallChange = 1;
            LargeChange = 5;
        }

        [DefaultValue(0)]
        public int Value
        {
            get { return _value; }
            set
            {
                // Clamps into 0..Maximum: with Maximum 100, 130 becomes 100 and -5 becomes 0, and
                // a negative Maximum leaves Value at 0.
                _value = Math.Max(0, Math.Min(_maximum, value));
                Invalidate();
            }
        }

        [DefaultValue(100)]
        public int Maximum
        {
            get { return _maximum; }
            set
            {
                _maximum = value;
                // Re-assigning through the Value setter re-clamps and repaints, so Value 80
                // becomes 50 when Maximum is set to 50.
                Value = _value;
            }
        }

        public uint SmallChange { get; set; }

        public uint LargeChange { get; set; }

        [DefaultValue(Orientation.Horizontal)]
        public Orientation Orientation
        {
            get { return _orientation; }
            set
            {
                _orientation = value;
                Invalidate();
            }
        }

        public Color BarInnerColor
        {
            get { return _barInnerColor; }
            set { _barInnerColor = value; Invalidate(); }
        }

        public Color BarOuterColor
        {
            get { return _barOuterColor; }
            set { _barOuterColor = value; Invalidate(); }
        }

        public Color ElapsedInnerColor
        {
            get { return _elapsedInnerColor; }
            set { _elapsedInnerColor = value; Invalidate(); }
        }

        public Color ElapsedOuterColor
        {
            get { return _elapsedOuterColor; }
            set { _elapsedOuterColor = value; Invalidate(); }
        }

        public Size BorderRoundRectSize
        {
            get { return _borderRoundRectSize; }
            set { _borderRoundRectSize = value; Invalidate(); }
        }

        public Size ThumbRoundRectSize
        {
            get { return _thumbRoundRectSize; }
            set { _thumbRoundRectSize = value; Invalidate(); }
        }

        /// <summary>
        /// The dimming curve that the slider's level goes through.
        /// </summary>
        public GroupType GroupType { get; set; }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Capturing the mouse keeps MouseMove coming while the drag leaves the control,
                // and the Value setter clamps those outside positions to the ends.
                Capture = true;
                SetValueAt(e.Location);
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                SetValueAt(e.Location);
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            Capture = false;
            base.OnMouseUp(e);
        }

        private void SetValueAt(Point location)
        {
            bool vertical = _orientation == Orientation.Vertical;
            // Offset by half the thumb so the thumb centers on the cursor. With Width 110 and
            // Maximum 100 the length is 100, so X 55 gives Value 50, while X 3 gives position -2,
            // which is clamped to 0.
            int length = (vertical ? Height : Width) - ThumbSize;
            int position = (vertical ? location.Y : location.X) - ThumbSize / 2;
            // A control no longer than the thumb has a length of 0 or less and yields 0, which
            // avoids dividing by zero. Math.Round rounds halves to even.
            Value = length > 0 ? (int)Math.Round((double)position * _maximum / length) : 0;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            bool vertical = _orientation == Orientation.Vertical;
            int length = (vertical ? Height : Width) - ThumbSize;
            // Inverse of SetValueAt in integer arithmetic: length 100, Value 50 and Maximum 100
            // put the thumb at 50, and Value equal to Maximum puts the thumb's far edge at the
            // control's edge.
            int thumb = _maximum > 0 ? length * _value / _maximum : 0;
            Rectangle bar = vertical
                ? new Rectangle(Width / 2 - 4, 0, 8, Height - 1)
                : new Rectangle(0, Height / 2 - 4, Width - 1, 8);
            // The elapsed part runs from the thumb to the bar's end, so with Width 110 and thumb
            // 50 it starts at X 50 and is 59 wide.
            Rectangle elapsed = vertical
                ? new Rectangle(bar.X, thumb, bar.Width, bar.Bottom - thumb)
                : new Rectangle(thumb, bar.Y, bar.Right - thumb, bar.Height);
            Rectangle thumbRect = vertical
                ? new Rectangle(1, thumb, Width - 3, ThumbSize)
                : new Rectangle(thumb, 1, ThumbSize, Height - 3);
            LinearGradientMode mode = vertical ? LinearGradientMode.Horizontal : LinearGradientMode.Vertical;
            FillRound(g, bar, _borderRoundRectSize, _barOuterColor, _barInnerColor, mode);
            // Skipped when empty, since LinearGradientBrush rejects a rectangle of zero width or
            // height.
            if (elapsed.Width > 0 && elapsed.Height > 0)
            {
                FillRound(g, elapsed, _borderRoundRectSize, _elapsedOuterColor, _elapsedInnerColor, mode);
            }
            using (GraphicsPath path = RoundRect(bar, _borderRoundRectSize))
            using (Pen pen = new Pen(Color.DarkGray))
            {
                g.DrawPath(pen, path);
            }
            FillRound(g, thumbRect, _thumbRoundRectSize, Color.DimGray, Color.Silver, mode);
        }

        private static void FillRound(Graphics g, Rectangle rect, Size corner, Color outer, Color inner, LinearGradientMode mode)
        {
            using (GraphicsPath path = RoundRect(rect, corner))
            using (LinearGradientBrush brush = new LinearGradientBrush(rect, outer, inner, mode))
            {
                g.FillPath(brush, path);
            }
        }

        /// <summary>
        /// A rectangle whose corners are arcs of the given size.
        /// </summary>
        public static GraphicsPath RoundRect(Rectangle rect, Size corner)
        {
            // Arc boxes are kept between 1 pixel and the rectangle's own size, so an 8x8 corner on
            // a 100x5 rectangle becomes 8x5.
            int w = Math.Max(1, Math.Min(corner.Width, rect.Width));
            int h = Math.Max(1, Math.Min(corner.Height, rect.Height));
            GraphicsPath path = new GraphicsPath();
            // Arcs go clockwise from the top-left, each a quarter turn. The path joins consecutive
            // arcs with straight edges, and CloseFigure closes the left side.
            path.AddArc(rect.X, rect.Y, w, h, 180, 90);
            path.AddArc(rect.Right - w, rect.Y, w, h, 270, 90);
            path.AddArc(rect.Right - w, rect.Bottom - h, w, h, 0, 90);
            path.AddArc(rect.X, rect.Bottom - h, w, h, 90, 90);
            path.CloseFigure();
            return path;
        }
    }
}
