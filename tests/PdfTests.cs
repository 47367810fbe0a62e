/*
 * Tests the PDF, OFD and XML readers on files that TestFiles writes or that are given inline. The
 * tests cover page rendering to images, train ticket fields from both PDF and OFD, e-invoice XML
 * fields and embedded image export. Each test works in its own TempDir, and the extractors append
 * rows to the DataTable they are given, one per file.
 */
using System.Data;
using System.IO;
using PdfTools;
using ReceiptExtractor;
using Xunit;

namespace Tests;

public class PdfTests
{
    /// <summary>
    /// Ticket text as (text, x, y) tokens, one per line, with y falling by 20 from 800 to 460.
    /// </summary>
    private static readonly (string, int, int)[] TicketTokens =
    {
        ("电子发票(铁路电子客票)", 20, 800), ("开票日期:2024年01月02日", 20, 780), ("发票号码:24119000000012345678", 20, 760),
        ("G1234", 20, 740), ("北京南", 20, 720), ("上海虹桥", 20, 700), ("Beijingnan", 20, 680), ("Shanghaihongqiao", 20, 660),
        ("2024年01月05日", 20, 640), ("08:00开", 20, 620), ("05车12A号", 20, 600), ("二等座", 20, 580), ("票价:￥553.00", 20, 560),
        ("1101011990****1234", 20, 540), ("张三", 20, 520), ("电子客票号:1234567890", 20, 500), ("购买方名称:个人", 20, 480),
        ("统一社会信用代码:", 20, 460),
    };

    [Fact]
    public async Task PdfUtils_ConvertToImages_RendersTheAskedPagesAtRate()
    {
        using var dir = new TempDir();
        var pdf = Path.Combine(dir.Path, "two.pdf");
        TestFiles.Pdf(pdf, 300, 200, new[] { ("one", 10, 100) }, new[] { ("two", 10, 100) });

        // Rate 2 doubles the page size, so a 300 by 200 page gives a 600 by 400 image; keys are
        // page numbers counted from 1.
        var all = PdfUtils.ConvertToImages(pdf, null, dir.Path, 2).ToList();
        Assert.Equal(new[] { 1, 2 }, all.Select(x => x.Key));
        using (var image = Image.FromFile(all[1].Value))
            Assert.Equal(new Size(600, 400), image.Size);

        // Only page 2 is rendered, at rate 1, while PageCount still reports both pages of the
        // file.
        var second = await PdfUtils.ConvertToImagesAsync(pdf, new List<int> { 2 }, null, 1);
        Assert.Equal(2, second.Single().Key);
        Assert.Equal(2, PdfUtils.PageCount);
    }

    [Fact]
    public void PdfUtils_ConvertToImages_ABrokenFileGivesNoPages()
    {
        using var dir = new TempDir();
        var pdf = dir.File("bad.pdf", "not a pdf");
        // Unreadable input gives an empty result rather than an exception, and PageCount reads 0.
        Assert.Empty(PdfUtils.ConvertToImages(pdf));
        Assert.Equal(0, PdfUtils.PageCount);
    }

    [Fact]
    public async Task TrainTicket_PdfAndOfd_EachGiveOneRowWithItsFields()
    {
        using var dir = new TempDir();
        var pdf = Path.Combine(dir.Path, "ticket.pdf");
        TestFiles.Pdf(pdf, 595, 842, TicketTokens);
        var ofd = Path.Combine(dir.Path, "ticket.ofd");
        // In the OFD the invoice number and the train number share a line.
        TestFiles.Ofd(ofd, TicketTokens.Select(t => (t.Item1, t.Item1 == "G1234" ? 150 : t.Item2, 900 - (t.Item1 == "G1234" ? 760 : t.Item3))).ToArray());

        var table = new DataTable();
        await TrainTicketExtractor.ExtractAsync(pdf, table);
        // Both calls add to the same table, one row each.
        await TrainTicketExtractor.ExtractAsync(ofd, table);

        Assert.Equal(2, table.Rows.Count);
        foreach (DataRow row in table.Rows)
        {
            Assert.Equal("24119000000012345678", row["发票号码"]);
            Assert.Equal("G1234", row["车次号"]);
            Assert.Equal("上海虹桥", row["终到站"]);
            Assert.Equal("二等座", row["座位等级"]);
            // The ￥ sign is dropped from the fare.
            Assert.Equal("553.00", row["票价"]);
            Assert.Equal("张三", row["乘客姓名"]);
            Assert.Equal("个人", row["购买方名称"]);
        }
    }

    [Fact]
    public async Task EInvoice_Xml_GivesItsRow()
    {
        using var dir = new TempDir();
        var xml = dir.File("inv.xml", "<EInvoice><Header><InherentLabel><GeneralOrSpecialVAT><LabelName>普通发票</LabelName></GeneralOrSpecialVAT></InherentLabel></Header>" +
            "<EInvoiceData><SellerInformation><SellerIdNum>S1</SellerIdNum><SellerName>卖方</SellerName></SellerInformation>" +
            "<BuyerInformation><BuyerIdNum>B1</BuyerIdNum><BuyerName>买方</BuyerName></BuyerInformation>" +
            "<BasicInformation><TotalAmWithoutTax>100.00</TotalAmWithoutTax><TotalTaxAm>6.00</TotalTaxAm><TotalTax-includedAmount>106.00</TotalTax-includedAmount><Drawer>王五</Drawer></BasicInformation>" +
            "<IssuItemInformation><ItemName>服务</ItemName><TotaltaxIncludedAmount>106.00</TotaltaxIncludedAmount></IssuItemInformation></EInvoiceData>" +
            "<TaxSupervisionInfo><InvoiceNumber>24000000000000000001</InvoiceNumber></TaxSupervisionInfo></EInvoice>");
        var table = new DataTable();

        await EInvoiceExtractor.ExtractAsync(xml, table);

        var row = table.Rows.Cast<DataRow>().Single();
        Assert.Equal("24000000000000000001", row["发票号码"]);
        Assert.Equal("买方", row["购买方名称"]);
        // The value is compared through decimal, as the column may hold a number rather than text.
        Assert.Equal("106.00", Convert.ToDecimal(row["价税合计小写"]).ToString("0.00"));
        // The item name and its amount are joined with a comma.
        Assert.Equal("服务,106.00", row["商品信息"]);

        // An invoice without items or invoice data still gives its row.
        await EInvoiceExtractor.ExtractAsync(dir.File("bare.xml", "<EInvoice><TaxSupervisionInfo><InvoiceNumber>2</InvoiceNumber></TaxSupervisionInfo></EInvoice>"), table);
        Assert.Equal("2", table.Rows[1]["发票号码"]);
    }

    [Fact]
    public void ImageExtractor_SavesTheEmbeddedImages()
    {
        using var dir = new TempDir();
        var pdf = Path.Combine(dir.Path, "img.pdf");
        // The true argument makes the PDF carry images, and the two pages give two files numbered
        // from 1.
        TestFiles.Pdf(pdf, 200, 200, true, new[] { ("x", 10, 100) }, new[] { ("y", 10, 100) });

        var files = ImageExtractor.ExtractImages(pdf, Path.Combine(dir.Path, "out"));

        Assert.Equal(new[] { "img_1.jpg", "img_2.jpg" }, files.Select(Path.GetFileName));
        using var image = Image.FromFile(files[0]);
        // The first extracted image is 20 by 10 pixels.
        Assert.Equal(new Size(20, 10), image.Size);
    }
}
