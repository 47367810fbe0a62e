/*
 * Runs text recognition on one picture or on a folder of files and shows or saves what it finds.
 * DetectImageAsync is the entry point: the selected tab decides between SingleDetect, which works
 * on the image in the picture box or the opened PDF or OFD file, and BatchDetect, which walks the
 * files yielded by GetBatchDetectFiles. Both paths call DetectTextAsync for the OCR modes and then
 * DetectByFileType, where CreateInstance hands each extractor the shared state: the plugin script
 * path, _lastOcrResult, the detectResult table and the output folder. Extractors fill
 * detectResult, which single mode turns into text and an HTML table with copy buttons answered by
 * the WebView2 message handler from Load, and batch mode writes to text files or one Excel file.
 * The named areas in _detectAreas limit OCR to rectangles and are drawn over the picture at the
 * zoom percent held in tslZoomRate. Registration decides whether the batch panel, the HTML view
 * and continuous capture can be used.
 */
using AntdUI;
using Fenratra.Core.Models;
using Fenratra.Core.Models.CsJs;
using Fenratra.Core.Utils;
using BatchFileRenameCore;
using DataToolsCore.DataConverter;
using ExcelCompareCore;
using Microsoft.Web.WebView2.WinForms;
using NaturalSort.Extension;
using PaddleOCRSharp;
using PdfTools;
using PictureOcrCore.Forms;
using PictureOcrCore.Tools;
using PictureOcrCore.Utils;
using PictureResizeCore;
using ReceiptExtractor;
using DranoNiaCommon.ControlEx;
using DranoNiaCommon.Forms;
using DranoNiaCommon.Forms.ScreenCaptureTool;
using DranoNiaCommon.Utils;
using System.Data;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Unicode;
using System.Text.RegularExpressions;

namespace PictureOcrCore
{
    public partial class PhotoOCRPage : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Download address for the runtime installer. Single mode offers to open it when OCR
        /// throws DllNotFoundException; batch mode only prints it to the log.
        /// </summary>
        private const string VCPPLib_URL = "https://aka.ms/vs/17/release/vc_redist.x64.exe";

        /// <summary>
        /// Path of the extension script chosen in the plugin manager, null until one is chosen.
        /// ExecuteExtensionScriptAsync runs it only when the file exists, every extractor gets it
        /// as ScriptFile, and in batch mode a non-empty value turns off the single-Excel text
        /// layout.
        /// </summary>
        private string? _resultEditRuleScript;

        /// <summary>
        /// Named rectangles that OCR is limited to. The whole object is replaced when the area
        /// editor returns OK; GetBlocksByRate converts it to pixel rectangles for each image size,
        /// and the result mapping pairs each area with the text block at the same position.
        /// </summary>
        private PictureBlocks _detectAreas = new PictureBlocks();

        /// <summary>
        /// Result of the latest OCR call. It is reset to an empty OCRResult at the start of
        /// DetectTextAsync and for each batch file, so extractors and the area mapping cannot pick
        /// up blocks from an earlier image.
        /// </summary>
        OCRResult? _lastOcrResult;

        /// <summary>
        /// Excel path returned after a batch run that produced rows; the table compare tool opens
        /// it as its left file. Empty until such a run has finished.
        /// </summary>
        private string _lastSavedExcelFile = string.Empty;

        /// <summary>
        /// Result table shared by the page, the extractors (through ResultData) and the Excel
        /// export. DetectImageAsync clears its rows and columns before each run, because each mode
        /// defines its own columns; the table name is also used as the sheet name in the compare
        /// tool.
        /// </summary>
        System.Data.DataTable detectResult = new System.Data.DataTable()
        {
            TableName = PhotoOCRPageOptions.SaveToFileSheetName
        };

        /// <summary>
        /// Document the user opened: an image, PDF or OFD path. Pasting or capturing clears it, and
        /// files under the temp folder do not replace it. The train ticket, PDF and OFD modes read
        /// this file rather than the picture shown.
        /// </summary>
        string openedFile = string.Empty;

        /// <summary>
        /// Image file behind the picture: the same as openedFile for images and OFD, the first
        /// rendered page for a PDF. Prev/next navigation and the "(n/m)" number look in its folder
        /// for files with its extension.
        /// </summary>
        string openedImgFile = string.Empty;

        /// <summary>
        /// Number of matched source files, set by GetBatchDetectFiles just before its first yield,
        /// so it already holds the count when the batch loop prints its first progress line. A PDF
        /// counts once however many pages it has.
        /// </summary>
        int _totalFileCount = 0;

        /// <summary>
        /// Running number put before each result in continuous capture mode; ShowDetectResult
        /// resets it to 0 when the result box is empty.
        /// </summary>
        int _continuousDetectNo = 0;

        public PhotoOCRPage()
        {
            // Creates every control, so it has to run before any of the settings below.
            InitializeComponent();
            lblTitle.Text = GlobalData.SoftwareInfo.SoftwareNameCn;
            fenratraLogBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            pictureBoxForOCR.AllowDrop = true;
            // The page range box belongs to batch mode and is shown only when segmentedMain
            // selects index 1.
            this.txtPdfPageRange.Visible = false;

            // Starts on the single-picture tab with the segmented switch in step, since both index
            // 0.
            this.tabControl.SelectedTab = tabPage1;
            segmentedMain.SelectIndex = 0;

            cboDetectType.Items.Clear();
            // Detect type and save type lists come from PhotoOCRPageOptions; the first entry of
            // each is selected.
            cboDetectType.Items.AddRange(PhotoOCRPageOptions.GetDetectTypes().ToArray());
            cboDetectType.SelectedIndex = 0;

            cboSaveType.Items.Clear();
            cboSaveType.Items.AddRange(PhotoOCRPageOptions.GetResultSaveTypes().ToArray());
            cboSaveType.SelectedIndex = 0;

            //设置文本框成为控制台输出
            Console.SetOut(new FenratraLogBoxWriter(fenratraLogBox));

            // The result text box fills the whole text tab page.
            txtOcrResult.Dock = System.Windows.Forms.DockStyle.Fill;

            // No status message until the first action sets one through ShowStatusMsg.
            alertMsg.Text = string.Empty;

            // Results appear on the plain text tab; SingleDetect switches to the HTML tab only
            // when there is a table to show.
            tabs1.SelectedTab = tpText;
        }

        #region 初始界面件

        /// <summary>
        /// Waits for the WebView2 core before anything else: CoreWebView2 is null until
        /// EnsureCoreWebView2Async finishes, and both RefreshRegisterInfo and the message handler
        /// need it.
        /// </summary>
        private async void PhotoOCRPage_Load(object sender, EventArgs e)
        {
            await webView21.EnsureCoreWebView2Async();

            // Runs RefreshRegisterInfo again when registration succeeds, so the batch panel and
            // HTML view open up without reloading the page.
            GlobalData.SoftwareInfo.OnRegistered = () =>
            {
                RefreshRegisterInfo();
            };
            RefreshRegisterInfo();

            if (webView21.CoreWebView2 != null)
            {
                // Receives the messages posted by the copy buttons built in SingleDetect; each
                // carries a JSON CsJsRequest.
                webView21.CoreWebView2.WebMessageReceived += (s, args) =>
                {
                    var req = CsJsRequest.FromJson(args.TryGetWebMessageAsString());
                    // Only "copy" requests with at least one parameter are handled; other commands
                    // are ignored.
                    if (req.Command == "copy" && req.Params.Count > 0)
                    {
                        // Several parameters become one clipboard text, one per line.
                        var data = string.Join(Environment.NewLine, req.Params);

                        // Clipboard.SetText runs through Invoke on the control's thread.
                        this.Invoke(new Action(() =>
                        {
                            Clipboard.SetText(data);
                        }));
                    }
                };
            }
        }

