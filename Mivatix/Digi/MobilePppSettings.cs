/*
 * Builds the mobileppp query and copies the reply's enabled flag, APN and login for both SIM slots
 * into the caller's SimSettings. These are passed by ref so that the writes reach the caller's
 * copies. On the "fail" reply, a reply without "mobileppp", or any parse error, both slots are
 * marked disabled and get "N/A" text.
 */
using System;
using System.Xml;

namespace Mivatix.Digi
{
    public struct MobilePppSettings
    {
        public string Request()
        {
            string request = "<rci_request><query_setting><mobileppp/></query_setting></rci_request>";
            return request;
        }

        public void Parse(string data, ref SimSettings SIM1, ref SimSettings SIM2)
        {
            if (data != "fail")
            {
                try
                {
                    if (data.Contains("mobileppp"))
                    {
                        XmlDocument xmlData = new XmlDocument();
                        xmlData.XmlResolver = null;
                        xmlData.LoadXml(data);

                        SIM1.Enabled = xmlData.SelectSingleNode("rci_reply/query_setting/mobileppp/enabled").InnerText.Equals("enabled");
                        // The init script written by DigiSettings splits on backslashes into
                        // pieces, and piece 3 is "042" followed by the APN. For example,
                        // "042internet" gives "internet" once three characters are dropped.
                        string[] apnSplit = xmlData.SelectSingleNode("rci_reply/query_setting/mobileppp/init_script").InnerText.Split('\\');
                        SIM1.APN = apnSplit[3].Substring(3);
                        SIM1.Login = xmlData.SelectSingleNode("rci_reply/query_setting/mobileppp/chap_id").InnerText;
                        // The password is not read from the reply and is left as it was, while the
                        // pin is cleared.
                        SIM1.PinCode = "";

                        SIM2.Enabled = xmlData.SelectSingleNode("rci_reply/query_setting/mobileppp[@index='2']/enabled").InnerText.Equals("enabled");
                        apnSplit = xmlData.SelectSingleNode("rci_reply/query_setting/mobileppp[@index='2']/init_script").InnerText.Split('\\');
                        SIM2.APN = apnSplit[3].Substring(3);
                        SIM2.Login = xmlData.SelectSingleNode("rci_reply/query_setting/mobileppp[@index='2']/chap_id").InnerText;
                        SIM2.PinCode = "";

                        return;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }

            SIM1.Enabled = false;
            SIM1.APN = "N/A";
            SIM1.Login = "N/A";
            SIM1.Password = "N/A";
            SIM1.PinCode = "";

            SIM2.Enabled = false;
            SIM2.APN = "N/A";
            SIM2.Login = "N/A";
            SIM2.Password = "N/A";
            SIM2.PinCode = "";
        }
    }
}
