using System.Drawing;
using System.Windows.Forms;

namespace ObroRix.UserControls
{
    partial class ucCreateOperation
    {
        private void InitializeComponent()
        {
            Font font = new Font("Arial", 11.25F, FontStyle.Bold);
            this.pnlCreateOperation = new Panel { Location = new Point(0, 0), Size = new Size(600, 200), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            this.lblField = new Label { Location = new Point(24, 40), Size = new Size(150, 24), Font = font };
            this.lstFields = new ListBox { Location = new Point(180, 36), Size = new Size(260, 80), Font = font };
            this.lblName = new Label { Location = new Point(24, 128), Size = new Size(150, 24), Font = font };
            this.txtName = new TextBox { Location = new Point(180, 124), Size = new Size(260, 26), Font = font, ReadOnly = true, BackColor = Color.White };
            this.lblWidth = new Label { Location = new Point(24, 164), Size = new Size(150, 24), Font = font };
            this.txtWidth = new TextBox { Location = new Point(180, 160), Size = new Size(120, 26), Font = font, ReadOnly = true, BackColor = Color.White };
            this.pnlCreateOperation.Paint += new PaintEventHandler(this.pnlCreateOperation_Paint);
            this.txtName.MouseDown += new MouseEventHandler(this.txtName_MouseDown);
            this.txtWidth.MouseDown += new MouseEventHandler(this.txtWidth_MouseDown);
            this.pnlCreateOperation.Controls.AddRange(new Control[] { this.lblField, this.lstFields, this.lblName, this.txtName, this.lblWidth, this.txtWidth });
            this.Controls.Add(this.pnlCreateOperation);
            this.Name = "ucCreateOperation";
            this.Size = new Size(600, 200);
        }

        internal Panel pnlCreateOperation;
        internal Label lblField;
        internal ListBox lstFields;
        internal Label lblName;
        internal TextBox txtName;
        internal Label lblWidth;
        internal TextBox txtWidth;
    }
}
