namespace MapInterface
{
    partial class EthanolScaleEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint19 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0D, 0D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint20 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1D, 10D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint21 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(2D, 20D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint22 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(3D, 30D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint23 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(4D, 40D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint24 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(5D, 50D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint25 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(6D, 60D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint26 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(7D, 70D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint27 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(8D, 80D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint28 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(9D, 90D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint29 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(10D, 100D);
            this.label_unit = new System.Windows.Forms.Label();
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
            this.label_unit.Location = new System.Drawing.Point(16, 6);
            this.label_unit.Name = "label_unit";
            this.label_unit.Size = new System.Drawing.Size(39, 13);
            this.label_unit.TabIndex = 133;
            this.label_unit.Text = "[Vol-%]";
            // 
            // checkBox_linear
            // 
            this.checkBox_linear.AutoSize = true;
            this.checkBox_linear.Location = new System.Drawing.Point(19, 59);
            this.checkBox_linear.Name = "checkBox_linear";
            this.checkBox_linear.Size = new System.Drawing.Size(89, 17);
            this.checkBox_linear.TabIndex = 120;
            this.checkBox_linear.Text = "Linear values";
            this.checkBox_linear.UseVisualStyleBackColor = true;
            this.checkBox_linear.CheckedChanged += new System.EventHandler(this.CheckBox_linear_CheckedChanged);
            // 
            // chart_scale
            // 
            this.chart_scale.BackColor = System.Drawing.Color.Transparent;
            chartArea3.AxisX.Crossing = -1.7976931348623157E+308D;
            chartArea3.AxisX.Interval = 1D;
            chartArea3.AxisX.IsLabelAutoFit = false;
            chartArea3.AxisX.LabelStyle.IsEndLabelVisible = false;
            chartArea3.AxisX.MajorGrid.Interval = 1D;
            chartArea3.AxisX.MajorGrid.IntervalOffset = 0D;
            chartArea3.AxisX.Maximum = 11D;
            chartArea3.AxisX.Minimum = -1D;
            chartArea3.AxisX.Title = "Setting #";
            chartArea3.AxisY.Interval = 25D;
            chartArea3.AxisY.IsLabelAutoFit = false;
            chartArea3.AxisY.Maximum = 100D;
            chartArea3.AxisY.Minimum = 0D;
            chartArea3.AxisY.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Rotated270;
            chartArea3.AxisY.Title = "Value [Vol-%]";
            chartArea3.BackColor = System.Drawing.Color.White;
            chartArea3.Name = "ChartArea1";
            chartArea3.Position.Auto = false;
            chartArea3.Position.Height = 100F;
            chartArea3.Position.Width = 98F;
            this.chart_scale.ChartAreas.Add(chartArea3);
            this.chart_scale.Location = new System.Drawing.Point(19, 197);
            this.chart_scale.Name = "chart_scale";
            series3.BorderColor = System.Drawing.Color.Black;
            series3.BorderWidth = 2;
            series3.ChartArea = "ChartArea1";
            series3.Color = System.Drawing.Color.Gainsboro;
            series3.Name = "Series_rpm";
            series3.Points.Add(dataPoint19);
            series3.Points.Add(dataPoint20);
            series3.Points.Add(dataPoint21);
            series3.Points.Add(dataPoint22);
            series3.Points.Add(dataPoint23);
            series3.Points.Add(dataPoint24);
            series3.Points.Add(dataPoint25);
            series3.Points.Add(dataPoint26);
            series3.Points.Add(dataPoint27);
            series3.Points.Add(dataPoint28);
            series3.Points.Add(dataPoint29);
            series3.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Int32;
            series3.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Int32;
            this.chart_scale.Series.Add(series3);
            this.chart_scale.Size = new System.Drawing.Size(192, 86);
            this.chart_scale.TabIndex = 119;
            this.chart_scale.Text = "chart1";
            this.chart_scale.Visible = false;
            // 
            // button_cancel
            // 
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Location = new System.Drawing.Point(664, 55);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(75, 23);
            this.button_cancel.TabIndex = 118;
            this.button_cancel.Text = "Cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.Button_cancel_Click);
            // 
            // button_ok
            // 
            this.button_ok.Location = new System.Drawing.Point(573, 55);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(75, 23);
            this.button_ok.TabIndex = 117;
            this.button_ok.Text = "OK";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.Button_ok_Click);
            // 
            // checkBox_interpolate_map
            // 
            this.checkBox_interpolate_map.AutoSize = true;
            this.checkBox_interpolate_map.Checked = true;
            this.checkBox_interpolate_map.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_interpolate_map.Location = new System.Drawing.Point(458, 59);
            this.checkBox_interpolate_map.Name = "checkBox_interpolate_map";
            this.checkBox_interpolate_map.Size = new System.Drawing.Size(99, 17);
            this.checkBox_interpolate_map.TabIndex = 116;
            this.checkBox_interpolate_map.Text = "Interpolate map";
            this.checkBox_interpolate_map.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_scale_10
            // 
            this.numericUpDown_scale_10.Location = new System.Drawing.Point(679, 24);
            this.numericUpDown_scale_10.Name = "numericUpDown_scale_10";
            this.numericUpDown_scale_10.Size = new System.Drawing.Size(60, 20);
            this.numericUpDown_scale_10.TabIndex = 115;
            this.numericUpDown_scale_10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_scale_10.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown_scale_10.ValueChanged += new System.EventHandler(this.NumericUpDown_scale_10_ValueChanged);
            // 
            // numericUpDown_scale_9
            // 
            this.numericUpDown_scale_9.Location = new System.Drawing.Point(613, 24);
            this.numericUpDown_scale_9.Name = "numericUpDown_scale_9";
            this.numericUpDown_scale_9.Size = new System.Drawing.Size(60, 20);
            this.numericUpDown_scale_9.TabIndex = 114;
            this.numericUpDown_scale_9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_scale_9.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown_scale_9.ValueChanged += new System.EventHandler(this.NumericUpDown_scale_9_ValueChanged);
            // 
            // numericUpDown_scale_8
            // 
            this.numericUpDown_scale_8.Location = new System.Drawing.Point(547, 24);
            this.numericUpDown_scale_8.Name = "numericUpDown_scale_8";
            this.numericUpDown_scale_8.Size = new System.Drawing.Size(60, 20);
            this.numericUpDown_scale_8.TabIndex = 113;
            this.numericUpDown_scale_8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_scale_8.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown_scale_8.ValueChanged += new System.EventHandler(this.NumericUpDown_scale_8_ValueChanged);
            // 
            // numericUpDown_scale_7
            // 
            this.numericUpDown_scale_7.Location = new System.Drawing.Point(481, 24);
            this.numericUpDown_scale_7.Name = "numericUpDown_scale_7";
            this.numericUpDown_scale_7.Size = new System.Drawing.Size(60, 20);
            this.numericUpDown_scale_7.TabIndex = 112;
            this.numericUpDown_scale_7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_scale_7.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown_scale_7.ValueChanged += new System.EventHandler(this.NumericUpDown_scale_7_ValueChanged);
            // 
            // numericUpDown_scale_6
            // 
            this.numericUpDown_scale_6.Location = new System.Drawing.Point(415, 24);
            this.numericUpDown_scale_6.Name = "numericUpDown_scale_6";
            this.numericUpDown_scale_6.Size = new System.Drawing.Size(60, 20);
            this.numericUpDown_scale_6.TabIndex = 111;
            this.numericUpDown_scale_6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_scale_6.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown_scale_6.ValueChanged += new System.EventHandler(this.NumericUpDown_scale_6_ValueChanged);
            // 
            // numericUpDown_scale_5
            // 
            this.numericUpDown_scale_5.Location = new System.Drawing.Point(349, 24);
            this.numericUpDown_scale_5.Name = "numericUpDown_scale_5";
            this.numericUpDown_scale_5.Size = new System.Drawing.Size(60, 20);
            this.numericUpDown_scale_5.TabIndex = 110;
            this.numericUpDown_scale_5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_scale_5.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown_scale_5.ValueChanged += new System.EventHandler(this.NumericUpDown_scale_5_ValueChanged);
            // 
            // numericUpDown_scale_4
            // 
            this.numericUpDown_scale_4.Location = new System.Drawing.Point(283, 24);
            this.numericUpDown_scale_4.Name = "numericUpDown_scale_4";
            this.numericUpDown_scale_4.Size = new System.Drawing.Size(60, 20);
            this.numericUpDown_scale_4.TabIndex = 109;
            this.numericUpDown_scale_4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_scale_4.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown_scale_4.ValueChanged += new System.EventHandler(this.NumericUpDown_scale_4_ValueChanged);
            // 
            // numericUpDown_scale_3
            // 
            this.numericUpDown_scale_3.Location = new System.Drawing.Point(217, 24);
            this.numericUpDown_scale_3.Name = "numericUpDown_scale_3";
            this.numericUpDown_scale_3.Size = new System.Drawing.Size(60, 20);
            this.numericUpDown_scale_3.TabIndex = 108;
            this.numericUpDown_scale_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_scale_3.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown_scale_3.ValueChanged += new System.EventHandler(this.NumericUpDown_scale_3_ValueChanged);
            // 
            // numericUpDown_scale_2
            // 
            this.numericUpDown_scale_2.Location = new System.Drawing.Point(151, 24);
            this.numericUpDown_scale_2.Name = "numericUpDown_scale_2";
            this.numericUpDown_scale_2.Size = new System.Drawing.Size(60, 20);
            this.numericUpDown_scale_2.TabIndex = 107;
            this.numericUpDown_scale_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_scale_2.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown_scale_2.ValueChanged += new System.EventHandler(this.NumericUpDown_scale_2_ValueChanged);
            // 
            // numericUpDown_scale_1
            // 
            this.numericUpDown_scale_1.Location = new System.Drawing.Point(85, 24);
            this.numericUpDown_scale_1.Name = "numericUpDown_scale_1";
            this.numericUpDown_scale_1.Size = new System.Drawing.Size(60, 20);
            this.numericUpDown_scale_1.TabIndex = 106;
            this.numericUpDown_scale_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_scale_1.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown_scale_1.ValueChanged += new System.EventHandler(this.NumericUpDown_scale_1_ValueChanged);
            // 
            // numericUpDown_scale_0
            // 
            this.numericUpDown_scale_0.Location = new System.Drawing.Point(19, 24);
            this.numericUpDown_scale_0.Name = "numericUpDown_scale_0";
            this.numericUpDown_scale_0.Size = new System.Drawing.Size(60, 20);
            this.numericUpDown_scale_0.TabIndex = 105;
            this.numericUpDown_scale_0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_scale_0.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown_scale_0.ValueChanged += new System.EventHandler(this.NumericUpDown_scale_0_ValueChanged);
            // 
            // EthanolScaleEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new System.Drawing.Size(757, 90);
            this.ControlBox = false;
            this.Controls.Add(this.label_unit);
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
            this.MaximumSize = new System.Drawing.Size(773, 129);
            this.MinimumSize = new System.Drawing.Size(773, 129);
            this.Name = "EthanolScaleEditor";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Fuel ethanol content scale editor";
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

        #endregion

        private System.Windows.Forms.Label label_unit;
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
    }
}
