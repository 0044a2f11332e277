/*
 * Lists status values read from the controller's OrDigi object as name and value rows in a
 * borderless dialog. The constructor runs InitializeComponent first because SetColors and
 * SetWindowSize change the designer-created label and the form's size. On load the form sets
 * RequestDeviceInfo, fills the list once and starts the timer. Each tick rebuilds the whole list
 * from the current Status.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Mivatix.Common;
using Mivatix.Digi;

namespace ObroRix.Wizards
{
    /// <summary>
    /// More information on the GeoConnect router than the GPS info page shows: the device, the
    /// mobile (PPP) connection and both SIM cards, refreshed once a second.
    /// </summary>
    public partial class wizDigiInfo : Form
    {
        private readonly Controller appController;

        public wizDigiInfo(Controller controller)
        {
            InitializeComponent();
            appController = controller;
            SetColors();
            SetWindowSize();
        }

        private void wizDigiInfo_Load(object sender, EventArgs e)
        {
            lblTitle.Text = @"GeoConnect 3G";
            btnOK.Image = Controller.GetResourceBitmap("pConfirm.png");
            appController.OrDigi.RequestDeviceInfo = true;
            UpdateInfo();
            tmrUpdate.Start();
        }

        private void tmrUpdate_Tick(object sender, EventArgs e)
        {
            UpdateInfo();
        }

        private void UpdateInfo()
        {
            DigiStatus status = appController.OrDigi.Status;
            // BeginUpdate and EndUpdate hold off repainting while every row is cleared and added
            // again, so a tick does not draw a half-built list.
            lstInfo.BeginUpdate();
            lstInfo.Items.Clear();
            addRow("Connected", appController.OrDigi.Connected.ToString());
            addRow("Product", status.DeviceInfo.Product);
            addRow("MAC", status.DeviceInfo.MacAddress);
            addRow("Firmware", status.DeviceInfo.FirmwareVersion);
            addRow("Software", status.DeviceInfo.SoftwareRevision);
            addRow("IP", status.PppStatus.MobileIPAddress);
            addRow("Peer", status.PppStatus.MobilePeerAddress);
            addRow("Tx", status.PppStatus.TotalBytesSend);
            addRow("Rx", status.PppStatus.TotalBytesReceived);
            addRow("Uptime", status.PppStatus.SessionUptime);
            addRow("Last reset", status.PppStatus.LastResetReason);
            addSim("SIM1", status.MobileStatus.SIM1);
            addSim("SIM2", status.MobileStatus.SIM2);
            lstInfo.EndUpdate();
        }

        private void addSim(string name, SimStats sim)
        {
            // When the SIM is not installed, the first row shows the localized not-available text
            // in place of the PIN status. The IMSI, ICCID and phone rows are still added.
            addRow(name, sim.Installed ? sim.PinStatus : Controller.GetResourceString("lblNotAvailable"));
            addRow(name + " IMSI", sim.IMSI);
            addRow(name + " ICCID", sim.ICCID);
            addRow(name + " " + Controller.GetResourceString("lblPhoneNumber"), sim.PhoneNumber);
        }

        private void addRow(string name, string value)
        {
            // A null or empty value shows as "-". The two array items fill the name and value
            // columns in that order.
            lstInfo.Items.Add(new ListViewItem(new[] { name, string.IsNullOrEmpty(value) ? "-" : value }));
        }

        private void SetColors()
        {
            // Any theme not listed here gets orange and moccasin, the same colors the designer
            // sets.
            switch (appController.ActiveTheme)
            {
                case InterfaceTheme.Red: BackColor = Color.Red; lblTitle.BackColor = Color.MistyRose; break;
                case InterfaceTheme.Blue: BackColor = Color.SteelBlue; lblTitle.BackColor = Color.LightSteelBlue; break;
                case InterfaceTheme.Green: BackColor = Color.Green; lblTitle.BackColor = Color.DarkSeaGreen; break;
                default: BackColor = Color.Orange; lblTitle.BackColor = Color.Moccasin; break;
            }
        }

        private void SetWindowSize()
        {
            Rectangle rect = Screen.GetBounds(this);
            // For example, a 1280-wide screen gives 974 by 718 with HighResDisplay and 750 by 550
            // without it. A 1024 by 768 screen gives 974 by 718.
            Width = (rect.Width > 1024 ? (appController.HighResDisplay ? 1024 : 800) : rect.Width) - 50;
            Height = (rect.Width > 1024 ? (appController.HighResDisplay ? 768 : 600) : rect.Height) - 50;
        }
    }
}
