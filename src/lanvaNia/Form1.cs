using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using MapInterface.Classes;
using MapInterface;

namespace MapInterface
{
    public partial class Form1 : Form
    {
        #region Private UI-element initiation
        private void DataGridView_crankMap_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            if (int.TryParse(dataGridView_crankMap[e.ColumnIndex, e.RowIndex].Value == null
                ? "0"
                : dataGridView_crankMap[e.ColumnIndex, e.RowIndex].Value.ToString(), out int userEnteredInt))
            {
                if (userEnteredInt < CrankMap.GetMapMinAllowedValue() || userEnteredInt > CrankMap.GetMapMaxAllowedValue())
                {
                    var originalValue = CrankMap.GetMapValue(e.RowIndex, e.ColumnIndex);
                    dataGridView_crankMap.CellValueChanged -= DataGridView_crankMap_CellValueChanged;
                    dataGridView_crankMap[e.ColumnIndex, e.RowIndex].Value = originalValue.ToString();
                    dataGridView_crankMap.CellValueChanged += DataGridView_crankMap_CellValueChanged;
                    CrankMap.UpdateMapColors(dataGridView_crankMap);
                    MessageBox.Show($"Value must be between {CrankMap.GetMapMinAllowedValue()} and {CrankMap.GetMapMaxAllowedValue()}", "Error",
                            MessageBoxButtons.OK);
                    return;
                }

                CrankMap.SetMapValue(e.RowIndex, e.ColumnIndex, (byte)userEnteredInt);
                CrankMap.UpdateMapColors(dataGridView_crankMap);
                Render3D();
                _tuneFileHandler.SetEdited();
                if (_btConnection.IsConnected())
                    SendCrankMap();
            }
            else
            {
                var originalValue = CrankMap.GetMapValue(e.RowIndex, e.ColumnIndex);
                dataGridView_crankMap.CellValueChanged -= DataGridView_crankMap_CellValueChanged;
                dataGridView_crankMap[e.ColumnIndex, e.RowIndex].Value = originalValue.ToString();
                dataGridView_crankMap.CellValueChanged += DataGridView_crankMap_CellValueChanged;
                CrankMap.UpdateMapColors(dataGridView_crankMap);
                MessageBox.Show("Input a number.", "Error", MessageBoxButtons.OK);
            }
        }