        /// <summary>
        /// Switches the batch tab between the log box, for registered users, and the purchase
        /// notice panel; the HTML view is blanked or shows a warning accordingly.
        /// </summary>
        private void RefreshRegisterInfo()
        {
            if (GlobalData.SoftwareInfo.IsRegistered())
            {
                fenratraLogBox.Visible = true;
                fenratraLogBox.Dock = DockStyle.Fill;

                panelNoRegistInfo.Visible = false;
                panelBatchCondition.Enabled = true;

                // Clears any warning page left from an unregistered state.
                webView21.Source = new Uri("about:blank");
            }
            else
            {
                this.btnShowAboutForm.Text = "使用批量识别功能需要升级为注册版。";
                this.btnShowAboutForm.Text += "\r\n点击立即购买";

                // Disabling the condition panel blocks folder choice and all other batch settings.
                panelBatchCondition.Enabled = false;

                fenratraLogBox.Visible = false;
                panelNoRegistInfo.Visible = true;
                panelNoRegistInfo.Dock = DockStyle.Fill;

                // The warning page is built only once the WebView2 core exists; on the first call
                // from Load it does, because Load awaits it first.
                if (webView21.CoreWebView2 != null)
                {
                    var root = BuildHtmlRoot();

                    var alert = root.Body.AddChild("div", "注册版才可以使用此功能。");
                    // The class names are styled by the stylesheet that BuildHtmlRoot puts inline.
                    alert.AddAttribute("class", "alert alert-warning");

                    webView21.NavigateToString(root.ToString());
                }
            }
        }

