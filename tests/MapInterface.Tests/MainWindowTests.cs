/*
 * End-to-end tests in which each test builds a MainWindow and drives Form1 through menu clicks,
 * direct grid cell writes and reflection calls to protected event methods. The tests then check
 * the form's map objects, its settings, the window title and files on disk. A test answers the
 * dialogs it expects by setting AnswerDialog or AnswerMessage before the click that opens them,
 * because Click returns only after the modal dialog has closed. A trailing "*" in the title marks
 * unsaved edits. The private helpers stand in for real mouse and menu input, and they detect
 * changes in the 3D view by hashing its rendered image.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using MapInterface.Classes;
using Xunit;

namespace MapInterface.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// Reads Form1's private context-menu field by name, picks the item with that exact text
        /// and calls ToolStrip.OnItemClicked, which raises ItemClicked as a real click would,
        /// without opening the menu. Throws if the field or the item is missing.
        /// </summary>
        private static void ClickContextMenu(MainWindow window, string menuName, string itemText)
        {
            var menu = (ContextMenuStrip)typeof(Form1).GetField(menuName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window.Form);
            ToolStripItem item = menu.Items.OfType<ToolStripMenuItem>().Single(x => x.Text == itemText);
            typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(menu, new object[] { new ToolStripItemClickedEventArgs(item) });
        }

        /// <summary>
        /// Makes the next dialog type the value into numericUpDown_value and accept. The
        /// NumericUpDown setter throws if the value lies outside the control's Minimum..Maximum.
        /// </summary>
        private static void AnswerValue(MainWindow window, decimal value)
        {
            window.AnswerDialog = dialog =>
            {
                MainWindow.Find<NumericUpDown>(dialog, "numericUpDown_value").Value = value;
                MainWindow.Accept(dialog);
            };
        }

        /// <summary>
        /// Simulates a left click on a header: row -1 targets the header of the given column, and
        /// column -1 with a row index targets that row's header.
        /// </summary>
        private static void ClickHeader(DataGridView grid, int column, int row)
        {
            var click = new DataGridViewCellMouseEventArgs(column, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            // Only the sign of row picks the handler: (0, -1) clicks column 0's header and (-1, 3)
            // clicks row 3's header.
            string handler = row < 0 ? "OnColumnHeaderMouseClick" : "OnRowHeaderMouseClick";
            typeof(DataGridView).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { click });
        }

        /// <summary>
        /// Samples every third pixel in both directions, so a 9×9 image contributes 9 pixels, and
        /// folds each ARGB value into a polynomial hash of the form sum × 31 + pixel. A change in
        /// the image is very likely, though not certain, to change the result.
        /// </summary>
        private static long Fingerprint(Image image)
        {
            // The Bitmap copy gives GetPixel a Bitmap to read whatever Image subtype the view
            // holds, and the copy is disposed afterwards.
            using (var copy = new Bitmap(image))
            {
                long sum = 0;
                for (int y = 0; y < copy.Height; y += 3)
                {
                    for (int x = 0; x < copy.Width; x += 3)
                    {
                        sum = sum * 31 + copy.GetPixel(x, y).ToArgb();
                    }
                }
                return sum;
            }
        }

        /// <summary>
        /// Pumps until the view's image hashes to something other than previous, then returns the
        /// new hash. A missing image counts as unchanged, and after 10 s Pump's TimeoutException
        /// fails the test.
        /// </summary>
        private static long NextView(PictureBox view, long previous)
        {
            long next = previous;
            MainWindow.Pump(() =>
            {
                // Invalidate queues a repaint on every round, so a view that renders on paint gets
                // a chance to redraw before the next hash.
                view.Invalidate();
                next = view.BackgroundImage == null ? previous : Fingerprint(view.BackgroundImage);
                return next != previous;
            });
            return next;
        }

        /// <summary>
        /// Calls a protected Control mouse handler by name with one click and no wheel delta.
        /// </summary>
        private static void Mouse(Control control, string handler, MouseButtons button, int x, int y)
        {
            typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
        }

        [Fact]
        public void StartFillsEveryMapTabTheGaugesAndThe3DView()
        {
            using (var window = new MainWindow())
            {
                Assert.Equal("Untitled.efp - lanvaNia", window.Form.Text);
                Assert.Equal(new[] { "File", "Tools", "Device", "Help" }, window.Form.MainMenuStrip.Items.Cast<ToolStripItem>().Select(x => x.Text));
                Assert.Equal("100", window.Find<DataGridView>("dataGridView_fuelMap")[10, 10].Value);
                Assert.Equal("5", window.Find<DataGridView>("dataGridView_startupHoldMap")[0, 0].Value);
                Assert.Equal("50", window.Find<DataGridView>("dataGridView_startupDecayMap")[0, 0].Value);
                Assert.Equal("2", window.Find<DataGridView>("dataGridView_crankPulseMap")[0, 0].Value);
                Assert.Equal("5", window.Find<DataGridView>("dataGridView_crankHoldPulseMap")[0, 0].Value);
                Assert.Equal("Injector duty cycle", window.Find<GroupBox>("groupBox_gauge_4").Text);
                Assert.Equal("Fuel map", window.Find<GroupBox>("groupBox_gauge_7").Text);

                PictureBox view = window.Find<PictureBox>("pictureBox_3d");
                // The 3D image can arrive after the constructor's pump, so the test waits for it.
                MainWindow.Pump(() => view.BackgroundImage != null);
                PictureBox gauge = window.Find<PictureBox>("pictureBox_gauge_1");
                using (var image = new Bitmap(gauge.Width, gauge.Height))
                {
                    gauge.DrawToBitmap(image, new Rectangle(Point.Empty, gauge.Size));
                    // A blank gauge would have the same colour at its centre and at its corner, so
                    // different pixels show something was drawn.
                    Assert.NotEqual(image.GetPixel(gauge.Width / 2, gauge.Height / 2), image.GetPixel(1, 1));
                }
            }
        }

        [Fact]
        public void SavedProjectOpensAgainWithItsEditedValue()
        {
            using (var window = new MainWindow())
            {
                DataGridView fuelMap = window.Find<DataGridView>("dataGridView_fuelMap");
                // Writing a cell runs the form's edit handling, which updates the model and adds
                // "*" to the title.
                fuelMap[2, 5].Value = "123";
                Assert.Equal("Untitled.efp* - lanvaNia", window.Form.Text);

                // The name dialog is accepted with its suggested name, Untitled.efp.
                window.Click("File", "Save project As...");
                Assert.Equal("Untitled.efp - lanvaNia", window.Form.Text);
                Assert.True(File.Exists(Path.Combine(window.WorkDirectory, "Projects", "Untitled.efp")));

                window.Click("File", "New project");
                Assert.Equal("100", fuelMap[2, 5].Value);

                window.Click("File", "Open project...");
                Assert.Equal("123", fuelMap[2, 5].Value);
                // The grid indexer is [column, row] but GetMapValue takes (row, column), so cell
                // [2,5] is read as (5, 2).
                Assert.Equal(123, window.Form.FuelMap.GetMapValue(5, 2));

                fuelMap[2, 5].Value = "124";
                // Plain Save writes over the project that was opened, so reopening shows 124
                // rather than the 123 saved earlier.
                window.Click("File", "Save project");
                window.Click("File", "New project");
                window.Click("File", "Open project...");
                Assert.Equal("124", fuelMap[2, 5].Value);
            }
        }

        [Fact]
        public void SavedProjectKeepsLoggingCrankHoldPulsesAndLoadScaleWhenOpenedFromPlus()
        {
            using (var window = new MainWindow())
            {
                window.AnswerDialog = dialog =>
                {
                    CheckedListBox logging = MainWindow.Find<CheckedListBox>(dialog, "checkedListBox_logging");
                    // Matches logging channels by their ArrayIndex rather than by list position:
                    // channel 0 is unchecked, channel 5 is checked and every other channel is left
                    // as it was.
                    for (int i = 0; i < logging.Items.Count; i++)
                    {
                        int channel = ((LogDataChannelItem)logging.Items[i]).ArrayIndex;
                        if (channel == 0 || channel == 5)
                        {
                            logging.SetItemChecked(i, channel == 5);
                        }
                    }
                    MainWindow.Find<Button>(dialog, "button_save").PerformClick();
                };
                window.Click("Tools", "Settings");
                window.Find<DataGridView>("dataGridView_crankHoldPulseMap")[0, 3].Value = "99";
                window.AnswerDialog = dialog =>
                {
                    MainWindow.Find<NumericUpDown>(dialog, "numericUpDown_load_10").Value = 5;
                    MainWindow.Accept(dialog);
                };
                // Clicking the header of row 3 opens the load scale editor; its
                // numericUpDown_load_10 field maps to raw Y scale index 10.
                ClickHeader(window.Find<DataGridView>("dataGridView_fuelMap"), -1, 3);
                Assert.Equal(5, window.Form.FuelMap.GetScaleYRawValue(10));

                window.AnswerDialog = MainWindow.Accept;
                window.Click("File", "Save project As...");
                window.Click("File", "New project");
                window.Click("Device", "evnoViaPlus");
                // After the device switch, channel 0 is on again, so the asserts after Open can
                // only pass if the values come from the file.
                Assert.True(window.Form.Settings.Logging_DataChannels[0]);
                window.Click("File", "Open project...");

                // The device id also returns to 100, so the project file carries the device
                // choice.
                Assert.Equal(100, window.Form.Settings.DeviceId);
                Assert.False(window.Form.Settings.Logging_DataChannels[0]);
                Assert.True(window.Form.Settings.Logging_DataChannels[5]);
                Assert.Equal(99, window.Form.CrankHoldMap.GetCrankPulseMapValue(3));
                Assert.Equal("99", window.Find<DataGridView>("dataGridView_crankHoldPulseMap")[0, 3].Value);
                Assert.Equal(5, window.Form.FuelMap.GetScaleYRawValue(10));
            }
        }

        [Fact]
        public void CancelledVersionUpdateLeavesAnOlderProjectUnsaved()
        {
            using (var window = new MainWindow())
            {
                window.Click("File", "Save project As...");
                string project = Path.Combine(window.WorkDirectory, "Projects", "Untitled.efp");
                // Rewrites the version element of the saved XML and reopens the file, so the form
                // treats it as a project with that version.
                XElement tune = XElement.Load(project);
                tune.Element("version").Value = "1.05";
                tune.Save(project);
                window.Click("File", "Open project...");

                DataGridView fuelMap = window.Find<DataGridView>("dataGridView_fuelMap");
                fuelMap[2, 5].Value = "123";
                // Only the version-update prompt is cancelled; every other prompt, including the
                // save prompt on close, is answered Yes.
                window.AnswerMessage = message => message.StartsWith("Update project file version?") ? DialogResult.Cancel : DialogResult.Yes;
                window.AnswerDialog = dialog =>
                {
                    // Finds the file name box by its current text, Untitled.efp, and renames the
                    // project before accepting.
                    dialog.Controls.OfType<ComboBox>().Single(x => x.Text == "Untitled.efp").Text = "Other.efp";
                    MainWindow.Accept(dialog);
                };
                window.Click("File", "Save project As...");
                fuelMap[2, 6].Value = "124";

                // No Other.efp on disk shows the cancelled update stopped Save As, and the "*"
                // shows the edits are still pending.
                Assert.False(File.Exists(Path.Combine(window.WorkDirectory, "Projects", "Other.efp")));
                Assert.Equal("Untitled.efp* - lanvaNia", window.Form.Text);

                // Even with Yes to the save prompt, the window stays open and the file keeps
                // version 1.05.
                window.Form.Close();

                Assert.Contains("Save project \"Untitled.efp\"?", window.Messages);
                Assert.True(window.Form.Visible);
                Assert.Equal("1.05", XElement.Load(project).Element("version").Value);
            }
        }

        [Fact]
        public void ClosingAnEditedProjectAsksToSave()
        {
            using (var window = new MainWindow())
            {
                window.Find<DataGridView>("dataGridView_crankMap")[0, 0].Value = "90";
                window.AnswerMessage = message => DialogResult.Cancel;

                window.Form.Close();

                Assert.Contains("Save project \"Untitled.efp\"?", window.Messages);
                Assert.True(window.Form.Visible);
            }
        }

        [Fact]
        public void TypedValuesReachEveryMap()
        {
            using (var window = new MainWindow())
            {
                Form1 form = window.Form;
                // Each entry pairs a grid cell with a reader into its model. Two-dimensional maps
                // are read as (row, column), single-row curves by column, and single-column tables
                // by row.
                var cells = new (string Grid, int Column, int Row, Func<int> Read)[]
                {
                    ("dataGridView_fuelMap", 1, 2, () => form.FuelMap.GetMapValue(2, 1)),
                    ("dataGridView_compMap", 3, 0, () => form.CompMap.GetMapValue(3)),
                    ("dataGridView_compMapEthanol", 4, 0, () => form.CompMapEthanol.GetMapValue(4)),
                    ("dataGridView_startupMap", 2, 3, () => form.StartupMap.GetMapValue(3, 2)),
                    ("dataGridView_startupHoldMap", 0, 4, () => form.StartupMap.GetStartupHoldMapValue(4)),
                    ("dataGridView_startupDecayMap", 0, 5, () => form.StartupMap.GetStartupDecayMapValue(5)),
                    ("dataGridView_crankMap", 1, 1, () => form.CrankMap.GetMapValue(1, 1)),
                    ("dataGridView_crankPulseMap", 0, 2, () => form.CrankMap.GetCrankPulseMapValue(2)),
                    ("dataGridView_crankHoldMap", 5, 9, () => form.CrankHoldMap.GetMapValue(9, 5)),
                    ("dataGridView_crankHoldPulseMap", 0, 3, () => form.CrankHoldMap.GetCrankPulseMapValue(3))
                };

                foreach (var cell in cells)
                {
                    window.Find<DataGridView>(cell.Grid)[cell.Column, cell.Row].Value = "41";
                    // The grid name is the failure message, so a failing entry names its map.
                    Assert.True(cell.Read() == 41, cell.Grid);
                }
                // A typed value is recoloured at once; 41 gets the configured low colour.
                Assert.Equal(form.Settings.FuelMap_color_low.ToArgb(), window.Find<DataGridView>("dataGridView_fuelMap")[1, 2].Style.BackColor.ToArgb());
                // No message box means no value was refused.
                Assert.Empty(window.Messages);
            }
        }

        [Fact]
        public void WrongCellValuesAreRefused()
        {
            using (var window = new MainWindow())
            {
                DataGridView fuelMap = window.Find<DataGridView>("dataGridView_fuelMap");
                fuelMap[0, 0].Value = "256";
                // The message can be shown after the assignment returns, so the test pumps until
                // the timer has logged it.
                window.WaitForMessage("Value must be between 0 and 255");
                fuelMap[0, 1].Value = "lots";
                window.WaitForMessage("Input a number.");

                Assert.Equal("100", fuelMap[0, 0].Value);
                Assert.Equal(100, window.Form.FuelMap.GetMapValue(0, 0));
                Assert.Equal("100", fuelMap[0, 1].Value);
            }
        }

        [Fact]
        public void TypedKeysEditEverySelectedFuelMapCell()
        {
            using (var window = new MainWindow())
            {
                DataGridView fuelMap = window.Find<DataGridView>("dataGridView_fuelMap");
                fuelMap.ClearSelection();
                fuelMap[0, 0].Selected = true;
                fuelMap[1, 0].Selected = true;

                // Backspace followed by '7' goes through OnKeyPress, and Return through
                // OnPreviewKeyDown commits the value.
                foreach (char key in "\b7")
                {
                    typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fuelMap, new object[] { new KeyPressEventArgs(key) });
                }
                typeof(Control).GetMethod("OnPreviewKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fuelMap, new object[] { new PreviewKeyDownEventArgs(Keys.Return) });

                // Both selected cells, [0,0] and [1,0], read as model (0, 0) and (0, 1).
                Assert.Equal(7, window.Form.FuelMap.GetMapValue(0, 0));
                Assert.Equal(7, window.Form.FuelMap.GetMapValue(0, 1));
            }
        }

        [Fact]
        public void ContextMenuEditsTheSelectedCells()
        {
            using (var window = new MainWindow())
            {
                DataGridView fuelMap = window.Find<DataGridView>("dataGridView_fuelMap");
                fuelMap.ClearSelection();
                fuelMap[0, 0].Selected = true;
                fuelMap[4, 0].Selected = true;

                AnswerValue(window, 120);
                ClickContextMenu(window, "contextMenuStrip_fuelMap", "Set");
                // Set writes 120 into both selected cells, [0,0] and [4,0].
                Assert.Equal(120, window.Form.FuelMap.GetMapValue(0, 4));

                AnswerValue(window, -20);
                ClickContextMenu(window, "contextMenuStrip_fuelMap", "Change");
                AnswerValue(window, 1.5m);
                ClickContextMenu(window, "contextMenuStrip_fuelMap", "Multiply");
                // Worked example: Change by -20 takes 120 to 100, and Multiply by 1.5 takes 100 to
                // 150.
                Assert.Equal(150, window.Form.FuelMap.GetMapValue(0, 0));

                fuelMap[4, 0].Value = "190";
                // Columns 0 to 4 of row 0 are added to the selection, so the range now runs from
                // 150 at column 0 to 190 at column 4.
                for (int x = 0; x <= 4; x++)
                {
                    fuelMap[x, 0].Selected = true;
                }
                ClickContextMenu(window, "contextMenuStrip_fuelMap", "Interpolate");
                // Linear interpolation over 4 steps adds 10 per column, so column 2 gets 150 + 2 ×
                // 10 = 170.
                Assert.Equal("170", fuelMap[2, 0].Value);

                ClickContextMenu(window, "contextMenuStrip_fuelMap", "Zero correction");
                // After Zero correction, row 0, column 2 reads 100.
                Assert.Equal(100, window.Form.FuelMap.GetMapValue(0, 2));
            }
        }

        [Fact]
        public void ScaleEditorsApplyTheirScales()
        {
            using (var window = new MainWindow())
            {
                window.AnswerDialog = dialog =>
                {
                    NumericUpDown first = dialog.Controls.Find("numericUpDown_rpm_0", true).Cast<NumericUpDown>().SingleOrDefault()
                        ?? dialog.Controls.Find("numericUpDown_load_10", true).Cast<NumericUpDown>().SingleOrDefault();
                    if (first != null)
                    {
                        first.Value = 5;
                    }
                    MainWindow.Accept(dialog);
                };

                ClickHeader(window.Find<DataGridView>("dataGridView_fuelMap"), 0, -1);
                Assert.Equal(5, window.Form.FuelMap.GetScaleXRawValue(0));
                // The RPM axis stores raw value 5 and shows it as 500 in the header, matching the
                // ×100 conversion tested in ModelTests.
                Assert.Equal("500", window.Find<DataGridView>("dataGridView_fuelMap").Columns[0].HeaderText);

                ClickHeader(window.Find<DataGridView>("dataGridView_fuelMap"), -1, 3);
                Assert.Equal(5, window.Form.FuelMap.GetScaleYRawValue(10));

                ClickHeader(window.Find<DataGridView>("dataGridView_compMap"), 2, -1);
                ClickHeader(window.Find<DataGridView>("dataGridView_compMapEthanol"), 2, -1);
                // The comp map editors are accepted without changes, and no message box may
                // result.
                Assert.Empty(window.Messages);
            }
        }

        [Fact]
        public void DeviceModelMenuSwitchesTheLayout()
        {
            using (var window = new MainWindow())
            {
                TabControl data = window.Find<TabControl>("tabControl_data");
                int tabs = data.TabPages.Count;

                // The first device entry sets device id 150, hides the comp map, drops one data
                // tab and shrinks the fuel map to one row.
                window.Click("Device", "evnoViaMoto Plus");
                Assert.Equal(150, window.Form.Settings.DeviceId);
                Assert.False(window.Find<DataGridView>("dataGridView_compMap").Visible);
                Assert.Equal(tabs - 1, data.TabPages.Count);
                Assert.Equal(1, window.Find<DataGridView>("dataGridView_fuelMap").RowCount);

                // The second entry returns to device id 100 with the comp map, the original tab
                // count and 11 fuel map rows.
                window.Click("Device", "evnoViaPro");
                Assert.Equal(100, window.Form.Settings.DeviceId);
                Assert.True(window.Find<DataGridView>("dataGridView_compMap").Visible);
                Assert.Equal(tabs, data.TabPages.Count);
                Assert.Equal(11, window.Find<DataGridView>("dataGridView_fuelMap").RowCount);
            }
        }

        [Fact]
        public void View3DShowsTheChosenMapAndTurnsWhenDragged()
        {
            using (var window = new MainWindow())
            {
                PictureBox view = window.Find<PictureBox>("pictureBox_3d");
                // Starting from 0 accepts any first rendering whose hash is not 0.
                long fuel = NextView(view, 0);

                window.Find<RadioButton>("radioButton_crankMap").Checked = true;
                long crank = NextView(view, fuel);

                // A left drag of 60 px right and 20 px down must turn the view and so change the
                // image again.
                Mouse(view, "OnMouseDown", MouseButtons.Left, 100, 100);
                Mouse(view, "OnMouseMove", MouseButtons.Left, 160, 120);
                Mouse(view, "OnMouseUp", MouseButtons.Left, 160, 120);
                NextView(view, crank);
            }
        }

        [Fact]
        public void SettingsDialogAppliesTheGaugeSlots()
        {
            using (var window = new MainWindow())
            {
                window.AnswerDialog = dialog =>
                {
                    // SelectedValue 3 on slot 1 is stored at index 0; gauge 1 then has the title
                    // that gauge 4 shows at startup.
                    MainWindow.Find<ComboBox>(dialog, "comboBox_dataChannel_slot_1").SelectedValue = 3;
                    MainWindow.Find<Button>(dialog, "button_save").PerformClick();
                };
                window.Click("Tools", "Settings");

                Assert.Equal(3, window.Form.Settings.DataVisualSlot_DataChannels[0]);
                Assert.Equal("Injector duty cycle", window.Find<GroupBox>("groupBox_gauge_1").Text);
                Assert.Equal("Untitled.efp* - lanvaNia", window.Form.Text);

                // A second pass sets slot index 6 to 12 directly, then saves the dialog unchanged.
                Exception failure = null;
                window.AnswerDialog = dialog =>
                {
                    try
                    {
                        MainWindow.Find<Button>(dialog, "button_save").PerformClick();
                    }
                    catch (Exception e)
                    {
                        // Any exception from the save is stored so it can be asserted after Click
                        // returns. Closing the dialog ends its modal loop, since an exception
                        // thrown here would not end it.
                        failure = e;
                        dialog.Close();
                    }
                };
                window.Form.Settings.DataVisualSlot_DataChannels[6] = 12;
                window.Click("Tools", "Settings");
                Assert.Null(failure);
                Assert.Equal(3, window.Form.Settings.DataVisualSlot_DataChannels[0]);
                Assert.Equal(12, window.Form.Settings.DataVisualSlot_DataChannels[6]);
            }
        }

        [Fact]
        public void SavedSensorIsOfferedForTheAnalogInputs()
        {
            using (var window = new MainWindow())
            {
                window.AnswerDialog = dialog =>
                {
                    if (dialog is SensorEditor)
                    {
                        MainWindow.Find<TextBox>(dialog, "textBox_name").Text = "Boost";
                        MainWindow.Find<TextBox>(dialog, "textBox_unit").Text = "kPa";
                        MainWindow.Find<CheckBox>(dialog, "checkBox_useFunction").Checked = true;
                        MainWindow.Find<NumericUpDown>(dialog, "numericUpDown_coeffE").Value = 50;
                        MainWindow.Find<MenuStrip>(dialog, "menuStrip_main").Items.OfType<ToolStripMenuItem>().Single()
                            .DropDownItems.OfType<ToolStripMenuItem>().Single(x => x.Text == "Save As...").PerformClick();
                        // Closing the editor ends its modal loop, and Click("Tools", "Sensor
                        // editor") returns. Any other dialog raised along the way falls to the
                        // final branch and is accepted.
                        dialog.Close();
                    }
                    else if (dialog is SettingsForm)
                    {
                        ComboBox sensors = MainWindow.Find<ComboBox>(dialog, "comboBox_sensors_analog_in_1");
                        sensors.SelectedIndex = sensors.FindStringExact("Boost [kPa]");
                        MainWindow.Find<Button>(dialog, "button_save").PerformClick();
                    }
                    else
                    {
                        MainWindow.Accept(dialog);
                    }
                };

                window.Click("Tools", "Sensor editor");
                window.Click("Tools", "Settings");

                Assert.Equal("Boost", window.Form.AnalogInputs[0].GetSensor().GetName());
                Assert.Equal("[kPa]", window.Find<DataGridView>("dataGridView_fuelMap").TopLeftHeaderCell.Value);
                Assert.Equal("250.00", window.Find<DataGridView>("dataGridView_fuelMap").Rows[0].HeaderCell.Value);
            }
        }

        [Fact]
        public void RenamedSensorKeepsItsExactCoefficientsAndBrokenFilesAreSkipped()
        {
            using (var window = new MainWindow())
            {
                string sensors = Path.Combine(window.WorkDirectory, "Sensors");
                // Saving into the Sensors folder of the work directory succeeds only if that
                // folder already exists.
                new XElement("sensor",
                    new XElement("name", "Lambda"), new XElement("manufacturer", ""), new XElement("partnumber", ""),
                    new XElement("unit", "AFR"), new XElement("decimalPlaces", "2"), new XElement("useFunctionCoeffs", "1"),
                    new XElement("datapoints"),
                    new XElement("functionCoeffs", "abcdef".Select(term => new XElement("coeff", new XAttribute("term", term), term == 'a' ? "0.0000012345" : "1.5")))
                ).Save(Path.Combine(sensors, "Untitled.efs"));
                File.WriteAllText(Path.Combine(sensors, "Broken.efs"), "not a sensor");

                window.AnswerDialog = dialog =>
                {
                    if (dialog is SensorEditor)
                    {
                        ToolStripItemCollection file = MainWindow.Find<MenuStrip>(dialog, "menuStrip_main").Items.OfType<ToolStripMenuItem>().Single().DropDownItems;
                        file.OfType<ToolStripMenuItem>().Single(x => x.Text == "Open...").PerformClick();
                        MainWindow.Find<TextBox>(dialog, "textBox_name").Text = "Wideband";
                        file.OfType<ToolStripMenuItem>().Single(x => x.Text == "Save").PerformClick();
                        dialog.Close();
                    }
                    else
                    {
                        MainWindow.Accept(dialog);
                    }
                };
                window.Click("Tools", "Sensor editor");

                // Single demands exactly one loaded sensor, which means the broken file was
                // skipped and the renamed sensor replaced the original rather than being added as
                // a second one.
                Sensor sensor = window.Form.Sensors.Single();
                Assert.Equal("Wideband", sensor.GetName());
                // Exact double equality shows the small coefficient was not rounded on save or
                // reload.
                Assert.Equal(0.0000012345, sensor.GetCoeffA());
                Assert.Equal(1.5, sensor.GetCoeffF());
            }
        }

        [Fact]
        public void TemperatureUnitDeadTimeAndAnalogInputChoiceApply()
        {
            using (var window = new MainWindow())
            {
                // The unit button lives on toolStrip_main, so it is found through that strip's
                // Items rather than with Controls.Find.
                window.Form.Controls.Find("toolStrip_main", true).OfType<ToolStrip>().Single().Items["toolStripButton_temperatureUnit"].PerformClick();
                Assert.False(window.Form.SettingsRuntime.UseCelsius);
                Assert.Equal("-4", window.Find<DataGridView>("dataGridView_crankMap").Rows[0].HeaderCell.Value);
                Assert.Equal("°F", window.Find<Label>("label_status_startupTemprerature_unit").Text);

                window.Find<TrackBar>("trackBar_deadTime").Value = 40;
                Assert.Equal(40, window.Form.Settings.Injector_dead_time_adjust);
                Assert.Equal("0.850 ms", window.Find<Label>("label_deadTime").Text);

                window.Find<ComboBox>("comboBox_fuel_map_analog_input").SelectedValue = 2;
                Assert.Equal(2, window.Form.Settings.FuelMap_analogInput_id);
                // Choosing an analog input counts as an edit and marks the project unsaved.
                Assert.Equal("Untitled.efp* - lanvaNia", window.Form.Text);
            }
        }

        [Fact]
        public void AboutShowsTheVersion()
        {
            using (var window = new MainWindow())
            {
                string version = null;
                window.AnswerDialog = dialog =>
                {
                    version = MainWindow.Find<Label>(dialog, "label_version").Text;
                    MainWindow.Accept(dialog);
                };
                window.Click("Help", "About");
                Assert.Contains(window.Form.SW_VERSION, version);
            }
        }

        [Fact]
        public void ExitClosesTheWindow()
        {
            using (var window = new MainWindow())
            {
                window.Click("File", "Exit");
                Assert.False(window.Form.Visible);
            }
        }
    }
}
