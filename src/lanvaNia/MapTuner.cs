using MapInterface.Classes;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace MapInterface
{
    public partial class Form1 : Form
    {
        private async void DisconnectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!_btConnection.IsConnected()) { return; }

            StopPollTimers();

            if (await _btConnection.TryDisconnect())
            {
                connectionPhase = CONNECTION_PHASE.DISCONNECTED;

                if (_log.IsActive())
                {
                    button_log_stop_Click(this, EventArgs.Empty);
                }

                statusStrip.Invoke(new EventHandler((a, b) =>
                {
                    toolStripStatusLabel_connection_status.Text = "Not connected";
                    toolStripStatusLabel_connection_status.ForeColor = Color.Red;
                    toolStripStatusLabel_device_firmware.Text = "";
                }));

                _fuelMapLinePoints.Clear();

                _fuelMapDataLayer?.Dispose();
                _compMapDataLayer?.Dispose();
                _compMapEthanolDataLayer?.Dispose();
                _startupMapDataLayer?.Dispose();
                _startupHoldMapDataLayer?.Dispose();
                _startupDecayMapDataLayer?.Dispose();

                ResetDataChannels();
                ResetInjectorActivity();
                ResetStartupInformation();
                ResetAdditionalFlags();
                ClearFaultCodeLists();

                menuStrip_main.Invoke(new EventHandler((a, b) =>
                {
                    disconnectToolStripMenuItem.Enabled = false;

                    loadCurrentTuneToolStripMenuItem.Enabled = false;
                    sendCurrentTuneToolStripMenuItem.Enabled = false;

                    unlockTuneToolStripMenuItem.Enabled = false;
                    toggleTuneLockToolStripMenuItem.Enabled = false;
                    changePasswordToolStripMenuItem.Enabled = false;

                    loadEepromToolStripMenuItem.Enabled = false;
                    saveEepromToolStripMenuItem.Enabled = false;
                    resetFactoryMapsToolStripMenuItem.Enabled = false;
                }));

                toolStrip_main.Invoke(new EventHandler((a, b) =>
                {
                    toolStripButton_disconnect.Enabled = false;

                    toolStripButton_load_current.Enabled = false;
                    toolStripButton_send_current.Enabled = false;

                    toolStripButton_load_eeprom.Enabled = false;
                    toolStripButton_send_eeprom.Enabled = false;
                }));
            }
            else
            {
                MessageBox.Show("Failed to disconnect!", "Bluetooth", MessageBoxButtons.OK);
            }
        }

        private void LoadCurrentTuneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!_btConnection.IsConnected()) { return; }

            DialogResult res = MessageBox.Show("Read active tune from device?\r\n\r\nThis will overwrite:\r\n-tune in active project", "Read tune", MessageBoxButtons.OKCancel);

            if(res == DialogResult.Cancel) { return; }

            StopPollTimers();

            Thread.Sleep(500);

            if (Settings.DeviceId == 50 || Settings.DeviceId == 150)
            {
                LoadRpmMode();
                LoadDeadTime();

                LoadFuelMap();
                LoadFuelMapScaleRpm();

                LoadCompMapEthanol();
                LoadCompMapEthanolScale();

                LoadStartupMap();
                LoadStartupHoldMap();
                LoadStartupDecayMap();

                LoadCrankMap();
                LoadCrankHoldMap();

                LoadCrankPulses();
                LoadCrankHoldPulses();
            }
            else if (Settings.DeviceId == 100 || Settings.DeviceId == 200)
            {
                LoadRpmMode();
                LoadDeadTime();

                LoadFuelMap();
                LoadFuelMapScaleRpm();
                LoadFuelMapScaleLoad();

                LoadCompMap();
                LoadCompMapScale();

                LoadCompMapEthanol();
                LoadCompMapEthanolScale();

                LoadFuelMapAnalogIn();
                LoadCompMapAnalogIn();

                LoadStartupMap();
                LoadStartupHoldMap();
                LoadStartupDecayMap();

                LoadCrankMap();
                LoadCrankHoldMap();

                LoadCrankPulses();
                LoadCrankHoldPulses();
            }

            Thread.Sleep(500);

            StartPollTimers();
        }

        private void SendCurrentTuneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!_btConnection.IsConnected()) { return; }

            DialogResult res = MessageBox.Show("Write device's active tune?\r\n\r\nThis will NOT overwrite device's permanent tune.", "Write tune", MessageBoxButtons.OKCancel);

            if(res == DialogResult.Cancel) { return; }

            StopPollTimers();

            Thread.Sleep(500);

            if (Settings.DeviceId == 50 || Settings.DeviceId == 150)
            {
                SendRpmMode();
                Thread.Sleep(100);
                SendDeadTime();
                Thread.Sleep(100);

                SendFuelMap();
                Thread.Sleep(100);
                SendFuelMapScaleRpm();
                Thread.Sleep(100);

                SendCompMapEthanol();
                Thread.Sleep(100);
                SendCompMapEthanolScale();
                Thread.Sleep(100);

                SendStartupMap();
                Thread.Sleep(100);
                SendStartupHoldMap();
                Thread.Sleep(100);
                SendStartupDecayMap();
                Thread.Sleep(100);

                SendCrankMap();
                Thread.Sleep(100);
                SendCrankHoldMap();
                Thread.Sleep(100);

                SendCrankPulses();
                Thread.Sleep(100);
                SendCrankHoldPulses();
                Thread.Sleep(100);
            }
            else if (Settings.DeviceId == 100 || Settings.DeviceId == 200)
            {
                SendRpmMode();
                Thread.Sleep(100);
                SendDeadTime();
                Thread.Sleep(100);

                SendFuelMap();
                Thread.Sleep(100);
                SendFuelMapScaleRpm();
                Thread.Sleep(100);
                SendFuelMapScaleLoad();
                Thread.Sleep(100);

                SendCompMap();
                Thread.Sleep(100);
                SendCompMapScale();
                Thread.Sleep(100);

                SendCompMapEthanol();
                Thread.Sleep(100);
                SendCompMapEthanolScale();
                Thread.Sleep(100);

                SendFuelMapAnalogIn();
                Thread.Sleep(100);
                SendCompMapAnalogIn();
                Thread.Sleep(100);

                SendStartupMap();
                Thread.Sleep(100);
                SendStartupHoldMap();
                Thread.Sleep(100);
                SendStartupDecayMap();
                Thread.Sleep(100);

                SendCrankMap();
                Thread.Sleep(100);
                SendCrankHoldMap();
                Thread.Sleep(100);

                SendCrankPulses();
                Thread.Sleep(100);
                SendCrankHoldPulses();
                Thread.Sleep(100);
            }

            StartPollTimers();
        }

        private void UnlockTuneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!_btConnection.IsConnected()) { return; }

            byte[] passArray;

            using (UnlockTuneForm ut = new UnlockTuneForm())
            {
                if (ut.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                if (ut.Password.Length != 4)
                {
                    return;
                }

                passArray = new byte[4];
                for (int i = 0; i < ut.Password.Length; i++)
                {
                    passArray[i] = (byte)ut.Password.ElementAt(i);
                }
            }

            SendPassword(passArray);
        }

        private async void ChangePasswordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!_btConnection.IsConnected()) { return; }

            byte[] oldPassArray;
            byte[] newPassArray;

            using (ChangePasswordForm cp = new ChangePasswordForm())
            {
                if (cp.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                if (cp.OldPassword.Length != 4 || cp.NewPassword.Length != 4)
                {
                    return;
                }

                oldPassArray = new byte[4];
                newPassArray = new byte[4];

                for (int i = 0; i < cp.OldPassword.Length; i++)
                {
                    oldPassArray[i] = (byte)cp.OldPassword.ElementAt(i);
                    newPassArray[i] = (byte)cp.NewPassword.ElementAt(i);
                }
            }

            await _btConnection.WriteDataAsync(new byte[] { 0x21, 0xf5, 0x08, oldPassArray[0], oldPassArray[1], oldPassArray[2], oldPassArray[3], newPassArray[0], newPassArray[1], newPassArray[2], newPassArray[3] });
        }

        private async void ToggleTuneLockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!_btConnection.IsConnected()) { return; }

            byte[] passArray;
            byte lockTuneBool;

            using (ToggleTuneLockForm tl = new ToggleTuneLockForm())
            {
                if (tl.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                if (tl.Password.Length != 4)
                {
                    return;
                }

                passArray = new byte[4];
                for (int i = 0; i < tl.Password.Length; i++)
                {
                    passArray[i] = (byte)tl.Password.ElementAt(i);
                }

                lockTuneBool = 0x00;
                if (tl.UseTuneLock) { lockTuneBool = 0x01; }
            }

            await _btConnection.WriteDataAsync(new byte[] { 0x21, 250, 0x05, passArray[0], passArray[1], passArray[2], passArray[3], lockTuneBool });
        }


        private async void LoadEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!_btConnection.IsConnected()) { return; }

            DialogResult res = MessageBox.Show("Read permanent tune from device?\r\n\r\nThis will overwrite:\r\n-tune in active project\r\n-active tune in device", "Read tune", MessageBoxButtons.OKCancel);

            if (res == DialogResult.Cancel) { return; }

            StopPollTimers();

            Thread.Sleep(500);

            await _btConnection.WriteDataAsync(new byte[] { 0x21, 121, 0x00 });

            Thread.Sleep(1000); // allow time for device reset

            if (Settings.DeviceId == 50 || Settings.DeviceId == 150)
            {
                LoadRpmMode();
                LoadDeadTime();

                LoadFuelMap();
                LoadFuelMapScaleRpm();

                LoadCompMapEthanol();
                LoadCompMapEthanolScale();

                LoadStartupMap();
                LoadStartupHoldMap();
                LoadStartupDecayMap();

                LoadCrankMap();
                LoadCrankHoldMap();

                LoadCrankPulses();
                LoadCrankHoldPulses();
            }
            else if (Settings.DeviceId == 100 || Settings.DeviceId == 200)
            {
                LoadRpmMode();
                LoadDeadTime();

                LoadFuelMap();
                LoadFuelMapScaleRpm();
                LoadFuelMapScaleLoad();

                LoadCompMap();
                LoadCompMapScale();

                LoadCompMapEthanol();
                LoadCompMapEthanolScale();

                LoadFuelMapAnalogIn();
                LoadCompMapAnalogIn();

                LoadStartupMap();
                LoadStartupHoldMap();
                LoadStartupDecayMap();

                LoadCrankMap();
                LoadCrankHoldMap();

                LoadCrankPulses();
                LoadCrankHoldPulses();
            }

            Thread.Sleep(500);

            StartPollTimers();
        }

        private async void SaveEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!_btConnection.IsConnected()) { return; }

            DialogResult res = MessageBox.Show("Write device's permanent tune?\r\n\r\nThis will overwrite:\r\n-active tune in device\r\n-permanent tune in device", "Write tune", MessageBoxButtons.OKCancel);

            if(res == DialogResult.Cancel) { return; }

            StopPollTimers();

            Thread.Sleep(500);

            if (Settings.DeviceId == 50 || Settings.DeviceId == 150)
            {
                SendRpmMode();
                Thread.Sleep(100);
                SendDeadTime();
                Thread.Sleep(100);

                SendFuelMap();
                Thread.Sleep(100);
                SendFuelMapScaleRpm();
                Thread.Sleep(100);

                SendCompMapEthanol();
                Thread.Sleep(100);
                SendCompMapEthanolScale();
                Thread.Sleep(100);

                SendStartupMap();
                Thread.Sleep(100);
                SendStartupHoldMap();
                Thread.Sleep(100);
                SendStartupDecayMap();
                Thread.Sleep(100);

                SendCrankMap();
                Thread.Sleep(100);
                SendCrankHoldMap();
                Thread.Sleep(100);

                SendCrankPulses();
                Thread.Sleep(100);
                SendCrankHoldPulses();
                Thread.Sleep(100);
            }
            else if (Settings.DeviceId == 100 || Settings.DeviceId == 200)
            {
                SendRpmMode();
                Thread.Sleep(100);
                SendDeadTime();
                Thread.Sleep(100);

                SendFuelMap();
                Thread.Sleep(100);
                SendFuelMapScaleRpm();
                Thread.Sleep(100);
                SendFuelMapScaleLoad();
                Thread.Sleep(100);

                SendCompMap();
                Thread.Sleep(100);
                SendCompMapScale();
                Thread.Sleep(100);

                SendCompMapEthanol();
                Thread.Sleep(100);
                SendCompMapEthanolScale();
                Thread.Sleep(100);

                SendFuelMapAnalogIn();
                Thread.Sleep(100);
                SendCompMapAnalogIn();
                Thread.Sleep(100);

                SendStartupMap();
                Thread.Sleep(100);
                SendStartupHoldMap();
                Thread.Sleep(100);
                SendStartupDecayMap();
                Thread.Sleep(100);

                SendCrankMap();
                Thread.Sleep(100);
                SendCrankHoldMap();
                Thread.Sleep(100);

                SendCrankPulses();
                Thread.Sleep(100);
                SendCrankHoldPulses();
                Thread.Sleep(100);
            }

            await _btConnection.WriteDataAsync(new byte[] { 0x21, 120, 0x00 });
        }

        private async void ResetFactoryMapsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!_btConnection.IsConnected()) { return; }

            DialogResult res = MessageBox.Show("Reset factory tune?\r\n\r\nThis will overwrite:\r\n-active tune in device\r\n\r\nThis will NOT overwrite device's permanent tune.", "Reset", MessageBoxButtons.OKCancel);

            if (res == DialogResult.Cancel) { return; }

            StopPollTimers();

            Thread.Sleep(500);

            await _btConnection.WriteDataAsync(new byte[] { 0x21, 230, 0x00 });

            Thread.Sleep(1000); // allow time for device reset

            res = MessageBox.Show("Read reseted tune from device?\r\n\r\nThis will overwrite:\r\n-tune in active project", "Read tune", MessageBoxButtons.OKCancel);

            if(res == DialogResult.Cancel)
            {
                StartPollTimers();
                return;
            }

            if (Settings.DeviceId == 50 || Settings.DeviceId == 150)
            {
                LoadDeadTime();

                LoadFuelMap();
                LoadFuelMapScaleRpm();

                LoadCompMapEthanol();
                LoadCompMapEthanolScale();

                LoadStartupMap();
                LoadStartupHoldMap();
                LoadStartupDecayMap();

                LoadCrankMap();
                LoadCrankHoldMap();

                LoadCrankPulses();
                LoadCrankHoldPulses();
            }
            else if (Settings.DeviceId == 100 || Settings.DeviceId == 200)
            {
                LoadDeadTime();

                LoadFuelMap();
                LoadFuelMapScaleRpm();
                LoadFuelMapScaleLoad();

                LoadCompMap();
                LoadCompMapScale();

                LoadCompMapEthanol();
                LoadCompMapEthanolScale();

                LoadFuelMapAnalogIn();
                LoadCompMapAnalogIn();

                LoadStartupMap();
                LoadStartupHoldMap();
                LoadStartupDecayMap();

                LoadCrankMap();
                LoadCrankHoldMap();

                LoadCrankPulses();
                LoadCrankHoldPulses();
            }

            Thread.Sleep(500);

            StartPollTimers();
        }

        private void SettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SettingsForm settingsForm = new SettingsForm(this, _log, _targetSettingsTab);

            // consume after use
            _targetSettingsTab = "";

            DialogResult res = settingsForm.ShowDialog();

            if (res != DialogResult.OK) { return; }

            if (_btConnection.IsConnected()) { StopPollTimers(); }
            if (_btConnection.IsConnected()) { SendRpmMode(); }

            DataChannels[0].GetGauge().UpdateRpmMode();

            Sensor sensor1 = Sensors.SingleOrDefault(x => x.GetFilename() == Settings.Analog_in_1_sensor_filename);
            Sensor sensor2 = Sensors.SingleOrDefault(x => x.GetFilename() == Settings.Analog_in_2_sensor_filename);

            AnalogInputs[0].SetSensor(sensor1);
            AnalogInputs[1].SetSensor(sensor2);

            DataChannels[1].GetGauge().RefreshGaugeLimits();
            DataChannels[2].GetGauge().RefreshGaugeLimits();

            dataGridView_fuelMap.CellValueChanged -= new DataGridViewCellEventHandler(this.DataGridView_fuelMap_CellValueChanged);
            if (Settings.DeviceId == 100 || Settings.DeviceId == 200 || Settings.DeviceId == Settings.Default_DeviceId)
            {
                dataGridView_fuelMap.TopLeftHeaderCell.Value = $"[{FuelMap.GetLoadUnit()}]";
                for (int y = 0; y < FuelMap.GetMapSizeY(); y++)
                {
                    dataGridView_fuelMap.Rows[y].HeaderCell.Value = FuelMap.GetLoadSensorValue(y);
                }
            }
            for (int x = 0; x < FuelMap.GetMapSizeX(); x++)
            {
                dataGridView_fuelMap.Columns[x].HeaderText = FuelMap.GetRpmValueString(x);
            }
            dataGridView_fuelMap.CellValueChanged += new DataGridViewCellEventHandler(this.DataGridView_fuelMap_CellValueChanged);

            dataGridView_compMap.CellValueChanged -= new DataGridViewCellEventHandler(this.DataGridView_compMap_CellValueChanged);
            dataGridView_compMap.TopLeftHeaderCell.Value = $"[{CompMap.GetScaleUnit()}]";
            for (int i = 0; i < CompMap.Size(); i++)
            {
                dataGridView_compMap.Columns[i].HeaderCell.Value = CompMap.GetScaleSensorValue(i);
            }
            dataGridView_compMap.CellValueChanged += new DataGridViewCellEventHandler(this.DataGridView_compMap_CellValueChanged);

            DataVisualSlots[0].SetDataChannel(DataChannels[Settings.DataVisualSlot_DataChannels[0]]);
            DataVisualSlots[1].SetDataChannel(DataChannels[Settings.DataVisualSlot_DataChannels[1]]);
            DataVisualSlots[2].SetDataChannel(DataChannels[Settings.DataVisualSlot_DataChannels[2]]);
            DataVisualSlots[3].SetDataChannel(DataChannels[Settings.DataVisualSlot_DataChannels[3]]);
            DataVisualSlots[4].SetDataChannel(DataChannels[Settings.DataVisualSlot_DataChannels[4]]);
            DataVisualSlots[5].SetDataChannel(DataChannels[Settings.DataVisualSlot_DataChannels[5]]);
            DataVisualSlots[6].SetDataChannel(DataChannels[Settings.DataVisualSlot_DataChannels[6]]);

            FuelMap.UpdateMapColors(dataGridView_fuelMap);
            CompMap.UpdateColors(dataGridView_compMap);
            CompMapEthanol.UpdateColors(dataGridView_compMapEthanol);

            StartupMap.UpdateMapColors(dataGridView_startupMap);
            StartupMap.UpdateStartupHoldMapColors(dataGridView_startupHoldMap);
            StartupMap.UpdateStartupDecayMapColors(dataGridView_startupDecayMap);

            CrankMap.UpdateMapColors(dataGridView_crankMap);
            CrankMap.UpdateCrankPulseMapColors(dataGridView_crankPulseMap);
            CrankHoldMap.UpdateMapColors(dataGridView_crankHoldMap);
            CrankHoldMap.UpdateCrankPulseMapColors(dataGridView_crankHoldPulseMap);

            Render3D();
            UpdateTextViewColors();
            UpdateIndicatorLightColors();

            _tuneFileHandler.SetEdited();

            SetLogValuesToDataChannels();
            if (_btConnection.IsConnected())
            {
                UpdateChartLines();
            }
            RenderDataVisualSlots(true);
            _log.UpdateLogIndices(_panelLog);
            _panelLog.Invalidate();
            UpdateScatterTrackingInterface();
            _redrawScatterLog = true;
            _panelScatter.Invalidate();

            if (_btConnection.IsConnected()) { StartPollTimers(); }
        }

        private void SensorEditorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form sensorEditorForm = new SensorEditor(this);
            sensorEditorForm.ShowDialog();

            SensorFileHandler sensorFileManager = new SensorFileHandler(null);
            Sensors = sensorFileManager.LoadSensors();

            Sensor sensor1 = Sensors.SingleOrDefault(x => x.GetFilename() == Settings.Analog_in_1_sensor_filename);
            Sensor sensor2 = Sensors.SingleOrDefault(x => x.GetFilename() == Settings.Analog_in_2_sensor_filename);

            AnalogInputs[0].SetSensor(sensor1);
            AnalogInputs[1].SetSensor(sensor2);

            DataChannels[1].GetGauge().RefreshGaugeLimits();
            DataChannels[2].GetGauge().RefreshGaugeLimits();

            Settings.Analog_in_1_sensor_filename = sensor1 == null ? "" : sensor1.GetFilename();
            Settings.Analog_in_2_sensor_filename = sensor2 == null ? "" : sensor2.GetFilename();

            if (Settings.DeviceId == 100 || Settings.DeviceId == 200 || Settings.DeviceId == Settings.Default_DeviceId)
            {
                dataGridView_fuelMap.CellValueChanged -= new DataGridViewCellEventHandler(this.DataGridView_fuelMap_CellValueChanged);
                dataGridView_fuelMap.TopLeftHeaderCell.Value = $"[{FuelMap.GetLoadUnit()}]";
                for (int y = 0; y < FuelMap.GetMapSizeY(); y++)
                {
                    dataGridView_fuelMap.Rows[y].HeaderCell.Value = FuelMap.GetLoadSensorValue(y);
                }
                dataGridView_fuelMap.CellValueChanged += new DataGridViewCellEventHandler(this.DataGridView_fuelMap_CellValueChanged);
            }

            dataGridView_compMap.CellValueChanged -= new DataGridViewCellEventHandler(this.DataGridView_compMap_CellValueChanged);
            dataGridView_compMap.TopLeftHeaderCell.Value = $"[{CompMap.GetScaleUnit()}]";
            for (int i = 0; i < CompMap.Size(); i++)
            {
                dataGridView_compMap.Columns[i].HeaderCell.Value = CompMap.GetScaleSensorValue(i);
            }
            dataGridView_compMap.CellValueChanged += new DataGridViewCellEventHandler(this.DataGridView_compMap_CellValueChanged);

            Render3D();
            RenderDataVisualSlots(true);
            _redrawScatterLog = true;
            _panelScatter.Invalidate();

            _tuneFileHandler.SetEdited();
        }

        private void plusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!_btConnection.IsConnected())
            {
                Settings.DeviceId = 50;
                UpdateProgramLayout();
                _tuneFileHandler.SetEdited();
            }
            else
            {
                MessageBox.Show("Device is connected.", "Failed", MessageBoxButtons.OK);
            }
        }

        private void proToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!_btConnection.IsConnected())
            {
                Settings.DeviceId = 100;
                UpdateProgramLayout();
                _tuneFileHandler.SetEdited();
            }
            else
            {
                MessageBox.Show("Device is connected.", "Failed", MessageBoxButtons.OK);
            }
        }

        private void motoPlusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!_btConnection.IsConnected())
            {
                Settings.DeviceId = 150;
                UpdateProgramLayout();
                _tuneFileHandler.SetEdited();
            }
            else
            {
                MessageBox.Show("Device is connected.", "Failed", MessageBoxButtons.OK);
            }
        }

        private void motoProToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!_btConnection.IsConnected())
            {
                Settings.DeviceId = 200;
                UpdateProgramLayout();
                _tuneFileHandler.SetEdited();
            }
            else
            {
                MessageBox.Show("Device is connected.", "Failed", MessageBoxButtons.OK);
            }
        }

        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutForm aboutForm = new AboutForm(SW_VERSION);
            DialogResult res = aboutForm.ShowDialog();

            if (res == DialogResult.Yes)
            {
                PictureBox eggImage = new PictureBox();
                tabPage_fuelMap.Controls.Add(eggImage);
                eggImage.BackgroundImage = Properties.Resources.egg;
                eggImage.BackgroundImageLayout = ImageLayout.Zoom;
                eggImage.Size = new Size(158, 190);
                eggImage.Location = new Point(223, 309);

                Label eggText = new Label();
                tabPage_fuelMap.Controls.Add(eggText);
                eggText.AutoSize = true;
                eggText.Font = new Font("Segoe Script", 9.75f, FontStyle.Italic, GraphicsUnit.Point, 0);
                eggText.Location = new Point(387, 329);
                eggText.Name = "label_easterEgg";
                eggText.Size = new Size(224, 60);
                eggText.Text = "Suoshittelen lishäämään *hic*\r\nlisää shoppaa! *hic*\r\nAHDOILLE";
            }
        }

        private async void LoadRpmMode()
        {
            await _btConnection.WriteDataAsync(new byte[] { 0x3f, 0x04 });
        }
        private async void SendRpmMode()
        {
            await _btConnection.WriteDataAsync(new byte[] { 0x21, 0x04, 0x01, Settings.RPM_mode });
        }

        private async void LoadDeviceVersion()
        {
            await _btConnection.WriteDataAsync(new byte[] { 0x3f, 0x03 });
        }

        private async void LoadFirmwareVersion()
        {
            await _btConnection.WriteDataAsync(new byte[] { 0x3f, 0x46 });
        }

        private async Task LoadFaultAges()
        {
            await _btConnection.WriteDataAsync(new byte[] { 0x3f, 0x3d });
        }

        private async void LoadTuneLockedStatus()
        {
            await _btConnection.WriteDataAsync(new byte[] { 0x3f, 0xee });
        }

        private async void SendPassword(byte[] password_array)
        {
            await _btConnection.WriteDataAsync(new byte[] { 0x21, 240, 0x04, password_array[0], password_array[1], password_array[2], password_array[3] });
        }

        private async void SendDeadTime()
        {
            byte deadTimeByteValue = (byte)trackBar_deadTime.Value;
            await _btConnection.WriteDataAsync(new byte[] { 0x21, 0x51, 0x01, deadTimeByteValue });
        }

        private async void LoadDeadTime()
        {
            await _btConnection.WriteDataAsync(new byte[] { 0x3f, 0x51 });
        }

        private async Task LoadRunningParameters()
        {
            await _btConnection.WriteDataAsync(new byte[] { 0x3f, 0x65 });
        }

        private async Task LoadStartupParameters()
        {
            await _btConnection.WriteDataAsync(new byte[] { 0x3f, 0x66 });
        }

        private async Task LoadAutotuneBuffer()
        {
            await _btConnection.WriteDataAsync(new byte[] { 0x3f, 0x84 });
        }

        private async void SendFuelMap()
        {
            List<byte> byteList = null;

            if (Settings.DeviceId == 100 || Settings.DeviceId == 200 || Settings.DeviceId == Settings.Default_DeviceId)
            {
                byteList = new List<byte>() { 0x21, 0x96, 0x79 };
                for (int y = 0; y < 11; y++)
                {
                    for (int x = 0; x < 11; x++)
                    {
                        byteList.Add((byte)FuelMap.GetMapValue(y, x));
                    }
                }
            }
            else if (Settings.DeviceId == 50 || Settings.DeviceId == 150)
            {
                byteList = new List<byte>() { 0x21, 0x96, 0x0B };
                for (int x = 0; x < 11; x++)
                {
                    byteList.Add((byte)FuelMap.GetMapValue(0, x));
                }
            }

            await _btConnection.WriteDataAsync(byteList.ToArray());
        }

        private async Task LoadFuelMap()
        {
            await _btConnection.WriteDataAsync(new byte[] { 0x3f, 0x96 });
        }

        private async void SendFuelMapScaleRpm()
        {
            List<byte> byteList = new List<byte>() { 0x21, 0x97, 0x0B };
            for (int x = 0; x < 11; x++)
            {
                byteList.Add((byte)FuelMap.GetScaleXRawValue(x));
            }
            await _btConnection.WriteDataAsync(byteList.ToArray());
        }
    }
}
