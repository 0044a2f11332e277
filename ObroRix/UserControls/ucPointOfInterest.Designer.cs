using System.Drawing;
using System.Windows.Forms;

namespace ObroRix.UserControls
{
    partial class ucPointOfInterest
    {
        private void InitializeComponent()
        {
            Font font = new Font("Arial", 11.25F, FontStyle.Bold);
            this.lblName = new Label { Location = new Point(8, 16), Size = new Size(120, 24), Font = font };
            this.txtName = new TextBox { Location = new Point(136, 12), Size = new Size(256, 26), Font = font, ReadOnly = true, BackColor = Color.White };
            this.lblComment = new Label { Location = new Point(8, 56), Size = new Size(120, 24), Font = font };
            this.txtComment = new TextBox { Location = new Point(136, 52), Size = new Size(256, 26), Font = font, ReadOnly = true, BackColor = Color.White };
            this.lblColor = new Label { Location = new Point(8, 100), Size = new Size(120, 24), Font = font };
            this.btnColor = new Button { Location = new Point(136, 92), Size = new Size(48, 40), FlatStyle = FlatStyle.Flat, UseVisualStyleBackColor = false };
            this.txtName.MouseDown += new MouseEventHandler(this.txtName_MouseDown);
            this.txtComment.MouseDown += new MouseEventHandler(this.txtComment_MouseDown);
            this.btnColor.Click += new System.EventHandler(this.btnColor_Click);
            this.Controls.AddRange(new Control[] { this.lblName, this.txtName, this.lblComment, this.txtComment, this.lblColor, this.btnColor });
            this.Name = "ucPointOfInterest";
            this.Size = new Size(400, 140);
        }

        internal Label lblName;
        internal TextBox txtName;
        internal Label lblComment;
        internal TextBox txtComment;
        internal Label lblColor;
        internal Button btnColor;
    }
}
