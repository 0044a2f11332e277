namespace ObroRix.UserControls
{
    partial class ucLoadOperation
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.pnlChooseField = new System.Windows.Forms.Panel();
            this.lblFieldCreator = new System.Windows.Forms.Label();
            this.lblFieldDate = new System.Windows.Forms.Label();
            this.lblOrientation = new System.Windows.Forms.Label();
            this.lblLength = new System.Windows.Forms.Label();
            this.lblArea = new System.Windows.Forms.Label();
            this.lstFields = new System.Windows.Forms.ListView();
            this.btnFieldDown = new System.Windows.Forms.Button();
            this.btnFieldUp = new System.Windows.Forms.Button();
            this.btnContinueToStep2 = new System.Windows.Forms.Button();
            this.Label7 = new System.Windows.Forms.Label();
            this.Label8 = new System.Windows.Forms.Label();
            this.btnFieldSort = new System.Windows.Forms.Button();
            this.Label6 = new System.Windows.Forms.Label();
            this.lblFieldPath = new System.Windows.Forms.Label();
            this.pnlChooseOperation = new System.Windows.Forms.Panel();
            this.chkAutoRestoreOp = new System.Windows.Forms.CheckBox();
            this.label26 = new System.Windows.Forms.Label();
            this.lblSwathLimit = new System.Windows.Forms.Label();
            this.Label14 = new System.Windows.Forms.Label();
            this.lblOperationDate = new System.Windows.Forms.Label();
            this.lstOperations = new System.Windows.Forms.ListBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.btnOperationDown = new System.Windows.Forms.Button();
            this.btnOperationUp = new System.Windows.Forms.Button();
            this.btnReturnToStep1 = new System.Windows.Forms.Button();
            this.Label9 = new System.Windows.Forms.Label();
            this.Label10 = new System.Windows.Forms.Label();
            this.lblMachineWidth = new System.Windows.Forms.Label();
            this.lblSprayerWidth = new System.Windows.Forms.Label();
            this.btnOperationSort = new System.Windows.Forms.Button();
            this.Label13 = new System.Windows.Forms.Label();
            this.lblOffset = new System.Windows.Forms.Label();
            this.pnlChooseField.SuspendLayout();
            this.pnlChooseOperation.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlChooseField
            // 
            this.pnlChooseField.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlChooseField.Controls.Add(this.lblFieldCreator);
            this.pnlChooseField.Controls.Add(this.lblFieldDate);
            this.pnlChooseField.Controls.Add(this.lblOrientation);
            this.pnlChooseField.Controls.Add(this.lblLength);
            this.pnlChooseField.Controls.Add(this.lblArea);
            this.pnlChooseField.Controls.Add(this.lstFields);
            this.pnlChooseField.Controls.Add(this.btnFieldDown);
            this.pnlChooseField.Controls.Add(this.btnFieldUp);
            this.pnlChooseField.Controls.Add(this.btnContinueToStep2);
            this.pnlChooseField.Controls.Add(this.Label7);
            this.pnlChooseField.Controls.Add(this.Label8);
            this.pnlChooseField.Controls.Add(this.btnFieldSort);
            this.pnlChooseField.Controls.Add(this.Label6);
            this.pnlChooseField.Controls.Add(this.lblFieldPath);
            this.pnlChooseField.Location = new System.Drawing.Point(0, 0);
            this.pnlChooseField.Name = "pnlChooseField";
            this.pnlChooseField.Size = new System.Drawing.Size(600, 256);
            this.pnlChooseField.TabIndex = 65;
            this.pnlChooseField.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlChooseField_Paint);
            // 
            // lblFieldCreator
            // 
            this.lblFieldCreator.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblFieldCreator.AutoEllipsis = true;
            this.lblFieldCreator.BackColor = System.Drawing.SystemColors.Control;
            this.lblFieldCreator.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFieldCreator.ForeColor = System.Drawing.Color.Black;
            this.lblFieldCreator.Location = new System.Drawing.Point(174, 185);
            this.lblFieldCreator.Name = "lblFieldCreator";
            this.lblFieldCreator.Size = new System.Drawing.Size(322, 24);
            this.lblFieldCreator.TabIndex = 80;
            this.lblFieldCreator.Text = "-";
            this.lblFieldCreator.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFieldDate
            // 
            this.lblFieldDate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblFieldDate.AutoEllipsis = true;
            this.lblFieldDate.BackColor = System.Drawing.SystemColors.Control;
            this.lblFieldDate.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFieldDate.ForeColor = System.Drawing.Color.Black;
            this.lblFieldDate.Location = new System.Drawing.Point(174, 161);
            this.lblFieldDate.Name = "lblFieldDate";
            this.lblFieldDate.Size = new System.Drawing.Size(322, 24);
            this.lblFieldDate.TabIndex = 80;
            this.lblFieldDate.Text = "-";
            this.lblFieldDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOrientation
            // 
            this.lblOrientation.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblOrientation.BackColor = System.Drawing.SystemColors.Control;
            this.lblOrientation.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrientation.ForeColor = System.Drawing.Color.Black;
            this.lblOrientation.Location = new System.Drawing.Point(348, 129);
            this.lblOrientation.Name = "lblOrientation";
            this.lblOrientation.Size = new System.Drawing.Size(84, 24);
            this.lblOrientation.TabIndex = 80;
            this.lblOrientation.Text = "- °";
            this.lblOrientation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLength
            // 
            this.lblLength.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblLength.BackColor = System.Drawing.SystemColors.Control;
            this.lblLength.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLength.ForeColor = System.Drawing.Color.Black;
            this.lblLength.Location = new System.Drawing.Point(210, 129);
            this.lblLength.Name = "lblLength";
            this.lblLength.Size = new System.Drawing.Size(84, 24);
            this.lblLength.TabIndex = 80;
            this.lblLength.Text = "- m";
            this.lblLength.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblArea
            // 
            this.lblArea.BackColor = System.Drawing.SystemColors.Control;
            this.lblArea.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblArea.ForeColor = System.Drawing.Color.Black;
            this.lblArea.Location = new System.Drawing.Point(93, 129);
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new System.Drawing.Size(84, 24);
            this.lblArea.TabIndex = 80;
            this.lblArea.Text = "- ha";
            this.lblArea.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lstFields
            // 
            this.lstFields.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lstFields.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstFields.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstFields.Location = new System.Drawing.Point(96, 32);
            this.lstFields.MultiSelect = false;
            this.lstFields.Name = "lstFields";
            this.lstFields.Size = new System.Drawing.Size(336, 94);
            this.lstFields.TabIndex = 79;
            this.lstFields.TabStop = false;
            this.lstFields.UseCompatibleStateImageBehavior = false;
            this.lstFields.View = System.Windows.Forms.View.Details;
            this.lstFields.SelectedIndexChanged += new System.EventHandler(this.lstFields_SelectedIndexChanged);
            // 
            // btnFieldDown
            // 
            this.btnFieldDown.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnFieldDown.BackColor = System.Drawing.Color.Maroon;
            this.btnFieldDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFieldDown.ForeColor = System.Drawing.Color.White;
            this.btnFieldDown.Location = new System.Drawing.Point(440, 86);
            this.btnFieldDown.Name = "btnFieldDown";
            this.btnFieldDown.Size = new System.Drawing.Size(56, 40);
            this.btnFieldDown.TabIndex = 76;
            this.btnFieldDown.UseVisualStyleBackColor = false;
            this.btnFieldDown.Click += new System.EventHandler(this.btnFieldDown_Click);
            // 
            // btnFieldUp
            // 
            this.btnFieldUp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnFieldUp.BackColor = System.Drawing.Color.Maroon;
            this.btnFieldUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFieldUp.ForeColor = System.Drawing.Color.White;
            this.btnFieldUp.Location = new System.Drawing.Point(440, 30);
            this.btnFieldUp.Name = "btnFieldUp";
            this.btnFieldUp.Size = new System.Drawing.Size(56, 40);
            this.btnFieldUp.TabIndex = 76;
            this.btnFieldUp.UseVisualStyleBackColor = false;
            this.btnFieldUp.Click += new System.EventHandler(this.btnFieldUp_Click);
            // 
            // btnContinueToStep2
            // 
            this.btnContinueToStep2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnContinueToStep2.BackColor = System.Drawing.Color.Maroon;
            this.btnContinueToStep2.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnContinueToStep2.ForeColor = System.Drawing.Color.White;
            this.btnContinueToStep2.Location = new System.Drawing.Point(528, 48);
            this.btnContinueToStep2.Name = "btnContinueToStep2";
            this.btnContinueToStep2.Size = new System.Drawing.Size(48, 64);
            this.btnContinueToStep2.TabIndex = 77;
            this.btnContinueToStep2.UseVisualStyleBackColor = false;
            this.btnContinueToStep2.Click += new System.EventHandler(this.btnContinueToStep2_Click);
            // 
            // Label7
            // 
            this.Label7.AutoEllipsis = true;
            this.Label7.BackColor = System.Drawing.SystemColors.Control;
            this.Label7.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label7.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.Label7.Location = new System.Drawing.Point(27, 161);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(138, 24);
            this.Label7.TabIndex = 78;
            this.Label7.Text = "Aangemaakt op:";
            this.Label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label8
            // 
            this.Label8.AutoEllipsis = true;
            this.Label8.BackColor = System.Drawing.SystemColors.Control;
            this.Label8.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label8.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.Label8.Location = new System.Drawing.Point(27, 185);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(138, 24);
            this.Label8.TabIndex = 78;
            this.Label8.Text = "Aangemaakt door:";
            this.Label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnFieldSort
            // 
            this.btnFieldSort.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnFieldSort.BackColor = System.Drawing.Color.Maroon;
            this.btnFieldSort.Font = new System.Drawing.Font("Webdings", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btnFieldSort.ForeColor = System.Drawing.Color.White;
            this.btnFieldSort.Location = new System.Drawing.Point(528, 201);
            this.btnFieldSort.Name = "btnFieldSort";
            this.btnFieldSort.Size = new System.Drawing.Size(48, 40);
            this.btnFieldSort.TabIndex = 76;
            this.btnFieldSort.UseVisualStyleBackColor = false;
            this.btnFieldSort.Click += new System.EventHandler(this.btnFieldSort_Click);
            // 
            // Label6
            // 
            this.Label6.AutoEllipsis = true;
            this.Label6.BackColor = System.Drawing.SystemColors.Control;
            this.Label6.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label6.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.Label6.Location = new System.Drawing.Point(27, 209);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(138, 24);
            this.Label6.TabIndex = 78;
            this.Label6.Text = "Bestand:";
            this.Label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFieldPath
            // 
            this.lblFieldPath.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblFieldPath.AutoEllipsis = true;
            this.lblFieldPath.BackColor = System.Drawing.SystemColors.Control;
            this.lblFieldPath.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFieldPath.ForeColor = System.Drawing.Color.Black;
            this.lblFieldPath.Location = new System.Drawing.Point(174, 209);
            this.lblFieldPath.Name = "lblFieldPath";
            this.lblFieldPath.Size = new System.Drawing.Size(322, 24);
            this.lblFieldPath.TabIndex = 80;
            this.lblFieldPath.Text = "-";
            this.lblFieldPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlChooseOperation
            // 
            this.pnlChooseOperation.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlChooseOperation.Controls.Add(this.chkAutoRestoreOp);
            this.pnlChooseOperation.Controls.Add(this.label26);
            this.pnlChooseOperation.Controls.Add(this.lblSwathLimit);
            this.pnlChooseOperation.Controls.Add(this.Label14);
            this.pnlChooseOperation.Controls.Add(this.lblOperationDate);
            this.pnlChooseOperation.Controls.Add(this.lstOperations);
            this.pnlChooseOperation.Controls.Add(this.Label4);
            this.pnlChooseOperation.Controls.Add(this.btnOperationDown);
            this.pnlChooseOperation.Controls.Add(this.btnOperationUp);
            this.pnlChooseOperation.Controls.Add(this.btnReturnToStep1);
            this.pnlChooseOperation.Controls.Add(this.Label9);
            this.pnlChooseOperation.Controls.Add(this.Label10);
            this.pnlChooseOperation.Controls.Add(this.lblMachineWidth);
            this.pnlChooseOperation.Controls.Add(this.lblSprayerWidth);
            this.pnlChooseOperation.Controls.Add(this.btnOperationSort);
            this.pnlChooseOperation.Controls.Add(this.Label13);
            this.pnlChooseOperation.Controls.Add(this.lblOffset);
            this.pnlChooseOperation.Location = new System.Drawing.Point(0, 304);
            this.pnlChooseOperation.Name = "pnlChooseOperation";
            this.pnlChooseOperation.Size = new System.Drawing.Size(600, 256);
            this.pnlChooseOperation.TabIndex = 65;
            this.pnlChooseOperation.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlChooseOperation_Paint);
            // 
            // chkAutoRestoreOp
            // 
            this.chkAutoRestoreOp.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkAutoRestoreOp.BackColor = System.Drawing.Color.White;
            this.chkAutoRestoreOp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkAutoRestoreOp.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
            this.chkAutoRestoreOp.Location = new System.Drawing.Point(14, 212);
            this.chkAutoRestoreOp.Name = "chkAutoRestoreOp";
            this.chkAutoRestoreOp.Size = new System.Drawing.Size(30, 30);
            this.chkAutoRestoreOp.TabIndex = 118;
            this.chkAutoRestoreOp.UseVisualStyleBackColor = false;
            this.chkAutoRestoreOp.CheckedChanged += new System.EventHandler(this.chkAutoRestoreOp_CheckedChanged);
            // 
            // label26
            // 
            this.label26.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.label26.Location = new System.Drawing.Point(49, 206);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(473, 42);
            this.label26.TabIndex = 119;
            this.label26.Text = "Auto-load last operation at startup";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSwathLimit
            // 
            this.lblSwathLimit.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblSwathLimit.AutoEllipsis = true;
            this.lblSwathLimit.BackColor = System.Drawing.SystemColors.Control;
            this.lblSwathLimit.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSwathLimit.ForeColor = System.Drawing.Color.Black;
            this.lblSwathLimit.Location = new System.Drawing.Point(417, 177);
            this.lblSwathLimit.Name = "lblSwathLimit";
            this.lblSwathLimit.Size = new System.Drawing.Size(105, 24);
            this.lblSwathLimit.TabIndex = 82;
            this.lblSwathLimit.Text = "-";
            this.lblSwathLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label14
            // 
            this.Label14.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Label14.BackColor = System.Drawing.SystemColors.Control;
            this.Label14.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label14.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.Label14.Location = new System.Drawing.Point(291, 177);
            this.Label14.Name = "Label14";
            this.Label14.Size = new System.Drawing.Size(120, 24);
            this.Label14.TabIndex = 81;
            this.Label14.Text = "Werkgang limiet:";
            this.Label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOperationDate
            // 
            this.lblOperationDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblOperationDate.AutoEllipsis = true;
            this.lblOperationDate.BackColor = System.Drawing.SystemColors.Control;
            this.lblOperationDate.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOperationDate.ForeColor = System.Drawing.Color.Black;
            this.lblOperationDate.Location = new System.Drawing.Point(153, 129);
            this.lblOperationDate.Name = "lblOperationDate";
            this.lblOperationDate.Size = new System.Drawing.Size(280, 24);
            this.lblOperationDate.TabIndex = 80;
            this.lblOperationDate.Text = "-";
            this.lblOperationDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lstOperations
            // 
            this.lstOperations.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lstOperations.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstOperations.ItemHeight = 18;
            this.lstOperations.Location = new System.Drawing.Point(96, 32);
            this.lstOperations.Name = "lstOperations";
            this.lstOperations.Size = new System.Drawing.Size(336, 94);
            this.lstOperations.TabIndex = 79;
            this.lstOperations.TabStop = false;
            this.lstOperations.SelectedIndexChanged += new System.EventHandler(this.lstOperations_SelectedIndexChanged);
            // 
            // Label4
            // 
            this.Label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Label4.BackColor = System.Drawing.SystemColors.Control;
            this.Label4.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label4.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.Label4.Location = new System.Drawing.Point(27, 129);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(120, 24);
            this.Label4.TabIndex = 78;
            this.Label4.Text = "Aangemaakt op:";
            this.Label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnOperationDown
            // 
            this.btnOperationDown.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnOperationDown.BackColor = System.Drawing.Color.Maroon;
            this.btnOperationDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOperationDown.ForeColor = System.Drawing.Color.White;
            this.btnOperationDown.Location = new System.Drawing.Point(440, 86);
            this.btnOperationDown.Name = "btnOperationDown";
            this.btnOperationDown.Size = new System.Drawing.Size(56, 40);
            this.btnOperationDown.TabIndex = 76;
            this.btnOperationDown.UseVisualStyleBackColor = false;
            this.btnOperationDown.Click += new System.EventHandler(this.btnOperationDown_Click);
            // 
            // btnOperationUp
            // 
            this.btnOperationUp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnOperationUp.BackColor = System.Drawing.Color.Maroon;
            this.btnOperationUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOperationUp.ForeColor = System.Drawing.Color.White;
            this.btnOperationUp.Location = new System.Drawing.Point(440, 30);
            this.btnOperationUp.Name = "btnOperationUp";
            this.btnOperationUp.Size = new System.Drawing.Size(56, 40);
            this.btnOperationUp.TabIndex = 76;
            this.btnOperationUp.UseVisualStyleBackColor = false;
            this.btnOperationUp.Click += new System.EventHandler(this.btnOperationUp_Click);
            // 
            // btnReturnToStep1
            // 
            this.btnReturnToStep1.BackColor = System.Drawing.Color.Maroon;
            this.btnReturnToStep1.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReturnToStep1.ForeColor = System.Drawing.Color.White;
            this.btnReturnToStep1.Location = new System.Drawing.Point(24, 48);
            this.btnReturnToStep1.Name = "btnReturnToStep1";
            this.btnReturnToStep1.Size = new System.Drawing.Size(48, 64);
            this.btnReturnToStep1.TabIndex = 77;
            this.btnReturnToStep1.UseVisualStyleBackColor = false;
            this.btnReturnToStep1.Click += new System.EventHandler(this.btnReturnToStep1_Click);
            // 
            // Label9
            // 
            this.Label9.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Label9.BackColor = System.Drawing.SystemColors.Control;
            this.Label9.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label9.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.Label9.Location = new System.Drawing.Point(27, 153);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(120, 24);
            this.Label9.TabIndex = 78;
            this.Label9.Text = "Breedte machine:";
            this.Label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label10
            // 
            this.Label10.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Label10.BackColor = System.Drawing.SystemColors.Control;
            this.Label10.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label10.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.Label10.Location = new System.Drawing.Point(27, 176);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(120, 24);
            this.Label10.TabIndex = 78;
            this.Label10.Text = "Breedte spuit:";
            this.Label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMachineWidth
            // 
            this.lblMachineWidth.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblMachineWidth.AutoEllipsis = true;
            this.lblMachineWidth.BackColor = System.Drawing.SystemColors.Control;
            this.lblMachineWidth.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMachineWidth.ForeColor = System.Drawing.Color.Black;
            this.lblMachineWidth.Location = new System.Drawing.Point(153, 153);
            this.lblMachineWidth.Name = "lblMachineWidth";
            this.lblMachineWidth.Size = new System.Drawing.Size(141, 24);
            this.lblMachineWidth.TabIndex = 80;
            this.lblMachineWidth.Text = "-";
            this.lblMachineWidth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSprayerWidth
            // 
            this.lblSprayerWidth.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblSprayerWidth.AutoEllipsis = true;
            this.lblSprayerWidth.BackColor = System.Drawing.SystemColors.Control;
            this.lblSprayerWidth.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSprayerWidth.ForeColor = System.Drawing.Color.Black;
            this.lblSprayerWidth.Location = new System.Drawing.Point(153, 177);
            this.lblSprayerWidth.Name = "lblSprayerWidth";
            this.lblSprayerWidth.Size = new System.Drawing.Size(141, 24);
            this.lblSprayerWidth.TabIndex = 80;
            this.lblSprayerWidth.Text = "-";
            this.lblSprayerWidth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOperationSort
            // 
            this.btnOperationSort.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOperationSort.BackColor = System.Drawing.Color.Maroon;
            this.btnOperationSort.Font = new System.Drawing.Font("Webdings", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btnOperationSort.ForeColor = System.Drawing.Color.White;
            this.btnOperationSort.Location = new System.Drawing.Point(528, 184);
            this.btnOperationSort.Name = "btnOperationSort";
            this.btnOperationSort.Size = new System.Drawing.Size(48, 40);
            this.btnOperationSort.TabIndex = 76;
            this.btnOperationSort.UseVisualStyleBackColor = false;
            this.btnOperationSort.Click += new System.EventHandler(this.btnOperationSort_Click);
            // 
            // Label13
            // 
            this.Label13.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Label13.BackColor = System.Drawing.SystemColors.Control;
            this.Label13.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label13.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.Label13.Location = new System.Drawing.Point(291, 153);
            this.Label13.Name = "Label13";
            this.Label13.Size = new System.Drawing.Size(120, 24);
            this.Label13.TabIndex = 78;
            this.Label13.Text = "Verschuiving:";
            this.Label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOffset
            // 
            this.lblOffset.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblOffset.AutoEllipsis = true;
            this.lblOffset.BackColor = System.Drawing.SystemColors.Control;
            this.lblOffset.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOffset.ForeColor = System.Drawing.Color.Black;
            this.lblOffset.Location = new System.Drawing.Point(417, 153);
            this.lblOffset.Name = "lblOffset";
            this.lblOffset.Size = new System.Drawing.Size(141, 24);
            this.lblOffset.TabIndex = 80;
            this.lblOffset.Text = "-";
            this.lblOffset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucLoadOperation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlChooseOperation);
            this.Controls.Add(this.pnlChooseField);
            this.Name = "ucLoadOperation";
            this.Size = new System.Drawing.Size(600, 785);
            this.Load += new System.EventHandler(this.ucLoadOperation_Load);
            this.pnlChooseField.ResumeLayout(false);
            this.pnlChooseOperation.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        internal System.Windows.Forms.Panel pnlChooseField;
        internal System.Windows.Forms.ListView lstFields;
        internal System.Windows.Forms.Button btnFieldDown;
        internal System.Windows.Forms.Button btnFieldUp;
        internal System.Windows.Forms.Button btnContinueToStep2;
        internal System.Windows.Forms.Label Label7;
        internal System.Windows.Forms.Label Label8;
        internal System.Windows.Forms.Label lblFieldDate;
        internal System.Windows.Forms.Label lblFieldCreator;
        internal System.Windows.Forms.Button btnFieldSort;
        internal System.Windows.Forms.Label Label6;
        internal System.Windows.Forms.Label lblFieldPath;
        internal System.Windows.Forms.Panel pnlChooseOperation;
        internal System.Windows.Forms.ListBox lstOperations;
        internal System.Windows.Forms.Button btnOperationDown;
        internal System.Windows.Forms.Button btnOperationUp;
        internal System.Windows.Forms.Button btnReturnToStep1;
        internal System.Windows.Forms.Label Label9;
        internal System.Windows.Forms.Label lblMachineWidth;
        internal System.Windows.Forms.Button btnOperationSort;
        internal System.Windows.Forms.Label lblOperationDate;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.Label Label10;
        internal System.Windows.Forms.Label lblSprayerWidth;
        internal System.Windows.Forms.Label Label13;
        internal System.Windows.Forms.Label lblOffset;
        internal System.Windows.Forms.Label lblArea;
        internal System.Windows.Forms.Label lblOrientation;
        internal System.Windows.Forms.Label lblLength;
        internal System.Windows.Forms.Label lblSwathLimit;
        internal System.Windows.Forms.Label Label14;
        private System.Windows.Forms.CheckBox chkAutoRestoreOp;
        internal System.Windows.Forms.Label label26;
    }
}
