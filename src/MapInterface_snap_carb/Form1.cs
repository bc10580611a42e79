using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using MapInterface.Classes;

namespace MapInterface
{
    public partial class Form1 : Form
    {
        private void UpdateChartLines()
        {
            switch (Settings.FuelMap_analogInput_id)
            {
                case 1:
                    var point1 = FuelMap.GetMapCoordinate(DataChannels[1].GetValueRaw(true), DataChannels[0].GetValueRaw(false), true, 0);

                    if (_fuelMapLinePoints.Count < 50)
                    {
                        _fuelMapLinePoints.AddLast(point1);
                    }
                    else
                    {
                        _fuelMapLinePoints.AddLast(point1);
                        _fuelMapLinePoints.RemoveFirst();
                    }

                    break;
                case 2:
                    var point2 = FuelMap.GetMapCoordinate(DataChannels[2].GetValueRaw(true), DataChannels[0].GetValueRaw(false), true, 0);


                    if (_fuelMapLinePoints.Count < 50)
                    {
                        _fuelMapLinePoints.AddLast(point2);
                    }
                    else
                    {
                        _fuelMapLinePoints.AddLast(point2);
                        _fuelMapLinePoints.RemoveFirst();
                    }

                    break;
            }

            switch (Settings.CompMap_analogInput_id)
            {
                case 1:
                    _compMapLinePoint = CompMap.GetMapPoint((byte)DataChannels[1].GetValueRaw(true));
                    break;
                case 2:
                    _compMapLinePoint = CompMap.GetMapPoint((byte)DataChannels[2].GetValueRaw(true));
                    break;
            }

            _compMapEthanolLinePoint = CompMapEthanol.GetMapPoint((byte) DataChannels[4].GetValueRaw(true));

            _startupMapLinePoint = StartupMap.GetMapCoordinate((sbyte) DataChannels[18].GetValueRaw(true), DataChannels[19].GetValueRaw(true));
            _startupHoldMapLinePoint = StartupMap.GetStartupHoldMapPoint((sbyte) DataChannels[18].GetValueRaw(true));
            _startupDecayMapLinePoint = StartupMap.GetStartupDecayMapPoint((sbyte) DataChannels[18].GetValueRaw(true));


            BuildFuelMapDrawLayer();
            BuildCompMapDrawLayer();
            BuildCompMapEthanolDrawLayer();

            BuildStartupMapDrawLayer();
            BuildStartupHoldMapDrawLayer();
            BuildStartupDecayMapDrawLayer();
        }

        #region Management of the transparent panel which is used to draw the chart lines on top of the datagrids

        private void BuildFuelMapDrawLayer()
        {
            if (!IsHandleCreated)
                return;

            tabControl_maps.Invoke((EventHandler) delegate
            {
                if (tabControl_maps.SelectedTab != tabPage_fuelMap)
                    return;

                if (_fuelMapDataLayer != null && !_fuelMapDataLayer.IsDisposed)
                    _fuelMapDataLayer?.Invoke((EventHandler) delegate { _fuelMapDataLayer?.Dispose(); });

                _fuelMapDataLayer = new TransparentPanel
                {
                    Location = dataGridView_fuelMap.Location,
                    Name = "panel_draw",
                    Size = dataGridView_fuelMap.Size,
                    TabIndex = 0,
                };

                tabPage_fuelMap.Controls.Add(_fuelMapDataLayer);
                _fuelMapDataLayer.BringToFront();
                _fuelMapDataLayer.Enabled = false;

                _fuelMapDataLayer.Paint += PaintInfoFuelMap;
            });
        }

        private void BuildCompMapDrawLayer()
        {
            if (!IsHandleCreated)
                return;

            tabControl_maps.Invoke((EventHandler) delegate
            {
                if (tabControl_maps.SelectedTab != tabPage_fuelMap)
                    return;


                if (_compMapDataLayer != null && !_compMapDataLayer.IsDisposed)
                    _compMapDataLayer?.Invoke((EventHandler) delegate { _compMapDataLayer?.Dispose(); });

                if (Settings.DeviceId == 100 || Settings.DeviceId == 200)
                {
                    _compMapDataLayer = new TransparentPanel
                    {
                        Location = dataGridView_compMap.Location,
                        Name = "panel_draw_compMap",
                        Size = dataGridView_compMap.Size,
                        TabIndex = 0,
                    };

                    tabPage_fuelMap.Controls.Add(_compMapDataLayer);
                    _compMapDataLayer.BringToFront();
                    _compMapDataLayer.Enabled = false;

                    _compMapDataLayer.Paint += PaintInfoCompMap;
                }
            });
        }

