/*
 * Stores one switch port's state in private fields read and written through paired get and set
 * methods, so callers fill an instance after construction and read it back later. The constructor
 * records only the port name, and every other field keeps its initial value until its setter runs.
 * Only two methods change data on the way through: getDisplayName falls back to the name, and
 * setIfMode lowercases its input. The public macs list is the one member callers can edit
 * directly.
 */
using System;
using System.Collections.Generic;

namespace PRILEDOR
{
    /// <summary>
    /// Holds the settings read or edited for one switch port. Most fields stay null until their
    /// setters run, except errdisCause and the EW name, keywords and time-ranges, which start as
    /// empty strings, and macs, which starts as an empty list.
    /// </summary>
    public class Interface : Switch
    {

        /// <summary>
        /// Set by the constructor and replaceable through setIfName; getDisplayName falls back to
        /// it whenever displayName is null.
        /// </summary>
        private string name;
        /// <summary>
        /// Optional override for the shown name; it stays null until setIfDisplayName runs.
        /// </summary>
        private string displayName;
        /// <summary>
        /// Both this flag and linkStatus read false until their setters run, so an untouched port
        /// is indistinguishable from one explicitly set to false.
        /// </summary>
        private bool status;
        private bool linkStatus;
        /// <summary>
        /// Holds lowercase text whenever it was written through setIfMode, so comparisons against
        /// it should use lowercase values.
        /// </summary>
        private string ifMode;
        private string AccessVLAN;
        private string VoiceVLAN;
        private string description;
        private string VLANAllowed;
        private string channelGroupId;
        private string channelGroupMode;
        private bool trusted;
        private string secureMAC;
        private bool auth8021x;
        private string hostmode;
        private string authorder;
        private bool mab;
        private string dot1xpae;
        private bool noLinkTrap;
        private bool disablePOE;
        private string dot1xguestvlan;
        private string ifType;

        // EW
        private string EWKeywords = "";
        private string EWName = "";

        private bool EWDisabled;
        /// <summary>
        /// The three levels start null while their time-range partners start as empty strings, so
        /// on an untouched port getIfEWLevel returns null but getIfEWLevelTR returns "", and a
        /// check written for one will not match the other.
        /// </summary>
        private string EWLevel;
        private string EWLevel2;
        private string EWLevel3;
        private string EWLevelTR = "";
        private string EWLevelTR2 = "";
        private string EWLevelTR3 = "";
        private string sourceSession;
        private string destSession;
        private string errdisCause = "";

        /// <summary>
        /// Public and mutable, so any caller holding the instance can add or remove entries
        /// directly. It starts empty and becomes null only if reassigned.
        /// </summary>
        public List<string> macs = new List<string>();

        /// <summary>
        /// Sets only the name; all other settings must be applied through their setters afterwards.
        /// </summary>
        public Interface(string value)
        {
            setIfName(value);
        }

        public string getName()
        {
            return name;
        }

        /// <summary>
        /// With displayName null and name "Gi1/0/1" this returns "Gi1/0/1", and after
        /// setIfDisplayName("Uplink") it returns "Uplink". An empty string is not null, so setting
        /// "" makes this return "" rather than the name.
        /// </summary>
        public string getDisplayName()
        {
            if (displayName != null)
                return displayName;
            else
                return name;
        }

        public bool getIfStatus()
        {

            return status;
        }

        public string getIfType()
        {
            return ifType;
        }

        public bool getLinkStatus()
        {
            return linkStatus;
        }
        public string getIfMode()
        {
            return ifMode;
        }

        public string getIfAccessVLAN()
        {
            return AccessVLAN;
        }

        public string getIfVoiceVLAN()
        {
            return VoiceVLAN;
        }

        public string getVLANAllowed()
        {
            return VLANAllowed;
        }

        public string getIfDescription()
        {
            return description;
        }

        public bool getIfTrusted()
        {
            return trusted;
        }

        public string getChannelGroupMode()
        {
            return channelGroupMode;
        }

        public string getChannelGroupID()
        {
            return channelGroupId;
        }

        public string getSecureMAC()
        {
            return secureMAC;
        }

        /// <summary>
        /// Returns "" rather than null until setErrDisCause runs, because of the field initializer.
        /// </summary>
        public string getErrDisCause()
        {
            return errdisCause;
        }

        public void setErrDisCause(string cause)
        {
            errdisCause = cause;
        }

        public string getHostMode()
        {
            return hostmode;
        }

        public void setHostMode(string mode)
        {
            hostmode = mode;
        }

        public string getAuthOrder()
        {
            return authorder;
        }

