/*
 * The constructor picks one of two modes. List mode fills the list box and closes on a click.
 * Stepper mode shows a panel with minus, plus and OK. showPanel makes the chosen control visible
 * and sizes the form around it. The caller reads SelectedIndex, ListValue or Value after closing.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Mivatix.Common;

namespace ObroRix.Forms
{
    /// <summary>
    /// Modal keypad that picks one of a list of values, or steps a number between a minimum and a
    /// maximum. Closing without a choice keeps the value it was opened with.
    /// </summary>
    public partial class frmNumeric : Form
    {
        private readonly string[] items;
        private readonly float min, max, step;
        private readonly int decimals;
        private readonly string unit;

        public frmNumeric(string[] items, int index, string unit)
        {
            InitializeComponent();
            this.items = items;
            this.unit = unit;
            // Set in advance so that closing without a click keeps the opening index. An index of
            // -1 makes ListValue null.
            SelectedIndex = index;
            foreach (string item in items)
                lstItems.Items.Add(string.IsNullOrEmpty(unit) ? item : item + " " + unit);
            lstItems.SelectedIndex = index;
            lstItems.Click += lstItems_Click;
            showPanel(lstItems);
        }

        public frmNumeric(float value, float min, float max, int decimals, string unit)
        {
            InitializeComponent();
            this.min = min;
            this.max = max;
            this.decimals = decimals;
            this.unit = unit;
            // One unit of the last decimal shown: 2 decimals give a step of 0.01, and 0 decimals
            // give 1.
            step = (float)Math.Pow(10, -decimals);
            // The starting value isn't clamped; it only comes into range at the first step.
            Value = value;
            showValue();
            showPanel(pnlValue);
        }

        public int SelectedIndex { get; private set; }
        public string ListValue { get { return SelectedIndex < 0 ? null : items[SelectedIndex]; } }
        public float Value { get; private set; }

        public InterfaceTheme Theme
        {
            set
            {
                BackColor = value == InterfaceTheme.Blue ? Color.SteelBlue : value == InterfaceTheme.Red ? Color.Red :
                    value == InterfaceTheme.Green ? Color.Green : Color.Orange;
            }
        }

        private void lstItems_Click(object sender, EventArgs e)
        {
            if (lstItems.SelectedIndex < 0) return;
            SelectedIndex = lstItems.SelectedIndex;
            Close();
        }

        private void btnStep_Click(object sender, EventArgs e)
        {
            // Each step is clamped to min..max. For example, with max 1 and a step of 0.1, plus
            // from 0.95 gives 1.05, which becomes 1.
            Value = Math.Max(min, Math.Min(max, Value + (sender == btnPlus ? step : -step)));
            showValue();
        }

        private void showValue()
        {
            lblValue.Text = Value.ToString("F" + decimals, CultureInfo.CurrentCulture) + (string.IsNullOrEmpty(unit) ? "" : " " + unit);
        }

        private void showPanel(Control c)
        {
            c.Visible = true;
            // The 16 pixels add the 8-pixel left offset plus an 8-pixel right margin, so the
            // 240×300 list gives a 256×316 form.
            ClientSize = new Size(c.Width + 16, c.Height + 16);
        }
    }
}