        private void BuildCompMapEthanolDrawLayer()
        {
            if (!IsHandleCreated)
                return;

            tabControl_maps.Invoke((EventHandler) delegate
            {
                if (tabControl_maps.SelectedTab != tabPage_compensationMaps)
                    return;

                if (_compMapEthanolDataLayer != null && !_compMapEthanolDataLayer.IsDisposed)
                    _compMapEthanolDataLayer?.Invoke((EventHandler) delegate { _compMapEthanolDataLayer?.Dispose(); });


                _compMapEthanolDataLayer = new TransparentPanel
                {
                    Location = dataGridView_compMapEthanol.Location,
                    Name = "panel_draw_compMapEthanol",
                    Size = dataGridView_compMapEthanol.Size,
                    TabIndex = 0,
                };

                tabPage_compensationMaps.Controls.Add(_compMapEthanolDataLayer);
                _compMapEthanolDataLayer.BringToFront();
                _compMapEthanolDataLayer.Enabled = false;

                _compMapEthanolDataLayer.Paint += PaintInfoCompMapEthanol;
            });
        }

        private void BuildStartupMapDrawLayer()
        {
            if (!IsHandleCreated)
                return;

            tabControl_maps.Invoke((EventHandler) delegate
            {
                if (tabControl_maps.SelectedTab != tabPage_startupMap)
                    return;

                if (_startupMapDataLayer != null && !_startupMapDataLayer.IsDisposed)
                    _startupMapDataLayer?.Invoke((EventHandler) delegate { _startupMapDataLayer?.Dispose(); });

                _startupMapDataLayer = new TransparentPanel
                {
                    Location = dataGridView_startupMap.Location,
                    Name = "panel_draw_startupMap",
                    Size = dataGridView_startupMap.Size,
                    TabIndex = 0,
                };

                tabPage_startupMap.Controls.Add(_startupMapDataLayer);
                _startupMapDataLayer.BringToFront();
                _startupMapDataLayer.Enabled = false;

                _startupMapDataLayer.Paint += PaintInfoStartupMap;
            });
        }

        private void BuildStartupHoldMapDrawLayer()
        {
            if (!IsHandleCreated)
                return;

            tabControl_maps.Invoke((EventHandler) delegate
            {
                if (tabControl_maps.SelectedTab != tabPage_startupMap)
                    return;

                if (_startupHoldMapDataLayer != null && !_startupHoldMapDataLayer.IsDisposed)
                    _startupHoldMapDataLayer?.Invoke((EventHandler) delegate { _startupHoldMapDataLayer?.Dispose(); });

                _startupHoldMapDataLayer = new TransparentPanel
                {
                    Location = dataGridView_startupHoldMap.Location,
                    Name = "panel_draw_startupHoldMap",
                    Size = dataGridView_startupHoldMap.Size,
                    TabIndex = 1,
                };

                tabPage_startupMap.Controls.Add(_startupHoldMapDataLayer);
                _startupHoldMapDataLayer.BringToFront();
                _startupHoldMapDataLayer.Enabled = false;

                _startupHoldMapDataLayer.Paint += PaintInfoStartupHoldMap;
            });
        }

        private void BuildStartupDecayMapDrawLayer()
        {
            if (!IsHandleCreated)
                return;

            tabControl_maps.Invoke((EventHandler) delegate
            {
                if (tabControl_maps.SelectedTab != tabPage_startupMap)
                    return;

                if (_startupDecayMapDataLayer != null && !_startupDecayMapDataLayer.IsDisposed)
                    _startupDecayMapDataLayer?.Invoke((EventHandler) delegate { _startupDecayMapDataLayer?.Dispose(); });

                _startupDecayMapDataLayer = new TransparentPanel
                {
                    Location = dataGridView_startupDecayMap.Location,
                    Name = "panel_draw_startupDecayMap",
                    Size = dataGridView_startupDecayMap.Size,
                    TabIndex = 2,
                };

                tabPage_startupMap.Controls.Add(_startupDecayMapDataLayer);
                _startupDecayMapDataLayer.BringToFront();
                _startupDecayMapDataLayer.Enabled = false;

                _startupDecayMapDataLayer.Paint += PaintInfoStartupDecayMap;
            });
        }

