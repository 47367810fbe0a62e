/*
 * Tracks a trial period through the creation time of the key file at
 * RegisterUtils2.GetLocalKeyFilePath. The first call writes that file, and its creation time
 * becomes the install date. Register marks the software registered by moving that time to the year
 * 9999, and IsRegistered checks for that year. CanUse compares elapsed days with a limit. Once the
 * limit is reached, NeedShowRegisterForm randomly asks for registration.
 */
namespace DranoNiaCommon.Utils
{
    public static class RegisterUtils
    {
        public const string StudioName = "ObdevikStudio";
        public readonly static Random random = new Random();

        private static string GenerateAndSaveMachineKey(string softwareName)
        {
            string path = RegisterUtils2.GetLocalKeyFilePath(softwareName);

            if (!File.Exists(path))
            {
                // The file content is the current tick count. Only the file's existence and
                // creation time are read afterwards.
                File.WriteAllText(path, DateTime.Now.Ticks.ToString());
            }

            return path;
        }

        /// <summary>
        /// 软件安装时间，用来确定是否过了试用期
        /// </summary>
        /// <returns></returns>
        public static DateTime GetInstallDate(string softwareName)
        {
            return File.GetCreationTime(GenerateAndSaveMachineKey(softwareName));
        }

        /// <summary>
        /// 是否软件已注册
        /// </summary>
        /// <param name="softwareName"></param>
        /// <returns></returns>
        public static bool IsRegistered(string softwareName)
        {
            // Only a creation time in the year 9999, as set by Register, counts as registered.
            return GetInstallDate(softwareName).Year == 9999;
        }

        /// <summary>
        /// 注册
        /// </summary>
        /// <param name="softwareName"></param>
        public static void Register(string softwareName)
        {
            File.SetCreationTime(GenerateAndSaveMachineKey(softwareName), new DateTime(9999, 12, 30));
        }

        /// <summary>
        /// 是否还可用软件
        /// </summary>
        /// <param name="softwareName"></param>
        /// <returns></returns>
        public static bool CanUse(string softwareName, int freeUseDays = 50)
        {
            DateTime dt = GetInstallDate(softwareName);
            // 软件可运行 50 天
            return Convert.ToInt32(Math.Ceiling((DateTime.Now - dt).TotalDays)) < freeUseDays;
        }

        /// <summary>
        /// 是否需要显示软件注册窗口，4/10 概率
        /// </summary>
        /// <returns></returns>
        public static bool NeedShowRegisterForm(string softwareName)
        {
            if (CanUse(softwareName))
            {
                return false;
            }
            // Next(1, 11) returns 1 through 10. Four of those ten values show the form, a 4 in 10
            // chance on each call.
            bool show = RegisterUtils.random.Next(1, 11) switch
            {
                1 => true,
                4 => true,
                7 => true,
                10 => true,
                _ => false
            };
            return show;
        }
    }
}
