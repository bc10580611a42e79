/*
 * Drives the main window through menus, grids and buttons against the BLE device, covering
 * connecting, tune reads and writes, passwords and tune lock, live data, fault codes, and log
 * recording and playback. StartConnect sets the dialog and message answers and then clicks Device
 * > Connect...; Connect also waits for the read prompt and for startup-phase text. Every test
 * opens its own MainWindow and connects first. Device answers arrive asynchronously, so dependent
 * checks wait with Pump or WaitForMessage, and each prompt's answer is set before the click that
 * raises it.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MapInterface.Tests
{
    public class ConnectionTests
    {
        /// <summary>
        /// Shown once the connection is set up, and answered Yes so the active tune is read into
        /// the project; with the tune locked it is not shown, which the lock test asserts.
        /// </summary>
        private const string ReadActiveTuneOnConnect = "Read active tune from device?\r\n\r\nThis will overwrite:\r\n-active project tune";

        private static void StartConnect(MainWindow window)
        {
            // The device list fills only after discovery, so the answer pumps until it has an
            // entry, takes the first and presses Connect; any other dialog is accepted.
            window.AnswerDialog = dialog =>
            {
                if (dialog is BLEConnect)
                {
                    ListBox devices = MainWindow.Find<ListBox>(dialog, "listBox_devices");
                    MainWindow.Pump(() => devices.Items.Count > 0);
                    devices.SelectedIndex = 0;
                    MainWindow.Find<Button>(dialog, "button_connect").PerformClick();
                }
                else
                {
                    MainWindow.Accept(dialog);
                }
            };
            // Yes to the read prompt and OK to anything else; this stays in force for later
            // confirmations until a test replaces it.
            window.AnswerMessage = message => message == ReadActiveTuneOnConnect ? DialogResult.Yes : DialogResult.OK;
            window.Click("Device", "Connect...");
        }

        private static void Connect(MainWindow window)
        {
            StartConnect(window);
            window.WaitForMessage(ReadActiveTuneOnConnect);
            // Connect returns only once textBox_startupPhase has text, the point the tests treat
            // as a finished connection.
            MainWindow.Pump(() => window.Find<TextBox>("textBox_startupPhase").Text != "");
        }

        private static void SetPassword(MainWindow window, string password, params string[] menuPath)
        {
            SetPasswords(window, password, password, false, menuPath);
        }

        /// <summary>
        /// The box named textBox_oldPassword gets oldPassword and every other text box gets
        /// newPassword, so a confirmation box gets the new one too; every check box is set to
        /// useTuneLock.
        /// </summary>
        private static void SetPasswords(MainWindow window, string oldPassword, string newPassword, bool useTuneLock, params string[] menuPath)
        {
            window.AnswerDialog = dialog =>
            {
                foreach (TextBox box in dialog.Controls.OfType<TextBox>())
                {
                    box.Text = box.Name == "textBox_oldPassword" ? oldPassword : newPassword;
                }
                foreach (CheckBox box in dialog.Controls.OfType<CheckBox>())
                {
                    box.Checked = useTuneLock;
                }
                MainWindow.Accept(dialog);
            };
            window.Click(menuPath);
        }

        private static int Count(MainWindow window, string message)
        {
            // Counts exact matches, one per showing; the password test waits for a count of 2
            // because the first "Password changed." is already in the list.
            lock (window.Messages)
            {
                return window.Messages.Count(x => x == message);
            }
        }

        private static void Raise(Control control, string handler, EventArgs e)
        {
            // Invokes a non-public instance handler whose single parameter is exactly the runtime
            // type of e, so EventArgs.Empty picks the (EventArgs) overload; if none matches,
            // GetMethod returns null and the call throws.
            control.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        private static void Select(MainWindow window, string tabPage)
        {
            window.Find<TabControl>("tabControl_data").SelectedTab = window.Find<TabPage>(tabPage);
        }

        [Fact]
        public void ConnectReadsTheActiveTuneAndPollsLiveData()
        {
            using (var window = new MainWindow())
            {
                Connect(window);

                StatusStrip status = window.Find<StatusStrip>("statusStrip");
                MainWindow.Pump(() => status.Items["toolStripStatusLabel_device_firmware"].Text.StartsWith("Firmware: "));
                Assert.Equal("Connected", status.Items["toolStripStatusLabel_connection_status"].Text);
                // Device id 100 and a fuel map whose cell (0, 10) exceeds (10, 0) both come from
                // what was read on connect.
                Assert.Equal(100, window.Form.Settings.DeviceId);
                Assert.True(window.Form.FuelMap.GetMapValue(0, 10) > window.Form.FuelMap.GetMapValue(10, 0));

                // Waits for a positive raw value on the first data channel, then for the rpm box
                // to leave "0".
                MainWindow.Pump(() => window.Form.DataChannels[0].GetValueRaw(false) > 0);
                TextBox rpm = window.Find<TextBox>("textBox_data_1");
                MainWindow.Pump(() => rpm.Text != "0");
            }
        }

        [Fact]
        public void WrittenCellComesBackWhenTheActiveTuneIsReadAgain()
        {
            using (var window = new MainWindow())
            {
                Connect(window);
                DataGridView fuelMap = window.Find<DataGridView>("dataGridView_fuelMap");
                // DataGridView indexes [column, row], so this is column 4, row 3; the wait gives
                // the edit time to reach the device.
                fuelMap[4, 3].Value = "177";
                MainWindow.Wait(300);

                // New project is answered No and the grid shows 100, so a later 177 can only come
                // from the device.
                window.AnswerMessage = message => DialogResult.No;
                window.Click("File", "New project");
                Assert.Equal("100", fuelMap[4, 3].Value);

                window.AnswerMessage = message => DialogResult.OK;
                window.Click("Device", "Read active tune");
                MainWindow.Pump(() => (string)fuelMap[4, 3].Value == "177");
                // The model takes the same cell row first, as (3, 4).
                Assert.Equal(177, window.Form.FuelMap.GetMapValue(3, 4));
            }
        }

        [Fact]
        public void PermanentTuneIsWrittenAndPasswordsAreChecked()
        {
            using (var window = new MainWindow())
            {
                Connect(window);

                window.Click("Device", "Write permanent tune");
                window.WaitForMessage("Writing permanent tune ready!");

                // A wrong password is refused before 1234 unlocks the tune; the lock and password
                // tests use the same 1234.
                SetPassword(window, "9999", "Device", "Unlock tune...");
                window.WaitForMessage("Wrong password!");
                SetPassword(window, "1234", "Device", "Unlock tune...");
                window.WaitForMessage("Tune unlocked.");
            }
        }
        [Fact]
        public void LiveDataFillsTheStatusAndFaultTabsAndFaultsClear()
        {
            using (var window = new MainWindow())
            {
                Connect(window);
                Label stored = window.Find<Label>("label_fault_list_stored");
                ListBox storedFaults = window.Find<ListBox>("listBox_faultsStored");
                // Waits for the stored-fault header and at least one entry before looking for the
                // low-ethanol fault.
                MainWindow.Pump(() => stored.Text == "Stored (age)" && storedFaults.Items.Count > 0);
                Assert.Contains("Low ethanol content (37)", storedFaults.Items.Cast<string>());

                Select(window, "tabPage_faultCodes");
                // The confirmation is answered OK by the StartConnect answer; the list must then
                // lose every entry starting "Low ethanol content".
                window.Find<Button>("button_clearFaults").PerformClick();
                Assert.Contains("Clear fault codes?", window.Messages);
                MainWindow.Pump(() => !storedFaults.Items.Cast<string>().Any(x => x.StartsWith("Low ethanol content")));
            }
        }

        [Fact]
        public void TuneTransfersBetweenProjectActiveAndPermanentTunes()
        {
            using (var window = new MainWindow())
            {
                Connect(window);
                DataGridView crankMap = window.Find<DataGridView>("dataGridView_crankMap");
                string factory = (string)crankMap[2, 2].Value;

                crankMap[2, 2].Value = "150";
                window.Click("Device", "Write permanent tune");
                window.WaitForMessage("Writing permanent tune ready!");
                // Changing the grid to 160 first shows that the 150 read back comes from the
                // device.
                crankMap[2, 2].Value = "160";
                window.Click("Device", "Read permanent tune");
                MainWindow.Pump(() => (string)crankMap[2, 2].Value == "150");

                window.Click("Device", "Reset factory tune");
                MainWindow.Pump(() => (string)crankMap[2, 2].Value == factory);

                crankMap[2, 2].Value = "77";
                // Save As is accepted by the StartConnect answer; resetting afterwards puts the
                // factory value in the grid, so opening must bring 77 back.
                window.Click("File", "Save project As...");
                window.Click("Device", "Reset factory tune");
                MainWindow.Pump(() => (string)crankMap[2, 2].Value == factory);
                // Declines any "Save project" prompt so the file is opened as saved.
                window.AnswerMessage = message => message.StartsWith("Save project") ? DialogResult.No : DialogResult.OK;
                window.Click("File", "Open project...");
                Assert.Equal("77", crankMap[2, 2].Value);
                // Write active tune, then New project (100), then Read active tune shows the 77
                // reached the device's active tune.
                window.Click("Device", "Write active tune");
                window.Click("File", "New project");
                Assert.Equal("100", crankMap[2, 2].Value);
                window.Click("Device", "Read active tune");
                MainWindow.Pump(() => (string)crankMap[2, 2].Value == "77");
            }
        }

        [Fact]
        public void LockedTuneAsksForThePasswordOnConnect()
        {
            using (var window = new MainWindow())
            {
                Connect(window);
                // Turns the lock on with 1234, then the wrong 1111 must be refused exactly once.
                SetPasswords(window, "1234", "1234", true, "Device", "Toggle tune lock...");
                window.WaitForMessage("Tune locking updated.");
                SetPasswords(window, "1111", "1111", false, "Device", "Toggle tune lock...");
                MainWindow.Pump(() => Count(window, "Wrong password!") == 1);

                window.Click("Device", "Disconnect");
                MainWindow.Pump(() => !window.Form.BtConnected());
                // Clearing Messages leaves only what the reconnect shows; StartConnect replaces
                // Connect because a locked tune asks for the password instead of showing the read
                // prompt Connect waits for.
                window.Messages.Clear();
                StartConnect(window);
                window.WaitForMessage("Tune locked, input password!");
                Assert.DoesNotContain(ReadActiveTuneOnConnect, window.Messages);

                SetPassword(window, "1234", "Device", "Unlock tune...");
                window.WaitForMessage(ReadActiveTuneOnConnect);
                // Turns the lock off again with the right password.
                SetPasswords(window, "1234", "1234", false, "Device", "Toggle tune lock...");
                window.WaitForMessage("Tune locking updated.");
            }
        }

        [Fact]
        public void PasswordChangeNeedsTheOldPassword()
        {
            using (var window = new MainWindow())
            {
                Connect(window);
                SetPasswords(window, "0000", "5678", false, "Device", "Change password...");
                window.WaitForMessage("Wrong password!");
                SetPasswords(window, "1234", "5678", false, "Device", "Change password...");
                window.WaitForMessage("Password changed.");
                SetPasswords(window, "5678", "1234", false, "Device", "Change password...");
                MainWindow.Pump(() => Count(window, "Password changed.") == 2);
            }
        }

        [Fact]
        public void LogRecordsSavesOpensAndPlaysBack()
        {
            using (var window = new MainWindow())
            {
                Connect(window);
                Select(window, "tabPage_log");
                // Records about 1.5 s of live data and saves it as Logs/Untitled.efl under the
                // work directory.
                window.Find<Button>("button_log_record").PerformClick();
                MainWindow.Wait(1500);
                window.Find<Button>("button_log_stop").PerformClick();
                window.Find<Button>("button_log_save").PerformClick();
                Assert.True(File.Exists(Path.Combine(window.WorkDirectory, "Logs", "Untitled.efl")));

                // Disconnecting first means the values shown next come from the opened log, not
                // from polling.
                window.Click("Device", "Disconnect");
                MainWindow.Pump(() => !window.Form.BtConnected());
                window.Find<Button>("button_log_open").PerformClick();
                window.Find<Button>("button_log_end").PerformClick();
                // The sixth ';'-separated field of the last log line, e.g. "f" in "a;b;c;d;e;f",
                // must reach textBox_data_5 after jumping to the end.
                string lastEthanol = File.ReadLines(Path.Combine(window.WorkDirectory, "Logs", "Untitled.efl")).Last().Split(';')[5];
                TextBox ethanol = window.Find<TextBox>("textBox_data_5");
                MainWindow.Pump(() => ethanol.Text == lastEthanol);

                Panel logView = window.Find<TableLayoutPanel>("tableLayoutPanel_log").Controls.OfType<DoubleBufferedPanel>().Single();
                // A wheel notch (delta 120) and clicks on the log view and search bar exercise
                // those handlers; nothing is asserted about them beyond not throwing.
                Raise(logView, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 10, 10, 120));
                Raise(logView, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 1, 10, 0));
                Raise(window.Find<Panel>("panel_log_searchBar"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 1, 5, 0));
                window.Find<Button>("button_log_begin").PerformClick();
                window.Find<Button>("button_log_playback").PerformClick();
                MainWindow.Wait(500);
                window.Find<Button>("button_log_stop").PerformClick();

                string settingsTab = null;
                // Records the tab the settings dialog opens on and closes it; the answer stays set
                // for the scatter settings click too.
                window.AnswerDialog = dialog =>
                {
                    settingsTab = MainWindow.Find<TabControl>(dialog, "tabControl_main").SelectedTab.Name;
                    dialog.Close();
                };
                window.Find<Button>("button_log_settings").PerformClick();
                Assert.Equal("tabPage_log", settingsTab);

                Select(window, "tabPage_scatter");
                TrackBar begin = window.Find<TrackBar>("trackBar_scatter_begin");
                Assert.True(begin.Enabled);
                begin.Value = begin.Maximum / 2;
                // Setting Value does not raise Scroll in WinForms, so OnScroll is invoked to
                // update the begin-time label.
                Raise(begin, "OnScroll", EventArgs.Empty);
                Assert.NotEqual("0.000 s", window.Find<Label>("label_scatter_beginTime").Text);
                window.Find<Button>("button_scatter_link").PerformClick();
                Assert.Equal("Linked", window.Find<Label>("label_scatter_beginTime").Text);
                window.Find<Button>("button_scatter_settings").PerformClick();
                Assert.Equal("tabPage_logAnalyzer", settingsTab);
            }
        }
    }
}
