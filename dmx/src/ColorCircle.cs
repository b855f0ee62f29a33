/*
 * Draws a filled ellipse in the ShowColor color inside a custom WinForms control. Both
 * constructors run InitializeComponent and then SetControlStyle, so the control paints itself
 * double-buffered and redraws on resize. Setting ShowColor invalidates the control, and OnPaint
 * then calls DrawCircle with the new color.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace dmx
{
    public class ColorCircle : Control
    {
        private Color _showColor = Color.Red;
        private System.ComponentModel.IContainer components;

        public ColorCircle()
        {
            InitializeComponent();

            SetControlStyle();
        }

        public ColorCircle(IContainer container)
        {
            // Adding the control to the given container means the container disposes it along with
            // its other components.
            container.Add(this);

            InitializeComponent();
            SetControlStyle();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        private void SetControlStyle()
        {
            SetStyle(ControlStyles.UserPaint
               | ControlStyles.ResizeRedraw
               | ControlStyles.SupportsTransparentBackColor
               | ControlStyles.AllPaintingInWmPaint
               | ControlStyles.OptimizedDoubleBuffer, true);

            //刷新控件时不擦除背景色，而是用OnPaintBackground画上背景，减少闪烁
            SetStyle(ControlStyles.Opaque, false);
        }

        [DefaultValue(typeof(Color), "Red")]
        public Color ShowColor
        {
            get { return _showColor; }
            set
            {
                _showColor = value;
                // Invalidate queues a repaint, so the new color appears on the next OnPaint.
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);


            DrawCircle(e);
        }

        public void DrawCircle(PaintEventArgs e)
        {
            SolidBrush sBrush = new SolidBrush(ShowColor);

            // The ellipse is inset 5 pixels on each side, so a 100 by 60 client area gives a 90 by
            // 50 ellipse drawn at (5,5).
            int height = this.ClientRectangle.Height - 10;
            int width = this.ClientRectangle.Width - 10;
            Graphics g = e.Graphics;
            using (Pen p = new Pen(sBrush, 2))
            {
                g.DrawEllipse(p, 5, 5, width, height);
                g.FillEllipse(sBrush, 5, 5, width, height);

            }
            sBrush.Dispose();
        }

    }
}
