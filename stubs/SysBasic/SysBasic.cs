// Stands in for SysBasic, the device library that asks Windows (WMI) for the disk, the BIOS and the
// network adapter. Mono has no WMI, so this reads what this machine offers: the disk model and BIOS
// serial from /sys where readable (else empty), and the MAC of the first network interface that has one.
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using PublicLic;

namespace SysBasic
{
    internal static class SysBasic
    {
        internal static PublicSys.DiskData GetHDDDetail()
        {
            PublicSys.DiskData disk = new PublicSys.DiskData();
            disk.Model = "";
            string[] disks = Directory.Exists("/sys/block") ? Directory.GetDirectories("/sys/block") : new string[0];
            foreach (string dir in disks.OrderBy(d => d))
            {
                string model = ReadSys(dir + "/device/model");
                if (model != "")
                {
                    disk.Model = model;
                    disk.Name = "/dev/" + Path.GetFileName(dir);
                    break;
                }
            }
            return disk;
        }

        internal static PublicSys.BIOSData GetBiosDetail()
        {
            PublicSys.BIOSData bios = new PublicSys.BIOSData();
            bios.SerialNumber = ReadSys("/sys/class/dmi/id/product_serial");
            return bios;
        }

        internal static PublicSys.NetworkAdapterData GetNetworkAdapterDetail()
        {
            PublicSys.NetworkAdapterData adapter = new PublicSys.NetworkAdapterData();
            adapter.MACAddress = "";
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                byte[] mac = ni.GetPhysicalAddress().GetAddressBytes();
                if (mac.Length > 0 && mac.Any(b => b != 0))
                {
                    adapter.MACAddress = string.Join(":", mac.Select(b => b.ToString("X2")));
                    break;
                }
            }
            return adapter;
        }

        private static string ReadSys(string path)
        {
            try
            {
                return File.ReadAllText(path).Trim();
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
