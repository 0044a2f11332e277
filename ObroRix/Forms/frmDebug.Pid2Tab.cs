/*
 * Backs the PID2 tuning tab of the debug form and two status readouts for grading and raster data.
 * initTab_PID2 copies the PID2 gains of whichever steering controller is set (ws, ibs, ts or dxs)
 * into the numeric boxes. Each box's ValueChanged handler writes edits back into the same settings
 * objects. For dxs, cmbDualAxle picks the front or rear axle controller every time a method reads
 * or writes gains. The updateStatus methods only fill labels, and updateStatus_PID2 relies on
 * initTab_PID2 having set centerScale first.
 */
using System;
using System.Windows.Forms;
using ObroRix.Classes;
using Mivatix.Nav;

namespace ObroRix.Forms
{
    public partial class frmDebug : Form
    {
        /// <summary>
        /// Fills the tab from the live controller settings. It runs again whenever the axle choice
        /// changes or defaults are restored.
        /// </summary>
        private void initTab_PID2()
        {
            // The four blocks are independent, so if more than one controller is set, the last
            // one's values stay in the boxes. Setting Value raises ValueChanged when the number
            // differs, which writes it straight back to every set controller. NumericUpDown throws
            // if a gain lies outside the box's Minimum and Maximum.
            if (ws != null)
            {
                numPropGain.Value = (decimal)ws.PID.Settings.PID2.pGain;
                numIntGain.Value = (decimal)ws.PID.Settings.PID2.iGain;
                numDiffGain.Value = (decimal)ws.PID.Settings.PID2.dGain;
                numiMax.Value = (decimal)ws.PID.Settings.PID2.iMax;
            }

            if (ibs != null)
            {
                numPropGain.Value = (decimal)ibs.PID.Settings.PID2.pGain;
                numIntGain.Value = (decimal)ibs.PID.Settings.PID2.iGain;
                numDiffGain.Value = (decimal)ibs.PID.Settings.PID2.dGain;
                numiMax.Value = (decimal)ibs.PID.Settings.PID2.iMax;
            }

            if (ts != null)
            {
                numPropGain.Value = (decimal)ts.PID.Settings.PID2.pGain;
                numIntGain.Value = (decimal)ts.PID.Settings.PID2.iGain;
                numDiffGain.Value = (decimal)ts.PID.Settings.PID2.dGain;
                numiMax.Value = (decimal)ts.PID.Settings.PID2.iMax;
            }

            if (dxs != null)
            {
                // Index 0 selects the front axle. Any other index, including -1 with nothing
                // selected, selects the rear axle.
                PidController cPid = (cmbDualAxle.SelectedIndex == 0)
                                   ? dxs.frontAxlePid : dxs.rearAxlePid;

                numPropGain.Value = (decimal)cPid.Settings.PID2.pGain;
                numIntGain.Value = (decimal)cPid.Settings.PID2.iGain;
                numDiffGain.Value = (decimal)cPid.Settings.PID2.dGain;
                numiMax.Value = (decimal)cPid.Settings.PID2.iMax;
            }

            // Converts the maximum steering angle from radians to degrees. For example, 0.5 rad
            // times 57.2958 gives about 28.65, which updateStatus_PID2 uses to scale CenterOffset.
            centerScale = _controller.OrVehicles.myTractor.Settings.Offsets.MaxSteeringAngle * (float)(180 / Math.PI);

            chkEnableDriftComp.Checked = _controller.OrSettings.ActiveMachine.MainHeading.EnableDriftCompensation;

            // 250 ms gives four label refreshes per second.
            tmrLabelUpdate.Interval = 250;
        }

