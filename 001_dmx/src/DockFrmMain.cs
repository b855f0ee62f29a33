using System;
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
            BaseForm = new BaseFrm();
        }

        public BaseFrm BaseForm { get; private set; }

        private void DockFrmMain_Load(object sender, EventArgs e)
        {
            BaseForm.MdiParent = this;
            BaseForm.Show();
        }
    }
}
