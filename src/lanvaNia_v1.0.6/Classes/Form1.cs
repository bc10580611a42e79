using System;
using System.Linq;
using System.Windows.Forms;

namespace MapInterface
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        private void UpdateProgramLayout()
        {
            if (Settings.DeviceId == 50 || Settings.DeviceId == 150)
            {
                if (Settings.DeviceId == 50)
                {
                    toolStrip_main.Invoke((EventHandler)delegate (object a, EventArgs b)
                    {
                        plusToolStripMenuItem.Checked = true;
                        motoPlusToolStripMenuItem.Checked = false;
                        proToolStripMenuItem.Checked = false;
                        motoProToolStripMenuItem.Checked = false;
                    });
                }
                else if (Settings.DeviceId == 150)
                {
                    toolStrip_main.Invoke((EventHandler)delegate (object a, EventArgs b)
                    {
                        plusToolStripMenuItem.Checked = false;
                        motoPlusToolStripMenuItem.Checked = true;
                        proToolStripMenuItem.Checked = false;
                        motoProToolStripMenuItem.Checked = false;
                    });
                }


                label_title_compMap.Invoke((EventHandler)delegate (object a, EventArgs b)
                {
                    label_title_compMap.Hide();
                });
                label_ain_fuelMap.Invoke((EventHandler)delegate (object a, EventArgs b)
                {
                    label_ain_fuelMap.Hide();
                });
                label_ain_compMap.Invoke((EventHandler)delegate (object a, EventArgs b)
                {
                    label_ain_compMap.Hide();
                });
                comboBox_fuel_map_analog_input.Invoke((EventHandler)delegate (object a, EventArgs b)
                {
                    comboBox_fuel_map_analog_input.Hide();
                });
                comboBox_comp_map_analog_input.Invoke((EventHandler)delegate (object a, EventArgs b)
                {
                    comboBox_comp_map_analog_input.Hide();
                });
                dataGridView_compMap.Invoke((EventHandler)delegate (object a, EventArgs b)
                {
                    dataGridView_compMap.Hide();
                });
                radioButton_crankMap.Invoke((EventHandler)delegate (object a, EventArgs b)
                {
                    radioButton_crankMap.Checked = true;
                });
                radioButton_fuelMap.Invoke((EventHandler)delegate (object a, EventArgs b)
                {
                    radioButton_fuelMap.Enabled = false;
                });


                Settings.DataVisualSlot_DataChannels[0] = 0;
                Settings.DataVisualSlot_DataChannels[1] = 3;
                Settings.DataVisualSlot_DataChannels[2] = 4;
                Settings.DataVisualSlot_DataChannels[3] = 6;
                Settings.DataVisualSlot_DataChannels[4] = 7;
                Settings.DataVisualSlot_DataChannels[5] = 9;
                Settings.DataVisualSlot_DataChannels[6] = 10;
                DataVisualSlots[0].SetDataChannel(this.DataChannels[Settings.DataVisualSlot_DataChannels[0]]);
                DataVisualSlots[1].SetDataChannel(this.DataChannels[Settings.DataVisualSlot_DataChannels[1]]);
                DataVisualSlots[2].SetDataChannel(this.DataChannels[Settings.DataVisualSlot_DataChannels[2]]);
                DataVisualSlots[3].SetDataChannel(this.DataChannels[Settings.DataVisualSlot_DataChannels[3]]);
                DataVisualSlots[4].SetDataChannel(this.DataChannels[Settings.DataVisualSlot_DataChannels[4]]);
                DataVisualSlots[5].SetDataChannel(this.DataChannels[Settings.DataVisualSlot_DataChannels[5]]);
                DataVisualSlots[6].SetDataChannel(this.DataChannels[Settings.DataVisualSlot_DataChannels[6]]);

                RenderDataVisualSlots(true);
                for (int i = 0; i < Settings.Logging_DataChannels.Count(); i++) {
                    if (Settings.Logging_DataChannels[i]
                        && !DataChannels[i].Supports(50) && !DataChannels[i].Supports(150)) {
                        Settings.Logging_DataChannels[i] = false;
                    }
                }
                _log.UpdateLogIndices(_panelLog);
                _panelLog.Invalidate();


                tabControl_data.Invoke((EventHandler)delegate (object a, EventArgs b)
                {
                    tabControl_data.SelectedIndex = 0;
                    if (hidden_tabPage_scatter == null)
                    {
                        hidden_tabPage_scatter = tabPage_scatter;
                    }
                    tabControl_data.TabPages.Remove(hidden_tabPage_scatter);
                });


                FuelMap = FuelMapPlus;
                BuildFuelMap(false);
                FuelMap.CalculateMapCoordinates(dataGridView_fuelMap);
                RedrawFuelMapValues();
                FuelMap.UpdateMapColors(dataGridView_fuelMap);
            }
            else if (Settings.DeviceId == 100 || Settings.DeviceId == 200 || Settings.DeviceId == MapInterface.Classes.Settings.Default_DeviceId)
            {
                if (Settings.DeviceId == 100 || Settings.DeviceId == MapInterface.Classes.Settings.Default_DeviceId)
                {
                    toolStrip_main.Invoke((EventHandler)delegate (object a, EventArgs b)
                    {
                        plusToolStripMenuItem.Checked = false;
                        motoPlusToolStripMenuItem.Checked = false;
                        proToolStripMenuItem.Checked = true;
                        motoProToolStripMenuItem.Checked = false;
                    });                   
                }
                else if (Settings.DeviceId == 200)
                {
                    toolStrip_main.Invoke((EventHandler)delegate (object a, EventArgs b)
                    {
                        plusToolStripMenuItem.Checked = false;
                        motoPlusToolStripMenuItem.Checked = false;
                        proToolStripMenuItem.Checked = false;
                        motoProToolStripMenuItem.Checked = true;
                    });                   
                }

                label_title_compMap.Invoke((EventHandler)delegate (object a, EventArgs b)
                {
                    label_title_compMap.Show();
                });
                label_ain_fuelMap.Invoke((EventHandler)delegate (object a, EventArgs b)
                {
                    label_ain_fuelMap.Show();
                });
                label_ain_compMap.Invoke((EventHandler)delegate (object a, EventArgs b)
                {
                    label_ain_compMap.Show();
                });
                comboBox_fuel_map_analog_input.Invoke((EventHandler)delegate (object a, EventArgs b)
                {
                    comboBox_fuel_map_analog_input.Show();
                });
                comboBox_comp_map_analog_input.Invoke((EventHandler)delegate (object a, EventArgs b)
                {
                    comboBox_comp_map_analog_input.Show();
                });
                dataGridView_compMap.Invoke((EventHandler)delegate (object a, EventArgs b)
                {
                    dataGridView_compMap.Show();
                });               
                radioButton_fuelMap.Invoke((EventHandler)delegate (object a, EventArgs b)
                {
                    radioButton_fuelMap.Enabled = true;
                });


                if (hidden_tabPage_scatter != null && !tabControl_data.TabPages.Contains(hidden_tabPage_scatter))
                {
                    tabControl_data.Invoke((EventHandler)delegate (object a, EventArgs b)
                    {
                        tabControl_data.TabPages.Add(hidden_tabPage_scatter);
                    });
                }
                UpdateScatterTrackingInterface();
                _redrawScatterLog = true;
                _panelScatter.Invalidate();


                FuelMap = FuelMapPro;
                BuildFuelMap(false);
                FuelMap.CalculateMapCoordinates(dataGridView_fuelMap);
                RedrawFuelMapValues();
                FuelMap.UpdateMapColors(dataGridView_fuelMap);
            }
        }
		public void ReceiveData(byte[] data)
        {
            if (data.Count() < 3)
            {
                return;
            }

            var ins = data[1];

            if (ins == 3)
            {
                if (data.Length == 4)
                {
                    _timer_once.Enabled = false;
                    switch (data[3])
                    {
                        case 0:
                            MessageBox.Show("This device version is not supported!\r\nDisconnecting...", "Error", MessageBoxButtons.OK);
                            DisconnectToolStripMenuItem_Click(this, EventArgs.Empty);
                            UpdateProgramLayout();
                            break;
                        case 50:
                            Settings.DeviceId = 50;
                            connectionPhase = CONNECTION_PHASE.CHECKING_LOCK;
                            toolStrip_main.Invoke((EventHandler)delegate (object a, EventArgs b)
                            {
                                disconnectToolStripMenuItem.Enabled = true;
                                unlockTuneToolStripMenuItem.Enabled = true;
                            });
                            menuStrip_main.Invoke((EventHandler)delegate (object a, EventArgs b)
                            {
                                toolStripButton_disconnect.Enabled = true;
                            });		
                            LoadTuneLockedStatus();

                            break;
                        case 150:
                            Settings.DeviceId = 150;
                            connectionPhase = CONNECTION_PHASE.CHECKING_LOCK;
                            toolStrip_main.Invoke((EventHandler)delegate (object a, EventArgs b)
                            {
                                disconnectToolStripMenuItem.Enabled = true;
                                unlockTuneToolStripMenuItem.Enabled = true;
                            });
                            menuStrip_main.Invoke((EventHandler)delegate (object a, EventArgs b)
                            {
                                toolStripButton_disconnect.Enabled = true;
                            });
                            LoadTuneLockedStatus();

                            break;
                        case 100:
                            Settings.DeviceId = 100;
                            connectionPhase = CONNECTION_PHASE.CHECKING_LOCK;
                            toolStrip_main.Invoke((EventHandler)delegate (object a, EventArgs b)
                            {
                                disconnectToolStripMenuItem.Enabled = true;
                                unlockTuneToolStripMenuItem.Enabled = true;
                            });
                            menuStrip_main.Invoke((EventHandler)delegate (object a, EventArgs b)
                            {
                                toolStripButton_disconnect.Enabled = true;
                            });
                            LoadTuneLockedStatus();

                            break;
                        case 200:
                            Settings.DeviceId = 200;
                            connectionPhase = CONNECTION_PHASE.CHECKING_LOCK;
                            toolStrip_main.Invoke((EventHandler)delegate (object a, EventArgs b)
                            {
                                disconnectToolStripMenuItem.Enabled = true;
                                unlockTuneToolStripMenuItem.Enabled = true;
                            });
                            menuStrip_main.Invoke((EventHandler)delegate (object a, EventArgs b)
                            {
                                toolStripButton_disconnect.Enabled = true;
                            });
                            LoadTuneLockedStatus();

                            break;
                        default:
                            MessageBox.Show("Unknown device version!\r\nDisconnecting...", "Error", MessageBoxButtons.OK);
                            DisconnectToolStripMenuItem_Click(this, EventArgs.Empty);
                            UpdateProgramLayout();
                            break;
                    }
                }
                else
                {
                    MessageBox.Show("Unknown device version!\r\nDisconnecting...", "Error", MessageBoxButtons.OK);
                    DisconnectToolStripMenuItem_Click(this, EventArgs.Empty);
                    UpdateProgramLayout();
                }
            }
            else if (ins == 4)
            {
                if (data.Length == 4)
                {
                    Settings.RPM_mode = data[3];
                }
            }
            else if (ins == 61)
            {
                if (data.Length == 19)
                {
                    var age = (ushort)0;
                    var offset = 0;
                    for (var i = 0; i < 8; ++i)
                    {
                        offset = i * 2 + 3;
                        age = BitConverter.ToUInt16(new byte[] { data[offset + 1], data[offset] }, 0);
                        _faultAges[i] = age;
                    }
                    label_fault_list_stored.Invoke((EventHandler)delegate (object a, EventArgs b)
                    {
                        label_fault_list_stored.Text = "Stored (age)";
                    });
                    _timer_fault_age.Enabled = true;
                }
            }
            else if (ins == 70)
            {
                string firmware = "";
                for (var dataIterator = 3; dataIterator < data.Length; ++dataIterator)
                {
                    firmware += (char)data.ElementAt(dataIterator);
                }
                if (this.IsHandleCreated)
                {
                    statusStrip.Invoke((EventHandler)delegate (object a, EventArgs b)
                    {
                        toolStripStatusLabel_device_firmware.Text = string.Format("Firmware: {0}", firmware);
                    });
                }
            }
            else if (ins == 81)
            {
                if (data.Length == 4)
                {
                    Settings.Injector_dead_time_adjust = data[3];
                    trackBar_deadTime.Invoke((EventHandler)delegate (object a, EventArgs b)
                    {
                        trackBar_deadTime.ValueChanged -= new EventHandler(trackBar_deadTime_ValueChanged);
                        trackBar_deadTime.Value = (int)data[3];
                        trackBar_deadTime.ValueChanged += new EventHandler(trackBar_deadTime_ValueChanged);
                        RefreshInjectorDeadTime();
                    });
                    _tuneFileHandler.SetEdited();
                }
            }
            else if (ins == 101)
            {
                if (data.Length == 18)
                {
                    ushort test1 = BitConverter.ToUInt16(new byte[] { data[13], data[14] }, 0);

                    DataChannels[3].SetValueRaw(data[3]);
                    DataChannels[6].SetValueRaw((sbyte)data[4]);
                    DataChannels[4].SetValueRaw(data[5]);
                    DataChannels[5].SetValueRaw((sbyte)data[6]);
                    DataChannels[11].SetValueRaw(data[7]);
                    DataChannels[12].SetValueRaw(data[8]);
                    DataChannels[13].SetValueRaw(data[9]);
                    DataChannels[14].SetValueRaw(data[10]);
                    DataChannels[1].SetValueRaw(data[11]);
                    DataChannels[2].SetValueRaw(data[12]);
                    DataChannels[0].SetValueRaw(test1);
                    DataChannels[7].SetValueRaw(data[15]);
                    DataChannels[8].SetValueRaw(data[16]);
                    DataChannels[9].SetValueRaw(data[17]);

                    if (_log.IsActive())
                    {
                        _log.AddLine();
                        _log.UpdateLogIndices(_panelLog);
                        _panelLog.Invalidate();
                        _panelScatter.Invalidate();                        
                    }
                    UpdateChartLines();
                    RenderDataVisualSlots(false);
                    UpdateInjectorActivity();
                    UpdateAdditionalFlags();
                    UpdateFaultCodes();
                }
                else if (data.Length == 23)
                {
                    ushort test1 = BitConverter.ToUInt16(new byte[] { data[17], data[18] }, 0);
                    ushort test2 = BitConverter.ToUInt16(new byte[] { data[19], data[20] }, 0);
                    ushort test3 = BitConverter.ToUInt16(new byte[] { data[21], data[22] }, 0);

                    DataChannels[3].SetValueRaw(data[3]);
                    DataChannels[6].SetValueRaw((sbyte)data[4]);
                    DataChannels[4].SetValueRaw(data[5]);
                    DataChannels[5].SetValueRaw((sbyte)data[6]);
                    DataChannels[11].SetValueRaw(data[7]);
                    DataChannels[12].SetValueRaw(data[8]);
                    DataChannels[13].SetValueRaw(data[9]);
                    DataChannels[14].SetValueRaw(data[10]);
                    DataChannels[1].SetValueRaw(data[11]);
                    DataChannels[2].SetValueRaw(data[12]);
                    DataChannels[0].SetValueRaw(data[13]);
                    DataChannels[7].SetValueRaw(data[14]);
                    DataChannels[8].SetValueRaw(data[15]);
                    DataChannels[9].SetValueRaw(data[16]);
                    DataChannels[22].SetValueRaw(test1);
                    DataChannels[23].SetValueRaw(test2);
                    DataChannels[24].SetValueRaw(test3);

                    if (_log.IsActive())
                    {
                        _log.AddLine();
                        _log.UpdateLogIndices(_panelLog);
                        _panelLog.Invalidate();
                        _panelScatter.Invalidate();
                    }
                    UpdateChartLines();
                    RenderDataVisualSlots(false);
                    UpdateInjectorActivity();
                    UpdateAdditionalFlags();
                    UpdateFaultCodes();
                }
            }
            else if (ins == 102)
            {
                if (data.Length == 11)
                {
                    DataChannels[15].SetValueRaw(data[3]);
                    DataChannels[16].SetValueRaw(data[4]);
                    DataChannels[17].SetValueRaw(data[5]);
                    DataChannels[18].SetValueRaw((sbyte)data[6]);
                    DataChannels[19].SetValueRaw(data[7]);
                    DataChannels[10].SetValueRaw(data[8]);
                    DataChannels[20].SetValueRaw(data[9]);
                    DataChannels[21].SetValueRaw(data[10]);
                    UpdateChartLines();
                    UpdateStartupInformation();
                }
            }
            else if (ins == 122)
            {
                MessageBox.Show("Writing permanent tune ready!", "Device", MessageBoxButtons.OK);
                if (_btConnection.IsConnected())
                {
                    StartPollTimers();
                }
            }
            else if (ins == 150)
            {
                if ((Settings.DeviceId == 100 || Settings.DeviceId == 200) && data.Length == 124)
                {
                    int i = 3;
                    for (var y = 0; y < 11; ++y)
                    {
                        for (var x = 0; x < 11; ++x)
                        {
                            FuelMap.SetMapValue(y, x, data[i]);
                            i++;
                        }
                    }
                    RedrawFuelMapValues();
                    FuelMap.UpdateMapColors(dataGridView_fuelMap);
                    Render3D();
                    _tuneFileHandler.SetEdited();
                }
                else if ((Settings.DeviceId == 50 || Settings.DeviceId == 150) && data.Length == 14)
                {
                    int i = 3;
                    for (var y = 0; y < 11; ++y)
                    {
                        FuelMap.SetMapValue(0, y, data[i]); i++;
                    }
                    RedrawFuelMapValues();
                    FuelMap.UpdateMapColors(dataGridView_fuelMap);
                    Render3D();
                    _tuneFileHandler.SetEdited();
                }
            }
            else if (ins == 151)
            {
                if (data.Length == 14)
                {
                    var values = data.Skip(3).Take(11).ToArray().Select(x => (int)x).ToArray();
                    FuelMap.SetScaleX(values, false);
                    RedrawFuelMapValues();
                    _tuneFileHandler.SetEdited();
                }
            }
            else if (ins == 152)
            {
                if (data.Length == 14)
                {
                    var values = data.Skip(3).Take(11).ToArray().Select(x => (int)x).ToArray();
                    FuelMap.SetScaleY(values, false);
                    RedrawFuelMapValues();
                    _tuneFileHandler.SetEdited();
                }
            }
            else if (ins == 153)
            {
                if (data.Length == 14)
                {
                    var values = data.Skip(3).Take(11).ToArray();
                    for (var a = 0; a < 11; ++a)
                    {
                        CompMap.SetMapValue(a, values[a]);
                    }
                    RedrawCompMapValues();
                    CompMap.UpdateColors(dataGridView_compMap);
                    _tuneFileHandler.SetEdited();
                }
            }
            else if (ins == 154)
            {
                if (data.Length == 14)
                {
                    var values = data.Skip(3).Take(11).ToArray().Select(x => (int)x).ToArray();
                    CompMap.SetScale(values, false, dataGridView_compMap);
                    _tuneFileHandler.SetEdited();
                }
            }
            else if (ins == 155)
            {
                if (data.Length == 14)
                {
                    var values = data.Skip(3).Take(11).ToArray();
                    for (var a = 0; a < 11; ++a)
                    {
                        CompMapEthanol.SetMapValue(a, values[a]);
                    }
                    RedrawCompMapEthanolValues();
                    CompMapEthanol.UpdateColors(dataGridView_compMapEthanol);
                    _tuneFileHandler.SetEdited();
                }
            }
            else if (ins == 156)
            {
                if (data.Length == 14)
                {
                    var values = data.Skip(3).Take(11).ToArray().Select(x => (int)x).ToArray();
                    CompMapEthanol.SetScale(values, false, dataGridView_compMapEthanol);
                    _tuneFileHandler.SetEdited();
                }
            }
            else if (ins == 157)
            {
                if (data.Length == 4)
                {
                    int ain = (int)data[3];
                    var analogInput = AnalogInputs.SingleOrDefault(x => x.GetId() == ain);
                    if (analogInput != null)
                    {
                        Settings.FuelMap_analogInput_id = ain;
                        comboBox_fuel_map_analog_input.Invoke((EventHandler)delegate (object a, EventArgs b)
                        {
                            comboBox_fuel_map_analog_input.SelectedIndexChanged -= new EventHandler(comboBox_fuel_map_analog_input_SelectedIndexChanged);
                            comboBox_fuel_map_analog_input.SelectedValue = Settings.FuelMap_analogInput_id;
                            comboBox_fuel_map_analog_input.SelectedIndexChanged += new EventHandler(comboBox_fuel_map_analog_input_SelectedIndexChanged);
                            RefreshFuelMapAnalogIn();
                        });

                        _tuneFileHandler.SetEdited();
                    }
                }
            }
            else if (ins == 158)
            {
                if (data.Length == 4)
                {
                    int ain = (int)data[3];
                    var analogInput = AnalogInputs.SingleOrDefault(x => x.GetId() == ain);
                    if (analogInput != null)
                    {
                        Settings.CompMap_analogInput_id = ain;
                        comboBox_comp_map_analog_input.Invoke((EventHandler)delegate (object a, EventArgs b)
                        {
                            comboBox_comp_map_analog_input.SelectedIndexChanged -= new EventHandler(comboBox_comp_map_analog_input_SelectedIndexChanged);
                            comboBox_comp_map_analog_input.SelectedValue = Settings.CompMap_analogInput_id;
                            comboBox_comp_map_analog_input.SelectedIndexChanged += new EventHandler(comboBox_comp_map_analog_input_SelectedIndexChanged);
                            RefreshCompMapAnalogIn();
                        });
                        _tuneFileHandler.SetEdited();
                    }
                }
            }
            else if (ins == 160)
            {
                if (data.Length == 63)
                {
                    int i = 3;
                    for (var x = 0; x < 10; ++x)
                    {
                        for (var y = 0; y < 6; ++y)
                        {
                            StartupMap.SetMapValue(x, y, data[i]);
                            i++;
                        }
                    }
                    RedrawStartupMapValues();
                    StartupMap.UpdateMapColors(dataGridView_startupMap);
                    Render3D();
                    _tuneFileHandler.SetEdited();
                }
            }
            else if (ins == 161)
            {
                if (data.Length == 13)
                {
                    for (var x = 0; x < 10; ++x)
                    {
                        StartupMap.SetStartupHoldMapValue(x, data[x + 3]);
                    }
                    RedrawStartupHoldMapValues();
                    StartupMap.UpdateStartupHoldMapColors(dataGridView_startupHoldMap);
                    _tuneFileHandler.SetEdited();
                }
            }
            else if (ins == 162)
            {
                if (data.Length == 13)
                {
                    for (var x = 0; x < 10; ++x)
                    {
                        StartupMap.SetStartupDecayMapValue(x, data[x + 3]);
                    }
                    RedrawStartupDecayMapValues();
                    StartupMap.UpdateStartupDecayMapColors(dataGridView_startupDecayMap);
                    _tuneFileHandler.SetEdited();
                }
            }
            else if (ins == 163)
            {
                if (data.Length == 63)
                {
                    int i = 3;
                    for (var x = 0; x < 10; ++x)
                    {
                        for (var y = 0; y < 6; ++y)
                        {
                            CrankMap.SetMapValue(x, y, data[i]);
                            i++;
                        }
                    }
                    RedrawCrankMapValues();
                    CrankMap.UpdateMapColors(dataGridView_crankMap);
                    Render3D();
                    _tuneFileHandler.SetEdited();
                }
            }
            else if (ins == 164)
            {
                if (data.Length == 63)
                {
                    int i = 3;
                    for (var x = 0; x < 10; ++x)
                    {
                        for (var y = 0; y < 6; ++y)
                        {
                            CrankHoldMap.SetMapValue(x, y, data[i]);
                            i++;
                        }
                    }
                    RedrawCrankHoldMapValues();
                    CrankHoldMap.UpdateMapColors(dataGridView_crankHoldMap);
                    Render3D();
                    _tuneFileHandler.SetEdited();
                }
            }
            else if (ins == 165)
            {
                if (data.Length == 13)
                {
                    for (var x = 0; x < 10; ++x)
                    {
                        CrankMap.SetCrankPulseMapValue(x, data[x + 3]);
                    }
                    RedrawCrankPulseMapValues();
                    CrankMap.UpdateCrankPulseMapColors(dataGridView_crankPulseMap);
                    _tuneFileHandler.SetEdited();
                }
            }
            else if (ins == 166)
            {
                if (data.Length == 13)
                {
                    for (var x = 0; x < 10; ++x)
                    {
                        CrankHoldMap.SetCrankPulseMapValue(x, data[x + 3]);
                    }
                    RedrawCrankHoldPulseMapValues();
                    CrankHoldMap.UpdateCrankPulseMapColors(dataGridView_crankHoldPulseMap);
                    _tuneFileHandler.SetEdited();
                }
            }
            else if (ins == 238)
            {
                if (data.Length == 4)
                {
                    if (data[3] == 0x01)
                    {
                        MessageBox.Show("Tune locked, input password!", "Device", MessageBoxButtons.OK);
                    }
                    else if (data[3] == 0x00)
                    {
                        if (connectionPhase == CONNECTION_PHASE.CHECKING_LOCK)
                        {
                            connectionPhase = CONNECTION_PHASE.CONNECTED;
                            ContinueConnectProcedure();
                        }
                    }
                }
            }
            else if (ins == 241)
            {
                MessageBox.Show("Tune unlocked.", "Device", MessageBoxButtons.OK);
                if (connectionPhase == CONNECTION_PHASE.CHECKING_LOCK)
                {
                    connectionPhase = CONNECTION_PHASE.CONNECTED;
                    ContinueConnectProcedure();
                }
            }
            else if (ins == 242)
            {
                MessageBox.Show("Wrong password!", "Device", MessageBoxButtons.OK);
            }
            else if (ins == 243)
            {
                MessageBox.Show("Password locked! Restart device.", "Device", MessageBoxButtons.OK);
            }
            else if (ins == 246)
            {
                MessageBox.Show("Password changed.", "Device", MessageBoxButtons.OK);
            }
            else if (ins == 247)
            {
                MessageBox.Show("Wrong password!", "Device", MessageBoxButtons.OK);
            }
            else if (ins == 251)
            {
                MessageBox.Show("Tune locking updated.", "Device", MessageBoxButtons.OK);
            }
            else if (ins == 252)
            {
                MessageBox.Show("Wrong password!", "Device", MessageBoxButtons.OK);
            }
            else if (ins == 255)
            {
                var debugMessage = "";
                for (var i = 0; i < data.Length; ++i)
                {
                    debugMessage += data[i].ToString();
                    if (i < data.Length - 1)
                    {
                        debugMessage += ",";
                    }
                }

                MessageBox.Show(string.Format("[{0}]", debugMessage), "DEBUG,", MessageBoxButtons.OK);
            }
        }
    }
}
