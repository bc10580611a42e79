using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MapInterface.Tests
{
    public class ConnectionTests
    {
        private const string ReadActiveTuneOnConnect = "Read active tune from device?\r\n\r\nThis will overwrite:\r\n-active project tune";

        private static void Connect(MainWindow window)
        {
            window.AnswerDialog = dialog =>
            {
                if (dialog is BLEConnect)
                {
                    ListBox devices = MainWindow.Find<ListBox>(dialog, "listBox_devices");
                    MainWindow.Pump(() => devices.Items.Count > 0);
                    devices.SelectedIndex = 0;
                    MainWindow.Find<Button>(dialog, "button_connect").PerformClick();
                }
                else
                {
                    MainWindow.Accept(dialog);
                }
            };
            window.AnswerMessage = message => message == ReadActiveTuneOnConnect ? DialogResult.Yes : DialogResult.OK;
            window.Click("Device", "Connect...");
            window.WaitForMessage(ReadActiveTuneOnConnect);
            DataGridView fuelMap = window.Find<DataGridView>("dataGridView_fuelMap");
            MainWindow.Pump(() => (string)fuelMap[10, 0].Value != "100");
        }

        private static void SetPassword(MainWindow window, string password, params string[] menuPath)
        {
            window.AnswerDialog = dialog =>
            {
                foreach (TextBox box in dialog.Controls.OfType<TextBox>())
                {
                    box.Text = password;
                }
                MainWindow.Accept(dialog);
            };
            window.Click(menuPath);
        }

        [Fact]
        public void ConnectReadsTheActiveTuneAndPollsLiveData()
        {
            using (var window = new MainWindow())
            {
                Connect(window);

                StatusStrip status = window.Find<StatusStrip>("statusStrip");
                MainWindow.Pump(() => status.Items["toolStripStatusLabel_device_firmware"].Text.StartsWith("Firmware: "));
                Assert.Equal("Connected", status.Items["toolStripStatusLabel_connection_status"].Text);
                Assert.Equal(100, window.Form.Settings.DeviceId);
                Assert.True(window.Form.FuelMap.GetMapValue(0, 10) > window.Form.FuelMap.GetMapValue(10, 0));

                MainWindow.Pump(() => window.Form.DataChannels[0].GetValueRaw(false) > 0);
                TextBox rpm = window.Find<TextBox>("textBox_data_1");
                MainWindow.Pump(() => rpm.Text != "0");
            }
        }

        [Fact]
        public void WrittenCellComesBackWhenTheActiveTuneIsReadAgain()
        {
            using (var window = new MainWindow())
            {
                Connect(window);
                DataGridView fuelMap = window.Find<DataGridView>("dataGridView_fuelMap");
                fuelMap[4, 3].Value = "177";
                MainWindow.Wait(300);

                window.AnswerMessage = message => DialogResult.No;
                window.Click("File", "New project");
                Assert.Equal("100", fuelMap[4, 3].Value);

                window.AnswerMessage = message => DialogResult.OK;
                window.Click("Device", "Read active tune");
                MainWindow.Pump(() => (string)fuelMap[4, 3].Value == "177");
                Assert.Equal(177, window.Form.FuelMap.GetMapValue(3, 4));
            }
        }

        [Fact]
        public void PermanentTuneIsWrittenAndPasswordsAreChecked()
        {
            using (var window = new MainWindow())
            {
                Connect(window);

                window.Click("Device", "Write permanent tune");
                window.WaitForMessage("Writing permanent tune ready!");

                SetPassword(window, "9999", "Device", "Unlock tune...");
                window.WaitForMessage("Wrong password!");
                SetPassword(window, "1234", "Device", "Unlock tune...");
                window.WaitForMessage("Tune unlocked.");
            }
        }
    }
}
