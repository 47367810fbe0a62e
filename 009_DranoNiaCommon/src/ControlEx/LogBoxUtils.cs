/*
 * Extension methods for text boxes used as logs: one applies the system control colours, and the
 * other clears the box and redirects Console output into it through FenratraLogBoxWriter.
 */
using System.Windows.Forms;

namespace DranoNiaCommon.ControlEx
{
    public static class LogBoxUtils
    {
        /// <summary>
        /// 初始化日志文本框样式
        /// </summary>
        /// <param name="logBox"></param>
        public static void InitDefaultStyle(this TextBoxBase logBox)
        {
            logBox.BackColor = System.Drawing.SystemColors.Control;
            logBox.ForeColor = System.Drawing.SystemColors.ControlText;
        }


        public static void SetConsoleOutput(this TextBoxBase logBox)
        {
            logBox.Clear();
            System.Console.SetOut(new FenratraLogBoxWriter(logBox));
        }

    }
}
