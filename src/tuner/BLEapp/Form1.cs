using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using Windows.Storage.Streams;
using Windows.Devices.Bluetooth;
using Windows.Devices.Enumeration;
using System.Windows.Forms.DataVisualization.Charting;

using MapInterface.Classes;


namespace MapInterface
{
	public partial class Form1 : Form
	{
		#region Menu functions

		#region Comp Map Ethanol context menu
		private void ContextMenuStrip_compMapEthanol_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			string item_name = e.ClickedItem.Name;

			switch (item_name)
			{
				case "toolStripMenuItem_compMapEthanol_setValue":

					DataGridViewSelectedCellCollection dataSelectedCells = dataGridView_compMapEthanol.SelectedCells;
					int origValue = 0;
					if (dataSelectedCells.Count == 1) origValue = CompMapEthanol.GetMapValue(dataSelectedCells[0].ColumnIndex);

					CellValueEditor cellValueEditor = new CellValueEditor(origValue, CompMapEthanol.GetMapMinAllowedValue(), CompMapEthanol.GetMapMaxAllowedValue(), false, "Set value")
					{
						StartPosition = FormStartPosition.Manual,
						Location = Cursor.Position,
						Size = new Size(192, 115)
					};
					if (cellValueEditor.ShowDialog() == DialogResult.OK)
					{
						int editedValue = (int)cellValueEditor.editedValue;
						dataGridView_compMapEthanol.CellValueChanged -= new DataGridViewCellEventHandler(DataGridView_compMapEthanol_CellValueChanged);
						for (int i = 0; i < dataSelectedCells.Count; ++i)
						{
							CompMapEthanol.SetMapValue(dataSelectedCells[i].ColumnIndex, editedValue, null);
							dataSelectedCells[i].Value = editedValue;
						}
						dataGridView_compMapEthanol.CellValueChanged += new DataGridViewCellEventHandler(DataGridView_compMapEthanol_CellValueChanged);
						CompMapEthanol.UpdateColors(dataGridView_compMapEthanol);

						_tuneFileHandler.SetEdited();
						if (_btConnection.IsConnected()) SendCompMapEthanol();
					}
					break;

				case "toolStripMenuItem_compMapEthanol_change":
					CellValueEditor cellValueEditor2 = new CellValueEditor(0, -255, 255, false, "Change value")
					{
						StartPosition = FormStartPosition.Manual,
						Location = Cursor.Position,
						Size = new Size(192, 115)
					};
					if (cellValueEditor2.ShowDialog() == DialogResult.OK)
					{
						int change = (int)cellValueEditor2.editedValue;
						dataGridView_compMapEthanol.CellValueChanged -= new DataGridViewCellEventHandler(DataGridView_compMapEthanol_CellValueChanged);
						DataGridViewSelectedCellCollection dataSelectedCells_change = dataGridView_compMapEthanol.SelectedCells;
						for (int i = 0; i < dataSelectedCells_change.Count; ++i)
						{
							int newValue = CompMapEthanol.GetMapValue(dataSelectedCells_change[i].ColumnIndex) + change;
							if (newValue < CompMapEthanol.GetMapMinAllowedValue()) newValue = CompMapEthanol.GetMapMinAllowedValue();
							if (newValue > CompMapEthanol.GetMapMaxAllowedValue()) newValue = CompMapEthanol.GetMapMaxAllowedValue();
							CompMapEthanol.SetMapValue(dataSelectedCells_change[i].ColumnIndex, newValue, null);
							dataSelectedCells_change[i].Value = newValue;
						}
						dataGridView_compMapEthanol.CellValueChanged += new DataGridViewCellEventHandler(DataGridView_compMapEthanol_CellValueChanged);
						CompMapEthanol.UpdateColors(dataGridView_compMapEthanol);

						_tuneFileHandler.SetEdited();
						if (_btConnection.IsConnected()) SendCompMapEthanol();
					}
					break;

				case "toolStripMenuItem_compMapEthanol_multiply":
					CellValueEditor cellValueEditor3 = new CellValueEditor(1, -1000, 1000, true, "Multiply value")
					{
						StartPosition = FormStartPosition.Manual,
						Location = Cursor.Position,
						Size = new Size(192, 115)
					};
					if (cellValueEditor3.ShowDialog() == DialogResult.OK)
					{
						double multiplier = cellValueEditor3.editedValue;
						dataGridView_compMapEthanol.CellValueChanged -= new DataGridViewCellEventHandler(DataGridView_compMapEthanol_CellValueChanged);
						DataGridViewSelectedCellCollection dataSelectedCells_multiply = dataGridView_compMapEthanol.SelectedCells;
						for (int i = 0; i < dataSelectedCells_multiply.Count; ++i)
						{
							int newValue = (int)(CompMapEthanol.GetMapValue(dataSelectedCells_multiply[i].ColumnIndex) * multiplier + 0.5);
							if (newValue < CompMapEthanol.GetMapMinAllowedValue()) newValue = CompMapEthanol.GetMapMinAllowedValue();
							if (newValue > CompMapEthanol.GetMapMaxAllowedValue()) newValue = CompMapEthanol.GetMapMaxAllowedValue();
							CompMapEthanol.SetMapValue(dataSelectedCells_multiply[i].ColumnIndex, newValue, null);
							dataSelectedCells_multiply[i].Value = newValue;
						}
						dataGridView_compMapEthanol.CellValueChanged += new DataGridViewCellEventHandler(DataGridView_compMapEthanol_CellValueChanged);
						CompMapEthanol.UpdateColors(dataGridView_compMapEthanol);

						_tuneFileHandler.SetEdited();
						if (_btConnection.IsConnected()) SendCompMapEthanol();
					}
					break;

				case "toolStripMenuItem_compMapEthanol_zero":
					dataGridView_compMapEthanol.CellValueChanged -= new DataGridViewCellEventHandler(DataGridView_compMapEthanol_CellValueChanged);
					DataGridViewSelectedCellCollection dataSelectedCells_2 = dataGridView_compMapEthanol.SelectedCells;
					for (int i = 0; i < dataSelectedCells_2.Count; ++i)
					{
						CompMapEthanol.SetMapValue(dataSelectedCells_2[i].ColumnIndex, 100, null);
						dataSelectedCells_2[i].Value = 100;
					}
					dataGridView_compMapEthanol.CellValueChanged += new DataGridViewCellEventHandler(DataGridView_compMapEthanol_CellValueChanged);
					CompMapEthanol.UpdateColors(dataGridView_compMapEthanol);

					_tuneFileHandler.SetEdited();
					if (_btConnection.IsConnected()) SendCompMapEthanol();
					break;

				case "toolStripMenuItem_compMapEthanol_interpolate":
					DataGridViewSelectedCellCollection dataSelectedCells_3 = dataGridView_compMapEthanol.SelectedCells;
					if (dataSelectedCells_3.Count >= 2)
					{
						int selMin = dataSelectedCells_3[0].ColumnIndex;
						int selMax = dataSelectedCells_3[0].ColumnIndex;
						for (int i = 1; i < dataSelectedCells_3.Count; ++i)
						{
							if (dataSelectedCells_3[i].ColumnIndex < selMin) selMin = dataSelectedCells_3[i].ColumnIndex;
							if (dataSelectedCells_3[i].ColumnIndex > selMax) selMax = dataSelectedCells_3[i].ColumnIndex;
						}
						CompMapEthanol.Interpolate(selMin, selMax);

						dataGridView_compMapEthanol.CellValueChanged -= new DataGridViewCellEventHandler(DataGridView_compMapEthanol_CellValueChanged);
						for (int i = selMin; i <= selMax; ++i)
						{
							dataGridView_compMapEthanol[i, 0].Value = CompMapEthanol.GetMapValue(i).ToString();
						}
						dataGridView_compMapEthanol.CellValueChanged += new DataGridViewCellEventHandler(DataGridView_compMapEthanol_CellValueChanged);
						CompMapEthanol.UpdateColors(dataGridView_compMapEthanol);

						_tuneFileHandler.SetEdited();
						if (_btConnection.IsConnected()) SendCompMapEthanol();
					}
					break;

				default:
					break;
			}
		}
		#endregion
		#endregion

