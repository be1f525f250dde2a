/*
 * Holds the settings of one VLAN as plain fields, each written by a set method and read back by
 * its matching get method, with no checks on any value. The constructor fills only the id, so
 * every other string reads as null and both flags read as false until set.
 */
using DifferenceEngine;

namespace PRILEDOR
{
    public class VLAN : Switch
    {
        //------------
        // VLAN ATTRIBUTES
        //------------
        string VLANid;
        string VLANname;
        /// <summary>
        /// Second helper address, reached only through a nonzero index in setVLANIPHelper and
        /// getVLANIPHelper.
        /// </summary>
        string VLANIPHelper;
        string VLANIPHelper2;
        string VLANMask;
        string VLANIPMode;
        string VLANIP;
        bool VLANDHCPSnooping;
        bool VLANARPInspection;
        string STPPriority;
        //---------------
        // SETTERS
        //---------------
        public VLAN(string value)
        {
            setVLANId(value);
        }
        public void setVLANId(string value)
        {
            VLANid = value;
        }
        public void setVLANName(string value) 
        {
            VLANname = value;
        }
        public void setVLANIP(string value)
        {
            VLANIP = value;
        }
        public void setVLANMask(string value)
        {
            VLANMask = value;
        }
        public void setVLANIPMode(string value)
        {
            VLANIPMode = value;
        }
        public void setVLANIPHelper(string value, int index = 0)
        {
            // Zero selects the first helper and any other index, such as 1, 2 or -1, selects the
            // second. Only two helpers fit, so a third write overwrites the second.
            if (index == 0)
                VLANIPHelper = value;
            else
                VLANIPHelper2 = value;
        }
        public void setVLANDHCPSnooping(bool value)
        {
            VLANDHCPSnooping = value;
        }
        public void setVLANARPInspection(bool value)
        {
            VLANARPInspection = value;
        }
        /// <summary>
        /// Priority is kept as text with no range or format check.
        /// </summary>
        public void setSTPPriority(string value)
        {
            STPPriority = value;
        }
        //------------------
        // GETTERS
        //------------------
        public string getVLANId()
        {
            return VLANid;
        }
        public string getVLANName()
        {
            return VLANname;
        }
        public string getVLANIP()
        {
            return VLANIP;
        }
        public string getVLANMask()
        {
            return VLANMask;
        }
        public string getVLANIPMode()
        {
            return VLANIPMode;
        }
        public string getVLANIPHelper(int index = 0)
        {
            // Same rule as the setter, so getVLANIPHelper(5) returns what setVLANIPHelper(x, 1)
            // stored.
            if (index == 0)
                return VLANIPHelper;
            else
                return VLANIPHelper2;
        }
        public bool getVLANDHCPSnooping()
        {
            return VLANDHCPSnooping;
        }
        public bool getVLANARPInspection()
        {
            return VLANARPInspection;
        }
        public string getSTPPriority()
        {
            return STPPriority;
        }
    }
}
