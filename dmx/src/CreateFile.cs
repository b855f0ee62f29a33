/*
 * Shows a borderless dialog that asks for a new show name, checks it, and writes the caller's
 * scene data and scale to a .csv file in the FileHelper scene folder. On load it focuses the text
 * box, prepares the folder and hides the red error label. The label reappears while the box is
 * blank or when Create rejects a name. If a file with the same name exists, Create asks through
 * Confirm before overwriting. Callers set CurrentAllData and Scale before showing the form, then
 * read IsCreateFile, FileName and FileNameWithPath afterwards.
 */
namespace dmx {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    public class CreateFile : Form {
        private IContainer components;
        private Panel panel;
        private Button btnCancel;
        private Button btnCreate;
        private Label lblTitle;
        private TextBox txtFileName;
        private Label lblMessage;
        /// <summary>
        /// Becomes true only after WriteFile returns in btnCreate_Click.
        /// </summary>
        public bool IsCreateFile;

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.panel = new Panel();
            this.btnCreate = new Button();
            this.btnCancel = new Button();
            this.lblTitle = new Label();
            this.txtFileName = new TextBox();
            this.lblMessage = new Label();
            this.panel.SuspendLayout();
            base.SuspendLayout();
            this.panel.BackColor = SystemColors.Window;
            this.panel.Controls.Add(this.lblMessage);
            this.panel.Controls.Add(this.txtFileName);
            this.panel.Controls.Add(this.lblTitle);
            this.panel.Controls.Add(this.btnCancel);
            this.panel.Controls.Add(this.btnCreate);
            this.panel.Location = new Point(1, 1);
            this.panel.Name = "panel";
            this.panel.Size = new Size(339, 123);
            this.panel.TabIndex = 0;
            this.btnCreate.Location = new Point(11, 92);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new Size(142, 23);
            this.btnCreate.TabIndex = 2;
            this.btnCreate.Text = "Create";
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Click += new EventHandler(this.btnCreate_Click);
            this.btnCancel.Location = new Point(184, 92);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(142, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new Point(11, 11);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(297, 15);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "Please enter the name of the new show to be created";
            this.txtFileName.Location = new Point(14, 42);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new Size(312, 21);
            this.txtFileName.TabIndex = 1;
            this.txtFileName.TextChanged += new EventHandler(this.txtFileName_TextChanged);
            this.lblMessage.AutoSize = true;
            this.lblMessage.ForeColor = Color.Red;
            this.lblMessage.Location = new Point(11, 70);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(179, 15);
            this.lblMessage.TabIndex = 4;
            this.lblMessage.Text = "Please enter the valid file name";
            base.AutoScaleDimensions = new SizeF(7f, 15f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlText;
            base.ClientSize = new Size(341, 125);
            base.Controls.Add(this.panel);
            this.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            base.Name = "CreateFile";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "CreateFile";
            base.Load += new EventHandler(this.CreateFile_Load);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            base.ResumeLayout(false);
        }

        public List<SceneData> CurrentAllData { get; set; }
        /// <summary>
        /// Must hold at least two elements, because index 0 and index 1 are passed to WriteFile.
        /// </summary>
        public int[] Scale { get; set; }

        public CreateFile() {
            this.InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            base.Close();
        }

        public string FileName { get; set; }

        public string FileNameWithPath { get; set; }

        private void btnCreate_Click(object sender, EventArgs e) {
            // Cleared first so a blank or invalid name, a declined overwrite or Cancel all leave
            // it false.
            this.IsCreateFile = false;
            string fileName = this.txtFileName.Text.Trim();
            // A name is accepted when the trimmed text is not blank and has no invalid file-name
            // characters. For example, "a/b" is rejected and the error label is shown.
            if (!string.IsNullOrWhiteSpace(fileName) && fileName.IndexOfAny(Path.GetInvalidFileNameChars()) < 0) {
                this.FileName = fileName;
                // The name is trimmed first, so the input " Show " produces Show.csv.
                string fileNameWithPath = Path.Combine(FileHelper.FilePath, this.FileName + ".csv");
                this.FileNameWithPath = fileNameWithPath;
                string[] allFiles = FileHelper.GetAllSceneFilesName();
                // Exact, case-sensitive match of the trimmed name plus ".csv" against the
                // existing file names.
                int count = (from @file in allFiles
                    where @file == fileName + FileHelper.Csv
                    select @file).Count<string>();
                if (count > 0) {
                    var confirm = new Confirm();
                    confirm.Message = string.Format("The file {0} already exist.Would you like to overwrite it?",
                        fileName);
                    confirm.ShowDialog(this);
                    confirm.Dispose();
                    // If the user declines, the form stays open with nothing written and
                    // IsCreateFile still false.
                    if (!confirm.Result) {
                        return;
                    }
                }

                FileHelper.WriteFile(fileNameWithPath, this.CurrentAllData, this.Scale[0], this.Scale[1]);
                this.IsCreateFile = true;
                base.Close();
            }
            else {
                this.SetMessageVisable(true);
            }
        }

        private void CreateFile_Load(object sender, EventArgs e) {
            this.txtFileName.Focus();
            FileHelper.InitFileDirectory();
            this.SetMessageVisable(false);
        }

        private void txtFileName_TextChanged(object sender, EventArgs e) {
            // This handler only checks for blank text, so invalid characters are reported only
            // when Create is pressed.
            this.SetMessageVisable(string.IsNullOrWhiteSpace(this.txtFileName.Text));
        }

        private void SetMessageVisable(bool isVisable) {
            this.lblMessage.Visible = isVisable;
        }
    }
}
