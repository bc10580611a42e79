#region USING_DIRECTIVES

using System;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Net.WebSockets;
using System.Resources;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

#endregion

// User-defined using statements
using MapInterface.Classes;

namespace MapInterface
{
	/// <summary>
	/// Main window of the lanvaNia application.
	/// </summary>
	public partial class Form1 : Form
	{
		#region PRIVATE_METHODS

		private void
		ContextMenuStrip_crankHoldMap_ItemClicked(
			object sender,
			ToolStripItemClickedEventArgs e
		)
		{
			switch ( e.ClickedItem.Name )
			{
				// Set selected cell values to an inputted value:
				case "toolStripMenuItem_crankHoldMap_setValue":
					var selectedCells = dataGridView_crankHoldMap.SelectedCells;
					var crankHoldOldValue = 0;

					if ( selectedCells.Count == 1 )
						crankHoldOldValue =
							CrankHoldMap.GetMapValue( selectedCells[ 0 ].RowIndex,
							                          selectedCells[ 0 ].ColumnIndex );

					var crankHoldMapValueEditor_set =
						new CellValueEditor( crankHoldOldValue,
						                     CrankHoldMap.GetMapMinAllowedValue(),
						                     CrankHoldMap.GetMapMaxAllowedValue(),
						                     false,
						                     "Set value",
						                     null )
						{
							StartPosition = FormStartPosition.Manual,
							Location = Cursor.Position,
							Size = new Size( 192, 115 )
						};

					var rs_crankHoldMapValueEditor_set = crankHoldMapValueEditor_set.ShowDialog();

					if ( rs_crankHoldMapValueEditor_set == DialogResult.OK )
					{
						var crankHoldNewValue = (int)crankHoldMapValueEditor_set.editedValue;

						dataGridView_crankHoldMap.CellValueChanged -=
							DataGridView_crankHoldMap_CellValueChanged;

						for ( var i = 0; i < selectedCells.Count; i++ )
						{
							CrankHoldMap.SetMapValue( selectedCells[ i ].RowIndex,
							                          selectedCells[ i ].ColumnIndex,
							                          crankHoldNewValue );
							selectedCells[ i ].Value = crankHoldNewValue;
						}

						dataGridView_crankHoldMap.CellValueChanged +=
							DataGridView_crankHoldMap_CellValueChanged;

						CrankHoldMap.UpdateMapColors( dataGridView_crankHoldMap );

						Render3D();

						_tuneFileHandler.SetEdited();

						if ( _btConnection.IsConnected() )
							SendCrankHoldMap();

					}

					break;

				// Change selected cell values by adding or subtracting a value:
				case "toolStripMenuItem_crankHoldMap_change":
					var crankHoldMapValueEditor_change =
						new CellValueEditor( 0.0,
						                     -255,
						                     255,
						                     false,
						                     "Change value",
						                     null )
						{
							StartPosition = FormStartPosition.Manual,
							Location = Cursor.Position,
							Size = new Size( 192, 115 )
						};

					var rs_crankHoldMapValueEditor_change = crankHoldMapValueEditor_change.ShowDialog();

					if ( rs_crankHoldMapValueEditor_change == DialogResult.OK )
					{
						var value = (int)crankHoldMapValueEditor_change.editedValue;

						dataGridView_crankHoldMap.CellValueChanged -=
							DataGridView_crankHoldMap_CellValueChanged;


						var selcells = dataGridView_crankHoldMap.SelectedCells;


						for ( var i = 0; i < selcells.Count; i++ )
						{
							var editedMapValue = CrankHoldMap.GetMapValue( selcells[ i ].RowIndex,
							                                               selcells[ i ].ColumnIndex ) + value;

							if ( editedMapValue < CrankHoldMap.GetMapMinAllowedValue() )
								editedMapValue = CrankHoldMap.GetMapMinAllowedValue();

							if ( editedMapValue > CrankHoldMap.GetMapMaxAllowedValue() )
								editedMapValue = CrankHoldMap.GetMapMaxAllowedValue();

							CrankHoldMap.SetMapValue( selcells[ i ].RowIndex,
							                          selcells[ i ].ColumnIndex,
							                          editedMapValue );

							selcells[ i ].Value = editedMapValue;
						}


						dataGridView_crankHoldMap.CellValueChanged +=
							DataGridView_crankHoldMap_CellValueChanged;

						CrankHoldMap.UpdateMapColors( dataGridView_crankHoldMap );

						Render3D();

						_tuneFileHandler.SetEdited();

						if ( _btConnection.IsConnected() )
							SendCrankHoldMap();

					}

					break;

				// Multiply selected cell values by multiply value:
				case "toolStripMenuItem_crankHoldMap_multiply":
					var crankHoldMapValueEditor_multiply =
						new CellValueEditor( 1.0,
						                     -1000,
						                     1000,
						                     true,
						                     "Multiply value",
						                     null )
						{
							StartPosition = FormStartPosition.Manual,
							Location = Cursor.Position,
							Size = new Size( 192, 115 )
						};

					var rs_crankHoldMapValueEditor_multiply = crankHoldMapValueEditor_multiply.ShowDialog();

					if ( rs_crankHoldMapValueEditor_multiply == DialogResult.OK )
					{
						var multiplyValue = crankHoldMapValueEditor_multiply.editedValue;

						dataGridView_crankHoldMap.CellValueChanged -=
							DataGridView_crankHoldMap_CellValueChanged;


						var selcells = dataGridView_crankHoldMap.SelectedCells;


						for ( var i = 0; i < selcells.Count; i++ )
						{

							var editedMapValue = (int)( CrankHoldMap.GetMapValue( selcells[ i ].RowIndex,
							                                                      selcells[ i ].ColumnIndex )
							                            * multiplyValue
							                            + 0.5 );

							if ( editedMapValue < CrankHoldMap.GetMapMinAllowedValue() )
								editedMapValue = CrankHoldMap.GetMapMinAllowedValue();

							if ( editedMapValue > CrankHoldMap.GetMapMaxAllowedValue() )
								editedMapValue = CrankHoldMap.GetMapMaxAllowedValue();

							CrankHoldMap.SetMapValue( selcells[ i ].RowIndex,
							                          selcells[ i ].ColumnIndex,
							                          editedMapValue );

							selcells[ i ].Value = editedMapValue;
						}


						dataGridView_crankHoldMap.CellValueChanged +=
							DataGridView_crankHoldMap_CellValueChanged;

						CrankHoldMap.UpdateMapColors( dataGridView_crankHoldMap );

						Render3D();

						_tuneFileHandler.SetEdited();

						if ( _btConnection.IsConnected() )
							SendCrankHoldMap();

					}

					break;

				// Reset all selected cell values to the default value:
				case "toolStripMenuItem_crankHoldMap_zero":
					dataGridView_crankHoldMap.CellValueChanged -=
						DataGridView_crankHoldMap_CellValueChanged;

					var selCells = dataGridView_crankHoldMap.SelectedCells;

					for ( var i = 0; i < selCells.Count; i++ )
					{
						CrankHoldMap.SetMapValue( selCells[ i ].RowIndex,
						                          selCells[ i ].ColumnIndex,
						                          100 );

						selCells[ i ].Value = 100;
					}

					dataGridView_crankHoldMap.CellValueChanged +=
						DataGridView_crankHoldMap_CellValueChanged;

					CrankHoldMap.UpdateMapColors( dataGridView_crankHoldMap );

					Render3D();

					_tuneFileHandler.SetEdited();

					if ( _btConnection.IsConnected() )
						SendCrankHoldMap();

					break;

				// Interpolate selected cells:
				case "toolStripMenuItem_crankHoldMap_interpolate":
					var interpolateSelectedCells = dataGridView_crankHoldMap.SelectedCells;

					if ( interpolateSelectedCells.Count < 2 )
						return;

					int minColumnIndex = interpolateSelectedCells[ 0 ].ColumnIndex;
					int minRowIndex = interpolateSelectedCells[ 0 ].RowIndex;

					int maxColumnIndex = interpolateSelectedCells[ 0 ].ColumnIndex;
					int maxRowIndex = interpolateSelectedCells[ 0 ].RowIndex;

					for ( var i = 1; i < interpolateSelectedCells.Count; i++ )
					{
						if ( interpolateSelectedCells[ i ].ColumnIndex < minColumnIndex )
							minColumnIndex = interpolateSelectedCells[ i ].ColumnIndex;

						if ( interpolateSelectedCells[ i ].ColumnIndex > maxColumnIndex )
							maxColumnIndex = interpolateSelectedCells[ i ].ColumnIndex;


						if ( interpolateSelectedCells[ i ].RowIndex < minRowIndex )
							minRowIndex = interpolateSelectedCells[ i ].RowIndex;

						if ( interpolateSelectedCells[ i ].RowIndex > maxRowIndex )
							maxRowIndex = interpolateSelectedCells[ i ].RowIndex;
					}

					CrankHoldMap.Interpolate( minColumnIndex,
					                          minRowIndex,
					                          maxColumnIndex,
					                          maxRowIndex );

					dataGridView_crankHoldMap.CellValueChanged -=
						DataGridView_crankHoldMap_CellValueChanged;

					for ( var i = minColumnIndex; i <= maxColumnIndex; i++ )
					{
						for ( var j = minRowIndex; j <= maxRowIndex; j++ )
						{
							dataGridView_crankHoldMap[ i,
							                           j
							               ].Value =
								CrankHoldMap.GetMapValue( j,
								                          i
								).ToString();
						}
					}

					dataGridView_crankHoldMap.CellValueChanged +=
						DataGridView_crankHoldMap_CellValueChanged;

					CrankHoldMap.UpdateMapColors( dataGridView_crankHoldMap );

					Render3D();

					_tuneFileHandler.SetEdited();

					if ( _btConnection.IsConnected() )
						SendCrankHoldMap();

					break;

				// Copy from warmup map to selected cells:
				case "toolStripMenuItem_crankHoldMap_copyFromWarmup":
					var selectedCellsCrankHold = dataGridView_crankHoldMap.SelectedCells;

					dataGridView_crankHoldMap.CellValueChanged -=
						DataGridView_crankHoldMap_CellValueChanged;

					for ( var i = 0; i < selectedCellsCrankHold.Count; i++ )
					{
						var columnIndex = selectedCellsCrankHold[ i ].ColumnIndex;
						var rowIndex = selectedCellsCrankHold[ i ].RowIndex;

						CrankHoldMap.SetMapValue(
							rowIndex,
							columnIndex,
							StartupMap.GetMapValue(
								rowIndex,
								columnIndex
							)
						);

						dataGridView_crankHoldMap[ columnIndex,
						                           rowIndex
						               ].Value =
							CrankHoldMap.GetMapValue(
								rowIndex,
								columnIndex
							).ToString();
					}

					dataGridView_crankHoldMap.CellValueChanged +=
						DataGridView_crankHoldMap_CellValueChanged;

					CrankHoldMap.UpdateMapColors( dataGridView_crankHoldMap );

					Render3D();

					_tuneFileHandler.SetEdited();

					if ( _btConnection.IsConnected() )
						SendCrankHoldMap();

					break;

				// Copy from crank map to selected cells:
				case "toolStripMenuItem_crankHoldMap_copyFromCrank":
					var selectedCellsCrankHold2 = dataGridView_crankHoldMap.SelectedCells;

					dataGridView_crankHoldMap.CellValueChanged -=
						DataGridView_crankHoldMap_CellValueChanged;

					for ( var i = 0; i < selectedCellsCrankHold2.Count; i++ )
					{
						var columnIndex = selectedCellsCrankHold2[ i ].ColumnIndex;
						var rowIndex = selectedCellsCrankHold2[ i ].RowIndex;

						CrankHoldMap.SetMapValue(
							rowIndex,
							columnIndex,
							CrankMap.GetMapValue(
								rowIndex,
								columnIndex
							)
						);

						dataGridView_crankHoldMap[ columnIndex,
						                           rowIndex
						               ].Value =
							CrankHoldMap.GetMapValue(
								rowIndex,
								columnIndex
							).ToString();
					}

					dataGridView_crankHoldMap.CellValueChanged +=
						DataGridView_crankHoldMap_CellValueChanged;

					CrankHoldMap.UpdateMapColors( dataGridView_crankHoldMap );

					Render3D();

					_tuneFileHandler.SetEdited();

					if ( _btConnection.IsConnected() )
						SendCrankHoldMap();

					break;
			}

		}

