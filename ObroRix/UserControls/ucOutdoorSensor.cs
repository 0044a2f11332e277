/*
 * Shows the type, port, temperature and humidity of the controller's weather sensor in labels laid
 * out by the designer. The constructor fills the captions from resource strings; on Load the
 * values are read once and a one-second timer rereads them until the control is disposed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObroRix.UserControls
{
    /// <summary>
    /// INFO > GPS > R3: the values of the outdoor (weather) sensor, refreshed once a second.
    /// </summary>
    public partial class ucOutdoorSensor : UserControl
    {
        private readonly Controller appController;

        public ucOutdoorSensor(Controller controller)
        {
            InitializeComponent();
            appController = controller;
            // Height follows the designer's panel, while width follows the client area.
            Height = pnlOutdoorSensor.Height;
            Width = appController.ClientArea.Width;
            lblResource1.Text = Controller.GetResourceString("lblSensor") + ":";
            lblResource2.Text = Controller.GetResourceString("lblPort") + ":";
            lblResource3.Text = Controller.GetResourceString("lblTemperature") + ":";
            lblResource4.Text = Controller.GetResourceString("lblHumidity") + ":";
            appController.SetColors(Controls);
        }

        private void ucOutdoorSensor_Load(object sender, EventArgs e)
        {
            updateValues();
            tmrUpdate.Start();
        }

        private void ucOutdoorSensor_Disposed(object sender, EventArgs e)
        {
            tmrUpdate.Stop();
        }

        private void pnlOutdoorSensor_Paint(object sender, PaintEventArgs e)
        {
            appController.PaintPanel(pnlOutdoorSensor, e, "lblOutdoorSensor");
        }

        private void tmrUpdate_Tick(object sender, EventArgs e)
        {
            updateValues();
        }

        private void updateValues()
        {
            // no sensor is configured: the values stay "-"
            if (appController.OrWeatherSensor == null) return;
            // OrWeatherSensor is looked up again on each tick, so a sensor that appears later
            // shows up on the next update.
            lblSensor.Text = appController.OrWeatherSensor.Type.ToString();
            lblPort.Text = appController.OrWeatherSensor.Port;
            // Temperature gets one decimal and humidity none.
            lblTemperature.Text = appController.DisplayNumericValue(appController.OrWeatherSensor.Temperature, "°C", 1);
            lblHumidity.Text = appController.DisplayNumericValue(appController.OrWeatherSensor.Humidity, "%", 0);
        }
    }
}
