using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MapInterface.Classes;

using System.Reflection;

namespace MapInterface
{
    public partial class Form1 : Form
    {
        private async void LoadFuelMapScaleRpm()
        {
            await _btConnection.WriteDataAsync(new byte[] {0x3f, 0x97});
        }

        private async void SendFuelMapScaleLoad()
        {
            var data = new List<byte>
            {
                (byte) '!', (byte) 0x98,
                11
            };

            for (var i = 0; i < 11; i++)
            {
                data.Add((byte) FuelMap.GetScaleYRawValue(i));
            }

            await _btConnection.WriteDataAsync(data.ToArray());
        }

        private async void LoadFuelMapScaleLoad()
        {
            await _btConnection.WriteDataAsync(new byte[] {0x3f, 0x98});
        }

        private async void SendCompMap()
        {
            var data = new List<byte>
            {
                (byte) '!', (byte) 0x99,
                11
            };

            for (var i = 0; i < 11; i++)
            {
                data.Add((byte) CompMap.GetMapValue(i));
            }

            await _btConnection.WriteDataAsync(data.ToArray());
        }

        private async void LoadCompMap()
        {
            await _btConnection.WriteDataAsync(new byte[] {0x3f, 0x99});
        }

        private async void SendCompMapScale()
        {
            var data = new List<byte>
            {
                (byte) '!', (byte) 0x9a,
                11
            };

            for (var i = 0; i < 11; i++)
            {
                data.Add((byte) CompMap.GetScaleRawValue(i));
            }

            await _btConnection.WriteDataAsync(data.ToArray());
        }

        private async void LoadCompMapScale()
        {
            await _btConnection.WriteDataAsync(new byte[] {0x3f, 0x9a});
        }

        private async void SendCompMapEthanol()
        {
            var data = new List<byte>
            {
                (byte) '!', (byte) 0x9b,
                11
            };

            for (var i = 0; i < 11; i++)
            {
                data.Add((byte) CompMapEthanol.GetMapValue(i));
            }

            await _btConnection.WriteDataAsync(data.ToArray());
        }

        private async void LoadCompMapEthanol()
        {
            await _btConnection.WriteDataAsync(new byte[] {0x3f, 0x9b});
        }

        private async void SendCompMapEthanolScale()
        {
            var data = new List<byte>
            {
                (byte) '!', (byte) 0x9c,
                11
            };

            for (var i = 0; i < 11; i++)
            {
                data.Add((byte) CompMapEthanol.GetScaleRawValue(i));
            }

            await _btConnection.WriteDataAsync(data.ToArray());
        }

        private async void LoadCompMapEthanolScale()
        {
            await _btConnection.WriteDataAsync(new byte[] {0x3f, 0x9c});
        }

        private async void SendFuelMapAnalogIn()
        {
            var data = new List<byte>
            {
                (byte) '!', (byte) 0x9d,
                1,
                (byte) Settings.FuelMap_analogInput_id
            };

            await _btConnection.WriteDataAsync(data.ToArray());
        }

        private async void LoadFuelMapAnalogIn()
        {
            await _btConnection.WriteDataAsync(new byte[] {0x3f, 0x9d});
        }

        private async void SendCompMapAnalogIn()
        {
            var data = new List<byte>
            {
                (byte) '!', (byte) 0x9e,
                1,
                (byte) Settings.CompMap_analogInput_id
            };

            await _btConnection.WriteDataAsync(data.ToArray());
        }

        private async void LoadCompMapAnalogIn()
        {
            await _btConnection.WriteDataAsync(new byte[] {0x3f, 0x9e});
        }

        private async void SendStartupMap()
        {
            var data = new List<byte>
            {
                (byte) '!', (byte) 160,
                60
            };

            for (var y = 0; y < 10; y++)
            {
                for (var x = 0; x < 6; x++)
                {
                    data.Add((byte) StartupMap.GetMapValue(y, x));
                }
            }

            await _btConnection.WriteDataAsync(data.ToArray());
        }