        #endregion

        #region Panel Paint Events (Draw the lines of the maps)

        private void PaintInfoFuelMap(object sender, PaintEventArgs e)
        {
            if (_fuelMapLinePoints.Count <= 0)
                return;

            using (var myPen = new Pen(Color.FromArgb(120, Color.Black), 2))
            {
                try
                {
                    using (var path = new GraphicsPath())
                    {
                        path.AddLines(_fuelMapLinePoints.ToArray());
                        e.Graphics.DrawPath(myPen, path);
                    }

                    var lastPoint = _fuelMapLinePoints.ElementAt(_fuelMapLinePoints.Count - 1);

                    e.Graphics.DrawEllipse(myPen, lastPoint.X - 4, lastPoint.Y - 4, 8, 8);

                    using (var myPen2 = new Pen(Color.FromArgb(120, Color.OrangeRed), 2))
                    {
                        myPen2.DashStyle = DashStyle.Dash;

                        e.Graphics.DrawLine(myPen2, lastPoint.X, 0, lastPoint.X, dataGridView_fuelMap.Size.Height);
                        e.Graphics.DrawLine(myPen2, 0, lastPoint.Y, dataGridView_fuelMap.Size.Width, lastPoint.Y);
                    }
                }
                catch
                {
                    // ignored
                }
            }
        }

        private void PaintInfoCompMap(object sender, PaintEventArgs e)
        {
            using (var myPen = new Pen(Color.FromArgb(120, Color.Black), 2))
            {
                var point = (PointF) _compMapLinePoint;

                e.Graphics.DrawEllipse(myPen, point.X - 4, point.Y - 4, 8, 8);

                using (var myPen2 = new Pen(Color.FromArgb(120, Color.OrangeRed), 2))
                {
                    myPen2.DashStyle = DashStyle.Dash;

                    e.Graphics.DrawLine(myPen2, point.X, 0, point.X, dataGridView_compMap.Size.Height);
                }
            }
        }

        private void PaintInfoCompMapEthanol(object sender, PaintEventArgs e)
        {
            using (var myPen = new Pen(Color.FromArgb(120, Color.Black), 2))
            {
                var point = (PointF) _compMapEthanolLinePoint;

                e.Graphics.DrawEllipse(myPen, point.X - 4, point.Y - 4, 8, 8);

                using (var myPen2 = new Pen(Color.FromArgb(120, Color.OrangeRed), 2))
                {
                    myPen2.DashStyle = DashStyle.Dash;

                    e.Graphics.DrawLine(myPen2, point.X, 0, point.X, dataGridView_compMapEthanol.Size.Height);
                }
            }
        }

        private void PaintInfoStartupMap(object sender, PaintEventArgs e)
        {
            using (var myPen = new Pen(Color.FromArgb(120, Color.Black), 2))
            {
                var point = (PointF) _startupMapLinePoint;

                e.Graphics.DrawEllipse(myPen, point.X - 4, point.Y - 4, 8, 8);

                using (var myPen2 = new Pen(Color.FromArgb(120, Color.OrangeRed), 2))
                {
                    myPen2.DashStyle = DashStyle.Dash;

                    e.Graphics.DrawLine(myPen2, point.X, 0, point.X, dataGridView_startupMap.Size.Height);
                    e.Graphics.DrawLine(myPen2, 0, point.Y, dataGridView_startupMap.Size.Width, point.Y);
                }
            }
        }

        private void PaintInfoStartupHoldMap(object sender, PaintEventArgs e)
        {
            using (var myPen = new Pen(Color.FromArgb(120, Color.Black), 2))
            {
                var point = (PointF) _startupHoldMapLinePoint;

                e.Graphics.DrawEllipse(myPen, point.X - 4, point.Y - 4, 8, 8);

                using (var myPen2 = new Pen(Color.FromArgb(120, Color.OrangeRed), 2))
                {
                    myPen2.DashStyle = DashStyle.Dash;

                    e.Graphics.DrawLine(myPen2, 0, point.Y, dataGridView_startupHoldMap.Size.Width, point.Y);
                }
            }
        }

