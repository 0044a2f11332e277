using ObroRix;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObroRix.Forms
{
  public partial class frmDebug : Form
  {
    private void InitializeComponentPart3()
    {
      this.tpGuidanceController.Controls.Add((Control) this.chkResetPI);
      this.tpGuidanceController.Controls.Add((Control) this.numOffTrackHeadingScale);
      this.tpGuidanceController.Controls.Add((Control) this.label26);
      this.tpGuidanceController.Location = new Point(4, 22);
      this.tpGuidanceController.Name = "tpGuidanceController";
      this.tpGuidanceController.Size = new Size(421, 179);
      this.tpGuidanceController.TabIndex = 9;
      this.tpGuidanceController.Text = "NAV";
      this.tpGuidanceController.UseVisualStyleBackColor = true;
      this.lblCrabAngle.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.lblCrabAngle.Location = new Point(364, 136);
      this.lblCrabAngle.Name = "lblCrabAngle";
      this.lblCrabAngle.Size = new Size(54, 20);
      this.lblCrabAngle.TabIndex = 96;
      this.lblCrabAngle.Text = "0,0";
      this.lblCrabAngle.TextAlign = ContentAlignment.MiddleLeft;
      this.lblCrabOffset.AutoSize = true;
      this.lblCrabOffset.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.lblCrabOffset.Location = new Point(367, 116);
      this.lblCrabOffset.Name = "lblCrabOffset";
      this.lblCrabOffset.Size = new Size(44, 20);
      this.lblCrabOffset.TabIndex = 95;
      this.lblCrabOffset.Text = "0,00";
      this.lblCrabOffset.TextAlign = ContentAlignment.MiddleLeft;
      this.label119.Location = new Point(189, 117);
      this.label119.Name = "label119";
      this.label119.Size = new Size(169, 16);
      this.label119.TabIndex = 94;
      this.label119.Text = "Crab Offset (4-wheel steer):";
      this.label119.TextAlign = ContentAlignment.TopRight;
      this.numPisAg.DecimalPlaces = 3;
      this.numPisAg.Increment = new Decimal(new int[4]
      {
        5,
        0,
        0,
        196608
      });
      this.numPisAg.Location = new Point(362, 75);
      this.numPisAg.Maximum = new Decimal(new int[4]
      {
        3,
        0,
        0,
        65536
      });
      this.numPisAg.Name = "numPisAg";
      this.numPisAg.Size = new Size(49, 20);
      this.numPisAg.TabIndex = 93;
      this.numPisAg.Value = new Decimal(new int[4]
      {
        5,
        0,
        0,
        131072
      });
      this.numPisAg.ValueChanged += new EventHandler(this.numPisAg_ValueChanged);
      this.label155.Location = new Point(219, 77);
      this.label155.Name = "label155";
      this.label155.Size = new Size(139, 16);
      this.label155.TabIndex = 92;
      this.label155.Text = "Passive Impl. Steering Ag:";
      this.label155.TextAlign = ContentAlignment.TopRight;
      this.label146.Location = new Point(192, 99);
      this.label146.Name = "label146";
      this.label146.Size = new Size(169, 16);
      this.label146.TabIndex = 91;
      this.label146.Text = "Passive Impl. Steering Value:";
      this.label146.TextAlign = ContentAlignment.TopRight;
      this.label138.Location = new Point(222, 53);
      this.label138.Name = "label138";
      this.label138.Size = new Size(139, 16);
      this.label138.TabIndex = 90;
      this.label138.Text = "Passive Impl. Steering Gain:";
      this.label138.TextAlign = ContentAlignment.TopRight;
      this.numPisGain.DecimalPlaces = 1;
      this.numPisGain.Increment = new Decimal(new int[4]
      {
        1,
        0,
        0,
        65536
      });
      this.numPisGain.Location = new Point(362, 51);
      this.numPisGain.Maximum = new Decimal(new int[4]
      {
        10,
        0,
        0,
        0
      });
      this.numPisGain.Minimum = new Decimal(new int[4]
      {
        10,
        0,
        0,
        int.MinValue
      });
      this.numPisGain.Name = "numPisGain";
      this.numPisGain.Size = new Size(49, 20);
      this.numPisGain.TabIndex = 89;
      this.numPisGain.Value = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      this.numPisGain.ValueChanged += new EventHandler(this.numPisGain_ValueChanged);
      this.lblPigOffset.AutoSize = true;
      this.lblPigOffset.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.lblPigOffset.Location = new Point(367, 95);
      this.lblPigOffset.Name = "lblPigOffset";
      this.lblPigOffset.Size = new Size(44, 20);
      this.lblPigOffset.TabIndex = 88;
      this.lblPigOffset.Text = "0,00";
      this.lblPigOffset.TextAlign = ContentAlignment.MiddleLeft;
      this.chkZeroSpeedControl.AutoSize = true;
      this.chkZeroSpeedControl.Location = new Point(14, 156);
      this.chkZeroSpeedControl.Name = "chkZeroSpeedControl";
      this.chkZeroSpeedControl.Size = new Size(173, 17);
      this.chkZeroSpeedControl.TabIndex = 80;
      this.chkZeroSpeedControl.Text = "Enable P-control @ zero speed";
      this.chkZeroSpeedControl.UseVisualStyleBackColor = true;
      this.chkZeroSpeedControl.CheckedChanged += new EventHandler(this.chkZeroSpeedControl_CheckedChanged);
      this.chkHeadingForSafeMode.AutoSize = true;
      this.chkHeadingForSafeMode.Location = new Point(14, 136);
      this.chkHeadingForSafeMode.Name = "chkHeadingForSafeMode";
      this.chkHeadingForSafeMode.Size = new Size(220, 17);
      this.chkHeadingForSafeMode.TabIndex = 79;
      this.chkHeadingForSafeMode.Text = "Use Heading.Invalid as SafeMode trigger";
      this.chkHeadingForSafeMode.UseVisualStyleBackColor = true;
      this.chkHeadingForSafeMode.CheckedChanged += new EventHandler(this.chkHeadingForSafeMode_CheckedChanged);
      this.chkResetPI.AutoSize = true;
      this.chkResetPI.Checked = true;
      this.chkResetPI.CheckState = CheckState.Checked;
      this.chkResetPI.Location = new Point(14, 116);
      this.chkResetPI.Name = "chkResetPI";
      this.chkResetPI.Size = new Size(127, 17);
      this.chkResetPI.TabIndex = 65;
      this.chkResetPI.Text = "Auto-reset PI-regeling";
      this.chkResetPI.UseVisualStyleBackColor = true;
      this.chkResetPI.CheckedChanged += new EventHandler(this.chkResetPI_CheckedChanged);
      this.numOffTrackHeadingScale.DecimalPlaces = 1;
      this.numOffTrackHeadingScale.Increment = new Decimal(new int[4]
      {
        1,
        0,
        0,
        65536
      });
      this.numOffTrackHeadingScale.Location = new Point(362, 23);
      this.numOffTrackHeadingScale.Maximum = new Decimal(new int[4]
      {
        10,
        0,
        0,
        0
      });
      this.numOffTrackHeadingScale.Minimum = new Decimal(new int[4]
      {
        1,
        0,
        0,
        65536
      });
      this.numOffTrackHeadingScale.Name = "numOffTrackHeadingScale";
      this.numOffTrackHeadingScale.Size = new Size(49, 20);
      this.numOffTrackHeadingScale.TabIndex = 67;
      this.numOffTrackHeadingScale.Value = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      this.numOffTrackHeadingScale.ValueChanged += new EventHandler(this.numOffTrackHeadingScale_ValueChanged);
      this.label26.Location = new Point(223, 25);
      this.label26.Name = "label26";
      this.label26.Size = new Size(135, 16);
      this.label26.TabIndex = 64;
      this.label26.Text = "Off-Track Heading Scale:";
      this.label26.TextAlign = ContentAlignment.TopRight;
      this.tpPID2.Controls.Add((Control) this.cmbDualAxle);
      this.tpPID2.Controls.Add((Control) this.chkEnableDriftComp);
      this.tpPID2.Controls.Add((Control) this.label144);
      this.tpPID2.Controls.Add((Control) this.lblDriftOffset);
      this.tpPID2.Controls.Add((Control) this.lblCenterOffset);
      this.tpPID2.Controls.Add((Control) this.label142);
      this.tpPID2.Controls.Add((Control) this.lblDTerm);
      this.tpPID2.Controls.Add((Control) this.lblITerm);
      this.tpPID2.Controls.Add((Control) this.label140);
      this.tpPID2.Controls.Add((Control) this.label139);
      this.tpPID2.Controls.Add((Control) this.label141);
      this.tpPID2.Controls.Add((Control) this.lblPTerm);
      this.tpPID2.Controls.Add((Control) this.btnPid2Defaults);
      this.tpPID2.Controls.Add((Control) this.numDiffGain);
      this.tpPID2.Controls.Add((Control) this.numiMax);
      this.tpPID2.Controls.Add((Control) this.numIntGain);
      this.tpPID2.Controls.Add((Control) this.label54);
      this.tpPID2.Controls.Add((Control) this.label60);
      this.tpPID2.Controls.Add((Control) this.lblActualD);
      this.tpPID2.Controls.Add((Control) this.lblActualI);
      this.tpPID2.Controls.Add((Control) this.lblActualP);
      this.tpPID2.Controls.Add((Control) this.label42);
      this.tpPID2.Controls.Add((Control) this.label38);
      this.tpPID2.Controls.Add((Control) this.numPropGain);
      this.tpPID2.Location = new Point(4, 22);
      this.tpPID2.Name = "tpPID2";
      this.tpPID2.Size = new Size(421, 179);
      this.tpPID2.TabIndex = 2;
      this.tpPID2.Text = "PID2";
      this.tpPID2.UseVisualStyleBackColor = true;
      this.cmbDualAxle.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cmbDualAxle.Enabled = false;
      this.cmbDualAxle.FormattingEnabled = true;
      this.cmbDualAxle.Items.AddRange(new object[2]
      {
        (object) "front",
        (object) "rear"
      });
      this.cmbDualAxle.Location = new Point(336, 36);
      this.cmbDualAxle.Name = "cmbDualAxle";
      this.cmbDualAxle.Size = new Size(75, 21);
      this.cmbDualAxle.TabIndex = 101;
      this.cmbDualAxle.SelectedIndexChanged += new EventHandler(this.cmbDualAxle_SelectedIndexChanged);
      this.chkEnableDriftComp.AutoSize = true;
      this.chkEnableDriftComp.Location = new Point(120, 95);
      this.chkEnableDriftComp.Name = "chkEnableDriftComp";
      this.chkEnableDriftComp.Size = new Size(111, 17);
      this.chkEnableDriftComp.TabIndex = 100;
      this.chkEnableDriftComp.Text = "Enable Drift Comp";
      this.chkEnableDriftComp.UseVisualStyleBackColor = true;
      this.chkEnableDriftComp.CheckedChanged += new EventHandler(this.chkEnableDriftComp1_CheckedChanged);
      this.label144.Location = new Point(149, 143);
      this.label144.Name = "label144";
      this.label144.Size = new Size(52, 20);
      this.label144.TabIndex = 98;
      this.label144.Text = "Drift";
      this.label144.TextAlign = ContentAlignment.MiddleCenter;
      this.lblDriftOffset.AutoSize = true;
      this.lblDriftOffset.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.lblDriftOffset.Location = new Point(203, 143);
      this.lblDriftOffset.Name = "lblDriftOffset";
      this.lblDriftOffset.Size = new Size(44, 20);
      this.lblDriftOffset.TabIndex = 94;
      this.lblDriftOffset.Text = "0,00";
      this.lblDriftOffset.TextAlign = ContentAlignment.MiddleLeft;
      this.lblCenterOffset.AutoSize = true;
      this.lblCenterOffset.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.lblCenterOffset.Location = new Point(203, 119);
      this.lblCenterOffset.Name = "lblCenterOffset";
      this.lblCenterOffset.Size = new Size(50, 20);
      this.lblCenterOffset.TabIndex = 93;
      this.lblCenterOffset.Text = "0,00°";
      this.lblCenterOffset.TextAlign = ContentAlignment.MiddleLeft;
      this.label142.Location = new Point(117, 119);
      this.label142.Name = "label142";
      this.label142.Size = new Size(84, 20);
      this.label142.TabIndex = 92;
      this.label142.Text = "Center Offset";
      this.label142.TextAlign = ContentAlignment.MiddleCenter;
      this.lblDTerm.AutoSize = true;
      this.lblDTerm.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.lblDTerm.Location = new Point(69, 143);
      this.lblDTerm.Name = "lblDTerm";
      this.lblDTerm.Size = new Size(34, 20);
      this.lblDTerm.TabIndex = 89;
      this.lblDTerm.Text = "0,0";
      this.lblDTerm.TextAlign = ContentAlignment.MiddleLeft;
      this.lblITerm.AutoSize = true;
      this.lblITerm.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.lblITerm.Location = new Point(69, 119);
      this.lblITerm.Name = "lblITerm";
      this.lblITerm.Size = new Size(34, 20);
      this.lblITerm.TabIndex = 88;
      this.lblITerm.Text = "0,0";
      this.lblITerm.TextAlign = ContentAlignment.MiddleLeft;
      this.label140.Location = new Point(14, 148);
      this.label140.Name = "label140";
      this.label140.Size = new Size(49, 16);
      this.label140.TabIndex = 87;
      this.label140.Text = "D-Action";
      this.label140.TextAlign = ContentAlignment.TopRight;
      this.label139.Location = new Point(14, 119);
      this.label139.Name = "label139";
      this.label139.Size = new Size(49, 16);
      this.label139.TabIndex = 86;
      this.label139.Text = "I-Action";
      this.label139.TextAlign = ContentAlignment.TopRight;
      this.label141.Location = new Point(14, 93);
      this.label141.Name = "label141";
      this.label141.Size = new Size(49, 16);
      this.label141.TabIndex = 85;
      this.label141.Text = "P-Action";
      this.label141.TextAlign = ContentAlignment.TopRight;
      this.lblPTerm.AutoSize = true;
      this.lblPTerm.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.lblPTerm.Location = new Point(69, 91);
      this.lblPTerm.Name = "lblPTerm";
      this.lblPTerm.Size = new Size(34, 20);
      this.lblPTerm.TabIndex = 84;
      this.lblPTerm.Text = "0,0";
      this.lblPTerm.TextAlign = ContentAlignment.MiddleLeft;
      this.btnPid2Defaults.Location = new Point(336, 148);
      this.btnPid2Defaults.Name = "btnPid2Defaults";
      this.btnPid2Defaults.Size = new Size(75, 23);
      this.btnPid2Defaults.TabIndex = 63;
      this.btnPid2Defaults.Text = "defaults";
      this.btnPid2Defaults.UseVisualStyleBackColor = true;
      this.btnPid2Defaults.Click += new EventHandler(this.btnPid2Defaults_Click);
      this.numDiffGain.DecimalPlaces = 2;
      this.numDiffGain.Increment = new Decimal(new int[4]
      {
        1,
        0,
        0,
        131072
      });
      this.numDiffGain.Location = new Point(109, 63);
      this.numDiffGain.Maximum = new Decimal(new int[4]
      {
        500,
        0,
        0,
        0
      });
      this.numDiffGain.Name = "numDiffGain";
      this.numDiffGain.Size = new Size(69, 20);
      this.numDiffGain.TabIndex = 62;
      this.numDiffGain.ValueChanged += new EventHandler(this.numDiffGain_ValueChanged);
      this.numiMax.DecimalPlaces = 1;
      this.numiMax.Increment = new Decimal(new int[4]
      {
        1,
        0,
        0,
        65536
      });
      this.numiMax.Location = new Point(253, 37);
      this.numiMax.Name = "numiMax";
      this.numiMax.Size = new Size(52, 20);
      this.numiMax.TabIndex = 61;
      this.numiMax.ValueChanged += new EventHandler(this.numiMax_ValueChanged);
      this.numIntGain.DecimalPlaces = 2;
      this.numIntGain.Increment = new Decimal(new int[4]
      {
        1,
        0,
        0,
        131072
      });
      this.numIntGain.Location = new Point(109, 37);
      this.numIntGain.Maximum = new Decimal(new int[4]
      {
        20,
        0,
        0,
        0
      });
      this.numIntGain.Name = "numIntGain";
      this.numIntGain.Size = new Size(69, 20);
      this.numIntGain.TabIndex = 61;
      this.numIntGain.ValueChanged += new EventHandler(this.numIntGain_ValueChanged);
      this.label54.Location = new Point(3, 65);
      this.label54.Name = "label54";
      this.label54.Size = new Size(100, 16);
      this.label54.TabIndex = 60;
      this.label54.Text = "Differentiator Gain:";
      this.label54.TextAlign = ContentAlignment.TopRight;
      this.label60.Location = new Point(213, 39);
      this.label60.Name = "label60";
      this.label60.Size = new Size(34, 16);
      this.label60.TabIndex = 59;
      this.label60.Text = "iMax:";
      this.label60.TextAlign = ContentAlignment.TopRight;
      this.lblActualD.Location = new Point(184, 65);
      this.lblActualD.Name = "lblActualD";
      this.lblActualD.Size = new Size(40, 16);
      this.lblActualD.TabIndex = 59;
      this.lblActualD.Text = "0";
      this.lblActualI.Location = new Point(184, 39);
      this.lblActualI.Name = "lblActualI";
      this.lblActualI.Size = new Size(40, 16);
      this.lblActualI.TabIndex = 59;
      this.lblActualI.Text = "0";
      this.lblActualP.Location = new Point(184, 13);
      this.lblActualP.Name = "lblActualP";
      this.lblActualP.Size = new Size(40, 16);
      this.lblActualP.TabIndex = 59;
      this.lblActualP.Text = "0";
      this.label42.Location = new Point(3, 39);
      this.label42.Name = "label42";
      this.label42.Size = new Size(100, 16);
      this.label42.TabIndex = 59;
      this.label42.Text = "Integrator Gain:";
      this.label42.TextAlign = ContentAlignment.TopRight;
      this.label38.Location = new Point(3, 13);
      this.label38.Name = "label38";
      this.label38.Size = new Size(100, 16);
      this.label38.TabIndex = 58;
      this.label38.Text = "Proportional Gain:";
      this.label38.TextAlign = ContentAlignment.TopRight;
      this.numPropGain.DecimalPlaces = 2;
      this.numPropGain.Increment = new Decimal(new int[4]
      {
        1,
        0,
        0,
        131072
      });
      this.numPropGain.Location = new Point(109, 11);
      this.numPropGain.Maximum = new Decimal(new int[4]
      {
        50,
        0,
        0,
        0
      });
      this.numPropGain.Name = "numPropGain";
      this.numPropGain.Size = new Size(69, 20);
      this.numPropGain.TabIndex = 57;
      this.numPropGain.ValueChanged += new EventHandler(this.numPropGain_ValueChanged);
      this.tpEHV.Controls.Add((Control) this.groupBox3);
      this.tpEHV.Controls.Add((Control) this.groupBox2);
      this.tpEHV.Location = new Point(4, 22);
      this.tpEHV.Name = "tpEHV";
      this.tpEHV.Size = new Size(421, 179);
      this.tpEHV.TabIndex = 5;
      this.tpEHV.Text = "EHV";
      this.tpEHV.UseVisualStyleBackColor = true;
      this.groupBox3.Controls.Add((Control) this.label63);
      this.groupBox3.Controls.Add((Control) this.label79);
      this.groupBox3.Controls.Add((Control) this.numGainP_disk);
      this.groupBox3.Controls.Add((Control) this.label82);
      this.groupBox3.Controls.Add((Control) this.numGainI_disk);
      this.groupBox3.Controls.Add((Control) this.numGainD_disk);
      this.groupBox3.Location = new Point(268, 8);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.Size = new Size(145, 149);
      this.groupBox3.TabIndex = 8;
      this.groupBox3.TabStop = false;
      this.groupBox3.Text = "ObroRix Disk";
      this.label63.Location = new Point(12, 22);
      this.label63.Name = "label63";
      this.label63.Size = new Size(48, 16);
      this.label63.TabIndex = 7;
      this.label63.Text = "pGain:";
      this.label63.TextAlign = ContentAlignment.TopRight;
      this.label79.Location = new Point(12, 74);
      this.label79.Name = "label79";
      this.label79.Size = new Size(48, 16);
      this.label79.TabIndex = 7;
      this.label79.Text = "dGain:";
      this.label79.TextAlign = ContentAlignment.TopRight;
      this.numGainP_disk.Location = new Point(65, 20);
      this.numGainP_disk.Maximum = new Decimal(new int[4]
      {
        500,
        0,
        0,
        0
      });
      this.numGainP_disk.Minimum = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      this.numGainP_disk.Name = "numGainP_disk";
      this.numGainP_disk.Size = new Size(58, 20);
      this.numGainP_disk.TabIndex = 6;
      this.numGainP_disk.Value = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      this.numGainP_disk.ValueChanged += new EventHandler(this.numGainP_disk_ValueChanged);
      this.label82.Location = new Point(12, 48);
      this.label82.Name = "label82";
      this.label82.Size = new Size(48, 16);
      this.label82.TabIndex = 7;
      this.label82.Text = "iGain:";
      this.label82.TextAlign = ContentAlignment.TopRight;
      this.numGainI_disk.DecimalPlaces = 2;
      this.numGainI_disk.Increment = new Decimal(new int[4]
      {
        1,
        0,
        0,
        131072
      });
      this.numGainI_disk.Location = new Point(65, 46);
      this.numGainI_disk.Maximum = new Decimal(new int[4]
      {
        10,
        0,
        0,
        0
      });
      this.numGainI_disk.Name = "numGainI_disk";
      this.numGainI_disk.Size = new Size(58, 20);
      this.numGainI_disk.TabIndex = 6;
      this.numGainI_disk.ValueChanged += new EventHandler(this.numGainI_disk_ValueChanged);
      this.numGainD_disk.DecimalPlaces = 1;
      this.numGainD_disk.Increment = new Decimal(new int[4]
      {
        1,
        0,
        0,
        65536
      });
      this.numGainD_disk.Location = new Point(65, 72);
      this.numGainD_disk.Name = "numGainD_disk";
      this.numGainD_disk.Size = new Size(58, 20);
      this.numGainD_disk.TabIndex = 6;
      this.numGainD_disk.ValueChanged += new EventHandler(this.numGainD_disk_ValueChanged);
      this.groupBox2.Controls.Add((Control) this.numCorrectionScale);
      this.groupBox2.Controls.Add((Control) this.label98);
      this.groupBox2.Controls.Add((Control) this.label29);
      this.groupBox2.Controls.Add((Control) this.lblDiff);
      this.groupBox2.Controls.Add((Control) this.label99);
      this.groupBox2.Controls.Add((Control) this.label95);
      this.groupBox2.Controls.Add((Control) this.numGainP);
      this.groupBox2.Controls.Add((Control) this.label86);
      this.groupBox2.Controls.Add((Control) this.numGainI);
      this.groupBox2.Controls.Add((Control) this.numGainD);
      this.groupBox2.Location = new Point(8, 8);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new Size(254, 149);
      this.groupBox2.TabIndex = 8;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "ObroRix Auto";
      this.numCorrectionScale.Increment = new Decimal(new int[4]
      {
        5,
        0,
        0,
        0
      });
      this.numCorrectionScale.Location = new Point(180, 116);
      this.numCorrectionScale.Name = "numCorrectionScale";
      this.numCorrectionScale.Size = new Size(58, 20);
      this.numCorrectionScale.TabIndex = 8;
      this.numCorrectionScale.ValueChanged += new EventHandler(this.numCorrectionScale_ValueChanged);
      this.label98.Location = new Point(19, 117);
      this.label98.Name = "label98";
      this.label98.Size = new Size(155, 19);
      this.label98.TabIndex = 8;
      this.label98.Text = "Delay Compensation Level %";
      this.label98.TextAlign = ContentAlignment.MiddleRight;
      this.label29.Location = new Point(127, 20);
      this.label29.Name = "label29";
      this.label29.Size = new Size(48, 16);
      this.label29.TabIndex = 7;
      this.label29.Text = "pGain:";
      this.label29.TextAlign = ContentAlignment.TopRight;
      this.lblDiff.Location = new Point(180, 97);
      this.lblDiff.Name = "lblDiff";
      this.lblDiff.Size = new Size(48, 16);
      this.lblDiff.TabIndex = 7;
      this.lblDiff.Text = "0,00 V";
      this.label99.Location = new Point(126, 97);
      this.label99.Name = "label99";
      this.label99.Size = new Size(48, 16);
      this.label99.TabIndex = 7;
      this.label99.Text = "diff.:";
      this.label99.TextAlign = ContentAlignment.TopRight;
      this.label95.Location = new Point(127, 72);
      this.label95.Name = "label95";
      this.label95.Size = new Size(48, 16);
      this.label95.TabIndex = 7;
      this.label95.Text = "dGain:";
      this.label95.TextAlign = ContentAlignment.TopRight;
      this.numGainP.Location = new Point(180, 18);
      this.numGainP.Maximum = new Decimal(new int[4]
      {
        500,
        0,
        0,
        0
      });
      this.numGainP.Minimum = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      this.numGainP.Name = "numGainP";
      this.numGainP.Size = new Size(58, 20);
      this.numGainP.TabIndex = 6;
      this.numGainP.Value = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      this.numGainP.ValueChanged += new EventHandler(this.numGainP_ValueChanged);
      this.label86.Location = new Point(127, 46);
      this.label86.Name = "label86";
      this.label86.Size = new Size(48, 16);
      this.label86.TabIndex = 7;
      this.label86.Text = "iGain:";
      this.label86.TextAlign = ContentAlignment.TopRight;
      this.numGainI.DecimalPlaces = 3;
      this.numGainI.Increment = new Decimal(new int[4]
      {
        1,
        0,
        0,
        196608
      });
      this.numGainI.Location = new Point(180, 44);
      this.numGainI.Maximum = new Decimal(new int[4]
      {
        10,
        0,
        0,
        0
      });
      this.numGainI.Name = "numGainI";
      this.numGainI.Size = new Size(58, 20);
      this.numGainI.TabIndex = 6;
      this.numGainI.ValueChanged += new EventHandler(this.numGainI_ValueChanged);
      this.numGainD.DecimalPlaces = 1;
      this.numGainD.Increment = new Decimal(new int[4]
      {
        1,
        0,
        0,
        65536
      });
      this.numGainD.Location = new Point(180, 70);
      this.numGainD.Name = "numGainD";
      this.numGainD.Size = new Size(58, 20);
      this.numGainD.TabIndex = 6;
      this.numGainD.ValueChanged += new EventHandler(this.numGainD_ValueChanged);
      this.tpIMU.Controls.Add((Control) this.lblHeadingType);
      this.tpIMU.Controls.Add((Control) this.lblMainYawDiff);
      this.tpIMU.Controls.Add((Control) this.lblImuTicks);
      this.tpIMU.Controls.Add((Control) this.label117);
      this.tpIMU.Controls.Add((Control) this.lblImuRawMeanYaw);
      this.tpIMU.Controls.Add((Control) this.label114);
      this.tpIMU.Controls.Add((Control) this.lblImuLpfYaw);
      this.tpIMU.Controls.Add((Control) this.rdbUpdateYaw);
      this.tpIMU.Controls.Add((Control) this.label113);
      this.tpIMU.Controls.Add((Control) this.lblImuYawRate);
      this.tpIMU.Controls.Add((Control) this.rdbRollCurve);
      this.tpIMU.Controls.Add((Control) this.rdbYawCurve);
      this.tpIMU.Controls.Add((Control) this.rdbFastUpdateYaw);
      this.tpIMU.Controls.Add((Control) this.lbl1);
      this.tpIMU.Controls.Add((Control) this.lblMainYaw);
      this.tpIMU.Controls.Add((Control) this.label80);
      this.tpIMU.Controls.Add((Control) this.label75);
      this.tpIMU.Controls.Add((Control) this.label74);
      this.tpIMU.Controls.Add((Control) this.label73);
      this.tpIMU.Controls.Add((Control) this.label72);
      this.tpIMU.Controls.Add((Control) this.lblImuPitchRate);
      this.tpIMU.Controls.Add((Control) this.lblImuRollRate);
      this.tpIMU.Controls.Add((Control) this.lblImuYaw);
      this.tpIMU.Controls.Add((Control) this.lblImuPitch);
      this.tpIMU.Controls.Add((Control) this.lblImuRoll);
      this.tpIMU.Controls.Add((Control) this.lblImuStatus);
      this.tpIMU.Controls.Add((Control) this.label67);
      this.tpIMU.Location = new Point(4, 22);
      this.tpIMU.Name = "tpIMU";
      this.tpIMU.Size = new Size(421, 179);
      this.tpIMU.TabIndex = 14;
      this.tpIMU.Text = "IMU";
      this.tpIMU.UseVisualStyleBackColor = true;
      this.lblHeadingType.Location = new Point(254, 60);
      this.lblHeadingType.Name = "lblHeadingType";
      this.lblHeadingType.Size = new Size(135, 13);
      this.lblHeadingType.TabIndex = 28;
      this.lblHeadingType.Text = "?";
      this.lblMainYawDiff.Location = new Point(194, 60);
      this.lblMainYawDiff.Name = "lblMainYawDiff";
      this.lblMainYawDiff.Size = new Size(54, 13);
      this.lblMainYawDiff.TabIndex = 28;
      this.lblMainYawDiff.Text = "0.0°";
      this.lblImuTicks.Location = new Point(197, 23);
      this.lblImuTicks.Name = "lblImuTicks";
      this.lblImuTicks.Size = new Size(67, 15);
      this.lblImuTicks.TabIndex = 27;
      this.lblImuTicks.Text = "0";
      this.label117.AutoSize = true;
      this.label117.Location = new Point(8, 155);
      this.label117.Name = "label117";
      this.label117.Size = new Size(59, 13);
      this.label117.TabIndex = 26;
      this.label117.Text = "Mean yaw:";
      this.lblImuRawMeanYaw.Location = new Point(67, 155);
      this.lblImuRawMeanYaw.Name = "lblImuRawMeanYaw";
      this.lblImuRawMeanYaw.Size = new Size(61, 13);
      this.lblImuRawMeanYaw.TabIndex = 25;
      this.lblImuRawMeanYaw.Text = "0.0°";
      this.label114.AutoSize = true;
      this.label114.Location = new Point(8, 136);
      this.label114.Name = "label114";
      this.label114.Size = new Size(60, 13);
      this.label114.TabIndex = 24;
      this.label114.Text = "Stdev yaw:";
      this.lblImuLpfYaw.Location = new Point(67, 136);
      this.lblImuLpfYaw.Name = "lblImuLpfYaw";
      this.lblImuLpfYaw.Size = new Size(61, 13);
      this.lblImuLpfYaw.TabIndex = 23;
      this.lblImuLpfYaw.Text = "0.0°";
      this.rdbUpdateYaw.AutoCheck = false;
      this.rdbUpdateYaw.AutoSize = true;
      this.rdbUpdateYaw.Location = new Point(134, 99);
      this.rdbUpdateYaw.Name = "rdbUpdateYaw";
      this.rdbUpdateYaw.Size = new Size(82, 17);
      this.rdbUpdateYaw.TabIndex = 22;
      this.rdbUpdateYaw.TabStop = true;
      this.rdbUpdateYaw.Text = "Yaw update";
      this.rdbUpdateYaw.TextAlign = ContentAlignment.MiddleRight;
      this.rdbUpdateYaw.UseVisualStyleBackColor = true;
      this.label113.AutoSize = true;
      this.label113.Location = new Point(8, 117);
      this.label113.Name = "label113";
      this.label113.Size = new Size(49, 13);
      this.label113.TabIndex = 21;
      this.label113.Text = "Yawrate:";
      this.lblImuYawRate.Location = new Point(67, 117);
      this.lblImuYawRate.Name = "lblImuYawRate";
      this.lblImuYawRate.Size = new Size(61, 13);
      this.lblImuYawRate.TabIndex = 20;
      this.lblImuYawRate.Text = "0.0°";
      this.rdbRollCurve.AutoCheck = false;
      this.rdbRollCurve.AutoSize = true;
      this.rdbRollCurve.Location = new Point(134, 143);
      this.rdbRollCurve.Name = "rdbRollCurve";
      this.rdbRollCurve.Size = new Size(74, 17);
      this.rdbRollCurve.TabIndex = 18;
      this.rdbRollCurve.TabStop = true;
      this.rdbRollCurve.Text = "Roll Curve";
      this.rdbRollCurve.TextAlign = ContentAlignment.MiddleRight;
      this.rdbRollCurve.UseVisualStyleBackColor = true;
      this.rdbYawCurve.AutoCheck = false;
      this.rdbYawCurve.AutoSize = true;
      this.rdbYawCurve.Location = new Point(134, 121);
      this.rdbYawCurve.Name = "rdbYawCurve";
      this.rdbYawCurve.Size = new Size(77, 17);
      this.rdbYawCurve.TabIndex = 17;
      this.rdbYawCurve.TabStop = true;
      this.rdbYawCurve.Text = "Yaw Curve";
      this.rdbYawCurve.TextAlign = ContentAlignment.MiddleRight;
      this.rdbYawCurve.UseVisualStyleBackColor = true;
      this.rdbFastUpdateYaw.AutoCheck = false;
      this.rdbFastUpdateYaw.AutoSize = true;
      this.rdbFastUpdateYaw.Location = new Point(134, 77);
      this.rdbFastUpdateYaw.Name = "rdbFastUpdateYaw";
      this.rdbFastUpdateYaw.Size = new Size(102, 17);
      this.rdbFastUpdateYaw.TabIndex = 16;
      this.rdbFastUpdateYaw.TabStop = true;
      this.rdbFastUpdateYaw.Text = "Yaw fast update";
      this.rdbFastUpdateYaw.TextAlign = ContentAlignment.MiddleRight;
      this.rdbFastUpdateYaw.UseVisualStyleBackColor = true;
      this.lbl1.AutoSize = true;
      this.lbl1.Location = new Point(130, 23);
      this.lbl1.Name = "lbl1";
      this.lbl1.Size = new Size(61, 13);
      this.lbl1.TabIndex = 13;
      this.lbl1.Text = "Tick count:";
      this.lblMainYaw.Location = new Point(134, 60);
      this.lblMainYaw.Name = "lblMainYaw";
      this.lblMainYaw.Size = new Size(54, 13);
      this.lblMainYaw.TabIndex = 10;
      this.lblMainYaw.Text = "0.0°";
      this.label80.AutoSize = true;
      this.label80.Location = new Point(8, 98);
      this.label80.Name = "label80";
      this.label80.Size = new Size(52, 13);
      this.label80.TabIndex = 0;
      this.label80.Text = "Pitchrate:";
      this.label75.AutoSize = true;
      this.label75.Location = new Point(8, 79);
      this.label75.Name = "label75";
      this.label75.Size = new Size(46, 13);
      this.label75.TabIndex = 0;
      this.label75.Text = "Rollrate:";
      this.label74.AutoSize = true;
      this.label74.Location = new Point(8, 60);
      this.label74.Name = "label74";
      this.label74.Size = new Size(31, 13);
      this.label74.TabIndex = 0;
      this.label74.Text = "Yaw:";
      this.label73.AutoSize = true;
      this.label73.Location = new Point(8, 41);
      this.label73.Name = "label73";
      this.label73.Size = new Size(34, 13);
      this.label73.TabIndex = 0;
      this.label73.Text = "Pitch:";
      this.label72.AutoSize = true;
      this.label72.Location = new Point(8, 22);
      this.label72.Name = "label72";
      this.label72.Size = new Size(28, 13);
      this.label72.TabIndex = 0;
      this.label72.Text = "Roll:";
      this.lblImuPitchRate.Location = new Point(67, 98);
      this.lblImuPitchRate.Name = "lblImuPitchRate";
      this.lblImuPitchRate.Size = new Size(61, 13);
      this.lblImuPitchRate.TabIndex = 0;
      this.lblImuPitchRate.Text = "0.0°";
      this.lblImuRollRate.Location = new Point(67, 79);
      this.lblImuRollRate.Name = "lblImuRollRate";
      this.lblImuRollRate.Size = new Size(61, 13);
      this.lblImuRollRate.TabIndex = 0;
      this.lblImuRollRate.Text = "0.0°";
      this.lblImuYaw.Location = new Point(67, 60);
      this.lblImuYaw.Name = "lblImuYaw";
      this.lblImuYaw.Size = new Size(61, 13);
      this.lblImuYaw.TabIndex = 0;
      this.lblImuYaw.Text = "0.0°";
      this.lblImuPitch.Location = new Point(67, 41);
      this.lblImuPitch.Name = "lblImuPitch";
      this.lblImuPitch.Size = new Size(61, 13);
      this.lblImuPitch.TabIndex = 0;
      this.lblImuPitch.Text = "0.0°";
      this.lblImuRoll.Location = new Point(67, 22);
      this.lblImuRoll.Name = "lblImuRoll";
      this.lblImuRoll.Size = new Size(61, 13);
      this.lblImuRoll.TabIndex = 0;
      this.lblImuRoll.Text = "0.0°";
      this.lblImuStatus.Location = new Point(67, 3);
      this.lblImuStatus.Name = "lblImuStatus";
      this.lblImuStatus.Size = new Size(61, 13);
      this.lblImuStatus.TabIndex = 0;
      this.lblImuStatus.Text = "OFF-LINE";
      this.label67.AutoSize = true;
      this.label67.Location = new Point(8, 3);
      this.label67.Name = "label67";
      this.label67.Size = new Size(40, 13);
      this.label67.TabIndex = 0;
      this.label67.Text = "Status:";
      this.tpGPS.Controls.Add((Control) this.btnSendGpsCommand);
      this.tpGPS.Controls.Add((Control) this.txtGpsCommand);
      this.tpGPS.Controls.Add((Control) this.label118);
      this.tpGPS.Location = new Point(4, 22);
      this.tpGPS.Name = "tpGPS";
      this.tpGPS.Size = new Size(421, 179);
      this.tpGPS.TabIndex = 18;
      this.tpGPS.Text = "GPS";
      this.tpGPS.UseVisualStyleBackColor = true;
      this.btnSendGpsCommand.Location = new Point(297, 14);
      this.btnSendGpsCommand.Name = "btnSendGpsCommand";
      this.btnSendGpsCommand.Size = new Size(62, 23);
      this.btnSendGpsCommand.TabIndex = 3;
      this.btnSendGpsCommand.Text = "send";
      this.btnSendGpsCommand.UseVisualStyleBackColor = true;
      this.btnSendGpsCommand.Click += new EventHandler(this.btnSendGpsCommand_Click);
      this.txtGpsCommand.Location = new Point(98, 16);
      this.txtGpsCommand.Name = "txtGpsCommand";
      this.txtGpsCommand.Size = new Size(193, 20);
      this.txtGpsCommand.TabIndex = 2;
      this.label118.AutoSize = true;
      this.label118.Location = new Point(8, 19);
      this.label118.Name = "label118";
      this.label118.Size = new Size(84, 13);
      this.label118.TabIndex = 1;
      this.label118.Text = "Send command:";
      this.tpPOS.Controls.Add((Control) this.lblPos_RearDRP);
      this.tpPOS.Controls.Add((Control) this.lblPos_RearNRP);
      this.tpPOS.Controls.Add((Control) this.lblPos_RearARP);
      this.tpPOS.Controls.Add((Control) this.lblPos_TractorDRP);
      this.tpPOS.Controls.Add((Control) this.lblPos_TractorNRP);
      this.tpPOS.Controls.Add((Control) this.lblPos_TractorARP);
      this.tpPOS.Controls.Add((Control) this.lblPos_FrontDRP);
      this.tpPOS.Controls.Add((Control) this.label179);
      this.tpPOS.Controls.Add((Control) this.label172);
      this.tpPOS.Controls.Add((Control) this.label171);
      this.tpPOS.Controls.Add((Control) this.label170);
      this.tpPOS.Controls.Add((Control) this.label169);
      this.tpPOS.Controls.Add((Control) this.label168);
      this.tpPOS.Controls.Add((Control) this.label121);
      this.tpPOS.Location = new Point(4, 22);
      this.tpPOS.Name = "tpPOS";
      this.tpPOS.Size = new Size(421, 179);
      this.tpPOS.TabIndex = 25;
      this.tpPOS.Text = "POS";
      this.tpPOS.UseVisualStyleBackColor = true;
      this.lblPos_RearDRP.AutoEllipsis = true;
      this.lblPos_RearDRP.Font = new Font("Courier New", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblPos_RearDRP.Location = new Point(107, 114);
      this.lblPos_RearDRP.Name = "lblPos_RearDRP";
      this.lblPos_RearDRP.Size = new Size(306, 14);
      this.lblPos_RearDRP.TabIndex = 28;
      this.lblPos_RearDRP.Text = "-";
      this.lblPos_RearNRP.AutoEllipsis = true;
      this.lblPos_RearNRP.Font = new Font("Courier New", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblPos_RearNRP.Location = new Point(107, 100);
      this.lblPos_RearNRP.Name = "lblPos_RearNRP";
      this.lblPos_RearNRP.Size = new Size(306, 14);
      this.lblPos_RearNRP.TabIndex = 27;
      this.lblPos_RearNRP.Text = "-";
      this.lblPos_RearARP.AutoEllipsis = true;
      this.lblPos_RearARP.Font = new Font("Courier New", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblPos_RearARP.Location = new Point(107, 86);
      this.lblPos_RearARP.Name = "lblPos_RearARP";
      this.lblPos_RearARP.Size = new Size(306, 14);
      this.lblPos_RearARP.TabIndex = 26;
      this.lblPos_RearARP.Text = "-";
      this.lblPos_TractorDRP.AutoEllipsis = true;
      this.lblPos_TractorDRP.Font = new Font("Courier New", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblPos_TractorDRP.Location = new Point(107, 68);
      this.lblPos_TractorDRP.Name = "lblPos_TractorDRP";
      this.lblPos_TractorDRP.Size = new Size(306, 14);
      this.lblPos_TractorDRP.TabIndex = 25;
      this.lblPos_TractorDRP.Text = "-";
      this.lblPos_TractorNRP.AutoEllipsis = true;
      this.lblPos_TractorNRP.Font = new Font("Courier New", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblPos_TractorNRP.Location = new Point(107, 54);
      this.lblPos_TractorNRP.Name = "lblPos_TractorNRP";
      this.lblPos_TractorNRP.Size = new Size(306, 14);
      this.lblPos_TractorNRP.TabIndex = 24;
      this.lblPos_TractorNRP.Text = "-";
      this.lblPos_TractorARP.AutoEllipsis = true;
      this.lblPos_TractorARP.Font = new Font("Courier New", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblPos_TractorARP.Location = new Point(107, 40);
      this.lblPos_TractorARP.Name = "lblPos_TractorARP";
      this.lblPos_TractorARP.Size = new Size(306, 14);
      this.lblPos_TractorARP.TabIndex = 23;
      this.lblPos_TractorARP.Text = "-";
      this.lblPos_FrontDRP.AutoEllipsis = true;
      this.lblPos_FrontDRP.Font = new Font("Courier New", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblPos_FrontDRP.Location = new Point(107, 22);
      this.lblPos_FrontDRP.Name = "lblPos_FrontDRP";
      this.lblPos_FrontDRP.Size = new Size(306, 14);
      this.lblPos_FrontDRP.TabIndex = 22;
      this.lblPos_FrontDRP.Text = "-";
      this.label179.Font = new Font("Courier New", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.label179.Location = new Point(8, 113);
      this.label179.Name = "label179";
      this.label179.Size = new Size(93, 14);
      this.label179.TabIndex = 21;
      this.label179.Text = "Rear.DRP:";
      this.label179.TextAlign = ContentAlignment.MiddleRight;
      this.label172.Font = new Font("Courier New", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.label172.Location = new Point(8, 99);
      this.label172.Name = "label172";
      this.label172.Size = new Size(93, 14);
      this.label172.TabIndex = 20;
      this.label172.Text = "Rear.NRP:";
      this.label172.TextAlign = ContentAlignment.MiddleRight;
      this.label171.Font = new Font("Courier New", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.label171.Location = new Point(8, 85);
      this.label171.Name = "label171";
      this.label171.Size = new Size(93, 14);
      this.label171.TabIndex = 19;
      this.label171.Text = "Rear.ARP:";
      this.label171.TextAlign = ContentAlignment.MiddleRight;
      this.label170.Font = new Font("Courier New", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.label170.Location = new Point(8, 68);
      this.label170.Name = "label170";
      this.label170.Size = new Size(93, 14);
      this.label170.TabIndex = 18;
      this.label170.Text = "Tractor.DRP:";
      this.label170.TextAlign = ContentAlignment.MiddleRight;
      this.label169.Font = new Font("Courier New", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.label169.Location = new Point(8, 54);
      this.label169.Name = "label169";
      this.label169.Size = new Size(93, 14);
      this.label169.TabIndex = 17;
      this.label169.Text = "Tractor.NRP:";
      this.label169.TextAlign = ContentAlignment.MiddleRight;
      this.label168.Font = new Font("Courier New", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.label168.Location = new Point(8, 40);
      this.label168.Name = "label168";
      this.label168.Size = new Size(93, 14);
      this.label168.TabIndex = 16;
      this.label168.Text = "Tractor.ARP:";
      this.label168.TextAlign = ContentAlignment.MiddleRight;
      this.label121.Font = new Font("Courier New", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.label121.Location = new Point(8, 21);
      this.label121.Name = "label121";
      this.label121.Size = new Size(93, 14);
      this.label121.TabIndex = 15;
      this.label121.Text = "Front.DRP:";
      this.label121.TextAlign = ContentAlignment.MiddleRight;
      this.tpIbsSteering.Controls.Add((Control) this.lblScHwType);
      this.tpIbsSteering.Controls.Add((Control) this.rdbRunLed);
      this.tpIbsSteering.Controls.Add((Control) this.lblScITS);
      this.tpIbsSteering.Controls.Add((Control) this.lblScDC);
      this.tpIbsSteering.Controls.Add((Control) this.lblScMSL);
      this.tpIbsSteering.Controls.Add((Control) this.lblScSSR);
      this.tpIbsSteering.Controls.Add((Control) this.lblScSIPS);
      this.tpIbsSteering.Controls.Add((Control) this.lblScRRCS);
      this.tpIbsSteering.Controls.Add((Control) this.lblScEC);
      this.tpIbsSteering.Controls.Add((Control) this.label87);
      this.tpIbsSteering.Controls.Add((Control) this.label88);
      this.tpIbsSteering.Controls.Add((Control) this.label89);
      this.tpIbsSteering.Controls.Add((Control) this.label90);
      this.tpIbsSteering.Controls.Add((Control) this.label91);
      this.tpIbsSteering.Controls.Add((Control) this.label92);
      this.tpIbsSteering.Controls.Add((Control) this.label93);
      this.tpIbsSteering.Location = new Point(4, 22);
      this.tpIbsSteering.Name = "tpIbsSteering";
      this.tpIbsSteering.Size = new Size(421, 179);
      this.tpIbsSteering.TabIndex = 15;
      this.tpIbsSteering.Text = "STU";
      this.tpIbsSteering.UseVisualStyleBackColor = true;
      this.lblScHwType.AutoEllipsis = true;
      this.lblScHwType.Location = new Point(383, 148);
      this.lblScHwType.Name = "lblScHwType";
      this.lblScHwType.Size = new Size(30, 14);
      this.lblScHwType.TabIndex = 31;
      this.lblScHwType.Text = "0";
      this.lblScHwType.TextAlign = ContentAlignment.MiddleRight;
      this.rdbRunLed.AutoSize = true;
      this.rdbRunLed.Checked = true;
      this.rdbRunLed.Enabled = false;
      this.rdbRunLed.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.rdbRunLed.Location = new Point(351, 12);
      this.rdbRunLed.Name = "rdbRunLed";
      this.rdbRunLed.Size = new Size(69, 17);
      this.rdbRunLed.TabIndex = 30;
      this.rdbRunLed.TabStop = true;
      this.rdbRunLed.Text = "Run led";
      this.rdbRunLed.UseVisualStyleBackColor = true;
      this.lblScITS.AutoEllipsis = true;
      this.lblScITS.Location = new Point(170, 148);
      this.lblScITS.Name = "lblScITS";
      this.lblScITS.Size = new Size(174, 14);
      this.lblScITS.TabIndex = 27;
      this.lblScITS.Text = "NA";
      this.lblScITS.TextAlign = ContentAlignment.MiddleLeft;
      this.lblScDC.AutoEllipsis = true;
      this.lblScDC.Location = new Point(170, 124);
      this.lblScDC.Name = "lblScDC";
      this.lblScDC.Size = new Size(174, 14);
      this.lblScDC.TabIndex = 26;
      this.lblScDC.Text = "NA";
      this.lblScDC.TextAlign = ContentAlignment.MiddleLeft;
      this.lblScMSL.AutoEllipsis = true;
      this.lblScMSL.Location = new Point(170, 102);
      this.lblScMSL.Name = "lblScMSL";
      this.lblScMSL.Size = new Size(174, 14);
      this.lblScMSL.TabIndex = 25;
      this.lblScMSL.Text = "NA";
      this.lblScMSL.TextAlign = ContentAlignment.MiddleLeft;
      this.lblScSSR.AutoEllipsis = true;
      this.lblScSSR.Location = new Point(170, 80);
      this.lblScSSR.Name = "lblScSSR";
      this.lblScSSR.Size = new Size(174, 14);
      this.lblScSSR.TabIndex = 24;
      this.lblScSSR.Text = "NA";
      this.lblScSSR.TextAlign = ContentAlignment.MiddleLeft;
      this.lblScSIPS.AutoEllipsis = true;
      this.lblScSIPS.Location = new Point(170, 58);
      this.lblScSIPS.Name = "lblScSIPS";
      this.lblScSIPS.Size = new Size(174, 14);
      this.lblScSIPS.TabIndex = 23;
      this.lblScSIPS.Text = "NA";
      this.lblScSIPS.TextAlign = ContentAlignment.MiddleLeft;
      this.lblScRRCS.AutoEllipsis = true;
      this.lblScRRCS.Location = new Point(170, 36);
      this.lblScRRCS.Name = "lblScRRCS";
      this.lblScRRCS.Size = new Size(174, 14);
      this.lblScRRCS.TabIndex = 22;
      this.lblScRRCS.Text = "NA";
      this.lblScRRCS.TextAlign = ContentAlignment.MiddleLeft;
      this.lblScEC.AutoEllipsis = true;
      this.lblScEC.Location = new Point(170, 14);
      this.lblScEC.Name = "lblScEC";
      this.lblScEC.Size = new Size(174, 14);
      this.lblScEC.TabIndex = 21;
      this.lblScEC.Text = "NA";
      this.lblScEC.TextAlign = ContentAlignment.MiddleLeft;
      this.label87.Location = new Point(8, 148);
      this.label87.Name = "label87";
      this.label87.Size = new Size(156, 14);
      this.label87.TabIndex = 20;
      this.label87.Text = "Intended to steer:";
      this.label87.TextAlign = ContentAlignment.MiddleRight;
      this.label88.Location = new Point(8, 124);
      this.label88.Name = "label88";
      this.label88.Size = new Size(156, 14);
      this.label88.TabIndex = 18;
      this.label88.Text = "Desired curvature:";
      this.label88.TextAlign = ContentAlignment.MiddleRight;
      this.label89.Location = new Point(8, 102);
      this.label89.Name = "label89";
      this.label89.Size = new Size(156, 14);
      this.label89.TabIndex = 19;
      this.label89.Text = "Mechanical system lockout:";
      this.label89.TextAlign = ContentAlignment.MiddleRight;
      this.label90.Location = new Point(8, 80);
      this.label90.Name = "label90";
      this.label90.Size = new Size(156, 14);
      this.label90.TabIndex = 17;
      this.label90.Text = "Steering System Readiness:";
      this.label90.TextAlign = ContentAlignment.MiddleRight;
      this.label91.Location = new Point(8, 58);
      this.label91.Name = "label91";
      this.label91.Size = new Size(156, 14);
      this.label91.TabIndex = 15;
      this.label91.Text = "Steering Input position status:";
      this.label91.TextAlign = ContentAlignment.MiddleRight;
      this.label92.Location = new Point(8, 36);
      this.label92.Name = "label92";
      this.label92.Size = new Size(156, 14);
      this.label92.TabIndex = 16;
      this.label92.Text = "Request reset command status:";
      this.label92.TextAlign = ContentAlignment.MiddleRight;
      this.label93.Location = new Point(8, 14);
      this.label93.Name = "label93";
      this.label93.Size = new Size(156, 14);
      this.label93.TabIndex = 14;
      this.label93.Text = "Estimated curvature:";
      this.label93.TextAlign = ContentAlignment.MiddleRight;
      this.tpCAN.Controls.Add((Control) this.lblRCU);
      this.tpCAN.Controls.Add((Control) this.label85);
      this.tpCAN.Controls.Add((Control) this.label123);
      this.tpCAN.Controls.Add((Control) this.label107);
      this.tpCAN.Controls.Add((Control) this.label125);
      this.tpCAN.Controls.Add((Control) this.label106);
      this.tpCAN.Controls.Add((Control) this.lblTractorIMU);
      this.tpCAN.Controls.Add((Control) this.label103);
      this.tpCAN.Controls.Add((Control) this.lblSprayerCtrlAddress);
      this.tpCAN.Controls.Add((Control) this.lblTractorMCU);
      this.tpCAN.Controls.Add((Control) this.lblSectionCtrlAddress);
      this.tpCAN.Controls.Add((Control) this.lblTractorSTU);
      this.tpCAN.Controls.Add((Control) this.lblTimeSlotsAvailable);
      this.tpCAN.Controls.Add((Control) this.lblBusload);
      this.tpCAN.Controls.Add((Control) this.lblCanbusStatus);
      this.tpCAN.Controls.Add((Control) this.lblImplementIMU);
      this.tpCAN.Controls.Add((Control) this.lblImplementSTU);
      this.tpCAN.Controls.Add((Control) this.lblImplementNAV);
      this.tpCAN.Controls.Add((Control) this.lblTractorNAV);
      this.tpCAN.Controls.Add((Control) this.label48);
      this.tpCAN.Controls.Add((Control) this.label134);
      this.tpCAN.Controls.Add((Control) this.label122);
      this.tpCAN.Controls.Add((Control) this.label137);
      this.tpCAN.Controls.Add((Control) this.label135);
      this.tpCAN.Controls.Add((Control) this.label133);
      this.tpCAN.Controls.Add((Control) this.label102);
      this.tpCAN.Location = new Point(4, 22);
      this.tpCAN.Name = "tpCAN";
      this.tpCAN.Size = new Size(421, 179);
      this.tpCAN.TabIndex = 20;
      this.tpCAN.Text = "CAN";
      this.tpCAN.UseVisualStyleBackColor = true;
      this.label123.Location = new Point(43, 86);
      this.label123.Name = "label123";
      this.label123.Size = new Size(116, 13);
      this.label123.TabIndex = 15;
      this.label123.Text = "tractor dynamiq:";
      this.label123.TextAlign = ContentAlignment.TopRight;
      this.label107.Location = new Point(43, 125);
      this.label107.Name = "label107";
      this.label107.Size = new Size(116, 13);
      this.label107.TabIndex = 15;
      this.label107.Text = "machine controller:";
      this.label107.TextAlign = ContentAlignment.TopRight;
      this.label125.Location = new Point(43, 112);
      this.label125.Name = "label125";
      this.label125.Size = new Size(116, 13);
      this.label125.TabIndex = 15;
      this.label125.Text = "sprayer controller:";
      this.label125.TextAlign = ContentAlignment.TopRight;
      this.label106.Location = new Point(43, 99);
      this.label106.Name = "label106";
      this.label106.Size = new Size(116, 13);
      this.label106.TabIndex = 15;
      this.label106.Text = "section controller:";
      this.label106.TextAlign = ContentAlignment.TopRight;
      this.lblTractorIMU.Location = new Point(165, 86);
      this.lblTractorIMU.Name = "lblTractorIMU";
      this.lblTractorIMU.Size = new Size(40, 13);
      this.lblTractorIMU.TabIndex = 15;
      this.lblTractorIMU.Text = "-";
      this.label103.Location = new Point(11, 73);
      this.label103.Name = "label103";
      this.label103.Size = new Size(148, 13);
      this.label103.TabIndex = 15;
      this.label103.Text = "tractor steering controller:";
      this.label103.TextAlign = ContentAlignment.TopRight;
      this.lblSprayerCtrlAddress.Location = new Point(165, 112);
      this.lblSprayerCtrlAddress.Name = "lblSprayerCtrlAddress";
      this.lblSprayerCtrlAddress.Size = new Size(40, 13);
      this.lblSprayerCtrlAddress.TabIndex = 15;
      this.lblSprayerCtrlAddress.Text = "-";
      this.lblTractorMCU.Location = new Point(165, 125);
      this.lblTractorMCU.Name = "lblTractorMCU";
      this.lblTractorMCU.Size = new Size(40, 13);
      this.lblTractorMCU.TabIndex = 15;
      this.lblTractorMCU.Text = "-";
      this.lblSectionCtrlAddress.Location = new Point(165, 99);
      this.lblSectionCtrlAddress.Name = "lblSectionCtrlAddress";
      this.lblSectionCtrlAddress.Size = new Size(40, 13);
      this.lblSectionCtrlAddress.TabIndex = 15;
      this.lblSectionCtrlAddress.Text = "-";
      this.lblTractorSTU.Location = new Point(165, 73);
      this.lblTractorSTU.Name = "lblTractorSTU";
      this.lblTractorSTU.Size = new Size(40, 13);
      this.lblTractorSTU.TabIndex = 15;
      this.lblTractorSTU.Text = "-";
      this.lblTimeSlotsAvailable.Location = new Point(165, 47);
      this.lblTimeSlotsAvailable.Name = "lblTimeSlotsAvailable";
      this.lblTimeSlotsAvailable.Size = new Size(40, 13);
      this.lblTimeSlotsAvailable.TabIndex = 15;
      this.lblTimeSlotsAvailable.Text = "-";
      this.lblBusload.Location = new Point(165, 34);
      this.lblBusload.Name = "lblBusload";
      this.lblBusload.Size = new Size(40, 13);
      this.lblBusload.TabIndex = 15;
      this.lblBusload.Text = "-";
      this.lblCanbusStatus.Location = new Point(165, 21);
      this.lblCanbusStatus.Name = "lblCanbusStatus";
      this.lblCanbusStatus.Size = new Size(40, 13);
      this.lblCanbusStatus.TabIndex = 15;
      this.lblCanbusStatus.Text = "-";
      this.lblImplementIMU.Location = new Point(368, 86);
      this.lblImplementIMU.Name = "lblImplementIMU";
      this.lblImplementIMU.Size = new Size(40, 13);
      this.lblImplementIMU.TabIndex = 15;
      this.lblImplementIMU.Text = "-";
      this.lblImplementSTU.Location = new Point(368, 73);
      this.lblImplementSTU.Name = "lblImplementSTU";
      this.lblImplementSTU.Size = new Size(40, 13);
      this.lblImplementSTU.TabIndex = 15;
      this.lblImplementSTU.Text = "-";
      this.lblImplementNAV.Location = new Point(368, 60);
      this.lblImplementNAV.Name = "lblImplementNAV";
      this.lblImplementNAV.Size = new Size(40, 13);
      this.lblImplementNAV.TabIndex = 15;
      this.lblImplementNAV.Text = "-";
      this.lblTractorNAV.Location = new Point(165, 60);
      this.lblTractorNAV.Name = "lblTractorNAV";
      this.lblTractorNAV.Size = new Size(40, 13);
      this.lblTractorNAV.TabIndex = 15;
      this.lblTractorNAV.Text = "-";
      this.label48.Location = new Point(43, 47);
      this.label48.Name = "label48";
      this.label48.Size = new Size(116, 13);
      this.label48.TabIndex = 15;
      this.label48.Text = "available time slots:";
      this.label48.TextAlign = ContentAlignment.TopRight;
      this.label134.Location = new Point(43, 21);
      this.label134.Name = "label134";
      this.label134.Size = new Size(116, 13);
      this.label134.TabIndex = 15;
      this.label134.Text = "bus status:";
      this.label134.TextAlign = ContentAlignment.TopRight;
      this.label122.Location = new Point(43, 34);
      this.label122.Name = "label122";
      this.label122.Size = new Size(116, 13);
      this.label122.TabIndex = 15;
      this.label122.Text = "bus load:";
      this.label122.TextAlign = ContentAlignment.TopRight;
      this.label137.Location = new Point(211, 86);
      this.label137.Name = "label137";
      this.label137.Size = new Size(151, 13);
      this.label137.TabIndex = 15;
      this.label137.Text = "implement dynamiq:";
      this.label137.TextAlign = ContentAlignment.TopRight;
      this.label135.Location = new Point(211, 73);
      this.label135.Name = "label135";
      this.label135.Size = new Size(151, 13);
      this.label135.TabIndex = 15;
      this.label135.Text = "implement steering ctrl:";
      this.label135.TextAlign = ContentAlignment.TopRight;
      this.label133.Location = new Point(211, 60);
      this.label133.Name = "label133";
      this.label133.Size = new Size(151, 13);
      this.label133.TabIndex = 15;
      this.label133.Text = "implement navigation ctrl:";
      this.label133.TextAlign = ContentAlignment.TopRight;
      this.label102.Location = new Point(8, 60);
      this.label102.Name = "label102";
      this.label102.Size = new Size(151, 13);
      this.label102.TabIndex = 15;
      this.label102.Text = "tractor navigation controller:";
      this.label102.TextAlign = ContentAlignment.TopRight;
      this.tpSCU.Controls.Add((Control) this.chkSmartSwitchActiveState);
      this.tpSCU.Controls.Add((Control) this.btn150sections);
      this.tpSCU.Controls.Add((Control) this.btn48sections);
      this.tpSCU.Controls.Add((Control) this.btn15sections);
      this.tpSCU.Controls.Add((Control) this.label53);
      this.tpSCU.Controls.Add((Control) this.label50);
    }
  }
}