        private async void LoadStartupMap()
        {
            await _btConnection.WriteDataAsync(new byte[] {0x3f, 160});
        }

        private async void SendStartupHoldMap()
        {
            var data = new List<byte>
            {
                (byte) '!', (byte) 161,
                10
            };

            for (var i = 0; i < 10; i++)
            {
                data.Add((byte) StartupMap.GetStartupHoldMapValue(i));
            }
            await _btConnection.WriteDataAsync(data.ToArray());
        }

        private async void LoadStartupHoldMap()
        {
            await _btConnection.WriteDataAsync(new byte[] {0x3f, 161});
        }

        private async void SendStartupDecayMap()
        {
            var data = new List<byte>
            {
                (byte) '!', (byte) 162,
                10
            };

            for (var i = 0; i < 10; i++)
            {
                data.Add((byte) StartupMap.GetStartupDecayMapValue(i));
            }
            await _btConnection.WriteDataAsync(data.ToArray());
        }

        private async void LoadStartupDecayMap()
        {
            await _btConnection.WriteDataAsync(new byte[] {0x3f, 162});
        }

        private async void SendCrankMap()
        {
            var data = new List<byte>
            {
                (byte) '!', (byte) 163,
                60
            };

            for (var y = 0; y < 10; y++)
            {
                for (var x = 0; x < 6; x++)
                {
                    data.Add((byte) CrankMap.GetMapValue(y, x));
                }
            }

            await _btConnection.WriteDataAsync(data.ToArray());
        }

        private async void LoadCrankMap()
        {
            await _btConnection.WriteDataAsync(new byte[] {0x3f, 163});
        }

        private async void SendCrankPulses()
        {
            var data = new List<byte>
            {
                (byte) '!', (byte) 165,
                10
            };

            for (var i = 0; i < 10; i++)
            {
                data.Add((byte) CrankMap.GetCrankPulseMapValue(i));
            }
            await _btConnection.WriteDataAsync(data.ToArray());
        }

        private async void LoadCrankPulses()
        {
            await _btConnection.WriteDataAsync(new byte[] {0x3f, 165});
        }

        private async void SendCrankHoldMap()
        {
            var data = new List<byte>
            {
                (byte) '!', (byte) 164,
                60
            };

            for (var y = 0; y < 10; y++)
            {
                for (var x = 0; x < 6; x++)
                {
                    data.Add((byte) CrankHoldMap.GetMapValue(y, x));
                }
            }

            await _btConnection.WriteDataAsync(data.ToArray());
        }

        private async void LoadCrankHoldMap()
        {
            await _btConnection.WriteDataAsync(new byte[] {0x3f, 164});
        }

        public async void SendCrankHoldPulses()
        {
            var data = new List<byte>
            {
                (byte) '!', (byte) 166,
                10
            };

            for (var i = 0; i < 10; i++)
            {
                data.Add((byte) CrankHoldMap.GetCrankPulseMapValue(i));
            }
            await _btConnection.WriteDataAsync(data.ToArray());
        }

        public async void LoadCrankHoldPulses()
        {
            await _btConnection.WriteDataAsync(new byte[] {0x3f, 166});
        }

        private void DataGridView_compMap_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            var compMapScaleEditor = new CompMapScaleEditor(CompMap);
            var result = compMapScaleEditor.ShowDialog();

            if (result != DialogResult.OK)
            {
                return;
            }

            if (!CompMap.SetScale(compMapScaleEditor.scaleTable, compMapScaleEditor.interpolate, null))
            {
                return;
            }

            dataGridView_compMap.CellValueChanged -= DataGridView_compMap_CellValueChanged;
            for (var i = 0; i < CompMap.Size(); i++)
            {
                dataGridView_compMap.Columns[i].HeaderText = CompMap.GetScaleSensorValue(i);
                dataGridView_compMap[i, 0].Value = "" + CompMap.GetMapValue(i);
            }
            dataGridView_compMap.CellValueChanged += DataGridView_compMap_CellValueChanged;

            CompMap.UpdateColors(dataGridView_compMap);

            _tuneFileHandler.SetEdited();

