using System.Collections;

namespace PRILEDOR
{
    /// <summary>
    /// One EnergyWise child device. Strings start as ""; the levels stay null until set, else they
    /// hold the wattage of each level 0..10.
    /// </summary>
    public class EnergyWise
    {
        private string deviceID;
        private string name = "";
        private string ifName = "";
        private string wattUsed = "";
        private string level = "";
        private ArrayList levels;

        public EnergyWise(string id)
        {
            deviceID = id;
        }

        public string getDeviceID() { return deviceID; }
        public void setName(string value) { name = value; }
        public string getName() { return name; }
        public void setInterface(string value) { ifName = value; }
        public string getInterface() { return ifName; }
        public void setWattUsed(string value) { wattUsed = value; }
        public string getWattUsed() { return wattUsed; }
        public void setLevel(string value) { level = value; }
        public string getLevel() { return level; }
        public void setLevels(ArrayList value) { levels = value; }
        public ArrayList getLevels() { return levels; }
    }
}
