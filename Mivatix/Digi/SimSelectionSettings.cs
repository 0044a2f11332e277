/*
 * Holds the SIM-selection options shared by both mobile elements and fills them from one mobile
 * element's XML, whose root must be named mobile.
 */
using System.Xml;

namespace Mivatix.Digi
{
    public struct SimSelectionSettings
    {
        public byte PrimairySim;
        public int ConnectAttempts;
        public bool SwitchRoaming;
        public bool SwitchDropped;
        public int RegisterTime;
        public int SwitchMaxTime;
        public int SwitchIdleTime;

        public void Parse(string data)
        {
            XmlDocument xmlData = new XmlDocument();
            xmlData.LoadXml(data);

            // A missing node or unparsable text throws out of this method. The bool fields need
            // "true" or "false" in any letter case, which matches the lowercase text DigiSettings
            // writes.
            PrimairySim = byte.Parse(xmlData.SelectSingleNode("mobile/mobile_priority").InnerText);
            ConnectAttempts = int.Parse(xmlData.SelectSingleNode("mobile/mobile_connect_attempts").InnerText);
            RegisterTime = int.Parse(xmlData.SelectSingleNode("mobile/mobile_register_time").InnerText);
            SwitchMaxTime = int.Parse(xmlData.SelectSingleNode("mobile/mobile_switch_max_time").InnerText);
            SwitchIdleTime = int.Parse(xmlData.SelectSingleNode("mobile/mobile_switch_idle_time").InnerText);
            SwitchRoaming = bool.Parse(xmlData.SelectSingleNode("mobile/mobile_switch_roaming").InnerText);
            SwitchDropped = bool.Parse(xmlData.SelectSingleNode("mobile/mobile_switch_dropped").InnerText);
        }
    }
}
