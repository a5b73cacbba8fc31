using System;
using System.IO;
using System.Management;
using System.Security.Cryptography;
using System.Text;

namespace POS.CLASS
{
    /// <summary>
    /// Hardware ids used to build the enrolment number. They come from WMI; where WMI is absent
    /// (Mono on Linux) they come from /etc/machine-id, or from the machine name when that file is
    /// missing, so the ids stay the same from run to run on one machine.
    /// </summary>
    public static class HardwareInfo
    {
        public static string GetProcessorId()
        {
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT ProcessorId FROM Win32_Processor");
                foreach (ManagementObject mo in searcher.Get())
                {
                    if (mo["ProcessorId"] != null)
                        return mo["ProcessorId"].ToString().Trim();
                }
            }
            catch (Exception)
            {
            }
            return MachineKey().Substring(0, 16);
        }

        public static string GetHDDSerialNo()
        {
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT SerialNumber FROM Win32_DiskDrive");
                foreach (ManagementObject mo in searcher.Get())
                {
                    if (mo["SerialNumber"] != null)
                        return mo["SerialNumber"].ToString().Trim();
                }
            }
            catch (Exception)
            {
            }
            return MachineKey().Substring(16);
        }

        // 32 hex digits that stay the same on this machine.
        private static string MachineKey()
        {
            try
            {
                string id = File.ReadAllText("/etc/machine-id").Trim();
                if (id.Length >= 32)
                    return id.Substring(0, 32).ToUpper();
            }
            catch (Exception)
            {
            }
            using (MD5 md5 = MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName))).Replace("-", "");
            }
        }
    }
}