        private void updateStatus_PID2()
        {
            if (ws != null)
            {
                lblActualP.Text = ws.PID.actualPgain.ToString("F3");
                lblActualI.Text = ws.PID.actualIgain.ToString("F3");
                lblActualD.Text = ws.PID.actualDgain.ToString("F3");

                lblPTerm.Text = ws.PID.PTerm.ToString("F2");
                lblITerm.Text = ws.PID.ITerm.ToString("F2");
                lblDTerm.Text = ws.PID.DTerm.ToString("F2");

                // CenterOffset times the steering range in degrees. With centerScale 28.65 and an
                // offset of 0.1, the label reads "2.87°".
                float degs = centerScale * ws.PID.CenterOffset;
                lblCenterOffset.Text = string.Format("{0:F2}°", degs);
                lblDriftOffset.Text = _controller.OrVehicles.myTractor.DriftOffset.ToString("F2");
            }

            if (ibs != null)
            {
                lblActualP.Text = ibs.PID.actualPgain.ToString("F3");
                lblActualI.Text = ibs.PID.actualIgain.ToString("F3");
                lblActualD.Text = ibs.PID.actualDgain.ToString("F3");

                lblPTerm.Text = ibs.PID.PTerm.ToString("F2");
                lblITerm.Text = ibs.PID.ITerm.ToString("F2");
                lblDTerm.Text = ibs.PID.DTerm.ToString("F2");

                float degs = centerScale * ibs.PID.CenterOffset;
                lblCenterOffset.Text = string.Format("{0:F2}°", degs);
                lblDriftOffset.Text = _controller.OrVehicles.myTractor.DriftOffset.ToString("F2");
            }

            if (ts != null)
            {
                lblActualP.Text = ts.PID.actualPgain.ToString("F3");
                lblActualI.Text = ts.PID.actualIgain.ToString("F3");
                lblActualD.Text = ts.PID.actualDgain.ToString("F3");

                lblPTerm.Text = ts.PID.PTerm.ToString("F2");
                lblITerm.Text = ts.PID.ITerm.ToString("F2");
                lblDTerm.Text = ts.PID.DTerm.ToString("F2");

                float degs = centerScale * ts.PID.CenterOffset;
                lblCenterOffset.Text = string.Format("{0:F2}°", degs);
                lblDriftOffset.Text = _controller.OrVehicles.myTractor.DriftOffset.ToString("F2");
            }

            if (dxs != null)
            {
                PidController cPid = (cmbDualAxle.SelectedIndex == 0)
                                   ? dxs.frontAxlePid : dxs.rearAxlePid;

                lblActualP.Text = cPid.actualPgain.ToString("F3");
                lblActualI.Text = cPid.actualIgain.ToString("F3");
                lblActualD.Text = cPid.actualDgain.ToString("F3");

                lblPTerm.Text = cPid.PTerm.ToString("F2");
                lblITerm.Text = cPid.ITerm.ToString("F2");
                lblDTerm.Text = cPid.DTerm.ToString("F2");

                float degs = centerScale * cPid.CenterOffset;
                lblCenterOffset.Text = string.Format("{0:F2}°", degs);
                lblDriftOffset.Text = _controller.OrVehicles.myTractor.DriftOffset.ToString("F2");
            }
        }

        /// <summary>
        /// Reloads the boxes from the newly chosen axle. Any ValueChanged this causes writes to
        /// that axle, because the handlers read SelectedIndex when they fire.
        /// </summary>
        private void cmbDualAxle_SelectedIndexChanged(object sender, EventArgs e)
        {
            initTab_PID2();
        }

        /// <summary>
        /// Restores PID2 defaults for ws and for the selected dxs axle. ibs and ts keep their
        /// current gains.
        /// </summary>
        private void btnPid2Defaults_Click(object sender, EventArgs e)
        {
            if (ws != null)
            {
                ws.PID.Settings.PID2.SetDefaults();
            }

            if (dxs != null)
            {
                PidController cPid = (cmbDualAxle.SelectedIndex == 0)
                                   ? dxs.frontAxlePid : dxs.rearAxlePid;

                cPid.Settings.PID2.SetDefaults();
            }

            // Refreshes the boxes so they show the restored defaults instead of the old numbers.
            initTab_PID2();
        }

        /// <summary>
        /// Decimal box values are cast to float for the settings, so very fine decimal steps can
        /// round slightly.
        /// </summary>
        private void numPropGain_ValueChanged(object sender, EventArgs e)
        {
            if (ws != null)
            {
                ws.PID.Settings.PID2.pGain = (float)numPropGain.Value;
            }

            if (ibs != null)
            {
                ibs.PID.Settings.PID2.pGain = (float)numPropGain.Value;
            }

            if (ts != null)
            {
                ts.PID.Settings.PID2.pGain = (float)numPropGain.Value;
            }

            if (dxs != null)
            {
                PidController cPid = (cmbDualAxle.SelectedIndex == 0)
                                   ? dxs.frontAxlePid : dxs.rearAxlePid;

                cPid.Settings.PID2.pGain = (float)numPropGain.Value;
            }
        }

        private void numIntGain_ValueChanged(object sender, EventArgs e)
        {
            if (ws != null)
            {
                ws.PID.Settings.PID2.iGain = (float)numIntGain.Value;
            }

            if (ibs != null)
            {
                ibs.PID.Settings.PID2.iGain = (float)numIntGain.Value;
            }
            if (ts != null)
            {
                ts.PID.Settings.PID2.iGain = (float)numIntGain.Value;
            }

            if (dxs != null)
            {
                PidController cPid = (cmbDualAxle.SelectedIndex == 0)
                                   ? dxs.frontAxlePid : dxs.rearAxlePid;

                cPid.Settings.PID2.iGain = (float)numIntGain.Value;
            }
        }

