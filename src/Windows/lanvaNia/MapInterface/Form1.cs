using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using MapInterface.Classes;
using Windows.Devices.Enumeration;

namespace MapInterface
{
    public partial class Form1 : Form
    {
        private void BuildCrankHoldMap()
        {
            dataGridView_crankHoldMap.CellValueChanged -= DataGridView_crankHoldMap_CellValueChanged;

            // Set double buffering
            typeof(DataGridView).InvokeMember("DoubleBuffered",
                BindingFlags.Instance | BindingFlags.SetProperty | BindingFlags.NonPublic,
                null, dataGridView_crankHoldMap, new object[] { true });

            // 1. Create and assign axis columns
            dataGridView_crankHoldMap.RowHeadersWidth = 60;
            dataGridView_crankHoldMap.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;

            dataGridView_crankHoldMap.TopLeftHeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView_crankHoldMap.TopLeftHeaderCell.Value = "";

            for (byte i = 0; i < CrankHoldMap.GetMapSizeX(); i++)
            {
                var col_name = "econtColumn_" + i;
                var index = dataGridView_crankHoldMap.Columns.Add(col_name, "");
                var column = dataGridView_crankHoldMap.Columns[index];
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.Resizable = DataGridViewTriState.False;
                column.Width = 40;
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            }

            // 2. Create table empty values
            for (byte j = 0; j < CrankHoldMap.GetMapSizeY(); j++)
            {
                var index = dataGridView_crankHoldMap.Rows.Add();
                DataGridViewRow row = dataGridView_crankHoldMap.Rows[index];
                row.HeaderCell.Value = "";
            }

            // 3. Set cells contents
            for (byte j = 0; j < CrankHoldMap.GetMapSizeX(); j++)
            {
                for (byte i = 0; i < CrankHoldMap.GetMapSizeY(); i++)
                {
                    dataGridView_crankHoldMap[j, i].ValueType = typeof(string);
                    dataGridView_crankHoldMap[j, i].Value = "";
                }
            }

            dataGridView_crankHoldMap.CellValueChanged += DataGridView_crankHoldMap_CellValueChanged;
        }

        private void BuildCrankHoldPulseMap()
        {
            dataGridView_crankHoldPulseMap.CellValueChanged -= DataGridView_crankHoldPulseMap_CellValueChanged;

            // Set double buffering
            typeof(DataGridView).InvokeMember("DoubleBuffered",
                BindingFlags.Instance | BindingFlags.SetProperty | BindingFlags.NonPublic,
                null, dataGridView_crankHoldPulseMap, new object[] { true });

            // 1. Create and assign axis columns
            dataGridView_crankHoldPulseMap.RowHeadersWidth = 60;
            dataGridView_crankHoldPulseMap.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;

            dataGridView_crankHoldPulseMap.TopLeftHeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView_crankHoldPulseMap.TopLeftHeaderCell.Value = "";

            var colIndex = dataGridView_crankHoldPulseMap.Columns.Add("crankHoldPulseColumn_0", "[pcs]");
            var column = dataGridView_crankHoldPulseMap.Columns[colIndex];
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Resizable = DataGridViewTriState.False;
            column.Width = 50;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

            // 2. Create table empty values
            for (byte j = 0; j < CrankHoldMap.GetMapSizeY(); j++)
            {
                var index = dataGridView_crankHoldPulseMap.Rows.Add();
                DataGridViewRow row = dataGridView_crankHoldPulseMap.Rows[index];
                row.HeaderCell.Value = "";
            }

            // 3. Set cells contents
            for (byte i = 0; i < CrankHoldMap.GetMapSizeY(); i++)
            {
                dataGridView_crankHoldPulseMap[0, i].ValueType = typeof(string);
                dataGridView_crankHoldPulseMap[0, i].Value = "";
            }

            dataGridView_crankHoldPulseMap.CellValueChanged += DataGridView_crankHoldPulseMap_CellValueChanged;
        }

