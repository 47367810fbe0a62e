/*
 * Drives the rename pages the way a user does, on the shared UI thread. The constructor puts a
 * ComRenamePage inside a host Form and installs a new SoftwareInfo with a unique name. Each test
 * drops files made in a TempDir onto a page's grid, adds rules by clicking items of the page's
 * context menu, and sets the rule controls found by field name. It then reads either the preview
 * column or, after clicking btnRename inside Ui.AnswerDialogs, the results on disk and in the
 * grid. Dispose releases the form and the folder, and removes the stored data of that
 * SoftwareInfo.
 */
using System.Data;
using System.IO;
using BatchFileRenameCore;
using BatchFileRenameCore.ComRenameRules;
using ClosedXML.Excel;
using DranoNiaCommon.Models;
using DranoNiaCommon.Utils;
using Xunit;

namespace Tests;

/// <summary>The rename pages as a user drives them: files dropped in, rules added from the menu, the grid previewing the new names.</summary>
public sealed class BatchRenameTests : IDisposable
{
    /// <summary>
    /// xUnit creates a new instance for each test, so every test gets its own empty folder.
    /// </summary>
    private readonly TempDir _dir = new();
    private Form _host = null!;
    /// <summary>
    /// Both fields are set in the constructor inside UiThread.Run, because the controls have to be
    /// created on the UI thread.
    /// </summary>
    private ComRenamePage _page = null!;

    public BatchRenameTests()
    {
        UiThread.Run(() =>
        {
            // A fresh trial: usable, not registered.
            _host = new Form();
            _page = new ComRenamePage();
            // The Guid makes the English name unique, so anything stored under it cannot carry
            // over between tests. Dispose removes it again.
            GlobalData.SoftwareInfo = new SoftwareInfo { SoftwareNameCn = "测试", SoftwareNameEn = "Test" + Guid.NewGuid().ToString("N"), NeedBuy = true, BindType = BindType.Machine };
            _host.Controls.Add(_page);
        });
    }

    public void Dispose()
    {
        UiThread.Run(() =>
        {
            _host.Dispose();
            _dir.Dispose();
            // Removes whatever was stored under the unique name the constructor set.
            AppData.Remove(GlobalData.SoftwareInfo);
        });
    }

    private List<string> Drop(params string[] names)
    {
        // Each file's content is its own name. The paths are returned in drop order, which is the
        // row order the previews are compared in.
        var files = names.Select(n => _dir.File(n, n)).ToList();
        Ui.DropFiles(Ui.Field<DataGridView>(_page, "dgvFileList"), files.ToArray());
        return files;
    }

    private T Add<T>(string menuText) where T : RenameRuleBase
    {
        var menu = Ui.Field<ContextMenuStrip>(_page, "cmsRules");
        Ui.Click(menu.Items.Cast<ToolStripItem>().Single(x => x.Text == menuText));
        // The cast works only because the newest rule is at index 0 of panelRules. Tests that add
        // several rules rely on this, since each Add returns the rule just added.
        return (T)Ui.Field<System.Windows.Forms.Panel>(_page, "panelRules").Controls[0];
    }

