using System.Text;

namespace PictureOcr {
    internal static class Program {
        /// <summary>
        ///  The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main() {
            // To customize application configuration such as set high DPI settings or default font,
            // see https://aka.ms/applicationconfiguration.
            ApplicationConfiguration.Initialize();
            // Bound before the main window runs so that its exceptions reach the shared handler.
            DranoNiaCommon.Utils.ExceptionUtils.BindApplicationExceptionHandler();
            Application.ApplicationExit += Application_ApplicationExit;
            //注册编码，以保证可以正确的使用 gb2312 等编码
            // SharpZipLib (under NPOI) asks code page 0 for its default encoding at each zip it reads,
            // and the provider answers it by a Windows API (missing under Mono): it is given the
            // system's code page before the provider is registered.
#pragma warning disable CS0618 // its only setting that NPOI's zip streams read
            ICSharpCode.SharpZipLib.Zip.ZipStrings.CodePage = Encoding.Default.CodePage;
#pragma warning restore CS0618
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);

            // Read by shared code for names, links, the purchase QR image and registration
            // behaviour, so it must be set before any window is created.
            DranoNiaCommon.Utils.GlobalData.SoftwareInfo = new() {
                SoftwareNameCn = "图片识别",
                SoftwareNameEn = nameof(PictureOcr),
                HomePage = "https://tools.vendor.example/items/105.html",
                PrivacyPolicyUrl = "https://tools.vendor.example/privacy-policy/picture-ocr.html",
                BuyQrCode = Properties.Resources.图片识别,
                NeedBuy = true,
                BindType = DranoNiaCommon.Models.BindType.Lifetime,
                UnRegisterTips = "软件未注册，目前为免费版。\r\n免费版可进行单张图片识别，不可以批量识别。"
            };
            // Supplies the detection modes the page offers; the list order is the order shown to
            // the user.
            PictureOcrCore.PhotoOCRPageOptions.GetDetectTypes = () => {
                return new() {
                        "从图片/PDF中识别提取文本",
                        "从文字PDF中提取文本",
                        "从文字OFD中提取文本",
                        "身份证",
                        "中国护照",
                        "电子发票(普通/增值税)",
                        "电子发票(铁路电子客票)",
                        "原始结果(带坐标)",
                        "从图片中提取表格"
                    };
            };
            Application.Run(new PictureOcrCore.MainForm());
        }

        /// <summary>
        /// Frees the OCR engine when the application exits, so the handler must stay attached for
        /// the life of the program.
        /// </summary>
        private static void Application_ApplicationExit(object? sender, EventArgs e) {
            PictureOcrCore.Utils.PaddleOcrUtils.Dispose();
            GC.Collect();
        }
    }
}
