namespace ObroRix.UserControls
{
  partial class ucPoint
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

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      this.pnlPoint = new System.Windows.Forms.Panel();
      this.pnlTab = new System.Windows.Forms.Panel();
      this.pnlTab1 = new System.Windows.Forms.Panel();
      this.dgvPOI = new System.Windows.Forms.DataGridView();
      this.pctColor = new System.Windows.Forms.PictureBox();
      this.pctInfo = new System.Windows.Forms.PictureBox();
      this.lblComment = new System.Windows.Forms.Label();
      this.btnUp = new System.Windows.Forms.Button();
      this.btnMoveUp = new System.Windows.Forms.Button();
      this.pctFlag = new System.Windows.Forms.PictureBox();
      this.btnMoveDown = new System.Windows.Forms.Button();
      this.btnMoveRight = new System.Windows.Forms.Button();
      this.btnDown = new System.Windows.Forms.Button();
      this.btnMoveLeft = new System.Windows.Forms.Button();
      this.btnDelete = new System.Windows.Forms.Button();
      this.btnAdd = new System.Windows.Forms.Button();
      this.btnEdit = new System.Windows.Forms.Button();
      this.pnlTab2 = new System.Windows.Forms.Panel();
      this.txtWarningDistance = new System.Windows.Forms.TextBox();
      this.label36 = new System.Windows.Forms.Label();
      this.btnPoiBeep = new System.Windows.Forms.Button();
      this.btnTab2 = new System.Windows.Forms.Button();
      this.btnTab1 = new System.Windows.Forms.Button();
      this.tmrRefresh = new System.Windows.Forms.Timer(this.components);
      this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
      this.pnlPoint.SuspendLayout();
      this.pnlTab.SuspendLayout();
      this.pnlTab1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvPOI)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pctColor)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pctInfo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pctFlag)).BeginInit();
      this.pnlTab2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
      this.SuspendLayout();
      // 
      // pnlPoint
      // 
      this.pnlPoint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlPoint.BackColor = System.Drawing.SystemColors.Control;
      this.pnlPoint.Controls.Add(this.pnlTab);
      this.pnlPoint.Controls.Add(this.btnTab2);
      this.pnlPoint.Controls.Add(this.btnTab1);
      this.pnlPoint.Location = new System.Drawing.Point(0, 0);
      this.pnlPoint.Name = "pnlPoint";
      this.pnlPoint.Size = new System.Drawing.Size(600, 780);
      this.pnlPoint.TabIndex = 64;
      this.pnlPoint.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlPoint_Paint);
      // 
      // pnlTab
      // 
      this.pnlTab.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlTab.BackColor = System.Drawing.SystemColors.ControlDark;
      this.pnlTab.Controls.Add(this.pnlTab1);
      this.pnlTab.Controls.Add(this.pnlTab2);
      this.pnlTab.Location = new System.Drawing.Point(15, 64);
      this.pnlTab.Name = "pnlTab";
      this.pnlTab.Size = new System.Drawing.Size(570, 523);
      this.pnlTab.TabIndex = 86;
      this.pnlTab.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTab_Paint);
      // 
      // pnlTab1
      // 
      this.pnlTab1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlTab1.BackColor = System.Drawing.Color.Transparent;
      this.pnlTab1.Controls.Add(this.dgvPOI);
      this.pnlTab1.Controls.Add(this.pctColor);
      this.pnlTab1.Controls.Add(this.pctInfo);
      this.pnlTab1.Controls.Add(this.lblComment);
      this.pnlTab1.Controls.Add(this.btnUp);
      this.pnlTab1.Controls.Add(this.btnMoveUp);
      this.pnlTab1.Controls.Add(this.pctFlag);
      this.pnlTab1.Controls.Add(this.btnMoveDown);
      this.pnlTab1.Controls.Add(this.btnMoveRight);
      this.pnlTab1.Controls.Add(this.btnDown);
      this.pnlTab1.Controls.Add(this.btnMoveLeft);
      this.pnlTab1.Controls.Add(this.btnDelete);
      this.pnlTab1.Controls.Add(this.btnAdd);
      this.pnlTab1.Controls.Add(this.btnEdit);
      this.pnlTab1.Location = new System.Drawing.Point(0, 11);
      this.pnlTab1.Name = "pnlTab1";
      this.pnlTab1.Size = new System.Drawing.Size(570, 233);
      this.pnlTab1.TabIndex = 0;
      // 
      // dgvPOI
      // 
      this.dgvPOI.AllowUserToAddRows = false;
      this.dgvPOI.AllowUserToDeleteRows = false;
      this.dgvPOI.AllowUserToResizeColumns = false;
      this.dgvPOI.AllowUserToResizeRows = false;
      this.dgvPOI.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvPOI.ColumnHeadersVisible = false;
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.dgvPOI.DefaultCellStyle = dataGridViewCellStyle1;
      this.dgvPOI.Location = new System.Drawing.Point(11, 28);
      this.dgvPOI.MultiSelect = false;
      this.dgvPOI.Name = "dgvPOI";
      this.dgvPOI.ReadOnly = true;
      this.dgvPOI.RowHeadersVisible = false;
      this.dgvPOI.RowTemplate.ReadOnly = true;
      this.dgvPOI.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgvPOI.Size = new System.Drawing.Size(227, 155);
      this.dgvPOI.TabIndex = 86;
      this.dgvPOI.SelectionChanged += new System.EventHandler(this.dgvPOI_SelectionChanged);
      // 
      // pctColor
      // 
      this.pctColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pctColor.Location = new System.Drawing.Point(49, 195);
      this.pctColor.Name = "pctColor";
      this.pctColor.Size = new System.Drawing.Size(16, 16);
      this.pctColor.TabIndex = 85;
      this.pctColor.TabStop = false;
      // 
      // pctInfo
      // 
      this.pctInfo.Location = new System.Drawing.Point(11, 187);
      this.pctInfo.Name = "pctInfo";
      this.pctInfo.Size = new System.Drawing.Size(32, 32);
      this.pctInfo.TabIndex = 85;
      this.pctInfo.TabStop = false;
      // 
      // lblComment
      // 
      this.lblComment.AutoEllipsis = true;
      this.lblComment.BackColor = System.Drawing.Color.Transparent;
      this.lblComment.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblComment.ForeColor = System.Drawing.Color.Black;
      this.lblComment.Location = new System.Drawing.Point(71, 187);
      this.lblComment.Name = "lblComment";
      this.lblComment.Size = new System.Drawing.Size(298, 32);
      this.lblComment.TabIndex = 84;
      this.lblComment.Text = "-";
      this.lblComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // btnUp
      // 
      this.btnUp.BackColor = System.Drawing.Color.Maroon;
      this.btnUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnUp.ForeColor = System.Drawing.Color.White;
      this.btnUp.Location = new System.Drawing.Point(244, 28);
      this.btnUp.Name = "btnUp";
      this.btnUp.Size = new System.Drawing.Size(56, 48);
      this.btnUp.TabIndex = 80;
      this.btnUp.UseVisualStyleBackColor = false;
      this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
      // 
      // btnMoveUp
      // 
      this.btnMoveUp.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.btnMoveUp.BackColor = System.Drawing.Color.DimGray;
      this.btnMoveUp.Enabled = false;
      this.btnMoveUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnMoveUp.ForeColor = System.Drawing.Color.White;
      this.btnMoveUp.Location = new System.Drawing.Point(373, 28);
      this.btnMoveUp.Name = "btnMoveUp";
      this.btnMoveUp.Size = new System.Drawing.Size(48, 48);
      this.btnMoveUp.TabIndex = 80;
      this.btnMoveUp.UseVisualStyleBackColor = false;
      this.btnMoveUp.Visible = false;
      this.btnMoveUp.Click += new System.EventHandler(this.btnUp_Click);
      // 
      // pctFlag
      // 
      this.pctFlag.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.pctFlag.Location = new System.Drawing.Point(381, 89);
      this.pctFlag.Name = "pctFlag";
      this.pctFlag.Size = new System.Drawing.Size(32, 32);
      this.pctFlag.TabIndex = 83;
      this.pctFlag.TabStop = false;
      this.pctFlag.Visible = false;
      // 
      // btnMoveDown
      // 
      this.btnMoveDown.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.btnMoveDown.BackColor = System.Drawing.Color.DimGray;
      this.btnMoveDown.Enabled = false;
      this.btnMoveDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnMoveDown.ForeColor = System.Drawing.Color.White;
      this.btnMoveDown.Location = new System.Drawing.Point(373, 135);
      this.btnMoveDown.Name = "btnMoveDown";
      this.btnMoveDown.Size = new System.Drawing.Size(48, 48);
      this.btnMoveDown.TabIndex = 80;
      this.btnMoveDown.UseVisualStyleBackColor = false;
      this.btnMoveDown.Visible = false;
      this.btnMoveDown.Click += new System.EventHandler(this.btnUp_Click);
      // 
      // btnMoveRight
      // 
      this.btnMoveRight.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.btnMoveRight.BackColor = System.Drawing.Color.DimGray;
      this.btnMoveRight.Enabled = false;
      this.btnMoveRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnMoveRight.ForeColor = System.Drawing.Color.White;
      this.btnMoveRight.Location = new System.Drawing.Point(432, 81);
      this.btnMoveRight.Name = "btnMoveRight";
      this.btnMoveRight.Size = new System.Drawing.Size(48, 48);
      this.btnMoveRight.TabIndex = 80;
      this.btnMoveRight.UseVisualStyleBackColor = false;
      this.btnMoveRight.Visible = false;
      this.btnMoveRight.Click += new System.EventHandler(this.btnUp_Click);
      // 
      // btnDown
      // 
      this.btnDown.BackColor = System.Drawing.Color.Maroon;
      this.btnDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnDown.ForeColor = System.Drawing.Color.White;
      this.btnDown.Location = new System.Drawing.Point(244, 135);
      this.btnDown.Name = "btnDown";
      this.btnDown.Size = new System.Drawing.Size(56, 48);
      this.btnDown.TabIndex = 81;
      this.btnDown.UseVisualStyleBackColor = false;
      this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
      // 
      // btnMoveLeft
      // 
      this.btnMoveLeft.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.btnMoveLeft.BackColor = System.Drawing.Color.DimGray;
      this.btnMoveLeft.Enabled = false;
      this.btnMoveLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnMoveLeft.ForeColor = System.Drawing.Color.White;
      this.btnMoveLeft.Location = new System.Drawing.Point(316, 81);
      this.btnMoveLeft.Name = "btnMoveLeft";
      this.btnMoveLeft.Size = new System.Drawing.Size(48, 48);
      this.btnMoveLeft.TabIndex = 80;
      this.btnMoveLeft.UseVisualStyleBackColor = false;
      this.btnMoveLeft.Visible = false;
      this.btnMoveLeft.Click += new System.EventHandler(this.btnUp_Click);
      // 
      // btnDelete
      // 
      this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnDelete.BackColor = System.Drawing.Color.Maroon;
      this.btnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnDelete.ForeColor = System.Drawing.Color.White;
      this.btnDelete.Location = new System.Drawing.Point(503, 135);
      this.btnDelete.Name = "btnDelete";
      this.btnDelete.Size = new System.Drawing.Size(48, 48);
      this.btnDelete.TabIndex = 80;
      this.btnDelete.UseVisualStyleBackColor = false;
      this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
      // 
      // btnAdd
      // 
      this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnAdd.BackColor = System.Drawing.Color.Maroon;
      this.btnAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnAdd.ForeColor = System.Drawing.Color.White;
      this.btnAdd.Location = new System.Drawing.Point(503, 28);
      this.btnAdd.Name = "btnAdd";
      this.btnAdd.Size = new System.Drawing.Size(48, 48);
      this.btnAdd.TabIndex = 80;
      this.btnAdd.UseVisualStyleBackColor = false;
      this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
      // 
      // btnEdit
      // 
      this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnEdit.BackColor = System.Drawing.Color.Maroon;
      this.btnEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnEdit.ForeColor = System.Drawing.Color.White;
      this.btnEdit.Location = new System.Drawing.Point(503, 81);
      this.btnEdit.Name = "btnEdit";
      this.btnEdit.Size = new System.Drawing.Size(48, 48);
      this.btnEdit.TabIndex = 80;
      this.btnEdit.UseVisualStyleBackColor = false;
      this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
      // 
      // pnlTab2
      // 
      this.pnlTab2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlTab2.BackColor = System.Drawing.Color.Transparent;
      this.pnlTab2.Controls.Add(this.txtWarningDistance);
      this.pnlTab2.Controls.Add(this.label36);
      this.pnlTab2.Controls.Add(this.btnPoiBeep);
      this.pnlTab2.Location = new System.Drawing.Point(0, 304);
      this.pnlTab2.Name = "pnlTab2";
      this.pnlTab2.Size = new System.Drawing.Size(570, 155);
      this.pnlTab2.TabIndex = 85;
      // 
      // txtWarningDistance
      // 
      this.txtWarningDistance.BackColor = System.Drawing.SystemColors.Window;
      this.txtWarningDistance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtWarningDistance.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtWarningDistance.ForeColor = System.Drawing.SystemColors.WindowText;
      this.txtWarningDistance.Location = new System.Drawing.Point(164, 26);
      this.txtWarningDistance.Name = "txtWarningDistance";
      this.txtWarningDistance.ReadOnly = true;
      this.txtWarningDistance.Size = new System.Drawing.Size(81, 26);
      this.txtWarningDistance.TabIndex = 120;
      this.txtWarningDistance.Text = "0 m";
      this.txtWarningDistance.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.txtWarningDistance.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtWarningDistance_MouseDown);
      // 
      // label36
      // 
      this.label36.AutoEllipsis = true;
      this.label36.BackColor = System.Drawing.Color.Transparent;
      this.label36.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label36.ForeColor = System.Drawing.Color.Black;
      this.label36.Location = new System.Drawing.Point(20, 19);
      this.label36.Name = "label36";
      this.label36.Size = new System.Drawing.Size(138, 40);
      this.label36.TabIndex = 119;
      this.label36.Text = "Warning:";
      this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // btnPoiBeep
      // 
      this.btnPoiBeep.BackColor = System.Drawing.Color.Maroon;
      this.btnPoiBeep.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnPoiBeep.ForeColor = System.Drawing.Color.White;
      this.btnPoiBeep.Location = new System.Drawing.Point(266, 15);
      this.btnPoiBeep.Name = "btnPoiBeep";
      this.btnPoiBeep.Size = new System.Drawing.Size(48, 48);
      this.btnPoiBeep.TabIndex = 80;
      this.btnPoiBeep.UseVisualStyleBackColor = false;
      this.btnPoiBeep.Click += new System.EventHandler(this.btnPoiBeep_Click);
      // 
      // btnTab2
      // 
      this.btnTab2.BackColor = System.Drawing.SystemColors.ControlDark;
      this.btnTab2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnTab2.ForeColor = System.Drawing.SystemColors.ControlText;
      this.btnTab2.Location = new System.Drawing.Point(108, 24);
      this.btnTab2.Name = "btnTab2";
      this.btnTab2.Size = new System.Drawing.Size(67, 45);
      this.btnTab2.TabIndex = 85;
      this.btnTab2.UseVisualStyleBackColor = false;
      this.btnTab2.Click += new System.EventHandler(this.btnTab2_Click);
      // 
      // btnTab1
      // 
      this.btnTab1.BackColor = System.Drawing.SystemColors.ControlDark;
      this.btnTab1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnTab1.ForeColor = System.Drawing.SystemColors.ControlText;
      this.btnTab1.Location = new System.Drawing.Point(26, 24);
      this.btnTab1.Name = "btnTab1";
      this.btnTab1.Size = new System.Drawing.Size(67, 45);
      this.btnTab1.TabIndex = 84;
      this.btnTab1.UseVisualStyleBackColor = false;
      this.btnTab1.Click += new System.EventHandler(this.btnTab1_Click);
      // 
      // tmrRefresh
      // 
      this.tmrRefresh.Enabled = true;
      this.tmrRefresh.Interval = 500;
      this.tmrRefresh.Tick += new System.EventHandler(this.tmrRefresh_Tick);
      // 
      // ucPoint
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.pnlPoint);
      this.Name = "ucPoint";
      this.Size = new System.Drawing.Size(600, 798);
      this.Load += new System.EventHandler(this.ucPoint_Load);
      this.pnlPoint.ResumeLayout(false);
      this.pnlTab.ResumeLayout(false);
      this.pnlTab1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dgvPOI)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pctColor)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pctInfo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pctFlag)).EndInit();
      this.pnlTab2.ResumeLayout(false);
      this.pnlTab2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    internal System.Windows.Forms.Panel pnlPoint;
    internal System.Windows.Forms.Button btnDown;
    internal System.Windows.Forms.Button btnUp;
    internal System.Windows.Forms.Button btnDelete;
    internal System.Windows.Forms.Button btnEdit;
    internal System.Windows.Forms.Button btnAdd;
    private System.Windows.Forms.PictureBox pctFlag;
    internal System.Windows.Forms.Button btnMoveLeft;
    internal System.Windows.Forms.Button btnMoveRight;
    internal System.Windows.Forms.Button btnMoveDown;
    internal System.Windows.Forms.Button btnMoveUp;
    private System.Windows.Forms.Panel pnlTab;
    private System.Windows.Forms.Panel pnlTab1;
    private System.Windows.Forms.Panel pnlTab2;
    private System.Windows.Forms.Button btnTab2;
    private System.Windows.Forms.Button btnTab1;
    internal System.Windows.Forms.Label lblComment;
    private System.Windows.Forms.PictureBox pctInfo;
    private System.Windows.Forms.TextBox txtWarningDistance;
    internal System.Windows.Forms.Label label36;
    private System.Windows.Forms.DataGridView dgvPOI;
    private System.Windows.Forms.Timer tmrRefresh;
    private System.Windows.Forms.PictureBox pctColor;
    internal System.Windows.Forms.Button btnPoiBeep;
    private System.Windows.Forms.BindingSource bindingSource1;
  }
}
