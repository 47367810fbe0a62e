/*
 * Exercises the OCR readers on made-up engine output. Blocks builds TextBlock lists with boxes
 * sized from their text. Run feeds them to a reader derived from CSharpScriptExecuteInstance,
 * calls Extract and returns the single row it writes, where the reader has turned label and value
 * blocks into named columns. The MRZ parser, BlocksTable's row grouping and a zipped script plugin
 * are checked directly, and Picture draws text into a bitmap for tests that need an image.
 */
using System.Data;
using System.Drawing.Text;
using System.IO;
using System.IO.Compression;
using PaddleOCRSharp;
using PictureOcrCore.Tools;
using PictureOcrCore.Utils;
using Xunit;

namespace Tests;

public class OcrToolsTests
{
    /// <summary>Blocks as the engine returns them: 30 px high, 20 px a character, score 0.9.</summary>
    public static List<TextBlock> Blocks(params (string text, int x, int y)[] items) =>
        items.Select(i => new TextBlock
        {
            Text = i.text,
            Score = 0.9f,
            BoxPoints = [new OCRPoint(i.x, i.y), new OCRPoint(i.x + 20 * i.text.Length, i.y), new OCRPoint(i.x + 20 * i.text.Length, i.y + 30), new OCRPoint(i.x, i.y + 30)],
        }).ToList();

    /// <summary>
    /// Needs a reader type with a parameterless constructor; the overload below does the work.
    /// </summary>
    public static DataRow Run<T>(params (string text, int x, int y)[] items) where T : CSharpScriptExecuteInstance, new() => Run(new T(), items);

    /// <summary>
    /// Sets the file, an empty result table and the blocks, then runs Extract; Single fails the
    /// test unless exactly one row was written.
    /// </summary>
    public static DataRow Run(CSharpScriptExecuteInstance reader, params (string text, int x, int y)[] items)
    {
        reader.OcrFile = new OcrFile("a.png");
        reader.ResultData = new DataTable();
        reader.OcrResult = new OCRResult { TextBlocks = Blocks(items) };
        reader.Extract();
        return reader.ResultData.Rows.Cast<DataRow>().Single();
    }

    /// <summary>Black CJK text on white, each line at its own place.</summary>
    public static Bitmap Picture(int width, int height, params (string text, int x, int y)[] lines)
    {
        // The caller owns the returned bitmap; the graphics and the font are disposed here when
        // the method ends.
        var bmp = new Bitmap(width, height);
        using var g = Graphics.FromImage(bmp);
        g.Clear(Color.White);
        g.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
        using var font = new Font("WenQuanYi Micro Hei", 28);
        foreach (var (text, x, y) in lines) g.DrawString(text, font, Brushes.Black, x, y);
        return bmp;
    }

    [Fact]
    public void BlocksTable_GroupsBlocksIntoRowsLeftToRight_AndDropsLowScores()
    {
        // B at y 12 and A at y 10 fall into one row and are ordered by x; C at y 60 starts the
        // next row.
        var blocks = Blocks(("B", 200, 12), ("A", 10, 10), ("C", 10, 60));
        // A block scoring 0.3 at C's height, which must not join that row.
        blocks.Add(new TextBlock { Text = "noise", Score = 0.3f, BoxPoints = Blocks(("noise", 300, 60))[0].BoxPoints });

        var table = new BlocksTable(blocks);

        Assert.Equal(2, table.Rows.Count);
        // Cells are joined with a tab and rows with the platform newline.
        Assert.Equal("A\tB\r\nC".Replace("\r\n", Environment.NewLine), table.ConvertToPlainText());
        // Rows are chained through NextRow.
        Assert.Same(table.Rows[1], table.Rows[0].NextRow);
    }

