using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CanBus;
using Mivatix.Common;
using Mivatix.Crs;
using Mivatix.Gps;
using Mivatix.Ibs;
using Mivatix.Shp;
using ObroRix;
using ObroRix.Classes;
using ObroRix.Forms;
using ObroRix.UserControls;
using ObroRix.Wizards;
using Xunit;

namespace Tests.ObroRix
{
    public class ConfigScreenTests
    {
        // ucGpsConfig's NMEA output 2 (OrNmeaOutput): an enabled message is written to the port at
        // the chosen rate, and the far end of the pty reads the sentence with its position.
        [Fact]
        public void NmeaOutputWritesEnabledSentencesToItsPort()
        {
            File.Delete("/dev/ttyUSB76");
            File.Delete("/dev/ttyUSB77");
            var socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=/dev/ttyUSB76 pty,raw,echo=0,link=/dev/ttyUSB77") { UseShellExecute = false });
            for (int i = 0; i < 50 && !File.Exists("/dev/ttyUSB77"); i++) Thread.Sleep(50);
            var output = new NmeaTransmitter("/dev/ttyUSB76", false) { Interval = 10, Baudrate = 38400 };
            try
            {
                output.GGA.Latitude = 52.25;
                output.GGA.Longitude = 5.5;
                output.GGA.Altitude = 12;
                output.EnableMessage(NmeaMessageType.GGA);
                var text = new StringBuilder();
                var reader = Task.Run(() =>
                {
                    using (var end = new FileStream("/dev/ttyUSB77", FileMode.Open, FileAccess.Read))
                    {
                        var buffer = new byte[256];
                        while (!text.ToString().Contains("*")) text.Append(Encoding.ASCII.GetString(buffer, 0, end.Read(buffer, 0, buffer.Length)));
                    }
                });
                for (int tow = 1; tow < 50 && !reader.IsCompleted; tow++) { output.Transmit(tow); Thread.Sleep(20); }

                Assert.True(reader.Wait(5000));
                Assert.StartsWith("$GPGGA,", text.ToString());
                Assert.Contains(",5215.", text.ToString());
                Assert.Contains(",00530.", text.ToString());
            }
            finally
            {
                output.Terminate();
                output.DisableMessage(NmeaMessageType.GGA);
                Process.Start("kill", socat.Id.ToString()).WaitForExit();
                socat.WaitForExit(2000);
            }
        }

        // OrDrainage: the desired drain height falls with the slope along the drain from the base point.
        [Fact]
        public void DrainageDesiredHeightFollowsTheSlope()
        {
            var position = new Cartesian { X = 0, Y = 50, Z = 9.6 };
            var drain = new DrainageReference(() => position);
            drain.Initialize(new Cartesian(), 0, 10, 0);
            drain.Slope = -1;
            Assert.Equal(9.5f, drain.DesiredHeight, 3);
            Assert.Equal(0.1f, drain.HeightDifference, 3);
        }
    }

    public partial class FieldScreenControllerTests
    {
        // TaskController: with a GPS fix, a primary raster signal stores a sample in the recording task.
        [Fact]
        public void RasterSamplesAreStoredByTaskController()
        {
            ControllerTests.FixBesideTheSampleField(controller);
            controller.OrOpenGL.AddSwath(new[] { new PointF(0, 0), new PointF(0, 100) }, 0, 0, false);
            controller.OrFields.ActiveSwathNumber = 0;
            var task = new Mivatix.Reg.Task();
            task.Create("TSK-0101-0001", "Raster", new List<Mivatix.Reg.PartFieldProperty>());
            controller.OrTask.ActiveTask = task;
            controller.OrTask.Mode = TaskMode.Manual;
            controller.OrTask.Update();
            task.Start();
            controller.OrTask.OnRasterSignalRaised(controller.OrRaster, new RasterEventArgs(RasterEventType.Primary, 0));
            Assert.Single(task.PartFields[0].TravelledPath);
        }

