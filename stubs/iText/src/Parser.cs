// Stand-in for itext7 (not served here): text and image extraction from a page, handed on to PdfPig.
using System.Text;
using iText.Kernel.Pdf.Canvas.Parser.Data;
using iText.Kernel.Pdf.Canvas.Parser.Listener;
using iText.Kernel.Pdf.Xobject;

namespace iText.Kernel.Pdf.Canvas.Parser
{
    public enum EventType
    {
        RENDER_IMAGE
    }

    public static class PdfTextExtractor
    {
        public static string GetTextFromPage(PdfPage page, ITextExtractionStrategy strategy)
        {
            return strategy.GetResultantText(page.Page);
        }
    }

    /// <summary>Hands each image of a page to the listener.</summary>
    public class PdfCanvasProcessor(IEventListener listener)
    {
        public void ProcessPageContent(PdfPage page)
        {
            foreach (var image in page.Page.GetImages())
            {
                listener.EventOccurred(new ImageRenderInfo(new PdfImageXObject(image)), EventType.RENDER_IMAGE);
            }
        }
    }

    namespace Data
    {
        public interface IEventData;

        public class ImageRenderInfo : IEventData
        {
            private readonly PdfImageXObject _image;

            internal ImageRenderInfo(PdfImageXObject image) => _image = image;

            public PdfImageXObject GetImage() => _image;
        }
    }

    namespace Listener
    {
        public interface IEventListener
        {
            void EventOccurred(IEventData data, EventType type);

            ICollection<EventType> GetSupportedEvents();
        }

        public interface ITextExtractionStrategy
        {
            string GetResultantText(UglyToad.PdfPig.Content.Page page);
        }

        /// <summary>
        /// Text in reading order: words grouped into lines by their baseline, lines top to bottom,
        /// words left to right, a space where the PDF has a space letter between two words or,
        /// where it places them without one, their gap is wider than half a character.
        /// </summary>
        public class LocationTextExtractionStrategy : ITextExtractionStrategy
        {
            public string GetResultantText(UglyToad.PdfPig.Content.Page page)
            {
                var lines = new List<List<UglyToad.PdfPig.Content.Word>>();
                foreach (var word in page.GetWords().OrderByDescending(x => x.BoundingBox.Bottom))
                {
                    var line = lines.FirstOrDefault(l => Math.Abs(l[0].BoundingBox.Bottom - word.BoundingBox.Bottom) < Math.Max(1, l[0].BoundingBox.Height / 2));
                    if (line == null) lines.Add(line = new List<UglyToad.PdfPig.Content.Word>());
                    line.Add(word);
                }

                var spaces = page.Letters.Where(x => string.IsNullOrWhiteSpace(x.Value)).ToList();
                var sb = new StringBuilder();
                foreach (var line in lines)
                {
                    UglyToad.PdfPig.Content.Word? previous = null;
                    foreach (var word in line.OrderBy(x => x.BoundingBox.Left))
                    {
                        if (previous != null)
                        {
                            var charWidth = previous.BoundingBox.Width / Math.Max(1, previous.Letters.Count);
                            var baseline = word.Letters[0].StartBaseLine.Y;
                            if (word.BoundingBox.Left - previous.BoundingBox.Right > charWidth / 2
                                || spaces.Any(x => Math.Abs(x.StartBaseLine.Y - baseline) < 1 && x.StartBaseLine.X > previous.BoundingBox.Right - 1 && x.StartBaseLine.X < word.BoundingBox.Left + 1)) sb.Append(' ');
                        }

                        sb.Append(word.Text);
                        previous = word;
                    }

                    sb.Append('\n');
                }

                return sb.ToString();
            }
        }
    }
}
