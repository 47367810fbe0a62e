/*
 * Installs handlers that report unhandled exceptions from UI-thread events and from any other
 * thread. Each report goes to the console and to a modal error box and contains the
 * inner-exception chain and the stack trace.
 */
using System.Text;
using System.Threading;

namespace DranoNiaCommon.Utils
{
    public static class ExceptionUtils
    {
        /// <summary>
        /// 捕获界面线程和其他线程未处理的异常，显示给用户
        /// </summary>
        public static void BindApplicationExceptionHandler()
        {
            // CatchException routes UI-thread exceptions to ThreadException instead of ending the
            // app. WinForms allows this setting only before the first window is created.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += (s, e) => ShowException(e.Exception);
            // For exceptions on other threads, the runtime still ends the process after this
            // handler returns; the box only reports the error.
            AppDomain.CurrentDomain.UnhandledException += (s, e) => ShowException(e.ExceptionObject as Exception);
        }

        private static void ShowException(Exception? ex)
        {
            var msg = ex == null ? "未知错误" : GetExceptionMsg(ex);
            Console.WriteLine(msg);
            MessageBox.Show(msg, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 异常信息（含内部异常）
        /// </summary>
        public static string GetExceptionMsg(Exception ex)
        {
            var sb = new StringBuilder();
            // Writes one line per exception, outermost first, following InnerException; only the
            // outer exception's stack trace is appended.
            for (var e = ex; e != null; e = e.InnerException)
            {
                sb.AppendLine($"【{e.GetType().Name}】{e.Message}");
            }

            sb.Append(ex.StackTrace);
            return sb.ToString();
        }
    }
}