        private void PaintInfoStartupDecayMap(object sender, PaintEventArgs e)
        {
            using (var myPen = new Pen(Color.FromArgb(120, Color.Black), 2))
            {
                var point = (PointF) _startupDecayMapLinePoint;

                e.Graphics.DrawEllipse(myPen, point.X - 4, point.Y - 4, 8, 8);

                using (var myPen2 = new Pen(Color.FromArgb(120, Color.OrangeRed), 2))
                {
                    myPen2.DashStyle = DashStyle.Dash;

                    e.Graphics.DrawLine(myPen2, 0, point.Y, dataGridView_startupDecayMap.Size.Width, point.Y);
                }
            }
        }

        #endregion

        #region DataGridView changed events

        private void DataGridView_fuelMap_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            if (int.TryParse(dataGridView_fuelMap[e.ColumnIndex, e.RowIndex].Value == null ? "0" : dataGridView_fuelMap[e.ColumnIndex, e.RowIndex].Value.ToString(), out var value))
            {
                if (value < FuelMap.GetMapMinAllowedValue() || value > FuelMap.GetMapMaxAllowedValue())
                {
                    var origin = FuelMap.GetMapValue(e.RowIndex, e.ColumnIndex);

                    dataGridView_fuelMap.CellValueChanged -= DataGridView_fuelMap_CellValueChanged;
                    dataGridView_fuelMap[e.ColumnIndex, e.RowIndex].Value = origin.ToString();
                    dataGridView_fuelMap.CellValueChanged += DataGridView_fuelMap_CellValueChanged;

                    FuelMap.UpdateMapColors(dataGridView_fuelMap);

                    MessageBox.Show($"Value must be between {FuelMap.GetMapMinAllowedValue()} and {FuelMap.GetMapMaxAllowedValue()}", "Error", MessageBoxButtons.OK);
                }
                else
                {
                    FuelMap.SetMapValue(e.RowIndex, e.ColumnIndex, value);
                    FuelMap.UpdateMapColors(dataGridView_fuelMap);

                    Render3D();
                    _tuneFileHandler.SetEdited();

                    if (_btConnection.IsConnected())
                        SendFuelMap();
                }
            }
            else
            {
                var origin = FuelMap.GetMapValue(e.RowIndex, e.ColumnIndex);

                dataGridView_fuelMap.CellValueChanged -= DataGridView_fuelMap_CellValueChanged;
                dataGridView_fuelMap[e.ColumnIndex, e.RowIndex].Value = origin.ToString();
                dataGridView_fuelMap.CellValueChanged += DataGridView_fuelMap_CellValueChanged;

                FuelMap.UpdateMapColors(dataGridView_fuelMap);

                MessageBox.Show("Input a number.", "Error", MessageBoxButtons.OK);
            }
        }

