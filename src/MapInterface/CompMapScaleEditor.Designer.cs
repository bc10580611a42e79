namespace MapInterface
{
    partial class CompMapScaleEditor
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label_unit;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBox_real_10;
        private System.Windows.Forms.TextBox textBox_real_9;
        private System.Windows.Forms.TextBox textBox_real_8;
        private System.Windows.Forms.TextBox textBox_real_7;
        private System.Windows.Forms.TextBox textBox_real_6;
        private System.Windows.Forms.TextBox textBox_real_5;
        private System.Windows.Forms.TextBox textBox_real_4;
        private System.Windows.Forms.TextBox textBox_real_3;
        private System.Windows.Forms.TextBox textBox_real_2;
        private System.Windows.Forms.TextBox textBox_real_1;
        private System.Windows.Forms.TextBox textBox_real_0;
        private System.Windows.Forms.CheckBox checkBox_linear;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart_scale;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.CheckBox checkBox_interpolate_map;
        private System.Windows.Forms.NumericUpDown numericUpDown_scale_10;
        private System.Windows.Forms.NumericUpDown numericUpDown_scale_9;
        private System.Windows.Forms.NumericUpDown numericUpDown_scale_8;
        private System.Windows.Forms.NumericUpDown numericUpDown_scale_7;
        private System.Windows.Forms.NumericUpDown numericUpDown_scale_6;
        private System.Windows.Forms.NumericUpDown numericUpDown_scale_5;
        private System.Windows.Forms.NumericUpDown numericUpDown_scale_4;
        private System.Windows.Forms.NumericUpDown numericUpDown_scale_3;
        private System.Windows.Forms.NumericUpDown numericUpDown_scale_2;
        private System.Windows.Forms.NumericUpDown numericUpDown_scale_1;
        private System.Windows.Forms.NumericUpDown numericUpDown_scale_0;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            var series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            
            var dataPoint1 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0, 0);
            var dataPoint2 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1, 25);
            var dataPoint3 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(2, 50);
            var dataPoint4 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(3, 75);
            var dataPoint5 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(4, 100);
            var dataPoint6 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(5, 125);
            var dataPoint7 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(6, 150);
            var dataPoint8 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(7, 175);
            var dataPoint9 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(8, 200);
            var dataPoint10 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(9, 225);
            var dataPoint11 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(10, 250);

            this.label_unit = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.textBox_real_10 = new System.Windows.Forms.TextBox();
            this.textBox_real_9 = new System.Windows.Forms.TextBox();
            this.textBox_real_8 = new System.Windows.Forms.TextBox();
            this.textBox_real_7 = new System.Windows.Forms.TextBox();
            this.textBox_real_6 = new System.Windows.Forms.TextBox();
            this.textBox_real_5 = new System.Windows.Forms.TextBox();
            this.textBox_real_4 = new System.Windows.Forms.TextBox();
            this.textBox_real_3 = new System.Windows.Forms.TextBox();
            this.textBox_real_2 = new System.Windows.Forms.TextBox();
            this.textBox_real_1 = new System.Windows.Forms.TextBox();
            this.textBox_real_0 = new System.Windows.Forms.TextBox();
            this.checkBox_linear = new System.Windows.Forms.CheckBox();
            this.chart_scale = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.checkBox_interpolate_map = new System.Windows.Forms.CheckBox();
            this.numericUpDown_scale_10 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_scale_9 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_scale_8 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_scale_7 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_scale_6 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_scale_5 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_scale_4 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_scale_3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_scale_2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_scale_1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_scale_0 = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.chart_scale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_scale_10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_scale_9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_scale_8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_scale_7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_scale_6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_scale_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_scale_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_scale_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_scale_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_scale_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_scale_0)).BeginInit();
            this.SuspendLayout();
            // 
            // label_unit
            // 
            this.label_unit.AutoSize = true;
            this.label_unit.Location = new System.Drawing.Point(16, 72);
            this.label_unit.Name = "label_unit";
            this.label_unit.Size = new System.Drawing.Size(30, 13);
            this.label_unit.TabIndex = 104;
            this.label_unit.Text = "[unit]";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(16, 6);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(33, 13);
            this.label14.TabIndex = 103;
            this.label14.Text = "RAW";
            // 
            // textBox_real_10
            // 
            this.textBox_real_10.Location = new System.Drawing.Point(679, 48);
            this.textBox_real_10.Name = "textBox_real_10";
            this.textBox_real_10.ReadOnly = true;
            this.textBox_real_10.Size = new System.Drawing.Size(61, 20);
            this.textBox_real_10.TabIndex = 102;
            this.textBox_real_10.Text = "0";
            this.textBox_real_10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_real_10.WordWrap = false;
            // 
            // textBox_real_9
            // 
            this.textBox_real_9.Location = new System.Drawing.Point(613, 48);
            this.textBox_real_9.Name = "textBox_real_9";
            this.textBox_real_9.ReadOnly = true;
            this.textBox_real_9.Size = new System.Drawing.Size(61, 20);
            this.textBox_real_9.TabIndex = 101;
            this.textBox_real_9.Text = "0";
            this.textBox_real_9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_real_9.WordWrap = false;
            // 
            // textBox_real_8
            // 
            this.textBox_real_8.Location = new System.Drawing.Point(547, 48);
            this.textBox_real_8.Name = "textBox_real_8";
            this.textBox_real_8.ReadOnly = true;
            this.textBox_real_8.Size = new System.Drawing.Size(61, 20);
            this.textBox_real_8.TabIndex = 100;
            this.textBox_real_8.Text = "0";
            this.textBox_real_8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_real_8.WordWrap = false;
            // 
            // textBox_real_7
            // 
            this.textBox_real_7.Location = new System.Drawing.Point(481, 48);
            this.textBox_real_7.Name = "textBox_real_7";
            this.textBox_real_7.ReadOnly = true;
            this.textBox_real_7.Size = new System.Drawing.Size(61, 20);
            this.textBox_real_7.TabIndex = 99;
            this.textBox_real_7.Text = "0";
            this.textBox_real_7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_real_7.WordWrap = false;
            // 
            // textBox_real_6
            // 
            this.textBox_real_6.Location = new System.Drawing.Point(415, 48);
            this.textBox_real_6.Name = "textBox_real_6";
            this.textBox_real_6.ReadOnly = true;
            this.textBox_real_6.Size = new System.Drawing.Size(61, 20);
            this.textBox_real_6.TabIndex = 98;
            this.textBox_real_6.Text = "0";
            this.textBox_real_6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_real_6.WordWrap = false;
            // 
            // textBox_real_5
            // 
            this.textBox_real_5.Location = new System.Drawing.Point(349, 48);
            this.textBox_real_5.Name = "textBox_real_5";
            this.textBox_real_5.ReadOnly = true;
            this.textBox_real_5.Size = new System.Drawing.Size(61, 20);
            this.textBox_real_5.TabIndex = 97;
            this.textBox_real_5.Text = "0";
            this.textBox_real_5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_real_5.WordWrap = false;
            // 
            // textBox_real_4
            // 
            this.textBox_real_4.Location = new System.Drawing.Point(283, 48);
            this.textBox_real_4.Name = "textBox_real_4";
            this.textBox_real_4.ReadOnly = true;
            this.textBox_real_4.Size = new System.Drawing.Size(61, 20);
            this.textBox_real_4.TabIndex = 96;
            this.textBox_real_4.Text = "0";
            this.textBox_real_4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_real_4.WordWrap = false;
            // 
            // textBox_real_3
            // 
            this.textBox_real_3.Location = new System.Drawing.Point(217, 48);
            this.textBox_real_3.Name = "textBox_real_3";
            this.textBox_real_3.ReadOnly = true;
            this.textBox_real_3.Size = new System.Drawing.Size(61, 20);
            this.textBox_real_3.TabIndex = 95;
            this.textBox_real_3.Text = "0";
            this.textBox_real_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_real_3.WordWrap = false;
            // 
            // textBox_real_2
            // 
            this.textBox_real_2.Location = new System.Drawing.Point(151, 48);
            this.textBox_real_2.Name = "textBox_real_2";
            this.textBox_real_2.ReadOnly = true;
            this.textBox_real_2.Size = new System.Drawing.Size(61, 20);
            this.textBox_real_2.TabIndex = 94;
            this.textBox_real_2.Text = "0";
            this.textBox_real_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_real_2.WordWrap = false;
            // 
            // textBox_real_1
            // 
            this.textBox_real_1.Location = new System.Drawing.Point(85, 48);
            this.textBox_real_1.Name = "textBox_real_1";
            this.textBox_real_1.ReadOnly = true;
            this.textBox_real_1.Size = new System.Drawing.Size(61, 20);
            this.textBox_real_1.TabIndex = 93;
            this.textBox_real_1.Text = "0";
            this.textBox_real_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_real_1.WordWrap = false;
            // 
            // textBox_real_0
            // 
            this.textBox_real_0.Location = new System.Drawing.Point(19, 48);
            this.textBox_real_0.Name = "textBox_real_0";
            this.textBox_real_0.ReadOnly = true;
            this.textBox_real_0.Size = new System.Drawing.Size(61, 20);
            this.textBox_real_0.TabIndex = 92;
            this.textBox_real_0.Text = "0";
            this.textBox_real_0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_real_0.WordWrap = false;
            // 
            // checkBox_linear
            // 
            this.checkBox_linear.AutoSize = true;
            this.checkBox_linear.Location = new System.Drawing.Point(19, 94);
            this.checkBox_linear.Name = "checkBox_linear";
            this.checkBox_linear.Size = new System.Drawing.Size(89, 17);
            this.checkBox_linear.TabIndex = 80;
            this.checkBox_linear.Text = "Linear values";
            this.checkBox_linear.UseVisualStyleBackColor = true;
            this.checkBox_linear.CheckedChanged += new System.EventHandler(this.CheckBox_linear_CheckedChanged);
            // 
            // chart_scale
            // 
            this.chart_scale.BackColor = System.Drawing.Color.Transparent;
            chartArea1.AxisX.Crossing = double.MinValue;
            chartArea1.AxisX.Interval = 1D;
            chartArea1.AxisX.IsLabelAutoFit = false;
            chartArea1.AxisX.LabelStyle.IsEndLabelVisible = false;
            chartArea1.AxisX.MajorGrid.Interval = 1D;
            chartArea1.AxisX.MajorGrid.IntervalOffset = 0D;
            chartArea1.AxisX.Maximum = 11D;
            chartArea1.AxisX.Minimum = -1D;
            chartArea1.AxisX.Title = "Setting #";
            chartArea1.AxisY.Interval = 25D;
            chartArea1.AxisY.IsLabelAutoFit = false;
            chartArea1.AxisY.Maximum = 255D;
            chartArea1.AxisY.Minimum = 0D;
            chartArea1.AxisY.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Rotated270;
            chartArea1.AxisY.Title = "Value [RAW]";
            chartArea1.BackColor = System.Drawing.Color.White;
            chartArea1.Name = "ChartArea1";
            chartArea1.Position.Auto = false;
            chartArea1.Position.Height = 100F;
            chartArea1.Position.Width = 98F;
            this.chart_scale.ChartAreas.Add(chartArea1);
            this.chart_scale.Location = new System.Drawing.Point(19, 188);
            this.chart_scale.Name = "chart_scale";
            series1.BorderColor = System.Drawing.Color.Black;
            series1.BorderWidth = 2;
            series1.ChartArea = "ChartArea1";
            series1.Color = System.Drawing.Color.Gainsboro;
            series1.Name = "Series_rpm";
            series1.Points.Add(dataPoint1);
            series1.Points.Add(dataPoint2);
            series1.Points.Add(dataPoint3);
            series1.Points.Add(dataPoint4);
            series1.Points.Add(dataPoint5);
            series1.Points.Add(dataPoint6);
            series1.Points.Add(dataPoint7);
            series1.Points.Add(dataPoint8);
            series1.Points.Add(dataPoint9);
            series1.Points.Add(dataPoint10);
            series1.Points.Add(dataPoint11);
            series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Int32;
            series1.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Int32;
            this.chart_scale.Series.Add(series1);
            this.chart_scale.Size = new System.Drawing.Size(144, 84);
            this.chart_scale.TabIndex = 79;
            this.chart_scale.Text = "chart1";
            this.chart_scale.Visible = false;
            // 
            // button_cancel
            // 
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Location = new System.Drawing.Point(665, 90);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(75, 23);
            this.button_cancel.TabIndex = 76;
            this.button_cancel.Text = "Cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.Button_cancel_Click);
            // 
            // button_ok
            // 
            this.button_ok.Location = new System.Drawing.Point(577, 90);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(75, 23);
            this.button_ok.TabIndex = 75;
            this.button_ok.Text = "OK";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.Button_ok_Click);
            // 
            // checkBox_interpolate_map
            // 
            this.checkBox_interpolate_map.AutoSize = true;
            this.checkBox_interpolate_map.Checked = true;
            this.checkBox_interpolate_map.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_interpolate_map.Location = new System.Drawing.Point(463, 94);
            this.checkBox_interpolate_map.Name = "checkBox_interpolate_map";
            this.checkBox_interpolate_map.Size = new System.Drawing.Size(99, 17);
            this.checkBox_interpolate_map.TabIndex = 74;
            this.checkBox_interpolate_map.Text = "Interpolate map";
            this.checkBox_interpolate_map.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_scale_10
            // 
            this.numericUpDown_scale_10.Location = new System.Drawing.Point(679, 24);
            this.numericUpDown_scale_10.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_scale_10.Name = "numericUpDown_scale_10";
            this.numericUpDown_scale_10.Size = new System.Drawing.Size(60, 20);
            this.numericUpDown_scale_10.TabIndex = 73;
            this.numericUpDown_scale_10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_scale_10.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_scale_10.ValueChanged += new System.EventHandler(this.NumericUpDown_scale_10_ValueChanged);
            // 
            // numericUpDown_scale_9
            // 
            this.numericUpDown_scale_9.Location = new System.Drawing.Point(613, 24);
            this.numericUpDown_scale_9.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_scale_9.Name = "numericUpDown_scale_9";
            this.numericUpDown_scale_9.Size = new System.Drawing.Size(60, 20);
            this.numericUpDown_scale_9.TabIndex = 72;
            this.numericUpDown_scale_9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_scale_9.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_scale_9.ValueChanged += new System.EventHandler(this.NumericUpDown_scale_9_ValueChanged);
            // 
            // numericUpDown_scale_8
            // 
            this.numericUpDown_scale_8.Location = new System.Drawing.Point(547, 24);
            this.numericUpDown_scale_8.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_scale_8.Name = "numericUpDown_scale_8";
            this.numericUpDown_scale_8.Size = new System.Drawing.Size(60, 20);
            this.numericUpDown_scale_8.TabIndex = 71;
            this.numericUpDown_scale_8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_scale_8.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_scale_8.ValueChanged += new System.EventHandler(this.NumericUpDown_scale_8_ValueChanged);
            // 
            // numericUpDown_scale_7
            // 
            this.numericUpDown_scale_7.Location = new System.Drawing.Point(481, 24);
            this.numericUpDown_scale_7.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_scale_7.Name = "numericUpDown_scale_7";
            this.numericUpDown_scale_7.Size = new System.Drawing.Size(60, 20);
            this.numericUpDown_scale_7.TabIndex = 70;
            this.numericUpDown_scale_7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_scale_7.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_scale_7.ValueChanged += new System.EventHandler(this.NumericUpDown_scale_7_ValueChanged);
            // 
            // numericUpDown_scale_6
            // 
            this.numericUpDown_scale_6.Location = new System.Drawing.Point(415, 24);
            this.numericUpDown_scale_6.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_scale_6.Name = "numericUpDown_scale_6";
            this.numericUpDown_scale_6.Size = new System.Drawing.Size(60, 20);
            this.numericUpDown_scale_6.TabIndex = 69;
            this.numericUpDown_scale_6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_scale_6.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_scale_6.ValueChanged += new System.EventHandler(this.NumericUpDown_scale_6_ValueChanged);
            // 
            // numericUpDown_scale_5
            // 
            this.numericUpDown_scale_5.Location = new System.Drawing.Point(349, 24);
            this.numericUpDown_scale_5.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_scale_5.Name = "numericUpDown_scale_5";
            this.numericUpDown_scale_5.Size = new System.Drawing.Size(60, 20);
            this.numericUpDown_scale_5.TabIndex = 68;
            this.numericUpDown_scale_5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_scale_5.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_scale_5.ValueChanged += new System.EventHandler(this.NumericUpDown_scale_5_ValueChanged);
            // 
            // numericUpDown_scale_4
            // 
            this.numericUpDown_scale_4.Location = new System.Drawing.Point(283, 24);
            this.numericUpDown_scale_4.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_scale_4.Name = "numericUpDown_scale_4";
            this.numericUpDown_scale_4.Size = new System.Drawing.Size(60, 20);
            this.numericUpDown_scale_4.TabIndex = 67;
            this.numericUpDown_scale_4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_scale_4.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_scale_4.ValueChanged += new System.EventHandler(this.NumericUpDown_scale_4_ValueChanged);
            // 
            // numericUpDown_scale_3
            // 
            this.numericUpDown_scale_3.Location = new System.Drawing.Point(217, 24);
            this.numericUpDown_scale_3.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_scale_3.Name = "numericUpDown_scale_3";
            this.numericUpDown_scale_3.Size = new System.Drawing.Size(60, 20);
            this.numericUpDown_scale_3.TabIndex = 66;
            this.numericUpDown_scale_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_scale_3.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_scale_3.ValueChanged += new System.EventHandler(this.NumericUpDown_scale_3_ValueChanged);
            // 
            // numericUpDown_scale_2
            // 
            this.numericUpDown_scale_2.Location = new System.Drawing.Point(151, 24);
            this.numericUpDown_scale_2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_scale_2.Name = "numericUpDown_scale_2";
            this.numericUpDown_scale_2.Size = new System.Drawing.Size(60, 20);
            this.numericUpDown_scale_2.TabIndex = 65;
            this.numericUpDown_scale_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_scale_2.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_scale_2.ValueChanged += new System.EventHandler(this.NumericUpDown_scale_2_ValueChanged);
            // 
            // numericUpDown_scale_1
            // 
            this.numericUpDown_scale_1.Location = new System.Drawing.Point(85, 24);
            this.numericUpDown_scale_1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_scale_1.Name = "numericUpDown_scale_1";
            this.numericUpDown_scale_1.Size = new System.Drawing.Size(60, 20);
            this.numericUpDown_scale_1.TabIndex = 64;
            this.numericUpDown_scale_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_scale_1.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_scale_1.ValueChanged += new System.EventHandler(this.NumericUpDown_scale_1_ValueChanged);
            // 
            // numericUpDown_scale_0
            // 
            this.numericUpDown_scale_0.Location = new System.Drawing.Point(19, 24);
            this.numericUpDown_scale_0.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_scale_0.Name = "numericUpDown_scale_0";
            this.numericUpDown_scale_0.Size = new System.Drawing.Size(60, 20);
            this.numericUpDown_scale_0.TabIndex = 63;
            this.numericUpDown_scale_0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_scale_0.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_scale_0.ValueChanged += new System.EventHandler(this.NumericUpDown_scale_0_ValueChanged);
            // 
            // CompMapScaleEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new System.Drawing.Size(757, 126);
            this.ControlBox = false;
            this.Controls.Add(this.label_unit);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.textBox_real_10);
            this.Controls.Add(this.textBox_real_9);
            this.Controls.Add(this.textBox_real_8);
            this.Controls.Add(this.textBox_real_7);
            this.Controls.Add(this.textBox_real_6);
            this.Controls.Add(this.textBox_real_5);
            this.Controls.Add(this.textBox_real_4);
            this.Controls.Add(this.textBox_real_3);
            this.Controls.Add(this.textBox_real_2);
            this.Controls.Add(this.textBox_real_1);
            this.Controls.Add(this.textBox_real_0);
            this.Controls.Add(this.checkBox_linear);
            this.Controls.Add(this.chart_scale);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.checkBox_interpolate_map);
            this.Controls.Add(this.numericUpDown_scale_10);
            this.Controls.Add(this.numericUpDown_scale_9);
            this.Controls.Add(this.numericUpDown_scale_8);
            this.Controls.Add(this.numericUpDown_scale_7);
            this.Controls.Add(this.numericUpDown_scale_6);
            this.Controls.Add(this.numericUpDown_scale_5);
            this.Controls.Add(this.numericUpDown_scale_4);
            this.Controls.Add(this.numericUpDown_scale_3);
            this.Controls.Add(this.numericUpDown_scale_2);
            this.Controls.Add(this.numericUpDown_scale_1);
            this.Controls.Add(this.numericUpDown_scale_0);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CompMapScaleEditor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Compensation map scale editor";
            ((System.ComponentModel.ISupportInitialize)(this.chart_scale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_scale_10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_scale_9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_scale_8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_scale_7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_scale_6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_scale_5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_scale_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_scale_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_scale_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_scale_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_scale_0)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