    [Fact]
    public void IdCard_FillsItsFields()
    {
        // Labels and values share a block; the address continues in a second block at x 70, which
        // is appended to it.
        var row = Run<IdCardDetector>(("姓名张三", 10, 10), ("性别男", 10, 50), ("民族汉", 200, 50), ("出生1990年1月2日", 10, 90),
            ("住址北京市东城区", 10, 130), ("某某街1号", 70, 170), ("公民身份号码110101199001021234", 10, 250));

        Assert.Equal("张三", row["姓名"]);
        Assert.Equal("男", row["性别"]);
        Assert.Equal("汉", row["民族"]);
        Assert.Equal("1990年1月2日", row["出生"]);
        Assert.Equal("北京市东城区某某街1号", row["住址"]);
        Assert.Equal("110101199001021234", row["公民身份号码"]);
    }

    [Fact]
    public void IdCard_WithoutSexBlock_LeavesItEmpty()
    {
        var row = Run<IdCardDetector>(("姓名张三", 10, 10));
        // The column exists but no value was set, so it holds DBNull rather than an empty string.
        Assert.Equal(DBNull.Value, row["性别"]);
    }

    [Fact]
    public void ChinaPassport_ReadsTheValueUnderEachLabel()
    {
        // Each value block sits 35 px under its label, 5 px below the label's 30 px box.
        var row = Run<PassportOfChinaExtractor>(("护照号码", 400, 10), ("E12345678", 400, 45), ("姓名", 10, 80), ("张三", 10, 115),
            ("性别", 10, 150), ("男", 10, 185), ("签发机关", 10, 220), ("国家移民管理局", 10, 255));

        Assert.Equal("E12345678", row["护照号码"]);
        Assert.Equal("张三", row["姓名"]);
        Assert.Equal("男", row["性别"]);
        Assert.Equal("国家移民管理局", row["签发机关"]);
    }

    [Fact]
    public void NormalReceipt_ReadsLabelsAndTotals_EvenWhenTheTotalsEndTheText()
    {
        // Values follow a colon in their block or stand beside their label. The total label is
        // split into 合 and 计 on the last row of text, with its amount to the right.
        var row = Run<NormalReceiptExtractor>(("发票号码:24110000000000000001", 600, 10), ("开票日期:2024年01月02日", 600, 50),
            ("名称:买方公司", 10, 100), ("名称:卖方公司", 500, 100), ("价税合计(大写)", 10, 300), ("壹佰零陆元整", 200, 300),
            ("(小写)¥106.00", 500, 300), ("开票人:王五", 10, 350), ("合", 10, 400), ("计", 60, 400), ("¥100.00", 300, 400));

        Assert.Equal("24110000000000000001", row["发票号码"]);
        Assert.Equal("买方公司", row["购买方名称"]);
        Assert.Equal("卖方公司", row["销售方名称"]);
        Assert.Equal("壹佰零陆元整", row["价税合计(大写)"]);
        Assert.Equal("¥106.00", row["价税合计(小写)"]);
        Assert.Equal("王五", row["开票人"]);
        Assert.Equal("¥100.00", row["金额合计"]);
    }

    [Fact]
    public void PassportMrz_ParsesFieldsAndChecksDigits()
    {
        const string line1 = "P<UTOERIKSSON<<ANNA<MARIA<<<<<<<<<<<<<<<<<<<";
        const string line2 = "L898902C36UTO7408122F1204159ZE184226B<<<<<10";
        // Both the form with a single newline-joined text and the form with two line arguments are
        // accepted.
        var data = PassportMRZParser.Parse(line1 + Environment.NewLine + line2);

        Assert.Equal("P", data.DocumentType);
        Assert.Equal("ERIKSSON ANNA MARIA", data.Name);
        Assert.Equal("L898902C3", data.PassportNumber);
        Assert.Equal(new DateTime(1974, 8, 12), data.BirthDate);
        Assert.Equal("女", data.Gender);
        Assert.True(data.IsValid);
        // Changing the check digit after the passport number from 6 to 7 makes the result invalid.
        Assert.False(PassportMRZParser.Parse(line1, line2.Replace("L898902C36", "L898902C37")).IsValid);
        // Two short plain lines, as when no MRZ is found, give an invalid result.
        Assert.False(PassportMRZParser.Parse("P<U", "L898").IsValid);
    }

