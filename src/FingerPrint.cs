using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace PRILEDOR
{
    /// <summary>
    /// A stable identifier of this machine: a hash of its name, processor count and network
    /// adapters' addresses. It never throws, since its callers would take an exception for a
    /// Linux install.
    /// </summary>
    public class FingerPrint
    {
        private string fingerPrint;

        public FingerPrint()
        {
            try
            {
                string machine = Environment.MachineName + "|" + Environment.ProcessorCount;
                try
                {
                    machine += "|" + String.Join(",", NetworkInterface.GetAllNetworkInterfaces()
                        .Select(n => n.GetPhysicalAddress().ToString()).Where(m => m != "").OrderBy(m => m));
                }
                catch
                {
                    // No adapter list on this system: the name and processor count stand alone.
                }
                using (MD5 md5 = MD5.Create())
                {
                    byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(machine));
                    fingerPrint = String.Join("-", Enumerable.Range(0, 4).Select(i => BitConverter.ToString(hash, i * 4, 4).Replace("-", "")));
                }
            }
            catch
            {
                // No machine name, or no MD5 (a Windows that enforces FIPS): an identifier that is
                // never the callers' "Linux".
                fingerPrint = "Unknown";
            }
        }

        public string Value()
        {
            return fingerPrint;
        }
    }
}
