using System;
using System.Drawing;
using System.Windows.Forms;
using MapInterface.Classes;
using MapInterface.Properties;

namespace MapInterface {
	public partial class Form1 : Form {
		#region private void ContextMenuStrip_startupMap_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		private void ContextMenuStrip_startupMap_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
			string toolStripName = e.ClickedItem.Name;

			switch (toolStripName)
			{
				case "toolStripMenuItem_startupMap_setValue":
				{
					// Get selected cells to apply edited value to
					DataGridViewSelectedCellCollection selectedCells = dataGridView_startupMap.SelectedCells;

					// Create an editor for single cell value, or blank if multiple cells are selected
					var currentValue = 0;
					if (selectedCells.Count == 1)
					{
						currentValue = StartupMap.GetMapValue(selectedCells[0].RowIndex, selectedCells[0].ColumnIndex);
					}

					var editor = new CellValueEditor(
						currentValue,
						StartupMap.GetMapMinAllowedValue(),
						StartupMap.GetMapMaxAllowedValue(),
						false,
						"Set value"
					) {
						StartPosition = FormStartPosition.Manual,
						Location = Cursor.Position,
						Size = new Size(192, 115)
					};
					if (editor.ShowDialog() != DialogResult.OK)
						return;

					// Update the value.
					var value = (int) editor.editedValue;

					// Apply to all selected cells
					dataGridView_startupMap.CellValueChanged -= DataGridView_startupMap_CellValueChanged;
					for (var i = 0; i < selectedCells.Count; i++)
					{
						StartupMap.SetMapValue(selectedCells[i].RowIndex, selectedCells[i].ColumnIndex, value);
						selectedCells[i].Value = value;
					}
					dataGridView_startupMap.CellValueChanged += DataGridView_startupMap_CellValueChanged;

					// Update cell colors
					StartupMap.UpdateMapColors(dataGridView_startupMap);

					Render3D();
					_tuneFileHandler.SetEdited();
					if (_btConnection.IsConnected())
						SendStartupMap();
					break;
				}

				case "toolStripMenuItem_startupMap_change":
				{
					// Ask user for value to change with
					var editor = new CellValueEditor(
						0.0,
						-255,
						255,
						false,
						"Change value"
					)
					{
						StartPosition = FormStartPosition.Manual,
						Location = Cursor.Position,
						Size = new Size(192, 115)
					};
					if (editor.ShowDialog() != DialogResult.OK)
						return;

					var changeValue = (int) editor.editedValue;
			

					// Get selected cells to apply edited value to
					dataGridView_startupMap.CellValueChanged -= DataGridView_startupMap_CellValueChanged;
					DataGridViewSelectedCellCollection selectedCells = dataGridView_startupMap.SelectedCells;
					for (var i = 0; i < selectedCells.Count; i++)
					{
						var newValue = StartupMap.GetMapValue(selectedCells[i].RowIndex, selectedCells[i].ColumnIndex) +
						               changeValue;
						if (newValue < StartupMap.GetMapMinAllowedValue()) newValue = StartupMap.GetMapMinAllowedValue();
						if (newValue > StartupMap.GetMapMaxAllowedValue()) newValue = StartupMap.GetMapMaxAllowedValue();

						StartupMap.SetMapValue(selectedCells[i].RowIndex, selectedCells[i].ColumnIndex, newValue);
						selectedCells[i].Value = newValue;
					}
					dataGridView_startupMap.CellValueChanged += DataGridView_startupMap_CellValueChanged;

					// Update cell colors
					StartupMap.UpdateMapColors(dataGridView_startupMap);

					Render3D();
					_tuneFileHandler.SetEdited();
					if (_btConnection.IsConnected())
						SendStartupMap();
					break;
				}

				case "toolStripMenuItem_startupMap_multiply":
				{
					// Ask user for value to multiply with
					var editor = new CellValueEditor(
						1.0,
						-1000,
						1000,
						true,
						"Multiply value"
					)
					{
						StartPosition = FormStartPosition.Manual,
						Location = Cursor.Position,
						Size = new Size(192, 115)
					};
					if (editor.ShowDialog() != DialogResult.OK)
						return;

					var mulValue = editor.editedValue;

					// Get selected cells to apply edited value to
					dataGridView_startupMap.CellValueChanged -= DataGridView_startupMap_CellValueChanged;
					DataGridViewSelectedCellCollection selectedCells = dataGridView_startupMap.SelectedCells;
					for (var i = 0; i < selectedCells.Count; i++)
					{
						var newValue =
							(int) (StartupMap.GetMapValue(selectedCells[i].RowIndex, selectedCells[i].ColumnIndex) * mulValue + 0.5);
						if (newValue < StartupMap.GetMapMinAllowedValue()) newValue = StartupMap.GetMapMinAllowedValue();
						if (newValue > StartupMap.GetMapMaxAllowedValue()) newValue = StartupMap.GetMapMaxAllowedValue();

						StartupMap.SetMapValue(selectedCells[i].RowIndex, selectedCells[i].ColumnIndex, newValue);
						selectedCells[i].Value = newValue;
					}
					dataGridView_startupMap.CellValueChanged += DataGridView_startupMap_CellValueChanged;

					// Update cell colors
					StartupMap.UpdateMapColors(dataGridView_startupMap);

					Render3D();
					_tuneFileHandler.SetEdited();
					if (_btConnection.IsConnected())
						SendStartupMap();
					break;
				}

				case "toolStripMenuItem_startupMap_zero":
				{
					// Get selected cells to apply edited value to
					dataGridView_startupMap.CellValueChanged -= DataGridView_startupMap_CellValueChanged;
					DataGridViewSelectedCellCollection selectedCells = dataGridView_startupMap.SelectedCells;
					for (var i = 0; i < selectedCells.Count; i++)
					{
						StartupMap.SetMapValue(selectedCells[i].RowIndex, selectedCells[i].ColumnIndex, 100);
						selectedCells[i].Value = 100;
					}
					dataGridView_startupMap.CellValueChanged += DataGridView_startupMap_CellValueChanged;

					// Update cell colors
					StartupMap.UpdateMapColors(dataGridView_startupMap);

					Render3D();
					_tuneFileHandler.SetEdited();
					if (_btConnection.IsConnected())
						SendStartupMap();
					break;
				}

				case "toolStripMenuItem_startupMap_interpolate":
				{
					// Make sure there is something to interpolate
					DataGridViewSelectedCellCollection selectedCells = dataGridView_startupMap.SelectedCells;
					if (selectedCells.Count < 2)
						return;

					int startX = selectedCells[0].ColumnIndex;
					int startY = selectedCells[0].RowIndex;
					int stopX = selectedCells[0].ColumnIndex;
					int stopY = selectedCells[0].RowIndex;
					for (var i = 1; i < selectedCells.Count; i++)
					{
						if (selectedCells[i].ColumnIndex < startX) startX = selectedCells[i].ColumnIndex;
						if (selectedCells[i].ColumnIndex > stopX) stopX = selectedCells[i].ColumnIndex;
						if (selectedCells[i].RowIndex < startY) startY = selectedCells[i].RowIndex;
						if (selectedCells[i].RowIndex > stopY) stopY = selectedCells[i].RowIndex;
					}

					StartupMap.Interpolate(startX, startY, stopX, stopY);

					dataGridView_startupMap.CellValueChanged -= DataGridView_startupMap_CellValueChanged;
					for (var x = startX; x <= stopX; x++)
					{
						for (var y = startY; y <= stopY; y++)
						{
							DataGridViewCell cell = dataGridView_startupMap[x, y];
							var value = StartupMap.GetMapValue(y, x);
							cell.Value = value.ToString();
						}
					}
					dataGridView_startupMap.CellValueChanged += DataGridView_startupMap_CellValueChanged;

					// Update cell colors
					StartupMap.UpdateMapColors(dataGridView_startupMap);

					Render3D();
					_tuneFileHandler.SetEdited();
					if (_btConnection.IsConnected())
						SendStartupMap();
					break;
				}

				case "toolStripMenuItem_startupMap_copyFromCrank":
				{
					DataGridViewSelectedCellCollection selectedCells = dataGridView_startupMap.SelectedCells;
					dataGridView_startupMap.CellValueChanged -= DataGridView_startupMap_CellValueChanged;
					for (var i = 0; i < selectedCells.Count; i++)
					{
						var x = selectedCells[i].ColumnIndex;
						var y = selectedCells[i].RowIndex;

						StartupMap.SetMapValue(y, x, CrankMap.GetMapValue(y, x));

						DataGridViewCell cell = dataGridView_startupMap[x, y];
						var value = StartupMap.GetMapValue(y, x);
						cell.Value = value.ToString();
					}
					dataGridView_startupMap.CellValueChanged += DataGridView_startupMap_CellValueChanged;

					// Update cell colors
					StartupMap.UpdateMapColors(dataGridView_startupMap);

					Render3D();
					_tuneFileHandler.SetEdited();
					if (_btConnection.IsConnected())
						SendStartupMap();
					break;
				}

				case "toolStripMenuItem_startupMap_copyFromCrankHold":
				{
					DataGridViewSelectedCellCollection selectedCells = dataGridView_startupMap.SelectedCells;

					// Prepare the new values
					dataGridView_startupMap.CellValueChanged -= DataGridView_startupMap_CellValueChanged;
					for (var i = 0; i < selectedCells.Count; i++)
					{
						int x = selectedCells[i].ColumnIndex;
						int y = selectedCells[i].RowIndex;

						StartupMap.SetMapValue(y, x, CrankHoldMap.GetMapValue(y, x));

						DataGridViewCell cell = dataGridView_startupMap[x, y];
						int value = StartupMap.GetMapValue(y, x);
						cell.Value = value.ToString();
					}
					dataGridView_startupMap.CellValueChanged += DataGridView_startupMap_CellValueChanged;

					// Update cell colors
					StartupMap.UpdateMapColors(dataGridView_startupMap);

					Render3D();
					_tuneFileHandler.SetEdited();
					if (_btConnection.IsConnected())
						SendStartupMap();
					break;
				}
			}
		}
		#endregion