		#region 3D view
		private void DataGridView_fuelMap_SelectionChanged(object sender, EventArgs e) { Render3D(); }
		
		private void PictureBox_3d_MouseDown(object sender, MouseEventArgs e)
		{
			switch (e.Button)
			{
				case MouseButtons.Left: _engine3D.BeginMouseRotation(e.Location); break;
				case MouseButtons.Right:
					_engine3D.ResetView();
					Render3D();
					break;
			}
		}

		private void PictureBox_3d_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left) return;
			_engine3D.EndMouseRotation();

			Render3D();
		}

		private void PictureBox_3d_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left || !_engine3D.MouseRotateActive()) return;
			_engine3D.UpdateMouseRotation(e.Location);

			Render3D();
		}
		private void PictureBox_3d_SizeChanged(object sender, EventArgs e) { Render3D(); }

		private void Render3D()
		{
			if (_engine3D == null) return;

			if (_3d_render_thread == null)
			{
				_3d_render_thread = new Thread(ThreadRender);
				_3d_render_thread.Start();
			}
			else if (_3d_render_thread.ThreadState == System.Threading.ThreadState.Stopped)
			{
				_3d_render_thread = new Thread(ThreadRender);
				_3d_render_thread.Start();
			}
		}

		private void ThreadRender()
		{
			if (radioButton_fuelMap.Checked) _3d_bitmap = _engine3D.RenderView(FuelMap, dataGridView_fuelMap.SelectedCells);
			else if (radioButton_startupMap.Checked) _3d_bitmap = _engine3D.RenderView(StartupMap, dataGridView_startupMap.SelectedCells);
			else if (radioButton_crankMap.Checked) _3d_bitmap = _engine3D.RenderView(CrankMap, dataGridView_crankMap.SelectedCells);
			else if (radioButton_crankHoldMap.Checked) _3d_bitmap = _engine3D.RenderView(CrankHoldMap, dataGridView_crankHoldMap.SelectedCells);
			else _3d_bitmap = _engine3D.RenderView(FuelMap, dataGridView_fuelMap.SelectedCells);

			pictureBox_3d.Invalidate();
		}

		private void pictureBox_3d_Paint(object sender, PaintEventArgs e)
		{
			((PictureBox)sender).BackgroundImage = _3d_bitmap;
		}
		#endregion

		#region Data visual
		private void RenderDataVisualSlots(bool redraw)
		{
			if (redraw)
			{
				for (int i = 0; i < DataVisualSlots.Count(); ++i)
				{
					DataVisualSlot _DataVisualSlot = DataVisualSlots[i];
					if (_DataVisualSlot == null) continue;
					DataChannel _DataChannel = _DataVisualSlot.GetDataChannel();
					if (_DataChannel == null) continue;
					Gauge _Gauge = _DataChannel.GetGauge();
					if (_Gauge != null) _Gauge.forceRedraw = true;
				}
			}

			pictureBox_gauge_1.Invalidate();
			pictureBox_gauge_2.Invalidate();
			pictureBox_gauge_3.Invalidate();
			pictureBox_gauge_4.Invalidate();
			pictureBox_gauge_5.Invalidate();
			pictureBox_gauge_6.Invalidate();
			pictureBox_gauge_7.Invalidate();
		}
		#endregion

		#region Status
		private void UpdateInjectorActivity()
		{
			byte injectorActivity = (byte)DataChannels[(int)Settings.eDataChannels.INJ_ACTIVITY].GetValueRaw(true);

			if (!this.IsHandleCreated) return;
			tabControl_data.Invoke(new EventHandler(delegate
			{
				if (tabControl_data.SelectedTab != tabPage_status) return;

				for (int i = 0; i < 8; ++i)
				{
					string pictureboxName = string.Format("pictureBox_inj_status_{0}", i.ToString());
					PictureBox indicatorPB = (PictureBox)groupBox_injActivity.Controls[pictureboxName];
					if (IsBitSet(injectorActivity, i)) indicatorPB.BackColor = Settings.IndicatorLight_color_active;
					else indicatorPB.BackColor = Settings.IndicatorLight_color_inactive;
				}
			}));
		}
		private void ResetInjectorActivity()
		{
			DataChannels[(int)Settings.eDataChannels.INJ_ACTIVITY].SetValueRaw(0);

			for (int i = 0; i < 8; ++i)
			{
				string pictureboxName = string.Format("pictureBox_inj_status_{0}", i.ToString());
				PictureBox indicatorPB = (PictureBox)groupBox_injActivity.Controls[pictureboxName];
				indicatorPB.BackColor = Settings.IndicatorLight_color_inactive;
			}
		}

		private void UpdateAdditionalFlags()
		{
			byte additionalFlags = (byte)DataChannels[(int)Settings.eDataChannels.ADD_FLAGS].GetValueRaw(true);

			pictureBox_ethanol_sensor_locked.Invoke(new EventHandler(delegate
			{
				if (IsBitSet(additionalFlags, 1)) pictureBox_ethanol_sensor_locked.BackColor = Settings.IndicatorLight_color_active;
				else pictureBox_ethanol_sensor_locked.BackColor = Settings.IndicatorLight_color_inactive;
			}));

			pictureBox_startupActive.Invoke(new EventHandler(delegate
			{
				if (IsBitSet(additionalFlags, 0)) pictureBox_startupActive.BackColor = Settings.IndicatorLight_color_active;
				else pictureBox_startupActive.BackColor = Settings.IndicatorLight_color_inactive;
			}));
		}
		private void ResetAdditionalFlags()
		{
			DataChannels[(int)Settings.eDataChannels.ADD_FLAGS].SetValueRaw(0);
			pictureBox_ethanol_sensor_locked.BackColor = Settings.IndicatorLight_color_inactive;
			pictureBox_startupActive.BackColor = Settings.IndicatorLight_color_inactive;
		}

		private void UpdateStartupInformation()
		{
			byte addflags = (byte)DataChannels[(int)Settings.eDataChannels.ADD_FLAGS].GetValueRaw(true);
			byte phase = (byte)DataChannels[(int)Settings.eDataChannels.STARTUP_PHASE].GetValueRaw(true);
			byte holdTime = (byte)DataChannels[(int)Settings.eDataChannels.WARMUP_HOLD].GetValueRaw(true);
			byte decayTime = (byte)DataChannels[(int)Settings.eDataChannels.WARMUP_DECAY].GetValueRaw(true);
			sbyte temperature = (sbyte)DataChannels[(int)Settings.eDataChannels.STARTUP_TEMP].GetValueRaw(true);
			byte addition = (byte)DataChannels[(int)Settings.eDataChannels.MAP_ADDITION].GetValueRaw(true);
			byte crankPulses = (byte)DataChannels[(int)Settings.eDataChannels.CRANK_PULSE_COUNT].GetValueRaw(true);
			byte crankHoldPulses = (byte)DataChannels[(int)Settings.eDataChannels.CRANK_HOLD_PULSE_COUNT].GetValueRaw(true);

			if (!this.IsHandleCreated) return;

			pictureBox_startupActive.Invoke(new EventHandler(delegate
			{
				pictureBox_startupActive.BackColor = IsBitSet(addflags, 0) ? Settings.IndicatorLight_color_active : Settings.IndicatorLight_color_inactive;
			}));

			textBox_startupPhase.Invoke(new EventHandler(delegate
			{
				switch (phase)
				{
					case 0: textBox_startupPhase.Text = "WAITING"; break;
					case 1: textBox_startupPhase.Text = "CRANK"; break;
					case 2: textBox_startupPhase.Text = "CRANK HOLD"; break;
					case 3: textBox_startupPhase.Text = "WARMUP HOLD"; break;
					case 4: textBox_startupPhase.Text = "WARMUP DECAY"; break;
					case 5: textBox_startupPhase.Text = "RUN"; break;
					case 6: textBox_startupPhase.Text = "DONE"; break;
					default: break;
				}
			}));

			textBox_startupHold.Invoke(new EventHandler(delegate
			{
				textBox_startupHold.Text = holdTime.ToString();
			}));

			textBox_startupDecay.Invoke(new EventHandler(delegate
			{
				textBox_startupDecay.Text = decayTime.ToString();
			}));

			textBox_startupTemperature.Invoke(new EventHandler(delegate
			{
				if (SettingsRuntime.UseCelsius) textBox_startupTemperature.Text = temperature.ToString("+#;-#;0");
				else
				{
					int tempInFahrenheit = temperatureConverter.CelsiusToFahrenheit(temperature);
					textBox_startupTemperature.Text = tempInFahrenheit.ToString("+#;-#;0");
				}
			}));

			textBox_startupAddition.Invoke(new EventHandler(delegate
			{
				textBox_startupAddition.Text = addition.ToString();
			}));

			textBox_crankPulses.Invoke(new EventHandler(delegate
			{
				textBox_crankPulses.Text = crankPulses.ToString();
			}));

			textBox_crankHoldPulses.Invoke(new EventHandler(delegate
			{
				textBox_crankHoldPulses.Text = crankHoldPulses.ToString();
			}));
		}
		private void ResetStartupInformation()
		{
			byte addFlags = (byte)DataChannels[(int)Settings.eDataChannels.ADD_FLAGS].GetValueRaw(true);
			addFlags = UnsetBit(addFlags, 0);
			pictureBox_startupActive.BackColor = Settings.IndicatorLight_color_inactive;
			textBox_startupPhase.Text = "";
			textBox_startupHold.Text = "";
			textBox_startupDecay.Text = "";
			textBox_startupTemperature.Text = "";
			textBox_startupAddition.Text = "";
			textBox_crankPulses.Text = "";
			textBox_crankHoldPulses.Text = "";
		}

		private void UpdateFaultCodes()
		{
			byte active = (byte)DataChannels[(int)Settings.eDataChannels.FAULT_CODES_ACTIVE].GetValueRaw(true);
			byte stored = (byte)DataChannels[(int)Settings.eDataChannels.FAULT_CODES_STORED].GetValueRaw(true);

			if (!this.IsHandleCreated) return;

			listBox_faultsActive.Invoke(new EventHandler(delegate
			{
				listBox_faultsActive.Items.Clear();
				for (byte j = 0; j < 8; ++j)
				{
					if (IsBitSet(active, j)) listBox_faultsActive.Items.Add(alleTix.GetFaultDescription(j, -1));
				}
			}));

			listBox_faultsStored.Invoke(new EventHandler(delegate
			{
				listBox_faultsStored.Items.Clear();
				for (byte j = 0; j < 8; ++j)
				{
					if (IsBitSet(stored, j)) listBox_faultsStored.Items.Add(alleTix.GetFaultDescription(j, _faultAges[j]));
				}
			}));
		}
		private void ClearFaultCodeLists()
		{
			if (!this.IsHandleCreated) return;
			listBox_faultsActive.Invoke(new EventHandler(delegate
			{
				listBox_faultsActive.Items.Clear();
			}));
			listBox_faultsStored.Invoke(new EventHandler(delegate
			{
				listBox_faultsStored.Items.Clear();
			}));
			for (int i = 0; i < 8; ++i) _faultAges[i] = -1;
			label_fault_list_stored.Invoke(new EventHandler(delegate
			{
				label_fault_list_stored.Text = "Stored";
			}));
		}
		private static bool IsBitSet(byte b, int pos) { return (b & (1 << pos)) != 0; }
		private byte SetBit(byte b, int pos) { return (byte)(b | (1 << pos)); }
		private byte UnsetBit(byte b, int pos) { return (byte)(b & ~(1 << pos)); }
		#endregion

		#region Settings
		private void UpdateTextViewColors()
		{
			textBox_startupPhase.BackColor = Settings.Text_color_background;
			textBox_startupPhase.ForeColor = Settings.Text_color_foreground;
			textBox_startupHold.BackColor = Settings.Text_color_background;
			textBox_startupHold.ForeColor = Settings.Text_color_foreground;
			textBox_startupDecay.BackColor = Settings.Text_color_background;
			textBox_startupDecay.ForeColor = Settings.Text_color_foreground;
			textBox_startupTemperature.BackColor = Settings.Text_color_background;
			textBox_startupTemperature.ForeColor = Settings.Text_color_foreground;
			textBox_startupAddition.BackColor = Settings.Text_color_background;
			textBox_startupAddition.ForeColor = Settings.Text_color_foreground;
			listBox_faultsActive.BackColor = Settings.Text_color_background;
			listBox_faultsActive.ForeColor = Settings.Text_color_foreground;
			listBox_faultsStored.BackColor = Settings.Text_color_background;
			listBox_faultsStored.ForeColor = Settings.Text_color_foreground;
			textBox_crankPulses.BackColor = Settings.Text_color_background;
			textBox_crankPulses.ForeColor = Settings.Text_color_foreground;
			textBox_crankHoldPulses.BackColor = Settings.Text_color_background;
			textBox_crankHoldPulses.ForeColor = Settings.Text_color_foreground;
		}

		private void UpdateIndicatorLightColors()
		{
			byte injectorActivity = (byte)DataChannels[(int)Settings.eDataChannels.INJ_ACTIVITY].GetValueRaw(true);

			for (int i = 0; i < 8; ++i)
			{
				string pictureboxName = string.Format("pictureBox_inj_status_{0}", i.ToString());
				PictureBox indicatorPB = (PictureBox)groupBox_injActivity.Controls[pictureboxName];
				if (IsBitSet(injectorActivity, i)) indicatorPB.BackColor = Settings.IndicatorLight_color_active;
				else indicatorPB.BackColor = Settings.IndicatorLight_color_inactive;
			}

			byte additionalFlags = (byte)DataChannels[(int)Settings.eDataChannels.ADD_FLAGS].GetValueRaw(true);
			if (IsBitSet(additionalFlags, 1)) pictureBox_ethanol_sensor_locked.BackColor = Settings.IndicatorLight_color_active;
			else pictureBox_ethanol_sensor_locked.BackColor = Settings.IndicatorLight_color_inactive;
			if (IsBitSet(additionalFlags, 0)) pictureBox_startupActive.BackColor = Settings.IndicatorLight_color_active;
			else pictureBox_startupActive.BackColor = Settings.IndicatorLight_color_inactive;
		}
		#endregion

		#region File menu
		private void NewToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (_tuneFileHandler.IsEdited())
			{
				DialogResult dialogResult = MessageBox.Show(string.Format("Save project \"{0}\"?", _tuneFileHandler.GetFilename()), "Save", MessageBoxButtons.YesNoCancel);
				if (dialogResult == DialogResult.Cancel) return;
				if (dialogResult == DialogResult.Yes)
				{
					if (_tuneFileHandler.SaveTune() == false) return;
				}
			}

			if (_btConnection.IsConnected())
			{
				StopPollTimers();
			}

			_tuneFileHandler.NewTune(_btConnection.IsConnected());

			RedrawFuelMapValues();
			RedrawCompMapValues();
			RedrawCompMapEthanolValues();
			RedrawStartupMapValues();
			RedrawStartupHoldMapValues();
			RedrawStartupDecayMapValues();
			RedrawCrankMapValues();
			RedrawCrankHoldMapValues();
			RedrawCrankPulseMapValues();
			RedrawCrankHoldPulseMapValues();
			FuelMap.UpdateMapColors(dataGridView_fuelMap);
			CompMap.UpdateColors(dataGridView_compMap);
			CompMapEthanol.UpdateColors(dataGridView_compMapEthanol);
			StartupMap.UpdateMapColors(dataGridView_startupMap);
			StartupMap.UpdateStartupHoldMapColors(dataGridView_startupHoldMap);
			StartupMap.UpdateStartupDecayMapColors(dataGridView_startupDecayMap);
			CrankMap.UpdateMapColors(dataGridView_crankMap);
			CrankHoldMap.UpdateMapColors(dataGridView_crankHoldMap);
			CrankMap.UpdateCrankPulseMapColors(dataGridView_crankPulseMap);
			CrankHoldMap.UpdateCrankPulseMapColors(dataGridView_crankHoldPulseMap);

			comboBox_fuel_map_analog_input.SelectedIndexChanged -= new EventHandler(comboBox_fuel_map_analog_input_SelectedIndexChanged);
			comboBox_fuel_map_analog_input.SelectedValue = Settings.FuelMap_analogInput_id;
			comboBox_fuel_map_analog_input.SelectedIndexChanged += new EventHandler(comboBox_fuel_map_analog_input_SelectedIndexChanged);
			RefreshFuelMapAnalogIn();
			comboBox_comp_map_analog_input.SelectedIndexChanged -= new EventHandler(comboBox_comp_map_analog_input_SelectedIndexChanged);
			comboBox_comp_map_analog_input.SelectedValue = Settings.CompMap_analogInput_id;
			comboBox_comp_map_analog_input.SelectedIndexChanged += new EventHandler(comboBox_comp_map_analog_input_SelectedIndexChanged);
			RefreshCompMapAnalogIn();
			trackBar_deadTime.ValueChanged -= new EventHandler(trackBar_deadTime_ValueChanged);
			trackBar_deadTime.Value = Settings.Injector_dead_time_adjust;
			trackBar_deadTime.ValueChanged += new EventHandler(trackBar_deadTime_ValueChanged);
			RefreshInjectorDeadTime();

			Render3D();
			UpdateTextViewColors();
			UpdateIndicatorLightColors();
			SetLogValuesToDataChannels();
			if (_btConnection.IsConnected()) UpdateChartLines();
			RenderDataVisualSlots(true);
			_log.UpdateLogIndices(_panelLog);
			_panelLog.Invalidate();
			_redrawScatterLog = true;
			_panelScatter.Invalidate();

			if (_btConnection.IsConnected())
			{
				StartPollTimers();
			}

			UpdateProgramLayout();
		}

		private void OpenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (_tuneFileHandler.IsEdited())
			{
				DialogResult dialogResult = MessageBox.Show(string.Format("Save project \"{0}\"?", _tuneFileHandler.GetFilename()), "Save", MessageBoxButtons.YesNoCancel);
				if (dialogResult == DialogResult.Cancel) return;
				if (dialogResult == DialogResult.Yes)
				{
					if (_tuneFileHandler.SaveTune() == false) return;
				}
			}

			OpenResult openResult = _tuneFileHandler.OpenTune();
			if (openResult == OpenResult.Failed)
			{
				MessageBox.Show("Opening project failed", "Error", MessageBoxButtons.OK);
				return;
			}
			else if (openResult == OpenResult.Canceled) return;

			if (_btConnection.IsConnected())
			{
				StopPollTimers();
			}

			RedrawFuelMapValues();
			RedrawCompMapValues();
			RedrawCompMapEthanolValues();
			RedrawStartupMapValues();
			RedrawStartupHoldMapValues();
			RedrawStartupDecayMapValues();
			RedrawCrankMapValues();
			RedrawCrankHoldMapValues();
			RedrawCrankPulseMapValues();
			RedrawCrankHoldPulseMapValues();
			FuelMap.UpdateMapColors(dataGridView_fuelMap);
			CompMap.UpdateColors(dataGridView_compMap);
			CompMapEthanol.UpdateColors(dataGridView_compMapEthanol);
			StartupMap.UpdateMapColors(dataGridView_startupMap);
			StartupMap.UpdateStartupHoldMapColors(dataGridView_startupHoldMap);
			StartupMap.UpdateStartupDecayMapColors(dataGridView_startupDecayMap);
			CrankMap.UpdateMapColors(dataGridView_crankMap);
			CrankHoldMap.UpdateMapColors(dataGridView_crankHoldMap);
			CrankMap.UpdateCrankPulseMapColors(dataGridView_crankPulseMap);
			CrankHoldMap.UpdateCrankPulseMapColors(dataGridView_crankHoldPulseMap);

			comboBox_fuel_map_analog_input.SelectedIndexChanged -= new EventHandler(comboBox_fuel_map_analog_input_SelectedIndexChanged);
			comboBox_fuel_map_analog_input.SelectedValue = Settings.FuelMap_analogInput_id;
			comboBox_fuel_map_analog_input.SelectedIndexChanged += new EventHandler(comboBox_fuel_map_analog_input_SelectedIndexChanged);
			RefreshFuelMapAnalogIn();
			comboBox_comp_map_analog_input.SelectedIndexChanged -= new EventHandler(comboBox_comp_map_analog_input_SelectedIndexChanged);
			comboBox_comp_map_analog_input.SelectedValue = Settings.CompMap_analogInput_id;
			comboBox_comp_map_analog_input.SelectedIndexChanged += new EventHandler(comboBox_comp_map_analog_input_SelectedIndexChanged);
			RefreshCompMapAnalogIn();
			trackBar_deadTime.ValueChanged -= new EventHandler(trackBar_deadTime_ValueChanged);
			trackBar_deadTime.Value = Settings.Injector_dead_time_adjust;
			trackBar_deadTime.ValueChanged += new EventHandler(trackBar_deadTime_ValueChanged);
			RefreshInjectorDeadTime();

			Render3D();
			UpdateTextViewColors();
			UpdateIndicatorLightColors();
			SetLogValuesToDataChannels();
			if (_btConnection.IsConnected()) UpdateChartLines();
			RenderDataVisualSlots(true);
			_log.UpdateLogIndices(_panelLog);
			_panelLog.Invalidate();
			_redrawScatterLog = true;
			_panelScatter.Invalidate();

			UpdateProgramLayout();

			if (_btConnection.IsConnected()) StartPollTimers();
		}

		private void SaveToolStripMenuItem_Click(object sender, EventArgs e)
		{
			_tuneFileHandler.SaveTune();
		}

		private void SaveAsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			_tuneFileHandler.SaveTuneAs();
		}
		
		private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}
		#endregion

		#region Connect menu
		private void ConnectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (_btConnection.IsConnected()) return;
			BLEConnect bleConnect = new BLEConnect(_btConnection);
			if (bleConnect.ShowDialog() == DialogResult.OK)
			{
				connectionPhase = CONNECTION_PHASE.CONNECTING_STARTED;
				button_log_stop_Click(this, EventArgs.Empty);
				statusStrip.Invoke(new EventHandler(delegate
				{
					toolStripStatusLabel_connection_status.Text = "Connected";
					toolStripStatusLabel_connection_status.ForeColor = Color.DarkGreen;
				}));
				LoadDeviceVersion();
				Settings.DeviceId = MapInterface.Classes.Settings.Default_DeviceId;
				_timer_once.Enabled = true;
			}
		}
		#endregion
	}
}