    private List<string> Preview() =>
        Ui.Field<DataGridView>(_page, "dgvFileList").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["colFileNameNew"].Value).ToList();

    [Fact]
    public void InsertDateTime_AtTheEndOfTheName()
    {
        UiThread.Run(() =>
        {
            Drop("a.txt");
            var rule = Add<InsertDateTimeRule>("插入日期");
            Ui.Field<DateTimePicker>(rule, "dtpInsertDate").Value = new DateTime(2024, 3, 5);
            // The item is a label rather than a .NET format string. As a format, "mm" would mean
            // minutes and midnight would give 20240005; the rule gives the month instead.
            Ui.Field<ComboBox>(rule, "cbDateFormat").SelectedItem = "yyyymmdd";
            // With no position chosen, the date goes at the end of the base name, before the
            // extension.
            Assert.Equal(new[] { "a20240305.txt" }, Preview());
        });
    }

    [Fact]
    public void SubString_KeepsTheGivenPositions()
    {
        UiThread.Run(() =>
        {
            Drop("abcdef.txt");
            var rule = Add<SubStringRule>("截取字符");
            Ui.Field<AntdUI.Input>(rule, "txtSubStringRange").Text = "1-2,5";
            // The positions are 1-based: 1-2 keeps "ab" and 5 keeps "e". The extension is left
            // alone.
            Assert.Equal(new[] { "abe.txt" }, Preview());
        });
    }

    [Fact]
    public void DeleteString_DigitsFromTheBaseName()
    {
        UiThread.Run(() =>
        {
            Drop("ab12.txt");
            var rule = Add<DeleteStringRule>("删除字符");
            Ui.Field<CheckBox>(rule, "chkDeleteNumber").Checked = true;
            // Only the digits of the base name are removed. The ".txt" part is not touched.
            Assert.Equal(new[] { "ab.txt" }, Preview());
        });
    }

    [Fact]
    public void ReplaceString_InTheBaseName_AndPairsInTheWholeName()
    {
        UiThread.Run(() =>
        {
            Drop("a-a.txt");
            var rule = Add<ReplaceStringRule>("替换字符");
            Ui.Field<TextBox>(rule, "txtReplaceTo").Text = "_";
            Ui.Field<TextBox>(rule, "txtReplaceFrom").Text = "-";
            Assert.Equal(new[] { "a_a.txt" }, Preview());
            var pairs = Add<ReplaceStringRule2>("批量替换字符");
            // The pairs are applied line by line, in order, to the output of the rule above: a→b
            // turns a_a into b_b, then b→c turns that into c_c.
            Ui.Field<TextBox>(pairs, "txtReplace").Text = "a,b\r\nb,c";
            Assert.Equal(new[] { "c_c.txt" }, Preview());
        });
    }

    [Fact]
    public void FreeAndSameName_AndNumbers_FollowTheFileOrder()
    {
        UiThread.Run(() =>
        {
            Drop("x.txt", "y.txt", "z.txt");
            var free = Add<FreeReNameRule>("自由改名");
            Ui.Field<AntdUI.Input>(free, "txtNewName").Text = "一" + Environment.NewLine + "二";
            // The lines are matched to the files in order. The third file has no line, so it keeps
            // its name.
            Assert.Equal(new[] { "一.txt", "二.txt", "z.txt" }, Preview());
            Ui.Field<AntdUI.Input>(free, "txtNewName").Text = Environment.NewLine + "二";
            // An empty line also leaves its file's name unchanged.
            Assert.Equal(new[] { "x.txt", "二.txt", "z.txt" }, Preview());
            // Removing the rule makes the rules added next start again from the original names.
            free.DeleteRule();
            var same = Add<SameNameRule>("统一名称");
            Ui.Field<AntdUI.Input>(same, "txtNewName").Text = "相片";
            var no = Add<AddNoRule>("添加编号");
            Ui.Field<NumericUpDown>(no, "nudDigits").Value = 2;
            // Every file gets the same name. The numbering rule then appends a two-digit number in
            // file order: 01, 02, 03.
            Assert.Equal(new[] { "相片01.txt", "相片02.txt", "相片03.txt" }, Preview());
        });
    }

    [Fact]
    public void ChangeCase_AndInsertStrings()
    {
        UiThread.Run(() =>
        {
            Drop("Ab.TXT", "cd.txt");
            var caseRule = Add<ChangeCaseRule>("修改大小写");
            // Only the base name is lowercased. Ab.TXT keeps its uppercase extension.
            Ui.Field<ComboBox>(caseRule, "cboCaseType").SelectedItem = "全部小写";
            var insert = Add<InsertStringRule>("插入字符");
            Ui.Field<ComboBox>(insert, "cbInsertPosition").SelectedItem = "开头";
            Ui.Field<TextBox>(insert, "txtInsertString").Text = "新";
            var each = Add<InsertStringRule2>("插入字符(各文件独立)");
            Ui.Field<TextBox>(each, "txtInsertString").Text = "-1\r\n-2";
            // The rules apply top-down: lowercase, then 新 at the start, then each file's own line
            // at the end. The first line goes to the first file, giving 新ab-1.TXT.
            Assert.Equal(new[] { "新ab-1.TXT", "新cd-2.txt" }, Preview());
        });
    }

    [Fact]
    public void ComRenamePage_RenamesFiles_AndReportsClashes()
    {
        UiThread.Run(() =>
        {
            var files = Drop("a.txt", "b.txt");
            // new_b.txt is already taken, so renaming b.txt clashes.
            _dir.File("new_b.txt", "taken");
            var insert = Add<InsertStringRule>("插入字符");
            Ui.Field<ComboBox>(insert, "cbInsertPosition").SelectedItem = "开头";
            Ui.Field<TextBox>(insert, "txtInsertString").Text = "new_";

            Ui.AnswerDialogs(() => Ui.Click(Ui.Field<Button>(_page, "btnRename")));

            Assert.True(File.Exists(Path.Combine(_dir.Path, "new_a.txt")));
            Assert.False(File.Exists(files[0]));
            // The clash stops only b.txt. a.txt is still renamed.
            Assert.True(File.Exists(files[1]));
            var results = Ui.Field<DataGridView>(_page, "dgvFileList").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colRenameResult"].Value).ToList();
            // Each row reports its own result in the colRenameResult column.
            Assert.Equal(new object[] { "成功", "同名文件已存在。" }, results);
        });
    }

    [Fact]
    public void FolderRenamePage_RenamesFoldersAndSubfolders()
    {
        UiThread.Run(() =>
        {
            Directory.CreateDirectory(Path.Combine(_dir.Path, "top", "sub"));
            var page = new FolderRenamePage();
            _host.Controls.Add(page);
            // The box is checked before the drop so that the dropped folder's subfolders are added
            // as rows too.
            Ui.Field<CheckBox>(page, "chkSubDir").Checked = true;
            Ui.DropFiles(Ui.Field<DataGridView>(page, "dgvFolderList"), Path.Combine(_dir.Path, "top"));
            Ui.Click(Ui.Field<ContextMenuStrip>(page, "cmsRules").Items.Cast<ToolStripItem>().Single(x => x.Text == "插入字符"));
            var rule = (InsertStringRule)Ui.Field<System.Windows.Forms.Panel>(page, "panelRules").Controls[0];
            Ui.Field<TextBox>(rule, "txtInsertString").Text = "_x";

            Ui.AnswerDialogs(() => Ui.Click(Ui.Field<Button>(page, "btnRename")));

            // The parent and its subfolder are both renamed, with the inserted text at the end of
            // each name.
            Assert.True(Directory.Exists(Path.Combine(_dir.Path, "top_x", "sub_x")));

            // The rows follow their renamed parent, so a second rename finds them.
            Ui.Field<TextBox>(rule, "txtInsertString").Text = "_y";
            Ui.AnswerDialogs(() => Ui.Click(Ui.Field<Button>(page, "btnRename")));
            Assert.True(Directory.Exists(Path.Combine(_dir.Path, "top_x_y", "sub_x_y")));

            // A name already taken fails that row only; the rest are renamed.
            Directory.CreateDirectory(Path.Combine(_dir.Path, "top_x_y", "sub_x_y_z"));
            Ui.Field<TextBox>(rule, "txtInsertString").Text = "_z";
            Ui.AnswerDialogs(() => Ui.Click(Ui.Field<Button>(page, "btnRename")));
            // The parent was renamed, but sub_x_y kept its name because sub_x_y_z already existed
            // beside it.
            Assert.True(Directory.Exists(Path.Combine(_dir.Path, "top_x_y_z", "sub_x_y")));
        });
    }

    [Fact]
    public void FolderRenamePage_FoldersFromAListFileOrPasted_GetTheirNewNames()
    {
        UiThread.Run(() =>
        {
            var a = Directory.CreateDirectory(Path.Combine(_dir.Path, "a")).FullName;
            var b = Directory.CreateDirectory(Path.Combine(_dir.Path, "b")).FullName;
            // The list file holds one folder path per line.
            var list = _dir.File("list.txt", a + "\r\n");
            var page = new FolderRenamePage();
            _host.Controls.Add(page);
            Ui.Click(Ui.Field<ContextMenuStrip>(page, "cmsRules").Items.Cast<ToolStripItem>().Single(x => x.Text == "插入字符"));
            var rule = (InsertStringRule)Ui.Field<System.Windows.Forms.Panel>(page, "panelRules").Controls[0];
            Ui.Field<TextBox>(rule, "txtInsertString").Text = "_x";
            // Without subfolders no rescan names the rows: the adding itself must.
            Ui.Field<CheckBox>(page, "chkSubDir").Checked = false;

            // Ui.FileName(list) handles the window the menu item opens, so the folders are read
            // from list.txt.
            Ui.Modal(() => Ui.Click(Ui.Field<ToolStripMenuItem>(page, "tsmiFileList")), Ui.FileName(list));
            // The new name is already shown right after the folder is added, even though no
            // subfolder rescan happened.
            Assert.Equal("a_x", Ui.Field<DataGridView>(page, "dgvFolderList").Rows[0].Cells["colFolderNameNew"].Value);
            // The pasted line holds a path followed by a tab and a further column. Since b is
            // renamed to b_x, only the part before the tab is used as the path.
            Clipboard.SetText(b + "\t备注");
            Ui.Click(Ui.Field<ToolStripMenuItem>(page, "tsmiPasteFilePathList"));
            Ui.AnswerDialogs(() => Ui.Click(Ui.Field<Button>(page, "btnRename")));

            Assert.True(Directory.Exists(a + "_x"));
            Assert.True(Directory.Exists(b + "_x"));
        });
    }

    [Fact]
    public void FileRenameByExcelPage_RenamesEachRow_AndMarksMissingFiles()
    {
        UiThread.Run(() =>
        {
            _dir.File("old1.txt", "1");
            var xlsx = Path.Combine(_dir.Path, "names.xlsx");
            using (var wb = new XLWorkbook())
            {
                var ws = wb.AddWorksheet("名单");
                ws.Cell(1, 1).Value = "原文件名";
                ws.Cell(1, 2).Value = "新文件名";
                ws.Cell(2, 1).Value = "old1.txt";
                ws.Cell(2, 2).Value = "new1.txt";
                ws.Cell(3, 1).Value = "missing.txt";
                ws.Cell(3, 2).Value = "x.txt";
                wb.SaveAs(xlsx);
            }

            var page = new FileRenameByExcelPage();
            _host.Controls.Add(page);
            // The old names in the sheet are looked up in this folder.
            Ui.Field<TextBox>(page, "txtFileDir").Text = _dir.Path;
            // Dropping the workbook loads its rows. The header row is not one of them, since the
            // results list has two entries for the two data rows.
            Ui.DropFiles(Ui.Field<DataGridView>(page, "dgvFileList"), xlsx);
            Ui.AnswerDialogs(() => Ui.Click(Ui.Field<Button>(page, "btnRename")));

            Assert.True(File.Exists(Path.Combine(_dir.Path, "new1.txt")));
            var results = Ui.Field<DataGridView>(page, "dgvFileList").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colRenameResult"].Value).ToList();
            // The row whose old file does not exist is marked and skipped. The other row is still
            // renamed.
            Assert.Equal(new object[] { "改名成功", "原文件不存在。" }, results);
        });
    }
}
