namespace ObroRix.Configurator.Forms
{
    partial class frmDBaseTable
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lsvDBaseTable = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // lsvDBaseTable
            // 
            this.lsvDBaseTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsvDBaseTable.Location = new System.Drawing.Point(0, 0);
            this.lsvDBaseTable.Name = "lsvDBaseTable";
            this.lsvDBaseTable.Size = new System.Drawing.Size(456, 317);
            this.lsvDBaseTable.TabIndex = 0;
            this.lsvDBaseTable.UseCompatibleStateImageBehavior = false;
            this.lsvDBaseTable.View = System.Windows.Forms.View.Details;
            // 
            // frmDBaseTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(456, 317);
            this.Controls.Add(this.lsvDBaseTable);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDBaseTable";
            this.Text = "dBase Table";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lsvDBaseTable;
    }
}
