/*
 * Checks the shared spreadsheet, OFD, file, path and table helpers. Most tests write real files
 * into a TempDir that is disposed at the end of the test, then read them back through the helper
 * under test. Inputs are built inside each test, so every expected value follows from data shown
 * here: workbooks come from NPOI or from the exporter itself, and OFD files come from
 * TestFiles.Ofd. The tests share no state with one another.
 */
using System.Data;
using System.IO;
using ClosedXML.Excel;
using ClosedXmlCommon;
using DranoNia.NpoiCommon;
using Fenratra.Core.Utils;
using NPOI.XSSF.UserModel;
using Xunit;

namespace Tests;

public class BaseLibrariesTests
{
    [Fact]
    public void ClosedXml_ExportThenRead_RoundTripsTheTable()
    {
        using var dir = new TempDir();
        var file = dir.File("result.xlsx");
        var table = new DataTable();
        table.Columns.Add("文件名");
        table.Columns.Add("姓名");
        table.Rows.Add("a.png", "张三");
        table.Rows.Add("b.png", "李四");

        ClosedXmlUtils.ExportDataTableToExcel(file, table, "文件名");
        // The table read back holds the exported header as its first row. SetFirstRowForColumnName
        // turns that row into the column names, which is why Rows[1] is the b.png row.
        var read = ClosedXmlUtils.ReadAllCellData(file, 1)!;
        ClosedXmlUtils.SetFirstRowForColumnName(read);

        Assert.Equal(new[] { "文件名", "姓名" }, read.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        Assert.Equal("李四", read.Rows[1]["姓名"]);

        // The writer keeps numbers as numbers, and a sheet name differing only in case is another name.
        using var writer = new ExcelDataWriter();
        writer.CreateWorksheet("Data");
        // This check passes only if adding "DATA" beside "Data" does not throw.
        writer.CreateWorksheet("DATA");
        var row = writer.WriteRow(1.5m, 2L, "x");
        // Cells(1, 3) spans the first three cells of the written row, so each value's type is
        // checked in the order it was passed.
        Assert.Equal(new[] { XLDataType.Number, XLDataType.Number, XLDataType.Text }, row.Cells(1, 3).Select(c => c.DataType).ToArray());
    }

    [Fact]
    public void Npoi_ReadAllCellData_GivesOneTablePerSheetWithFormulaChoice()
    {
        using var dir = new TempDir();
        var file = dir.File("book.xlsx");
        var wb = new XSSFWorkbook();
        var sheet = wb.CreateSheet("S1");
        sheet.CreateRow(0).CreateCell(0).SetCellValue("名称");
        var row = sheet.CreateRow(1);
        row.CreateCell(0).SetCellValue(2);
        row.CreateCell(1).SetCellFormula("A2*3");
        // Evaluating the formulas stores the result 6 (2 × 3) in the workbook, so a read that asks
        // for calculated values has a value to return.
        wb.GetCreationHelper().CreateFormulaEvaluator().EvaluateAll();
        wb.CreateSheet("S2").CreateRow(0).CreateCell(0).SetCellValue("x");
        using (var fs = File.Create(file)) wb.Write(fs);

        // With no sheet named, one table comes back per sheet, and its columns are named by
        // letter. The formula cell reads as its text, "A2*3".
        var tables = file.ReadAllCellData();
        Assert.Equal(2, tables.Count);
        Assert.Equal("名称", tables[0].Rows[0]["A"]);
        Assert.Equal("A2*3", tables[0].Rows[1]["B"]);
        // Naming S1 and passing true returns only that sheet, with the formula cell given as its
        // computed value in text form: "6".
        Assert.Equal("6", file.ReadAllCellData("S1", true)[0].Rows[1]["B"]);
        // A sheet name that does not exist gives an empty list rather than an exception.
        Assert.Empty(file.ReadAllCellData("none"));
    }

    [Fact]
    public void Ofd_Extract_GivesEachPageTextInReadingOrder()
    {
        using var dir = new TempDir();
        var ofd = Path.Combine(dir.Path, "a.ofd");
        // The first page lists 世界 before 你好 although 你好 has the smaller first number. The expected
        // lines therefore show that extraction sorts the items rather than keeping the given
        // order.
        TestFiles.Ofd(ofd, new[] { ("世界", 40, 10), ("你好", 10, 10), ("下一行", 10, 30) }, new[] { ("第二页", 10, 10) });

        var pages = OfdFileUtils.Extract(ofd);
        Assert.Equal(2, pages.Count);
        // Splitting on both "\r\n" and "\n" accepts either line ending. TrimEnd drops the tab that
        // follows each item, as the "第二页\t" expected for page 2 shows.
        var lines = pages[0].Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
        Assert.Equal("你好\t世界", lines[0].TrimEnd('\t'));
        Assert.Equal("下一行", lines[1].TrimEnd('\t'));
        // The list holds 1-based page numbers, so { 2 } extracts only the second page.
        Assert.Equal(new[] { "第二页\t" }, OfdFileUtils.Extract(ofd, new List<int> { 2 }));
    }

    [Fact]
    public void FileUtils_NumbersClashingNames_WithAndWithoutExtension()
    {
        using var dir = new TempDir();
        var a = dir.File("a.txt", "1");
        dir.File("a_1.txt", "2");
        // a.txt and a_1.txt are both taken, so numbering moves on to _2.
        Assert.Equal(Path.Combine(dir.Path, "a_2.txt"), FileUtils.FileNameAddNoIfExists(a));

        var src = dir.File("in/README", "x");
        dir.File("out/README", "y");
        FileUtils.Move(src, Path.Combine(dir.Path, "out"), "README");
        // README has no extension, so the number goes at the end of the whole name.
        Assert.True(File.Exists(Path.Combine(dir.Path, "out", "README_1")));

        // The source folder may end with a separator, and a file may be given relative to it.
        dir.File("in/sub/b.txt", "b");
        dir.File("in/sub/c.txt", "c");
        // One file is given as an absolute path and the other relative to the source folder. Both
        // keep their sub folder under the target.
        FileUtils.Copy(Path.Combine(dir.Path, "in") + Path.DirectorySeparatorChar, Path.Combine(dir.Path, "copy"),
            new[] { Path.Combine(dir.Path, "in", "sub", "b.txt"), Path.Combine("sub", "c.txt") });
        Assert.Equal(new[] { "b.txt", "c.txt" }, Directory.GetFiles(Path.Combine(dir.Path, "copy", "sub")).Select(Path.GetFileName).OrderBy(x => x));
    }

    [Fact]
    public void Md5OfAFile_IsPlainHex_AndChartTextIsEscaped()
    {
        using var dir = new TempDir();
        // The expected value is the standard MD5 of the three bytes "abc" in uppercase hex with no
        // separators. The test therefore also needs dir.File to write the text without a
        // byte-order mark.
        Assert.Equal("900150983CD24FB0D6963F7D28E17F72", Md5Utils.GetMD5Checksum(dir.File("abc.txt", "abc")));
        // Each item is wrapped in single quotes, with any quote or backslash inside it escaped by
        // a backslash, and the items are joined by commas.
        Assert.Equal(@"'O\'Neil','C:\\a'", new[] { "O'Neil", @"C:\a" }.ToEChartsStringData());
    }

    [Fact]
    public void PathUtils_GetNewFilePath_KeepsTheRelativeLayout()
    {
        using var dir = new TempDir();
        var baseDir = Path.Combine(dir.Path, "in");
        // Neither "in" nor "out" is created, yet the mapping still works: the part below baseDir
        // (sub/a.png) is re-rooted under the new folder.
        var newPath = PathUtils.GetNewFilePath(baseDir, Path.Combine(baseDir, "sub", "a.png"), Path.Combine(dir.Path, "out"));
        Assert.Equal(Path.Combine(dir.Path, "out", "sub", "a.png"), newPath);
        // A trailing separator does not make the paths differ.
        Assert.True(dir.Path.IsSamePath(dir.Path + "/"));
    }

    [Fact]
    public void DataTableUtils_ListToTableAndBack_PadsShortRows()
    {
        // Columns are named by letter, and there are as many as the longest row has cells. The
        // second row has only one.
        var table = new List<List<string>> { new() { "a", "b" }, new() { "c" } }.ConvertToDataTable();
        Assert.Equal(new[] { "A", "B" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        // Passing 3 returns rows three wide although the table has two columns. Missing cells come
        // back as empty strings.
        var list = DataTableUtils.ConvertToDataList(table, 3);
        Assert.Equal(new[] { "c", "", "" }, list[1]);
    }
}