        private void numDiffGain_ValueChanged(object sender, EventArgs e)
        {
            if (ws != null)
            {
                ws.PID.Settings.PID2.dGain = (float)numDiffGain.Value;
            }

            if (ibs != null)
            {
                ibs.PID.Settings.PID2.dGain = (float)numDiffGain.Value;
            }

            if (ts != null)
            {
                ts.PID.Settings.PID2.dGain = (float)numDiffGain.Value;
            }

            if (dxs != null)
            {
                PidController cPid = (cmbDualAxle.SelectedIndex == 0)
                                   ? dxs.frontAxlePid : dxs.rearAxlePid;

                cPid.Settings.PID2.dGain = (float)numDiffGain.Value;
            }
        }

        private void numiMax_ValueChanged(object sender, EventArgs e)
        {
            if (ws != null)
            {
                ws.PID.Settings.PID2.iMax = (float)numiMax.Value;
            }

            if (ibs != null)
            {
                ibs.PID.Settings.PID2.iMax = (float)numiMax.Value;
            }

            if (ts != null)
            {
                ts.PID.Settings.PID2.iMax = (float)numiMax.Value;
            }

            if (dxs != null)
            {
                PidController cPid = (cmbDualAxle.SelectedIndex == 0)
                                   ? dxs.frontAxlePid : dxs.rearAxlePid;

                cPid.Settings.PID2.iMax = (float)numiMax.Value;
            }
        }

        /// <summary>
        /// Writes the flag to OrNavigation, while initTab_PID2 fills the box from
        /// ActiveMachine.MainHeading.
        /// </summary>
        private void chkEnableDriftComp1_CheckedChanged(object sender, EventArgs e)
        {
            _controller.OrNavigation.EnableDriftCompensation = chkEnableDriftComp.Checked;
        }

        private void updateStatus_Drainage()
        {
            //Extra numbers
            lblAB.Text = _controller.OrFields.AtoB.ToString();
            // Slope1 is shown with its default formatting, followed by a percent sign.
            lblPercentage.Text = String.Format("{0} %",_controller.OrGrader.Slope1);
            lblReferenceHeight.Text = String.Format("{0:F2} m",_controller.OrGrader.ReferenceHeight);
            lblActualHeightAbs.Text = String.Format("{0:F2} m",_controller.OrGrader.ActualHeight);
            // Relative height is actual minus reference height, so a positive value means above
            // the reference.
            lblActualHeightRel.Text = String.Format("{0:F2} m",_controller.OrGrader.ActualHeight - _controller.OrGrader.ReferenceHeight);
            lblRequiredHeightAbs.Text = String.Format("{0:F2} m",_controller.OrGrader.DesiredHeight);
            lblRequiredHeightRel.Text = String.Format("{0:F2} m",_controller.OrGrader.DesiredHeight - _controller.OrGrader.ReferenceHeight);
            // Converts metres to centimetres with one decimal. For example, 0.034 m is shown as
            // "3.4 cm".
            lblHeightDiff.Text = String.Format("{0:F1} cm",_controller.OrGrader.HeightDifference*100);
        }

        private void updateStatus_Raster()
        {
            // Returns before touching Primary or the counters while the raster has not been set
            // up, leaving the labels as they were.
            if (!_controller.OrRaster.Initialized)
                return;

            lblRasterThreadRate.Text = (_controller.OrRaster.ExtrapolationRate).ToString("F2") + " Hz";
            lblRasterThreadAlive.Text = _controller.OrRaster.WorkerAlive.ToString();

            lblRasterDistanceToTarget.Text = _controller.OrRaster.Primary.DistanceToTRC.ToString("F3");
            RasterCoord rast = _controller.OrRaster.Primary.NRC;
            lblRasterRowLine.Text = String.Format("{0}; {1}", rast.RowNumber, rast.LineNumber);
            lblRasterNRC.Text = String.Format("{0:F2}; {1:F2}", rast.Local.X, rast.Local.Y);
            // Shows the prime, second and raster event counters in that order, separated by
            // dashes.
            lblRasterCounters.Text = String.Format("{0} - {1} - {2}",
                _controller.OrRaster.Debug_cntPrimeEvent, _controller.OrRaster.Debug_cntSecondEvent, _controller.OrRaster.Debug_cntRasterEvent);
        }

        protected override void Dispose(bool disposing)
        {
            // Tracker1 is disposed on every call, whatever the disposing flag, before the designer
            // components and the base form are released.
            Tracker1.Dispose();
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
