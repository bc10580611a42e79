/*
 * A Windows Forms dialog for editing one sensor definition: its descriptive fields, plus either a
 * fifth-degree polynomial over sensor voltage or a table of raw-reading-to-value points. The form
 * holds one Sensor in _sensor and mirrors it both ways. ShowSensor copies the model into the
 * controls with _loading set, and Field_Changed copies every control back into the model and marks
 * the file edited. The File menu and form closing go through SensorFileHandler, and AskSaveChanges
 * runs before any action that would replace or drop unsaved work. The "Use function" check box
 * decides which of the two editing groups is enabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MapInterface.Classes;

namespace MapInterface
{
    public class SensorEditor : Form
    {

        #region DECLARATIONS

        private const byte DEFAULT_DECIMAL_PLACES = 2;
        /// <summary>
        /// Full-scale voltage that raw reading 255 maps to when ShowPoints fills the voltage
        /// column.
        /// </summary>
        private const double MAX_VOLTAGE = 5.0;

        private readonly SensorFileHandler _sensorFileHandler;
        private Sensor _sensor;
        /// <summary>
        /// True while ShowSensor pushes model values into the controls, so the change events they
        /// raise neither rewrite the model from half-filled controls nor flag the file as edited.
        /// </summary>
        private bool _loading;

        internal OpenFileDialog openFileDialog_sensor;
        internal SaveFileDialog saveFileDialog_sensor;

        private MenuStrip menuStrip_main;
        private ToolStripMenuItem toolStripMenuItem_file;
        private ToolStripMenuItem toolStripMenuItem_new;
        private ToolStripMenuItem toolStripMenuItem_open;
        private ToolStripMenuItem toolStripMenuItem_save;
        private ToolStripMenuItem toolStripMenuItem_saveAs;
        private GroupBox groupBox_sensor;
        private Label label_name;
        private Label label_manufacturer;
        private Label label_partNumber;
        private Label label_unit;
        private Label label_decimalPlaces;
        private TextBox textBox_name;
        private TextBox textBox_manufacturer;
        private TextBox textBox_partNumber;
        private TextBox textBox_unit;
        private NumericUpDown numericUpDown_decimalPlaces;
        private CheckBox checkBox_useFunction;
        private GroupBox groupBox_function;
        private Label label_formula;
        private Label label_coeffA;
        private Label label_coeffB;
        private Label label_coeffC;
        private Label label_coeffD;
        private Label label_coeffE;
        private Label label_coeffF;
        private NumericUpDown numericUpDown_coeffA;
        private NumericUpDown numericUpDown_coeffB;
        private NumericUpDown numericUpDown_coeffC;
        private NumericUpDown numericUpDown_coeffD;
        private NumericUpDown numericUpDown_coeffE;
        private NumericUpDown numericUpDown_coeffF;
        private GroupBox groupBox_curve;
        private ListView listView_points;
        private ColumnHeader columnHeader_raw;
        private ColumnHeader columnHeader_voltage;
        private ColumnHeader columnHeader_value;
        private Label label_raw;
        private Label label_pointValue;
        private NumericUpDown numericUpDown_raw;
        private NumericUpDown numericUpDown_pointValue;
        private Button button_setPoint;
        private Button button_removePoint;
        private IContainer components = null;

        #endregion

        #region FORM STUFF

        public SensorEditor(Form1 parent)
        {
            InitializeComponent();

            if (parent != null) Icon = parent.Icon;

            // _sensor has to exist before ShowSensor reads it; the load runs with _loading set, so
            // a fresh form starts unedited.
            _sensor = CreateSensor();
            _sensorFileHandler = new SensorFileHandler(this);
            ShowSensor();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.openFileDialog_sensor = new OpenFileDialog();
            this.saveFileDialog_sensor = new SaveFileDialog();
            this.menuStrip_main = new MenuStrip();
            this.toolStripMenuItem_file = new ToolStripMenuItem();
            this.toolStripMenuItem_new = new ToolStripMenuItem();
            this.toolStripMenuItem_open = new ToolStripMenuItem();
            this.toolStripMenuItem_save = new ToolStripMenuItem();
            this.toolStripMenuItem_saveAs = new ToolStripMenuItem();
            this.groupBox_sensor = new GroupBox();
            this.label_name = new Label();
            this.label_manufacturer = new Label();
            this.label_partNumber = new Label();
            this.label_unit = new Label();
            this.label_decimalPlaces = new Label();
            this.textBox_name = new TextBox();
            this.textBox_manufacturer = new TextBox();
            this.textBox_partNumber = new TextBox();
            this.textBox_unit = new TextBox();
            this.numericUpDown_decimalPlaces = new NumericUpDown();
            this.checkBox_useFunction = new CheckBox();
            this.groupBox_function = new GroupBox();
            this.label_formula = new Label();
            this.label_coeffA = new Label();
            this.label_coeffB = new Label();
            this.label_coeffC = new Label();
            this.label_coeffD = new Label();
            this.label_coeffE = new Label();
            this.label_coeffF = new Label();
            this.numericUpDown_coeffA = new NumericUpDown();
            this.numericUpDown_coeffB = new NumericUpDown();
            this.numericUpDown_coeffC = new NumericUpDown();
            this.numericUpDown_coeffD = new NumericUpDown();
            this.numericUpDown_coeffE = new NumericUpDown();
            this.numericUpDown_coeffF = new NumericUpDown();
            this.groupBox_curve = new GroupBox();
            this.listView_points = new ListView();
            this.columnHeader_raw = new ColumnHeader();
            this.columnHeader_voltage = new ColumnHeader();
            this.columnHeader_value = new ColumnHeader();
            this.label_raw = new Label();
            this.label_pointValue = new Label();
            this.numericUpDown_raw = new NumericUpDown();
            this.numericUpDown_pointValue = new NumericUpDown();
            this.button_setPoint = new Button();
            this.button_removePoint = new Button();
            this.menuStrip_main.SuspendLayout();
            this.groupBox_sensor.SuspendLayout();
            this.groupBox_function.SuspendLayout();
            this.groupBox_curve.SuspendLayout();
            ((ISupportInitialize)this.numericUpDown_decimalPlaces).BeginInit();
            ((ISupportInitialize)this.numericUpDown_coeffA).BeginInit();
            ((ISupportInitialize)this.numericUpDown_coeffB).BeginInit();
            ((ISupportInitialize)this.numericUpDown_coeffC).BeginInit();
            ((ISupportInitialize)this.numericUpDown_coeffD).BeginInit();
            ((ISupportInitialize)this.numericUpDown_coeffE).BeginInit();
            ((ISupportInitialize)this.numericUpDown_coeffF).BeginInit();
            ((ISupportInitialize)this.numericUpDown_raw).BeginInit();
            ((ISupportInitialize)this.numericUpDown_pointValue).BeginInit();
            this.SuspendLayout();
            this.openFileDialog_sensor.DefaultExt = "efs";
            this.openFileDialog_sensor.Filter = "Sensor files|*.efs|All files|*.*";
            this.openFileDialog_sensor.Title = "Open sensor...";
            this.saveFileDialog_sensor.DefaultExt = "efs";
            this.saveFileDialog_sensor.Filter = "Sensor files|*.efs";
            this.saveFileDialog_sensor.Title = "Save sensor...";
            this.menuStrip_main.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItem_file});
            this.menuStrip_main.Location = new Point(0, 0);
            this.menuStrip_main.Name = "menuStrip_main";
            this.menuStrip_main.Size = new Size(560, 24);
            this.menuStrip_main.TabIndex = 4;
            this.menuStrip_main.Text = "menuStrip_main";
            this.toolStripMenuItem_file.DropDownItems.AddRange(new ToolStripItem[] {
            this.toolStripMenuItem_new,
            this.toolStripMenuItem_open,
            this.toolStripMenuItem_save,
            this.toolStripMenuItem_saveAs});
            this.toolStripMenuItem_file.Name = "toolStripMenuItem_file";
            this.toolStripMenuItem_file.Size = new Size(37, 20);
            this.toolStripMenuItem_file.Text = "File";
            this.toolStripMenuItem_new.Name = "toolStripMenuItem_new";
            this.toolStripMenuItem_new.ShortcutKeys = Keys.Control | Keys.N;
            this.toolStripMenuItem_new.Size = new Size(186, 22);
            this.toolStripMenuItem_new.Text = "New";
            this.toolStripMenuItem_new.Click += new EventHandler(this.ToolStripMenuItem_new_Click);
            this.toolStripMenuItem_open.Name = "toolStripMenuItem_open";
            this.toolStripMenuItem_open.ShortcutKeys = Keys.Control | Keys.O;
            this.toolStripMenuItem_open.Size = new Size(186, 22);
            this.toolStripMenuItem_open.Text = "Open...";
            this.toolStripMenuItem_open.Click += new EventHandler(this.ToolStripMenuItem_open_Click);
            this.toolStripMenuItem_save.Name = "toolStripMenuItem_save";
            this.toolStripMenuItem_save.ShortcutKeys = Keys.Control | Keys.S;
            this.toolStripMenuItem_save.Size = new Size(186, 22);
            this.toolStripMenuItem_save.Text = "Save";
            this.toolStripMenuItem_save.Click += new EventHandler(this.ToolStripMenuItem_save_Click);
            this.toolStripMenuItem_saveAs.Name = "toolStripMenuItem_saveAs";
            this.toolStripMenuItem_saveAs.Size = new Size(186, 22);
            this.toolStripMenuItem_saveAs.Text = "Save As...";
            this.toolStripMenuItem_saveAs.Click += new EventHandler(this.ToolStripMenuItem_saveAs_Click);
            this.groupBox_sensor.Controls.Add(this.numericUpDown_decimalPlaces);
            this.groupBox_sensor.Controls.Add(this.textBox_unit);
            this.groupBox_sensor.Controls.Add(this.textBox_partNumber);
            this.groupBox_sensor.Controls.Add(this.textBox_manufacturer);
            this.groupBox_sensor.Controls.Add(this.textBox_name);
            this.groupBox_sensor.Controls.Add(this.label_decimalPlaces);
            this.groupBox_sensor.Controls.Add(this.label_unit);
            this.groupBox_sensor.Controls.Add(this.label_partNumber);
            this.groupBox_sensor.Controls.Add(this.label_manufacturer);
            this.groupBox_sensor.Controls.Add(this.label_name);
            this.groupBox_sensor.Location = new Point(12, 31);
            this.groupBox_sensor.Name = "groupBox_sensor";
            this.groupBox_sensor.Size = new Size(260, 160);
            this.groupBox_sensor.TabIndex = 0;
            this.groupBox_sensor.TabStop = false;
            this.groupBox_sensor.Text = "Sensor";
            this.label_name.AutoSize = true;
            this.label_name.Location = new Point(10, 25);
            this.label_name.Name = "label_name";
            this.label_name.Size = new Size(38, 13);
            this.label_name.TabIndex = 5;
            this.label_name.Text = "Name:";
            this.label_manufacturer.AutoSize = true;
            this.label_manufacturer.Location = new Point(10, 51);
            this.label_manufacturer.Name = "label_manufacturer";
            this.label_manufacturer.Size = new Size(73, 13);
            this.label_manufacturer.TabIndex = 6;
            this.label_manufacturer.Text = "Manufacturer:";
            this.label_partNumber.AutoSize = true;
            this.label_partNumber.Location = new Point(10, 77);
            this.label_partNumber.Name = "label_partNumber";
            this.label_partNumber.Size = new Size(68, 13);
            this.label_partNumber.TabIndex = 7;
            this.label_partNumber.Text = "Part number:";
            this.label_unit.AutoSize = true;
            this.label_unit.Location = new Point(10, 103);
            this.label_unit.Name = "label_unit";
            this.label_unit.Size = new Size(29, 13);
            this.label_unit.TabIndex = 8;
            this.label_unit.Text = "Unit:";
            this.label_decimalPlaces.AutoSize = true;
            this.label_decimalPlaces.Location = new Point(10, 129);
            this.label_decimalPlaces.Name = "label_decimalPlaces";
            this.label_decimalPlaces.Size = new Size(82, 13);
            this.label_decimalPlaces.TabIndex = 9;
            this.label_decimalPlaces.Text = "Decimal places:";
            this.textBox_name.Location = new Point(110, 22);
            this.textBox_name.Name = "textBox_name";
            this.textBox_name.Size = new Size(138, 20);
            this.textBox_name.TabIndex = 0;
            this.textBox_name.TextChanged += new EventHandler(this.Field_Changed);
            this.textBox_manufacturer.Location = new Point(110, 48);
            this.textBox_manufacturer.Name = "textBox_manufacturer";
            this.textBox_manufacturer.Size = new Size(138, 20);
            this.textBox_manufacturer.TabIndex = 1;
            this.textBox_manufacturer.TextChanged += new EventHandler(this.Field_Changed);
            this.textBox_partNumber.Location = new Point(110, 74);
            this.textBox_partNumber.Name = "textBox_partNumber";
            this.textBox_partNumber.Size = new Size(138, 20);
            this.textBox_partNumber.TabIndex = 2;
            this.textBox_partNumber.TextChanged += new EventHandler(this.Field_Changed);
            this.textBox_unit.Location = new Point(110, 100);
            this.textBox_unit.Name = "textBox_unit";
            this.textBox_unit.Size = new Size(60, 20);
            this.textBox_unit.TabIndex = 3;
            this.textBox_unit.TextChanged += new EventHandler(this.Field_Changed);
            this.numericUpDown_decimalPlaces.Location = new Point(110, 126);
            this.numericUpDown_decimalPlaces.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericUpDown_decimalPlaces.Name = "numericUpDown_decimalPlaces";
            this.numericUpDown_decimalPlaces.Size = new Size(60, 20);
            this.numericUpDown_decimalPlaces.TabIndex = 4;
            this.numericUpDown_decimalPlaces.TextAlign = HorizontalAlignment.Center;
            this.numericUpDown_decimalPlaces.ValueChanged += new EventHandler(this.Field_Changed);
            this.checkBox_useFunction.AutoSize = true;
            this.checkBox_useFunction.Location = new Point(14, 199);
            this.checkBox_useFunction.Name = "checkBox_useFunction";
            this.checkBox_useFunction.Size = new Size(85, 17);
            this.checkBox_useFunction.TabIndex = 1;
            this.checkBox_useFunction.Text = "Use function";
            this.checkBox_useFunction.UseVisualStyleBackColor = true;
            this.checkBox_useFunction.CheckedChanged += new EventHandler(this.Field_Changed);
            this.groupBox_function.Controls.Add(this.numericUpDown_coeffF);
            this.groupBox_function.Controls.Add(this.numericUpDown_coeffE);
            this.groupBox_function.Controls.Add(this.numericUpDown_coeffD);
            this.groupBox_function.Controls.Add(this.numericUpDown_coeffC);
            this.groupBox_function.Controls.Add(this.numericUpDown_coeffB);
            this.groupBox_function.Controls.Add(this.numericUpDown_coeffA);
            this.groupBox_function.Controls.Add(this.label_coeffF);
            this.groupBox_function.Controls.Add(this.label_coeffE);
            this.groupBox_function.Controls.Add(this.label_coeffD);
            this.groupBox_function.Controls.Add(this.label_coeffC);
            this.groupBox_function.Controls.Add(this.label_coeffB);
            this.groupBox_function.Controls.Add(this.label_coeffA);
            this.groupBox_function.Controls.Add(this.label_formula);
            this.groupBox_function.Location = new Point(12, 222);
            this.groupBox_function.Name = "groupBox_function";
            this.groupBox_function.Size = new Size(260, 210);
            this.groupBox_function.TabIndex = 2;
            this.groupBox_function.TabStop = false;
            this.groupBox_function.Text = "Function";
            this.label_formula.Location = new Point(10, 18);
            this.label_formula.Name = "label_formula";
            this.label_formula.Size = new Size(240, 42);
            this.label_formula.TabIndex = 16;
            this.label_formula.Text = "f(x) = A*x^5 + B*x^4 + C*x^3\r\n         + D*x^2 + E*x + F\r\nx = sensor voltage [0-5 V]";
            this.label_coeffA.AutoSize = true;
            this.label_coeffA.Location = new Point(10, 68);
            this.label_coeffA.Name = "label_coeffA";
            this.label_coeffA.Size = new Size(17, 13);
            this.label_coeffA.TabIndex = 10;
            this.label_coeffA.Text = "A:";
            this.label_coeffB.AutoSize = true;
            this.label_coeffB.Location = new Point(10, 91);
            this.label_coeffB.Name = "label_coeffB";
            this.label_coeffB.Size = new Size(17, 13);
            this.label_coeffB.TabIndex = 11;
            this.label_coeffB.Text = "B:";
            this.label_coeffC.AutoSize = true;
            this.label_coeffC.Location = new Point(10, 114);
            this.label_coeffC.Name = "label_coeffC";
            this.label_coeffC.Size = new Size(17, 13);
            this.label_coeffC.TabIndex = 12;
            this.label_coeffC.Text = "C:";
            this.label_coeffD.AutoSize = true;
            this.label_coeffD.Location = new Point(10, 137);
            this.label_coeffD.Name = "label_coeffD";
            this.label_coeffD.Size = new Size(17, 13);
            this.label_coeffD.TabIndex = 13;
            this.label_coeffD.Text = "D:";
            this.label_coeffE.AutoSize = true;
            this.label_coeffE.Location = new Point(10, 160);
            this.label_coeffE.Name = "label_coeffE";
            this.label_coeffE.Size = new Size(17, 13);
            this.label_coeffE.TabIndex = 14;
            this.label_coeffE.Text = "E:";
            this.label_coeffF.AutoSize = true;
            this.label_coeffF.Location = new Point(10, 183);
            this.label_coeffF.Name = "label_coeffF";
            this.label_coeffF.Size = new Size(17, 13);
            this.label_coeffF.TabIndex = 15;
            this.label_coeffF.Text = "F:";
            this.numericUpDown_coeffA.DecimalPlaces = 5;
            this.numericUpDown_coeffA.Location = new Point(40, 66);
            this.numericUpDown_coeffA.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.numericUpDown_coeffA.Minimum = new decimal(new int[] { 1000000000, 0, 0, -2147483648 });
            this.numericUpDown_coeffA.Name = "numericUpDown_coeffA";
            this.numericUpDown_coeffA.Size = new Size(208, 20);
            this.numericUpDown_coeffA.TabIndex = 0;
            this.numericUpDown_coeffA.ValueChanged += new EventHandler(this.Field_Changed);
            this.numericUpDown_coeffB.DecimalPlaces = 5;
            this.numericUpDown_coeffB.Location = new Point(40, 89);
            this.numericUpDown_coeffB.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.numericUpDown_coeffB.Minimum = new decimal(new int[] { 1000000000, 0, 0, -2147483648 });
            this.numericUpDown_coeffB.Name = "numericUpDown_coeffB";
            this.numericUpDown_coeffB.Size = new Size(208, 20);
            this.numericUpDown_coeffB.TabIndex = 1;
            this.numericUpDown_coeffB.ValueChanged += new EventHandler(this.Field_Changed);
            this.numericUpDown_coeffC.DecimalPlaces = 5;
            this.numericUpDown_coeffC.Location = new Point(40, 112);
            this.numericUpDown_coeffC.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.numericUpDown_coeffC.Minimum = new decimal(new int[] { 1000000000, 0, 0, -2147483648 });
            this.numericUpDown_coeffC.Name = "numericUpDown_coeffC";
            this.numericUpDown_coeffC.Size = new Size(208, 20);
            this.numericUpDown_coeffC.TabIndex = 2;
            this.numericUpDown_coeffC.ValueChanged += new EventHandler(this.Field_Changed);
            this.numericUpDown_coeffD.DecimalPlaces = 5;
            this.numericUpDown_coeffD.Location = new Point(40, 135);
            this.numericUpDown_coeffD.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.numericUpDown_coeffD.Minimum = new decimal(new int[] { 1000000000, 0, 0, -2147483648 });
            this.numericUpDown_coeffD.Name = "numericUpDown_coeffD";
            this.numericUpDown_coeffD.Size = new Size(208, 20);
            this.numericUpDown_coeffD.TabIndex = 3;
            this.numericUpDown_coeffD.ValueChanged += new EventHandler(this.Field_Changed);
            this.numericUpDown_coeffE.DecimalPlaces = 5;
            this.numericUpDown_coeffE.Location = new Point(40, 158);
            this.numericUpDown_coeffE.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.numericUpDown_coeffE.Minimum = new decimal(new int[] { 1000000000, 0, 0, -2147483648 });
            this.numericUpDown_coeffE.Name = "numericUpDown_coeffE";
            this.numericUpDown_coeffE.Size = new Size(208, 20);
            this.numericUpDown_coeffE.TabIndex = 4;
            this.numericUpDown_coeffE.ValueChanged += new EventHandler(this.Field_Changed);
            this.numericUpDown_coeffF.DecimalPlaces = 5;
            this.numericUpDown_coeffF.Location = new Point(40, 181);
            this.numericUpDown_coeffF.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.numericUpDown_coeffF.Minimum = new decimal(new int[] { 1000000000, 0, 0, -2147483648 });
            this.numericUpDown_coeffF.Name = "numericUpDown_coeffF";
            this.numericUpDown_coeffF.Size = new Size(208, 20);
            this.numericUpDown_coeffF.TabIndex = 5;
            this.numericUpDown_coeffF.ValueChanged += new EventHandler(this.Field_Changed);
            this.groupBox_curve.Controls.Add(this.button_removePoint);
            this.groupBox_curve.Controls.Add(this.button_setPoint);
            this.groupBox_curve.Controls.Add(this.numericUpDown_pointValue);
            this.groupBox_curve.Controls.Add(this.numericUpDown_raw);
            this.groupBox_curve.Controls.Add(this.label_pointValue);
            this.groupBox_curve.Controls.Add(this.label_raw);
            this.groupBox_curve.Controls.Add(this.listView_points);
            this.groupBox_curve.Location = new Point(284, 31);
            this.groupBox_curve.Name = "groupBox_curve";
            this.groupBox_curve.Size = new Size(264, 401);
            this.groupBox_curve.TabIndex = 3;
            this.groupBox_curve.TabStop = false;
            this.groupBox_curve.Text = "Operation curve";
            this.listView_points.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader_raw,
            this.columnHeader_voltage,
            this.columnHeader_value});
            this.listView_points.FullRowSelect = true;
            this.listView_points.GridLines = true;
            this.listView_points.HideSelection = false;
            this.listView_points.Location = new Point(10, 20);
            this.listView_points.MultiSelect = false;
            this.listView_points.Name = "listView_points";
            this.listView_points.Size = new Size(244, 280);
            this.listView_points.TabIndex = 0;
            this.listView_points.UseCompatibleStateImageBehavior = false;
            this.listView_points.View = View.Details;
            this.listView_points.SelectedIndexChanged += new EventHandler(this.ListView_points_SelectedIndexChanged);
            this.columnHeader_raw.Text = "Raw";
            this.columnHeader_raw.TextAlign = HorizontalAlignment.Right;
            this.columnHeader_raw.Width = 50;
            this.columnHeader_voltage.Text = "Voltage [V]";
            this.columnHeader_voltage.TextAlign = HorizontalAlignment.Right;
            this.columnHeader_voltage.Width = 75;
            this.columnHeader_value.Text = "Value";
            this.columnHeader_value.TextAlign = HorizontalAlignment.Right;
            this.columnHeader_value.Width = 95;
            this.label_raw.AutoSize = true;
            this.label_raw.Location = new Point(10, 313);
            this.label_raw.Name = "label_raw";
            this.label_raw.Size = new Size(67, 13);
            this.label_raw.TabIndex = 5;
            this.label_raw.Text = "Raw [0-255]:";
            this.label_pointValue.AutoSize = true;
            this.label_pointValue.Location = new Point(10, 339);
            this.label_pointValue.Name = "label_pointValue";
            this.label_pointValue.Size = new Size(37, 13);
            this.label_pointValue.TabIndex = 6;
            this.label_pointValue.Text = "Value:";
            this.numericUpDown_raw.Location = new Point(90, 310);
            this.numericUpDown_raw.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_raw.Name = "numericUpDown_raw";
            this.numericUpDown_raw.Size = new Size(70, 20);
            this.numericUpDown_raw.TabIndex = 1;
            this.numericUpDown_pointValue.DecimalPlaces = 3;
            this.numericUpDown_pointValue.Location = new Point(90, 336);
            this.numericUpDown_pointValue.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.numericUpDown_pointValue.Minimum = new decimal(new int[] { 1000000000, 0, 0, -2147483648 });
            this.numericUpDown_pointValue.Name = "numericUpDown_pointValue";
            this.numericUpDown_pointValue.Size = new Size(164, 20);
            this.numericUpDown_pointValue.TabIndex = 2;
            this.button_setPoint.Location = new Point(98, 362);
            this.button_setPoint.Name = "button_setPoint";
            this.button_setPoint.Size = new Size(75, 23);
            this.button_setPoint.TabIndex = 3;
            this.button_setPoint.Text = "Set point";
            this.button_setPoint.UseVisualStyleBackColor = true;
            this.button_setPoint.Click += new EventHandler(this.Button_setPoint_Click);
            this.button_removePoint.Location = new Point(179, 362);
            this.button_removePoint.Name = "button_removePoint";
            this.button_removePoint.Size = new Size(75, 23);
            this.button_removePoint.TabIndex = 4;
            this.button_removePoint.Text = "Remove";
            this.button_removePoint.UseVisualStyleBackColor = true;
            this.button_removePoint.Click += new EventHandler(this.Button_removePoint_Click);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(560, 444);
            this.Controls.Add(this.groupBox_curve);
            this.Controls.Add(this.groupBox_function);
            this.Controls.Add(this.checkBox_useFunction);
            this.Controls.Add(this.groupBox_sensor);
            this.Controls.Add(this.menuStrip_main);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip_main;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SensorEditor";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Sensor editor";
            this.FormClosing += new FormClosingEventHandler(this.SensorEditor_FormClosing);
            this.menuStrip_main.ResumeLayout(false);
            this.menuStrip_main.PerformLayout();
            this.groupBox_sensor.ResumeLayout(false);
            this.groupBox_sensor.PerformLayout();
            this.groupBox_function.ResumeLayout(false);
            this.groupBox_function.PerformLayout();
            this.groupBox_curve.ResumeLayout(false);
            this.groupBox_curve.PerformLayout();
            ((ISupportInitialize)this.numericUpDown_decimalPlaces).EndInit();
            ((ISupportInitialize)this.numericUpDown_coeffA).EndInit();
            ((ISupportInitialize)this.numericUpDown_coeffB).EndInit();
            ((ISupportInitialize)this.numericUpDown_coeffC).EndInit();
            ((ISupportInitialize)this.numericUpDown_coeffD).EndInit();
            ((ISupportInitialize)this.numericUpDown_coeffE).EndInit();
            ((ISupportInitialize)this.numericUpDown_coeffF).EndInit();
            ((ISupportInitialize)this.numericUpDown_raw).EndInit();
            ((ISupportInitialize)this.numericUpDown_pointValue).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Form methods

        private static Sensor CreateSensor()
        {
            return new Sensor("", "", "", "", DEFAULT_DECIMAL_PLACES);
        }

        private static decimal ToDecimal(double value, NumericUpDown control)
        {
            // NumericUpDown.Value throws when set outside Minimum..Maximum, so the double is
            // clamped first; with the ±1e9 coefficient range, 2.5e9 shows as 1e9.
            return (decimal)Math.Max((double)control.Minimum, Math.Min((double)control.Maximum, value));
        }

        private void ShowSensor()
        {
            _loading = true;
            textBox_name.Text = _sensor.GetName();
            textBox_manufacturer.Text = _sensor.GetManufacturer();
            textBox_partNumber.Text = _sensor.GetPartNumber();
            textBox_unit.Text = _sensor.GetUnit();
            // The control allows at most 4, so a sensor with 6 shows 4, and any later field edit
            // writes 4 back to the model.
            numericUpDown_decimalPlaces.Value = Math.Min(_sensor.GetDecimalPlaces(), numericUpDown_decimalPlaces.Maximum);
            checkBox_useFunction.Checked = _sensor.UseFunction();
            numericUpDown_coeffA.Value = ToDecimal(_sensor.GetCoeffA(), numericUpDown_coeffA);
            numericUpDown_coeffB.Value = ToDecimal(_sensor.GetCoeffB(), numericUpDown_coeffB);
            numericUpDown_coeffC.Value = ToDecimal(_sensor.GetCoeffC(), numericUpDown_coeffC);
            numericUpDown_coeffD.Value = ToDecimal(_sensor.GetCoeffD(), numericUpDown_coeffD);
            numericUpDown_coeffE.Value = ToDecimal(_sensor.GetCoeffE(), numericUpDown_coeffE);
            numericUpDown_coeffF.Value = ToDecimal(_sensor.GetCoeffF(), numericUpDown_coeffF);
            // Called explicitly because the check box's CheckedChanged event only fires when the
            // state actually changes.
            ShowPoints();
            UpdateModeControls();
            _loading = false;
        }

        private void ShowPoints()
        {
            // Rows follow the model's order, so a list index is also the sensor index used when
            // selecting and removing points.
            listView_points.BeginUpdate();
            listView_points.Items.Clear();
            foreach (var point in _sensor.GetInterpolationValues())
            {
                // Linear scaling of the 0-255 reading to 0-5 V, e.g. raw 128 gives 128*5/255 ≈
                // 2.51 V.
                double voltage = point.RawVoltage * MAX_VOLTAGE / 255.0;
                listView_points.Items.Add(new ListViewItem(new[]
                {
                    point.RawVoltage.ToString(),
                    voltage.ToString("0.00"),
                    point.Value.ToString("0.###")
                }));
            }
            listView_points.EndUpdate();
        }

        private void UpdateModeControls()
        {
            groupBox_function.Enabled = checkBox_useFunction.Checked;
            groupBox_curve.Enabled = !checkBox_useFunction.Checked;
        }

        private void SetEdited()
        {
            // Edits are only flagged outside ShowSensor's loading window.
            if (!_loading) _sensorFileHandler.SetEdited();
        }

        private bool AskSaveChanges()
        {
            // Validate commits pending input in the focused control, such as typed text not yet
            // accepted by a NumericUpDown, so the edit flag is current before it is checked.
            Validate();
            if (!_sensorFileHandler.IsEdited()) return true;

            DialogResult result = MessageBox.Show(
                $"Save sensor \"{_sensorFileHandler.GetFilename()}\"?",
                "Save",
                MessageBoxButtons.YesNoCancel);

            // Returning true lets the caller go on: "No" discards changes, "Yes" proceeds only if
            // the save reports success, and "Cancel" stops the action.
            switch (result)
            {
                case DialogResult.Cancel:
                    return false;
                case DialogResult.Yes:
                    return _sensorFileHandler.SaveSensor(_sensor);
                default:
                    return true;
            }
        }

        private void Field_Changed(object sender, EventArgs e)
        {
            // Runs even while loading, so the enabled group tracks the check box at once.
            UpdateModeControls();
            if (_loading) return;

            // Every field is copied from its control on any change, whichever control raised it,
            // so the sender is ignored; decimal places fit a byte because the control is limited
            // to 0-4.
            _sensor.SetName(textBox_name.Text);
            _sensor.SetManufacturer(textBox_manufacturer.Text);
            _sensor.SetPartNumber(textBox_partNumber.Text);
            _sensor.SetUnit(textBox_unit.Text);
            _sensor.SetDecimalPlaces((byte)numericUpDown_decimalPlaces.Value);
            _sensor.UseFunction(checkBox_useFunction.Checked);
            _sensor.SetFunctionCoeffs(
                (double)numericUpDown_coeffA.Value,
                (double)numericUpDown_coeffB.Value,
                (double)numericUpDown_coeffC.Value,
                (double)numericUpDown_coeffD.Value,
                (double)numericUpDown_coeffE.Value,
                (double)numericUpDown_coeffF.Value);
            SetEdited();
        }

        private void ListView_points_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event also fires when the selection is cleared; MultiSelect is off, so index 0
            // is the only selection.
            if (listView_points.SelectedIndices.Count == 0) return;

            var point = _sensor.GetInterpolationValueAt(listView_points.SelectedIndices[0]);
            if (point == null) return;

            numericUpDown_raw.Value = point.RawVoltage;
            // Value goes through ToDecimal because a stored double can lie outside the control's
            // ±1e9 range.
            numericUpDown_pointValue.Value = ToDecimal(point.Value, numericUpDown_pointValue);
        }

        private void Button_setPoint_Click(object sender, EventArgs e)
        {
            // The list is rebuilt from the model rather than patched, so its rows and indices
            // match whatever the sensor now holds.
            _sensor.SetInterpolationValue((byte)numericUpDown_raw.Value, (double)numericUpDown_pointValue.Value);
            ShowPoints();
            SetEdited();
        }

        private void Button_removePoint_Click(object sender, EventArgs e)
        {
            if (listView_points.SelectedIndices.Count == 0) return;

            // Refreshed and flagged only when the model reports that a point was removed.
            if (_sensor.RemoveInterpolationValueAt(listView_points.SelectedIndices[0]))
            {
                ShowPoints();
                SetEdited();
            }
        }

        private void ToolStripMenuItem_new_Click(object sender, EventArgs e)
        {
            if (!AskSaveChanges()) return;

            // The handler is reset before the model is replaced, and ShowSensor then reloads the
            // controls without marking the new sensor edited.
            _sensorFileHandler.NewSensor();
            _sensor = CreateSensor();
            ShowSensor();
        }

        private void ToolStripMenuItem_open_Click(object sender, EventArgs e)
        {
            if (!AskSaveChanges()) return;

            Sensor sensor = _sensorFileHandler.OpenSensor();
            // A null result leaves the current sensor and its edit state untouched.
            if (sensor == null) return;

            _sensor = sensor;
            ShowSensor();
        }

        private void ToolStripMenuItem_save_Click(object sender, EventArgs e)
        {
            // Commits any pending control input into the model before writing.
            Validate();
            _sensorFileHandler.SaveSensor(_sensor);
        }

        private void ToolStripMenuItem_saveAs_Click(object sender, EventArgs e)
        {
            Validate();
            _sensorFileHandler.SaveSensorAs(_sensor);
        }

        private void SensorEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is blocked when the user picks Cancel or the requested save does not
            // succeed.
            if (!AskSaveChanges()) e.Cancel = true;
        }

        #endregion
    }
}
