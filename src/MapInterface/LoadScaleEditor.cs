/*
 * Lets the user edit the raw load breakpoints of a fuel map. There are eleven spin boxes, and each
 * has a read-only box beside it that shows the converted sensor value. The constructor copies the
 * map's raw Y scale into loadTable. After that, every spin-box change runs through ValidateValue,
 * which writes loadTable, rebuilds the hidden chart and refreshes the sensor text. While
 * _propagate is true, each change pushes neighbouring boxes so that values keep falling from index
 * 0 to index 10. With Linear values checked, only the two end boxes can be edited and boxes 1 to 9
 * are spaced evenly between them. The results are left in the public fields loadTable and
 * interpolate.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using DataVisualization = System.Windows.Forms.DataVisualization;

namespace MapInterface
{
    public class LoadScaleEditor : Form
    {

        #region DECLARATIONS

        private readonly Classes.FuelMap _fuelMap;

        /// <summary>
        /// Raw load breakpoints, one per map Y index. ValidateValue keeps each entry equal to its
        /// spin box.
        /// </summary>
        public int[] loadTable;
        /// <summary>
        /// Set only when OK is clicked, from the Interpolate map check box.
        /// </summary>
        public bool interpolate;

        private readonly int _sizeLoad;

        /// <summary>
        /// When false, the ValueChanged handlers only record the value and do not push neighbours.
        /// It is cleared while the constructor loads values and while linear mode rewrites boxes 1
        /// to 9, so those writes do not cascade.
        /// </summary>
        private bool _propagate;

        private CheckBox checkBox_linear;
        private DataVisualization.Charting.Chart chart_load;
        private Button button_cancel;
        private Button button_ok;
        private CheckBox checkBox_interpolate_map;
        private NumericUpDown numericUpDown_load_10;
        private NumericUpDown numericUpDown_load_9;
        private NumericUpDown numericUpDown_load_8;
        private NumericUpDown numericUpDown_load_7;
        private NumericUpDown numericUpDown_load_6;
        private NumericUpDown numericUpDown_load_5;
        private NumericUpDown numericUpDown_load_4;
        private NumericUpDown numericUpDown_load_3;
        private NumericUpDown numericUpDown_load_2;
        private NumericUpDown numericUpDown_load_1;
        private NumericUpDown numericUpDown_load_0;
        private TextBox textBox_load_real_0;
        private TextBox textBox_load_real_1;
        private TextBox textBox_load_real_2;
        private TextBox textBox_load_real_3;
        private TextBox textBox_load_real_4;
        private TextBox textBox_load_real_5;
        private TextBox textBox_load_real_6;
        private TextBox textBox_load_real_7;
        private TextBox textBox_load_real_8;
        private TextBox textBox_load_real_9;
        private TextBox textBox_load_real_10;
        private Label label_unit;
        private Label label1;
        private IContainer components;

        #endregion

        #region FORM STUFF

        public LoadScaleEditor(Classes.FuelMap fuelMap)
        {
            InitializeComponent();

            _fuelMap = fuelMap;
            _sizeLoad = fuelMap.GetMapSizeY();
            loadTable = new int[_sizeLoad];
            for (int index = 0; index < _sizeLoad; index++) loadTable[index] = fuelMap.GetScaleYRawValue(index);

            _propagate = false;
            // Each assignment below raises ValueChanged, which fills loadTable and the sensor
            // text. Propagation is off here, so the map's values are taken as they are.
            for (int index = 0; index < _sizeLoad; index++)
            {
                var currentControl = GetControl(index);
                currentControl.Value = fuelMap.GetScaleYRawValue(index);
                // Box i is limited to 10 - i through 255 - i. Box 0 therefore spans 10..255 and
                // box 10 spans 0..245. If box 0 sits at 10, pushing boxes 1 to 10 down one step
                // each lands them on 9..0, which is exactly their minimums.
                currentControl.Minimum = 10 - index;
                currentControl.Maximum = 255 - index;
                GetTextBox(index).Text = _fuelMap.GetLoadSensorValue(index);
            }
            _propagate = true;

            // Shows the map's load unit above the sensor-value column.
            label_unit.Text = $@"[{fuelMap.GetLoadUnit()}]";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout. The spin boxes and read-only text boxes run from index 0 at the
        /// top to index 10 at the bottom. It also adds the hidden bar chart with placeholder
        /// points, both check boxes and OK/Cancel, and wires every spin box to its own ValueChanged
        /// handler.
        /// </summary>
        void InitializeComponent()
        {
            var chartArea = new DataVisualization.Charting.ChartArea();
            var series = new DataVisualization.Charting.Series();
            var point = new DataVisualization.Charting.DataPoint(0.0, 255.0);
            var point2 = new DataVisualization.Charting.DataPoint(1.0, 220.0);
            var point3 = new DataVisualization.Charting.DataPoint(2.0, 200.0);
            var point4 = new DataVisualization.Charting.DataPoint(3.0, 130.0);
            var point5 = new DataVisualization.Charting.DataPoint(4.0, 128.0);
            var point6 = new DataVisualization.Charting.DataPoint(5.0, 80.0);
            var point7 = new DataVisualization.Charting.DataPoint(6.0, 60.0);
            var point8 = new DataVisualization.Charting.DataPoint(7.0, 40.0);
            var point9 = new DataVisualization.Charting.DataPoint(8.0, 20.0);
            var point10 = new DataVisualization.Charting.DataPoint(9.0, 10.0);
            var point11 = new DataVisualization.Charting.DataPoint(10.0, 5.0);
            checkBox_linear = new CheckBox();
            chart_load = new DataVisualization.Charting.Chart();
            button_cancel = new Button();
            button_ok = new Button();
            checkBox_interpolate_map = new CheckBox();
            numericUpDown_load_10 = new NumericUpDown();
            numericUpDown_load_9 = new NumericUpDown();
            numericUpDown_load_8 = new NumericUpDown();
            numericUpDown_load_7 = new NumericUpDown();
            numericUpDown_load_6 = new NumericUpDown();
            numericUpDown_load_5 = new NumericUpDown();
            numericUpDown_load_4 = new NumericUpDown();
            numericUpDown_load_3 = new NumericUpDown();
            numericUpDown_load_2 = new NumericUpDown();
            numericUpDown_load_1 = new NumericUpDown();
            numericUpDown_load_0 = new NumericUpDown();
            textBox_load_real_0 = new TextBox();
            textBox_load_real_1 = new TextBox();
            textBox_load_real_2 = new TextBox();
            textBox_load_real_3 = new TextBox();
            textBox_load_real_4 = new TextBox();
            textBox_load_real_5 = new TextBox();
            textBox_load_real_6 = new TextBox();
            textBox_load_real_7 = new TextBox();
            textBox_load_real_8 = new TextBox();
            textBox_load_real_9 = new TextBox();
            textBox_load_real_10 = new TextBox();
            label_unit = new Label();
            label1 = new Label();
            ((ISupportInitialize)chart_load).BeginInit();
            ((ISupportInitialize)numericUpDown_load_10).BeginInit();
            ((ISupportInitialize)numericUpDown_load_9).BeginInit();
            ((ISupportInitialize)numericUpDown_load_8).BeginInit();
            ((ISupportInitialize)numericUpDown_load_7).BeginInit();
            ((ISupportInitialize)numericUpDown_load_6).BeginInit();
            ((ISupportInitialize)numericUpDown_load_5).BeginInit();
            ((ISupportInitialize)numericUpDown_load_4).BeginInit();
            ((ISupportInitialize)numericUpDown_load_3).BeginInit();
            ((ISupportInitialize)numericUpDown_load_2).BeginInit();
            ((ISupportInitialize)numericUpDown_load_1).BeginInit();
            ((ISupportInitialize)numericUpDown_load_0).BeginInit();
            SuspendLayout();
            checkBox_linear.AutoSize = true;
            checkBox_linear.Location = new Point(12, 307);
            checkBox_linear.Name = "checkBox_linear";
            checkBox_linear.Size = new Size(89, 17);
            checkBox_linear.TabIndex = 48;
            checkBox_linear.Text = "Linear values";
            checkBox_linear.UseVisualStyleBackColor = true;
            checkBox_linear.CheckedChanged += CheckBox_linear_CheckedChanged;
            chart_load.BackColor = Color.Transparent;
            chartArea.AxisX.IsLabelAutoFit = false;
            chartArea.AxisX.IsReversed = true;
            chartArea.AxisX.LabelStyle.Interval = 0.0;
            chartArea.AxisX.LabelStyle.IntervalOffset = 0.0;
            chartArea.AxisX.LabelStyle.IsEndLabelVisible = false;
            chartArea.AxisX.MajorGrid.Interval = 1.0;
            chartArea.AxisX.MajorGrid.IntervalOffset = 0.0;
            chartArea.AxisX.Maximum = 11.0;
            chartArea.AxisX.Minimum = -1.0;
            chartArea.AxisX.Title = "Setting #";
            chartArea.AxisY.Interval = 25.0;
            chartArea.AxisY.IsLabelAutoFit = false;
            chartArea.AxisY.Maximum = 255.0;
            chartArea.AxisY.Minimum = 0.0;
            chartArea.AxisY.Title = "Value [RAW]";
            chartArea.BackColor = Color.White;
            chartArea.Name = "ChartArea1";
            chartArea.Position.Auto = false;
            chartArea.Position.Height = 100f;
            chartArea.Position.Width = 95f;
            chart_load.ChartAreas.Add(chartArea);
            chart_load.Location = new Point(185, 29);
            chart_load.Name = "chart_load";
            series.BorderColor = Color.Black;
            series.BorderWidth = 2;
            series.ChartArea = "ChartArea1";
            series.ChartType = DataVisualization.Charting.SeriesChartType.Bar;
            series.Color = Color.Gainsboro;
            series.Name = "Series_load";
            point.IsValueShownAsLabel = false;
            series.Points.Add(point);
            series.Points.Add(point2);
            series.Points.Add(point3);
            series.Points.Add(point4);
            series.Points.Add(point5);
            series.Points.Add(point6);
            series.Points.Add(point7);
            series.Points.Add(point8);
            series.Points.Add(point9);
            series.Points.Add(point10);
            series.Points.Add(point11);
            series.XValueType = DataVisualization.Charting.ChartValueType.Int32;
            series.YValueType = DataVisualization.Charting.ChartValueType.Int32;
            chart_load.Series.Add(series);
            chart_load.Size = new Size(81, 69);
            chart_load.TabIndex = 47;
            chart_load.Text = "chart1";
            chart_load.Visible = false;
            button_cancel.DialogResult = DialogResult.Cancel;
            button_cancel.Location = new Point(92, 364);
            button_cancel.Name = "button_cancel";
            button_cancel.Size = new Size(75, 23);
            button_cancel.TabIndex = 44;
            button_cancel.Text = "Cancel";
            button_cancel.UseVisualStyleBackColor = true;
            button_cancel.Click += Button_cancel_Click;
            button_ok.Location = new Point(11, 364);
            button_ok.Name = "button_ok";
            button_ok.Size = new Size(75, 23);
            button_ok.TabIndex = 43;
            button_ok.Text = "OK";
            button_ok.UseVisualStyleBackColor = true;
            button_ok.Click += Button_ok_Click;
            checkBox_interpolate_map.AutoSize = true;
            checkBox_interpolate_map.Checked = true;
            checkBox_interpolate_map.CheckState = CheckState.Checked;
            checkBox_interpolate_map.Location = new Point(11, 341);
            checkBox_interpolate_map.Name = "checkBox_interpolate_map";
            checkBox_interpolate_map.Size = new Size(99, 17);
            checkBox_interpolate_map.TabIndex = 42;
            checkBox_interpolate_map.Text = "Interpolate map";
            checkBox_interpolate_map.UseVisualStyleBackColor = true;
            numericUpDown_load_10.Location = new Point(15, 273);
            numericUpDown_load_10.Maximum = new decimal(new[] { 255, 0, 0, 0 });
            numericUpDown_load_10.Name = "numericUpDown_load_10";
            numericUpDown_load_10.Size = new Size(60, 20);
            numericUpDown_load_10.TabIndex = 41;
            numericUpDown_load_10.TextAlign = HorizontalAlignment.Center;
            numericUpDown_load_10.Value = new decimal(new[] { 255, 0, 0, 0 });
            numericUpDown_load_10.ValueChanged += NumericUpDown_load_10_ValueChanged;
            numericUpDown_load_9.Location = new Point(15, 249);
            numericUpDown_load_9.Maximum = new decimal(new[] { 255, 0, 0, 0 });
            numericUpDown_load_9.Name = "numericUpDown_load_9";
            numericUpDown_load_9.Size = new Size(60, 20);
            numericUpDown_load_9.TabIndex = 40;
            numericUpDown_load_9.TextAlign = HorizontalAlignment.Center;
            numericUpDown_load_9.Value = new decimal(new[] { 255, 0, 0, 0 });
            numericUpDown_load_9.ValueChanged += NumericUpDown_load_9_ValueChanged;
            numericUpDown_load_8.Location = new Point(15, 224);
            numericUpDown_load_8.Maximum = new decimal(new[] { 255, 0, 0, 0 });
            numericUpDown_load_8.Name = "numericUpDown_load_8";
            numericUpDown_load_8.Size = new Size(60, 20);
            numericUpDown_load_8.TabIndex = 39;
            numericUpDown_load_8.TextAlign = HorizontalAlignment.Center;
            numericUpDown_load_8.Value = new decimal(new[] { 255, 0, 0, 0 });
            numericUpDown_load_8.ValueChanged += NumericUpDown_load_8_ValueChanged;
            numericUpDown_load_7.Location = new Point(15, 200);
            numericUpDown_load_7.Maximum = new decimal(new[] { 255, 0, 0, 0 });
            numericUpDown_load_7.Name = "numericUpDown_load_7";
            numericUpDown_load_7.Size = new Size(60, 20);
            numericUpDown_load_7.TabIndex = 38;
            numericUpDown_load_7.TextAlign = HorizontalAlignment.Center;
            numericUpDown_load_7.Value = new decimal(new[] { 255, 0, 0, 0 });
            numericUpDown_load_7.ValueChanged += NumericUpDown_load_7_ValueChanged;
            numericUpDown_load_6.Location = new Point(15, 176);
            numericUpDown_load_6.Maximum = new decimal(new[] { 255, 0, 0, 0 });
            numericUpDown_load_6.Name = "numericUpDown_load_6";
            numericUpDown_load_6.Size = new Size(60, 20);
            numericUpDown_load_6.TabIndex = 37;
            numericUpDown_load_6.TextAlign = HorizontalAlignment.Center;
            numericUpDown_load_6.Value = new decimal(new[] { 255, 0, 0, 0 });
            numericUpDown_load_6.ValueChanged += NumericUpDown_load_6_ValueChanged;
            numericUpDown_load_5.Location = new Point(15, 151);
            numericUpDown_load_5.Maximum = new decimal(new[] { 255, 0, 0, 0 });
            numericUpDown_load_5.Name = "numericUpDown_load_5";
            numericUpDown_load_5.Size = new Size(60, 20);
            numericUpDown_load_5.TabIndex = 36;
            numericUpDown_load_5.TextAlign = HorizontalAlignment.Center;
            numericUpDown_load_5.Value = new decimal(new[] { 255, 0, 0, 0 });
            numericUpDown_load_5.ValueChanged += NumericUpDown_load_5_ValueChanged;
            numericUpDown_load_4.Location = new Point(15, 127);
            numericUpDown_load_4.Maximum = new decimal(new[] { 255, 0, 0, 0 });
            numericUpDown_load_4.Name = "numericUpDown_load_4";
            numericUpDown_load_4.Size = new Size(60, 20);
            numericUpDown_load_4.TabIndex = 35;
            numericUpDown_load_4.TextAlign = HorizontalAlignment.Center;
            numericUpDown_load_4.Value = new decimal(new[] { 255, 0, 0, 0 });
            numericUpDown_load_4.ValueChanged += NumericUpDown_load_4_ValueChanged;
            numericUpDown_load_3.Location = new Point(15, 102);
            numericUpDown_load_3.Maximum = new decimal(new[] { 255, 0, 0, 0 });
            numericUpDown_load_3.Name = "numericUpDown_load_3";
            numericUpDown_load_3.Size = new Size(60, 20);
            numericUpDown_load_3.TabIndex = 34;
            numericUpDown_load_3.TextAlign = HorizontalAlignment.Center;
            numericUpDown_load_3.Value = new decimal(new[] { 255, 0, 0, 0 });
            numericUpDown_load_3.ValueChanged += NumericUpDown_load_3_ValueChanged;
            numericUpDown_load_2.Location = new Point(15, 78);
            numericUpDown_load_2.Maximum = new decimal(new[] { 255, 0, 0, 0 });
            numericUpDown_load_2.Name = "numericUpDown_load_2";
            numericUpDown_load_2.Size = new Size(60, 20);
            numericUpDown_load_2.TabIndex = 33;
            numericUpDown_load_2.TextAlign = HorizontalAlignment.Center;
            numericUpDown_load_2.Value = new decimal(new[] { 255, 0, 0, 0 });
            numericUpDown_load_2.ValueChanged += NumericUpDown_load_2_ValueChanged;
            numericUpDown_load_1.Location = new Point(15, 54);
            numericUpDown_load_1.Maximum = new decimal(new[] { 255, 0, 0, 0 });
            numericUpDown_load_1.Name = "numericUpDown_load_1";
            numericUpDown_load_1.Size = new Size(60, 20);
            numericUpDown_load_1.TabIndex = 32;
            numericUpDown_load_1.TextAlign = HorizontalAlignment.Center;
            numericUpDown_load_1.Value = new decimal(new[] { 255, 0, 0, 0 });
            numericUpDown_load_1.ValueChanged += NumericUpDown_load_1_ValueChanged;
            numericUpDown_load_0.Location = new Point(15, 29);
            numericUpDown_load_0.Maximum = new decimal(new[] { 255, 0, 0, 0 });
            numericUpDown_load_0.Name = "numericUpDown_load_0";
            numericUpDown_load_0.Size = new Size(60, 20);
            numericUpDown_load_0.TabIndex = 31;
            numericUpDown_load_0.TextAlign = HorizontalAlignment.Center;
            numericUpDown_load_0.Value = new decimal(new[] { 255, 0, 0, 0 });
            numericUpDown_load_0.ValueChanged += NumericUpDown_load_0_ValueChanged;
            textBox_load_real_0.Location = new Point(83, 29);
            textBox_load_real_0.Name = "textBox_load_real_0";
            textBox_load_real_0.ReadOnly = true;
            textBox_load_real_0.Size = new Size(77, 20);
            textBox_load_real_0.TabIndex = 49;
            textBox_load_real_0.Text = @"0.00";
            textBox_load_real_0.TextAlign = HorizontalAlignment.Right;
            textBox_load_real_0.WordWrap = false;
            textBox_load_real_1.Location = new Point(83, 54);
            textBox_load_real_1.Name = "textBox_load_real_1";
            textBox_load_real_1.ReadOnly = true;
            textBox_load_real_1.Size = new Size(77, 20);
            textBox_load_real_1.TabIndex = 50;
            textBox_load_real_1.Text = @"0.00";
            textBox_load_real_1.TextAlign = HorizontalAlignment.Right;
            textBox_load_real_1.WordWrap = false;
            textBox_load_real_2.Location = new Point(83, 78);
            textBox_load_real_2.Name = "textBox_load_real_2";
            textBox_load_real_2.ReadOnly = true;
            textBox_load_real_2.Size = new Size(77, 20);
            textBox_load_real_2.TabIndex = 51;
            textBox_load_real_2.Text = @"0.00";
            textBox_load_real_2.TextAlign = HorizontalAlignment.Right;
            textBox_load_real_2.WordWrap = false;
            textBox_load_real_3.Location = new Point(83, 102);
            textBox_load_real_3.Name = "textBox_load_real_3";
            textBox_load_real_3.ReadOnly = true;
            textBox_load_real_3.Size = new Size(77, 20);
            textBox_load_real_3.TabIndex = 52;
            textBox_load_real_3.Text = @"0.00";
            textBox_load_real_3.TextAlign = HorizontalAlignment.Right;
            textBox_load_real_3.WordWrap = false;
            textBox_load_real_4.Location = new Point(83, 127);
            textBox_load_real_4.Name = "textBox_load_real_4";
            textBox_load_real_4.ReadOnly = true;
            textBox_load_real_4.Size = new Size(77, 20);
            textBox_load_real_4.TabIndex = 53;
            textBox_load_real_4.Text = @"0.00";
            textBox_load_real_4.TextAlign = HorizontalAlignment.Right;
            textBox_load_real_4.WordWrap = false;
            textBox_load_real_5.Location = new Point(83, 151);
            textBox_load_real_5.Name = "textBox_load_real_5";
            textBox_load_real_5.ReadOnly = true;
            textBox_load_real_5.Size = new Size(77, 20);
            textBox_load_real_5.TabIndex = 54;
            textBox_load_real_5.Text = @"0.00";
            textBox_load_real_5.TextAlign = HorizontalAlignment.Right;
            textBox_load_real_5.WordWrap = false;
            textBox_load_real_6.Location = new Point(83, 176);
            textBox_load_real_6.Name = "textBox_load_real_6";
            textBox_load_real_6.ReadOnly = true;
            textBox_load_real_6.Size = new Size(77, 20);
            textBox_load_real_6.TabIndex = 55;
            textBox_load_real_6.Text = @"0.00";
            textBox_load_real_6.TextAlign = HorizontalAlignment.Right;
            textBox_load_real_6.WordWrap = false;
            textBox_load_real_7.Location = new Point(83, 200);
            textBox_load_real_7.Name = "textBox_load_real_7";
            textBox_load_real_7.ReadOnly = true;
            textBox_load_real_7.Size = new Size(77, 20);
            textBox_load_real_7.TabIndex = 56;
            textBox_load_real_7.Text = @"0.00";
            textBox_load_real_7.TextAlign = HorizontalAlignment.Right;
            textBox_load_real_7.WordWrap = false;
            textBox_load_real_8.Location = new Point(83, 224);
            textBox_load_real_8.Name = "textBox_load_real_8";
            textBox_load_real_8.ReadOnly = true;
            textBox_load_real_8.Size = new Size(77, 20);
            textBox_load_real_8.TabIndex = 57;
            textBox_load_real_8.Text = @"0.00";
            textBox_load_real_8.TextAlign = HorizontalAlignment.Right;
            textBox_load_real_8.WordWrap = false;
            textBox_load_real_9.Location = new Point(83, 249);
            textBox_load_real_9.Name = "textBox_load_real_9";
            textBox_load_real_9.ReadOnly = true;
            textBox_load_real_9.Size = new Size(77, 20);
            textBox_load_real_9.TabIndex = 58;
            textBox_load_real_9.Text = @"0.00";
            textBox_load_real_9.TextAlign = HorizontalAlignment.Right;
            textBox_load_real_9.WordWrap = false;
            textBox_load_real_10.Location = new Point(83, 273);
            textBox_load_real_10.Name = "textBox_load_real_10";
            textBox_load_real_10.ReadOnly = true;
            textBox_load_real_10.Size = new Size(77, 20);
            textBox_load_real_10.TabIndex = 59;
            textBox_load_real_10.Text = @"0.00";
            textBox_load_real_10.TextAlign = HorizontalAlignment.Right;
            textBox_load_real_10.WordWrap = false;
            label_unit.AutoSize = true;
            label_unit.Location = new Point(80, 11);
            label_unit.Name = "label_unit";
            label_unit.Size = new Size(30, 13);
            label_unit.TabIndex = 60;
            label_unit.Text = @"[unit]";
            label1.AutoSize = true;
            label1.Location = new Point(13, 11);
            label1.Name = "label1";
            label1.Size = new Size(33, 13);
            label1.TabIndex = 61;
            label1.Text = @"RAW";
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = button_cancel;
            ClientSize = new Size(178, 399);
            ControlBox = false;
            Controls.Add(label1);
            Controls.Add(label_unit);
            Controls.Add(textBox_load_real_10);
            Controls.Add(textBox_load_real_9);
            Controls.Add(textBox_load_real_8);
            Controls.Add(textBox_load_real_7);
            Controls.Add(textBox_load_real_6);
            Controls.Add(textBox_load_real_5);
            Controls.Add(textBox_load_real_4);
            Controls.Add(textBox_load_real_3);
            Controls.Add(textBox_load_real_2);
            Controls.Add(textBox_load_real_1);
            Controls.Add(textBox_load_real_0);
            Controls.Add(checkBox_linear);
            Controls.Add(chart_load);
            Controls.Add(button_cancel);
            Controls.Add(button_ok);
            Controls.Add(checkBox_interpolate_map);
            Controls.Add(numericUpDown_load_10);
            Controls.Add(numericUpDown_load_9);
            Controls.Add(numericUpDown_load_8);
            Controls.Add(numericUpDown_load_7);
            Controls.Add(numericUpDown_load_6);
            Controls.Add(numericUpDown_load_5);
            Controls.Add(numericUpDown_load_4);
            Controls.Add(numericUpDown_load_3);
            Controls.Add(numericUpDown_load_2);
            Controls.Add(numericUpDown_load_1);
            Controls.Add(numericUpDown_load_0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximumSize = new Size(194, 438);
            MinimumSize = new Size(194, 438);
            Name = "LoadScaleEditor";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = @"LOAD scale";
            ((ISupportInitialize)chart_load).EndInit();
            ((ISupportInitialize)numericUpDown_load_10).EndInit();
            ((ISupportInitialize)numericUpDown_load_9).EndInit();
            ((ISupportInitialize)numericUpDown_load_8).EndInit();
            ((ISupportInitialize)numericUpDown_load_7).EndInit();
            ((ISupportInitialize)numericUpDown_load_6).EndInit();
            ((ISupportInitialize)numericUpDown_load_5).EndInit();
            ((ISupportInitialize)numericUpDown_load_4).EndInit();
            ((ISupportInitialize)numericUpDown_load_3).EndInit();
            ((ISupportInitialize)numericUpDown_load_2).EndInit();
            ((ISupportInitialize)numericUpDown_load_1).EndInit();
            ((ISupportInitialize)numericUpDown_load_0).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #region Form methods

        /// <summary>
        /// Replaces the placeholder points with one bar per loadTable entry. The chart is created
        /// with Visible set to false.
        /// </summary>
        private void UpdateChart()
        {
            chart_load.Series[0].Points.Clear();
            for (int index = 0; index < _sizeLoad; index++) chart_load.Series[0].Points.AddXY(index, loadTable[index]);
        }

        private NumericUpDown GetControl(int controlNumber)
        {
            // Finds the box by its control Name, so the designer names must keep the numeric
            // suffix. An index with no matching name gives null.
            return (NumericUpDown)Controls[$@"numericUpDown_load_{controlNumber}"];
        }

        private TextBox GetTextBox(int controlNumber)
        {
            return (TextBox)Controls[$@"textBox_load_real_{controlNumber}"];
        }

        private void ValidateValue(NumericUpDown currentControl)
        {
            // Position 19 is just past the numericUpDown_load_ prefix, so numericUpDown_load_7
            // gives 7.
            int controlNumber = int.Parse(currentControl.Name.Substring(19));
            loadTable[controlNumber] = (byte)currentControl.Value;
            UpdateChart();
            GetTextBox(controlNumber).Text = _fuelMap.ConvertRawToSensorValueString((byte)loadTable[controlNumber]);
        }

        private void PropagateChangeUp(NumericUpDown currentControl)
        {
            int controlNumber = int.Parse(currentControl.Name.Substring(19));
            // The box with the next higher index must hold a smaller value. If it does not, it is
            // set one below this value, clamped to its own limits. That assignment raises its
            // ValueChanged, which repeats the check further along. For example, raising box 2 to
            // 200 can push box 3 to 199, then box 4 to 198.
            var previousControl = GetControl(controlNumber + 1);
            if (currentControl.Value <= previousControl.Value)
            {
                int newValue = (int)currentControl.Value - 1;
                if (newValue > previousControl.Maximum) newValue = (int)previousControl.Maximum;
                if (newValue < previousControl.Minimum) newValue = (int)previousControl.Minimum;
                previousControl.Value = newValue;
            }
        }

        private void PropagateChangeDown(NumericUpDown currentControl)
        {
            int controlNumber = int.Parse(currentControl.Name.Substring(19));
            // Mirror of PropagateChangeUp. The box with the next lower index is lifted to one
            // above this value when it is not already higher.
            var nextControl = GetControl(controlNumber - 1);
            if (currentControl.Value >= nextControl.Value)
            {
                int newValue = (int)currentControl.Value + 1;
                if (newValue > nextControl.Maximum) newValue = (int)nextControl.Maximum;
                if (newValue < nextControl.Minimum) newValue = (int)nextControl.Minimum;
                nextControl.Value = newValue;
            }
        }

        private int CalculateLoadStep(NumericUpDown high, NumericUpDown low)
        {
            // Integer step between the two end boxes over _sizeLoad - 1 gaps. For 255 and 5 with
            // 11 entries, the step is 250 / 10 = 25, so boxes 1 to 9 become 230, 205, … 30.
            // Truncation can leave a wider last gap. For 200 and 13 the step is 18, so box 9 is
            // 38.
            return ((int)high.Value - (int)low.Value) / (_sizeLoad - 1);
        }

        /// <summary>
        /// Box 0 has no lower-index neighbour, so it only pushes upward.
        /// </summary>
        private void NumericUpDown_load_0_ValueChanged(object sender, EventArgs e)
        {
            if (!checkBox_linear.Checked)
            {
                ValidateValue((NumericUpDown)sender);
                if (_propagate) PropagateChangeUp((NumericUpDown)sender);
            }
            else
            {
                // In linear mode box 0 must stay at least 10 above box 10. The unclamped value is
                // recorded first. Assigning the clamped value re-enters this handler, which
                // records it again.
                int minimum = loadTable[10] + 10;
                ValidateValue((NumericUpDown)sender);
                if (((NumericUpDown)sender).Value < minimum) ((NumericUpDown)sender).Value = minimum;

                int high = (int)((NumericUpDown)sender).Value;
                int stepSize = CalculateLoadStep(GetControl(0), GetControl(0xa));
                // Writes to boxes 1 to 9 must not push neighbours, or they would undo the even
                // spacing.
                _propagate = false;
                for (int column = 1; column <= 9; column++) GetControl(column).Value = high - (column * stepSize);
                _propagate = true;
            }
        }

        /// <summary>
        /// Middle boxes push in both directions. Each push can start a chain through the following
        /// boxes.
        /// </summary>
        private void NumericUpDown_load_1_ValueChanged(object sender, EventArgs e)
        {
            ValidateValue((NumericUpDown)sender);
            if (_propagate) PropagateChangeUp((NumericUpDown)sender);
            if (_propagate) PropagateChangeDown((NumericUpDown)sender);
        }

        private void NumericUpDown_load_2_ValueChanged(object sender, EventArgs e)
        {
            ValidateValue((NumericUpDown)sender);
            if (_propagate) PropagateChangeUp((NumericUpDown)sender);
            if (_propagate) PropagateChangeDown((NumericUpDown)sender);
        }

        private void NumericUpDown_load_3_ValueChanged(object sender, EventArgs e)
        {
            ValidateValue((NumericUpDown)sender);
            if (_propagate) PropagateChangeUp((NumericUpDown)sender);
            if (_propagate) PropagateChangeDown((NumericUpDown)sender);
        }

        private void NumericUpDown_load_4_ValueChanged(object sender, EventArgs e)
        {
            ValidateValue((NumericUpDown)sender);
            if (_propagate) PropagateChangeUp((NumericUpDown)sender);
            if (_propagate) PropagateChangeDown((NumericUpDown)sender);
        }

        private void NumericUpDown_load_5_ValueChanged(object sender, EventArgs e)
        {
            ValidateValue((NumericUpDown)sender);
            if (_propagate) PropagateChangeUp((NumericUpDown)sender);
            if (_propagate) PropagateChangeDown((NumericUpDown)sender);
        }

        private void NumericUpDown_load_6_ValueChanged(object sender, EventArgs e)
        {
            ValidateValue((NumericUpDown)sender);
            if (_propagate) PropagateChangeUp((NumericUpDown)sender);
            if (_propagate) PropagateChangeDown((NumericUpDown)sender);
        }

        private void NumericUpDown_load_7_ValueChanged(object sender, EventArgs e)
        {
            ValidateValue((NumericUpDown)sender);
            if (_propagate) PropagateChangeUp((NumericUpDown)sender);
            if (_propagate) PropagateChangeDown((NumericUpDown)sender);
        }

        private void NumericUpDown_load_8_ValueChanged(object sender, EventArgs e)
        {
            ValidateValue((NumericUpDown)sender);
            if (_propagate) PropagateChangeUp((NumericUpDown)sender);
            if (_propagate) PropagateChangeDown((NumericUpDown)sender);
        }

        private void NumericUpDown_load_9_ValueChanged(object sender, EventArgs e)
        {
            ValidateValue((NumericUpDown)sender);
            if (_propagate) PropagateChangeUp((NumericUpDown)sender);
            if (_propagate) PropagateChangeDown((NumericUpDown)sender);
        }

        private void NumericUpDown_load_10_ValueChanged(object sender, EventArgs e)
        {
            // Box 10 has no higher-index neighbour, so it only pushes downward.
            if (!checkBox_linear.Checked)
            {
                ValidateValue((NumericUpDown)sender);
                if (_propagate) PropagateChangeDown((NumericUpDown)sender);
            }
            else
            {
                // Keeps box 10 at least 10 below box 0, then re-spaces boxes 1 to 9 from the
                // current box 0 value.
                int maximum = loadTable[0] - 10;
                ValidateValue((NumericUpDown)sender);
                if (((NumericUpDown)sender).Value > maximum) ((NumericUpDown)sender).Value = maximum;

                int high = (int)GetControl(0).Value;
                int stepSize = CalculateLoadStep(GetControl(0), GetControl(0xa));
                _propagate = false;
                for (int column = 1; column <= 9; column++) GetControl(column).Value = high - (column * stepSize);
                _propagate = true;
            }
        }

        private void Button_ok_Click(object sender, EventArgs e)
        {
            // The interpolate field is written only on this path, so after Cancel it keeps its
            // default.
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
            // Checking disables only boxes 1 to 9, because their values come from the end boxes.
            // Unchecking re-enables all eleven.
            if (checkBox_linear.Checked)
                for (int index = 1; index < 10; index++) GetControl(index).Enabled = false;
            else
                for (int index = 0; index <= 10; index++) GetControl(index).Enabled = true;
        }

        #endregion
    }
}