        public void setAuthOrder(string order)
        {
            authorder = order;
        }

        public string getSourceSession()
        {
            return sourceSession;
        }

        public void setSourceSession(string session)
        {
            sourceSession = session;
        }


        public string getDestSession()
        {
            return destSession;
        }

        public void setDestSession(string session)
        {
            destSession = session;
        }

        public string getDot1xPae()
        {
            return dot1xpae;
        }

        public void setDot1xPae(string mode)
        {
            dot1xpae = mode;
        }

        public bool getDot1x()
        {
            return auth8021x;
        }

        public void setDot1x(bool state)
        {
            auth8021x = state;
        }


        public bool getnoLinkTrap()
        {
            return noLinkTrap;
        }

        public void setnoLinkTrap(bool state)
        {
            noLinkTrap = state;
        }

        public bool getdisablePOE()
        {
            return disablePOE;
        }

        public void setdisablePOE(bool state)
        {
            disablePOE = state;
        }

        public bool getdisableEW()
        {
            return EWDisabled;
        }

        public void setdisableEW(bool state)
        {
            EWDisabled = state;
        }

        public string getEWKeywords()
        {
            return EWKeywords;
        }

        public void setEWKeywords(string keywords)
        {
            EWKeywords = keywords;
        }

        public string getEWName()
        {
            return EWName;
        }

        /// <summary>
        /// The parameter hides the field that holds the port name, but the assignment targets
        /// EWName, so the port name is left unchanged.
        /// </summary>
        public void setEWName(string name)
        {
            EWName = name;
        }

        public string getIfEWLevel()
        {
            return EWLevel;
        }

        public string getIfEWLevel2()
        {
            return EWLevel2;
        }

        public string getIfEWLevel3()
        {
            return EWLevel3;
        }

        /// <summary>
        /// Levels 1, 2 and 3 are independent slots, each with a matching time-range slot set
        /// through setIfEWLevelTR, setIfEWLevelTR2 and setIfEWLevelTR3. Setting one level does not
        /// touch the others or any time range.
        /// </summary>
        public void setIfEWLevel(string level)
        {
            EWLevel = level;

        }

        public void setIfEWLevel2(string level)
        {
            EWLevel2 = level;

        }

        public void setIfEWLevel3(string level)
        {
            EWLevel3 = level;

        }

        public void setIfEWLevelTR(string timerange)
        {
            EWLevelTR = timerange;
        }

        public void setIfEWLevelTR2(string timerange)
        {
            EWLevelTR2 = timerange;
        }

        public void setIfEWLevelTR3(string timerange)
        {
            EWLevelTR3 = timerange;
        }

        public string getIfEWLevelTR()
        {
            return EWLevelTR;
        }

        public string getIfEWLevelTR2()
        {
            return EWLevelTR2;
        }

        public string getIfEWLevelTR3()
        {
            return EWLevelTR3;
        }

        public bool getMab()
        {
            return mab;
        }

        public void setMab(bool state)
        {
            mab = state;
        }

        public void setIfName(string value)
        {
            name = value;
        }

        public void setIfDisplayName(string value)
        {
            displayName = value;
        }

        public void setIfStatus(bool value)
        {
            status = value;
        }

        public void setIfType(string value)
        {
            ifType = value;
        }

        public void setLinkStatus(bool value)
        {
            linkStatus = value;
        }
        /// <summary>
        /// ToLower uses the current culture, so "Trunk" is stored as "trunk". A null value throws
        /// NullReferenceException before the field is assigned, leaving the previous mode in place.
        /// </summary>
        public void setIfMode(string value)
        {
            ifMode = value.ToLower();
        }

        public void setIfAccessVLAN(string value)
        {
            AccessVLAN = value;
        }

        public void setIfVoiceVLAN(string value)
        {
            VoiceVLAN = value;
        }

        public void setIfDescription(string value)
        {
            description = value;

        }


        public void setIfVLANAllowed(string value)
        {
            VLANAllowed = value;
        }

        public void setIfTrusted(bool value)
        {
            trusted = value;
        }

        public void setChannelGroupId(string value)
        {
            channelGroupId = value;
        }

        public void setChannelGroupMode(string value)
        {
            channelGroupMode = value;
        }

        public void setSecureMAC(string value)
        {
            secureMAC = value;
        }

        /// <summary>
        /// The guest VLAN stays null until this runs, unlike errdisCause and the EW strings, which
        /// start empty.
        /// </summary>
        public void setdot1xguestvlan(string value)
        {
            dot1xguestvlan = value;
        }

        public string getdot1xguestvlan()
        {
            return dot1xguestvlan;
        }
    }

}
