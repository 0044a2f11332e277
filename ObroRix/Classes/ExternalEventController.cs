using System;
using System.Windows.Forms;
using Mivatix.Common;
using Mivatix.Das;

namespace ObroRix.Classes
{
    /// <summary>
    /// External inputs (Controller.OrExternalEvents): the digital inputs of the tractor and
    /// implement I/O controllers (their defined events by identifier) and the Grayhill keys, each
    /// bound to an ExtEventType by the machine settings, and the keys of the USB remote, turned
    /// into the events of the screens.
    /// </summary>
    public class ExternalEventController
    {
        public event ExternalEventHandler ExternalMainGoEvent;
        public event ExternalEventHandler ExternalAuxGoEvent;
        public event ExternalEventHandler ExternalDriveEvent;
        public event ExternalEventHandler ExternalStopEvent;
        public event ExternalEventHandler OperationModeEvent;
        public event ExternalEventHandler OperatorSeatEvent;
        public event EventHandler ExternalButtonPressed;

        readonly ExternalEventSettings settings;
        bool operationMode;

        public ExternalEventController(ExternalEventSettings extEvents)
        {
            settings = extEvents;
        }

        public bool Active
        {
            get { return settings.IsActive; }
        }

        /// <summary>
        /// The implement is working; InvertOpMode inverts the input.
        /// </summary>
        public bool OperationMode
        {
            get { return operationMode ^ InvertOpMode; }
            set { operationMode = value ^ InvertOpMode; }
        }

        public bool InvertOpMode { get; set; }

        public void OnKeyDown(KeyEventArgs e)
        {
        }

        /// <summary>
        /// A key of the USB remote (it types keys) counts as the external button.
        /// </summary>
        public void OnKeyUp(KeyEventArgs e)
        {
            if (settings.UseRemoteUsbControl && ExternalButtonPressed != null) ExternalButtonPressed(this, EventArgs.Empty);
        }

        public void OnDinStatusChanged_Tractor(byte pinNumber, bool pinStatus, bool isExtEvent)
        {
            onDinStatusChanged(pinNumber, pinStatus, isExtEvent);
        }

        public void OnDinStatusChanged_Implement(byte pinNumber, bool pinStatus, bool isExtEvent)
        {
            onDinStatusChanged(pinNumber, pinStatus, isExtEvent);
        }

        public void OnGrayhillButtonPressed(int buttonId, bool pressed)
        {
            foreach (GrayhillSettings.Configuration function in settings.Grayhill.Functions)
            {
                if (function.ID == buttonId) raise(function.Function, pressed);
            }
        }

        public void OnGrayhillRotarySwitchChanged(byte encoderCount, int deltaCount)
        {
        }

        /// <summary>
        /// The I/O board's analog inputs 2, 3, 4, 6 and 7 as switches (DasController.EventControl: at or
        /// below 1 V low, at or above 4 V high, in between released), for the inputs that have a function.
        /// </summary>
        public void Attach(DasController das)
        {
            das.UseEventChannel2 = settings.AI2Low != ExtEventType.None || settings.AI2High != ExtEventType.None;
            das.UseEventChannel3 = settings.AI3Low != ExtEventType.None || settings.AI3High != ExtEventType.None;
            das.UseEventChannel4 = settings.AI4Low != ExtEventType.None || settings.AI4High != ExtEventType.None;
            das.UseEventChannel6 = settings.AI6Low != ExtEventType.None || settings.AI6High != ExtEventType.None;
            das.UseEventChannel7 = settings.AI7Low != ExtEventType.None || settings.AI7High != ExtEventType.None;
            das.AnalogInPressed += (s, channel, value) => raise(functions((byte)channel, value >= 4), true);
            das.AnalogInReleased += (s, channel, value) => { raise(functions((byte)channel, true), false); raise(functions((byte)channel, false), false); };
        }

        /// <summary>
        /// A defined event of an I/O controller comes with its identifier: the tractor (2) and
        /// implement (6) autosteer switches are the GO keys, 21 the operator seat switch. An
        /// undefined input comes with its pin: input AIn has a function for its high and one for
        /// its low level.
        /// </summary>
        void onDinStatusChanged(byte pinNumber, bool pinStatus, bool isExtEvent)
        {
            if (isExtEvent)
            {
                if (pinNumber == 2) raise(ExtEventType.Go, pinStatus);
                if (pinNumber == 6) raise(ExtEventType.GoBck, pinStatus);
                if (pinNumber == 21 && !settings.IgnoreOperatorPresence && OperatorSeatEvent != null) OperatorSeatEvent(this, pinStatus);
                return;
            }
            raise(functions(pinNumber, true), pinStatus);
            raise(functions(pinNumber, false), !pinStatus);
        }

        ExtEventType functions(byte pinNumber, bool high)
        {
            switch (pinNumber)
            {
                case 2: return high ? settings.AI2High : settings.AI2Low;
                case 3: return high ? settings.AI3High : settings.AI3Low;
                case 4: return high ? settings.AI4High : settings.AI4Low;
                case 6: return high ? settings.AI6High : settings.AI6Low;
                case 7: return high ? settings.AI7High : settings.AI7Low;
                default: return ExtEventType.None;
            }
        }

        void raise(ExtEventType function, bool status)
        {
            ExternalEventHandler handler = null;
            switch (function)
            {
                case ExtEventType.Go: handler = ExternalMainGoEvent; break;
                case ExtEventType.GoBck: handler = ExternalAuxGoEvent; break;
                case ExtEventType.FwdCable: handler = ExternalDriveEvent; break;
                case ExtEventType.StopCable: handler = ExternalStopEvent; break;
                case ExtEventType.OperationMode:
                    operationMode = status;
                    handler = OperationModeEvent;
                    status = OperationMode;
                    break;
                case ExtEventType.SmartSwitch:
                    if (status && ExternalButtonPressed != null) ExternalButtonPressed(this, EventArgs.Empty);
                    return;
            }
            if (handler != null) handler(this, status);
        }
    }
}
