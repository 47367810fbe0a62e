/*
 * Keeps a hidden per-software key file that holds a machine key and, after registration, the
 * registration key. ReadOrCreateDeviceKey reuses the stored machine key or writes a new one.
 * CheckRegisterKey hashes that key with the studio name, shortens the hash with GetSummaryKey and
 * compares the result with the entered key, saving everything on a match. IsRegistered repeats
 * that check from the saved file. The file's creation time serves as the install date for LeftDays
 * and CanUse.
 */
using System.Management;
using System.Security.Cryptography;
using System.Text;
using Fenratra.Core.Utils;
using DranoNiaCommon.Models;

namespace DranoNiaCommon.Utils
{
    public static partial class RegisterUtils2
    {
        public const string StudioName = "ObdevikStudio";

        public static string ReadOrCreateDeviceKey(string softwareName)
        {
            RegisterKeyInfo keyInfo = ReadLocalRegisterKeyInfo(softwareName);
            // A missing machine key, or one longer than 8 characters, is replaced and saved. The
            // file RegisterUtils writes holds a tick count longer than 8 characters, so it is
            // always replaced here.
            if (string.IsNullOrEmpty(keyInfo.MachineKey) || keyInfo.MachineKey.Length > 8)
            {
                return GenerateAndSaveMachineKey(softwareName);
            }
            else
            {
                return keyInfo.MachineKey;
            }
        }

        private static string GenerateAndSaveMachineKey(string softwareName)
        {
            string fileName = GetLocalKeyFilePath(softwareName);
            string key = GenerateKey(softwareName);
            // WriteAllText replaces the whole file, so any saved registration line is dropped
            // along with the old key.
            File.WriteAllText(fileName, key);
            File.SetAttributes(fileName, FileAttributes.Hidden);
            return key;
        }

        public static string GetSummaryKey(string text)
        {
            // Text shorter than 11 characters is shortened through StringUtils.Left and Right with
            // a length of 4; longer text goes through the character-picking branch below.
            if (text.Length < 11)
            {
                return StringUtils.Left(text, 4) + StringUtils.Right(text, 4);
            }

            var revertText = text.Reverse().ToArray();
            // Worked example for "0123456789ABCDEF": characters 0, 2, 6 and 10 give "026A", and
            // the same positions of the reversed text give "FD95". The result is "026AFD95".
            // Commas become "$", and the whole string is uppercased.
            var summaryText = $"{text[0]}{text[2]}{text[6]}{text[10]}{revertText[0]}{revertText[2]}{revertText[6]}{revertText[10]}".Replace(",", "$").ToUpper();
            return summaryText;
        }

        public static string GetLocalKeyFilePath(string softwareName)
        {
            // The common application-data folder is used only if its ObdevikStudio\softwareName
            // folder already exists. Otherwise the per-user local folder is used and created.
            var path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            path = Path.Combine(path, StudioName, softwareName);
            if (!Directory.Exists(path))
            {
                path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                path = Path.Combine(path, StudioName, softwareName);
            }
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            string fileName = Path.Combine(path, ".cfgkey");
            return fileName;
        }

        public static bool CheckRegisterKey(SoftwareInfo softwareInfo, int version, string registerKey, bool save)
        {
            string machineKey = ReadOrCreateDeviceKey(softwareInfo.SoftwareNameEn);
            return CheckRegisterKey(softwareInfo, machineKey, version, registerKey, save);
        }

