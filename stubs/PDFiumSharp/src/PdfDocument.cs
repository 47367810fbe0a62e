// Stand-in for PDFiumSharp (not served here): page sizes from poppler's pdfinfo, page bitmaps from pdftoppm.
using System.Collections;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using PDFiumSharp.Enums;
using PDFiumSharp.Types;

namespace PDFiumSharp
{
    public class PdfDocument
    {
        public PdfDocument(string fileName)
        {
            FileName = fileName;
            var info = Poppler.Run("pdfinfo", $"-f 1 -l 100000 \"{fileName}\"");
            var rotations = Regex.Matches(info, @"Page\s+(\d+)\s+rot:\s+(\d+)").Cast<Match>()
                .ToDictionary(m => int.Parse(m.Groups[1].Value), m => int.Parse(m.Groups[2].Value));
            var pages = new List<PdfPage>();
            foreach (Match m in Regex.Matches(info, @"Page\s+(\d+)\s+size:\s+([\d.]+)\s+x\s+([\d.]+)"))
            {
                var no = int.Parse(m.Groups[1].Value);
                var w = double.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture);
                var h = double.Parse(m.Groups[3].Value, CultureInfo.InvariantCulture);
                var turned = rotations.TryGetValue(no, out var rot) && rot % 180 == 90;
                pages.Add(new PdfPage(this, no, turned ? (h, w) : (w, h)));
            }

            Pages = new PdfPageCollection(pages);
        }

        internal string FileName { get; }

        public PdfPageCollection Pages { get; }

        /// <summary>
        /// Nothing is held open here, so Close does nothing; PDFiumSharp's Close releases the
        /// native document.
        /// </summary>
        public void Close()
        {
        }
    }

    public class PdfPageCollection : IEnumerable<PdfPage>
    {
        private readonly List<PdfPage> _pages;

        internal PdfPageCollection(List<PdfPage> pages) => _pages = pages;

        public int Count => _pages.Count;

        public IEnumerator<PdfPage> GetEnumerator() => _pages.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class PdfPage
    {
        private readonly PdfDocument _document;
        private readonly int _pageNo;

        internal PdfPage(PdfDocument document, int pageNo, (double Width, double Height) size)
        {
            _document = document;
            _pageNo = pageNo;
            Size = size;
        }

        /// <summary>Width and height in points.</summary>
        public (double Width, double Height) Size { get; }

        /// <summary>Draws the page scaled to the whole bitmap.</summary>
        public void Render(PDFiumBitmap renderTarget, RenderingFlags flags = RenderingFlags.None)
        {
            var prefix = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            var bmp = renderTarget.Bitmap;
            Poppler.Run("pdftoppm", $"-f {_pageNo} -l {_pageNo} -scale-to-x {bmp.Width} -scale-to-y {bmp.Height} -png -singlefile \"{_document.FileName}\" \"{prefix}\"");
            try
            {
                using var page = Image.FromFile(prefix + ".png");
                using var g = Graphics.FromImage(bmp);
                g.DrawImage(page, new Rectangle(0, 0, bmp.Width, bmp.Height));
            }
            finally
            {
                File.Delete(prefix + ".png");
            }
        }
    }

    public class PDFiumBitmap : IDisposable
    {
        public PDFiumBitmap(int width, int height, bool hasAlpha)
        {
            Bitmap = new Bitmap(width, height, hasAlpha ? PixelFormat.Format32bppArgb : PixelFormat.Format24bppRgb);
        }

        internal Bitmap Bitmap { get; }

        public void Fill(FPDF_COLOR color)
        {
            using var g = Graphics.FromImage(Bitmap);
            g.Clear(Color.FromArgb(color.A, color.R, color.G, color.B));
        }

        public Stream AsBmpStream(double dpiX, double dpiY)
        {
            Bitmap.SetResolution((float)dpiX, (float)dpiY);
            var stream = new MemoryStream();
            Bitmap.Save(stream, ImageFormat.Bmp);
            stream.Position = 0;
            return stream;
        }

        public void Dispose() => Bitmap.Dispose();
    }

    internal static class Poppler
    {
        public static string Run(string tool, string arguments)
        {
            var start = new ProcessStartInfo(tool, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using var process = Process.Start(start)!;
            var error = process.StandardError.ReadToEndAsync();
            var output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            if (process.ExitCode != 0) throw new IOException($"{tool}: {error.Result.Trim()}");
            return output;
        }
    }
}

namespace PDFiumSharp.Types
{
    public readonly struct FPDF_COLOR(byte r, byte g, byte b, byte a)
    {
        public byte R { get; } = r;
        public byte G { get; } = g;
        public byte B { get; } = b;
        public byte A { get; } = a;
    }
}

namespace PDFiumSharp.Enums
{
    [Flags]
    public enum RenderingFlags
    {
        None = 0
    }
}
