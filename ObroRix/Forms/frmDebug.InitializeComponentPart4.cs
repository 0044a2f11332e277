/*
 * Sets up the remaining debug tabs and the form, and wires their event handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObroRix.Forms
{
    public partial class frmDebug : Form
    {
        /// <summary>
        /// Layout resumes and EndInit runs last, after every property is set.
        /// </summary>
        private void InitializeComponentPart4()
        {
            this.tpSCU.Controls.Add(this.label34);
            this.tpSCU.Controls.Add(this.lblPolygons);
            this.tpSCU.Controls.Add(this.label59);
            this.tpSCU.Controls.Add(this.label112);
            this.tpSCU.Controls.Add(this.label111);
            this.tpSCU.Controls.Add(this.label110);
            this.tpSCU.Controls.Add(this.numOverlap);
            this.tpSCU.Controls.Add(this.numTDisable);
            this.tpSCU.Controls.Add(this.numTEnable);
            this.tpSCU.Controls.Add(this.btnScuXmlConfig);
            this.tpSCU.Controls.Add(this.btnScuObjRef);
            this.tpSCU.Location = new System.Drawing.Point(4, 22);
            this.tpSCU.Name = "tpSCU";
            this.tpSCU.Size = new System.Drawing.Size(421, 179);
            this.tpSCU.TabIndex = 17;
            this.tpSCU.Text = "SCU";
            this.tpSCU.UseVisualStyleBackColor = true;
            // 
            // btn150sections
            // 
            this.btn150sections.Enabled = false;
            this.btn150sections.Location = new System.Drawing.Point(293, 58);
            this.btn150sections.Name = "btn150sections";
            this.btn150sections.Size = new System.Drawing.Size(75, 23);
            this.btn150sections.TabIndex = 16;
            this.btn150sections.Text = "150 sections";
            this.btn150sections.UseVisualStyleBackColor = true;
            this.btn150sections.Click += new System.EventHandler(this.btn150sections_Click);
            // 
            // btn48sections
            // 
            this.btn48sections.Enabled = false;
            this.btn48sections.Location = new System.Drawing.Point(212, 58);
            this.btn48sections.Name = "btn48sections";
            this.btn48sections.Size = new System.Drawing.Size(75, 23);
            this.btn48sections.TabIndex = 15;
            this.btn48sections.Text = "48 sections";
            this.btn48sections.UseVisualStyleBackColor = true;
            this.btn48sections.Click += new System.EventHandler(this.btn48sections_Click);
            // 
            // btn15sections
            // 
            this.btn15sections.Enabled = false;
            this.btn15sections.Location = new System.Drawing.Point(132, 57);
            this.btn15sections.Name = "btn15sections";
            this.btn15sections.Size = new System.Drawing.Size(75, 23);
            this.btn15sections.TabIndex = 14;
            this.btn15sections.Text = "15 sections";
            this.btn15sections.UseVisualStyleBackColor = true;
            this.btn15sections.Click += new System.EventHandler(this.btn15sections_Click);
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(14, 55);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(112, 26);
            this.label53.TabIndex = 12;
            this.label53.Text = "Hard-coded boom";
            this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label50
            // 
            this.label50.Location = new System.Drawing.Point(14, 29);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(112, 26);
            this.label50.TabIndex = 11;
            this.label50.Text = "Use boomconfig.xml";
            this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(14, 2);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(112, 26);
            this.label34.TabIndex = 10;
            this.label34.Text = "Enable simulator";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPolygons
            // 
            this.lblPolygons.Location = new System.Drawing.Point(226, 146);
            this.lblPolygons.Name = "lblPolygons";
            this.lblPolygons.Size = new System.Drawing.Size(65, 18);
            this.lblPolygons.TabIndex = 9;
            this.lblPolygons.Text = "0";
            // 
            // label59
            // 
            this.label59.Location = new System.Drawing.Point(163, 138);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(57, 26);
            this.label59.TabIndex = 8;
            this.label59.Text = "#Polygons";
            this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label112
            // 
            this.label112.AutoSize = true;
            this.label112.Location = new System.Drawing.Point(12, 145);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(52, 13);
            this.label112.TabIndex = 5;
            this.label112.Text = "TDisable:";
            // 
            // label111
            // 
            this.label111.AutoSize = true;
            this.label111.Location = new System.Drawing.Point(14, 119);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(50, 13);
            this.label111.TabIndex = 5;
            this.label111.Text = "TEnable:";
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.Location = new System.Drawing.Point(17, 95);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(47, 13);
            this.label110.TabIndex = 5;
            this.label110.Text = "Overlap:";
            // 
            // numOverlap
            // 
            this.numOverlap.Location = new System.Drawing.Point(70, 91);
            this.numOverlap.Name = "numOverlap";
            this.numOverlap.Size = new System.Drawing.Size(65, 20);
            this.numOverlap.TabIndex = 4;
            this.numOverlap.ValueChanged += new System.EventHandler(this.numOverlap_ValueChanged);
            // 
            // numTDisable
            // 
            this.numTDisable.DecimalPlaces = 2;
            this.numTDisable.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numTDisable.Location = new System.Drawing.Point(70, 143);
            this.numTDisable.Name = "numTDisable";
            this.numTDisable.Size = new System.Drawing.Size(65, 20);
            this.numTDisable.TabIndex = 3;
            this.numTDisable.ValueChanged += new System.EventHandler(this.numTDisable_ValueChanged);
            // 
            // numTEnable
            // 
            this.numTEnable.DecimalPlaces = 2;
            this.numTEnable.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numTEnable.Location = new System.Drawing.Point(70, 117);
            this.numTEnable.Name = "numTEnable";
            this.numTEnable.Size = new System.Drawing.Size(65, 20);
            this.numTEnable.TabIndex = 3;
            this.numTEnable.ValueChanged += new System.EventHandler(this.numTEnable_ValueChanged);
            // 
            // btnScuXmlConfig
            // 
            this.btnScuXmlConfig.Enabled = false;
            this.btnScuXmlConfig.Location = new System.Drawing.Point(132, 31);
            this.btnScuXmlConfig.Name = "btnScuXmlConfig";
            this.btnScuXmlConfig.Size = new System.Drawing.Size(75, 23);
            this.btnScuXmlConfig.TabIndex = 0;
            this.btnScuXmlConfig.Text = "boom cfg.";
            this.btnScuXmlConfig.UseVisualStyleBackColor = true;
            this.btnScuXmlConfig.Click += new System.EventHandler(this.btnScuXmlConfig_Click);
            // 
            // btnScuObjRef
            // 
            this.btnScuObjRef.Location = new System.Drawing.Point(132, 5);
            this.btnScuObjRef.Name = "btnScuObjRef";
            this.btnScuObjRef.Size = new System.Drawing.Size(75, 23);
            this.btnScuObjRef.TabIndex = 0;
            this.btnScuObjRef.Text = "enable";
            this.btnScuObjRef.UseVisualStyleBackColor = true;
            this.btnScuObjRef.Click += new System.EventHandler(this.btnScuObjRef_Click);
            // 
            // tpMCU
            // 
            this.tpMCU.Controls.Add(this.lblMCU_WheelBasedSpeed);
            this.tpMCU.Controls.Add(this.lblMCU_DayNightMode);
            this.tpMCU.Controls.Add(this.lblMCU_SteeringMode);
            this.tpMCU.Controls.Add(this.lblMCU_AutoSteerButton);
            this.tpMCU.Controls.Add(this.label192);
            this.tpMCU.Controls.Add(this.label191);
            this.tpMCU.Controls.Add(this.label190);
            this.tpMCU.Controls.Add(this.label189);
            this.tpMCU.Controls.Add(this.lblMCU_Available);
            this.tpMCU.Controls.Add(this.lblMCU_Type);
            this.tpMCU.Controls.Add(this.label186);
            this.tpMCU.Controls.Add(this.label185);
            this.tpMCU.Controls.Add(this.lblMCU_DrivingDirection);
            this.tpMCU.Controls.Add(this.label184);
            this.tpMCU.Location = new System.Drawing.Point(4, 22);
            this.tpMCU.Name = "tpMCU";
            this.tpMCU.Size = new System.Drawing.Size(421, 179);
            this.tpMCU.TabIndex = 26;
            this.tpMCU.Text = "MCU";
            this.tpMCU.UseVisualStyleBackColor = true;
            // 
            // lblMCU_WheelBasedSpeed
            // 
            this.lblMCU_WheelBasedSpeed.AutoEllipsis = true;
            this.lblMCU_WheelBasedSpeed.Location = new System.Drawing.Point(170, 109);
            this.lblMCU_WheelBasedSpeed.Name = "lblMCU_WheelBasedSpeed";
            this.lblMCU_WheelBasedSpeed.Size = new System.Drawing.Size(174, 14);
            this.lblMCU_WheelBasedSpeed.TabIndex = 35;
            this.lblMCU_WheelBasedSpeed.Text = "NA";
            this.lblMCU_WheelBasedSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMCU_DayNightMode
            // 
            this.lblMCU_DayNightMode.AutoEllipsis = true;
            this.lblMCU_DayNightMode.Location = new System.Drawing.Point(170, 93);
            this.lblMCU_DayNightMode.Name = "lblMCU_DayNightMode";
            this.lblMCU_DayNightMode.Size = new System.Drawing.Size(174, 14);
            this.lblMCU_DayNightMode.TabIndex = 34;
            this.lblMCU_DayNightMode.Text = "NA";
            this.lblMCU_DayNightMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMCU_SteeringMode
            // 
            this.lblMCU_SteeringMode.AutoEllipsis = true;
            this.lblMCU_SteeringMode.Location = new System.Drawing.Point(170, 77);
            this.lblMCU_SteeringMode.Name = "lblMCU_SteeringMode";
            this.lblMCU_SteeringMode.Size = new System.Drawing.Size(174, 14);
            this.lblMCU_SteeringMode.TabIndex = 33;
            this.lblMCU_SteeringMode.Text = "NA";
            this.lblMCU_SteeringMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMCU_AutoSteerButton
            // 
            this.lblMCU_AutoSteerButton.AutoEllipsis = true;
            this.lblMCU_AutoSteerButton.Location = new System.Drawing.Point(170, 61);
            this.lblMCU_AutoSteerButton.Name = "lblMCU_AutoSteerButton";
            this.lblMCU_AutoSteerButton.Size = new System.Drawing.Size(174, 14);
            this.lblMCU_AutoSteerButton.TabIndex = 32;
            this.lblMCU_AutoSteerButton.Text = "NA";
            this.lblMCU_AutoSteerButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label192
            // 
            this.label192.Location = new System.Drawing.Point(8, 109);
            this.label192.Name = "label192";
            this.label192.Size = new System.Drawing.Size(156, 14);
            this.label192.TabIndex = 31;
            this.label192.Text = "Wheel based speed:";
            this.label192.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label191
            // 
            this.label191.Location = new System.Drawing.Point(8, 93);
            this.label191.Name = "label191";
            this.label191.Size = new System.Drawing.Size(156, 14);
            this.label191.TabIndex = 30;
            this.label191.Text = "Day/night mode:";
            this.label191.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label190
            // 
            this.label190.Location = new System.Drawing.Point(8, 77);
            this.label190.Name = "label190";
            this.label190.Size = new System.Drawing.Size(156, 14);
            this.label190.TabIndex = 29;
            this.label190.Text = "Steering mode:";
            this.label190.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label189
            // 
            this.label189.Location = new System.Drawing.Point(8, 61);
            this.label189.Name = "label189";
            this.label189.Size = new System.Drawing.Size(156, 14);
            this.label189.TabIndex = 28;
            this.label189.Text = "Autosteer button:";
            this.label189.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMCU_Available
            // 
            this.lblMCU_Available.AutoEllipsis = true;
            this.lblMCU_Available.Location = new System.Drawing.Point(170, 13);
            this.lblMCU_Available.Name = "lblMCU_Available";
            this.lblMCU_Available.Size = new System.Drawing.Size(174, 14);
            this.lblMCU_Available.TabIndex = 27;
            this.lblMCU_Available.Text = "NA";
            this.lblMCU_Available.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMCU_Type
            // 
            this.lblMCU_Type.AutoEllipsis = true;
            this.lblMCU_Type.Location = new System.Drawing.Point(170, 29);
            this.lblMCU_Type.Name = "lblMCU_Type";
            this.lblMCU_Type.Size = new System.Drawing.Size(174, 14);
            this.lblMCU_Type.TabIndex = 26;
            this.lblMCU_Type.Text = "NA";
            this.lblMCU_Type.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label186
            // 
            this.label186.Location = new System.Drawing.Point(8, 29);
            this.label186.Name = "label186";
            this.label186.Size = new System.Drawing.Size(156, 14);
            this.label186.TabIndex = 25;
            this.label186.Text = "Type:";
            this.label186.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label185
            // 
            this.label185.Location = new System.Drawing.Point(8, 13);
            this.label185.Name = "label185";
            this.label185.Size = new System.Drawing.Size(156, 14);
            this.label185.TabIndex = 24;
            this.label185.Text = "Machine controller:";
            this.label185.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMCU_DrivingDirection
            // 
            this.lblMCU_DrivingDirection.AutoEllipsis = true;
            this.lblMCU_DrivingDirection.Location = new System.Drawing.Point(170, 45);
            this.lblMCU_DrivingDirection.Name = "lblMCU_DrivingDirection";
            this.lblMCU_DrivingDirection.Size = new System.Drawing.Size(174, 14);
            this.lblMCU_DrivingDirection.TabIndex = 23;
            this.lblMCU_DrivingDirection.Text = "NA";
            this.lblMCU_DrivingDirection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label184
            // 
            this.label184.Location = new System.Drawing.Point(8, 45);
            this.label184.Name = "label184";
            this.label184.Size = new System.Drawing.Size(156, 14);
            this.label184.TabIndex = 22;
            this.label184.Text = "Driving direction:";
            this.label184.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tpExternalEvents
            // 
            this.tpExternalEvents.Controls.Add(this.chkOperationMode);
            this.tpExternalEvents.Controls.Add(this.label132);
            this.tpExternalEvents.Controls.Add(this.label130);
            this.tpExternalEvents.Controls.Add(this.label129);
            this.tpExternalEvents.Controls.Add(this.label126);
            this.tpExternalEvents.Controls.Add(this.lblExtStop);
            this.tpExternalEvents.Controls.Add(this.lblExtDrive);
            this.tpExternalEvents.Controls.Add(this.lblExtOpMode);
            this.tpExternalEvents.Controls.Add(this.lblExtGoAux);
            this.tpExternalEvents.Controls.Add(this.lblExtGoMain);
            this.tpExternalEvents.Controls.Add(this.label131);
            this.tpExternalEvents.Controls.Add(this.label109);
            this.tpExternalEvents.Location = new System.Drawing.Point(4, 22);
            this.tpExternalEvents.Name = "tpExternalEvents";
            this.tpExternalEvents.Size = new System.Drawing.Size(421, 179);
            this.tpExternalEvents.TabIndex = 22;
            this.tpExternalEvents.Text = "EXT";
            this.tpExternalEvents.UseVisualStyleBackColor = true;
            // 
            // chkOperationMode
            // 
            this.chkOperationMode.AutoSize = true;
            this.chkOperationMode.Location = new System.Drawing.Point(11, 154);
            this.chkOperationMode.Name = "chkOperationMode";
            this.chkOperationMode.Size = new System.Drawing.Size(142, 17);
            this.chkOperationMode.TabIndex = 12;
            this.chkOperationMode.Text = "Overrule OperationMode";
            this.chkOperationMode.UseVisualStyleBackColor = true;
            this.chkOperationMode.CheckedChanged += new System.EventHandler(this.chkOperationMode_CheckedChanged);
            // 
            // label132
            // 
            this.label132.Location = new System.Drawing.Point(8, 95);
            this.label132.Name = "label132";
            this.label132.Size = new System.Drawing.Size(94, 16);
            this.label132.TabIndex = 11;
            this.label132.Text = "Stop:";
            this.label132.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label130
            // 
            this.label130.Location = new System.Drawing.Point(8, 79);
            this.label130.Name = "label130";
            this.label130.Size = new System.Drawing.Size(94, 16);
            this.label130.TabIndex = 11;
            this.label130.Text = "Drive:";
            this.label130.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label129
            // 
            this.label129.Location = new System.Drawing.Point(8, 63);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(94, 16);
            this.label129.TabIndex = 11;
            this.label129.Text = "Operation Mode:";
            this.label129.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label126
            // 
            this.label126.Location = new System.Drawing.Point(8, 47);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(94, 16);
            this.label126.TabIndex = 11;
            this.label126.Text = "GO (aux):";
            this.label126.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblExtStop
            // 
            this.lblExtStop.Location = new System.Drawing.Point(108, 95);
            this.lblExtStop.Name = "lblExtStop";
            this.lblExtStop.Size = new System.Drawing.Size(42, 16);
            this.lblExtStop.TabIndex = 11;
            this.lblExtStop.Text = "False";
            this.lblExtStop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblExtDrive
            // 
            this.lblExtDrive.Location = new System.Drawing.Point(108, 79);
            this.lblExtDrive.Name = "lblExtDrive";
            this.lblExtDrive.Size = new System.Drawing.Size(42, 16);
            this.lblExtDrive.TabIndex = 11;
            this.lblExtDrive.Text = "False";
            this.lblExtDrive.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblExtOpMode
            // 
            this.lblExtOpMode.Location = new System.Drawing.Point(108, 63);
            this.lblExtOpMode.Name = "lblExtOpMode";
            this.lblExtOpMode.Size = new System.Drawing.Size(42, 16);
            this.lblExtOpMode.TabIndex = 11;
            this.lblExtOpMode.Text = "False";
            this.lblExtOpMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblExtGoAux
            // 
            this.lblExtGoAux.Location = new System.Drawing.Point(108, 47);
            this.lblExtGoAux.Name = "lblExtGoAux";
            this.lblExtGoAux.Size = new System.Drawing.Size(42, 16);
            this.lblExtGoAux.TabIndex = 11;
            this.lblExtGoAux.Text = "False";
            this.lblExtGoAux.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblExtGoMain
            // 
            this.lblExtGoMain.Location = new System.Drawing.Point(108, 31);
            this.lblExtGoMain.Name = "lblExtGoMain";
            this.lblExtGoMain.Size = new System.Drawing.Size(42, 16);
            this.lblExtGoMain.TabIndex = 11;
            this.lblExtGoMain.Text = "False";
            this.lblExtGoMain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label131
            // 
            this.label131.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label131.Location = new System.Drawing.Point(8, 15);
            this.label131.Name = "label131";
            this.label131.Size = new System.Drawing.Size(94, 16);
            this.label131.TabIndex = 11;
            this.label131.Text = "External signals:";
            this.label131.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label109
            // 
            this.label109.Location = new System.Drawing.Point(8, 31);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(94, 16);
            this.label109.TabIndex = 11;
            this.label109.Text = "GO (main):";
            this.label109.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tpDrainage
            // 
            this.tpDrainage.Controls.Add(this.label57);
            this.tpDrainage.Controls.Add(this.lblHeightDiff);
            this.tpDrainage.Controls.Add(this.label51);
            this.tpDrainage.Controls.Add(this.lblDistanceBP);
            this.tpDrainage.Controls.Add(this.lblRequiredHeightRel);
            this.tpDrainage.Controls.Add(this.label43);
            this.tpDrainage.Controls.Add(this.lblRequiredHeightAbs);
            this.tpDrainage.Controls.Add(this.label40);
            this.tpDrainage.Controls.Add(this.lblActualHeightRel);
            this.tpDrainage.Controls.Add(this.label39);
            this.tpDrainage.Controls.Add(this.label18);
            this.tpDrainage.Controls.Add(this.lblActualHeightAbs);
            this.tpDrainage.Controls.Add(this.label16);
            this.tpDrainage.Controls.Add(this.label33);
            this.tpDrainage.Controls.Add(this.lblReferenceHeight);
            this.tpDrainage.Controls.Add(this.lblPercentage);
            this.tpDrainage.Controls.Add(this.label17);
            this.tpDrainage.Controls.Add(this.lblAB);
            this.tpDrainage.Location = new System.Drawing.Point(4, 22);
            this.tpDrainage.Name = "tpDrainage";
            this.tpDrainage.Size = new System.Drawing.Size(421, 179);
            this.tpDrainage.TabIndex = 11;
            this.tpDrainage.Text = "DRAIN";
            this.tpDrainage.UseVisualStyleBackColor = true;
            // 
            // label57
            // 
            this.label57.Location = new System.Drawing.Point(8, 126);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(107, 16);
            this.label57.TabIndex = 71;
            this.label57.Text = "Verschil:";
            // 
            // lblHeightDiff
            // 
            this.lblHeightDiff.BackColor = System.Drawing.SystemColors.Control;
            this.lblHeightDiff.Location = new System.Drawing.Point(121, 126);
            this.lblHeightDiff.Name = "lblHeightDiff";
            this.lblHeightDiff.Size = new System.Drawing.Size(72, 16);
            this.lblHeightDiff.TabIndex = 70;
            this.lblHeightDiff.Text = "-";
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(8, 43);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(114, 16);
            this.label51.TabIndex = 69;
            this.label51.Text = "Afstand tot baseline:";
            // 
            // lblDistanceBP
            // 
            this.lblDistanceBP.BackColor = System.Drawing.SystemColors.Control;
            this.lblDistanceBP.Location = new System.Drawing.Point(121, 43);
            this.lblDistanceBP.Name = "lblDistanceBP";
            this.lblDistanceBP.Size = new System.Drawing.Size(72, 16);
            this.lblDistanceBP.TabIndex = 68;
            this.lblDistanceBP.Text = "-";
            // 
            // lblRequiredHeightRel
            // 
            this.lblRequiredHeightRel.BackColor = System.Drawing.SystemColors.Control;
            this.lblRequiredHeightRel.Location = new System.Drawing.Point(199, 110);
            this.lblRequiredHeightRel.Name = "lblRequiredHeightRel";
            this.lblRequiredHeightRel.Size = new System.Drawing.Size(72, 16);
            this.lblRequiredHeightRel.TabIndex = 67;
            this.lblRequiredHeightRel.Text = "-";
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(8, 110);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(107, 16);
            this.label43.TabIndex = 66;
            this.label43.Text = "Gewenste hoogte:";
            // 
            // lblRequiredHeightAbs
            // 
            this.lblRequiredHeightAbs.BackColor = System.Drawing.SystemColors.Control;
            this.lblRequiredHeightAbs.Location = new System.Drawing.Point(121, 110);
            this.lblRequiredHeightAbs.Name = "lblRequiredHeightAbs";
            this.lblRequiredHeightAbs.Size = new System.Drawing.Size(72, 16);
            this.lblRequiredHeightAbs.TabIndex = 65;
            this.lblRequiredHeightAbs.Text = "-";
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(199, 78);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(125, 16);
            this.label40.TabIndex = 64;
            this.label40.Text = "T.o.v. referentiehoogte";
            // 
            // lblActualHeightRel
            // 
            this.lblActualHeightRel.BackColor = System.Drawing.SystemColors.Control;
            this.lblActualHeightRel.Location = new System.Drawing.Point(199, 94);
            this.lblActualHeightRel.Name = "lblActualHeightRel";
            this.lblActualHeightRel.Size = new System.Drawing.Size(72, 16);
            this.lblActualHeightRel.TabIndex = 63;
            this.lblActualHeightRel.Text = "-";
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(121, 78);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(72, 16);
            this.label39.TabIndex = 62;
            this.label39.Text = "Absoluut";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(8, 94);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(91, 16);
            this.label18.TabIndex = 61;
            this.label18.Text = "Actuele hoogte:";
            // 
            // lblActualHeightAbs
            // 
            this.lblActualHeightAbs.BackColor = System.Drawing.SystemColors.Control;
            this.lblActualHeightAbs.Location = new System.Drawing.Point(121, 94);
            this.lblActualHeightAbs.Name = "lblActualHeightAbs";
            this.lblActualHeightAbs.Size = new System.Drawing.Size(72, 16);
            this.lblActualHeightAbs.TabIndex = 60;
            this.lblActualHeightAbs.Text = "-";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(8, 27);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(107, 16);
            this.label16.TabIndex = 57;
            this.label16.Text = "Referentie hoogte:";
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(8, 11);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(107, 16);
            this.label33.TabIndex = 57;
            this.label33.Text = "Hellingspercentage:";
            // 
            // lblReferenceHeight
            // 
            this.lblReferenceHeight.BackColor = System.Drawing.SystemColors.Control;
            this.lblReferenceHeight.Location = new System.Drawing.Point(121, 27);
            this.lblReferenceHeight.Name = "lblReferenceHeight";
            this.lblReferenceHeight.Size = new System.Drawing.Size(144, 16);
            this.lblReferenceHeight.TabIndex = 56;
            this.lblReferenceHeight.Text = "-";
            // 
            // lblPercentage
            // 
            this.lblPercentage.BackColor = System.Drawing.SystemColors.Control;
            this.lblPercentage.Location = new System.Drawing.Point(121, 11);
            this.lblPercentage.Name = "lblPercentage";
            this.lblPercentage.Size = new System.Drawing.Size(144, 16);
            this.lblPercentage.TabIndex = 56;
            this.lblPercentage.Text = "-";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(8, 59);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(72, 16);
            this.label17.TabIndex = 55;
            this.label17.Text = "A to B:";
            // 
            // lblAB
            // 
            this.lblAB.BackColor = System.Drawing.SystemColors.Control;
            this.lblAB.Location = new System.Drawing.Point(121, 59);
            this.lblAB.Name = "lblAB";
            this.lblAB.Size = new System.Drawing.Size(144, 16);
            this.lblAB.TabIndex = 54;
            this.lblAB.Text = "-";
            // 
            // tpRaster
            // 
            this.tpRaster.Controls.Add(this.lblRasterRowLine);
            this.tpRaster.Controls.Add(this.lblRasterNRC);
            this.tpRaster.Controls.Add(this.label58);
            this.tpRaster.Controls.Add(this.label115);
            this.tpRaster.Controls.Add(this.label124);
            this.tpRaster.Controls.Add(this.label107b);
            this.tpRaster.Controls.Add(this.lblRasterDistanceToTarget);
            this.tpRaster.Controls.Add(this.label41);
            this.tpRaster.Controls.Add(this.lblRasterCounters);
            this.tpRaster.Controls.Add(this.lblRasterThreadAlive);
            this.tpRaster.Controls.Add(this.lblRasterThreadRate);
            this.tpRaster.Controls.Add(this.cTracker1);
            this.tpRaster.Location = new System.Drawing.Point(4, 22);
            this.tpRaster.Name = "tpRaster";
            this.tpRaster.Padding = new System.Windows.Forms.Padding(3);
            this.tpRaster.Size = new System.Drawing.Size(421, 179);
            this.tpRaster.TabIndex = 12;
            this.tpRaster.Text = "GRID";
            this.tpRaster.UseVisualStyleBackColor = true;
            // 
            // lblRasterRowLine
            // 
            this.lblRasterRowLine.BackColor = System.Drawing.SystemColors.Control;
            this.lblRasterRowLine.Location = new System.Drawing.Point(110, 13);
            this.lblRasterRowLine.Name = "lblRasterRowLine";
            this.lblRasterRowLine.Size = new System.Drawing.Size(94, 16);
            this.lblRasterRowLine.TabIndex = 60;
            this.lblRasterRowLine.Text = "-";
            // 
            // lblRasterNRC
            // 
            this.lblRasterNRC.BackColor = System.Drawing.SystemColors.Control;
            this.lblRasterNRC.Location = new System.Drawing.Point(110, 29);
            this.lblRasterNRC.Name = "lblRasterNRC";
            this.lblRasterNRC.Size = new System.Drawing.Size(94, 16);
            this.lblRasterNRC.TabIndex = 64;
            this.lblRasterNRC.Text = "-";
            // 
            // label58
            // 
            this.label58.Location = new System.Drawing.Point(8, 29);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(107, 16);
            this.label58.TabIndex = 65;
            this.label58.Text = "Dichtste raster punt:";
            // 
            // label115
            // 
            this.label115.Location = new System.Drawing.Point(193, 45);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(105, 16);
            this.label115.TabIndex = 61;
            this.label115.Text = "Thread alive:";
            this.label115.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label124
            // 
            this.label124.Location = new System.Drawing.Point(193, 13);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(105, 16);
            this.label124.TabIndex = 61;
            this.label124.Text = "Distance to target:";
            this.label124.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label107b
            // 
            this.label107b.Location = new System.Drawing.Point(193, 29);
            this.label107b.Name = "label107b";
            this.label107b.Size = new System.Drawing.Size(105, 16);
            this.label107b.TabIndex = 61;
            this.label107b.Text = "Extrapolation rate:";
            this.label107b.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblRasterDistanceToTarget
            // 
            this.lblRasterDistanceToTarget.BackColor = System.Drawing.SystemColors.Control;
            this.lblRasterDistanceToTarget.Location = new System.Drawing.Point(304, 13);
            this.lblRasterDistanceToTarget.Name = "lblRasterDistanceToTarget";
            this.lblRasterDistanceToTarget.Size = new System.Drawing.Size(71, 16);
            this.lblRasterDistanceToTarget.TabIndex = 60;
            this.lblRasterDistanceToTarget.Text = "-";
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(8, 13);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(107, 16);
            this.label41.TabIndex = 61;
            this.label41.Text = "Rij en lijn nummer:";
            // 
            // lblRasterCounters
            // 
            this.lblRasterCounters.BackColor = System.Drawing.SystemColors.Control;
            this.lblRasterCounters.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRasterCounters.Location = new System.Drawing.Point(266, 138);
            this.lblRasterCounters.Name = "lblRasterCounters";
            this.lblRasterCounters.Size = new System.Drawing.Size(147, 32);
            this.lblRasterCounters.TabIndex = 60;
            this.lblRasterCounters.Text = "0 - 0 - 0";
            this.lblRasterCounters.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lblRasterThreadAlive
            // 
            this.lblRasterThreadAlive.BackColor = System.Drawing.SystemColors.Control;
            this.lblRasterThreadAlive.Location = new System.Drawing.Point(304, 45);
            this.lblRasterThreadAlive.Name = "lblRasterThreadAlive";
            this.lblRasterThreadAlive.Size = new System.Drawing.Size(71, 16);
            this.lblRasterThreadAlive.TabIndex = 60;
            this.lblRasterThreadAlive.Text = "-";
            // 
            // lblRasterThreadRate
            // 
            this.lblRasterThreadRate.BackColor = System.Drawing.SystemColors.Control;
            this.lblRasterThreadRate.Location = new System.Drawing.Point(304, 29);
            this.lblRasterThreadRate.Name = "lblRasterThreadRate";
            this.lblRasterThreadRate.Size = new System.Drawing.Size(71, 16);
            this.lblRasterThreadRate.TabIndex = 60;
            this.lblRasterThreadRate.Text = "-";
            // 
            // cTracker1
            // 
            this.cTracker1.BackColor = System.Drawing.SystemColors.WindowText;
            this.cTracker1.Grid = 12;
            this.cTracker1.Location = new System.Drawing.Point(11, 64);
            this.cTracker1.LowerRange = 50;
            this.cTracker1.Maximum = 500;
            this.cTracker1.Minimum = 0;
            this.cTracker1.Name = "cTracker1";
            this.cTracker1.RefreshingTime = 50;
            this.cTracker1.Size = new System.Drawing.Size(249, 106);
            this.cTracker1.TabIndex = 66;
            this.cTracker1.Text = "cTracker1";
            this.cTracker1.UpperRange = 450;
            this.cTracker1.Value1 = 0;
            // 
            // tpGfx
            // 
            this.tpGfx.Controls.Add(this.lblZoomLevel);
            this.tpGfx.Controls.Add(this.label187);
            this.tpGfx.Controls.Add(this.label183);
            this.tpGfx.Controls.Add(this.chkGLDepthTest);
            this.tpGfx.Controls.Add(this.groupBox4);
            this.tpGfx.Controls.Add(this.lblIsEnabledDepthTest);
            this.tpGfx.Controls.Add(this.chkCoverageAsLines);
            this.tpGfx.Controls.Add(this.chkCompass);
            this.tpGfx.Controls.Add(this.numCamZ);
            this.tpGfx.Controls.Add(this.numCamY);
            this.tpGfx.Controls.Add(this.numCamX);
            this.tpGfx.Controls.Add(this.checkBox42);
            this.tpGfx.Controls.Add(this.chkShowCursor);
            this.tpGfx.Controls.Add(this.chkDisableOpenGL);
            this.tpGfx.Location = new System.Drawing.Point(4, 22);
            this.tpGfx.Name = "tpGfx";
            this.tpGfx.Size = new System.Drawing.Size(421, 179);
            this.tpGfx.TabIndex = 10;
            this.tpGfx.Text = "GFX";
            this.tpGfx.UseVisualStyleBackColor = true;
            // 
            // lblZoomLevel
            // 
            this.lblZoomLevel.Location = new System.Drawing.Point(343, 129);
            this.lblZoomLevel.Name = "lblZoomLevel";
            this.lblZoomLevel.Size = new System.Drawing.Size(70, 14);
            this.lblZoomLevel.TabIndex = 64;
            this.lblZoomLevel.Text = "0 %";
            // 
            // label187
            // 
            this.label187.Location = new System.Drawing.Point(248, 131);
            this.label187.Name = "label187";
            this.label187.Size = new System.Drawing.Size(89, 14);
            this.label187.TabIndex = 63;
            this.label187.Text = "Zoom:";
            this.label187.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label183
            // 
            this.label183.Location = new System.Drawing.Point(99, 153);
            this.label183.Name = "label183";
            this.label183.Size = new System.Drawing.Size(89, 14);
            this.label183.TabIndex = 61;
            this.label183.Text = "Camera (x,y,z):";
            this.label183.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // chkGLDepthTest
            // 
            this.chkGLDepthTest.AutoSize = true;
            this.chkGLDepthTest.Location = new System.Drawing.Point(8, 128);
            this.chkGLDepthTest.Name = "chkGLDepthTest";
            this.chkGLDepthTest.Size = new System.Drawing.Size(79, 17);
            this.chkGLDepthTest.TabIndex = 62;
            this.chkGLDepthTest.Text = "Depth Test";
            this.chkGLDepthTest.UseVisualStyleBackColor = true;
            this.chkGLDepthTest.CheckedChanged += new System.EventHandler(this.chkGLDepthTest_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lblAvailableRAM);
            this.groupBox4.Controls.Add(this.label108);
            this.groupBox4.Controls.Add(this.lblCpuLoad);
            this.groupBox4.Controls.Add(this.label97);
            this.groupBox4.Controls.Add(this.label96);
            this.groupBox4.Controls.Add(this.btnCpuLoadTest);
            this.groupBox4.Controls.Add(this.numCpuLoadTest);
            this.groupBox4.Location = new System.Drawing.Point(193, 15);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(220, 96);
            this.groupBox4.TabIndex = 61;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "CPU Stress Test";
            // 
            // lblAvailableRAM
            // 
            this.lblAvailableRAM.Location = new System.Drawing.Point(101, 74);
            this.lblAvailableRAM.Name = "lblAvailableRAM";
            this.lblAvailableRAM.Size = new System.Drawing.Size(89, 14);
            this.lblAvailableRAM.TabIndex = 60;
            this.lblAvailableRAM.Text = "0,0 MB";
            // 
            // label108
            // 
            this.label108.Location = new System.Drawing.Point(6, 74);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(89, 14);
            this.label108.TabIndex = 60;
            this.label108.Text = "Available RAM:";
            this.label108.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCpuLoad
            // 
            this.lblCpuLoad.Location = new System.Drawing.Point(101, 56);
            this.lblCpuLoad.Name = "lblCpuLoad";
            this.lblCpuLoad.Size = new System.Drawing.Size(89, 14);
            this.lblCpuLoad.TabIndex = 60;
            this.lblCpuLoad.Text = "0,00 %";
            // 
            // label97
            // 
            this.label97.Location = new System.Drawing.Point(6, 56);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(89, 14);
            this.label97.TabIndex = 60;
            this.label97.Text = "CPU load:";
            this.label97.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label96
            // 
            this.label96.Location = new System.Drawing.Point(6, 28);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(89, 20);
            this.label96.TabIndex = 60;
            this.label96.Text = "Target load [%]:";
            this.label96.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnCpuLoadTest
            // 
            this.btnCpuLoadTest.Location = new System.Drawing.Point(151, 23);
            this.btnCpuLoadTest.Name = "btnCpuLoadTest";
            this.btnCpuLoadTest.Size = new System.Drawing.Size(57, 23);
            this.btnCpuLoadTest.TabIndex = 58;
            this.btnCpuLoadTest.Text = "START";
            this.btnCpuLoadTest.UseVisualStyleBackColor = true;
            this.btnCpuLoadTest.Click += new System.EventHandler(this.btnCpuLoadTest_Click);
            // 
            // numCpuLoadTest
            // 
            this.numCpuLoadTest.Location = new System.Drawing.Point(101, 26);
            this.numCpuLoadTest.Name = "numCpuLoadTest";
            this.numCpuLoadTest.Size = new System.Drawing.Size(43, 20);
            this.numCpuLoadTest.TabIndex = 59;
            this.numCpuLoadTest.Value = new decimal(new int[] { 50, 0, 0, 0 });
            // 
            // lblIsEnabledDepthTest
            // 
            this.lblIsEnabledDepthTest.Location = new System.Drawing.Point(93, 128);
            this.lblIsEnabledDepthTest.Name = "lblIsEnabledDepthTest";
            this.lblIsEnabledDepthTest.Size = new System.Drawing.Size(41, 14);
            this.lblIsEnabledDepthTest.TabIndex = 60;
            this.lblIsEnabledDepthTest.Text = "False";
            this.lblIsEnabledDepthTest.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkCoverageAsLines
            // 
            this.chkCoverageAsLines.AutoSize = true;
            this.chkCoverageAsLines.Location = new System.Drawing.Point(8, 105);
            this.chkCoverageAsLines.Name = "chkCoverageAsLines";
            this.chkCoverageAsLines.Size = new System.Drawing.Size(110, 17);
            this.chkCoverageAsLines.TabIndex = 57;
            this.chkCoverageAsLines.Text = "Coverage as lines";
            this.chkCoverageAsLines.UseVisualStyleBackColor = true;
            this.chkCoverageAsLines.CheckedChanged += new System.EventHandler(this.chkCoverageAsLines_CheckedChanged);
            // 
            // chkCompass
            // 
            this.chkCompass.AutoSize = true;
            this.chkCompass.Location = new System.Drawing.Point(8, 82);
            this.chkCompass.Name = "chkCompass";
            this.chkCompass.Size = new System.Drawing.Size(98, 17);
            this.chkCompass.TabIndex = 57;
            this.chkCompass.Text = "Show compass";
            this.chkCompass.UseVisualStyleBackColor = true;
            this.chkCompass.CheckedChanged += new System.EventHandler(this.chkCompass_CheckedChanged);
            // 
            // numCamZ
            // 
            this.numCamZ.DecimalPlaces = 2;
            this.numCamZ.Location = new System.Drawing.Point(344, 151);
            this.numCamZ.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.numCamZ.Name = "numCamZ";
            this.numCamZ.Size = new System.Drawing.Size(69, 20);
            this.numCamZ.TabIndex = 56;
            this.numCamZ.ValueChanged += new System.EventHandler(this.numCamZ_ValueChanged);
            // 
            // numCamY
            // 
            this.numCamY.DecimalPlaces = 2;
            this.numCamY.Location = new System.Drawing.Point(269, 151);
            this.numCamY.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.numCamY.Name = "numCamY";
            this.numCamY.Size = new System.Drawing.Size(69, 20);
            this.numCamY.TabIndex = 56;
            this.numCamY.ValueChanged += new System.EventHandler(this.numCamY_ValueChanged);
            // 
            // numCamX
            // 
            this.numCamX.DecimalPlaces = 2;
            this.numCamX.Location = new System.Drawing.Point(194, 151);
            this.numCamX.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.numCamX.Name = "numCamX";
            this.numCamX.Size = new System.Drawing.Size(69, 20);
            this.numCamX.TabIndex = 56;
            this.numCamX.ValueChanged += new System.EventHandler(this.numCamX_ValueChanged);
            // 
            // checkBox42
            // 
            this.checkBox42.Location = new System.Drawing.Point(8, 60);
            this.checkBox42.Name = "checkBox42";
            this.checkBox42.Size = new System.Drawing.Size(130, 16);
            this.checkBox42.TabIndex = 55;
            this.checkBox42.Text = "Show line acquisition path";
            this.checkBox42.CheckedChanged += new System.EventHandler(this.checkBox42_CheckedChanged);
            // 
            // chkShowCursor
            // 
            this.chkShowCursor.Location = new System.Drawing.Point(8, 38);
            this.chkShowCursor.Name = "chkShowCursor";
            this.chkShowCursor.Size = new System.Drawing.Size(96, 16);
            this.chkShowCursor.TabIndex = 55;
            this.chkShowCursor.Text = "Show cursor";
            this.chkShowCursor.CheckedChanged += new System.EventHandler(this.chkShowCursor_CheckedChanged);
            // 
            // chkDisableOpenGL
            // 
            this.chkDisableOpenGL.AutoSize = true;
            this.chkDisableOpenGL.Location = new System.Drawing.Point(8, 15);
            this.chkDisableOpenGL.Name = "chkDisableOpenGL";
            this.chkDisableOpenGL.Size = new System.Drawing.Size(142, 17);
            this.chkDisableOpenGL.TabIndex = 0;
            this.chkDisableOpenGL.Text = "Freeze OpenGL updates";
            this.chkDisableOpenGL.UseVisualStyleBackColor = true;
            this.chkDisableOpenGL.CheckedChanged += new System.EventHandler(this.chkDisableOpenGL_CheckedChanged);
            // 
            // tpSignals
            // 
            this.tpSignals.Controls.Add(this.Tracker1);
            this.tpSignals.Controls.Add(this.Panel1);
            this.tpSignals.Controls.Add(this.Label13);
            this.tpSignals.Controls.Add(this.Label14);
            this.tpSignals.Controls.Add(this.Label15);
            this.tpSignals.Location = new System.Drawing.Point(4, 22);
            this.tpSignals.Name = "tpSignals";
            this.tpSignals.Size = new System.Drawing.Size(421, 179);
            this.tpSignals.TabIndex = 0;
            this.tpSignals.Text = "Signals";
            this.tpSignals.UseVisualStyleBackColor = true;
            // 
            // Tracker1
            // 
            this.Tracker1.BackColor = System.Drawing.SystemColors.WindowText;
            this.Tracker1.Grid = 12;
            this.Tracker1.Location = new System.Drawing.Point(32, 8);
            this.Tracker1.LowerRange = 200;
            this.Tracker1.Maximum = 500;
            this.Tracker1.Minimum = 0;
            this.Tracker1.Name = "Tracker1";
            this.Tracker1.RefreshingTime = 50;
            this.Tracker1.Size = new System.Drawing.Size(216, 144);
            this.Tracker1.TabIndex = 53;
            this.Tracker1.Text = "Tracker1";
            this.Tracker1.UpperRange = 300;
            this.Tracker1.Value1 = 250;
            // 
            // Label13
            // 
            this.Label13.Location = new System.Drawing.Point(8, 8);
            this.Label13.Name = "Label13";
            this.Label13.Size = new System.Drawing.Size(24, 16);
            this.Label13.TabIndex = 52;
            this.Label13.Text = "5.0";
            // 
            // Label14
            // 
            this.Label14.Location = new System.Drawing.Point(8, 136);
            this.Label14.Name = "Label14";
            this.Label14.Size = new System.Drawing.Size(24, 16);
            this.Label14.TabIndex = 52;
            this.Label14.Text = "0.0";
            // 
            // Label15
            // 
            this.Label15.Location = new System.Drawing.Point(8, 72);
            this.Label15.Name = "Label15";
            this.Label15.Size = new System.Drawing.Size(24, 16);
            this.Label15.TabIndex = 52;
            this.Label15.Text = "2.5";
            // 
            // label115b
            // 
            this.label115b.Location = new System.Drawing.Point(0, 0);
            this.label115b.Name = "label115b";
            this.label115b.Size = new System.Drawing.Size(100, 23);
            this.label115b.TabIndex = 0;
            // 
            // tmrESRI
            // 
            this.tmrESRI.Interval = 1000;
            // 
            // tmrLabelUpdate
            // 
            this.tmrLabelUpdate.Tick += new System.EventHandler(this.tmrLabelUpdate_Tick);
            // 
            // tmrSignalUpdate
            // 
            this.tmrSignalUpdate.Tick += new System.EventHandler(this.tmrSignalUpdate_Tick);
            // 
            // label173
            // 
            this.label173.Location = new System.Drawing.Point(8, 91);
            this.label173.Name = "label173";
            this.label173.Size = new System.Drawing.Size(93, 14);
            this.label173.TabIndex = 20;
            this.label173.Text = "Rear.NRP:";
            this.label173.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label174
            // 
            this.label174.Location = new System.Drawing.Point(8, 77);
            this.label174.Name = "label174";
            this.label174.Size = new System.Drawing.Size(93, 14);
            this.label174.TabIndex = 19;
            this.label174.Text = "Rear.ARP:";
            this.label174.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label175
            // 
            this.label175.Location = new System.Drawing.Point(8, 63);
            this.label175.Name = "label175";
            this.label175.Size = new System.Drawing.Size(93, 14);
            this.label175.TabIndex = 18;
            this.label175.Text = "Tractor.DRP:";
            this.label175.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label176
            // 
            this.label176.Location = new System.Drawing.Point(8, 49);
            this.label176.Name = "label176";
            this.label176.Size = new System.Drawing.Size(93, 14);
            this.label176.TabIndex = 17;
            this.label176.Text = "Tractor.NRP:";
            this.label176.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label177
            // 
            this.label177.Location = new System.Drawing.Point(8, 35);
            this.label177.Name = "label177";
            this.label177.Size = new System.Drawing.Size(93, 14);
            this.label177.TabIndex = 16;
            this.label177.Text = "Tractor.ARP:";
            this.label177.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label178
            // 
            this.label178.Location = new System.Drawing.Point(8, 21);
            this.label178.Name = "label178";
            this.label178.Size = new System.Drawing.Size(93, 14);
            this.label178.TabIndex = 15;
            this.label178.Text = "Front.DRP:";
            this.label178.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label85
            // 
            this.label85.Location = new System.Drawing.Point(43, 138);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(116, 13);
            this.label85.TabIndex = 16;
            this.label85.Text = "remote control unit:";
            this.label85.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // chkSmartSwitchActiveState
            // 
            this.chkSmartSwitchActiveState.AutoSize = true;
            this.chkSmartSwitchActiveState.Location = new System.Drawing.Point(313, 148);
            this.chkSmartSwitchActiveState.Name = "chkSmartSwitchActiveState";
            this.chkSmartSwitchActiveState.Size = new System.Drawing.Size(84, 17);
            this.chkSmartSwitchActiveState.TabIndex = 17;
            this.chkSmartSwitchActiveState.Text = "Active State";
            this.chkSmartSwitchActiveState.UseVisualStyleBackColor = true;
            this.chkSmartSwitchActiveState.Click += new System.EventHandler(this.chkSmartSwitchActiveState_Click);
            // 
            // lblRCU
            // 
            this.lblRCU.Location = new System.Drawing.Point(165, 138);
            this.lblRCU.Name = "lblRCU";
            this.lblRCU.Size = new System.Drawing.Size(40, 13);
            this.lblRCU.TabIndex = 17;
            this.lblRCU.Text = "-";
            // 
            // frmDebug
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(429, 205);
            this.Controls.Add(this.Tabs);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(408, 208);
            this.Name = "frmDebug";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Debug";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDebug_FormClosing);
            this.Load += new System.EventHandler(this.frmDebug_Load);
            this.VisibleChanged += new System.EventHandler(this.frmDebug_VisibleChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDebug_KeyDown);
            this.Panel1.ResumeLayout(false);
            this.Tabs.ResumeLayout(false);
            this.tpTuning.ResumeLayout(false);
            this.tpTrack.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numTrackCenterBackward)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTrackCenterForward)).EndInit();
            this.tpSchijf.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numDiskDealerGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDiskD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDiskI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDiskP)).EndInit();
            this.tpSideShift.ResumeLayout(false);
            this.tpPloeg.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.tpDualAxle.ResumeLayout(false);
            this.tpDualAxle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFrontSampleTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFrontInputErrorMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFrontSteerRangeMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFrontSteerRangeMin)).EndInit();
            this.tpHeading.ResumeLayout(false);
            this.tpHeading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCrabAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFixedFrameYawOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVehTowDist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numImplementLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPopulation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHeadingSampleDist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAntennaOffset)).EndInit();
            this.tpField.ResumeLayout(false);
            this.tpLookAhead.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numLookAheadGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFixedLookAheadAux)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLookAheadOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLookAheadMax)).EndInit();
            this.tpGuidanceController.ResumeLayout(false);
            this.tpGuidanceController.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPisAg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPisGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOffTrackHeadingScale)).EndInit();
            this.tpPID2.ResumeLayout(false);
            this.tpPID2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDiffGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numiMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIntGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPropGain)).EndInit();
            this.tpEHV.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numGainP_disk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGainI_disk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGainD_disk)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numCorrectionScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGainP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGainI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGainD)).EndInit();
            this.tpIMU.ResumeLayout(false);
            this.tpIMU.PerformLayout();
            this.tpGPS.ResumeLayout(false);
            this.tpGPS.PerformLayout();
            this.tpPOS.ResumeLayout(false);
            this.tpIbsSteering.ResumeLayout(false);
            this.tpIbsSteering.PerformLayout();
            this.tpCAN.ResumeLayout(false);
            this.tpSCU.ResumeLayout(false);
            this.tpSCU.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numOverlap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTDisable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTEnable)).EndInit();
            this.tpMCU.ResumeLayout(false);
            this.tpExternalEvents.ResumeLayout(false);
            this.tpExternalEvents.PerformLayout();
            this.tpDrainage.ResumeLayout(false);
            this.tpRaster.ResumeLayout(false);
            this.tpGfx.ResumeLayout(false);
            this.tpGfx.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numCpuLoadTest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCamZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCamY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCamX)).EndInit();
            this.tpSignals.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
