using MapInterface.Classes;
using System;
using System.Collections.Concurrent;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;
using System.Drawing;

using static MapInterface.Classes.BluetoothConnection;

using System.Windows;

namespace MapInterface
{
    public partial class Form1 : Form
    {
        // log viewer panel

        private void panelLog_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta < 0)
            {
                // zoom out
                if(_log.ZoomOut())
                {
                    _log.UpdateLogIndices(_panelLog);
                    _panelLog.Invalidate();
                }
            }
            else if (e.Delta > 0)
            {
                // zoom in
                if (_log.ZoomIn())
                {
                    _log.UpdateLogIndices(_panelLog);
                    _panelLog.Invalidate();
                }
            }
        }

        private void panelLog_MouseDown(object sender, MouseEventArgs e)
        {
            // in case of left click
            if (e.Button == MouseButtons.Left)
            {
                int pointerPosX = e.X;
                if (pointerPosX < 0)
                {
                    pointerPosX = 0;
                }
                if (pointerPosX > _panelLog.Width)
                {
                    pointerPosX = _panelLog.Width;
                }

                bool changed = _log.SetIndexMouseClick(pointerPosX);

                if(changed)
                {
                    SetLogValuesToDataChannels();
                    // update views if not connected
                    if (!_btConnection.IsConnected())
                    {
                        UpdateChartLines();
                        RenderDataVisualSlots(false);
                        UpdateInjectorActivity();
                        UpdateAdditionalFlags();
                        UpdateFaultCodes();
                        UpdateStartupInformation();
                    }
                    _log.UpdateLogIndices(_panelLog);
                    _panelLog.Invalidate();
                }
            }
        }

        private void panelScatter_MouseDown(object sender, MouseEventArgs e)
        {
            // in case of left click
            if (e.Button == MouseButtons.Left)
            {
                int pointerPosX = e.X;
                int pointerPosY = e.Y;
                if (pointerPosX < 0)
                {
                    pointerPosX = 0;
                }
                if (pointerPosX > _panelScatter.Width)
                {
                    pointerPosX = _panelScatter.Width;
                }

                if (pointerPosY < 0)
                {
                    pointerPosY = 0;
                }
                if (pointerPosY > _panelScatter.Height)
                {
                    pointerPosY = _panelScatter.Height;
                }

                if (_log.SetScatterLocation(pointerPosX, pointerPosY, sender as Panel))
                {
                    _panelScatter.Invalidate();
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                _log.ClearScatterLocation();
                _panelScatter.Invalidate();
            }
        }

        // log (buttons)

        private void button_log_begin_Click(object sender, EventArgs e)
        {
            _log.SetIndex(0);
            SetLogValuesToDataChannels();

            // update views if not connected
            if (!_btConnection.IsConnected())
            {
                UpdateChartLines();
                RenderDataVisualSlots(false);
                UpdateInjectorActivity();
                UpdateAdditionalFlags();
                UpdateFaultCodes();
                UpdateStartupInformation();
            }

            _log.UpdateLogIndices(_panelLog);
            _panelLog.Invalidate();
        }
        private void button_log_record_Click(object sender, EventArgs e)
        {
            if (!_btConnection.IsConnected())
            {
                MessageBox.Show("Not connected!", "Failed", MessageBoxButtons.OK);
                return;
            }

            if (_log.GetLogLength() > 0)
            {
                if (MessageBox.Show("Overwrite old log?", "Confirmation", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
            }

            //stop playback
            if (_log.IsPlaybackActive())
            {
                _log.StopPlayback();
            }

            if (_log.IsActive())
            {
                _log.StopLogging();
            }

            if (_log.BeginLogging())
            {
                button_log_record.BackColor = Color.Red;

                _redrawScatterLog = true;
                panel_log_searchBar.Invalidate();

                // handle extra functionality
                LockScatterTracking();
                InitializeScatterTrackingLocations();
                UpdateScatterTrackingInterface();

                _redrawScatterLog = true;
                _panelScatter.Invalidate();
            }
        }

        private void button_log_playback_Click(object sender, EventArgs e)
        {
            if(_btConnection.IsConnected())
            {
                MessageBox.Show("Disconnect device!", "Failed", MessageBoxButtons.OK);
                return;
            }

            if (_log.Playback())
            {
                _timer_log.Enabled = true;              

                button_log_playback.BackColor = Color.Lime;
            }
        }
        private void button_log_stop_Click(object sender, EventArgs e)
        {
            if (_log.IsActive())
            {
                _log.StopLogging();
                button_log_record.BackColor = Color.Transparent;

                _log.SetIndexEnd();

                _log.UpdateLogIndices(_panelLog);
                _panelLog.Invalidate();

                // handle extra functionality
                UnlockScatterTracking();
                UpdateScatterTrackingInterface();

                _redrawScatterLog = true;
                _panelScatter.Invalidate();
            }
            else if (_log.IsPlaybackActive())
            {
                _log.StopPlayback();
                _timer_log.Enabled = false;
                button_log_playback.BackColor = Color.Transparent;
            }
            else
            {
                return;
            }
        }
        private void button_log_end_Click(object sender, EventArgs e)
        {
            _log.SetIndexEnd();
            SetLogValuesToDataChannels();

            // update views if not connected
            if (!_btConnection.IsConnected())
            {
                UpdateChartLines();
                RenderDataVisualSlots(false);
                UpdateInjectorActivity();
                UpdateAdditionalFlags();
                UpdateFaultCodes();
                UpdateStartupInformation();
            }

            _log.UpdateLogIndices(_panelLog);
            _panelLog.Invalidate();
        }
        private void button_log_save_Click(object sender, EventArgs e)
        {
            _log.SaveLog();
        }
        private void button_log_open_Click(object sender, EventArgs e)
        {
            if (_log.OpenLog())
            {
                _log.SetIndex(0);
                SetLogValuesToDataChannels();

                // update views if not connected
                if (!_btConnection.IsConnected())
                {
                    UpdateChartLines();
                    RenderDataVisualSlots(false);
                    UpdateInjectorActivity();
                    UpdateAdditionalFlags();
                    UpdateFaultCodes();
                    UpdateStartupInformation();
                }

                _log.UpdateLogIndices(_panelLog);
                _panelLog.Invalidate();

                // handle extra functionality
                InitializeScatterTrackingLocations();
                UpdateScatterTrackingInterface();

                _redrawScatterLog = true;
                _panelScatter.Invalidate();
            }
        }

        private void Timer_log_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (_log.PlaybackTick())
            {
                SetLogValuesToDataChannels();

                // update views if not connected
                if (!_btConnection.IsConnected())
                {
                    UpdateChartLines();
                    RenderDataVisualSlots(false);
                    UpdateInjectorActivity();
                    UpdateAdditionalFlags();
                    UpdateFaultCodes();
                    UpdateStartupInformation();
                }

                _log.UpdateLogIndices(_panelLog);
                _panelLog.Invalidate();

                // update scatter ploter
                _panelScatter.Invalidate();
            }
            else
            {
                _timer_log.Enabled = false;
                button_log_playback.BackColor = Color.Transparent;
            }
        }

        // log (search bar panel)

        private void panel_log_searchBar_Paint(object sender, PaintEventArgs e)
        {
            _log.RenderSearchBar(sender as Panel, e.Graphics);
        }

        private void panel_log_searchBar_MouseDown(object sender, MouseEventArgs e)
        {
            if (_log.IsActive())
            {
                return;
            }

            // left click (mouse down + mouse move)

            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            int areaWidth = panel_log_searchBar.Width;
            int xLoc = e.X;

            if (xLoc < 0)
            {
                xLoc = 0;
            }
            if (xLoc > areaWidth)
            {
                xLoc = areaWidth;
            }

            if (_log.SetIndexSearchBar(xLoc, areaWidth))
            {
                SetLogValuesToDataChannels();
                // update views if not connected
                if (!_btConnection.IsConnected())
                {
                    UpdateChartLines();
                    RenderDataVisualSlots(false);
                    UpdateInjectorActivity();
                    UpdateAdditionalFlags();
                    UpdateFaultCodes();
                    UpdateStartupInformation();
                }

                _log.UpdateLogIndices(_panelLog);
                _panelLog.Invalidate();
            }
        }
        private void panel_log_searchBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (_log.IsActive())
            {
                return;
            }

            // left click (mouse down + mouse move)

            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            int areaWidth = panel_log_searchBar.Width;
            int xLoc = e.X;

            if (xLoc < 0)
            {
                xLoc = 0;
            }
            if (xLoc > areaWidth)
            {
                xLoc = areaWidth;
            }

            if (_log.SetIndexSearchBar(xLoc, areaWidth))
            {
                SetLogValuesToDataChannels();
                // update views if not connected
                if (!_btConnection.IsConnected())
                {
                    UpdateChartLines();
                    RenderDataVisualSlots(false);
                    UpdateInjectorActivity();
                    UpdateAdditionalFlags();
                    UpdateFaultCodes();
                    UpdateStartupInformation();
                }

                _log.UpdateLogIndices(_panelLog);
                _panelLog.Invalidate();
            }
        }

        private void panel_log_searchBar_SizeChanged(object sender, EventArgs e)
        {
            panel_log_searchBar.Invalidate();
        }

        // data visual

        private void pictureBox_gauge_1_Paint(object sender, PaintEventArgs e)
        {
            DataVisualSlots[0].Render(sender as PictureBox, e.Graphics);
        }
        private void pictureBox_gauge_2_Paint(object sender, PaintEventArgs e)
        {
            DataVisualSlots[1].Render(sender as PictureBox, e.Graphics);
        }
        private void pictureBox_gauge_3_Paint(object sender, PaintEventArgs e)
        {
            DataVisualSlots[2].Render(sender as PictureBox, e.Graphics);
        }
        private void pictureBox_gauge_4_Paint(object sender, PaintEventArgs e)
        {
            DataVisualSlots[3].Render(sender as PictureBox, e.Graphics);
        }
        private void pictureBox_gauge_5_Paint(object sender, PaintEventArgs e)
        {
            DataVisualSlots[4].Render(sender as PictureBox, e.Graphics);
        }
        private void pictureBox_gauge_6_Paint(object sender, PaintEventArgs e)
        {
            DataVisualSlots[5].Render(sender as PictureBox, e.Graphics);
        }
        private void pictureBox_gauge_7_Paint(object sender, PaintEventArgs e)
        {
            DataVisualSlots[6].Render(sender as PictureBox, e.Graphics);
        }

        // scatter

        private void trackBar_scatter_begin_Scroll(object sender, EventArgs e)
        {
            if (trackBar_scatter_begin.Value >= trackBar_scatter_end.Value)
            {
                trackBar_scatter_end.Value = trackBar_scatter_begin.Value + 1;
            }

            trackBar_scatter_begin_value = trackBar_scatter_begin.Value;
            trackBar_scatter_end_value = trackBar_scatter_end.Value;

            UpdateScatterIndex();

            label_scatter_beginTime.Text = _log.GetScatterTimeBegin();
            label_scatter_endTime.Text = _log.GetScatterTimeEnd();

            _redrawScatterLog = true;
            _panelScatter.Invalidate();
        }

        private void trackBar_scatter_end_Scroll(object sender, EventArgs e)
        {
            if (trackBar_scatter_end.Value <= trackBar_scatter_begin.Value)
            {
                trackBar_scatter_begin.Value = trackBar_scatter_end.Value - 1;
            }

            trackBar_scatter_begin_value = trackBar_scatter_begin.Value;
            trackBar_scatter_end_value = trackBar_scatter_end.Value;

            UpdateScatterIndex();

            label_scatter_endTime.Text = _log.GetScatterTimeEnd();
            label_scatter_beginTime.Text = _log.GetScatterTimeBegin();

            _redrawScatterLog = true;
            _panelScatter.Invalidate();
        }

        private void UpdateScatterIndex()
        {
            float begin = (trackBar_scatter_begin.Value / (float)trackBar_scatter_end.Maximum);
            _log.SetScatterLocationBegin(begin);
            float end = (trackBar_scatter_end.Value / (float)trackBar_scatter_end.Maximum);
            _log.SetScatterLocationEnd(end);
        }

        // extra functionality

        private void button_scatter_settings_Click(object sender, EventArgs e)
        {
            _targetSettingsTab = "tabPage_logAnalyzer";
            SettingsToolStripMenuItem_Click(this, EventArgs.Empty);
        }

        private void button_scatter_link_Click(object sender, EventArgs e)
        {
            if (SettingsRuntime.Log_linkScatterToLogViewLocked)
            {
                return;
            }

            if (_log.IsActive())
            {
                return;
            }

            SettingsRuntime.Log_linkScatterToLogView = !SettingsRuntime.Log_linkScatterToLogView;

            UpdateScatterTrackingInterface();

            _redrawScatterLog = true;
            _panelScatter.Invalidate();
        }

        private void tabControl_data_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl_data.SelectedIndex == 4)
            {
                _redrawScatterLog = true;
                _panelScatter.Invalidate();
            }
        }

        private void LockScatterTracking()
        {
            SettingsRuntime.Log_linkScatterToLogViewLocked = true;
        }
        private void UnlockScatterTracking()
        {
            SettingsRuntime.Log_linkScatterToLogViewLocked = false;
        }
        private void InitializeScatterTrackingLocations()
        {
            trackBar_scatter_begin_value = 0;
            trackBar_scatter_end_value = trackBar_scatter_end.Maximum;
        }
        private void StoreScatterTrackingLocations()
        {
            trackBar_scatter_begin_value = trackBar_scatter_begin.Value;
            trackBar_scatter_end_value = trackBar_scatter_end.Value;
        }
        private void RestoreScatterTrackingLocations()
        {
            trackBar_scatter_begin.Value = trackBar_scatter_begin_value;
            trackBar_scatter_end.Value = trackBar_scatter_end_value;
        }

        private void UpdateScatterTrackingInterface()
        {
            if (SettingsRuntime.Log_linkScatterToLogViewLocked)
            {
                button_scatter_link.ImageKey = "log_locked";

                trackBar_scatter_begin.Enabled = false;
                trackBar_scatter_end.Enabled = false;

                trackBar_scatter_begin.Value = 0;
                trackBar_scatter_end.Value = trackBar_scatter_end.Maximum;

                label_scatter_beginTime.Text = "Locked";
                label_scatter_endTime.Text = "Locked";
            }
            else if (SettingsRuntime.Log_linkScatterToLogView)
            {
                button_scatter_link.ImageKey = "log_link";

                trackBar_scatter_begin.Enabled = false;
                trackBar_scatter_end.Enabled = false;

                trackBar_scatter_begin.Value = 0;
                trackBar_scatter_end.Value = trackBar_scatter_end.Maximum;

                label_scatter_beginTime.Text = "Linked";
                label_scatter_endTime.Text = "Linked";
            }
            else
            {
                button_scatter_link.ImageKey = "log_unlink";

                if (_log.GetLogLength() < 2)
                {
                    // reset if not enough log data is present
                    trackBar_scatter_begin.Enabled = false;
                    trackBar_scatter_end.Enabled = false;

                    trackBar_scatter_begin.Value = 0;
                    trackBar_scatter_end.Value = trackBar_scatter_end.Maximum;

                    label_scatter_beginTime.Text = _log.GetScatterTimeBegin();
                    label_scatter_endTime.Text = _log.GetScatterTimeEnd();
                }
                else
                {
                    // restore scatter tracking location
                    trackBar_scatter_begin.Enabled = true;
                    trackBar_scatter_end.Enabled = true;

                    trackBar_scatter_begin.Value = trackBar_scatter_begin_value;
                    trackBar_scatter_end.Value = trackBar_scatter_end_value;

                    UpdateScatterIndex();

                    label_scatter_beginTime.Text = _log.GetScatterTimeBegin();
                    label_scatter_endTime.Text = _log.GetScatterTimeEnd();
                }
            }

        }


        // log viewer

        private void button1_Click(object sender, EventArgs e)
        {
            // create log viewer
            if (_logViewer == null || _logViewer.Text == "")
            {
                _logViewer = new LogViewer(this, _log);
                _logViewer.Show();
            }
            else
            {
                if (CheckOpened(_logViewer.Text))
                {
                    _logViewer.WindowState = FormWindowState.Normal;
                    _logViewer.Show();
                    _logViewer.Focus();
                }
            }
        }

        private bool CheckOpened(string name)
        {
            foreach (Form frm in Application.OpenForms)
            {
                if (frm.Text == name)
                {
                    return true;
                }
            }

            return false;
        }

        private void trackBar_deadTime_ValueChanged(object sender, EventArgs e)
        {
            int deadTimeAdjust = trackBar_deadTime.Value;

            Settings.Injector_dead_time_adjust = deadTimeAdjust;

            if (_btConnection.IsConnected())
            {
                SendDeadTime();
            }

            _tuneFileHandler.SetEdited();

            RefreshInjectorDeadTime();
        }
        private void RefreshInjectorDeadTime()
        {
            int adjust = (Settings.Injector_dead_time_adjust - 30) * 10;
            int deadTime = Settings.Default_Injector_Dead_Time + adjust;
            double deadTimeMs = (float)deadTime / 1000d;

            label_deadTime.Text = deadTimeMs.ToString("0.000").Replace(',', '.') + " ms";
        }

        private void comboBox_fuel_map_analog_input_SelectedIndexChanged(object sender, EventArgs e)
        {
            Settings.FuelMap_analogInput_id = (int)comboBox_fuel_map_analog_input.SelectedValue;

            if (_btConnection.IsConnected())
            {
                SendFuelMapAnalogIn();
            }

            _tuneFileHandler.SetEdited();

            RefreshFuelMapAnalogIn();
        }
        private void RefreshFuelMapAnalogIn()
        {
            dataGridView_fuelMap.CellValueChanged -= DataGridView_fuelMap_CellValueChanged;

            dataGridView_fuelMap.TopLeftHeaderCell.Value = string.Format("[{0}]", FuelMap.GetLoadUnit());

            for (int i = 0; i < FuelMap.GetMapSizeY(); i++)
            {
                dataGridView_fuelMap.Rows[i].HeaderCell.Value = FuelMap.GetLoadSensorValue(i);
            }

            dataGridView_fuelMap.CellValueChanged += DataGridView_fuelMap_CellValueChanged;

            Render3D();

            if (_btConnection.IsConnected())
            {
                UpdateChartLines();
            }
        }

        private void comboBox_comp_map_analog_input_SelectedIndexChanged(object sender, EventArgs e)
        {
            Settings.CompMap_analogInput_id = (int)comboBox_comp_map_analog_input.SelectedValue;

            if (_btConnection.IsConnected())
            {
                SendCompMapAnalogIn();
            }

            _tuneFileHandler.SetEdited();

            RefreshCompMapAnalogIn();
        }
        private void RefreshCompMapAnalogIn()
        {
            dataGridView_compMap.CellValueChanged -= DataGridView_compMap_CellValueChanged;

            dataGridView_compMap.TopLeftHeaderCell.Value = string.Format("[{0}]", CompMap.GetScaleUnit());

            for (int i = 0; i < CompMap.Size(); i++)
            {
                dataGridView_compMap.Columns[i].HeaderCell.Value = CompMap.GetScaleSensorValue(i);
            }

            dataGridView_compMap.CellValueChanged += DataGridView_compMap_CellValueChanged;

            if (_btConnection.IsConnected())
            {
                UpdateChartLines();
            }
        }

        private void DataGridView_crankPulseMap_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            if (int.TryParse((dataGridView_crankPulseMap[e.ColumnIndex, e.RowIndex].Value == null) ? "0" : dataGridView_crankPulseMap[e.ColumnIndex, e.RowIndex].Value.ToString(), out int result))
            {
                if (result < CrankMap.GetCrankPulseMapMinAllowedValue() || result > CrankMap.GetCrankPulseMapMaxAllowedValue())
                {
                    int val = CrankMap.GetCrankPulseMapValue(e.RowIndex);

                    dataGridView_crankPulseMap.CellValueChanged -= DataGridView_crankPulseMap_CellValueChanged;
                    dataGridView_crankPulseMap[e.ColumnIndex, e.RowIndex].Value = val.ToString();
                    dataGridView_crankPulseMap.CellValueChanged += DataGridView_crankPulseMap_CellValueChanged;

                    CrankMap.UpdateCrankPulseMapColors(dataGridView_crankPulseMap);
                    MessageBox.Show(string.Format("Value must be between {0} and {1}", CrankMap.GetCrankPulseMapMinAllowedValue(), CrankMap.GetCrankPulseMapMaxAllowedValue()), "Error", MessageBoxButtons.OK);
                    return;
                }

                CrankMap.SetCrankPulseMapValue(e.RowIndex, (byte)result, null);
                CrankMap.UpdateCrankPulseMapColors(dataGridView_crankPulseMap);
                _tuneFileHandler.SetEdited();

                if (_btConnection.IsConnected())
                {
                    SendCrankPulses();
                }
            }
            else
            {
                int val = CrankMap.GetCrankPulseMapValue(e.RowIndex);
                dataGridView_crankPulseMap.CellValueChanged -= DataGridView_crankPulseMap_CellValueChanged;
                dataGridView_crankPulseMap[e.ColumnIndex, e.RowIndex].Value = val.ToString();
                dataGridView_crankPulseMap.CellValueChanged += DataGridView_crankPulseMap_CellValueChanged;

                CrankMap.UpdateCrankPulseMapColors(dataGridView_crankPulseMap);
                MessageBox.Show("Input a number.", "Error", MessageBoxButtons.OK);
            }
        }

        private void DataGridView_crankHoldPulseMap_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            if (int.TryParse((dataGridView_crankHoldPulseMap[e.ColumnIndex, e.RowIndex].Value == null) ? "0" : dataGridView_crankHoldPulseMap[e.ColumnIndex, e.RowIndex].Value.ToString(), out int result))
            {
                if (result < CrankHoldMap.GetCrankPulseMapMinAllowedValue() || result > CrankHoldMap.GetCrankPulseMapMaxAllowedValue())
                {
                    int val = CrankHoldMap.GetCrankPulseMapValue(e.RowIndex);

                    dataGridView_crankHoldPulseMap.CellValueChanged -= DataGridView_crankHoldPulseMap_CellValueChanged;
                    dataGridView_crankHoldPulseMap[e.ColumnIndex, e.RowIndex].Value = val.ToString();
                    dataGridView_crankHoldPulseMap.CellValueChanged += DataGridView_crankHoldPulseMap_CellValueChanged;

                    CrankHoldMap.UpdateCrankPulseMapColors(dataGridView_crankHoldPulseMap);
                    MessageBox.Show(string.Format("Value must be between {0} and {1}", CrankHoldMap.GetCrankPulseMapMinAllowedValue(), CrankHoldMap.GetCrankPulseMapMaxAllowedValue()), "Error", MessageBoxButtons.OK);
                    return;
                }

                CrankHoldMap.SetCrankPulseMapValue(e.RowIndex, (byte)result, null);
                CrankHoldMap.UpdateCrankPulseMapColors(dataGridView_crankHoldPulseMap);
                _tuneFileHandler.SetEdited();

                if (_btConnection.IsConnected())
                {
                    SendCrankHoldPulses();
                }
            }
            else
            {
                int val = CrankHoldMap.GetCrankPulseMapValue(e.RowIndex);
                dataGridView_crankHoldPulseMap.CellValueChanged -= DataGridView_crankHoldPulseMap_CellValueChanged;
                dataGridView_crankHoldPulseMap[e.ColumnIndex, e.RowIndex].Value = val.ToString();
                dataGridView_crankHoldPulseMap.CellValueChanged += DataGridView_crankHoldPulseMap_CellValueChanged;

                CrankHoldMap.UpdateCrankPulseMapColors(dataGridView_crankHoldPulseMap);
                MessageBox.Show("Input a number.", "Error", MessageBoxButtons.OK);
            }
        }

        private void DataGridView_crankPulseMap_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == -1 || e.RowIndex == -1 || e.Button != MouseButtons.Right)
            {
                return;
            }

            var cell = (sender as DataGridView)?[e.ColumnIndex, e.RowIndex];

            if (cell == null)
            {
                return;
            }

            if (!cell.Selected)
            {
                cell.DataGridView.ClearSelection();
                cell.DataGridView.CurrentCell = cell;
                cell.Selected = true;
            }

            System.Drawing.Point loc = ((DataGridView)sender).PointToClient(Cursor.Position);
            contextMenuStrip_crankPulseMap.Show((DataGridView)sender, loc);
        }

        private void DataGridView_crankHoldPulseMap_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == -1 || e.RowIndex == -1 || e.Button != MouseButtons.Right)
            {
                return;
            }

            var cell = (sender as DataGridView)?[e.ColumnIndex, e.RowIndex];

            if (cell == null)
            {
                return;
            }

            if (!cell.Selected)
            {
                cell.DataGridView.ClearSelection();
                cell.DataGridView.CurrentCell = cell;
                cell.Selected = true;
            }

            System.Drawing.Point loc = ((DataGridView)sender).PointToClient(Cursor.Position);
            contextMenuStrip_crankHoldPulseMap.Show((DataGridView)sender, loc);
        }
    }
}
