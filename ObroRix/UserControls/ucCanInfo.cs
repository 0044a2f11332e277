using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Mivatix.Ibs;

namespace ObroRix.UserControls
{
    /// <summary>
    /// INFO > CAN: the ISOBUS devices the CAN controller knows: its own devices with their status,
    /// the partners they found, and every other device that claimed an address on the bus.
    /// </summary>
    public partial class ucCanInfo : UserControl
    {
        private readonly Controller appController;

        public ucCanInfo(Controller controller)
        {
            InitializeComponent();
            appController = controller;
            Height = pnlCanInfo.Height;
            Width = appController.ClientArea.Width;
            colAddress.Text = Controller.GetResourceString("lblAddress");
            colName.Text = Controller.GetResourceString("lblName");
            colManufacturer.Text = Controller.GetResourceString("lblManufacturer");
            colStatus.Text = Controller.GetResourceString("lblStatus");
            appController.SetColors(Controls);
        }

        private void ucCanInfo_Load(object sender, EventArgs e)
        {
            updateDevices();
            tmrUpdate.Start();
        }

        private void ucCanInfo_Disposed(object sender, EventArgs e)
        {
            tmrUpdate.Stop();
        }

        private void pnlCanInfo_Paint(object sender, PaintEventArgs e)
        {
            appController.PaintPanel(pnlCanInfo, e, "lblCanInfo");
        }

        private void tmrUpdate_Tick(object sender, EventArgs e)
        {
            updateDevices();
        }

        private void updateDevices()
        {
            lstDevices.BeginUpdate();
            lstDevices.Items.Clear();
            if (appController.OrIBS.myIsoBus != null)
                foreach (string[] row in DeviceRows(appController.OrIBS.myIsoBus))
                    lstDevices.Items.Add(new ListViewItem(row));
            lstDevices.EndUpdate();
        }

        /// <summary>
        /// One row (address, name, manufacturer, status) per known device: the own devices first,
        /// each followed by its partners, then the devices that only claimed an address; none while
        /// the bus is down.
        /// </summary>
        public static List<string[]> DeviceRows(IbsNetworkManagement bus)
        {
            List<string[]> rows = new List<string[]>();
            if (!bus.Ready) return rows;
            List<ulong> listed = new List<ulong>();
            // The lists change on the CAN thread: a copy taken meanwhile can hold empty entries.
            foreach (IbsDevice device in bus.MyDevices.ToArray())
            {
                if (device == null) continue;
                rows.Add(row(device, device.Label, device.Status.ToString()));
                listed.Add(device.NAME.ToUInt64());
                foreach (IbsPartnerDevice partner in device.Partners.ToArray())
                {
                    if (partner == null) continue;
                    rows.Add(row(partner, "  " + partner.Label, partner.Ready ? IbsDeviceStatus.Online.ToString() : IbsDeviceStatus.Connecting.ToString()));
                    if (partner.Ready) listed.Add(partner.NAME.ToUInt64());
                }
            }
            foreach (IbsDeviceBase device in bus.BusDevices.ToArray())
            {
                if (device != null && !listed.Contains(device.NAME.ToUInt64()))
                    rows.Add(row(device, device.NAME.FunctionName, "-"));
            }
            return rows;
        }

        private static string[] row(IbsDeviceBase device, string name, string status)
        {
            return new[] { string.Format("0x{0:X2}", device.SourceAddress), name, device.NAME.ManufacturerCode.ToString(), status };
        }
    }
}
