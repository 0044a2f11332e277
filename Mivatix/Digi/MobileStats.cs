/*
 * Builds the mobile_stats query and turns the reply into display strings for signal, registration,
 * SIM and network state, then hands each SIM's own element to its SimStats. Fixed fields come from
 * named child elements, and the rest come from varinfo entries matched on their desc text. On the
 * "fail" reply, a reply without "mobile_stats", or any error while reading, every string property
 * becomes "N/A" while SIM1 and SIM2 keep what they held.
 */
using System;
using System.Xml;

namespace Mivatix.Digi
{
    public struct MobileStats
    {
        public SimStats SIM1;
        public SimStats SIM2;

        //-75, etc
        public string SignalStrength { get; private set; }

        //4, etc
        public string Quality { get; private set; }

        //LTE
        public string ConnectionType { get; private set; }

        //OK, etc
        public string PinStatus { get; private set; }

        //SIM, etc
        public string SimType { get; private set; }

        //REGISTERED
        public string RegistrationStatus { get; private set; }

        //0
        public string MultiSimEnabled { get; private set; }

        //1 or 2
        public string ActiveSim { get; private set; }

        public string SimIccid { get; private set; }

        public string NetworkName { get; private set; }

        public string Temperature { get; private set; }

        public string MobileNetworkCode { get; private set; }

        //Provider, etc
        public string UserCarrierSelection { get; private set; }

        //AUTO or European, etc
        public string UserBandSelection { get; private set; }

        public string Request()
        {
            string request = "<rci_request><query_state><mobile_stats/></query_state></rci_request>";
            return request;
        }

        /// <summary>
        /// A throw anywhere, including inside SIM2's Parse after SIM1's has succeeded, still ends
        /// in the N/A block below. That block resets all the string properties, though SIM1 keeps
        /// its new data.
        /// </summary>
        public void Parse(string data)
        {
            if (data != "fail")
            {
                try
                {
                    if (data.Contains("mobile_stats"))
                    {
                        XmlDocument xmlData = new XmlDocument();
                        xmlData.XmlResolver = null;
                        xmlData.LoadXml(data);

                        // The unit is appended here, so a reply value of -75 shows as "-75 dBm".
                        SignalStrength = xmlData.SelectSingleNode("rci_reply/query_state/mobile_stats/rssi").InnerText + " dBm";
                        Quality = xmlData.SelectSingleNode("rci_reply/query_state/mobile_stats/quality").InnerText;
                        RegistrationStatus = xmlData.SelectSingleNode("rci_reply/query_state/mobile_stats/rstat").InnerText;
                        ActiveSim = xmlData.SelectSingleNode("rci_reply/query_state/mobile_stats/active_sim").InnerText;
                        SimIccid = xmlData.SelectSingleNode("rci_reply/query_state/mobile_stats/iccid").InnerText;
                        MultiSimEnabled = xmlData.SelectSingleNode("rci_reply/query_state/mobile_stats/multi_sim_enabled").InnerText;

                        // Each varinfo entry carries a desc/data pair, and node["desc"] picks the
                        // first child with that name. Descriptions not listed are ignored, and a
                        // repeated one keeps the last value. A description that never appears
                        // leaves its property at whatever it held before.
                        XmlNodeList moreInfo = xmlData.SelectNodes("rci_reply/query_state/mobile_stats/varinfo");
                        foreach (XmlNode node in moreInfo)
                        {
                            if (node["desc"].InnerText == "Cell Type")
                                ConnectionType = node["data"].InnerText;
                            if (node["desc"].InnerText == "Network Name")
                                NetworkName = node["data"].InnerText;
                            if (node["desc"].InnerText == "SIM Status")
                                SimType = node["data"].InnerText;
                            if (node["desc"].InnerText == "SIM PIN Status")
                                PinStatus = node["data"].InnerText;
                            if (node["desc"].InnerText == "Operating Temperature")
                                Temperature = node["data"].InnerText;
                            if (node["desc"].InnerText == "User Carrier Selection")
                                UserCarrierSelection = node["data"].InnerText;
                            if (node["desc"].InnerText == "Mobile Network Code")
                                MobileNetworkCode = node["data"].InnerText;
                            if (node["desc"].InnerText == "User Band Selection")
                                UserBandSelection = node["data"].InnerText;
                        }

                        // Only the text before the first comma is kept, so "LTE,FDD" becomes
                        // "LTE", and a value with no comma is kept whole.
                        ConnectionType = ConnectionType.Split(',')[0];

                        // The SIM elements are found by their index attribute, 1 and 2, and a
                        // missing one leaves that SimStats untouched.
                        XmlNode simStats = xmlData.SelectSingleNode("rci_reply/query_state/mobile_stats/sim[@index='1']");

                        if (simStats != null)
                            SIM1.Parse(simStats.OuterXml);

                        simStats = xmlData.SelectSingleNode("rci_reply/query_state/mobile_stats/sim[@index='2']");

                        if (simStats != null)
                            SIM2.Parse(simStats.OuterXml);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }


            SignalStrength = "N/A";
            Quality = "N/A";
            ConnectionType = "N/A";
            PinStatus = "N/A";
            SimType = "N/A";
            RegistrationStatus = "N/A";
            MultiSimEnabled = "N/A";
            ActiveSim = "N/A";
            SimIccid = "N/A";
            NetworkName = "N/A";
            Temperature = "N/A";
            UserCarrierSelection = "N/A";
            MobileNetworkCode = "N/A";
            UserBandSelection = "N/A";
        }
    }
}