            if (_btConnection.IsConnected())
            {
                SendCompMapScale();

                if (compMapScaleEditor.interpolate)
                {
                    SendCompMap();
                }
            }
        }

        private void DataGridView_compMapEthanol_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            var ethanolScaleEditor = new EthanolScaleEditor(CompMapEthanol);
            var result = ethanolScaleEditor.ShowDialog();

            if (result != DialogResult.OK)
            {
                return;
            }

            if (!CompMapEthanol.SetScale(ethanolScaleEditor.scaleTable, ethanolScaleEditor.interpolate, null))
            {
                return;
            }

            dataGridView_compMapEthanol.CellValueChanged -= DataGridView_compMapEthanol_CellValueChanged;
            for (var i = 0; i < CompMap.Size(); i++)
            {
                dataGridView_compMapEthanol.Columns[i].HeaderText = "" + CompMapEthanol.GetScaleRawValue(i);
                dataGridView_compMapEthanol[i, 0].Value = "" + CompMapEthanol.GetMapValue(i);
            }
            dataGridView_compMapEthanol.CellValueChanged += DataGridView_compMapEthanol_CellValueChanged;

            CompMapEthanol.UpdateColors(dataGridView_compMapEthanol);

            _tuneFileHandler.SetEdited();

            if (_btConnection.IsConnected())
            {
                SendCompMapEthanolScale();

                if (ethanolScaleEditor.interpolate)
                {
                    SendCompMapEthanol();
                }
            }
        }

        private void BuildFuelMap(bool firstInit)
        {
            dataGridView_fuelMap.CellValueChanged -= DataGridView_fuelMap_CellValueChanged;

            if (IsHandleCreated)
            {
                dataGridView_fuelMap.Invoke(new EventHandler(delegate
                {
                    _3d_render_thread?.Join();
                    dataGridView_fuelMap.Rows.Clear();
                    dataGridView_fuelMap.Columns.Clear();

                    if (Settings.DeviceId == 100 || Settings.DeviceId == 200 || Settings.DeviceId == Settings.Default_DeviceId)
                    {
                        dataGridView_fuelMap.Height = 267;
                    }
                    else if (Settings.DeviceId == 50 || Settings.DeviceId == 150)
                    {
                        dataGridView_fuelMap.Height = 47;
                    }

                    if (firstInit)
                    {
                        typeof(DataGridView).InvokeMember("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty, null, dataGridView_fuelMap,
                            new object[] { true });
                        dataGridView_fuelMap.RowHeadersWidth = 70;
                        dataGridView_fuelMap.RowHeadersWidthSizeMode =
                            DataGridViewRowHeadersWidthSizeMode.DisableResizing;
                        dataGridView_fuelMap.TopLeftHeaderCell.Style.Alignment =
                            DataGridViewContentAlignment.MiddleCenter;
                        dataGridView_fuelMap.TopLeftHeaderCell.Value = "";
                    }

                    for (byte i = 0; i < FuelMap.GetMapSizeX(); i++)
                    {
                        var column_name = "rpmColumn_" + i;

                        var column_id = dataGridView_fuelMap.Columns.Add(column_name, "");
                        var column = dataGridView_fuelMap.Columns[column_id];
                        column.SortMode = DataGridViewColumnSortMode.NotSortable;
                        column.Resizable = DataGridViewTriState.False;
                        column.Width = 50;
                        column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    }

                    for (byte i = 0; i < FuelMap.GetMapSizeY(); i++)
                    {
                        var row_id = dataGridView_fuelMap.Rows.Add();
                        dataGridView_fuelMap.Rows[row_id].HeaderCell.Value = "";
                    }

                    for (byte i = 0; i < FuelMap.GetMapSizeX(); i++)
                    {
                        for (byte j = 0; j < FuelMap.GetMapSizeY(); j++)
                        {
                            dataGridView_fuelMap[i, j].ValueType = typeof(string);
                            dataGridView_fuelMap[i, j].Value = "";
                        }
                    }
                }));
            }
            else
            {
                dataGridView_fuelMap.Rows.Clear();
                dataGridView_fuelMap.Columns.Clear();

                if (Settings.DeviceId == 100 || Settings.DeviceId == 200 || Settings.DeviceId == Settings.Default_DeviceId)
                {
                    dataGridView_fuelMap.Height = 267;
                }
                else if (Settings.DeviceId == 50 || Settings.DeviceId == 150)
                {
                    dataGridView_fuelMap.Height = 47;
                }

                if (firstInit)
                {
                    typeof(DataGridView).InvokeMember("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty, null, dataGridView_fuelMap,
                        new object[] { true });
                    dataGridView_fuelMap.RowHeadersWidth = 70;
                    dataGridView_fuelMap.RowHeadersWidthSizeMode =
                        DataGridViewRowHeadersWidthSizeMode.DisableResizing;
                    dataGridView_fuelMap.TopLeftHeaderCell.Style.Alignment =
                        DataGridViewContentAlignment.MiddleCenter;
                    dataGridView_fuelMap.TopLeftHeaderCell.Value = "";
                }

                for (byte i = 0; i < FuelMap.GetMapSizeX(); i++)
                {
                    var column_name = "rpmColumn_" + i;

                    var column_id = dataGridView_fuelMap.Columns.Add(column_name, "");
                    var column = dataGridView_fuelMap.Columns[column_id];
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                    column.Resizable = DataGridViewTriState.False;
                    column.Width = 50;
                    column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                }

                for (byte i = 0; i < FuelMap.GetMapSizeY(); i++)
                {
                    var row_id = dataGridView_fuelMap.Rows.Add();
                    dataGridView_fuelMap.Rows[row_id].HeaderCell.Value = "";
                }

                for (byte i = 0; i < FuelMap.GetMapSizeX(); i++)
                {
                    for (byte j = 0; j < FuelMap.GetMapSizeY(); j++)
                    {
                        dataGridView_fuelMap[i, j].ValueType = typeof(string);
                        dataGridView_fuelMap[i, j].Value = "";
                    }
                }
            }

            dataGridView_fuelMap.CellValueChanged += DataGridView_fuelMap_CellValueChanged;
        }

        private void BuildCompMap()
        {
            dataGridView_compMap.CellValueChanged -= DataGridView_compMap_CellValueChanged;

            typeof(DataGridView).InvokeMember("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty, null, dataGridView_compMap,
                new object[] { true });
            dataGridView_compMap.RowHeadersWidth = 70;
            dataGridView_compMap.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridView_compMap.TopLeftHeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView_compMap.TopLeftHeaderCell.Value = "";

            for (byte i = 0; i < CompMap.Size(); i++)
            {
                var column_name = "scaleColumn_" + i;

                var column_id = dataGridView_compMap.Columns.Add(column_name, "");
                var column = dataGridView_compMap.Columns[column_id];
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.Resizable = DataGridViewTriState.False;
                column.Width = 50;
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            }

            var rowId = dataGridView_compMap.Rows.Add();
            dataGridView_compMap.Rows[rowId].HeaderCell.Value = "" + "Map";

            for (byte i = 0; i < CompMap.Size(); i++)
            {
                dataGridView_compMap[i, 0].ValueType = typeof(string);
                dataGridView_compMap[i, 0].Value = "";
            }

            dataGridView_compMap.CellValueChanged += DataGridView_compMap_CellValueChanged;
        }

        private void BuildCompMapEthanol()
        {
            dataGridView_compMapEthanol.CellValueChanged -= DataGridView_compMapEthanol_CellValueChanged;

            typeof(DataGridView).InvokeMember("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty, null, dataGridView_compMapEthanol,
                new object[] { true });
            dataGridView_compMapEthanol.RowHeadersWidth = 70;
            dataGridView_compMapEthanol.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridView_compMapEthanol.TopLeftHeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView_compMapEthanol.TopLeftHeaderCell.Value = "";

            for (byte i = 0; i < CompMapEthanol.Size(); i++)
            {
                var column_name = "scaleColumn_" + i;

                var column_id = dataGridView_compMapEthanol.Columns.Add(column_name, "");
                var column = dataGridView_compMapEthanol.Columns[column_id];
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.Resizable = DataGridViewTriState.False;
                column.Width = 50;
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            }

            var rowId = dataGridView_compMapEthanol.Rows.Add();
            dataGridView_compMapEthanol.Rows[rowId].HeaderCell.Value = "" + "Map";

            for (byte i = 0; i < CompMapEthanol.Size(); i++)
            {
                dataGridView_compMapEthanol[i, 0].ValueType = typeof(string);
                dataGridView_compMapEthanol[i, 0].Value = "";
            }

            dataGridView_compMapEthanol.CellValueChanged += DataGridView_compMapEthanol_CellValueChanged;
        }

        private void BuildStartupMap()
        {
            dataGridView_startupMap.CellValueChanged -= DataGridView_startupMap_CellValueChanged;

            typeof(DataGridView).InvokeMember("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty, null, dataGridView_startupMap,
                new object[] { true });
            dataGridView_startupMap.RowHeadersWidth = 60;
            dataGridView_startupMap.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridView_startupMap.TopLeftHeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView_startupMap.TopLeftHeaderCell.Value = "";

            for (byte i = 0; i < StartupMap.GetMapSizeX(); i++)
            {
                var column_name = "econtColumn_" + i;

                var column_id = dataGridView_startupMap.Columns.Add(column_name, "");
                var column = dataGridView_startupMap.Columns[column_id];
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.Resizable = DataGridViewTriState.False;
                column.Width = 40;
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            }

            for (byte i = 0; i < StartupMap.GetMapSizeY(); i++)
            {
                var row_id = dataGridView_startupMap.Rows.Add();
                dataGridView_startupMap.Rows[row_id].HeaderCell.Value = "";
            }

            for (byte i = 0; i < StartupMap.GetMapSizeX(); i++)
            {
                for (byte j = 0; j < StartupMap.GetMapSizeY(); j++)
                {
                    dataGridView_startupMap[i, j].ValueType = typeof(string);
                    dataGridView_startupMap[i, j].Value = "";
                }
            }

            dataGridView_startupMap.CellValueChanged += DataGridView_startupMap_CellValueChanged;
        }

        private void BuildStartupHoldMap()
        {
            dataGridView_startupHoldMap.CellValueChanged -= DataGridView_startupHoldMap_CellValueChanged;

            typeof(DataGridView).InvokeMember("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty, null, dataGridView_startupHoldMap,
                new object[] { true });
            dataGridView_startupHoldMap.RowHeadersWidth = 60;
            dataGridView_startupHoldMap.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridView_startupHoldMap.TopLeftHeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView_startupHoldMap.TopLeftHeaderCell.Value = "";

            var column_name = "holdColumn_0";

            var column_id = dataGridView_startupHoldMap.Columns.Add(column_name, "[s]");
            var column = dataGridView_startupHoldMap.Columns[column_id];
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Resizable = DataGridViewTriState.False;
            column.Width = 50;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

            for (byte i = 0; i < StartupMap.GetMapSizeY(); i++)
            {
                var row_id = dataGridView_startupHoldMap.Rows.Add();
                dataGridView_startupHoldMap.Rows[row_id].HeaderCell.Value = "";
            }

            for (byte i = 0; i < StartupMap.GetMapSizeY(); i++)
            {
                dataGridView_startupHoldMap[0, i].ValueType = typeof(string);
                dataGridView_startupHoldMap[0, i].Value = "";
            }

            dataGridView_startupHoldMap.CellValueChanged += DataGridView_startupHoldMap_CellValueChanged;
        }

        private void BuildStartupDecayMap()
        {
            dataGridView_startupDecayMap.CellValueChanged -= DataGridView_startupDecayMap_CellValueChanged;

            typeof(DataGridView).InvokeMember("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty, null, dataGridView_startupDecayMap,
                new object[] { true });
            dataGridView_startupDecayMap.RowHeadersWidth = 60;
            dataGridView_startupDecayMap.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridView_startupDecayMap.TopLeftHeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView_startupDecayMap.TopLeftHeaderCell.Value = "";

            var column_name = "decayColumn_0";

            var column_id = dataGridView_startupDecayMap.Columns.Add(column_name, "[s]");
            var column = dataGridView_startupDecayMap.Columns[column_id];
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Resizable = DataGridViewTriState.False;
            column.Width = 50;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

            for (byte i = 0; i < StartupMap.GetMapSizeY(); i++)
            {
                var row_id = dataGridView_startupDecayMap.Rows.Add();
                dataGridView_startupDecayMap.Rows[row_id].HeaderCell.Value = "";
            }

            for (byte i = 0; i < StartupMap.GetMapSizeY(); i++)
            {
                dataGridView_startupDecayMap[0, i].ValueType = typeof(string);
                dataGridView_startupDecayMap[0, i].Value = "";
            }

            dataGridView_startupDecayMap.CellValueChanged += DataGridView_startupDecayMap_CellValueChanged;
        }

        private void BuildCrankMap()
        {
            dataGridView_crankMap.CellValueChanged -= DataGridView_crankMap_CellValueChanged;

            typeof(DataGridView).InvokeMember("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty, null, dataGridView_crankMap,
                new object[] { true });
            dataGridView_crankMap.RowHeadersWidth = 60;
            dataGridView_crankMap.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridView_crankMap.TopLeftHeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView_crankMap.TopLeftHeaderCell.Value = "";

            for (byte i = 0; i < CrankMap.GetMapSizeX(); i++)
            {
                var column_name = "econtColumn_" + i;

                var column_id = dataGridView_crankMap.Columns.Add(column_name, "");
                var column = dataGridView_crankMap.Columns[column_id];
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.Resizable = DataGridViewTriState.False;
                column.Width = 40;
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            }

            for (byte i = 0; i < CrankMap.GetMapSizeY(); i++)
            {
                var row_id = dataGridView_crankMap.Rows.Add();
                dataGridView_crankMap.Rows[row_id].HeaderCell.Value = "";
            }

            for (byte i = 0; i < CrankMap.GetMapSizeX(); i++)
            {
                for (byte j = 0; j < CrankMap.GetMapSizeY(); j++)
                {
                    dataGridView_crankMap[i, j].ValueType = typeof(string);
                    dataGridView_crankMap[i, j].Value = "";
                }
            }

            dataGridView_crankMap.CellValueChanged += DataGridView_crankMap_CellValueChanged;
        }

        private void BuildCrankPulseMap()
        {
            dataGridView_crankPulseMap.CellValueChanged -= DataGridView_crankPulseMap_CellValueChanged;

            typeof(DataGridView).InvokeMember("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty, null, dataGridView_crankPulseMap,
                new object[] { true });
            dataGridView_crankPulseMap.RowHeadersWidth = 60;
            dataGridView_crankPulseMap.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridView_crankPulseMap.TopLeftHeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView_crankPulseMap.TopLeftHeaderCell.Value = "";

            var column_name = "crankPulseColumn_0";

            var column_id = dataGridView_crankPulseMap.Columns.Add(column_name, "[pcs]");
            var column = dataGridView_crankPulseMap.Columns[column_id];
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Resizable = DataGridViewTriState.False;
            column.Width = 50;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

            for (byte i = 0; i < CrankMap.GetMapSizeY(); i++)
            {
                var row_id = dataGridView_crankPulseMap.Rows.Add();
                dataGridView_crankPulseMap.Rows[row_id].HeaderCell.Value = "";
            }

            for (byte i = 0; i < CrankMap.GetMapSizeY(); i++)
            {
                dataGridView_crankPulseMap[0, i].ValueType = typeof(string);
                dataGridView_crankPulseMap[0, i].Value = "";
            }

            dataGridView_crankPulseMap.CellValueChanged += DataGridView_crankPulseMap_CellValueChanged;
        }
    }
}