		private void DataGridView_startupHoldMap_CellMouseDown( object sender,
		                                                        DataGridViewCellMouseEventArgs e )
		{
			if ( e.ColumnIndex == -1 || e.RowIndex == -1 || e.Button != MouseButtons.Right )
				return;

			if ( !( ( sender as DataGridView )?[ e.ColumnIndex,
			                                     e.RowIndex ] is { } currentCell ) )
				return;

			if ( !currentCell.Selected )
			{
				currentCell.DataGridView.ClearSelection();
				currentCell.DataGridView.CurrentCell = currentCell;
				currentCell.Selected = true;
			}

			var pos = ( (DataGridView)sender ).PointToClient( Cursor.Position );

			contextMenuStrip_startupHoldTimes.Show( (DataGridView)sender,
			                                        pos );
		}

		private void ContextMenuStrip_startupHoldTimes_ItemClicked( object sender,
		                                                            ToolStripItemClickedEventArgs e )
		{
			switch ( e.ClickedItem.Name )
			{
				// Set selected cell values to an inputted value:
				case "toolStripMenuItem_startupHoldTimes_setValue":
					var selectedCells = dataGridView_startupHoldMap.SelectedCells;
					var startupHoldTimesOldValue = 0;

					if ( selectedCells.Count == 1 )
						startupHoldTimesOldValue = StartupMap.GetStartupHoldMapValue( selectedCells[ 0 ].RowIndex );

					var startupHoldTimesValueEditor_set =
						new CellValueEditor( startupHoldTimesOldValue,
						                     StartupMap.GetStartupHoldMapMinAllowedValue(),
						                     StartupMap.GetStartupHoldMapMaxAllowedValue(),
						                     false,
						                     "Set value",
						                     null )
						{
							StartPosition = FormStartPosition.Manual,
							Location = Cursor.Position,
							Size = new Size( 192, 115 )
						};

					var rs_crankHoldMapValueEditor_set = startupHoldTimesValueEditor_set.ShowDialog();

					if ( rs_crankHoldMapValueEditor_set == DialogResult.OK )
					{
						var startupHoldTimesNewValue = (int)startupHoldTimesValueEditor_set.editedValue;

						dataGridView_startupHoldMap.CellValueChanged -=
							DataGridView_startupHoldMap_CellValueChanged;

						for ( var i = 0; i < selectedCells.Count; i++ )
						{
							StartupMap.SetStartupHoldMapValue( selectedCells[ i ].RowIndex,
							                                   startupHoldTimesNewValue );
							selectedCells[ i ].Value = startupHoldTimesNewValue;
						}

						dataGridView_startupHoldMap.CellValueChanged +=
							DataGridView_startupHoldMap_CellValueChanged;

						StartupMap.UpdateStartupHoldMapColors( dataGridView_startupHoldMap );

						_tuneFileHandler.SetEdited();

						if ( _btConnection.IsConnected() )
							SendStartupHoldMap();

					}

					break;

				// Change selected cell values by adding or subtracting a value:
				case "toolStripMenuItem_startupHoldTimes_change":
					var startupHoldTimesValueEditor_change =
						new CellValueEditor( 0.0,
						                     -255,
						                     255,
						                     false,
						                     "Change value",
						                     null )
						{
							StartPosition = FormStartPosition.Manual,
							Location = Cursor.Position,
							Size = new Size( 192, 115 )
						};

					var rs_startupHoldTimesValueEditor_change = startupHoldTimesValueEditor_change.ShowDialog();

					if ( rs_startupHoldTimesValueEditor_change == DialogResult.OK )
					{
						var value = (int)startupHoldTimesValueEditor_change.editedValue;

						dataGridView_startupHoldMap.CellValueChanged -=
							DataGridView_startupHoldMap_CellValueChanged;


						var selcells = dataGridView_startupHoldMap.SelectedCells;


						for ( var i = 0; i < selcells.Count; i++ )
						{
							var editedMapValue =
								StartupMap.GetStartupHoldMapValue(
									selcells[ i ].RowIndex ) + value;

							if ( editedMapValue < StartupMap.GetStartupHoldMapMinAllowedValue() )
								editedMapValue = StartupMap.GetStartupHoldMapMinAllowedValue();

							if ( editedMapValue > StartupMap.GetStartupHoldMapMaxAllowedValue() )
								editedMapValue = StartupMap.GetStartupHoldMapMaxAllowedValue();

							StartupMap.SetStartupHoldMapValue( selcells[ i ].RowIndex,
							                                   editedMapValue );

							selcells[ i ].Value = editedMapValue;
						}


						dataGridView_startupHoldMap.CellValueChanged +=
							DataGridView_startupHoldMap_CellValueChanged;

						StartupMap.UpdateStartupHoldMapColors( dataGridView_startupHoldMap );

						_tuneFileHandler.SetEdited();

						if ( _btConnection.IsConnected() )
							SendStartupHoldMap();

					}

					break;

				// Multiply selected cell values by multiply value:
				case "toolStripMenuItem_startupHoldTimes_multiply":
					var startupHoldTimesValueEditor_multiply =
						new CellValueEditor( 1.0,
						                     -1000,
						                     1000,
						                     true,
						                     "Multiply value",
						                     null )
						{
							StartPosition = FormStartPosition.Manual,
							Location = Cursor.Position,
							Size = new Size( 192, 115 )
						};

					var rs_crankHoldMapValueEditor_multiply = startupHoldTimesValueEditor_multiply.ShowDialog();

					if ( rs_crankHoldMapValueEditor_multiply == DialogResult.OK )
					{
						var multiplyValue = startupHoldTimesValueEditor_multiply.editedValue;

						dataGridView_startupHoldMap.CellValueChanged -=
							DataGridView_startupHoldMap_CellValueChanged;


						var selcells = dataGridView_startupHoldMap.SelectedCells;


						for ( var i = 0; i < selcells.Count; i++ )
						{
							var editedMapValue = (int)( StartupMap.GetStartupHoldMapValue(
								                            selcells[ i ].RowIndex ) * multiplyValue + 0.5 );

							if ( editedMapValue < StartupMap.GetStartupHoldMapMinAllowedValue() )
								editedMapValue = StartupMap.GetStartupHoldMapMinAllowedValue();

							if ( editedMapValue > StartupMap.GetStartupHoldMapMaxAllowedValue() )
								editedMapValue = StartupMap.GetStartupHoldMapMaxAllowedValue();

							StartupMap.SetStartupHoldMapValue( selcells[ i ].RowIndex,
							                                   editedMapValue );

							selcells[ i ].Value = editedMapValue;
						}


						dataGridView_startupHoldMap.CellValueChanged +=
							DataGridView_startupHoldMap_CellValueChanged;

						StartupMap.UpdateStartupHoldMapColors( dataGridView_startupHoldMap );

						_tuneFileHandler.SetEdited();

						if ( _btConnection.IsConnected() )
							SendStartupHoldMap();
					}

					break;

				// Reset all selected cell values to the default hold times:
				case "toolStripMenuItem_startupHoldTimes_zero":
					dataGridView_startupHoldMap.CellValueChanged -=
						DataGridView_startupHoldMap_CellValueChanged;

					var selCells = dataGridView_startupHoldMap.SelectedCells;

					for ( var i = 0; i < selCells.Count; i++ )
					{
						StartupMap.SetStartupHoldMapValue( selCells[ i ].RowIndex,
						                                   MapInterface.Classes.Settings._HOLD_TIMES[
							                                   selCells[ i ].RowIndex ] );

						selCells[ i ].Value = MapInterface.Classes.Settings._HOLD_TIMES[ selCells[ i ].RowIndex ];
					}

					dataGridView_startupHoldMap.CellValueChanged +=
						DataGridView_startupHoldMap_CellValueChanged;

					StartupMap.UpdateStartupHoldMapColors( dataGridView_startupHoldMap );

					_tuneFileHandler.SetEdited();

					if ( _btConnection.IsConnected() )
						SendStartupHoldMap();

					break;

				// Interpolate selected cells:
				case "toolStripMenuItem_startupHoldTimes_interpolate":
					var interpolateSelectedCells = dataGridView_startupHoldMap.SelectedCells;

					if ( interpolateSelectedCells.Count < 2 )
						return;

					int minRowIndex = interpolateSelectedCells[ 0 ].RowIndex;

					int maxRowIndex = interpolateSelectedCells[ 0 ].RowIndex;

					for ( var i = 1; i < interpolateSelectedCells.Count; i++ )
					{
						if ( interpolateSelectedCells[ i ].RowIndex < minRowIndex )
							minRowIndex = interpolateSelectedCells[ i ].RowIndex;

						if ( interpolateSelectedCells[ i ].RowIndex > maxRowIndex )
							maxRowIndex = interpolateSelectedCells[ i ].RowIndex;
					}

					StartupMap.InterpolateHoldTimes( minRowIndex,
					                                 maxRowIndex );

					dataGridView_startupHoldMap.CellValueChanged -=
						DataGridView_startupHoldMap_CellValueChanged;

					for ( var i = minRowIndex; i <= maxRowIndex; i++ )
						dataGridView_startupHoldMap[ 0,
						                             i
						             ].Value =
							StartupMap.GetStartupHoldMapValue( i ).ToString();


					dataGridView_startupHoldMap.CellValueChanged +=
						DataGridView_startupHoldMap_CellValueChanged;

					StartupMap.UpdateStartupHoldMapColors( dataGridView_startupHoldMap );

					_tuneFileHandler.SetEdited();

					if ( _btConnection.IsConnected() )
						SendStartupHoldMap();

					break;
			}
		}

