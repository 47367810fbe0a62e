/*
 * Drives the spreadsheet compare code the way its window does. Two workbooks are written to a temp
 * folder with NPOI and read into paired DataTables. Each pair goes into two linked grids whose Tag
 * holds the table, and the compare methods then colour cells red, reorder rows or hide them. The
 * tests share the temp folder, one CompareCommon and the grid list, and most run their body
 * through UiThread.Run. Window tests open MainForm, first setting GlobalData.SoftwareInfo with a
 * unique English name, and drive its private controls; Dispose deletes the folder and removes that
 * software's app data.
 */
using System.Data;
using System.IO;
using DranoNiaCommon.Models;
using DranoNiaCommon.Utils;
using ExcelCompareCore;
using Fenratra.Core.Utils;
using NPOI.XSSF.UserModel;
using Xunit;

namespace Tests;

/// <summary>The compare steps as CompareExcelTool runs them: read both books, pair sheets, one grid pair a sheet, compare.</summary>
public sealed class ExcelCompareTests : IDisposable
{
    /// <summary>
    /// Holds every workbook, CSV file and report a test writes; it is deleted in Dispose.
    /// </summary>
    private readonly TempDir _dir = new();
    /// <summary>
    /// One CompareCommon serves every grid pair of a test, so a setting such as HideSameRow made in
    /// a test is seen by the compare call that follows it.
    /// </summary>
    private readonly CompareCommon _compare = new();
    /// <summary>
    /// One entry per sheet pair, in the order GetCompareData returns them; Left and Right carry the
    /// pair's tables in their Tag.
    /// </summary>
    private readonly List<(DataGridView Left, DataGridView Right, DataPair<DataTable> Pair)> _grids = new();

    /// <summary>
    /// Runs on the UI thread like the tests, deleting the folder and removing the app data kept for
    /// whichever SoftwareInfo the last test put in GlobalData.
    /// </summary>
    public void Dispose() => UiThread.Run(() =>
    {
        _dir.Dispose();
        AppData.Remove(GlobalData.SoftwareInfo);
    });

    /// <summary>
    /// Writes an .xlsx with one sheet per (name, rows) tuple, each value a string cell at row r and
    /// column c, and returns its path. No header row is added, so the first tuple row is the
    /// sheet's first row.
    /// </summary>
    private string Book(string name, params (string sheet, string[][] rows)[] sheets)
    {
        var file = Path.Combine(_dir.Path, name);
        var wb = new XSSFWorkbook();
        foreach (var (sheetName, rows) in sheets)
        {
            var sheet = wb.CreateSheet(sheetName);
            for (var r = 0; r < rows.Length; r++)
                for (var c = 0; c < rows[r].Length; c++)
                    sheet.GetRow(r)?.CreateCell(c).SetCellValue(rows[r][c]);
            // GetRow gives null for a row not yet made, so CreateRow supplies it on demand.
            for (var r = 0; r < rows.Length; r++)
            {
                var row = sheet.GetRow(r) ?? sheet.CreateRow(r);
                for (var c = 0; c < rows[r].Length; c++) row.CreateCell(c).SetCellValue(rows[r][c]);
            }
        }

        // The stream is closed before the path is returned, so the reader can open the finished
        // file.
        using (var fs = File.Create(file)) wb.Write(fs);
        return file;
    }

    /// <summary>
    /// Reads both books as the tool does and builds one grid pair per sheet pair. A sheet present
    /// only on the left still gets a pair, with null for the missing right table.
    /// </summary>
    private void Load(string left, string right)
    {
        var pairs = ExcelFileCompareLogic.GetCompareData(new ExcelFileComparerOption { LeftFilePath = left, RightFilePath = right });
        foreach (var pair in pairs)
        {
            // As CompareExcelTool's InitCompareGrid sets them up.
            var l = new DataGridView { AllowUserToAddRows = false };
            var r = new DataGridView { AllowUserToAddRows = false };
            // InitPairDgv links the two grids; the tables go into Tag afterwards, and the compare
            // and ShowDataToGrid calls in the tests start from these Tags.
            _compare.InitPairDgv(l, r, new ContextMenuStrip());
            l.Tag = pair.Value1;
            r.Tag = pair.Value2;
            _grids.Add((l, r, pair));
        }
    }