		#region private void ContextMenuStrip_crankMap_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		private void ContextMenuStrip_crankMap_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
			string toolStripName = e.ClickedItem.Name;

			switch (toolStripName)
			{
				case "toolStripMenuItem_crankMap_setValue":
				{
					// Get selected cells to apply edited value to
					DataGridViewSelectedCellCollection selectedCells = dataGridView_crankMap.SelectedCells;

					// Create an editor for single cell value, or blank if multiple cells are selected
					var currentValue = 0;
					if (selectedCells.Count == 1)
					{
						currentValue = CrankMap.GetMapValue(selectedCells[0].RowIndex, selectedCells[0].ColumnIndex);
					}

					var editor = new CellValueEditor(
						currentValue,
						CrankMap.GetMapMinAllowedValue(),
						CrankMap.GetMapMaxAllowedValue(),
						false,
						"Set value"
					)
					{
						StartPosition = FormStartPosition.Manual,
						Location = Cursor.Position,
						Size = new Size(192, 115)
					};
					if (editor.ShowDialog() != DialogResult.OK)
						return;

					// Update the value.
					var value = (int)editor.editedValue;

					// Apply to all selected cells
					dataGridView_crankMap.CellValueChanged -= DataGridView_crankMap_CellValueChanged;
					for (var i = 0; i < selectedCells.Count; i++)
					{
						CrankMap.SetMapValue(selectedCells[i].RowIndex, selectedCells[i].ColumnIndex, value);
						selectedCells[i].Value = value;
					}
					dataGridView_crankMap.CellValueChanged += DataGridView_crankMap_CellValueChanged;

					// Update cell colors
					CrankMap.UpdateMapColors(dataGridView_crankMap);

					Render3D();
					_tuneFileHandler.SetEdited();
					if (_btConnection.IsConnected())
						SendCrankMap();
					break;
				}

				case "toolStripMenuItem_crankMap_change":
				{
					// Ask user for value to change with
					var editor = new CellValueEditor(
						0.0,
						-255,
						255,
						false,
						"Change value"
					)
					{
						StartPosition = FormStartPosition.Manual,
						Location = Cursor.Position,
						Size = new Size(192, 115)
					};
					if (editor.ShowDialog() != DialogResult.OK)
						return;

					var changeValue = (int)editor.editedValue;


					// Get selected cells to apply edited value to
					dataGridView_crankMap.CellValueChanged -= DataGridView_crankMap_CellValueChanged;
					DataGridViewSelectedCellCollection selectedCells = dataGridView_crankMap.SelectedCells;
					for (var i = 0; i < selectedCells.Count; i++)
					{
						var newValue = CrankMap.GetMapValue(selectedCells[i].RowIndex, selectedCells[i].ColumnIndex) +
									   changeValue;
						if (newValue < CrankMap.GetMapMinAllowedValue()) newValue = CrankMap.GetMapMinAllowedValue();
						if (newValue > CrankMap.GetMapMaxAllowedValue()) newValue = CrankMap.GetMapMaxAllowedValue();

						CrankMap.SetMapValue(selectedCells[i].RowIndex, selectedCells[i].ColumnIndex, newValue);
						selectedCells[i].Value = newValue;
					}
					dataGridView_crankMap.CellValueChanged += DataGridView_crankMap_CellValueChanged;

					// Update cell colors
					CrankMap.UpdateMapColors(dataGridView_crankMap);

					Render3D();
					_tuneFileHandler.SetEdited();
					if (_btConnection.IsConnected())
						SendCrankMap();
					break;
				}

				case "toolStripMenuItem_crankMap_multiply":
				{
					// Ask user for value to multiply with
					var editor = new CellValueEditor(
						1.0,
						-1000,
						1000,
						true,
						"Multiply value"
					)
					{
						StartPosition = FormStartPosition.Manual,
						Location = Cursor.Position,
						Size = new Size(192, 115)
					};
					if (editor.ShowDialog() != DialogResult.OK)
						return;

					var mulValue = editor.editedValue;

					// Get selected cells to apply edited value to
					dataGridView_crankMap.CellValueChanged -= DataGridView_crankMap_CellValueChanged;
					DataGridViewSelectedCellCollection selectedCells = dataGridView_crankMap.SelectedCells;
					for (var i = 0; i < selectedCells.Count; i++)
					{
						var newValue =
							(int)(CrankMap.GetMapValue(selectedCells[i].RowIndex, selectedCells[i].ColumnIndex) * mulValue + 0.5);
						if (newValue < CrankMap.GetMapMinAllowedValue()) newValue = CrankMap.GetMapMinAllowedValue();
						if (newValue > CrankMap.GetMapMaxAllowedValue()) newValue = CrankMap.GetMapMaxAllowedValue();

						CrankMap.SetMapValue(selectedCells[i].RowIndex, selectedCells[i].ColumnIndex, newValue);
						selectedCells[i].Value = newValue;
					}
					dataGridView_crankMap.CellValueChanged += DataGridView_crankMap_CellValueChanged;

					// Update cell colors
					CrankMap.UpdateMapColors(dataGridView_crankMap);

					Render3D();
					_tuneFileHandler.SetEdited();
					if (_btConnection.IsConnected())
						SendCrankMap();
					break;
				}

				case "toolStripMenuItem_crankMap_zero":
				{
					// Get selected cells to apply edited value to
					dataGridView_crankMap.CellValueChanged -= DataGridView_crankMap_CellValueChanged;
					DataGridViewSelectedCellCollection selectedCells = dataGridView_crankMap.SelectedCells;
					for (var i = 0; i < selectedCells.Count; i++)
					{
						CrankMap.SetMapValue(selectedCells[i].RowIndex, selectedCells[i].ColumnIndex, 100);
						selectedCells[i].Value = 100;
					}
					dataGridView_crankMap.CellValueChanged += DataGridView_crankMap_CellValueChanged;

					// Update cell colors
					CrankMap.UpdateMapColors(dataGridView_crankMap);

					Render3D();
					_tuneFileHandler.SetEdited();
					if (_btConnection.IsConnected())
						SendCrankMap();
					break;
				}

				case "toolStripMenuItem_crankMap_interpolate":
				{
					// Make sure there is something to interpolate
					DataGridViewSelectedCellCollection selectedCells = dataGridView_crankMap.SelectedCells;
					if (selectedCells.Count < 2)
						return;

					int startX = selectedCells[0].ColumnIndex;
					int startY = selectedCells[0].RowIndex;
					int stopX = selectedCells[0].ColumnIndex;
					int stopY = selectedCells[0].RowIndex;
					for (var i = 1; i < selectedCells.Count; i++)
					{
						if (selectedCells[i].ColumnIndex < startX) startX = selectedCells[i].ColumnIndex;
						if (selectedCells[i].ColumnIndex > stopX) stopX = selectedCells[i].ColumnIndex;
						if (selectedCells[i].RowIndex < startY) startY = selectedCells[i].RowIndex;
						if (selectedCells[i].RowIndex > stopY) stopY = selectedCells[i].RowIndex;
					}

					CrankMap.Interpolate(startX, startY, stopX, stopY);

					dataGridView_crankMap.CellValueChanged -= DataGridView_crankMap_CellValueChanged;
					for (var x = startX; x <= stopX; x++)
					{
						for (var y = startY; y <= stopY; y++)
						{
							DataGridViewCell cell = dataGridView_crankMap[x, y];
							var value = CrankMap.GetMapValue(y, x);
							cell.Value = value.ToString();
						}
					}
					dataGridView_crankMap.CellValueChanged += DataGridView_crankMap_CellValueChanged;

					// Update cell colors
					CrankMap.UpdateMapColors(dataGridView_crankMap);

					Render3D();
					_tuneFileHandler.SetEdited();
					if (_btConnection.IsConnected())
						SendCrankMap();
					break;
				}

				case "toolStripMenuItem_crankMap_copyFromWarmup":
				{
					DataGridViewSelectedCellCollection selectedCells = dataGridView_crankMap.SelectedCells;
					dataGridView_crankMap.CellValueChanged -= DataGridView_crankMap_CellValueChanged;
					for (var i = 0; i < selectedCells.Count; i++)
					{
						var x = selectedCells[i].ColumnIndex;
						var y = selectedCells[i].RowIndex;

						CrankMap.SetMapValue(y, x, StartupMap.GetMapValue(y, x));

						DataGridViewCell cell = dataGridView_crankMap[x, y];
						var value = CrankMap.GetMapValue(y, x);
						cell.Value = value.ToString();
					}
					dataGridView_crankMap.CellValueChanged += DataGridView_crankMap_CellValueChanged;

					// Update cell colors
					CrankMap.UpdateMapColors(dataGridView_crankMap);

					Render3D();
					_tuneFileHandler.SetEdited();
					if (_btConnection.IsConnected())
						SendCrankMap();
					break;
				}

				case "toolStripMenuItem_crankMap_copyFromCrankHold":
				{
					DataGridViewSelectedCellCollection selectedCells = dataGridView_crankMap.SelectedCells;

					// Prepare the new values
					dataGridView_crankMap.CellValueChanged -= DataGridView_crankMap_CellValueChanged;
					for (var i = 0; i < selectedCells.Count; i++)
					{
						int x = selectedCells[i].ColumnIndex;
						int y = selectedCells[i].RowIndex;

						CrankMap.SetMapValue(y, x, CrankHoldMap.GetMapValue(y, x));

						DataGridViewCell cell = dataGridView_crankMap[x, y];
						int value = CrankMap.GetMapValue(y, x);
						cell.Value = value.ToString();
					}
					dataGridView_crankMap.CellValueChanged += DataGridView_crankMap_CellValueChanged;

					// Update cell colors
					CrankMap.UpdateMapColors(dataGridView_crankMap);

					Render3D();
					_tuneFileHandler.SetEdited();
					if (_btConnection.IsConnected())
						SendCrankMap();
					break;
				}
			}
		}
		#endregion
	}
}
