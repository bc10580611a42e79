/*
 * A dialog for editing a scale table read from a CompMap, one NumericUpDown per point, with a
 * chart redrawn on every change. Each control's ValueChanged handler stores the value into
 * scaleTable and then pushes neighbours up or down so the values stay strictly increasing. Linear
 * mode disables the middle controls and refills them evenly from the two end controls. The
 * _propagate flag switches the neighbour pushing off while code, rather than the user, sets many
 * values. OK records the interpolate choice; the caller reads scaleTable and interpolate after the
 * dialog closes.
 */
using System;
using System.Windows.Forms;
using MapInterface.Classes;

namespace MapInterface
{
    public partial class EthanolScaleEditor : Form
    {
        /// <summary>
        /// Holds the live edited values, one per point, written by every ValueChanged handler
        /// whichever button later closes the dialog.
        /// </summary>
        public int[] scaleTable;
        /// <summary>
        /// Set only when OK is clicked, from the interpolate-map checkbox.
        /// </summary>
        public bool interpolate;
        private readonly int _sizeScale;
        /// <summary>
        /// While false, handlers still store values but do not push neighbours, so bulk updates do
        /// not cascade.
        /// </summary>
        bool _propagate;

        public EthanolScaleEditor(CompMap compMap)
        {
            InitializeComponent();

            _sizeScale = compMap.Size();
            scaleTable = new int[_sizeScale];
            for (int i = 0; i < _sizeScale; i++)
                scaleTable[i] = compMap.GetScaleRawValue(i);

            // Loading the initial values must not cascade, since neighbours are still unloaded.
            _propagate = false;

            for (int i = 0; i < _sizeScale; i++)
            {
                NumericUpDown c = GetControl(i);
                c.Value = compMap.GetScaleRawValue(i);
                // Control i gets the range i to 90 + i, so control 0 spans 0–90 and control 10
                // spans 10–100. That leaves room for eleven strictly increasing values.
                c.Minimum = i;
                c.Maximum = 100 - (10 - i);
            }

            _propagate = true;
        }

        /// <summary>
        /// Rebuilds the whole series from scaleTable rather than moving one point, with x as the
        /// point index.
        /// </summary>
        void UpdateChart()
        {
            chart_scale.Series[0].Points.Clear();
            for (int i = 0; i < _sizeScale; i++)
                chart_scale.Series[0].Points.AddXY(i, scaleTable[i]);
        }

        /// <summary>
        /// The lookup is by name in the form's own Controls collection, so each control must be a
        /// direct child named with this prefix and its index.
        /// </summary>
        private NumericUpDown GetControl(int controlNumber)
        {
            return (NumericUpDown) Controls[$"numericUpDown_scale_{controlNumber}"];
        }

        private void ValidateValue(NumericUpDown currentControl)
        {
            // The 20-character prefix "numericUpDown_scale_" is cut off, leaving the index, e.g.
            // "numericUpDown_scale_7" gives 7.
            int controlNumber = int.Parse(currentControl.Name.Substring(20));
            scaleTable[controlNumber] = (byte)currentControl.Value;

            UpdateChart();
        }

        /// <summary>
        /// Keeps the next control above the current one. Setting nudNext.Value fires its own
        /// handler, so the push ripples upward until a gap already exists. For example, with
        /// controls 3 and 4 at 40 and 41, raising 3 to 41 sets 4 to 42, which then checks control
        /// 5.
        /// </summary>
        private void PropagateChangeUp(NumericUpDown currentControl)
        {
            int controlNumber = int.Parse(currentControl.Name.Substring(20));

            NumericUpDown nudNext = GetControl(controlNumber + 1);

            //Don't propagate if setting less than next
            if  (currentControl.Value < nudNext.Value) return;

            //Set next to current value + 1
            int value = (int)currentControl.Value + 1;
            // The clamp keeps the assignment inside the next control's range, so the value stays
            // valid.
            if (value > nudNext.Maximum) value = (int)nudNext.Maximum;
            if (value < nudNext.Minimum) value = (int)nudNext.Minimum;
            nudNext.Value = value;
        }

        /// <summary>
        /// Mirror of PropagateChangeUp: it pushes the previous control to one below the current
        /// value, and the ripple runs downward.
        /// </summary>
        private void PropagateChangeDown(NumericUpDown currentControl)
        {
            int controlNumber = int.Parse(currentControl.Name.Substring(20));

            NumericUpDown nudPrevious = GetControl(controlNumber - 1);

            //Don't propagate if setting greater than previous
            if  (currentControl.Value > nudPrevious.Value) return;

            //Set previous to current value - 1
            int value = (int)currentControl.Value - 1;
            if (value > nudPrevious.Maximum) value = (int)nudPrevious.Maximum;
            if (value < nudPrevious.Minimum) value = (int)nudPrevious.Minimum;
            nudPrevious.Value = value;
        }

        /// <summary>
        /// Integer division spreads the span over _sizeScale - 1 gaps and truncates. For example, 0
        /// and 95 over 11 points gives step 9, so the middle controls end at 81 rather than 95.
        /// </summary>
        private int CalculateScaleStep(NumericUpDown low, NumericUpDown high)
        {
            return ((int)high.Value - (int)low.Value) / (_sizeScale - 1);
        }

