using System;
using System.Collections.Generic;
using System.IO;
using Mivatix.Common;
using Mivatix.Nav;
using Xunit;

namespace Tests.ObroRix
{
    /// <summary>
    /// The jobs of the CONFIG vehicle screens (ucTuning, wizTuning, ucAntennaSetup, ucGrader),
    /// through the classes they call, on a copy of the sample settings of ObroRix.
    /// </summary>
    [Collection("MIVATIX_ROOT")]
    public partial class TuningTests : SampleSettingsRoot
    {
        readonly List<SettingsErrorHandler.SettingsError> errors = new List<SettingsErrorHandler.SettingsError>();

        public override void Dispose()
        {
            base.Dispose();
            Directory.Delete(root, true);
        }

        SettingsController loadMachine()
        {
            SettingsController settings = new SettingsController();
            Assert.True(settings.Load(errors, null, SettingsController.SettingsType.Machine));
            return settings;
        }

        [Fact]
        public void GainOfAParameterSetIsSavedAndLoadedBack()
        {
            // The wheel steering PID of the sample machine, stepped as ucTuning's gain button does
            // and saved as wizTuning's OK does.
            SettingsController settings = loadMachine();
            PidController pid = new PidController(settings.ActiveMachine.Steer.controllerCfg);
            int sets = pid.Settings.Parameters.Count;
            pid.Gain_Amplifier += 0.05f;
            settings.SaveMachineSettings(true);

            pid = new PidController(loadMachine().ActiveMachine.Steer.controllerCfg);
            Assert.Equal(1.05f, pid.Gain_Amplifier, 3);
            Assert.Equal(sets, pid.Settings.Parameters.Count);
            Assert.Empty(errors);
        }
    }
}
