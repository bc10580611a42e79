/*
 * Opens editor dialogs directly, sets their controls, presses their buttons and checks the values
 * they expose: CellValueEditor limits and rounding, RpmScaleEditor returning a rising 11-entry
 * scale that the fuel map accepts, and SensorEditor saving a sensor file that loads back with the
 * same curve.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MapInterface.Classes;
using Xunit;

namespace MapInterface.Tests
{
    public class DialogTests
    {
        /// <summary>
        /// Types text into the editor and returns editedValue after OK or Cancel; the asserts show
        /// 50 as the start value and 0 to 100 as limits: 150 gives 100, -3 gives 0, 42.4 gives 42
        /// without decimals, 1.234 gives 1.23 with them, and Cancel keeps 50.
        /// </summary>
        private static double EditValue(bool allowDecimals, string typed, bool ok)
        {
            using (var editor = new CellValueEditor(50, 0, 100, allowDecimals, "Set value"))
            {
                editor.Show();
                NumericUpDown value = MainWindow.Find<NumericUpDown>(editor, "numericUpDown_value");
                value.Text = typed;
                MainWindow.Find<Button>(editor, ok ? "button_ok" : "button_cancel").PerformClick();
                return editor.editedValue;
            }
        }

        [Fact]
        public void CellValueEditorKeepsItsLimitsAndDecimals()
        {
            Assert.Equal(100, EditValue(false, "150", true));
            Assert.Equal(0, EditValue(false, "-3", true));
            Assert.Equal(42, EditValue(false, "42.4", true));
            Assert.Equal(1.23, EditValue(true, "1.234", true));
            Assert.Equal(50, EditValue(false, "70", false));
        }

        [Fact]
        public void RpmScaleEditorReturnsARisingScale()
        {
            using (var window = new MainWindow())
            using (var editor = new RpmScaleEditor(window.Form.FuelMap))
            {
                editor.Show();
                // Points 2 and 9 are set out of order, yet the editor must still return strictly
                // rising values, which the fuel map then accepts.
                MainWindow.Find<NumericUpDown>(editor, "numericUpDown_rpm_2").Value = 95;
                MainWindow.Find<NumericUpDown>(editor, "numericUpDown_rpm_9").Value = 12;
                MainWindow.Find<Button>(editor, "button_ok").PerformClick();

                Assert.Equal(11, editor.rpmTable.Length);
                for (int i = 1; i < editor.rpmTable.Length; i++)
                {
                    Assert.True(editor.rpmTable[i - 1] < editor.rpmTable[i], string.Join(",", editor.rpmTable));
                }
                Assert.True(window.Form.FuelMap.SetScaleX(editor.rpmTable, editor.interpolate));
            }
        }

        [Fact]
        public void SensorEditorSavesAndReopensASensor()
        {
            using (var window = new MainWindow())
            using (var editor = new SensorEditor(window.Form))
            {
                editor.Show();
                MainWindow.Find<TextBox>(editor, "textBox_name").Text = "Boost";
                MainWindow.Find<TextBox>(editor, "textBox_unit").Text = "kPa";
                ToolStripItemCollection file = MainWindow.Find<MenuStrip>(editor, "menuStrip_main").Items.OfType<ToolStripMenuItem>().Single().DropDownItems;

                file.OfType<ToolStripMenuItem>().Single(x => x.Text == "Save As...").PerformClick();
                // Saving with fewer than two curve points is refused with this message.
                window.WaitForMessage("Operation curve must contain at least 2 points!");

                NumericUpDown raw = MainWindow.Find<NumericUpDown>(editor, "numericUpDown_raw");
                NumericUpDown value = MainWindow.Find<NumericUpDown>(editor, "numericUpDown_pointValue");
                raw.Value = 10;
                value.Value = 20;
                MainWindow.Find<Button>(editor, "button_setPoint").PerformClick();
                raw.Value = 250;
                value.Value = 250;
                MainWindow.Find<Button>(editor, "button_setPoint").PerformClick();
                file.OfType<ToolStripMenuItem>().Single(x => x.Text == "Save As...").PerformClick();

                string saved = Path.Combine(window.WorkDirectory, "Sensors", "Untitled.efs");
                Assert.True(File.Exists(saved));
                // Single requires exactly one sensor file to load, the one just saved.
                Sensor reopened = new SensorFileHandler(null).LoadSensors().Single();
                Assert.Equal("Boost", reopened.GetName());
                Assert.Equal("kPa", reopened.GetUnit());
                // Raw 130 lies between the points (10, 20) and (250, 250): 20 + 120 × 230 / 240 =
                // 135.
                Assert.Equal(135.0, reopened.ConvertRawToRealValue(130));
            }
        }
    }
}
