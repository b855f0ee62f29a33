/*
 * Builds a borderless yes/no dialog in code. InitializeComponent must run before Message is used,
 * since Message reads and writes the label it creates, and each button stores its answer in Result
 * before closing.
 */
namespace dmx {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Modal yes/no question; the caller reads Result after it closes (false unless Yes was
    /// clicked).
    /// </summary>
    public class Confirm : Form {
        private IContainer components;
        private Panel panel;
        private Button btnYes;
        private Button btnNo;
        private Label lblMessage;
        public bool Result;

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The 339x123 panel at (1,1) in a 341x125 client area leaves a one-pixel edge of the
        /// form's ControlText back color, which is the only border this borderless form has.
        /// </summary>
        private void InitializeComponent() {
            this.panel = new Panel();
            this.btnYes = new Button();
            this.btnNo = new Button();
            this.lblMessage = new Label();
            this.panel.SuspendLayout();
            base.SuspendLayout();
            this.panel.BackColor = SystemColors.Window;
            this.panel.Controls.Add(this.lblMessage);
            this.panel.Controls.Add(this.btnNo);
            this.panel.Controls.Add(this.btnYes);
            this.panel.Location = new Point(1, 1);
            this.panel.Name = "panel";
            this.panel.Size = new Size(339, 123);
            this.panel.TabIndex = 0;
            this.btnYes.Location = new Point(11, 92);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new Size(142, 23);
            this.btnYes.TabIndex = 1;
            this.btnYes.Text = "Yes";
            this.btnYes.UseVisualStyleBackColor = true;
            this.btnYes.Click += new EventHandler(this.btnYes_Click);
            this.btnNo.Location = new Point(184, 92);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new Size(142, 23);
            this.btnNo.TabIndex = 2;
            this.btnNo.Text = "No";
            this.btnNo.UseVisualStyleBackColor = true;
            this.btnNo.Click += new EventHandler(this.btnNo_Click);
            this.lblMessage.Location = new Point(11, 11);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(317, 72);
            this.lblMessage.TabIndex = 3;
            base.AutoScaleDimensions = new SizeF(7f, 15f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlText;
            base.ClientSize = new Size(341, 125);
            base.Controls.Add(this.panel);
            this.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            base.Name = "Confirm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Confirm";
            this.panel.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        public Confirm() {
            this.InitializeComponent();
        }

        public string Message {
            get { return this.lblMessage.Text; }
            set { this.lblMessage.Text = value; }
        }

        private void btnYes_Click(object sender, EventArgs e) {
            this.Result = true;
            base.Close();
        }

        private void btnNo_Click(object sender, EventArgs e) {
            this.Result = false;
            base.Close();
        }
    }
}
