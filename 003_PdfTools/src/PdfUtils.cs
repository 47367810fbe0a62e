/*
 * Renders pages of a PDF with PDFium into image files and yields each 1-based page number with the
 * path it was saved to. ConvertToImages is a lazy iterator, so no folder is created and no file is
 * opened until enumeration starts, and the document stays open until enumeration ends.
 * ConvertToImagesAsync runs that iterator to completion on a thread-pool task. PageCount is one
 * static value that each enumeration resets, so it holds whatever the last conversion set.
 */
using global::System;
using global::System.Collections;
using global::System.Collections.Generic;
using global::System.Linq;
using global::System.IO;
using global::System.Threading.Tasks;
using PDFiumSharp;
using PDFiumSharp.Enums;
using PDFiumSharp.Types;

namespace PdfTools
{
    public static class PdfUtils
    {
        /// <summary>
        /// Pdf文件总页数
        /// </summary>
        public static int PageCount { get; private set; }

        /// <summary>
        /// Pdf文件转Image
        /// </summary>
        /// <param name="pdfFile">要读取的 PDF 文件</param>
        /// <param name="pageNos">返回指定页码的图片</param>
        /// <param name="saveToDir">指定保存的文件夹</param>
        /// <param name="rate">缩放倍数</param>
        public static IEnumerable<KeyValuePair<int, string>> ConvertToImages(string pdfFile, List<int>? pageNos = default, string? saveToDir = default, double rate = 2)
        {
            var pdfName = Path.GetFileNameWithoutExtension(pdfFile);
            if (string.IsNullOrEmpty(saveToDir))
            {
                // The temp folder is named by the current tick count, and the PDF name is not
                // added here.
                saveToDir = Path.Combine(Path.GetTempPath(), $"{DateTime.Now.Ticks}");
            }
            else
            {
                // A given folder gets a subfolder named after the PDF, so separate files do not
                // mix.
                saveToDir = Path.Combine(saveToDir, pdfName);
            }
            Directory.CreateDirectory(saveToDir);

            // It is reset first so that a file which fails to open leaves it at 0.
            PdfUtils.PageCount = 0;
            PdfDocument? pdfDocument = default;
            PdfPageCollection? pdfPages = default;
            try
            {
                pdfDocument = new PdfDocument(pdfFile);
                pdfPages = pdfDocument.Pages;
            }
            catch (Exception ex)
            {
                Console.WriteLine($"文件{pdfFile}解析失败：{ex.Message}");
                pdfDocument?.Close();
                // On a failed open the caller gets an empty sequence, not an exception.
                yield break;
            }

            PdfUtils.PageCount = pdfPages.Count;
            var page = 0;
            try
            {
                foreach (var pdfPage in pdfPages)
                {
                    page++;
                    // A null or empty list means every page. With pageNos [2,5] on a 10-page file,
                    // only pages 2 and 5 are rendered.
                    if (pageNos != null && pageNos.Any() && !pageNos.Contains(page)) continue;
                    var filePath = Path.Combine(saveToDir, $"{pdfName}_{page}.jpg");
                    try
                    {
                        // Pixel size is the page size times rate. A 612x792 page at rate 2 gives
                        // 1224x1584.
                        using (var bitmap = new PDFiumBitmap(Convert.ToInt32(pdfPage.Size.Item1 * rate), Convert.ToInt32(pdfPage.Size.Item2 * rate), true))
                        {
                            // Filling white first means areas the page does not paint come out
                            // white.
                            bitmap.Fill(new FPDF_COLOR(255, 255, 255, 255));
                            pdfPage.Render(bitmap);
                            using (var stream = bitmap.AsBmpStream(72, 72))
                            {
                                using (var fileStream = new FileStream(filePath, FileMode.Create))
                                {
                                    stream.CopyTo(fileStream);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failing page is logged and skipped, and the remaining pages are still
                        // processed.
                        Console.WriteLine($"文件第{page}页提取失败：{ex.Message}");
                        continue;
                    }
                    yield return new KeyValuePair<int, string>(page, filePath);
                }
            }
            finally
            {
                // Also runs when a caller stops early or an exception leaves the enumeration.
                pdfDocument?.Close();
            }
        }

        /// <summary>
        /// Pdf文件转Image
        /// </summary>
        /// <param name="pdfFile">要读取的 PDF 文件</param>
        /// <param name="pageNos">返回指定页码的图片</param>
        /// <param name="saveToDir">指定保存的文件夹</param>
        /// <param name="rate">缩放倍数</param>
        public static async Task<List<KeyValuePair<int, string>>> ConvertToImagesAsync(string pdfFile, List<int>? pageNos = default, string? saveToDir = default, double rate = 2)
        {
            // ToList runs the whole enumeration inside the task, so the document is closed before
            // the task completes.
            return await Task.Run(() => ConvertToImages(pdfFile, pageNos, saveToDir, rate).ToList());
        }

        public static bool IsPdfFile(string objFile)
        {
            // Only the extension is compared, ignoring case, so ".PDF" matches and the contents
            // are never read.
            return string.Equals(Path.GetExtension(objFile), ".pdf", StringComparison.OrdinalIgnoreCase);
        }
    }
}