        private void NumericUpDown_scale_0_ValueChanged(object sender, EventArgs e)
        {
            if (!checkBox_linear.Checked)
            {
                ValidateValue((NumericUpDown)sender);
                if (_propagate) PropagateChangeUp((NumericUpDown)sender);
            }
            else
            {
                // Keeps at least ten units below the top value so the middle points can still
                // increase. Setting sender.Value below re-enters this handler, but by then the
                // value is already within bounds.
                int maximum = scaleTable[10] - (10 - 0);

                ValidateValue((NumericUpDown)sender);
                if (((NumericUpDown)sender).Value > maximum)
                    ((NumericUpDown)sender).Value = maximum;

                int start = (int)((NumericUpDown)sender).Value;

                int step = CalculateScaleStep(GetControl(0), GetControl(10));

                // The middle controls are written with propagation off; their handlers only store
                // and redraw. For example, 10 and 100 give step 9 and values 19, 28 … 91.
                _propagate = false;
                for (int i = 1; i < 10; i++)
                    GetControl(i).Value = start + i * step;
                _propagate = true;
            }
        }

        private void NumericUpDown_scale_1_ValueChanged(object sender, EventArgs e)
        {
            ValidateValue((NumericUpDown)sender);
            if (_propagate) PropagateChangeUp((NumericUpDown)sender);
            if (_propagate) PropagateChangeDown((NumericUpDown)sender);
        }

        private void NumericUpDown_scale_2_ValueChanged(object sender, EventArgs e)
        {
            ValidateValue((NumericUpDown)sender);
            if (_propagate) PropagateChangeUp((NumericUpDown)sender);
            if (_propagate) PropagateChangeDown((NumericUpDown)sender);
        }

        private void NumericUpDown_scale_3_ValueChanged(object sender, EventArgs e)
        {
            ValidateValue((NumericUpDown)sender);
            if (_propagate) PropagateChangeUp((NumericUpDown)sender);
            if (_propagate) PropagateChangeDown((NumericUpDown)sender);
        }

        private void NumericUpDown_scale_4_ValueChanged(object sender, EventArgs e)
        {
            ValidateValue((NumericUpDown)sender);
            if (_propagate) PropagateChangeUp((NumericUpDown)sender);
            if (_propagate) PropagateChangeDown((NumericUpDown)sender);
        }

        private void NumericUpDown_scale_5_ValueChanged(object sender, EventArgs e)
        {
            ValidateValue((NumericUpDown)sender);
            if (_propagate) PropagateChangeUp((NumericUpDown)sender);
            if (_propagate) PropagateChangeDown((NumericUpDown)sender);
        }

        private void NumericUpDown_scale_6_ValueChanged(object sender, EventArgs e)
        {
            ValidateValue((NumericUpDown)sender);
            if (_propagate) PropagateChangeUp((NumericUpDown)sender);
            if (_propagate) PropagateChangeDown((NumericUpDown)sender);
        }

        private void NumericUpDown_scale_7_ValueChanged(object sender, EventArgs e)
        {
            ValidateValue((NumericUpDown)sender);
            if (_propagate) PropagateChangeUp((NumericUpDown)sender);
            if (_propagate) PropagateChangeDown((NumericUpDown)sender);
        }

        private void NumericUpDown_scale_8_ValueChanged(object sender, EventArgs e)
        {
            ValidateValue((NumericUpDown)sender);
            if (_propagate) PropagateChangeUp((NumericUpDown)sender);
            if (_propagate) PropagateChangeDown((NumericUpDown)sender);
        }

        private void NumericUpDown_scale_9_ValueChanged(object sender, EventArgs e)
        {
            ValidateValue((NumericUpDown)sender);
            if (_propagate) PropagateChangeUp((NumericUpDown)sender);
            if (_propagate) PropagateChangeDown((NumericUpDown)sender);
        }

        private void NumericUpDown_scale_10_ValueChanged(object sender, EventArgs e)
        {
            if (!checkBox_linear.Checked)
            {
                ValidateValue((NumericUpDown)sender);
                if (_propagate) PropagateChangeDown((NumericUpDown)sender);
            }
            else
            {
                // The bottom value plus ten is the lowest the top may go. The fill below starts
                // from control 0's current value, not from the value just set here.
                int minimum = scaleTable[0] + (10 - 0);

                ValidateValue((NumericUpDown)sender);
                if (((NumericUpDown)sender).Value < minimum)
                    ((NumericUpDown)sender).Value = minimum;

                int start = (int)GetControl(0).Value;

                int step = CalculateScaleStep(GetControl(0), GetControl(10));

                _propagate = false;
                for (int i = 1; i < 10; i++)
                    GetControl(i).Value = start + i * step;
                _propagate = true;
            }
        }

        /// <summary>
        /// Only the interpolate flag is captured here; scaleTable already holds the edited values.
        /// </summary>
        private void Button_ok_Click(object sender, EventArgs e)
        {
            interpolate = checkBox_interpolate_map.Checked;

            DialogResult = DialogResult.OK;
            Close();
        }

        private void Button_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Checking disables only controls 1–9, leaving both endpoints editable; unchecking
        /// re-enables all eleven.
        /// </summary>
        private void CheckBox_linear_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_linear.Checked)
                for (int i = 1; i < 10; i++)
                    GetControl(i).Enabled = false;
            else
                for (int i = 0; i <= 10; i++)
                    GetControl(i).Enabled = true;
        }
    }
}