        private void RedrawFuelMapValues()
        {
            // Disable cell change event handler for now
            dataGridView_fuelMap.CellValueChanged -= DataGridView_fuelMap_CellValueChanged;

            // 1. Draw Load axis
            if (Settings.DeviceId == 100 || Settings.DeviceId == 200 ||
                Settings.DeviceId == Classes.Settings.Default_DeviceId)
            {
                dataGridView_fuelMap.TopLeftHeaderCell.Value = string.Format("[{0}]", FuelMap.GetLoadUnit());
            }
            else if (Settings.DeviceId == 50 || Settings.DeviceId == 150)
            {
                dataGridView_fuelMap.TopLeftHeaderCell.Value = "";
            }

            // Load sensor value header cells
            if (Settings.DeviceId == 100 || Settings.DeviceId == 200 ||
                Settings.DeviceId == Classes.Settings.Default_DeviceId)
            {
                for (var i = 0; i < FuelMap.GetMapSizeY(); i++)
                {
                    dataGridView_fuelMap.Rows[i].HeaderCell.Value = FuelMap.GetLoadSensorValue(i);
                }
            }
            else if (Settings.DeviceId == 50 || Settings.DeviceId == 150)
            {
                dataGridView_fuelMap.Rows[0].HeaderCell.Value = "";
            }

            // 2. Draw RPM axis
            // Rpm values header cells
            for (var i = 0; i < FuelMap.GetMapSizeX(); i++)
            {
                dataGridView_fuelMap.Columns[i].HeaderCell.Value = FuelMap.GetRpmValueString(i);
            }

            var mapSizeY = 0;
            if (Settings.DeviceId == 100 || Settings.DeviceId == 200 ||
                Settings.DeviceId == Classes.Settings.Default_DeviceId)
            {
                mapSizeY = FuelMap.GetMapSizeY();
            }
            else if (Settings.DeviceId == 50 || Settings.DeviceId == 150)
            {
                mapSizeY = 1;
            }

            // 3. Map values
            for (var i = 0; i < mapSizeY; i++)
            {
                for (var j = 0; j < FuelMap.GetMapSizeX(); j++)
                {
                    dataGridView_fuelMap[j, i].Value = FuelMap.GetMapValue(i, j).ToString();
                }
            }

            // Enable cell change event handler
            dataGridView_fuelMap.CellValueChanged += DataGridView_fuelMap_CellValueChanged;
        }

        private void RedrawCompMapValues()
        {
            // Disable cell change event handler for now
            dataGridView_compMap.CellValueChanged -= DataGridView_compMap_CellValueChanged;

            // 1. Draw Load axis
            dataGridView_compMap.TopLeftHeaderCell.Value = string.Format("[{0}]",CompMap.GetScaleUnit());
            dataGridView_compMap.Rows[0].HeaderCell.Value = "Corr %";
            for (var i = 0; i < CompMap.Size(); i++)
            {
                dataGridView_compMap.Columns[i].HeaderCell.Value = CompMap.GetScaleSensorValue(i);
            }

            // 2. Map values
            for (var i = 0; i < CompMap.Size(); i++)
            {
                dataGridView_compMap[i, 0].Value = CompMap.GetMapValue(i);
            }

            // Enable cell change event handler
            dataGridView_compMap.CellValueChanged += DataGridView_compMap_CellValueChanged;
        }

        private void RedrawCompMapEthanolValues()
        {
            // Disable cell change event handler for now
            dataGridView_compMapEthanol.CellValueChanged -= DataGridView_compMapEthanol_CellValueChanged;

            // 1. Draw ethanol content axis
            dataGridView_compMapEthanol.TopLeftHeaderCell.Value = "[EC%]";
            dataGridView_compMapEthanol.Rows[0].HeaderCell.Value = "Corr %";
            for (var i = 0; i < CompMapEthanol.Size(); i++)
            {
                dataGridView_compMapEthanol.Columns[i].HeaderCell.Value = CompMapEthanol.GetScaleRawValue(i).ToString();
            }

            // 2. Map values
            for (var i = 0; i < CompMapEthanol.Size(); i++)
            {
                dataGridView_compMapEthanol[i, 0].Value = CompMapEthanol.GetMapValue(i);
            }

            // Enable cell change event handler
            dataGridView_compMapEthanol.CellValueChanged += DataGridView_compMapEthanol_CellValueChanged;
        }

