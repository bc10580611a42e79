using System.Drawing;
using System.Windows.Forms;

namespace MapInterface
{
    public class ToggleTuneLockForm : UnlockTuneForm
    {

        #region DECLARATIONS

        private CheckBox checkBox_useTuneLock;

        #endregion

        #region FORM STUFF

        public ToggleTuneLockForm()
        {
            InitializeComponent();
        }

        public bool UseTuneLock => checkBox_useTuneLock.Checked;

        private void InitializeComponent()
        {
            this.checkBox_useTuneLock = new CheckBox();
            this.SuspendLayout();
            this.checkBox_useTuneLock.AutoSize = true;
            this.checkBox_useTuneLock.Location = new Point(80, 40);
            this.checkBox_useTuneLock.Name = "checkBox_useTuneLock";
            this.checkBox_useTuneLock.Size = new Size(73, 17);
            this.checkBox_useTuneLock.TabIndex = 1;
            this.checkBox_useTuneLock.Text = "Lock tune";
            this.checkBox_useTuneLock.UseVisualStyleBackColor = true;
            this.button_ok.Location = new Point(66, 70);
            this.button_ok.TabIndex = 2;
            this.button_cancel.Location = new Point(147, 70);
            this.button_cancel.TabIndex = 3;
            this.label_password.TabIndex = 4;
            this.ClientSize = new Size(234, 105);
            this.Controls.Add(this.checkBox_useTuneLock);
            this.Name = "ToggleTuneLockForm";
            this.Text = "Tune lock";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
