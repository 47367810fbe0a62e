/*
 * Creates the control named by the first argument from the Parts table and shows it. Main first
 * sets visual styles, the exception handler and GlobalData.SoftwareInfo; a missing or unknown name
 * prints the valid names and exits. A Form becomes the application's main form, while any other
 * control goes to ToolFormUtils.ShowToolForm as a UserControl.
 */
namespace Examples {
    /// <summary>
    /// Shows one of the library forms or pages that no program opens: the name is the first
    /// argument, e.g. `Examples.exe DesktopTimeForm`.
    /// </summary>
    internal static class Program {
        /// <summary>
        /// Factories, so only the chosen part is built; keys match case-sensitively.
        /// </summary>
        private static readonly Dictionary<string, Func<Control>> Parts = new() {
            ["StartForm"] = () => new DranoNiaCommon.Forms.StartForm(),
            ["TextLoopPlayForm"] = () => new DranoNiaCommon.Forms.TextLoopPlay.TextLoopPlayForm(),
            ["DesktopTimeForm"] = () => new DranoNiaCommon.Forms.DesktopClock.DesktopTimeForm(),
            ["BatchPrintForm"] = () => new DranoNiaCommon.Forms.PrintTool.BatchPrintForm(),
            ["PictureFileSizePage"] = () => new PictureResizeCore.PictureFileSizePage(),
            ["PictureViewerPage"] = () => new PictureResizeCore.PictureViewerPage(),
            ["FolderRenamePage"] = () => new BatchFileRenameCore.FolderRenamePage(),
            ["FileRenameByExcelPage"] = () => new BatchFileRenameCore.FileRenameByExcelPage(),
        };

        /// <summary>
        /// WinForms needs a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static void Main(string[] args) {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            DranoNiaCommon.Utils.ExceptionUtils.BindApplicationExceptionHandler();

            DranoNiaCommon.Utils.GlobalData.SoftwareInfo = new() {
                SoftwareNameCn = "示例",
                SoftwareNameEn = nameof(Examples),
                NeedBuy = true,
                BindType = DranoNiaCommon.Models.BindType.Lifetime,
            };
            if (args.Length == 0 || !Parts.TryGetValue(args[0], out var create)) {
                Console.WriteLine("Examples.exe " + string.Join("|", Parts.Keys));
                return;
            }

            var part = create();
            // A part that is neither a Form nor a UserControl makes the cast below throw
            // InvalidCastException.
            if (part is Form form) {
                Application.Run(form);
            }
            else {
                // Hosted as ToolFormUtils hosts a tool page, behind its licence check.
                DranoNiaCommon.Utils.ToolFormUtils.ShowToolForm(null!, (UserControl)part, args[0], true);
            }
        }
    }
}