    /// <summary>
    /// Lists the cells painted with CompareCommon.ErrorCellBackColor as "row,column", row by row
    /// and left to right; for example, "0,1" is the second cell of the first row.
    /// </summary>
    private static List<string> RedCells(DataGridView dgv) =>
        dgv.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>())
            .Where(c => c.Style.BackColor == CompareCommon.ErrorCellBackColor).Select(c => $"{c.RowIndex},{c.ColumnIndex}").ToList();

    /// <summary>
    /// Left S1 holds k1/1, k2/2 and k3/3 plus a sheet OnlyLeft; right S1 holds k2/2, k1/9 and k3/3.
    /// So k2 and k3 match as whole rows but at other places, and k1 differs only in its value.
    /// </summary>
    private void Books()
    {
        var left = Book("left.xlsx", ("S1", new[] { new[] { "k1", "1" }, new[] { "k2", "2" }, new[] { "k3", "3" } }), ("OnlyLeft", new[] { new[] { "x" } }));
        var right = Book("right.xlsx", ("S1", new[] { new[] { "k2", "2" }, new[] { "k1", "9" }, new[] { "k3", "3" } }));
        Load(left, right);
    }

    [Fact]
    public void ByOrder_PairsSheetsByName_AndMarksDifferingCells()
    {
        UiThread.Run(() =>
        {
            Books();
            // Pairs follow the left book's sheet order; OnlyLeft has no sheet on the right, so its
            // right table is null.
            Assert.Equal(new[] { "S1", "OnlyLeft" }, _grids.Select(g => g.Pair.Value1?.TableName));
            Assert.Null(_grids[1].Pair.Value2);

            _compare.CompareDataByOrder(_grids[0].Left);

            // By order, row 0 puts k1/1 against k2/2 and row 1 puts k2/2 against k1/9, so all four
            // cells of those rows differ. Row 2, k3/3 on both sides, stays unmarked, and the right
            // grid must show the same positions.
            Assert.Equal(new[] { "0,0", "0,1", "1,0", "1,1" }, RedCells(_grids[0].Left));
            Assert.Equal(RedCells(_grids[0].Left), RedCells(_grids[0].Right));
        });
    }

    [Fact]
    public void ByFullRow_MatchesMovedRows_AndHidesSameRowsWhenAsked()
    {
        UiThread.Run(() =>
        {
            Books();
            _compare.HideSameRow = true;
            // Whole rows are matched wherever they sit: k2/2 and k3/3 pair up, while k1/1 and k1/9
            // have no equal row. Each of those gets an empty row on the other side, which gives
            // four rows.
            _compare.CompareDataByFullRowData(_grids[0].Left);

            var left = _grids[0].Left;
            var right = _grids[0].Right;
            Assert.Equal(4, left.Rows.Count);
            Assert.Equal(new[] { "k1", "k2", "k3", "" }, left.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value ?? ""));
            Assert.Equal(new[] { "", "k2", "k3", "k1" }, right.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value ?? ""));
            // With HideSameRow set, only the two unmatched rows stay visible.
            Assert.Equal(new[] { true, false, false, true }, left.Rows.Cast<DataGridViewRow>().Select(r => r.Visible));
        });
    }

    [Fact]
    public void ByKey_PairsRowsOnTheKeyColumn_AndMarksOnlyTheChangedValue()
    {
        UiThread.Run(() =>
        {
            Books();
            var left = _grids[0].Left;
            // Both grids are filled from their tables before column A is made the key.
            _compare.ShowDataToGrid(left);
            _compare.ShowDataToGrid(_grids[0].Right);
            _compare.SetKeyColumns(left, "A");
            // Rows pair on column A, so k1 meets k1 and only its value, 1 against 9, is marked.
            _compare.CompareDataByKey(left);

            Assert.Equal(new[] { "0,1" }, RedCells(left));
            // The right grid's first row now holds k1's right-hand row, so the right rows were
            // moved to line up with the left keys.
            Assert.Equal("9", _grids[0].Right.Rows[0].Cells[1].Value);
        });
    }

    [Fact]
    public void Report_WritesBothSidesPerSheet_WithRedDifferences()
    {
        UiThread.Run(() =>
        {
            Books();
            // The compare runs first, so the grids carry the red cells the report is expected to
            // copy.
            _compare.CompareDataByOrder(_grids[0].Left);
            var report = Path.Combine(_dir.Path, "report.xlsx");

            // The report classes are internal to the compare tool: built here as its export menu builds them.
            var asm = typeof(CompareCommon).Assembly;
            // Creates a type from ExcelCompareCore.Report by its name and sets its properties by
            // name; a misspelt type or property name throws at the null-forgiving lookups.
            object New(string type, params (string, object)[] props)
            {
                var obj = Activator.CreateInstance(asm.GetType("ExcelCompareCore.Report." + type)!)!;
                foreach (var (name, value) in props) obj.GetType().GetProperty(name)!.SetValue(obj, value);
                return obj;
            }

            var option = New("ReportOption", ("IsExcel", true), ("LeftFile", "left.xlsx"), ("RightFile", "right.xlsx"), ("SaveToReportFilePath", report));
            // Sheets is taken as a non-generic IList so that an item of the internal ReportSheet
            // type can be added.
            var sheets = (System.Collections.IList)option.GetType().GetProperty("Sheets")!.GetValue(option)!;
            sheets.Add(New("ReportSheet", ("LeftSheet", "S1"), ("RightSheet", "S1"), ("LeftGrid", _grids[0].Left), ("RightGrid", _grids[0].Right)));
            // GenerateReport is static, hence the null target.
            asm.GetType("ExcelCompareCore.Report.CompareResultReport")!.GetMethod("GenerateReport")!.Invoke(null, new[] { option });

            using var fs = File.OpenRead(report);
            // Each sheet pair becomes one report sheet named left sheet, hyphen, right sheet.
            var sheet = new XSSFWorkbook(fs).GetSheet("S1-S1");
            // Row 0 carries the right file's name in column 3, the column where the right side's
            // values start.
            Assert.Equal("right.xlsx", sheet.GetRow(0).GetCell(3).StringCellValue);
            var firstData = sheet.GetRow(3);
            // Row 3 is the first data row, with the left values k1/1 in columns 0 and 1 and the
            // right values k2/2 in columns 3 and 4.
            Assert.Equal(new[] { "k1", "1", "k2", "2" }, new[] { 0, 1, 3, 4 }.Select(c => firstData.GetCell(c).StringCellValue));
            // The right "2" differs from the left "1" and is filled red; row 5, the unchanged k3
            // row, is not.
            Assert.Equal(NPOI.HSSF.Util.HSSFColor.Red.Index, firstData.GetCell(4).CellStyle.FillForegroundColor);
            Assert.NotEqual(NPOI.HSSF.Util.HSSFColor.Red.Index, sheet.GetRow(5).GetCell(0).CellStyle.FillForegroundColor);
        });
    }

    [Fact]
    public void MainForm_ToolsAreDisabledWhenTheTrialIsOver_AndTheFooterIsGivenBack()
    {
        UiThread.Run(() =>
        {
            // A FreeUseDays of -1 with NeedBuy set puts the software past its trial. The English
            // name is unique so the app data it creates does not meet another test's.
            var info = new SoftwareInfo { SoftwareNameCn = "测试", SoftwareNameEn = "Test" + Guid.NewGuid().ToString("N"), NeedBuy = true, BindType = BindType.Machine, FreeUseDays = -1 };
            GlobalData.SoftwareInfo = info;
            var footer = new DranoNiaCommon.ControlEx.FormFooter();
            GlobalData.FormFooter = footer;

            using (var form = new ExcelCompareCore.MainForm())
            {
                // The tool is a private field of the form, read with Ui.Field.
                Assert.False(Ui.Field<CompareExcelTool>(form, "compareExcelTool1").Enabled);
                // While the form is open, GlobalData.FormFooter holds a footer of its own; closing
                // the form puts back the one set here.
                Assert.NotSame(footer, GlobalData.FormFooter);
                form.Show();
                form.Close();
            }

            Assert.Same(footer, GlobalData.FormFooter);
        });
    }

    [Fact]
    public void Window_ComparesTwoBooks_AndItsGridMenuOpensEachView()
    {
        UiThread.Run(() =>
        {
            // No FreeUseDays is set here, so the compare below must be able to run.
            GlobalData.SoftwareInfo = new SoftwareInfo { SoftwareNameCn = "测试", SoftwareNameEn = "Test" + Guid.NewGuid().ToString("N"), NeedBuy = true, BindType = BindType.Machine };
            var left = Book("left.xlsx", ("S1", new[] { new[] { "k1", "1" }, new[] { "k2", "2" }, new[] { "k3", "3" } }));
            var right = Book("right.xlsx", ("S1", new[] { new[] { "k2", "2" }, new[] { "k1", "9" }, new[] { "k3", "3" } }));
            // The paths go in through the form's properties, the same ones the OCR program's hook
            // sets.
            using var form = new ExcelCompareCore.MainForm { LeftFilePath = left, RightFilePath = right };
            form.Show();
            var tool = Ui.Field<CompareExcelTool>(form, "compareExcelTool1");
            var tabs = Ui.Field<TabControl>(tool, "tabControlLeft");
            Ui.Click(Ui.Field<Button>(tool, "btnCompare"));
            // The tab and its rows may appear only after the click returns, so messages are pumped
            // until one tab shows three rows.
            Ui.Pump(() => tabs.TabPages.Count == 1 && ((DataGridView)tabs.TabPages[0].Controls[0]).RowCount == 3);
            Assert.Equal("S1", tabs.TabPages[0].Text);

            // Each view opens as a dialog; it is looked at and closed.
            var seen = new List<string>();
            var deletedLineColour = Color.Empty;
            var differingCharColour = Color.Empty;
            // Clicks a grid menu item and handles the dialog it opens. Data views are recorded as
            // title and row count, other views by type name, and each is cancelled so the click
            // returns.
            void Menu(string name) => Ui.Modal(() => Ui.Click(Ui.Field<ToolStripMenuItem>(tool, name)), dialog =>
            {
                seen.Add(dialog is ShowDataForm data ? $"{dialog.Text}:{Ui.Field<DataGridView>(data, "dgvMain").RowCount}" : dialog.GetType().Name);
                if (dialog is ExcelCompareCore.Forms.TextCompareViewForm)
                {
                    // Of the boxes in the text view, the left one begins with k1; the colour of
                    // its first character is read.
                    var left = Ui.Controls(dialog).OfType<RichTextBox>().Single(b => b.Text.StartsWith("k1"));
                    left.Select(0, 1);
                    deletedLineColour = left.SelectionColor;
                }
                if (dialog is ExcelCompareCore.Forms.TextCompareView2Form)
                {
                    // Row 1: k1 on the left against k2 on the right, its "1" differs.
                    var box = Ui.Controls(dialog).OfType<RichTextBox>().Single();
                    // The +1 steps past the k of the first "k1" to reach the digit 1.
                    box.Select(box.Text.IndexOf("k1") + 1, 1);
                    differingCharColour = box.SelectionColor;
                }
                dialog.DialogResult = DialogResult.Cancel;
            });

            Menu("tsmiSameRows");
            Menu("tsmiDiffRows");
            Menu("tsmiTextDiff");
            Menu("tsmiTextDiffByRow");
            // The same rows are k2/2 and k3/3, and the different rows are k1/1 and k1/9, two each.
            Assert.Equal(new[] { "提取相同行:2", "提取不同行:2", "TextCompareViewForm", "TextCompareView2Form" }, seen);
            // The text view marks the left book's first line, gone from the right, in a colour Mono draws.
            Assert.NotEqual(Color.Black.ToArgb(), deletedLineColour.ToArgb());
            Assert.Equal(Color.Red.ToArgb(), differingCharColour.ToArgb());

            // In the tab's layout, rows 0 and 1 pair different rows and stay visible; row 2, k3
            // against k3, is hidden.
            Ui.Click(Ui.Field<ToolStripMenuItem>(tool, "tsmiHideSameRows"));
            var grid = (DataGridView)tabs.TabPages[0].Controls[0];
            Assert.Equal(new[] { true, true, false }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Visible));
        });
    }

    /// <summary>
    /// The OCR program as its Main starts it, in a domain of its own so that its start comes first
    /// as in the program: 扩展功能 → 表格比较工具 compares two books.
    /// </summary>
    [Fact]
    public void InTheOcrProgram_TheCompareToolReadsBothBooks()
    {
        // The page compares the sheet its results are saved under.
        var sheet = PictureOcrCore.PhotoOCRPageOptions.SaveToFileSheetName;
        // Both books use the page's save sheet name, so they hold the sheet the page compares.
        var left = Book("left.xlsx", (sheet, new[] { new[] { "k1", "1" } }));
        var right = Book("right.xlsx", (sheet, new[] { new[] { "k1", "9" } }));
        var tests = typeof(ExcelCompareTests).Assembly.Location;
        // The new domain loads assemblies from the test folder and reads the test assembly's
        // config. Its statics, GlobalData included, are separate from this domain's.
        var domain = AppDomain.CreateDomain("PictureOcr", null, new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(tests), ConfigurationFile = tests + ".config" });
        try
        {
            // Data crosses the domain boundary only through SetData and GetData; the string array
            // is copied across.
            domain.SetData("books", new[] { left, right });
            // CompareInTheOcrProgram is static and captures nothing, so the delegate can run in
            // the other domain. The call returns when the program's Main does.
            domain.DoCallBack(CompareInTheOcrProgram);
            Assert.Equal(new[] { sheet }, (string[])domain.GetData("tabs"));
        }
        finally
        {
            // Unloading in finally means a failed run still does not leave the domain and the
            // program's loaded state behind.
            AppDomain.Unload(domain);
        }
    }

    private static void CompareInTheOcrProgram()
    {
        var books = (string[])AppDomain.CurrentDomain.GetData("books");
        // The page hands its compare form to this hook, which fills in both book paths.
        PictureOcrCore.PhotoOCRPageOptions.SetExcelCompareForm = form => (form.LeftFilePath, form.RightFilePath) = (books[0], books[1]);
        // Main runs its own message loop; the first Idle after it starts is the point to drive the
        // main form from.
        Application.Idle += Use;
        void Use(object sender, EventArgs e)
        {
            // The handler is unsubscribed at once because Idle fires repeatedly, including inside
            // the modal dialog's loop below, and the work must run a single time.
            Application.Idle -= Use;
            var main = Application.OpenForms.Cast<Form>().Single();
            var page = Ui.Field<PictureOcrCore.PhotoOCRPage>(main, "photoOCRPage1");
            Ui.Modal(() => Ui.Click(Ui.Field<ToolStripMenuItem>(page, "tsmiTableCompareTool")), compare =>
            {
                var tool = Ui.Field<CompareExcelTool>(compare, "compareExcelTool1");
                var tabs = Ui.Field<TabControl>(tool, "tabControlLeft");
                Ui.Click(Ui.Field<Button>(tool, "btnCompare"));
                // Waits, up to the limit 20000, until at least one tab is there.
                Ui.Pump(() => tabs.TabPages.Count > 0, 20000);
                AppDomain.CurrentDomain.SetData("tabs", tabs.TabPages.Cast<TabPage>().Select(t => t.Text).ToArray());
                compare.DialogResult = DialogResult.Cancel;
            });
            // Closing the main form ends Main's loop, and with it the DoCallBack call.
            main.Close();
        }

        // The program's own folder under the local application data is removed only if the test made it.
        var made = !Directory.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ObdevikStudio", "PictureOcr"));
        System.Reflection.Assembly.Load("PictureOcr").GetType("PictureOcr.Program")!
            .GetMethod("Main", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)!.Invoke(null, null);
        if (made) AppData.Remove(GlobalData.SoftwareInfo);
    }

    [Fact]
    public void TextTool_ReadsCsvFilesWithAutoDelimiter_AndMarksTheDifferingCells()
    {
        UiThread.Run(() =>
        {
            GlobalData.SoftwareInfo = new SoftwareInfo { SoftwareNameCn = "测试", SoftwareNameEn = "Test" + Guid.NewGuid().ToString("N"), NeedBuy = true, BindType = BindType.Machine };
            using var host = new Form();
            // The tool is hosted in a shown form, so its controls exist when the paths are set.
            var tool = new CompareTextTool { Dock = DockStyle.Fill };
            host.Controls.Add(tool);
            host.Show();
            var left = Path.Combine(_dir.Path, "l.csv");
            var right = Path.Combine(_dir.Path, "r.tsv");
            // The left file uses commas and the right file uses tabs. The quoted first value
            // contains a newline that must stay inside one cell.
            File.WriteAllText(left, "名称,数量\n\"苹果\n红\",3\n梨,5\n");
            File.WriteAllText(right, "名称\t数量\n\"苹果\n红\"\t3\n梨\t6\n");

            // Only the text boxes are set before the grid is read, so changing the paths has to
            // load and compare both files.
            Ui.Field<TextBox>(tool, "txtCompLeftFile").Text = left;
            Ui.Field<TextBox>(tool, "txtCompRightFile").Text = right;

            var dgvLeft = Ui.Field<DataGridView>(tool, "dgvLeft");
            // The header row counts as a grid row: the first row holds the header, followed by the
            // two data rows.
            Assert.Equal(3, dgvLeft.RowCount);
            Assert.Equal("苹果\n红", dgvLeft[0, 1].Value);
            // Row 2, column 1 holds 5 against 6; the apple rows match, newline included.
            Assert.Equal(new[] { "2,1" }, RedCells(dgvLeft));
        });
    }

    [Fact]
    public void Window_WithoutFiles_GivesItsMessage()
    {
        UiThread.Run(() =>
        {
            GlobalData.SoftwareInfo = new SoftwareInfo { SoftwareNameCn = "测试", SoftwareNameEn = "Test" + Guid.NewGuid().ToString("N"), NeedBuy = true, BindType = BindType.Machine };
            using var form = new ExcelCompareCore.MainForm();
            form.Show();
            var tool = Ui.Field<CompareExcelTool>(form, "compareExcelTool1");
            // With no files chosen, a click on compare shows exactly one dialog, which
            // AnswerDialogs answers, and creates no tab.
            Assert.Equal(1, Ui.AnswerDialogs(() => Ui.Click(Ui.Field<Button>(tool, "btnCompare"))));
            Assert.Equal(0, Ui.Field<TabControl>(tool, "tabControlLeft").TabPages.Count);

            // A file that is no workbook gives the read's message, not an empty compare.
            form.LeftFilePath = _dir.File("left.xlsx", "no workbook");
            form.RightFilePath = form.LeftFilePath;
            var shown = false;
            // Modal waits for the message box the failed read shows; after the click, messages are
            // pumped until that box has been seen and closed.
            Ui.Modal(() =>
            {
                Ui.Click(Ui.Field<Button>(tool, "btnCompare"));
                Ui.Pump(() => shown);
            }, box => { shown = true; box.DialogResult = DialogResult.OK; });
        });
    }
}
