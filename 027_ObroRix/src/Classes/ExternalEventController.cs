using System;
using System.Windows.Forms;
using Mivatix.Common;

namespace ObroRix.Classes
{
    /// <summary>
    /// External inputs (Controller.OrExternalEvents): the digital inputs of the tractor and
    /// implement I/O controllers and the Grayhill keys, each bound to an ExtEventType by the
    /// machine settings, and the keys of the USB remote, turned into the events of the screens.
    /// </summary>
    public class ExternalEventController
    {
        /// <summary>
        /// ExtEventType 4 is the operation mode input (ExtEventType.cs).
        /// </summary>
        const ExtEventType OPERATION_MODE = (ExtEventType)4;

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
            onDinStatusChanged(pinNumber, pinStatus);
        }

        public void OnDinStatusChanged_Implement(byte pinNumber, bool pinStatus, bool isExtEvent)
        {
            onDinStatusChanged(pinNumber, pinStatus);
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
        /// Input AIn has a function for its high and one for its low level.
        /// </summary>
        void onDinStatusChanged(byte pinNumber, bool pinStatus)
        {
            ExtEventType low, high;
            switch (pinNumber)
            {
                case 2: low = settings.AI2Low; high = settings.AI2High; break;
                case 3: low = settings.AI3Low; high = settings.AI3High; break;
                case 4: low = settings.AI4Low; high = settings.AI4High; break;
                case 6: low = settings.AI6Low; high = settings.AI6High; break;
                case 7: low = settings.AI7Low; high = settings.AI7High; break;
                default: return;
            }
            raise(high, pinStatus);
            raise(low, !pinStatus);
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
                case OPERATION_MODE:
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