    [Fact]
    public async Task ScriptPlugin_RunsBlockInfosThenMainCs()
    {
        using var dir = new TempDir();
        var zip = Path.Combine(dir.Path, "plugin.zip");
        using (var archive = ZipFile.Open(zip, ZipArchiveMode.Create))
        {
            void Entry(string name, string text)
            {
                using var w = new StreamWriter(archive.CreateEntry(name).Open());
                w.Write(text);
            }

            // The location gives the point (100,10) with a deviation of 10, and the remaining
            // three points are null. The block A-7 at (102,12) lies within that point and is
            // expected to fill 编号.
            Entry("BlockInfos.json", "[{\"FieldName\":\"编号\",\"Location\":[{\"X\":100,\"Y\":10,\"CheckX\":true,\"CheckY\":true,\"Deviation\":10},null,null,null]}]");
            // The script adds a column and fills it from the second block: Right("金额:123", 3)
            // gives "123".
            Entry("Main.cs", "AddColumn(\"合计\"); var r = ResultData.Rows[0]; SetRowValue(r, \"合计\", StringUtils.Right(OcrResult.TextBlocks[1].Text, 3));");
        }

        var instance = new CSharpScriptExecuteInstance
        {
            ScriptFile = zip, OcrFile = new OcrFile("a.png"), ResultData = new DataTable(),
            OcrResult = new OCRResult { TextBlocks = Blocks(("A-7", 102, 12), ("金额:123", 10, 60)) },
        };

        // The BlockInfos field has to be written before Main.cs runs, since the script reads
        // ResultData.Rows[0].
        await CSharpScriptExecuter.ExecuteAsync(instance);

        var row = instance.ResultData.Rows.Cast<DataRow>().Single();
        Assert.Equal("A-7", row["编号"]);
        Assert.Equal("123", row["合计"]);
    }

    [Fact]
    public void DrivingLicence_ElectronicCard_ReadsLabelsAndWholeRows()
    {
        // Values stand right of their label on the same row; the vehicle class row has two blocks,
        // C1 and C2.
        var row = Run<DrivingLicenseDetector>(("机动车驾驶证(电子版)", 10, 10), ("姓名", 10, 60), ("李四", 100, 60), ("证号", 300, 60), ("110101199001021234", 380, 60),
            ("准驾车型", 10, 110), ("C1", 120, 110), ("C2", 200, 110), ("有效期限2020-01-01至2026-01-01", 10, 160));

        Assert.Equal("李四", row["姓名"]);
        Assert.Equal("110101199001021234", row["证号"]);
        // The two blocks on that row are joined with a comma.
        Assert.Equal("C1,C2", row["准驾车型"]);
        Assert.Equal("2020-01-01至2026-01-01", row["有效期限"]);
        // A field with no block is an empty string here, not DBNull.
        Assert.Equal("", row["档案编号"]);
    }

    [Fact]
    public void TaiwanPass_ReadsNameSexBirthAndAuthority()
    {
        // The authority and the issuing place arrive in one block, and the number and the issue
        // count share a row.
        var row = Run<TwIdPassCardDetector>(("台湾居民来往大陆通行证", 10, 10), ("王小明", 10, 60), ("男", 10, 110), ("1990.01.02", 100, 110),
            ("2020.01.01-2025.01.01", 10, 160), ("中华人民共和国出入境管理局福建", 10, 210), ("01234567", 10, 260), ("01", 300, 260));

        Assert.Equal("王小明", row["姓名"]);
        Assert.Equal("男", row["性别"]);
        Assert.Equal("1990.01.02", row["出生日期"]);
        Assert.Equal("2020.01.01-2025.01.01", row["有效期限"]);
        // The single authority block is split into 中华人民共和国出入境管理局 and 福建.
        Assert.Equal("中华人民共和国出入境管理局", row["签发机关"]);
        Assert.Equal("福建", row["签发地点"]);
        Assert.Equal("01234567", row["证件号码"]);
        Assert.Equal("01", row["签发次数"]);
    }

