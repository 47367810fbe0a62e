/*
 * Starts the picture-resize desktop app. It turns on visual styles, installs the shared
 * unhandled-exception handler and records the software info in shared static state, then runs the
 * main form until it closes.
 */
namespace PictureResize {
    internal static class Program {
        /// <summary>
        ///  The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Must stay before Application.Run, because WinForms allows the unhandled-exception
            // mode to be set only before the first window is created.
            DranoNiaCommon.Utils.ExceptionUtils.BindApplicationExceptionHandler();

            // Assigned before the main form is constructed, so the shared static info is already
            // in place while that form is built.
            DranoNiaCommon.Utils.GlobalData.SoftwareInfo = new() {
                SoftwareNameCn = "图片尺寸工具",
                SoftwareNameEn = nameof(PictureResize),
                NeedBuy = true,
                BindType = DranoNiaCommon.Models.BindType.Lifetime,
            };
            Application.Run(new PictureResizeCore.MainForm());
        }
    }
}
