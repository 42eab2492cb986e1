using System;
using System.IO;
using System.Management;

namespace ElviRel.CLASS
{
    /// <summary>
    /// The processor id and the disk serial number, asked of WMI. Where WMI does not answer (Mono
    /// throws), the machine's own id stands in, long enough for the callers' Substring.
    /// </summary>
    public static class HardwareInfo
    {
        public static string GetProcessorId()
        {
            return Query("select ProcessorId from Win32_Processor", "ProcessorId");
        }

        public static string GetHDDSerialNo()
        {
            return Query("select SerialNumber from Win32_PhysicalMedia", "SerialNumber");
        }

        private static string Query(string wql, string property)
        {
            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(wql))
                {
                    foreach (ManagementObject item in searcher.Get())
                    {
                        if (item[property] != null)
                            return item[property].ToString().Trim();
                    }
                }
            }
            catch (Exception)
            {
            }
            string id = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : "";
            return (id + Environment.MachineName).ToUpper().PadRight(16, '0');
        }
    }
}
