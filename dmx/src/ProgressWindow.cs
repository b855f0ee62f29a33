/*
 * Builds a borderless progress box in code that has no button, so the caller must close it. The
 * caller sets Maximum first and then reports each step through SetProgress.
 */
namespace dmx {
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Shows the progress of a show simulation: a bar from 0 to Maximum and the current scene.
    /// </summary>
    public class ProgressWindow : Form {
        private IContainer components;
        private Panel panel;
        private ProgressBar progressBar;
        private Label lblText;

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.panel = new Panel();
            this.progressBar = new ProgressBar();
            this.lblText = new Label();
            this.panel.SuspendLayout();
            base.SuspendLayout();
            this.panel.BackColor = SystemColors.Window;
            this.panel.Controls.Add(this.lblText);
            this.panel.Controls.Add(this.progressBar);
            this.panel.Location = new Point(1, 1);
            this.panel.Name = "panel";
            this.panel.Size = new Size(339, 75);
            this.panel.TabIndex = 0;
            this.lblText.Location = new Point(11, 11);
            this.lblText.Name = "lblText";
            this.lblText.Size = new Size(317, 18);
            this.lblText.TabIndex = 1;
            this.progressBar.Location = new Point(11, 42);
            this.progressBar.Maximum = 100;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(317, 23);
            this.progressBar.TabIndex = 2;
            base.AutoScaleDimensions = new SizeF(7f, 15f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlText;
            base.ClientSize = new Size(341, 77);
            base.Controls.Add(this.panel);
            this.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            base.Name = "ProgressWindow";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ProgressWindow";
            this.panel.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        public ProgressWindow() {
            this.InitializeComponent();
        }

        public int Maximum {
            get { return this.progressBar.Maximum; }
            set { this.progressBar.Maximum = value; }
        }

        public void SetProgress(int value, string text) {
            // ProgressBar.Value throws ArgumentOutOfRangeException outside Minimum (0 here) to
            // Maximum, so a step of 12 needs a Maximum of at least 12.
            this.progressBar.Value = value;
            this.lblText.Text = text;
        }
    }
}
