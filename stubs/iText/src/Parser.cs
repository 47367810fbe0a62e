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
        /// Text in reading order: letters grouped into lines by their baseline, lines top to bottom,
        /// letters left to right, a space where the PDF has a space letter between two letters or,
        /// where it places them without one, the gap from where one letter ends on the baseline to
        /// where the next starts is wider than half a space (an eighth of the font size).
        /// </summary>
        public class LocationTextExtractionStrategy : ITextExtractionStrategy
        {
            public string GetResultantText(UglyToad.PdfPig.Content.Page page)
            {
                var lines = new List<List<UglyToad.PdfPig.Content.Letter>>();
                foreach (var letter in page.Letters.OrderByDescending(x => x.StartBaseLine.Y))
                {
                    var line = lines.FirstOrDefault(l => Math.Abs(l[0].StartBaseLine.Y - letter.StartBaseLine.Y) < Math.Max(1, l[0].PointSize / 2));
                    if (line == null) lines.Add(line = new List<UglyToad.PdfPig.Content.Letter>());
                    line.Add(letter);
                }

                var sb = new StringBuilder();
                foreach (var line in lines)
                {
                    UglyToad.PdfPig.Content.Letter? previous = null;
                    var space = false;
                    foreach (var letter in line.OrderBy(x => x.StartBaseLine.X))
                    {
                        if (string.IsNullOrWhiteSpace(letter.Value))
                        {
                            space = previous != null;
                            continue;
                        }

                        if (previous != null && (space || letter.StartBaseLine.X - previous.EndBaseLine.X > previous.PointSize / 8)) sb.Append(' ');
                        sb.Append(letter.Value);
                        previous = letter;
                        space = false;
                    }

                    sb.Append('\n');
                }

                return sb.ToString();
            }
        }
    }
}
