// Stand-in for the Digi GeoConnect 3G cellular router that Mivatix.Digi.GeoConnect3G talks to. It answers the RCI
// requests the code POSTs to http://127.0.0.1:<port>/UE/rci: first a 401 with a Basic WWW-Authenticate challenge,
// then, with the right credentials, <rci_reply> documents for query_state (mobile_stats, ppp_stats, device_info),
// query_setting and set_setting (mobile, mobileppp of both SIMs, kept in memory: what is set is read back) and reboot.
// Start: mono DigiRouter.exe [port [password]] (login root, password "<device-password>" as 027 sends; 028's
// frmDigiConfig sends "<modem-password>");
// MIVATIX_DIGI_ROUTER=127.0.0.1:<port> points GeoConnect3G at it.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace DigiRouter
{
    public class StandInRouter
    {
        const string MobileStats = "<mobile_stats><rssi>-75</rssi><quality>4</quality><rstat>REGISTERED</rstat>" +
            "<active_sim>1</active_sim><iccid>8931440000000000001</iccid><multi_sim_enabled>1</multi_sim_enabled>" +
            "<varinfo><desc>Cell Type</desc><data>LTE,FDD</data></varinfo><varinfo><desc>Network Name</desc><data>KPN</data></varinfo>" +
            "<varinfo><desc>SIM Status</desc><data>SIM</data></varinfo><varinfo><desc>SIM PIN Status</desc><data>OK</data></varinfo>" +
            "<varinfo><desc>Operating Temperature</desc><data>41 C</data></varinfo><varinfo><desc>User Carrier Selection</desc><data>Provider</data></varinfo>" +
            "<varinfo><desc>Mobile Network Code</desc><data>08</data></varinfo><varinfo><desc>User Band Selection</desc><data>AUTO</data></varinfo>" +
            "<sim index=\"1\"><installed>yes</installed><pin_status>OK</pin_status><imsi>204080000000001</imsi><iccid>8931440000000000001</iccid><phone_number>+31600000001</phone_number></sim>" +
            "<sim index=\"2\"><installed>no</installed><pin_status>-</pin_status><imsi></imsi><iccid></iccid><phone_number></phone_number></sim></mobile_stats>";
        const string PppStats = "<ppp_stats index=\"5\"><ip_address>10.64.12.7</ip_address><peer_address>10.64.0.1</peer_address>" +
            "<idle_resets>0</idle_resets><carrier_resets>1</carrier_resets><service_resets>0</service_resets><administrative_resets>0</administrative_resets>" +
            "<non_administrative_resets>1</non_administrative_resets><surelink_resets>0</surelink_resets><last_reset_reason>idle</last_reset_reason>" +
            "<tx_data>1572864</tx_data><rx_data>2048</rx_data><session_uptime_sec>90061</session_uptime_sec></ppp_stats>";
        const string DeviceInfo = "<device_info><product>GeoConnect 3G</product><mac>00:04:2d:00:00:01</mac>" +
            "<firmware>6.0.0.215</firmware><firmwaresoftrevstr>tor1 v6.1.2177.4/2772CC</firmwaresoftrevstr></device_info>";

        readonly HttpListener listener = new HttpListener();
        readonly string authorization;
        readonly XmlDocument settings = new XmlDocument();

        public StandInRouter(int port, string login, string password)
        {
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/UE/");
            authorization = "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(login + ":" + password));
            settings.LoadXml("<settings>" + Mobile("", 0) + Mobile(" index=\"2\"", 1) + Ppp("") + Ppp(" index=\"2\"") + "</settings>");
        }

        static string Mobile(string index, int priority)
        {
            return "<mobile" + index + "><mobile_gsm_band>0</mobile_gsm_band><mobile_priority>" + priority + "</mobile_priority>" +
                "<mobile_connect_attempts>3</mobile_connect_attempts><mobile_switch_roaming>false</mobile_switch_roaming>" +
                "<mobile_switch_dropped>true</mobile_switch_dropped><mobile_register_time>30</mobile_register_time>" +
                "<mobile_switch_max_time>0</mobile_switch_max_time><mobile_switch_idle_time>0</mobile_switch_idle_time></mobile>";
        }

        static string Ppp(string index)
        {
            return "<mobileppp" + index + "><enabled>enabled</enabled><chap_id></chap_id>" +
                "<init_script>'' AT&amp;C1 OK AT+CGDCONT=1,\\042IP\\042,\\042internet\\042 OK \\c</init_script></mobileppp>";
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        void Serve()
        {
            try
            {
                while (true)
                {
                    HttpListenerContext context = listener.GetContext();
                    string request = new StreamReader(context.Request.InputStream).ReadToEnd();
                    string reply = "";
                    if (context.Request.Headers["Authorization"] != authorization)
                    {
                        context.Response.StatusCode = 401;
                        context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"GeoConnect\"");
                    }
                    else
                    {
                        lock (settings)
                            reply = Answer(request);
                        context.Response.ContentType = "text/xml";
                    }
                    byte[] bytes = Encoding.ASCII.GetBytes(reply);
                    context.Response.ContentLength64 = bytes.Length;
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
            }
            catch (HttpListenerException) { }
            catch (ObjectDisposedException) { }
        }

        string Answer(string request)
        {
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(request);
            // Only the first command under the request root is answered; any further commands in
            // the same request are ignored.
            XmlElement command = (XmlElement)xml.DocumentElement.FirstChild;
            StringBuilder reply = new StringBuilder("<rci_reply version=\"1.1\"><" + command.Name + ">");
            foreach (XmlElement item in command.ChildNodes)
            {
                string index = item.HasAttribute("index") ? "[@index='" + item.GetAttribute("index") + "']" : "[not(@index)]";
                XmlElement stored = (XmlElement)settings.DocumentElement.SelectSingleNode(item.Name + index);
                // State queries get fixed documents whatever index is asked for and however often
                // they are asked, so signal, traffic and uptime never change, unlike on the
                // router, which reports its live values.
                if (command.Name == "query_state" && item.Name == "mobile_stats") reply.Append(MobileStats);
                else if (command.Name == "query_state" && item.Name == "ppp_stats") reply.Append(PppStats);
                else if (command.Name == "query_state" && item.Name == "device_info") reply.Append(DeviceInfo);
                else if (command.Name == "query_setting" && stored != null)
                    foreach (XmlNode node in settings.DocumentElement.SelectNodes(item.Name)) reply.Append(node.OuterXml);
                else if (command.Name == "set_setting" && stored != null)
                {
                    foreach (XmlElement field in item.ChildNodes)
                    {
                        XmlNode old = stored[field.Name];
                        XmlNode value = settings.ImportNode(field, true);
                        if (old != null) stored.ReplaceChild(value, old); else stored.AppendChild(value);
                    }
                    reply.Append("<" + item.Name + (item.HasAttribute("index") ? " index=\"" + item.GetAttribute("index") + "\"" : "") + "/>");
                }
                else
                    return "<rci_reply version=\"1.1\"><error><desc>Unknown element " + item.Name + "</desc></error></rci_reply>";
            }
            // A command with no child elements, such as reboot, gets back only an empty element of
            // its own name, and nothing restarts, unlike on the router, which reboots on that
            // command.
            return reply.Append("</" + command.Name + "></rci_reply>").ToString();
        }

        static void Main(string[] args)
        {
            var router = new StandInRouter(args.Length > 0 ? int.Parse(args[0]) : 29580, "root", args.Length > 1 ? args[1] : "<device-password>");
            router.Start();
            Console.WriteLine("Digi router stand-in on 127.0.0.1, RCI at /UE/rci");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
