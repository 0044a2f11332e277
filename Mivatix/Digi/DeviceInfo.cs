/*
 * Builds the device-information query and reads the reply into four text properties. A caller
 * sends the string from Request, then passes the device's reply to Parse. The literal reply
 * "fail", a reply lacking "device_info", or any parse error sets FirmwareVersion to "N/A".
 */
using System;
using System.Xml;

namespace Mivatix.Digi
{
    public struct DeviceInfo
    {
        public string Product { get; private set; }

        public string MacAddress { get; private set; }

        //6.0.0.215
        public string FirmwareVersion { get; private set; }

        //tor1 v6.1.2177.4/2772CC
        public string SoftwareRevision { get; private set; }

        public string Request()
        {
            string request = "<rci_request><query_state><device_info/></query_state></rci_request>";
            return request;
        }

        /// <summary>
        /// Properties are filled in order, so a node missing midway throws after the earlier ones
        /// are already set. The catch only logs the message, and FirmwareVersion is then
        /// overwritten with "N/A" while the others keep what they held.
        /// </summary>
        public void Parse(string data)
        {
            if (data != "fail")
            {
                try
                {
                    if (data.Contains("device_info"))
                    {
                        XmlDocument xmlData = new XmlDocument();
                        xmlData.XmlResolver = null;
                        xmlData.LoadXml(data);

                        MacAddress = xmlData.SelectSingleNode("rci_reply/query_state/device_info/mac").InnerText;
                        Product = xmlData.SelectSingleNode("rci_reply/query_state/device_info/product").InnerText;
                        FirmwareVersion = xmlData.SelectSingleNode("rci_reply/query_state/device_info/firmware").InnerText;
                        SoftwareRevision = xmlData.SelectSingleNode("rci_reply/query_state/device_info/firmwaresoftrevstr").InnerText;
                        return;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }

            FirmwareVersion = "N/A";
        }
    }
}