        /// <summary>
        /// Opens the folder dialog at the current source path, or at the user's Pictures folder
        /// when the box is empty.
        /// </summary>
        private void btnBrowser_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPath.Text))
            {
                fbdSelectFolder.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            }
            else
            {
                fbdSelectFolder.SelectedPath = txtPath.Text;
            }

            if (fbdSelectFolder.ShowDialog(this.FindForm()) == DialogResult.OK) //弹出路径选择框，提供用户选择路径
            {
                txtPath.Text = fbdSelectFolder.SelectedPath; //文件夹路径方程设置为框选路径
            }
        }

        /// <summary>
        /// Shares fbdSelectFolder with btnBrowser_Click, so when the save box is empty the dialog
        /// starts wherever the last selection left it.
        /// </summary>
        private void btnSaveTo_Click(object sender, EventArgs e)
        {
            //如果用户选择了一个文件夹，把路径赋值给：来自的文本框
            if (!string.IsNullOrEmpty(txtSaveTo.Text))
            {
                fbdSelectFolder.SelectedPath = txtSaveTo.Text;
            }

            if (fbdSelectFolder.ShowDialog(this.FindForm()) == DialogResult.OK) //弹出路径选择框，提供用户选择路径
            {
                txtSaveTo.Text = fbdSelectFolder.SelectedPath; //文件夹路径方程设置为框选路径
            }
        }

        private async void tsbOpenPicture_Click(object sender, EventArgs e)
        {
            // The first filter lists every type the page can open: images, PDF and OFD.
            var file = DialogUtils.ShowOpenFileDialog(this.FindForm(), "可识别文件|*.jpg;*.png;*.jpeg;*.bmp;*.pdf;*.ofd|图片文件|*.jpg;*.png;*.jpeg;*.bmp|PDF 文件(*.pdf)|*.pdf|OFD 文件(*.ofd)|*.ofd");
            // File.Exists returns false for a null or empty path, so only an existing file reaches
            // ShowFileToForm.
            if (File.Exists(file))
            {
                await ShowFileToForm(file);
            }
        }

        /// <summary>
        /// Shows a clipboard image. A new Bitmap copy is stored, and openedFile is cleared so the
        /// file-based modes do not read the previously opened document.
        /// </summary>
        private void tsbPaste_Click(object sender, EventArgs e)
        {
            var img = Clipboard.GetImage();
            if (img == null)
            {
                // Nothing happens when the clipboard holds no image.
                return;
            }

            this.pictureBoxForOCR.Image = new System.Drawing.Bitmap(img);
            // Resizes the picture box to the current zoom before the info line is built from the
            // new image.
            ChangeZoom();

            this.openedFile = string.Empty;

            ShowImageInfo();
        }

        #endregion 初始界面件

        #region 点击识别按钮+OCR图片识别

        // 统一的处理方法：无论是单图还是批量，最终都调用统一的检测逻辑
        private async Task DetectImageAsync()
        {
            // The finally block puts the control back in a usable state even when detection
            // throws.
            try
            {
                // Disabling the whole control blocks a second click while a run is awaited.
                this.Enabled = false;
                btnDetectText.Loading = true;

                // Both rows and columns are cleared, because extractors and the batch single-Excel
                // layout each add the columns they need.
                detectResult.Rows.Clear();
                detectResult.Columns.Clear();

                // One version 7 GUID per run; every extractor and script in that run gets the same
                // value as BatchId.
                var batchId = Guid.CreateVersion7();
                // The selected tab picks the mode; with neither tab selected no work is done.
                if (tabControl.SelectedTab == tabPage1)
                {
                    await SingleDetect(batchId);
                }
                else if (tabControl.SelectedTab == tabPage2)
                {
                    // 批量模式：遍历目录中的所有图片进行 OCR
                    await BatchDetect(batchId);
                }
            }
            finally
            {
                this.Enabled = true;
                btnDetectText.Loading = false;
            }
        }

        /// <summary>
        /// Picks the extractor that matches the detect type text and runs its synchronous Extract
        /// over the OCR text; each one writes into detectResult through ResultData. OcrText runs
        /// only the plugin script; detect types with no branch here, such as table or raw position
        /// output, add nothing to the table.
        /// </summary>
        private async Task DetectByFileType(OcrFile ocrFile, string detectText, Guid? batchId)
        {
            if (this.cboDetectType.Text == ImageDetectType.OcrElectronicInvoice)
            {
                var t = CreateInstance<NormalReceiptExtractor>(ocrFile, detectText, batchId);
                t.Extract();
            }
            else if (this.cboDetectType.Text == ImageDetectType.OcrPassportOfChina)
            {
                var t = CreateInstance<PassportOfChinaExtractor>(ocrFile, detectText, batchId);
                t.Extract();
            }
            else if (this.cboDetectType.Text == ImageDetectType.OcrPassportOfChinaHY)
            {
                var t = CreateInstance<PassportOfChinaHYExtractor>(ocrFile, detectText, batchId);
                t.Extract();
            }
            else if (this.cboDetectType.Text == ImageDetectType.OcrPassportMRZ)
            {
                var t = CreateInstance<PassportMrzExtractor>(ocrFile, detectText, batchId);
                t.Extract();
            }
            else if (this.cboDetectType.Text == ImageDetectType.OcrVisaMRZ)
            {
                var t = CreateInstance<VisaMrzExtractor>(ocrFile, detectText, batchId);
                t.Extract();
            }
            else if (this.cboDetectType.Text == ImageDetectType.OcrIdCard)
            {
                var t = CreateInstance<IdCardDetector>(ocrFile, detectText, batchId);
                t.Extract();
            }
            else if (this.cboDetectType.Text == ImageDetectType.OcrDrivingLicense)
            {
                var t = CreateInstance<DrivingLicenseDetector>(ocrFile, detectText, batchId);
                t.Extract();
            }
            else if (this.cboDetectType.Text == ImageDetectType.OcrVehicleRegistrationCertificate)
            {
                var t = CreateInstance<VehicleRegistrationCertificateExtractor>(ocrFile, detectText, batchId);
                t.Extract();
            }
            else if (this.cboDetectType.Text == ImageDetectType.OcrTwPassCard)
            {
                var t = CreateInstance<TwIdPassCardDetector>(ocrFile, detectText, batchId);
                t.Extract();
            }
            else if (this.cboDetectType.Text == ImageDetectType.OcrText)
            {
                await this.ExecuteExtensionScriptAsync(ocrFile, detectText, batchId);
            }
        }

        /// <summary>
        /// Recognises the single picture or opened document, shows the text, and, when extractors
        /// have produced rows, shows them as text and as an HTML table. The train ticket, PDF and
        /// OFD modes read openedFile; every other mode runs OCR on a copy of the displayed image.
        /// </summary>
        private async Task SingleDetect(Guid batchId)
        {
            // With no picture shown, the status line is cleared and nothing is detected.
            if (this.pictureBoxForOCR.Image == null)
            {
                this.ShowStatusMsg(string.Empty, TType.None);
                return;
            }

            tabs1.SelectedTab = tpText;
            if (GlobalData.SoftwareInfo.IsRegistered())
            {
                // Blanks the HTML view so an older table is not left showing; unregistered users
                // keep the warning page.
                webView21.NavigateToString("<span></span>");
            }

            this.ShowStatusMsg("文件识别中...", TType.Info);
            // Train ticket mode works only when the opened file is an existing PDF; the extractor
            // adds its rows to detectResult directly.
            if (this.cboDetectType.Text == ImageDetectType.OcrTrainTicket)
            {
                if (File.Exists(openedFile) && string.Equals(Path.GetExtension(openedFile), ".pdf", StringComparison.OrdinalIgnoreCase))
                {
                    await TrainTicketExtractor.ExtractAsync(openedFile, detectResult);
                }
            }
            else if (this.cboDetectType.Text == ImageDetectType.OcrPdfText)
            {
                // PDF text mode reads openedFile itself, not the rendered page in the picture box,
                // and shows the extracted text after the script has run.
                if (File.Exists(openedFile) && string.Equals(Path.GetExtension(openedFile), ".pdf", StringComparison.OrdinalIgnoreCase))
                {
                    var ocrText = ExtractorBase.ExtractPdfToText(openedFile);

                    await this.ExecuteExtensionScriptAsync(new OcrFile(openedFile), ocrText, batchId);
                    this.ShowDetectResult(ocrText);
                }
            }
            else if (this.cboDetectType.Text == ImageDetectType.OcrOfdText)
            {
                if (File.Exists(openedFile) && string.Equals(Path.GetExtension(openedFile), ".ofd", StringComparison.OrdinalIgnoreCase))
                {
                    // OFD text mode joins the text that OfdFileUtils returns for the file, one
                    // item per line.
                    var ocrText = string.Join(Environment.NewLine, Fenratra.Core.Utils.OfdFileUtils.Extract(openedFile));

                    await this.ExecuteExtensionScriptAsync(new OcrFile(openedFile), ocrText, batchId);
                    this.ShowDetectResult(ocrText);
                }
            }
            else
            {
                try
                {
                    using Bitmap bitmap = new(pictureBoxForOCR.Image);

                    // OCR runs on a copy so that disposing the bitmap at the end of this block
                    // leaves the displayed image alone.
                    var detectText = await this.DetectTextAsync(bitmap, false);

                    // The image size is passed along with the file so the extractor knows the
                    // pixel size of the picture the text came from.
                    await DetectByFileType(new OcrFile(openedFile) { ImageSize = bitmap.Size }, detectText, batchId);

                    // When every area has a matching text block, the areas are listed by key in
                    // order. E.g. areas "Name" and "No" with blocks "Li" and "A12" give "Name:Li"
                    // and "No:A12". A count mismatch shows the raw text instead.
                    if (_detectAreas.Blocks.Any() && _detectAreas.Blocks.Count == _lastOcrResult?.TextBlocks.Count)
                    {
                        var i = 0;
                        var result = new StringBuilder();
                        foreach (var nameRect in _detectAreas.Blocks)
                        {
                            result.AppendLine($"{nameRect.Key}:{_lastOcrResult.TextBlocks[i++].Text}");
                        }
                        this.ShowDetectResult(result.ToString());
                    }
                    else
                    {
                        this.ShowDetectResult(detectText);
                    }
                }
                catch (DllNotFoundException ex)
                {
                    var msg = ExceptionUtils.GetExceptionMsg(ex);
                    this.ShowStatusMsg(msg, TType.Error);
                    if (MessageBox.Show(this, "您的系统可能缺少Visual C++运行库，是否立刻下载安装？", this.FindForm().Text, MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        ProcessUtils.OpenUrl(VCPPLib_URL);
                    }
                    return;
                }
                catch (Exception ex)
                {
                    // Any other error is shown in the status bar, and the rest of the method is
                    // skipped.
                    this.ShowStatusMsg("图片解析失败：" + ex.Message, TType.Error);
                    return;
                }
            }
            // Rows added by an extractor are shown twice: as "column:value" lines, with a blank
            // line after each row, and as an HTML table with a copy button in each row.
            if (detectResult.Rows.Count > 0)
            {
                //显示Html
                var text = new StringBuilder();
                var root = BuildHtmlRoot();
                var table = root.Body.AddChild("table");
                table.AddAttribute("class", "table table-sm");
                var tr = table.AddChild("tr");
                tr.AddChild("th", "名称");
                tr.AddChild("th", "值");
                // The unnamed third column holds the copy buttons.
                tr.AddChild("th");

                foreach (DataRow row in detectResult.Rows)
                {
                    //显示文本
                    foreach (DataColumn column in detectResult.Columns)
                    {
                        // The file name column is left out of both views.
                        if (column.ColumnName == "文件名")
                        {
                            continue;
                        }

                        text.AppendLine($"{column.ColumnName}:{row[column.ColumnName]}");

                        var tr1 = table.AddChild("tr");
                        tr1.AddChild("td", column.ColumnName);
                        tr1.AddChild("td", row[column.ColumnName]);

                        //增加复制按钮
                        var td = tr1.AddChild("td");
                        var btnCopy = td.AddChild("button", "复制");
                        btnCopy.AddAttribute("class", "btn btn-primary btn-sm");

                        // Each button carries the cell value as a one-item copy request for the
                        // handler registered in Load.
                        var csjs = new Fenratra.Core.Models.CsJs.CsJsRequest()
                        {
                            Command = "copy",
                            Params = new System.Collections.Generic.List<string> { row[column.ColumnName].ToString() }
                        };
                        // The copy button sends a JSON request through a JavaScript template
                        // literal. The handler in PhotoOCRPage_Load decodes it and puts the value on
                        // the clipboard.
                        btnCopy.Attributes.Add("onclick", "window.chrome.webview.postMessage(`" + csjs.ToJson() + "`);");
                    }
                    text.AppendLine();
                }

                //显示文本
                this.ShowDetectResult(text.ToString());
                // The HTML table is shown only for registered users; everyone gets the text.
                if (GlobalData.SoftwareInfo.IsRegistered())
                {
                    webView21.NavigateToString(root.ToString());
                    tabs1.SelectedTab = tpHtml;
                }
            }

            // In table mode the result box holds the HTML from StructureDetectAsync. Registered
            // users see it in WebView2; for others it is written to a temp name plus ".html" and
            // opened externally. GetTempFileName also creates an empty file under the bare temp
            // name.
            if (this.cboDetectType.Text == ImageDetectType.OcrTable)
            {
                if (GlobalData.SoftwareInfo.IsRegistered())
                {
                    webView21.NavigateToString(this.txtOcrResult.Text);
                    tabs1.SelectedTab = tpHtml;
                }
                else
                {
                    var file = Path.GetTempFileName() + ".html";
                    File.WriteAllText(file, this.txtOcrResult.Text, Encoding.UTF8);
                    ProcessUtils.OpenUrl(file);
                }
            }
            // Reached after every path that did not throw, including the document modes that found
            // no matching openedFile.
            this.ShowStatusMsg("图片识别结束。", TType.Success);
        }

        /// <summary>
        /// Builds the page skeleton used by both the table view and the warning page. The
        /// stylesheet from the Include folder is inlined into a style element, so the page needs no
        /// file access; without the file the page is unstyled. Callers add content through
        /// root.Body.
        /// </summary>
        private HtmlNode BuildHtmlRoot()
        {
            var html = new HtmlNode("html");

            var head = html.AddChild("head");
            var cssFile = Path.Combine(Application.StartupPath, "Include/bootstrap.min.css");
            if (File.Exists(cssFile))
            {
                head.AddChild("style", File.ReadAllText(cssFile));
            }

            var body = html.AddChild("body");
            // Bootstrap's m-2 class puts a small margin around the content.
            body.AddAttribute("class", "m-2");

            return html;
        }

        /// <summary>
        /// Runs one detect type over every matching file in the source folder, writes the results
        /// as the save type says, optionally renames each source file, and at the end saves any
        /// rows to Excel. Progress and errors go to the log box through Console.
        /// </summary>
        private async Task BatchDetect(Guid batchId)
        {
            fenratraLogBox.Clear();

            Console.WriteLine($"【{DateTime.Now:yyyy-MM-dd HH.mm.ss}】 {cboDetectType.Text}  开始...");

            // Checks run in order: source path set, output path set and absolute, source folder
            // present, output folder present or creatable; the first failure is logged and ends
            // the run.
            string srcDir = txtPath.Text;

            string desDir = txtSaveTo.Text;
            if (string.IsNullOrEmpty(srcDir))
            {
                Console.WriteLine("请选择待识别图片目录。");
                return;
            }
            if (string.IsNullOrEmpty(desDir) || !Path.IsPathRooted(desDir))
            {
                Console.WriteLine("请选择识别结果保存目录。");
                return;
            }

            if (!Directory.Exists(srcDir))
            {
                Console.WriteLine("待识别图片目录不存在：" + srcDir);
                return;
            }

            if (!Directory.Exists(desDir))
            {
                try
                {
                    Directory.CreateDirectory(desDir);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("识别结果保存目录创建失败：" + desDir);
                    Console.WriteLine(ex.Message);
                    return;
                }
            }
            // Stored for SaveResultToExcel, which writes the Excel file into this folder.
            PhotoOCRPageOptions.SaveToDir = desDir;

            DirectoryInfo srcDirInfo = new DirectoryInfo(srcDir);
            // An iterator: the folder scan and PDF page rendering run only while it is enumerated.
            var filesInfo = GetBatchDetectFiles(srcDirInfo, cboDetectType.Text, this.txtFileNameFilter.Text);

            // Any() starts its own enumeration, which stops at the first file; the foreach below
            // starts the iterator again from the scan.
            if (!filesInfo.Any())
            {
                Console.WriteLine("指定目录下没有可识别文件。" + srcDir);
                return;
            }

            Console.WriteLine("花费时间可能较长，请耐心等待。");

            // One Excel row per file is used only for the plain text modes, with the single-Excel
            // save type and no plugin script; in every other case the extractors or script decide
            // the columns.
            var isSingleTextExcel = (this.cboDetectType.Text == ImageDetectType.OcrText || this.cboDetectType.Text == ImageDetectType.OcrPdfText || this.cboDetectType.Text == ImageDetectType.OcrOfdText || this.cboDetectType.Text == ImageDetectType.OcrRawResultWithPosition) && this.cboSaveType.Text == ResultSaveType.ToSingleExcel && string.IsNullOrEmpty(this._resultEditRuleScript);
            // Single-file mode appends every result to one text file named after the source folder
            // and the start time.
            var singleTextFilePath = Path.Combine(desDir, $"{srcDirInfo.Name}-识别结果_" + DateTime.Now.ToString("yyyy-MM-dd.HH.mm.ss") + ".txt");

            if (isSingleTextExcel)
            {
                // Columns: the file name, then one per detect area in order, or a single text
                // column when there are no areas.
                detectResult.Columns.Add("文件名");
                if (_detectAreas.Blocks.Any())
                {
                    foreach (var area in _detectAreas.Blocks)
                    {
                        detectResult.Columns.Add(area.Key);
                    }
                }
                else
                {
                    detectResult.Columns.Add("提取文字");
                }
            }

            // Counts pages, not files, so it can pass the total: two files of which one is a
            // three-page PDF give a total of 2 but numbers 1 to 4.
            var photoIndex = 0;
            foreach (var ocrFile in filesInfo)
            {
                photoIndex++;

                Console.Write($"【{photoIndex}/{_totalFileCount}】分析文件：{ocrFile.CurrentPageFile}");
                GlobalData.ShowStatusText($"【{photoIndex}/{_totalFileCount}】{Path.GetFileName(ocrFile.CurrentPageFile)}");

                //识别出文本结果
                var ocrText = string.Empty;
                var isSuccess = true;
                // As in DetectTextAsync, no blocks are left over from an earlier image: the text
                // modes that read no blocks leave the area cells empty.
                _lastOcrResult = new OCRResult();
                if (this.cboDetectType.Text == ImageDetectType.OcrTrainTicket)
                {
                    // Train tickets are read from the original PDF or OFD file, not from an image.
                    await TrainTicketExtractor.ExtractAsync(ocrFile.OriginalFile, detectResult);
                }
                else if (this.cboDetectType.Text == ImageDetectType.OcrPdfText)
                {
                    // The page range from the batch box limits which pages are read from each PDF
                    // or OFD.
                    var pageNos = PageUtils.GetPageRange(this.txtPdfPageRange.Text);
                    ocrText = ExtractorBase.ExtractPdfToText(ocrFile.OriginalFile, pageNos);
                    await this.ExecuteExtensionScriptAsync(ocrFile, ocrText, batchId);
                }
                else if (this.cboDetectType.Text == ImageDetectType.OcrOfdText)
                {
                    var pageNos = PageUtils.GetPageRange(this.txtPdfPageRange.Text);
                    ocrText = string.Join(Environment.NewLine, Fenratra.Core.Utils.OfdFileUtils.Extract(ocrFile.OriginalFile, pageNos));
                    await this.ExecuteExtensionScriptAsync(ocrFile, ocrText, batchId);
                }
                else
                {
                    // For PDFs CurrentPageFile is a rendered page image, for other files the
                    // original image.
                    try
                    {
                        //使用PaddlecR 识别图片里的文字
                        using Bitmap bitmap = new(ocrFile.CurrentPageFile);
                        ocrFile.ImageSize = bitmap.Size;
                        ocrText = await this.DetectTextAsync(bitmap, true, Path.GetFileName(ocrFile.CurrentPageFile));

                        await DetectByFileType(ocrFile, ocrText, batchId);
                    }
                    catch (DllNotFoundException ex)
                    {
                        isSuccess = false;
                        //捕获抛出的DllNotFoundException
                        Console.WriteLine(ExceptionUtils.GetExceptionMsg(ex));
                        Console.WriteLine("您的系统可能缺少Visual C++运行库，请下载安装后再次尝试识别。");
                        Console.WriteLine($"Visual C++运行库下载地址： {VCPPLib_URL}");
                        break;
                    }
                    catch (Exception ex)
                    {
                        // The failure message takes the place of the text, so text file outputs
                        // record the failure; isSuccess false leaves the Excel row with only the
                        // file name and skips renaming.
                        ocrText = $"文件【{ocrFile.OriginalFile}】解析失败：{ex.Message}";
                        isSuccess = false;
                        Console.WriteLine(ex.Message);
                        Console.WriteLine(ex.StackTrace);
                    }
                }

                // Removes a rendered page image as soon as it has been used, only when it differs
                // from the source and lies under the temp folder; the iterator also tries to
                // delete it when it resumes.
                if (ocrFile.OriginalFile != ocrFile.CurrentPageFile && ocrFile.CurrentPageFile.StartsWith(Path.GetTempPath()) && File.Exists(ocrFile.CurrentPageFile))
                {
                    File.Delete(ocrFile.CurrentPageFile);
                }

                //自动创建文本文件并保存到输出目录
                var outputFilePath = string.Empty;
                // Each file adds one row, failed files included.
                if (isSingleTextExcel)
                {
                    var row = detectResult.NewRow();
                    row["文件名"] = ocrFile.OriginalFile;
                    if (isSuccess)
                    {
                        if (_detectAreas.Blocks.Any())
                        {
                            var i = 0;
                            foreach (var nameRect in _detectAreas.Blocks)
                            {
                                // ElementAtOrDefault leaves a cell empty when OCR returned fewer
                                // blocks than there are areas.
                                row[nameRect.Key] = _lastOcrResult?.TextBlocks.ElementAtOrDefault(i++)?.Text;
                            }
                        }
                        else
                        {
                            row["提取文字"] = ocrText;
                        }
                    }
                    detectResult.Rows.Add(row);
                }
                else if (this.cboSaveType.Text == ResultSaveType.ToEveryTextFile)
                {
                    //生成或补充文件名
                    outputFilePath = PathUtils.GetNewFilePath(srcDir, ocrFile.CurrentPageFile, desDir); //实际输出的文件
                    // Falls back to the output folder plus the page file's name when the computed
                    // path is not absolute.
                    if (!Path.IsPathRooted(outputFilePath))
                    {
                        outputFilePath = Path.Combine(desDir, Path.GetFileName(ocrFile.CurrentPageFile));
                    }
                    // The extension is added to the full name: table mode writes HTML, the other
                    // modes text.
                    if (this.cboDetectType.Text == ImageDetectType.OcrTable)
                    {
                        outputFilePath = outputFilePath + ".html";
                    }
                    else
                    {
                        outputFilePath = outputFilePath + ".txt";
                    }
                    File.WriteAllText(outputFilePath, ocrText);
                }
                else if (this.cboSaveType.Text == ResultSaveType.ToSingleFile)
                {
                    var txt = new StringBuilder();
                    // Each result gets a header line with its file name; the first append creates
                    // the file.
                    txt.AppendLine($"------------{Path.GetFileName(ocrFile.CurrentPageFile)}------------");
                    txt.AppendLine(ocrText);
                    txt.AppendLine();

                    File.AppendAllText(singleTextFilePath, txt.ToString());
                }

                // Renaming happens only for files whose detection succeeded.
                if (this.chkModifyFileName.Checked && isSuccess)
                {
                    //文件改名
                    if (!this.txtRenamePattern.ReadOnly && !string.IsNullOrWhiteSpace(this.txtRenamePattern.Text))
                    {
                        if (detectResult.Rows.Count > 0)
                        {
                            // Uses the table's last row, the one added for this file by the
                            // extractor or by the single-Excel step above.
                            var row = detectResult.Rows[detectResult.Rows.Count - 1];

                            var tmp = this.txtRenamePattern.Text.Trim();
                            foreach (DataColumn col in detectResult.Columns)
                            {
                                // Each "<column>" in the pattern becomes that column's value. E.g.
                                // "<Name>_<No>" with Name=Li and No=A12 gives "Li_A12", which
                                // keeps the source file's extension and folder.
                                tmp = tmp.Replace("<" + col.ColumnName + ">", row[col].ToString());
                            }
                            tmp = PathUtils.RemoveInvalidFileNameChars(tmp);

                            var newFile = Path.Combine(Path.GetDirectoryName(ocrFile.OriginalFile), tmp + Path.GetExtension(ocrFile.OriginalFile));
                            newFile = FileUtils.FileNameAddNoIfExists(newFile);

                            try
                            {
                                // A failed move is logged and the batch goes on with the next
                                // file.
                                File.Move(ocrFile.OriginalFile, newFile);
                            }
                            catch (Exception ex)
                            {
                                Console.WriteLine(ex.Message);
                            }
                        }
                    }
                    else
                    {
                        //文件名 =去除非法字符+扩展名
                        var fileName = PathUtils.RemoveInvalidFileNameChars(ocrText);
                        // The OCR text is cut to 200 characters before the extension is added.
                        if (fileName.Length > 200)
                        {
                            fileName = fileName.Substring(0, 200);
                        }

                        var newFile = Path.Combine(Path.GetDirectoryName(ocrFile.OriginalFile), fileName + Path.GetExtension(ocrFile.OriginalFile));
                        newFile = FileUtils.FileNameAddNoIfExists(newFile);

                        try
                        {
                            File.Move(ocrFile.OriginalFile, newFile);
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex.Message);
                        }
                    }
                }

                // The printed path is empty for the Excel and single-file save types.
                Console.WriteLine("\t👉 提取完成。" + outputFilePath);
            }

            Console.WriteLine();
            Console.WriteLine();

            //输出Excel文件
            if (detectResult.Rows.Count > 0)
            {
                this._lastSavedExcelFile = PhotoOCRPageOptions.SaveResultToExcel(this.cboDetectType.Text, this.cboSaveType.Text, detectResult);
            }
            else
            {
                Console.WriteLine($"【{DateTime.Now:yyyy-MM-dd HH.mm.ss}】 {"全部完成。"}");
                GlobalData.ShowStatusText("全部完成。");
            }
        }

        /// <summary>
        /// Lists the files for a batch run as an iterator. PDFs in the image modes are expanded
        /// into one item per rendered page, and each page image is deleted once the consumer moves
        /// on. The train ticket, PDF and OFD modes take every file of their types without the name
        /// filter or sorting.
        /// </summary>
        private IEnumerable<OcrFile> GetBatchDetectFiles(System.IO.DirectoryInfo srcDirInfo, string detectType, string fileNameFilter)
        {
            // The filter is a list of wildcards split on '|', matched against the file name
            // without case, e.g. "*.jpg|scan*". A blank filter matches every file.
            Func<string, bool> isMatch = (filePath) =>
            {
                if (string.IsNullOrWhiteSpace(fileNameFilter))
                {
                    return true;
                }

                return fileNameFilter.Split('|').Any(x => StringUtils.IsMatchWildcard(x, Path.GetFileName(filePath), RegexOptions.IgnoreCase, true));
            };

            string srcDir = srcDirInfo.FullName; //待识别图片目录
            // The sub-folder checkbox decides whether the scan is recursive.
            var searchOption = chkContainsSubFolder.Checked ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;

            List<OcrFile> files = new List<OcrFile>();

            if (detectType == ImageDetectType.OcrTrainTicket)
            {
                //只处理pdf、ofd文件
                files.AddRange(Directory.GetFiles(srcDir, "*.pdf", searchOption).Select(x => new OcrFile(x)));
                files.AddRange(Directory.GetFiles(srcDir, "*.ofd", searchOption).Select(x => new OcrFile(x)));

                // Set before the first yield, so the count is ready when the caller prints
                // progress.
                _totalFileCount = files.Count;

                foreach (OcrFile matchedFile in files)
                {
                    yield return matchedFile;
                }
            }
            else if (detectType == ImageDetectType.OcrPdfText)
            {
                //只处理pdf文件
                files.AddRange(Directory.GetFiles(srcDir, "*.pdf", searchOption).Select(x => new OcrFile(x)));

                _totalFileCount = files.Count;

                foreach (OcrFile matchedFile in files)
                {
                    yield return matchedFile;
                }
            }
            else if (detectType == ImageDetectType.OcrOfdText)
            {
                //只处理ofd文件
                files.AddRange(Directory.GetFiles(srcDir, "*.ofd", searchOption).Select(x => new OcrFile(x)));

                _totalFileCount = files.Count;

                foreach (OcrFile matchedFile in files)
                {
                    yield return matchedFile;
                }
            }
            else
            {
                // Image modes take picture files and PDFs; OFD files are left out.
                files.AddRange(Directory.GetFiles(srcDir, "*.jpg", searchOption).Select(x => new OcrFile(x)));
                files.AddRange(Directory.GetFiles(srcDir, "*.jpeg", searchOption).Select(x => new OcrFile(x)));
                files.AddRange(Directory.GetFiles(srcDir, "*.jpe", searchOption).Select(x => new OcrFile(x)));
                files.AddRange(Directory.GetFiles(srcDir, "*.png", searchOption).Select(x => new OcrFile(x)));
                files.AddRange(Directory.GetFiles(srcDir, "*.bmp", searchOption).Select(x => new OcrFile(x)));
                files.AddRange(Directory.GetFiles(srcDir, "*.gif", searchOption).Select(x => new OcrFile(x)));
                files.AddRange(Directory.GetFiles(srcDir, "*.tif", searchOption).Select(x => new OcrFile(x)));
                files.AddRange(Directory.GetFiles(srcDir, "*.tiff", searchOption).Select(x => new OcrFile(x)));
                files.AddRange(Directory.GetFiles(srcDir, "*.pdf", searchOption).Select(x => new OcrFile(x)));

                // Natural sort puts "img2" before "img10", ignoring case.
                files = files.Where(x => isMatch(x.OriginalFile)).OrderBy(x => x.OriginalFile, StringComparison.OrdinalIgnoreCase.WithNaturalSort()).ToList();

                _totalFileCount = files.Count;

                // Parsed once and applied to every PDF in the list.
                var pageNos = PageUtils.GetPageRange(this.txtPdfPageRange.Text);

                foreach (var file in files)
                {
                    if (file.IsPdf)
                    {
                        var pdfFile = file.OriginalFile;

                        var imgFiles = PdfUtils.ConvertToImages(pdfFile, pageNos, null, 2d);
                        // The rename step moves the source PDF after its first page succeeds;
                        // converting every page first keeps later pages from reading a file that
                        // has already moved.
                        if (this.chkModifyFileName.Checked)
                        {
                            //改名在下面的过程中进行，除非转换完成再OCR /
                            imgFiles = imgFiles.ToList();
                        }

                        foreach (var img in imgFiles)
                        {
                            // Keeps the PDF as the original file, with the page image and the key
                            // from the conversion result.
                            yield return new OcrFile(pdfFile, img.Value, img.Key);

                            //删除临时文件
                            try
                            {
                                // Runs when the consumer asks for the next item; failures to
                                // delete are ignored.
                                if (File.Exists(img.Value))
                                {
                                    File.Delete(img.Value);
                                }
                            }
                            catch
                            {
                            }
                        }

                        continue;
                    }
                    else
                    {
                        yield return file;
                    }
                }
            }
        }

        /// <summary>
        /// Runs the chosen plugin script over the text; File.Exists returns false for a null path,
        /// so nothing runs until a script is chosen.
        /// </summary>
        private async Task ExecuteExtensionScriptAsync(OcrFile ocrFile, string detectResultText, Guid? batchId)
        {
            if (File.Exists(this._resultEditRuleScript))
            {
                await CSharpScriptExecuter.ExecuteAsync(CreateInstance<CSharpScriptExecuteInstance>(ocrFile, detectResultText, batchId));
            }
        }

        /// <summary>
        /// Creates an extractor or script instance loaded with the page's shared state. ResultData
        /// is the live detectResult table, so rows the instance adds show up in the page's own
        /// table. Every type used here derives from CSharpScriptExecuteInstance and has a
        /// parameterless constructor.
        /// </summary>
        private CSharpScriptExecuteInstance CreateInstance<T>(OcrFile ocrFile, string detectResultText, Guid? batchId) where T : CSharpScriptExecuteInstance, new()
        {
            var instance = new T()
            {
                ScriptFile = _resultEditRuleScript,
                OcrFile = ocrFile,
                ExtractResultText = detectResultText,
                OcrResult = _lastOcrResult,
                ResultData = this.detectResult,
                OutputDir = this.txtSaveTo.Text,
            };
            // Left at its default when no batch ID is given.
            if (batchId.HasValue)
            {
                instance.BatchId = batchId.Value;
            }
            return instance;
        }

        private async Task<string> DetectTextAsync(Bitmap bitmap, bool isBatch, string? imageFileName = null)
        {

            // Reset first, so detect types that run no OCR leave an empty result rather than the
            // previous image's blocks.
            _lastOcrResult = new OCRResult();

            // The extractor types and plain text share one OCR call limited to the detect areas;
            // blocks are joined into plain text with tabs.
            if (this.cboDetectType.Text == ImageDetectType.OcrText || this.cboDetectType.Text == ImageDetectType.OcrElectronicInvoice || this.cboDetectType.Text == ImageDetectType.OcrPassportOfChina || this.cboDetectType.Text == ImageDetectType.OcrPassportOfChinaHY
                || this.cboDetectType.Text == ImageDetectType.OcrPassportMRZ || this.cboDetectType.Text == ImageDetectType.OcrVisaMRZ || this.cboDetectType.Text == ImageDetectType.OcrIdCard || this.cboDetectType.Text == ImageDetectType.OcrDrivingLicense || this.cboDetectType.Text == ImageDetectType.OcrVehicleRegistrationCertificate || this.cboDetectType.Text == ImageDetectType.OcrTwPassCard)
            {
                var ret = await PaddleOcrUtils.DetectTextAsync(bitmap, _detectAreas.GetBlocksByRate(bitmap.Size).Select(x => x.Value).ToList());

                _lastOcrResult = ret;

                string plainText = PaddleOcrUtils.ConvertToPlainText(_lastOcrResult.TextBlocks, "\t");
                return plainText;
            }
            else if (this.cboDetectType.Text == ImageDetectType.OcrRawResultWithPosition)
            {
                // Raw position mode returns the text blocks as indented JSON with tab indents; the
                // encoder allows every Unicode range, so Chinese text is written as is rather than
                // escaped.
                var ret = await PaddleOcrUtils.DetectTextAsync(bitmap, _detectAreas.GetBlocksByRate(bitmap.Size).Select(x => x.Value).ToList());

                _lastOcrResult = ret;

                var textBlocks = _lastOcrResult.TextBlocks;
                JsonSerializerOptions options = new JsonSerializerOptions();
                options.WriteIndented = true;
                options.IndentCharacter = '\t';
                options.IndentSize = 1;
                options.Encoder = JavaScriptEncoder.Create(UnicodeRanges.All);

                string jsonStr = JsonSerializer.Serialize(textBlocks, options);

                return jsonStr;
            }
            else if (this.cboDetectType.Text == ImageDetectType.OcrTable)
            {
                // Table mode runs the structure recogniser on the whole image, without detect
                // areas, and returns its HTML.
                var ret = await PaddleOcrUtils.StructureDetectAsync(bitmap, false);
                return ret;
            }

            // Any other detect type gets an empty string from here.
            return string.Empty;
        }

        #endregion 点击识别按钮+OCR图片识别

        #region 拖动事件

        /// <summary>
        /// Paste from the menu is available only on the single-picture tab.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, IntEventArgs e)
        {
            if (this.tabControl.SelectedTab == tabPage1)
            {
                this.tsmiPastePicture.Enabled = true;
            }
            else
            {
                this.tsmiPastePicture.Enabled = false;
            }
        }

        /// <summary>
        /// Accepts any drop that carries files; whether it is a folder is not checked here.
        /// </summary>
        private void txtPath_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data == null)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            //判断拖进来的数据格式
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.All;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        //拖拽完成后get路径，显示在txtPath框中
        private void txtPath_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data == null)
            {
                return;
            }

            // Takes the first dropped path. The designer wires both txtPath and txtSaveTo to this
            // handler, so the sender decides which box gets it.
            string dir = ((Array)e.Data.GetData(DataFormats.FileDrop, false)).GetValue(0).ToString();
            if (sender is System.Windows.Forms.TextBoxBase textBoxBase)
            {
                textBoxBase.Text = dir;
                return;
            }
            if (sender is AntdUI.Input input)
            {
                input.Text = dir;
                return;
            }
        }

        #endregion 拖动事件

        #region 控件事件

        private async void tsbDetectText_Click(object sender, EventArgs e)
        {
            await DetectImageAsync();
        }

        /// <summary>
        /// Re-applies the rename pattern rule for the new type, then enables the area and plugin
        /// menu items and limits the save types to what the type supports.
        /// </summary>
        private void cboDetectType_SelectedIndexChanged(object sender, EventArgs e)
        {
            chkModifyFileName_CheckedChanged(sender, new BoolEventArgs(chkModifyFileName.Checked));

            // Detect areas and plugins are offered only for plain text and PDF text.
            if (this.cboDetectType.Text == ImageDetectType.OcrText || this.cboDetectType.Text == ImageDetectType.OcrPdfText)
            {
                this.tsmiSetDetectArea.Enabled = true;
                this.tsmiSelectPluginFile.Enabled = true;
            }
            else
            {
                this.tsmiSetDetectArea.Enabled = false;
                this.tsmiSelectPluginFile.Enabled = false;
            }

            // ID card and train ticket results can only go to a single Excel file; table results
            // only to one file per image.
            if (this.cboDetectType.Text == ImageDetectType.OcrIdCard || this.cboDetectType.Text == ImageDetectType.OcrTrainTicket)
            {
                cboSaveType.Items.Clear();
                cboSaveType.Items.AddRange(new string[] { ResultSaveType.ToSingleExcel });
            }
            else if (this.cboDetectType.Text == ImageDetectType.OcrTable)
            {
                cboSaveType.Items.Clear();
                cboSaveType.Items.Add(ResultSaveType.ToEveryTextFile);
            }
            else
            {
                cboSaveType.Items.Clear();
                cboSaveType.Items.AddRange(ResultSaveType.All.ToArray());
            }
            // The first save type is selected again after each list change.
            cboSaveType.SelectedIndex = 0;
        }

        private void txtOcrResult_LinkClicked(object sender, System.Windows.Forms.LinkClickedEventArgs e)
        {
            // Links in the result text open through ProcessUtils.
            ProcessUtils.OpenUrl(e.LinkText);
        }

        private void btnShowAboutForm_Click(object sender, EventArgs e)
        {
            // The about form is limited to the current software and uses the host window's icon.
            var form = new AboutForm(this.FindForm(), GlobalData.SoftwareInfo)
            {
                DisplayMode = DisplayMode.OnlyForCurrentSoftware,
                Icon = this.FindForm().Icon,
            };
            form.ShowDialog();
        }

        #endregion 控件事件

        #region pictureBoxForOCR

        //拖拽进来图片展示到picturebox
        private void pictureBoxForOCR_DragEnter(object sender, DragEventArgs e)
        {
            //将拖拽过来的东西做限制：只接受存在的图片或PDF文件
            if (e.Data != null && e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                var files = e.Data.GetData(DataFormats.FileDrop) as string[];
                if (files == null || files.Length == 0)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }

                // Only the first dropped file is checked, by its lower-case extension.
                var f = Path.GetExtension(files[0]).ToLower();

                // The drop is accepted only when the first file is a picture, a PDF or an OFD and
                // exists on disk.
                if ((!PictureFileUtils.IsPicture(files[0])) && f != ".pdf" && f != ".ofd")
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }
                // The Link effect is set only for a file that exists.
                if (File.Exists(files[0]))
                {
                    e.Effect = DragDropEffects.Link;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Only the first dropped file is opened; the rest are ignored.
        /// </summary>
        private async void pictureBoxForOCR_DragDrop(object sender, DragEventArgs e)
        {
            // 将拖放进来的图片显示出来
            var files = e.Data?.GetData(DataFormats.FileDrop) as string[];
            if (files == null || files.Length == 0)
            {
                return;
            }

            await ShowFileToForm(files[0]);
        }

        /// <summary>
        /// Loads a file into the picture box and records which file it came from. PDFs are rendered
        /// and their first page shown; OFD files show a blank page. Load errors become a status
        /// message.
        /// </summary>
        private async Task ShowFileToForm(string file)
        {
            if (!File.Exists(file))
            {
                return;
            }

            if (file.EndsWith(".ofd", StringComparison.OrdinalIgnoreCase))
            {
                // OFD pages are not rendered: a blank page stands for the document, whose text the
                // OFD mode reads from openedFile.
                pictureBoxForOCR.Image = new Bitmap(595, 842);
                // Fills the new blank bitmap with white, since it starts out transparent.
                using (var g = Graphics.FromImage(pictureBoxForOCR.Image))
                {
                    g.Clear(Color.White);
                }
                ChangeZoom();
                this.openedFile = this.openedImgFile = file;
                ShowImageInfo();
                return;
            }

            var imgFile = file;
            if (file.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase))
            {
                // Renders the PDF's pages and shows the first; with no pages imgFile stays the PDF
                // path, and loading it below fails into the error message.
                var pdfFiles = (await PdfUtils.ConvertToImagesAsync(file)).ToList();
                if (pdfFiles.Any())
                {
                    imgFile = pdfFiles.First().Value;
                }
            }

            try
            {
                using FileStream fileStream = new FileStream(imgFile, FileMode.Open, FileAccess.Read);
                // The image keeps reading its stream, so it gets a copy in memory that stays open.
                var memoryStream = new MemoryStream();
                // The file stream closes at the end of the block; the image keeps using the memory
                // copy.
                fileStream.CopyTo(memoryStream);
                var img = System.Drawing.Image.FromStream(memoryStream);
                pictureBoxForOCR.Image = img;

                ChangeZoom();

                // Files under the temp folder keep openedFile unchanged.
                if (!file.StartsWith(Path.GetTempPath()))
                {
                    this.openedFile = file;
                }
                this.openedImgFile = imgFile;

                ShowImageInfo();
            }
            catch (Exception ex)
            {
                this.ShowStatusMsg("图片打开失败：" + ex.Message, TType.Error);
            }
        }

        #endregion pictureBoxForOCR

        #region 状态提示+图片基本信息显示

        /// <summary>
        /// Sets the alert text and the icon that matches the message type.
        /// </summary>
        private void ShowStatusMsg(string msg, TType ttype)
        {
            alertMsg.Text = msg;
            alertMsg.Icon = ttype;
        }

        /// <summary>
        /// Writes a result to the text box, replacing it or, in continuous capture mode, appending
        /// it with a running number. E.g. an empty box and "a" plus "b" on two lines give "1\ta"
        /// and "1\tb"; a next capture "c" adds a new line and "2\tc".
        /// </summary>
        private void ShowDetectResult(string detectResult)
        {
            if (this.tsbCaptureScreen2.Checked)
            {
                //追加模式
                if (this.txtOcrResult.Text.Length > 0)
                {
                    txtOcrResult.AppendText(Environment.NewLine);
                }
                else
                {
                    this._continuousDetectNo = 0;
                }

                this._continuousDetectNo++;
                // Blank lines are dropped only when the result has more than one line; a
                // single-line result is appended unchanged.
                var lines = detectResult.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                if (lines.Length > 1)
                {
                    detectResult = string.Join($"{Environment.NewLine}{this._continuousDetectNo}\t", lines);
                }

                txtOcrResult.AppendText($"{this._continuousDetectNo}\t{detectResult}");
            }
            else
            {
                //覆盖模式
                txtOcrResult.Text = detectResult;
            }
        }

        /// <summary>
        /// Clears the result box and puts a line like "(3/10) name.jpg    size    800 * 600" in the
        /// status bar. The name is from openedFile, the size from openedImgFile, so a PDF shows the
        /// size of its rendered page.
        /// </summary>
        private void ShowImageInfo()
        {
            txtOcrResult.Clear();
            var text = new StringBuilder();
            if (!string.IsNullOrEmpty(this.openedFile) && File.Exists(this.openedFile))
            {
                var no = GetFileNoInfo();
                if (!string.IsNullOrEmpty(no))
                {
                    text.Append(no);
                    text.Append(" ");
                }

                text.Append(Path.GetFileName(this.openedFile));
                text.Append("    ");
                text.Append(FileUtils.GetFileDisplaySize(this.openedImgFile));
            }

            text.Append("    ");

            if (pictureBoxForOCR.Image != null)
            {
                text.Append($"{pictureBoxForOCR.Image.Width} * {pictureBoxForOCR.Image.Height}");
            }

            GlobalData.ShowStatusText(text.ToString());
        }

        #endregion 状态提示+图片基本信息显示

        //扩展插件
        private void btnPlugin_Click(object sender, EventArgs e)
        {
            // Shows the plugin menu just below the button.
            this.cmsPlugin.Show(this.btnPlugin, new System.Drawing.Point(0, this.btnPlugin.Height));
        }

        private async void tsbPrevFile_Click(object sender, EventArgs e)
        {
            var prevFile = GetNextFile(this.openedImgFile, true);
            await ShowFileToForm(prevFile);
        }

        private async void tsbNextFile_Click(object sender, EventArgs e)
        {
            var nextFile = GetNextFile(this.openedImgFile);
            await ShowFileToForm(nextFile);
        }

        /// <summary>
        /// Returns the neighbour of a file among the files with the same extension in its folder,
        /// naturally sorted and wrapping at both ends: with three files, next from the third gives
        /// the first. A file not in the list gives the first for next and the last for prev.
        /// </summary>
        private string GetNextFile(string currFile, bool prev = false)
        {
            if (string.IsNullOrEmpty(currFile))
            {
                // Nothing is open yet; ShowFileToForm ignores the empty path.
                return string.Empty;
            }

            var allFiles = Directory.GetFiles(Path.GetDirectoryName(currFile), "*" + Path.GetExtension(currFile)).OrderBy(x => x, StringComparison.OrdinalIgnoreCase.WithNaturalSort()).ToList();
            var idx = allFiles.IndexOf(currFile);
            if (prev)
            {
                idx--;
            }
            else
            {
                idx++;
            }

            if (idx < 0)
            {
                idx = allFiles.Count - 1;
            }
            else if (idx >= allFiles.Count)
            {
                idx = 0;
            }

            return allFiles[idx];
        }

        //获取文件序号xx/zz格式
        private string GetFileNoInfo()
        {
            if (string.IsNullOrEmpty(this.openedImgFile))
            {
                return string.Empty;
            }

            // Same listing as GetNextFile; a file not found shows as "(0/n)".
            var allFiles = Directory.GetFiles(Path.GetDirectoryName(this.openedImgFile), "*" + Path.GetExtension(this.openedImgFile)).OrderBy(x => x, StringComparison.OrdinalIgnoreCase.WithNaturalSort()).ToList();
            var idx = allFiles.IndexOf(this.openedImgFile);
            return $"({idx + 1}/{allFiles.Count})";
        }

        //选择单次识别、批量识别后界面变化
        private void segmentedMain_SelectIndexChanged(object sender, IntEventArgs e)
        {
            // Segment index and tab index match: 0 is single, 1 is batch.
            this.tabControl.SelectedIndex = e.Value;
            this.txtPdfPageRange.Visible = e.Value == 1;
        }

        private void tsmiSelectPluginFile_Click(object sender, EventArgs e)
        {
            PluginManageForm pluginManageForm = new PluginManageForm();
            // On OK an empty selection clears the plugin, and the menu text and status bar change
            // back to match.
            if (pluginManageForm.ShowDialog() == DialogResult.OK)
            {
                this._resultEditRuleScript = pluginManageForm.SelectedPlugin;
                if (!string.IsNullOrEmpty(this._resultEditRuleScript))
                {
                    this.tsmiSelectPluginFile.Text = "插件:" + Path.GetFileNameWithoutExtension(_resultEditRuleScript);
                    GlobalData.ShowStatusText("已选择插件：" + Path.GetFileNameWithoutExtension(_resultEditRuleScript));
                }
                else
                {
                    this.tsmiSelectPluginFile.Text = "选择扩展插件";
                    GlobalData.ShowStatusText(string.Empty);
                }
            }
        }

        /// <summary>
        /// Opens the area editor on a clone, so Cancel leaves the current areas untouched. It shows
        /// the opened image if there is one and can render PDFs through the callback. OK replaces
        /// the areas and repaints the picture.
        /// </summary>
        private void tsmiSetDetectArea_Click(object sender, EventArgs e)
        {
            var form = new PictureAreaForm();
            form.SetAreas(_detectAreas.Clone());
            form.Icon = this.FindForm().Icon;
            if (!string.IsNullOrEmpty(openedImgFile))
            {
                form.ImgFile = openedImgFile;
            }
            form.CanOpenPdf = true;
            form.ConvertPdfToPictures = async (pdf) =>
            {
                var imgs = await PdfUtils.ConvertToImagesAsync(pdf);
                return imgs.Select(x => x.Value).ToList();
            };

            if (form.ShowDialog(this.FindForm()) == DialogResult.OK)
            {
                this._detectAreas = form.PictureBlocks;
                this.pictureBoxForOCR.Invalidate();
            }
        }

        /// <summary>
        /// Draws each detect area as a red frame, converted first to pixels for the image size and
        /// then to the zoom shown.
        /// </summary>
        private void pictureBoxForOCR_Paint(object sender, PaintEventArgs e)
        {
            if (pictureBoxForOCR.Image == null)
            {
                return;
            }

            foreach (var nameRect in _detectAreas.GetBlocksByRate(pictureBoxForOCR.Image.Size))
            {
                e.Graphics.DrawRectangle(new Pen(Color.Red, 2), ToCurrentRateRectangle(nameRect.Value));
            }
        }

        private Rectangle ToCurrentRateRectangle(Rectangle rect)
        {
            var currRate = GetZoomRate();

            // E.g. at 50% the rectangle 100,40,200,60 is drawn at 50,20,100,30.
            return new Rectangle((int)(rect.X * currRate), (int)(rect.Y * currRate), (int)(rect.Width * currRate), (int)(rect.Height * currRate));
        }

        //计算缩放比例
        private double GetZoomRate()
        {
            // "75%" gives 0.75.
            return GetZoomValue() / 100d;
        }

        //获取缩放比例值
        private int GetZoomValue()
        {
            // The label has to hold a whole number followed by "%"; int.Parse throws on anything
            // else.
            return int.Parse(this.tslZoomRate.Text.Replace("%", ""));
        }

        private void tsbZoomUp_Click(object sender, EventArgs e)
        {
            var val = GetZoomValue();
            // Zoom goes up in steps of 5 up to 200%; the new label text fires TextChanged, which
            // calls ChangeZoom.
            val += 5;
            if (val > 200)
            {
                val = 200;
            }

            this.tslZoomRate.Text = $"{val}%";
        }

        private void tsbZoomDn_Click(object sender, EventArgs e)
        {
            var val = GetZoomValue();
            // Zoom goes down in steps of 5 to no less than 10%.
            val -= 5;
            if (val < 10)
            {
                val = 10;
            }

            this.tslZoomRate.Text = $"{val}%";
        }

        //按照缩放比例重绘
        private void ChangeZoom()
        {
            var currRate = GetZoomRate();

            var img = pictureBoxForOCR.Image;
            if (img == null)
            {
                return;
            }

            // E.g. an 800 by 600 image at 75% makes the box 600 by 450.
            pictureBoxForOCR.Size = new System.Drawing.Size((int)(img.Width * currRate), (int)(img.Height * currRate));
        }

        private void tslZoomRate_TextChanged(object sender, EventArgs e)
        {
            ChangeZoom();
        }

        /// <summary>
        /// Locks the rename pattern box, then unlocks it only when renaming is checked and the
        /// detect type produces named columns or is plain text. Also called from the detect-type
        /// handler.
        /// </summary>
        private void chkModifyFileName_CheckedChanged(object sender, BoolEventArgs e)
        {
            this.txtRenamePattern.Enabled = false;
            this.txtRenamePattern.ReadOnly = true;

            if (!chkModifyFileName.Checked)
            {
                return;
            }

            if (this.cboDetectType.Text == ImageDetectType.OcrIdCard || this.cboDetectType.Text == ImageDetectType.OcrPassportMRZ || this.cboDetectType.Text == ImageDetectType.OcrVisaMRZ
                || this.cboDetectType.Text == ImageDetectType.OcrPassportOfChina || this.cboDetectType.Text == ImageDetectType.OcrPassportOfChinaHY
                || this.cboDetectType.Text == ImageDetectType.OcrElectronicInvoice
                || this.cboDetectType.Text == ImageDetectType.OcrDrivingLicense || this.cboDetectType.Text == ImageDetectType.OcrVehicleRegistrationCertificate
                || this.cboDetectType.Text == ImageDetectType.OcrTrainTicket || this.cboDetectType.Text == ImageDetectType.OcrTwPassCard
                || this.cboDetectType.Text == ImageDetectType.OcrText)
            {
                this.txtRenamePattern.Enabled = true;
                this.txtRenamePattern.ReadOnly = false;
            }
        }

        private void tsmiDataConverter_Click(object sender, EventArgs e)
        {
            var form = new DataConverterForm();
            form.Show();
        }

        /// <summary>
        /// Takes a screen capture and detects it at once. Cancel unchecks continuous mode; while
        /// that mode stays checked, each finished capture starts the next one by calling this
        /// handler again, until a capture is cancelled.
        /// </summary>
        private async void tsbCaptureScreen_Click(object sender, EventArgs e)
        {
            if (ScreenCaptureForm.ShowCapture(this.FindForm()) == DialogResult.OK)
            {
                this.pictureBoxForOCR.Image = ScreenCaptureForm.CapturedImage;
                // The capture has no file behind it, so the file-based modes find nothing to read.
                this.openedFile = string.Empty;
                await DetectImageAsync();
            }
            else
            {
                this.tsbCaptureScreen2.Checked = false;
                return;
            }

            if (this.tsbCaptureScreen2.Checked)
            {
                //如果是连续字幕捕获
                tsbCaptureScreen_Click(sender, e);
            }
        }

        private void tsbCaptureScreen2_CheckedChanged(object sender, EventArgs e)
        {
            // Continuous capture needs registration; otherwise the button is unchecked again and
            // the about form is shown. Unchecking fires this handler again, which then does
            // nothing.
            if (this.tsbCaptureScreen2.Checked)
            {
                if (!GlobalData.SoftwareInfo.IsRegistered())
                {
                    this.tsbCaptureScreen2.Checked = false;
                    AboutForm.ShowForm(this.FindForm(), DisplayMode.OnlyForCurrentSoftware);
                    return;
                }

                tsbCaptureScreen_Click(sender, e);
            }
        }

        private void tsmiTableCompareTool_Click(object sender, EventArgs e)
        {
            // Opens the compare tool with the last batch Excel file on the left and the result
            // table's name as the sheet on both sides.
            var form = new ExcelCompareCore.MainForm();
            form.Icon = this.FindForm().Icon;
            form.ShowFooter = false;
            form.ShowTextCompare = false;
            form.LeftFilePath = _lastSavedExcelFile;
            form.LeftFileSheet = this.detectResult.TableName;
            form.RightFileSheet = this.detectResult.TableName;
            PhotoOCRPageOptions.SetExcelCompareForm(form);
            form.ShowDialog(this.FindForm());
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // F4 checks the continuous capture button, and its CheckedChanged handler starts
            // capturing; if it is already checked, no change event fires. The key is reported as
            // handled.
            if (keyData == Keys.F4)
            {
                this.tsbCaptureScreen2.Checked = true;
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void tsmiMergePdfDetectResult_Click(object sender, EventArgs e)
        {
            // The merge form opens without blocking, with the host window's icon.
            var frm = new PdfDetectResultMergeForm();
            frm.Icon = this.FindForm().Icon;
            frm.Show();
        }

        private void tsmiBatchFileRename_Click(object sender, EventArgs e)
        {
            // The rename and split tools open through ShowToolForm on the host form, each with its
            // own title.
            this.FindForm().ShowToolForm(new ComRenamePage(), "文件批量改名");
        }

        private void tsmiSplitPicture_Click(object sender, EventArgs e)
        {
            this.FindForm().ShowToolForm(new PictureSplitPage(), "图片批量分割工具");
        }
    }
}
