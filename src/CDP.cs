namespace PRILEDOR
{
    /// <summary>
    /// One CDP neighbour, as read from "show cdp nei det" or from the XML. Every field starts as
    /// "" so callers can test and index it without a null check.
    /// </summary>
    public class CDP
    {
        private string deviceID;
        private string deviceIP = "";
        private string devicePlatform = "";
        private string deviceCap = "";
        private string devicePortId = "";
        private string deviceIf = "";
        private string deviceEW = "";

        public CDP(string id)
        {
            deviceID = id;
        }

        public string getDeviceID() { return deviceID; }
        public void setDeviceIP(string value) { deviceIP = value; }
        public string getDeviceIP() { return deviceIP; }
        public void setDevicePlatform(string value) { devicePlatform = value; }
        public string getDevicePlatform() { return devicePlatform; }
        public void setDeviceCap(string value) { deviceCap = value; }
        public string getDeviceCap() { return deviceCap; }
        public void setDevicePortId(string value) { devicePortId = value; }
        public string getDevicePortId() { return devicePortId; }
        public void setDeviceIf(string value) { deviceIf = value; }
        public string getDeviceIf() { return deviceIf; }
        // The matching EnergyWise neighbour, "ip:port".
        public void setDeviceEW(string value) { deviceEW = value; }
        public string getDeviceEW() { return deviceEW; }
    }
}
