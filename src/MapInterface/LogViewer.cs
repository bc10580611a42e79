/*
 * Shows a log in a panel that is repainted every 100 ms while the window is visible. Each paint
 * first updates the log's indices for the panel and then renders the log. When the user closes the
 * window it is only hidden, so the same instance can be shown again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MapInterface
{
    public class LogViewer : Form
    {

        #region DECLARATIONS

        private readonly Classes.Log _log;

        private DoubleBufferedPanel panel_log;
        private Timer timer_refresh;
        private IContainer components = null;

        #endregion

        #region FORM STUFF

        public LogViewer(Form1 parent, Classes.Log log)
        {
            InitializeComponent();

            _log = log;
            Owner = parent;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.panel_log = new DoubleBufferedPanel();
            this.timer_refresh = new Timer(this.components);
            this.SuspendLayout();
            this.panel_log.Dock = DockStyle.Fill;
            this.panel_log.Location = new Point(0, 0);
            this.panel_log.Name = "panel_log";
            this.panel_log.Size = new Size(800, 300);
            this.panel_log.TabIndex = 0;
            this.panel_log.Paint += new PaintEventHandler(this.Panel_log_Paint);
            this.timer_refresh.Interval = 100;
            this.timer_refresh.Tick += new EventHandler(this.Timer_refresh_Tick);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 300);
            this.Controls.Add(this.panel_log);
            this.MinimumSize = new Size(300, 150);
            this.Name = "LogViewer";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Log viewer";
            this.FormClosing += new FormClosingEventHandler(this.LogViewer_FormClosing);
            this.VisibleChanged += new EventHandler(this.LogViewer_VisibleChanged);
            this.ResumeLayout(false);
        }

        #endregion

        #region Form methods

        private void Panel_log_Paint(object sender, PaintEventArgs e)
        {
            _log.UpdateLogIndices(panel_log);
            _log.RenderLog(panel_log, e.Graphics);
        }

        private void Timer_refresh_Tick(object sender, EventArgs e)
        {
            panel_log.Invalidate();
        }

        private void LogViewer_VisibleChanged(object sender, EventArgs e)
        {
            // Stops the refresh timer while the window is hidden, which includes after a user
            // close, since that only hides it.
            timer_refresh.Enabled = Visible;
        }

        private void LogViewer_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Other close reasons, such as the owner or the application shutting down, let the
            // form close normally.
            if (e.CloseReason != CloseReason.UserClosing) return;

            e.Cancel = true;
            Hide();
        }

        #endregion
    }
}
