/*
 * Edits a CompMap's scale points through a row of NumericUpDown controls, copying each raw value
 * into scaleTable, redrawing the chart and showing the converted sensor value in a matching text
 * box. Handlers for the middle points push their neighbours up or down so the values stay strictly
 * increasing. The end points do the same, or in linear mode they recompute points 1 to 9 as an
 * even ramp between them. The _propagate flag is cleared during bulk updates so that these
 * programmatic changes do not cascade. scaleTable and interpolate are public, so the result can be
 * read after the dialog closes with OK.
 */
using System;
using System.Windows.Forms;
using MapInterface.Classes;

namespace MapInterface
{
    public partial class CompMapScaleEditor : Form
    {
        private readonly CompMap _compMap;
        /// <summary>
        /// One raw value per scale point, indexed like the control name suffixes, and rewritten by
        /// ValidateValue on every value change.
        /// </summary>
        public int[] scaleTable;
        private readonly int _sizeScale;
        /// <summary>
        /// When false, the handlers still record values but skip pushing neighbours.
        /// </summary>
        private bool _propagate;
		
        public bool interpolate;
        public CompMapScaleEditor(CompMap compMap)
        {
            InitializeComponent();

            _compMap = compMap;
            _sizeScale = compMap.Size();

            scaleTable = new int[_sizeScale];

            for (int i = 0; i < _sizeScale; i++)
            {
                scaleTable[i] = compMap.GetScaleRawValue(i);
            }

            // Setting Value here still fires each ValueChanged handler, so ValidateValue runs, but
            // no neighbour is pushed before every control holds its loaded value.
            _propagate = false;
            for (int i = 0; i < _sizeScale; i++)
            {
                NumericUpDown currentControl = GetControl(i);
                currentControl.Value = compMap.GetScaleRawValue(i);
                // The bounds leave one unit of room per neighbour on each side: point i spans i to
                // 245+i, so point 0 spans 0..245 and point 10 spans 10..255.
                currentControl.Minimum = i;
                currentControl.Maximum = 255 - (10 - i);
				
                GetTextBox(i).Text = _compMap.GetScaleSensorValue(i);
            }
            _propagate = true;

            label_unit.Text = string.Format("[{0}]", compMap.GetScaleUnit());
        }
		
        /// <summary>
        /// Rebuilds the whole series from scaleTable, with the point index as X.
        /// </summary>
        private void UpdateChart()
        {
			chart_scale.Series[0].Points.Clear();

			for (int i = 0; i < _sizeScale; i++)
            {
                chart_scale.Series[0].Points.AddXY(i, scaleTable[i]);
			}
		}

        NumericUpDown GetControl(int controlNumber)
        {
            // The lookup is by name in the form's own Controls collection, so each control must be
            // a direct child named with this pattern.
            return (NumericUpDown)Controls[string.Format("numericUpDown_scale_{0}", controlNumber.ToString())];
        }

        TextBox GetTextBox(int controlNumber)
        {
            return (TextBox)Controls[string.Format("textBox_real_{0}", controlNumber.ToString())];
        }

        private void ValidateValue(NumericUpDown currentControl)
        {
            // The prefix "numericUpDown_scale_" is 20 characters, so "numericUpDown_scale_7"
            // yields index 7.
            int index = int.Parse(currentControl.Name.Substring(20));

            // The control ranges keep the value within 0..255, so the byte cast does not wrap.
            scaleTable[index] = (byte)currentControl.Value;
            UpdateChart();
            GetTextBox(index).Text = _compMap.ConvertRawToSensorValueString(scaleTable[index]);
        }

        /// <summary>
        /// Raises the next point to this value plus one, clamped to that point's range, when order
        /// is broken. Setting its Value fires that control's handler, so the push ripples upward.
        /// For example, point 3 set to 50 while point 4 is 48 moves point 4 to 51, and point 5 is
        /// then checked.
        /// </summary>
        private void PropagateChangeUp(NumericUpDown currentControl)
        {
            int index = int.Parse(currentControl.Name.Substring(20));
            NumericUpDown upControl = GetControl(index + 1);

            // A strictly lower value means order already holds, and the ripple ends here.
            if (currentControl.Value < upControl.Value) return;

            int newValue = (int)currentControl.Value + 1;

            if (newValue > upControl.Maximum)
                newValue = (int)upControl.Maximum;
            if (newValue < upControl.Minimum)
                newValue = (int)upControl.Minimum;

            upControl.Value = newValue;
        }

        /// <summary>
        /// Mirror of PropagateChangeUp: lowers the previous point to this value minus one and
        /// ripples downward.
        /// </summary>
        private void PropagateChangeDown(NumericUpDown currentControl)
        {
            int index = int.Parse(currentControl.Name.Substring(20));
            NumericUpDown downControl = GetControl(index - 1);

            if (currentControl.Value > downControl.Value) return;

            int newValue = (int)currentControl.Value - 1;

            if (newValue > downControl.Maximum)
                newValue = (int)downControl.Maximum;
            if (newValue < downControl.Minimum)
                newValue = (int)downControl.Minimum;

            downControl.Value = newValue;
        }

        /// <summary>
        /// Integer division drops the remainder. With ends 20 and 135 across 11 points, the step is
        /// 115/10 = 11, so point 9 lands on 119 and the last gap is 16.
        /// </summary>
        int CalculateScaleStep(NumericUpDown low, NumericUpDown high)
        {
            return ((int)high.Value - (int)low.Value) / (_sizeScale - 1);
        }

