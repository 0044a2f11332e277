/*
 * Builds an RCI query for PPP statistics and turns the XML reply into addresses, reset counters
 * and formatted traffic and uptime figures. Request supplies the query text, and the caller passes
 * the reply string to Parse, which fills every property and private field. The formatting getters
 * only read the private fields that Parse sets. Because this is a struct, calling Parse on a copy
 * leaves the original's values unchanged.
 */
using System;
using System.Xml;

namespace Mivatix.Digi
{
    /// <summary>
    /// Counters for the PPP session at index 5, which is the only index read. On failure the
    /// strings become "N/A" and the numbers become 0.
    /// </summary>
    public struct PppStats
    {
        //IP
        public string MobileIPAddress { get; private set; }

        //IP
        public string MobilePeerAddress { get; private set; }

        /// <summary>
        /// Each reset count goes through int.Parse, so non-numeric text in any one of them abandons
        /// the whole parse.
        /// </summary>
        public int IdleResets { get; private set; }
        public int CarrierResets { get; private set; }
        public int ServiceResets { get; private set; }
        public int AdminResets { get; private set; }
        public int NonAdminResets { get; private set; }
        public int SurelinkResets { get; private set; }

        //idle, etc
        public string LastResetReason { get; private set; }

        /// <summary>
        /// These are float so that the divisions below keep their fraction. For example, 1572864
        /// bytes is divided by 1048576 and shows as "1.50 MB".
        /// </summary>
        const float MB = 1024 * 1024;
        const float KB = 1024;
        /// <summary>
        /// Raw values that only Parse writes; upTime is in whole seconds.
        /// </summary>
        long rxBytes;
        long txBytes;
        int upTime;
        /// <summary>
        /// Formats txBytes in the largest fitting unit; for example 2048 bytes is over KB but not
        /// MB, so it gives "2.00 KB".
        /// </summary>
        public string TotalBytesSend
        {
            get
            {
                string result;
                // The comparisons are strict, so exactly 1024 bytes shows as "1024 Bytes" rather
                // than "1.00 KB".
                if (txBytes > MB)
                {
                    result = string.Format("{0:F2} MB", txBytes / MB);
                }
                else if (txBytes > KB)
                {
                    result = string.Format("{0:F2} KB", txBytes / KB);
                }
                else
                {
                    result = string.Format("{0} Bytes", txBytes);
                }

                return result;
            }
        }
        /// <summary>
        /// Uses the same thresholds and formats as TotalBytesSend, applied to rxBytes.
        /// </summary>
        public string TotalBytesReceived
        {
            get
            {
                string result;
                if (rxBytes > MB)
                {
                    result = string.Format("{0:F2} MB", rxBytes / MB);
                }
                else if (rxBytes > KB)
                {
                    result = string.Format("{0:F2} KB", rxBytes / KB);
                }
                else
                {
                    result = string.Format("{0} Bytes", rxBytes);
                }
                return result;
            }
        }
        public string SessionUptime
        {
            get
            {
                // Whole seconds become d.hh:mm:ss, so 90061 seconds prints as "1.01:01:01".
                TimeSpan timespan = new TimeSpan(0, 0, 0, upTime);
                return timespan.ToString();
            }
        }

        /// <summary>
        /// Returns a fixed query, and Parse expects the reply under an rci_reply root that mirrors
        /// it.
        /// </summary>
        public string Request()
        {
            string request = "<rci_request><query_state><ppp_stats/></query_state></rci_request>";
            return request;
        }

        public void Parse(string data)
        {
            // The literal "fail" skips parsing and goes straight to the default values.
            if (data != "fail")
            {
                try
                {
                    // A reply without this text is never loaded and falls through to the defaults
                    // without raising an exception.
                    if (data.Contains("ppp_stats"))
                    {
                        XmlDocument xmlData = new XmlDocument();
                        // A null resolver keeps LoadXml from fetching external resources, such as
                        // a DTD named in the reply.
                        xmlData.XmlResolver = null;
                        xmlData.LoadXml(data);

                        // A missing element makes SelectSingleNode return null, so reading
                        // InnerText throws and the catch handles it.
                        MobileIPAddress = xmlData.SelectSingleNode("rci_reply/query_state/ppp_stats[@index='5']/ip_address").InnerText;
                        MobilePeerAddress = xmlData.SelectSingleNode("rci_reply/query_state/ppp_stats[@index='5']/peer_address").InnerText;
                        IdleResets = int.Parse(xmlData.SelectSingleNode("rci_reply/query_state/ppp_stats[@index='5']/idle_resets").InnerText);
                        CarrierResets = int.Parse(xmlData.SelectSingleNode("rci_reply/query_state/ppp_stats[@index='5']/carrier_resets").InnerText);
                        ServiceResets = int.Parse(xmlData.SelectSingleNode("rci_reply/query_state/ppp_stats[@index='5']/service_resets").InnerText);
                        AdminResets = int.Parse(xmlData.SelectSingleNode("rci_reply/query_state/ppp_stats[@index='5']/administrative_resets").InnerText);
                        NonAdminResets = int.Parse(xmlData.SelectSingleNode("rci_reply/query_state/ppp_stats[@index='5']/non_administrative_resets").InnerText);
                        SurelinkResets = int.Parse(xmlData.SelectSingleNode("rci_reply/query_state/ppp_stats[@index='5']/surelink_resets").InnerText);
                        LastResetReason = xmlData.SelectSingleNode("rci_reply/query_state/ppp_stats[@index='5']/last_reset_reason").InnerText;
                        // Byte counters are parsed as long so that counts past about 2 GB still fit.
                        txBytes = long.Parse(xmlData.SelectSingleNode("rci_reply/query_state/ppp_stats[@index='5']/tx_data").InnerText);
                        rxBytes = long.Parse(xmlData.SelectSingleNode("rci_reply/query_state/ppp_stats[@index='5']/rx_data").InnerText);
                        upTime = int.Parse(xmlData.SelectSingleNode("rci_reply/query_state/ppp_stats[@index='5']/session_uptime_sec").InnerText);
                        // This return is the only way out that keeps the parsed values, since it
                        // skips the reset block.
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // The exception is only written to the console, and control then continues
                    // into the defaults.
                    Console.WriteLine(ex.Message);
                }
            }

            // Reached on "fail", on a reply without the marker, or on any exception, including a
            // null data string. Any fields already assigned before the failure are overwritten
            // here.
            MobileIPAddress = "N/A";
            MobilePeerAddress = "N/A";
            IdleResets = 0;
            CarrierResets = 0;
            ServiceResets = 0;
            AdminResets = 0;
            NonAdminResets = 0;
            SurelinkResets = 0;
            LastResetReason = "N/A";
            // With these zeros the getters show "0 Bytes" and an uptime of "00:00:00".
            txBytes = 0;
            rxBytes = 0;
            upTime = 0;
        }
    }
}
