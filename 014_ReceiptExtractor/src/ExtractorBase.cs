/*
 * Holds helpers that the extractors share: matching a labelled token, pulling per-page text out of
 * a PDF with iText, collecting the raw bytes of embedded images, and adding columns to a result
 * table that are not already present.
 */
using iText.Kernel.Pdf;
using iText.Kernel.Pdf.Canvas.Parser;
using iText.Kernel.Pdf.Canvas.Parser.Listener;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;

namespace ReceiptExtractor
{
    public abstract class ExtractorBase
    {
        /// <summary>
        /// This is a plain prefix match. For "票价:￥54.50" and key "票价:", it returns true with
        /// "￥54.50". A token that equals the key gives true with an empty result, which callers
        /// treat as a label whose value sits in another token.
        /// </summary>
        protected static bool TryGetValue(string lineData, string key, out string result)
        {
            if (lineData.StartsWith(key))
            {
                result = lineData.Substring(key.Length).Trim();
                return true;
            }
            result = string.Empty;
            return false;
        }

        /// <summary>
        /// 从PDF文件中提取文本。
        /// </summary>
        public static string ExtractPdfToText(string pdfFile, List<int> pageNos = null)
        {
            var text = new StringBuilder();
            // FileShare.ReadWrite lets the PDF be read even while another process has it open for
            // writing.
            using (var fs = new FileStream(pdfFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var pdfReader = new PdfReader(fs))
            using (var pdfDocument = new PdfDocument(pdfReader))
            {
                // iText numbers pages from 1. A null or empty pageNos reads every page; otherwise
                // only the listed page numbers are read.
                for (int i = 1; i <= pdfDocument.GetNumberOfPages(); i++)
                {
                    if (pageNos != null && pageNos.Any() && !pageNos.Contains(i))
                    {
                        continue;
                    }
                    var currentPage = pdfDocument.GetPage(i);
                    var strategy = new LocationTextExtractionStrategy();
                    // Every page read appends a line, even when it has no text, so the result is
                    // empty only when no page was read.
                    text.AppendLine(PdfTextExtractor.GetTextFromPage(currentPage, strategy).Trim());
                }
            }
            return text.ToString();
        }

        public static List<byte[]> ExtractImagesFromPdf(string pdfPath)
        {
            var result = new List<byte[]>();
            using (var pdfReader = new PdfReader(pdfPath))
            using (var pdfDocument = new PdfDocument(pdfReader))
            {
                // One strategy is shared by all pages, so the images build up in page order inside
                // a single list.
                var strategy = new ImageExtractionStrategy();

                for (int i = 1; i <= pdfDocument.GetNumberOfPages(); i++)
                {
                    var page = pdfDocument.GetPage(i);
                    var parser = new PdfCanvasProcessor(strategy);
                    parser.ProcessPageContent(page);
                }

                result = strategy.GetImages();
            }
            return result;
        }

        protected static void AddColumns(DataTable detectResult, params string[] columns)
        {
            foreach (var column in columns)
            {
                // Columns.Add(string) creates a string-typed column. Names that already exist,
                // including repeats within one call, are skipped instead of throwing.
                if (!detectResult.Columns.Contains(column))
                {
                    detectResult.Columns.Add(column);
                }
            }
        }
    }
}
