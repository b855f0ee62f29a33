/*
 * Builds a borderless notice in code with a bold auto-sizing title, a wrapped content label and an
 * OK button. Title and Content pass straight to those labels, and OK is also the AcceptButton, so
 * Enter closes it too.
 */
namespace dmx {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Modal message box: Title and Content are shown until OK closes it.
    /// </summary>
    public class Message : Form {
        private IContainer components;
        private Panel panel;
        private Button btnOk;
        private Label lblTitle;
        private Label lblContent;

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// As in the confirmation dialog, the panel is inset one pixel so the ControlText back
        /// color shows as a thin border.
        /// </summary>
        private void InitializeComponent() {
            this.panel = new Panel();
            this.btnOk = new Button();
            this.lblTitle = new Label();
            this.lblContent = new Label();
            this.panel.SuspendLayout();
            base.SuspendLayout();
            this.panel.BackColor = SystemColors.Window;
            this.panel.Controls.Add(this.lblContent);
            this.panel.Controls.Add(this.lblTitle);
            this.panel.Controls.Add(this.btnOk);
            this.panel.Location = new Point(1, 1);
            this.panel.Name = "panel";
            this.panel.Size = new Size(339, 123);
            this.panel.TabIndex = 0;
            this.btnOk.Location = new Point(98, 92);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(142, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblTitle.Location = new Point(11, 11);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.TabIndex = 2;
            this.lblContent.Location = new Point(11, 42);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new Size(317, 44);
            this.lblContent.TabIndex = 3;
            base.AcceptButton = this.btnOk;
            base.AutoScaleDimensions = new SizeF(7f, 15f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlText;
            base.ClientSize = new Size(341, 125);
            base.Controls.Add(this.panel);
            this.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            base.Name = "Message";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Message";
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            base.ResumeLayout(false);
        }

        public Message() {
            this.InitializeComponent();
        }

        public string Title {
            get { return this.lblTitle.Text; }
            set { this.lblTitle.Text = value; }
        }

        public string Content {
            get { return this.lblContent.Text; }
            set { this.lblContent.Text = value; }
        }

        private void btnOk_Click(object sender, EventArgs e) {
            base.Close();
        }
    }
}
