/*
 * Collects an old password and a new four-character password, with the new one typed twice. Every
 * text change re-checks the three boxes. OK closes with DialogResult.OK but stays disabled until
 * old and new are exactly four characters and the confirmation matches. The caller then reads
 * OldPassword and NewPassword.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MapInterface
{
    public class ChangePasswordForm : Form
    {

        #region DECLARATIONS

        /// <summary>
        /// Also the MaxLength of all three boxes, so the length check amounts to "box is full".
        /// </summary>
        private const int PASSWORD_LENGTH = 4;

        private Label label_oldPassword;
        private Label label_newPassword;
        private Label label_confirmPassword;
        private TextBox textBox_oldPassword;
        private TextBox textBox_newPassword;
        private TextBox textBox_confirmPassword;
        private Button button_ok;
        private Button button_cancel;
        private IContainer components = null;

        #endregion

        #region FORM STUFF

        public ChangePasswordForm()
        {
            InitializeComponent();
        }

        public string OldPassword => textBox_oldPassword.Text;

        public string NewPassword => textBox_newPassword.Text;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label_oldPassword = new Label();
            this.label_newPassword = new Label();
            this.label_confirmPassword = new Label();
            this.textBox_oldPassword = new TextBox();
            this.textBox_newPassword = new TextBox();
            this.textBox_confirmPassword = new TextBox();
            this.button_ok = new Button();
            this.button_cancel = new Button();
            this.SuspendLayout();
            this.label_oldPassword.AutoSize = true;
            this.label_oldPassword.Location = new Point(12, 15);
            this.label_oldPassword.Name = "label_oldPassword";
            this.label_oldPassword.Size = new Size(74, 13);
            this.label_oldPassword.TabIndex = 5;
            this.label_oldPassword.Text = "Old password:";
            this.label_newPassword.AutoSize = true;
            this.label_newPassword.Location = new Point(12, 41);
            this.label_newPassword.Name = "label_newPassword";
            this.label_newPassword.Size = new Size(80, 13);
            this.label_newPassword.TabIndex = 6;
            this.label_newPassword.Text = "New password:";
            this.label_confirmPassword.AutoSize = true;
            this.label_confirmPassword.Location = new Point(12, 67);
            this.label_confirmPassword.Name = "label_confirmPassword";
            this.label_confirmPassword.Size = new Size(68, 13);
            this.label_confirmPassword.TabIndex = 7;
            this.label_confirmPassword.Text = "Confirm new:";
            this.textBox_oldPassword.Location = new Point(110, 12);
            this.textBox_oldPassword.MaxLength = PASSWORD_LENGTH;
            this.textBox_oldPassword.Name = "textBox_oldPassword";
            this.textBox_oldPassword.PasswordChar = '*';
            this.textBox_oldPassword.Size = new Size(132, 20);
            this.textBox_oldPassword.TabIndex = 0;
            this.textBox_oldPassword.TextChanged += new EventHandler(this.TextBox_password_TextChanged);
            this.textBox_newPassword.Location = new Point(110, 38);
            this.textBox_newPassword.MaxLength = PASSWORD_LENGTH;
            this.textBox_newPassword.Name = "textBox_newPassword";
            this.textBox_newPassword.PasswordChar = '*';
            this.textBox_newPassword.Size = new Size(132, 20);
            this.textBox_newPassword.TabIndex = 1;
            this.textBox_newPassword.TextChanged += new EventHandler(this.TextBox_password_TextChanged);
            this.textBox_confirmPassword.Location = new Point(110, 64);
            this.textBox_confirmPassword.MaxLength = PASSWORD_LENGTH;
            this.textBox_confirmPassword.Name = "textBox_confirmPassword";
            this.textBox_confirmPassword.PasswordChar = '*';
            this.textBox_confirmPassword.Size = new Size(132, 20);
            this.textBox_confirmPassword.TabIndex = 2;
            this.textBox_confirmPassword.TextChanged += new EventHandler(this.TextBox_password_TextChanged);
            this.button_ok.DialogResult = DialogResult.OK;
            this.button_ok.Enabled = false;
            this.button_ok.Location = new Point(86, 98);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new Size(75, 23);
            this.button_ok.TabIndex = 3;
            this.button_ok.Text = "OK";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_cancel.DialogResult = DialogResult.Cancel;
            this.button_cancel.Location = new Point(167, 98);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new Size(75, 23);
            this.button_cancel.TabIndex = 4;
            this.button_cancel.Text = "Cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.AcceptButton = this.button_ok;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new Size(254, 133);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.textBox_confirmPassword);
            this.Controls.Add(this.textBox_newPassword);
            this.Controls.Add(this.textBox_oldPassword);
            this.Controls.Add(this.label_confirmPassword);
            this.Controls.Add(this.label_newPassword);
            this.Controls.Add(this.label_oldPassword);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangePasswordForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Change password";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Form methods

        private void TextBox_password_TextChanged(object sender, EventArgs e)
        {
            // Confirm must equal new exactly. Since new must be four characters, a matching
            // confirm is four characters too.
            button_ok.Enabled = textBox_oldPassword.TextLength == PASSWORD_LENGTH
                && textBox_newPassword.TextLength == PASSWORD_LENGTH
                && textBox_confirmPassword.Text == textBox_newPassword.Text;
        }

        #endregion
    }
}
