/*
 * Wraps PaddleOCRSharp engines behind static accessors: DefaultEngine creates a text engine on
 * demand and rebuilds it after enough calls, and StructureEngine lazily builds one table-structure
 * engine. DetectText recognises either the whole image or each requested rectangle, turning every
 * rectangle into a single block in source coordinates. The ConvertToPlainText extensions route
 * block lists through BlocksTable, and Dispose releases whichever engines were created.
 */
using PaddleOCRSharp;
using DranoNiaCommon.Utils;
using System.Drawing;

namespace PictureOcrCore.Utils;

public static class PaddleOcrUtils
{
    private static Lazy<PaddleOCREngine> _defaultEngineLazy = new(() =>
    {
        OCRParameter ocrParameter = new();
        return new PaddleOCREngine(null, ocrParameter);
    });


    private static Lazy<PaddleStructureEngine> _structureEngineLazy = new(() =>
    {
        StructureParameter structureParameter = new();
        return new PaddleStructureEngine(null, structureParameter);
    });

    private static int _usedCount = 0;
    private static PaddleOCREngine? _paddleOCREngine = null;

    public static PaddleOCREngine DefaultEngine
    {
        get
        {
            // _usedCount counts DetectText calls, not areas. The first call creates the engine and
            // resets the count to 0. The engine is then rebuilt on the 2002nd call, when the count
            // reaches 2001, and again every 2001 calls after that.
            if (_usedCount > 2000)
            {
                _paddleOCREngine?.Dispose();
                _paddleOCREngine = null;
            }

            if (_paddleOCREngine is null)
            {
                OCRParameter ocrParameter = new();
                _paddleOCREngine = new PaddleOCREngine(null, ocrParameter);
                // Because the count resets here, later areas within the same DetectText call see a
                // count of 0.
                _usedCount = 0;
            }

            return _paddleOCREngine;
        }
    }

    public static PaddleStructureEngine StructureEngine => _structureEngineLazy.Value;

    public static async Task<OCRResult> DetectTextAsync(Bitmap img, List<Rectangle> detectAreas)
    {
        // Runs the synchronous detection on the thread pool; the engine work itself is not
        // asynchronous.
        return await Task.Run(() => DetectText(img, detectAreas));
    }

    public static OCRResult DetectText(Bitmap img, List<Rectangle> detectAreas)
    {
        _usedCount++;
        // With no areas, the engine's raw result for the whole image is returned, without the
        // score filter or row grouping applied to area text.
        if (detectAreas.Any())
        {
            OCRResult ocrResult = new();
            foreach (var detectArea in detectAreas)
            {
                // Each rectangle is cropped and recognised separately. When CopyImage returns
                // null, an empty result is used, so the area still yields a block, with empty
                // text. Within an area, lines on different rows are separated by line breaks, and
                // only lines on the same row are tab-joined.
                using var newImg = ImageFileUtils.CopyImage(img, detectArea);
                var areaResult = newImg is null
                    ? new()
                    : DefaultEngine.DetectText(newImg);

                // Each area becomes one block. Its text is the area's recognised lines joined by
                // tabs, its box is the area rectangle in the source image's coordinates, and its
                // Score is full, since those lines already passed the score filter.
                TextBlock areaBlock = new()
                {
                    Score = 1,
                    Text = areaResult.TextBlocks.ConvertToPlainText("\t"),
                    BoxPoints =
                    [
                        new OCRPoint(detectArea.X, detectArea.Y),
                        new OCRPoint(detectArea.X + detectArea.Width, detectArea.Y),
                        new OCRPoint(detectArea.X + detectArea.Width, detectArea.Y + detectArea.Height),
                        new OCRPoint(detectArea.X, detectArea.Y + detectArea.Height)
                    ],
                };
                ocrResult.TextBlocks.Add(areaBlock);
            }
            return ocrResult;
        }

        return DefaultEngine.DetectText(img);
    }

    public static async Task<string> StructureDetectAsync(Image img, bool needMerge = false)
    {
        return await Task.Run(() => StructureDetect(img, needMerge));
    }

    public static string StructureDetect(Image img, bool needMerge = false)
    {
        var htmlString = StructureEngine.StructureDetect(img);
        // Removes the html, body and table wrapper tags, leaving only the inner row markup. Only
        // the exact lowercase tags without attributes are matched.
        if (needMerge)
        {
            htmlString = htmlString.Replace("<html>", "");
            htmlString = htmlString.Replace("</html>", "");
            htmlString = htmlString.Replace("<body>", "");
            htmlString = htmlString.Replace("</body>", "");
            htmlString = htmlString.Replace("<table>", "");
            htmlString = htmlString.Replace("</table>", "");
        }
        else
        {
            // Inserts a style block right after the opening html tag, giving every cell a solid
            // one-pixel border.
            var htmlStyleString = "<style>table{ border-spacing: 0pt;} td { border: 1px solid black;}</style>";
            htmlString = htmlString.Replace("<html>", "<html>" + htmlStyleString);
        }
        return htmlString;
    }

    public static string ConvertToPlainText(this List<TextBlock> blocks, string splitStr = "\t")
    {
        // Uses BlocksTable's default threshold, so blocks scoring 0.45 or below are dropped from
        // the text.
        var table = new BlocksTable(blocks);
        return table.ConvertToPlainText(splitStr);
    }

    public static string ConvertToPlainText(this List<Block> blocks, string splitStr = "\t")
    {
        if (blocks.Any())
        {
            // Renders the whole table that owns the first block, not just the blocks in the list.
            // The blocks must come from a BlocksTable, since OwningRow and OwningTable are
            // dereferenced without checks.
            return blocks.First().OwningRow!.OwningTable!.ConvertToPlainText(splitStr);
        }

        return string.Empty;
    }

    public static void Dispose()
    {
        // Any exception is swallowed, and the disposals after the one that threw are skipped.
        try
        {
            if (_defaultEngineLazy.IsValueCreated)
            {
                _defaultEngineLazy.Value.Dispose();
            }

            // Clearing the field lets the next DefaultEngine read build a fresh engine.
            _paddleOCREngine?.Dispose();
            _paddleOCREngine = null;

            if (_structureEngineLazy.IsValueCreated)
            {
                _structureEngineLazy.Value.Dispose();
            }
        }
        catch { }
    }
}
