using System;
using System.Drawing;
using System.Windows.Forms;

namespace dmx
{
    /// <summary>
    /// The main window. DockPanelSuite serves no theme here, so its DockContent forms are shown as
    /// MDI children of this window, as in its SystemMdi style.
    /// </summary>
    public partial class DockFrmMain : Form
    {
        public DockFrmMain()
        {
            InitializeComponent();
            ChannelForm = new ChannelFrm();
            BaseForm = new BaseFrm();
            // What Base info settings reads or writes reaches the scene settings.
            BaseForm.callBackAddressHandler = ChannelForm.AddressCallBack;
            BaseForm.callBackBitModeHandler = ChannelForm.SetBitCallBack;
            BaseForm.callBackCurHandler = ChannelForm.CurrCallBack;
            BaseForm.callFadeScale = ChannelForm.FadeScaleCallBack;
            BaseForm.callWaitScale = ChannelForm.WaitScale;
        }

        public ChannelFrm ChannelForm { get; private set; }

        public BaseFrm BaseForm { get; private set; }

        private void DockFrmMain_Load(object sender, EventArgs e)
        {
            ChannelForm.MdiParent = this;
            ChannelForm.Show();
            BaseForm.MdiParent = this;
            BaseForm.Show();
            // Set down and to the right of the scene settings, so both title bars can be clicked.
            ChannelForm.Location = new Point(0, 0);
            BaseForm.Location = new Point(ClientSize.Width - BaseForm.Width - 4, ClientSize.Height - BaseForm.Height - 4);
        }

        private void DockFrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Ends the scene settings' refresh thread.
            ChannelForm.IsClose = true;
        }
    }
}
