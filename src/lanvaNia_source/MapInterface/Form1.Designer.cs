using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Concurrent;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Linq;
using MapInterface.Classes;

namespace MapInterface
{
    public partial class Form1 : Form
    {
        private void ContextMenuStrip_crankPulseMap_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            string name = e.ClickedItem.Name;

            if (name == "toolStripMenuItem_crankPulseMap_setValue")
            {
                // copy values from selected cells
                DataGridViewSelectedCellCollection selectedCells = dataGridView_crankPulseMap.SelectedCells;
                int selectedValue = 0;
                if (selectedCells.Count == 1)
                {
                    selectedValue = CrankMap.GetCrankPulseMapValue(selectedCells[0].RowIndex);
                }

                // show edit window for new value (only one value for all selected cells!)
                CellValueEditor cellValueEditor = new CellValueEditor(selectedValue, CrankMap.GetCrankPulseMapMinAllowedValue(), CrankMap.GetCrankPulseMapMaxAllowedValue(), false, "Set value")
                {
                    StartPosition = FormStartPosition.Manual,
                    Location = Cursor.Position,
                    Size = new Size(192, 115)
                };

                if (cellValueEditor.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                int newValue = (int)cellValueEditor.editedValue;

                // remove cell edit event
                dataGridView_crankPulseMap.CellValueChanged -= DataGridView_crankPulseMap_CellValueChanged;

                // update table values for selected cells
                for (int i = 0; i < selectedCells.Count; i++)
                {
                    CrankMap.SetCrankPulseMapValue(selectedCells[i].RowIndex, newValue);
                    selectedCells[i].Value = newValue;
                }

                // re-add cell edit event
                dataGridView_crankPulseMap.CellValueChanged += DataGridView_crankPulseMap_CellValueChanged;

                // update colors
                CrankMap.UpdateCrankPulseMapColors(dataGridView_crankPulseMap);

                // update tune
                _tuneFileHandler.SetEdited();

                if (_btConnection.IsConnected())
                {
                    SendCrankPulses();
                }
            }
            else if (name == "toolStripMenuItem_crankPulseMap_change")
            {
                CellValueEditor cellValueEditor = new CellValueEditor(0.0, -255, 255, false, "Change value")
                {
                    StartPosition = FormStartPosition.Manual,
                    Location = Cursor.Position,
                    Size = new Size(192, 115)
                };

                if (cellValueEditor.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                int changeValue = (int)cellValueEditor.editedValue;

                // remove cell edit event
                dataGridView_crankPulseMap.CellValueChanged -= DataGridView_crankPulseMap_CellValueChanged;

                // update table values for selected cells
                DataGridViewSelectedCellCollection selectedCells = dataGridView_crankPulseMap.SelectedCells;
                for (int i = 0; i < selectedCells.Count; i++)
                {
                    int newValue = CrankMap.GetCrankPulseMapValue(selectedCells[i].RowIndex) + changeValue;
                    if(newValue < CrankMap.GetCrankPulseMapMinAllowedValue())
                    {
                        newValue = CrankMap.GetCrankPulseMapMinAllowedValue();
                    }
                    if (newValue > CrankMap.GetCrankPulseMapMaxAllowedValue())
                    {
                        newValue = CrankMap.GetCrankPulseMapMaxAllowedValue();
                    }
                    CrankMap.SetCrankPulseMapValue(selectedCells[i].RowIndex, newValue);
                    selectedCells[i].Value = newValue;
                }

                // re-add cell edit event
                dataGridView_crankPulseMap.CellValueChanged += DataGridView_crankPulseMap_CellValueChanged;

                // update colors
                CrankMap.UpdateCrankPulseMapColors(dataGridView_crankPulseMap);

                // update tune
                _tuneFileHandler.SetEdited();

                if (_btConnection.IsConnected())
                {
                    SendCrankPulses();
                }
            }
            else if (name == "toolStripMenuItem_crankPulseMap_multiply")
            {
                CellValueEditor cellValueEditor = new CellValueEditor(1.0, -1000, 1000, true, "Multiply value")
                {
                    StartPosition = FormStartPosition.Manual,
                    Location = Cursor.Position,
                    Size = new Size(192, 115)
                };

                if (cellValueEditor.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                double multiplyValue = cellValueEditor.editedValue;

                // remove cell edit event
                dataGridView_crankPulseMap.CellValueChanged -= DataGridView_crankPulseMap_CellValueChanged;

                // update table values for selected cells
                DataGridViewSelectedCellCollection selectedCells = dataGridView_crankPulseMap.SelectedCells;
                for (int i = 0; i < selectedCells.Count; i++)
                {
                    int newValue = (int)(CrankMap.GetCrankPulseMapValue(selectedCells[i].RowIndex) * multiplyValue + 0.5);
                    if (newValue < CrankMap.GetCrankPulseMapMinAllowedValue())
                    {
                        newValue = CrankMap.GetCrankPulseMapMinAllowedValue();
                    }
                    if (newValue > CrankMap.GetCrankPulseMapMaxAllowedValue())
                    {
                        newValue = CrankMap.GetCrankPulseMapMaxAllowedValue();
                    }
                    CrankMap.SetCrankPulseMapValue(selectedCells[i].RowIndex, newValue);
                    selectedCells[i].Value = newValue;
                }

                // re-add cell edit event
                dataGridView_crankPulseMap.CellValueChanged += DataGridView_crankPulseMap_CellValueChanged;

                // update colors
                CrankMap.UpdateCrankPulseMapColors(dataGridView_crankPulseMap);

                // update tune
                _tuneFileHandler.SetEdited();

                if (_btConnection.IsConnected())
                {
                    SendCrankPulses();
                }
            }
            else if (name == "toolStripMenuItem_crankPulseMap_zero")
            {
                // remove cell edit event
                dataGridView_crankPulseMap.CellValueChanged -= DataGridView_crankPulseMap_CellValueChanged;

                // update table values for selected cells
                DataGridViewSelectedCellCollection selectedCells = dataGridView_crankPulseMap.SelectedCells;
                for (int i = 0; i < selectedCells.Count; i++)
                {
                    CrankMap.SetCrankPulseMapValue(selectedCells[i].RowIndex, Settings._CRANK_PULSES[selectedCells[i].RowIndex]);
                    selectedCells[i].Value = Settings._CRANK_PULSES[selectedCells[i].RowIndex];
                }

                // re-add cell edit event
                dataGridView_crankPulseMap.CellValueChanged += DataGridView_crankPulseMap_CellValueChanged;

                // update colors
                CrankMap.UpdateCrankPulseMapColors(dataGridView_crankPulseMap);

                // update tune
                _tuneFileHandler.SetEdited();

                if (_btConnection.IsConnected())
                {
                    SendCrankPulses();
                }
            }
            else if (name == "toolStripMenuItem_crankPulseMap_interpolate")
            {
                DataGridViewSelectedCellCollection selectedCells = dataGridView_crankPulseMap.SelectedCells;

                if (selectedCells.Count < 2)
                {
                    // not enough cells selected
                    return;
                }

                int startRow = selectedCells[0].RowIndex;
                int endRow = selectedCells[0].RowIndex;
                for (int i = 1; i < selectedCells.Count; i++)
                {
                    if (selectedCells[i].RowIndex < startRow)
                    {
                        startRow = selectedCells[i].RowIndex;
                    }
                    if (selectedCells[i].RowIndex > endRow)
                    {
                        endRow = selectedCells[i].RowIndex;
                    }
                }

                // perform interpolation of all selected cells in edit table
                this.CrankMap.InterpolateCrankPulses(startRow, endRow);

                // remove cell edit event
                dataGridView_crankPulseMap.CellValueChanged -= DataGridView_crankPulseMap_CellValueChanged;

                // update table values
                for (int i = startRow; i <= endRow; i++)
                {
                    dataGridView_crankPulseMap[0, i].Value = this.CrankMap.GetCrankPulseMapValue(i).ToString();
                }

                // re-add cell edit event
                dataGridView_crankPulseMap.CellValueChanged += DataGridView_crankPulseMap_CellValueChanged;

                // update colors
                CrankMap.UpdateCrankPulseMapColors(dataGridView_crankPulseMap);

                // update tune
                _tuneFileHandler.SetEdited();

                if (_btConnection.IsConnected())
                {
                    SendCrankPulses();
                }
            }
        }

        private void ContextMenuStrip_crankHoldPulseMap_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            string name = e.ClickedItem.Name;

            if (name == "toolStripMenuItem_crankHoldPulseMap_setValue")
            {
                // copy values from selected cells
                DataGridViewSelectedCellCollection selectedCells = dataGridView_crankHoldPulseMap.SelectedCells;
                int selectedValue = 0;
                if (selectedCells.Count == 1)
                {
                    selectedValue = CrankHoldMap.GetCrankPulseMapValue(selectedCells[0].RowIndex);
                }

                // show edit window for new value (only one value for all selected cells!)
                CellValueEditor cellValueEditor = new CellValueEditor(selectedValue, CrankHoldMap.GetCrankPulseMapMinAllowedValue(), CrankHoldMap.GetCrankPulseMapMaxAllowedValue(), false, "Set value")
                {
                    StartPosition = FormStartPosition.Manual,
                    Location = Cursor.Position,
                    Size = new Size(192, 115)
                };

                if (cellValueEditor.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                int newValue = (int)cellValueEditor.editedValue;

                // remove cell edit event
                dataGridView_crankHoldPulseMap.CellValueChanged -= DataGridView_crankHoldPulseMap_CellValueChanged;

                // update table values for selected cells
                for (int i = 0; i < selectedCells.Count; i++)
                {
                    CrankHoldMap.SetCrankPulseMapValue(selectedCells[i].RowIndex, newValue);
                    selectedCells[i].Value = newValue;
                }

                // re-add cell edit event
                dataGridView_crankHoldPulseMap.CellValueChanged += DataGridView_crankHoldPulseMap_CellValueChanged;

                // update colors
                CrankHoldMap.UpdateCrankPulseMapColors(dataGridView_crankHoldPulseMap);

                // update tune
                _tuneFileHandler.SetEdited();

                if (_btConnection.IsConnected())
                {
                    SendCrankHoldPulses();
                }
            }
            else if (name == "toolStripMenuItem_crankHoldPulseMap_change")
            {
                CellValueEditor cellValueEditor = new CellValueEditor(0.0, -255, 255, false, "Change value")
                {
                    StartPosition = FormStartPosition.Manual,
                    Location = Cursor.Position,
                    Size = new Size(192, 115)
                };

                if (cellValueEditor.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                int changeValue = (int)cellValueEditor.editedValue;

                // remove cell edit event
                dataGridView_crankHoldPulseMap.CellValueChanged -= DataGridView_crankHoldPulseMap_CellValueChanged;

                // update table values for selected cells
                DataGridViewSelectedCellCollection selectedCells = dataGridView_crankHoldPulseMap.SelectedCells;
                for (int i = 0; i < selectedCells.Count; i++)
                {
                    int newValue = CrankHoldMap.GetCrankPulseMapValue(selectedCells[i].RowIndex) + changeValue;
                    if (newValue < CrankHoldMap.GetCrankPulseMapMinAllowedValue())
                    {
                        newValue = CrankHoldMap.GetCrankPulseMapMinAllowedValue();
                    }
                    if (newValue > CrankHoldMap.GetCrankPulseMapMaxAllowedValue())
                    {
                        newValue = CrankHoldMap.GetCrankPulseMapMaxAllowedValue();
                    }
                    CrankHoldMap.SetCrankPulseMapValue(selectedCells[i].RowIndex, newValue);
                    selectedCells[i].Value = newValue;
                }

                // re-add cell edit event
                dataGridView_crankHoldPulseMap.CellValueChanged += DataGridView_crankHoldPulseMap_CellValueChanged;

                // update colors
                CrankHoldMap.UpdateCrankPulseMapColors(dataGridView_crankHoldPulseMap);

                // update tune
                _tuneFileHandler.SetEdited();

                if (_btConnection.IsConnected())
                {
                    SendCrankHoldPulses();
                }
            }
            else if (name == "toolStripMenuItem_crankHoldPulseMap_multiply")
            {
                CellValueEditor cellValueEditor = new CellValueEditor(1.0, -1000, 1000, true, "Multiply value")
                {
                    StartPosition = FormStartPosition.Manual,
                    Location = Cursor.Position,
                    Size = new Size(192, 115)
                };

                if (cellValueEditor.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                double multiplyValue = cellValueEditor.editedValue;

                // remove cell edit event
                dataGridView_crankHoldPulseMap.CellValueChanged -= DataGridView_crankHoldPulseMap_CellValueChanged;

                // update table values for selected cells
                DataGridViewSelectedCellCollection selectedCells = dataGridView_crankHoldPulseMap.SelectedCells;
                for (int i = 0; i < selectedCells.Count; i++)
                {
                    int newValue = (int)(CrankHoldMap.GetCrankPulseMapValue(selectedCells[i].RowIndex) * multiplyValue + 0.5);
                    if (newValue < CrankHoldMap.GetCrankPulseMapMinAllowedValue())
                    {
                        newValue = CrankHoldMap.GetCrankPulseMapMinAllowedValue();
                    }
                    if (newValue > CrankHoldMap.GetCrankPulseMapMaxAllowedValue())
                    {
                        newValue = CrankHoldMap.GetCrankPulseMapMaxAllowedValue();
                    }
                    CrankHoldMap.SetCrankPulseMapValue(selectedCells[i].RowIndex, newValue);
                    selectedCells[i].Value = newValue;
                }

                // re-add cell edit event
                dataGridView_crankHoldPulseMap.CellValueChanged += DataGridView_crankHoldPulseMap_CellValueChanged;

                // update colors
                CrankHoldMap.UpdateCrankPulseMapColors(dataGridView_crankHoldPulseMap);

                // update tune
                _tuneFileHandler.SetEdited();

                if (_btConnection.IsConnected())
                {
                    SendCrankHoldPulses();
                }
            }
            else if (name == "toolStripMenuItem_crankHoldPulseMap_zero")
            {
                // remove cell edit event
                dataGridView_crankHoldPulseMap.CellValueChanged -= DataGridView_crankHoldPulseMap_CellValueChanged;

                // update table values for selected cells
                DataGridViewSelectedCellCollection selectedCells = dataGridView_crankHoldPulseMap.SelectedCells;
                for (int i = 0; i < selectedCells.Count; i++)
                {
                    CrankHoldMap.SetCrankPulseMapValue(selectedCells[i].RowIndex, Settings._CRANK_HOLD_PULSES[selectedCells[i].RowIndex]);
                    selectedCells[i].Value = Settings._CRANK_HOLD_PULSES[selectedCells[i].RowIndex];
                }

                // re-add cell edit event
                dataGridView_crankHoldPulseMap.CellValueChanged += DataGridView_crankHoldPulseMap_CellValueChanged;

                // update colors
                CrankHoldMap.UpdateCrankPulseMapColors(dataGridView_crankHoldPulseMap);

                // update tune
                _tuneFileHandler.SetEdited();

                if (_btConnection.IsConnected())
                {
                    SendCrankHoldPulses();
                }
            }
            else if (name == "toolStripMenuItem_crankHoldPulseMap_interpolate")
            {
                DataGridViewSelectedCellCollection selectedCells = dataGridView_crankHoldPulseMap.SelectedCells;

                if (selectedCells.Count < 2)
                {
                    // not enough cells selected
                    return;
                }

                int startRow = selectedCells[0].RowIndex;
                int endRow = selectedCells[0].RowIndex;
                for (int i = 1; i < selectedCells.Count; i++)
                {
                    if (selectedCells[i].RowIndex < startRow)
                    {
                        startRow = selectedCells[i].RowIndex;
                    }
                    if (selectedCells[i].RowIndex > endRow)
                    {
                        endRow = selectedCells[i].RowIndex;
                    }
                }

                // perform interpolation of all selected cells in edit table
                this.CrankHoldMap.InterpolateCrankPulses(startRow, endRow);

                // remove cell edit event
                dataGridView_crankHoldPulseMap.CellValueChanged -= DataGridView_crankHoldPulseMap_CellValueChanged;

                // update table values
                for (int i = startRow; i <= endRow; i++)
                {
                    dataGridView_crankHoldPulseMap[0, i].Value = this.CrankHoldMap.GetCrankPulseMapValue(i).ToString();
                }

                // re-add cell edit event
                dataGridView_crankHoldPulseMap.CellValueChanged += DataGridView_crankHoldPulseMap_CellValueChanged;

                // update colors
                CrankHoldMap.UpdateCrankPulseMapColors(dataGridView_crankHoldPulseMap);

                // update tune
                _tuneFileHandler.SetEdited();

                if (_btConnection.IsConnected())
                {
                    SendCrankHoldPulses();
                }
            }
        }

        private void toolStripButton_connect_Click(object sender, EventArgs e)
        {
            this.ConnectToolStripMenuItem_Click(this, EventArgs.Empty);
        }

        private void toolStripButton_disconnect_Click(object sender, EventArgs e)
        {
            this.DisconnectToolStripMenuItem_Click(this, EventArgs.Empty);
        }

        private void toolStripButton_settings_Click(object sender, EventArgs e)
        {
            this.SettingsToolStripMenuItem_Click(this, EventArgs.Empty);
        }

        private void toolStripButton_sensorEditor_Click(object sender, EventArgs e)
        {
            this.SensorEditorToolStripMenuItem_Click(this, EventArgs.Empty);
        }

        private void toolStripButton_load_current_Click(object sender, EventArgs e)
        {
            this.LoadCurrentTuneToolStripMenuItem_Click(this, EventArgs.Empty);
        }

        private void toolStripButton_send_current_Click(object sender, EventArgs e)
        {
            this.SendCurrentTuneToolStripMenuItem_Click(this, EventArgs.Empty);
        }

        private void toolStripButton_load_eeprom_Click(object sender, EventArgs e)
        {
            this.LoadEepromToolStripMenuItem_Click(this, EventArgs.Empty);
        }

        private void toolStripButton_send_eeprom_Click(object sender, EventArgs e)
        {
            this.SaveEepromToolStripMenuItem_Click(this, EventArgs.Empty);
        }

        private void dataGridView_fuelMap_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '+' || e.KeyChar == '-')
            {
                DataGridViewSelectedCellCollection selectedCells = dataGridView_fuelMap.SelectedCells;
                dataGridView_fuelMap.CellValueChanged -= DataGridView_fuelMap_CellValueChanged;

                foreach (DataGridViewTextBoxCell cell in selectedCells)
                {
                    int value;
                    bool parseResult = int.TryParse(cell.Value.ToString(), out value);
                    if (parseResult == true)
                    {
                        if (e.KeyChar == '+')
                        {
                            value++;
                            // limit value
                            if (value > FuelMap.GetMapMaxAllowedValue())
                            {
                                value = FuelMap.GetMapMaxAllowedValue();
                            }
                            if (value < FuelMap.GetMapMinAllowedValue())
                            {
                                value = FuelMap.GetMapMinAllowedValue();
                            }

                            this.FuelMap.SetMapValue(cell.RowIndex, cell.ColumnIndex, value);
                            cell.Value = value.ToString();
                        }
                        else if (e.KeyChar == '-')
                        {
                            value--;
                            // limit value
                            if (value > FuelMap.GetMapMaxAllowedValue())
                            {
                                value = FuelMap.GetMapMaxAllowedValue();
                            }
                            if (value < FuelMap.GetMapMinAllowedValue())
                            {
                                value = FuelMap.GetMapMinAllowedValue();
                            }

                            this.FuelMap.SetMapValue(cell.RowIndex, cell.ColumnIndex, value);
                            cell.Value = value.ToString();
                        }
                    }
                    else
                    {
                        value = this.FuelMap.GetMapValue(cell.RowIndex, cell.ColumnIndex);
                        cell.Value = value.ToString();
                    }
                }

                dataGridView_fuelMap.CellValueChanged += DataGridView_fuelMap_CellValueChanged;
                FuelMap.UpdateMapColors(dataGridView_fuelMap);
                this.Render3D();

                // update tune
                _tuneFileHandler.SetEdited();

                // send value to ECU if connected
                if (_btConnection.IsConnected())
                {
                    SendFuelMap();
                }
            }
            else if (Char.IsDigit(e.KeyChar) == true)
            {
                DataGridViewSelectedCellCollection selectedCells = dataGridView_fuelMap.SelectedCells;
                dataGridView_fuelMap.CellValueChanged -= DataGridView_fuelMap_CellValueChanged;

                foreach (DataGridViewTextBoxCell cell in selectedCells)
                {
                    string cellValue = "";

                    if (_fuelMap_editActive == false)
                    {
                        cellValue = e.KeyChar.ToString();
                    }
                    else
                    {
                        cellValue = cell.Value.ToString();
                        cellValue += e.KeyChar.ToString();
                    }

                    cell.Value = cellValue;
                }

                _fuelMap_editActive = true;

                dataGridView_fuelMap.CellValueChanged += DataGridView_fuelMap_CellValueChanged;
            }
            else if (e.KeyChar == 8)
            {
                DataGridViewSelectedCellCollection selectedCells = dataGridView_fuelMap.SelectedCells;
                dataGridView_fuelMap.CellValueChanged -= DataGridView_fuelMap_CellValueChanged;

                foreach (DataGridViewTextBoxCell cell in selectedCells)
                {
                    string cellValue = "";

                    if (_fuelMap_editActive == false)
                    {
                        cellValue = "";
                    }
                    else
                    {
                        cellValue = cell.Value.ToString();
                        if (cellValue.Length > 0)
                        {
                            cellValue = cellValue.Remove(cellValue.Length - 1);
                        }
                    }

                    cell.Value = cellValue;
                }

                _fuelMap_editActive = true;

                dataGridView_fuelMap.CellValueChanged += DataGridView_fuelMap_CellValueChanged;
            }
        }

        private void dataGridView_fuelMap_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Up ||
                e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
            {
                if (_fuelMap_editActive == true)
                {
                    _fuelMap_editActive = false;

                    DataGridViewSelectedCellCollection selectedCells = dataGridView_fuelMap.SelectedCells;
                    dataGridView_fuelMap.CellValueChanged -= DataGridView_fuelMap_CellValueChanged;

                    foreach (DataGridViewTextBoxCell cell in selectedCells)
                    {
                        int value;
                        bool parseResult = int.TryParse(cell.Value.ToString(), out value);
                        if (parseResult == true)
                        {
                            int newValue = (int)value;
                            // limit value
                            if (newValue > FuelMap.GetMapMaxAllowedValue())
                            {
                                newValue = FuelMap.GetMapMaxAllowedValue();
                            }
                            if (newValue < FuelMap.GetMapMinAllowedValue())
                            {
                                newValue = FuelMap.GetMapMinAllowedValue();
                            }
                            this.FuelMap.SetMapValue(cell.RowIndex, cell.ColumnIndex, newValue);
                            cell.Value = newValue.ToString();
                        }
                        else
                        {
                            value = this.FuelMap.GetMapValue(cell.RowIndex, cell.ColumnIndex);
                            cell.Value = value.ToString();
                        }
                    }

                    dataGridView_fuelMap.CellValueChanged += DataGridView_fuelMap_CellValueChanged;
                    FuelMap.UpdateMapColors(dataGridView_fuelMap);
                    this.Render3D();

                    // update tune
                    _tuneFileHandler.SetEdited();

                    // send value to ECU if connected
                    if (_btConnection.IsConnected())
                    {
                        SendFuelMap();
                    }
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // revert all cells to old value
                _fuelMap_editActive = false;

                DataGridViewSelectedCellCollection selectedCells = dataGridView_fuelMap.SelectedCells;
                dataGridView_fuelMap.CellValueChanged -= DataGridView_fuelMap_CellValueChanged;

                foreach (DataGridViewTextBoxCell cell in selectedCells)
                {
                    int value = this.FuelMap.GetMapValue(cell.RowIndex, cell.ColumnIndex);
                    cell.Value = value.ToString();
                }

                dataGridView_fuelMap.CellValueChanged += DataGridView_fuelMap_CellValueChanged;
                FuelMap.UpdateMapColors(dataGridView_fuelMap);
                this.Render3D();

                // update tune
                _tuneFileHandler.SetEdited();
            }
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
            // update scatter plot slot location to match target control
            RenderDataVisualSlots(true);
        }

        private void openFileDialog_tune_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void toolStripButton_temperatureUnit_Click(object sender, EventArgs e)
        {
            this.SettingsRuntime.UseCelsius = !this.SettingsRuntime.UseCelsius;

            if (SettingsRuntime.UseCelsius == true)
            {
                // celsius
                int ctemp_start = gaugeFtempFah.GetValueRaw();
                int ctemp = gaugeTempFah.GetValueRaw();
                // transfer to Celsius calibration
                gaugeFtemp.SetValueRaw(ctemp_start);
                gaugeTemp.SetValueRaw(ctemp);
                // assign gauge
                DataChannels[5].SetGauge(gaugeFtemp);
                DataChannels[6].SetGauge(gaugeTemp);
                // change temperature interpretation for startup coolant
                this.label_status_startupTemprerature_unit.Text = "°C";
            }
            else
            {
                // Fahrenheit
                int ftemp_start = gaugeFtemp.GetValueRaw();
                int ftemp = gaugeTemp.GetValueRaw();
                // transfer to Fahrenheit calibration
                gaugeFtempFah.SetValueRaw(ftemp_start);
                gaugeTempFah.SetValueRaw(ftemp);
                // assign gauge
                DataChannels[5].SetGauge(gaugeFtempFah);
                DataChannels[6].SetGauge(gaugeTempFah);
                // change temperature interpretation for startup coolant
                this.label_status_startupTemprerature_unit.Text = "°F";
            }

            // update tables in normal alignment
            this.RedrawCrankMapValues();
            this.RedrawCrankPulseMapValues();
            this.RedrawCrankHoldMapValues();
            this.RedrawCrankHoldPulseMapValues();
            this.RedrawStartupMapValues();
            this.RedrawStartupHoldMapValues();
            this.RedrawStartupDecayMapValues();

            // update coolant (startup) temperature box, if it already contains valid data
            if (string.IsNullOrEmpty(this.textBox_startupTemperature.Text) == false)
            {
                var getTemperature = (sbyte)DataChannels[18].GetValueRaw(true);
                this.textBox_startupTemperature.Invoke(new EventHandler(delegate (object a, EventArgs b)
                {
                    if (this.SettingsRuntime.UseCelsius == true)
                    {
                        this.textBox_startupTemperature.Text = getTemperature.ToString("+#;-#;0");
                    }
                    else
                    {
                        int fahrenheit = this.temperatureConverter.CelsiusToFahrenheit(getTemperature);
                        this.textBox_startupTemperature.Text = fahrenheit.ToString("+#;-#;0");
                    }
                }));
            }

            // update trigger log gauges
            this._panelLog.Invalidate();
            if (this.tabControl_data.SelectedIndex == 4)
            {
                this._redrawScatterLog = true;
                this._panelScatter.Invalidate();
            }

            // update scatter plot values
            this.RenderDataVisualSlots(true);
            this.Render3D();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