		private void DataGridView_startupDecayMap_CellMouseDown( object sender,
		                                                         DataGridViewCellMouseEventArgs e )
		{
			if ( e.ColumnIndex == -1 || e.RowIndex == -1 || e.Button != MouseButtons.Right )
				return;

			if ( !( ( sender as DataGridView )?[ e.ColumnIndex,
			                                     e.RowIndex ] is { } currentCell ) )
				return;

			if ( !currentCell.Selected )
			{
				currentCell.DataGridView.ClearSelection();
				currentCell.DataGridView.CurrentCell = currentCell;
				currentCell.Selected = true;
			}

			var pos = ( (DataGridView)sender ).PointToClient( Cursor.Position );

			contextMenuStrip_startupDecayTimes.Show( (DataGridView)sender,
			                                         pos );
		}

		private void ContextMenuStrip_startupDecayTimes_ItemClicked( object sender,
		                                                             ToolStripItemClickedEventArgs e )
		{
			switch ( e.ClickedItem.Name )
			{
				// Set selected cell values to an inputted value:
				case "toolStripMenuItem_startupDecayTimes_setValue":
					var selectedCells = dataGridView_startupDecayMap.SelectedCells;
					var startupDecayTimesOldValue = 0;

					if ( selectedCells.Count == 1 )
						startupDecayTimesOldValue = StartupMap.GetStartupDecayMapValue( selectedCells[ 0 ].RowIndex );

					var startupDecayTimesValueEditor_set =
						new CellValueEditor( startupDecayTimesOldValue,
						                     StartupMap.GetStartupDecayMapMinAllowedValue(),
						                     StartupMap.GetStartupDecayMapMaxAllowedValue(),
						                     false,
						                     "Set value",
						                     null )
						{
							StartPosition = FormStartPosition.Manual,
							Location = Cursor.Position,
							Size = new Size( 192, 115 )
						};

					var rs_crankHoldMapValueEditor_set = startupDecayTimesValueEditor_set.ShowDialog();

					if ( rs_crankHoldMapValueEditor_set == DialogResult.OK )
					{
						var startupDecayTimesNewValue = (int)startupDecayTimesValueEditor_set.editedValue;

						dataGridView_startupDecayMap.CellValueChanged -=
							DataGridView_startupDecayMap_CellValueChanged;

						for ( var i = 0; i < selectedCells.Count; i++ )
						{
							StartupMap.SetStartupDecayMapValue( selectedCells[ i ].RowIndex,
							                                    startupDecayTimesNewValue );
							selectedCells[ i ].Value = startupDecayTimesNewValue;
						}

						dataGridView_startupDecayMap.CellValueChanged +=
							DataGridView_startupDecayMap_CellValueChanged;

						StartupMap.UpdateStartupDecayMapColors( dataGridView_startupDecayMap );

						_tuneFileHandler.SetEdited();

						if ( _btConnection.IsConnected() )
							SendStartupDecayMap();

					}

					break;

				// Change selected cell values by adding or subtracting a value:
				case "toolStripMenuItem_startupDecayTimes_change":
					var startupDecayTimesValueEditor_change =
						new CellValueEditor( 0.0,
						                     -255,
						                     255,
						                     false,
						                     "Change value",
						                     null )
						{
							StartPosition = FormStartPosition.Manual,
							Location = Cursor.Position,
							Size = new Size( 192, 115 )
						};

					var rs_startupDecayTimesValueEditor_change = startupDecayTimesValueEditor_change.ShowDialog();

					if ( rs_startupDecayTimesValueEditor_change == DialogResult.OK )
					{
						var value = (int)startupDecayTimesValueEditor_change.editedValue;

						dataGridView_startupDecayMap.CellValueChanged -=
							DataGridView_startupDecayMap_CellValueChanged;


						var selcells = dataGridView_startupDecayMap.SelectedCells;


						for ( var i = 0; i < selcells.Count; i++ )
						{
							var editedMapValue =
								StartupMap.GetStartupDecayMapValue(
									selcells[ i ].RowIndex ) + value;

							if ( editedMapValue < StartupMap.GetStartupDecayMapMinAllowedValue() )
								editedMapValue = StartupMap.GetStartupDecayMapMinAllowedValue();

							if ( editedMapValue > StartupMap.GetStartupDecayMapMaxAllowedValue() )
								editedMapValue = StartupMap.GetStartupDecayMapMaxAllowedValue();

							StartupMap.SetStartupDecayMapValue( selcells[ i ].RowIndex,
							                                    editedMapValue );

							selcells[ i ].Value = editedMapValue;
						}


						dataGridView_startupDecayMap.CellValueChanged +=
							DataGridView_startupDecayMap_CellValueChanged;

						StartupMap.UpdateStartupDecayMapColors( dataGridView_startupDecayMap );

						_tuneFileHandler.SetEdited();

						if ( _btConnection.IsConnected() )
							SendStartupDecayMap();

					}

					break;

				// Multiply selected cell values by multiply value:
				case "toolStripMenuItem_startupDecayTimes_multiply":
					var startupDecayTimesValueEditor_multiply =
						new CellValueEditor( 1.0,
						                     -1000,
						                     1000,
						                     true,
						                     "Multiply value",
						                     null )
						{
							StartPosition = FormStartPosition.Manual,
							Location = Cursor.Position,
							Size = new Size( 192, 115 )
						};

					var rs_crankHoldMapValueEditor_multiply = startupDecayTimesValueEditor_multiply.ShowDialog();

					if ( rs_crankHoldMapValueEditor_multiply == DialogResult.OK )
					{
						var multiplyValue = startupDecayTimesValueEditor_multiply.editedValue;

						dataGridView_startupDecayMap.CellValueChanged -=
							DataGridView_startupDecayMap_CellValueChanged;


						var selcells = dataGridView_startupDecayMap.SelectedCells;


						for ( var i = 0; i < selcells.Count; i++ )
						{
							var editedMapValue = (int)( StartupMap.GetStartupDecayMapValue(
								                            selcells[ i ].RowIndex ) * multiplyValue + 0.5 );

							if ( editedMapValue < StartupMap.GetStartupDecayMapMinAllowedValue() )
								editedMapValue = StartupMap.GetStartupDecayMapMinAllowedValue();

							if ( editedMapValue > StartupMap.GetStartupDecayMapMaxAllowedValue() )
								editedMapValue = StartupMap.GetStartupDecayMapMaxAllowedValue();

							StartupMap.SetStartupDecayMapValue( selcells[ i ].RowIndex,
							                                    editedMapValue );

							selcells[ i ].Value = editedMapValue;
						}


						dataGridView_startupDecayMap.CellValueChanged +=
							DataGridView_startupDecayMap_CellValueChanged;

						StartupMap.UpdateStartupDecayMapColors( dataGridView_startupDecayMap );

						_tuneFileHandler.SetEdited();

						if ( _btConnection.IsConnected() )
							SendStartupDecayMap();
					}

					break;

				// Reset all selected cell values to the default decay times:
				case "toolStripMenuItem_startupDecayTimes_zero":
					dataGridView_startupDecayMap.CellValueChanged -=
						DataGridView_startupDecayMap_CellValueChanged;

					var selCells = dataGridView_startupDecayMap.SelectedCells;

					for ( var i = 0; i < selCells.Count; i++ )
					{
						StartupMap.SetStartupDecayMapValue( selCells[ i ].RowIndex,
						                                    MapInterface.Classes.Settings._DECAY_TIMES[
							                                    selCells[ i ].RowIndex ] );

						selCells[ i ].Value = MapInterface.Classes.Settings._DECAY_TIMES[ selCells[ i ].RowIndex ];
					}

					dataGridView_startupDecayMap.CellValueChanged +=
						DataGridView_startupDecayMap_CellValueChanged;

					StartupMap.UpdateStartupDecayMapColors( dataGridView_startupDecayMap );

					_tuneFileHandler.SetEdited();

					if ( _btConnection.IsConnected() )
						SendStartupDecayMap();

					break;

				// Interpolate selected cells:
				case "toolStripMenuItem_startupDecayTimes_interpolate":
					var interpolateSelectedCells = dataGridView_startupDecayMap.SelectedCells;

					if ( interpolateSelectedCells.Count < 2 )
						return;

					int minRowIndex = interpolateSelectedCells[ 0 ].RowIndex;

					int maxRowIndex = interpolateSelectedCells[ 0 ].RowIndex;

					for ( var i = 1; i < interpolateSelectedCells.Count; i++ )
					{
						if ( interpolateSelectedCells[ i ].RowIndex < minRowIndex )
							minRowIndex = interpolateSelectedCells[ i ].RowIndex;

						if ( interpolateSelectedCells[ i ].RowIndex > maxRowIndex )
							maxRowIndex = interpolateSelectedCells[ i ].RowIndex;
					}

					StartupMap.InterpolateDecayTimes( minRowIndex,
					                                  maxRowIndex );

					dataGridView_startupDecayMap.CellValueChanged -=
						DataGridView_startupDecayMap_CellValueChanged;

					for ( var i = minRowIndex; i <= maxRowIndex; i++ )
						dataGridView_startupDecayMap[ 0,
						                              i
						              ].Value =
							StartupMap.GetStartupDecayMapValue( i ).ToString();


					dataGridView_startupDecayMap.CellValueChanged +=
						DataGridView_startupDecayMap_CellValueChanged;

					StartupMap.UpdateStartupDecayMapColors( dataGridView_startupDecayMap );

					_tuneFileHandler.SetEdited();

					if ( _btConnection.IsConnected() )
						SendStartupDecayMap();

					break;
			}
		}

