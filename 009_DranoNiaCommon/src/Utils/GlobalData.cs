/*
 * Static state shared across the app: the running software's info and the main window's footer
 * status bar. ShowStatusText writes to the footer only when one is set and not yet disposed, and
 * otherwise does nothing.
 */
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
        /// 在状态栏显示文字，refresh 时立即重绘（长时间处理中也能看到进度）
        /// </summary>
        public static void ShowStatusText(string text, bool refresh = true)
        {
            if (FormFooter != null && !FormFooter.IsDisposed)
            {
                FormFooter.StatusText = text;
                if (refresh)
                {
                    FormFooter.Refresh();
                }
            }
        }
    }
}