        private void RedrawStartupMapValues()
        {
            // Disable cell change event handler for now
            dataGridView_startupMap.CellValueChanged -= DataGridView_startupMap_CellValueChanged;

            // 1. Draw axes
            // Settings
            if (SettingsRuntime.UseCelsius)
            {
                dataGridView_startupMap.TopLeftHeaderCell.Value = "[°C/EC%]";
            }
            else
            {
                dataGridView_startupMap.TopLeftHeaderCell.Value = "[°F/EC%]";
            }

            for (int i = 0; i < StartupMap.GetMapSizeY(); i++)
            {
                if (SettingsRuntime.UseCelsius)
                {
                    dataGridView_startupMap.Rows[i].HeaderCell.Value = StartupMap.GetScaleYRawValue(i).ToString();
                }
                else
                {
                    var celsiusValue = (int)StartupMap.GetScaleYRawValue(i);
                    var fahrenValue = temperatureConverter.CelsiusToFahrenheit(celsiusValue);
                    dataGridView_startupMap.Rows[i].HeaderCell.Value = fahrenValue.ToString();
                }
            }

            // Ethanol content header cells
            for (var i = 0; i < StartupMap.GetMapSizeX(); i++)
            {
                dataGridView_startupMap.Columns[i].HeaderCell.Value = StartupMap.GetScaleXRawValue(i).ToString();
            }

            // 2. Map values
            for (var i = 0; i < StartupMap.GetMapSizeY(); i++)
            {
                for (var j = 0; j < StartupMap.GetMapSizeX(); j++)
                {
                    dataGridView_startupMap[j, i].Value = StartupMap.GetMapValue(i, j).ToString();
                }
            }

            // Enable cell change event handler
            dataGridView_startupMap.CellValueChanged += DataGridView_startupMap_CellValueChanged;
        }

        private void RedrawStartupHoldMapValues()
        {
            // Disable cell change event handler for now
            dataGridView_startupHoldMap.CellValueChanged -= DataGridView_startupHoldMap_CellValueChanged;

            // 1. Draw temperature axis
            // Settings
            if (SettingsRuntime.UseCelsius)
            {
                dataGridView_startupHoldMap.TopLeftHeaderCell.Value = "[°C]";
            }
            else
            {
                dataGridView_startupHoldMap.TopLeftHeaderCell.Value = "[°F]";
            }

            // Temp sensor value header cells
            for (var i = 0; i < StartupMap.GetMapSizeY(); i++)
            {
                if (SettingsRuntime.UseCelsius)
                {
                    dataGridView_startupHoldMap.Rows[i].HeaderCell.Value = StartupMap.GetScaleYRawValue(i).ToString();
                }
                else
                {
                    int celsiusValue = (int)StartupMap.GetScaleYRawValue(i);
                    int fahrenValue = temperatureConverter.CelsiusToFahrenheit(celsiusValue);
                    dataGridView_startupHoldMap.Rows[i].HeaderCell.Value = fahrenValue.ToString();
                }
            }

            // 2. Map values
            for (var i = 0; i < StartupMap.GetMapSizeY(); i++)
            {
                dataGridView_startupHoldMap[0, i].Value = StartupMap.GetStartupHoldMapValue(i).ToString();
            }

            // Enable cell change event handler
            dataGridView_startupHoldMap.CellValueChanged += DataGridView_startupHoldMap_CellValueChanged;
        }

