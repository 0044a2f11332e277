/*
 * Turns SIM and SIM-selection settings into set_setting request strings for the device, and holds
 * the mobile, PPP and per-SIM settings read back from it. Each SIM slot needs two requests, one
 * for the mobile element and one for mobileppp. The SIM-selection request writes both mobile
 * elements at once. The element and value formats here match what MobileSettings,
 * MobilePppSettings and SimSelectionSettings parse, so a change on one side needs the same change
 * on the other.
 */
using System;
using System.Collections.Generic;
using System.Security;
using System.Text;

namespace Mivatix.Digi
{
    public struct DigiSettings
    {
        public MobileSettings Mobile;
        public MobilePppSettings MobilePpp;
        public SimSettings SIM1;
        public SimSettings SIM2;

        /// <summary>
        /// Returns the mobile request first and the mobileppp request second. Slot 0 targets the
        /// element without an index, and any other slot value adds index="2", so slot 1 and slot 5
        /// both write the second SIM.
        /// </summary>
        public string[] SaveSimSettings(byte simSlot, SimSettings settings)
        {
            List<string> requestData = new List<string>();

            StringBuilder mobileData = new StringBuilder();
            mobileData.Append("<rci_request>");
            mobileData.Append("<set_setting>");
            mobileData.Append(string.Format("<mobile{0}>", (simSlot == 0) ? "" : " index=\"2\""));
            mobileData.Append(string.Format("<mobile_provider>european</mobile_provider>"));
            // Escape turns XML-special characters into entities, so a pin or password containing &
            // is sent as &amp; and cannot break the request.
            mobileData.Append(string.Format("<mobile_pin>{0}</mobile_pin>", SecurityElement.Escape(settings.PinCode)));
            // Format "D" writes the enum's numeric value, which MobileSettings reads back with
            // int.Parse.
            mobileData.Append(string.Format("<mobile_gsm_band>{0}</mobile_gsm_band>", settings.BandSelection.ToString("D")));
            mobileData.Append("<mobile_data_only_mode>1</mobile_data_only_mode>");
            mobileData.Append("</mobile>");
            mobileData.Append("</set_setting>");
            mobileData.Append("</rci_request>");

            StringBuilder pppData = new StringBuilder();
            pppData.Append("<rci_request>");
            pppData.Append("<set_setting>");
            pppData.Append(string.Format("<mobileppp{0}>", (simSlot == 0) ? "" : " index=\"2\""));
            // The &apos; and &amp; entities reach the device as quotes and &, and the C# "\\042"
            // emits a literal backslash followed by 042. MobilePppSettings splits on those
            // backslashes to recover the APN, so this layout must stay as it is.
            pppData.Append(string.Format("<init_script>&apos;&apos; AT&amp;C1 OK AT+CGDCONT=1,\\042IP\\042,\\042{0}\\042 OK \\c</init_script>", SecurityElement.Escape(settings.APN)));
            // The same login goes to both CHAP and PAP, and the same password is used for both
            // below.
            pppData.Append(string.Format("<chap_id>{0}</chap_id>", SecurityElement.Escape(settings.Login)));
            pppData.Append(string.Format("<pap_id>{0}</pap_id>", SecurityElement.Escape(settings.Login)));
            pppData.Append(string.Format("<chap_key>{0}</chap_key>", SecurityElement.Escape(settings.Password)));
            pppData.Append(string.Format("<pap_password>{0}</pap_password>", SecurityElement.Escape(settings.Password)));
            pppData.Append(string.Format("<enabled>{0}</enabled>", (settings.Enabled) ? "enabled" : "disabled"));
            pppData.Append("<default_gateway>yes</default_gateway>");
            pppData.Append("<auth_method_local>PAPCHAP</auth_method_local>");
            pppData.Append("</mobileppp>");
            pppData.Append("</set_setting>");
            pppData.Append("</rci_request>");

            requestData.Add(mobileData.ToString());
            requestData.Add(pppData.ToString());

            return requestData.ToArray();
        }

        public string SaveSimSelectionSettings(SimSelectionSettings settings)
        {
            StringBuilder requestData = new StringBuilder();
            requestData.Append("<rci_request>");
            requestData.Append("<set_setting>");

            requestData.Append("<mobile>");
            // Exactly one element gets priority 0. PrimairySim 0 gives first 0 and second 1, and
            // any nonzero value such as 1 gives first 1 and second 0. SimSelectionSettings reads
            // the first element's priority back into PrimairySim.
            requestData.Append(string.Format("<mobile_priority>{0}</mobile_priority>", settings.PrimairySim == 0 ? 0 : 1));
            requestData.Append(string.Format("<mobile_connect_attempts>{0}</mobile_connect_attempts>", settings.ConnectAttempts));
            // Lowercased bools become "true" or "false", which bool.Parse accepts when they are
            // read back.
            requestData.Append(string.Format("<mobile_switch_roaming>{0}</mobile_switch_roaming>", settings.SwitchRoaming.ToString().ToLower()));
            requestData.Append(string.Format("<mobile_switch_dropped>{0}</mobile_switch_dropped>", settings.SwitchDropped.ToString().ToLower()));
            requestData.Append(string.Format("<mobile_register_time>{0}</mobile_register_time>", settings.RegisterTime));
            requestData.Append(string.Format("<mobile_switch_max_time>{0}</mobile_switch_max_time>", settings.SwitchMaxTime));
            requestData.Append(string.Format("<mobile_switch_idle_time>{0}</mobile_switch_idle_time>", settings.SwitchIdleTime));
            requestData.Append("</mobile>");

            requestData.Append("<mobile index=\"2\">");
            requestData.Append(string.Format("<mobile_priority>{0}</mobile_priority>", settings.PrimairySim > 0 ? 0 : 1));
            requestData.Append(string.Format("<mobile_connect_attempts>{0}</mobile_connect_attempts>", settings.ConnectAttempts));
            requestData.Append(string.Format("<mobile_switch_roaming>{0}</mobile_switch_roaming>", settings.SwitchRoaming.ToString().ToLower()));
            requestData.Append(string.Format("<mobile_switch_dropped>{0}</mobile_switch_dropped>", settings.SwitchDropped.ToString().ToLower()));
            requestData.Append(string.Format("<mobile_register_time>{0}</mobile_register_time>", settings.RegisterTime));
            requestData.Append(string.Format("<mobile_switch_max_time>{0}</mobile_switch_max_time>", settings.SwitchMaxTime));
            requestData.Append(string.Format("<mobile_switch_idle_time>{0}</mobile_switch_idle_time>", settings.SwitchIdleTime));
            requestData.Append("</mobile>");

            requestData.Append("</set_setting>");
            requestData.Append("</rci_request>");

            return requestData.ToString();
        }
    }
}
