/*
 * Dialog for editing a fuel map's RPM scale as raw values, each shown beside its RPM conversion.
 * Values are kept strictly increasing: every spinner has staggered bounds, and a change pushes any
 * neighbour that would tie with it or cross it. With "Linear values" checked, only the two end
 * spinners are editable and the interior ones are spaced evenly between them. On OK the caller
 * reads rpmTable and interpolate.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MapInterface
{
    public class RpmScaleEditor : Form
    {

        #region DECLARATIONS

        private readonly Classes.FuelMap _fuelMap;

        /// <summary>
        /// Raw scale values copied from the spinners by UpdateRow, one per map column.
        /// </summary>
        public int[] rpmTable;
        public bool interpolate;

        private readonly int _sizeRpm;
        private readonly NumericUpDown[] _rpmControls;
        private readonly TextBox[] _rpmTextBoxes;

        /// <summary>
        /// While false, spinner changes update their own row but don't push neighbours or
        /// relinearise; it is cleared during setup and during linear fills.
        /// </summary>
        private bool _propagate;

        private NumericUpDown numericUpDown_rpm_0;
        private NumericUpDown numericUpDown_rpm_1;
        private NumericUpDown numericUpDown_rpm_2;
        private NumericUpDown numericUpDown_rpm_3;
        private NumericUpDown numericUpDown_rpm_4;
        private NumericUpDown numericUpDown_rpm_5;
        private NumericUpDown numericUpDown_rpm_6;
        private NumericUpDown numericUpDown_rpm_7;
        private NumericUpDown numericUpDown_rpm_8;
        private NumericUpDown numericUpDown_rpm_9;
        private NumericUpDown numericUpDown_rpm_10;
        private TextBox textBox_rpm_real_0;
        private TextBox textBox_rpm_real_1;
        private TextBox textBox_rpm_real_2;
        private TextBox textBox_rpm_real_3;
        private TextBox textBox_rpm_real_4;
        private TextBox textBox_rpm_real_5;
        private TextBox textBox_rpm_real_6;
        private TextBox textBox_rpm_real_7;
        private TextBox textBox_rpm_real_8;
        private TextBox textBox_rpm_real_9;
        private TextBox textBox_rpm_real_10;
        private CheckBox checkBox_linear;
        private CheckBox checkBox_interpolate_map;
        private Button button_ok;
        private Button button_cancel;
        private Label label_raw;
        private Label label_unit;
        private IContainer components = null;

        #endregion

        #region FORM STUFF

        public RpmScaleEditor(Classes.FuelMap fuelMap)
        {
            InitializeComponent();

            _fuelMap = fuelMap;
            _rpmControls = new[]
            {
                numericUpDown_rpm_0, numericUpDown_rpm_1, numericUpDown_rpm_2, numericUpDown_rpm_3,
                numericUpDown_rpm_4, numericUpDown_rpm_5, numericUpDown_rpm_6, numericUpDown_rpm_7,
                numericUpDown_rpm_8, numericUpDown_rpm_9, numericUpDown_rpm_10
            };
            _rpmTextBoxes = new[]
            {
                textBox_rpm_real_0, textBox_rpm_real_1, textBox_rpm_real_2, textBox_rpm_real_3,
                textBox_rpm_real_4, textBox_rpm_real_5, textBox_rpm_real_6, textBox_rpm_real_7,
                textBox_rpm_real_8, textBox_rpm_real_9, textBox_rpm_real_10
            };
            _sizeRpm = fuelMap.GetMapSizeX();
            rpmTable = new int[_sizeRpm];

            int scaleMin = fuelMap.GetScaleXMinAllowedValue();
            int scaleMax = fuelMap.GetScaleXMaxAllowedValue();
            // Starting one below the minimum lets index 0 take any in-range value, while each
            // later entry must exceed the one before it.
            int previousValue = scaleMin - 1;

            _propagate = false;
            for (int index = 0; index < _sizeRpm; index++)
            {
                var currentControl = _rpmControls[index];
                // Staggered bounds reserve one step per remaining entry: with 0–255 and 11
                // entries, entry 0 spans 0–245 and entry 10 spans 10–255, so pushing a neighbour
                // by one never leaves its range.
                currentControl.Minimum = scaleMin + index;
                currentControl.Maximum = scaleMax - (_sizeRpm - 1 - index);

                // Stored values are raised above the previous entry and clamped into range; for
                // example, stored values 5, 5, 5 load as 5, 6, 7.
                int value = Math.Max(fuelMap.GetScaleXRawValue(index), previousValue + 1);
                value = Math.Min(Math.Max(value, (int)currentControl.Minimum), (int)currentControl.Maximum);
                currentControl.Value = value;
                previousValue = value;
                // Called explicitly because ValueChanged doesn't fire when the new value equals
                // the old one.
                UpdateRow(index);
            }
            _propagate = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out eleven raw spinners that share one ValueChanged handler, each beside a
        /// read-only RPM box; the constructor replaces their 0–255 limits.
        /// </summary>
        private void InitializeComponent()
        {
            this.numericUpDown_rpm_0 = new NumericUpDown();
            this.numericUpDown_rpm_1 = new NumericUpDown();
            this.numericUpDown_rpm_2 = new NumericUpDown();
            this.numericUpDown_rpm_3 = new NumericUpDown();
            this.numericUpDown_rpm_4 = new NumericUpDown();
            this.numericUpDown_rpm_5 = new NumericUpDown();
            this.numericUpDown_rpm_6 = new NumericUpDown();
            this.numericUpDown_rpm_7 = new NumericUpDown();
            this.numericUpDown_rpm_8 = new NumericUpDown();
            this.numericUpDown_rpm_9 = new NumericUpDown();
            this.numericUpDown_rpm_10 = new NumericUpDown();
            this.textBox_rpm_real_0 = new TextBox();
            this.textBox_rpm_real_1 = new TextBox();
            this.textBox_rpm_real_2 = new TextBox();
            this.textBox_rpm_real_3 = new TextBox();
            this.textBox_rpm_real_4 = new TextBox();
            this.textBox_rpm_real_5 = new TextBox();
            this.textBox_rpm_real_6 = new TextBox();
            this.textBox_rpm_real_7 = new TextBox();
            this.textBox_rpm_real_8 = new TextBox();
            this.textBox_rpm_real_9 = new TextBox();
            this.textBox_rpm_real_10 = new TextBox();
            this.checkBox_linear = new CheckBox();
            this.checkBox_interpolate_map = new CheckBox();
            this.button_ok = new Button();
            this.button_cancel = new Button();
            this.label_raw = new Label();
            this.label_unit = new Label();
            ((ISupportInitialize)this.numericUpDown_rpm_0).BeginInit();
            ((ISupportInitialize)this.numericUpDown_rpm_1).BeginInit();
            ((ISupportInitialize)this.numericUpDown_rpm_2).BeginInit();
            ((ISupportInitialize)this.numericUpDown_rpm_3).BeginInit();
            ((ISupportInitialize)this.numericUpDown_rpm_4).BeginInit();
            ((ISupportInitialize)this.numericUpDown_rpm_5).BeginInit();
            ((ISupportInitialize)this.numericUpDown_rpm_6).BeginInit();
            ((ISupportInitialize)this.numericUpDown_rpm_7).BeginInit();
            ((ISupportInitialize)this.numericUpDown_rpm_8).BeginInit();
            ((ISupportInitialize)this.numericUpDown_rpm_9).BeginInit();
            ((ISupportInitialize)this.numericUpDown_rpm_10).BeginInit();
            this.SuspendLayout();
            this.numericUpDown_rpm_0.Location = new Point(15, 29);
            this.numericUpDown_rpm_0.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_rpm_0.Name = "numericUpDown_rpm_0";
            this.numericUpDown_rpm_0.Size = new Size(60, 20);
            this.numericUpDown_rpm_0.TabIndex = 0;
            this.numericUpDown_rpm_0.TextAlign = HorizontalAlignment.Center;
            this.numericUpDown_rpm_0.ValueChanged += new EventHandler(this.NumericUpDown_rpm_ValueChanged);
            this.numericUpDown_rpm_1.Location = new Point(15, 54);
            this.numericUpDown_rpm_1.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_rpm_1.Name = "numericUpDown_rpm_1";
            this.numericUpDown_rpm_1.Size = new Size(60, 20);
            this.numericUpDown_rpm_1.TabIndex = 1;
            this.numericUpDown_rpm_1.TextAlign = HorizontalAlignment.Center;
            this.numericUpDown_rpm_1.ValueChanged += new EventHandler(this.NumericUpDown_rpm_ValueChanged);
            this.numericUpDown_rpm_2.Location = new Point(15, 78);
            this.numericUpDown_rpm_2.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_rpm_2.Name = "numericUpDown_rpm_2";
            this.numericUpDown_rpm_2.Size = new Size(60, 20);
            this.numericUpDown_rpm_2.TabIndex = 2;
            this.numericUpDown_rpm_2.TextAlign = HorizontalAlignment.Center;
            this.numericUpDown_rpm_2.ValueChanged += new EventHandler(this.NumericUpDown_rpm_ValueChanged);
            this.numericUpDown_rpm_3.Location = new Point(15, 102);
            this.numericUpDown_rpm_3.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_rpm_3.Name = "numericUpDown_rpm_3";
            this.numericUpDown_rpm_3.Size = new Size(60, 20);
            this.numericUpDown_rpm_3.TabIndex = 3;
            this.numericUpDown_rpm_3.TextAlign = HorizontalAlignment.Center;
            this.numericUpDown_rpm_3.ValueChanged += new EventHandler(this.NumericUpDown_rpm_ValueChanged);
            this.numericUpDown_rpm_4.Location = new Point(15, 127);
            this.numericUpDown_rpm_4.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_rpm_4.Name = "numericUpDown_rpm_4";
            this.numericUpDown_rpm_4.Size = new Size(60, 20);
            this.numericUpDown_rpm_4.TabIndex = 4;
            this.numericUpDown_rpm_4.TextAlign = HorizontalAlignment.Center;
            this.numericUpDown_rpm_4.ValueChanged += new EventHandler(this.NumericUpDown_rpm_ValueChanged);
            this.numericUpDown_rpm_5.Location = new Point(15, 151);
            this.numericUpDown_rpm_5.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_rpm_5.Name = "numericUpDown_rpm_5";
            this.numericUpDown_rpm_5.Size = new Size(60, 20);
            this.numericUpDown_rpm_5.TabIndex = 5;
            this.numericUpDown_rpm_5.TextAlign = HorizontalAlignment.Center;
            this.numericUpDown_rpm_5.ValueChanged += new EventHandler(this.NumericUpDown_rpm_ValueChanged);
            this.numericUpDown_rpm_6.Location = new Point(15, 176);
            this.numericUpDown_rpm_6.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_rpm_6.Name = "numericUpDown_rpm_6";
            this.numericUpDown_rpm_6.Size = new Size(60, 20);
            this.numericUpDown_rpm_6.TabIndex = 6;
            this.numericUpDown_rpm_6.TextAlign = HorizontalAlignment.Center;
            this.numericUpDown_rpm_6.ValueChanged += new EventHandler(this.NumericUpDown_rpm_ValueChanged);
            this.numericUpDown_rpm_7.Location = new Point(15, 200);
            this.numericUpDown_rpm_7.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_rpm_7.Name = "numericUpDown_rpm_7";
            this.numericUpDown_rpm_7.Size = new Size(60, 20);
            this.numericUpDown_rpm_7.TabIndex = 7;
            this.numericUpDown_rpm_7.TextAlign = HorizontalAlignment.Center;
            this.numericUpDown_rpm_7.ValueChanged += new EventHandler(this.NumericUpDown_rpm_ValueChanged);
            this.numericUpDown_rpm_8.Location = new Point(15, 224);
            this.numericUpDown_rpm_8.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_rpm_8.Name = "numericUpDown_rpm_8";
            this.numericUpDown_rpm_8.Size = new Size(60, 20);
            this.numericUpDown_rpm_8.TabIndex = 8;
            this.numericUpDown_rpm_8.TextAlign = HorizontalAlignment.Center;
            this.numericUpDown_rpm_8.ValueChanged += new EventHandler(this.NumericUpDown_rpm_ValueChanged);
            this.numericUpDown_rpm_9.Location = new Point(15, 249);
            this.numericUpDown_rpm_9.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_rpm_9.Name = "numericUpDown_rpm_9";
            this.numericUpDown_rpm_9.Size = new Size(60, 20);
            this.numericUpDown_rpm_9.TabIndex = 9;
            this.numericUpDown_rpm_9.TextAlign = HorizontalAlignment.Center;
            this.numericUpDown_rpm_9.ValueChanged += new EventHandler(this.NumericUpDown_rpm_ValueChanged);
            this.numericUpDown_rpm_10.Location = new Point(15, 273);
            this.numericUpDown_rpm_10.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_rpm_10.Name = "numericUpDown_rpm_10";
            this.numericUpDown_rpm_10.Size = new Size(60, 20);
            this.numericUpDown_rpm_10.TabIndex = 10;
            this.numericUpDown_rpm_10.TextAlign = HorizontalAlignment.Center;
            this.numericUpDown_rpm_10.ValueChanged += new EventHandler(this.NumericUpDown_rpm_ValueChanged);
            this.textBox_rpm_real_0.Location = new Point(83, 29);
            this.textBox_rpm_real_0.Name = "textBox_rpm_real_0";
            this.textBox_rpm_real_0.ReadOnly = true;
            this.textBox_rpm_real_0.Size = new Size(77, 20);
            this.textBox_rpm_real_0.TabIndex = 20;
            this.textBox_rpm_real_0.TabStop = false;
            this.textBox_rpm_real_0.Text = "0";
            this.textBox_rpm_real_0.TextAlign = HorizontalAlignment.Right;
            this.textBox_rpm_real_0.WordWrap = false;
            this.textBox_rpm_real_1.Location = new Point(83, 54);
            this.textBox_rpm_real_1.Name = "textBox_rpm_real_1";
            this.textBox_rpm_real_1.ReadOnly = true;
            this.textBox_rpm_real_1.Size = new Size(77, 20);
            this.textBox_rpm_real_1.TabIndex = 21;
            this.textBox_rpm_real_1.TabStop = false;
            this.textBox_rpm_real_1.Text = "0";
            this.textBox_rpm_real_1.TextAlign = HorizontalAlignment.Right;
            this.textBox_rpm_real_1.WordWrap = false;
            this.textBox_rpm_real_2.Location = new Point(83, 78);
            this.textBox_rpm_real_2.Name = "textBox_rpm_real_2";
            this.textBox_rpm_real_2.ReadOnly = true;
            this.textBox_rpm_real_2.Size = new Size(77, 20);
            this.textBox_rpm_real_2.TabIndex = 22;
            this.textBox_rpm_real_2.TabStop = false;
            this.textBox_rpm_real_2.Text = "0";
            this.textBox_rpm_real_2.TextAlign = HorizontalAlignment.Right;
            this.textBox_rpm_real_2.WordWrap = false;
            this.textBox_rpm_real_3.Location = new Point(83, 102);
            this.textBox_rpm_real_3.Name = "textBox_rpm_real_3";
            this.textBox_rpm_real_3.ReadOnly = true;
            this.textBox_rpm_real_3.Size = new Size(77, 20);
            this.textBox_rpm_real_3.TabIndex = 23;
            this.textBox_rpm_real_3.TabStop = false;
            this.textBox_rpm_real_3.Text = "0";
            this.textBox_rpm_real_3.TextAlign = HorizontalAlignment.Right;
            this.textBox_rpm_real_3.WordWrap = false;
            this.textBox_rpm_real_4.Location = new Point(83, 127);
            this.textBox_rpm_real_4.Name = "textBox_rpm_real_4";
            this.textBox_rpm_real_4.ReadOnly = true;
            this.textBox_rpm_real_4.Size = new Size(77, 20);
            this.textBox_rpm_real_4.TabIndex = 24;
            this.textBox_rpm_real_4.TabStop = false;
            this.textBox_rpm_real_4.Text = "0";
            this.textBox_rpm_real_4.TextAlign = HorizontalAlignment.Right;
            this.textBox_rpm_real_4.WordWrap = false;
            this.textBox_rpm_real_5.Location = new Point(83, 151);
            this.textBox_rpm_real_5.Name = "textBox_rpm_real_5";
            this.textBox_rpm_real_5.ReadOnly = true;
            this.textBox_rpm_real_5.Size = new Size(77, 20);
            this.textBox_rpm_real_5.TabIndex = 25;
            this.textBox_rpm_real_5.TabStop = false;
            this.textBox_rpm_real_5.Text = "0";
            this.textBox_rpm_real_5.TextAlign = HorizontalAlignment.Right;
            this.textBox_rpm_real_5.WordWrap = false;
            this.textBox_rpm_real_6.Location = new Point(83, 176);
            this.textBox_rpm_real_6.Name = "textBox_rpm_real_6";
            this.textBox_rpm_real_6.ReadOnly = true;
            this.textBox_rpm_real_6.Size = new Size(77, 20);
            this.textBox_rpm_real_6.TabIndex = 26;
            this.textBox_rpm_real_6.TabStop = false;
            this.textBox_rpm_real_6.Text = "0";
            this.textBox_rpm_real_6.TextAlign = HorizontalAlignment.Right;
            this.textBox_rpm_real_6.WordWrap = false;
            this.textBox_rpm_real_7.Location = new Point(83, 200);
            this.textBox_rpm_real_7.Name = "textBox_rpm_real_7";
            this.textBox_rpm_real_7.ReadOnly = true;
            this.textBox_rpm_real_7.Size = new Size(77, 20);
            this.textBox_rpm_real_7.TabIndex = 27;
            this.textBox_rpm_real_7.TabStop = false;
            this.textBox_rpm_real_7.Text = "0";
            this.textBox_rpm_real_7.TextAlign = HorizontalAlignment.Right;
            this.textBox_rpm_real_7.WordWrap = false;
            this.textBox_rpm_real_8.Location = new Point(83, 224);
            this.textBox_rpm_real_8.Name = "textBox_rpm_real_8";
            this.textBox_rpm_real_8.ReadOnly = true;
            this.textBox_rpm_real_8.Size = new Size(77, 20);
            this.textBox_rpm_real_8.TabIndex = 28;
            this.textBox_rpm_real_8.TabStop = false;
            this.textBox_rpm_real_8.Text = "0";
            this.textBox_rpm_real_8.TextAlign = HorizontalAlignment.Right;
            this.textBox_rpm_real_8.WordWrap = false;
            this.textBox_rpm_real_9.Location = new Point(83, 249);
            this.textBox_rpm_real_9.Name = "textBox_rpm_real_9";
            this.textBox_rpm_real_9.ReadOnly = true;
            this.textBox_rpm_real_9.Size = new Size(77, 20);
            this.textBox_rpm_real_9.TabIndex = 29;
            this.textBox_rpm_real_9.TabStop = false;
            this.textBox_rpm_real_9.Text = "0";
            this.textBox_rpm_real_9.TextAlign = HorizontalAlignment.Right;
            this.textBox_rpm_real_9.WordWrap = false;
            this.textBox_rpm_real_10.Location = new Point(83, 273);
            this.textBox_rpm_real_10.Name = "textBox_rpm_real_10";
            this.textBox_rpm_real_10.ReadOnly = true;
            this.textBox_rpm_real_10.Size = new Size(77, 20);
            this.textBox_rpm_real_10.TabIndex = 30;
            this.textBox_rpm_real_10.TabStop = false;
            this.textBox_rpm_real_10.Text = "0";
            this.textBox_rpm_real_10.TextAlign = HorizontalAlignment.Right;
            this.textBox_rpm_real_10.WordWrap = false;
            this.checkBox_linear.AutoSize = true;
            this.checkBox_linear.Location = new Point(12, 307);
            this.checkBox_linear.Name = "checkBox_linear";
            this.checkBox_linear.Size = new Size(89, 17);
            this.checkBox_linear.TabIndex = 11;
            this.checkBox_linear.Text = "Linear values";
            this.checkBox_linear.UseVisualStyleBackColor = true;
            this.checkBox_linear.CheckedChanged += new EventHandler(this.CheckBox_linear_CheckedChanged);
            this.checkBox_interpolate_map.AutoSize = true;
            this.checkBox_interpolate_map.Checked = true;
            this.checkBox_interpolate_map.CheckState = CheckState.Checked;
            this.checkBox_interpolate_map.Location = new Point(11, 341);
            this.checkBox_interpolate_map.Name = "checkBox_interpolate_map";
            this.checkBox_interpolate_map.Size = new Size(99, 17);
            this.checkBox_interpolate_map.TabIndex = 12;
            this.checkBox_interpolate_map.Text = "Interpolate map";
            this.checkBox_interpolate_map.UseVisualStyleBackColor = true;
            this.button_ok.Location = new Point(11, 364);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new Size(75, 23);
            this.button_ok.TabIndex = 13;
            this.button_ok.Text = "OK";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new EventHandler(this.Button_ok_Click);
            this.button_cancel.DialogResult = DialogResult.Cancel;
            this.button_cancel.Location = new Point(92, 364);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new Size(75, 23);
            this.button_cancel.TabIndex = 14;
            this.button_cancel.Text = "Cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.label_raw.AutoSize = true;
            this.label_raw.Location = new Point(13, 11);
            this.label_raw.Name = "label_raw";
            this.label_raw.Size = new Size(33, 13);
            this.label_raw.TabIndex = 31;
            this.label_raw.Text = "RAW";
            this.label_unit.AutoSize = true;
            this.label_unit.Location = new Point(80, 11);
            this.label_unit.Name = "label_unit";
            this.label_unit.Size = new Size(37, 13);
            this.label_unit.TabIndex = 32;
            this.label_unit.Text = "[RPM]";
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new Size(178, 399);
            this.Controls.Add(this.label_raw);
            this.Controls.Add(this.label_unit);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.checkBox_interpolate_map);
            this.Controls.Add(this.checkBox_linear);
            this.Controls.Add(this.textBox_rpm_real_10);
            this.Controls.Add(this.textBox_rpm_real_9);
            this.Controls.Add(this.textBox_rpm_real_8);
            this.Controls.Add(this.textBox_rpm_real_7);
            this.Controls.Add(this.textBox_rpm_real_6);
            this.Controls.Add(this.textBox_rpm_real_5);
            this.Controls.Add(this.textBox_rpm_real_4);
            this.Controls.Add(this.textBox_rpm_real_3);
            this.Controls.Add(this.textBox_rpm_real_2);
            this.Controls.Add(this.textBox_rpm_real_1);
            this.Controls.Add(this.textBox_rpm_real_0);
            this.Controls.Add(this.numericUpDown_rpm_10);
            this.Controls.Add(this.numericUpDown_rpm_9);
            this.Controls.Add(this.numericUpDown_rpm_8);
            this.Controls.Add(this.numericUpDown_rpm_7);
            this.Controls.Add(this.numericUpDown_rpm_6);
            this.Controls.Add(this.numericUpDown_rpm_5);
            this.Controls.Add(this.numericUpDown_rpm_4);
            this.Controls.Add(this.numericUpDown_rpm_3);
            this.Controls.Add(this.numericUpDown_rpm_2);
            this.Controls.Add(this.numericUpDown_rpm_1);
            this.Controls.Add(this.numericUpDown_rpm_0);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RpmScaleEditor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "RPM scale";
            ((ISupportInitialize)this.numericUpDown_rpm_0).EndInit();
            ((ISupportInitialize)this.numericUpDown_rpm_1).EndInit();
            ((ISupportInitialize)this.numericUpDown_rpm_2).EndInit();
            ((ISupportInitialize)this.numericUpDown_rpm_3).EndInit();
            ((ISupportInitialize)this.numericUpDown_rpm_4).EndInit();
            ((ISupportInitialize)this.numericUpDown_rpm_5).EndInit();
            ((ISupportInitialize)this.numericUpDown_rpm_6).EndInit();
            ((ISupportInitialize)this.numericUpDown_rpm_7).EndInit();
            ((ISupportInitialize)this.numericUpDown_rpm_8).EndInit();
            ((ISupportInitialize)this.numericUpDown_rpm_9).EndInit();
            ((ISupportInitialize)this.numericUpDown_rpm_10).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Form methods

        private void UpdateRow(int index)
        {
            rpmTable[index] = (int)_rpmControls[index].Value;
            _rpmTextBoxes[index].Text = _fuelMap.ConvertRawToRpmValueString(rpmTable[index]);
        }

        /// <summary>
        /// Each neighbour assignment re-enters the ValueChanged handler, so the push cascades
        /// outward until order holds; for example, 10, 11, 12 with entry 0 set to 12 become 12, 13,
        /// 14.
        /// </summary>
        private void PropagateChange(int index)
        {
            var currentControl = _rpmControls[index];
            if (index + 1 < _sizeRpm && _rpmControls[index + 1].Value <= currentControl.Value)
                _rpmControls[index + 1].Value = currentControl.Value + 1;
            if (index > 0 && _rpmControls[index - 1].Value >= currentControl.Value)
                _rpmControls[index - 1].Value = currentControl.Value - 1;
        }

        private void ApplyLinearValues()
        {
            int last = _sizeRpm - 1;
            int low = (int)_rpmControls[0].Value;
            int high = (int)_rpmControls[last].Value;

            _propagate = false;
            // Integer division truncates; with ends 10 and 210 and a last index of 10, entry 5
            // gets 10 + 200*5/10 = 110.
            for (int index = 1; index < last; index++) _rpmControls[index].Value = low + ((high - low) * index / last);
            _propagate = true;
        }

        private void NumericUpDown_rpm_ValueChanged(object sender, EventArgs e)
        {
            var currentControl = (NumericUpDown)sender;
            // A fractional value is replaced by its banker's-rounded form, so 12.5 becomes 12;
            // that assignment fires this handler again, and the second call does the real work.
            if (currentControl.Value != decimal.Round(currentControl.Value))
            {
                currentControl.Value = decimal.Round(currentControl.Value);
                return;
            }

            int index = Array.IndexOf(_rpmControls, currentControl);
            UpdateRow(index);
            if (!_propagate) return;

            PropagateChange(index);
            // Only endpoint changes relinearise, because the interior spinners are disabled while
            // linear mode is on.
            if (checkBox_linear.Checked && (index == 0 || index == _sizeRpm - 1)) ApplyLinearValues();
        }

        private void CheckBox_linear_CheckedChanged(object sender, EventArgs e)
        {
            // The endpoints stay editable, and checking the box fills the interior at once.
            for (int index = 1; index < _sizeRpm - 1; index++) _rpmControls[index].Enabled = !checkBox_linear.Checked;
            if (checkBox_linear.Checked) ApplyLinearValues();
        }

        private void Button_ok_Click(object sender, EventArgs e)
        {
            // The interpolate flag is captured only on OK; Cancel leaves it at its previous value.
            interpolate = checkBox_interpolate_map.Checked;
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion
    }
}
