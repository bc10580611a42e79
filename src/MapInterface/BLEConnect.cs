/*
 * Lets the user search for Bluetooth LE devices, pair with one and connect to it through a shared
 * BluetoothConnection, and closes with DialogResult.OK once connected. Showing the form starts a
 * device search and a 500 ms timer that redraws the list from the connection's device collection,
 * and closing the form stops both. Pair and connect are awaited asynchronously. While one is
 * pending, the _busy flag set through SetBusy disables the buttons and refuses a user close, so
 * only one operation runs at a time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MapInterface.Classes;

namespace MapInterface
{
    public class BLEConnect : Form
    {

        #region DECLARATIONS

        /// <summary>
        /// Supplied by the caller and not disposed here; it is also the lock object used while the
        /// device list is copied.
        /// </summary>
        private readonly BluetoothConnection _btConnection;
        /// <summary>
        /// True while a pair or connect call is awaited; both click handlers and FormClosing check
        /// it.
        /// </summary>
        private bool _busy;

        private Label label_devices;
        private ListBox listBox_devices;
        private Button button_search;
        private Button button_pair;
        private Button button_connect;
        private Button button_cancel;
        private Label label_status;
        private Timer timer_refresh;
        private IContainer components = null;

        #endregion

        #region FORM STUFF

        public BLEConnect(BluetoothConnection btConnection)
        {
            InitializeComponent();

            _btConnection = btConnection;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.label_devices = new Label();
            this.listBox_devices = new ListBox();
            this.button_search = new Button();
            this.button_pair = new Button();
            this.button_connect = new Button();
            this.button_cancel = new Button();
            this.label_status = new Label();
            this.timer_refresh = new Timer(this.components);
            this.SuspendLayout();
            this.label_devices.AutoSize = true;
            this.label_devices.Location = new Point(12, 9);
            this.label_devices.Name = "label_devices";
            this.label_devices.Size = new Size(49, 13);
            this.label_devices.TabIndex = 5;
            this.label_devices.Text = "Devices:";
            this.listBox_devices.FormattingEnabled = true;
            this.listBox_devices.IntegralHeight = false;
            this.listBox_devices.Location = new Point(12, 28);
            this.listBox_devices.Name = "listBox_devices";
            this.listBox_devices.Size = new Size(260, 160);
            this.listBox_devices.TabIndex = 0;
            this.listBox_devices.DoubleClick += new EventHandler(this.Button_connect_Click);
            this.button_search.Location = new Point(12, 196);
            this.button_search.Name = "button_search";
            this.button_search.Size = new Size(75, 23);
            this.button_search.TabIndex = 1;
            this.button_search.Text = "Search";
            this.button_search.UseVisualStyleBackColor = true;
            this.button_search.Click += new EventHandler(this.Button_search_Click);
            this.button_pair.Location = new Point(116, 196);
            this.button_pair.Name = "button_pair";
            this.button_pair.Size = new Size(75, 23);
            this.button_pair.TabIndex = 2;
            this.button_pair.Text = "Pair";
            this.button_pair.UseVisualStyleBackColor = true;
            this.button_pair.Click += new EventHandler(this.Button_pair_Click);
            this.button_connect.Location = new Point(197, 196);
            this.button_connect.Name = "button_connect";
            this.button_connect.Size = new Size(75, 23);
            this.button_connect.TabIndex = 3;
            this.button_connect.Text = "Connect";
            this.button_connect.UseVisualStyleBackColor = true;
            this.button_connect.Click += new EventHandler(this.Button_connect_Click);
            this.label_status.Location = new Point(12, 228);
            this.label_status.Name = "label_status";
            this.label_status.Size = new Size(260, 30);
            this.label_status.TabIndex = 6;
            this.button_cancel.DialogResult = DialogResult.Cancel;
            this.button_cancel.Location = new Point(197, 262);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new Size(75, 23);
            this.button_cancel.TabIndex = 4;
            this.button_cancel.Text = "Cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.timer_refresh.Interval = 500;
            this.timer_refresh.Tick += new EventHandler(this.Timer_refresh_Tick);
            this.AcceptButton = this.button_connect;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new Size(284, 297);
            this.Controls.Add(this.label_status);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_connect);
            this.Controls.Add(this.button_pair);
            this.Controls.Add(this.button_search);
            this.Controls.Add(this.listBox_devices);
            this.Controls.Add(this.label_devices);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BLEConnect";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Connect";
            this.FormClosing += new FormClosingEventHandler(this.BLEConnect_FormClosing);
            this.Shown += new EventHandler(this.BLEConnect_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Form methods

        private void StartSearch()
        {
            _btConnection.StartDeviceSearch();
            timer_refresh.Start();
            label_status.Text = "Searching...";
        }

        private void RefreshDeviceList()
        {
            List<BleDevice> devices;
            // The snapshot is taken under a lock on the connection object, which only excludes
            // code that locks the same object.
            lock (_btConnection)
            {
                devices = _btConnection.GetDevices().ToList();
            }

            var listed = listBox_devices.Items.Cast<BleDevice>().ToList();
            // Compares Id+Name pairs in order. If nothing changed, the list is left alone, so the
            // user's selection is not reset on every 500 ms tick.
            if (devices.Select(x => x.Id + x.Name).SequenceEqual(listed.Select(x => x.Id + x.Name))) return;

            // The selection is matched again by Id rather than by reference, because the new
            // snapshot's entries are the ones added back.
            var selected = listBox_devices.SelectedItem as BleDevice;
            listBox_devices.BeginUpdate();
            listBox_devices.Items.Clear();
            foreach (var device in devices)
            {
                listBox_devices.Items.Add(device);
                if (selected != null && device.Id == selected.Id) listBox_devices.SelectedItem = device;
            }
            listBox_devices.EndUpdate();
        }

        /// <summary>
        /// Cancel is disabled as well, so the dialog can't be dismissed by its button during an
        /// operation; the status text replaces any earlier message.
        /// </summary>
        private void SetBusy(bool busy, string status)
        {
            _busy = busy;
            button_search.Enabled = !busy;
            button_pair.Enabled = !busy;
            button_connect.Enabled = !busy;
            button_cancel.Enabled = !busy;
            label_status.Text = status;
        }

        private void BLEConnect_Shown(object sender, EventArgs e)
        {
            StartSearch();
        }

        private void Timer_refresh_Tick(object sender, EventArgs e)
        {
            RefreshDeviceList();
        }

        private void Button_search_Click(object sender, EventArgs e)
        {
            StartSearch();
        }

        private async void Button_pair_Click(object sender, EventArgs e)
        {
            // Ignored while another pair or connect is pending.
            if (_busy) return;

            SetBusy(true, "Pairing...");
            string message;
            try
            {
                // SelectedItem is null when nothing is picked and is passed on as is; any
                // exception thrown here becomes the status text instead.
                PairingReturnInfo result = await _btConnection.TryPairing(listBox_devices.SelectedItem as BleDevice);
                message = result.Message;
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }
            SetBusy(false, message);
        }

        /// <summary>
        /// Also reached by double-clicking the list and by Enter (AcceptButton), so the _busy check
        /// stops overlapping connect attempts.
        /// </summary>
        private async void Button_connect_Click(object sender, EventArgs e)
        {
            if (_busy) return;

            SetBusy(true, "Connecting...");
            string message;
            try
            {
                ConnectReturnInfo result = await _btConnection.TryConnect(listBox_devices.SelectedItem as BleDevice);
                message = result.Message;
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }
            SetBusy(false, message);

            // Success is judged from the connection state, not from the message. On failure the
            // dialog stays open and shows the message.
            if (_btConnection.IsConnected())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void BLEConnect_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close by the user is refused during an operation; closes for other reasons go
            // through.
            if (_busy && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                return;
            }

            // Stopping the timer first ends list refreshes before the search is stopped.
            timer_refresh.Stop();
            _btConnection.StopDeviceSearch();
        }

        #endregion
    }
}