        private void DataGridView_crankHoldMap_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            if (int.TryParse(dataGridView_crankHoldMap[e.ColumnIndex, e.RowIndex].Value == null
                ? "0"
                : dataGridView_crankHoldMap[e.ColumnIndex, e.RowIndex].Value.ToString(), out int userEnteredInt))
            {
                if (userEnteredInt < CrankHoldMap.GetMapMinAllowedValue() || userEnteredInt > CrankHoldMap.GetMapMaxAllowedValue())
                {
                    var originalValue = CrankHoldMap.GetMapValue(e.RowIndex, e.ColumnIndex);
                    dataGridView_crankHoldMap.CellValueChanged -= DataGridView_crankHoldMap_CellValueChanged;
                    dataGridView_crankHoldMap[e.ColumnIndex, e.RowIndex].Value = originalValue.ToString();
                    dataGridView_crankHoldMap.CellValueChanged += DataGridView_crankHoldMap_CellValueChanged;
                    CrankHoldMap.UpdateMapColors(dataGridView_crankHoldMap);
                    MessageBox.Show($"Value must be between {CrankHoldMap.GetMapMinAllowedValue()} and {CrankHoldMap.GetMapMaxAllowedValue()}", "Error",
                            MessageBoxButtons.OK);
                    return;
                }

                CrankHoldMap.SetMapValue(e.RowIndex, e.ColumnIndex, (byte)userEnteredInt);
                CrankHoldMap.UpdateMapColors(dataGridView_crankHoldMap);
                Render3D();
                _tuneFileHandler.SetEdited();
                if (_btConnection.IsConnected())
                    SendCrankHoldMap();
            }
            else
            {
                var originalValue = CrankHoldMap.GetMapValue(e.RowIndex, e.ColumnIndex);
                dataGridView_crankHoldMap.CellValueChanged -= DataGridView_crankHoldMap_CellValueChanged;
                dataGridView_crankHoldMap[e.ColumnIndex, e.RowIndex].Value = originalValue.ToString();
                dataGridView_crankHoldMap.CellValueChanged += DataGridView_crankHoldMap_CellValueChanged;
                CrankHoldMap.UpdateMapColors(dataGridView_crankHoldMap);
                MessageBox.Show("Input a number.", "Error", MessageBoxButtons.OK);
            }
        }

        private void DataGridView_fuelMap_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (_fuelMap_editActive)
            {
                _fuelMap_editActive = false;
                DataGridViewSelectedCellCollection selectedCells = dataGridView_fuelMap.SelectedCells;
                dataGridView_fuelMap.CellValueChanged -= DataGridView_fuelMap_CellValueChanged;
                foreach (DataGridViewTextBoxCell selectedCell in selectedCells)
                {
                    if (int.TryParse(selectedCell.Value.ToString(), out int userEnteredInt))
                    {
                        var value = userEnteredInt;
                        if (value > FuelMap.GetMapMaxAllowedValue())
                            value = FuelMap.GetMapMaxAllowedValue();

                        if (value < FuelMap.GetMapMinAllowedValue())
                            value = FuelMap.GetMapMinAllowedValue();

                        FuelMap.SetMapValue(selectedCell.RowIndex, selectedCell.ColumnIndex, value);
                        selectedCell.Value = value.ToString();
                    }
                    else
                        selectedCell.Value = FuelMap.GetMapValue(selectedCell.RowIndex, selectedCell.ColumnIndex).ToString();
                }

                dataGridView_fuelMap.CellValueChanged += DataGridView_fuelMap_CellValueChanged;
                FuelMap.UpdateMapColors(dataGridView_fuelMap);
                Render3D();
                _tuneFileHandler.SetEdited();
                if (_btConnection.IsConnected())
                    SendFuelMap();
            }


            if (e.ColumnIndex == -1 || e.RowIndex == -1 || e.Button != MouseButtons.Right)
                return;

            var cell = (sender as DataGridView)?[e.ColumnIndex, e.RowIndex];
            if (cell == null)
                return;

            if (!cell.Selected)
            {
                cell.DataGridView.ClearSelection();
                cell.DataGridView.CurrentCell = cell;
                cell.Selected = true;
            }

            var p = ((DataGridView)sender).PointToClient(System.Windows.Forms.Cursor.Position);
            contextMenuStrip_fuelMap.Show((DataGridView)sender, p);
        }

        private void ContextMenuStrip_fuelMap_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "toolStripMenuItem_setValue":
                    {
                        var selected = dataGridView_fuelMap.SelectedCells;
                        var value = 0;
                        if (selected.Count == 1)
                            value = FuelMap.GetMapValue(selected[0].RowIndex, selected[0].ColumnIndex);

                        var editDialog = new CellValueEditor(value, FuelMap.GetMapMinAllowedValue(),
                                FuelMap.GetMapMaxAllowedValue(), false, "Set value")
                        {
                            StartPosition = FormStartPosition.Manual,
                            Location = System.Windows.Forms.Cursor.Position,
                            Size = new Size(192, 115)
                        };

                        if (editDialog.ShowDialog() != DialogResult.OK)
                            break;

                        var setValue = (int)editDialog.editedValue;

                        //Unregister event
                        dataGridView_fuelMap.CellValueChanged -= DataGridView_fuelMap_CellValueChanged;
                        for (var i = 0; i < selected.Count; i++)
                        {
                            FuelMap.SetMapValue(selected[i].RowIndex, selected[i].ColumnIndex, setValue);
                            selected[i].Value = setValue;
                        }

                        //Register event
                        dataGridView_fuelMap.CellValueChanged += DataGridView_fuelMap_CellValueChanged;
                        FuelMap.UpdateMapColors(dataGridView_fuelMap);
                        Render3D();
                        _tuneFileHandler.SetEdited();
                        if (_btConnection.IsConnected())
                            SendFuelMap();
                    }
                    break;

                case "toolStripMenuItem_change":
                    {
                        var editDialog = new CellValueEditor(0, -255, 255, false, "Change value")
                        {
                            StartPosition = FormStartPosition.Manual,
                            Location = System.Windows.Forms.Cursor.Position,
                            Size = new Size(192, 115)
                        };

                        if (editDialog.ShowDialog() != DialogResult.OK)
                            break;

                        var changeValue = (int)editDialog.editedValue;

                        //Unregister event
                        dataGridView_fuelMap.CellValueChanged -= DataGridView_fuelMap_CellValueChanged;
                        var selected = dataGridView_fuelMap.SelectedCells;
                        for (var i = 0; i < selected.Count; i++)
                        {
                            var value = FuelMap.GetMapValue(selected[i].RowIndex, selected[i].ColumnIndex) + changeValue;
                            if (value < FuelMap.GetMapMinAllowedValue())
                                value = FuelMap.GetMapMinAllowedValue();
                            if (value > FuelMap.GetMapMaxAllowedValue())
                                value = FuelMap.GetMapMaxAllowedValue();

                            FuelMap.SetMapValue(selected[i].RowIndex, selected[i].ColumnIndex, value);
                            selected[i].Value = value;
                        }

                        //Register event
                        dataGridView_fuelMap.CellValueChanged += DataGridView_fuelMap_CellValueChanged;
                        FuelMap.UpdateMapColors(dataGridView_fuelMap);
                        Render3D();
                        _tuneFileHandler.SetEdited();
                        if (_btConnection.IsConnected())
                            SendFuelMap();
                    }
                    break;

                case "toolStripMenuItem_multiply":
                    {
                        var editDialog = new CellValueEditor(1, -1000, 1000, true, "Multiply value")
                        {
                            StartPosition = FormStartPosition.Manual,
                            Location = System.Windows.Forms.Cursor.Position,
                            Size = new Size(192, 115)
                        };

                        if (editDialog.ShowDialog() != DialogResult.OK)
                            break;

                        var multiplyValue = editDialog.editedValue;

                        //Unregister event
                        dataGridView_fuelMap.CellValueChanged -= DataGridView_fuelMap_CellValueChanged;
                        var selected = dataGridView_fuelMap.SelectedCells;
                        for (var i = 0; i < selected.Count; i++)
                        {
                            var value = (int)(FuelMap.GetMapValue(selected[i].RowIndex, selected[i].ColumnIndex) * multiplyValue + 0.5);
                            if (value < FuelMap.GetMapMinAllowedValue())
                                value = FuelMap.GetMapMinAllowedValue();
                            if (value > FuelMap.GetMapMaxAllowedValue())
                                value = FuelMap.GetMapMaxAllowedValue();

                            FuelMap.SetMapValue(selected[i].RowIndex, selected[i].ColumnIndex, value);
                            selected[i].Value = value;
                        }

                        //Register event
                        dataGridView_fuelMap.CellValueChanged += DataGridView_fuelMap_CellValueChanged;
                        FuelMap.UpdateMapColors(dataGridView_fuelMap);
                        Render3D();
                        _tuneFileHandler.SetEdited();
                        if (_btConnection.IsConnected())
                            SendFuelMap();
                    }
                    break;

                case "toolStripMenuItem_zero":
                    {
                        dataGridView_fuelMap.CellValueChanged -= DataGridView_fuelMap_CellValueChanged;
                        var selected = dataGridView_fuelMap.SelectedCells;
                        for (var i = 0; i < selected.Count; i++)
                        {
                            FuelMap.SetMapValue(selected[i].RowIndex, selected[i].ColumnIndex, 100);
                            selected[i].Value = 100;
                        }

                        //Register event
                        dataGridView_fuelMap.CellValueChanged += DataGridView_fuelMap_CellValueChanged;
                        FuelMap.UpdateMapColors(dataGridView_fuelMap);
                        Render3D();
                        _tuneFileHandler.SetEdited();
                        if (_btConnection.IsConnected())
                            SendFuelMap();
                    }
                    break;

                case "toolStripMenuItem_interpolate":
                    {
                        var selected = dataGridView_fuelMap.SelectedCells;
                        if (selected.Count < 2)
                            return;

                        var leftColumn = selected[0].ColumnIndex;
                        var topRow = selected[0].RowIndex;
                        var rightColumn = selected[0].ColumnIndex;
                        var bottomRow = selected[0].RowIndex;

                        for (var i = 1; i < selected.Count; i++)
                        {
                            if (selected[i].ColumnIndex < leftColumn)
                                leftColumn = selected[i].ColumnIndex;
                            if (selected[i].ColumnIndex > rightColumn)
                                rightColumn = selected[i].ColumnIndex;

                            if (selected[i].RowIndex < topRow)
                                topRow = selected[i].RowIndex;
                            if (selected[i].RowIndex > bottomRow)
                                bottomRow = selected[i].RowIndex;
                        }

                        FuelMap.Interpolate(leftColumn, topRow, rightColumn, bottomRow);

                        dataGridView_fuelMap.CellValueChanged -= DataGridView_fuelMap_CellValueChanged;
                        for (var x = leftColumn; x <= rightColumn; x++)
                        {
                            for (var y = topRow; y <= bottomRow; y++)
                            {
                                dataGridView_fuelMap[x, y].Value = FuelMap.GetMapValue(y, x).ToString();
                            }
                        }

                        dataGridView_fuelMap.CellValueChanged += DataGridView_fuelMap_CellValueChanged;
                        FuelMap.UpdateMapColors(dataGridView_fuelMap);
                        Render3D();
                        _tuneFileHandler.SetEdited();
                        if (_btConnection.IsConnected())
                            SendFuelMap();
                    }
                    break;
            }
        }

        private void DataGridView_compMap_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == -1 || e.RowIndex == -1 || e.Button != MouseButtons.Right)
                return;

            var cell = (sender as DataGridView)?[e.ColumnIndex, e.RowIndex];
            if (cell == null)
                return;

            if (!cell.Selected)
            {
                cell.DataGridView.ClearSelection();
                cell.DataGridView.CurrentCell = cell;
                cell.Selected = true;
            }

            var p = ((DataGridView)sender).PointToClient(System.Windows.Forms.Cursor.Position);
            contextMenuStrip_compMap.Show((DataGridView)sender, p);
        }

        private void ContextMenuStrip_compMap_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "toolStripMenuItem_compMap_setValue":
                    {
                        var selected = dataGridView_compMap.SelectedCells;
                        var value = 0;
                        if (selected.Count == 1)
                            value = CompMap.GetMapValue(selected[0].ColumnIndex);

                        var editDialog = new CellValueEditor(value, CompMap.GetMapMinAllowedValue(),
                                CompMap.GetMapMaxAllowedValue(), false, "Set value")
                        {
                            StartPosition = FormStartPosition.Manual,
                            Location = System.Windows.Forms.Cursor.Position,
                            Size = new Size(192, 115)
                        };

                        if (editDialog.ShowDialog() != DialogResult.OK)
                            break;

                        var setValue = (int)editDialog.editedValue;

                        //Unregister event
                        dataGridView_compMap.CellValueChanged -= DataGridView_compMap_CellValueChanged;
                        for (var i = 0; i < selected.Count; i++)
                        {
                            CompMap.SetMapValue(selected[i].ColumnIndex, setValue);
                            selected[i].Value = setValue;
                        }
                        //Register event
                        dataGridView_compMap.CellValueChanged += DataGridView_compMap_CellValueChanged;
                        CompMap.UpdateColors(dataGridView_compMap);
                        _tuneFileHandler.SetEdited();
                        if (_btConnection.IsConnected())
                            SendCompMap();
                    }
                    break;

                case "toolStripMenuItem_compMap_change":
                    {
                        var editDialog = new CellValueEditor(0, -255, 255, false, "Change value")
                        {
                            StartPosition = FormStartPosition.Manual,
                            Location = System.Windows.Forms.Cursor.Position,
                            Size = new Size(192, 115)
                        };

                        if (editDialog.ShowDialog() != DialogResult.OK)
                            break;

                        var changeValue = (int)editDialog.editedValue;

                        //Unregister event
                        dataGridView_compMap.CellValueChanged -= DataGridView_compMap_CellValueChanged;
                        var selected = dataGridView_compMap.SelectedCells;
                        for (var i = 0; i < selected.Count; i++)
                        {
                            var value = CompMap.GetMapValue(selected[i].ColumnIndex) + changeValue;
                            if (value < CompMap.GetMapMinAllowedValue())
                                value = CompMap.GetMapMinAllowedValue();
                            if (value > CompMap.GetMapMaxAllowedValue())
                                value = CompMap.GetMapMaxAllowedValue();

                            CompMap.SetMapValue(selected[i].ColumnIndex, value);
                            selected[i].Value = value;
                        }
                        //Register event
                        dataGridView_compMap.CellValueChanged += DataGridView_compMap_CellValueChanged;
                        CompMap.UpdateColors(dataGridView_compMap);
                        _tuneFileHandler.SetEdited();
                        if (_btConnection.IsConnected())
                            SendCompMap();
                    }
                    break;

                case "toolStripMenuItem_compMap_multiply":
                    {
                        var editDialog = new CellValueEditor(1, -1000, 1000, true, "Multiply value")
                        {
                            StartPosition = FormStartPosition.Manual,
                            Location = System.Windows.Forms.Cursor.Position,
                            Size = new Size(192, 115)
                        };

                        if (editDialog.ShowDialog() != DialogResult.OK)
                            break;

                        var multiplyValue = editDialog.editedValue;

                        //Unregister event
                        dataGridView_compMap.CellValueChanged -= DataGridView_compMap_CellValueChanged;
                        var selected = dataGridView_compMap.SelectedCells;
                        for (var i = 0; i < selected.Count; i++)
                        {
                            var value = (int)(CompMap.GetMapValue(selected[i].ColumnIndex) * multiplyValue + 0.5);
                            if (value < CompMap.GetMapMinAllowedValue())
                                value = CompMap.GetMapMinAllowedValue();
                            if (value > CompMap.GetMapMaxAllowedValue())
                                value = CompMap.GetMapMaxAllowedValue();

                            CompMap.SetMapValue(selected[i].ColumnIndex, value);
                            selected[i].Value = value;
                        }

                        //Register event
                        dataGridView_compMap.CellValueChanged += DataGridView_compMap_CellValueChanged;
                        CompMap.UpdateColors(dataGridView_compMap);
                        _tuneFileHandler.SetEdited();
                        if (_btConnection.IsConnected())
                            SendCompMap();
                    }
                    break;

                case "toolStripMenuItem_compMap_zero":
                    {
                        dataGridView_compMap.CellValueChanged -= DataGridView_compMap_CellValueChanged;
                        var selected = dataGridView_compMap.SelectedCells;
                        for (var i = 0; i < selected.Count; i++)
                        {
                            CompMap.SetMapValue(selected[i].ColumnIndex, 100);
                            selected[i].Value = 100;
                        }

                        //Register event
                        dataGridView_compMap.CellValueChanged += DataGridView_compMap_CellValueChanged;
                        CompMap.UpdateColors(dataGridView_compMap);
                        _tuneFileHandler.SetEdited();
                        if (_btConnection.IsConnected())
                            SendCompMap();
                    }
                    break;

                case "toolStripMenuItem_compMap_interpolate":
                    {
                        var selected = dataGridView_compMap.SelectedCells;
                        if (selected.Count < 2)
                            return;

                        var leftColumn = selected[0].ColumnIndex;
                        var rightColumn = selected[0].ColumnIndex;

                        for (var i = 1; i < selected.Count; i++)
                        {
                            if (selected[i].ColumnIndex < leftColumn)
                                leftColumn = selected[i].ColumnIndex;
                            if (selected[i].ColumnIndex > rightColumn)
                                rightColumn = selected[i].ColumnIndex;
                        }

                        CompMap.Interpolate(leftColumn, rightColumn);

                        dataGridView_compMap.CellValueChanged -= DataGridView_compMap_CellValueChanged;
                        for (var x = leftColumn; x <= rightColumn; x++)
                        {
                            dataGridView_compMap[x, 0].Value = CompMap.GetMapValue(x).ToString();
                        }

                        dataGridView_compMap.CellValueChanged += DataGridView_compMap_CellValueChanged;
                        CompMap.UpdateColors(dataGridView_compMap);
                        _tuneFileHandler.SetEdited();
                        if (_btConnection.IsConnected())
                            SendCompMap();
                    }
                    break;
            }
        }

        private void DataGridView_compMapEthanol_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == -1 || e.RowIndex == -1 || e.Button != MouseButtons.Right)
                return;

            var cell = (sender as DataGridView)?[e.ColumnIndex, e.RowIndex];
            if (cell == null)
                return;

            if (!cell.Selected)
            {
                cell.DataGridView.ClearSelection();
                cell.DataGridView.CurrentCell = cell;
                cell.Selected = true;
            }

            var p = ((DataGridView)sender).PointToClient(System.Windows.Forms.Cursor.Position);
            contextMenuStrip_compMapEthanol.Show((DataGridView)sender, p);
        }

        #endregion
    }
}