        // TaskController: a task pauses and its periodic save starts on the worker; a forced save on
        // another thread (ucTask's new task) waits for it, so the worker writes the task it started
        // with. The field file is a pipe here, which holds the worker in its task entry until the
        // forced save has ended or waits.
        [Fact]
        public void AForcedSaveWaitsForThePeriodicSaveOfThePausedTask()
        {
            var field = new Mivatix.Field.FieldObject();
            field.Load(sample);
            controller.OrFields.ActiveField = field;
            var task = new Mivatix.Reg.Task();
            task.Create("TSK-0101-0002", "Paused", new List<Mivatix.Reg.PartFieldProperty>());
            task.Mode = TaskMode.AutoSave;
            task.TaskStatusChanged += controller.OrTask.OnTaskStatusChanged;
            controller.OrTask.ActiveTask = task;
            controller.OrTask.DefaultPropertyList = new List<string>();
            DateTime t = DateTime.UtcNow;
            Func<double, int, Mivatix.Reg.PartFieldSample> at = (x, s) => new Mivatix.Reg.PartFieldSample { TimeStamp = t.AddSeconds(s), XYZ = new Cartesian(x, 0, 0), GpsMode = SolutionType.RTK_Fixed, RowNumber = 1 };
            task.Update(at(0, 0));
            task.Start();
            task.Update(at(0, 0));
            task.Update(at(10, 3));

            string kml = File.ReadAllText(sample);
            File.Delete(sample);
            Process.Start("mkfifo", sample).WaitForExit();
            typeof(TaskController).GetField("prevPeriodicSafe", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(controller.OrTask, DateTime.MinValue);
            task.Pauze();
            // the pipe's writer: another process (Mono refuses a writer while its own reader shares only reading)
            var writer = Process.Start(new ProcessStartInfo("sh", "-c \"exec 3>$0; echo open; exec cat >&3\" " + sample) { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
            Assert.True(writer.StandardOutput.ReadLineAsync().Wait(10000));    // the worker reads the field file
            File.Delete(sample);
            File.WriteAllText(sample, kml);
            var save = new Thread(() => controller.OrTask.Save(true));
            save.Start();
            save.Join(2000);    // ended, or waiting for the worker
            writer.StandardInput.Write(kml);
            writer.StandardInput.Close();
            Assert.True(save.Join(10000));
            var worker = (System.ComponentModel.BackgroundWorker)typeof(TaskController).GetField("periodicSafeWorker", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(controller.OrTask);
            for (int i = 0; i < 200 && worker.IsBusy; i++) { Application.DoEvents(); Thread.Sleep(50); }    // its end comes through this thread's messages
            Assert.Equal(1, controller.OrTask.cntPeriodicSafes);
            Assert.Null(controller.OrTask.ActiveTask);
        }

        // ucVRA's map button (wizLoadShapefile): the maps in Data/VRA whose table has a numeric
        // field the DBF filter names are listed, and the chosen one gives its ratings.
        [Fact]
        public void VraWizardListsTheRatedMapsOfTheVraFolder()
        {
            string folder = MivatixEnvironment.GetFolderPath(MivatixEnvironment.DataFolder.Shapefiles);
            var ring = new[] { new Mivatix.Shp.Point(5, 52.8), new Mivatix.Shp.Point(5.01, 52.8), new Mivatix.Shp.Point(5.01, 52.81), new Mivatix.Shp.Point(5, 52.8) };
            var shp = new ShapeFile();
            shp.Polygons.Add(new Polygon { Box = new[] { 5, 52.8, 5.01, 52.81 }, NumParts = 1, NumPoints = 4, Parts = new[] { 0 }, Points = ring });
            shp.SavePolygonFile(folder, "rates");
            var dbf = new DbaseFile { Fields = new[] { new DbaseFile.FieldDescriptor("RATE", "N", 3, 0) } };
            dbf.Records.Add(new DbaseFile.Record { RecordData = Encoding.ASCII.GetBytes(" 250") });
            dbf.Save(folder, "rates");
            controller.OrSettings.ActiveMachine.VRA.DbfFilter = "rate";

            using (var wizard = new wizLoadShapefile(controller, wizLoadShapefile.MapMode.Polygon, "VRA", true))
            {
                wizard.Show();
                for (int i = 0; i < 250 && !wizard.HasRating; i++) { Application.DoEvents(); Thread.Sleep(20); }
                Assert.Equal("rates", wizard.MyFileName);
                Assert.Equal(new[] { 250f }, wizard.Ratings);
            }
        }
    }

    /// <summary>
    /// ObroRix started on the sample machine with section control (IsoBus/SectionCtrl/Type Sprayer) and the CAN bus
    /// stand-in: its section controller (OrIBS.mySectionController) goes online.
    /// </summary>
    [Collection("MIVATIX_ROOT")]
    public class SectionControlTests : SampleSettingsRoot
    {
        readonly VirtualCanBus bus = new VirtualCanBus(29536);
        readonly Controller controller = new Controller();

        public SectionControlTests()
        {
            string machine = Path.Combine(root, "MIVATIX", "Settings", "Machines", "Sample", "settings.xml");
            File.WriteAllText(machine, File.ReadAllText(machine).Replace("<IsoBus>", "<IsoBus><SectionCtrl><Type>Sprayer</Type></SectionCtrl>"));
            try
            {
                bus.Start();
                Assert.True(controller.Start(new frmSplash(controller)));
                // Online is set before StatusChanged, whose handler makes the sprayer a partner: wait for that.
                var scu = controller.OrIBS.mySectionController;
                Assert.True(SpinWait.SpinUntil(() => scu.Sprayer != null && scu.Partners.Contains(scu.Sprayer), 10000));
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        public override void Dispose()
        {
            base.Dispose();
            controller.OrIBS?.Terminate();
            controller.OrDAC?.Stop();
            controller.OrNmeaOutput?.Terminate();
            foreach (Form f in Application.OpenForms.OfType<frmMain>().ToArray()) f.Hide();
            bus.Stop();
        }

        // The CONFIG page's section-control button goes through the licence check: without a licence it shows
        // the refusal and section control stays off.
        [Fact]
        public void PageButtonWithoutALicenceLeavesSectionControlOff()
        {
            var shown = new List<string>();
            using (var page = new ucSectionController(controller))
            using (var closer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                closer.Tick += (s, e) =>
                {
                    foreach (frmMsgBox box in Application.OpenForms.OfType<frmMsgBox>().ToArray())
                    {
                        shown.AddRange(box.Controls.Cast<Control>().Select(c => c.Text));
                        box.Close();
                    }
                };
                closer.Start();
                typeof(ucSectionController).GetMethod("btnActive_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { page, EventArgs.Empty });
            }
            Assert.Contains(shown, t => t.Contains("msgInvalidLicense"));
            Assert.False(controller.OrIBS.mySectionController.Active);
        }

        // The implement's operation-mode input (the sample's AI6 high) opens and closes the sprayer's main switch
        // while section control is active (set here past the licence check).
        [Fact]
        public void OperationModeInputSwitchesTheSprayersMainSwitch()
        {
            var scu = controller.OrIBS.mySectionController;
            scu.Debug_UseHardCodedBoom(15);
            scu.Active = true;
            controller.OrExternalEvents.OnDinStatusChanged_Tractor(6, true, false);
            Assert.True(scu.MainSwitchStatus);
            controller.OrExternalEvents.OnDinStatusChanged_Tractor(6, false, false);
            Assert.False(scu.MainSwitchStatus);
        }
    }
}
