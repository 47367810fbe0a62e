/*
 * Derives a machine code from a host identity and the software name. On Windows the identity is
 * the processor IDs from WMI; elsewhere it is /etc/machine-id, or the machine name if that file is
 * absent. The identity and the name are joined with "#", hashed with Md5Utils and shortened by
 * GetSummaryKey.
 */
using System.Management;
using Fenratra.Core.Utils;

namespace DranoNiaCommon.Utils
{
    public static partial class RegisterUtils2
    {
        /// <summary>
        /// 由本机标识（Windows 上为处理器 ID，其他系统为 machine-id）生成 8 位机器码
        /// </summary>
        private static string GenerateKey(string softwareName)
        {
            string identity;
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                using var searcher = new ManagementObjectSearcher("SELECT ProcessorId FROM Win32_Processor");
                // Several processors give their IDs joined by commas, and a missing ID adds an
                // empty item.
                identity = string.Join(",", searcher.Get().Cast<ManagementObject>().Select(x => x["ProcessorId"]?.ToString()));
            }
            else
            {
                identity = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
            }

            return GetSummaryKey(Md5Utils.ComputeHash(identity + "#" + softwareName));
        }
    }
}
