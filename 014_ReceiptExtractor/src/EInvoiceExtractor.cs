/*
 * Reads an electronic invoice from a PDF, OFD or XML file and records it as one row of the
 * caller's DataTable. ExtractAsync chooses the parser by file extension and runs it on the thread
 * pool. PDF text comes from ExtractPdfToText and goes to AnalysisText. XML is deserialized by
 * EInvoice.FromXmlFile and its fields are copied into named columns. Every path first calls
 * InitColumns, which builds the invoice columns only when the table has none, so one table can
 * collect rows from many files.
 */
using Fenratra.Core.Utils;
using ReceiptExtractor.Model;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace ReceiptExtractor
{
    /// <summary>
    /// 电子发票解析器。
    /// </summary>
    public class EInvoiceExtractor : ExtractorBase
    {
        /// <summary>
        /// 解析电子发票文件。
        /// </summary>
        /// <param name="ticketFile">电子发票文件路径。</param>
        /// <param name="detectResult">输出识别结果。</param>
        public static async Task ExtractAsync(string ticketFile, DataTable detectResult)
        {
            // The parse is synchronous, so Task.Run moves it off the caller's thread. A file whose
            // extension matches none of the three branches adds no row and no columns.
            await Task.Run(() =>
            {
                // Path.GetExtension keeps the dot, so "a.PDF" gives ".PDF", which matches here
                // because the comparison ignores case. A path with no extension gives an empty
                // string and falls through every branch.
                if (string.Equals(Path.GetExtension(ticketFile), ".pdf", StringComparison.OrdinalIgnoreCase))
                {
                    ExtractPdf(ticketFile, detectResult);
                }
                else if (string.Equals(Path.GetExtension(ticketFile), ".ofd", StringComparison.OrdinalIgnoreCase))
                {
                    ExtractOfd(ticketFile, detectResult);
                }
                else if (string.Equals(Path.GetExtension(ticketFile), ".xml", StringComparison.OrdinalIgnoreCase))
                {
                    ExtractXml(ticketFile, detectResult);
                }
            });
        }

        /// <summary>
        /// 解析PDF电子发票。
        /// </summary>
        /// <param name="ticketFile">PDF文件路径。</param>
        /// <param name="detectResult">结果表。</param>
        public static void ExtractPdf(string ticketFile, DataTable detectResult)
        {
            var fileContent = ExtractPdfToText(ticketFile);
            // ExtractPdfToText appends a line for every page, so this return is taken only when no
            // page text was produced; in that case no row is added.
            if (string.IsNullOrEmpty(fileContent))
            {
                return;
            }
            AnalysisText(ticketFile, fileContent, detectResult);
        }

        /// <summary>
        /// 从提取的文本中解析发票信息。
        /// </summary>
        /// <param name="ticketFile">发票文件路径。</param>
        /// <param name="fileContent">从PDF提取的文本内容。</param>
        /// <param name="detectResult">识别结果表。</param>
        public static void AnalysisText(string ticketFile, string fileContent, DataTable detectResult)
        {
            // The columns must exist before NewRow, because the new row takes its schema from the
            // table at that moment.
            InitColumns(detectResult);

            var dr = detectResult.NewRow();
            // The DataRow indexer throws when the column is missing, so a table that already holds
            // another extractor's columns must also contain "文件名".
            dr["文件名"] = Path.GetFileName(ticketFile);
            detectResult.Rows.Add(dr);
        }

        private static void InitColumns(DataTable detectResult)
        {
            // Only an empty table is set up here, so a table that already has columns keeps them
            // as they are. AddColumns also skips any name that already exists.
            if (detectResult.Columns.Count == 0)
            {
                AddColumns(
                    detectResult,
                    "文件名", "发票号码", "发票类型", "税务局名称", "开票日期", "开票人", "购买方名称", "购买方税号", "销售方名称", "销售方税号", "金额合计", "税额合计", "价税合计小写", "价税合计大写", "备注", "商品信息");
            }
        }

        /// <summary>
        /// 解析OFD电子发票。
        /// </summary>
        /// <param name="ticketFile">OFD文件路径。</param>
        /// <param name="detectResult">结果表。</param>
        public static void ExtractOfd(string ticketFile, DataTable detectResult)
        {
            InitColumns(detectResult);
        }

        /// <summary>
        /// 解析XML电子发票。
        /// </summary>
        /// <param name="ticketFile">XML文件路径。</param>
        /// <param name="detectResult">结果表。</param>
        public static void ExtractXml(string ticketFile, DataTable detectResult)
        {
            InitColumns(detectResult);

            var dr = detectResult.NewRow();
            dr["文件名"] = Path.GetFileName(ticketFile);
            // The row is added before the XML is read, so a file that fails to deserialize still
            // leaves a row that holds only its file name.
            detectResult.Rows.Add(dr);

            // FromXmlFile returns null for XML it cannot deserialize. An error while opening the
            // file is not caught there, so it reaches the awaiting caller.
            var invoice = EInvoice.FromXmlFile(ticketFile);
            if (invoice == null)
            {
                return;
            }
            // Each null-conditional chain yields null as soon as any element on the path is
            // missing, so an absent element leaves its cell without a value instead of throwing.
            dr["发票号码"] = invoice.TaxSupervisionInfo?.InvoiceNumber;
            dr["发票类型"] = invoice.Header?.InherentLabel?.GeneralOrSpecialVAT?.LabelName;
            dr["税务局名称"] = invoice.TaxSupervisionInfo?.TaxBureauName;
            dr["开票日期"] = invoice.TaxSupervisionInfo?.IssueTime;
            dr["开票人"] = invoice.EInvoiceData?.BasicInformation?.Drawer;
            dr["购买方名称"] = invoice.EInvoiceData?.BuyerInformation?.BuyerName;
            dr["购买方税号"] = invoice.EInvoiceData?.BuyerInformation?.BuyerIdNum;
            dr["销售方名称"] = invoice.EInvoiceData?.SellerInformation?.SellerName;
            dr["销售方税号"] = invoice.EInvoiceData?.SellerInformation?.SellerIdNum;
            // The decimal totals go into columns that AddColumns created with the default string
            // type, so 12.50m is stored as "12.50". If BasicInformation is present but a total
            // element is absent, the cell gets "0".
            dr["金额合计"] = invoice.EInvoiceData?.BasicInformation?.TotalAmWithoutTax;
            dr["税额合计"] = invoice.EInvoiceData?.BasicInformation?.TotalTaxAm;
            dr["价税合计大写"] = invoice.EInvoiceData?.BasicInformation?.TotalTaxIncludedAmountInChinese;
            dr["价税合计小写"] = invoice.EInvoiceData?.BasicInformation?.TotalTaxIncludedAmount;
            dr["备注"] = invoice.EInvoiceData?.AdditionalInformation?.Remark;
            // Each item becomes "name,amount" on its own line; for example, items A at 10.60 and B
            // at 5.30 give "A,10.60" and "B,5.30" joined by Environment.NewLine. A missing item
            // list gives an empty string.
            dr["商品信息"] = string.Join(Environment.NewLine, invoice.EInvoiceData?.IssuItemInformation?.Select(x => $"{x.ItemName},{x.TotaltaxIncludedAmount}") ?? Enumerable.Empty<string>());
        }
    }
}
