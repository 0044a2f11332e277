namespace ObroRix.UserControls
{
    partial class ucOperationInfo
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            pnlField = new global::System.Windows.Forms.Panel();
            lblFieldName = new global::System.Windows.Forms.Label();
            Label25 = new global::System.Windows.Forms.Label();
            lblFieldDate = new global::System.Windows.Forms.Label();
            Label29 = new global::System.Windows.Forms.Label();
            lblDirection = new global::System.Windows.Forms.Label();
            lblArea = new global::System.Windows.Forms.Label();
            lblCurveCount = new global::System.Windows.Forms.Label();
            Label12 = new global::System.Windows.Forms.Label();
            Label6 = new global::System.Windows.Forms.Label();
            Label3 = new global::System.Windows.Forms.Label();
            lblIsContour = new global::System.Windows.Forms.Label();
            Label48 = new global::System.Windows.Forms.Label();
            lblStraightCount = new global::System.Windows.Forms.Label();
            Label1 = new global::System.Windows.Forms.Label();
            Label2 = new global::System.Windows.Forms.Label();
            lblFieldCreator = new global::System.Windows.Forms.Label();
            pnlOperation = new global::System.Windows.Forms.Panel();
            lblOperationName = new global::System.Windows.Forms.Label();
            Label5 = new global::System.Windows.Forms.Label();
            Label28 = new global::System.Windows.Forms.Label();
            lblOperationDate = new global::System.Windows.Forms.Label();
            lblHeadlandCount = new global::System.Windows.Forms.Label();
            lblOperationMode = new global::System.Windows.Forms.Label();
            Label26 = new global::System.Windows.Forms.Label();
            lblOffset = new global::System.Windows.Forms.Label();
            lblWorkWidth = new global::System.Windows.Forms.Label();
            Label10 = new global::System.Windows.Forms.Label();
            Label7 = new global::System.Windows.Forms.Label();
            lblSprayerWidth = new global::System.Windows.Forms.Label();
            Label8 = new global::System.Windows.Forms.Label();
            Label9 = new global::System.Windows.Forms.Label();
            lblHasPattern = new global::System.Windows.Forms.Label();
            Label11 = new global::System.Windows.Forms.Label();
            Label4 = new global::System.Windows.Forms.Label();
            lblOperationCreator = new global::System.Windows.Forms.Label();
            pnlField.SuspendLayout();
            pnlOperation.SuspendLayout();
            SuspendLayout();
            // 
            // pnlField
            // 
            pnlField.BackColor = global::System.Drawing.SystemColors.Control;
            pnlField.Controls.Add(lblFieldName);
            pnlField.Controls.Add(Label25);
            pnlField.Controls.Add(lblFieldDate);
            pnlField.Controls.Add(Label29);
            pnlField.Controls.Add(lblDirection);
            pnlField.Controls.Add(lblArea);
            pnlField.Controls.Add(lblCurveCount);
            pnlField.Controls.Add(Label12);
            pnlField.Controls.Add(Label6);
            pnlField.Controls.Add(Label3);
            pnlField.Controls.Add(lblIsContour);
            pnlField.Controls.Add(Label48);
            pnlField.Controls.Add(lblStraightCount);
            pnlField.Controls.Add(Label1);
            pnlField.Controls.Add(Label2);
            pnlField.Controls.Add(lblFieldCreator);
            pnlField.Location = new global::System.Drawing.Point(0, 0);
            pnlField.Name = "pnlField";
            pnlField.Size = new global::System.Drawing.Size(280, 222);
            pnlField.TabIndex = 63;
            pnlField.Paint += pnlFieldInfo_Paint;
            // 
            // lblFieldName
            // 
            lblFieldName.AutoEllipsis = true;
            lblFieldName.BackColor = global::System.Drawing.SystemColors.Control;
            lblFieldName.Font = new global::System.Drawing.Font("Trebuchet MS", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblFieldName.ForeColor = global::System.Drawing.Color.Black;
            lblFieldName.Location = new global::System.Drawing.Point(107, 24);
            lblFieldName.Name = "lblFieldName";
            lblFieldName.Size = new global::System.Drawing.Size(165, 24);
            lblFieldName.TabIndex = 46;
            lblFieldName.Text = "-";
            // 
            // Label25
            // 
            Label25.AutoEllipsis = true;
            Label25.BackColor = global::System.Drawing.SystemColors.Control;
            Label25.Font = new global::System.Drawing.Font("Trebuchet MS", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Label25.ForeColor = global::System.Drawing.Color.CornflowerBlue;
            Label25.Location = new global::System.Drawing.Point(16, 72);
            Label25.Name = "Label25";
            Label25.Size = new global::System.Drawing.Size(88, 24);
            Label25.TabIndex = 46;
            Label25.Text = "Aangemaakt:";
            // 
            // lblFieldDate
            // 
            lblFieldDate.BackColor = global::System.Drawing.SystemColors.Control;
            lblFieldDate.Font = new global::System.Drawing.Font("Trebuchet MS", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblFieldDate.ForeColor = global::System.Drawing.Color.Black;
            lblFieldDate.Location = new global::System.Drawing.Point(104, 72);
            lblFieldDate.Name = "lblFieldDate";
            lblFieldDate.Size = new global::System.Drawing.Size(168, 24);
            lblFieldDate.TabIndex = 46;
            lblFieldDate.Text = "01 jan. 2000 - 00:00";
            // 
            // Label29
            // 
            Label29.AutoEllipsis = true;
            Label29.BackColor = global::System.Drawing.SystemColors.Control;
            Label29.Font = new global::System.Drawing.Font("Trebuchet MS", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Label29.ForeColor = global::System.Drawing.Color.CornflowerBlue;
            Label29.Location = new global::System.Drawing.Point(16, 120);
            Label29.Name = "Label29";
            Label29.Size = new global::System.Drawing.Size(88, 24);
            Label29.TabIndex = 46;
            Label29.Text = "Curves:";
            // 
            // lblDirection
            // 
            lblDirection.BackColor = global::System.Drawing.SystemColors.Control;
            lblDirection.Font = new global::System.Drawing.Font("Trebuchet MS", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblDirection.ForeColor = global::System.Drawing.Color.Black;
            lblDirection.Location = new global::System.Drawing.Point(104, 192);
            lblDirection.Name = "lblDirection";
            lblDirection.Size = new global::System.Drawing.Size(168, 24);
            lblDirection.TabIndex = 46;
            lblDirection.Text = "0,000°";
            // 
            // lblArea
            // 
            lblArea.BackColor = global::System.Drawing.SystemColors.Control;
            lblArea.Font = new global::System.Drawing.Font("Trebuchet MS", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblArea.ForeColor = global::System.Drawing.Color.Black;
            lblArea.Location = new global::System.Drawing.Point(104, 168);
            lblArea.Name = "lblArea";
            lblArea.Size = new global::System.Drawing.Size(168, 24);
            lblArea.TabIndex = 46;
            lblArea.Text = "0,00 ha";
            // 
            // lblCurveCount
            // 
            lblCurveCount.BackColor = global::System.Drawing.SystemColors.Control;
            lblCurveCount.Font = new global::System.Drawing.Font("Trebuchet MS", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblCurveCount.ForeColor = global::System.Drawing.Color.Black;
            lblCurveCount.Location = new global::System.Drawing.Point(104, 120);
            lblCurveCount.Name = "lblCurveCount";
            lblCurveCount.Size = new global::System.Drawing.Size(168, 24);
            lblCurveCount.TabIndex = 46;
            lblCurveCount.Text = "0";
            // 
            // Label12
            // 
            Label12.AutoEllipsis = true;
            Label12.BackColor = global::System.Drawing.SystemColors.Control;
            Label12.Font = new global::System.Drawing.Font("Trebuchet MS", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Label12.ForeColor = global::System.Drawing.Color.CornflowerBlue;
            Label12.Location = new global::System.Drawing.Point(16, 192);
            Label12.Name = "Label12";
            Label12.Size = new global::System.Drawing.Size(88, 24);
            Label12.TabIndex = 46;
            Label12.Text = "Richting:";
            // 
            // Label6
            // 
            Label6.AutoEllipsis = true;
            Label6.BackColor = global::System.Drawing.SystemColors.Control;
            Label6.Font = new global::System.Drawing.Font("Trebuchet MS", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Label6.ForeColor = global::System.Drawing.Color.CornflowerBlue;
            Label6.Location = new global::System.Drawing.Point(16, 168);
            Label6.Name = "Label6";
            Label6.Size = new global::System.Drawing.Size(88, 24);
            Label6.TabIndex = 46;
            Label6.Text = "Oppervlakte:";
            // 
            // Label3
            // 
            Label3.AutoEllipsis = true;
            Label3.BackColor = global::System.Drawing.SystemColors.Control;
            Label3.Font = new global::System.Drawing.Font("Trebuchet MS", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Label3.ForeColor = global::System.Drawing.Color.CornflowerBlue;
            Label3.Location = new global::System.Drawing.Point(16, 144);
            Label3.Name = "Label3";
            Label3.Size = new global::System.Drawing.Size(88, 24);
            Label3.TabIndex = 46;
            Label3.Text = "Contour:";
            // 
            // lblIsContour
            // 
            lblIsContour.BackColor = global::System.Drawing.SystemColors.Control;
            lblIsContour.Font = new global::System.Drawing.Font("Trebuchet MS", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblIsContour.ForeColor = global::System.Drawing.Color.Black;
            lblIsContour.Location = new global::System.Drawing.Point(104, 144);
            lblIsContour.Name = "lblIsContour";
            lblIsContour.Size = new global::System.Drawing.Size(168, 24);
            lblIsContour.TabIndex = 46;
            lblIsContour.Text = "Nee";
            // 
            // Label48
            // 
            Label48.AutoEllipsis = true;
            Label48.BackColor = global::System.Drawing.SystemColors.Control;
            Label48.Font = new global::System.Drawing.Font("Trebuchet MS", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Label48.ForeColor = global::System.Drawing.Color.CornflowerBlue;
            Label48.Location = new global::System.Drawing.Point(16, 96);
            Label48.Name = "Label48";
            Label48.Size = new global::System.Drawing.Size(88, 24);
            Label48.TabIndex = 46;
            Label48.Text = "AB-lijnen:";
            // 
            // lblStraightCount
            // 
            lblStraightCount.BackColor = global::System.Drawing.SystemColors.Control;
            lblStraightCount.Font = new global::System.Drawing.Font("Trebuchet MS", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblStraightCount.ForeColor = global::System.Drawing.Color.Black;
            lblStraightCount.Location = new global::System.Drawing.Point(104, 96);
            lblStraightCount.Name = "lblStraightCount";
            lblStraightCount.Size = new global::System.Drawing.Size(168, 24);
            lblStraightCount.TabIndex = 46;
            lblStraightCount.Text = "0";
            // 
            // Label1
            // 
            Label1.AutoEllipsis = true;
            Label1.BackColor = global::System.Drawing.SystemColors.Control;
            Label1.Font = new global::System.Drawing.Font("Trebuchet MS", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Label1.ForeColor = global::System.Drawing.Color.CornflowerBlue;
            Label1.Location = new global::System.Drawing.Point(16, 24);
            Label1.Name = "Label1";
            Label1.Size = new global::System.Drawing.Size(88, 24);
            Label1.TabIndex = 46;
            Label1.Text = "Naam:";
            // 
            // Label2
            // 
            Label2.AutoEllipsis = true;
            Label2.BackColor = global::System.Drawing.SystemColors.Control;
            Label2.Font = new global::System.Drawing.Font("Trebuchet MS", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Label2.ForeColor = global::System.Drawing.Color.CornflowerBlue;
            Label2.Location = new global::System.Drawing.Point(16, 48);
            Label2.Name = "Label2";
            Label2.Size = new global::System.Drawing.Size(88, 24);
            Label2.TabIndex = 46;
            Label2.Text = "Aangemaker:";
            // 
            // lblFieldCreator
            // 
            lblFieldCreator.AutoEllipsis = true;
            lblFieldCreator.BackColor = global::System.Drawing.SystemColors.Control;
            lblFieldCreator.Font = new global::System.Drawing.Font("Trebuchet MS", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblFieldCreator.ForeColor = global::System.Drawing.Color.Black;
            lblFieldCreator.Location = new global::System.Drawing.Point(107, 48);
            lblFieldCreator.Name = "lblFieldCreator";
            lblFieldCreator.Size = new global::System.Drawing.Size(165, 24);
            lblFieldCreator.TabIndex = 46;
            lblFieldCreator.Text = "-";
            // 
            // pnlOperation
            // 
            pnlOperation.BackColor = global::System.Drawing.SystemColors.Control;
            pnlOperation.Controls.Add(lblOperationName);
            pnlOperation.Controls.Add(Label5);
            pnlOperation.Controls.Add(Label28);
            pnlOperation.Controls.Add(lblOperationDate);
            pnlOperation.Controls.Add(lblHeadlandCount);
            pnlOperation.Controls.Add(lblOperationMode);
            pnlOperation.Controls.Add(Label26);
            pnlOperation.Controls.Add(lblOffset);
            pnlOperation.Controls.Add(lblWorkWidth);
            pnlOperation.Controls.Add(Label10);
            pnlOperation.Controls.Add(Label7);
            pnlOperation.Controls.Add(lblSprayerWidth);
            pnlOperation.Controls.Add(Label8);
            pnlOperation.Controls.Add(Label9);
            pnlOperation.Controls.Add(lblHasPattern);
            pnlOperation.Controls.Add(Label11);
            pnlOperation.Controls.Add(Label4);
            pnlOperation.Controls.Add(lblOperationCreator);
            pnlOperation.Location = new global::System.Drawing.Point(288, 0);
            pnlOperation.Name = "pnlOperation";
            pnlOperation.Size = new global::System.Drawing.Size(312, 222);
            pnlOperation.TabIndex = 64;
            pnlOperation.Paint += pnlOperationInfo_Paint;
            // 
            // lblOperationName
            // 
            lblOperationName.AutoEllipsis = true;
            lblOperationName.BackColor = global::System.Drawing.SystemColors.Control;
            lblOperationName.Font = new global::System.Drawing.Font("Trebuchet MS", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblOperationName.ForeColor = global::System.Drawing.SystemColors.WindowText;
            lblOperationName.Location = new global::System.Drawing.Point(115, 24);
            lblOperationName.Name = "lblOperationName";
            lblOperationName.Size = new global::System.Drawing.Size(181, 24);
            lblOperationName.TabIndex = 46;
            lblOperationName.Text = "-";
            // 
            // Label5
            // 
            Label5.AutoEllipsis = true;
            Label5.BackColor = global::System.Drawing.SystemColors.Control;
            Label5.Font = new global::System.Drawing.Font("Trebuchet MS", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Label5.ForeColor = global::System.Drawing.Color.CornflowerBlue;
            Label5.Location = new global::System.Drawing.Point(16, 48);
            Label5.Name = "Label5";
            Label5.Size = new global::System.Drawing.Size(96, 24);
            Label5.TabIndex = 47;
            Label5.Text = "Aangemaker:";
            // 
            // Label28
            // 
            Label28.AutoEllipsis = true;
            Label28.BackColor = global::System.Drawing.SystemColors.Control;
            Label28.Font = new global::System.Drawing.Font("Trebuchet MS", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Label28.ForeColor = global::System.Drawing.Color.CornflowerBlue;
            Label28.Location = new global::System.Drawing.Point(16, 72);
            Label28.Name = "Label28";
            Label28.Size = new global::System.Drawing.Size(96, 24);
            Label28.TabIndex = 46;
            Label28.Text = "Aangemaakt:";
            // 
            // lblOperationDate
            // 
            lblOperationDate.BackColor = global::System.Drawing.SystemColors.Control;
            lblOperationDate.Font = new global::System.Drawing.Font("Trebuchet MS", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblOperationDate.ForeColor = global::System.Drawing.SystemColors.WindowText;
            lblOperationDate.Location = new global::System.Drawing.Point(112, 72);
            lblOperationDate.Name = "lblOperationDate";
            lblOperationDate.Size = new global::System.Drawing.Size(184, 24);
            lblOperationDate.TabIndex = 46;
            lblOperationDate.Text = "01 jan. 2000 - 00:00";
            // 
            // lblHeadlandCount
            // 
            lblHeadlandCount.BackColor = global::System.Drawing.SystemColors.Control;
            lblHeadlandCount.Font = new global::System.Drawing.Font("Trebuchet MS", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblHeadlandCount.ForeColor = global::System.Drawing.SystemColors.WindowText;
            lblHeadlandCount.Location = new global::System.Drawing.Point(112, 192);
            lblHeadlandCount.Name = "lblHeadlandCount";
            lblHeadlandCount.Size = new global::System.Drawing.Size(184, 24);
            lblHeadlandCount.TabIndex = 46;
            lblHeadlandCount.Text = "0";
            // 
            // lblOperationMode
            // 
            lblOperationMode.BackColor = global::System.Drawing.SystemColors.Control;
            lblOperationMode.Font = new global::System.Drawing.Font("Trebuchet MS", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblOperationMode.ForeColor = global::System.Drawing.SystemColors.WindowText;
            lblOperationMode.Location = new global::System.Drawing.Point(112, 96);
            lblOperationMode.Name = "lblOperationMode";
            lblOperationMode.Size = new global::System.Drawing.Size(184, 24);
            lblOperationMode.TabIndex = 46;
            lblOperationMode.Text = "-";
            // 
            // Label26
            // 
            Label26.AutoEllipsis = true;
            Label26.BackColor = global::System.Drawing.SystemColors.Control;
            Label26.Font = new global::System.Drawing.Font("Trebuchet MS", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Label26.ForeColor = global::System.Drawing.Color.CornflowerBlue;
            Label26.Location = new global::System.Drawing.Point(16, 96);
            Label26.Name = "Label26";
            Label26.Size = new global::System.Drawing.Size(96, 24);
            Label26.TabIndex = 46;
            Label26.Text = "Modus:";
            // 
            // lblOffset
            // 
            lblOffset.BackColor = global::System.Drawing.SystemColors.Control;
            lblOffset.Font = new global::System.Drawing.Font("Trebuchet MS", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblOffset.ForeColor = global::System.Drawing.SystemColors.WindowText;
            lblOffset.Location = new global::System.Drawing.Point(112, 120);
            lblOffset.Name = "lblOffset";
            lblOffset.Size = new global::System.Drawing.Size(184, 24);
            lblOffset.TabIndex = 46;
            lblOffset.Text = "0,00 m";
            // 
            // lblWorkWidth
            // 
            lblWorkWidth.BackColor = global::System.Drawing.SystemColors.Control;
            lblWorkWidth.Font = new global::System.Drawing.Font("Trebuchet MS", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblWorkWidth.ForeColor = global::System.Drawing.SystemColors.WindowText;
            lblWorkWidth.Location = new global::System.Drawing.Point(112, 144);
            lblWorkWidth.Name = "lblWorkWidth";
            lblWorkWidth.Size = new global::System.Drawing.Size(184, 24);
            lblWorkWidth.TabIndex = 46;
            lblWorkWidth.Text = "0,00 m";
            // 
            // Label10
            // 
            Label10.AutoEllipsis = true;
            Label10.BackColor = global::System.Drawing.SystemColors.Control;
            Label10.Font = new global::System.Drawing.Font("Trebuchet MS", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Label10.ForeColor = global::System.Drawing.Color.CornflowerBlue;
            Label10.Location = new global::System.Drawing.Point(16, 120);
            Label10.Name = "Label10";
            Label10.Size = new global::System.Drawing.Size(96, 24);
            Label10.TabIndex = 46;
            Label10.Text = "Offset:";
            // 
            // Label7
            // 
            Label7.AutoEllipsis = true;
            Label7.BackColor = global::System.Drawing.SystemColors.Control;
            Label7.Font = new global::System.Drawing.Font("Trebuchet MS", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Label7.ForeColor = global::System.Drawing.Color.CornflowerBlue;
            Label7.Location = new global::System.Drawing.Point(16, 144);
            Label7.Name = "Label7";
            Label7.Size = new global::System.Drawing.Size(96, 24);
            Label7.TabIndex = 46;
            Label7.Text = "Werkbreedte:";
            // 
            // lblSprayerWidth
            // 
            lblSprayerWidth.BackColor = global::System.Drawing.SystemColors.Control;
            lblSprayerWidth.Font = new global::System.Drawing.Font("Trebuchet MS", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblSprayerWidth.ForeColor = global::System.Drawing.SystemColors.WindowText;
            lblSprayerWidth.Location = new global::System.Drawing.Point(112, 168);
            lblSprayerWidth.Name = "lblSprayerWidth";
            lblSprayerWidth.Size = new global::System.Drawing.Size(64, 24);
            lblSprayerWidth.TabIndex = 46;
            lblSprayerWidth.Text = "0,00 m";
            // 
            // Label8
            // 
            Label8.AutoEllipsis = true;
            Label8.BackColor = global::System.Drawing.SystemColors.Control;
            Label8.Font = new global::System.Drawing.Font("Trebuchet MS", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Label8.ForeColor = global::System.Drawing.Color.CornflowerBlue;
            Label8.Location = new global::System.Drawing.Point(16, 192);
            Label8.Name = "Label8";
            Label8.Size = new global::System.Drawing.Size(96, 24);
            Label8.TabIndex = 46;
            Label8.Text = "Kopakkers:";
            // 
            // Label9
            // 
            Label9.AutoEllipsis = true;
            Label9.BackColor = global::System.Drawing.SystemColors.Control;
            Label9.Font = new global::System.Drawing.Font("Trebuchet MS", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Label9.ForeColor = global::System.Drawing.Color.CornflowerBlue;
            Label9.Location = new global::System.Drawing.Point(16, 168);
            Label9.Name = "Label9";
            Label9.Size = new global::System.Drawing.Size(96, 24);
            Label9.TabIndex = 46;
            Label9.Text = "Spuitbreedte:";
            // 
            // lblHasPattern
            // 
            lblHasPattern.BackColor = global::System.Drawing.SystemColors.Control;
            lblHasPattern.Font = new global::System.Drawing.Font("Trebuchet MS", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblHasPattern.ForeColor = global::System.Drawing.SystemColors.WindowText;
            lblHasPattern.Location = new global::System.Drawing.Point(264, 168);
            lblHasPattern.Name = "lblHasPattern";
            lblHasPattern.Size = new global::System.Drawing.Size(32, 24);
            lblHasPattern.TabIndex = 46;
            lblHasPattern.Text = "NEE";
            // 
            // Label11
            // 
            Label11.AutoEllipsis = true;
            Label11.BackColor = global::System.Drawing.SystemColors.Control;
            Label11.Font = new global::System.Drawing.Font("Trebuchet MS", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Label11.ForeColor = global::System.Drawing.Color.CornflowerBlue;
            Label11.Location = new global::System.Drawing.Point(176, 168);
            Label11.Name = "Label11";
            Label11.Size = new global::System.Drawing.Size(88, 24);
            Label11.TabIndex = 46;
            Label11.Text = "Baanpatroon:";
            // 
            // Label4
            // 
            Label4.AutoEllipsis = true;
            Label4.BackColor = global::System.Drawing.SystemColors.Control;
            Label4.Font = new global::System.Drawing.Font("Trebuchet MS", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Label4.ForeColor = global::System.Drawing.Color.CornflowerBlue;
            Label4.Location = new global::System.Drawing.Point(16, 24);
            Label4.Name = "Label4";
            Label4.Size = new global::System.Drawing.Size(96, 24);
            Label4.TabIndex = 46;
            Label4.Text = "Naam:";
            // 
            // lblOperationCreator
            // 
            lblOperationCreator.AutoEllipsis = true;
            lblOperationCreator.BackColor = global::System.Drawing.SystemColors.Control;
            lblOperationCreator.Font = new global::System.Drawing.Font("Trebuchet MS", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblOperationCreator.ForeColor = global::System.Drawing.SystemColors.WindowText;
            lblOperationCreator.Location = new global::System.Drawing.Point(115, 48);
            lblOperationCreator.Name = "lblOperationCreator";
            lblOperationCreator.Size = new global::System.Drawing.Size(181, 24);
            lblOperationCreator.TabIndex = 46;
            lblOperationCreator.Text = "-";
            // 
            // ucOperationInfo
            // 
            Controls.Add(pnlOperation);
            Controls.Add(pnlField);
            Name = "ucOperationInfo";
            Size = new global::System.Drawing.Size(600, 276);
            Load += ucFieldInfo_Load;
            pnlField.ResumeLayout(false);
            pnlOperation.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
        internal global::System.Windows.Forms.Label Label25;
        internal global::System.Windows.Forms.Label lblFieldDate;
        internal global::System.Windows.Forms.Label Label29;
        internal global::System.Windows.Forms.Label Label3;
        internal global::System.Windows.Forms.Label Label48;
        internal global::System.Windows.Forms.Panel pnlField;
        internal global::System.Windows.Forms.Label lblCurveCount;
        internal global::System.Windows.Forms.Label lblIsContour;
        internal global::System.Windows.Forms.Label lblStraightCount;
        internal global::System.Windows.Forms.Panel pnlOperation;
        internal global::System.Windows.Forms.Label Label28;
        internal global::System.Windows.Forms.Label lblOperationDate;
        internal global::System.Windows.Forms.Label lblOperationMode;
        internal global::System.Windows.Forms.Label Label26;
        internal global::System.Windows.Forms.Label lblWorkWidth;
        internal global::System.Windows.Forms.Label Label7;
        internal global::System.Windows.Forms.Label lblSprayerWidth;
        internal global::System.Windows.Forms.Label Label9;
        internal global::System.Windows.Forms.Label lblHasPattern;
        internal global::System.Windows.Forms.Label Label11;
        internal global::System.Windows.Forms.Label Label1;
        internal global::System.Windows.Forms.Label Label2;
        internal global::System.Windows.Forms.Label lblFieldName;
        internal global::System.Windows.Forms.Label lblFieldCreator;
        internal global::System.Windows.Forms.Label Label4;
        internal global::System.Windows.Forms.Label lblOperationName;
        internal global::System.Windows.Forms.Label lblOperationCreator;
        internal global::System.Windows.Forms.Label lblArea;
        internal global::System.Windows.Forms.Label Label6;
        internal global::System.Windows.Forms.Label Label5;
        internal global::System.Windows.Forms.Label lblHeadlandCount;
        internal global::System.Windows.Forms.Label Label8;
        internal global::System.Windows.Forms.Label lblOffset;
        internal global::System.Windows.Forms.Label Label10;
        internal global::System.Windows.Forms.Label lblDirection;
        internal global::System.Windows.Forms.Label Label12;
    }
}
