// Stand-in for PaddleOCRSharp (not served here): the result types of a recognition.
namespace PaddleOCRSharp
{
    public class OCRParameter;

    public class StructureParameter;

    public class OCRPoint
    {
        public OCRPoint()
        {
        }

        public OCRPoint(int x, int y)
        {
            X = x;
            Y = y;
        }

        public int X { get; set; }
        public int Y { get; set; }
    }

    /// <summary>One recognised line piece: its text, its box (top-left, top-right, bottom-right, bottom-left) and a 0..1 score.</summary>
    public class TextBlock
    {
        public List<OCRPoint> BoxPoints { get; set; } = new();
        public string Text { get; set; } = string.Empty;
        public float Score { get; set; }
    }

    public class OCRResult
    {
        public List<TextBlock> TextBlocks { get; set; } = new();
    }
}
