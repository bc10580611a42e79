/*
 * Shows a fixed-size About dialog with the program name and a version string given by the caller.
 * OK closes with DialogResult.OK and is both the Enter and Escape button; the flat gray button
 * closes with DialogResult.Yes.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MapInterface
{
    public class AboutForm : Form
    {

        #region DECLARATIONS

        private Label label_name;
        private Label label_version;
        private Button button_ok;
        private Button button_cheers;
        private IContainer components = null;

        #endregion

        #region FORM STUFF

        public AboutForm(string version)
        {
            InitializeComponent();

            // Replaces the designer placeholder "Version", so a caller passing "x" sees "Version
            // x".
            label_version.Text = $"Version {version}";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label_name = new Label();
            this.label_version = new Label();
            this.button_ok = new Button();
            this.button_cheers = new Button();
            this.SuspendLayout();
            this.label_name.AutoSize = true;
            this.label_name.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label_name.Location = new Point(12, 12);
            this.label_name.Name = "label_name";
            this.label_name.Size = new Size(130, 24);
            this.label_name.TabIndex = 2;
            this.label_name.Text = "MapInterface";
            this.label_version.AutoSize = true;
            this.label_version.Location = new Point(14, 44);
            this.label_version.Name = "label_version";
            this.label_version.Size = new Size(42, 13);
            this.label_version.TabIndex = 3;
            this.label_version.Text = "Version";
            this.button_ok.DialogResult = DialogResult.OK;
            this.button_ok.Location = new Point(173, 75);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new Size(75, 23);
            this.button_ok.TabIndex = 0;
            this.button_ok.Text = "OK";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_cheers.DialogResult = DialogResult.Yes;
            this.button_cheers.FlatAppearance.BorderSize = 0;
            this.button_cheers.FlatStyle = FlatStyle.Flat;
            this.button_cheers.ForeColor = SystemColors.GrayText;
            this.button_cheers.Location = new Point(12, 75);
            this.button_cheers.Name = "button_cheers";
            this.button_cheers.Size = new Size(50, 23);
            this.button_cheers.TabIndex = 1;
            this.button_cheers.TabStop = false;
            this.button_cheers.Text = "*hic*";
            this.button_cheers.UseVisualStyleBackColor = true;
            this.AcceptButton = this.button_ok;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.button_ok;
            this.ClientSize = new Size(260, 110);
            this.Controls.Add(this.button_cheers);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.label_version);
            this.Controls.Add(this.label_name);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
