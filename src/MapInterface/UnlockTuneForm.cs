using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MapInterface
{
    public class UnlockTuneForm : Form
    {

        #region DECLARATIONS

        private const int PASSWORD_LENGTH = 4;

        protected Label label_password;
        protected TextBox textBox_password;
        protected Button button_ok;
        protected Button button_cancel;
        private IContainer components = null;

        #endregion

        #region FORM STUFF

        public UnlockTuneForm()
        {
            InitializeComponent();
        }

        public string Password => textBox_password.Text;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label_password = new Label();
            this.textBox_password = new TextBox();
            this.button_ok = new Button();
            this.button_cancel = new Button();
            this.SuspendLayout();
            this.label_password.AutoSize = true;
            this.label_password.Location = new Point(12, 15);
            this.label_password.Name = "label_password";
            this.label_password.Size = new Size(56, 13);
            this.label_password.TabIndex = 3;
            this.label_password.Text = "Password:";
            this.textBox_password.Location = new Point(80, 12);
            this.textBox_password.MaxLength = PASSWORD_LENGTH;
            this.textBox_password.Name = "textBox_password";
            this.textBox_password.PasswordChar = '*';
            this.textBox_password.Size = new Size(142, 20);
            this.textBox_password.TabIndex = 0;
            this.textBox_password.TextChanged += new EventHandler(this.TextBox_password_TextChanged);
            this.button_ok.DialogResult = DialogResult.OK;
            this.button_ok.Enabled = false;
            this.button_ok.Location = new Point(66, 46);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new Size(75, 23);
            this.button_ok.TabIndex = 1;
            this.button_ok.Text = "OK";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_cancel.DialogResult = DialogResult.Cancel;
            this.button_cancel.Location = new Point(147, 46);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new Size(75, 23);
            this.button_cancel.TabIndex = 2;
            this.button_cancel.Text = "Cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.AcceptButton = this.button_ok;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new Size(234, 81);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.textBox_password);
            this.Controls.Add(this.label_password);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UnlockTuneForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Unlock tune";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Form methods

        private void TextBox_password_TextChanged(object sender, EventArgs e)
        {
            button_ok.Enabled = textBox_password.TextLength == PASSWORD_LENGTH;
        }

        #endregion
    }
}
