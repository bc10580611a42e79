/*
 * Binds one data channel to a group box and a value text box on the parent form. The constructor
 * and SetDataChannel show the group box and put the channel's name on it. Render draws the
 * channel's gauge and writes the formatted value and the parent's text colours into the text box.
 * Control updates go through Invoke so that they run on the controls' UI thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MapInterface.Classes
{
    public class DataVisualSlot
    {

        private readonly Form1 _parent;

        private DataChannel _dataChannel;

        private readonly GroupBox _groupBox;

        private readonly PictureBox _pictureBoxGauge;

        private readonly TextBox _textBoxValue;

        public DataVisualSlot(Form1 parentForm, DataChannel dataChannel, GroupBox groupBox, PictureBox pictureBox, TextBox textBox)
        {
            _parent = parentForm;
            _dataChannel = dataChannel;
            _groupBox = groupBox;
            _pictureBoxGauge = pictureBox;
            _textBoxValue = textBox;

            _groupBox.Text = _dataChannel.GetName();
            _groupBox.Visible = true;
        }

        /// <summary>
        /// Does nothing while no channel is set. A channel without a gauge skips drawing but still
        /// updates the text. Any exception from the invoked text update is swallowed, so drawing
        /// carries on.
        /// </summary>
        public void Render(PictureBox canvas, Graphics g)
        {
            if (_dataChannel == null) return;
            _dataChannel.GetGauge()?.Render(canvas, g, _dataChannel.GetUnit(), _parent.Settings);

            try
            {
                _textBoxValue.Invoke(new EventHandler(delegate
                {
                    _textBoxValue.Text = _dataChannel.GetFormattedValueString();
                    _textBoxValue.ForeColor = _parent.Settings.Text_color_foreground;
                    _textBoxValue.BackColor = _parent.Settings.Text_color_background;
                }));
            }
            catch
            {
                // pass
            }

        }

        public void SetDataChannel(DataChannel dataChannel)
        {
            _dataChannel = dataChannel;
            // Unlike Render, this Invoke is not wrapped in a try block, so its exceptions reach
            // the caller.
            _groupBox.Invoke(new EventHandler(delegate
            {
                _groupBox.Text = _dataChannel.GetName();
                _groupBox.Visible = true;
            }));
        }

        public DataChannel GetDataChannel()
        {
            return _dataChannel;
        }

    }
}