        private void NumericUpDown_scale_0_ValueChanged(object sender, EventArgs e)
        {
            if (checkBox_linear.Checked == false)
            {
                ValidateValue((NumericUpDown)sender);
                if (_propagate)
                    PropagateChangeUp((NumericUpDown)sender);
            }
            else
            {
                // Keeping point 0 at least 10 below point 10 gives a span of at least 10, so the
                // step across 10 gaps is at least 1.
                int limit = scaleTable[10] - 10;
                ValidateValue((NumericUpDown)sender);
                if (((NumericUpDown)sender).Value > limit)
                    ((NumericUpDown)sender).Value = limit;
                int start = (int)((NumericUpDown)sender).Value;
                int step = CalculateScaleStep(GetControl(0), GetControl(10));
                // Propagation is off while the ramp is written, so neighbour pushes cannot alter
                // it. Each point still updates scaleTable and its text box through its own
                // handler.
                _propagate = false;
                for (int i = 1; i <= 9; i++)
                    GetControl(i).Value = start + (i * step);
                _propagate = true;
            }
        }

        private void NumericUpDown_scale_1_ValueChanged(object sender, EventArgs e)
        {
            // A middle point first records its value, then restores order on both sides.
            ValidateValue((NumericUpDown)sender);
            if (_propagate)
                PropagateChangeUp((NumericUpDown)sender);
            if (_propagate)
                PropagateChangeDown((NumericUpDown)sender);
        }

        private void NumericUpDown_scale_2_ValueChanged(object sender, EventArgs e)
        {
            ValidateValue((NumericUpDown)sender);
            if (_propagate)
                PropagateChangeUp((NumericUpDown)sender);
            if (_propagate)
                PropagateChangeDown((NumericUpDown)sender);
        }

        private void NumericUpDown_scale_3_ValueChanged(object sender, EventArgs e)
        {
            ValidateValue((NumericUpDown)sender);
            if (_propagate)
                PropagateChangeUp((NumericUpDown)sender);
            if (_propagate)
                PropagateChangeDown((NumericUpDown)sender);
        }

        private void NumericUpDown_scale_4_ValueChanged(object sender, EventArgs e)
        {
            ValidateValue((NumericUpDown)sender);
            if (_propagate)
                PropagateChangeUp((NumericUpDown)sender);
            if (_propagate)
                PropagateChangeDown((NumericUpDown)sender);
        }

        private void NumericUpDown_scale_5_ValueChanged(object sender, EventArgs e)
        {
            ValidateValue((NumericUpDown)sender);
            if (_propagate)
                PropagateChangeUp((NumericUpDown)sender);
            if (_propagate)
                PropagateChangeDown((NumericUpDown)sender);
        }

        private void NumericUpDown_scale_6_ValueChanged(object sender, EventArgs e)
        {
            ValidateValue((NumericUpDown)sender);
            if (_propagate)
                PropagateChangeUp((NumericUpDown)sender);
            if (_propagate)
                PropagateChangeDown((NumericUpDown)sender);
        }

        private void NumericUpDown_scale_7_ValueChanged(object sender, EventArgs e)
        {
            ValidateValue((NumericUpDown)sender);
            if (_propagate)
                PropagateChangeUp((NumericUpDown)sender);
            if (_propagate)
                PropagateChangeDown((NumericUpDown)sender);
        }

        private void NumericUpDown_scale_8_ValueChanged(object sender, EventArgs e)
        {
            ValidateValue((NumericUpDown)sender);
            if (_propagate)
                PropagateChangeUp((NumericUpDown)sender);
            if (_propagate)
                PropagateChangeDown((NumericUpDown)sender);
        }

        private void NumericUpDown_scale_9_ValueChanged(object sender, EventArgs e)
        {
            ValidateValue((NumericUpDown)sender);
            if (_propagate)
                PropagateChangeUp((NumericUpDown)sender);
            if (_propagate)
                PropagateChangeDown((NumericUpDown)sender);
        }

        private void NumericUpDown_scale_10_ValueChanged(object sender, EventArgs e)
        {
            if (checkBox_linear.Checked == false)
            {
                ValidateValue((NumericUpDown)sender);
                if (_propagate)
                    PropagateChangeDown((NumericUpDown)sender);
            }
            else
            {
                // Mirror of point 0's linear branch: point 10 stays at least 10 above point 0.
                int limit = scaleTable[0] + 10;
                ValidateValue((NumericUpDown)sender);
                if (((NumericUpDown)sender).Value < limit)
                    ((NumericUpDown)sender).Value = limit;
                // The ramp always starts from point 0, whichever end changed.
                int start = (int)GetControl(0).Value;
                int step = CalculateScaleStep(GetControl(0), GetControl(10));
                _propagate = false;
                for (int i = 1; i <= 9; i++)
                    GetControl(i).Value = start + (i * step);
                _propagate = true;
            }
        }

        private void Button_ok_Click(object sender, EventArgs e)
        {
            // The interpolate choice is copied only when the dialog is confirmed.
            interpolate = checkBox_interpolate_map.Checked;
            DialogResult = DialogResult.OK;

            Close();
        }

        private void Button_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;

            Close();
        }

        private void CheckBox_linear_CheckedChanged(object sender, EventArgs e)
        {
            // In linear mode the middle points are computed, so only the two ends stay editable.
            if (checkBox_linear.Checked)
            {
                for (int i = 1; i < 10; i++)
                    GetControl(i).Enabled = false;
            }
            else
            {
                for (int i = 0; i <= 10; i++)
                    GetControl(i).Enabled = true;
            }
        }
    }
}
