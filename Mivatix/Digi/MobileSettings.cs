/*
 * Builds the mobile query and reads each SIM slot's band, plus the shared SIM-selection settings,
 * from the reply. On the "fail" reply, a reply without "mobile", or any error, both bands fall
 * back to AUTO and SelectionSettings keeps its old values.
 */
using System;
using System.Xml;

namespace Mivatix.Digi
{
    public struct MobileSettings
    {
        public SimSelectionSettings SelectionSettings;

        public string Request()
        {
            string request = "<rci_request><query_setting><mobile/></query_setting></rci_request>";
            return request;
        }

        public void Parse(string data, ref SimSettings SIM1, ref SimSettings SIM2)
        {
            if (data != "fail")
            {
                try
                {
                    if (data.Contains("mobile"))
                    {
                        XmlDocument xmlData = new XmlDocument();
                        xmlData.XmlResolver = null;
                        xmlData.LoadXml(data);

                        SIM1.BandSelection = (BandSelection)int.Parse(xmlData.SelectSingleNode("rci_reply/query_setting/mobile/mobile_gsm_band").InnerText);
                        SIM2.BandSelection = (BandSelection)int.Parse(xmlData.SelectSingleNode("rci_reply/query_setting/mobile[@index='2']/mobile_gsm_band").InnerText);

                        // This path matches the first mobile element in document order. Its
                        // OuterXml has mobile as its root, which is what the paths in
                        // SimSelectionSettings.Parse expect. An error thrown there is caught here
                        // and resets both bands to AUTO.
                        XmlNode selectionSettingsNode = xmlData.SelectSingleNode("rci_reply/query_setting/mobile");

                        if (selectionSettingsNode != null)
                            SelectionSettings.Parse(selectionSettingsNode.OuterXml);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }


            SIM1.BandSelection = BandSelection.AUTO;
            SIM2.BandSelection = BandSelection.AUTO;
        }
    }
}