        private void RedrawStartupDecayMapValues()
        {
            // Disable cell change event handler for now
            dataGridView_startupDecayMap.CellValueChanged -= DataGridView_startupDecayMap_CellValueChanged;

            // 1. Draw temperature axis
            // Settings
            if (SettingsRuntime.UseCelsius)
            {
                dataGridView_startupDecayMap.TopLeftHeaderCell.Value = "[°C]";
            }
            else
            {
                dataGridView_startupDecayMap.TopLeftHeaderCell.Value = "[°F]";
            }

            // Temp sensor value header cells
            for (var i = 0; i < StartupMap.GetMapSizeY(); i++)
            {
                if (SettingsRuntime.UseCelsius)
                {
                    dataGridView_startupDecayMap.Rows[i].HeaderCell.Value = StartupMap.GetScaleYRawValue(i).ToString();
                }
                else
                {
                    int celsiusValue = (int)StartupMap.GetScaleYRawValue(i);
                    int fahrenValue = temperatureConverter.CelsiusToFahrenheit(celsiusValue);
                    dataGridView_startupDecayMap.Rows[i].HeaderCell.Value = fahrenValue.ToString();
                }
            }

            // 2. Map values
            for (var i = 0; i < StartupMap.GetMapSizeY(); i++)
            {
                dataGridView_startupDecayMap[0, i].Value = StartupMap.GetStartupDecayMapValue(i).ToString();
            }

            // Enable cell change event handler
            dataGridView_startupDecayMap.CellValueChanged += DataGridView_startupDecayMap_CellValueChanged;
        }

        private void RedrawCrankMapValues()
        {
            // Disable cell change event handler for now
            dataGridView_crankMap.CellValueChanged -= DataGridView_crankMap_CellValueChanged;

            // 1. Draw axes
            // Settings
            if (SettingsRuntime.UseCelsius)
            {
                dataGridView_crankMap.TopLeftHeaderCell.Value = "[°C/EC%]";
            }
            else
            {
                dataGridView_crankMap.TopLeftHeaderCell.Value = "[°F/EC%]";
            }

            // Temp sensor value header cells
            for (var i = 0; i < CrankMap.GetMapSizeY(); i++)
            {
                if (SettingsRuntime.UseCelsius)
                {
                    dataGridView_crankMap.Rows[i].HeaderCell.Value = CrankMap.GetScaleYRawValue(i).ToString();
                }
                else
                {
                    int celsiusValue = (int)CrankMap.GetScaleYRawValue(i);
                    int fahrenValue = temperatureConverter.CelsiusToFahrenheit(celsiusValue);
                    dataGridView_crankMap.Rows[i].HeaderCell.Value = fahrenValue.ToString();
                }
            }

            // Ethanol content header cells
            for (var i = 0; i < CrankMap.GetMapSizeX(); i++)
            {
                dataGridView_crankMap.Columns[i].HeaderCell.Value = CrankMap.GetScaleXRawValue(i).ToString();
            }

            // 2. Map values
            for (var i = 0; i < CrankMap.GetMapSizeY(); i++)
            {
                for (var j = 0; j < CrankMap.GetMapSizeX(); j++)
                {
                    dataGridView_crankMap[j, i].Value = CrankMap.GetMapValue(i, j).ToString();
                }
            }

            // Enable cell change event handler
            dataGridView_crankMap.CellValueChanged += DataGridView_crankMap_CellValueChanged;
        }

        private void RedrawCrankPulseMapValues()
        {
            // Disable cell change event handler for now
            dataGridView_crankPulseMap.CellValueChanged -= DataGridView_crankPulseMap_CellValueChanged;

            // 1. Draw temperature axis
            // Settings
            if (SettingsRuntime.UseCelsius)
            {
                dataGridView_crankPulseMap.TopLeftHeaderCell.Value = "[°C]";
            }
            else
            {
                dataGridView_crankPulseMap.TopLeftHeaderCell.Value = "[°F]";
            }

            // Temp sensor value header cells
            for (var i = 0; i < CrankMap.GetMapSizeY(); i++)
            {
                if (SettingsRuntime.UseCelsius)
                {
                    dataGridView_crankPulseMap.Rows[i].HeaderCell.Value = CrankMap.GetScaleYRawValue(i).ToString();
                }
                else
                {
                    int celsiusValue = (int)CrankMap.GetScaleYRawValue(i);
                    int fahrenValue = temperatureConverter.CelsiusToFahrenheit(celsiusValue);
                    dataGridView_crankPulseMap.Rows[i].HeaderCell.Value = fahrenValue.ToString();
                }
            }

            // 2. Map values
            for (var i = 0; i < CrankMap.GetMapSizeY(); i++)
            {
                dataGridView_crankPulseMap[0, i].Value = CrankMap.GetCrankPulseMapValue(i).ToString();
            }

            // Enable cell change event handler
            dataGridView_crankPulseMap.CellValueChanged += DataGridView_crankPulseMap_CellValueChanged;
        }