        private void DataGridView_compMap_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            if (int.TryParse(dataGridView_compMap[e.ColumnIndex, e.RowIndex].Value == null ? "0" : dataGridView_compMap[e.ColumnIndex, e.RowIndex].Value.ToString(), out var value))
            {
                if (value < CompMap.GetMapMinAllowedValue() || value > CompMap.GetMapMaxAllowedValue())
                {
                    var origin = CompMap.GetMapValue(e.ColumnIndex);

                    dataGridView_compMap.CellValueChanged -= DataGridView_compMap_CellValueChanged;
                    dataGridView_compMap[e.ColumnIndex, e.RowIndex].Value = origin.ToString();
                    dataGridView_compMap.CellValueChanged += DataGridView_compMap_CellValueChanged;

                    CompMap.UpdateColors(dataGridView_compMap);

                    MessageBox.Show($"Value must be between {CompMap.GetMapMinAllowedValue()} and {CompMap.GetMapMaxAllowedValue()}", "Error", MessageBoxButtons.OK);
                }
                else
                {
                    CompMap.SetMapValue(e.ColumnIndex, value);
                    CompMap.UpdateColors(dataGridView_compMap);

                    _tuneFileHandler.SetEdited();

                    if (_btConnection.IsConnected())
                        SendCompMap();
                }
            }
            else
            {
                var origin = CompMap.GetMapValue(e.ColumnIndex);

                dataGridView_compMap.CellValueChanged -= DataGridView_compMap_CellValueChanged;
                dataGridView_compMap[e.ColumnIndex, e.RowIndex].Value = origin.ToString();
                dataGridView_compMap.CellValueChanged += DataGridView_compMap_CellValueChanged;

                CompMap.UpdateColors(dataGridView_compMap);

                MessageBox.Show("Input a number.", "Error", MessageBoxButtons.OK);
            }
        }

        private void DataGridView_compMapEthanol_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            if (int.TryParse(dataGridView_compMapEthanol[e.ColumnIndex, e.RowIndex].Value == null ? "0" : dataGridView_compMapEthanol[e.ColumnIndex, e.RowIndex].Value.ToString(), out var value))
            {
                if (value < CompMapEthanol.GetMapMinAllowedValue() || value > CompMapEthanol.GetMapMaxAllowedValue())
                {
                    var origin = CompMapEthanol.GetMapValue(e.ColumnIndex);

                    dataGridView_compMapEthanol.CellValueChanged -= DataGridView_compMapEthanol_CellValueChanged;
                    dataGridView_compMapEthanol[e.ColumnIndex, e.RowIndex].Value = origin.ToString();
                    dataGridView_compMapEthanol.CellValueChanged += DataGridView_compMapEthanol_CellValueChanged;

                    CompMapEthanol.UpdateColors(dataGridView_compMapEthanol);

                    MessageBox.Show($"Value must be between {CompMapEthanol.GetMapMinAllowedValue()} and {CompMapEthanol.GetMapMaxAllowedValue()}", "Error", MessageBoxButtons.OK);
                }
                else
                {
                    CompMapEthanol.SetMapValue(e.ColumnIndex, value);
                    CompMapEthanol.UpdateColors(dataGridView_compMapEthanol);

                    _tuneFileHandler.SetEdited();

                    if (_btConnection.IsConnected())
                        SendCompMapEthanol();
                }
            }
            else
            {
                var origin = CompMapEthanol.GetMapValue(e.ColumnIndex);

                dataGridView_compMapEthanol.CellValueChanged -= DataGridView_compMapEthanol_CellValueChanged;
                dataGridView_compMapEthanol[e.ColumnIndex, e.RowIndex].Value = origin.ToString();
                dataGridView_compMapEthanol.CellValueChanged += DataGridView_compMapEthanol_CellValueChanged;

                CompMapEthanol.UpdateColors(dataGridView_compMapEthanol);

                MessageBox.Show("Input a number.", "Error", MessageBoxButtons.OK);
            }
        }

        private void DataGridView_startupMap_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            if (int.TryParse(dataGridView_startupMap[e.ColumnIndex, e.RowIndex].Value == null ? "0" : dataGridView_startupMap[e.ColumnIndex, e.RowIndex].Value.ToString(), out var value))
            {
                if (value < StartupMap.GetMapMinAllowedValue() || value > StartupMap.GetMapMaxAllowedValue())
                {
                    var origin = StartupMap.GetMapValue(e.RowIndex, e.ColumnIndex);

                    dataGridView_startupMap.CellValueChanged -= DataGridView_startupMap_CellValueChanged;
                    dataGridView_startupMap[e.ColumnIndex, e.RowIndex].Value = origin.ToString();
                    dataGridView_startupMap.CellValueChanged += DataGridView_startupMap_CellValueChanged;

                    StartupMap.UpdateMapColors(dataGridView_startupMap);

                    MessageBox.Show($"Value must be between {StartupMap.GetMapMinAllowedValue()} and {StartupMap.GetMapMaxAllowedValue()}", "Error", MessageBoxButtons.OK);
                }
                else
                {
                    StartupMap.SetMapValue(e.RowIndex, e.ColumnIndex, (byte) value);
                    StartupMap.UpdateMapColors(dataGridView_startupMap);

                    Render3D();
                    _tuneFileHandler.SetEdited();

                    if (_btConnection.IsConnected())
                        SendStartupMap();
                }
            }
            else
            {
                var origin = StartupMap.GetMapValue(e.RowIndex, e.ColumnIndex);

                dataGridView_startupMap.CellValueChanged -= DataGridView_startupMap_CellValueChanged;
                dataGridView_startupMap[e.ColumnIndex, e.RowIndex].Value = origin.ToString();
                dataGridView_startupMap.CellValueChanged += DataGridView_startupMap_CellValueChanged;

                StartupMap.UpdateMapColors(dataGridView_startupMap);

                MessageBox.Show("Input a number.", "Error", MessageBoxButtons.OK);
            }
        }

        private void DataGridView_startupHoldMap_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            if (int.TryParse(dataGridView_startupHoldMap[e.ColumnIndex, e.RowIndex].Value == null ? "0" : dataGridView_startupHoldMap[e.ColumnIndex, e.RowIndex].Value.ToString(), out var value))
            {
                if (value < StartupMap.GetStartupHoldMapMinAllowedValue() || value > StartupMap.GetStartupHoldMapMaxAllowedValue())
                {
                    var origin = StartupMap.GetStartupHoldMapValue(e.RowIndex);

                    dataGridView_startupHoldMap.CellValueChanged -= DataGridView_startupHoldMap_CellValueChanged;
                    dataGridView_startupHoldMap[e.ColumnIndex, e.RowIndex].Value = origin.ToString();
                    dataGridView_startupHoldMap.CellValueChanged += DataGridView_startupHoldMap_CellValueChanged;

                    StartupMap.UpdateStartupHoldMapColors(dataGridView_startupHoldMap);

                    MessageBox.Show($"Value must be between {StartupMap.GetStartupHoldMapMinAllowedValue()} and {StartupMap.GetStartupHoldMapMaxAllowedValue()}", "Error", MessageBoxButtons.OK);
                }
                else
                {
                    StartupMap.SetStartupHoldMapValue(e.RowIndex, (byte) value);
                    StartupMap.UpdateStartupHoldMapColors(dataGridView_startupHoldMap);

                    _tuneFileHandler.SetEdited();

                    if (_btConnection.IsConnected())
                        SendStartupHoldMap();
                }
            }
            else
            {
                var origin = StartupMap.GetStartupHoldMapValue(e.RowIndex);

                dataGridView_startupHoldMap.CellValueChanged -= DataGridView_startupHoldMap_CellValueChanged;
                dataGridView_startupHoldMap[e.ColumnIndex, e.RowIndex].Value = origin.ToString();
                dataGridView_startupHoldMap.CellValueChanged += DataGridView_startupHoldMap_CellValueChanged;

                StartupMap.UpdateStartupHoldMapColors(dataGridView_startupHoldMap);

                MessageBox.Show("Input a number.", "Error", MessageBoxButtons.OK);
            }
        }

        private void DataGridView_startupDecayMap_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            if (int.TryParse(dataGridView_startupDecayMap[e.ColumnIndex, e.RowIndex].Value == null ? "0" : dataGridView_startupDecayMap[e.ColumnIndex, e.RowIndex].Value.ToString(), out var value))
            {
                if (value < StartupMap.GetStartupDecayMapMinAllowedValue() || value > StartupMap.GetStartupDecayMapMaxAllowedValue())
                {
                    var origin = StartupMap.GetStartupDecayMapValue(e.RowIndex);

                    dataGridView_startupDecayMap.CellValueChanged -= DataGridView_startupDecayMap_CellValueChanged;
                    dataGridView_startupDecayMap[e.ColumnIndex, e.RowIndex].Value = origin.ToString();
                    dataGridView_startupDecayMap.CellValueChanged += DataGridView_startupDecayMap_CellValueChanged;

                    StartupMap.UpdateStartupDecayMapColors(dataGridView_startupDecayMap);

                    MessageBox.Show($"Value must be between {StartupMap.GetStartupDecayMapMinAllowedValue()} and {StartupMap.GetStartupDecayMapMaxAllowedValue()}", "Error", MessageBoxButtons.OK);
                }
                else
                {
                    StartupMap.SetStartupDecayMapValue(e.RowIndex, (byte) value);
                    StartupMap.UpdateStartupDecayMapColors(dataGridView_startupDecayMap);

                    _tuneFileHandler.SetEdited();

                    if (_btConnection.IsConnected())
                        SendStartupDecayMap();
                }
            }
            else
            {
                var origin = StartupMap.GetStartupDecayMapValue(e.RowIndex);

                dataGridView_startupDecayMap.CellValueChanged -= DataGridView_startupDecayMap_CellValueChanged;
                dataGridView_startupDecayMap[e.ColumnIndex, e.RowIndex].Value = origin.ToString();
                dataGridView_startupDecayMap.CellValueChanged += DataGridView_startupDecayMap_CellValueChanged;

                StartupMap.UpdateStartupDecayMapColors(dataGridView_startupDecayMap);

                MessageBox.Show("Input a number.", "Error", MessageBoxButtons.OK);
            }
        }

        #endregion
    }
}
