/*
 * Drives the OCR program's MainForm end to end. The constructor sets it up as an unregistered copy
 * with a buy QR code, replaces the detect-type list with nine entries, shows the form and takes
 * its page. Tests make PNGs, PDFs and OFDs in a temp folder under the user profile, open them
 * through the toolbar's file dialog, choose a detect type and click detect. Detect waits until the
 * page is enabled again and returns the result box text; batch tests check the files in the save
 * folder instead. Dispose puts Console.Out back, removes the app data and deletes the folder.
 */
using System.Data;
using System.IO;
using DranoNiaCommon.Forms;
using DranoNiaCommon.Models;
using DranoNiaCommon.Utils;
using PictureOcrCore;
using Xunit;

namespace Tests;

/// <summary>The OCR program's window, set up as Program.Main sets it up, driven through its controls.</summary>
public sealed class PictureOcrTests : IDisposable
{
    /// <summary>
    /// Console.Out is captured before the program runs, so Dispose can restore it whatever writer
    /// the program installs meanwhile.
    /// </summary>
    private readonly TextWriter _console = Console.Out;
    // The page treats files under the temp folder as its own page images, so the user's files live elsewhere.
    private readonly TempDir _dir = new(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile));
    private PictureOcrCore.MainForm _form;
    private PhotoOCRPage _page;

    public PictureOcrTests()
    {
        UiThread.Run(() =>
        {
            // As Program.Main: the licence in force (an unregistered copy in its trial), the nine detect types.
            GlobalData.SoftwareInfo = new SoftwareInfo
            {
                SoftwareNameCn = "图片识别", SoftwareNameEn = "PictureOcrTest" + Guid.NewGuid().ToString("N"), NeedBuy = true,
                BindType = BindType.Lifetime, BuyQrCode = new Bitmap(8, 8),
            };
            // This is set before MainForm is built, so the page's detect-type list is made from
            // these nine strings, and the tests select items by exactly these texts.
            PhotoOCRPageOptions.GetDetectTypes = () => new()
            {
                "从图片/PDF中识别提取文本", "从文字PDF中提取文本", "从文字OFD中提取文本", "身份证", "中国护照",
                "电子发票(普通/增值税)", "电子发票(铁路电子客票)", "原始结果(带坐标)", "从图片中提取表格",
            };
            _form = new PictureOcrCore.MainForm();
            _form.Show();
            // The page is a private field of the form, so it is reached by name.
            _page = Ui.Field<PhotoOCRPage>(_form, "photoOCRPage1");
        });
    }

    public void Dispose()
    {
        UiThread.Run(() =>
        {
            _form.Dispose();
            Console.SetOut(_console);
            AppData.Remove(GlobalData.SoftwareInfo);
            _dir.Dispose();
        });
    }

    /// <summary>
    /// Reads a named private member of the page; a wrong name or type fails inside Ui.Field.
    /// </summary>
    private T Get<T>(string name) => Ui.Field<T>(_page, name);

    /// <summary>Opens a file through the open button and its file dialog.</summary>
    private void Open(string file)
    {
        // The image is cleared first, so the pump below waits for a freshly loaded picture even
        // when the same file was shown before.
        var box = Get<PictureBox>("pictureBoxForOCR");
        box.Image = null;
        // Ui.Modal clicks the open button and fills the file dialog that appears with the given
        // name.
        Ui.Modal(() => Ui.Click(Get<ToolStripButton>("tsbOpenPicture")), Ui.FileName(file));
        Ui.Pump(() => box.Image != null);
        // On failure the message carries the page's alert text, which is where a load error
        // appears.
        Assert.True(box.Image != null, "not opened: " + Get<AntdUI.Alert>("alertMsg").Text);
    }

    /// <summary>
    /// Chooses the detect type, clicks detect and waits until the page is enabled again, which is
    /// how the end of a run is seen. The returned text matters only in single-file mode.
    /// </summary>
    private string Detect(string detectType)
    {
        Get<AntdUI.Select>("cboDetectType").SelectedItem = detectType;
        Ui.Click(Get<AntdUI.Button>("btnDetectText"));
        Ui.Pump(() => _page.Enabled);
        return Get<RichTextBox>("txtOcrResult").Text;
    }

    /// <summary>
    /// The name is relative to the temp folder and may include a subfolder, which must already
    /// exist; each line is drawn at its x, y position and the picture is saved as PNG.
    /// </summary>
    private string Picture(string name, int width, int height, params (string text, int x, int y)[] lines)
    {
        var file = Path.Combine(_dir.Path, name);
        using var bmp = OcrToolsTests.Picture(width, height, lines);
        bmp.Save(file, System.Drawing.Imaging.ImageFormat.Png);
        return file;
    }

    [Fact]
    public void SingleImage_PlainText()
    {
        UiThread.Run(() =>
        {
            Open(Picture("a.png", 800, 200, ("Invoice 12345", 20, 20), ("Total 88.50", 20, 110)));
            var text = Detect("从图片/PDF中识别提取文本");
            Assert.Contains("Invoice 12345", text);
            Assert.Contains("Total 88.50", text);
        });
    }

    [Fact]
    public void SingleFile_TextPdfAndOfd_AreReadWithoutOcr()
    {
        UiThread.Run(() =>
        {
            var pdf = Path.Combine(_dir.Path, "t.pdf");
            // The first page holds one line and the second page two. The expected text joins them
            // in page order with newlines, once carriage returns are removed.
            TestFiles.Pdf(pdf, 300, 300, new[] { ("第一页文字", 20, 200) }, new[] { ("第二页文字", 20, 200), ("The MIME database", 20, 150) });
            Open(pdf);
            Assert.Equal("第一页文字\n第二页文字\nThe MIME database", Detect("从文字PDF中提取文本").Trim().Replace("\r", ""));

            var ofd = Path.Combine(_dir.Path, "t.ofd");
            TestFiles.Ofd(ofd, new[] { ("电子", 10, 10), ("文件", 40, 10) });
            Open(ofd);
            // The two texts share y = 10, so they are read as one line and joined by a tab.
            Assert.Equal("电子\t文件", Detect("从文字OFD中提取文本").Trim());
        });
    }

    [Fact]
    public void SingleFile_TrainTicketPdf_ShowsItsFields()
    {
        UiThread.Run(() =>
        {
            var pdf = Path.Combine(_dir.Path, "ticket.pdf");
            // The train number line carries no label; the ticket mode still reports it as
            // 车次号:G1234.
            TestFiles.Pdf(pdf, 595, 842, new[] { ("开票日期:2024年01月02日", 20, 780), ("发票号码:24119000000012345678", 20, 760), ("G1234", 20, 740) });
            Open(pdf);
            var text = Detect("电子发票(铁路电子客票)");
            Assert.Contains("发票号码:24119000000012345678", text);
            Assert.Contains("车次号:G1234", text);
        });
    }

    [Fact]
    public void SingleImage_IdCard_RawResult_AndTable()
    {
        UiThread.Run(() =>
        {
            Open(Picture("id.png", 900, 260, ("姓名 张三", 20, 20), ("性别 男", 20, 100), ("公民身份号码 110101199001021234", 20, 180)));
            var id = Detect("身份证");
            Assert.Contains("性别:男", id);
            Assert.Contains("公民身份号码:110101199001021234", id);

            // The raw mode returns a JSON list of text blocks, each one keeping its four corner
            // points.
            var raw = System.Text.Json.JsonSerializer.Deserialize<List<PaddleOCRSharp.TextBlock>>(Detect("原始结果(带坐标)"))!;
            Assert.Contains(raw, b => b.Text.Contains("110101199001021234") && b.BoxPoints.Count == 4);

            // A ruled table, 3 x 3 cells, its rules 1 and 3 px wide.
            var table = Path.Combine(_dir.Path, "table.png");
            using (var bmp = OcrToolsTests.Picture(720, 250, ("名称", 20, 15), ("Price", 260, 15), ("产地", 500, 15), ("Apple", 20, 95), ("12", 260, 95), ("山东", 500, 95), ("梨子", 20, 175), ("80", 260, 175), ("Hebei", 500, 175)))
            {
                using (var g = Graphics.FromImage(bmp))
                {
                    // Horizontal rules at y 5, 80, 160 and 240 and vertical ones at x 5, 245, 485
                    // and 714 make the 3 x 3 grid; the text rows at y 15, 95 and 175 sit between
                    // them.
                    foreach (var y in new[] { 5, 80, 160, 240 }) g.FillRectangle(Brushes.Black, 5, y, 710, y == 80 ? 3 : 1);
                    foreach (var x in new[] { 5, 245, 485, 714 }) g.FillRectangle(Brushes.Black, x, 5, x == 245 ? 3 : 1, 236);
                }
                bmp.Save(table, System.Drawing.Imaging.ImageFormat.Png);
            }
            Open(table);
            var html = Detect("从图片中提取表格");
            // Each grid row becomes one tr, with the cells in left-to-right order.
            Assert.Contains("<tr><td>名称</td><td>Price</td><td>产地</td></tr><tr><td>Apple</td><td>12</td><td>山东</td></tr><tr><td>梨子</td><td>80</td><td>Hebei</td></tr>", html);
        });
    }

    [Fact]
    public void Batch_FolderWithSubfolder_IntoEachSaveType()
    {
        UiThread.Run(() =>
        {
            var src = Path.Combine(_dir.Path, "in");
            Directory.CreateDirectory(Path.Combine(src, "sub"));
            Picture("in/a.png", 600, 120, ("Alpha 111", 20, 30));
            Picture("in/sub/b.png", 600, 120, ("Beta 222", 20, 30));
            TestFiles.Pdf(Path.Combine(src, "scan.pdf"), 300, 100, new[] { ("Gamma 333", 20, 50) });
            // The save folder lies inside the source folder; a run makes no folder beside it or its parents.
            var output = Path.Combine(src, "ocr");
            // Collects the subfolders of src and of each of its parents up to the root, leaving
            // out the save folder, which a run is allowed to create.
            string[] Beside()
            {
                var dirs = new List<string>();
                for (var d = src; d != null; d = Path.GetDirectoryName(d)) dirs.AddRange(Directory.GetDirectories(d));
                return dirs.Where(d => d != output).ToArray();
            }
            // This snapshot is taken before any run and compared afterwards, so any other folder a
            // run makes shows up as a difference.
            var beside = Beside();
            // Batch mode sits behind the licence check (its panel is disabled unregistered); the test starts behind it.
            Get<AntdUI.Segmented>("segmentedMain").SelectIndex = 1;
            // At the window's own size every batch field lies inside the page.
            var page = _page.RectangleToScreen(_page.ClientRectangle);
            Assert.All(Ui.Controls(Get<TableLayoutPanel>("panelBatchCondition")), c => Assert.True(page.Contains(c.RectangleToScreen(c.ClientRectangle)), c.Name));
            Get<AntdUI.Input>("txtPath").Text = src;
            Get<AntdUI.Input>("txtSaveTo").Text = output;
            var saveType = Get<AntdUI.Select>("cboSaveType");

            Get<AntdUI.Select>("cboDetectType").SelectedItem = "从图片/PDF中识别提取文本";
            saveType.SelectedItem = "每幅图片生成一个文本文件";
            Detect("从图片/PDF中识别提取文本");
            // One text file per picture, named after the source file plus .txt, mirroring the
            // source's subfolder under the save folder.
            Assert.Contains("Beta 222", File.ReadAllText(Path.Combine(output, "sub", "b.png.txt")));
            Assert.Contains("Alpha 111", File.ReadAllText(Path.Combine(output, "a.png.txt")));
            // The PDF's page is read as an image named with _1, so its text file is
            // scan_1.jpg.txt.
            Assert.True(File.Exists(Path.Combine(output, "scan_1.jpg.txt")), "a PDF's page text is in the save folder");
            Assert.Equal(beside, Beside());

            saveType.SelectedItem = "合并结果到一个文本文件";
            Detect("从图片/PDF中识别提取文本");
            // The merged file's name begins with the source folder's name, and exactly one such
            // file is expected; each picture's text is headed by its name between dashes.
            var single = File.ReadAllText(Directory.GetFiles(output, "in-识别结果_*.txt").Single());
            Assert.Contains("------------a.png------------", single);
            Assert.Contains("Beta 222", single);

            saveType.SelectedItem = "合并结果到一个Excel文件";
            Detect("从图片/PDF中识别提取文本");
            // The first sheet is read and its first row is turned into column names; the three
            // rows are a.png, b.png and the PDF's page, with a.png first.
            var table = ClosedXmlCommon.ClosedXmlUtils.ReadAllCellData(Directory.GetFiles(output, "图片识别结果_*.xlsx").Single(), 1)!;
            ClosedXmlCommon.ClosedXmlUtils.SetFirstRowForColumnName(table);
            Assert.Equal(3, table.Rows.Count);
            Assert.Contains("Alpha 111", (string)table.Rows[0]["提取文字"]);

            // Named areas in a mode that reads no text blocks leave their cells empty.
            Get<PictureBlocks>("_detectAreas").Blocks.Add("区域1", new Rectangle(0, 0, 50, 50));
            Get<PictureBlocks>("_detectAreas").Blocks.Add("区域2", new Rectangle(50, 0, 50, 50));
            Get<AntdUI.Select>("cboDetectType").SelectedItem = "从文字PDF中提取文本";
            saveType.SelectedItem = "合并结果到一个Excel文件";
            // Old workbooks are deleted, so Single finds only the one this run writes.
            foreach (var old in Directory.GetFiles(output, "图片识别结果_*.xlsx")) File.Delete(old);
            Detect("从文字PDF中提取文本");
            table = ClosedXmlCommon.ClosedXmlUtils.ReadAllCellData(Directory.GetFiles(output, "图片识别结果_*.xlsx").Single(), 1)!;
            ClosedXmlCommon.ClosedXmlUtils.SetFirstRowForColumnName(table);
            // The columns are the file name and then one per area, in the order the areas were
            // added.
            Assert.Equal(new[] { "文件名", "区域1", "区域2" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.All(table.Rows.Cast<DataRow>(), r => Assert.Equal("", r["区域1"].ToString()));
        });
    }

    [Fact]
    public void PluginMenu_OpensEachTool_AndTheLicensedOnesAreRefused()
    {
        UiThread.Run(() =>
        {
            var menu = Get<ContextMenuStrip>("cmsPlugin");
            // Item finds a menu entry by its Name; Open counts every open form in the application.
            ToolStripItem Item(string name) => menu.Items.Cast<ToolStripItem>().Single(x => x.Name == name);
            int Open() => Application.OpenForms.Count;

            var before = Open();
            Ui.Click(Item("tsmiDataConverter"));
            Ui.Click(Item("tsmiMergePdfDetectResult"));
            // The two non-modal tools each add exactly one form.
            Assert.Equal(before + 2, Open());
            Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is DataToolsCore.DataConverter.DataConverterForm);

            // 表格比较 is modal: answered at once, it must have opened its window.
            Assert.Equal(1, Ui.AnswerDialogs(() => Ui.Click(Item("tsmiTableCompareTool")), DialogResult.Cancel));

            // Unregistered, the batch rename and picture split tools open the buy page instead.
            var answered = Ui.AnswerDialogs(() => Ui.Click(Item("tsmiBatchFileRename")), DialogResult.Cancel);
            Assert.Equal(1, answered);
            // One dialog is answered with Cancel, and no open form contains the rename page, so
            // the tool itself was not shown.
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.Controls.OfType<BatchFileRenameCore.ComRenamePage>().Any());
        });
    }

    [Fact]
    public void PdfResultMerge_JoinsTheWorkbooksRowsByFileName()
    {
        UiThread.Run(() =>
        {
            // Writes a DataTable with the given columns and rows to a workbook under the temp
            // folder and returns its path.
            string Book(string name, string[] columns, params string[][] rows)
            {
                var table = new DataTable();
                foreach (var c in columns) table.Columns.Add(c);
                foreach (var r in rows) table.Rows.Add(r);
                var file = Path.Combine(_dir.Path, name);
                ClosedXmlCommon.ClosedXmlUtils.ExportDataTableToExcel(file, table, null);
                return file;
            }
            var first = Book("p1.xlsx", new[] { "文件名", "金额" }, new[] { "a.pdf", "10" }, new[] { "b.pdf", "20" });
            // 文件名 need not be the first column; a sheet without it has nothing to join.
            var second = Book("p2.xlsx", new[] { "日期", "文件名" }, new[] { "2024-01-02", "a.pdf" }, new[] { "skipped", "" }, new[] { "2024-03-04", "c.pdf" });
            var third = Book("p3.xlsx", new[] { "备注" }, new[] { "x" });

            Ui.Click(Get<ContextMenuStrip>("cmsPlugin").Items["tsmiMergePdfDetectResult"]);
            var form = Application.OpenForms.OfType<PictureOcrCore.Forms.PdfDetectResultMergeForm>().Single();
            // The drop includes the third book, which has no 文件名 column, and a .txt path that is
            // not a workbook.
            Ui.DropFiles(Ui.Field<DataGridView>(form, "dgvFileList"), first, second, third, Path.Combine(_dir.Path, "not-a-book.txt"));
            var merged = Path.Combine(_dir.Path, "merged.xlsx");
            // Execute opens a save dialog, which is given the merged path; the callback sets OK on
            // the form that closes the run.
            Ui.Modal(() => Ui.Click(Ui.Field<AntdUI.Button>(form, "btnExec")), Ui.FileName(merged), f => f.DialogResult = DialogResult.OK);
            form.Dispose();

            var table = ClosedXmlCommon.ClosedXmlUtils.ReadAllCellData(merged, 1)!;
            ClosedXmlCommon.ClosedXmlUtils.SetFirstRowForColumnName(table);
            // Rows are matched on 文件名: a.pdf takes values from both books, b.pdf only from the
            // first and c.pdf only from the second; the skipped row adds nothing.
            Assert.Equal(new[] { "a.pdf|10|2024-01-02", "b.pdf|20|", "c.pdf||2024-03-04" },
                table.Rows.Cast<DataRow>().Select(r => $"{r["文件名"]}|{r["金额"]}|{r["日期"]}"));
        });
    }

    [Fact]
    public void DetectAreas_DrawnSavedAndLoadedInThePicker_AreReadOneByOne()
    {
        UiThread.Run(() =>
        {
            Open(Picture("areas.png", 800, 240, ("Alpha 111", 20, 20), ("Beta 222", 420, 150)));
            var json = Path.Combine(_dir.Path, "areas.json");
            Ui.Modal(() => Ui.Click(Get<ToolStripMenuItem>("tsmiSetDetectArea")), picker =>
            {
                var box = Ui.Field<PictureBox>(picker, "pictureBoxMain");
                // Drag raises mouse down, move and up on the picker's picture box, as a
                // left-button drag would.
                void Drag(int x0, int y0, int x1, int y1)
                {
                    Ui.Raise(box, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x0, y0, 0));
                    Ui.Raise(box, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, x1, y1, 0));
                    Ui.Raise(box, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x1, y1, 0));
                }
                Drag(5, 5, 380, 100);
                // A 3 x 3 drag is too small to count, so only two areas remain.
                Drag(3, 3, 6, 6); // a click, not an area
                // The drag runs from (900, 300), outside the 800 x 240 picture, to (400, 130) and
                // is clipped to the picture: x 400 to 800 and y 130 to 240, the Rectangle(400,
                // 130, 400, 110) asserted below.
                Drag(900, 300, 400, 130); // dragged up-left from outside the picture
                // The areas are saved to JSON, cleared and loaded back, so the result below is
                // what survived that round trip.
                Ui.Modal(() => Ui.Click(Ui.Field<AntdUI.Button>(picker, "btnSave")), Ui.FileName(json));
                Ui.Click(Ui.Field<ToolStripMenuItem>(picker, "tsmiClear"));
                Ui.Modal(() => Ui.Click(Ui.Field<AntdUI.Button>(picker, "btnOpen")), Ui.FileName(json));
                // A name typed twice: the second area gets a new one.
                Ui.Field<DataGridView>(picker, "dgvAreas").Rows[1].Cells[Ui.Field<DataGridViewColumn>(picker, "colName").Index].Value = "区域1";
                Ui.Click(Ui.Field<AntdUI.Button>(picker, "btnOK"));
            });

            var areas = Get<PictureBlocks>("_detectAreas").Blocks;
            Assert.Equal(new[] { "区域1", "区域2" }, areas.Keys);
            Assert.Equal(new Rectangle(400, 130, 400, 110), areas["区域2"]);
            // Each area is read on its own and prefixed with its name: Alpha at (20, 20) falls in
            // the first area and Beta at (420, 150) in the second.
            Assert.Equal("区域1:Alpha 111\n区域2:Beta 222", Detect("从图片/PDF中识别提取文本").Trim().Replace("\r", ""));
        });
    }

    [Fact]
    public void Toolbar_PreviousAndNextGoRoundTheFolder_AndZoomIsClamped()
    {
        UiThread.Run(() =>
        {
            // n1, n2 and n10 are PNGs beside one JPG. Going next from n2 reaches n10, so numbers
            // are ordered by value (plain string order would put n10 before n2).
            var files = new[] { "n1.png", "n2.png", "n10.png" }.Select(n => Picture(n, 200, 100)).ToArray();
            Picture("other.jpg", 200, 100);
            // openedImgFile is the page's private path of the shown file.
            string Shown() => Path.GetFileName(Get<string>("openedImgFile"));
            void Go(string button, string expected)
            {
                Ui.Click(Get<ToolStripButton>(button));
                // Waits up to 10 seconds for the shown file to change.
                Ui.Pump(() => Shown() == expected, 10000);
                Assert.Equal(expected, Shown());
            }
            Open(files[1]);
            Go("tsbNextFile", "n10.png");
            // From the last file, next wraps round to n1, so other.jpg is not in this cycle.
            Go("tsbNextFile", "n1.png");
            Go("tsbPrevFile", "n10.png");

            var box = Get<PictureBox>("pictureBoxForOCR");
            Ui.Click(Get<ToolStripButton>("tsbZoomUp"));
            // From 100%, one zoom-up step gives 210 x 105 for the 200 x 100 picture, which is
            // 105%.
            Assert.Equal(new Size(210, 105), box.Size);
            Get<ToolStripLabel>("tslZoomRate").Text = "200%";
            Ui.Click(Get<ToolStripButton>("tsbZoomUp"));
            // At 200%, a further zoom-up leaves 400 x 200, so 200% is the upper limit.
            Assert.Equal(new Size(400, 200), box.Size);
            Get<ToolStripLabel>("tslZoomRate").Text = "10%";
            Ui.Click(Get<ToolStripButton>("tsbZoomDn"));
            // At 10%, zoom-down leaves the label at 10%, the lower limit.
            Assert.Equal("10%", Get<ToolStripLabel>("tslZoomRate").Text);
        });
    }

    [Fact]
    public void ScreenCapture_ReadsTheDraggedPartOfTheScreen()
    {
        UiThread.Run(() =>
        {
            // A borderless white form at (100, 100), 520 x 160, gives the capture a known target.
            using var other = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(100, 100), Size = new Size(520, 160), FormBorderStyle = FormBorderStyle.None, BackColor = Color.White };
            other.Controls.Add(new Label { Text = "Capture 777", Font = new Font(FontFamily.GenericSansSerif, 32), ForeColor = Color.Black, Dock = DockStyle.Fill });
            other.Show();
            // Pumps for 500 ms with a condition that never holds, so the form is painted on screen
            // before the capture.
            Ui.Pump(() => false, 500);
            Get<AntdUI.Select>("cboDetectType").SelectedItem = "从图片/PDF中识别提取文本";

            Ui.Modal(() => Ui.Click(Get<ToolStripButton>("tsbCaptureScreen")), capture =>
            {
                var box = Ui.Field<PictureBox>(capture, "pictureBoxMain");
                // The drag goes up-left from (620, 260) to (100, 100), covering exactly the other
                // form's bounds, so the captured picture is 520 x 160.
                Ui.Raise(box, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 620, 260, 0));
                Ui.Raise(box, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 100, 100, 0));
                Ui.Raise(box, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 100, 100, 0));
            });
            // The capture starts recognition by itself, so the test waits until the page is
            // enabled again and the result box is no longer empty.
            Ui.Pump(() => _page.Enabled && Get<RichTextBox>("txtOcrResult").Text != "");

            Assert.Equal(new Size(520, 160), Get<PictureBox>("pictureBoxForOCR").Image.Size);
            Assert.Contains("Capture 777", Get<RichTextBox>("txtOcrResult").Text);

            // Continuous capture (F4) needs a registered copy: unregistered, the buy page opens and the mode stays off.
            var continuous = Get<ToolStripButton>("tsbCaptureScreen2");
            // Setting Checked runs the licence check; the buy dialog is answered with Cancel and
            // the button is unchecked again.
            Assert.Equal(1, Ui.AnswerDialogs(() => continuous.Checked = true, DialogResult.Cancel));
            Assert.False(continuous.Checked);
        });
    }

    [Fact]
    public void Batch_WithAPluginChosenInItsWindow_RenamesEachPictureByThePluginsField()
    {
        UiThread.Run(() =>
        {
            // The plugin is a zip holding Main.cs. Its script makes a row with the original file
            // and a 编号 taken as the second space-separated word of the text, so "Code A101" gives
            // A101.
            var zip = Path.Combine(_dir.Path, "编号插件.zip");
            using (var archive = System.IO.Compression.ZipFile.Open(zip, System.IO.Compression.ZipArchiveMode.Create))
            using (var main = new StreamWriter(archive.CreateEntry("Main.cs").Open()))
                main.Write("var r = NewRow(); SetRowValue(r, \"文件名\", OriginalFile); SetRowValue(r, \"编号\", ExtractResultText.Trim().Split(' ')[1]);");
            // The plugin window adds the zip through its file dialog; after OK, the menu item
            // shows the zip's base name as the chosen plugin.
            Ui.Modal(() => Ui.Click(Get<ToolStripMenuItem>("tsmiSelectPluginFile")), plugins =>
            {
                Ui.Modal(() => Ui.Click(Ui.Field<Button>(plugins, "btnAdd")), Ui.FileName(zip));
                Ui.Click(Ui.Field<Button>(plugins, "btnOK"));
            });
            Assert.Equal("插件:编号插件", Get<ToolStripMenuItem>("tsmiSelectPluginFile").Text);

            var src = Path.Combine(_dir.Path, "in");
            Directory.CreateDirectory(src);
            Picture("in/a.png", 600, 120, ("Code A101", 20, 30));
            Picture("in/b.png", 600, 120, ("Code B202", 20, 30));
            Get<AntdUI.Segmented>("segmentedMain").SelectIndex = 1;
            Get<AntdUI.Input>("txtPath").Text = src;
            Get<AntdUI.Input>("txtSaveTo").Text = Path.Combine(_dir.Path, "out");
            Get<AntdUI.Select>("cboSaveType").SelectedItem = "合并结果到一个Excel文件";
            Get<AntdUI.Checkbox>("chkModifyFileName").Checked = true;
            // The rename pattern takes the plugin's 编号 field, so a.png becomes A101.png and b.png
            // becomes B202.png.
            Get<AntdUI.Input>("txtRenamePattern").Text = "<编号>";
            Detect("从图片/PDF中识别提取文本");

            Assert.Equal(new[] { "A101.png", "B202.png" }, Directory.GetFiles(src).Select(Path.GetFileName).OrderBy(x => x));
            var table = ClosedXmlCommon.ClosedXmlUtils.ReadAllCellData(Directory.GetFiles(Path.Combine(_dir.Path, "out"), "*.xlsx").Single(), 1)!;
            ClosedXmlCommon.ClosedXmlUtils.SetFirstRowForColumnName(table);
            Assert.Equal(new[] { "A101", "B202" }, table.Rows.Cast<DataRow>().Select(r => (string)r["编号"]));
        });
    }

    [Fact]
    public void SingleImage_ChinaPassportAndInvoice_ShowTheirFields()
    {
        UiThread.Run(() =>
        {
            // Each label is drawn above its value, and the passport mode reports them as
            // label:value pairs.
            Open(Picture("passport.png", 1000, 600, ("护照号码", 600, 20), ("E12345678", 600, 90), ("姓名", 20, 160), ("张三", 20, 230),
                ("性别", 20, 300), ("男", 20, 370), ("签发机关", 20, 440), ("国家移民管理局", 20, 510)));
            var passport = Detect("中国护照");
            Assert.Contains("护照号码:E12345678", passport);
            Assert.Contains("签发机关:国家移民管理局", passport);

            Open(Picture("invoice.png", 1000, 520, ("开票日期:2024年01月02日", 20, 20), ("名称:买方公司", 20, 150), ("名称:卖方公司", 20, 280), ("开票人:王五", 20, 410)));
            var invoice = Detect("电子发票(普通/增值税)");
            Assert.Contains("开票日期:2024年01月02日", invoice);
            Assert.Contains("购买方名称:买方公司", invoice);
            Assert.Contains("销售方名称:卖方公司", invoice);
            Assert.Contains("开票人:王五", invoice);
        });
    }
}
