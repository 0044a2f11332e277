using System.Drawing;
using System.Windows.Forms;

namespace ObroRix.Forms
{
    partial class frmNumeric
    {
        private void InitializeComponent()
        {
            Font big = new Font("Arial", 14.25F, FontStyle.Bold);
            this.lstItems = new ListBox { Location = new Point(8, 8), Size = new Size(240, 300), Font = big, ItemHeight = 32, DrawMode = DrawMode.Normal, Visible = false };
            this.pnlValue = new Panel { Location = new Point(8, 8), Size = new Size(340, 72), BackColor = Color.SeaShell, Visible = false };
            this.btnMinus = new Button { Location = new Point(8, 8), Size = new Size(56, 56), Text = "-", Font = big, BackColor = Color.Maroon, ForeColor = Color.White, UseVisualStyleBackColor = false };
            this.lblValue = new Label { Location = new Point(70, 8), Size = new Size(130, 56), Font = big, TextAlign = ContentAlignment.MiddleCenter };
            this.btnPlus = new Button { Location = new Point(206, 8), Size = new Size(56, 56), Text = "+", Font = big, BackColor = Color.Maroon, ForeColor = Color.White, UseVisualStyleBackColor = false };
            this.btnOk = new Button { Location = new Point(276, 8), Size = new Size(56, 56), Text = "OK", Font = big, BackColor = Color.Green, ForeColor = Color.White, UseVisualStyleBackColor = false, DialogResult = DialogResult.OK };
            this.btnMinus.Click += new System.EventHandler(this.btnStep_Click);
            this.btnPlus.Click += new System.EventHandler(this.btnStep_Click);
            this.pnlValue.Controls.AddRange(new Control[] { this.btnMinus, this.lblValue, this.btnPlus, this.btnOk });
            this.Controls.Add(this.lstItems);
            this.Controls.Add(this.pnlValue);
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.AcceptButton = this.btnOk;
            this.Name = "frmNumeric";
        }

        private ListBox lstItems;
        private Panel pnlValue;
        private Button btnMinus;
        private Label lblValue;
        private Button btnPlus;
        private Button btnOk;
    }
}