        private void RedrawCrankHoldMapValues()
        {
            // Disable cell change event handler for now
            dataGridView_crankHoldMap.CellValueChanged -= DataGridView_crankHoldMap_CellValueChanged;

            // 1. Draw axes
            // Settings
            if (SettingsRuntime.UseCelsius)
            {
                dataGridView_crankHoldMap.TopLeftHeaderCell.Value = "[°C/EC%]";
            }
            else
            {
                dataGridView_crankHoldMap.TopLeftHeaderCell.Value = "[°F/EC%]";
            }

            // Temp sensor value header cells
            for (var i = 0; i < CrankHoldMap.GetMapSizeY(); i++)
            {
                if (SettingsRuntime.UseCelsius)
                {
                    dataGridView_crankHoldMap.Rows[i].HeaderCell.Value = CrankHoldMap.GetScaleYRawValue(i).ToString();
                }
                else
                {
                    int celsiusValue = (int)CrankHoldMap.GetScaleYRawValue(i);
                    int fahrenValue = temperatureConverter.CelsiusToFahrenheit(celsiusValue);
                    dataGridView_crankHoldMap.Rows[i].HeaderCell.Value = fahrenValue.ToString();
                }
            }

            // Ethanol content header cells
            for (var i = 0; i < CrankHoldMap.GetMapSizeX(); i++)
            {
                dataGridView_crankHoldMap.Columns[i].HeaderCell.Value = CrankHoldMap.GetScaleXRawValue(i).ToString();
            }

            // 2. Map values
            for (var i = 0; i < CrankHoldMap.GetMapSizeY(); i++)
            {
                for (var j = 0; j < CrankHoldMap.GetMapSizeX(); j++)
                {
                    dataGridView_crankHoldMap[j, i].Value = CrankHoldMap.GetMapValue(i, j).ToString();
                }
            }

            // Enable cell change event handler
            dataGridView_crankHoldMap.CellValueChanged += DataGridView_crankHoldMap_CellValueChanged;
        }

        private void RedrawCrankHoldPulseMapValues()
        {
            // Disable cell change event handler for now
            dataGridView_crankHoldPulseMap.CellValueChanged -= DataGridView_crankHoldPulseMap_CellValueChanged;

            // 1. Draw temperature axis
            // Settings
            if (SettingsRuntime.UseCelsius)
            {
                dataGridView_crankHoldPulseMap.TopLeftHeaderCell.Value = "[°C]";
            }
            else
            {
                dataGridView_crankHoldPulseMap.TopLeftHeaderCell.Value = "[°F]";
            }

            // Temp sensor value header cells
            for (var i = 0; i < CrankHoldMap.GetMapSizeY(); i++)
            {
                if (SettingsRuntime.UseCelsius)
                {
                    dataGridView_crankHoldPulseMap.Rows[i].HeaderCell.Value = CrankHoldMap.GetScaleYRawValue(i).ToString();
                }
                else
                {
                    int celsiusValue = (int)CrankHoldMap.GetScaleYRawValue(i);
                    int fahrenValue = temperatureConverter.CelsiusToFahrenheit(celsiusValue);
                    dataGridView_crankHoldPulseMap.Rows[i].HeaderCell.Value = fahrenValue.ToString();
                }
            }

            // 2. Map values
            for (var i = 0; i < CrankHoldMap.GetMapSizeY(); i++)
            {
                dataGridView_crankHoldPulseMap[0, i].Value = CrankHoldMap.GetCrankPulseMapValue(i).ToString();
            }

            // Enable cell change event handler
            dataGridView_crankHoldPulseMap.CellValueChanged += DataGridView_crankHoldPulseMap_CellValueChanged;
        }

        private void ResetDataChannels()
        {
            foreach (var dataChannel in DataChannels)
            {
                dataChannel.ResetValue();
            }

            RenderDataVisualSlots(true);
        }