    [Fact]
    public void VisaMrz_ReadsTheTwoMrzLines()
    {
        // From the second line: number L8988901C, birth 400907 read as 19400907, sex F, and expiry
        // 261210 read as 20261210.
        var row = Run<VisaMrzExtractor>(("VISA", 10, 10), ("V<UTOERIKSSON<<ANNA<MARIA<<<<<<<<<<<<<<<<<<<", 10, 300), ("L8988901C4XXX4009078F26121096ZE184226B<<<<<<", 10, 350));

        Assert.Equal("V", row["证件类型"]);
        Assert.Equal("ERIKSSON ANNA MARIA", row["姓名"]);
        Assert.Equal("L8988901C", row["签证号码"]);
        Assert.Equal("19400907", row["出生日期"]);
        Assert.Equal("女", row["性别"]);
        Assert.Equal("20261210", row["签证有效期"]);
        // Without MRZ rows the last two lines are read; a short first line leaves the name empty.
        Assert.Equal("", Run<VisaMrzExtractor>(("VISA", 10, 10), ("L898", 10, 300))["姓名"]);
    }

    [Fact]
    public void SeamansBook_ReadsTheLabelledValues_AndTheMrz()
    {
        // Labels carry both languages; each value sits 40 px under its label.
        var row = Run<PassportOfChinaHYExtractor>(("PM", 100, 10), ("CHN", 300, 10), ("姓名/Name", 100, 60), ("张三", 100, 100),
            ("国籍/Nationality", 100, 140), ("中国/CHINA", 100, 180), ("签发机关/Authority", 100, 220), ("中华人民共和国上海海事局", 100, 260),
            ("签发日期/Date of issue", 100, 300), ("05JAN2020", 100, 340),
            ("PMCHNZHANG<<SAN<<<<<<<<<<<<<<<<<<<<<<<<<<<<<", 100, 400), ("E123456784CHN9001028M3001015<<<<<<<<<<<<<<02", 100, 440));

        Assert.Equal("张三", row["姓名"]);
        // Sex, birth date, number and expiry come from the MRZ: M is 男, 900102 is 19900102 and
        // 300101 is 20300101.
        Assert.Equal("男", row["性别"]);
        // Only the part before the slash of 中国/CHINA is kept.
        Assert.Equal("中国", row["国籍"]);
        Assert.Equal("19900102", row["出生日期"]);
        Assert.Equal("E12345678", row["证件号码"]);
        Assert.Equal("中华人民共和国上海海事局", row["签发机关"]);
        Assert.Equal("20300101", row["有效期至"]);
        // 05JAN2020 becomes 20200105.
        Assert.Equal("20200105", row["签发日期"]);
    }

    [Fact]
    public void VehicleLicence_ElectronicCard_ReadsLabels_AndAMisreadOwnerLabelBesideTheMass()
    {
        // The reader is internal to the page's project: made as the page's CreateInstance makes it.
        var reader = (CSharpScriptExecuteInstance)Activator.CreateInstance(typeof(CSharpScriptExecuteInstance).Assembly.GetType("PictureOcrCore.Tools.VehicleRegistrationCertificateExtractor")!)!;
        // 所有入 is a misread of the owner label yet still fills 所有人, and the unit nn in the size is
        // read as mm.
        var row = Run(reader, ("机动车电子行驶证", 10, 10), ("号牌号码", 10, 60), ("沪A12345", 120, 60),
            ("车辆类型小型轿车", 300, 60), ("所有入王五", 10, 110), ("整备质量1500kg", 300, 110), ("外廓尺寸4800×1800×1500nn", 10, 160));

        Assert.Equal("沪A12345", row["号牌号码"]);
        Assert.Equal("小型轿车", row["车辆类型"]);
        Assert.Equal("王五", row["所有人"]);
        Assert.Equal("1500kg", row["整备质量"]);
        Assert.Equal("4800×1800×1500mm", row["外廓尺寸"]);
        Assert.Equal("", row["备注"]);
    }
}
