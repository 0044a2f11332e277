using System.Drawing;
using System.Windows.Forms;

namespace ObroRix.Forms
{
    partial class frmColorPicker
    {
        private static readonly Color[] palette =
        {
            Color.Red, Color.OrangeRed, Color.Orange, Color.Gold, Color.Yellow, Color.YellowGreen,
            Color.LimeGreen, Color.ForestGreen, Color.Cyan, Color.DodgerBlue, Color.Blue, Color.Navy,
            Color.Magenta, Color.Purple, Color.Brown, Color.White, Color.Gray, Color.Black
        };

        private void InitializeComponent()
        {
            for (int i = 0; i < palette.Length; i++)
            {
                Button b = new Button { Location = new Point(8 + (i % 6) * 64, 8 + (i / 6) * 64), Size = new Size(56, 56), BackColor = palette[i], FlatStyle = FlatStyle.Flat, UseVisualStyleBackColor = false };
                b.Click += new System.EventHandler(this.btnColor_Click);
                this.Controls.Add(b);
            }
            this.ClientSize = new Size(8 + 6 * 64, 8 + 3 * 64);
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.Name = "frmColorPicker";
        }
    }
}
