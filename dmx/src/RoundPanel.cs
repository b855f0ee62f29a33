/*
 * Clips a panel to a rounded rectangle by giving it a Region built from CustomSilder.RoundRect,
 * rebuilt whenever RoundRadius changes or the panel is resized.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace dmx
{
    /// <summary>
    /// Panel with rounded corners of RoundRadius pixels.
    /// </summary>
    public class RoundPanel : Panel
    {
        private int _roundRadius;

        public RoundPanel()
        {
        }

        public RoundPanel(IContainer container)
        {
            // Adding the panel to the container lets the container dispose it with its other
            // components.
            container.Add(this);
        }

        [DefaultValue(0)]
        public int RoundRadius
        {
            get { return _roundRadius; }
            set
            {
                _roundRadius = value;
                SetRoundRegion();
            }
        }

        protected override void OnResize(System.EventArgs eventargs)
        {
            base.OnResize(eventargs);
            SetRoundRegion();
        }

        private void SetRoundRegion()
        {
            if (_roundRadius <= 0 || Width <= 0 || Height <= 0)
            {
                Region = null;
                return;
            }
            // RoundRadius is passed as the arc's box size, so a value of 10 rounds each corner
            // over 10 pixels of edge, which is a curve of radius 5.
            Region = new Region(CustomSilder.RoundRect(new Rectangle(0, 0, Width, Height), new Size(_roundRadius, _roundRadius)));
        }
    }
}
