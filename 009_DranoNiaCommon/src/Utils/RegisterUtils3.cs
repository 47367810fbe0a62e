/*
 * Performs the same registration check as RegisterUtils2, except that the machine key is produced
 * by GenerateKey on every call instead of being read from the file. The file at
 * RegisterUtils2.GetLocalKeyFilePath supplies only the saved registration key, the version and its
 * creation time. A saved registration therefore matches only if the key computed now summarises to
 * it. ExtractSerialNumber takes one segment from a backslash-separated device ID.
 */
using System.Management;
using System.Security.Cryptography;
using Fenratra.Core.Utils;
using DranoNiaCommon.Models;

namespace DranoNiaCommon.Utils
{
    public static partial class RegisterUtils3
    {
        public const string StudioName = "ObdevikStudio";

        public static string ReadOrCreateDeviceKey(string softwareName)
        {
            // Each call returns a freshly generated key; no stored machine key is consulted.
            return GenerateAndSaveMachineKey(softwareName);
        }

        private static string GenerateAndSaveMachineKey(string softwareName)
        {
            string fileName = RegisterUtils2.GetLocalKeyFilePath(softwareName);
            string key = GenerateKey();
            return key;
        }

        private static string ExtractSerialNumber(string pnpDeviceID)
        {
            // 分割字符串以提取设备序列号
            string[] parts = pnpDeviceID.Split('\\');
            // Worked example: "A\B\C1&X" splits into three parts, and the third, cut at '&', gives
            // "C1". IDs with fewer than three parts give an empty string.
            if (parts.Length > 2)
            {
                return parts[2].Split('&')[0]; // 提取并清理序列号
            }
            return ""; // 如果格式不匹配，返回空字符串
        }

        public static bool CheckRegisterKey(SoftwareInfo softwareInfo, int version, string registerKey, bool save)
        {
            string machineKey = ReadOrCreateDeviceKey(softwareInfo.SoftwareNameEn);
            return CheckRegisterKey(softwareInfo, machineKey, version, registerKey, save);
        }

        public static bool CheckRegisterKey(SoftwareInfo softwareInfo, string machineKey, int version, string registerKey, bool save)
        {
            string hash = RegisterUtils2.GetHashKey(machineKey);
            string key = RegisterUtils2.GetSummaryKey(hash);
            bool result = string.Equals(key, registerKey);
            if (result && save)
            {
                RegisterUtils2.WriteLocalRegisterKeyInfo(softwareInfo.SoftwareNameEn, new RegisterKeyInfo()
                {
                    MachineKey = machineKey,
                    RegisterKey = registerKey,
                    Version = version,
                    HashValue = hash
                });
            }
            return result;
        }

        public static bool IsRegistered(SoftwareInfo softwareInfo)
        {
            var registerKeyInfo = RegisterUtils2.ReadLocalRegisterKeyInfo(softwareInfo.SoftwareNameEn);
            string deviceMachineKey = ReadOrCreateDeviceKey(softwareInfo.SoftwareNameEn);
            // The machine key saved in the file is ignored; only its registration key and version
            // are checked against the current key.
            var result = CheckRegisterKey(softwareInfo, deviceMachineKey, registerKeyInfo.Version, registerKeyInfo.RegisterKey, false);
            return result;
        }

        public static int LeftDays(SoftwareInfo softwareInfo)
        {
            if (IsRegistered(softwareInfo))
            {
                return int.MaxValue;
            }
            DateTime dt = GetInstallDate(softwareInfo.SoftwareNameEn);
            // This uses the same formula as RegisterUtils2.LeftDays, counting from the install
            // date given below.
            var days = softwareInfo.FreeUseDays - Convert.ToInt32(Math.Ceiling((DateTime.Now - dt).TotalDays)) + 1;
            return days;
        }

        /// <summary>
        /// 软件安装时间，用来确定是否过了试用期
        /// </summary>
        /// <returns></returns>
        public static DateTime GetInstallDate(string softwareName)
        {
            string fileName = RegisterUtils2.GetLocalKeyFilePath(softwareName);
            if (!File.Exists(fileName))
            {
                // Unlike RegisterUtils2, a missing file is not created here. DateTime.MinValue
                // makes the elapsed days very large, so LeftDays turns negative and CanUse is
                // false until the file exists.
                return DateTime.MinValue;
            }
            return File.GetCreationTime(fileName);
        }

        /// <summary>
        /// 是否还可用软件
        /// </summary>
        /// <returns></returns>
        public static bool CanUse(SoftwareInfo softwareInfo)
        {
            // A LeftDays of 0 still allows use; only negative values block it.
            return LeftDays(softwareInfo) >= 0;
        }
    }

}
