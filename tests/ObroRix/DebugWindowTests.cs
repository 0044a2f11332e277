/*
 * Tests the debug window against a controller assembled by hand from in-memory default settings,
 * with only the sub-controllers each tab touches. No sample settings folder or started program is
 * involved. Each test builds the controller, opens frmDebug, and runs its private load, key and
 * status handlers through Call, in the order the window itself would run them, then checks the
 * steering, CAN or look-ahead state they leave behind.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Mivatix.Common;
using Mivatix.Das;
using ObroRix;
using ObroRix.Classes;
using ObroRix.Forms;
using Xunit;

namespace Tests.ObroRix
{
    public class DebugWindowTests
    {
        // frmDebug binds the main steering by its guidance type when it loads; its O key raises
        // that steering's gain amplifier by 0.05, which the Tuning tab then shows.
        [Fact]
        public void GainKeyReachesTheWheelSteering()
        {
            var c = new Controller { OrDebug = new Mivatix.Dbg.EventTrace(System.IO.Path.GetTempFileName()) };
            c.OrSettings = new SettingsController { ActiveMachine = new MachineSettings() };
            c.OrSettings.ActiveMachine.Guidance.Main = GuidanceType.WheelSteering;
            c.OrSettings.ActiveMachine.Steer.controllerCfg.Parameters.Add(new ControllerSettings.Set { Speed = 2, PGain = 1 });
            c.OrDAC = new DasController(BoardType.Ax10410);
            c.OrVehicles = new VehicleController(c.OrSettings.ActiveMachine);
            c.OrExternalEvents = new ExternalEventController(c.OrSettings.ActiveMachine.ExtEvents);
            // The board, vehicles and external events are assigned to c before the navigation
            // controller is made from c, and Initialize then creates the main steering that is
            // cast below.
            c.OrNavigation = new NavigationController(c);
            c.OrNavigation.Initialize();
            var ws = (Mivatix.Nav.WheelSteering)c.OrNavigation.Main;
            // Read before the key press, so the check below expects exactly one step: an amplifier
            // of 1.00 must become 1.05, compared to 4 decimals.
            float amplifier = ws.PID.Gain_Amplifier;

            using (var f = new frmDebug(c))
            {
                // Load has to run first, because that is where the window binds the main steering
                // that the O key changes.
                Call(f, "frmDebug_Load", f, EventArgs.Empty);
                Call(f, "frmDebug_KeyDown", f, new KeyEventArgs(Keys.O));
                Assert.Equal(amplifier + 0.05f, ws.PID.Gain_Amplifier, 4);
                // No timer runs here, so the Tuning tab is refreshed directly. The label shows
                // gain, amplifier and their product to two decimals, e.g. "2.00 x 1.05 = 2.10".
                Call(f, "updateStatus_Tuning");
                var lblGain = (Label)typeof(frmDebug).GetField("lblGain", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                Assert.Equal(string.Format("{0:F2} x {1:F2} = {2:F2}", ws.PID.Gain, ws.PID.Gain_Amplifier, ws.PID.Gain * ws.PID.Gain_Amplifier), lblGain.Text);
            }
        }

        // Without a steering controller type the TNC can't be made: the IMU tab then finds no tractor IMU
        // instead of reading the missing controller.
        [Fact]
        public void ImuTabWithoutSteeringController()
        {
            var c = new Controller { OrDebug = new Mivatix.Dbg.EventTrace(System.IO.Path.GetTempFileName()) };
            c.OrSettings = new SettingsController { ActiveMachine = new MachineSettings(), ActiveSystem = new SystemSettings(), ActiveUser = new UserSettings() };
            c.OrIBS = new CanController(c);
            // Default machine settings leave the steering controller type unset, so no TNC is
            // created here.
            typeof(CanController).GetMethod("initTractorNavigation", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c.OrIBS, null);
            using (var f = new frmDebug(c))
                Call(f, "updateStatus_IMU");
            Assert.False(c.OrIBS.HasTNC);
        }

        // The look-ahead tab of a Fixed main look-ahead (the default) shows its fixed distance in the
        // Distance/bias spinner and leaves it as stored.
        [Fact]
        public void LookAheadTabKeepsTheFixedDistance()
        {
            var c = new Controller { OrDebug = new Mivatix.Dbg.EventTrace(System.IO.Path.GetTempFileName()) };
            c.OrSettings = new SettingsController { ActiveMachine = new MachineSettings() };
            c.OrSettings.ActiveMachine.Guidance.Main = GuidanceType.WheelSteering;
            c.OrDAC = new DasController(BoardType.Ax10410);
            c.OrVehicles = new VehicleController(c.OrSettings.ActiveMachine);
            c.OrExternalEvents = new ExternalEventController(c.OrSettings.ActiveMachine.ExtEvents);
            c.OrNavigation = new NavigationController(c);
            c.OrNavigation.Initialize();
            LookAheadSettings lookahead = c.OrSettings.ActiveMachine.Steer.lookaheadCfg;
            // A bias that is not the default, so the test can show the tab leaves it untouched.
            lookahead.Bias = 0.5f;

            using (var f = new frmDebug(c))
            {
                Call(f, "frmDebug_Load", f, EventArgs.Empty);
                Call(f, "initTab_LookAhead");
                var numLookAheadOffset = (NumericUpDown)typeof(frmDebug).GetField("numLookAheadOffset", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                Assert.Equal(3m, numLookAheadOffset.Value);
            }
            Assert.Equal(LookAheadType.Fixed, lookahead.Type);
            Assert.Equal(3f, lookahead.Distance);
            Assert.Equal(0.5f, lookahead.Bias);
        }

        /// <summary>
        /// Looks up a non-public instance method of frmDebug by name and invokes it with args. An
        /// unknown name makes GetMethod return null, and the Invoke call then throws.
        /// </summary>
        static void Call(frmDebug f, string name, params object[] args)
        {
            typeof(frmDebug).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, args);
        }
    }
}