        private void TabControl_maps_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl_maps.SelectedTab == tabPage_fuelMap)
            {
                FuelMap.CalculateMapCoordinates(dataGridView_fuelMap);
                CompMap.CalculateMapCoordinates(dataGridView_compMap);
            }
            else if (tabControl_maps.SelectedTab == tabPage_compensationMaps)
            {
                CompMapEthanol.CalculateMapCoordinates(dataGridView_compMapEthanol);
            }
            else if (tabControl_maps.SelectedTab == tabPage_startupMap)
            {
                StartupMap.CalculateMapCoordinates(dataGridView_startupMap);
                StartupMap.CalculateStartupHoldMapCoordinates(dataGridView_startupHoldMap);
                StartupMap.CalculateStartupDecayMapCoordinates(dataGridView_startupDecayMap);
            }
        }

        private async void Button_clearFaults_Click(object sender, EventArgs e)
        {
            if (!_btConnection.IsConnected()) return;

            // Confirm dialog
            if (MessageBox.Show("Clear fault codes?",
                "Fault memory",
                MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return; // User cancels operation
            }

            var data = new byte[3];
            data[0] = 0x21;
            data[1] = 0x3C;
            data[2] = 0x00;

            await _btConnection.WriteDataAsync(data);

            // Reset fault ages
            for (byte i = 0; i < 8; i++)
            {
                _faultAges[i] = -1;
            }

            var dataSimple = new byte[2];
            dataSimple[0] = 0x3F;
            dataSimple[1] = 0x3D;

            await _btConnection.WriteDataAsync(dataSimple);
        }

        private void RadioButton_fuelMap_CheckedChanged(object sender, EventArgs e)
        {
            Render3D();
        }

        private void RadioButton_crankMap_CheckedChanged(object sender, EventArgs e)
        {
            Render3D();
        }

        private void RadioButton_crankHoldMap_CheckedChanged(object sender, EventArgs e)
        {
            Render3D();
        }

        private void RadioButton_startupMap_CheckedChanged(object sender, EventArgs e)
        {
            Render3D();
        }

        private void DataGridView_startupMap_SelectionChanged(object sender, EventArgs e)
        {
            Render3D();
        }

        private void DataGridView_crankMap_SelectionChanged(object sender, EventArgs e)
        {
            Render3D();
        }

        private void DataGridView_crankHoldMap_SelectionChanged(object sender, EventArgs e)
        {
            Render3D();
        }

        private void DataGridView_startupMap_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == -1 || e.RowIndex == -1 || e.Button != MouseButtons.Right)
            {
                return;
            }

            var c = (sender as DataGridView)?[e.ColumnIndex, e.RowIndex];

            if (c == null)
            {
                return;
            }

            if (!c.Selected)
            {
                c.DataGridView.ClearSelection();
                c.DataGridView.CurrentCell = c;
                c.Selected = true;
            }

            var p = ((DataGridView)sender).PointToClient(Cursor.Position);
            contextMenuStrip_startupMap.Show((DataGridView)sender, p);
        }

        private void DataGridView_crankMap_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == -1 || e.RowIndex == -1 || e.Button != MouseButtons.Right)
            {
                return;
            }

            var c = (sender as DataGridView)?[e.ColumnIndex, e.RowIndex];

            if (c == null)
            {
                return;
            }

            if (!c.Selected)
            {
                c.DataGridView.ClearSelection();
                c.DataGridView.CurrentCell = c;
                c.Selected = true;
            }

            var p = ((DataGridView)sender).PointToClient(Cursor.Position);
            contextMenuStrip_crankMap.Show((DataGridView)sender, p);
        }

        private void DataGridView_crankHoldMap_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == -1 || e.RowIndex == -1 || e.Button != MouseButtons.Right)
            {
                return;
            }

            var c = (sender as DataGridView)?[e.ColumnIndex, e.RowIndex];

            if (c == null)
            {
                return;
            }

            if (!c.Selected)
            {
                c.DataGridView.ClearSelection();
                c.DataGridView.CurrentCell = c;
                c.Selected = true;
            }

            var p = ((DataGridView)sender).PointToClient(Cursor.Position);
            contextMenuStrip_crankHoldMap.Show((DataGridView)sender, p);
        }
    }
}