		private void button_log_settings_Click( object sender,
		                                        EventArgs e )
		{
			_targetSettingsTab = nameof( tabPage_log );

			SettingsToolStripMenuItem_Click( this,
			                                 EventArgs.Empty );
		}

		private void panelLog_Paint( object sender,
		                             PaintEventArgs e )
		{
			_log.RenderLog( sender as Panel,
			                e.Graphics );

			panel_log_searchBar.Invalidate();
		}

		private void panelScatter_Paint( object sender,
		                                 PaintEventArgs e )
		{
			_log.RenderLogScatter( sender as Panel,
			                       e.Graphics,
			                       _redrawScatterLog );

			_redrawScatterLog = false;
		}

		private void SetLogValuesToDataChannels()
		{
			if ( !_btConnection.IsConnected() && _log.GetLogLength() >= 2 )
			{
				var data = _log.GetCurrentData();

				for ( var i = 0; i < 22; i++ )
				{
					DataChannels[ i ].SetValueRaw( data.ElementAt( i ) );
				}
			}
		}

		private void panelLog_SizeChanged( object sender,
		                                   EventArgs e )
		{
			_log.UpdateLogIndices( _panelLog );

			_panelLog.Invalidate();
		}

		private void panelScatter_SizeChanged( object sender,
		                                       EventArgs e )
		{
			_redrawScatterLog = true;

			_panelScatter.Invalidate();
		}

		#endregion PRIVATE_METHODS
	}
}
