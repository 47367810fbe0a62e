/*
 * Tracks one input file through processing: the file as given, the page file currently being read,
 * its page number and its image size. When no page file is supplied, the page file is the original
 * file. IsPdf checks the original's extension case-insensitively, so ".PDF" also counts.
 */
namespace PictureOcrCore.Utils
{
    public class OcrFile
    {
        /// <summary>
        /// 初始文件名，可能是PDF文件
        /// </summary>
        public string OriginalFile { get; set; }

        /// <summary>
        /// 当前处理中的页面文件名
        /// </summary>
        public string CurrentPageFile { get; set; }

        /// <summary>
        /// Not set by the constructor; it stays the default empty size until assigned.
        /// </summary>
        public System.Drawing.Size ImageSize { get; set; }

        public int PageNo { get; set; }

        public OcrFile(string originalFile, string? currentPageFile = null, int pageNo = 1)
        {
            OriginalFile = originalFile;
            PageNo = pageNo;
            if (string.IsNullOrEmpty(currentPageFile))
            {
                CurrentPageFile = originalFile;
            }
            else
            {
                CurrentPageFile = currentPageFile;
            }
        }

        public bool IsPdf => string.Equals(System.IO.Path.GetExtension(OriginalFile), ".pdf", StringComparison.OrdinalIgnoreCase);
    }
}
