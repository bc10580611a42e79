/*
 * A modal dialog that edits one numeric value within a range and leaves the result in editedValue
 * after OK. The constructor sets the NumericUpDown's bounds, its precision (two decimals or none)
 * and its step, then rounds the start value and clamps it into range. OK rounds and clamps again
 * before storing; Cancel leaves editedValue at the start value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MapInterface
{
    public class CellValueEditor : Form
    {

        #region DECLARATIONS

        /// <summary>
        /// Holds the unrounded start value until OK is pressed; the caller reads it after the
        /// dialog closes.
        /// </summary>
        public double editedValue;

        private readonly int _decimalPlaces;

        private NumericUpDown numericUpDown_value;
        private Label label_unit;
        private Button button_ok;
        private Button button_cancel;
        private IContainer components = null;

        #endregion

        #region FORM STUFF

        public CellValueEditor(double startValue, int minValue, int maxValue, bool allowDecimals, string title, string unit = null)
        {
            InitializeComponent();

            editedValue = startValue;
            _decimalPlaces = allowDecimals ? 2 : 0;

            // Min and Max let callers pass the bounds in either order; for example (100, 0) gives
            // Minimum 0 and Maximum 100.
            numericUpDown_value.Minimum = Math.Min(minValue, maxValue);
            numericUpDown_value.Maximum = Math.Max(minValue, maxValue);
            numericUpDown_value.DecimalPlaces = _decimalPlaces;
            numericUpDown_value.Increment = allowDecimals ? 0.01m : 1m;
            // NumericUpDown rejects values outside Minimum..Maximum, hence Limit. With decimals,
            // 12.345 becomes 12.35; with a maximum of 100, a start of 150 becomes 100.
            numericUpDown_value.Value = Limit(Math.Round((decimal)startValue, _decimalPlaces, MidpointRounding.AwayFromZero));

            if (!string.IsNullOrEmpty(unit))
            {
                // Narrowing the box makes room for the unit label anchored to its right.
                numericUpDown_value.Width = 110;
                label_unit.Text = unit;
                label_unit.Visible = true;
            }

            Text = title;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.numericUpDown_value = new NumericUpDown();
            this.label_unit = new Label();
            this.button_ok = new Button();
            this.button_cancel = new Button();
            ((ISupportInitialize)this.numericUpDown_value).BeginInit();
            this.SuspendLayout();
            this.numericUpDown_value.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.numericUpDown_value.Location = new Point(12, 12);
            this.numericUpDown_value.Name = "numericUpDown_value";
            this.numericUpDown_value.Size = new Size(152, 20);
            this.numericUpDown_value.TabIndex = 0;
            this.label_unit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label_unit.AutoSize = true;
            this.label_unit.Location = new Point(128, 15);
            this.label_unit.Name = "label_unit";
            this.label_unit.Size = new Size(30, 13);
            this.label_unit.TabIndex = 3;
            this.label_unit.Text = "[unit]";
            this.label_unit.Visible = false;
            this.button_ok.Location = new Point(12, 41);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new Size(65, 23);
            this.button_ok.TabIndex = 1;
            this.button_ok.Text = "OK";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new EventHandler(this.Button_ok_Click);
            this.button_cancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button_cancel.DialogResult = DialogResult.Cancel;
            this.button_cancel.Location = new Point(99, 41);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new Size(65, 23);
            this.button_cancel.TabIndex = 2;
            this.button_cancel.Text = "Cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.AcceptButton = this.button_ok;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new Size(176, 76);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.label_unit);
            this.Controls.Add(this.numericUpDown_value);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CellValueEditor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Value";
            this.Shown += new EventHandler(this.CellValueEditor_Shown);
            ((ISupportInitialize)this.numericUpDown_value).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Form methods

        private decimal Limit(decimal value)
        {
            if (value < numericUpDown_value.Minimum) return numericUpDown_value.Minimum;
            if (value > numericUpDown_value.Maximum) return numericUpDown_value.Maximum;
            return value;
        }

        private void CellValueEditor_Shown(object sender, EventArgs e)
        {
            numericUpDown_value.Focus();
            numericUpDown_value.Select(0, numericUpDown_value.Text.Length);
        }

        private void Button_ok_Click(object sender, EventArgs e)
        {
            // Rounding and limiting again keeps the stored result at the shown precision and
            // inside the range, e.g. 3.456 becomes 3.46.
            decimal value = Math.Round(numericUpDown_value.Value, _decimalPlaces, MidpointRounding.AwayFromZero);
            editedValue = (double)Limit(value);
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion
    }
}
