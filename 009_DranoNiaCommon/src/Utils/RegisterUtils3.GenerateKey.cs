/*
 * Derives a device code from a USB disk. On Windows it queries WMI for USB disk drives and
 * extracts a serial from each PNP device ID. Elsewhere it uses the names of usb-* entries under
 * /dev/disk/by-id, skipping partition links. The first non-empty value is hashed with Md5Utils and
 * shortened by RegisterUtils2.GetSummaryKey.
 */
using System.Management;
using Fenratra.Core.Utils;

namespace DranoNiaCommon.Utils
{
    public static partial class RegisterUtils3
    {
        /// <summary>
        /// 由插着的 U 盘的序列号生成 8 位设备码（没有 U 盘时为空）
        /// </summary>
        private static string GenerateKey()
        {
            List<string> serialNumbers;
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                using var searcher = new ManagementObjectSearcher("SELECT PNPDeviceID FROM Win32_DiskDrive WHERE InterfaceType='USB'");
                serialNumbers = searcher.Get().Cast<ManagementObject>().Select(x => ExtractSerialNumber(x["PNPDeviceID"]?.ToString() ?? string.Empty)).ToList();
            }
            else
            {
                const string diskDir = "/dev/disk/by-id";
                serialNumbers = Directory.Exists(diskDir)
                    ? Directory.GetFiles(diskDir, "usb-*").Where(x => !x.Contains("-part")).Select(Path.GetFileName).ToList()
                    : new List<string>();
            }

            // The choice follows the order in which WMI or the directory listing returns items, so
            // with several USB disks that order decides which one is used.
            var serialNumber = serialNumbers.FirstOrDefault(x => !string.IsNullOrEmpty(x));
            return serialNumber == null ? string.Empty : RegisterUtils2.GetSummaryKey(Md5Utils.ComputeHash(serialNumber));
        }
    }
}
