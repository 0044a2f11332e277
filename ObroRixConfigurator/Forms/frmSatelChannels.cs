/*
 * Edits the Satel radio frequency list held in the controller's active system GPS radio settings.
 * On load it fills a drop-down with every 12.5 kHz step from 403 to 473 MHz and writes the current
 * frequencies into a text box, one per line. The add button appends the chosen drop-down value as
 * a new line. OK parses and checks every line, and assigns the list back to the settings and
 * closes only when all lines pass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Globalization;

namespace ObroRix.Configurator.Forms
{
    public class frmSatelChannels : Form
    {
        /// <summary> Application Controller </summary>
        private readonly Controller appController;

        private TextBox txtChannels;
        private Button btnSave;
        private Label label1;
        private ComboBox cmbFrequencies;
        private Button btnAdd;
        private IContainer components = null;

        public frmSatelChannels(Controller controller)
        {
            appController = controller;
            InitializeComponent();
        }

        private void frmSatelChannels_Load(object sender, EventArgs e)
        {
            // The channel spacing is 12.5kHz, and there are 5600 discretes between 403MHz and 473MHz.
            for (int i = 0; i <= 5600; i++)
            {
                // Entry i is 403 + i * 0.0125, so i = 0 gives 403.0000, i = 1 gives 403.0125 and i
                // = 5600 gives 473.0000; invariant culture keeps the period separator that
                // btnSave_Click parses back.
                cmbFrequencies.Items.Add(string.Format(CultureInfo.InvariantCulture, "{0:F4}", 403.0000 + i * (0.0125)));
            }
            // Without a selection the DropDownList text would be empty, and Add would append an
            // empty line.
            cmbFrequencies.SelectedIndex = 0;

            float[] frequencies = appController.orSettings.ActiveSystem.Gps.Radio.SatelFrequencies;
            StringBuilder txt = new StringBuilder("");
            for (int i = 0; i < frequencies.Length; i++)
            {
                txt.AppendLine(frequencies[i].ToString("F4", CultureInfo.InvariantCulture));
            }
            txtChannels.Text = txt.ToString();
            txtChannels.SelectionStart = txtChannels.Text.Length;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (txtChannels.Text.Length > 0)
            {
                // The separator goes in only when text already exists, so the first added value
                // does not start with a blank line.
                txtChannels.Text += "\r\n";
            }
            txtChannels.Text += cmbFrequencies.Text;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            char[] splitter = { '\r', '\n' };
            // Splitting on both '\r' and '\n' with RemoveEmptyEntries treats "\r\n" as one break
            // and drops blank lines; an empty box yields no lines, so an empty array is stored.
            string[] lines = txtChannels.Text.Split(splitter, StringSplitOptions.RemoveEmptyEntries);
            List<float> frequencies = new List<float>();
            // The loop keeps going after a bad line, so each bad line gets its own message box,
            // but any failure leaves the settings untouched.
            bool hadInvalidValues = false;

            for (int i = 0; i < lines.Length; i++)
            {
                try
                {
                    float val = float.Parse(lines[i], CultureInfo.InvariantCulture);
                    if (validateFrequency(val))
                        frequencies.Add(val);
                    else
                    {
                        hadInvalidValues = true;
                        string msg = string.Format("Invalid frequency: {0:F4} MHz\r\r\n", val);
                        msg += "Minimum: 403.0000 MHz\r\n";
                        msg += "Maximum: 473.0000 MHz\r\n";
                        msg += "Channel spacing: 12.5 kHz";
                        MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception)
                {
                    hadInvalidValues = true;
                    MessageBox.Show("Failed to parse: " + lines[i], "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            if (!hadInvalidValues)
            {
                // Stored in the order typed; duplicates are kept.
                appController.orSettings.ActiveSystem.Gps.Radio.SatelFrequencies = frequencies.ToArray();
                MessageBox.Show("All frequencies validated.\r\nDon't forget to press the save button!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
        }

        /// <summary>
        /// Validates if the supplied frequency is a valid frequency.
        /// </summary>
        /// <param name="frequency"> Value in MHz </param>
        /// <returns></returns>
        static bool validateFrequency(float frequency)
        {
            /*
             * The Satel package has the following frequencies:
             *   403 MHz  - 473 MHz
             * - The channel spacing is 12.5 kHz
             */
            int steps = (int)Math.Round((frequency - 403f) / 0.0125f, 0);
            // Only grid values pass. The input is rounded to the nearest step and rebuilt in
            // float arithmetic, and the rebuilt value must match the input to four decimals. For example,
            // 403.0125 gives steps = 1.
            float realFrequency = 403f + steps * 0.0125f;

            // Comparing four-decimal strings instead of floats tolerates float rounding; e.g.
            // 403.013 gives steps = round(1.04) = 1 and a rebuilt 403.0125, so "403.0130" differs
            // from "403.0125" and is rejected.
            if (frequency.ToString("F4", CultureInfo.InvariantCulture) != realFrequency.ToString("F4", CultureInfo.InvariantCulture)) // Must be multiple steps of the channel spacing..
                return false;
            // On-grid values outside the band fail here: 402.9 gives steps = -8, and 473.0125
            // gives 5601, which fails the next check.
            if (steps < 0)
                return false;
            if (steps > 5600)
                return false;
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// DropDownList limits the combo box to the generated grid values, so btnAdd_Click always
        /// appends a value that validateFrequency accepts.
        /// </summary>
        private void InitializeComponent()
        {
            txtChannels = new TextBox();
            btnSave = new Button();
            label1 = new Label();
            cmbFrequencies = new ComboBox();
            btnAdd = new Button();
            SuspendLayout();
            // 
            // txtChannels
            // 
            txtChannels.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtChannels.Location = new Point(12, 12);
            txtChannels.Multiline = true;
            txtChannels.Name = "txtChannels";
            txtChannels.ScrollBars = ScrollBars.Vertical;
            txtChannels.Size = new Size(299, 159);
            txtChannels.TabIndex = 0;
            // 
            // btnSave
            // 
            btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnSave.Location = new Point(260, 177);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(51, 23);
            btnSave.TabIndex = 2;
            btnSave.Text = "OK";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += new EventHandler(btnSave_Click);
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label1.AutoSize = true;
            label1.Location = new Point(21, 182);
            label1.Name = "label1";
            label1.Size = new Size(60, 13);
            label1.TabIndex = 3;
            label1.Text = "Frequency:";
            // 
            // cmbFrequencies
            // 
            cmbFrequencies.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cmbFrequencies.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbFrequencies.FormattingEnabled = true;
            cmbFrequencies.Location = new Point(88, 178);
            cmbFrequencies.Name = "cmbFrequencies";
            cmbFrequencies.Size = new Size(82, 21);
            cmbFrequencies.TabIndex = 4;
            // 
            // btnAdd
            // 
            btnAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnAdd.Image = ObroRix.Configurator.Properties.Resources.@add;
            btnAdd.Location = new Point(176, 177);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new Size(32, 23);
            btnAdd.TabIndex = 5;
            btnAdd.UseVisualStyleBackColor = true;
            btnAdd.Click += new EventHandler(btnAdd_Click);
            // 
            // frmSatelChannels
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(323, 212);
            Controls.Add(btnAdd);
            Controls.Add(cmbFrequencies);
            Controls.Add(label1);
            Controls.Add(btnSave);
            Controls.Add(txtChannels);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "frmSatelChannels";
            Text = "Satel Channel Table";
            Load += new EventHandler(frmSatelChannels_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
