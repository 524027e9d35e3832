/*
 * Shows a small dialog in which the user types a nominal capacity in the currently chosen capacity
 * unit. OK converts the value to m3/day through Localization.setCapacityValue and writes it to the
 * MainForm given to the constructor. Cancel, Escape or the close box leave that value unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Calrilio.ESP.Calculator.Properties;

namespace Calrilio.ESP.Calculator
{
    /// <summary>
    /// Sets the capacity that the chart takes as nominal (MainForm.QAdjusted, m3/day).
    /// </summary>
    public class SetCapacityForm : Form
    {
        private MainForm mainForm;
        private Label labelCapacity = new Label();
        private Button buttonOk = new Button();
        private Button buttonCancel = new Button();
        /// <summary>
        /// Holds the value in the display unit, so a value preset from MainForm.QAdjusted first has
        /// to go through Localization.getCapacityValue.
        /// </summary>
        public NumericUpDown NumericUpDownCapacity = new NumericUpDown();

        public SetCapacityForm(MainForm mainForm)
        {
            this.mainForm = mainForm;
            bool english = Settings.Default.Locale == "en-US";

            this.labelCapacity.Text = (english ? "Nominal capacity, " : "Номинальная подача, ") + Localization.getCapacityUnit();
            this.labelCapacity.Location = new Point(12, 15);
            this.labelCapacity.Size = new Size(200, 20);
            // Minimum stays at the NumericUpDown default of 0, so a negative capacity cannot be
            // entered.
            this.NumericUpDownCapacity.Maximum = 10000000;
            this.NumericUpDownCapacity.Location = new Point(215, 12);
            this.NumericUpDownCapacity.Size = new Size(100, 20);
            this.buttonOk.Text = "OK";
            this.buttonOk.Location = new Point(159, 45);
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            this.buttonCancel.Text = english ? "Cancel" : "Отмена";
            this.buttonCancel.Location = new Point(240, 45);
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);

            this.Text = english ? "Set nominal capacity" : "Номинальная подача";
            this.ClientSize = new Size(327, 80);
            this.Controls.AddRange(new Control[] { this.labelCapacity, this.NumericUpDownCapacity, this.buttonOk, this.buttonCancel });
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Example in bpd: 1000 entered becomes 1000 / 6.28981 ≈ 158.99 m3/day. Close leaves
            // DialogResult unset, so a ShowDialog caller sees Cancel here too; the outcome shows
            // only in MainForm.QAdjusted.
            mainForm.QAdjusted = Localization.setCapacityValue((double)NumericUpDownCapacity.Value);
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
