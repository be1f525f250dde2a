/*
 * Models one managed switch: it holds the switch's settings in memory, reads them from the device
 * and queues changes to send back. A refresh (refreshSwitchData over telnet, or
 * refreshSwitchDataHTTP over the web exec interface) first resets switch-wide values. It then runs
 * a fixed series of show commands and parses the output line by line into the fields, the lists
 * and their paired dictionaries. It ends by calling SwitchObjToXML, which rewrites this switch's
 * node in the shared XML file. Most editing methods only append CLI lines to changeBuffer, and
 * WriteBuffer later replays that buffer in configuration mode and clears it. A few methods
 * (changeIPRouting when enabling, changeEWLevel, the search and MAC lookups) send commands at once
 * through SendCMDToSwitch or iosOverHTTP.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using DifferenceEngine;

namespace PRILEDOR
{
    /// <summary>
    /// Every collection below is public and shared with the rest of the program. Each list with a
    /// matching dictionary is kept in step by the add/del helpers, so code that edits one of the
    /// pair directly must also edit the other.
    /// </summary>
    public class Switch
    {
        private string name;
        private string ip;
        private string site;
        private string username;
        private string password;
        private string enable_password;
        private string version;
        private string model;
        private string serial;
        /// <summary>
        /// Seconds since the Unix epoch in UTC, kept as a double with its fraction. Both refresh
        /// methods set it, and SwitchObjToXML writes it to the LastRefresh element through
        /// ToString.
        /// </summary>
        private Double lastrefresh;
        private string vtpMode;
        private string vtpDomain;
        private string vtpPassword;
        private string STPMode;
        private bool portfastDefault;
        private bool portfastBpduguard;
        private bool portfastBpdufilter;
        private bool ipRouting;
        /// <summary>
        /// Starts true. A refresh sets it false only when the running config has a 'no aaa
        /// new-model' line, and sets it back to true when that line is absent, so after any refresh
        /// it mirrors the last config that was read.
        /// </summary>
        private bool aaanewmodel = true;
        /// <summary>
        /// Kept as text, not bool. A refresh stores "true" when the running config holds a bare 'ip
        /// routing' line. setIfMode compares it with "false", so any other value, null included,
        /// makes it emit the trunk encapsulation lines.
        /// </summary>
        private string layer3;
        private string defaultGateway;
        /// <summary>
        /// addToBuffer sets this on the first queued command, and WriteBuffer clears it after
        /// replaying the buffer. clearBuffer on its own does not reset it.
        /// </summary>
        public bool bufferModified = false;
        private bool redirects = false;
        /// <summary>
        /// Newline-separated CLI lines waiting for WriteBuffer. It starts null; string
        /// concatenation in addToBuffer treats null as empty, and clearBuffer resets it to an empty
        /// string rather than to null.
        /// </summary>
        private string changeBuffer;
        /// <summary>
        /// Compared with the exact text "HTTP" in changeEWLevel to choose the web exec path; every
        /// other value, null included, goes through telnet.
        /// </summary>
        public string connectionType;
        private string recoveryInterval;
        private bool dot1xAuthControl;
        private bool dot1xRadius;
        private string radius1ip;
        private string radius2ip;
        private string radius1secret;
        private string radius2secret;
        /// <summary>
        /// Filled by refreshLogs and refreshLogsHTTP with the output from the first 'Log Buffer'
        /// line onward. It is set to null at the start of each of them and stays null when the
        /// command fails or no such line appears.
        /// </summary>
        public string logs = null;
        private string radius1ports;
        private string radius2ports;
        private bool EnergyWiseEnabled = false;
        private string wattConsumed;
        private string totalWattConsumed;
        private string EnergyWiseDomain;
        /// <summary>
        /// An empty string means no community was read. setSNMP treats an empty community as a
        /// request to emit 'no snmp-server'.
        /// </summary>
        private string snmpCommunity = "";
        private bool snmpWriteable = false;
        /// <summary>
        /// Interfaces in the order they were read. addInterface also keys each one by name in
        /// dictionaryInterface, so both hold the same objects. clearNormalInterface drops the
        /// non-range entries from both before a refresh re-adds them.
        /// </summary>
        public List<Interface> interfaces = new List<Interface>();
        /// <summary>
        /// Each VLAN is also stored in dictionaryVLAN under its id by addVLAN. Both refreshes clear
        /// the pair before reading the VLAN table again.
        /// </summary>
        public List<VLAN> VLANs = new List<VLAN>();
        /// <summary>
        /// CDP neighbours in read order, paired with dictionaryCDP. Keys there may carry a " (n)"
        /// suffix when a device id repeats.
        /// </summary>
        public List<CDP> CDP = new List<CDP>();
        /// <summary>
        /// EnergyWise child entries. dictionaryEnergyWise may hold the same entry twice: once under
        /// its id from addEnergyWiseEntry, and once under its name when the parsers find one.
        /// </summary>
        public List<EnergyWise> EnergyWise = new List<EnergyWise>();
        /// <summary>
        /// Periodic time ranges only, rebuilt on every refresh together with dictionaryTimeRange,
        /// which is keyed by range name.
        /// </summary>
        public List<TimeRange> TimeRange = new List<TimeRange>();
        public Dictionary<string, VLAN> dictionaryVLAN = new Dictionary<string, VLAN>();
        public Dictionary<string, Interface> dictionaryInterface = new Dictionary<string, Interface>();
        /// <summary>
        /// Maps a short interface prefix to its long form. getIfLongName consults only the Fa and
        /// Gi keys.
        /// </summary>
        public Dictionary<string, string> dictionaryIfShortName = new Dictionary<string, string>();
        /// <summary>
        /// Key is an error-disable cause with every character other than letters, digits and '-'
        /// removed; value is "Enabled" or "Disabled" as read from 'show errdisable detect'.
        /// </summary>
        public Dictionary<string, string> dictionaryErrDisDet = new Dictionary<string, string>();
        /// <summary>
        /// Same keys as dictionaryErrDisDet, but the values come from 'show errdisable recovery'. A
        /// cause may be missing here, and SwitchObjToXML then writes "Disabled" for it.
        /// </summary>
        public Dictionary<string, string> dictionaryErrDisRec = new Dictionary<string, string>();
        /// <summary>
        /// Maps each cause key to its readable text as the switch printed it. Both error-disable
        /// parsers fill it, so every detect key has an entry here; SwitchObjToXML relies on that
        /// for the FullName attribute.
        /// </summary>
        public Dictionary<string, string> dictionaryErrDisFunc = new Dictionary<string, string>();
        /// <summary>
        /// Maps an interface name, as printed in the err-disabled status list, to its current
        /// err-disable reason. The interface parsers copy the reason onto the matching Interface.
        /// </summary>
        public Dictionary<string, string> dictionaryErrDisActive = new Dictionary<string, string>();
        public Dictionary<string, CDP> dictionaryCDP = new Dictionary<string, CDP>();
        public Dictionary<string, EnergyWise> dictionaryEnergyWise = new Dictionary<string, EnergyWise>();
        public Dictionary<string, TimeRange> dictionaryTimeRange = new Dictionary<string, TimeRange>();
        /// <summary>
        /// Maps a range interface's display name to the ArrayList of its member names.
        /// SwitchObjToXML marks an interface as "Range" when its display name is a key here.
        /// </summary>
        public Dictionary<string, ArrayList> dictionaryIfRange = new Dictionary<string, ArrayList>();
        /// <summary>
        /// Day keywords in a fixed order, set by the constructor. addTimeRange and SwitchObjToXML
        /// walk this list, so selected days always come out in this order, whatever order they were
        /// chosen in.
        /// </summary>
        public ArrayList TimeRangeDays = new ArrayList();
        /// <summary>
        /// Entries of the form ip:port from the EnergyWise neighbour table. The CDP parsers tag a
        /// neighbour when its IP text occurs inside one of these entries.
        /// </summary>
        public ArrayList EnergyWiseNei = new ArrayList();

        /// <summary>
        /// Seeds the prefix map and the day list. The order of the TimeRangeDays adds fixes the
        /// order in which days appear in generated periodic lines and in the XML text.
        /// </summary>
        public Switch()
        {
            dictionaryIfShortName.Add("Fa", "FastEthernet");
            dictionaryIfShortName.Add("Gi", "GigabitEthernet");
            dictionaryIfShortName.Add("Te", "TenGigabitEthernet");
            TimeRangeDays.Add("Monday");
            TimeRangeDays.Add("Friday");
            TimeRangeDays.Add("Saturday");
            TimeRangeDays.Add("Sunday");
            TimeRangeDays.Add("Thursday");
            TimeRangeDays.Add("Tuesday");
            TimeRangeDays.Add("Wednesday");
            TimeRangeDays.Add("daily");
            TimeRangeDays.Add("weekdays");
            TimeRangeDays.Add("weekend");
        }

        public void SetSwName(string value) { name = value; }
        public void SetIP(string value) { ip = value; }
        public void SetSite(string value) { site = value; }
        public void SetUsername(string value) { username = value; }
        public void SetPassword(string value) { password = value; }
        public void SetEnablePassword(string value) { enable_password = value; }
        public void SetVersion(string value) { version = value; }
        public void SetModel(string value) { model = value; }
        public void SetSerial(string value) { serial = value; }
        public void SetVTPMode(string value) { vtpMode = value; }
        public void SetVTPDomain(string value) { vtpDomain = value; }
        public void SetVTPPassword(string value) { vtpPassword = value; }
        public void SetSTPPortFastDefault(bool value) { portfastDefault = value; }
        public void SetSTPPortFastBpdufilter(bool value) { portfastBpdufilter = value; }
        public void SetSTPPortFastBpduguard(bool value) { portfastBpduguard = value; }
        public void SetLastRefresh(Double value) { lastrefresh = value; }
        public void SetSTPMode(string value) { STPMode = value; }
        public void SetIPRouting(bool value) { ipRouting = value; }
        public void SetLayer3(string value) { layer3 = value; }
        public void SetDefaultGateway(string value) { defaultGateway = value; }
        /// <summary>
        /// Free text. Only changeEWLevel reads it, and only to test for "HTTP"; the refresh method
        /// to call is chosen outside this class.
        /// </summary>
        public void SetConnType(string value) { connectionType = value; }
        public void SetRecoveryInterval(string value) { recoveryInterval = value; }
        public string GetRecoveryInterval() { return recoveryInterval; }
        public void setRadius1IP(string ip) { radius1ip = ip; }
        public void setRadius2IP(string ip) { radius2ip = ip; }
        public void setRadius1Secret(string secret) { radius1secret = secret; }
        public void setRadius2Secret(string secret) { radius2secret = secret; }
        public void setRadius1Ports(string ports) { radius1ports = ports; }
        public void setRadius2Ports(string ports) { radius2ports = ports; }
        /// <summary>
        /// Read only by changeDefaultGateway: while it is true, only the ip default-gateway line is
        /// queued and the static default route is left alone.
        /// </summary>
        public void setIPRouteRedirects(bool state){redirects = state;}
        public bool getIPRouteRedirects(){return redirects;}
        public void SetEnergyWise(bool state) { EnergyWiseEnabled = state; }
        public bool getEnergyWise() { return EnergyWiseEnabled; }
        public void setEnergyWiseDomain(string domain) { EnergyWiseDomain = domain; }
        public string getEnergyWiseDomain() { return EnergyWiseDomain; }
        public void setWattConsumed(string watt) { wattConsumed = watt; }
        public string getWattConsumed() { return wattConsumed; }
        public void setTotalWattConsumed(string watt) { totalWattConsumed = watt;}
        public string getTotalWattConsumed() { return totalWattConsumed; }
        public void setsnmpCommunity(string community) { snmpCommunity = community;}
        public string getsnmpCommunity() { return snmpCommunity; }
        public void setsnmpWriteable(bool writeable) { snmpWriteable = writeable; }
        public bool getsnmpWriteable() { return snmpWriteable; }
        public string getRadius1IP() { return radius1ip; }
        public string getRadius2IP() { return radius2ip; }
        public string getRadius1Ports() { return radius1ports; }
        public string getRadius2Ports() { return radius2ports; }
        public string getRadius1Secret() { return radius1secret; }
        public string getRadius2Secret() { return radius2secret; }
        public bool getAAAnewModel() { return aaanewmodel; }
        public void setAAAnewModel(bool state) { aaanewmodel = state; }

        /// <summary>
        /// Add new interface to interface List
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public Interface addInterface(string name)
        {
            // Dictionary.Add throws on a repeated name, so the refresh methods call
            // clearNormalInterface before re-adding the names they read. The same object goes into
            // both collections, so setters called on the returned Interface show through either
            // one.
            interfaces.Add(new Interface(name));
            dictionaryInterface.Add(name, interfaces.Last());
            return interfaces.Last();
        }

        /// <summary>
        /// Add new CDP entry
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public CDP addCDPEntry(string id)
        {
            CDP tmp;
            // A duplicate id gets a suffix until the key is free, and the suffix accumulates
            // instead of being replaced. Example: with "sw2" and "sw2 (1)" already present, the
            // loop tries "sw2 (1)", then "sw2 (1) (2)", which is free and becomes the entry's id
            // and key.
            bool present = dictionaryCDP.TryGetValue(id, out tmp);
            int repid = 1;
            while (present)
            {
                id += " (" + repid + ")";
                present = dictionaryCDP.TryGetValue(id, out tmp);
                repid++;
            }
            CDP.Add(new CDP(id));
            dictionaryCDP.Add(id, CDP.Last());
            return CDP.Last();
        }

        /// <summary>
        /// Add new EnergyWise entry
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public EnergyWise addEnergyWiseEntry(string id)
        {
            EnergyWise tmp;
            // Same suffix scheme as addCDPEntry: a second "X" becomes "X (1)". The final id is
            // both the EnergyWise entry's id and its key in dictionaryEnergyWise.
            bool present = dictionaryEnergyWise.TryGetValue(id, out tmp);
            int repid = 1;
            while (present)
            {
                id += " (" + repid + ")";
                present = dictionaryEnergyWise.TryGetValue(id, out tmp);
                repid++;
            }
            EnergyWise.Add(new EnergyWise(id));
            dictionaryEnergyWise.Add(id, EnergyWise.Last());
            return EnergyWise.Last();
        }

        /// <summary>
        /// Add new VLAN to VLAN List
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public VLAN addVLAN(string id)
        {
            // Dictionary.Add throws if the id is already present. Both refreshes clear VLANs and
            // dictionaryVLAN before adding the VLANs they read.
            VLANs.Add(new VLAN(id));
            dictionaryVLAN.Add(id, VLANs.Last());
            return VLANs.Last();
        }

        /// <summary>
        /// Delete VLAN form VLAN List
        /// </summary>
        /// <param name="id"></param>
        public void delVLAN(string id)
        {
            int i = 0;
            int j = -1;
            // The loop checks every VLAN without stopping early, so j ends at the last matching
            // index. With no match, j stays -1, a log line is written and neither collection
            // changes.
            foreach (VLAN tmp in VLANs)
            {
                if (tmp.getVLANId() == id)
                {
                    j = i;
                }
                i++;
            }

            if (j != -1)
            {
                VLANs.RemoveAt(j);
                // Single expects exactly one key equal to id; the removed key is that id itself.
                dictionaryVLAN.Remove(dictionaryVLAN.Single(x => x.Key == id).Key);
            }
            else
            {
                Main.log("Can't delete vlan " + id);
            }

        }

        /*
         * Many getter
         * */
        public string GetName() { return name; }
        public string GetIP() { return ip; }
        public string GetSite() { return site; }
        public string GetUsername() { return username; }
        public string GetPassword() { return password; }
        public string GetEnablePassword() { return enable_password; }
        public string GetVersion() { return version; }
        public string GetModel() { return model; }
        public string GetSerial() { return serial; }
        public string GetVTPMode() { return vtpMode; }
        public string GetVTPDomain() { return vtpDomain; }
        public string GetVTPPassword() { return vtpPassword; }
        public double GetLastRefresh() { return lastrefresh; }
        public string GetSTPMode() { return STPMode; }
        public bool GetSTPPortFastDefault() { return portfastDefault; }
        public bool GetSTPPortFastBpduguard() { return portfastBpduguard; }
        public bool GetSTPPortFastBpdufilter() { return portfastBpdufilter; }
        public bool GetIPRouting() { return ipRouting; }
        public string GetLayer3() { return layer3; }
        public string GetDefaultGateway() { return defaultGateway; }
        /// <summary>
        /// Joins six fields with no separator, in this order: name, ip, username, site, password,
        /// enable password. Null fields add nothing.
        /// </summary>
        public string GetAll() { return name + ip + username + site + password + enable_password; }
        public string GetConnType() { return connectionType; }

        /// <summary>
        /// Method to get the changes buffered
        /// </summary>
        /// <returns></returns>
        public string getBuffer() { return changeBuffer; }

        /// <summary>
        /// Method that add new command to the buffer
        /// </summary>
        /// <param name="cmd"></param>
        public void addToBuffer(string cmd)
        {
            // Each command becomes one line. WriteBuffer later splits the buffer on '\n', so a
            // command that itself contains '\n' is sent as several lines. Example: "interface
            // Fa0/1" followed by " shutdown" leaves "interface Fa0/1\n shutdown\n" in the buffer.
            changeBuffer += cmd + "\n";
            if (!bufferModified) bufferModified = true;
        }

        /// <summary>
        /// Method that cler buffer with changes
        /// </summary>
        public void clearBuffer()
        {
            // Empties the buffer but leaves bufferModified alone; WriteBuffer resets that flag
            // itself before calling this method.
            changeBuffer = "";
        }

        public void setInterfaceStatus(string interfaceName, bool status)
        {
            // An empty name queues nothing. Otherwise three lines are queued: the interface line,
            // ' no shutdown' or ' shutdown', then ' exit', so the switch returns to global
            // configuration mode for the next buffered block.
            if (interfaceName != "")
            {
                if (status)
                {
                    addToBuffer("interface " + interfaceName);
                    addToBuffer(" no shutdown");
                    addToBuffer(" exit");
                }
                else
                {
                    addToBuffer("interface " + interfaceName);
                    addToBuffer(" shutdown");
                    addToBuffer(" exit");
                }
            }
        }

        /// <summary>
        /// Methos that enables the recovery of ErrDis
        /// </summary>
        /// <param name="function">ErrDis function</param>
        /// <param name="mode">true enable function, false disable function</param>
        public void setErrDisRec(string function, bool mode)
        {
            // An empty cause queues nothing. Otherwise one global line is queued that turns
            // automatic recovery on or off for that cause, e.g. 'errdisable recovery cause
            // link-flap'.
            if (function != "")
            {
                if (mode)
                {
                    addToBuffer("errdisable recovery cause " + function);
                }
                else
                {
                    addToBuffer("no errdisable recovery cause " + function);
                }
            }
        }

        /// <summary>
        /// Methos that enables the detection of ErrDis
        /// </summary>
        /// <param name="function">ErrDis function</param>
        /// <param name="mode">true enable function, false diable function</param>
        public void setErrDisDet(string function, bool mode)
        {
            // Same pattern as setErrDisRec, but for detection: true queues 'errdisable detect
            // cause <function>', false queues the 'no' form.
            if (function != "")
            {
                if (mode)
                {
                    addToBuffer("errdisable detect cause " + function);
                }
                else
                {
                    addToBuffer("no errdisable detect cause " + function);
                }
            }
        }

        /// <summary>
        /// Add new or set time-range on Switch
        /// </summary>
        /// <param name="myTimeRange">TimeRange</param>
        public void addTimeRange(TimeRange myTimeRange)
        {
            String cfgString = "";
            // Deleting the range first means the recreated range holds only the periodic line
            // queued here. Example for type 1 with Monday and Friday set, start 08:00 and end
            // 17:00: the queued lines are 'no time-range N', 'time-range N', 'periodic Monday
            // Friday 08:00 to 17:00', 'exit'.
            addToBuffer("no time-range " + myTimeRange.getName());
            addToBuffer("time-range " + myTimeRange.getName());
            // Only type 1 builds a periodic line. For any other type cfgString stays empty, and an
            // empty line is queued between the time-range line and exit.
            if (myTimeRange.getType() == 1)
            {
                cfgString = "periodic";
                // Days follow the order of TimeRangeDays, not the order they were selected in, and
                // each one is preceded by a single space.
                foreach (String day in TimeRangeDays)
                    if (myTimeRange.getDays(day))
                        cfgString += " " + day;
                cfgString += " " + myTimeRange.getStartTime() +
                             " to " + myTimeRange.getEndTime();
            }
            addToBuffer(cfgString);
            addToBuffer("exit");
        }

        /// <summary>
        /// Set the time interval before recover ErrDisable
        /// </summary>
        /// <param name="interval"></param>
        public void setErrRecInterval(string interval)
        {
            // An empty interval queues nothing. The value is passed through as text, e.g. "300"
            // gives 'errdisable recovery interval 300'.
            if (interval != "")
            {
                addToBuffer("errdisable recovery interval " + interval);
            }
        }

        /// <summary>
        /// Add to buffer command for change switchport mode
        /// </summary>
        /// <param name="interfaceName">Name of modeified interface</param>
        /// <param name="mode">Trunk/Access/Dynamic</param>
        public void setIfMode(string interfaceName, string mode)
        {
            // mode must be exactly "Trunk", "Access" or "Dynamic". Any other value, or an empty
            // interface name, queues nothing.
            if (interfaceName != "")
            {
                if (mode == "Trunk")
                {
                    // Before the port becomes a trunk, the access mode, access VLAN and voice VLAN
                    // are removed, so none of them is left on the trunk.
                    addToBuffer("interface " + interfaceName);
                    addToBuffer(" no switchport mode access");
                    addToBuffer(" no switchport access vlan");
                    addToBuffer(" no switchport voice vlan");
                    // The encapsulation line is skipped only when layer3 is exactly "false"; null
                    // or "true" both emit it, and it comes before the trunk mode line.
                    if (layer3 != "false")
                        addToBuffer(" switchport trunk encapsulation dot1q");
                    addToBuffer(" switchport mode trunk");
                    addToBuffer(" exit");
                }
                else if (mode == "Access")
                {
                    addToBuffer("interface " + interfaceName);
                    addToBuffer(" no switchport mode trunk");
                    if (layer3 != "false")
                        addToBuffer(" no switchport trunk encapsulation");
                    addToBuffer(" switchport mode access");
                    addToBuffer(" exit");
                }
                else if (mode == "Dynamic")
                {
                    // "Dynamic" removes both explicit modes and the VLAN settings but queues no
                    // 'switchport mode' line of its own.
                    addToBuffer("interface " + interfaceName);
                    addToBuffer(" no switchport mode access");
                    addToBuffer(" no switchport access vlan");
                    addToBuffer(" no switchport voice vlan");
                    addToBuffer(" no switchport mode trunk");
                    if (layer3 != "false")
                        addToBuffer(" no switchport trunk encapsulation");
                    addToBuffer(" exit");
                }
            }
        }

        /*
         * This method add to buffer command for if access vlan setting
         * Also change if needed to access if vlan is different form 0 and blank
         * */
        public void setIfAccessVLAN(string interfaceName, string vlan)
        {
            if (interfaceName != "")
            {
                // A real VLAN forces access mode first and then sets the VLAN, e.g. "10" gives '
                // switchport mode access' and ' switchport access vlan 10'. "" or "0" only removes
                // the access VLAN and leaves the mode unchanged.
                if (vlan != "" && vlan != "0")
                {
                    addToBuffer("interface " + interfaceName);
                    addToBuffer(" switchport mode access");
                    addToBuffer(" switchport access vlan " + vlan);
                    addToBuffer(" exit");
                }
                else
                {
                    addToBuffer("interface " + interfaceName);
                    addToBuffer(" no switchport access vlan");
                    addToBuffer(" exit");
                }

            }
        }

        /// <summary>
        /// Method that add to buffer command for change voice VLAN
        /// </summary>
        /// <param name="interfaceName">Name of modified interface</param>
        /// <param name="vlan">Voice VLAN (0 or blank means no voice vlan)</param>
        public void setIfVoiceVLAN(string interfaceName, string vlan)
        {
            if (interfaceName != "")
            {
                // Unlike setIfAccessVLAN, the port mode is not touched. "" or "0" queues the 'no
                // switchport voice vlan' block.
                if (vlan != "" && vlan != "0")
                {
                    addToBuffer("interface " + interfaceName);
                    addToBuffer(" switchport voice vlan " + vlan);
                    addToBuffer(" exit");
                }
                else
                {
                    addToBuffer("interface " + interfaceName);
                    addToBuffer(" no switchport voice vlan");
                    addToBuffer(" exit");
                }

            }
        }

        /// <summary>
        /// Method that add to buffer command for change if allowed vlan
        /// </summary>
        /// <param name="interfaceName"></param>
        /// <param name="value">VLAN format accepted cisco ex: "all" , "except 3", "1-100" , "3,4,6,7"</param>
        public void setIfAllowedVLAN(string interfaceName, string value)
        {
            if (interfaceName != "")
            {
                // The value is written verbatim, so any list form the switch accepts ("all",
                // "1-100", "3,4,6") passes through. An empty value queues a line that removes the
                // allowed-VLAN setting.
                if (value != "")
                {
                    addToBuffer("interface " + interfaceName);
                    addToBuffer(" switchport trunk allowed vlan " + value);
                    addToBuffer(" exit");
                }
                else
                {
                    addToBuffer("interface " + interfaceName);
                    addToBuffer(" no switchport trunk allowed vlan");
                    addToBuffer(" exit");
                }
            }
        }
        /// <summary>
        /// Add to buffer command for change IP/DHCP on vlans
        /// </summary>
        /// <param name="vlanid"></param>
        /// <param name="mode">dhcp/none</param>
        public void changeVLANIPMode(string vlanid, string mode)
        {
            if (vlanid != "")
            {
                // There is no space between "vlan" and the id: "10" gives 'interface vlan10'. Only
                // "dhcp" and "none" are handled; any other mode queues nothing, and static
                // addresses go through changeVLANIP.
                if (mode == "dhcp")
                {
                    addToBuffer("interface vlan" + vlanid);
                    addToBuffer(" ip address dhcp");
                    addToBuffer(" exit");
                }
                else if (mode == "none")
                {
                    addToBuffer("interface vlan" + vlanid);
                    addToBuffer(" no ip address");
                    addToBuffer(" exit");
                }
            }
        }

        /// <summary>
        /// Ad to buffer command for change vlan ip and netmask
        /// </summary>
        /// <param name="vlanid"></param>
        /// <param name="ip"></param>
        /// <param name="netmask"></param>
        public void changeVLANIP(string vlanid, string ip, string netmask)
        {
            // All three values are required. If any is empty nothing is queued, so this method
            // cannot clear an address; changeVLANIPMode with "none" does that.
            if (vlanid != "" && ip != "" && netmask != "")
            {
                addToBuffer("interface vlan" + vlanid);
                addToBuffer(" ip address " + ip + " " + netmask);
                addToBuffer(" exit");
            }
        }

        /// <summary>
        /// Method that add to buffer commadn for change ip helper of vlan
        /// </summary>
        /// <param name="vlanid">vlan id</param>
        /// <param name="ip">IPHelper (when blank delete current IPHelper)</param>
        public void changeVLANIPHelper(string vlanid, string ip)
        {
            // A non-empty ip queues 'ip helper-address <ip>'. An empty ip with a VLAN id queues
            // the bare 'no ip helper-address' form. An empty VLAN id queues nothing.
            if (vlanid != "" && ip != "")
            {
                addToBuffer("interface vlan" + vlanid);
                addToBuffer(" ip helper-address " + ip);
                addToBuffer(" exit");

            }
            else if (vlanid != "" && ip == "")
            {
                addToBuffer("interface vlan" + vlanid);
                addToBuffer(" no ip helper-address");
                addToBuffer(" exit");
            }
        }

        /// <summary>
        /// Method th#at add to buffer command for change DHCP snooping global mode
        /// </summary>
        public void setVLANDHCPSnooping()
        {
            // The list is rebuilt from every VLAN flagged for snooping. Example: VLANs 10 and 30
            // flagged gives 'ip dhcp snooping vlan 10,30'. With none flagged, 'no ip dhcp
            // snooping' is queued in its place.
            string vlanlist = "";
            foreach (VLAN tmp in this.VLANs)
            {
                if (tmp.getVLANDHCPSnooping())
                {
                    if (vlanlist != "") vlanlist += ",";
                    vlanlist += tmp.getVLANId();
                }

            }
            if (vlanlist != "") addToBuffer("ip dhcp snooping vlan " + vlanlist);
            else addToBuffer("no ip dhcp snooping");
        }

        /// <summary>
        /// Method that add to buffer command for change Arp Inspection global mode
        /// </summary>
        public void setVLANARPInspection()
        {
            // Same build as setVLANDHCPSnooping, using the ARP inspection flag. Example: VLAN 20
            // alone gives 'ip arp inspection vlan 20'; no VLAN flagged gives 'no ip arp
            // inspection'.
            string vlanlist = "";
            foreach (VLAN tmp in this.VLANs)
            {
                if (tmp.getVLANARPInspection())
                {
                    if (vlanlist != "") vlanlist += ",";
                    vlanlist += tmp.getVLANId();
                }

            }
            if (vlanlist != "") addToBuffer("ip arp inspection vlan " + vlanlist);
            else addToBuffer("no ip arp inspection");
        }
        public void setDot1xAuthControl(bool state)
        {
            // Stores the flag only. The matching CLI line is queued by changeDot1xAuthControl, and
            // a refresh sets this flag when 'dot1x system-auth-control' is present.
            dot1xAuthControl = state;
        }
        public bool getDot1xAuthControl()
        {
            return dot1xAuthControl;
        }
        public void setDot1xRadius(bool state)
        {
            // Stores the flag only. A refresh sets it when 'aaa authentication dot1x default group
            // radius' is present, and changeDot1xRadius queues the CLI lines.
            dot1xRadius = state;
        }
        public bool getDot1xRadius()
        {
            return dot1xRadius;
        }
        /// <summary>
        /// Method that add to buffer command for change STP priority of vlan
        /// </summary>
        /// <param name="vlanid">vlan id</param>
        /// <param name="priority">value of STP priority</param>
        public void changeSTPPriority(string vlanid, string priority)
        {
            // Both values are required. Example: "10" and "4096" queue 'spanning-tree vlan 10
            // priority 4096'.
            if (vlanid != "" && priority != "")
            {
                addToBuffer("spanning-tree vlan " + vlanid + " priority " + priority);
            }
        }

        /// <summary>
        /// Method that add to buffer command for VTP Mode chaning
        /// </summary>
        /// <param name="mode">VTP mode</param>
        public void changeVTPMode(string mode)
        {
            // An empty mode queues nothing. Otherwise the mode text is written after 'vtp mode' as
            // given.
            if (mode != "")
            {
                addToBuffer("vtp mode " + mode);
            }
        }

        /// <summary>
        /// Method that add to buffer command for VTP Domain changing
        /// </summary>
        /// <param name="domain"></param>
        public void changeVTPDomain(string domain)
        {
            // An empty domain queues nothing, so this method cannot clear the domain.
            if (domain != "")
            {
                addToBuffer("vtp domain " + domain);
            }
        }

        /// <summary>
        /// Method that add to buffer command for VTP Password changing
        /// </summary>
        /// <param name="password"></param>
        public void changeVTPPassword(string password)
        {
            // Unlike mode and domain, an empty password is not skipped: it queues 'no vtp
            // password'.
            if (password != "")
            {
                addToBuffer("vtp password " + password);
            }
            else
            {
                addToBuffer("no vtp password");
            }
        }

        /// <summary>
        /// Method that add to buffer command for change STP Mode
        /// </summary>
        /// <param name="mode"></param>
        public void changeSTPMode(string mode)
        {
            // An empty mode queues nothing. Otherwise the text is written after 'spanning-tree
            // mode', e.g. "rapid-pvst".
            if (mode != "")
            {
                addToBuffer("spanning-tree mode " + mode);
            }
        }

        /// <summary>
        /// Method that add to buffer command for change STP PortFastDefault option
        /// </summary>
        /// <param name="mode"></param>
        public void changeSTPPortFastDefault(bool mode)
        {
            // The queued lines keep their trailing space, since addToBuffer adds only '\n'. true
            // queues the global PortFast default and false queues its 'no' form.
            if (mode)
            {
                addToBuffer("spanning-tree portfast default ");
            }
            else
            {
                addToBuffer("no spanning-tree portfast default ");
            }
        }

        /// <summary>
        /// Method that add to buffer command for change STP PortFastBpduguard option
        /// </summary>
        /// <param name="mode"></param>
        public void changeSTPPortFastBpduguard(bool mode)
        {
            // Same on/off pattern for the global BPDU guard default, trailing space included.
            if (mode)
            {
                addToBuffer("spanning-tree portfast bpduguard default ");
            }
            else
            {
                addToBuffer("no spanning-tree portfast bpduguard default ");
            }
        }

        /// <summary>
        /// Method that add to buffer command for change STP PortFastBpdufilter option
        /// </summary>
        /// <param name="mode"></param>
        public void changeSTPPortFastBpdufilter(bool mode)
        {
            // Same on/off pattern for the global BPDU filter default.
            if (mode)
            {
                addToBuffer("spanning-tree portfast bpdufilter default ");
            }
            else
            {
                addToBuffer("no spanning-tree portfast bpdufilter default ");
            }
        }
        /// <summary>
        /// Method that add to buffer command for change IPRouting option
        /// </summary>
        /// <param name="mode"></param>
        public string changeIPRouting(bool mode)
        {
            // Enabling does not use the buffer. It opens its own telnet session in configuration
            // mode and returns the switch's reply, or "0" when connection or login fails.
            // Disabling is only queued, and "" is returned.
            if (mode)
            {
                return SendCMDToSwitch("ip routing", true);
            }
            else
            {
                addToBuffer("no ip routing");
                return "";
            }
        }

        /*
         * Method that add to buffer DefaultGateway change 
         * */
        /// <summary>
        /// Method that add to buffer command for change DefaultGateway
        /// </summary>
        /// <param name="mode"></param>
        public void changeDefaultGateway(string DefaultGw)
        {
            // An empty gateway removes the gateway settings; a non-empty one sets them. The static
            // default route line is added or removed only while getIPRouteRedirects() is false.
            // The 'ip default-gateway' line is queued in every case.
            if (DefaultGw == "")
            {
                if(!getIPRouteRedirects())
                    addToBuffer("no ip route 0.0.0.0 0.0.0.0");
                addToBuffer("no ip default-gateway");
            }
            else
            {
                if(!getIPRouteRedirects())
                    addToBuffer("ip route 0.0.0.0 0.0.0.0 " + DefaultGw);
                addToBuffer("ip default-gateway " + DefaultGw);
            }
        }

        /// <summary>
        /// Method that change channel-group id and mode on an IF
        /// </summary>
        /// <param name="interfaceName"></param>
        /// <param name="id">groupId integer (new group is "new" string)</param>
        public void changeChannelGroup(string interfaceName, string id, string mode)
        {
            // With a group id, the voice VLAN is removed before the port joins the group. Example:
            // id "1" and mode "active" queue ' channel-group 1 mode active'. An empty id removes
            // the group. The closing exit has no leading space.
            if (id != "")
            {
                addToBuffer("interface " + interfaceName);
                addToBuffer(" no switchport voice vlan");
                addToBuffer(" channel-group " + id + " mode " + mode);
                addToBuffer("exit");
            }
            else
            {
                addToBuffer("interface " + interfaceName);
                addToBuffer(" no channel-group ");
                addToBuffer("exit");
            }
        }
        /// <summary>
        /// Method that change sourece session on an if
        /// </summary>
        /// <param name="interfaceName"></param>
        /// <param name="session">session number</param>
        public void setSourceSessionM(string interfaceName, string session, string oldsession = "")
        {

            // A non-empty session adds the interface as a source of that session. An empty session
            // removes it from oldsession, so the caller must pass the old number; with the default
            // "" the line reads 'no monitor session  source interface ...'.
            if (session != "")
            {
                addToBuffer("monitor session " + session + " source interface " + interfaceName);
            }
            else
            {
                addToBuffer("no monitor session " + oldsession + " source interface " + interfaceName);
            }

        }

        /// <summary>
        /// Method that change destination session on an if
        /// </summary>
        /// <param name="interfaceName"></param>
        /// <param name="session">session number</param>
        public void setDestSessionM(string interfaceName, string session, string oldsession = "")
        {

            // Mirror of setSourceSessionM for the destination role; removal again uses oldsession.
            if (session != "")
            {
                addToBuffer("monitor session " + session + " destination interface " + interfaceName);
            }
            else
            {
                addToBuffer("no monitor session " + oldsession + " destination interface " + interfaceName);
            }

        }

        /// <summary>
        /// Method that change If trust for DHCP/ARP
        /// </summary>
        /// <param name="interfaceName"></param>
        /// <param name="mode">true=trust false=untrust</param>
        public void changeIfTrusted(string interfaceName, bool mode)
        {
            // DHCP snooping trust and ARP inspection trust are switched together. A refresh reads
            // only the 'dhcp snooping trust' line back into the trusted flag.
            if (mode)
            {
                addToBuffer("interface " + interfaceName);
                addToBuffer(" ip dhcp snooping trust");
                addToBuffer(" ip arp inspection trust");
                addToBuffer("exit");
            }
            else
            {
                addToBuffer("interface " + interfaceName);
                addToBuffer(" no ip dhcp snooping trust");
                addToBuffer(" no ip arp inspection trust");
                addToBuffer("exit");
            }
        }

        /// <summary>
        /// Method that change port-security mac-address for IF
        /// </summary>
        /// <param name="interfaceName"></param>
        /// <param name="mac">Secure mac format xxxx.xxxx.xxxx or empty sting for disable</param>
        public void changeIfSecureMAC(string interfaceName, string mac)
        {
            // The MAC is used only when it is non-empty and Main.IsValidMac accepts it; it is then
            // set together with port security and violation protect. Any other input queues the
            // removal block for all three settings.
            if (mac != "" && Main.IsValidMac(mac))
            {
                addToBuffer("interface " + interfaceName);
                addToBuffer(" switchport port-security");
                addToBuffer(" switchport port-security mac-address " + mac);
                addToBuffer(" switchport port-security violation protect");
                addToBuffer("exit");
            }
            else
            {
                addToBuffer("interface " + interfaceName);
                addToBuffer(" no switchport port-security");
                addToBuffer(" no switchport port-security mac-address");
                addToBuffer(" no switchport port-security violation protect");
                addToBuffer("exit");
            }
        }

        public void changeIfDescription(string ifName, string description)
        {
            // The description text is written as given after 'description'. An empty text queues
            // 'no description'. These subcommands have no leading space, unlike the switchport
            // helpers.
            if (description != "")
            {
                addToBuffer("interface " + ifName);
                addToBuffer("description " + description);
                addToBuffer("exit");
            }
            else
            {
                addToBuffer("interface " + ifName);
                addToBuffer("no description");
                addToBuffer("exit");
            }
        }

        public void setNoLinkTrap(string ifName, bool state)
        {
            // The flag means suppress: true queues 'no snmp trap link-status', false restores
            // 'snmp trap link-status'.
            if (state)
            {
                addToBuffer("interface " + ifName);
                addToBuffer("no snmp trap link-status");
                addToBuffer("exit");
            }
            else
            {
                addToBuffer("interface " + ifName);
                addToBuffer("snmp trap link-status");
                addToBuffer("exit");
            }
        }

        public void setdisablePOE(string ifName, bool state)
        {
            // true turns inline power off with 'power inline never'; false returns the port to
            // 'power inline auto'.
            if (state)
            {
                addToBuffer("interface " + ifName);
                addToBuffer("power inline never");
                addToBuffer("exit");
            }
            else
            {
                addToBuffer("interface " + ifName);
                addToBuffer("power inline auto");
                addToBuffer("exit");
            }
        }

        public void setdisableEW(string ifName, bool state)
        {
            // true queues 'no energywise' on the interface and false queues 'energywise'. A
            // refresh sets disableEW when it sees a line containing 'no energywise'.
            if (state)
            {
                addToBuffer("interface " + ifName);
                addToBuffer("no energywise");
                addToBuffer("exit");
            }
            else
            {
                addToBuffer("interface " + ifName);
                addToBuffer("energywise");
                addToBuffer("exit");
            }
        }

        public void setEWName(string ifName, string name)
        {
            // An empty name queues 'no energywise name'. A refresh reads back only the third
            // space-separated token, so a name containing spaces is read back shortened.
            if (name != "")
            {
                addToBuffer("interface " + ifName);
                addToBuffer("energywise name " + name);
                addToBuffer("exit");
            }
            else
            {
                addToBuffer("interface " + ifName);
                addToBuffer("no energywise name");
                addToBuffer("exit");
            }
        }
        public void setEWKeywords(string ifName, string keywords)
        {
            // Same on/off pattern as setEWName. On refresh only the third token of the keywords
            // line is read back.
            if (keywords != "")
            {
                addToBuffer("interface " + ifName);
                addToBuffer("energywise keywords " + keywords);
                addToBuffer("exit");
            }
            else
            {
                addToBuffer("interface " + ifName);
                addToBuffer("no energywise keywords");
                addToBuffer("exit");
            }
        }
        public void setEWLevel(string ifName, string level, string timerange = "", string oldlevel = "", string oldlevelTR = "")
        {
            // Example: level "5", timerange "NIGHT", oldlevel "10", oldlevelTR set. The queued
            // lines are 'interface X', 'no energywise level 10 recurrence', 'interface X',
            // 'energywise level 5 recurrence importance 100 time-range NIGHT', 'exit'. The
            // interface line is repeated before the new level.
            if (level != "")
            {
                addToBuffer("interface " + ifName);
                if (oldlevel != "")
                {
                    if (oldlevelTR != "")
                        addToBuffer("no energywise level " + oldlevel + " recurrence");
                    else
                        addToBuffer("no energywise level " + oldlevel);
                    addToBuffer("interface " + ifName);

                }
                if (timerange != "")
                    addToBuffer("energywise level " + level + " recurrence importance 100 time-range " + timerange);
                else
                    addToBuffer("energywise level " + level);
                addToBuffer("exit");
            }
            else
            {
                // An empty level only removes oldlevel, in the recurrence form when oldlevelTR is
                // non-empty. With oldlevel left at "", the line is 'no energywise level '.
                addToBuffer("interface " + ifName);
                if (oldlevelTR != "")
                    addToBuffer("no energywise level " + oldlevel + " recurrence");
                else
                    addToBuffer("no energywise level " + oldlevel);
                addToBuffer("exit");
            }
        }
        public void setSNMP(string community, bool writeable)
        {
            // An empty community queues 'no snmp-server'. Otherwise writeable picks 'rw' or 'ro'
            // after the community.
            if (community != "")
            {
                if (writeable)
                    addToBuffer("snmp-server community " + community + " rw");
                else
                    addToBuffer("snmp-server community " + community + " ro");
            }
            else
            {
                addToBuffer("no snmp-server");
            }
        }

        public void setifDot1x(string ifName, bool state)
        {
            // true queues 'authentication port-control auto'; false queues the same line with 'no'
            // in front.
            if (state)
            {
                addToBuffer("interface " + ifName);
                addToBuffer("authentication port-control auto");
                addToBuffer("exit");
            }
            else
            {
                addToBuffer("interface " + ifName);
                addToBuffer("no authentication port-control auto");
                addToBuffer("exit");
            }
        }

        public void setifmab(string ifName, bool state)
        {
            // true enables MAC authentication bypass on the port, false removes it.
            if (state)
            {
                addToBuffer("interface " + ifName);
                addToBuffer("mab");
                addToBuffer("exit");
            }
            else
            {
                addToBuffer("interface " + ifName);
                addToBuffer("no mab");
                addToBuffer("exit");
            }
        }
        
        public void setifhostmode(string ifName, string state)
        {
            // The mode text is written as given. An empty state queues 'no authentication
            // host-mode ' with a trailing space and no mode.
            if (state != "")
            {
                addToBuffer("interface " + ifName);
                addToBuffer("authentication host-mode " + state);
                addToBuffer("exit");
            }
            else
            {
                addToBuffer("interface " + ifName);
                addToBuffer("no authentication host-mode " + state);
                addToBuffer("exit");
            }
        }
        
        public void setifdot1xguestvlan(string ifName, string vlan)
        {
            // The literal "no-guest-vlan" is handled like an empty value: both queue the removal
            // line. Any other value becomes the VLAN authorised when no response arrives.
            if (vlan != "" && vlan != "no-guest-vlan")
            {
                addToBuffer("interface " + ifName);
                addToBuffer("authentication event no-response action authorize vlan " + vlan);
                addToBuffer("exit");
            }
            else
            {
                addToBuffer("interface " + ifName);
                addToBuffer("no authentication event no-response action authorize vlan ");
                addToBuffer("exit");
            }
        }

        /// <summary>
        /// Queues the global dot1x switch only; the stored flag is changed separately through
        /// setDot1xAuthControl.
        /// </summary>
        public void changeDot1xAuthControl(bool state)
        {
            if (state)
            {
                addToBuffer("dot1x system-auth-control");
            }
            else {
                addToBuffer("no dot1x system-auth-control");
            }
        }

        /// <summary>
        /// The authentication and authorisation lines are added or removed together, both naming
        /// the RADIUS group.
        /// </summary>
        public void changeDot1xRadius(bool state)
        {
            if (state)
            {
                addToBuffer("aaa authentication dot1x default group radius");
                addToBuffer("aaa authorization network default group radius");
            }
            else {
                addToBuffer("no aaa authentication dot1x default group radius");
                addToBuffer("no aaa authorization network default group radius");
            }
        }

        public void changeRadius1(string ip, string secret, string ports)
        {
            // ports must contain a comma, and the first two items become the auth and acct ports.
            // Example: "1812,1813" queues 'radius-server host <ip> auth-port 1812 acct-port 1813
            // key <secret>'. Without a comma, a message box is shown and nothing is queued.
            int commaPos = ports.IndexOf(",");

            if (commaPos >= 0)
            {
                string[] portsList = ports.Split(',');
                addToBuffer("radius-server host " + ip + " auth-port " + portsList[0] + " acct-port " + portsList[1] + " key " + secret);
            }
            else
            {
                MessageBox.Show("Invalid ports format. (es. 1812,1813)");
            }
        }

        public void changeRadius2(string ip, string secret, string ports)
        {
            // Identical logic to changeRadius1. Neither method checks whether the server is the
            // first or the second; the host line queued is the same form.
            int commaPos = ports.IndexOf(",");

            if (commaPos >= 0)
            {
                string[] portsList = ports.Split(',');
                addToBuffer("radius-server host " + ip + " auth-port " + portsList[0] + " acct-port " + portsList[1] + " key " + secret);
            }
            else
            {
                MessageBox.Show("Invalid ports format. (es. 1812,1813)");
            }
        }

        public void deleteRadius(string ip, string ports, string key)
        {
            // With a comma in ports and non-empty ip and key, the full host line is removed with
            // both ports and the key. With only an ip, the short 'no radius-server host <ip>' form
            // is queued. An empty ip queues nothing.
            int commaPos = ports.IndexOf(",");

            if (commaPos >= 0 && ip != "" && key != "")
            {
                string[] portsList = ports.Split(',');
                if (portsList.Count() < 2) addToBuffer("no radius-server host " + ip);
                else addToBuffer("no radius-server host " + ip + " auth-port " + portsList[0] + " acct-port " + portsList[1] + " key " + key);
            }
            else if(ip != "")
            {
                addToBuffer("no radius-server host " + ip);
            }
        }

        public void changeEnergyWiseDomain(string domain, string secret)
        {
            // The old domain is removed first, then the domain is set with the shared secret and
            // bound to this switch's own address from GetIP(). The same secret is reused for
            // management and endpoint security, and query save and set are allowed.
            addToBuffer("no energywise domain");
            addToBuffer("energywise domain " + domain + " security shared-secret 0 " + secret + " protocol udp port 43440 ip " + GetIP());
            addToBuffer("energywise management security shared-secret 0 " + secret);
            addToBuffer("energywise endpoint security shared-secret 0 " + secret);
            addToBuffer("energywise allow query save");
            addToBuffer("energywise allow query set");
        }

        public void changeEWLevel(string name, string level, string type = "Name")
        {
            string r = null;
            // The query runs immediately instead of being queued. The web path appends " CR" to
            // the command. type must be exactly "Name" or "Keyword"; any other value sends nothing
            // and r stays null, so no message is shown.
            if (GetConnType() == "HTTP")
            {
                if (type == "Name") r = iosOverHTTP("energywise query importance 100 name " + name + " set level " + level + " CR");
                else if (type == "Keyword") r = iosOverHTTP("energywise query importance 100 keywords " + name + " set level " + level + " CR");
            }
            else
            {
                if (type == "Name") r = SendCMDToSwitch("energywise query importance 100 name " + name + " set level " + level);
                else if (type == "Keyword") r = SendCMDToSwitch("energywise query importance 100 keywords " + name + " set level " + level);
            }
            if (r != null && r != "")
            {

                string[] lines = r.Split('\n');

                Boolean success = false;

                foreach (String line in lines)
                {
                    // Parses the fraction in brackets. Example: "... (3/3)" splits on '/' into
                    // "...(3" and "3)", giving first[1]="3" and second[0]="3", which counts as
                    // success. "(2/3)" and "(0/0)" both fail.
                    if (line.IndexOf("Success rate is") >= 0)
                    {
                        string[] prova = line.Split('/');
                        string[] first = prova[0].Split('(');
                        string[] second = prova[1].Split(')');

                        if (first[1] != "0" && first[1] == second[0])
                            success = true;
                    }
                }

                if (success)
                {
                    MessageBox.Show("[DONE] Level changed to " + level);
                }
                else
                {
                    MessageBox.Show("[ERROR] Can't change level to " + level);
                    // In debug mode the raw reply is also shown; the log gets it in every failure
                    // case.
                    if(Main.debug)
                        MessageBox.Show(r);
                    Main.log("Change energywise level RESULTS: " + r);
                }

            }

        }

        public void disableEnergyWise()
        {
            // Queues only the domain removal; the EnergyWiseEnabled flag is reset by the next
            // refresh.
            addToBuffer("no energywise domain");
        }

        public void setifauthorder(string ifName, string state)
        {
            // The order text is written as given after 'authentication order'. The refresh parsers
            // store it with commas in place of spaces. An empty state queues 'no authentication
            // order ' with a trailing space.
            if (state != "")
            {
                addToBuffer("interface " + ifName);
                addToBuffer("authentication order " + state);
                addToBuffer("exit");
            }
            else
            {
                addToBuffer("interface " + ifName);
                addToBuffer("no authentication order " + state);
                addToBuffer("exit");
            }
        }

        /// <summary>
        /// Method that add to buffer commands for add new VLAN
        /// </summary>
        /// <param name="id">id of new VLAN</param>
        /// <param name="name">Name of new VLAN</param>
        public void addNewVLAN(string id, string name)
        {
            // Both id and name are required; if either is empty, nothing is queued. The name line
            // has no leading space.
            if (id != "" && name != "")
            {
                addToBuffer("vlan " + id);
                addToBuffer("name " + name);
                addToBuffer("exit");
            }
        }

        /// <summary>
        /// Method that add to buffer command for delete a VLAN
        /// </summary>
        /// <param name="id"></param>
        public void deleteVLAN(string id)
        {
            // Removes the VLAN and then the VLAN interface; this second line has a space before
            // the id, e.g. 'no interface vlan 10'.
            if (id != "")
            {
                addToBuffer("no vlan " + id);
                addToBuffer("no interface vlan " + id);
            }
        }

        public string getIfLongName(string shortname)
        {
            // Example: "Fa0/1" becomes "FastEthernet0/1" and "Gi1/0/2" becomes
            // "GigabitEthernet1/0/2". Replace acts on every occurrence of the prefix. Any other
            // prefix, Te included, comes back unchanged.
            if (shortname.IndexOf("Fa") >= 0)
            {
                return shortname.Replace("Fa", dictionaryIfShortName.Single(x => x.Key == "Fa").Value).Trim();
            }
            else if (shortname.IndexOf("Gi") >= 0)
            {
                return shortname.Replace("Gi", dictionaryIfShortName.Single(x => x.Key == "Gi").Value).Trim();
            }
            else
            {
                return shortname;
            }
        }

        /// <summary>
        /// Method that send solitary commands via HTTP
        /// </summary>
        /// <param name="cmd">Command parameters:
        /// exec configure replace nvram:/startup-config CR results the http url to the switche</param>
        /// <returns>Switch Response</returns>
        private string iosOverHTTP(string cmd)
        {

            var url = "http://" + GetIP() + "/level/15/exec/";

            url += cmd.Replace(' ', '/');

            string userNamePass;

            // With a username, the pair is username:password. Without one, the password is sent as
            // the user name and the enable password as the password. The same choice feeds both
            // the cache and the header.
            if (GetUsername() != "")
                userNamePass = GetUsername() + ":" + GetPassword();
            else
                userNamePass = GetPassword() + ":" + GetEnablePassword();

            var credentialCache = new CredentialCache();

            if (GetUsername() != "")
                credentialCache.Add(new Uri(url), "Basic",
                    new NetworkCredential(GetUsername(), GetPassword()));
            else
                credentialCache.Add(new Uri(url), "Basic",
                    new NetworkCredential(GetPassword(), GetEnablePassword()));

            // Create the web request  

            WebRequest request = WebRequest.Create(url);
            request.Credentials = credentialCache;
            // WebRequest sends cached Basic credentials only after a 401 challenge, so the header
            // is also added by hand so that the first request already carries them.
            request.Headers.Add("Authorization", "Basic " + Convert.ToBase64String(new ASCIIEncoding().GetBytes(userNamePass)));
            // The request timeout is 10000 ms, that is ten seconds.
            request.Timeout = 10000;

            String answer = null;
            try
            {
                // Any exception while reading, including the timeout, is logged and shown in a
                // message box, and the method returns null. A message containing "401" points the
                // user to check the login in a browser. Every caller treats null as a failed call.
                WebResponse response = request.GetResponse();

                Stream dataStream = response.GetResponseStream();
                StreamReader reader = new StreamReader(dataStream, System.Text.Encoding.UTF8);
                answer = reader.ReadToEnd();
                response.Close();
                Main.log("URL: " + url + " \n RESULTS: " + answer);
            }
            catch (Exception e)
            {
                Main.log("Can't get config from switch with HTTP with url: " + url + " ERROR: " + e.Message);
                if (e.Message.IndexOf("401") >= 0)
                {
                    MessageBox.Show("Check your username and password by browsing http://" + GetIP());
                }
                else
                    MessageBox.Show(e.Message);
                return null;
            }
            if (answer != null)
            {

                string[] multi;
                // The reply is an HTML page. The text between the first <DL> (or the first 'CR">')
                // and the next </FORM> is kept; with neither marker, everything before the first
                // </FORM> is kept. IndexOf > 0 means a marker at position 0 is ignored.
                if (answer.IndexOf("<DL>") > 0)
                {
                    multi = answer.Split(new string[] { "<DL>" }, StringSplitOptions.None);
                    multi = multi[1].Split(new string[] { "</FORM>" }, StringSplitOptions.None);
                }
                else if (answer.IndexOf("CR\">") > 0)
                {
                    multi = answer.Split(new string[] { "CR\">" }, StringSplitOptions.None);
                    multi = multi[1].Split(new string[] { "</FORM>" }, StringSplitOptions.None);
                }
                else
                {
                    multi = answer.Split(new string[] { "</FORM>" }, StringSplitOptions.None);

                }

                return multi[0];

            }


            return null;


        }

        public void writeMem()
        {
            // Sends 'wr memory' as /exec/wr/memory; the reply and any null result are ignored.
            iosOverHTTP("wr memory");
        }

        public void saveSwitchConfig(string config)
        {
            //Save switch config
            try
            {
                // Configs are stored under Main.path/Sites/<site>/<switch name>. Each missing
                // level is created, and a failure is only logged, so the write below can still
                // fail if the folder does not exist.
                if (!Directory.Exists(Main.path + "/Sites/"))
                    Directory.CreateDirectory(Main.path + "/Sites/");
                if (!Directory.Exists(Main.path + "/Sites/" + GetSite()))
                    Directory.CreateDirectory(Main.path + "/Sites/" + GetSite());
                if (!Directory.Exists(Main.path + "/Sites/" + GetSite() + "/" + GetName()))
                    Directory.CreateDirectory(Main.path + "/Sites/" + GetSite() + "/" + GetName());

            }
            catch
            {
                Main.log("Can't create directory on " + Main.path);
            }
            string oldfileMD5 = null;
            string newfileMD5 = null;
            FileSystemInfo lastfntmp = null;
                 
            try
            {
                //Get md5 of last file
                var dirLastFile = new DirectoryInfo(Main.path + "/Sites/" + GetSite() + "/" + GetName());
                // The newest entry by creation time is the last saved config. In an empty folder
                // First throws, the catch swallows it, and oldfileMD5 stays null, so no comparison
                // happens later.
                lastfntmp = dirLastFile.GetFileSystemInfos().OrderByDescending(fi => fi.CreationTime).First();

                oldfileMD5 = GetMD5HashFromFile(lastfntmp.FullName);
            }
            catch
            {
            }

            // The local timestamp from DateTime.Now.ToString loses its slashes and colons and has
            // spaces turned into underscores, so the file name follows the current culture's date
            // format, e.g. name_<date>_<time>.cfg.
            string fn = GetName() + "_" + DateTime.Now.ToString().Replace("/", "").Replace(":", "").Replace(" ", "_") + ".cfg";
            StreamWriter writerCfg = new StreamWriter(Main.path + "/Sites/" + GetSite() + "/" + GetName() + "/" + fn);
            writerCfg.WriteLine(config);
            // After the write, the new file is hashed. If it matches the previous newest file,
            // that older file is deleted, so an unchanged config leaves one copy under the newer
            // name.
            writerCfg.Close();

            //Get md5 of new saved file
            newfileMD5 = GetMD5HashFromFile(Main.path + "/Sites/" + GetSite() + "/" + GetName() + "/" + fn);

            //if file are same delete new one
            if(oldfileMD5 != null)
                if (newfileMD5 == oldfileMD5)
                    File.Delete(lastfntmp.FullName);


            //Delete last config file if 
            int filecount = Directory.GetFiles(Main.path + "/Sites/" + GetSite() + "/" + GetName(), "*.cfg", SearchOption.TopDirectoryOnly).Length;

            //if more of Main.MaxConfig
            if (filecount > Main.MaxConfig)
            {
                //Delete older
                var di3 = new DirectoryInfo(Main.path + "/Sites/" + GetSite() + "/" + GetName());
                // At most one file is deleted per call: the oldest by creation time among all
                // entries in the folder, when the .cfg count exceeds Main.MaxConfig. Example:
                // MaxConfig 5 and six .cfg files leave five.
                var lastfn = di3.GetFileSystemInfos().OrderByDescending(fi => fi.CreationTime).Last();

                File.Delete(lastfn.FullName);
            }
        }

        /// <summary>
        /// Method that removes all non-range interfaces from the interface list
        /// </summary>
        private void clearNormalInterface()
        {
            // Two passes, because removing from the list inside the foreach would break the
            // enumeration. Range interfaces stay in both the list and the dictionary across a
            // refresh.
            List<Interface> delIf = new List<Interface>();
            foreach (Interface curinterface in interfaces)
            {
                if (curinterface.getIfType() != "Range")
                {
                    string tmp = curinterface.getName();
                    delIf.Add(curinterface);
                    dictionaryInterface.Remove(tmp);
                }
            }
            foreach (Interface tmpif in delIf)
            {
                interfaces.Remove(tmpif);
            }
        }
        /// <summary>
        /// Method that puts the switch-wide values back before a refresh reads them
        /// </summary>
        private void clearSwitchValues()
        {
            // Only flags that a refresh sets when a line is present are reset here, so a setting
            // removed from the switch reads back as off. Radius 1, version, model and the VTP mode
            // are not reset here; they are overwritten, or radius 1 is cleared when no server line
            // is found.
            EnergyWiseEnabled = false;
            EnergyWiseDomain = null;
            wattConsumed = null;
            totalWattConsumed = null;
            this.EnergyWise.Clear();
            dictionaryEnergyWise.Clear();
            ipRouting = portfastDefault = portfastBpduguard = portfastBpdufilter = false;
            dot1xAuthControl = dot1xRadius = snmpWriteable = false;
            snmpCommunity = "";
            radius2ip = radius2secret = radius2ports = "";
            vtpPassword = defaultGateway = null;
        }
        /// <summary>
        /// Method that get file md5
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns>String MD5 of file</returns>
        protected string GetMD5HashFromFile(string fileName)
        {
            // The file is opened for reading. The result is the 16-byte hash written as 32
            // lowercase hex characters, two per byte via "x2".
            FileStream file = new FileStream(fileName, System.IO.FileMode.Open);
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] retVal = md5.ComputeHash(file);
            file.Close();

            var sb = new System.Text.StringBuilder();
            for (int i = 0; i < retVal.Length; i++)
            {
                sb.Append(retVal[i].ToString("x2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Method that set source session number on an IF
        /// </summary>
        /// <param name="interfaceName">IF</param>
        /// <param name="session">session number</param>
        private void setIfSourceSession(string interfaceName, int session)
        {
            // Every interface whose name equals the trimmed input gets the session, stored as
            // text; no match changes nothing. Names are the short forms read from the switchport
            // listing, e.g. "Fa0/1".
            foreach (Interface obj in interfaces)
            {
                if (obj.getName() == interfaceName.Trim())
                {
                    obj.setSourceSession(session.ToString());
                }
            }
        }

        /// <summary>
        /// Method that set destination session number on an IF
        /// </summary>
        /// <param name="interfaceName">IF</param>
        /// <param name="session">session number</param>
        private void setIfDestSession(string interfaceName, int session)
        {
            foreach (Interface obj in interfaces)
            {
                if (obj.getName() == interfaceName.Trim())
                {
                    obj.setDestSession(session.ToString());
                }
            }
        }

        /// <summary>
        /// Method that connect to switch via HTTP API and get all needed information.
        /// Save them using SwitchObjToXML
        /// </summary>
        public bool refreshSwitchDataHTTP()
        {
            // Without an address nothing is fetched and the stored values are kept.
            if (GetIP() == null)
                return false;

            string tmpstr, tmpsh;
            string[] tmpsh2, tmpsh3;

            /* GET SW IOS VERSION */

            string configHTTP = iosOverHTTP("show ver");
            
            // A null reply here means the web request failed. The method returns before
            // clearSwitchValues, so the previous values stay in place.
            if (configHTTP == null) return false;
            clearSwitchValues();
            

            if (configHTTP != "" )
            {
                foreach (string lines in configHTTP.Split('\n'))
                {

                    if (lines.IndexOf("Cisco IOS Software") >= 0)
                    {
                        var multi = lines.Split(new[] {','});
                        // The version is the third comma-separated field with its first nine
                        // characters dropped, which removes the leading " Version " so that '
                        // Version X' yields 'X'.
                        SetVersion(multi[2].Substring(9));
                    }
                    else if (lines.IndexOf("Model number") >= 0)
                    {
                        tmpsh2 = lines.Split(':');
                        // Expects "label: value"; the text after the first colon, trimmed, becomes
                        // the model. The serial line below is handled the same way.
                        if (tmpsh2[1] != null)
                            SetModel(tmpsh2[1].Trim());

                    }
                    else if (lines.IndexOf("System serial number") >= 0)
                    {
                        tmpsh2 = lines.Split(':');
                        if (tmpsh2[1] != null)
                            SetSerial(tmpsh2[1].Trim());
                    }

                }
            }



            /* Check Energy Wise Support */
            configHTTP = iosOverHTTP("show energywise version");
            // A failed EnergyWise query stops the refresh. The flag is only ever set true here;
            // clearSwitchValues reset it to false beforehand.
            if (configHTTP == null) return false;
            if (configHTTP != "" )
            {
                foreach (string lines in configHTTP.Split('\n'))
                {

                    if (lines.IndexOf("EnergyWise is Enabled") >= 0)
                    {
                        SetEnergyWise(true);
                    }

                }
            }

            /* Get Switch Configuration */
            configHTTP = "";
            // The full running config is needed by every later step, so a null reply ends the
            // refresh with false. The raw text is archived only when Main.KeepConfig is set.
            configHTTP = iosOverHTTP("show running-config full");
            string[] runningConfig = null;
            if (configHTTP != null)
            {
                if(Main.KeepConfig)
                    saveSwitchConfig(configHTTP);
                runningConfig = configHTTP.Split('\n');
                
            }
            else return false;
            /* Get TimeRanges */
            this.TimeRange.Clear();
            dictionaryTimeRange.Clear();
            // Example: 'time-range WORK' followed by ' periodic weekdays 08:00 to 18:00' yields a
            // type 1 range named WORK with weekdays set, start 08:00 and end 18:00.
            for (int i = 0; i < runningConfig.Count(); i++)
            {
                if (runningConfig[i].IndexOf("time-range") >= 0)
                {
                    tmpsh2 = runningConfig[i].Split(' ');
                    // Only a range whose next line contains 'periodic' is recorded; the name is
                    // the second token of the header line.
                    if (runningConfig[i + 1].IndexOf("periodic") >= 0)
                    {
                        //Periodic
                        TimeRange myTimeRange = new TimeRange(tmpsh2[1].Trim());
                        myTimeRange.setType(1);
                        tmpsh3 = runningConfig[i + 1].Split(' ');
                        //get days
                        if (runningConfig[i + 1].IndexOf("weekdays") >= 0)
                            myTimeRange.setDays("weekdays", true);
                        if (runningConfig[i + 1].IndexOf("weekend") >= 0)
                            myTimeRange.setDays("weekend", true);
                        if (runningConfig[i + 1].IndexOf("daily") >= 0)
                            myTimeRange.setDays("daily", true);
                        if (runningConfig[i + 1].IndexOf("Friday") >= 0)
                            myTimeRange.setDays("Friday", true);
                        if (runningConfig[i + 1].IndexOf("Saturday") >= 0)
                            myTimeRange.setDays("Saturday", true);
                        if (runningConfig[i + 1].IndexOf("Sunday") >= 0)
                            myTimeRange.setDays("Sunday", true);
                        if (runningConfig[i + 1].IndexOf("Monday") >= 0)
                            myTimeRange.setDays("Monday", true);
                        if (runningConfig[i + 1].IndexOf("Thursday") >= 0)
                            myTimeRange.setDays("Thursday", true);
                        if (runningConfig[i + 1].IndexOf("Tuesday") >= 0)
                            myTimeRange.setDays("Tuesday", true);
                        if (runningConfig[i + 1].IndexOf("Wednesday") >= 0)
                            myTimeRange.setDays("Wednesday", true);
                        //get start time
                        for (int j = 0; j < tmpsh3.Count(); j++)
                        {
                            // The tokens on each side of "to" become the start and end times; with
                            // several "to" tokens, the last pair wins.
                            if (tmpsh3[j].Trim() == "to")
                            {
                                myTimeRange.setStartTime(tmpsh3[j - 1].Trim());
                                myTimeRange.setEndTime(tmpsh3[j + 1].Trim());
                            }
                        }
                        this.TimeRange.Add(myTimeRange);
                        // Dictionary.Add throws if the same range name is recorded twice in one
                        // config.
                        dictionaryTimeRange.Add(tmpsh2[1].Trim(), myTimeRange);

                    }
                }
            }

            // Counts server lines seen so far: the first line fills radius 1, the second fills
            // radius 2, and later lines are ignored.
            int radiusCount = 0;
            Boolean aaaModelNoFound = false; //This is needed because in IOS when aaa/aaa new-model is configured
            //the entry is omitted in configuration
            //EX concat conf-t; no aaa new-model
            foreach (string lines in runningConfig)
            {
                //IF WORKING, OTHERWISE IGNORE!
                if (lines.Trim() == "ip routing")
                {
                    // Only a line that is exactly 'ip routing' after trimming counts, so 'no ip
                    // routing' does not set the flag.
                    SetIPRouting(true);
                    SetLayer3("true");

                }
                else if (lines.IndexOf("spanning-tree mode") >= 0)
                {
                    // The branches form an else-if chain, so each config line feeds at most one
                    // setting, tested in this order. Example: 'spanning-tree mode rapid-pvst'
                    // gives STP mode "rapid-pvst", the third token.
                    tmpstr = lines.Trim();
                    tmpsh2 = tmpstr.Split(' ');
                    SetSTPMode(tmpsh2[2]);
                }
                else if (lines.IndexOf("spanning-tree portfast default") >= 0)
                {
                    SetSTPPortFastDefault(true);
                }
                else if (lines.IndexOf("spanning-tree portfast bpduguard default") >= 0)
                {
                    SetSTPPortFastBpduguard(true);
                }
                else if (lines.IndexOf("spanning-tree portfast bpdufilter default") >= 0)
                {
                    SetSTPPortFastBpdufilter(true);
                }
                else if (lines.IndexOf("dot1x system-auth-control") >= 0)
                {
                    setDot1xAuthControl(true);
                }
                else if (lines.IndexOf("aaa authentication dot1x default group radius") >= 0)
                {
                    setDot1xRadius(true);
                }else if (lines.IndexOf("no aaa new-model") >= 0)
                {
                    // Both assignments are needed: the flag stops the later default from setting
                    // new-model back to true.
                    aaaModelNoFound = true;
                    setAAAnewModel(false);
                }
                else if (lines.IndexOf("energywise domain") >= 0)
                {
                    tmpstr = lines.Trim();
                    tmpsh2 = tmpstr.Split(' ');
                    // The domain name is the third token, e.g. 'energywise domain D security ...'
                    // gives "D".
                    setEnergyWiseDomain(tmpsh2[2]);
                }else if (lines.IndexOf("snmp-server") >= 0)
                {
                    // Scans the tokens. The token after "community" becomes the community, and a
                    // later "ro" or "rw" sets the writeable flag. With several snmp-server lines,
                    // the last one to match wins for each value.
                    var i = 0;
                    string[] multi = lines.Trim().Split(' ');
                    foreach (string subs in multi)
                    {
                        if (subs == "community") setsnmpCommunity(multi[i + 1]);
                        if (subs == "ro") setsnmpWriteable(false);
                        if (subs == "rw") setsnmpWriteable(true);
                        i++;
                    }
                }else if (lines.IndexOf("radius-server host") >= 0)
                {
                    // Expects the fixed layout 'radius-server host <ip> auth-port <a> acct-port
                    // <b> key <k>': token 2 is the ip, 4 and 6 the ports, 8 the key. The ports are
                    // stored as "a,b", the format that changeRadius1 and changeRadius2 expect.
                    string[] multi = lines.Trim().Split(' ');
                    if (radiusCount == 0)
                    {
                        setRadius1IP(multi[2].Trim());
                        setRadius1Secret(multi[8].Trim());
                        setRadius1Ports(multi[4] + "," + multi[6]);
                        radiusCount++;
                    }
                    else if (radiusCount == 1)
                    {
                        setRadius2IP(multi[2].Trim());
                        setRadius2Secret(multi[8].Trim());
                        setRadius2Ports(multi[4] + "," + multi[6]);
                        radiusCount++;
                    }
                }
            }

            // With no server line at all, both servers are cleared. With one line, radius 2 keeps
            // the empty values set by clearSwitchValues.
            if (radiusCount == 0)
            {
                setRadius1IP("");
                setRadius1Secret("");
                setRadius1Ports("");
                setRadius2IP("");
                setRadius2Secret("");
                setRadius2Ports("");
            }
            
            // No 'no aaa new-model' line means new-model is on, so the flag is set back to true
            // for this config.
            if(!aaaModelNoFound)
                setAAAnewModel(true);


            /* Get ERR DISABLE Status */

            dictionaryErrDisActive.Clear();
            configHTTP = "";
            // A failed request only skips this step. Example line: 'Fa0/5 err-disabled
            // psecure-violation' gives key "Fa0/5" and reason "psecure-violation", the first token
            // after the status word. A repeated interface name would make Add throw.
            configHTTP = iosOverHTTP("show interfaces status err-disabled CR");
            if (configHTTP != null)
            {
                foreach (string line in configHTTP.Split('\n'))
                {
                    if (line.IndexOf("err-disabled") >= 0)
                    {
                        tmpsh2 = line.Split(' ');
                        tmpsh = tmpsh2[0];
                        tmpsh2 = line.Split(new string[] { "err-disabled" }, StringSplitOptions.None);
                        tmpsh3 = tmpsh2[1].Trim().Split(' ');
                        tmpstr = tmpsh3[0].Trim();
                        //Adding to ErrDisable dictionary
                        dictionaryErrDisActive.Add(tmpsh, tmpstr);
                    }
                }
            }

            configHTTP = "";

            /* Get Interface list and properties */
            
            configHTTP = iosOverHTTP("show interfaces switchport CR");
            if (configHTTP != null)
            {
                // A placeholder receives any property lines that arrive before the first Name
                // line, so they are read but dropped.
                var curInterface = new Interface("dymmy");

                string[] multi = configHTTP.Split('\n');

                // Normal interfaces are cleared only after the listing has arrived, so a failed
                // request keeps the previous list.
                clearNormalInterface();

                foreach (string lines in multi)
                {
                    //----------SW Name------------
                    tmpsh2 = lines.Split(':');
                    // A "Name:" line starts a new interface. The ">Name" test also catches rows
                    // where HTML markup comes before the label. Carriage returns are removed from
                    // the name.
                    if (tmpsh2[0].Trim() == "Name" || lines.IndexOf(">Name") > 0)
                    {
                        curInterface = addInterface(tmpsh2[1].Trim().Replace("\r", ""));


                    }

                    //-----------STAT------------
                    else if (tmpsh2[0].Trim() == "Operational Mode")
                    {
                        // Any operational mode containing "down" marks the link as down; every
                        // other value counts as up.
                        if (tmpsh2[1].Trim().Replace("\r", "").IndexOf("down") >= 0) curInterface.setLinkStatus(false);
                        else curInterface.setLinkStatus(true);
                    }
                    //----------IF STAT-------------
                    else if (tmpsh2[0].Trim() == "Switchport")
                    {
                        // Only the exact value "Enabled" marks the port as a switchport.
                        if (tmpsh2[1].Trim().Replace("\r", "") != "Enabled") curInterface.setIfStatus(false);
                        else curInterface.setIfStatus(true);
                    }
                    //----------IF MODE-------------	  
                    else if (tmpsh2[0].Trim() == "Administrative Mode")
                    {
                        // Stores the administrative mode text as printed. The trunk check below
                        // compares it with exactly "trunk".
                        curInterface.setIfMode(tmpsh2[1].Trim().Replace("\r", ""));
                    }
                    //----------ACCESS VLAN-------------
                    else if (tmpsh2[0].Trim() == "Access Mode VLAN")
                    {
                        // The first token is kept, so "10 (USERS)" is stored as "10".
                        tmpsh3 = tmpsh2[1].Trim().Split(' ');
                        curInterface.setIfAccessVLAN(tmpsh3[0].Replace("\r", "").Trim());
                    }
                    //----------VOICE VLAN-------------
                    else if (tmpsh2[0].Trim() == "Voice VLAN")
                    {
                        tmpsh3 = tmpsh2[1].Trim().Split(' ');
                        curInterface.setIfVoiceVLAN(tmpsh3[0].Replace("\r", "").Trim());
                    }

                    //---------TRUNK-----------
                    if (curInterface.getIfMode() == "trunk")
                    {
                        //-------VLAN ALLOWED-------
                        if (tmpsh2[0].Trim() == "Trunking VLANs Enabled")
                        {
                            tmpsh3 = tmpsh2[1].Trim().Split(' ');

                            // Keeps the first token of the allowed list, e.g. "ALL" or "1-100".
                            curInterface.setIfVLANAllowed(tmpsh3[0].Replace("\r", "").Trim());
                        }

                    }
                    //-------ErrDisCause---------------
                    if (dictionaryErrDisActive.ContainsKey(curInterface.getName()))
                    {
                        // Copies the reason found in the err-disabled list, if this interface has
                        // one, onto the current interface.
                        curInterface.setErrDisCause(dictionaryErrDisActive.Single(x => x.Key == curInterface.getName()).Value);
                    }
                    // The running-config scan below runs once for every line of the switchport
                    // listing, not once per interface. Repeated passes write the same values
                    // again, and the level counter restarts at zero on each pass.
                    bool yesItsMe = false;
                    int timerangecount = 0;
                    /* GET Interface Channel-Group and Secure MAC Address */
                    foreach (string lines2 in runningConfig)
                    {
                        // A line containing both "interface" and "/" is treated as an interface
                        // header. It ends the previous block, and yesItsMe turns on only when its
                        // second token equals the long name of the current interface, e.g.
                        // "FastEthernet0/1" for "Fa0/1".
                        if (lines2.IndexOf("interface") >= 0 && lines2.IndexOf("/") >= 0)
                        {
                            if (yesItsMe) yesItsMe = false;
                            tmpstr = lines2.Trim();
                            tmpsh2 = tmpstr.Split(' ');
                            if (tmpsh2[1] == getIfLongName(curInterface.getName()))
                            {
                                yesItsMe = true;
                                timerangecount = 0;
                            }
                        }
                        else if (lines2.IndexOf("description") >= 0 && lines2.IndexOf("macro description") == -1 )
                        {
                            if (yesItsMe)
                            {
                                tmpstr = lines2.Trim();
                                tmpsh2 = tmpstr.Split(' ');
                                // Everything after the first word is kept, so ' description Uplink
                                // to core' gives "Uplink to core".
                                curInterface.setIfDescription(tmpstr.Substring(tmpsh2[0].Length + 1));
                            }
                        }
                        else if (lines2.IndexOf("dhcp snooping trust") >= 0)
                        {
                            if (yesItsMe)
                            {
                                curInterface.setIfTrusted(true);
                            }
                        }
                        else if (lines2.IndexOf("channel-group") >= 0)
                        {
                            if (yesItsMe)
                            {
                                tmpstr = lines2.Trim();
                                tmpsh2 = tmpstr.Split(' ');
                                // Example: 'channel-group 1 mode active' gives id "1" (token 1)
                                // and mode "active" (token 3).
                                curInterface.setChannelGroupId(tmpsh2[1]);
                                curInterface.setChannelGroupMode(tmpsh2[3]);
                            }
                        }
                        else if (lines2.IndexOf("switchport port-security mac-address") >= 0)
                        {
                            if (yesItsMe)
                            {
                                tmpstr = lines2.Trim();
                                tmpsh2 = tmpstr.Split(' ');
                                //Invalid secure mac-address
                                if (Main.IsValidMac(tmpsh2.Last())) curInterface.setSecureMAC(tmpsh2.Last());
                                else Main.log("Invalid secure mac-address on IF " + curInterface.getName() + " : " + tmpsh2.Last());
                            }
                        }
                        else if (lines2.IndexOf("authentication host-mode") >= 0)
                        {
                            if (yesItsMe)
                            {
                                tmpstr = lines2.Trim();
                                tmpsh2 = tmpstr.Split(' ');
                                // Token 2 of 'authentication host-mode multi-auth' gives
                                // "multi-auth".
                                curInterface.setHostMode(tmpsh2[2]);
                            }
                        }
                        else if (lines2.IndexOf("authentication order") >= 0)
                        {
                            if (yesItsMe)
                            {
                                tmpstr = lines2.Trim();
                                var order = tmpstr.Split(new string[] { "order" }, StringSplitOptions.None);
                                // Example: 'authentication order dot1x mab' is stored as
                                // "dot1x,mab"; the spaces inside the order become commas.
                                curInterface.setAuthOrder(order[1].Trim().Replace(' ', ','));
                            }
                        }
                        else if (lines2.IndexOf("authentication port-control auto") >= 0)
                        {
                            if (yesItsMe)
                            {
                                curInterface.setDot1x(true);
                            }
                        }
                        else if (lines2.IndexOf("mab") >= 0)
                        {
                            // This broad "mab" test comes after the more specific authentication
                            // tests, so a line such as 'authentication order dot1x mab' is taken
                            // by the branch above and never reaches this one.
                            if (yesItsMe)
                            {
                                curInterface.setMab(true);
                            }
                        }
                        else if (lines2.IndexOf("dot1x pae") >= 0)
                        {
                            if (yesItsMe)
                            {
                                tmpstr = lines2.Trim();
                                var pae = tmpstr.Split(new string[] { "pae" }, StringSplitOptions.None);
                                // The text after "pae" is kept, e.g. 'dot1x pae authenticator'
                                // gives "authenticator".
                                curInterface.setDot1xPae(pae[1].Trim());
                            }
                        }
                        else if (lines2.IndexOf("no snmp trap link-status") >= 0)
                        {
                            if (yesItsMe)
                            {
                                curInterface.setnoLinkTrap(true);
                            }
                        }
                        else if (lines2.IndexOf("no energywise") >= 0)
                        {
                            if (yesItsMe)
                            {
                                // This test comes before the name, keywords and level tests, so
                                // any line containing 'no energywise' marks EnergyWise as disabled
                                // and is not read as a name, keyword or level.
                                curInterface.setdisableEW(true);
                            }
                        }
                        else if (lines2.IndexOf("energywise name") >= 0)
                        {
                            if (yesItsMe)
                            {
                                tmpstr = lines2.Trim();
                                tmpsh2 = tmpstr.Split(' ');
                                // The name is the third token, so a name containing spaces keeps
                                // only its first word.
                                curInterface.setEWName(tmpsh2[2]);
                            }
                        }
                        else if (lines2.IndexOf("energywise keywords") >= 0)
                        {
                            if (yesItsMe)
                            {
                                tmpstr = lines2.Trim();
                                tmpsh2 = tmpstr.Split(' ');
                                curInterface.setEWKeywords(tmpsh2[2]);
                            }
                        }
                        else if (lines2.IndexOf("energywise level") >= 0)
                        {
                            if (yesItsMe)
                            {
                                tmpstr = lines2.Trim();
                                tmpsh2 = tmpstr.Split(' ');
                                //9 IOS levels superted
                                if (timerangecount == 0)
                                {
                                    // Up to three level lines fill slots 1 to 3 in order. Example:
                                    // 'energywise level 10 recurrence importance 100 time-range
                                    // WORK' gives level "10" (token 2) and range "WORK" (token 7).
                                    // A fourth line is only logged.
                                    curInterface.setIfEWLevel(tmpsh2[2]);
                                    timerangecount++;
                                    if (lines2.IndexOf("recurrence") >= 0)
                                    {
                                        curInterface.setIfEWLevelTR(tmpsh2[7]);
                                    }
                                }
                                else if (timerangecount == 1)
                                {
                                    curInterface.setIfEWLevel2(tmpsh2[2]);
                                    timerangecount++;
                                    if (lines2.IndexOf("recurrence") >= 0)
                                    {
                                        curInterface.setIfEWLevelTR2(tmpsh2[7]);
                                    }
                                }
                                else if (timerangecount == 2)
                                {
                                    curInterface.setIfEWLevel3(tmpsh2[2]);
                                    timerangecount++;
                                    if (lines2.IndexOf("recurrence") >= 0)
                                    {
                                        curInterface.setIfEWLevelTR3(tmpsh2[7]);
                                    }
                                }
                                else
                                {
                                    Main.log("No more timerange supported");
                                }
                            }
                        }
                        else if (lines2.IndexOf("power inline never") >= 0)
                        {
                            if (yesItsMe)
                            {
                                // Only 'power inline never' is recorded; any other power inline
                                // setting leaves disablePOE false.
                                curInterface.setdisablePOE(true);
                            }
                        }
                        else if (lines2.IndexOf("authentication event no-response action authorize vlan") >= 0)
                        {
                            if (yesItsMe)
                            {
                                tmpstr = lines2.Trim();
                                var guestvlan = tmpstr.Split(new string[] { "vlan" }, StringSplitOptions.None);
                                // The text after "vlan" is kept, e.g. '... authorize vlan 99'
                                // gives "99".
                                curInterface.setdot1xguestvlan(guestvlan[1].Trim());
                            }
                        }
                    }//End Running-Config Foreach
                }
            }
            //------DestSession and SourceSession-----
            for (int i = 1; i <= 10; i++) //Support 10 session max
            {
                // Sessions 1 to 10 are each searched over the whole config. The match includes the
                // trailing " source interface" text, so session 1 does not match a session 10
                // line.
                for (int j = 0; j < runningConfig.Count(); j++)
                {
                    if (runningConfig[j].IndexOf("monitor session " + i + " source interface") >= 0)
                    {
                        // The text after "interface" holds the port list. Example: ' Fa0/1 - 3 ,
                        // Fa0/10' splits on commas into ' Fa0/1 - 3 ' and ' Fa0/10'. Without a
                        // comma, the whole remainder is treated as a single interface name.
                        string[] tmpsh1 = runningConfig[j].Split(new string[] { "interface" }, StringSplitOptions.None);
                        if (tmpsh1[1].IndexOf(",") >= 0) //If sessions is on additional IF
                        {
                            string[] iflist = tmpsh1[1].Split(',');
                            foreach (string curif in iflist)
                            {
                                if (curif.IndexOf("-") >= 0) //Sessions on a range of IFs
                                {
                                    // Range expansion. ' Fa0/1 - 3 ' gives start ' Fa0/1 '; its
                                    // last '/' part ' 1 ' parses as 1, since Convert.ToInt32
                                    // allows surrounding spaces. Ports 1 to 3 are then rebuilt as
                                    // 'Fa0/1', 'Fa0/2', 'Fa0/3'.
                                    string[] ifrange = curif.Split('-');
                                    setIfSourceSession(ifrange[0], i);
                                    int last = Convert.ToInt32(ifrange[0].Split('/').Last());
                                    for (; last <= Convert.ToInt32(ifrange[1].Trim()); last++)
                                    {
                                        //if port belongs to expasion module
                                        if (ifrange[0].Split('/').Count() > 2)
                                        {
                                            setIfSourceSession(ifrange[0].Split('/')[0] + "/" + ifrange[0].Split('/')[1] + "/" + last, i);
                                        }
                                        else
                                        {
                                            setIfSourceSession(ifrange[0].Split('/')[0] + "/" + last, i);
                                        }
                                    }


                                }
                                else //Sessions on a single IF
                                {
                                    setIfSourceSession(curif, i);
                                }
                            }

                        }
                        else //If session run on just one IF
                        {
                            setIfSourceSession(tmpsh1[1], i);
                        }

                    }
                    // Same parsing as the source branch above, storing the destination session
                    // number in its place.
                    if (runningConfig[j].IndexOf("monitor session " + i + " destination interface") >= 0)
                    {
                        string[] tmpsh1 = runningConfig[j].Split(new string[] { "interface" }, StringSplitOptions.None);
                        if (tmpsh1[1].IndexOf(",") >= 0) //If sessions is on additional IF
                        {
                            string[] iflist = tmpsh1[1].Split(',');
                            foreach (string curif in iflist)
                            {
                                if (curif.IndexOf("-") >= 0) //Sessions on a range of IFs
                                {
                                    string[] ifrange = curif.Split('-');
                                    setIfDestSession(ifrange[0], i);
                                    int last = Convert.ToInt32(ifrange[0].Split('/').Last());
                                    for (; last <= Convert.ToInt32(ifrange[1].Trim()); last++)
                                    {
                                        //if port belongs to expasion module
                                        if (ifrange[0].Split('/').Count() > 2)
                                        {
                                            setIfDestSession(ifrange[0].Split('/')[0] + "/" + ifrange[0].Split('/')[1] + "/" + last, i);
                                        }
                                        else
                                        {
                                            setIfDestSession(ifrange[0].Split('/')[0] + "/" + last, i);
                                        }
                                    }


                                }
                                else //Sessions on a single IF
                                {
                                    setIfDestSession(curif, i);
                                }
                            }
                        }
                        else //If session run on just one IF
                        {
                            setIfDestSession(tmpsh1[1], i);
                        }
                    }
                }
            }


            /* GET VLAN TABLE */
            configHTTP = "";
            // The VLAN list is cleared before the null check, so a failed request leaves it empty
            // rather than stale.
            configHTTP = iosOverHTTP("show vlan brief");
            VLANs.Clear();
            dictionaryVLAN.Clear();
            if (configHTTP != null)
            {

                string[] multi = configHTTP.Split('\n');
                var curVLAN = new VLAN("dymmy");
                int count = 1;

                foreach (string lines in multi)
                {
                    // The first and the last output lines are skipped. Rows that are not VLAN rows
                    // are dropped by the numeric test below.
                    if (count != 1 && count != multi.Count())
                    {
                        tmpsh2 = lines.Split(' ');
                        Double double_output;
                        // A row counts only when its first token parses as a number, which drops
                        // header and separator lines. Example: '10   USERS   active' starts VLAN
                        // "10".
                        if (tmpsh2.Count() > 1 && Double.TryParse(tmpsh2[0].Trim(), out double_output))
                        {

                            curVLAN = addVLAN(tmpsh2[0].Trim());

                            // Several spaces between columns produce empty tokens, so the name is
                            // taken from the first non-empty token among positions 1 to 5.
                            if (tmpsh2[1].Trim() != "")
                                curVLAN.setVLANName(tmpsh2[1].Trim());
                            else if (tmpsh2[2].Trim() != "")
                                curVLAN.setVLANName(tmpsh2[2].Trim());
                            else if (tmpsh2[3].Trim() != "")
                                curVLAN.setVLANName(tmpsh2[3].Trim());
                            else if (tmpsh2[4].Trim() != "")
                                curVLAN.setVLANName(tmpsh2[4].Trim());
                            else if (tmpsh2[5].Trim() != "")
                                curVLAN.setVLANName(tmpsh2[5].Trim());

                            bool yesItsMe = false;
                            bool HelperAssigned = false;
                            // configHTTP is reused as a text buffer for this VLAN's interface
                            // block, holding the header and its 'ip address' lines.
                            configHTTP = null;
                            foreach (string lines2 in runningConfig)
                            {
                                // The first line containing 'interface Vlan<id>' opens the block;
                                // the substring match means 'interface Vlan1' also matches
                                // 'interface Vlan10'.
                                if (!yesItsMe && lines2.IndexOf("interface Vlan" + curVLAN.getVLANId()) >= 0)
                                {
                                    yesItsMe = true;
                                    configHTTP = configHTTP + lines2 + "\n";
                                }
                                else if (yesItsMe && (lines2.IndexOf("ip helper-address") >= 0)) //IPHelper Detect
                                {
                                    // The line is split before trimming. Its leading space gives
                                    // an empty token 0, so ' ip helper-address <ip>' puts the
                                    // address in token 3.
                                    tmpsh2 = lines2.Split(' ');
                                    if (Main.IsValidIp(tmpsh2[3].Trim()))
                                        if (!HelperAssigned)
                                        {
                                            curVLAN.setVLANIPHelper(tmpsh2[3].Trim(), 0);
                                            HelperAssigned = true;
                                        }
                                        else
                                        {
                                            curVLAN.setVLANIPHelper(tmpsh2[3].Trim(), 2);
                                        }
                                }
                                else if (yesItsMe && (lines2.IndexOf("ip address") >= 0)) //Interface VLAN configuration get
                                {
                                    configHTTP = configHTTP + lines2 + "\n";
                                }
                                else if (yesItsMe && lines2.IndexOf("interface Vlan") >= 0)
                                {
                                    // The next 'interface Vlan' header closes the block. Lines of
                                    // other interface types do not close it.
                                    yesItsMe = false;
                                }
                            }
                            if (configHTTP != null)
                            {
                                string[] multi3 = configHTTP.Split('\n');
                                int count2 = 1;
                                foreach (string lines3 in multi3)
                                {
                                    if (count2 != 1 && count2 != multi3.Count())
                                    {
                                        if (lines3.IndexOf("ip address dhcp") >= 0)
                                        {
                                            //------IP DHCP-----
                                            curVLAN.setVLANIPMode("dhcp");

                                            // With DHCP, the address is not in the config, so the
                                            // interface status is queried. configHTTP is reused
                                            // here, which is safe because multi3 was already
                                            // split.
                                            configHTTP = iosOverHTTP("show int vlan " + curVLAN.getVLANId() + " CR");

                                            if (configHTTP != null)
                                            {
                                                string[] multi4 = configHTTP.Split('\n');
                                                foreach (string lines4 in multi4)
                                                {
                                                    if(lines4.IndexOf("Internet address is") > 0){
                                                        string[] tmpr = lines4.Split(' ');
                                                        //Check if we are in a better conf state
                                                        if(lines4.IndexOf('/') >= 0){
                                                            // Example: '  Internet address is a.b.c.d/24' has
                                                            // the address in token 5. The part before '/'
                                                            // becomes the IP, and "24" is mapped to a dotted
                                                            // mask through Main.dictionaryBitToMask.
                                                            var tmpip = tmpr[5].Split('/');
                                                            curVLAN.setVLANIP(tmpip[0]);
                                                            curVLAN.setVLANMask(Main.dictionaryBitToMask.Single(x => x.Key == tmpip[1].Trim()).Value);
                                                            break;
                                                        }


                                                    }
                                                }
                                            }
                                        }
                                        else if (lines3.IndexOf("no ip address") >= 0)
                                        {
                                            //------IP DHCP-----
                                            curVLAN.setVLANIPMode("none");
                                        }
                                        else if (lines3.IndexOf("ip address") >= 0)
                                        {
                                            //------IP and NETMASK-----
                                            curVLAN.setVLANIPMode("static");
                                            tmpsh2 = lines3.Trim().Split(' ');
                                            curVLAN.setVLANIP(tmpsh2[2]);
                                            curVLAN.setVLANMask(tmpsh2[3]);
                                        }
                                        else
                                        {
                                            curVLAN.setVLANIPMode("none");
                                        }

                                    }
                                    count2++;
                                }
                            }
                            else
                            {
                                //------IP DHCP-----
                                curVLAN.setVLANIPMode("none");
                            }
                            //---------DHCP-----------
                            foreach (string lines3 in runningConfig)
                            {
                                // Example: 'ip dhcp snooping vlan 10,20' yields the list "10,20"
                                // in token 4. Only ids listed one by one match, not ranges, and
                                // the last matching config line decides.
                                if (lines3.IndexOf("ip dhcp snooping vlan") >= 0)
                                {
                                    tmpstr = lines3.Trim();
                                    tmpsh2 = tmpstr.Split(' ');
                                    string[] tmpvlan = tmpsh2[4].Split(',');
                                    if (Array.Exists(tmpvlan, entry => entry == curVLAN.getVLANId())) curVLAN.setVLANDHCPSnooping(true);
                                    else curVLAN.setVLANDHCPSnooping(false);
                                }
                                else if (lines3.IndexOf("spanning-tree vlan") >= 0 && lines3.IndexOf("priority") >= 0)
                                {
                                    // Example: 'spanning-tree vlan 10,20 priority 4096' sets
                                    // priority "4096" on VLANs 10 and 20. VLANs not listed keep
                                    // their value.
                                    tmpstr = lines3.Trim();
                                    tmpsh2 = tmpstr.Split(' ');
                                    string[] tmpvlan = tmpsh2[2].Split(',');
                                    if (Array.Exists(tmpvlan, entry => entry == curVLAN.getVLANId())) curVLAN.setSTPPriority(tmpsh2[4]);
                                }
                                else if (lines3.IndexOf("ip arp inspection vlan") >= 0)
                                {
                                    tmpstr = lines3.Trim();
                                    tmpsh2 = tmpstr.Split(' ');
                                    string[] tmpvlan = tmpsh2[4].Split(',');
                                    // Same membership test as DHCP snooping, applied to the ARP
                                    // inspection list.
                                    if (Array.Exists(tmpvlan, entry => entry == curVLAN.getVLANId())) curVLAN.setVLANARPInspection(true);
                                    else curVLAN.setVLANARPInspection(false);
                                }
                            }
                        }
                    }
                    count++;
                }
            }

            /* GET VTP STATUS */
            configHTTP = "";
            configHTTP = iosOverHTTP("show vtp status");
            if (configHTTP != null)
            {
                string[] multi = configHTTP.Split('\n');

                foreach (string lines in multi)
                {
                    if (lines.IndexOf(':') >= 0)
                    {
                        tmpsh2 = lines.Split(':');
                        //----------VTP MODE-------------
                        if (tmpsh2[0].Trim() == "VTP Operating Mode")
                        {
                            // The mode is lowercased, so "Server" is stored as "server".
                            SetVTPMode(tmpsh2[1].Trim().ToLower());
                        }
                        //-----------VTP DOMAIN---------------
                        else if (tmpsh2[0].Trim() == "VTP Domain Name")
                        {
                            SetVTPDomain(tmpsh2[1].Trim());
                        }
                    }
                }
            }

            /* GET VTP Password */
            configHTTP = "";
            configHTTP = iosOverHTTP("show vtp password");
            if (configHTTP != null)
            {
                string[] multi = configHTTP.Split('\n');

                foreach (string lines in multi)
                {
                    if (lines.IndexOf(':') >= 0)
                    {
                        tmpsh2 = lines.Split(':');
                        //----------VTP PSWD-------------
                        if (tmpsh2[0].Trim() == "VTP Password")
                        {
                            SetVTPPassword(tmpsh2[1].Trim());
                        }
                    }
                }
                // clearSwitchValues set the password to null, so when no 'VTP Password' line is
                // found it becomes an empty string.
                if (GetVTPPassword() == null) SetVTPPassword("");
            } //end

            /* GET DEFAULT GATEWAY */
            configHTTP = "";
            // The static route output is tried first. An '% Unrecognized command' reply stops that
            // scan and leads to the fallback below.
            configHTTP = iosOverHTTP("show ip route static");
            Boolean found = false;
            string[] bis = new string[]{ };

            if (configHTTP != null)
            {
                string[] multi = configHTTP.Split('\n');
                foreach (string line in multi)
                {
                    if (line.IndexOf("% Unrecognized command") >= 0)
                    {
                        break;
                    }
                    if (line.IndexOf("Default gateway is") >= 0)
                    {
                        // Example: 'Default gateway is a.b.c.d' gives the address in token 3,
                        // which must pass Main.IsValidIp.
                        tmpsh2 = line.Split(' ');
                        if (Main.IsValidIp(tmpsh2[3].Trim()))
                        {
                            SetDefaultGateway(tmpsh2[3].Trim());
                            found = true;
                        }
                        else
                        {
                            Main.log("Invalid gateway: " + tmpsh2[3]);
                        }
                    }
                }
                // The fallback uses 'show ip redirects' and runs only when the first request
                // returned something without a usable gateway line.
                if (!found)
                {
                    configHTTP = "";
                    configHTTP = iosOverHTTP("show ip redirects CR");
                    if (configHTTP != null)
                    {
                        bis = (configHTTP.Split('\n'));
                    }
                    foreach (string line in bis)
                    {
                        if (line.IndexOf("Default gateway is") >= 0)
                        {
                            tmpsh2 = line.Split(' ');
                            if (Main.IsValidIp(tmpsh2[3].Trim()))
                            {
                                SetDefaultGateway(tmpsh2[3].Trim());
                                found = true;
                            }
                            else
                            {
                                Main.log("Invalid gateway: " + tmpsh2[3]);
                            }
                        }
                    }
                }
            }

            /* GET ERR DISABLE INFO */
            configHTTP = "";
            // Detect and Func are cleared here, and Func is added to again by the recovery step
            // below.
            configHTTP = iosOverHTTP("show errdisable detect");
            dictionaryErrDisDet.Clear();
            dictionaryErrDisFunc.Clear();
            if (configHTTP != null)
            {
                //Detect
                string[] multi = configHTTP.Split('\n');
                foreach (string lines in multi)
                {
                    if (lines.IndexOf("Enabled") >= 0)
                    {
                        var res = lines.Split(new string[] { "Enabled" }, StringSplitOptions.None);
                        // The key removes every character that is not a letter, digit or '-'.
                        // Example: 'gbic invalid   Enabled' gives key "gbicinvalid" with full name
                        // "gbic invalid". The first line seen for a key wins.
                        if (!dictionaryErrDisFunc.ContainsKey(Regex.Replace(res[0].Trim(), "[^0-9a-zA-Z-]+", "")))
                            dictionaryErrDisFunc.Add(Regex.Replace(res[0].Trim(), "[^0-9a-zA-Z-]+", ""), res[0].Trim());
                        if (!dictionaryErrDisDet.ContainsKey(Regex.Replace(res[0].Trim(), "[^0-9a-zA-Z-]+", "")))
                            dictionaryErrDisDet.Add(Regex.Replace(res[0].Trim(), "[^0-9a-zA-Z-]+", ""), "Enabled");
                    }
                    else if (lines.IndexOf("Disabled") >= 0)
                    {
                        var res = lines.Split(new string[] { "Disabled" }, StringSplitOptions.None);
                        if (!dictionaryErrDisFunc.ContainsKey(Regex.Replace(res[0].Trim(), "[^0-9a-zA-Z-]+", "")))
                            dictionaryErrDisFunc.Add(Regex.Replace(res[0].Trim(), "[^0-9a-zA-Z-]+", ""), res[0].Trim());
                        if (!dictionaryErrDisDet.ContainsKey(Regex.Replace(res[0].Trim(), "[^0-9a-zA-Z-]+", "")))
                            dictionaryErrDisDet.Add(Regex.Replace(res[0].Trim(), "[^0-9a-zA-Z-]+", ""), "Disabled");

                    }
                }
            }

            configHTTP = "";
            // Recovery values for the same keys go into dictionaryErrDisRec. A cause seen only
            // here is still added to the readable-name map.
            configHTTP = iosOverHTTP("show errdisable recovery");
            dictionaryErrDisRec.Clear();
            if (configHTTP != null)
            {

                string[] multi = configHTTP.Split('\n');

                //Recovery
                foreach (string lines in multi)
                {
                    if (lines.IndexOf("Enabled") >= 0)
                    {
                        var res = lines.Split(new string[] { "Enabled" }, StringSplitOptions.None);
                        if (!dictionaryErrDisFunc.ContainsKey(Regex.Replace(res[0].Trim(), "[^0-9a-zA-Z-]+", "")))
                            dictionaryErrDisFunc.Add(Regex.Replace(res[0].Trim(), "[^0-9a-zA-Z-]+", ""), res[0].Trim());
                        if (!dictionaryErrDisRec.ContainsKey(Regex.Replace(res[0].Trim(), "[^0-9a-zA-Z-]+", "")))
                            dictionaryErrDisRec.Add(Regex.Replace(res[0].Trim(), "[^0-9a-zA-Z-]+", ""), "Enabled");
                    }
                    else if (lines.IndexOf("Disabled") >= 0)
                    {
                        var res = lines.Split(new string[] { "Disabled" }, StringSplitOptions.None);
                        if (!dictionaryErrDisFunc.ContainsKey(Regex.Replace(res[0].Trim(), "[^0-9a-zA-Z-]+", "")))
                            dictionaryErrDisFunc.Add(Regex.Replace(res[0].Trim(), "[^0-9a-zA-Z-]+", ""), res[0].Trim());
                        if (!dictionaryErrDisRec.ContainsKey(Regex.Replace(res[0].Trim(), "[^0-9a-zA-Z-]+", "")))
                            dictionaryErrDisRec.Add(Regex.Replace(res[0].Trim(), "[^0-9a-zA-Z-]+", ""), "Disabled");
                    }
                    else if (lines.IndexOf("Timer interval") >= 0)
                    {
                        // Example: 'Timer interval: 300 seconds' stores "300".
                        var res = lines.Split(new string[] { "Timer interval:" }, StringSplitOptions.None);
                        var res2 = res[1].Split(new string[] { "seconds" }, StringSplitOptions.None);
                        SetRecoveryInterval(res2[0].Trim());
                    }
                }
            }


            // CDP is refreshed before EnergyWise because the EnergyWise parser maps ports to
            // device ids through the CDP list.
            refreshCDPHTTP();
            if (getEnergyWise())
                refreshEnergyWiseHTTP();

            //Refresh switch data config update time
            TimeSpan t = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0);
            // Seconds since 1970-01-01 in UTC, fraction included. Here the time is stamped after
            // all data is read; the telnet refresh stamps it right after login.
            double secondsSinceEpoch = t.TotalSeconds;

            SetLastRefresh(secondsSinceEpoch);
            //Save the objet on PRILEDOR.xml
            SwitchObjToXML();

            return true;
        }

        public bool refreshSwitchData()
        {
            // Opens its own telnet session and keeps it for every command in this refresh, closing
            // it on each early return and at the end.
            if (GetIP() == null)
                return false;


            //Open telnet session
            TelnetConnection tc = new TelnetConnection(GetIP(), 23);
            //Check if connection was established
            if (tc.IsConnected)
            {
                Main.log("Connected to " + GetIP());
                //Try to login with configuration credentials
                bool islogged = tc.Login(GetUsername(), GetPassword(), GetEnablePassword(), Main.timeoutMS);
                if (islogged)
                {
                    Main.log("Logged in");

                    /* GET LAST REFRESH TIME */
                    TimeSpan t = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0);
                    double secondsSinceEpoch = t.TotalSeconds;

                    SetLastRefresh(secondsSinceEpoch);
                    // Values are reset only after login succeeds, so a failed connection keeps the
                    // previous data.
                    clearSwitchValues();

                    // The pipe filter keeps only the version, model and serial lines, which
                    // shortens the reply that is read back.
                    string type = "show version | include Software|Model|serial";
                    string my_read;

                    tc.WriteLine(type);

                    Main.log("Write: " + type);

                    // Each command uses the same pattern: write, read, and if the reply does not
                    // end with the '#' prompt, send the command again and read once more with a
                    // larger argument. If the prompt is still missing, the session is closed and
                    // false is returned.
                    my_read = tc.MyRead(50);

                    Main.log("Got: " + my_read);

                    if (!my_read.Trim().EndsWith("#"))
                    {
                        Main.log("Retry with more delay");
                        type = "show version | include Software|Model|serial";
                        tc.WriteLine(type);
                        Main.log("Write: " + type);
                        my_read = tc.MyRead(1000);
                        Main.log("Got: " + my_read);
                    }

                    if (!my_read.Trim().EndsWith("#"))
                    {
                        Main.log("Can't get output of: " + type);
                        tc.CloseConnection();
                        return false;
                    }


                    string[] tmp, tmpsh2, tmpsh3;
                    string tmpstr, tmpsh;


                    /* GET SW IOS VERSION */
                    if (my_read != null)
                    {
                        foreach (string lines in my_read.Split('\n'))
                        {

                            if (lines.IndexOf("Cisco IOS Software") >= 0)
                            {
                                tmp = lines.Split(new[] { ',' });
                                // The version is the third comma field without its first nine
                                // characters, as in the web refresh.
                                SetVersion(tmp[2].Substring(9));
                            }
                            else if (lines.IndexOf("Model number") >= 0)
                            {
                                tmpsh2 = lines.Split(':');
                                if (tmpsh2[1] != null)
                                    SetModel(tmpsh2[1].Trim());

                            }
                            else if (lines.IndexOf("System serial number") >= 0)
                            {
                                tmpsh2 = lines.Split(':');
                                if (tmpsh2[1] != null)
                                    SetSerial(tmpsh2[1].Trim());
                            }

                        }
                    }
                    /* Check Energy Wise Support */
                    type = "show energywise version";

                    tc.WriteLine(type);

                    Main.log("Write: " + type);

                    my_read = tc.MyRead(50);

                    Main.log("Got: " + my_read);

                    if (!my_read.Trim().EndsWith("#"))
                    {
                        Main.log("Retry with more delay");
                        type = "show energywise version";
                        tc.WriteLine(type);
                        Main.log("Write: " + type);
                        my_read = tc.MyRead(1000);
                        Main.log("Got: " + my_read);
                    }

                    if (!my_read.Trim().EndsWith("#"))
                    {
                        Main.log("Can't get output of: " + type);
                        tc.CloseConnection();
                        return false;
                    }

                    // A null reply ends the refresh but leaves the telnet session open; the prompt
                    // check above has already handled the usual failures.
                    if (my_read == null)
                        return false;
                    if (my_read != "")
                    {
                        foreach (string lines in my_read.Split('\n'))
                        {

                            if (lines.IndexOf("EnergyWise is Enabled") >= 0)
                            {
                                SetEnergyWise(true);
                            }
                        }
                    }

                    /* GET Further Config to save and get TimeRanges and more */
                    type = "sh run";
                    my_read = null;

                    tc.WriteLine(type);

                    Main.log("Write: " + type);
                    // The full running config is read once and reused by every later parse; it is
                    // archived only when Main.KeepConfig is set.
                    my_read = tc.MyRead(500);

                    Main.log("Got: " + my_read);

                    if (!my_read.Trim().EndsWith("#"))
                    {
                        Main.log("Retry with more delay");
                        tc.WriteLine(type);
                        Main.log("Write: " + type);
                        my_read = tc.MyRead(5000);
                        Main.log("Got: " + my_read);
                    }

                    if (!my_read.Trim().EndsWith("#"))
                    {
                        Main.log("Can't get output of: " + type);
                        tc.CloseConnection();
                        return false;
                    }

                    string[] runningConfig = null;
                    //Save switch config
                    if (my_read != null)
                    {
                        if(Main.KeepConfig)
                            saveSwitchConfig(my_read); //Save Switch Config                        
                        runningConfig = my_read.Split('\n');
                    }

                    /* Get TimeRanges */
                    this.TimeRange.Clear();
                    dictionaryTimeRange.Clear();
                    // Same time-range parse as the web refresh: a header line followed by a
                    // 'periodic' line gives a type 1 range with its days, start and end.
                    for (int i = 0; i < runningConfig.Count(); i++)
                    {
                        if (runningConfig[i].IndexOf("time-range") >= 0)
                        {

                            tmpsh2 = runningConfig[i].Split(' ');

                            if (runningConfig[i + 1].IndexOf("periodic") >= 0)
                            {
                                //Periodic
                                TimeRange myTimeRange = new TimeRange(tmpsh2[1].Trim());
                                myTimeRange.setType(1);
                                tmpsh3 = runningConfig[i + 1].Split(' ');
                                //get days
                                if (runningConfig[i + 1].IndexOf("weekdays") >= 0)
                                    myTimeRange.setDays("weekdays", true);
                                if (runningConfig[i + 1].IndexOf("weekend") >= 0)
                                    myTimeRange.setDays("weekend", true);
                                if (runningConfig[i + 1].IndexOf("daily") >= 0)
                                    myTimeRange.setDays("daily", true);
                                if (runningConfig[i + 1].IndexOf("Friday") >= 0)
                                    myTimeRange.setDays("Friday", true);
                                if (runningConfig[i + 1].IndexOf("Saturday") >= 0)
                                    myTimeRange.setDays("Saturday", true);
                                if (runningConfig[i + 1].IndexOf("Sunday") >= 0)
                                    myTimeRange.setDays("Sunday", true);
                                if (runningConfig[i + 1].IndexOf("Monday") >= 0)
                                    myTimeRange.setDays("Monday", true);
                                if (runningConfig[i + 1].IndexOf("Thursday") >= 0)
                                    myTimeRange.setDays("Thursday", true);
                                if (runningConfig[i + 1].IndexOf("Tuesday") >= 0)
                                    myTimeRange.setDays("Tuesday", true);
                                if (runningConfig[i + 1].IndexOf("Wednesday") >= 0)
                                    myTimeRange.setDays("Wednesday", true);
                               
                                //get start time
                                for (int j = 0; j < tmpsh3.Count(); j++)
                                {
                                    if (tmpsh3[j].Trim() == "to")
                                    {
                                        myTimeRange.setStartTime(tmpsh3[j - 1].Trim());
                                        myTimeRange.setEndTime(tmpsh3[j + 1].Trim());
                                    }
                                }
                                this.TimeRange.Add(myTimeRange);
                                // The name is the second token of the header; Add throws if the
                                // name repeats.
                                dictionaryTimeRange.Add(tmpsh2[1].Trim(),myTimeRange);

                            }
                        }
                    }
                    // Global settings, parsed with the same else-if chain as the web refresh, so
                    // each line feeds at most one setting.
                    int radiusCount = 0;
                    Boolean aaaModelNoFound = false; //This is needed because in IOS when aaa/aaa new-model is configured
                    //the entry is omitted in configuration
                    //EX concat conf-t; no aaa new-model
                    foreach (string lines in runningConfig)
                    {
                        //IF WORKING, OTHERWISE IGNORE!
                        if (lines.Trim() == "ip routing")
                        {
                            SetIPRouting(true);
                            SetLayer3("true");

                        }else if (lines.IndexOf("spanning-tree mode") >= 0)
                        {
                            tmpstr = lines.Trim();
                            tmpsh2 = tmpstr.Split(' ');
                            SetSTPMode(tmpsh2[2]);
                        }else if (lines.IndexOf("spanning-tree portfast default") >= 0)
                        {
                            SetSTPPortFastDefault(true);
                        }
                        else if (lines.IndexOf("spanning-tree portfast bpduguard default") >= 0)
                        {
                            SetSTPPortFastBpduguard(true);
                        }
                        else if (lines.IndexOf("spanning-tree portfast bpdufilter default") >= 0)
                        {
                            SetSTPPortFastBpdufilter(true);
                        }
                        else if (lines.IndexOf("dot1x system-auth-control") >= 0)
                        {
                            setDot1xAuthControl(true);
                        }
                        else if (lines.IndexOf("aaa authentication dot1x default group radius") >= 0)
                        {
                            setDot1xRadius(true);
                        }else if (lines.IndexOf("no aaa new-model") >= 0){
                            // Marking the line as found keeps the default below from setting
                            // new-model back to true.
                            setAAAnewModel(false);
                            aaaModelNoFound = true;
                        }
                        else if (lines.IndexOf("energywise domain") >= 0)
                        {
                            tmpstr = lines.Trim();
                            tmpsh2 = tmpstr.Split(' ');
                            setEnergyWiseDomain(tmpsh2[2]);
                        }
                        else if (lines.IndexOf("snmp-server") >= 0)
                        {
                            // The community is the token after "community"; "ro" or "rw" set the
                            // writeable flag, and the last matching line wins.
                            var i = 0;
                            string[] multi = lines.Trim().Split(' ');
                            foreach (string subs in multi)
                            {
                                if (subs == "community") setsnmpCommunity(multi[i + 1]);
                                if (subs == "ro") setsnmpWriteable(false);
                                if (subs == "rw") setsnmpWriteable(true);
                                i++;
                            }
                        }
                        else if (lines.IndexOf("radius-server host") >= 0)
                        {
                            // Same fixed token layout as the web refresh: ip at 2, ports at 4 and
                            // 6, key at 8. Only the first two server lines are kept.
                            string[] multi = lines.Trim().Split(' ');
                            if (radiusCount == 0)
                            {
                                setRadius1IP(multi[2].Trim());
                                setRadius1Secret(multi[8].Trim());
                                setRadius1Ports(multi[4] + "," + multi[6]);
                                radiusCount++;
                            }
                            else if (radiusCount == 1)
                            {
                                setRadius2IP(multi[2].Trim());
                                setRadius2Secret(multi[8].Trim());
                                setRadius2Ports(multi[4] + "," + multi[6]);
                                radiusCount++;
                            }
                        }
                    }
                    if(!aaaModelNoFound)
                        setAAAnewModel(true);
                    if (radiusCount == 0)
                    {
                        setRadius1IP("");
                        setRadius1Secret("");
                        setRadius1Ports("");
                        setRadius2IP("");
                        setRadius2Secret("");
                        setRadius2Ports("");
                    }


                    /* Get ERR DISABLE Status  */

                    dictionaryErrDisActive.Clear();
                    type = "show interfaces status err-disabled";   // THIS DO NOT SUPPORT | include COMMAND
                    my_read = null;

                    tc.WriteLine(type);

                    Main.log("Write: " + type);
                    // The err-disabled list is cleared before the read, so a failed read leaves it
                    // empty.
                    my_read = tc.MyRead(500);

                    Main.log("Got: " + my_read);

                    if (!my_read.Trim().EndsWith("#"))
                    {
                        Main.log("Retry with more delay");
                        tc.WriteLine(type);
                        Main.log("Write: " + type);
                        my_read = tc.MyRead(5000);
                        Main.log("Got: " + my_read);
                    }

                    if (!my_read.Trim().EndsWith("#"))
                    {
                        Main.log("Can't get output of: " + type);
                        tc.CloseConnection();
                        return false;
                    }


                    if (my_read != null)
                    {
                        // Example: 'Fa0/5 err-disabled bpduguard' maps "Fa0/5" to "bpduguard". A
                        // repeated port would make Add throw.
                        foreach (string line in my_read.Split('\n'))
                        {
                            if (line.IndexOf("err-disabled") >= 0)
                            {
                                tmpsh2 = line.Split(' ');
                                tmpsh = tmpsh2[0];
                                tmpsh2 = line.Split(new string[] { "err-disabled" }, StringSplitOptions.None);
                                tmpsh3 = tmpsh2[1].Trim().Split(' ');
                                tmpstr = tmpsh3[0].Trim();
                                //Adding to ErrDisable dictionary
                                dictionaryErrDisActive.Add(tmpsh, tmpstr);
                            }
                        }
                    }

                    /* Get Interface list and properties */
                    type = "show interfaces switchport | include Name|Switchport|VLAN|Mode";
                    my_read = null;

                    tc.WriteLine(type);

                    Main.log("Write: " + type);
                    // The filter keeps only the lines with Name, Switchport, VLAN or Mode, which
                    // are the labels the loop below tests.
                    my_read = tc.MyRead(500);

                    Main.log("Got: " + my_read);

                    if (!my_read.Trim().EndsWith("#"))
                    {
                        Main.log("Retry with more delay");
                        tc.WriteLine(type);
                        Main.log("Write: " + type);
                        my_read = tc.MyRead(3000);
                        Main.log("Got: " + my_read);
                    }

                    if (!my_read.Trim().EndsWith("#"))
                    {
                        Main.log("Can't get output of: " + type);
                        tc.CloseConnection();
                        return false;
                    }
                    if (my_read != null)
                    {

                        // Placeholder target for property lines that arrive before the first Name
                        // line.
                        var curInterface = new Interface("dymmy");

                        tmp = my_read.Split('\n');

                        clearNormalInterface();

                        foreach (string lines in tmp)
                        {
                            //----------SW Name------------
                            tmpsh2 = lines.Split(':');
                            // Unlike the web refresh, only a plain 'Name' label starts an
                            // interface, since telnet output has no markup.
                            if (tmpsh2[0].Trim() == "Name")
                            {
                                curInterface = addInterface(tmpsh2[1].Trim().Replace("\r", ""));


                            }

                            //-----------STAT------------
                            else if (tmpsh2[0].Trim() == "Operational Mode")
                            {
                                if (tmpsh2[1].Trim().Replace("\r", "").IndexOf("down") >= 0) curInterface.setLinkStatus(false);
                                else curInterface.setLinkStatus(true);
                            }
                            //----------IF STAT-------------
                            else if (tmpsh2[0].Trim() == "Switchport")
                            {
                                if (tmpsh2[1].Trim().Replace("\r", "") != "Enabled") curInterface.setIfStatus(false);
                                else curInterface.setIfStatus(true);
                            }
                            //----------IF MODE-------------	  
                            else if (tmpsh2[0].Trim() == "Administrative Mode")
                            {
                                curInterface.setIfMode(tmpsh2[1].Trim().Replace("\r", ""));
                            }
                            //----------ACCESS VLAN-------------
                            else if (tmpsh2[0].Trim() == "Access Mode VLAN")
                            {
                                tmpsh3 = tmpsh2[1].Trim().Split(' ');
                                curInterface.setIfAccessVLAN(tmpsh3[0].Replace("\r","").Trim());
                            }
                            //----------VOICE VLAN-------------
                            else if (tmpsh2[0].Trim() == "Voice VLAN")
                            {
                                tmpsh3 = tmpsh2[1].Trim().Split(' ');
                                curInterface.setIfVoiceVLAN(tmpsh3[0].Replace("\r", "").Trim());
                            }

                            //---------TRUNK-----------
                            if (curInterface.getIfMode() == "trunk")
                            {
                                //-------VLAN ALLOWED-------
                                if (tmpsh2[0].Trim() == "Trunking VLANs Enabled")
                                {
                                    tmpsh3 = tmpsh2[1].Trim().Split(' ');
                                   
                                    curInterface.setIfVLANAllowed(tmpsh3[0].Replace("\r","").Trim());
                                }

                            }
                            //-------ErrDisCause---------------
                            if (dictionaryErrDisActive.ContainsKey(curInterface.getName()))
                            {
                                curInterface.setErrDisCause(dictionaryErrDisActive.Single(x => x.Key == curInterface.getName()).Value);
                            }
                            // timerangecount is declared for each listing line, so every scan of
                            // the config starts filling level slots from 1 again.
                            bool yesItsMe = false;
                            int timerangecount = 0;
                            /* GET Interface Channel-Group and Secure MAC Address */
                            foreach (string lines2 in runningConfig)
                            {
                                if (lines2.IndexOf("interface") >= 0 && lines2.IndexOf("/") >= 0)
                                {
                                    if (yesItsMe) yesItsMe = false;
                                    tmpstr = lines2.Trim();
                                    tmpsh2 = tmpstr.Split(' ');
                                    // The config header's second token must equal the long name,
                                    // e.g. 'interface GigabitEthernet0/2' for "Gi0/2".
                                    if (tmpsh2[1] == getIfLongName(curInterface.getName()))
                                    {
                                        yesItsMe = true;
                                    }
                                }
                                else if (lines2.IndexOf("description") >= 0 && lines2.IndexOf("macro description") == -1 )
                                {
                                    if (yesItsMe)
                                    {
                                        tmpstr = lines2.Trim();
                                        tmpsh2 = tmpstr.Split(' ');
                                        // Everything after 'description ' is kept, spaces
                                        // included.
                                        curInterface.setIfDescription(tmpstr.Substring(tmpsh2[0].Length + 1));
                                    }
                                }
                                else if (lines2.IndexOf("dhcp snooping trust") >= 0)
                                {
                                    if (yesItsMe)
                                    {
                                        curInterface.setIfTrusted(true);
                                    }
                                }
                                else if (lines2.IndexOf("channel-group") >= 0)
                                {
                                    if (yesItsMe)
                                    {
                                        tmpstr = lines2.Trim();
                                        tmpsh2 = tmpstr.Split(' ');
                                        curInterface.setChannelGroupId(tmpsh2[1]);
                                        curInterface.setChannelGroupMode(tmpsh2[3]);
                                    }
                                }else if (lines2.IndexOf("switchport port-security mac-address") >= 0)
                                {
                                    if (yesItsMe)
                                    {
                                        tmpstr = lines2.Trim();
                                        tmpsh2 = tmpstr.Split(' ');
                                        //Invalid secure mac-address
                                        if (Main.IsValidMac(tmpsh2.Last())) curInterface.setSecureMAC(tmpsh2.Last());
                                        else Main.log("Invalid secure mac-address on IF " + curInterface.getName() + " : " + tmpsh2.Last());
                                    }
                                }
                                else if (lines2.IndexOf("authentication host-mode") >= 0)
                                {
                                    if (yesItsMe)
                                    {
                                        tmpstr = lines2.Trim();
                                        tmpsh2 = tmpstr.Split(' ');
                                        curInterface.setHostMode(tmpsh2[2]);
                                    }
                                }
                                else if (lines2.IndexOf("authentication order") >= 0)
                                {
                                    if (yesItsMe)
                                    {
                                        tmpstr = lines2.Trim();
                                        var order = tmpstr.Split(new string[] { "order" }, StringSplitOptions.None);
                                        // The order tokens are joined with commas, e.g.
                                        // 'authentication order mab dot1x' gives "mab,dot1x".
                                        curInterface.setAuthOrder(order[1].Trim().Replace(' ', ','));
                                    }
                                }
                                else if (lines2.IndexOf("authentication port-control auto") >= 0)
                                {
                                    if (yesItsMe)
                                    {
                                        curInterface.setDot1x(true);
                                    }
                                }
                                else if (lines2.IndexOf("mab") >= 0)
                                {
                                    // Reached only by lines not taken by the more specific
                                    // authentication branches above.
                                    if (yesItsMe)
                                    {
                                        curInterface.setMab(true);
                                    }
                                }
                                else if (lines2.IndexOf("dot1x pae") >= 0)
                                {
                                    if (yesItsMe)
                                    {
                                        tmpstr = lines2.Trim();
                                        var pae = tmpstr.Split(new string[] { "pae" }, StringSplitOptions.None);
                                        curInterface.setDot1xPae(pae[1].Trim());
                                    }
                                }
                                else if (lines2.IndexOf("no snmp trap link-status") >= 0)
                                {
                                    if (yesItsMe)
                                    {
                                        curInterface.setnoLinkTrap(true);
                                    }
                                }
                                else if (lines2.IndexOf("no energywise") >= 0)
                                {
                                    if (yesItsMe)
                                    {
                                        curInterface.setdisableEW(true);
                                    }
                                }
                                else if (lines2.IndexOf("energywise name") >= 0)
                                {
                                    if (yesItsMe)
                                    {
                                        tmpstr = lines2.Trim();
                                        tmpsh2 = tmpstr.Split(' ');
                                        curInterface.setEWName(tmpsh2[2]);
                                    }
                                }
                                else if (lines2.IndexOf("energywise keywords") >= 0)
                                {
                                    if (yesItsMe)
                                    {
                                        tmpstr = lines2.Trim();
                                        tmpsh2 = tmpstr.Split(' ');
                                        curInterface.setEWKeywords(tmpsh2[2]);
                                    }
                                }
                                else if (lines2.IndexOf("energywise level") >= 0)
                                {
                                    if (yesItsMe)
                                    {
                                        tmpstr = lines2.Trim();
                                        tmpsh2 = tmpstr.Split(' ');
                                        //9 IOS levels superted
                                        if (timerangecount == 0)
                                        {
                                            // Level slots fill in order: the first level line sets
                                            // slot 1, with token 7 as its time range when
                                            // 'recurrence' is present; the next lines fill slots 2
                                            // and 3.
                                            curInterface.setIfEWLevel(tmpsh2[2]);
                                            timerangecount++;
                                            if (lines2.IndexOf("recurrence") >= 0)
                                            {
                                                curInterface.setIfEWLevelTR(tmpsh2[7]);
                                            }
                                        }
                                        else if (timerangecount == 1)
                                        {
                                            curInterface.setIfEWLevel2(tmpsh2[2]);
                                            timerangecount++;
                                            if (lines2.IndexOf("recurrence") >= 0)
                                            {
                                                curInterface.setIfEWLevelTR2(tmpsh2[7]);
                                            }
                                        }
                                        else if (timerangecount == 2)
                                        {
                                            curInterface.setIfEWLevel3(tmpsh2[2]);
                                            timerangecount++;
                                            if (lines2.IndexOf("recurrence") >= 0)
                                            {
                                                curInterface.setIfEWLevelTR3(tmpsh2[7]);
                                            }
                                        }
                                        else
                                        {
                                            Main.log("No more timerange supported");
                                        }
                                    }
                                }
                                else if (lines2.IndexOf("power inline never") >= 0)
                                {
                                    if (yesItsMe)
                                    {
                                        curInterface.setdisablePOE(true);
                                    }
                                }
                                else if (lines2.IndexOf("authentication event no-response action authorize vlan") >= 0)
                                {
                                    if (yesItsMe)
                                    {
                                        tmpstr = lines2.Trim();
                                        var guestvlan = tmpstr.Split(new string[] { "vlan" }, StringSplitOptions.None);
                                        curInterface.setdot1xguestvlan(guestvlan[1].Trim());
                                    }
                                }
                            }//End Running-Config Foreach
                        }
                    }
                    //------DestSession and SourceSession-----
                    for (int i = 1; i <= 10; i++) //Support 10 session max
                    {
                        // Same monitor session expansion as the web refresh, for sessions 1 to 10.
                        for (int j = 0; j < runningConfig.Count(); j++)
                        {
                            if (runningConfig[j].IndexOf("monitor session " + i + " source interface") >= 0)
                            {
                                string[] tmpsh1 = runningConfig[j].Split(new string[] { "interface" }, StringSplitOptions.None);
                                if (tmpsh1[1].IndexOf(",") >= 0) //If sessions is on additional IF
                                {
                                    string[] iflist = tmpsh1[1].Split(',');
                                    foreach (string curif in iflist)
                                    {
                                        if (curif.IndexOf("-") >= 0) //Sessions on a range of IFs
                                        {
                                            string[] ifrange = curif.Split('-');
                                            setIfSourceSession(ifrange[0], i);
                                            // Example: ' Gi1/0/1 - 4' starts at port 1 and walks
                                            // up to 4, giving Gi1/0/1 to Gi1/0/4, because the
                                            // start name has three '/' parts.
                                            int last = Convert.ToInt32(ifrange[0].Split('/').Last());
                                            for (; last <= Convert.ToInt32(ifrange[1].Trim()); last++)
                                            {
                                                //if port belongs to expasion module
                                                if (ifrange[0].Split('/').Count() > 2)
                                                {
                                                    setIfSourceSession(ifrange[0].Split('/')[0] + "/" + ifrange[0].Split('/')[1] + "/" + last, i);
                                                }
                                                else
                                                {
                                                    setIfSourceSession(ifrange[0].Split('/')[0] + "/" + last, i);
                                                }
                                            }


                                        }
                                        else  //Sessions on a single IF
                                        {
                                            setIfSourceSession(curif, i);
                                        }
                                    }

                                }
                                else //If session run on just one IF
                                {
                                    setIfSourceSession(tmpsh1[1], i);
                                }

                            }
                            if (runningConfig[j].IndexOf("monitor session " + i + " destination interface") >= 0)
                            {
                                string[] tmpsh1 = runningConfig[j].Split(new string[] { "interface" }, StringSplitOptions.None);
                                if (tmpsh1[1].IndexOf(",") >= 0) //If sessions is on additional IF
                                {
                                    string[] iflist = tmpsh1[1].Split(',');
                                    foreach (string curif in iflist)
                                    {
                                        if (curif.IndexOf("-") >= 0) //Sessions on a range of IFs
                                        {
                                            string[] ifrange = curif.Split('-');
                                            setIfDestSession(ifrange[0], i);
                                            int last = Convert.ToInt32(ifrange[0].Split('/').Last());
                                            for (; last <= Convert.ToInt32(ifrange[1].Trim()); last++)
                                            {
                                                //if port belongs to expasion module
                                                if (ifrange[0].Split('/').Count() > 2)
                                                {
                                                    setIfDestSession(ifrange[0].Split('/')[0] + "/" + ifrange[0].Split('/')[1] + "/" + last, i);
                                                }
                                                else
                                                {
                                                    setIfDestSession(ifrange[0].Split('/')[0] + "/" + last, i);
                                                }
                                            }


                                        }
                                        else //Sessions on a single IF
                                        {
                                            setIfDestSession(curif, i);
                                        }
                                    }
                                }
                                else //If session run on just one IF
                                {
                                    setIfDestSession(tmpsh1[1], i);
                                }
                            }
                        }
                    }


                    /* GET VLAN TABLE */
                    type = "show vlan brief | include active";
                    // The 'include active' filter keeps active VLAN rows; the numeric test on
                    // token 0 still drops any stray line.
                    my_read = null;

                    tc.WriteLine(type);

                    Main.log("Write: " + type);
                    my_read = tc.MyRead(500);

                    Main.log("Got: " + my_read);

                    if (!my_read.Trim().EndsWith("#"))
                    {
                        Main.log("Retry with more delay");
                        tc.WriteLine(type);
                        Main.log("Write: " + type);
                        my_read = tc.MyRead(2500);
                        Main.log("Got: " + my_read);
                    }

                    if (!my_read.Trim().EndsWith("#"))
                    {
                        Main.log("Can't get output of: " + type);
                        tc.CloseConnection();
                        return false;
                    }
                    // Both VLAN collections are cleared only after the read has succeeded.
                    VLANs.Clear();
                    dictionaryVLAN.Clear();
                    if (my_read != null)
                    {
                       
                        tmp = my_read.Split('\n');
                        
                        var curVLAN = new VLAN("dymmy");
                        int count = 1;
                        
                        foreach (string lines in tmp)
                        {
                            // The first line (the echoed command) and the last line (the prompt)
                            // are skipped.
                            if (count != 1 && count != tmp.Count())
                            {
                                tmpsh2 = lines.Split(' ');
                                Double double_output;
                                if (tmpsh2.Count() > 1 && Double.TryParse(tmpsh2[0].Trim(), out double_output))
                                {

                                    curVLAN = addVLAN(tmpsh2[0].Trim());

                                    if(tmpsh2[1].Trim() != "")
                                        curVLAN.setVLANName(tmpsh2[1].Trim());
                                    else if(tmpsh2[2].Trim() != "")
                                        curVLAN.setVLANName(tmpsh2[2].Trim());
                                    else if(tmpsh2[3].Trim() != "")
                                        curVLAN.setVLANName(tmpsh2[3].Trim());
                                    else if (tmpsh2[4].Trim() != "")
                                        curVLAN.setVLANName(tmpsh2[4].Trim());
                                    else if (tmpsh2[5].Trim() != "")
                                        curVLAN.setVLANName(tmpsh2[5].Trim());

                                    bool yesItsMe = false;
                                    bool HelperAssigned = false;
                                    // Collects this VLAN's interface header and its 'ip address'
                                    // lines so they can be parsed after the scan.
                                    string subconfig = null;
                                    foreach (string lines2 in runningConfig)
                                    {
                                        if (!yesItsMe && lines2.IndexOf("interface Vlan" + curVLAN.getVLANId()) >= 0)
                                        {
                                            yesItsMe = true;
                                            subconfig = subconfig + lines2 + "\n";
                                        }
                                        else if (yesItsMe && (lines2.IndexOf("ip helper-address") >= 0)) //IPHelper Detect
                                        {
                                            tmpsh2 = lines2.Split(' ');
                                            if (Main.IsValidIp(tmpsh2[3].Trim()))
                                                if (!HelperAssigned)
                                                {
                                                    curVLAN.setVLANIPHelper(tmpsh2[3].Trim(),0);
                                                    HelperAssigned = true;
                                                }
                                                else
                                                {
                                                    // Later helper lines overwrite slot 2, so slot 2
                                                    // holds the last helper found after the first.
                                                    curVLAN.setVLANIPHelper(tmpsh2[3].Trim(), 2);
                                                }
                                        }
                                        else if (yesItsMe && (lines2.IndexOf("ip address") >= 0)) //Interface VLAN configuration get
                                        {
                                            subconfig = subconfig + lines2 + "\n";
                                        }
                                        else if (yesItsMe && lines2.IndexOf("interface Vlan") >= 0)
                                        {
                                            yesItsMe = false;
                                        }
                                    }
                                    if (subconfig != null)
                                    {
                                        string[] tmpslines = subconfig.Split('\n');
                                        int count2 = 1;
                                        foreach (string lines3 in tmpslines)
                                        {
                                            if (count2 != 1 && count2 != tmpslines.Count())
                                            {
                                                if (lines3.IndexOf("ip address dhcp") >= 0)
                                                {
                                                    //------IP DHCP-----
                                                    curVLAN.setVLANIPMode("dhcp");

                                                    // Here 'vlan' and the id are joined with no space,
                                                    // e.g. 'show int vlan10 | include Internet address'.
                                                    // This read uses Read() rather than MyRead.
                                                    type = "show int vlan" + curVLAN.getVLANId() + " | include Internet address";
                                                    my_read = null;

                                                    tc.WriteLine(type);

                                                    Main.log("Write: " + type);
                                                    my_read = tc.Read();

                                                    Main.log("Got: " + my_read);

                                                    if (!my_read.Trim().EndsWith("#"))
                                                    {
                                                        Main.log("Retry with more delay");
                                                        tc.WriteLine(type);
                                                        Main.log("Write: " + type);
                                                        my_read = tc.MyRead(2500);
                                                        Main.log("Got: " + my_read);
                                                    }

                                                    if (!my_read.Trim().EndsWith("#"))
                                                    {
                                                        Main.log("Can't get output of: " + type);
                                                        tc.CloseConnection();
                                                        return false;
                                                    }
                                                    if (my_read != null)
                                                    {
                                                        string[] tmpsh4 = my_read.Split('\n');
                                                        int count3 = 1;
                                                        foreach (string lines4 in tmpsh4)
                                                        {
                                                            // The address is read only when the reply has
                                                            // exactly three lines (echo, address line, prompt),
                                                            // and then only from the middle line.
                                                            if (count3 != 1 && count3 != tmpsh4.Count() && tmpsh4.Count() == 3)
                                                            {
                                                                // A line mentioning DHCP carries no address yet, so
                                                                // it is skipped. Otherwise token 5 holds
                                                                // 'a.b.c.d/24', split into IP and prefix as in the
                                                                // web path.
                                                                if (lines4.IndexOf("DHCP") == -1)
                                                                {
                                                                    tmpsh2 = lines4.Split(' ');
                                                                    //Check if we are in a better conf state
                                                                    if(lines4.Count() >= 1 && lines4.IndexOf('/') >= 0){
                                                                        var tmpip = tmpsh2[5].Split('/');
                                                                        curVLAN.setVLANIP(tmpip[0]);
                                                                        curVLAN.setVLANMask(Main.dictionaryBitToMask.Single(x => x.Key == tmpip[1].Trim()).Value);
                                                                    }
                                                                }
                                                            }
                                                            count3++;
                                                        }
                                                    }
                                                }
                                                else if (lines3.IndexOf("no ip address") >= 0)
                                                {
                                                    //------IP DHCP-----
                                                    curVLAN.setVLANIPMode("none");
                                                }
                                                else if (lines3.IndexOf("ip address") >= 0)
                                                {
                                                    //------IP and NETMASK-----
                                                    curVLAN.setVLANIPMode("static");
                                                    tmpsh2 = lines3.Trim().Split(' ');
                                                    curVLAN.setVLANIP(tmpsh2[2]);
                                                    curVLAN.setVLANMask(tmpsh2[3]);
                                                }
                                                else
                                                {
                                                    curVLAN.setVLANIPMode("none");
                                                }

                                            }
                                            count2++;
                                        }
                                    }
                                    else
                                    {
                                        //------IP DHCP-----
                                        curVLAN.setVLANIPMode("none");
                                    }
                                    //---------DHCP-----------
                                    foreach (string lines3 in runningConfig)
                                    {
                                        if (lines3.IndexOf("ip dhcp snooping vlan") >= 0)
                                        {
                                            tmpstr = lines3.Trim();
                                            tmpsh2 = tmpstr.Split(' ');
                                            string[] tmpvlan = tmpsh2[4].Split(',');
                                            // Example: 'ip dhcp snooping vlan 10,30' marks VLANs
                                            // 10 and 30 and clears the flag on the others; the
                                            // last matching line decides.
                                            if (Array.Exists(tmpvlan, entry => entry == curVLAN.getVLANId())) curVLAN.setVLANDHCPSnooping(true);
                                            else curVLAN.setVLANDHCPSnooping(false);
                                        }
                                        else if (lines3.IndexOf("spanning-tree vlan") >= 0 && lines3.IndexOf("priority") >= 0)
                                        {
                                            tmpstr = lines3.Trim();
                                            tmpsh2 = tmpstr.Split(' ');
                                            string[] tmpvlan = tmpsh2[2].Split(',');
                                            // Token 2 holds the VLAN list and token 4 the
                                            // priority, as in the web refresh.
                                            if (Array.Exists(tmpvlan, entry => entry == curVLAN.getVLANId())) curVLAN.setSTPPriority(tmpsh2[4]);
                                        }else if (lines3.IndexOf("ip arp inspection vlan") >= 0)
                                        {
                                            tmpstr = lines3.Trim();
                                            tmpsh2 = tmpstr.Split(' ');
                                            string[] tmpvlan = tmpsh2[4].Split(',');
                                            if (Array.Exists(tmpvlan, entry => entry == curVLAN.getVLANId())) curVLAN.setVLANARPInspection(true);
                                            else curVLAN.setVLANARPInspection(false);                                                    
                                        }
                                    }
                                }
                            }
                            count++;
                        }
                    }

                    /* GET VTP STATUS */
                    type = "show vtp status";
                    my_read = null;

                    tc.WriteLine(type);

                    Main.log("Write: " + type);
                    my_read = tc.MyRead(500);

                    Main.log("Got: " + my_read);

                    if (!my_read.Trim().EndsWith("#"))
                    {
                        Main.log("Retry with more delay");
                        tc.WriteLine(type);
                        Main.log("Write: " + type);
                        my_read = tc.MyRead(2500);
                        Main.log("Got: " + my_read);
                    }

                    if (!my_read.Trim().EndsWith("#"))
                    {
                        Main.log("Can't get output of: " + type);
                        tc.CloseConnection();
                        return false;
                    }
                    if (my_read != null)
                    {
                        tmp = my_read.Split('\n');

                        foreach (string lines in tmp)
                        {
                            if (lines.IndexOf(':') >= 0)
                            {
                                tmpsh2 = lines.Split(':');
                                //----------VTP MODE-------------
                                if (tmpsh2[0].Trim() == "VTP Operating Mode")
                                {
                                    // Stored in lowercase, as in the web refresh.
                                    SetVTPMode(tmpsh2[1].Trim().ToLower());

                                }
                                //-----------VTP DOMAIN---------------
                                else if (tmpsh2[0].Trim() == "VTP Domain Name")
                                {
                                    SetVTPDomain(tmpsh2[1].Trim());
                                }

                            }
                        }
                    }

                    /* GET VTP Password, None offered is empty */
                    type = "show vtp password";
                    my_read = null;

                    tc.WriteLine(type);

                    Main.log("Write: " + type);
                    my_read = tc.MyRead(500);

                    Main.log("Got: " + my_read);

                    if (!my_read.Trim().EndsWith("#"))
                    {
                        Main.log("Retry with more delay");
                        tc.WriteLine(type);
                        Main.log("Write: " + type);
                        my_read = tc.MyRead(2500);
                        Main.log("Got: " + my_read);
                    }


                    if (!my_read.Trim().EndsWith("#"))
                    {
                        Main.log("Can't get output of: " + type);
                        tc.CloseConnection();
                        return false;
                    }
                    if (my_read != null)
                    {
                        tmp = my_read.Split('\n');

                        foreach (string lines in tmp)
                        {
                            if (lines.IndexOf(':') >= 0)
                            {
                                tmpsh2 = lines.Split(':');
                                //----------VTP PSWD-------------
                                if (tmpsh2[0].Trim() == "VTP Password")
                                {
                                    SetVTPPassword(tmpsh2[1].Trim());

                                }
                            }
                        }
                        // An empty string stands for 'no password found', because
                        // clearSwitchValues left the password null.
                        if (GetVTPPassword() == null) SetVTPPassword("");
                    }

                    /* GET DEFAULT GATEWAY */
                    type = "show ip route static";
                    my_read = null;

                    tc.WriteLine(type);

                    Main.log("Write: " + type);
                    my_read = tc.MyRead(500);

                    Main.log("Got: " + my_read);

                    if (!my_read.Trim().EndsWith("#"))
                    {
                        Main.log("Retry with more delay");
                        tc.WriteLine(type);
                        Main.log("Write: " + type);
                        my_read = tc.MyRead(2500);
                        Main.log("Got: " + my_read);
                    }


                    if (!my_read.Trim().EndsWith("#"))
                    {
                        Main.log("Can't get output of: " + type);
                        tc.CloseConnection();
                        return false;
                    }
                    if (my_read != null)
                    {
                        tmp = my_read.Split('\n');

                        //Parse the DEFAULT GW file
                        foreach (string lines in tmp)
                        {
                            // The telnet refresh reads only 'show ip route static' and has no
                            // 'show ip redirects' fallback. An invalid token is logged and the
                            // gateway stays null.
                            if (lines.IndexOf("Default gateway is") >= 0)
                            {
                                tmpsh2 = lines.Split(' ');
                                if (Main.IsValidIp(tmpsh2[3].Trim())) SetDefaultGateway(tmpsh2[3].Trim());
                                else Main.log("Invalid gateway: " + tmpsh2[3]);
                            }
                        }
                    }

                    /* GET ERR DISABLE INFO */
                    type = "show errdisable detect";
                    my_read = null;

                    tc.WriteLine(type);

                    Main.log("Write: " + type);
                    my_read = tc.MyRead(500);

                    Main.log("Got: " + my_read);

                    if (!my_read.Trim().EndsWith("#"))
                    {
                        Main.log("Retry with more delay");
                        tc.WriteLine(type);
                        Main.log("Write: " + type);
                        my_read = tc.MyRead(2500);
                        Main.log("Got: " + my_read);
                    }

                    if (!my_read.Trim().EndsWith("#"))
                    {
                        Main.log("Can't get output of: " + type);
                        tc.CloseConnection();
                        return false;
                    }

                    // Detect and Func are cleared only after the read succeeded; the recovery step
                    // below adds to Func as well.
                    dictionaryErrDisDet.Clear();
                    dictionaryErrDisFunc.Clear();
                    if (my_read != null)
                    {
                        //Detect
                        foreach (string lines in my_read.Split('\n'))
                        {
                            if (lines.IndexOf("Enabled") >= 0)
                            {
                                var res = lines.Split(new string[] { "Enabled" }, StringSplitOptions.None);
                                // Same key rule as the web refresh: characters other than letters,
                                // digits and '-' are removed, and the first line seen for a key
                                // wins.
                                if (!dictionaryErrDisFunc.ContainsKey(Regex.Replace(res[0].Trim(), "[^0-9a-zA-Z-]+", "")))
                                    dictionaryErrDisFunc.Add(Regex.Replace(res[0].Trim(), "[^0-9a-zA-Z-]+", ""), res[0].Trim());
                                if (!dictionaryErrDisDet.ContainsKey(Regex.Replace(res[0].Trim(), "[^0-9a-zA-Z-]+", "")))
                                    dictionaryErrDisDet.Add(Regex.Replace(res[0].Trim(), "[^0-9a-zA-Z-]+", ""), "Enabled");
                            }
                            else if (lines.IndexOf("Disabled") >= 0)
                            {
                                var res = lines.Split(new string[] { "Disabled" }, StringSplitOptions.None);
                                if (!dictionaryErrDisFunc.ContainsKey(Regex.Replace(res[0].Trim(), "[^0-9a-zA-Z-]+", "")))
                                    dictionaryErrDisFunc.Add(Regex.Replace(res[0].Trim(), "[^0-9a-zA-Z-]+", ""), res[0].Trim());
                                if (!dictionaryErrDisDet.ContainsKey(Regex.Replace(res[0].Trim(), "[^0-9a-zA-Z-]+", "")))
                                    dictionaryErrDisDet.Add(Regex.Replace(res[0].Trim(), "[^0-9a-zA-Z-]+", ""), "Disabled");

                            }
                        }
                    }

                    type = "show errdisable recovery";
                    my_read = null;

                    tc.WriteLine(type);

                    Main.log("Write: " + type);
                    my_read = tc.MyRead(500);

                    Main.log("Got: " + my_read);

                    if (!my_read.Trim().EndsWith("#"))
                    {
                        Main.log("Retry with more delay");
                        tc.WriteLine(type);
                        Main.log("Write: " + type);
                        my_read = tc.MyRead(2500);
                        Main.log("Got: " + my_read);
                    }

                    if (!my_read.Trim().EndsWith("#"))
                    {
                        Main.log("Can't get output of: " + type);
                        tc.CloseConnection();
                        return false;
                    }

                    dictionaryErrDisRec.Clear();
                    if (my_read != null)
                    {

                        //Recovery
                        foreach (string lines in my_read.Split('\n'))
                        {
                            if (lines.IndexOf("Enabled") >= 0)
                            {
                                var res = lines.Split(new string[] { "Enabled" }, StringSplitOptions.None);
                                if (!dictionaryErrDisFunc.ContainsKey(Regex.Replace(res[0].Trim(), "[^0-9a-zA-Z-]+", "")))
                                    dictionaryErrDisFunc.Add(Regex.Replace(res[0].Trim(), "[^0-9a-zA-Z-]+", ""), res[0].Trim());
                                if (!dictionaryErrDisRec.ContainsKey(Regex.Replace(res[0].Trim(), "[^0-9a-zA-Z-]+", "")))
                                    dictionaryErrDisRec.Add(Regex.Replace(res[0].Trim(), "[^0-9a-zA-Z-]+", ""), "Enabled");
                            }
                            else if (lines.IndexOf("Disabled") >= 0)
                            {
                                var res = lines.Split(new string[] { "Disabled" }, StringSplitOptions.None);
                                if (!dictionaryErrDisFunc.ContainsKey(Regex.Replace(res[0].Trim(), "[^0-9a-zA-Z-]+", "")))
                                    dictionaryErrDisFunc.Add(Regex.Replace(res[0].Trim(), "[^0-9a-zA-Z-]+", ""), res[0].Trim());
                                if (!dictionaryErrDisRec.ContainsKey(Regex.Replace(res[0].Trim(), "[^0-9a-zA-Z-]+", "")))
                                    dictionaryErrDisRec.Add(Regex.Replace(res[0].Trim(), "[^0-9a-zA-Z-]+", ""), "Disabled");
                            }
                            else if (lines.IndexOf("Timer interval") >= 0)
                            {
                                // The number between 'Timer interval:' and 'seconds' becomes the
                                // recovery interval.
                                var res = lines.Split(new string[] { "Timer interval:" }, StringSplitOptions.None);
                                var res2 = res[1].Split(new string[] { "seconds" }, StringSplitOptions.None);
                                SetRecoveryInterval(res2[0].Trim());
                            }
                        }
                    }
                    // CDP goes before EnergyWise for the port-to-device lookup. Each of these
                    // calls opens its own telnet sessions through SendCMDToSwitch while this
                    // session stays open.
                    refreshCDP();
                    if (getEnergyWise())
                        refreshEnergyWise();
                    //Save the objet on PRILEDOR.xml
                    SwitchObjToXML();

                }
                else
                {
                    // A failed login shows a message, closes the session and returns false, so
                    // values are not reset and the XML is not rewritten.
                    MessageBox.Show("Switch authentication failed");
                    Main.log("Loggin fail");
                    tc.CloseConnection();
                    return false;
                }


            }
            else
            {
                MessageBox.Show("Switch connection failed"); // or not exists
                Main.log("Connection fail");
                tc.CloseConnection();
                return false;
            }
            // Reached only after the data has been parsed and SwitchObjToXML has saved it.
            tc.CloseConnection();

            return true;
        }

        /// <summary>
        /// Method that exec buffered commands on switch and clearer the buffer
        /// </summary>
        public void WriteBuffer()
        {
            // All buffered lines are replayed in one session, in the order they were queued, after
            // a 'conf t' line has been written.
            TelnetConnection tc = new TelnetConnection(GetIP(), 23);
            if (tc.IsConnected)
            {
                Main.log("Connected to: " + GetIP());
                bool islogged = tc.Login(GetUsername(), GetPassword(), GetEnablePassword(), Main.timeoutMS);
                if (islogged)
                {
                    Main.log("Logged in");
                    string response;

                    //Switch to configuration mode
                    tc.WriteLine("conf t");
                    Main.log("Switch to configuration mode");

                    //Split commands
                    string[] cmds = getBuffer().Split('\n');
                    // The buffer ends with '\n', so the last element is an empty string and an
                    // empty line is sent after the commands.
                    foreach (string cmd in cmds)
                    {
                        tc.WriteLine(cmd);
                        // Each command's reply is read before the next line is sent; it is shown
                        // only in debug mode and is not checked for errors.
                        response = tc.Read();
                        if(Main.debug)
                            MessageBox.Show(response);
                    }

                    // The buffer is cleared after the replay, whatever the switch replied. On
                    // connection or login failure it is kept for a later try.
                    bufferModified = false;
                    clearBuffer();
                    // A single exit leaves configuration mode; the blocks in the buffer already
                    // end with their own exits.
                    tc.WriteLine("exit");
                    Main.log("Exit to configuration mode");
                }
                else
                {
                    MessageBox.Show("Switch authentication failed");
                    Main.log("Loggin fail");

                }
            }
            else
            {
                MessageBox.Show("Switch connection failed"); // or not exists
                Main.log("Connection fail");
            }
            tc.CloseConnection();
            // The XML node is rewritten even when connection or login failed, from the values held
            // in memory.
            SwitchObjToXML();
        }


        /// <summary>
        /// Method that get the deviceid from CDP with on a specified interface
        /// </summary>
        /// <param name="IF">Interface name in long form (ex. FastEthernet0/1)</param>
        /// <returns>Deviceid of CDP list with same IF</returns>
        public string getDeviceIDfromIF(string IF)
        {
            // CDP stores the local port in long form, so the short name is expanded before the
            // comparison; the first matching neighbour wins.
            foreach (CDP cursorcdp in this.CDP)
            {
                //We need to get long IF because of CDP discover using long IF
                if (cursorcdp.getDeviceIf() == getIfLongName(IF)) return cursorcdp.getDeviceID();
            }
            // With no CDP match, the port name itself is returned with '/' turned into '.', e.g.
            // "Gi0/3" becomes "Gi0.3", so the result is never empty for a non-empty name.
            return IF.Replace('/', '.'); //deviceid doesn't support '/'
        }

        public void refreshEnergyWiseNeiHTTP()
        {
            string configHTTP = "";
            string[] tmpsh1, tmpsh2;
            int port = 0;
            // The neighbour list is cleared first, so a failed request leaves it empty.
            EnergyWiseNei.Clear();

            /* Get EnergyWise Neighbors */
            configHTTP = iosOverHTTP("show energywise neighbors CR");
            if (configHTTP != null && configHTTP != "")
            {

                foreach (string lines in configHTTP.Split('\n'))
                {
                    if (lines.IndexOf(":") >= 0)
                    {
                        // A line is split at its first colon. If the text right after the colon
                        // parses as a port number and the last token before the colon is a valid
                        // IP, the pair is stored as "ip:port".
                        tmpsh1 = lines.Split(':');
                        //Get IP and TCP-PORT
                        tmpsh2 = tmpsh1[1].Split(' ');
                        if (Int32.TryParse(tmpsh2[0], out port))
                        { //This mean that 1 IP listen on that port (we need to double check ipaddress fomart)
                            tmpsh2 = tmpsh1[0].Split(' ');
                            if (Main.IsValidIp(tmpsh2.Last())) EnergyWiseNei.Add(tmpsh2.Last() + ":" + port.ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Method that get the list of IP that listen for EW
        /// </summary>
        public void refreshEnergyWiseNei()
        {
            string my_read = "";
            string[] tmpsh1, tmpsh2;

            int port = 0;
            // The list is cleared before the query; SendCMDToSwitch returns "0" on failure, which
            // holds no colon and adds nothing.
            EnergyWiseNei.Clear();

            /* Get EnergyWise Neighbors */
            my_read = SendCMDToSwitch("show energywise neighbors");
            if (my_read != null || my_read != "")
            {

                // Same rule as the web version: ip, colon, port number, then other text, gives one
                // "ip:port" entry.
                foreach (string lines in my_read.Split('\n'))
                {
                    if (lines.IndexOf(":") >= 0)
                    {
                        tmpsh1 = lines.Split(':');
                        //Get IP and TCP-PORT
                        tmpsh2 = tmpsh1[1].Split(' ');
                        if (Int32.TryParse(tmpsh2[0], out port))
                        { //This mean that 1 IP listen on that port (we need to double check ipaddress fomart)
                            tmpsh2 = tmpsh1[0].Split(' ');
                            if (Main.IsValidIp(tmpsh2.Last())) EnergyWiseNei.Add(tmpsh2.Last() + ":" + port.ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Method that connect to switch via HTTP , get and add EW information
        /// </summary>
        public void refreshEnergyWiseHTTP()
        {
            string configHTTP = "";
            string configCTR = "";
            string[] childLevelLines = new string[0];
            // Entries and their dictionary are cleared before the queries, so a failed request
            // leaves none.
            this.EnergyWise.Clear();
            dictionaryEnergyWise.Clear();
            string[] line;
            EnergyWise tmpEW = new EnergyWise("dummy");
            string deviceid;


            /* Get EnergyWise Domain */
            configHTTP = iosOverHTTP("show energywise children provisioned CR");
            /* Get Used Wat and Level by Device */
            configCTR = iosOverHTTP("show energywise level children CR");
            
            /* Parse configuration with Level and Device */
            if (configCTR != null && configCTR != "")
            {

                // The per-child level lines are kept aside and searched later by device id.
                childLevelLines = configCTR.Split('\n');
            }

            if (configHTTP != null && configHTTP != "")
            {
                string[] tmpstr = configHTTP.Split('\n');

                string pastLine = "";
                //Get Total Watt Consumed
                foreach (string lines in tmpstr)
                {
                    // A 'parent' or 'module' row gives the switch's own draw: the token two places
                    // before "(W)".
                    if (lines.IndexOf("parent") >= 0)
                    {
                        line = lines.Split(' ');
                        int count = 0;
                        Int32 firstW = 0;
                        foreach (string split in line)
                        {
                            if (split.Trim() == "(W)")
                            {
                                firstW = count;
                                setWattConsumed(line[count - 2]);
                                break;
                            }
                            count++;
                        }
                    }
                    else if (lines.IndexOf("module") >= 0)
                    {
                        line = lines.Split(' ');
                        int count = 0;
                        Int32 firstW = 0;
                        foreach (string split in line)
                        {
                            if (split.Trim() == "(W)")
                            {
                                firstW = count;
                                setWattConsumed(line[count - 2]);
                                break;
                            }
                            count++;
                        }
                    }
                    else if (lines.IndexOf("Usage:") >= 0)
                    {
                        // The text after 'Usage:' becomes the total draw.
                        line = lines.Split(new string[] {"Usage:"},
                                   StringSplitOptions.None);
                        setTotalWattConsumed(line[1].Trim());
                    }
                    else
                    {
                        // Every other row with a "(W)" token describes a child. A row starting
                        // with a port name opens a new entry; a row starting with spaces adds to
                        // the entry opened on the line before.
                        line = lines.Split(' ');
                        int count = 0;
                        Int32 firstW = 0;
                        foreach (string split in line)
                        {
                            if (split.Trim() == "(W)")
                            {
                                firstW = count;
                                if (line[0].Trim() != "")
                                {
                                    pastLine = line[0];
                                    deviceid = "";
                                    // The entry id is the CDP device id for that port, or the port
                                    // name with '/' turned into '.', and addEnergyWiseEntry adds a
                                    // suffix if the id repeats.
                                    deviceid = getDeviceIDfromIF(line[0]);
                                    if (deviceid != "" && deviceid != null) tmpEW = addEnergyWiseEntry(deviceid);
                                    else tmpEW = addEnergyWiseEntry(line[0]);
                                    tmpEW.setInterface(line[0]);
                                    //Get Watt 
                                    for (int i = firstW - 1; i >= 0; i--)
                                    {
                                        // Walking back from "(W)", the first non-empty token is
                                        // the watt value, and its position is kept in count.
                                        if (line[i].Trim() != "")
                                        {
                                            tmpEW.setWattUsed(line[i]);
                                            count = i;
                                            break;
                                        }
                                    }
                                    //Get Name
                                    for (int i = count - 1; i >= 0; i--)
                                    {
                                        // The first non-empty token before the watt value becomes
                                        // the name, and the entry is also keyed by that name
                                        // unless the name is already a key.
                                        if (line[i].Trim() != "")
                                        {
                                            tmpEW.setName(line[i].Trim());
                                            if(!dictionaryEnergyWise.ContainsKey(line[i].Trim()))
                                                dictionaryEnergyWise.Add(line[i].Trim(), tmpEW);
                                            break;
                                        }
                                    }
                                    //Get Level
                                    int levelInt = 0;
                                    // The level is the first token after the watt value that
                                    // parses as an integer; if there is none, no level is set.
                                    for (int i = count + 1; i < line.Count(); i++)
                                    {
                                        if (line[i].Trim() != "")
                                        {
                                            if(Int32.TryParse(line[i].Trim(),out levelInt)){
                                                tmpEW.setLevel(line[i]);
                                                break;
                                            }                                        
                                        }
                                    }
                                    if (deviceid != null)
                                    {
                                        ArrayList levels = new ArrayList();
                                        foreach (string levelline in childLevelLines)
                                        {
                                            // Every level line containing the device id
                                            // contributes its tokens other than the id and the
                                            // port name, and at most eleven are kept.
                                            if (levelline.IndexOf(deviceid) >= 0)
                                            {
                                                string[] multi = levelline.Split(' ');
                                                foreach (string res in multi)
                                                {
                                                    if (res.Trim() != "" && res.Trim() != deviceid && res.Trim() != line[0])
                                                    {
                                                        if (levels.Count < 11) levels.Add(res.Trim());
                                                    }
                                                }
                                            }
                                        }
                                        // Levels are set only when at least one token was found.
                                        if (!(levels.Count < 1)) tmpEW.setLevels(levels);
                                    }
                                }
                                else if (pastLine != "")
                                {
                                    pastLine = "";
                                    // On a continuation row the watt value is two or three places
                                    // before "(W)", whichever is non-empty, and the level is four
                                    // places after it. These values overwrite the entry from the
                                    // previous row.
                                    if (line[firstW - 2].Trim() != "") tmpEW.setWattUsed(line[firstW - 2]);
                                    else tmpEW.setWattUsed(line[firstW - 3]);
                                    tmpEW.setLevel(line[firstW + 4]);
                                    for (int i = firstW - 3; i >= 0; i--)
                                    {
                                        if (line[i].Trim() != "")
                                        {
                                            tmpEW.setName(line[i].Trim());
                                            if(!dictionaryEnergyWise.ContainsKey(line[i].Trim()))
                                                dictionaryEnergyWise.Add(line[i].Trim(), tmpEW);
                                            break;
                                        }
                                    }
                                }
                                // Only the first "(W)" token of a row is processed.
                                break;
                            }
                            count++;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Method that connect to switch via telnet , get and add EW information
        /// </summary>
        public void refreshEnergyWise()
        {
            string my_read = "";
            string configCTR = "";
            string[] childLevelLines = null;
            // Telnet version of refreshEnergyWiseHTTP. Each of its two queries opens its own
            // session through SendCMDToSwitch.
            this.EnergyWise.Clear();
            dictionaryEnergyWise.Clear();
            string[] line;
            EnergyWise tmpEW = new EnergyWise("dummy");
            string deviceid;


            /* Get EnergyWise Domain */
            my_read = SendCMDToSwitch("show energywise children provisioned");

            /* Get Used Wat and Level by Device */
            configCTR = SendCMDToSwitch("show energywise level children");

            /* Parse configuration with Level and Device */
            if (configCTR != null || configCTR != "")
            {

                // A failed query returns "0", which yields one line that matches no device id.
                childLevelLines = configCTR.Split('\n');
            }

            if (my_read != null || my_read != "")
            {
                // Same row rules as the web version: parent and module rows give the switch draw,
                // 'Usage:' gives the total, and "(W)" rows give child entries.
                string[] tmpstr = my_read.Split('\n');

                string pastLine = "";
                //Get Total Watt Consumed
                foreach (string lines in tmpstr)
                {
                    if (lines.IndexOf("parent") >= 0)
                    {
                        line = lines.Split(' ');
                        int count = 0;
                        Int32 firstW = 0;
                        foreach (string split in line)
                        {
                            if (split.Trim() == "(W)")
                            {
                                firstW = count;
                                setWattConsumed(line[count - 2]);
                                break;
                            }
                            count++;
                        }
                    }
                    else if (lines.IndexOf("module") >= 0)
                    {
                        line = lines.Split(' ');
                        int count = 0;
                        Int32 firstW = 0;
                        foreach (string split in line)
                        {
                            if (split.Trim() == "(W)")
                            {
                                firstW = count;
                                setWattConsumed(line[count - 2]);
                                break;
                            }
                            count++;
                        }
                    }
                    else if (lines.IndexOf("Usage:") >= 0)
                    {
                        line = lines.Split(new string[] {"Usage:"},
                                   StringSplitOptions.None);
                        setTotalWattConsumed(line[1].Trim());
                    }
                    else
                    {
                        line = lines.Split(' ');
                        int count = 0;
                        Int32 firstW = 0;
                        foreach (string split in line)
                        {
                            if (split.Trim() == "(W)")
                            {
                                firstW = count;
                                // A row starting with a port opens an entry keyed by the CDP
                                // device id, or by the port name with '.' in place of '/'.
                                if (line[0].Trim() != "")
                                {
                                    pastLine = line[0];
                                    deviceid = "";
                                    deviceid = getDeviceIDfromIF(line[0]);
                                    if (deviceid != "" && deviceid != null) tmpEW = addEnergyWiseEntry(deviceid);
                                    else tmpEW = addEnergyWiseEntry(line[0]);
                                    tmpEW.setInterface(line[0]);
                                    //Get Watt 
                                    for (int i = firstW - 1; i >= 0; i--)
                                    {
                                        if (line[i].Trim() != "")
                                        {
                                            tmpEW.setWattUsed(line[i]);
                                            count = i;
                                            break;
                                        }
                                    }
                                    //Get Name
                                    for (int i = count - 1; i >= 0; i--)
                                    {
                                        if (line[i].Trim() != "")
                                        {
                                            tmpEW.setName(line[i].Trim());
                                            if(!dictionaryEnergyWise.ContainsKey(line[i].Trim()))
                                                dictionaryEnergyWise.Add(line[i].Trim(), tmpEW);
                                            // After the name, the level is taken four places after
                                            // the watt token. Unlike the web version, no integer
                                            // test is made.
                                            break;
                                        }
                                    }
                                    //Get Level
                                    tmpEW.setLevel(line[count + 4]);
                                    if (deviceid != null)
                                    {
                                        ArrayList levels = new ArrayList();
                                        foreach (string levelline in childLevelLines)
                                        {
                                            if (levelline.IndexOf(deviceid) >= 0)
                                            {
                                                string[] multi = levelline.Split(' ');
                                                foreach (string res in multi)
                                                {
                                                    if (res.Trim() != "" && res.Trim() != deviceid && res.Trim() != line[0])
                                                    {
                                                        // Unlike the web version, level tokens are not
                                                        // capped at eleven.
                                                        levels.Add(res.Trim());
                                                    }
                                                }
                                            }
                                        }
                                        if (!(levels.Count < 1)) tmpEW.setLevels(levels);
                                    }
                                }
                                else if (pastLine != "")
                                {
                                    pastLine = "";
                                    // A continuation row takes its watt value two places before
                                    // "(W)" and its level four places after, and walks back for
                                    // the name.
                                    tmpEW.setWattUsed(line[count - 2]);
                                    tmpEW.setLevel(line[count + 4]);
                                    for (int i = count - 3; i >= 0; i--)
                                    {
                                        if (line[i].Trim() != "")
                                        {
                                            tmpEW.setName(line[i].Trim());
                                            if(!dictionaryEnergyWise.ContainsKey(line[i].Trim()))
                                                dictionaryEnergyWise.Add(line[i].Trim(), tmpEW);
                                            break;
                                        }
                                    }
                                }
                                break;
                            }
                            count++;
                        }
                    }
                }

            }





        }

        /// <summary>
        /// Method that connect to switch via HTTP , get and add CDP information
        /// </summary>
        public void refreshCDPHTTP()
        {

            // With EnergyWise on, the neighbour list is refreshed first so that each CDP entry can
            // be tagged with its ip:port below.
            if(EnergyWiseEnabled)refreshEnergyWiseNeiHTTP();

            string configHTTP = "";
            this.CDP.Clear();
            dictionaryCDP.Clear();
            string[] multi;
            string[] multi2;

            CDP tmpCDP = new CDP("dummy");

            // The entries are cleared before the request, so a failed request leaves none.
            configHTTP = iosOverHTTP("show cdp nei det");
            if (configHTTP != null && configHTTP != "")
            {
                var tmpstr = configHTTP.Split('\n');

                foreach (string lines in tmpstr)
                {
                    //----------Device ID----------
                    if (lines.IndexOf("Device ID:") >= 0)
                    {
                        multi = lines.Split(':');
                        // The device id is the text after the first colon, cut at any '&' and
                        // trimmed; a repeat gets a " (n)" suffix.
                        multi2 = multi[1].Split('&');
                        tmpCDP = addCDPEntry(multi2[0].Trim());
                    }
                    //----------IP address:----------
                    if (lines.IndexOf("IP address:") >= 0)
                    {
                        multi = lines.Split(':');
                        // A later IP line for the same device overwrites the earlier one. The IP
                        // tags the entry when it appears as a substring of a neighbour ip:port
                        // entry.
                        tmpCDP.setDeviceIP(multi[1].Trim());
                        foreach (string line in EnergyWiseNei)
                        {
                            if (line.IndexOf(multi[1].Trim()) >= 0) tmpCDP.setDeviceEW(line);
                        }
                    }
                    //---------Platform-----------
                    if (lines.IndexOf("Platform:") >= 0)
                    {
                        multi = lines.Split(':');
                        // The ifs are not chained because one output line can carry several
                        // labels. The platform is cut at the first comma.
                        multi2 = multi[1].Split(',');
                        tmpCDP.setDevicePlatform(multi2[0].Trim());
                    }
                    //--------Capabilities--------
                    if (lines.IndexOf("Capabilities:") >= 0)
                    {
                        multi = lines.Split(':');
                        // Capabilities uses the second colon, since the line 'Platform: X,
                        // Capabilities: Y' also holds the platform label.
                        tmpCDP.setDeviceCap(multi[2].Trim());
                    }
                    //-------Interface--------
                    if (lines.IndexOf("Interface:") >= 0)
                    {
                        multi = lines.Split(':');
                        // On 'Interface: FastEthernet0/1,  Port ID (outgoing port):
                        // GigabitEthernet0/2' the local port is the text before the comma, and the
                        // port id below is the text after the second colon.
                        multi2 = multi[1].Split(',');
                        tmpCDP.setDeviceIf(multi2[0].Trim());
                    }
                    //------Port ID (outgoing port)--------
                    if (lines.IndexOf("Port ID (outgoing port)") >= 0)
                    {
                        multi = lines.Split(':');
                        tmpCDP.setDevicePortId(multi[2].Trim());
                    }
                }
            }

        }

        /// <summary>
        /// Method that connect to switch via telnet , get and add CDP information
        /// </summary>
        public void refreshCDP()
        {

            // Telnet version of refreshCDPHTTP: the EnergyWise neighbours are read first so that
            // CDP entries can be tagged.
            if(EnergyWiseEnabled)refreshEnergyWiseNei();
            string my_read = "";
            this.CDP.Clear();
            dictionaryCDP.Clear();
            string[] multi;
            string[] multi2;

            CDP tmpCDP = new CDP("dummy");

            my_read = SendCMDToSwitch("show cdp nei det");
            //get CDP Neighbor infomration
            //-----------------------
            var tmpstr = my_read.Split('\n');

            // On a failed session the reply is "0", which matches none of the labels, so no
            // entries are added.
            foreach (string lines in tmpstr)
            {
                //----------Device ID----------
                if (lines.IndexOf("Device ID:") >= 0)
                {
                    multi = lines.Split(':');
                    multi2 = multi[1].Split('&');
                    // Same parsing as the web version: the device id is cut at '&', and a repeated
                    // id gets a suffix.
                    tmpCDP = addCDPEntry(multi2[0].Trim());
                }
                //----------IP address:----------
                if (lines.IndexOf("IP address:") >= 0)
                {
                    multi = lines.Split(':');
                    tmpCDP.setDeviceIP(multi[1].Trim());
                    foreach (string line in EnergyWiseNei)
                    {
                        if (line.IndexOf(multi[1].Trim()) >= 0) tmpCDP.setDeviceEW(line);
                    }
                }
                //---------Platform-----------
                if (lines.IndexOf("Platform:") >= 0)
                {
                    multi = lines.Split(':');
                    multi2 = multi[1].Split(',');
                    tmpCDP.setDevicePlatform(multi2[0].Trim());
                }
                //--------Capabilities--------
                if (lines.IndexOf("Capabilities:") >= 0)
                {
                    multi = lines.Split(':');
                    // Capabilities are read from after the second colon, because the line also
                    // carries the platform label.
                    tmpCDP.setDeviceCap(multi[2].Trim());
                }
                //-------Interface--------
                if (lines.IndexOf("Interface:") >= 0)
                {
                    multi = lines.Split(':');
                    multi2 = multi[1].Split(',');
                    tmpCDP.setDeviceIf(multi2[0].Trim());
                }
                //------Port ID (outgoing port)--------
                if (lines.IndexOf("Port ID (outgoing port)") >= 0)
                {
                    multi = lines.Split(':');
                    // The port id is the text after the second colon, on the line it shares with
                    // 'Interface:'.
                    tmpCDP.setDevicePortId(multi[2].Trim());
                }
            }

        }

        /// <summary>
        /// Method that get and update all ErrDis flagged IF via telnet
        /// </summary>
        public void refreshErrDis()
        {
            string my_read = "";

            // Rebuilds only the active err-disable map; the interface objects keep their causes
            // until the next full refresh.
            dictionaryErrDisActive.Clear();
            my_read = SendCMDToSwitch("show interfaces status err-disabled");
            string[] tmps;

            if (my_read != null)
            {
                foreach (string line in my_read.Split('\n'))
                {
                    if (line.IndexOf("err-disabled") >= 0)
                    {
                        // Example: 'Gi0/2 err-disabled link-flap' maps "Gi0/2" to "link-flap". The
                        // failure reply "0" has no match, so nothing is added.
                        tmps = line.Split(' ');
                        string tmpif = tmps[0];
                        tmps = line.Split(new string[] { "err-disabled" }, StringSplitOptions.None);
                        string[] tmps2 = tmps[1].Trim().Split(' ');
                        string tmpcause = tmps2[0].Trim();
                        //Adding to ErrDisable dictionary
                        dictionaryErrDisActive.Add(tmpif, tmpcause);
                    }
                }
            }
        }

        /// <summary>
        /// Method that get ErrDis (Disabled) IF via HTTP
        /// </summary>
        public void refreshErrDisHTTP()
        {
            string my_read = "";

            // Web version of refreshErrDis with the same parsing; a null reply leaves the map
            // empty.
            dictionaryErrDisActive.Clear();
            my_read = iosOverHTTP("show interfaces status err-disabled CR");
            string[] tmps;

            if (my_read != null)
            {
                foreach (string line in my_read.Split('\n'))
                {
                    if (line.IndexOf("err-disabled") >= 0)
                    {
                        tmps = line.Split(' ');
                        string tmpif = tmps[0];
                        tmps = line.Split(new string[] { "err-disabled" }, StringSplitOptions.None);
                        string[] tmps2 = tmps[1].Trim().Split(' ');
                        string tmpcause = tmps2[0].Trim();
                        //Adding to ErrDisable dictionary
                        dictionaryErrDisActive.Add(tmpif, tmpcause);
                    }
                }
            }
        }

        public void refreshLogsHTTP()
        {
            string my_read = "";

            // The command text ends with " CR", which becomes a last /CR segment in the request
            // path.
            my_read = iosOverHTTP("show logging CR");

            string[] tmp;
            Boolean inLogBuffer = false;
            logs = null;

            if (my_read != null)
            {
                tmp = my_read.Split('\n');
                foreach (string a in tmp)
                {
                    //Recovery
                    if (a.IndexOf("Log Buffer") >= 0)
                    {
                        // Once a line containing 'Log Buffer' is seen, that line and every line
                        // after it are collected.
                        inLogBuffer = true;
                    }

                    if (inLogBuffer)
                    {
                        // Each kept line gets its '\n' back; appending to null treats null as
                        // empty, so the first line starts the text.
                        logs += a + "\n";
                    }
                }
            }
        }

        /// <summary>
        /// Method that connect to switch via telnet , get and add logs information
        /// </summary>
        public void refreshLogs()
        {
            string my_read = "";

            // Telnet version of refreshLogsHTTP, with the same 'Log Buffer' cut-off.
            my_read = SendCMDToSwitch("show logging");

            string[] tmp;
            Boolean inLogBuffer = false;
            logs = null;

            if (my_read != null)
            {
                tmp = my_read.Split('\n');
                foreach (string a in tmp)
                {
                    //Recovery
                    if (a.IndexOf("Log Buffer") >= 0)
                    {
                        inLogBuffer = true;
                    }

                    if (inLogBuffer)
                    {
                        logs += a + "\n";
                    }
                }
            }

        }

        /// <summary>
        /// Search IP or MAC from other MAC or IP
        /// </summary>
        /// <param name="value">value of IP or MAC</param>
        /// <param name="type">"MAC" or "IP"</param>
        /// <returns>MAC or IP</returns>
        public string searchIPMAC(string value, string type)
        {
            // An empty value returns null. Otherwise the result is a port name, or "" when nothing
            // matches.
            if(value == "") return null;

            string my_read = "";
            string[] tmpsh, tmpsh2; int count; string tmp;
            if (type == "MAC")
            {
                // The lookup opens a telnet session and asks the MAC table for this address.
                my_read = SendCMDToSwitch("show mac-address-table address " + value);
                if (my_read != null)
                {
                    tmpsh = my_read.Split('\n');
                    count = 0;

                    foreach (string a in tmpsh)
                    {
                        if (count != 0 && a.IndexOf(value) > 0)
                        {

                            tmpsh2 = a.Split(' ');
                            return tmpsh2.Last().Trim();
                        }
                        count = count + 1;

                    }
                }
            }
            else if (type == "IP")
            {
                // A single ping first gives the switch a chance to learn the IP's MAC in its ARP
                // table; its reply is ignored.
                SendCMDToSwitch("ping " + value + " repeat 1");
                my_read = SendCMDToSwitch("show ip arp " + value + " | inc Internet");
                if (my_read != null)
                {
                    // Example: 'Internet a.b.c.d 0 aaaa.bbbb.cccc ARPA Vlan10' gives the text
                    // before "ARPA", whose last token is the MAC. That MAC is then looked up in
                    // the MAC table to find the port.
                    tmpsh = my_read.Split(new string[] { "ARPA" }, StringSplitOptions.None);
                    tmpsh2 = tmpsh[0].TrimEnd().Split(' ');
                    Main.log("IP " + value + " MAC " + tmpsh2.Last());
                    tmp = tmpsh2.Last();

                    my_read = null;
                    my_read = SendCMDToSwitch("show mac-address-table address " + tmp);
                    if (my_read != null)
                    {
                        tmpsh = my_read.Split('\n');
                        count = 0;

                        foreach (string a in tmpsh)
                        {
                            if (count != 0 && a.IndexOf(tmp) > 0)
                            {

                                tmpsh2 = a.Split(' ');
                                return tmpsh2.Last().Trim();
                            }
                            count = count + 1;

                        }
                    }
                }
            }

            // Reached when no table row matched, whatever the type.
            return "";
        }


        /// <summary>
        /// Search IP or MAC from other MAC or IP via HTTP
        /// </summary>
        /// <param name="value">value of IP or MAC</param>
        /// <param name="type">"MAC" or "IP"</param>
        /// <returns>MAC or IP</returns>
        public string searchIPMACHTTP(string value, string type)
        {
            // Web version of searchIPMAC: null for an empty value, the port on success, ""
            // otherwise.
            if (value == "") return null;

            string my_read = "";
            string[] tmpsh, tmpsh2; int count; string tmp;
            if (type == "MAC")
            {
                // The web path uses 'mac address-table' with a space, where the telnet version
                // uses the hyphenated form.
                my_read = iosOverHTTP("show mac address-table address " + value + " CR");
                if (my_read != null)
                {
                    tmpsh = my_read.Split('\n');
                    count = 0;

                    foreach (string a in tmpsh)
                    {
                        if (count != 0 && a.IndexOf(value) > 0)
                        {

                            tmpsh2 = a.Split(' ');
                            return tmpsh2.Last().Trim();
                        }
                        count = count + 1;

                    }
                }
            }
            else if (type == "IP")
            {
                // One ping first, then the ARP entry for the IP.
                iosOverHTTP("ping ip " + value + " repeat 1 CR");
                my_read = iosOverHTTP("show ip arp " + value);
                if (my_read != null)
                {
                    tmpsh = my_read.Split(new string[] { "ARPA" }, StringSplitOptions.None);
                    tmpsh2 = tmpsh[0].TrimEnd().Split(' ');
                    Main.log("IP " + value + " MAC " + tmpsh2.Last());
                    tmp = tmpsh2.Last();
                    // An ARP entry that reads Incomplete has no MAC, so the search stops with "".
                    if (tmp.Trim() == "Incomplete") return "";
                    
                    my_read = null;
                    my_read = iosOverHTTP("show mac address-table address " + tmp + " CR");
                    if (my_read != null)
                    {
                        tmpsh = my_read.Split('\n');
                        count = 0;

                        foreach (string a in tmpsh)
                        {
                            // Lines containing '>' hold HTML markup and are skipped, together with
                            // the first line.
                            if (count != 0 && a.IndexOf(tmp) > 0 && a.IndexOf(">") < 0)
                            {

                                tmpsh2 = a.Split(' ');
                                return tmpsh2.Last().Trim();
                            }
                            count = count + 1;

                        }
                    }
                }
            }

            // Reached when no row matched or a request failed.
            return "";
        }

        /// <summary>
        /// Method that get MAC addres of IF
        /// </summary>
        /// <param name="ifname">IF</param>
        /// <returns>Array of mac addresses</returns>
        public List<string> GetMACFromIF(string ifname)
        {
            string my_read;
            string[] tmpsh, tmpsh2;
            string tmp;

            List<string> macList = new List<string>();
            // An empty name returns an empty list without querying the switch.
            if (ifname != "")
            {
                my_read = SendCMDToSwitch("show mac-address-table interface " + ifname);

                // get refreshed mac list
                tmpsh = my_read.Split('\n');

                foreach (string a in tmpsh)
                {
                    // Only DYNAMIC entries are read. The MAC is the last token before the word
                    // DYNAMIC, e.g. ' 10  aaaa.bbbb.cccc  DYNAMIC  Fa0/1' gives "aaaa.bbbb.cccc".
                    if (a.IndexOf("DYNAMIC") > 0)
                    {
                        tmpsh2 = a.Split(new string[] { "DYNAMIC" }, StringSplitOptions.None);
                        tmp = tmpsh2[0].Trim();
                        tmpsh2 = tmp.Split(' ');
                        // A MAC is added once even if several rows show it.
                        if(!macList.Contains(tmpsh2.Last()))macList.Add(tmpsh2.Last());
                    }
                }
            }
            return macList;
        }

        /// <summary>
        /// Method that send commands with telnet session and return response
        /// </summary>
        /// <param name="cmd">Command parameters:
        /// exec configure replace nvram:/startup-config results the telnet response</param>
        /// <returns></returns>
        public String SendCMDToSwitch(string cmd, bool config = false)
        {
            // Every call opens, logs into and closes its own telnet session, so a command needs no
            // earlier session state.
            TelnetConnection tc = new TelnetConnection(GetIP(), 23);
            string response = "";
            if (tc.IsConnected)
            {
                Main.log("Connected to: " + GetIP());
                bool islogged = tc.Login(GetUsername(), GetPassword(), GetEnablePassword(), Main.timeoutMS);
                if (islogged)
                {
                    Main.log("Logged in");
                    // With config true, the command runs inside 'conf t', and an exit is sent
                    // after the reply.
                    if (config)
                    {
                        //Switch to configuration mode
                        tc.WriteLine("conf t");
                        Main.log("Switch to configuration mode");
                    }

                    //Only one command at the time
                    tc.WriteLine(cmd);
                    Main.log("Sent cmd: " + cmd);
                    int count = 0;
                    // Up to six MyRead(2000) calls are appended together, stopping once the text
                    // ends with the '#' prompt. count goes from 0 to 5 before the test fails.
                    while (!response.Trim().EndsWith("#") && !(count > 5))
                    {
                        response = response + tc.MyRead(2000);
                        count++;
                    }
                    if (config)
                    {
                        tc.WriteLine("exit");
                        Main.log("Exit to configuration mode");
                    }
                }
                else
                {
                    MessageBox.Show("Switch authentication failed ("+ GetName() + ")");
                    Main.log("Loggin fail");
                    tc.CloseConnection();
                    // A failed login or connection returns "0", not null, and shows a message
                    // naming the switch.
                    return "0";

                }
            }
            else
            {
                MessageBox.Show("Switch connection failed (" + GetName() + ")"); // or not exists
                Main.log("Connection fail");
                tc.CloseConnection();
                return "0";
            }
            tc.CloseConnection();
            Main.log("GOT: " + response);
            // Returns everything read after the command, including any echo and the final prompt.
            return response;
            
        }

        /// <summary>
        /// Class that serialize the switch object to XML file, so it is usable by all program forms
        /// </summary>
        public void SwitchObjToXML()
        {
            XmlDocument doc = new XmlDocument();
            // The shared stream is rewound so the whole document is loaded again from the start.
            Main.fs.Position = 0;
            doc.Load(Main.fs);

            // Site and switch names are escaped through Main.XPathLiteral, so quotes in names do
            // not break the query. node is this switch's existing element, or null.
            XmlNode node = doc.SelectSingleNode("descendant::Site[@Name=" + Main.XPathLiteral(GetSite()) + "]/Switches/Switch[@Name=" + Main.XPathLiteral(GetName()) + "]");
            // The Switches container of this site, where a new switch element is appended when
            // none exists yet.
            XmlNode site = doc.SelectSingleNode("descendant::Site[@Name=" + Main.XPathLiteral(GetSite()) + "]/Switches");

            // A new element is always built from scratch, so elements from the previous version of
            // this node do not carry over.
            XmlElement sw = doc.CreateElement("Switch");
            sw.SetAttribute("Name", GetName());


            XmlElement ip = doc.CreateElement("IP");
            ip.InnerText = GetIP();
            sw.AppendChild(ip);

            XmlElement username = doc.CreateElement("Username");
            username.InnerText = GetUsername();
            sw.AppendChild(username);

            XmlElement password = doc.CreateElement("Password");
            password.InnerText = GetPassword();
            sw.AppendChild(password);

            XmlElement enable_password = doc.CreateElement("EnablePassword");
            enable_password.InnerText = GetEnablePassword();
            sw.AppendChild(enable_password);

            XmlElement connType = doc.CreateElement("ConnType");
            connType.InnerText = GetConnType();
            sw.AppendChild(connType);

            XmlElement lastrefresh = doc.CreateElement("LastRefresh");
            // Written with double.ToString, so the text follows the current culture's number
            // format.
            lastrefresh.InnerText = GetLastRefresh().ToString();
            sw.AppendChild(lastrefresh);

            XmlElement version = doc.CreateElement("Version");
            version.InnerText = GetVersion();
            sw.AppendChild(version);

            XmlElement model = doc.CreateElement("Model");
            model.InnerText = GetModel();
            sw.AppendChild(model);

            XmlElement serial = doc.CreateElement("Serial");
            serial.InnerText = GetSerial();
            sw.AppendChild(serial);

            XmlElement vtpmode = doc.CreateElement("VTPMode");
            vtpmode.InnerText = GetVTPMode();
            sw.AppendChild(vtpmode);

            XmlElement vtpdomain = doc.CreateElement("VTPDomain");
            vtpdomain.InnerText = GetVTPDomain();
            sw.AppendChild(vtpdomain);

            XmlElement vtppassword = doc.CreateElement("VTPPassword");
            vtppassword.InnerText = GetVTPPassword();
            sw.AppendChild(vtppassword);

            XmlElement stpmode = doc.CreateElement("STPMode");
            stpmode.InnerText = GetSTPMode();
            sw.AppendChild(stpmode);

            XmlElement stpportfastdefault = doc.CreateElement("STPPortFastDefault");
            stpportfastdefault.InnerText = GetSTPPortFastDefault().ToString();
            sw.AppendChild(stpportfastdefault);

            XmlElement stpportfastbpduguard = doc.CreateElement("STPPortFastBpduguard");
            stpportfastbpduguard.InnerText = GetSTPPortFastBpduguard().ToString();
            sw.AppendChild(stpportfastbpduguard);

            XmlElement stpportfastbpdufilter = doc.CreateElement("STPPortFastBpdufilter");
            stpportfastbpdufilter.InnerText = GetSTPPortFastBpdufilter().ToString();
            sw.AppendChild(stpportfastbpdufilter);

            XmlElement iprouting = doc.CreateElement("IPRouting");
            iprouting.InnerText = GetIPRouting().ToString();
            sw.AppendChild(iprouting);

            XmlElement layer3 = doc.CreateElement("Layer3");
            layer3.InnerText = GetLayer3();
            sw.AppendChild(layer3);

            XmlElement defaultgatway = doc.CreateElement("DefaultGateway");
            defaultgatway.InnerText = GetDefaultGateway();
            sw.AppendChild(defaultgatway);

            XmlElement iproute_redirects = doc.CreateElement("IPRouteRedirects");
            iproute_redirects.InnerText = getIPRouteRedirects().ToString();
            sw.AppendChild(iproute_redirects);

            XmlElement dot1xAuthControl = doc.CreateElement("dot1xAuthControl");
            dot1xAuthControl.InnerText = getDot1xAuthControl().ToString();
            sw.AppendChild(dot1xAuthControl);

            XmlElement dot1xRadius = doc.CreateElement("dot1xRadius");
            dot1xRadius.InnerText = getDot1xRadius().ToString();
            sw.AppendChild(dot1xRadius);

            XmlElement radius1IP = doc.CreateElement("Radius1IP");
            radius1IP.InnerText = getRadius1IP();
            sw.AppendChild(radius1IP);

            XmlElement radius2IP = doc.CreateElement("Radius2IP");
            radius2IP.InnerText = getRadius2IP();
            sw.AppendChild(radius2IP);

            XmlElement radius1Ports = doc.CreateElement("Radius1Ports");
            radius1Ports.InnerText = getRadius1Ports();
            sw.AppendChild(radius1Ports);

            XmlElement radius2Ports = doc.CreateElement("Radius2Ports");
            radius2Ports.InnerText = getRadius2Ports();
            sw.AppendChild(radius2Ports);

            XmlElement radius1Secret = doc.CreateElement("Radius1Secret");
            radius1Secret.InnerText = getRadius1Secret();
            sw.AppendChild(radius1Secret);

            XmlElement radius2Secret = doc.CreateElement("Radius2Secret");
            radius2Secret.InnerText = getRadius2Secret();
            sw.AppendChild(radius2Secret);

            XmlElement aaaNewMode = doc.CreateElement("AAANewModel");
            aaaNewMode.InnerText = getAAAnewModel().ToString();
            sw.AppendChild(aaaNewMode);

            XmlElement energyWiseEnabled = doc.CreateElement("EnergyWiseEnabled");
            energyWiseEnabled.InnerText = getEnergyWise().ToString();
            sw.AppendChild(energyWiseEnabled);

            XmlElement energyWiseDomain = doc.CreateElement("EnergyWiseDomain");
            energyWiseDomain.InnerText = getEnergyWiseDomain();
            sw.AppendChild(energyWiseDomain);

            XmlElement wattCon = doc.CreateElement("WattConsumed");
            wattCon.InnerText = getWattConsumed();
            sw.AppendChild(wattCon);

            XmlElement totalWattCons = doc.CreateElement("TotalWattConsumed");
            totalWattCons.InnerText = getTotalWattConsumed();
            sw.AppendChild(totalWattCons);

            XmlElement snmpcommunity = doc.CreateElement("SNMPCommunity");
            snmpcommunity.InnerText = getsnmpCommunity();
            sw.AppendChild(snmpcommunity);

            XmlElement snmpwrite = doc.CreateElement("SNMPWriteable");
            snmpwrite.InnerText = getsnmpWriteable().ToString();
            sw.AppendChild(snmpwrite);

            //ERR DISABLE
            XmlElement errdisconfig = doc.CreateElement("ErrDisableConfig");
            //RecoveryInterval
            XmlElement recinterval = doc.CreateElement("RecoveryInterval");
            // The recovery interval is an attribute of its own element; the entries follow it
            // inside ErrDisableConfig.
            recinterval.SetAttribute("Value", GetRecoveryInterval());
            errdisconfig.AppendChild(recinterval);
            foreach (var pair in dictionaryErrDisDet)
            {
                XmlElement errdisentry = doc.CreateElement("Entry");
                errdisentry.SetAttribute("Name", pair.Key);
                // Every detect key was added to the readable-name map at the same time, so Single
                // finds exactly one match.
                errdisentry.SetAttribute("FullName", dictionaryErrDisFunc.Single(x => x.Key == pair.Key).Value);
                errdisentry.SetAttribute("Detect", pair.Value);
                try
                {
                    // A cause missing from the recovery map makes Single throw, and the catch
                    // writes "Disabled" in its place.
                    errdisentry.SetAttribute("Recovery", dictionaryErrDisRec.Single(x => x.Key == pair.Key).Value);
                }
                catch
                {
                    errdisentry.SetAttribute("Recovery", "Disabled");
                }
                errdisconfig.AppendChild(errdisentry);
            }
            sw.AppendChild(errdisconfig);

            /* TIMERANGES */
            XmlElement trs = doc.CreateElement("TimeRanges");
            foreach (TimeRange tr in TimeRange)
            {
                XmlElement timer = doc.CreateElement("TimeRange");
                timer.SetAttribute("Name", tr.getName());
                string cfgString = "";
                // Only type 1 ranges get a Periodic element. Days are joined with no separator,
                // e.g. "MondayFriday 08:00 to 17:00".
                if (tr.getType() == 1)
                {
                    foreach (String day in TimeRangeDays)
                        if (tr.getDays(day))
                            cfgString += day;
                    cfgString += " " + tr.getStartTime() +
                                 " to " + tr.getEndTime();
                    XmlElement timerange = doc.CreateElement("Periodic");
                    timerange.InnerText = cfgString;
                    timer.AppendChild(timerange);

                }
                trs.AppendChild(timer);
            }

            sw.AppendChild(trs);

            /* VLANS */
            XmlElement vlans = doc.CreateElement("VLANs");
            foreach (VLAN tmp in VLANs)
            {
                //----VLAN-----
                XmlElement vlan = doc.CreateElement("VLAN");
                vlan.SetAttribute("ID", tmp.getVLANId());

                XmlElement vlanname = doc.CreateElement("Name");
                vlanname.InnerText = tmp.getVLANName();
                vlan.AppendChild(vlanname);

                XmlElement vlanipmode = doc.CreateElement("IPMode");
                vlanipmode.InnerText = tmp.getVLANIPMode();
                vlan.AppendChild(vlanipmode);

                XmlElement vlanip = doc.CreateElement("IP");
                vlanip.InnerText = tmp.getVLANIP();
                vlan.AppendChild(vlanip);

                XmlElement vlanmask = doc.CreateElement("Netmask");
                vlanmask.InnerText = tmp.getVLANMask();
                vlan.AppendChild(vlanmask);

                XmlElement vlaniphelper1 = doc.CreateElement("IPHelper");
                // Helper slots 0 and 2 are written because those are the two slots the refresh
                // parsers fill.
                vlaniphelper1.InnerText = tmp.getVLANIPHelper(0);
                vlan.AppendChild(vlaniphelper1);

                XmlElement vlaniphelper2 = doc.CreateElement("IPHelper2");
                vlaniphelper2.InnerText = tmp.getVLANIPHelper(2);
                vlan.AppendChild(vlaniphelper2);

                XmlElement dhcpsnooping = doc.CreateElement("DHCPSnooping");
                dhcpsnooping.InnerText = tmp.getVLANDHCPSnooping().ToString();
                vlan.AppendChild(dhcpsnooping);

                XmlElement arpinspection = doc.CreateElement("ARPInspection");
                arpinspection.InnerText = tmp.getVLANARPInspection().ToString();
                vlan.AppendChild(arpinspection);

                XmlElement stppriority = doc.CreateElement("STPPriority");
                stppriority.InnerText = tmp.getSTPPriority();
                vlan.AppendChild(stppriority);

                vlans.AppendChild(vlan);
                //----END VLAN----
            }
            sw.AppendChild(vlans);

            /* CDPENTRIES */
            XmlElement cdpentries = doc.CreateElement("CDPEntries");
            foreach (CDP tmp in CDP)
            {
                //----CDP-----
                XmlElement cdp = doc.CreateElement("CDP");
                cdp.SetAttribute("ID", tmp.getDeviceID());

                XmlElement deviceip = doc.CreateElement("DeviceIP");
                deviceip.InnerText = tmp.getDeviceIP();
                cdp.AppendChild(deviceip);

                XmlElement deviceplatform = doc.CreateElement("DevicePlatform");
                deviceplatform.InnerText = tmp.getDevicePlatform();
                cdp.AppendChild(deviceplatform);

                XmlElement devicecap = doc.CreateElement("DeviceCap");
                devicecap.InnerText = tmp.getDeviceCap();
                cdp.AppendChild(devicecap);

                XmlElement deviceportid = doc.CreateElement("DevicePortId");
                deviceportid.InnerText = tmp.getDevicePortId();
                cdp.AppendChild(deviceportid);

                XmlElement deviceif = doc.CreateElement("DeviceIf");
                deviceif.InnerText = tmp.getDeviceIf();
                cdp.AppendChild(deviceif);

                XmlElement deviceew = doc.CreateElement("DeviceEW");
                deviceew.InnerText = tmp.getDeviceEW();
                cdp.AppendChild(deviceew);

                cdpentries.AppendChild(cdp);
                //----END CDP----
            }
            sw.AppendChild(cdpentries);

            /* EnergyWise */
            XmlElement energywise = doc.CreateElement("EnergyWiseEntries");
            foreach (EnergyWise tmp in EnergyWise)
            {
                //----EW-----
                XmlElement ew = doc.CreateElement("EnergyWise");

                XmlElement ewif = doc.CreateElement("Interface");
                ewif.InnerText = tmp.getInterface();
                ew.AppendChild(ewif);

                XmlElement ewwattused = doc.CreateElement("WattUsed");
                ewwattused.InnerText = tmp.getWattUsed();
                ew.AppendChild(ewwattused);

                XmlElement ewlevel = doc.CreateElement("Level");
                ewlevel.InnerText = tmp.getLevel();
                ew.AppendChild(ewlevel);

                XmlElement ewlevels = doc.CreateElement("Levels");
                // Levels are joined with commas, and an absent list is written as an empty string.
                if(tmp.getLevels() != null)
                    ewlevels.InnerText = String.Join(",",tmp.getLevels().ToArray());
                else
                    ewlevels.InnerText = "";
                ew.AppendChild(ewlevels);

                XmlElement ewid = doc.CreateElement("DeviceID");
                ewid.InnerText = tmp.getDeviceID();
                ew.AppendChild(ewid);

                XmlElement ewname = doc.CreateElement("Name");
                ewname.InnerText = tmp.getName();
                ew.AppendChild(ewname);

                energywise.AppendChild(ew);
                //----END EW----
            }
            sw.AppendChild(energywise);

            /* INTERFACES */
            XmlElement interfaces = doc.CreateElement("Interfaces");
            foreach (Interface tmpInterface in this.interfaces)
            {
                //----Interface-----                
                XmlElement iface = doc.CreateElement("Interface");
                iface.SetAttribute("Name", tmpInterface.getName());
                iface.SetAttribute("DisplayName", tmpInterface.getDisplayName());

                // The type comes from dictionaryIfRange: a display name found there gives "Range"
                // plus the member list, and any other name gives "Normal".
                XmlElement iftype = doc.CreateElement("IfType");
                //Is a range
                if (dictionaryIfRange.ContainsKey(tmpInterface.getDisplayName()))
                {
                    //Type
                    iftype.InnerText = "Range";
                    iface.AppendChild(iftype);
                    //RangeList
                    XmlElement iftypelist = doc.CreateElement("IfRangeList");
                    // Each member is followed by a comma, so "Fa0/1" and "Fa0/2" give
                    // "Fa0/1,Fa0/2,".
                    foreach (String ifli in dictionaryIfRange.Single(x => x.Key == tmpInterface.getDisplayName()).Value)
                        iftypelist.InnerText = iftypelist.InnerText + ifli + ",";
                    iface.AppendChild(iftypelist);
                }
                else // Is not
                {
                    //Type
                    iftype.InnerText = "Normal";
                    iface.AppendChild(iftype);
                }

                XmlElement linkstatus = doc.CreateElement("LinkStatus");
                linkstatus.InnerText = tmpInterface.getLinkStatus().ToString();
                iface.AppendChild(linkstatus);

                XmlElement ifstatus = doc.CreateElement("IfStatus");
                ifstatus.InnerText = tmpInterface.getIfStatus().ToString();
                iface.AppendChild(ifstatus);

                XmlElement ifmode = doc.CreateElement("IfMode");
                ifmode.InnerText = tmpInterface.getIfMode();
                iface.AppendChild(ifmode);

                XmlElement ifaccessvlan = doc.CreateElement("IfAccessVLAN");
                ifaccessvlan.InnerText = tmpInterface.getIfAccessVLAN();
                iface.AppendChild(ifaccessvlan);

                XmlElement ifvoicevlan = doc.CreateElement("IfVoiceVLAN");
                ifvoicevlan.InnerText = tmpInterface.getIfVoiceVLAN();
                iface.AppendChild(ifvoicevlan);

                XmlElement ifdescription = doc.CreateElement("Description");
                ifdescription.InnerText = tmpInterface.getIfDescription();
                iface.AppendChild(ifdescription);

                XmlElement ifvlanallowed = doc.CreateElement("VLANAllowed");
                ifvlanallowed.InnerText = tmpInterface.getVLANAllowed();
                iface.AppendChild(ifvlanallowed);

                XmlElement iftrusted = doc.CreateElement("Trusted");
                iftrusted.InnerText = tmpInterface.getIfTrusted().ToString();
                iface.AppendChild(iftrusted);

                XmlElement ifchannelgroupid = doc.CreateElement("ChannelGroupId");
                ifchannelgroupid.InnerText = tmpInterface.getChannelGroupID();
                iface.AppendChild(ifchannelgroupid);

                XmlElement ifchannelgroupmode = doc.CreateElement("ChannelGroupMode");
                ifchannelgroupmode.InnerText = tmpInterface.getChannelGroupMode();
                iface.AppendChild(ifchannelgroupmode);

                XmlElement ifsecuremac = doc.CreateElement("SecureMAC");
                ifsecuremac.InnerText = tmpInterface.getSecureMAC();
                iface.AppendChild(ifsecuremac);

                XmlElement ifErrDisCause = doc.CreateElement("ErrDisCause");
                ifErrDisCause.InnerText = tmpInterface.getErrDisCause();
                iface.AppendChild(ifErrDisCause);

                XmlElement ifdot1x = doc.CreateElement("Auth8021x");
                ifdot1x.InnerText = tmpInterface.getDot1x().ToString();
                iface.AppendChild(ifdot1x);

                XmlElement ifmab = doc.CreateElement("MAB");
                ifmab.InnerText = tmpInterface.getMab().ToString();
                iface.AppendChild(ifmab);

                XmlElement ifnolinktrap = doc.CreateElement("NoLinkTrap");
                ifnolinktrap.InnerText = tmpInterface.getnoLinkTrap().ToString();
                iface.AppendChild(ifnolinktrap);

                XmlElement ifdisablepoe = doc.CreateElement("disablePOE");
                ifdisablepoe.InnerText = tmpInterface.getdisablePOE().ToString();
                iface.AppendChild(ifdisablepoe);

                XmlElement ifdisableew = doc.CreateElement("disableEW");
                ifdisableew.InnerText = tmpInterface.getdisableEW().ToString();
                iface.AppendChild(ifdisableew);

                XmlElement ifewname = doc.CreateElement("EWName");
                ifewname.InnerText = tmpInterface.getEWName();
                iface.AppendChild(ifewname);

                XmlElement ifewwords = doc.CreateElement("EWKeywords");
                ifewwords.InnerText = tmpInterface.getEWKeywords();
                iface.AppendChild(ifewwords);

                XmlElement ifewlevel = doc.CreateElement("EWLevel");
                ifewlevel.InnerText = tmpInterface.getIfEWLevel();
                iface.AppendChild(ifewlevel);

                XmlElement ifewlevelTR = doc.CreateElement("EWLevelTR");
                ifewlevelTR.InnerText = tmpInterface.getIfEWLevelTR();
                iface.AppendChild(ifewlevelTR);

                XmlElement ifewlevel2 = doc.CreateElement("EWLevel2");
                ifewlevel2.InnerText = tmpInterface.getIfEWLevel2();
                iface.AppendChild(ifewlevel2);

                XmlElement ifewlevelTR2 = doc.CreateElement("EWLevelTR2");
                ifewlevelTR2.InnerText = tmpInterface.getIfEWLevelTR2();
                iface.AppendChild(ifewlevelTR2);

                XmlElement ifewlevel3 = doc.CreateElement("EWLevel3");
                ifewlevel3.InnerText = tmpInterface.getIfEWLevel3();
                iface.AppendChild(ifewlevel3);

                XmlElement ifewlevelTR3 = doc.CreateElement("EWLevelTR3");
                ifewlevelTR3.InnerText = tmpInterface.getIfEWLevelTR3();
                iface.AppendChild(ifewlevelTR3);

                XmlElement authmode = doc.CreateElement("AuthHostMode");
                authmode.InnerText = tmpInterface.getHostMode();
                iface.AppendChild(authmode);

                XmlElement authorder = doc.CreateElement("AuthOrder");
                authorder.InnerText = tmpInterface.getAuthOrder();
                iface.AppendChild(authorder);

                XmlElement dot1xpae = doc.CreateElement("Dot1xPae");
                dot1xpae.InnerText = tmpInterface.getDot1xPae();
                iface.AppendChild(dot1xpae);

                XmlElement dot1xguestvlan = doc.CreateElement("Dot1xGuestVLAN");
                dot1xguestvlan.InnerText = tmpInterface.getdot1xguestvlan();
                iface.AppendChild(dot1xguestvlan);

                XmlElement ifsource = doc.CreateElement("SourceSession");
                ifsource.InnerText = tmpInterface.getSourceSession();
                iface.AppendChild(ifsource);

                XmlElement ifdest = doc.CreateElement("DestSession");
                ifdest.InnerText = tmpInterface.getDestSession();
                iface.AppendChild(ifdest);

                interfaces.AppendChild(iface);
                //----END Interfaces----
            }
            sw.AppendChild(interfaces);

            // The new element is appended for a new switch or replaces the old one, so each site
            // holds one node per switch name.
            if (node == null)
            {
                site.AppendChild(sw);
            }
            else
            {
                // ReplaceChild puts the new element at the position of the old one.
                node.ParentNode.ReplaceChild(sw, node);
            }
            //Override PRILEDOR.xml
            Main.fs.Close();
            // The file is reopened with Truncate so that the saved document fully replaces the old
            // content. The new stream stays in Main.fs for the next load.
            Main.fs = new FileStream(Main.path + "/PRILEDOR.xml", FileMode.Truncate, FileAccess.ReadWrite, FileShare.ReadWrite);
            doc.Save(Main.fs);
        }

    }
}
