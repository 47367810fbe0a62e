// Stand-in for itext7 (not served here): opening a PDF and its pages, handed on to PdfPig.
using System.IO;

namespace iText.Kernel.Pdf
{
    public class PdfReader : IDisposable
    {
        internal byte[] Bytes { get; }

        public PdfReader(Stream stream)
        {
            using var ms = new MemoryStream();
            stream.CopyTo(ms);
            Bytes = ms.ToArray();
        }

        public PdfReader(string file) => Bytes = File.ReadAllBytes(file);

        /// <summary>
        /// Does nothing in this stub, unlike iText, whose reader closes its source when closed; the
        /// constructor here has already copied the whole stream into Bytes.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class PdfDocument : IDisposable
    {
        private readonly UglyToad.PdfPig.PdfDocument _document;

        public PdfDocument(PdfReader reader) => _document = UglyToad.PdfPig.PdfDocument.Open(reader.Bytes);

        public int GetNumberOfPages() => _document.NumberOfPages;

        /// <summary>1-based, as in iText.</summary>
        public PdfPage GetPage(int pageNumber) => new(_document.GetPage(pageNumber));

        public void Dispose() => _document.Dispose();
    }

    public class PdfPage
    {
        internal PdfPage(UglyToad.PdfPig.Content.Page page) => Page = page;

        internal UglyToad.PdfPig.Content.Page Page { get; }
    }

    namespace Xobject
    {
        public class PdfImageXObject
        {
            private readonly UglyToad.PdfPig.Content.IPdfImage _image;

            internal PdfImageXObject(UglyToad.PdfPig.Content.IPdfImage image) => _image = image;

            /// <summary>A JPEG image's own bytes; other images as PNG.</summary>
            public byte[] GetImageBytes()
            {
                var raw = _image.RawBytes.ToArray();
                if (raw.Length > 2 && raw[0] == 0xFF && raw[1] == 0xD8) return raw;
                return _image.TryGetPng(out var png) ? png : raw;
            }
        }
    }
}
