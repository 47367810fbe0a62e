/*
 * Starts the photo-file batch-rename desktop app. It turns on visual styles, installs the shared
 * unhandled-exception handler and records the software info in shared static state, then runs the
 * main form until it closes.
 */
namespace PhotoFileRename {
    internal static class Program {
        /// <summary>
        ///  The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Must stay before Application.Run, since the unhandled-exception mode can be set only
            // before the first window exists.
            DranoNiaCommon.Utils.ExceptionUtils.BindApplicationExceptionHandler();

            DranoNiaCommon.Utils.GlobalData.SoftwareInfo = new() {
                SoftwareNameCn = "照片文件批量改名",
                SoftwareNameEn = nameof(PhotoFileRename),
                NeedBuy = true,
                BindType = DranoNiaCommon.Models.BindType.Lifetime,
            };
            Application.Run(new PhotoFileRenameCore.MainForm());
        }
    }
}
