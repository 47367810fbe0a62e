using DranoNiaCommon.ControlEx;
using DranoNiaCommon.Models;

namespace DranoNiaCommon.Utils
{
    /// <summary>
    /// 程序全局数据
    /// </summary>
    public static class GlobalData
    {
        /// <summary>
        /// 当前运行的软件信息
        /// </summary>
        public static SoftwareInfo SoftwareInfo { get; set; }

        /// <summary>
        /// 主窗口底部的状态栏
        /// </summary>
        public static FormFooter? FormFooter { get; set; }

        /// <summary>
        /// 在状态栏显示文字，writeToConsole 时同时输出到控制台（日志框）
        /// </summary>
        public static void ShowStatusText(string text, bool writeToConsole = true)
        {
            if (FormFooter != null && !FormFooter.IsDisposed)
            {
                FormFooter.StatusText = text;
            }

            if (writeToConsole)
            {
                Console.WriteLine(text);
            }
        }
    }
}
