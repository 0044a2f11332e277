/*
 * Drives a router over HTTP by POSTing XML RCI requests to its /UE/rci endpoint with admin
 * credentials, and defines the status, settings and provider-preset types that work uses. Connect
 * parses the address, which the MIVATIX_DIGI_ROUTER variable can replace, and pings unless told
 * not to. It then sets Connected and starts a background thread, and Disconnect clears Connected,
 * which ends that thread's loop. On each cycle of about one second, the thread sends the status,
 * device-info and settings requests chosen by the public request flags, parses the replies into
 * Status and Settings, then drains the command queue that Send fills under a shared lock. Every
 * request goes through SendRequest and ValidateResponse, which return the reply text or "fail" and
 * report router errors and warnings through events.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using System.Threading;
using Mivatix.Common;

namespace Mivatix.Digi {
    /// <summary>
    ///  Class GeoConnect_3G
    ///  All properties and methods to interface with the Digi GeoConnect_3G router.
    /// </summary>
    public class GeoConnect3G {

        /// <summary>
        /// Guards txCommands, which caller threads fill through Send while RequestThread takes and
        /// clears it.
        /// </summary>
        private readonly object locker = new object();

        /// <summary>
        /// Raised with the error text as the sender argument and null event args, either from a
        /// router error reply or from an exception message in SendRequest.
        /// </summary>
        public event EventHandler ErrorReceived;            // fired when the router sends an error message
        /// <summary>
        /// Raised with the text of the warning's desc element as sender; a warning without desc
        /// makes the reply "fail" but raises nothing.
        /// </summary>
        public event EventHandler WarningReceived;          // fired when the router sends a warning message
        /// <summary>
        /// Raised with the new Connected value, boxed, as the sender argument and null event args.
        /// </summary>
        public event EventHandler ConnectionChanged;        // fired when the router connection changes

        /// <summary>
        /// A struct field, so RequestThread's Parse calls update this instance's copy in place; a
        /// caller that reads Status gets a snapshot copy of the struct.
        /// </summary>
        public DigiStatus Status;
        public DigiSettings Settings;
        /// <summary>
        /// Set to true only after a successful ping in Connect; clearing it ends RequestThread at
        /// its next loop check and makes SendRequest return "fail" without sending.
        /// </summary>
        public Boolean Connected { get; private set; }
        /// <summary>
        /// Stays set between cycles, so the mobile and PPP status are fetched again on every pass
        /// of RequestThread, roughly once per second plus request time.
        /// </summary>
        public Boolean RequestStatusCyclic { get; set; }
        /// <summary>
        /// RequestThread clears this and the other one-shot flags before sending, so each set
        /// triggers a single fetch on the next pass.
        /// </summary>
        public Boolean RequestStatusOnce { get; set; }
        public Boolean RequestSettings { get; set; }
        public Boolean RequestDeviceInfo { get; set; }
        /// <summary>
        /// Filled once by the constructor, grouped by country in insertion order; only the getter
        /// is public, but the list itself can still be changed.
        /// </summary>
        public List<MobileProvider> MobileProviders { get; private set; }

        /// <summary>
        /// When true, Ping reports success without sending anything, so Connect accepts any
        /// parseable address.
        /// </summary>
        private Boolean flgIgnorePing;
        private IPAddress ipAddress = null;
        /// <summary>
        /// Defaults to 80 and is changed only by the environment override in Connect; nothing here
        /// resets it, so an override stays in force for later connections.
        /// </summary>
        private int httpPort = 80;
        /// <summary>
        /// Replaced by a new empty list at each Connect, so commands queued during an earlier
        /// session are dropped.
        /// </summary>
        private List<String> txCommands = null;
        private NetworkCredential adminCredentials = null;

        /// <summary>
        /// Preset providers differ in how credentials are given: most entries leave Login and
        /// Password unset (null), some set both, and one sets both to empty strings, so consumers
        /// see null, empty or filled values.
        /// </summary>
        public GeoConnect3G() {
            MobileProviders = new List<MobileProvider>();

            MobileProviders.Add(new MobileProvider { Country = CountryCode.NL, Name = "KPN", APN = "internet" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.NL, Name = "Move-RTK", APN = "m2m-gps" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.NL, Name = "Telfort", APN = "internet" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.NL, Name = "Vodafone (Particulier)", APN = "live.vodafone.com", Login = "vodafone", Password = "vodafone" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.NL, Name = "Vodafone (Zakelijk)", APN = "office.vodafone.nl", Login = "vodafone", Password = "vodafone" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.BE, Name = "Proximus", APN = "internet.proximus.be" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.BE, Name = "BASE", APN = "gprs.base.be", Login = "base", Password = "base" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.BE, Name = "Mobistar", APN = "mworld.be", Login = "mobistar", Password = "mobistar" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.FR, Name = "SFR La Carte", APN = "slsfr" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.FR, Name = "Orange Entreprise", APN = "internet-entreprise", Login = "orange", Password = "orange" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.FR, Name = "Orange Mobicarte", APN = "orange.fr", Login = "orange", Password = "orange" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.FR, Name = "Bouygues Telecom (B2Bouygtel)", APN = "b2bouygtel.com" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.FR, Name = "Bouygues Telecom (Contrat Pro Data)", APN = "pcebouygtel.com" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.FR, Name = "Bouygues Telecom (Contrat Pro Data Illimité)", APN = "a2bouygtel.com" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.FR, Name = "Bouygues Telecom (Forfait Data)", APN = "ebouygtel.com" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.DE, Name = "E-plus", APN = "internet.eplus.de", Login = "eplus", Password = "eplus" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.DE, Name = "O2 (Postpaid)", APN = "internet" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.DE, Name = "O2 (Prepaid)", APN = "pinternet.interkom.de" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.DE, Name = "T-mobile", APN = "internet.t-mobile", Login = "t-mobile", Password = "tm" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.DE, Name = "Vodafone", APN = "web.vodafone.de", Login = "", Password = "" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.RU, Name = "Beeline", APN = "internet.beeline.ru", Login = "beeline", Password = "beeline" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.RU, Name = "Megafon (NWGSM)", APN = "internet.nw" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.RU, Name = "MTS", APN = "internet.mts.ru ", Login = "mts", Password = "mts" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.RU, Name = "Primtel", APN = "internet.primtel.ru " });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.GB, Name = "Vodafone(Contract)", APN = "internet", Login = "web", Password = "web" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.GB, Name = "Vodafone(Prepaid)", APN = "pp.vodafone.co.uk", Login = "web", Password = "web" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.GB, Name = "Orange", APN = "orangeinternet" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.GB, Name = "O2(Contract)", APN = "mobile.o2.co.uk", Login = "web", Password = "web" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.GB, Name = "O2(Prepaid)", APN = "m-bb.o2.co.uk", Login = "web", Password = "web" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.GB, Name = "T-mobile", APN = "general.t-mobile.co.uk" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.GB, Name = "Three", APN = "3internet" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.DK, Name = "TDC", APN = "internet" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.DK, Name = "Telenor", APN = "internet" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.DK, Name = "Telia", APN = "internet.mtelia.dk" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.DK, Name = "3 (Hi3G Denmark)", APN = "data.tre.dk" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.PL, Name = "Orange", APN = "internet", Login = "internet", Password = "internet" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.PL, Name = "Plus", APN = "pro.plusgsm.pl", Login = "plusgsm", Password = "plusgsm" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.PL, Name = "Play", APN = "internet" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.PL, Name = "T-mobile", APN = "internet" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.PL, Name = "cyfrowypolsat", APN = "multi.internet" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.IE, Name = "Vodafone (Contract)", APN = "hs.vodafone.ie", Login = "vodafone", Password = "vodafone" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.IE, Name = "Vodafone (Prepaid)", APN = "live.vodafone.com", Login = "vodafone", Password = "vodafone" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.IE, Name = "3 IRL", APN = "3ireland.ie" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.IE, Name = "O2 (Contract)", APN = "open.internet", Login = "gprs", Password = "gprs" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.IE, Name = "O2 (Prepaid)", APN = "pp.internet", Login = "faster", Password = "web" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.IE, Name = "Meteor GPRS", APN = "isp.mymeteor.ie", Login = "my", Password = "isp" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.IE, Name = "Meteor DATA", APN = "data.mymeteor.ie", Login = "my", Password = "meteor" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.AT, Name = "A1 (Mobile)", APN = " aon.at", Login = "mobile@aon.at", Password = "ppp" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.AT, Name = "T-mobile (Business)", APN = " business.gprsinternet", Login = "t-mobile", Password = "tm" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.AT, Name = "T-mobile", APN = "gprsinternet", Login = "t-mobile", Password = "tm" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.AT, Name = "Orange", APN = "orange.web", Login = "orange", Password = "orange" });
            MobileProviders.Add(new MobileProvider { Country = CountryCode.AT, Name = "3 (drei)", APN = "drei.at" });
        }

        /// <summary>
        /// Connect to the GeoConnect_3G router.
        /// Requires ipaddress, login and password.
        /// </summary>
        public void Connect(String address, String login, String password, Boolean ignorePing) {

            // Stored before the Connected check, so even a call that returns early changes how
            // later Ping calls behave.
            flgIgnorePing = ignorePing;

            // Already connected: the address, credentials and queue are left unchanged.
            if (Connected) {
                return;
            }

            // save IP address for future use
            try {
                // Only a literal IPv4 or IPv6 address is accepted, not a host name. The parse
                // error goes to the console and is replaced by a generic exception.
                // MIVATIX_DIGI_ROUTER ("address:port") points the connection at another router than
                // the given address, such as the stand-in router of stubs/DigiRouter.
                var router = Environment.GetEnvironmentVariable("MIVATIX_DIGI_ROUTER");
                // The value is split at its last colon, so a value of the form X:8080 gives
                // address X and port 8080. A value with no colon makes Remove(-1) throw, and a
                // non-numeric port makes int.Parse throw; both become the "Invalid IP address"
                // exception below.
                if (!String.IsNullOrEmpty(router)) {
                    address = router.Remove(router.LastIndexOf(':'));
                    httpPort = int.Parse(router.Substring(router.LastIndexOf(':') + 1));
                }
                ipAddress = IPAddress.Parse(address);
            }
            catch (Exception e) {
                Console.WriteLine(e.Message);
                throw new Exception("Invalid IP address");
            }

            // save admin credentials for future use
            adminCredentials = new NetworkCredential(login, password);

            // create tx command list
            txCommands = new List<String>();

            // try pinging the device
            if (Ping()) {
                // Must be set before the thread starts, otherwise RequestThread would see false
                // and exit at once.
                Connected = true;

                // start a communication thread
                var thread = new Thread(RequestThread) { IsBackground = true };
                // A background thread, so it does not keep the process alive; the
                // ConnectionChanged event below fires on the caller's thread.
                thread.Start();

                // fire an event when connected
                if (ConnectionChanged != null)
                    ConnectionChanged(Connected, null);
            }
            else {
                // Failure leaves no thread running, while the new address, credentials and empty
                // queue stay stored.
                Connected = false;
                throw new Exception("Could not find GeoConnect on " + ipAddress);
            }
        }

        //-------------------------------------------------------------------------
        /// <summary>
        ///  Disconnect from the GeoConnect_3G router.
        /// </summary>
        public void Disconnect() {
            // A second call does nothing and raises no event.
            if (!Connected) {
                return;
            }

            // RequestThread is not stopped at once: it finishes its current pass, and any
            // remaining queued commands in that pass go to SendRequest, which now returns "fail"
            // without sending them.
            Connected = false;

            // fire an event when disconnected
            if (ConnectionChanged != null)
                ConnectionChanged(Connected, null);
        }

        //-------------------------------------------------------------------------
        /// <summary>
        ///  send a request to the GeoConnect_3G router.
        /// </summary>
        public void Send(String command) {
            // Queued only; the command goes out on the thread's next pass, and its reply is
            // written to the console rather than returned.
            lock (locker) {
                txCommands.Add(command);
            }
        }


        /// <summary>
        /// All entries are added under one lock, so RequestThread takes the whole batch in one pass
        /// and in array order.
        /// </summary>
        public void Send(String[] commands) {
            lock (locker) {
                for (var i = 0; i < commands.Length; i++) {
                    txCommands.Add(commands[i]);
                }
            }
        }

        //-------------------------------------------------------------------------
        /// <summary>
        /// Reboot the GeoConnect_3G router.
        /// </summary>
        public void Reboot() {
            // Sent at once on the caller's thread rather than through the queue; when not
            // connected, SendRequest returns "fail" without sending and Disconnect does nothing.
            SendRequest("<rci_request><reboot/></rci_request>");
            Disconnect();
        }

        //-------------------------------------------------------------------------
        /// <summary>
        /// ping the GeoConnect_3G router.
        /// </summary>
        public Boolean Ping() {
            // With the ignore flag set, no network access happens and the router may still be
            // unreachable.
            if (flgIgnorePing) return true;

            var pingSender = new Ping();
            var options = new PingOptions { DontFragment = true };

            // Create a buffer of 32 bytes of data to be transmitted
            var buffer = Encoding.ASCII.GetBytes("aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa");

            // Send the ping with a 120ms timeout
            var reply = pingSender.Send(ipAddress, 120, buffer, options);
            // Any status other than Success counts as failure, including a timeout after 120 ms.
            return (reply != null && reply.Status == IPStatus.Success);
        }


        //-------------------------------------------------------------------------
        /// <summary>
        /// Polls the router for status, device info and settings and sends the queued commands while connected.
        /// </summary>
        private void RequestThread() {

            // loop while connected
            while (Connected) {

                var rciResponse = String.Empty;

                // request one time request
                if ((RequestStatusCyclic) || (RequestStatusOnce)) {
                    // Cleared before the requests, so a RequestStatusOnce set by another thread
                    // while they run is handled on the next pass.
                    RequestStatusOnce = false;

                    // request mobile status
                    rciResponse = SendRequest(Status.MobileStatus.Request());
                    // On a failed request, Parse receives the literal "fail" instead of XML.
                    Status.MobileStatus.Parse(rciResponse);

                    // request PPP status
                    rciResponse = SendRequest(Status.PppStatus.Request());
                    Status.PppStatus.Parse(rciResponse);
                }

                // device info
                if (RequestDeviceInfo) {
                    RequestDeviceInfo = false;

                    // request device info
                    rciResponse = SendRequest(Status.DeviceInfo.Request());
                    Status.DeviceInfo.Parse(rciResponse);
                }

                // Get settings
                if (RequestSettings) {
                    RequestSettings = false;

                    // send modem request
                    rciResponse = SendRequest(Settings.MobilePpp.Request());
                    // The two parsers update the same SIM1 and SIM2 fields of Settings in turn,
                    // first from the PPP reply and then from the mobile reply.
                    Settings.MobilePpp.Parse(rciResponse, ref Settings.SIM1, ref Settings.SIM2);

                    // send mobile request
                    rciResponse = SendRequest(Settings.Mobile.Request());
                    Settings.Mobile.Parse(rciResponse, ref Settings.SIM1, ref Settings.SIM2);
                }

                // requests from the queue
                String[] commands;
                // The list is copied and cleared under the lock, so the slow HTTP calls below run
                // outside it and Send callers are not blocked by them.
                lock (locker) {
                    commands = txCommands.ToArray();
                    txCommands.Clear();
                }

                if (commands.Length > 0) {
                    for (var i = 0; i < commands.Length; i++) {
                        // Each reply, or "fail", is only printed; errors reach callers through the
                        // events that SendRequest and ValidateResponse raise.
                        rciResponse = SendRequest(commands[i]);
                        Console.WriteLine(rciResponse);
                    }
                }

                // give a bit of SPACE back to the CPU
                Thread.Sleep(1000);
            }

        }

        #region Private Methods

        //-------------------------------------------------------------------------
        /// <summary>
        /// Attempts to send an RCI request.
        /// </summary>
        /// <param name="rciRequest">Formatted RCI request</param>
        /// <returns>RCI response</returns>
        private String SendRequest(String rciRequest) {
            // When not connected, nothing is sent and "fail" is returned.
            if (Connected) {
                try {

                    // compile the request
                    var webRequest = (HttpWebRequest)WebRequest.Create("http://" + ipAddress + ":" + httpPort + "/UE/rci");
                    webRequest.Method = "POST";
                    webRequest.Credentials = adminCredentials;
                    // The string length equals the byte count because the ASCII encoding writes
                    // one byte per character and no preamble; a non-ASCII character becomes a
                    // single '?' byte.
                    webRequest.ContentLength = rciRequest.Length;

                    // send the request
                    var requestWriter = new StreamWriter(webRequest.GetRequestStream(), Encoding.ASCII);
                    requestWriter.Write(rciRequest);
                    // Closing flushes and ends the request body; this must happen before
                    // GetResponse, which sends the request and waits for the reply.
                    requestWriter.Close();

                    // get the response 
                    var responseReader = new StreamReader(webRequest.GetResponse().GetResponseStream());
                    // The raw reply goes through ValidateResponse inside the try, so malformed XML
                    // from the router is also caught below.
                    var rciResponse = responseReader.ReadToEnd();
                    responseReader.Close();

                    // return the response
                    return ValidateResponse(rciResponse);
                }
                catch (Exception e) {

                    // connection error? disconnect
                    if (e.Message.Contains("401")) Disconnect();

                    // connection failure? disconnect
                    if (e is WebException && ((WebException)e).Status == WebExceptionStatus.ConnectFailure) Disconnect();

                    // flag errors
                    if (ErrorReceived != null)
                        ErrorReceived(e.Message, null);
                }
            }

            // failed
            return "fail";
        }

        //-------------------------------------------------------------------------
        /// <summary>
        /// Validate the RCI request and flag an error (if it exists)
        /// </summary>
        /// <param name="rciResponse">RCI formatted response</param>
        private String ValidateResponse(String rciResponse) {
            // With no resolver, external DTDs and entities named in the reply are not fetched.
            var xmlReceived = new XmlDocument { XmlResolver = null };
            xmlReceived.LoadXml(rciResponse);

            // A warning under query_setting turns the reply into "fail" even when it carries no
            // desc.
            var node = xmlReceived.SelectSingleNode("rci_reply/query_setting/warning");
            if (node != null) {

                // set response to fail
                rciResponse = "fail";

                // flag error
                node = xmlReceived.SelectSingleNode("rci_reply/query_setting/warning/desc");
                if ((node != null) && (WarningReceived != null)) {
                    WarningReceived(node.InnerText, null);
                }
            }

            // Checked apart from the warning, so a reply holding both raises both events; an error
            // element without a desc child is not detected here.
            node = xmlReceived.SelectSingleNode("rci_reply/error/desc");
            if (node != null) {

                // set response to fail
                rciResponse = "fail";

                // flag error
                if (ErrorReceived != null)
                    ErrorReceived(node.InnerText, null);
            }

            // The original reply text is returned unchanged when neither a warning nor an error
            // desc is found.
            return rciResponse;
        }

        #endregion
    }
    #region Common

    /// <summary>
    /// Groups the parsed results that RequestThread fills from the status and device-info replies.
    /// </summary>
    public struct DigiStatus {
        public MobileStats MobileStatus;
        public DeviceInfo DeviceInfo;
        public PppStats PppStatus;
    }

    #endregion
    #region Mobile & DIO

    // reference: http://en.wikipedia.org/wiki/Mobile_country_code
    public enum MobileCountryCode {
        /// <summary>
        /// Zero is the default value of an unassigned field of this type; GB has two members
        /// because two codes map to it.
        /// </summary>
        Unknown = 0,
        NL = 204,
        BE = 206,
        GB1 = 234,
        GB2 = 235,
        DK = 238,
        DE = 262
    }

    /// <summary>
    /// A plain struct, so its defaults are Enabled false, null strings and BandSelection AUTO
    /// (zero).
    /// </summary>
    public struct SimSettings {
        public Boolean Enabled;
        public String APN;
        public String Login;
        public String Password;
        public String PinCode;
        public BandSelection BandSelection;
    }

    #endregion
    #region PPP & Modem

    /// <summary>
    /// A struct, so List indexing returns a copy: assigning a field of MobileProviders[i] directly
    /// does not compile, and changing a copy leaves the list entry as it was. Name is the only
    /// property, so binding that reads properties and not fields sees only Name.
    /// </summary>
    public struct MobileProvider {
        public CountryCode Country;
        public String Name { get; set; }
        public String APN;
        public String Login;
        public String Password;
    }

    public enum BandSelection {
        /// <summary>
        /// AUTO is zero, so an unassigned BandSelection field defaults to it.
        /// </summary>
        AUTO = 0,
        GPRS = 0x0F,
        UMTS = 0x70,
    }

    public struct SimStats {
        public Boolean Installed;
        public String PinStatus;
        public String IMSI;
        public String ICCID;
        public String PhoneNumber;

        /// <summary>
        /// Runs on this struct instance, so calling it on a copy, for example one read from a list
        /// or a property, loses the parsed values.
        /// </summary>
        public void Parse(String data) {
            var xmlReceived = new XmlDocument { XmlResolver = null };
            xmlReceived.LoadXml(data);

            // Installed is true only for the exact, case-sensitive text "yes"; if any of these
            // nodes is missing, SelectSingleNode returns null and InnerText throws, leaving the
            // fields before it already updated.
            Installed = xmlReceived.SelectSingleNode("sim/installed").InnerText.Equals("yes");
            PinStatus = xmlReceived.SelectSingleNode("sim/pin_status").InnerText;
            IMSI = xmlReceived.SelectSingleNode("sim/imsi").InnerText;
            ICCID = xmlReceived.SelectSingleNode("sim/iccid").InnerText;
            PhoneNumber = xmlReceived.SelectSingleNode("sim/phone_number").InnerText;
        }
    }

    #endregion
}
