/*
 * Drives one digital output that lets the vehicle run or halts it, following the stop-and-go
 * settings of the active machine. The constructor reads those settings and picks the output
 * channel. SetEventHandlers must then be called to subscribe to GPS mode, headland zone and
 * auto-steer events. Those handlers call Start or Stop, which write the output level and keep
 * VehicleStopped in step.
 */
using System;
using Mivatix.Common;
using Mivatix.Dbg;
using Mivatix.Das;
using Mivatix.Gps;
using Mivatix.Field;

namespace ObroRix.Classes
{
    public class AutonomousDriving
    {
        private readonly Controller appController;
        private readonly bool autoResume;
        private readonly bool headlandStop;
        private readonly bool invertedSignal;
        private readonly bool linkWithAutoSteer;
        private bool rtkAvailable;
        private bool autoSteerEnabled;


        /// <summary>
        /// When stop-and-go is off, this returns early, so Active stays false and SetEventHandlers
        /// later does nothing.
        /// </summary>
        public AutonomousDriving(Controller controller)
        {
            appController = controller;
            if (!appController.OrSettings.ActiveMachine.StopAndGo.IsActive) return;

            Active = true;
            VehicleStopped = true;
            autoResume = appController.OrSettings.ActiveMachine.StopAndGo.AutoResume;
            headlandStop = appController.OrSettings.ActiveMachine.StopAndGo.HeadlandStop;
            invertedSignal = appController.OrSettings.ActiveMachine.StopAndGo.InvertedSignal;
            linkWithAutoSteer = appController.OrSettings.ActiveMachine.StopAndGo.LinkWithAutoSteer;
            switch (appController.OrSettings.ActiveMachine.StopAndGo.SignalOut)
            {
                case SignalOutType.Stop: Channel = DO.FWD; break;
                case SignalOutType.SideShift: Channel = DO.SS; break;
                case SignalOutType.DO1_DO3: Channel = DO.SSLEFT; break;
                case SignalOutType.Lamp: Channel = DO.LED; break;
                // An unknown output type logs an error and clears Active, so no handlers are
                // attached and the output is never driven.
                default: appController.OrDebug.Write("Autonomous driving can not start (invalid output channel)", EntryType.Error, EntryId.AutonomousDriving); Active = false; break;
            }
            if (Active) 
            {
                appController.OrDebug.Write("Autonomous driving initialized");
            }
        }

        public void SetEventHandlers()
        {
            if (!Active) return;
            appController.OrGPS.GpsModeChanged += new GpsModeChangedEventHandler(onGpsModeChanged);
            ((ZoneDetector)appController.OrFields.InHeadlandDetection).ZoneReached += onHeadlandReached;
            appController.OrNavigation.AutoSteerChanged += onAutoSteerChanged;
        }

        private void onHeadlandReached(object sender, EventArgs e)
        {
            if (headlandStop) Stop();
        }

        /// <summary>
        /// Both arguments are ignored; the current receiver state is reread on every change.
        /// </summary>
        private void onGpsModeChanged(SolutionType Mode, AntennaType Antenna) 
        {
            // On a multi-antenna receiver both Main and Aux1 must report RTK_Fixed; either one
            // dropping the fix stops the vehicle.
            rtkAvailable  = appController.OrGPS.Main.Mode == SolutionType.RTK_Fixed;
            if (appController.OrGPS.IsMultiAntenna)
            {
                rtkAvailable &= appController.OrGPS.Aux1.Mode == SolutionType.RTK_Fixed;
            }
            if (!rtkAvailable) Stop();
            // Regaining a fix resumes only with autoResume set, and Start still needs auto-steer
            // engaged. With autoResume off, the vehicle stays stopped until auto-steer is
            // re-engaged.
            if (rtkAvailable && autoResume) Start();
        }

        private void onAutoSteerChanged(object sender, SteeringChangedEventArgs e)
        {
            // Only instance 0 counts. Disengaging steering clears the flag but does not call Stop.
            autoSteerEnabled = e.Instance == 0 && e.IsSteering;
            if (autoSteerEnabled && linkWithAutoSteer) Start();
        }

        private void Start()
        {
            // If either condition fails, nothing is written and VehicleStopped keeps its value.
            if (autoSteerEnabled && rtkAvailable)
            {
                // The run level is true unless the signal is inverted; Stop writes the opposite
                // value.
                bool level = !invertedSignal;
                appController.OrDAC.DOut(Channel, level);
                // SignalOutType.SideShift maps to DO5 and is driven together with DO4, so both
                // outputs always carry the same level; Stop repeats this pairing and must stay in
                // step with it.
                if (Channel == DO.SS) appController.OrDAC.DOut(DO.SSLEFT, level);
                VehicleStopped = false;
                appController.OrDebug.Write("Autonomous driving: start");
            }
        }

        private void Stop()
        {
            // Stop has no guard, so a repeated stop rewrites the same level and logs again.
            bool level = invertedSignal;
            appController.OrDAC.DOut(Channel, level);
            if (Channel == DO.SS) appController.OrDAC.DOut(DO.SSLEFT, level);
            VehicleStopped = true;
            appController.OrDebug.Write("Autonomous driving: stop");
        }

        public bool Active { get; private set; }
        public bool VehicleStopped { get; private set; }
        private DO Channel { get; set; }
    }
}
