using System.Drawing;
using System.Windows.Forms;

namespace ObroRix.UserControls
{
    partial class ucCreateField
    {
        private void InitializeComponent()
        {
            Font font = new Font("Arial", 11.25F, FontStyle.Bold);
            this.pnlCreateField = new Panel { Location = new Point(0, 0), Size = new Size(600, 152), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            this.lblName = new Label { Location = new Point(24, 44), Size = new Size(150, 24), Font = font };
            this.txtName = new TextBox { Location = new Point(180, 40), Size = new Size(260, 26), Font = font, ReadOnly = true, BackColor = Color.White };
            this.btnA = new Button { Location = new Point(180, 80), Size = new Size(61, 61), Text = "A", Font = font, BackColor = Color.Maroon, ForeColor = Color.White, UseVisualStyleBackColor = false };
            this.btnB = new Button { Location = new Point(250, 80), Size = new Size(61, 61), Text = "B", Font = font, BackColor = Color.DimGray, ForeColor = Color.White, UseVisualStyleBackColor = false };
            this.lblLength = new Label { Location = new Point(330, 100), Size = new Size(100, 24), Font = font };
            this.lblLengthValue = new Label { Location = new Point(430, 100), Size = new Size(120, 24), Font = font };
            this.pnlCreateField.Paint += new PaintEventHandler(this.pnlCreateField_Paint);
            this.txtName.MouseDown += new MouseEventHandler(this.txtName_MouseDown);
            this.btnA.Click += new System.EventHandler(this.btnA_Click);
            this.btnB.Click += new System.EventHandler(this.btnB_Click);
            this.pnlCreateField.Controls.AddRange(new Control[] { this.lblName, this.txtName, this.btnA, this.btnB, this.lblLength, this.lblLengthValue });
            this.Controls.Add(this.pnlCreateField);
            this.Name = "ucCreateField";
            this.Size = new Size(600, 152);
        }

        internal Panel pnlCreateField;
        internal Label lblName;
        internal TextBox txtName;
        internal Button btnA;
        internal Button btnB;
        internal Label lblLength;
        internal Label lblLengthValue;
    }
}