        public static bool CheckRegisterKey(SoftwareInfo softwareInfo, string machineKey, int version, string registerKey, bool save)
        {
            string hash = GetHashKey(machineKey);
            string key = GetSummaryKey(hash);
            // The comparison is ordinal and case-sensitive. Because the summary is uppercased, a
            // key typed in lower case does not match.
            bool result = string.Equals(key, registerKey);
            if (result && save)
            {
                WriteLocalRegisterKeyInfo(softwareInfo.SoftwareNameEn, new RegisterKeyInfo()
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
            var registerKeyInfo = ReadLocalRegisterKeyInfo(softwareInfo.SoftwareNameEn);
            // The stored machine key is checked as saved; it is not regenerated. A missing file
            // gives null keys, and the check returns false.
            bool result = CheckRegisterKey(softwareInfo, registerKeyInfo.MachineKey, registerKeyInfo.Version, registerKeyInfo.RegisterKey, false);
            return result;
        }

        public static string GetHashKey(string machineKey)
        {
            string ticksString = machineKey + "#" + StudioName;
            var keyHash = Md5Utils.ComputeHash(ticksString);
            return keyHash;
        }

        public static void WriteLocalRegisterKeyInfo(string softwareName, RegisterKeyInfo keyInfo)
        {
            StringBuilder sb = new StringBuilder();
            // The file layout is one line with "machineKey,version,registerKey", followed by one
            // line with the hash.
            sb.AppendLine($"{keyInfo.MachineKey},{keyInfo.Version},{keyInfo.RegisterKey}");
            sb.AppendLine(keyInfo.HashValue);
            string fileName = GetLocalKeyFilePath(softwareName);
            if (File.Exists(fileName))
            {
                // File.WriteAllText cannot overwrite a hidden file, so the attributes are reset to
                // Normal before writing and set back to Hidden afterwards.
                File.SetAttributes(fileName, FileAttributes.Normal);
            }
            File.WriteAllText(fileName, sb.ToString());
            File.SetAttributes(fileName, FileAttributes.Hidden);
        }

        public static RegisterKeyInfo ReadLocalRegisterKeyInfo(string softwareName)
        {
            var registerKeyInfo = new RegisterKeyInfo();
            string fileName = GetLocalKeyFilePath(softwareName);
            if (!File.Exists(fileName))
            {
                return registerKeyInfo;
            }
            string fileText = File.ReadAllText(fileName);
            // Splitting on '\n' and then trimming each piece also removes '\r', so files with
            // either line ending parse the same way.
            var array = fileText.Split('\n').Select(x => x.Trim()).ToArray();
            if (array.Length > 0)
            {
                string[] arrayInfo = array[0].Split(',');
                // Split always yields at least one element, so MachineKey is always set; an empty
                // file gives an empty string. Version stays 0 when its field is missing or not a
                // number.
                registerKeyInfo.MachineKey = arrayInfo[0];
                if (arrayInfo.Length > 1)
                {
                    if (int.TryParse(arrayInfo[1], out int version))
                    {
                        registerKeyInfo.Version = version;
                    }
                }
                if (arrayInfo.Length > 2)
                {
                    registerKeyInfo.RegisterKey = arrayInfo[2];
                }
            }
            if (array.Length > 1)
            {
                registerKeyInfo.HashValue = array[1];
            }
            return registerKeyInfo;
        }

        public static int LeftDays(SoftwareInfo softwareInfo)
        {
            if (IsRegistered(softwareInfo))
            {
                // A registered copy reports int.MaxValue, so CanUse is true whatever the install
                // date.
                return int.MaxValue;
            }
            DateTime dt = GetInstallDate(softwareInfo.SoftwareNameEn);
            // Worked example with FreeUseDays 30: after 2.5 days, 30 − 3 + 1 = 28, and on the
            // install day the result is 30. The value stays at or above 0, and CanUse stays true,
            // while the elapsed days rounded up are at most FreeUseDays + 1.
            var days = softwareInfo.FreeUseDays - Convert.ToInt32(Math.Ceiling((DateTime.Now - dt).TotalDays)) + 1;
            return days;
        }

        /// <summary>
        /// 软件安装时间，用来确定是否过了试用期
        /// </summary>
        /// <returns></returns>
        public static DateTime GetInstallDate(string softwareName)
        {
            string fileName = GetLocalKeyFilePath(softwareName);
            if (!File.Exists(fileName))
            {
                // When the file is missing, it is created here together with a new machine key, so
                // the first query starts the trial at the current time.
                GenerateAndSaveMachineKey(softwareName);
            }
            return File.GetCreationTime(fileName);
        }

        /// <summary>
        /// 是否还可用软件
        /// </summary>
        /// <returns></returns>
        public static bool CanUse(SoftwareInfo softwareInfo)
        {
            return LeftDays(softwareInfo) >= 0;
        }
    }

    /// <summary>
    /// Fields parsed from or written to the key file. A value absent from the file stays null, or 0
    /// for Version.
    /// </summary>
    public class RegisterKeyInfo
    {
        public string MachineKey { get; set; }
        public int Version { get; set; }
        public string RegisterKey { get; set; }
        public string HashValue { get; set; }
    }
}
